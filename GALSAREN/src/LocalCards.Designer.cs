namespace GALSAREN {
using System;
using System.Diagnostics;
using System.Windows.Forms;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class LocalCards : System.Windows.Forms.Form {

    // Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing) {
        try {
            if (disposing && components != null) {
                components.Dispose();
            }
        }
        finally {
            base.Dispose(disposing);
        }
    }

    // Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container ();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(GALSAREN.LocalCards));
        this.TxtLocalCard = new System.Windows.Forms.RichTextBox ();
        this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip (this.components);
        this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
        this.CmdSCreload = new System.Windows.Forms.Button ();
        this.PictureBox1 = new System.Windows.Forms.PictureBox ();
        this.CmdExit = new System.Windows.Forms.Button ();
        this.GroupBox1 = new System.Windows.Forms.GroupBox ();
        this.LblCaid = new System.Windows.Forms.Label ();
        this.LstAtr = new System.Windows.Forms.ListBox ();
        this.TxtAtr = new System.Windows.Forms.TextBox ();
        this.Label2 = new System.Windows.Forms.Label ();
        this.Label1 = new System.Windows.Forms.Label ();
        this.CmbSlot = new System.Windows.Forms.ComboBox ();
        this.CheckBox1 = new System.Windows.Forms.CheckBox ();
        this.CardData = new System.Windows.Forms.RichTextBox ();
        this.Card0 = new System.Windows.Forms.ListBox ();
        this.Card1 = new System.Windows.Forms.ListBox ();
        this.Card2 = new System.Windows.Forms.ListBox ();
        this.Card3 = new System.Windows.Forms.ListBox ();
        this.Card4 = new System.Windows.Forms.ListBox ();
        this.Card5 = new System.Windows.Forms.ListBox ();
        this.Card6 = new System.Windows.Forms.ListBox ();
        this.Card7 = new System.Windows.Forms.ListBox ();
        this.Card8 = new System.Windows.Forms.ListBox ();
        this.Card9 = new System.Windows.Forms.ListBox ();
        this.ContextMenuStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
        this.GroupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // TxtLocalCard
        // 
        this.TxtLocalCard.BackColor = System.Drawing.SystemColors.Window;
        this.TxtLocalCard.ContextMenuStrip = this.ContextMenuStrip1;
        this.TxtLocalCard.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.TxtLocalCard.Font = new System.Drawing.Font ("Courier New", (float)(9.75), ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.TxtLocalCard.Location = new System.Drawing.Point (0, 12);
        this.TxtLocalCard.Margin = new System.Windows.Forms.Padding (50);
        this.TxtLocalCard.Name = "TxtLocalCard";
        this.TxtLocalCard.ReadOnly = true;
        this.TxtLocalCard.ShowSelectionMargin = true;
        this.TxtLocalCard.Size = new System.Drawing.Size (724, 370);
        this.TxtLocalCard.TabIndex = 0;
        this.TxtLocalCard.Text = "";
        this.TxtLocalCard.Visible = false;
        this.TxtLocalCard.WordWrap = false;
        // 
        // ContextMenuStrip1
        // 
        this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] {this.CopyToolStripMenuItem});
        this.ContextMenuStrip1.Name = "ContextMenuStrip1";
        this.ContextMenuStrip1.Size = new System.Drawing.Size (103, 26);
        // 
        // CopyToolStripMenuItem
        // 
        this.CopyToolStripMenuItem.Image = GALSAREN.My.Resources.Resources.Copy;
        this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
        this.CopyToolStripMenuItem.Size = new System.Drawing.Size (102, 22);
        this.CopyToolStripMenuItem.Text = "Copy";
        // 
        // CmdSCreload
        // 
        this.CmdSCreload.Image = GALSAREN.My.Resources.Resources.RepeatHS;
        this.CmdSCreload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.CmdSCreload.Location = new System.Drawing.Point (12, 435);
        this.CmdSCreload.Name = "CmdSCreload";
        this.CmdSCreload.Size = new System.Drawing.Size (75, 23);
        this.CmdSCreload.TabIndex = 1;
        this.CmdSCreload.Text = "Reload";
        this.CmdSCreload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.CmdSCreload.UseVisualStyleBackColor = true;
        // 
        // PictureBox1
        // 
        this.PictureBox1.Image = GALSAREN.My.Resources.Resources.mbox_test;
        this.PictureBox1.Location = new System.Drawing.Point (65, 426);
        this.PictureBox1.Name = "PictureBox1";
        this.PictureBox1.Size = new System.Drawing.Size (600, 40);
        this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PictureBox1.TabIndex = 2;
        this.PictureBox1.TabStop = false;
        // 
        // CmdExit
        // 
        this.CmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.CmdExit.Location = new System.Drawing.Point (634, 435);
        this.CmdExit.Name = "CmdExit";
        this.CmdExit.Size = new System.Drawing.Size (75, 23);
        this.CmdExit.TabIndex = 3;
        this.CmdExit.Text = "Exit";
        this.CmdExit.UseVisualStyleBackColor = true;
        // 
        // GroupBox1
        // 
        this.GroupBox1.Controls.Add (this.Card9);
        this.GroupBox1.Controls.Add (this.Card8);
        this.GroupBox1.Controls.Add (this.Card7);
        this.GroupBox1.Controls.Add (this.Card6);
        this.GroupBox1.Controls.Add (this.Card5);
        this.GroupBox1.Controls.Add (this.Card4);
        this.GroupBox1.Controls.Add (this.Card3);
        this.GroupBox1.Controls.Add (this.Card2);
        this.GroupBox1.Controls.Add (this.Card1);
        this.GroupBox1.Controls.Add (this.Card0);
        this.GroupBox1.Controls.Add (this.CardData);
        this.GroupBox1.Controls.Add (this.LblCaid);
        this.GroupBox1.Controls.Add (this.LstAtr);
        this.GroupBox1.Controls.Add (this.TxtAtr);
        this.GroupBox1.Controls.Add (this.Label2);
        this.GroupBox1.Controls.Add (this.Label1);
        this.GroupBox1.Controls.Add (this.CmbSlot);
        this.GroupBox1.Location = new System.Drawing.Point (12, 12);
        this.GroupBox1.Name = "GroupBox1";
        this.GroupBox1.Size = new System.Drawing.Size (699, 378);
        this.GroupBox1.TabIndex = 5;
        this.GroupBox1.TabStop = false;
        this.GroupBox1.Text = "Card data";
        // 
        // LblCaid
        // 
        this.LblCaid.AutoSize = true;
        this.LblCaid.Font = new System.Drawing.Font ("Microsoft Sans Serif", (float)(8.25), ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LblCaid.Location = new System.Drawing.Point (67, 118);
        this.LblCaid.Name = "LblCaid";
        this.LblCaid.Size = new System.Drawing.Size (29, 13);
        this.LblCaid.TabIndex = 30;
        this.LblCaid.Text = "Card";
        this.LblCaid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // LstAtr
        // 
        this.LstAtr.FormattingEnabled = true;
        this.LstAtr.Location = new System.Drawing.Point (452, 16);
        this.LstAtr.Name = "LstAtr";
        this.LstAtr.Size = new System.Drawing.Size (241, 69);
        this.LstAtr.TabIndex = 14;
        this.LstAtr.Visible = false;
        // 
        // TxtAtr
        // 
        this.TxtAtr.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.TxtAtr.Location = new System.Drawing.Point (102, 72);
        this.TxtAtr.Name = "TxtAtr";
        this.TxtAtr.ReadOnly = true;
        this.TxtAtr.Size = new System.Drawing.Size (544, 20);
        this.TxtAtr.TabIndex = 15;
        // 
        // Label2
        // 
        this.Label2.AutoSize = true;
        this.Label2.Location = new System.Drawing.Point (67, 75);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size (29, 13);
        this.Label2.TabIndex = 7;
        this.Label2.Text = "ATR";
        // 
        // Label1
        // 
        this.Label1.AutoSize = true;
        this.Label1.Location = new System.Drawing.Point (71, 36);
        this.Label1.Name = "Label1";
        this.Label1.Size = new System.Drawing.Size (25, 13);
        this.Label1.TabIndex = 6;
        this.Label1.Text = "Slot";
        // 
        // CmbSlot
        // 
        this.CmbSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CmbSlot.FormattingEnabled = true;
        this.CmbSlot.Location = new System.Drawing.Point (102, 33);
        this.CmbSlot.Name = "CmbSlot";
        this.CmbSlot.Size = new System.Drawing.Size (96, 21);
        this.CmbSlot.TabIndex = 5;
        // 
        // CheckBox1
        // 
        this.CheckBox1.AutoSize = true;
        this.CheckBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.CheckBox1.Location = new System.Drawing.Point (12, 396);
        this.CheckBox1.Name = "CheckBox1";
        this.CheckBox1.Size = new System.Drawing.Size (121, 17);
        this.CheckBox1.TabIndex = 31;
        this.CheckBox1.Text = "Show global_sc.info";
        this.CheckBox1.UseVisualStyleBackColor = true;
        // 
        // CardData
        // 
        this.CardData.BackColor = System.Drawing.SystemColors.Window;
        this.CardData.ContextMenuStrip = this.ContextMenuStrip1;
        this.CardData.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.CardData.Font = new System.Drawing.Font ("Courier New", (float)(9.75), ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.CardData.Location = new System.Drawing.Point (102, 118);
        this.CardData.Margin = new System.Windows.Forms.Padding (50);
        this.CardData.Name = "CardData";
        this.CardData.ReadOnly = true;
        this.CardData.ShowSelectionMargin = true;
        this.CardData.Size = new System.Drawing.Size (544, 230);
        this.CardData.TabIndex = 31;
        this.CardData.Text = "";
        this.CardData.WordWrap = false;
        // 
        // Card0
        // 
        this.Card0.FormattingEnabled = true;
        this.Card0.Location = new System.Drawing.Point (452, 94);
        this.Card0.Name = "Card0";
        this.Card0.Size = new System.Drawing.Size (241, 160);
        this.Card0.TabIndex = 32;
        this.Card0.Visible = false;
        // 
        // Card1
        // 
        this.Card1.FormattingEnabled = true;
        this.Card1.Location = new System.Drawing.Point (452, 117);
        this.Card1.Name = "Card1";
        this.Card1.Size = new System.Drawing.Size (241, 160);
        this.Card1.TabIndex = 33;
        this.Card1.Visible = false;
        // 
        // Card2
        // 
        this.Card2.FormattingEnabled = true;
        this.Card2.Location = new System.Drawing.Point (452, 140);
        this.Card2.Name = "Card2";
        this.Card2.Size = new System.Drawing.Size (241, 160);
        this.Card2.TabIndex = 34;
        this.Card2.Visible = false;
        // 
        // Card3
        // 
        this.Card3.FormattingEnabled = true;
        this.Card3.Location = new System.Drawing.Point (452, 164);
        this.Card3.Name = "Card3";
        this.Card3.Size = new System.Drawing.Size (241, 160);
        this.Card3.TabIndex = 35;
        this.Card3.Visible = false;
        // 
        // Card4
        // 
        this.Card4.FormattingEnabled = true;
        this.Card4.Location = new System.Drawing.Point (452, 188);
        this.Card4.Name = "Card4";
        this.Card4.Size = new System.Drawing.Size (241, 160);
        this.Card4.TabIndex = 36;
        this.Card4.Visible = false;
        // 
        // Card5
        // 
        this.Card5.FormattingEnabled = true;
        this.Card5.Location = new System.Drawing.Point (452, 212);
        this.Card5.Name = "Card5";
        this.Card5.Size = new System.Drawing.Size (241, 160);
        this.Card5.TabIndex = 37;
        this.Card5.Visible = false;
        // 
        // Card6
        // 
        this.Card6.FormattingEnabled = true;
        this.Card6.Location = new System.Drawing.Point (452, 232);
        this.Card6.Name = "Card6";
        this.Card6.Size = new System.Drawing.Size (241, 160);
        this.Card6.TabIndex = 38;
        this.Card6.Visible = false;
        // 
        // Card7
        // 
        this.Card7.FormattingEnabled = true;
        this.Card7.Location = new System.Drawing.Point (452, 257);
        this.Card7.Name = "Card7";
        this.Card7.Size = new System.Drawing.Size (241, 160);
        this.Card7.TabIndex = 39;
        this.Card7.Visible = false;
        // 
        // Card8
        // 
        this.Card8.FormattingEnabled = true;
        this.Card8.Location = new System.Drawing.Point (452, 283);
        this.Card8.Name = "Card8";
        this.Card8.Size = new System.Drawing.Size (241, 160);
        this.Card8.TabIndex = 40;
        this.Card8.Visible = false;
        // 
        // Card9
        // 
        this.Card9.FormattingEnabled = true;
        this.Card9.Location = new System.Drawing.Point (452, 306);
        this.Card9.Name = "Card9";
        this.Card9.Size = new System.Drawing.Size (241, 160);
        this.Card9.TabIndex = 41;
        this.Card9.Visible = false;
        // 
        // LocalCards
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF (6.0F, 13.0F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size (723, 487);
        this.Controls.Add (this.CheckBox1);
        this.Controls.Add (this.GroupBox1);
        this.Controls.Add (this.CmdExit);
        this.Controls.Add (this.CmdSCreload);
        this.Controls.Add (this.PictureBox1);
        this.Controls.Add (this.TxtLocalCard);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "LocalCards";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "View Local Card(s)";
        this.ContextMenuStrip1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
        this.GroupBox1.ResumeLayout(false);
        this.GroupBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    private System.Windows.Forms.RichTextBox _TxtLocalCard;
    internal virtual System.Windows.Forms.RichTextBox TxtLocalCard {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._TxtLocalCard;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._TxtLocalCard = value;
        }
    }
    private System.Windows.Forms.Button _CmdSCreload;
    internal virtual System.Windows.Forms.Button CmdSCreload {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._CmdSCreload;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            EventHandler eventHandler = this.CmdSCreload_Click;
            if (this._CmdSCreload != null) {
                this._CmdSCreload.Click -= eventHandler;
            }
            this._CmdSCreload = value;
            if (this._CmdSCreload != null) {
                this._CmdSCreload.Click += eventHandler;
            }
        }
    }
    private void CmdSCreload_Click (object sender, System.EventArgs e) {
        My.MyProject.Forms.FrmMain.Localcard ();
    }
    private System.Windows.Forms.PictureBox _PictureBox1;
    internal virtual System.Windows.Forms.PictureBox PictureBox1 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._PictureBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._PictureBox1 = value;
        }
    }
    private System.Windows.Forms.Button _CmdExit;
    internal virtual System.Windows.Forms.Button CmdExit {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._CmdExit;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            EventHandler eventHandler = this.CmdExit_Click;
            if (this._CmdExit != null) {
                this._CmdExit.Click -= eventHandler;
            }
            this._CmdExit = value;
            if (this._CmdExit != null) {
                this._CmdExit.Click += eventHandler;
            }
        }
    }
    private void CmdExit_Click (object sender, System.EventArgs e) {
        this.Close ();
    }
    private System.Windows.Forms.ContextMenuStrip _ContextMenuStrip1;
    internal virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip1 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._ContextMenuStrip1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._ContextMenuStrip1 = value;
        }
    }
    private System.Windows.Forms.ToolStripMenuItem _CopyToolStripMenuItem;
    internal virtual System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._CopyToolStripMenuItem;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            EventHandler eventHandler = this.CopyToolStripMenuItem_Click;
            if (this._CopyToolStripMenuItem != null) {
                this._CopyToolStripMenuItem.Click -= eventHandler;
            }
            this._CopyToolStripMenuItem = value;
            if (this._CopyToolStripMenuItem != null) {
                this._CopyToolStripMenuItem.Click += eventHandler;
            }
        }
    }
    private void CopyToolStripMenuItem_Click (object sender, System.EventArgs e) {
        this.TxtLocalCard.Copy ();
    }
    private System.Windows.Forms.GroupBox _GroupBox1;
    internal virtual System.Windows.Forms.GroupBox GroupBox1 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._GroupBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._GroupBox1 = value;
        }
    }
    private System.Windows.Forms.ComboBox _CmbSlot;
    internal virtual System.Windows.Forms.ComboBox CmbSlot {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._CmbSlot;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            EventHandler eventHandler = this.CmbSlot_SelectedIndexChanged;
            if (this._CmbSlot != null) {
                this._CmbSlot.SelectedIndexChanged -= eventHandler;
            }
            this._CmbSlot = value;
            if (this._CmbSlot != null) {
                this._CmbSlot.SelectedIndexChanged += eventHandler;
            }
        }
    }
    private void CmbSlot_SelectedIndexChanged (object sender, System.EventArgs e) {
        this.CmbSlot.Text = "";
        this.TxtAtr.Text = "";
        this.CardData.Text = "";
        try {
            this.CmbSlot.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString (this.CmbSlot.Items[this.CmbSlot.SelectedIndex]);
            this.TxtAtr.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString (this.LstAtr.Items[this.CmbSlot.SelectedIndex]);
            switch (this.CmbSlot.SelectedIndex)
            {
                case 0:
                    foreach (var str in this.Card0.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 1:
                    foreach (var str in this.Card1.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 2:
                    foreach (var str in this.Card2.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 3:
                    foreach (var str in this.Card3.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 4:
                    foreach (var str in this.Card4.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 5:
                    foreach (var str in this.Card5.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 6:
                    foreach (var str in this.Card6.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 7:
                    foreach (var str in this.Card7.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 8:
                    foreach (var str in this.Card8.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
                case 9:
                    foreach (var str in this.Card9.Items)
                    {
                        this.CardData.Text = this.CardData.Text + Microsoft.VisualBasic.CompilerServices.Conversions.ToString (str) + '\r' + '\n';
                    }

                    break;
            }
        }
        catch (Exception ex) {
            Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError (ex);
            Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError ();
        }
    }
    public void Clean_Localcards () {
        this.CmbSlot.Items.Clear ();
        this.CmbSlot.Text = "";
        this.CardData.Text = "";
        this.Card0.Items.Clear ();
        this.Card1.Items.Clear ();
        this.LstAtr.Items.Clear ();
        this.TxtAtr.Text = "";
        Refresh ();
    }
    private System.Windows.Forms.Label _LblCaid;
    internal virtual System.Windows.Forms.Label LblCaid {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._LblCaid;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._LblCaid = value;
        }
    }
    private System.Windows.Forms.CheckBox _CheckBox1;
    internal virtual System.Windows.Forms.CheckBox CheckBox1 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._CheckBox1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            EventHandler eventHandler = this.CheckBox1_CheckedChanged;
            if (this._CheckBox1 != null) {
                this._CheckBox1.CheckedChanged -= eventHandler;
            }
            this._CheckBox1 = value;
            if (this._CheckBox1 != null) {
                this._CheckBox1.CheckedChanged += eventHandler;
            }
        }
    }
    private System.Windows.Forms.RichTextBox _CardData;
    internal virtual System.Windows.Forms.RichTextBox CardData {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._CardData;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._CardData = value;
        }
    }
    private System.Windows.Forms.ListBox _Card1;
    internal virtual System.Windows.Forms.ListBox Card1 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card1 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card0;
    internal virtual System.Windows.Forms.ListBox Card0 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card0;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card0 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card6;
    internal virtual System.Windows.Forms.ListBox Card6 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card6;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card6 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card5;
    internal virtual System.Windows.Forms.ListBox Card5 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card5;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card5 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card4;
    internal virtual System.Windows.Forms.ListBox Card4 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card4;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card4 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card3;
    internal virtual System.Windows.Forms.ListBox Card3 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card3;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card3 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card2;
    internal virtual System.Windows.Forms.ListBox Card2 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card2;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card2 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card9;
    internal virtual System.Windows.Forms.ListBox Card9 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card9;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card9 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card8;
    internal virtual System.Windows.Forms.ListBox Card8 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card8;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card8 = value;
        }
    }
    private System.Windows.Forms.ListBox _Card7;
    internal virtual System.Windows.Forms.ListBox Card7 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Card7;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Card7 = value;
        }
    }
    private System.Windows.Forms.ListBox _LstAtr;
    internal virtual System.Windows.Forms.ListBox LstAtr {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._LstAtr;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._LstAtr = value;
        }
    }
    private System.Windows.Forms.TextBox _TxtAtr;
    internal virtual System.Windows.Forms.TextBox TxtAtr {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._TxtAtr;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._TxtAtr = value;
        }
    }
    private System.Windows.Forms.Label _Label2;
    internal virtual System.Windows.Forms.Label Label2 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Label2;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Label2 = value;
        }
    }
    private System.Windows.Forms.Label _Label1;
    internal virtual System.Windows.Forms.Label Label1 {
        [System.Diagnostics.DebuggerNonUserCode()]
        get {
            return this._Label1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set {
            this._Label1 = value;
        }
    }
    private void CheckBox1_CheckedChanged (object sender, System.EventArgs e) {
        if (this.CheckBox1.Checked) {
            this.GroupBox1.Visible = false;
            this.TxtLocalCard.Visible = true;
        }
        else {
            this.GroupBox1.Visible = true;
            this.TxtLocalCard.Visible = false;
        }
    }
};
}
