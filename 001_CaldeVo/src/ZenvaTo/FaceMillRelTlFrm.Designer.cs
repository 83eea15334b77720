namespace CaldeVo.ZenvaTo
{
    partial class FaceMillRelTlFrm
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

        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pic02 = new System.Windows.Forms.PictureBox();
            this.pic01 = new System.Windows.Forms.PictureBox();
            this.MachTlTypepic = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2 = new DataGridViewDoubleBuffer();
            this.CMTlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMTlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMTlDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMTlLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMTlStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IntTn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryLab = new System.Windows.Forms.Label();
            this.TWTlDescRichBox = new System.Windows.Forms.RichTextBox();
            this.CMTlDescRichBox = new System.Windows.Forms.RichTextBox();
            this.SmtOKPicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pic02
            // 
            this.pic02.BackColor = System.Drawing.SystemColors.ControlText;
            this.pic02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic02.Location = new System.Drawing.Point(474, 629);
            this.pic02.Name = "pic02";
            this.pic02.Size = new System.Drawing.Size(91, 71);
            this.pic02.TabIndex = 137;
            this.pic02.TabStop = false;
            this.pic02.Click += new System.EventHandler(this.pic02_Click);
            // 
            // pic01
            // 
            this.pic01.BackColor = System.Drawing.SystemColors.ControlText;
            this.pic01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic01.Location = new System.Drawing.Point(160, 629);
            this.pic01.Name = "pic01";
            this.pic01.Size = new System.Drawing.Size(91, 71);
            this.pic01.TabIndex = 136;
            this.pic01.TabStop = false;
            this.pic01.Click += new System.EventHandler(this.pic01_Click);
            // 
            // MachTlTypepic
            // 
            this.MachTlTypepic.BackColor = System.Drawing.Color.Transparent;
            this.MachTlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MachTlTypepic.Location = new System.Drawing.Point(132, 21);
            this.MachTlTypepic.Name = "MachTlTypepic";
            this.MachTlTypepic.Size = new System.Drawing.Size(210, 54);
            this.MachTlTypepic.TabIndex = 204;
            this.MachTlTypepic.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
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
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TlNum,
            this.TlImage,
            this.Dia,
            this.Length,
            this.TlStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(147, 104);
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
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(298, 496);
            this.dgv1.TabIndex = 206;
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // 
            // TlNum
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNum.DefaultCellStyle = dataGridViewCellStyle3;
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.Width = 50;
            // 
            // TlImage
            // 
            this.TlImage.HeaderText = "Tool Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlImage.Width = 65;
            // 
            // Dia
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dia.DefaultCellStyle = dataGridViewCellStyle4;
            this.Dia.HeaderText = "Diameter";
            this.Dia.Name = "Dia";
            this.Dia.ReadOnly = true;
            this.Dia.Width = 50;
            // 
            // Length
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Length.DefaultCellStyle = dataGridViewCellStyle5;
            this.Length.HeaderText = "Length";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Width = 60;
            // 
            // TlStatus
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatus.DefaultCellStyle = dataGridViewCellStyle6;
            this.TlStatus.HeaderText = "Tool Status";
            this.TlStatus.Name = "TlStatus";
            this.TlStatus.ReadOnly = true;
            this.TlStatus.Width = 50;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeColumns = false;
            this.dgv2.AllowUserToResizeRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv2.ColumnHeadersHeight = 34;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CMTlNum,
            this.CMTlImage,
            this.CMTlDia,
            this.CMTlLen,
            this.CMTlStatus,
            this.IntTn});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.GridColor = System.Drawing.Color.Black;
            this.dgv2.Location = new System.Drawing.Point(462, 104);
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
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(298, 496);
            this.dgv2.TabIndex = 205;
            this.dgv2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv2_CellPainting);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            this.dgv2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            // 
            // CMTlNum
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMTlNum.DefaultCellStyle = dataGridViewCellStyle9;
            this.CMTlNum.HeaderText = "Tool No";
            this.CMTlNum.Name = "CMTlNum";
            this.CMTlNum.ReadOnly = true;
            this.CMTlNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.CMTlNum.Width = 50;
            // 
            // CMTlImage
            // 
            this.CMTlImage.HeaderText = "Tool Image";
            this.CMTlImage.Name = "CMTlImage";
            this.CMTlImage.ReadOnly = true;
            this.CMTlImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CMTlImage.Width = 65;
            // 
            // CMTlDia
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CMTlDia.DefaultCellStyle = dataGridViewCellStyle10;
            this.CMTlDia.HeaderText = "Diameter";
            this.CMTlDia.Name = "CMTlDia";
            this.CMTlDia.ReadOnly = true;
            this.CMTlDia.Width = 50;
            // 
            // CMTlLen
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CMTlLen.DefaultCellStyle = dataGridViewCellStyle11;
            this.CMTlLen.HeaderText = "Length";
            this.CMTlLen.Name = "CMTlLen";
            this.CMTlLen.ReadOnly = true;
            this.CMTlLen.Width = 60;
            // 
            // CMTlStatus
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMTlStatus.DefaultCellStyle = dataGridViewCellStyle12;
            this.CMTlStatus.HeaderText = "Tool Status";
            this.CMTlStatus.Name = "CMTlStatus";
            this.CMTlStatus.ReadOnly = true;
            this.CMTlStatus.Width = 50;
            // 
            // IntTn
            // 
            this.IntTn.HeaderText = "IntTn";
            this.IntTn.Name = "IntTn";
            this.IntTn.ReadOnly = true;
            this.IntTn.Visible = false;
            // 
            // CategoryLab
            // 
            this.CategoryLab.BackColor = System.Drawing.Color.Transparent;
            this.CategoryLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CategoryLab.ForeColor = System.Drawing.Color.White;
            this.CategoryLab.Location = new System.Drawing.Point(348, 53);
            this.CategoryLab.Name = "CategoryLab";
            this.CategoryLab.Size = new System.Drawing.Size(215, 23);
            this.CategoryLab.TabIndex = 209;
            this.CategoryLab.Text = "Face Milling";
            this.CategoryLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWTlDescRichBox
            // 
            this.TWTlDescRichBox.BackColor = System.Drawing.Color.White;
            this.TWTlDescRichBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.TWTlDescRichBox.Location = new System.Drawing.Point(262, 627);
            this.TWTlDescRichBox.Name = "TWTlDescRichBox";
            this.TWTlDescRichBox.ReadOnly = true;
            this.TWTlDescRichBox.Size = new System.Drawing.Size(183, 76);
            this.TWTlDescRichBox.TabIndex = 210;
            this.TWTlDescRichBox.Text = "";
            // 
            // CMTlDescRichBox
            // 
            this.CMTlDescRichBox.BackColor = System.Drawing.Color.White;
            this.CMTlDescRichBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.CMTlDescRichBox.Location = new System.Drawing.Point(578, 627);
            this.CMTlDescRichBox.Name = "CMTlDescRichBox";
            this.CMTlDescRichBox.ReadOnly = true;
            this.CMTlDescRichBox.Size = new System.Drawing.Size(183, 76);
            this.CMTlDescRichBox.TabIndex = 211;
            this.CMTlDescRichBox.Text = "";
            // 
            // SmtOKPicBox
            // 
            this.SmtOKPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SmtOKPicBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SmtOKPicBox.Location = new System.Drawing.Point(437, 5);
            this.SmtOKPicBox.Name = "SmtOKPicBox";
            this.SmtOKPicBox.Size = new System.Drawing.Size(34, 45);
            this.SmtOKPicBox.TabIndex = 260;
            this.SmtOKPicBox.TabStop = false;
            this.SmtOKPicBox.Visible = false;
            // 
            // FaceMillRelTlFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SmtOKPicBox);
            this.Controls.Add(this.CMTlDescRichBox);
            this.Controls.Add(this.TWTlDescRichBox);
            this.Controls.Add(this.CategoryLab);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.MachTlTypepic);
            this.Controls.Add(this.pic02);
            this.Controls.Add(this.pic01);
            this.Name = "FaceMillRelTlFrm";
            this.Text = "FaceMillRelTlFrm";
            this.Load += new System.EventHandler(this.FaceMillRelTlFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FaceMillRelTlFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.FaceMillRelTlFrm_DoubleClick);
            this.Click += new System.EventHandler(this.FaceMillRelTlFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FaceMillRelTlFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FaceMillRelTlFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.pic01, 0);
            this.Controls.SetChildIndex(this.pic02, 0);
            this.Controls.SetChildIndex(this.MachTlTypepic, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.CategoryLab, 0);
            this.Controls.SetChildIndex(this.TWTlDescRichBox, 0);
            this.Controls.SetChildIndex(this.CMTlDescRichBox, 0);
            this.Controls.SetChildIndex(this.SmtOKPicBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic02;
        private System.Windows.Forms.PictureBox pic01;
        private System.Windows.Forms.PictureBox MachTlTypepic;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private DataGridViewDoubleBuffer dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlStatus;
        private DataGridViewDoubleBuffer dgv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMTlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMTlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMTlDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMTlLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMTlStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn IntTn;
        private System.Windows.Forms.Label CategoryLab;
        protected System.Windows.Forms.RichTextBox TWTlDescRichBox;
        protected System.Windows.Forms.RichTextBox CMTlDescRichBox;
        private System.Windows.Forms.PictureBox SmtOKPicBox;
    }
}
