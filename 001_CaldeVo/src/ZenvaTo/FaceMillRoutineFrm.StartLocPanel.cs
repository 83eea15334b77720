using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillRoutineFrm : PadBaseForm
    {
        #region -- Event handler --
        private void CloseLab_Click(Object sender, EventArgs e) {
            StartLocPanel.Visible = false;
            ShapePanel.Visible = true;
        }
        #region -- MouseClick --
        private void SetUpMachTableXYClick(object sender, EventArgs e) {

            CleanUpMsg();
            if (TWformObject.Instance.user.UserType == "Master")
            {
                MachWkTableFrm mwf = new MachWkTableFrm(machine.MachNo);
                mwf.ShowDialog(this);
                mwf.Dispose();
                // 令加工坐標軸可以顯示...
                CheckMachHasCoordinatesMoveDir();
                IniStartLocPanelValue();

                ToChkMachHomePosSetup();

            } else
            {
                MsgLab.Text = "Only Master can setup machine home position!";
            }
        }

        #endregion
        #region -- X,Y Coordinates --
        private void SetXminusLoc()
        {
            XOnOffBttn.Visible = true;
            XOnOffBttn.Location = new System.Drawing.Point(258, 77);
        }

        private void SetXplusLoc()
        {
            XOnOffBttn.Visible = true;
            XOnOffBttn.Location = new System.Drawing.Point(227, 77);
        }
        private void SetYminusLoc()
        {
            YOnOffBttn.Visible = true;
            YOnOffBttn.Location = new System.Drawing.Point(108, 189);
        }

        private void SetYplusLoc()
        {
            YOnOffBttn.Visible = true;
            YOnOffBttn.Location = new System.Drawing.Point(81, 189);
        }
        private void SetDirectXLoc()
        {
            DirectOnOffBttn.Visible = true;
            DirectOnOffBttn.Location = new System.Drawing.Point(516, 169);
        }
        private void SetDirectYLoc()
        {
            DirectOnOffBttn.Visible = true;
            DirectOnOffBttn.Location = new System.Drawing.Point(572, 169);
        }
        #endregion

        #region -- private function --
        private void IniStartLocPanelValue()
        {
            // ~Step 1 檢查 機台能否設為起始點...
            if (!XCoordReadyF)
                XOnOffBttn.Visible = false;
            // 左右位置..
            else if (machine.Hminus)
            {
                SetXminusLoc();
            }
            else
            {
                SetXplusLoc();
            }

            // 前後位址...
            if (YCoordReadyF == false)
                YOnOffBttn.Visible = false;
            else if (machine.Vminus == true)
            {
                SetYminusLoc();
            }
            else
            {
                SetYplusLoc();
            }

            // 判斷z軸是否能PickUp is 機台 
            if (MoveUpDnReadyF == false)
            {
                DirectOnOffBttn.Visible = false;
            }
            else
            {
                DirectOnOffBttn.Visible = true;
                GetStartPtMoveDir();
                switch (moveDirection)
                {
                    case 0:
                        SetDirectXLoc();
                        break;
                    case 1:
                        SetDirectYLoc();
                        break;
                }
            }
        }

        private Boolean CheckMachHomeHasSetup()
        {
            if (XOnOffBttn.Visible == true && YOnOffBttn.Visible == true)
                return true;
            else
                return false;
        }


        #endregion

        #region -- Direction setup --

        private void DirectHLab_Click(Object sender, EventArgs e)
        {
            try {
                CleanUpMsg();
               
                if (IsMachHomePosSetup)
                {
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                              SQLFunctions.CmdUpdateOneVal("Machine", "MoveUpDn", "0", "CNCID", machine.CNCID));
                    SetDirectXLoc();
                    moveDirection = 0;
                    MsgLab.Text = "Saved!";
                }
                else
                {
                    MsgLab.Text = MsgMachHPos;
                }
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }
        private void DirectVLab_Click(Object sender, EventArgs e)
        {
            try {
                CleanUpMsg();
                if (IsMachHomePosSetup)
                {
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                              SQLFunctions.CmdUpdateOneVal("Machine", "MoveUpDn", "1", "CNCID", machine.CNCID));
                    SetDirectYLoc();
                    moveDirection = 1;
                    MsgLab.Text = "Saved!";
                }
                else
                {
                    MsgLab.Text = MsgMachHPos;
                }
               
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }

        #endregion
        #region -- sub Lab & inputbox --
        private void MinusStkLab_Click(Object sender, EventArgs e)
        {
            try {
                CleanUpMsg();
                Input("-");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }
        private void ZBoxEx3_TextChanged(Object sender, EventArgs e)
        {
            try {
                Decimal T3MxEmax = -1.0m;

                if (T3IsCMTlNoHd == true)
                {

                    if (comTool3 != null)
                    {
                        T3MxEmax = new EmaxHandler(comTool3).GetEmax();
                    }
                }
                else if (tool3 != null && tool3.TlHdAsmby == 2)
                {
                    CMTool mT = TWformObject.Instance.comTool[tool3.AsgndTn - 1];
                    T3MxEmax = new EmaxHandler(mT).GetEmax();
                }
                else if (tool3 != null)
                {
                    T3MxEmax = new EmaxHandler(tool3).GetEmax();
                }
                Decimal dpth = myConvertor.ToDecimal(ZBoxEx3.Text);
                if (T3MxEmax != -1.0m)
                {
                    if (dpth > T3MxEmax)
                    {
                        ZBoxEx3.Text = "";
                        MsgLab.Text = "The Emax of chamfer mill is " + T3MxEmax.ToString();
                    }
                    else
                    {
                        routineContent = GenRoutineFileContent();
                        UpdateSavePic();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }

        #endregion
        private void StartLocPanel_Click(Object sender, EventArgs e)
        {
            CleanUpMsg();
        }
        private void ShapePanel_Click(Object sender, EventArgs e)
        {
            CleanUpMsg();
        }
        #region -- Setup types --
        private void SqLab1_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                SetSQStkVis(SqLab1, SqStkLab1);
                routineContent = GenRoutineFileContent();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }
        private void SqLab2_TextChanged(Object sender, EventArgs e)
        {
            try
            {

                if (T1IsBinTlAssm) return;
                SetSQStkVis(SqLab2, SqStkLab2);
                routineContent = GenRoutineFileContent();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }
        private void SqLab3_TextChanged(Object sender, EventArgs e)
        {
            try {
                if (T1IsBinTlAssm) return;
                SetSQStkVis(SqLab3, SqStkLab3);
                routineContent = GenRoutineFileContent();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }

        private void SetSQStkVis(Label lb, Label stk)
        {
            if (lb.Text == "0")
            {
                stk.Visible = false;
            }
            else
            {
                stk.Visible = true;
            }
        }

        #endregion
        private void DTxtBox_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;
                TextBoxEx boxEx = sender as TextBoxEx;
                this.PartDia = myConvertor.ToDecimal(boxEx.Text);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            #if DEBUG
            MessageBox.Show(ex.Message);
            #endif
            }
        }

        #endregion

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
