namespace CaldeVo.ToolTransfer
{
    partial class TlPlacement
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
            this.dgv2 = new DataGridViewDoubleBuffer();
            this.ToolNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.RequiredPocketCount = new System.Windows.Forms.Label();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.PocketNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RmvIns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlSelDesc = new System.Windows.Forms.RichTextBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.JbFoldNameLb = new System.Windows.Forms.Label();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.SndFilePic = new System.Windows.Forms.PictureBox();
            this.ReceiveDataBttn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SndFilePic)).BeginInit();
            this.SuspendLayout();
            // 
            // MachineNo
            // 
            this.MachineNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolTip1.SetToolTip(this.MachineNo, "\"Click to view machine tool info\"");
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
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
            this.ToolNumberCol,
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
            this.dgv2.TabIndex = 5;
            this.dgv2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellMouseEnter);
            this.dgv2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv2_CellPainting);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            this.dgv2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            // 
            // ToolNumberCol
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolNumberCol.DefaultCellStyle = dataGridViewCellStyle4;
            this.ToolNumberCol.HeaderText = "Tool No";
            this.ToolNumberCol.Name = "ToolNumberCol";
            this.ToolNumberCol.ReadOnly = true;
            this.ToolNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolNumberCol.Width = 82;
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
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RequiredPocketCount
            // 
            this.RequiredPocketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.RequiredPocketCount.BackColor = System.Drawing.Color.Transparent;
            this.RequiredPocketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequiredPocketCount.Location = new System.Drawing.Point(450, 364);
            this.RequiredPocketCount.Name = "RequiredPocketCount";
            this.RequiredPocketCount.Size = new System.Drawing.Size(68, 52);
            this.RequiredPocketCount.TabIndex = 4;
            this.RequiredPocketCount.Text = "0";
            this.RequiredPocketCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeColumns = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView3.ColumnHeadersVisible = false;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PocketNo,
            this.RmvIns,
            this.TlNo});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView3.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView3.Location = new System.Drawing.Point(6, 725);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView3.Size = new System.Drawing.Size(344, 150);
            this.dataGridView3.TabIndex = 23;
            this.dataGridView3.Visible = false;
            // 
            // PocketNo
            // 
            this.PocketNo.HeaderText = "PocketNo";
            this.PocketNo.Name = "PocketNo";
            this.PocketNo.ReadOnly = true;
            this.PocketNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.PocketNo.Visible = false;
            // 
            // RmvIns
            // 
            this.RmvIns.HeaderText = "RmvIns";
            this.RmvIns.Name = "RmvIns";
            this.RmvIns.ReadOnly = true;
            this.RmvIns.Visible = false;
            // 
            // TlNo
            // 
            this.TlNo.HeaderText = "TlNo";
            this.TlNo.Name = "TlNo";
            this.TlNo.ReadOnly = true;
            this.TlNo.Visible = false;
            // 
            // TlSelDesc
            // 
            this.TlSelDesc.BackColor = System.Drawing.Color.White;
            this.TlSelDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlSelDesc.Location = new System.Drawing.Point(741, 124);
            this.TlSelDesc.Name = "TlSelDesc";
            this.TlSelDesc.ReadOnly = true;
            this.TlSelDesc.Size = new System.Drawing.Size(145, 92);
            this.TlSelDesc.TabIndex = 132;
            this.TlSelDesc.Text = "";
            this.TlSelDesc.Enter += new System.EventHandler(this.TlSelDesc_Enter);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 139;
            this.NSavepic.TabStop = false;
            // 
            // JbFoldNameLb
            // 
            this.JbFoldNameLb.BackColor = System.Drawing.Color.Transparent;
            this.JbFoldNameLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JbFoldNameLb.Location = new System.Drawing.Point(129, 33);
            this.JbFoldNameLb.Name = "JbFoldNameLb";
            this.JbFoldNameLb.Size = new System.Drawing.Size(148, 38);
            this.JbFoldNameLb.TabIndex = 189;
            this.JbFoldNameLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LogoPic
            // 
            this.LogoPic.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic.Location = new System.Drawing.Point(40, 26);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(87, 52);
            this.LogoPic.TabIndex = 199;
            this.LogoPic.TabStop = false;
            // 
            // SndFilePic
            // 
            this.SndFilePic.Location = new System.Drawing.Point(817, 230);
            this.SndFilePic.Name = "SndFilePic";
            this.SndFilePic.Size = new System.Drawing.Size(192, 91);
            this.SndFilePic.TabIndex = 200;
            this.SndFilePic.TabStop = false;
            this.SndFilePic.Click += new System.EventHandler(this.SndFilePic_Click);
            // 
            // ReceiveDataBttn
            // 
            this.ReceiveDataBttn.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ReceiveDataBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ReceiveDataBttn.Location = new System.Drawing.Point(748, 230);
            this.ReceiveDataBttn.Name = "ReceiveDataBttn";
            this.ReceiveDataBttn.Size = new System.Drawing.Size(63, 91);
            this.ReceiveDataBttn.TabIndex = 201;
            this.ReceiveDataBttn.Text = "Receive Data From Machine";
            this.ReceiveDataBttn.UseVisualStyleBackColor = false;
            this.ReceiveDataBttn.Click += new System.EventHandler(this.ReceiveDataBttn_Click);
            // 
            // TlPlacement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.JbFoldNameLb);
            this.Controls.Add(this.ReceiveDataBttn);
            this.Controls.Add(this.SndFilePic);
            this.Controls.Add(this.LogoPic);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.TlSelDesc);
            this.Controls.Add(this.RequiredPocketCount);
            this.Name = "TlPlacement";
            this.Text = "ToolPlacement";
            this.Load += new System.EventHandler(this.TlPlacement_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TlPlacement_MouseUp);
            this.DoubleClick += new System.EventHandler(this.TlPlacement_DoubleClick);
            this.Activated += new System.EventHandler(this.TlPlacement_Activated);
            this.Click += new System.EventHandler(this.TlPlacement_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TlPlacement_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlPlacement_MouseMove);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.RequiredPocketCount, 0);
            this.Controls.SetChildIndex(this.TlSelDesc, 0);
            this.Controls.SetChildIndex(this.dataGridView3, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.EmptyPktCount, 0);
            this.Controls.SetChildIndex(this.TlInMachDesc, 0);
            this.Controls.SetChildIndex(this.LogoPic, 0);
            this.Controls.SetChildIndex(this.SndFilePic, 0);
            this.Controls.SetChildIndex(this.ReceiveDataBttn, 0);
            this.Controls.SetChildIndex(this.JbFoldNameLb, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SndFilePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DataGridViewDoubleBuffer dgv2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label RequiredPocketCount;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn PocketNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RmvIns;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNo;
        private System.Windows.Forms.RichTextBox TlSelDesc;
        private System.Windows.Forms.PictureBox NSavepic;
        protected System.Windows.Forms.Label JbFoldNameLb;
        private System.Windows.Forms.PictureBox LogoPic;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolNumberCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNo;
        private System.Windows.Forms.PictureBox SndFilePic;
        private System.Windows.Forms.Button ReceiveDataBttn;
    }
}
