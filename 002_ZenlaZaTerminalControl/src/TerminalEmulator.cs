namespace ZenlaZa.TerminalControl
{
    public delegate void DataReceivedEventHandler(string dataReceived);
    public class TerminalEmulator : System.Windows.Forms.TextBox
    {
        public string Hostname;
        public int TelnetPort;
        public bool IsConnected;
        public void Connect() {}
        public void Send(string s) {}
        public event DataReceivedEventHandler DataReceived;
    }
}
