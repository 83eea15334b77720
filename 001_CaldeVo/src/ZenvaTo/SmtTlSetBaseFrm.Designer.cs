namespace CaldeVo.ZenvaTo
{
    partial class SmtTlSetBaseFrm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FeedLab = new System.Windows.Forms.Label();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.SQLabel = new System.Windows.Forms.Label();
            this.ZmaxBoxEx = new CaldeVo.Common.TextBoxEx();
            this.MachTlTypepic = new System.Windows.Forms.PictureBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.ProfileStkLab = new System.Windows.Forms.Label();
            this.FeedBoxEx = new CaldeVo.Common.TextBoxEx();
            this.CutClockWLab = new System.Windows.Forms.Label();
            this.spdlCooLab = new System.Windows.Forms.Label();
            this.FldCooLab = new System.Windows.Forms.Label();
            this.saveNextPic = new System.Windows.Forms.PictureBox();
            this.TWNoLab = new System.Windows.Forms.Label();
            this.SpeedLab = new System.Windows.Forms.Label();
            this.DataMissPic = new System.Windows.Forms.PictureBox();
            this.aliasCheckPanel = new DoubleBufferPanel();
            this.closeLabel = new System.Windows.Forms.Label();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Profile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // FeedLab
            // 
            this.FeedLab.BackColor = System.Drawing.Color.Transparent;
            this.FeedLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FeedLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FeedLab.Location = new System.Drawing.Point(75, 94);
            this.FeedLab.Name = "FeedLab";
            this.FeedLab.Size = new System.Drawing.Size(84, 28);
            this.FeedLab.TabIndex = 219;
            this.FeedLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FeedLab.Click += new System.EventHandler(this.FeedLab_Click);
            // 
            // MaterialLabel
            // 
            this.MaterialLabel.BackColor = System.Drawing.Color.Transparent;
            this.MaterialLabel.Location = new System.Drawing.Point(5, 39);
            this.MaterialLabel.Name = "MaterialLabel";
            this.MaterialLabel.Size = new System.Drawing.Size(167, 23);
            this.MaterialLabel.TabIndex = 216;
            this.MaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaterialLabel.Click += new System.EventHandler(this.MaterialLabel_Click);
            // 
            // SQLabel
            // 
            this.SQLabel.BackColor = System.Drawing.Color.Transparent;
            this.SQLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SQLabel.Location = new System.Drawing.Point(397, 88);
            this.SQLabel.Name = "SQLabel";
            this.SQLabel.Size = new System.Drawing.Size(60, 76);
            this.SQLabel.TabIndex = 217;
            this.SQLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ZmaxBoxEx
            // 
            this.ZmaxBoxEx.BackColor = System.Drawing.Color.White;
            this.ZmaxBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZmaxBoxEx.Location = new System.Drawing.Point(461, 115);
            this.ZmaxBoxEx.Name = "ZmaxBoxEx";
            this.ZmaxBoxEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ZmaxBoxEx.Size = new System.Drawing.Size(68, 26);
            this.ZmaxBoxEx.TabIndex = 214;
            this.ZmaxBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZmaxBoxEx.TextChanged += new System.EventHandler(this.ZmaxBoxEx_TextChanged);
            // 
            // MachTlTypepic
            // 
            this.MachTlTypepic.BackColor = System.Drawing.Color.Transparent;
            this.MachTlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MachTlTypepic.Location = new System.Drawing.Point(572, 7);
            this.MachTlTypepic.Name = "MachTlTypepic";
            this.MachTlTypepic.Size = new System.Drawing.Size(210, 54);
            this.MachTlTypepic.TabIndex = 218;
            this.MachTlTypepic.TabStop = false;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 26);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 215;
            this.NSavepic.TabStop = false;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.SystemColors.ControlText;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolTypePic.Location = new System.Drawing.Point(242, 86);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(87, 81);
            this.ToolTypePic.TabIndex = 213;
            this.ToolTypePic.TabStop = false;
            this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePic_MouseMove);
            this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // ProfileStkLab
            // 
            this.ProfileStkLab.BackColor = System.Drawing.Color.Transparent;
            this.ProfileStkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProfileStkLab.Location = new System.Drawing.Point(332, 88);
            this.ProfileStkLab.Name = "ProfileStkLab";
            this.ProfileStkLab.Size = new System.Drawing.Size(62, 76);
            this.ProfileStkLab.TabIndex = 212;
            this.ProfileStkLab.Visible = false;
            this.ProfileStkLab.Click += new System.EventHandler(this.ProfileStkLab_Click);
            // 
            // FeedBoxEx
            // 
            this.FeedBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FeedBoxEx.Location = new System.Drawing.Point(726, 237);
            this.FeedBoxEx.Name = "FeedBoxEx";
            this.FeedBoxEx.Size = new System.Drawing.Size(61, 22);
            this.FeedBoxEx.TabIndex = 211;
            this.FeedBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FeedBoxEx.TextChanged += new System.EventHandler(this.FeedBoxEx_TextChanged);
            // 
            // CutClockWLab
            // 
            this.CutClockWLab.BackColor = System.Drawing.Color.Transparent;
            this.CutClockWLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CutClockWLab.Location = new System.Drawing.Point(718, 89);
            this.CutClockWLab.Name = "CutClockWLab";
            this.CutClockWLab.Size = new System.Drawing.Size(76, 76);
            this.CutClockWLab.TabIndex = 210;
            this.CutClockWLab.Click += new System.EventHandler(this.CutClockWLab_Click);
            // 
            // spdlCooLab
            // 
            this.spdlCooLab.BackColor = System.Drawing.Color.Transparent;
            this.spdlCooLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.spdlCooLab.Location = new System.Drawing.Point(635, 89);
            this.spdlCooLab.Name = "spdlCooLab";
            this.spdlCooLab.Size = new System.Drawing.Size(76, 76);
            this.spdlCooLab.TabIndex = 209;
            this.spdlCooLab.Click += new System.EventHandler(this.spdlCooLab_Click);
            // 
            // FldCooLab
            // 
            this.FldCooLab.BackColor = System.Drawing.Color.Transparent;
            this.FldCooLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FldCooLab.Location = new System.Drawing.Point(548, 89);
            this.FldCooLab.Name = "FldCooLab";
            this.FldCooLab.Size = new System.Drawing.Size(76, 76);
            this.FldCooLab.TabIndex = 208;
            this.FldCooLab.Click += new System.EventHandler(this.FldCooLab_Click);
            // 
            // saveNextPic
            // 
            this.saveNextPic.BackColor = System.Drawing.Color.Transparent;
            this.saveNextPic.Location = new System.Drawing.Point(814, 18);
            this.saveNextPic.Name = "saveNextPic";
            this.saveNextPic.Size = new System.Drawing.Size(195, 92);
            this.saveNextPic.TabIndex = 220;
            this.saveNextPic.TabStop = false;
            this.saveNextPic.Visible = false;
            this.saveNextPic.Click += new System.EventHandler(this.saveNextPic_Click);
            // 
            // TWNoLab
            // 
            this.TWNoLab.BackColor = System.Drawing.Color.Transparent;
            this.TWNoLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.TWNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWNoLab.Location = new System.Drawing.Point(176, 89);
            this.TWNoLab.Name = "TWNoLab";
            this.TWNoLab.Size = new System.Drawing.Size(63, 75);
            this.TWNoLab.TabIndex = 222;
            this.TWNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpeedLab
            // 
            this.SpeedLab.BackColor = System.Drawing.Color.Transparent;
            this.SpeedLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SpeedLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedLab.Location = new System.Drawing.Point(75, 130);
            this.SpeedLab.Name = "SpeedLab";
            this.SpeedLab.Size = new System.Drawing.Size(84, 28);
            this.SpeedLab.TabIndex = 223;
            this.SpeedLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SpeedLab.Click += new System.EventHandler(this.FeedLab_Click);
            // 
            // DataMissPic
            // 
            this.DataMissPic.BackColor = System.Drawing.SystemColors.ControlText;
            this.DataMissPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DataMissPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.DataMissPic.Location = new System.Drawing.Point(243, 152);
            this.DataMissPic.Name = "DataMissPic";
            this.DataMissPic.Size = new System.Drawing.Size(84, 15);
            this.DataMissPic.TabIndex = 272;
            this.DataMissPic.TabStop = false;
            this.DataMissPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataMissPic_MouseMove);
            this.DataMissPic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // aliasCheckPanel
            // 
            this.aliasCheckPanel.Controls.Add(this.closeLabel);
            this.aliasCheckPanel.Controls.Add(this.dgv1);
            this.aliasCheckPanel.Location = new System.Drawing.Point(0, 473);
            this.aliasCheckPanel.Name = "aliasCheckPanel";
            this.aliasCheckPanel.Size = new System.Drawing.Size(695, 295);
            this.aliasCheckPanel.TabIndex = 274;
            this.aliasCheckPanel.Visible = false;
            // 
            // closeLabel
            // 
            this.closeLabel.BackColor = System.Drawing.Color.Transparent;
            this.closeLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.closeLabel.Location = new System.Drawing.Point(11, 28);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new System.Drawing.Size(55, 70);
            this.closeLabel.TabIndex = 218;
            this.closeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeight = 34;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TlNum,
            this.TlImage,
            this.Profile,
            this.Status});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Red;
            this.dgv1.Location = new System.Drawing.Point(174, 23);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DividerHeight = 1;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.Size = new System.Drawing.Size(222, 248);
            this.dgv1.TabIndex = 133;
            this.dgv1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseMove);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            // 
            // TlNum
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNum.DefaultCellStyle = dataGridViewCellStyle3;
            this.TlNum.DividerWidth = 1;
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.Width = 74;
            // 
            // TlImage
            // 
            this.TlImage.DividerWidth = 1;
            this.TlImage.HeaderText = "Tool Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.Width = 74;
            // 
            // Profile
            // 
            this.Profile.DividerWidth = 1;
            this.Profile.HeaderText = "Profile";
            this.Profile.Name = "Profile";
            this.Profile.ReadOnly = true;
            this.Profile.Width = 72;
            // 
            // Status
            // 
            this.Status.DividerWidth = 1;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Visible = false;
            // 
            // SmtTlSetBaseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.aliasCheckPanel);
            this.Controls.Add(this.DataMissPic);
            this.Controls.Add(this.SpeedLab);
            this.Controls.Add(this.TWNoLab);
            this.Controls.Add(this.FeedLab);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.SQLabel);
            this.Controls.Add(this.ZmaxBoxEx);
            this.Controls.Add(this.MachTlTypepic);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ProfileStkLab);
            this.Controls.Add(this.FeedBoxEx);
            this.Controls.Add(this.CutClockWLab);
            this.Controls.Add(this.spdlCooLab);
            this.Controls.Add(this.FldCooLab);
            this.Controls.Add(this.saveNextPic);
            this.Name = "SmtTlSetBaseFrm";
            this.Text = "SmtTlSetBaseFrm";
            this.Load += new System.EventHandler(this.SmtTlSetBaseFrm_Load);
            this.Activated += new System.EventHandler(this.SmtTlSetBaseFrm_Activated);
            this.Click += new System.EventHandler(this.SmtTlSetBaseFrm_Click);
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
            this.Controls.SetChildIndex(this.SpeedLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.DataMissPic, 0);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).EndInit();
            this.aliasCheckPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected System.Windows.Forms.Label FeedLab;
        protected System.Windows.Forms.Label MaterialLabel;
        protected System.Windows.Forms.Label SQLabel;
        protected CaldeVo.Common.TextBoxEx ZmaxBoxEx;
        protected System.Windows.Forms.PictureBox MachTlTypepic;
        protected System.Windows.Forms.PictureBox NSavepic;
        protected System.Windows.Forms.PictureBox ToolTypePic;
        protected System.Windows.Forms.Label ProfileStkLab;
        protected CaldeVo.Common.TextBoxEx FeedBoxEx;
        protected System.Windows.Forms.Label CutClockWLab;
        protected System.Windows.Forms.Label spdlCooLab;
        protected System.Windows.Forms.Label FldCooLab;
        protected System.Windows.Forms.PictureBox saveNextPic;
        protected System.Windows.Forms.Label TWNoLab;
        private System.Windows.Forms.Label SpeedLab;
        protected System.Windows.Forms.PictureBox DataMissPic;
        protected DoubleBufferPanel aliasCheckPanel;
        protected DataGridViewDoubleBuffer dgv1;
        protected System.Windows.Forms.Label closeLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Profile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
    }
}
