namespace CaldeVo.Settings
{
    partial class MarketFrm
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
            this.CamLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CamLabel
            // 
            this.CamLabel.BackColor = System.Drawing.Color.Transparent;
            this.CamLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CamLabel.Font = new System.Drawing.Font("Arial Unicode MS", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CamLabel.ForeColor = System.Drawing.Color.LawnGreen;
            this.CamLabel.Location = new System.Drawing.Point(438, 139);
            this.CamLabel.Name = "CamLabel";
            this.CamLabel.Size = new System.Drawing.Size(343, 36);
            this.CamLabel.TabIndex = 24;
            this.CamLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CamLabel.Click += new System.EventHandler(this.CamLabel_Click);
            // 
            // MarketFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.CamLabel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "MarketFrm";
            this.Text = "MarketFrm";
            this.Load += new System.EventHandler(this.MarketFrm_Load);
            this.DoubleClick += new System.EventHandler(this.MarketFrm_DoubleClick);
            this.Click += new System.EventHandler(this.MarketFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MarketFrm_MouseMove);
            this.Controls.SetChildIndex(this.CamLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label CamLabel;
    }
}
