namespace CaldeVo.ToolStatus
{
    partial class PicL4Frm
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.ToolName = new System.Windows.Forms.Label();
            this.ToolDisc = new System.Windows.Forms.RichTextBox();
            this.TlLogopicbox = new System.Windows.Forms.PictureBox();
            this.Bannerpic = new System.Windows.Forms.PictureBox();
            this.panel1 = new DoubleBufferPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.ConsumLab = new System.Windows.Forms.Label();
            this.GoStkPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bannerpic)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GoStkPic)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(169, 137);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(221, 201);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(214, 344);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(130, 35);
            this.ToolWallNum.TabIndex = 17;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolName
            // 
            this.ToolName.BackColor = System.Drawing.Color.White;
            this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new System.Drawing.Point(415, 28);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new System.Drawing.Size(309, 36);
            this.ToolName.TabIndex = 18;
            this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = System.Drawing.Color.White;
            this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new System.Drawing.Point(515, 325);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new System.Drawing.Size(264, 128);
            this.ToolDisc.TabIndex = 19;
            this.ToolDisc.Text = "";
            this.ToolDisc.Enter += new System.EventHandler(this.ToolDisc_Enter);
            // 
            // TlLogopicbox
            // 
            this.TlLogopicbox.BackColor = System.Drawing.Color.Transparent;
            this.TlLogopicbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlLogopicbox.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlLogopicbox.InitialImage = null;
            this.TlLogopicbox.Location = new System.Drawing.Point(729, 120);
            this.TlLogopicbox.Name = "TlLogopicbox";
            this.TlLogopicbox.Size = new System.Drawing.Size(191, 99);
            this.TlLogopicbox.TabIndex = 27;
            this.TlLogopicbox.TabStop = false;
            // 
            // Bannerpic
            // 
            this.Bannerpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Bannerpic.Location = new System.Drawing.Point(0, 482);
            this.Bannerpic.Name = "Bannerpic";
            this.Bannerpic.Size = new System.Drawing.Size(1024, 286);
            this.Bannerpic.TabIndex = 28;
            this.Bannerpic.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 109);
            this.panel1.TabIndex = 29;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(298, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 31);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConsumLab
            // 
            this.ConsumLab.BackColor = System.Drawing.Color.White;
            this.ConsumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConsumLab.Location = new System.Drawing.Point(431, 97);
            this.ConsumLab.Name = "ConsumLab";
            this.ConsumLab.Size = new System.Drawing.Size(250, 33);
            this.ConsumLab.TabIndex = 30;
            this.ConsumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GoStkPic
            // 
            this.GoStkPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GoStkPic.Location = new System.Drawing.Point(826, 25);
            this.GoStkPic.Name = "GoStkPic";
            this.GoStkPic.Size = new System.Drawing.Size(64, 75);
            this.GoStkPic.TabIndex = 31;
            this.GoStkPic.TabStop = false;
            this.GoStkPic.Click += new System.EventHandler(this.GoStkPic_Click);
            // 
            // PicL4Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.GoStkPic);
            this.Controls.Add(this.ConsumLab);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TlLogopicbox);
            this.Controls.Add(this.ToolDisc);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.ToolWallNum);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Bannerpic);
            this.DoubleBuffered = true;
            this.Name = "PicL4Frm";
            this.Text = "PicL4Frm";
            this.Load += new System.EventHandler(this.PicL4Frm_Load);
            this.DoubleClick += new System.EventHandler(this.PicL4Frm_DoubleClick);
            this.Click += new System.EventHandler(this.PicL4Frm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicL4Frm_MouseMove);
            this.Controls.SetChildIndex(this.Bannerpic, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.ToolDisc, 0);
            this.Controls.SetChildIndex(this.TlLogopicbox, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ConsumLab, 0);
            this.Controls.SetChildIndex(this.GoStkPic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bannerpic)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GoStkPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label ToolWallNum;
        private System.Windows.Forms.Label ToolName;
        private System.Windows.Forms.RichTextBox ToolDisc;
        private System.Windows.Forms.PictureBox TlLogopicbox;
        private System.Windows.Forms.PictureBox Bannerpic;
        private DoubleBufferPanel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ConsumLab;
        private System.Windows.Forms.PictureBox GoStkPic;
    }
}
