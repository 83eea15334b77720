/*
 * Handles the controls of a face-mill routine form with up to three tool slots: a first face mill,
 * a second face mill and a chamfer mill. Slots 2 and 3 each hold either a Tool or a CMTool, chosen
 * by T2IsCMTlNoHd and T3IsCMTlNoHd. Tool dialogs and the material dialog feed RefreshFdSpdStkFn,
 * which fills the feed and speed labels and the Emax1–Emax3 fields. The cut-depth checks later
 * throw if the Emax they use is not above zero. Text edits update the part fields and derived
 * labels, and the chain Z1 → cut count and remainder follows. UpdateSavePic then compares the
 * current values with the stored ori* snapshots. Save writes diameter percents to the FMDiaPercent
 * table, and SaveRoutine writes an N1–N5 text file and refreshes the snapshot.
 */
#region using.....

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using CaldeVo.Common;
using CaldeVo.ToolStatus;
using CaldeVo.MachineStatus;

#endregion

namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillRoutineFrm : PadBaseForm
    {
        #region Click Picture

        /// <summary>
        /// Opens FaceMillSetFrm for slot 2, passing comTool2 when T2IsCMTlNoHd is set and tool2
        /// otherwise. When the dialog is not exited, it refreshes feed, speed and Emax for every
        /// slot, then reloads slot 2's diameter percent and data-missing label.
        /// </summary>
        private void TlPic2_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                FaceMillSetFrm faceMillTlSelFrm;
                if (this.T2IsCMTlNoHd)
                    faceMillTlSelFrm = new FaceMillSetFrm(this.comTool2, true);
                else
                    faceMillTlSelFrm = new FaceMillSetFrm(this.tool2, true);
                base.ShowDialogForm(faceMillTlSelFrm);
                // base.Exit is read after ShowDialogForm returns; when it is set, no label or
                // field is refreshed.
                if (!base.Exit)
                {
                    RefreshFdSpdStkFn();

                    // The diameter percent is keyed by comTool2.ToolID for a common tool, by
                    // AsgndTlID for TlHdAsmby 2 or 3, and by ToolID otherwise. Both out fields are
                    // overwritten, so any unsaved value typed into PercDiaBoxEx2 is replaced.
                    if (this.T2IsCMTlNoHd)
                        this.ShowDiaPercent(this.comTool2.ToolID, out this.oldDiaPercent2, out this.newDiaPercent2, this.PercDiaBoxEx2);
                    else if (this.tool2.TlHdAsmby == 2 || this.tool2.TlHdAsmby == 3)
                        this.ShowDiaPercent(this.tool2.AsgndTlID, out this.oldDiaPercent2, out this.newDiaPercent2, this.PercDiaBoxEx2);
                    else
                        this.ShowDiaPercent(this.tool2.ToolID, out this.oldDiaPercent2, out this.newDiaPercent2, this.PercDiaBoxEx2);
                    // RefreshFdSpdStkFn returns after slot 1 when T1IsBinTlAssm is set, so this
                    // call is what updates DataMissingLab2 in that case.
                    if (this.T2IsCMTlNoHd)
                        this.ShowSmtTlOkStk(this.comTool2, this.DataMissingLab2);
                    else
                        this.ShowSmtTlOkStk(this.tool2, this.DataMissingLab2);
                }//if (!Exit)
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens ChamferMillSetFrm for slot 3. The tool is comTool3 for a common tool; for
        /// TlHdAsmby 2 it is the shared common tool that tool3 is assigned to; otherwise it is
        /// tool3 itself. Unlike slots 1 and 2, no diameter percent is reloaded afterwards.
        /// </summary>
        private void TlPic3_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                ChamferMillSetFrm chamferMillSetFrm;
                if (this.T3IsCMTlNoHd)
                {
                    chamferMillSetFrm = new ChamferMillSetFrm(this.comTool3, true);
                }
                else if (this.tool3.TlHdAsmby == 2)
                {
                    // AsgndTn is treated as 1-based: AsgndTn 1 reads comTool[0]. A value of 0, or
                    // one past the end of the list, throws, and the catch shows the message in
                    // MsgLab.
                    CMTool chamferMill = TWformObject.Instance.comTool[this.tool3.AsgndTn - 1];
                    chamferMillSetFrm = new ChamferMillSetFrm(chamferMill, true);
                }
                else
                {
                    chamferMillSetFrm = new ChamferMillSetFrm(this.tool3, true);
                }
                base.ShowDialogForm(chamferMillSetFrm);

                if (!base.Exit)
                    RefreshFdSpdStkFn();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Slot 1 always holds a Tool, so there is no common-tool branch. Assemblies of type 2 or 3
        /// key their diameter percent by AsgndTlID, and all others by ToolID.
        /// </summary>
        private void TlPic1_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                FaceMillSetFrm faceMillTlSelFrm = new FaceMillSetFrm(this.tool1, true);
                base.ShowDialogForm(faceMillTlSelFrm);
                if (!base.Exit)
                {
                    RefreshFdSpdStkFn();
                    if (this.tool1.TlHdAsmby == 2 || this.tool1.TlHdAsmby == 3)
                        this.ShowDiaPercent(this.tool1.AsgndTlID, out this.oldDiaPercent1, out this.newDiaPercent1, this.PercDiaBoxEx1);
                    else
                        this.ShowDiaPercent(this.tool1.ToolID, out this.oldDiaPercent1, out this.newDiaPercent1, this.PercDiaBoxEx1);
                }//if (!Exit)
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region Material and Refresh

        /// <summary>
        /// Clicking the material label runs the material selection; any exception ends up in
        /// MsgLab.
        /// </summary>
        private void MaterialLabel_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                SelectMaterialFn();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //--------------------- select material button ----------------
        private void SelectMaterialFn()
        {
            // The material dialog opens at the form's location offset by (4, 90). Afterwards feed,
            // speed and Emax are recomputed. UpdateSavePic then compares oriMaterial with
            // myStaticVar.SelMaterialStr, so a changed material marks the routine as changed.
            Point mPt = this.Location;

            MtrlSelFrm mStalenessSetFrm;
            mStalenessSetFrm = new MtrlSelFrm(mPt.X + 4, this.Location.Y + 90);
            mStalenessSetFrm.ShowDialog(this);
            mStalenessSetFrm.Dispose();
            RefreshFdSpdStkFn();
            UpdateSavePic();
        }
        //--------------------- select material button ----------------//

        private void RefreshFdSpdStkFn()
        {
            // With a bin tool assembly in slot 1, only slot 1 is refreshed; Emax2 and Emax3 keep
            // whatever values they last had.
            if (this.T1IsBinTlAssm)
            {
                RfrshTlFdSpdFn(this.tool1, this.FeedLab1, this.SpeedLab1, out this.Emax1, this.DataMissingLab1);
                ShowEmaxLabVal();
                return;
            }

            // ShowEmaxLabVal runs right after Emax1 is assigned by the out parameter of the slot 1
            // refresh.
            RfrshTlFdSpdFn(this.tool1, this.FeedLab1, this.SpeedLab1, out this.Emax1, this.DataMissingLab1);
            ShowEmaxLabVal();

            // The slot 2 and slot 3 overloads are chosen by the common-tool flags, so the matching
            // tool field is read even when it is null.
            if (this.T2IsCMTlNoHd)
                RfrshTlFdSpdFn(this.comTool2, this.FeedLab2, this.SpeedLab2, out this.Emax2, this.DataMissingLab2);
            else
                RfrshTlFdSpdFn(this.tool2, this.FeedLab2, this.SpeedLab2, out this.Emax2, this.DataMissingLab2);

            if (this.T3IsCMTlNoHd)
                RfrshTlFdSpdFn(this.comTool3, this.FeedLab3, this.SpeedLab3, out this.Emax3, this.DataMissingLab3);
            else
                RfrshTlFdSpdFn(this.tool3, this.FeedLab3, this.SpeedLab3, out this.Emax3, this.DataMissingLab3);
        }

        /// <summary>
        /// Applies the same three steps to a CMTool: feed and speed labels, Emax through the out
        /// parameter, and the data-missing label. The Tool overload below mirrors it.
        /// </summary>
        private void RfrshTlFdSpdFn(CMTool comTl, Label fdLab, Label spdLab, out Decimal eMax, Label dataMissLab)
        {
            ShowFdSpdFn(fdLab, spdLab, comTl);
            GetEmax(comTl, out eMax);
            ShowSmtTlOkStk(comTl, dataMissLab);
        }

        private void RfrshTlFdSpdFn(Tool tl, Label fdLab, Label spdLab, out Decimal eMax, Label dataMissLab)
        {
            ShowFdSpdFn(fdLab, spdLab, tl);
            GetEmax(tl, out eMax);
            ShowSmtTlOkStk(tl, dataMissLab);
        }

        /// <summary>
        /// DataMissingLab is hidden when there is no tool or when CheckSmartTlDataReady returns
        /// true, and shown otherwise. The explanatory notOKstr text is discarded.
        /// </summary>
        private void ShowSmtTlOkStk(Tool tool, Label DataMissingLab)
        {
            if (tool == null)
            {
                DataMissingLab.Visible = false;
                return;
            }
            else
            {
                String notOKstr;
                Boolean isDataReady = tool.CheckSmartTlDataReady(out notOKstr);
                if (isDataReady)
                {
                    DataMissingLab.Visible = false;
                    return;
                }
                else
                {
                    DataMissingLab.Visible = true;
                    return;
                }
            }
        }

        /// <summary>
        /// CMTool twin of the method above, with identical visibility rules.
        /// </summary>
        private void ShowSmtTlOkStk(CMTool tool, Label DataMissingLab)
        {
            if (tool == null)
            {
                DataMissingLab.Visible = false;
                return;
            }
            else
            {
                String notOKstr;
                Boolean isDataReady = tool.CheckSmartTlDataReady(out notOKstr);
                if (isDataReady)
                {
                    DataMissingLab.Visible = false;
                    return;
                }
                else
                {
                    DataMissingLab.Visible = true;
                    return;
                }
            }
        }
        #endregion

        #region --select cutting path--

        /// <summary>
        /// Opens the slot 1 cut-path selection; exceptions are reported in MsgLab.
        /// </summary>
        private void ActionLab1_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                SelCutPathFn1();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Opens the path dialog at the form location offset by (555, 85), without first checking
        /// that slot 1 has a tool.
        /// </summary>
        private void SelCutPathFn1()
        {
            //Select cut-path
            Point mPt = this.Location;

            FaceMillPathSelFrm mStalenessSetFrm;
            mStalenessSetFrm = new FaceMillPathSelFrm(mPt.X + 555, this.Location.Y + 85);
            mStalenessSetFrm.ShowDialog(this);
            // PathType is read before Dispose so that the selection survives the disposal of the
            // dialog.
            string actionType = mStalenessSetFrm.PathType;
            mStalenessSetFrm.Dispose();
            FMCutPathSetFn(actionType, this.ActionLab1, this.CutPathLab1);
        }

        /// <summary>
        /// Same dialog as SelCutPathFn1, but it first requires the slot 2 tool that matches
        /// T2IsCMTlNoHd. If that tool is null, it reports "Select a tool first!" and does not open
        /// the dialog.
        /// </summary>
        private void SelCutPathFn2()
        {
            //Select cut-path
            MsgLab.Text = string.Empty;
            String tlIsNull = "Select a tool first!";
            if (this.T2IsCMTlNoHd)
            {
                if (this.comTool2 == null)
                {
                    MsgLab.Text = tlIsNull;
                    return;
                }
            }
            else
            {
                if (this.tool2 == null)
                {
                    MsgLab.Text = tlIsNull;
                    return;
                }
            }

            Point mPt = this.Location;

            FaceMillPathSelFrm mStalenessSetFrm;
            mStalenessSetFrm = new FaceMillPathSelFrm(mPt.X + 555, this.Location.Y + 85);
            mStalenessSetFrm.ShowDialog(this);
            string actionType = mStalenessSetFrm.PathType;
            mStalenessSetFrm.Dispose();
            FMCutPathSetFn(actionType, this.ActionLab2, this.CutPathLab2);
        }

        /// <summary>
        /// An empty actionType leaves both labels untouched. A non-empty type other than MfPxy or
        /// MfSxy sets the text but keeps the previous image.
        /// </summary>
        private void FMCutPathSetFn(String actionType, Label actLab, Label actImgLab)
        {
            if (actionType != string.Empty)
            {
                actLab.Text = actionType;
                if (actionType == FaceMillPathType.MfPxy)
                    actImgLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Mf-Pxy-Stk.jpg");
                else if (actionType == FaceMillPathType.MfSxy)
                    actImgLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Mf-Sxy-Stk.jpg");
            }
        }

        private void ActionLab2_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                SelCutPathFn2();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Toggles the second face-mill step through FinishFaceMillOnOff.
        /// </summary>
        private void ActStkLab2_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                FinishFaceMillOnOff();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Toggles the chamfer step through ChamferMillOnOff.
        /// </summary>
        private void ActStkLab3_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                ChamferMillOnOff();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region Save...

        #region Chk and Save...


        /// <summary>
        /// The start height must be strictly greater than the finished height. For example, RoughH
        /// 10 with FinishH 10 fails, while 10 with 8 passes.
        /// </summary>
        private Boolean CheckFinishH()
        {
            if (this.FinishH >= this.RoughH)
            {
                MsgLab.Text = "The \"Start\" Height must be larger than \"Finished\" Height!";
                return false;
            }
            return true; //pass the test
        }

        /// <summary>
        /// Stops at once if the height check fails. Otherwise it writes slot 1's diameter percent,
        /// and unless slot 1 is a bin tool assembly, it handles slot 2 next. Slot 3 has no diameter
        /// percent here.
        /// </summary>
        private Boolean Save()
        {
            if (!CheckFinishH()) return false;

            if (this.tool1 != null)
            {
                // toolId is the database key for FMDiaPercent, and tn is passed only to the event
                // log.
                String toolId = this.tool1.GetAssmbBinCMTlIDorMasterTlID();
                String tn = this.tool1.Get_tn_MasterTn_Or_SetTnEmptyForAssembly();

                this.SavePercentDia(toolId, tn, ref this.oldDiaPercent1, ref this.newDiaPercent1, this.PercDiaBoxEx1);
            }

            if (this.T1IsBinTlAssm)  //combined tool do not have 2nd parameter
                return false;

            if (this.T2IsCMTlNoHd)   //common combined cutter do not have 2nd parameter
            {
                if (this.comTool2 != null)
                    this.SavePercentDia(this.comTool2.ToolID, "", ref this.oldDiaPercent2, ref this.newDiaPercent2, this.PercDiaBoxEx2);
                else
                {
                    // Text is set before the copy on the next line. When PercDiaBoxEx2_TextChanged
                    // runs for this box, it parses "0" into newDiaPercent2 first. The copy then
                    // makes old and new equal, so UpdateSavePic sees no pending diameter change.
                    this.PercDiaBoxEx2.Text = "0"; //if no comtool2, then init the val
                    this.oldDiaPercent2 = this.newDiaPercent2;
                }

            }
            else
            {
                if (this.tool2 != null)  //if the user select tool2, the is the below settings are meaning
                {
                    String toolId = this.tool2.GetAssmbBinCMTlIDorMasterTlID();
                    String tn = this.tool2.Get_tn_MasterTn_Or_SetTnEmptyForAssembly();

                    this.SavePercentDia(toolId, tn, ref this.oldDiaPercent2, ref this.newDiaPercent2, this.PercDiaBoxEx2);
                }//  if (this.tool2 != null) 
                else
                {
                    this.PercDiaBoxEx2.Text = "0"; //this is default value, if the user does not use the Diameter Percent, then init the val
                    this.oldDiaPercent2 = this.newDiaPercent2;
                }
            }
            return true;
        }

        /// <summary>
        /// A new percent of 0 is rejected with a message, and an unchanged value writes nothing.
        /// Otherwise the value is upserted for toolID, reloaded into the ref fields and the text
        /// box, and logged.
        /// </summary>
        private void SavePercentDia(String toolID, String tn, ref int oldDiaPercent, ref int newDiaPercent, TextBoxEx tbe)
        {
            //toolID may be comTool or assembly Tool['ToolID, '|','Set_tn', '|', 'MasterTn']

            if (newDiaPercent == 0)
            {
                MsgLab.Text = "The diameter percent should be larger than zero!";
                return;
            }
            if (oldDiaPercent != newDiaPercent)
            {
                // UpdateTables' return value is compared with 1. When the update does not report
                // exactly one row, InsertTwoCols adds a new row with the same tool ID and percent.
                int retVal = SQLFunctions.UpdateTables(
                    myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal
                    ("FMDiaPercent", "DiaPercent", newDiaPercent.ToString(), "ToolID", toolID));

                if (retVal != 1)
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "FMDiaPercent", "ToolID", "DiaPercent", toolID, newDiaPercent.ToString());

                // Reloading after the write sets oldDiaPercent and newDiaPercent from
                // ShowDiaPercent, which clears the difference that UpdateSavePic checks.
                this.ShowDiaPercent(toolID, out oldDiaPercent, out newDiaPercent, tbe);
                // The box text is rewritten by the reload, so the cursor is moved back to the end.
                myFunctionModel.SetCursorToEnd(tbe);

                #region save to dataLog.....
                String str = "Update " + toolID + " cutting diameter percent value from [" + oldDiaPercent + "] to [" + newDiaPercent + "]";
                myFunctionModel.SaveEventLog(str, tn);
                #endregion save to dataLog.....
            }//if (oldDiaPercent != newDiaPercent)
        }

        #endregion chk and save

        //-------------- For TextBoxEx --
        private void EditBoxEx_Click(Object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // A sender that is not a TextBoxEx gives null here, and that null is passed on to
                // SetEditTxtBoxFn.
                TextBoxEx tbe = sender as TextBoxEx;
                this.SetEditTxtBoxFn(tbe);
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //---------------------
        #region Calculate Method


        private void ThickABoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                // When ChkDotTextBoxEx returns true, the edit is ignored and no field or label
                // changes.
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBoxVal = sender as TextBoxEx;
                // RoughH is assigned before the sign check. Negative values are rejected and the
                // box is cleared, while 0 passes.
                this.RoughH = myConvertor.ToDecimal(txtBoxVal.Text);
                if (this.RoughH < 0)
                {
                    MsgLab.Text = "The value should be larger than zero!";
                    txtBoxVal.Text = "";
                    return;
                }
                // ZLenLab mirrors the accepted start height text.
                this.ZLenLab.Text = txtBoxVal.Text;
                // CalculateZ1Fn reads ThickABoxEx.Text directly rather than RoughH.
                this.CalculateZ1Fn();     //will include CalNumCutRemainCutVal();
                this.UpdateSavePic();     //if the para changes, show the NSavepic                
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FinishedThickBoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBoxVal = sender as TextBoxEx;
                // Same rule as the start height: negatives are rejected and cleared, and 0 is
                // accepted.
                this.FinishH = myConvertor.ToDecimal(txtBoxVal.Text);
                if (this.FinishH < 0)
                {
                    MsgLab.Text = "The value should be larger than zero!";
                    txtBoxVal.Text = "";
                    return;
                }
                this.CalculateZ1Fn();     //will include CalNumCutRemainCutVal();
                this.UpdateSavePic();     //if the para changes, show the NSavepic 
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Computes Z1 as start height minus finished height minus Z2. Z2 counts only when slot 1
        /// is not a bin assembly and T2ActF is set. For example, 12 − 10 − 0.5 gives Z1 1.5. When
        /// T2ActF is off, 12 − 10 gives 2.
        /// </summary>
        private void CalculateZ1Fn()
        {
            Decimal thickA = 0;
            Decimal flThick = 0;
            Decimal z1LL = 0;
            Decimal z2 = 0;

            if (this.T1IsBinTlAssm)
                z2 = 0;
            else if (!this.T2ActF)
                z2 = 0;
            else
                z2 = myConvertor.ToDecimal(this.Z2Lab.Text);
            thickA = myConvertor.ToDecimal(this.ThickABoxEx.Text);
            flThick = myConvertor.ToDecimal(this.FinishedThickBoxEx.Text);

            z1LL = thickA - flThick - z2;
            this.Z1Lab.Text = z1LL.ToString();
        }

        private void LastCutBoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBoxVal = sender as TextBoxEx;
                // The limit for the last cut is Emax2 when T2ActF is set and Emax1 otherwise. If
                // that Emax is not above zero, the check throws and the message appears through
                // the catch.
                this.LastCut = myConvertor.ToDecimal(txtBoxVal.Text);
                if (!this.CheckLastCutLessThanEmax(this.LastCut))
                {
                    MsgLab.Text = "The value should not be larger than the Emax!";
                    txtBoxVal.Text = "";
                    return;
                }

                // Clearing the box re-enters this handler with empty text, and this return stops
                // the recomputation in that case.
                if (this.LastCutBoxEx.Text == "")
                    return; //no te condition to process, return directly
                else
                {
                    // SetZ2ValFn runs before the labels update, so the Z2 value it sets feeds Z1
                    // through Z2Lab_TextChanged.
                    this.SetZ2ValFn();
                    this.LastCutLab.Text = this.LastCutBoxEx.Text;
                    this.CalNumCutRemainCutVal();
                    this.UpdateSavePic();     //if the para changes, show the NSavepic 
                }
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A new Z2 changes Z1, which in turn drives the cut count through Z1Lab_TextChanged.
        /// </summary>
        private void Z2Lab_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                this.CalculateZ1Fn();     //will include CalNumCutRemainCutVal();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion

        #region Save Routine and Label_TextChanged
        /// <summary>
        /// Creates the fixed routine folder when it is absent. The file is named after AsgndTlID
        /// for common or bin assemblies in slot 1, and after ToolID otherwise. A null tool1 throws
        /// here. After writing, oriRoutineContent takes the new text so UpdateSavePic stops seeing
        /// a content difference.
        /// </summary>
        private void SaveRoutine()
        {
            if (!Directory.Exists("C:\\SAM\\Routines\\Face MILL\\"))
                Directory.CreateDirectory("C:\\SAM\\Routines\\Face MILL\\");

            String strFile;
            if (this.T1IsCMTlAssm || this.T1IsBinTlAssm)
                strFile = "C:\\SAM\\Routines\\Face MILL\\" + tool1.AsgndTlID + ".txt";
            else
                strFile = "C:\\SAM\\Routines\\Face MILL\\" + tool1.ToolID + ".txt";

            // The handle returned by File.Create is closed at once so that SaveFiles can open the
            // file.
            if (!File.Exists(strFile))
                File.Create(strFile).Close();
            this.routineContent = GenRoutineFileContent();
            CaldeVo.Common.myFunctionModel.SaveFiles(strFile, this.routineContent);

            this.oriRoutineContent = this.routineContent;
            this.SetOriPartData();
        }

        /// <summary>
        /// Builds five semicolon-ended records. N1 holds slot 1's number, a fixed 1 and the path.
        /// N2 and N3 use the active flags, which a bool writes as "True" or "False", and N3 adds
        /// the Z box text. N4 holds the heights, corners, diameter and cuts, for example
        /// "N4:12,10,0,0,100,50,0,0.5,0.2;". N5 holds the material, with no trailing newline.
        /// </summary>
        private String GenRoutineFileContent()
        {
            //N3 maght be empty
            StringBuilder strbld = new StringBuilder();
            strbld.Append("N1:").Append(this.TlNoLab1.Text).Append(",").Append("1").Append(",").Append(this.ActionLab1.Text).AppendLine(";");
            strbld.Append("N2:").Append(this.TlNoLab2.Text).Append(",").Append(this.T2ActF).Append(",").Append(this.ActionLab2.Text).AppendLine(";");
            strbld.Append("N3:").Append(this.TlNoLab3.Text).Append(",").Append(this.T3ActF).Append(",").Append(this.ActionLab3.Text).Append(",").Append(this.ZBoxEx3.Text).AppendLine(";");
            strbld.Append("N4:").Append(this.RoughH).Append(",").Append(this.FinishH).Append(",")
                .Append(this.X1).Append(",").Append(this.Y1).Append(",").Append(this.X2).Append(",").Append(this.Y2).Append(",")
                .Append(this.PartDia).Append(",")
                .Append(this.FirstCut).Append(",").Append(this.LastCut).AppendLine(";");
            strbld.Append("N5:").Append(myStaticVar.SelMaterialStr).Append(";");
            return strbld.ToString();
        }

        /// <summary>
        /// Any watched label change regenerates the routine text so that UpdateSavePic compares it
        /// with the saved content.
        /// </summary>
        private void Lab_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                this.routineContent = GenRoutineFileContent();              //update the content
                UpdateSavePic();     //will include the "Label object check", so that CMTlLab and TlNoLab, routineContent all together
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
        #endregion

        #region Start Point....

        //-----start point

        #region start point picture

        private void SetStPtLab_Click(Object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // The start-point panel opens only once a machine has been selected, meaning
                // MachNoLab has text.
                if (this.MachNoLab.Text != string.Empty)
                {
                    this.StartLocPanel.Visible = true;

                    IniStartLocPanelValue();  //because the btime and the XYscreen has dependency issuese, so process two panels at the same time

                    ToChkMachHomePosSetup();
                }//if (MachNoLab.Text != string.Empty)
                else
                {
                    MsgLab.Text = "Please select a machine first!";
                }
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Records whether the machine's home position is set. When it is not, DirectOnOffBttn is
        /// hidden; when it is, the button's visibility is left as it was.
        /// </summary>
        private void ToChkMachHomePosSetup()
        {
            Boolean boolHomePosStatus = CheckMachHomeHasSetup();
            if (boolHomePosStatus)
            {
                IsMachHomePosSetup = true;
            }//go the next procedure
            else
            {
                IsMachHomePosSetup = false;
                //else, don't prompt or any message, wait for it is better
                DirectOnOffBttn.Visible = false;
                return; //exit
            }
        }

        /// <summary>
        /// Reads Machine.MoveUpDn for the current CNCID. A database null is written back as false
        /// and gives moveDirection 0; any other value is converted to Int16. With no matching row,
        /// moveDirection is unchanged, and with several rows the last one wins.
        /// </summary>
        private void GetStartPtMoveDir()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = SQLFunctions.CmdSelect("Machine", "MoveUpDn", "CNCID", machine.CNCID);
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        if (rd[0] == DBNull.Value)
                        {
                            SQLFunctions.UpdateTables(
                                myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal
                                ("Machine", "MoveUpDn", false, "CNCID", machine.CNCID));         //if there is a null in DB, change the value to default false

                            this.moveDirection = 0;
                        }
                        else
                        {
                            this.moveDirection = myConvertor.ToInt16(rd[0]);
                        }
                    }
                    rd.Close();
                }
                conn.Close();
            }
        }
        //-----start point

        private void FixNoLab_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                // Substring(2) drops the first two characters of the machine label. Text shorter
                // than that, or a remainder that is not numeric, throws before the fixture dialog
                // opens.
                Int16 machNo = Convert.ToInt16(this.MachNoLab.Text.Substring(2));
                FixturePosFrm FixturePosFrm = new FixturePosFrm(machine);
                FixturePosFrm.ShowDialog(this);
                FixturePosFrm.Dispose();

                // After the fixture dialog closes, the work-offset list, fixture count label and
                // Zs are reloaded.
                this.GetMachFixtureCmdCount();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion

        #endregion

        #region less used....

        /// <summary>
        /// X and Y corner edits store the value, recompute that axis's length label and re-check
        /// the save state. Y2, Y1 and X1 below follow the same pattern.
        /// </summary>
        private void X2BoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBox = sender as TextBoxEx;
                this.X2 = myConvertor.ToDecimal(txtBox.Text);
                this.CalXValue();
                this.UpdateSavePic();     //if the para changes, show the NSavepic
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Y2BoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBox = sender as TextBoxEx;
                this.Y2 = myConvertor.ToDecimal(txtBox.Text);
                this.CalYValue();
                this.UpdateSavePic();     //if the para changes, show the NSavepic
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Y1BoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBox = sender as TextBoxEx;
                this.Y1 = myConvertor.ToDecimal(txtBox.Text);
                this.CalYValue();
                this.UpdateSavePic();     //if the para changes, show the NSavepic
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void X1BoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBox = sender as TextBoxEx;
                this.X1 = myConvertor.ToDecimal(txtBox.Text);
                this.CalXValue();
                this.UpdateSavePic();     //if the para changes, show the NSavepic
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The length is the absolute difference of the two box values, so order does not matter:
        /// X1 20 and X2 5 give 15.
        /// </summary>
        private void CalXValue()
        {
            Decimal xLen, xStrVal, xEndVal;
            xStrVal = myConvertor.ToDecimal(this.X1BoxEx.Text);
            xEndVal = myConvertor.ToDecimal(this.X2BoxEx.Text);
            xLen = Math.Abs(xEndVal - xStrVal);
            this.XLenLab.Text = xLen.ToString();
        }

        private void CalYValue()
        {
            Decimal yLen, yStrVal, yEndVal;
            yStrVal = myConvertor.ToDecimal(this.Y1BoxEx.Text);
            yEndVal = myConvertor.ToDecimal(this.Y2BoxEx.Text);
            yLen = Math.Abs(yEndVal - yStrVal);
            this.YLenLab.Text = yLen.ToString();
        }

        private void FirstCutBoxEx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                    return;

                TextBoxEx txtBox = sender as TextBoxEx;
                // The first cut is limited only by Emax1; the message shows that limit, and the
                // box is cleared on rejection.
                this.FirstCut = myConvertor.ToDecimal(txtBox.Text);

                if (!this.CheckFirstCutLessThanEmax(this.FirstCut))
                {
                    MsgLab.Text = "The Emax value is " + this.Emax1;
                    txtBox.Text = "";
                    return;
                }

                // Empty text, including after the clear above, skips updating FirstCutLab.
                if (this.FirstCutBoxEx.Text == "")
                    return;  //notthing to process, return directly
                else
                {
                    this.FirstCutLab.Text = this.FirstCutBoxEx.Text;
                    this.UpdateSavePic();     //if the para changes, show the NSavepic    
                }
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Throws when Emax1 is 0 or negative, for example before tool data has been loaded. A
        /// value equal to Emax1 is accepted.
        /// </summary>
        private Boolean CheckFirstCutLessThanEmax(Decimal val)
        {
            if (this.Emax1 <= 0)
                throw new Exception("The \"Emax\" must be larger than zero!");

            if (val > this.Emax1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The bound follows T2ActF: Emax2 when the second face mill is active, Emax1 otherwise.
        /// The same zero-Emax rule applies.
        /// </summary>
        private Boolean CheckLastCutLessThanEmax(Decimal val)
        {
            if (this.T2ActF)
            {
                if (this.Emax2 <= 0)
                    throw new Exception("The \"Emax\" must be larger than zero!");
                if (val > this.Emax2)
                    return false;
            }
            else
            {
                if (this.Emax1 <= 0)
                    throw new Exception("The \"Emax\" must be larger than zero!");
                if (val > this.Emax1)
                    return false;
            }
            return true;
            
        }

        /// <summary>
        /// The remaining depth is Z1 minus the first cut, and when T2ActF is off it also subtracts
        /// the last cut. It is split into whole Emax passes plus a remainder. For example, Z1 3.5,
        /// first 0.5 and last 0.2 with Emax 1 give depth 2.8, 2 cuts and remainder 0.8. An empty
        /// label makes Convert.ToDecimal throw, and an Emax of 0 leaves both labels unchanged.
        /// </summary>
        private void CalNumCutRemainCutVal()
        {
            Decimal caT = 0;

            if (this.T2ActF)
                caT = Convert.ToDecimal(this.Z1Lab.Text)
                            - Convert.ToDecimal(this.FirstCutLab.Text);
            else
                caT = Convert.ToDecimal(this.Z1Lab.Text)
                            - Convert.ToDecimal(this.FirstCutLab.Text)
                            - Convert.ToDecimal(this.LastCutLab.Text);

            Decimal emCut = Convert.ToDecimal(this.EmaxCutLab.Text);

            if (emCut != 0)
            {
                // The int cast truncates toward zero, and % keeps the sign of the depth, so a
                // depth of −0.3 gives 0 cuts and −0.3.
                int cutNo = (int)(caT / emCut);
                this.CutNoLab.Text = cutNo.ToString();
                Decimal remainVal = caT % emCut;
                this.RemainCutLab.Text = remainVal.ToString();
            }
        }

        private void EmaxCutLab_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                CalNumCutRemainCutVal();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Z1Lab_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                CalNumCutRemainCutVal();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FirstCutLab_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                CalNumCutRemainCutVal();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reads Machine.Zs for the current CNCID into ZsLab.
        /// </summary>
        private void GetZsVal()
        {
            decimal zsVAl = myConvertor.ToDecimal(
                SQLFunctions.SelectOneField(
                SQLFunctions.CmdSelect("Machine", "Zs", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));
            this.ZsLab.Text = zsVAl.ToString();
        }

        /// <summary>
        /// Replaces WCSList with the machine's fixture data, updates FixtureNoLab, then reloads Zs.
        /// </summary>
        private void GetMachFixtureCmdCount()
        {
            MachFixtureData mfd = new MachFixtureData(machine);
            WCSList = mfd.WCSList;

            mfd.ShowActiveFixtureCount(this.FixtureNoLab);

            this.GetZsVal();
        }
        #endregion

        #region Chamer Area
        /// <summary>
        /// Keypad button 13 runs the base behaviour and then passes "." to Input.
        /// </summary>
        protected override void No13BttnFn()
        {
            base.No13BttnFn();
            Input(".");
        }
        //enbale the cursor to the hand style
        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Reacts only when the bin-assembly picture becomes visible, hiding every slot 2 and slot
        /// 3 control. Nothing here shows them again when it is hidden.
        /// </summary>
        private void BinTlAssmSktPic_VisibleChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.BinTlAssmSktPic.Visible)
                {
                    this.ActStkLab2.Visible = false;
                    this.ActStkLab3.Visible = false;

                    this.TlNoLab2.Visible = false;
                    this.TlNoLab3.Visible = false;
                    this.TlPic2.Visible = false;
                    this.TlPic3.Visible = false;

                    this.FeedLab2.Visible = false;
                    this.SpeedLab2.Visible = false;
                    this.FeedLab3.Visible = false;
                    this.SpeedLab3.Visible = false;

                    this.PercDiaBoxEx2.Visible = false;

                    this.ActionLab2.Visible = false;
                    this.ActionLab3.Visible = false;

                    this.DiaLab2.Visible = false;
                    this.DiaLab3.Visible = false;
                    this.SqLab2.Visible = false;
                    this.SqLab3.Visible = false;

                    this.Z2Lab.Visible = false;
                    this.ZBoxEx3.Visible = false;

                    this.DataMissingLab2.Visible = false;
                    this.DataMissingLab3.Visible = false;

                    this.CutPathLab2.Visible = false;
                    this.CutPathLab3.Visible = false;
                }//if
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Picks the chamfer path from the part shape, MsiLxy for a rectangle and MsiCxy otherwise,
        /// but only when slot 3 holds some tool.
        /// </summary>
        private void SelCutPathFn3()
        {
            if (this.comTool3 != null || this.tool3 != null)
            {
                if (this.shape == PartShape.Rectangle) //Rectangle
                    this.ChamferMillCutPathSetFn(ChamferMillPathType.MsiLxy, this.ActionLab3, this.CutPathLab3);
                else        //circle
                    this.ChamferMillCutPathSetFn(ChamferMillPathType.MsiCxy, this.ActionLab3, this.CutPathLab3);
            }
        }

        /// <summary>
        /// Sets the text and image only when the path matches the shape; any other pairing reports
        /// a mismatch and leaves the labels as they were.
        /// </summary>
        private void ChamferMillCutPathSetFn(String actionType, Label actLab, Label actImgLab)
        {
            if (actionType != string.Empty)
            {
                //by default is MSI_LXY
                if (this.shape == PartShape.Rectangle && actionType == ChamferMillPathType.MsiLxy)
                {
                    actLab.Text = actionType;
                    actImgLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Msi-Lxy-Stk.png"); ;
                }//if (this.shape == PartShape.Rectangle && actionType == ChamferMillPathType.MsiLxy)
                else if (this.shape == PartShape.Circle && actionType == ChamferMillPathType.MsiCxy)
                {
                    actLab.Text = actionType;
                    actImgLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Msi-Cxy-Stk.png"); ;
                }//else if (this.shape == PartShape.Circle && actionType == ChamferMillPathType.MsiCxy)
                else
                {//if the Rectangle and the MSI_CXY mismatch
                    MsgLab.Text = "The cut path should match with the part shape!";
                }//else
            }//if (actionType != string.Empty)
        }//private void ChamferMillCutPathSetFn()

        //to change the pattern of the shape

        private void SetRectangleShapeVal()
        {
            // The rectangle shape shows the second corner and the length labels, hides the
            // diameter box and recomputes both lengths.
            this.shape = PartShape.Rectangle;

            this.DTxtBox.Visible = false;
            this.X2BoxEx.Visible = true;
            this.Y2BoxEx.Visible = true;
            this.XLenLab.Visible = true;
            this.YLenLab.Visible = true;
            this.ZLenLab.Visible = true;

            this.CalXValue();     //cal the dia val
            this.CalYValue();     //Cal the dia val
            this.ShapePanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MfMatL.jpg");
        }

        private void SetCircleShapeVal()
        {
            // The circle shape hides the second corner and the length labels and shows the
            // diameter box; no lengths are recomputed.
            this.shape = PartShape.Circle;

            this.DTxtBox.Visible = true;
            this.X2BoxEx.Visible = false;
            this.Y2BoxEx.Visible = false;
            this.XLenLab.Visible = false;
            this.YLenLab.Visible = false;
            this.ZLenLab.Visible = false;
            this.ShapePanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MfMatC.jpg");
        }

        /// <summary>
        /// Toggles between circle and rectangle, with any shape other than circle becoming circle,
        /// then reselects the chamfer path for the new shape.
        /// </summary>
        private void TglMatrlShLab_Click(Object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();
                if (this.shape == PartShape.Circle)
                {
                    this.SetRectangleShapeVal();
                }
                else
                {
                    this.SetCircleShapeVal();
                }
                this.SelCutPathFn3();
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ShowFirstLastCutValFn()
        {
            // Copying into the cut labels fires their TextChanged handlers, including the
            // recomputation of the cut count for FirstCutLab.
            this.FirstCutLab.Text = this.FirstCutBoxEx.Text;
            this.LastCutLab.Text = this.LastCutBoxEx.Text;
        }


        /// <summary>
        /// Empty text keeps the previous newDiaPercent1. Values up to 100 are accepted, including 0
        /// and negatives, and 0 is refused later by SavePercentDia.
        /// </summary>
        private void PercDiaBoxEx1_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.PercDiaBoxEx1.Text != "")
                {
                    this.newDiaPercent1 = Convert.ToInt16(this.PercDiaBoxEx1.Text);

                    // Values above 100 are cleared and reported, and newDiaPercent goes back to
                    // the saved value, so a save does not write the rejected value. Non-numeric
                    // text throws from ToInt16 and is reported through the catch.
                    if (this.newDiaPercent1 > 100)
                    {
                        this.newDiaPercent1 = this.oldDiaPercent1;
                        this.PercDiaBoxEx1.Text = "";
                        throw new Exception("The value should not be larger than 100!");
                    }
                }
                this.UpdateSavePic();     //if the para changes, show the NSavepic
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Slot 2 twin of the handler above. Clearing the box re-enters it with empty text, which
        /// keeps the restored value.
        /// </summary>
        private void PercDiaBoxEx2_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.PercDiaBoxEx2.Text != "")
                {
                    this.newDiaPercent2 = Convert.ToInt16(this.PercDiaBoxEx2.Text);

                    if (this.newDiaPercent2 > 100)
                    {
                        this.newDiaPercent2 = this.oldDiaPercent2;
                        this.PercDiaBoxEx2.Text = "";
                        throw new Exception("The value should not be larger than 100!");
                    }
                }
                this.UpdateSavePic();     //if the para changes, show the NSavepic
            }//try
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// NSavepic is hidden as soon as any tracked value differs from its ori snapshot: diameter
        /// percents, routine text, heights, corners, cuts, diameter or material. It is shown only
        /// when all of them match.
        /// </summary>
        private void UpdateSavePic()
        {
            if (this.oldDiaPercent1 != this.newDiaPercent1
                || this.oldDiaPercent2 != this.newDiaPercent2
                || this.oriRoutineContent != this.routineContent
                || this.oriRoughH != this.RoughH || this.oriFinishH != this.FinishH
                || this.oriX1 != this.X1 || this.oriY1 != this.Y1 || this.oriX2 != this.X2 || this.oriY2 != this.Y2
                || this.oriFirstCut != this.FirstCut || this.oriLastCut != this.LastCut
                || this.oriPartDia != this.PartDia || this.oriMaterial != myStaticVar.SelMaterialStr)
            {
                this.NSavepic.Visible = false;
            }
            else
            {
                this.NSavepic.Visible = true;
            }
        }
        #endregion
    }
}
