/*
 * Lists the master tools or master tool holders for the chosen machine tool type from the SQL
 * database, in two grids placed at the same spot, with only one visible at a time. The form has no
 * buttons as controls: clicks, double-clicks, mouse moves and presses are tested against hot
 * rectangles from the base form's RectArray and this form's myRectArray. The Load handler must
 * fill myRectArray before any mouse handler reads it. Which grid is visible decides which grid the
 * Up, Down and row-colour code works on. The static row indexes and the timer-driven hold flags
 * are the state these handlers share.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class MasterTlHdListFrm : CaldeVo.my16BttnForm
    {
        const int RowAmountPerPage = 19;
        const string All = "All tools";
        const string TlHolder = "Tool holder";
        /// <summary>
        /// Tool number picked when the user clicks an Image cell; it is public so the code that
        /// opened the form can read it once the form closes, and it stays 0 if the form closes
        /// without a pick.
        /// </summary>
        public int SelectedTn = 0;

        /// <summary>
        /// Hot area that opens the tool type picker; its x of 646 puts it just right of the grids,
        /// which start at x 6 and are 625 wide.
        /// </summary>
        MyRectangle localTlRect = new MyRectangle(626 + 20, 22, 102, 106);
        /// <summary>
        /// Hot area that lists every master tool, the same size as the one above and 117 pixels
        /// lower.
        /// </summary>
        MyRectangle localAllTlRect = new MyRectangle(626 + 20, 139, 102, 106);

        /// <summary>
        /// These are static, so the last highlighted row of each grid is kept across every instance
        /// of this form, not per window.
        /// </summary>
        static int OldCurrentRow = 0;
        static int OldCurrentRowHolder = 0;
        /// <summary>
        /// Holds the two local rectangles in a fixed order: index 0 is the tool picker area and
        /// index 1 is the all-tools area, as the mouse handlers test them.
        /// </summary>
        MyRectangle[] myRectArray;

        /// <summary>
        /// Set by MouseDown on the up or down area and read by each timer tick, so holding the
        /// mouse button keeps stepping rows.
        /// </summary>
        bool UpBttnMouseHdDn = false;
        bool DnBttnMouseHdDn = false;

        /// <summary>
        /// Frame image drawn behind each tool picture in the Image column of both grids.
        /// </summary>
        Image bttn1Img;

        public MasterTlHdListFrm()
        {
            InitializeComponent();
        }

        void myInitial()
        {
            myRectArray = new MyRectangle[] {
                localTlRect,
                localAllTlRect
            };
            // The array is passed by ref to the shared helper before any hit test reads it.
            CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        #region " Set background "
        void SetBkgImage()
        {
            try
            {
                // Both images are loaded together; if either fails, the message goes to MsgLab and
                // bttn1Img may stay unset for the painting handlers.
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TSC2.jpg");
                bttn1Img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        delegate void MsgDelegate(string text);
        /// <summary>
        /// Sets MsgLab from any thread: off the UI thread it routes the text through Invoke with a
        /// one-item argument array, otherwise it sets the text at once.
        /// </summary>
        void ShowMsg(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate dd = new MsgDelegate(SetMsgText);
                object[] argArry = new object[1];
                argArry[0] = text;
                this.Invoke(dd, argArry);
            }
            else
            {
                SetMsgText(text);
            }
        }
        #endregion

        private void MasterTlHdListFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // myInitial must run here, before any mouse event, because every hit test reads
                // myRectArray.
                myInitial();
                MsgLab.Text = "Click the buttons to show master tools or holders";
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background and frame images are loaded even when setting
                // up the rectangles fails.
                SetBkgImage();
            }
        }

        private void MasterTlHdListFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                // The shared helper turns the click into X and Y for the tests below; at most one
                // branch runs per click, tested in this order.
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[3].IsInside(X, Y))
                {
                    // Area 3 of the base form's rectangles calls ReturnFn.
                    ReturnFn();
                }
                else if (RectArray[9].IsInside(X, Y))
                {
                    // Area 9 loads the master holders into dgv2 and shows that grid, then
                    // highlights its current row.
                    TlHdSearchFn();
                    ChangeRowBackColor();
                }
                else if (RectArray[11].IsInside(X, Y))
                {
                    // While the timer is running, rows are stepped by the tick, so the click does
                    // not add a step of its own.
                    if (!timer1.Enabled)
                    {
                        Up();
                    }
                }
                else if (RectArray[19].IsInside(X, Y))
                {
                    if (!timer1.Enabled)
                    {
                        Down();
                    }
                }
                else if (myRectArray[0].IsInside(X, Y))
                {
                    // Opens the tool type list modally at this form's position; the code after
                    // ShowDialog runs only once that dialog closes.
                    TlTypeListFrm TlTfrm = new TlTypeListFrm(this.Location.X, this.Location.Y, false);
                    TlTfrm.ShowDialog();
                    string str = TlTfrm.selectedTlName;
                    // An empty name means no type was picked, so the current list stays as it is.
                    if (str != string.Empty)
                    {
                        TlSearchFn(str);
                        dgv1.Focus();
                        ChangeRowBackColor();
                    }
                }
                else if (myRectArray[1].IsInside(X, Y))
                {
                    // Area for all tools fills dgv1 with every master tool for the chosen machine
                    // tool type.
                    AllToolSearch();
                    ChangeRowBackColor();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MasterTlHdListFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                // A double-click on any hot area is ignored, so quick clicks on a button never
                // minimize the form.
                if (RectArray[3].IsInside(X, Y)
                    || RectArray[9].IsInside(X, Y)
                    || RectArray[11].IsInside(X, Y)
                    || RectArray[19].IsInside(X, Y)
                    || myRectArray[0].IsInside(X, Y)
                    || myRectArray[1].IsInside(X, Y))
                {
                    return;
                }
                else
                {
                    // A double-click anywhere else on the form minimizes it.
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MasterTlHdListFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Pressing on the up area (11) or the down area (19) starts the timer and sets
                // only the matching hold flag, so at most one direction repeats at a time.
                if (RectArray[11].IsInside(x, y))
                {
                    timer1.Enabled = true;

                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(x, y))
                {
                    timer1.Enabled = true;

                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                }
                else
                {
                    // A press anywhere else stops any repeat that is still running.
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MasterTlHdListFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // The timer stops on every release, wherever the pointer is; the flag is cleared
                // only for the area under the pointer.
                timer1.Enabled = false;
                if (RectArray[11].IsInside(x, y))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(x, y))
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MasterTlHdListFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;

                // Shows a hand cursor over the same six hot areas that Click and DoubleClick test,
                // and an arrow everywhere else.
                if (RectArray[3].IsInside(X, Y)
                    || RectArray[9].IsInside(X, Y)
                    || RectArray[11].IsInside(X, Y)
                    || RectArray[19].IsInside(X, Y)
                    || myRectArray[0].IsInside(X, Y)
                    || myRectArray[1].IsInside(X, Y))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The interval is set back to 50 ms on every tick, the same value the designer
                // gives the timer.
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                {
                    Up();
                }
                if (DnBttnMouseHdDn)
                {
                    Down();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region "  Up ,Down "
        /// <summary>
        /// Moves the current cell one row up in the visible grid and keeps its column; dgv2 is used
        /// whenever dgv1 is hidden, which includes before any list has been loaded.
        /// </summary>
        private void Up()
        {
            if (dgv1.Visible)
            {
                // The RowCount check keeps an empty grid from being read; CurrentRow is only used
                // when there are rows.
                if (dgv1.RowCount > 0)
                {
                    int currentRow = dgv1.CurrentRow.Index;
                    if (currentRow >= 1)
                    {
                        dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, currentRow - 1];
                    }
                    else
                    {
                        // At row 0 there is no row above, so the hold flag is cleared; the timer
                        // keeps ticking, but the up steps stop.
                        UpBttnMouseHdDn = false;
                    }
                }
            }
            else
            {
                if (dgv2.RowCount > 0)
                {
                    int currentRow = dgv2.CurrentRow.Index;
                    if (currentRow >= 1)
                    {
                        dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, currentRow - 1];
                    }
                    else
                    {
                        UpBttnMouseHdDn = false;
                    }
                }
            }
            // Called on every step so the row highlight and the description box follow the new
            // current row.
            ChangeRowBackColor();
        }

        /// <summary>
        /// Moves one row down in the visible grid; for example, with 5 rows and the current index
        /// 4, the next index is 5, 5 is not below RowCount, so the hold flag is cleared instead of
        /// moving.
        /// </summary>
        private void Down()
        {
            if (dgv1.Visible)
            {
                if (dgv1.RowCount > 0)
                {
                    int currentRow = dgv1.CurrentRow.Index + 1;
                    if (dgv1.RowCount > currentRow)
                    {
                        dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, currentRow];
                    }
                    else
                    {
                        DnBttnMouseHdDn = false;
                    }
                }
            }
            else
            {
                if (dgv2.RowCount > 0)
                {
                    int currentRow = dgv2.CurrentRow.Index + 1;
                    if (dgv2.RowCount > currentRow)
                    {
                        dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, currentRow];
                    }
                    else
                    {
                        DnBttnMouseHdDn = false;
                    }
                }
            }
            ChangeRowBackColor();
        }

        /// <summary>
        /// Colours the TW# text lime, both normal and selected, on every holder row whose hidden
        /// TlAssembly column (index 8) holds 2 or 3.
        /// </summary>
        private void HighlightHdAssembly()
        {
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                int assemblyNr = CaldeVo.Common.myConvertor.ToInt16(dgv2[8, i].Value);
                if ((assemblyNr == 3)
                    || (assemblyNr == 2))
                {
                    dgv2[0, i].Style.ForeColor = Color.Lime;
                    dgv2[0, i].Style.SelectionForeColor = Color.Lime;
                }
            }
        }
        #endregion

        #region " All Tools "
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative RowIndex is the header row, so a click there does nothing.
                if (e.RowIndex < 0)
                {
                    return;
                }
                ChangeRowBackColor();
                // Only a click on the Image column (index 1) picks a tool: the TW# of the
                // highlighted row goes into SelectedTn and the form closes.
                if (e.ColumnIndex == 1)
                {
                    // OldCurrentRow is read after ChangeRowBackColor above has stored the value
                    // from ChangeRowColor.GetOldCurrentRow.
                    SelectedTn = CaldeVo.Common.myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {
                // Sorting moves rows, so the highlight and the description are set again.
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key presses can move the current row, so the highlight is refreshed each time.
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region " Tool Holder "
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                ChangeRowBackColor();
                if (e.ColumnIndex == 1)
                {
                    // Same pick rule as the tool grid, but it reads the holder grid's own stored
                    // row index.
                    SelectedTn = CaldeVo.Common.myConvertor.ToInt32(dgv2[0, OldCurrentRowHolder].Value);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_Sorted(object sender, EventArgs e)
        {
            try
            {
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        /// <summary>
        /// Re-colours rows through the ChangeRowColor helper for the visible grid, stores the row
        /// index it returns in the matching static field, and then shows that row's description.
        /// </summary>
        private void ChangeRowBackColor()
        {
            if (dgv1.Visible)
            {
                ChangeRowColor updateDgv1 = new ChangeRowColor(OldCurrentRow, dgv1);
                updateDgv1.updateRowColor();
                OldCurrentRow = updateDgv1.GetOldCurrentRow();
                if (dgv1.RowCount > 0)
                {
                    // Description is column 8 in dgv1 but column 6 in dgv2, because the two grids
                    // have different column layouts.
                    MessagetextBox1.Text = "Description: " + dgv1[8, OldCurrentRow].Value.ToString();
                }
            }
            else
            {
                ChangeRowColor updateDgv2 = new ChangeRowColor(OldCurrentRowHolder, dgv2);
                updateDgv2.updateRowColor();
                OldCurrentRowHolder = updateDgv2.GetOldCurrentRow();
                if (dgv2.RowCount > 0)
                {
                    MessagetextBox1.Text = "Description: " + dgv2[6, OldCurrentRowHolder].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Only one grid is shown at a time; both sit at the same location, and this flag decides
        /// which grid Up, Down and ChangeRowBackColor use.
        /// </summary>
        private void SetDgv1Visisble()
        {
            dgv1.Visible = true;
            dgv2.Visible = false;
        }

        private void SetDgv2Visisble()
        {
            dgv1.Visible = false;
            dgv2.Visible = true;
        }

        /// <summary>
        /// Fills dgv1 with the master tools of the chosen machine tool type, one row at a time, in
        /// the column order of AllTlSearchSelectCmd.
        /// </summary>
        private void AllToolSearch()
        {
            SetDgv1Visisble();

            using (SqlConnection cnn = new SqlConnection(CaldeVo.Common.myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = cnn.CreateCommand();//Preparing the commnad.
                cmd.CommandText = AllTlSearchSelectCmd(); //using to use SQLCommand class property
                // A null machine tool type becomes an empty string, so the parameter is always
                // bound to a value.
                cmd.Parameters.AddWithValue("@MachTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);
                cnn.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    int i = 0;
                    // Clearing the grid first means each search replaces the old list; RowCount++
                    // then adds one row for each record, and i is the index of that new row.
                    dgv1.RowCount = 0;
                    while (dr.Read())
                    {
                        dgv1.RowCount++;
                        dgv1[0, i].Value = myConvertor.ToInt32(dr[0]);            //Tool nr.
                        dgv1[1, i].Value = myConvertor.ToString(dr[1]);           //Tl picture
                        dgv1[2, i].Value = myConvertor.ToString(dr[2]);           //Tool name.
                        // Diameter and length are formatted with MyFormat and parsed back, so the
                        // cell holds a rounded decimal that sorts by number; with a format of
                        // "0.00", 12.3456 would become 12.35.
                        string strDia = myConvertor.ToDecimal(dr[3]).ToString(CaldeVo.Common.myStaticVar.MyFormat);
                        string strLen = myConvertor.ToDecimal(dr[4]).ToString(CaldeVo.Common.myStaticVar.MyFormat);

                        decimal dia = Convert.ToDecimal(strDia);
                        decimal len = Convert.ToDecimal(strLen);
                        dgv1[3, i].Value = dia;
                        dgv1[4, i].Value = len;
                        dgv1[5, i].Value = myConvertor.ToString(dr[5]);           //Status.
                        dgv1[6, i].Value = myConvertor.ToString(dr[6]);           //Tool Alias.
                        // Shank type comes from the LEFT JOIN; type 2 gives "MT" plus the integer
                        // value, e.g. 3 gives MT3, type 1 gives "Straight" and its diameter on a
                        // second line, and any other type gives an empty cell.
                        int typeOfShank = myConvertor.ToInt32(dr[7]);
                        string strShankType;
                        if (typeOfShank == 2)
                        {
                            strShankType = "MT" + myConvertor.ToInt32(dr[8]);
                        }
                        else if (typeOfShank == 1)
                        {
                            strShankType = @"Straight" + "\nDia = " + myConvertor.ToDecimal(dr[8]);
                        }
                        else
                        {
                            strShankType = "";
                        }
                        dgv1[7, i].Value = strShankType;
                        dgv1[8, i].Value = myConvertor.ToString(dr[9]);               //Tool Descption.
                        dgv1[9, i].Value = myConvertor.ToString(dr[10]);              //ID.
                        i++;
                    }
                    dr.Close();
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// Selects the eleven columns that the fill loops read by position, joining each tool to
        /// its shank row, limited to Master tools of one machine tool type and sorted by tool
        /// number.
        /// </summary>
        private string AllTlSearchSelectCmd()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.AppendLine("SELECT [ToolNum],[Picture],[Name],[Dia],[Length],[UseStatus],[Alias],[Shk].[Type],[Shk].[Value],[Description],[Tl].[ToolID]");
            cmd.AppendLine("FROM [dbo].[Tool] AS [Tl]");
            cmd.AppendLine("LEFT JOIN [dbo].[TlShankType] AS [Shk]");
            cmd.AppendLine("ON [Shk].[ToolID] = [Tl].[ToolID]");
            cmd.Append("WHERE [Tl].[MachTlType]=@MachTlType");
            cmd.Append(" AND [Tl].[Alias] = '");
            cmd.Append("Master");
            cmd.Append("'");
            cmd.AppendLine();
            cmd.Append("ORDER BY [ToolNum] ASC");
            return cmd.ToString();
        }

        private string TlSearchSelectionCmd(string tlName)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.AppendLine("SELECT [ToolNum],[Picture],[Name],[Dia],[Length],[UseStatus],[Alias],[Shk].[Type],[Shk].[Value],[Description],[Tl].[ToolID]");
            cmd.AppendLine("FROM [dbo].[Tool] AS [Tl]");
            cmd.AppendLine("LEFT JOIN [dbo].[TlShankType] AS [Shk]");
            cmd.AppendLine("ON [Shk].[ToolID] = [Tl].[ToolID]");
            cmd.Append("WHERE [Tl].[MachTlType]=@MachTlType");
            cmd.Append(" AND [Tl].[Name]=@TlName");
            cmd.Append(" AND [Tl].[Alias] = '");
            cmd.Append("Master");
            cmd.Append("'");
            cmd.AppendLine();
            cmd.Append("ORDER BY [ToolNum] ASC");
            return cmd.ToString();
        }

        /// <summary>
        /// Fills dgv1 with the master tools of one tool name; the row mapping is the same as in
        /// AllToolSearch.
        /// </summary>
        private void TlSearchFn(string tlName)
        {
            SetDgv1Visisble();

            using (SqlConnection cnn = new SqlConnection(CaldeVo.Common.myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = cnn.CreateCommand();//Preparing the commnad.
                cmd.CommandText = TlSearchSelectionCmd(tlName);//using to use SQLCommand class property
                cmd.Parameters.AddWithValue("@MachTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);
                // A null name becomes an empty string, so the parameter always has a value.
                cmd.Parameters.AddWithValue("@TlName", tlName ?? string.Empty);
                cnn.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    int i = 0;
                    dgv1.RowCount = 0;
                    while (dr.Read())
                    {
                        dgv1.RowCount++;
                        dgv1[0, i].Value = myConvertor.ToInt32(dr[0]);            //Tool nr.
                        dgv1[1, i].Value = myConvertor.ToString(dr[1]);           //Tl picture
                        dgv1[2, i].Value = myConvertor.ToString(dr[2]);           //Tool name.
                        string strDia = myConvertor.ToDecimal(dr[3]).ToString(myStaticVar.MyFormat);
                        string strLen = myConvertor.ToDecimal(dr[4]).ToString(myStaticVar.MyFormat);

                        decimal dia = Convert.ToDecimal(strDia);
                        decimal len = Convert.ToDecimal(strLen);

                        dgv1[3, i].Value = dia;
                        dgv1[4, i].Value = len;
                        dgv1[5, i].Value = myConvertor.ToString(dr[5]);           //Status.
                        dgv1[6, i].Value = myConvertor.ToString(dr[6]);           //Tool Alias.
                        int typeOfShank = myConvertor.ToInt32(dr[7]);
                        string strShankType;
                        if (typeOfShank == 2)
                        {
                            strShankType = "MT" + myConvertor.ToInt32(dr[8]);
                        }
                        else if (typeOfShank == 1)
                        {
                            strShankType = @"Straight" + "\nDia = " + myConvertor.ToDecimal(dr[8]);
                        }
                        else
                        {
                            strShankType = "";
                        }

                        dgv1[7, i].Value = strShankType;
                        dgv1[8, i].Value = myConvertor.ToString(dr[9]);                //Tool Descption.
                        dgv1[9, i].Value = myConvertor.ToString(dr[10]);               //ID.
                        i++;
                    }
                    dr.Close();
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// Holder query: ten columns with the holder shank joined on TlHdID, limited to Master
        /// holders of one machine tool type and ordered by TlNum.
        /// </summary>
        private string TlHdSelectCmd()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.AppendLine("SELECT [TlNum],[Picture],[Name],[HdShk].[Type],[HdShk].[Value],[UseStatus],[Alias],[Description],[TH].[TlHdID],[TH].[TlAssembly]");
            cmd.Append("FROM [dbo].["); cmd.Append("TlHolder"); cmd.AppendLine("] AS [TH]");
            cmd.Append("LEFT JOIN [dbo].["); cmd.Append("HdShankType"); cmd.AppendLine("] AS [HdShk]");
            cmd.AppendLine("ON [HdShk].[TlHdID] = [TH].[TlHdID]");
            cmd.Append("WHERE [TH].[MachTlType]=@MachTlType"); cmd.Append(" AND [TH].[Alias] = 'Master'");
            cmd.Append(" ORDER BY [TlNum] ASC");
            return cmd.ToString();
        }

        /// <summary>
        /// Fills dgv2 with master holders; the shank text comes either from the in-memory tool list
        /// or from the joined shank row.
        /// </summary>
        private void TlHdSearchFn()
        {
            SetDgv2Visisble();

            using (SqlConnection cnn = new SqlConnection(CaldeVo.Common.myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = cnn.CreateCommand();//Preparing the commnad.
                cmd.CommandText = TlHdSelectCmd();//using to use SQLCommand class property
                cmd.Parameters.AddWithValue("@MachTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);
                cnn.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    int i = 0;
                    dgv2.RowCount = 0;
                    while (dr.Read())
                    {
                        dgv2.RowCount++;
                        dgv2[0, i].Value = myConvertor.ToInt32(dr[0]);            //Tool nr.
                        dgv2[1, i].Value = myConvertor.ToString(dr[1]);           //Tl picture
                        dgv2[2, i].Value = myConvertor.ToString(dr[2]);           //Tool name.
                        string shankType = "";
                        int slvTn = CaldeVo.Common.myConvertor.ToInt32(dr[0]);
                        // The tool list is indexed by the holder's TlNum minus one, so TlNum 1
                        // maps to element 0; a number outside the list makes this throw, and the
                        // click handler shows the message.
                        Tool slaveTl = TWformObject.Instance.tool[slvTn - 1];
                        // A slave with a master set takes its shank from the tool object, which
                        // returns -1 for no value and leaves the cell empty; for all other rows
                        // the shank comes from the query.
                        if ((slaveTl.Alias == "Slave") && (slaveTl.MasterTn > 0))
                        {
                            int typeOfShank = slaveTl.HdShankType();
                            if (typeOfShank == 2)
                            {
                                int MT_type = slaveTl.HdMorseTaper();
                                if (MT_type == -1)
                                {
                                    shankType = "";
                                }
                                else
                                {
                                    shankType = "MT" + MT_type.ToString();
                                }
                            }
                            else if (typeOfShank == 1)
                            {
                                decimal dia_shank = slaveTl.HdStraightShank();
                                if (dia_shank == -1m)
                                {
                                    shankType = "";
                                }
                                else
                                {
                                    shankType = @"Straight" + "\nDia = " + dia_shank.ToString();
                                }
                            }
                        }
                        else
                        {
                            int typeOfShank = myConvertor.ToInt32(dr[3]);
                            if (typeOfShank == 2)
                            {
                                shankType = "MT" + myConvertor.ToInt32(dr[4]);
                            }
                            else if (typeOfShank == 1)
                            {
                                shankType = @"Straight" + "\nDia = " + myConvertor.ToDecimal(dr[4]);
                            }
                        }
                        dgv2[3, i].Value = shankType;
                        dgv2[4, i].Value = myConvertor.ToString(dr[5]);           //Status.
                        dgv2[5, i].Value = myConvertor.ToString(dr[6]);           //Tool Alias(Masetr or Slave).
                        dgv2[6, i].Value = myConvertor.ToString(dr[7]);           //Tool Descption.
                        dgv2[7, i].Value = myConvertor.ToString(dr[8]);           //ID.
                        // The hidden TlAssembly column is stored as a short, which is the value
                        // HighlightHdAssembly compares with 2 and 3.
                        dgv2[8, i].Value = myConvertor.ToInt16(dr[9]);            //TlAssembly.
                        i++;
                    }
                    dr.Close();
                }
                cnn.Close();
            }
        }

        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells (row -1) use the default painting.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // Column 1 holds the picture file name; the frame is inset 1 pixel and the tool
                // image 6 pixels, so a 65 by 65 cell gets a 62 by 62 frame at (1,1) and a 52 by 52
                // image at (6,6).
                int tlPicture = 1;
                int offsetTl = 6;
                int left = 1;
                int rightSpace = 2;
                if (e.ColumnIndex == tlPicture)
                {
                    // The full default cell is painted first so the background and selection
                    // colour show under the images.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    // The images are drawn only when the cell holds a non-empty file name;
                    // otherwise the cell keeps just its default look.
                    if (e.RowIndex <= (dgv2.RowCount - 1) && dgv2[tlPicture, e.RowIndex].Value != null && dgv2[tlPicture, e.RowIndex].Value.ToString() != "")
                    {
                        Image TlImg = myGetImage.GetImage(CaldeVo.Common.myFunctionModel.GetTlImgPath(dgv2[tlPicture, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + left, e.CellBounds.Top + left, e.CellBounds.Width - rightSpace - left, e.CellBounds.Height - rightSpace - left);
                        e.Graphics.DrawImage(TlImg, e.CellBounds.Left + offsetTl, e.CellBounds.Top + offsetTl, e.CellBounds.Width - 2 * offsetTl - left, e.CellBounds.Height - 2 * offsetTl - left);
                    }
                    // Handled stops the grid from painting the cell again over the images.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same painting as the holder grid, applied to the tool grid's Image column.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                int tlPicture = 1;
                int offsetTl = 6;
                int left = 1;
                int rightSpace = 2;
                if (e.ColumnIndex == tlPicture)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= (dgv1.RowCount - 1) && dgv1[tlPicture, e.RowIndex].Value != null && dgv1[tlPicture, e.RowIndex].Value.ToString() != "")
                    {
                        Image TlImg = myGetImage.GetImage(CaldeVo.Common.myFunctionModel.GetTlImgPath(dgv1[tlPicture, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + left, e.CellBounds.Top + left, e.CellBounds.Width - rightSpace - left, e.CellBounds.Height - rightSpace - left);
                        e.Graphics.DrawImage(TlImg, e.CellBounds.Left + offsetTl, e.CellBounds.Top + offsetTl, e.CellBounds.Width - 2 * offsetTl - left, e.CellBounds.Height - 2 * offsetTl - left);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
