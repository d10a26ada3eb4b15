namespace TSP_Testing
{
    partial class ITspForm
    {
        private System.Windows.Forms.Panel CrtacaPloca;
        private System.Windows.Forms.Button bUcitajUdaljenosti;
        private System.Windows.Forms.Button bParametri;
        private System.Windows.Forms.CheckBox cbGenerirajGradove;
        private System.Windows.Forms.Button bGeneriraj;
        private System.Windows.Forms.NumericUpDown nudBrojGradova;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bSpremi;
        private System.Windows.Forms.Button bStop;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelVrijeme;
        private System.Windows.Forms.Label labelGen;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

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
            this.CrtacaPloca = new System.Windows.Forms.Panel();
            this.bUcitajUdaljenosti = new System.Windows.Forms.Button();
            this.bParametri = new System.Windows.Forms.Button();
            this.cbGenerirajGradove = new System.Windows.Forms.CheckBox();
            this.bGeneriraj = new System.Windows.Forms.Button();
            this.nudBrojGradova = new System.Windows.Forms.NumericUpDown();
            this.bStart = new System.Windows.Forms.Button();
            this.bSpremi = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bReset = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labelVrijeme = new System.Windows.Forms.Label();
            this.labelGen = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojGradova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // CrtacaPloca
            // 
            this.CrtacaPloca.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.CrtacaPloca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CrtacaPloca.Location = new System.Drawing.Point(176, 13);
            this.CrtacaPloca.Name = "CrtacaPloca";
            this.CrtacaPloca.Size = new System.Drawing.Size(500, 500);
            this.CrtacaPloca.TabIndex = 0;
            this.CrtacaPloca.Paint += new System.Windows.Forms.PaintEventHandler(this.CrtacaPloca_Paint);
            this.CrtacaPloca.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CrtacaPloca_MouseUp);
            // 
            // bUcitajUdaljenosti
            // 
            this.bUcitajUdaljenosti.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bUcitajUdaljenosti.Location = new System.Drawing.Point(23, 13);
            this.bUcitajUdaljenosti.Name = "bUcitajUdaljenosti";
            this.bUcitajUdaljenosti.Size = new System.Drawing.Size(100, 30);
            this.bUcitajUdaljenosti.TabIndex = 1;
            this.bUcitajUdaljenosti.Text = "Učitaj udaljenosti";
            this.bUcitajUdaljenosti.UseVisualStyleBackColor = true;
            this.bUcitajUdaljenosti.Click += new System.EventHandler(this.btUcitajUdaljenosti_Click);
            // 
            // bParametri
            // 
            this.bParametri.Enabled = false;
            this.bParametri.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bParametri.Location = new System.Drawing.Point(23, 188);
            this.bParametri.Name = "bParametri";
            this.bParametri.Size = new System.Drawing.Size(100, 30);
            this.bParametri.TabIndex = 2;
            this.bParametri.Text = "Unesi parametre";
            this.bParametri.UseVisualStyleBackColor = true;
            this.bParametri.Visible = false;
            this.bParametri.Click += new System.EventHandler(this.bParametri_Click);
            // 
            // cbGenerirajGradove
            // 
            this.cbGenerirajGradove.AutoSize = true;
            this.cbGenerirajGradove.Location = new System.Drawing.Point(23, 49);
            this.cbGenerirajGradove.Name = "cbGenerirajGradove";
            this.cbGenerirajGradove.Size = new System.Drawing.Size(110, 17);
            this.cbGenerirajGradove.TabIndex = 3;
            this.cbGenerirajGradove.Text = "Generiraj gradove";
            this.cbGenerirajGradove.UseVisualStyleBackColor = true;
            this.cbGenerirajGradove.CheckedChanged += new System.EventHandler(this.cbGenerirajGradove_CheckedChanged);
            // 
            // bGeneriraj
            // 
            this.bGeneriraj.Enabled = false;
            this.bGeneriraj.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGeneriraj.Location = new System.Drawing.Point(23, 98);
            this.bGeneriraj.Name = "bGeneriraj";
            this.bGeneriraj.Size = new System.Drawing.Size(100, 30);
            this.bGeneriraj.TabIndex = 4;
            this.bGeneriraj.Text = "Generiraj";
            this.bGeneriraj.UseVisualStyleBackColor = true;
            this.bGeneriraj.Visible = false;
            this.bGeneriraj.Click += new System.EventHandler(this.bGeneriraj_Click);
            // 
            // nudBrojGradova
            // 
            this.nudBrojGradova.Enabled = false;
            this.nudBrojGradova.Location = new System.Drawing.Point(23, 72);
            this.nudBrojGradova.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudBrojGradova.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudBrojGradova.Name = "nudBrojGradova";
            this.nudBrojGradova.Size = new System.Drawing.Size(100, 20);
            this.nudBrojGradova.TabIndex = 5;
            this.nudBrojGradova.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudBrojGradova.Visible = false;
            // 
            // bStart
            // 
            this.bStart.Enabled = false;
            this.bStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStart.Location = new System.Drawing.Point(23, 312);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(100, 30);
            this.bStart.TabIndex = 6;
            this.bStart.Text = "START";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Visible = false;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bSpremi
            // 
            this.bSpremi.Enabled = false;
            this.bSpremi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSpremi.Location = new System.Drawing.Point(23, 134);
            this.bSpremi.Name = "bSpremi";
            this.bSpremi.Size = new System.Drawing.Size(100, 30);
            this.bSpremi.TabIndex = 9;
            this.bSpremi.Text = "Spremi gradove";
            this.bSpremi.UseVisualStyleBackColor = true;
            this.bSpremi.Visible = false;
            this.bSpremi.Click += new System.EventHandler(this.bSpremi_Click);
            // 
            // bStop
            // 
            this.bStop.Enabled = false;
            this.bStop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bStop.Location = new System.Drawing.Point(23, 348);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(100, 30);
            this.bStop.TabIndex = 10;
            this.bStop.Text = "STOP";
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Visible = false;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // bReset
            // 
            this.bReset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bReset.Location = new System.Drawing.Point(576, 521);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(100, 30);
            this.bReset.TabIndex = 11;
            this.bReset.Text = "RESET";
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new System.Drawing.Point(23, 244);
            this.numericUpDown1.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown1.TabIndex = 12;
            this.numericUpDown1.Value = new decimal(new int[] { 120, 0, 0, 0 });
            this.numericUpDown1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 228);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Vrijeme u sekundama:";
            this.label1.Visible = false;
            // 
            // labelVrijeme
            // 
            this.labelVrijeme.AutoSize = true;
            this.labelVrijeme.Location = new System.Drawing.Point(12, 585);
            this.labelVrijeme.Name = "labelVrijeme";
            this.labelVrijeme.Size = new System.Drawing.Size(35, 13);
            this.labelVrijeme.TabIndex = 8;
            this.labelVrijeme.Text = "label1";
            this.labelVrijeme.Visible = false;
            // 
            // labelGen
            // 
            this.labelGen.Location = new System.Drawing.Point(12, 521);
            this.labelGen.Name = "labelGen";
            this.labelGen.Size = new System.Drawing.Size(550, 55);
            this.labelGen.TabIndex = 7;
            this.labelGen.Text = "label1 khf";
            this.labelGen.Visible = false;
            // 
            // ITspForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 607);
            this.Controls.Add(this.labelVrijeme);
            this.Controls.Add(this.labelGen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.bReset);
            this.Controls.Add(this.bStop);
            this.Controls.Add(this.bSpremi);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.nudBrojGradova);
            this.Controls.Add(this.bGeneriraj);
            this.Controls.Add(this.cbGenerirajGradove);
            this.Controls.Add(this.bParametri);
            this.Controls.Add(this.bUcitajUdaljenosti);
            this.Controls.Add(this.CrtacaPloca);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ITspForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TSP";
            ((System.ComponentModel.ISupportInitialize)(this.nudBrojGradova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
