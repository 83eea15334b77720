/*
 * Shows one common tool's data on a touch-style page and lets the user edit its length or
 * diameter, with the current page held in EditPage as a small state machine. Form-level clicks,
 * double-clicks and mouse moves are turned into form coordinates and dispatched by EditPage to
 * per-page handlers that hit-test the base class's RectArray and this form's myRectArray. An edit
 * starts from the length or diameter button and fills NewLength or NewDia from typing, the inch
 * chart or the presetter's serial data. It is saved through a chain that refuses zero, compares
 * against the crash tolerance, optionally asks for the master password and then writes CMTool with
 * an UPDATE. SetBackGround redraws the page after every EditPage change: it first resets shared
 * control visibility on a joined worker thread, then shows what the chosen page needs, while the
 * static tool number, banner flag and caller name outlive one instance of the form.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Threading;
using OnOffButton;
using System.Drawing.Drawing2D;
using System.Globalization;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.ComponentModel;

using CaldeVo.Common;
using CaldeVo.Settings;
using CaldeVo.ZenvaTo;

namespace CaldeVo.ToolStatus
{
    public partial class CMTlDataFrm : PadBaseForm
    {
        /// <summary>
        /// Values of EditPage; every click, double-click, mouse-move and SetBackGround switch keys
        /// on them, and any value not listed falls to the main-page branch.
        /// </summary>
        private const int TMainPage = 0;
        private const int TLenPage = 1;
        private const int TDiaPage = 2;
        private const int CrashPage = 5;

        /// <summary>
        /// Which value is being edited; it selects the save path, the crash comparison and the
        /// unsaved-change check, and None means no edit is in progress.
        /// </summary>
        private enum EditType {Length, Dia, None}
        private EditType EditTypeValue = EditType.None;

        /// <summary>
        /// Static, so it keeps the last tool number shown by any instance; UpdateFormValue sets it,
        /// and GetToolPic skips the picture while it is 0 or less.
        /// </summary>
        private static int TlNum;

        /// <summary>
        /// Values as last loaded or saved; they are the baseline that UpdateSavePic and
        /// CompReachCrash compare the new values with, and the values put back when a save fails.
        /// </summary>
        private decimal OldLength;
        private decimal OldDia;
        private string OldStatus;

        /// <summary>
        /// Values being edited, parsed from the text boxes, taken from the diameter chart, or
        /// started from the button text.
        /// </summary>
        private decimal NewLength;
        private decimal NewDia;

        /// <summary>
        /// Current page, one of the page constants; CrashPageCaller holds the length or diameter
        /// page to return to when the crash page is left by its back area.
        /// </summary>
        private int EditPage;
        private int CrashPageCaller;

        /// <summary>
        /// Crash tolerance read by GetCrashTol; a change of this size or more from a non-zero old
        /// value routes the save through the crash page.
        /// </summary>
        private decimal crashV;
        /// <summary>
        /// Feed and speed of the tool, filled by GetFeedSpeed and shown only in the advanced
        /// version.
        /// </summary>
        private decimal FeedVal;
        private int SpeedVal;
        /// <summary>
        /// Diameter and length parsed from presetter serial data by ParseData; only the diameter is
        /// put into an edit box.
        /// </summary>
        private decimal DiaFrmPres;
        private decimal LenFrmPres;

        private MyRectangle AdHotPotRect = new MyRectangle(40, 490, 640, 240);

        /// <summary>
        /// Hot spots in form coordinates, used through myRectArray in the order set by myInitial.
        /// </summary>
        private MyRectangle ChgImgRect = new MyRectangle(523, 496, 113, 232);
        private MyRectangle StatusRect = new MyRectangle(644, 496, 113, 232);
        private MyRectangle CarbideRect = new MyRectangle(766, 496, 113, 232);
        private MyRectangle TWCAMRect = new MyRectangle(877, 496, 113, 232);

        /// <summary>
        /// Same bounds as SmtOKPicBox in the designer, so a click on that sticker lands in this
        /// area.
        /// </summary>
        private MyRectangle NoSmtDataRect = new MyRectangle(354, 89, 35, 45);

        /// <summary>
        /// These three match the bounds of the Material, Speed and Feed labels.
        /// </summary>
        private MyRectangle TnRect = new MyRectangle(201, 414, 154, 36);
        private MyRectangle SpeedRect = new MyRectangle(69, 395, 113, 36);
        private MyRectangle FeedRect = new MyRectangle(373, 395, 113, 36);

        /// <summary>
        /// Index order is fixed by myInitial and relied on by the click, double-click and
        /// mouse-move handlers: 0 tool picture change, 1 status, 2 carbide, 3 zenvato, 4 no-data
        /// sticker, 5 to 7 material, speed and feed.
        /// </summary>
        private MyRectangle [] myRectArray;

        /// <summary>
        /// Tool taken from the shared tool list on load; most of the form reads and writes its
        /// fields.
        /// </summary>
        private CMTool tool;
        /// <summary>
        /// Text gathered by ReadData from the serial port and cleared by ParseData after it has
        /// been parsed.
        /// </summary>
        private string SerialportData = "";
        /// <summary>
        /// Reason text filled by CheckSmartTlDataReady in ShowSmartSticker and shown when the user
        /// clicks the no-data area.
        /// </summary>
        private string SmtTlDataNotOKmsg;

        /// <summary>
        /// Static name of the form that opened this one, passed to ReturnFn when going back or
        /// after the tool is deleted.
        /// </summary>
        public static string CallClassType = "";

        /// <summary>
        /// Static, so hiding the banner for one tool keeps it hidden when the form is opened for
        /// another tool, until a logo click shows it again.
        /// </summary>
        public static bool ShowBannerF = true;

        public CMTlDataFrm()
        {
            try
            {
                InitializeComponent();
                // Turns off the cross-thread check, so the worker threads started by SetBackGround
                // can set control visibility directly.
                CheckForIllegalCrossThreadCalls = false;
            }
            catch (Exception ex)
            {
                // A failure while building the controls is shown in MsgLab instead of stopping
                // construction.
                MsgLab.Text = ex.Message;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds one extended window style bit to the parameters used each time the window
                // handle is created.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void myInitial()
        {
            // The order here fixes the meaning of each index used by the hit tests; inserting or
            // moving an entry shifts every myRectArray index in the handlers.
            myRectArray = new MyRectangle[] {ChgImgRect, StatusRect, CarbideRect,
                TWCAMRect, NoSmtDataRect, TnRect, SpeedRect, FeedRect};
            // Passed by reference so Co_ordinateInitial can work on the array before any hit test
            // uses it.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Builds the page for the tool chosen in myStaticVar. Hot spots come first, then the tool,
        /// then the shown values, and only after those are the old values captured as the save
        /// baseline. Any exception skips the remaining steps with its message in MsgLab, and the
        /// finally block still runs SetBackGround, even after the early return for a changed image
        /// file.
        /// </summary>
        private void CMTlDataFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();

                // Keeps the message label above the other controls so messages stay visible.
                MsgLab.BringToFront();
                ShowBanner();

                // The chosen number is one-based, so tool 1 is element 0.
                tool = TWformObject.Instance.comTool[myStaticVar.CMTlNumChosen - 1];
                // check tool image integrity
                try
                {
                    string imgPath = tool.Picture;
                    if (imgPath != "")
                    {
                        // A changed image file stops the program: the warning is shown, Run is set
                        // so the caller exits, and the form closes.
                        if (myFunctionModel.ChkTlImgFileModifiedFn(imgPath))
                        {
                            myFunctionModel.ProgCorrptedWarn(imgPath);
                            TWformObject.Run = "ExitProgram";
                            Close();
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }

                // Sets up the serial port whose DataReceived event feeds presetter readings into
                // the diameter box.
                myFunctionModel.IniPresetterPort(serialPort1, MsgLab);

                EditPage = TMainPage;

                // Material data and feed and speed are read before UpdateFormValue so that
                // SetFdSpdMaterial there shows them.
                if(myStaticVar.AdvancedVer)
                {
                    SQLFunctions.ReadMaterialData();
                    GetFeedSpeed();
                }
                else
                {
                    Material.Visible = false;
                    Feed.Visible = false;
                    Speed.Visible = false;
                    SmtOKPicBox.Visible = false;
                }

                // UpdateFormValue sets the static TlNum, which ShowTlStatus and GetToolPic below
                // depend on.
                UpdateFormValue();
                ShowTlStatus();

                // Baseline for the unsaved-change picture and the crash comparison, taken after
                // the form has been filled from the same tool.
                OldLength = tool.Length;
                OldDia = tool.Dia;
                OldStatus = tool.UseStatus;

                // Quantity is read from the database rather than from the tool object.
                string cmd = SQLFunctions.CmdSelect("CMTool", "Qty", "ToolID", tool.ToolID);
                QtyLab.Text = SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB).ToString();
                GetToolPic();

                ReasonOfNoData();

                // Any status other than OK hides the banner and, through the static flag, keeps it
                // hidden for later openings.
                if (tool.UseStatus != "OK")
                {
                    SetBannerVisible(false);
                }

                try
                {
                    myFunctionModel.GetNSavePic(NSavepic);

                    GetBannerImg();

                    string companyLogoPath = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlBanner",
                        "CompanyLogo", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB));

                    myFunctionModel.SetLogoPic(TlLogopicbox, companyLogoPath, tool.Picture, @"C:\SAM\TlImages\");

                    CMStkpic.BackgroundImage = (Image)myGetImage.GetImage(
                        @".\TW-Pictures\ToolStatus\comstk.jpg");
                    TlTypepic.BackgroundImage = (Image)myGetImage.GetImage(
                        @".\TW-Pictures\Common\Common.jpg");

                    // The advanced version loads the smart and consumable stickers, the standard
                    // version the upgrade sticker and its banner; the other set gets no image.
                    if (myStaticVar.AdvancedVer)
                    {
                        //show Adavnced related status sticker
                        SmtOKPicBox.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ZenvaTo\SmTOk-Stk.jpg");

                        ConsumOKstk.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\ConsOK-Stk.jpg");
                        // sticker banner
                        ConsumBannerPanel.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\ConsOK-BN.jpg");
                    }
                    else
                    {
                        // for Standard User
                        AdvanOKStk.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\AdvanOK-Stk.jpg");
                        // sticker banner
                        AdvanOkBanner.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\AdvanOK-BN.jpg");
                    }
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs on every path, so the page is drawn for EditPage even after a failure
                // above.
                SetBackGround();
            }
        }

        /// <summary>
        /// Form click dispatcher: EditPage picks the page handler, and UpdateSavePic refreshes the
        /// unsaved-change picture afterwards. Exceptions thrown down the save chain, such as a
        /// failed database update, end up in this catch and are shown in MsgLab.
        /// </summary>
        private void CMTlDataFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                // Converts the event into form coordinates, the same space the hot spots use.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                switch(EditPage)
                {
                    case TLenPage:
                        TLenClick(cursorX, cursorY);
                        break;
                    case TDiaPage:
                        TlDiaClick(cursorX, cursorY);
                        break;
                    case CrashPage:
                        CrashClick(cursorX, cursorY);
                        break;
                    default:
                        TMainClick(cursorX, cursorY);
                        break;
                } // switch

                // Runs after every handler, so a page change or a save is reflected in the no-save
                // picture.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Picks cursor and tooltip for the point under the mouse; the length and diameter pages
        /// share one handler because they have the same hot spots.
        /// </summary>
        private void CMTlDataFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                switch(EditPage)
                {
                    case TLenPage:
                    case TDiaPage:
                        TlDiaMouseMove(cursorX, cursorY);
                        break;
                    case CrashPage:
                        CrashMouseMove(cursorX, cursorY);
                        break;
                    default:
                        TMainMouseMove(cursorX, cursorY);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //blank the value when the form is in edit mode
        private void ResetNewValue()
        {
            // For a length or diameter edit the box gets the button's current text back,
            // discarding typed digits; with no edit in progress both boxes are emptied. The back
            // handlers set EditTypeValue to None first, so from there only the default branch
            // runs.
            switch(EditTypeValue)
            {
                case EditType.Length:
                    NewValueLen.Text = TlLenBttn.OffText;
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;
                case EditType.Dia:
                    NewValueDia.Text = TlDiaBttn.OffText;
                    myFunctionModel.SetCursorToEnd(NewValueDia);
                    break;
                default:// EditType.None \\ default
                    SetTxtBoxValZero(NewValueLen);
                    SetTxtBoxValZero(NewValueDia);
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;
            }
        }

        /// <summary>
        /// Length page hot spots: area 0 saves, but only while NSavepic is hidden, which means the
        /// new length differs from the old one; area 1 plays the tutorial; area 3 drops the edit
        /// and returns to the main page; any other point goes to the keypad handling in
        /// PadBaseClick.
        /// </summary>
        private void TLenClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY))
            {
                if (!NSavepic.Visible)
                {
                    SaveFn();
                }
            }
            else if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.TutorialVideo();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                // Cleared before ResetNewValue so both boxes are emptied rather than refilled.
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
        /// Main page hot spots. Base class areas are tested first, then myRectArray in index order,
        /// so where areas overlap the earlier test wins. Areas 5 to 7 only react in the standard
        /// version, with the upgrade message; in the advanced version the Material, Speed and Feed
        /// labels are visible over those areas and take the clicks themselves.
        /// </summary>
        private void TMainClick(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.TutorialVideo();
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                ReturnFn(CallClassType);
            }
            else if (RectArray[4].IsInside(cursorX, cursorY))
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
            else if (RectArray[12].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("CONV", this);
            }
            else if (RectArray[13].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("TM4", this);
            }
            else if (RectArray[14].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("CSCB", this);
            }
            else if(RectArray[15].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(myRectArray[0].IsInside(cursorX, cursorY)) // change tool type pic
            {
                // Opens the tool type selection; the picture and banner are reloaded only when the
                // dialog did not set Exit.
                myStaticVar.SelTlTypeAct = "ChangeTlPic";
                TlTypeSel.CallClassType = GetType().Name;
                TlTypeSel frm = new TlTypeSel(tool.ToolID, tool.ToolNum);
                ShowDialogForm(frm);
                if(!Exit)
                {
                    GetToolPic();
                    GetBannerImg();
                }
            }
            else if(myRectArray[1].IsInside(cursorX, cursorY))
            {
                // Status can't be changed while the tool is assigned to a holder; otherwise the
                // status form is named in Run and this form closes so the caller can open it.
                if (tool.AssignTlHd)
                {
                    MsgLab.Text = "Not allowed to change tool status once it's been assigned to a tool holder!";
                }
                else
                {
                    TStatus.CallClassType = GetType().Name;
                    TWformObject.Run = typeof(TStatus).Name;
                    Close();
                }
            }
            else if(myRectArray[2].IsInside(cursorX, cursorY))
            {
                // Carbide installation needs both the advanced version and the consumable module.
                if(myStaticVar.AdvancedVer)
                {
                    if(myStaticVar.ConsumEnabled)
                    {
                        InstallCarbide.CallClassType = GetType().Name;
                        TWformObject.Run = typeof(InstallCarbide).Name;
                        Close();
                    }
                    else
                    {
                        MsgLab.Text = "\"Consumable\" module is disabled!";
                    }
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if(myRectArray[3].IsInside(cursorX, cursorY))
            {
                GoZenvaToFn();
            }
            else if(myRectArray[4].IsInside(cursorX, cursorY))//Zenvato not ok sticker
            {
                ShowSmtTlNotOkDetailMsg();
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY)
                || myRectArray[6].IsInside(cursorX, cursorY)
                || myRectArray[7].IsInside(cursorX, cursorY))
            {
                if (!myStaticVar.AdvancedVer)
                {
                    ManagementVerRequiredMsg();
                }
            }
        }

        /// <summary>
        /// Banner action for a standard-version tap: opens the feed and speed form, exits the
        /// program if that form exits, and otherwise rechecks the sticker and hides its banner once
        /// the sticker is gone. Nothing happens in the advanced version or for other consumable
        /// types.
        /// </summary>
        private void addTlDataForAdvancedClick()
        {
            // add tap data - feed, speed, material
            if (!myStaticVar.AdvancedVer && tool.ConsumableType == "Tap")
            {
                FeedSpeed frm = new FeedSpeed(tool);
                ShowDialogForm(frm);
                if (frm.Exit)
                {
                    Exit = true;
                    ExitFn();
                }
                else
                {
                    ChkTapAdvanOkStatus();
                    if (!AdvanOKStk.Visible)
                    {
                        AdvanOkBanner.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Banner action for carbide: it runs only in the advanced version with the consumable
        /// module off, the same condition ChkConsumableOKStk uses to show the sticker. After the
        /// dialog the sticker is rechecked and its banner is hidden if the sticker went away.
        /// </summary>
        private void addTlDataConsumOKClick()
        {
            // Adding Carbide
            if (myStaticVar.AdvancedVer)
            {
                if (myStaticVar.ConsumEnabled == false)
                {
                    InstallCarbide.CallClassType = GetType().Name;
                    InstallCarbide frm = new InstallCarbide(tool.ToolNum);
                    ShowDialogForm(frm);
                    if (frm.Exit)
                    {
                        Exit = true;
                        ExitFn();
                    }
                    else
                    {
                        ChkConsumableOKStk();
                        if (!ConsumOKstk.Visible)
                        {
                            ConsumBannerPanel.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the consumable sticker only when the module is off and the tool has no consumable
        /// assigned; any other combination hides it.
        /// </summary>
        private void ChkConsumableOKStk()
        {
            if (myStaticVar.ConsumEnabled == false && tool.AssignConsumable == false)
            {
                ConsumOKstk.Visible = true;
            }
            else
            {
                ConsumOKstk.Visible = false;
            }
        }

        // If users click on the No Data sticker, it will pops out the error message.
        private void ShowSmtTlNotOkDetailMsg()
        {
            // Shows the text saved by the last ShowSmartSticker; in the standard version nothing
            // happens.
            if (myStaticVar.AdvancedVer)
            {
                MsgLab.Text = SmtTlDataNotOKmsg;
            }
        }

        // If users click on the Zenvato image, it will go to the Smt Tl Dia Set page.
        private void GoZenvaToFn()
        {
            // The zenvato pages need a usable status and saved feed and speed, and exist only
            // for face mills and indexable chamfer mills.
            if (myStaticVar.AdvancedVer)
            {
                // ChkTlStatusNotReadyForUse decides which statuses block the smart pages.
                string tlStatus = tool.UseStatus;
                if (myFunctionModel.ChkTlStatusNotReadyForUse(tlStatus))
                {
                    MsgLab.Text = "The tool has to be 'OK' or 'in Machine' status!";
                }
                else if (!tool.CheckFeedSpeed())
                {
                    MsgLab.Text = "Save 'Feed' and 'Speed' for this tool first!";
                }
                else
                {
                    string tlNameStr = tool.TlName;
                    // Only these exact tool names have a set page; any other name shows the
                    // next-version help.
                    if (tlNameStr == "Face Mill" || tlNameStr == "Indexable Face Mill")
                    {
                        GotoSmtTlSetFrm(new FaceMillSetFrm(tool, false));
                    }
                    else if (tlNameStr == "Indexable Chamfer Mill")
                    {
                        GotoSmtTlSetFrm(new ChamferMillSetFrm(tool, false));
                    }
                    else
                    {
                        myFunctionModel.Help("NextVersion", this);
                    }
                }
            }
            else
            {
                ManagementVerRequiredMsg();
            }
        }

        /// <summary>
        /// Shows the smart set form modally; unless it set Exit, the material may have changed, so
        /// the label and feed and speed are read again.
        /// </summary>
        private void GotoSmtTlSetFrm(MyBaseForm form)
        {
            ShowDialogForm(form);
            if (!Exit)
            {
                Material.Text = myStaticVar.SelMaterialStr;
                GetFeedSpeed();
            }
        }

        /// <summary>
        /// Applies the static flag to the default banner only; the two sticker banners are handled
        /// by their own clicks.
        /// </summary>
        private void ShowBanner()
        {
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
        /// Sets the static flag first so later forms see the same choice.
        /// </summary>
        private void SetBannerVisible(bool flag)
        {
            ShowBannerF = flag;
            ShowBanner();
        }

        /// <summary>
        /// A double-click outside every active area minimizes the form; the carbide, zenvato and
        /// no-data areas count as active only in the advanced version.
        /// </summary>
        private void TMainDoubleClick(int cursorX, int cursorY) 
        {
            // RectArray 0 isn't in this list, so on the main page a double-click there minimizes
            // the form.
            if (RectArray[1].IsInside(cursorX, cursorY)
                || RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[4].IsInside(cursorX, cursorY)
                || RectArray[5].IsInside(cursorX, cursorY)
                || RectArray[6].IsInside(cursorX, cursorY)
                || RectArray[7].IsInside(cursorX, cursorY)
                || RectArray[12].IsInside(cursorX, cursorY)
                || RectArray[13].IsInside(cursorX, cursorY)
                || RectArray[14].IsInside(cursorX, cursorY)
                || RectArray[15].IsInside(cursorX, cursorY)
                || myRectArray[0].IsInside(cursorX, cursorY)
                || myRectArray[1].IsInside(cursorX, cursorY)
                || ((myRectArray[2].IsInside(cursorX, cursorY)||myRectArray[3].IsInside(cursorX, cursorY)
                    || myRectArray[4].IsInside(cursorX, cursorY)) && myStaticVar.AdvancedVer)
            )
            {
                // do nothing
            }
            else  
            {
                WindowState = FormWindowState.Minimized;
                return;
            }
        }

        /// <summary>
        /// Hand cursor over every active main-page area; the carbide, zenvato and no-data areas get
        /// it only in the advanced version, matching TMainDoubleClick. Outside all areas the form's
        /// tooltip is cleared.
        /// </summary>
        private void TMainMouseMove(int cursorX, int cursorY) 
        {
            if (RectArray[1].IsInside(cursorX, cursorY)
                || RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[4].IsInside(cursorX, cursorY)
                || RectArray[5].IsInside(cursorX, cursorY)
                || RectArray[6].IsInside(cursorX, cursorY)
                || RectArray[7].IsInside(cursorX, cursorY)
                || RectArray[12].IsInside(cursorX, cursorY)
                || RectArray[13].IsInside(cursorX, cursorY)
                || RectArray[14].IsInside(cursorX, cursorY)
                || RectArray[15].IsInside(cursorX, cursorY)
                || myRectArray[0].IsInside(cursorX, cursorY)
                || myRectArray[1].IsInside(cursorX, cursorY)  // change status
            )
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if(myRectArray[2].IsInside(cursorX, cursorY) // add carbide
                || myRectArray[3].IsInside(cursorX, cursorY) // go to SMT
                || myRectArray[4].IsInside(cursorX, cursorY) ) // SMT no data
            {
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
                toolTip1.SetToolTip(this, "");
            }
        }

        /// <summary>
        /// Same areas as TLenClick; after a diameter save ShowTlStatus runs again because
        /// CallSaveDia can change the status.
        /// </summary>
        private void TlDiaClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY))
            {
                if (!NSavepic.Visible)
                {
                    SaveFn();
                    ShowTlStatus();
                }
            }
            else if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.TutorialVideo();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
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
        /// Length and diameter page double-click: the save, tutorial and back areas and the keypad
        /// area PadRect[16] count as active; a double-click anywhere else minimizes.
        /// </summary>
        private void TlDiaDoubleClick(int cursorX, int cursorY)  
        {
            if (RectArray[0].IsInside(cursorX, cursorY)
                || RectArray[1].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
                || PadRect[16].IsInside(cursorX, cursorY))
            {
                // do nothing
            }
            else {WindowState = FormWindowState.Minimized; return;}
        }

        /// <summary>
        /// Keypad key 13 types the decimal point into the active edit box.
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
        /// Outside the save, tutorial and back areas the keypad's own mouse-move handling picks the
        /// cursor.
        /// </summary>
        private void TlDiaMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY)
                || RectArray[1].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                toolTip1.SetToolTip(this, "");
                PadMouseMove(cursorX, cursorY);
            }
        }

        /// <summary>
        /// Crash page: area 0 confirms the large change and goes on to the password check and save;
        /// area 2 lets only a Master user edit the tolerance and reads it again after the dialog;
        /// area 3 returns to the edit page kept in CrashPageCaller without saving.
        /// </summary>
        private void CrashClick(int cursorX, int cursorY)
        {
            // confirm
            if (RectArray[0].IsInside(cursorX, cursorY))
            {
                ChkPwdFn("SaveBinOrCMTlData");
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            {
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    Tolerance tolFrm = new Tolerance();
                    tolFrm.CallClassType = typeof(TlData).Name;
                    ShowDialogForm(tolFrm);
                    if (!Exit)
                    {
                        GetCrashTol();
                    }
                }
                else
                {
                    MsgLab.Text = "Only Master is allowed to change \"Crash Tolerance\" value";
                }
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                // The new value is kept, so the user can correct it and save again from the edit
                // page.
                EditPage = CrashPageCaller;
                SetBackGround();
            }
        }

        /// <summary>
        /// A double-click outside the three crash areas minimizes the form.
        /// </summary>
        private void CrashDoubleClick(int cursorX, int cursorY)  
        {
            if (RectArray[0].IsInside(cursorX, cursorY)
                || RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY))
            {
                // do nothing
            }
            else {WindowState = FormWindowState.Minimized; return;}
        }

        private void CrashMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY)
                || RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
                toolTip1.SetToolTip(this, "");
            }
        }

        /// <summary>
        /// Redraws the page for EditPage. SetMainPageCmpVis first puts every control into its base
        /// state on a worker thread that is joined at once, so it finishes before the page branch
        /// shows what that page needs. Both worker threads run with en-US culture. Call it after
        /// every change of EditPage.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                Thread tr1 = new Thread(SetMainPageCmpVis);
                tr1.CurrentCulture = new CultureInfo("en-US", false);
                tr1.CurrentUICulture = new CultureInfo("en-US", false);
                tr1.Start();
                tr1.Join();

                switch (EditPage)
                {
                    case TLenPage:
                        // SetMainPageCmpVis hid both boxes, so the length box is turned on again
                        // here.
                        NewValueLen.Visible = true;
                        CMStkpic.Visible = true;
                        TlLenBttn.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\COMM3-Stk.jpg");

                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\TMComL.jpg");
                        }
                        else
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\TMComL-B.jpg");
                        }

                        break;

                    case TDiaPage:
                        NewValueDia.Visible = true;
                        CMStkpic.Visible = true;
                        TlLenBttn.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\COMM2-Stk.jpg");

                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\TMComD.jpg");
                        }
                        else
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\TMComD-B.jpg");
                        }

                        break;
                    case CrashPage:
                        // The crash overlay is applied on top of the base state, again on a joined
                        // en-US thread.
                        Thread tr2 = new Thread(SetCrashPCmpVis);
                        tr2.CurrentCulture = new CultureInfo("en-US", false);
                        tr2.CurrentUICulture = new CultureInfo("en-US", false);
                        tr2.Start();
                        tr2.Join();
                        // Each box is shown on the crash page only when its new value is above
                        // zero.
                        if (NewDia > (decimal)0)
                        {
                            NewValueDia.Visible = true;
                        }
                        if (NewLength > (decimal)0)
                        {
                            NewValueLen.Visible = true;
                        }

                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\CRASH-C.jpg");
                        }
                        else
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\CRASH-B.jpg");
                        }
                        
                        break;

                    // Main page: logo and type picture come back, then the stickers for the
                    // version, and last the default banner as the static flag says.
                    default: // Main Page not edit mode
                        TlLogopicbox.Visible = true;
                        TlTypepic.Visible = true;
                        TlLenBttn.BackgroundImage = (Image)myGetImage.GetImage(
                            @".\TW-Pictures\ToolStatus\COMM2-Stk.jpg");
                        if (myStaticVar.AdvancedVer)
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\TMCom.jpg");
                            ShowSmartSticker();

                            ChkConsumableOKStk();
                        }
                        else
                        {
                            this.BackgroundImage = (Image)myGetImage.GetImage(
                                @".\TW-Pictures\ToolStatus\TMCom-B.jpg");

                            ChkTapAdvanOkStatus();
                        }

                        ShowBanner();
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Standard version only: the upgrade sticker shows for a tap whose pitch is zero or below,
        /// for example a tap with no pitch saved; in the advanced version or for any other type it
        /// is hidden.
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

        //for Background Image Component Visibility Setup
        private void SetMainPageCmpVis()
        {
            // Base state shared by all pages: value buttons and description shown; edit boxes,
            // tolerance, pictures, stickers and all three banners hidden. The page branches in
            // SetBackGround then turn on what each page needs.
            TlDiaBttn.Visible = true;

            if (myStaticVar.AdvancedVer)
            {
                Speed.Visible = true;
                Feed.Visible = true;
                Material.Visible = true;
            }
            else
            {
                Speed.Visible = false;
                Feed.Visible = false;
                Material.Visible = false;
            }
            
            ToolDesc.Visible = true;

            NewValueLen.Visible = false;
            NewValueDia.Visible = false;

            CrashTolLabel.Visible = false;

            TlLogopicbox.Visible = false;

            TlTypepic.Visible = false;

            BannerPic.Visible = false;
            CMStkpic.Visible = false;

            SmtOKPicBox.Visible = false;

            AdvanOKStk.Visible = false;
            ConsumOKstk.Visible = false;

            AdvanOkBanner.Visible = false;
            ConsumBannerPanel.Visible = false;
        }

        /// <summary>
        /// Crash page overlay: hides the description, logo and stock picture and shows the
        /// tolerance value.
        /// </summary>
        private void SetCrashPCmpVis()
        {
            ToolDesc.Visible = false;
            TlLogopicbox.Visible = false;
            CrashTolLabel.Visible = true;
            CMStkpic.Visible = false;
        }

        /// <summary>
        /// Closes the presetter port when the form closes.
        /// </summary>
        private void CMTlDataFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            myFunctionModel.CloseSerialport(serialPort1);
        }

        //Display tool status - OK / ToolholderwithNumber / Repair
        private void ShowTlStatus()
        {
            // Assigned tools show a fixed picture with the tool number as text; the others get a
            // picture chosen from the status by UpdateCMTlStatusPic.
            if (tool.AssignTlHd)
            {
                TlStatusLabel.Image = (Image)myGetImage.GetImage(
                    @".\TW-Pictures\ToolStatus\CMAS2.jpg");

                TlStatusLabel.Text = tool.ToolNum.ToString();
            }
            else
            {
                TWPanelFn.UpdateCMTlStatusPic(tool.UseStatus, TlStatusLabel, TlNum);
            }
        }

        private void UpdateFormValue()
        {
            SetTxtBoxValZero(NewValueDia);

            // Tool 7 shows as C7.
            TlWallNum.Text = "C" + tool.ToolNum;
            TlNum = tool.ToolNum;

            TlName.Text = tool.TlName;

            // The button texts written here are read back later as OffText to start an edit.
            myFunctionModel.SetDecimalFormat(TlDiaBttn, tool.Dia);
            myFunctionModel.SetDecimalFormat(TlLenBttn, tool.Length);

            ShowDescription();

            SetFdSpdMaterial();

            ToolUserLabel.Text = tool.Username;
        }

        private void ShowDescription()
        {
            ToolDesc.Text = tool.Description;
        }

        /// <summary>
        /// Feed, speed and material are shown only in the advanced version; the standard version
        /// hides them together with the smart sticker.
        /// </summary>
        private void SetFdSpdMaterial()
        {
            if (myStaticVar.AdvancedVer)
            {
                myFunctionModel.SetDecimalFormat(Feed, FeedVal);
                // Speed prints as a whole number, for example 1200 as 1200 and 0 as 0.
                Speed.Text = SpeedVal.ToString("#####0");
                Material.Text = myStaticVar.SelMaterialStr;
            }
            else
            {
                Material.Visible = false;
                Feed.Visible = false;
                Speed.Visible = false;
                SmtOKPicBox.Visible = false;
            }
        }

        private void GetToolPic()
        {
            // Skipped until UpdateFormValue has set the tool number.
            if (TlNum > 0)
            {
                myGetImage.GetTlBackgroundImage(this.ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), this.MsgLab);
            }
        }

        //Show message next to MsgLab for 'No Data' stick.
        private void ReasonOfNoData()
        {
            // Builds the No Data explanation in MsgLab from the checks that apply. With a diameter
            // of 0 and, in the advanced version, no consumable, the message is "No Data: Dia = 0,
            // No consumable(s) assigned ". The tap pitch is read from the database here rather
            // than from the tool object. If no check applies the message is just the prefix.
            if (tool.UseStatus == "No Data")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("No Data: ");
                bool sndFlag = false;

                if (tool.Dia == 0)
                {
                    AddNoDataReason(sb, ref sndFlag, "Dia = 0");
                }
                if (myStaticVar.AdvancedVer) // Advanced user: Material, Feed, Speed
                {
                    if (!tool.AssignConsumable)
                    {
                        AddNoDataReason(sb, ref sndFlag, "No consumable(s) assigned ");
                    }
                    if (tool.ConsumableType == "Tap")
                    {
                        decimal tapPtch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
                            SQLFunctions.CmdSelect("CMTlTapPitch", "PitchValue", "ToolID", tool.ToolID),
                            myStaticVar.ConnStrTWMDB));
                        if (tapPtch == 0)
                        {
                            AddNoDataReason(sb, ref sndFlag, "No Pitch value assigned");
                        }
                    }
                }
                
                MsgLab.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Puts a comma before every reason but the first; sndFlag records that one has been
        /// written.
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
        /// Keeps the no-save picture in step with the edit. On the length or diameter page it is
        /// visible when the new value equals the old one, and the save areas ignore clicks while it
        /// is visible: an old length of 5.0000 with 5.0000 typed shows it, 5.1000 hides it. On
        /// other pages it is hidden, and the user label is shown only on the main and crash pages.
        /// </summary>
        private void UpdateSavePic()
        {
            if (EditPage == TMainPage || EditPage == CrashPage)
            { ToolUserLabel.Visible = true; }
            else { ToolUserLabel.Visible = false; }

            // With no edit type on an edit page the picture keeps its current state.
            if (EditPage == TDiaPage || EditPage == TLenPage)
            {
                if (EditTypeValue == EditType.Length)
                {
                    if (OldLength == NewLength)
                    {
                        NSavepic.Visible = true;
                    }
                    else
                    {
                        NSavepic.Visible = false;
                    }
                }
                else if (EditTypeValue == EditType.Dia)
                {
                    if (OldDia == NewDia)
                    {
                        NSavepic.Visible = true;
                    }
                    else
                    {
                        NSavepic.Visible = false;
                    }
                }
            }
            else { NSavepic.Visible = false; }
        }

        /// <summary>
        /// A length of zero or below is refused before any tolerance or password check.
        /// </summary>
        private void ChkLenCrashPwd() 
        {
            if (NewLength > 0)
            {
                ChkCrashPwd();
            }
            else
            {
                MsgLab.Text = "Not allowed to set tool length be zero!";
            }
        }

        /// <summary>
        /// Same rule for the diameter: zero or below is refused.
        /// </summary>
        private void ChkDiaCrashPwd() 
        {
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
        /// Entry of the save chain: SaveFn, zero check, ChkCrashPwd, ChkPwdFn, Save. Nothing
        /// happens when no edit type is set.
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
            }
        }

        /// <summary>
        /// Reads the tolerance again each time. A large change goes to the crash page for
        /// confirmation, and the page to come back to is remembered; smaller changes go straight to
        /// the password check.
        /// </summary>
        private void ChkCrashPwd()
        {
            GetCrashTol();

            if (CompReachCrash(crashV))
            {
                CrashPageCaller = EditPage;
                EditPage = CrashPage;
                SetBackGround();
            }
            else
            {
                ChkPwdFn("SaveBinOrCMTlData");
            }
        }

        /// <summary>
        /// Reads the CrashTolerance row from the Tolerance table and shows it on the crash page
        /// label.
        /// </summary>
        private void GetCrashTol()
        {
            string cmd = SQLFunctions.CmdSelect("Tolerance", "Value", "Name", "CrashTolerance");
            crashV = myConvertor.ToDecimal(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));
            myFunctionModel.SetDecimalFormat(CrashTolLabel, crashV);
        }

        //crashflag
        private bool CompReachCrash(decimal crashV)
        {
            // True when the new value is at least crashV away from a non-zero old value, bounds
            // included. With an old length of 5.0 and a tolerance of 0.5, a new length of 5.5 or
            // 5.6 returns true and 5.2 returns false. An old value of 0 never counts as a crash, a
            // tolerance of 0 makes any change count, and no edit type returns false.
            switch (EditTypeValue)
            {
                case EditType.Length:
                    if (OldLength > 0)
                    {
                        if (OldLength != NewLength)
                        {
                            if (NewLength >= OldLength + crashV || NewLength <= OldLength - crashV)
                            {
                                return true;
                            }
                        }
                    }
                    
                    break;
                case EditType.Dia:
                    if (OldDia > 0)
                    {
                        if (OldDia != NewDia)
                        {
                            if (NewDia >= OldDia + crashV || NewDia <= OldDia - crashV)
                            {
                                return true;
                            }
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// The MasterSecuOn setting decides whether SecuGuide asks for the password before saving;
        /// when it is off, Save runs directly. The message tells SecuGuide what it is guarding.
        /// </summary>
        private void ChkPwdFn(string msg)
        {
            bool pwdOn;
            string cmd = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "MasterSecuOn");
            pwdOn = myConvertor.ToBool(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));

            if (pwdOn) { CallSecuGuid(msg); }
            else { Save(); }
        }

        /// <summary>
        /// Hides this form while SecuGuide is shown modally. If SecuGuide exits, the program exit
        /// path runs; if it moves to the next page, this form closes; otherwise this form is shown
        /// again. The dialog is disposed in each case, and Save isn't called here.
        /// </summary>
        private void CallSecuGuid(string msg)
        {
            SecuGuide fm = new SecuGuide(msg);
            this.Hide();
            fm.ShowDialog(this);
            if (fm.Exit)
            {
                fm.Dispose();
                ExitFn();
            }
            else if (fm.GoToNextPage)
            {
                fm.Dispose();
                Close();
            }
            else
            {
                this.Show();
                fm.Dispose();
            }
        }

        /// <summary>
        /// Doubles single quotes so a value like it's becomes it''s inside the quoted SQL literal;
        /// null stays null.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the UPDATE that writes the length and the current user's name for one tool; the
        /// decimal is appended as text, so its format follows the current culture of the calling
        /// thread.
        /// </summary>
        private string SetCmdLen(decimal len, string TlID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[");
            sb.Append("CMTool");
            sb.Append("] SET [Len]= '"); sb.Append(len);
            sb.Append("', [Username] ='"); sb.Append(SqlQuote(TWformObject.Instance.user.Name));
            sb.Append("' WHERE [ToolID]= '"); sb.Append(SqlQuote(TlID)); sb.Append("'");
            return sb.ToString();
        }

        //save length
        private void SaveLen()
        {
            // UpdateTables must report exactly one row; any other count is treated as a failure.
            string cmd = SetCmdLen(NewLength, tool.ToolID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) == 1)
            {
                // On success the new length becomes the baseline, the user label and tool user are
                // updated, and the change is written to the event log.
                OldLength = NewLength;

                ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.SetToolUsername();

                StringBuilder sb1 = new StringBuilder();
                sb1.Append("Update Length ["); sb1.Append(NewLength);
                sb1.Append("] for Common Tool ["); sb1.Append(tool.ToolID);
                sb1.Append("]");
                myFunctionModel.SaveEventLog(sb1.ToString(), TlNum.ToString());
            }
            else
            {
                // On failure the tool and button go back to the old length, and the exception
                // leaves Save before it resets the page, so the user stays on the length page.
                tool.Length = OldLength;
                myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);
                throw new Exception("Failed to save data!");
            }
        }

        /// <summary>
        /// Button and tool object are updated before the database write; SaveLen puts them back if
        /// the write fails.
        /// </summary>
        private void CallSaveLen()
        {
            myFunctionModel.SetDecimalFormat(TlLenBttn, NewLength);
            tool.Length = NewLength;
            SaveLen();
        }

        /// <summary>
        /// Writes the pending edit, then ends edit mode and returns to the main page. It runs only
        /// after the crash and password checks, and an exception from the write skips the reset
        /// below.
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
            }
            EditTypeValue = EditType.None;

            SetTxtBoxValZero(NewValueLen);
            EditPage = TMainPage;
            SetBackGround();
        }

        /// <summary>
        /// Updates the button and tool, then, for a status not starting with M, calls SetTlStatus
        /// on the tool and redraws the status before writing both diameter and status. Holder
        /// assemblies are updated only if SaveDia did not throw.
        /// </summary>
        private void CallSaveDia()
        {
            myFunctionModel.SetDecimalFormat(TlDiaBttn, NewDia);
            tool.Dia = NewDia;
            // The status before the edit, which SaveDia puts back if the save fails.
            OldStatus = tool.UseStatus;
            if (!tool.UseStatus.StartsWith("M"))
            {
                tool.SetTlStatus("CMTlTapPitch");
                ShowTlStatus();
            }
            SaveDia();
            UpdateAllCMTlAssemblyDia();
        }

        //save Cmd for Dia
        private void SaveDia()
        {
            // Diameter and status are written in one UPDATE, so a failure puts both back in
            // memory, using the status captured in CallSaveDia.
            string cmd = SetCmdDia(NewDia, tool.UseStatus, tool.ToolID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) == 1)
            {
                // On success both the diameter and the status become the new baselines.
                OldDia = NewDia;
                OldStatus = tool.UseStatus;

                ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.SetToolUsername();

                StringBuilder sb1 = new StringBuilder();
                sb1.Append("Update Diameter ["); sb1.Append(NewDia);
                sb1.Append("] for Common Tool ["); sb1.Append(tool.ToolID);
                sb1.Append("]");
                myFunctionModel.SaveEventLog(sb1.ToString(), TlNum.ToString());
            }
            else
            {
                tool.Dia = OldDia;
                tool.UseStatus = OldStatus;
                myFunctionModel.SetDecimalFormat(TlDiaBttn, OldDia);
                throw new Exception("Failed to save data!");
            }
        }

        /// <summary>
        /// Finds the holders whose assembly uses this common tool for the chosen machine tool type
        /// and sets the new diameter on the matching entries of the in-memory tool list; the
        /// database rows of those tools aren't written here. Holder tool numbers are one-based, so
        /// number 3 updates element 2, and numbers of 0 or less are skipped.
        /// </summary>
        private void UpdateAllCMTlAssemblyDia()
        {
            using (SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [TH].[TlNum]");
                sb.Append("  FROM [dbo].[");sb.Append("TlHolder" + "] AS [TH]");
                sb.AppendLine();
                sb.Append("LEFT JOIN [dbo].["); sb.Append("TlAssembly" + "] AS [TA]");
                sb.Append(" ON [TA].[TlHdID] = [TH].[TlHdID]");
                sb.AppendLine();
                sb.Append("WHERE [TA].[CMTlID] = @ToolID");
                sb.Append(" AND [TH].[MachTlType] = @MachTlType");

                string cmd = sb.ToString();
                SqlCommand myCmd = sqlConn.CreateCommand();
                myCmd.CommandText = cmd;
                // Parameters carry the tool ID and machine tool type; null is sent as an empty
                // string.
                myCmd.Parameters.AddWithValue("@ToolID", tool.ToolID ?? string.Empty);
                myCmd.Parameters.AddWithValue("@MachTlType", Convert.ToString(myStaticVar.MachTlTypeChosen) ?? string.Empty);
                sqlConn.Open();
                SqlDataReader reader = myCmd.ExecuteReader();
                while (reader.Read())
                {
                    // This local shadows the static TlNum field.
                    int TlNum = myConvertor.ToInt32(reader[0]);
                    if (TlNum > 0)
                    {
                        int i = TlNum - 1;
                        TWformObject.Instance.tool[i].Dia = NewDia;
                    }
                }
                reader.Close();
                sqlConn.Close();
            }
        }

        /// <summary>
        /// Same pattern as SetCmdLen, with the status added to the columns written.
        /// </summary>
        private string SetCmdDia(decimal dia, string useStatus, string TlID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[");
            sb.Append("CMTool");
            sb.Append("] SET [Dia]='"); sb.Append(dia);
            sb.Append("' , [UseStatus]= '"); sb.Append(SqlQuote(useStatus));
            sb.Append("',[Username] ='"); sb.Append(SqlQuote(TWformObject.Instance.user.Name));
            sb.Append("' WHERE [ToolID]= '"); sb.Append(SqlQuote(TlID)); sb.Append("'");
            return sb.ToString();
        }

        /// <summary>
        /// Empties the box: the text becomes an empty string, not 0.
        /// </summary>
        private void SetTxtBoxValZero(TextBox tb)
        {
            tb.Text = string.Empty;
        }

        /// <summary>
        /// Main page only: opens the material picker placed relative to the form's location, then
        /// reloads feed and speed, refreshes the smart sticker and shows its reason text.
        /// </summary>
        private void Material_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    toolTip1.SetToolTip(Material, "");

                    MtrlSelFrm frm = new MtrlSelFrm(Location.X + 105, Location.Y + 456);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    GetFeedSpeed();
                    ShowSmartSticker();
                    ShowSmtTlNotOkDetailMsg();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reads feed and speed for this tool from CMTlMachingData into FeedVal and SpeedVal, then
        /// shows them with the shared material selection.
        /// </summary>
        private void GetFeedSpeed()
        {
            Material.Text = myStaticVar.SelMaterialStr;
            SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.ToolID, out FeedVal, out SpeedVal);
            SetFdSpdMaterial();
        }

        /// <summary>
        /// On the main page the tooltip shows the full material text with a hand cursor; other
        /// pages get the arrow.
        /// </summary>
        private void Material_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, Material, Material.Text);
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
        /// Starts a diameter edit; ignored on the crash page. With the presetter on, editing is
        /// allowed whatever the status; otherwise a blocked status is refused with a message. The
        /// diameter box gets focus in both cases.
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

                if (TWformObject.Instance.presetter.SetOn)
                {
                    AssignEdtPgeForDiaClick();
                }
                else // presetter is off
                {
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = "Not allowed to eidt tool diameter if the tool status is not \"OK\" !";
                    }
                    else
                    {
                        AssignEdtPgeForDiaClick();
                    }
                }
                UpdateSavePic();

                SetEditTxtBoxFn(NewValueDia);
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Switches to the diameter page, clearing and disabling the length box. SetBackGround runs
        /// before the box is filled because it resets box visibility. The box starts with the
        /// button's text, and a text that parses to 0, such as 0.0000, leaves it empty instead.
        /// </summary>
        private void AssignEdtPgeForDiaClick()
        {
            EditPage = TDiaPage;
            EditTypeValue = EditType.Dia;
            NewValueLen.Text = String.Empty;
            NewValueLen.Enabled = false;
            NewValueDia.Enabled = true;
            SetBackGround();
            NewValueDia.Text = TlDiaBttn.OffText;
            NewDia = TlDiaBttn.OffText.ToDecimal();
            if (NewDia == 0)
            {
                NewValueDia.Text = String.Empty;
            }
        }

        /// <summary>
        /// Each edit path calls this before SetCursorToEnd, which is given myTxtBox, the box stored
        /// here.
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
                myFunctionModel.ShowToolTipMsg(toolTip1, TlDiaBttn, "Click here to edit tool diameter");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each text change parses the new diameter again and refreshes the no-save picture; either
        /// check can stop the update and leave NewDia at its previous value.
        /// </summary>
        private void NewValueDia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(NewValueDia))
                {
                    return;
                }

                NewDia = NewValueDia.Text.ToDecimal();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// On the diameter page in inch units the size chart can pick the diameter, and a chart
        /// result of 0 leaves the edit unchanged. Metric units get a message, a blocked status is
        /// refused, and on other pages the click does nothing.
        /// </summary>
        private void ToolTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                {
                    MsgLab.Text = "Not allowed to eidt tool diameter if the tool status is not \"OK\" !";
                }
                else if (EditPage == TDiaPage)
                {
                    if (myStaticVar.UnitType == "inch")
                    {
                        toolTip1.SetToolTip(ToolTypePic, "");

                        TlSizeFrm frm = new TlSizeFrm(TlName.Text, "C" + TlNum.ToString(), ToolTypePic.BackgroundImage);
                        frm.ShowDialog();
                        decimal dia = frm.Dia;
                        if (dia != 0)
                        {
                            NewDia = dia;
                            myFunctionModel.SetDecimalFormat(NewValueDia, NewDia);

                            UpdateSavePic();

                            SetEditTxtBoxFn(NewValueDia);
                            myFunctionModel.SetCursorToEnd(myTxtBox);
                        }
                        frm.Dispose();
                    }
                    else
                    {
                        MsgLab.Text = "Chart is only for Imperial!";
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Cursor and tooltip follow the same conditions as the click; with a blocked status
        /// nothing is changed.
        /// </summary>
        private void ToolTypePic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if(myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                {
                }
                else if (EditPage == TDiaPage)
                {
                    if (myStaticVar.UnitType == "inch")
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, ToolTypePic,
                            "Click here to select tool diameter from chart");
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Toggles the default banner and its static flag; showing it also hides the two sticker
        /// banners that occupy the same area.
        /// </summary>
        private void TlLogopicbox_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = String.Empty;
                toolTip1.SetToolTip(TlLogopicbox, "");

                if (BannerPic.Visible == true)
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// An empty Banner entry for the tool gives the default banner; otherwise the stored name
        /// is taken under the service pack folder.
        /// </summary>
        private void GetBannerImg()
        {
            try
            {
                string cmdBannerImgPath = SQLFunctions.CmdSelect("CMTlBanner", "Banner", "ToolID", tool.ToolID);
                string bannerImgPath = myConvertor.ToString(SQLFunctions.SelectOneField(cmdBannerImgPath, myStaticVar.ConnStrTWMDB));
                if (bannerImgPath == string.Empty)
                {
                    BannerPic.BackgroundImage = (Image)myGetImage.GetImage(
                        @".\TW-Pictures\ToolStatus\DST-BN.jpg");
                }
                else
                {
                    BannerPic.BackgroundImage = (Image)myGetImage.GetImage(
                        @"C:\SAM\Service Pack\" + bannerImgPath);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Appends lines to SerialportData until ReadLine throws; with the 500 ms read timeout set
        /// in the designer, a pause that long in the data ends the loop, and the empty catch makes
        /// that the normal exit.
        /// </summary>
        private void ReadData()
        {
            try
            {
                while (true)
                {
                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    SerialportData = SerialportData + serialPort1.ReadLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the port reports data. Reading happens on a separate en-US thread that is
        /// joined at once, so all waiting lines are collected before parsing. Parsing and any error
        /// message go through RunOnUI because they write to controls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Sets the culture of the event thread to en-US when it differs.
                if (System.Threading.Thread.CurrentThread.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                myFunctionModel.TraceLineMsg("Receiving data...");

                Thread tr = new Thread(ReadData);
                tr.CurrentCulture = new CultureInfo("en-US", false);
                tr.CurrentUICulture = new CultureInfo("en-US", false);
                tr.Start();
                tr.Join();

                myFunctionModel.TraceLineMsg("Parsing data...");
                RunOnUI(ParseData);
            }
            catch (Exception ex)
            {
                RunOnUI(() => MsgLab.Text = ex.Message);
            }
        }

        /// <summary>
        /// Needs the presetter's length and diameter formats set up first, and ignores empty data.
        /// The parsed values fill LenFrmPres and DiaFrmPres, the buffer is cleared for the next
        /// reading, and only the diameter is put into NewValueDia.
        /// </summary>
        private void ParseData()
        {
            PresetterHandler ph = new PresetterHandler();
            if (!ph.IsLenDiaFormatSetup())
            {
                MsgLab.Text = "Please setup presetter first from the \"Setting\" module!";
                return;
            }

            if (SerialportData == String.Empty)
            {
                return;
            }

            ph.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
            SerialportData = "";

            myFunctionModel.SetDecimalFormat(NewValueDia, DiaFrmPres);
            UpdateSavePic();

            MsgLab.Text = "Received data from presetter!";
        }

        /// <summary>
        /// Only a tool assigned to a holder has installation locations to list; the list opens at
        /// the form's location.
        /// </summary>
        private void TlStatusLabel_Click(object sender, EventArgs e)
        {
            try
            {
                if (tool.AssignTlHd)
                {
                    toolTip1.SetToolTip(TlStatusLabel, "");

                    CMTlStatusFrm frm = new CMTlStatusFrm(Location.X, Location.Y, tool);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                {
                    MsgLab.Text = "This Common tool has not been assigned to any holder!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlStatusLabel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (tool.AssignTlHd)
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, TlStatusLabel, "Click here to view all installation locations");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlLogopicbox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, TlLogopicbox, "Click here to see more details on tools");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Double-click dispatcher keyed on EditPage like the click handler; each page handler
        /// minimizes the form when the point is outside its active areas.
        /// </summary>
        private void CMTlDataFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                switch (EditPage)
                {
                    case TLenPage:
                    case TDiaPage:
                        TlDiaDoubleClick(cursorX, cursorY);
                        break;
                    case CrashPage:
                        CrashDoubleClick(cursorX, cursorY);
                        break;
                    default:
                        TMainDoubleClick(cursorX, cursorY);
                        break;
                } // switch
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Length counterpart of AssignEdtPgeForDiaClick: the diameter box is cleared and disabled,
        /// the page is redrawn, and the length box starts with the button's text, or empty when
        /// that parses to 0.
        /// </summary>
        private void AssignEdtPgeForLenClick()
        {
            EditPage = TLenPage;
            EditTypeValue = EditType.Length;
            NewValueDia.Text = String.Empty;
            NewValueLen.Enabled = true;
            NewValueDia.Enabled = false;
            SetBackGround();
            NewValueLen.Text = TlLenBttn.OffText;
            NewLength = TlLenBttn.OffText.ToDecimal();
            if (NewLength == 0)
            {
                NewValueLen.Text = String.Empty;
            }
            myFunctionModel.SetCursorToEnd(NewValueLen);
        }

        /// <summary>
        /// Starts a length edit from any page but the crash page; unlike the diameter, no status
        /// check is made.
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Makes the length box the edit target; ZeroToEmpty then works on that target.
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
            NewValueLenClickFn();
        }

        /// <summary>
        /// Same parsing as NewValueDia_TextChanged, for NewLength.
        /// </summary>
        private void NewValueLen_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(NewValueLen))
                {
                    return;
                }

                NewLength = NewValueLen.Text.ToDecimal();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Makes the diameter box the edit target, the same way as NewValueLenClickFn.
        /// </summary>
        private void NewValueDia_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                SetEditTxtBoxFn(NewValueDia);
                myFunctionModel.ZeroToEmpty(myTxtBox);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clicking the banner hides it and records that in the static flag.
        /// </summary>
        private void BannerPic_Click(object sender, EventArgs e)
        {
            try
            {
                SetBannerVisible(false);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Sends focus to MsgLab whenever the read-only description would take it; any failure is
        /// ignored.
        /// </summary>
        private void ToolDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch
            {
            }
        }

        private void ToolDesc_Click(object sender, EventArgs e)
        {
            try
            {
                GotoDescription();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Only on the main page: opens the note editor for the tool and shows the description
        /// again afterwards.
        /// </summary>
        private void GotoDescription()
        {
            if (EditPage == TMainPage)
            {
                NoteEditAZ frm = new NoteEditAZ(tool);
                ShowDialogForm(frm);
                ShowDescription();
            }
        }

        /// <summary>
        /// Shared by the Speed and Feed labels.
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Advanced version: after the feed and speed form, unless it set Exit, the values are read
        /// again and the status redrawn; the standard version just hides both labels.
        /// </summary>
        private void GotoEditFeedSpeed()
        {
            if (myStaticVar.AdvancedVer)
            {
                FeedSpeed frm = new FeedSpeed(tool);
                ShowDialogForm(frm);
                if (!Exit)
                {
                    GetFeedSpeed();
                    ShowTlStatus();
                }
            }
            else
            {                
                Feed.Visible = false;
                Speed.Visible = false;
            }
        }

        /// <summary>
        /// Hand cursor only where the click does something, which is the main page.
        /// </summary>
        private void Speed_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    Speed.Cursor = Cursors.Hand;
                }
                else
                {
                    Speed.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same rule as Speed_MouseEnter.
        /// </summary>
        private void Feed_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    Feed.Cursor = Cursors.Hand;
                }
                else
                {
                    Feed.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same rule again; GotoDescription also acts only on the main page.
        /// </summary>
        private void ToolDesc_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    ToolDesc.Cursor = Cursors.Hand;
                }
                else
                {
                    ToolDesc.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Edits the stock quantity. Available is the stored quantity minus the number assigned, so
        /// 4 in stock with 3 assigned gives 1. A new quantity of 0 deletes the tool through
        /// SettingsDelCMTl and returns to the caller if that succeeds; any other changed quantity
        /// is written, and a raise also deletes the tool's ShortOfTl row.
        /// </summary>
        private void QtyLab_Click(object sender, EventArgs e)
        {
            try
            {
                int qty = myConvertor.ToInt32(QtyLab.Text);
                int availQty = qty - SQLFunctions.TotalAssgndBinOrCMTlNo(tool.ToolID);

                BinQtyInputFrm inputFrm = new BinQtyInputFrm(true,
                    Location.X, Location.Y, qty, availQty);
                inputFrm.ShowDialog();
                int newQty = inputFrm.Qty;
                int newAvailQty = inputFrm.QtyAvailable;

                if (newQty == 0)
                {
                    if (TWPanelFn.SettingsDelCMTl(tool.ToolNum, tool, this, MsgLab))
                    {
                        ReturnFn(CallClassType);
                    }
                }
                else if (qty != newQty)
                {
                    BinTlListViewFrm.UpdateQty("CMTool", tool.ToolID, newQty);

                    if(newQty > qty)
                    {
                        SQLFunctions.Delete("ShortOfTl", "ToolID", tool.ToolID);
                    }

                    QtyLab.Text = newQty.ToString();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Advanced version: shows the smart sticker when the tool's smart data is ready and keeps
        /// the reason text for the no-data click; the standard version hides it.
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Exceptions from the feed and speed dialog path are shown in MsgLab.
        /// </summary>
        private void AdvanFdSpdLab_Click(object sender, EventArgs e)
        {
            try
            {
                addTlDataForAdvancedClick();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void AdvanOKStk_Click(object sender, EventArgs e)
        {
            // For standard user sticker banner
            AdvanOkBanner.Visible = true;
            // Both banners occupy the same area, so the default one is hidden.
            BannerPic.Visible = false;
        }

        private void AdvanBannerCloseLab_Click(object sender, EventArgs e)
        {
            // closing the standard user OK sticker banner
            AdvanOkBanner.Visible = false;
        }

        /// <summary>
        /// Exceptions from the carbide dialog path are shown in MsgLab.
        /// </summary>
        private void ConsumCarbideLab_Click(object sender, EventArgs e)
        {
            try
            {
                addTlDataConsumOKClick();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ConsumBannerClose_Click(object sender, EventArgs e)
        {
            ConsumBannerPanel.Visible = false;
        }

        /// <summary>
        /// Shows the consumable banner in place of the default banner, which occupies the same
        /// area.
        /// </summary>
        private void ConsumOKstk_Click(object sender, EventArgs e)
        {
            ConsumBannerPanel.Visible = true;
            BannerPic.Visible = false;
        }
    }
}
