namespace CaldeVo.ZenvaTo
{
	partial class TapSetFrm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TapSetFrm));
			this.RepeatBoxEx = new CaldeVo.Common.TextBoxEx();
			this.QBoxEx = new CaldeVo.Common.TextBoxEx();
			this.ShakeSpdBoxEx = new CaldeVo.Common.TextBoxEx();
			this.RvsTimeBoxEx = new CaldeVo.Common.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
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
			// aliasCheckPanel
			// 
			this.aliasCheckPanel.BackgroundImage = null;
			// 
			// RepeatBoxEx
			// 
			this.RepeatBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RepeatBoxEx.Location = new System.Drawing.Point(713, 324);
			this.RepeatBoxEx.Name = "RepeatBoxEx";
			this.RepeatBoxEx.Size = new System.Drawing.Size(46, 24);
			this.RepeatBoxEx.TabIndex = 274;
			this.RepeatBoxEx.Text = "0";
			this.RepeatBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RepeatBoxEx.TextChanged += new System.EventHandler(this.RepeatBoxEx_TextChanged);
			this.RepeatBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
			// 
			// QBoxEx
			// 
			this.QBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QBoxEx.Location = new System.Drawing.Point(587, 324);
			this.QBoxEx.Name = "QBoxEx";
			this.QBoxEx.Size = new System.Drawing.Size(61, 24);
			this.QBoxEx.TabIndex = 273;
			this.QBoxEx.Text = "0";
			this.QBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.QBoxEx.TextChanged += new System.EventHandler(this.QBoxEx_TextChanged);
			this.QBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
			// 
			// ShakeSpdBoxEx
			// 
			this.ShakeSpdBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ShakeSpdBoxEx.Location = new System.Drawing.Point(642, 237);
			this.ShakeSpdBoxEx.Name = "ShakeSpdBoxEx";
			this.ShakeSpdBoxEx.Size = new System.Drawing.Size(61, 24);
			this.ShakeSpdBoxEx.TabIndex = 276;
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
			this.RvsTimeBoxEx.TabIndex = 275;
			this.RvsTimeBoxEx.Text = "0";
			this.RvsTimeBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RvsTimeBoxEx.TextChanged += new System.EventHandler(this.RvsTimeBoxEx_TextChanged);
			this.RvsTimeBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label2.Location = new System.Drawing.Point(943, 477);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 131);
			this.label2.TabIndex = 277;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// TapSetFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackgroundImage = null;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ShakeSpdBoxEx);
			this.Controls.Add(this.RvsTimeBoxEx);
			this.Controls.Add(this.RepeatBoxEx);
			this.Controls.Add(this.QBoxEx);
			this.Name = "TapSetFrm";
			this.Text = "TapSetFrm";
			this.Load += new System.EventHandler(this.TapSetFrm_Load);
			this.DoubleClick += new System.EventHandler(this.TapSetFrm_DoubleClick);
			this.Click += new System.EventHandler(this.TapSetFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TapSetFrm_MouseMove);
			this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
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
			this.Controls.SetChildIndex(this.TWNoLab, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.Controls.SetChildIndex(this.DataMissPic, 0);
			this.Controls.SetChildIndex(this.QBoxEx, 0);
			this.Controls.SetChildIndex(this.RepeatBoxEx, 0);
			this.Controls.SetChildIndex(this.RvsTimeBoxEx, 0);
			this.Controls.SetChildIndex(this.ShakeSpdBoxEx, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).EndInit();
			this.aliasCheckPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private CaldeVo.Common.TextBoxEx RepeatBoxEx;
		private CaldeVo.Common.TextBoxEx QBoxEx;
		private CaldeVo.Common.TextBoxEx ShakeSpdBoxEx;
		private CaldeVo.Common.TextBoxEx RvsTimeBoxEx;
		private System.Windows.Forms.Label label2;
	}
}
