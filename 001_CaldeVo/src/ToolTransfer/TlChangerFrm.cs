/*
 * Shows one grid row per pocket of the chosen machine and fills each row from a pocket-to-tool
 * list. The list comes from TTBaseFrm.MachTablePktTlPrList when the owner is a ViewTlInMach, and
 * from TlPlacement.MachinePktTlJbtl otherwise. After filling, rows from the MachinePocket table
 * colour fixed pockets and current-job tools. The user scrolls by holding the up or down screen
 * regions, which a 50 ms timer turns into repeated row moves, and clicks the image cell to edit a
 * tool. The hidden column 7 carries the tool number, or 30000 for a non-system tool, and the click
 * handler, the loaders and the Tool No sort all rely on it.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.ComponentModel;
namespace CaldeVo.ToolTransfer
{
    public partial class TlChangerFrm : my16BttnForm
    {
        #region Global
        /// <summary>
        /// Index of the grid's current row, recorded by SetCurrentRow when the exit or return
        /// region is clicked.
        /// </summary>
        public int CurrentRow;
        /// <summary>
        /// Set by MouseDown over region 11 and read on each timer tick; cleared on MouseUp over
        /// that region or when Up reaches row 0.
        /// </summary>
        bool UpBttnMouseHdDn;
        /// <summary>
        /// Same as the up flag but for region 19; also cleared when Down reaches the last row.
        /// </summary>
        bool DnBttnMouseHdDn;
        int MachNo;
        Machine machine;
        Image bttn1Img;
        /// <summary>
        /// Row made current at load; a value outside 0..Pocket-1 makes that assignment throw, and
        /// Load shows the message in MsgLab.
        /// </summary>
        int InitialRow;
        /// <summary>
        /// Starts as Ascending (the enum's zero value), so the first Tool No header click sorts
        /// descending.
        /// </summary>
        private ListSortDirection cmtlSortDir;
        #endregion
        #region Process
        public TlChangerFrm(int InitialRow)
        {
            InitializeComponent();
            this.InitialRow = InitialRow;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children bottom-to-top
                // with double buffering, which reduces flicker while the grid repaints during
                // timer scrolling.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        void SetBkgImage()
        {
            try
            {
                // Paths are relative to the working directory. If the background load throws, the
                // button image is not loaded either, and the message goes to MsgLab.
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTOOL.jpg");
                bttn1Img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");

            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }
        void SetCurrentRow()
        {
            // Throws when the grid has no current row; both callers sit inside try blocks.
            CurrentRow = dgv1.CurrentRow.Index;

        }
        /// <summary>
        /// Fills columns 1 to 7 of a row for a non-system tool. Column 2 shows the literal "NST",
        /// and column 7 gets the 30000 marker that marks the row as non-system.
        /// </summary>
        void NSTRowData(NonSysTool nst, int row)
        {
            dgv1[1, row].Value = nst.PicID;
            dgv1[2, row].Value = ("NST").ToString();

            dgv1[3, row].Value = nst.Name;
            dgv1[4, row].Value = nst.Dia;
            dgv1[5, row].Value = nst.Len;
            dgv1[6, row].Value = "Offset location = " + nst.OffsetLocation;

            dgv1[7, row].Value = 30000;
        }
        /// <summary>
        /// Fills columns 1 to 7 of a row for a system tool. TlHdAsmby 2 or 3 adds the assigned ID
        /// to the tool number, e.g. ToolNum 12 and AsgndTlID "A5" give "12 (A5)". Column 6 stacks
        /// the non-empty descriptions on separate lines, the assigned or assembly one first and the
        /// tool's own second.
        /// </summary>
        void TWTlRowData(Tool tool, int row)
        {

            dgv1[1, row].Value = tool.Picture;


            if (tool.TlHdAsmby == 3 || tool.TlHdAsmby == 2)
            {
                dgv1[2, row].Value = tool.ToolNum + " (" + tool.AsgndTlID + ")";
            }
            else
            {
                dgv1[2, row].Value = tool.ToolNum.ToString();
            }

            dgv1[3, row].Value = tool.TlName;
            dgv1[4, row].Value = tool.Dia;
            dgv1[5, row].Value = tool.Length;

            StringBuilder sb = new StringBuilder();
            string desAsglrTl = tool.Description;

            if (tool.TlHdAsmby == 2)// assigned tool
            {
                // AsgndTn is one-based here, so 1 reads comTool[0].
                string ast = TWformObject.Instance.comTool[tool.AsgndTn - 1].Description;

                if (ast == "")
                {
                    if (desAsglrTl != "")
                    {
                        sb.AppendLine(desAsglrTl);
                    }
                }
                else
                {
                    sb.AppendLine(ast);
                    if (desAsglrTl != "")
                    {
                        sb.AppendLine(desAsglrTl);
                    }

                }
            }
            else if (tool.TlHdAsmby == 3)// assembly
            {
                // Assembly description is read from a BinTool built from the assigned ID.
                BinTool bt = new BinTool(tool.AsgndTlID);
                string desAsmbly = bt.Description;

                if (desAsmbly == "")
                {
                    if (desAsglrTl != "")
                    {
                        sb.AppendLine(desAsglrTl);
                    }
                }
                else
                {
                    sb.AppendLine(desAsmbly);
                    if (desAsglrTl != "")
                    {
                        sb.AppendLine(desAsglrTl);
                    }
                }

                // Only assemblies with a positive offset location get this extra line.
                if (tool.OffsetLocation > 0)
                {
                    sb.AppendLine("Offset Location = " + tool.OffsetLocation);

                }

            }
            else
            {
                if (desAsglrTl != "")
                {
                    sb.AppendLine(desAsglrTl);
                }
            }
            // Column 6 is what MsgtxtBox shows. AppendLine leaves a trailing line break after the
            // last entry.
            dgv1[6, row].Value = sb.ToString();
            // Column 7 holds the tool number so CellClick can find the tool at tool[dvRow - 1] and
            // so the Tool No header can sort numerically.
            dgv1[7, row].Value = tool.ToolNum;
        }
        /// <summary>
        /// Sets one row per pocket and numbers column 0 from 1 upward on a dark grey back colour.
        /// Each placement entry then maps pocket to row (pocket 5 goes to row 4). Tn 30000 pulls
        /// the matching non-system tool, Tn &gt; 0 pulls tool[Tn - 1], and Tn ≤ 0 leaves the row
        /// with only its pocket number.
        /// </summary>
        void TlChangerData()
        {
            dgv1.RowCount = machine.Pocket;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                dgv1[0, i].Value = (i + 1);
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i, Color.DarkGray, Color.DarkGray);

            }
            for (int i = 0; i < TlPlacement.MachinePktTlJbtl.Count; i++)
            {
                int pocket = TlPlacement.MachinePktTlJbtl[i].Pn;
                int dvRow = TlPlacement.MachinePktTlJbtl[i].Tn;
                if (dvRow == 30000)
                {
                    int row = pocket - 1;
                    // Every NST entry with this pocket is written to the same row, so the last
                    // match in the list is the one shown.
                    for (int j = 0; j < TTBaseFrm.NSTMachTableList.Count; j++)
                    {
                        if (pocket == TTBaseFrm.NSTMachTableList[j].Pn)
                        {
                            NSTRowData(TTBaseFrm.NSTMachTableList[j], row);
                        }

                    }

                }
                else if (dvRow > 0)
                {
                    int row = pocket - 1;
                    Tool tool = TWformObject.Instance.tool[dvRow - 1];
                    TWTlRowData(tool, row);
                }
            }
        }

        /// <summary>
        /// Same fill as TlChangerData but reads TTBaseFrm.MachTablePktTlPrList, whose fields are
        /// lower-case pn/tn. Load uses it when the owner is a ViewTlInMach.
        /// </summary>
        void TlChangerData2()
        {
            dgv1.RowCount = machine.Pocket;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                dgv1[0, i].Value = (i + 1);
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i, Color.DarkGray, Color.DarkGray);

            }

            for (int i = 0; i < TTBaseFrm.MachTablePktTlPrList.Count; i++)
            {



                int pocket = TTBaseFrm.MachTablePktTlPrList[i].pn;
                int dvRow = TTBaseFrm.MachTablePktTlPrList[i].tn;
                if (dvRow == 30000)
                {
                    int row = pocket - 1;
                    foreach (NonSysTool nst in TTBaseFrm.NSTMachTableList)
                    {
                        if (pocket == nst.Pn)
                        {
                            NSTRowData(nst, row);
                        }
                    }

                }
                else if (dvRow > 0)
                {
                    int row = pocket - 1;
                    Tool tool = TWformObject.Instance.tool[dvRow - 1];

                    TWTlRowData(tool, row);



                }

            }
        }
        /// <summary>
        /// Reads PocketNum, Fix and CurrJobUse for this machine's CNCID. A fixed pocket colours
        /// column 0 of its row, and a pocket used by the current job colours column 2. Rows must
        /// already exist, so this runs after the data fill; a pocket number outside 1..RowCount
        /// throws, and Load catches it.
        /// </summary>
        protected void SetCurrJbColor()
        {
            using (SqlConnection sqlconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                // Asked once, before reading, so every used pocket gets the same smart-job or
                // normal colour.
                bool isSmartJob = machine.IsSmartJob();
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [PocketNum],[Fix],[CurrJobUse]");
                sb.Append(" FROM [dbo].[");
                sb.Append("MachinePocket");
                sb.Append("] WHERE [CNCID]=@cncid");

                SqlCommand cmd = sqlconn.CreateCommand();
                cmd.CommandText = sb.ToString();
                // A null CNCID is sent as an empty string so the parameter always carries a value.
                cmd.Parameters.AddWithValue("@cncid", (object)machine.CNCID ?? string.Empty);
                sqlconn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int pn = myConvertor.ToInt32(dr[0]);
                        // Pocket numbers start at 1 and grid rows at 0.
                        int dataGridRow = pn - 1;

                        bool isFix = myConvertor.ToBool(dr[1]) ;
                        bool isUsed = myConvertor.ToBool(dr[2]) ;

                        if (isFix)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, dataGridRow, MyColor.FixPocketColor, MyColor.FixPocketColor);
                        }
                        if (isUsed)
                        {
                            if (isSmartJob)
                            {
                                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 2, dataGridRow, MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlBkColor);
                            }
                            else
                            {
                                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 2, dataGridRow, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlBkColor);
                            }

                        }
                    }
                    dr.Close();
                }
                sqlconn.Close();
            }


        }
        /// <summary>
        /// The order matters: the machine must be known before the fill, the fill must precede
        /// colouring, and the current cell can only be set once rows exist. An exception skips the
        /// remaining steps, but the finally block still loads the background and the button image
        /// used by CellPainting.
        /// </summary>
        private void TlChangerFrm_Load(object sender, EventArgs e)
        {
            try
            {
                MsgLab.BringToFront();
                MachNo = TTBaseFrm.MachNo;
                MachNoLab.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                // MachNo is one-based, so machine 1 is entry 0.
                machine = (Machine)TWformObject.Instance.machine[MachNo - 1];
                MachName.Text = machine.Name;
                // Reads Owner, so the form must be shown with an owner; the type names are
                // compared as strings.
                if (Owner.GetType().Name == typeof(ViewTlInMach).Name) { TlChangerData2(); }
                else { TlChangerData(); }
                SetCurrJbColor();
                // Choosing column 1 puts the selection on the image cell, and the resulting
                // SelectionChanged fills the description box.
                dgv1.CurrentCell = dgv1[1, InitialRow];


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

        /// <summary>
        /// Region 2 runs ExitFn and region 3 runs ReturnFn; both record CurrentRow, but for region
        /// 3 it is recorded before ReturnFn runs.
        /// </summary>
        private void TlChangerFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int X;
                int Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[2].IsInside(X, Y))
                {

                    ExitFn();
                    SetCurrentRow();

                }
                else if (RectArray[3].IsInside(X, Y))
                {
                    SetCurrentRow();
                    ReturnFn();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlChangerFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                int X = e.X;
                int Y = e.Y;
                // The hand cursor appears over the four regions this form reacts to.
                if (IsActiveRect(X, Y))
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
        /// <summary>
        /// Regions 2 and 3 are exit and return, and 11 and 19 are up and down. These decide the
        /// hand cursor and stop a double-click from minimizing the form.
        /// </summary>
        bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[11].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A double-click anywhere outside the active regions minimizes the form.
        /// </summary>
        private void TlChangerFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);

                if (IsActiveRect(X, Y))
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Shows the current row's column 6 text after "Description: ", and clears the box when
        /// there are no rows or no value.
        /// </summary>
        void MsgtxtBox()
        {
            try
            {

                if (dgv1.RowCount > 0 && dgv1[6, dgv1.CurrentRow.Index] != null && dgv1[6, dgv1.CurrentRow.Index].Value != null)
                {

                    MessagetextBox1.Text = "Description: " + dgv1[6, dgv1.CurrentRow.Index].Value.ToString();
                }
                else
                {
                    MessagetextBox1.Text = "";
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Moves the current cell one row up in the same column. At row 0 it clears the up flag, so
        /// held-down scrolling stops at the top.
        /// </summary>
        void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int newRowIndex = dgv1.CurrentRow.Index;
                if (newRowIndex >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, newRowIndex - 1];

                }
                else { UpBttnMouseHdDn = false; }
                MsgtxtBox();

            }
        }
        /// <summary>
        /// Moves one row down in the same column. On the last row it clears the down flag, so
        /// held-down scrolling stops at the bottom.
        /// </summary>
        void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int newRowIndex = dgv1.CurrentRow.Index + 1;
                if (dgv1.RowCount > newRowIndex)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, newRowIndex];
                }
                else
                {

                    DnBttnMouseHdDn = false;
                }
                MsgtxtBox();
            }
        }
        /// <summary>
        /// While enabled, each 50 ms tick moves one row, giving about 20 rows per second while a
        /// region is held.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {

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
        /// <summary>
        /// Pressing region 11 or 19 sets exactly one direction flag and starts the timer, so the
        /// first move comes on the first tick rather than at the press. A press elsewhere stops the
        /// timer.
        /// </summary>
        private void TlChangerFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (RectArray[11].IsInside(X, Y))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(X, Y))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// Always stops the timer, so releasing outside a region still ends scrolling. It then
        /// clears the flag of the region released over and passes the current row to ShowOriJbTn.
        /// </summary>
        private void TlChangerFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                timer1.Enabled = false;
                if (RectArray[11].IsInside(X, Y))
                {
                    UpBttnMouseHdDn = false;

                }
                else if (RectArray[19].IsInside(X, Y))
                {
                    DnBttnMouseHdDn = false;
                }
                myFunctionModel.ShowOriJbTn(dgv1.CurrentCell.RowIndex, dgv1, MsgLab);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Takes a zero-based row and looks up pocket row + 1, returning the first match or
        /// default(NonSysTool) when none matches.
        /// </summary>
        NonSysTool getNSTFromMachTableList(int row)
        {
            for (int i = 0; i < TTBaseFrm.NSTMachTableList.Count; i++)
            {
                if (TTBaseFrm.NSTMachTableList[i].Pn == (row + 1)) // pocket start from 1 but row start from 0
                {
                    return TTBaseFrm.NSTMachTableList[i];
                }
            }
            return default(NonSysTool);
        }

        /// <summary>
        /// Does nothing when the owner is a ViewTlInMach or for header clicks. Otherwise only a
        /// click on the image column of a row whose column 7 is positive opens an editor, and the
        /// row is rewritten afterwards.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (Owner.GetType().Name == typeof(ViewTlInMach).Name) { return; }
                if (e.RowIndex < 0) { return; }
                int dvRow = myConvertor.ToInt32(dgv1[7, e.RowIndex].Value);
                if (e.ColumnIndex == 1 && dvRow > 0)
                {
                    int row = e.RowIndex;
                    if (dvRow == 30000)
                    {
                        // The pocket comes from column 0 rather than the row index because a Tool
                        // No sort reorders rows, so row index and pocket can differ.
                        NonSysTool nst = getNSTFromMachTableList(myConvertor.ToInt32(dgv1[0, row].Value) - 1);
                        EditNonSysTlFrm ednst = new EditNonSysTlFrm(MachNo, nst, TTBaseFrm.NSTMachTableList, "TTEdtNSTInMach");
                        // The form is hidden while the editor runs modally and shown again when it
                        // closes.
                        Hide();
                        ednst.ShowDialog(this);
                        Show();
                        ednst.Dispose();
                        NSTRowData(ednst.myNst, row);
                    }
                    else if (dvRow > 0)
                    {
                        Tool tool = TWformObject.Instance.tool[dvRow - 1];
                        string ustatus = tool.UseStatus;
                        // A use status starting with "M" opens the in-machine editor and "OK"
                        // opens the selection editor. Any other status opens nothing, but the row
                        // is still rewritten.
                        if (ustatus.StartsWith("M"))
                        {
                            myFunctionModel.ToEditTlData(TTBaseFrm.MachNo, dvRow, "TTEdtTlInMach", this);
                        }
                        else if (ustatus == "OK")
                        {
                            myFunctionModel.ToEditTlData(TTBaseFrm.MachNo, dvRow, "TTEdtTlSelect", this);
                        }

                        TWTlRowData(tool, row);
                    }




                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                myFunctionModel.SetArrowCursor(this);

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        const int PICTURECOLUMNINDEX = 1;
        /// <summary>
        /// Draws the image column itself. It paints the normal cell first, then the button image
        /// inset by 1 px and 3 px narrower, then the tool image inset by 6 px. For a 65×65 cell the
        /// button is 62×62 at (+1,+1) and the tool is 52×52 at (+6,+6). The tool image is loaded on
        /// every paint.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                int imgDimDiff = 6;
                int col1 = 1;
                int col2 = 2;

                if (e.ColumnIndex == PICTURECOLUMNINDEX)
                {

                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (dgv1[PICTURECOLUMNINDEX, e.RowIndex].Value != null && e.RowIndex <= dgv1.RowCount - 1 && dgv1[PICTURECOLUMNINDEX, e.RowIndex].Value.ToString() != "")
                    {

                        Image tlImg = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[PICTURECOLUMNINDEX, e.RowIndex].Value.ToString()));

                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + col1, e.CellBounds.Top + col1, e.CellBounds.Width - col2 - col1, e.CellBounds.Height - col2 - col1);
                        e.Graphics.DrawImage(tlImg, e.CellBounds.Left + imgDimDiff, e.CellBounds.Top + imgDimDiff, e.CellBounds.Width - 2 * imgDimDiff - 1 * col1, e.CellBounds.Height - 2 * imgDimDiff - 1 * col1);


                    }
                    // Marking the cell handled stops the grid from also drawing the picture ID as
                    // text; empty cells still get the normal background.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clicking the Tool No header sorts by the hidden column 7, which holds numbers, instead
        /// of the displayed text such as "12 (A5)". Non-system rows carry 30000 and so end up last
        /// in ascending order. Each click reverses the direction.
        /// </summary>
        private void dgv1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == dgv1.Columns[TlNum.Name].Index)
                {
                    if (cmtlSortDir == ListSortDirection.Ascending) { cmtlSortDir = ListSortDirection.Descending; }
                    else { cmtlSortDir = ListSortDirection.Ascending; }
                    dgv1.Sort(dgv1.Columns[TlorHolderNo.Name], cmtlSortDir);
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Keeps the description box in step with every row change, whether from a click, the timer
        /// or Load.
        /// </summary>
        private void dgv1_SelectionChanged(object sender, EventArgs e)
        {
            MsgtxtBox();
        }
        #endregion

        /// <summary>
        /// Disposing the components container also releases timer1, which was created in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
