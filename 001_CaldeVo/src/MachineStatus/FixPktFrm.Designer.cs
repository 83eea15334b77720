namespace CaldeVo.MachineStatus
{
    partial class FixPktFrm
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
            // 
            // FixPktFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "FixPktFrm";
            this.Text = "FixPocketForm";
            this.Load += new System.EventHandler(this.FixPktFrm_Load);
            this.DoubleClick += new System.EventHandler(this.FixPktFrm_DoubleClick);
            this.Click += new System.EventHandler(this.FixPktFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FixPktFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
