namespace AnalogScope
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panelConnection = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxBitrate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonFullAuto = new System.Windows.Forms.Button();
            this.userControlMonitor = new AnalogScope.UserControlMonitor();
            this.userControlControl = new AnalogScope.UserControlControl();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.userControlSetup = new AnalogScope.UserControlSetup();
            this.tabPageScaling = new System.Windows.Forms.TabPage();
            this.userControlScaling = new AnalogScope.UserControlScaling();
            this.tabPageVendor = new System.Windows.Forms.TabPage();
            this.userControlVendor = new AnalogScope.Vendor.UserControlVendor();
            this.tabPageVendor_I = new System.Windows.Forms.TabPage();
            this.userControlVendor_I = new AnalogScope.Vendor.UserControlVendor_I();
            this.panelConnection.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tabPageScaling.SuspendLayout();
            this.tabPageVendor.SuspendLayout();
            this.tabPageVendor_I.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelConnection
            // 
            this.panelConnection.Controls.Add(this.label1);
            this.panelConnection.Controls.Add(this.comboBoxPort);
            this.panelConnection.Controls.Add(this.label2);
            this.panelConnection.Controls.Add(this.comboBoxBitrate);
            this.panelConnection.Controls.Add(this.label3);
            this.panelConnection.Controls.Add(this.textBoxAddress);
            this.panelConnection.Controls.Add(this.buttonConnect);
            this.panelConnection.Controls.Add(this.buttonFullAuto);
            this.panelConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConnection.Location = new System.Drawing.Point(0, 0);
            this.panelConnection.Name = "panelConnection";
            this.panelConnection.Size = new System.Drawing.Size(584, 30);
            this.panelConnection.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "port";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new System.Drawing.Point(36, 5);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(150, 20);
            this.comboBoxPort.TabIndex = 1;
            this.comboBoxPort.FormattingEnabled = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "bitrate";
            // 
            // comboBoxBitrate
            // 
            this.comboBoxBitrate.Items.AddRange(new object[] {
            "300", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400"});
            this.comboBoxBitrate.Location = new System.Drawing.Point(237, 5);
            this.comboBoxBitrate.Name = "comboBoxBitrate";
            this.comboBoxBitrate.Size = new System.Drawing.Size(80, 20);
            this.comboBoxBitrate.TabIndex = 3;
            this.comboBoxBitrate.FormattingEnabled = true;
            this.comboBoxBitrate.Text = "9600";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(323, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "address";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(374, 5);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(40, 19);
            this.textBoxAddress.TabIndex = 5;
            this.textBoxAddress.Text = "1";
            this.textBoxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(420, 3);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 6;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonFullAuto
            // 
            this.buttonFullAuto.Location = new System.Drawing.Point(501, 3);
            this.buttonFullAuto.Name = "buttonFullAuto";
            this.buttonFullAuto.Size = new System.Drawing.Size(75, 23);
            this.buttonFullAuto.TabIndex = 7;
            this.buttonFullAuto.Text = "Full auto";
            this.buttonFullAuto.UseVisualStyleBackColor = true;
            this.buttonFullAuto.Click += new System.EventHandler(this.buttonFullAuto_Click);
            // 
            // userControlMonitor
            // 
            this.userControlMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlMonitor.Location = new System.Drawing.Point(0, 30);
            this.userControlMonitor.Name = "userControlMonitor";
            this.userControlMonitor.Size = new System.Drawing.Size(584, 76);
            this.userControlMonitor.TabIndex = 1;
            // 
            // userControlControl
            // 
            this.userControlControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControlControl.Location = new System.Drawing.Point(0, 106);
            this.userControlControl.Name = "userControlControl";
            this.userControlControl.Size = new System.Drawing.Size(584, 32);
            this.userControlControl.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSetup);
            this.tabControl.Controls.Add(this.tabPageScaling);
            this.tabControl.Controls.Add(this.tabPageVendor);
            this.tabControl.Controls.Add(this.tabPageVendor_I);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 138);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(584, 294);
            this.tabControl.TabIndex = 3;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.userControlSetup);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Size = new System.Drawing.Size(576, 268);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // userControlSetup
            // 
            this.userControlSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlSetup.Location = new System.Drawing.Point(3, 3);
            this.userControlSetup.Name = "userControlSetup";
            this.userControlSetup.Size = new System.Drawing.Size(570, 262);
            this.userControlSetup.TabIndex = 0;
            // 
            // tabPageScaling
            // 
            this.tabPageScaling.Controls.Add(this.userControlScaling);
            this.tabPageScaling.Location = new System.Drawing.Point(4, 22);
            this.tabPageScaling.Name = "tabPageScaling";
            this.tabPageScaling.Size = new System.Drawing.Size(576, 268);
            this.tabPageScaling.TabIndex = 1;
            this.tabPageScaling.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScaling.Text = "Scaling";
            this.tabPageScaling.UseVisualStyleBackColor = true;
            // 
            // userControlScaling
            // 
            this.userControlScaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlScaling.Location = new System.Drawing.Point(3, 3);
            this.userControlScaling.Name = "userControlScaling";
            this.userControlScaling.Size = new System.Drawing.Size(570, 262);
            this.userControlScaling.TabIndex = 0;
            // 
            // tabPageVendor
            // 
            this.tabPageVendor.Controls.Add(this.userControlVendor);
            this.tabPageVendor.Location = new System.Drawing.Point(4, 22);
            this.tabPageVendor.Name = "tabPageVendor";
            this.tabPageVendor.Size = new System.Drawing.Size(576, 268);
            this.tabPageVendor.TabIndex = 2;
            this.tabPageVendor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVendor.Text = "Vendor";
            this.tabPageVendor.UseVisualStyleBackColor = true;
            // 
            // userControlVendor
            // 
            this.userControlVendor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVendor.Location = new System.Drawing.Point(3, 3);
            this.userControlVendor.Name = "userControlVendor";
            this.userControlVendor.Size = new System.Drawing.Size(570, 262);
            this.userControlVendor.TabIndex = 0;
            // 
            // tabPageVendor_I
            // 
            this.tabPageVendor_I.Controls.Add(this.userControlVendor_I);
            this.tabPageVendor_I.Location = new System.Drawing.Point(4, 22);
            this.tabPageVendor_I.Name = "tabPageVendor_I";
            this.tabPageVendor_I.Size = new System.Drawing.Size(576, 268);
            this.tabPageVendor_I.TabIndex = 3;
            this.tabPageVendor_I.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVendor_I.Text = "Vendor(I)";
            this.tabPageVendor_I.UseVisualStyleBackColor = true;
            // 
            // userControlVendor_I
            // 
            this.userControlVendor_I.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlVendor_I.Location = new System.Drawing.Point(3, 3);
            this.userControlVendor_I.Name = "userControlVendor_I";
            this.userControlVendor_I.Size = new System.Drawing.Size(570, 262);
            this.userControlVendor_I.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 450);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.userControlControl);
            this.Controls.Add(this.userControlMonitor);
            this.Controls.Add(this.panelConnection);
            this.Name = "FormMain";
            this.Text = "AnalogScope";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.panelConnection.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageScaling.ResumeLayout(false);
            this.tabPageVendor.ResumeLayout(false);
            this.tabPageVendor_I.ResumeLayout(false);
            this.panelConnection.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelConnection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxBitrate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonFullAuto;
        private AnalogScope.UserControlMonitor userControlMonitor;
        private AnalogScope.UserControlControl userControlControl;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageSetup;
        private AnalogScope.UserControlSetup userControlSetup;
        private System.Windows.Forms.TabPage tabPageScaling;
        private AnalogScope.UserControlScaling userControlScaling;
        private System.Windows.Forms.TabPage tabPageVendor;
        private AnalogScope.Vendor.UserControlVendor userControlVendor;
        private System.Windows.Forms.TabPage tabPageVendor_I;
        private AnalogScope.Vendor.UserControlVendor_I userControlVendor_I;
    }
}
