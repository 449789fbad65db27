// Tests of the telnet terminal control, against the telnet stand-in that tests/run.sh starts
// (127.0.0.1:2323, user box, password boxpass) and against a small server made in the test.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenlaZa.TerminalControl;

public class TerminalEmulatorTests
{
    private string received = "";
    private int receivedThread;

    // The control lives on the thread of the program's window, as it does in FrmMain.
    private TerminalEmulator Connect(int port)
    {
        return Ui.Get(() => {
            var term = new TerminalEmulator { Hostname = "127.0.0.1", TelnetPort = port };
            term.DataReceived += text => { received += text; receivedThread = Thread.CurrentThread.ManagedThreadId; };
            term.Connect();
            return term;
        });
    }

    // Waits until the box shows the text, 5 s at most.
    private static bool WaitFor(TerminalEmulator term, string text)
    {
        return Ui.Until(() => Ui.Get(() => term.Text).Contains(text), 5);
    }

    [Fact]
    public void LogsInAndRunsACommand()
    {
        using (var term = Connect(2323)) {
            Assert.True(Ui.Get(() => term.IsConnected));
            Assert.True(WaitFor(term, "login: "));
            Assert.Contains("LOGIN", received.ToUpper());
            Assert.Equal(Ui.Get(() => Thread.CurrentThread.ManagedThreadId), receivedThread);
            Ui.Run(() => term.Send("box\r"));
            Assert.True(WaitFor(term, "Password: "));
            Ui.Run(() => term.Send("boxpass\r"));
            Ui.Run(() => term.Send("echo hello\r"));
            Assert.True(WaitFor(term, "hello\r\n# "));
            Assert.Contains("hello", received);
            Ui.Run(() => term.Send("exit\r"));
        }
    }

    [Fact]
    public void RefusesOptionsAndLeavesOutEscapes()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using (var term = Connect(((IPEndPoint)listener.LocalEndpoint).Port))
        using (Socket server = listener.AcceptSocket()) {
            // DO TERMINAL-TYPE, WILL ECHO, a subnegotiation, colour escapes around the text
            server.Send(Encoding.GetEncoding(28591).GetBytes("\xff\xfd\x18\xff\xfb\x01\xff\xfa\x18\x01\xff\xf0\x1b[1;32mlogin: \x1b[0m"));
            var reply = new byte[6];
            server.ReceiveTimeout = 5000;
            for (int n = 0; n < 6; ) n += server.Receive(reply, n, 6 - n, SocketFlags.None);
            Assert.Equal(new byte[] { 255, 252, 24, 255, 254, 1 }, reply); // WONT TERMINAL-TYPE, DONT ECHO
            Assert.True(WaitFor(term, "login: "));
            Assert.Equal("login: ", Ui.Get(() => term.Text));
            Assert.Equal("login: ", received);
        }
        // Sessions that the server ends while keys are still being sent are over at once.
        for (int i = 0; i < 20; i++)
            using (var term = Connect(((IPEndPoint)listener.LocalEndpoint).Port))
            using (Socket server = listener.AcceptSocket()) {
                bool typing = true;
                var keys = Array.ConvertAll(new[] { "x", "y" }, key => new Thread(() => { while (typing) term.Send(key); }));
                Array.ForEach(keys, k => k.Start());
                server.Shutdown(SocketShutdown.Send);
                Ui.Until(() => !term.IsConnected, 5);
                typing = false;
                Array.ForEach(keys, k => k.Join());
                Assert.False(term.IsConnected);
            }
        listener.Stop();
    }
}
