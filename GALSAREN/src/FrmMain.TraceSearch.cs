using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace GALSAREN
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        private void PrintToTextbox(string strData)
        {
            DelegateTrace tracesub;

            if (RichTextBox3.InvokeRequired)
            {
                tracesub = PrintToTextbox;
                RichTextBox3.Invoke(tracesub, new object[] { strData });
            }
            else
            {
                bool Emmadd = false;
                string strMyTracepeer;
                int po, eo, intEnd;
                string[] strTemp;
                int n;


                if (Operators.CompareString(strData, "", false) != 0)
                {
                    strMyTracepeer = Conversions.ToString(TracePeer.Items[TracePeer.SelectedIndex]);
                    po = Strings.InStr(1, strData, strMyTracepeer, CompareMethod.Text);
                    if (strData.StartsWith("[") & Strings.InStr(strData, "]", CompareMethod.Binary) == 10 & Strings.InStr(strData, " ", CompareMethod.Binary) == 11)
                        TimeStamp = Strings.Mid(strData, 1, 11);
                    else
                    {
                        if (po > 0 & TracePeer.SelectedIndex > 0 & (strData.StartsWith("<>ECM") | strData.StartsWith("<-ECM")) & strData.Contains(strMyTracepeer))
                        {
                            eo = (Strings.InStrRev(strData, "(", -1, CompareMethod.Binary) + 1);
                            intEnd = Strings.InStrRev(strData, ")", -1, CompareMethod.Binary);
                            T_boxid = Strings.Mid(strData, eo, 4);
                            eo = (Strings.InStr(strData, "from", CompareMethod.Binary) + 5);
                            intEnd = (Strings.InStr(strData, "forwarded", CompareMethod.Binary) - 1);
                            F_Ip = Strings.Mid(strData, eo, Math.Max(intEnd - eo, 0));
                        }
                        if (!B_last)
                            RichTextBox3.SelectionColor = Tracecolor(strData);
                        else
                        {
                            RichTextBox3.SelectionColor = Color.Blue;
                        }

                        if (strData.Length < 3)
                        {
                            if (Operators.CompareString(strData, "\r\n", false) == 0)
                                strData = " \r\n";
                            else
                                strData = Strings.Space(3 - strData.Length) + strData;
                        }
                        if (Operators.CompareString(Strings.Mid(strData, strData.Length - 1, 1), "(", false) == 0)
                            B_last = true;

                        if (Operators.CompareString(Strings.Mid(strData, strData.Length - 2, 1), ")", false) == 0 & B_last)
                        {
                            B_last = false;
                        }

                        if (strData.Contains(T_boxid) & !(Operators.CompareString(T_boxid, "", false) == 0) | strData.Contains(F_Ip) & !(Operators.CompareString(F_Ip, "", false) == 0) | B_last | Operators.CompareString(Strings.Mid(strData, strData.Length - 2, 1), ")", false) == 0 & RichTextBox3.SelectionColor == Color.Blue)
                            Emmadd = true;

                        if ((po > 0 | TracePeer.SelectedIndex == 0 | Emmadd) & Filter(RichTextBox3.SelectionColor, strData))
                        {

                            if (!(Operators.CompareString(TimeStamp, "", false) == 0))
                            {
                                strData = TimeStamp + strData;
                                TimeStamp = "";
                            }
                            if (Operators.CompareString(CmdFreeze.Text, Module1.Lang[66], false) == 0)
                            {
                                if (!(Operators.CompareString(RichTextBox4.Text, "", false) == 0))
                                {
                                    strTemp = RichTextBox4.Lines;
                                    RichTextBox3.SelectionColor = Color.Black;
                                    RichTextBox3.AppendText("=================== Start Freeze =================================\r\n");
                                    int loopTo1 = Information.UBound(strTemp, 1) - 1;
                                    for (n = 0; n <= loopTo1; n++)
                                    {
                                        strTemp[n] += "\n";
                                        RichTextBox3.SelectionStart = RichTextBox3.TextLength;
                                        RichTextBox3.SelectionLength = strTemp[n].Length;
                                        RichTextBox3.SelectionColor = Tracecolor(strTemp[n]);
                                        RichTextBox3.SelectedText = strTemp[n];
                                        RichTextBox3.SelectionStart = RichTextBox3.TextLength;
                                    }
                                    RichTextBox3.SelectionColor = Color.Black;
                                    RichTextBox3.AppendText("=================== Stop Freeze =================================\r\n");
                                    RichTextBox4.Text = "";
                                }
                                RichTextBox3.AppendText(strData);

                            }
                            else
                            {
                                RichTextBox4.AppendText(strData);
                            }
                        }
                    }
                }
                strData = "";
                if (!TracePeer.DroppedDown & !Profile1.DroppedDown & Me_aktief)
                    RichTextBox3.Focus();
                MyData = null;
            }
        }



        private void CmdFreeze_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (Operators.CompareString(CmdFreeze.Text, Module1.Lang[66], false) == 0)
            {
                CmdFreeze.Text = Module1.Lang[65];
                CmdFreeze.Image = GALSAREN.My.Resources.Resources.RepeatHS;
                CmdFreeze.BackColor = Color.OrangeRed;
            }
            else
            {
                CmdFreeze.Text = Module1.Lang[66];
                CmdFreeze.Image = GALSAREN.My.Resources.Resources.PauseHS;
                CmdFreeze.BackColor = Color.Transparent;

            }
        }
        private void CmdClearTrace_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            RichTextBox3.Text = "";
        }

        private void CmdSaveTrace_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            SaveFileDialog1.InitialDirectory = Application.StartupPath + @"\logs\";
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                RichTextBox3.SaveFile(Application.StartupPath + @"\logs\TraceLog1.txt", RichTextBoxStreamType.PlainText);
                RichTextBox3.SaveFile(SaveFileDialog1.FileName, RichTextBoxStreamType.UnicodePlainText);
            }
        }


        private void CmdSearchM_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(TxtSearchM.Text, "", false) == 0)
            {
                startAtM = 0;
                firstCharM = 0;
                CmdSearchM.Text = Module1.Lang[39];
                CmdFindnM.Visible = false;
            }
            else
            {
                if (!findNextM)
                {
                    B_notfoundM = false;
                    startAtM = 0;
                    firstCharM = 0;
                    CmdSearchM.Text = Module1.Lang[39];
                }
                else if (Operators.CompareString(((Control)sender).Name, "CmdSearchM", false) == 0)
                {
                    B_notfoundM = false;
                    startAtM = 0;
                    firstCharM = 0;
                    CmdSearchM.Text = Module1.Lang[39];
                    CmdFindnM.Visible = false;
                }
                firstCharM = checked((short)TxtMboxcfg.Find(TxtSearchM.Text, startAtM, RichTextBoxFinds.None));
                if (firstCharM == -1)
                {
                    if (!B_notfoundM)
                        Interaction.MsgBox(TxtSearchM.Text + " " + S_notfound, MsgBoxStyle.Information, "Mbox Control Center: Find");
                    else
                    {
                        Interaction.MsgBox("End of Find", MsgBoxStyle.Information, "Mbox Control Center: Find");
                    }
                    findNextM = false;
                    CmdFindnM.Visible = false;
                    CmdSearchM.Text = Module1.Lang[39];
                    startAtM = 0;
                    firstCharM = 0;
                    CmdSearchM.Focus();
                }
                else
                {
                    B_notfoundM = true;
                    TxtMboxcfg.Focus();
                    TxtMboxcfg.SelectionStart = firstCharM;
                    TxtMboxcfg.SelectionLength = TxtSearchM.TextLength;
                    CmdSearchM.Text = S_newfind;
                    CmdFindnM.Visible = true;
                    startAtM = checked((short)(firstCharM + 1));
                    findNextM = true;
                }
            }
        }
        private void CmdFindnM_Click(System.Object sender1, System.EventArgs e1)
        {
            CmdSearchM_Click(sender1, e1);
        }

        private void TxtSearchM_KeyPress(System.Object sender1, System.Windows.Forms.KeyPressEventArgs e1)
        {
            if (e1.KeyChar == '\r')
            {
                e1.Handled = true;
                CmdSearchM_Click(sender1, e1);
            }
        }

        private void CmdSearchC_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(TxtSearchC.Text, "", false) == 0)
            {
                startAtC = 0;
                firstCharC = 0;
                CmdSearchC.Text = Module1.Lang[39];
                CmdFindnC.Visible = false;
            }
            else
            {
                if (!findNextC)
                {
                    B_notfoundC = false;
                    startAtC = 0;
                    firstCharC = 0;
                    CmdSearchC.Text = Module1.Lang[39];
                }
                else if (Operators.CompareString(((Control)sender).Name, "CmdSearchC", false) == 0)
                {
                    B_notfoundC = false;
                    startAtC = 0;
                    firstCharC = 0;
                    CmdSearchC.Text = Module1.Lang[39];
                    CmdFindnC.Visible = false;
                }
                firstCharC = checked((short)TxtCwsharecfg.Find(TxtSearchC.Text, startAtC, RichTextBoxFinds.None));
                if (firstCharC == -1)
                {
                    if (!B_notfoundC)
                        Interaction.MsgBox(TxtSearchC.Text + " " + S_notfound, MsgBoxStyle.Information, "Mbox Control Center: Find");
                    else
                    {
                        Interaction.MsgBox("End of Find", MsgBoxStyle.Information, "Mbox Control Center: Find");
                    }
                    findNextC = false;
                    CmdFindnC.Visible = false;
                    CmdSearchC.Text = Module1.Lang[39];
                    startAtC = 0;
                    firstCharC = 0;
                    CmdSearchC.Focus();
                }
                else
                {
                    B_notfoundC = true;
                    TxtCwsharecfg.Focus();
                    TxtCwsharecfg.SelectionStart = firstCharC;
                    TxtCwsharecfg.SelectionLength = TxtSearchC.TextLength;
                    CmdSearchC.Text = S_newfind;
                    CmdFindnC.Visible = true;
                    startAtC = checked((short)(firstCharC + 1));
                    findNextC = true;
                }
            }
        }

        private void CmdFindnC_Click(System.Object sender2, System.EventArgs e2)
        {
            CmdSearchC_Click(sender2, e2);
        }

        private void TxtSearchC_KeyPress(System.Object sender1, System.Windows.Forms.KeyPressEventArgs e1)
        {
            if (e1.KeyChar == '\r')
            {
                e1.Handled = true;
                CmdSearchC_Click(sender1, e1);
            }
        }

        public void Clear_Status()
        {
            Label6.Text = "0";
            Label7.Text = "0";
            Label9.Text = "0";
            Label11.Text = "0";
            LblDist1.Text = "0";
            LblDist2.Text = "0";
            LblDist3.Text = "0";
            LblDist4.Text = "0";
            LblDist5.Text = "0";
            LblLevel0.Text = "0";
            LblLevel1.Text = "0";
            LblLevel2.Text = "0";
            LblLevel3.Text = "0";
            LblLevel4.Text = "0";
            LblLevel5.Text = "0";
            LblECM.Text = "";
            TracePeer.Items.Clear();
            TracePeer.Items.Add(S_tracepeer);
            TracePeer.SelectedIndex = 0;
            if (Operators.CompareString(TxtMboxcfg.Text, "", false) == 0)
                CmdUploadM.Enabled = false;
            if (Operators.CompareString(TxtCwsharecfg.Text, "", false) == 0)
                CmdUploadC.Enabled = false;
            if (Operators.CompareString(TxtIgnorelist.Text, "", false) == 0)
                CmdUploadI.Enabled = false;
            Grid6.Visible = false;
            Grid6.Rows.Clear();
            Grid7.Visible = false;
            Grid7.Rows.Clear();
        }

        public void Make_Cards()
        {
            ToolStripStatusLabel5.Text = "Creating provider-list...";

            Cursor.Current = Cursors.WaitCursor;
            TreeView1.Update();
            TreeView1.Nodes.Clear();
            this.Refresh();

            // Adding providers
            TreeView1.Nodes.Add(new TreeNode("Providers: " + Conversions.ToString(LstProv.Items.Count)));
            TreeView1.Nodes[0].Expand();

            int n;
            string strTree;
            int i;
            int x1;
            int x = 0;
            int loopTo1 = checked(LstProv.Items.Count - 1);
            for (x1 = 0; x1 <= loopTo1; x1++)
            {
                x = checked(x + 1);

                // adding cards
                int loopTo = checked((int)Math.Round(Conversions.ToDouble(Label6.Text) - 1d));
                for (i = 0; i <= loopTo; i++)
                {
                    if (Operators.ConditionalCompareObjectEqual(Grid2[5, i].Value, LstProv.Items[x1], false))
                        LstTmp.Items.Add("Boxid: " + Grid2[9, i].Value + " - " + Grid2[3, i].Value + " - Lev.: " + Grid2[7, i].Value + " - Dist.: " + Grid2[8, i].Value);
                }

                strTree = LstProv.Items[x1] + " " + Ident(Conversions.ToString(LstProv.Items[x1])) + "    " + "(" + Strings.Format(LstTmp.Items.Count, "00") + ")";
                TreeView1.Nodes[0].Nodes.Add("Provider " + Conversions.ToString(x), strTree);

                int loopTo2 = checked(LstTmp.Items.Count - 1);
                for (n = 0; n <= loopTo2; n++)
                {
                    TreeView1.Nodes[0].Nodes[x1].Nodes.Add(Conversions.ToString(LstTmp.Items[n]));
                }
                LstTmp.Items.Clear();
            }

            TreeView1.EndUpdate();
            TreeView1.Nodes[0].Expand();

            ToolStripStatusLabel5.Text = "";
            Cursor.Current = Cursors.Default;
        }
        private void CmdReloadP_Click(object sender1, EventArgs e1)
        {

            CmdReloadP.Enabled = false;
            CmdReload_Click(sender1, e1);
            Make_Cards();
            CmdReloadP.Enabled = true;
        }

        public void Load_Ident_name()
        {
            ToolStripStatusLabel5.Text = "Loading Ident.info ...";
            this.Refresh();

            LstIdent.Items.Clear();
            LstIdentName.Items.Clear();
            string[] strTemp;
            string line;
            StreamReader reader;
            int lineIndex = 0;
            if (!File_Exists(Application.StartupPath + @"\ident.info"))
            {
                // file doesn't exist!
            }
            else
            {
                reader = new StreamReader(Application.StartupPath + @"\ident.info");
                do
                {
                    line = reader.ReadLine();
                    strTemp = new string[1];
                    if (Strings.InStr(line, ";", CompareMethod.Binary) == 9)
                        strTemp = Strings.Split(line, ";", -1, CompareMethod.Binary);
                    else if (Strings.InStr(line, ",", CompareMethod.Binary) == 9)
                        strTemp = Strings.Split(line, ",", -1, CompareMethod.Binary);
                    else if (Strings.InStr(line, ".", CompareMethod.Binary) == 9)
                        strTemp = Strings.Split(line, ".", -1, CompareMethod.Binary);
                    else if (Strings.InStr(line, ":", CompareMethod.Binary) == 9)
                        strTemp = Strings.Split(line, ":", -1, CompareMethod.Binary);
                    else if (Strings.InStr(line, "/", CompareMethod.Binary) == 9)
                        strTemp = Strings.Split(line, "/", -1, CompareMethod.Binary);
                    else if (Strings.InStr(line, "-", CompareMethod.Binary) == 9)
                        strTemp = Strings.Split(line, "-", -1, CompareMethod.Binary);
                    else
                    {
                    }


                    if (Information.UBound(strTemp, 1) == 1 & Strings.Len(strTemp[0]) < 9)
                    {
                        if (Operators.CompareString(Strings.Mid(strTemp[0], 1, 8), Strings.Mid(strTemp[1], 1, 8), false) == 0)
                            strTemp[1] = Strings.Mid(strTemp[1], 10);
                        LstIdent.Items.Add(strTemp[0]);
                        LstIdentName.Items.Add(strTemp[1]);
                    }
                    else
                    {
                        LstIdent.Items.Add(Strings.Mid(line, 1, 8));
                        LstIdentName.Items.Add("############   Fault in ident.info == > LINE " + Conversions.ToString(lineIndex + 1) + "   ############");
                    }
                    fill_identcards(Strings.Mid(strTemp[0], 1, 4));
                    lineIndex = checked(lineIndex + 1);
                }
                while (!(line == null));
                reader.Close();
                ToolStripStatusLabel5.Text = "";
                Load_Channelinfo();
            }
        }

        public object Ident(string provider)
        {
            object Identname = null;

            int x1;
            int loopTo = checked(LstIdent.Items.Count - 1);
            for (x1 = 0; x1 <= loopTo; x1++)
            {
                if (Operators.ConditionalCompareObjectEqual(LstIdent.Items[x1], Strings.UCase(provider), false))
                {
                    Identname = LstIdentName.Items[x1];
                    break;
                }
            }
            if (Operators.ConditionalCompareObjectEqual(Identname, null, false))
                Identname = provider;
            return Identname;
        }

        public void Load_Channelinfo()
        {
            LstChannelinfo.Items.Clear();
            string line;
            StreamReader reader;
            if (!File_Exists(Application.StartupPath + @"\galsaren.channelinfo"))
            {
                // file doesn't exist!
            }
            else
            {

                ToolStripStatusLabel5.Text = "Loading galsaren.channelinfo ...";
                this.Refresh();
                reader = new StreamReader(Application.StartupPath + @"\galsaren.channelinfo", Encoding.Default);
                do
                {
                    line = reader.ReadLine();

                    if ((Operators.CompareString(line, null, false) != 0) & (Operators.CompareString(Strings.Mid(line, 1, 1), "#", false) != 0))
                        LstChannelinfo.Items.Add(line);
                }
                while (!(line == null));
                reader.Close();
                ToolStripStatusLabel5.Text = "";
            }
        }

        public string Channelinfo(string provider, string sid)
        {
            string chname = "";
            int x1;
            int loopTo = checked(LstChannelinfo.Items.Count - 1);
            for (x1 = 0; x1 <= loopTo; x1++)
            {
                if (Operators.CompareString(provider, "0000", false) != 0)
                {
                    if ((Operators.CompareString(Strings.Mid(Conversions.ToString(LstChannelinfo.Items[x1]), 1, 4), provider, false) == 0) & (Operators.CompareString(Strings.Mid(Conversions.ToString(LstChannelinfo.Items[x1]), 13, 4), sid, false) == 0))
                    {
                        chname = Conversions.ToString(LstChannelinfo.Items[x1]);
                        break;
                    }
                }
                else if (Operators.CompareString(Strings.Mid(Conversions.ToString(LstChannelinfo.Items[x1]), 13, 4), sid, false) == 0)
                {
                    chname = Conversions.ToString(LstChannelinfo.Items[x1]);
                    break;
                }
            }
            return chname;
        }

        private void Profile1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (B_loadProfile)
                return;
            Profile.SelectedIndex = Profile.FindStringExact(Conversions.ToString(Profile1.Items[Profile1.SelectedIndex]));
        }

        public void Telnet_login()
        {
            if (!TerminalEmulator1.IsConnected & RbtTelnet.Checked & !RbtLocal.Checked)
            {
                // Mbox Telnet login            
                TerminalEmulator1.Hostname = TxtIP.Text;
                TerminalEmulator1.TelnetPort = Conversions.ToInteger(TxtTelnetPort.Text);
                TerminalEmulator1.Connect();
                Wait(1000); // allow login-prompt

                if (!(Strings.InStr(Strings.UCase(Datareceived1), "LOGIN", CompareMethod.Binary) == 0))
                    if (TerminalEmulator1.IsConnected)
                    {

                        if (Operators.CompareString(TxtUsernameT.Text, "", false) == 0)
                            TerminalEmulator1.Send(TxtUsername.Text + "\r");
                        else
                        {
                            TerminalEmulator1.Send(TxtUsernameT.Text + "\r");
                        }

                        Wait(1000); // allow password-prompt

                        if (Operators.CompareString(TxtUsernameT.Text, "", false) == 0)
                            TerminalEmulator1.Send(TxtPassword.Text + "\r");
                        else
                        {
                            TerminalEmulator1.Send(TxtPasswordT.Text + "\r");
                        }
                        TerminalEmulator1.Focus();
                    }
            }
        }

        private void TerminalEmulator1_DataReceived(string dataReceived)
        {
            Datareceived1 = dataReceived;
        }
    }
}
