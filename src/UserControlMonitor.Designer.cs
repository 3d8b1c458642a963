namespace AnalogScope
{
    partial class UserControlMonitor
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxValue_0 = new System.Windows.Forms.TextBox();
            this.textBoxValue_1 = new System.Windows.Forms.TextBox();
            this.textBoxValue_2 = new System.Windows.Forms.TextBox();
            this.textBoxValue_3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxViewMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.checkBoxStart = new System.Windows.Forms.CheckBox();
            this.timerMonitor = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ch1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "ch2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(253, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "ch3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(339, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "ch4";
            // 
            // textBoxValue_0
            // 
            this.textBoxValue_0.Location = new System.Drawing.Point(53, 20);
            this.textBoxValue_0.Name = "textBoxValue_0";
            this.textBoxValue_0.Size = new System.Drawing.Size(80, 19);
            this.textBoxValue_0.TabIndex = 4;
            this.textBoxValue_0.ReadOnly = true;
            this.textBoxValue_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxValue_1
            // 
            this.textBoxValue_1.Location = new System.Drawing.Point(139, 20);
            this.textBoxValue_1.Name = "textBoxValue_1";
            this.textBoxValue_1.Size = new System.Drawing.Size(80, 19);
            this.textBoxValue_1.TabIndex = 5;
            this.textBoxValue_1.ReadOnly = true;
            this.textBoxValue_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxValue_2
            // 
            this.textBoxValue_2.Location = new System.Drawing.Point(225, 20);
            this.textBoxValue_2.Name = "textBoxValue_2";
            this.textBoxValue_2.Size = new System.Drawing.Size(80, 19);
            this.textBoxValue_2.TabIndex = 6;
            this.textBoxValue_2.ReadOnly = true;
            this.textBoxValue_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxValue_3
            // 
            this.textBoxValue_3.Location = new System.Drawing.Point(311, 20);
            this.textBoxValue_3.Name = "textBoxValue_3";
            this.textBoxValue_3.Size = new System.Drawing.Size(80, 19);
            this.textBoxValue_3.TabIndex = 7;
            this.textBoxValue_3.ReadOnly = true;
            this.textBoxValue_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "view";
            // 
            // comboBoxViewMode
            // 
            this.comboBoxViewMode.Location = new System.Drawing.Point(53, 49);
            this.comboBoxViewMode.Name = "comboBoxViewMode";
            this.comboBoxViewMode.Size = new System.Drawing.Size(110, 20);
            this.comboBoxViewMode.TabIndex = 9;
            this.comboBoxViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "interval[ms]";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(259, 49);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(60, 19);
            this.textBoxInterval.TabIndex = 11;
            this.textBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxInterval.TextChanged += new System.EventHandler(this.textBoxInterval_TextChanged);
            // 
            // checkBoxStart
            // 
            this.checkBoxStart.Location = new System.Drawing.Point(340, 50);
            this.checkBoxStart.Name = "checkBoxStart";
            this.checkBoxStart.Size = new System.Drawing.Size(60, 19);
            this.checkBoxStart.TabIndex = 12;
            this.checkBoxStart.Text = "Start";
            this.checkBoxStart.UseVisualStyleBackColor = true;
            this.checkBoxStart.CheckedChanged += new System.EventHandler(this.checkBoxStart_CheckedChanged);
            // 
            // timerMonitor
            // 
            this.timerMonitor.Interval = 500;
            this.timerMonitor.Tick += new System.EventHandler(this.timerMonitor_Tick);
            // 
            // UserControlMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxValue_0);
            this.Controls.Add(this.textBoxValue_1);
            this.Controls.Add(this.textBoxValue_2);
            this.Controls.Add(this.textBoxValue_3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxViewMode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxInterval);
            this.Controls.Add(this.checkBoxStart);
            this.Name = "UserControlMonitor";
            this.Size = new System.Drawing.Size(536, 76);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxValue_0;
        private System.Windows.Forms.TextBox textBoxValue_1;
        private System.Windows.Forms.TextBox textBoxValue_2;
        private System.Windows.Forms.TextBox textBoxValue_3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxViewMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.CheckBox checkBoxStart;
        private System.Windows.Forms.Timer timerMonitor;
    }
}
