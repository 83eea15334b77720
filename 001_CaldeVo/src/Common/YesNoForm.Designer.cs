namespace CaldeVo.Common
{
    partial class YesNoForm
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
            // MsgLab
            // 
            this.MsgLab.Size = new System.Drawing.Size(0, 13);
            // 
            // YesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 359);
            this.Name = "YesNoForm";
            this.Text = "Dialogue";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
