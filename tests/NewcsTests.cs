// The NewCS console page against the stand-in of tests/run.sh (127.0.0.1:15000, password newcs).
using System.Reflection;
using System.Windows.Forms;
using GALSAREN;
using GALSAREN.My;
using Xunit;

public class NewcsTests
{
    private const string Lost = "Lost connection with Newcs Server !!! Please reconnect.";

    // Chooses slot 1 with the given fields and clicks Connect (after a Disconnect if connected).
    private static FrmMain Connect(string password = "newcs", string port = "15000")
    {
        FrmMain f = Page();
        Ui.Run(() =>
        {
            if (f.CmdConnect.Text == "Disconnect") f.CmdConnect.PerformClick();
            f.Combo3.SelectedIndex = 1;
            f.TxtNip.Text = "127.0.0.1";
            f.TxtNport.Text = port;
            f.TxtNpassw.Text = password;
            f.TxtNewcs.Text = "";
        });
        if (port != "1")
        {
            Ui.Run(() => f.CmdConnect.PerformClick());
            Assert.True(password != "newcs" || Shows(f, "Welcome"));
        }
        return f;
    }

    // Opens the NewCS page (buttons on a hidden page do not click).
    private static FrmMain Page()
    {
        Ui.Run(() => Ui.Form.Tab1.SelectedTab = Ui.Form.TabNewcs);
        return Ui.Form;
    }

    private static bool Shows(FrmMain f, string text, double seconds = 10)
    {
        return Ui.Until(() => Ui.Get(() => f.TxtNewcs.Text).Contains(text), seconds);
    }

    private static void Send(FrmMain f, string command)
    {
        Ui.Run(() => { f.TxtNcommand.Text = command; f.CmdNsent.PerformClick(); });
    }

    private static bool ButtonsOn(FrmMain f)
    {
        return Ui.Get(() => f.CmdNsent.Enabled && f.TxtNcommand.Enabled && f.CmdNfreeze.Enabled && f.CmdNClear.Enabled);
    }

    [Fact]
    public void SlotsLoadAndChoosingOneShowsItsFields()
    {
        MySettings s = MySettingsProperty.Settings;
        FrmMain f = Page();
        Ui.Run(() =>
        {
            s.NewcsIP4 = "127.0.0.4"; s.Newcsport4 = "1504"; s.NewcsPass4 = "pass4"; s.oldNewcs[4] = "True";
            f.Laad_NewCS();
            Assert.Equal(10, f.Combo3.Items.Count);
            Assert.Equal(s.Newcs9, f.Combo3.Items[9]);
            f.Combo3.SelectedIndex = 4;
            Assert.Equal(new object[] { "127.0.0.4", "1504", "pass4", true, 4 },
                new object[] { f.TxtNip.Text, f.TxtNport.Text, f.TxtNpassw.Text, f.ChkoldNewcs.Checked, s.LastNewcs });
        });
    }

    [Fact]
    public void SaveKeepsTheSlotAfterARestart()
    {
        FrmMain f = Page();
        Ui.Run(() =>
        {
            f.Combo3.SelectedIndex = 6;
            f.Combo3.Text = "Saved NewCS";
            f.TxtNip.Text = "127.0.0.6";
            f.TxtNport.Text = "1606";
            f.TxtNpassw.Text = "secret6";
            f.ChkoldNewcs.Checked = true;
            f.CmdSaveNewcs.PerformClick();
            f.Combo3.SelectedIndex = 0;
            f.Combo3.SelectedIndex = 6;
        });
        Ui.Restart();
        f = Page();
        Ui.Run(() =>
        {
            Assert.Equal("Saved NewCS", f.Combo3.Items[6]);
            Assert.Equal(6, f.Combo3.SelectedIndex);
            Assert.Equal(new object[] { "127.0.0.6", "1606", "secret6", true },
                new object[] { f.TxtNip.Text, f.TxtNport.Text, f.TxtNpassw.Text, f.ChkoldNewcs.Checked });
        });
    }

    [Fact]
    public void ConnectLogsInAndShowsTheAnswers()
    {
        FrmMain f = Connect();
        Assert.Equal("Disconnect", Ui.Get(() => f.CmdConnect.Text));
        Assert.True(ButtonsOn(f));
    }

    [Fact]
    public void CommandByButtonAndByEnterGetsItsAnswer()
    {
        FrmMain f = Connect();
        Send(f, "help");
        Assert.True(Shows(f, "Commands: help"));
        Ui.Run(() =>
        {
            f.TxtNcommand.Text = "nosuch";
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f.TxtNcommand, new object[] { new KeyPressEventArgs('\r') });
        });
        Assert.True(Shows(f, "Unknown command: nosuch"));
    }

    [Fact]
    public void FreezeHoldsTheOutputUntilContinue()
    {
        FrmMain f = Connect();
        Ui.Run(() => f.CmdNfreeze.PerformClick());
        Assert.Equal("Continue", Ui.Get(() => f.CmdNfreeze.Text));
        Send(f, "uptime");
        Assert.False(Shows(f, "Uptime:", 1.5));
        Ui.Run(() => f.CmdNfreeze.PerformClick());
        Assert.Equal("Freeze", Ui.Get(() => f.CmdNfreeze.Text));
        Assert.True(Shows(f, "Uptime:"));
    }

    [Fact]
    public void ClearEmptiesTheOutput()
    {
        FrmMain f = Connect();
        Ui.Run(() => f.CmdNClear.PerformClick());
        Assert.Equal("", Ui.Get(() => f.TxtNewcs.Text));
    }

    [Fact]
    public void DisconnectClosesTheConnection()
    {
        FrmMain f = Connect();
        Send(f, "clients"); // the console counts its clients: the closed one is gone
        Assert.True(Shows(f, "Clients connected: "));
        string count = Ui.Get(() => f.TxtNewcs.Lines[1]);
        Ui.Run(() => f.CmdConnect.PerformClick());
        Assert.Equal("Connect", Ui.Get(() => f.CmdConnect.Text));
        Assert.False(ButtonsOn(f));
        Connect();
        Send(f, "clients");
        Assert.True(Shows(f, count));
        Assert.DoesNotContain(Lost, Ui.Get(() => f.TxtNewcs.Text));
    }

    [Fact]
    public void ServerEndingTheConnectionIsReported()
    {
        FrmMain f = Connect();
        Send(f, "quit");
        Assert.True(Ui.Until(() => Ui.Get(() => f.TxtNewcs.Text) == Lost));
        Assert.Equal("Connect", Ui.Get(() => f.CmdConnect.Text));
        Assert.False(ButtonsOn(f));
    }

    [Fact]
    public void WrongPasswordAndRefusedConnectionAreReported()
    {
        FrmMain f = Connect("wrong");
        Assert.True(Ui.Until(() => Ui.Get(() => f.TxtNewcs.Text) == Lost));
        Assert.Equal("Connect", Ui.Get(() => f.CmdConnect.Text));
        Connect(port: "1");
        Ui.Begin(() => f.CmdConnect.PerformClick());
        Assert.Contains("Newcs", Ui.Answer("OK"));
        Assert.True(Ui.Until(() => Ui.Get(() => f.CmdConnect.Text) == "Connect"));
        Assert.False(ButtonsOn(f));
    }
}
