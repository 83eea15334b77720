/*
 * Reads every NotReturnedTl row with its machine name and hands each one to AddRow. AddRow looks
 * the tool up in the loaded wall group: matches are inserted at the top with their details, and
 * others are appended with the ID only. The count label is written after all rows are in. Touches
 * route to help, exit, return or moving the highlighted row.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Report of the tools taken out of a machine but not yet returned to the wall (NotReturnedTl,
    /// kept while "Report not returned tools" is on): tool, name, status, the machine it came from
    /// and the last user who handled it. Tools of the shown wall group come first. Run from the
    /// main page by the form loop. RectArray: 1 help, 2 exit, 3 return to the main page, 11/19
    /// up/down.
    /// </summary>
    public class NotRtndTlFrm : my16BttnForm
    {
        private DataGridViewDoubleBuffer dgv1;
        private Label CountLab;

        public NotRtndTlFrm()
        {
            InitializeComponent();
        }

        #region Load
        private void NotRtndTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // The using blocks close the reader and then the connection, even when a read
                // throws.
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    // The LEFT JOIN keeps tools whose CNCID has no Machine row; their machine name
                    // comes back as DBNull and is converted by myConvertor.ToString. Rows arrive
                    // sorted by machine, then tool.
                    cmd.CommandText = "SELECT [N].[ToolID],[N].[CNCID],[M].[Name] FROM [dbo].[NotReturnedTl] AS [N]"
                        + " LEFT JOIN [dbo].[Machine] AS [M] ON [M].[CNCID] = [N].[CNCID] ORDER BY [N].[CNCID],[N].[ToolID]";
                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The reader columns are 0 ToolID, 1 CNCID and 2 machine name,
                            // matching the SELECT order.
                            AddRow(myConvertor.ToString(dr[0]), myConvertor.ToString(dr[1]), myConvertor.ToString(dr[2]));
                        }
                    }
                }
                // RowCount counts matched and unmatched rows alike. If the query throws, this line
                // is skipped and the label stays unchanged.
                CountLab.Text = dgv1.RowCount + " tool(s) not returned";
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally, so the background is set even when the query fails. An image
                // error is only traced.
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NRT-C.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        /// <summary>
        /// The tool's name, status and user come from the loaded wall group; a tool of another group
        /// shows its ID only.
        /// </summary>
        private void AddRow(string toolID, string cncID, string machName)
        {
            // This is a linear scan of the wall's slots that skips empty (null) slots; the first
            // slot with the same ToolID wins.
            foreach (Tool t in TWformObject.Instance.tool)
            {
                if (t != null && t.ToolID == toolID)
                {
                    // Inserting at 0 puts matched tools above all unmatched ones, but in reverse
                    // query order: if rows A then B both match, B ends up above A. The Tool cell
                    // is the chosen group prefix followed by the slot number.
                    dgv1.Rows.Insert(0, myStaticVar.MachTlTypeChosen + t.ToolNum, t.TlName, t.UseStatus, cncID, machName, t.Username);
                    return;
                }
            }
            // An unmatched tool is appended below the inserted ones and shows its raw ToolID with
            // blank name, status and user.
            dgv1.Rows.Add(toolID, "", "", cncID, machName, "");
        }
        #endregion

        #region Touch
        private void NotRtndTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Regions are tested in the order 1, 2, 3, 11, 19; a touch outside them does
                // nothing.
                if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn(typeof(Mainpage.MainForm).Name);
                else if (RectArray[11].IsInside(x, y))
                    MoveRow(-1);
                else if (RectArray[19].IsInside(x, y))
                    MoveRow(1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MoveRow(int step)
        {
            // With an empty grid there is no current row, so up and down do nothing.
            if (dgv1.CurrentRow == null)
            {
                return;
            }
            int row = dgv1.CurrentRow.Index + step;
            // Moves past either end are ignored: with 3 rows, step +1 from row 2 gives 3 and
            // nothing changes.
            if (row >= 0 && row < dgv1.RowCount)
            {
                dgv1.CurrentCell = dgv1[0, row];
            }
        }

        private void NotRtndTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor shows over the same five regions the Click handler acts on.
            if (RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y)
                || RectArray[11].IsInside(e.X, e.Y) || RectArray[19].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        /// <summary>
        /// The six columns are in the same order as the values AddRow passes to Insert and Add.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.CountLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.CountLab.BackColor = Color.White;
            this.CountLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.CountLab.Location = new Point(28, 40);
            this.CountLab.Name = "CountLab";
            this.CountLab.Size = new Size(400, 40);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ColumnCount = 6;
            string[] headers = { "Tool", "Name", "Status", "Machine", "Machine name", "Last user" };
            for (int i = 0; i < headers.Length; i++)
            {
                this.dgv1.Columns[i].HeaderText = headers[i];
            }
            this.dgv1.Location = new Point(28, 107);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(760, 370);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.CountLab);
            this.Name = "NotRtndTlFrm";
            this.Text = "NotRtndTlFrm";
            this.Load += new EventHandler(this.NotRtndTlFrm_Load);
            this.Click += new EventHandler(this.NotRtndTlFrm_Click);
            this.MouseMove += new MouseEventHandler(this.NotRtndTlFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
