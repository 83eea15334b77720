/*
 * Shows up to eight machines, starting at the base class's FirstMNo, and lets the user unload the
 * unlocked tools from one of them. On load, each occupied slot gets a marker picture when the
 * MachinePocket table holds a tool number above zero with Fix 'False' for that machine's CNCID. A
 * click in slot region RectArray[12] to [19] maps to machine FirstMNo to FirstMNo+7 and runs
 * readiness and run-state checks; only a ready, stopped machine reaches the warning dialog.
 * Confirming it either opens ResetAllTl007Frm or unloads, saves and opens PrintFrm directly, then
 * closes this form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Settings;
using CaldeVo;
using CaldeVo.Common;
using System.Management;

namespace CaldeVo.Settings
{
    public partial class MTUFrm : MachSelBaseFrm
    {
        public MTUFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0x02000000 is the Win32 extended style that paints all child controls bottom-to-top with
        /// double buffering, which cuts flicker from the transparent pictures layered over the
        /// background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        private void MTUFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // One Image object is loaded once and shared by all eight pictures.
                Image img = myGetImage.GetImage(@".\TW-Pictures\Common\NrT2-Stk.jpg");
                TlInMachPic1.BackgroundImage = img;
                TlInMachPic2.BackgroundImage = img;
                TlInMachPic3.BackgroundImage = img;
                TlInMachPic4.BackgroundImage = img;
                TlInMachPic5.BackgroundImage = img;
                TlInMachPic6.BackgroundImage = img;
                TlInMachPic7.BackgroundImage = img;
                TlInMachPic8.BackgroundImage = img;

                // All markers start hidden; SetNrtStk2Visible changes a picture only for slots
                // whose label has text, so empty slots stay hidden.
                TlInMachPic1.Visible = false;
                TlInMachPic2.Visible = false;
                TlInMachPic3.Visible = false;
                TlInMachPic4.Visible = false;
                TlInMachPic5.Visible = false;
                TlInMachPic6.Visible = false;
                TlInMachPic7.Visible = false;
                TlInMachPic8.Visible = false;

                SetNrtStk2Visible(FirstMNo, TlInMachPic1);
                SetNrtStk2Visible(FirstMNo + 1, TlInMachPic2);
                SetNrtStk2Visible(FirstMNo + 2, TlInMachPic3);
                SetNrtStk2Visible(FirstMNo + 3, TlInMachPic4);
                SetNrtStk2Visible(FirstMNo + 4, TlInMachPic5);
                SetNrtStk2Visible(FirstMNo + 5, TlInMachPic6);
                SetNrtStk2Visible(FirstMNo + 6, TlInMachPic7);
                SetNrtStk2Visible(FirstMNo + 7, TlInMachPic8);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs even when a marker check throws, so the form always gets MTU-C.jpg,
                // replacing the designer's resource image.
                SetBkgImage();
            }
        }

        /// <summary>
        /// machNo - 1 - (FirstMNo - 1) reduces to machNo - FirstMNo, the slot index 0 to 7, while
        /// machine[] is indexed by machNo - 1. Example: FirstMNo 9 and machNo 11 read
        /// MNoLabArray[2] and machine[10].
        /// </summary>
        private void SetNrtStk2Visible(int machNo,PictureBox picBox)
        {
            if (MNoLabArray[machNo - 1 - (FirstMNo-1)].Text != "")
            {
                string mid = TWformObject.Instance.machine[machNo - 1].CNCID.ToString();
                // One database query per occupied slot, run on the UI thread during load.
                if (ChkTlInMach(mid))
                {
                    picBox.Visible = true;
                }
                else
                {
                    picBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same checks and outcome as UnLoadMachEvent: an empty slot label does nothing, an unready
        /// machine gets a setup message, a running machine gets a stop request, and only a ready,
        /// stopped machine reaches UnloadTlWarning.
        /// </summary>
        private void ChkNotFixTlInMach(int MachNo)
        {
            if (MNoLabArray[MachNo - 1 - (FirstMNo-1)].Text!="")
            {
                if (CaldeVo.Common.myFunctionModel.ChkMachReady(MachNo))
                {
                    if (!TWformObject.Instance.machine[MachNo - 1].RunOn)
                    {
                        UnloadTlWarning(MachNo);
                    }
                    else
                    {
                        MsgLab.Text = "Please turn off machine ["+myStaticVar.MachTlTypeChosen+MachNo.ToString()+"] first!";
                    }
                }
                else
                {
                    // AdvancedVer only changes which list of required settings the message names.
                    if (myStaticVar.AdvancedVer)
                    {
                        MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!";
                    }
                    else
                    {
                        MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!";
                    }
                }
            }
        }

        private void SetBkgImage()
        {
            this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\MTU-C.jpg");
        }

        /// <summary>
        /// Asks for confirmation first; any answer other than Yes just disposes the warning and
        /// leaves this form open. On Yes this form closes after the work in both editions.
        /// </summary>
        private void UnloadTlWarning(int MachNo)
        {
            WarnForm wfrm = new WarnForm("MTUNotFixedTl");
            wfrm.ShowDialog(this);
            if (wfrm.dialogResult == DialogResult.Yes)
            {
                if (myStaticVar.AdvancedVer)
                {
                    // Advanced edition: the work is left to ResetAllTl007Frm shown modally, which
                    // is disposed before this form closes.
                    ResetAllTl007Frm mtu = new ResetAllTl007Frm(MachNo);
                    mtu.ShowDialog(this);
                    mtu.Dispose();

                    this.Close();
                    wfrm.Dispose();
                }
                else
                {
                    // Basic edition: the same class is used without being shown, calling
                    // UnloadAndTerminateJob and then SaveFileContent; the file named by
                    // PrintSetupFileName under C:\SAM\Files is then opened in PrintFrm.
                    ResetAllTl007Frm mtu = new ResetAllTl007Frm(MachNo);
                    mtu.UnloadAndTerminateJob();
                    mtu.SaveFileContent();
                    string fn = myFunctionModel.PrintSetupFileName(MachNo);
                    string ffn = @"C:\SAM\Files\" + fn;
                    PrintFrm prt = new PrintFrm(ffn);
                    prt.ShowDialog(this);

                    this.Close();
                    wfrm.Dispose();
                }
            }
            else
            {
                wfrm.Dispose();
            }
        }

        private void UnLoadMachEvent(int MachNo)
        {
            if (MNoLabArray[MachNo - 1 - (FirstMNo-1)].Text != "")
            {
                // Readiness is checked before RunOn, so an unready machine gets the setup message
                // even while running.
                if (CaldeVo.Common.myFunctionModel.ChkMachReady(MachNo))
                {
                    if (!TWformObject.Instance.machine[MachNo - 1].RunOn)
                    {
                        UnloadTlWarning(MachNo);
                    }
                    else
                    {
                        MsgLab.Text = "Please turn off machine [" + myStaticVar.MachTlTypeChosen + MachNo.ToString() + "] first!";
                    }
                }
                else
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!";
                    }
                    else
                    {
                        MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!";
                    }
                }
            }
        }

        private void MTUFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Only the first matching region acts. RectArray[3] closes and names SetMainFrm as
                // the next form; regions 12 to 19 map in order to machines FirstMNo to FirstMNo+7,
                // so with FirstMNo 9 a click in RectArray[14] handles machine 11.
                if (RectArray[3].IsInside(x, y))
                {
                    TWformObject.Run = typeof(SetMainFrm).Name;

                    this.Close();
                }
                else
                    if (RectArray[12].IsInside(x, y))
                    {
                        UnLoadMachEvent(FirstMNo);
                    }
                    else
                        if (RectArray[13].IsInside(x, y))
                        {
                            UnLoadMachEvent(FirstMNo + 1);
                        }
                        else
                            if (RectArray[14].IsInside(x, y))
                            {
                                UnLoadMachEvent(FirstMNo + 2);
                            }
                            else
                                if (RectArray[15].IsInside(x, y))
                                {
                                    UnLoadMachEvent(FirstMNo + 3);
                                }
                                else
                                    if (RectArray[16].IsInside(x, y))
                                    {
                                        UnLoadMachEvent(FirstMNo + 4);
                                    }
                                    else
                                        if (RectArray[17].IsInside(x, y))
                                        {
                                            UnLoadMachEvent(FirstMNo + 5);
                                        }
                                        else
                                            if (RectArray[18].IsInside(x, y))
                                            {
                                                UnLoadMachEvent(FirstMNo + 6);
                                            }
                                            else
                                                if (RectArray[19].IsInside(x, y))
                                                {
                                                    UnLoadMachEvent(FirstMNo + 7);
                                                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ShowTips()
        {
            CaldeVo.Common.myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to remove all unlocked tools from this machine to tool wall");
        }

        private void MTUFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x, y;
                x = e.X; y = e.Y;
                // This form's regions are tested before the base handler, so RectArray[3], slots
                // 12 to 19 and RectArray[1] get this form's cursor and tooltip; any other point
                // falls through to MachSelBaseFrmMouseMove.
                if (RectArray[3].IsInside(x, y))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                }
                else
                    if (RectArray[12].IsInside(x, y) || RectArray[13].IsInside(x, y) || RectArray[14].IsInside(x, y)
                        || RectArray[15].IsInside(x, y) || RectArray[16].IsInside(x, y) || RectArray[17].IsInside(x, y)
                        || RectArray[18].IsInside(x, y) || RectArray[19].IsInside(x, y))
                    {
                        // The tooltip call repeats on every mouse move over a slot region.
                        ShowTips();
                        CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                    }
                    else
                        if (RectArray[1].IsInside(x, y))
                        {
                            CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
                        }
                        else
                        {
                            MachSelBaseFrmMouseMove(x, y);
                        }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MTUFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Click fires before DoubleClick, so a double-click on an active region has
                // already been handled by MTUFrm_Click; returning keeps it from also minimising.
                // Regions 0 to 2 are excluded as well.
                if (RectArray[0].IsInside(x, y) ||
                    RectArray[1].IsInside(x, y) ||
                    RectArray[2].IsInside(x, y) ||
                    RectArray[3].IsInside(x, y) ||
                    RectArray[12].IsInside(x, y) ||
                    RectArray[13].IsInside(x, y) ||
                    RectArray[14].IsInside(x, y) ||
                    RectArray[15].IsInside(x, y) ||
                    RectArray[16].IsInside(x, y) ||
                    RectArray[17].IsInside(x, y) ||
                    RectArray[18].IsInside(x, y) ||
                    RectArray[19].IsInside(x, y))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Overrides the base so all eight machine on/off buttons stay hidden on this screen; the
        /// loop expects MachBttnArray to hold at least eight entries.
        /// </summary>
        protected override void SetMachOnOffBttnVisibleOrNot()
        {
            for (int i = 0; i < 8; i++)
            {
                MachBttnArray[i].Visible = false;
            }
        }

        private bool ChkTlInMach(string MID)
        {
            // Builds a query for pocket rows on this CNCID with a tool number above zero and Fix
            // equal to 'False'. A null MID becomes empty and each single quote is doubled, so the
            // ID stays inside the quoted literal.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [ToolNum] FROM [dbo].[");
            sb.Append("MachinePocket");
            sb.Append("] WHERE [ToolNum]>0 AND [Fix] ='False' AND [CNCID] ='");
            sb.Append((MID ?? string.Empty).Replace("'", "''"));
            sb.Append("'");
            // The boolean from SQLFunctions.ChkTrueFalse is returned unchanged; SetNrtStk2Visible
            // shows the marker when it is true.
            if (SQLFunctions.ChkTrueFalse(sb.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
