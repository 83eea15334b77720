using System.Drawing;
using System.Windows.Forms;
namespace CaldeVo.ToolTransfer
{
    partial class TlChangerFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewDoubleBuffer dgv1;
        private DataGridViewTextBoxColumn PocketNo;
        private DataGridViewTextBoxColumn TlImage;
        private DataGridViewTextBoxColumn TlNum;
        private DataGridViewTextBoxColumn TlName;
        private DataGridViewTextBoxColumn Diameter;
        private DataGridViewTextBoxColumn Length;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn TlorHolderNo;
        private TextBox MessagetextBox1;
        protected Label MachName;
        protected Label MachNoLab;
        private Timer timer1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            this.dgv1 = new CaldeVo.DataGridViewDoubleBuffer();
            this.PocketNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlorHolderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessagetextBox1 = new System.Windows.Forms.TextBox();
            this.MachName = new System.Windows.Forms.Label();
            this.MachNoLab = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PocketNo,
            this.TlImage,
            this.TlNum,
            this.TlName,
            this.Diameter,
            this.Length,
            this.dataGridViewTextBoxColumn1,
            this.TlorHolderNo});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(12, 78);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv1.RowHeadersVisible = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(788, 625);
            this.dgv1.TabIndex = 26;
            this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
            this.dgv1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_ColumnHeaderMouseClick);
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.SelectionChanged += new System.EventHandler(this.dgv1_SelectionChanged);
            // 
            // PocketNo
            // 
            this.PocketNo.HeaderText = "Pocket No";
            this.PocketNo.Name = "PocketNo";
            this.PocketNo.ReadOnly = true;
            this.PocketNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PocketNo.Width = 60;
            // 
            // TlImage
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Blue;
            this.TlImage.DefaultCellStyle = dataGridViewCellStyle12;
            this.TlImage.HeaderText = "Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlImage.Width = 65;
            // 
            // TlNum
            // 
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlNum.Width = 80;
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
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "N4";
            this.Diameter.DefaultCellStyle = dataGridViewCellStyle13;
            this.Diameter.HeaderText = "Diameter";
            this.Diameter.Name = "Diameter";
            this.Diameter.ReadOnly = true;
            this.Diameter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Diameter.Width = 70;
            // 
            // Length
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "N4";
            this.Length.DefaultCellStyle = dataGridViewCellStyle14;
            this.Length.HeaderText = "Length";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Length.Width = 70;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 270;
            // 
            // TlorHolderNo
            // 
            this.TlorHolderNo.HeaderText = "TlorHolderNo";
            this.TlorHolderNo.Name = "TlorHolderNo";
            this.TlorHolderNo.ReadOnly = true;
            this.TlorHolderNo.Visible = false;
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
            this.MessagetextBox1.Size = new System.Drawing.Size(1024, 35);
            this.MessagetextBox1.TabIndex = 44;
            // 
            // MachName
            // 
            this.MachName.BackColor = System.Drawing.Color.Transparent;
            this.MachName.Location = new System.Drawing.Point(846, 129);
            this.MachName.Name = "MachName";
            this.MachName.Size = new System.Drawing.Size(105, 30);
            this.MachName.TabIndex = 189;
            this.MachName.Text = "VF2";
            this.MachName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MachNoLab
            // 
            this.MachNoLab.BackColor = System.Drawing.Color.Transparent;
            this.MachNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNoLab.Location = new System.Drawing.Point(878, 104);
            this.MachNoLab.Name = "MachNoLab";
            this.MachNoLab.Size = new System.Drawing.Size(41, 32);
            this.MachNoLab.TabIndex = 188;
            this.MachNoLab.Text = "MA1";
            this.MachNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            
            // 
            // TlChangerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MachName);
            this.Controls.Add(this.MachNoLab);
            this.Controls.Add(this.MessagetextBox1);
            this.Controls.Add(this.dgv1);
            this.Name = "TlChangerFrm";
            this.Text = "TlChangerFrm";
            this.Load += new System.EventHandler(this.TlChangerFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TlChangerFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.TlChangerFrm_DoubleClick);
            this.Click += new System.EventHandler(this.TlChangerFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TlChangerFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlChangerFrm_MouseMove);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.MessagetextBox1, 0);
            this.Controls.SetChildIndex(this.MachNoLab, 0);
            this.Controls.SetChildIndex(this.MachName, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
