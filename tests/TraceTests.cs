using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GALSAREN;
using Xunit;

public class TraceTests
{
    private readonly FrmMain form = Ui.Form;
    private int port;

    // Starts the trace on a free UDP port from the trace page, all categories and all peers.
    private void Start()
    {
        var probe = new UdpClient(0);
        port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        probe.Close();
        Ui.Run(() =>
        {
            form.Tab1.SelectedIndex = 8;
            foreach (var box in form.TabTrace.Controls.OfType<CheckBox>()) box.Checked = true;
            form.TracePeer.SelectedIndex = 0;
            form.CmdClearTrace.PerformClick();
            form.TxtTracePort.Text = port.ToString();
            form.CmdTrace.PerformClick();
        });
        Assert.Equal("Stop trace", Ui.Get(() => form.CmdTrace.Text));
    }

    private void Stop()
    {
        Ui.Run(() => form.CmdTrace.PerformClick());
        if (Ui.OpenMessageBox() != null)
            Assert.Fail(Ui.Answer("OK")); // DoListen's error box
    }

    private void Trace(Action test)
    {
        Start();
        try { test(); } finally { Stop(); }
    }

    // Sends trace lines as Mbox does, a datagram a line; Send waits until the last one is shown.
    private void Post(params string[] lines)
    {
        using (var udp = new UdpClient())
            foreach (string line in lines)
                udp.Send(Encoding.ASCII.GetBytes(line + "\n"), line.Length + 1, "127.0.0.1", port);
    }

    private string Send(params string[] lines)
    {
        Post(lines);
        Assert.True(Ui.Until(() => Ui.Get(() => form.RichTextBox3.Text.Contains(lines.Last())), 10), lines.Last());
        return Ui.Get(() => form.RichTextBox3.Text);
    }

    private void Shown(string color, string text)
    {
        var box = form.RichTextBox3;
        Assert.Equal(Color.FromName(color).ToArgb(), Ui.Get(() =>
        {
            box.Select(box.Text.IndexOf(text), text.Length);
            int argb = box.SelectionColor.ToArgb();
            box.Select(box.TextLength, 0);
            return argb;
        }));
    }

    [Fact]
    public void StartShowsTraceLinesInTheirColours()
    {
        Trace(() =>
        {
            // A line ending in "(" goes on in ECM blue until ")": only the bytes received are decoded.
            // An empty line (a datagram of one byte) leaves the trace going.
            Send("Restarting mbox", "", "<-CW 0500 ok", "INTRUDER ALERT: 1.2.3.4", "->Hello to peer", "<-ECM 0500 (", "Dropping x", "end) ");
            Shown("Red", "Restarting mbox");
            Shown("Fuchsia", "<-CW 0500 ok");
            Shown("Orange", "INTRUDER ALERT");
            Shown("Green", "->Hello to peer");
            Shown("Blue", "Dropping x");
        });
    }

    [Fact]
    public void StopFreesThePortAndStartWorksAgain()
    {
        Start();
        Stop();
        Assert.Equal("Start trace", Ui.Get(() => form.CmdTrace.Text));
        new UdpClient(port).Close();
        Start();
        Stop();
    }

    [Fact]
    public void UncheckedCategoryHidesItsLines()
    {
        Trace(() =>
        {
            Ui.Run(() => form.ChkHello.Checked = false);
            Assert.DoesNotContain("Hello from peer 1", Send("Hello from peer 1", "Restarting mbox"));
            Ui.Run(() => form.ChkHello.Checked = true);
        });
    }

    [Fact]
    public void ChosenPeerShowsOnlyItsLines()
    {
        Trace(() =>
        {
            Ui.Run(() => form.TracePeer.SelectedIndex = form.TracePeer.Items.Add("10.0.0.7"));
            // Its ECM line ties its boxid (in brackets) and the address after "from" to it; an ECM
            // line without "forwarded" is shown too.
            string text = Send("<>ECM from 10.0.0.7 forwarded (1a2b)", "Hello 10.0.0.9", "<-ECM from 10.0.0.7 (1a2b)", "<-CW 1a2b", "Restarting 10.0.0.7");
            Assert.Matches("<>ECM from 10.0.0.7 forwarded \\(1a2b\\)\n<-ECM from 10.0.0.7 \\(1a2b\\)\n<-CW 1a2b\nRestarting", text);
            Ui.Run(() => { form.TracePeer.SelectedIndex = 0; form.TracePeer.Items.Remove("10.0.0.7"); });
        });
    }

