using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALSAREN;
using Xunit;

public class RestartTests : IDisposable
{
    const string Box = Ui.BoxFolder + "/";
    // A tmp folder of its own, which no Mbox stand-in left from an earlier run watches.
    readonly string Tmp = Directory.CreateDirectory(Box + "tmp/" + Guid.NewGuid().ToString("N")).FullName + "/";
    readonly List<int> started = new List<int>();
    static readonly string Stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/mbox"));
    // Line 1 stands for the pause: were it sent, it would empty the file.
    static readonly string[] Script = { "echo a > t.txt", "echo > t.txt", "echo b >> t.txt", "echo c >> t.txt", "echo d >> t.txt" };

    /// <summary>Points the profile at the box: files by the route given, commands by telnet/ssh on the port.</summary>
    FrmMain Route(string files, string commands = "", string port = "", string[] script = null)
    {
        FrmMain f = Ui.Form;
        Ui.Box(files);
        File.WriteAllText(Box + "mbox/mbox.cfg", "tmp=" + Tmp + "\n");
        Ui.Run(() =>
        {
            if (files == "Local")
                f.TxtTmp.Text = Tmp.TrimEnd('/');
            f.RbtTelnet.Checked = commands == "telnet";
            f.RbtRssh.Checked = commands == "ssh";
            f.TxtTelnetPort.Text = port;
            f.TxtMbox.Text = Stub;
            f.TxtFilename.Text = "mbox";
            f.ChkAutoReload.Checked = false;
            f.Tab1.SelectedTab = f.TabSettings; // a button clicks only on the page shown
            f.LstScript.Items.Clear();
            f.LstScript.Items.AddRange(script ?? Script);
        });
        return f;
    }

    /// <summary>Clicks the button, answers the question and waits until the job is done.</summary>
    static void Click(FrmMain f, Button button, string answer = "Yes")
    {
        Ui.Begin(() => button.PerformClick());
        Assert.Contains("Mbox?", Ui.Answer(answer));
        Assert.True(Ui.Until(() => Ui.Get(() => f.CmdRestart.Enabled && f.CmdStop.Enabled), 60));
    }

    /// <summary>The process id the running Mbox stand-in wrote into mbox.ver, 0 when none.</summary>
    int Pid()
    {
        try { return int.Parse(File.ReadAllText(Tmp + "mbox.ver").Trim().Split(' ')[4]); }
        catch (Exception) { return 0; }
    }

    Process StartMbox()
    {
        Process p = Process.Start(new ProcessStartInfo(Stub + "/mbox", Box + "mbox/mbox.cfg") { UseShellExecute = false });
        started.Add(p.Id);
        Assert.True(Ui.Until(() => Pid() == p.Id));
        return p;
    }

    public void Dispose()
    {
        foreach (int pid in started)
            try { Process.GetProcessById(pid).Kill(); } catch (Exception) { }
    }

    static string Read(string file) => File.Exists(file) ? File.ReadAllText(file) : "";

    [Fact]
    public void LocalRestartEndsTheRunningMboxAndStartsANewOne()
    {
        FrmMain f = Route("Local");
        Process old = StartMbox();
        File.WriteAllText(Tmp + "share.onl", "x");
        File.WriteAllText(Tmp + "share.info", "x");
        Click(f, f.CmdRestart);
        Assert.True(old.WaitForExit(10000));
        Assert.True(Ui.Until(() => Pid() != 0 && Pid() != old.Id));
        started.Add(Pid());
        Assert.False(Process.GetProcessById(Pid()).HasExited);
        Assert.False(File.Exists(Tmp + "share.onl") || File.Exists(Tmp + "share.info"));
        // A start that fails (no such program) says so.
        Ui.Run(() => f.TxtFilename.Text = "missing");
        Click(f, f.CmdRestart);
        Assert.Contains("Restart Mbox: ", Ui.Answer("OK"));
    }

    [Fact]
    public void LocalStopEndsTheRunningMbox()
    {
        FrmMain f = Route("Local");
        Process old = StartMbox();
        Click(f, f.CmdStop);
        Assert.True(old.WaitForExit(10000));
        Assert.False(File.Exists(Tmp + "mbox.kill"));
    }

