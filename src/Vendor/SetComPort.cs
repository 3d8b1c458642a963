/*
 * The dialog fills a drop-down list with the description of each FTDI device the driver reports
 * and preselects the given name. It returns the chosen text through DeviceName, and OK and Cancel
 * close it with their DialogResult.
 */
using System;
using System.Windows.Forms;
using FTD2XX_NET;

namespace AnalogScope.Vendor
{
    /// <summary>
    /// Picks the jig among the FTDI devices present, by description.
    /// </summary>
    public class SetComPort : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxDevice;
        private Button buttonOK;
        private Button buttonCancel;

        public SetComPort(string deviceName)
        {
            InitializeComponent();

            var ftdi = new FTDI();
            uint count = 0;
            // A failed count or a count of zero devices leaves the list empty.
            if (ftdi.GetNumberOfDevices(ref count) == FTDI.FT_STATUS.FT_OK && count > 0)
            {
                var list = new FTDI.FT_DEVICE_INFO_NODE[count];
                if (ftdi.GetDeviceList(list) == FTDI.FT_STATUS.FT_OK)
                {
                    foreach (var node in list)
                    {
                        comboBoxDevice.Items.Add(node.Description);
                    }
                }
            }
            comboBoxDevice.SelectedItem = deviceName;
        }

        public string DeviceName
        {
            // With the DropDownList style, this is the selected description, or an empty string
            // when none is chosen.
            get { return comboBoxDevice.Text; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxDevice = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice.Location = new System.Drawing.Point(13, 13);
            this.comboBoxDevice.Name = "comboBoxDevice";
            this.comboBoxDevice.Size = new System.Drawing.Size(309, 20);
            this.comboBoxDevice.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(166, 45);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(247, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SetComPort
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(334, 80);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SetComPort";
            this.Text = "治具基板接続";
            this.ResumeLayout(false);

        }
    }
}
