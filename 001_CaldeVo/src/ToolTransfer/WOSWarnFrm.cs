using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
    /// <summary>
    /// Reminder, while a tool goes into a machine whose offsets are not kept in the machine, that
    /// the tool carries wear offsets: the operator enters them in the machine's offset table. The
    /// sticker shows the tool and its length and diameter wear; its single button closes it.
    /// </summary>
    public class WOSWarnFrm : my2BttnFrm
    {
        private Label WearLab;

        public WOSWarnFrm(Tool tool)
        {
            this.WearLab = new Label();
            this.WearLab.BackColor = Color.White;
            this.WearLab.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.WearLab.Location = new Point(12, 140);
            this.WearLab.Size = new Size(260, 180);
            this.WearLab.Text = "Tool [" + myStaticVar.MachTlTypeChosen + tool.ToolNum + "] has wear offsets:\n"
                + "Length wear = " + tool.WearOSLen.ToString("0.0###") + "\nDiameter wear = " + tool.WearOSDia.ToString("0.0###")
                + "\nEnter them in the machine's offset table!";
            this.Controls.Add(this.WearLab);
            this.Name = "WOSWarnFrm";
            this.Text = "WOSWarnFrm";
        }

        #region <Functions>
        protected override void SetBackGroundPic()
        {
            base.SetBackGroundPic();
            this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\WOS-Stk.jpg");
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
