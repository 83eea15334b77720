/*
 * Lets the operator pick a part material from a drop-down list. Load turns the Return rectangle
 * into screen coordinates, then reads PartMaterial sorted by name into a hidden ID column and a
 * visible name column. The row of the current material becomes the current row. A touch on a row
 * writes both static fields and closes the form. Return closes it and leaves the fields as they
 * were.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Drop-down list of the part materials (PartMaterial), opened at the given screen point under
    /// the caller's material button. Touching a material makes it the selected one for the whole
    /// program (myStaticVar.SelMaterialID and SelMaterialStr), which the callers read back; touching
    /// the current one again or Return keeps the selection.
    /// </summary>
    public class MtrlSelFrm : MyBaseForm
    {
        /// <summary>
        /// In form coordinates; Co_ordinateInitial adjusts it in Load before any hit test.
        /// </summary>
        private MyRectangle ReturnRect = new MyRectangle(224, 4, 60, 40);
        private MyRectangle[] myRectArray;
        private DataGridViewDoubleBuffer dgv1;

        public MtrlSelFrm(int x, int y)
        {
            InitializeComponent();
            this.Location = new Point(x, y);
        }

        #region Load
        private void MtrlSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myRectArray = new MyRectangle[] { ReturnRect };
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT [PMaterialID],[Material] FROM [dbo].[PartMaterial] ORDER BY [Material]";
                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Column 0 holds the hidden ID that the selection writes back, and
                            // column 1 holds the name shown.
                            int row = dgv1.Rows.Add(myConvertor.ToInt32(dr[0]), myConvertor.ToString(dr[1]));
                            // The current material is preselected. If no row matches, the grid's
                            // default current row stays.
                            if (myConvertor.ToInt32(dr[0]) == myStaticVar.SelMaterialID)
                            {
                                dgv1.CurrentCell = dgv1[1, row];
                            }
                        }
                    }
                }
                if (dgv1.RowCount == 0)
                {
                    MsgLab.Text = "No material! Master adds materials in Settings.";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MtrlSel.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }
        #endregion

        #region Touch
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A touch on the header gives row index -1, and it selects nothing.
            if (e.RowIndex < 0)
            {
                return;
            }
            // ID and name are written together, so callers always read a matching pair.
            myStaticVar.SelMaterialID = myConvertor.ToInt32(dgv1[0, e.RowIndex].Value);
            myStaticVar.SelMaterialStr = myConvertor.ToString(dgv1[1, e.RowIndex].Value);
            Close();
        }

        private void MtrlSelFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (myRectArray[0].IsInside(x, y))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MtrlSelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Checked for null because MouseMove can fire before Load has built the array.
            if (myRectArray != null && myRectArray[0].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.MsgLab.Location = new Point(3, 332);
            this.MsgLab.MaximumSize = new Size(284, 0);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 36;
            this.dgv1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12F);
            this.dgv1.ColumnCount = 2;
            this.dgv1.Columns[0].Visible = false;
            this.dgv1.Location = new Point(4, 48);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(280, 280);
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.ClientSize = new Size(288, 352);
            this.Controls.Add(this.dgv1);
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "MtrlSelFrm";
            this.Text = "MtrlSelFrm";
            this.Load += new EventHandler(this.MtrlSelFrm_Load);
            this.Click += new EventHandler(this.MtrlSelFrm_Click);
            this.MouseMove += new MouseEventHandler(this.MtrlSelFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
