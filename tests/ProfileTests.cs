// Profiles and settings over a restart, find, editor list, telnet page, copy, ports, look-ups.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALSAREN;
using Xunit;

public class ProfileTests
{
    static GALSAREN.My.MySettings S => GALSAREN.My.MySettingsProperty.Settings;
    static FrmMain F => Ui.Form;
    static string Dir => Application.StartupPath + "/";

    static void Call(object target, string handler, params object[] args) =>
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    // Runs a click showing a message box, answers it, waits for the click to end.
    static string Box(Action click)
    {
        bool done = false;
        Ui.Begin(() => { click(); done = true; });
        string text = Ui.Answer("OK");
        Assert.True(Ui.Until(() => done));
        return text;
    }

    [Fact]
    public void ChoosingAProfileLoadsItsFieldsAndAutoReload()
    {
        S.PathMbox[4] = "/box5/mbox";
        Ui.Run(() => {
            F.Profile.SelectedIndex = 4;
            Assert.Equal(new[] { "/box5/mbox", "Profile 5", "4" }, new[] { F.TxtMbox.Text, F.TxtProfileName.Text, F.Profile1.SelectedIndex + "" });
            F.ChkAutoReload.Checked = true;
            F.Profile1.SelectedIndex = 5; // on the trace page
            Assert.Equal(new[] { "/var/mbox", "5", "False" }, new[] { F.TxtMbox.Text, F.Profile.SelectedIndex + "", F.ChkAutoReload.Checked + "" });
            F.Profile.SelectedIndex = 4;
            Assert.True(F.ChkAutoReload.Checked);
            F.ChkAutoReload.Checked = false;
            F.Profile.SelectedIndex = 0;
        });
    }

    [Fact]
    public void SavedProfileComesBackAfterRestart()
    {
        Ui.Run(() => {
            F.Tab1.SelectedIndex = 0; F.Profile.SelectedIndex = 2;
            F.TxtProfileName.Text = "Saved box"; F.TxtMbox.Text = "/saved/mbox"; F.RbtSftp.Checked = true; F.TxtPort.Text = "";
            F.CmdSaveProfile.PerformClick();
            Assert.Equal("Saved box", F.Profile1.Items[2]);
        });
        FrmMain f = Ui.Restart();
        Ui.Run(() => {
            Assert.Equal(new[] { "Saved box", "Saved box", "/saved/mbox", "22", "True" },
                new[] { f.Profile.Text, f.TxtProfileName.Text, f.TxtMbox.Text, f.TxtPort.Text, f.RbtSftp.Checked + "" });
            f.Profile.SelectedIndex = 0;
        });
    }

    [Fact]
    public void LanguageWindowAndTraceChoicesComeBackAfterRestart()
    {
        string port = S.TracePort + "";
        File.WriteAllText(Dir + "lang/Zeeuws.lng", File.ReadAllText(Dir + "lang/English.lng").Replace("39=Find", "39=Zoek"));
        try {
            FrmMain f = Ui.Restart(); // the start offers the new language
            Ui.Run(() => {
                f.CmbLang.SelectedItem = "Zeeuws"; f.Bounds = new Rectangle(37, 53, 900, 650);
                f.TxtTracePort.Text = "4321"; f.ChkHello.Checked = f.ChkCW.Checked = false;
            });
            f = Ui.Restart();
            Ui.Run(() => {
                Assert.Equal(new[] { "Zoek", "Zeeuws", "4321" }, new[] { f.CmdSearchM.Text, f.CmbLang.Text, f.TxtTracePort.Text });
                Assert.Equal(new Rectangle(37, 53, 900, 650), f.Bounds);
                Assert.Equal(new[] { true, false, true, false }, new[] { f.ChkSystem, f.ChkHello, f.ChkEcm, f.ChkCW }.Select(c => c.Checked));
            });
        } finally {
            File.Delete(Dir + "lang/Zeeuws.lng");
            Ui.Run(() => { F.CmbLang.SelectedItem = "English"; F.TxtTracePort.Text = port; F.ChkHello.Checked = F.ChkCW.Checked = true; });
            Ui.Restart();
        }
    }

