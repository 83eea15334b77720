namespace CaldeVo
{
    partial class HelpForm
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
            this.ContentLabel = new System.Windows.Forms.Label();
            this.Versionlabel = new System.Windows.Forms.Label();
            this.TrialLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ContentLabel
            // 
            this.ContentLabel.BackColor = System.Drawing.Color.Transparent;
            this.ContentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContentLabel.Location = new System.Drawing.Point(138, 232);
            this.ContentLabel.Name = "ContentLabel";
            this.ContentLabel.Size = new System.Drawing.Size(346, 456);
            this.ContentLabel.TabIndex = 30;
            this.ContentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Versionlabel
            // 
            this.Versionlabel.BackColor = System.Drawing.Color.White;
            this.Versionlabel.Location = new System.Drawing.Point(788, 429);
            this.Versionlabel.Name = "Versionlabel";
            this.Versionlabel.Size = new System.Drawing.Size(103, 27);
            this.Versionlabel.TabIndex = 38;
            this.Versionlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TrialLabel
            // 
            this.TrialLabel.AutoSize = true;
            this.TrialLabel.BackColor = System.Drawing.Color.Transparent;
            this.TrialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TrialLabel.ForeColor = System.Drawing.Color.Lime;
            this.TrialLabel.Location = new System.Drawing.Point(806, 381);
            this.TrialLabel.Name = "TrialLabel";
            this.TrialLabel.Size = new System.Drawing.Size(46, 24);
            this.TrialLabel.TabIndex = 54;
            this.TrialLabel.Text = "Trial";
            this.TrialLabel.Visible = false;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TrialLabel);
            this.Controls.Add(this.Versionlabel);
            this.Controls.Add(this.ContentLabel);
            this.Name = "HelpForm";
            this.Text = "HelpForm";
            this.Load += new System.EventHandler(this.HelpForm_Load);
            this.DoubleClick += new System.EventHandler(this.HelpForm_DoubleClick);
            this.Click += new System.EventHandler(this.HelpForm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HelpForm_MouseMove);
            this.Controls.SetChildIndex(this.ContentLabel, 0);
            this.Controls.SetChildIndex(this.Versionlabel, 0);
            this.Controls.SetChildIndex(this.TrialLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label ContentLabel;
        private System.Windows.Forms.Label Versionlabel;
        private System.Windows.Forms.Label TrialLabel;
    }
}