    [Fact]
    public void TelnetRestartRunsTheScriptOnTheBox()
    {
        // A blank line in the script goes as an empty line, as any other.
        FrmMain f = Route("FTP", "telnet", "2323", Script.Concat(new[] { "" }).ToArray());
        File.Delete(Box + "t.txt");
        Click(f, f.CmdRestart);
        Assert.Equal("a\nb\nc\nd\n", Read(Box + "t.txt"));
    }

    [Fact]
    public void TelnetStopRunsTheFirstLine()
    {
        FrmMain f = Route("FTP", "telnet", "2323");
        File.Delete(Box + "t.txt");
        Click(f, f.CmdStop);
        Assert.Equal("a\n", Read(Box + "t.txt"));
    }

    [Fact]
    public void TelnetRefusedShowsTheErrorAndLogsItWithTheScript()
    {
        FrmMain f = Route("FTP", "telnet", "1");
        string log = Path.Combine(Application.StartupPath, "logs", "GalsarenLog.txt");
        foreach (var (button, job) in new[] { (f.CmdRestart, "Restart Mbox: "), (f.CmdStop, "Stopping Mbox: ") })
        {
            int before = Read(log).Length;
            Ui.Begin(() => button.PerformClick());
            Ui.Answer("Yes");
            Assert.Contains(job, Ui.Answer("OK"));
            Assert.True(Ui.Until(() => Read(log).Length > before));
            string added = Read(log).Substring(before);
            Assert.Contains(job, added);
            Assert.Contains(string.Join(Environment.NewLine, Script) + Environment.NewLine, added);
            // Both buttons come back, so the user can try again.
            Assert.True(Ui.Until(() => Ui.Get(() => f.CmdRestart.Enabled && f.CmdStop.Enabled)));
        }
    }

    [Fact]
    public void SshRestartSendsTheScript()
    {
        string file = Box + "tmp/s.txt";
        FrmMain f = Route("SFTP", "ssh", "2222", Array.ConvertAll(Script, l => l.Replace("t.txt", file)));
        File.Delete(file);
        Click(f, f.CmdRestart);
        Assert.StartsWith("a\n", Read(file));
        Assert.EndsWith("c\nd\n", Read(file));
    }

    [Fact]
    public void SshStopSendsTheFirstLine()
    {
        string file = Box + "tmp/s.txt";
        FrmMain f = Route("SFTP", "ssh", "2222", Array.ConvertAll(Script, l => l.Replace("t.txt", file)));
        File.Delete(file);
        Click(f, f.CmdStop);
        Assert.Equal("a\n", Read(file));
    }

    [Fact]
    public void AutoReloadCountsDownAndReloadsAfterARestartOnly()
    {
        FrmMain f = Route("Local");
        Ui.Run(() => { f.ChkAutoReload.Checked = true; f.TxtAutoReload.Text = "2"; f.Text = "Mbox Control Center"; });
        Click(f, f.CmdRestart, "No");
        Assert.False(File.Exists(Tmp + "mbox.kill"));
        Assert.Equal("Mbox Control Center", Ui.Get(() => f.Text));

        Ui.Begin(() => f.CmdRestart.PerformClick());
        Ui.Answer("Yes");
        var seen = new HashSet<string>();
        Assert.True(Ui.Until(() => { seen.Add(Ui.Get(() => f.ToolStripStatusLabel5.Text)); return Ui.Get(() => f.Text).Contains("pid"); }, 30));
        Assert.Contains("Auto Reload in  1 sec.", seen);
        Assert.Equal("Mbox Control Center - Mbox stand-in 1.0 pid " + Pid(), Ui.Get(() => f.Text));
        started.Add(Pid());

        // A tick with auto reload unchecked stops the count without reloading.
        Ui.Run(() => { f.ChkAutoReload.Checked = false; f.AutoReload = 3; f.Timer5.Enabled = true; });
        Assert.True(Ui.Until(() => Ui.Get(() => !f.Timer5.Enabled), 5));
        Assert.Equal(3, Ui.Get(() => f.AutoReload));
    }
}
