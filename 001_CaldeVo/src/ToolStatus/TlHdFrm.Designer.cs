namespace CaldeVo.ToolStatus
{
	partial class TlHdFrm
	{
		private System.ComponentModel.IContainer components = null;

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
			this.TlTypepic = new System.Windows.Forms.PictureBox();
			this.ToolUserLabel = new System.Windows.Forms.Label();
			this.ToolDisc = new System.Windows.Forms.RichTextBox();
			this.HdName = new System.Windows.Forms.Label();
			this.TlWallNum = new System.Windows.Forms.Label();
			this.TlLogopicbox = new System.Windows.Forms.PictureBox();
			this.TlStatusLabel = new System.Windows.Forms.Label();
			this.BannerPic = new DoubleBufferPanel();
			this.AllAliasNumLab = new System.Windows.Forms.Label();
			this.ShkMTStickerPanel = new DoubleBufferPanel();
			this.ShkMTValLab = new System.Windows.Forms.Label();
			this.ToolTypePicBttn = new System.Windows.Forms.Button();
			this.ProfPicBox = new System.Windows.Forms.PictureBox();
			this.ShkMTKeyBoardPanel = new DoubleBufferPanel();
			this.Blck8Lab = new System.Windows.Forms.Label();
			this.ShankTaperBoxEx = new CaldeVo.Common.TextBoxEx();
			this.SaveShkMTDataLab = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).BeginInit();
			this.ShkMTStickerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).BeginInit();
			this.ShkMTKeyBoardPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TlTypepic
			// 
			this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TlTypepic.Location = new System.Drawing.Point(780, 17);
			this.TlTypepic.Name = "TlTypepic";
			this.TlTypepic.Size = new System.Drawing.Size(210, 54);
			this.TlTypepic.TabIndex = 142;
			this.TlTypepic.TabStop = false;
			// 
			// ToolUserLabel
			// 
			this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
			this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToolUserLabel.Location = new System.Drawing.Point(29, 301);
			this.ToolUserLabel.Name = "ToolUserLabel";
			this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
			this.ToolUserLabel.TabIndex = 141;
			this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ToolDisc
			// 
			this.ToolDisc.BackColor = System.Drawing.Color.White;
			this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToolDisc.Location = new System.Drawing.Point(515, 326);
			this.ToolDisc.Name = "ToolDisc";
			this.ToolDisc.ReadOnly = true;
			this.ToolDisc.Size = new System.Drawing.Size(264, 127);
			this.ToolDisc.TabIndex = 138;
			this.ToolDisc.Text = "";
			this.ToolDisc.Enter += new System.EventHandler(this.ToolDisc_Enter);
			this.ToolDisc.Click += new System.EventHandler(this.ToolDisc_Click);
			// 
			// HdName
			// 
			this.HdName.BackColor = System.Drawing.Color.Transparent;
			this.HdName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HdName.Location = new System.Drawing.Point(415, 28);
			this.HdName.Name = "HdName";
			this.HdName.Size = new System.Drawing.Size(309, 36);
			this.HdName.TabIndex = 137;
			this.HdName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TlWallNum
			// 
			this.TlWallNum.BackColor = System.Drawing.Color.White;
			this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TlWallNum.Location = new System.Drawing.Point(214, 343);
			this.TlWallNum.Name = "TlWallNum";
			this.TlWallNum.Size = new System.Drawing.Size(130, 35);
			this.TlWallNum.TabIndex = 136;
			this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TlLogopicbox
			// 
			this.TlLogopicbox.BackColor = System.Drawing.Color.Transparent;
			this.TlLogopicbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TlLogopicbox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TlLogopicbox.Location = new System.Drawing.Point(729, 116);
			this.TlLogopicbox.Name = "TlLogopicbox";
			this.TlLogopicbox.Size = new System.Drawing.Size(191, 99);
			this.TlLogopicbox.TabIndex = 139;
			this.TlLogopicbox.TabStop = false;
			this.TlLogopicbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlLogopicbox_MouseMove);
			this.TlLogopicbox.Click += new System.EventHandler(this.TlLogopicbox_Click);
			// 
			// TlStatusLabel
			// 
			this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
			this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
			this.TlStatusLabel.Name = "TlStatusLabel";
			this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
			this.TlStatusLabel.TabIndex = 143;
			this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BannerPic
			// 
			this.BannerPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.BannerPic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BannerPic.Location = new System.Drawing.Point(0, 481);
			this.BannerPic.Name = "BannerPic";
			this.BannerPic.Size = new System.Drawing.Size(1024, 287);
			this.BannerPic.TabIndex = 206;
			this.BannerPic.Click += new System.EventHandler(this.BannerPic_Click);
			// 
			// AllAliasNumLab
			// 
			this.AllAliasNumLab.BackColor = System.Drawing.Color.Transparent;
			this.AllAliasNumLab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AllAliasNumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AllAliasNumLab.Location = new System.Drawing.Point(374, 397);
			this.AllAliasNumLab.Name = "AllAliasNumLab";
			this.AllAliasNumLab.Size = new System.Drawing.Size(108, 33);
			this.AllAliasNumLab.TabIndex = 207;
			this.AllAliasNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.AllAliasNumLab.Click += new System.EventHandler(this.AllAliasNumLab_Click);
			// 
			// ShkMTStickerPanel
			// 
			this.ShkMTStickerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ShkMTStickerPanel.Controls.Add(this.ShkMTValLab);
			this.ShkMTStickerPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ShkMTStickerPanel.Location = new System.Drawing.Point(15, 161);
			this.ShkMTStickerPanel.Name = "ShkMTStickerPanel";
			this.ShkMTStickerPanel.Size = new System.Drawing.Size(141, 111);
			this.ShkMTStickerPanel.TabIndex = 227;
			this.ShkMTStickerPanel.Click += new System.EventHandler(this.ShkMTStickerPanel_Click);
			this.ShkMTStickerPanel.MouseEnter += new System.EventHandler(this.ShkMTStickerPanel_MouseEnter);
			// 
			// ShkMTValLab
			// 
			this.ShkMTValLab.BackColor = System.Drawing.Color.White;
			this.ShkMTValLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ShkMTValLab.Location = new System.Drawing.Point(13, 41);
			this.ShkMTValLab.Name = "ShkMTValLab";
			this.ShkMTValLab.Size = new System.Drawing.Size(86, 28);
			this.ShkMTValLab.TabIndex = 221;
			this.ShkMTValLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ShkMTValLab.Click += new System.EventHandler(this.ShkMTStickerPanel_Click);
			// 
			// ToolTypePicBttn
			// 
			this.ToolTypePicBttn.BackColor = System.Drawing.Color.Black;
			this.ToolTypePicBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ToolTypePicBttn.Cursor = System.Windows.Forms.Cursors.Default;
			this.ToolTypePicBttn.FlatAppearance.BorderSize = 0;
			this.ToolTypePicBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ToolTypePicBttn.ForeColor = System.Drawing.Color.Red;
			this.ToolTypePicBttn.Location = new System.Drawing.Point(165, 137);
			this.ToolTypePicBttn.Name = "ToolTypePicBttn";
			this.ToolTypePicBttn.Size = new System.Drawing.Size(220, 200);
			this.ToolTypePicBttn.TabIndex = 252;
			this.ToolTypePicBttn.UseVisualStyleBackColor = false;
			this.ToolTypePicBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePicBttn_MouseMove);
			this.ToolTypePicBttn.Click += new System.EventHandler(this.ToolTypePicBttn_Click);
			// 
			// ProfPicBox
			// 
			this.ProfPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ProfPicBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ProfPicBox.Location = new System.Drawing.Point(161, 89);
			this.ProfPicBox.Name = "ProfPicBox";
			this.ProfPicBox.Size = new System.Drawing.Size(35, 45);
			this.ProfPicBox.TabIndex = 256;
			this.ProfPicBox.TabStop = false;
			// 
			// ShkMTKeyBoardPanel
			// 
			this.ShkMTKeyBoardPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ShkMTKeyBoardPanel.Controls.Add(this.Blck8Lab);
			this.ShkMTKeyBoardPanel.Controls.Add(this.ShankTaperBoxEx);
			this.ShkMTKeyBoardPanel.Controls.Add(this.SaveShkMTDataLab);
			this.ShkMTKeyBoardPanel.Location = new System.Drawing.Point(0, 452);
			this.ShkMTKeyBoardPanel.Margin = new System.Windows.Forms.Padding(0);
			this.ShkMTKeyBoardPanel.Name = "ShkMTKeyBoardPanel";
			this.ShkMTKeyBoardPanel.Size = new System.Drawing.Size(1024, 316);
			this.ShkMTKeyBoardPanel.TabIndex = 257;
			this.ShkMTKeyBoardPanel.Visible = false;
			this.ShkMTKeyBoardPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShkMTKeyBoardPanel_MouseMove);
			this.ShkMTKeyBoardPanel.Click += new System.EventHandler(this.ShkMTKeyBoardPanel_Click);
			// 
			// Blck8Lab
			// 
			this.Blck8Lab.BackColor = System.Drawing.Color.Transparent;
			this.Blck8Lab.Location = new System.Drawing.Point(798, 25);
			this.Blck8Lab.Name = "Blck8Lab";
			this.Blck8Lab.Size = new System.Drawing.Size(131, 62);
			this.Blck8Lab.TabIndex = 222;
			this.Blck8Lab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Blck8Lab_MouseMove);
			// 
			// ShankTaperBoxEx
			// 
			this.ShankTaperBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ShankTaperBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ShankTaperBoxEx.Location = new System.Drawing.Point(544, 43);
			this.ShankTaperBoxEx.Name = "ShankTaperBoxEx";
			this.ShankTaperBoxEx.Size = new System.Drawing.Size(154, 28);
			this.ShankTaperBoxEx.TabIndex = 221;
			this.ShankTaperBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ShankTaperBoxEx.TextChanged += new System.EventHandler(this.ShankTaperBoxEx_TextChanged);
			this.ShankTaperBoxEx.Click += new System.EventHandler(this.ShankTaperBoxEx_Click);
			// 
			// SaveShkMTDataLab
			// 
			this.SaveShkMTDataLab.BackColor = System.Drawing.Color.Transparent;
			this.SaveShkMTDataLab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SaveShkMTDataLab.Location = new System.Drawing.Point(940, 96);
			this.SaveShkMTDataLab.Name = "SaveShkMTDataLab";
			this.SaveShkMTDataLab.Size = new System.Drawing.Size(60, 131);
			this.SaveShkMTDataLab.TabIndex = 6;
			this.SaveShkMTDataLab.Click += new System.EventHandler(this.SaveShkMTDataLab_Click);
			// 
			// TlHdFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.ShkMTKeyBoardPanel);
			this.Controls.Add(this.ProfPicBox);
			this.Controls.Add(this.ToolTypePicBttn);
			this.Controls.Add(this.ShkMTStickerPanel);
			this.Controls.Add(this.AllAliasNumLab);
			this.Controls.Add(this.BannerPic);
			this.Controls.Add(this.TlStatusLabel);
			this.Controls.Add(this.TlTypepic);
			this.Controls.Add(this.ToolUserLabel);
			this.Controls.Add(this.ToolDisc);
			this.Controls.Add(this.HdName);
			this.Controls.Add(this.TlWallNum);
			this.Controls.Add(this.TlLogopicbox);
			this.Name = "TlHdFrm";
			this.Text = "TlHdFrm";
			this.Load += new System.EventHandler(this.TlHdFrm_Load);
			this.DoubleClick += new System.EventHandler(this.TlHdFrm_DoubleClick);
			this.Click += new System.EventHandler(this.TlHdFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlHdFrm_MouseMove);
			this.Controls.SetChildIndex(this.TlLogopicbox, 0);
			this.Controls.SetChildIndex(this.TlWallNum, 0);
			this.Controls.SetChildIndex(this.HdName, 0);
			this.Controls.SetChildIndex(this.ToolDisc, 0);
			this.Controls.SetChildIndex(this.ToolUserLabel, 0);
			this.Controls.SetChildIndex(this.TlTypepic, 0);
			this.Controls.SetChildIndex(this.TlStatusLabel, 0);
			this.Controls.SetChildIndex(this.BannerPic, 0);
			this.Controls.SetChildIndex(this.AllAliasNumLab, 0);
			this.Controls.SetChildIndex(this.ShkMTStickerPanel, 0);
			this.Controls.SetChildIndex(this.ToolTypePicBttn, 0);
			this.Controls.SetChildIndex(this.ProfPicBox, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.Controls.SetChildIndex(this.ShkMTKeyBoardPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).EndInit();
			this.ShkMTStickerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).EndInit();
			this.ShkMTKeyBoardPanel.ResumeLayout(false);
			this.ShkMTKeyBoardPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox TlTypepic;
		private System.Windows.Forms.Label ToolUserLabel;
		private System.Windows.Forms.RichTextBox ToolDisc;
		private System.Windows.Forms.Label HdName;
		private System.Windows.Forms.Label TlWallNum;
		private System.Windows.Forms.PictureBox TlLogopicbox;
		private System.Windows.Forms.Label TlStatusLabel;
		private DoubleBufferPanel BannerPic;
		private System.Windows.Forms.Label AllAliasNumLab;
		private DoubleBufferPanel ShkMTStickerPanel;
		private System.Windows.Forms.Label ShkMTValLab;
		private System.Windows.Forms.Button ToolTypePicBttn;
		private System.Windows.Forms.PictureBox ProfPicBox;
		private DoubleBufferPanel ShkMTKeyBoardPanel;
		private System.Windows.Forms.Label Blck8Lab;
		private CaldeVo.Common.TextBoxEx ShankTaperBoxEx;
		private System.Windows.Forms.Label SaveShkMTDataLab;
	}
}
