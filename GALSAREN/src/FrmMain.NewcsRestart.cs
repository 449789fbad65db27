using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Media;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Tamir.SharpSsh;

namespace GALSAREN {
    public partial class FrmMain : Form {
        
        /// <summary>
        /// Fills the profile list with the ten saved names in slot order, so list index n is slot
        /// n. Setting SelectedIndex raises SelectedValueChanged, which loads that slot's address,
        /// password and port. LastNewcs must be in the range 0 to 9, or the assignment throws.
        /// </summary>
        public void Laad_NewCS() {
            Combo3.Items.Clear();      
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs0);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs1);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs2);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs3);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs4);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs5);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs6);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs7);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs8);   
            Combo3.Items.Add(My.MySettingsProperty.Settings.Newcs9);   
            // This is the last step, so the handler sees all ten items already in place.
            Combo3.SelectedIndex = My.MySettingsProperty.Settings.LastNewcs;
        }
        
        /// <summary>
        /// Writes the visible fields into the slot named by LastNewcs and persists all settings. A
        /// LastNewcs outside 0 to 9 matches no case, so only the oldNewcs entry is changed, and
        /// that indexer needs its own valid index.
        /// </summary>
        public void Save_Newcs() {
            
            // The checkbox state is stored as text, for example "True", for every slot.
            My.MySettingsProperty.Settings.oldNewcs[My.MySettingsProperty.Settings.LastNewcs] = ChkoldNewcs.Checked.ToString();
            
            switch (My.MySettingsProperty.Settings.LastNewcs) {
                case 0:
                    My.MySettingsProperty.Settings.Newcs0		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP0		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass0	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport0	= TxtNport.Text;
                    
                    break;
                case 1:
                    My.MySettingsProperty.Settings.Newcs1		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP1		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass1	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport1	= TxtNport.Text;
                    
                    break;
                case 2:
                    My.MySettingsProperty.Settings.Newcs2		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP2		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass2	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport2	= TxtNport.Text;
                    
                    break;
                case 3:
                    My.MySettingsProperty.Settings.Newcs3		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP3		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass3	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport3	= TxtNport.Text;
                    
                    break;
                case 4:
                    My.MySettingsProperty.Settings.Newcs4		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP4		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass4	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport4	= TxtNport.Text;
                    
                    break;
                case 5:
                    My.MySettingsProperty.Settings.Newcs5		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP5		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass5	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport5	= TxtNport.Text;
                    
                    break;
                case 6:
                    My.MySettingsProperty.Settings.Newcs6		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP6		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass6	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport6	= TxtNport.Text;
                    
                    break;
                case 7:
                    My.MySettingsProperty.Settings.Newcs7		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP7		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass7	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport7	= TxtNport.Text;
                    
                    break;
                case 8:
                    My.MySettingsProperty.Settings.Newcs8		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP8		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass8	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport8	= TxtNport.Text;
                    
                    break;
                case 9:
                    My.MySettingsProperty.Settings.Newcs9		= Combo3.Text;
                    My.MySettingsProperty.Settings.NewcsIP9		= TxtNip.Text;
                    My.MySettingsProperty.Settings.NewcsPass9	= TxtNpassw.Text;
                    My.MySettingsProperty.Settings.Newcsport9	= TxtNport.Text;
                    
                    break;
            }
            // Nothing is persisted until this call. Changes made above are lost if the application
            // ends first.
            My.MySettingsProperty.Settings.Save();
        }
        
        private void Combo3_SelectedValueChanged(object sender, EventArgs e) {
            // LastNewcs is updated before the fields are loaded, so a later Save_Newcs writes back
            // to the slot now on screen. Save_Newcs depends on LastNewcs and Combo3 pointing at
            // the same slot.
            My.MySettingsProperty.Settings.LastNewcs = Combo3.SelectedIndex;
            // oldNewcs holds the text of CheckBox.Checked.ToString() written by Save_Newcs, so it
            // converts back to a bool. A slot that was never saved must still hold text ToBoolean
            // accepts, or this throws.
            ChkoldNewcs.Checked = Conversions.ToBoolean(My.MySettingsProperty.Settings.oldNewcs[Combo3.SelectedIndex]);
            
            switch (Combo3.SelectedIndex) {
                case 0:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP0;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass0;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport0;
                    
                    break;
                case 1:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP1;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass1;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport1;
                    
                    break;
                case 2:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP2;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass2;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport2;
                    
                    break;
                case 3:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP3;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass3;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport3;
                    
                    break;
                case 4:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP4;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass4;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport4;
                    
                    break;
                case 5:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP5;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass5;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport5;
                    
                    break;
                case 6:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP6;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass6;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport6;
                    
                    break;
                case 7:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP7;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass7;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport7;
                    
                    break;
                case 8:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP8;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass8;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport8;
                    
                    break;
                case 9:
                    TxtNip.Text		= My.MySettingsProperty.Settings.NewcsIP9;
                    TxtNpassw.Text	= My.MySettingsProperty.Settings.NewcsPass9;
                    TxtNport.Text	= My.MySettingsProperty.Settings.Newcsport9;
                    
                    break;
            }
            
        }
        
        private void CmdSaveNewcs_Click(object sender, EventArgs e) {
            Save_Newcs();
        }
        
        private void CmdConnect_Click(object sender, EventArgs e) {
            // The button caption doubles as the connection state: Lang[79] means disconnected.
            // Changing these language strings, or making them equal, changes which branch runs.
            if (Operators.CompareString(CmdConnect.Text, Module1.Lang[79], false) == 0) {
                CmdConnect.Text  = Module1.Lang[80];
                CmdConnect.Image = My.Resources.Resources.StopHS;
                B_NEWnewcs       = false;
                Connect();
            } else {
                CmdConnect.Text  = Module1.Lang[79];
                CmdConnect.Image = My.Resources.Resources.FormRunHS;
                B_NEWnewcs       = false;
                Disconnect();
                // After a disconnect, freeze is reset to its unpaused caption, image and colour so
                // the next session starts unfrozen.
                Newcs_buttons(false);
                CmdNfreeze.Text      = Module1.Lang[66];
                CmdNfreeze.Image     = My.Resources.Resources.PauseHS;
                CmdNfreeze.BackColor = System.Drawing.Color.Transparent;
            }
        }
        
        private void CmdNfreeze_Click(object sender, EventArgs e) {
            // As with CmdConnect, the caption Lang[66] is the only record of whether output is
            // frozen.
            if (Operators.CompareString(CmdNfreeze.Text, Module1.Lang[66], false) == 0) {
                CmdNfreeze.Text      = Module1.Lang[65];
                CmdNfreeze.Image     = My.Resources.Resources.RepeatHS;
                CmdNfreeze.BackColor = System.Drawing.Color.OrangeRed;
            } else {
                CmdNfreeze.Text      = Module1.Lang[66];
                CmdNfreeze.Image     = My.Resources.Resources.PauseHS;
                CmdNfreeze.BackColor = System.Drawing.Color.Transparent;
            }
        }
        
        private void CmdNClear_Click(object sender, EventArgs e) {
            TxtNewcs.Text = "";
        }
        
        private void CmdNsent_Click(object sender, EventArgs e) {
            ZendData(Strings.Trim(TxtNcommand.Text));
            TxtNewcs.Focus();
        }
        
        private void TxtNcommand_KeyPress(object sender, KeyPressEventArgs e) {
            // Enter sends only while the send button is enabled, so a disabled send also blocks
            // the keyboard route.
            if (!CmdNsent.Enabled) {
                return;
            }
            if (Operators.CompareString(Conversions.ToString(e.KeyChar), "\r", false) == 0) CmdNsent_Click(sender, e);
        }
        
        private void Timer3_Tick(object sender, EventArgs e) {
            // & binds tighter than | and neither short-circuits, so this reads as (not connected
            // and the button shows Lang[80]) or I_readbytes == 0. A zero byte count alone is
            // enough to drop the session.
            if (!Newcsclient.Connected & Operators.CompareString(CmdConnect.Text, Module1.Lang[80], false) == 0 | I_readbytes == 0) {
                // The timer is stopped first so the lost-connection handling runs only once per
                // loss.
                Timer3.Enabled      = false;
                TxtNewcs.Text       = "Lost connection with Newcs Server !!! Please reconnect.";
                CmdConnect.Text     = Module1.Lang[79];
                Newcsclient.Close();
                B_NEWnewcs          = false;
                B_Login             = false;
                Newcs_buttons(false);
            }
        }
        
        /// <summary>
        /// Stops the local server by dropping an empty mbox.kill file into the folder in TxtTmp,
        /// then starts it again. This runs on the worker thread started in CmdRestart_Click.
        /// </summary>
        private void BackgroundWorker2_DoWork(object sender, DoWorkEventArgs e) {
            StreamWriter writer = new StreamWriter(Application.StartupPath + @"\tmp\mbox.kill", false);	
            Process proces = new Process();
            
            FileSystem.FileCopy(Application.StartupPath + @"\tmp\mbox.kill", TxtTmp.Text + @"\mbox.kill");
            writer.Close();
            
            // The share files are removed before the restart so the new process does not pick up
            // the old ones.
            if (File_Exists(TxtTmp.Text + @"\share.onl")) FileSystem.Kill(TxtTmp.Text + @"\share.onl");
            if (File_Exists(TxtTmp.Text + @"\share.info")) FileSystem.Kill(TxtTmp.Text + @"\share.info");
            
            // The 3 second pause gives the running server time to notice the kill file and exit
            // before a second instance is launched.
            Module1.Sleep(3000);
            ToolStripStatusLabel5.Text = "Restarting Mbox...";
            // The executable path is TxtMbox plus TxtFilename, and TxtConfig is passed as its
            // argument line.
            proces.StartInfo.FileName  = TxtMbox.Text + @"\" + TxtFilename.Text;
            proces.StartInfo.Arguments = TxtConfig.Text;
            proces.Start();
            proces.Dispose();
            // Only the local staging copy is removed here. Removing the copy in TxtTmp is left to
            // whatever reads it.
            if (File_Exists(Application.StartupPath + @"\tmp\mbox.kill")) FileSystem.Kill(Application.StartupPath + @"\tmp\mbox.kill");
        }
        
        /// <summary>
        /// Shows a failure of the worker above, such as a server program that cannot be started,
        /// as the other restart routes show theirs.
        /// </summary>
        private void BackgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) Interaction.MsgBox("Restart Mbox: " + e.Error.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
        }
        
        /// <summary>
        /// Restarts the server of the selected profile, by local kill file, telnet or SSH. Restart
        /// and Stop stay disabled for the whole run so the two cannot overlap. They are re-enabled
        /// on every path, also where the telnet connection fails and the method returns early.
        /// </summary>
        public void CmdRestart_Click(object sender, EventArgs e) {
            DialogResult result;
            
            CmdRestart.Enabled = false;
            CmdStop.Enabled    = false;
            
            int i;
            IPEndPoint ipPoint;
            IPAddress ip;
            StreamWriter writer;
            SshShell shell;
            
            result = MessageBox.Show(Module1.Lang[132] + "\r\n\r\nProfile: " + Profile.Text + " ( " + TxtIP.Text + " )", "Mbox Control Center", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            // Auto reload is paused during the restart. It is turned back on only on "No", or
            // afterwards when ChkAutoReload is checked.
            Timer5.Enabled = false;
            if (result == DialogResult.No) {
                CmdRestart.Enabled = true;
                CmdStop.Enabled    = true;
                Timer5.Enabled     = true;
            } else {
                ToolStripStatusLabel5.Text = "Restarting Mbox...";
                ShowWacht("Restarting Mbox");
                
                Cursor.Current = Cursors.WaitCursor;
                if (RbtLocal.Checked) {
                    ToolStripStatusLabel5.Text = "Stop Mbox.exe ...";
                    Refresh();
                    BackgroundWorker2.RunWorkerAsync();
                    // The UI thread sleeps while the worker drops the kill file. The 2.8 seconds
                    // is slightly shorter than the worker's own 3 second wait.
                    Module1.Sleep(2800);
                    HideWacht(false);
                } else {
                    if (RbtTelnet.Checked) {
                        
                        // Parse throws on a host name or malformed address, and ToInteger throws
                        // on a non-numeric port. Neither sits inside the try below.
                        ip      = IPAddress.Parse(TxtIP.Text);
                        ipPoint = new IPEndPoint(ip, Conversions.ToInteger(TxtTelnetPort.Text));
                        tnSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        
                        try {
                            tnSocket.Connect(ipPoint);
                            ToolStripStatusLabel5.Text = "Connecting Mbox...";
                            // Wait pumps messages instead of blocking, so the form stays
                            // responsive for the 5 seconds after connecting.
                            Wait(5000);
                        } catch (SocketException ex) {
                            ProjectData.SetProjectError(ex);
                            Interaction.MsgBox("Restart Mbox: " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                            // A failure is appended to GalsarenLog.txt with a timestamp and the full
                            // script, one line per item, followed by a blank line.
                            writer = new StreamWriter(Application.StartupPath + @"\logs\GalsarenLog.txt", true);
                            writer.WriteLine(System.DateTime.Now.ToString("[ dd/MM/yyyy - HH:mm:ss ]"));
                            writer.WriteLine("Restart Mbox: " + ex.Message);
                            for (i = 0; i <= LstScript.Items.Count - 1; i++) {
                                writer.WriteLine(LstScript.Items[i]);
                            }
                            writer.WriteLine("");
                            writer.Close();
                            ToolStripStatusLabel5.Text = "";
                            CmdRestart.Enabled = true;
                            CmdStop.Enabled    = true;
                            HideWacht(false);
                            ProjectData.ClearProjectError();
                            return;
                        }
                        ToolStripStatusLabel5.Text = "Connected OK";
                        // Login is plain text: the username and then the password are each sent as
                        // a line, with the reply read after each.
                        TelnetCMD(TxtUsername.Text);
                        TelnetCMD(TxtPassword.Text);
                        ToolStripStatusLabel5.Text = "Login OK, sending commands";
                        TelnetCMD("cd /");
                        for (i = 0; i <= LstScript.Items.Count - 1; i++) {
                            // Script item 1 is never sent over telnet. Its slot stands for a fixed
                            // 5 second pause, so LstScript must keep a placeholder line at index
                            // 1.
                            if (i == 1) {
                                ToolStripStatusLabel5.Text = "sleep 5";
                                Module1.Sleep(5000);
                            } else {
                                ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[i]);
                                TelnetCMD(Conversions.ToString(LstScript.Items[i]));
                            }
                        }
                        
                        // The socket is disconnected and then cleared, because tnSocket is shared
                        // with TelnetCMD and is created anew for each run.
                        tnSocket.Disconnect(false);
                        tnSocket = null;
                        HideWacht(false);
                        
                    } else {
                        try {
                            ToolStripStatusLabel5.Text = "Connecting Mbox...";
                            Refresh();
                            shell = new SshShell(TxtIP.Text, TxtUsername.Text);
                            shell.Password = TxtPassword.Text;
                            // TxtTelnetPort also supplies the SSH port. If the shell does not
                            // report Connected, nothing is sent, and the shell is still closed.
                            shell.Connect(Conversions.ToInteger(TxtTelnetPort.Text));
                            if (shell.Connected) {
                                ToolStripStatusLabel5.Text = "Connected OK";
                                Refresh();
                                ToolStripStatusLabel5.Text = "cd /";
                                Refresh();
                                shell.WriteLine("cd /");
                                // The fixed sleeps between lines give the remote shell time to run
                                // each command, since its output is never read.
                                Thread.Sleep(1500);
                                // The SSH path reads LstScript items 0 to 4 by fixed index. Fewer
                                // than five items throws, and the catch below reports it as a
                                // restart failure. Items 1 and 2 are only shown in the status bar
                                // and are never written to the shell.
                                ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[0]);
                                Refresh();
                                shell.WriteLine(Conversions.ToString(LstScript.Items[0]));
                                ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[1]);
                                Refresh();
                                Thread.Sleep(5000);
                                ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[2]);
                                Refresh();
                                shell.WriteLine(Conversions.ToString(LstScript.Items[3]));
                                Thread.Sleep(1500);
                                ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[3]);
                                Refresh();
                                shell.WriteLine(Conversions.ToString(LstScript.Items[4]));
                                Thread.Sleep(1500);
                                shell.WriteLine("exit");
                                Thread.Sleep(1500);
                            }
                            shell.Close();
                            HideWacht(false);
                            
                        } catch (Exception ex) {
                            ProjectData.SetProjectError(ex);
                            // The failure path calls HideWacht with true, while the success paths
                            // pass false.
                            HideWacht(true);
                            Interaction.MsgBox("Restart Mbox: " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                            ProjectData.ClearProjectError();
                        }
                    }
                    // The version is fetched again only for remote restarts, after either the
                    // telnet or SSH path, including after an SSH failure.
                    Download_version();
                }
                
                if (ChkAutoReload.Checked) {
                    Timer5.Enabled = true;
                    // TxtAutoReload must hold a whole number of seconds. Conversion.Str puts a
                    // leading space before positive numbers, which the status text relies on for
                    // spacing.
                    AutoReload     = Conversions.ToInteger(TxtAutoReload.Text);
                    ToolStripStatusLabel5.Text = "Auto Reload in " + Conversion.Str(AutoReload) + " sec.";
                }
                CmdRestart.Enabled = true;
                CmdStop.Enabled    = true;
                
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Stops the server of the selected profile, using the same three routes as restart but
        /// without relaunching it.
        /// </summary>
        private void CmdStop_Click(object sender, EventArgs e) {
            DialogResult result;
            
            CmdStop.Enabled    = false;
            CmdRestart.Enabled = false;
            
            int i;
            StreamWriter writer;
            IPEndPoint ipPoint;
            IPAddress ip;
            StreamWriter writer2;
            SshShell shell;
            
            result = MessageBox.Show("Do you want to STOP Mbox? \r\n\r\nProfile: " + Profile.Text + " ( " + TxtIP.Text + " )", "Mbox Control Center", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.No) {
                CmdStop.Enabled    = true;
                CmdRestart.Enabled = true;
            } else {
                ToolStripStatusLabel5.Text = "Stopping Mbox...";
                ShowWacht("Stopping Mbox");
                Cursor.Current = Cursors.WaitCursor;
                if (RbtLocal.Checked) {
                    ToolStripStatusLabel5.Text = "Kill Mbox.exe ...";
                    Refresh();
                    // StreamWriter with append set to false creates or empties the staging file
                    // before it is copied to TxtTmp.
                    writer = new StreamWriter(Application.StartupPath + @"\tmp\mbox.kill", false);
                    FileSystem.FileCopy(Application.StartupPath + @"\tmp\mbox.kill", TxtTmp.Text + @"\mbox.kill");
                    writer.Close();
                    // The 2 second sleep blocks the UI thread and gives the server time to see the
                    // kill file before the staging copy is removed.
                    Module1.Sleep(2000);
                    if (File_Exists(Application.StartupPath + @"\tmp\mbox.kill")) FileSystem.Kill(Application.StartupPath + @"\tmp\mbox.kill");
                    
                } else if (RbtTelnet.Checked) {
                    
                    ip      = IPAddress.Parse(TxtIP.Text);
                    ipPoint = new IPEndPoint(ip, Conversions.ToInteger(TxtTelnetPort.Text));
                    tnSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    
                    try {
                        tnSocket.Connect(ipPoint);
                        ToolStripStatusLabel5.Text = "Connecting Mbox...";
                        Wait(5000);
                    } catch (SocketException ex) {
                        ProjectData.SetProjectError(ex);
                        Interaction.MsgBox("Stopping Mbox: " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                        // The log entry follows the same layout as in restart: timestamp, message,
                        // script lines, then a blank line.
                        writer2 = new StreamWriter(Application.StartupPath + @"\logs\GalsarenLog.txt", true);
                        writer2.WriteLine(System.DateTime.Now.ToString("[ dd/MM/yyyy - HH:mm:ss ]"));
                        writer2.WriteLine("Stopping Mbox: " + ex.Message);
                        for (i = 0; i <= LstScript.Items.Count - 1; i++) {
                            writer2.WriteLine(LstScript.Items[i]);
                        }
                        writer2.WriteLine("");
                        writer2.Close();
                        ToolStripStatusLabel5.Text = "";
                        CmdStop.Enabled    = true;
                        CmdRestart.Enabled = true;
                        HideWacht(false);
                        ProjectData.ClearProjectError();
                        return;
                    }
                    ToolStripStatusLabel5.Text = "Connected OK";
                    TelnetCMD(TxtUsername.Text);
                    TelnetCMD(TxtPassword.Text);
                    ToolStripStatusLabel5.Text = "Login OK, sending commands";
                    TelnetCMD("cd /");
                    // For a stop, only script item 0 is sent. Index 1 again stands for a pause,
                    // here 2 seconds, and the remaining items are not used.
                    for (i = 0; i <= 1; i++) {
                        if (i == 1) {
                            ToolStripStatusLabel5.Text = "sleep 2";
                            Module1.Sleep(2000);
                        } else {
                            ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[i]);
                            TelnetCMD(Conversions.ToString(LstScript.Items[i]));
                        }
                    }
                    
                    tnSocket.Disconnect(false);
                    tnSocket = null;
                    
                } else {
                    try {
                        ToolStripStatusLabel5.Text = "Connecting Mbox...";
                        Refresh();
                        shell = new SshShell(TxtIP.Text, TxtUsername.Text);
                        shell.Password = TxtPassword.Text;
                        shell.Connect(Conversions.ToInteger(TxtTelnetPort.Text));
                        if (shell.Connected) {
                            ToolStripStatusLabel5.Text = "Connected OK";
                            Refresh();
                            ToolStripStatusLabel5.Text = "cd /";
                            Refresh();
                            shell.WriteLine("cd /");
                            Thread.Sleep(1500);
                            ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[0]);
                            Refresh();
                            shell.WriteLine(Conversions.ToString(LstScript.Items[0]));
                            ToolStripStatusLabel5.Text = Conversions.ToString(LstScript.Items[1]);
                            Refresh();
                            // The stop command gets 2 + 10 = 12 seconds before "exit", much longer
                            // than the 1.5 second gaps used for restart.
                            Thread.Sleep(2000);
                            
                            Thread.Sleep(10000);
                            shell.WriteLine("exit");
                            Thread.Sleep(1500);
                        }
                        shell.Close();
                        
                    } catch (Exception ex) {
                        ProjectData.SetProjectError(ex);
                        HideWacht(true);
                        Interaction.MsgBox("Stopping Mbox: " + ex.Message, MsgBoxStyle.Exclamation, "Mbox Control Center");
                        ProjectData.ClearProjectError();
                    }
                }
                // The status, buttons, cursor and wait display are reset here for all three routes
                // and for an SSH failure. The telnet connect failure resets the status, buttons and
                // wait display itself and returns before reaching this point.
                ToolStripStatusLabel5.Text = "";
                CmdStop.Enabled            = true;
                CmdRestart.Enabled         = true;
                Cursor.Current             = Cursors.Default;
                HideWacht(false);
            }
        }
        
        /// <summary>
        /// Sends one command line in ASCII with CRLF appended, waits half a second, then reads
        /// whatever the server sends back. tnSocket must already be set and connected.
        /// </summary>
        public void TelnetCMD(string command) {
            int numberOfBytesRead;
            byte[] bytesToSend = Encoding.ASCII.GetBytes(command + "\r\n");
            // Replies are read in 256 byte chunks; a full chunk is taken to mean that more follows.
            byte[] bytesReceived = new byte[256];
            string resultMessageFromTelnetServer = string.Empty;
            // An empty command, such as an empty password or a blank script line, is sent as an
            // empty line, so the server answers and the receive loop below has a reply to read.
            if (tnSocket.Connected) {
                tnSocket.Send(bytesToSend, bytesToSend.Length, SocketFlags.None);
                // The half second pause lets the reply arrive before the first Receive, so it is
                // less likely to come back as a short partial chunk.
                Wait(500);
            }
            do {
                numberOfBytesRead = tnSocket.Receive(bytesReceived, bytesReceived.Length, SocketFlags.None);
                resultMessageFromTelnetServer = resultMessageFromTelnetServer + Encoding.ASCII.GetString(bytesReceived, 0, numberOfBytesRead);
            } while (numberOfBytesRead == bytesReceived.Length);
        }
        
        /// <summary>
        /// Waits without blocking by calling DoEvents in a tight loop. Clicks and timer ticks can
        /// run during the wait, which keeps the form responsive but can re-enter handlers. The loop
        /// uses CPU for the whole wait, and it ends only once the clock has passed the target time,
        /// for example 5000 ms after the start.
        /// </summary>
        private void Wait(int milliseconds) {
            // Local wall-clock time is used, so a clock change during the wait shortens or
            // lengthens it.
            DateTime TimeToWaitUntil = DateAndTime.Now.AddMilliseconds(milliseconds);
            bool blnDone = false;
            while (!blnDone) {
                if (DateTime.Compare(DateAndTime.Now, TimeToWaitUntil) > 0) blnDone = true;
                Application.DoEvents();
            }
        }   
        
    }

    
}
