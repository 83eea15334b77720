namespace CaldeVo.Settings
{
    partial class DorianPresetterFrm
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
            // DorianPresetterFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.DoubleBuffered = true;
            this.Name = "DorianPresetterFrm";
            this.Text = "DorianPresetterFrm";
            this.Load += new System.EventHandler(this.PresetterFrm_Load);
            this.DoubleClick += new System.EventHandler(this.PresetterFrm_DoubleClick);
            this.Click += new System.EventHandler(this.PresetterFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PresetterFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
