/*
 * Tests the Datalogger form end to end by setting and clicking its controls, answering its file
 * dialog with a timer, and writing the device's lines into a POSIX pseudo-terminal. Each test gets
 * a new form, shown in the constructor, and its own temporary directory, which Dispose deletes.
 * OpenPort opens the pty master the first time it is called, and Dispose closes it. Send writes
 * each line to the master, invokes the form's private DataReceived handler by reflection and then
 * pumps the message loop, so the assertions see what the handler hands to the UI thread.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Komunikace_s_arduinem;
using Xunit;

// Two Datalogger forms built at once on two threads crash inside Mono's WinForms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataloggerTests : IDisposable
{
    /// <summary>
    /// The tab-separated column line the form writes below the session name when the header option
    /// is checked.
    /// </summary>
    const string Header = "Čas uP\tČas\tŽádaná\tMěřená\tVýstup v %";
    readonly Datalogger form = new Datalogger();
    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>
    /// File descriptor of the pty master, or -1 until OpenPort opens it; later OpenPort calls in
    /// the same test reuse it, and Dispose closes it only if it was opened.
    /// </summary>
    int master = -1;

    public DataloggerTests()
    {
        Directory.CreateDirectory(dir);
        // Showing the form puts it in Application.OpenForms, which lets ChooseFile's timer tell it
        // apart from the dialog.
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        if (master >= 0) close(master);
        // The recursive delete also removes the data files and scripts the tests wrote there.
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Searches nested controls too; Single throws if the name matches no control or several, so a
    /// renamed control fails the test at once.
    /// </summary>
    T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    string ConsoleText => Find<TextBox>("cmd").Text;

    void Click(string name) => Find<Button>(name).PerformClick();

    // Answers the file dialog as a user does: the file is named, then "Open" is clicked.
    string ChooseFile(string name, string content = "")
    {
        string path = Path.Combine(dir, name);
        // The file is written before the dialog opens, so the dialog is given an existing file
        // with known content.
        File.WriteAllText(path, content);
        form.fileDialog.FileName = path;
        // Clicking changeButton shows the dialog modally and blocks, so this WinForms timer ticks
        // on the dialog's own message loop 200 ms later and clicks the dialog's accept button.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // Stopping first keeps a second tick from clicking again while the dialog is closing.
            timer.Stop();
            ((Button)Application.OpenForms.Cast<Form>().Single(f => f != form).AcceptButton).PerformClick();
        };
        timer.Start();
        Click("changeButton");
        return path;
    }

    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern int close(int fd);
    [DllImport("libc")] static extern int chmod(string path, int mode);

    // The Arduino's serial line: a pseudo-terminal whose other end this test writes into.
    string OpenPort(string file, bool header = true)
    {
        if (master < 0)
        {
            master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            // grantpt and unlockpt must both succeed before the form can open the slave device
            // named by ptsname.
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
        }
        // The old content lets tests check that the overwrite option clears the file when the port
        // opens.
        string path = ChooseFile(file, "stará data\n");
        Find<CheckBox>("přepis").Checked = true;
        Find<CheckBox>("hlavička").Checked = header;
        Find<TextBox>("NázevRelace").Text = "Zkouška pece";
        // The form opens the slave end of the pty as if it were a serial port.
        Find<ComboBox>("Seznam_portů").Text = Marshal.PtrToStringAnsi(ptsname(master));
        Click("Open_button");
        return path;
    }

    // Mono's SerialPort raises no DataReceived: the handler is called as the framework does on Windows,
    // and the form's message loop then runs what it hands over.
    void Send(params string[] lines)
    {
        Receive(lines);
        Application.DoEvents();
    }

    void Receive(params string[] lines)
    {
        var handler = typeof(Datalogger).GetMethod("serialPort_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (string line in lines)
        {
            // Each line ends with CR LF and the handler is invoked once after it is written, so
            // every invocation finds exactly one complete line.
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            write(master, bytes, (IntPtr)bytes.Length);
            handler.Invoke(form, new object[] { null, null });
        }
    }

    bool PortOpen => ((SerialPort)typeof(Datalogger).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).IsOpen;

    void AssertPortControls(bool open)
    {
        Assert.Equal(!open, Find<Button>("Open_button").Enabled);
        Assert.Equal(open, Find<Button>("Close_button").Enabled);
        Assert.Equal(open, PortOpen);
    }

    [Fact]
    public void StartListsTheSerialPorts()
    {
        Assert.Equal(SerialPort.GetPortNames(), Find<ComboBox>("Seznam_portů").Items.Cast<string>());
    }

    [Fact]
    public void ChoosingTheFileShowsItAndEnablesItsOptions()
    {
        Assert.False(Find<CheckBox>("hlavička").Enabled);
        string path = ChooseFile("data.txt");
        Assert.Equal(path, Find<TextBox>("exportSoubor").Text);
        Assert.True(Find<CheckBox>("hlavička").Enabled);
        Assert.True(Find<CheckBox>("přepis").Enabled);
        Assert.True(Find<Button>("otevřiSoubor").Enabled);
    }

    [Fact]
    public void HeaderOptionEnablesTheSessionName()
    {
        ChooseFile("data.txt");
        Find<CheckBox>("hlavička").Checked = false;
        Assert.False(Find<TextBox>("NázevRelace").Enabled);
        Find<CheckBox>("hlavička").Checked = true;
        Assert.True(Find<TextBox>("NázevRelace").Enabled);
    }

    [Fact]
    public void OpenPortChecksThePortAndTheFile()
    {
        Click("Open_button");
        Assert.Equal("Vyberete komunikační port !", ConsoleText);
        // A path that does not exist gets past the port check to the file check; once a file is
        // chosen, the failed open gives the communication error.
        Find<ComboBox>("Seznam_portů").Text = Path.Combine(dir, "ttyNone");
        Click("Open_button");
        Assert.Equal("Vyber cilovy soubor", ConsoleText);
        ChooseFile("data.txt");
        Click("Open_button");
        Assert.Equal("Chyba v komunikaci !", ConsoleText);
        AssertPortControls(false);
    }

    [Fact]
    public void OpenTargetFileStartsItOrSaysItCannot()
    {
        string mark = Path.Combine(dir, "mark");
        string script = ChooseFile("open.sh", "#!/bin/sh\necho started > '" + mark + "'\n");
        chmod(script, 0x1ED); // rwxr-xr-x
        Click("otevřiSoubor");
        // Polls up to 50 times 100 ms, 5 s in all, because the started process writes the mark on
        // its own schedule.
        for (int i = 0; i < 50 && !File.Exists(mark); i++) Thread.Sleep(100);
        Assert.True(File.Exists(mark));

        // A plain text file with no execute bit cannot be started, so the form reports it in the
        // console.
        ChooseFile("data.txt", "plain text");
        Click("otevřiSoubor");
        Assert.Equal("Soubor nelze otevřít", ConsoleText);
    }

    [Fact]
    public void OpenPortClearsTheFileAndWritesTheHeader()
    {
        string path = OpenPort("data.txt");
        AssertPortControls(true);
        Assert.Equal(new[] { "Zkouška pece", Header }, File.ReadAllLines(path));

        Click("Close_button");
        string bare = OpenPort("bare.txt", header: false);
        AssertPortControls(true);
        // With the header off and overwrite on, the old line is gone and nothing new is written.
        Assert.Equal("", File.ReadAllText(bare));
    }

    [Fact]
    public void LoggingWritesOneRecordPerGroup()
    {
        string path = OpenPort("data.txt");
        Send("TIME:12000", "VALU:45.5", "TEMP:44.25", "POWR:80", "TIME:14000", "VALU:46", "TEMP:45.5", "POWR:75");
        // A record is written once POWR ends a group: TIME:12000 gives 12 s and session time 0,
        // TIME:14000 gives 14 s and 14 − 12 = 2; decimals are written with a comma.
        Assert.Equal(new[] { "Zkouška pece", Header, "12\t0\t45,5\t44,25\t80", "14\t2\t46\t45,5\t75" }, File.ReadAllLines(path));
        foreach (string line in new[] { "TIME:12000", "VALU:45.5", "TEMP:44.25", "POWR:80", "POWR:75" })
            Assert.Contains(line, ConsoleText);

        // A new session counts its time from zero.
        Click("Close_button");
        string second = OpenPort("second.txt", header: false);
        Send("TIME:30000", "VALU:46", "TEMP:45.5", "POWR:75");
        // 30000 ms gives 30 s, and the first record of the new session has elapsed time 0.
        Assert.Equal("30\t0\t46\t45,5\t75", File.ReadAllText(second).TrimEnd());
    }

    [Fact]
    public void LoggingSkipsValuesOutOfTurnAndStopsOnBadNumbers()
    {
        string path = OpenPort("data.txt", header: false);
        // VALU before any TIME is ignored; after TIME, TEMP and POWR arrive before VALU and are
        // neither echoed nor logged.
        Send("VALU:1.5", "TIME:12000", "TEMP:9.5", "POWR:7");
        Assert.Contains("TIME:12000", ConsoleText);
        Assert.DoesNotContain("VALU:1.5", ConsoleText);
        Assert.DoesNotContain("TEMP:9.5", ConsoleText);
        Assert.DoesNotContain("POWR:7", ConsoleText);
        Assert.Equal("", File.ReadAllText(path));

        // A time that is not a number shows the communication error and closes the port.
        Send("TIME:abc");
        Assert.Equal("Chyba v komunikaci !", ConsoleText);
        AssertPortControls(false);

        // Opened again, the Arduino counts from its restart and the session from zero.
        OpenPort("data.txt", header: false);
        Send("TIME:5000", "VALU:1", "TEMP:2", "POWR:3");
        Assert.Equal("5\t0\t1\t2\t3", File.ReadAllText(path).TrimEnd());
    }

    [Fact]
    public void ClosePortEndsTheCommunication()
    {
        OpenPort("data.txt");
        Send("TIME:12000");
        // The framework raises DataReceived on its own thread, and closing the port waits for that thread.
        var eventThread = new Thread(() => Receive("TIME:13000"));
        eventThread.Start();
        // Join waits at most 5 s so that a hung handler fails the test instead of blocking it.
        Assert.True(eventThread.Join(5000));
        Click("Close_button");
        // Lets the work queued by the handler and by closing reach the console before it is
        // checked.
        Application.DoEvents();
        Assert.StartsWith("TIME:12000", ConsoleText);
        Assert.EndsWith("Komunikace ukončena", ConsoleText);
        AssertPortControls(false);
    }
}
