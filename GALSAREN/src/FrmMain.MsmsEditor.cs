#pragma warning disable IDE1006
namespace GALSAREN
{
    using GALSAREN.My;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        private void CmdDelInbox_Click(object sender, EventArgs e)
        {
            this.CmdDelInbox.Enabled = false;
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("All Logs will be deleted\r\nAre you sure?", "Delete Log", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.No)
            {
                this.CmdDelInbox.Enabled = true;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            this.ToolStripStatusLabel5.Text = "Deleting Inbox...";
            this.ShowWacht("Deleting Inbox");
            this.TxtInbox.Text = "";
            this.Refresh();
            if (this.File_Exists(Application.StartupPath + @"\tmp\msms.log"))
                FileSystem.Kill(Application.StartupPath + @"\tmp\msms.log");
            StreamWriter streamWriter = new StreamWriter(Application.StartupPath + @"\tmp\msms.log", true);
            streamWriter.Close();
            this.UploadFile(this.TxtIP.Text, Conversions.ToInteger(this.TxtPort.Text), this.TxtKeys.Text + "/msms.log", Application.StartupPath + @"\tmp\msms.log", this.RbtSftp.Checked);
            Cursor.Current = Cursors.Default;
            this.CmdDelInbox.Enabled = true;
            Cursor.Current = Cursors.Default;
            this.ToolStripStatusLabel5.Text = "";
            this.HideWacht(false);
        }

        private void CmdReadStatus_Click(object sender, EventArgs e)
        {
            this.CmdReadStatus.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            this.ToolStripStatusLabel5.Text = "Reading Status...";
            this.ShowWacht("Reading Status");
            this.TxtInbox.Text = "";
            this.Refresh();
            if (this.File_Exists(Application.StartupPath + @"\tmp\msms.acq"))
                FileSystem.Kill(Application.StartupPath + @"\tmp\msms.acq");
            this.Refresh();
            this.DownloadFile(this.TxtIP.Text, Conversions.ToInteger(this.TxtPort.Text), this.TxtKeys.Text + "/msms.acq", Application.StartupPath + @"\tmp\msms.acq", this.RbtSftp.Checked);
            if (this.File_Exists(Application.StartupPath + @"\tmp\msms.acq"))
            {
                StreamReader streamReader = new StreamReader(Application.StartupPath + @"\tmp\msms.acq");
                TxtInbox.Text = streamReader.ReadToEnd();
                streamReader.Close();
                this.TxtInbox.SelectionStart = this.TxtInbox.TextLength;
                this.TxtInbox.Focus();
            }
            else
            {
                this.TxtInbox.Text = "Status file is empty !";
            }
            this.CmdReadStatus.Enabled = true;
            Cursor.Current = Cursors.Default;
            this.ToolStripStatusLabel5.Text = "";
            this.HideWacht(false);
        }

        private void CmdDelStatus_Click(object sender, EventArgs e)
        {
            this.CmdDelStatus.Enabled = false;
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("All status messages will be deleted\r\nAre you sure?", "Delete Status", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.No)
            {
                this.CmdDelStatus.Enabled = true;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            this.ToolStripStatusLabel5.Text = "Deleting Status...";
            this.ShowWacht("Deleting Status");
            this.TxtInbox.Text = "";
            this.Refresh();
            if (this.File_Exists(Application.StartupPath + @"\tmp\msms.acq"))
                FileSystem.Kill(Application.StartupPath + @"\tmp\msms.acq");
            StreamWriter streamWriter = new StreamWriter(Application.StartupPath + @"\tmp\msms.acq", true);
            streamWriter.Close();
            UploadFile(this.TxtIP.Text, Conversions.ToInteger(this.TxtPort.Text), this.TxtKeys.Text + "/msms.acq", Application.StartupPath + @"\tmp\msms.acq", this.RbtSftp.Checked);
            Cursor.Current = Cursors.Default;
            this.CmdDelStatus.Enabled = true;
            Cursor.Current = Cursors.Default;
            this.ToolStripStatusLabel5.Text = "";
            this.HideWacht(false);
        }

        public void Check_Inbox(object sender, EventArgs e)
        {
            CmdReadInbox_Click(sender, e);
        }

        private void PicMsms_Click(object sender, EventArgs e)
        {
            this.Tab1.SelectedIndex = 9;
            this.ToolTip1.Hide(this);
            if (this.Timer6.Enabled || this.Timer7.Enabled)
                return;
            this.PicMsms.Top = this.StatusStrip1.Top - 70;
            this.Timer7.Enabled = true;
        }

        private void Timer6_Tick(object sender, EventArgs e)
        {
            this.PicMsms.Top -= 1;
            if (this.PicMsms.Top < this.StatusStrip1.Top - 70)
                this.Timer6.Enabled = false;
        }

        private void Timer7_Tick(object sender, EventArgs e)
        {
            this.PicMsms.Top += 1;
            if (this.PicMsms.Top <= this.StatusStrip1.Top - 10)
                return;
            this.PicMsms.Visible = false;
            this.Timer7.Enabled = false;
        }

        private void PicMsms_MouseEnter(object sender, EventArgs e)
        {
            Point p = new Point(this.Width - 140, -100);
            ToolTip1.IsBalloon = false;
            ToolTip1.Show("Click me to hide", this, StatusStrip1.Location + (Size)p, 5000);
        }

        private void Timer8_Tick(object sender, EventArgs e)
        {
            msms_time -= 1;
            this.ToolStripStatusLabel5.Text = "Wait " + Conversions.ToString(msms_time) + " sec. to send e new Msms";
            if (msms_time > 0)
                return;
            this.Timer8.Enabled = false;
            if (this.CmbBoxid.SelectedIndex != -1 & Conversions.ToDouble(Label102.Text) > 0)
                BtSend.Enabled = true;
            this.ToolStripStatusLabel5.Text = "";
        }

        private void ChkAutoReload_CheckedChanged(object sender, EventArgs e)
        {
            switch (GALSAREN.My.MySettingsProperty.Settings.LastProfile)
            {
                case 0:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[0] = ChkAutoReload.Checked.ToString();
                    break;
                case 1:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[1] = ChkAutoReload.Checked.ToString();
                    break;
                case 2:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[2] = ChkAutoReload.Checked.ToString();
                    break;
                case 3:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[3] = ChkAutoReload.Checked.ToString();
                    break;
                case 4:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[4] = ChkAutoReload.Checked.ToString();
                    break;
                case 5:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[5] = ChkAutoReload.Checked.ToString();
                    break;
                case 6:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[6] = ChkAutoReload.Checked.ToString();
                    break;
                case 7:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[7] = ChkAutoReload.Checked.ToString();
                    break;
                case 8:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[8] = ChkAutoReload.Checked.ToString();
                    break;
                case 9:
                    GALSAREN.My.MySettingsProperty.Settings.Reload[9] = ChkAutoReload.Checked.ToString();
                    break;
            }
        }

        private void ToolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (this.Tab1.SelectedIndex == 4)
                Clipboard.SetDataObject(Grid1.CurrentCell.Value);
            if (this.Tab1.SelectedIndex == 5)
                Clipboard.SetDataObject(Grid2.CurrentCell.Value);
            if (this.Tab1.SelectedIndex == 6)
                Clipboard.SetDataObject(Grid7.CurrentCell.Value);
            if (this.Tab1.SelectedIndex == 9)
                TxtInbox.Copy();
            if (this.Tab1.SelectedIndex == 12)
                Clipboard.SetDataObject(Grid5.CurrentCell.Value);
        }

        private void LinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.support-site.example");
        }

