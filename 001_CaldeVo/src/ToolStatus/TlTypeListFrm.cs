/*
 * A picker form lists tool or holder type names in a one-column read-only grid and hands the
 * clicked name back through selectedTlName. The constructor stores isHolder, then the Load handler
 * sets up the close hot-zone, fills the grid from one of two hard-coded lists and loads the
 * background image. Clicking a non-empty cell stores its text and closes the form, while clicking
 * inside the close rectangle closes it with the name left empty. Exceptions in the handlers are
 * shown in MsgLab instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public class TlTypeListFrm : CaldeVo.Common.MyBaseForm
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.DataGridView TlTypeDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolName;
        /// <summary>
        /// The only hot-zone on the form. The Click and MouseMove handlers test RectArray[0], which
        /// holds this rectangle once myInitial has run.
        /// </summary>
        private MyRectangle ClosRect = new MyRectangle(1, 683, 196, 82);
        /// <summary>
        /// Null until Load calls myInitial. A click or mouse move handled before then throws, and
        /// the error text lands in MsgLab.
        /// </summary>
        private MyRectangle[] RectArray;
        /// <summary>
        /// Stays empty unless a grid cell with text is clicked, so an empty value after closing
        /// means nothing was picked.
        /// </summary>
        private string selTlName= string.Empty;
        private bool isHolder;

        public TlTypeListFrm(int X, int Y, bool isHolder)
            : base()
        {
               InitializeComponent();
               // Decides in Load whether the holder list or the cutting-tool list fills the grid.
               this.isHolder = isHolder;
        }

        private void myInitial()
        {
            RectArray = new MyRectangle[] { ClosRect};
            // The array is passed by ref, so the helper may replace it or its entries. The hit
            // tests read RectArray afterwards, not ClosRect.
            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }

        public string selectedTlName
        {
            get {return selTlName;}
        }

        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(".\\TW-Pictures\\Common\\MoreM-Fly.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void TlTypeListFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // Clears the grid so that AddTlName's row numbering starts at zero.
                TlTypeDgv.RowCount = 0;
                if (isHolder)
                {
                    AddTlName("Collet Holder");
                    AddTlName("Compression Tap Holder");
                    AddTlName("Drill Chuck Holder");
                    AddTlName("Lock Holder");
                    AddTlName("Morse Taper Holder");
                    AddTlName("Shell Mill Holder");
                    AddTlName("Shrink Holder");
                   
                }
                else
                {
                    AddTlName("Ballnose End Mill");
                    
                    AddTlName("Boring");
                    AddTlName("Chamfer Drill");

             
                    AddTlName("Common Cavity");
                    AddTlName("Drill");
                    AddTlName("Drill-Mill");
                    AddTlName("End Mill Finishing");
                    AddTlName("End Mill Roughing");
                    AddTlName("Engraver");
                    AddTlName("Face Burnishing");
                    AddTlName("Indexable Ballnose Mill");

                    AddTlName("Indexable Chamfer Mill");
                    AddTlName("Indexable Drill");
                    AddTlName("Indexable Drill-Mill");
                    AddTlName("Indexable End Mill");
                    AddTlName("Indexable Face Mill");
                    AddTlName("Indexable Porting");
                    AddTlName("Indexable Thread Mill");
                    AddTlName("Indexable Undercut Mill");
                    AddTlName("Inside Burnishing");
                    AddTlName("O-Ring Making");
                    AddTlName("Other Cavity");
                    AddTlName("Outside Burnishing");
                    AddTlName("Porting");
                    AddTlName("Reamer");
                    AddTlName("Rounded End Mill");

                    AddTlName("Step Drill");

                  
                    AddTlName("Sun Cavity");
                  
                    AddTlName("Tap");
                    AddTlName("Tapered End Mill");
                    AddTlName("Thread Mill");
                    AddTlName("Undercut Mill");
                    
                }
                // Both branches add rows, so cell 0,0 exists here. Whitening its selection colours
                // keeps the grid's initial current cell from looking already chosen.
                TlTypeDgv[0, 0].Style.BackColor = System.Drawing.Color.White;
                TlTypeDgv[0, 0].Style.SelectionBackColor = System.Drawing.Color.White;

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background image is set even if filling the grid throws.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Grows the grid by one row and writes into the last index. After the reset in Load, the
        /// first call makes RowCount 1 and writes row 0, the second makes it 2 and writes row 1.
        /// </summary>
        private void AddTlName(string name)
        {
            TlTypeDgv.RowCount += 1;
            int i = TlTypeDgv.RowCount - 1;
            TlTypeDgv[0, i].Value = name;
        }

        private void TlTypeListFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                // The Click handler receives plain EventArgs, so the cursor position comes from
                // the helper rather than from e.
                myFunctionModel.GetCursoXY(out X, out Y, e,MsgLab);
                if (RectArray[0].IsInside(X, Y))
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlTypeListFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (RectArray[0].IsInside(X, Y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlTypeDgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so header clicks are ignored. Null or empty
            // cells are also skipped, which keeps selTlName either empty or a real listed name.
            if (e.RowIndex >= 0 && TlTypeDgv[e.ColumnIndex, e.RowIndex].Value != null && TlTypeDgv[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
            {
                selTlName = TlTypeDgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true, i.e. when called from Dispose()
            // rather than a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TlTypeListFrm));
            this.TlTypeDgv = new System.Windows.Forms.DataGridView();
            this.ToolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypeDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.Location = new System.Drawing.Point(11, 390);
            // 
            // TlTypeDgv
            // 
            this.TlTypeDgv.AllowUserToAddRows = false;
            this.TlTypeDgv.AllowUserToDeleteRows = false;
            this.TlTypeDgv.AllowUserToResizeColumns = false;
            this.TlTypeDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlTypeDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.TlTypeDgv.BackgroundColor = System.Drawing.Color.White;
            this.TlTypeDgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TlTypeDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.TlTypeDgv.ColumnHeadersHeight = 50;
            this.TlTypeDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.TlTypeDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ToolName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TlTypeDgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.TlTypeDgv.GridColor = System.Drawing.Color.Black;
            this.TlTypeDgv.Location = new System.Drawing.Point(3, 3);
            this.TlTypeDgv.MaximumSize = new System.Drawing.Size(200, 768);
            this.TlTypeDgv.MultiSelect = false;
            this.TlTypeDgv.Name = "TlTypeDgv";
            this.TlTypeDgv.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TlTypeDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.TlTypeDgv.RowHeadersVisible = false;
            this.TlTypeDgv.RowHeadersWidth = 40;
            this.TlTypeDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.TlTypeDgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.TlTypeDgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TlTypeDgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlTypeDgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.TlTypeDgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.TlTypeDgv.RowTemplate.Height = 50;
            this.TlTypeDgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TlTypeDgv.Size = new System.Drawing.Size(194, 652);
            this.TlTypeDgv.TabIndex = 137;
            this.TlTypeDgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TlTypeDgv_CellClick);
            // 
            // ToolName
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ToolName.DefaultCellStyle = dataGridViewCellStyle6;
            this.ToolName.HeaderText = "Name";
            this.ToolName.Name = "ToolName";
            this.ToolName.ReadOnly = true;
            this.ToolName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolName.Width = 190;
            // 
            // TlTypeListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(200, 744);
            this.Controls.Add(this.TlTypeDgv);
            this.Name = "TlTypeListFrm";
            this.Text = "TlTypeListFrm";
            this.Load += new System.EventHandler(this.TlTypeListFrm_Load);
            this.Click += new System.EventHandler(this.TlTypeListFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlTypeListFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.TlTypeDgv, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypeDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
