using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Tamir.SharpSsh;

namespace GALSAREN
{
    public partial class FrmMain
    {
        public void LoadSettings()
        {
            Profile.SelectedIndex = My.MySettingsProperty.Settings.LastProfile;
            Combo1.SelectedIndex = 0;
            int index = 0;
            foreach (object language in CmbLang.Items)
            {
                if (Operators.ConditionalCompareObjectEqual(language, My.MySettingsProperty.Settings.Langue, false))
                {
                    CmbLang.SelectedIndex = index;
                    break;
                }
                index = checked(index + 1);
            }
            TxtProfileName.Text = Profile.Text;
            TxtTracePort.Text = Conversions.ToString(My.MySettingsProperty.Settings.TracePort);
            TxtTracePort.Tag = TxtTracePort.Text;
            ChkSystem.Checked = My.MySettingsProperty.Settings.Tsystem;
            ChkHello.Checked = My.MySettingsProperty.Settings.Thello;
            ChkInfo.Checked = My.MySettingsProperty.Settings.Tinfo;
            ChkEcm.Checked = My.MySettingsProperty.Settings.Tecm;
            ChkCW.Checked = My.MySettingsProperty.Settings.Tcw;
            ChkIntruder.Checked = My.MySettingsProperty.Settings.Tintruder;
            ChkNewcs.Checked = My.MySettingsProperty.Settings.Tnewcamd;
            Size = My.MySettingsProperty.Settings.Size;
            if (Size.Width > 1280)
            {
                Size = new Size(1000, 700);
            }

            if (Size.Height > 900)
            {
                Size = new Size(1000, 700);
            }

            Location = My.MySettingsProperty.Settings.Location;
            LoadProfile();
        }

        private void LoadProfile()
        {
            int IName = 0;
            foreach (string name in My.MySettingsProperty.Settings.Pname)
            {
                if (Operators.CompareString(name, Strings.Trim(Profile.Text), false) == 0)
                    break;
                IName = checked(IName + 1);
            }

            TxtIP.Text = My.MySettingsProperty.Settings.PathIP[IName];
            TxtMbox.Text = My.MySettingsProperty.Settings.PathMbox[IName];
            TxtKeys.Text = My.MySettingsProperty.Settings.PathKeys[IName];
            TxtTmp.Text = My.MySettingsProperty.Settings.PathTmp[IName];
            TxtUsername.Text = My.MySettingsProperty.Settings.Username[IName];
            TxtPassword.Text = My.MySettingsProperty.Settings.Password[IName];
            TxtPort.Text = My.MySettingsProperty.Settings.Port[IName];
            TxtConfig.Text = My.MySettingsProperty.Settings.MboxConfig[IName];
            lastMessage = My.MySettingsProperty.Settings.lastMessage[IName];
            ChkAutoReload.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.Reload[IName]);
            ChkEcmPid.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.EcmPid[IName]);
            TxtUsernameT.Text = My.MySettingsProperty.Settings.UsernameT[IName];
            TxtPasswordT.Text = My.MySettingsProperty.Settings.PasswordT[IName];
            TxtFilename.Text = My.MySettingsProperty.Settings.MboxFilename[IName];
            TxtTelnetPort.Text = My.MySettingsProperty.Settings.TelnetPort[IName];
            if (!Conversions.ToBoolean(My.MySettingsProperty.Settings.Sftp[IName]) & !Conversions.ToBoolean(My.MySettingsProperty.Settings.Scp[IName]))
                RbtFTP.Checked = true;
            else if (Conversions.ToBoolean(My.MySettingsProperty.Settings.Sftp[IName]))
                RbtSftp.Checked = true;
            else
            {
                RbtSCP.Checked = true;
            }

