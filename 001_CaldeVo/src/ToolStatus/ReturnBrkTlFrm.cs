using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Shown while a tool assembly is broken up: the common or bin tool taken out of the holder must
    /// go back to its own place, the common-tool wall slot or its bin. The sticker shows the tool's
    /// picture and where it goes; its single button closes it.
    /// </summary>
    public class ReturnBrkTlFrm : my2BttnFrm
    {
        private string AsgndTlID;
        private Label WhereLab;
        private PictureBox TlPic;

        /// <param name="asgndTlID">the assembled tool, "C&lt;n&gt;" for a common tool or "BT&lt;n&gt;" for a bin tool</param>
        public ReturnBrkTlFrm(string asgndTlID)
        {
            this.AsgndTlID = asgndTlID;
            this.TlPic = new PictureBox();
            this.TlPic.BackgroundImageLayout = ImageLayout.Zoom;
            this.TlPic.Location = new Point(12, 12);
            this.TlPic.Size = new Size(130, 130);
            this.WhereLab = new Label();
            this.WhereLab.BackColor = Color.White;
            this.WhereLab.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.WhereLab.Location = new Point(12, 160);
            this.WhereLab.Size = new Size(260, 150);
            this.Controls.Add(this.TlPic);
            this.Controls.Add(this.WhereLab);
            this.Name = "ReturnBrkTlFrm";
            this.Text = "ReturnBrkTlFrm";
        }

        #region <Functions>
        protected override void SetBackGroundPic()
        {
            base.SetBackGroundPic();
            string picture;
            if (AsgndTlID.StartsWith("BT"))
            {
                picture = new BinTool(AsgndTlID).Picture;
                WhereLab.Text = "Return bin tool [" + AsgndTlID + "] to its bin!";
            }
            else
            {
                int tn = myConvertor.ToInt32(AsgndTlID.Substring(1));
                picture = TWformObject.Instance.comTool[tn - 1].Picture;
                WhereLab.Text = "Return common tool [" + AsgndTlID + "] to slot " + tn + " of the common tool wall!";
            }
            if (picture != "")
            {
                myGetImage.GetTlBackgroundImage(TlPic, myFunctionModel.GetTlImgPath(picture), MsgLab);
            }
            this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\RtnBrk-Stk.jpg");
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
