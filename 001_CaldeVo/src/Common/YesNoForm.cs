/*
 * Asks a yes/no question through a picture dialog. The static Show opens a modal instance; Rect0
 * sets Yes and Rect1 sets No before closing, and Show returns that value. The constructor is
 * private, so Show is the only way in.
 */
using System;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    public partial class YesNoForm : my2BttnFrm
    {
        private YesNoForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This result is static and shared by every instance. A dialog closed without either
        /// button returns DialogResult.No.
        /// </summary>
        static DialogResult result;
        public static DialogResult Show()
        {
            // Resetting here keeps a Yes from an earlier dialog from leaking into this one.
            result = DialogResult.No;
            YesNoForm myForm = new YesNoForm();
            myForm.ShowDialog();
            // ShowDialog does not dispose the form on close, so it is disposed here before the
            // result is returned.
            myForm.Dispose();
            return result;
        }

        protected override void SetBackGroundPic()
        {
            this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\YesNo.jpg");
        }
        protected override void Rect0ClickFN()
        {
            try
            {
                // The base handler runs first, then the shared result is set before Close so Show
                // sees it.
                base.Rect0ClickFN();
                result = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        protected override void Rect1ClickFN()
        {
            try
            {
                base.Rect1ClickFN();
                result = DialogResult.No;
                this.Close();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        protected override void Rect0MouseMove()
        {
            try
            {
                base.Rect0MouseMove();
                myFunctionModel.SetHandCursor(this);
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        protected override void Rect1MouseMove()
        {
            try
            {
                base.Rect1MouseMove();
                myFunctionModel.SetHandCursor(this);
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

    }
}
