// The Msms page (inbox, status, sending), the local cards window, and the box's files through
// the SFTP, SCP and local routes.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GALSAREN;
using Xunit;

public class MsmsTests
{
    private static FrmMain F => Ui.Form;

    // A file on the box that its login user (of every route) may overwrite.
    private static void Put(string path, string text)
    {
        path = Ui.BoxFolder + "/" + path;
        File.WriteAllText(path, text);
        Process.Start("chmod", "666 " + path).WaitForExit();
    }

    // The page open (a button on a hidden page does not click) and the box reached by the route.
    private static void Page(TabPage page, string route)
    {
        Ui.Run(() => F.Tab1.SelectedTab = page);
        Ui.Box(route);
    }

    // A message box answered, the click goes on; it ends with the button enabled again.
    private static void Done(Button button) => Assert.True(Ui.Until(() => Ui.Get(() => button.Enabled)));

    private static string Box(string path) => File.ReadAllText(Ui.BoxFolder + "/" + path);

    [Fact]
    public void ReadInboxShowsNewLastLineAndClickHidesPicture()
    {
        Page(F.TabMsms, "FTP");
        string last = "0002 hello " + Guid.NewGuid();
        Put("keys/msms.log", "0001 first\n" + last + "\n\n");
        Ui.Run(() => F.CmdReadInbox.PerformClick());
        Assert.True(Ui.Get(() => F.TxtInbox.Text.Contains("0001 first") && F.PicMsms.Visible && F.lastMessage == last));
        Assert.True(Ui.Until(() => Ui.Get(() => !F.Timer6.Enabled)));
        Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(F.PicMsms, new object[] { EventArgs.Empty }));
        Assert.True(Ui.Until(() => Ui.Get(() => !F.PicMsms.Visible && !F.Timer7.Enabled)));
        // The same last line again is no news, nor is an empty inbox.
        Ui.Run(() => F.CmdReadInbox.PerformClick());
        Assert.False(Ui.Get(() => F.PicMsms.Visible));
        Put("keys/msms.log", "");
        Ui.Run(() => F.CmdReadInbox.PerformClick());
        Assert.False(Ui.Get(() => F.PicMsms.Visible || F.TxtInbox.Text != "Inbox is empty !"));
    }

    [Fact]
    public void ReadStatusShowsFileOrEmptyWhenMissing()
    {
        Page(F.TabMsms, "FTP");
        Put("keys/msms.acq", "0002 delivered\n");
        Ui.Run(() => F.CmdReadStatus.PerformClick());
        Assert.Equal("0002 delivered\n", Ui.Get(() => F.TxtInbox.Text));
        File.Delete(Ui.BoxFolder + "/keys/msms.acq");
        Ui.Run(() => F.CmdReadStatus.PerformClick());
        Assert.Equal("Status file is empty !", Ui.Get(() => F.TxtInbox.Text));
        Assert.Null(Ui.OpenMessageBox());
    }

    [Fact]
    public void DeleteInboxAndStatusOnlyAfterYes()
    {
        Page(F.TabMsms, "FTP");
        foreach (var (button, file) in new[] { (F.CmdDelInbox, "keys/msms.log"), (F.CmdDelStatus, "keys/msms.acq") })
        {
            Put(file, "0001 kept\n");
            Ui.Begin(() => button.PerformClick());
            Assert.Contains("Are you sure?", Ui.Answer("No"));
            Done(button);
            Assert.Equal("0001 kept\n", Box(file));
            Ui.Begin(() => button.PerformClick());
            Ui.Answer("Yes");
            Done(button);
            Assert.Equal("", Box(file));
        }
    }

    [Fact]
    public void SendUploadsMessageThenWaitsOutCooldown()
    {
        Page(F.TabMsms, "FTP");
        Ui.Run(() =>
        {
            F.CmbBoxid.Items.Clear();
            F.CmbBoxid.Items.AddRange(new object[] { "0001", "0002" });
            F.TxtMsms.Text = "hi";
            Assert.False(F.BtSend.Enabled); // no boxid chosen
            F.CmbBoxid.SelectedIndex = 1;
            F.TxtMsms.Text = "hello box";
            Assert.Equal("9", F.Label102.Text);
            Assert.True(F.BtSend.Enabled);
            F.BtSend.PerformClick();
            F.TxtMsms.Text += "!";
            Assert.False(F.BtSend.Enabled);
        });
        Assert.Equal("0002 hello box", Box("keys/msms.out"));
        Assert.True(Ui.Until(() => Ui.Get(() => F.ToolStripStatusLabel5.Text.StartsWith("Wait 5"))));
        Ui.Run(() => F.msms_time = 1);
        Assert.True(Ui.Until(() => Ui.Get(() => !F.Timer8.Enabled && F.BtSend.Enabled)));
        Ui.Run(() =>
        {
            F.CmbBoxid.SelectedIndex = -1;
            F.TxtMsms.Text = "typed first";
            Assert.False(F.BtSend.Enabled);
            F.CmbBoxid.SelectedIndex = 0;
            Assert.True(F.BtSend.Enabled);
        });
    }

    [Fact]
    public void LocalCardsShowSlotsRawViewReloadAndExit()
    {
        Page(F.TabCards, "FTP");
        Put("tmp/card.info", "Slot 0: 3B 9F 11\nCAID 0100\nProv 000000\nSlot 1: 3B 78 12\nCAID 0500\n");
        Ui.Run(() => F.CmdLocalCards.PerformClick());
        LocalCards cards = Ui.Get(() => GALSAREN.My.MyProject.Forms.LocalCards);
        Ui.Run(() =>
        {
            Assert.True(cards.Visible);
            Assert.Equal(2, cards.CmbSlot.Items.Count);
            Assert.Equal("3B 9F 11", cards.TxtAtr.Text);
            Assert.Equal("CAID 0100\r\nProv 000000\r\n", cards.CardData.Text);
            cards.CmbSlot.SelectedIndex = 1;
            Assert.Equal("3B 78 12", cards.TxtAtr.Text);
            Assert.Equal("CAID 0500\r\n", cards.CardData.Text);
            cards.CheckBox1.Checked = true;
            Assert.True(cards.TxtLocalCard.Visible && !cards.GroupBox1.Visible);
            Assert.Contains("Slot 1: 3B 78 12", cards.TxtLocalCard.Text);
        });
        Put("tmp/card.info", "Slot 0: 3B 00\nCAID 0600\n");
        Ui.Run(() =>
        {
            cards.CmdSCreload.PerformClick();
            Assert.Equal(1, cards.CmbSlot.Items.Count);
            Assert.Equal("CAID 0600\r\n", cards.CardData.Text);
            cards.CmdExit.PerformClick();
            Assert.True(cards.IsDisposed);
        });
    }

    [Theory]
    [InlineData("SFTP")]
    [InlineData("SCP")]
    [InlineData("Local")]
    public void RouteDownloadsAndUploads(string route)
    {
        Page(F.TabMsms, route);
        Put("keys/msms.acq", "0003 by " + route + "\n");
        Ui.Run(() => F.CmdReadStatus.PerformClick());
        Assert.Equal("0003 by " + route + "\n", Ui.Get(() => F.TxtInbox.Text));
        Ui.Begin(() => F.CmdDelStatus.PerformClick());
        Ui.Answer("Yes");
        Done(F.CmdDelStatus);
        Assert.Equal("", Box("keys/msms.acq"));
        Assert.Null(Ui.OpenMessageBox());
        // A shorter box file replaces an older, longer local copy whole.
        File.WriteAllText(Application.StartupPath + "/tmp/card.info", "an older, longer local copy\n");
        Put("tmp/card.info", "Slot 0: 3B\n");
        Ui.Run(() => F.Localcard());
        Assert.Equal("Slot 0: 3B\n", Ui.Get(() => GALSAREN.My.MyProject.Forms.LocalCards.TxtLocalCard.Text));
    }
}
