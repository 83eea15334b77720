/*
 * Shows the bin tools stored in the BinTool table in a grid. Each row comes from that table joined
 * with its shank type, and the grid ends with an extra "Create" row that carries the next free
 * tool number. On load the form either lists every bin tool or, when it was built from a Tool,
 * lists only the bin tools that match that tool's name, diameter, picture, consumable type and
 * tool type. Clicks on the base form's rectangles do several jobs: they ask for a tool number,
 * open the video, pick the current row, return, or search. Picking a row hands the result back
 * through the shared myStaticVar fields or asgnBTn, then closes the form. Clicks on grid cells
 * open the detail form, open a quantity dialog (a quantity of zero deletes the tool), or start the
 * create flow, and custom painting draws the image, quantity and status cells. Static fields carry
 * the selected tool number across instances, and a timer steps the selection while an up or down
 * arrow is held.
 */
#region Using directives
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using CaldeVo.Mainpage;
using CaldeVo.Common;
#endregion

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Description of BinTlViewFrm.
    /// </summary>

    public class BinTlListViewFrm : my16BttnForm
    {

        #region Iniknsire

        /// <summary>
        /// Status text put in column 9 of the trailing row; the click, paint and cursor handlers
        /// compare against it to tell that row apart from real tool rows.
        /// </summary>
        const string Create = "Create";
        /// <summary>
        /// Set by the opening form before this one is shown. Load compares it with the MainForm and
        /// KernPanelFrm type names to decide whether DisSelBinPic is visible, and the return
        /// rectangle passes it to ReturnFn.
        /// </summary>
        static public string CallClassType = "";
        /// <summary>
        /// Tool number left here by other code, such as the magnifier search. Activated jumps to it
        /// once and resets it to 0, so 0 means no jump is pending.
        /// </summary>
        static public Int32 FindedTn = 0;
        /// <summary>
        ///  2015/01/12
        ///  1. new function to list of bin tools in table form for easy add/delete.  
        /// </summary>

        private void myInitial()
        {
            // The magnifier rectangle is wrapped in an array and passed by ref, so the helper can
            // change the entries that the Click, MouseMove and IsActiveRect handlers later read at
            // index 0; Load calls this before anything else.
            myRectArray = new MyRectangle[] { SearchTlRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);

        }
        #endregion

        #region Instance Variables
        /// <summary>
        /// Hit area of the magnifier (search) button on the form surface, given in the MyRectangle
        /// constructor's own coordinates.
        /// </summary>
        MyRectangle SearchTlRect = new MyRectangle(12, 6, 91, 64);

        /// <summary>
        /// Set only in the AssgnToHd branch of the pick rectangle and only when the row passes the
        /// quantity and status checks; otherwise it stays 0.
        /// </summary>
        public Int32 asgnBTn; // To return the Bin tool number to the main form after double click
        MyRectangle[] myRectArray;
        /// <summary>
        /// Hold flags for the scroll arrows. MouseDown sets one of them, and MouseUp or reaching
        /// the grid's edge in Up or Down clears it; every timer tick moves one row while a flag is
        /// set.
        /// </summary>
        bool UpBttnMouseHdDn = false;
        bool DnBttnMouseHdDn = false;
        /// <summary>
        /// Static, so it survives closing and reopening the form. ReadDataFrmDB selects this tool
        /// number after filling the grid, and the detail-form and delete paths store the current
        /// tool number here just before they leave or reload.
        /// </summary>
        private static Int32 oldSelTn = 1;

        //Declare the button image object.
        Image bttn1Img;
        /// <summary>
        /// CreatStk is the status image for the Create row and bttn1Img is the button frame drawn
        /// behind the image, quantity and status cells; both are loaded in SetBkgImage.
        /// </summary>
        Image CreatStk;

        /// <summary>
        /// Assigned only by the Tool constructor; GetBinTlForCreatAliasTl uses five of its fields
        /// as query filters.
        /// </summary>
        BasicTool mstTl; // Bin tool's information to be used to creat alias tool.

        /// <summary>
        /// Chooses which loader Load runs.
        /// </summary>
        bool IsCreatAliasFromBinTl = false; //true if this form be used to show list Bin tools that to be creat Alias tools.

        /// <summary>
        /// True when the form is opened to assign a bin tool to a handle. The pick rectangle then
        /// returns the number in asgnBTn, and ChkReturnTrue blocks the grid's cell actions.
        /// </summary>
        bool AssgnToHd = false;
        #endregion

        #region constructor

        /// <summary>
        /// Plain list mode: all bin tools plus the Create row.
        /// </summary>
        public BinTlListViewFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handle-assignment mode when the flag is true.
        /// </summary>
        public BinTlListViewFrm(bool AssgnToHd)
        {
            InitializeComponent();
            this.AssgnToHd = AssgnToHd;
        }

        /// <summary>
        /// Alias mode: Load lists only the bin tools matching the given tool, with no Create row.
        /// </summary>
        public BinTlListViewFrm(Tool mstTl)
        {
            InitializeComponent();
            this.mstTl = mstTl;
            IsCreatAliasFromBinTl = true;
        }

        #endregion

        /// <summary>
        /// Adds an extended window style bit to the base parameters by OR, so any styles the base
        /// class already set are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Reduces flickering and improves performance using double buffering.
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Loads the background and button images from relative paths under the working folder. If
        /// one load throws, the remaining loads are skipped and the message is shown in MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                //Set the Background from a graphics object.
                BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\XTOOL.jpg");
                CreatStk = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\BTcreatStk.jpg");
                bttn1Img = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\bttn2.jpg");
                DisSelBinPic.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\XTOOL2-Stk.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Fills the grid with every bin tool and then the Create row. Reader fields 0 to 10 are
        /// ToolNum, Picture, Name, Qty, Dia, Len, Description, UseStatus, AssignTlHd, shank Type
        /// and shank Value. Grid columns 0 to 10 hold tool number, image path, name, quantity,
        /// available quantity, diameter, length, shank text, description, status and the assigned
        /// flag.
        /// </summary>
        private void ReadDataFrmDB()
        {
            string SQLString;
            using (SqlConnection myconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder StrbSQL = new StringBuilder();
                // The LEFT JOIN keeps tools that have no shank row; for those the shank type and
                // value come back as database nulls.
                StrbSQL.Append("SELECT [ToolNum],[Picture],[Name],[Qty],[Dia],[Len],[Description],[UseStatus],[AssignTlHd],[Shk].[Type],[Shk].[Value] FROM [dbo].[");
                StrbSQL.Append("BinTool");
                StrbSQL.AppendLine("]");
                StrbSQL.Append("LEFT JOIN [dbo].[");
                StrbSQL.Append("BinTlShankType");
                StrbSQL.AppendLine("] AS [Shk]");
                StrbSQL.AppendLine("ON [BinTool].[ToolID] = [Shk].[ToolID]");
                // Filtering ToolNum > 0 keeps the BT0 placeholder that InsertBT0 creates out of
                // the list.
                StrbSQL.AppendLine("WHERE [ToolNum] > 0");
                StrbSQL.AppendLine("ORDER BY [ToolNum] ASC");

                SQLString = StrbSQL.ToString();

                SqlCommand cmd = myconn.CreateCommand();
                cmd.CommandText = SQLString;

                myconn.Open();
                using (SqlDataReader myreader = cmd.ExecuteReader())
                {
                    int rowIndex = 0;
                    // Clearing the row count first lets the same method be called again to reload
                    // after a delete.
                    dgv1.RowCount = 0;
                    while (myreader.Read())
                    {
                        // Each row is added just before its cells are written, so rowIndex always
                        // points at the newest row.
                        Int32 BTn = myConvertor.ToInt32(myreader[0]);
                        // data row
                        dgv1.RowCount = dgv1.RowCount + 1;
                        dgv1[0, rowIndex].Value = BTn;
                        string imgPath = myConvertor.ToString(myreader[1]);
                        dgv1[1, rowIndex].Value = imgPath;
                        dgv1[2, rowIndex].Value = myConvertor.ToString(myreader[2]);
                        dgv1[3, rowIndex].Value = myConvertor.ToInt32(myreader[3]);
                        // Available quantity is the stored quantity minus what is already
                        // assigned, queried per row with the id "BT" plus the number. For example,
                        // Qty 5 for tool 12 with TotalAssgndBinOrCMTlNo("BT12") returning 2 gives
                        // 3.
                        dgv1[4, rowIndex].Value = myConvertor.ToInt32(myreader[3]) - SQLFunctions.TotalAssgndBinOrCMTlNo("BT" + BTn);
                        dgv1[5, rowIndex].Value = myConvertor.ToDecimal(myreader[4]);

                        // Shank type 2 shows the value as a whole number after "MT", so a value of
                        // 3 shows "MT3". Type 1 shows "Straight", a line break, then "Dia = " and
                        // the decimal value; the Shank column wraps text. Any other type leaves
                        // the cell empty.
                        int ShankTyp = myConvertor.ToInt32(myreader[9]);
                        string Value = "";
                        if (ShankTyp == 2)
                        {
                            Value = "MT" + myConvertor.ToInt32(myreader[10]);
                        }
                        else if (ShankTyp == 1)
                        {
                            Value = "Straight\nDia = " + myConvertor.ToDecimal(myreader[10]);
                        }
                        dgv1[7, rowIndex].Value = Value;

                        dgv1[6, rowIndex].Value = myConvertor.ToDecimal(myreader[5]);
                        dgv1[8, rowIndex].Value = myConvertor.ToString(myreader[6]);
                        dgv1[9, rowIndex].Value = myConvertor.ToString(myreader[7]);
                        dgv1[10, rowIndex].Value = myConvertor.ToBool(myreader[8]);

                        rowIndex++;
                    }
                    // The reader is done before the Create row is added, because
                    // GetNextAvailableBinTn runs its own query.
                    myreader.Close();

                    // add create row
                    dgv1.RowCount = dgv1.RowCount + 1;
                    // The trailing Create row uses zero or empty values in every column except the
                    // tool number and the status.
                    int lastRow = dgv1.RowCount - 1;

                    // The number the next new bin tool would get. InputTlNo counts it as a listed
                    // number and the create flow passes it on through TlTypeSel.toolNo.
                    int nextToolNo = SQLFunctions.GetNextAvailableBinTn();
                    dgv1[0, lastRow].Value = nextToolNo;
                    dgv1[1, lastRow].Value = "";
                    dgv1[2, lastRow].Value = "";
                    dgv1[2, lastRow].Value = "";
                    dgv1[3, lastRow].Value = myConvertor.ToInt32(0);
                    dgv1[4, lastRow].Value = myConvertor.ToInt32(0);
                    dgv1[5, lastRow].Value = myConvertor.ToDecimal(0);
                    dgv1[7, lastRow].Value = "";
                    dgv1[6, lastRow].Value = myConvertor.ToDecimal(0);
                    dgv1[8, lastRow].Value = "";
                    // This marker is what makes column-9 clicks on this row start the create flow
                    // and makes the row paint the CreatStk image.
                    dgv1[9, lastRow].Value = Create;
                    dgv1[10, lastRow].Value = false;
                }
                myconn.Close();

                // Restores the selection kept in the static oldSelTn; if that number is no longer
                // listed, the grid keeps its default selection.
                SetCurrentRow(oldSelTn);
            }
        }

        /// <summary>
        /// Finds the first row whose tool-number cell, compared as text, equals tn. It makes that
        /// row current and scrolls it to the top. When nothing matches, the selection is left
        /// unchanged.
        /// </summary>
        private void SetCurrentRow(int tn)
        {
            for (int rowIndex = 0; rowIndex < dgv1.RowCount; rowIndex++)
            {
                if (dgv1[0, rowIndex].Value.ToString().Equals(tn.ToString()))
                {
                    dgv1.CurrentCell = dgv1[0, rowIndex];
                    dgv1.FirstDisplayedCell = dgv1.CurrentCell;
                    break;
                }
                else
                {
                    continue;
                }
            }
        }
        /// <summary>
        /// Alias-mode loader. It builds the same columns as ReadDataFrmDB but keeps only the rows
        /// whose name, diameter, picture, consumable type and tool type equal those of mstTl. It
        /// adds no Create row, does not skip ToolNum 0 and does not restore oldSelTn.
        /// </summary>
        private void GetBinTlForCreatAliasTl()
        {
            string SQLString;
            using (SqlConnection myconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder StrbSQL = new StringBuilder();
                StrbSQL.Append("SELECT [ToolNum],[Picture],[Name],[Qty],[Dia],[Len],[Description],[UseStatus],[AssignTlHd],[Shk].[Type],[Shk].[Value] FROM [dbo].[");
                StrbSQL.Append("BinTool");
                StrbSQL.AppendLine("]");
                StrbSQL.Append("LEFT JOIN [dbo].[");
                StrbSQL.Append("BinTlShankType");
                StrbSQL.AppendLine("] AS [Shk]");
                StrbSQL.AppendLine("ON [BinTool].[ToolID] = [Shk].[ToolID]");
                StrbSQL.Append("WHERE [Name] = @Name");
                StrbSQL.Append(" AND [Dia] = @Dia");
                StrbSQL.Append(" AND [Picture] = @Picture");
                StrbSQL.Append(" AND [ConsumableType] = @ConsumableType");
                StrbSQL.Append(" AND [ToolType] = @ToolType");

                SQLString = StrbSQL.ToString();
                SqlCommand cmd = myconn.CreateCommand();
                cmd.CommandText = SQLString;
                // Each value is joined with "" so that a null field is sent as an empty string
                // rather than a null parameter.
                cmd.Parameters.AddWithValue("@Name", mstTl.TlName + "");
                cmd.Parameters.AddWithValue("@Dia", mstTl.Dia + "");
                cmd.Parameters.AddWithValue("@Picture", mstTl.Picture + "");
                cmd.Parameters.AddWithValue("@ConsumableType", mstTl.ConsumableType + "");
                cmd.Parameters.AddWithValue("@ToolType", mstTl.ToolType + "");

                myconn.Open();
                using (SqlDataReader myreader = cmd.ExecuteReader())
                {
                    int rowIndex = 0;
                    dgv1.RowCount = 0;

                    while (myreader.Read())
                    {
                        Int32 BTn = myConvertor.ToInt32(myreader[0]);
                        // data row
                        dgv1.RowCount = dgv1.RowCount + 1;
                        dgv1[0, rowIndex].Value = BTn;
                        string imgPath = myConvertor.ToString(myreader[1]);
                        dgv1[1, rowIndex].Value = imgPath;
                        dgv1[2, rowIndex].Value = myConvertor.ToString(myreader[2]);
                        dgv1[3, rowIndex].Value = myConvertor.ToInt32(myreader[3]);
                        dgv1[4, rowIndex].Value = myConvertor.ToInt32(myreader[3]) - SQLFunctions.TotalAssgndBinOrCMTlNo("BT" + BTn);
                        dgv1[5, rowIndex].Value = myConvertor.ToDecimal(myreader[4]);
                        dgv1[6, rowIndex].Value = myConvertor.ToDecimal(myreader[5]);

                        // Same shank text rules as in ReadDataFrmDB, with an explicit empty
                        // default.
                        int ShankTyp = myConvertor.ToInt32(myreader[9]);
                        string Value;
                        if (ShankTyp == 2)
                        {
                            Value = "MT" + myConvertor.ToInt32(myreader[10]);
                        }
                        else if (ShankTyp == 1)
                        {
                            Value = "Straight\nDia = " + myConvertor.ToDecimal(myreader[10]);
                        }
                        else
                        {
                            Value = "";
                        }
                        dgv1[7, rowIndex].Value = Value;
                        dgv1[8, rowIndex].Value = myConvertor.ToString(myreader[6]);
                        dgv1[9, rowIndex].Value = myConvertor.ToString(myreader[7]);
                        dgv1[10, rowIndex].Value = myConvertor.ToBool(myreader[8]);

                        rowIndex++;
                    }
                    myreader.Close();
                }
                myconn.Close();
            }
        }

        /// <summary>
        /// Load runs in this order: set up the rectangles, set picture visibility, make sure BT0
        /// exists, then fill the grid in one of the two modes. The finally block loads the images
        /// even if any earlier step threw.
        /// </summary>
        void BinTlListViewFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                MsgLab.BringToFront();
                try
                {
                    // This is a nested try, so a failure here is reported but does not stop the
                    // grid from loading.
                    if (CallClassType == typeof(Mainpage.MainForm).Name || CallClassType == typeof(KernPanelFrm).Name)
                    {
                        DisSelBinPic.Visible = true;
                    }
                    else
                    {
                        DisSelBinPic.Visible = false;
                    }

                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }

                // Runs before the grid is read so the placeholder tool exists; the list query then
                // hides it by its ToolNum of 0.
                InsertBT0();

                if (IsCreatAliasFromBinTl)
                {
                    // used to show bin tools for creat alias tool.
                    GetBinTlForCreatAliasTl();
                }
                else
                {
                    ReadDataFrmDB();
                }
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
        /// Any exception from the insert is only traced, not shown, so Load carries on.
        /// </summary>
        private void InsertBT0()
        {
            // bin tool 0 is for place holder if the handle didn't have any bin tool.
            // selecting the bin tool except this tool can't be return to handle if no bin tool assigned.
            try
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "BinTool", "ToolID", "ToolNum", "BT0", "0");
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Publishes the tool number of the given row in the shared BinTlNumChosen field for the
        /// next form to read.
        /// </summary>
        private void SetBinTlNumChosen(int row)
        {
            myStaticVar.BinTlNumChosen = myConvertor.ToInt32(dgv1[0, row].Value);
        }

        /// <summary>
        /// Clicks on the form surface are hit-tested in a fixed order and the first match wins.
        /// RectArray from the base form gives 0 tool-number input, 1 video, 2 pick the current row
        /// and 3 return; after those comes the magnifier. Any exception is shown in MsgLab.
        /// </summary>
        void BinTlListViewFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    InputTlNo();
                    return;
                }
                else if (RectArray[1].IsInside(cursorX, cursorY)) //video
                {
                    myFunctionModel.TutorialVideo();
                    return;
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    #region Get Bin tool
                    // If quantity available =0 <return > 
                    if (myConvertor.ToInt32(dgv1["QtyAvailable", dgv1.CurrentRow.Index].Value) <= 0)
                    {
                        MsgLab.Text = "Available Qty is zero!";
                        return;
                    }

                    // A row can be picked only if its available quantity is above 0 and either its
                    // status is "OK" or it is flagged as assigned.
                    bool hasAssignToHa = myConvertor.ToBool(dgv1[10, dgv1.CurrentRow.Index].Value);
                    string currentStatus = dgv1[9, dgv1.CurrentRow.Index].Value.ToString();

                    if (currentStatus == "OK" || hasAssignToHa)
                    {
                        // The action name gets the "FrmBin" suffix and the chosen number goes to
                        // BinTlNumChosen, so the calling form can tell a bin tool was picked. When
                        // no branch below matches, the click does nothing.
                        if (myStaticVar.SelTlTypeAct == "CreatMstTl") // from SelMstTlCM
                        {
                            myStaticVar.SelTlTypeAct = "CreatMstTlFrmBin";
                            SetBinTlNumChosen(dgv1.CurrentRow.Index);
                            Close();
                            return;
                        }
                        else if (myStaticVar.SelTlTypeAct == "CreatCMTl") //from SelMstTlCM
                        {
                            myStaticVar.SelTlTypeAct = "CreatCMTlFrmBin";

                            SetBinTlNumChosen(dgv1.CurrentRow.Index);

                            Close();
                            return;
                        }
                        else if (myStaticVar.SelTlTypeAct == "CreatAliasTl") //from SelMstTlCM
                        {
                            myStaticVar.SelTlTypeAct = "CreatAliasTlFrmBin";
                            SetBinTlNumChosen(dgv1.CurrentRow.Index);

                            Close();
                            return;
                        }
                        else if (AssgnToHd == true)
                        {
                            asgnBTn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentRow.Index].Value);
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        MsgLab.Text = "The Bin tool should be \"OK\" status first!";
                        return;
                    }
                    #endregion
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))  //return
                {
                    // Returning clears the shared choice to 0 so the caller sees that no tool was
                    // picked.
                    myStaticVar.BinTlNumChosen = 0;
                    ReturnFn(CallClassType);
                    return;
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))   //magnifier
                {
                    // Hands the search to TWPanelFn along with this form's type name; the found
                    // number can come back through FindedTn, which Activated applies.
                    TWPanelFn.SearchBinCMTool(this, GetType().Name);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows a hand cursor over any active rectangle, and for the tool-number rectangle also
        /// shows a tooltip.
        /// </summary>
        void BinTlListViewFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "To select a tool by tool number");
                }
                else if (IsActiveRect(cursorX, cursorY) == true)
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
        /// Moves the selection up one row in the same column. On the first row it clears the up
        /// hold flag, so the timer stops stepping. The description box is refreshed either way.
        /// </summary>
        private void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int rowIndex = dgv1.CurrentRow.Index;

                if (rowIndex >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, rowIndex - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
                MsgtxtBox();
            }
        }
        /// <summary>
        /// Mirror of Up. On the last row, which is normally the Create row, it clears the down hold
        /// flag.
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int rowIndex = dgv1.CurrentRow.Index + 1;

                if (dgv1.RowCount > rowIndex)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, rowIndex];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
                MsgtxtBox();
            }
        }

        /// <summary>
        /// The first tick after the timer starts waits the timer's current interval. The interval
        /// is then set to 50 ms and stays there, so every later press steps every 50 ms.
        /// </summary>
        void Timer1Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (UpBttnMouseHdDn == true)
                {
                    Up();
                }
                if (DnBttnMouseHdDn == true)
                {
                    Down();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region ******** Start CreatMstTlM2, Choose Bin tool ****
        /// <summary>
        /// True when the form was opened to pick a tool (master or CM creation, or handle
        /// assignment). In those modes the grid's image, quantity and create cell actions are
        /// ignored.
        /// </summary>
        bool ChkReturnTrue()
        {
            if (myStaticVar.SelTlTypeAct == "CreatMstTl" || myStaticVar.SelTlTypeAct == "CreatCMTl" || AssgnToHd == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dispatches a cell click by column: image opens the detail form, quantity opens the
        /// quantity dialog, and status either starts the create flow or opens the status dialog.
        /// Header clicks (row -1) are ignored.
        /// </summary>
        void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (e.RowIndex < 0)
                    return;

                #region Start Tool picture, ImageColumn ColumnIndex = 1
                // >>>> on 20130512
                if (e.ColumnIndex == 1 && dgv1[9, e.RowIndex].Value.ToString() != Create)
                {
                    if (this.ChkReturnTrue() == true)
                    {
                        return;
                    }
                    // Sets the shared tool number and the detail form's static flags, asks the
                    // shell to run BinTlDataFrm through TWformObject.Run, and remembers the tool
                    // number for reselecting. It then closes this form.
                    SetBinTlNumChosen(e.RowIndex);

                    BinTlDataFrm.ShowBannerF = true;
                    BinTlDataFrm.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(BinTlDataFrm).Name;
                    oldSelTn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentRow.Index].Value);

                    Close();
                    return;
                }
                #endregion
                #region Qty, ColumnIndex = 3
                // >>>> on 20130512
                if (e.ColumnIndex == 3 && dgv1[9, e.RowIndex].Value.ToString() != Create)
                {
                    if (this.ChkReturnTrue() == true)
                    {
                        return;
                    }

                    // The dialog receives the current quantity and available quantity and returns
                    // the new pair after it closes.
                    int curQty = myConvertor.ToInt32(dgv1[3, e.RowIndex].Value);
                    int curQtyAvail = myConvertor.ToInt32(dgv1[4, e.RowIndex].Value);
                    BinQtyInputFrm BinQtyInputFrmObj = new BinQtyInputFrm(false, Location.X, Location.Y, curQty, curQtyAvail);
                    BinQtyInputFrmObj.ShowDialog();
                    int newQty = BinQtyInputFrmObj.Qty;
                    int newQtyAvail = BinQtyInputFrmObj.QtyAvailable;

                    // A new quantity of 0 deletes the BinTool row and its profile data, then
                    // reloads the grid. Because the remembered number is now gone, SetCurrentRow
                    // finds no match afterwards.
                    if (newQty == 0)  // delete data
                    {
                        oldSelTn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentRow.Index].Value);

                        //Delete Bin tool data and profile record
                        string ToolID = "BT" + dgv1[0, e.RowIndex].Value.ToString();
                        SQLFunctions.Delete("BinTool", "ToolID", ToolID);

                        BinTool Bintool = new BinTool(ToolID);
                        Bintool.DelProfRoutine();

                        ReadDataFrmDB();
                    }
                    else if (curQty != newQty)  // update
                    {
                        // Writes only Qty to the database and updates the two grid cells in place
                        // without a reload. For example, 4 becoming 6 sends 6, and the cells show
                        // the dialog's new values as text.
                        UpdateQty("BinTool", "BT" + dgv1[0, e.RowIndex].Value.ToString(), newQty);
                        dgv1[3, e.RowIndex].Value = newQty.ToString();
                        dgv1[4, e.RowIndex].Value = newQtyAvail.ToString();
                    }
                    BinQtyInputFrmObj.Dispose();
                }
                #endregion

                #region View Status, ColumnIndex = 9
                // >>>> on 20130512
                if (e.ColumnIndex == 9 && dgv1[9, e.RowIndex].Value.ToString() == Create)
                {
                    // Only the Create row reaches here. Only users of type "Master" may create;
                    // the row's tool number goes to TlTypeSel both as a number and as "BT" plus
                    // the number before the shell runs TlTypeSel.
                    if (this.ChkReturnTrue() == true)
                    {
                        return;
                    }
                    if (TWformObject.Instance.user.UserType != "Master")
                    {
                        MsgLab.Text = string.Format("Only Master can create or delete a tool!");
                        return;
                    }
                    SetBinTlNumChosen(e.RowIndex);

                    myStaticVar.SelTlTypeAct = "CreateBinTl";
                    TlTypeSel.CallClassType = this.GetType().Name;

                    TlTypeSel.toolNo = myConvertor.ToInt32(dgv1[0, e.RowIndex].Value);
                    TlTypeSel.TWCBTNo = "BT" + TlTypeSel.toolNo;

                    TWformObject.Run = typeof(TlTypeSel).Name;
                    Close();
                    return;
                }
                else if (e.ColumnIndex == 9 && myConvertor.ToBool(dgv1[10, e.RowIndex].Value) == true)
                {
                    // >>> Update bin tool status. on 20130520
                    string ToolID = "BT" + dgv1[0, e.RowIndex].Value.ToString();
                    // For an assigned row, opens the status dialog offset 300 pixels to the right
                    // of this form; the grid is not reloaded afterwards.
                    BinTool BT = new BinTool(ToolID);

                    CMTlStatusFrm CMtlSTF = new CMTlStatusFrm(Location.X + 300, Location.Y, BT);

                    CMtlSTF.ShowDialog();
                    CMtlSTF.Dispose();
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion

        /// <summary>
        /// Draws columns 1, 3 and 9 by hand and leaves the other columns to the default painting;
        /// e.Handled stops the default painting from drawing over these cells.
        /// </summary>
        void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;

                #region Start ToolPic display

                // For a 65 by 65 cell, the frame is drawn at offset (1,1) with size 62 by 62
                // (65-2-1), and the inner picture at offset (6,6) with size 52 by 52 (65-12-1).
                int bmSpace = 6;
                int borderSpace = 1;
                int borderWidthSpaceAdj = 2;

                if (e.ColumnIndex == 1)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    // Only cells that hold an image path get the frame and picture, so the Create
                    // row's image cell shows the default painting only.
                    if (e.RowIndex <= dgv1.RowCount - 1 && dgv1[e.ColumnIndex, e.RowIndex].Value != null && dgv1[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // Retrieve the image to display in the cell.

                        Image TLImg = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[e.ColumnIndex, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + borderSpace, e.CellBounds.Top + borderSpace,
                            e.CellBounds.Width - borderWidthSpaceAdj - borderSpace, e.CellBounds.Height - borderWidthSpaceAdj - borderSpace);
                        e.Graphics.DrawImage(TLImg, e.CellBounds.Left + bmSpace, e.CellBounds.Top + bmSpace, e.CellBounds.Width - 2 * bmSpace - borderSpace, e.CellBounds.Height - 2 * bmSpace - borderSpace);
                    }
                    // Prevent default painting of the cell.
                    e.Handled = true;
                }
                #endregion
                #region Qty display
                else if (e.ColumnIndex == 3)
                {
                    // A quantity of 0 keeps only the default painting. Any other value gets the
                    // button frame and the value redrawn centered over it.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    string data;
                    if (e.RowIndex <= dgv1.RowCount - 1 && dgv1[e.ColumnIndex, e.RowIndex].Value.ToString() != "0")
                    {
                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + borderSpace, e.CellBounds.Top + borderSpace,
                            e.CellBounds.Width - borderWidthSpaceAdj - borderSpace, e.CellBounds.Height - borderWidthSpaceAdj - borderSpace);
                        data = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                        SolidBrush sb = new SolidBrush(Color.Black);

                        // Centers the text by subtracting half of the measured text size from the
                        // cell's middle point.
                        e.Graphics.DrawString(data, dgv1.Font, sb, e.CellBounds.Left + (e.CellBounds.Width / 2) - e.Graphics.MeasureString(data, dgv1.Font).Width / 2,
                            e.CellBounds.Top + (e.CellBounds.Height / 2) - (e.Graphics.MeasureString(data, dgv1.Font).Height / 2));
                    }
                    else
                    {
                        data = "0";
                    }
                    // Prevent default painting of the cell.
                    e.Handled = true;
                }
                #endregion

                #region Status display
                else if (e.ColumnIndex == 9)
                {
                    // Paint the default content.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    // The assigned flag comes before the status text: assigned rows always show
                    // the BT2 image, whatever their status is.
                    bool hasAssignToHd = myConvertor.ToBool(dgv1[10, e.RowIndex].Value);
                    string curStatus = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (hasAssignToHd)
                    {
                        Image NTImg = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT2.jpg");
                        e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + borderSpace, e.CellBounds.Top + borderSpace,
                            e.CellBounds.Width - borderWidthSpaceAdj - borderSpace, e.CellBounds.Height - borderWidthSpaceAdj - borderSpace);
                        e.Graphics.DrawImage(NTImg, e.CellBounds.Left + bmSpace, e.CellBounds.Top + bmSpace,
                            e.CellBounds.Width - 2 * bmSpace - borderSpace, e.CellBounds.Height - 2 * bmSpace - borderSpace);
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        Image wImg;
                        // Create uses the preloaded image, "OK" and "No Data" each have their own
                        // image, and any other status falls back to BT4.
                        if (curStatus == Create)
                        {
                            wImg = CreatStk;
                        }
                        else if (curStatus == "OK")
                        {
                            wImg = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT1.jpg");
                        }
                        else if (curStatus == "No Data")
                        {
                            wImg = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT3.jpg");
                        }
                        else
                        {
                            wImg = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT4.jpg");
                        }
                        // The status image is drawn at offset (1,1) with its size reduced by 3
                        // pixels in each direction.
                        e.Graphics.DrawImage(wImg, e.CellBounds.Left + borderSpace, e.CellBounds.Top + borderSpace,
                            e.CellBounds.Width - 3 * borderSpace, e.CellBounds.Height - 3 * borderSpace);
                        e.Handled = true;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Active areas are the four command rectangles, the up and down arrows (RectArray 11 and
        /// 19) and the magnifier. The double-click handler uses this to decide whether to minimize,
        /// and MouseMove uses it to choose the cursor.
        /// </summary>
        private bool IsActiveRect(Int32 cursorX, Int32 cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[11].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY)
            )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A double-click on an empty part of the form minimizes it; a double-click on an active
        /// area is ignored, so the Click handler's action is not followed by a minimize.
        /// </summary>
        void BinTlListViewFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY) == true)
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
        /// Shows the current row's description (column 8) in the bottom text box, or clears the box
        /// when there are no rows or no value.
        /// </summary>
        void MsgtxtBox()
        {
            try
            {
                if (dgv1.RowCount > 0)
                {
                    if (dgv1[8, dgv1.CurrentRow.Index] != null && dgv1[8, dgv1.CurrentRow.Index].Value != null)
                    {
                        MessagetextBox1.Text = "Description: " + dgv1[8, dgv1.CurrentRow.Index].Value.ToString();
                    }
                    else
                    {
                        MessagetextBox1.Text = "";
                    }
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
        /// Builds the statement text with the quantity and tool id inside quotes. For example,
        /// table BinTool, id BT12 and Qty 6 give UPDATE [dbo].[BinTool] SET [Qty] ='6' WHERE
        /// [ToolID] ='BT12'.
        /// </summary>
        public static void UpdateQty(string table, string ToolID, int Qty)
        {
            StringBuilder StrbSQL = new StringBuilder();
            StrbSQL.Append("UPDATE [dbo].[");
            StrbSQL.Append(table);
            StrbSQL.Append("] SET [Qty] ='");
            StrbSQL.Append(Qty);
            StrbSQL.Append("' WHERE [ToolID] ='");
            StrbSQL.Append(ToolID);
            StrbSQL.Append("'");
            string SQLString = StrbSQL.ToString();

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLString);
        }

        /// <summary>
        /// Pressing on the up (11) or down (21… index 19) arrow sets only that direction's flag and
        /// starts the timer; pressing anywhere else stops the timer.
        /// </summary>
        void BinTlListViewFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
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
        /// The timer is always stopped on release, wherever the pointer is. A direction flag is
        /// cleared only when the release happens over its arrow.
        /// </summary>
        void BinTlListViewFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void InputTlNo()
        {
            //To input the bin tool number to go the current row.
            MsgLab.Text = string.Empty;

            Int32 rowSel = 0;

            Point p = new Point(Location.X, Location.Y);
            rowSel = InputTlNoFrm.Show(p.X, Location.Y);

            // The check compares the entered tool number with the highest tool number listed.
            // Entering 0 or a negative number is ignored without a
            // message.
            Int32 maxTn = 0;
            // The maximum includes the Create row's next free number. With tools 1 to 5 and next
            // number 6, entering 6 selects the Create row and entering 7 shows the range message.
            // A number inside the range that has no row leaves the selection as it is, with no
            // message.
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                maxTn = Math.Max(maxTn, myConvertor.ToInt32(dgv1[0, i].Value));
            }
            if (rowSel > 0 && rowSel <= maxTn)
            {
                SetCurrentRow(rowSel);
            }
            else
            {
                if (rowSel > maxTn)
                {
                    MsgLab.Text = "The tool number is out of range!";
                }
            }
        }

        /// <summary>
        /// Each time the form is activated, it applies any tool number left in FindedTn and then
        /// clears it.
        /// </summary>
        void BinTlListViewFrm_Activated(object sender, EventArgs e)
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
        #region SelectionChangedd

        /// <summary>
        /// Keeps the description box in step with the selection, whether it changed by click, arrow
        /// or timer.
        /// </summary>
        void dgv1_SelectionChanged(object sender, EventArgs e)
        {
            MsgtxtBox();
        }
        #endregion

        /// <summary>
        /// The cursor is reset to an arrow on every move. It becomes a hand over the image or
        /// quantity cells of rows that have a name, so not over the Create row, and over the status
        /// cell of assigned rows or the Create row.
        /// </summary>
        void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Set the Cursors.Default default.
                this.Cursor = Cursors.Arrow;

                if (e.RowIndex < 0)
                    return;

                // >>>>>>>>>>>>>>>>>>>> tool image, 20130512
                if (e.ColumnIndex == 1 || e.ColumnIndex == 3)
                {
                    if (e.RowIndex <= dgv1.RowCount && dgv1[2, e.RowIndex].Value != null && dgv1[2, e.RowIndex].Value.ToString() != string.Empty)
                    {
                        Rectangle cellRect = dgv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                        // e.Y is relative to the cell, so this check reduces to the pointer being
                        // below the cell's top edge and above its bottom edge.
                        if (e.Y + cellRect.Top > cellRect.Top && e.Y + cellRect.Top < cellRect.Bottom)
                        {
                            this.Cursor = Cursors.Hand;
                        }
                    }
                }
                // Status cells show a hand exactly where dgv1_CellClick acts: assigned rows open
                // the status dialog and the Create row starts creation.
                if (e.ColumnIndex == 9 && e.RowIndex <= dgv1.RowCount)
                {
                    bool hasAssignToHa = myConvertor.ToBool(dgv1[10, e.RowIndex].Value);
                    string currentStatus = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();

                    if (hasAssignToHa == true || currentStatus == Create)
                        this.Cursor = Cursors.Hand;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds timer1, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dgv1 = new CaldeVo.DataGridViewDoubleBuffer();
            this.TlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QtyAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Assigned = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessagetextBox1 = new System.Windows.Forms.TextBox();
            this.DisSelBinPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DisSelBinPic)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgv1.ColumnHeadersHeight = 45;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TlID,
            this.TlImage,
            this.TlName,
            this.Qty,
            this.QtyAvailable,
            this.Diameter,
            this.Length,
            this.Shank,
            this.dataGridViewTextBoxColumn1,
            this.Status,
            this.Assigned});
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle22;
            this.dgv1.Location = new System.Drawing.Point(12, 78);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgv1.RowHeadersVisible = false;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle24;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(788, 655);
            this.dgv1.TabIndex = 25;
            this.dgv1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseMove);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.SelectionChanged += new System.EventHandler(this.dgv1_SelectionChanged);
            // 
            // TlID
            // 
            this.TlID.HeaderText = "Bin Tool";
            this.TlID.Name = "TlID";
            this.TlID.ReadOnly = true;
            this.TlID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlID.Width = 50;
            // 
            // TlImage
            // 
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Blue;
            this.TlImage.DefaultCellStyle = dataGridViewCellStyle25;
            this.TlImage.HeaderText = "Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlImage.Width = 65;
            // 
            // TlName
            // 
            this.TlName.HeaderText = "Name";
            this.TlName.Name = "TlName";
            this.TlName.ReadOnly = true;
            this.TlName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlName.Width = 120;
            // 
            // Qty
            // 
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.NullValue = "0";
            dataGridViewCellStyle26.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.Blue;
            this.Qty.DefaultCellStyle = dataGridViewCellStyle26;
            this.Qty.HeaderText = "Quantity";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Qty.Width = 65;
            // 
            // QtyAvailable
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.Format = "N0";
            dataGridViewCellStyle27.NullValue = "0";
            this.QtyAvailable.DefaultCellStyle = dataGridViewCellStyle27;
            this.QtyAvailable.HeaderText = "Qty Avail.";
            this.QtyAvailable.Name = "QtyAvailable";
            this.QtyAvailable.ReadOnly = true;
            this.QtyAvailable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.QtyAvailable.Width = 50;
            // 
            // Diameter
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.Format = "N4";
            dataGridViewCellStyle28.NullValue = "0";
            this.Diameter.DefaultCellStyle = dataGridViewCellStyle28;
            this.Diameter.HeaderText = "Dia";
            this.Diameter.Name = "Diameter";
            this.Diameter.ReadOnly = true;
            this.Diameter.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Diameter.Width = 50;
            // 
            // Length
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.Format = "N4";
            dataGridViewCellStyle29.NullValue = "0";
            this.Length.DefaultCellStyle = dataGridViewCellStyle29;
            this.Length.HeaderText = "Total Len";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Length.Width = 50;
            // 
            // Shank
            // 
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Shank.DefaultCellStyle = dataGridViewCellStyle30;
            this.Shank.HeaderText = "Shank Type";
            this.Shank.Name = "Shank";
            this.Shank.ReadOnly = true;
            this.Shank.Width = 70;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 180;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Status.Width = 65;
            // 
            // Assigned
            // 
            this.Assigned.HeaderText = "Assigned";
            this.Assigned.Name = "Assigned";
            this.Assigned.ReadOnly = true;
            this.Assigned.Visible = false;
            // 
            // MessagetextBox1
            // 
            this.MessagetextBox1.BackColor = System.Drawing.Color.White;
            this.MessagetextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessagetextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MessagetextBox1.Location = new System.Drawing.Point(0, 733);
            this.MessagetextBox1.Multiline = true;
            this.MessagetextBox1.Name = "MessagetextBox1";
            this.MessagetextBox1.ReadOnly = true;
            this.MessagetextBox1.Size = new System.Drawing.Size(1024, 35);
            this.MessagetextBox1.TabIndex = 43;
            // 
            // DisSelBinPic
            // 
            this.DisSelBinPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DisSelBinPic.Location = new System.Drawing.Point(808, 223);
            this.DisSelBinPic.Name = "DisSelBinPic";
            this.DisSelBinPic.Size = new System.Drawing.Size(208, 107);
            this.DisSelBinPic.TabIndex = 44;
            this.DisSelBinPic.TabStop = false;
            // 
            // BinTlListViewFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MessagetextBox1);
            this.Controls.Add(this.DisSelBinPic);
            this.Controls.Add(this.dgv1);
            this.Name = "BinTlListViewFrm";
            this.Text = "BinTlListViewFrm";
            this.Load += new System.EventHandler(this.BinTlListViewFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BinTlListViewFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.BinTlListViewFrm_DoubleClick);
            this.Activated += new System.EventHandler(this.BinTlListViewFrm_Activated);
            this.Click += new System.EventHandler(this.BinTlListViewFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BinTlListViewFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BinTlListViewFrm_MouseMove);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.DisSelBinPic, 0);
            this.Controls.SetChildIndex(this.MessagetextBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DisSelBinPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Column order set in InitializeComponent must match the numeric indexes 0 to 10 used
        /// throughout the loaders and handlers.
        /// </summary>
        private DataGridViewDoubleBuffer dgv1;
        private System.Windows.Forms.TextBox MessagetextBox1;
        private System.Windows.Forms.PictureBox DisSelBinPic;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn QtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Diameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shank;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        /// <summary>
        /// Hidden column that holds the assigned flag read by the pick, status click, painting and
        /// cursor code.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Assigned;
    }
}
