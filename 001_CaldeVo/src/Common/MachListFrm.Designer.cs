namespace CaldeVo.Common
{
    partial class MachListFrm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MachPagesDgv = new System.Windows.Forms.DataGridView();
            this.Panel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.From = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.To = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.MachPagesDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.Location = new System.Drawing.Point(11, 390);
            this.MsgLab.MaximumSize = new System.Drawing.Size(182, 0);
            // 
            // MachPagesDgv
            // 
            this.MachPagesDgv.AllowUserToAddRows = false;
            this.MachPagesDgv.AllowUserToDeleteRows = false;
            this.MachPagesDgv.AllowUserToResizeColumns = false;
            this.MachPagesDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachPagesDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MachPagesDgv.BackgroundColor = System.Drawing.Color.White;
            this.MachPagesDgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MachPagesDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.MachPagesDgv.ColumnHeadersHeight = 50;
            this.MachPagesDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MachPagesDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Panel,
            this.From,
            this.To});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MachPagesDgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.MachPagesDgv.GridColor = System.Drawing.Color.Black;
            this.MachPagesDgv.Location = new System.Drawing.Point(8, 8);
            this.MachPagesDgv.MaximumSize = new System.Drawing.Size(184, 411);
            this.MachPagesDgv.MultiSelect = false;
            this.MachPagesDgv.Name = "MachPagesDgv";
            this.MachPagesDgv.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MachPagesDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.MachPagesDgv.RowHeadersVisible = false;
            this.MachPagesDgv.RowHeadersWidth = 40;
            this.MachPagesDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.MachPagesDgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.MachPagesDgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MachPagesDgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachPagesDgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.MachPagesDgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.MachPagesDgv.RowTemplate.Height = 50;
            this.MachPagesDgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MachPagesDgv.Size = new System.Drawing.Size(184, 411);
            this.MachPagesDgv.TabIndex = 136;
            this.MachPagesDgv.CurrentCellChanged += new System.EventHandler(this.PanelPagesDgv_CurrentCellChanged);
            // 
            // Panel
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Panel.DefaultCellStyle = dataGridViewCellStyle6;
            this.Panel.HeaderText = "Machine Pages";
            this.Panel.Name = "Panel";
            this.Panel.ReadOnly = true;
            this.Panel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Panel.Width = 80;
            // 
            // From
            // 
            this.From.HeaderText = "From";
            this.From.Name = "From";
            this.From.ReadOnly = true;
            this.From.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.From.Width = 45;
            // 
            // To
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.To.DefaultCellStyle = dataGridViewCellStyle7;
            this.To.HeaderText = "To";
            this.To.Name = "To";
            this.To.ReadOnly = true;
            this.To.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.To.Width = 55;
            // 
            // MachListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 489);
            this.Controls.Add(this.MachPagesDgv);
            this.Location = new System.Drawing.Point(814, 111);
            this.MaximumSize = new System.Drawing.Size(200, 489);
            this.Name = "MachListFrm";
            this.Text = "MachListFrm";
            this.Load += new System.EventHandler(this.MachListFrm_Load);
            this.Click += new System.EventHandler(this.MachListFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachListFrm_MouseMove);
            this.Controls.SetChildIndex(this.MachPagesDgv, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MachPagesDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.DataGridView MachPagesDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Panel;
        private System.Windows.Forms.DataGridViewTextBoxColumn From;
        private System.Windows.Forms.DataGridViewTextBoxColumn To;
    }
}
