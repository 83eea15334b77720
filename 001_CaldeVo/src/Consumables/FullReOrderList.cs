/*
 * Shows two grids in the same place and switches between them. dgv1 is filled row by row from
 * OrderPart joined to ToolCarb and Vendor, with a computed cost per row and a grand total. dgv2 is
 * bound to a DataTable read from Shipment. ShowPage (0 or 1) decides which grid and pictures are
 * visible, and the form-level click, double-click and mouse-up handlers dispatch on it. Holding
 * the mouse on RectArray[10] or RectArray[RowAmountPerPage] starts timer1, which moves the current
 * row one step per tick. Every row change ends in MsgtxtBox, which writes the hidden description
 * and tool columns of the current row into MessagetextBox1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    public partial class FullReOrderList : my16BttnForm
    {
        /// <summary>
        /// Set by MouseDown on RectArray[10]. Cleared by MouseUp, and by Up when the first row is
        /// reached. timer1_Tick reads it to decide whether to move up.
        /// </summary>
        private bool UpBttnMouseHdDn = false;
        /// <summary>
        /// Set by MouseDown on RectArray[RowAmountPerPage]. Cleared by MouseUp, and by Down when
        /// the last row is reached.
        /// </summary>
        private bool DnBttnMouseHdDn = false;
        /// <summary>
        /// Form-coordinate area that myInitial places at myRectArray[0]. A click inside it on page
        /// 0 calls ToShowOOL.
        /// </summary>
        private MyRectangle OOLRect = new MyRectangle(883, 496, 116, 231);
        /// <summary>
        /// The value 18 is also used as an index into RectArray for the down-scroll area in every
        /// hit test below.
        /// </summary>
        private const int RowAmountPerPage = 18;
        /// <summary>
        /// Built by myInitial. Hit tests read myRectArray[0] rather than OOLRect, because the array
        /// is handed on by ref and may be adjusted.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// The switch statements use the literals 0 and 1, which must stay equal to WOLPage and
        /// OOLPage.
        /// </summary>
        private const int WOLPage = 0;
        private const int OOLPage = 1;
        /// <summary>
        /// Starts at 0 in Load. Changed only by ToShowOOL and ToShowFOL.
        /// </summary>
        private int ShowPage;

        /// <summary>
        /// Loaded in SetBkgImage and drawn as the background of every Price cell in
        /// dgv1_CellPainting.
        /// </summary>
        private Image bttn1Img;

        /// <summary>
        /// Only builds the designer controls. Hit areas, data and images are set up in
        /// FullReOrderList_Load.
        /// </summary>
        public FullReOrderList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any mouse handler reads myRectArray, which is why Load calls it first.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new MyRectangle[] { OOLRect };
            // Passed by ref, so Co_ordinateInitial may replace the array or change its rectangles.
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // ORs the flag into the base ExStyle so the styles the base class sets are kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Fills the tool column of every row with SQLFunctions.GetTools(partNumber), one call per
        /// row. The grid is told apart by Name. In dgv1 the part number is column 1 and the result
        /// goes to column 7 (ToolInstalledInfo). Any other grid is treated as dgv2, whose bound
        /// table has PartNum at index 2 after the two quantity columns, and whose result goes to
        /// InstalledInTools. A null part number throws from ToString, and the callers catch that.
        /// An empty grid is skipped.
        /// </summary>
        private void GetToolForCarb(DataGridView mydgv)
        {
            int RowsCount = mydgv.RowCount;
            if (RowsCount > 0)
            {
                if (mydgv.Name == dgv1.Name)
                {
                    for (int i = 0; i < RowsCount; i++)
                    {
                        mydgv[7, i].Value = SQLFunctions.GetTools(mydgv[1, i].Value.ToString());
                    }
                }
                else
                {
                    for (int i = 0; i < RowsCount; i++)
                    {
                        mydgv["InstalledInTools", i].Value = SQLFunctions.GetTools(mydgv[2, i].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current row's description and tool text into MessagetextBox1. The box is
        /// cleared first. Description "X" with tool "T" gives "Description: X;   T". An empty
        /// description with tool "T" gives just "T". Both empty leaves the box blank. An empty grid
        /// changes nothing. Any exception, such as a null cell value or no current cell, ends up in
        /// MsgLab.
        /// </summary>
        private void MsgtxtBox(DataGridView mydgv)
        {
            try
            {
                if (mydgv.RowCount > 0)
                {
                    int RowIndex = mydgv.CurrentCell.RowIndex;
                    if (mydgv.Name == dgv1.Name)
                    {
                        MessagetextBox1.Text = "";
                        // Columns 6 and 7 of dgv1 are hidden in the designer but still hold the
                        // text shown here.
                        string Description = mydgv[6, RowIndex].Value.ToString();
                        string DescMsg = "Description: " + Description;
                        string ToolInstalled = mydgv[7, RowIndex].Value.ToString();
                        if (Description != "")
                        {
                            if (ToolInstalled != "")
                            {
                                MessagetextBox1.Text = DescMsg + ";   " + ToolInstalled;
                            }
                            else
                            {
                                MessagetextBox1.Text = DescMsg;
                            }
                        }
                        else
                        {
                            if (ToolInstalled != "")
                            {
                                MessagetextBox1.Text = ToolInstalled;
                            }
                        }
                    }
                    else
                    {
                        MessagetextBox1.Text = "";
                        // dgv2 columns are read by name because they come from the bound
                        // DataTable.
                        string Description = mydgv["Description", RowIndex].Value.ToString();
                        string DescMsg = "Description: " + Description;
                        string ToolInstalled = mydgv["InstalledInTools", RowIndex].Value.ToString();
                        if (Description != "")
                        {
                            if (ToolInstalled != "")
                            {
                                MessagetextBox1.Text = DescMsg + ";   " + ToolInstalled;
                            }
                            else
                            {
                                MessagetextBox1.Text = DescMsg;
                            }
                        }
                        else
                        {
                            if (ToolInstalled != "")
                            {
                                MessagetextBox1.Text = ToolInstalled;
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Toggles sorting on a column. Clicking the column already sorted ascending sorts it
        /// descending. Any other case sorts ascending and clears the old column's glyph. For
        /// example, if Price is ascending, calling again with Price gives descending, and calling
        /// with Bin gives Bin ascending with Price's arrow removed.
        /// </summary>
        private void SortDgvByCol(DataGridView mydgv, int columnIndex)
        {
            DataGridViewColumn newColumn = mydgv.Columns[columnIndex];
            DataGridViewColumn oldColumn = mydgv.SortedColumn;
            ListSortDirection direction;

            if (oldColumn != null)
            {
                if (oldColumn == newColumn && mydgv.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                    oldColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                }
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }
            if (newColumn == null)
            {
                MessageBox.Show("Select a single column and try again.",
                    "Invalid Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The glyph is set by hand after sorting so the header arrow matches the chosen
                // direction.
                mydgv.Sort(newColumn, direction);
                newColumn.HeaderCell.SortGlyphDirection =
                    direction == ListSortDirection.Ascending ?
                    System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
            }
        }

        /// <summary>
        /// Click hit test for page 0. The first matching area wins, so the order of the checks sets
        /// priority. The two scroll areas return without acting because scrolling is driven by
        /// MouseDown, MouseUp and timer1.
        /// </summary>
        private void WOLClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.Help(GetType().Name, this);
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                // Hands the name of ConsumFrm to ReturnFn as the form to go back to.
                ReturnFn(typeof(ConsumFrm).Name);
            }
            else if (RectArray[10].IsInside(cursorX, cursorY))
            {
                return;
            }
            else if (RectArray[RowAmountPerPage].IsInside(cursorX, cursorY))
            {
                return;
            }
            else if (myRectArray[0].IsInside(cursorX, cursorY))
            {
                // The only path from page 0 to page 1.
                ToShowOOL();
            }
        }

        /// <summary>
        /// Switches to page 1, and only when page 0 is showing, so a repeated call does nothing.
        /// The total labels are hidden together with dgv1. dgv2 gets focus so its keys and current
        /// row drive the message box, which is refreshed for dgv2 at once.
        /// </summary>
        private void ToShowOOL()
        {
            if (ShowPage == WOLPage)
            {
                ShowPage = OOLPage;
                OOLpic.Visible = true;
                OrderStkPic.Visible = true;
                dgv1.Visible = false;
                AllItmesMoneyLab.Visible = false;
                TotalCostLab.Visible = false;
                dgv2.Visible = true;
                this.dgv2.Focus();
                MsgtxtBox(dgv2);
            }
        }

        /// <summary>
        /// Reverse of ToShowOOL, reached only through OrderStkPic_Click. OrderStkPic is visible
        /// only on page 1.
        /// </summary>
        private void ToShowFOL()
        {
            if (ShowPage == OOLPage)
            {
                ShowPage = WOLPage;
                OOLpic.Visible = false;
                OrderStkPic.Visible = false;
                dgv1.Visible = true;
                AllItmesMoneyLab.Visible = true;
                TotalCostLab.Visible = true;
                dgv2.Visible = false;
                this.dgv1.Focus();
                MsgtxtBox(dgv1);
            }
        }

        /// <summary>
        /// A double-click outside every hot area minimizes the window. The areas tested are the
        /// same set that MouseMove shows with a hand cursor.
        /// </summary>
        private void WOLDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[RowAmountPerPage].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY))
            { }
            else
                this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Same hit test as WOLClick, except that it never switches page. Leaving page 1 goes
        /// through OrderStkPic_Click.
        /// </summary>
        private void OOLClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.Help(GetType().Name, this);
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                ReturnFn(typeof(ConsumFrm).Name);
            }
            else if (RectArray[10].IsInside(cursorX, cursorY))
            {
                return;
            }
            else if (RectArray[RowAmountPerPage].IsInside(cursorX, cursorY))
            {
            }
        }

        /// <summary>
        /// Same rule as WOLDoubleClick, so a double-click inside myRectArray[0] does not minimize
        /// on page 1 either.
        /// </summary>
        private void OOLDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[RowAmountPerPage].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY))
            { }
            else
                this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Coordinates come from GetCursoXY, which also receives MsgLab. The click is then routed
        /// by ShowPage to the page's own hit test.
        /// </summary>
        private void FullReOrderList_Click(object sender, EventArgs e)
        {
            try
            {
                int mouseX; int mouseY;
                myFunctionModel.GetCursoXY(out mouseX, out mouseY, e, MsgLab);

                switch (ShowPage)
                {
                    case 0: WOLClick(mouseX, mouseY); break;
                    case 1: OOLClick(mouseX, mouseY); break;
                    default: break;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Paths are relative to the working directory. All loads share one try, so a failure stops
        /// the loads after it. For example, a missing FROL.jpg also leaves bttn1Img unset.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\FROL.jpg");
                this.OOLpic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\WOL.jpg");
                this.OrderStkPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\WOL-Stk.png");
                bttn1Img = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\bttn2.jpg");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Read data from Database, 
        /// </summary>
        private void ReadDataFromDB()
        {
            // The LEFT JOINs keep every OrderPart row even when the part has no ToolCarb or Vendor
            // match. Such rows get null price, vendor and bin values for myConvertor to convert.
            using (SqlConnection DBConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sqlcom = new StringBuilder();
                sqlcom.AppendLine("SELECT [OP].[Quantity],[OP].[PartNum],[TC].[Price],[VEND].[Name],[TC].[Bin],[TC].[Remarks]");
                sqlcom.Append("FROM [dbo].[").Append("OrderPart").AppendLine("] AS [OP]");
                sqlcom.Append("LEFT JOIN [dbo].[").Append("ToolCarb").AppendLine("] AS [TC]");
                sqlcom.AppendLine("ON [OP].[PartNum] = [TC].[PartNum]");
                sqlcom.Append("LEFT JOIN [dbo].[").Append("Vendor").AppendLine("] AS [VEND]");
                sqlcom.AppendLine("ON [TC].[VendorID]=[VEND].[VendorID]");

                using (SqlCommand mycom = DBConn.CreateCommand())
                {
                    mycom.CommandText = sqlcom.ToString();
                    DBConn.Open();
                    using (SqlDataReader MyDataReader = mycom.ExecuteReader())
                    {
                        int i = 0;
                        // Resetting to zero makes a reload, such as the one after an edit in
                        // dgv1_CellClick, replace the rows instead of appending to them.
                        dgv1.RowCount = 0;
                        while (MyDataReader.Read())
                        {
                            // dgv1 has designer columns and no data source, so rows are added by
                            // growing RowCount and then filling row i.
                            dgv1.RowCount += 1;
                            int qty = myConvertor.ToInt32(MyDataReader[0]);
                            dgv1[0, i].Value = qty;
                            dgv1[1, i].Value = myConvertor.ToString(MyDataReader[1]);
                            decimal price = myConvertor.ToDecimal(MyDataReader[2]);
                            dgv1[2, i].Value = price;
                            // Cost = price × quantity. For example, qty 3 at 12.50 stores 37.50,
                            // which CalTotalCost later sums.
                            dgv1[3, i].Value = price * qty;
                            dgv1[4, i].Value = myConvertor.ToString(MyDataReader[3]);
                            dgv1[5, i].Value = myConvertor.ToString(MyDataReader[4]);
                            dgv1[6, i].Value = myConvertor.ToString(MyDataReader[5]);
                            i++;
                        }
                        MyDataReader.Close();
                    }
                    DBConn.Close();
                }
                // A ShipmentFrm instance is created only to call SetDgvSize on this grid.
                ShipmentFrm myFrm = new ShipmentFrm();
                myFrm.SetDgvSize(this.dgv1);
                // Both calls read the rows just filled, so they must stay after the reader loop.
                GetToolForCarb(dgv1);
                CalTotalCost();
            }
        }

        /// <summary>
        /// For OOL page.
        /// </summary>
        private void ReadOOLDataFromDB()
        {
            // Rows come newest first by order date. The DataTable columns are declared before Fill
            // so that the quantities load as Int32 and the date as DateTime, which makes them sort
            // as numbers and dates. InstalledInTools is not in the query, so it stays empty until
            // GetToolForCarb fills it.
            using (SqlConnection DBConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                DBConn.Open();
                StringBuilder sqlcom = new StringBuilder();
                sqlcom.AppendLine("SELECT [SP].[QtyReceived],[SP].[QtyOrdered],[SP].[PartNum],[SP].[Vendor],[TC].[Bin],CONVERT(VARCHAR(10), [SP].[OrderDate],101) AS [OrderDate],[TC].[Remarks] AS [Description]");
                sqlcom.Append("FROM [dbo].[").Append("Shipment").AppendLine("] AS [SP]");
                sqlcom.Append("LEFT JOIN [dbo].[").Append("ToolCarb").AppendLine("] AS [TC]");
                sqlcom.AppendLine("ON [SP].[PartNum] = [TC].[PartNum]");
                sqlcom.Append("ORDER BY [SP].[OrderDate] DESC");

                using (SqlDataAdapter myAdapter = new SqlDataAdapter(sqlcom.ToString(), DBConn))
                {
                    DataTable myDT = new DataTable();
                    // The mm/dd/yyyy date text is converted with the table's locale.
                    myDT.Locale = new System.Globalization.CultureInfo("en-US", false);
                    myDT.Columns.Add(new DataColumn("QtyReceived", typeof(System.Int32)));
                    myDT.Columns.Add(new DataColumn("QtyOrdered", typeof(System.Int32)));
                    myDT.Columns.Add(new DataColumn("PartNum"));
                    myDT.Columns.Add(new DataColumn("Vendor"));
                    myDT.Columns.Add(new DataColumn("Bin"));
                    myDT.Columns.Add(new DataColumn("OrderDate", typeof(DateTime)));
                    myDT.Columns.Add(new DataColumn("Description"));
                    myDT.Columns.Add(new DataColumn("InstalledInTools"));

                    myAdapter.Fill(myDT);
                    // Binding creates the grid columns from the DataTable column names, which the
                    // block below uses as keys.
                    dgv2.DataSource = myDT;
                }
                DBConn.Close();
            }
            {
                dgv2.Columns["QtyReceived"].Width = 80;
                dgv2.Columns["QtyOrdered"].Width = 70;
                dgv2.Columns["OrderDate"].Width = 80;

                // The "\n" breaks each header onto two lines. The designer's header style has
                // wrapping on and a 50-pixel header height.
                dgv2.Columns["QtyReceived"].HeaderText = "Qty\nReceived";
                dgv2.Columns["QtyOrdered"].HeaderText = "Qty\nOrdered";
                dgv2.Columns["PartNum"].HeaderText = "Part No.";
                dgv2.Columns["OrderDate"].HeaderText = "Date\nOrdered";

                dgv2.Columns["Description"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgv2.Columns["PartNum"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv2.Columns["Vendor"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv2.Columns["InstalledInTools"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgv2.Columns["Bin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                // Hidden from view but still read by MsgtxtBox for the message box.
                dgv2.Columns["Description"].Visible = false;
                dgv2.Columns["InstalledInTools"].Visible = false;
            }
            {
                ShipmentFrm myFrm = new ShipmentFrm();
                myFrm.SetDgvSize(this.dgv2);
                // Runs after binding because it writes into the InstalledInTools cells of the
                // bound rows.
                GetToolForCarb(dgv2);
            }
        }

        /// <summary>
        /// Shows a hand cursor over the clickable areas and an arrow elsewhere. It does not check
        /// ShowPage, so myRectArray[0] shows a hand on both pages.
        /// </summary>
        private void FullReOrderList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int mouseX = e.X;
                int mouseY = e.Y;
                if (RectArray[1].IsInside(mouseX, mouseY) ||
                    RectArray[2].IsInside(mouseX, mouseY) ||
                    RectArray[3].IsInside(mouseX, mouseY) ||
                    RectArray[10].IsInside(mouseX, mouseY) ||
                    RectArray[RowAmountPerPage].IsInside(mouseX, mouseY) ||
                    myRectArray[0].IsInside(mouseX, mouseY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Header clicks (row -1) are ignored. A click on the Price column, which CellPainting
        /// draws as a button, opens PartNumCreat for that row's part number. The static ActionType
        /// and PartNumber are set before the dialog is built. Unless Exit is set after the dialog
        /// closes, the grid is reloaded. Any other cell click only refreshes the message box.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (e.RowIndex < 0)
                { return; }

                if (e.ColumnIndex == 2)
                {
                    PartNumCreat.ActionType = "Edit";
                    PartNumCreat.PartNumber = dgv1[1, e.RowIndex].Value.ToString();
                    PartNumCreat newfrm = new PartNumCreat(true);
                    ShowDialogForm(newfrm);
                    if (!Exit)
                    {
                        ReadDataFromDB();
                        // The reload resets RowCount, so the current cell is put back on column 0
                        // at the same row index.
                        this.dgv1.CurrentCell = this.dgv1[0, e.RowIndex];
                    }
                }

                MsgtxtBox(dgv1);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Sorting changes which data sits under the current cell, so the message box is refreshed.
        /// </summary>
        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {
                MsgtxtBox(dgv1);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Pressing on a scroll area sets one direction flag, clears the other and starts timer1.
        /// Pressing anywhere else stops it. Only one flag is true at a time.
        /// </summary>
        private void FullReOrderList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int mouseX = e.X;
                int mouseY = e.Y;
                if (RectArray[10].IsInside(mouseX, mouseY))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[RowAmountPerPage].IsInside(mouseX, mouseY))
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
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// timer1 is always stopped on release, even when the release happens outside the scroll
        /// areas. The message box is then refreshed for whichever grid is visible.
        /// </summary>
        private void FullReOrderList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int mouseX = e.X;
                int mouseY = e.Y;
                timer1.Enabled = false;
                if (RectArray[10].IsInside(mouseX, mouseY))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[RowAmountPerPage].IsInside(mouseX, mouseY))
                {
                    DnBttnMouseHdDn = false;
                }

                switch (ShowPage)
                {
                    case 0: MsgtxtBox(dgv1); break;
                    case 1: MsgtxtBox(dgv2); break;
                    default: break;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Moves the current cell up one row and keeps its column. At row 0 it clears
        /// UpBttnMouseHdDn instead, so later ticks stop moving. timer1 itself stays enabled until
        /// MouseUp. An empty grid is left alone.
        /// </summary>
        private void Up(DataGridView mydgv)
        {
            if (mydgv.RowCount > 0)
            {
                int Index = mydgv.CurrentCell.RowIndex;
                if (Index > 0)
                {
                    mydgv.CurrentCell = mydgv[mydgv.CurrentCell.ColumnIndex, Index - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
                MsgtxtBox(mydgv);
            }
        }

        /// <summary>
        /// Moves down one row while one exists. For example, with RowCount 5 and current row 4, i
        /// is 5, which is not below 5, so only DnBttnMouseHdDn is cleared.
        /// </summary>
        private void Down(DataGridView mydgv)
        {
            if (mydgv.RowCount > 0)
            {
                int Index = mydgv.CurrentCell.RowIndex;
                int i = Index + 1;
                if (mydgv.RowCount > i)
                {
                    mydgv.CurrentCell = mydgv[mydgv.CurrentCell.ColumnIndex, i];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
                MsgtxtBox(mydgv);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // No Interval is set in the designer, so the first tick comes after the Timer
                // default of 100 ms. Later ticks come every 50 ms for a faster repeat.
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                {
                    if (ShowPage == 0)
                    {
                        Up(dgv1);
                    }
                    else
                    {
                        Up(dgv2);
                    }
                }
                if (DnBttnMouseHdDn)
                {
                    if (ShowPage == 0)
                    {
                        Down(dgv1);
                    }
                    else
                    {
                        Down(dgv2);
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// The designer also wires this handler to KeyUp, so the message is refreshed after
        /// arrow-key moves.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                MsgtxtBox(dgv1);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Order matters here. myInitial sets up the hit areas, the grids are made double-buffered,
        /// page 0 is shown with the page-1 controls hidden, and both grids are read before the
        /// first message is built. Images load in finally, so they appear even if a database read
        /// fails.
        /// </summary>
        private void FullReOrderList_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                CleanUpMsg();
                this.MsgLab.BringToFront();
                // DoubleBuffered is protected on DataGridView, so it is set through reflection
                // with NonPublic on each grid instance.
                typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.dgv1, new object[] { true });
                typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this.dgv2, new object[] { true });
                ShowPage = 0;
                OOLpic.Visible = false;
                OrderStkPic.Visible = false;
                dgv2.Visible = false;
                ReadDataFromDB();
                ReadOOLDataFromDB();
                MsgtxtBox(dgv1);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        /// <summary>
        /// Also wired to dgv2's KeyUp in the designer.
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                MsgtxtBox(dgv2);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Unlike dgv1, dgv2 has no editable column, so a click only refreshes the message box.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                MsgtxtBox(dgv2);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void dgv2_Sorted(object sender, EventArgs e)
        {
            try
            {
                MsgtxtBox(dgv2);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Routes the double-click by ShowPage to the page's rule for minimizing.
        /// </summary>
        private void FullReOrderList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int mouseX; int mouseY;
                myFunctionModel.GetCursoXY(out mouseX, out mouseY, e, MsgLab);

                switch (ShowPage)
                {
                    case 0: WOLDoubleClick(mouseX, mouseY); break;
                    case 1: OOLDoubleClick(mouseX, mouseY); break;
                    default: break;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void OrderStkPic_Click(object sender, EventArgs e)
        {
            try
            {
                ToShowFOL();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Sums column 3 (Cost) over all dgv1 rows. For example, 37.50 and 10 give 47.50, because
        /// decimal keeps the larger scale. An empty grid shows 0.
        /// </summary>
        private void CalTotalCost()
        {
            Decimal TotalCost = new Decimal(0);
            for (int index = 0; index < dgv1.RowCount; index++)
            {
                decimal cost = myConvertor.ToDecimal(dgv1[3, index].Value);
                TotalCost = TotalCost + cost;
            }

            AllItmesMoneyLab.Text = TotalCost.ToString();
        }


        /// <summary>
        /// Draws each Price cell (column 2) as a button. The normal cell is painted first. Then
        /// bttn1Img is drawn inset by 1 pixel at the top-left and 2 at the bottom-right: a 65×65
        /// cell gets a 62×62 image at offset (1,1). Last, the price text is centred by subtracting
        /// half its measured size from the cell's centre. Handled = true stops the default painting
        /// from drawing over this.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                { return; }

                int a = 1;
                int b = 2;
                if (e.ColumnIndex == 2)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    e.Graphics.DrawImage(bttn1Img,
                        (e.CellBounds.Left + a), (e.CellBounds.Top + a),
                        e.CellBounds.Width - b - a, e.CellBounds.Height - b - a);
                    string lstring = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                    SolidBrush brush = new SolidBrush(Color.Black);
                    e.Graphics.DrawString(lstring,
                        dgv1.Font, brush,
                        e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(lstring, dgv1.Font).Width / 2,
                        e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(lstring, dgv1.Font).Height / 2);
                    e.Handled = true;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Resets the cursor to an arrow on each move and shows a hand only over Price cells. e.Y
        /// is relative to the cell, so adding rect.Top and comparing against the cell's top and
        /// bottom keeps points strictly inside the cell's height.
        /// </summary>
        private void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Arrow;
                if (e.RowIndex < 0)
                { return; }

                if (e.ColumnIndex == 2)
                {
                    System.Drawing.Rectangle rect = dgv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    if (e.Y + rect.Top > rect.Top && e.Y + rect.Top < rect.Bottom)
                    {
                        this.Cursor = Cursors.Hand;
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }
    }
}
