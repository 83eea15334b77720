/*
 * Edits a centre-drill tool's reverse time, reverse speed and R value, loading them from the TWMDB
 * database on Load and writing them back on save. Each value has a field for its current edit and
 * an "ori" field for its last loaded or saved value, and UpdateSavePic compares the pairs, plus
 * the base form's inputs, to show or hide NSavepic. A click on saveNextPic, or on the form's first
 * active rectangle, saves when NSavepic is hidden. When NSavepic is showing and saveNextPic is
 * visible, saveNextPic instead opens the execution or routine form for the tool.
 * CheckSmtTlDataMissing runs on Load, on every activation and after each save, and it sets
 * saveNextPic's visibility.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
namespace CaldeVo.ZenvaTo
{
    public partial class CenterDrillSetFrm : SmtTlSetBaseFrm
    {
        /// <summary>
        /// Each ori field holds the last value read from or written to the database; once its pair
        /// differs, UpdateSavePic treats the form as unsaved.
        /// </summary>
        decimal oriReverseTime = 0;
        decimal ReverseTime = 0;//回轉時間
        decimal oriReversSpeed = 0;
        decimal ReversSpeed = 0;//迴轉轉速

        decimal oriR = 0;
        decimal R = 0;
        /// <summary>
        /// Set only by the alias-tool constructor; when set, it replaces the tool's own machine
        /// when the next form is opened.
        /// </summary>
        Machine machineOfAliasTl;
        public CenterDrillSetFrm()
        {
            InitializeComponent();
        }
        public CenterDrillSetFrm(BinTool binTl,
                              bool FromRoutine)
            : base(binTl, FromRoutine)
        {
            InitializeComponent();
        }
        public CenterDrillSetFrm(CMTool comTl,
                                      bool FromRoutine)
            : base(comTl, FromRoutine)
        {
            InitializeComponent();
        }
        public CenterDrillSetFrm(Tool tool,
                                       bool FromRoutine)
            : base(tool, FromRoutine)
        {
            InitializeComponent();

        }
        public CenterDrillSetFrm(Tool tool,
                                       Machine machineOfAliasTl,
                                      bool FromRoutine)
            : base(tool, FromRoutine)
        {
            InitializeComponent();
            this.machineOfAliasTl = machineOfAliasTl;

        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds the composited extended style so the window and its children are painted
                // double-buffered.
                CreateParams myCp = base.CreateParams;
                myCp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return myCp;
            }
        }
        private void SetBackGround()
        {
            try
            {

                // A missing or unreadable image only puts its message in MsgLab; the form still
                // opens.
                this.BackgroundImage = (System.Drawing.Image)(myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-CtrDr.jpg"));

            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;

            }

        }
        private void CenterDrillSetFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // With no tool, nothing is loaded, but the finally block still sets the
                // background.
                if (basicTl == null)
                    return;

                CheckSmtTlDataMissing();

                // Both loaders set their ori fields equal to the loaded values, so the
                // UpdateSavePic that follows shows NSavepic unless the base form reports changed
                // input.
                GetRvsTimeSpdData();
                GetRplaneVal();

                UpdateSavePic();
                myTxtBox = RvsTimeBoxEx;

                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);

            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
            finally
            {
                SetBackGround();
            }

        }
        private void GetRplaneVal()
        {
           

            // A zero read back counts as "never set", so a saved R of 0 is replaced with the
            // default on the next load.
            R = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("RplaneVal", "R", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
            //若沒有找到的值那表示未開始設定過, 所以自動填入
            if (R == 0)
            {
                // For example, with UnitType "inch", R becomes 0.1 and is written at once, so
                // later loads find a non-zero value.
                if (myStaticVar.UnitType == "inch") 
                    R = 0.1M;
                else
                    R = 2.54M;

                SaveRplaneVal();
            }

            oriR = R;
            // The text is set after oriR, so the TextChanged this raises sees R equal to oriR.
            RBoxEx.Text = oriR.ToString();
        }
        private void SaveRplaneVal()
        {
            // The update is tried first, and the insert runs only when the update does not return
            // 1. oriR moves to R only when one of them returns 1, so after a failed save the form
            // still reads as unsaved.
            if (1 == SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                                                SQLFunctions.CmdUpdateOneVal("RplaneVal", "R", R.ToString(), "ToolID", toolID))
                || 1 == SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RplaneVal", "ToolID", "R", toolID, R.ToString()))
                oriR = R;

        }
        private void GetRvsTimeSpdData()
        {
            // Setting the two boxes raises their TextChanged handlers before SetOriValues runs;
            // the UpdateSavePic call later in Load corrects NSavepic.
            SQLFunctions.GetRvsTimeSpdData(out ReverseTime, out ReversSpeed, toolID);
            RvsTimeBoxEx.Text = Convert.ToString(ReverseTime);
            ShakeSpdBoxEx.Text = ReversSpeed.ToString();
            SetOriValues();


        }
        private void SetOriValues()
        {
            oriReverseTime = ReverseTime;
            oriReversSpeed = ReversSpeed;

        }
        private void MyTextBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                TextBoxEx tbx = sender as TextBoxEx;
                SetEditTxtBoxFn(tbx);

            }
            catch (SystemException Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            // Each of the four value boxes is passed with the clicked box. R's box is not in this
            // list.
            myFunctionModel.SetZeroIfEmpty(tbx, ZmaxBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, FeedBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, RvsTimeBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, ShakeSpdBoxEx);
            
            myTxtBox = tbx;

            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            // Runs on the newly focused box so that a box showing 0 can be typed into directly.
            myFunctionModel.ZeroToEmpty(myTxtBox);

        }
        private void RvsTimeBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Either check can end the handler before the value is parsed, and then
                // ReverseTime keeps its previous value.
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;
                if (!myFunctionModel.ChkCommaInputForDecimal(RvsTimeBoxEx)) return;


                // An emptied box leaves ReverseTime at its last parsed value rather than setting
                // it to zero.
                if (RvsTimeBoxEx.Text != "")
                    ReverseTime = myConvertor.ToDecimal(RvsTimeBoxEx.Text);

                UpdateSavePic();
            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
              
            }
        }
        private void ShakeSpdBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;
                if (!myFunctionModel.ChkCommaInputForDecimal(ShakeSpdBoxEx)) return;


                // As with reverse time, an empty box keeps the last parsed speed.
                if (ShakeSpdBoxEx.Text != "")
                    ReversSpeed = myConvertor.ToDecimal(ShakeSpdBoxEx.Text);

                UpdateSavePic();
            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }
        protected override void UpdateSavePic()
        {
            // NSavepic is visible only when nothing differs from its saved value; hidden means
            // there are pending edits.
            if ((chkBaseFormInputChanged() || (oriReverseTime != ReverseTime) || (oriReversSpeed != ReversSpeed) || (oriR != R)))
                NSavepic.Visible = false;
            else
                NSavepic.Visible = true;

        }
        private void saveNextPic_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // A click with pending edits only saves; a second click, once NSavepic is showing,
                // moves on to the next form.
                if (!NSavepic.Visible)
                {
                    Save();
                    UpdateSavePic();
                    CheckSmtTlDataMissing();
                }
                else
                {

                    // saveNextPic's visibility comes from SetSaveNextPicVis, so the next form
                    // opens only when the data-missing check allows it.
                    if (saveNextPic.Visible)
                    {
                        Machine machine;
                        if (machineOfAliasTl == null)
                            machine = ((Tool)basicTl).GetMachineInstance();
                        else
                            machine = machineOfAliasTl;


                        // Bin assemblies go to BinTlExecutionFrm; any other tool goes to
                        // RoutineFrm. Both get the same machine.
                        if (IsBinAssmbly)
                        {
                            BinTlExecutionFrm binTlExecutionFrm = new BinTlExecutionFrm((Tool)basicTl, machine);
                            ShowDialogForm(binTlExecutionFrm);

                        }
                        else
                        {
                            RoutineFrm routineFrm = new RoutineFrm((Tool)basicTl, machine);
                            ShowDialogForm(routineFrm);
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }
        private void Save()
        {

            SaveReverseTimeSpeedData();
            SaveRplaneVal();
            // Called after both database writes.
            basicTl.SaveLastUserHandleTl();
        }
        protected override void CheckSmtTlDataMissing()
        {
            base.CheckSmtTlDataMissing();
            // Visibility is set after the base check, so it reflects that check's result.
            SetSaveNextPicVis();
        }
        private void CenterDrillSetFrm_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast expects mouse arguments. Without them, myE is null, and the exception
                // from reading X is caught below and shown in MsgLab.
                MouseEventArgs myE = e as MouseEventArgs;
                int x, y;

                x = myE.X;
                y = myE.Y;

                // Hit-testing is by form coordinates against the base class's rectangles.
                // Rectangle 0 saves the same way as saveNextPic_Click, but it never opens the next
                // form.
                if (RectArray[0].IsInside(x, y))//saveNextPic
                {
                    CleanUpMsg();
                    if (!NSavepic.Visible)
                    {
                        Save();
                        UpdateSavePic();
                        CheckSmtTlDataMissing();
                    }
                }
                else if (RectArray[1].IsInside(x, y))//NSave
                {
                    CleanUpMsg();
                    return;
                }

            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }
        private void CenterDrillSetFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x, y;
                x = e.X;
                y = e.Y;


                // Gives the hand cursor over any active rectangle and the arrow elsewhere.
                if (IsActiveRectBase(x, y))
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);


            }
            catch (Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }

        }
        private void CenterDrillSetFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //滑鼠位置需在有效範圍內
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // A double-click inside an active rectangle is ignored; anywhere else it minimizes
                // the form.
                if (IsActiveRectBase(x, y))
                    return;

                WindowState = FormWindowState.Minimized;
            }
            catch (Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }
        private void RBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Unlike the other two boxes, this one has no dot or comma check before parsing.
                if (RBoxEx.Text != "")
                    R = myConvertor.ToDecimal(RBoxEx.Text);

                UpdateSavePic();
            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }
        private void SaveReverseTimeSpeedData()
        {
            string updateCmd = UpdateCmd();

            // When the update does not return 1, a row is inserted instead. The ori values are
            // reset whatever the insert returns.
            if (1 != SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, updateCmd))
                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "TapRvsTimeSpd", "ToolID", "RevTime", "RevSpd",
                                                   toolID, ReverseTime.ToString(), ReversSpeed.ToString());

            SetOriValues();

        }
        private string UpdateCmd()
        {
            //寫入SQL資料庫
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[").Append("TapRvsTimeSpd").AppendLine("]");
            sb.Append("SET [RevTime] =").Append("'").Append(ReverseTime).Append("'").Append(",");
            sb.Append("[RevSpd] =").Append("'").Append(ReversSpeed).AppendLine("'");
            // Doubling single quotes keeps the tool ID a single literal: an ID of A'B becomes
            // 'A''B'. Both numbers are also written as quoted strings.
            sb.Append("WHERE [ToolID]=").Append("'").Append(Convert.ToString(toolID).Replace("'", "''")).Append("'");

            return sb.ToString();
        }
        private void CenterDrillSetFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                // Runs on each activation, so returning from a child form re-checks missing data
                // and saveNextPic's visibility.
                CheckSmtTlDataMissing();
            }
            catch (System.Exception Ex)
            {
                MsgLab.Text = Ex.Message;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the fixed key "NextVersion" and this form to the help routine.
                myFunctionModel.Help("NextVersion", this);
                return;
            }
            catch (Exception Ex)
            {
                MsgLab.Text = Ex.Message;

            }

        }
    }
}
