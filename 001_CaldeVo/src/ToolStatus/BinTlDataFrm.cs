#region Using Directives

using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using OnOffButton;

using CaldeVo;
using CaldeVo.Common;
using CaldeVo.Settings;
using CaldeVo.ZenvaTo;//ChamferMillSetFrm

#endregion

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// The class is not partial, so the members used here but not declared here (RectArray,
    /// PadRect, MsgLab, myTxtBox, editTxtType, Exit, PadBaseClick, ShowDialogForm and the rest)
    /// come from PadBaseForm or its bases.
    /// </summary>
    public class BinTlDataFrm : PadBaseForm
    {
        /// <summary>
        /// Name of the form class to return to: the Return area passes it to ReturnFn, and so does
        /// the quantity dialog after a quantity of zero deletes the tool. It is static, so one
        /// value is shared by every instance of this form.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// Shared banner switch for every instance: Load clears it when the tool status is not "OK"
        /// and the logo or banner clicks change it, so the next form opened starts with whatever
        /// was set last.
        /// </summary>
        public static bool ShowBannerF = true;
        /// <summary>
        /// Values of EditPage. The click, double-click and mouse-move routers test for TLenPage,
        /// TDiaPage and CrashPage and treat any other value as the main page.
        /// </summary>
        private const int TMainPage = 0;
        private const int TLenPage = 1;
        private const int TDiaPage = 2;
        private const int CrashPage = 5;
        /// <summary>
        /// Static copy of tool.ToolNum set in UpdateFormValue; ShowTlStatus, GetToolPic, the size
        /// chart and the event log read it, so UpdateFormValue has to run before them.
        /// </summary>
        private static int TlNum;
        private string thisClassType;
        /// <summary>
        /// Baselines taken from the loaded tool: UpdateSavePic compares the new values with them,
        /// CompReachCrash measures the change from them, and SaveLen and SaveDia move them forward
        /// on success or put them back on the tool when the UPDATE fails.
        /// </summary>
        private decimal OldLength;
        private decimal OldDia;
        private string OldStatus;
        private decimal NewLength;
        private decimal NewDia;
        private int EditPage;
        /// <summary>
        /// The edit page that led to the crash page, so choosing No there returns to the same
        /// length or diameter page.
        /// </summary>
        private int CrashPageCaller;
        /// <summary>
        /// Crash tolerance read by GetCrashTol; it is reread before each save check and after a
        /// Master edits it.
        /// </summary>
        private decimal crashV;
        /// <summary>
        /// Average feed and speed from the BinTlMachingData table, reloaded whenever the material,
        /// feed or speed may have changed.
        /// </summary>
        private decimal FeedVal;
        private int SpeedVal;
        /// <summary>
        /// Length and diameter parsed from presetter data; only the diameter is put into an edit
        /// box.
        /// </summary>
        private decimal DiaFrmPres;
        private decimal LenFrmPres;
        /// <summary>
        /// Text gathered from the serial port by ReadData; ParseData consumes it and sets it back
        /// to empty.
        /// </summary>
        private string SerialportData = "";

        private enum EditType { Length, Dia, None };
        /// <summary>
        /// Which value is being edited. Save, SaveFn, CompReachCrash, ResetNewValue and
        /// UpdateSavePic all branch on it, and None means there is nothing to save.
        /// </summary>
        private EditType EditTypeValue = EditType.None;
        /// <summary>
        /// This form's own hot areas, in the order built in myInitial; the main-page click,
        /// double-click and hover handlers address them by index.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle AdHotPotRect = new MyRectangle(40, 490, 640, 240);
        /// <summary>
        /// Indexes 0 to 3 in myRectArray: change picture, change status, install carbide and
        /// zenvato setup.
        /// </summary>
        private MyRectangle ChgImgRect = new MyRectangle(523, 496, 113, 232);
        private MyRectangle StatusRect = new MyRectangle(644, 496, 113, 232);
        private MyRectangle CarbideRect = new MyRectangle(766, 496, 113, 232);
        private MyRectangle SmtSetRect = new MyRectangle(877, 496, 113, 232);
        /// <summary>
        /// Same bounds as SmtOKPicBox, so a click on the smart sticker shows why the smart data is
        /// not ready.
        /// </summary>
        private MyRectangle NoSmtDataRect = new MyRectangle(354, 89, 35, 45);//Pic SmtToolNoOK
        /// <summary>
        /// TnRect, SpeedRect and FeedRect have exactly the bounds of the Material, Speed and Feed
        /// labels.
        /// </summary>
        private MyRectangle TnRect = new MyRectangle(201, 414, 154, 36);
        private MyRectangle SpeedRect = new MyRectangle(69, 395, 113, 36);
        private MyRectangle FeedRect = new MyRectangle(373, 395, 113, 36);

        /// <summary>
        /// The bin tool on display; built in Load, then read and changed by many handlers and
        /// passed to several dialogs.
        /// </summary>
        private BinTool tool;
        /// <summary>
        /// Filled through the out parameter of tool.CheckSmartTlDataReady in ShowSmartSticker and
        /// shown by ShowSmtTlNotOkDetailMsg; it has no value until the advanced main page has been
        /// drawn.
        /// </summary>
        private string SmtTlDataNotOKmsg;

        public BinTlDataFrm()
        {
            this.InitializeComponent();
            // Turn off any checks for illegal thread calls.
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// Gathers the hot rectangles in the fixed index order the main-page handlers rely on, then
        /// passes the array by reference to Co_ordinateInitial, which may therefore replace the
        /// array as well as its entries.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { ChgImgRect, StatusRect, 
                CarbideRect, SmtSetRect,NoSmtDataRect,TnRect,SpeedRect,FeedRect};

            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        // Disable flicker
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and all child controls bottom to
                // top with double buffering, which matters here because many controls overlap and
                // background images change on every page switch.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Order matters: UpdateFormValue sets TlNum before ShowTlStatus and GetToolPic read it,
        /// and the Old values are captured only after the tool has been loaded. Any exception ends
        /// loading with its message in MsgLab, and the finally block draws the current page in
        /// every case, even after the early return when the picture check fails.
        /// </summary>
        private void BinTlDataFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();

                ShowBanner();

                MsgLab.BringToFront();

                // The tool is built from the key "BT" followed by the chosen bin number, so a
                // chosen number of 3 gives BT3.
                tool = new BinTool("BT" + myStaticVar.BinTlNumChosen);

                // A failure inside the picture check is only reported in MsgLab; loading carries
                // on.
                try
                {
                    string ToolImgPath = tool.Picture;
                    if (ToolImgPath != "")
                    {
                        // When the tool's image file fails ChkTlImgFileModifiedFn, the program is
                        // flagged to exit and the form closes before anything else is loaded.
                        if (myFunctionModel.ChkTlImgFileModifiedFn(ToolImgPath))
                        {
                            myFunctionModel.ProgCorrptedWarn(ToolImgPath);
                            TWformObject.Run = "ExitProgram";
                            Close();
                            return;
                        }
                    }
                }
                catch (System.Exception err)
                {
                    MsgLab.Text = err.Message;
                }

                // Sets up serialPort1 for the presetter through IniPresetterPort; readings then
                // come in through serialPort1_DataReceived.
                myFunctionModel.IniPresetterPort(serialPort1, MsgLab);

                thisClassType = this.GetType().Name;
                // Every newly opened form starts on the main page.
                EditPage = TMainPage;

                if (myStaticVar.AdvancedVer)
                {
                    SQLFunctions.ReadMaterialData();
                    //Read Avg Feed and Speed for clamped cutting situation
                    SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.ToolID,
                                                     out FeedVal,out SpeedVal);
                    SetFdSpdMaterial();
                }
                else
                {//Hide Material and SpeedFeed
                    // In the basic build the material, feed, speed and smart sticker controls stay
                    // hidden.
                    Material.Visible = false;
                    Speed.Visible = false;
                    Feed.Visible = false;
                    SmtOKPicBox.Visible = false;
                }

                UpdateFormValue();

                ShowTlStatus();

                // Taken after UpdateFormValue so later comparisons and rollbacks start from the
                // tool as loaded.
                OldLength = tool.Length;
                OldDia = tool.Dia;
                OldStatus = tool.UseStatus;

                // The quantity is read straight from the BinTool row for this ToolID, not from the
                // tool object.
                QtyLab.Text = SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("BinTool", "Qty", "ToolID", tool.ToolID),
                    myStaticVar.ConnStrTWMDB).ToString();

                GetToolPic();

                // For a tool in "No Data" status, lists the reasons in MsgLab.
                ReasonOfNoData();

                // A status other than "OK" hides the banner; because ShowBannerF is static, it
                // stays hidden for the next form opened as well.
                if (tool.UseStatus != "OK")
                {
                    SetBannerVisible(false);
                }
                //FormSettings pic
                myFunctionModel.GetNSavePic(this.NSavepic);
                GetBannerImg();
                //Company Logo pic
                string Logomsg = myConvertor.ToString(
                    SQLFunctions.SelectOneField(
                        SQLFunctions.CmdSelect("BinTlBanner", "CompanyLogo", "ToolID", tool.ToolID),
                                            myStaticVar.ConnStrTWMDB));
                //Set Logo to PictureBox
                myFunctionModel.SetLogoPic(this.TlLogopicbox, Logomsg, tool.Picture,
                                           @"C:\SAM\TlImages\");

                BinStkpic.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\BNST-Stk.jpg");
                TlTypepic.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\Bin-C.jpg");
                // Hide advanced items in BpadForm based on this FormVer property
                if (myStaticVar.AdvancedVer)
                {
                    SmtOKPicBox.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ZenvaTo\SmTOk-Stk.jpg");
                    ConsumOKstk.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\ConsOK-Stk.jpg");
                    ConsumBannerPanel.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\ConsOK-BN.jpg");
                }
                else
                {//Display Advanced OkPic
                    AdvanOKStk.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\AdvanOK-Stk.jpg");
                    AdvanOkBanner.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\AdvanOK-BN.jpg");
                }
                UpdateSavePic();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
            finally
            {
                // Runs even when loading failed or returned early, so a page is always drawn.
                SetBackGround();
            }
        }
        /// <summary>
        /// An empty Banner field selects the default banner image; otherwise the stored value is
        /// appended to the service pack folder path and loaded as a file name.
        /// </summary>
        private void GetBannerImg()
        {
            //Banner pic
            string BannerImg = myConvertor.ToString(
                          SQLFunctions.SelectOneField(
                              SQLFunctions.CmdSelect("BinTlBanner", "Banner", "ToolID", tool.ToolID),
                                                 myStaticVar.ConnStrTWMDB));

            if (BannerImg == string.Empty)//default DST banner.jpg
            {
                BannerPic.BackgroundImage = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\DST-BN.jpg");

            }
            else
            {
                BannerPic.BackgroundImage = myGetImage.GetImage(
                                            @"C:\SAM\Service Pack\" + BannerImg);
            }
        }
        /// <summary>
        /// Routes a form click by EditPage to the handler of the page on screen, with any unknown
        /// page value handled as the main page. UpdateSavePic runs afterwards because the click may
        /// have changed the page or the edit values.
        /// </summary>
        private void BinTlDataFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (EditPage == TLenPage)
                {
                    TLenClick(cursorX, cursorY);
                }
                else if (EditPage == TDiaPage)
                {
                    TlDiaClick(cursorX, cursorY);
                }
                else if (EditPage == CrashPage)
                {
                    CrashClick(cursorX, cursorY);
                }
                else
                {
                    TMainClick(cursorX, cursorY);
                }
                UpdateSavePic();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }//end BinTlDataFrm_Click
        private void BinTlDataFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                // The length and diameter pages share one hover handler, since both have the same
                // save, tutorial and cancel areas.
                switch (EditPage)
                {
                    case TLenPage:
                    case TDiaPage:
                        TlDiaMouseMove(cursorX, cursorY);
                        break;
                    case CrashPage:
                        CrashMouseMove(cursorX, cursorY);
                        break;
                    default://case TMainPage:
                        TMainMouseMove(cursorX, cursorY);
                        break;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Puts the edit box back to the value shown on the matching button, so a cancelled edit
        /// leaves no typed value behind; with no edit type both boxes are emptied. Setting the Text
        /// also fires TextChanged, which brings NewLength or NewDia back in line.
        /// </summary>
        private void ResetNewValue()
        {
            if (EditTypeValue == EditType.Length)
            {
                NewValueLen.Text = TlLenBttn.OffText;
                myFunctionModel.SetCursorToEnd(NewValueLen);
            }
            else if (EditTypeValue == EditType.Dia)
            {
                NewValueDia.Text = TlDiaBttn.OffText;
                myFunctionModel.SetCursorToEnd(NewValueDia);
            }
            else
            {
                SetTxtBoxValZero(NewValueLen);
                SetTxtBoxValZero(NewValueDia);
                myFunctionModel.SetCursorToEnd(NewValueLen);
            }
        }
        /// <summary>
        /// Hot areas of the length page: area 0 saves, area 1 plays the tutorial, area 3 cancels
        /// back to the main page, and any other point goes to the keypad through PadBaseClick.
        /// </summary>
        private void TLenClick(int cursorX, int cursorY)
        {
            const int RetLeft = 0, RetRight = 1, MidRight = 3;

            if (RectArray[RetLeft].IsInside(cursorX, cursorY))
            {
                // NSavepic is visible when the new value equals the old one, so a click on the
                // save area does nothing then.
                if (!this.NSavepic.Visible)
                {
                    SaveFn();
                }
            }
            else if (RectArray[RetRight].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.TutorialVideo();
            }
            else if (RectArray[MidRight].IsInside(cursorX, cursorY))
            {
                // Cancel clears the edit type first so ResetNewValue empties both boxes, then
                // returns to and redraws the main page.
                EditTypeValue = EditType.None;
                ResetNewValue();
                EditPage = TMainPage;
                SetBackGround();
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }
        }
        /// <summary>
        /// Base areas in RectArray are tested before this form's own areas, so where the two
        /// overlap the base action wins. Most base areas open a table form with a fixed key, area 1
        /// plays the tutorial, area 2 exits and area 3 returns to CallClassType.
        /// </summary>
        private void TMainClick(int cursorX, int cursorY)
        {
            const int RetRight = 1, ExitLeft = 2, MidRight = 3,
                          HelpRight = 4,
                          ToolHolderRight = 12,
                          HVRight = 13,
                          BinToolRight = 14,
                          SettingsRight = 15;

            if (RectArray[RetRight].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.TutorialVideo();
            }
            else if (RectArray[ExitLeft].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }
            else if (RectArray[MidRight].IsInside(cursorX, cursorY))
            {
                ReturnFn(CallClassType);
            }
            else if (RectArray[HelpRight].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("G-Code", this);
            }
            else if (RectArray[5].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if (RectArray[6].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if (RectArray[7].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if (RectArray[ToolHolderRight].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("CONV", this);
            }
            else if (RectArray[HVRight].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("TM4", this);
            }
            else if (RectArray[BinToolRight].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("CSCB", this);
            }
            else if (RectArray[SettingsRight].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }

            #region "for this form"
            else if (myRectArray[0].IsInside(cursorX, cursorY))
            {
                //Show TlTypeSel form
                myStaticVar.SelTlTypeAct = "ChangeTlPic";
                // Marks the tool-type dialog as a picture change and records this form as its
                // caller; the picture and banner are reloaded only if the dialog did not ask to
                // exit.
                TlTypeSel.CallClassType = this.GetType().Name;

                TlTypeSel tlTypeSel = new TlTypeSel(tool.ToolID, tool.ToolNum);
                ShowDialogForm(tlTypeSel);
                if (!this.Exit)
                {
                    GetToolPic();
                    GetBannerImg();
                }
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY))
            {
                //Show Change tool status
                if (tool.AssignTlHd)
                {
                    MsgLab.Text = "Not allowed to change tool status once it's been assigned to a tool holder!";
                    return;
                }
                // The status form is not shown as a dialog: this form records itself as the
                // caller, names TStatus as the next form in TWformObject.Run and closes.
                TStatus.CallClassType = thisClassType;
                TWformObject.Run = typeof(TStatus).Name;
                this.Close();
            }
            else if (myRectArray[2].IsInside(cursorX, cursorY))
            {
                //Show InstallCarbide form
                if (myStaticVar.AdvancedVer)
                {
                    // Carbide installation needs the advanced build and an enabled consumable
                    // module; it then replaces this form the same way as the status form.
                    if (!myStaticVar.ConsumEnabled)
                    {
                        MsgLab.Text = "\"Consumable\" module is disabled!";
                        return;
                    }
                    InstallCarbide.CallClassType = thisClassType;
                    TWformObject.Run = typeof(InstallCarbide).Name;
                    this.Close();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY))
            {//ShowZenvaToSetFrm()
                GoZenvaToFn();
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY))
            {
                ShowSmtTlNotOkDetailMsg();
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY) ||
                     myRectArray[6].IsInside(cursorX, cursorY) ||
                     myRectArray[7].IsInside(cursorX, cursorY))
            {//for Saving FeedSpeed
                // In the advanced build these areas do nothing here, because the visible Material,
                // Speed and Feed labels cover them and take the click themselves; the basic build
                // shows the management-version notice.
                if (!myStaticVar.AdvancedVer)
                {
                    ManagementVerRequiredMsg();
                }
            }//endelse if
            #endregion
        }//endInPic()
        private void ShowSmtTlNotOkDetailMsg()
        {
            // Only the advanced build shows the reason text, which ShowSmartSticker fills.
            if (myStaticVar.AdvancedVer)
            {
                MsgLab.Text = SmtTlDataNotOKmsg;
            }
        }
        /// <summary>
        /// Zenvato setup needs three things in order: the advanced build, a status that is ready
        /// for use, and saved feed and speed. Only face mills and indexable chamfer mills have a
        /// setup form; other tool names open the next-version help.
        /// </summary>
        private void GoZenvaToFn()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    string UStatus = tool.UseStatus;
                    if (myFunctionModel.ChkTlStatusNotReadyForUse(UStatus))
                    {
                        MsgLab.Text = "The tool has to be 'OK' or 'in Machine' status!";
                        return;
                    }

                    //Must Setup Feedspeed before can go into ZenvaTo()
                    if (!tool.CheckFeedSpeed())
                    {
                        MsgLab.Text = "Save 'Feed' and 'Speed' for this tool first!";
                        return;
                    }

                    string TlName = tool.TlName;
                    // Tool names are matched as exact text, so spelling and case have to agree
                    // with the stored names.
                    if (TlName == "Face Mill" || TlName == "Indexable Face Mill")
                    {
                        GotoSmtTlSetFrm(new CaldeVo.ZenvaTo.FaceMillSetFrm(tool, false));
                    }
                    else if (TlName == "Indexable Chamfer Mill")
                    {
                        GotoSmtTlSetFrm(new CaldeVo.ZenvaTo.ChamferMillSetFrm(tool, false));
                    }
                    else
                    {//GotoNextVersionInfo
                        CaldeVo.Common.myFunctionModel.Help("NextVersion", this);
                    }
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Reloads the average feed and speed for the tool and takes the material name from the
        /// shared setting, then formats all three.
        /// </summary>
        private void GetFeedSpeed()
        {
            Material.Text = myStaticVar.SelMaterialStr;
            //Read Avg Feed and Speed for clamped cutting situation
            SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.ToolID,
                                             out FeedVal,out SpeedVal);
            SetFdSpdMaterial();
        }

        /// <summary>
        /// After the dialog, feed and speed are read again, because the zenvato form may have
        /// changed them.
        /// </summary>
        private void GotoSmtTlSetFrm(CaldeVo.Common.MyBaseForm form)
        {
            ShowDialogForm(form);
            if (!this.Exit)
            {
                Material.Text = myStaticVar.SelMaterialStr;
                GetFeedSpeed();//Update Avg Feed and Speed
            }
        }
        /// <summary>
        /// Applies the static ShowBannerF to the banner panel; SetBackGround calls it again because
        /// its reset hides the banner.
        /// </summary>
        private void ShowBanner()
        {//Show Banner per banner on/off setting
            if (ShowBannerF)
            {
                BannerPic.Visible = true;
            }
            else
            {
                BannerPic.Visible = false;
            }
        }
        /// <summary>
        /// Changes the shared flag too, so the choice stays for later forms.
        /// </summary>
        private void SetBannerVisible(bool flag)
        {//visualize banner
            ShowBannerF = flag;
            ShowBanner();
        }
        /// <summary>
        /// A double-click minimizes the form only on empty space: every active area is excluded,
        /// and the carbide, zenvato and smart-sticker areas are excluded only in the advanced
        /// build, where they act.
        /// </summary>
        private void TMainDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[4].IsInside(cursorX, cursorY) ||
                RectArray[5].IsInside(cursorX, cursorY) ||
                RectArray[6].IsInside(cursorX, cursorY) ||
                RectArray[7].IsInside(cursorX, cursorY) ||
                RectArray[12].IsInside(cursorX, cursorY) ||
                RectArray[13].IsInside(cursorX, cursorY) ||
                RectArray[14].IsInside(cursorX, cursorY) ||
                RectArray[15].IsInside(cursorX, cursorY) ||
                this.myRectArray[0].IsInside(cursorX, cursorY) ||
                this.myRectArray[1].IsInside(cursorX, cursorY) ||
                ((this.myRectArray[2].IsInside(cursorX, cursorY) ||
                  this.myRectArray[3].IsInside(cursorX, cursorY) ||
                  this.myRectArray[4].IsInside(cursorX, cursorY)) && myStaticVar.AdvancedVer))
            {
                return;
            }
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Hand cursor over areas that act on a click; the three advanced-only areas get an arrow
        /// in the basic build. Leaving every area also clears the form tooltip.
        /// </summary>
        private void TMainMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[4].IsInside(cursorX, cursorY) ||
                RectArray[5].IsInside(cursorX, cursorY) ||
                RectArray[6].IsInside(cursorX, cursorY) ||
                RectArray[7].IsInside(cursorX, cursorY) ||
                RectArray[12].IsInside(cursorX, cursorY) ||
                RectArray[13].IsInside(cursorX, cursorY) ||
                RectArray[14].IsInside(cursorX, cursorY) ||
                RectArray[15].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[2].IsInside(cursorX, cursorY) ||
                     myRectArray[3].IsInside(cursorX, cursorY) ||
                     myRectArray[4].IsInside(cursorX, cursorY))
            {//ShowZenvaToSetFrm()
                if (myStaticVar.AdvancedVer)
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
                this.toolTip1.SetToolTip(this, "");
            }//end else
        }//end InPic()
        /// <summary>
        /// Same layout as the length page. After a save the status picture is refreshed, because a
        /// diameter save can recompute the tool status in CallSaveDia.
        /// </summary>
        private void TlDiaClick(int cursorX, int cursorY)
        {
            const int RetLeft = 0, RetRight = 1, MidRight = 3;

            if (RectArray[RetLeft].IsInside(cursorX, cursorY))
            {
                if (!this.NSavepic.Visible)
                {
                    SaveFn();
                    ShowTlStatus();
                }
            }
            else if (RectArray[RetRight].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.TutorialVideo();
            }
            else if (RectArray[MidRight].IsInside(cursorX, cursorY))
            {
                EditTypeValue = EditType.None;
                ResetNewValue();
                EditPage = TMainPage;
                SetBackGround();
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }
        }
        /// <summary>
        /// Besides the three command areas, the keypad area PadRect[16] is also kept from
        /// minimizing the form on a double-click.
        /// </summary>
        private void TlDiaDoubleClick(int cursorX, int cursorY)
        {
            const int RetLeft = 0, RetRight = 1, MidRight = 3;

            if (this.RectArray[RetLeft].IsInside(cursorX, cursorY) ||
                this.RectArray[RetRight].IsInside(cursorX, cursorY) ||
                this.RectArray[MidRight].IsInside(cursorX, cursorY) ||
                PadRect[16].IsInside(cursorX, cursorY))
            {
                return;
            }
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Keypad button 13 sends a decimal point to Input.
        /// </summary>
        protected override void No13BttnFn()
        {
            try
            {
                Input(".");
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        protected override void No13MouseMove()
        {
            try
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Shared by the length and diameter pages; away from the three command areas, PadMouseMove
        /// handles the keypad hover.
        /// </summary>
        private void TlDiaMouseMove(int cursorX, int cursorY)
        {
            const int RetLeft = 0, RetRight = 1, MidRight = 3;

            if (this.RectArray[RetLeft].IsInside(cursorX, cursorY) ||
                this.RectArray[RetRight].IsInside(cursorX, cursorY) ||
                this.RectArray[MidRight].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            else
            {
                this.toolTip1.SetToolTip(this, "");
                this.PadMouseMove(cursorX, cursorY);
            }
        }
        /// <summary>
        /// Crash confirmation page: area 0 accepts the large change and goes on to the security
        /// check, area 2 lets only a Master user edit the tolerance and then reloads it, and area 3
        /// returns to the page that raised the warning. Other points do nothing here.
        /// </summary>
        private void CrashClick(int cursorX, int cursorY)
        {
            const int CrashTitleLeft = 0, CrashValLeft = 2,
                      CrashTitleRite = 3;

            if (this.RectArray[CrashTitleLeft].IsInside(cursorX, cursorY))//Yes
            {
                ChkPwdFn("SaveBinOrCMTlData");
            }
            else if (this.RectArray[CrashValLeft].IsInside(cursorX, cursorY))
            {
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    Tolerance tolerance = new Tolerance();
                    tolerance.CallClassType = typeof(TlData).Name;
                    ShowDialogForm(tolerance);
                    if (!this.Exit)
                    {
                        // The warning page stays up with the reloaded tolerance shown, so the user
                        // chooses Yes or No again.
                        GetCrashTol();
                    }
                }
                else
                {
                    MsgLab.Text = "Only Master is allowed to change \"Crash Tolerance\" value";
                    return;
                }
            }
            else if (this.RectArray[CrashTitleRite].IsInside(cursorX, cursorY))//NO
            {
                EditPage = CrashPageCaller;

                SetBackGround();
            }
        }
        private void CrashDoubleClick(int cursorX, int cursorY)
        {
            // The three crash-page command areas are excluded from minimizing.
            if (this.RectArray[0].IsInside(cursorX, cursorY) ||
                this.RectArray[2].IsInside(cursorX, cursorY) ||
                this.RectArray[3].IsInside(cursorX, cursorY))
            {
                return;
            }
            this.WindowState = FormWindowState.Minimized;
        }
        private void CrashMouseMove(int cursorX, int cursorY)
        {
            const int CrashTitleLeft = 0, CrashValLeft = 2,
                      CrashTitleRite = 3;

            if (this.RectArray[CrashTitleLeft].IsInside(cursorX, cursorY) ||
                this.RectArray[CrashValLeft].IsInside(cursorX, cursorY) ||
                this.RectArray[CrashTitleRite].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            else
            {
                CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
                this.toolTip1.SetToolTip(this, "");
            }
        }
        /// <summary>
        /// First SetMainPageCmpVis brings every control to a common base state and finishes before
        /// the switch, then the switch shows the controls and background image of the current page;
        /// the advanced and basic builds use different background images for each page.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                Thread t1 = new Thread(new ThreadStart(SetMainPageCmpVis));
                t1.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                t1.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                t1.Start(); t1.Join();

                switch (EditPage)
                {
                    // Length page: shows the length edit box and bin sticker and swaps the length
                    // button image.
                    case TLenPage://=1
                        NewValueLen.Visible = true;
                        BinStkpic.Visible = true;
                        this.TlLenBttn.BackgroundImage = myGetImage.GetImage(
                                                @".\TW-Pictures\ToolStatus\BNST3-Stk.jpg");
                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                           @".\TW-Pictures\ToolStatus\TMComL.jpg");
                        }
                        else
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                      @".\TW-Pictures\ToolStatus\TMComL-B.jpg");
                        }
                        break;
                    case TDiaPage://=2
                        NewValueDia.Visible = true;
                        BinStkpic.Visible = true;
                        this.TlLenBttn.BackgroundImage = myGetImage.GetImage(
                                               @".\TW-Pictures\ToolStatus\BNST2-Stk.jpg");
                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                           @".\TW-Pictures\ToolStatus\TMComD.jpg");
                        }
                        else
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                      @".\TW-Pictures\ToolStatus\TMComD-B.jpg");
                        }
                        break;
                    // Crash page: the crash overrides run to completion first, then each edit box
                    // whose new value is above zero is shown again, so the value being confirmed
                    // stays on screen.
                    case CrashPage://=5
                        Thread t2 = new Thread(new ThreadStart(SetCrashPCmpVis));
                        t2.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                        t2.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                        t2.Start();
                        t2.Join();
                        if (NewDia > 0)
                        {
                            NewValueDia.Visible = true;
                        }
                        if (NewLength > 0)
                        {
                            NewValueLen.Visible = true;
                        }
                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                           @".\TW-Pictures\ToolStatus\CRASH-C.jpg");
                        }
                        else
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                      @".\TW-Pictures\ToolStatus\CRASH-B.jpg");
                        }
                        break;
                    // Only the main page shows the stickers. The advanced build checks the
                    // zenvato and consumable stickers; the basic build checks only the tap
                    // sticker.
                    default://TMainPage
                        this.TlLogopicbox.Visible = true;
                        this.TlTypepic.Visible = true;
                        this.TlLenBttn.BackgroundImage = myGetImage.GetImage(
                                               @".\TW-Pictures\ToolStatus\BNST2-Stk.jpg");
                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                           @".\TW-Pictures\ToolStatus\TMCom.jpg");
                            ShowSmartSticker();
                            ChkConsumableOKStk();
                        }
                        else
                        {
                            this.BackgroundImage = myGetImage.GetImage(
                                      @".\TW-Pictures\ToolStatus\TMCom-B.jpg");
                            ChkTapAdvanOkStatus();
                        }
                        ShowBanner();
                        break;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Common state for every page: the description and diameter button are shown; edit boxes,
        /// crash label, logo, stickers and all three banners are hidden; material, speed and feed
        /// follow the build.
        /// </summary>
        private void SetMainPageCmpVis()
        {
            this.TlDiaBttn.Visible = true;
            if (myStaticVar.AdvancedVer)
            {
                Speed.Visible = true;
                Feed.Visible = true;
                Material.Visible = true;
            }
            else
            {
                Material.Visible = false;
                Speed.Visible = false;
                Feed.Visible = false;
            }
            this.ToolDisc.Visible = true;
            this.NewValueLen.Visible = false;
            this.NewValueDia.Visible = false;
            this.CrashTolLabel.Visible = false;
            this.TlLogopicbox.Visible = false;
            this.BinStkpic.Visible = false;
            this.TlTypepic.Visible = false;
            //Banner
            this.BannerPic.Visible = false;
            SmtOKPicBox.Visible = false;
            AdvanOKStk.Visible = false;
            ConsumOKstk.Visible = false;
            AdvanOkBanner.Visible = false;
            ConsumBannerPanel.Visible = false;
        }
        /// <summary>
        /// Crash page overrides: hides the description, logo and bin sticker and shows the
        /// tolerance value.
        /// </summary>
        private void SetCrashPCmpVis()
        {
            this.ToolDisc.Visible = false;
            this.TlLogopicbox.Visible = false;
            this.CrashTolLabel.Visible = true;
            this.BinStkpic.Visible = false;
        }

        /// <summary>
        /// A tool mounted in a holder shows a fixed image with its ToolID; otherwise the picture is
        /// chosen from UseStatus and TlNum.
        /// </summary>
        private void ShowTlStatus()
        {
            if (tool.AssignTlHd)
            {
                this.TlStatusLabel.Image = myGetImage.GetImage(
                                            @".\TW-Pictures\ToolStatus\BT2.jpg");
                this.TlStatusLabel.Text = tool.ToolID;
            }
            else
            {
                TWPanelFn.UpdateBinTlStatusPic(tool.UseStatus, TlStatusLabel,
                                               TlNum);
            }
        }
        /// <summary>
        /// Copies tool data into the labels and buttons and sets the static TlNum; the diameter
        /// edit box is emptied first.
        /// </summary>
        private void UpdateFormValue()
        {
            SetTxtBoxValZero(NewValueDia);

            this.TlWallNum.Text = tool.ToolID;
            TlNum = tool.ToolNum;
            this.TlName.Text = tool.TlName;

            myFunctionModel.SetDecimalFormat(this.TlDiaBttn, tool.Dia);
            myFunctionModel.SetDecimalFormat(this.TlLenBttn, tool.Length);

            ShowDescription();

            GetFeedSpeed();
            SetFdSpdMaterial();

            this.ToolUserLabel.Text = tool.Username;
        }
        private void ShowDescription()
        {
            this.ToolDisc.Text = tool.Description;
        }
        /// <summary>
        /// Speed is shown as a whole number without grouping: the format "#####0" turns 12500 into
        /// 12500 and 0 into 0, while the feed goes through the shared decimal format. In the basic
        /// build the controls are hidden instead.
        /// </summary>
        private void SetFdSpdMaterial()
        {
            if (myStaticVar.AdvancedVer)
            {
                myFunctionModel.SetDecimalFormat(this.Feed, this.FeedVal);
                this.Speed.Text = SpeedVal.ToString("#####0");
                this.Material.Text = myStaticVar.SelMaterialStr;
            }
            else
            {
                Material.Visible = false;
                Feed.Visible = false;
                Speed.Visible = false;
                this.SmtOKPicBox.Visible = false;
            }
        }
        /// <summary>
        /// No picture is loaded for a tool number of zero or less.
        /// </summary>
        private void GetToolPic()
        {
            if (TlNum > 0)
            {
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture),
                                                MsgLab);
            }
        }
        /// <summary>
        /// Builds a single line of reasons. In the advanced build, a tool with diameter 0 and no
        /// consumable gives "No Data: Dia = 0, No consumable(s) assigned ". The consumable and tap
        /// pitch checks run only in the advanced build.
        /// </summary>
        private void ReasonOfNoData()
        {
            if (tool.UseStatus == "No Data")
            {
                StringBuilder str = new StringBuilder();
                str.Append("No Data: ");
                bool sendFlag = false;

                if (tool.Dia == 0)
                {
                    AddNoDataReason(str, ref sendFlag, "Dia = 0");
                }

                if (myStaticVar.AdvancedVer)
                {
                    if (!tool.AssignConsumable)
                    {
                        AddNoDataReason(str, ref sendFlag, "No consumable(s) assigned ");
                    }
                    if (tool.ConsumableType == "Tap")
                    {
                        // For a tap, a pitch of zero read from BinTlTapPitch counts as a reason.
                        decimal TapPitchVal = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlTapPitch", "PitchValue", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));
                            if (TapPitchVal == 0)
                            {
                                AddNoDataReason(str, ref sendFlag, "No Pitch value assigned");
                            }
                    }
                }
                MsgLab.Text = str.ToString();
            }//end if No Data
        }
        /// <summary>
        /// sndFlag records whether a reason was already added, so ", " goes only between reasons
        /// and never straight after the prefix.
        /// </summary>
        private void AddNoDataReason(StringBuilder sb, ref bool sndFlag, string reason)
        {
            if (sndFlag)
            {
                sb.Append(", ");
            }
            else
            {
                sndFlag = true;
            }
            sb.Append(reason);
        }

        /// <summary>
        /// The user label shows only on the main and crash pages. On an edit page NSavepic shows
        /// when the new value equals the old one: with OldDia 10, typing 10 shows it and 10.5 hides
        /// it so the save area acts. On other pages it is hidden.
        /// </summary>
        private void UpdateSavePic()
        {
            if (EditPage == TMainPage || EditPage == CrashPage)
            {
                this.ToolUserLabel.Visible = true;
            }
            else
            {
                this.ToolUserLabel.Visible = false;
            }

            if (EditPage == TDiaPage || EditPage == TLenPage)
            {
                if (EditTypeValue == EditType.Length)
                {
                    if (OldLength != NewLength)
                    {
                        this.NSavepic.Visible = false;
                    }
                    else
                    {
                        this.NSavepic.Visible = true;
                    }
                }
                else if (EditTypeValue == EditType.Dia)
                {
                    if (OldDia != NewDia)
                    {
                        this.NSavepic.Visible = false;
                    }
                    else
                    {
                        this.NSavepic.Visible = true;
                    }
                }
            }
            else
            {
                NSavepic.Visible = false;
            }
        }
        private void ChkLenCrashPwd()
        {
            // A new length must be above zero; 0 or a negative entry gives a message and nothing
            // is saved.
            if (NewLength > 0)
            {
                ChkCrashPwd();
            }
            else
            {
                MsgLab.Text = "Not allowed to set tool length be zero!";
            }
        }
        private void ChkDiaCrashPwd()
        {
            // Same rule for the diameter: only a value above zero goes on to the crash check.
            if (NewDia > 0)
            {
                ChkCrashPwd();
            }
            else
            {
                MsgLab.Text = "Not allowed to set tool diameter be zero!";
            }
        }
        /// <summary>
        /// Entry point of the save chain: zero check, then ChkCrashPwd; with no edit type it does
        /// nothing.
        /// </summary>
        private void SaveFn()
        {
            switch (EditTypeValue)
            {
                case EditType.Length:
                    ChkLenCrashPwd();
                    break;
                case EditType.Dia:
                    ChkDiaCrashPwd();
                    break;
                default:
                    break;
            };
        } //end DataEdit
        /// <summary>
        /// A change that reaches the crash tolerance switches to the crash page and remembers the
        /// calling page; a smaller change goes straight to the password check. The tolerance is
        /// reread each time so a changed setting applies at once.
        /// </summary>
        private void ChkCrashPwd()
        {
            GetCrashTol();
            if (CompReachCrash(crashV))//Crash MSG
            {
                CrashPageCaller = EditPage;
                EditPage = CrashPage;
                SetBackGround();
            }
            else
            {
                ChkPwdFn("SaveBinOrCMTlData");
            }//crash msg
        }
        /// <summary>
        /// Reads the Tolerance row named CrashTolerance and shows it on the crash label.
        /// </summary>
        private void GetCrashTol()
        {
            string CrashCmd = SQLFunctions.CmdSelect("Tolerance", "Value", "Name", "CrashTolerance");
            crashV = myConvertor.ToDecimal(SQLFunctions.SelectOneField(CrashCmd, myStaticVar.ConnStrTWMDB));
            myFunctionModel.SetDecimalFormat(this.CrashTolLabel, crashV);
        }
        /// <summary>
        /// A change counts as a crash when it reaches the tolerance in either direction. With
        /// OldLength 100 and crashV 0.5, 100.5 or more and 99.5 or less return true, while 100.3
        /// returns false. An old value of 0 never triggers it, and with crashV 0 any change does.
        /// </summary>
        private bool CompReachCrash(decimal crashV)
        {
            switch (EditTypeValue)
            {
                case EditType.Length:
                    if (OldLength > 0 && OldLength != NewLength)
                    {
                        if (NewLength >= OldLength + crashV ||
                            NewLength <= OldLength - crashV)
                        { return true; }
                    }
                    break;
                case EditType.Dia:
                    if (OldDia > 0 && OldDia != NewDia)
                    {
                        if (NewDia >= OldDia + crashV ||
                            NewDia <= OldDia - crashV)
                        { return true; }
                    }
                    break;
            };
            return false;
        } //end DataEdit
        /// <summary>
        /// Master security on: the security guide handles the step with the given message; off:
        /// Save runs at once.
        /// </summary>
        private void ChkPwdFn(string msg)
        {
            //Check Master Secu Passwd.
            string secuCmd = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "MasterSecuOn");
            bool secuOn = myConvertor.ToBool(SQLFunctions.SelectOneField(secuCmd, myStaticVar.ConnStrTWMDB));
            if (secuOn)
            {
                CallSecuGuid(msg);
            }
            else
            {
                Save();
            }
        }
        /// <summary>
        /// Hides this form while the guide is open. If the guide exits, ExitFn runs; if it moves on
        /// to the next page, this form closes; otherwise this form is shown again. The guide is
        /// disposed in each case.
        /// </summary>
        private void CallSecuGuid(string msg)
        {
            SecuGuide secuGuid = new SecuGuide(msg);
            this.Hide();
            secuGuid.ShowDialog(this);
            if (secuGuid.Exit)
            {
                ExitFn();
                secuGuid.Dispose();
                return;
            }
            else if (secuGuid.GoToNextPage)
            {
                secuGuid.Dispose();
                this.Close();
            }
            else
            {
                this.Show();
                secuGuid.Dispose();
            }
        }
        /// <summary>
        /// Doubles each single quote so a value like ab'c becomes ab''c and stays inside its quoted
        /// literal; null passes through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Builds the UPDATE that stores the length and the current user's name for one ToolID; the
        /// user name and ToolID go through SqlEscape.
        /// </summary>
        private string SetCmdLen(decimal len, string TlID)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("UPDATE [dbo].[");
            cmd.Append("BinTool");
            cmd.Append("] SET [Len]= '");
            cmd.Append(len);
            cmd.Append("', [Username] ='");
            cmd.Append(SqlEscape(TWformObject.Instance.user.Name));
            cmd.Append("' WHERE [ToolID]= '");
            cmd.Append(SqlEscape(TlID));
            cmd.Append("'");
            return cmd.ToString();
        }

        /// <summary>
        /// Success needs exactly one affected row; zero or several count as failure, which puts the
        /// old length back on the tool and the button and throws, so the page reset at the end of
        /// Save never runs.
        /// </summary>
        private void SaveLen()
        {
            string cmd = SetCmdLen(NewLength, tool.ToolID);
            if (SQLFunctions.UpdateTables(
                myStaticVar.ConnStrTWMDB, cmd) == 1)
            {
                OldLength = NewLength;
                this.ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.Username = ToolUserLabel.Text;
                StringBuilder str = new StringBuilder();
                str.Append("Update Length [");
                str.Append(NewLength);
                str.Append("] for Bin Tool [");
                str.Append(tool.ToolID);
                str.Append("]");
                myFunctionModel.SaveEventLog(str.ToString(), TlNum.ToString());
            }
            else
            {
                tool.Length = OldLength;
                myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);
                throw new System.Exception("Failed to save data!");
            }
        }
        private void CallSaveLen()
        {
            // The tool and the button take the new value before the database write; SaveLen undoes
            // both if the write fails.
            myFunctionModel.SetDecimalFormat(TlLenBttn, NewLength);
            tool.Length = NewLength;
            SaveLen();
        }//end CallSaveLen()
        /// <summary>
        /// Called after the crash and security checks. Because the reset at the end runs only when
        /// the save did not throw, a failed save started from the click handlers leaves the user on
        /// the edit page with the error in MsgLab.
        /// </summary>
        public void Save()
        {
            switch (EditTypeValue)
            {
                case EditType.Length:
                    CallSaveLen();
                    break;
                case EditType.Dia:
                    CallSaveDia();
                    break;
                default:
                    break;
            };
            EditTypeValue = EditType.None;
            SetTxtBoxValZero(NewValueLen);
            EditPage = TMainPage;
            SetBackGround();
        }
        /// <summary>
        /// Statuses starting with "M" are kept as they are; any other status is recomputed by
        /// SetTlStatus before the write, so a diameter change can also change the stored status.
        /// </summary>
        private void CallSaveDia()
        {
            myFunctionModel.SetDecimalFormat(TlDiaBttn, NewDia);
            this.tool.Dia = NewDia;
            // The status before the edit, which SaveDia puts back if the save fails.
            this.OldStatus = this.tool.UseStatus;
            if (!this.tool.UseStatus.StartsWith("M"))
            {
                this.tool.SetTlStatus("BinTlTapPitch");
                ShowTlStatus();
            }
            SaveDia();
            // Reached only after a successful SaveDia, since SaveDia throws on failure.
            UpdateAllBinTlAssemblyDia();
        }
        /// <summary>
        /// Writes diameter, status and user name in one UPDATE. With exactly one affected row the
        /// baselines move to the new values; otherwise the tool's diameter and status and the
        /// button text are restored and an exception is thrown.
        /// </summary>
        private void SaveDia()
        {
            string cmd = SetCmdDia(NewDia, this.tool.UseStatus, tool.ToolID);
            if (SQLFunctions.UpdateTables(
                myStaticVar.ConnStrTWMDB, cmd) == 1)
            {
                OldDia = NewDia;
                OldStatus = tool.UseStatus;
                this.ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.SetToolUsername();
                StringBuilder str = new StringBuilder();
                str.Append("Update Diameter [");
                str.Append(NewDia);
                str.Append("] for Bin Tool [");
                str.Append(tool.ToolID);
                str.Append("]");
                myFunctionModel.SaveEventLog(str.ToString(), TlNum.ToString());
            }
            else
            {
                tool.Dia = OldDia;
                tool.UseStatus = OldStatus;
                myFunctionModel.SetDecimalFormat(TlDiaBttn, OldDia);
                throw new System.Exception("Failed to save data!");
            }
        }
        /// <summary>
        /// Finds the holders of the chosen machine tool type whose assembly uses this bin tool and
        /// copies the new diameter into the in-memory tool list; nothing is written to the database
        /// here. Tool numbers are 1-based, so TlNum 7 updates index 6, and rows with 0 or less are
        /// skipped.
        /// </summary>
        private void UpdateAllBinTlAssemblyDia()
        {
            using (SqlConnection con = new SqlConnection(
                myStaticVar.ConnStrTWMDB))
            {
                //qry for combined with BinTlAssemblyDia
                StringBuilder tHdCmdSb = new StringBuilder();
                tHdCmdSb.Append("SELECT [TH].[TlNum]  FROM [dbo].[");
                tHdCmdSb.Append("TlHolder");
                tHdCmdSb.AppendLine("] AS [TH]");
                tHdCmdSb.Append("LEFT JOIN [dbo].[");
                tHdCmdSb.Append("TlAssembly");
                tHdCmdSb.AppendLine("] AS [TA] ON [TA].[TlHdID] = [TH].[TlHdID]");
                tHdCmdSb.Append("WHERE [TA].[CMTlID] = '");
                tHdCmdSb.Append(SqlEscape(tool.ToolID));
                tHdCmdSb.Append("' AND [TH].[MachTlType] ='");
                tHdCmdSb.Append(myStaticVar.MachTlTypeChosen);
                tHdCmdSb.Append("'");

                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = tHdCmdSb.ToString();
                con.Open();
                using (SqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        int CMTlNum = myConvertor.ToInt32(myReader[0]);
                        if (CMTlNum > 0)
                        {
                            int TlIndex = CMTlNum - 1;
                            TWformObject.Instance.tool[TlIndex].Dia = NewDia;
                        }
                    }
                    myReader.Close();
                }
                con.Close();
            }//using

        }
        /// <summary>
        /// Same pattern as SetCmdLen with the status added; each text value goes through SqlEscape.
        /// </summary>
        private string SetCmdDia(decimal dia, string useStatus, string TlID)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("UPDATE [dbo].[");
            cmd.Append("BinTool");
            cmd.Append("] SET [Dia]='");
            cmd.Append(dia);
            cmd.Append("' , [UseStatus]= '");
            cmd.Append(SqlEscape(useStatus));
            cmd.Append("',[Username] ='");
            cmd.Append(SqlEscape(TWformObject.Instance.user.Name));
            cmd.Append("' WHERE [ToolID]= '");
            cmd.Append(SqlEscape(TlID));
            cmd.Append("'");
            return cmd.ToString();
        }
        private void SetTxtBoxValZero(TextBox tb)
        {
            tb.Text = string.Empty;
        }

        /// <summary>
        /// Works only on the main page. The material dialog opens at fixed offsets from the form's
        /// position; afterwards the feed and speed for the new material are reloaded and the smart
        /// sticker and its message refreshed.
        /// </summary>
        private void Material_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    toolTip1.SetToolTip(Material, "");

                    MtrlSelFrm chkB = new MtrlSelFrm(
                        this.Location.X + 105,
                        this.Location.Y + 456);//Form pos + Material Btn pos
                    chkB.ShowDialog(this);
                    chkB.Dispose();
                    Material.Text = myStaticVar.SelMaterialStr;
                    //Read Avg Feed and Speed for clamped cutting situation
                    SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.ToolID,
                                                     out FeedVal, out SpeedVal);
                    SetFdSpdMaterial();
                    ShowSmartSticker();
                    ShowSmtTlNotOkDetailMsg();
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void Material_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Hand cursor and a tooltip with the full material name only on the main page.
                if (EditPage == TMainPage)
                {
                    myFunctionModel.ShowToolTipMsg(this.toolTip1,
                    this.Material, this.Material.Text);
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Ignored on the crash page so the pending confirmation stays. With the presetter on, the
        /// diameter page opens whatever the status; without it a blocked status only shows a
        /// message. In every case the diameter box then becomes the input target.
        /// </summary>
        private void TlDia_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();

                if (EditPage == CrashPage)
                {
                    return;
                }

                if (TWformObject.Instance.presetter.SetOn)//AssignEdtPgeForDiaClick
                {
                    AssignEdtPgeForDiaClick();
                }
                else if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                {
                    MsgLab.Text = "Not allowed to eidt tool diameter if the tool status is not \"Ok\" !";
                }
                else
                {
                    AssignEdtPgeForDiaClick();
                }

                UpdateSavePic();
                SetEditTxtBoxFn(NewValueDia);
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }//end Bttn_TlDia_Click

        /// <summary>
        /// EditPage and EditTypeValue are set before SetBackGround so the diameter page is the one
        /// drawn. The box starts with the value shown on the button, and a value of 0 shows as an
        /// empty box; the length box is emptied and disabled.
        /// </summary>
        private void AssignEdtPgeForDiaClick()
        {
            this.EditPage = TDiaPage;
            this.EditTypeValue = EditType.Dia;
            this.NewValueLen.Text = string.Empty;
            this.NewValueLen.Enabled = false;
            NewValueDia.Enabled = true;
            SetBackGround();
            NewValueDia.Text = this.TlDiaBttn.OffText;
            NewDia = myConvertor.ToDecimal(this.TlDiaBttn.OffText);
            if (NewDia == 0)
            {
                NewValueDia.Text = string.Empty;
            }
        }
        /// <summary>
        /// Makes the given box myTxtBox, the text input target of the base form, and focuses it.
        /// </summary>
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;

        }
        private void TlDia_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(this.toolTip1,
                this.TlDiaBttn, "Click here to edit tool diameter");
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Also runs when code sets the text, as ParseData and the size chart do, so NewDia follows
        /// every change. Input turned away by the dot or comma checks leaves NewDia as it was;
        /// otherwise typing 12.5 sets NewDia to 12.5 and refreshes the save picture.
        /// </summary>
        private void NewValueDia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(this.NewValueDia))
                {
                    return;
                }
                this.NewDia = myConvertor.ToDecimal(this.NewValueDia.Text);
                UpdateSavePic();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }//end BoxEx_Value_TextChanged

        /// <summary>
        /// The diameter chart works only on the diameter page, for a status that is not blocked and
        /// with inch units. A chosen diameter of 0 leaves the edit as it was; any other value
        /// becomes NewDia and fills the box.
        /// </summary>
        private void ToolTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                {
                    MsgLab.Text = "Not allowed to eidt tool diameter if the tool status is not \"Ok\" !";
                }
                else if (EditPage == TDiaPage)
                {
                    if (myStaticVar.UnitType == "inch")
                    {
                        toolTip1.SetToolTip(ToolTypePic, "");
                        TlSizeFrm tlSize = new TlSizeFrm(TlName.Text,
                                                    "BT" + TlNum.ToString(),
                                                    ToolTypePic.BackgroundImage);
                        tlSize.ShowDialog();
                        decimal selDia = tlSize.Dia;
                        if (selDia != 0)
                        {
                            NewDia = selDia;
                            myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);

                            UpdateSavePic();
                            SetEditTxtBoxFn(NewValueDia);
                            myFunctionModel.SetCursorToEnd(myTxtBox);
                        }
                        tlSize.Dispose();
                    }
                    else
                    {
                        MsgLab.Text = "Chart is only for Imperial!";
                    }
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void ToolTypePic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Tooltip and cursor follow the click rules; with a blocked status the cursor is
                // left unchanged.
                if (!myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                {
                    if (EditPage == TDiaPage)
                    {
                        if (myStaticVar.UnitType == "inch")
                        {
                            myFunctionModel.ShowToolTipMsg(this.toolTip1,
                                this.ToolTypePic, "Click here to select tool diameter from chart");
                            myFunctionModel.SetHandCursor(this);
                        }
                        else
                        {
                            toolTip1.SetToolTip(ToolTypePic, "");
                            myFunctionModel.SetArrowCursor(this);
                        }
                    }
                    else
                    {
                        toolTip1.SetToolTip(ToolTypePic, "");
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Toggles the banner; showing it also hides the two sticker banners, which cover the same
        /// area at the bottom of the form.
        /// </summary>
        private void TlLogopicbox_Click(object sender, EventArgs e)
        {//show Banner
            try
            {
                MsgLab.Text = string.Empty;
                toolTip1.SetToolTip(this.TlLogopicbox, "");
                if (BannerPic.Visible)
                {
                    SetBannerVisible(false);
                }
                else
                {
                    SetBannerVisible(true);
                    AdvanOkBanner.Visible = false;
                    ConsumBannerPanel.Visible = false;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Appends lines until ReadLine throws. With the 500 ms ReadTimeout set in
        /// InitializeComponent, the loop ends once no line arrives within that time, and the empty
        /// catch makes that exception the normal way out.
        /// </summary>
        private void ReadData()
        {
            try
            {
                while (true)
                {
                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    SerialportData += serialPort1.ReadLine();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so the culture is set to en-US
        /// here, and the read loop runs on a thread with the same culture and is joined before
        /// parsing. ParseData is then handed to RunOnUI, and an error message goes the same way.
        /// </summary>
        private void serialPort1_DataReceived(object sender,
            System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                if (System.Threading.Thread.CurrentThread.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                myFunctionModel.TraceLineMsg("Receiving data...");

                Thread t3 = new Thread(new ThreadStart(ReadData));
                t3.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                t3.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                t3.Start(); t3.Join();

                myFunctionModel.TraceLineMsg("Parsing data...");

                RunOnUI(ParseData);
            }
            catch (System.Exception err)
            {
                RunOnUI(() => MsgLab.Text = err.Message);
            }
        }
        /// <summary>
        /// The presetter format must be set up before anything is parsed, so that message shows
        /// even when nothing arrived. The buffer is cleared after parsing, and the diameter goes
        /// into the diameter box, whose TextChanged sets NewDia.
        /// </summary>
        private void ParseData()
        {
            PresetterHandler pH = new PresetterHandler();
            if (!pH.IsLenDiaFormatSetup())
            {
                MsgLab.Text = "Please setup presetter first!";
                return;
            }
            if (SerialportData == string.Empty)
            {
                return;
            }
            pH.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
            SerialportData = "";
            myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
            UpdateSavePic();
            MsgLab.Text = "Received data from presetter!";
        }
        private void TlStatusLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // The list of installation locations is only offered for a tool assigned to a
                // holder.
                if (tool.AssignTlHd)
                {
                    toolTip1.SetToolTip(TlStatusLabel, "");
                    CMTlStatusFrm csTlStatus = new CMTlStatusFrm(
                            this.Location.X, this.Location.Y, tool);
                    csTlStatus.ShowDialog();
                    csTlStatus.Dispose();
                }
                else
                {
                    MsgLab.Text = "This Bin tool has not been assigned to any holder yet!";
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Handles MouseMove of TlStatusLabel2, the label laid over the status label; the hint
        /// appears only for a tool assigned to a holder.
        /// </summary>
        private void TlStatusLabel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (tool.AssignTlHd)
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(this.toolTip1, TlStatusLabel,
                        "Click here to view all installation locations");
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void TlLogopicbox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(this.toolTip1, TlLogopicbox,
                    "Click here to see more details on tools");
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Mirror of the diameter setup for length: the diameter box is emptied and disabled, the
        /// length box takes the button value or stays empty for 0, and the cursor goes to its end.
        /// </summary>
        private void AssignEdtPgeForLenClick()
        {
            this.EditPage = TLenPage;
            this.EditTypeValue = EditType.Length;
            this.NewValueDia.Text = string.Empty;
            NewValueLen.Enabled = true;
            NewValueDia.Enabled = false;
            SetBackGround();
            this.NewValueLen.Text = this.TlLenBttn.OffText;
            NewLength = myConvertor.ToDecimal(this.TlLenBttn.OffText);
            if (NewLength == 0)
            {
                NewValueLen.Text = string.Empty;
            }
            myFunctionModel.SetCursorToEnd(NewValueLen);
        }
        /// <summary>
        /// Unlike the diameter button, length editing has no status or presetter check; only the
        /// crash page blocks it.
        /// </summary>
        private void TlLenBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (EditPage == CrashPage)
                {
                    return;
                }
                AssignEdtPgeForLenClick();
                UpdateSavePic();
                SetEditTxtBoxFn(NewValueLen);
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Makes the length box the input target, passes it to ZeroToEmpty and refreshes the save
        /// picture.
        /// </summary>
        private void NewValueLenClickFn()
        {
            MsgLab.Text = string.Empty;
            SetEditTxtBoxFn(NewValueLen);
            myFunctionModel.ZeroToEmpty(myTxtBox);
            UpdateSavePic();
        }
        private void NewValueLen_Click(object sender, EventArgs e)
        {
            try
            {
                NewValueLenClickFn();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Same rules as the diameter handler, applied to NewLength.
        /// </summary>
        private void NewValueLen_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(this.NewValueLen))
                {
                    return;
                }
                this.NewLength = myConvertor.ToDecimal(this.NewValueLen.Text);
                UpdateSavePic();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Closes the presetter port when the form closes; an error only reaches MsgLab.
        /// </summary>
        private void BinTlDataFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                myFunctionModel.CloseSerialport(serialPort1);
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Same page routing as the single click, to the matching double-click handlers.
        /// </summary>
        private void BinTlDataFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX,cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (EditPage == TLenPage || EditPage == TDiaPage)
                {
                    TlDiaDoubleClick(cursorX,cursorY);
                }
                else if (EditPage == CrashPage)
                {
                    CrashDoubleClick(cursorX,cursorY);
                }
                else
                {
                    TMainDoubleClick(cursorX,cursorY);
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void NewValueDia_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(NewValueDia);
                myFunctionModel.ZeroToEmpty(myTxtBox);
                UpdateSavePic();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void BannerPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the banner, and through the static flag also for later forms.
                SetBannerVisible(false);
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void ToolDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();//Prevent blinking cursor on ToolDisc
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void ToolDesc_Click(object sender, EventArgs e)
        {
            try
            {
                GotoDescription();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Description notes open only from the main page; the text is reloaded from the tool
        /// afterwards.
        /// </summary>
        private void GotoDescription()
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    NoteEditAZ noteEditAZ = new NoteEditAZ(tool);
                    ShowDialogForm(noteEditAZ);
                    ShowDescription();
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }//Custome Method

        /// <summary>
        /// Wired to both the Speed and the Feed label in InitializeComponent, so either opens the
        /// feed and speed dialog on the main page.
        /// </summary>
        private void Speed_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    GotoEditFeedSpeed();
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Unless the dialog asked to exit, the material name, feed and speed are reloaded and the
        /// status picture is redrawn afterwards.
        /// </summary>
        private void GotoEditFeedSpeed()
        {
            FeedSpeed feedSpd = new FeedSpeed(tool);
            ShowDialogForm(feedSpd);
            if (!this.Exit)
            {
                Material.Text = myStaticVar.SelMaterialStr;
                //Read Avg Feed and Speed for clamped cutting situation
                SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.ToolID,
                                                 out FeedVal,out SpeedVal);
                SetFdSpdMaterial();
                ShowTlStatus();
            }
        }//Custome Method
        //ToolDesc
        private void ToolDesc_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Hand cursor only on the main page, where a click on the description opens the
                // notes.
                if (EditPage == TMainPage)
                {
                    ToolDisc.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    ToolDisc.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        //FeedSpeed
        private void Speed_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    Speed.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    Speed.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void Feed_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    Feed.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    Feed.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// The dialog gets the current and the free quantity: with 10 in stock and 3 assigned to
        /// holders, availQty is 7. A new quantity equal to the current one changes nothing.
        /// </summary>
        private void QtyLab_Click(object sender, EventArgs e)
        {
            try
            {
                int curQty = myConvertor.ToInt32(QtyLab.Text);
                int assignedBinTlQty = SQLFunctions.TotalAssgndBinOrCMTlNo(this.tool.ToolID);
                int availQty = curQty - assignedBinTlQty;

                BinQtyInputFrm qtyInputFrm = new BinQtyInputFrm(false, Location.X, Location.Y,
                                                  curQty, availQty);
                qtyInputFrm.ShowDialog();
                int selectT = qtyInputFrm.Qty;
                int selAvailT = qtyInputFrm.QtyAvailable;
                // A quantity of 0 removes the tool: its BinTool row is deleted, DelProfRoutine
                // runs and the form returns to CallClassType.
                if (selectT == 0)
                {
                    SQLFunctions.Delete("BinTool", "ToolID", tool.ToolID);
                    tool.DelProfRoutine();
                    ReturnFn(CallClassType);
                }
                else if (curQty != selectT)
                {
                    //Start Update Qty
                    BinTlListViewFrm.UpdateQty("BinTool", tool.ToolID, selectT);
                    QtyLab.Text = selectT.ToString();
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        #region ZenvaTo method
        /// <summary>
        /// In the advanced build the sticker shows when CheckSmartTlDataReady succeeds, and its out
        /// message keeps the reason for the not-ready case; the basic build hides it.
        /// </summary>
        private void ShowSmartSticker()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    if (tool.CheckSmartTlDataReady(out SmtTlDataNotOKmsg))
                    {
                        SmtOKPicBox.Visible = true;
                    }
                    else
                    {
                        SmtOKPicBox.Visible = false;
                    }
                }
                else
                {
                    SmtOKPicBox.Visible = false;
                }
            }

            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        #endregion
        /// <summary>
        /// Basic build only: a tap whose pitch is 0 or less shows the sticker; every other case
        /// hides it.
        /// </summary>
        private void ChkTapAdvanOkStatus()
        {
            if (!myStaticVar.AdvancedVer && tool.ConsumableType == "Tap")
            {
                if (tool.GetTapPitchVal() <= 0)
                {
                    AdvanOKStk.Visible = true;
                }
                else
                {
                    AdvanOKStk.Visible = false;
                }
            }
            else
            {
                AdvanOKStk.Visible = false;
            }
        }
        private void AdvanOKStk_Click(object sender, EventArgs e)
        {
            // Shows the sticker's banner in place of the normal banner, which covers the same
            // area.
            AdvanOkBanner.Visible = true;
            BannerPic.Visible = false;
        }
        private void AdvanFdSpdLab_Click(object sender, EventArgs e)
        {
            try
            {
                addTlDataForAdvancedClick();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void AdvanBannerCloseLab_Click(object sender, EventArgs e)
        {
            AdvanOkBanner.Visible = false;
        }
        /// <summary>
        /// Opens feed and speed for a tap in the basic build; if that dialog asks to exit, this
        /// form exits too. The sticker is rechecked, and its banner closes once the sticker is
        /// gone.
        /// </summary>
        private void addTlDataForAdvancedClick()
        {
            if (!myStaticVar.AdvancedVer && tool.ConsumableType == "Tap")
            {
                FeedSpeed feedSpeed = new FeedSpeed(tool);
                ShowDialogForm(feedSpeed);
                if (feedSpeed.Exit)
                {
                    this.Exit = true;
                    ExitFn();
                    return;
                }
                ChkTapAdvanOkStatus();
                if (!AdvanOKStk.Visible)
                {
                    AdvanOkBanner.Visible = false;
                }
            }
        }
        private void ConsumOKstk_Click(object sender, EventArgs e)
        {
            ConsumBannerPanel.Visible = true;
            BannerPic.Visible = false;
        }
        private void ConsumCarbideLab_Click(object sender, EventArgs e)
        {
            try
            {
                addTlDataConsumOKClick();
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void ConsumBannerClose_Click(object sender, EventArgs e)
        {
            ConsumBannerPanel.Visible = false;
        }
        /// <summary>
        /// Runs only in the advanced build with the consumable module off; the carbide dialog opens
        /// with the tool number, the sticker is rechecked afterwards, and its banner closes once
        /// the sticker is gone.
        /// </summary>
        private void addTlDataConsumOKClick()
        {
            if (myStaticVar.AdvancedVer && !myStaticVar.ConsumEnabled)
            {
                InstallCarbide.CallClassType = this.GetType().Name;
                InstallCarbide installCarbide = new InstallCarbide(tool.ToolNum);
                ShowDialogForm(installCarbide);
                if (installCarbide.Exit)
                {
                    this.Exit = true;
                    ExitFn();
                    return;
                }
                ChkConsumableOKStk();
                if (!ConsumOKstk.Visible)
                {
                    ConsumBannerPanel.Visible = false;
                }
            }
        }
        /// <summary>
        /// The consumable sticker shows only when the module is disabled and no consumable is
        /// assigned.
        /// </summary>
        private void ChkConsumableOKStk()
        {
            if (!myStaticVar.ConsumEnabled && !tool.AssignConsumable)
            {
                ConsumOKstk.Visible = true;
            }
            else
            {
                ConsumOKstk.Visible = false;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.IO.Ports.SerialPort serialPort1;
        private TextBoxEx NewValueLen;
        private OnOffButton.OnOffButton TlLenBttn;
        private OnOffButton.OnOffButton TlDiaBttn;
        private System.Windows.Forms.PictureBox BinStkpic;
        private System.Windows.Forms.Label CrashTolLabel;
        /// <summary>
        /// Visible while the edited value equals the stored one; the save areas test it before
        /// saving.
        /// </summary>
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label ToolUserLabel;
        private TextBoxEx NewValueDia;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.RichTextBox ToolDisc;
        private System.Windows.Forms.Label TlName;
        private System.Windows.Forms.Label Feed;
        private System.Windows.Forms.Label TlWallNum;
        private System.Windows.Forms.Label Material;
        private System.Windows.Forms.Label Speed;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.PictureBox TlLogopicbox;
        private System.Windows.Forms.PictureBox TlTypepic;
        /// <summary>
        /// Transparent label over TlStatusLabel that carries the same click handler plus the hover
        /// help.
        /// </summary>
        private System.Windows.Forms.Label TlStatusLabel2;
        /// <summary>
        /// BannerPic, ConsumBannerPanel and AdvanOkBanner share one area at the bottom of the form;
        /// the sticker clicks hide BannerPic when they show their own banner.
        /// </summary>
        private DoubleBufferPanel BannerPic;
        private System.Windows.Forms.Label QtyLab;
        private System.Windows.Forms.PictureBox SmtOKPicBox;
        private DoubleBufferPanel AdvanOKStk;
        private DoubleBufferPanel ConsumOKstk;
        private DoubleBufferPanel ConsumBannerPanel;
        private System.Windows.Forms.Label ConsumBannerClose;
        private System.Windows.Forms.Label ConsumCarbideLab;
        private DoubleBufferPanel AdvanOkBanner;
        private System.Windows.Forms.Label AdvanBannerCloseLab;
        private System.Windows.Forms.Label AdvanFdSpdLab;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The serial port's 500 ms timeouts end ReadData's loop, and Feed.Click is
        /// wired to Speed_Click. Each SetChildIndex call moves a control to the front in turn,
        /// ending with MsgLab, so messages are drawn above every other control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.NewValueLen = new TextBoxEx();
            this.TlLenBttn = new OnOffButton.OnOffButton();
            this.TlDiaBttn = new OnOffButton.OnOffButton();
            this.BinStkpic = new System.Windows.Forms.PictureBox();
            this.CrashTolLabel = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.ToolUserLabel = new System.Windows.Forms.Label();
            this.NewValueDia = new TextBoxEx();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.ToolDisc = new System.Windows.Forms.RichTextBox();
            this.TlName = new System.Windows.Forms.Label();
            this.Feed = new System.Windows.Forms.Label();
            this.TlWallNum = new System.Windows.Forms.Label();
            this.Material = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.TlLogopicbox = new System.Windows.Forms.PictureBox();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.TlStatusLabel2 = new System.Windows.Forms.Label();
            this.BannerPic = new DoubleBufferPanel();
            this.QtyLab = new System.Windows.Forms.Label();
            this.SmtOKPicBox = new System.Windows.Forms.PictureBox();
            this.AdvanOKStk = new DoubleBufferPanel();
            this.ConsumOKstk = new DoubleBufferPanel();
            this.ConsumBannerPanel = new DoubleBufferPanel();
            this.ConsumBannerClose = new System.Windows.Forms.Label();
            this.ConsumCarbideLab = new System.Windows.Forms.Label();
            this.AdvanOkBanner = new DoubleBufferPanel();
            this.AdvanBannerCloseLab = new System.Windows.Forms.Label();
            this.AdvanFdSpdLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.BinStkpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).BeginInit();
            this.ConsumBannerPanel.SuspendLayout();
            this.AdvanOkBanner.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.WriteTimeout = 500;
            // 
            // NewValueLen
            // 
            this.NewValueLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValueLen.Location = new System.Drawing.Point(32, 34);
            this.NewValueLen.Name = "NewValueLen";
            this.NewValueLen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NewValueLen.Size = new System.Drawing.Size(157, 35);
            this.NewValueLen.TabIndex = 209;
            this.NewValueLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValueLen.TextChanged += new System.EventHandler(this.NewValueLen_TextChanged);
            this.NewValueLen.Click += new System.EventHandler(this.NewValueLen_Click);
            // 
            // TlLenBttn
            // 
            this.TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            this.TlLenBttn.AutoAlignText = true;
            this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlLenBttn.DrawHeigth = 28;
            this.TlLenBttn.DrawingX = 21;
            this.TlLenBttn.DrawingY = 50;
            this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlLenBttn.DrawWidth = 124;
            this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlLenBttn.FlashOn = false;
            this.TlLenBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLenBttn.ForeColor = System.Drawing.Color.Black;
            this.TlLenBttn.Location = new System.Drawing.Point(191, 10);
            this.TlLenBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.TlLenBttn.Name = "TlLenBttn";
            this.TlLenBttn.OffFillColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.OffText = "0.0000";
            this.TlLenBttn.OffTextX = 35;
            this.TlLenBttn.OffTextY = 41;
            this.TlLenBttn.On = false;
            this.TlLenBttn.OnFillColor = System.Drawing.Color.White;
            this.TlLenBttn.OnText = "ON";
            this.TlLenBttn.OnTextX = 35;
            this.TlLenBttn.OnTextY = 35;
            this.TlLenBttn.ShowText = true;
            this.TlLenBttn.Size = new System.Drawing.Size(160, 121);
            this.TlLenBttn.TabIndex = 208;
            this.TlLenBttn.TextColor = System.Drawing.Color.Black;
            this.TlLenBttn.Thickness = 0F;
            this.TlLenBttn.Click += new System.EventHandler(this.TlLenBttn_Click);
            // 
            // TlDiaBttn
            // 
            this.TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            this.TlDiaBttn.AutoAlignText = true;
            this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlDiaBttn.DrawHeigth = 28;
            this.TlDiaBttn.DrawingX = 12;
            this.TlDiaBttn.DrawingY = 36;
            this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlDiaBttn.DrawWidth = 94;
            this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.FlashOn = false;
            this.TlDiaBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlDiaBttn.ForeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Location = new System.Drawing.Point(25, 162);
            this.TlDiaBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.TlDiaBttn.Name = "TlDiaBttn";
            this.TlDiaBttn.OffFillColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.OffText = "0.0000";
            this.TlDiaBttn.OffTextX = 15;
            this.TlDiaBttn.OffTextY = 38;
            this.TlDiaBttn.On = false;
            this.TlDiaBttn.OnFillColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.OnText = "ON";
            this.TlDiaBttn.OnTextX = 35;
            this.TlDiaBttn.OnTextY = 35;
            this.TlDiaBttn.ShowText = true;
            this.TlDiaBttn.Size = new System.Drawing.Size(133, 105);
            this.TlDiaBttn.TabIndex = 207;
            this.TlDiaBttn.TextColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Thickness = 0F;
            this.TlDiaBttn.Click += new System.EventHandler(this.TlDia_Click);
            // 
            // BinStkpic
            // 
            this.BinStkpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BinStkpic.Location = new System.Drawing.Point(815, 224);
            this.BinStkpic.Name = "BinStkpic";
            this.BinStkpic.Size = new System.Drawing.Size(181, 80);
            this.BinStkpic.TabIndex = 205;
            this.BinStkpic.TabStop = false;
            // 
            // CrashTolLabel
            // 
            this.CrashTolLabel.BackColor = System.Drawing.Color.White;
            this.CrashTolLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrashTolLabel.Location = new System.Drawing.Point(449, 135);
            this.CrashTolLabel.Name = "CrashTolLabel";
            this.CrashTolLabel.Size = new System.Drawing.Size(80, 25);
            this.CrashTolLabel.TabIndex = 204;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 203;
            this.NSavepic.TabStop = false;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new System.Drawing.Point(29, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
            this.ToolUserLabel.TabIndex = 202;
            this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NewValueDia
            // 
            this.NewValueDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewValueDia.Location = new System.Drawing.Point(32, 74);
            this.NewValueDia.Name = "NewValueDia";
            this.NewValueDia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NewValueDia.Size = new System.Drawing.Size(157, 35);
            this.NewValueDia.TabIndex = 201;
            this.NewValueDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewValueDia.TextChanged += new System.EventHandler(this.NewValueDia_TextChanged);
            this.NewValueDia.Click += new System.EventHandler(this.NewValueDia_Click);
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 69);
            this.TlStatusLabel.TabIndex = 200;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlStatusLabel.Click += new System.EventHandler(this.TlStatusLabel_Click);
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = System.Drawing.Color.White;
            this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new System.Drawing.Point(515, 326);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new System.Drawing.Size(264, 126);
            this.ToolDisc.TabIndex = 198;
            this.ToolDisc.Text = "";
            this.ToolDisc.Enter += new System.EventHandler(this.ToolDesc_Enter);
            this.ToolDisc.MouseEnter += new System.EventHandler(this.ToolDesc_MouseEnter);
            this.ToolDisc.Click += new System.EventHandler(this.ToolDesc_Click);
            // 
            // TlName
            // 
            this.TlName.BackColor = System.Drawing.Color.Transparent;
            this.TlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlName.Location = new System.Drawing.Point(415, 28);
            this.TlName.Name = "TlName";
            this.TlName.Size = new System.Drawing.Size(309, 36);
            this.TlName.TabIndex = 197;
            this.TlName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Feed
            // 
            this.Feed.BackColor = System.Drawing.Color.White;
            this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Feed.Location = new System.Drawing.Point(373, 395);
            this.Feed.Name = "Feed";
            this.Feed.Size = new System.Drawing.Size(113, 36);
            this.Feed.TabIndex = 196;
            this.Feed.Text = "0.000";
            this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Feed.Click += new System.EventHandler(this.Speed_Click);
            this.Feed.MouseEnter += new System.EventHandler(this.Feed_MouseEnter);
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = System.Drawing.Color.White;
            this.TlWallNum.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new System.Drawing.Point(214, 343);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new System.Drawing.Size(130, 35);
            this.TlWallNum.TabIndex = 194;
            this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Material
            // 
            this.Material.BackColor = System.Drawing.Color.Transparent;
            this.Material.Cursor = System.Windows.Forms.Cursors.Default;
            this.Material.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Material.Location = new System.Drawing.Point(201, 414);
            this.Material.Name = "Material";
            this.Material.Size = new System.Drawing.Size(154, 36);
            this.Material.TabIndex = 195;
            this.Material.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Material.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Material_MouseMove);
            this.Material.Click += new System.EventHandler(this.Material_Click);
            // 
            // Speed
            // 
            this.Speed.BackColor = System.Drawing.Color.White;
            this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Speed.Location = new System.Drawing.Point(69, 395);
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(113, 36);
            this.Speed.TabIndex = 193;
            this.Speed.Text = "0";
            this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Speed.Click += new System.EventHandler(this.Speed_Click);
            this.Speed.MouseEnter += new System.EventHandler(this.Speed_MouseEnter);
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 192;
            this.ToolTypePic.TabStop = false;
            this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePic_MouseMove);
            this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // TlLogopicbox
            // 
            this.TlLogopicbox.BackColor = System.Drawing.Color.Transparent;
            this.TlLogopicbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlLogopicbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlLogopicbox.Location = new System.Drawing.Point(729, 116);
            this.TlLogopicbox.Name = "TlLogopicbox";
            this.TlLogopicbox.Size = new System.Drawing.Size(191, 99);
            this.TlLogopicbox.TabIndex = 199;
            this.TlLogopicbox.TabStop = false;
            this.TlLogopicbox.Click += new System.EventHandler(this.TlLogopicbox_Click);
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(780, 17);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 211;
            this.TlTypepic.TabStop = false;
            this.TlTypepic.Visible = false;
            // 
            // TlStatusLabel2
            // 
            this.TlStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.TlStatusLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlStatusLabel2.Location = new System.Drawing.Point(400, 245);
            this.TlStatusLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.TlStatusLabel2.Name = "TlStatusLabel2";
            this.TlStatusLabel2.Size = new System.Drawing.Size(102, 69);
            this.TlStatusLabel2.TabIndex = 212;
            this.TlStatusLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlStatusLabel_MouseMove);
            this.TlStatusLabel2.Click += new System.EventHandler(this.TlStatusLabel_Click);
            // 
            // BannerPic
            // 
            this.BannerPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BannerPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BannerPic.Location = new System.Drawing.Point(0, 481);
            this.BannerPic.Name = "BannerPic";
            this.BannerPic.Size = new System.Drawing.Size(1024, 287);
            this.BannerPic.TabIndex = 213;
            this.BannerPic.Click += new System.EventHandler(this.BannerPic_Click);
            // 
            // QtyLab
            // 
            this.QtyLab.BackColor = System.Drawing.Color.Transparent;
            this.QtyLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QtyLab.Location = new System.Drawing.Point(531, 247);
            this.QtyLab.Name = "QtyLab";
            this.QtyLab.Size = new System.Drawing.Size(100, 66);
            this.QtyLab.TabIndex = 214;
            this.QtyLab.Text = "0";
            this.QtyLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.QtyLab.Click += new System.EventHandler(this.QtyLab_Click);
            // 
            // SmtOKPicBox
            // 
            this.SmtOKPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SmtOKPicBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SmtOKPicBox.Location = new System.Drawing.Point(354, 89);
            this.SmtOKPicBox.Name = "SmtOKPicBox";
            this.SmtOKPicBox.Size = new System.Drawing.Size(35, 45);
            this.SmtOKPicBox.TabIndex = 260;
            this.SmtOKPicBox.TabStop = false;
            this.SmtOKPicBox.Visible = false;
            // 
            // AdvanOKStk
            // 
            this.AdvanOKStk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AdvanOKStk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvanOKStk.Location = new System.Drawing.Point(12, 22);
            this.AdvanOKStk.Name = "AdvanOKStk";
            this.AdvanOKStk.Size = new System.Drawing.Size(175, 55);
            this.AdvanOKStk.TabIndex = 262;
            this.AdvanOKStk.Click += new System.EventHandler(this.AdvanOKStk_Click);
            // 
            // ConsumOKstk
            // 
            this.ConsumOKstk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ConsumOKstk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConsumOKstk.Location = new System.Drawing.Point(12, 22);
            this.ConsumOKstk.Name = "ConsumOKstk";
            this.ConsumOKstk.Size = new System.Drawing.Size(175, 55);
            this.ConsumOKstk.TabIndex = 265;
            this.ConsumOKstk.Click += new System.EventHandler(this.ConsumOKstk_Click);
            // 
            // ConsumBannerPanel
            // 
            this.ConsumBannerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ConsumBannerPanel.Controls.Add(this.ConsumBannerClose);
            this.ConsumBannerPanel.Controls.Add(this.ConsumCarbideLab);
            this.ConsumBannerPanel.Location = new System.Drawing.Point(0, 481);
            this.ConsumBannerPanel.Name = "ConsumBannerPanel";
            this.ConsumBannerPanel.Size = new System.Drawing.Size(1024, 287);
            this.ConsumBannerPanel.TabIndex = 266;
            this.ConsumBannerPanel.Visible = false;
            // 
            // ConsumBannerClose
            // 
            this.ConsumBannerClose.BackColor = System.Drawing.Color.Transparent;
            this.ConsumBannerClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConsumBannerClose.Location = new System.Drawing.Point(894, 19);
            this.ConsumBannerClose.Name = "ConsumBannerClose";
            this.ConsumBannerClose.Size = new System.Drawing.Size(100, 220);
            this.ConsumBannerClose.TabIndex = 1;
            this.ConsumBannerClose.Click += new System.EventHandler(this.ConsumBannerClose_Click);
            // 
            // ConsumCarbideLab
            // 
            this.ConsumCarbideLab.BackColor = System.Drawing.Color.Transparent;
            this.ConsumCarbideLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConsumCarbideLab.Location = new System.Drawing.Point(772, 19);
            this.ConsumCarbideLab.Name = "ConsumCarbideLab";
            this.ConsumCarbideLab.Size = new System.Drawing.Size(100, 220);
            this.ConsumCarbideLab.TabIndex = 0;
            this.ConsumCarbideLab.Click += new System.EventHandler(this.ConsumCarbideLab_Click);
            // 
            // AdvanOkBanner
            // 
            this.AdvanOkBanner.Controls.Add(this.AdvanBannerCloseLab);
            this.AdvanOkBanner.Controls.Add(this.AdvanFdSpdLab);
            this.AdvanOkBanner.Location = new System.Drawing.Point(0, 481);
            this.AdvanOkBanner.Name = "AdvanOkBanner";
            this.AdvanOkBanner.Size = new System.Drawing.Size(1024, 287);
            this.AdvanOkBanner.TabIndex = 267;
            this.AdvanOkBanner.Visible = false;
            // 
            // AdvanBannerCloseLab
            // 
            this.AdvanBannerCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.AdvanBannerCloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvanBannerCloseLab.Location = new System.Drawing.Point(894, 19);
            this.AdvanBannerCloseLab.Name = "AdvanBannerCloseLab";
            this.AdvanBannerCloseLab.Size = new System.Drawing.Size(100, 220);
            this.AdvanBannerCloseLab.TabIndex = 263;
            this.AdvanBannerCloseLab.Click += new System.EventHandler(this.AdvanBannerCloseLab_Click);
            // 
            // AdvanFdSpdLab
            // 
            this.AdvanFdSpdLab.BackColor = System.Drawing.Color.Transparent;
            this.AdvanFdSpdLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvanFdSpdLab.Location = new System.Drawing.Point(650, 19);
            this.AdvanFdSpdLab.Name = "AdvanFdSpdLab";
            this.AdvanFdSpdLab.Size = new System.Drawing.Size(100, 220);
            this.AdvanFdSpdLab.TabIndex = 262;
            this.AdvanFdSpdLab.Click += new System.EventHandler(this.AdvanFdSpdLab_Click);
            // 
            // BinTlDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SmtOKPicBox);
            this.Controls.Add(this.QtyLab);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.NewValueLen);
            this.Controls.Add(this.TlLenBttn);
            this.Controls.Add(this.TlDiaBttn);
            this.Controls.Add(this.BinStkpic);
            this.Controls.Add(this.CrashTolLabel);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.NewValueDia);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.ToolDisc);
            this.Controls.Add(this.TlName);
            this.Controls.Add(this.Feed);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.Material);
            this.Controls.Add(this.Speed);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.TlLogopicbox);
            this.Controls.Add(this.TlStatusLabel2);
            this.Controls.Add(this.AdvanOKStk);
            this.Controls.Add(this.ConsumBannerPanel);
            this.Controls.Add(this.BannerPic);
            this.Controls.Add(this.ConsumOKstk);
            this.Controls.Add(this.AdvanOkBanner);
            this.Name = "BinTlDataFrm";
            this.Text = "BinTlDataFrm";
            this.Load += new System.EventHandler(this.BinTlDataFrm_Load);
            this.DoubleClick += new System.EventHandler(this.BinTlDataFrm_DoubleClick);
            this.Click += new System.EventHandler(this.BinTlDataFrm_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinTlDataFrm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BinTlDataFrm_MouseMove);
            this.Controls.SetChildIndex(this.AdvanOkBanner, 0);
            this.Controls.SetChildIndex(this.ConsumOKstk, 0);
            this.Controls.SetChildIndex(this.BannerPic, 0);
            this.Controls.SetChildIndex(this.ConsumBannerPanel, 0);
            this.Controls.SetChildIndex(this.AdvanOKStk, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel2, 0);
            this.Controls.SetChildIndex(this.TlLogopicbox, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.Speed, 0);
            this.Controls.SetChildIndex(this.Material, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.Feed, 0);
            this.Controls.SetChildIndex(this.TlName, 0);
            this.Controls.SetChildIndex(this.ToolDisc, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.NewValueDia, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.CrashTolLabel, 0);
            this.Controls.SetChildIndex(this.BinStkpic, 0);
            this.Controls.SetChildIndex(this.TlDiaBttn, 0);
            this.Controls.SetChildIndex(this.TlLenBttn, 0);
            this.Controls.SetChildIndex(this.NewValueLen, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.QtyLab, 0);
            this.Controls.SetChildIndex(this.SmtOKPicBox, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BinStkpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlLogopicbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).EndInit();
            this.ConsumBannerPanel.ResumeLayout(false);
            this.AdvanOkBanner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }//end Bin class
}
