namespace CaldeVo.MachineStatus
{
    partial class TwigFaustOptionFrm
    {
        private System.ComponentModel.IContainer components = null;
        private OnOffButton.OnOffButton TwigOnBttn;
        private OnOffButton.OnOffButton FaustOnBttn;
        private System.Windows.Forms.Label label1;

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
            this.TwigOnBttn = new OnOffButton.OnOffButton();
            this.FaustOnBttn = new OnOffButton.OnOffButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.MaximumSize = new System.Drawing.Size(244, 0);
            // 
            // TwigOnBttn
            // 
            this.TwigOnBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TwigOnBttn.AutoAlignText = false;
            this.TwigOnBttn.BackColor = System.Drawing.Color.Transparent;
            this.TwigOnBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TwigOnBttn.DrawHeigth = 30;
            this.TwigOnBttn.DrawingX = 65;
            this.TwigOnBttn.DrawingY = 67;
            this.TwigOnBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.TwigOnBttn.DrawWidth = 30;
            this.TwigOnBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.TwigOnBttn.FlashOn = false;
            this.TwigOnBttn.Location = new System.Drawing.Point(12, 620);
            this.TwigOnBttn.Margin = new System.Windows.Forms.Padding(0);
            this.TwigOnBttn.Name = "TwigOnBttn";
            this.TwigOnBttn.OffFillColor = System.Drawing.Color.White;
            this.TwigOnBttn.OffText = "OFF";
            this.TwigOnBttn.OffTextX = 35;
            this.TwigOnBttn.OffTextY = 35;
            this.TwigOnBttn.On = true;
            this.TwigOnBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TwigOnBttn.OnText = "ON";
            this.TwigOnBttn.OnTextX = 35;
            this.TwigOnBttn.OnTextY = 35;
            this.TwigOnBttn.ShowText = false;
            this.TwigOnBttn.Size = new System.Drawing.Size(106, 101);
            this.TwigOnBttn.TabIndex = 56;
            this.TwigOnBttn.TextColor = System.Drawing.Color.Yellow;
            this.TwigOnBttn.Thickness = 0F;
            this.TwigOnBttn.Click += new System.EventHandler(this.TwigOnBttn_Click);
            // 
            // FaustOnBttn
            // 
            this.FaustOnBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.FaustOnBttn.AutoAlignText = false;
            this.FaustOnBttn.BackColor = System.Drawing.Color.Transparent;
            this.FaustOnBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FaustOnBttn.DrawHeigth = 30;
            this.FaustOnBttn.DrawingX = 74;
            this.FaustOnBttn.DrawingY = 68;
            this.FaustOnBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.FaustOnBttn.DrawWidth = 30;
            this.FaustOnBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.FaustOnBttn.FlashOn = false;
            this.FaustOnBttn.Location = new System.Drawing.Point(123, 619);
            this.FaustOnBttn.Margin = new System.Windows.Forms.Padding(0);
            this.FaustOnBttn.Name = "FaustOnBttn";
            this.FaustOnBttn.OffFillColor = System.Drawing.Color.White;
            this.FaustOnBttn.OffText = "OFF";
            this.FaustOnBttn.OffTextX = 35;
            this.FaustOnBttn.OffTextY = 35;
            this.FaustOnBttn.On = true;
            this.FaustOnBttn.OnFillColor = System.Drawing.Color.Lime;
            this.FaustOnBttn.OnText = "ON";
            this.FaustOnBttn.OnTextX = 35;
            this.FaustOnBttn.OnTextY = 35;
            this.FaustOnBttn.ShowText = false;
            this.FaustOnBttn.Size = new System.Drawing.Size(106, 101);
            this.FaustOnBttn.TabIndex = 57;
            this.FaustOnBttn.TextColor = System.Drawing.Color.Yellow;
            this.FaustOnBttn.Thickness = 0F;
            this.FaustOnBttn.Click += new System.EventHandler(this.FaustOnBttn_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(148, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 88);
            this.label1.TabIndex = 58;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // TwigFaustOptionFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 768);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FaustOnBttn);
            this.Controls.Add(this.TwigOnBttn);
            this.MaximumSize = new System.Drawing.Size(244, 768);
            this.Name = "TwigFaustOptionFrm";
            this.Text = "TwigFaustOptionFrm";
            this.Load += new System.EventHandler(this.TwigFaustOptionFrm_Load);
            this.Click += new System.EventHandler(this.TwigFaustOptionFrm_Click);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.TwigOnBttn, 0);
            this.Controls.SetChildIndex(this.FaustOnBttn, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
