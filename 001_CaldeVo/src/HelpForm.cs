/*
 * Shows a full-window help picture chosen by the caller-supplied CallClassType string and reacts
 * to clicks on fixed hotspots of that picture. On Load, myInitial builds the hotspot rectangles
 * and SetBkgImage picks the picture and sets two pieces of state: Next_HlpPage, which lets a few
 * callers page through extra pictures, and ClickFormReturn, which turns the whole window into a
 * close button. The click, mouse-move and double-click handlers test the cursor against the same
 * hotspots and read that state, so cursor shape, tooltip and minimizing line up with what a click
 * would do. CallClassType has to be assigned before the form loads, because Load is the only place
 * it is read to choose the picture.
 */
using System;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo
{
    public partial class HelpForm : MyBaseForm
    {
        /// <summary>
        /// Page markers kept in Next_HlpPage; only their distinctness matters. None is 0, the
        /// default of an int field, so a caller that never gets a page set falls into the default
        /// branch of the paging switches in HelpForm_Click and closes.
        /// </summary>
        const int None = 0, FSIntro2 = 1, FSIntro2_2 = 2, FSIntro3 = 3, _007Hlp = 4, _007TT2Hlp = 5, FSTap = 10;
        /// <summary>
        /// Hotspot areas on the help picture: the return spot, the tutorial-video spot and the
        /// intro-tutorial spot.
        /// </summary>
        MyRectangle ReturnRect = new MyRectangle(880, 8, 138, 125);
        MyRectangle TutorialRect = new MyRectangle(922, 147, 88, 90);
        MyRectangle FSIntroTtrlRect = new MyRectangle(927, 654, 87, 87);
        /// <summary>
        /// The handlers read slots through (int)MRect.Return, (int)MRect.Tutorial and
        /// (int)MRect.FSIntroTtrl, so the order in which myInitial fills this array is what those
        /// casts address.
        /// </summary>
        MyRectangle[] RectArray;

        /// <summary>
        /// Next_HlpPage names the picture that the next click on the return spot will show; it is
        /// set by SetBkgImage and advanced by HelpForm_Click.
        /// </summary>
        int hlpPage, Next_HlpPage;
        /// <summary>
        /// Once true, any click closes the form and mouse-move shows a hand cursor with a closing
        /// tooltip; nothing in this class sets it back to false.
        /// </summary>
        bool ClickFormReturn;
        /// <summary>
        /// Compared with == (exact, case-sensitive) against class names taken from typeof(...).Name
        /// or literal keys; the empty default matches no branch and gets the fallback page.
        /// </summary>
        public string CallClassType = "";
        public HelpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CreateParams is read when the window handle is created, so the extra style applies from
        /// the form's first appearance.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended-style bit into the window creation parameters while keeping
                // every style the base form already set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent still runs before the
        /// page number is stored.
        /// </summary>
        public HelpForm(int hlpPage):this()
        {
            this.hlpPage = hlpPage;
        }

        /// <summary>
        /// Walks one if/else chain, where the first match wins, to load the picture for the caller;
        /// a few branches also set Next_HlpPage or ClickFormReturn, and the About branch shows the
        /// version label.
        /// </summary>
        void SetBkgImage()
        {
            // Both labels start hidden so that only the About branch and the two fallback paths
            // reveal one.
            ContentLabel.Visible = false; Versionlabel.Visible = false;
            try
            {
                // For the Disclaimer caller, Next_HlpPage = FSIntro2 starts a sequence in which
                // three more return-spot clicks show three more pictures before a fourth closes
                // the form.
                if (CallClassType == typeof(Mainpage.Disclaimer).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FS Intro.jpg");
                    Next_HlpPage = FSIntro2;
                }
                else if (CallClassType == typeof(LoginFrm).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SECMLOG-Hlp.jpg");
                else if (CallClassType == "Mnfld")
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Mnfld.jpg");
                    ClickFormReturn = true;
                }

                else if (CallClassType == "Common-Hlp") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Common-Hlp.jpg");

                else if (CallClassType == "FeedSpeed")
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\FSaedt-Hlp.jpg");
                    // For FeedSpeed, the first return-spot click shows a second picture and then
                    // sets ClickFormReturn, so any further click closes the form.
                    Next_HlpPage = FSTap;
                }
                else if (CallClassType == typeof(ToolStatus.InstallCarbide).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\IC-Hlp.jpg");
                else if (CallClassType == typeof(ToolStatus.TlDataAlias).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMais-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(ToolStatus.TW40).Name
                    || CallClassType == typeof(ToolStatus.TW50).Name
                    || CallClassType == typeof(ToolStatus.KernPanelFrm).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(ToolStatus.TlSrchCenter).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TSC-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(ToolStatus.ConsumableInfo).Name)
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CIN-Hlp.jpg");
                else if (CallClassType == typeof(ToolStatus.TlTypeSel).Name)
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TTS-Hlp.jpg");
                else if (CallClassType == "TM-Hlp") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TM-Hlp.jpg");
                else if (CallClassType == "TML-Hlp")
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TML-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == "TMsnd-Hlp") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMsend-Hlp.jpg");
                else if (CallClassType == "TMaisnd-Hlp") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisnd-Hlp.jpg");
                else if (CallClassType == "ConsumAssign")
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CA-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(ToolStatus.MinLenFrm).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MINL-Hlp.jpg");
                else if (CallClassType == typeof(ToolStatus.NoteEditAZ).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Notes-Hlp.jpg");

                else if (CallClassType == typeof(Consumables.ConsumFrm).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\CON-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(Consumables.OrderByVendor).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\OBV-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(Consumables.OrderListForm).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\OL-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(Consumables.IndexableForm).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\CONS-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(Consumables.FullReOrderList).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\FROL-Hlp.jpg");
                    ClickFormReturn = true;
                }

                else if (CallClassType == typeof(ToolTransfer.TlPlacement).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTPL-Hlp.jpg");

                else if (CallClassType == "FaceMillRoutineFrm") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-MfR-Hlp.jpg");

                else if (CallClassType == typeof(JobControl.JobSelect).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\JSel-Hlp.jpg");
                else if (CallClassType == "JSel-TWig") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\JSel-TWig-Hlp.jpg");
                else if (CallClassType == "JobView") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\JView-Hlp.jpg");
                else if (CallClassType == typeof(JobControl.JbFoldSel).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\JFSel-Hlp.jpg");
                else if (CallClassType == typeof(JobControl.PktSelection).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TP-Hlp.jpg");
                else if (CallClassType == typeof(JobControl.SAMTlPlace).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TI-Hlp.jpg");
                else if (CallClassType == typeof(JobControl.Extractor).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\SMT-Hlp.jpg");
                else if (CallClassType == "GcodeEditorFrm") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\CEdt-Hlp.jpg");

                else if (CallClassType == typeof(MachineStatus.MachStatusFrm).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\MS-Hlp.jpg");
                else if (CallClassType == typeof(MachineStatus.FixPktFrm).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\Fix-Hlp.jpg");
                    ClickFormReturn = true;
                }
                else if (CallClassType == typeof(MachineStatus.MachSetup).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\MSup-C-Hlp.jpg");
                else if (CallClassType == typeof(MachineStatus._07OptFrm).Name)
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\007OUO-Hlp.jpg");
                    // Gives this caller exactly one extra page: the first return-spot click shows
                    // the second picture and the next one closes.
                    Next_HlpPage = _007Hlp;
                }
                else if (CallClassType == "About")
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\About.jpg");
                    // Only this branch shows the version label, filled from myStaticVar.Version.
                    Versionlabel.Visible = true;
                    Versionlabel.Text = myStaticVar.Version;
                }
                else if (CallClassType == typeof(Settings.MasterAccount).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\MASTERNON-Hlp.jpg");
                else if (CallClassType == typeof(Settings.UserAccount).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\UASET-Hlp.jpg");
                else if (CallClassType == typeof(Settings.UserSelFrm).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\UAP-Hlp.jpg");
                else if (CallClassType == typeof(Settings.EventLogFrm).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\EVENTL-Hlp.jpg");
                else if (CallClassType == typeof(Settings.AddressEdit).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ADDR-Hlp.jpg");
                else if (CallClassType == typeof(Settings.OrderDesk).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ODK-Hlp.jpg");
                else if (CallClassType == typeof(Settings.TlSetting).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\TOOLSET-Hlp.jpg");
                else if (CallClassType == typeof(Settings.ExpandMachFrm).Name) BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\EXPDM-Hlp.jpg");

                else if (CallClassType == "NextVersion") BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\GEN1-C.jpg");

                else
                {
                    // Any unmatched caller, including an empty CallClassType, gets a message on a
                    // generic picture.
                    ContentLabel.Visible = true;
                    ContentLabel.Text = "This file doesn't exist right now!";
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\MsgUniFrm.jpg");
                }

                // Also covers a matched branch whose picture load left BackgroundImage null, so
                // the same fallback message and picture appear instead of a blank form.
                if (BackgroundImage == null)
                {
                    ContentLabel.Visible = true;
                    ContentLabel.Text = "This file doesn't exist right now!";
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\MsgUniFrm.jpg");
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }

        }

        /// <summary>
        /// The array is passed by ref, so Co_ordinateInitial may adjust or replace it; the handlers
        /// therefore read RectArray rather than the three rectangle fields.
        /// </summary>
        void myInitial()
        {
            RectArray = new MyRectangle[]{ReturnRect, TutorialRect, FSIntroTtrlRect};
            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }



        /// <summary>
        /// myInitial must run before SetBkgImage and before any mouse handler, since every handler
        /// indexes RectArray. If myInitial throws, the message goes to MsgLab, SetBkgImage is
        /// skipped, and later RectArray accesses throw and are caught by each handler.
        /// </summary>
        private void HelpForm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                SetBkgImage();

            }
            catch (Exception ex){MsgLab.Text = ex.Message;}
        }

        /// <summary>
        /// Handles a single click by trying, in order: closing when ClickFormReturn is set, the
        /// return spot (advance a page or close), the tutorial spot and the intro-tutorial spot. A
        /// click outside all of them does nothing.
        /// </summary>
        private void HelpForm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;

                // Fills x and y for the click; these are then tested against the rectangles in
                // RectArray.
                myFunctionModel.GetCursoXY(out x, out y, e, this.MsgLab);
                // Checked before any hotspot, so once it is set a click closes the form even over
                // the tutorial spot.
                if (ClickFormReturn) { Close(); return; }

                if (RectArray[(int)MRect.Return].IsInside(x, y))
                {
                    // Trace for the Disclaimer caller: Next_HlpPage goes FSIntro2 → FSIntro2_2 →
                    // FSIntro3 → None, and each return-spot click shows the matching picture; at
                    // None the default branch closes.
                    if (CallClassType.Equals(typeof(Mainpage.Disclaimer).Name))
                    {
                        switch (Next_HlpPage)
                        {
                            case FSIntro2:
                                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FS Intro2.jpg");
                                Next_HlpPage = FSIntro2_2;
                                break;
                            case FSIntro2_2:
                                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FS Intro2-2.jpg");
                                Next_HlpPage = FSIntro3;
                                break;
                            case FSIntro3:
                                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FS Intro3.jpg");
                                Next_HlpPage = None;
                                break;
                            default: this.Close(); break;
                        }
                    }
                    else if (CallClassType.Equals(typeof(MachineStatus._07OptFrm).Name))
                    {
                        // Starts at _007Hlp from SetBkgImage; one click shows the second picture
                        // and sets None, so the following click closes.
                        switch (Next_HlpPage)
                        {
                            case _007Hlp:
                                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\007OUO2-Hlp.jpg");
                                Next_HlpPage = None;
                                break;
                            default: Close(); break;
                        }
                    }
                    else if (CallClassType.Equals("FeedSpeed"))
                    {
                        switch (Next_HlpPage)
                        {
                            // Shows the second FeedSpeed picture and sets ClickFormReturn, which
                            // makes the very next click anywhere close the form before the
                            // hotspots are tested.
                            case FSTap:
                                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\FSTaedt-Hlp.jpg");
                                Next_HlpPage = None;
                                ClickFormReturn = true;
                                break;
                            default: Close(); break;
                        }
                    }
                            
                    else this.Close();
                }
                else if (RectArray[(int)MRect.Tutorial].IsInside(x, y))
                {
                    // The tutorial spot only starts a video for callers accepted by
                    // ChkLinkToVideo; for all others the click is ignored.
                    if (ChkLinkToVideo()) myFunctionModel.TutorialVideo();
                }
                else if (RectArray[(int)MRect.FSIntroTtrl].IsInside(x, y))
                {
                    // Next_HlpPage equals FSIntro2 only while the first intro picture is on
                    // screen, so this spot plays a video on that page and on no later one.
                    if (CallClassType.Equals(typeof(Mainpage.Disclaimer).Name)
                     && Next_HlpPage == FSIntro2) myFunctionModel.TutorialVideo();
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message;}
        }

        /// <summary>
        /// Lists the callers whose tutorial spot is live. Click, mouse-move and double-click all
        /// use it, so cursor, action and minimizing stay consistent.
        /// </summary>
        bool ChkLinkToVideo()
        {
            // For _07OptFrm and FeedSpeed the added page test limits the link to their first
            // picture, because the first return-spot click moves Next_HlpPage off _007Hlp or
            // FSTap.
            if((CallClassType == typeof(MachineStatus._07OptFrm).Name && Next_HlpPage == _007Hlp)
            || CallClassType == typeof(MachineStatus.MachStatusFrm).Name || CallClassType == typeof(MachineStatus.MachSetup).Name 
            || (CallClassType == "FeedSpeed" && Next_HlpPage == FSTap) || CallClassType == typeof(ToolStatus.TlTypeSel).Name
            || CallClassType == typeof(ToolStatus.InstallCarbide).Name|| CallClassType == typeof(ToolStatus.MinLenFrm).Name
            || CallClassType == "TMaisnd-Hlp"|| CallClassType == "TMsnd-Hlp" || CallClassType == "TM-Hlp"
            || CallClassType == typeof(ToolTransfer.TlPlacement).Name || CallClassType == typeof(ZenvaTo.ZenvaToFrm).Name
            || CallClassType == typeof(JobControl.SAMTlPlace).Name || CallClassType == "CodeToSAMConvt"
            || CallClassType == typeof(JobControl.JbFoldSel).Name || CallClassType == typeof(JobControl.JobSelect).Name
            || CallClassType == "JSel-TWig" || CallClassType == "GcodeEditorFrm" || CallClassType == "FaceMillRoutineFrm"
            || CallClassType == typeof(Settings.TlSetting).Name
            ) return true;
            else return false;
        }

        /// <summary>
        /// Repeats the hotspot tests of HelpForm_Click so the hand cursor appears exactly where a
        /// click would act; it takes coordinates straight from e.X and e.Y.
        /// </summary>
        private void HelpForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;
                // Tested first, as in the click handler, so the whole window shows the hand cursor
                // and closing tooltip while the flag is set.
                if (ClickFormReturn)
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click anywhere within this window to close it");
                }
                else if (RectArray[(int)MRect.Return].IsInside(x, y))
                {
                    // A return-spot click always does something, either advancing a page or
                    // closing, so the cursor here is always the hand.
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[(int)MRect.Tutorial].IsInside(x, y))
                {
                    if (ChkLinkToVideo()) myFunctionModel.SetHandCursor(this);
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (RectArray[(int)MRect.FSIntroTtrl].IsInside(x, y))
                {
                    if (CallClassType.Equals(typeof(Mainpage.Disclaimer).Name)
                        && Next_HlpPage == FSIntro2) myFunctionModel.SetHandCursor(this);
                    else myFunctionModel.SetArrowCursor(this);
                }
                else
                {
                    // Clears the tooltip outside every hotspot so the closing text does not linger
                    // there.
                    toolTip1.SetToolTip(this, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Minimizes the form only when the double-click lands outside every hotspot that is
        /// currently active. The tutorial and intro-tutorial tests use the same conditions as
        /// HelpForm_Click, so a double-click on a live spot never also minimizes the window.
        /// </summary>
        private void HelpForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, this.MsgLab);
                // Example: with CallClassType set to the Disclaimer class and Next_HlpPage still
                // at FSIntro2, a double-click inside the intro-tutorial rectangle fails the third
                // test and the window stays as it is. Once Next_HlpPage has moved on, the same
                // double-click minimizes the window.
                if (!RectArray[(int)MRect.Return].IsInside(x, y)
                    && !(RectArray[(int)MRect.Tutorial].IsInside(x, y) && ChkLinkToVideo())
                    && !(RectArray[(int)MRect.FSIntroTtrl].IsInside(x, y)
                    && CallClassType.Equals(typeof(Mainpage.Disclaimer).Name) 
                    && Next_HlpPage == FSIntro2)) this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }         

    }
}
