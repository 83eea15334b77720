/*
 * A partial WinForms page (built on PadBaseForm) that shows and edits one tool's data. Each
 * constructor builds the controls, registers the hot-spot rectangles and looks up its record by a
 * 1-based number. Two constructors pick a tool from TWformObject.Instance.tool, set the assembly
 * flags and starting EditPage from TlHdAsmby, and load alias numbers from the database. The third
 * picks a com tool instead and starts on the TMASAM page. Later helpers use the shared state
 * (tool, EditPage, the assembly flags and the static TlNum) to toggle controls, show the
 * minimum-length sticker, load the image set for the current version and count lock rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Text;

namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {

        /// <summary>
        /// Page identifiers that EditPage, OldEditPage and CrashPageCaller hold. SetMainPageCmpVis
        /// compares against them to decide how the tool number is displayed.
        /// </summary>
        const int TMainPage = 0;
        const int TLenPage = 1;
        const int TDiaPage = 2;
        const int TMsndPage = 5;
        const int TMDonePage = 6;
        const int CrashPage = 7;
        const int LenDiaPage = 9;
        const int TMASAMPage = 11;
        const int CMTlTAPage = 12;
        const int BinTlTAPage = 13;
        const int TlAssDiaPage = 14;
        const int TlAssLenPage = 15;
        const int OFF = 0;
        const int ON = 1;
        /// <summary>
        /// Message text for refusing a length edit on tools in the listed statuses.
        /// </summary>
        const string NoEditMsg = "Not allowed to eidt tool length when the tool is \"Brocken, NoConsumable, Service, Borrowed, or Other\" status!";

        /// <summary>
        /// Static, so it is shared by every TlData instance: the machine/com-tool constructor
        /// leaves it at whatever an earlier instance set.
        /// </summary>
        static int TlNum;
        string thisClassType;
        protected System.IO.Ports.SerialPort serialPort1;
        decimal OldLength, NewLength;
        decimal OldDia, NewDia;
        string OldStatus;
        private int EditPage;
        private int OldEditPage;
        private int CrashPageCaller;
        private int MachNo;
        private bool OffSetInMach;
        private decimal crashV;
        private decimal FeedVal;
        private int SpeedVal;
        private EditType EditTypeValue = EditType.None;
        private decimal LenFrmPres;
        private decimal DiaFrmPres;
        private bool ReadFrmSrchTl;

        /// <summary>
        /// Hot-spot rectangles in design coordinates. myInitial gathers them into myRectArray for
        /// coordinate setup.
        /// </summary>
        private MyRectangle AdHotPotRect = new MyRectangle(40, 490, 640, 240);
        private MyRectangle LOffsetRect = new MyRectangle(544, 78, 136, 100);
        private MyRectangle BrkCMTlRect = new MyRectangle(523, 495, 104, 227);
        private MyRectangle CarbideRect = new MyRectangle(766, 496, 113, 232);
        private MyRectangle SmartTlRect = new MyRectangle(887, 496, 113, 232);
        private MyRectangle SelHdRect = new MyRectangle(639, 495, 104, 227);
        private MyRectangle WearOSRect = new MyRectangle(941, 488, 68, 176);
        private MyRectangle CloseWOSRect = new MyRectangle(96, 141, 114, 52);
        private MyRectangle ChgImgRect = new MyRectangle(523, 496, 113, 232);
        private MyRectangle StatusRect = new MyRectangle(644, 496, 113, 232);
        private MyRectangle HdImgRect = new MyRectangle(541, 186, 142, 128);
        private MyRectangle NoProfRect = new MyRectangle(161, 89, 35, 45);
        private MyRectangle NoSmtDataRect = new MyRectangle(354, 89, 35, 45);
        private MyRectangle TnRect = new MyRectangle(201, 414, 154, 36);
        private MyRectangle SpeedRect = new MyRectangle(70, 397, 113, 34);
        private MyRectangle FeedRect = new MyRectangle(373, 396, 113, 34);

        /// <summary>
        /// Filled by myInitial from the rectangle fields above, then passed by reference to
        /// Co_ordinateInitial.
        /// </summary>
        MyRectangle[] myRectArray;

        private Tool tool;

        bool IsBinAssmb;
        bool IsCMTlAssmb;
        private CMTool comtool;

        /// <summary>
        /// Two image sets: fields ending in C are loaded in the advanced version and fields ending
        /// in B otherwise. GetImages assigns only one set, so the other stays null.
        /// </summary>
        Image
            imgTMLC, imgTMDC, imgTMComAssmLC, imgTMComAssmDC, imgTMASsendC, imgTMsndC, imgTMLDC, imgCRASHC, imgTMASamC, imgTMASC, imgTMC, 
            imgTMASstk, imgBNSTstk, imgcomstk, imgPROFhld3Stk, imgPROFhld4Stk, imgDSTBN, imgWOIStk, imgMinLenStick, imgSmtOKStk, 
            imgTMLB, imgTMDB, imgTMComAssmLB, imgTMComAssmDB, imgTMASsendB, imgTMLDB, imgTMASamB, imgTMASB, imgTMB, imgTMsndB, imgCRASHB;

        bool profileOn = false;
        private List<int> AliasTools = new List<int>();
        private string SerialportData = "";
        private List<int> HdTnList = new List<int>();
        private string SmtTlDataNotOKmsg;

        private System.ComponentModel.IContainer components;
        private PictureBox ToolTypePic;
        private Label Speed;
        private Label TlWallNum;
        private Label Material;
        private Label Feed;
        private Label TlName;
        private RichTextBox ToolDisc;
        private PictureBox TlLogopicbox;
        private Label CrashTolLabel;
        private PictureBox NSavepic;
        private PictureBox MinLenStickPic;
        private Label AllAliasTlLabel;
        private Label TlStatusLabel;
        private Label ToolUserLabel;
        private Label ShortAliaLenLab;
        private TextBoxEx NewValueLen;
        private PictureBox MachTlTypepic;
        private Label MachineLab;
        private Label LenOffsetLab;
        private TextBoxEx NewValueDia;
        private Label EmaxWkLenLabel;
        private Label HdNameLab;
        private Label HdNoLab;
        private Label HdStatLab;
        private PictureBox Donepic;
        private OnOffButton.OnOffButton LockTlHdBttn;
        private OnOffButton.OnOffButton TlLenBttn;
        private OnOffButton.OnOffButton TlDiaBttn;
        protected DataGridViewDoubleBuffer dgv;
        private DataGridViewTextBoxColumn Panel;
        private DataGridViewImageColumn From;
        private DataGridViewTextBoxColumn HolderNo;
        private DoubleBufferPanel WearOSInputPanel;
        private TextBoxEx wearOSBoxEx;
        private DoubleBufferPanel minusPanel;
        private Label minusLabel;
        private DoubleBufferPanel WOLDValPanel;
        private Label DWLabel;
        private Label LWLabel;
        private PictureBox AsgmdTlstkpic;
        private PictureBox TMASstkpic;
        private Label MinLenLab;
        private DoubleBufferPanel BannerPic;
        private PictureBox NSmtStkPic;
        private DoubleBufferPanel TlAsmblyBannerPanel;
        private DoubleBufferPanel ShankTaperPanel;
        private Label ShankTaperLab;
        private Button HdImgPicBttn;
        private Button AsmbHdpicBttn;
        private PictureBox ProfPicBox;
        private PictureBox SmtSetStkPic;
        private Label TlLifeLab;
        private PictureBox SmtOKPicBox;
        private DoubleBufferPanel AdvanOKStk;
        private DoubleBufferPanel AdvanOkBanner;
        private Label AdvanBannerCloseLab;
        private Label AdvanFdSpdLab;
        private DoubleBufferPanel ConsumBannerPanel;
        private Label ConsumCarbideLab;
        private Label ConsumBannerClose;
        private DoubleBufferPanel ConsumOKstk;


        public TlData()
        {
            // Any failure during construction is reported in MsgLab instead of being thrown to the
            // caller.
            try
            {
                InitializeComponent();
                // myInitial must run after InitializeComponent, because it works on fields the
                // form builds.
                myInitial();
                // Turns off the cross-thread control check for all controls. ShowMgs still
                // marshals onto the UI thread when needed.
                CheckForIllegalCrossThreadCalls = false;

                TlNum = myStaticVar.TlNumChosen;

                // Tool numbers are 1-based, so tool 1 is element 0; TlNum 0 would index -1 and
                // throw, which the catch below reports.
                tool = TWformObject.Instance.tool[TlNum - 1];

                // TlHdAsmby 2 and 3 mark the two assembly kinds. They start on their own TA pages
                // and read aliases from the TlHolder table instead of Tool.
                if (tool.TlHdAsmby == 2)
                {
                    // The flag is set before ShowAliasTl, so that call returns at once and leaves
                    // the alias label untouched for assemblies.
                    IsCMTlAssmb = true;
                    EditPage = CMTlTAPage;
                    AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    ShowAliasTl();
                }
                else if (tool.TlHdAsmby == 3)
                {
                    IsBinAssmb = true;
                    EditPage = BinTlTAPage;
                    AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    ShowAliasTl();
                }
                else
                {
                    // Only plain tools publish their alias into myStaticVar, and only they query
                    // the Tool table by ToolNum.
                    myStaticVar.Alias = tool.Alias;
                    AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    ShowAliasTl();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the page for a com tool on a machine, starting on the TMASAM page. tool is not
        /// assigned here, and both assembly flags stay false.
        /// </summary>
        public TlData(int MachNo, int CMTn, bool AssignHd)
        {
            try
            {
                InitializeComponent();
                myInitial();
                this.MachNo = MachNo;

                CheckForIllegalCrossThreadCalls = false;

                EditPage = TMASAMPage;

                // Com tool numbers are 1-based in the same way as tool numbers.
                comtool = TWformObject.Instance.comTool[CMTn - 1];
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Like the parameterless constructor, but the tool number comes from the caller and the
        /// machine number is stored. MachNo is set before myInitial here.
        /// </summary>
        public TlData(int tn, int MachNo)
        {
            try
            {
                InitializeComponent();
                this.MachNo = MachNo;
                myInitial();
                CheckForIllegalCrossThreadCalls = false;

                TlNum = tn;
                tool = TWformObject.Instance.tool[TlNum - 1];

                if (tool.TlHdAsmby == 2)
                {
                    EditPage = CMTlTAPage;
                    IsCMTlAssmb = true;
                    AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    ShowAliasTl();
                }
                else if (tool.TlHdAsmby == 3)
                {
                    IsBinAssmb = true;
                    EditPage = BinTlTAPage;
                    AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    ShowAliasTl();
                }
                else
                {
                    myStaticVar.Alias = tool.Alias;
                    AliasTools = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    ShowAliasTl();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Collects every hot-spot rectangle into one array. The callee receives it by reference,
        /// so it may replace the array or its elements.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[]
            {
                AdHotPotRect, LOffsetRect, BrkCMTlRect, CarbideRect, SmartTlRect, SelHdRect, WearOSRect, CloseWOSRect,
                ChgImgRect, StatusRect, HdImgRect, NoProfRect, NoSmtDataRect, TnRect, SpeedRect, FeedRect
            };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds the composited extended style to the base parameters, so the form and its
                // children paint double-buffered, which reduces flicker.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Renders AliasTools as a comma list after a heading, skipping entries of zero or less.
        /// For [0, 12, 15] the label reads "Alias tools: 12,15"; if the list is empty or has no
        /// positive entries it reads "Alias tools: None".
        /// </summary>
        private void ShowAliasTl()
        {
            if (IsBinAssmb || IsCMTlAssmb)
            {
                return;
            }
            string Heading = "Alias tools: ";
            string TextLine = Heading + "None";
            AllAliasTlLabel.Text = TextLine;

            for (int i = 0; i < AliasTools.Count; i++)
            {
                if (AliasTools[i] > 0)
                {
                    // While the label still equals the None line, no number has been written yet,
                    // so the first one replaces "None" instead of being appended.
                    if (AllAliasTlLabel.Text == TextLine)
                    {
                        AllAliasTlLabel.Text = Heading + AliasTools[i];
                    }
                    else
                    {
                        AllAliasTlLabel.Text += "," + AliasTools[i];
                    }
                }
            }
        }

        private void SetMsgLabText(string text)
        {
            MsgLab.Text = text;
        }

        /// <summary>
        /// Writes to MsgLab from any thread. Off the UI thread it invokes SetMsgLabText
        /// synchronously through the form, and on the UI thread it sets the text directly.
        /// </summary>
        private void ShowMgs(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgLabCallback d = new MsgLabCallback(SetMsgLabText);
                this.Invoke(d, new object[] { text });
            }
            else
                MsgLab.Text = text;
        }

        /// <summary>
        /// Resets the controls to the main-page layout. The advanced-only labels follow
        /// myStaticVar.AdvancedVer, the edit boxes, panels, banners and stickers are hidden, and
        /// the alias, status and description controls are shown.
        /// </summary>
        private void SetMainPageCmpVis()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    Speed.Visible = true;
                    Feed.Visible = true;
                    Material.Visible = true;
                    MinLenLab.Visible = true;
                    EmaxWkLenLabel.Visible = true;
                }
                else
                {
                    Speed.Visible = false;
                    Feed.Visible = false;
                    Material.Visible = false;
                    MinLenLab.Visible = false;
                    EmaxWkLenLabel.Visible = false;
                }


                TlDiaBttn.Visible = true;
                TlLenBttn.Visible = true;
                ToolDisc.Visible = true;
                AllAliasTlLabel.Visible = true;
                NewValueLen.Visible = false;
                NewValueDia.Visible = false;
                TlStatusLabel.Visible = true;
                CrashTolLabel.Visible = false;
                ShortAliaLenLab.Visible = false;
                TlLogopicbox.Visible = false;
                MachTlTypepic.Visible = false;
                SetLOInvisible();
                HdImgPicBttn.Visible = false;
                BannerPic.Visible = false;
                NSmtStkPic.Visible = false;
                SmtSetStkPic.Visible = false;
                TlAsmblyBannerPanel.Visible = false;

                dgv.Visible = false;

                // Runs after MinLenLab's visibility is set and may turn the minimum-length sticker
                // back on.
                SetMinWkLenLabVal();
                ShankTaperPanel.Visible = false;
                HdNameLab.Visible = false;
                AsmbHdpicBttn.Visible = false;
                HdNoLab.Visible = false;
                HdStatLab.Visible = false;
                Donepic.Visible = false;
                LockTlHdBttn.Visible = false;
                WearOSInputPanel.Visible = false;
                minusPanel.Visible = false;
                WOLDValPanel.Visible = false;
                AsgmdTlstkpic.Visible = false;
                TMASstkpic.Visible = false;
                ProfPicBox.Visible = false;
                TlLifeLab.Visible = false;
                SmtOKPicBox.Visible = false;
                AdvanOKStk.Visible = false;
                ConsumOKstk.Visible = false;
                AdvanOkBanner.Visible = false;
                ConsumBannerPanel.Visible = false;
                
                // Both flags are set only by the constructors that also assign tool, so tool is
                // available inside this branch.
                if (IsBinAssmb || IsCMTlAssmb)
                {
                    // On the assembly, send and done pages only the assigned ID is shown.
                    // Elsewhere the tool number comes first, e.g. 7 and "A12" give "7(A12)".
                    if (EditPage == TMASAMPage || EditPage == CMTlTAPage || EditPage == BinTlTAPage || EditPage == TMsndPage || EditPage == TMDonePage)
                    {
                        TlWallNum.Text = tool.AsgndTlID;
                    }
                    else
                    {
                        TlWallNum.Text = tool.ToolNum.ToString() + "(" + tool.AsgndTlID + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go through ShowMgs, so they are shown even when this runs off the UI
                // thread.
                ShowMgs(ex.Message);
            }
        }

        /// <summary>
        /// Fills the minimum working length label and shows the sticker only when the tool's length
        /// is below that minimum. The non-advanced version and a page without a tool, as in the
        /// com-tool constructor, just hide the sticker.
        /// </summary>
        private void SetMinWkLenLabVal()
        {
            if (!myStaticVar.AdvancedVer)
            {
                MinLenStickPic.Visible = false; return;
            }
            if (tool == null) 
            {
                MinLenStickPic.Visible = false; return;
            }

            decimal minWkLen = tool.MinLength;

            // MinLength is formatted into MinLenLab through the shared decimal formatter before
            // GetEmax runs.
            myFunctionModel.SetDecimalFormat(MinLenLab, minWkLen);

            GetEmax();

            // The length-against-minimum comparison is delegated to myFunctionModel; a true result
            // leaves the sticker visible and stops here.
            if (myFunctionModel.TlLenLessThanMinLen(tool.Length, minWkLen))
            {
                MinLenStickPic.Visible = true;
                return;
            }
            MinLenStickPic.Visible = false;
        }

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
        /// Switches only the description, alias, status and minimum-length controls to the crash
        /// layout and shows the crash tolerance label. Every other control keeps its current
        /// visibility.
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
        /// Returns true when CMTlLockHd has at least one row pairing the given CMTlID with ToolID.
        /// The count comes back from SelectOneField against the ConnStrTWMDB connection.
        /// </summary>
        private bool ChkCMTlLocked(string CMTlID, string MstHdID)
        {
            StringBuilder chkSql = new StringBuilder();
            chkSql.Append("SELECT COUNT(*) FROM [dbo].[");
            chkSql.Append("CMTlLockHd");
            chkSql.Append("] WHERE [CMTlID]= '");
            // A null ID is treated as an empty string. Single quotes are doubled so the value
            // stays inside the SQL literal, e.g. AB'1 becomes 'AB''1'.
            chkSql.Append((CMTlID ?? "").Replace("'", "''"));
            chkSql.Append("' AND [ToolID] ='");
            chkSql.Append((MstHdID ?? "").Replace("'", "''"));
            chkSql.Append("'");

            // The single field returned is converted to an int, and any count above zero counts as
            // locked.
            if (CaldeVo.Common.myConvertor.ToInt32(SQLFunctions.SelectOneField(chkSql.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Loads the sticker and background images from paths relative to the process's current
        /// directory. The version-specific set is picked by AdvancedVer, and the common images are
        /// loaded either way.
        /// </summary>
        private void GetImages()
        {
            try
            {
                // Each version also puts its own OK sticker and banner onto its own panels:
                // ConsumOKstk and ConsumBannerPanel here, AdvanOKStk and AdvanOkBanner in the
                // other branch.
                if (myStaticVar.AdvancedVer)
                {
                    imgTMLC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TML-C.jpg");
                    imgTMDC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMD-C.jpg");
                    imgTMComAssmLC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMComAssL-C.jpg");
                    imgTMComAssmDC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMComAssD-C.jpg");
                    imgTMASsendC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMASsnd-C.jpg");
                    imgTMsndC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMsnd-C.jpg");
                    imgTMLDC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMLD-C.jpg");
                    imgTMASamC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMASam-C.jpg");
                    imgTMASC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMAS-C.jpg");
                    imgTMC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TM-C.jpg");
                    imgCRASHC = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CRASH-C.jpg");
                    imgTMASstk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMAS-Stk.jpg");
                    ConsumOKstk.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\ConsOK-Stk.jpg");
                    ConsumBannerPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\ConsOK-BN.jpg");
                }
                else
                {
                    imgTMLB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TML-B.jpg");
                    imgTMDB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMD-B.jpg");
                    imgTMComAssmLB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMComAssL-B.jpg");
                    imgTMComAssmDB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMComAssD-B.jpg");
                    imgTMASsendB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMASsnd-B.jpg");
                    imgTMsndB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMsnd-B.jpg");
                    imgTMLDB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMLD-B.jpg");
                    imgTMASamB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMASam-B.jpg");
                    imgTMASB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMAS-B.jpg");
                    imgTMB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TM-B.jpg");
                    imgCRASHB = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CRASH-B.jpg");
                    // imgTMASstk is shared by both branches, so only the file it comes from
                    // depends on the version.
                    imgTMASstk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TMAS-B-Stk.jpg");
                    AdvanOKStk.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AdvanOK-Stk.jpg");
                    AdvanOkBanner.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AdvanOK-BN.jpg");
                }

                // Loaded in both versions. The smart-tool OK sticker comes from the ZenvaTo
                // picture folder rather than ToolStatus.
                imgBNSTstk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BNST-Stk.jpg");
                imgcomstk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\comstk.jpg");
                imgPROFhld3Stk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhld3-Stk.jpg");
                imgPROFhld4Stk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhld4-Stk.jpg");
                imgDSTBN = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\DST-BN.jpg");
                imgWOIStk = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\WOI-Stk.jpg");
                imgMinLenStick = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MinLenStick.jpg");
                imgSmtOKStk = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTOk-Stk.jpg");
            }
            catch (Exception ex)
            {
                // The first failing load stops the rest, so images assigned before it stay set and
                // later fields remain null.
                MsgLab.Text = ex.Message;
            }
        }
    }
}
