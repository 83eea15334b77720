namespace CaldeVo.MachineStatus
{
    partial class LockSetUpMthdFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected OnOffButton.OnOffButton DualBttn;
        protected OnOffButton.OnOffButton TradBttn;
        protected OnOffButton.OnOffButton SAMBttn;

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
            this.DualBttn = new OnOffButton.OnOffButton();
            this.TradBttn = new OnOffButton.OnOffButton();
            this.SAMBttn = new OnOffButton.OnOffButton();
            this.SuspendLayout();
            // 
            // DualBttn
            // 
            this.DualBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.DualBttn.AutoAlignText = true;
            this.DualBttn.BackColor = System.Drawing.Color.Transparent;
            this.DualBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DualBttn.DrawHeigth = 54;
            this.DualBttn.DrawingX = 30;
            this.DualBttn.DrawingY = 96;
            this.DualBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.DualBttn.DrawWidth = 78;
            this.DualBttn.EdgeColor = System.Drawing.Color.Black;
            this.DualBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DualBttn.Location = new System.Drawing.Point(46, 75);
            this.DualBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.DualBttn.Name = "DualBttn";
            this.DualBttn.OffFillColor = System.Drawing.Color.Red;
            this.DualBttn.OffText = "OFF";
            this.DualBttn.OffTextX = 23;
            this.DualBttn.OffTextY = 56;
            this.DualBttn.On = false;
            this.DualBttn.OnFillColor = System.Drawing.Color.Lime;
            this.DualBttn.OnText = "ON";
            this.DualBttn.OnTextX = 30;
            this.DualBttn.OnTextY = 56;
            this.DualBttn.ShowText = true;
            this.DualBttn.Size = new System.Drawing.Size(296, 169);
            this.DualBttn.TabIndex = 184;
            this.DualBttn.TextColor = System.Drawing.Color.Yellow;
            this.DualBttn.Thickness = 0F;
            this.DualBttn.Click += new System.EventHandler(this.DualBttn_Click);
            // 
            // TradBttn
            // 
            this.TradBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.TradBttn.AutoAlignText = true;
            this.TradBttn.BackColor = System.Drawing.Color.Transparent;
            this.TradBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TradBttn.DrawHeigth = 54;
            this.TradBttn.DrawingX = 58;
            this.TradBttn.DrawingY = 96;
            this.TradBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.TradBttn.DrawWidth = 78;
            this.TradBttn.EdgeColor = System.Drawing.Color.Black;
            this.TradBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TradBttn.Location = new System.Drawing.Point(374, 75);
            this.TradBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.TradBttn.Name = "TradBttn";
            this.TradBttn.OffFillColor = System.Drawing.Color.Red;
            this.TradBttn.OffText = "OFF";
            this.TradBttn.OffTextX = 23;
            this.TradBttn.OffTextY = 56;
            this.TradBttn.On = true;
            this.TradBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TradBttn.OnText = "ON";
            this.TradBttn.OnTextX = 30;
            this.TradBttn.OnTextY = 56;
            this.TradBttn.ShowText = true;
            this.TradBttn.Size = new System.Drawing.Size(162, 169);
            this.TradBttn.TabIndex = 185;
            this.TradBttn.TextColor = System.Drawing.Color.Yellow;
            this.TradBttn.Thickness = 0F;
            this.TradBttn.Click += new System.EventHandler(this.TradBttn_Click);
            // 
            // SAMBttn
            // 
            this.SAMBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.SAMBttn.AutoAlignText = true;
            this.SAMBttn.BackColor = System.Drawing.Color.Transparent;
            this.SAMBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAMBttn.DrawHeigth = 54;
            this.SAMBttn.DrawingX = 58;
            this.SAMBttn.DrawingY = 96;
            this.SAMBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.SAMBttn.DrawWidth = 78;
            this.SAMBttn.EdgeColor = System.Drawing.Color.Black;
            this.SAMBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAMBttn.Location = new System.Drawing.Point(571, 75);
            this.SAMBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.SAMBttn.Name = "SAMBttn";
            this.SAMBttn.OffFillColor = System.Drawing.Color.Red;
            this.SAMBttn.OffText = "OFF";
            this.SAMBttn.OffTextX = 23;
            this.SAMBttn.OffTextY = 56;
            this.SAMBttn.On = false;
            this.SAMBttn.OnFillColor = System.Drawing.Color.Lime;
            this.SAMBttn.OnText = "ON";
            this.SAMBttn.OnTextX = 30;
            this.SAMBttn.OnTextY = 56;
            this.SAMBttn.ShowText = true;
            this.SAMBttn.Size = new System.Drawing.Size(162, 169);
            this.SAMBttn.TabIndex = 186;
            this.SAMBttn.TextColor = System.Drawing.Color.Yellow;
            this.SAMBttn.Thickness = 0F;
            this.SAMBttn.Click += new System.EventHandler(this.SAMBttn_Click);
            // 
            // LockSetUpMthdFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SAMBttn);
            this.Controls.Add(this.TradBttn);
            this.Controls.Add(this.DualBttn);
            this.Name = "LockSetUpMthdFrm";
            this.Text = "LockSetUpMthdFrm";
            this.Load += new System.EventHandler(this.LockSetUpMthdFrm_Load);
            this.DoubleClick += new System.EventHandler(this.LockSetUpMthdFrm_DoubleClick);
            this.Click += new System.EventHandler(this.LockSetUpMthdFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LockSetUpMthdFrm_MouseMove);
            this.Controls.SetChildIndex(this.DualBttn, 0);
            this.Controls.SetChildIndex(this.TradBttn, 0);
            this.Controls.SetChildIndex(this.SAMBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
