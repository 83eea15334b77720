using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
    public class ProprietaryFrm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private string id = string.Empty;

        public ProprietaryFrm(string id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void ProprietaryFrm_Load(object sender, EventArgs e)
        {
            try
            {
                switch (id)
                {
                    case "LCK-Stk": BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\LCK-Stk.jpg"); break;
                    case "Proprietary-Stk": BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Proprietary-Stk.jpg"); break;
                    default: break;
                }
            }
            catch (Exception exp)
            {
                myFunctionModel.TraceLineMsg(exp.Message);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(293, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 102);
            this.label1.TabIndex = 0;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // ProprietaryFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(409, 359);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProprietaryFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProprietaryFrm";
            this.Load += new System.EventHandler(this.ProprietaryFrm_Load);
            this.ResumeLayout(false);

        }
    }
}
