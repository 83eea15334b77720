/*
 * Shows and edits the settings of one CNC machine, picked by the static MachNo, on a full-window
 * form. Most clickable areas are rectangles hit-tested against the cursor, not real buttons. The
 * constructor binds the form to the shared machine object. Load builds this form's own rectangles
 * and hides controls that only the advanced version uses. Each Activated event repaints every
 * value from that object, so the screen refreshes after any child dialog closes. Edits go either
 * through child dialogs or through one-column database updates that change the in-memory machine
 * only once the update succeeds. To move to another screen, the form records a form type name in
 * TWformObject.Run and closes itself.
 */
using System;
using System.Windows.Forms;
using OnOffButton;
using System.Data.SqlClient;
using CaldeVo.Common;
using CaldeVo.ToolTransfer;
using CaldeVo.Settings;

namespace CaldeVo.MachineStatus
{
    /// <summary>
    /// Machine setup screen built on the inherited my16BttnForm, which supplies RectArray, MsgLab,
    /// ExitFn, ReturnFn, CleanUpMsg and ManagementVerRequiredMsg used below.
    /// </summary>
    public class MachSetup : my16BttnForm
    {
        /// <summary>
        /// One-based number of the machine to show, set before the form is constructed. The
        /// constructor indexes machine[MachNo - 1], EventLog appends it to log text, and it is
        /// passed on to child forms.
        /// </summary>
        public static int MachNo = 0;
        private const string OnlyForMaster = "Only Master can do it!";
        private const string CreatMachNameFirst = "Please create machine name first!";
        private MyRectangle MaintenanceRect = new MyRectangle(21, 11, 196, 95);

