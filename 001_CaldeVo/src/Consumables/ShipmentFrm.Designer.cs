using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeVo.Consumables
{
    public partial class ShipmentFrm : my16BttnForm
    {
        /// <summary>
        /// Index of the row last highlighted; ChangeRowColor uses it to restore that row's colours.
        /// </summary>
        private int OldCurrentRow = 0;
        /// <summary>
        /// Set while the Up or Down button is held; timer1_Tick moves one row per tick while set.
        /// </summary>
        private bool UpBttnMouseHdDn = false;
        private bool DnBttnMouseHdDn = false;

        private IContainer components = null;
        private Label VendorLabel;
        private DataGridView dgv1;
        private Timer timer1;
        private PictureBox OrderedStkPic;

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
            this.components = new Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.VendorLabel = new Label();
            this.dgv1 = new DataGridView();
            this.timer1 = new Timer(this.components);
            this.OrderedStkPic = new PictureBox();
            ((ISupportInitialize)(this.dgv1)).BeginInit();
            ((ISupportInitialize)(this.OrderedStkPic)).BeginInit();
            this.SuspendLayout();
            // 
            // VendorLabel
            // 
            this.VendorLabel.BackColor = Color.Transparent;
            this.VendorLabel.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VendorLabel.Location = new Point(232, 39);
            this.VendorLabel.Name = "VendorLabel";
            this.VendorLabel.Size = new Size(246, 43);
            this.VendorLabel.TabIndex = 16;
            this.VendorLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            alternatingCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            alternatingCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dgv1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.dgv1.BackgroundColor = Color.DarkGray;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = Color.Khaki;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgv1.ColumnHeadersHeight = 50;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.Khaki;
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = defaultCellStyle;
            this.dgv1.GridColor = Color.Black;
            this.dgv1.Location = new Point(9, 105);
            this.dgv1.MaximumSize = new Size(750, 368);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowsCellStyle.SelectionBackColor = Color.Khaki;
            rowsCellStyle.SelectionForeColor = Color.Black;
            this.dgv1.RowsDefaultCellStyle = rowsCellStyle;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new Size(750, 368);
            this.dgv1.TabIndex = 18;
            this.dgv1.Sorted += new EventHandler(this.dgv1_Sorted);
            this.dgv1.CellMouseLeave += new DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
            this.dgv1.CellMouseEnter += new DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new KeyEventHandler(this.dgv1_KeyDown);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // OrderedStkPic
            // 
            this.OrderedStkPic.BackgroundImageLayout = ImageLayout.Stretch;
            this.OrderedStkPic.Location = new Point(161, 620);
            this.OrderedStkPic.Name = "OrderedStkPic";
            this.OrderedStkPic.Size = new Size(98, 100);
            this.OrderedStkPic.TabIndex = 24;
            this.OrderedStkPic.TabStop = false;
            // 
            // ShipmentFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.VendorLabel);
            this.Controls.Add(this.OrderedStkPic);
            this.Controls.Add(this.dgv1);
            this.Name = "ShipmentFrm";
            this.Text = "ShipmentForm";
            this.Load += new EventHandler(this.ShipmentFrm_Load);
            this.MouseUp += new MouseEventHandler(this.ShipmentFrm_MouseUp);
            this.DoubleClick += new EventHandler(this.ShipmentFrm_DoubleClick);
            this.Click += new EventHandler(this.ShipmentFrm_Click);
            this.MouseDown += new MouseEventHandler(this.ShipmentFrm_MouseDown);
            this.MouseMove += new MouseEventHandler(this.ShipmentFrm_MouseMove);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.OrderedStkPic, 0);
            this.Controls.SetChildIndex(this.VendorLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize)(this.dgv1)).EndInit();
            ((ISupportInitialize)(this.OrderedStkPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
