namespace CaldeVo.JobControl
{
    partial class SheetTlPlacementFrm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv2 = new DataGridViewDoubleBuffer();
            this.CMTlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.TlSelDesc = new System.Windows.Forms.RichTextBox();
            this.RequiredPocketCount = new System.Windows.Forms.Label();
            this.TlInMachDesc = new System.Windows.Forms.RichTextBox();
            this.EmptyPktCount = new System.Windows.Forms.Label();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.Pocket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgNameLb = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeColumns = false;
            this.dgv2.AllowUserToResizeRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv2.ColumnHeadersHeight = 34;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CMTlNum,
            this.ToolImage,
            this.TlAsmblyHdNo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.GridColor = System.Drawing.Color.Black;
            this.dgv2.Location = new System.Drawing.Point(553, 107);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 40;
            this.dgv2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv2.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.RowTemplate.Height = 65;
            this.dgv2.RowTemplate.ReadOnly = true;
            this.dgv2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv2.Size = new System.Drawing.Size(173, 621);
            this.dgv2.TabIndex = 141;
            this.dgv2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellMouseLeave);
            this.dgv2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellMouseEnter);
            this.dgv2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv2_CellPainting);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            this.dgv2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            // 
            // CMTlNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMTlNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.CMTlNum.HeaderText = "Tool No";
            this.CMTlNum.Name = "CMTlNum";
            this.CMTlNum.ReadOnly = true;
            this.CMTlNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CMTlNum.Width = 82;
            // 
            // ToolImage
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolImage.DefaultCellStyle = dataGridViewCellStyle5;
            this.ToolImage.HeaderText = "Tool Image";
            this.ToolImage.Name = "ToolImage";
            this.ToolImage.ReadOnly = true;
            this.ToolImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolImage.Width = 65;
            // 
            // TlAsmblyHdNo
            // 
            this.TlAsmblyHdNo.HeaderText = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.Name = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.ReadOnly = true;
            this.TlAsmblyHdNo.Visible = false;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 144;
            this.NSavepic.TabStop = false;
            // 
            // TlSelDesc
            // 
            this.TlSelDesc.BackColor = System.Drawing.Color.White;
            this.TlSelDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlSelDesc.Location = new System.Drawing.Point(741, 124);
            this.TlSelDesc.Name = "TlSelDesc";
            this.TlSelDesc.ReadOnly = true;
            this.TlSelDesc.Size = new System.Drawing.Size(145, 92);
            this.TlSelDesc.TabIndex = 143;
            this.TlSelDesc.Text = "";
            // 
            // RequiredPocketCount
            // 
            this.RequiredPocketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.RequiredPocketCount.BackColor = System.Drawing.Color.Transparent;
            this.RequiredPocketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequiredPocketCount.Location = new System.Drawing.Point(450, 364);
            this.RequiredPocketCount.Name = "RequiredPocketCount";
            this.RequiredPocketCount.Size = new System.Drawing.Size(68, 52);
            this.RequiredPocketCount.TabIndex = 140;
            this.RequiredPocketCount.Text = "0";
            this.RequiredPocketCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlInMachDesc
            // 
            this.TlInMachDesc.BackColor = System.Drawing.Color.White;
            this.TlInMachDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlInMachDesc.Location = new System.Drawing.Point(371, 124);
            this.TlInMachDesc.Name = "TlInMachDesc";
            this.TlInMachDesc.ReadOnly = true;
            this.TlInMachDesc.Size = new System.Drawing.Size(145, 92);
            this.TlInMachDesc.TabIndex = 148;
            this.TlInMachDesc.Text = "";
            // 
            // EmptyPktCount
            // 
            this.EmptyPktCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.EmptyPktCount.BackColor = System.Drawing.Color.Transparent;
            this.EmptyPktCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmptyPktCount.Location = new System.Drawing.Point(85, 364);
            this.EmptyPktCount.Name = "EmptyPktCount";
            this.EmptyPktCount.Size = new System.Drawing.Size(68, 52);
            this.EmptyPktCount.TabIndex = 146;
            this.EmptyPktCount.Text = "0";
            this.EmptyPktCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv1.ColumnHeadersHeight = 34;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pocket,
            this.TlNum,
            this.TlImage});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(180, 107);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.Size = new System.Drawing.Size(191, 621);
            this.dgv1.TabIndex = 145;
            this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // 
            // Pocket
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pocket.DefaultCellStyle = dataGridViewCellStyle9;
            this.Pocket.HeaderText = "Pocket No";
            this.Pocket.Name = "Pocket";
            this.Pocket.ReadOnly = true;
            this.Pocket.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Pocket.Width = 52;
            // 
            // TlNum
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNum.DefaultCellStyle = dataGridViewCellStyle10;
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlNum.Width = 52;
            // 
            // TlImage
            // 
            this.TlImage.HeaderText = "Tool Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlImage.Width = 65;
            // 
            // ProgNameLb
            // 
            this.ProgNameLb.BackColor = System.Drawing.Color.Transparent;
            this.ProgNameLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgNameLb.Location = new System.Drawing.Point(139, 38);
            this.ProgNameLb.Name = "ProgNameLb";
            this.ProgNameLb.Size = new System.Drawing.Size(137, 30);
            this.ProgNameLb.TabIndex = 190;
            this.ProgNameLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackColor = System.Drawing.Color.Transparent;
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(802, 247);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 191;
            this.TlTypepic.TabStop = false;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SheetTlPlacementFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.ProgNameLb);
            this.Controls.Add(this.TlInMachDesc);
            this.Controls.Add(this.EmptyPktCount);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.TlSelDesc);
            this.Controls.Add(this.RequiredPocketCount);
            this.Name = "SheetTlPlacementFrm";
            this.Text = "SheetTlPlacementFrm";
            this.Load += new System.EventHandler(this.SheetTlPlacementFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SheetTlPlacementFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.SheetTlPlacementFrm_DoubleClick);
            this.Click += new System.EventHandler(this.SheetTlPlacementFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SheetTlPlacementFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SheetTlPlacementFrm_MouseMove);
            this.Controls.SetChildIndex(this.RequiredPocketCount, 0);
            this.Controls.SetChildIndex(this.TlSelDesc, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.EmptyPktCount, 0);
            this.Controls.SetChildIndex(this.TlInMachDesc, 0);
            this.Controls.SetChildIndex(this.ProgNameLb, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DataGridViewDoubleBuffer dgv2;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.RichTextBox TlSelDesc;
        private System.Windows.Forms.Label RequiredPocketCount;
        protected System.Windows.Forms.RichTextBox TlInMachDesc;
        protected System.Windows.Forms.Label EmptyPktCount;
        protected DataGridViewDoubleBuffer dgv1;
        protected System.Windows.Forms.Label ProgNameLb;
        private System.Windows.Forms.PictureBox TlTypepic;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pocket;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMTlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNo;
    }
}
