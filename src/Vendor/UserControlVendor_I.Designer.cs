namespace AnalogScope.Vendor
{
    partial class UserControlVendor_I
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAutoIGain_2 = new System.Windows.Forms.Button();
            this.buttonAutoIGain_1 = new System.Windows.Forms.Button();
            this.buttonAutoIGain_All = new System.Windows.Forms.Button();
            this.buttonAutoIGain_3 = new System.Windows.Forms.Button();
            this.buttonAutoIGain_0 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxRefmA_0 = new System.Windows.Forms.TextBox();
            this.buttonSetIGain = new System.Windows.Forms.Button();
            this.buttonGetIGain = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxIGain_0 = new System.Windows.Forms.TextBox();
            this.textBoxIGain_3 = new System.Windows.Forms.TextBox();
            this.textBoxIGain_2 = new System.Windows.Forms.TextBox();
            this.textBoxIGain_1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxSaveOk = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoIGain_2, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoIGain_1, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoIGain_All, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoIGain_3, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonAutoIGain_0, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRefmA_0, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonSetIGain, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonGetIGain, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIGain_0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIGain_3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIGain_2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIGain_1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(536, 105);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonAutoIGain_2
            // 
            this.buttonAutoIGain_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAutoIGain_2.Location = new System.Drawing.Point(225, 69);
            this.buttonAutoIGain_2.Name = "buttonAutoIGain_2";
            this.buttonAutoIGain_2.Size = new System.Drawing.Size(80, 23);
            this.buttonAutoIGain_2.TabIndex = 38;
            this.buttonAutoIGain_2.Text = "Auto";
            this.buttonAutoIGain_2.UseVisualStyleBackColor = true;
            this.buttonAutoIGain_2.Click += new System.EventHandler(this.buttonAutoIGain_2_Click);
            // 
            // buttonAutoIGain_1
            // 
            this.buttonAutoIGain_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAutoIGain_1.Location = new System.Drawing.Point(139, 69);
            this.buttonAutoIGain_1.Name = "buttonAutoIGain_1";
            this.buttonAutoIGain_1.Size = new System.Drawing.Size(80, 23);
            this.buttonAutoIGain_1.TabIndex = 37;
            this.buttonAutoIGain_1.Text = "Auto";
            this.buttonAutoIGain_1.UseVisualStyleBackColor = true;
            this.buttonAutoIGain_1.Click += new System.EventHandler(this.buttonAutoIGain_1_Click);
            // 
            // buttonAutoIGain_All
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonAutoIGain_All, 2);
            this.buttonAutoIGain_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAutoIGain_All.Location = new System.Drawing.Point(397, 69);
            this.buttonAutoIGain_All.Name = "buttonAutoIGain_All";
            this.buttonAutoIGain_All.Size = new System.Drawing.Size(136, 23);
            this.buttonAutoIGain_All.TabIndex = 36;
            this.buttonAutoIGain_All.Text = "All ch";
            this.buttonAutoIGain_All.UseVisualStyleBackColor = true;
            this.buttonAutoIGain_All.Click += new System.EventHandler(this.buttonAutoIGain_All_Click);
            // 
            // buttonAutoIGain_3
            // 
            this.buttonAutoIGain_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAutoIGain_3.Location = new System.Drawing.Point(311, 69);
            this.buttonAutoIGain_3.Name = "buttonAutoIGain_3";
            this.buttonAutoIGain_3.Size = new System.Drawing.Size(80, 23);
            this.buttonAutoIGain_3.TabIndex = 35;
            this.buttonAutoIGain_3.Text = "Auto";
            this.buttonAutoIGain_3.UseVisualStyleBackColor = true;
            this.buttonAutoIGain_3.Click += new System.EventHandler(this.buttonAutoIGain_3_Click);
            // 
            // buttonAutoIGain_0
            // 
            this.buttonAutoIGain_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAutoIGain_0.Location = new System.Drawing.Point(53, 69);
            this.buttonAutoIGain_0.Name = "buttonAutoIGain_0";
            this.buttonAutoIGain_0.Size = new System.Drawing.Size(80, 23);
            this.buttonAutoIGain_0.TabIndex = 34;
            this.buttonAutoIGain_0.Text = "Auto";
            this.buttonAutoIGain_0.UseVisualStyleBackColor = true;
            this.buttonAutoIGain_0.Click += new System.EventHandler(this.buttonAutoIGain_0_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 25);
            this.label8.TabIndex = 33;
            this.label8.Text = "ref[mA]";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxRefmA_0
            // 
            this.textBoxRefmA_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxRefmA_0, 4);
            this.textBoxRefmA_0.Location = new System.Drawing.Point(53, 44);
            this.textBoxRefmA_0.Name = "textBoxRefmA_0";
            this.textBoxRefmA_0.Size = new System.Drawing.Size(338, 19);
            this.textBoxRefmA_0.TabIndex = 32;
            this.textBoxRefmA_0.Text = "20";
            this.textBoxRefmA_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxRefmA_0.TextChanged += new System.EventHandler(this.textBoxRefmA_0_TextChanged);
            // 
            // buttonSetIGain
            // 
            this.buttonSetIGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSetIGain.Location = new System.Drawing.Point(468, 15);
            this.buttonSetIGain.Name = "buttonSetIGain";
            this.buttonSetIGain.Size = new System.Drawing.Size(65, 23);
            this.buttonSetIGain.TabIndex = 24;
            this.buttonSetIGain.Text = "Set";
            this.buttonSetIGain.UseVisualStyleBackColor = true;
            this.buttonSetIGain.Click += new System.EventHandler(this.buttonSetIGain_Click);
            // 
            // buttonGetIGain
            // 
            this.buttonGetIGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonGetIGain.Location = new System.Drawing.Point(397, 15);
            this.buttonGetIGain.Name = "buttonGetIGain";
            this.buttonGetIGain.Size = new System.Drawing.Size(65, 23);
            this.buttonGetIGain.TabIndex = 23;
            this.buttonGetIGain.Text = "Get";
            this.buttonGetIGain.UseVisualStyleBackColor = true;
            this.buttonGetIGain.Click += new System.EventHandler(this.buttonGetIGain_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 29);
            this.label7.TabIndex = 18;
            this.label7.Text = "gain(i)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxIGain_0
            // 
            this.textBoxIGain_0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxIGain_0.Location = new System.Drawing.Point(53, 17);
            this.textBoxIGain_0.Name = "textBoxIGain_0";
            this.textBoxIGain_0.Size = new System.Drawing.Size(80, 19);
            this.textBoxIGain_0.TabIndex = 19;
            this.textBoxIGain_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIGain_0.TextChanged += new System.EventHandler(this.textBoxIGain_0_TextChanged);
            // 
            // textBoxIGain_3
            // 
            this.textBoxIGain_3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxIGain_3.Location = new System.Drawing.Point(311, 17);
            this.textBoxIGain_3.Name = "textBoxIGain_3";
            this.textBoxIGain_3.Size = new System.Drawing.Size(80, 19);
            this.textBoxIGain_3.TabIndex = 22;
            this.textBoxIGain_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIGain_3.TextChanged += new System.EventHandler(this.textBoxIGain_3_TextChanged);
            // 
            // textBoxIGain_2
            // 
            this.textBoxIGain_2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxIGain_2.Location = new System.Drawing.Point(225, 17);
            this.textBoxIGain_2.Name = "textBoxIGain_2";
            this.textBoxIGain_2.Size = new System.Drawing.Size(80, 19);
            this.textBoxIGain_2.TabIndex = 21;
            this.textBoxIGain_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIGain_2.TextChanged += new System.EventHandler(this.textBoxIGain_2_TextChanged);
            // 
            // textBoxIGain_1
            // 
            this.textBoxIGain_1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxIGain_1.Location = new System.Drawing.Point(139, 17);
            this.textBoxIGain_1.Name = "textBoxIGain_1";
            this.textBoxIGain_1.Size = new System.Drawing.Size(80, 19);
            this.textBoxIGain_1.TabIndex = 20;
            this.textBoxIGain_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIGain_1.TextChanged += new System.EventHandler(this.textBoxIGain_1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(53, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ch1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(139, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "ch2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(225, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "ch3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(311, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "ch4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(458, 192);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkBoxSaveOk
            // 
            this.checkBoxSaveOk.AutoCheck = false;
            this.checkBoxSaveOk.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSaveOk.Location = new System.Drawing.Point(372, 195);
            this.checkBoxSaveOk.Name = "checkBoxSaveOk";
            this.checkBoxSaveOk.Size = new System.Drawing.Size(80, 19);
            this.checkBoxSaveOk.TabIndex = 1;
            this.checkBoxSaveOk.TabStop = false;
            this.checkBoxSaveOk.Text = "OK";
            this.checkBoxSaveOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSaveOk.UseVisualStyleBackColor = true;
            // 
            // UserControlVendor_I
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.checkBoxSaveOk);
            this.Name = "UserControlVendor_I";
            this.Size = new System.Drawing.Size(536, 220);
            this.Load += new System.EventHandler(this.UserControlVendor_I_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.CheckBox checkBoxSaveOk;
        private System.Windows.Forms.Button buttonSetIGain;
        private System.Windows.Forms.Button buttonGetIGain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxIGain_0;
        private System.Windows.Forms.TextBox textBoxIGain_3;
        private System.Windows.Forms.TextBox textBoxIGain_2;
        private System.Windows.Forms.TextBox textBoxIGain_1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxRefmA_0;
        private System.Windows.Forms.Button buttonAutoIGain_0;
        private System.Windows.Forms.Button buttonAutoIGain_2;
        private System.Windows.Forms.Button buttonAutoIGain_1;
        private System.Windows.Forms.Button buttonAutoIGain_All;
        private System.Windows.Forms.Button buttonAutoIGain_3;
    }
}
