/*
 * Lets a user of type "Master" pick one of eight machine slots on a page and either set it up or,
 * in delete mode, remove it. It also edits two display overrides for spindle and holder type
 * through an on-screen keyboard. A slot's index into the form's label and logo arrays is MachNo -
 * FirstMNo, while its index into TWformObject.Instance.machine is MachNo - 1. In setup mode a slot
 * with no logo is created in the Machine table if needed and must get a logo before control passes
 * to the setup module. In delete mode a machine is removed once it has no job and no tools. Logos
 * are reloaded from the Machine table's AssignLogo column whenever the form is activated or a slot
 * label changes.
 */
using System;
using CaldeVo.Common;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace CaldeVo.MachineStatus
{
    public class MachStatusFrm : MachSelBaseFrm
    {
        /// <summary>
        /// Shown when the clicked slot's number label is empty, meaning no machine has been
        /// expanded into that slot.
        /// </summary>
        public const string ExpdMachMsg = "Expand machine first from \"Settings\" module!";
        # region the variables
        # region the class & objects definition
        /// <summary>
        /// One keyboard editor serves both custom text boxes; the box that was clicked last becomes
        /// its target through kb.myTxtBox.
        /// </summary>
        KeyBoardEditBase kb = new KeyBoardEditBase();
        # endregion
        # region public objects
        # region private objects
        private System.ComponentModel.IContainer components;
        private Label SpindleLab;
        private Label HdTypeLab;
        /// <summary>
        /// Filled in the constructor in slot order, so element i is the logo box of machine
        /// FirstMNo + i; SelectFn indexes it the same way.
        /// </summary>
        private PictureBox[] MLogoPicArray = new PictureBox[8];
        private PictureBox LogoPic1,LogoPic2,LogoPic3,LogoPic4;
        private PictureBox LogoPic5,LogoPic6,LogoPic7,LogoPic8;
        private TextBoxEx CustomSpindleTxt;
        private TextBoxEx CustomHdTypeTxt;
        private DoubleBufferPanel doubleBufferPanel1;
        protected PictureBox ShiftPic;
        private Label CloseLab;
        private Label SaveCloseLab;
        # endregion
        # region implicid properties
        # endregion
        # endregion

        # region public methods
        /// <summary>
        /// Setup mode: selecting a slot creates or opens the machine instead of deleting it.
        /// </summary>
        public MachStatusFrm()
        {
            InitializeComponent();
            // Both constructors must build this array after InitializeComponent, because the
            // LogoPic fields are null until then.
            MLogoPicArray[0] = LogoPic1; MLogoPicArray[1] = LogoPic2; MLogoPicArray[2] = LogoPic3; MLogoPicArray[3] = LogoPic4;
            MLogoPicArray[4] = LogoPic5; MLogoPicArray[5] = LogoPic6; MLogoPicArray[6] = LogoPic7; MLogoPicArray[7] = LogoPic8;
            DelMachineF = false;
        }
        /// <summary>
        /// The flag picks delete mode (true) or setup mode (false) for every later selection on
        /// this form.
        /// </summary>
        public MachStatusFrm(bool DelMachineF)
        {
            InitializeComponent();
            MLogoPicArray[0] = LogoPic1; MLogoPicArray[1] = LogoPic2; MLogoPicArray[2] = LogoPic3; MLogoPicArray[3] = LogoPic4;
            MLogoPicArray[4] = LogoPic5; MLogoPicArray[5] = LogoPic6; MLogoPicArray[6] = LogoPic7; MLogoPicArray[7] = LogoPic8;
            this.DelMachineF = DelMachineF;
        }
        # endregion

        # region Control Events Functions
        /// <summary>
        /// Adds one extended window style bit to the base class's parameters and keeps the others
        /// through the bitwise OR.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams x = base.CreateParams;
                x.ExStyle = x.ExStyle | 0x02000000;
                return x;
            } 
        }

        /// <summary>
        /// A missing or unreadable picture only leaves a message in MsgLab; the form still opens.
        /// </summary>
        private void SetBkgImage()
        {
            try 
            { 
                this.BackgroundImage = (Bitmap)myGetImage.GetImage(@".\TW-Pictures\MachineStatus\MS8-C.jpg");
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        // 选择设备
        private void SelectFn(int MachNo)
        {
            // Every branch reports problems through MsgLab and returns, so a refused action leaves
            // both the database and the in-memory machine untouched.
            try
            {
                CleanUpMsg();
                // The user-type check comes first and covers both deleting and setting up.
                if (TWformObject.Instance.user.UserType != "Master") { MsgLab.Text = "Only Master can setup machines!"; return; }

                if (DelMachineF)
                {
                    // Delete mode ignores clicks on empty slots without showing a message.
                    if (MNoLabArray[MachNo - FirstMNo].Text == "") { return; }
                    bool chk = false;

                    // A machine counts as blank only if all six of these fields are empty or zero;
                    // one non-empty field sends it through the full checks below.
                    if ((TWformObject.Instance.machine[MachNo - 1].Name != "") || (TWformObject.Instance.machine[MachNo - 1].Pocket != 0) ||
                        (TWformObject.Instance.machine[MachNo - 1].OffsetConst != 0) || (TWformObject.Instance.machine[MachNo - 1].Controller != "") ||
                        (TWformObject.Instance.machine[MachNo - 1].PktSpace != 0) || (TWformObject.Instance.machine[MachNo - 1].MaxTlLen != 0)) { chk = true; }

                    // A blank machine is deleted at once, with no job check, tool check or
                    // confirmation dialog.
                    if (!chk)
                    {//一个标签都没有的空设备,直接删除
                        SQLFunctions.Delete("Machine", "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID);
                        TWformObject.Instance.machine[MachNo - 1].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
                        ReturnFn(); return;
                    }
                    // The job check runs before the pocket query, so a machine with a running job
                    // never reaches the database check.
                    if (TWformObject.Instance.machine[MachNo - 1].JobNo != "") { MsgLab.Text = "Terminate the job from \"Job Control\" module before you delete the machine!"; return; }
                    // 确定设备里面没有刀
                    StringBuilder sb = new StringBuilder();
                    // Builds a filter for this machine's pockets that still hold a tool (ToolNum >
                    // 0); if the check reports any such row, deletion stops.
                    sb.Append("[CNCID] = '").Append(TWformObject.Instance.machine[MachNo - 1].CNCID).Append("' AND [ToolNum] > 0");
                    if (SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("MachinePocket", "ToolNum", sb.ToString()))) { MsgLab.Text = "Transfer out all tools before you delete the machine!"; return; }

                    // Only a Yes answer in the warning dialog continues; any other result leaves
                    // the machine as it is.
                    WarnForm frmWarn = new WarnForm("DelMachine"); frmWarn.ShowDialog(this);
                    if (frmWarn.dialogResult == DialogResult.Yes)
                    {// 真正的执行设备删除的操作
                        SQLFunctions.Delete("Machine", "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID);
                        TWformObject.Instance.machine[MachNo - 1].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
                        // After it is reset to the empty template, the slot gets back a CNCID
                        // built from the chosen tool type plus the machine number, and the event
                        // log records that CNCID.
                        TWformObject.Instance.machine[MachNo - 1].CNCID = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                        // The builder is cleared so it can be reused for the log text.
                        sb.Remove(0, sb.Length);
                        sb.Append("Delete a machine [").Append(TWformObject.Instance.machine[MachNo - 1].CNCID).Append("]");
                        myFunctionModel.SaveEventLog(sb.ToString(), "");

                        ReturnFn();
                    }
                }
                else
                {// 建立或选择设备
                    // Setup mode shows a message for an empty slot, unlike delete mode.
                    if (MNoLabArray[MachNo - FirstMNo].Text == "") { MsgLab.Text = ExpdMachMsg; return; }
                    // A machine marked as running cannot be opened for setup.
                    if (TWformObject.Instance.machine[MachNo - 1].RunOn) { 
                        MsgLab.Text = "Turn off the machine before you change any its settings!"; 
                        return; 
                    }
                    // A slot with no logo shown counts as a new machine.
                    if (MLogoPicArray[MachNo - FirstMNo].BackgroundImage == null)
                    {// 新机床
                        // Example: if the chosen tool type string is T and MachNo is 3, the CNCID
                        // is "T3".
                        string sCNCID = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                        // A row is inserted only if none exists yet with this CNCID. An existing
                        // row is reused, and the steps below still run.
                        if (!SQLFunctions.ChkTrueFalse(SQLFunctions.CmdSelect("Machine", "CNCID", "CNCID", sCNCID)))
                        {
                            Machine mytWmach=TWformObject.Instance.EmptyMachine;
                            // The new row takes every value from the EmptyMachine template, plus
                            // the tool type and a few fixed literal values.
                            if (SQLFunctions.InsertMachineData(sCNCID, MachNo, mytWmach.Name, mytWmach.Controller, myStaticVar.MachTlTypeChosen,
                                mytWmach.PortName, mytWmach.OffsetConst, mytWmach.Pocket, mytWmach.JobFolder, mytWmach.RunOn, mytWmach.Material, mytWmach.JobNo,
                                mytWmach.OffsetInMachine, mytWmach.BaudRate, mytWmach.myParity, mytWmach.DataBits, mytWmach.myStopBits, mytWmach.myHandshake,
                                "Default", mytWmach.TlWait, mytWmach.SpindleTrans, mytWmach.TableMove, mytWmach.RmvdTlOffSetZeroOn, 
                                mytWmach.X, mytWmach.Y, mytWmach.Z, mytWmach.DataTransOn, mytWmach.SpindleCool, 
                                mytWmach.IniStartZ, mytWmach.RandomAcc, mytWmach.PktSpace, "Dual", "Tradition", mytWmach.MaxTlLen, true)) 
                            { 
                                // The in-memory CNCID and machine number are set only after the
                                // insert succeeds. On failure the method returns before TWIGsetup is touched.
                                TWformObject.Instance.machine[MachNo-1].CNCID = sCNCID;
                                TWformObject.Instance.machine[MachNo-1].MachNo = MachNo;
                                StringBuilder sb = new StringBuilder();
                                sb.Append("Create Machine [").Append(myStaticVar.MachTlTypeChosen).Append(MachNo).Append("]");
                                myFunctionModel.SaveEventLog(sb.ToString(), "");
                            }
                            else { MsgLab.Text = "Failed to create a machine!"; return; }
                        }
                        // The setup flag is written both in memory and in the Machine table,
                        // whether the row was just inserted or already existed.
                        TWformObject.Instance.machine[MachNo - 1].TWIGsetup = true;
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TWIGsetup", true, "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID));
                        // Opens the logo picker; ShowMachLogo then reloads the slot's picture from
                        // the table.
                        SelMachLogo(MachNo);
                        ShowMachLogo(MNoLabArray[MachNo - FirstMNo], MLogoPicArray[MachNo - FirstMNo]);
                        // If the user picked no logo, the method stays on this form, so a new
                        // machine cannot reach setup without one.
                        if (MLogoPicArray[MachNo - FirstMNo].BackgroundImage == null) { return; }
                    }
                    // Hands over to the setup module through shared static state: MachSetup.MachNo
                    // and TWformObject.Run are set before Close so the caller can read them.
                    SetOricurrPage(); MachSetup.MachNo = MachNo; TWformObject.Run = "MachSetup"; Close();
                }
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; } 
        }

        /// <summary>
        /// Reads the taper-related values for myStaticVar.MachTlTypeChosen, loads the keyboard
        /// pictures, and then fills the custom boxes.
        /// </summary>
        private void MachStatusFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // HdTypeLab is filled here; HdTypeLab_Click only lets it be set while it is still
                // empty.
                HdTypeLab.Text = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "HDType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                myFunctionModel.GetTaper(myStaticVar.MachTlTypeChosen, SpindleLab);
                doubleBufferPanel1.BackgroundImage = (Bitmap)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CAM-kbd.jpg");
                ShiftPic.BackgroundImage = (Bitmap)myGetImage.GetImage(@".\TW-Pictures\Common\Shift.jpg");
                // The keyboard panel covers the logo row, so it starts hidden.
                KeyBoardClose();

                CustomSpindleTxt.Text = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "CustShowSpindle", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                CustomHdTypeTxt.Text = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "CustShowHdType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                // Must run after the labels and custom boxes are loaded, because it copies label
                // text into any box still empty.
                setDefaultCustomSpindleHDtype();
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
            finally { SetBkgImage(); }
        }
        /// <summary>
        /// An empty stored override shows the standard value instead; it is stored only when the
        /// user saves.
        /// </summary>
        private void setDefaultCustomSpindleHDtype() {
            if (CustomSpindleTxt.Text == "") {
                CustomSpindleTxt.Text = SpindleLab.Text;
            }
            if (CustomHdTypeTxt.Text == "") {
                CustomHdTypeTxt.Text = HdTypeLab.Text;
            }
        }
        /// <summary>
        /// Every click on the form closes the keyboard first. RectArray[1] opens help; RectArray[4]
        /// to [11] select slots FirstMNo to FirstMNo + 7.
        /// </summary>
        private void MachStatusFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y; myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                KeyBoardClose();
                if (RectArray[1].IsInside(X, Y)) { myFunctionModel.Help(this.GetType().Name,this); return; }
                if (RectArray[4].IsInside(X, Y)) { SelectFn(FirstMNo); }
                else if (RectArray[5].IsInside(X, Y)) { SelectFn(FirstMNo + 1); }
                else if (RectArray[6].IsInside(X, Y)) { SelectFn(FirstMNo + 2); }
                else if (RectArray[7].IsInside(X, Y)) { SelectFn(FirstMNo + 3); }
                else if (RectArray[8].IsInside(X, Y)) { SelectFn(FirstMNo + 4); }
                else if (RectArray[9].IsInside(X, Y)) { SelectFn(FirstMNo + 5); }
                else if (RectArray[10].IsInside(X, Y)) { SelectFn(FirstMNo + 6); }
                else if (RectArray[11].IsInside(X, Y)) { SelectFn(FirstMNo + 7); }
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void ShowSelMachTips()
        {
            myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select this machine");
        }
        /// <summary>
        /// Over any of the eight slot rectangles the form shows the selection tooltip and a hand
        /// cursor; anywhere else the base form handles the move.
        /// </summary>
        private void MachStatusFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X; int Y = e.Y;
                if (RectArray[4].IsInside(X, Y) || RectArray[5].IsInside(X, Y) || RectArray[6].IsInside(X, Y) || RectArray[7].IsInside(X, Y)
                    || RectArray[8].IsInside(X, Y) || RectArray[9].IsInside(X, Y) || RectArray[10].IsInside(X, Y) || RectArray[11].IsInside(X, Y))
                {
                    ShowSelMachTips(); myFunctionModel.SetHandCursor(this);
                }
                else { MachSelBaseFrmMouseMove(X, Y); }
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        /// <summary>
        /// Minimizes the form when the double-click falls outside every rectangle listed;
        /// RectArray[3] is not in the list, so a double-click there also minimizes.
        /// </summary>
        private void MachStatusFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y; myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[0].IsInside(X, Y) || RectArray[1].IsInside(X, Y) || RectArray[2].IsInside(X, Y) || RectArray[4].IsInside(X, Y) || RectArray[5].IsInside(X, Y) || RectArray[6].IsInside(X, Y) 
                    || RectArray[7].IsInside(X, Y) || RectArray[8].IsInside(X, Y) || RectArray[9].IsInside(X, Y) || RectArray[10].IsInside(X, Y) || RectArray[11].IsInside(X, Y)) { return; }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }

        /// <summary>
        /// Does nothing in delete mode, so deletion never opens the picker.
        /// </summary>
        private void SelMachLogo(int machno)
        {
            try
            {
                if (DelMachineF) { return; }

                if (MNoLabArray[machno - FirstMNo].Text == "") { MsgLab.Text = ExpdMachMsg; return; }
                // Places the picker 343 pixels below the form's top-left corner and passes the
                // machine number.
                MachLogoFrm frm = new MachLogoFrm(new Point(this.Location.X, this.Location.Y + 343), machno);
                // ShowDialog blocks until the picker closes; the dialog is then disposed right
                // away.
                frm.ShowDialog(); frm.Dispose();
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void LogoPic1_Click(object sender, EventArgs e) { SelectFn(FirstMNo); }
        private void LogoPic2_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 1); }
        private void LogoPic3_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 2); }
        private void LogoPic4_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 3); }
        private void LogoPic5_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 4); }
        private void LogoPic6_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 5); }
        private void LogoPic7_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 6); }
        private void LogoPic8_Click(object sender, EventArgs e) { SelectFn(FirstMNo + 7); }

        /// <summary>
        /// Reloads all eight logos each time the form becomes active, so a logo changed elsewhere
        /// appears on return.
        /// </summary>
        private void MachStatusFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                ShowMachLogo(MNoLab1, LogoPic1); ShowMachLogo(MNoLab2, LogoPic2);
                ShowMachLogo(MNoLab3, LogoPic3); ShowMachLogo(MNoLab4, LogoPic4);
                ShowMachLogo(MNoLab5, LogoPic5); ShowMachLogo(MNoLab6, LogoPic6);
                ShowMachLogo(MNoLab7, LogoPic7); ShowMachLogo(MNoLab8, LogoPic8);
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        /// <summary>
        /// Takes the slot label's text as a CNCID. The picture is cleared first, so an empty label,
        /// an empty AssignLogo value or a missing file all leave the slot with no logo.
        /// </summary>
        public static void ShowMachLogo(Label MNoLab, PictureBox pb)
        {
            pb.BackgroundImage = null;
            if (MNoLab.Text != "")
            {
                string fn = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "AssignLogo", "CNCID", MNoLab.Text), myStaticVar.ConnStrTWMDB)); 
                if (fn != "")
                {
                    // The file name stored in AssignLogo is joined to a fixed logo folder, and the
                    // file is loaded only if it exists.
                    string FileName = @"C:\SAM\User Machine Logo\" + fn;
                    if (File.Exists(FileName)) { pb.BackgroundImage = (Bitmap)myGetImage.GetImage(FileName); }
                }
            }
        }

        /// <summary>
        /// Keeps a slot's logo in step with its number label whenever the label text changes.
        /// </summary>
        private void MNoLab1_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab1, LogoPic1); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab2_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab2, LogoPic2); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab3_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab3, LogoPic3); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab4_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab4, LogoPic4); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab5_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab5, LogoPic5); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab6_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab6, LogoPic6); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab7_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab7, LogoPic7); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        private void MNoLab8_TextChanged(object sender, EventArgs e)
        {
            try { ShowMachLogo(MNoLab8, LogoPic8); }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        /// <summary>
        /// Works only while HdTypeLab is empty and the user is of type "Master".
        /// </summary>
        private void HdTypeLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (HdTypeLab.Text != String.Empty) { MsgLab.Text = "This value has already been setup!"; return; }
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    string HDType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "HDType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                    string Taper = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                    // The holder type is asked for only when none is stored and the taper is one
                    // of the five listed values; any other taper is skipped without a message.
                    if ((HDType == "") && ((Taper == "30") || (Taper == "40") || (Taper == "50") || (Taper == "HSK100") || (Taper == "HSK63")))
                    {
                        // After the setup form call the value is read again from the table; if it
                        // is still empty, both fields stay as they are.
                        ToolStatus.SetMachHDTypeFrm.Show();
                        HDType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "HDType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                        if (HDType == "") { return; }
                        HdTypeLab.Text = HDType;
                        // The override box follows the new holder type, overwriting what it held.
                        CustomHdTypeTxt.Text = HDType; 
                    }
                }
                else { MsgLab.Text = "Only Master can set the value!"; return; }
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }


        /// <summary>
        /// Hides the keyboard and its shift indicator together, so the indicator never shows on its
        /// own.
        /// </summary>
        private void KeyBoardClose() {
            doubleBufferPanel1.Visible = false;
            ShiftPic.Visible = false;
        }
        /// <summary>
        /// Shows the keyboard and points it at this box, so later key clicks edit the spindle
        /// override.
        /// </summary>
        private void CustomSpindleTxt_Click(object sender, EventArgs e) {
            try {
                CleanUpMsg();
                doubleBufferPanel1.Visible = true;
                kb.myTxtBox = CustomSpindleTxt;
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }

        /// <summary>
        /// Same as the spindle box, but key clicks now edit the holder type override.
        /// </summary>
        private void CustomHdTypeTxt_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                doubleBufferPanel1.Visible = true;
                kb.myTxtBox = CustomHdTypeTxt;
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }



        /// <summary>
        /// Uses the same panel-to-form Y offset as the mouse-move handler. After kb handles the
        /// key, the shift indicator is made to match kb.Shift.
        /// </summary>
        private void doubleBufferPanel1_Click(object sender, EventArgs e) {
            try {
                int X, Y; myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab); Y = Y + doubleBufferPanel1.Location.Y;
                kb.KeyBdEditBaseClick(X, Y);
                if (kb.Shift) { ShiftPic.Visible = true; }
                else { ShiftPic.Visible = false; }
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }

        /// <summary>
        /// e.Y is relative to the panel; adding the panel's top (469) gives form coordinates, so a
        /// move at panel y 20 reaches kb as y 489. The cursor kb chooses is then applied to the
        /// form.
        /// </summary>
        private void doubleBufferPanel1_MouseMove(object sender, MouseEventArgs e) {
            try {
                int X = e.X; int Y = e.Y; Y = Y + doubleBufferPanel1.Location.Y;
                kb.KeyBdMouseMove(X, Y); this.Cursor = kb.Cursor;

            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }

        /// <summary>
        /// Saves both boxes to the MachTaper row of the chosen tool type, then hides the keyboard.
        /// </summary>
        private void SaveCloseLab_Click(object sender, EventArgs e) {
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "CustShowSpindle", CustomSpindleTxt.Text, "MachTlType", myStaticVar.MachTlTypeChosen));
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "CustShowHdType", CustomHdTypeTxt.Text, "MachTlType", myStaticVar.MachTlTypeChosen));
            KeyBoardClose();
        }

        /// <summary>
        /// Hides the keyboard without saving. Text typed into the boxes stays on screen but is
        /// stored only by SaveCloseLab_Click.
        /// </summary>
        private void CloseLab_Click(object sender, EventArgs e) {
            try {
                KeyBoardClose();
            }
            catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }
        #endregion

        /// <summary>
        /// Clicking the visible shift indicator turns Shift off in kb and hides the indicator.
        /// </summary>
        private void ShiftPic_Click(object sender, EventArgs e)
        {
            try {
                MsgLab.Text = String.Empty;
                if (ShiftPic.Visible) { 
                    ShiftPic.Visible = false;
                    kb.Shift = false;
            }
            }
              catch (Exception Ex) { MsgLab.Text = Ex.Message; }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container, if one exists, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The eight logo boxes sit on one row at y 510, roughly 123 pixels apart. The keyboard
        /// panel starts at y 469 and overlaps that row, which is why it stays hidden until a custom
        /// box is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.SpindleLab = new System.Windows.Forms.Label();
            this.HdTypeLab = new System.Windows.Forms.Label();
            this.LogoPic1 = new System.Windows.Forms.PictureBox();
            this.LogoPic2 = new System.Windows.Forms.PictureBox();
            this.LogoPic3 = new System.Windows.Forms.PictureBox();
            this.LogoPic4 = new System.Windows.Forms.PictureBox();
            this.LogoPic5 = new System.Windows.Forms.PictureBox();
            this.LogoPic6 = new System.Windows.Forms.PictureBox();
            this.LogoPic7 = new System.Windows.Forms.PictureBox();
            this.LogoPic8 = new System.Windows.Forms.PictureBox();
            this.CustomSpindleTxt = new CaldeVo.Common.TextBoxEx();
            this.CustomHdTypeTxt = new CaldeVo.Common.TextBoxEx();
            this.doubleBufferPanel1 = new CaldeVo.DoubleBufferPanel();
            this.ShiftPic = new System.Windows.Forms.PictureBox();
            this.CloseLab = new System.Windows.Forms.Label();
            this.SaveCloseLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic8)).BeginInit();
            this.doubleBufferPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            this.SuspendLayout();
            // 
            // MNoLab8
            // 
            this.MNoLab8.TextChanged += new System.EventHandler(this.MNoLab8_TextChanged);
            // 
            // MNoLab7
            // 
            this.MNoLab7.TextChanged += new System.EventHandler(this.MNoLab7_TextChanged);
            // 
            // MNoLab6
            // 
            this.MNoLab6.TextChanged += new System.EventHandler(this.MNoLab6_TextChanged);
            // 
            // MNoLab5
            // 
            this.MNoLab5.TextChanged += new System.EventHandler(this.MNoLab5_TextChanged);
            // 
            // MNoLab4
            // 
            this.MNoLab4.TextChanged += new System.EventHandler(this.MNoLab4_TextChanged);
            // 
            // MNoLab3
            // 
            this.MNoLab3.TextChanged += new System.EventHandler(this.MNoLab3_TextChanged);
            // 
            // MNoLab2
            // 
            this.MNoLab2.TextChanged += new System.EventHandler(this.MNoLab2_TextChanged);
            // 
            // MNoLab1
            // 
            this.MNoLab1.TextChanged += new System.EventHandler(this.MNoLab1_TextChanged);
            // 
            // NameNo1
            // 
            this.NameNo1.BackColor = System.Drawing.Color.White;
            // 
            // NameNo2
            // 
            this.NameNo2.BackColor = System.Drawing.Color.White;
            // 
            // NameNo3
            // 
            this.NameNo3.BackColor = System.Drawing.Color.White;
            // 
            // NameNo4
            // 
            this.NameNo4.BackColor = System.Drawing.Color.White;
            // 
            // NameNo5
            // 
            this.NameNo5.BackColor = System.Drawing.Color.White;
            // 
            // NameNo6
            // 
            this.NameNo6.BackColor = System.Drawing.Color.White;
            // 
            // NameNo7
            // 
            this.NameNo7.BackColor = System.Drawing.Color.White;
            // 
            // NameNo8
            // 
            this.NameNo8.BackColor = System.Drawing.Color.White;
            // 
            // SpindleLab
            // 
            this.SpindleLab.BackColor = System.Drawing.Color.Transparent;
            this.SpindleLab.Location = new System.Drawing.Point(73, 108);
            this.SpindleLab.Name = "SpindleLab";
            this.SpindleLab.Size = new System.Drawing.Size(82, 25);
            this.SpindleLab.TabIndex = 195;
            this.SpindleLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdTypeLab
            // 
            this.HdTypeLab.BackColor = System.Drawing.Color.Transparent;
            this.HdTypeLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HdTypeLab.Location = new System.Drawing.Point(73, 154);
            this.HdTypeLab.Name = "HdTypeLab";
            this.HdTypeLab.Size = new System.Drawing.Size(82, 25);
            this.HdTypeLab.TabIndex = 196;
            this.HdTypeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HdTypeLab.Click += new System.EventHandler(this.HdTypeLab_Click);
            // 
            // LogoPic1
            // 
            this.LogoPic1.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic1.Location = new System.Drawing.Point(42, 510);
            this.LogoPic1.Name = "LogoPic1";
            this.LogoPic1.Size = new System.Drawing.Size(87, 50);
            this.LogoPic1.TabIndex = 197;
            this.LogoPic1.TabStop = false;
            this.LogoPic1.Click += new System.EventHandler(this.LogoPic1_Click);
            // 
            // LogoPic2
            // 
            this.LogoPic2.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic2.Location = new System.Drawing.Point(165, 510);
            this.LogoPic2.Name = "LogoPic2";
            this.LogoPic2.Size = new System.Drawing.Size(87, 50);
            this.LogoPic2.TabIndex = 198;
            this.LogoPic2.TabStop = false;
            this.LogoPic2.Click += new System.EventHandler(this.LogoPic2_Click);
            // 
            // LogoPic3
            // 
            this.LogoPic3.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic3.Location = new System.Drawing.Point(287, 510);
            this.LogoPic3.Name = "LogoPic3";
            this.LogoPic3.Size = new System.Drawing.Size(87, 50);
            this.LogoPic3.TabIndex = 199;
            this.LogoPic3.TabStop = false;
            this.LogoPic3.Click += new System.EventHandler(this.LogoPic3_Click);
            // 
            // LogoPic4
            // 
            this.LogoPic4.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic4.Location = new System.Drawing.Point(410, 510);
            this.LogoPic4.Name = "LogoPic4";
            this.LogoPic4.Size = new System.Drawing.Size(87, 50);
            this.LogoPic4.TabIndex = 200;
            this.LogoPic4.TabStop = false;
            this.LogoPic4.Click += new System.EventHandler(this.LogoPic4_Click);
            // 
            // LogoPic5
            // 
            this.LogoPic5.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic5.Location = new System.Drawing.Point(533, 510);
            this.LogoPic5.Name = "LogoPic5";
            this.LogoPic5.Size = new System.Drawing.Size(87, 50);
            this.LogoPic5.TabIndex = 201;
            this.LogoPic5.TabStop = false;
            this.LogoPic5.Click += new System.EventHandler(this.LogoPic5_Click);
            // 
            // LogoPic6
            // 
            this.LogoPic6.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic6.Location = new System.Drawing.Point(655, 510);
            this.LogoPic6.Name = "LogoPic6";
            this.LogoPic6.Size = new System.Drawing.Size(87, 50);
            this.LogoPic6.TabIndex = 202;
            this.LogoPic6.TabStop = false;
            this.LogoPic6.Click += new System.EventHandler(this.LogoPic6_Click);
            // 
            // LogoPic7
            // 
            this.LogoPic7.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic7.Location = new System.Drawing.Point(778, 510);
            this.LogoPic7.Name = "LogoPic7";
            this.LogoPic7.Size = new System.Drawing.Size(87, 50);
            this.LogoPic7.TabIndex = 203;
            this.LogoPic7.TabStop = false;
            this.LogoPic7.Click += new System.EventHandler(this.LogoPic7_Click);
            // 
            // LogoPic8
            // 
            this.LogoPic8.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic8.Location = new System.Drawing.Point(900, 510);
            this.LogoPic8.Name = "LogoPic8";
            this.LogoPic8.Size = new System.Drawing.Size(87, 50);
            this.LogoPic8.TabIndex = 204;
            this.LogoPic8.TabStop = false;
            this.LogoPic8.Click += new System.EventHandler(this.LogoPic8_Click);
            // 
            // CustomSpindleTxt
            // 
            this.CustomSpindleTxt.Location = new System.Drawing.Point(187, 110);
            this.CustomSpindleTxt.Name = "CustomSpindleTxt";
            this.CustomSpindleTxt.Size = new System.Drawing.Size(78, 20);
            this.CustomSpindleTxt.TabIndex = 205;
            this.CustomSpindleTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CustomSpindleTxt.Click += new System.EventHandler(this.CustomSpindleTxt_Click);
            // 
            // CustomHdTypeTxt
            // 
            this.CustomHdTypeTxt.Location = new System.Drawing.Point(187, 156);
            this.CustomHdTypeTxt.Name = "CustomHdTypeTxt";
            this.CustomHdTypeTxt.Size = new System.Drawing.Size(78, 20);
            this.CustomHdTypeTxt.TabIndex = 206;
            this.CustomHdTypeTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CustomHdTypeTxt.Click += new System.EventHandler(this.CustomHdTypeTxt_Click);
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.Controls.Add(this.ShiftPic);
            this.doubleBufferPanel1.Controls.Add(this.CloseLab);
            this.doubleBufferPanel1.Controls.Add(this.SaveCloseLab);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(-1, 469);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(1026, 300);
            this.doubleBufferPanel1.TabIndex = 266;
            this.doubleBufferPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel1_MouseMove);
            this.doubleBufferPanel1.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
            // 
            // ShiftPic
            // 
            this.ShiftPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShiftPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShiftPic.Location = new System.Drawing.Point(9, 12);
            this.ShiftPic.Name = "ShiftPic";
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            this.ShiftPic.TabIndex = 25;
            this.ShiftPic.TabStop = false;
            this.ShiftPic.Visible = false;
            this.ShiftPic.Click += new System.EventHandler(this.ShiftPic_Click);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Location = new System.Drawing.Point(879, 78);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(136, 67);
            this.CloseLab.TabIndex = 1;
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // SaveCloseLab
            // 
            this.SaveCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveCloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveCloseLab.Location = new System.Drawing.Point(879, 7);
            this.SaveCloseLab.Name = "SaveCloseLab";
            this.SaveCloseLab.Size = new System.Drawing.Size(136, 68);
            this.SaveCloseLab.TabIndex = 0;
            this.SaveCloseLab.Click += new System.EventHandler(this.SaveCloseLab_Click);
            // 
            // MachStatusFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.CustomHdTypeTxt);
            this.Controls.Add(this.LogoPic8);
            this.Controls.Add(this.CustomSpindleTxt);
            this.Controls.Add(this.LogoPic7);
            this.Controls.Add(this.LogoPic6);
            this.Controls.Add(this.LogoPic5);
            this.Controls.Add(this.LogoPic4);
            this.Controls.Add(this.LogoPic3);
            this.Controls.Add(this.LogoPic2);
            this.Controls.Add(this.HdTypeLab);
            this.Controls.Add(this.SpindleLab);
            this.Controls.Add(this.LogoPic1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MachStatusFrm";
            this.Text = "MachineStatusForm";
            this.Load += new System.EventHandler(this.MachStatusFrm_Load);
            this.Click += new System.EventHandler(this.MachStatusFrm_Click);
            this.DoubleClick += new System.EventHandler(this.MachStatusFrm_DoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachStatusFrm_MouseMove);
            this.Activated += new System.EventHandler(this.MachStatusFrm_Activated);
            this.Controls.SetChildIndex(this.LogoPic1, 0);
            this.Controls.SetChildIndex(this.SpindleLab, 0);
            this.Controls.SetChildIndex(this.HdTypeLab, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MNoLab1, 0);
            this.Controls.SetChildIndex(this.MNoLab2, 0);
            this.Controls.SetChildIndex(this.MNoLab3, 0);
            this.Controls.SetChildIndex(this.MNoLab4, 0);
            this.Controls.SetChildIndex(this.MNoLab5, 0);
            this.Controls.SetChildIndex(this.MNoLab6, 0);
            this.Controls.SetChildIndex(this.MNoLab7, 0);
            this.Controls.SetChildIndex(this.MNoLab8, 0);
            this.Controls.SetChildIndex(this.MachBttn1, 0);
            this.Controls.SetChildIndex(this.MachBttn2, 0);
            this.Controls.SetChildIndex(this.MachBttn3, 0);
            this.Controls.SetChildIndex(this.MachBttn4, 0);
            this.Controls.SetChildIndex(this.MachBttn5, 0);
            this.Controls.SetChildIndex(this.MachBttn6, 0);
            this.Controls.SetChildIndex(this.NameNo1, 0);
            this.Controls.SetChildIndex(this.MachBttn7, 0);
            this.Controls.SetChildIndex(this.MachBttn8, 0);
            this.Controls.SetChildIndex(this.NameNo2, 0);
            this.Controls.SetChildIndex(this.NameNo3, 0);
            this.Controls.SetChildIndex(this.NameNo4, 0);
            this.Controls.SetChildIndex(this.NameNo5, 0);
            this.Controls.SetChildIndex(this.NameNo6, 0);
            this.Controls.SetChildIndex(this.NameNo7, 0);
            this.Controls.SetChildIndex(this.NameNo8, 0);
            this.Controls.SetChildIndex(this.LogoPic2, 0);
            this.Controls.SetChildIndex(this.LogoPic3, 0);
            this.Controls.SetChildIndex(this.LogoPic4, 0);
            this.Controls.SetChildIndex(this.LogoPic5, 0);
            this.Controls.SetChildIndex(this.LogoPic6, 0);
            this.Controls.SetChildIndex(this.LogoPic7, 0);
            this.Controls.SetChildIndex(this.CustomSpindleTxt, 0);
            this.Controls.SetChildIndex(this.LogoPic8, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.CustomHdTypeTxt, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic8)).EndInit();
            this.doubleBufferPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
