namespace CaldeVo.MachineStatus
{
    partial class G173Frm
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
            this.CloseLab = new System.Windows.Forms.Label();
            this.G173Bttn = new OnOffButton.OnOffButton();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.MaximumSize = new System.Drawing.Size(268, 0);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Location = new System.Drawing.Point(166, 20);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(86, 86);
            this.CloseLab.TabIndex = 0;
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // G173Bttn
            // 
            this.G173Bttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.G173Bttn.AutoAlignText = true;
            this.G173Bttn.BackColor = System.Drawing.Color.Transparent;
            this.G173Bttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G173Bttn.DrawHeigth = 39;
            this.G173Bttn.DrawingX = 24;
            this.G173Bttn.DrawingY = 39;
            this.G173Bttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.G173Bttn.DrawWidth = 39;
            this.G173Bttn.EdgeColor = System.Drawing.Color.Lime;
            this.G173Bttn.FlashOn = false;
            this.G173Bttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.G173Bttn.Location = new System.Drawing.Point(166, 202);
            this.G173Bttn.Margin = new System.Windows.Forms.Padding(6);
            this.G173Bttn.Name = "G173Bttn";
            this.G173Bttn.OffFillColor = System.Drawing.Color.White;
            this.G173Bttn.OffText = "";
            this.G173Bttn.OffTextX = 30;
            this.G173Bttn.OffTextY = 51;
            this.G173Bttn.On = false;
            this.G173Bttn.OnFillColor = System.Drawing.Color.Lime;
            this.G173Bttn.OnText = "";
            this.G173Bttn.OnTextX = 36;
            this.G173Bttn.OnTextY = 51;
            this.G173Bttn.ShowText = true;
            this.G173Bttn.Size = new System.Drawing.Size(86, 86);
            this.G173Bttn.TabIndex = 183;
            this.G173Bttn.TextColor = System.Drawing.Color.Yellow;
            this.G173Bttn.Thickness = 0F;
            this.G173Bttn.Click += new System.EventHandler(this.G173Bttn_Click);
            // 
            // G173Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 768);
            this.Controls.Add(this.G173Bttn);
            this.Controls.Add(this.CloseLab);
            this.MaximumSize = new System.Drawing.Size(268, 768);
            this.Name = "G173Frm";
            this.Text = "CustomeFnFrm";
            this.Load += new System.EventHandler(this.G173Frm_Load);
            this.Controls.SetChildIndex(this.CloseLab, 0);
            this.Controls.SetChildIndex(this.G173Bttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label CloseLab;
        private OnOffButton.OnOffButton G173Bttn;
    }
}
