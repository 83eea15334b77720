/*
 * Breaks a tool assembly back into a bare holder, in a common-tool or a bin-tool variant, and
 * handles clicks, double clicks and mouse moves for the crash-tolerance, length, diameter and main
 * send pages of TlData. Each break asks for confirmation and may release the holder's extension
 * profile. It then hides the form while the return dialog runs, writes the assembly length back to
 * the tool table, deletes the TlAssembly row, resets the TlHolder row and the in-memory tool
 * object, and writes an event log. The page handlers share the RectArray/myRectArray hit
 * rectangles, EditPage/OldEditPage, EditTypeValue and the myTxtBox/editTxtType pair. The send page
 * either builds 007 transfer data for the transfer dialog (advanced version) or saves
 * install/remove info and opens the print form (basic version).
 */
using System;
using System.Windows.Forms;
using System.Text;
using CaldeVo.Common;
//一般刀具或刀具備料狀態畫面。
namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {

        /// <summary>
        /// Returns true only when every step of the common-tool break succeeds. It returns false
        /// when the tool is in a machine, when the user declines, or when a save fails; after the
        /// form has been hidden, each false path sets MsgLab and shows the form again. An exception
        /// inside the try shows the form again and is rethrown to the caller.
        /// </summary>
        private bool BreakCMTlFn()
        {
            // A UseStatus starting with "M" is refused before any prompt appears or any table
            // changes.
            if (tool.UseStatus.StartsWith("M"))
            {
                MsgLab.Text = "Not allowed to break this tool assembly while it is in machine!";
                return false;
            }

            // Declining here leaves everything unchanged and sets no message.
            if (YesNoForm.Show() == DialogResult.No)
            {
                return false;
            }

            // The extension-profile choice is made before the form is hidden. If the user releases
            // the profile, it is deleted outside the try block below.
            ChkKeepOrBrkExtProf();

            // From here on, every exit must make the form visible again or close it. The false
            // returns and the catch call Show, and on success BreakCMTl closes the form.
            this.Hide();
            ReturnBrkTlFrm returnBrkTlFrm=new ReturnBrkTlFrm(tool.AsgndTlID);
            returnBrkTlFrm.ShowDialog();
            // A form opened with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly once the dialog returns.
            returnBrkTlFrm.Dispose();
            try
            {
                // The tool number and common tool ID are copied before the resets below set
                // AsgndTn to 0 and AsgndTlID to empty. The copies are still needed for the comTool
                // index, the AssignTlHd check and the log text.
                int tn=tool.AsgndTn;
                string cmTlID=tool.AsgndTlID;
                // LenNoHd must be read before the TlAssembly row is deleted two steps later, or
                // the length would be lost. A value of 0 or less leaves the common tool's length
                // unchanged.
                decimal len=myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlAssembly","LenNoHd","TlHdID", tool.ToolID),myStaticVar.ConnStrTWMDB));
                if(len>0)
                {
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("CMTool","Len",len,"ToolID", cmTlID));
                    // comTool is indexed from zero while tool numbers start at 1, so tool number 5
                    // updates comTool[4].
                    TWformObject.Instance.comTool[tn-1].Length=len;
                }

                SQLFunctions.Delete("TlAssembly","TlHdID", tool.ToolID);

                // Success means exactly one TlHolder row was changed; zero or several changed rows
                // count as failure. The TlAssembly row is already deleted when this check runs.
                if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdTlHdData()) != 1)
                {
                    MsgLab.Text="Failed to save data!";
                    this.Show();
                    return false;
                }
                // Resets the in-memory tool to a bare holder: TlHdAsmby 1 matches the TlAssembly
                // value '1' written by CmdTlHdData, and UseStatus "OK" and the current user match
                // the same update. Spindle direction is set back to true, and every assembly field
                // is blanked or zeroed.
                tool.TlHdAsmby=1;
                tool.AsgndTn=0;
                tool.AsgndTlID="";
                tool.AssignConsumable=false;
                tool.ConsumableType="";
                tool.RapidFeed=0;
                tool.FloodCool=false;
                tool.Dia=0;
                tool.Length=0;
                tool.UseStatus="OK";
                tool.MinLength=0;
                tool.Username=TWformObject.Instance.user.Name;
                tool.ToolType="";
                tool.ToolBit="";
                tool.SpdlCW=true;
                tool.SpdlCool=false;
                tool.TlPicID="";
                tool.Picture="";
                // Description and holder name are reloaded from the TlHolder row for this holder
                // ID, replacing the assembly's values.
                tool.Description=myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder","Description","TlHdID", tool.ToolID),myStaticVar.ConnStrTWMDB));
                tool.HdName=myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder","Name","TlHdID", tool.ToolID),myStaticVar.ConnStrTWMDB));

                tool.DelNotReturnedTlInfo();

                // The TlAssembly row for this holder was already deleted, so this counts only
                // other holders that still use the common tool. AssignTlHd is cleared only when
                // none remain.
                if(!IsCMBinTlAsgnToHd(cmTlID))
                {
                    // The in-memory comTool copy is changed only when exactly one table row
                    // changed, which keeps the array in step with CMTool.
                    if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("CMTool","AssignTlHd",false,"ToolID",cmTlID)) == 1)
                    {
                        TWformObject.Instance.comTool[tn-1].AssignTlHd=false;
                    }
                }
                //刪除此刀具之WearOffset設定並回復預設值。
                SQLFunctions.DelWearOffset(tool);

                tool.DelTlLifeAndOtherDataForTlAssembly();

                // The log text needs MachTlTypeChosen to be at least two characters long, because
                // Substring(1,1) takes its second character. For ID "A1", tool number 12 and a
                // type string "XY", the text is: Break Common tool [A1] from tool[TW12] of "Y"
                // Tool Wall.
                StringBuilder Event = new StringBuilder();
                Event.Append("Break Common tool [");
                Event.Append(cmTlID);
                Event.Append("] from tool[TW");
                Event.Append(tool.ToolNum);
                Event.Append("] of \"");
                Event.Append(myStaticVar.MachTlTypeChosen.Substring(1,1));
                Event.Append("\" Tool Wall");
                // A failed log write is reported as a failed save. The table changes made above
                // stay in place.
                if (!myFunctionModel.SaveEventLog(Event.ToString(), tool.ToolNum.ToString())) 
                {
                    MsgLab.Text="Failed to save data!";
                    this.Show();
                    return false;
                }
            }
            catch
            {
                // Shows the hidden form before rethrowing. The bare throw keeps the original
                // exception and its stack trace.
                this.Show();
                throw;
            }
            return true;
        }//BreakCMTlFn

        /// <summary>
        /// An empty profile name means the holder has no extension profile and nothing is asked. On
        /// Yes, the holder's HolderExtProfile rows are deleted and
        /// ExtensionProfSelFrm.ChkExtProfNameDel is given the profile name. On No, the profile
        /// stays with the holder.
        /// </summary>
        private void ChkKeepOrBrkExtProf()
        {
            string extProfileName=tool.HdExtProfileName();
            if(extProfileName != "")
            {
                if(YesNoSmalFrm.Show("BrkAsmblReleaseExtProf")==DialogResult.Yes)
                {
                    SQLFunctions.Delete("HolderExtProfile","TlHdID",tool.ToolID);
                    ExtensionProfSelFrm.ChkExtProfNameDel(extProfileName);
                }
            }
        }//ChkKeepOrBrkExtProf

        /// <summary>
        /// Follows the same sequence and return rules as BreakCMTlFn, but for a bin tool. It writes
        /// to BinTool, keeps no in-memory tool array in step, ignores the row count of the
        /// AssignTlHd update, and reads the holder description and name by MasterTlID.
        /// </summary>
        private bool BreakBinTlFn()
        {
            if (tool.UseStatus.StartsWith("M"))
            {
                MsgLab.Text = "Not allowed to break this tool assembly while it is in machine!";
                return false;
            }

            if (YesNoForm.Show() == DialogResult.No)
            {
                return false;
            }
            
            ChkKeepOrBrkExtProf();

            this.Hide();
            ReturnBrkTlFrm returnBrkTlFrm=new ReturnBrkTlFrm(tool.AsgndTlID);
            returnBrkTlFrm.ShowDialog();
            returnBrkTlFrm.Dispose();
            try
            {
            // The bin tool ID is copied before AsgndTlID is blanked, because the AssignTlHd check
            // and the log still need it.
            string binTlID=tool.AsgndTlID;
            // Read before the TlAssembly row is deleted, for the same reason as in the common-tool
            // break.
            decimal len=myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlAssembly","LenNoHd","TlHdID",tool.ToolID),myStaticVar.ConnStrTWMDB));
            if(len>0)
            {
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("BinTool","Len",len,"ToolID", binTlID));
            }
            SQLFunctions.Delete("TlAssembly","TlHdID", tool.ToolID);

            // Exactly one changed TlHolder row counts as success.
            if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdTlHdData()) != 1)
            {
                MsgLab.Text="Failed to save data!";
                this.Show();
                return false;
            }
            tool.TlHdAsmby=1;
            tool.AsgndTn=0;
            tool.AsgndTlID="";
            tool.AssignConsumable=false;
            tool.ConsumableType="";
            tool.RapidFeed=0;
            tool.FloodCool=false;
            tool.Dia=0;
            tool.Length=0;
            tool.UseStatus="OK";
            tool.MinLength=0;
            tool.Username=TWformObject.Instance.user.Name;
            tool.ToolType="";
            tool.ToolBit="";
            tool.SpdlCW=true;
            tool.SpdlCool=false;
            tool.Picture="";
            tool.TlPicID="";
            // These lookups key TlHolder by MasterTlID, where the common-tool break uses ToolID.
            tool.Description=myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder","Description","TlHdID", tool.MasterTlID),myStaticVar.ConnStrTWMDB));
            tool.HdName=myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder","Name","TlHdID", tool.MasterTlID),myStaticVar.ConnStrTWMDB));

            tool.DelNotReturnedTlInfo();

            // Bin tool IDs are also matched against the CMTlID column of TlAssembly. The flag is
            // cleared only when no remaining assembly refers to this bin tool.
            if(!IsCMBinTlAsgnToHd(binTlID))
            {
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("BinTool","AssignTlHd",false,"ToolID",binTlID));
            }

            //刪除此刀具之WearOffset設定並回復預設值。
            SQLFunctions.DelWearOffset(tool);

            tool.DelTlLifeAndOtherDataForTlAssembly();

            StringBuilder Event = new StringBuilder();
            Event.Append("Break Bin tool [");
            Event.Append(binTlID);
            Event.Append("] from tool[TW");
            Event.Append(tool.ToolNum);
            Event.Append("] of \"");
            Event.Append(myStaticVar.MachTlTypeChosen.Substring(1,1));
            Event.Append("\" Tool Wall");
            // The log text follows the same pattern as the common-tool break, starting with "Break
            // Bin tool" and with the same two-character requirement on MachTlTypeChosen.
            if (!myFunctionModel.SaveEventLog(Event.ToString(), tool.ToolNum.ToString())) 
            {
                MsgLab.Text="Failed to save data!";
                this.Show();
                return false;
            }
            }
            catch
            {
                // Shows the form again so a failure does not leave it hidden, then rethrows.
                this.Show();
                throw;
            }
            return true;                
        }//BreakBinTlFn

        /// <summary>
        /// On success, chooses the next screen by writing the target form's type name to
        /// TWformObject.Run, then closes this form. A master tool goes to TlHdFrm. An alias goes to
        /// TlHdAliasFrm, with TlNumChosen set to this tool number. CallClassType is passed on in
        /// both cases. On failure the form stays open, already shown again by BreakCMTlFn.
        /// </summary>
        private void BreakCMTl()
        {
            if (BreakCMTlFn())
            {
                if(tool.Alias=="Master")
                {
                    TlHdFrm.CallClassType=CallClassType;
                    TWformObject.Run=typeof(TlHdFrm).Name;
                }
                else
                {
                    TlHdAliasFrm.CallClassType=CallClassType;
                    myStaticVar.TlNumChosen=tool.ToolNum;
                    TWformObject.Run=typeof(TlHdAliasFrm).Name;
                }        
                Close();
            }                    
        }//BreakCMTl

        /// <summary>
        /// Bin-tool counterpart of BreakCMTl, with the same routing by Alias and the same close on
        /// success.
        /// </summary>
        private void BreakBinTl()
        {
            if (BreakBinTlFn())
            {
                if(tool.Alias=="Master")
                {
                    TlHdFrm.CallClassType=CallClassType;
                    TWformObject.Run=typeof(TlHdFrm).Name;
                }
                else
                {
                    TlHdAliasFrm.CallClassType=CallClassType;
                    myStaticVar.TlNumChosen=tool.ToolNum;
                    TWformObject.Run=typeof(TlHdAliasFrm).Name;
                }        
                Close();
            }        
        }//BreakBinTl

        //更新刀具庫之刀具資料之指令。
        private string CmdTlHdData()
        {
            // Builds one UPDATE for this holder's TlHolder row that sets TlAssembly to '1',
            // UseStatus to 'OK' and Username to the current user. The two variable values pass
            // through SqlText, so a user name such as ab'c is written as ab''c.
            StringBuilder commandStr=new StringBuilder();
            commandStr.Append("UPDATE [dbo].["); 
            commandStr.Append("TlHolder");  
            commandStr.Append("] SET " ); 
            commandStr.Append("[TlAssembly]='");
            commandStr.Append(1);
            commandStr.Append("' , "); 
            commandStr.Append("[UseStatus]= '");
            commandStr.Append("OK");
            commandStr.Append("',");
            commandStr.Append("[Username] ='");
            commandStr.Append(SqlText(TWformObject.Instance.user.Name));
            commandStr.Append("' ");
            commandStr.Append("WHERE [TlHdID]= '");
            commandStr.Append(SqlText(tool.ToolID));
            commandStr.Append("'");
            return commandStr.ToString();
        }//CmdMachData

        //將字串中之單引號跳脫，以便放入SQL指令字串。
        private static string SqlText(object value)
        {
            // Doubles every single quote, so a'b becomes a''b. Convert.ToString turns a null
            // object into an empty string, so null gives ''.
            return Convert.ToString(value).Replace("'", "''");
        }//SqlText

        //確認是否有被分配到刀柄之共享刀。
        private bool IsCMBinTlAsgnToHd(string CMBinTlID)
        {
            // Counts the TlAssembly rows whose CMTlID equals the given ID; any count above zero
            // means the tool is still assigned.
            string Cmd=SQLFunctions.CmdCountSelect("TlAssembly","*","CMTlID",CMBinTlID);
            if(myConvertor.ToInt32(SQLFunctions.SelectOneField(Cmd, myStaticVar.ConnStrTWMDB)) > 0)
            {
                return true;
            }
            return false;
        }//IsCMBinTlAsgnToHd

        //使得"滑鼠顯示手型"。
        private bool TMainIsActiveRect(int cursorX, int cursorY)
        {
            // Returns true where the main page should show a hand cursor. The first group is
            // always active. Note that RectArray and myRectArray are separate arrays, even when
            // both are indexed by names such as CMTlTAPage.
            if(RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[4].IsInside(cursorX, cursorY) ||
                RectArray[5].IsInside(cursorX, cursorY) ||
                RectArray[6].IsInside(cursorX, cursorY) ||
                RectArray[7].IsInside(cursorX, cursorY) ||
                RectArray[CMTlTAPage].IsInside(cursorX, cursorY) ||
                RectArray[BinTlTAPage].IsInside(cursorX, cursorY) ||
                RectArray[TlAssDiaPage].IsInside(cursorX, cursorY) ||
                RectArray[TlAssLenPage].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY) ||
                myRectArray[8].IsInside(cursorX, cursorY) ||
                myRectArray[9].IsInside(cursorX,cursorY) ||
                myRectArray[10].IsInside(cursorX,cursorY)
                )
            {
                return true;
            }
            else
            {
                //進階版限定。
                if(myRectArray[3].IsInside(cursorX, cursorY) || 
                  myRectArray[4].IsInside(cursorX, cursorY) ||
                  myRectArray[TMASAMPage].IsInside(cursorX, cursorY) ||
                  myRectArray[CMTlTAPage].IsInside(cursorX, cursorY)
                  )
                {
                    if(myStaticVar.AdvancedVer)//進階版。
                    {
                        return true;
                    }
                    else return false;
                }
                else
                    return false;
            }
        }//IsActiveRect

        private void TMainMouseMove(int cursorX, int cursorY)
        {
            // Outside the active areas, the tool tip is cleared as well as the cursor reset.
            if (TMainIsActiveRect(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                toolTip1.SetToolTip(this, "");//100ms後自行消失。
                myFunctionModel.SetArrowCursor(this);
            }
        }//TMainMouseMove

        //使用者滑鼠點哪裡來決定去哪。
        private void CrashClick(int cursorX, int cursorY)
        {
            // Area 0 starts the password check with the "SaveTlData" key. Area 2 opens the
            // tolerance form for Master users only. Area 3 returns to the page recorded in
            // CrashPageCaller.
            if(RectArray[0].IsInside(cursorX, cursorY))//"回主畫面"。
            {
                ChkPwdFn("SaveTlData");//啟動"密碼輸入視窗"。
            }//if
            else if(RectArray[2].IsInside(cursorX, cursorY))
            {
                if(TWformObject.Instance.user.UserType=="Master")
                {
                    CaldeVo.Settings.Tolerance tolForm=new CaldeVo.Settings.Tolerance();
                    // The tolerance form is given this form's type name as its caller.
                    tolForm.CallClassType=this.GetType().Name;
                    ShowDialogForm(tolForm);
                    // Skipping GetCrashTol when Exit is set avoids a reload while the program is
                    // ending. Otherwise the new tolerance is read back after the dialog closes.
                    if(!Exit)//程式未結束的話。
                    {
                        GetCrashTol();
                    }
                }//if
                else
                {
                    MsgLab.Text="Only Master is allowed to change \"Crash Tolerance\" value";
                }//else
            }//else if
            else if(RectArray[3].IsInside(cursorX, cursorY))//"輸入編輯模式"。
            {
                // EditPage is switched before SetBackGround is called, the same order used by
                // every page-exit branch in this file.
                EditPage=CrashPageCaller;
                SetBackGround();
            }//else if
        }//CrashClick

        //發生"MouseDoubleClick"時所執行之程序。
        private void CrashDoubleClick(int cursorX, int cursorY)
        {
            // These are the same three rectangles that get a hand cursor in CrashMouseMove. A
            // double click on them does nothing extra, and a double click anywhere else minimizes
            // the program.
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[2].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY)
                )
            {
                
            }//if
            else
            {
                this.WindowState = FormWindowState.Minimized;//最小化程式。
            }//else
        }//CrashDoubleClick

        //設定"TextBoxEx"為"可用"狀態。
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            // myTxtBox and editTxtType are always set together in this file: here, in TLenClick
            // and in ShowDiaWear.
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
        }//SetEditTxtBoxFn

        //使得"滑鼠顯示手型"。
        private void CrashMouseMove(int cursorX, int cursorY)
        {
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[2].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }//if
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }//else
        }//CrashMouseMove
        
        //設定"Text box"值為零。
        private void SetTxtBoxValZero(TextBox tb)
        {
            // Despite the method's name, the box is cleared to an empty string rather than set to
            // 0.
            tb.Text=string.Empty;
        }//SetTxtBoxValZero

        //"reset New Value text box"。
        private void ResetNewValue()
        {
            // Restores the new-value boxes from the OffText of the matching length or diameter
            // button, chosen by EditTypeValue. LenDia resets both boxes, and any other value
            // clears both. The callers in this file set EditTypeValue to None first, so for them
            // the default branch runs and both boxes end up empty with the cursor in the length
            // box.
            switch (EditTypeValue)
            {
                case EditType.Length:
                    NewValueLen.Text = TlLenBttn.OffText;
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;
                case EditType.Dia:
                    NewValueDia.Text = TlDiaBttn.OffText;
                    myFunctionModel.SetCursorToEnd(NewValueDia);
                    break;
                case EditType.LenDia:
                    NewValueLen.Text = TlLenBttn.OffText;
                    NewValueDia.Text = TlDiaBttn.OffText;
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;
                default:
                    SetTxtBoxValZero(NewValueLen);
                    SetTxtBoxValZero(NewValueDia);
                    myFunctionModel.SetCursorToEnd(NewValueLen);
                    break;
            }
        }//ResetNewValue

        //使用者滑鼠點哪裡來決定去哪。
        private void LenDiaClick(int cursorX, int cursorY)
        {
            // Area 0 saves and goes back to the status view, area 1 opens help, and area 3 cancels
            // editing and returns to OldEditPage. Every other click is passed to PadBaseClick.
            if( RectArray[0].IsInside(cursorX, cursorY))//"回主畫面"。
            {
                // While NSavepic is visible, the click is ignored. Otherwise SaveFn runs first,
                // SetOldVal then records the saved values as the old ones, and ShowTlStatus
                // redisplays the status.
                if (!NSavepic.Visible)
                {
                    SaveFn();
                    SetOldVal();
                    ShowTlStatus();
                }//if
            }//if
            else if(RectArray[1].IsInside(cursorX, cursorY))//"說明"。
            {
                myFunctionModel.Help("TML-Hlp",this);
            }//else if
            else if(RectArray[3].IsInside(cursorX, cursorY))//"輸入編輯模式"。
            {
                EditTypeValue=EditType.None;
                ResetNewValue();
                EditPage=OldEditPage;
                SetBackGround();
            }//else if
            else
            {
                PadBaseClick(cursorX, cursorY);
            }
        }//LenDiaClick

        //發生"MouseDoubleClick"時所執行之程序。
        private void LenDiaDoubleClick(int cursorX, int cursorY)
        {
            // PadRect[16] is the only keypad rectangle excluded, so a double click there does not
            // minimize the program.
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[1].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY) ||
                PadRect[16].IsInside(cursorX, cursorY)
                )
            {
                
            }//if
            else
            {
                this.WindowState = FormWindowState.Minimized;//最小化程式。
            }//else
        }//LenDiaDoubleClick

        //設定"MouseMove"所處理之"注意事項"。
        private void LenDiaMouseMove(int cursorX, int cursorY)
        {
            // Outside the three button areas, the cursor is left to PadMouseMove.
            if(RectArray[0].IsInside(cursorX, cursorY) || 
             RectArray[1].IsInside(cursorX, cursorY) || 
             RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }//if
            else
            {
                toolTip1.SetToolTip(this, "");//100ms後自行消失。
                PadMouseMove(cursorX, cursorY);
            }//else
        }//LenDiaMouseMove

        //使用者滑鼠點哪裡來決定去哪。
        private void TLenClick(int cursorX, int cursorY)
        {
            // Behaves like LenDiaClick, with one addition: myRectArray[6] opens the wear-offset
            // panel.
            if( RectArray[0].IsInside(cursorX, cursorY))//"回主畫面"。
            {
                if (!NSavepic.Visible)
                {
                    SaveFn();
                    SetOldVal();
                    ShowTlStatus();
                }//if
            }//if
            else if(RectArray[1].IsInside(cursorX, cursorY))//"說明"。
            {
                myFunctionModel.Help("TML-Hlp",this);
            }//else if
            else if(RectArray[3].IsInside(cursorX, cursorY))//"輸入編輯模式"。
            {
                EditTypeValue=EditType.None;
                ResetNewValue();
                EditPage=OldEditPage;
                SetBackGround();
            }//else if
            else if(myRectArray[6].IsInside(cursorX, cursorY))
            {
                // The panel box is prefilled with the current length wear offset and becomes the
                // active text box, with the cursor at the end of the text.
                WearOSInputPanel.Visible = true;
                wearOSBoxEx.Text = tool.WearOSLen.ToString();
                myTxtBox = wearOSBoxEx;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }
        }//TLenClick

        //發生"MouseDoubleClick"時所執行之程序。
        private void TLenDoubleClick(int cursorX, int cursorY)
        {
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[1].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY) ||
                PadRect[16].IsInside(cursorX, cursorY)
                )
            {
                
            }//if
            else
            {
                this.WindowState = FormWindowState.Minimized;//最小化程式。
            }//else
        }//TLenDoubleClick

        //設定"MouseMove"所處理之"注意事項"。
        private void TLenMouseMove(int cursorX, int cursorY)
        {
            // myRectArray[6] gets both a hand cursor and a hint, matching the wear-offset click in
            // TLenClick.
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[1].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }//if
            else if(myRectArray[6].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set wear offset value");
            }//else if
            else
            {
                toolTip1.SetToolTip(this, "");//100ms後自行消失。
                PadMouseMove(cursorX, cursorY);
            }//else
        }//TLenMouseMove

        //使用者滑鼠點哪裡來決定去哪。
        private void TlDiaClick(int cursorX, int cursorY)
        {
            // Diameter counterpart of TLenClick; myRectArray[6] opens the panel with the diameter
            // wear value through ShowDiaWear.
            if( RectArray[0].IsInside(cursorX, cursorY))//"回主畫面"。
            {
                if (!NSavepic.Visible)
                {
                    SaveFn();
                    SetOldVal();
                    ShowTlStatus();
                }//if
            }//if
            else if(RectArray[1].IsInside(cursorX, cursorY))//"說明"。
            {
                myFunctionModel.Help("TML-Hlp",this);
            }//else if
            else if(RectArray[3].IsInside(cursorX, cursorY))//"輸入編輯模式"。
            {
                EditTypeValue=EditType.None;
                ResetNewValue();
                EditPage=OldEditPage;
                SetBackGround();
            }//else if
            else if(myRectArray[6].IsInside(cursorX, cursorY))
            {
                ShowDiaWear();
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }//else
        }//TlDiaClick

        /// <summary>
        /// Unlike the other edit pages, area 0 here does not call SaveFn. Only an open wear panel
        /// is saved, after which the length box is cleared and the page returns to OldEditPage.
        /// </summary>
        private void TlAssDiaClick(int cursorX, int cursorY)
        {
            if( RectArray[0].IsInside(cursorX, cursorY))//"回主畫面"。
            {
                if (!NSavepic.Visible)
                {
                    if(WearOSInputPanel.Visible)
                    {
                        // The box was prefilled with WearOSDia, so leaving it unchanged saves the
                        // same value. With a length wear of 0.02 and "-0.01" typed, the call is
                        // SaveLDWOffset(0.02, -0.01).
                        decimal dia = myConvertor.ToDecimal(wearOSBoxEx.Text);
                        SaveLDWOffset(tool.WearOSLen, dia);
                    }
                    
                    EditTypeValue=EditType.None;
                    SetTxtBoxValZero(NewValueLen);
                    EditPage=OldEditPage;
                    SetBackGround();
                }//if
            }//if
            else if(RectArray[1].IsInside(cursorX, cursorY))//"說明"。
            {
                myFunctionModel.Help("TML-Hlp",this);
            }//else if
            else if(RectArray[3].IsInside(cursorX, cursorY))//"輸入編輯模式"。
            {
                EditTypeValue=EditType.None;
                ResetNewValue();
                EditPage=OldEditPage;
                SetBackGround();
            }//else if
            else if(myRectArray[6].IsInside(cursorX, cursorY))
            {
                ShowDiaWear();
            }
            else
            {
                PadBaseClick(cursorX, cursorY);
            }//else
        }//TlAssDiaClick

        /// <summary>
        /// Prefills the shared wear panel with the diameter wear value and makes it the active text
        /// box.
        /// </summary>
        private void ShowDiaWear()
        {
            WearOSInputPanel.Visible = true;
            wearOSBoxEx.Text = tool.WearOSDia.ToString();
            myTxtBox = wearOSBoxEx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;

            myFunctionModel.SetCursorToEnd(myTxtBox);
        }

        //發生"MouseDoubleClick"時所執行之程序。
        private void TlDiaDoubleClick(int cursorX, int cursorY)
        {
            // The same exclusions as LenDiaDoubleClick; any other spot minimizes the program.
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[1].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY) ||
                PadRect[16].IsInside(cursorX, cursorY)
                )
            {
                
            }//if
            else
            {
                this.WindowState = FormWindowState.Minimized;//最小化程式。
            }//else
        }//TlDiaDoubleClick

        //設定"MouseMove"所處理之"注意事項"。
        private void TlDiaMouseMove(int cursorX, int cursorY)
        {
            // Same cursor and hint logic as TLenMouseMove.
            if(RectArray[0].IsInside(cursorX, cursorY) || 
                RectArray[1].IsInside(cursorX, cursorY) || 
                RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }//if
            else if(myRectArray[6].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set wear offset value");
            }//else if
            else
            {
                toolTip1.SetToolTip(this, "");
                PadMouseMove(cursorX, cursorY);
            }
        }//TlDiaMouseMove

        //使用者滑鼠點哪裡來決定去哪。
        private void TMsndClick(int cursorX, int cursorY)
        {
            // Area 0 sends or prints, area 1 opens help, area 2 exits, and area 3 returns to the
            // caller. The myRectArray areas open the carbide, ZenvaTo, holder-assignment and
            // message actions.
            if(RectArray[0].IsInside(cursorX, cursorY))//"回主畫面"。
            {
                if(myStaticVar.AdvancedVer)
                {
                    // machine is indexed from zero, so MachNo 1 reads machine[0]. When
                    // OffSetInMachine is set, the upload stops with a message, and the result is
                    // also kept in OffSetInMach.
                    string commandOff=SQLFunctions.CmdSelect("Machine","OffSetInMachine","CNCID",TWformObject.Instance.machine[MachNo-1].CNCID);
                    if(myConvertor.ToBool(SQLFunctions.SelectOneField(commandOff, myStaticVar.ConnStrTWMDB)))
                    {
                        OffSetInMach=true;
                    }
                    else
                    {
                        OffSetInMach=false;
                    }
                    if(OffSetInMach)
                    {
                        MsgLab.Text = "Offset uploading disabled - Measuring probe is installed and activated.";
                        return;
                    }
                    Gen007ForSend send007=new Gen007ForSend(MachNo, tool, TlNum, MsgLab);
                    // When called from the machine-list edit pages, a completed send closes this
                    // form. Otherwise the form is shown again however the transfer dialog ends.
                    if(CallClassType=="TTEdtTlInMach" || CallClassType=="SAMEdtTlInMach")//"刀具傳送編輯機台清單內容-編輯刀具"呼叫過來。
                    {                        
                        // ChkWearOffset runs first, so the WearOS007 values and
                        // Send007Frm.DiaLenDefault are already set when the 007 text and the
                        // Send007Frm fields are filled.
                        ChkWearOffset();
                        send007.Gen007FileText();
                        // The 007 data reaches the transfer dialog through static members of
                        // Send007Frm, not through its constructor.
                        Send007Frm.CallClassType=this.GetType().Name;
                        Send007Frm.F007Content=send007.F007Content;
                        Send007Frm.F007LenDROffset=send007.F007LenDROffset;
                        Send007Frm.InstlRmvTlInfo=send007.TlTransInfoFn();
                        ToolTransfer.TT007Frm returnFrm=new ToolTransfer.TT007Frm(MachNo);
                        this.Hide();
                        returnFrm.ShowDialog(this);
                        // The form was hidden before the dialog, so it is made visible again
                        // before checking SendFinish.
                        if(!this.Visible)
                        {
                            this.Visible=true;
                        }
                        if(returnFrm.SendFinish)
                        {
                            returnFrm.Dispose();
                            Close();
                            return;
                        }//if
                        returnFrm.Dispose();
                    }//if
                    else
                    {
                        ChkWearOffset();
                        send007.Gen007FileText();
                        Send007Frm.CallClassType=this.GetType().Name;
                        Send007Frm.F007Content=send007.F007Content;
                        Send007Frm.F007LenDROffset=send007.F007LenDROffset;
                        Send007Frm.InstlRmvTlInfo=send007.TlTransInfoFn();
                        ToolTransfer.TT007Frm returnFrm=new ToolTransfer.TT007Frm(MachNo);
                        this.Hide();
                        returnFrm.ShowDialog(this);
                        returnFrm.Dispose();
                        this.Show();
                    }//else
                }//if
                else
                {
                    // Basic version: the install/remove info is saved, then the print form opens
                    // on the machine's setup file in a fixed folder. The form closes through
                    // CloseFn only when the print form reports a finished save.
                    Gen007ForSend send007=new Gen007ForSend(MachNo, tool, TlNum, MsgLab);
                    myFunctionModel.SaveInsRemTlInfo(MachNo, send007.TlTransInfoFn());

                    String FileName = myFunctionModel.PrintSetupFileName(MachNo);
                    String FullPath = @"C:\SAM\Files\" + FileName;                       
                    PrintFrm PrintForm =  new PrintFrm(FullPath);
                    PrintForm.ShowDialog(this);
                    if (PrintForm.SaveFinishF == true)
                    { 
                        CloseFn();
                    }                                   
                    else { this.Show(); }
                    
                }
            }//if
            else if(RectArray[1].IsInside(cursorX, cursorY))//"說明"。
            {
                // Assemblies with TlHdAsmby 2 or 3 open the tutorial video; all others open the
                // "TMsnd-Hlp" help.
                if(tool.TlHdAsmby==2 || tool.TlHdAsmby==3)
                {
                    myFunctionModel.TutorialVideo();
                }
                else
                {
                    myFunctionModel.Help("TMsnd-Hlp",this);
                }
            }//else if
            else if(RectArray[2].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }//else if
            else if(RectArray[3].IsInside(cursorX, cursorY))//"關閉視窗"。
            {
                ReturnFn(CallClassType);
            }//else if
            else if(myRectArray[3].IsInside(cursorX, cursorY))//"傳送完成後指定刀道之碳化矽刀到此機台"。
            {
                // Carbide assignment and zenvato are advanced-edition features. The basic
                // edition shows the edition-required message instead.
                if(myStaticVar.AdvancedVer)
                {
                    TlSendDoneAssgnCarbide();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }//else if
            else if(myRectArray[4].IsInside(cursorX, cursorY))//"開啟進階更換刀具畫面"。
            {
                if(myStaticVar.AdvancedVer)
                {                
                    GoZenvaToFn();
                }
                else
                {
                    ManagementVerRequiredMsg();
                }
            }//else if
            //"開啟刀具指定刀柄畫面"。
            else if(myRectArray[10].IsInside(cursorX, cursorY))
            {
                AssgnHdImg();
            }
            //開啟說明。
            else if(myRectArray[TMASAMPage].IsInside(cursorX, cursorY))
            {
                ShowNoProfMsg();
            }
            //開啟說明。
            else if(myRectArray[CMTlTAPage].IsInside(cursorX, cursorY))
            {
                ShowSmtTlNotOkDetailMsg();
            }
        }//TMsndClick

        //刷新刀具之 Feed Speed Material Emax 參數用。
        private void RefreshFdSpdEmaxVal()
        {
            // Called after a set or routine dialog closes, so the page shows the material, feed,
            // speed and Emax values that dialog may have changed.
            Material.Text=myStaticVar.SelMaterialStr;
            GetFeedSpeed();
            GetEmax();
        }//RefreshFdSpdEmaxVal

        //依據STFrm回傳值來執行指定動作。
        private void GotoSmtTlSetOrRoutineFrm(MyBaseForm form)
        {
            // The values are refreshed only when the program is not exiting.
            ShowDialogForm(form);
            if(!Exit)//程式未結束的話。
            {
                RefreshFdSpdEmaxVal();
            }//if
        }//GotoSmtTlSetOrRoutineFrm

        //啟動"進階更換刀具畫面"。
        private void GoZenvaToFn()
        {
            string tlStatus=tool.UseStatus;
            // Zenvato settings need a status of "OK" or in-machine, and saved feed and speed
            // values.
            if(myFunctionModel.ChkTlStatusNotReadyForUse(tlStatus))
            {
                MsgLab.Text="The tool status has to be 'OK' or in Machine!";
                return;
            }
                
            if(!tool.CheckFeedSpeed())
            {
                MsgLab.Text="Save 'Feed' and 'Speed' for this tool first!";
                return;
            }

            // TlHdAsmby 3 takes the bin-tool path. The two paths choose forms in the same way.
            if (tool.TlHdAsmby == 3)
            {
                GotoBinSmtTlSetOrRoutine();
            }
            else
            {
                GotoSmartTlSetOrRoutineByTlType();
            }
        }//GoZenvaToFn

        //進入共享刀之"進階更換刀具設定或例行設定之畫面"。
        private void GotoBinSmtTlSetOrRoutine()
        {
            // Chooses the form by tool name. Face mills get the routine form only when the tool is
            // in a machine and CheckFeedSpeedProfEmaxDataOK passes, and the set form otherwise.
            // Chamfer mills get the chamfer set form, and any other name gets ZenvaToFrm. mach
            // stays null unless the tool is in a machine.
            string tlName=tool.TlName;
            bool isMachUseStatus;
            Machine mach=null;
            if(tool.UseStatus.StartsWith("M"))
            {
                isMachUseStatus=true;
                mach=tool.GetMachineInstance();
                // A machine whose controller is "Other" stops here with a message and no form
                // opens.
                if(mach.Controller=="Other")
                {
                    MsgLab.Text="When the machine controller type is 'Other', it will not have the zenvato features!";
                    return;
                }
            }
            else
            {
                isMachUseStatus=false;
            }
            if(tlName=="Face Mill" || tlName=="Indexable Face Mill")
            {
                if(isMachUseStatus && tool.CheckFeedSpeedProfEmaxDataOK())
                {
                    GotoSmtTlSetOrRoutineFrm(new ZenvaTo.FaceMillRoutineFrm(tool, mach));
                    return;
                }
                GotoSmtTlSetOrRoutineFrm(new ZenvaTo.FaceMillSetFrm(tool, false));
                return;
            }
            if(tlName=="Indexable Chamfer Mill")
            {
                GotoSmtTlSetOrRoutineFrm(new ZenvaTo.ChamferMillSetFrm(tool, false));
                return;
            }
            GotoSmtTlSetOrRoutineFrm(new ZenvaTo.ZenvaToFrm(tool));
        }//GotoSmartRoutineFrm

        //依據"刀具類別"進入"進階更換刀具設定或例行設定之畫面"。
        private void GotoSmartTlSetOrRoutineByTlType()
        {
            // Same form choice as GotoBinSmtTlSetOrRoutine. Here a null machine passes the
            // controller check and the method continues with mach still null.
            string tlName=tool.TlName;
            bool isMachUseStatus;
            Machine mach=null;
            if(tool.UseStatus.StartsWith("M"))
            {
                isMachUseStatus=true;
                mach=tool.GetMachineInstance();
                if(mach != null && mach.Controller=="Other")
                {
                    MsgLab.Text="When the machine controller type is 'Other', it will not have the zenvato features!";
                    return;
                }
            }
            else
            {
                isMachUseStatus=false;
            }
            if(tlName=="Face Mill" || tlName=="Indexable Face Mill")
            {
                if(isMachUseStatus && tool.CheckFeedSpeedProfEmaxDataOK())
                {
                    GotoSmtTlSetOrRoutineFrm(new ZenvaTo.FaceMillRoutineFrm(tool, mach));
                    return;
                }
                GotoSmtTlSetOrRoutineFrm(new ZenvaTo.FaceMillSetFrm(tool, false));
                return;
            }
            if(tlName=="Indexable Chamfer Mill")
            {
                GotoSmtTlSetOrRoutineFrm(new ZenvaTo.ChamferMillSetFrm(tool, false));
                return;
            }
            GotoSmtTlSetOrRoutineFrm(new ZenvaTo.ZenvaToFrm(tool));
        }//GotoSmartRoutineFrm

        //檢查刀具 Len Dia WearOffset 是否有值，有則可能為要上傳 Len Dia Offset值，因此要檢查該機是否設定為 EXE OffsetType 為 Tlwear_off。
        private void ChkWearOffset()
        {
            // When both wear offsets are zero, the 007 wear values are zeroed and DiaLenDefault is
            // left as it was. Otherwise the offset settings are read: with communication disabled,
            // the warning appears only for a nonzero length wear, and with it enabled the warning
            // always appears.
            if(tool.WearOSDia==0 & tool.WearOSLen==0)
            {
                tool.WearOS007Dia=0;
                tool.WearOS007Len=0;
            }//if
            else
            {
                int IntTl007OffsetType;
                int IntTl007PreSetFlag;
                int IntTl007CommEnable;
                SQLFunctions.GetOffsetType(out IntTl007PreSetFlag,out IntTl007OffsetType,out IntTl007CommEnable);
                if(IntTl007CommEnable==0)//"No Tool offest to machine."。
                {
                    if(tool.WearOSLen!=0)
                    {
                        tool.ShowWOSWarnFrm();
                    }
                }//if
                else
                {
                    tool.ShowWOSWarnFrm();
                }//else
                // WearOS007Dia is tested after the warning form has run. DiaLenDefault becomes
                // true only for offset type 1 with a nonzero WearOS007Dia; for example, type 2
                // gives false.
                if(IntTl007OffsetType==1 && tool.WearOS007Dia!=Convert.ToDecimal(0))
                {
                    Send007Frm.DiaLenDefault=true;
                }//if
                else
                {
                    Send007Frm.DiaLenDefault=false;
                }//else
            }//else
        }//ChkWearOffset        
        
    }//TlData
}//CaldeVo.ToolStatus
