/*
 * Fills a read-only material grid from the PartMaterial table and takes the part count on the
 * number pad, then saves both, with the chosen job folder, for the machine picked in JobSelect.
 * The constructor binds one in-memory Machine entry from JobSelect.MachNo. Load shows that entry's
 * folder and quantity and then selects its material in the grid. Touching area 0 runs Save, and
 * the form returns only when Save succeeds; Help, Exit and Return need no save. Save validates the
 * input first and updates the database next. The in-memory copies change only after exactly one
 * Machine row was written, so they never get ahead of the table.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Part material and number of parts for the job folder chosen in JobSelect. Save writes the
    /// folder, material and quantity to the Machine row of JobSelect.MachNo (the Management-version
    /// counterpart of JbFoldSel.SaveMachineJobForBasicVer) and hands them back through
    /// JobSelect.Material and JobSelect.Qty; the chosen material also becomes the one whose feeds
    /// and speeds are used (myStaticVar.SelMaterialID/SelMaterialStr).
    /// </summary>
    public class PartsMaterialFrm : PadBaseForm
    {
        #region Variable Declaration
        /// <summary>
        /// Load reads this entry's Qty and Material, and Save writes the new values back into it
        /// after the database update succeeds.
        /// </summary>
        private Machine machine;
        private Label JobFolderLab;
        private TextBoxEx QtyBox;
        private DataGridView MaterialDgv;
        #endregion

        public PartsMaterialFrm()
        {
            InitializeComponent();
            // MachNo is 1-based, so machine 1 is element 0. JobSelect.MachNo must be set before
            // the form is built, or this indexing throws.
            machine = TWformObject.Instance.machine[JobSelect.MachNo - 1];
        }

        private void PartsMaterialFrm_Load(object sender, EventArgs e)
        {
            try
            {
                JobFolderLab.Text = JobSelect.JobFolderName;
                QtyBox.Text = machine.Qty.ToString();
                // If the query fails, the catch shows the message and the finally still sets the
                // background.
                ReadMaterials();
                // myTxtBox and editTxtType tell the pad base which control its keys type into.
                myTxtBox = QtyBox;
                editTxtType = EditTextType.TextBox;
                QtyBox.Focus();
                myFunctionModel.SetCursorToEnd((TextBox)QtyBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\PartsMtrl-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Lists the PartMaterial rows and selects the machine's current material; otherwise the
        /// first row stays selected.
        /// </summary>
        private void ReadMaterials()
        {
            // The grid is cleared first so that a second call does not add the rows twice.
            MaterialDgv.Rows.Clear();
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                // Column 0 holds the ID, which InitializeComponent hides; Save reads it back as
                // the selected material ID.
                cmd.CommandText = "SELECT [PMaterialID],[Material] FROM [dbo].[PartMaterial] ORDER BY [Material]";
                conn.Open();
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        int i = MaterialDgv.Rows.Add(myConvertor.ToInt32(sdr[0]), myConvertor.ToString(sdr[1]));
                        // This is an exact, case-sensitive match on the name. If several rows
                        // match, the last one ends up as the current cell.
                        if (MaterialDgv[1, i].Value.ToString() == machine.Material)
                            MaterialDgv.CurrentCell = MaterialDgv[1, i];
                    }
                }
            }
        }

        /// <summary>
        /// Returns false, with a message, when no material is chosen or the quantity is not a
        /// whole number above 0.
        /// </summary>
        private bool Save()
        {
            int qty;
            // MultiSelect is off and selection is by full row, so there is at most one selected
            // row, which Save reads at index 0.
            if (MaterialDgv.SelectedRows.Count == 0)
            {
                MsgLab.Text = "Please select a part material!";
                return false;
            }
            // For example "12" passes, while "0", "-3", "1.5" and "" all fail with this message.
            if (!int.TryParse(QtyBox.Text, out qty) || qty <= 0)
            {
                MsgLab.Text = "Please input the number of parts!";
                return false;
            }
            int mtrlID = myConvertor.ToInt32(MaterialDgv.SelectedRows[0].Cells[0].Value);
            string mtrl = myConvertor.ToString(MaterialDgv.SelectedRows[0].Cells[1].Value);
            int count;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[Machine] SET [ActiveFolder] = @ActiveFolder, [Material] = @Material, [Qty] = @Qty WHERE [CNCID] = @CNCID";
                cmd.Parameters.AddWithValue("@ActiveFolder", JobSelect.JobFolderName);
                cmd.Parameters.AddWithValue("@Material", mtrl);
                cmd.Parameters.AddWithValue("@Qty", qty);
                cmd.Parameters.AddWithValue("@CNCID", machine.CNCID);
                conn.Open();
                // ExecuteNonQuery returns the number of rows the UPDATE changed.
                count = cmd.ExecuteNonQuery();
                conn.Close();
            }
            // A count of 0 means no Machine row has this CNCID. The method returns before any
            // in-memory value changes.
            if (count != 1)
            {
                MsgLab.Text = "Failed to save data!";
                return false;
            }
            // From here the machine entry, JobSelect and the feed-and-speed selection all take the
            // same saved values.
            machine.JobFolder = JobSelect.JobFolderName;
            machine.Material = mtrl;
            machine.Qty = qty;
            JobSelect.Material = mtrl;
            JobSelect.Qty = qty;
            myStaticVar.SelMaterialStr = mtrl;
            myStaticVar.SelMaterialID = mtrlID;
            return true;
        }

        private void PartsMaterialFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    // A failed Save keeps the form open with its message showing, so the input can
                    // be corrected.
                    if (Save()) ReturnFn();
                }
                else if (RectArray[1].IsInside(x, y)) myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y)) ExitFn();
                else if (RectArray[3].IsInside(x, y)) ReturnFn();
                else
                {
                    // The quantity box becomes the pad's target again before the pad handles the
                    // touch, even if focus had moved to the grid.
                    myTxtBox = QtyBox;
                    QtyBox.Focus();
                    PadBaseClick(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PartsMaterialFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                    myFunctionModel.SetHandCursor(this);
                else PadMouseMove(e.X, e.Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.JobFolderLab = new Label();
            this.QtyBox = new TextBoxEx();
            this.MaterialDgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialDgv)).BeginInit();
            this.SuspendLayout();
            Font font = new Font("Microsoft Sans Serif", 15.75F);
            this.JobFolderLab.BackColor = Color.White;
            this.JobFolderLab.Font = font;
            this.JobFolderLab.Location = new Point(40, 130);
            this.JobFolderLab.Size = new Size(400, 36);
            this.JobFolderLab.TextAlign = ContentAlignment.MiddleCenter;
            this.MaterialDgv.AllowUserToAddRows = false;
            this.MaterialDgv.AllowUserToDeleteRows = false;
            this.MaterialDgv.AllowUserToResizeRows = false;
            this.MaterialDgv.BackgroundColor = Color.White;
            this.MaterialDgv.ColumnHeadersVisible = false;
            this.MaterialDgv.Columns.Add("PMaterialID", "PMaterialID");
            this.MaterialDgv.Columns.Add("Material", "Material");
            this.MaterialDgv.Columns[0].Visible = false;
            this.MaterialDgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.MaterialDgv.Font = font;
            this.MaterialDgv.Location = new Point(40, 190);
            this.MaterialDgv.MultiSelect = false;
            this.MaterialDgv.ReadOnly = true;
            this.MaterialDgv.RowHeadersVisible = false;
            this.MaterialDgv.RowTemplate.Height = 36;
            this.MaterialDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MaterialDgv.Size = new Size(400, 520);
            this.QtyBox.Font = font;
            this.QtyBox.Location = new Point(727, 400);
            this.QtyBox.Size = new Size(276, 31);
            this.QtyBox.TextAlign = HorizontalAlignment.Center;
            this.Controls.Add(this.JobFolderLab);
            this.Controls.Add(this.MaterialDgv);
            this.Controls.Add(this.QtyBox);
            this.Name = "PartsMaterialFrm";
            this.Text = "PartsMaterialFrm";
            this.Load += new EventHandler(this.PartsMaterialFrm_Load);
            this.Click += new EventHandler(this.PartsMaterialFrm_Click);
            this.MouseMove += new MouseEventHandler(this.PartsMaterialFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MaterialDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
