/*
 * Edits three settings of a face-mill tool and stores them through SQLFunctions under the TWMDB
 * connection: the diameter percent, the tool clearance and the milling type (climb or standard).
 * On load it reads the cutting diameter from the tool's DXF profile and loads the stored percent
 * and clearance into old/new field pairs. The text-change handlers update only the new values, and
 * UpdateSavePic compares each pair to hide NSavepic while input is unsaved. A click on the save
 * region or on saveNextPic then calls Save, which writes the percent and then the clearance and
 * rereads both. With nothing pending, saveNextPic opens the routine form instead. The milling type
 * is written as soon as its label is clicked.
 */
namespace CaldeVo.ZenvaTo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using CaldeVo.Common;

    public class FaceMillSetFrm : SmtTlSetBaseFrm
    {
        private Label ClimbMillLabel1;
        private OnOffButton.OnOffButton ClimbMillOnOffBttn;
        private IContainer components;
        private Label CutDiaLab;
        private TextBoxEx DiaPercentBoxEx;
        private Label DiaLab;
        private DoubleBufferPanel HelpPanel;
        private Label label1;
        private Label label2;
        /// <summary>
        /// The new fields hold what the user typed and the old fields hold what was last read from
        /// the database; any difference within a pair counts as unsaved input in UpdateSavePic.
        /// </summary>
        private int newDiaPercent;
        private decimal newTcl;
        private int oldDiaPercent;
        private decimal oldTcl;
        /// <summary>
        /// Set only by the alias-tool constructor; while it is null, saveNextPic_Click asks the
        /// tool for its own machine instance.
        /// </summary>
        private Machine machineOfAliasTl;
        private Label UpMillLabel1;
        private TextBoxEx TclTxtBoxEx;

        public FaceMillSetFrm(Tool tool, bool FromRoutine) : base(tool, FromRoutine)
        {
            InitializeComponent();
        }

        public FaceMillSetFrm(Tool tool, Machine machineOfAliasTl, bool FromRoutine) : base(tool, FromRoutine)
        {
            InitializeComponent();
            this.machineOfAliasTl = machineOfAliasTl;
        }

        public FaceMillSetFrm(BinTool binTl, bool FromRoutine) : base(binTl, FromRoutine)
        {
            InitializeComponent();
        }

        public FaceMillSetFrm(CMTool comTl, bool FromRoutine) : base(comTl, FromRoutine)
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 WS_EX_COMPOSITED extended style, so the form and its children are
                // painted together with double buffering, which cuts flicker over the background
                // images.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void FaceMillSetFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // With no basic tool the load stops here, but the finally block still sets the
                // background images.
                if (basicTl == null)
                {
                    return;
                }
                DiaLab.Text = basicTl.Dia.ToString();
                aliasCheckPanel.Visible = false;
                // The profile file is looked up by the tool ID, and the result is 0 when no usable
                // profile exists.
                CutDiaLab.Text = GetFaceMillCutDiaFromProfile(toolID).ToString(myStaticVar.MyFormat);
                CheckSmtTlDataMissing();
                GetDiaPercent();
                ShowTclClimbValue();
                // Editing starts in the clearance box, with the cursor placed after its text.
                myTxtBox = TclTxtBoxEx;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBackGround();
            }
        }

        /// <summary>
        /// Returns twice the absolute X of the next-to-last profile point as the cutting diameter,
        /// so a point at X = -12.5 gives 25. The result is 0 when the file is missing or holds
        /// fewer than two points.
        /// </summary>
        public static decimal GetFaceMillCutDiaFromProfile(string profName)
        {
            decimal cutDia = 0m;
            DXFParser parser = new DXFParser();
            string fileName = "C:\\SAM\\Profile\\Tool\\" + profName + ".DXF";
            if (File.Exists(fileName))
            {
                parser.AllMsdPointList.Clear();
                parser.ReadFromFile(fileName);
                parser.RestoreHdPointData(-0.00009f);
                int count = parser.AllMsdPointList.Count;
                if (count > 1)
                {
                    ProfilePoint point = parser.AllMsdPointList[count - 2];
                    // The float result is converted to decimal only after it has been doubled.
                    cutDia = (decimal)(Math.Abs(point.pt.X) * 2f);
                }
            }
            return cutDia;
        }

        /// <summary>
        /// Reloads the clearance and mill type for the tool and shows the clearance. A Climb or
        /// Standard type moves the marker button over that choice; any other value, such as an
        /// empty one, hides the marker.
        /// </summary>
        private void ShowTclClimbValue()
        {
            string millType;
            SQLFunctions.GetTclClimbVal(out oldTcl, out millType, toolID);
            newTcl = oldTcl;
            TclTxtBoxEx.Text = oldTcl.ToString();
            if (millType.Equals(MillTypeEnum.Climb.ToString()))
            {
                SetClimMillLoc();
            }
            else if (millType == MillTypeEnum.Standard.ToString())
            {
                SetUpMillLoc();
            }
            else
            {
                ClimbMillOnOffBttn.Visible = false;
            }
            // A stored clearance of zero makes SaveDefaultTcl run for the tool, but newTcl is not
            // reread, so the box still shows 0 until the next reload.
            if (newTcl == 0m)
            {
                basicTl.SaveDefaultTcl(toolID);
            }
            else
            {
                oldTcl = newTcl;
            }
            TclTxtBoxEx.Text = newTcl.ToString();
        }

        /// <summary>
        /// The position places the marker just inside UpMillLabel1, at (552, 306).
        /// </summary>
        private void SetUpMillLoc()
        {
            ClimbMillOnOffBttn.Visible = true;
            ClimbMillOnOffBttn.Location = new Point(553, 307);
        }

        private void SetClimMillLoc()
        {
            ClimbMillOnOffBttn.Visible = true;
            ClimbMillOnOffBttn.Location = new Point(756, 307);
        }

        /// <summary>
        /// Image load errors are shown in MsgLab and do not end the form.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-Mf.jpg");
                HelpPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MfDefault.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Setting both fields to the stored value leaves no percent change pending. Assigning Text
        /// afterwards fires DiaPercentBoxEx_TextChanged, which parses the same value again.
        /// </summary>
        private void GetDiaPercent()
        {
            oldDiaPercent = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("FMDiaPercent", "DiaPercent", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
            newDiaPercent = oldDiaPercent;
            DiaPercentBoxEx.Text = oldDiaPercent.ToString();
        }

        protected override void CheckSmtTlDataMissing()
        {
            base.CheckSmtTlDataMissing();
            // After the base check, the visibility of saveNextPic is recomputed for this form.
            SetSaveNextPicVis();
        }

        /// <summary>
        /// Hit-tests the click against the base form's regions. RectArray[0] saves pending input,
        /// and RectArray[1] opens the help panel. The clearance box lies inside the help panel's
        /// area, so it is hidden while the panel shows.
        /// </summary>
        private void FaceMillSetFrm_Click(object sender, EventArgs e)
        {
            try
            {
                MouseEventArgs mouseArgs = e as MouseEventArgs;
                int x = mouseArgs.X;
                int y = mouseArgs.Y;
                if (RectArray[0].IsInside(x, y))
                {
                    CleanUpMsg();
                    // NSavepic is hidden only while UpdateSavePic has found unsaved input, so a
                    // click with nothing pending does nothing.
                    if (!NSavepic.Visible)
                    {
                        Save();
                        UpdateSavePic();
                        CheckSmtTlDataMissing();
                    }
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    CleanUpMsg();
                    HelpPanel.Visible = true;
                    TclTxtBoxEx.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SavePercentDia()
        {
            // Zero is refused: the box is cleared and a message is shown. Save still goes on to
            // store the clearance afterwards.
            if (newDiaPercent == 0)
            {
                DiaPercentBoxEx.Text = "";
                MsgLab.Text = "The diameter percent should be larger than zero!";
                return;
            }
            if (oldDiaPercent != newDiaPercent)
            {
                // An update is tried first. If it does not report exactly one changed row, a new
                // ToolID/DiaPercent row is inserted, so a tool without a row gets one on its first
                // save.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("FMDiaPercent", "DiaPercent", newDiaPercent.ToString(), "ToolID", toolID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "FMDiaPercent", "ToolID", "DiaPercent", toolID, newDiaPercent.ToString());
                }
                basicTl.SaveLastUserHandleTl();
                string logText = "Save tool [" + toolID + "] cutting diameter percent value from [" + oldDiaPercent + "] to [" + newDiaPercent + "]";
                myFunctionModel.SaveEventLog(logText, "");
                // Rereading from the database sets oldDiaPercent and newDiaPercent to the stored
                // value, which clears the pending change.
                GetDiaPercent();
                myFunctionModel.SetCursorToEnd(DiaPercentBoxEx);
            }
        }

        private void SaveTcl()
        {
            if (oldTcl != newTcl)
            {
                // Uses the same update-then-insert pattern on the TlClearance table.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TlClearance", "Tcl", newTcl.ToString(), "ToolID", toolID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TlClearance", "ToolID", "Tcl", toolID, newTcl.ToString());
                }
                basicTl.SaveLastUserHandleTl();
                string logText = "Update tool [" + toolID + "] clearance value from [" + oldTcl + "] to [" + newTcl + "]";
                myFunctionModel.SaveEventLog(logText, "");
                // The reload resets oldTcl and newTcl to the stored clearance and also refreshes
                // the marker for the mill type.
                ShowTclClimbValue();
                myFunctionModel.SetCursorToEnd(TclTxtBoxEx);
            }
        }

        /// <summary>
        /// The percent is written before the clearance, and a refused percent does not stop the
        /// clearance from being saved.
        /// </summary>
        private void Save()
        {
            SavePercentDia();
            SaveTcl();
        }

        private void FaceMillSetFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // The hand cursor shows only over the base form's active regions.
                if (IsActiveRectBase(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FaceMillSetFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // A double-click on an active region is ignored; anywhere else it minimizes the
                // form.
                if (IsActiveRectBase(x, y))
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void UpdateSavePic()
        {
            // Any unsaved difference, whether in the base form's inputs or in the two pairs here,
            // hides NSavepic. The save handlers test that visibility before they save.
            if (chkBaseFormInputChanged() || oldDiaPercent != newDiaPercent || oldTcl != newTcl)
            {
                NSavepic.Visible = false;
                return;
            }
            NSavepic.Visible = true;
        }

        private void DiaPercentBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box leaves newDiaPercent at its last value. Text that is not a number
                // throws inside the conversion, and only the message is shown.
                if (DiaPercentBoxEx.Text != "")
                {
                    newDiaPercent = Convert.ToInt16(DiaPercentBoxEx.Text);
                    // If 120 is typed, newDiaPercent goes back to oldDiaPercent, the box is
                    // emptied and the limit message replaces any other. Emptying the box fires
                    // this handler again, and that call only runs UpdateSavePic.
                    if (newDiaPercent > 100)
                    {
                        newDiaPercent = oldDiaPercent;
                        DiaPercentBoxEx.Text = "";
                        throw new Exception("The value should not be larger than 100!");
                    }
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TclTxtBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Either input check can end the handler before newTcl is parsed, and the save
                // picture is then left as it was.
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(TclTxtBoxEx))
                {
                    return;
                }
                // An empty box keeps the previous newTcl.
                if (TclTxtBoxEx.Text != "")
                {
                    newTcl = myConvertor.ToDecimal((object)TclTxtBoxEx.Text);
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void saveNextPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending input is saved first. The routine form opens only on a later click, once
                // nothing is pending and saveNextPic is visible.
                if (!NSavepic.Visible)
                {
                    Save();
                    UpdateSavePic();
                    CheckSmtTlDataMissing();
                }
                else if (saveNextPic.Visible)
                {
                    Machine machine;
                    if (machineOfAliasTl == null)
                    {
                        // This cast assumes basicTl is a Tool; any other type throws, and the
                        // message is shown.
                        machine = ((Tool)basicTl).GetMachineInstance();
                    }
                    else
                    {
                        machine = machineOfAliasTl;
                    }
                    GoToFaceMillRoutineForm((Tool)basicTl, machine);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void GoToFaceMillRoutineForm(Tool tool, Machine machine)
        {
            FaceMillRoutineFrm routineForm = new FaceMillRoutineFrm(tool, machine);
            ShowDialogForm(routineForm);
        }

        /// <summary>
        /// label1 sits inside HelpPanel and closes it, showing the clearance box again.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            HelpPanel.Visible = false;
            TclTxtBoxEx.Visible = true;
        }

        private void MyTextBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                TextBoxEx textBox = sender as TextBoxEx;
                SetEditTxtBoxFn(textBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// SetZeroIfEmpty runs for each of the four edit boxes against the clicked box. The clicked
        /// box then becomes the target for edit input and is passed to ZeroToEmpty.
        /// </summary>
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            myFunctionModel.SetZeroIfEmpty(tbx, ZmaxBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, FeedBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, DiaPercentBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, TclTxtBoxEx);
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);
        }

        private void UpMillLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // The milling type is written at once, without going through the pending-change
                // check or the save picture.
                SaveClimbStandard(MillTypeEnum.Standard.ToString());
                SetUpMillLoc();
                MsgLab.Text = "Saved!";
                CheckSmtTlDataMissing();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SaveClimbStandard(string value)
        {
            // Uses the update-then-insert pattern on the MillType column of TlClearance for this
            // tool.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TlClearance", "MillType", value, "ToolID", toolID)) != 1)
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TlClearance", "ToolID", "MillType", toolID, value);
            }
        }

        private void ClimbMillLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                SaveClimbStandard(MillTypeEnum.Climb.ToString());
                SetClimMillLoc();
                MsgLab.Text = "Saved!";
                CheckSmtTlDataMissing();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void UpdateSaveNextPicVisible()
        {
            base.UpdateSaveNextPicVisible();
            // For a bin tool flagged IsBinTlNoHd, only the base visibility rule applies.
            if (IsBinTlNoHd)
            {
                return;
            }
            SetSaveNextPicVis();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.Help("NextVersion", this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void aliasCheckPanel_VisibleChanged(object sender, EventArgs e)
        {
            // The clearance box stays hidden while the alias panel is shown. Load hides that
            // panel, which brings the box back.
            if (aliasCheckPanel.Visible)
            {
                TclTxtBoxEx.Visible = false;
                return;
            }
            TclTxtBoxEx.Visible = true;
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks this form's handlers onto the controls inherited from the base form and places the
        /// form's own controls. Each SetChildIndex call with 0 brings a control to the front, so
        /// ClimbMillOnOffBttn, set last, lies above the labels it overlaps.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FaceMillSetFrm));
            this.DiaPercentBoxEx = new TextBoxEx();
            this.TclTxtBoxEx = new TextBoxEx();
            this.HelpPanel = new DoubleBufferPanel();
            this.label1 = new Label();
            this.UpMillLabel1 = new Label();
            this.ClimbMillLabel1 = new Label();
            this.CutDiaLab = new Label();
            this.DiaLab = new Label();
            this.ClimbMillOnOffBttn = new OnOffButton.OnOffButton();
            this.label2 = new Label();
            ((ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((ISupportInitialize)(this.NSavepic)).BeginInit();
            ((ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            this.HelpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZmaxBoxEx
            // 
            this.ZmaxBoxEx.TabIndex = 120;
            this.ZmaxBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImage = ((Image)(resources.GetObject("NSavepic.BackgroundImage")));
            // 
            // ProfileStkLab
            // 
            this.ProfileStkLab.Image = ((Image)(resources.GetObject("ProfileStkLab.Image")));
            // 
            // FeedBoxEx
            // 
            this.FeedBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // saveNextPic
            // 
            this.saveNextPic.Image = ((Image)(resources.GetObject("saveNextPic.Image")));
            this.saveNextPic.Click += new EventHandler(this.saveNextPic_Click);
            // 
            // DataMissPic
            // 
            this.DataMissPic.Image = ((Image)(resources.GetObject("DataMissPic.Image")));
            // 
            // aliasCheckPanel
            // 
            this.aliasCheckPanel.VisibleChanged += new EventHandler(this.aliasCheckPanel_VisibleChanged);
            // 
            // DiaPercentBoxEx
            // 
            this.DiaPercentBoxEx.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DiaPercentBoxEx.Location = new Point(561, 213);
            this.DiaPercentBoxEx.Name = "DiaPercentBoxEx";
            this.DiaPercentBoxEx.ScrollBars = ScrollBars.Vertical;
            this.DiaPercentBoxEx.Size = new Size(63, 29);
            this.DiaPercentBoxEx.TabIndex = 2;
            this.DiaPercentBoxEx.Text = "77";
            this.DiaPercentBoxEx.TextAlign = HorizontalAlignment.Center;
            this.DiaPercentBoxEx.TextChanged += new EventHandler(this.DiaPercentBoxEx_TextChanged);
            this.DiaPercentBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // TclTxtBoxEx
            // 
            this.TclTxtBoxEx.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TclTxtBoxEx.Location = new Point(550, 541);
            this.TclTxtBoxEx.Name = "TclTxtBoxEx";
            this.TclTxtBoxEx.Size = new Size(111, 31);
            this.TclTxtBoxEx.TabIndex = 1;
            this.TclTxtBoxEx.TextAlign = HorizontalAlignment.Center;
            this.TclTxtBoxEx.TextChanged += new EventHandler(this.TclTxtBoxEx_TextChanged);
            this.TclTxtBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // HelpPanel
            // 
            this.HelpPanel.BackgroundImageLayout = ImageLayout.Center;
            this.HelpPanel.Controls.Add(this.label1);
            this.HelpPanel.Location = new Point(1, 473);
            this.HelpPanel.Name = "HelpPanel";
            this.HelpPanel.Size = new Size(1024, 295);
            this.HelpPanel.TabIndex = 225;
            this.HelpPanel.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Location = new Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 71);
            this.label1.TabIndex = 0;
            this.label1.MouseMove += new MouseEventHandler(this.label1_MouseMove);
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // UpMillLabel1
            // 
            this.UpMillLabel1.BackColor = Color.Transparent;
            this.UpMillLabel1.Cursor = Cursors.Hand;
            this.UpMillLabel1.Location = new Point(552, 306);
            this.UpMillLabel1.Name = "UpMillLabel1";
            this.UpMillLabel1.Size = new Size(111, 68);
            this.UpMillLabel1.TabIndex = 239;
            this.UpMillLabel1.Click += new EventHandler(this.UpMillLab_Click);
            // 
            // ClimbMillLabel1
            // 
            this.ClimbMillLabel1.BackColor = Color.Transparent;
            this.ClimbMillLabel1.Cursor = Cursors.Hand;
            this.ClimbMillLabel1.Location = new Point(680, 306);
            this.ClimbMillLabel1.Name = "ClimbMillLabel1";
            this.ClimbMillLabel1.Size = new Size(111, 68);
            this.ClimbMillLabel1.TabIndex = 240;
            this.ClimbMillLabel1.Click += new EventHandler(this.ClimbMillLab_Click);
            // 
            // CutDiaLab
            // 
            this.CutDiaLab.BackColor = Color.Transparent;
            this.CutDiaLab.Location = new Point(56, 253);
            this.CutDiaLab.Name = "CutDiaLab";
            this.CutDiaLab.Size = new Size(69, 17);
            this.CutDiaLab.TabIndex = 241;
            this.CutDiaLab.Text = "0";
            this.CutDiaLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // DiaLab
            // 
            this.DiaLab.BackColor = Color.Transparent;
            this.DiaLab.Location = new Point(52, 323);
            this.DiaLab.Name = "DiaLab";
            this.DiaLab.Size = new Size(80, 17);
            this.DiaLab.TabIndex = 242;
            this.DiaLab.Text = "0";
            this.DiaLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ClimbMillOnOffBttn
            // 
            this.ClimbMillOnOffBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.ClimbMillOnOffBttn.AutoAlignText = false;
            this.ClimbMillOnOffBttn.BackColor = Color.Transparent;
            this.ClimbMillOnOffBttn.Cursor = Cursors.Hand;
            this.ClimbMillOnOffBttn.DrawHeigth = 32;
            this.ClimbMillOnOffBttn.DrawingX = 0;
            this.ClimbMillOnOffBttn.DrawingY = 0;
            this.ClimbMillOnOffBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.ClimbMillOnOffBttn.DrawWidth = 32;
            this.ClimbMillOnOffBttn.EdgeColor = Color.Crimson;
            this.ClimbMillOnOffBttn.FlashOn = false;
            this.ClimbMillOnOffBttn.Location = new Point(554, 307);
            this.ClimbMillOnOffBttn.Margin = new Padding(0);
            this.ClimbMillOnOffBttn.Name = "ClimbMillOnOffBttn";
            this.ClimbMillOnOffBttn.OffFillColor = Color.LightCoral;
            this.ClimbMillOnOffBttn.OffText = "OFF";
            this.ClimbMillOnOffBttn.OffTextX = 35;
            this.ClimbMillOnOffBttn.OffTextY = 35;
            this.ClimbMillOnOffBttn.On = true;
            this.ClimbMillOnOffBttn.OnFillColor = Color.Lime;
            this.ClimbMillOnOffBttn.OnText = "ON";
            this.ClimbMillOnOffBttn.OnTextX = 35;
            this.ClimbMillOnOffBttn.OnTextY = 35;
            this.ClimbMillOnOffBttn.ShowText = false;
            this.ClimbMillOnOffBttn.Size = new Size(34, 34);
            this.ClimbMillOnOffBttn.TabIndex = 243;
            this.ClimbMillOnOffBttn.TextColor = Color.Yellow;
            this.ClimbMillOnOffBttn.Thickness = 0F;
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Cursor = Cursors.Hand;
            this.label2.Location = new Point(943, 477);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 131);
            this.label2.TabIndex = 275;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // FaceMillSetFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.ClimbMillOnOffBttn);
            this.Controls.Add(this.DiaLab);
            this.Controls.Add(this.TclTxtBoxEx);
            this.Controls.Add(this.DiaPercentBoxEx);
            this.Controls.Add(this.HelpPanel);
            this.Controls.Add(this.UpMillLabel1);
            this.Controls.Add(this.ClimbMillLabel1);
            this.Controls.Add(this.CutDiaLab);
            this.Controls.Add(this.label2);
            this.Name = "FaceMillSetFrm";
            this.Text = "FaceMillSetFrm";
            this.Load += new EventHandler(this.FaceMillSetFrm_Load);
            this.DoubleClick += new EventHandler(this.FaceMillSetFrm_DoubleClick);
            this.Click += new EventHandler(this.FaceMillSetFrm_Click);
            this.MouseMove += new MouseEventHandler(this.FaceMillSetFrm_MouseMove);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.CutDiaLab, 0);
            this.Controls.SetChildIndex(this.ClimbMillLabel1, 0);
            this.Controls.SetChildIndex(this.UpMillLabel1, 0);
            this.Controls.SetChildIndex(this.HelpPanel, 0);
            this.Controls.SetChildIndex(this.DiaPercentBoxEx, 0);
            this.Controls.SetChildIndex(this.TclTxtBoxEx, 0);
            this.Controls.SetChildIndex(this.saveNextPic, 0);
            this.Controls.SetChildIndex(this.FldCooLab, 0);
            this.Controls.SetChildIndex(this.spdlCooLab, 0);
            this.Controls.SetChildIndex(this.CutClockWLab, 0);
            this.Controls.SetChildIndex(this.FeedBoxEx, 0);
            this.Controls.SetChildIndex(this.ProfileStkLab, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MachTlTypepic, 0);
            this.Controls.SetChildIndex(this.ZmaxBoxEx, 0);
            this.Controls.SetChildIndex(this.SQLabel, 0);
            this.Controls.SetChildIndex(this.MaterialLabel, 0);
            this.Controls.SetChildIndex(this.FeedLab, 0);
            this.Controls.SetChildIndex(this.DataMissPic, 0);
            this.Controls.SetChildIndex(this.TWNoLab, 0);
            this.Controls.SetChildIndex(this.DiaLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.ClimbMillOnOffBttn, 0);
            ((ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((ISupportInitialize)(this.NSavepic)).EndInit();
            ((ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((ISupportInitialize)(this.saveNextPic)).EndInit();
            ((ISupportInitialize)(this.DataMissPic)).EndInit();
            this.aliasCheckPanel.ResumeLayout(false);
            this.HelpPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