    [Fact]
    public void FreezeHoldsLinesUntilContinue()
    {
        Trace(() =>
        {
            Ui.Run(() => form.CmdFreeze.PerformClick());
            Post("Restarting one");
            Assert.True(Ui.Until(() => Ui.Get(() => form.RichTextBox4.Text.Contains("Restarting one"))));
            Assert.DoesNotContain("Restarting one", Ui.Get(() => form.RichTextBox3.Text));
            Ui.Run(() => form.CmdFreeze.PerformClick());
            string text = Send("after freeze");
            Assert.Matches("Start Freeze =*\r\nRestarting one\n=* Stop Freeze =*\r\nafter freeze", text);
            Shown("Red", "Restarting one");
        });
    }

    [Fact]
    public void ClearEmptiesTheTrace()
    {
        Trace(() =>
        {
            Send("Restarting mbox");
            Ui.Run(() => { form.RichTextBox3.Select(2, 5); form.CmdClearTrace.PerformClick(); });
            Assert.Equal("", Ui.Get(() => form.RichTextBox3.Text));
            Send("Restarting again"); // with text selected before Clear, the trace goes on
        });
    }

    [Fact]
    public void SaveWritesTheChosenFileAndTraceLog()
    {
        string file = Ui.BoxFolder + "/trace.txt", log = Application.StartupPath + "/logs/TraceLog1.txt";
        File.Delete(file);
        File.Delete(log);
        Trace(() =>
        {
            Send("Restarting mbox");
            Ui.Begin(() => form.CmdSaveTrace.PerformClick());
            // Mono's SaveFileDialog is a form of its own: type the file name and press Save.
            Form d = null;
            Ui.Until(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm")) != null);
            d.Invoke(new Action(() =>
            {
                d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                d.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }));
            Assert.True(Ui.Until(() => File.Exists(file) && File.Exists(log)));
            Assert.Contains("Restarting mbox", File.ReadAllText(file, Encoding.Unicode));
            Assert.Contains("Restarting mbox", File.ReadAllText(log));
        });
    }

    [Fact]
    public void MultitraceOpensAndItsButtonComesBackOnClose()
    {
        Ui.Run(() => form.Cmdmultitrace.PerformClick());
        Assert.False(Ui.Get(() => form.Cmdmultitrace.Enabled));
        Ui.Run(() => Application.OpenForms.OfType<Multitrace>().Single(f => f.Visible).Close());
        Assert.True(Ui.Get(() => form.Cmdmultitrace.Enabled));
    }

    // Tracecolor's rules in their order (later rules win); the last of the lines gets the colour,
    // a hex-led line or ")" keeps the colour of the line before.
    [Theory]
    [InlineData("Red", "[mg0] started", "Ok, loaded", "Hello off from peer", "<-ECM failed", "Dropping ECM", "Restarting\n0500 1234 data")]
    [InlineData("Blue", "->ECM to peer", "<-ECM from peer", "<>ECM 0500", "[NEWCAMD] Sending ECM", "[mg0] ECM 0500", "<-ECM x\n) end")]
    [InlineData("Fuchsia", "<-CW ok", "<-[peer] cw", " => forwarded to peer", "[mg0] CW ok", "[NEWCAMD] Control words received successfully")]
    [InlineData("Green", "<=H peer", "peer says Hello", "Got data from peer", "[NETWORK]-> OK")]
    [InlineData("Orange", "INTRUDER ALERT: 1.2.3.4")]
    [InlineData("Black", "Hello in 12 msec", "cw0: 11 22", "CA_PMT: 1", "plain info", "Restarting\nEMM 0500 x")]
    public void TracecolorRules(string color, params string[] cases)
    {
        foreach (string lines in cases)
            Assert.True(Color.FromName(color).ToArgb() == Ui.Get(() => lines.Split('\n').Aggregate(Color.Empty, (c, l) => form.Tracecolor(l + "\n"))).ToArgb(), lines);
    }

    // Filter: newcamd lines (any case) follow their box whatever the colour; else the colour's box.
    [Theory]
    [InlineData("ChkSystem", "Red"), InlineData("ChkHello", "Green"), InlineData("ChkEcm", "Blue"), InlineData("ChkCW", "Fuchsia")]
    [InlineData("ChkIntruder", "Orange"), InlineData("ChkInfo", "Black"), InlineData("ChkInfo", "Purple"), InlineData("ChkNewcs", "Red", "[NewCamd] x")]
    public void FilterRules(string box, string color, string line = "x")
    {
        Ui.Run(() =>
        {
            var boxes = form.TabTrace.Controls.OfType<CheckBox>().ToList();
            foreach (var one in boxes)
            {
                foreach (var b in boxes) b.Checked = b != one;
                Assert.Equal(one.Name != box, form.Filter(Color.FromName(color), line));
            }
            boxes.ForEach(b => b.Checked = true);
        });
    }
}
