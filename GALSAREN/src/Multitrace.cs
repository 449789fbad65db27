using System.Windows.Forms;

namespace GALSAREN
{
    /// <summary>The window that Cmdmultitrace opens; closing it enables that button again.</summary>
    public class Multitrace : Form
    {
        public Multitrace()
        {
            Text = "Multitrace";
            ClientSize = new System.Drawing.Size(600, 400);
            FormClosed += new FormClosedEventHandler(Multitrace_FormClosed);
        }

        private void Multitrace_FormClosed(object sender, FormClosedEventArgs e)
        {
            My.MyProject.Forms.FrmMain.Cmdmultitrace.Enabled = true;
        }
    }
}
