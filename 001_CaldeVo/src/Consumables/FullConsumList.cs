/*
 * Lists every ToolCarb row with its vendor name in one read-only grid, filled on Load and again
 * after each return from a category list. ReadDataFromDB writes the rows in the column order of
 * the header array in InitializeComponent. ShowDescription then puts the current row's hidden
 * description and the text from SQLFunctions.GetTools into the box under the grid. A click in the
 * part column opens IndexableForm as a dialog for that part and category, and clicks on RectArray
 * 1 to 3 give help, exit or return. Errors in the load and click handlers are shown in MsgLab
 * rather than thrown.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    /// <summary>
    /// Every consumable of every category in one list. A tap on a part opens its category list
    /// (IndexableForm) with the part selected. The page runs on its own from the form loop or as a
    /// dialog of ConsumFrm.
    /// </summary>
    public class FullConsumList : my16BttnForm
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewDoubleBuffer dgv1;
        private TextBox MessagetextBox1;

        public FullConsumList()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting double-buffers the form and its children, which keeps the
                // grid and the background image from flickering on redraw.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Column order of the select and of the grid: category, part, on hand, min. inventory,
        /// max. order, maker, bin, vendor, price, description.
        /// </summary>
        private void ReadDataFromDB()
        {
            // Clearing first lets the method run again after a dialog without stacking duplicate
            // rows on the old ones.
            dgv1.RowCount = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                // The LEFT JOIN keeps a part whose VendorID matches no vendor. The ten selected
                // columns map one to one onto the grid columns, so a change here needs the same
                // change in the header array.
                cmd.CommandText = "SELECT [TC].[Type],[TC].[PartNum],[TC].[OnHand],[TC].[MinInventory],[TC].[MaxOrder],[TC].[ManufacturerName],[TC].[Bin],[VD].[Name],[TC].[Price],[TC].[Remarks] "
                    + "FROM [dbo].[ToolCarb] AS [TC] LEFT JOIN [dbo].[Vendor] AS [VD] ON [VD].[VendorID]=[TC].[VendorID] ORDER BY [TC].[Type],[TC].[PartNum]";
                conn.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // FieldCount is 10 here, matching dgv1.ColumnCount.
                        object[] row = new object[rdr.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = myConvertor.ToString(rdr[i]);
                        // Each cell starts as a string. The three stock counts are then replaced
                        // with ints, and the price with a two-place string; for example, a price
                        // of 3.5 shows as "3.50".
                        row[2] = myConvertor.ToInt32(rdr[2]);
                        row[3] = myConvertor.ToInt32(rdr[3]);
                        row[4] = myConvertor.ToInt32(rdr[4]);
                        row[8] = myConvertor.ToDecimal(rdr[8]).ToString("0.00");
                        dgv1.Rows.Add(row);
                    }
                    rdr.Close();
                }
                conn.Close();
            }
            // Refreshes the description box for whatever row is current after the reload.
            ShowDescription();
        }

        private void ShowDescription()
        {
            MessagetextBox1.Text = "";
            // CurrentCell is null when the grid has no rows, and then the box stays empty.
            if (dgv1.CurrentCell != null)
            {
                int row = dgv1.CurrentCell.RowIndex;
                // Column 9 is hidden in the grid, so this box is the only place the description is
                // seen.
                MessagetextBox1.Text = "Description: " + dgv1[9, row].Value + ";  " + SQLFunctions.GetTools(myConvertor.ToString(dgv1[1, row].Value));
            }
        }

        private void FullConsumList_Load(object sender, EventArgs e)
        {
            try
            {
                ReadDataFromDB();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try
                {
                    // This runs in finally so the background is set even when the read fails. An
                    // image error also goes to MsgLab and replaces any read error shown there.
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\FCL.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                // A negative row index is a header click, which neither updates the box nor opens
                // a form.
                if (e.RowIndex < 0)
                    return;
                ShowDescription();
                // The part column opens the part in its category list.
                if (e.ColumnIndex == 1)
                {
                    // IndexableForm gets the part number first, then its category.
                    IndexableForm f = new IndexableForm(myConvertor.ToString(dgv1[1, e.RowIndex].Value),
                                                        myConvertor.ToString(dgv1[0, e.RowIndex].Value));
                    ShowDialogForm(f);
                    // The grid is reloaded only when Exit is false after the dialog, so changes
                    // made in the category list show here.
                    if (!Exit)
                        ReadDataFromDB();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FullConsumList_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Index 1 of RectArray opens help under ConsumFrm's name, 2 exits and 3 returns;
                // taps elsewhere on the form do nothing.
                if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(typeof(ConsumFrm).Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                {
                    // As a dialog the caller is still open underneath; on its own the form loop
                    // opens the consumables page.
                    if (Modal)
                        ReturnFn();
                    else
                        ReturnFn(typeof(ConsumFrm).Name);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FullConsumList_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor marks the same three areas that the click handler acts on.
            if (RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten text columns from the header array, each sized to its content. The
        /// description column is hidden and shown through MessagetextBox1 instead. MsgLab is moved
        /// to the front so the grid cannot cover it.
        /// </summary>
        private void InitializeComponent()
        {
            string[] header = new string[] { "Category", "Part No.", "On\nHand", "Min.\nInventory", "Max.\nOrder", "Manufacturer", "Bin", "Vendor", "Price", "Description" };
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.MessagetextBox1 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.ColumnCount = header.Length;
            for (int i = 0; i < header.Length; i++)
            {
                this.dgv1.Columns[i].HeaderText = header[i];
                this.dgv1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            this.dgv1.Columns[9].Visible = false;
            this.dgv1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersHeight = 50;
            this.dgv1.DefaultCellStyle.SelectionBackColor = Color.Khaki;
            this.dgv1.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgv1.Location = new Point(20, 20);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new Size(780, 420);
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            // 
            // MessagetextBox1
            // 
            this.MessagetextBox1.Location = new Point(20, 450);
            this.MessagetextBox1.Multiline = true;
            this.MessagetextBox1.Name = "MessagetextBox1";
            this.MessagetextBox1.ReadOnly = true;
            this.MessagetextBox1.Size = new Size(780, 36);
            // 
            // FullConsumList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.MessagetextBox1);
            this.Name = "FullConsumList";
            this.Text = "FullConsumList";
            this.Load += new EventHandler(this.FullConsumList_Load);
            this.Click += new EventHandler(this.FullConsumList_Click);
            this.MouseMove += new MouseEventHandler(this.FullConsumList_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
