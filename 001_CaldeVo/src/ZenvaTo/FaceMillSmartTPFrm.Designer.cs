namespace CaldeVo.ZenvaTo
{
    partial class FaceMillSmartTPFrm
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.TlSelDesc = new System.Windows.Forms.RichTextBox();
            this.TlInMachDesc = new System.Windows.Forms.RichTextBox();
            this.dgv2 = new DataGridViewDoubleBuffer();
            this.ToolNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequiredPocketCount = new System.Windows.Forms.Label();
            this.MachineNo = new System.Windows.Forms.Label();
            this.EmptyPocketCount = new System.Windows.Forms.Label();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.Pocket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Locked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JbTlUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriJobTn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(389, 741);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(140, 16);
            this.progressBar1.TabIndex = 140;
            this.progressBar1.Visible = false;
            // 
            // TlSelDesc
            // 
            this.TlSelDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlSelDesc.Location = new System.Drawing.Point(741, 124);
            this.TlSelDesc.Name = "TlSelDesc";
            this.TlSelDesc.Size = new System.Drawing.Size(132, 82);
            this.TlSelDesc.TabIndex = 144;
            this.TlSelDesc.Text = "";
            // 
            // TlInMachDesc
            // 
            this.TlInMachDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlInMachDesc.Location = new System.Drawing.Point(371, 124);
            this.TlInMachDesc.Name = "TlInMachDesc";
            this.TlInMachDesc.Size = new System.Drawing.Size(132, 82);
            this.TlInMachDesc.TabIndex = 143;
            this.TlInMachDesc.Text = "";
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
            this.ToolDescription,
            this.TlAsmblyHdNum,
            this.ToolImage});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.GridColor = System.Drawing.Color.Black;
            this.dgv2.Location = new System.Drawing.Point(549, 108);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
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
            this.dgv2.Size = new System.Drawing.Size(188, 621);
            this.dgv2.TabIndex = 139;
            this.dgv2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellDoubleClick);
            this.dgv2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv2_CellPainting);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            this.dgv2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            // 
            // ToolNumberCol
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolNumberCol.DefaultCellStyle = dataGridViewCellStyle3;
            this.ToolNumberCol.HeaderText = "Tool No";
            this.ToolNumberCol.Name = "ToolNumberCol";
            this.ToolNumberCol.ReadOnly = true;
            this.ToolNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolNumberCol.Width = 52;
            // 
            // ToolDescription
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDescription.DefaultCellStyle = dataGridViewCellStyle4;
            this.ToolDescription.HeaderText = "Tool Status";
            this.ToolDescription.Name = "ToolDescription";
            this.ToolDescription.ReadOnly = true;
            this.ToolDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolDescription.Width = 52;
            // 
            // TlAsmblyHdNum
            // 
            this.TlAsmblyHdNum.HeaderText = "TlAsmblyHdNum";
            this.TlAsmblyHdNum.Name = "TlAsmblyHdNum";
            this.TlAsmblyHdNum.ReadOnly = true;
            this.TlAsmblyHdNum.Visible = false;
            // 
            // ToolImage
            // 
            this.ToolImage.HeaderText = "Tool Image";
            this.ToolImage.Name = "ToolImage";
            this.ToolImage.ReadOnly = true;
            this.ToolImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolImage.Width = 65;
            // 
            // RequiredPocketCount
            // 
            this.RequiredPocketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.RequiredPocketCount.BackColor = System.Drawing.Color.Transparent;
            this.RequiredPocketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequiredPocketCount.Location = new System.Drawing.Point(444, 362);
            this.RequiredPocketCount.Name = "RequiredPocketCount";
            this.RequiredPocketCount.Size = new System.Drawing.Size(89, 52);
            this.RequiredPocketCount.TabIndex = 138;
            this.RequiredPocketCount.Text = "0";
            this.RequiredPocketCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MachineNo
            // 
            this.MachineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MachineNo.BackColor = System.Drawing.Color.Transparent;
            this.MachineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineNo.Location = new System.Drawing.Point(287, 21);
            this.MachineNo.Name = "MachineNo";
            this.MachineNo.Size = new System.Drawing.Size(72, 57);
            this.MachineNo.TabIndex = 137;
            this.MachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EmptyPocketCount
            // 
            this.EmptyPocketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.EmptyPocketCount.BackColor = System.Drawing.Color.Transparent;
            this.EmptyPocketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmptyPocketCount.Location = new System.Drawing.Point(73, 362);
            this.EmptyPocketCount.Name = "EmptyPocketCount";
            this.EmptyPocketCount.Size = new System.Drawing.Size(89, 52);
            this.EmptyPocketCount.TabIndex = 136;
            this.EmptyPocketCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.ColumnHeadersHeight = 34;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pocket,
            this.TlNum,
            this.Locked,
            this.JbTlUse,
            this.OriJobTn,
            this.TlAsmblyHdNo,
            this.TlImage});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(180, 108);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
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
            this.dgv1.Size = new System.Drawing.Size(186, 621);
            this.dgv1.TabIndex = 135;
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // 
            // Pocket
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pocket.DefaultCellStyle = dataGridViewCellStyle8;
            this.Pocket.HeaderText = "Pocket No";
            this.Pocket.Name = "Pocket";
            this.Pocket.ReadOnly = true;
            this.Pocket.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Pocket.Width = 52;
            // 
            // TlNum
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNum.DefaultCellStyle = dataGridViewCellStyle9;
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlNum.Width = 52;
            // 
            // Locked
            // 
            this.Locked.HeaderText = "Locked";
            this.Locked.Name = "Locked";
            this.Locked.ReadOnly = true;
            this.Locked.Visible = false;
            // 
            // JbTlUse
            // 
            this.JbTlUse.HeaderText = "JbTlUse";
            this.JbTlUse.Name = "JbTlUse";
            this.JbTlUse.ReadOnly = true;
            this.JbTlUse.Visible = false;
            // 
            // OriJobTn
            // 
            this.OriJobTn.HeaderText = "OriJobTn";
            this.OriJobTn.Name = "OriJobTn";
            this.OriJobTn.ReadOnly = true;
            this.OriJobTn.Visible = false;
            // 
            // TlAsmblyHdNo
            // 
            this.TlAsmblyHdNo.HeaderText = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.Name = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.ReadOnly = true;
            this.TlAsmblyHdNo.Visible = false;
            // 
            // TlImage
            // 
            this.TlImage.HeaderText = "Tool Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlImage.Width = 65;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // LogoPic
            // 
            this.LogoPic.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic.Location = new System.Drawing.Point(40, 26);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(87, 52);
            this.LogoPic.TabIndex = 210;
            this.LogoPic.TabStop = false;
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(129, 33);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(148, 38);
            this.SelectedJobLabel.TabIndex = 211;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FaceMillSmartTPFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.LogoPic);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.TlSelDesc);
            this.Controls.Add(this.TlInMachDesc);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.RequiredPocketCount);
            this.Controls.Add(this.MachineNo);
            this.Controls.Add(this.EmptyPocketCount);
            this.Controls.Add(this.dgv1);
            this.Name = "FaceMillSmartTPFrm";
            this.Text = "FaceMillSmartTPFrm";
            this.Load += new System.EventHandler(this.FaceMillSmartTPFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FaceMillSmartTPFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.FaceMillSmartTPFrm_DoubleClick);
            this.Click += new System.EventHandler(this.FaceMillSmartTPFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FaceMillSmartTPFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FaceMillSmartTPFrm_MouseMove);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.EmptyPocketCount, 0);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.RequiredPocketCount, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.TlInMachDesc, 0);
            this.Controls.SetChildIndex(this.TlSelDesc, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.LogoPic, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RichTextBox TlSelDesc;
        private System.Windows.Forms.RichTextBox TlInMachDesc;
        private DataGridViewDoubleBuffer dgv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolNumberCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolImage;
        private System.Windows.Forms.Label RequiredPocketCount;
        private System.Windows.Forms.Label MachineNo;
        private System.Windows.Forms.Label EmptyPocketCount;
        private DataGridViewDoubleBuffer dgv1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pocket;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Locked;
        private System.Windows.Forms.DataGridViewTextBoxColumn JbTlUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn OriJobTn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.PictureBox LogoPic;
        private System.Windows.Forms.Label SelectedJobLabel;
    }
}
