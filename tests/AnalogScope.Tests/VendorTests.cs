/*
 * Exercises the vendor calibration pages and the Full auto dialog against the unit behind a Link.
 * The pages set and read offsets and gains, compute them automatically from what the monitor
 * shows, and save to the unit; the tests check the saved registers by reading link.State.
 * OpenFullAuto walks the dialog through port selection and Start, and answers the port dialog
 * through Ui.OnDialog. The two Full auto tests then either confirm the run and wait for it, or
 * cancel it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AnalogScope;
using AnalogScope.Vendor;
using Xunit;

public class VendorTests
{
    [Fact]
    public void VendorOffsetAndVoltageGainAreSetAndAutoComputed()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var vendor = Ui.Find(form, "userControlVendor");
            Ui.Monitor(form);
            Ui.Click(vendor, "buttonGetOffset");
            Assert.Equal(new[] { "0", "0", "0", "0" }, Ui.Texts(vendor, "textBoxOffset_"));
            // A successful read leaves the box in the normal color.
            Assert.Equal(Globals.NORMAL_COLOR, Ui.Find(vendor, "textBoxOffset_0").BackColor);

            Ui.Click(vendor, "buttonThrough");
            Assert.True(((CheckBox)Ui.Find(vendor, "checkBoxThrough")).Checked);
            // With through on, the channels read 15, 30, 45 and 60. Auto offset then sets each
            // offset to the negative of its reading, so all four read 0.
            Assert.True(Ui.Shows(form, 15, 30, 45, 60));
            Ui.Click(vendor, "buttonAutoOffset_All");
            Assert.Equal(new[] { "-15", "-30", "-45", "-60" }, Ui.Texts(vendor, "textBoxOffset_"));
            Assert.True(Ui.Shows(form, 0, 0, 0, 0));
            Ui.Click(vendor, "buttonThrough");
            Assert.False(((CheckBox)Ui.Find(vendor, "checkBoxThrough")).Checked);

            Link.Jig(0);
            Ui.Set(vendor, "textBoxVGain_", "2", "2", "2", "2");
            Ui.Click(vendor, "buttonSetVGain");
            // With gain 2, the readings are exactly twice 10.15, 10.3, 10.45 and 10.6; for channel
            // 0 that is 2 × 10.15 = 20.3.
            Assert.True(Ui.Shows(form, 20.3, 20.6, 20.9, 21.2));
            Ui.Click(vendor, "buttonAutoVGain_All");
            Assert.True(Ui.Shows(form, 10, 10, 10, 10));
            Ui.Click(vendor, "buttonGetVGain");
            // Auto gain brings each channel to 10, so channel 0's gain is 10 / 10.15 ≈ 0.98522,
            // compared to five decimals.
            Assert.Equal(10 / 10.15, double.Parse(Ui.Text(vendor, "textBoxVGain_0")), 5);

            Ui.Click(vendor, "buttonDipsw");
            Assert.True(((CheckBox)Ui.Find(vendor, "checkBoxDipsw")).Checked);
            Ui.Click(vendor, "buttonSave");
            Assert.True(((CheckBox)Ui.Find(vendor, "checkBoxSaveOk")).Checked);
            // After the dip switch step and the save, register 256 holds 65535 in the unit's
            // stored state.
            Assert.Contains("\"256\": 65535", System.IO.File.ReadAllText(link.State));
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void CurrentGainIsSetAndAutoComputedInCurrentMode()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var vendorI = (UserControlVendor_I)Ui.Find(form, "userControlVendor_I");
            Ui.Monitor(form);
            Link.Jig(4);
            var mode = vendorI.async_SetVend4_20mA(true);
            // async_SetVend4_20mA returns a task, and the test requires that task to finish
            // without a fault before it reads values.
            Assert.True(Ui.Until(() => mode.IsCompleted) && mode.Status == System.Threading.Tasks.TaskStatus.RanToCompletion);
            Assert.True(Ui.Shows(form, 20.315, 20.63, 20.945, 21.26));

            Ui.Click(vendorI, "buttonGetIGain");
            Assert.Equal(new[] { "1", "1", "1", "1" }, Ui.Texts(vendorI, "textBoxIGain_"));
            Ui.Click(vendorI, "buttonAutoIGain_All");
            // Auto current gain brings every channel to 20; setting the gain back to 1 restores
            // the 20.315 to 21.26 readings.
            Assert.True(Ui.Shows(form, 20, 20, 20, 20));
            Ui.Set(vendorI, "textBoxIGain_", "1", "1", "1", "1");
            Ui.Click(vendorI, "buttonSetIGain");
            Assert.True(Ui.Shows(form, 20.315, 20.63, 20.945, 21.26));

            Ui.Click(vendorI, "buttonSave");
            Assert.True(((CheckBox)Ui.Find(vendorI, "checkBoxSaveOk")).Checked);
            Assert.Empty(Ui.Messages);
        }
    }

    /// <summary>Opens Full auto from the main window and connects the jig through its dialog.</summary>
    static Form OpenFullAuto(FormMain form)
    {
        // The handler answers only the port dialog, by choosing the first device and clicking OK;
        // it returns false for any other dialog.
        Ui.OnDialog = dialog =>
        {
            if (!(dialog is SetComPort)) return false;
            ((ComboBox)Ui.Find(dialog, "comboBoxDevice")).SelectedIndex = 0;
            ((Button)Ui.Find(dialog, "buttonOK")).PerformClick();
            return true;
        };
        Ui.Click(form, "buttonFullAuto");
        // Single fails unless exactly one Full auto window is open.
        var fullAuto = Application.OpenForms.OfType<FormFullAuto>().Single();
        Ui.Click(fullAuto, "buttonCommPort");
        Assert.Equal("analogscope-jig", Ui.Text(fullAuto, "textBoxFtdi"));
        Assert.Equal("analogscope-jig", AnalogScope.Properties.Settings.Default.FtdiDeviceName);
        Ui.Click(fullAuto, "buttonStart");
        // While the run waits for OK, the main tabs are disabled and the dip switch box is
        // checked.
        Assert.True(Ui.Until(() => Ui.Find(fullAuto, "buttonOK").Enabled));
        Assert.False(Ui.Find(form, "tabControl").Enabled);
        Assert.True(((CheckBox)Ui.Find(form, "checkBoxDipsw")).Checked);
        return fullAuto;
    }

    [Fact]
    public void FullAutoCalibratesAndCopiesTheFourVerificationRows()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            Ui.Monitor(form);
            // A unit left in 4-20 mA mode must be switched back for the voltage steps.
            var mode = ((UserControlVendor_I)Ui.Find(form, "userControlVendor_I")).async_SetVend4_20mA(true);
            Ui.Until(() => mode.IsCompleted);
            var fullAuto = OpenFullAuto(form);
            Ui.Click(fullAuto, "buttonOK");
            // The full run may take up to 90 s; Start becoming enabled again marks its end, and
            // the green status marks success.
            Assert.True(Ui.Until(() => Ui.Find(fullAuto, "buttonStart").Enabled, 90000));
            Assert.Equal(Color.Green, Ui.Find(fullAuto, "textBoxStatus").ForeColor);

            var expected = new[] { 0.0, 10, -10, 20 };
            var rows = Ui.Text(fullAuto, "textBoxValues").Split(new[] { "\r\n" }, StringSplitOptions.None);
            var copied = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(4, rows.Length);
            for (int r = 0; r < 4; r++)
            {
                Assert.Equal(rows[r].Replace("  ", "\t"), copied[r]);
                // Row r must read 0, 10, -10 and 20 in turn, to three decimals, and its clipboard
                // copy matches it with double spaces turned into tabs.
                Assert.All(copied[r].Split('\t').Select(double.Parse), v => Assert.Equal(expected[r], v, 3));
            }
            Assert.True(Ui.Find(form, "tabControl").Enabled);
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void CancelDuringTheDipSwitchCheckStopsTheRun()
    {
        using (var link = new Link())
        {
            var form = Ui.Open(link);
            var fullAuto = OpenFullAuto(form);
            // Cancelling at the dip switch step ends the run in red, with the dip switch
            // unchecked, the tabs enabled again and no values written.
            Ui.Click(fullAuto, "buttonCancel");
            Assert.True(Ui.Until(() => Ui.Find(fullAuto, "buttonStart").Enabled));
            Assert.Equal(Color.Red, Ui.Find(fullAuto, "textBoxStatus").ForeColor);
            Assert.False(((CheckBox)Ui.Find(form, "checkBoxDipsw")).Checked);
            Assert.True(Ui.Find(form, "tabControl").Enabled);
            Assert.Equal("", Ui.Text(fullAuto, "textBoxValues"));
        }
    }
}