        public void ShowWacht(string bericht)
        {
            if (!this.CmdReload.Enabled)
                return;
            this.I_start += 1;
            Debug.Print("start: " + Conversions.ToString(this.I_start));
            if (!MyProject.Forms.Message.TopMost)
                return;
            if (this.WindowState == FormWindowState.Minimized)
                return;
            if (BackgroundWorker1.IsBusy)
            {
                MyProject.Forms.Message.Label.Text = bericht;
            }
            else
            {
                if (Module1.B_message)
                    return;
                this.bericht1 = bericht;
                BackgroundWorker1.RunWorkerAsync();
            }
        }

        public void HideWacht(bool B_error)
        {
            if (!this.CmdReload.Enabled && !B_error)
                return;
            this.I_stop += 1;
            Debug.Print("stop: " + Conversions.ToString(this.I_stop));
            BackgroundWorker1.CancelAsync();
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            MyProject.Forms.Message.Label.Text = bericht1;
            MyProject.Forms.Message.Show();
            this.I_teller += 1;
            Debug.Print("count: " + Conversions.ToString(this.I_teller));
            int ticks = 0;
            while (!BackgroundWorker1.CancellationPending)
            {
                MyProject.Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                ++ticks;
                Debug.Print(Conversions.ToString(ticks));
                if (ticks > 500)
                    BackgroundWorker1.CancelAsync();
            }
            MyProject.Forms.Message.Hide();
        }

