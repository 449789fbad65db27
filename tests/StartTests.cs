using System.Linq;
using GALSAREN;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartLoadsProfileLanguageAndLists()
    {
        FrmMain form = Ui.Restart(); // a start of its own: earlier tests change the fields
        Ui.Run(() =>
        {
            Assert.Equal("Mbox Control Center", form.Text.Substring(0, 19));
            Assert.Equal("Find", form.CmdSearchM.Text);
            Assert.Equal("Start trace", form.CmdTrace.Text);
            Assert.Equal("Connect", form.CmdConnect.Text);
            Assert.Equal(10, form.Profile.Items.Count);
            Assert.Equal(10, form.Profile1.Items.Count);
            Assert.Equal(form.Profile.Text, form.TxtProfileName.Text);
            Assert.Equal(GALSAREN.My.MySettingsProperty.Settings.PathIP[form.Profile.SelectedIndex], form.TxtIP.Text);
            Assert.Equal("All peers", form.TracePeer.Text);
            Assert.Equal("English", form.CmbLang.Text);
            Assert.True(form.LstScript.Items.Count >= 5);
        });
    }
}
