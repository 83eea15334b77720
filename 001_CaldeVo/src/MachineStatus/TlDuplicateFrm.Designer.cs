namespace CaldeVo.MachineStatus
{
    partial class TlDuplicateFrm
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
            this.OffBttn = new OnOffButton.OnOffButton();
            this.OnBttn = new OnOffButton.OnOffButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.MaximumSize = new System.Drawing.Size(244, 0);
            // 
            // OffBttn
            // 
            this.OffBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.OffBttn.AutoAlignText = false;
            this.OffBttn.BackColor = System.Drawing.Color.Transparent;
            this.OffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OffBttn.DrawHeigth = 31;
            this.OffBttn.DrawingX = 72;
            this.OffBttn.DrawingY = 65;
            this.OffBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.OffBttn.DrawWidth = 31;
            this.OffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.OffBttn.FlashOn = false;
            this.OffBttn.Location = new System.Drawing.Point(123, 622);
            this.OffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.OffBttn.Name = "OffBttn";
            this.OffBttn.OffFillColor = System.Drawing.Color.White;
            this.OffBttn.OffText = "OFF";
            this.OffBttn.OffTextX = 35;
            this.OffBttn.OffTextY = 35;
            this.OffBttn.On = false;
            this.OffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.OffBttn.OnText = "ON";
            this.OffBttn.OnTextX = 35;
            this.OffBttn.OnTextY = 35;
            this.OffBttn.ShowText = false;
            this.OffBttn.Size = new System.Drawing.Size(106, 101);
            this.OffBttn.TabIndex = 59;
            this.OffBttn.TextColor = System.Drawing.Color.Yellow;
            this.OffBttn.Thickness = 0F;
            this.OffBttn.Click += new System.EventHandler(this.OffBttn_Click);
            // 
            // OnBttn
            // 
            this.OnBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.OnBttn.AutoAlignText = false;
            this.OnBttn.BackColor = System.Drawing.Color.Transparent;
            this.OnBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnBttn.DrawHeigth = 31;
            this.OnBttn.DrawingX = 63;
            this.OnBttn.DrawingY = 65;
            this.OnBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.OnBttn.DrawWidth = 31;
            this.OnBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.OnBttn.FlashOn = false;
            this.OnBttn.Location = new System.Drawing.Point(14, 622);
            this.OnBttn.Margin = new System.Windows.Forms.Padding(0);
            this.OnBttn.Name = "OnBttn";
            this.OnBttn.OffFillColor = System.Drawing.Color.White;
            this.OnBttn.OffText = "OFF";
            this.OnBttn.OffTextX = 35;
            this.OnBttn.OffTextY = 35;
            this.OnBttn.On = false;
            this.OnBttn.OnFillColor = System.Drawing.Color.Lime;
            this.OnBttn.OnText = "ON";
            this.OnBttn.OnTextX = 35;
            this.OnBttn.OnTextY = 35;
            this.OnBttn.ShowText = false;
            this.OnBttn.Size = new System.Drawing.Size(104, 101);
            this.OnBttn.TabIndex = 58;
            this.OnBttn.TextColor = System.Drawing.Color.Yellow;
            this.OnBttn.Thickness = 0F;
            this.OnBttn.Click += new System.EventHandler(this.OnBttn_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(147, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 90);
            this.label1.TabIndex = 57;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // TlDuplicateFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 768);
            this.Controls.Add(this.OnBttn);
            this.Controls.Add(this.OffBttn);
            this.Controls.Add(this.label1);
            this.MaximumSize = new System.Drawing.Size(244, 768);
            this.Name = "TlDuplicateFrm";
            this.Text = "TlDuplicateFrm";
            this.Load += new System.EventHandler(this.TlDuplicateFrm_Load);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.OffBttn, 0);
            this.Controls.SetChildIndex(this.OnBttn, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private OnOffButton.OnOffButton OffBttn;
        private OnOffButton.OnOffButton OnBttn;
        private System.Windows.Forms.Label label1;
    }
}
