namespace CaldeVo.MachineStatus
{
    partial class IniStartZFrm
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
            this.ZBox = new CaldeVo.Common.TextBoxEx();
            this.SuspendLayout();
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Location = new System.Drawing.Point(207, 20);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(86, 86);
            this.CloseLab.TabIndex = 24;
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // ZBox
            // 
            this.ZBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ZBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZBox.Location = new System.Drawing.Point(103, 366);
            this.ZBox.Name = "ZBox";
            this.ZBox.Size = new System.Drawing.Size(151, 31);
            this.ZBox.TabIndex = 36;
            this.ZBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IniStartZFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 768);
            this.Controls.Add(this.ZBox);
            this.Controls.Add(this.CloseLab);
            this.Name = "G43Frm";
            this.Text = "G43Frm";
            this.Load += new System.EventHandler(this.IniStartZFrm_Load);
            this.Click += new System.EventHandler(this.IniStartZFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IniStartZFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.CloseLab, 0);
            this.Controls.SetChildIndex(this.ZBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label CloseLab;
        private CaldeVo.Common.TextBoxEx ZBox;
    }
}
