namespace CaldeVo.Settings
{
    partial class SetMainFrm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CMTlViewOnOffBttn = new OnOffButton.OnOffButton();
            this.TWviewOnOffBttn = new OnOffButton.OnOffButton();
            this.MasterStkPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterStkPic)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(356, 330);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(274, 263);
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(368, 568);
            this.label1.MinimumSize = new System.Drawing.Size(250, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(367, 341);
            this.label2.MinimumSize = new System.Drawing.Size(250, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CMTlViewOnOffBttn
            // 
            this.CMTlViewOnOffBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.CMTlViewOnOffBttn.AutoAlignText = false;
            this.CMTlViewOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.CMTlViewOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CMTlViewOnOffBttn.DrawHeigth = 30;
            this.CMTlViewOnOffBttn.DrawingX = 0;
            this.CMTlViewOnOffBttn.DrawingY = 0;
            this.CMTlViewOnOffBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.CMTlViewOnOffBttn.DrawWidth = 30;
            this.CMTlViewOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.CMTlViewOnOffBttn.FlashOn = false;
            this.CMTlViewOnOffBttn.Location = new System.Drawing.Point(346, 689);
            this.CMTlViewOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.CMTlViewOnOffBttn.Name = "CMTlViewOnOffBttn";
            this.CMTlViewOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.CMTlViewOnOffBttn.OffText = "OFF";
            this.CMTlViewOnOffBttn.OffTextX = 35;
            this.CMTlViewOnOffBttn.OffTextY = 35;
            this.CMTlViewOnOffBttn.On = true;
            this.CMTlViewOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.CMTlViewOnOffBttn.OnText = "ON";
            this.CMTlViewOnOffBttn.OnTextX = 35;
            this.CMTlViewOnOffBttn.OnTextY = 35;
            this.CMTlViewOnOffBttn.ShowText = false;
            this.CMTlViewOnOffBttn.Size = new System.Drawing.Size(32, 32);
            this.CMTlViewOnOffBttn.TabIndex = 50;
            this.CMTlViewOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.CMTlViewOnOffBttn.Thickness = 0F;
            // 
            // TWviewOnOffBttn
            // 
            this.TWviewOnOffBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TWviewOnOffBttn.AutoAlignText = false;
            this.TWviewOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.TWviewOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWviewOnOffBttn.DrawHeigth = 30;
            this.TWviewOnOffBttn.DrawingX = 0;
            this.TWviewOnOffBttn.DrawingY = 0;
            this.TWviewOnOffBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.TWviewOnOffBttn.DrawWidth = 30;
            this.TWviewOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.TWviewOnOffBttn.FlashOn = false;
            this.TWviewOnOffBttn.Location = new System.Drawing.Point(468, 570);
            this.TWviewOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.TWviewOnOffBttn.Name = "TWviewOnOffBttn";
            this.TWviewOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.TWviewOnOffBttn.OffText = "OFF";
            this.TWviewOnOffBttn.OffTextX = 35;
            this.TWviewOnOffBttn.OffTextY = 35;
            this.TWviewOnOffBttn.On = true;
            this.TWviewOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TWviewOnOffBttn.OnText = "ON";
            this.TWviewOnOffBttn.OnTextX = 35;
            this.TWviewOnOffBttn.OnTextY = 35;
            this.TWviewOnOffBttn.ShowText = false;
            this.TWviewOnOffBttn.Size = new System.Drawing.Size(32, 32);
            this.TWviewOnOffBttn.TabIndex = 53;
            this.TWviewOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.TWviewOnOffBttn.Thickness = 0F;
            // 
            // MasterStkPic
            // 
            this.MasterStkPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MasterStkPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MasterStkPic.Location = new System.Drawing.Point(36, 383);
            this.MasterStkPic.Name = "MasterStkPic";
            this.MasterStkPic.Size = new System.Drawing.Size(102, 222);
            this.MasterStkPic.TabIndex = 55;
            this.MasterStkPic.TabStop = false;
            this.toolTip1.SetToolTip(this.MasterStkPic, "Go to Master account");
            this.MasterStkPic.Click += new System.EventHandler(this.MasterStkPic_Click);
            // 
            // SetMainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MasterStkPic);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.TWviewOnOffBttn);
            this.Controls.Add(this.CMTlViewOnOffBttn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "SetMainFrm";
            this.Text = "SettingMainFrm";
            this.Load += new System.EventHandler(this.SetMainFrm_Load);
            this.DoubleClick += new System.EventHandler(this.SetMainFrm_DoubleClick);
            this.Click += new System.EventHandler(this.SetMainFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SetMainFrm_MouseMove);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.CMTlViewOnOffBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.TWviewOnOffBttn, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.MasterStkPic, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterStkPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private OnOffButton.OnOffButton CMTlViewOnOffBttn;
        private OnOffButton.OnOffButton TWviewOnOffBttn;
        private System.Windows.Forms.PictureBox MasterStkPic;
    }
}
