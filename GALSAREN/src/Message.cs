using System.Diagnostics;

namespace GALSAREN {

    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Message : System.Windows.Forms.Form {

        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label")]
        private System.Windows.Forms.Label _Label;

        [System.Runtime.CompilerServices.AccessedThroughProperty("Spinner")]
        private System.Windows.Forms.PictureBox _Spinner;

        [System.Diagnostics.DebuggerNonUserCode()]
        public Message() {
            this.Activated += new System.EventHandler(this.Message_Activated);
            this.Deactivate += new System.EventHandler(this.Message_Deactivate);
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.Label = new System.Windows.Forms.Label();
            this.Spinner = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Spinner)).BeginInit();
            this.SuspendLayout();
            // 
            // Label
            // 
            this.Label.Location = new System.Drawing.Point(8, 43);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(271, 47);
            this.Label.TabIndex = 0;
            this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Spinner
            // 
            this.Spinner.Image = global::GALSAREN.My.Resources.Resources.wait30trans;
            this.Spinner.Location = new System.Drawing.Point(11, 12);
            this.Spinner.Name = "Spinner";
            this.Spinner.Size = new System.Drawing.Size(30, 30);
            this.Spinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Spinner.TabIndex = 1;
            this.Spinner.TabStop = false;
            // 
            // Message
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(286, 99);
            this.Controls.Add(this.Spinner);
            this.Controls.Add(this.Label);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Message";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please Wait ...";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.Spinner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual System.Windows.Forms.Label Label {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set {
                this._Label = value;
            }
        }

        internal virtual System.Windows.Forms.PictureBox Spinner {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Spinner;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            set {
                this._Spinner = value;
            }
        }

        private void Message_Activated(object sender, System.EventArgs e) {
            Debug.Print("shown");
            Module1.B_message = true;
        }

        private void Message_Deactivate(object sender, System.EventArgs e) {
            Debug.Print("Hide");
            Module1.B_message = false;
            Debug.Print(Module1.stat);
            Close();
        }
    }
}
