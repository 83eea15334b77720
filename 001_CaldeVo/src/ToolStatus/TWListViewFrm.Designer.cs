namespace CaldeVo.ToolStatus
{
    partial class TWListViewFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MasterAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IntegerTlNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotRtnCNCID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TWheadpanel = new DoubleBufferPanel();
            this.TlSelectedTxtBox = new System.Windows.Forms.RichTextBox();
            this.TWRightpanel = new DoubleBufferPanel();
            this.PanelNoLab = new System.Windows.Forms.Label();
            this.TlNoEndLab = new System.Windows.Forms.Label();
            this.TlNoStartLab = new System.Windows.Forms.Label();
            this.MachGrpName = new System.Windows.Forms.Label();
            this.SelTlNoLab = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.MessagetextBox1 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.TWheadpanel.SuspendLayout();
            this.TWRightpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeight = 45;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TlID,
            this.TlImage,
            this.TlName,
            this.Diameter,
            this.Length,
            this.MasterAlias,
            this.Shank,
            this.dataGridViewTextBoxColumn1,
            this.Status,
            this.IntegerTlNo,
            this.NotRtnCNCID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(0, 92);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(918, 641);
            this.dgv1.TabIndex = 27;
            this.dgv1.Sorted += new System.EventHandler(this.dgv1_Sorted);
            this.dgv1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_ColumnHeaderMouseClick);
            this.dgv1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseMove);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.CurrentCellChanged += new System.EventHandler(this.dgv1_CurrentCellChanged);
            // 
            // TlID
            // 
            this.TlID.HeaderText = "Tool No";
            this.TlID.Name = "TlID";
            this.TlID.ReadOnly = true;
            this.TlID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlID.Width = 70;
            // 
            // TlImage
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Blue;
            this.TlImage.DefaultCellStyle = dataGridViewCellStyle5;
            this.TlImage.HeaderText = "Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlImage.Width = 65;
            // 
            // TlName
            // 
            this.TlName.HeaderText = "Name";
            this.TlName.Name = "TlName";
            this.TlName.ReadOnly = true;
            this.TlName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlName.Width = 150;
            // 
            // Diameter
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "N4";
            dataGridViewCellStyle6.NullValue = "0";
            this.Diameter.DefaultCellStyle = dataGridViewCellStyle6;
            this.Diameter.HeaderText = "Diameter";
            this.Diameter.Name = "Diameter";
            this.Diameter.ReadOnly = true;
            this.Diameter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Diameter.Width = 80;
            // 
            // Length
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N4";
            dataGridViewCellStyle7.NullValue = "0";
            this.Length.DefaultCellStyle = dataGridViewCellStyle7;
            this.Length.HeaderText = "Length";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Length.Width = 70;
            // 
            // MasterAlias
            // 
            this.MasterAlias.HeaderText = "Alias";
            this.MasterAlias.Name = "MasterAlias";
            this.MasterAlias.ReadOnly = true;
            this.MasterAlias.Width = 60;
            // 
            // Shank
            // 
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Shank.DefaultCellStyle = dataGridViewCellStyle8;
            this.Shank.HeaderText = "Holder Shank Type";
            this.Shank.Name = "Shank";
            this.Shank.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 230;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Status.Width = 65;
            // 
            // IntegerTlNo
            // 
            this.IntegerTlNo.HeaderText = "IntegerTlNo";
            this.IntegerTlNo.Name = "IntegerTlNo";
            this.IntegerTlNo.ReadOnly = true;
            this.IntegerTlNo.Visible = false;
            // 
            // NotRtnCNCID
            // 
            this.NotRtnCNCID.HeaderText = "NotRtnCNCID";
            this.NotRtnCNCID.Name = "NotRtnCNCID";
            this.NotRtnCNCID.ReadOnly = true;
            this.NotRtnCNCID.Visible = false;
            // 
            // TWheadpanel
            // 
            this.TWheadpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TWheadpanel.Controls.Add(this.TlSelectedTxtBox);
            this.TWheadpanel.Location = new System.Drawing.Point(0, 0);
            this.TWheadpanel.Name = "TWheadpanel";
            this.TWheadpanel.Size = new System.Drawing.Size(918, 92);
            this.TWheadpanel.TabIndex = 28;
            this.TWheadpanel.DoubleClick += new System.EventHandler(this.TWheadpanel_DoubleClick);
            this.TWheadpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWheadpanel_MouseMove);
            this.TWheadpanel.Click += new System.EventHandler(this.TWheadpanel_Click);
            // 
            // TlSelectedTxtBox
            // 
            this.TlSelectedTxtBox.BackColor = System.Drawing.Color.White;
            this.TlSelectedTxtBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlSelectedTxtBox.Location = new System.Drawing.Point(16, 7);
            this.TlSelectedTxtBox.Name = "TlSelectedTxtBox";
            this.TlSelectedTxtBox.ReadOnly = true;
            this.TlSelectedTxtBox.Size = new System.Drawing.Size(197, 77);
            this.TlSelectedTxtBox.TabIndex = 133;
            this.TlSelectedTxtBox.Text = "";
            // 
            // TWRightpanel
            // 
            this.TWRightpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TWRightpanel.Controls.Add(this.PanelNoLab);
            this.TWRightpanel.Controls.Add(this.TlNoEndLab);
            this.TWRightpanel.Controls.Add(this.TlNoStartLab);
            this.TWRightpanel.Controls.Add(this.MachGrpName);
            this.TWRightpanel.Controls.Add(this.SelTlNoLab);
            this.TWRightpanel.Location = new System.Drawing.Point(918, 0);
            this.TWRightpanel.Name = "TWRightpanel";
            this.TWRightpanel.Size = new System.Drawing.Size(108, 768);
            this.TWRightpanel.TabIndex = 29;
            this.TWRightpanel.DoubleClick += new System.EventHandler(this.TWRightpanel_DoubleClick);
            this.TWRightpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWRightpanel_MouseMove);
            this.TWRightpanel.Click += new System.EventHandler(this.TWRightpanel_Click);
            this.TWRightpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TWRightpanel_MouseDown);
            this.TWRightpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TWRightpanel_MouseUp);
            // 
            // PanelNoLab
            // 
            this.PanelNoLab.BackColor = System.Drawing.Color.White;
            this.PanelNoLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelNoLab.Location = new System.Drawing.Point(24, 52);
            this.PanelNoLab.Name = "PanelNoLab";
            this.PanelNoLab.Size = new System.Drawing.Size(70, 44);
            this.PanelNoLab.TabIndex = 9;
            this.PanelNoLab.Text = "0";
            this.PanelNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PanelNoLab.TextChanged += new System.EventHandler(this.PanelNoLab_TextChanged);
            this.PanelNoLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            this.PanelNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // TlNoEndLab
            // 
            this.TlNoEndLab.BackColor = System.Drawing.Color.White;
            this.TlNoEndLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlNoEndLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoEndLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoEndLab.Location = new System.Drawing.Point(31, 162);
            this.TlNoEndLab.Name = "TlNoEndLab";
            this.TlNoEndLab.Size = new System.Drawing.Size(62, 27);
            this.TlNoEndLab.TabIndex = 7;
            this.TlNoEndLab.Text = "0";
            this.TlNoEndLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoEndLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            this.TlNoEndLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // TlNoStartLab
            // 
            this.TlNoStartLab.BackColor = System.Drawing.Color.White;
            this.TlNoStartLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlNoStartLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoStartLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoStartLab.Location = new System.Drawing.Point(31, 117);
            this.TlNoStartLab.Name = "TlNoStartLab";
            this.TlNoStartLab.Size = new System.Drawing.Size(62, 27);
            this.TlNoStartLab.TabIndex = 6;
            this.TlNoStartLab.Text = "0";
            this.TlNoStartLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoStartLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            this.TlNoStartLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // MachGrpName
            // 
            this.MachGrpName.AutoSize = true;
            this.MachGrpName.BackColor = System.Drawing.Color.Transparent;
            this.MachGrpName.Font = new System.Drawing.Font("Borealis", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachGrpName.ForeColor = System.Drawing.Color.Yellow;
            this.MachGrpName.Location = new System.Drawing.Point(41, 9);
            this.MachGrpName.Name = "MachGrpName";
            this.MachGrpName.Size = new System.Drawing.Size(48, 24);
            this.MachGrpName.TabIndex = 4;
            this.MachGrpName.Text = "Mill";
            this.MachGrpName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SelTlNoLab
            // 
            this.SelTlNoLab.BackColor = System.Drawing.Color.Transparent;
            this.SelTlNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelTlNoLab.Location = new System.Drawing.Point(1, 2);
            this.SelTlNoLab.Name = "SelTlNoLab";
            this.SelTlNoLab.Size = new System.Drawing.Size(104, 199);
            this.SelTlNoLab.TabIndex = 10;
            this.SelTlNoLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            this.SelTlNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // MessagetextBox1
            // 
            this.MessagetextBox1.BackColor = System.Drawing.Color.White;
            this.MessagetextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessagetextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MessagetextBox1.Location = new System.Drawing.Point(0, 733);
            this.MessagetextBox1.Multiline = true;
            this.MessagetextBox1.Name = "MessagetextBox1";
            this.MessagetextBox1.ReadOnly = true;
            this.MessagetextBox1.Size = new System.Drawing.Size(918, 35);
            this.MessagetextBox1.TabIndex = 45;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TWListViewFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MessagetextBox1);
            this.Controls.Add(this.TWheadpanel);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.TWRightpanel);
            this.Name = "TWListViewFrm";
            this.Text = "TWListViewFrm";
            this.Load += new System.EventHandler(this.TWListViewFrm_Load);
            this.Activated += new System.EventHandler(this.TWListViewFrm_Activated);
            this.Controls.SetChildIndex(this.TWRightpanel, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.TWheadpanel, 0);
            this.Controls.SetChildIndex(this.MessagetextBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.TWheadpanel.ResumeLayout(false);
            this.TWRightpanel.ResumeLayout(false);
            this.TWRightpanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridViewDoubleBuffer dgv1;
        private DoubleBufferPanel TWheadpanel;
        private DoubleBufferPanel TWRightpanel;
        private System.Windows.Forms.Label PanelNoLab;
        private System.Windows.Forms.Label TlNoEndLab;
        private System.Windows.Forms.Label TlNoStartLab;
        private System.Windows.Forms.Label MachGrpName;
        private System.Windows.Forms.Label SelTlNoLab;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox MessagetextBox1;
        private System.Windows.Forms.RichTextBox TlSelectedTxtBox;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Diameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn MasterAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shank;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn IntegerTlNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotRtnCNCID;
    }
}
