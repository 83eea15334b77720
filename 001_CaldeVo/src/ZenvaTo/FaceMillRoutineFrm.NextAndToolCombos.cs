/*
 * Runs the face-mill routine form from a click to the output for the machine. Each click on the
 * form is checked against the RectArray and myRectArray hit rectangles and sent on to tool
 * selection, on/off toggles, save, exit or the Next step. Next checks the machine and its current
 * job, then branches on which of tool slots 2 and 3 are active and on how each tool is held, to
 * settle one ID per tool. From those IDs it builds one G-code string, one pass per tool. When only
 * the first tool runs, or when each later tool's use status names this machine, the code goes to
 * SmartTlSendFrm with pocket/tool-number pairs; otherwise it goes to FaceMillSmartTPFrm with tool
 * lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using CaldeVo.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using CaldeVo.JobControl;

namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillRoutineFrm : PadBaseForm
    {
        /// <summary>
        /// Sets Emax to 0 and refreshes the material label on every call, so a null tool leaves
        /// Emax at 0. Only a non-null tool is passed to EmaxHandler to get a real value.
        /// </summary>
        private void GetEmax(Tool tool, out decimal Emax)
        {
            Emax = 0;
            MaterialLabel.Text = myStaticVar.SelMaterialStr;
            if (tool != null)
            {
                EmaxHandler emaxHdl = new EmaxHandler(tool);
                Emax = emaxHdl.GetEmax();
            }
        }

        /// <summary>
        /// Overload for CMTool with the same steps: Emax starts at 0, the material label is
        /// refreshed, and EmaxHandler runs only for a non-null tool.
        /// </summary>
        private void GetEmax(CMTool tool, out decimal Emax)
        {
            Emax = 0;
            MaterialLabel.Text = myStaticVar.SelMaterialStr;
            if (tool != null)
            {
                EmaxHandler emaxHdl = new EmaxHandler(tool);
                Emax = emaxHdl.GetEmax();
            }
        }
        /// <summary>
        /// Shows the tool's picture in the given box, or hides the box when there is no tool.
        /// </summary>
        private void GetToolPic(BasicTool tool, PictureBox pic)
        {
            if (tool != null)
            {
                // The image path comes from the tool's Picture value, and MsgLab is handed over so
                // that load problems can be reported there.
                myGetImage.GetTlBackgroundImage(pic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                pic.Visible = true;
            }
            else
                pic.Visible = false;
        }

        /// <summary>
        /// Writes the tool's SQ group ID, looked up by tool name and picture ID, into the label. A
        /// null tool leaves the label's old text in place.
        /// </summary>
        private void GetSq(BasicTool tool, Label sqLab)
        {
            if (tool != null)
                sqLab.Text = SQFrm.getSQgroupID(tool.TlName, tool.TlPicID).ToString();
        }

        /// <summary>
        /// Reads the stored diameter percent for one tool, returns it through both out values, and
        /// shows it in the text box.
        /// </summary>
        private void ShowDiaPercent(string toolID, out int oldVal, 
            out int newVal, TextBoxEx tbe)
        {
            oldVal = 0;
            newVal = 0;
            // Looks up column DiaPercent in table FMDiaPercent by ToolID and converts it to an
            // integer.
            oldVal = myConvertor.ToInt16(SQLFunctions.SelectOneField(
                SQLFunctions.CmdSelect("FMDiaPercent", "DiaPercent", "ToolID",
                toolID), myStaticVar.ConnStrTWMDB));
            // Both outputs start equal, so a caller can compare them later to see whether the
            // percent was edited.
            newVal = oldVal;
            tbe.Text = oldVal.ToString();
        }

        /// <summary>
        /// Loads the form background and the shared label and panel images from the relative
        /// TW-Pictures folder.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                // The steps run in order inside a single try, so the first image that fails to
                // load stops all later ones, and the error text goes to MsgLab.
                BackgroundImage = myGetImage.GetImage(
                    @".\TW-Pictures\ZenvaTo\SmT-MfR.jpg");
                myFunctionModel.GetNSavePic(NSavepic);
                Image tstk = myGetImage.GetImage(
                    @".\TW-Pictures\ZenvaTo\SmTStatno-Stk.jpg");
                // One Image object is assigned to all three DataMissing labels, so they share that
                // instance.
                DataMissingLab1.Image = tstk;
                DataMissingLab2.Image = tstk;
                DataMissingLab3.Image = tstk;
                tstk = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTAv-Stk.png");
                ActStkLab2.Image = tstk;
                ActStkLab3.Image = tstk;
                BinTlAssmSktPic.BackgroundImage = myGetImage.GetImage(
                    @".\TW-Pictures\ZenvaTo\SmT-Stk.jpg");
                StartLocPanel.BackgroundImage = myGetImage.GetImage(
                    @".\TW-Pictures\ZenvaTo\SmT-MfStart.jpg");

                Image SQ_stk = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SQ-Stk.png");
                SqStkLab1.Image = SQ_stk;
                SqStkLab2.Image = SQ_stk;
                SqStkLab3.Image = SQ_stk;
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Click handler for the whole form. It gets the cursor position and tests it against fixed
        /// rectangles in a set order, and only the first hit acts.
        /// </summary>
        private void FaceMillRoutineFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int xx, yy;
                // GetCursoXY turns the event into form coordinates xx and yy. MsgLab is passed
                // along for any messages.
                myFunctionModel.GetCursoXY(out xx, out yy, e, MsgLab);
                // RectArray[1] is the help area and opens help for this form by its Name.
                if (RectArray[1].IsInside(xx, yy))
                {
                    myFunctionModel.Help(Name, this);
                }
                else if (RectArray[2].IsInside(xx, yy))
                {
                    // Exit area. When NSavepic is hidden the user is asked whether to save first.
                    // Yes saves and then exits, No exits without saving, and Cancel stays on the
                    // form.
                    if (NSavepic.Visible == false)
                    {
                        String msg = "would you like to save changes?";
                        String msgCap = "Confirm to save data";
                        MessageBoxButtons styles = MessageBoxButtons.YesNoCancel;
                        DialogResult result;
                        result = MessageBox.Show(msg, msgCap, styles, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // When Save fails the form stays open, and SaveRoutine is not run.
                            if (!Save())
                            {
                                return;
                            }
                            SaveRoutine();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // Reached after a successful save, after No, or straight away when NSavepic is
                    // visible.
                    ExitFn();
                }
                else if (RectArray[3].IsInside(xx, yy))
                {
                    // Return area. It uses the same save prompt as exit, but ends in ReturnFn
                    // instead of ExitFn.
                    if (NSavepic.Visible == false)
                    {
                        String msg = "would you like to save changes?";
                        String msgCap = "Confirm to save data";
                        MessageBoxButtons styles = MessageBoxButtons.YesNoCancel;
                        DialogResult result;
                        result = MessageBox.Show(msg, msgCap, styles, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            if (!Save())
                            {
                                return;
                            }
                            SaveRoutine();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    ReturnFn();
                }
                else if (myRectArray[0].IsInside(xx, yy))
                {
                    // myRectArray[0] and [1] remove the finishing tool and the chamfer tool.
                    RemoveFinishTl();
                }
                else if (myRectArray[1].IsInside(xx, yy))
                {
                    RemoveChamferTl();
                }
                else if (myRectArray[2].IsInside(xx, yy))
                {
                    // When T1 is a bin tool assembly, picking a finishing or chamfer tool and the
                    // second cut-path button are ignored.
                    if (T1IsBinTlAssm)
                        return;
                    SelFinishFaceMill();
                }
                else if (myRectArray[3].IsInside(xx, yy))
                {
                    if (T1IsBinTlAssm)
                        return;
                    SelChamferTl();
                }
                else if (myRectArray[4].IsInside(xx, yy))
                {
                    // Index 4 picks the material. Indexes 5 and 11 both run SelCutPathFn1, and
                    // indexes 6 and 12 both run SelCutPathFn2.
                    SelectMaterialFn();
                }
                else if (myRectArray[5].IsInside(xx, yy))
                {
                    SelCutPathFn1();
                }
                else if (myRectArray[6].IsInside(xx, yy))
                {
                    if (T1IsBinTlAssm)
                        return;
                    SelCutPathFn2();
                }
                else if (myRectArray[7].IsInside(xx, yy))
                {
                    // Indexes 7 and 8 switch the finishing face mill and the chamfer mill on or
                    // off.
                    FinishFaceMillOnOff();
                }
                else if (myRectArray[8].IsInside(xx, yy))
                {
                    ChamferMillOnOff();
                }
                else if (myRectArray[9].IsInside(xx, yy))
                {
                    // Explicit save: Save must succeed before SaveRoutine runs and UpdateSavePic
                    // refreshes the save indicator.
                    if (!Save())
                    {
                        return;
                    }
                    SaveRoutine();
                    UpdateSavePic();
                }
                else if (myRectArray[10].IsInside(xx, yy))
                {
                    // Next needs all three machine flags that CheckMachHasCoordinatesMoveDir sets.
                    // If any flag is false the click only shows a message.
                    if (!XCoordReadyF || !YCoordReadyF || !MoveUpDnReadyF)
                    {
                        MsgLab.Text = "Please setup machine coordiantes and movement direction!";
                        return;
                    }
                    // Data not yet saved is saved without asking before going on. A failed Save
                    // stops Next.
                    if (NSavepic.Visible == false)
                    {
                        if (!Save()) return;
                        SaveRoutine();
                        UpdateSavePic();
                    }
                    NextClick();
                }
                else if (myRectArray[11].IsInside(xx, yy))
                {
                    SelCutPathFn1();
                }
                else if (myRectArray[12].IsInside(xx, yy))
                {
                    SelCutPathFn2();
                }
                else
                {
                    // A click outside every rectangle of this form goes to the base form's
                    // handler.
                    PadBaseClick(xx, yy);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Sets XCoordReadyF, YCoordReadyF and MoveUpDnReadyF from the Machine row for this CNCID.
        /// A flag is false only when its column (Hminus, Vminus, MoveUpDn) holds DBNull.
        /// </summary>
        private void CheckMachHasCoordinatesMoveDir()
        {
            try
            {
                object obj;
                // Each column is read with its own query against the TWMDB connection.
                obj = SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("Machine", "Hminus", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB);
                if (obj == DBNull.Value)
                {
                    XCoordReadyF = false;
                }
                else
                {
                    XCoordReadyF = true;
                }
                obj = SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("Machine", "Vminus", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB);
                if (obj == DBNull.Value)
                {
                    YCoordReadyF = false;
                }
                else
                {
                    YCoordReadyF = true;
                }
                obj = SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("Machine", "MoveUpDn", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB);
                if (obj == DBNull.Value)
                {
                    MoveUpDnReadyF = false;
                }
                else
                {
                    MoveUpDnReadyF = true;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Second half of the Next action. It makes sure the machine is stopped, settles any
        /// current job, checks dimensions, and then picks the generation path by tool layout.
        /// </summary>
        private void NextClick()
        {
            TurnOffMachFrm offFrm;
            // A running machine must be turned off through TurnOffMachFrm. RunOn is checked again
            // after the dialog, and if the machine is still running Next stops there.
            if (machine.RunOn)
            {
                offFrm = new TurnOffMachFrm(machine);
                offFrm.ShowDialog(this);
                offFrm.Dispose();

                if (machine.RunOn)
                    return;
            }

            TerminateMach TM;
            // Applies only when the current job is not a smart job and a job folder is set.
            if (!machine.IsSmartJob() && machine.JobFolder != String.Empty)
            {
                // When there is a job number the user must confirm ending that job in the warning
                // form. If they decline, Next is dropped.
                if (machine.JobNo != String.Empty)
                {
                    if(TlCrashWarnFrm.Show("SmartTlTerminateSAMJob", machine.JobFolder))
                    {
                        TM = new TerminateMach(machine, MsgLab);
                        TM.TerminCrrtJob();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // When there is a job folder but no job number, only the job folder files are
                    // cleaned up.
                    TerminateMach.CleanupMachJobFolderFile(machine);
                }
            }

            // CheckDimensionReady runs after the machine and job steps, so those steps take effect
            // even when the dimensions are not ready.
            if (!CheckDimensionReady())
                return;

            // A bin tool assembly always runs the single-tool path with its assigned tool ID,
            // whatever slots 2 and 3 are set to.
            if (T1IsBinTlAssm)
            {
                OnlyFirstTlNext(tool1.AsgndTlID);
                return;
            }

            // T1's ID is its own ToolID unless T1 is a CM tool assembly, in which case the
            // assigned tool ID is used.
            string T1_ID = tool1.ToolID;
            if (T1IsCMTlAssm)
            {
                T1_ID = tool1.AsgndTlID;
            }

            NonBinToolNext(T1_ID);
        }

        /// <summary>
        /// Chooses one of four paths from the active flags of slots 2 and 3. The four checks
        /// together cover every pair of values, so exactly one path runs.
        /// </summary>
        private void NonBinToolNext(string T1ID)
        {
            if (!T2ActF && !T3ActF)
            {
                OnlyFirstTlNext(T1ID);
                return;
            }
            if (T2ActF && !T3ActF)
            {
                BothT1AndT2Next(T1ID);
                return;
            }
            if (!T2ActF && T3ActF)
            {
                BothT1AndT3Next(T1ID);
                return;
            }
            if (T2ActF && T3ActF)
            {
                AllT123Next(T1ID);
                return;
            }  
        }

        /// <summary>
        /// Settles the IDs of tools 2 and 3 for the three-tool path. A tool not selected for its
        /// slot ends Next with no message.
        /// </summary>
        private void AllT123Next(string T1ID)
        {
            string T3ID;
            // When a slot holds a CM tool with no holder, comTool2 or comTool3 is used and its
            // ToolID is the ID.
            if (T2IsCMTlNoHd)
            {
                if (comTool2 == null)
                    return;
                if (T3IsCMTlNoHd)
                {
                    if (comTool3 == null)
                        return;

                    AllTools(T1ID, comTool2.ToolID, comTool3.ToolID, tool1, comTool2, comTool3);
                    return;
                }

                if ( tool3 == null)
                    return;
                // For a regular tool that is only a tool holder, the assigned tool ID stands for
                // it. Any other assembly uses its own ToolID.
                if (tool3.TlHdAsmby == (int)TWPADParam.ToolAssembly.OnlyToolHolder)
                {
                    T3ID = tool3.AsgndTlID;
                }
                else
                {
                    T3ID = tool3.ToolID;
                }
                AllTools(T1ID, comTool2.ToolID, T3ID, tool1, comTool2, tool3);
                return;
            }

            if (tool2 == null)
                return;
            string T2ID;
            if (tool2.TlHdAsmby == (int)TWPADParam.ToolAssembly.OnlyToolHolder)
            {
                T2ID = tool2.AsgndTlID;
            }
            else
            {
                T2ID = tool2.ToolID;
            }

            if (T3IsCMTlNoHd)
            {
                if (comTool3 == null)
                    return;
                AllTools(T1ID, T2ID, comTool3.ToolID, tool1, tool2, comTool3);
                return;
            }

            if ( tool3 == null)
                    return;
            if (tool3.TlHdAsmby == (int)TWPADParam.ToolAssembly.OnlyToolHolder)
            {
                T3ID = tool3.AsgndTlID;
            }
            else
            {
                T3ID = tool3.ToolID;
            }

            // This is reached only when both slot 2 and slot 3 hold regular tools.
            AllTools(T1ID, T2ID, T3ID, tool1, tool2, tool3);
        }

        private void BothT1AndT3Next(string T1ID)
        {
            if (T3IsCMTlNoHd)
            {
                if (comTool3 == null)
                    return;
                BothT1AndT3(T1ID, comTool3.ToolID, tool1, comTool3);
                return;
            }

            if (tool3 == null)
                return;
            string T3ID;
            if (tool3.TlHdAsmby == (int)TWPADParam.ToolAssembly.OnlyToolHolder)
            {
                T3ID = tool3.AsgndTlID;
            }
            else
            {
                T3ID = tool3.ToolID;
            }
            BothT1AndT3(T1ID, T3ID, tool1, tool3);
        }

        /// <summary>
        /// Picks the pocket-number path only when tools 2 and 3 both have a use status starting
        /// with "M" that names this machine. Tool 1 is not checked here.
        /// </summary>
        private void AllTools(string T1ID, string T2ID, string T3ID, BasicTool tool1, BasicTool tool2, BasicTool tool3)
        {
            // The && short-circuit matters: CheckTlInSameMach parses the status, so it runs only
            // after StartsWith("M") has passed.
            if (tool2.UseStatus.StartsWith("M") && CheckTlInSameMach(tool2.UseStatus)
                    && tool3.UseStatus.StartsWith("M") && CheckTlInSameMach(tool3.UseStatus))
            {
                GenAllTlGcodeWithPn(T1ID, T2ID, T3ID, tool1, tool2, tool3);
                return;
            }
            GenAllTlGcodeWithTW(T1ID, T2ID, T3ID, tool1, tool2, tool3);
        }

        /// <summary>
        /// Builds a three-pass program (primary face mill, finishing face mill, chamfer) in which
        /// tools are called by pocket number with series "T". The result is sent as pocket/tool
        /// pairs.
        /// </summary>
        private void GenAllTlGcodeWithPn(string T1ID, string T2ID, string T3ID, BasicTool tool1, BasicTool tool2, BasicTool tool3)
        {
            // The checks short-circuit, so tools after the first missing data are not checked and
            // their labels are not updated. Tool 3 uses ZBoxEx3 in place of a label.
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab)
                && IsTlDataReady(T2ID, ActionLab2, DataMissingLab2, Z2Lab)
                && IsTlDataReady(T3ID, ActionLab3, DataMissingLab3, ZBoxEx3))
            {
                string ToolPn1;
                int ToolTn1;
                // When the first tool is an alias, the alias's use status and tool number are used
                // in place of tool1's.
                if(FirstTlIsAlias)
                {
                    ToolPn1 = aliasFirstTl.UseStatus;
                    ToolTn1 = aliasFirstTl.ToolNum;
                }
                else
                {
                    ToolPn1= tool1.UseStatus;
                    ToolTn1 = tool1.ToolNum;
                }

                // cutNo is a form field shared by the generators. It is set to 0 before each build
                // so that a new program does not carry on the count of an old one.
                cutNo = 0;

                string strToolPn1 = myFunctionModel.GetPnFromTlUseStatus(ToolPn1);
                string strToolPn2 = myFunctionModel.GetPnFromTlUseStatus(tool2.UseStatus);
                string strToolPn3 = myFunctionModel.GetPnFromTlUseStatus(tool3.UseStatus);

                StringBuilder Gcode = new StringBuilder();

                // A non-positive cut diameter stops the build with a message before any G-code is
                // sent. Passes already added are dropped.
                if (cutDia1 <= 0)
                {
                    MsgLab.Text = "The primary face mill cut diameter is should be larger than zero!";
                    return;
                }
                // The percent box is read as a fraction: text "75" gives 0.75.
                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;

                // Each pass gets its own tool's series and number and then those of the next tool
                // in the cycle. Here T1 is followed by T2, T2 by T3, and the chamfer pass wraps
                // back to T1.
                Gcode.Append(GenGcodeByStartLoc(false, false, tool1, cutDia1, "T", strToolPn1, 
                    "T", strToolPn2, dia_p, ActionLab1.Text));

                // The machine adds its own lines between passes, before each tool change.
                machine.GenCodeBeforeToolChange(Gcode);

                if (cutDia2 <= 0)
                {
                    MsgLab.Text = "The finish face mill cut diameter is should be larger than zero!";
                    return;
                }

                dia_p = myConvertor.ToDecimal(PercDiaBoxEx2.Text) / 100;

                // The first flag is true only for the finishing pass. The second flag is false
                // here because another tool pass follows T1.
                Gcode.Append(GenGcodeByStartLoc(true, false, tool2, cutDia2, "T", strToolPn2,
                    "T", strToolPn3, dia_p, ActionLab2.Text));

                machine.GenCodeBeforeToolChange(Gcode);
                // GetChamferStartLoc runs just before startPt is passed to the chamfer generator,
                // so this order must stay.
                GetChamferStartLoc(tool3);
                Gcode.Append(GenChamferGCodeByHomePos(startPt, tool3, "T", strToolPn3, "T", strToolPn1));

                // The machine adds its closing lines once, after the last pass.
                machine.GenFaceMillEndCodes(Gcode);

                // One pair per tool in cutting order T1, T2, T3. The pocket number is the parsed
                // string, and the tool number comes from the tool or from the alias.
                List<PocketToolPair> PnTnList = new List<PocketToolPair>(); 
                PocketToolPair pair = default;
                pair.pn = myConvertor.ToInt16(strToolPn1);
                pair.tn = ToolTn1;
                PnTnList.Add(pair);

                pair.pn = myConvertor.ToInt16(strToolPn2);
                pair.tn = tool2.ToolNum;
                PnTnList.Add(pair);

                pair.pn = myConvertor.ToInt16(strToolPn3);
                pair.tn = tool3.ToolNum;
                PnTnList.Add(pair);

                GoToSmtSendForm(Gcode.ToString(), PnTnList, machine);
            }
        }

        /// <summary>
        /// Opens SmartTlSendFrm with the program and the pocket/tool pairs. The second argument is
        /// always null here, and the caller's bin-assembly flag and FinishH are passed on.
        /// </summary>
        private void GoToSmtSendForm(string gcode, List<PocketToolPair> PnTnList, Machine machine)
        {
            SmartTlSendFrm tlSendFrm;
            tlSendFrm = new SmartTlSendFrm(gcode, null, PnTnList, machine, 
                FinishH, "Face Milling", T1IsBinTlAssm);
            ShowDialogForm(tlSendFrm);
        }

        /// <summary>
        /// Three-pass path for tools not all in this machine's pockets. Each tool is named by a
        /// series and a number taken from its ID, and the result goes to the smart tool-path form.
        /// </summary>
        private void GenAllTlGcodeWithTW(string T1ID, string T2ID, string T3ID, BasicTool tool1, BasicTool tool2, BasicTool tool3)
        {
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab)
                && IsTlDataReady(T2ID, ActionLab2, DataMissingLab2, Z2Lab)
                && IsTlDataReady(T3ID, ActionLab3, DataMissingLab3, ZBoxEx3))
            {
                string strToolSeries1;
                string strToolNo1;
                int indexOf;
                // An ID starting with "C" (any case) gives series "TC" and the text after the
                // first C, so "C15" gives "TC" and "15".
                if (T1ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries1 = "TC";
                    indexOf = T1ID.ToUpper().IndexOf("C");
                    strToolNo1 = T1ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries1 = "TW";
                    // Any other ID gives series "TW" and the text after the first place where
                    // MachTlTypeChosen appears in the ID.
                    indexOf = T1ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo1 = T1ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length);
                }

                string strToolSeries2;
                string strToolNo2;
                if (T2ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries2 = "TC";
                    indexOf = T2ID.ToUpper().IndexOf("C");
                    strToolNo2 = T2ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries2 = "TW";
                    indexOf = T2ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo2 = T2ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length);
                }

                string strToolSeries3;
                string strToolNo3;
                if (T3ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries3 = "TC";
                    indexOf = T3ID.ToUpper().IndexOf("C");
                    strToolNo3 = T3ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries3 = "TW";
                    indexOf = T3ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo3 = T3ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length);
                }

                // The same cutNo reset and the same pass order T1 to T2 to T3 to T1 as in the
                // pocket path. No cut-diameter check is made on this path.
                cutNo = 0;

                StringBuilder Gcode = new StringBuilder();
                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;
                Gcode.Append(GenGcodeByStartLoc(false, false, tool1, cutDia1, strToolSeries1, strToolNo1, strToolSeries2, strToolNo2, dia_p, ActionLab1.Text));

                machine.GenCodeBeforeToolChange(Gcode);
                dia_p = myConvertor.ToDecimal(PercDiaBoxEx2.Text) / 100;
                Gcode.Append(GenGcodeByStartLoc(true, false, tool2, cutDia2, strToolSeries2, strToolNo2, strToolSeries3, strToolNo3, dia_p, ActionLab2.Text));


                machine.GenCodeBeforeToolChange(Gcode);
                GetChamferStartLoc(tool3);
                Gcode.Append(GenChamferGCodeByHomePos(startPt, tool3, strToolSeries3, strToolNo3, strToolSeries1, strToolNo1));
                machine.GenFaceMillEndCodes(Gcode);

                // Both lists get the same entry for each tool in order. A C-series ID is added as
                // it is, and any other tool is added as its ToolNum as text.
                List<string> CurrJbTlListStr = new List<string>();
                List<string> JbTlListStr = new List<string>();
                CurrJbTlListStr.Clear();
                JbTlListStr.Clear();
                if (T1ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T1ID);
                    JbTlListStr.Add(T1ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool1.ToolNum.ToString());
                    JbTlListStr.Add(tool1.ToolNum.ToString());
                }
                if (T2ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T2ID);
                    JbTlListStr.Add(T2ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool2.ToolNum.ToString());
                    JbTlListStr.Add(tool2.ToolNum.ToString());
                }
                if (T3ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T3ID);
                    JbTlListStr.Add(T3ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool3.ToolNum.ToString());
                    JbTlListStr.Add(tool3.ToolNum.ToString());
                }

                GoSmtTPForm(Gcode.ToString(), CurrJbTlListStr, JbTlListStr);
            }
        }

        /// <summary>
        /// Two-tool path for T1 and the chamfer tool T3. It uses pocket numbers only when T3's use
        /// status names this machine.
        /// </summary>
        private void BothT1AndT3(string T1ID, string T3ID, BasicTool tool1, BasicTool tool3)
        {
            if (tool3.UseStatus.StartsWith("M") && CheckTlInSameMach(tool3.UseStatus))
            {
                GenT1T3GcodeWithPn(T1ID, T3ID);
                return;
            }
            GenT1T3GcodeWithTW(T1ID, T3ID, tool1, tool3);
        }

        /// <summary>
        /// Pocket-number build for T1 followed by the chamfer tool.
        /// </summary>
        private void GenT1T3GcodeWithPn(string T1ID, string T3ID)
        {
            // Chooses comTool3 or the field tool3 from T3IsCMTlNoHd again, rather than using the
            // tool the caller resolved.
            BasicTool tool3 = T3IsCMTlNoHd ? (BasicTool)comTool3 : this.tool3;
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab)
                && IsTlDataReady(T3ID, ActionLab3, DataMissingLab3, ZBoxEx3))
            {
                string ToolPn1;
                int ToolTn1;
                if (FirstTlIsAlias)
                {
                    ToolPn1 = aliasFirstTl.UseStatus;
                    ToolTn1 = aliasFirstTl.ToolNum;
                }
                else
                {
                    ToolPn1 = tool1.UseStatus;
                    ToolTn1 = tool1.ToolNum;
                }

                cutNo = 0;

                // The pocket number is the text after the first "T" in the use status, so "M3T12"
                // gives "12".
                int indexOf = ToolPn1.IndexOf("T");
                string strToolPn1 = ToolPn1.Substring(indexOf + 1);
               
                string ToolPn3 = tool3.UseStatus;
                indexOf = ToolPn3.IndexOf("T");
                string strToolPn3 = ToolPn3.Substring(indexOf + 1);

                StringBuilder Gcode = new StringBuilder(500);
                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;
                // Second flag true: no finishing pass follows T1. T1's next tool is T3, and the
                // chamfer pass wraps back to T1.
                Gcode.Append(GenGcodeByStartLoc(false, true, tool1, cutDia1, "T", strToolPn1, "T", strToolPn3, dia_p, ActionLab1.Text));

                machine.GenCodeBeforeToolChange(Gcode);
                GetChamferStartLoc(tool3);
                Gcode.Append(GenChamferGCodeByHomePos(startPt, tool3, "T", strToolPn3, "T", strToolPn1));

                machine.GenFaceMillEndCodes(Gcode);

                // Two pairs, T1 then T3, in cutting order.
                List<PocketToolPair> PnTnList = new List<PocketToolPair>();
                PocketToolPair pair = default;
                pair.pn = myConvertor.ToInt16(strToolPn1);
                pair.tn = ToolTn1;
                PnTnList.Add(pair);

                pair.pn = myConvertor.ToInt16(strToolPn3);
                pair.tn = tool3.ToolNum;
                PnTnList.Add(pair);

                GoToSmtSendForm(Gcode.ToString(), PnTnList, machine);
            }
        }

        /// <summary>
        /// Series-based build for T1 and the chamfer tool T3. The ID parsing is the same as in the
        /// three-tool path, and the two tool lists are filled the same way.
        /// </summary>
        private void GenT1T3GcodeWithTW(string T1ID, string T3ID, BasicTool tool1, BasicTool tool3)
        {
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab)
                && IsTlDataReady(T3ID, ActionLab3, DataMissingLab3, ZBoxEx3))
            {
                string strToolSeries1;
                string strToolNo1;
                int indexOf;
                if (T1ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries1 = "TC";
                    indexOf = T1ID.ToUpper().IndexOf("C");
                    strToolNo1 = T1ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries1 = "TW";
                    indexOf = T1ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo1 = T1ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length); 
                }

                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;
                string strToolSeries3;
                string strToolNo3;
                if (T3ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries3 = "TC";
                    indexOf = T3ID.ToUpper().IndexOf("C");
                    strToolNo3 = T3ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries3 = "TW";
                    indexOf = T3ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo3 = T3ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length);
                }

                // cutNo is reset only after the IDs are parsed and the percent is read, and before
                // any generator runs.
                cutNo = 0;

                StringBuilder Gcode = new StringBuilder(500);
                Gcode.Append(GenGcodeByStartLoc(false, true, tool1, cutDia1, strToolSeries1, strToolNo1, strToolSeries3, strToolNo3, dia_p, ActionLab1.Text));
                machine.GenCodeBeforeToolChange(Gcode);
                GetChamferStartLoc(tool3);
                Gcode.Append(GenChamferGCodeByHomePos(startPt, tool3, strToolSeries3, strToolNo3, strToolSeries1, strToolNo1));

                machine.GenFaceMillEndCodes(Gcode);

                string TabFileName = "";
                List<string> CurrJbTlListStr = new List<string>();
                List<string> JbTlListStr = new List<string>();
                CurrJbTlListStr.Clear();
                JbTlListStr.Clear();
                if (T1ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T1ID);
                    JbTlListStr.Add(T1ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool1.ToolNum.ToString());
                    JbTlListStr.Add(tool1.ToolNum.ToString());
                }
                if (T3ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T3ID);
                    JbTlListStr.Add(T3ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool3.ToolNum.ToString());
                    JbTlListStr.Add(tool3.ToolNum.ToString());
                }

                TabFileName = Gcode.ToString();
                GoSmtTPForm(TabFileName, CurrJbTlListStr, JbTlListStr);
            }
        }

        /// <summary>
        /// Settles T2's ID for the T1-and-T2 path: comTool2's ToolID for a CM tool with no holder,
        /// otherwise tool2's assigned ID when it is only a holder, or else its ToolID. A missing
        /// tool ends Next quietly.
        /// </summary>
        private void BothT1AndT2Next(string T1ID)
        {
            if (T2IsCMTlNoHd)
            {
                if (comTool2 == null)
                    return;
                BothT1AndT2(T1ID, comTool2.ToolID, tool1, comTool2);
                return;
            }

            if (tool2 == null)
                return;
            string T2ID;
            if (tool2.TlHdAsmby == (int)TWPADParam.ToolAssembly.OnlyToolHolder)
            {
                T2ID = tool2.AsgndTlID;
            }
            else
            {
                T2ID = tool2.ToolID;
            }
            BothT1AndT2(T1ID, T2ID, tool1, tool2);
        }

        /// <summary>
        /// Pocket path when T2's use status starts with "M" and names this machine, series path
        /// otherwise. The StartsWith check must come first so that the parse is skipped for other
        /// statuses.
        /// </summary>
        private void BothT1AndT2(string T1ID, string T2ID, BasicTool tool1, BasicTool tool2)
        {
            if (tool2.UseStatus.StartsWith("M") && CheckTlInSameMach(tool2.UseStatus))
            {
                GenT1T2GcodeWithPn(T1ID, T2ID);
                return;
            }
            GenT1T2GcodeWithTW(T1ID, T2ID, tool1, tool2);
        }

        /// <summary>
        /// True only when Z2Lab's text converts to a value above zero. Zero or a negative value
        /// gives false.
        /// </summary>
        private bool T2HasLastCutVal()
        {
            if (myConvertor.ToDecimal(Z2Lab.Text) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the machine number between the first "M" and the first "T" of a use status and
        /// compares it with this machine's number. For example "M3T12" gives 3.
        /// </summary>
        private bool CheckTlInSameMach(string s)
        {
            int indexOf = s.IndexOf("M");
            int indexOf2 = s.IndexOf("T");
            // len is the count of characters between M and T. The method expects M to come before
            // T, and Convert.ToInt16 throws if that text is not a number.
            int len = indexOf2 - indexOf - 1;
            s = s.Substring(indexOf + 1, len);

            Int16 temp = Convert.ToInt16(s);

            if (temp == machine.MachNo)
                return true;
            return false;
        }

        /// <summary>
        /// Series-based two-pass build for T1 and the finishing tool T2. T1's next tool is T2, and
        /// T2's pass wraps back to T1 as its next tool.
        /// </summary>
        private void GenT1T2GcodeWithTW(string T1ID, string T2ID, BasicTool tool1, BasicTool tool2)
        {
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab)
                && IsTlDataReady(T2ID, ActionLab2, DataMissingLab2, Z2Lab))
            {
                string strToolSeries1;
                string strToolNo1;
                int indexOf;
                if (T1ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries1 = "TC";
                    indexOf = T1ID.ToUpper().IndexOf("C");
                    strToolNo1 = T1ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries1 = "TW";
                    indexOf = T1ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo1 = T1ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length); 
                }

                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;
                string strToolSeries2;
                string strToolNo2;
                if (T2ID.ToUpper().StartsWith("C"))
                {
                    strToolSeries2 = "TC";
                    indexOf = T2ID.ToUpper().IndexOf("C");
                    strToolNo2 = T2ID.Substring(indexOf + 1);
                }
                else
                {
                    strToolSeries2 = "TW";
                    indexOf = T2ID.IndexOf(myStaticVar.MachTlTypeChosen);
                    strToolNo2 = T2ID.Substring(indexOf + myStaticVar.MachTlTypeChosen.Length);
                }

                cutNo = 0;

                StringBuilder Gcode = new StringBuilder(500);
                Gcode.Append(GenGcodeByStartLoc(false, false, tool1, cutDia1, strToolSeries1, strToolNo1, strToolSeries2, strToolNo2, dia_p, ActionLab1.Text));

                machine.GenCodeBeforeToolChange(Gcode);
                dia_p = myConvertor.ToDecimal(PercDiaBoxEx2.Text) / 100;
                // First flag true marks the finishing pass, and this same pass then goes into
                // machine.GenFaceMillEndCodes.
                Gcode.Append(GenGcodeByStartLoc(true, false, tool2, cutDia2, strToolSeries2, strToolNo2, strToolSeries1, strToolNo1, dia_p, ActionLab2.Text));

                machine.GenFaceMillEndCodes(Gcode);

                string TabFileName = "";
                List<string> CurrJbTlListStr = new List<string>();
                List<string> JbTlListStr = new List<string>();
                CurrJbTlListStr.Clear();
                JbTlListStr.Clear();
                if (T1ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T1ID);
                    JbTlListStr.Add(T1ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool1.ToolNum.ToString());
                    JbTlListStr.Add(tool1.ToolNum.ToString());
                }
                if (T2ID.ToUpper().StartsWith("C"))
                {
                    CurrJbTlListStr.Add(T2ID);
                    JbTlListStr.Add(T2ID);
                }
                else
                {
                    CurrJbTlListStr.Add(tool2.ToolNum.ToString());
                    JbTlListStr.Add(tool2.ToolNum.ToString());
                }

                TabFileName = Gcode.ToString();
                GoSmtTPForm(TabFileName, CurrJbTlListStr, JbTlListStr);
            }
        }

        /// <summary>
        /// Opens FaceMillSmartTPFrm at this form's location with the program text, the two tool
        /// lists, FinishH and the operation name.
        /// </summary>
        private void GoSmtTPForm(string SmtFileContent, List<string> SmtCurrJbTlListStr, List<string> SmtJbTlListStr)
        {
            FaceMillSmartTPFrm smartTPfrm = new FaceMillSmartTPFrm(Location, machine,
                        SmtFileContent, SmtCurrJbTlListStr,
                        SmtJbTlListStr, FinishH, "Face Milling");
            ShowDialogForm(smartTPfrm);
        }

        /// <summary>
        /// Pocket-number build for T1 and T2.
        /// </summary>
        private void GenT1T2GcodeWithPn(string T1ID, string T2ID)
        {
            // Like the T3 version, this chooses comTool2 or the field tool2 from T2IsCMTlNoHd
            // itself, without using any tool passed in by the caller.
            BasicTool tool2 = T2IsCMTlNoHd ? (BasicTool)comTool2 : this.tool2;
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab)
                && IsTlDataReady(T2ID, ActionLab2, DataMissingLab2, Z2Lab))
            {
                string ToolPn1;
                int ToolTn1;
                if (FirstTlIsAlias)
                {
                    ToolPn1 = aliasFirstTl.UseStatus;
                    ToolTn1 = aliasFirstTl.ToolNum;
                }
                else
                {
                    ToolPn1 = tool1.UseStatus;
                    ToolTn1 = tool1.ToolNum;
                }

                cutNo = 0;

                int indexOf = ToolPn1.IndexOf("T");
                string strToolPn1 = ToolPn1.Substring(indexOf + 1);

                string ToolPn2 = tool2.UseStatus;
                indexOf = ToolPn2.IndexOf("T");
                string strToolPn2 = ToolPn2.Substring(indexOf + 1);

                StringBuilder Gcode = new StringBuilder(500);
                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;
                Gcode.Append(GenGcodeByStartLoc(false, false, tool1, cutDia1, "T", strToolPn1, "T", strToolPn2, dia_p, ActionLab1.Text));

                machine.GenCodeBeforeToolChange(Gcode);
                dia_p = myConvertor.ToDecimal(PercDiaBoxEx2.Text) / 100;
                // The finishing pass names T1 as its next tool, closing the cycle of two tools.
                Gcode.Append(GenGcodeByStartLoc(true, false, tool2, cutDia2, "T", strToolPn2, "T", strToolPn1, dia_p, ActionLab2.Text));

                machine.GenFaceMillEndCodes(Gcode);

                List<PocketToolPair> PnTnList = new List<PocketToolPair>();
                PocketToolPair pair = default;
                pair.pn = myConvertor.ToInt16(strToolPn1);
                pair.tn = ToolTn1;
                PnTnList.Add(pair);

                pair.pn = myConvertor.ToInt16(strToolPn2);
                pair.tn = tool2.ToolNum;
                PnTnList.Add(pair);

                GoToSmtSendForm(Gcode.ToString(), PnTnList, machine);
            }
        }

        /// <summary>
        /// Single-pass build that is always sent by pocket number. It serves both a bin tool
        /// assembly and a layout with slots 2 and 3 off.
        /// </summary>
        private void OnlyFirstTlNext(string T1ID)
        {
            if (IsTlDataReady(T1ID, ActionLab1, DataMissingLab1, Z1Lab))
            {
                string ToolPn1;
                int ToolTn1;
                if (FirstTlIsAlias)
                {
                    ToolPn1 = aliasFirstTl.UseStatus;
                    ToolTn1 = aliasFirstTl.ToolNum;
                }
                else
                {
                    ToolPn1 = tool1.UseStatus;
                    ToolTn1 = tool1.ToolNum;
                }

                cutNo = 0;

                // The pocket number is the text after the first "T" of the use status, taken from
                // the alias when FirstTlIsAlias is set.
                int indexOf = ToolPn1.IndexOf("T");
                string strToolPn1 = ToolPn1.Substring(indexOf + 1);

                decimal dia_p = myConvertor.ToDecimal(PercDiaBoxEx1.Text) / 100;

                StringBuilder Gcode = new StringBuilder();
                // The next tool is given as series "T" with an empty number, because no other tool
                // follows. The second flag is true, as in the T1-and-T3 path.
                Gcode.Append(GenGcodeByStartLoc(false, true, tool1, cutDia1, "T", strToolPn1, "T", "", dia_p, ActionLab1.Text));
                machine.GenFaceMillEndCodes(Gcode);

                // A one-entry pocket/tool list for the only tool.
                List<PocketToolPair> PnTnList = new List<PocketToolPair>();
                PocketToolPair pair = default;
                pair.pn = myConvertor.ToInt16(strToolPn1);
                pair.tn = ToolTn1;
                PnTnList.Add(pair);

                GoToSmtSendForm(Gcode.ToString(), PnTnList, machine);
            }
        }
    }
}
