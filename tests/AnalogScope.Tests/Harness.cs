using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AnalogScope;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A socat pty pair in its own folder: Port is the program's end, Far the other one. With a unit,
/// stubs/analog_unit.py answers on Far and reads the jig from the FTD2XX_PINS file.
/// </summary>
sealed class Link : IDisposable
{
    public static readonly string Root = FindRoot();
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "analogscope-" + Guid.NewGuid().ToString("N"));
    public string Port { get { return Path.Combine(Dir, "port"); } }
    public string Far { get { return Path.Combine(Dir, "far"); } }
    public string State { get { return Path.Combine(Dir, "unit.json"); } }
    public static string Pins { get { return Environment.GetEnvironmentVariable("FTD2XX_PINS"); } }
    readonly List<Process> m_processes = new List<Process>();

    public Link(bool unit = true)
    {
        Directory.CreateDirectory(Dir);
        File.Delete(Pins);
        Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Port, Far));
        Ui.Until(() => File.Exists(Far) && File.Exists(Port));
        if (unit)
        {
            Start("python3", string.Format("{0}/stubs/analog_unit.py {1} {2} {3}", Root, Far, Pins, State));
        }
    }

    /// <summary>The jig's pins: 1 shorted, 2 -10 V, 4 20 mA, 0 +10 V.</summary>
    public static void Jig(int pins)
    {
        File.WriteAllText(Pins, pins + "\n");
    }

    void Start(string file, string args)
    {
        m_processes.Add(Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }));
    }

    static string FindRoot()
    {
        var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        return dir;
    }

    public void Dispose()
    {
        Ui.CloseAll();
        foreach (var p in m_processes)
        {
            p.Kill();
            p.WaitForExit();
        }
        Directory.Delete(Dir, true);
    }
}

/// <summary>
/// Drives FormMain as a user does: by designer names, Text and PerformClick, with the message
/// loop pumped until the expected text shows. Every MessageBox is closed and its text recorded.
/// </summary>
static class Ui
{
    public static readonly List<string> Messages = new List<string>();
    /// <summary>Handles a modal dialog other than a MessageBox; returns true when it did.</summary>
    public static Func<Form, bool> OnDialog = f => false;
    static System.Windows.Forms.Timer s_modal;

    public static FormMain Open(Link link = null, string address = "1")
    {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        CloseAll();
        Messages.Clear();
        OnDialog = f => false;
        if (s_modal == null)
        {
            s_modal = new System.Windows.Forms.Timer { Interval = 100 };
            s_modal.Tick += (s, e) => CloseModal();
            s_modal.Start();
        }
        var form = new FormMain();
        form.Show();
        if (link != null)
        {
            var row = Find(form, "panelConnection");
            Find(row, "comboBoxPort").Text = link.Port;
            Find(row, "textBoxAddress").Text = address;
            Click(row, "buttonConnect");
        }
        Pump(100);
        return form;
    }

    /// <summary>
    /// Closes every window as a user would, so that FormMain disconnects and stops its polling
    /// thread; Dispose alone would not.
    /// </summary>
    public static void CloseAll()
    {
        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Close();
        }
    }

    static void CloseModal()
    {
        foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
        {
            if (OnDialog(form))
            {
                continue;
            }
            // The message text is held in a private field of Mono's message box form.
            Messages.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form))));
            form.Close();
        }
    }

    public static Control Find(Control root, string name)
    {
        return root.Controls.Find(name, true).Single();
    }

    public static string Text(Control root, string name)
    {
        return Find(root, name).Text;
    }

    public static string[] Texts(Control root, string prefix)
    {
        return Enumerable.Range(0, 4).Select(i => Text(root, prefix + i)).ToArray();
    }

    public static void Set(Control root, string prefix, params string[] texts)
    {
        for (int i = 0; i < texts.Length; i++)
        {
            Find(root, prefix + i).Text = texts[i];
        }
    }

    /// <summary>Selects the tab page that holds the button, as a user would, then clicks it.</summary>
    public static void Click(Control root, string name)
    {
        var button = (Button)Find(root, name);
        for (Control c = button; c != null; c = c.Parent)
        {
            var page = c as TabPage;
            if (page != null)
            {
                ((TabControl)page.Parent).SelectedTab = page;
            }
        }
        Application.DoEvents();
        button.PerformClick();
        Application.DoEvents();
    }

    public static bool Until(Func<bool> done, int ms = 5000)
    {
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.ElapsedMilliseconds > ms)
            {
                return false;
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    public static void Pump(int ms)
    {
        Until(() => false, ms);
    }

    public static float[] Values(Control root, string prefix)
    {
        return Texts(root, prefix).Select(float.Parse).ToArray();
    }

    /// <summary>Starts the monitor on the instantaneous readings, polling every 100 ms.</summary>
    public static UserControlMonitor Monitor(FormMain form, string viewMode = "inst")
    {
        var monitor = (UserControlMonitor)Find(form, "userControlMonitor");
        monitor.ViewMode = viewMode;
        monitor.Interval = 100;
        monitor.Start = true;
        return monitor;
    }

    /// <summary>Waits until the monitor shows about these four values.</summary>
    public static bool Shows(FormMain form, params double[] expected)
    {
        return Until(() => Texts(form, "textBoxValue_").All(t => t != "")
            && Values(form, "textBoxValue_").Zip(expected, (v, x) => Math.Abs(v - x) < 0.002).All(ok => ok));
    }
}
