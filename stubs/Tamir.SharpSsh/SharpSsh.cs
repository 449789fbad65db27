// Stand-in for the Tamir.SharpSsh library: the members GALSAREN calls, handing the work on to
// SSH.NET (Renci.SshNet).
using System.IO;
using Renci.SshNet;

namespace Tamir.SharpSsh
{
    public abstract class SshBase
    {
        protected readonly string Host;
        protected readonly string User;
        protected BaseClient Client;

        protected SshBase(string host, string user)
        {
            Host = host;
            User = user;
        }

        public string Password { get; set; }

        public bool Connected
        {
            get { return Client != null && Client.IsConnected; }
        }

        public virtual void Connect(int port)
        {
            Client = Create(new ConnectionInfo(Host, port, User, new PasswordAuthenticationMethod(User, Password ?? "")));
            Client.Connect();
        }

        protected abstract BaseClient Create(ConnectionInfo info);

        public virtual void Close()
        {
            if (Client == null)
                return;
            Client.Dispose();
            Client = null;
        }
    }

    /// <summary>An interactive shell; lines written to it run on the remote host.</summary>
    public class SshShell : SshBase
    {
        private ShellStream _stream;

        public SshShell(string host, string user) : base(host, user) { }

        protected override BaseClient Create(ConnectionInfo info)
        {
            return new SshClient(info);
        }

        public override void Connect(int port)
        {
            base.Connect(port);
            _stream = ((SshClient)Client).CreateShellStream("dumb", 80, 24, 800, 600, 4096);
        }

        public void WriteLine(string data)
        {
            _stream.WriteLine(data);
            _stream.Flush();
        }

        public override void Close()
        {
            if (_stream != null)
                _stream.Dispose();
            _stream = null;
            base.Close();
        }
    }

    /// <summary>A file transfer: Put sends a local file to the remote path, Get fetches one.</summary>
    public abstract class SshTransfer : SshBase
    {
        protected SshTransfer(string host, string user) : base(host, user) { }

        public abstract void Put(string localPath, string remotePath);

        public abstract void Get(string remotePath, string localPath);
    }

    public class Sftp : SshTransfer
    {
        public Sftp(string host, string user) : base(host, user) { }

        protected override BaseClient Create(ConnectionInfo info)
        {
            return new SftpClient(info);
        }

        public override void Put(string localPath, string remotePath)
        {
            using (var input = File.OpenRead(localPath))
                ((SftpClient)Client).UploadFile(input, remotePath, true);
        }

        public override void Get(string remotePath, string localPath)
        {
            using (var output = File.Create(localPath))
                ((SftpClient)Client).DownloadFile(remotePath, output);
        }
    }

    public class Scp : SshTransfer
    {
        public Scp(string host, string user) : base(host, user) { }

        protected override BaseClient Create(ConnectionInfo info)
        {
            return new ScpClient(info);
        }

        public override void Put(string localPath, string remotePath)
        {
            // As a file's contents only: the times that Upload(FileInfo, ...) also sends cannot be
            // set on a box file that the login user does not own, and the upload would fail.
            using (var input = File.OpenRead(localPath))
                ((ScpClient)Client).Upload(input, remotePath);
        }

        public override void Get(string remotePath, string localPath)
        {
            using (var output = File.Create(localPath))
                ((ScpClient)Client).Download(remotePath, output);
        }
    }
}