        private void Grid3_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 | e.RowIndex < 0)
                return;
            Grid3[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void Grid3_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            string tooltip = "";
            int count = 0;

            DataGridViewCell hoveredCell = Grid3.Rows[e.RowIndex].Cells[e.ColumnIndex];

            int lastRowIndex = Grid2.RowCount - 1;

            for (int i = 0; i <= lastRowIndex; i++)
            {
                if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(Grid3[0, e.RowIndex].Value, Grid2[3, i].Value, false), Operators.CompareObjectEqual(Grid3[2, e.RowIndex].Value, Grid2[9, i].Value, false))) && Conversions.ToBoolean(Operators.OrObject(Operators.OrObject(Operators.CompareObjectEqual(Grid2[8, i].Value, 1, false), Operators.CompareObjectEqual(Grid2[8, i].Value, 0, false)), Operators.AndObject(Operators.CompareObjectEqual(Grid2[8, i].Value, 2, false), Grid3.Rows[e.RowIndex].DefaultCellStyle.BackColor == Color.Orange))))
                {
                    count = checked(count + 1);
                    tooltip = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(tooltip + Conversion.Str(count) + ") " + "Dist:", Grid2[8, i].Value), " - Level:"), Grid2[7, i].Value), " - "), Ident(Conversions.ToString(Grid2[5, i].Value))), "\r\n"));
                }
            }
            hoveredCell.ToolTipText = tooltip;
        }

        private void Grid1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 | e.RowIndex < 0)
                return;
            Grid1[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void Grid2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 | e.RowIndex < 0)
                return;
            Grid2[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void Grid5_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 | e.RowIndex < 0)
                return;
            Grid5[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void Grid6_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 | e.RowIndex < 0)
                return;
            Grid6[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void Grid7_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 | e.RowIndex < 0)
                return;
            Grid7[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        private void DrawRichTextBoxLineNumbers(Graphics g)
        {
            RichTextBox txt_edge = TxtIgnorelist;

            if (TxtIgnorelist.Lines.Length < 3)
                return;

            int y1 = txt_edge.GetPositionFromCharIndex(txt_edge.GetFirstCharIndexFromLine(2)).Y;
            int y2 = txt_edge.GetPositionFromCharIndex(txt_edge.GetFirstCharIndexFromLine(1)).Y;
            float lineHeight = y1 - y2;
            if (lineHeight == 0.0f)
                return;
            int charIndexFromPosition = txt_edge.GetCharIndexFromPosition(new Point(0, checked((int)Math.Round(g.VisibleClipBounds.Y + lineHeight / 3.0f))));
            int firstVisibleLine = txt_edge.GetLineFromCharIndex(charIndexFromPosition);
            int firstVisibleY = txt_edge.GetPositionFromCharIndex(charIndexFromPosition).Y;
            g.Clear(Control.DefaultBackColor);
            float lineY = 0.0f;
            for (int lineNumber = firstVisibleLine; lineY < g.VisibleClipBounds.Y + g.VisibleClipBounds.Height; lineNumber++)
            {
                lineY = firstVisibleY + 2 + lineHeight * checked(lineNumber - firstVisibleLine - 1);
                g.DrawString(lineNumber.ToString(), txt_edge.Font, Brushes.DarkBlue, MyPictureBox.Width - g.MeasureString(lineNumber.ToString(), txt_edge.Font).Width, lineY);
            }
        }

        private void TxtIgnorelist_Resize(object sender, EventArgs e)
        {
            DrawRichTextBoxLineNumbers(MyPictureBox.CreateGraphics());
        }

        private void TxtIgnorelist_TextChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(TxtIgnorelist.Text, "", false) == 0)
            {
                CmdUploadI.Enabled = false;
            }
            else
            {
                CmdUploadI.Enabled = true;
            }
        }

        private void TxtIgnorelist_VScroll(object sender, EventArgs e)
        {
            DrawRichTextBoxLineNumbers(MyPictureBox.CreateGraphics());
        }

        private void MyPictureBox_Paint(object sender, PaintEventArgs e)
        {
            DrawRichTextBoxLineNumbers(e.Graphics);
        }

        public void load_editorlist()
        {
            Editor = "ignore.list";
            Cmbeditor.Items.Clear();
            Cmbeditor.Items.Add("ignore.list");
            Cmbeditor.Items.Add("allow.list");
            Cmbeditor.Items.Add("mbox.prio");
            Cmbeditor.SelectedIndex = 0;
            string file = Application.StartupPath + @"\editorlist\" + Profile.Text + @"\editor.list";
            if (File_Exists(file)) {
                StreamReader streamReader = new StreamReader(file);
                string input;
                do {
                    input = streamReader.ReadLine();
                    if (input != null) {
                        bool add = false;
                        for (int i = 0; i <= 2; i++) {
                            if (Operators.ConditionalCompareObjectEqual(Cmbeditor.Items[i], input, false))
                                add = true;
                        }
                        if (!add)
                            Cmbeditor.Items.Add(input);
                    }
                } while (input != null);
                streamReader.Close();
            }
        }

        private void Cmbeditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) {
                bool delete = false;
                if (Operators.CompareString(Cmbeditor.Text, "", false) != 0)
                    Editor = Strings.Trim(Cmbeditor.Text);
                else {
                    int index = 0;
                    while (index <= 2) {
                        if (Operators.ConditionalCompareObjectEqual(Cmbeditor.Items[index], Editor, false))
                            return;
                        checked { ++index; }
                    }
                    if (Cmbeditor.FindStringExact(Editor) < 0)
                        return;
                    Cmbeditor.Items.RemoveAt(Cmbeditor.FindStringExact(Editor));
                    delete = true;
                }
                TxtIgnorelist.Text = "";
                if (Cmbeditor.FindStringExact(Editor) >= 0 & !delete)
                    return;
                if (!delete)
                    Cmbeditor.Items.Add(Editor);
                if (Cmbeditor.Items.Count <= 3 && !delete)
                    return;
                delete = false;
                string path = Application.StartupPath + @"\editorlist\" + Profile.Text;
                DirectoryInfo dir = new DirectoryInfo(path);
                if (!dir.Exists)
                    dir.Create();
                StreamWriter streamWriter = new StreamWriter(path + @"\editor.list", false);
                for (int index = 3; index <= Cmbeditor.Items.Count - 1; index++)
                    streamWriter.WriteLine(Cmbeditor.Items[index]);
                streamWriter.Close();
            }
        }

        private void Cmbeditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Editor = Cmbeditor.Text;
            TxtIgnorelist.Text = "";
        }

        private void Cmdmultitrace_Click(object sender, EventArgs e)
        {
            Cmdmultitrace.Enabled = false;
            MyProject.Forms.Multitrace.Show();
        }

        public bool Numbers(int number)
        {
            return number >= (int)Keys.D0 & number <= (int)Keys.D9 | number == (int)Keys.Delete | number == (int)Keys.Back |
                number == (int)Keys.Left | number == (int)Keys.Right;
        }

        private void TxtPort_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Numbers(e.KeyValue))
                e.SuppressKeyPress = true;
        }

        private void TxtTelnetPort_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Numbers(e.KeyValue))
                e.SuppressKeyPress = true;
        }

        private void ContextMenuStrip5_Opening(object sender, CancelEventArgs e)
        {
            if (this.Tab1.SelectedIndex == 9)
                this.ContextMenuStrip5.Items[1].Visible = true;
            else
                this.ContextMenuStrip5.Items[1].Visible = false;
        }

        private delegate void DelegateTrace(string strData);
    }
}
