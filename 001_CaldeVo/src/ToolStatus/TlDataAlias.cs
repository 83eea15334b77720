/*
 * Shows one alias tool's data and lets the user edit its length, its wear offsets and related
 * settings. The tool comes from the shared TWformObject tool list, and the form chooses one of
 * several pages: main, length edit, diameter edit, in-machine, done or crash warning.
 * SetBackGround repaints the controls and background for whichever page EditPage names, and the
 * form's click, double-click and mouse-move events go through EditPage to per-page handlers that
 * hit-test RectArray and myRectArray. A length change passes SaveFn's range checks, the
 * crash-tolerance test and, when master security is on, SecuGuide; Save then writes SQL updates,
 * clears the wear offset and Emax, and logs the event. Presetter data arrives on a serial thread,
 * is read line by line until a read times out, and is parsed on the UI thread into the edit box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaldeVo;
using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.Settings;
using CaldeVo.ZenvaTo;
using CaldeVo.ToolStatus;
using CaldeVo.ToolTransfer;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Inherits through PadBaseForm the hit rectangles RectArray and PadRect, the message label
    /// MsgLab, the keypad target myTxtBox with editTxtType, and helpers such as Input, ReturnFn,
    /// ExitFn and ShowDialogForm. This class adds the page state machine keyed by EditPage and the
    /// tool editing rules layered on it.
    /// </summary>
    public class TlDataAlias : PadBaseForm
    {
        /// <summary>
        /// Which value the open edit page changes. Save and UpdateSavePic branch on it; None means
        /// no edit is in progress, so neither of their switches does anything.
        /// </summary>
        private enum EditType
        {
            Length,
            Dia,
            None
        }

        /// <summary>
        /// EditPage values. Any value not matched by a case falls to the default branch of
        /// SetBackGround and of the click, double-click and mouse-move dispatchers, so it behaves
        /// like TMainPage.
        /// </summary>
        private const int TMainPage = 0;
        private const int TLenPage = 1;
        private const int TDiaPage = 2;
        private const int TMsndPage = 5;
        private const int TMDonePage = 6;
        private const int CrashPage = 7;
        /// <summary>
        /// Shown instead of opening the length page when ChkTlStatusBlocked reports the tool's
        /// UseStatus as blocked, both on a length button click and on a length handed over by the
        /// search screen.
        /// </summary>
        private const string NoEditMsg = "Not allowed to eidt tool length when the tool is \"Brocken, NoConsumable, Service, Borrowed, or Other\" status!";
        private const int OFF = 0;
        private const int ON = 1;
        /// <summary>
        /// RectArray indexes, in the order my16BttnForm builds it: 0 Next/Save, 1 Help, 2 Exit, 3 Return.
        /// </summary>
        private const int Sav = 0, Hlp = 1, Ext = 2, Ret = 3;
        /// <summary>
        /// Static, so every TlDataAlias instance shares it. It holds a one-based tool number, so
        /// tool 12 is tool[11] in the shared list. UpdateFormValue rewrites it from tool.ToolNum.
        /// </summary>
        private static int TlNum;
        private static int MasterTlNum;
        /// <summary>
        /// Starts at None. AssignEdtPgeForLenClick, AssignEdtPgeForDiaClick or CallFromSearchTlFrm
        /// set it. A successful Save, Return on an edit page, or UpdateFormValue puts it back to
        /// None.
        /// </summary>
        private TlDataAlias.EditType EditTypeValue = TlDataAlias.EditType.None;
        /// <summary>
        /// Page to return to when a length or diameter edit ends. Only the main, in-machine and
        /// done pages are stored here, so leaving an edit never lands on another edit page or on
        /// the crash page.
        /// </summary>
        private int OldEditPage;
        /// <summary>
        /// The edit page that was open when the crash warning appeared. Return on the crash page
        /// restores it, and the typed value is still in place.
        /// </summary>
        private int CrashPageCaller;
        /// <summary>
        /// Current page. SetBackGround, UpdateSavePic and every dispatcher switch on it, so a new
        /// page needs a case in each of them.
        /// </summary>
        private int EditPage;
        /// <summary>
        /// One-based machine number, used as machine[MachNo - 1]. It comes from the two-argument
        /// constructor, and Load replaces it with the tool's own machine when the status starts
        /// with M.
        /// </summary>
        private int MachNo;
        /// <summary>
        /// Last saved length. Load sets it, and so does each successful SaveLen. UpdateSavePic
        /// compares it with NewLength to decide whether Save is offered, and CompReachCrash
        /// measures the change from it.
        /// </summary>
        private decimal OldLength;
        /// <summary>
        /// Length typed into NewValueLen or received from the presetter or search screen. It is
        /// updated on every accepted keystroke during a length edit.
        /// </summary>
        private decimal NewLength;
        private string OldStatus;
        /// <summary>
        /// Read fresh from the Machine table on each Save click on the in-machine page. While it is
        /// true the offset file is neither built nor sent.
        /// </summary>
        private bool OffSetInMachine;
        /// <summary>
        /// Type name of the screen that opened this form. It is static and read during Load, so it
        /// must already hold the caller's name by then. It selects the in-machine rules in SaveFn,
        /// the offset send path, carbide handling and the screen ReturnFn goes back to.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// Crash tolerance read by GetCrashTol. If the stored value is 0, any change to an
        /// already-set length reaches the crash page, because one of CompReachCrash's two
        /// comparisons always holds.
        /// </summary>
        private decimal crashV;
        /// <summary>
        /// Length and diameter last parsed from presetter data. Only the length is copied into the
        /// edit box; the diameter is kept but not shown.
        /// </summary>
        private decimal LenFrmPres;
        private decimal DiaFrmPres;
        /// <summary>
        /// When true, AssignEdtPgeForLenClick keeps the value already in the edit box instead of
        /// copying the button's length. SaveLen and serialPort1_DataReceived set it back to false.
        /// </summary>
        private bool ReadFrmSrchTl;
        /// <summary>
        /// The alias tool being shown. Its Length, UseStatus and wear offset properties are changed
        /// in memory alongside the database writes, and SaveLen puts the old values back if its
        /// write fails.
        /// </summary>
        private Tool tool;
        /// <summary>
        /// Background images. GetImages loads either the -C set (advanced version) or the -B set,
        /// and the other set stays null. SetBackGround must therefore choose by the same
        /// AdvancedVer flag.
        /// </summary>
        private Image imgTMaisLC;
        private Image imgTMaisDC;
        private Image imgTMaisndC;
        private Image imgCrashAlias;
        private Image imgTMaisC;
        private Image imgSmtOKStk;
        private Image imgTMaisLB;
        private Image imgTMaisDB;
        private Image imgTMaisndB;
        private Image imgTMaisB;
        /// <summary>
        /// Hot areas. Co_ordinateInitial processes them in myInitial before any hit test. Their
        /// position in myRectArray fixes the indexes used by the handlers.
        /// </summary>
        private MyRectangle LOffsetRect = new MyRectangle(544, 78, 136, 100);
        private MyRectangle WearOSRect = new MyRectangle(941, 488, 68, 176);
        private MyRectangle CloseWOSRect = new MyRectangle(96, 141, 114, 52);
        private MyRectangle CAMRect = new MyRectangle(887, 496, 113, 232);
        private MyRectangle CarbideRect = new MyRectangle(766, 496, 113, 232);
        private MyRectangle HdImgRect = new MyRectangle(541, 186, 142, 128);
        private MyRectangle StatusRect = new MyRectangle(644, 496, 113, 232);
        private MyRectangle NoProfRect = new MyRectangle(161, 89, 35, 45);
        private MyRectangle NoSmtDataRect = new MyRectangle(354, 89, 35, 45);
        /// <summary>
        /// Indexes into myRectArray are fixed by the order in myInitial: 0 length offset, 1 wear
        /// offset, 2 close wear panel, 3 CAM, 4 carbide, 5 holder image, 6 status, 7 no-profile
        /// sticker, 8 zenvato message.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Tool numbers of the aliases in the master's tool group, loaded in Load.
        /// FindNextAvaAliaTl and ShowAliasTl read it and nothing else changes it.
        /// </summary>
        private List<int> AliasTools = new List<int>();
        /// <summary>
        /// Result of ProfileOn, read once at load. It gates the minimum length page and the
        /// extension caption on the holder image button.
        /// </summary>
        private bool profileOn;
        /// <summary>
        /// Reason text returned through the out parameter of CheckSmartTlDataReady. It stays null
        /// until ShowSmtOkStk has run in the advanced version.
        /// </summary>
        private string SmtTlDataNotOKmsg;

        private IContainer components;
        private PictureBox ToolTypePic;
        private Label NxtAvlbAliasLab;
        private Label TlWallNum;
        private Label ToolName;
        private RichTextBox ToolDisc;
        private Label CrashTolLabel;
        private PictureBox NSavepic;
        private PictureBox MinLenStickPic;
        /// <summary>
        /// Presetter port. IniPresetterPort prepares it at load; it is closed while MinLenFrm is
        /// open and again when the form closes.
        /// </summary>
        private SerialPort serialPort1;
        /// <summary>
        /// Collects the lines ReadData reads on a worker thread. ParseData consumes it on the UI
        /// thread and resets it to empty.
        /// </summary>
        private string SerialportData = "";
        private Label TlStatusLabel;
        private Label ToolUserLabel;
        private Label AllAliasTlLabel;
        private TextBoxEx NewValueLen;
        private PictureBox MachTlTypepic;
        private Label MachineLab;
        private Label LenOffsetLab;
        private PictureBox Donepic;
        private OnOffButton.OnOffButton TlLenBttn;
        private OnOffButton.OnOffButton TlDiaBttn;
        private DoubleBufferPanel minusPanel;
        private Label minusLabel;
        private DoubleBufferPanel WearOSInputPanel;
        private TextBoxEx wearOSBoxEx;
        private DoubleBufferPanel WOLDValPanel;
        private Label DWLabel;
        private Label LWLabel;
        private Label MinLenLab;
        private Label EmaxWkLenLabel;
        private Label Material;
        private Label MasterTnLab;
        private PictureBox NSmtStkPic;
        private Button HdImgPicBttn;
        private PictureBox ProfPicBox;
        private Label TlLifeLab;
        private PictureBox SmtOKPicBox;

        #region Methods

        /// <summary>
        /// Builds myRectArray in its documented index order and lets Co_ordinateInitial adjust the
        /// array by ref. Load calls this first, before any event handler can hit-test.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[9]
            {
                LOffsetRect,
                WearOSRect,
                CloseWOSRect,
                CAMRect,
                CarbideRect,
                HdImgRect,
                StatusRect,
                NoProfRect,
                NoSmtDataRect
            };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        #endregion Methods

        /// <summary>
        /// Takes the tool number from myStaticVar.TlNumChosen. MachNo stays 0 with this
        /// constructor; Load sets it only when the tool's status starts with M.
        /// </summary>
        public TlDataAlias()
        {
            try
            {
                InitializeComponent();
                // The property is static, so this turns off WinForms cross-thread checking for the
                // whole application. SetBackGround's helper threads and the serial port handler
                // set control properties off the UI thread.
                Control.CheckForIllegalCrossThreadCalls = false;
                TlNum = myStaticVar.TlNumChosen;
                // Tool number 1 is element 0. If this line throws, for example because the number
                // is outside the list, the catch shows the message and tool stays null.
                tool = TWformObject.Instance.tool[TlNum - 1];
                MasterTlNum = tool.MasterTn;
                ToolName.Text = tool.TlName;
                // Raw text for now; UpdateFormValue reformats both buttons with SetDecimalFormat
                // during Load.
                TlDiaBttn.OffText = Convert.ToString(tool.Dia);
                TlLenBttn.OffText = Convert.ToString(tool.Length);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Used when the caller already knows the tool and machine numbers. It ignores
        /// myStaticVar.TlNumChosen, and because TlNum is static it also changes the number every
        /// other instance sees.
        /// </summary>
        public TlDataAlias(int tn, int MachNo)
        {
            try
            {
                InitializeComponent();
                Control.CheckForIllegalCrossThreadCalls = false;
                TlNum = tn;
                this.MachNo = MachNo;
                tool = TWformObject.Instance.tool[TlNum - 1];
                MasterTlNum = tool.MasterTn;
                ToolName.Text = tool.TlName;
                TlDiaBttn.OffText = Convert.ToString(tool.Dia);
                TlLenBttn.OffText = Convert.ToString(tool.Length);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and its children bottom to top with double
        /// buffering. This reduces flicker when SetBackGround swaps the background and toggles many
        /// controls at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return createParams;
            }
        }

        /// <summary>
        /// Doubles each single quote so that a text value fits inside the single-quoted literals of
        /// the hand-built UPDATE and INSERT strings; for example it's becomes it''s. A null comes
        /// back as null, which StringBuilder.Append adds as nothing, so the literal becomes ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Puts every control back to the main-page baseline. SetBackGround runs this before each
        /// page change, and each page case then turns on only what it needs. In the advanced
        /// version the minimum length, Emax and material labels are part of the baseline.
        /// </summary>
        private void SetMainPageCmpVis()
        {
            TlDiaBttn.Visible = true;
            TlLenBttn.Visible = true;
            ToolDisc.Visible = true;
            NewValueLen.Visible = true;
            NewValueLen.Enabled = true;
            TlStatusLabel.Visible = true;
            CrashTolLabel.Visible = false;
            MachTlTypepic.Visible = false;

            SetLOInvisible();
            // Rechecks the minimum length sticker against the current tool length each time the
            // baseline is applied.
            SetMinWkLenLabVal();
            Donepic.Visible = false;
            WearOSInputPanel.Visible = false;
            minusPanel.Visible = false;
            WOLDValPanel.Visible = false;
            NSmtStkPic.Visible = false;
            MasterTnLab.Visible = true;
            NxtAvlbAliasLab.Visible = true;
            HdImgPicBttn.Visible = false;
            ProfPicBox.Visible = false;
            TlLifeLab.Visible = false;
            SmtOKPicBox.Visible = false;
            if (myStaticVar.AdvancedVer)
            {
                MinLenLab.Visible = true;
                EmaxWkLenLabel.Visible = true;
                Material.Visible = true;
            }
            else
            {
                MinLenLab.Visible = false;
                EmaxWkLenLabel.Visible = false;
                Material.Visible = false;
            }
        }

        private void SetMinLenPCmpVis()
        {
            ToolDisc.Visible = false;
            AllAliasTlLabel.Visible = false;
            MinLenLab.Visible = false;
            EmaxWkLenLabel.Visible = false;
            Material.Visible = true;
            MasterTnLab.Visible = false;
            NxtAvlbAliasLab.Visible = false;
            NewValueLen.Visible = false;
            TlStatusLabel.Visible = false;
            ToolUserLabel.Visible = true;
        }

        /// <summary>
        /// The machine label and the length offset label appear together, and only on the
        /// in-machine and done pages.
        /// </summary>
        private void SetLOInvisible()
        {
            MachineLab.Visible = false;
            LenOffsetLab.Visible = false;
        }

        private void SetLOVisible()
        {
            MachineLab.Visible = true;
            LenOffsetLab.Visible = true;
        }

        /// <summary>
        /// Shows the crash tolerance and hides the description, status and minimum length items. It
        /// builds on the baseline, so SetBackGround's crash case runs it after SetMainPageCmpVis.
        /// </summary>
        private void SetCrashPCmpVis()
        {
            ToolDisc.Visible = false;
            AllAliasTlLabel.Visible = false;
            CrashTolLabel.Visible = true;
            TlStatusLabel.Visible = false;
            MinLenStickPic.Visible = false;
            MinLenLab.Visible = false;
            EmaxWkLenLabel.Visible = false;
        }

        /// <summary>
        /// Paths are relative to the working directory. A failure stops the remaining loads, leaves
        /// those images null and puts the message in MsgLab.
        /// </summary>
        private void GetImages()
        {
            try
            {
                imgCrashAlias = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CRASHAlias-C.jpg");
                if (myStaticVar.AdvancedVer)
                {
                    imgTMaisLC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisL-C.jpg");
                    imgTMaisDC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisD-C.jpg");
                    imgTMaisndC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisnd-C.jpg");
                    imgTMaisC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMais-C.jpg");
                    imgSmtOKStk = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTOk-Stk.jpg");
                }
                else
                {
                    imgTMaisLB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisL-B.jpg");
                    imgTMaisDB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisD-B.jpg");
                    imgTMaisndB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMaisnd-B.jpg");
                    imgTMaisB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMais-B.jpg");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Redraws the form for EditPage: first the baseline visibility, then the page's background
        /// image and extra controls. Every path that changes page ends here. Exceptions are only
        /// shown in MsgLab, so a page can end up partly drawn.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                // Runs the baseline on its own en-US thread and waits with Join, so it has
                // finished before the page-specific changes below override it. That thread sets
                // control properties, which the constructor's CheckForIllegalCrossThreadCalls
                // setting permits.
                Thread l_SetCmp = new Thread(SetMainPageCmpVis);
                l_SetCmp.CurrentCulture = new CultureInfo("en-US", false);
                l_SetCmp.CurrentUICulture = new CultureInfo("en-US", false);
                l_SetCmp.Start();
                l_SetCmp.Join();
                switch (EditPage)
                {
                    // Length edit page. The value box is still visible from the baseline, and the
                    // stored wear offsets show if either is non-zero.
                    case 1:
                        if (myStaticVar.AdvancedVer)
                        {
                            base.BackgroundImage = imgTMaisLC;
                        }
                        else
                        {
                            base.BackgroundImage = imgTMaisLB;
                        }
                        ShowWOSVal();
                        break;

                    // Diameter page. The value box is hidden, so the wear offset panel is the only
                    // input on this page.
                    case 2:
                        NewValueLen.Visible = false;
                        if (myStaticVar.AdvancedVer)
                        {
                            base.BackgroundImage = imgTMaisDC;
                        }
                        else
                        {
                            base.BackgroundImage = imgTMaisDB;
                        }
                        ShowWOSVal();
                        break;

                    // In-machine page. It shows the holder image button, the machine and offset
                    // labels and, in the advanced version, the profile and smart-data stickers.
                    // NSmtStkPic appears only when CallClassType is SAMEdtTlInMach.
                    case 5:
                        NewValueLen.Visible = false;
                        SetHdImgBttnVisible();
                        SetLOVisible();
                        ShowWOSVal();
                        if (myStaticVar.AdvancedVer)
                        {
                            if (CallClassType == "SAMEdtTlInMach")
                            {
                                NSmtStkPic.Visible = true;
                            }
                            base.BackgroundImage = imgTMaisndC;
                            ShowProfSticker();
                        }
                        else
                        {
                            NSmtStkPic.Visible = false;
                            base.BackgroundImage = imgTMaisndB;
                        }
                        break;

                    // Done page. It shows the Done picture, whose click returns to the caller.
                    // Unlike the in-machine page, NSmtStkPic shows for any caller in the advanced
                    // version.
                    case 6:
                        NewValueLen.Visible = false;
                        SetLOVisible();
                        Donepic.Visible = true;
                        if (myStaticVar.AdvancedVer)
                        {
                            NSmtStkPic.Visible = true;
                            base.BackgroundImage = imgTMaisndC;
                            ShowProfSticker();
                        }
                        else
                        {
                            NSmtStkPic.Visible = false;
                            base.BackgroundImage = imgTMaisndB;
                        }
                        ShowWOSVal();
                        break;

                    // Crash page. The crash layout runs on its own thread, like the baseline, and
                    // then replaces the background.
                    case 7:
                        Thread l_SetCrashCmp = new Thread(SetCrashPCmpVis);
                        l_SetCrashCmp.CurrentCulture = new CultureInfo("en-US", false);
                        l_SetCrashCmp.CurrentUICulture = new CultureInfo("en-US", false);
                        l_SetCrashCmp.Start();
                        l_SetCrashCmp.Join();
                        base.BackgroundImage = imgCrashAlias;
                        break;

                    // Main page, and any EditPage value not listed above. The tool life label and
                    // the stickers appear only in the advanced version.
                    default:
                        if (myStaticVar.AdvancedVer)
                        {
                            NewValueLen.Visible = false;
                            MasterTnLab.Visible = true;
                            Material.Visible = true;
                            NxtAvlbAliasLab.Visible = true;
                            base.BackgroundImage = imgTMaisC;
                            MachTlTypepic.Visible = true;
                            SetHdImgBttnVisible();
                            TlLifeLab.Visible = true;
                            ShowWOSVal();
                            ShowProfSticker();
                        }
                        else
                        {
                            NewValueLen.Visible = false;
                            MasterTnLab.Visible = true;
                            NxtAvlbAliasLab.Visible = true;
                            base.BackgroundImage = imgTMaisB;
                            MachTlTypepic.Visible = true;
                            SetHdImgBttnVisible();
                            TlLifeLab.Visible = false;
                            ShowWOSVal();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the profile sticker when the tool has a profile, then refreshes the smart-data
        /// sticker so both reflect the same tool state.
        /// </summary>
        private void ShowProfSticker()
        {
            if (tool.CheckTlProfileExist() == true)
            {
                ProfPicBox.Visible = true;
            }
            else
            {
                ProfPicBox.Visible = false;
            }
            ShowSmtOkStk();
        }

        /// <summary>
        /// Only the advanced version checks. CheckSmartTlDataReady also stores the reason in
        /// SmtTlDataNotOKmsg, so this must run before ShowSmtTlNotOkDetailMsg can show a current
        /// reason; Material_Click calls the two in that order. In the basic version the sticker
        /// keeps its current visibility.
        /// </summary>
        private void ShowSmtOkStk()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (tool.CheckSmartTlDataReady(out SmtTlDataNotOKmsg) == true)
                {
                    SmtOKPicBox.Visible = true;
                }
                else
                {
                    SmtOKPicBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Copies both wear offsets into their labels and shows the panel only when at least one is
        /// non-zero. For example, a length offset of 0 with a diameter offset of -0.002 shows the
        /// panel; both 0 hides it.
        /// </summary>
        private void ShowWOSVal()
        {
            LWLabel.Text = tool.WearOSLen.ToString();
            DWLabel.Text = tool.WearOSDia.ToString();
            if (tool != null)
            {
                if (tool.WearOSDia != 0 || tool.WearOSLen != 0)
                {
                    WOLDValPanel.Visible = true;
                }
                else
                {
                    WOLDValPanel.Visible = false;
                }
            }
            else
            {
                WOLDValPanel.Visible = false;
            }
        }

        /// <summary>
        /// Loads the tool type picture, resolved by GetTlImgPath from the tool's Picture name, as
        /// ToolTypePic's background.
        /// </summary>
        private void GetToolPic()
        {
            myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
        }

        private string SetCmdDia(decimal dia, string useStatus, string TlID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[");
            sb.Append("Tool");
            sb.Append("] SET [Dia]='");
            sb.Append(dia);
            sb.Append("' , [UseStatus]= '");
            sb.Append(SqlText(useStatus));
            sb.Append("',[Username] ='");
            sb.Append(SqlText(TWformObject.Instance.user.Name));

            sb.Append("' WHERE [ToolID]= '");
            sb.Append(SqlText(TlID));
            sb.Append("'");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the UPDATE that stores a length together with the current UseStatus and the
        /// signed-in user name for one ToolID. For length 125.5, status OK and ToolID T7 the text
        /// reads UPDATE [dbo].[Tool] SET [Length]= '125.5' , [UseStatus]= 'OK',[Username] ='name'
        /// WHERE [ToolID]= 'T7', where name is the quote-doubled user name.
        /// </summary>
        private string SetCmdLen(decimal len, string useStatus, string TlID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[");
            sb.Append("Tool");
            sb.Append("] SET [Length]= '");
            sb.Append(len);
            sb.Append("' , [UseStatus]= '");
            sb.Append(SqlText(useStatus));
            sb.Append("',[Username] ='");
            sb.Append(SqlText(TWformObject.Instance.user.Name));

            sb.Append("' WHERE [ToolID]= '");
            sb.Append(SqlText(TlID));
            sb.Append("'");
            return sb.ToString();
        }

        /// <summary>
        /// SaveLen calls this after a length is stored, to zero the length wear offset. If the
        /// diameter offset is 0 too, DelWearOffset removes the whole row; otherwise only WOffsetL
        /// is set to 0. In that second case the in-memory value changes only when exactly one row
        /// was updated.
        /// </summary>
        private void ResetLenWearoffsetZero()
        {
            if (tool.WearOSLen != 0)
            {
                if (tool.WearOSDia == 0)
                {
                    SQLFunctions.DelWearOffset(tool);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("UPDATE [dbo].[");
                    sb.Append("WearOffset");
                    sb.Append("] SET [WOffsetL] ='");
                    sb.Append(0);
                    // WearOffset rows are keyed by machine tool type plus tool number, not by
                    // ToolID.
                    sb.Append("' WHERE [MachTlType]='");
                    sb.Append(SqlText(myStaticVar.MachTlTypeChosen));
                    sb.Append("' AND [ToolNum] = '");
                    sb.Append(TlNum);
                    sb.Append("'");
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) == 1)
                    {
                        tool.WearOSLen = 0;
                    }
                }
            }
        }

        private void ResetDiaWearoffsetZero()
        {
            if (tool.WearOSDia != 0)
            {
                if (tool.WearOSLen == 0)
                {
                    SQLFunctions.DelWearOffset(tool);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("UPDATE [dbo].[");
                    sb.Append("WearOffset");
                    sb.Append("] SET [WOffsetD]='");
                    sb.Append(0);
                    sb.Append("' WHERE [MachTlType]='");
                    sb.Append(SqlText(myStaticVar.MachTlTypeChosen));
                    sb.Append("' AND [ToolNum] = '");
                    sb.Append(TlNum);
                    sb.Append("'");
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) == 1)
                    {
                        tool.WearOSDia = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Writes NewLength. When exactly one row changes it records the new baseline in OldLength
        /// and OldStatus, stamps the user, zeros the length wear offset and Emax, and logs the
        /// change. Any other count restores the in-memory length, status and button text, then
        /// throws.
        /// </summary>
        private void SaveLen()
        {
            string l_cmd = SetCmdLen(NewLength, tool.UseStatus, tool.ToolID);
            if (1 == SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, l_cmd))
            {
                OldLength = NewLength;
                OldStatus = tool.UseStatus;
                ToolUserLabel.Text = TWformObject.Instance.user.Name;
                tool.SetToolUsername();
                ReadFrmSrchTl = false;
                ResetLenWearoffsetZero();
                ResetEmaxZero();
                StringBuilder sb = new StringBuilder();
                sb.Append("Update tool length [");
                sb.Append(NewLength);
                sb.Append("] for tool [TW");
                sb.Append(TlNum);
                sb.Append("] of \"");
                // Puts the second character of MachTlTypeChosen into the log text. A
                // MachTlTypeChosen shorter than two characters makes Substring throw here.
                sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                sb.Append("\" Tool Wall");
                myFunctionModel.SaveEventLog(sb.ToString(), TlNum.ToString());
            }
            else
            {
                tool.Length = OldLength;
                tool.UseStatus = OldStatus;
                myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);
                // Propagates through CallSaveLen, Save and the checks above them to the catch in
                // TlDataAlias_Click, which shows the message in MsgLab.
                throw (new Exception("Failed to save data!"));
            }
        }

        /// <summary>
        /// Applies only to tools named Indexable Drill, Drill or Reamer. For those it stores an
        /// Emax of "0" when the tool has a profile or a non-empty holder profile name; otherwise
        /// Emax is left alone.
        /// </summary>
        private void ResetEmaxZero()
        {
            if (tool.TlName.Equals("Indexable Drill") || (tool.TlName.Equals("Drill")) || tool.TlName.Equals("Reamer"))
            {
                if (tool.CheckTlProfileExist())
                {
                    EmaxHandler l_Emax = new EmaxHandler(tool);
                    l_Emax.SaveEmax("0");
                }
                else if (tool.HdProfile != "")
                {
                    EmaxHandler l_Emax = new EmaxHandler(tool);
                    l_Emax.SaveEmax("0");
                }
            }
        }

        /// <summary>
        /// When tool life tracking is on and the consumable type is Drill or Endmill, a
        /// three-button sticker asks first. Cancel abandons the save. No adds a tool life record,
        /// through TlLifeFrm for a tool in a machine or in a tray and directly otherwise, then
        /// refreshes the life label. Any other answer goes straight on to saving.
        /// </summary>
        private void CallSaveLen()
        {
            if (myStaticVar.TlLifeOn)
            {
                if ((tool.ConsumableType == "Drill") || (tool.ConsumableType == "Endmill"))
                {
                    DialogResult l_dr = my3BttnStkFrm.Show(@".\TW-Pictures\ToolStatus\PROF11-Stk.jpg");
                    if (l_dr == DialogResult.No)
                    {
                        if (tool.UseStatus.StartsWith("M") || tool.UseStatus.Equals("In Tray"))
                        {
                            TlLifeFrm TLcounter = new TlLifeFrm(tool, true);
                            ShowDialogForm(TLcounter);
                        }
                        else
                        {
                            // If TlLife already has a row for this ToolID, a record is added only
                            // when the current life is above 0. With no row, one is always added.
                            if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("TlLife", "ToolID", "ToolID", tool.ToolID)))
                            {
                                if (tool.GetCurrTlLife(1) > 0)
                                {
                                    tool.InsertTlLifeRecord(1, 0);
                                }
                            }
                            else
                            {
                                tool.InsertTlLifeRecord(1, 0);
                            }
                        }
                        GetTlLifeMax();
                    }
                    else if (l_dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            // The in-memory tool takes the new length before saving, so SetTlStatus sees it. A
            // status starting with M is not recomputed, so a tool in a machine keeps its machine
            // status.
            myFunctionModel.SetDecimalFormat(TlLenBttn, NewLength);
            tool.Length = NewLength;
            // The status before the edit, which SaveLen puts back if the save fails.
            OldStatus = tool.UseStatus;
            if (!tool.UseStatus.StartsWith("M"))
            {
                tool.SetTlStatus();
                ShowTlStatus();
            }
            SaveLen();
        }

        private float ReadExtProfTopY(float BasedHdTopY)
        {
            DXFParser dxfparser = new DXFParser(Color.Blue);
            string l_st = tool.HdExtProfileName();
            if (l_st == "") return 0;
            string l_path = @"C:\SAM\Profile\Extension\" + l_st;
            if (File.Exists(l_path))
            {
                dxfparser.AllMsdPointList.Clear();
                dxfparser.ReadFromFile(l_path);
                dxfparser.RestoreHdPointData(-0.00009f);
                float NewProjectY = BasedHdTopY;
                float CoordYOffset;
                float originalY = dxfparser.AllMsdPointList[0].pt.Y;
                float newprojectY = NewProjectY;
                CoordYOffset = newprojectY - originalY;
                List<ProfilePoint> ProjectList = new List<ProfilePoint>();
                for (int i = 0; i < dxfparser.AllMsdPointList.Count; i++)
                {
                    ProfilePoint temppt = new ProfilePoint();
                    temppt.LinePt = dxfparser.AllMsdPointList[i].LinePt;
                    temppt.pt.X = dxfparser.AllMsdPointList[i].pt.X;
                    float tempY = dxfparser.AllMsdPointList[i].pt.Y + CoordYOffset;
                    temppt.pt.Y = tempY;
                    temppt.Setected = dxfparser.AllMsdPointList[i].Setected;
                    if (!ProjectList.Contains(temppt))
                    {
                        ProjectList.Add(temppt);
                    }
                }
                return ProjectList[ProjectList.Count - 1].pt.Y;
            }
            else
            {
                return 0;
            }
        }

        private float GetHdTopY(float topY)
        {
            DXFParser dxfparser = new DXFParser(Color.Blue);
            List<ProfilePoint> testprofilelist = new List<ProfilePoint>();
            string l_hdpath = @"C:\SAM\Profile\Holder\" + tool.HdProfile;
            dxfparser.ReadFromFile(l_hdpath);
            dxfparser.RestoreHdPointData(topY);
            return dxfparser.AllMsdPointList[dxfparser.AllMsdPointList.Count - 1].pt.Y;
        }

        /// <summary>
        /// Stores both wear offsets for this machine tool type and tool number. When both are zero
        /// the row is removed. Otherwise an UPDATE is tried first and an INSERT follows if the
        /// UPDATE did not change exactly one row. Memory and the log change only when one row was
        /// affected; for example, 0.01 and 0 leave WOffsetL 0.01 and WOffsetD 0.
        /// </summary>
        private void SaveLDWOffset(decimal LenWear, decimal DiaWear)
        {
            // The non-short-circuit & evaluates both comparisons; for these bool operands the
            // result is the same as with &&.
            if (LenWear == 0 & DiaWear == 0)
            {
                // In this branch the in-memory values and the event log are updated whatever
                // DelWearOffset returns.
                SQLFunctions.DelWearOffset(tool);
                SaveWearEventLog(LenWear, DiaWear);
                return;
            }
            StringBuilder l_cmd = new StringBuilder();
            l_cmd.Append("UPDATE [dbo].[");
            l_cmd.Append("WearOffset");
            l_cmd.Append("] SET [WOffsetL] ='");
            l_cmd.Append(LenWear);
            l_cmd.Append("',[WOffsetD]='");
            l_cmd.Append(DiaWear);
            l_cmd.Append("'WHERE [MachTlType]='");
            l_cmd.Append(SqlText(myStaticVar.MachTlTypeChosen));
            l_cmd.Append("' AND [ToolNum] = '");
            l_cmd.Append(TlNum);
            l_cmd.Append("'");
            int l_ret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, l_cmd.ToString());
            // Any result other than 1, including 0 when no row exists yet for this tool number,
            // falls through to the INSERT.
            if (l_ret != 1)
            {
                l_cmd.Remove(0, l_cmd.Length);
                l_cmd.Append("INSERT INTO [dbo].[");
                l_cmd.Append("WearOffset");
                l_cmd.Append("] ([MachTlType],[ToolNum],[WOffsetL],[WOffsetD]) VALUES ('");
                l_cmd.Append(SqlText(myStaticVar.MachTlTypeChosen));
                l_cmd.Append("','");
                l_cmd.Append(TlNum);
                l_cmd.Append("','");
                l_cmd.Append(LenWear);
                l_cmd.Append("','");
                l_cmd.Append(DiaWear);
                l_cmd.Append("')");
                if ((l_ret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, l_cmd.ToString())) == 1)
                {
                    SaveWearEventLog(LenWear, DiaWear);
                }
            }
            else if (l_ret == 1)
            {
                SaveWearEventLog(LenWear, DiaWear);
            }
        }

        /// <summary>
        /// Mirrors the saved offsets into the tool, including the WearOS007 copies that
        /// ChkWearOffset reads before an offset file is built, and writes an event log entry.
        /// </summary>
        private void SaveWearEventLog(decimal LenWear, decimal DiaWear)
        {
            tool.WearOSLen = LenWear;
            tool.WearOSDia = DiaWear;
            tool.WearOS007Dia = DiaWear;
            tool.WearOS007Len = LenWear;
            StringBuilder sb = new StringBuilder();
            sb.Append("Set Length wear offset value be [");
            sb.Append(LenWear);
            sb.Append("], Diameter or Radius offset value be [");
            sb.Append(DiaWear);
            sb.Append("] for tool [TW");
            sb.Append(TlNum);
            sb.Append("] of \"");
            sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            sb.Append("\" Tool Wall");
            myFunctionModel.SaveEventLog(sb.ToString(), TlNum.ToString());
        }

        /// <summary>
        /// Applies the pending edit. For Length, an open wear panel saves only the length wear
        /// offset and a closed one saves the length itself; for Dia, only the diameter wear offset
        /// can be saved. It then refreshes the length offset label for a tool in a machine or
        /// selected for transfer, clears the edit and returns to OldEditPage. ChkPwdFn calls it
        /// when master security is off.
        /// </summary>
        public void Save()
        {
            switch (EditTypeValue)
            {
                case EditType.Length:
                    if (WearOSInputPanel.Visible)
                    {
                        decimal l_LenOffset = myConvertor.ToDecimal(wearOSBoxEx.Text);
                        SaveLDWOffset(l_LenOffset, tool.WearOSDia);
                    }
                    else
                    {
                        CallSaveLen();
                    }
                    break;

                case EditType.Dia:
                    if (WearOSInputPanel.Visible)
                    {
                        decimal l_DiaOffset = myConvertor.ToDecimal(wearOSBoxEx.Text);
                        SaveLDWOffset(tool.WearOSLen, l_DiaOffset);
                    }
                    break;
            }
            // After a successful length save, tool.Length already holds the new value, so the
            // offset label matches what was just stored.
            if (tool.UseStatus.StartsWith("M"))
            {
                LengthOffsetCal(TWformObject.Instance.machine[MachNo - 1].CNCID, tool.Length);
            }
            else if (CallClassType == "TTEdtTlSelect")
            {
                LengthOffsetCal(TWformObject.Instance.machine[MachNo - 1].CNCID, tool.Length);
            }
            // Reached only if nothing above threw. When SaveLen fails, the form stays on the edit
            // page with the typed value still in the box.
            EditTypeValue = TlDataAlias.EditType.None;
            SetTxtBoxValZero(NewValueLen);
            EditPage = OldEditPage;
            SetBackGround();
        }

        /// <summary>
        /// True only for a length edit that changes an already-set length by at least crashV in
        /// either direction. With OldLength 100 and crashV 5, the values 105 and 95 reach the crash
        /// page but 104.9 does not. A first length, where OldLength is 0, never does.
        /// </summary>
        private bool CompReachCrash(decimal crashV)
        {
            switch (EditTypeValue)
            {
                case TlDataAlias.EditType.Length:
                    if (OldLength > 0 && OldLength != NewLength)
                    {
                        if (NewLength >= OldLength + crashV ||
                            NewLength <= OldLength - crashV)
                        {
                            return true;
                        }
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Reads the Value of the CrashTolerance row and shows it on the crash page label.
        /// CrashClick calls it again after the Tolerance dialog, so an edited value takes effect at
        /// once.
        /// </summary>
        private void GetCrashTol()
        {
            string l_cmd = SQLFunctions.CmdSelect("Tolerance", "Value", "Name", "CrashTolerance");
            crashV = myConvertor.ToDecimal(SQLFunctions.SelectOneField(l_cmd, myStaticVar.ConnStrTWMDB));
            myFunctionModel.SetDecimalFormat(CrashTolLabel, crashV);
        }

        /// <summary>
        /// Shared gate for both edit types. A crash-sized change switches to the crash page and
        /// remembers the edit page in CrashPageCaller; anything else goes on to the security check
        /// and save. Save on the crash page skips this test and calls ChkPwdFn directly.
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
                ChkPwdFn("SaveAliaTlData");
            }
        }

        /// <summary>
        /// CompReachCrash only tests length edits, so a diameter edit always continues to ChkPwdFn.
        /// </summary>
        private void ChkDiaCrashPwd()
        {
            ChkCrashPwd();
        }

        /// <summary>
        /// Path for a tool not in a machine: any positive length goes on to the crash test, with no
        /// minimum length check.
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
        /// Path for a tool in a machine or being transferred. A positive minimum length rejects any
        /// shorter new length: with minimum 80, 79.5 is refused and 80 passes. A minimum of 0 or
        /// less skips the check.
        /// </summary>
        private void ChkLenTlInMachCrashPwd()
        {
            decimal l_min_len = tool.MinLength;
            if (l_min_len > 0)
            {
                if (NewLength < l_min_len)
                {
                    MsgLab.Text = "Not allowed to set the tool length less than the minimum length when the tool is in machine or being transferred!";
                }
                else
                {
                    ChkCrashPwd();
                }
            }
            else
            {
                ChkCrashPwd();
            }
        }
        /// <summary>
        /// Validation entry for the Save area on the edit pages. The in-machine rules apply when
        /// the status starts with M or the caller is one of the three machine screens. They read
        /// the machine's maximum tool length, which only the advanced version enforces. Every other
        /// tool gets only the zero check and the crash test.
        /// </summary>
        private void SaveFn()
        {
            if (tool.UseStatus.StartsWith("M") || CallClassType == "TTEdtTlInMach" || CallClassType == "TTEdtTlSelect" || CallClassType == "SAMEdtTlInMach")
            {
                // Indexes the machine list with MachNo - 1, so this path needs MachNo of at least
                // 1.
                decimal maxtoollength = TWformObject.Instance.machine[MachNo - 1].MaxTlLen;
                switch (EditTypeValue)
                {
                    case TlDataAlias.EditType.Length:
                        if (myStaticVar.AdvancedVer)
                        {
                            // With a MaxTlLen of 250, a NewLength of 260 opens the oversize
                            // warning and returns; nothing is saved and the edit page stays open.
                            if (NewLength > maxtoollength)
                            {
                                OversizeTlWarnFrm ovf = new OversizeTlWarnFrm("TooLongTl", maxtoollength, tool.ToolNum.ToString());
                                ovf.ShowDialog();
                                ovf.Dispose();
                                return;
                            }
                            if (NewLength > 0)
                            {
                                ChkLenTlInMachCrashPwd();
                            }
                            else
                            {
                                MsgLab.Text = "Not allowed to set tool length be zero when the tool is in machine!";
                            }
                        }
                        else
                        {
                            if (NewLength > 0)
                            {
                                ChkLenTlInMachCrashPwd();
                            }
                            else
                            {
                                MsgLab.Text = "Not allowed to set tool length be zero when the tool is in machine!";
                            }
                        }
                        break;

                    case TlDataAlias.EditType.Dia:
                        ChkDiaCrashPwd();
                        break;
                }
            }
            else
            {
                switch (EditTypeValue)
                {
                    case TlDataAlias.EditType.Length:
                        ChkLenCrashPwd();
                        break;

                    case TlDataAlias.EditType.Dia:
                        ChkDiaCrashPwd();
                        break;
                }
            }
        }

        /// <summary>
        /// Hit-tests in a fixed order, base form buttons first and then the myRectArray areas; the
        /// first match wins, so where areas overlap the earlier test takes the click. Carbide and
        /// Status leave this form by setting TWformObject.Run to the next screen's type name and
        /// closing.
        /// </summary>
        private void TMainClick(int cursorX, int cursorY)
        {
            if (RectArray[Hlp].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.Help(this.GetType().Name, this);
            }
            else if (RectArray[Ext].IsInside(cursorX, cursorY) == true)
            {
                ExitFn();
            }
            else if (RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                ReturnFn(CallClassType);
            }
            else if (myRectArray[0].IsInside(cursorX, cursorY) == true) //Length Offset
            {
                if (tool.Length == 0)
                {
                    MsgLab.Text = "Please setup tool length value first!";
                }
                else
                {
                    toolTip1.SetToolTip(this, "");
                    if (TlData.CheckSetupMachZoffset() == true)
                    {
                        System.Drawing.Point l_point = Location;
                        LenOffsetFrm l_Len = new LenOffsetFrm(l_point.X, Location.Y, myStaticVar.MachTlTypeChosen, tool.Length);
                        l_Len.ShowDialog();
                        l_Len.Dispose();
                    }
                    else
                    {
                        MsgLab.Text = "Please set machine Z-Offset value first from \"Machine Status\" module!";
                    }
                }
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true)  //CAM
            {
                if (myStaticVar.AdvancedVer)
                {
                    GoZenvaToFn();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY) == true)  //Carbide
            {
                if (myStaticVar.AdvancedVer)
                {
                    if (myStaticVar.ConsumEnabled == false)
                    {
                        MsgLab.Text = "\"Consumable\" module is disabled!";
                    }
                    else
                    {
                        // The target screen receives this form's type name as its caller before
                        // the switch.
                        InstallCarbide.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(InstallCarbide).Name;
                        Close();
                    }
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY) == true)  //HolderImage
            {
                AssgnHdImg();
            }
            else if (myRectArray[6].IsInside(cursorX, cursorY) == true)  //Status
            {
                TStatus.CallClassType = this.GetType().Name;
                TWformObject.Run = typeof(TStatus).Name;
                Close();
            }
            else if (myRectArray[7].IsInside(cursorX, cursorY) == true)  //NoProfile
            {
                ShowNoProfMsg();
            }
            else if (myRectArray[8].IsInside(cursorX, cursorY) == true)  //SmtNotOKmsg
            {
                ShowSmtTlNotOkDetailMsg();
            }
        }

        /// <summary>
        /// Speaks only when the profile sticker is hidden, meaning the last ShowProfSticker found
        /// no profile. A click on a visible sticker does nothing.
        /// </summary>
        private void ShowNoProfMsg()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (ProfPicBox.Visible == false)
                {
                    MsgLab.Text = "The tool has no profile!";
                }
            }
        }

        /// <summary>
        /// Shows the reason stored by the last ShowSmtOkStk call; before that runs, the field is
        /// null and the label becomes empty.
        /// </summary>
        private void ShowSmtTlNotOkDetailMsg()
        {
            if (myStaticVar.AdvancedVer)
            {
                MsgLab.Text = SmtTlDataNotOKmsg;
            }
        }

        /// <summary>
        /// Description editing opens only from the main, in-machine and done pages. After
        /// NoteEditAZ closes, the box is refilled from the tool. A click on AllAliasTlLabel also
        /// leads here.
        /// </summary>
        private void GotoDescription()
        {
            if (EditPage == TMainPage || EditPage == TMsndPage || EditPage == TMDonePage)
            {
                NoteEditAZ l_note = new NoteEditAZ(tool);
                ShowDialogForm(l_note);
                ShowDescription();
            }
        }

        /// <summary>
        /// The holder image button appears only when the tool number is positive and a holder
        /// picture name is set. SetBackGround and GetHdPic both call this after changing the
        /// layout.
        /// </summary>
        private void SetHdImgBttnVisible()
        {
            if ((TlNum > 0) && (tool.HdPicture != ""))
            {
                HdImgPicBttn.Visible = true;
            }
            else
            {
                HdImgPicBttn.Visible = false;
            }
        }

        /// <summary>
        /// Loads the holder picture onto the button, then refreshes the button's visibility and
        /// extension caption. Load calls it, and so do the holder image and minimum length dialog
        /// paths after they return.
        /// </summary>
        private void GetHdPic()
        {
            if ((TlNum > 0) && (tool.HdPicture != ""))
            {
                myGetImage.GetTlBackgroundImage(HdImgPicBttn, myFunctionModel.GetTlImgPath(tool.HdPicture), MsgLab);
            }
            SetHdImgBttnVisible();
            ShowHdExtAdptOfTlAssembly();
        }

        /// <summary>
        /// When profiles are on and a holder profile exists, the caption reflects whether
        /// HdExtProfileName returns a name. If either condition is false, the caption keeps its
        /// previous text.
        /// </summary>
        private void ShowHdExtAdptOfTlAssembly()
        {
            if ((profileOn == true) && (tool.HdProfile!= ""))
            {
                string extString = tool.HdExtProfileName();
                if (extString != "")
                {
                    HdImgPicBttn.Text = "Extension or Adaptor Installed";
                }
                else
                {
                    HdImgPicBttn.Text = "";
                }
            }
        }

        /// <summary>
        /// In the advanced version only, this shows the minimum length and raises the warning
        /// sticker when TlLenLessThanMinLen reports the current length below it. In every other
        /// case the sticker is hidden.
        /// </summary>
        private void SetMinWkLenLabVal()
        {
            if (tool != null)
            {
                if (myStaticVar.AdvancedVer)
                {
                    decimal minlen = tool.MinLength; 
                    myFunctionModel.SetDecimalFormat(MinLenLab, minlen);

                    if(myFunctionModel.TlLenLessThanMinLen(tool.Length, minlen))
                    {
                        MinLenStickPic.Visible = true;
                    }
                    else
                    {
                        MinLenStickPic.Visible = false;
                    }
                }
                else
                {
                    MinLenStickPic.Visible = false;
                }
            }
            else
            {
                MinLenStickPic.Visible = false;
            }
        }

        /// <summary>
        /// Opens tool type selection in holder image mode. The mode flag in myStaticVar is cleared
        /// and the form refreshed only when Exit is false after the dialog; otherwise SelTlTypeAct
        /// keeps "AssignHdImg".
        /// </summary>
        private void AssgnHdImg()
        {
            myStaticVar.SelTlTypeAct = "AssignHdImg";
            TlTypeSel.CallClassType = this.GetType().Name;
            TlTypeSel l_TlTypeSel = new TlTypeSel(tool.ToolNum.ToString(), TlNum);
            ShowDialogForm(l_TlTypeSel);
            if (Exit == false)
            {
                myStaticVar.SelTlTypeAct = "";
                GetHdPic();
                UpdateFormValue();
                SetMinWkLenLabVal();
            }
        }
        /// <summary>
        /// Shows this alias's Emax with the shared decimal format. GoZenvaToFn writes the master
        /// tool's Emax into the same label with plain ToString.
        /// </summary>
        private void GetEmax()
        {
            EmaxHandler l_Emax = new EmaxHandler(tool);
            myFunctionModel.SetDecimalFormat(EmaxWkLenLabel, l_Emax.GetEmax());
        }

        /// <summary>
        /// Needs a positive length and diameter, the main or in-machine page, and profiles switched
        /// on. The presetter port is closed while MinLenFrm is open. It is reopened only if the
        /// dialog did not end with Exit and the presetter is switched on.
        /// </summary>
        private void GotoMinLenPage()
        {
            if (tool.Length <= 0)
            {
                MsgLab.Text = "Input tool length first!";
            }
            else if (tool.Dia <= 0)
            {
                MsgLab.Text = "Input tool diameter first!";
            }
            else
            {
                if (EditPage == TMainPage || EditPage == TMsndPage)
                {
                    if (profileOn == false)
                    {
                        MsgLab.Text = "Master must turn on Profile switch first in Settings!";
                    }
                    else
                    {
                        myFunctionModel.CloseSerialport(serialPort1);
                        MinLenFrm l_MinLenFrm = new MinLenFrm(tool);
                        ShowDialogForm(l_MinLenFrm);
                        if (Exit == false)
                        {
                            Material.Text = myStaticVar.SelMaterialStr;
                            GetEmax();
                            UpdateFormValue();
                            SetMinWkLenLabVal();
                            ShowTlStatus();
                            GetHdPic();
                            ShowProfSticker();
                            if (TWformObject.Instance.presetter.SetOn)
                            {
                                myFunctionModel.OpenSerialPort(serialPort1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the box the keypad target in myTxtBox and focuses it; it does the same as
        /// SetTxtBoxFn.
        /// </summary>
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
        }

        /// <summary>
        /// True wherever the main page reacts to the pointer. CAM, carbide and the two sticker
        /// areas count only in the advanced version. Double click and mouse move share this test,
        /// so the hand cursor and the minimise rule agree.
        /// </summary>
        private bool TMainIsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
           RectArray[Ext].IsInside(cursorX, cursorY) == true ||
           RectArray[Ret].IsInside(cursorX, cursorY) == true ||
           myRectArray[0].IsInside(cursorX, cursorY) == true || //Length Offset
           myRectArray[5].IsInside(cursorX, cursorY) == true || //LongHolder Image
           myRectArray[6].IsInside(cursorX, cursorY) == true)   //Status
            {
                return true;
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true ||    //CAM
                     myRectArray[4].IsInside(cursorX, cursorY) == true ||   //Carbide
                     myRectArray[7].IsInside(cursorX, cursorY) == true ||    //NoProfile
                     myRectArray[8].IsInside(cursorX, cursorY) == true )    //SmtNotOKmsg
            {
                if (myStaticVar.AdvancedVer)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;                
            }
        }

        private void TMainDoubleClick(int cursorX, int cursorY)
        {
            // A double click outside every active area minimises the form; on an active area it
            // does nothing.
            if (TMainIsActiveRect(cursorX, cursorY)) return;
            WindowState = FormWindowState.Minimized;
        }

        private void TMainMouseMove(int cursorX, int cursorY)
        {
            if (TMainIsActiveRect(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                toolTip1.SetToolTip(this, "");
                myFunctionModel.SetArrowCursor(this);
            }
        }

        private void SetTxtBoxValZero(TextBox tb)
        {
            tb.Text = string.Empty;
        }

        /// <summary>
        /// In the Return handlers EditTypeValue is already None when this runs, so only the default
        /// branch applies there and the edit box is emptied.
        /// </summary>
        private void ResetNewValue()
        {
            switch (EditTypeValue)
            {
                case TlDataAlias.EditType.Length:
                    NewValueLen.Text = TlLenBttn.OffText;
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;

                case TlDataAlias.EditType.Dia:
                    break;

                default:
                    SetTxtBoxValZero(NewValueLen);
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;
            }
        }

        /// <summary>
        /// Save is acted on only while NSavepic is hidden, which UpdateSavePic decides. Return
        /// restores the length button from OldLength, drops the edit and goes back to OldEditPage.
        /// Any other point is passed to the base keypad through PadBaseClick.
        /// </summary>
        private void TDiaClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true)
            {
                if (NSavepic.Visible != true)
                {
                    SaveFn();
                    ShowTlStatus();
                }
            }
            else if (RectArray[Hlp].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.Help(this.GetType().Name, this);
            }
            else if (RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);
                EditTypeValue = TlDataAlias.EditType.None;
                ResetNewValue();
                EditPage = OldEditPage;
                SetBackGround();
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY) == true) //Wear Offset
            {
                ShowDiaWear();
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }
        }

        /// <summary>
        /// Opens the wear panel filled with the stored diameter offset and directs keypad input to
        /// it. The panel's VisibleChanged handler then disables the value box and shows the minus
        /// key.
        /// </summary>
        private void ShowDiaWear()
        {
            WearOSInputPanel.Visible = true;
            wearOSBoxEx.Text = tool.WearOSDia.ToString();
            myTxtBox = wearOSBoxEx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.SetCursorToEnd(myTxtBox);
        }

        /// <summary>
        /// Double clicks on the Save, Help or Return areas or on PadRect[16] are ignored; anywhere
        /// else minimises the form.
        /// </summary>
        private void TDiaDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
                RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
                RectArray[Ret].IsInside(cursorX, cursorY) == true ||
                PadRect[16].IsInside(cursorX, cursorY) == true)
            {
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Hovering the wear offset area shows a hand cursor and a tooltip. Outside the known areas
        /// the tooltip is cleared and the base keypad's hover logic takes over.
        /// </summary>
        private void TDiaMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
            RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
            RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY) == true) //Wear Offset
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set wear offset value");
            }
            else
            {
                toolTip1.SetToolTip(this, "");
                PadMouseMove(cursorX, cursorY);
            }
        }

        /// <summary>
        /// Same layout as TDiaClick. Here the wear panel is filled with the length wear offset, and
        /// the Save path can also store the length itself.
        /// </summary>
        private void TLenClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true)
            {
                if (NSavepic.Visible != true)
                {
                    SaveFn();
                    ShowTlStatus();
                }
            }
            else if (RectArray[Hlp].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.Help(this.GetType().Name, this);
            }
            else if (RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.SetDecimalFormat(TlLenBttn, OldLength);
                EditTypeValue = TlDataAlias.EditType.None;
                ResetNewValue();
                EditPage = OldEditPage;
                SetBackGround();
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY) == true) //Wear Offset
            {
                WearOSInputPanel.Visible = true;
                wearOSBoxEx.Text = tool.WearOSLen.ToString();

                myTxtBox = wearOSBoxEx;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }
        }

        private void TLenDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
                RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
                RectArray[Ret].IsInside(cursorX, cursorY) == true ||
                PadRect[16].IsInside(cursorX, cursorY) == true)
            {
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void TLenMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
            RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
            RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY) == true) //Wear Offset
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set wear offset value");
            }
            else
            {
                toolTip1.SetToolTip(this, "");
                PadMouseMove(cursorX, cursorY);
            }
        }

        /// <summary>
        /// Runs before the offset file is built. With no wear offsets, the WearOS007 copies are
        /// zeroed and DiaLenDefault keeps its earlier value. Otherwise GetOffsetType's flags
        /// decide: a diameter flag of 0 shows the warning form only for a length offset, any other
        /// value always shows it. DiaLenDefault becomes true only when the radius flag is 1 and a
        /// diameter copy is stored.
        /// </summary>
        private void ChkWearOffset()
        {
            if (tool.WearOSDia == 0 & tool.WearOSLen == 0)
            {
                tool.WearOS007Dia = 0;
                tool.WearOS007Len = 0;
            }
            else
            {
                int l_OffsetType;
                int l_Radius;
                int l_Dia;
                SQLFunctions.GetOffsetType(out l_OffsetType, out l_Radius, out l_Dia);
                if (l_Dia == 0)
                {
                    if (tool.WearOSLen != 0)
                    {
                        tool.ShowWOSWarnFrm();
                    }
                }
                else
                {
                    tool.ShowWOSWarnFrm();
                }
                if (l_Radius == 1)
                {
                    if (tool.WearOS007Dia != 0)
                    {
                        Send007Frm.DiaLenDefault = true;
                    }
                    else Send007Frm.DiaLenDefault = false;
                }
                else Send007Frm.DiaLenDefault = false;
            }
        }

        /// <summary>
        /// On the in-machine page, Save sends the offset file. OffSetInMachine is reread for this
        /// machine's CNCID on every click, and while it is set nothing is sent. Otherwise the file
        /// text is built, handed to Send007Frm through its static fields, and TT007Frm runs modally
        /// while this form is hidden.
        /// </summary>
        private void TMsndClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true)
            {
                string cmd = SQLFunctions.CmdSelect("Machine", "OffSetInMachine", "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID);
                 
                if (myConvertor.ToBool(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB)))
                {
                    OffSetInMachine = true;
                }
                else
                {
                    OffSetInMachine = false;
                }
                if (OffSetInMachine)
                {
                    MsgLab.Text = "Offset uploading disabled - Measuring probe is installed and activated.";
                }
                else
                {
                    // ChkWearOffset runs before Gen007FileText in both branches, so any wear
                    // offset warning appears before the file content is generated and copied out.
                    Gen007ForSend gen007 = new Gen007ForSend(MachNo, tool, TlNum, MsgLab);
                    // For the machine editing callers, a finished send closes this form.
                    // Otherwise, and on every other caller path, the form is shown again after the
                    // dialog.
                    if (CallClassType == "TTEdtTlInMach" || CallClassType == "SAMEdtTlInMach")
                    {
                        ChkWearOffset();
                        gen007.Gen007FileText();
                        Send007Frm.CallClassType = this.GetType().Name;
                        Send007Frm.F007Content = gen007.F007Content;
                        Send007Frm.F007LenDROffset = gen007.F007LenDROffset;
                        Send007Frm.InstlRmvTlInfo = gen007.TlTransInfoFn();
                        TT007Frm l_TT007Frm2 = new TT007Frm(MachNo);
                        this.Hide();
                        l_TT007Frm2.ShowDialog(this);
                        if (l_TT007Frm2.SendFinish)
                        {
                            l_TT007Frm2.Dispose();
                            Close();
                        }
                        else
                        {
                            Show();
                            l_TT007Frm2.Dispose();
                        }
                    }
                    else
                    {
                        ChkWearOffset();
                        gen007.Gen007FileText();
                        Send007Frm.CallClassType = this.GetType().Name;
                        Send007Frm.F007Content = gen007.F007Content;
                        Send007Frm.F007LenDROffset = gen007.F007LenDROffset;
                        Send007Frm.InstlRmvTlInfo = gen007.TlTransInfoFn();
                        TT007Frm l_TT007Frm2 = new TT007Frm(MachNo);
                        this.Hide();
                        l_TT007Frm2.ShowDialog(this);
                        l_TT007Frm2.Dispose();
                        Show();
                    }
                }
            }
            else if (RectArray[Hlp].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.Help("TMaisnd-Hlp", this);
            }
            else if (RectArray[Ext].IsInside(cursorX, cursorY) == true)
            {
                ExitFn();
            }
            else if (RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                ReturnFn(CallClassType);
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true)  //CAM
            {
                if (myStaticVar.AdvancedVer)
                {
                    GoZenvaToFn();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY) == true)  //Carbide
            {
                if (myStaticVar.AdvancedVer)
                {
                    AssignCarbide();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY) == true)  //Longholder Image
            {
                AssgnHdImg();
            }
            else if (myRectArray[7].IsInside(cursorX, cursorY) == true)  //NoProfile
            {
                ShowNoProfMsg();
            }
            else if (myRectArray[8].IsInside(cursorX, cursorY) == true)  //SmtNotOKmsg
            {
                ShowSmtTlNotOkDetailMsg();
            }
        }

        /// <summary>
        /// Shows a setup dialog and, unless it ended with Exit, refreshes the material label from
        /// myStaticVar.SelMaterialStr.
        /// </summary>
        private void GotoSmtTlSetFrm(MyBaseForm form)
        {
            ShowDialogForm(form);
            if (!Exit)
            {
                Material.Text = myStaticVar.SelMaterialStr;
            }
        }

        /// <summary>
        /// Zenvato setup works on the master tool, not this alias. It needs OK status and saved
        /// feed and speed. Routine mode opens only for a face mill in a machine whose controller is
        /// not "Other" and whose master data passes its check.
        /// </summary>
        private void GoZenvaToFn()
        {
            if (myFunctionModel.ChkTlStatusNotReadyForUse(tool.UseStatus)) 
            {
                MsgLab.Text = "The tool has to be 'OK' status!";
            }
            else if (!tool.CheckFeedSpeed())
            {
                MsgLab.Text = "Save 'Feed' and 'Speed' for this tool first!";
            }
            else
            {
                // MasterTn is one-based, like TlNum.
                Tool mastertool = TWformObject.Instance.tool[tool.MasterTn - 1];
                bool l_SltOn;
                Machine l_mach = null;
                // Only a tool whose status starts with M is looked up in a machine. l_SltOn
                // records that, and l_mach stays null otherwise, so routine mode cannot open for a
                // tool outside a machine.
                if (tool.UseStatus.StartsWith("M"))
                {
                    l_SltOn = true;
                    l_mach = tool.GetMachineInstance();
                    if (l_mach != null)
                    {
                        if (l_mach.Controller == "Other")
                        {
                            MsgLab.Text = "When the machine controller type is 'Other', it will not have the zenvato features!";
                            return;
                        }
                    }
                }
                else
                {
                    l_SltOn = false;
                }

                switch (mastertool.TlName)
                {
                    case "Face Mill":
                    case "Indexable Face Mill":
                        if (l_SltOn == true && mastertool.CheckFeedSpeedProfEmaxDataOK() == true)
                            GotoSmtTlSetFrm(new FaceMillRoutineFrm(mastertool, tool, l_mach));
                        else GotoSmtTlSetFrm(new FaceMillSetFrm(mastertool,false));
                        break;

                    case "Indexable Chamfer Mill":
                        GotoSmtTlSetFrm(new ChamferMillSetFrm(mastertool,false));
                        break;

                    default:
                        GotoSmtTlSetFrm(new ZenvaToFrm(mastertool));
                        break;
                }

                // Shows the master tool's Emax, not this alias's, with plain ToString instead of
                // the shared decimal format.
                if (!Exit)
                {
                    EmaxHandler l_Emax = new EmaxHandler(mastertool);
                    EmaxWkLenLabel.Text = l_Emax.GetEmax().ToString();
                }
            }
        }

        /// <summary>
        /// From the three machine editing screens, carbide installation opens as a dialog and this
        /// form stays open. From any other caller, this form closes and TWformObject.Run switches
        /// to InstallCarbide.
        /// </summary>
        private void AssignCarbide()
        {
            if (myStaticVar.ConsumEnabled == false)
            {
                MsgLab.Text = "\"Consumable\" module is disabled!";
            }
            else
            {
                if ((CallClassType == "TTEdtTlInMach") || (CallClassType == "TTEdtTlSelect") || CallClassType == "SAMEdtTlInMach")
                {
                    InstallCarbide l_ic = new InstallCarbide(TlNum);
                    InstallCarbide.CallClassType = this.GetType().Name;
                    ShowDialogForm(l_ic);
                }
                else
                {
                    InstallCarbide.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(InstallCarbide).Name;
                    Close();
                }
            }
        }

        /// <summary>
        /// Mirrors TMsndClick's active areas: double clicks there are ignored. CAM, carbide and the
        /// sticker areas count as active only in the advanced version, so in the basic version a
        /// double click there minimises.
        /// </summary>
        private void TMsndDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
                RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
                RectArray[Ext].IsInside(cursorX, cursorY) == true ||
                RectArray[Ret].IsInside(cursorX, cursorY) == true ||
                myRectArray[5].IsInside(cursorX, cursorY) == true)   //Longholder Image
            {
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true ||    //CAM
                     myRectArray[4].IsInside(cursorX, cursorY) == true ||    //Carbide
                     myRectArray[7].IsInside(cursorX, cursorY) == true ||     //NoProfile
                     myRectArray[8].IsInside(cursorX, cursorY) == true)    //SmtNotOKmsg
            {
                if (myStaticVar.AdvancedVer)
                {
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// On the done page, Save and Return both go back to the caller through ReturnFn. CAM is
        /// not handled on this page.
        /// </summary>
        private void TMDoneClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true)
            {
                ReturnFn(CallClassType);
            }
            else if (RectArray[Ext].IsInside(cursorX, cursorY) == true)
            {
                ExitFn();
            }
            else if (RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                ReturnFn(CallClassType);
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY) == true)  //Carbide
            {
                if (myStaticVar.AdvancedVer)
                {
                    AssignCarbide();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }
            else if (myRectArray[5].IsInside(cursorX, cursorY) == true)  //Longholder Image
            {
                AssgnHdImg();
            }
            else if (myRectArray[7].IsInside(cursorX, cursorY) == true)  //NoProfile
            {
                ShowNoProfMsg();
            }
            else if (myRectArray[8].IsInside(cursorX, cursorY) == true)  //SmtNotOKmsg
            {
                ShowSmtTlNotOkDetailMsg();
            }
        }

        private void TMDoneDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
                RectArray[Ext].IsInside(cursorX, cursorY) == true ||
                RectArray[Ret].IsInside(cursorX, cursorY) == true ||
                myRectArray[5].IsInside(cursorX, cursorY) == true)   //Longholder Image
            {
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true ||    //CAM
                     myRectArray[4].IsInside(cursorX, cursorY) == true ||    //Carbide
                     myRectArray[7].IsInside(cursorX, cursorY) == true ||     //NoProfile
                     myRectArray[8].IsInside(cursorX, cursorY) == true)    //SmtNotOKmsg
            {
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void TMsndMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
            RectArray[Hlp].IsInside(cursorX, cursorY) == true ||
            RectArray[Ext].IsInside(cursorX, cursorY) == true ||
            RectArray[Ret].IsInside(cursorX, cursorY) == true ||
            RectArray[4].IsInside(cursorX, cursorY) == true ||
            myRectArray[5].IsInside(cursorX, cursorY) == true)   //Longholder Image
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[4].IsInside(cursorX, cursorY) == true
                || myRectArray[7].IsInside(cursorX, cursorY) == true
                || myRectArray[8].IsInside(cursorX, cursorY) == true)    //SmtNotOKmsg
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
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true)      //CAM
            {
                // CAM shows a hand only in the advanced version and never when the caller is
                // SAMEdtTlInMach.
                if (CallClassType == "SAMEdtTlInMach")
                {
                    myFunctionModel.SetArrowCursor(this);
                }
                else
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
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }

        private void TMDoneMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
            RectArray[Ext].IsInside(cursorX, cursorY) == true ||
            RectArray[Ret].IsInside(cursorX, cursorY) == true ||
            RectArray[10].IsInside(cursorX, cursorY) == true ||
            RectArray[18].IsInside(cursorX, cursorY) == true ||
            myRectArray[5].IsInside(cursorX, cursorY) == true)   //Longholder Image
            {
                myFunctionModel.SetHandCursor(this);
            }
            else if (myRectArray[3].IsInside(cursorX, cursorY) == true ||    //CAM
                     myRectArray[4].IsInside(cursorX, cursorY) == true ||    //Carbide
                     myRectArray[7].IsInside(cursorX, cursorY) == true ||     //NoProfile
                     myRectArray[8].IsInside(cursorX, cursorY) == true)    //SmtNotOKmsg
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
            }
        }

        /// <summary>
        /// Form-level click dispatcher. It turns the event into cursor coordinates, calls the
        /// handler for EditPage, then refreshes the save picture and user label. Exceptions from
        /// any handler, including SaveLen's failure, end up here and are shown in MsgLab.
        /// </summary>
        private void TlDataAlias_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                switch (EditPage)
                {
                    case TlDataAlias.TLenPage:       //1
                        TLenClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.TDiaPage:       //2
                        TDiaClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.TMsndPage:      //5
                        TMsndClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.TMDonePage:     //6
                        TMDoneClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.CrashPage:      //7
                        CrashClick(cursorX, cursorY);
                        break;

                    default:                    //0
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

        /// <summary>
        /// Reads the machine's Offsetconst by CNCID. When it is non-zero, the label shows
        /// LengthOffsetFn of that constant and the tool length; a zero constant leaves the label's
        /// previous text.
        /// </summary>
        private void LengthOffsetCal(string CNCID, decimal TlLength)
        {
            string l_cmd = SQLFunctions.CmdSelect("Machine", "Offsetconst", "CNCID", CNCID);
            decimal OffsetConst = myConvertor.ToDecimal(SQLFunctions.SelectOneField(l_cmd, myStaticVar.ConnStrTWMDB));
            if (OffsetConst != 0)
            {
                myFunctionModel.SetDecimalFormat(LenOffsetLab, myFunctionModel.LengthOffsetFn(OffsetConst, TlLength));
            }
        }

        /// <summary>
        /// Joins reasons with a comma and a space; sndFlag records whether one has already been
        /// written. Dia 0 and Length 0 together give No Data: Dia = 0, Length = 0.
        /// </summary>
        private void AddNoDataReason(StringBuilder sb, ref bool sndFlag, string reason)
        {
            if (sndFlag)
                sb.Append(", ");
            else
                sndFlag = true;
            sb.Append(reason);
            return;
        }
        /// <summary>
        /// Runs only for the No Data status. Each test is independent, so a length of 0 with a
        /// positive minimum length lists both length reasons. If no test matches, MsgLab shows just
        /// the prefix.
        /// </summary>
        private void ReasonOfNoData()
        {
            if (tool.UseStatus == "No Data")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("No Data: ");
                bool sndFlag = false;
                if (tool.Dia == 0)
                {
                    AddNoDataReason(sb, ref sndFlag, "Dia = 0");
                }
                if (tool.Length == 0)
                {
                    AddNoDataReason(sb, ref sndFlag, "Length = 0");
                }
                if (tool.Length < tool.MinLength)
                {
                    AddNoDataReason(sb, ref sndFlag, "the length is less than the minimum length");
                }
                if (tool.ConsumableType == "Tap" && tool.GetTapPitchVal() <= 0)
                {
                    AddNoDataReason(sb, ref sndFlag, "Master tool has no pitch value");
                }
                MsgLab.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Lets the tool recheck its in-machine status, reporting through MsgLab, then redraws the
        /// status label using the alias flag and tool number.
        /// </summary>
        private void ShowTlStatus()
        {
            tool.CheckTlInMachStatus(MsgLab);
            TWPanelFn.UpdateToolStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, TlNum);
        }

        /// <summary>
        /// Picks the first entry in AliasTools order, other than this tool, whose status is exactly
        /// OK; 0 means none was found. The loop variable hides the static TlNum, so the comparison
        /// reaches the field through the class name.
        /// </summary>
        private void FindNextAvaAliaTl()
        {
            NxtAvlbAliasLab.Text = "0";
            for (int i = 0; i < AliasTools.Count; i++)
            {
                int TlNum = AliasTools[i];
                if (TlNum != TlDataAlias.TlNum)
                {
                    if (TWformObject.Instance.tool[TlNum - 1].UseStatus == "OK")
                    {
                        NxtAvlbAliasLab.Text = AliasTools[i].ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keypad hook from the base form: this key types a decimal point into the active box.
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
        /// Lists the positive numbers in AliasTools after the prefix, separated by commas; 12, 0,
        /// 15 gives Alias tool #:12,15. This tool appears too if it is in the list. An empty list
        /// leaves the label empty.
        /// </summary>
        private void ShowAliasTl()
        {
            AllAliasTlLabel.Text = "";
            for (int i = 0; i < AliasTools.Count; i++)
            {
                int TlNum = AliasTools[i];
                if (TlNum > 0)
                {
                    if (AllAliasTlLabel.Text == "")
                    {
                        AllAliasTlLabel.Text = "Alias tool #:" + AliasTools[i].ToString();
                    }
                    else
                    {
                        AllAliasTlLabel.Text = AllAliasTlLabel.Text + "," + AliasTools[i];
                    }
                }
            }
        }

        /// <summary>
        /// The loaded length becomes the baseline for save detection and the crash test.
        /// </summary>
        private void SetOldVal()
        {
            OldLength = tool.Length;
        }

        /// <summary>
        /// The order matters. Rectangles come first so handlers can hit-test, images before
        /// SetBackGround, the starting page before UpdateFormValue and SetOldVal, and
        /// CallFromSearchTlFrm after those so a pending length can override the page. The finally
        /// block always draws the chosen page, even after an error.
        /// </summary>
        private void TlDataAlias_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                profileOn = myFunctionModel.ProfileOn();
                GetImages();
                try
                {
                    string pic = tool.Picture;
                    // If the tool picture file is reported modified, the program is told to exit
                    // and this form closes at once; SetBackGround in the finally block still runs.
                    if (pic != "" && myFunctionModel.ChkTlImgFileModifiedFn(pic))
                    {
                        myFunctionModel.ProgCorrptedWarn(pic);
                        TWformObject.Run = "ExitProgram";
                        Close();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }

                ShowTlStatus();
                myFunctionModel.IniPresetterPort(serialPort1, MsgLab);
                // Chooses the starting page: in-machine for a status starting with M, done for a
                // tool selected for transfer, main otherwise.
                if (tool.UseStatus.StartsWith("M"))
                {
                    EditPage = TlDataAlias.TMsndPage;
                    Machine l_mach = tool.GetMachineInstance();
                    // Replaces any MachNo passed to the constructor with the tool's own machine.
                    MachNo = l_mach.MachNo;
                    LengthOffsetCal(l_mach.CNCID, tool.Length);
                    MachineLab.Text = myStaticVar.MachTlTypeChosen + MachNo;
                }
                else if (CallClassType == "TTEdtTlSelect")
                {
                    EditPage = TMDonePage;

                    // Uses the MachNo given to the constructor, which must be at least 1 on this
                    // path.
                    string CNCID = TWformObject.Instance.machine[MachNo - 1].CNCID;
                    LengthOffsetCal(CNCID, tool.Length);

                    MachineLab.Text = myStaticVar.MachTlTypeChosen + MachNo;
                }
                else
                {
                    EditPage = TMainPage;
                }
                SQLFunctions.ReadMaterialData();
                UpdateFormValue();
                SetOldVal();
                Material.Text = myStaticVar.SelMaterialStr;
                GetToolPic();
                GetHdPic();
                // Finds the master's tool group through the shared tool list. The result replaces
                // the empty list the field started with.
                AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB(
                    "Tool", "ToolNum",
                    TWformObject.Instance.tool[tool.MasterTn - 1].ToolGroup, "Slave",
                    myStaticVar.MachTlTypeChosen);
                FindNextAvaAliaTl();
                ShowAliasTl();
                try
                {
                    myFunctionModel.GetNSavePic(NSavepic);
                    Donepic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Done-Stk.jpg");
                    MinLenStickPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MinLenStick.jpg");
                    myFunctionModel.GetTlTypePic(MachTlTypepic);
                    WearOSInputPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\WOI-Stk.jpg");
                    minusPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\minusStk.png");
                    WOLDValPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\WOV-Stk.jpg");
                    NSmtStkPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NonSMT-Stk.jpg");
                    ProfPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Prof9-Stk.jpg");
                    SmtOKPicBox.BackgroundImage = imgSmtOKStk;
                    // Shown here whatever the offsets are. SetBackGround in the finally block
                    // hides it again or applies ShowWOSVal's non-zero rule.
                    WOLDValPanel.Visible = true;
                    LWLabel.Text = tool.WearOSLen.ToString();
                    DWLabel.Text = tool.WearOSDia.ToString();
                }
                catch (Exception exp)
                {
                    MsgLab.Text = exp.Message;
                }
                ReasonOfNoData();
                CallFromSearchTlFrm();
                GetTlLifeMax();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBackGround();
            }
        }

        /// <summary>
        /// Uses a length handed over by the search screen in SearchTlFrm.TlLengthVal. When it is
        /// non-zero and differs from the current length, the form opens straight on the length page
        /// with that value, unless the status is blocked. The static is then reset to 0, so the
        /// value is used only once.
        /// </summary>
        private void CallFromSearchTlFrm()
        {
            if (CallClassType == typeof(SearchTlFrm).Name)
            {
                if (SearchTlFrm.TlLengthVal != tool.Length
                    && SearchTlFrm.TlLengthVal != 0)
                {
                    if (EditPage == TMainPage || EditPage == TMsndPage || EditPage == TMDonePage)
                    {
                        OldEditPage = EditPage;
                    }
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        EditPage = TlDataAlias.TLenPage;
                        EditTypeValue = TlDataAlias.EditType.Length;
                        NewValueLen.Enabled = true;
                        NewValueLen.Text = SearchTlFrm.TlLengthVal.ToString();
                        NewLength = SearchTlFrm.TlLengthVal;
                        myFunctionModel.SetCursorToEnd(NewValueLen);
                    }
                    // The keypad target moves to the value box even when the blocked status kept
                    // the form off the length page.
                    SetEditTxtBoxFn(NewValueLen);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                    SearchTlFrm.TlLengthVal = 0;
                }
            }
        }

        /// <summary>
        /// Switches to the length page and fills the edit box from the length button's text; a
        /// length of 0 shows an empty box so typing starts fresh. NewLength is set to match, so
        /// UpdateSavePic keeps Save unavailable until the value changes.
        /// </summary>
        private void AssignEdtPgeForLenClick()
        {
            EditPage = TlDataAlias.TLenPage;
            EditTypeValue = TlDataAlias.EditType.Length;
            NewValueLen.Enabled = true;
            SetBackGround();
            if (ReadFrmSrchTl)
            {
                LenFrmPres = myConvertor.ToDecimal(NewValueLen.Text);
                NewLength = LenFrmPres;
            }
            else
            {
                NewValueLen.Text = TlLenBttn.OffText;
                NewLength = myConvertor.ToDecimal(TlLenBttn.OffText);
                if (NewLength == 0)
                {
                    NewValueLen.Text = string.Empty;
                }
                myFunctionModel.SetCursorToEnd(NewValueLen);
            }
        }

        /// <summary>
        /// Ignored on the crash page. OldEditPage is taken only from a viewing page, so repeated
        /// clicks while editing keep the original return page. A blocked status shows NoEditMsg and
        /// leaves the current page as it is.
        /// </summary>
        private void TlLength_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (EditPage == CrashPage)
                {
                    return;
                }
                else
                {
                    if (EditPage == TMainPage || EditPage == TMsndPage || EditPage == TMDonePage)
                    {
                        OldEditPage = EditPage;
                    }
                    if (myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                    {
                        MsgLab.Text = NoEditMsg;
                    }
                    else
                    {
                        AssignEdtPgeForLenClick();
                    }
                    UpdateSavePic();
                    SetTxtBoxFn(NewValueLen);
                    myFunctionModel.SetCursorToEnd(myTxtBox);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SetTxtBoxFn(TextBoxEx tbx)
        {
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
        }

        /// <summary>
        /// The value box is cleared, and SetBackGround's diameter case hides it, so the wear offset
        /// panel is the only input on this page.
        /// </summary>
        private void AssignEdtPgeForDiaClick()
        {
            EditPage = TlDataAlias.TDiaPage;
            EditTypeValue = TlDataAlias.EditType.Dia;
            NewValueLen.Text = string.Empty;
            NewValueLen.Enabled = false;
            SetBackGround();
        }

        /// <summary>
        /// Unlike the length button, the diameter button has no blocked-status check.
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
                else
                {
                    if (EditPage == TMainPage || EditPage == TMsndPage || EditPage == TMDonePage)
                    {
                        OldEditPage = EditPage;
                    }
                    AssignEdtPgeForDiaClick();
                    UpdateSavePic();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns early, leaving NewLength unchanged, when ChkDotTextBoxEx returns true or
        /// ChkCommaInputForDecimal returns false. Otherwise, during a length edit, NewLength
        /// follows every keystroke.
        /// </summary>
        private void NewValueLen_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;
                if (!myFunctionModel.ChkCommaInputForDecimal(NewValueLen)) return;
                switch (EditTypeValue)
                {
                    case TlDataAlias.EditType.Length:
                        NewLength = myConvertor.ToDecimal(NewValueLen.Text);
                        break;
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void NewValueLen_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetTxtBoxFn(NewValueLen);
                myFunctionModel.ZeroToEmpty(myTxtBox);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Refreshes the visible fields from the tool and ends any edit by setting EditTypeValue to
        /// None. It also rewrites the static TlNum from tool.ToolNum and empties the value box.
        /// </summary>
        private void UpdateFormValue()
        {
            SetTxtBoxValZero(NewValueLen);
            TlWallNum.Text = tool.ToolNum.ToString();
            TlNum = tool.ToolNum;
            myFunctionModel.SetDecimalFormat(TlDiaBttn, tool.Dia);
            ToolName.Text = tool.TlName;
            myFunctionModel.SetDecimalFormat(TlLenBttn, tool.Length);
            ShowDescription();
            ToolUserLabel.Text = tool.Username;
            MasterTnLab.Text = tool.MasterTn.ToString();
            GetEmax();
            EditTypeValue = EditType.None;
        }

        /// <summary>
        /// AppendLine adds a line break after a non-empty description; an empty one leaves the box
        /// empty.
        /// </summary>
        private void ShowDescription()
        {
            StringBuilder l_sb = new StringBuilder();
            string l_discpt = tool.Description;
            if (l_discpt != "")
            {
                l_sb.AppendLine(l_discpt);
            }
            ToolDisc.Text = l_sb.ToString();
        }

        private void NewValueLen_MouseMove(object sender, MouseEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void TlDia_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, TlDiaBttn, "Click here to edit tool diameter");
            }
            catch { }
        }

        private void TlLength_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, TlLenBttn, "Click here to edit tool length");
            }
            catch { }
        }

        /// <summary>
        /// When the MasterSecuOn flag is set, the save goes through SecuGuide with msg as its
        /// argument; otherwise Save runs here directly.
        /// </summary>
        private void ChkPwdFn(string msg)
        {
            string l_cmd = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "MasterSecuOn");
            bool l_pwdOk = myConvertor.ToBool(SQLFunctions.SelectOneField(l_cmd, myStaticVar.ConnStrTWMDB));
            if (l_pwdOk == true)
            {
                CallSecuGuid(msg);
            }
            else
            {
                Save();
            }
        }


        /// <summary>
        /// Hides this form while SecuGuide runs modally. Exit from it leaves through ExitFn,
        /// GoToNextPage closes this form, and any other result shows this form again. None of these
        /// branches calls Save.
        /// </summary>
        private void CallSecuGuid(string msg)
        {
            SecuGuide l_secGuid = new SecuGuide(msg);
            this.Hide();
            l_secGuid.ShowDialog(this);
            if (l_secGuid.Exit)
            {
                l_secGuid.Dispose();
                ExitFn();
            }
            else
            {
                if (l_secGuid.GoToNextPage)
                {
                    l_secGuid.Dispose();
                    Close();
                }
                else
                {
                    l_secGuid.Dispose();
                    Show();
                }
            }
        }

        private void SaveTlStatus()
        {
            tool.SetTlStatus();
            string cmd = SQLFunctions.CmdUpdateOneVal("Tool", "UseStatus", tool.UseStatus, "ToolID", tool.ToolID);
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd);
        }

        private void EventLogFn(string str)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(str);
            sb.Append(" for tool assembly [TW");
            sb.Append(TlNum);
            sb.Append("/");
            sb.Append(tool.AsgndTlID);
            sb.Append("] of \"");
            sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            sb.Append("\" Tool Wall");
            myFunctionModel.SaveEventLog(sb.ToString(), TlNum.ToString());
        }

        /// <summary>
        /// Save accepts the crash-sized change and continues to the security check. Exit opens the
        /// Tolerance dialog for Master users only and rereads the tolerance afterwards. Return goes
        /// back to the edit page that raised the warning, keeping the typed value.
        /// </summary>
        private void CrashClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true)
            {
                ChkPwdFn("SaveAliaTlData");
            }
            else if (RectArray[Ext].IsInside(cursorX, cursorY) == true)
            {
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    Tolerance tolerance = new Tolerance();
                    this.Hide();
                    tolerance.CallClassType = this.GetType().Name;
                    tolerance.ShowDialog(this);
                    if (tolerance.Exit)
                    {
                        tolerance.Dispose();
                        ExitFn();
                    }
                    else
                    {
                        Show();
                        tolerance.Dispose();
                        GetCrashTol();
                    }
                }
                else
                {
                    MsgLab.Text = "Only Master is allowed to change \"Crash Tolerance\" value";
                }
            }
            else if (RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                EditPage = CrashPageCaller;
                SetBackGround();
            }
        }

        private void CrashDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
                RectArray[Ext].IsInside(cursorX, cursorY) == true ||
                RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void CrashMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[Sav].IsInside(cursorX, cursorY) == true ||
                RectArray[Ext].IsInside(cursorX, cursorY) == true ||
                RectArray[Ret].IsInside(cursorX, cursorY) == true)
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// Uses the event's own coordinates, unlike the click dispatchers, which go through
        /// GetCursoXY.
        /// </summary>
        private void TlDataAlias_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                switch (EditPage)
                {
                    case TlDataAlias.TLenPage:       //1
                        TLenMouseMove(cursorX, cursorY);
                        break;

                    case TlDataAlias.TDiaPage:       //2
                        TDiaMouseMove(cursorX, cursorY);
                        break;

                    case TlDataAlias.TMsndPage:      //5
                        TMsndMouseMove(cursorX, cursorY);
                        break;

                    case TlDataAlias.TMDonePage:     //6
                        TMDoneMouseMove(cursorX, cursorY);
                        break;

                    case TlDataAlias.CrashPage:      //7
                        CrashMouseMove(cursorX, cursorY);
                        break;

                    default:                    //0
                        TMainMouseMove(cursorX, cursorY);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Decides whether Save is offered: a visible NSavepic means nothing to save, and TLenClick
        /// and TDiaClick then ignore Save. For Length, the wear panel value is compared with
        /// WearOSLen, or NewLength with OldLength; OldLength 100 and NewLength 100.5 hide NSavepic.
        /// For Dia, only a changed wear value counts. Off the edit pages NSavepic is hidden, and
        /// the user label shows only on the viewing and crash pages.
        /// </summary>
        private void UpdateSavePic()
        {
            if (EditPage == TlDataAlias.TMainPage ||
                EditPage == TlDataAlias.TMsndPage ||
                EditPage == TlDataAlias.TMDonePage ||
                EditPage == TlDataAlias.CrashPage)
            {
                ToolUserLabel.Visible = true;
            }
            else
            {
                ToolUserLabel.Visible = false;
            }
            if (EditPage == TlDataAlias.TDiaPage ||
               EditPage == TlDataAlias.TLenPage)
            {
                switch (EditTypeValue)
                {
                    case EditType.Length:
                        if (WearOSInputPanel.Visible)
                        {
                            try
                            {
                                // When ChkDotMinusPlusTextBoxEx returns true, the method returns
                                // early and NSavepic keeps its current state.
                                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(wearOSBoxEx.Text)) return;
                                decimal l_TmpVal = myConvertor.ToDecimal(wearOSBoxEx.Text);
                                if (l_TmpVal != tool.WearOSLen)
                                {
                                    NSavepic.Visible = false;
                                }
                                else
                                {
                                    NSavepic.Visible = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                MsgLab.Text = ex.Message;
                            }
                        }
                        else
                        {
                            if (OldLength != NewLength)
                            {
                                NSavepic.Visible = false;
                            }
                            else
                            {
                                NSavepic.Visible = true;
                            }
                        }
                        break;

                    case EditType.Dia:
                        if (WearOSInputPanel.Visible)
                        {
                            try
                            {
                                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(wearOSBoxEx.Text)) return;
                                decimal l_TmpVal = myConvertor.ToDecimal(wearOSBoxEx.Text);
                                if (l_TmpVal != tool.WearOSDia)
                                {
                                    NSavepic.Visible = false;
                                }
                                else
                                {
                                    NSavepic.Visible = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                MsgLab.Text = ex.Message;
                            }
                        }
                        else
                        {
                            NSavepic.Visible = true;
                        }
                        break;
                }
            }
            else
            {
                NSavepic.Visible = false;
            }
        }

        /// <summary>
        /// Opens the master tool's data screen: its number goes into TlNumChosen, this form's
        /// caller name is passed on, and TWformObject.Run switches before this form closes. It does
        /// nothing while MasterTnLab is empty.
        /// </summary>
        private void GoToMaster()
        {
            if (MasterTnLab.Text != "")
            {
                myStaticVar.TlNumChosen = tool.MasterTn;
                TlData.CallClassType = CallClassType;
                TWformObject.Run = typeof(TlData).Name;
                Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread through RunOnUI. It needs the presetter formats to be set up, and
        /// an empty buffer does nothing. ParseLenDiaData fills both values by ref and the buffer is
        /// cleared. Only a length edit copies the length into the box, but the received message
        /// appears in every case.
        /// </summary>
        private void ParseData()
        {
            PresetterHandler presetter = new PresetterHandler();
            if (!presetter.IsLenDiaFormatSetup())
            {
                MsgLab.Text = "Please setup presetter first from the \"Setting\" module!";
            }
            else
            {
                if (SerialportData == string.Empty) return;
                presetter.ParseLenDiaData(SerialportData, ref LenFrmPres, ref DiaFrmPres);
                SerialportData = "";
                switch (EditTypeValue)
                {
                    case TlDataAlias.EditType.Length:
                        myFunctionModel.SetDecimalFormat(NewValueLen, LenFrmPres);
                        UpdateSavePic();
                        break;
                    case TlDataAlias.EditType.Dia:
                        break;
                }
                MsgLab.Text = "Received data from presetter!";
            }
        }

        /// <summary>
        /// ReadLine throws TimeoutException when no complete line arrives within ReadTimeout, which
        /// InitializeComponent sets to 500 ms. The catch treats that as the end of input. ReadLine
        /// strips the line ending, so successive lines are joined with no separator.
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
            catch { }
        }

        /// <summary>
        /// Runs on a serial port thread. Data is refused while the wear panel is open. Reading
        /// happens on a further en-US thread joined synchronously, so parsing starts only after the
        /// presetter has gone quiet. MsgLab and the parse are reached only through RunOnUI.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (WearOSInputPanel.Visible)
                {
                    RunOnUI(() => MsgLab.Text = "It's blocked to receive data from presetter when editting wear offset!");
                    return;
                }

                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    // Sets this handler thread to en-US when it was not already.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                ReadFrmSrchTl = false;
                myFunctionModel.TraceLineMsg("Receiving data...");
                Thread l_ThreadRead = new Thread(ReadData);
                l_ThreadRead.CurrentCulture = new CultureInfo("en-US", false);
                l_ThreadRead.CurrentUICulture = new CultureInfo("en-US", false);
                l_ThreadRead.Start();
                l_ThreadRead.Join();
                myFunctionModel.TraceLineMsg("Parsing data...");
                RunOnUI(ParseData);
            }
            catch (Exception ex)
            {
                RunOnUI(() => MsgLab.Text = ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the save picture whenever the form becomes active again, for example after a
        /// modal dialog closes.
        /// </summary>
        private void TlDataAlias_Activated(object sender, EventArgs e)
        {
            try
            {
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Closes the presetter port on every close, including the closes that switch to another
        /// screen through TWformObject.Run.
        /// </summary>
        private void TlDataAlias_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                myFunctionModel.CloseSerialport(serialPort1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Donepic_Click(object sender, EventArgs e)
        {
            try
            {
                ReturnFn(CallClassType);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlDataAlias_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                switch (EditPage)
                {
                    case TlDataAlias.TLenPage:       //1
                        TLenDoubleClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.TDiaPage:       //2
                        TDiaDoubleClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.TMsndPage:      //5
                        TMsndDoubleClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.TMDonePage:     //6
                        TMDoneDoubleClick(cursorX, cursorY);
                        break;

                    case TlDataAlias.CrashPage:      //7
                        CrashDoubleClick(cursorX, cursorY);
                        break;

                    default:                    //0
                        TMainDoubleClick(cursorX, cursorY);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A click in the close area hides the panel and puts the stored offset back into the box,
        /// so the typed value is dropped. The wear value is stored only by Save on the edit page
        /// while the panel is open.
        /// </summary>
        private void WearOSInputPanel_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (myRectArray[2].IsInside(cursorX, cursorY))
                {
                    WearOSInputPanel.Visible = false;
                    switch (EditTypeValue)
                    {
                        case EditType.Length:
                            wearOSBoxEx.Text = tool.WearOSLen.ToString();
                            // These lines run after VisibleChanged has re-enabled the value box,
                            // so the Dia branch disables it again while the Length branch keeps it
                            // enabled.
                            NewValueLen.Enabled = true;
                            break;

                        case EditType.Dia:
                            wearOSBoxEx.Text = tool.WearOSDia.ToString();
                            NewValueLen.Enabled = false;
                            break;
                    }
                    ShowWOSVal();
                    UpdateSavePic();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WearOSInputPanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (myRectArray[2].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to save wear offset value");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Keeps three controls in step with the panel. While it is open, the value box is
        /// disabled, the stored offsets panel hidden and the minus key shown. Hiding it shows
        /// WOLDValPanel whatever the offsets are, until ShowWOSVal runs.
        /// </summary>
        private void WearOSInputPanel_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (WearOSInputPanel.Visible)
                {
                    NewValueLen.Enabled = false;
                    WOLDValPanel.Visible = false;
                    minusPanel.Visible = true;
                }
                else
                {
                    minusPanel.Visible = false;
                    NewValueLen.Enabled = true;
                    WOLDValPanel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Types a minus sign into the active box, which allows negative wear offsets to be entered
        /// from the on-screen keys.
        /// </summary>
        private void minusLabel_Click(object sender, EventArgs e)
        {
            try
            {
                Input("-");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void wearOSBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text rejected by ChkCommaInputForDecimal leaves the save picture unchanged.
                if (!myFunctionModel.ChkCommaInputForDecimal(wearOSBoxEx)) return;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// On the main or in-machine page, a click on the tool picture opens the minimum length
        /// page in the advanced version and shows the version message in the basic one.
        /// </summary>
        private void ToolTypePic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (EditPage == TlDataAlias.TMainPage || EditPage == TlDataAlias.TMsndPage)
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        GotoMinLenPage();
                    }
                    else
                    {
                        ManagementVerRequiredMsg();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Moves focus from the read-only description to MsgLab, so the box never keeps the caret;
        /// clicks still reach ToolDisc_Click.
        /// </summary>
        private void ToolDisc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Opening the master tool is allowed only from the main page.
        /// </summary>
        private void MasterTnLab_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (EditPage == TMainPage)
                {
                    GoToMaster();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the material picker at an offset from this form's location. After it closes, the
        /// label, Emax, smart-data sticker and its reason message are refreshed for the selected
        /// material, in that order.
        /// </summary>
        private void Material_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage || EditPage == TMsndPage || EditPage == TMDonePage)
                {
                    toolTip1.SetToolTip(Material, "");
                    MtrlSelFrm l_mtrlSelFrm = new MtrlSelFrm(Location.X + 105, Location.Y + 456);
                    l_mtrlSelFrm.ShowDialog(this);
                    l_mtrlSelFrm.Dispose();
                    Material.Text = myStaticVar.SelMaterialStr;
                    GetEmax();
                    ShowSmtOkStk();
                    ShowSmtTlNotOkDetailMsg();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// AllAliasTlLabel's Click is wired to this handler too, so both controls open description
        /// editing.
        /// </summary>
        private void ToolDisc_Click(object sender, EventArgs e)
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

        private void Material_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage || EditPage == TMsndPage || EditPage == TMDonePage)
                {
                    Material.Cursor = Cursors.Hand;
                }
                else
                {
                    Material.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ToolDisc_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    ToolDisc.Cursor = Cursors.Hand;
                }
                else
                {
                    ToolDisc.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void AllAliasTlLabel_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    AllAliasTlLabel.Cursor = Cursors.Hand;
                }
                else
                {
                    AllAliasTlLabel.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MasterTnLab_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (EditPage == TMainPage)
                {
                    MasterTnLab.Cursor = Cursors.Hand;
                }
                else
                {
                    MasterTnLab.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ToolTypePic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (EditPage == TMainPage && myStaticVar.AdvancedVer == true)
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

        private void HdImgPicBttn_Click(object sender, EventArgs e)
        {
            try
            {
                AssgnHdImg();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// With tool life on, reads the largest TlLife among this ToolID's records not marked Done;
        /// the ToolID goes in as a parameter, with null sent as an empty string. A positive value
        /// is split by TimeConverter into hours and minutes, so 2 and 5 show as 2:5 without zero
        /// padding. Otherwise the label shows 0.
        /// </summary>
        private void GetTlLifeMax()
        {
            if (myStaticVar.TlLifeOn)
            {
                int l_Life = 0;
                using (SqlConnection sqlconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder l_cmd = new StringBuilder();
                    l_cmd.Append("SELECT MAX([TlLife]) FROM [dbo].[").Append("TlLife").AppendLine("]");
                    l_cmd.AppendLine("WHERE [ToolID] = @ToolID AND [Done] ='0'");
                    SqlCommand sqlcmd = sqlconn.CreateCommand();
                    sqlcmd.CommandText = l_cmd.ToString();
                    sqlcmd.Parameters.AddWithValue("@ToolID", tool.ToolID ?? string.Empty);
                    sqlconn.Open();
                    using (SqlDataReader sdr = sqlcmd.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            l_Life = myConvertor.ToInt32(sdr[0]);
                        }
                        sdr.Close();
                    }
                    sqlconn.Close();
                }
                if (l_Life > 0)
                {
                    int l_Hr;
                    int l_Min;
                    myFunctionModel.TimeConverter(l_Life, out l_Hr, out l_Min);
                    TlLifeLab.Text = l_Hr.ToString() + ":" + l_Min.ToString();
                }
                else
                {
                    TlLifeLab.Text = l_Life.ToString();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their positions and sizes for a 1024 by 768 client area and
        /// wires the event handlers. Each SetChildIndex call with 0 brings that control, including
        /// the inherited MsgLab, to the front in turn, so SmtOKPicBox ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ToolTypePic = new PictureBox();
            NxtAvlbAliasLab = new Label();
            TlWallNum = new Label();
            ToolName = new Label();
            ToolDisc = new RichTextBox();
            CrashTolLabel = new Label();
            NSavepic = new PictureBox();
            MinLenStickPic = new PictureBox();
            serialPort1 = new SerialPort(components);
            TlStatusLabel = new Label();
            ToolUserLabel = new Label();
            AllAliasTlLabel = new Label();
            NewValueLen = new TextBoxEx();
            MachTlTypepic = new PictureBox();
            MachineLab = new Label();
            LenOffsetLab = new Label();
            Donepic = new PictureBox();
            TlLenBttn = new OnOffButton.OnOffButton();
            TlDiaBttn = new OnOffButton.OnOffButton();
            minusPanel = new DoubleBufferPanel();
            minusLabel = new Label();
            WearOSInputPanel = new DoubleBufferPanel();
            wearOSBoxEx = new TextBoxEx();
            WOLDValPanel = new DoubleBufferPanel();
            DWLabel = new Label();
            LWLabel = new Label();
            MinLenLab = new Label();
            EmaxWkLenLabel = new Label();
            Material = new Label();
            MasterTnLab = new Label();
            NSmtStkPic = new PictureBox();
            HdImgPicBttn = new Button();
            ProfPicBox = new PictureBox();
            TlLifeLab = new Label();
            SmtOKPicBox = new PictureBox();
            ((ISupportInitialize)ToolTypePic).BeginInit();
            ((ISupportInitialize)NSavepic).BeginInit();
            ((ISupportInitialize)MinLenStickPic).BeginInit();
            ((ISupportInitialize)MachTlTypepic).BeginInit();
            ((ISupportInitialize)Donepic).BeginInit();
            minusPanel.SuspendLayout();
            WearOSInputPanel.SuspendLayout();
            WOLDValPanel.SuspendLayout();
            ((ISupportInitialize)NSmtStkPic).BeginInit();
            ((ISupportInitialize)ProfPicBox).BeginInit();
            ((ISupportInitialize)SmtOKPicBox).BeginInit();
            SuspendLayout();
            // 
            // ToolTypePic
            // 
            ToolTypePic.BackColor = Color.Transparent;
            ToolTypePic.BackgroundImageLayout = ImageLayout.Center;
            ToolTypePic.Location = new Point(165, 137);
            ToolTypePic.Name = "ToolTypePic";
            ToolTypePic.Size = new Size(220, 200);
            ToolTypePic.TabIndex = 1;
            ToolTypePic.TabStop = false;
            ToolTypePic.MouseMove += new MouseEventHandler(ToolTypePic_MouseMove);
            ToolTypePic.Click += new EventHandler(ToolTypePic_Click);
            // 
            // NxtAvlbAliasLab
            // 
            NxtAvlbAliasLab.BackColor = Color.Transparent;
            NxtAvlbAliasLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            NxtAvlbAliasLab.Location = new Point(83, 385);
            NxtAvlbAliasLab.Name = "NxtAvlbAliasLab";
            NxtAvlbAliasLab.Size = new Size(96, 33);
            NxtAvlbAliasLab.TabIndex = 10;
            NxtAvlbAliasLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TlWallNum
            // 
            TlWallNum.BackColor = Color.White;
            TlWallNum.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            TlWallNum.Location = new Point(214, 343);
            TlWallNum.Name = "TlWallNum";
            TlWallNum.Size = new Size(130, 35);
            TlWallNum.TabIndex = 12;
            TlWallNum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolName
            // 
            ToolName.BackColor = Color.Transparent;
            ToolName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ToolName.Location = new Point(415, 28);
            ToolName.Name = "ToolName";
            ToolName.Size = new Size(309, 36);
            ToolName.TabIndex = 15;
            ToolName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolDisc
            // 
            ToolDisc.BackColor = Color.White;
            ToolDisc.BorderStyle = BorderStyle.None;
            ToolDisc.Cursor = Cursors.Hand;
            ToolDisc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ToolDisc.Location = new Point(515, 325);
            ToolDisc.Name = "ToolDisc";
            ToolDisc.ReadOnly = true;
            ToolDisc.Size = new Size(264, 107);
            ToolDisc.TabIndex = 17;
            ToolDisc.Text = "";
            ToolDisc.Enter += new EventHandler(ToolDisc_Enter);
            ToolDisc.MouseEnter += new EventHandler(ToolDisc_MouseEnter);
            ToolDisc.Click += new EventHandler(ToolDisc_Click);
            // 
            // CrashTolLabel
            // 
            CrashTolLabel.BackColor = Color.Transparent;
            CrashTolLabel.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            CrashTolLabel.Location = new Point(455, 135);
            CrashTolLabel.Name = "CrashTolLabel";
            CrashTolLabel.Size = new Size(74, 25);
            CrashTolLabel.TabIndex = 41;
            // 
            // NSavepic
            // 
            NSavepic.BackgroundImageLayout = ImageLayout.Center;
            NSavepic.Location = new Point(821, 25);
            NSavepic.Name = "NSavepic";
            NSavepic.Size = new Size(81, 72);
            NSavepic.TabIndex = 47;
            NSavepic.TabStop = false;
            // 
            // MinLenStickPic
            // 
            MinLenStickPic.BackgroundImageLayout = ImageLayout.Center;
            MinLenStickPic.Location = new Point(241, 190);
            MinLenStickPic.Name = "MinLenStickPic";
            MinLenStickPic.Size = new Size(77, 72);
            MinLenStickPic.TabIndex = 49;
            MinLenStickPic.TabStop = false;
            // 
            // serialPort1
            // 
            serialPort1.ReadTimeout = 500;
            serialPort1.WriteTimeout = 500;
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
            // 
            // TlStatusLabel
            // 
            TlStatusLabel.BackColor = Color.Black;
            TlStatusLabel.Cursor = Cursors.Arrow;
            TlStatusLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            TlStatusLabel.Location = new Point(399, 245);
            TlStatusLabel.Name = "TlStatusLabel";
            TlStatusLabel.Size = new Size(77, 70);
            TlStatusLabel.TabIndex = 124;
            TlStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolUserLabel
            // 
            ToolUserLabel.BackColor = Color.Transparent;
            ToolUserLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ToolUserLabel.Location = new Point(29, 301);
            ToolUserLabel.Name = "ToolUserLabel";
            ToolUserLabel.Size = new Size(113, 27);
            ToolUserLabel.TabIndex = 125;
            ToolUserLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // AllAliasTlLabel
            // 
            AllAliasTlLabel.BackColor = Color.Transparent;
            AllAliasTlLabel.Cursor = Cursors.Hand;
            AllAliasTlLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            AllAliasTlLabel.Location = new Point(515, 432);
            AllAliasTlLabel.Name = "AllAliasTlLabel";
            AllAliasTlLabel.Size = new Size(264, 19);
            AllAliasTlLabel.TabIndex = 132;
            AllAliasTlLabel.TextAlign = ContentAlignment.MiddleLeft;
            AllAliasTlLabel.Click += new EventHandler(ToolDisc_Click);
            AllAliasTlLabel.MouseEnter += new EventHandler(AllAliasTlLabel_MouseEnter);
            // 
            // NewValueLen
            // 
            NewValueLen.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            NewValueLen.Location = new Point(32, 34);
            NewValueLen.Name = "NewValueLen";
            NewValueLen.ScrollBars = ScrollBars.Vertical;
            NewValueLen.Size = new Size(157, 35);
            NewValueLen.TabIndex = 133;
            NewValueLen.TextAlign = HorizontalAlignment.Center;
            NewValueLen.TextChanged += new EventHandler(NewValueLen_TextChanged);
            NewValueLen.MouseMove += new MouseEventHandler(NewValueLen_MouseMove);
            NewValueLen.Click += new EventHandler(NewValueLen_Click);
            // 
            // MachTlTypepic
            // 
            MachTlTypepic.BackColor = SystemColors.Control;
            MachTlTypepic.BackgroundImageLayout = ImageLayout.Center;
            MachTlTypepic.Location = new Point(780, 17);
            MachTlTypepic.Name = "MachTlTypepic";
            MachTlTypepic.Size = new Size(210, 54);
            MachTlTypepic.TabIndex = 135;
            MachTlTypepic.TabStop = false;
            // 
            // MachineLab
            // 
            MachineLab.BackColor = Color.Transparent;
            MachineLab.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            MachineLab.Location = new Point(514, 128);
            MachineLab.Margin = new Padding(0);
            MachineLab.Name = "MachineLab";
            MachineLab.Size = new Size(51, 27);
            MachineLab.TabIndex = 136;
            MachineLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LenOffsetLab
            // 
            LenOffsetLab.BackColor = Color.Transparent;
            LenOffsetLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LenOffsetLab.Location = new Point(572, 128);
            LenOffsetLab.Name = "LenOffsetLab";
            LenOffsetLab.Size = new Size(118, 27);
            LenOffsetLab.TabIndex = 137;
            LenOffsetLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Donepic
            // 
            Donepic.Cursor = Cursors.Hand;
            Donepic.Location = new Point(809, 9);
            Donepic.Name = "Donepic";
            Donepic.Size = new Size(205, 103);
            Donepic.TabIndex = 144;
            Donepic.TabStop = false;
            Donepic.Click += new EventHandler(Donepic_Click);
            // 
            // TlLenBttn
            // 
            TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            TlLenBttn.AutoAlignText = true;
            TlLenBttn.BackColor = Color.Transparent;
            TlLenBttn.Cursor = Cursors.Default;
            TlLenBttn.DrawHeigth = 28;
            TlLenBttn.DrawingX = 11;
            TlLenBttn.DrawingY = 10;
            TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            TlLenBttn.DrawWidth = 124;
            TlLenBttn.EdgeColor = Color.Black;
            TlLenBttn.FlashOn = false;
            TlLenBttn.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TlLenBttn.ForeColor = Color.Black;
            TlLenBttn.Location = new Point(208, 38);
            TlLenBttn.Margin = new Padding(6, 7, 6, 7);
            TlLenBttn.Name = "TlLenBttn";
            TlLenBttn.OffFillColor = Color.Transparent;
            TlLenBttn.OffText = "0.0000";
            TlLenBttn.OffTextX = 35;
            TlLenBttn.OffTextY = 41;
            TlLenBttn.On = false;
            TlLenBttn.OnFillColor = Color.White;
            TlLenBttn.OnText = "ON";
            TlLenBttn.OnTextX = 35;
            TlLenBttn.OnTextY = 35;
            TlLenBttn.ShowText = true;
            TlLenBttn.Size = new Size(142, 90);
            TlLenBttn.TabIndex = 188;
            TlLenBttn.TextColor = Color.Black;
            TlLenBttn.Thickness = 0F;
            TlLenBttn.Click += new EventHandler(TlLength_Click);
            TlLenBttn.MouseMove += new MouseEventHandler(TlLength_MouseMove);
            // 
            // TlDiaBttn
            // 
            TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            TlDiaBttn.AutoAlignText = true;
            TlDiaBttn.BackColor = Color.Transparent;
            TlDiaBttn.Cursor = Cursors.Default;
            TlDiaBttn.DrawHeigth = 28;
            TlDiaBttn.DrawingX = 12;
            TlDiaBttn.DrawingY = 36;
            TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
            TlDiaBttn.DrawWidth = 94;
            TlDiaBttn.EdgeColor = Color.Black;
            TlDiaBttn.FlashOn = false;
            TlDiaBttn.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TlDiaBttn.ForeColor = Color.Black;
            TlDiaBttn.Location = new Point(25, 162);
            TlDiaBttn.Margin = new Padding(6, 7, 6, 7);
            TlDiaBttn.Name = "TlDiaBttn";
            TlDiaBttn.OffFillColor = Color.Transparent;
            TlDiaBttn.OffText = "0.0000";
            TlDiaBttn.OffTextX = 15;
            TlDiaBttn.OffTextY = 38;
            TlDiaBttn.On = false;
            TlDiaBttn.OnFillColor = Color.Transparent;
            TlDiaBttn.OnText = "ON";
            TlDiaBttn.OnTextX = 35;
            TlDiaBttn.OnTextY = 35;
            TlDiaBttn.ShowText = true;
            TlDiaBttn.Size = new Size(133, 105);
            TlDiaBttn.TabIndex = 189;
            TlDiaBttn.TextColor = Color.Black;
            TlDiaBttn.Thickness = 0F;
            TlDiaBttn.Click += new EventHandler(TlDia_Click);
            TlDiaBttn.MouseMove += new MouseEventHandler(TlDia_MouseMove);
            // 
            // minusPanel
            // 
            minusPanel.BackColor = Color.Transparent;
            minusPanel.BackgroundImageLayout = ImageLayout.Center;
            minusPanel.Controls.Add(minusLabel);
            minusPanel.Location = new Point(937, 482);
            minusPanel.Name = "minusPanel";
            minusPanel.Size = new Size(77, 189);
            minusPanel.TabIndex = 194;
            minusPanel.Visible = false;
            // 
            // minusLabel
            // 
            minusLabel.BackColor = Color.Transparent;
            minusLabel.Cursor = Cursors.Hand;
            minusLabel.Location = new Point(6, 9);
            minusLabel.Name = "minusLabel";
            minusLabel.Size = new Size(66, 171);
            minusLabel.TabIndex = 0;
            minusLabel.Click += new EventHandler(minusLabel_Click);
            // 
            // WearOSInputPanel
            // 
            WearOSInputPanel.BackgroundImageLayout = ImageLayout.Center;
            WearOSInputPanel.Controls.Add(wearOSBoxEx);
            WearOSInputPanel.Location = new Point(165, 137);
            WearOSInputPanel.Name = "WearOSInputPanel";
            WearOSInputPanel.Size = new Size(220, 200);
            WearOSInputPanel.TabIndex = 195;
            WearOSInputPanel.Visible = false;
            WearOSInputPanel.VisibleChanged += new EventHandler(WearOSInputPanel_VisibleChanged);
            WearOSInputPanel.MouseMove += new MouseEventHandler(WearOSInputPanel_MouseMove);
            WearOSInputPanel.Click += new EventHandler(WearOSInputPanel_Click);
            // 
            // wearOSBoxEx
            // 
            wearOSBoxEx.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            wearOSBoxEx.Location = new Point(54, 101);
            wearOSBoxEx.Name = "wearOSBoxEx";
            wearOSBoxEx.Size = new Size(152, 31);
            wearOSBoxEx.TabIndex = 0;
            wearOSBoxEx.Text = "0";
            wearOSBoxEx.TextAlign = HorizontalAlignment.Center;
            wearOSBoxEx.TextChanged += new EventHandler(wearOSBoxEx_TextChanged);
            // 
            // WOLDValPanel
            // 
            WOLDValPanel.BackgroundImageLayout = ImageLayout.Center;
            WOLDValPanel.Controls.Add(DWLabel);
            WOLDValPanel.Controls.Add(LWLabel);
            WOLDValPanel.Location = new Point(180, 292);
            WOLDValPanel.Name = "WOLDValPanel";
            WOLDValPanel.Size = new Size(190, 45);
            WOLDValPanel.TabIndex = 196;
            WOLDValPanel.Visible = false;
            // 
            // DWLabel
            // 
            DWLabel.BackColor = Color.Transparent;
            DWLabel.BorderStyle = BorderStyle.FixedSingle;
            DWLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            DWLabel.Location = new Point(70, 23);
            DWLabel.Name = "DWLabel";
            DWLabel.Size = new Size(119, 22);
            DWLabel.TabIndex = 1;
            DWLabel.Text = "0";
            DWLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LWLabel
            // 
            LWLabel.BackColor = Color.Transparent;
            LWLabel.BorderStyle = BorderStyle.FixedSingle;
            LWLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            LWLabel.Location = new Point(70, 2);
            LWLabel.Name = "LWLabel";
            LWLabel.Size = new Size(119, 22);
            LWLabel.TabIndex = 0;
            LWLabel.Text = "0";
            LWLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MinLenLab
            // 
            MinLenLab.BackColor = Color.Transparent;
            MinLenLab.Cursor = Cursors.Default;
            MinLenLab.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MinLenLab.Location = new Point(408, 121);
            MinLenLab.Margin = new Padding(0);
            MinLenLab.Name = "MinLenLab";
            MinLenLab.Size = new Size(86, 24);
            MinLenLab.TabIndex = 203;
            MinLenLab.Text = "0.0000";
            MinLenLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // EmaxWkLenLabel
            // 
            EmaxWkLenLabel.BackColor = Color.Transparent;
            EmaxWkLenLabel.Cursor = Cursors.Default;
            EmaxWkLenLabel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            EmaxWkLenLabel.Location = new Point(409, 206);
            EmaxWkLenLabel.Margin = new Padding(0);
            EmaxWkLenLabel.Name = "EmaxWkLenLabel";
            EmaxWkLenLabel.Size = new Size(86, 24);
            EmaxWkLenLabel.TabIndex = 202;
            EmaxWkLenLabel.Text = "0.0000";
            EmaxWkLenLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Material
            // 
            Material.BackColor = Color.Transparent;
            Material.Cursor = Cursors.Hand;
            Material.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Material.Location = new Point(201, 414);
            Material.Name = "Material";
            Material.Size = new Size(154, 36);
            Material.TabIndex = 210;
            Material.TextAlign = ContentAlignment.MiddleCenter;
            Material.Click += new EventHandler(Material_Click);
            Material.MouseEnter += new EventHandler(Material_MouseEnter);
            // 
            // MasterTnLab
            // 
            MasterTnLab.BackColor = Color.Transparent;
            MasterTnLab.Cursor = Cursors.Hand;
            MasterTnLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MasterTnLab.Location = new Point(371, 386);
            MasterTnLab.Name = "MasterTnLab";
            MasterTnLab.Size = new Size(108, 33);
            MasterTnLab.TabIndex = 211;
            MasterTnLab.TextAlign = ContentAlignment.MiddleCenter;
            MasterTnLab.Click += new EventHandler(MasterTnLab_Click);
            MasterTnLab.MouseEnter += new EventHandler(MasterTnLab_MouseEnter);
            // 
            // NSmtStkPic
            // 
            NSmtStkPic.BackgroundImageLayout = ImageLayout.Center;
            NSmtStkPic.Location = new Point(898, 511);
            NSmtStkPic.Name = "NSmtStkPic";
            NSmtStkPic.Size = new Size(91, 203);
            NSmtStkPic.TabIndex = 223;
            NSmtStkPic.TabStop = false;
            // 
            // HdImgPicBttn
            // 
            HdImgPicBttn.BackColor = Color.Black;
            HdImgPicBttn.BackgroundImageLayout = ImageLayout.Stretch;
            HdImgPicBttn.Cursor = Cursors.Hand;
            HdImgPicBttn.FlatAppearance.BorderSize = 0;
            HdImgPicBttn.FlatStyle = FlatStyle.Flat;
            HdImgPicBttn.ForeColor = Color.Red;
            HdImgPicBttn.Location = new Point(548, 193);
            HdImgPicBttn.Name = "HdImgPicBttn";
            HdImgPicBttn.Size = new Size(130, 118);
            HdImgPicBttn.TabIndex = 253;
            HdImgPicBttn.UseVisualStyleBackColor = false;
            HdImgPicBttn.Click += new EventHandler(HdImgPicBttn_Click);
            // 
            // ProfPicBox
            // 
            ProfPicBox.BackgroundImageLayout = ImageLayout.Center;
            ProfPicBox.Cursor = Cursors.Default;
            ProfPicBox.Location = new Point(161, 89);
            ProfPicBox.Name = "ProfPicBox";
            ProfPicBox.Size = new Size(35, 45);
            ProfPicBox.TabIndex = 256;
            ProfPicBox.TabStop = false;
            // 
            // TlLifeLab
            // 
            TlLifeLab.BackColor = Color.Transparent;
            TlLifeLab.Cursor = Cursors.Default;
            TlLifeLab.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TlLifeLab.Location = new Point(32, 121);
            TlLifeLab.Margin = new Padding(0);
            TlLifeLab.Name = "TlLifeLab";
            TlLifeLab.Size = new Size(88, 24);
            TlLifeLab.TabIndex = 258;
            TlLifeLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SmtOKPicBox
            // 
            SmtOKPicBox.BackgroundImageLayout = ImageLayout.Center;
            SmtOKPicBox.Cursor = Cursors.Default;
            SmtOKPicBox.Location = new Point(354, 89);
            SmtOKPicBox.Name = "SmtOKPicBox";
            SmtOKPicBox.Size = new Size(35, 45);
            SmtOKPicBox.TabIndex = 259;
            SmtOKPicBox.TabStop = false;
            SmtOKPicBox.Visible = false;
            // 
            // TlDataAlias
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1024, 768);
            Controls.Add(SmtOKPicBox);
            Controls.Add(TlLifeLab);
            Controls.Add(ProfPicBox);
            Controls.Add(HdImgPicBttn);
            Controls.Add(NSmtStkPic);
            Controls.Add(MasterTnLab);
            Controls.Add(Material);
            Controls.Add(MinLenLab);
            Controls.Add(EmaxWkLenLabel);
            Controls.Add(WOLDValPanel);
            Controls.Add(WearOSInputPanel);
            Controls.Add(minusPanel);
            Controls.Add(TlDiaBttn);
            Controls.Add(TlLenBttn);
            Controls.Add(LenOffsetLab);
            Controls.Add(MachineLab);
            Controls.Add(MachTlTypepic);
            Controls.Add(NewValueLen);
            Controls.Add(AllAliasTlLabel);
            Controls.Add(ToolUserLabel);
            Controls.Add(TlStatusLabel);
            Controls.Add(MinLenStickPic);
            Controls.Add(NSavepic);
            Controls.Add(CrashTolLabel);
            Controls.Add(ToolDisc);
            Controls.Add(ToolName);
            Controls.Add(TlWallNum);
            Controls.Add(NxtAvlbAliasLab);
            Controls.Add(ToolTypePic);
            Controls.Add(Donepic);
            Name = "TlDataAlias";
            Text = "TlDataAlias";
            Load += new EventHandler(TlDataAlias_Load);
            DoubleClick += new EventHandler(TlDataAlias_DoubleClick);
            Activated += new EventHandler(TlDataAlias_Activated);
            Click += new EventHandler(TlDataAlias_Click);
            FormClosing += new FormClosingEventHandler(TlDataAlias_FormClosing);
            MouseMove += new MouseEventHandler(TlDataAlias_MouseMove);
            Controls.SetChildIndex(Donepic, 0);
            Controls.SetChildIndex(ToolTypePic, 0);
            Controls.SetChildIndex(NxtAvlbAliasLab, 0);
            Controls.SetChildIndex(TlWallNum, 0);
            Controls.SetChildIndex(ToolName, 0);
            Controls.SetChildIndex(ToolDisc, 0);
            Controls.SetChildIndex(CrashTolLabel, 0);
            Controls.SetChildIndex(NSavepic, 0);
            Controls.SetChildIndex(MinLenStickPic, 0);
            Controls.SetChildIndex(TlStatusLabel, 0);
            Controls.SetChildIndex(ToolUserLabel, 0);
            Controls.SetChildIndex(AllAliasTlLabel, 0);
            Controls.SetChildIndex(NewValueLen, 0);
            Controls.SetChildIndex(MachTlTypepic, 0);
            Controls.SetChildIndex(MachineLab, 0);
            Controls.SetChildIndex(LenOffsetLab, 0);
            Controls.SetChildIndex(TlLenBttn, 0);
            Controls.SetChildIndex(TlDiaBttn, 0);
            Controls.SetChildIndex(minusPanel, 0);
            Controls.SetChildIndex(WearOSInputPanel, 0);
            Controls.SetChildIndex(WOLDValPanel, 0);
            Controls.SetChildIndex(EmaxWkLenLabel, 0);
            Controls.SetChildIndex(MinLenLab, 0);
            Controls.SetChildIndex(Material, 0);
            Controls.SetChildIndex(MasterTnLab, 0);
            Controls.SetChildIndex(NSmtStkPic, 0);
            Controls.SetChildIndex(HdImgPicBttn, 0);
            Controls.SetChildIndex(ProfPicBox, 0);
            Controls.SetChildIndex(MsgLab, 0);
            Controls.SetChildIndex(TlLifeLab, 0);
            Controls.SetChildIndex(SmtOKPicBox, 0);
            ((ISupportInitialize)ToolTypePic).EndInit();
            ((ISupportInitialize)NSavepic).EndInit();
            ((ISupportInitialize)MinLenStickPic).EndInit();
            ((ISupportInitialize)MachTlTypepic).EndInit();
            ((ISupportInitialize)Donepic).EndInit();
            minusPanel.ResumeLayout(false);
            WearOSInputPanel.ResumeLayout(false);
            WearOSInputPanel.PerformLayout();
            WOLDValPanel.ResumeLayout(false);
            ((ISupportInitialize)NSmtStkPic).EndInit();
            ((ISupportInitialize)ProfPicBox).EndInit();
            ((ISupportInitialize)SmtOKPicBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
