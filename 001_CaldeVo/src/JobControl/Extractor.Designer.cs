namespace CaldeVo.JobControl
{
    partial class Extractor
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
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.Label();
            this.Feed = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.TlSelDesc = new System.Windows.Forms.RichTextBox();
            this.PktLab = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MaterialLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Location = new System.Drawing.Point(164, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 51;
            this.ToolTypePic.TabStop = false;
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(230, 344);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(96, 34);
            this.ToolWallNum.TabIndex = 50;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Speed
            // 
            this.Speed.BackColor = System.Drawing.Color.Transparent;
            this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Speed.Location = new System.Drawing.Point(68, 396);
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(116, 36);
            this.Speed.TabIndex = 49;
            this.Speed.Text = "0";
            this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Feed
            // 
            this.Feed.BackColor = System.Drawing.Color.Transparent;
            this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Feed.Location = new System.Drawing.Point(372, 395);
            this.Feed.Name = "Feed";
            this.Feed.Size = new System.Drawing.Size(116, 36);
            this.Feed.TabIndex = 52;
            this.Feed.Text = "0.000";
            this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Feed.TextChanged += new System.EventHandler(this.Feed_TextChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(17, 471);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(581, 281);
            this.richTextBox1.TabIndex = 53;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // TlSelDesc
            // 
            this.TlSelDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlSelDesc.Location = new System.Drawing.Point(198, 24);
            this.TlSelDesc.Name = "TlSelDesc";
            this.TlSelDesc.Size = new System.Drawing.Size(151, 83);
            this.TlSelDesc.TabIndex = 133;
            this.TlSelDesc.Text = "";
            this.TlSelDesc.Enter += new System.EventHandler(this.TlSelDesc_Enter);
            // 
            // PktLab
            // 
            this.PktLab.BackColor = System.Drawing.Color.White;
            this.PktLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PktLab.Location = new System.Drawing.Point(245, 404);
            this.PktLab.Name = "PktLab";
            this.PktLab.Size = new System.Drawing.Size(67, 31);
            this.PktLab.TabIndex = 135;
            this.PktLab.Text = "0";
            this.PktLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(241, 436);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 30);
            this.label2.TabIndex = 136;
            this.label2.Text = "Pocket No.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaterialLab
            // 
            this.MaterialLab.BackColor = System.Drawing.Color.White;
            this.MaterialLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaterialLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaterialLab.Location = new System.Drawing.Point(435, 64);
            this.MaterialLab.Name = "MaterialLab";
            this.MaterialLab.Size = new System.Drawing.Size(340, 31);
            this.MaterialLab.TabIndex = 137;
            this.MaterialLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Extractor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MaterialLab);
            this.Controls.Add(this.PktLab);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TlSelDesc);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.Feed);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolWallNum);
            this.Controls.Add(this.Speed);
            this.Name = "Extractor";
            this.Text = "ToolDataExtractor";
            this.Load += new System.EventHandler(this.Extractor_Load);
            this.DoubleClick += new System.EventHandler(this.Extractor_DoubleClick);
            this.Click += new System.EventHandler(this.Extractor_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Extractor_MouseMove);
            this.Controls.SetChildIndex(this.Speed, 0);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.Feed, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.TlSelDesc, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.PktLab, 0);
            this.Controls.SetChildIndex(this.MaterialLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.Label ToolWallNum;
        private System.Windows.Forms.Label Speed;
        private System.Windows.Forms.Label Feed;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.RichTextBox TlSelDesc;
        private System.Windows.Forms.Label PktLab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label MaterialLab;
    }
}
