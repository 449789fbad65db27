# Stand-in for the box's telnet service: asks for telnet options, "login: ", "Password: ", then
# runs each line with /bin/sh -c in FOLDER and writes its output and a prompt "# ". "exit" closes.
# Usage: /usr/bin/python3 telnetd.py PORT FOLDER [USER PASSWORD]   (listens on 127.0.0.1)
import socketserver, subprocess, sys, tempfile

IAC, SB, SE = 255, 250, 240
port, folder = int(sys.argv[1]), sys.argv[2]
user, password = (sys.argv[3:5] + [None, None])[:2]


class Handler(socketserver.BaseRequestHandler):
    def lines(self):
        """The lines the client sends (ended by CR, CR LF, CR NUL or LF), telnet commands left out."""
        state, cr, line = 0, False, bytearray()
        while True:
            data = self.request.recv(1024)
            if not data:
                return
            for b in data:
                if state == 1:    # after IAC: WILL/WONT/DO/DONT take one more byte, SB runs to IAC SE
                    state = 3 if b == SB else 2 if 251 <= b <= 254 else 0
                elif state == 2:
                    state = 0
                elif state == 3:
                    state = 4 if b == IAC else 3
                elif state == 4:
                    state = 0 if b == SE else 3
                elif b == IAC:
                    state = 1
                elif b == 10 and cr:
                    cr = False
                elif b in (10, 13):
                    cr = b == 13
                    yield line.decode(errors="replace")
                    line = bytearray()
                else:
                    cr = False
                    if b in (8, 127):
                        del line[-1:]
                    elif b:
                        line.append(b)

    def handle(self):
        try:
            self.session()
        except OSError:  # the client went away
            pass

    def session(self):
        send = self.request.sendall
        send(bytes([IAC, 253, 24, IAC, 251, 1]) + b"login: ")  # DO TERMINAL-TYPE, WILL ECHO
        lines = self.lines()
        name = next(lines, None)
        send(b"Password: ")
        pw = next(lines, None)
        if pw is None or user is not None and (name, pw) != (user, password):
            send(b"\r\nLogin incorrect\r\n")
            return
        send(b"\r\n# ")
        for line in lines:
            if line.strip() == "exit":
                return
            with tempfile.TemporaryFile() as out:  # a file, so that a command left running does not hold us
                subprocess.run(["/bin/sh", "-c", line], cwd=folder, stdin=subprocess.DEVNULL, stdout=out, stderr=out)
                out.seek(0)
                text = out.read().replace(b"\n", b"\r\n").replace(bytes([IAC]), bytes([IAC, IAC]))
            send(text + b"# ")


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer.daemon_threads = True
socketserver.ThreadingTCPServer(("127.0.0.1", port), Handler).serve_forever()
