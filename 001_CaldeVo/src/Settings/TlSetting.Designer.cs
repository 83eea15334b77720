using System.ComponentModel;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    partial class TlSetting
    {
        private IContainer components = null;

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
            this.SleepDftDayBoxEx = new CaldeVo.Common.TextBoxEx();
            this.TimePeriodBoxEx = new CaldeVo.Common.TextBoxEx();
            this.RqtAmountBoxEx = new CaldeVo.Common.TextBoxEx();
            this.doubleBufferPanel1 = new DoubleBufferPanel();
            this.ShiftPic = new System.Windows.Forms.PictureBox();
            this.CloseLab = new System.Windows.Forms.Label();
            this.SaveCloseLab = new System.Windows.Forms.Label();
            this.doubleBufferPanel2 = new DoubleBufferPanel();
            this.doubleBufferPanel3 = new DoubleBufferPanel();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.doubleBufferPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            this.doubleBufferPanel2.SuspendLayout();
            this.doubleBufferPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // MNoLab8
            // 
            this.MNoLab8.Location = new System.Drawing.Point(911, 504);
            // 
            // MNoLab7
            // 
            this.MNoLab7.Location = new System.Drawing.Point(789, 504);
            // 
            // MNoLab6
            // 
            this.MNoLab6.Location = new System.Drawing.Point(666, 504);
            // 
            // MNoLab5
            // 
            this.MNoLab5.Location = new System.Drawing.Point(544, 504);
            // 
            // MNoLab4
            // 
            this.MNoLab4.Location = new System.Drawing.Point(421, 504);
            // 
            // MNoLab3
            // 
            this.MNoLab3.Location = new System.Drawing.Point(299, 504);
            // 
            // MNoLab2
            // 
            this.MNoLab2.Location = new System.Drawing.Point(176, 504);
            // 
            // MNoLab1
            // 
            this.MNoLab1.Location = new System.Drawing.Point(54, 504);
            this.MNoLab1.TabIndex = 1;
            // 
            // TlTypepic
            // 
            this.TlTypepic.Location = new System.Drawing.Point(13, 79);
            // 
            // MachBttn1
            // 
            this.MachBttn1.TabIndex = 79;
            // 
            // NameNo1
            // 
            this.NameNo1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo1.Location = new System.Drawing.Point(33, 573);
            this.NameNo1.TabIndex = 189;
            // 
            // NameNo2
            // 
            this.NameNo2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo2.Location = new System.Drawing.Point(154, 573);
            // 
            // NameNo3
            // 
            this.NameNo3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo3.Location = new System.Drawing.Point(277, 573);
            // 
            // NameNo4
            // 
            this.NameNo4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo4.Location = new System.Drawing.Point(400, 573);
            // 
            // NameNo5
            // 
            this.NameNo5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo5.Location = new System.Drawing.Point(522, 573);
            // 
            // NameNo6
            // 
            this.NameNo6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo6.Location = new System.Drawing.Point(646, 573);
            // 
            // NameNo7
            // 
            this.NameNo7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo7.Location = new System.Drawing.Point(767, 573);
            // 
            // NameNo8
            // 
            this.NameNo8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo8.Location = new System.Drawing.Point(891, 573);
            // 
            // SleepDftDayBoxEx
            // 
            this.SleepDftDayBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SleepDftDayBoxEx.Location = new System.Drawing.Point(310, 229);
            this.SleepDftDayBoxEx.MaxLength = 8;
            this.SleepDftDayBoxEx.Name = "SleepDftDayBoxEx";
            this.SleepDftDayBoxEx.Size = new System.Drawing.Size(71, 26);
            this.SleepDftDayBoxEx.TabIndex = 53;
            this.SleepDftDayBoxEx.Text = "365";
            this.SleepDftDayBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SleepDftDayBoxEx.TextChanged += new System.EventHandler(this.SleepDftDayBoxEx_TextChanged);
            this.SleepDftDayBoxEx.Click += new System.EventHandler(this.SleepDftDayBoxEx_Click);
            // 
            // TimePeriodBoxEx
            // 
            this.TimePeriodBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimePeriodBoxEx.Location = new System.Drawing.Point(320, 229);
            this.TimePeriodBoxEx.MaxLength = 8;
            this.TimePeriodBoxEx.Name = "TimePeriodBoxEx";
            this.TimePeriodBoxEx.Size = new System.Drawing.Size(61, 26);
            this.TimePeriodBoxEx.TabIndex = 53;
            this.TimePeriodBoxEx.Text = "365";
            this.TimePeriodBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TimePeriodBoxEx.TextChanged += new System.EventHandler(this.TimePeriodBoxEx_TextChanged);
            this.TimePeriodBoxEx.Click += new System.EventHandler(this.TimePeriodBoxEx_Click);
            // 
            // RqtAmountBoxEx
            // 
            this.RqtAmountBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RqtAmountBoxEx.Location = new System.Drawing.Point(208, 229);
            this.RqtAmountBoxEx.MaxLength = 8;
            this.RqtAmountBoxEx.Name = "RqtAmountBoxEx";
            this.RqtAmountBoxEx.Size = new System.Drawing.Size(38, 26);
            this.RqtAmountBoxEx.TabIndex = 54;
            this.RqtAmountBoxEx.Text = "3";
            this.RqtAmountBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RqtAmountBoxEx.TextChanged += new System.EventHandler(this.RqtAmountBoxEx_TextChanged);
            this.RqtAmountBoxEx.Click += new System.EventHandler(this.RqtAmountBoxEx_Click);
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.Controls.Add(this.ShiftPic);
            this.doubleBufferPanel1.Controls.Add(this.CloseLab);
            this.doubleBufferPanel1.Controls.Add(this.SaveCloseLab);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(-1, 469);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(1026, 300);
            this.doubleBufferPanel1.TabIndex = 265;
            this.doubleBufferPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel1_MouseMove);
            this.doubleBufferPanel1.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
            // 
            // ShiftPic
            // 
            this.ShiftPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShiftPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShiftPic.Location = new System.Drawing.Point(9, 12);
            this.ShiftPic.Name = "ShiftPic";
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            this.ShiftPic.TabIndex = 25;
            this.ShiftPic.TabStop = false;
            this.ShiftPic.Visible = false;
            this.ShiftPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShiftPic_MouseMove);
            this.ShiftPic.Click += new System.EventHandler(this.ShiftPic_Click);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Location = new System.Drawing.Point(879, 78);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(136, 67);
            this.CloseLab.TabIndex = 1;
            this.CloseLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloseLab_MouseMove);
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // SaveCloseLab
            // 
            this.SaveCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveCloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveCloseLab.Location = new System.Drawing.Point(879, 7);
            this.SaveCloseLab.Name = "SaveCloseLab";
            this.SaveCloseLab.Size = new System.Drawing.Size(136, 68);
            this.SaveCloseLab.TabIndex = 0;
            this.SaveCloseLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SaveCloseLab_MouseMove);
            this.SaveCloseLab.Click += new System.EventHandler(this.SaveCloseLab_Click);
            // 
            // doubleBufferPanel2
            // 
            this.doubleBufferPanel2.Controls.Add(this.SleepDftDayBoxEx);
            this.doubleBufferPanel2.Location = new System.Drawing.Point(525, 141);
            this.doubleBufferPanel2.Name = "doubleBufferPanel2";
            this.doubleBufferPanel2.Size = new System.Drawing.Size(500, 300);
            this.doubleBufferPanel2.TabIndex = 267;
            this.doubleBufferPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel2_MouseMove);
            // 
            // doubleBufferPanel3
            // 
            this.doubleBufferPanel3.Controls.Add(this.RqtAmountBoxEx);
            this.doubleBufferPanel3.Controls.Add(this.TimePeriodBoxEx);
            this.doubleBufferPanel3.Location = new System.Drawing.Point(525, 141);
            this.doubleBufferPanel3.Name = "doubleBufferPanel3";
            this.doubleBufferPanel3.Size = new System.Drawing.Size(500, 300);
            this.doubleBufferPanel3.TabIndex = 268;
            this.doubleBufferPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel3_MouseMove);
            // 
            // TlSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.doubleBufferPanel2);
            this.Controls.Add(this.doubleBufferPanel3);
            this.Name = "TlSetting";
            this.Text = "ToolSettings";
            this.Load += new System.EventHandler(this.TlSetting_Load);
            this.DoubleClick += new System.EventHandler(this.TlSetting_DoubleClick);
            this.Click += new System.EventHandler(this.TlSetting_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlSetting_MouseMove);
            this.Controls.SetChildIndex(this.doubleBufferPanel3, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel2, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MNoLab1, 0);
            this.Controls.SetChildIndex(this.MNoLab2, 0);
            this.Controls.SetChildIndex(this.MNoLab3, 0);
            this.Controls.SetChildIndex(this.MNoLab4, 0);
            this.Controls.SetChildIndex(this.MNoLab5, 0);
            this.Controls.SetChildIndex(this.MNoLab6, 0);
            this.Controls.SetChildIndex(this.MNoLab7, 0);
            this.Controls.SetChildIndex(this.MNoLab8, 0);
            this.Controls.SetChildIndex(this.MachBttn1, 0);
            this.Controls.SetChildIndex(this.MachBttn2, 0);
            this.Controls.SetChildIndex(this.MachBttn3, 0);
            this.Controls.SetChildIndex(this.MachBttn4, 0);
            this.Controls.SetChildIndex(this.MachBttn5, 0);
            this.Controls.SetChildIndex(this.MachBttn6, 0);
            this.Controls.SetChildIndex(this.NameNo1, 0);
            this.Controls.SetChildIndex(this.MachBttn7, 0);
            this.Controls.SetChildIndex(this.MachBttn8, 0);
            this.Controls.SetChildIndex(this.NameNo2, 0);
            this.Controls.SetChildIndex(this.NameNo3, 0);
            this.Controls.SetChildIndex(this.NameNo4, 0);
            this.Controls.SetChildIndex(this.NameNo5, 0);
            this.Controls.SetChildIndex(this.NameNo6, 0);
            this.Controls.SetChildIndex(this.NameNo7, 0);
            this.Controls.SetChildIndex(this.NameNo8, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.doubleBufferPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            this.doubleBufferPanel2.ResumeLayout(false);
            this.doubleBufferPanel2.PerformLayout();
            this.doubleBufferPanel3.ResumeLayout(false);
            this.doubleBufferPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CaldeVo.Common.TextBoxEx SleepDftDayBoxEx;
        private CaldeVo.Common.TextBoxEx TimePeriodBoxEx;
        private CaldeVo.Common.TextBoxEx RqtAmountBoxEx;
        private DoubleBufferPanel doubleBufferPanel1;
        protected System.Windows.Forms.PictureBox ShiftPic;
        private System.Windows.Forms.Label CloseLab;
        private System.Windows.Forms.Label SaveCloseLab;
        private DoubleBufferPanel doubleBufferPanel2;
        private DoubleBufferPanel doubleBufferPanel3;
    }
}
