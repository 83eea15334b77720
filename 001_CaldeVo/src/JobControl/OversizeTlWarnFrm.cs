using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Warning that tools do not fit the machine, so they cannot be placed:
    /// "OversizedTl" – diameter not below the pocket spacing of a random-access magazine;
    /// "TooLongTl" – longer than the machine's maximum tool length ("NST" names the non-system tool
    /// being edited). The tools are listed on the sticker; its single button closes it.
    /// </summary>
    public class OversizeTlWarnFrm : my2BttnFrm
    {
        private string kind;
        private Label WarnLab;

        /// <param name="kind">"OversizedTl"</param>
        /// <param name="tlNos">the tool numbers, ';'-separated</param>
        public OversizeTlWarnFrm(string kind, string tlNos)
        {
            Init(kind, "Oversized tool(s) [" + tlNos + "]: the diameter does not fit the pocket spacing of this machine!");
        }

        /// <param name="kind">"TooLongTl"</param>
        /// <param name="maxLen">the machine's maximum tool length</param>
        /// <param name="tlNos">the tool numbers, ';'-separated, or "NST"</param>
        public OversizeTlWarnFrm(string kind, decimal maxLen, string tlNos)
        {
            string tools = tlNos == "NST" ? "The non-system tool is" : "Tool(s) [" + tlNos + "] are";
            Init(kind, tools + " longer than the maximum tool length " + maxLen.ToString("0.0###") + " of this machine!");
        }

        private void Init(string kind, string msg)
        {
            this.kind = kind;
            this.WarnLab = new Label();
            this.WarnLab.BackColor = Color.White;
            this.WarnLab.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.WarnLab.Location = new Point(12, 140);
            this.WarnLab.Size = new Size(260, 180);
            this.WarnLab.Text = msg;
            this.Controls.Add(this.WarnLab);
            this.Name = "OversizeTlWarnFrm";
            this.Text = "OversizeTlWarnFrm";
        }

        #region <Functions>
        protected override void SetBackGroundPic()
        {
            base.SetBackGroundPic();
            if (kind == "OversizedTl")
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\OvrSz-Stk.jpg");
            else
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TooLong-Stk.jpg");
        }

        protected override void Rect1ClickFN()
        {
            base.Rect1ClickFN();
            this.Close();
        }

        protected override void Rect1MouseMove()
        {
            base.Rect1MouseMove();
            myFunctionModel.SetHandCursor(this);
        }
        #endregion
    }
}
