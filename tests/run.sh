#!/bin/bash
# Builds and runs the tests under Mono, with what they need: Xvfb on :99, the box folder
# /tmp/galsaren-box served by FTP (127.0.0.1:2121, box/boxpass), SSH/SFTP/SCP (Debian's sshd with
# its own config, 127.0.0.1:2222, user galsaren/galsaren), the telnet stand-in (127.0.0.1:2323,
# box/boxpass) and the NewCS console stand-in (127.0.0.1:15000, password newcs).
cd "$(dirname "$0")/.."
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait; rm -rf "$ssh"' EXIT
export DISPLAY=:99
if ! kill -0 $(cat /tmp/.X99-lock 2>/dev/null) 2>/dev/null; then Xvfb :99 -nolisten tcp >/dev/null 2>&1 & pids+=($!); fi

box=/tmp/galsaren-box
rm -rf $box && mkdir -p $box/mbox $box/keys $box/tmp && chmod -R 777 $box
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u box -P boxpass -d $box -w >/dev/null 2>&1 & pids+=($!)

id galsaren >/dev/null 2>&1 || useradd -m -s /bin/sh galsaren
echo galsaren:galsaren | chpasswd
ssh=$(mktemp -d) && mkdir -p /run/sshd
ssh-keygen -q -t ed25519 -N '' -f $ssh/host_key
cat > $ssh/sshd_config <<END
Port 2222
ListenAddress 127.0.0.1
HostKey $ssh/host_key
PidFile $ssh/sshd.pid
PasswordAuthentication yes
UsePAM no
Subsystem sftp internal-sftp
END
/usr/sbin/sshd -D -f $ssh/sshd_config -E $ssh/sshd.log & pids+=($!)

/usr/bin/python3 stubs/telnetd/telnetd.py 2323 $box box boxpass & pids+=($!)
ports="2121 2222 2323 15000"
/usr/bin/python3 stubs/newcs/newcs.py 15000 newcs & pids+=($!)
for p in $ports; do
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$p) 2>/dev/null && break; sleep 0.2; done
done

dotnet build tests/GALSAREN.Tests.csproj || exit 1
# The program's settings (user.config) start from their defaults in a folder of this run.
export XDG_CONFIG_HOME=$ssh/config XDG_DATA_HOME=$ssh/data
MONO_IOMAP=all dotnet test tests/GALSAREN.Tests.csproj --no-build "$@" | tee $ssh/test.log
rc=${PIPESTATUS[0]}
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+).*/\2 passed, \1 failed/p' $ssh/test.log
exit $rc
