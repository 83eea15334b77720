namespace CaldeVo.Settings
{
    partial class RadiusOffsetFrm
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
            this.UserChoosePic = new System.Windows.Forms.PictureBox();
            this.DiaOffsetPic = new System.Windows.Forms.PictureBox();
            this.UploadOnPic = new System.Windows.Forms.PictureBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.NoteLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.UserChoosePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiaOffsetPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UploadOnPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // UserChoosePic
            // 
            this.UserChoosePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UserChoosePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UserChoosePic.Location = new System.Drawing.Point(277, 618);
            this.UserChoosePic.Name = "UserChoosePic";
            this.UserChoosePic.Size = new System.Drawing.Size(102, 105);
            this.UserChoosePic.TabIndex = 37;
            this.UserChoosePic.TabStop = false;
            this.UserChoosePic.Click += new System.EventHandler(this.UserChoosePic_Click);
            // 
            // DiaOffsetPic
            // 
            this.DiaOffsetPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DiaOffsetPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DiaOffsetPic.Location = new System.Drawing.Point(155, 618);
            this.DiaOffsetPic.Name = "DiaOffsetPic";
            this.DiaOffsetPic.Size = new System.Drawing.Size(102, 105);
            this.DiaOffsetPic.TabIndex = 39;
            this.DiaOffsetPic.TabStop = false;
            this.DiaOffsetPic.Click += new System.EventHandler(this.DiaOffsetPic_Click);
            // 
            // UploadOnPic
            // 
            this.UploadOnPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UploadOnPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UploadOnPic.Location = new System.Drawing.Point(33, 618);
            this.UploadOnPic.Name = "UploadOnPic";
            this.UploadOnPic.Size = new System.Drawing.Size(102, 105);
            this.UploadOnPic.TabIndex = 41;
            this.UploadOnPic.TabStop = false;
            this.UploadOnPic.Click += new System.EventHandler(this.UploadOnPic_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 46;
            this.NSavepic.TabStop = false;
            // 
            // NoteLab
            // 
            this.NoteLab.BackColor = System.Drawing.Color.Transparent;
            this.NoteLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoteLab.ForeColor = System.Drawing.Color.White;
            this.NoteLab.Location = new System.Drawing.Point(397, 618);
            this.NoteLab.Name = "NoteLab";
            this.NoteLab.Size = new System.Drawing.Size(470, 105);
            this.NoteLab.TabIndex = 48;
            this.NoteLab.Text = "Diameter/Radius Offset uploading is off.\r\n(Only the \\\"Length Offset\\\" will be uploaded)";
            // 
            // RadiusOffsetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NoteLab);
            this.Controls.Add(this.UserChoosePic);
            this.Controls.Add(this.DiaOffsetPic);
            this.Controls.Add(this.UploadOnPic);
            this.Controls.Add(this.NSavepic);
            this.DoubleBuffered = true;
            this.Name = "RadiusOffsetFrm";
            this.Text = "RadiusOffsetFrm";
            this.Load += new System.EventHandler(this.RadiusOffsetFrm_Load);
            this.DoubleClick += new System.EventHandler(this.RadiusOffsetFrm_DoubleClick);
            this.Click += new System.EventHandler(this.RadiusOffsetFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RadiusOffsetFrm_MouseMove);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.UploadOnPic, 0);
            this.Controls.SetChildIndex(this.DiaOffsetPic, 0);
            this.Controls.SetChildIndex(this.UserChoosePic, 0);
            this.Controls.SetChildIndex(this.NoteLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.UserChoosePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiaOffsetPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UploadOnPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox UserChoosePic;
        private System.Windows.Forms.PictureBox DiaOffsetPic;
        private System.Windows.Forms.PictureBox UploadOnPic;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label NoteLab;
    }
}
