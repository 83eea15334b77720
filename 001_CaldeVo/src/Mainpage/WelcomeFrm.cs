using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Settings;

namespace CaldeVo.Mainpage
{
    /// <summary>
    /// First-time setup, logged in as Master (Disclaimer loads the user): master password
    /// (MasterAccount), company name and address (AddressEdit) and units (ImperMetric). Each of those
    /// screens sets its MiscBool flag and returns here; when all three are set, Next goes to LoginFrm.
    /// </summary>
    public class WelcomeFrm : my16BttnForm
    {
        /// <summary>MiscBool flags in the order of the buttons RectArray[4], [5], [6].</summary>
        private static readonly string[] Flags = { "ActMasterPwd", "ActCompName", "SetImperMetric" };
        private PictureBox[] DonePic = new PictureBox[3];
        private bool[] Done = new bool[3];

        public WelcomeFrm()
        {
            ClientSize = new Size(1024, 768);
            Name = "WelcomeFrm";
            Text = "WelcomeFrm";
            for (int i = 0; i < 3; i++)
            {
                // A check sticker on the button of each step already done.
                DonePic[i] = new PictureBox();
                DonePic[i].Location = new Point(RectArray[i + 4].frmLeft + 4, RectArray[i + 4].frmTop + 4);
                DonePic[i].Size = new Size(34, 23);
                DonePic[i].BackgroundImageLayout = ImageLayout.Stretch;
                DonePic[i].Visible = false;
                Controls.Add(DonePic[i]);
            }
            Load += new EventHandler(WelcomeFrm_Load);
            Click += new EventHandler(WelcomeFrm_Click);
            MouseMove += new MouseEventHandler(WelcomeFrm_MouseMove);
        }

        private void WelcomeFrm_Load(object sender, EventArgs e)
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\WELCOME.jpg");
                for (int i = 0; i < 3; i++)
                {
                    Done[i] = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", Flags[i]), myStaticVar.ConnStrTWMDB));
                    DonePic[i].BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\check - sticker.jpg");
                    DonePic[i].Visible = Done[i];
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WelcomeFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    if (Done[0] && Done[1] && Done[2])
                    {
                        TWformObject.Run = typeof(LoginFrm).Name;
                        Close();
                    }
                    else
                        MsgLab.Text = "Please set the master password, the company address and the unit type first!";
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    myFunctionModel.Help(GetType().Name, this);
                }
                else if (RectArray[2].IsInside(x, y))
                {
                    ExitProg();
                }
                else if (RectArray[4].IsInside(x, y))
                {
                    MasterAccount.CallClassType = GetType().Name;
                    TWformObject.Run = typeof(MasterAccount).Name;
                    Close();
                }
                else if (RectArray[5].IsInside(x, y))
                {
                    AddressEdit.CallClassType = GetType().Name;
                    TWformObject.Run = typeof(AddressEdit).Name;
                    Close();
                }
                else if (RectArray[6].IsInside(x, y))
                {
                    ImperMetric.CallClassType = GetType().Name;
                    TWformObject.Run = typeof(ImperMetric).Name;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WelcomeFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                bool hand = false;
                foreach (int i in new int[] { 0, 1, 2, 4, 5, 6 })
                    hand |= RectArray[i].IsInside(e.X, e.Y);
                if (hand) myFunctionModel.SetHandCursor(this);
                else myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