    [Fact]
    public void FindInMboxCfgAndCwshareCfg()
    {
        FrmMain f = F;
        Ui.Run(() => {
            f.Tab1.SelectedIndex = 1; f.TxtMboxcfg.Text = "port=1\nport=2\n"; f.TxtSearchM.Text = "port";
            f.CmdSearchM.PerformClick();
            Assert.Equal(new[] { "0", "4", "New find" }, new[] { f.TxtMboxcfg.SelectionStart + "", f.TxtMboxcfg.SelectionLength + "", f.CmdSearchM.Text });
            f.CmdFindnM.PerformClick();
            Assert.Equal(7, f.TxtMboxcfg.SelectionStart);
        });
        Assert.Contains("End of Find", Box(f.CmdFindnM.PerformClick));
        Ui.Run(() => f.TxtSearchM.Text = "user");
        // "not found", though an earlier search found something
        Assert.Contains("user not found", Box(f.CmdSearchM.PerformClick));
        Action enter = () => Call(f, "TxtSearchC_KeyPress", f.TxtSearchC, new KeyPressEventArgs('\r'));
        Ui.Run(() => {
            f.Tab1.SelectedIndex = 2; f.TxtCwsharecfg.Text = "N: box\nN: peer\n"; f.TxtSearchC.Text = "N:";
            enter(); enter();
            Assert.Equal(7, f.TxtCwsharecfg.SelectionStart);
        });
        Assert.Contains("End of Find", Box(enter));
    }

    [Fact]
    public void EditorListAddsKeepsAndRemovesNames()
    {
        string list = Dir + "editorlist/Profile 9/editor.list";
        if (File.Exists(list))
            File.Delete(list);
        Ui.Run(() => {
            ComboBox box = F.Cmbeditor;
            Action<string> enter = text => { // typed in the box
                box.SelectAll(); box.SelectedText = text;
                Call(F, "Cmbeditor_KeyDown", box, new KeyEventArgs(Keys.Enter));
            };
            F.Tab1.SelectedIndex = 3; F.Profile.SelectedIndex = 8; box.SelectedIndex = 2;
            Assert.Equal("mbox.prio", F.Editor);
            enter("peers.list");
            Assert.Equal("peers.list", F.Editor);
            Assert.Equal(new[] { "peers.list" }, File.ReadAllLines(list));
            F.Profile.SelectedIndex = 7; F.Profile.SelectedIndex = 8; box.SelectedIndex = 3;
            Assert.Equal("peers.list", box.Text);
            enter("");
            Assert.Empty(File.ReadAllLines(list));
            enter(""); // nothing chosen now: nothing happens
            box.SelectedIndex = 1;
            enter(""); // a built-in name stays
            Assert.Equal(new object[] { "ignore.list", "allow.list", "mbox.prio" }, box.Items.Cast<object>());
            F.Profile.SelectedIndex = 0;
        });
    }

    [Fact]
    public void EditorShowsLineNumbersAndUploadFollowsText()
    {
        Func<string, int> numbers = text => Ui.Get(() => { // dark blue pixels beside the text
            F.Tab1.SelectedIndex = 3; F.TxtIgnorelist.Text = text;
            var b = new Bitmap(F.MyPictureBox.Width, F.MyPictureBox.Height);
            Call(F, "MyPictureBox_Paint", F.MyPictureBox, new PaintEventArgs(Graphics.FromImage(b), new Rectangle(Point.Empty, b.Size)));
            return Enumerable.Range(0, b.Width * b.Height).Count(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb() == Color.DarkBlue.ToArgb());
        });
        Assert.True(numbers("a\nb\nc") > 0);
        Assert.True(Ui.Get(() => F.CmdUploadI.Enabled));
        Assert.Equal(0, numbers("a\nb"));
        Assert.Equal(0, numbers(""));
        Assert.False(Ui.Get(() => F.CmdUploadI.Enabled));
    }

