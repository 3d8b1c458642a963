namespace AnalogScope
{
    partial class UserControlScaling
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxOffset_0 = new System.Windows.Forms.TextBox();
            this.textBoxOffset_1 = new System.Windows.Forms.TextBox();
            this.textBoxOffset_2 = new System.Windows.Forms.TextBox();
            this.textBoxOffset_3 = new System.Windows.Forms.TextBox();
            this.buttonGetOffset = new System.Windows.Forms.Button();
            this.buttonSetOffset = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxGain_0 = new System.Windows.Forms.TextBox();
            this.textBoxGain_1 = new System.Windows.Forms.TextBox();
            this.textBoxGain_2 = new System.Windows.Forms.TextBox();
            this.textBoxGain_3 = new System.Windows.Forms.TextBox();
            this.buttonGetGain = new System.Windows.Forms.Button();
            this.buttonSetGain = new System.Windows.Forms.Button();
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "offset";
            // 
            // textBoxOffset_0
            // 
            this.textBoxOffset_0.Location = new System.Drawing.Point(53, 20);
            this.textBoxOffset_0.Name = "textBoxOffset_0";
            this.textBoxOffset_0.Size = new System.Drawing.Size(80, 19);
            this.textBoxOffset_0.TabIndex = 5;
            this.textBoxOffset_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxOffset_1
            // 
            this.textBoxOffset_1.Location = new System.Drawing.Point(139, 20);
            this.textBoxOffset_1.Name = "textBoxOffset_1";
            this.textBoxOffset_1.Size = new System.Drawing.Size(80, 19);
            this.textBoxOffset_1.TabIndex = 6;
            this.textBoxOffset_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxOffset_2
            // 
            this.textBoxOffset_2.Location = new System.Drawing.Point(225, 20);
            this.textBoxOffset_2.Name = "textBoxOffset_2";
            this.textBoxOffset_2.Size = new System.Drawing.Size(80, 19);
            this.textBoxOffset_2.TabIndex = 7;
            this.textBoxOffset_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxOffset_3
            // 
            this.textBoxOffset_3.Location = new System.Drawing.Point(311, 20);
            this.textBoxOffset_3.Name = "textBoxOffset_3";
            this.textBoxOffset_3.Size = new System.Drawing.Size(80, 19);
            this.textBoxOffset_3.TabIndex = 8;
            this.textBoxOffset_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonGetOffset
            // 
            this.buttonGetOffset.Location = new System.Drawing.Point(397, 18);
            this.buttonGetOffset.Name = "buttonGetOffset";
            this.buttonGetOffset.Size = new System.Drawing.Size(65, 23);
            this.buttonGetOffset.TabIndex = 9;
            this.buttonGetOffset.Text = "Get";
            this.buttonGetOffset.UseVisualStyleBackColor = true;
            this.buttonGetOffset.Click += new System.EventHandler(this.buttonGetOffset_Click);
            // 
            // buttonSetOffset
            // 
            this.buttonSetOffset.Location = new System.Drawing.Point(468, 18);
            this.buttonSetOffset.Name = "buttonSetOffset";
            this.buttonSetOffset.Size = new System.Drawing.Size(65, 23);
            this.buttonSetOffset.TabIndex = 10;
            this.buttonSetOffset.Text = "Set";
            this.buttonSetOffset.UseVisualStyleBackColor = true;
            this.buttonSetOffset.Click += new System.EventHandler(this.buttonSetOffset_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "gain";
            // 
            // textBoxGain_0
            // 
            this.textBoxGain_0.Location = new System.Drawing.Point(53, 49);
            this.textBoxGain_0.Name = "textBoxGain_0";
            this.textBoxGain_0.Size = new System.Drawing.Size(80, 19);
            this.textBoxGain_0.TabIndex = 12;
            this.textBoxGain_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxGain_1
            // 
            this.textBoxGain_1.Location = new System.Drawing.Point(139, 49);
            this.textBoxGain_1.Name = "textBoxGain_1";
            this.textBoxGain_1.Size = new System.Drawing.Size(80, 19);
            this.textBoxGain_1.TabIndex = 13;
            this.textBoxGain_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxGain_2
            // 
            this.textBoxGain_2.Location = new System.Drawing.Point(225, 49);
            this.textBoxGain_2.Name = "textBoxGain_2";
            this.textBoxGain_2.Size = new System.Drawing.Size(80, 19);
            this.textBoxGain_2.TabIndex = 14;
            this.textBoxGain_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxGain_3
            // 
            this.textBoxGain_3.Location = new System.Drawing.Point(311, 49);
            this.textBoxGain_3.Name = "textBoxGain_3";
            this.textBoxGain_3.Size = new System.Drawing.Size(80, 19);
            this.textBoxGain_3.TabIndex = 15;
            this.textBoxGain_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonGetGain
            // 
            this.buttonGetGain.Location = new System.Drawing.Point(397, 47);
            this.buttonGetGain.Name = "buttonGetGain";
            this.buttonGetGain.Size = new System.Drawing.Size(65, 23);
            this.buttonGetGain.TabIndex = 16;
            this.buttonGetGain.Text = "Get";
            this.buttonGetGain.UseVisualStyleBackColor = true;
            this.buttonGetGain.Click += new System.EventHandler(this.buttonGetGain_Click);
            // 
            // buttonSetGain
            // 
            this.buttonSetGain.Location = new System.Drawing.Point(468, 47);
            this.buttonSetGain.Name = "buttonSetGain";
            this.buttonSetGain.Size = new System.Drawing.Size(65, 23);
            this.buttonSetGain.TabIndex = 17;
            this.buttonSetGain.Text = "Set";
            this.buttonSetGain.UseVisualStyleBackColor = true;
            this.buttonSetGain.Click += new System.EventHandler(this.buttonSetGain_Click);
            // 
            // UserControlScaling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxOffset_0);
            this.Controls.Add(this.textBoxOffset_1);
            this.Controls.Add(this.textBoxOffset_2);
            this.Controls.Add(this.textBoxOffset_3);
            this.Controls.Add(this.buttonGetOffset);
            this.Controls.Add(this.buttonSetOffset);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxGain_0);
            this.Controls.Add(this.textBoxGain_1);
            this.Controls.Add(this.textBoxGain_2);
            this.Controls.Add(this.textBoxGain_3);
            this.Controls.Add(this.buttonGetGain);
            this.Controls.Add(this.buttonSetGain);
            this.Name = "UserControlScaling";
            this.Size = new System.Drawing.Size(536, 220);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxOffset_0;
        private System.Windows.Forms.TextBox textBoxOffset_1;
        private System.Windows.Forms.TextBox textBoxOffset_2;
        private System.Windows.Forms.TextBox textBoxOffset_3;
        private System.Windows.Forms.Button buttonGetOffset;
        private System.Windows.Forms.Button buttonSetOffset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxGain_0;
        private System.Windows.Forms.TextBox textBoxGain_1;
        private System.Windows.Forms.TextBox textBoxGain_2;
        private System.Windows.Forms.TextBox textBoxGain_3;
        private System.Windows.Forms.Button buttonGetGain;
        private System.Windows.Forms.Button buttonSetGain;
    }
}
