/*
 * Shows one page of 60 tool slots for the machine type in myStaticVar.MachTlTypeChosen and lets
 * the user move between pages, open tools, and switch to other tool views. On load, myInitial
 * builds the hit-test rectangles, InicurrPage restores the page last shown for this machine type,
 * and FreshTW writes the first tool number into TWlab1. That change makes TWlab1_TextChanged fill
 * the other row labels and TlNoStartLab, and TlStatusFlag then paints the 60 buttons. Clicks on
 * the two image panels go to numbered regions in RectArray, tool buttons and barcode scans go to
 * TWPanelFn, and closing the form saves the page into static fields shared by every instance.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class KernPanelFrm : MyBaseForm
    {
        

        /// <summary>
        /// Number of tool buttons on one page. It must match TN1..TN60 and BttnArray. The page
        /// maths in SetTWLab1Val and SelTlNoLab_Click and the SelPanelFrm dialog all take their
        /// page size from it.
        /// </summary>
        private const int TlCount = 60;

        /// <summary>
        /// Click regions on TWheadpanel. TWheadpanel_Click, TWheadpanel_MouseMove and
        /// TWheadpanel_DoubleClick test them as RectArray entries 0 to 3 and 9.
        /// </summary>
        private MyRectangle TlShowRect = new MyRectangle(5, 4, 104, 80);
        private MyRectangle HelpRect = new MyRectangle(139, 8, 73, 74);
        private MyRectangle PicTgleRect = new MyRectangle(675, 12, 94, 64);
        private MyRectangle TlSrchRect = new MyRectangle(803, 4, 112, 80);

        /// <summary>
        /// Click regions on TWRightpanel. The right-panel handlers test them as RectArray entries 4
        /// to 8.
        /// </summary>
        private MyRectangle NextRect = new MyRectangle(26, 207, 70, 92); 
        private MyRectangle PrevRect = new MyRectangle(26, 308, 70, 92); 
        private MyRectangle ExitRect = new MyRectangle(28, 423, 74, 141); 
        private MyRectangle UpRect = new MyRectangle(28, 585, 70, 80);
        private MyRectangle DnRect = new MyRectangle(28, 670, 70, 80);
        private MyRectangle TlWallRect = new MyRectangle(241, 7, 404, 77);

        /// <summary>
        /// Page shown now, counted from 1. It is static, so it carries over between instances of
        /// the form. InicurrPage overwrites it on load, and only for the eight listed machine
        /// types.
        /// </summary>
        private static int CurrtTwPanel = 1;
        /// <summary>
        /// Saved page for each machine type. SetOricurrPage writes these when the form closes and
        /// InicurrPage reads them on load, so reopening the form for type "MB" returns to the page
        /// last left for "MB".
        /// </summary>
        private static int oriMAcurrPage = 1;
        private static int oriMBcurrPage = 1;
        private static int oriMDcurrPage = 1;
        private static int oriMEcurrPage = 1;
        private static int oriMFcurrPage = 1;
        private static int oriMGcurrPage = 1;
        private static int oriMHcurrPage = 1;
        private static int oriMKcurrPage = 1;

        /// <summary>
        /// The handlers test this array by fixed index, so the order in which myInitial fills it
        /// must not change. For example, index 6 is the exit region and index 9 is the tool wall
        /// region.
        /// </summary>
        private MyRectangle[] RectArray;

        /// <summary>
        /// Lets code that receives the array reach any tool button by index: element i holds button
        /// TN(i+1).
        /// </summary>
        private Button[] BttnArray = new Button[TlCount];

        /// <summary>
        /// Number of pages for the current machine type, set in KernPanelFrm_Load from
        /// myFunctionModel.GetPanels. It is the upper bound for NextFn and for tool numbers typed
        /// into SelTlNoLab_Click.
        /// </summary>
        private int TotalPanel;
        /// <summary>
        /// Passed unchanged to SearchTool, ToolDataEvent and HandleScanData. It is false unless the
        /// bool constructor sets it.
        /// </summary>
        private bool TlDuplicate;

        /// <summary>
        /// Any exception here is shown in MsgLab rather than thrown to the caller, so the form can
        /// still be created half-initialised.
        /// </summary>
        public KernPanelFrm()
        {
            try
            {
                InitializeComponent();
                // DataReceived runs on a thread other than the UI thread. The scanner handler
                // passes its control updates to the UI thread.
                Control.CheckForIllegalCrossThreadCalls = false;
                // Must run after InitializeComponent, because the TN fields are null until then.
                IniBttnArray();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Same setup as the default constructor, but keeps the caller's TlDuplicate flag for the
        /// tool search, tool click and scan paths.
        /// </summary>
        public KernPanelFrm(bool TlDuplicate)
        {
            try
            {
                InitializeComponent();
                // Set before IniBttnArray so the flag is stored even if filling the array throws.
                this.TlDuplicate = TlDuplicate;
                Control.CheckForIllegalCrossThreadCalls = false;
                IniBttnArray();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Maps the designer buttons into BttnArray by number. Because TN_Click and TN_MouseEnter
        /// read the number from the button name, a button's name, its index plus one and its slot
        /// in the layout must agree.
        /// </summary>
        private void IniBttnArray()
        {
            this.BttnArray[0] = this.TN1;
            this.BttnArray[1] = this.TN2;
            this.BttnArray[2] = this.TN3;
            this.BttnArray[3] = this.TN4;
            this.BttnArray[4] = this.TN5;
            this.BttnArray[5] = this.TN6;
            this.BttnArray[6] = this.TN7;
            this.BttnArray[7] = this.TN8;
            this.BttnArray[8] = this.TN9;
            this.BttnArray[9] = this.TN10;
            this.BttnArray[10] = this.TN11;
            this.BttnArray[11] = this.TN12;
            this.BttnArray[12] = this.TN13;
            this.BttnArray[13] = this.TN14;
            this.BttnArray[14] = this.TN15;
            this.BttnArray[15] = this.TN16;
            this.BttnArray[16] = this.TN17;
            this.BttnArray[17] = this.TN18;
            this.BttnArray[18] = this.TN19;
            this.BttnArray[19] = this.TN20;
            this.BttnArray[20] = this.TN21;
            this.BttnArray[21] = this.TN22;
            this.BttnArray[22] = this.TN23;
            this.BttnArray[23] = this.TN24;
            this.BttnArray[24] = this.TN25;
            this.BttnArray[25] = this.TN26;
            this.BttnArray[26] = this.TN27;
            this.BttnArray[27] = this.TN28;
            this.BttnArray[28] = this.TN29;
            this.BttnArray[29] = this.TN30;
            this.BttnArray[30] = this.TN31;
            this.BttnArray[31] = this.TN32;
            this.BttnArray[32] = this.TN33;
            this.BttnArray[33] = this.TN34;
            this.BttnArray[34] = this.TN35;
            this.BttnArray[35] = this.TN36;
            this.BttnArray[36] = this.TN37;
            this.BttnArray[37] = this.TN38;
            this.BttnArray[38] = this.TN39;
            this.BttnArray[39] = this.TN40;
            this.BttnArray[40] = this.TN41;
            this.BttnArray[41] = this.TN42;
            this.BttnArray[42] = this.TN43;
            this.BttnArray[43] = this.TN44;
            this.BttnArray[44] = this.TN45;
            this.BttnArray[45] = this.TN46;
            this.BttnArray[46] = this.TN47;
            this.BttnArray[47] = this.TN48;
            this.BttnArray[48] = this.TN49;
            this.BttnArray[49] = this.TN50;
            this.BttnArray[50] = this.TN51;
            this.BttnArray[51] = this.TN52;
            this.BttnArray[52] = this.TN53;
            this.BttnArray[53] = this.TN54;
            this.BttnArray[54] = this.TN55;
            this.BttnArray[55] = this.TN56;
            this.BttnArray[56] = this.TN57;
            this.BttnArray[57] = this.TN58;
            this.BttnArray[58] = this.TN59;
            this.BttnArray[59] = this.TN60;
        }

        /// <summary>
        /// Adds the composited extended style to the form's window, so the form and its child
        /// controls are painted together with double buffering. This reduces flicker when all 60
        /// button images change on a page switch.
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

        #region PICTURE CHANGE FUNCTION

        /// <summary>
        /// Loads the header, right-panel and tool-area background images from relative paths, so
        /// the files are looked up from the process working directory.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.TWheadpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TWKhead.jpg");
           
                // The right-panel image depends on the machine type. For a type not listed, the
                // right panel keeps whatever image it already had.
                if (myStaticVar.MachTlTypeChosen.Equals("MA"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-A.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MB"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-B.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MD"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-D.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("ME"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-E.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MF"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-F.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MG"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-G.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MH"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-H.jpg");
                }
                else if (myStaticVar.MachTlTypeChosen.Equals("MK"))
                {
                    this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-K.jpg");
                }

                this.holdTlImgPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TWK40.jpg");
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        #endregion PICTURE CHANGE FUNCTION

        #region INITIAL FUNCTION

        /// <summary>
        /// Builds RectArray in the index order the handlers expect and hands it by ref to
        /// Co_ordinateInitial, which may replace the array or its entries. It must run before any
        /// click or mouse-move handler reads RectArray.
        /// </summary>
        private void myInitial()
        {
            this.RectArray = new MyRectangle[]
            {
                TlShowRect,
                HelpRect,
                PicTgleRect,
                TlSrchRect,

                NextRect,
                PrevRect,
                ExitRect,
                UpRect,
                DnRect,
                TlWallRect
            };
            myFunctionModel.Co_ordinateInitial(ref this.RectArray);
        }

        #endregion INITIAL FUNCTION


        #region OUT OF CURRENT CLASS


        /// <summary>
        /// Saves the current page into the static slot for the chosen machine type. Types not
        /// listed are not saved.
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

        /// <summary>
        /// Reverse of SetOricurrPage: loads the saved page for the chosen type into CurrtTwPanel.
        /// On first use every slot is 1.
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

        #endregion OUT OF CURRENT CLASS

        #region TOGGLE FUNCTION

        /// <summary>
        /// Switches the shared view mode between "IconView" and "RealView". Any value other than
        /// "IconView", including null, becomes "IconView".
        /// </summary>
        private void ToggleFn()
        {
            if (myStaticVar.TWView == "IconView")
            {
                myStaticVar.TWView = "RealView";
            }
            else
            {
                myStaticVar.TWView = "IconView";
            }

            
            // Repaints the same page in the new view mode without changing CurrtTwPanel. The
            // arguments are the zero-based first tool index and the last tool number, as in
            // FreshTW.
            TWPanelFn.TlStatusFlag((myConvertor.ToInt32(TWlab1.Text) - 1), myConvertor.ToInt32(this.TWlab9.Text), TWformObject.Instance.tool, BttnArray, MsgLab, this.GetType().Name);


        }

        #endregion TOGGLE FUNCTION

        #region NEXT PAGE
        /// <summary>
        /// Moves forward only while pages remain. With TotalPanel 3 and CurrtTwPanel 3, it only
        /// shows the message.
        /// </summary>
        private void NextFn()
        {
            if (TotalPanel > CurrtTwPanel)
            {
                CurrtTwPanel++;
                FreshTW();
            }
            else
            { this.MsgLab.Text = "It's already the last panel!"; }
        }
        #endregion NEXT PAGE

        #region PREV PAGE
        /// <summary>
        /// Lower bound is page 1. Going back from page 1 shows a message instead.
        /// </summary>
        private void PrevFn()
        {
            if (CurrtTwPanel > 1)
            {
                CurrtTwPanel--;
                FreshTW();                
            }
            else { this.MsgLab.Text = "It's already the first panel!"; }
        }

        #endregion PREV PAGE

        /// <summary>
        /// First tool number on the current page. For page 3 this is (3 - 1) * 60 + 1 = 121.
        /// </summary>
        private void SetTWLab1Val()
        {
            int iVal = ((CurrtTwPanel - 1) * TlCount) + 1;
            this.TWlab1.Text = iVal.ToString();
        }



        /// <summary>
        /// Redraws the whole page from CurrtTwPanel. Call it after any change to CurrtTwPanel.
        /// </summary>
        private void FreshTW()
        {
            TWPanelFn.SetPanelNo(PanelNoLab, CurrtTwPanel);
            // Must come before TlStatusFlag. Setting TWlab1 raises TWlab1_TextChanged, which
            // updates TWlab9 and TlNoStartLab. For page 3, TlStatusFlag then receives 120 and 180.
            SetTWLab1Val();

            TWPanelFn.TlStatusFlag((myConvertor.ToInt32(TWlab1.Text) - 1), myConvertor.ToInt32(this.TWlab9.Text), TWformObject.Instance.tool, BttnArray, MsgLab, this.GetType().Name);
        }

        /// <summary>
        /// Startup order: hit regions, view mode, restored page and first paint, page count,
        /// machine label, then the scanner port. The background images are set last in finally, so
        /// they load even when a step before them throws.
        /// </summary>
        private void KernPanelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                MsgLab.BringToFront();
                
                // Read before the first paint so the buttons are drawn in the configured view
                // mode.
                myStaticVar.TWView = Settings.SetMainFrm.GetTWViewVal();
                InicurrPage();
                FreshTW();

                // Set after FreshTW. It is first read by NextFn and SelTlNoLab_Click, which only
                // run from user clicks after loading ends.
                TotalPanel = myFunctionModel.GetPanels(myStaticVar.MachTlTypeChosen);

                TWPanelFn.ShowMachLab(MachGrpName);

                myFunctionModel.IniScannerPort(serialPort1, MsgLab);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
            finally
            {
                this.SetBkgImage();
            }
        }

        /// <summary>
        /// Saves the page before closing the port, so the page is kept even if Close throws. This
        /// also runs when BinTlLab_Click or CMTlLab_Click closes the form.
        /// </summary>
        private void KernPanelFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SetOricurrPage();
                serialPort1.Close();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Works out which header region was clicked. Regions are tested in order and only the
        /// first match acts; a click outside all of them does nothing.
        /// </summary>
        private void TWheadpanel_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // Click only provides EventArgs, so the position comes from GetCursoXY rather than
                // from mouse arguments.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[0].IsInside(x, y))
                {
                    myFunctionModel.ToolShow(this, this.GetType().Name);
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(x, y))
                {      
                    ToggleFn();
                }
                else if (RectArray[3].IsInside(x, y))
                {
                    TWPanelFn.SearchTool(this, this.GetType().Name, this.TlDuplicate);
                }
                else if (RectArray[9].IsInside(x,y))
                {
                    // Opens the page picker modally at this form's position. Whatever CurrPage it
                    // holds after closing becomes the current page, then the page is redrawn.
                    SelPanelFrm sel = new SelPanelFrm(this.Location.X, this.Location.Y, TlCount, CurrtTwPanel,myStaticVar.MachTlTypeChosen);
                    sel.ShowDialog(this);
                    // Read before Dispose below, so the value is taken while the dialog object is
                    // still valid.
                    CurrtTwPanel = sel.CurrPage;
                    sel.Dispose();
                    FreshTW();
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }        
        }

        /// <summary>
        /// Hover feedback for the same header regions as TWheadpanel_Click: a hand cursor and
        /// tooltip inside a region, and an arrow with the tooltip cleared outside them.
        /// </summary>
        private void TWheadpanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                if (RectArray[0].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWheadpanel, "Preview tool images");
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWheadpanel, "See help page");
                }
                else if (RectArray[2].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);                                     
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWheadpanel, "Toggle between tool picture and tool status");
                }
                else if (RectArray[3].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWheadpanel, "Go to tool search tool center");
                }
                else if (RectArray[9].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWheadpanel, "See tool wall panels and tool statistic information");
                }   
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(this.TWheadpanel, "");
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Right-panel actions: next and previous page, exit, and scrolling panel1 by one page up
        /// or down.
        /// </summary>
        private void TWRightpanel_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[4].IsInside(x, y))
                {
                    NextFn();
                }
                else if (RectArray[5].IsInside(x, y))
                {
                    PrevFn();
                }
                else if (RectArray[6].IsInside(x, y))
                {
                    // The exit region goes to ReturnFn instead of ExitFn when ChkIsReturnNotExit
                    // returns true or myStaticVar.SAMasgnHdCMTl is set.
                    if (myFunctionModel.ChkIsReturnNotExit() || myStaticVar.SAMasgnHdCMTl)
                    {
                        ReturnFn();
                    }
                    else
                    {
                        ExitFn();
                    }
                }
                else if (RectArray[7].IsInside(x, y))
                {
                    // Scrolls panel1, the auto-scroll container of holdTlImgPanel, so the lower
                    // rows stay reachable when the 725-pixel-high tool area does not fit in the
                    // 676-pixel viewport.
                    WinAPI.ScrollPageUp(this.panel1);
                }
                else if (RectArray[8].IsInside(x, y))
                {
                    WinAPI.ScrollPageDown(this.panel1);
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void TWRightpanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                if (RectArray[4].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWRightpanel, "Go to next panel");
                }
                else if (RectArray[5].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWRightpanel, "Go to previous panel");
                }
                else if (RectArray[6].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWRightpanel, "Close this window");
                }
                else if (RectArray[7].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWRightpanel, "Move page up");
                }
                else if (RectArray[8].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this.TWRightpanel, "Move page down");
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(this.TWRightpanel, "");
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Shared click handler for all 60 tool buttons. The slot number comes from the sender's
        /// name, and ToolDataEvent is called with true and the page start in TlNoStartLab.
        /// </summary>
        private void TN_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                Button temp = sender as Button;
                // Drops the two-letter prefix of the button name: "TN17" gives Substring(2, 2) =
                // "17", so 17. Renaming the buttons would break this.
                int tempTlidenCode = myConvertor.ToInt32(temp.Name.Substring(2, temp.Name.Length - 2));

                TWPanelFn.ToolDataEvent(true,
                                        TlNoStartLab,
                                        tempTlidenCode,
                                        TWformObject.Instance.tool,
                                        this,
                                        serialPort1,
                                        MsgLab,
                                        this.GetType().Name,
                                        this.TlDuplicate);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        #region TWB1 TEXT CHANGE
        /// <summary>
        /// Fills the row labels from the page's first number. There are three bands of 20 buttons,
        /// each labelled at its first, eleventh and twentieth slot. With TWlab1 = 121, this gives
        /// 131, 140, 141, 151, 160, 161, 171 and 180.
        /// </summary>
        private void TWlab1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the first number into TlNoStartLab. The tool click, hover and scan
                // handlers pass that label on as the page start.
                TWPanelFn.SetLabVal(TlNoStartLab, TWlab1);
                int temp = myConvertor.ToInt32(TWlab1.Text);

                // The offsets 10 and 19 for band one, 20, 30 and 39 for band two, and 40, 50 and
                // 59 for band three assume 60 slots per page.
                int iTemp = temp + 10;
                this.TWlab2.Text = iTemp.ToString();

                iTemp = temp + 19;
                this.TWlab3.Text = iTemp.ToString();

                iTemp = temp + 20;
                this.TWlab4.Text = iTemp.ToString();

                iTemp = temp + 30;
                this.TWlab5.Text = iTemp.ToString();

                iTemp = temp + 39;
                this.TWlab6.Text = iTemp.ToString();

                iTemp = temp + 40;
                this.TWlab7.Text = iTemp.ToString();

                iTemp = temp + 50;
                this.TWlab8.Text = iTemp.ToString();

                iTemp = temp + 59;
                this.TWlab9.Text = iTemp.ToString();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        #endregion TWB1 TEXT CHANGE

        #region TWB2 TEXT CHANGE
        /// <summary>
        /// Mirrors the page's last tool number into TlNoEndLab. TWlab9 is set last in
        /// TWlab1_TextChanged, so both labels describe the same page.
        /// </summary>
        private void TWlab9_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TWPanelFn.SetLabVal(TlNoEndLab, TWlab9);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }
        #endregion TWB2 TEXT CHANGE

        /// <summary>
        /// Runs on the serial port's worker thread. It reads one scanned line and hands the parsing
        /// and any error message to the UI thread through RunOnUI.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The culture is set to en-US so that parsing scanned text does not depend on the
                // machine's regional settings.
                if (!CultureInfo.CurrentCulture.Name.Equals("en-US"))
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }

                // ReadLine blocks until a full line ends with the port's NewLine. Trim removes
                // surrounding whitespace and line ends before the text is handled.
                string strdata = serialPort1.ReadLine().Trim();

                RunOnUI(() => TWPanelFn.HandleScanData(strdata, TlNoStartLab, this, serialPort1, MsgLab, this.GetType().Name, this.TlDuplicate));
            }
            catch (Exception exp)
            {
                // The message is written through RunOnUI because this catch also runs on the port
                // thread.
                RunOnUI(delegate { MsgLab.Text = exp.Message; });
            }
        }

        /// <summary>
        /// Shows a tooltip for the hovered button. The slot number comes from the name as in
        /// TN_Click and is turned into a tool number together with TlNoStartLab.
        /// </summary>
        private void TN_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Button temp = sender as Button;
                int tempTlidenCode = myConvertor.ToInt32(temp.Name.Substring(2, temp.Name.Length - 2));
                int iVal = TWPanelFn.CalculateToolNumber(tempTlidenCode, TlNoStartLab);

                TWPanelFn.ShowTips(temp, iVal, TWtoolTip);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Minimises the form on a double click in empty header space. A double click on an action
        /// region returns early, so only that region's click action takes effect.
        /// </summary>
        private void TWheadpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[0].IsInside(x, y)
                    || RectArray[1].IsInside(x, y)
                    || RectArray[2].IsInside(x, y)
                    || RectArray[3].IsInside(x, y)
                    || RectArray[9].IsInside(x,y))
                {
                    return;
                }

                WindowState = FormWindowState.Minimized;   
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
          
        }

        /// <summary>
        /// Same rule for the right panel: minimise, except over the navigation, exit and scroll
        /// regions.
        /// </summary>
        private void TWRightpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[4].IsInside(x, y)
                    || RectArray[5].IsInside(x, y)
                    || RectArray[6].IsInside(x, y)
                    || RectArray[7].IsInside(x, y)
                    || RectArray[8].IsInside(x,y))
                {
                    return;
                }

                WindowState = FormWindowState.Minimized;
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
           
        }

        #region SELECT TOOL BY TOOL NUMBER

        /// <summary>
        /// Shared by the selection labels on the right panel. It asks for a tool number and opens
        /// that tool through ToolDataEvent with false when the number lies in 1 to TotalPanel * 60.
        /// </summary>
        private void SelTlNoLab_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                int iVal = InputTlNoFrm.Show(this.Location.X, this.Location.Y);

                int maxVal = TotalPanel * TlCount;

                // With 4 pages, 1 to 240 is accepted. Above 240 a message is shown, while 0 or a
                // negative value does nothing.
                if (iVal > 0 && iVal <= maxVal)
                {
                    TWPanelFn.ToolDataEvent(false,
                                            TlNoStartLab,
                                            iVal, 
                                            TWformObject.Instance.tool, 
                                            this, 
                                            serialPort1,
                                            MsgLab,
                                            this.GetType().Name,
                                            this.TlDuplicate);
                }
                else if (iVal > maxVal)
                {
                    MsgLab.Text = "The tool number is out of range!";
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }       

        private void SelTlNoLab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, SelTlNoLab, "To select a tool by tool number");
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        #endregion SELECT TOOL BY TOOL NUMBER

        /// <summary>
        /// Records this form as the caller and the bin-tool list form as the next form to run, then
        /// closes this form.
        /// </summary>
        private void BinTlLab_Click(object sender, EventArgs e)
        {
            try
            {
                BinTlListViewFrm.CallClassType = this.GetType().Name;
                TWformObject.Run = typeof(BinTlListViewFrm).Name;
                Close();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
          
        }

        /// <summary>
        /// Switches to the common-tool view only when common-tool pages exist. CMTlStyle
        /// "CMListView" picks the list form, and any other value picks CMTl40Frm.
        /// </summary>
        private void CMTlLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (myStaticVar.CMTlmaxPanel > 0)
                {
                    if (myStaticVar.CMTlStyle.Equals("CMListView"))
                    {
                        CMTlListViewFrm.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(CMTlListViewFrm).Name;
                        Close();
                    }
                    else
                    {
                        CMTl40Frm.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(CMTl40Frm).Name;
                        Close();
                    }
                }
                else
                {
                    MsgLab.Text = "Common tools are not available!";
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }

         }

        /// <summary>
        /// Runs each time the form becomes active, including after the modal dialogs close. It
        /// opens the scanner port only while the scanner is switched on.
        /// </summary>
        private void KernPanelFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                if (TWformObject.Instance.Scanner.SetOn)
                {
                    myFunctionModel.OpenSerialPort(serialPort1);
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

    }

}
