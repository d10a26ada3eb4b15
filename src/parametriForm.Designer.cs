namespace TSP_Testing
{
    partial class parametriForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudBrojRoditelja = new System.Windows.Forms.NumericUpDown();
            this.nudBrojDjece = new System.Windows.Forms.NumericUpDown();
            this.bOK = new System.Windows.Forms.Button();
            this.bDefault = new System.Windows.Forms.Button();
            this.cbVrstaStrateg = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbMutKraci = new System.Windows.Forms.RadioButton();
            this.rbMutNormal = new System.Windows.Forms.RadioButton();
            this.rbMutJednos = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbKrizanjeGSX = new System.Windows.Forms.RadioButton();
            this.rbKrizanjePMX = new System.Windows.Forms.RadioButton();
            this.rbkrizanjeGX = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojRoditelja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojDjece)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Broj roditelja - p :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Broj djece - s :";
            // 
            // nudBrojRoditelja
            // 
            this.nudBrojRoditelja.Location = new System.Drawing.Point(114, 56);
            this.nudBrojRoditelja.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBrojRoditelja.Name = "nudBrojRoditelja";
            this.nudBrojRoditelja.Size = new System.Drawing.Size(80, 20);
            this.nudBrojRoditelja.TabIndex = 4;
            this.nudBrojRoditelja.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBrojRoditelja.ValueChanged += new System.EventHandler(this.nudBrojRoditelja_ValueChanged);
            // 
            // nudBrojDjece
            // 
            this.nudBrojDjece.Location = new System.Drawing.Point(114, 81);
            this.nudBrojDjece.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudBrojDjece.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBrojDjece.Name = "nudBrojDjece";
            this.nudBrojDjece.Size = new System.Drawing.Size(80, 20);
            this.nudBrojDjece.TabIndex = 5;
            this.nudBrojDjece.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(337, 247);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 6;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bDefault
            // 
            this.bDefault.Location = new System.Drawing.Point(227, 247);
            this.bDefault.Name = "bDefault";
            this.bDefault.Size = new System.Drawing.Size(75, 23);
            this.bDefault.TabIndex = 7;
            this.bDefault.Text = "Default";
            this.bDefault.UseVisualStyleBackColor = true;
            this.bDefault.Click += new System.EventHandler(this.bDefault_Click);
            // 
            // cbVrstaStrateg
            // 
            this.cbVrstaStrateg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVrstaStrateg.FormattingEnabled = true;
            this.cbVrstaStrateg.Location = new System.Drawing.Point(114, 16);
            this.cbVrstaStrateg.Name = "cbVrstaStrateg";
            this.cbVrstaStrateg.Size = new System.Drawing.Size(146, 21);
            this.cbVrstaStrateg.TabIndex = 8;
            this.cbVrstaStrateg.SelectedIndexChanged += new System.EventHandler(this.cbVrstaStrateg_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Vrsta algoritma:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbMutKraci);
            this.groupBox1.Controls.Add(this.rbMutNormal);
            this.groupBox1.Controls.Add(this.rbMutJednos);
            this.groupBox1.Location = new System.Drawing.Point(7, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 94);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vrsta mutacije";
            // 
            // rbMutKraci
            // 
            this.rbMutKraci.AutoSize = true;
            this.rbMutKraci.Checked = true;
            this.rbMutKraci.Location = new System.Drawing.Point(6, 65);
            this.rbMutKraci.Name = "rbMutKraci";
            this.rbMutKraci.Size = new System.Drawing.Size(119, 17);
            this.rbMutKraci.TabIndex = 2;
            this.rbMutKraci.TabStop = true;
            this.rbMutKraci.Text = "Mutacija \"kraći put\"";
            this.rbMutKraci.UseVisualStyleBackColor = true;
            // 
            // rbMutNormal
            // 
            this.rbMutNormal.AutoSize = true;
            this.rbMutNormal.Location = new System.Drawing.Point(6, 42);
            this.rbMutNormal.Name = "rbMutNormal";
            this.rbMutNormal.Size = new System.Drawing.Size(173, 17);
            this.rbMutNormal.TabIndex = 1;
            this.rbMutNormal.Text = "Mutacija gaussovom razdiobom";
            this.rbMutNormal.UseVisualStyleBackColor = true;
            // 
            // rbMutJednos
            // 
            this.rbMutJednos.AutoSize = true;
            this.rbMutJednos.Location = new System.Drawing.Point(6, 19);
            this.rbMutJednos.Name = "rbMutJednos";
            this.rbMutJednos.Size = new System.Drawing.Size(108, 17);
            this.rbMutJednos.TabIndex = 0;
            this.rbMutJednos.Text = "Slučajna mutacija";
            this.rbMutJednos.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(294, 18);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(153, 17);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "Crtaj rute tijekom izvođenja";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbKrizanjeGSX);
            this.groupBox2.Controls.Add(this.rbKrizanjePMX);
            this.groupBox2.Controls.Add(this.rbkrizanjeGX);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(227, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Vrsta križanja";
            // 
            // rbKrizanjeGSX
            // 
            this.rbKrizanjeGSX.AutoSize = true;
            this.rbKrizanjeGSX.Location = new System.Drawing.Point(15, 65);
            this.rbKrizanjeGSX.Name = "rbKrizanjeGSX";
            this.rbKrizanjeGSX.Size = new System.Drawing.Size(47, 17);
            this.rbKrizanjeGSX.TabIndex = 2;
            this.rbKrizanjeGSX.TabStop = true;
            this.rbKrizanjeGSX.Text = "GSX";
            this.rbKrizanjeGSX.UseVisualStyleBackColor = true;
            // 
            // rbKrizanjePMX
            // 
            this.rbKrizanjePMX.AutoSize = true;
            this.rbKrizanjePMX.Location = new System.Drawing.Point(15, 42);
            this.rbKrizanjePMX.Name = "rbKrizanjePMX";
            this.rbKrizanjePMX.Size = new System.Drawing.Size(48, 17);
            this.rbKrizanjePMX.TabIndex = 1;
            this.rbKrizanjePMX.TabStop = true;
            this.rbKrizanjePMX.Text = "PMX";
            this.rbKrizanjePMX.UseVisualStyleBackColor = true;
            // 
            // rbkrizanjeGX
            // 
            this.rbkrizanjeGX.AutoSize = true;
            this.rbkrizanjeGX.Location = new System.Drawing.Point(15, 19);
            this.rbkrizanjeGX.Name = "rbkrizanjeGX";
            this.rbkrizanjeGX.Size = new System.Drawing.Size(40, 17);
            this.rbkrizanjeGX.TabIndex = 0;
            this.rbkrizanjeGX.TabStop = true;
            this.rbkrizanjeGX.Text = "GX";
            this.rbkrizanjeGX.UseVisualStyleBackColor = true;
            // 
            // parametriForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 282);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbVrstaStrateg);
            this.Controls.Add(this.bDefault);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.nudBrojDjece);
            this.Controls.Add(this.nudBrojRoditelja);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "parametriForm";
            this.Text = "parametriForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojRoditelja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojDjece)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudBrojRoditelja;
        private System.Windows.Forms.NumericUpDown nudBrojDjece;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bDefault;
        private System.Windows.Forms.ComboBox cbVrstaStrateg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMutKraci;
        private System.Windows.Forms.RadioButton rbMutNormal;
        private System.Windows.Forms.RadioButton rbMutJednos;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbKrizanjePMX;
        private System.Windows.Forms.RadioButton rbkrizanjeGX;
        private System.Windows.Forms.RadioButton rbKrizanjeGSX;
    }
}
