using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
        internal short firstCharM, firstCharC, startAtM, startAtC;
        internal bool findNextM, findNextC, B_notfoundM, B_notfoundC, B_last, B_settings, B_NEWnewcs, B_Login, B_loadProfile, Me_aktief;
        internal string S_notfound = "", S_newfind = "", S_tracepeer = "", Editor = "", TimeStamp = "", T_boxid = "", F_Ip = "",
            MyData = "", bericht1 = "", lastMessage = "", Datareceived1 = "";
        internal Color PrevColor;
        internal Socket tnSocket, listenerTrace;
        internal TcpClient Newcsclient;
        internal int I_readbytes, AutoReload, msms_time, I_start, I_stop, I_teller;

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Application.StartupPath + @"\tmp");
            Directory.CreateDirectory(Application.StartupPath + @"\logs");
            foreach (string file in Directory.GetFiles(Application.StartupPath + @"\lang", "*.lng"))
                CmbLang.Items.Add(Path.GetFileNameWithoutExtension(file));
            StreamReader reader = new StreamReader(Application.StartupPath + @"\lang\" + My.MySettingsProperty.Settings.Langue + ".lng");
            string line = reader.ReadLine();
            while (line != null)
            {
                int pos = Strings.InStr(line, "=");
                if (pos > 1 && Information.IsNumeric(Strings.Left(line, pos - 1)))
                    Module1.Lang[Conversions.ToInteger(Strings.Left(line, pos - 1))] = Strings.Mid(line, pos + 1);
                line = reader.ReadLine();
            }
            reader.Close();
            S_newfind = Module1.Lang[40];
            S_notfound = Module1.Lang[41];
            S_tracepeer = Module1.Lang[69];
            CmdSearchM.Text = Module1.Lang[39];
            CmdSearchC.Text = Module1.Lang[39];
            CmdFreeze.Text = Module1.Lang[66];
            CmdNfreeze.Text = Module1.Lang[66];
            CmdTrace.Text = Module1.Lang[68];
            CmdConnect.Text = Module1.Lang[79];
            foreach (string name in My.MySettingsProperty.Settings.Pname)
            {
                Profile.Items.Add(name);
                Profile1.Items.Add(name);
            }
            if (File_Exists(Application.StartupPath + @"\mbox.script"))
                LstScript.Items.AddRange(File.ReadAllLines(Application.StartupPath + @"\mbox.script"));
            Load_Ident_name();
            LoadSettings();
            Laad_NewCS();
            load_editorlist();
            Clear_Status();
            Newcs_buttons(false);
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            Me_aktief = true;
        }

        private void FrmMain_Deactivate(object sender, EventArgs e)
        {
            Me_aktief = false;
        }

        private void Profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            My.MySettingsProperty.Settings.LastProfile = Profile.SelectedIndex;
            TxtProfileName.Text = Profile.Text;
            LoadProfile();
            load_editorlist();
            B_loadProfile = true;
            Profile1.SelectedIndex = Profile.SelectedIndex;
            B_loadProfile = false;
        }

        private void CmdSaveProfile_Click(object sender, EventArgs e)
        {
            My.MySettings settings = My.MySettingsProperty.Settings;
            int n = Profile.SelectedIndex;
            CheckInputFields();
            settings.Pname[n] = Strings.Trim(TxtProfileName.Text);
            settings.PathIP[n] = TxtIP.Text;
            settings.PathMbox[n] = TxtMbox.Text;
            settings.PathKeys[n] = TxtKeys.Text;
            settings.PathTmp[n] = TxtTmp.Text;
            settings.Username[n] = TxtUsername.Text;
            settings.Password[n] = TxtPassword.Text;
            settings.Port[n] = TxtPort.Text;
            settings.MboxConfig[n] = TxtConfig.Text;
            settings.Reload[n] = ChkAutoReload.Checked.ToString();
            settings.EcmPid[n] = ChkEcmPid.Checked.ToString();
            settings.UsernameT[n] = TxtUsernameT.Text;
            settings.PasswordT[n] = TxtPasswordT.Text;
            settings.MboxFilename[n] = TxtFilename.Text;
            settings.TelnetPort[n] = TxtTelnetPort.Text;
            settings.Sftp[n] = RbtSftp.Checked.ToString();
            settings.Scp[n] = RbtSCP.Checked.ToString();
            settings.Local[n] = RbtLocal.Checked.ToString();
            settings.Passive[n] = ChkPassv.Checked.ToString();
            settings.Hide_Double[n] = ChkDouble.Checked.ToString();
            settings.Tray[n] = ChkTray.Checked.ToString();
            settings.Rtelnet[n] = RbtTelnet.Checked.ToString();
            settings.Save();
            B_loadProfile = true;
            Profile.Items[n] = settings.Pname[n];
            Profile1.Items[n] = settings.Pname[n];
            B_loadProfile = false;
        }

        private void CmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            My.MySettingsProperty.Settings.Langue = CmbLang.Text;
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            My.MySettings settings = My.MySettingsProperty.Settings;
            settings.Size = Size;
            settings.Location = Location;
            settings.LastProfile = Profile.SelectedIndex;
            settings.TracePort = Conversions.ToInteger(TxtTracePort.Text);
            settings.Tsystem = ChkSystem.Checked;
            settings.Thello = ChkHello.Checked;
            settings.Tinfo = ChkInfo.Checked;
            settings.Tecm = ChkEcm.Checked;
            settings.Tcw = ChkCW.Checked;
            settings.Tintruder = ChkIntruder.Checked;
            settings.Tnewcamd = ChkNewcs.Checked;
        }

        public bool File_Exists(string path)
        {
            return File.Exists(path);
        }

        public void CheckInputFields()
        {
            TxtIP.Text = Strings.Trim(TxtIP.Text);
            TxtMbox.Text = Strings.Trim(TxtMbox.Text);
            TxtFilename.Text = Strings.Trim(TxtFilename.Text);
            TxtConfig.Text = Strings.Trim(TxtConfig.Text);
            TxtKeys.Text = Strings.Trim(TxtKeys.Text);
            TxtTmp.Text = Strings.Trim(TxtTmp.Text);
            TxtUsername.Text = Strings.Trim(TxtUsername.Text);
            TxtUsernameT.Text = Strings.Trim(TxtUsernameT.Text);
            TxtPort.Text = Strings.Trim(TxtPort.Text);
            TxtTelnetPort.Text = Strings.Trim(TxtTelnetPort.Text);
            if (Operators.CompareString(TxtPort.Text, "", false) == 0)
                TxtPort.Text = RbtSftp.Checked | RbtSCP.Checked ? "22" : "21";
            if (Operators.CompareString(TxtTelnetPort.Text, "", false) == 0)
                TxtTelnetPort.Text = RbtTelnet.Checked ? "23" : "22";
        }

        private void Write_Log(string message)
        {
            StreamWriter writer = new StreamWriter(Application.StartupPath + @"\logs\GalsarenLog.txt", true);
            writer.WriteLine(DateTime.Now.ToString("[ dd/MM/yyyy - HH:mm:ss ]"));
            writer.WriteLine(message);
            writer.WriteLine("");
            writer.Close();
        }

        private FtpWebRequest Ftp_Request(string host, int port, string remote, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + ":" + Conversions.ToString(port) + (remote.StartsWith("/") ? "" : "/") + remote);
            request.Method = method;
            request.Credentials = new NetworkCredential(TxtUsername.Text, TxtPassword.Text);
            request.UsePassive = ChkPassv.Checked;
            request.UseBinary = true;
            return request;
        }

        private SshTransfer Ssh_Connect(string host, int port, bool sftp)
        {
            SshTransfer client = sftp ? (SshTransfer)new Sftp(host, TxtUsername.Text) : new Scp(host, TxtUsername.Text);
            client.Password = TxtPassword.Text;
            client.Connect(port);
            return client;
        }

        public void UploadFile(string host, int port, string remote, string local, bool sftp)
        {
            try
            {
                if (RbtLocal.Checked)
                    FileSystem.FileCopy(local, remote);
                else if (sftp | RbtSCP.Checked)
                {
                    SshTransfer client = Ssh_Connect(host, port, sftp);
                    client.Put(local, remote);
                    client.Close();
                }
                else
                {
                    FtpWebRequest request = Ftp_Request(host, port, remote, WebRequestMethods.Ftp.UploadFile);
                    byte[] data = File.ReadAllBytes(local);
                    Stream stream = request.GetRequestStream();
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                    request.GetResponse().Close();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Upload " + remote + ": " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                Write_Log("Upload " + remote + ": " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns whether the file arrived. A failed connection is reported in a message box; any
        /// failure is logged and leaves no local file.
        /// </summary>
        public bool DownloadFile(string host, int port, string remote, string local, bool sftp)
        {
            try
            {
                if (RbtLocal.Checked)
                    FileSystem.FileCopy(remote, local);
                else if (sftp | RbtSCP.Checked)
                {
                    SshTransfer client = Ssh_Connect(host, port, sftp);
                    try
                    {
                        client.Get(remote, local);
                    }
                    finally
                    {
                        client.Close();
                    }
                }
                else
                {
                    FtpWebRequest request = Ftp_Request(host, port, remote, WebRequestMethods.Ftp.DownloadFile);
                    WebResponse response = request.GetResponse();
                    FileStream output = File.Create(local);
                    response.GetResponseStream().CopyTo(output);
                    output.Close();
                    response.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (File_Exists(local))
                    FileSystem.Kill(local);
                Write_Log("Download " + remote + ": " + ex.Message);
                if (ex is SocketException | ex.InnerException is SocketException | ex is WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    Interaction.MsgBox("Download " + remote + ": " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                ProjectData.ClearProjectError();
                return false;
            }
        }

        private string Read_File(string filename)
        {
            if (!File_Exists(filename))
                return "";
            StreamReader reader = new StreamReader(filename);
            string text = reader.ReadToEnd();
            reader.Close();
            return text;
        }

        public void CmdReload_Click(object sender, EventArgs e)
        {
            ShowWacht("Reload");
            CmdReload.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            CheckInputFields();
            Clear_Status();
            string tmp = Application.StartupPath + @"\tmp\";
            int port = Conversions.ToInteger(TxtPort.Text);
            ToolStripStatusLabel5.Text = "Downloading mbox.cfg...";
            Refresh();
            if (DownloadFile(TxtIP.Text, port, TxtConfig.Text, tmp + "mbox.cfg", RbtSftp.Checked))
            {
                TxtMboxcfg.Text = Read_File(tmp + "mbox.cfg");
                ToolStripStatusLabel5.Text = "Downloading cwshare.cfg...";
                Refresh();
                DownloadFile(TxtIP.Text, port, TxtKeys.Text + "/cwshare.cfg", tmp + "cwshare.cfg", RbtSftp.Checked);
                TxtCwsharecfg.Text = Read_File(tmp + "cwshare.cfg");
                DownloadFile(TxtIP.Text, port, TxtKeys.Text + "/" + Editor, tmp + Editor, RbtSftp.Checked);
                TxtIgnorelist.Text = Read_File(tmp + Editor);
                ToolStripStatusLabel5.Text = "Downloading share.info...";
                Refresh();
                Grid2.Rows.Clear();
                LstProv.Items.Clear();
                int[] dist = new int[6];
                int[] level = new int[6];
                DownloadFile(TxtIP.Text, port, TxtTmp.Text + "/share.info", tmp + "share.info", RbtSftp.Checked);
                foreach (string card in Strings.Split(Read_File(tmp + "share.info"), "\n"))
                {
                    string[] item = Strings.Split(Strings.Trim(Strings.Replace(card, "\r", "")), " ");
                    if (Information.UBound(item) < 5)
                        continue;
                    Grid2.Rows.Add(Grid2.RowCount + 1, item[0], item[1], item[0], Strings.Mid(item[3], 1, 4), item[3], Ident(item[3]), item[4], item[5], item[2]);
                    if (!LstProv.Items.Contains(item[3]))
                        LstProv.Items.Add(item[3]);
                    if (Information.IsNumeric(item[5]) && Conversions.ToInteger(item[5]) >= 1 & Conversions.ToInteger(item[5]) <= 5)
                        dist[Conversions.ToInteger(item[5])] += 1;
                    if (Information.IsNumeric(item[4]) && Conversions.ToInteger(item[4]) >= 0 & Conversions.ToInteger(item[4]) <= 5)
                        level[Conversions.ToInteger(item[4])] += 1;
                }
                Label6.Text = Conversions.ToString(Grid2.RowCount);
                LblDist1.Text = Conversions.ToString(dist[1]);
                LblDist2.Text = Conversions.ToString(dist[2]);
                LblDist3.Text = Conversions.ToString(dist[3]);
                LblDist4.Text = Conversions.ToString(dist[4]);
                LblDist5.Text = Conversions.ToString(dist[5]);
                LblLevel0.Text = Conversions.ToString(level[0]);
                LblLevel1.Text = Conversions.ToString(level[1]);
                LblLevel2.Text = Conversions.ToString(level[2]);
                LblLevel3.Text = Conversions.ToString(level[3]);
                LblLevel4.Text = Conversions.ToString(level[4]);
                LblLevel5.Text = Conversions.ToString(level[5]);
                ToolStripStatusLabel5.Text = "Downloading share.onl...";
                Refresh();
                Grid3.Rows.Clear();
                CmbBoxid.Items.Clear();
                DownloadFile(TxtIP.Text, port, TxtTmp.Text + "/share.onl", tmp + "share.onl", RbtSftp.Checked);
                foreach (string peer in Strings.Split(Read_File(tmp + "share.onl"), "\n"))
                {
                    string[] item = Strings.Split(Strings.Trim(Strings.Replace(peer, "\r", "")), " ");
                    if (Information.UBound(item) < 2)
                        continue;
                    Grid3.Rows.Add(item[0], item[1], item[2]);
                    TracePeer.Items.Add(item[0]);
                    CmbBoxid.Items.Add(item[2]);
                }
                Download_version();
            }
            CmdUploadM.Enabled = Operators.CompareString(TxtMboxcfg.Text, "", false) != 0;
            CmdUploadC.Enabled = Operators.CompareString(TxtCwsharecfg.Text, "", false) != 0;
            CmdUploadI.Enabled = Operators.CompareString(TxtIgnorelist.Text, "", false) != 0;
            ToolStripStatusLabel5.Text = "";
            Cursor.Current = Cursors.Default;
            CmdReload.Enabled = true;
            HideWacht(false);
        }

        public void Download_version()
        {
            string file = Application.StartupPath + @"\tmp\mbox.ver";
            if (DownloadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtTmp.Text + "/mbox.ver", file, RbtSftp.Checked))
            {
                StreamReader reader = new StreamReader(file);
                Text = "Mbox Control Center - " + reader.ReadLine();
                reader.Close();
            }
        }

        private void CmdUploadI_Click(object sender, EventArgs e)
        {
            CmdUploadI.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            if (!B_settings)
                ShowWacht("Upload " + Editor);
            CheckInputFields();
            ToolStripStatusLabel5.Text = "Uploading " + Editor + "...";
            Refresh();
            Write_File(Application.StartupPath + @"\tmp\" + Editor, TxtIgnorelist);
            UploadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtKeys.Text + "/" + Editor, Application.StartupPath + @"\tmp\" + Editor,
                RbtSftp.Checked);
            Cursor.Current = Cursors.Default;
            CmdUploadI.Enabled = true;
            ToolStripStatusLabel5.Text = "";
            HideWacht(false);
        }

        public bool Filter(Color color, string line)
        {
            if (Strings.InStr(1, line, "newcamd", CompareMethod.Text) > 0)
                return ChkNewcs.Checked;
            if (color.ToArgb() == Color.Red.ToArgb())
                return ChkSystem.Checked;
            if (color.ToArgb() == Color.Green.ToArgb())
                return ChkHello.Checked;
            if (color.ToArgb() == Color.Blue.ToArgb())
                return ChkEcm.Checked;
            if (color.ToArgb() == Color.Fuchsia.ToArgb())
                return ChkCW.Checked;
            if (color.ToArgb() == Color.Orange.ToArgb())
                return ChkIntruder.Checked;
            return ChkInfo.Checked;
        }

        private void CmdTrace_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(CmdTrace.Text, Module1.Lang[68], false) == 0)
            {
                try
                {
                    listenerTrace = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    listenerTrace.Bind(new IPEndPoint(IPAddress.Any, Conversions.ToInteger(TxtTracePort.Text)));
                }
                catch (SocketException ex)
                {
                    ProjectData.SetProjectError(ex);
                    listenerTrace.Close();
                    Interaction.MsgBox("Trace: " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                    ProjectData.ClearProjectError();
                    return;
                }
                CmdTrace.Text = Module1.Lang[67];
                Thread listener = new Thread(DoListen);
                listener.IsBackground = true;
                listener.Start();
            }
            else
            {
                CmdTrace.Text = Module1.Lang[68];
                // DoListen sees the caption within a pass of its loop; its last line may still be
                // waiting for this thread.
                Wait(100);
                listenerTrace.Close();
            }
        }

        // After CmdClearTrace_Click: Mono keeps a stale selection in the emptied box (after a freeze
        // or a user's selection), and the next line's SelectionColor in PrintToTextbox then fails.
        private void CmdClearTrace_Reset(object sender, EventArgs e)
        {
            RichTextBox3.Select(0, 0);
        }

        public void fill_identcards(string caid)
        {
            if (Operators.CompareString(caid, "", false) == 0)
                return;
            if (Combo1.FindStringExact(caid) < 0)
                Combo1.Items.Add(caid);
        }

        public void Connect()
        {
            try
            {
                Newcsclient = new TcpClient();
                Newcsclient.Connect(TxtNip.Text, Conversions.ToInteger(TxtNport.Text));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Newcs: " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                CmdConnect.Text = Module1.Lang[79];
                CmdConnect.Image = My.Resources.Resources.FormRunHS;
                ProjectData.ClearProjectError();
                return;
            }
            NetworkStream stream = Newcsclient.GetStream();
            I_readbytes = -1;
            ZendData(TxtNpassw.Text);
            B_Login = true;
            Thread reader = new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                try
                {
                    do
                    {
                        int count = stream.Read(buffer, 0, buffer.Length);
                        string text = Encoding.Default.GetString(buffer, 0, count);
                        I_readbytes = count;
                        // While frozen what was read is held back until Continue.
                        while (Operators.CompareString(CmdNfreeze.Text, Module1.Lang[65], false) == 0)
                            Thread.Sleep(100);
                        TxtNewcs.BeginInvoke(new Action(() => TxtNewcs.AppendText(text)));
                    } while (I_readbytes > 0);
                }
                catch (Exception)
                {
                    I_readbytes = 0;
                }
            });
            reader.IsBackground = true;
            reader.Start();
            Timer3.Enabled = true;
            Newcs_buttons(true);
        }

        public void Disconnect()
        {
            Timer3.Enabled = false;
            if (Newcsclient != null)
                Newcsclient.Close();
        }

        public void ZendData(string text)
        {
            byte[] data = Encoding.Default.GetBytes(text + "\r\n");
            Newcsclient.GetStream().Write(data, 0, data.Length);
        }

        public void Newcs_buttons(bool on)
        {
            CmdNsent.Enabled = on;
            TxtNcommand.Enabled = on;
            CmdNfreeze.Enabled = on;
            CmdNClear.Enabled = on;
        }

        private void Timer5_Tick(object sender, EventArgs e)
        {
            if (!ChkAutoReload.Checked | AutoReload <= 0)
            {
                Timer5.Enabled = false;
                return;
            }
            AutoReload -= 1;
            ToolStripStatusLabel5.Text = "Auto Reload in " + Conversion.Str(AutoReload) + " sec.";
            if (AutoReload == 0)
            {
                Timer5.Enabled = false;
                CmdReload_Click(sender, e);
            }
        }

        public void CmdReadInbox_Click(object sender, EventArgs e)
        {
            CmdReadInbox.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            ToolStripStatusLabel5.Text = "Reading Inbox...";
            ShowWacht("Reading Inbox");
            TxtInbox.Text = "";
            Refresh();
            string file = Application.StartupPath + @"\tmp\msms.log";
            if (File_Exists(file))
                FileSystem.Kill(file);
            DownloadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtKeys.Text + "/msms.log", file, RbtSftp.Checked);
            TxtInbox.Text = Read_File(file);
            string last = "";
            foreach (string line in TxtInbox.Lines)
            {
                if (Operators.CompareString(Strings.Trim(line), "", false) != 0)
                    last = line;
            }
            if (Operators.CompareString(TxtInbox.Text, "", false) == 0)
                TxtInbox.Text = "Inbox is empty !";
            if (Operators.CompareString(last, "", false) != 0 & Operators.CompareString(last, lastMessage, false) != 0)
            {
                lastMessage = last;
                My.MySettingsProperty.Settings.lastMessage[My.MySettingsProperty.Settings.LastProfile] = last;
                PicMsms.Top = StatusStrip1.Top;
                PicMsms.Visible = true;
                PicMsms.BringToFront();
                Timer6.Enabled = true;
            }
            TxtInbox.SelectionStart = TxtInbox.TextLength;
            CmdReadInbox.Enabled = true;
            Cursor.Current = Cursors.Default;
            ToolStripStatusLabel5.Text = "";
            HideWacht(false);
        }

        private void TxtMsms_TextChanged(object sender, EventArgs e)
        {
            Label102.Text = Conversions.ToString(TxtMsms.TextLength);
            BtSend.Enabled = CmbBoxid.SelectedIndex != -1 & TxtMsms.TextLength > 0 & !Timer8.Enabled;
        }

        private void BtSend_Click(object sender, EventArgs e)
        {
            BtSend.Enabled = false;
            string file = Application.StartupPath + @"\tmp\msms.out";
            StreamWriter writer = new StreamWriter(file, false);
            writer.Write(CmbBoxid.Text + " " + TxtMsms.Text);
            writer.Close();
            UploadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtKeys.Text + "/msms.out", file, RbtSftp.Checked);
            msms_time = 60;
            Timer8.Enabled = true;
        }

        public void Localcard()
        {
            LocalCards cards = My.MyProject.Forms.LocalCards;
            cards.Clean_Localcards();
            string file = Application.StartupPath + @"\tmp\card.info";
            DownloadFile(TxtIP.Text, Conversions.ToInteger(TxtPort.Text), TxtTmp.Text + "/card.info", file, RbtSftp.Checked);
            cards.TxtLocalCard.Text = Read_File(file);
            ListBox card = null;
            foreach (string line in cards.TxtLocalCard.Lines)
            {
                if (line.StartsWith("Slot ") & Strings.InStr(line, ":") > 0 & cards.CmbSlot.Items.Count < 10)
                {
                    cards.CmbSlot.Items.Add(Strings.Trim(Strings.Left(line, Strings.InStr(line, ":") - 1)));
                    cards.LstAtr.Items.Add(Strings.Trim(Strings.Mid(line, Strings.InStr(line, ":") + 1)));
                    card = (ListBox)cards.GroupBox1.Controls["Card" + Conversions.ToString(cards.CmbSlot.Items.Count - 1)];
                    card.Items.Clear();
                }
                else if (card != null & Operators.CompareString(Strings.Trim(line), "", false) != 0)
                    card.Items.Add(line);
            }
            if (cards.CmbSlot.Items.Count > 0)
                cards.CmbSlot.SelectedIndex = 0;
        }

        private void CmdLocalCards_Click(object sender, EventArgs e)
        {
            Localcard();
            My.MyProject.Forms.LocalCards.Show();
        }

        private void TabTelnet_Enter(object sender, EventArgs e)
        {
            Telnet_login();
        }
    }
}
