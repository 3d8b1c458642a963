/*
 * Drives the whole application through its window, as a user would, against the unit behind a
 * Link. Ui.Open connects a form to that link, Ui.Monitor starts the live readings, and Ui.Shows
 * compares the four channel values the form displays. Link.Jig switches what the unit reads, so
 * each test sets a jig step, pumps messages or waits, and then checks the four values. Where no
 * error is expected, a test ends by asserting that Ui.Messages is empty.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AnalogScope;
using Xunit;

public class MainTests
{
    [Fact]
    public void MainOpensTheMainWindowAndReturnsWhenItCloses()
    {
        // Main is reached through the assembly entry point and runs on its own thread, so the test
        // thread stays free to poll for the window and then wait for Main to return.
        var main = new Thread(() => typeof(FormMain).Assembly.EntryPoint.Invoke(null, null));
        // Windows Forms needs a single-threaded apartment for its message loop, so the thread must
        // be set to STA before Start.
        main.SetApartmentState(ApartmentState.STA);
        main.Start();
        FormMain form = null;
        // The window is taken from Application.OpenForms once it exists and is visible; Ui.Until
        // gives false if that does not happen in time.
        Assert.True(Ui.Until(() => (form = Application.OpenForms.OfType<FormMain>().FirstOrDefault()) != null && form.Visible));
        Assert.Equal(new[] { "Setup", "Scaling", "Vendor", "Vendor(I)" }, ((TabControl)Ui.Find(form, "tabControl")).TabPages.Cast<TabPage>().Select(p => p.Text));
        // As when the jig was connected: closing saves it, and the references that the vendor
        // pages load at the next start keep their values.
        var settings = AnalogScope.Properties.Settings.Default;
        settings.FtdiDeviceName = "analogscope-jig";
        // Close has to run on the form's own thread, hence Invoke; closing the main form ends its
        // message loop, so Main can return.
        form.Invoke(new MethodInvoker(form.Close));
        // Join waits at most 5000 ms and gives false if Main is still running.
        Assert.True(main.Join(5000));
        // Reload drops the in-memory values and reads back what was stored, so the assert sees
        // only what closing persisted.
        settings.Reload();
        Assert.Equal(new[] { "analogscope-jig", "10", "20" }, new[] { settings.FtdiDeviceName, settings.RefVolt_0, settings.RefmA_0 });
    }

    [Fact]
    public void ConnectReadsTheUnitAndDisconnectReleasesThePort()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            // Ui.Open leaves the form already connected, which the button shows by offering
            // Disconnect.
            Assert.Equal("Disconnect", Ui.Text(form, "buttonConnect"));
            Ui.Monitor(form);
            // Before any Link.Jig call, the four channels read 0.015, 0.030, 0.045 and 0.060.
            Assert.True(Ui.Shows(form, 0.015, 0.030, 0.045, 0.060));

            // One button toggles the connection, and its label names the next action.
            Ui.Click(form, "buttonConnect");
            Assert.Equal("Connect", Ui.Text(form, "buttonConnect"));
            Ui.Click(form, "buttonConnect");
            Assert.Equal("Disconnect", Ui.Text(form, "buttonConnect"));
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void MonitorFollowsTheJigAndShowsTheChosenStatistic()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var monitor = Ui.Monitor(form);
            Link.Jig(0);
            // After Jig(0), every channel reads a little above ten, and the display follows it
            // while the monitor runs.
            Assert.True(Ui.Shows(form, 10.165, 10.33, 10.495, 10.66));
            // ValueText gives the same text as channel 2's box on the form.
            Assert.Equal(Ui.Text(form, "textBoxValue_2"), monitor.ValueText(2));

            // In max mode the display keeps the largest reading, so the negative Jig(2) readings
            // leave the Jig(0) values shown; min mode then shows the negative ones.
            monitor.ViewMode = "max";
            Link.Jig(2);
            Ui.Pump(500);
            Assert.True(Ui.Shows(form, 10.165, 10.33, 10.495, 10.66));
            monitor.ViewMode = "min";
            Assert.True(Ui.Shows(form, -10.135, -10.27, -10.405, -10.54));

            // With Start off, the monitor stops updating, so the min values survive Jig(1).
            monitor.Start = false;
            Link.Jig(1);
            Ui.Pump(500);
            Assert.True(Ui.Shows(form, -10.135, -10.27, -10.405, -10.54));
        }
    }

    [Fact]
    public void ControlStartsWithACountOrFreeRunAndStops()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var control = Ui.Find(form, "userControlControl");
            // With a count of 2 entered, the box still holds 2 after Start.
            Ui.Find(control, "textBoxCount").Text = "2";
            Ui.Click(control, "buttonStart");
            Assert.Equal("2", Ui.Text(control, "textBoxCount"));
            var monitor = Ui.Monitor(form);
            Ui.Pump(500);
            // avrg_last shows the same 0.015 to 0.060 values as the untouched jig.
            monitor.ViewMode = "avrg_last";
            Assert.True(Ui.Shows(form, 0.015, 0.030, 0.045, 0.060));

            // An empty count starts a free run, and the control writes -1 back into the box.
            Ui.Find(control, "textBoxCount").Text = "";
            Ui.Click(control, "buttonStart");
            Assert.Equal("-1", Ui.Text(control, "textBoxCount"));
            Link.Jig(0);
            Ui.Pump(500);
            // After Stop, max_last still shows the Jig(0) values read during the free run.
            Ui.Click(control, "buttonStop");
            monitor.ViewMode = "max_last";
            Assert.True(Ui.Shows(form, 10.165, 10.33, 10.495, 10.66));
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void SetupSetsEachRowReadsItBackAndSaves()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var setup = Ui.Find(form, "userControlSetup");
            // Ui.Set fills the four controls whose names are this prefix plus a channel index, in
            // order from channel 0.
            Ui.Set(setup, "comboBoxSignalMode_", "Read", "Free", "Interval", "Read");
            Ui.Click(setup, "buttonSetSignal");
            Ui.Find(setup, "textBoxAddress").Text = "5";
            Ui.Click(setup, "buttonSetAddress");
            Ui.Find(setup, "comboBoxMode").Text = "High speed";
            Ui.Find(setup, "textBoxInterval").Text = "500";
            Ui.Find(setup, "comboBoxUnit").Text = "ms";
            Ui.Click(setup, "buttonSetInterval");
            Ui.Find(setup, "comboBoxBitrate").Text = "19200";
            Ui.Click(setup, "buttonSetBitrate");

            // Each Get reads the unit's value back into the matching controls.
            Ui.Click(setup, "buttonGetSignal");
            Ui.Click(setup, "buttonGetAddress");
            Ui.Click(setup, "buttonGetInterval");
            Ui.Click(setup, "buttonGetBitrate");
            Assert.Equal(new[] { "Read", "Free", "Interval", "Read" }, Ui.Texts(setup, "comboBoxSignalMode_"));
            Assert.Equal("5", Ui.Text(setup, "textBoxAddress"));
            Assert.Equal(new[] { "High speed", "500", "ms" }, new[] { "comboBoxMode", "textBoxInterval", "comboBoxUnit" }.Select(n => Ui.Text(setup, n)));
            Assert.Equal("19200", Ui.Text(setup, "comboBoxBitrate"));

            Ui.Click(setup, "buttonSave");
            Assert.True(((CheckBox)Ui.Find(setup, "checkBoxSaveOk")).Checked);
            // The unit stores them as the register map says: interval in 25 ms units, bitrate / 100.
            var state = File.ReadAllText(link.State);
            // Worked from the entries: 500 ms / 25 = 20 in register 1, 19200 / 100 = 192 in
            // register 20, and address 5 in register 19.
            foreach (var register in new[] { "\"1\": 20", "\"19\": 5", "\"20\": 192", "\"21\": 1", "\"22\": 1", "\"23\": 2", "\"24\": 0" })
            {
                Assert.Contains(register, state);
            }
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void ScalingSetsTheUserOffsetAndGainThatTheReadingsUse()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var scaling = Ui.Find(form, "userControlScaling");
            Ui.Set(scaling, "textBoxOffset_", "1", "2", "3", "4");
            Ui.Click(scaling, "buttonSetOffset");
            Ui.Set(scaling, "textBoxGain_", "2", "2", "2", "2");
            Ui.Click(scaling, "buttonSetGain");
            Ui.Click(scaling, "buttonGetOffset");
            Ui.Click(scaling, "buttonGetGain");
            Assert.Equal(new[] { "1", "2", "3", "4" }, Ui.Texts(scaling, "textBoxOffset_"));
            Assert.Equal(new[] { "2", "2", "2", "2" }, Ui.Texts(scaling, "textBoxGain_"));

            Ui.Monitor(form);
            // Each reading is gain times the untouched value plus the offset: channel 0 gives 2 ×
            // 0.015 + 1 = 1.03, and channel 3 gives 2 × 0.060 + 4 = 4.12.
            Assert.True(Ui.Shows(form, 1.03, 2.06, 3.09, 4.12));
            Assert.Empty(Ui.Messages);
        }
    }
}
