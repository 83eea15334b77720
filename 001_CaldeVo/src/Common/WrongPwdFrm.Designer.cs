namespace CaldeVo.Common
{
    partial class WrongPwdFrm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WrongPwdFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "WrongPwdFrm";
            this.Text = "WrongPwdFrm";
            this.Load += new System.EventHandler(this.WrongPwdFrm_Load);
            this.DoubleClick += new System.EventHandler(this.WrongPwdFrm_DoubleClick);
            this.Click += new System.EventHandler(this.WrongPwdFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WrongPwdFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
