namespace GALSAREN {
public partial class LocalCards : System.Windows.Forms.Form {

    [System.Diagnostics.DebuggerNonUserCode()]
    public LocalCards () {
        InitializeComponent ();
    }
};
}
