using System;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Settings;

namespace CaldeVo.ToolTransfer
{
    /// <summary>
    /// Read-only view of the tools in a machine, for a user without the tool-transfer right or a
    /// machine that is running (TlTranMainFrm). TTBaseFrm loads the pockets of TTBaseFrm.MachNo;
    /// touching the machine number opens the tool-changer view (TlChangerFrm, which reads this
    /// form's pocket list when its owner is a ViewTlInMach). RectArray: 1 help, 2 exit, 3 return,
    /// 4/12 pocket up/down (held), 19 tray shop (MarketFrm).
    /// </summary>
    public class ViewTlInMach : TTBaseFrm
    {
        private int PnFrmSAM = -1;
        /// <summary>True when a form opened it as a dialog rather than the form loop.</summary>
        private bool IsDialog;

        /// <summary>Run by the form loop after TlTranMainFrm set TTBaseFrm.MachNo.</summary>
        public ViewTlInMach()
        {
            this.Name = "ViewTlInMach";
            this.Text = "ViewTlInMach";
            this.Load += new EventHandler(this.ViewTlInMach_Load);
            this.Click += new EventHandler(this.ViewTlInMach_Click);
            this.MouseMove += new MouseEventHandler(this.ViewTlInMach_MouseMove);
        }

        /// <param name="machNo">machine (1-based)</param>
        /// <param name="pnFrmSAM">pocket to show first (1-based), or -1</param>
        public ViewTlInMach(int machNo, int pnFrmSAM)
            : this()
        {
            TTBaseFrm.MachNo = machNo;
            this.PnFrmSAM = pnFrmSAM;
            this.IsDialog = true;
        }

        #region Load
        /// <summary>Runs after TTBaseFrm's Load has filled the pockets.</summary>
        private void ViewTlInMach_Load(object sender, EventArgs e)
        {
            try
            {
                if (dgv1.RowCount > 0)
                {
                    if (PnFrmSAM > 0 && PnFrmSAM <= dgv1.RowCount)
                    {
                        dgv1.CurrentCell = dgv1[1, PnFrmSAM - 1];
                    }
                    ChangeRowBkColor();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTView-C.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }
        #endregion

        #region Touch
        private void ViewTlInMach_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                {
                    if (IsDialog)
                        ReturnFn();
                    else
                        ReturnFn(typeof(TlTranMainFrm).Name);
                }
                else if (RectArray[19].IsInside(x, y))
                {
                    MarketFrm.CallClassType = GetType().Name;
                    ShowDialogForm(new MarketFrm());
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ViewTlInMach_MouseMove(object sender, MouseEventArgs e)
        {
            int[] active = { 1, 2, 3, 4, 12, 19 };
            foreach (int i in active)
            {
                if (RectArray[i].IsInside(e.X, e.Y))
                {
                    myFunctionModel.SetHandCursor(this);
                    return;
                }
            }
            myFunctionModel.SetArrowCursor(this);
        }

        /// <summary>The tool-changer view of this machine; its pocket comes back as the current row.</summary>
        protected override void MachineNo_Click(object sender, EventArgs e)
        {
            try
            {
                base.MachineNo_Click(sender, e);
                TlChangerFrm frm = new TlChangerFrm(OldCurrentRow);
                Hide();
                frm.ShowDialog(this);
                if (frm.Exit)
                {
                    frm.Dispose();
                    ExitFn();
                    return;
                }
                Show();
                dgv1.CurrentCell = dgv1[1, frm.CurrentRow];
                frm.Dispose();
                ChangeRowBkColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
    }
}
