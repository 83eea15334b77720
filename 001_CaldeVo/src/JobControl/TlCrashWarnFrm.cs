using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Yes/No warning shown while tools are placed or moved between machines. The kind picks the
    /// picture and the text; msg is the detail the caller passes (pocket pairs, the "M3T12" status
    /// of a tool in another machine, the machine to go back to, or the job folder).
    /// </summary>
    public class TlCrashWarnFrm : my2BttnFrm
    {
        private string kind;
        private bool yes;
        private Label WarnLab;

        private TlCrashWarnFrm(string kind, string msg)
        {
            InitializeComponent();
            this.kind = kind;
            WarnLab.Text = GetWarnText(kind, msg);
        }

        /// <summary>
        /// True when the user touched Yes. "SAMTransfTlBack" is only a reminder, so both areas
        /// close it and it always returns true.
        /// </summary>
        public static bool Show(string kind, string msg)
        {
            TlCrashWarnFrm myForm = new TlCrashWarnFrm(kind, msg);
            myForm.ShowDialog();
            bool ret = myForm.yes || kind == "SAMTransfTlBack";
            myForm.Dispose();
            return ret;
        }

        private static string GetWarnText(string kind, string msg)
        {
            switch (kind)
            {
                case "TlCrash":
                    return "Tools in pockets " + msg + " may crash into each other! Continue?";
                case "SAMjobSetupTransfTl":
                    // msg is "M<machine>T<tool>", e.g. "M3T12".
                    return "The tool is in another machine (" + msg + "). Take it from that machine?";
                case "SAMTransfTlBack":
                    return "Tool transfer done. Go back to machine " + msg + " to go on with its job setup.";
                case "SmartTlTerminateSAMJob":
                    return "Machine has the job [" + msg + "] set up. Terminate it to run the smart job?";
                default:
                    return msg;
            }
        }

        protected override void SetBackGroundPic()
        {
            try
            {
                switch (kind)
                {
                    case "TlCrash":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TlCrash-Stk.jpg");
                        break;
                    case "SAMjobSetupTransfTl":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TlInMach-Stk.jpg");
                        break;
                    case "SAMTransfTlBack":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TlBack-Stk.jpg");
                        break;
                    case "SmartTlTerminateSAMJob":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\TermSAM-Stk.jpg");
                        break;
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        protected override void Rect0ClickFN()
        {
            yes = true;
            Close();
        }

        protected override void Rect1ClickFN()
        {
            yes = false;
            Close();
        }

        protected override void Rect0MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        protected override void Rect1MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void InitializeComponent()
        {
            this.WarnLab = new Label();
            this.SuspendLayout();
            this.WarnLab.BackColor = Color.Transparent;
            this.WarnLab.Font = new Font("Microsoft Sans Serif", 12F);
            this.WarnLab.Location = new Point(12, 130);
            this.WarnLab.Size = new Size(266, 190);
            this.WarnLab.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.WarnLab);
            this.Name = "TlCrashWarnFrm";
            this.Text = "TlCrashWarnFrm";
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
        }
    }
}