        /// <summary>
        /// The five rectangles below are this form's own hit areas, on top of the inherited
        /// RectArray; they become myRectArray in a fixed order.
        /// </summary>
        private MyRectangle COMRect = new MyRectangle(30, 212, 112, 112);
        private MyRectangle ProcRect = new MyRectangle(526, 497, 227, 115);
        /// <summary>
        /// This area contains the IniStartZlab label (862,419, 84x40), so the label gets its own
        /// click and tooltip handlers.
        /// </summary>
        private MyRectangle IniStartZRect = new MyRectangle(829, 402, 128, 71);
        private MyRectangle ListSetRect = new MyRectangle(811, 124, 86, 86);
        /// <summary>
        /// Same position and size as OffsetInMachBttn, so clicks inside it normally reach the
        /// button control rather than the form.
        /// </summary>
        private MyRectangle ProbeInMachRect = new MyRectangle(282, 621, 217, 104);
        /// <summary>
        /// Built in myInitial in the order COM, Proc, IniStartZ, ListSet, ProbeInMach. The indexes
        /// 0..4 used in the click, mouse-move and double-click handlers depend on that order.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Shared machine object taken from TWformObject. Toggle handlers and child dialogs change
        /// it in place, and ShowFormValues reads it back.
        /// </summary>
        private Machine machine;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// An invalid MachNo (for example 0, which gives index -1) makes the lookup throw. The
        /// message then goes to MsgLab and machine stays null, so later handlers fail into their
        /// own catch blocks.
        /// </summary>
        public MachSetup()
        {
            try
            {
                InitializeComponent();
                this.machine = TWformObject.Instance.machine[MachNo - 1];
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Adds the Win32 WS_EX_COMPOSITED extended style (0x02000000), which paints the form and
        /// all its child controls double-buffered. This reduces flicker over the large background
        /// image.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Called from Load before any click can happen. The array is passed by ref so the helper
        /// can adjust the coordinates before the hit tests read them.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new MyRectangle[] { COMRect, ProcRect, IniStartZRect, ListSetRect, ProbeInMachRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        /// <summary>
        /// Picks one of two background images by version flag. Any load error is shown in MsgLab
        /// rather than thrown, because this runs from Load's finally block.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                if (myStaticVar.AdvancedVer == false) this.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\MSup-B.jpg");
                else this.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\MSup-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Shows the machine's OffsetConst in ZOriginLabel. A value of exactly 0 is treated as "not
        /// set" and shown as an empty label instead of a formatted zero.
        /// </summary>
        private void SetMachZoffSet()
        {
            if (machine.OffsetConst != 0)
                myFunctionModel.SetDecimalFormat(ZOriginLabel, machine.OffsetConst);
            else ZOriginLabel.Text = "";
        }
        private void SetRandomAcc()
        {
            RandomAccBttn.On = machine.RandomAcc;
        }
        private void SetSpdlCool()
        {
            SpdlCoolBttn.On = machine.SpindleCool;
        }
        private void SetMachPocket()
        {
            TCountLabel.Text = machine.Pocket.ToString();
        }
        private void SetControllerName()
        {
            ControllerLabel.Text = machine.Controller;
        }
        private void SetMachName()
        {
            MachNamelabel.Text = machine.Name;
        }
        private void SetOffsetInMach()
        {
            OffsetInMachBttn.On = machine.OffsetInMachine;
        }
        /// <summary>
        /// The background image is set in finally, so the form still gets its picture even if
        /// rectangle setup or hiding controls throws.
        /// </summary>
        private void MachSetup_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                SetInvisibleForBasicVer();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }
        /// <summary>
        /// In the basic version, hides the eight controls that belong to advanced-only settings.
        /// Their click handlers then cannot be reached through the controls themselves.
        /// </summary>
        private void SetInvisibleForBasicVer()
        {
            if (myStaticVar.AdvancedVer == false)
            {
                ControllerLabel.Visible = false; OffsetInMachBttn.Visible = false; TlDuplicOnOffBttn.Visible = false;
                IniStartZlab.Visible = false; SpdlCoolBttn.Visible = false; RandomAccBttn.Visible = false;
                PktSpacelab.Visible = false; MaxLenLab.Visible = false;
            }
        }
        /// <summary>
        /// Called on every Activated event. Builds the machine label as type prefix plus number
        /// (for example, prefix "A" and MachNo 3 give "A3"), then refreshes every value label and
        /// switch from the machine object.
        /// </summary>
        private void ShowFormValues()
        {
            MachNolabel.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
            SetMachName(); SetControllerName(); SetMachPocket(); SetOffsetInMach(); SetSpdlCool(); SetRandomAcc(); SetMachZoffSet();
            myFunctionModel.SetDecimalFormat(IniStartZlab, machine.IniStartZ);
            myFunctionModel.SetDecimalFormat(PktSpacelab, machine.PktSpace);
            myFunctionModel.SetDecimalFormat(MaxLenLab, machine.MaxTlLen);
            MachStatusFrm.ShowMachLogo(MachNolabel, LogoPic);
        }
        /// <summary>
        /// Builds a line such as "Set SpindleCool [False] for Machine [A3]";
        /// StringBuilder.Append(bool) writes True or False. It reports failure in the given label
        /// only when SaveEventLog returns false. It is static, so it reads the static MachNo, not a
        /// per-instance value.
        /// </summary>
        public static void EventLog(string name, bool value, Label MsgLab)
        {
            System.Text.StringBuilder msg = new System.Text.StringBuilder();
            msg.Append("Set ");
            msg.Append(name);
            msg.Append(" [");
            msg.Append(value);
            msg.Append("] for Machine [");
            msg.Append(myStaticVar.MachTlTypeChosen);
            msg.Append(MachSetup.MachNo);
            msg.Append("]");
            if (myFunctionModel.SaveEventLog(msg.ToString(), "") == false)
                MsgLab.Text = "Failed to save event log!";

        }
        /// <summary>
        /// Master-only. Opens the start-Z dialog on the shared machine and, once it closes, redraws
        /// IniStartZlab from machine.IniStartZ.
        /// </summary>
        private void IniStartPtFn()
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                IniStartZFrm ini_SP = new IniStartZFrm(machine);
                ini_SP.ShowDialog(this);
                ini_SP.Dispose();
                myFunctionModel.SetDecimalFormat(IniStartZlab, machine.IniStartZ);
            }
            else MsgLab.Text = OnlyForMaster;
        }
        /// <summary>
        /// EditType 2 opens the dialog in mode 2, and any other value falls back to mode 1. The
        /// pocket-space label and RectArray[19] pass 1, and the max-length label passes 2. Both
        /// labels are redrawn afterwards, whichever value was edited.
        /// </summary>
        private void PktSpMaxLenFn(int EditType)
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                MaxLenPktSpaceFrm mpFrm;
                if (EditType == 2) mpFrm = new MaxLenPktSpaceFrm(2);
                else mpFrm = new MaxLenPktSpaceFrm(1);
                mpFrm.ShowDialog();
                mpFrm.Dispose();
                myFunctionModel.SetDecimalFormat(PktSpacelab, machine.PktSpace);
                myFunctionModel.SetDecimalFormat(MaxLenLab, machine.MaxTlLen);
            }
            else MsgLab.Text = OnlyForMaster;
        }
        /// <summary>
        /// The pocket dialog starts from the number currently shown in TCountLabel, not from the
        /// machine object. This form is hidden while the dialog is modal and shown again before the
        /// label is refreshed.
        /// </summary>
        private void EditMachPkt()
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                ZnPocketNo noFrm = new ZnPocketNo(myConvertor.ToInt32(TCountLabel.Text), this.machine);
                this.Hide(); noFrm.ShowDialog(this); noFrm.Dispose(); Show();
                SetMachPocket();
            }
            else MsgLab.Text = OnlyForMaster;
        }

        /// <summary>
        /// The else-if chain tests the inherited RectArray first and then myRectArray, so where
        /// areas overlap, the first match wins. Each branch checks the advanced-version flag and/or
        /// Master user type before acting, and any exception ends up in MsgLab.
        /// </summary>
        private void MachSetup_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // Fills x and y with the cursor position for the hit tests below; the helper is
                // also given MsgLab.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                //exit
                if (RectArray[0].IsInside(x, y)) ExitFn();
                else if (RectArray[1].IsInside(x, y)) myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y)) ReturnFn(typeof(MachStatusFrm).Name);
                    //machine setting table
                else if (RectArray[4].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        MachWkTableFrm mwtbFrm = new MachWkTableFrm(MachNo);
                        this.Hide();
                        mwtbFrm.ShowDialog(this);
                        this.Show();
                        mwtbFrm.Dispose();
                    }
                    else ManagementVerRequiredMsg();
                }
                //Pockets
                else if (RectArray[5].IsInside(x, y))
                {
                    // The capacity check comes before the user check, so any user without a pocket
                    // count set sees the capacity message first.
                    if (machine.Pocket < 1) { MsgLab.Text = "Please setup machine tool changer capacity first by clicking the button of \"Number of Tools\"!"; return; }
                    if (TWformObject.Instance.user.UserType == "Master")
                    {
                        // The static fields on TTBaseFrm are set before Close, so the pocket form
                        // can learn which screen and machine it came from.
                        TTBaseFrm.CallClassType = this.GetType().Name;
                        TTBaseFrm.MachNo = MachNo;
                        TWformObject.Run = typeof(FixPktFrm).Name; Close();
                    }
                    else MsgLab.Text = OnlyForMaster;
                }
                //Fixture
                else if (RectArray[6].IsInside(x, y))
                {
                    if (TWformObject.Instance.user.UserType == "Master")
                    {
                        MachZOffsetFrm zoffFrm = new MachZOffsetFrm(machine);
                        this.Hide();
                        zoffFrm.ShowDialog(this);
                        zoffFrm.Dispose();
                        this.Show();
                        SetMachZoffSet();
                    }
                    else MsgLab.Text = OnlyForMaster;
                }
                //parameter table
                else if (RectArray[7].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true) { TWformObject.Run = typeof(_07OptFrm).Name; Close(); }
                    else ManagementVerRequiredMsg();
                }
                //machine cooling
                else if (RectArray[10].IsInside(x, y)) { if (myStaticVar.AdvancedVer == false) ManagementVerRequiredMsg(); }
                //Customer macro
                else if (RectArray[11].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        G173Frm callMacro = new G173Frm(machine);
                        callMacro.ShowDialog(this); callMacro.Dispose();
                    }
                    else ManagementVerRequiredMsg();
                }
                //set Pocket
                else if (RectArray[12].IsInside(x, y)) EditMachPkt();
                //Name
                else if (RectArray[13].IsInside(x, y))
                {
                    if (TWformObject.Instance.user.UserType == "Master")
                    { TWformObject.Run = typeof(NameEdit).Name; Close(); }
                    else MsgLab.Text = OnlyForMaster;
                }
                //job setup
                else if (RectArray[16].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        if (TWformObject.Instance.user.UserType == "Master")
                        {
                            // Opens the job-setup dialog 516 px to the right of this form's left
                            // edge, at the same top. If the dialog sets Exit, ExitFn runs. The
                            // duplicate-tool switch is then reloaded from the database, because
                            // the dialog may have changed that column.
                            TwigFaustOptionFrm tfFrm = new TwigFaustOptionFrm(machine, this.Location.X + 516, this.Location.Y);
                            tfFrm.ShowDialog(this);
                            if (tfFrm.Exit) ExitFn();
                            tfFrm.Dispose();
                            ShowTlDuplicONOFF();
                        }
                        else MsgLab.Text = OnlyForMaster;
                    }
                    else ManagementVerRequiredMsg();
                }
                else if (RectArray[17].IsInside(x, y)) { if (myStaticVar.AdvancedVer == false) ManagementVerRequiredMsg(); }
                else if (RectArray[18].IsInside(x, y)) { if (myStaticVar.AdvancedVer == false) ManagementVerRequiredMsg(); }
                //trigger(pocket spacing and max tool length)
                else if (RectArray[19].IsInside(x, y))
                { if (myStaticVar.AdvancedVer == true) PktSpMaxLenFn(1); else ManagementVerRequiredMsg(); }
                else if (myRectArray[0].IsInside(x, y))
                {
                    // In the basic version this branch does nothing and shows no message.
                    if (myStaticVar.AdvancedVer == true)
                    {
                        TransBaseFrm.CallClassType = this.GetType().Name;
                        TWformObject.Run = typeof(MachCOM).Name;
                        Close();
                    }                
                }
                //Post processor
                else if (myRectArray[1].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        if (TWformObject.Instance.user.UserType == "Master")
                        {
                            // This form is hidden while the post processor dialog runs. Only the
                            // controller label is refreshed directly, and the Activated refresh
                            // repaints the rest.
                            this.Hide(); PostProcessor ppFrm = new PostProcessor(this); ppFrm.ShowDialog(); ppFrm.Dispose(); Show(); SetControllerName();
                        }
                        else MsgLab.Text = OnlyForMaster;
                    }
                    else ManagementVerRequiredMsg();
                }
                //zOrigin (home position Z)
                else if (myRectArray[2].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true) IniStartPtFn();
                    else ManagementVerRequiredMsg();
                }
                //settings list
                else if (myRectArray[3].IsInside(x, y)) ListSettings();
                else if (myRectArray[4].IsInside(x, y)) { if (myStaticVar.AdvancedVer == false) ManagementVerRequiredMsg(); }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Builds a plain-text report of the machine's stored settings from two queries and shows
        /// it in a modal message dialog. This form is hidden while the dialog is open. Any user can
        /// open it.
        /// </summary>
        private void ListSettings()
        {
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder strCmd = new System.Text.StringBuilder();
            strMsg.AppendLine("--------------------------------------------------------");
            strMsg.Append("Machine [");
            strMsg.Append(myStaticVar.MachTlTypeChosen);
            strMsg.Append(machine.MachNo.ToString());
            strMsg.AppendLine("] Parameter Settings: ");
            strMsg.AppendLine("--------------------------------------------------------");
            
            // Columns are read back by position (0..36), not by name, so any column added or
            // reordered in this SELECT must be matched in every myReader[n] below.
            strCmd.Append("SELECT [Name],[Controller],[Offsetconst],[MzeroLine],[Pocket],[OffSetInMachine],[Port],[BaudRate],[Parity],");
            strCmd.Append("[DataBits],[StopBits],[Handshake],[Encoding],[TlWait],[SpindleTrans],[TableMove],[X],[Y],[Z],");
            strCmd.Append("[SpindleCool],[IniStartZ],[RandomAccess],[PktSpace],[MaxTlLen],[LockSetupMthd],[JobSetupMthd],[Hminus],[Vminus],");
            // AppendLine puts a line break after [TcY], which separates it from the following FROM
            // in the finished SQL text.
            strCmd.AppendLine("[WcX],[WcY],[Zs],[Zf],[SetRmvdTlOffsetZeroOn],[TlDuplicate],[TcxyOn],[TcX],[TcY]");
            strCmd.Append("FROM [dbo].[");
            strCmd.Append("Machine");
            strCmd.Append("] WHERE [CNCID] =@CNCID");
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = strCmd.ToString();
                // The query is filtered by the machine's CNCID, so normally at most one row is
                // read. If more rows matched, each one would append its own block of lines.
                cmd.Parameters.AddWithValue("@CNCID", machine.CNCID);
                conn.Open();
                using (SqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        strMsg.AppendLine("Name: " + myConvertor.ToString(myReader[0]));
                        //ini position Z
                        decimal iniZp = myConvertor.ToDecimal(myReader[2]);
                        // Column 2 is Offsetconst, reported here as the home position Z. A zero
                        // value prints the label with nothing after it, the same way
                        // SetMachZoffSet does.
                        if (iniZp != 0) strMsg.AppendLine("Home position Z: " + myConvertor.ToString(myReader[2]));
                        else strMsg.AppendLine("Home position Z: ");
                        string mzLine = myConvertor.ToString(myReader[3]);
                        if (mzLine != "") strMsg.AppendLine("Machine Zero Line from machine table: " + mzLine);
                        strMsg.AppendLine("Pocket numbers: " + myConvertor.ToString(myReader[4]));
                        //advanced ver on
                        if (myStaticVar.AdvancedVer == true)
                        {
                            //work piece loading position
                            string wcX = myReader[28].ToString(); string wcY = myReader[29].ToString(); string zs = myReader[30].ToString();
                            //fixture
                            string zf = myReader[31].ToString();
                            //G10
                            string setZeroOn = myReader[32].ToString();
                            //Duplicated tool
                            string tlDuplic = myReader[33].ToString();
                            string tcX = myConvertor.ToString(myReader[35]), tcY = myConvertor.ToString(myReader[36]);


                            strMsg.AppendLine("Controller: " + myConvertor.ToString(myReader[1]));
                            strMsg.AppendLine("Probe in machine: " + myConvertor.ToBool(myReader[5]));
                            strMsg.AppendLine("Serial port number: " + myConvertor.ToString(myReader[6]));
                            strMsg.AppendLine("Baud rate: " + myConvertor.ToString(myReader[7]));
                            strMsg.AppendLine("Parity: " + myConvertor.ToString(myReader[8]));
                            strMsg.AppendLine("Data bits: " + myConvertor.ToString(myReader[9]));
                            strMsg.AppendLine("Stop bits: " + myConvertor.ToString(myReader[10]));
                            strMsg.AppendLine("Hand shake: " + myConvertor.ToString(myReader[11]));
                            strMsg.AppendLine("Encoding: " + myConvertor.ToString(myReader[12]));
                            strMsg.AppendLine("Tool in waiting: " + myConvertor.ToBool(myReader[13]));
                            strMsg.AppendLine("Spindle loading: " + myConvertor.ToBool(myReader[14]));
                            strMsg.AppendLine("Machine table is movable: " + myConvertor.ToBool(myReader[15]));
                            strMsg.AppendLine("Spindle loading X: " + myConvertor.ToString(myReader[16]));
                            strMsg.AppendLine("Spindle loading Y: " + myConvertor.ToString(myReader[17]));
                            strMsg.AppendLine("Spindle loading Z: " + myConvertor.ToString(myReader[18]));
                            strMsg.AppendLine("Spindle cooling: " + myConvertor.ToBool(myReader[19]));
                            strMsg.AppendLine("Initial starting point Z: " + myConvertor.ToDecimal(myReader[20]));
                            strMsg.AppendLine("Tool changer random access: " + myConvertor.ToBool(myReader[21]));
                            strMsg.AppendLine("Tool changer tool spacing distance: " + myConvertor.ToString(myReader[22]));
                            strMsg.AppendLine("Maximum tool length: " + myConvertor.ToString(myReader[23]));
                            // The setup method comes from the in-memory machine.TWIGsetup flag,
                            // not from the row. Only the Faust branch prints columns 25 and 24.
                            if (machine.TWIGsetup == true) strMsg.AppendLine("Machine job setup method: TWig setup");
                            else
                            {
                                strMsg.Append("Machine job setup method: Faust (").Append(myConvertor.ToString(myReader[25])).AppendLine(")");
                                strMsg.AppendLine("Locked setup method: " + myConvertor.ToString(myReader[24]));
                            }
                            // Null direction flags are left out. A true value in column 26 or 27
                            // prints "-", and false prints "+".
                            if (myReader[26] != DBNull.Value)
                            {
                                bool myValue = myConvertor.ToBool(myReader[26]);
                                if (myValue == true) strMsg.AppendLine("Moving away from home positon on X axis: -");
                                else strMsg.AppendLine("Moving away from home positon on X axis: +");
                            }
                            if (myReader[27] != DBNull.Value)
                            {
                                bool myValue = myConvertor.ToBool(myReader[27]);
                                if (myValue == true) strMsg.AppendLine("Moving away from home positon on Y axis: -");
                                else strMsg.AppendLine("Moving away from home positon on Y axis: +");
                            }
                            if (wcX != "") strMsg.Append("Work piece change location: WcX = ").AppendLine(wcX);
                            if (wcY != "") strMsg.Append("Work piece change location: WcY= ").AppendLine(wcY);
                            if (zs != "") strMsg.Append("Work piece spacer Zs =").AppendLine(zs);
                            if (zf != "") strMsg.Append("Machine fixture Zf =").AppendLine(zf);
                            if (setZeroOn != "") strMsg.Append("Allow to set tool offset be zero for removed tools by G10: ").AppendLine(setZeroOn);
                            if (tlDuplic != "") strMsg.Append("Allow tools duplicated in machine: ").AppendLine(tlDuplic);
                            // The tool-change table location is printed only when the in-memory
                            // machine has TableMove set and both TcX and TcY are non-empty.
                            if (machine.TableMove && tcX != "" && tcY != "")
                            {
                                strMsg.Append("Turn on 'Tool Change' table location: ").AppendLine(myConvertor.ToString(myReader[34]));
                                strMsg.Append("'Tool Change' table location TcX =").AppendLine(tcX);
                                strMsg.Append("'Tool Change' table location TcY =").AppendLine(tcY);
                            }
                        }
                        else strMsg.AppendLine("Machine job setup method: TWig setup");
                    }
                    myReader.Close();
                }
                conn.Close();
            }
            // Clears the builder so it can be reused for the second query. Without this, the new
            // SELECT would be appended to the old text.
            strCmd.Remove(0, strCmd.Length);
            strCmd.AppendLine("SELECT [Taper],[HDType]");
            strCmd.Append("FROM [dbo].[");
            strCmd.Append("MachTaper");
            strCmd.Append("] WHERE [MachTlType] =@MachTlType");
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = strCmd.ToString();
                // Taper and holder rows are chosen by the current machine tool type, not by CNCID.
                // Each matching row adds two report lines.
                cmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen);
                conn.Open();
                using (SqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        strMsg.AppendLine("Machine spindle type: Taper " + myConvertor.ToString(myReader[0]));
                        strMsg.AppendLine("Tool holder type: " + myConvertor.ToString(myReader[1]));
                    }
                    myReader.Close();
                }
                conn.Close();
            }
            ErroMessage strErrMsg = new ErroMessage(strMsg.ToString());
            this.Hide(); strErrMsg.ShowDialog(this); this.Show(); strErrMsg.Dispose();
        }
        /// <summary>
        /// Mirrors the click regions. It shows the hand cursor plus a tooltip where a click would
        /// act, and an arrow cursor where an advanced-only area is inactive in the basic version.
        /// Outside every area, it restores the arrow and clears the form's tooltip.
        /// </summary>
        private void MachSetup_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x, y;
                x = e.X; y = e.Y;
                // Exit, help and return areas get only the hand cursor, without a tooltip.
                if (RectArray[0].IsInside(x, y) || RectArray[1].IsInside(x, y) || RectArray[2].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[4].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set machine configuration");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (RectArray[5].IsInside(x, y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to lock or unlock machine pocket");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[6].IsInside(x, y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set Machine Z-Offset");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[7].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set O007 file configuration");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (RectArray[10].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to turn ON or OFF for machine spindle cooling");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (RectArray[11].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to turn ON or OFF custom functions and macros!");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (RectArray[12].IsInside(x, y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to setup the machine tool changer capacity");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[13].IsInside(x, y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to create/edit machine name");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[16].IsInside(x, y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select job setup method");
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[19].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set tool changer pocket spacing value");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (myRectArray[0].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.SetHandCursor(this);
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to setup \"COM\" serial port parameters for machine.");
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (myRectArray[1].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select post processor");
                        myFunctionModel.SetHandCursor(this);
                    }
                }
                else if (myRectArray[2].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true)
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set the tool start (or return to) posistion Z value for G43/G44");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else myFunctionModel.SetArrowCursor(this);
                }
                else if (myRectArray[3].IsInside(x, y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to check all settings of a machine");
                    myFunctionModel.SetHandCursor(this);
                }
                else { myFunctionModel.SetArrowCursor(this); toolTip1.SetToolTip(this, ""); }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// The label click runs the same Master-gated start-Z edit as the myRectArray[2] area,
        /// after clearing any old message.
        /// </summary>
        private void IniStartZlab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                IniStartPtFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void IniStartZlab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, IniStartZlab, "Click here to set tool length compensation Z value for G43/G44");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SpdlCoolBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, SpdlCoolBttn, "Click here to turn ON or OFF for machine spindle cooling");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void OffsetInMachBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, OffsetInMachBttn, "Click here to turn ON or OFF for machine measuring offset itself");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Toggles spindle cooling. The database row is updated first, and the machine object, the
        /// switch and the event log change only when exactly one row was affected. Any other count
        /// leaves everything as it was, with no message.
        /// </summary>
        private void SpdlCoolBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    if (machine.SpindleCool == true)
                    {
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine",
                            "SpindleCool", false, "CNCID", machine.CNCID)) == 1)
                        {
                            machine.SpindleCool = false;
                            SpdlCoolBttn.On = false;
                            EventLog("SpindleCool", false, MsgLab);
                        }
                    }
                    else
                    {
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine",
                            "SpindleCool", true, "CNCID", machine.CNCID)) == 1)
                        {
                            machine.SpindleCool = true;
                            SpdlCoolBttn.On = true;
                            EventLog("SpindleCool", true, MsgLab);
                        }
                    }
                }
                else MsgLab.Text = OnlyForMaster;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Same update-then-apply pattern as the spindle-cooling toggle, for the OffSetInMachine
        /// column. Non-Master users only get the message.
        /// </summary>
        private void OffsetInMachBttnFn()
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                if (machine.OffsetInMachine == true)
                {
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine",
                        "OffSetInMachine", false, "CNCID", machine.CNCID)) == 1)
                    {
                        machine.OffsetInMachine = false;
                        OffsetInMachBttn.On = false;
                        EventLog("OffSetInMachine", false, MsgLab);
                    }
                }
                else
                {
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine",
                        "OffSetInMachine", true, "CNCID", machine.CNCID)) == 1)
                    {
                        machine.OffsetInMachine = true;
                        OffsetInMachBttn.On = true;
                        EventLog("OffSetInMachine", true, MsgLab);
                    }
                }
            }
            else MsgLab.Text = OnlyForMaster;
        }
        private void OffsetInMachBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                OffsetInMachBttnFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same update-then-apply pattern, for the RandomAccess column.
        /// </summary>
        private void RandomAccBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    if (machine.RandomAcc == true)
                    {
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine",
                            "RandomAccess", false, "CNCID", machine.CNCID)) == 1)
                        {
                            machine.RandomAcc = false;
                            RandomAccBttn.On = false;
                            EventLog("RandomAccess", false, MsgLab);
                        }
                    }
                    else
                    {
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine",
                            "RandomAccess", true, "CNCID", machine.CNCID)) == 1)
                        {
                            machine.RandomAcc = true;
                            RandomAccBttn.On = true;
                            EventLog("RandomAccess", true, MsgLab);
                        }
                    }
                }
                else
                    MsgLab.Text = OnlyForMaster;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void RandomAccBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                string strMsg = "Click here to set Random Access be ON or OFF for the machine.";
                myFunctionModel.ShowToolTipMsg(toolTip1, RandomAccBttn, strMsg);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the pocket-space and max-length dialog in mode 1.
        /// </summary>
        private void PktSpacelab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                PktSpMaxLenFn(1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PktSpacelab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, PktSpacelab, "Click here to set tool changer pocket spacing value and maximum tool length.");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// WinForms raises Click before DoubleClick, so the click handler has already acted. Areas
        /// that are always active return at once. Advanced-only areas return in the advanced
        /// version. Everywhere else, including empty background, a double-click minimizes the form.
        /// </summary>
        private void MachSetup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y) || RectArray[1].IsInside(x, y) || RectArray[2].IsInside(x, y)
                    || RectArray[5].IsInside(x, y) || RectArray[6].IsInside(x, y)
                     || RectArray[12].IsInside(x, y) || RectArray[13].IsInside(x, y) || RectArray[16].IsInside(x, y)) return;
                if (RectArray[4].IsInside(x, y) || RectArray[7].IsInside(x, y) || RectArray[11].IsInside(x, y)
                    || RectArray[19].IsInside(x, y)
                    || myRectArray[0].IsInside(x, y) || myRectArray[1].IsInside(x, y)
                     || myRectArray[2].IsInside(x, y) || myRectArray[3].IsInside(x, y))
                {
                    if (myStaticVar.AdvancedVer == true) return;
                    else WindowState = FormWindowState.Minimized;
                }
                else WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the same dialog in mode 2. This label's mouse-move is wired to
        /// PktSpacelab_MouseMove, so it shares that tooltip.
        /// </summary>
        private void MaxLenLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                PktSpMaxLenFn(2);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clicking the pocket count runs the same Master-gated edit as RectArray[12].
        /// </summary>
        private void TCountLabel_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                EditMachPkt();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Places the logo dialog at this form's left edge, 343 px down (768 - 425), measured from
        /// the form's top-left location.
        /// </summary>
        private void LogoPic_Click(object sender, EventArgs e)
        {
            try
            {
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    MachLogoFrm mlFrm = new MachLogoFrm(new System.Drawing.Point(this.Location.X, this.Location.Y + (768 - 425)), MachNo);
                    mlFrm.ShowDialog();
                    mlFrm.Dispose();
                }
                else MsgLab.Text = OnlyForMaster;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs on every activation, including when the form is shown again after a hidden modal
        /// dialog. It keeps all labels and switches in step with the machine object.
        /// </summary>
        private void MachSetup_Activated(object sender, EventArgs e)
        {
            try
            {
                ShowFormValues();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Does not check the user type. After the dialog closes, the switch is set from the
        /// database value, not from the machine object.
        /// </summary>
        private void TlDuplicOnOffBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                TlDuplicateFrm tdFrm = new TlDuplicateFrm(machine);
                tdFrm.ShowDialog(this);
                ShowTlDuplicONOFF();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Handles the switch control's own Load event and replaces the designer default of On =
        /// true with the value stored in the database.
        /// </summary>
        private void TlDuplicOnOffBttn_Load(object sender, EventArgs e)
        {
            try
            {
                ShowTlDuplicONOFF();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlDuplicOnOffBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, TlDuplicOnOffBttn, "Turn ON/OFF 'Duplicated tool'");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Reads the TlDuplicate column for this CNCID and converts it to bool before setting the
        /// switch.
        /// </summary>
        private void ShowTlDuplicONOFF()
        {
            bool duplic = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine",
            "TlDuplicate", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));
            if (duplic == true) TlDuplicOnOffBttn.On = true;
            else TlDuplicOnOffBttn.On = false;

        }
        /// <summary>
        /// Disposes the designer's component container when present, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #region //Windows Form Designer generated code

        /// <summary>
        /// Creates and places the labels and ON/OFF switches over the background image. MaxLenLab
        /// reuses the PktSpacelab mouse-move handler. Each SetChildIndex(…, 0) call brings a
        /// control to the front, so the last one, TlDuplicOnOffBttn, ends up topmost, above the
        /// inherited MsgLab.
        /// </summary>
        private void InitializeComponent()
        {
            this.MachNamelabel = new System.Windows.Forms.Label();
            this.TCountLabel = new System.Windows.Forms.Label();
            this.ControllerLabel = new System.Windows.Forms.Label();
            this.ZOriginLabel = new System.Windows.Forms.Label();
            this.MachNolabel = new System.Windows.Forms.Label();
            this.IniStartZlab = new System.Windows.Forms.Label();
            this.OffsetInMachBttn = new OnOffButton.OnOffButton();
            this.SpdlCoolBttn = new OnOffButton.OnOffButton();
            this.RandomAccBttn = new OnOffButton.OnOffButton();
            this.PktSpacelab = new System.Windows.Forms.Label();
            this.MaxLenLab = new System.Windows.Forms.Label();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.TlDuplicOnOffBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            this.SuspendLayout();

            // 
            // MachNamelabel
            // 
            this.MachNamelabel.BackColor = System.Drawing.Color.Transparent;
            this.MachNamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNamelabel.Location = new System.Drawing.Point(65, 419);
            this.MachNamelabel.MinimumSize = new System.Drawing.Size(161, 40);
            this.MachNamelabel.Name = "MachNamelabel";
            this.MachNamelabel.Size = new System.Drawing.Size(161, 40);
            this.MachNamelabel.TabIndex = 9;
            this.MachNamelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TCountLabel
            // 
            this.TCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.TCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TCountLabel.Location = new System.Drawing.Point(54, 649);
            this.TCountLabel.Name = "TCountLabel";
            this.TCountLabel.Size = new System.Drawing.Size(66, 46);
            this.TCountLabel.TabIndex = 14;
            this.TCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TCountLabel.Click += new System.EventHandler(this.TCountLabel_Click);
            // 
            // ControllerLabel
            // 
            this.ControllerLabel.BackColor = System.Drawing.Color.Transparent;
            this.ControllerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControllerLabel.Location = new System.Drawing.Point(561, 420);
            this.ControllerLabel.Name = "ControllerLabel";
            this.ControllerLabel.Size = new System.Drawing.Size(161, 40);
            this.ControllerLabel.TabIndex = 13;
            this.ControllerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ZOriginLabel
            // 
            this.ZOriginLabel.BackColor = System.Drawing.Color.Transparent;
            this.ZOriginLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZOriginLabel.Location = new System.Drawing.Point(313, 419);
            this.ZOriginLabel.Name = "ZOriginLabel";
            this.ZOriginLabel.Size = new System.Drawing.Size(161, 40);
            this.ZOriginLabel.TabIndex = 12;
            this.ZOriginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MachNolabel
            // 
            this.MachNolabel.BackColor = System.Drawing.Color.Transparent;
            this.MachNolabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNolabel.Location = new System.Drawing.Point(180, 353);
            this.MachNolabel.Name = "MachNolabel";
            this.MachNolabel.Size = new System.Drawing.Size(66, 48);
            this.MachNolabel.TabIndex = 15;
            this.MachNolabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IniStartZlab 
            // 
            this.IniStartZlab.BackColor = System.Drawing.Color.Transparent;
            this.IniStartZlab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IniStartZlab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IniStartZlab.Location = new System.Drawing.Point(862, 419);
            this.IniStartZlab.Name = "IniStartZlab";
            this.IniStartZlab.Size = new System.Drawing.Size(84, 40);
            this.IniStartZlab.TabIndex = 47;
            this.IniStartZlab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IniStartZlab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IniStartZlab_MouseMove);
            this.IniStartZlab.Click += new System.EventHandler(this.IniStartZlab_Click);

            //
            //OffsetInMachBttn
            //
            this.OffsetInMachBttn.Location = new System.Drawing.Point(282, 621);
            this.OffsetInMachBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.OnText;
            this.OffsetInMachBttn.AutoAlignText = false;
            this.OffsetInMachBttn.BackColor = System.Drawing.Color.Transparent;
            this.OffsetInMachBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OffsetInMachBttn.DrawHeigth = 65;
            this.OffsetInMachBttn.DrawingX = 135;
            this.OffsetInMachBttn.DrawingY = 10;
            this.OffsetInMachBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.OffsetInMachBttn.DrawWidth = 65;
            this.OffsetInMachBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.OffsetInMachBttn.FlashOn = false;
            this.OffsetInMachBttn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.OffsetInMachBttn.Name = "OffsetInMachBttn";
            this.OffsetInMachBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.OffsetInMachBttn.OffText = "OFF";
            this.OffsetInMachBttn.OffTextX = 35;
            this.OffsetInMachBttn.OffTextY = 35;
            this.OffsetInMachBttn.On = false;
            this.OffsetInMachBttn.OnFillColor = System.Drawing.Color.Lime;
            this.OffsetInMachBttn.OnText = "ON";
            this.OffsetInMachBttn.OnTextX = 35;
            this.OffsetInMachBttn.OnTextY = 35;
            this.OffsetInMachBttn.ShowText = false;
            this.OffsetInMachBttn.Size = new System.Drawing.Size(217, 104);
            this.OffsetInMachBttn.TabIndex = 51;
            this.OffsetInMachBttn.TextColor = System.Drawing.Color.Yellow;
            this.OffsetInMachBttn.Thickness = 4F;
            this.OffsetInMachBttn.Click += new System.EventHandler(this.OffsetInMachBttn_Click);
            this.OffsetInMachBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OffsetInMachBttn_MouseMove);
            // 
            // SpdlCoolBttn
            //
            this.SpdlCoolBttn.Location = new System.Drawing.Point(765, 491);
            this.SpdlCoolBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.OnText;
            this.SpdlCoolBttn.AutoAlignText = false;
            this.SpdlCoolBttn.BackColor = System.Drawing.Color.Transparent;
            this.SpdlCoolBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SpdlCoolBttn.DrawHeigth = 60;
            this.SpdlCoolBttn.DrawingX = 25;
            this.SpdlCoolBttn.DrawingY = 46;
            this.SpdlCoolBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.SpdlCoolBttn.DrawWidth = 60;
            this.SpdlCoolBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.SpdlCoolBttn.FlashOn = false;
            this.SpdlCoolBttn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.SpdlCoolBttn.Name = "SpdlCoolBttn";
            this.SpdlCoolBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.SpdlCoolBttn.OffText = "OFF";
            this.SpdlCoolBttn.OffTextX = 35;
            this.SpdlCoolBttn.OffTextY = 35;
            this.SpdlCoolBttn.On = false;
            this.SpdlCoolBttn.OnFillColor = System.Drawing.Color.Lime;
            this.SpdlCoolBttn.OnText = "ON";
            this.SpdlCoolBttn.OnTextX = 35;
            this.SpdlCoolBttn.OnTextY = 35;
            this.SpdlCoolBttn.ShowText = false;
            this.SpdlCoolBttn.Size = new System.Drawing.Size(112, 116);
            this.SpdlCoolBttn.TabIndex = 49;
            this.SpdlCoolBttn.TextColor = System.Drawing.Color.Yellow;
            this.SpdlCoolBttn.Thickness = 4F;
            this.SpdlCoolBttn.Click += new System.EventHandler(this.SpdlCoolBttn_Click);
            this.SpdlCoolBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpdlCoolBttn_MouseMove);
            //
            //RandomAccBttn
            //
            this.RandomAccBttn.Location = new System.Drawing.Point(765, 614);
            this.RandomAccBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.OnText;
            this.RandomAccBttn.AutoAlignText = false;
            this.RandomAccBttn.BackColor = System.Drawing.Color.Transparent;
            this.RandomAccBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RandomAccBttn.DrawHeigth = 60;
            this.RandomAccBttn.DrawingX = 25;
            this.RandomAccBttn.DrawingY = 40;
            this.RandomAccBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.RandomAccBttn.DrawWidth = 60;
            this.RandomAccBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.RandomAccBttn.FlashOn = false;
            this.RandomAccBttn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.RandomAccBttn.Name = "RandomAccBttn";
            this.RandomAccBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.RandomAccBttn.OffText = "OFF";
            this.RandomAccBttn.OffTextX = 35;
            this.RandomAccBttn.OffTextY = 35;
            this.RandomAccBttn.On = false;
            this.RandomAccBttn.OnFillColor = System.Drawing.Color.Lime;
            this.RandomAccBttn.OnText = "ON";
            this.RandomAccBttn.OnTextX = 35;
            this.RandomAccBttn.OnTextY = 35;
            this.RandomAccBttn.ShowText = false;
            this.RandomAccBttn.Size = new System.Drawing.Size(112, 116);
            this.RandomAccBttn.TabIndex = 48;
            this.RandomAccBttn.TextColor = System.Drawing.Color.Yellow;
            this.RandomAccBttn.Thickness = 4F;
            this.RandomAccBttn.Click += new System.EventHandler(this.RandomAccBttn_Click);
            this.RandomAccBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RandomAccBttn_MouseMove);
            //
            // PktSpacelab
            //
            this.PktSpacelab.BackColor = System.Drawing.Color.Transparent;
            this.PktSpacelab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PktSpacelab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PktSpacelab.Location = new System.Drawing.Point(901, 626);
            this.PktSpacelab.Name = "PktSpacelab";
            this.PktSpacelab.Size = new System.Drawing.Size(84, 27);
            this.PktSpacelab.TabIndex = 52;
            this.PktSpacelab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PktSpacelab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PktSpacelab_MouseMove);
            this.PktSpacelab.Click += new System.EventHandler(this.PktSpacelab_Click);
            //
            //MaxLenLab
            //
            this.MaxLenLab.BackColor = System.Drawing.Color.Transparent;
            this.MaxLenLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MaxLenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxLenLab.Location = new System.Drawing.Point(901, 676);
            this.MaxLenLab.Name = "MaxLenLab";
            this.MaxLenLab.Size = new System.Drawing.Size(84, 27);
            this.MaxLenLab.TabIndex = 53;
            this.MaxLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaxLenLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PktSpacelab_MouseMove);
            this.MaxLenLab.Click += new System.EventHandler(this.MaxLenLab_Click);
            //
            //LogoPic
            //
            this.LogoPic.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic.Location = new System.Drawing.Point(51, 349);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(87, 52);
            this.LogoPic.TabIndex = 198;
            this.LogoPic.TabStop = false;
            this.LogoPic.Click += new System.EventHandler(this.LogoPic_Click);
            // 
            // TlDuplicOnOffBttn
            // 
            this.TlDuplicOnOffBttn.Location = new System.Drawing.Point(648, 621);
            this.TlDuplicOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.OnText;
            this.TlDuplicOnOffBttn.AutoAlignText = false;
            this.TlDuplicOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlDuplicOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlDuplicOnOffBttn.DrawHeigth = 30;
            this.TlDuplicOnOffBttn.DrawingX = 65;
            this.TlDuplicOnOffBttn.DrawingY = 67;
            this.TlDuplicOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Ellipse;
            this.TlDuplicOnOffBttn.DrawWidth = 30;
            this.TlDuplicOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.TlDuplicOnOffBttn.FlashOn = false;
            this.TlDuplicOnOffBttn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.TlDuplicOnOffBttn.Name = "TlDuplicOnOffBttn";
            this.TlDuplicOnOffBttn.OffFillColor = System.Drawing.Color.White;
            this.TlDuplicOnOffBttn.OffText = "OFF";
            this.TlDuplicOnOffBttn.OffTextX = 35;
            this.TlDuplicOnOffBttn.OffTextY = 35;
            this.TlDuplicOnOffBttn.On = true;
            this.TlDuplicOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.TlDuplicOnOffBttn.OnText = "ON";
            this.TlDuplicOnOffBttn.OnTextX = 35;
            this.TlDuplicOnOffBttn.OnTextY = 35;
            this.TlDuplicOnOffBttn.ShowText = false;
            this.TlDuplicOnOffBttn.Size = new System.Drawing.Size(99, 101);
            this.TlDuplicOnOffBttn.TabIndex = 199;
            this.TlDuplicOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.TlDuplicOnOffBttn.Thickness = 0F;
            this.TlDuplicOnOffBttn.Load += new System.EventHandler(this.TlDuplicOnOffBttn_Load);
            this.TlDuplicOnOffBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlDuplicOnOffBttn_MouseMove);
            this.TlDuplicOnOffBttn.Click += new System.EventHandler(this.TlDuplicOnOffBttn_Click);
            //
            // MachSetup
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            
            this.Controls.Add(this.TlDuplicOnOffBttn);
            this.Controls.Add(this.LogoPic);
            this.Controls.Add(this.MaxLenLab);
            this.Controls.Add(this.PktSpacelab);
            this.Controls.Add(this.OffsetInMachBttn);
            this.Controls.Add(this.SpdlCoolBttn);
            this.Controls.Add(this.RandomAccBttn);
            this.Controls.Add(this.IniStartZlab);
            this.Controls.Add(this.MachNolabel);
            this.Controls.Add(this.TCountLabel);
            this.Controls.Add(this.ControllerLabel);
            this.Controls.Add(this.ZOriginLabel);
            this.Controls.Add(this.MachNamelabel);
            
            this.Name = "MachSetup";
            this.Text = "MachineSetup";
            this.Load += new System.EventHandler(this.MachSetup_Load);
            this.DoubleClick += new System.EventHandler(this.MachSetup_DoubleClick);
            this.Activated += new System.EventHandler(this.MachSetup_Activated);
            this.Click += new System.EventHandler(this.MachSetup_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachSetup_MouseMove);
            this.Controls.SetChildIndex(this.MachNamelabel, 0);
            this.Controls.SetChildIndex(this.ZOriginLabel, 0);
            this.Controls.SetChildIndex(this.ControllerLabel, 0);
            this.Controls.SetChildIndex(this.TCountLabel, 0);
            this.Controls.SetChildIndex(this.MachNolabel, 0);
            this.Controls.SetChildIndex(this.IniStartZlab, 0);
            this.Controls.SetChildIndex(this.RandomAccBttn, 0);
            this.Controls.SetChildIndex(this.SpdlCoolBttn, 0);
            this.Controls.SetChildIndex(this.OffsetInMachBttn, 0);
            this.Controls.SetChildIndex(this.PktSpacelab, 0);
            this.Controls.SetChildIndex(this.MaxLenLab, 0);
            this.Controls.SetChildIndex(this.LogoPic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.TlDuplicOnOffBttn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Value labels and switches drawn over the background; ShowFormValues fills them and
        /// SetInvisibleForBasicVer hides several of them.
        /// </summary>
        private Label MachNamelabel;
        private Label TCountLabel;
        private Label ControllerLabel;
        private Label ZOriginLabel;
        private Label MachNolabel;
        private Label IniStartZlab;
        private OnOffButton.OnOffButton OffsetInMachBttn;
        private OnOffButton.OnOffButton RandomAccBttn;
        private OnOffButton.OnOffButton SpdlCoolBttn;
        private Label PktSpacelab;
        private Label MaxLenLab;
        private PictureBox LogoPic;
        /// <summary>
        /// Shows the TlDuplicate column and is refreshed only through ShowTlDuplicONOFF, not by
        /// ShowFormValues.
        /// </summary>
        private OnOffButton.OnOffButton TlDuplicOnOffBttn;
    }
}
