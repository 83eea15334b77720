/*
 * A paged tool-wall window shows 60 tool buttons per panel for the machine type in
 * myStaticVar.MachTlTypeChosen, and the user steps through panels, searches tools or picks one by
 * number or barcode scan. Clicks on the header and right-hand image panels are hit-tested against
 * the RectArray rectangles to choose an action. FreshTW is the single redraw path: it sets the
 * panel label, writes the first tool number into TWlab1, whose TextChanged handler fills the other
 * row labels and TWlab12, and then renders the buttons through TWPanelFn.TlStatusFlag. Static
 * fields remember the last panel for each machine type across instances, restored on Load and
 * saved on FormClosing. A serial port scanner is opened on activation and closed when the form
 * closes.
 */
namespace CaldeVo.ToolStatus
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO.Ports;
    using CaldeVo.Common;
    using CaldeVo.Settings;



    public class TW50 : MyBaseForm
    {
        /// <summary>
        /// TlShowRect, HelpRect, PicTgleRect, TlSrchRect and TlWallRect are hit-tested in
        /// TWheadpanel coordinates; NextRect through DnRect are hit-tested in TWRightpanel
        /// coordinates.
        /// </summary>
        MyRectangle TlShowRect = new MyRectangle(5, 4, 104, 80);
        MyRectangle HelpRect = new MyRectangle(139, 8, 73, 74);
        MyRectangle PicTgleRect = new MyRectangle(675, 12, 94, 64);
        MyRectangle TlSrchRect = new MyRectangle(803, 4, 112, 80);
        MyRectangle NextRect = new MyRectangle(26, 207, 70, 92);
        MyRectangle PrevRect = new MyRectangle(26, 308, 70, 92);
        MyRectangle ExitRect = new MyRectangle(28, 423, 74, 141);
        MyRectangle UpRect = new MyRectangle(28, 585, 70, 80);
        MyRectangle DnRect = new MyRectangle(28, 670, 70, 80);
        MyRectangle TlWallRect = new MyRectangle(250, 16, 391, 63);

        /// <summary>
        /// Index order is fixed by myInitial: 0 TlShow, 1 Help, 2 PicTgle, 3 TlSrch, 4 Next, 5
        /// Prev, 6 Exit, 7 Up, 8 Dn, 9 TlWall; the click, mouse-move and double-click handlers
        /// address the rectangles by these indices.
        /// </summary>
        MyRectangle[] RectArray;
        /// <summary>
        /// Number of tool buttons on one panel; it sets the first tool number of a panel, the
        /// highest valid tool number (TotalPanel * TlCount) and the size passed to SelPanelFrm.
        /// </summary>
        private const int TlCount = 60;
        private Button[] BttnArray = new Button[TlCount];
        /// <summary>
        /// Static, so they are shared by every TW50 instance: CurrtTwPanel is the 1-based panel on
        /// screen, and each ori..currPage keeps the last panel used for one machine type so
        /// reopening the form returns to it.
        /// </summary>
        private static int CurrtTwPanel = 1, 
                           oriMAcurrPage = 1, oriMBcurrPage = 1, oriMDcurrPage = 1, oriMEcurrPage = 1, oriMFcurrPage = 1, oriMGcurrPage = 1, oriMHcurrPage = 1, oriMKcurrPage = 1;
        /// <summary>
        /// Panel count for the chosen machine type; it stays 0 until Load runs, and NextFn refuses
        /// to advance past it.
        /// </summary>
        private int TotalPanel;
        /// <summary>
        /// Passed unchanged to the search, tool-data and scan handlers; only the second constructor
        /// sets it.
        /// </summary>
        private bool TlDuplicate = false;



        #region user-defined functions
        #region 1. form constructor
        public TW50()
        {
            try
            {
                InitializeComponent();
                // This is a static property, so it switches off the cross-thread check for all
                // controls in the process, not only for this form.
                Control.CheckForIllegalCrossThreadCalls = false;
                // Must run after InitializeComponent, because the TN buttons are null until the
                // designer code creates them.
                IniBttnArray();
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        /// <summary>
        /// Same as the default constructor except that it records the duplicate-tool flag for the
        /// later handlers.
        /// </summary>
        public TW50(bool TlDuplicate)
        {
            try
            {
                InitializeComponent();
                this.TlDuplicate = TlDuplicate;
                Control.CheckForIllegalCrossThreadCalls = false;
                IniBttnArray();
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region 2. CreateParams
        /// <summary>
        /// Adds the composited extended style so Windows paints the form and its children
        /// double-buffered, which keeps the 60 image buttons from flickering on redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #region 3. function for IniBttnArray
        /// <summary>
        /// Slot i holds button TN(i+1), so BttnArray[0] is TN1 and BttnArray[59] is TN60;
        /// TlStatusFlag receives this array, so the order has to follow the button numbering.
        /// </summary>
        private void IniBttnArray()
        {
            BttnArray[0] = this.TN1; BttnArray[1] = this.TN2; BttnArray[2] = this.TN3; BttnArray[3] = this.TN4; BttnArray[4] = this.TN5; BttnArray[5] = this.TN6; BttnArray[6] = this.TN7; BttnArray[7] = this.TN8; BttnArray[8] = this.TN9; BttnArray[9] = this.TN10;
            BttnArray[10] = this.TN11; BttnArray[11] = this.TN12; BttnArray[12] = this.TN13; BttnArray[13] = this.TN14; BttnArray[14] = this.TN15; BttnArray[15] = this.TN16; BttnArray[16] = this.TN17; BttnArray[17] = this.TN18; BttnArray[18] = this.TN19; BttnArray[19] = this.TN20;
            BttnArray[20] = this.TN21; BttnArray[21] = this.TN22; BttnArray[22] = this.TN23; BttnArray[23] = this.TN24; BttnArray[24] = this.TN25; BttnArray[25] = this.TN26; BttnArray[26] = this.TN27; BttnArray[27] = this.TN28; BttnArray[28] = this.TN29; BttnArray[29] = this.TN30;
            BttnArray[30] = this.TN31; BttnArray[31] = this.TN32; BttnArray[32] = this.TN33; BttnArray[33] = this.TN34; BttnArray[34] = this.TN35; BttnArray[35] = this.TN36; BttnArray[36] = this.TN37; BttnArray[37] = this.TN38; BttnArray[38] = this.TN39; BttnArray[39] = this.TN40;
            BttnArray[40] = this.TN41; BttnArray[41] = this.TN42; BttnArray[42] = this.TN43; BttnArray[43] = this.TN44; BttnArray[44] = this.TN45; BttnArray[45] = this.TN46; BttnArray[46] = this.TN47; BttnArray[47] = this.TN48; BttnArray[48] = this.TN49; BttnArray[49] = this.TN50;
            BttnArray[50] = this.TN51; BttnArray[51] = this.TN52; BttnArray[52] = this.TN53; BttnArray[53] = this.TN54; BttnArray[54] = this.TN55; BttnArray[55] = this.TN56; BttnArray[56] = this.TN57; BttnArray[57] = this.TN58; BttnArray[58] = this.TN59; BttnArray[59] = this.TN60;
        }
        #endregion

        #region 4. function for myInitial
        private void myInitial()
        {
            // The order here defines the indices used by every hit test; inserting or reordering
            // an entry shifts the meaning of RectArray[n] in all handlers.
            RectArray = new MyRectangle[] { TlShowRect, HelpRect, PicTgleRect, TlSrchRect, NextRect, PrevRect, ExitRect, UpRect, DnRect, TlWallRect };
            // Passed by ref, so Co_ordinateInitial can adjust the rectangles or replace the array
            // before any hit test reads it.
            myFunctionModel.Co_ordinateInitial(ref this.RectArray);
        }
        #endregion

        #region 5. function for SetBkgImage
        /// <summary>
        /// Runs from Load's finally block, so the backgrounds are loaded even when an earlier load
        /// step throws.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                TWheadpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TWhead.jpg");
                // A machine type matching none of these codes leaves TWRightpanel without a
                // background image, while the header and button panel images still load.
                if (myStaticVar.MachTlTypeChosen.Equals("MA"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-A.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("MB"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-B.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("MD"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-D.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("ME"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-E.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("MF"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-F.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("MG"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-G.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("MH"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-H.jpg");
                else if (myStaticVar.MachTlTypeChosen.Equals("MK"))
                    TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-K.jpg");
                holdTlImgPanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW50.jpg");
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region 8. function for SetOricurrPage
        /// <summary>
        /// Called on FormClosing to store the panel on screen under the current machine type; an
        /// unknown type stores nothing.
        /// </summary>
        private void SetOricurrPage()
        {
            switch (myStaticVar.MachTlTypeChosen)
            {
                case "MA":
                    oriMAcurrPage = CurrtTwPanel;
                    break;
                case "MB":
                    oriMBcurrPage = CurrtTwPanel;
                    break;
                case "MD":
                    oriMDcurrPage = CurrtTwPanel;
                    break;
                case "ME":
                    oriMEcurrPage = CurrtTwPanel;
                    break;
                case "MF":
                    oriMFcurrPage = CurrtTwPanel;
                    break;
                case "MG":
                    oriMGcurrPage = CurrtTwPanel;
                    break;
                case "MH":
                    oriMHcurrPage = CurrtTwPanel;
                    break;
                case "MK":
                    oriMKcurrPage = CurrtTwPanel;
                    break;
            }
        }
        #endregion

        #region 9. function for InicurrPage
        /// <summary>
        /// Called on Load before FreshTW; an unknown machine type leaves CurrtTwPanel at whatever
        /// value the static field already holds.
        /// </summary>
        private void InicurrPage()
        {
            switch (myStaticVar.MachTlTypeChosen)
            {
                case "MA":
                    CurrtTwPanel = oriMAcurrPage;
                    break;
                case "MB":
                    CurrtTwPanel = oriMBcurrPage;
                    break;
                case "MD":
                    CurrtTwPanel = oriMDcurrPage;
                    break;
                case "ME":
                    CurrtTwPanel = oriMEcurrPage;
                    break;
                case "MF":
                    CurrtTwPanel = oriMFcurrPage;
                    break;
                case "MG":
                    CurrtTwPanel = oriMGcurrPage;
                    break;
                case "MH":
                    CurrtTwPanel = oriMHcurrPage;
                    break;
                case "MK":
                    CurrtTwPanel = oriMKcurrPage;
                    break;
            }
        }
        #endregion

        #region 10. function for ToggleFn
        /// <summary>
        /// Flips the view mode held in myStaticVar.TWView and then re-renders the same tool range,
        /// so only the look of the buttons changes, not the panel.
        /// </summary>
        private void ToggleFn()
        {
            if (myStaticVar.TWView == "IconView")
                myStaticVar.TWView = "RealView";
            else
                myStaticVar.TWView = "IconView";

            // The first argument is the zero-based index of the first tool and the second the last
            // tool number; on panel 1 this is 0 and 60.
            TWPanelFn.TlStatusFlag(myConvertor.ToInt32(TWlab1.Text) - 1, myConvertor.ToInt32(TWlab12.Text), TWformObject.Instance.tool, BttnArray, MsgLab, this.GetType().Name);
        }
        #endregion

        #region 11. function for SetTWLab1Val
        private void SetTWLab1Val()
        {
            // Example: panel 3 gives (3 - 1) * 60 + 1 = 121, so the panel covers tools 121 to 180.
            int Id = (CurrtTwPanel -1) * TlCount + 1;
            TWlab1.Text = Id.ToString();
        }
        #endregion

        #region 12. function for FreshTW
        /// <summary>
        /// Order matters: writing TWlab1 fires TWlab1_TextChanged synchronously, which updates
        /// TWlab12, so TlStatusFlag reads the new end number on its next line.
        /// </summary>
        private void FreshTW()
        {
            TWPanelFn.SetPanelNo(PanelNoLab, CurrtTwPanel);
            SetTWLab1Val();
            TWPanelFn.TlStatusFlag(myConvertor.ToInt32(TWlab1.Text) - 1, myConvertor.ToInt32(TWlab12.Text), TWformObject.Instance.tool, BttnArray, MsgLab, this.GetType().Name);
        }
        #endregion
        #endregion

        #region Events
        #region 1. event handler for Load event of this form
        private void TW50_Load(object sender, EventArgs e)
        {
            try
            {
                // The rectangles have to be set up before any click or mouse-move can be
                // hit-tested.
                myInitial();
                MsgLab.BringToFront();
                // The view mode is read before FreshTW because TlStatusFlag renders according to
                // it.
                myStaticVar.TWView = SetMainFrm.GetTWViewVal();
                // Restores the remembered panel for this machine type before the first redraw.
                InicurrPage();
                FreshTW();
                // Computed after FreshTW, so the first redraw does not use it; NextFn and
                // SelTlNoLab_Click do.
                TotalPanel = myFunctionModel.GetPanels(myStaticVar.MachTlTypeChosen);
                TWPanelFn.ShowMachLab(MachGrpName);
                myFunctionModel.IniScannerPort(serialPort1, MsgLab);
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
            finally { SetBkgImage(); }
        }
        #endregion

        #region 2. event handler for Click event of TWheadpanel
        /// <summary>
        /// Hit-tests the click position against the header rectangles in index order and runs the
        /// first match; a click outside all of them does nothing.
        /// </summary>
        private void TWheadpanel_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                // The click position is recovered from the plain EventArgs through GetCursoXY,
                // which also receives MsgLab.
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (this.RectArray[0].IsInside(X, Y))/// go to tool picture and status page
                    myFunctionModel.ToolShow(this,this.GetType().Name);
                else if (this.RectArray[1].IsInside(X, Y))/// go to helping page to show the description about this page
                    myFunctionModel.Help(this.GetType().Name, this);
                else if (this.RectArray[2].IsInside(X, Y))/// toggle realtime or icon mode
                    ToggleFn();
                else if (this.RectArray[3].IsInside(X, Y))/// go to tool search page
                    TWPanelFn.SearchTool(this, this.GetType().Name,TlDuplicate);
                else if (this.RectArray[9].IsInside(X, Y))/// go to SelPanelFrm panel with current tool wall
                {
                    // Modal panel picker; after it closes, its CurrPage becomes the current panel
                    // and the wall is redrawn for it.
                    SelPanelFrm panel = new SelPanelFrm(this.Location.X, this.Location.Y, TlCount, CurrtTwPanel, myStaticVar.MachTlTypeChosen);
                    panel.ShowDialog(this);
                    CurrtTwPanel = panel.CurrPage;
                    panel.Dispose();
                    FreshTW();
                }
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region 3. event handler for MouseMove event of TWheadpanel
        /// <summary>
        /// Hovering over a header hot zone shows a hand cursor and a tooltip; anywhere else
        /// restores the arrow and clears the tooltip.
        /// </summary>
        private void TWheadpanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseMove supplies coordinates directly, unlike Click, which has to go through
                // GetCursoXY.
                int X = e.X, Y = e.Y;
                if (this.RectArray[0].IsInside(X, Y))/// go to tool picture and status page
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Preview tool images");
                }
                else if (this.RectArray[1].IsInside(X, Y))/// go to helping page to show the description about this page
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "See help page");
                }
                else if (this.RectArray[2].IsInside(X, Y))/// toggle realtime or icon mode
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Toggle between tool picture and tool status");
                }
                else if (this.RectArray[3].IsInside(X, Y))/// go to tool search page
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Go to tool search tool center");
                }
                else if (this.RectArray[9].IsInside(X, Y))/// go to SelPanelFrm panel with current tool wall
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "See tool wall panels and tool statistic information");
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(TWheadpanel, "");
                }
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region 9. user-defined function for NextFn
        /// <summary>
        /// Example: with TotalPanel 4 and panel 4 on screen the test 4 &gt; 4 fails and only the
        /// message is shown; from panel 3 it moves to 4 and redraws.
        /// </summary>
        private void NextFn()
        {
            if (TotalPanel > CurrtTwPanel)
            {
                CurrtTwPanel++;
                FreshTW();
            }
            else
                MsgLab.Text = "It's already the last panel!";
        }
        #endregion

        #region 10. user-defined function for PrevFn
        private void PrevFn()
        {
            // Panels are 1-based, so panel 1 is the lower bound.
            if (CurrtTwPanel > 1)
            {
                CurrtTwPanel--;
                FreshTW();
            }
            else
                MsgLab.Text = "It's already the first panel!";
        }
        #endregion

        #region 4. event handler for Click event of TWRightpanel
        /// <summary>
        /// Hit-tests the right-hand panel against RectArray entries 4 to 8; a click outside them
        /// does nothing.
        /// </summary>
        private void TWRightpanel_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (this.RectArray[4].IsInside(X, Y))/// go to next panel
                    NextFn();
                else if (this.RectArray[5].IsInside(X, Y))/// go to previous panel
                    PrevFn();
                else if (this.RectArray[6].IsInside(X, Y))/// return or exit to current form
                {
                    // ChkIsReturnNotExit picks between ReturnFn and ExitFn for the close area.
                    if (myFunctionModel.ChkIsReturnNotExit())
                        ReturnFn();
                    else
                        ExitFn();
                }
                else if (this.RectArray[7].IsInside(X, Y))/// move page up
                    WinAPI.ScrollPageUp(panel1);
                else if (this.RectArray[8].IsInside(X, Y))/// move page down
                    WinAPI.ScrollPageDown(panel1);
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region 5. event handler for MouseMove event of TWRightpanel
        /// <summary>
        /// Same hover behaviour as the header handler, for the right-hand hot zones.
        /// </summary>
        private void TWRightpanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X, Y = e.Y;
                if (this.RectArray[4].IsInside(X, Y))/// go to next panel
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Go to next panel");
                }
                else if (this.RectArray[5].IsInside(X, Y))/// go to previous panel
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Go to previous panel");
                }
                else if (this.RectArray[6].IsInside(X, Y))/// return or exit to current form
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Close this window");
                }
                else if (this.RectArray[7].IsInside(X, Y))/// move page up
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Move page up");
                }
                else if (this.RectArray[8].IsInside(X, Y))/// move page down
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Move page down");
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(TWRightpanel, "");
                }

            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region TN Click/mouse move event
        /// <summary>
        /// Shared by all 60 TN buttons; the button is identified only by its Name, so renaming a
        /// button changes which slot it reports.
        /// </summary>
        private void TN_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = String.Empty;
                Button Bttn = sender as Button;
                // Strips the two-letter prefix: "TN37" becomes "37", so Id is the 1-based slot on
                // the panel, not the tool number.
                int Id = myConvertor.ToInt32(Bttn.Name.Substring(2, Bttn.Name.Length - 2));
                // The leading true marks a button click, whereas SelTlNoLab_Click passes false
                // with an absolute tool number.
                TWPanelFn.ToolDataEvent(true, TlNoStartLab, Id, TWformObject.Instance.tool, this, serialPort1, MsgLab, this.GetType().Name, TlDuplicate);
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }

        private void TN_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Button Bttn = sender as Button;
                int Id = myConvertor.ToInt32(Bttn.Name.Substring(2, Bttn.Name.Length - 2));
                // Turns the panel slot into an actual tool number using the start number held in
                // TlNoStartLab.
                int Tlno = TWPanelFn.CalculateToolNumber(Id, TlNoStartLab);
                TWPanelFn.ShowTips(Bttn, Tlno, TWtoolTip);
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region Label Text change event
        /// <summary>
        /// Fills the row labels from the first tool number: each row holds ten tools, so each pair
        /// of labels marks the last tool of one row and the first of the next.
        /// </summary>
        private void TWlab1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the new start number into TlNoStartLab, which the button and scan
                // handlers read.
                TWPanelFn.SetLabVal(TlNoStartLab, TWlab1);
                int val = myConvertor.ToInt32(TWlab1.Text);

                // Example with a start of 121: the labels become 130, 131, 140, 141, 150, 151,
                // 160, 161, 170, 171 and finally 180 in TWlab12.
                val = val + 9;
                TWlab2.Text = val.ToString();

                val = val + 1;
                TWlab3.Text = val.ToString();

                val = val + 9;
                TWlab4.Text = val.ToString();

                val = val + 1;
                TWlab5.Text = val.ToString();

                val = val + 9;
                TWlab6.Text = val.ToString();

                val = val + 1;
                TWlab7.Text = val.ToString();

                val = val + 9;
                TWlab8.Text = val.ToString();

                val = val + 1;
                TWlab9.Text = val.ToString();

                val = val + 9;
                TWlab10.Text = val.ToString();

                val = val + 1;
                TWlab11.Text = val.ToString();

                val = val + 9;
                TWlab12.Text = val.ToString();
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        private void TWlab12_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps TlNoEndLab equal to the last tool number on the panel, 60 on panel 1.
                TWPanelFn.SetLabVal(TlNoEndLab, TWlab12);
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }

        #region serialPort1 event
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so the UI work and any error message
        /// are handed to RunOnUI.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Forces en-US culture on this thread whenever the current culture differs.
                if (!System.Globalization.CultureInfo.CurrentCulture.Name.Equals("en-US"))
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                // ReadLine blocks until a newline arrives, so one scanned code ends at the line
                // terminator; Trim strips surrounding whitespace such as a carriage return.
                string Id = serialPort1.ReadLine().Trim();
                RunOnUI(() => TWPanelFn.HandleScanData(Id, TlNoStartLab, this, serialPort1, MsgLab, this.GetType().Name, TlDuplicate));
            }
            catch (Exception exc) { RunOnUI(() => MsgLab.Text = exc.Message); }
        }
        #endregion

        #region Closing event
        private void TW50_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saves the panel before closing the port so the next instance for this machine
                // type reopens on the same panel.
                SetOricurrPage();
                serialPort1.Close();
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        /// <summary>
        /// A double-click outside the header hot zones minimises the window; inside them it returns
        /// so a double-click on an action does not also minimise the form.
        /// </summary>
        private void TWheadpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (this.RectArray[0].IsInside(X, Y) ||/// Preview tool images
                    this.RectArray[1].IsInside(X, Y) ||/// See help page
                    this.RectArray[2].IsInside(X, Y) ||/// Toggle between tool picture and tool status
                    this.RectArray[3].IsInside(X, Y) ||/// Go to tool search tool center
                    this.RectArray[9].IsInside(X, Y))/// ToolWall
                    return;
                else
                    this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }

        /// <summary>
        /// Same rule for the right-hand panel: only double-clicks outside the five hot zones
        /// minimise the window.
        /// </summary>
        private void TWRightpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (this.RectArray[4].IsInside(X, Y) ||/// go to next panel
                    this.RectArray[5].IsInside(X, Y) ||/// go to previous panel                
                    this.RectArray[6].IsInside(X, Y) ||/// return or exit to previous form
                    this.RectArray[7].IsInside(X, Y) ||/// move page up
                    this.RectArray[8].IsInside(X, Y))/// move page down
                    return;
                else
                    this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }

        /// <summary>
        /// The designer wires the number, panel and machine labels on the right panel to this
        /// handler too, so clicking any of them opens the tool-number prompt.
        /// </summary>
        private void SelTlNoLab_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = String.Empty;
                int TlNo = InputTlNoFrm.Show(this.Location.X, this.Location.Y);
                // Example: with 4 panels the highest tool is 4 * 60 = 240; 241 shows the range
                // message, while 0 or a negative value does nothing at all.
                int MaxTl = TotalPanel * TlCount;
                if (TlNo > 0 && TlNo <= MaxTl)
                    TWPanelFn.ToolDataEvent(false, TlNoStartLab, TlNo, TWformObject.Instance.tool, this, serialPort1, MsgLab, this.GetType().Name, TlDuplicate);
                else if (TlNo > MaxTl)
                    MsgLab.Text = "The tool number is out of range!";
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }

        /// <summary>
        /// The tip is attached to SelTlNoLab whichever of the wired labels raised the event.
        /// </summary>
        private void SelTlNoLab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            { myFunctionModel.ShowToolTipMsg(toolTip1, SelTlNoLab, "Select a tool by entering a tool number"); }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }

        /// <summary>
        /// Runs on every activation of the form, and opens the port only while the scanner setting
        /// is on.
        /// </summary>
        private void TW50_Activated(object sender, EventArgs e)
        {
            try
            {
                if (TWformObject.Instance.Scanner.SetOn)
                    myFunctionModel.OpenSerialPort(serialPort1);
            }
            catch (Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Releases the designer components container, which owns serialPort1, then lets the base
        /// form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 918 by 92 header, a 108-pixel-wide right panel with the number
        /// labels, and the scrolling panel1 hosting holdTlImgPanel, which carries the 60 TN buttons
        /// and 12 row labels in six rows of ten.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TWheadpanel = new DoubleBufferPanel();
            this.TWRightpanel = new DoubleBufferPanel();
            this.TlNoEndLab = new System.Windows.Forms.Label();
            this.TlNoStartLab = new System.Windows.Forms.Label();
            this.PanelNoLab = new System.Windows.Forms.Label();
            this.MachGrpName = new System.Windows.Forms.Label();
            this.SelTlNoLab = new System.Windows.Forms.Label();
            this.panel1 = new DoubleBufferPanel();
            this.holdTlImgPanel = new DoubleBufferPanel();
            this.TWlab11 = new System.Windows.Forms.Label();
            this.TN60 = new System.Windows.Forms.Button();
            this.TN58 = new System.Windows.Forms.Button();
            this.TN56 = new System.Windows.Forms.Button();
            this.TN54 = new System.Windows.Forms.Button();
            this.TN52 = new System.Windows.Forms.Button();
            this.TWlab12 = new System.Windows.Forms.Label();
            this.TWlab10 = new System.Windows.Forms.Label();
            this.TWlab9 = new System.Windows.Forms.Label();
            this.TWlab8 = new System.Windows.Forms.Label();
            this.TWlab7 = new System.Windows.Forms.Label();
            this.TWlab6 = new System.Windows.Forms.Label();
            this.TWlab5 = new System.Windows.Forms.Label();
            this.TWlab4 = new System.Windows.Forms.Label();
            this.TWlab3 = new System.Windows.Forms.Label();
            this.TWlab2 = new System.Windows.Forms.Label();
            this.TWlab1 = new System.Windows.Forms.Label();
            this.TN59 = new System.Windows.Forms.Button();
            this.TN57 = new System.Windows.Forms.Button();
            this.TN55 = new System.Windows.Forms.Button();
            this.TN53 = new System.Windows.Forms.Button();
            this.TN51 = new System.Windows.Forms.Button();
            this.TN50 = new System.Windows.Forms.Button();
            this.TN49 = new System.Windows.Forms.Button();
            this.TN48 = new System.Windows.Forms.Button();
            this.TN47 = new System.Windows.Forms.Button();
            this.TN46 = new System.Windows.Forms.Button();
            this.TN45 = new System.Windows.Forms.Button();
            this.TN44 = new System.Windows.Forms.Button();
            this.TN43 = new System.Windows.Forms.Button();
            this.TN42 = new System.Windows.Forms.Button();
            this.TN41 = new System.Windows.Forms.Button();
            this.TN40 = new System.Windows.Forms.Button();
            this.TN39 = new System.Windows.Forms.Button();
            this.TN38 = new System.Windows.Forms.Button();
            this.TN37 = new System.Windows.Forms.Button();
            this.TN36 = new System.Windows.Forms.Button();
            this.TN35 = new System.Windows.Forms.Button();
            this.TN34 = new System.Windows.Forms.Button();
            this.TN33 = new System.Windows.Forms.Button();
            this.TN32 = new System.Windows.Forms.Button();
            this.TN31 = new System.Windows.Forms.Button();
            this.TN30 = new System.Windows.Forms.Button();
            this.TN29 = new System.Windows.Forms.Button();
            this.TN28 = new System.Windows.Forms.Button();
            this.TN27 = new System.Windows.Forms.Button();
            this.TN26 = new System.Windows.Forms.Button();
            this.TN25 = new System.Windows.Forms.Button();
            this.TN24 = new System.Windows.Forms.Button();
            this.TN23 = new System.Windows.Forms.Button();
            this.TN22 = new System.Windows.Forms.Button();
            this.TN21 = new System.Windows.Forms.Button();
            this.TN20 = new System.Windows.Forms.Button();
            this.TN19 = new System.Windows.Forms.Button();
            this.TN18 = new System.Windows.Forms.Button();
            this.TN17 = new System.Windows.Forms.Button();
            this.TN16 = new System.Windows.Forms.Button();
            this.TN15 = new System.Windows.Forms.Button();
            this.TN14 = new System.Windows.Forms.Button();
            this.TN13 = new System.Windows.Forms.Button();
            this.TN12 = new System.Windows.Forms.Button();
            this.TN11 = new System.Windows.Forms.Button();
            this.TN10 = new System.Windows.Forms.Button();
            this.TN9 = new System.Windows.Forms.Button();
            this.TN8 = new System.Windows.Forms.Button();
            this.TN7 = new System.Windows.Forms.Button();
            this.TN6 = new System.Windows.Forms.Button();
            this.TN5 = new System.Windows.Forms.Button();
            this.TN4 = new System.Windows.Forms.Button();
            this.TN3 = new System.Windows.Forms.Button();
            this.TN2 = new System.Windows.Forms.Button();
            this.TN1 = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.TWRightpanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.holdTlImgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TWtoolTip
            // 
            this.TWtoolTip.AutomaticDelay = 500;
            this.TWtoolTip.AutoPopDelay = 10000;
            this.TWtoolTip.InitialDelay = 500;
            this.TWtoolTip.ReshowDelay = 100;
            // 
            // TWheadpanel
            // 
            this.TWheadpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TWheadpanel.Location = new System.Drawing.Point(0, 0);
            this.TWheadpanel.Name = "TWheadpanel";
            this.TWheadpanel.Size = new System.Drawing.Size(918, 92);
            this.TWheadpanel.TabIndex = 24;
            this.TWheadpanel.DoubleClick += new System.EventHandler(this.TWheadpanel_DoubleClick);
            this.TWheadpanel.Click += new System.EventHandler(this.TWheadpanel_Click);
            this.TWheadpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWheadpanel_MouseMove);
            // 
            // TWRightpanel
            // 
            this.TWRightpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TWRightpanel.Controls.Add(this.TlNoEndLab);
            this.TWRightpanel.Controls.Add(this.TlNoStartLab);
            this.TWRightpanel.Controls.Add(this.PanelNoLab);
            this.TWRightpanel.Controls.Add(this.MachGrpName);
            this.TWRightpanel.Controls.Add(this.SelTlNoLab);
            this.TWRightpanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWRightpanel.Location = new System.Drawing.Point(918, 0);
            this.TWRightpanel.Name = "TWRightpanel";
            this.TWRightpanel.Size = new System.Drawing.Size(108, 768);
            this.TWRightpanel.TabIndex = 25;
            this.TWRightpanel.DoubleClick += new System.EventHandler(this.TWRightpanel_DoubleClick);
            this.TWRightpanel.Click += new System.EventHandler(this.TWRightpanel_Click);
            this.TWRightpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWRightpanel_MouseMove);
            // 
            // TlNoEndLab
            // 
            this.TlNoEndLab.BackColor = System.Drawing.Color.White;
            this.TlNoEndLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlNoEndLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoEndLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoEndLab.Location = new System.Drawing.Point(31, 162);
            this.TlNoEndLab.Name = "TlNoEndLab";
            this.TlNoEndLab.Size = new System.Drawing.Size(62, 27);
            this.TlNoEndLab.TabIndex = 10;
            this.TlNoEndLab.Text = "60";
            this.TlNoEndLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoEndLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            this.TlNoEndLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            // 
            // TlNoStartLab
            // 
            this.TlNoStartLab.BackColor = System.Drawing.Color.White;
            this.TlNoStartLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlNoStartLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoStartLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoStartLab.Location = new System.Drawing.Point(31, 117);
            this.TlNoStartLab.Name = "TlNoStartLab";
            this.TlNoStartLab.Size = new System.Drawing.Size(62, 27);
            this.TlNoStartLab.TabIndex = 9;
            this.TlNoStartLab.Text = "1";
            this.TlNoStartLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoStartLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            this.TlNoStartLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            // 
            // PanelNoLab
            // 
            this.PanelNoLab.BackColor = System.Drawing.Color.White;
            this.PanelNoLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelNoLab.Location = new System.Drawing.Point(24, 52);
            this.PanelNoLab.Name = "PanelNoLab";
            this.PanelNoLab.Size = new System.Drawing.Size(70, 44);
            this.PanelNoLab.TabIndex = 8;
            this.PanelNoLab.Text = "1";
            this.PanelNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PanelNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            this.PanelNoLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            // 
            // MachGrpName
            // 
            this.MachGrpName.AutoSize = true;
            this.MachGrpName.BackColor = System.Drawing.Color.Transparent;
            this.MachGrpName.Font = new System.Drawing.Font("Borealis", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachGrpName.ForeColor = System.Drawing.Color.Yellow;
            this.MachGrpName.Location = new System.Drawing.Point(41, 9);
            this.MachGrpName.Name = "MachGrpName";
            this.MachGrpName.Size = new System.Drawing.Size(48, 24);
            this.MachGrpName.TabIndex = 4;
            this.MachGrpName.Text = "Mill";
            this.MachGrpName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MachGrpName.Click += new System.EventHandler(this.SelTlNoLab_Click);
            this.MachGrpName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            // 
            // SelTlNoLab
            // 
            this.SelTlNoLab.BackColor = System.Drawing.Color.Transparent;
            this.SelTlNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelTlNoLab.Location = new System.Drawing.Point(1, 2);
            this.SelTlNoLab.Name = "SelTlNoLab";
            this.SelTlNoLab.Size = new System.Drawing.Size(104, 199);
            this.SelTlNoLab.TabIndex = 11;
            this.SelTlNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            this.SelTlNoLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.holdTlImgPanel);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 92);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(918, 676);
            this.panel1.TabIndex = 26;
            // 
            // holdTlImgPanel
            // 
            this.holdTlImgPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.holdTlImgPanel.Controls.Add(this.TWlab11);
            this.holdTlImgPanel.Controls.Add(this.TN60);
            this.holdTlImgPanel.Controls.Add(this.TN58);
            this.holdTlImgPanel.Controls.Add(this.TN56);
            this.holdTlImgPanel.Controls.Add(this.TN54);
            this.holdTlImgPanel.Controls.Add(this.TN52);
            this.holdTlImgPanel.Controls.Add(this.TWlab12);
            this.holdTlImgPanel.Controls.Add(this.TWlab10);
            this.holdTlImgPanel.Controls.Add(this.TWlab9);
            this.holdTlImgPanel.Controls.Add(this.TWlab8);
            this.holdTlImgPanel.Controls.Add(this.TWlab7);
            this.holdTlImgPanel.Controls.Add(this.TWlab6);
            this.holdTlImgPanel.Controls.Add(this.TWlab5);
            this.holdTlImgPanel.Controls.Add(this.TWlab4);
            this.holdTlImgPanel.Controls.Add(this.TWlab3);
            this.holdTlImgPanel.Controls.Add(this.TWlab2);
            this.holdTlImgPanel.Controls.Add(this.TWlab1);
            this.holdTlImgPanel.Controls.Add(this.TN59);
            this.holdTlImgPanel.Controls.Add(this.TN57);
            this.holdTlImgPanel.Controls.Add(this.TN55);
            this.holdTlImgPanel.Controls.Add(this.TN53);
            this.holdTlImgPanel.Controls.Add(this.TN51);
            this.holdTlImgPanel.Controls.Add(this.TN50);
            this.holdTlImgPanel.Controls.Add(this.TN49);
            this.holdTlImgPanel.Controls.Add(this.TN48);
            this.holdTlImgPanel.Controls.Add(this.TN47);
            this.holdTlImgPanel.Controls.Add(this.TN46);
            this.holdTlImgPanel.Controls.Add(this.TN45);
            this.holdTlImgPanel.Controls.Add(this.TN44);
            this.holdTlImgPanel.Controls.Add(this.TN43);
            this.holdTlImgPanel.Controls.Add(this.TN42);
            this.holdTlImgPanel.Controls.Add(this.TN41);
            this.holdTlImgPanel.Controls.Add(this.TN40);
            this.holdTlImgPanel.Controls.Add(this.TN39);
            this.holdTlImgPanel.Controls.Add(this.TN38);
            this.holdTlImgPanel.Controls.Add(this.TN37);
            this.holdTlImgPanel.Controls.Add(this.TN36);
            this.holdTlImgPanel.Controls.Add(this.TN35);
            this.holdTlImgPanel.Controls.Add(this.TN34);
            this.holdTlImgPanel.Controls.Add(this.TN33);
            this.holdTlImgPanel.Controls.Add(this.TN32);
            this.holdTlImgPanel.Controls.Add(this.TN31);
            this.holdTlImgPanel.Controls.Add(this.TN30);
            this.holdTlImgPanel.Controls.Add(this.TN29);
            this.holdTlImgPanel.Controls.Add(this.TN28);
            this.holdTlImgPanel.Controls.Add(this.TN27);
            this.holdTlImgPanel.Controls.Add(this.TN26);
            this.holdTlImgPanel.Controls.Add(this.TN25);
            this.holdTlImgPanel.Controls.Add(this.TN24);
            this.holdTlImgPanel.Controls.Add(this.TN23);
            this.holdTlImgPanel.Controls.Add(this.TN22);
            this.holdTlImgPanel.Controls.Add(this.TN21);
            this.holdTlImgPanel.Controls.Add(this.TN20);
            this.holdTlImgPanel.Controls.Add(this.TN19);
            this.holdTlImgPanel.Controls.Add(this.TN18);
            this.holdTlImgPanel.Controls.Add(this.TN17);
            this.holdTlImgPanel.Controls.Add(this.TN16);
            this.holdTlImgPanel.Controls.Add(this.TN15);
            this.holdTlImgPanel.Controls.Add(this.TN14);
            this.holdTlImgPanel.Controls.Add(this.TN13);
            this.holdTlImgPanel.Controls.Add(this.TN12);
            this.holdTlImgPanel.Controls.Add(this.TN11);
            this.holdTlImgPanel.Controls.Add(this.TN10);
            this.holdTlImgPanel.Controls.Add(this.TN9);
            this.holdTlImgPanel.Controls.Add(this.TN8);
            this.holdTlImgPanel.Controls.Add(this.TN7);
            this.holdTlImgPanel.Controls.Add(this.TN6);
            this.holdTlImgPanel.Controls.Add(this.TN5);
            this.holdTlImgPanel.Controls.Add(this.TN4);
            this.holdTlImgPanel.Controls.Add(this.TN3);
            this.holdTlImgPanel.Controls.Add(this.TN2);
            this.holdTlImgPanel.Controls.Add(this.TN1);
            this.holdTlImgPanel.Location = new System.Drawing.Point(0, 0);
            this.holdTlImgPanel.Name = "holdTlImgPanel";
            this.holdTlImgPanel.Size = new System.Drawing.Size(894, 1410);
            this.holdTlImgPanel.TabIndex = 583;
            // 
            // TWlab11
            // 
            this.TWlab11.BackColor = System.Drawing.Color.Black;
            this.TWlab11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab11.ForeColor = System.Drawing.Color.White;
            this.TWlab11.Location = new System.Drawing.Point(13, 1255);
            this.TWlab11.Name = "TWlab11";
            this.TWlab11.Size = new System.Drawing.Size(51, 60);
            this.TWlab11.TabIndex = 652;
            this.TWlab11.Text = "51";
            this.TWlab11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TN60
            // 
            this.TN60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN60.FlatAppearance.BorderSize = 0;
            this.TN60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN60.Location = new System.Drawing.Point(744, 1245);
            this.TN60.Name = "TN60";
            this.TN60.Size = new System.Drawing.Size(82, 81);
            this.TN60.TabIndex = 651;
            this.TN60.UseVisualStyleBackColor = true;
            this.TN60.Click += new System.EventHandler(this.TN_Click);
            this.TN60.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN58
            // 
            this.TN58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN58.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN58.FlatAppearance.BorderSize = 0;
            this.TN58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN58.Location = new System.Drawing.Point(589, 1245);
            this.TN58.Name = "TN58";
            this.TN58.Size = new System.Drawing.Size(82, 81);
            this.TN58.TabIndex = 650;
            this.TN58.UseVisualStyleBackColor = true;
            this.TN58.Click += new System.EventHandler(this.TN_Click);
            this.TN58.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN56
            // 
            this.TN56.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN56.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN56.FlatAppearance.BorderSize = 0;
            this.TN56.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN56.Location = new System.Drawing.Point(433, 1245);
            this.TN56.Name = "TN56";
            this.TN56.Size = new System.Drawing.Size(82, 81);
            this.TN56.TabIndex = 649;
            this.TN56.UseVisualStyleBackColor = true;
            this.TN56.Click += new System.EventHandler(this.TN_Click);
            this.TN56.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN54
            // 
            this.TN54.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN54.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN54.FlatAppearance.BorderSize = 0;
            this.TN54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN54.Location = new System.Drawing.Point(284, 1245);
            this.TN54.Name = "TN54";
            this.TN54.Size = new System.Drawing.Size(82, 81);
            this.TN54.TabIndex = 648;
            this.TN54.UseVisualStyleBackColor = true;
            this.TN54.Click += new System.EventHandler(this.TN_Click);
            this.TN54.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN52
            // 
            this.TN52.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN52.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN52.FlatAppearance.BorderSize = 0;
            this.TN52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN52.Location = new System.Drawing.Point(134, 1245);
            this.TN52.Name = "TN52";
            this.TN52.Size = new System.Drawing.Size(82, 81);
            this.TN52.TabIndex = 647;
            this.TN52.UseVisualStyleBackColor = true;
            this.TN52.Click += new System.EventHandler(this.TN_Click);
            this.TN52.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TWlab12
            // 
            this.TWlab12.BackColor = System.Drawing.Color.Black;
            this.TWlab12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab12.ForeColor = System.Drawing.Color.White;
            this.TWlab12.Location = new System.Drawing.Point(815, 1155);
            this.TWlab12.Name = "TWlab12";
            this.TWlab12.Size = new System.Drawing.Size(51, 60);
            this.TWlab12.TabIndex = 646;
            this.TWlab12.Text = "60";
            this.TWlab12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWlab12.TextChanged += new System.EventHandler(this.TWlab12_TextChanged);
            // 
            // TWlab10
            // 
            this.TWlab10.BackColor = System.Drawing.Color.Black;
            this.TWlab10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab10.ForeColor = System.Drawing.Color.White;
            this.TWlab10.Location = new System.Drawing.Point(815, 930);
            this.TWlab10.Name = "TWlab10";
            this.TWlab10.Size = new System.Drawing.Size(51, 60);
            this.TWlab10.TabIndex = 645;
            this.TWlab10.Text = "50";
            this.TWlab10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab9
            // 
            this.TWlab9.BackColor = System.Drawing.Color.Black;
            this.TWlab9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab9.ForeColor = System.Drawing.Color.White;
            this.TWlab9.Location = new System.Drawing.Point(13, 1030);
            this.TWlab9.Name = "TWlab9";
            this.TWlab9.Size = new System.Drawing.Size(51, 60);
            this.TWlab9.TabIndex = 644;
            this.TWlab9.Text = "41";
            this.TWlab9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab8
            // 
            this.TWlab8.BackColor = System.Drawing.Color.Black;
            this.TWlab8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab8.ForeColor = System.Drawing.Color.White;
            this.TWlab8.Location = new System.Drawing.Point(815, 705);
            this.TWlab8.Name = "TWlab8";
            this.TWlab8.Size = new System.Drawing.Size(51, 60);
            this.TWlab8.TabIndex = 643;
            this.TWlab8.Text = "40";
            this.TWlab8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab7
            // 
            this.TWlab7.BackColor = System.Drawing.Color.Black;
            this.TWlab7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab7.ForeColor = System.Drawing.Color.White;
            this.TWlab7.Location = new System.Drawing.Point(13, 805);
            this.TWlab7.Name = "TWlab7";
            this.TWlab7.Size = new System.Drawing.Size(51, 60);
            this.TWlab7.TabIndex = 642;
            this.TWlab7.Text = "31";
            this.TWlab7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab6
            // 
            this.TWlab6.BackColor = System.Drawing.Color.Black;
            this.TWlab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab6.ForeColor = System.Drawing.Color.White;
            this.TWlab6.Location = new System.Drawing.Point(815, 481);
            this.TWlab6.Name = "TWlab6";
            this.TWlab6.Size = new System.Drawing.Size(51, 60);
            this.TWlab6.TabIndex = 641;
            this.TWlab6.Text = "30";
            this.TWlab6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab5
            // 
            this.TWlab5.BackColor = System.Drawing.Color.Black;
            this.TWlab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab5.ForeColor = System.Drawing.Color.White;
            this.TWlab5.Location = new System.Drawing.Point(13, 580);
            this.TWlab5.Name = "TWlab5";
            this.TWlab5.Size = new System.Drawing.Size(51, 60);
            this.TWlab5.TabIndex = 640;
            this.TWlab5.Text = "21";
            this.TWlab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab4
            // 
            this.TWlab4.BackColor = System.Drawing.Color.Black;
            this.TWlab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab4.ForeColor = System.Drawing.Color.White;
            this.TWlab4.Location = new System.Drawing.Point(815, 256);
            this.TWlab4.Name = "TWlab4";
            this.TWlab4.Size = new System.Drawing.Size(51, 60);
            this.TWlab4.TabIndex = 639;
            this.TWlab4.Text = "20";
            this.TWlab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab3
            // 
            this.TWlab3.BackColor = System.Drawing.Color.Black;
            this.TWlab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab3.ForeColor = System.Drawing.Color.White;
            this.TWlab3.Location = new System.Drawing.Point(13, 356);
            this.TWlab3.Name = "TWlab3";
            this.TWlab3.Size = new System.Drawing.Size(51, 60);
            this.TWlab3.TabIndex = 638;
            this.TWlab3.Text = "11";
            this.TWlab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab2
            // 
            this.TWlab2.BackColor = System.Drawing.Color.Black;
            this.TWlab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab2.ForeColor = System.Drawing.Color.White;
            this.TWlab2.Location = new System.Drawing.Point(815, 32);
            this.TWlab2.Name = "TWlab2";
            this.TWlab2.Size = new System.Drawing.Size(51, 60);
            this.TWlab2.TabIndex = 637;
            this.TWlab2.Text = "10";
            this.TWlab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab1
            // 
            this.TWlab1.BackColor = System.Drawing.Color.Black;
            this.TWlab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab1.ForeColor = System.Drawing.Color.White;
            this.TWlab1.Location = new System.Drawing.Point(13, 131);
            this.TWlab1.Name = "TWlab1";
            this.TWlab1.Size = new System.Drawing.Size(51, 60);
            this.TWlab1.TabIndex = 636;
            this.TWlab1.Text = "1";
            this.TWlab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWlab1.TextChanged += new System.EventHandler(this.TWlab1_TextChanged);
            // 
            // TN59
            // 
            this.TN59.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN59.FlatAppearance.BorderSize = 0;
            this.TN59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN59.Location = new System.Drawing.Point(668, 1145);
            this.TN59.Name = "TN59";
            this.TN59.Size = new System.Drawing.Size(82, 81);
            this.TN59.TabIndex = 635;
            this.TN59.UseVisualStyleBackColor = true;
            this.TN59.Click += new System.EventHandler(this.TN_Click);
            this.TN59.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN57
            // 
            this.TN57.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN57.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN57.FlatAppearance.BorderSize = 0;
            this.TN57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN57.Location = new System.Drawing.Point(513, 1145);
            this.TN57.Name = "TN57";
            this.TN57.Size = new System.Drawing.Size(82, 81);
            this.TN57.TabIndex = 634;
            this.TN57.UseVisualStyleBackColor = true;
            this.TN57.Click += new System.EventHandler(this.TN_Click);
            this.TN57.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN55
            // 
            this.TN55.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN55.FlatAppearance.BorderSize = 0;
            this.TN55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN55.Location = new System.Drawing.Point(358, 1145);
            this.TN55.Name = "TN55";
            this.TN55.Size = new System.Drawing.Size(82, 81);
            this.TN55.TabIndex = 633;
            this.TN55.UseVisualStyleBackColor = true;
            this.TN55.Click += new System.EventHandler(this.TN_Click);
            this.TN55.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN53
            // 
            this.TN53.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN53.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN53.FlatAppearance.BorderSize = 0;
            this.TN53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN53.Location = new System.Drawing.Point(208, 1145);
            this.TN53.Name = "TN53";
            this.TN53.Size = new System.Drawing.Size(82, 81);
            this.TN53.TabIndex = 632;
            this.TN53.UseVisualStyleBackColor = true;
            this.TN53.Click += new System.EventHandler(this.TN_Click);
            this.TN53.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN51
            // 
            this.TN51.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN51.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN51.FlatAppearance.BorderSize = 0;
            this.TN51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN51.Location = new System.Drawing.Point(58, 1145);
            this.TN51.Name = "TN51";
            this.TN51.Size = new System.Drawing.Size(82, 81);
            this.TN51.TabIndex = 631;
            this.TN51.UseVisualStyleBackColor = true;
            this.TN51.Click += new System.EventHandler(this.TN_Click);
            this.TN51.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN50
            // 
            this.TN50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN50.FlatAppearance.BorderSize = 0;
            this.TN50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN50.Location = new System.Drawing.Point(744, 1020);
            this.TN50.Name = "TN50";
            this.TN50.Size = new System.Drawing.Size(82, 81);
            this.TN50.TabIndex = 630;
            this.TN50.UseVisualStyleBackColor = true;
            this.TN50.Click += new System.EventHandler(this.TN_Click);
            this.TN50.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN49
            // 
            this.TN49.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN49.FlatAppearance.BorderSize = 0;
            this.TN49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN49.Location = new System.Drawing.Point(668, 920);
            this.TN49.Name = "TN49";
            this.TN49.Size = new System.Drawing.Size(82, 81);
            this.TN49.TabIndex = 629;
            this.TN49.UseVisualStyleBackColor = true;
            this.TN49.Click += new System.EventHandler(this.TN_Click);
            this.TN49.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN48
            // 
            this.TN48.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN48.FlatAppearance.BorderSize = 0;
            this.TN48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN48.Location = new System.Drawing.Point(589, 1020);
            this.TN48.Name = "TN48";
            this.TN48.Size = new System.Drawing.Size(82, 81);
            this.TN48.TabIndex = 628;
            this.TN48.UseVisualStyleBackColor = true;
            this.TN48.Click += new System.EventHandler(this.TN_Click);
            this.TN48.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN47
            // 
            this.TN47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN47.FlatAppearance.BorderSize = 0;
            this.TN47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN47.Location = new System.Drawing.Point(513, 920);
            this.TN47.Name = "TN47";
            this.TN47.Size = new System.Drawing.Size(82, 81);
            this.TN47.TabIndex = 627;
            this.TN47.UseVisualStyleBackColor = true;
            this.TN47.Click += new System.EventHandler(this.TN_Click);
            this.TN47.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN46
            // 
            this.TN46.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN46.FlatAppearance.BorderSize = 0;
            this.TN46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN46.Location = new System.Drawing.Point(433, 1020);
            this.TN46.Name = "TN46";
            this.TN46.Size = new System.Drawing.Size(82, 81);
            this.TN46.TabIndex = 626;
            this.TN46.UseVisualStyleBackColor = true;
            this.TN46.Click += new System.EventHandler(this.TN_Click);
            this.TN46.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN45
            // 
            this.TN45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN45.FlatAppearance.BorderSize = 0;
            this.TN45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN45.Location = new System.Drawing.Point(358, 920);
            this.TN45.Name = "TN45";
            this.TN45.Size = new System.Drawing.Size(82, 81);
            this.TN45.TabIndex = 625;
            this.TN45.UseVisualStyleBackColor = true;
            this.TN45.Click += new System.EventHandler(this.TN_Click);
            this.TN45.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN44
            // 
            this.TN44.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN44.FlatAppearance.BorderSize = 0;
            this.TN44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN44.Location = new System.Drawing.Point(284, 1020);
            this.TN44.Name = "TN44";
            this.TN44.Size = new System.Drawing.Size(82, 81);
            this.TN44.TabIndex = 624;
            this.TN44.UseVisualStyleBackColor = true;
            this.TN44.Click += new System.EventHandler(this.TN_Click);
            this.TN44.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN43
            // 
            this.TN43.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN43.FlatAppearance.BorderSize = 0;
            this.TN43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN43.Location = new System.Drawing.Point(208, 920);
            this.TN43.Name = "TN43";
            this.TN43.Size = new System.Drawing.Size(82, 81);
            this.TN43.TabIndex = 623;
            this.TN43.UseVisualStyleBackColor = true;
            this.TN43.Click += new System.EventHandler(this.TN_Click);
            this.TN43.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN42
            // 
            this.TN42.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN42.FlatAppearance.BorderSize = 0;
            this.TN42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN42.Location = new System.Drawing.Point(134, 1020);
            this.TN42.Name = "TN42";
            this.TN42.Size = new System.Drawing.Size(82, 81);
            this.TN42.TabIndex = 622;
            this.TN42.UseVisualStyleBackColor = true;
            this.TN42.Click += new System.EventHandler(this.TN_Click);
            this.TN42.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN41
            // 
            this.TN41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN41.FlatAppearance.BorderSize = 0;
            this.TN41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN41.Location = new System.Drawing.Point(58, 920);
            this.TN41.Name = "TN41";
            this.TN41.Size = new System.Drawing.Size(82, 81);
            this.TN41.TabIndex = 621;
            this.TN41.UseVisualStyleBackColor = true;
            this.TN41.Click += new System.EventHandler(this.TN_Click);
            this.TN41.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN40
            // 
            this.TN40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN40.FlatAppearance.BorderSize = 0;
            this.TN40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN40.Location = new System.Drawing.Point(744, 795);
            this.TN40.Name = "TN40";
            this.TN40.Size = new System.Drawing.Size(82, 81);
            this.TN40.TabIndex = 620;
            this.TN40.UseVisualStyleBackColor = true;
            this.TN40.Click += new System.EventHandler(this.TN_Click);
            this.TN40.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN39
            // 
            this.TN39.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN39.FlatAppearance.BorderSize = 0;
            this.TN39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN39.Location = new System.Drawing.Point(668, 695);
            this.TN39.Name = "TN39";
            this.TN39.Size = new System.Drawing.Size(82, 81);
            this.TN39.TabIndex = 619;
            this.TN39.UseVisualStyleBackColor = true;
            this.TN39.Click += new System.EventHandler(this.TN_Click);
            this.TN39.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN38
            // 
            this.TN38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN38.FlatAppearance.BorderSize = 0;
            this.TN38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN38.Location = new System.Drawing.Point(589, 795);
            this.TN38.Name = "TN38";
            this.TN38.Size = new System.Drawing.Size(82, 81);
            this.TN38.TabIndex = 618;
            this.TN38.UseVisualStyleBackColor = true;
            this.TN38.Click += new System.EventHandler(this.TN_Click);
            this.TN38.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN37
            // 
            this.TN37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN37.FlatAppearance.BorderSize = 0;
            this.TN37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN37.Location = new System.Drawing.Point(513, 695);
            this.TN37.Name = "TN37";
            this.TN37.Size = new System.Drawing.Size(82, 81);
            this.TN37.TabIndex = 617;
            this.TN37.UseVisualStyleBackColor = true;
            this.TN37.Click += new System.EventHandler(this.TN_Click);
            this.TN37.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN36
            // 
            this.TN36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN36.FlatAppearance.BorderSize = 0;
            this.TN36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN36.Location = new System.Drawing.Point(433, 795);
            this.TN36.Name = "TN36";
            this.TN36.Size = new System.Drawing.Size(82, 81);
            this.TN36.TabIndex = 616;
            this.TN36.UseVisualStyleBackColor = true;
            this.TN36.Click += new System.EventHandler(this.TN_Click);
            this.TN36.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN35
            // 
            this.TN35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN35.FlatAppearance.BorderSize = 0;
            this.TN35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN35.Location = new System.Drawing.Point(358, 695);
            this.TN35.Name = "TN35";
            this.TN35.Size = new System.Drawing.Size(82, 81);
            this.TN35.TabIndex = 615;
            this.TN35.UseVisualStyleBackColor = true;
            this.TN35.Click += new System.EventHandler(this.TN_Click);
            this.TN35.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN34
            // 
            this.TN34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN34.FlatAppearance.BorderSize = 0;
            this.TN34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN34.Location = new System.Drawing.Point(284, 795);
            this.TN34.Name = "TN34";
            this.TN34.Size = new System.Drawing.Size(82, 81);
            this.TN34.TabIndex = 614;
            this.TN34.UseVisualStyleBackColor = true;
            this.TN34.Click += new System.EventHandler(this.TN_Click);
            this.TN34.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN33
            // 
            this.TN33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN33.FlatAppearance.BorderSize = 0;
            this.TN33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN33.Location = new System.Drawing.Point(208, 695);
            this.TN33.Name = "TN33";
            this.TN33.Size = new System.Drawing.Size(82, 81);
            this.TN33.TabIndex = 613;
            this.TN33.UseVisualStyleBackColor = true;
            this.TN33.Click += new System.EventHandler(this.TN_Click);
            this.TN33.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN32
            // 
            this.TN32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN32.FlatAppearance.BorderSize = 0;
            this.TN32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN32.Location = new System.Drawing.Point(134, 795);
            this.TN32.Name = "TN32";
            this.TN32.Size = new System.Drawing.Size(82, 81);
            this.TN32.TabIndex = 612;
            this.TN32.UseVisualStyleBackColor = true;
            this.TN32.Click += new System.EventHandler(this.TN_Click);
            this.TN32.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN31
            // 
            this.TN31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN31.FlatAppearance.BorderSize = 0;
            this.TN31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN31.Location = new System.Drawing.Point(58, 695);
            this.TN31.Name = "TN31";
            this.TN31.Size = new System.Drawing.Size(82, 81);
            this.TN31.TabIndex = 611;
            this.TN31.UseVisualStyleBackColor = true;
            this.TN31.Click += new System.EventHandler(this.TN_Click);
            this.TN31.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN30
            // 
            this.TN30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN30.FlatAppearance.BorderSize = 0;
            this.TN30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN30.Location = new System.Drawing.Point(744, 570);
            this.TN30.Name = "TN30";
            this.TN30.Size = new System.Drawing.Size(82, 81);
            this.TN30.TabIndex = 610;
            this.TN30.UseVisualStyleBackColor = true;
            this.TN30.Click += new System.EventHandler(this.TN_Click);
            this.TN30.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN29
            // 
            this.TN29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN29.FlatAppearance.BorderSize = 0;
            this.TN29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN29.Location = new System.Drawing.Point(668, 471);
            this.TN29.Name = "TN29";
            this.TN29.Size = new System.Drawing.Size(82, 81);
            this.TN29.TabIndex = 609;
            this.TN29.UseVisualStyleBackColor = true;
            this.TN29.Click += new System.EventHandler(this.TN_Click);
            this.TN29.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN28
            // 
            this.TN28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN28.FlatAppearance.BorderSize = 0;
            this.TN28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN28.Location = new System.Drawing.Point(589, 570);
            this.TN28.Name = "TN28";
            this.TN28.Size = new System.Drawing.Size(82, 81);
            this.TN28.TabIndex = 608;
            this.TN28.UseVisualStyleBackColor = true;
            this.TN28.Click += new System.EventHandler(this.TN_Click);
            this.TN28.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN27
            // 
            this.TN27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN27.FlatAppearance.BorderSize = 0;
            this.TN27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN27.Location = new System.Drawing.Point(513, 471);
            this.TN27.Name = "TN27";
            this.TN27.Size = new System.Drawing.Size(82, 81);
            this.TN27.TabIndex = 607;
            this.TN27.UseVisualStyleBackColor = true;
            this.TN27.Click += new System.EventHandler(this.TN_Click);
            this.TN27.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN26
            // 
            this.TN26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN26.FlatAppearance.BorderSize = 0;
            this.TN26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN26.Location = new System.Drawing.Point(433, 570);
            this.TN26.Name = "TN26";
            this.TN26.Size = new System.Drawing.Size(82, 81);
            this.TN26.TabIndex = 606;
            this.TN26.UseVisualStyleBackColor = true;
            this.TN26.Click += new System.EventHandler(this.TN_Click);
            this.TN26.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN25
            // 
            this.TN25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN25.FlatAppearance.BorderSize = 0;
            this.TN25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN25.Location = new System.Drawing.Point(358, 471);
            this.TN25.Name = "TN25";
            this.TN25.Size = new System.Drawing.Size(82, 81);
            this.TN25.TabIndex = 605;
            this.TN25.UseVisualStyleBackColor = true;
            this.TN25.Click += new System.EventHandler(this.TN_Click);
            this.TN25.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN24
            // 
            this.TN24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN24.FlatAppearance.BorderSize = 0;
            this.TN24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN24.Location = new System.Drawing.Point(284, 570);
            this.TN24.Name = "TN24";
            this.TN24.Size = new System.Drawing.Size(82, 81);
            this.TN24.TabIndex = 604;
            this.TN24.UseVisualStyleBackColor = true;
            this.TN24.Click += new System.EventHandler(this.TN_Click);
            this.TN24.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN23
            // 
            this.TN23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN23.FlatAppearance.BorderSize = 0;
            this.TN23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN23.Location = new System.Drawing.Point(208, 471);
            this.TN23.Name = "TN23";
            this.TN23.Size = new System.Drawing.Size(82, 81);
            this.TN23.TabIndex = 603;
            this.TN23.UseVisualStyleBackColor = true;
            this.TN23.Click += new System.EventHandler(this.TN_Click);
            this.TN23.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN22
            // 
            this.TN22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN22.FlatAppearance.BorderSize = 0;
            this.TN22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN22.Location = new System.Drawing.Point(134, 570);
            this.TN22.Name = "TN22";
            this.TN22.Size = new System.Drawing.Size(82, 81);
            this.TN22.TabIndex = 602;
            this.TN22.UseVisualStyleBackColor = true;
            this.TN22.Click += new System.EventHandler(this.TN_Click);
            this.TN22.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN21
            // 
            this.TN21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN21.FlatAppearance.BorderSize = 0;
            this.TN21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN21.Location = new System.Drawing.Point(58, 471);
            this.TN21.Name = "TN21";
            this.TN21.Size = new System.Drawing.Size(82, 81);
            this.TN21.TabIndex = 601;
            this.TN21.UseVisualStyleBackColor = true;
            this.TN21.Click += new System.EventHandler(this.TN_Click);
            this.TN21.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN20
            // 
            this.TN20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN20.FlatAppearance.BorderSize = 0;
            this.TN20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN20.Location = new System.Drawing.Point(744, 345);
            this.TN20.Name = "TN20";
            this.TN20.Size = new System.Drawing.Size(82, 81);
            this.TN20.TabIndex = 600;
            this.TN20.UseVisualStyleBackColor = true;
            this.TN20.Click += new System.EventHandler(this.TN_Click);
            this.TN20.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN19
            // 
            this.TN19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN19.FlatAppearance.BorderSize = 0;
            this.TN19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN19.Location = new System.Drawing.Point(668, 246);
            this.TN19.Name = "TN19";
            this.TN19.Size = new System.Drawing.Size(82, 81);
            this.TN19.TabIndex = 599;
            this.TN19.UseVisualStyleBackColor = true;
            this.TN19.Click += new System.EventHandler(this.TN_Click);
            this.TN19.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN18
            // 
            this.TN18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN18.FlatAppearance.BorderSize = 0;
            this.TN18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN18.Location = new System.Drawing.Point(589, 345);
            this.TN18.Name = "TN18";
            this.TN18.Size = new System.Drawing.Size(82, 81);
            this.TN18.TabIndex = 598;
            this.TN18.UseVisualStyleBackColor = true;
            this.TN18.Click += new System.EventHandler(this.TN_Click);
            this.TN18.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN17
            // 
            this.TN17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN17.FlatAppearance.BorderSize = 0;
            this.TN17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN17.Location = new System.Drawing.Point(513, 246);
            this.TN17.Name = "TN17";
            this.TN17.Size = new System.Drawing.Size(82, 81);
            this.TN17.TabIndex = 597;
            this.TN17.UseVisualStyleBackColor = true;
            this.TN17.Click += new System.EventHandler(this.TN_Click);
            this.TN17.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN16
            // 
            this.TN16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN16.FlatAppearance.BorderSize = 0;
            this.TN16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN16.Location = new System.Drawing.Point(433, 345);
            this.TN16.Name = "TN16";
            this.TN16.Size = new System.Drawing.Size(82, 81);
            this.TN16.TabIndex = 596;
            this.TN16.UseVisualStyleBackColor = true;
            this.TN16.Click += new System.EventHandler(this.TN_Click);
            this.TN16.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN15
            // 
            this.TN15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN15.FlatAppearance.BorderSize = 0;
            this.TN15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN15.Location = new System.Drawing.Point(358, 246);
            this.TN15.Name = "TN15";
            this.TN15.Size = new System.Drawing.Size(82, 81);
            this.TN15.TabIndex = 595;
            this.TN15.UseVisualStyleBackColor = true;
            this.TN15.Click += new System.EventHandler(this.TN_Click);
            this.TN15.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN14
            // 
            this.TN14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN14.FlatAppearance.BorderSize = 0;
            this.TN14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN14.Location = new System.Drawing.Point(284, 345);
            this.TN14.Name = "TN14";
            this.TN14.Size = new System.Drawing.Size(82, 81);
            this.TN14.TabIndex = 594;
            this.TN14.UseVisualStyleBackColor = true;
            this.TN14.Click += new System.EventHandler(this.TN_Click);
            this.TN14.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN13
            // 
            this.TN13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN13.FlatAppearance.BorderSize = 0;
            this.TN13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN13.Location = new System.Drawing.Point(208, 246);
            this.TN13.Name = "TN13";
            this.TN13.Size = new System.Drawing.Size(82, 81);
            this.TN13.TabIndex = 593;
            this.TN13.UseVisualStyleBackColor = true;
            this.TN13.Click += new System.EventHandler(this.TN_Click);
            this.TN13.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN12
            // 
            this.TN12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN12.FlatAppearance.BorderSize = 0;
            this.TN12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN12.Location = new System.Drawing.Point(134, 345);
            this.TN12.Name = "TN12";
            this.TN12.Size = new System.Drawing.Size(82, 81);
            this.TN12.TabIndex = 592;
            this.TN12.UseVisualStyleBackColor = true;
            this.TN12.Click += new System.EventHandler(this.TN_Click);
            this.TN12.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN11
            // 
            this.TN11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN11.FlatAppearance.BorderSize = 0;
            this.TN11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN11.Location = new System.Drawing.Point(58, 246);
            this.TN11.Name = "TN11";
            this.TN11.Size = new System.Drawing.Size(82, 81);
            this.TN11.TabIndex = 591;
            this.TN11.UseVisualStyleBackColor = true;
            this.TN11.Click += new System.EventHandler(this.TN_Click);
            this.TN11.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN10
            // 
            this.TN10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN10.FlatAppearance.BorderSize = 0;
            this.TN10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN10.Location = new System.Drawing.Point(744, 121);
            this.TN10.Name = "TN10";
            this.TN10.Size = new System.Drawing.Size(82, 81);
            this.TN10.TabIndex = 590;
            this.TN10.UseVisualStyleBackColor = true;
            this.TN10.Click += new System.EventHandler(this.TN_Click);
            this.TN10.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN9
            // 
            this.TN9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN9.FlatAppearance.BorderSize = 0;
            this.TN9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN9.Location = new System.Drawing.Point(668, 21);
            this.TN9.Name = "TN9";
            this.TN9.Size = new System.Drawing.Size(82, 81);
            this.TN9.TabIndex = 589;
            this.TN9.UseVisualStyleBackColor = true;
            this.TN9.Click += new System.EventHandler(this.TN_Click);
            this.TN9.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN8
            // 
            this.TN8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN8.FlatAppearance.BorderSize = 0;
            this.TN8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN8.Location = new System.Drawing.Point(589, 121);
            this.TN8.Name = "TN8";
            this.TN8.Size = new System.Drawing.Size(82, 81);
            this.TN8.TabIndex = 588;
            this.TN8.UseVisualStyleBackColor = true;
            this.TN8.Click += new System.EventHandler(this.TN_Click);
            this.TN8.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN7
            // 
            this.TN7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN7.FlatAppearance.BorderSize = 0;
            this.TN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN7.Location = new System.Drawing.Point(513, 21);
            this.TN7.Name = "TN7";
            this.TN7.Size = new System.Drawing.Size(82, 81);
            this.TN7.TabIndex = 587;
            this.TN7.UseVisualStyleBackColor = true;
            this.TN7.Click += new System.EventHandler(this.TN_Click);
            this.TN7.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN6
            // 
            this.TN6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN6.FlatAppearance.BorderSize = 0;
            this.TN6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN6.Location = new System.Drawing.Point(433, 121);
            this.TN6.Name = "TN6";
            this.TN6.Size = new System.Drawing.Size(82, 81);
            this.TN6.TabIndex = 586;
            this.TN6.UseVisualStyleBackColor = true;
            this.TN6.Click += new System.EventHandler(this.TN_Click);
            this.TN6.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN5
            // 
            this.TN5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN5.FlatAppearance.BorderSize = 0;
            this.TN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN5.Location = new System.Drawing.Point(358, 21);
            this.TN5.Name = "TN5";
            this.TN5.Size = new System.Drawing.Size(82, 81);
            this.TN5.TabIndex = 585;
            this.TN5.UseVisualStyleBackColor = true;
            this.TN5.Click += new System.EventHandler(this.TN_Click);
            this.TN5.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN4
            // 
            this.TN4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN4.FlatAppearance.BorderSize = 0;
            this.TN4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN4.Location = new System.Drawing.Point(284, 121);
            this.TN4.Name = "TN4";
            this.TN4.Size = new System.Drawing.Size(82, 81);
            this.TN4.TabIndex = 584;
            this.TN4.UseVisualStyleBackColor = true;
            this.TN4.Click += new System.EventHandler(this.TN_Click);
            this.TN4.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN3
            // 
            this.TN3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN3.FlatAppearance.BorderSize = 0;
            this.TN3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN3.Location = new System.Drawing.Point(208, 21);
            this.TN3.Name = "TN3";
            this.TN3.Size = new System.Drawing.Size(82, 81);
            this.TN3.TabIndex = 583;
            this.TN3.UseVisualStyleBackColor = true;
            this.TN3.Click += new System.EventHandler(this.TN_Click);
            this.TN3.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN2
            // 
            this.TN2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN2.FlatAppearance.BorderSize = 0;
            this.TN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN2.Location = new System.Drawing.Point(134, 121);
            this.TN2.Name = "TN2";
            this.TN2.Size = new System.Drawing.Size(82, 81);
            this.TN2.TabIndex = 582;
            this.TN2.UseVisualStyleBackColor = true;
            this.TN2.Click += new System.EventHandler(this.TN_Click);
            this.TN2.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN1
            // 
            this.TN1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN1.FlatAppearance.BorderSize = 0;
            this.TN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN1.Location = new System.Drawing.Point(58, 21);
            this.TN1.Name = "TN1";
            this.TN1.Size = new System.Drawing.Size(82, 81);
            this.TN1.TabIndex = 581;
            this.TN1.UseVisualStyleBackColor = true;
            this.TN1.Click += new System.EventHandler(this.TN_Click);
            this.TN1.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // TW50
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TWRightpanel);
            this.Controls.Add(this.TWheadpanel);
            this.Name = "TW50";
            this.Text = "TW50";
            this.Activated += new System.EventHandler(this.TW50_Activated);
            this.Load += new System.EventHandler(this.TW50_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TW50_FormClosing);
            this.Click += new System.EventHandler(this.TW50_Load);
            this.Controls.SetChildIndex(this.TWheadpanel, 0);
            this.Controls.SetChildIndex(this.TWRightpanel, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.TWRightpanel.ResumeLayout(false);
            this.TWRightpanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.holdTlImgPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private DoubleBufferPanel TWheadpanel;
        private DoubleBufferPanel TWRightpanel;
        private DoubleBufferPanel panel1;
        private Label MachGrpName;
        private Label TlNoEndLab;
        /// <summary>
        /// Holds the first tool number of the panel on screen; CalculateToolNumber, ToolDataEvent
        /// and HandleScanData read it to map slots to tool numbers.
        /// </summary>
        private Label TlNoStartLab;
        private Label PanelNoLab;
        private System.IO.Ports.SerialPort serialPort1;
        #endregion
        private Label SelTlNoLab;
        /// <summary>
        /// Sized 894 by 1410, taller than panel1, which is why panel1 scrolls and the right panel
        /// offers page up and down.
        /// </summary>
        private DoubleBufferPanel holdTlImgPanel;
        private Label TWlab11;
        private Button TN60;
        private Button TN58;
        private Button TN56;
        private Button TN54;
        private Button TN52;
        private Label TWlab12;
        private Label TWlab10;
        private Label TWlab9;
        private Label TWlab8;
        private Label TWlab7;
        private Label TWlab6;
        private Label TWlab5;
        private Label TWlab4;
        private Label TWlab3;
        private Label TWlab2;
        /// <summary>
        /// Its TextChanged event drives the whole row-label cascade, so it has to be written before
        /// any code reads TWlab12.
        /// </summary>
        private Label TWlab1;
        private Button TN59;
        private Button TN57;
        private Button TN55;
        private Button TN53;
        private Button TN51;
        private Button TN50;
        private Button TN49;
        private Button TN48;
        private Button TN47;
        private Button TN46;
        private Button TN45;
        private Button TN44;
        private Button TN43;
        private Button TN42;
        private Button TN41;
        private Button TN40;
        private Button TN39;
        private Button TN38;
        private Button TN37;
        private Button TN36;
        private Button TN35;
        private Button TN34;
        private Button TN33;
        private Button TN32;
        private Button TN31;
        private Button TN30;
        private Button TN29;
        private Button TN28;
        private Button TN27;
        private Button TN26;
        private Button TN25;
        private Button TN24;
        private Button TN23;
        private Button TN22;
        private Button TN21;
        private Button TN20;
        private Button TN19;
        private Button TN18;
        private Button TN17;
        private Button TN16;
        private Button TN15;
        private Button TN14;
        private Button TN13;
        private Button TN12;
        private Button TN11;
        private Button TN10;
        private Button TN9;
        private Button TN8;
        private Button TN7;
        private Button TN6;
        private Button TN5;
        private Button TN4;
        private Button TN3;
        private Button TN2;
        private Button TN1;
    }
}
