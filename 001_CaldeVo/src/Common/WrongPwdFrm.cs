/*
 * Shows a picture dialog whose image depends on the id passed in, and treats two regions of it,
 * RectArray[2] and RectArray[3], as buttons. Clicking region 2 closes the dialog when its owner is
 * a LoginFrm and otherwise calls ExitFn; region 3 only closes it. Moving the mouse over either
 * region switches to a hand cursor, and a double-click outside them minimizes the window. Each
 * handler shows any exception text in MsgLab instead of rethrowing.
 */
using System;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    public partial class WrongPwdFrm : PadBaseForm
    {
        string id = "";
        public WrongPwdFrm(string id)
            : base()
        {
            InitializeComponent();
            this.id = id;
        }
        void SetBackGroundPic()
        {
            try
            {
                // The match is exact and case-sensitive; any other id, including an empty one,
                // gets the UPASSX image.
                if (id == "Master")
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\MPASSX.jpg");
                else
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\UPASSX.jpg");
            }
            catch (Exception ee) { MsgLab.Text = ee.Message; }
        }

        private void WrongPwdFrm_Load(object sender, EventArgs e)
        {
            //WrongPwdFrm_Load(object sender, EventArgs)
            //函数为消息框Load时的响应函数，在此函数中调用SetBackGroundPic函数，设定窗体上背景图画 在界面上的位置。
            try
            {
                SetBackGroundPic();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void WrongPwdFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[2].IsInside(x, y))
                {
                    // The owner is compared by type name, so only a form whose runtime type is
                    // named LoginFrm takes the close path.
                    if (this.Owner.GetType().Name == typeof(LoginFrm).Name)
                        this.Close();
                    else
                        ExitFn();
                }
                else if (RectArray[3].IsInside(x, y))
                {
                    this.Close();
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void WrongPwdFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            { 
                int x,y ;
                // MouseEventArgs already carries client coordinates, so no conversion through
                // GetCursoXY is needed here.
                x = e.X;
                y = e.Y;
                if (RectArray[2].IsInside(x, y) || RectArray[3].IsInside(x, y))
                { 
                    myFunctionModel.SetHandCursor(this);
                }
                else
                { 
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void WrongPwdFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[2].IsInside(x, y) || RectArray[3].IsInside(x, y))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
    }
}
