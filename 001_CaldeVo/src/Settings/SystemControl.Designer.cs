namespace CaldeVo.Settings
{
    partial class SystemControl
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
            this.DisConsumPic = new System.Windows.Forms.PictureBox();
            this.ProfileBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.DisConsumPic)).BeginInit();
            this.SuspendLayout();
            // 
            // DisConsumPic
            // 
            this.DisConsumPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DisConsumPic.Location = new System.Drawing.Point(532, 509);
            this.DisConsumPic.Name = "DisConsumPic";
            this.DisConsumPic.Size = new System.Drawing.Size(95, 87);
            this.DisConsumPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DisConsumPic.TabIndex = 36;
            this.DisConsumPic.TabStop = false;
            this.DisConsumPic.Click += new System.EventHandler(this.DisConsumPic_Click);
            // 
            // ProfileBttn
            // 
            this.ProfileBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.ProfileBttn.AutoAlignText = true;
            this.ProfileBttn.BackColor = System.Drawing.Color.Transparent;
            this.ProfileBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProfileBttn.DrawHeigth = 40;
            this.ProfileBttn.DrawingX = 11;
            this.ProfileBttn.DrawingY = 16;
            this.ProfileBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.ProfileBttn.DrawWidth = 60;
            this.ProfileBttn.EdgeColor = System.Drawing.Color.Black;
            this.ProfileBttn.FlashOn = false;
            this.ProfileBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProfileBttn.Location = new System.Drawing.Point(275, 495);
            this.ProfileBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ProfileBttn.Name = "ProfileBttn";
            this.ProfileBttn.OffFillColor = System.Drawing.Color.Red;
            this.ProfileBttn.OffText = "OFF";
            this.ProfileBttn.OffTextX = 25;
            this.ProfileBttn.OffTextY = 21;
            this.ProfileBttn.On = false;
            this.ProfileBttn.OnFillColor = System.Drawing.Color.Lime;
            this.ProfileBttn.OnText = "ON";
            this.ProfileBttn.OnTextX = 32;
            this.ProfileBttn.OnTextY = 21;
            this.ProfileBttn.ShowText = true;
            this.ProfileBttn.Size = new System.Drawing.Size(112, 112);
            this.ProfileBttn.TabIndex = 51;
            this.ProfileBttn.TextColor = System.Drawing.Color.Yellow;
            this.ProfileBttn.Thickness = 0F;
            this.ProfileBttn.Click += new System.EventHandler(this.ProfileBttn_Click);
            // 
            // SystemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ProfileBttn);
            this.Controls.Add(this.DisConsumPic);
            this.Name = "SystemControl";
            this.Text = "SystemControl";
            this.Load += new System.EventHandler(this.SystemControl_Load);
            this.DoubleClick += new System.EventHandler(this.SystemControl_DoubleClick);
            this.Click += new System.EventHandler(this.SystemControl_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemControl_MouseMove);
            this.Controls.SetChildIndex(this.DisConsumPic, 0);
            this.Controls.SetChildIndex(this.ProfileBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.DisConsumPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox DisConsumPic;
        private OnOffButton.OnOffButton ProfileBttn;
    }
}
