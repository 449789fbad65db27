using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZenlaZa.TerminalControl
{
    public delegate void DataReceivedEventHandler(string dataReceived);

    /// <summary>
    /// A telnet terminal: connects to Hostname:TelnetPort, refuses every telnet option offered,
    /// shows what arrives (escape sequences left out) and sends and shows what the user types.
    /// </summary>
    public class TerminalEmulator : TextBox
    {
        private const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251, SB = 250, SE = 240, ESC = 27;

        public string Hostname = "";
        public int TelnetPort = 23;

        /// <summary>Raised on the UI thread with the text of each read.</summary>
        public event DataReceivedEventHandler DataReceived;

        private TcpClient client;
        private NetworkStream stream;
        // 0 text, 1 after IAC, 2 the option of a DO/DONT/WILL/WONT, 3 in IAC SB, 4 IAC in SB,
        // 5 after ESC, 6 in ESC[
        private int state;
        private byte verb;
        // Set by Connect, cleared when the session's reader ends or a write fails: under Mono a
        // write still running when the socket closes sets the socket's Connected again.
        private volatile bool connected;

        public TerminalEmulator()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            Font = new Font(FontFamily.GenericMonospace, 9);
        }

        public bool IsConnected
        {
            get { return connected; }
        }

        /// <summary>
        /// Connects and reads on a background thread. A failed connection is shown in the box and
        /// leaves IsConnected false.
        /// </summary>
        public void Connect()
        {
            if (!IsHandleCreated) CreateHandle();
            try {
                client = new TcpClient(Hostname, TelnetPort);
            } catch (SocketException ex) {
                client = null;
                AppendText(ex.Message + "\r\n");
                return;
            }
            stream = client.GetStream();
            state = 0;
            connected = true;
            Thread reader = new Thread(Read);
            reader.IsBackground = true;
            reader.Start();
        }

        public void Send(string text)
        {
            if (IsConnected) Write(Encoding.ASCII.GetBytes(text));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            e.Handled = true;
            if (!IsConnected) return;
            Send(e.KeyChar.ToString()); // Enter comes as "\r"
            // The box is asked not to echo, so what is typed is shown here.
            if (e.KeyChar == '\b') {
                if (TextLength > 0) { Select(TextLength - 1, 1); SelectedText = ""; }
            } else AppendText(e.KeyChar == '\r' ? "\r\n" : e.KeyChar.ToString());
        }

        private void Write(byte[] bytes)
        {
            try {
                lock (this) stream.Write(bytes, 0, bytes.Length);
            } catch (Exception) {
                connected = false;
                client.Close();
            }
        }

        private void Read()
        {
            byte[] buffer = new byte[4096];
            int count;
            try {
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0) {
                    string text = Decode(buffer, count);
                    if (text != "") BeginInvoke(new DataReceivedEventHandler(Received), text);
                }
            } catch (Exception) {
                // the connection was closed
            }
            connected = false;
            client.Close();
        }

        /// <summary>Takes the telnet commands and escape sequences out, answering option requests.</summary>
        private string Decode(byte[] buffer, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < count; i++) {
                byte b = buffer[i];
                switch (state) {
                    case 1:
                        if (b == IAC) { text.Append((char)b); state = 0; }
                        else if (b >= WILL && b <= DONT) { verb = b; state = 2; }
                        else state = b == SB ? 3 : 0;
                        break;
                    case 2:
                        if (verb == DO) Write(new byte[] { IAC, WONT, b });
                        if (verb == WILL) Write(new byte[] { IAC, DONT, b });
                        state = 0;
                        break;
                    case 3: if (b == IAC) state = 4; break;
                    case 4: state = b == SE ? 0 : 3; break;
                    case 5: state = b == '[' ? 6 : 0; break;
                    case 6: if (b >= 0x40 && b <= 0x7E) state = 0; break;
                    default:
                        if (b == IAC) state = 1;
                        else if (b == ESC) state = 5;
                        else if (b != 0 && b != '\r') text.Append((char)b);
                        break;
                }
            }
            return text.ToString();
        }

        private void Received(string text)
        {
            AppendText(text.Replace("\n", "\r\n"));
            DataReceived?.Invoke(text);
        }
    }
}
