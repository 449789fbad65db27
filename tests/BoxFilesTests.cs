using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALSAREN;
using Xunit;

// The box's files over FTP: Reload, Reload with providers, the uploads, a refused connection.
public class BoxFilesTests
{
    const string Box = Ui.BoxFolder;

    static void Put(string path, string text)
    {
        File.WriteAllText(Box + path, text);
    }

    // A click as the user makes it: the button's page is shown first.
    static void Click(Button button)
    {
        Control page = button.Parent;
        while (!(page is TabPage) && page != null)
            page = page.Parent;
        if (page != null)
            Ui.Form.Tab1.SelectedTab = (TabPage)page;
        button.PerformClick();
    }

    // Two peers; three cards, a short line and a blank line.
    static void Setup()
    {
        Ui.Box("FTP");
        Put("/mbox/mbox.cfg", "[MBOX]\nport=4000\n");
        Put("/keys/cwshare.cfg", "share=on\n");
        Put("/keys/allow.list", "0100006A\n");
        Put("/tmp/share.info", "127.0.0.1 4000 A1 0100006A 1 1\n127.0.0.1 4000 A1 05000328 2 2\r\n"
            + "localhost 4001 B2 0100006A 0 1\nshort line\n\n");
        Put("/tmp/share.onl", "127.0.0.1 4000 A1\nlocalhost 4001 B2\n");
        Put("/tmp/mbox.ver", "Mbox 0.2 rev 99\nbuilt today\n");
        Ui.Run(() => Ui.Form.Cmbeditor.SelectedIndex = 1); // allow.list
    }

    [Fact]
    public void ReloadFillsPagesGridsCountsAndTitle()
    {
        Setup();
        FrmMain f = Ui.Form;
        Ui.Run(() =>
        {
            Click(f.CmdReload);
            Assert.Equal("[MBOX]\nport=4000\n", f.TxtMboxcfg.Text);
            Assert.Equal("share=on\n", f.TxtCwsharecfg.Text);
            Assert.Equal("0100006A\n", f.TxtIgnorelist.Text);
            Assert.True(f.CmdUploadM.Enabled && f.CmdUploadC.Enabled && f.CmdUploadI.Enabled && f.CmdReload.Enabled);
            Assert.Equal(3, f.Grid2.RowCount);
            Assert.Equal(new object[] { 2, "127.0.0.1", "4000", "127.0.0.1", "0500", "05000328", "05000328", "2", "2", "A1" },
                f.Grid2.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
            Assert.Equal("3", f.Label6.Text);
            Assert.Equal(new[] { "2", "1", "0", "0", "0" }, new[] { f.LblDist1, f.LblDist2, f.LblDist3, f.LblDist4, f.LblDist5 }.Select(l => l.Text));
            Assert.Equal(new[] { "1", "1", "1", "0", "0", "0" },
                new[] { f.LblLevel0, f.LblLevel1, f.LblLevel2, f.LblLevel3, f.LblLevel4, f.LblLevel5 }.Select(l => l.Text));
            Assert.Equal(new[] { "0100006A", "05000328" }, f.LstProv.Items.Cast<string>());
            Assert.Equal(new object[] { "localhost", "4001", "B2" }, f.Grid3.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(2, f.Grid3.RowCount);
            Assert.Equal(new[] { "All peers", "127.0.0.1", "localhost" }, f.TracePeer.Items.Cast<string>());
            Assert.Equal(new[] { "A1", "B2" }, f.CmbBoxid.Items.Cast<string>());
            Assert.Equal("Mbox Control Center - Mbox 0.2 rev 99", f.Text);
        });
    }

    [Fact]
    public void ReloadWithProvidersBuildsTreeAndPeerTooltips()
    {
        Setup();
        FrmMain f = Ui.Form;
        string ident = Application.StartupPath + "/ident.info";
        File.WriteAllText(ident, "0100006A;Canal Test\n");
        try
        {
            Ui.Run(() =>
            {
                f.Load_Ident_name(); // as at the start
                Click(f.CmdReload);
                Click(f.CmdReloadP); // a second reload adds no peer twice
                Assert.Equal(3, f.TracePeer.Items.Count);
                TreeNode root = f.TreeView1.Nodes[0];
                Assert.Equal("Providers: 2", root.Text);
                Assert.Equal(new[] { "0100006A Canal Test    (02)", "05000328 05000328    (01)" },
                    root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Boxid: A1 - 127.0.0.1 - Lev.: 1 - Dist.: 1", "Boxid: B2 - localhost - Lev.: 0 - Dist.: 1" },
                    root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Hovering a peer lists its cards of dist 0 or 1; dist 2 only on an orange row.
                MethodInfo enter = typeof(FrmMain).GetMethod("Grid3_CellMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
                enter.Invoke(f, new object[] { f.Grid3, new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal(" 1) Dist:1 - Level:1 - Canal Test\r\n", f.Grid3[0, 0].ToolTipText);
                f.Grid3.Rows[0].DefaultCellStyle.BackColor = Color.Orange;
                enter.Invoke(f, new object[] { f.Grid3, new DataGridViewCellEventArgs(2, 0) });
                Assert.Equal(" 1) Dist:1 - Level:1 - Canal Test\r\n 2) Dist:2 - Level:2 - 05000328\r\n", f.Grid3[2, 0].ToolTipText);
            });
        }
        finally
        {
            File.Delete(ident);
            Ui.Run(() => f.Load_Ident_name());
        }
    }

    [Fact]
    public void UploadsLandEditedTextOnBox()
    {
        Setup();
        FrmMain f = Ui.Form;
        Ui.Run(() =>
        {
            Click(f.CmdReload);
            f.TxtMboxcfg.Text = "[MBOX]\nport=4100";
            Click(f.CmdUploadM);
            f.TxtCwsharecfg.Text = "share=off\nx=1";
            Click(f.CmdUploadC);
            f.Cmbeditor.SelectedIndex = 2; // mbox.prio, not on the box yet
            f.TxtIgnorelist.Text = "P:0100\nP:0500";
            Click(f.CmdUploadI);
        });
        Assert.Equal("[MBOX]\nport=4100", File.ReadAllText(Box + "/mbox/mbox.cfg"));
        Assert.Equal("share=off\nx=1", File.ReadAllText(Box + "/keys/cwshare.cfg"));
        Assert.Equal("P:0100\nP:0500", File.ReadAllText(Box + "/keys/mbox.prio"));
        Assert.Equal("0100006A\n", File.ReadAllText(Box + "/keys/allow.list"));
    }

    [Fact]
    public void RefusedConnectionGivesMessages()
    {
        Setup();
        FrmMain f = Ui.Form;
        Ui.Run(() =>
        {
            f.TxtPort.Text = "1";
            f.TxtMboxcfg.Text = "kept";
        });
        Ui.Begin(() => Click(f.CmdReload));
        Assert.Contains("Download /mbox/mbox.cfg", Ui.Answer("OK"));
        Assert.True(Ui.Until(() => Ui.Get(() => f.CmdReload.Enabled)));
        Assert.Null(Ui.OpenMessageBox()); // one message, not one a file
        Ui.Begin(() => Click(f.CmdUploadM));
        Assert.Contains("Upload /mbox/mbox.cfg", Ui.Answer("OK"));
        Ui.Run(() => Assert.Equal("kept", f.TxtMboxcfg.Text));
    }
}
