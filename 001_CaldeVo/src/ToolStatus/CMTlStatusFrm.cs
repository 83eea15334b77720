/*
 * Shows which holders carry a common or bin tool. On load, it queries TlAssembly joined with
 * TlHolder for the tool's ID and fills a read-only three-column grid, and the header label shows
 * the tool's ID and name. Load errors are written to MsgLab. The background image is loaded in the
 * finally block, so it appears even when the query fails. ReturnRect is the only touch area:
 * clicking it closes the form, and hovering over it shows a hand cursor.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Status of a common or bin tool that is assembled in holders: one row per holder carrying it
    /// (TlAssembly), with the holder's wall group and number, name and the assembly status, for
    /// example "M3T12" while the assembly is in machine 3. Opened beside the calling screen; Return
    /// closes it.
    /// </summary>
    public class CMTlStatusFrm : MyBaseForm
    {
        private BasicTool tool;
        /// <summary>
        /// Load puts this area into myRectArray and passes that array by reference to
        /// Co_ordinateInitial. Click and MouseMove test myRectArray[0] as it stands after that
        /// call, not this field.
        /// </summary>
        private MyRectangle ReturnRect = new MyRectangle(410, 8, 96, 64);
        private MyRectangle[] myRectArray;
        private DataGridViewDoubleBuffer dgv1;
        private Label TlIDLab;

        /// <param name="tool">a CMTool or a BinTool</param>
        public CMTlStatusFrm(int x, int y, BasicTool tool)
        {
            InitializeComponent();
            this.Location = new Point(x, y);
            this.tool = tool;
        }

        #region Load
        private void CMTlStatusFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myRectArray = new MyRectangle[] { ReturnRect };
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
                TlIDLab.Text = tool.ToolID + "  " + tool.TlName;
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT [TH].[MachTlType],[TH].[TlNum],[TH].[Name],[TA].[UseStatus] FROM [dbo].[TlAssembly] AS [TA]"
                        + " INNER JOIN [dbo].[TlHolder] AS [TH] ON [TH].[TlHdID] = [TA].[TlHdID]"
                        + " WHERE [TA].[CMTlID] = @CMTlID ORDER BY [TH].[MachTlType],[TH].[TlNum]";
                    // A null ToolID is queried as an empty string.
                    cmd.Parameters.AddWithValue("@CMTlID", tool.ToolID ?? "");
                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The Holder column joins MachTlType and TlNum, so type "A" with
                            // number 5 shows "A5". Rows arrive sorted by type, then by number, as
                            // the query orders them.
                            dgv1.Rows.Add(myConvertor.ToString(dr[0]) + myConvertor.ToString(dr[1]), myConvertor.ToString(dr[2]), myConvertor.ToString(dr[3]));
                        }
                    }
                }
                // This is checked only after a query that succeeded; if the query threw, the catch
                // message stays in MsgLab instead.
                if (dgv1.RowCount == 0)
                {
                    MsgLab.Text = "This tool is not assembled in any holder!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CMTlStat.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }
        #endregion

        #region Touch
        private void CMTlStatusFrm_Click(object sender, EventArgs e)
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

        private void CMTlStatusFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove can fire before Load has built myRectArray, so a null array falls back to
            // the arrow cursor.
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
            this.TlIDLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.MsgLab.Location = new Point(3, 362);
            this.MsgLab.MaximumSize = new Size(510, 0);
            this.TlIDLab.BackColor = Color.Transparent;
            this.TlIDLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.TlIDLab.Location = new Point(12, 20);
            this.TlIDLab.Name = "TlIDLab";
            this.TlIDLab.Size = new Size(390, 40);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ColumnCount = 3;
            this.dgv1.Columns[0].HeaderText = "Holder";
            this.dgv1.Columns[1].HeaderText = "Holder name";
            this.dgv1.Columns[2].HeaderText = "Status";
            this.dgv1.Location = new Point(12, 80);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(490, 270);
            this.ClientSize = new Size(514, 382);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.TlIDLab);
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "CMTlStatusFrm";
            this.Text = "CMTlStatusFrm";
            this.Load += new EventHandler(this.CMTlStatusFrm_Load);
            this.Click += new EventHandler(this.CMTlStatusFrm_Click);
            this.MouseMove += new MouseEventHandler(this.CMTlStatusFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
