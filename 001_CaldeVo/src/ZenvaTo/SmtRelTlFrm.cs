/*
 * Shows two read-only tool grids for one tool type: dgv1 is filled from the Tool and MstTlData
 * tables and dgv2 from the CMTool table, and each row is resolved to an in-memory tool object by
 * its number. Clicking a row's first cell toggles that tool in TnBeingSelList, with the state kept
 * in the cell's back colour, and callers read the result through GetSelTlList after the form
 * closes. Clicking the image column or a preview picture opens a modal data form. RectArray zones
 * act as select, return and hold-to-scroll buttons, and timer1 and timer2 repeat row steps while
 * the flags set in MouseDown stay true.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;
using CaldeVo.Common;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeVo.ZenvaTo
{
    public partial class SmtRelTlFrm : my16BttnForm
    {
        #region ======== Member Variable ============

        /// <summary>
        /// Tool type key: it prefixes the TlPicID pattern in both queries and selects the category
        /// text shown in CategoryLab.
        /// </summary>
        private int tlTypeID;      
        /// <summary>
        /// Row last highlighted in dgv1. ChangeRowBackColor, SetTWWhiteBkColor and the up/down
        /// stepping all read and update it, so it must remain a valid row index of dgv1.
        /// </summary>
        private int OldCurrentRow1 = 0;
        /// <summary>
        /// Same role as OldCurrentRow1, but for dgv2; it is kept up to date by
        /// ChangeCMTlRowBackColor and SetCMTlWhiteBkColor.
        /// </summary>
        private int OldCurrentRow2 = 0;

        //Event-driven buttons when down
        private bool TWUpBtnMsHldDn = false;
        /// <summary>
        /// Hold flags: MouseDown sets one pair, a timer tick steps the grid while its flag is true,
        /// and MouseUp or reaching the first or last row clears the flag.
        /// </summary>
        private bool TWDnBtnMsHldDn = false;
        private bool CMTlUpBtnMsHldDn = false;
        private bool CMTlDnBtnMsHldDn = false;

        /// <summary>
        /// Tool numbers already chosen elsewhere. It stays null unless the list constructor is
        /// used; when set, CheckIsTlAlreadySelected refuses to toggle any row whose first-column
        /// text is in it.
        /// </summary>
        private List<string> TnListInput;

        private List<string> TnBeingSelList = new List<string>();   // Only stor the select Tool list

        /// <summary>
        /// Sort direction for dgv2. As an unset enum field it starts as Ascending, and each click
        /// on the Tool No header flips it.
        /// </summary>
        private ListSortDirection cmtlSortDir;
        /// <summary>
        /// Empty unless the primary-tool constructor ran. An empty value turns off the diameter
        /// filter in both read methods, so primaryTool is not read in that case.
        /// </summary>
        private string primaryTlID = string.Empty;
        private Tool primaryTool;
        #endregion

        #region ======== Setter and Getter Method ======

        /// <summary>
        /// return selected tool list
        /// </summary>
        public List<string> GetSelTlList
        {
            // Returns the form's own list rather than a copy, so it reflects every toggle and is
            // empty after the user confirms leaving through the return zone.
            get { return TnBeingSelList; }
        }
       
        #endregion

        #region ======== Constructor ===================

        public SmtRelTlFrm()
        {
            // This constructor leaves tlTypeID at 0, TnListInput null and primaryTlID empty, so
            // Load looks up key 0 in the type dictionary and no diameter filter applies.
            InitializeComponent();
        }

        /// <summary>
        /// this function is usde for ralevant tools, primaryTlID used to mark primary tool picture ID, used tool type ID are large than primaryTool
        /// </summary>
        /// <param name="tlTypeID"></param>
        /// <param name="primaryTool"></param>
        /// <param name="tlID"></param>
        public SmtRelTlFrm(int tlTypeID, Tool primaryTool, string tlID)
        {
            InitializeComponent();
            // These fields are stored before Load runs because the read methods consult tlTypeID,
            // primaryTool and primaryTlID while filling the grids.
            this.tlTypeID = tlTypeID;
            this.primaryTool = primaryTool;
            this.primaryTlID = tlID;
        }

        /// <summary>
        /// SmtRelTlFrm constructor Get input TnList
        /// </summary>
        /// <param name="tlTypeID"></param>
        /// <param name="TnList"></param>
        public SmtRelTlFrm(int tlTypeID, List<string> TnList)
        {
            InitializeComponent();
            this.tlTypeID = tlTypeID;
            // The caller's list is kept by reference and only checked with Contains, so later
            // changes the caller makes to it are seen here.
            this.TnListInput = TnList;
        }

        #endregion
        /// <summary>
        /// Form load
        /// </summary>
        private void SmtRelTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // CategoryLab must be set before the grids load, because both read methods compare
                // its text with dictionary entry 3 to decide whether the diameter filter applies.
                this.CategoryLab.Text = myStaticVar.TlTypeDictionary[this.tlTypeID];

                myFunctionModel.GetTlTypePic(this.MachTlTypepic);

                // Each grid is filled and then reset to white with its picture and description
                // cleared, so no row looks highlighted when the form opens.
                ReadTWDataFromDB();
                SetTWWhiteBkColor();
                this.ReadCMTlDataFromDB();
                SetCMTlWhiteBkColor();

            }
            catch (Exception ex)
            {
                // Any failure during loading is only reported in MsgLab, and the form still opens
                // with whatever rows were added before the failure.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs even after a failure, so loading the background and sticker images is
                // always attempted.
                SetBackGround();
            }
        }

        /// <summary>
        /// Set form background and smart sticker picture
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                // These relative paths resolve against the process working directory.
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-Relev.jpg");
                SmtOKPicBox.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTOk-Stk.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Change dgv1 background color
        /// </summary>
        private void SetTWWhiteBkColor()
        {
            // There is nothing to reset on an empty grid, and CurrentCell would not point at a row
            // then.
            if (dgv1.RowCount > 0)
            {
                int iRow = dgv1.CurrentCell.RowIndex;
                // Whitens both the previously recorded row and the current row, then records the
                // current row so the next ChangeRowBackColor starts from it.
                dgv1.Rows[OldCurrentRow1].DefaultCellStyle.BackColor = Color.White;
                dgv1.CurrentRow.DefaultCellStyle.BackColor = Color.White;
                dgv1.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.White;
                OldCurrentRow1 = iRow;

                // Clearing the preview also makes pic01_Click do nothing, because that handler
                // only acts when a background image is present.
                this.pic01.BackgroundImage = null;
                this.TWTlDescRichBox.Text = "";
            }
        }
        /// <summary>
        /// Change dgv2 background color
        /// </summary>
        private void SetCMTlWhiteBkColor()
        {
            // Mirror of SetTWWhiteBkColor for dgv2. Clicks in dgv1 and dgv2 call each other's
            // reset, so only one grid shows a highlighted row and preview at a time.
            if (this.dgv2.RowCount > 0)
            {
                int iRow = dgv2.CurrentCell.RowIndex;
                dgv2.Rows[OldCurrentRow2].DefaultCellStyle.BackColor = Color.White;
                dgv2.CurrentRow.DefaultCellStyle.BackColor = Color.White;
                dgv2.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.White;
                OldCurrentRow2 = iRow;

                pic02.BackgroundImage = null;
                this.CMTlDescRichBox.Text = "";
            }
        }

        /// <summary>
        /// form click function
        /// </summary>
        private void SmtRelTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                // Only RectArray indices 0, 3, 4, 10, 12 and 18 react here; any other position
                // does nothing.
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[0].IsInside(X, Y) == true)
                {
                    // Zone 0 closes the form, but only when at least one tool is selected.
                    SelectFn();
                }
                else if (RectArray[3].IsInside(X, Y) == true)
                {
                    // Zone 3 leaves the form. With tools selected it asks first; on Yes it empties
                    // the list so the caller gets nothing back, and on No the form stays open with
                    // the selection intact.
                    if (TnBeingSelList.Count > 0)
                    {
                        if (CaldeVo.Common.YesNoForm.Show() == DialogResult.Yes)
                        {
                            TnBeingSelList.Clear();
                            this.ReturnFn();
                        }
                    }
                    else
                    {
                        ReturnFn();
                    }
                }
                else if (RectArray[4].IsInside(X, Y) == true)
                {
                    // Zones 4 and 12 are the dgv1 scroll zones, and 10 and 18 are the dgv2 ones,
                    // as set up in MouseDown. Clicking one resets the other grid's highlight and
                    // preview.
                    SetCMTlWhiteBkColor();
                }
                else if (RectArray[12].IsInside(X, Y) == true)
                {
                    SetCMTlWhiteBkColor();
                }
                else if (RectArray[10].IsInside(X, Y) == true)
                {
                    SetTWWhiteBkColor();
                }
                else if (RectArray[18].IsInside(X, Y) == true)
                {
                    SetTWWhiteBkColor();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// user enter tn as string
        /// </summary>
        /// <param name="tn"></param>
        /// <returns></returns>
        bool TlIsInTnList(string tn)
        {
            // Null-safe: with no input list, every tool counts as not yet selected.
            if (TnListInput != null && TnListInput.Contains(tn))
            {                
                return true;
            }
            return false;
        }

        /// <summary>
        /// User select function
        /// </summary>
        private void SelectFn()
        {           
            // An empty selection keeps the form open and shows a prompt instead of closing.
            if (TnBeingSelList.Count==0)
            {
                MsgLab.Text = "Please select tools first!";
                return;
            }

            // Closing leaves TnBeingSelList filled for the caller to read through GetSelTlList.
            base.Close();
        }

        private bool chkTlFaceMill(string tlName)
        {
            // Matches two exact tool names, case-sensitively, and writes the refusal to MsgLab
            // before returning true.
            if (tlName == "Face Mill" || tlName == "Indexable Face Mill" )
            {
                MsgLab.Text = "It currently doesn't support this tool type [" + tlName + "]!";
                return true;
            }
            return false;
        }

        /// <summary>
        /// change cursor to hand when you move mouse to buttons
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // These are the same six zones the Click handler reacts to. The result drives the hand
            // cursor and stops a double-click on a button zone from minimizing the form.
            if ((RectArray[0].IsInside(cursorX, cursorY) == true) ||
                (RectArray[3].IsInside(cursorX, cursorY) == true) ||

                (RectArray[4].IsInside(cursorX, cursorY) == true) ||
                (RectArray[10].IsInside(cursorX, cursorY) == true) ||
                (RectArray[12].IsInside(cursorX, cursorY) == true) ||
                (RectArray[18].IsInside(cursorX, cursorY) == true))
            {
                return true;
            }
            return false;
        }
        private void SmtRelTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;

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
        #region ===== Tool Wall DataGridView ===========
        /// <summary>
        /// Read Tool Wall data from DB
        /// </summary>
        private void ReadTWDataFromDB()
        {
            // Builds one SELECT of tool numbers for the current type and machine tool type,
            // resolves each number to TWformObject.Instance.tool, and writes one grid row per kept
            // tool.
            using (SqlConnection con = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strB1 = new StringBuilder();

                strB1.Append("SELECT [ToolNum] FROM [dbo].[");
                strB1.Append("Tool");
                strB1.Append("] AS [T],[dbo].[");
                strB1.Append("MstTlData");
                // In a T-SQL LIKE pattern, [_] matches a literal underscore, so tlTypeID 3 matches
                // TlPicID values such as 3_2_1 but not 31_1. tlTypeID is an int, so only digits
                // enter the SQL text.
                strB1.Append("] AS [MT] WHERE [MT].[TlPicID] LIKE '");
                strB1.Append(tlTypeID);
                // Only rows whose Alias is Master are listed, and the machine tool type is passed
                // as a parameter.
                strB1.Append("[_]%' AND [MT].[ToolID] = [T].[ToolID] AND [T].[Alias] ='Master' AND [MachTlType] = @MachTlType");

                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = strB1.ToString();
                cmd.Parameters.AddWithValue("@MachTlType", Convert.ToString((object)myStaticVar.MachTlTypeChosen));

                con.Open();

                using (SqlDataReader sqlDataReader = cmd.ExecuteReader())
                {
                    int rn = 0;
                    while (sqlDataReader.Read())
                    {
                        int tnPos = myConvertor.ToInt32(sqlDataReader[0]);
                        // The ToolNum column is 1-based; tool[tnPos - 1] maps it to the in-memory
                        // tool array, so a ToolNum of 0 or less is skipped before indexing.
                        if (tnPos <= 0)
                        {
                            continue;
                        }
                        Tool tlTemp = TWformObject.Instance.tool[tnPos - 1];
                        //Add relevant tool function 
                        if (primaryTlID != string.Empty && CategoryLab.Text == myStaticVar.TlTypeDictionary[3])//"Angle Head Side Mill")
                        {
                            if (tlTemp.TlPicID != "3_2_1" && (primaryTool.TlName == "Drill" || primaryTool.TlName == "Indexable Drill" || primaryTool.TlName == "Tap" || primaryTool.TlName=="Thread Mill"))
                            {
                                if(tlTemp.Dia >primaryTool.Dia)
                                {
                                    continue;
                                }
                            }

                        }                     

                        if (tnPos > 0)
                        {
                            // Rows are grown one at a time, so rn always equals the number of rows
                            // written so far and skipped records leave no gaps.
                            dgv1.RowCount = rn + 1;

                            // Column 0 holds the integer tool number; other methods read it back
                            // and subtract 1 to index the tool array.
                            dgv1[0, rn].Value = tnPos;
                            dgv1[1, rn].Value = tlTemp.Picture;
                            dgv1[2, rn].Value = tlTemp.Dia;
                            dgv1[3, rn].Value = tlTemp.Length;
                            dgv1[4, rn].Value = tlTemp.UseStatus;

                            // DarkGray on the first cell is the unselected state that
                            // ToggleDgvFirstCol checks for.
                            dgv1[0, rn].Style.BackColor = Color.DarkGray;
                            dgv1[0, rn].Style.SelectionBackColor = Color.DarkGray;
                            
                            rn++;
                        }
                    }
                    sqlDataReader.Close();

                }
                con.Close();
            }

            if (dgv1.RowCount > 0)
            {
                // Sorts by tool number and makes the first row current, so the white reset and the
                // row stepping have a current cell to work from.
                dgv1.Sort(dgv1.Columns[0], System.ComponentModel.ListSortDirection.Ascending);

                dgv1.CurrentCell = dgv1[0, 0];
            }
        }
        /// <summary>
        /// Draw TW tool picture
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only image cells of data rows are custom-painted; header cells (row -1) and
                // other columns paint normally.
                int tlImageColPos = dgv1.Columns[TlImage.Name].Index;
                if (e.ColumnIndex == tlImageColPos && e.RowIndex >= 0)
                {
                    // Paints the cell's usual parts first, then draws the tool picture at 61 by 61
                    // inset by one pixel, which fits within the 65-pixel rows.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    // The cell value is the tool's Picture string, which is mapped to a file path.
                    // An empty value leaves the cell with only the default paint.
                    if (e.RowIndex <= (dgv1.RowCount - 1) && dgv1[tlImageColPos, e.RowIndex].Value != null && dgv1[tlImageColPos, e.RowIndex].Value.ToString() != "")
                    {
                        String tnImg = myFunctionModel.GetTlImgPath(dgv1[tlImageColPos, e.RowIndex].Value.ToString());
                        Image img = (Image)myGetImage.GetImage(tnImg);
                        if (img != null)
                        {
                            e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                        }
                    }
                    // Setting Handled stops the grid from painting the cell again over the
                    // picture.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// DataGridView Click, select function, draw dialog form1
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clearing dgv2's highlight first ensures that only the clicked grid shows a
                // current row and preview.
                CleanUpMsg();
                SetCMTlWhiteBkColor();

                //點選 Tool image的功能，開啟Tool Data功能
                if (e.ColumnIndex > 0 && e.RowIndex >= 0 && e.ColumnIndex == dgv1.Columns[TlImage.Name].Index)
                {
                    // Image column: opens the tool's data form modally while this form is hidden.
                    // A tool number of 0 or less skips the dialog but still updates the sticker.
                    int tn = myConvertor.ToInt16(dgv1[TlNum.Name, e.RowIndex].Value);
                    if (tn > 0)
                    {
                        this.Hide();
                        Tool tool = TWformObject.Instance.tool[tn - 1];
                        SmtTlDataFrm tlDFrm = new SmtTlDataFrm(tool);
                        tlDFrm.ShowDialog(this);
                        tlDFrm.Dispose();
                        this.Show();
                    }

                    ShowTlSmtSticker(e.RowIndex);
                }
                
                else if (e.ColumnIndex == 0)
                {
                    // The first column toggles selection, unless the tool is in TnListInput, in
                    // which case only a message is shown.
                    if (CheckIsTlAlreadySelected(dgv1, e.RowIndex) == false)
                    {
                        ToggleDgvFirstCol(dgv1, e.RowIndex);
                        ShowTlSmtSticker(e.RowIndex);
                    }
                }

                //***** Change the previous and new Current Row back ground color
                this.ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
       
        /// <summary>
        /// Show smart sticker OK picture
        /// </summary>
        /// <param name="row"></param>
        private void ShowTlSmtSticker(int row)
        {
            // The sticker is only evaluated in the advanced version; otherwise SmtOKPicBox keeps
            // whatever visibility it last had.
            if (myStaticVar.AdvancedVer == true)
            {
                string errMsg;
                int tn = myConvertor.ToInt16(dgv1[TlNum.Name, row].Value);
                if (tn > 0)
                {
                    Tool tool = TWformObject.Instance.tool[tn - 1];
                    // The sticker is shown when the tool reports its smart data as ready;
                    // otherwise it is hidden and the tool's reason goes to MsgLab.
                    if (tool.CheckSmartTlDataReady(out errMsg) == true)
                    {
                        SmtOKPicBox.Visible = true;
                    }
                    else
                    {
                        SmtOKPicBox.Visible = false;
                        MsgLab.Text = errMsg;
                    }
                }
            }
        }
        /// <summary>
        /// Show smart sticker OK picture
        /// </summary>
        /// <param name="row"></param>
        private void ShowCMTlSmtSticker(int row)
        {
            if (myStaticVar.AdvancedVer == true)
            {
                string errMsg;
                // Reads the hidden IntTn column instead of column 0, because column 0 holds the
                // prefixed ToolID text.
                int tn = myConvertor.ToInt16(dgv2[IntTn.Name, row].Value);
                if (tn > 0)
                {
                    CMTool tool = TWformObject.Instance.comTool[tn - 1];
                    if (tool.CheckSmartTlDataReady(out errMsg) == true)
                    {
                        SmtOKPicBox.Visible = true;
                    }
                    else
                    {
                        SmtOKPicBox.Visible = false;
                        MsgLab.Text = errMsg;
                    }
                }
            }
        }

        private void ShowTlSelected()
        {
            // Rebuilds the text from scratch as a comma-separated list in selection order; for
            // example, entries 5 and C3 give 5,C3.
            this.TlSelectedTxtBox.Text = "";
            for (int i = 0; i < TnBeingSelList.Count; i++)
            {
                string strTemp = TnBeingSelList[i];

                if (this.TlSelectedTxtBox.Text != "")
                {
                    this.TlSelectedTxtBox.Text += "," + strTemp;
                }
                else
                {
                    this.TlSelectedTxtBox.Text = strTemp;
                }
            }
        }
        bool CheckIsTlAlreadySelected(DataGridView dgv,int  i)
        {
            // Compares the first-column text, so for dgv2 the entries in TnListInput must match
            // the ToolID form shown there.
            string tn = myConvertor.ToString(dgv[0, i].Value);
            if (TlIsInTnList(tn))
            {
                MsgLab.Text = "This tool has already been selected!";
                return true;
            }
            return false;
        }

        void ToggleDgvFirstCol(DataGridView dgv,int i)
        {
            string tn = myConvertor.ToString(dgv[0, i].Value);
            // Selection state lives in the first cell's back colour: DarkGray means unselected and
            // MyColor.TlRmvdBkColor means selected. Any other colour leaves the list unchanged.
            if (dgv[0, i].Style.BackColor == Color.DarkGray)
            {
                int ttnSN;
                // IDs containing C are looked up in comTool after dropping their first character;
                // all others are looked up in tool.
                if (tn.Contains("C"))
                {
                    ttnSN = myConvertor.ToInt32(tn.Substring(1));
                    CMTool tlTemp = TWformObject.Instance.comTool[ttnSN - 1];


                }
                else
                {
                    ttnSN = myConvertor.ToInt32(tn);
                    Tool tlTemp = TWformObject.Instance.tool[ttnSN - 1];
                }

                // The IndexOf guard keeps each tool number in the list at most once.
                if (this.TnBeingSelList.IndexOf(tn) == -1)
                {
                    //加進選中的tool陣列
                    TnBeingSelList.Add(tn);
                }
 
                ChangeRowColor.SetBkColorSelectionBkColor(dgv, 0, i, MyColor.TlRmvdBkColor, MyColor.TlRmvdBkColor);
            }
            else if (dgv[0, i].Style.BackColor == MyColor.TlRmvdBkColor)
            {
                // Remove deletes the first matching entry, and the IndexOf guard ensures there is
                // only one.
                TnBeingSelList.Remove(tn);
               
                ChangeRowColor.SetBkColorSelectionBkColor(dgv, 0, i, Color.DarkGray, Color.DarkGray);
            }
            //***** Show the selecting Tool No in the Text box setup_main_form
            this.ShowTlSelected();
        }
        /// <summary>
        /// Change DataGridView TW row back color
        /// </summary>
        private void ChangeRowBackColor()
        {
            // ChangeRowColor is given the last recorded row and returns the row to record next;
            // the tool lookup below uses that returned value.
            ChangeRowColor crc = new ChangeRowColor(OldCurrentRow1, dgv1);
            crc.updateRowColor();
            OldCurrentRow1 = crc.GetOldCurrentRow();

            // A null tool number means there is nothing to preview.
            if (dgv1[0, OldCurrentRow1].Value == null)
            {
                return;
            }

            // Column 0 holds the 1-based tool number, so tool 7 is at index 6.
            int dgvTNum = myConvertor.ToInt16(dgv1[0, OldCurrentRow1].Value) - 1;
            Tool tool = TWformObject.Instance.tool[dgvTNum];

            String tPic = tool.Picture;
            myGetImage.GetTlBackgroundImage(pic01, myFunctionModel.GetTlImgPath(tPic), MsgLab);

            myFunctionModel.TlDescription(dgv1, TWTlDescRichBox, 2, this.dgv1.CurrentCell.RowIndex);
        }
        #endregion
        #region ===== Common Tool DataGridView ===========
        /// <summary>
        /// Read Common Tool data from DB
        /// </summary>
        protected void ReadCMTlDataFromDB()
        {
            // Unlike ReadTWDataFromDB, this query has no join and no machine tool type filter:
            // every CMTool row whose TlPicID starts with tlTypeID and an underscore is read.
            using (SqlConnection con = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strB = new StringBuilder();

                strB.Append("SELECT [ToolNum] FROM [dbo].[");
                strB.Append("CMTool");
                strB.Append("] WHERE [TlPicID] LIKE '");
                strB.Append(tlTypeID);
                strB.Append("[_]%'");

                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = strB.ToString();
                con.Open();
              
                using (SqlDataReader sqlDataReader = cmd.ExecuteReader())
                {
                    int rn = 0;
                    while (sqlDataReader.Read())
                    {
                        int tnPos = myConvertor.ToInt32(sqlDataReader[0]);
                        // Each ToolNum indexes comTool after subtracting one, matching the 1-based
                        // numbering used for dgv1.
                        CMTool tlTemp = TWformObject.Instance.comTool[tnPos - 1];

                        //Add relevant tool function 
                        if (primaryTlID != string.Empty && CategoryLab.Text == myStaticVar.TlTypeDictionary[3])//"Angle Head Side Mill")
                        {
                            // Same diameter filter as in the dgv1 read.
                            if (tlTemp.TlPicID != "3_2_1" && (primaryTool.TlName == "Drill" || primaryTool.TlName == "Indexable Drill" || primaryTool.TlName == "Tap" || primaryTool.TlName == "Thread Mill"))
                            {
                                if (tlTemp.Dia > primaryTool.Dia)
                                {
                                    continue;
                                }
                            }

                        }

                        if (tnPos > 0)
                        {
                            dgv2.RowCount = rn + 1;

                            // Column 0 shows ToolID, which other methods treat as a one-character
                            // prefix followed by a number. Column 5, which is hidden, keeps
                            // ToolNum for sorting and lookups.
                            dgv2[0, rn].Value = tlTemp.ToolID;
                            dgv2[1, rn].Value = tlTemp.Picture;
                            dgv2[2, rn].Value = tlTemp.Dia;
                            dgv2[3, rn].Value = tlTemp.Length;
                            dgv2[4, rn].Value = tlTemp.UseStatus;
                            dgv2[5, rn].Value = tlTemp.ToolNum;
                            
                            dgv2[0, rn].Style.BackColor = Color.DarkGray;
                            dgv2[0, rn].Style.SelectionBackColor = Color.DarkGray;
                            rn++;
                        }
                    }
                    sqlDataReader.Close();

                }
                con.Close();
            }
            
            if (dgv2.RowCount > 0)
            {
                // Sorts by the hidden IntTn column in cmtlSortDir, the same key the header click
                // uses, so the order does not depend on the prefixed text in column 0.
                dgv2.Sort(dgv2.Columns[IntTn.Name], cmtlSortDir);

                dgv2.CurrentCell = dgv2[0, 0];
            }
        }

        /// <summary>
        /// DataGridView Click, select function, draw dialog form1
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clearing dgv1's highlight first ensures that only dgv2 shows a current row and
                // preview.
                CleanUpMsg();
                SetTWWhiteBkColor();

                //點選 Tool image的功能，開啟Tool Data功能
                if (e.ColumnIndex > 0 && e.RowIndex >= 0 && e.ColumnIndex == dgv2.Columns[CMTlImage.Name].Index)
                {
                    // Looks the tool up through the hidden IntTn column and shows SmtCMTlDataFrm
                    // modally while this form is hidden.
                    int tn = myConvertor.ToInt16(dgv2[IntTn.Name, e.RowIndex].Value);
                    if (tn > 0)
                    {
                        this.Hide();
                        CMTool cmTool = TWformObject.Instance.comTool[tn - 1];
                        SmtCMTlDataFrm cmTlDFrm = new SmtCMTlDataFrm(cmTool);
                        cmTlDFrm.ShowDialog(this);
                        cmTlDFrm.Dispose();
                        this.Show();
                    }

                    //***** Show smart sticker OK picture
                    ShowCMTlSmtSticker(e.RowIndex);
                }               
                else if (e.ColumnIndex == 0)
                {
                    // Selection toggling works as in dgv1, with the list entry being the ToolID
                    // text from column 0.
                    if (CheckIsTlAlreadySelected(dgv2, e.RowIndex) == false)
                    {
                        ToggleDgvFirstCol(dgv2, e.RowIndex);
                        ShowCMTlSmtSticker(e.RowIndex);
                    }                    
                }

                //***** Change the previous and new Current Row back ground color
                this.ChangeCMTlRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Change common tool dgv row back color
        /// </summary>
        private void ChangeCMTlRowBackColor()
        {
            ChangeRowColor crc = new ChangeRowColor(OldCurrentRow2, dgv2);
            crc.updateRowColor();
            OldCurrentRow2 = crc.GetOldCurrentRow();
            if (dgv2[0, OldCurrentRow2].Value == null)
            {
                return;
            }

            // Drops the first character of ToolID; for example, C12 becomes 12 and indexes
            // comTool[11].
            string cmTlSN = dgv2[0, OldCurrentRow2].Value.ToString().Substring(1); 

            int dgvTNum = myConvertor.ToInt32(cmTlSN) - 1;
            CMTool tool = TWformObject.Instance.comTool[dgvTNum];

            String tPic = tool.Picture;
            myGetImage.GetTlBackgroundImage(pic02, myFunctionModel.GetTlImgPath(tPic), MsgLab);

            // The description is only filled for IDs starting with C in either case; C3 gives C3:
            // followed by a line break and TlDes(). An ID without that prefix leaves the box
            // unchanged.
            if (dgv2[0, dgv2.CurrentCell.RowIndex].Value.ToString().ToUpper().StartsWith("C"))
            {             
                int tlSN = myConvertor.ToInt32(dgv2[0, dgv2.CurrentCell.RowIndex].Value.ToString().Substring(1));
                if (tlSN > 0)
                {
                    this.CMTlDescRichBox.Text = "C" + tlSN.ToString() + ": \r\n" + TWformObject.Instance.comTool[tlSN - 1].TlDes();
                }
                else
                {
                    this.CMTlDescRichBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Draw dataGridview2 TW and CM DGV picture
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Same image painting as dgv1_CellPainting, but using the CMTlImage column.
                int tlImageColPos = dgv2.Columns[CMTlImage.Name].Index;
                if (e.ColumnIndex == tlImageColPos && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= (dgv2.RowCount - 1) && dgv2[tlImageColPos, e.RowIndex].Value != null && dgv2[tlImageColPos, e.RowIndex].Value.ToString() != string.Empty)
                    {
                        String tnImg = myFunctionModel.GetTlImgPath(dgv2[tlImageColPos, e.RowIndex].Value.ToString());
                        Image img = (Image)myGetImage.GetImage(tnImg);
                        if (img != null)
                        {
                            e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion
        #region === Serious Button Function ===========
        /// <summary>
        /// The function of MouseDown of all arrow botton 
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The interval is reset on each tick, so after the first tick the grid steps every
                // 50 ms while a flag stays set.
                timer1.Interval = 50;
                // Both flags are checked, but MouseDown never sets both to true at once.
                if (this.TWUpBtnMsHldDn == true)
                {
                    UpTWTable();
                }
                if (this.TWDnBtnMsHldDn == true)
                {
                    DownTWTable();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// the up button function in TW DGV
        /// </summary>
        private void UpTWTable()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                // Re-anchors on the recorded row before stepping, so each step starts from the
                // highlighted row even if CurrentCell has moved elsewhere.
                dgv1.CurrentCell = dgv1[1, OldCurrentRow1];
                int curRow = dgv1.CurrentRow.Index;
                // At row 0 the flag is cleared, so further ticks do nothing while the timer keeps
                // running until MouseUp.
                if (curRow >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, (curRow - 1)];
                }
                else
                {
                    TWUpBtnMsHldDn = false;
                }
                ChangeRowBackColor();

                ShowTlSmtSticker(dgv1.CurrentRow.Index);
            }
        }
        /// <summary>
        /// the down button function in TW DGV
        /// </summary>
        private void DownTWTable()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow1];
                int curRow = dgv1.CurrentRow.Index;
                // Stops at the last row: with 10 rows and the current row at index 9, the test 10
                // > 10 fails and the down flag is cleared.
                if (dgv1.RowCount > curRow + 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, (curRow + 1)];
                }
                else
                {
                    TWDnBtnMsHldDn = false;
                }
                ChangeRowBackColor();

                ShowTlSmtSticker(dgv1.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Mouse down function
        /// </summary>
        private void SmtRelTlFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                // Both timers are stopped first, so a new press never leaves the other grid's
                // timer running.
                timer1.Enabled = false;
                timer2.Enabled = false;
                // Zones 4 and 12 scroll dgv1 up and down through timer1, and zones 10 and 18
                // scroll dgv2 through timer2. Pressing anywhere else starts nothing.
                if (RectArray[4].IsInside(X, Y) == true)
                {
                    TWUpBtnMsHldDn = true;
                    TWDnBtnMsHldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(X, Y) == true)
                {
                    TWUpBtnMsHldDn = false;
                    TWDnBtnMsHldDn = true;
                    timer1.Enabled = true;
                }
                else if (RectArray[10].IsInside(X, Y) == true)
                {
                    CMTlUpBtnMsHldDn = true;
                    CMTlDnBtnMsHldDn = false;
                    timer2.Enabled = true;
                }else if (RectArray[18].IsInside(X, Y) == true)
                {
                    CMTlUpBtnMsHldDn = false;
                    CMTlDnBtnMsHldDn = true;
                    timer2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// the up button function in common tool DGV
        /// </summary>
        private void UpCMTool()
        {
            if (dgv2.RowCount > 0)
            {
                // Unlike UpTWTable, this steps from dgv2's CurrentRow directly without
                // re-anchoring on OldCurrentRow2.
                int curRow = this.dgv2.CurrentRow.Index;
                if (curRow >= 1)
                {
                    dgv2.CurrentCell = dgv2[this.dgv2.CurrentCell.ColumnIndex, (curRow - 1)];
                }
                else
                {
                    this.CMTlUpBtnMsHldDn = false;
                }
                ChangeCMTlRowBackColor();

                ShowCMTlSmtSticker(dgv2.CurrentRow.Index);
            }
        }

        /// <summary>
        /// the down button function in common tool DGV
        /// </summary>
        private void DownCMTool()
        {
            if (dgv2.RowCount > 0)
            {
                int curRow = dgv2.CurrentRow.Index;
                if (dgv2.RowCount > curRow + 1)
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, (curRow + 1)];
                }
                else
                {
                    this.CMTlDnBtnMsHldDn = false;
                }
                ChangeCMTlRowBackColor();

                ShowCMTlSmtSticker(dgv2.CurrentRow.Index);
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same 50 ms repeat as timer1_Tick, but for dgv2.
                timer2.Interval = 50;
                if (this.CMTlUpBtnMsHldDn == true)
                {
                    this.UpCMTool();
                }
                if (this.CMTlDnBtnMsHldDn == true)
                {
                    this.DownCMTool();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// mouse up function in functionWindow
        /// </summary>
        private void SmtRelTlFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                // Both timers stop on any release, but only the flag for the zone released over is
                // cleared; MouseDown resets the flags for whichever zone is pressed next.
                timer1.Enabled = false;
                timer2.Enabled = false;
                if (RectArray[4].IsInside(X, Y) == true)
                {
                    TWUpBtnMsHldDn = false;
                }
                else if (RectArray[12].IsInside(X, Y) == true)
                {
                    TWDnBtnMsHldDn = false;
                }
                else if (RectArray[10].IsInside(X, Y) == true)
                {
                    CMTlUpBtnMsHldDn = false;
                }else if (RectArray[18].IsInside(X, Y) == true)
                {
                    CMTlDnBtnMsHldDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion
        #region === Others Event Function ==============
        private void pic01_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview image is only set by ChangeRowBackColor and cleared by
                // SetTWWhiteBkColor, so clicking an empty preview does nothing.
                if (this.pic01.BackgroundImage != null)
                {
                    //***** Open tool data form
                    this.Hide();
                    // Uses dgv1's current row, taking its tool number minus one as the index.
                    int tn = myConvertor.ToInt16(dgv1[0, dgv1.CurrentRow.Index].Value) - 1;
                    Tool getTool = TWformObject.Instance.tool[tn];

                    SmtTlDataFrm f1 = new SmtTlDataFrm(getTool);

                    f1.ShowDialog(this);
                    f1.Dispose();
                    this.Show();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void pic02_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pic02.BackgroundImage != null)
                {
                    //***** Open common tool data form
                    this.Hide();
                    // Strips the ToolID prefix, so C4 opens comTool[3].
                    int tn = myConvertor.ToInt16(dgv2[0, dgv2.CurrentRow.Index].Value.ToString().Substring(1)) - 1;
                    CMTool getCMTool = TWformObject.Instance.comTool[tn];

                    SmtCMTlDataFrm f1 = new SmtCMTlDataFrm(getCMTool);

                    f1.ShowDialog(this);
                    f1.Dispose();
                    this.Show();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        
        /// <summary>
        /// Form DoubleClick event function
        /// </summary>
        private void SmtRelTlFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // Double-clicks on button zones are ignored; a double-click anywhere else
                // minimizes the form.
                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {

                MsgLab.Text = ex.Message;
            }
        }
       

        /// <summary>
        /// KeyDown is used to capture Keys.up and Keys.down event
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();
                // This handler is also bound to KeyUp, so it runs twice per keystroke and for any
                // key. It syncs the highlight, preview and sticker with whichever row the grid
                // moved to.
                if (dgv1 != null)
                {
                    ChangeRowBackColor();
                    ShowTlSmtSticker(dgv1.CurrentRow.Index);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
        /// <summary>
        /// KeyDown is used to capture Keys.up and Keys.down event
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Same as dgv1_KeyDown but for dgv2, and it is likewise bound to both KeyDown and
                // KeyUp.
                if (dgv2 != null)
                {
                    ChangeCMTlRowBackColor();
                    ShowCMTlSmtSticker(dgv2.CurrentRow.Index);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the Tool No header, whose SortMode is programmatic, triggers a sort; the
                // sort key is the hidden IntTn column in the flipped direction.
                if (e.ColumnIndex == dgv2.Columns[CMTlNum.Name].Index)
                {
                    if (cmtlSortDir == ListSortDirection.Ascending)
                    {
                        cmtlSortDir = ListSortDirection.Descending;
                    }
                    else
                    {
                        cmtlSortDir = ListSortDirection.Ascending;
                    }
                    dgv2.Sort(dgv2.Columns[IntTn.Name], cmtlSortDir);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        /// <summary>
        /// Changed row of dgv1 back ground color
        /// </summary>
        private void dgv1_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the highlight and preview in step with selection changes from sorting, clicks
            // or keys, so ChangeRowBackColor can run more than once per user action.
            ChangeRowBackColor();
        }
        /// <summary>
        /// Changed row of dgv2 back ground color
        /// </summary>
        private void dgv2_SelectionChanged(object sender, EventArgs e)
        {
            ChangeCMTlRowBackColor();
        }

        private void dgv2_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // The hand cursor and tooltip appear only over image and number cells of rows
                    // with a non-empty ID; header cells are ignored by the row check.
                    if (e.ColumnIndex == dgv2.Columns[CMTlImage.Name].Index && dgv2[0, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv2[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data";
                    }
                    else if (e.ColumnIndex == dgv2.Columns[CMTlNum.Name].Index && dgv2[0, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv2[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the cell to toggle 'select' or 'unselect' Common tool";
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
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
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // Same cursor and tooltip logic as dgv2_CellMouseEnter, applied to dgv1's
                    // image and number columns.
                    if (e.ColumnIndex == dgv1.Columns[TlImage.Name].Index && dgv1[0, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data";
                    }
                    else if (e.ColumnIndex == dgv1.Columns[TlNum.Name].Index && dgv1[0, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the cell to toggle 'select' or 'unselect' tool";
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
