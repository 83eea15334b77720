/*
 * Edits one machine's X, Y and Z decimal values and four on/off flags from a pad-style screen,
 * saving each change to the Machine table and to an event log. On load, the entry picked by
 * MachSetup.MachNo is copied into three text boxes and four toggle buttons, and its X/Y/Z are kept
 * in OldX_Val/OldY_Val/OldZ_Val as the last saved values. Each text change and form click reruns
 * UpdateSavePic, which compares the parsed boxes with those values and shows the no-save picture
 * only when all three match; Save does nothing while that picture is visible. A successful save
 * copies the typed values into the machine object, logs the old and new values, refreshes the
 * saved values and returns to MachSetup. Each toggle button writes its flag at once and changes
 * the in-memory flag and the button only when the update returns 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using CaldeVo.Common;
using OnOffButton;

namespace CaldeVo.MachineStatus {

    /// <summary>
    /// A PadBaseForm screen; the base class supplies the pad key regions, the message label, the
    /// current-input text box and the Return/Exit helpers used here.
    /// </summary>
    public class _07OptFrm : PadBaseForm
    {
        /// <summary>  
        /// 新追加功能接口界面  
        /// </summary>  

        int         MachNo;
        /// <summary>
        /// The X/Y/Z values last known to be in the database, used as the baseline that decides
        /// whether anything is unsaved; set on load and again after each successful save.
        /// </summary>
        decimal     OldX_Val,OldY_Val,OldZ_Val;
        /// <summary>
        /// The machine entry this screen edits; every handler reads and writes its properties and
        /// uses its CNCID in the WHERE clause of each update.
        /// </summary>
        Machine     machine;
        public _07OptFrm()
        {
            try
            {
                InitializeComponent();

                // MachNo is 1-based, so the array index is MachNo - 1; for example MachNo 3 reads
                // element 2.
                MachNo = MachSetup.MachNo;
                machine = TWformObject.Instance.machine[MachNo - 1];
            }
            catch (Exception ex)
            {
                // If the lookup throws, the message is shown and machine stays null, so later
                // handlers end in their own catch blocks and show that error too.
                this.MsgLab.Text = ex.Message;
            }
        }
        
        //私有函数：设置背景图片函数（取代默认的窗体绘图）
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, bottom to top, which cuts flicker over the background image.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void SetBkgImage()
        {
            try
            {
               // The relative path is resolved against the process's current directory; if the
               // image cannot be loaded, only the message label reports it.
               this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\007OUO.jpg");

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }


        #region "重载载入函数"
        ///手动增加/修改：机床加工信息 Machining Information
        private void _07OptFrm_Load(object sender, EventArgs e)
        {
            // Loading the background sits in the finally block, so the screen is still drawn even
            // when reading the machine values throws part way.
            try
            {
                // The label shows the chosen type text followed by the machine number, e.g. the
                // type text followed by "3".
                MachNolabel.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                // These saved values are the baseline that UpdateSavePic compares against, so they
                // must be set before the text boxes are filled and fire TextChanged.
                OldX_Val = machine.X;
                OldY_Val = machine.Y;
                OldZ_Val = machine.Z;

                // Each toggle button starts from the machine's stored flag, so the first click in
                // its handler flips from the real current state.
                TlWtBttn.On = machine.TlWait;
                SpindleBttn.On = machine.SpindleTrans;
                TableMoveBttn.On = machine.TableMove;
                OffsetZeroBttn.On = machine.RmvdTlOffSetZeroOn;

                // setup default values of X,Y,Z to textboxes.
                XtextBox.SetDecimalFormat(OldX_Val);
                // Setting the text fires TextChanged and UpdateSavePic; the Y and Z boxes may
                // still be empty at this point, and an empty box counts as 0.
                YtextBox.SetDecimalFormat(OldY_Val);
                ZtextBox.SetDecimalFormat(OldZ_Val);

                //display no-save picture at first
                NSavepic.GetNSavePic();  //no-save picture
                // At first the boxes hold the saved values, so the screen opens in the "no
                // changes" state, which blocks Save.
                NSavepic.Visible = true; //no-save picture display

                // The X box becomes the current input box that the pad keys work on; its zero
                // value is cleared and the cursor is put at the end so typing starts there.
                myTxtBox = XtextBox;
                myTxtBox.ZeroToEmpty();
                myTxtBox.SetCursorToEnd();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                ///载入背景图像
                SetBkgImage();
            }
        }
        #endregion

        /// <summary>
        /// Builds the UPDATE text for the three coordinates; each value is written as a quoted
        /// string, and an empty box becomes '0'. For example X "12.5", Y empty and Z "-3" give SET
        /// [X] ='12.5',[Y]='0',[Z] ='-3' WHERE [CNCID]= '&lt;CNCID&gt;'.
        /// </summary>
        private string SetCmdText()
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("UPDATE [dbo].[");
            mySql.Append("Machine");
            mySql.Append("] SET [X] ='");
            // The invariant culture always writes the decimal point as '.', whatever the machine's
            // regional settings are.
            if (XtextBox.Text == string.Empty)
                mySql.Append("0");
            else
                mySql.Append(myConvertor.ToDecimal(XtextBox.Text).ToString(CultureInfo.InvariantCulture));
            mySql.Append("',[Y]='");
            if (YtextBox.Text == string.Empty)
                mySql.Append("0");
            else
                mySql.Append(myConvertor.ToDecimal(YtextBox.Text).ToString(CultureInfo.InvariantCulture));
            mySql.Append("',[Z] ='");
            if (ZtextBox.Text == string.Empty)
                mySql.Append("0");
            else
                mySql.Append(myConvertor.ToDecimal(ZtextBox.Text).ToString(CultureInfo.InvariantCulture));
            // The row is chosen by the machine's CNCID, added as text between quotes.
            mySql.Append("' WHERE [CNCID]= '");
            mySql.Append(machine.CNCID);
            mySql.Append("'");
            return mySql.ToString();
        }

        /// <summary>
        /// Runs the update first; the machine object, the log and the saved values change only when
        /// UpdateTables returns 1. Otherwise the screen stays open with an error message.
        /// </summary>
        private void SaveReturnFn()
        {
            string sqlcmd = string.Empty;
            sqlcmd = SetCmdText();
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlcmd) == 1) //Database_update_OK
            {
                // The machine object gets the values the user typed, converted by myConvertor, so
                // the in-memory values follow the new database row.
                machine.X = myConvertor.ToDecimal(this.XtextBox.Text);
                machine.Y = myConvertor.ToDecimal(this.YtextBox.Text);
                machine.Z = myConvertor.ToDecimal(this.ZtextBox.Text);

                // Log text such as "Update Machine [<type>3]: X [1.5] -> [2 ], or Y [0] -> [0 ],
                // or Z [4] -> [4]", which shows the old saved value and the raw box text for each
                // axis.
                StringBuilder mySql = new StringBuilder();
                mySql.Append("Update Machine [");
                mySql.Append(myStaticVar.MachTlTypeChosen);
                mySql.Append(MachNo);
                mySql.Append("]: X [");
                mySql.Append(OldX_Val);
                mySql.Append("] -> [");
                mySql.Append(XtextBox.Text);
                mySql.Append(" ], or Y [");
                mySql.Append(OldY_Val);
                mySql.Append("] -> [");
                mySql.Append(YtextBox.Text);
                mySql.Append(" ], or Z [");
                mySql.Append(OldZ_Val);
                mySql.Append("] -> [");
                mySql.Append(ZtextBox.Text);
                mySql.Append("]");

                // The saved values are refreshed only after the log text is built, so the log
                // shows the values from before the save.
                OldX_Val = machine.X;
                OldY_Val = machine.Y;
                OldZ_Val = machine.Z;

                //Save employee:operation log information
                if (!myFunctionModel.SaveEventLog(mySql.ToString(), string.Empty))
                {
                    this.MsgLab.Text = "Failed to save event log!";
                }

                // Returns to the MachSetup screen by passing its type name.
                ReturnFn(typeof(MachSetup).Name);
            }
            else
            {
                // The database write did not return 1, so nothing in memory changes and the user
                // can try again.
                this.MsgLab.Text = "Failed to save data!";
            }
        }

        #region "重写根基类的几个成员：N8/N13/AFN、N8/N13/KBD、Click、MouseMove"

        /// <summary>
        /// Pad key N8 enters a minus sign into the current input box.
        /// </summary>
        protected override void No8BttnFn()
        {
            Input("-");
        }
        /// <summary>
        /// Pad key N13 enters a decimal point into the current input box.
        /// </summary>
        protected override void No13BttnFn()
        {
            Input(".");
        }

        /// <summary>
        /// Checks the click point against the four screen regions in order (Save, help, Exit,
        /// Return); any other point goes to the pad handling in the base class.
        /// </summary>
        private void _07OptFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y)) // No10Rect,"Save"
                {
                    // Save works only while the no-save picture is hidden, which means at least
                    // one box differs from the saved values.
                    if (!NSavepic.Visible)
                    {
                        SaveReturnFn();
                    }
                }
                else if (RectArray[1].IsInside(x, y)) // Screen help "007OUO.htm"
                {
                    // Opens the help page for this screen, found by the class name.
                    myFunctionModel.Help(GetType().Name, this);
                }
                else if (RectArray[2].IsInside(x, y))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(x, y)) // No10Rect,"Return"
                {
                    ReturnFn(typeof(MachSetup).Name);
                }
                else
                {
                    // Pad clicks can change the current text box, so the no-save picture is
                    // updated after every click.
                    PadBaseClick(x, y);
                }

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        protected override void No8MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        protected override void No13MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Shows the hand cursor over the four screen regions; elsewhere the form's tooltip is
        /// cleared and the pad base class decides the cursor.
        /// </summary>
        private void _07OptFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x, y;
                x = e.X;
                y = e.Y;

                if (RectArray[0].IsInside(x, y) || // No10Rect,"Save"
                    RectArray[1].IsInside(x, y) || // Screen help "007OUO.htm"
                    RectArray[2].IsInside(x, y) || // "Exit"
                    RectArray[3].IsInside(x, y)) // No10Rect,"Return"
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    toolTip1.SetToolTip(this, "");

                    PadMouseMove(x, y);

                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }


        #endregion 


        /// <summary>
        /// driven by: TextChanged() event
        /// </summary>
        private void UpdateSavePic()
        {
            // These hold the values now in the boxes, not old ones; each starts at 0 so an empty
            // box compares as zero.
            decimal  tempXOld, tempYOld, tempZOld;
            tempXOld = tempYOld = tempZOld = 0;

            // updated by editbox
            if (XtextBox.Text != "")
            {
                // if the new input data with CR carriage return, just return here
                if (XtextBox.Text.ChkDotMinusPlusTextBoxEx())
                    return;

                // if the new input data excess 8 integer digits or not legal digits,just leave by handle 
                if (!XtextBox.ChkCommaInputForDecimal())
                    return;

                // Decimal.Parse uses the current culture, so the text must already have passed the
                // two checks above or the exception ends up in the caller's catch.
                tempXOld = (decimal)Decimal.Parse(XtextBox.Text);
            }

            if (YtextBox.Text != "")
            {
                // if the new input data with CR carriage return, just return
                if (YtextBox.Text.ChkDotMinusPlusTextBoxEx())
                    return;

                // if the new input data excess 8 integer digits or not legal digits,just leave by handle 
                if (!YtextBox.ChkCommaInputForDecimal())
                    return;

                tempYOld = (decimal)Decimal.Parse(YtextBox.Text);
            }

            if (ZtextBox.Text != "")
            {
                // if the new input data with CR carriage return, just return 
                if (ZtextBox.Text.ChkDotMinusPlusTextBoxEx())
                    return;

                // if the new input data excess 8 integer digits or not legal digits,just leave by handle 
                if (!ZtextBox.ChkCommaInputForDecimal())
                    return;

                tempZOld = (decimal)Decimal.Parse(ZtextBox.Text);
            }

            // Any axis that differs hides the picture, which enables Save in the click handler.
            if ((OldX_Val != tempXOld) || (OldY_Val != tempYOld) || (OldZ_Val != tempZOld))
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }

        private void EmptyTextBox(object sender)
        {
            TextBox text = sender as TextBox;
            text.Text = "";
        }


        /// <summary>
        /// Before the X box becomes the input box, empty Y and Z boxes are set to 0, so only the
        /// box being edited can be left blank.
        /// </summary>
        private void XtextBox_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (YtextBox.Text == string.Empty)
                    YtextBox.SetDecimalFormat(0M);  // set the YtextBox.Text = "0"

                if (ZtextBox.Text == string.Empty)
                    ZtextBox.SetDecimalFormat(0M);  // set the ZtextBox.Text = "0"

                // The clicked box becomes the current input box for the pad keys, and its zero
                // value is cleared so typing replaces it.
                myTxtBox = sender as TextBoxEx;
                myTxtBox.ZeroToEmpty();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same steps as the X box click, with X and Z filled with 0 when empty.
        /// </summary>
        private void YtextBox_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (XtextBox.Text == string.Empty)
                    XtextBox.SetDecimalFormat(0M);  // set the XtextBox.Text = "0"

                if (ZtextBox.Text == string.Empty)
                    ZtextBox.SetDecimalFormat(0M);  // set the ZtextBox.Text = "0"

                myTxtBox = sender as TextBoxEx;
                myTxtBox.ZeroToEmpty();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same steps as the X box click, with X and Y filled with 0 when empty.
        /// </summary>
        private void ZtextBox_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (XtextBox.Text == string.Empty)
                    XtextBox.SetDecimalFormat(0M);  // set the XtextBox.Text = "0"

                if (YtextBox.Text == string.Empty)
                    YtextBox.SetDecimalFormat(0M);  // set the YtextBox.Text = "0"

                myTxtBox = sender as TextBoxEx;
                myTxtBox.ZeroToEmpty();

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// UpdateSavePic is skipped when the shared check on the sender returns true; otherwise the
        /// no-save picture is recomputed after each change.
        /// </summary>
        private void XtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) 
                    return;

                UpdateSavePic();

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Same as the X handler, for the Y box.
        /// </summary>
        private void YtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) 
                    return;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same as the X handler, for the Z box.
        /// </summary>
        private void ZtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) 
                    return;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes the inverse of the current TlWait flag to the database first; the in-memory flag,
        /// the button and the event log change only when the update returns 1, so a failed write
        /// leaves the button as it was.
        /// </summary>
        private void TlWtBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                if (machine.TlWait == true)
                {
                    //begin:change database setting [TlWait]=0
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TlWait", false, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.TlWait = false;
                        TlWtBttn.On = false;
                        MachSetup.EventLog("TlWait", false, MsgLab);
                    }
                    //end:change database setting [TlWait]=0
                }
                else
                {
                    //begin:change database setting [TlWait]=1
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TlWait", true, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.TlWait = true;

                        TlWtBttn.On = true;
                        MachSetup.EventLog("TlWait", true, MsgLab);
                    }
                    //end:change database setting [TlWait]=1
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same write-then-update toggle as TlWait, for the SpindleTrans column.
        /// </summary>
        private void SpindleBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                if (machine.SpindleTrans == true)
                {
                    //change database setting [SpindleTrans]=0
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "SpindleTrans", false, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.SpindleTrans = false;

                        SpindleBttn.On = false;
                        MachSetup.EventLog("SpindleTrans", false, MsgLab);
                    }
                }
                else
                {
                    //change database setting [SpindleTrans]=1
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "SpindleTrans", true, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.SpindleTrans = true;

                        SpindleBttn.On = true;
                        MachSetup.EventLog("SpindleTrans", true, MsgLab);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same write-then-update toggle as TlWait, for the TableMove column.
        /// </summary>
        private void TableMoveBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                if (machine.TableMove == true)
                {
                    //begin:change database setting [TableMove]=0
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TableMove", false, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.TableMove = false;
                        TableMoveBttn.On = false;
                        MachSetup.EventLog("TableMove", false, MsgLab);
                    }
                    //end:change database setting [TableMove]=0
                }
                else
                {
                    //begin:change database setting [TableMove]=1
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TableMove", true, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.TableMove = true;

                        TableMoveBttn.On = true;
                        MachSetup.EventLog("TableMove", true, MsgLab);
                    }
                    //end:change database setting [TableMove]=1
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the explanatory tooltip while the pointer moves over the TlWait button.
        /// </summary>
        private void TlWtBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, TlWtBttn, "Click here to set ON or OFF for Tool in Waiting");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Shows the tooltip for the spindle button.
        /// </summary>
        private void SpindleBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, SpindleBttn, "Click here to set ON or OFF for Spindle Loading");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Shows the tooltip for the table-move button.
        /// </summary>
        private void TableMoveBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, TableMoveBttn, "Click here to set ON or OFF for Machine Table Moving");

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A double click anywhere else minimizes the window; the four screen regions and the N8
        /// and N13 pad keys (PadRect indices 7 and 16) are left out, so double clicks on them do
        /// not minimize.
        /// </summary>
        private void _07OptFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[0].IsInside(x, y) || //No10Rect,"Save"
                    RectArray[1].IsInside(x, y) || //Screen help "007OUO.htm"
                    RectArray[2].IsInside(x, y) || //"Exit"
                    RectArray[3].IsInside(x, y) || //No10Rect,"Return"
                    PadRect[7].IsInside(x, y) ||  //"N8" button
                    PadRect[16].IsInside(x, y))    //"N13" button
                {
                    ;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the tooltip for the offset button.
        /// </summary>
        private void OffsetZeroBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, OffsetZeroBttn, "Click here to set ON or OFF for " +
                    "\"Set Offsets to G10 R0.0000\".");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same write-then-update toggle; the database column is SetRmvdTlOffsetZeroOn while the
        /// machine property is RmvdTlOffSetZeroOn.
        /// </summary>
        private void OffsetZeroBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                if (machine.RmvdTlOffSetZeroOn == true)
                {
                    //begin:change database setting [SetRmvdTlOffsetZeroOn]=0
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "SetRmvdTlOffsetZeroOn", false, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.RmvdTlOffSetZeroOn = false;
                        OffsetZeroBttn.On = false;
                        MachSetup.EventLog("SetRmvdTlOffsetZeroOn", false, MsgLab);
                    }
                    //end:change database setting [SetRmvdTlOffsetZeroOn]=0
                }
                else
                {
                    //begin:change database setting [SetRmvdTlOffsetZeroOn]=1
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "SetRmvdTlOffsetZeroOn", true, "CNCID", machine.CNCID)) == 1) //Database_update_OK
                    {
                        machine.RmvdTlOffSetZeroOn = true;

                        OffsetZeroBttn.On = true;
                        MachSetup.EventLog("SetRmvdTlOffsetZeroOn", true, MsgLab);
                    }
                    //end:change database setting [SetRmvdTlOffsetZeroOn]=1
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #region 控件重绘默认函数
        /// <summary>
        /// 重绘默认函数
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when it exists, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the event handlers; the On values set here are
        /// replaced by the machine's flags in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.MachNolabel = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.XtextBox = new CaldeVo.Common.TextBoxEx();
            this.YtextBox = new CaldeVo.Common.TextBoxEx();
            this.ZtextBox = new CaldeVo.Common.TextBoxEx();
            this.TlWtBttn = new OnOffButton.OnOffButton();
            this.SpindleBttn = new OnOffButton.OnOffButton();
            this.OffsetZeroBttn = new OnOffButton.OnOffButton();
            this.TableMoveBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // MachNolabel
            // 
            this.MachNolabel.BackColor = System.Drawing.Color.Transparent;
            this.MachNolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNolabel.Location = new System.Drawing.Point(544, 172);
            this.MachNolabel.Name = "MachNolabel";
            this.MachNolabel.Size = new System.Drawing.Size(61, 55);
            this.MachNolabel.TabIndex = 37;
            this.MachNolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 45;
            this.NSavepic.TabStop = false;
            // 
            // XtextBox
            // 
            this.XtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XtextBox.Location = new System.Drawing.Point(610, 271);
            this.XtextBox.Name = "XtextBox";
            this.XtextBox.Size = new System.Drawing.Size(146, 29);
            this.XtextBox.TabIndex = 57;
            this.XtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.XtextBox.TextChanged += new System.EventHandler(this.XtextBox_TextChanged);
            this.XtextBox.Click += new System.EventHandler(this.XtextBox_Click);
            // 
            // YtextBox
            // 
            this.YtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YtextBox.Location = new System.Drawing.Point(610, 345);
            this.YtextBox.Name = "YtextBox";
            this.YtextBox.Size = new System.Drawing.Size(146, 29);
            this.YtextBox.TabIndex = 58;
            this.YtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.YtextBox.TextChanged += new System.EventHandler(this.YtextBox_TextChanged);
            this.YtextBox.Click += new System.EventHandler(this.YtextBox_Click);
            // 
            // ZtextBox
            // 
            this.ZtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZtextBox.Location = new System.Drawing.Point(610, 418);
            this.ZtextBox.Name = "ZtextBox";
            this.ZtextBox.Size = new System.Drawing.Size(146, 29);
            this.ZtextBox.TabIndex = 59;
            this.ZtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZtextBox.TextChanged += new System.EventHandler(this.ZtextBox_TextChanged);
            this.ZtextBox.Click += new System.EventHandler(this.ZtextBox_Click);
            // 
            // TlWtBttn
            // 
            this.TlWtBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Default;
            this.TlWtBttn.AutoAlignText = true;
            this.TlWtBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlWtBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlWtBttn.DrawHeigth = 40;
            this.TlWtBttn.DrawingX = 7;
            this.TlWtBttn.DrawingY = 32;
            this.TlWtBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Square;
            this.TlWtBttn.DrawWidth = 84;
            this.TlWtBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlWtBttn.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWtBttn.Location = new System.Drawing.Point(36, 501);
            this.TlWtBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.TlWtBttn.Name = "TlWtBttn";
            this.TlWtBttn.OffFillColor = System.Drawing.Color.Red;
            this.TlWtBttn.OffText = "NO";
            this.TlWtBttn.OffTextX = 32;
            this.TlWtBttn.OffTextY = 40;
            this.TlWtBttn.On = false;
            this.TlWtBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TlWtBttn.OnText = "YES";
            this.TlWtBttn.OnTextX = 25;
            this.TlWtBttn.OnTextY = 42;
            this.TlWtBttn.ShowText = true;
            this.TlWtBttn.Size = new System.Drawing.Size(100, 102);
            this.TlWtBttn.TabIndex = 60;
            this.TlWtBttn.TextColor = System.Drawing.Color.Yellow;
            this.TlWtBttn.Thickness = 0F;
            this.TlWtBttn.Click += new System.EventHandler(this.TlWtBttn_Click);
            this.TlWtBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlWtBttn_MouseMove);
            // 
            // SpindleBttn
            // 
            this.SpindleBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Default;
            this.SpindleBttn.AutoAlignText = true;
            this.SpindleBttn.BackColor = System.Drawing.Color.Transparent;
            this.SpindleBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SpindleBttn.DrawHeigth = 54;
            this.SpindleBttn.DrawingX = 10;
            this.SpindleBttn.DrawingY = 26;
            this.SpindleBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Octagon;
            this.SpindleBttn.DrawWidth = 78;
            this.SpindleBttn.EdgeColor = System.Drawing.Color.Black;
            this.SpindleBttn.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpindleBttn.Location = new System.Drawing.Point(198, 501);
            this.SpindleBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.SpindleBttn.Name = "SpindleBttn";
            this.SpindleBttn.OffFillColor = System.Drawing.Color.Red;
            this.SpindleBttn.OffText = "OFF";
            this.SpindleBttn.OffTextX = 24;
            this.SpindleBttn.OffTextY = 42;
            this.SpindleBttn.On = false;
            this.SpindleBttn.OnFillColor = System.Drawing.Color.Lime;
            this.SpindleBttn.OnText = "ON";
            this.SpindleBttn.OnTextX = 30;
            this.SpindleBttn.OnTextY = 42;
            this.SpindleBttn.ShowText = true;
            this.SpindleBttn.Size = new System.Drawing.Size(100, 102);
            this.SpindleBttn.TabIndex = 61;
            this.SpindleBttn.TextColor = System.Drawing.Color.Yellow;
            this.SpindleBttn.Thickness = 0F;
            this.SpindleBttn.Click += new System.EventHandler(this.SpindleBttn_Click);
            this.SpindleBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpindleBttn_MouseMove);
            // 
            // OffsetZeroBttn
            // 
            this.OffsetZeroBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Default;
            this.OffsetZeroBttn.AutoAlignText = true;
            this.OffsetZeroBttn.BackColor = System.Drawing.Color.Transparent;
            this.OffsetZeroBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OffsetZeroBttn.DrawHeigth = 54;
            this.OffsetZeroBttn.DrawingX = 10;
            this.OffsetZeroBttn.DrawingY = 26;
            this.OffsetZeroBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Octagon;
            this.OffsetZeroBttn.DrawWidth = 78;
            this.OffsetZeroBttn.EdgeColor = System.Drawing.Color.Black;
            this.OffsetZeroBttn.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OffsetZeroBttn.Location = new System.Drawing.Point(524, 501);
            this.OffsetZeroBttn.Margin = new System.Windows.Forms.Padding(6);
            this.OffsetZeroBttn.Name = "OffsetZeroBttn";
            this.OffsetZeroBttn.OffFillColor = System.Drawing.Color.Red;
            this.OffsetZeroBttn.OffText = "OFF";
            this.OffsetZeroBttn.OffTextX = 24;
            this.OffsetZeroBttn.OffTextY = 42;
            this.OffsetZeroBttn.On = true;
            this.OffsetZeroBttn.OnFillColor = System.Drawing.Color.Lime;
            this.OffsetZeroBttn.OnText = "ON";
            this.OffsetZeroBttn.OnTextX = 30;
            this.OffsetZeroBttn.OnTextY = 42;
            this.OffsetZeroBttn.ShowText = true;
            this.OffsetZeroBttn.Size = new System.Drawing.Size(100, 102);
            this.OffsetZeroBttn.TabIndex = 63;
            this.OffsetZeroBttn.TextColor = System.Drawing.Color.Yellow;
            this.OffsetZeroBttn.Thickness = 0F;
            this.OffsetZeroBttn.Click += new System.EventHandler(this.OffsetZeroBttn_Click);
            this.OffsetZeroBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OffsetZeroBttn_MouseMove);
            // 
            // TableMoveBttn
            // 
            this.TableMoveBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Default;
            this.TableMoveBttn.AutoAlignText = true;
            this.TableMoveBttn.BackColor = System.Drawing.Color.Transparent;
            this.TableMoveBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TableMoveBttn.DrawHeigth = 40;
            this.TableMoveBttn.DrawingX = 7;
            this.TableMoveBttn.DrawingY = 32;
            this.TableMoveBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Square;
            this.TableMoveBttn.DrawWidth = 84;
            this.TableMoveBttn.EdgeColor = System.Drawing.Color.Black;
            this.TableMoveBttn.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableMoveBttn.Location = new System.Drawing.Point(361, 501);
            this.TableMoveBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.TableMoveBttn.Name = "TableMoveBttn";
            this.TableMoveBttn.OffFillColor = System.Drawing.Color.Red;
            this.TableMoveBttn.OffText = "NO";
            this.TableMoveBttn.OffTextX = 32;
            this.TableMoveBttn.OffTextY = 40;
            this.TableMoveBttn.On = false;
            this.TableMoveBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TableMoveBttn.OnText = "YES";
            this.TableMoveBttn.OnTextX = 25;
            this.TableMoveBttn.OnTextY = 42;
            this.TableMoveBttn.ShowText = true;
            this.TableMoveBttn.Size = new System.Drawing.Size(100, 102);
            this.TableMoveBttn.TabIndex = 64;
            this.TableMoveBttn.TextColor = System.Drawing.Color.Yellow;
            this.TableMoveBttn.Thickness = 0F;
            this.TableMoveBttn.Click += new System.EventHandler(this.TableMoveBttn_Click);
            this.TableMoveBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableMoveBttn_MouseMove);
            // 
            // _07OptFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TableMoveBttn);
            this.Controls.Add(this.OffsetZeroBttn);
            this.Controls.Add(this.TlWtBttn);
            this.Controls.Add(this.ZtextBox);
            this.Controls.Add(this.SpindleBttn);
            this.Controls.Add(this.YtextBox);
            this.Controls.Add(this.XtextBox);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.MachNolabel);
            this.Name = "_07OptFrm";
            this.Text = "";
            this.Load += new System.EventHandler(this._07OptFrm_Load);
            this.Click += new System.EventHandler(this._07OptFrm_Click);
            this.DoubleClick += new System.EventHandler(this._07OptFrm_DoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this._07OptFrm_MouseMove);
            this.Controls.SetChildIndex(this.MachNolabel, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.XtextBox, 0);
            this.Controls.SetChildIndex(this.YtextBox, 0);
            this.Controls.SetChildIndex(this.SpindleBttn, 0);
            this.Controls.SetChildIndex(this.ZtextBox, 0);
            this.Controls.SetChildIndex(this.TlWtBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.OffsetZeroBttn, 0);
            this.Controls.SetChildIndex(this.TableMoveBttn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




        #region 主窗体声明控件
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label MachNolabel;

        /// <summary>
        /// Picture shown while the boxes match the saved values; its visibility is the flag that
        /// allows or blocks Save.
        /// </summary>
        private System.Windows.Forms.PictureBox NSavepic;

        /// <summary>
        /// Input boxes for X, Y and Z; their text is parsed by UpdateSavePic and converted by
        /// SetCmdText and SaveReturnFn.
        /// </summary>
        private TextBoxEx XtextBox;
        private TextBoxEx YtextBox;
        private TextBoxEx ZtextBox;       

        /// <summary>
        /// Each toggle button mirrors one Machine flag and is changed only after its database write
        /// returns 1.
        /// </summary>
        private OnOffButton.OnOffButton TlWtBttn;

        private OnOffButton.OnOffButton SpindleBttn;

        private OnOffButton.OnOffButton OffsetZeroBttn;

        private OnOffButton.OnOffButton TableMoveBttn;
        #endregion
        #endregion
    }
}
