/*
 * Shows every slot of the CMTool table in a grid, one row per tool number, and turns clicks on the
 * grid and on fixed screen rectangles into selection, quantity editing, creation and status
 * actions. On Load, ReadDataFrmDB first has IniDgvRows build blank rows numbered 1 to
 * CMTlmaxPanel*160, then writes each database record into the row at its tool number minus one.
 * The string "Create" in the Status column marks the current empty slot. OldCurrentRow and the
 * static oldSelTn hold the last current row and tool number, so the marker can be moved and the
 * selection restored. Static fields such as CallClassType and FindedTn, with flags in myStaticVar,
 * carry the caller and the mode between forms, and several actions set TWformObject.Run and close
 * this form so the next form can open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text;

using Microsoft.Win32;
using System.Management;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class CMTlListViewFrm : my16BttnForm
    {        
        /// <summary>
        /// Name of the calling form's type. Load compares it with MainForm and KernPanelFrm to
        /// decide whether DisSelCMTlPic is shown, and the return rectangle passes it to ReturnFn.
        /// Because it is static, it keeps its value until the next caller sets it.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// Set only by AssgnCTFn, just before the form closes, to the tool number picked for a
        /// harness; it stays 0 when the form closes any other way.
        /// </summary>
        public int AssgnCMTn;

        /// <summary>
        /// Extra clickable area for the tool room search, checked alongside the RectArray entries
        /// in IsActiveRect and in the Click handler.
        /// </summary>
        MyRectangle SearchTlRect = new MyRectangle(12, 6, 91, 64);
        MyRectangle[] myRectArray;
        bool UpBttnMouseHdDn, DnBttnMouseHdDn;
        /// <summary>
        /// Row index of the current cell when ChangeRowBackColor last ran. It is used to find and
        /// clear a stale "Create" marker after the current row has moved.
        /// </summary>
        int OldCurrentRow;
        /// <summary>
        /// Marker written into Status (column 9) of an empty slot while it is current. CellClick,
        /// CellPainting and CellMouseMove treat a cell holding it as the create button.
        /// </summary>
        const string Create = "Create";

        Image bttn1Img;
        Image CreatStk;
        /// <summary>
        /// Tool number to select the next time the form is activated. Activated consumes a non-zero
        /// value once and then resets it to 0.
        /// </summary>
        public static int FindedTn = 0;
        /// <summary>
        /// Static, so the last selected tool number outlives this form instance, and ReadDataFrmDB
        /// reselects that tool when a new instance loads. It starts at 1, which selects the first
        /// row.
        /// </summary>
        static int oldSelTn = 1;

        // AssgnToHd is true when an operator using StatusS-HD button to assign a CMTl
        // number to a harness.
        bool AssgnToHd = false;

        private void myInitial()
        {
            // The array is passed by ref, so Co_ordinateInitial may replace it or its entries;
            // later code must read myRectArray[0] rather than SearchTlRect.
            myRectArray = new MyRectangle[] { SearchTlRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        public CMTlListViewFrm()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Opens the form in harness-assignment mode. In the Click handler this flag takes
        /// precedence over every myStaticVar selection flag.
        /// </summary>
        public CMTlListViewFrm(bool AssgnToHd)
        {
            InitializeComponent();
            this.AssgnToHd = AssgnToHd;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting of the window and its children reduces flicker while the
                // grid repaints its custom-drawn cells.
                cp.ExStyle |= 0x02000000; //WS_EX_COMPOSITED 
                return cp;
            }
        }

        // SetBkgImage is set in the finally block for assuring that the background image can be set in anyway.
        private void SetBkgImage()
        {
            try
            {
                // Each load runs in the same try, so a failure on one image leaves the later ones
                // unloaded and shows only that one error in MsgLab.
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TWCom.jpg");
                // CreatStk is the seleted picture for create. 
                CreatStk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BTcreatStk.jpg");
                // Bttn1Img is for setting the image in the cell 'Image' of the dgv1 control.
                bttn1Img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");             
                DisSelCMTlPic.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TWCom2-Stk.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs in this order: rectangle setup, picture visibility, grid fill, then the Create
        /// marker on the restored row. The finally block loads the images even when the database
        /// read throws.
        /// </summary>
        private void CMTlListViewFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                MsgLab.BringToFront();
                try
                {
                    // Type names are compared as strings, so the picture appears only when
                    // CallClassType was set to exactly one of these two names.
                    if (CallClassType == typeof(CaldeVo.Mainpage.MainForm).Name || CallClassType == typeof(KernPanelFrm).Name)
                    {
                        DisSelCMTlPic.Visible = true;
                    }
                    else
                    {
                        DisSelCMTlPic.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }

                // ReadDataFrmDB ends by selecting a row, and SetCreateBttnForEmptyTl needs a
                // current cell, so this order matters.
                ReadDataFrmDB();
                SetCreateBttnForEmptyTl();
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
        /// Builds one blank row per possible tool number. For example, CMTlmaxPanel = 2 gives 320
        /// rows holding tool numbers 1 to 320 in column 0. When CMTlmaxPanel is 0 or less, the
        /// existing rows are left as they are.
        /// </summary>
        void IniDgvRows()
        {
            int count = myStaticVar.CMTlmaxPanel * 160;
            if (myStaticVar.CMTlmaxPanel > 0)
            {
                dgv1.RowCount = 0;
                for (int Tn = 0; Tn < count; Tn++)
                {
                    dgv1.RowCount += 1;
                    // Column 0 holds the tool number itself, so code that reads it stays correct
                    // after the user sorts the grid.
                    dgv1[0, Tn].Value = Tn + 1;
                    dgv1[1, Tn].Value = "";
                    dgv1[2, Tn].Value = "";
                    dgv1[3, Tn].Value = myConvertor.ToInt32(0);
                    dgv1[4, Tn].Value = myConvertor.ToInt32(0);
                    dgv1[5, Tn].Value = myConvertor.ToDecimal(0);
                    dgv1[6, Tn].Value = myConvertor.ToDecimal(0);
                    dgv1[7, Tn].Value = "";
                    dgv1[8, Tn].Value = "";
                    dgv1[9, Tn].Value = "";
                    // Column 10 is the hidden Assigned column. It starts false so that paint and
                    // click code can read a bool from every row.
                    dgv1[10, Tn].Value = false;                    
                }
            }
        }

        /// <summary>
        /// Despite its name, this changes no colors. It records the current row index in
        /// OldCurrentRow and that row's tool number in the static oldSelTn, and it needs a current
        /// cell to exist.
        /// </summary>
        void ChangeRowBackColor()
        {
            OldCurrentRow = dgv1.CurrentCell.RowIndex;
            oldSelTn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentRow.Index].Value);
        }

        // MsgtxtBox is to show the description of a tool in this form.
        void MsgtxtBox()
        {
            // Column 8 is Description. The text box is cleared when there are no rows or the value
            // is null.
            if (dgv1.RowCount > 0 && dgv1[8, dgv1.CurrentRow.Index] != null && dgv1[8, dgv1.CurrentRow.Index].Value != null)
            {
                MessagetextBox1.Text = "Description: " + dgv1[8, dgv1.CurrentRow.Index].Value.ToString();
            }
            else
            {
                MessagetextBox1.Text = "";
            }
        }
     
        /// <summary>
        /// Every row is reset to blank before the query, so slots with no database record appear
        /// empty, with status "", and can later receive the Create marker.
        /// </summary>
        void ReadDataFrmDB()
        {            
                IniDgvRows();               
                using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder SB = new StringBuilder();

                    // The LEFT JOIN keeps tools that have no CMTlShankType row; for those tools
                    // the two shank fields come back empty and give an empty shank string below.
                    SB.Append(@"SELECT [ToolNum],[Picture],[Name],[Qty],[Dia],[Len],[Description],[UseStatus],[AssignTlHd],[Shk].[Type],[Shk].[Value] FROM [dbo].[");
                    SB.Append("CMTool");
                    SB.AppendLine("]");
                    SB.Append("LEFT JOIN [dbo].[");
                    SB.Append("CMTlShankType");
                    SB.AppendLine("] AS [Shk]");
                    SB.AppendLine("ON [CMTool].[ToolID] = [Shk].[ToolID]");
                    // Only positive tool numbers are read, because each one is mapped to the row
                    // index ToolNum - 1.
                    SB.AppendLine("WHERE [ToolNum] > 0");
                    SB.AppendLine("ORDER BY [ToolNum] ASC");

                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = SB.ToString();
                    cn.Open();
                    using (SqlDataReader read = cmd.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            int Tn = myConvertor.ToInt32(read[0]);
                            // Rows exist only for tool numbers 1 to CMTlmaxPanel*160, so a record
                            // outside that range makes the indexer throw. The exception ends the
                            // read and is shown in MsgLab by Load.
                            int SetTnNo = Tn - 1; // SetTnNo is a row's number in the dgv1. (Tn is a tool number.)
                                                  // Display on the index 0 column for verification.
                            dgv1[0, SetTnNo].Value = Tn;

                            dgv1[1, SetTnNo].Value = myConvertor.ToString(read[1]);
                            dgv1[2, SetTnNo].Value = myConvertor.ToString(read[2]);
                            dgv1[3, SetTnNo].Value = myConvertor.ToInt32(read[3]); // Qty
                            // Available quantity is stock minus the count assigned under the
                            // "C"-prefixed name. For example, tool 7 with Qty 5 and
                            // TotalAssgndBinOrCMTlNo("C7") returning 2 shows 3.
                            dgv1[4, SetTnNo].Value = (myConvertor.ToInt32(read[3]) - (SQLFunctions.TotalAssgndBinOrCMTlNo(("C" + Tn.ToString()))));
                            dgv1[5, SetTnNo].Value = myConvertor.ToDecimal(read[4]); // Diameter.
                            // read[9] is CMTlShankType.Type: 1 (Straight), 2 (MT) or 3 (SC).
                            // read[10] is CMTlShankType.Value in decimal or int. Straight = dia. MT = MT No. SC = SC No.
                            string ShankStr = "";
                            int ShanTypeValue = myConvertor.ToInt32(read[9]);
                            if (ShanTypeValue == 2)  // 2 == MT
                            {
                                ShankStr = "MT" + myConvertor.ToInt32(read[10]);
                            }
                            else if (ShanTypeValue == 1)  // 1 == Straight
                            {
                                // The newline splits the text over two lines, because the Shank
                                // column wraps, for example "Straight" above "Dia = 12.5".
                                ShankStr = "Straight\nDia = " + myConvertor.ToDecimal(read[10]).ToString();
                            }
                            else // Else when 3 == SC, or 0 == no type
                            {
                                ShankStr = ""; // This is for the reason a tool may not have a type in CMTlShankType table.
                            }

                            dgv1[7, SetTnNo].Value = ShankStr;
                            dgv1[6, SetTnNo].Value = myConvertor.ToDecimal(read[5]); // Total Length
                            dgv1[8, SetTnNo].Value = myConvertor.ToString(read[6]);
                            dgv1[9, SetTnNo].Value = myConvertor.ToString(read[7]);
                            // Whether the tool is assigned to a harness. This decides the Status
                            // cell image and whether that cell opens CMTlStatusFrm.
                            dgv1[10, SetTnNo].Value = myConvertor.ToBool(read[8]);
                        }
                        read.Close();
                    }
                    cn.Close();
                }            
            // Restores the tool selected by the last instance, or tool 1 on first use.
            SetCurrentRow(oldSelTn);
        }

        /// <summary>
        /// True when the point is inside any of RectArray entries 0, 1, 2, 3, 11 or 19 or inside
        /// the search rectangle. MouseMove uses it for the hand cursor and DoubleClick uses it to
        /// avoid minimizing over a button.
        /// </summary>
        bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[1].IsInside(cursorX, cursorY)
                || RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[11].IsInside(cursorX, cursorY) || RectArray[19].IsInside(cursorX, cursorY)
                || myRectArray[0].IsInside(cursorX, cursorY))
                return true;
            else
                return false;
        }

        #region // Form Mouse events deal with Moving, DobleClick, and MouseDown, MouseUp...

        private void CMTlListViewFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int xx = e.X;
                int yy = e.Y;

                // Rectangle 0 is tested first so it alone also shows the search tooltip. The other
                // active areas get only the hand cursor.
                if (RectArray[0].IsInside(xx, yy))
                {                    
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "To select a tool by tool number");
                }
                else if (IsActiveRect(xx, yy)) myFunctionModel.SetHandCursor(this);
                else myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        
        /// <summary>
        /// number is a tool number, so the instance list is indexed at number - 1. Only UseStatus
        /// "OK" records the number and closes the form.
        /// </summary>
        void AssgnCTFn(int number)
        {            
            if (TWformObject.Instance.comTool[number - 1].UseStatus.Equals("OK"))
            {
                AssgnCMTn = number;
                Close();
            }
            else
                MsgLab.Text = "Please choose a tool with \"OK\" status!";
        }

        private void CMTlListViewFrm_Click(object sender, EventArgs e)
        {                  
            try
            {
                int xx, yy;
                // GetCursoXY supplies the coordinates because a plain EventArgs carries no mouse
                // position.
                myFunctionModel.GetCursoXY(out xx, out yy, e, MsgLab);
                if (RectArray[0].IsInside(xx, yy)) // Search for a tool number
                {
                    InputTlNo();                   
                }

                // Watching the videos
                else if (RectArray[1].IsInside(xx, yy))
                {
                    myFunctionModel.TutorialVideo();
                }

                else if (RectArray[2].IsInside(xx, yy))
                {
                    // Acts on the grid's current row. In every mode the tool object comes from
                    // TWformObject.Instance.comTool at tool number minus one, not at the row
                    // index.
                    int row = dgv1.CurrentCell.RowIndex; // Current index.
                    // The tool number is read from column 0, so it stays correct after sorting.
                    int Tn = myConvertor.ToInt32(dgv1[0, row].Value); // Tn is the instance object index + 1;
                    CMTool cmt = TWformObject.Instance.comTool[Tn - 1];  // Tn is the instance child tool object index.                   
                    
                    if (AssgnToHd) // AssgnToHd is true when an operator using StatusS-HD button to assign a chosen Tn to a harness.
                    {
                        // Looked up by column name. A quantity of zero or less stops the
                        // assignment before any status check.
                        if (myConvertor.ToInt32(dgv1["QtyAvailable", row].Value) <= 0)
                        {
                            MsgLab.Text = "Available Qty is zero!";
                            return;
                        }
                        // AssgnCTFn checks UseStatus again, so a tool let through only by its
                        // Assigned flag ends with AssgnCTFn's message and the form stays open.
                        if (cmt.UseStatus == "OK" || myConvertor.ToBool(dgv1[10, row].Value) == true)
                            AssgnCTFn(Tn);
                        else
                            MsgLab.Text = "The tool is not OK status!";
                    }
                    else if (myStaticVar.SettMvCMTlSelTn) // Moving a detached tool 
                    {
                        // The myStaticVar flags are tested in this order and only the first one
                        // set is acted on. With no flag set, clicking this rectangle does nothing.
                        TWPanelFn.SelCMTlToMove(Tn, cmt, this, MsgLab);
                    }
                    else if (myStaticVar.SettMvCMTlSelEmpTn) // Move a tool to an empty tool
                    {
                        TWPanelFn.SelEmptyCMTl(Tn, cmt, this, MsgLab);
                    }
                    else if (myStaticVar.SettDelCMTool)
                    {
                        TWPanelFn.SettingsDelCMTl(Tn, cmt, this, MsgLab);
                    }
                    else if(myStaticVar.CnvtCMTlCodeSAMSel)
                    {
                        TWPanelFn.SelCMTlCvtToSAMCode(Tn, cmt, this, MsgLab);
                    }
                    else if(myStaticVar.AsgnCMTn4ChgdTlSel)
                    {
                        TWPanelFn.SelCMTlAsgn4ChgdTlFrm(Tn, cmt, this, MsgLab);
                    }
                }

                // Move back to last page
                else if (RectArray[3].IsInside(xx, yy))
                {                    
                    ReturnFn(CallClassType);
                }

                // Search Tool Room
                else if (myRectArray[0].IsInside(xx, yy))
                {
                    // Passes this form's type name, so the search can tell which form called it.
                    TWPanelFn.SearchBinCMTool(this, this.GetType().Name);                   
                }                 
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        // ChkReturnTrue returns true when the form is opened for a selection task.
        bool ChkReturnTrue()
        {
            // Checks the same mode flags as the Click handler. When one is set it records the
            // current row and returns true, so CellClick skips opening the data form or creating a
            // tool while a selection task is open.
            if (AssgnToHd || myStaticVar.SettMvCMTlSelTn || myStaticVar.SettMvCMTlSelEmpTn 
                || myStaticVar.SettDelCMTool || myStaticVar.CnvtCMTlCodeSAMSel  || myStaticVar.AsgnCMTn4ChgdTlSel )
            {
                ChangeRowBackColor();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Clicking the Status cell of an empty row twice creates a tool. The first click puts
        /// "Create" in the cell. The second click finds Create in column 9 and takes the create
        /// branch.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Uses the previous OldCurrentRow before ChangeRowBackColor updates it, removing
                // the marker when the click lands on another row.
                if (dgv1[9, OldCurrentRow].Value.ToString() == Create && ((e.RowIndex) != OldCurrentRow))
                    dgv1[9, OldCurrentRow].Value = "";

                ChangeRowBackColor();
                if (e.RowIndex >= 0)
                {
                    if (e.RowIndex < 0)
                        return;
                    else if (e.RowIndex >= 0)
                    {
                        // An empty Status makes the row the create slot. Because this is the first
                        // test in the chain, the click does nothing else.
                        if (dgv1[9, e.RowIndex].Value.ToString() == "")
                            dgv1[9, e.RowIndex].Value = Create;
                        else if (e.ColumnIndex == 1 && dgv1[9, e.RowIndex].Value.ToString() != Create)
                        {
                            // In a selection mode, clicking the image neither records a chosen
                            // tool nor opens CMTlDataFrm.
                            if (ChkReturnTrue()) return;
                            SetCMTlNumChosen(e.RowIndex);
                            CMTlDataFrm.ShowBannerF = true;
                            CMTlDataFrm.CallClassType = this.GetType().Name;

                            // Closing with TWformObject.Run set to CMTlDataFrm's type name is how
                            // the next form is requested. ShowBannerF and CallClassType are set
                            // first so that form can read them.
                            TWformObject.Run = typeof(CMTlDataFrm).Name;
                            Close();
                        }
                        else if (e.ColumnIndex == 3 && dgv1[9, e.RowIndex].Value.ToString() != Create)
                        {
                            int CMTlQty = myConvertor.ToInt32(dgv1[3, e.RowIndex].Value);
                            int CMTlAssignQty = myConvertor.ToInt32(dgv1[4, e.RowIndex].Value);
                            // The dialog is given the current quantity and available quantity and
                            // returns the edited Qty and QtyAvailable.
                            BinQtyInputFrm BF = new BinQtyInputFrm(true, this.Location.X, this.Location.Y, CMTlQty, CMTlAssignQty); // true is for C
                            BF.ShowDialog();
                            int NewQty = BF.Qty;
                            int NewQtyAvailable = BF.QtyAvailable;
                            string TWCName = "C" + dgv1[0, e.RowIndex].Value.ToString(); //dgv1[0, e.RowIndex].Value.ToString() is TWCName without "C"
                            // To check the data in this cell is changed or not.
                            if (CMTlQty != NewQty)
                            {
                                // It will not write into DB if there is no update.
                                BinTlListViewFrm.UpdateQty("CMTool", TWCName, NewQty);
                                // When stock rises, the shortage record for this tool name is
                                // removed. A drop or an unchanged value leaves it alone.
                                if (NewQty > CMTlQty) SQLFunctions.Delete("ShortOfTl", "ToolID", TWCName);
                                // The cells now hold strings, not ints. Readers such as
                                // QtyAvailable checks convert the value, so both work.
                                dgv1[3, e.RowIndex].Value = NewQty.ToString();
                                dgv1[4, e.RowIndex].Value = NewQtyAvailable.ToString();
                            }
                            BF.Dispose();
                        }
                        else if (e.ColumnIndex == 9 && dgv1[9, e.RowIndex].Value.ToString() == Create)
                        {
                            // The code following this peceding if is for creating a new CMTl.
                            // Create a CMTool
                            if (ChkReturnTrue()) return; // To check return true or continue to do something.

                            if (dgv1[9, e.RowIndex].Value.ToString() == Create)
                            {
                                // Only users with UserType "Master" can start creation. Other
                                // users get a message and nothing changes.
                                if (TWformObject.Instance.user.UserType == "Master")
                                {
                                    myStaticVar.Alias = "Master";
                                    WarnForm wf = new WarnForm("CreatingNewTool");
                                    // The list is hidden while the warning dialog is modal. It
                                    // stays closed if the user confirms and is shown again on any
                                    // other answer.
                                    this.Hide();
                                    wf.ShowDialog(this);
                                    if (wf.dialogResult == DialogResult.Yes)
                                    {
                                        SetCMTlNumChosen(e.RowIndex);
                                        // SelTlTypeAct, toolNo and TWCBTNo tell TlTypeSel which
                                        // slot to fill; TWCBTNo is the tool number with the "C"
                                        // prefix, for example "C12".
                                        myStaticVar.SelTlTypeAct = "CreatCMTl"; // myStaticVar.SelTlTypeAct is a static var used in TlTypeSel.
                                        TlTypeSel.CallClassType = this.GetType().Name;
                                        TlTypeSel.toolNo = myConvertor.ToInt32(dgv1[0, e.RowIndex].Value);
                                        TlTypeSel.TWCBTNo = "C" + TlTypeSel.toolNo; ;
                                        TWformObject.Run = typeof(TlTypeSel).Name;

                                        Close(); // Close the CMTlListViewFrm form to open the TlTypeSel form.
                                    }
                                    else
                                        Show();
                                    wf.Dispose();
                                }
                                else
                                    MsgLab.Text = "Only Master can create or delete a tool!";
                            }
                        }
                        // Open CMTlStatusFrm form for a tool assigned to a harness.
                        else if (e.ColumnIndex == 9 && myConvertor.ToBool(dgv1[10, e.RowIndex].Value) == true)
                        {
                            // Reached for an assigned tool whose Status is neither empty nor
                            // Create. The tool object is found by the number in column 0, so this
                            // works after sorting.
                            CMTool cmt = TWformObject.Instance.comTool[myConvertor.ToInt32(dgv1[0, e.RowIndex].Value) - 1];
                            // The location of query form is shifted to the right by 300 pixel to avoid covering this form.
                            CMTlStatusFrm csf = new CMTlStatusFrm(this.Location.X + 300, this.Location.Y, cmt);
                            csf.ShowDialog();
                            csf.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        
        #endregion --- Form Mouse events deal with Moving, DobleClick, and MouseDown, MouseUp... ---

        /// <summary>
        /// Stores the tool number from column 0, not the row index, so the choice survives sorting.
        /// </summary>
        void SetCMTlNumChosen(int row)
        {
            myStaticVar.CMTlNumChosen = myConvertor.ToInt32(dgv1[0, row].Value);
        }

        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // offset and sp inset the button frame and sc insets the picture inside it. For a
                // 65x65 image cell, the frame is drawn at +1,+1 with size 62x62 and the picture at
                // +6,+6 with size 52x52.
                const int imgColNo = 1, sc = 6, offset = 1, sp = 2;

                // Header cells (RowIndex -1) keep default painting.
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex == imgColNo)
                {
                    // The default cell is painted first and the images are drawn over it. Handled
                    // is set even for blank rows, so the grid does not paint the cell a second
                    // time.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    // A row with no picture name keeps the plain cell. The picture path comes from
                    // GetTlImgPath using the stored name.
                    if ((e.RowIndex <= this.dgv1.RowCount - 1) && dgv1[imgColNo, e.RowIndex].Value != null && dgv1[imgColNo, e.RowIndex].Value.ToString() != "")
                    {
                        Image limg =
                            myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[imgColNo, e.RowIndex].Value.ToString()));

                        e.Graphics.DrawImage(bttn1Img,
                                                   e.CellBounds.Left + offset,
                                                   e.CellBounds.Top + offset,
                                                   e.CellBounds.Width - sp - offset,
                                                   e.CellBounds.Height - sp - offset);

                        e.Graphics.DrawImage(limg,
                                                    e.CellBounds.Left + sc,
                                                    e.CellBounds.Top + sc,
                                                    e.CellBounds.Width - 2 * sc - offset,
                                                    e.CellBounds.Height - 2 * sc - offset);
                    }
                    e.Handled = true;
                }
                else if (e.ColumnIndex == 3) // Qty
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    // The button frame and number are drawn only when Name (column 2) is filled,
                    // so empty slots show a plain quantity cell.
                    if ((e.RowIndex <= this.dgv1.RowCount - 1) && (dgv1[2, e.RowIndex].Value != null) && dgv1[2, e.RowIndex].Value.ToString() != "")
                    {                       
                        e.Graphics.DrawImage(bttn1Img,
                                                   e.CellBounds.Left + offset,
                                                   e.CellBounds.Top + offset,
                                                   e.CellBounds.Width - sp - offset,
                                                   e.CellBounds.Height - sp - offset);

                        string str = dgv1[3, e.RowIndex].Value.ToString();
                        SolidBrush blueBrush = new SolidBrush(Color.Black);
                        // Centres the text in the cell: left + width/2 - textWidth/2, and the same
                        // with heights vertically.
                        e.Graphics.DrawString(str, this.dgv1.Font, blueBrush,
                            e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(str, this.dgv1.Font).Width / 2,
                            e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(str, this.dgv1.Font).Height / 2);
                    }
                    e.Handled = true;
                }
                else if (e.ColumnIndex == 9)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    bool AssignToHd = myConvertor.ToBool(dgv1[10, e.RowIndex].Value);
                    Image img = null;
                    string str = dgv1[9, e.RowIndex].Value.ToString();

                    // An assigned tool always gets the frame and the CMAS2 picture, whatever its
                    // status text, and painting ends here.
                    if (AssignToHd)
                    {
                        img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CMAS2.jpg");
                        e.Graphics.DrawImage(bttn1Img,
                                                    e.CellBounds.Left + offset,
                                                    e.CellBounds.Top + offset,
                                                    e.CellBounds.Width - sp - offset,
                                                    e.CellBounds.Height - sp - offset);

                        e.Graphics.DrawImage(img,
                                                e.CellBounds.Left + sc,
                                                e.CellBounds.Top + sc,
                                                e.CellBounds.Width - 2 * sc - offset,
                                                e.CellBounds.Height - 2 * sc - offset);

                        e.Handled = true;
                        return;
                    }
                    // Create   is the seleted picture for create. It will be created only for empty tool number place.
                    else if (str == Create)
                        img = CreatStk;
                    else if (str == "OK")
                        img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CM1.jpg");
                    else if (str == "No Data")
                        img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CM3.jpg");
                    else if (myFunctionModel.ChkTlStatusNotReadyForUse(str))
                        img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CM4.jpg");

                    // Status text that matches none of the cases gets no image, so Handled stays
                    // false and the grid paints the cell normally.
                    if (img != null)
                    {
                        // Paint the image for the cell.
                        e.Graphics.DrawImage(img,
                                              e.CellBounds.Left + offset,
                                              e.CellBounds.Top + offset,
                                              e.CellBounds.Width - 3 * offset,
                                              e.CellBounds.Height - 3 * offset);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Attached to both KeyDown and KeyUp, so keyboard navigation moves the Create marker to
        /// the row that became current.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SetCreateBttnForEmptyTl();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Moves the current cell one row up in the same column. At the top row it clears the
        /// held-button flag so the timer stops stepping.
        /// </summary>
        void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int Index = dgv1.CurrentRow.Index;
                if (Index >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, (Index - 1)];
                }
                else
                    UpBttnMouseHdDn = false;

                MsgtxtBox();
                SetCreateBttnForEmptyTl();
            }
        }

        void Down()
        {
            if (dgv1.RowCount > 0)
            {
                // Index is the row below. When it equals RowCount the current row is the last one
                // and the hold flag is cleared.
                int Index = dgv1.CurrentRow.Index + 1;
                if (dgv1.RowCount > Index)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, Index];
                }
                else
                    DnBttnMouseHdDn = false;

                MsgtxtBox();
                SetCreateBttnForEmptyTl();
            }
        }

        /// <summary>
        /// While the up or down button is held, each tick moves one row. The first tick uses the
        /// timer's default interval and later ticks run every 50 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {                
                timer1.Interval = 50;
                if (UpBttnMouseHdDn) Up();
                if (DnBttnMouseHdDn) Down();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void CMTlListViewFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int xx = e.X;
                int yy = e.Y;

                // RectArray[11] is the up button and RectArray[19] the down button. Setting the
                // other flag false keeps only one direction active.
                if (RectArray[11].IsInside(xx, yy))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(xx, yy))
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

        private void CMTlListViewFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int xx = e.X;
                int yy = e.Y;
                // The timer stops on any mouse release, even outside the buttons, so a drag off a
                // button cannot keep scrolling.
                timer1.Enabled = false;

                if (RectArray[11].IsInside(xx, yy))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(xx, yy))
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void CMTlListViewFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int xx, yy;
                myFunctionModel.GetCursoXY(out xx, out yy, e, MsgLab);
                // A double-click on an active area is treated as a button press, so the window is
                // minimized only elsewhere.
                if (IsActiveRect(xx, yy)) return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        
        // SetCreateBttnForEmptyTl is to set Create string to the cell of the column
        // 'Status' value for creating a new max value CMTl for this form.
        void SetCreateBttnForEmptyTl()
        {
            // The first step clears the marker from the previous row. ChangeRowBackColor then
            // moves OldCurrentRow to the current row, and the marker is set there only if that
            // row's Status is empty, so filled rows are never marked.
            if (this.dgv1[9, OldCurrentRow].Value.ToString() == Create)
                this.dgv1[9, OldCurrentRow].Value = "";
            ChangeRowBackColor();

            int CurrentCell = dgv1.CurrentCell.RowIndex;
            // Column 9 is the column 'Status'.
            if (this.dgv1[9, CurrentCell].Value.ToString() == "")
                this.dgv1[9, CurrentCell].Value = Create;
        }
        
        /// <summary>
        /// Searches column 0 for the tool number rather than using tn - 1, so it also works on a
        /// sorted grid. When no row matches, the current cell stays where it was.
        /// </summary>
        void SetCurrentRow(int tn)
        {            
            for (int i = 0; i < dgv1.RowCount; i++)
            {                
                if (dgv1[0, i].Value.ToString().Equals(tn.ToString()))
                {
                    // This is to create a empty tool data; 
                    // Column 9 is the column 'Status'.
                    if (dgv1[9, i].Value.ToString() == "")
                    {
                        dgv1[9, i].Value = Create;
                        if (dgv1[9, OldCurrentRow].Value.ToString().Equals(Create))
                        {
                            dgv1[9, OldCurrentRow].Value = "";
                        }
                    }

                    dgv1.CurrentCell = dgv1[0, i];
                    // Scrolls the grid so the found row is the first one shown.
                    dgv1.FirstDisplayedCell = dgv1.CurrentCell;
                    break;
                }
            }
            // Runs even when nothing matched, so OldCurrentRow and oldSelTn always reflect the
            // current cell.
            ChangeRowBackColor();
        }
        
        void InputTlNo()
        {
            MsgLab.Text = String.Empty;

            Point pt1 = this.Location;
            int Tn = InputTlNoFrm.Show(pt1.X, this.Location.Y);
            // Tool numbers 1 to RowCount select a row. Larger numbers show a message, and zero or
            // negative values are ignored without a message.
            if (Tn > 0 && Tn <= dgv1.RowCount)
            {
                SetCurrentRow(Tn);
            }
            else if (Tn > dgv1.RowCount)
            {
                MsgLab.Text = "The tool number is out of range!";
            }
        }

        #region -- Events --
        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {                
                // Sorting moves rows, so OldCurrentRow is set again to the current cell's new
                // index.
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void CMTlListViewFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                if (FindedTn != 0)
                {
                    SetCurrentRow(FindedTn);
                    FindedTn = 0;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
       
        /// <summary>
        /// Keeps the description box in step with whichever row is current, including moves made by
        /// code.
        /// </summary>
        private void dgv1_SelectionChanged(object sender, EventArgs e)
        {
            MsgtxtBox();
        }

        private void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The cursor is reset to the arrow on every move and switched to a hand only over
                // clickable cells.
                this.Cursor = Cursors.Arrow;
                if (e.RowIndex < 0) return;                
                else if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
                {
                    // Image and Qty cells act as buttons only when the row has a Name, which
                    // matches where CellPainting draws the frame.
                    if (e.RowIndex <= dgv1.RowCount && dgv1[2, e.RowIndex].Value != null && dgv1[2, e.RowIndex].Value.ToString() != String.Empty)
                    {
                        Rectangle rec = dgv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                        // Arms the hand cursor.
                        if ((e.Y + rec.Top) > rec.Top && (e.Y + rec.Top) < rec.Bottom)
                            this.Cursor = Cursors.Hand;
                    }
                }
                else if (e.ColumnIndex == 9 && e.RowIndex <= dgv1.RowCount)
                {
                    bool CMTlAssignToHd = myConvertor.ToBool(dgv1[10, e.RowIndex].Value);
                    string str = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                    // The Status cell is clickable only when the tool is assigned or holds the
                    // Create marker.
                    if (CMTlAssignToHd || str == Create) this.Cursor = Cursors.Hand;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion // -- Events --
    }
}
