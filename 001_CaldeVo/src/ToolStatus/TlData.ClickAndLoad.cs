/*
 * Handles pointer input and loading for the tool data form. Clicks are routed by the shared
 * EditPage value: TlData_Click sends them to a handler for that page, and the handlers here cover
 * pages 5 and 6 and the length and diameter fields. Double-click and mouse-move handlers check the
 * same hit regions, so the cursor and minimize behaviour match what a click would do. TlData_Load
 * opens the presetter port, checks the tool image and shows the banner. It then fills the form
 * either from comtool on the TMASAMPage page or from tool through ShowTlStatus and
 * UpdateFormValue, and only the second path goes on to the stock images, the search-form length
 * and tool life. Before leaving a main page for an edit page, the code saves EditPage in
 * OldEditPage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

using CaldeVo.Common;
using CaldeVo.ToolTransfer;


namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {
        #region Bottom Banner
        /// <summary>
        /// Double-clicks inside RectArray regions 0 to 3 do nothing. Elsewhere the form is
        /// minimized unless the point is on a region that has its own action: regions 3, 4,
        /// TMASAMPage and CMTlTAPage in the advanced version, or region 10 for a plain
        /// (non-assembly) tool.
        /// </summary>
        void TMsndDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY)||
                RectArray[3].IsInside(cursorX, cursorY))
            {
                return;
            }

            // In the non-advanced version these four regions fall through and minimize the form
            // like empty space.
            if (myRectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[4].IsInside(cursorX, cursorY) ||
                myRectArray[TMASAMPage].IsInside(cursorX, cursorY) ||
                myRectArray[CMTlTAPage].IsInside(cursorX, cursorY)) //FB3
            {
                if (myStaticVar.AdvancedVer) { return; }
            }
            else if (myRectArray[10].IsInside(cursorX, cursorY))
            {
                // For an assembly tool, region 10 is treated as empty space, matching the arrow
                // cursor TMsndMouseMove shows there.
                if (!IsBinAssmb && !IsCMTlAssmb)
                { return; }        
            }     
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Click handler for EditPage 6. RectArray 0 and 3 both return to the calling form named in
        /// CallClassType, and RectArray 2 exits. The myRectArray regions run page-specific actions.
        /// Only the first region hit is handled because the tests form an else-if chain.
        /// </summary>
        void TMDoneClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY))
            {
                ReturnFn(CallClassType);
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            { // exit program
                ExitFn();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                ReturnFn(CallClassType);
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY))
            {
                // The carbide assignment is only reachable in the advanced version; otherwise the
                // click is ignored.
                if (myStaticVar.AdvancedVer) { TlSendDoneAssgnCarbide(); }
            }
            else if (myRectArray[10].IsInside(cursorX, cursorY))
            {
                AssgnHdImg();
            }
            else if (myRectArray[TMASAMPage].IsInside(cursorX, cursorY))
            {
                ShowNoProfMsg();
            }
            else if (myRectArray[CMTlTAPage].IsInside(cursorX, cursorY))//FB3
            {
                ShowSmtTlNotOkDetailMsg();
            }
        }

        /// <summary>
        /// Opens the InstallCarbide screen, or reports in MsgLab that the Consumable module is
        /// disabled. The calling screen decides how it opens: a modal dialog on top of this form,
        /// or a switch that closes this form.
        /// </summary>
        void TlSendDoneAssgnCarbide()
        {
            if (!myStaticVar.ConsumEnabled)
            {
                MsgLab.Text = "\"Consumable\" module is disabled!";
                return;
            }
            // For these three callers, InstallCarbide opens as a dialog and gets this form's class
            // name, so control comes back here when it closes.
            if (CallClassType == typeof(TTEdtTlInMach).Name || CallClassType == typeof(TTEdtTlSelect).Name || CallClassType == typeof(SAMEdtTlInMach).Name)//FB3
            {
                InstallCarbide isf = new InstallCarbide(TlNum);
                InstallCarbide.CallClassType = this.GetType().Name;
                ShowDialogForm(isf);   
            }
            else
            {
                // In every other case the next form is recorded in TWformObject.Run and this form
                // closes. thisClassType is set in UpdateFormValue, so that method must have run
                // for the return target to be set.
                InstallCarbide.CallClassType = thisClassType;
                TWformObject.Run = typeof(InstallCarbide).Name;
                this.Close();
            }
        }

        /// <summary>
        /// Same rules as TMsndDoubleClick, except that RectArray 1 and myRectArray 4 are not exempt
        /// and therefore minimize the form on this page.
        /// </summary>
        private void TMDoneDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY)||
                RectArray[3].IsInside(cursorX, cursorY)
                )
            {
                return;
            }

            if (myRectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[TMASAMPage].IsInside(cursorX, cursorY) ||
                myRectArray[CMTlTAPage].IsInside(cursorX, cursorY))  //FB3
            {
                if (myStaticVar.AdvancedVer) { return; }
            }
            else if (myRectArray[10].IsInside(cursorX, cursorY))
            {
                if (!IsBinAssmb && !IsCMTlAssmb)
                { return; }
            }     
            this.WindowState = FormWindowState.Minimized;
        }
      
        #region Mouse Move
        /// <summary>
        /// Sets a hand cursor over regions that react to a click on page 5 and an arrow everywhere
        /// else. The conditions mirror TMsndDoubleClick, so each region's cursor matches whether
        /// double-clicking it minimizes the form.
        /// </summary>
        void TMsndMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[TMASAMPage].IsInside(cursorX, cursorY) ||
                myRectArray[CMTlTAPage].IsInside(cursorX, cursorY))   //FB3
            {
                if (myStaticVar.AdvancedVer) { myFunctionModel.SetHandCursor(this); }
                else { myFunctionModel.SetArrowCursor(this); }
            }

            else if (myRectArray[10].IsInside(cursorX, cursorY))
            {
                // Assembly tools get an arrow on region 10, the inverse of the double-click check
                // that returns early for plain tools.
                if (IsBinAssmb || IsCMTlAssmb)
                { myFunctionModel.SetArrowCursor(this); }
                else { myFunctionModel.SetHandCursor(this); }
            }

            else if (myRectArray[4].IsInside(cursorX, cursorY))
            {
                // Region 4 is active only in the advanced version, and not when the form was
                // opened from SAMEdtTlInMach.
                if (myStaticVar.AdvancedVer)
                {
                    if (CallClassType == typeof(SAMEdtTlInMach).Name) //FB3
                    { myFunctionModel.SetArrowCursor(this); }
                    else
                    { myFunctionModel.SetHandCursor(this); }                
                }
                else { myFunctionModel.SetArrowCursor(this); }               
            }

            else { myFunctionModel.SetArrowCursor(this); }
        }

        /// <summary>
        /// Page 6 version of the cursor logic. RectArray 1 and myRectArray 4 are not listed, so
        /// they show an arrow here.
        /// </summary>
        void TMDoneMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY)
               )
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[TMASAMPage].IsInside(cursorX, cursorY)||
                myRectArray[CMTlTAPage].IsInside(cursorX, cursorY)  ) //FB3
            {
                if (myStaticVar.AdvancedVer) { myFunctionModel.SetHandCursor(this); }
                else { myFunctionModel.SetArrowCursor(this); }
            }

            else if (myRectArray[10].IsInside(cursorX, cursorY))
            {
                if (IsBinAssmb || IsCMTlAssmb)
                { myFunctionModel.SetArrowCursor(this); }
                else { myFunctionModel.SetHandCursor(this); }
            }

            else { myFunctionModel.SetArrowCursor(this); }
        }
        #endregion

        #region Click and Load

        /// <summary>
        /// Single entry point for clicks on the form surface. GetCursoXY converts the event into
        /// form coordinates, and EditPage selects the page-specific handler. UpdateSavePic runs
        /// after every handled click so the save picture reflects any change. Any exception from a
        /// handler is shown as text in MsgLab instead of propagating.
        /// </summary>
        private void TlData_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e,
                    MsgLab);

                switch (EditPage)
                {
                    // Pages 1 and 15 share the length-edit handler. Page 9 is the combined length
                    // and diameter page set by AssignEdtPgeForLenClick and
                    // AssignEdtPgeForDiaClick.
                    case 1: // Edit Tl Length Page.
                    case 15: 
                        TLenClick(cursorX, cursorY);
                        break;
                    case 14:// Edit Tl Length Page for assembly tool.
                        TlAssDiaClick(cursorX, cursorY);
                        break;
                    case 2:
                        TlDiaClick(cursorX, cursorY);
                        break;
                    case 5:
                        TMsndClick(cursorX, cursorY);
                        break;
                    case 6:
                        TMDoneClick(cursorX, cursorY);
                        break;
                    case 7:
                        CrashClick(cursorX, cursorY); 
                        break;
                    case 9:
                        LenDiaClick(cursorX, cursorY);
                        break;
                    case TMASAMPage: // TMASAMPage: SAM Skip install probe
                        TMASAMClick(cursorX, cursorY);
                        break;
                    case 12:
                    case 13:
                        TlAsmbyMainClick(cursorX, cursorY);
                        break;
                    // Any page value not listed, including 0, goes to TMainClick.
                    default:
                        TMainClick(cursorX, cursorY);
                        break;
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #region Load



        /// <summary>
        /// Reads the Value of the Tolerance row named CrashTolerance into crashV and shows it
        /// formatted in CrashTolLabel.
        /// </summary>
        private void GetCrashTol()
        {
            string cmdTxt = SQLFunctions.CmdSelect("Tolerance", "Value", "Name", "CrashTolerance");

            crashV = myConvertor.ToDecimal(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB));
            myFunctionModel.SetDecimalFormat(CrashTolLabel, crashV);
        }

        /// <summary>
        /// Refreshes the status picture from tool after CheckTlInMachStatus has updated the
        /// in-machine status. Assembled tools (TlHdAsmby 2 or 3) also get a holder status picture
        /// that uses the holder's alias from TlHolder. Other tools get one status picture that uses
        /// the tool's own alias and TlNum.
        /// </summary>
        void ShowTlStatus()
        {
            tool.CheckTlInMachStatus(MsgLab);

            if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)//FB3
            {
                TWPanelFn.UpdateAsmblyTlStatusPic(tool.UseStatus, TlStatusLabel,tool.AsgndTlID, tool);

                string cmdTxt = SQLFunctions.CmdSelect("TlHolder", "Alias", "TlHdID", tool.ToolID);
                string alias = myConvertor.ToString(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB));

                string HStat;
                // A status starting with "M" is passed to the holder picture unchanged. Any other
                // tool status shows the holder as "OK".
                if (tool.UseStatus.StartsWith("M"))
                {
                    HStat = tool.UseStatus;
                }
                else
                {
                    HStat = "OK";
                }
                TWPanelFn.UpdateTlHdStatusPic(HStat, HdStatLab, alias, tool.ToolNum);
                
            }
            else
            {
                TWPanelFn.UpdateToolStatusPic(tool.UseStatus, TlStatusLabel,tool.Alias, TlNum);
              
            }
        }

        /// <summary>
        /// Fills the form from comtool rather than tool; it is used only for the TMASAMPage page.
        /// The length button is set to 0, and SetOldVal is not called, so the Old values are not
        /// refreshed on this path.
        /// </summary>
        void ShowCMTlData()//FB3
        {
            TWPanelFn.UpdateCMTlStatusPic(comtool.UseStatus, TlStatusLabel, comtool.ToolNum);
            myGetImage.GetTlBackgroundImage(
                ToolTypePic,CaldeVo.Common.myFunctionModel.GetTlImgPath(comtool.Picture), MsgLab);

            TlWallNum.Text = comtool.ToolID;

            TlNum = comtool.ToolNum;
            TlName.Text = comtool.TlName;
            myFunctionModel.SetDecimalFormat(TlDiaBttn, comtool.Dia);     
            myFunctionModel.SetDecimalFormat(TlLenBttn, (decimal)0);     
            ToolDisc.Text = comtool.Description;

            // Must run after TlNum and the other fields are set because it ends by calling
            // SetFdSpdMaterial.
            CMTlSpdFdFrmDB();

            ToolUserLabel.Text = comtool.Username;

            EditTypeValue = EditType.None;

            myFunctionModel.GetTlTypePic(MachTlTypepic);
        }

        /// <summary>
        /// Snapshots the loaded length, diameter and status of tool into the Old fields.
        /// </summary>
        void SetOldVal()
        {
            OldLength = tool.Length;
            OldDia = tool.Dia;
            OldStatus = tool.UseStatus;
        }

        /// <summary>
        /// Load sequence. The outer finally calls SetBackGround on every exit, including the early
        /// returns for a modified image and for TMASAMPage. The inner catch shows any failure in
        /// MsgLab instead of aborting form creation. tool must be set for the default page path; if
        /// it is null, the UseStatus access throws and only the message appears.
        /// </summary>
        private void TlData_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    profileOn = myFunctionModel.ProfileOn();

                    myFunctionModel.IniPresetterPort(serialPort1, MsgLab);
                    MsgLab.BringToFront();

                    GetImages();// Edited 2016-May-19

                    // The image-file check has its own catch, so a failure here is reported but
                    // the rest of loading continues.
                    try
                    {
                        if (tool != null)
                        {
                            string fileName = tool.Picture;
                            // An empty Picture skips the check. A modified image file shows a
                            // warning, sets TWformObject.Run to ExitProgram and closes the form.
                            if (fileName != "" && myFunctionModel.ChkTlImgFileModifiedFn(fileName))
                            {
                                myFunctionModel.ProgCorrptedWarn(fileName);
                                TWformObject.Run = TWformObject.ExitProgram;
                                Close(); return; // tool images bad or modified.
                            }
                        }
                    }
                    catch (Exception ex)
                    { MsgLab.Text = ex.Message; }

                    ShowBanner();

                    switch (EditPage)
                    {
                        // The TMASAMPage path sets its own stock images and hides the banner, then
                        // returns. The later image block, CallFromSearchTlFrm, GetTlLifeMax and
                        // UpdateSavePic do not run for it.
                        case TMASAMPage: //SAM Skip Install probe form
                            ShowCMTlData();
                            myFunctionModel.GetNSavePic(NSavepic);
                            WearOSInputPanel.BackgroundImage = imgWOIStk;
                            MinLenStickPic.BackgroundImage = imgMinLenStick;
                            ChkLockHdList();                        
                            SetBannerVisible(false);
                            return;
                        default:
                            ShowTlStatus();
                            // Tools whose status starts with "M", and tools opened from
                            // TTEdtTlSelect, are shown on machine pages 5 or 6. These are the
                            // pages TlData_Click routes to TMsndClick and TMDoneClick.
                            if (tool.UseStatus.StartsWith("M")
                               || CallClassType == typeof(TTEdtTlSelect).Name //--//FB3
                               )
                            {
                                if (CallClassType == typeof(TTEdtTlSelect).Name) //--//FB3
                                {
                                    // From TTEdtTlSelect, MachNo must already hold the 1-based
                                    // machine number because it indexes machine[MachNo - 1]; for
                                    // example, MachNo 2 reads element 1.
                                    EditPage = 6; //FB5
                                      //Get the machie in which this tool is.
                                    LengthOffsetCal(TWformObject.Instance.machine[MachNo - 1].CNCID, tool.Length);//FB11.
                                    MachineLab.Text = myStaticVar.MachTlTypeChosen + MachNo;//FB5                              
                                }
                                else
                                {
                                    // Otherwise the machine comes from the tool itself, and MachNo
                                    // is taken from it before the offset and label use it.
                                    EditPage = 5;
                                    Machine machine = tool.GetMachineInstance();//FB11
                                    MachNo = machine.MachNo;//FB11
                                    LengthOffsetCal(machine.CNCID, tool.Length);//FB11
                                    MachineLab.Text = myStaticVar.MachTlTypeChosen + MachNo;//FB5
                                }

                                UpdateFormValue();

                                if (myStaticVar.AdvancedVer) { SetBannerVisible(false); }
                                else { SetBannerVisible(true); }
                            }
                            else
                            {                                
                                // Tools not in a machine stay on the current page. ReasonOfNoData
                                // runs after UpdateFormValue and writes the missing-data reasons
                                // into MsgLab.
                                UpdateFormValue();
                                ReasonOfNoData();
                                SetBannerVisible(true);
                            }
                        break;
                    }

                    // Stock pictures and wear offsets are loaded in their own try, so a missing
                    // image file leaves the rest of loading to continue.
                    try
                    {
                         myFunctionModel.GetNSavePic(NSavepic);
                        Donepic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Done-Stk.jpg");

                        WearOSInputPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\WOI-Stk.jpg");
                        minusPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\minusStk.png");
                        WOLDValPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\WOV-Stk.jpg");
                        NSmtStkPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\NonSMT-Stk.jpg");
                        SmtSetStkPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TMComSmT-Stk.png");//FB3
                        
                        ProfPicBox.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Prof9-Stk.jpg");
                        SmtOKPicBox.BackgroundImage = imgSmtOKStk; //20160506
                        ProfPicBox.Location = new System.Drawing.Point(161, 89);
                       
                        // Assembly tools replace the banner panel background with the assembly
                        // banner image.
                        if (IsBinAssmb || IsCMTlAssmb) // FB3
                        { TlAsmblyBannerPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\DST2-BN.jpg"); }
                        WOLDValPanel.Visible = true;
                        LWLabel.Text = tool.WearOSLen.ToString();
                        DWLabel.Text = tool.WearOSDia.ToString();                     

                        GetBannerImg();
                        SetLogoPic();

                        MinLenStickPic.BackgroundImage = imgMinLenStick;

                        myFunctionModel.GetTlTypePic(MachTlTypepic);

                    }
                    catch (Exception ex)
                    {
                        MsgLab.Text = ex.Message;
                    }
                    // Only TlHdAsmby 2 runs the lock check here.
                    if (tool.TlHdAsmby == 2)//FB3
                    {     //updated 2016-Mar-19
                        ChkCMTlLockHdInTMainP();
                    }
                    // Runs after the page and form values are set, because it may switch EditPage
                    // to a length edit page and prefill the value.
                    CallFromSearchTlFrm();

                    GetTlLifeMax();//FB2
                    UpdateSavePic();
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
            finally
            {
                SetBackGround();
            }

        }

        /// <summary>
        /// Applies a length passed from SearchTlFrm. It does nothing for other callers, when
        /// SearchTlFrm.TlLengthVal is 0, or when it already equals tool.Length. Otherwise it opens
        /// the length edit page as a length click would and fills in the searched value. For
        /// example, TlLengthVal 52.3 with tool.Length 50 opens page 1 (or TlAssLenPage for an
        /// assembly) showing 52.3 in NewValueLen and sets NewLength to 52.3.
        /// </summary>
        void CallFromSearchTlFrm()
        {
            if (CallClassType == typeof(SearchTlFrm).Name)
            {
                if (SearchTlFrm.TlLengthVal == tool.Length ||  SearchTlFrm.TlLengthVal == 0) { return; }

                // OldEditPage is saved only from the main and machine pages, so a return target is
                // never overwritten by an edit page.
                if (EditPage == 0 || EditPage == 5 || EditPage == 6 || EditPage == TMASAMPage || EditPage == CMTlTAPage || EditPage ==BinTlTAPage) //FB3
                {
                    OldEditPage = EditPage;
                }

                if (IsBinAssmb || IsCMTlAssmb)//FB3
                {
                    // A blocked status leaves EditPage unchanged and shows NoEditMsg. The length
                    // box is still selected below.
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        EditPage = TlAssLenPage;
                        EditTypeValue = EditType.Length;
                        NewValueDia.Text = string.Empty;
                        NewValueLen.Enabled = true;
                        NewValueDia.Enabled = false;

                        // Only the assembly branch calls SetBackGround here; during load, the
                        // finally in TlData_Load calls it afterwards for both branches.
                        SetBackGround();
                        NewValueLen.Text = SearchTlFrm.TlLengthVal.ToString();
                        NewLength = SearchTlFrm.TlLengthVal;

                        myFunctionModel.SetCursorToEnd(NewValueLen);
                    }

                    SetEditTxtBoxFn(NewValueLen);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                }
                else
                {
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        EditPage = 1;
                        EditTypeValue = EditType.Length;
                        NewValueDia.Text = string.Empty;
                        NewValueLen.Enabled = true;
                        NewValueDia.Enabled = false;

                        NewValueLen.Text = SearchTlFrm.TlLengthVal.ToString();
                        NewLength = SearchTlFrm.TlLengthVal;

                        myFunctionModel.SetCursorToEnd(NewValueLen);
                    }

                    SetEditTxtBoxFn(NewValueLen);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                }

                // The value is cleared after use so that a later load of this form does not apply
                // it again. The early return above leaves it unchanged.
                SearchTlFrm.TlLengthVal = 0;
            }
        }
       

        /// <summary>
        /// Chooses the logo source by TlHdAsmby: CMTlBanner for 2 and BinTlBanner for 3, both keyed
        /// by AsgndTlID, and CompBanner keyed by ToolID otherwise. The looked-up logo path, the
        /// tool picture and the image folder are then passed to myFunctionModel.SetLogoPic.
        /// </summary>
        void SetLogoPic()
        {
 
            string logopicPath;
            if (tool.TlHdAsmby == 2)
            {
                string cmdTxt = SQLFunctions.CmdSelect("CMTlBanner", "CompanyLogo", "ToolID", tool.AsgndTlID);
                logopicPath = myConvertor.ToString(SQLFunctions.SelectOneField(cmdTxt,
                    myStaticVar.ConnStrTWMDB));
            }
            else if (tool.TlHdAsmby == 3)
            {
                string cmdTxt = SQLFunctions.CmdSelect("BinTlBanner", "CompanyLogo", "ToolID", tool.AsgndTlID);
                logopicPath = myConvertor.ToString(SQLFunctions.SelectOneField(cmdTxt,
                    myStaticVar.ConnStrTWMDB));
            }
            else
            {
                string cmdTxt = SQLFunctions.CmdSelect("CompBanner", "CompanyLogo", "ToolID", tool.ToolID);
                logopicPath = myConvertor.ToString(SQLFunctions.SelectOneField(cmdTxt,
                    myStaticVar.ConnStrTWMDB));
            }
           
            myFunctionModel.SetLogoPic(TlLogopicbox, logopicPath, tool.Picture, "C:\\SAM\\TlImages\\");            
        }

        /// <summary>
        /// Shows the selected material and loads FeedVal and SpeedVal from the machining-data table
        /// matching the tool kind. Bin and CM assemblies are keyed by AsgndTlID, and plain tools by
        /// MasterTlID. SetFdSpdMaterial then displays them.
        /// </summary>
        void GetFeedSpeed()
        {
            Material.Text = myStaticVar.SelMaterialStr;

            if (IsBinAssmb)
            { SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.AsgndTlID, out FeedVal, out SpeedVal); }
            else if(IsCMTlAssmb) 
            { SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.AsgndTlID, out FeedVal, out SpeedVal); }
            else
            { SQLFunctions.ReadSpeedFeedFromDB("MachingData", tool.MasterTlID, out FeedVal, out SpeedVal); }

            SetFdSpdMaterial();
        }

        /// <summary>
        /// Appends one reason to the message, with a comma separator before every reason after the
        /// first. sndFlag is false until the first call sets it. For example, Dia 0 and Length 0
        /// produce "No Data: Dia = 0, Length = 0".
        /// </summary>
        void AddNoDataReason(StringBuilder sb, ref bool sndFlag, string reason)
        {
            if (sndFlag) { sb.Append(", "); }
            else { sndFlag = true; }

            sb.Append(reason);
        }

        void ReasonOfNoData()
        {
            // Runs only when the status is exactly "No Data". If no check below matches, MsgLab
            // shows just the "No Data: " prefix.
            if (tool.UseStatus == @"No Data")
            {
                StringBuilder sb = new StringBuilder();          

                sb.Append(@"No Data: ");
                bool sndFlag = false;//use status No data

               
                if (tool.Dia == 0) {  AddNoDataReason(sb, ref sndFlag, @"Dia = 0"); }
                if (tool.Length == 0) { AddNoDataReason(sb, ref sndFlag, @"Length = 0"); }
                // The advanced version adds checks for minimum length, consumables and tap pitch.
                // A MinLength of 0 disables the length check; for example, Length 40 with
                // MinLength 45 adds the minimum-length reason.
                if (myStaticVar.AdvancedVer)
                {
                        //200.03.30
                    if (tool.MinLength > 0 && tool.Length < tool.MinLength)
                    { AddNoDataReason(sb, ref sndFlag, @"the length is less than the minimum length"); }

                    if (!tool.AssignConsumable)
                    { AddNoDataReason(sb, ref sndFlag, @"No consumable(s) assigned "); }

                    //2018.04.04
                    if (tool.ConsumableType == "Tap")
                    {
                        decimal pitchVal = 0;
                        if (tool.TlHdAsmby == 3)
                        {
                            pitchVal = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                                SQLFunctions.CmdSelect("BinTlTapPitch", "PitchValue", "ToolID", tool.AsgndTlID), myStaticVar.ConnStrTWMDB));
                        }
                        else if (tool.TlHdAsmby == 2)
                        {
                            pitchVal = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("CMTlTapPitch", "PitchValue", "ToolID", tool.AsgndTlID), myStaticVar.ConnStrTWMDB));                          
                        }
                        else
                        {
                            pitchVal = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("TapPitch", "PitchValue", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));                        
                        }
                        if (pitchVal == 0)
                        { AddNoDataReason(sb, ref sndFlag, @"No Pitch value assigned"); }
                    }
                }
                MsgLab.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Looks up the Offsetconst of the machine with this CNCID and shows the offset computed by
        /// LengthOffsetFn from it and the tool length. A constant of 0 leaves LenOffsetLab
        /// unchanged.
        /// </summary>
        void LengthOffsetCal(string CNCID, decimal TlLength)
        {
            string cmdTxt = SQLFunctions.CmdSelect("Machine", "Offsetconst", "CNCID", CNCID);
            decimal offConst = myConvertor.ToDecimal(SQLFunctions.SelectOneField(cmdTxt, myStaticVar.ConnStrTWMDB));

            if (offConst != 0) { myFunctionModel.SetDecimalFormat(LenOffsetLab, myFunctionModel.LengthOffsetFn(offConst, TlLength)); }
        }
                      
        /// <summary>
        /// Switches an assembly tool to length-only editing on TlAssLenPage and clears and disables
        /// the diameter box. When ReadFrmSrchTl is set, the length already in NewValueLen is kept
        /// as LenFrmPres and NewLength, and the method returns before the cursor is placed.
        /// Otherwise the box is prefilled from the length button. A value that converts to 0 is
        /// shown as empty so the user types into a blank field.
        /// </summary>
        void AssignEdtPgeForTlAssmLenClick()
        {
            EditPage = TlAssLenPage;
            EditTypeValue = EditType.Length;
            NewValueDia.Text = string.Empty;
            NewValueLen.Enabled = true;
            NewValueDia.Enabled = false;

            SetBackGround();

            if (ReadFrmSrchTl)
            { 
                LenFrmPres =myConvertor.ToDecimal(NewValueLen.Text);            
                NewLength = LenFrmPres;
                return;
            }

            NewValueLen.Text = TlLenBttn.OffText;
            NewLength = myConvertor.ToDecimal(TlLenBttn.OffText);
            if (NewLength == 0) { NewValueLen.Text = string.Empty; }          

            myFunctionModel.SetCursorToEnd(NewValueLen);
        }


        /// <summary>
        /// Clicking length while on the diameter page (2) moves to the combined page 9 and keeps
        /// both boxes enabled with the diameter text intact. From any other page it moves to
        /// length-only page 1 and clears the diameter box. The prefill and ReadFrmSrchTl handling
        /// match AssignEdtPgeForTlAssmLenClick.
        /// </summary>
        void AssignEdtPgeForLenClick()
        {
            if (EditPage == 2)
            {
                EditPage = 9;
                EditTypeValue = EditType.LenDia;
                NewValueLen.Enabled = true;
                NewValueDia.Enabled = true;
            }
            else
            {
                EditPage = 1;
                EditTypeValue = EditType.Length;
                NewValueDia.Text = string.Empty;
                NewValueLen.Enabled = true;
                NewValueDia.Enabled = false;
            }

            SetBackGround();

            if (ReadFrmSrchTl)
            {
                LenFrmPres = myConvertor.ToDecimal(NewValueLen.Text);
                NewLength = LenFrmPres;
                return;
            }

            NewValueLen.Text = TlLenBttn.OffText;
            NewLength = myConvertor.ToDecimal(TlLenBttn.OffText);
            if (NewLength == 0) { NewValueLen.Text = string.Empty; }
           
            myFunctionModel.SetCursorToEnd(NewValueLen);
        }


        /// <summary>
        /// Click on the length field. It does nothing on page 7. On TMASAMPage it requires a holder
        /// number in HdNoLab. It saves the return page, then opens length editing unless the tool
        /// status is blocked. Both branches end by refreshing the save picture and placing the
        /// cursor at the end of the length box, even when editing was refused.
        /// </summary>
        private void TlLength_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();

                if (EditPage == 7) { return; }//20160519

                if (EditPage == TMASAMPage && HdNoLab.Text=="")//!add 3.24 SAM install probe
                {
                    MsgLab.Text = @"Please select a tool holder first!";
                    return;
                }
                if (EditPage == 0 || EditPage == 5 || EditPage == 6 || EditPage == TMASAMPage || EditPage == CMTlTAPage
                     || EditPage == BinTlTAPage) //FB3
                {
                    OldEditPage = EditPage; 
                }

                if (IsBinAssmb || IsCMTlAssmb) // FB3
                {
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {                        
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        AssignEdtPgeForTlAssmLenClick();
                    }

                    UpdateSavePic();
                    SetEditTxtBoxFn(NewValueLen);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                }
                else
                {
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        AssignEdtPgeForLenClick();
                    }

                    UpdateSavePic();
                    SetEditTxtBoxFn(NewValueLen);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                }             
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }      

        /// <summary>
        /// Keypad key 13 types a decimal point through Input.
        /// </summary>
        protected override void No13BttnFn()
        {
           Input(".");
        }

        protected override void No13MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }
        

        /// <summary>
        /// Diameter counterpart of AssignEdtPgeForLenClick. From length page 1 it moves to combined
        /// page 9; otherwise it moves to diameter-only page 2 and clears and disables the length
        /// box. The diameter box is prefilled from TlDiaBttn, and a value that converts to 0 is
        /// shown as empty.
        /// </summary>
        void AssignEdtPgeForDiaClick()
        {
            if (EditPage == 1)
            {
                EditPage = 9;
                EditTypeValue = EditType.LenDia;
                NewValueLen.Enabled = true;
                NewValueDia.Enabled = true;
            }
            else
            {
                EditPage = 2;
                EditTypeValue = EditType.Dia;
                NewValueLen.Text = string.Empty;
                NewValueLen.Enabled = false;
                NewValueDia.Enabled = true;
            }

            SetBackGround();

            NewValueDia.Text = TlDiaBttn.OffText;
            NewDia = myConvertor.ToDecimal(TlDiaBttn.OffText);
            if (NewDia == 0) { NewValueDia.Text = string.Empty; }
        }

               
        /// <summary>
        /// Click on the diameter field. Page 7 is ignored, and on TMASAMPage a plain tool gets the
        /// select-holder message.
        /// </summary>
        private void TlDia_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();

                if (EditPage == 7) { return; }//20160519

                if (EditPage == TMASAMPage && !IsBinAssmb && !IsCMTlAssmb) { MsgLab.Text = @"Please select a tool holder first!"; return; }//!SAM install probe

                if (EditPage == 0 || EditPage == 5 || EditPage == 6 || EditPage == TMASAMPage || EditPage == CMTlTAPage
                     || EditPage == BinTlTAPage) //FB3
                {
                    OldEditPage = EditPage;
                }

                // For assemblies the page changes to TlAssDiaPage without the blocked-status
                // check, without prefilling and without moving focus to the diameter box.
                if (IsBinAssmb || IsCMTlAssmb) // FB3
                {
                    EditPage = TlAssDiaPage;
                    EditTypeValue = EditType.Dia;
                    NewValueLen.Text = string.Empty;
                    NewValueLen.Enabled = false;
                    SetBackGround();

                    UpdateSavePic();                   
                }
                else
                {
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        AssignEdtPgeForDiaClick();
                    }

                    UpdateSavePic();
                    SetEditTxtBoxFn(NewValueDia);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                }              
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Keeps NewLength in step with the text typed into the length box. It returns without
        /// updating when either input check returns early, so NewLength keeps its last accepted
        /// value.
        /// </summary>
        private void NewValueLen_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) { return; }//20160626

                if (!myFunctionModel.ChkCommaInputForDecimal(NewValueLen)) { return; }
                NewLength = myConvertor.ToDecimal(NewValueLen.Text);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Makes the length box the active edit box and blanks it if it holds zero. myTxtBox is
        /// used right after SetEditTxtBoxFn(NewValueLen), as in the click handlers.
        /// </summary>
        void EditNewValueLen()
        {
            MsgLab.Text = string.Empty;
            SetEditTxtBoxFn(NewValueLen);
            myFunctionModel.ZeroToEmpty(myTxtBox);

            UpdateSavePic();
        }

        private void NewValueLen_Click(object sender, EventArgs e)
        {
            EditNewValueLen();
        }
        
        /// <summary>
        /// Fills the form from tool. The order matters: ShowTlStatus runs first, and thisClassType
        /// is set for TlSendDoneAssgnCarbide. Material data is read before GetFeedSpeed, and
        /// SetOldVal runs after the displayed values are set. Assembled tools (TlHdAsmby 2 or 3)
        /// show AsgndTlID as the wall number, plus the holder picture, number, name and shank
        /// taper. Other tools show ToolNum and hide the shank taper panel.
        /// </summary>
        void UpdateFormValue()
        {
            ShowTlStatus();
            thisClassType =this.GetType().Name;
            SQLFunctions.ReadMaterialData();
            SetTxtBoxValZero(NewValueLen);

            if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)//FB3
            {
                TlWallNum.Text = tool.AsgndTlID;
                myGetImage.GetTlBackgroundImage(AsmbHdpicBttn,
                   CaldeVo.Common.myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);
                HdNoLab.Text = tool.ToolNum.ToString();
                
                HdNameLab.Text = myConvertor.ToString(
                    SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder", "Name", "TlHdID", tool.ToolID),
                    myStaticVar.ConnStrTWMDB));
                ShowShankTaperVal();
            }
            else
            {
                TlWallNum.Text = tool.ToolNum.ToString();
                ShankTaperPanel.Visible = false;
            }
            

            TlNum = tool.ToolNum;
            TlName.Text = tool.TlName;
            myFunctionModel.SetDecimalFormat(TlDiaBttn, tool.Dia);
            myFunctionModel.SetDecimalFormat(TlLenBttn, tool.Length);
            ShowDescription();
            ToolUserLabel.Text = tool.Username;
            EditTypeValue = EditType.None;
            SetOldVal();
            GetFeedSpeed();
            GetToolPic();
            GetHdPic();
            ChktTlHdExtension();
        }

        void ShowDescription()
        {
            ToolDisc.Text = tool.Description;
        }

        /// <summary>
        /// Reads feed and speed for comtool and the selected material with a parameterized query on
        /// CMTlMachingData; a null ID is sent as an empty string. If several rows match, the last
        /// one read wins. If none match, FeedVal and SpeedVal keep their previous values. Speed is
        /// converted to Int16 before SetFdSpdMaterial shows both.
        /// </summary>
        void CMTlSpdFdFrmDB()//FB3
        {
            using (SqlConnection sqlcon = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [Feed],[Speed] FROM [dbo].[");
                sb.Append("CMTlMachingData");
                sb.Append("] WHERE [ToolID]=@ToolID");
                sb.Append(" AND [PMaterialID]=@PMaterialID");

                SqlCommand sqlcmd = sqlcon.CreateCommand();
                sqlcmd.CommandText = sb.ToString();
                sqlcmd.Parameters.AddWithValue("@ToolID", (object)comtool.ToolID ?? string.Empty);
                sqlcmd.Parameters.AddWithValue("@PMaterialID", (object)myStaticVar.SelMaterialID ?? string.Empty);
                sqlcon.Open();

                using (SqlDataReader Reader = sqlcmd.ExecuteReader())
                {
                    while (Reader.Read())
                    {
                        FeedVal = myConvertor.ToDecimal(Reader[0]);
                        SpeedVal = myConvertor.ToInt16(Reader[1]);
                    }
                    Reader.Close();
                }
                sqlcon.Close();
            }

            SetFdSpdMaterial();
        }
        #endregion

        #endregion

        #endregion
    }
}
