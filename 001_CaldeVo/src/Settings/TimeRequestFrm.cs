/*
 * Shows a fixed-size picture panel beside its owner window. Two transparent labels act as hotspots
 * over the background image: one closes the panel and the other opens a web page. Errors from
 * loading or clicking are written to the inherited MsgLab label instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public class TimeRequestFrm : MyBaseForm
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;

        public TimeRequestFrm()
        {
            InitializeComponent();
        }

        private void TimeRequestFrm_Load(object sender, EventArgs e)
        {
            try
            {
                StartPosition = FormStartPosition.Manual;
                // Lines up the panel's right edge and top with the owner's. For example, an owner
                // at X 100 with width 1024 and a panel width of 266 gives X 858. If Owner is null,
                // this line throws, MsgLab shows the message and the image is not loaded.
                this.Location = new Point(this.Owner.Location.X + this.Owner.Width - this.Width, this.Owner.Location.Y);
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\Timerequest.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void label1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.LaunchBrowser("http://videos.example/videolink.htm");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Location = new Point(164, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 89);
            this.label1.TabIndex = 24;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Cursor = Cursors.Hand;
            this.label2.Location = new Point(90, 629);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 92);
            this.label2.TabIndex = 25;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // TimeRequestFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(266, 768);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximumSize = new Size(266, 768);
            this.Name = "TimeRequestFrm";
            this.Text = "TimerRequestFrm";
            this.Load += new EventHandler(this.TimeRequestFrm_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