            RbtLocal.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.Local[IName]);
            ChkPassv.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.Passive[IName]);
            ChkDouble.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.Hide_Double[IName]);
            ChkTray.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.Tray[IName]);
            if (Conversions.ToBoolean(My.MySettingsProperty.Settings.Rtelnet[IName]))
                RbtTelnet.Checked = true;
            else
            {
                RbtRssh.Checked = true;
            }
        }

        private void CmdUploadM_Click(object sender, EventArgs e)
        {
            CmdUploadM.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            if (!B_settings)
                ShowWacht("Upload mbox.cfg");
            CheckInputFields();
            ToolStripStatusLabel5.Text = "Uploading Mbox.cfg...";
            Refresh();
            Write_File(Application.StartupPath + @"\tmp\mbox.cfg", TxtMboxcfg);
            UploadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtConfig.Text, Application.StartupPath + @"\tmp\mbox.cfg",
                RbtSftp.Checked);
            Cursor.Current = Cursors.Default;
            CmdUploadM.Enabled = true;
            ToolStripStatusLabel5.Text = "";
            HideWacht(false);
        }

        public void Write_File(string filename, RichTextBox Tekst)
        {
            Cursor.Current = Cursors.WaitCursor;
            var fs = new StreamWriter(filename, false);
            string[] Lines = Tekst.Lines;
            int last = Information.UBound(Lines, 1);
            for (int i = 0; i <= last; i++)
            {
                Lines[i] = Strings.Replace(Lines[i], "\n", "\0");
                Lines[i] = Strings.Replace(Lines[i], "\r", "\0");
                if (i < last)
                    fs.Write(Lines[i] + "\n");
                else
                {
                    fs.Write(Lines[i]);
                }
            }

            fs.Close();
            Cursor.Current = Cursors.Default;
        }

        public void CmdUploadC_Click(object sender, EventArgs e)
        {
            CmdUploadC.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            if (!B_settings)
                ShowWacht("Upload cwshare.cfg");
            CheckInputFields();
            ToolStripStatusLabel5.Text = "Uploading Cwshare.cfg...";
            Refresh();
            Write_File(Application.StartupPath + @"\tmp\cwshare.cfg", TxtCwsharecfg);
            UploadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtKeys.Text + "/cwshare.cfg", Application.StartupPath + @"\tmp\cwshare.cfg",
                RbtSftp.Checked);
            Cursor.Current = Cursors.Default;
            CmdUploadC.Enabled = true;
            ToolStripStatusLabel5.Text = "";
            HideWacht(false);
        }

        public Color Tracecolor(string data)
        {
            Color tracecolor = Color.Black;
            if (Operators.CompareString(Strings.Mid(data, 1, 5), "[mg0]", false) == 0)
                tracecolor = Color.Red;
            if (Operators.CompareString(Strings.Mid(data, 1, 3), "got", false) == 0)
                tracecolor = Color.Red;
            if (Operators.CompareString(Strings.Mid(data, 1, 3), "Ok,", false) == 0)
                tracecolor = Color.Red;
            if (Operators.CompareString(Strings.Mid(data, 1, 2), "->", false) == 0)
                tracecolor = Color.Blue;
            if (Operators.CompareString(Strings.Mid(data, 1, 5), "<-ECM", false) == 0)
                tracecolor = Color.Blue;
            if (Operators.CompareString(Strings.Mid(data, 1, 4), "<-CW", false) == 0)
                tracecolor = Color.Fuchsia;
            if (Operators.CompareString(Strings.Mid(data, 1, 4), "<>CW", false) == 0)
                tracecolor = Color.Fuchsia;
            if (data.StartsWith("<-["))
                tracecolor = Color.Fuchsia;
            if (data.StartsWith(" => forwarded to"))
                tracecolor = Color.Fuchsia;
            if (data.StartsWith("[NEWCAMD]<-CW"))
                tracecolor = Color.Fuchsia;
            if (data.StartsWith("[newcamd]<-CW"))
                tracecolor = Color.Fuchsia;
            if (Strings.InStr(1, data, "Control words received successfully") != 0)
                tracecolor = Color.Fuchsia;
            if (Strings.InStr(1, data, "[mg0]") > 0 & Strings.InStr(1, data, " CW ") > 0)
                tracecolor = Color.Fuchsia;
            if (Operators.CompareString(Strings.Mid(data, 1, 5), "<>ECM", false) == 0 |
                (Strings.InStr(1, data, "[NEWCAMD] Sending ECM") |
                Strings.InStr(1, data, "[NEWCAMD] Putting ECM") |
                Strings.InStr(1, data, "[NEWCAMD] sent sequence")) != 0)
                tracecolor = Color.Blue;
            if (Operators.CompareString(Strings.Mid(data, 1, 12), "<-CW FOR ME ", false) == 0)
                tracecolor = Color.Fuchsia;
            if (Strings.InStr(1, data, "[mg0]") > 0 & Strings.InStr(1, data, "ECM") > 0)
                tracecolor = Color.Blue;
            if (Conversion.Val("&h" + Strings.Mid(Strings.Trim(data), 1, 4)) != 0 &
                Strings.InStr(1, Strings.Trim(data), " ") > 3 &
                Operators.CompareString(Strings.Mid(Strings.Trim(data), 1, 2), "CW", false) != 0 &
                Operators.CompareString(Strings.Mid(Strings.Trim(data), 1, 3), "EMM", false) != 0 &
                Operators.CompareString(Strings.Mid(Strings.Trim(data), 1, 3), "CAT", false) != 0)
                tracecolor = PrevColor;
            if (Operators.CompareString(Strings.Mid(data, 1, 1), ")", false) == 0)
                tracecolor = PrevColor;
            if (Operators.CompareString(Strings.Mid(data, 1, 3), "->H", false) == 0)
                tracecolor = Color.Green;
            if (Operators.CompareString(Strings.Mid(data, 1, 3), "=>H", false) == 0)
                tracecolor = Color.Green;
            if (Operators.CompareString(Strings.Mid(data, 1, 3), "<-H", false) == 0)
                tracecolor = Color.Green;
            if (Operators.CompareString(Strings.Mid(data, 1, 3), "<=H", false) == 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "Hello") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD] Trying to connect to newcamd server") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd] Trying to connect to newcamd server") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD] Connected to") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd] Connected to") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "->Trying to connect to peer") != 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD] Got card with CaID") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD] Card:") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD] Creating newcamd worker thread fo") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD] Changing") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NETWORK]-> OK") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[NEWCAMD]-> OK") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd] Got card with CaID") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd] Card:") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd] Creating newcamd worker thread fo") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd] Changing") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[network]-> OK") > 0)
                tracecolor = Color.Green;
            if (Strings.InStr(1, data, "[newcamd]-> OK") > 0)
                tracecolor = Color.Green;
            if (data.StartsWith("Got data from"))
                tracecolor = Color.Green;
            if ((Strings.InStr(1, data, "rejecting") | Strings.InStr(1, data, "lost decode") |
                Strings.InStr(1, data, "Restarting")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "blocked") | Strings.InStr(1, data, "we are still online") |
                Strings.InStr(1, data, "adjusting") | Strings.InStr(1, data, "Signature bad")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "Blocked") | Strings.InStr(1, data, "failed") | Strings.InStr(1, data, "error") |
                Strings.InStr(1, data, "skipping")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "ERROR") | Strings.InStr(1, data, "strange") | Strings.InStr(1, data, "ALERT")) !=
                0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "WARNING") | Strings.InStr(1, data, "BAD ") | Strings.InStr(1, data, "bad") |
                Strings.InStr(1, data, "detected")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "not responding") | Strings.InStr(1, data, "shit") |
                Strings.InStr(1, data, "<-Dropping")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "Dropping ECM") | Strings.InStr(1, data, "[NEWCAMD] No response from") |
                Strings.InStr(1, data, "[NEWCAMD] Closing connection for")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "Dropping") | Strings.InStr(1, data, "unknown host") |
                Strings.InStr(1, data, "We are still online,")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "[ECM]-> NOT OK") | Strings.InStr(1, data, "[NETWORK]-> NOT OK") |
                Strings.InStr(1, data, "[NEWCAMD] Control words not received")) != 0)
                tracecolor = Color.Red;
            if ((Strings.InStr(1, data, "[newcamd] No response from") |
                Strings.InStr(1, data, "[newcamd] Closing connection for") |
                Strings.InStr(1, data, "[network]-> NOT OK") | Strings.InStr(1, data, "[newcamd] Control words not received")) != 0)
                tracecolor = Color.Red;
            if (data.Contains("Hello off from peer"))
                tracecolor = Color.Red;
            if (Strings.InStr(1, data, "INTRUDER ALERT:") > 0)
                tracecolor = Color.Orange;
            if (Strings.InStr(1, data, "msec") > 0)
                tracecolor = Color.Black;
            if (Operators.CompareString(Strings.Mid(data, 1, 4), "cw0:", false) == 0 |
                Operators.CompareString(Strings.Mid(data, 1, 4), "cw1:", false) == 0)
                tracecolor = Color.Black;
            if (data.Contains("CA_PMT:"))
                tracecolor = Color.Black;
            PrevColor = tracecolor;
            return tracecolor;
        }

        private void DoListen()
        {
            Encoding enc = Encoding.GetEncoding("Windows-1252");
            try
            {
                while (Operators.CompareString(CmdTrace.Text, Module1.Lang[68], false) != 0)
                {
                    if (listenerTrace.Available > 0)
                    {
                        int size;
                        if (CmdReload.Enabled)
                            size = checked(listenerTrace.Available + 1000);
                        else
                        {
                            size = 20000;
                        }

                        var buffer = new byte[checked(size + 1)];
                        int count = listenerTrace.Receive(buffer, listenerTrace.Available, SocketFlags.None);
                        MyData = enc.GetString(buffer, 0, count);
                        PrintToTextbox(MyData);
                    }
                    else
                    {
                        Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show(ex.Message);
                ProjectData.ClearProjectError();
            }
        }
    }
}
