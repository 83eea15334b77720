/*
 * Asks a yes/no question through a smaller picture dialog, with the picture chosen by a callID
 * string. Each static Show overload sets a default result, builds a modal instance with the
 * matching private constructor, waits for it to close and returns the shared static result. One
 * constructor keeps the From/To labels visible and fills them at load; the other two hide them,
 * and one of those also places a message in MsgLab. Rect0 answers Yes and Rect1 answers No, except
 * that Rect0 does nothing for "ProgCorrupted".
 */
using System;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    public partial class YesNoSmalFrm : my2BttnFrm
    {
        /// <summary>
        /// Both values stay empty unless the three-argument constructor sets them; they reach
        /// label3 and label4 only in the Load handler.
        /// </summary>
        private string oripn = "";
        private string newpn = "";
        string CallID = "";
        /// <summary>
        /// The only constructor that leaves label1 to label4 visible, so the From and To values are
        /// shown.
        /// </summary>
        private YesNoSmalFrm(string callID, string oripn, string newpn)
            : base()
        {
            InitializeComponent();
            this.oripn = oripn;
            this.newpn = newpn;
            this.CallID = callID;
        }
        private YesNoSmalFrm(string callID)
            : base()
        {
            InitializeComponent();
            // With the labels hidden, the Load handler still writes the empty oripn and newpn into
            // them, which shows nothing.
            label1.Visible = false; label2.Visible = false; label3.Visible = false; label4.Visible = false;
            this.CallID = callID;
        }
        private YesNoSmalFrm(string callID, string msg)
            : base()
        {
            InitializeComponent();
            label1.Visible = false; label2.Visible = false; label3.Visible = false; label4.Visible = false;
            this.CallID = callID;
            // The message goes into MsgLab, the same label the handlers use to show exception
            // text.
            this.MsgLab.Text = msg;
        }

        /// <summary>
        /// Shared across every call and dialog and set to No before each dialog. Closing without a
        /// button returns No, or None for the prompts whose No answer goes ahead.
        /// </summary>
        static DialogResult result;
        public static DialogResult Show(string callID)
        {
            // Example: Show("TurnOffAdvanced") returns No if closed by Rect1, Yes if closed by
            // Rect0, and None if closed any other way. Show("ExitProgram") closed any other way
            // returns No.
            result = (callID == "RtnAllNtRtndTools" || callID == "TurnOffAdvanced") ? DialogResult.None : DialogResult.No;
            YesNoSmalFrm myForm = new YesNoSmalFrm(callID);
            myForm.ShowDialog();
            myForm.Dispose();
            return result;
        }
        public static DialogResult Show(string callID, string oripn, string newpn)
        {
            // These two overloads always default to No, whatever the callID.
            result = DialogResult.No;
            YesNoSmalFrm myForm = new YesNoSmalFrm(callID, oripn, newpn);
            myForm.ShowDialog();
            myForm.Dispose();
            return result;
        }
        public static DialogResult Show(string callID, string msg)
        {
            result = DialogResult.No;
            YesNoSmalFrm myForm = new YesNoSmalFrm(callID, msg);
            myForm.ShowDialog();
            myForm.Dispose();
            return result;
        }

        protected override void SetBackGroundPic()
        {
            try
            {
                // A callID with no case here leaves BackgroundImage as it was. A failure while
                // loading a picture is shown in MsgLab rather than thrown.
                switch (this.CallID)
                {
                    case "SinglepktlocChg":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\PL-Stk.jpg");  //	是否确定单个刀位改变？
                        break;
                    case "DelMvMastTlCMTl":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TDEL-Stk.jpg");		//本刀及其子刀 共5把刀，确定要删除吗？
                        break;  
                    case "MinimizeWindow":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\MI-Stk.jpg");//mi-stk // Minimize window?
                        break;
                    case "TransOK":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TRANS-Stk.jpg");
                        break;
                    case "ProgCorrupted":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\COR-Stk.jpg");//cor-stk
                        break;
                    case "ReturnTlToTW":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TIW-Stk.jpg");//tiw-stk
                        break;
                    case "HasBINTlForAliasTl":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\XBIN-Stk.jpg");//XBIN-stk
                        break;
                    case "CreateMasterOrAlias":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MAl-Stk.jpg");//MAl-stk
                        break;
                    case "ChangeHdImage":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF2-Stk.jpg");
                        break;
                    case "BrkAsmblReleaseExtProf":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF7-Stk.jpg");//PROF7-Stk
                        break;
                    case "ChgDiaDelTlProf":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF8-Stk.jpg");//PROF8-Stk
                        break;
                    case "DeleteItem":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\OCLout-Stk.jpg");//OCLout-Stk
                        break;
                    case "ExternalSubProgram":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\Subrout-Stk.jpg");//Subrout-Stk
                        break;
                    case "CreateTWigFile":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\CTWig-Stk.jpg");//CTWig-Stk
                        break;
                    case "UninstallTlNoUseInMach":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\UUr-Stk.jpg");//UUr-Stk
                        break;
                    case "SaveTWIGcode":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\CTWig2-Stk.jpg");//CTWig2-Stk
                        break;
                    case "ExitProgram":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Clos-Stk.jpg");//Clos-Stk
                        break;
                    case "DownLoadSQL":
                            this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SQL-Stk.jpg");
                        break;
                    case "RtnAllNtRtndTools":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\PROF10-Stk.jpg");
                        break;
                    case "SharpenTool":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF11-Stk.jpg");
                        break;
                    case "SaveTlLifeForAllConsum":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF12-Stk.jpg");//PROF12-Stk
                        break;
                    case "TlInstallNotCompleted":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\Offs-Stk.jpg");//Offs-Stk
                        break;
                    case "TurnOnAdvanced":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ADVAN-Stk.jpg");//ADVAN-Stk
                        break;
                    case "TurnOffAdvanced":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ADVAN2-Stk.jpg");//ADVAN2-Stk
                        break;
                }
            }
            catch (Exception ee) { MsgLab.Text = ee.Message; }
        }
        private void YesNoSmalFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs after the constructor, so oripn and newpn are already set; the labels are
                // visible only if the three-argument constructor was used.
                this.label3.Text = oripn;
                this.label4.Text = newpn;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// For "ProgCorrupted", Rect0 does nothing, so No is the only way out. That keeps the
        /// result at No, also if the dialog is closed some other way.
        /// </summary>
        protected override void Rect0ClickFN()
        {

            // The base handler always runs, even for "ProgCorrupted", before the early return.
            base.Rect0ClickFN();
            if (CallID == "ProgCorrupted")
            {
                return;
            }
            // Set before Close so that Show, waiting in ShowDialog, returns Yes.
            result = DialogResult.Yes;
            this.Close();
        }
        protected override void Rect1ClickFN()
        {
            base.Rect1ClickFN();
            // No is set explicitly because for "RtnAllNtRtndTools" and "TurnOffAdvanced" the
            // default is None, not No.
            result = DialogResult.No;
            this.Close();

        }
        protected override void Rect0MouseMove()
        {
            base.Rect0MouseMove();
            // No hand cursor over Rect0 for "ProgCorrupted", in line with a click there doing
            // nothing.
            if (CallID == "ProgCorrupted")
            {
                return;
            }
            myFunctionModel.SetHandCursor(this);
        }
        protected override void Rect1MouseMove()
        {
            base.Rect1MouseMove();
            myFunctionModel.SetHandCursor(this);
        }
    }
}
