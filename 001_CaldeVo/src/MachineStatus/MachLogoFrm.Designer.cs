namespace CaldeVo.MachineStatus
{
    partial class MachLogoFrm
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
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.Location = new System.Drawing.Point(3, 398);
            // 
            // MachLogoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 425);
            this.Name = "MachLogoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MachLogoFrm";
            this.Load += new System.EventHandler(this.MachLogoFrm_Load);
            this.Click += new System.EventHandler(this.MachLogoFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachLogoFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
