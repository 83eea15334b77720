namespace CaldeVo.ZenvaTo
{
    partial class CenterDrillSetFrm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CenterDrillSetFrm));
            this.RBoxEx = new CaldeVo.Common.TextBoxEx();
            this.ShakeSpdBoxEx = new CaldeVo.Common.TextBoxEx();
            this.RvsTimeBoxEx = new CaldeVo.Common.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZmaxBoxEx
            // 
            this.ZmaxBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NSavepic.BackgroundImage")));
            // 
            // ProfileStkLab
            // 
            this.ProfileStkLab.Image = ((System.Drawing.Image)(resources.GetObject("ProfileStkLab.Image")));
            // 
            // FeedBoxEx
            // 
            this.FeedBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // saveNextPic
            // 
            this.saveNextPic.Image = ((System.Drawing.Image)(resources.GetObject("saveNextPic.Image")));
            this.saveNextPic.Click += new System.EventHandler(this.saveNextPic_Click);
            // 
            // DataMissPic
            // 
            this.DataMissPic.Image = ((System.Drawing.Image)(resources.GetObject("DataMissPic.Image")));
            // 
            // RBoxEx
            // 
            this.RBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBoxEx.Location = new System.Drawing.Point(552, 671);
            this.RBoxEx.Name = "RBoxEx";
            this.RBoxEx.Size = new System.Drawing.Size(109, 31);
            this.RBoxEx.TabIndex = 261;
            this.RBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RBoxEx.TextChanged += new System.EventHandler(this.RBoxEx_TextChanged);
            this.RBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // ShakeSpdBoxEx
            // 
            this.ShakeSpdBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShakeSpdBoxEx.Location = new System.Drawing.Point(642, 237);
            this.ShakeSpdBoxEx.Name = "ShakeSpdBoxEx";
            this.ShakeSpdBoxEx.Size = new System.Drawing.Size(61, 24);
            this.ShakeSpdBoxEx.TabIndex = 260;
            this.ShakeSpdBoxEx.Text = "0";
            this.ShakeSpdBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShakeSpdBoxEx.TextChanged += new System.EventHandler(this.ShakeSpdBoxEx_TextChanged);
            this.ShakeSpdBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // RvsTimeBoxEx
            // 
            this.RvsTimeBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RvsTimeBoxEx.Location = new System.Drawing.Point(556, 237);
            this.RvsTimeBoxEx.Name = "RvsTimeBoxEx";
            this.RvsTimeBoxEx.Size = new System.Drawing.Size(61, 24);
            this.RvsTimeBoxEx.TabIndex = 1;
            this.RvsTimeBoxEx.Text = "0";
            this.RvsTimeBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RvsTimeBoxEx.TextChanged += new System.EventHandler(this.RvsTimeBoxEx_TextChanged);
            this.RvsTimeBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(943, 477);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 131);
            this.label1.TabIndex = 273;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // CenterDrillSetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ShakeSpdBoxEx);
            this.Controls.Add(this.RvsTimeBoxEx);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RBoxEx);
            this.Name = "CenterDrillSetFrm";
            this.Text = "CenterDrillFrm";
            this.Load += new System.EventHandler(this.CenterDrillSetFrm_Load);
            this.DoubleClick += new System.EventHandler(this.CenterDrillSetFrm_DoubleClick);
            this.Activated += new System.EventHandler(this.CenterDrillSetFrm_Activated);
            this.Click += new System.EventHandler(this.CenterDrillSetFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CenterDrillSetFrm_MouseMove);
            this.Controls.SetChildIndex(this.RBoxEx, 0);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.RvsTimeBoxEx, 0);
            this.Controls.SetChildIndex(this.ShakeSpdBoxEx, 0);
            this.Controls.SetChildIndex(this.saveNextPic, 0);
            this.Controls.SetChildIndex(this.FldCooLab, 0);
            this.Controls.SetChildIndex(this.spdlCooLab, 0);
            this.Controls.SetChildIndex(this.CutClockWLab, 0);
            this.Controls.SetChildIndex(this.FeedBoxEx, 0);
            this.Controls.SetChildIndex(this.ProfileStkLab, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MachTlTypepic, 0);
            this.Controls.SetChildIndex(this.ZmaxBoxEx, 0);
            this.Controls.SetChildIndex(this.SQLabel, 0);
            this.Controls.SetChildIndex(this.MaterialLabel, 0);
            this.Controls.SetChildIndex(this.FeedLab, 0);
            this.Controls.SetChildIndex(this.DataMissPic, 0);
            this.Controls.SetChildIndex(this.TWNoLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).EndInit();
            this.aliasCheckPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Common.TextBoxEx RBoxEx;
        private Common.TextBoxEx ShakeSpdBoxEx;
        private Common.TextBoxEx RvsTimeBoxEx;
        private System.Windows.Forms.Label label1;
    }
}
