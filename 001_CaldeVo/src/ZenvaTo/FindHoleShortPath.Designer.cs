namespace CaldeVo.ZenvaTo
{
    partial class FindHoleShortPath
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
            this.MsgLab = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.DistanceLab = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.AutoSize = true;
            this.MsgLab.Location = new System.Drawing.Point(12, 410);
            this.MsgLab.MaximumSize = new System.Drawing.Size(785, 0);
            this.MsgLab.Name = "MsgLab";
            this.MsgLab.Size = new System.Drawing.Size(0, 13);
            this.MsgLab.TabIndex = 19;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(576, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 90);
            this.label1.TabIndex = 191;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(35, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(388, 388);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // DistanceLab
            // 
            this.DistanceLab.AutoSize = true;
            this.DistanceLab.BackColor = System.Drawing.Color.Transparent;
            this.DistanceLab.ForeColor = System.Drawing.Color.White;
            this.DistanceLab.Location = new System.Drawing.Point(112, 16);
            this.DistanceLab.Name = "DistanceLab";
            this.DistanceLab.Size = new System.Drawing.Size(0, 13);
            this.DistanceLab.TabIndex = 190;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.ForeColor = System.Drawing.Color.GreenYellow;
            this.label2.Location = new System.Drawing.Point(476, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 132);
            this.label2.TabIndex = 195;
            // 
            // FindHoleShortPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(785, 439);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DistanceLab);
            this.Controls.Add(this.MsgLab);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FindHoleShortPath";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find Hole Short Path - By Jordan Lee";
            this.Load += new System.EventHandler(this.FindHoleShortPath_Load);
            this.Click += new System.EventHandler(this.FindHoleShortPath_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label MsgLab;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label DistanceLab;
        private System.Windows.Forms.Label label2;
    }
}
