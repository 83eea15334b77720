/*
 * Lists every tool slot of the chosen machine tool type in a grid, one row per tool number,
 * grouped into panels of TlCount rows. On load it sets the panel size, builds blank rows for all
 * panels, fills them from a four-part SQL union keyed by tool number, and returns to the row last
 * chosen, which a static field keeps across instances. Clicks and mouse moves on the header and
 * right panels are hit-tested against RectArray to change panels, open other forms, select tools
 * or exit. When the owner is TlPlacement, the first column toggles tools into TlSelectedList, and
 * confirming copies them into TlPlacement.ToolNoList. Scanner lines arrive through the serial
 * port, and a 50 ms timer repeats row moves while a page button is held down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using System.Threading;
using CaldeVo.ToolTransfer;
using CaldeVo.Common;


namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Represents a list view form for tool search
    /// In this form, you can click on first column of a datagridview to select tools from different panels 
    /// from the tool wall for tool transfer by calling TlPlacement form.
    /// </summary>
    public partial class TWListViewFrm : MyBaseForm
    {
        #region Fields

        /// <summary>
        /// Tools per panel; SetTlCount gives TlCount one of these two values, and every panel and
        /// row calculation in the form depends on it.
        /// </summary>
        private const int C60 = 60;
        private const int C160 = 160;
        /// <summary>
        /// Shown in selection mode when a photo or status cell is clicked, or when the select
        /// button is pressed with nothing selected.
        /// </summary>
        private const string msgTlSel = "Please toggle the first column cell to select/unselect a tool!";

        /// <summary>
        /// Hit-test areas for the header and right panels. Handlers index this array by casting
        /// MovRect values, so its element order must match that enum. It is null until myInitial
        /// runs from Load.
        /// </summary>
        private MyRectangle[] RectArray;
        /// <summary>
        /// Start positions only; handlers never test these fields directly but go through RectArray
        /// after myInitial has passed it to Co_ordinateInitial.
        /// </summary>
        private MyRectangle TlShowRect = new MyRectangle(5, 4, 104, 80);
        private MyRectangle HelpRect = new MyRectangle(139, 8, 73, 74);
        private MyRectangle TlWallRect = new MyRectangle(250, 16, 391, 63);
        private MyRectangle TlSelRect = new MyRectangle(673, 5, 98, 82);
        private MyRectangle TlSrchRect = new MyRectangle(803, 4, 112, 80);
        private MyRectangle NextRect = new MyRectangle(26, 207, 70, 92);
        private MyRectangle PrevRect = new MyRectangle(26, 308, 70, 92);
        private MyRectangle ExitRect = new MyRectangle(28, 423, 74, 141);
        private MyRectangle UpRect = new MyRectangle(28, 585, 70, 80);
        private MyRectangle DnRect = new MyRectangle(28, 670, 70, 80);
        /// <summary>
        /// Rows per panel. It must be set before TotalPanel is used to size the grid, because the
        /// row count is TotalPanel times TlCount.
        /// </summary>
        private int TlCount;
        /// <summary>
        /// Number of panels for the chosen machine tool type, read once in Load.
        /// </summary>
        private int TotalPanel;
        /// <summary>
        /// One-based number of the panel shown in PanelNoLab; NextFn and PrevFn keep it between 1
        /// and TotalPanel.
        /// </summary>
        private int CurrtTwPanel;
        /// <summary>
        /// Static, so a new instance of the form opens at the tool last chosen in an earlier one.
        /// It holds a tool number, not a row index, and starts at 1.
        /// </summary>
        private static int oldSelTn = 1;
        /// <summary>
        /// Gets or sets the list of tools selected for tool transfer.
        /// </summary>
        /// <value>List of tools selected.</value>
        public List<int> TlSelectedList = new List<int>();
        /// <summary>
        /// Starts at the enum default, Ascending. Each click on the Tool No header flips it before
        /// sorting, so the first click sorts in descending order.
        /// </summary>
        private ListSortDirection cmtlSortDir;
        /// <summary>
        /// Button background drawn behind every image cell. It is loaded in SetBkgImage, which runs
        /// in the finally block of Load.
        /// </summary>
        private Image bttn1Img;
        /// <summary>
        /// Set while the page-up or page-down area is held; timer1_Tick reads them, and Up and Down
        /// clear them at the ends of the grid.
        /// </summary>
        private bool UpBttnMouseHdDn;
        private bool DnBttnMouseHdDn;
        /// <summary>
        /// When true, ToggleFirstCol refuses any tool found by ChkSameTlDuplicated and skips the
        /// same-tool assembly checks. It is also passed on to search, scan and tool-data handlers.
        /// </summary>
        bool TlDuplicate;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TWListViewFrm"/> class.
        /// </summary>
        public TWListViewFrm()
        {
            // The parameterless constructor leaves TlDuplicate false, so selection uses the
            // same-tool checks for assemblies, master tools and aliases.
            InitializeComponent();
            // Ignore illegal cross thread calls.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TWListViewFrm"/> class.
        /// </summary>
        /// <param name="TlDuplicate">if set to <c>true</c> [tl duplicate].</param>
        public TWListViewFrm(bool TlDuplicate)
        {
            InitializeComponent();
            // Stored before Load runs, because ToggleFirstCol and the handlers it passes this flag
            // to read it from the first click on.
            this.TlDuplicate = TlDuplicate;
            // Ignore illegal cross thread calls.
            CheckForIllegalCrossThreadCalls = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adding the composited extended style makes Windows paint the form and its children
        /// bottom-to-top with double buffering. This cuts flicker when the grid repaints its tall
        /// image rows.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters keeps every other window style and only adds
                // the one bit.
                CreateParams cp = base.CreateParams;
                //Turn on WS_EX_COMPOSITED
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Fills RectArray. The list order is the contract with the MovRect indexes used in every
        /// hit test, so a new area must go at its enum position.
        /// </summary>
        private void myInitial()
        {
            RectArray = new MyRectangle[] {TlShowRect,HelpRect,TlWallRect,TlSelRect,TlSrchRect,
                NextRect,PrevRect,ExitRect,UpRect,DnRect};

            // Passed by reference so Co_ordinateInitial can change the entries. Load calls this
            // first, so no hit test runs against a null array.
            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }

        /// <summary>
        /// Records the current row's tool number from the hidden integer column rather than its row
        /// index, so the value still finds the same tool after the grid is sorted. With no current
        /// row it does nothing.
        /// </summary>
        private void SetOldSelTn()
        {
            if (dgv1.CurrentRow != null)
            {
                oldSelTn = myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, dgv1.CurrentRow.Index].Value);
            }
        }

        /// <summary>
        /// Derives the panel from a tool number. With TlCount 60: tool 60 gives 60/60.0001 =
        /// 0.99998, floor 0, panel 1; tool 61 gives 1.0166, panel 2. The small added amount keeps
        /// the last tool of each panel in that panel instead of the next one.
        /// </summary>
        private void CalPanelByTn(int tn)
        {
            CurrtTwPanel = (int)Math.Floor(tn / (TlCount + 0.0001)) + 1;
            // When the text changes, PanelNoLab_TextChanged refreshes the start and end labels
            // from CurrtTwPanel, which is already updated here.
            PanelNoLab.Text = CurrtTwPanel.ToString();
        }

        /// <summary>
        /// Dispatches a header click to the first hit area that contains the click point. Tool
        /// images and help work only outside selection mode, and the select button only inside it.
        /// Any exception ends up as text in MsgLab, as in every handler here.
        /// </summary>
        private void TWheadpanel_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[(int)MovRect.ShowTool].IsInside(x, y))
                {//Photographic images panel
                    if (TlSelectedTxtBox.Visible == false)
                    {
                        myFunctionModel.ToolShow(this, this.GetType().Name);
                    }
                }
                else if (RectArray[(int)MovRect.Help].IsInside(x, y))
                {//"See help page"
                    if (TlSelectedTxtBox.Visible == false)
                    {
                        myFunctionModel.Help(this.GetType().Name, this);
                    }
                }

                else if (RectArray[(int)MovRect.ToolWall].IsInside(x, y))
                {//"See tool wall panels and tool statistic information"
                    // Opens the panel chooser modally, then takes its CurrPage as the new panel
                    // and jumps to that panel's first tool. The dialog is disposed before the grid
                    // moves.
                    SelPanelFrm SPform = new SelPanelFrm(Location.X, Location.Y, TlCount, CurrtTwPanel,
                        myStaticVar.MachTlTypeChosen);
                    SPform.ShowDialog(this);
                    CurrtTwPanel = SPform.CurrPage;
                    SPform.Dispose();
                    FreshTW();
                }
                else if (RectArray[(int)MovRect.ToolSel].IsInside(x, y))
                {//"To select tools"
                    if (TlSelectedTxtBox.Visible)
                    {
                        // Confirming with nothing selected only shows the hint and keeps the form
                        // open.
                        if (TlSelectedList.Count == 0)
                        {
                            MsgLab.Text = msgTlSel;
                        }
                        else
                        {
                            // Merges the selection into TlPlacement.ToolNoList in selection order,
                            // skipping numbers that are already there, then closes this form.
                            for (int i = 0; i < TlSelectedList.Count; i++)
                            {
                                int tn = TlSelectedList[i];
                                if (!TlPlacement.ToolNoList.Contains(tn))
                                {
                                    TlPlacement.ToolNoList.Add(tn);
                                }
                            }
                            Close();
                        }
                    }
                }
                else if (RectArray[(int)MovRect.TlInfo].IsInside(x, y))
                {//"Go to tool search tool center"                    
                    // Passes this form's type name and the duplicate flag, so the search screen
                    // knows which screen called it.
                    TWPanelFn.SearchTool(this, typeof(TWListViewFrm).Name, TlDuplicate);                    
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Windows raises Click before DoubleClick, so a double-click on a button area has already
        /// run that button's action. Here such areas return at once, and only a double-click on
        /// empty header space minimizes the form.
        /// </summary>
        private void TWheadpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[(int)MovRect.ShowTool].IsInside(x, y))
                {//Photographic images panel                    
                    return;
                }
                if (RectArray[(int)MovRect.Help].IsInside(x, y))
                {//"See help page"
                    return;
                }
                if (RectArray[(int)MovRect.ToolWall].IsInside(x, y))
                {//"See tool wall panels and tool statistic information"
                    return;
                }
                else if (RectArray[(int)MovRect.ToolSel].IsInside(x, y))
                {//"To select tools"
                    // Outside selection mode the select button does nothing, so a double-click
                    // there is treated like empty space and minimizes.
                    if (TlSelectedTxtBox.Visible)
                    {
                        return;
                    }
                    WindowState = FormWindowState.Minimized;
                }
                else if (RectArray[(int)MovRect.TlInfo].IsInside(x, y))
                {//"Tool search"
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Uses the event's own coordinates instead of GetCursoXY. The conditions match the click
        /// handler, so a hint appears only where a click would act.
        /// </summary>
        private void TWheadpanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;

                if (RectArray[(int)MovRect.ShowTool].IsInside(x, y))
                {//Photographic images panel
                    // When an area is matched but inactive in the current mode, no branch resets
                    // the cursor or tooltip, so the previous state stays until the mouse leaves
                    // the area.
                    if (TlSelectedTxtBox.Visible == false)
                    {
                        myFunctionModel.SetHandCursor(this);
                        myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Preview tool images");
                    }
                }
                else if (RectArray[(int)MovRect.Help].IsInside(x, y))
                {//"See help page"
                    if (TlSelectedTxtBox.Visible == false)
                    {
                        myFunctionModel.SetHandCursor(this);
                        myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "See help page");
                    }
                }

                else if (RectArray[(int)MovRect.ToolWall].IsInside(x, y))
                {//"See tool wall panels and tool statistic information"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "See tool wall panels and tool statistic information");
                }
                else if (RectArray[(int)MovRect.ToolSel].IsInside(x, y))
                {//"To select tools"
                    if (TlSelectedTxtBox.Visible)
                    {
                        myFunctionModel.SetHandCursor(this);
                        myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "To select tools");
                    }
                }
                else if (RectArray[(int)MovRect.TlInfo].IsInside(x, y))
                {//"Go to tool search tool center"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Go to tool search tool center");
                }
                else
                {
                    // Empty space clears the tooltip and restores the arrow cursor.
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Moves one panel forward and selects that panel's first tool. At the last panel it only
        /// reports that there is no further panel.
        /// </summary>
        private void NextFn()
        {
            if (TotalPanel > CurrtTwPanel)
            {
                CurrtTwPanel++;
                FreshTW();
            }
            else
            {
                MsgLab.Text = "It's already the last panel!";
            }
        }

        /// <summary>
        /// Moves one panel back; panel 1 is the lower limit.
        /// </summary>
        private void PrevFn()
        {
            if (CurrtTwPanel > 1)
            {
                CurrtTwPanel--;
                FreshTW();
            }
            else
            {
                MsgLab.Text = "It's already the first panel!";
            }
        }

        /// <summary>
        /// Shows the full description of the current row under the grid. Combined assembly
        /// descriptions carry a line break from the query, and the multiline box shows it. A
        /// missing row or value clears the box.
        /// </summary>
        private void ShowDesInMsgtxtBox()
        {
            if (dgv1.RowCount > 0 && dgv1.CurrentRow != null && dgv1[(int)WhatColContains.DesFullText, dgv1.CurrentRow.Index] != null
                && dgv1[(int)WhatColContains.DesFullText, dgv1.CurrentRow.Index].Value != null)
            {
                MessagetextBox1.Text = "Description: " + dgv1[(int)WhatColContains.DesFullText, dgv1.CurrentRow.Index].Value.ToString();
            }
            else
            {
                MessagetextBox1.Text = "";
            }
        }

        /// <summary>
        /// Jumps to the first tool of the current panel: panel 3 with TlCount 60 gives row index
        /// 120, which is tool 121. SetCurrentRow looks up that tool number, so this works after
        /// sorting too.
        /// </summary>
        private void FreshTW()
        {
            PanelNoLab.Text = CurrtTwPanel.ToString();
            int rowIndex = ((CurrtTwPanel - 1) * TlCount);
            SetCurrentRow(rowIndex + 1);
        }

        /// <summary>
        /// Handles Next, Prev and Exit only. Page up and down act through MouseDown, MouseUp and
        /// the timer instead of Click.
        /// </summary>
        private void TWRightpanel_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[(int)MovRect.NextTw].IsInside(x, y))
                {//"Go to next panel"
                    NextFn();
                }
                else if (RectArray[(int)MovRect.PrevTw].IsInside(x, y))
                {//"Go to previous panel"
                    PrevFn();
                }
                else if (RectArray[(int)MovRect.Exit].IsInside(x, y))
                {//"Close this window"
                    // In return mode, or when SAMasgnHdCMTl is set, the form returns through
                    // ReturnFn; otherwise it exits through ExitFn.
                    if (myFunctionModel.ChkIsReturnNotExit() || myStaticVar.SAMasgnHdCMTl)
                    {
                        // Asks for confirmation only when tools are still selected; any answer
                        // other than Yes leaves the form open with the selection intact.
                        if (TlSelectedList.Count > 0)
                        {
                            if (YesNoForm.Show() == DialogResult.Yes)
                            {
                                ReturnFn();
                            }
                        }
                        else
                        {
                            ReturnFn();
                        }
                    }
                    else
                    {
                        ExitFn();
                    }
                }  
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Shows a hand cursor and a hint over each right-panel button, including the page buttons
        /// that Click does not handle. Elsewhere it resets both.
        /// </summary>
        private void TWRightpanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;

                if (RectArray[(int)MovRect.NextTw].IsInside(x, y))
                {//"Go to next panel"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Go to next panel");
                }
                else if (RectArray[(int)MovRect.PrevTw].IsInside(x, y))
                {//"Go to previous panel"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Go to previous panel");
                }
                else if (RectArray[(int)MovRect.Exit].IsInside(x, y))
                {//"Close this window"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Close this window");
                }
                else if (RectArray[(int)MovRect.PgUp].IsInside(x, y))
                {//"Move page up"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Move page up");
                }
                else if (RectArray[(int)MovRect.PgDn].IsInside(x, y))
                {//"Move page down"
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Move page down");
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "");
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// A double-click over any right-panel button does nothing extra, because its Click has
        /// already run. Only empty space minimizes the form.
        /// </summary>
        private void TWRightpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[(int)MovRect.NextTw].IsInside(x, y))
                {//"Go to next panel"
                    return;
                }
                else if (RectArray[(int)MovRect.PrevTw].IsInside(x, y))
                {//"Go to previous panel"
                    return;
                }
                else if (RectArray[(int)MovRect.Exit].IsInside(x, y))
                {//"Close this window"
                    return;
                }
                else if (RectArray[(int)MovRect.PgUp].IsInside(x, y))
                {//"Move page up"
                    return;
                }
                else if (RectArray[(int)MovRect.PgDn].IsInside(x, y))
                {//"Move page down"
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Shared Click handler for the panel number, range labels and the transparent label over
        /// them. Input of zero or less is ignored without a message. Input above the total is
        /// rejected: 4 panels of 60 allow tools 1 to 240.
        /// </summary>
        private void SelTlNoLab_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                int rowToInput = InputTlNoFrm.Show(Location.X, Location.Y);
                int totTlCountInPanels = TotalPanel * TlCount;
                if (rowToInput > 0 && rowToInput <= totTlCountInPanels)
                {
                    SetCurrentRow(rowToInput);
                    // The panel is recomputed from the tool actually made current, which updates
                    // PanelNoLab and the range labels.
                    CalPanelByTn(myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, dgv1.CurrentRow.Index].Value));
                }
                else if (rowToInput > totTlCountInPanels)
                {
                    MsgLab.Text = "The tool number is out of range!";
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void SelTlNoLab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {                
                // Uses the sender so the same hint appears on whichever of the four labels is
                // under the mouse.
                myFunctionModel.ShowToolTipMsg(toolTip1, sender as Label, "Select a tool by entering a tool number");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// The order of steps matters: hit areas first, then mode, panel size, panel count, blank
        /// rows, data, and finally the panel for the restored row. If a step throws, the rest are
        /// skipped, but the finally block still loads the background and button images.
        /// </summary>
        private void TWListViewFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // Keeps the message label above the grid and panels so errors stay visible.
                MsgLab.BringToFront();
                // Selection mode depends on the owner's type name. From here on,
                // TlSelectedTxtBox.Visible serves as the selection-mode flag for every handler.
                if(Owner != null && Owner.GetType().Name == typeof(TlPlacement).Name)
                {
                    TlSelectedTxtBox.Visible = true;
                    TWheadpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TWSheadsel.jpg");
                }
                else
                {
                    TlSelectedTxtBox.Visible = false;
                    TWheadpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TWShead.jpg");
                }               
                // Must come before the grid is built, because IniDgvRows multiplies TotalPanel by
                // TlCount.
                SetTlCount();
                TotalPanel = myFunctionModel.GetPanels(myStaticVar.MachTlTypeChosen);                
                // Blank rows must exist before ReadDataFrmDB, which writes to them by index and
                // cannot add rows.
                IniDgvRows();
                ReadDataFrmDB();
                TWPanelFn.ShowMachLab(MachGrpName);
                // The port is opened later, in Activated, when the scanner is switched on.
                myFunctionModel.IniScannerPort(serialPort1, MsgLab);
                // Needs a current row; with an empty grid this throws and the message ends up in
                // MsgLab.
                CalPanelByTn(myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, dgv1.CurrentRow.Index].Value));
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
        /// Creates one blank row per slot, with row index i holding tool i+1. Slots missing from
        /// the database therefore stay as numbered empty rows, with a zero diameter and length and
        /// an empty image that CellPainting draws as the empty picture. With no panels the grid is
        /// left as it is.
        /// </summary>
        private void IniDgvRows()
        {
            int totTlCountInPanels = TotalPanel * TlCount;
            if (TotalPanel > 0)
            {
                // Clears any earlier rows so refilling never duplicates slots.
                dgv1.RowCount = 0;
                for (int i = 0; i < totTlCountInPanels; i++)
                {
                    dgv1.RowCount++;
                    dgv1[(int)WhatColContains.TlTpTn, i].Value = myConvertor.ToString(i + 1);
                    dgv1[(int)WhatColContains.ImageToBeShown, i].Value = "";
                    dgv1[(int)WhatColContains.NameToBeShown, i].Value = "";
                    dgv1[(int)WhatColContains.DiaToBeShown, i].Value = myConvertor.ToDecimal(0);
                    dgv1[(int)WhatColContains.LenToBeShown, i].Value = myConvertor.ToDecimal(0);
                    dgv1[(int)WhatColContains.MasterTlAlias, i].Value = "";
                    dgv1[(int)WhatColContains.ShankToBeShown, i].Value = "";
                    dgv1[(int)WhatColContains.DesFullText, i].Value = "";
                    dgv1[(int)WhatColContains.UseStatus, i].Value = "";
                    // The hidden integer key used for every lookup and for sorting. The visible
                    // first column can later hold text such as "12 (ID)".
                    dgv1[(int)WhatColContains.IntegerTn, i].Value = i + 1;
                    dgv1[(int)WhatColContains.NotRtnCNCID, i].Value = "";
                    // In selection mode, dark grey in the first column marks a tool as unselected;
                    // ToggleFirstCol uses that colour to decide whether to select or deselect.
                    if (TlSelectedTxtBox.Visible)
                    {
                        dgv1[(int)WhatColContains.TlTpTn, i].Style.BackColor = Color.DarkGray;
                        dgv1[(int)WhatColContains.TlTpTn, i].Style.SelectionBackColor = Color.DarkGray;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the selection of the tool in row i. Empty tools and holders are always refused.
        /// Then come the duplicate check when TlDuplicate is set, or a same-tool check by kind when
        /// it is not: 3 means a BinTool assembly, 2 a CMTool assembly, anything else a master tool
        /// or alias. After that the first-column colour decides between selecting and deselecting.
        /// </summary>
        private void ToggleFirstCol(int i)
        {
            //i is the row index in the dgv which starts with 0                
            int tlno = myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, i].Value);      
            // The shared tool array is indexed by tool number minus one, so it needs an entry for
            // every slot in the grid.
            Tool selTool = TWformObject.Instance.tool[tlno - 1];

            string selTpStatus = selTool.UseStatus;
            if (selTpStatus.Equals("Empty"))
            {
                MsgLab.Text = "It's an empty tool!";
                return;
            }
            else if (selTool.TlHdAsmby == 1)
            {
                MsgLab.Text = "It's a tool holder!";
                return;
            }
            else if (TlDuplicate && TWPanelFn.ChkSameTlDuplicated(tlno))
            {
                MessageBox.Show("The tool is already in the machine or selected!");
                return;
            }
            else
            {
                int SelTn;                               
                if (selTool.TlHdAsmby == 3)
                {
                    if (!TlDuplicate && TWPanelFn.ChkBinOrCMTlAsmblyHasBeenSelected(tlno, out SelTn, "BinTool"))
                    {
                        MessageBox.Show("The same tool [" + SelTn.ToString() + "] is already in the machine or selected!");
                        return;
                    }
                }
                else if (selTool.TlHdAsmby == 2)
                {
                    if (!TlDuplicate && TWPanelFn.ChkBinOrCMTlAsmblyHasBeenSelected(tlno, out SelTn, "CMTool"))
                    {
                        MessageBox.Show("The same tool [" + SelTn.ToString() + "] is already in the machine or selected!");
                        return;
                    }
                }
                else
                {                    
                    if (!TlDuplicate && TWPanelFn.ChkMasterOrAliasTlHasBeenSelected(tlno, out SelTn))
                    {
                        MessageBox.Show("The same tool [" + SelTn.ToString() + "] is already in the machine or selected!");
                        return;
                    }
                }
                // Dark grey means unselected, so this branch selects. Any other colour means the
                // tool is selected and falls to the deselect branch below.
                if (dgv1[(int)WhatColContains.TlTpTn, i].Style.BackColor == Color.DarkGray)
                {
                    // Only a tool with status OK is selected directly. Any other status goes
                    // through the check and dialog below.
                    if (selTpStatus.Equals("OK"))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, (int)WhatColContains.TlTpTn, i,
                            MyColor.TlRmvdBkColor, MyColor.TlRmvdBkColor);
                        if (!TlSelectedList.Contains(tlno))
                        {
                            TlSelectedList.Add(tlno);
                        }
                        ShowTlSelected();
                    }
                    else
                    {
                        if (selTpStatus.StartsWith("M"))
                        {
                            int startIndex = selTpStatus.IndexOf("M");
                            int endIndex = selTpStatus.IndexOf("T");
                            // Takes the characters between the leading M and the first T as a
                            // machine number: for "M3T12", startIndex 0 and endIndex 2 give
                            // Substring(1, 1) = "3". A tool already in this machine is refused.
                            int MachNoFrSt = myConvertor.ToInt32(selTpStatus.Substring(startIndex + 1, endIndex - startIndex - 1));
                            if (MachNoFrSt == TTBaseFrm.MachNo)
                            {
                                MessageBox.Show("This tool [" + tlno.ToString() + "] is already in the machine!");
                                return;
                            }
                        }
                        // The dialog may return a different tool number, and that tool is the one
                        // selected. A result of zero or less means no choice was made, and nothing
                        // changes.
                        AvailableTlFrm atform = new AvailableTlFrm();
                        atform.TlNumber = tlno;
                        atform.ShowDialog();
                        if (atform.TlSelected > 0)
                        {
                            if (TlDuplicate && TWPanelFn.ChkSameTlDuplicated(atform.TlSelected))
                            {
                                MessageBox.Show("This tool [" + tlno.ToString() + "] is already in the machine!");
                                return;
                            }
                            // Moves the current row to the chosen tool, so the colour is set on
                            // dgv1.CurrentRow rather than on row i.
                            SetCurrentRow(atform.TlSelected);                            
                            CalPanelByTn(atform.TlSelected);
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, (int)WhatColContains.TlTpTn, dgv1.CurrentRow.Index,
                                MyColor.TlRmvdBkColor, MyColor.TlRmvdBkColor);
                            if (!TlSelectedList.Contains(atform.TlSelected))
                            {
                                TlSelectedList.Add(atform.TlSelected);
                            }
                            ShowTlSelected();
                        }
                        atform.Dispose();
                    }
                }
                else
                {
                    // Deselecting restores the grey marker and removes the number from the list if
                    // it is there.
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, (int)WhatColContains.TlTpTn, i, Color.DarkGray, Color.DarkGray);
                    if (TlSelectedList.Contains(tlno))
                    {
                        TlSelectedList.Remove(tlno);
                    }
                    ShowTlSelected();
                }
            }
        }

        /// <summary>
        /// Rebuilds the selection text from the whole list in list order, separated by commas.
        /// Assemblies (kinds 2 and 3) add their assigned tool ID in brackets, so [5, 12] with 12 an
        /// assembly assigned A1 shows "5,12(A1)".
        /// </summary>
        private void ShowTlSelected()
        {
            TlSelectedTxtBox.Text = string.Empty;
            for (int i = 0; i < TlSelectedList.Count; i++)
            {
                int tlno = TlSelectedList[i];                
                Tool tlInfo = TWformObject.Instance.tool[tlno - 1];
                if (tlInfo.TlHdAsmby == 3 || tlInfo.TlHdAsmby == 2)
                {
                    if (TlSelectedTxtBox.Text != string.Empty)
                    {
                        TlSelectedTxtBox.Text += ("," + tlno.ToString() + "(" + tlInfo.AsgndTlID + ")");
                    }
                    else
                    {
                        TlSelectedTxtBox.Text = tlno.ToString() + "(" + tlInfo.AsgndTlID + ")";
                    }
                }
                else
                {
                    if (TlSelectedTxtBox.Text != string.Empty)
                    {
                        TlSelectedTxtBox.Text += ("," + tlno.ToString());
                    }
                    else
                    {
                        TlSelectedTxtBox.Text = tlno.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the blank rows with one query over four row sources that share one column layout:
        /// plain tools, CMTool assemblies, BinTool assemblies and holders, all keyed by tool number
        /// Tn. Each result row goes to grid row Tn-1, so a Tn outside 1 to RowCount throws and
        /// stops Load. When two sources give the same Tn, the later row read overwrites the earlier
        /// one.
        /// </summary>
        private void ReadDataFrmDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder SbSelect = new StringBuilder();
                // Column order matters because the reader is read by position 0 to 10 below; every
                // part of the UNION must keep this order.
                SbSelect.AppendLine("SELECT [T].[ToolNum] AS [Tn], CONVERT(nvarchar(50), [T].[ToolNum]) AS [TnStr],[T].[Picture],[T].[Name],[T].[Dia],[T].[Length],[T].[Alias],[Shk].[Type],[Shk].[Value],[T].[Description],[T].[UseStatus]");                
                SbSelect.AppendLine("FROM [dbo].[Tool] AS [T]");
                SbSelect.AppendLine("LEFT JOIN [dbo].[TlHdShankType] AS [Shk]");
                SbSelect.AppendLine("ON [T].[ToolID] = [Shk].[ToolID]");                
                SbSelect.AppendLine("WHERE [T].[MachTlType] = @MachTlType");

                SbSelect.AppendLine("UNION");

                // Assembly rows show the tool number followed by the assigned tool ID in brackets,
                // and join the tool and holder descriptions with a line break.
                SbSelect.AppendLine("SELECT [TH].[TlNum] AS [Tn], CONVERT(nvarchar(50), [TH].[TlNum]) + ' (' + [CT].[ToolID]+ ')' AS [TnStr],[CT].[Picture],[CT].[Name],[CT].[Dia],[TA].[Length],[TH].[Alias],[CTShk].[Type],[CTShk].[Value],([CT].[Description] + '\r\n' +[TH].[Description]) AS [Description],[TA].[UseStatus]");                
                SbSelect.AppendLine("FROM [dbo].[TlAssembly] AS [TA], [dbo].[TlHolder] AS [TH], [dbo].[CMTool] AS [CT]");
                SbSelect.AppendLine("LEFT JOIN [dbo].[CMTlShankType] AS [CTShk]");
                SbSelect.AppendLine("ON [CT].[ToolID] = [CTShk].[ToolID]");                
                // Assemblies are matched by holder IDs that begin with the machine tool type,
                // while plain tools and holders need an exact match.
                SbSelect.AppendLine("WHERE [TA].[TlHdID] = [TH].[TlHdID] AND [TA].[CMTlID] = [CT].[ToolID] AND [TA].[TlHdID] LIKE @MachTlType + '%'");

                SbSelect.AppendLine("UNION");

                SbSelect.AppendLine("SELECT [TH].[TlNum] AS [Tn], CONVERT(nvarchar(50), [TH].[TlNum]) + ' (' + [BT].[ToolID]+ ')' AS [TnStr],[BT].[Picture],[BT].[Name],[BT].[Dia],[TA].[Length],[TH].[Alias],[BTShk].[Type],[BTShk].[Value],([BT].[Description] + '\r\n' +[TH].[Description]) AS [Description],[TA].[UseStatus]");                
                SbSelect.AppendLine("FROM [dbo].[TlAssembly] AS [TA], [dbo].[TlHolder] AS [TH], [dbo].[BinTool] AS [BT]");
                SbSelect.AppendLine("LEFT JOIN [dbo].[BinTlShankType] AS [BTShk]");
                SbSelect.AppendLine("ON [BT].[ToolID] = [BTShk].[ToolID]");                
                SbSelect.AppendLine("WHERE [TA].[TlHdID] = [TH].[TlHdID] AND [TA].[CMTlID] = [BT].[ToolID] AND [TA].[TlHdID] LIKE @MachTlType + '%'");

                SbSelect.AppendLine("UNION");

                // Holders have no diameter or length, so literal '0' values fill those positions.
                SbSelect.AppendLine("SELECT [TH].[TlNum] AS [Tn], CONVERT(nvarchar(50), [TH].[TlNum]) AS [TnStr],[TH].[Picture],[TH].[Name],'0','0',[TH].[Alias],[HdShk].[Type],[HdShk].[Value],[TH].[Description],[TH].[UseStatus]");                
                SbSelect.AppendLine("FROM [dbo].[TlHolder] AS [TH]");
                SbSelect.AppendLine("LEFT JOIN [dbo].[HdShankType] AS [HdShk]");
                SbSelect.AppendLine("ON [TH].[ToolGroup] = [HdShk].[TlHdID]");                
                SbSelect.AppendLine("WHERE [TH].[MachTlType] = @MachTlType");

                SbSelect.AppendLine("ORDER BY [Tn] ASC");
                
                SqlCommand Cmd = conn.CreateCommand();
                Cmd.CommandText = SbSelect.ToString();
                // A null machine tool type is sent as an empty string, because a null parameter
                // value is not accepted by SqlCommand.
                Cmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? string.Empty);
                conn.Open();                
                using (SqlDataReader reader = Cmd.ExecuteReader())
                {
                
                    while (reader.Read())
                    {
                        int resultSetTnInt = myConvertor.ToInt32(reader[0]);
                        // Converts the one-based tool number into the row index set up by
                        // IniDgvRows.
                        int tlno = resultSetTnInt - 1;                        
                        dgv1[(int)WhatColContains.TlTpTn, tlno].Value = myConvertor.ToString(reader[1]);
                        dgv1[(int)WhatColContains.ImageToBeShown, tlno].Value = myConvertor.ToString(reader[2]);
                        dgv1[(int)WhatColContains.NameToBeShown, tlno].Value = myConvertor.ToString(reader[3]);
                        dgv1[(int)WhatColContains.DiaToBeShown, tlno].Value = myConvertor.ToDecimal(reader[4]);
                        dgv1[(int)WhatColContains.LenToBeShown, tlno].Value = myConvertor.ToDecimal(reader[5]);
                        dgv1[(int)WhatColContains.MasterTlAlias, tlno].Value = myConvertor.ToString(reader[6]);
                        // Shank type 2 shows "MT" plus the whole-number value, for example value 3
                        // gives "MT3". Type 1 shows "Straight" and the diameter on a second line,
                        // and any other code shows nothing.
                        int shank = myConvertor.ToInt32(reader[7]);
                        string shankText;
                        if (shank == 2)
                        {
                            shankText = "MT" + myConvertor.ToInt32(reader[8]).ToString();
                        }
                        else if (shank == 1)
                        {
                            shankText = "Straight\nDia = " + myConvertor.ToDecimal(reader[8]).ToString();
                        }
                        else
                        {
                            shankText = "";
                        }
                        dgv1[(int)WhatColContains.ShankToBeShown, tlno].Value = shankText;
                        dgv1[(int)WhatColContains.DesFullText, tlno].Value = myConvertor.ToString(reader[9]);
                        dgv1[(int)WhatColContains.UseStatus, tlno].Value = myConvertor.ToString(reader[10]);
                        // Only "In Tray" rows make an extra single-field query for the CNCID in
                        // NotReturnedTl. CellPainting later draws that ID in the status cell.
                        if (reader[10].ToString().Equals("In Tray"))
                        {
                            Tool tlInfo = TWformObject.Instance.tool[resultSetTnInt - 1];
                            dgv1[(int)WhatColContains.NotRtnCNCID, tlno].Value = SQLFunctions.SelectOneField(
                                SQLFunctions.CmdSelect("NotReturnedTl", "CNCID", "ToolID", tlInfo.ToolID), myStaticVar.ConnStrTWMDB).ToString();
                        }
                    }
                    reader.Close();
                }
                conn.Close();
            }
            // Returns to the tool that was current before this form was last used, or tool 1 when
            // that number is out of range.
            SetCurrentRow(oldSelTn);
        }

        /// <summary>
        /// Any tool number outside 1..RowCount falls back to tool 1. The row used is the one whose
        /// hidden IntegerTn column holds the tool number, so it stays correct after sorting.
        /// </summary>
        private void SetCurrentRow(int tn)
        {
            if (tn <= 0 || tn > dgv1.RowCount)
            {
                tn = 1;
            }
            // Starts from the unsorted position of the tool, then scans the hidden tool-number
            // column so the right row is found after any sort.
            int row = tn - 1;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, i].Value) == tn)
                {
                    row = i;
                    break;
                }
            }
            dgv1.CurrentCell = dgv1[(int)WhatColContains.TlTpTn, row];
            // Scrolls so the chosen row is the first one shown.
            dgv1.FirstDisplayedCell = dgv1.CurrentCell;
            SetOldSelTn();
        }

        /// <summary>
        /// Sets TlCount. Only the Hardware buy type with taper "40" or "30" can get 160, and then
        /// only when TWType is not "Kern". Every other case gets 60.
        /// </summary>
        private void SetTlCount()
        {
            if (myFunctionModel.GetBuyType() == "Hardware")
            {
                string cmd = SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", myStaticVar.MachTlTypeChosen);
                string temp = myConvertor.ToString(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));
                if (temp == "40" || temp == "30")
                {
                    string twType = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "TWType", "MachTlType", myStaticVar.MachTlTypeChosen),
                        myStaticVar.ConnStrTWMDB).ToString();
                    if (twType.Equals("Kern"))
                    {
                        TlCount = C60;
                    }
                    else
                    {
                        TlCount = C160;
                    }
                }
                else
                {//Mill 50 HSK,BT because C is depandent to the panel size of the equipment which is the same no matter it is mill,drill,lathe etc.
                    TlCount = C60;
                }
            }
            else
            {
                TlCount = C60;               
            }
        }

        /// <summary>
        /// Picks the right-panel background by machine tool type code; an unknown code keeps the
        /// current background. The button image loaded at the end is needed by every image-cell
        /// paint.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                if (myStaticVar.MachTlTypeChosen.Equals("MA"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-A.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MB"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-B.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MD"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-D.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("ME"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-E.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MF"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-F.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MG"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-G.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MH"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-H.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MK"))
                {
                    TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-K.jpg");
                }
                bttn1Img = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\bttn2.jpg");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Updates the stored tool and panel first, even for header clicks (row index below zero),
        /// then acts on the clicked cell. The first column toggles selection only in selection
        /// mode.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                SetOldSelTn();
                CalPanelByTn(myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, dgv1.CurrentRow.Index].Value));
                if (e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex == (int)WhatColContains.TlTpTn)
                {
                    if (TlSelectedTxtBox.Visible)
                    {
                        ToggleFirstCol(e.RowIndex);
                    }
                }

                // Grid column positions from the designer: 1 is Image and 8 is Status.
                // dgv1_CellMouseMove uses the same literal positions.
                const int imageCol = 1;
                const int statusCol = 8;
                if (e.ColumnIndex == imageCol || e.ColumnIndex == statusCol)
                {//Photo or status
                    if (TlSelectedTxtBox.Visible)
                    {
                        MsgLab.Text = msgTlSel;
                        return;
                    }

                    // Takes the tool number from the clicked row's hidden key, then sets it as the
                    // chosen tool before the tool-data handler runs.
                    int selectedTn = myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, e.RowIndex].Value);

                    myStaticVar.TlNumChosen = selectedTn;
                    TWPanelFn.ToolDataEvent(false, null, selectedTn, TWformObject.Instance.tool, this, serialPort1, MsgLab,
                        this.GetType().Name,TlDuplicate);                    
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Paints the image and status columns by hand. The default cell is painted first, then
        /// pictures on top, and setting Handled stops the grid from painting over them.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                const int imgcol = (int)WhatColContains.ImageToBeShown;
                const int statuscol = (int)WhatColContains.UseStatus;

                // Insets in pixels. For a 65×65 cell the button goes at (1,1) with size 62×62, and
                // the tool image at (6,6) with size 52×52.
                const int margin = 6;
                const int margin2 = 1;
                const int margin3 = 2;
                if (e.RowIndex < 0)
                {
                    return;
                }
                else
                {
                    if (e.ColumnIndex == imgcol)
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        if (e.RowIndex <= dgv1.RowCount - 1 && dgv1[imgcol, e.RowIndex].Value != null && dgv1[imgcol, e.RowIndex].Value.ToString() != "")
                        {
                            string imageToShow = dgv1[imgcol, e.RowIndex].Value.ToString();
                            // The tool image is loaded from its path on every paint of the cell.
                            Image tlImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(imageToShow));

                            e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + margin2, e.CellBounds.Top + margin2,
                                e.CellBounds.Width - margin3 - margin2, e.CellBounds.Height - margin3 - margin2);
                            e.Graphics.DrawImage(tlImage, e.CellBounds.Left + margin, e.CellBounds.Top + margin,
                                e.CellBounds.Width - margin * 2 - margin2, e.CellBounds.Height - margin * 2 - margin2);
                        }
                        else if (dgv1[imgcol, e.RowIndex].Value.ToString() == "")
                        {
                            Image emptyImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Empty40.jpg");
                            e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + margin2, e.CellBounds.Top + margin2,
                                e.CellBounds.Width - margin3 - margin2, e.CellBounds.Height - margin3 - margin2);
                            e.Graphics.DrawImage(emptyImage, e.CellBounds.Left + margin, e.CellBounds.Top + margin,
                                e.CellBounds.Width - margin * 2 - margin2, e.CellBounds.Height - margin * 2 - margin2);
                        }
                        e.Handled = true;
                    }

                    if (e.ColumnIndex == statuscol)
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        Image statusImage = null;

                        int resultSetTn = myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, e.RowIndex].Value);
                        Tool tlInfo = TWformObject.Instance.tool[resultSetTn - 1];
                        string useStatus = dgv1[statuscol, e.RowIndex].Value.ToString();
                        string strVal = dgv1[(int)WhatColContains.MasterTlAlias, e.RowIndex].Value.ToString();
                        // The status picture depends on the kind of tool: assemblies (2 or 3),
                        // holders (1), and all other tools.
                        if (tlInfo.TlHdAsmby == 3 || tlInfo.TlHdAsmby == 2)
                        {
                            statusImage = tlInfo.GetAssemblyTlStatusImg(useStatus, strVal);
                        }
                        else if (tlInfo.TlHdAsmby == 1)
                        {
                            statusImage = tlInfo.GetHolderStatusImg(useStatus, strVal);
                        }
                        else
                        {
                            statusImage = tlInfo.GetTlStatusImg(useStatus, strVal);
                        }

                        // With no status picture, Handled stays false and the grid's own painting
                        // is used.
                        if (statusImage != null)
                        {
                            e.Graphics.DrawImage(statusImage, e.CellBounds.Left + margin2, e.CellBounds.Top + margin2,
                                e.CellBounds.Width - margin2 * 3, e.CellBounds.Height - margin2 * 3);
                            SolidBrush DesBrush = new SolidBrush(Color.Black);
                            // The text is centred by halving the cell and the measured text: a
                            // 65-wide cell with 30-pixel text starts at Left + 32 - 15 = Left +
                            // 17.
                            if (useStatus.StartsWith("M"))
                            {
                                e.Graphics.DrawString(useStatus, dgv1.Font, DesBrush,
                                e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(useStatus, dgv1.Font).Width / 2,
                                e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(useStatus, dgv1.Font).Height / 2);
                            }
                            else if (useStatus.Equals("In Tray"))
                            {
                                string CNCID = dgv1[(int)WhatColContains.NotRtnCNCID, e.RowIndex].Value.ToString();
                                e.Graphics.DrawString(CNCID, dgv1.Font, DesBrush,
                                e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(CNCID, dgv1.Font).Width / 2,
                                e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(CNCID, dgv1.Font).Height / 2);
                            }
                            e.Handled = true;
                        }                     
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void dgv1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                /*If you click a different column header for the first time in the DataGridView, 
                sorting takes place by that column in ascending order.*/
                if (e.ColumnIndex == dgv1.Columns[TlID.Name].Index)
                {
                    if (cmtlSortDir == ListSortDirection.Ascending)
                    {
                        cmtlSortDir = ListSortDirection.Descending;
                    }
                    else
                    {
                        cmtlSortDir = ListSortDirection.Ascending;
                    }
                    dgv1.Sort(dgv1.Columns[IntegerTlNo.Name], cmtlSortDir);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void dgv1_CurrentCellChanged(object sender, EventArgs e)
        {
            ShowDesInMsgtxtBox();
        }

        /// <summary>
        /// Re-records the current tool after the rows are reordered.
        /// </summary>
        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {
                SetOldSelTn();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Moves one row up in display order and keeps the same column. At the top it clears the
        /// held flag, so the timer stops moving. It then refreshes the description, the stored tool
        /// and the panel.
        /// </summary>
        private void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int rowindex = dgv1.CurrentRow.Index;
                if (rowindex >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, rowindex - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
                ShowDesInMsgtxtBox();
                SetOldSelTn();
                CalPanelByTn(myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, dgv1.CurrentRow.Index].Value));
            }
        }

        /// <summary>
        /// Same as Up, one row down, ending at the last row.
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int rowindex = dgv1.CurrentRow.Index;
                int next = rowindex + 1;
                if (dgv1.RowCount > next)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, next];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
                ShowDesInMsgtxtBox();
                SetOldSelTn();
                CalPanelByTn(myConvertor.ToInt32(dgv1[(int)WhatColContains.IntegerTn, dgv1.CurrentRow.Index].Value));
            }
        }

        /// <summary>
        /// Runs every 50 ms while enabled and moves one row per tick in the held direction.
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
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Starts repeating on a page button and keeps the other flag cleared. The first move comes
        /// on the first tick, 50 ms after the press. A press anywhere else stops the timer.
        /// </summary>
        private void TWRightpanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;
                if (RectArray[(int)MovRect.PgUp].IsInside(x, y))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[(int)MovRect.PgDn].IsInside(x, y))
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

        private void TWRightpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;
                // Stopping the timer first makes any release end the repeat, even outside the
                // button. A flag left set is reset by the next MouseDown.
                timer1.Enabled = false;
                if (RectArray[(int)MovRect.PgUp].IsInside(x, y))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[(int)MovRect.PgDn].IsInside(x, y))
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Shows the range of tools in the current panel: panel 2 with TlCount 160 gives 161 to
        /// 320. It reads CurrtTwPanel, not the label text, so that field must be updated before the
        /// label.
        /// </summary>
        private void PanelNoLab_TextChanged(object sender, EventArgs e)
        {
            int ParStRow = (CurrtTwPanel - 1) * TlCount + 1;
            int ParEndRow = ParStRow + TlCount - 1;
            TlNoStartLab.Text = ParStRow.ToString();
            TlNoEndLab.Text = ParEndRow.ToString();
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so the scan handling and any error
        /// message both go through RunOnUI. The culture change affects only this thread.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                // ReadLine waits for a full line; Trim removes surrounding whitespace and any
                // carriage return before the scan is handled.
                string ss = serialPort1.ReadLine().Trim();
                RunOnUI(() => TWPanelFn.HandleScanData(ss, null, this, serialPort1, MsgLab, this.GetType().Name, TlDuplicate));
            }
            catch (Exception er)
            {
                RunOnUI(delegate { MsgLab.Text = er.Message; });
            }
        }

        /// <summary>
        /// Runs on every activation, not only the first, so the port is opened again each time this
        /// form comes back to the front with the scanner on.
        /// </summary>
        private void TWListViewFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                if (TWformObject.Instance.Scanner.SetOn)
                {
                    myFunctionModel.OpenSerialPort(serialPort1);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Resets to the arrow on each move, then sets the hand only over image and status
                // cells in data rows.
                Cursor = Cursors.Arrow;
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 1 && e.RowIndex <= dgv1.RowCount)
                {
                    Rectangle rect = dgv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    // e.Y is relative to the cell, so this check is just 0 < e.Y < cell height. A
                    // cell that is not displayed gives an empty rectangle, and the check fails.
                    if (e.Y + rect.Top > rect.Top && e.Y + rect.Top < rect.Bottom)
                    {
                        Cursor = Cursors.Hand;
                    }
                }
                else if (e.ColumnIndex == 8 && e.RowIndex <= dgv1.RowCount)
                {
                    Cursor = Cursors.Hand;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        #endregion


    }
}
