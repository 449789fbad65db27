// Runs the program as its own start does (My.MyApplication.Main) on a thread of its own, and lets
// the tests work its window on that thread and answer its message boxes.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GALSAREN;
using GALSAREN.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)] // one window, one test at a time

static class Ui
{
    private static FrmMain form;
    private static Thread program;
    private static readonly AutoResetEvent ended = new AutoResetEvent(false), again = new AutoResetEvent(false);

    /// <summary>The main window, started at the first call and again after it was closed.</summary>
    public static FrmMain Form
    {
        get
        {
            if (form == null || form.IsDisposed)
                form = Start();
            return form;
        }
    }

    private static FrmMain Start()
    {
        // The test host's folder stands for the folder of the program: the data files go there.
        string output = AppDomain.CurrentDomain.BaseDirectory, start = Application.StartupPath;
        Directory.CreateDirectory(Path.Combine(start, "lang"));
        foreach (string file in new[] { "lang/English.lng", "mbox.script" })
            File.Copy(Path.Combine(output, file), Path.Combine(start, file), true);
        if (program == null)
        {
            // One thread runs each start in turn: Mono's WinForms posts the completion of a
            // BackgroundWorker to the thread of its first window, which must stay alive.
            program = new Thread(() =>
            {
                while (true)
                {
                    MyApplication.Main(new string[0]);
                    ended.Set();
                    again.WaitOne();
                }
            }) { IsBackground = true };
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
        }
        else
        {
            // A new start after the window was closed reads the settings that its end saved.
            ended.WaitOne(20000);
            MySettingsProperty.Settings.Reload();
            again.Set();
        }
        FrmMain started = null;
        Until(() => (started = Application.OpenForms.OfType<FrmMain>().FirstOrDefault(f => !f.IsDisposed && f.IsHandleCreated)) != null, 30);
        // The last step of FrmMain_Load turns the NewCS buttons off.
        Until(() => (bool)started.Invoke(new Func<bool>(() => !started.CmdNsent.Enabled)), 30);
        return started;
    }

    public const string BoxFolder = "/tmp/galsaren-box";

    /// <summary>
    /// Points the settings page at the box that tests/run.sh serves, by route: "FTP" (its root is
    /// the box folder), "SFTP", "SCP" or "Local" (absolute paths in the box folder). The box holds
    /// the folders mbox, keys and tmp.
    /// </summary>
    public static void Box(string route)
    {
        string root = route == "FTP" ? "" : BoxFolder;
        Run(() =>
        {
            form.RbtFTP.Checked = route == "FTP";
            form.RbtSftp.Checked = route == "SFTP";
            form.RbtSCP.Checked = route == "SCP";
            form.RbtLocal.Checked = route == "Local";
            form.TxtIP.Text = "127.0.0.1";
            form.TxtPort.Text = route == "FTP" ? "2121" : "2222";
            form.TxtUsername.Text = route == "FTP" ? "box" : "galsaren";
            form.TxtPassword.Text = route == "FTP" ? "boxpass" : "galsaren";
            form.TxtMbox.Text = root + "/mbox";
            form.TxtConfig.Text = root + "/mbox/mbox.cfg";
            form.TxtKeys.Text = root + "/keys";
            form.TxtTmp.Text = root + "/tmp";
        });
    }

    /// <summary>Closes the window (the program's shutdown saves the settings) and starts again.</summary>
    public static FrmMain Restart()
    {
        Run(Form.Close);
        form = null; // the next start waits until the program has ended
        return Form;
    }

    public static void Run(Action action)
    {
        Form.Invoke(action);
    }

    public static T Get<T>(Func<T> func)
    {
        return (T)Form.Invoke(func);
    }

    /// <summary>Starts a click or call on the window's thread without waiting for it.</summary>
    public static void Begin(Action action)
    {
        Form.BeginInvoke(action);
    }

    /// <summary>Waits until the condition holds, false after the given seconds.</summary>
    public static bool Until(Func<bool> condition, double seconds = 20)
    {
        DateTime until = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.Now > until)
                return false;
            Thread.Sleep(50);
        }
        return true;
    }

    /// <summary>Waits for a message box, clicks the button with the given text and returns its message.</summary>
    public static string Answer(string button, double seconds = 20)
    {
        Form box = null;
        if (!Until(() => (box = OpenMessageBox()) != null, seconds))
            throw new TimeoutException("no message box");
        string text = null;
        box.Invoke(new Action(() =>
        {
            // Mono's message box draws its text itself and keeps it in a field of its own.
            text = string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))) + " " + box.Text;
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }));
        return text;
    }

    public static Form OpenMessageBox()
    {
        return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
    }
}