    [Fact]
    public void TelnetPageLogsInAndRunsTypedCommands()
    {
        FrmMain f = F;
        Ui.Box("FTP"); // the profile user is box/boxpass
        Func<string, bool> shows = text => Ui.Until(() => Ui.Get(() => f.TerminalEmulator1.Text).Contains(text), 10);
        foreach (string user in new[] { "", "box" }) { // then the telnet user, not the profile user
            Ui.Run(() => {
                f.TxtUsernameT.Text = user; f.TxtPasswordT.Text = "boxpass"; f.TxtUsername.Text = user == "" ? "box" : "nobody";
                f.TxtTelnetPort.Text = "2323"; f.RbtTelnet.Checked = true; f.TerminalEmulator1.Text = "";
                f.Tab1.SelectedIndex = 0; f.Tab1.Focus();
                f.Tab1.SelectedIndex = 11; // opens the telnet page
            });
            Assert.True(shows("Password: \r\n# "));
            foreach (char c in "echo $((6*7))\rexit\r")
                Ui.Run(() => Call(f.TerminalEmulator1, "OnKeyPress", new KeyPressEventArgs(c)));
            Assert.True(shows("# echo $((6*7))\r\n") && shows("42")); // what is typed is shown
            Assert.True(Ui.Until(() => !Ui.Get(() => f.TerminalEmulator1.IsConnected)));
        }
    }

    [Fact]
    public void CopyFromCardsGridAndInbox()
    {
        Ui.Run(() => {
            F.Grid2.Rows.Add(1, "127.0.0.1", "2000", "127.0.0.1", "0100", "0100006A", "Canal", "1", "2", "a1b2");
            F.Tab1.SelectedIndex = 5; F.Grid2.CurrentCell = F.Grid2[5, F.Grid2.RowCount - 1];
            F.ContextMenuStrip5.Items[0].PerformClick();
            Assert.Equal("0100006A", Clipboard.GetText());
            F.Tab1.SelectedIndex = 9; F.TxtInbox.Text = "a1b2 hello box"; F.TxtInbox.Select(5, 5);
            F.ContextMenuStrip5.Items[0].PerformClick();
            Assert.Equal("hello", Clipboard.GetText());
        });
    }

    [Fact]
    public void PortFieldsTakeDigitsOnly()
    {
        foreach (string handler in new[] { "TxtPort_KeyDown", "TxtTelnetPort_KeyDown" })
            foreach (Keys key in new[] { Keys.D0, Keys.D9, Keys.Back, Keys.Delete, Keys.Left, Keys.A, Keys.Space }) {
                var e = new KeyEventArgs(key);
                Ui.Run(() => Call(F, handler, null, e));
                Assert.Equal(key == Keys.A | key == Keys.Space, e.SuppressKeyPress);
            }
    }

    [Fact]
    public void IdentAndChannelinfoLoadAndFindNames()
    {
        // each separator, then faulty lines: none, two; then a name led by its ident
        File.WriteAllLines(Dir + "ident.info", ";,.:/-".Select((c, i) => "0" + i + "00000A" + c + "N" + i).Concat(new[] { "NO SEPARATOR", "0D000000;A;B", "0E00000A;0E00000A Repeat" }));
        File.WriteAllLines(Dir + "galsaren.channelinfo", new[] { "#500:00A100:0003|Comment", "0100:00006A:0001|One", "0500:00A100:0001|Two" });
        try {
            Ui.Run(() => {
                F.Load_Ident_name(); // loads galsaren.channelinfo too
                Assert.Equal(new[] { "N0", "N1", "N2", "N3", "N4", "N5" }, Enumerable.Range(0, 6).Select(i => F.Ident("0" + i + "00000a")));
                Assert.Equal("FFFF0000", F.Ident("FFFF0000"));
                Assert.Contains("Fault in ident.info == > LINE 7 ", (string)F.Ident("NO SEPAR"));
                Assert.Contains("Fault in ident.info == > LINE 8 ", (string)F.Ident("0D000000"));
                Assert.Equal("Repeat", F.Ident("0E00000A"));
                Assert.Equal(new[] { "0500:00A100:0001|Two", "0100:00006A:0001|One", "", "" }, new[] { F.Channelinfo("0500", "0001"),
                    F.Channelinfo("0000", "0001"), F.Channelinfo("0100", "0002"), F.Channelinfo("0000", "0003") });
            });
        } finally {
            File.Delete(Dir + "ident.info");
            File.Delete(Dir + "galsaren.channelinfo");
            Ui.Run(() => { F.Load_Ident_name(); F.Load_Channelinfo(); });
        }
    }
}
