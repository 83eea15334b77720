namespace CaldeVo.Settings
{
    partial class MTUFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MTUFrm));
            this.TlInMachPic1 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic2 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic3 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic4 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic5 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic6 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic7 = new System.Windows.Forms.PictureBox();
            this.TlInMachPic8 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic8)).BeginInit();
            this.SuspendLayout();
            // 
            // MNoLab8
            // 
            this.MNoLab8.Location = new System.Drawing.Point(911, 505);
            // 
            // MNoLab7
            // 
            this.MNoLab7.Location = new System.Drawing.Point(790, 505);
            // 
            // MNoLab6
            // 
            this.MNoLab6.Location = new System.Drawing.Point(666, 505);
            // 
            // MNoLab5
            // 
            this.MNoLab5.Location = new System.Drawing.Point(545, 505);
            // 
            // MNoLab4
            // 
            this.MNoLab4.Location = new System.Drawing.Point(420, 505);
            // 
            // MNoLab3
            // 
            this.MNoLab3.Location = new System.Drawing.Point(299, 505);
            // 
            // MNoLab2
            // 
            this.MNoLab2.Location = new System.Drawing.Point(175, 505);
            // 
            // MNoLab1
            // 
            this.MNoLab1.Location = new System.Drawing.Point(54, 505);
            // 
            // TlTypepic
            // 
            this.TlTypepic.Location = new System.Drawing.Point(6, 2);
            // 
            // NameNo1
            // 
            this.NameNo1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo1.Location = new System.Drawing.Point(32, 573);
            // 
            // NameNo2
            // 
            this.NameNo2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo2.Location = new System.Drawing.Point(155, 573);
            // 
            // NameNo3
            // 
            this.NameNo3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo3.Location = new System.Drawing.Point(278, 573);
            // 
            // NameNo4
            // 
            this.NameNo4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo4.Location = new System.Drawing.Point(401, 573);
            // 
            // NameNo5
            // 
            this.NameNo5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo5.Location = new System.Drawing.Point(523, 573);
            // 
            // NameNo6
            // 
            this.NameNo6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo6.Location = new System.Drawing.Point(646, 573);
            // 
            // NameNo7
            // 
            this.NameNo7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo7.Location = new System.Drawing.Point(768, 573);
            // 
            // NameNo8
            // 
            this.NameNo8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo8.Location = new System.Drawing.Point(891, 573);
            // 
            // TlInMachPic1
            // 
            this.TlInMachPic1.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic1.Location = new System.Drawing.Point(115, 461);
            this.TlInMachPic1.Name = "TlInMachPic1";
            this.TlInMachPic1.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic1.TabIndex = 195;
            this.TlInMachPic1.TabStop = false;
            // 
            // TlInMachPic2
            // 
            this.TlInMachPic2.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic2.Location = new System.Drawing.Point(238, 461);
            this.TlInMachPic2.Name = "TlInMachPic2";
            this.TlInMachPic2.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic2.TabIndex = 196;
            this.TlInMachPic2.TabStop = false;
            // 
            // TlInMachPic3
            // 
            this.TlInMachPic3.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic3.Location = new System.Drawing.Point(360, 461);
            this.TlInMachPic3.Name = "TlInMachPic3";
            this.TlInMachPic3.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic3.TabIndex = 197;
            this.TlInMachPic3.TabStop = false;
            // 
            // TlInMachPic4
            // 
            this.TlInMachPic4.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic4.Location = new System.Drawing.Point(483, 461);
            this.TlInMachPic4.Name = "TlInMachPic4";
            this.TlInMachPic4.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic4.TabIndex = 198;
            this.TlInMachPic4.TabStop = false;
            // 
            // TlInMachPic5
            // 
            this.TlInMachPic5.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic5.Location = new System.Drawing.Point(605, 461);
            this.TlInMachPic5.Name = "TlInMachPic5";
            this.TlInMachPic5.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic5.TabIndex = 199;
            this.TlInMachPic5.TabStop = false;
            // 
            // TlInMachPic6
            // 
            this.TlInMachPic6.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic6.Location = new System.Drawing.Point(728, 461);
            this.TlInMachPic6.Name = "TlInMachPic6";
            this.TlInMachPic6.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic6.TabIndex = 200;
            this.TlInMachPic6.TabStop = false;
            // 
            // TlInMachPic7
            // 
            this.TlInMachPic7.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic7.Location = new System.Drawing.Point(850, 461);
            this.TlInMachPic7.Name = "TlInMachPic7";
            this.TlInMachPic7.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic7.TabIndex = 201;
            this.TlInMachPic7.TabStop = false;
            // 
            // TlInMachPic8
            // 
            this.TlInMachPic8.BackColor = System.Drawing.Color.Transparent;
            this.TlInMachPic8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlInMachPic8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlInMachPic8.Location = new System.Drawing.Point(973, 461);
            this.TlInMachPic8.Name = "TlInMachPic8";
            this.TlInMachPic8.Size = new System.Drawing.Size(28, 36);
            this.TlInMachPic8.TabIndex = 202;
            this.TlInMachPic8.TabStop = false;
            // 
            // MTUFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TlInMachPic8);
            this.Controls.Add(this.TlInMachPic7);
            this.Controls.Add(this.TlInMachPic6);
            this.Controls.Add(this.TlInMachPic5);
            this.Controls.Add(this.TlInMachPic4);
            this.Controls.Add(this.TlInMachPic3);
            this.Controls.Add(this.TlInMachPic2);
            this.Controls.Add(this.TlInMachPic1);
            this.Name = "MTUFrm";
            this.Text = "MTUFrm";
            this.Load += new System.EventHandler(this.MTUFrm_Load);
            this.DoubleClick += new System.EventHandler(this.MTUFrm_DoubleClick);
            this.Click += new System.EventHandler(this.MTUFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MTUFrm_MouseMove);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MNoLab1, 0);
            this.Controls.SetChildIndex(this.MNoLab2, 0);
            this.Controls.SetChildIndex(this.MNoLab3, 0);
            this.Controls.SetChildIndex(this.MNoLab4, 0);
            this.Controls.SetChildIndex(this.MNoLab5, 0);
            this.Controls.SetChildIndex(this.MNoLab6, 0);
            this.Controls.SetChildIndex(this.MNoLab7, 0);
            this.Controls.SetChildIndex(this.MNoLab8, 0);
            this.Controls.SetChildIndex(this.MachBttn1, 0);
            this.Controls.SetChildIndex(this.MachBttn2, 0);
            this.Controls.SetChildIndex(this.MachBttn3, 0);
            this.Controls.SetChildIndex(this.MachBttn4, 0);
            this.Controls.SetChildIndex(this.MachBttn5, 0);
            this.Controls.SetChildIndex(this.MachBttn6, 0);
            this.Controls.SetChildIndex(this.NameNo1, 0);
            this.Controls.SetChildIndex(this.MachBttn7, 0);
            this.Controls.SetChildIndex(this.MachBttn8, 0);
            this.Controls.SetChildIndex(this.NameNo2, 0);
            this.Controls.SetChildIndex(this.NameNo3, 0);
            this.Controls.SetChildIndex(this.NameNo4, 0);
            this.Controls.SetChildIndex(this.NameNo5, 0);
            this.Controls.SetChildIndex(this.NameNo6, 0);
            this.Controls.SetChildIndex(this.NameNo7, 0);
            this.Controls.SetChildIndex(this.NameNo8, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.TlInMachPic1, 0);
            this.Controls.SetChildIndex(this.TlInMachPic2, 0);
            this.Controls.SetChildIndex(this.TlInMachPic3, 0);
            this.Controls.SetChildIndex(this.TlInMachPic4, 0);
            this.Controls.SetChildIndex(this.TlInMachPic5, 0);
            this.Controls.SetChildIndex(this.TlInMachPic6, 0);
            this.Controls.SetChildIndex(this.TlInMachPic7, 0);
            this.Controls.SetChildIndex(this.TlInMachPic8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlInMachPic8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox TlInMachPic1;
        private System.Windows.Forms.PictureBox TlInMachPic2;
        private System.Windows.Forms.PictureBox TlInMachPic3;
        private System.Windows.Forms.PictureBox TlInMachPic4;
        private System.Windows.Forms.PictureBox TlInMachPic5;
        private System.Windows.Forms.PictureBox TlInMachPic6;
        private System.Windows.Forms.PictureBox TlInMachPic7;
        private System.Windows.Forms.PictureBox TlInMachPic8;
    }
}
