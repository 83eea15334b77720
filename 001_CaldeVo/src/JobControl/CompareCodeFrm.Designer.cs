namespace CaldeVo.JobControl
{
    partial class CompareCodeFrm
    {
        private System.ComponentModel.IContainer components = null;
        private CaldeVo.Common.RichTextBoxEx richTextBox1;
        private CaldeVo.Common.RichTextBoxEx richTextBox2;
        private System.Windows.Forms.Label SelectedJobLabel;
        private System.Windows.Forms.PictureBox TlTypepic;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public System.Windows.Forms.ProgressBar progressBar1;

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
            this.richTextBox1 = new CaldeVo.Common.RichTextBoxEx();
            this.richTextBox2 = new CaldeVo.Common.RichTextBoxEx();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(8, 30);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(392, 708);
            this.richTextBox1.TabIndex = 193;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            this.richTextBox1.Click += new System.EventHandler(this.richTextBox1_Click);
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.richTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox2.Location = new System.Drawing.Point(406, 30);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(392, 708);
            this.richTextBox2.TabIndex = 192;
            this.richTextBox2.Text = "";
            this.richTextBox2.WordWrap = false;
            this.richTextBox2.VScroll += new System.EventHandler(this.richTextBox2_VScroll);
            this.richTextBox2.HScroll += new System.EventHandler(this.richTextBox2_HScroll);
            this.richTextBox2.Click += new System.EventHandler(this.richTextBox2_Click);
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(321, 6);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(166, 17);
            this.SelectedJobLabel.TabIndex = 194;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(813, 1);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 222;
            this.TlTypepic.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(406, 746);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(212, 16);
            this.progressBar1.TabIndex = 223;
            this.progressBar1.Visible = false;
            // 
            // CompareCodeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.richTextBox2);
            this.Name = "CompareCodeFrm";
            this.Text = "CompareCodeFrm";
            this.Load += new System.EventHandler(this.CompareCodeFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CompareCodeFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.CompareCodeFrm_DoubleClick);
            this.Click += new System.EventHandler(this.CompareCodeFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CompareCodeFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CompareCodeFrm_MouseMove);
            this.Controls.SetChildIndex(this.richTextBox2, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
