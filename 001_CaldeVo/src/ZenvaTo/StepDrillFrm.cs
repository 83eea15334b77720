/*
 * Edits one tool's drill settings, kept in the DrillAngle, TapRvsTimeSpd, DrillChipBreak,
 * RplaneVal and StepDrillAutoSpeed tables, and shows up to six diameters taken from the tool
 * profile. On load it reads each value into a field and copies it into a matching ori* field. The
 * TextChanged handlers parse the boxes back into the fields and call UpdateSavePic, which hides
 * NSavepic whenever any field differs from its ori* copy. Save writes each group with an update
 * and falls back to an insert when the update does not affect exactly one row. After a successful
 * write the ori* copies are reset, so NSavepic shows again.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ZenvaTo;

namespace CaldeVo.ZenvaTo
{
    public partial class StepDrillFrm : SmtTlSetBaseFrm
    {
        /// <summary>
        /// Each editable value is held twice: the working field, which the text boxes update, and
        /// an ori* copy holding the last loaded or saved value. UpdateSavePic compares each pair to
        /// detect unsaved edits.
        /// </summary>
        decimal oriQ;
        decimal Q;

        int oriK;
        int K;

        decimal oriReverseTime;
        decimal ReverseTime;

        decimal oriReversSpeed;
        decimal ReversSpeed;

        decimal oriP;
        decimal P;

        decimal oriPDD;
        decimal PDD;

        decimal oriR;
        decimal R;

        /// <summary>
        /// Machine passed in for an alias tool. When it is null, saveNextPic_Click asks the tool
        /// for its machine instead.
        /// </summary>
        Machine machineOfAliasTl;

        public StepDrillFrm(BinTool binTl, bool FromRoutine) : base(binTl, FromRoutine)
        {
            InitializeComponent();
        }

        public StepDrillFrm(CMTool comTl, bool FromRoutine) : base(comTl, FromRoutine)
        {
            InitializeComponent();
        }

        public StepDrillFrm(Tool tool, bool FromRoutine) : base(tool, FromRoutine)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used for alias tools; the machine given here is the one later passed to the routine or
        /// execution form.
        /// </summary>
        public StepDrillFrm(Tool tool, Machine machineOfAliasTl, bool FromRoutine) : base(tool, FromRoutine)
        {
            InitializeComponent();
            this.machineOfAliasTl = machineOfAliasTl;
        }

        //Support DoubleBuffer
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the form
                // and its children double-buffered to reduce flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        private void SetBackGround()
        {
            try
            {
                // Both images load from paths relative to the working directory; a missing file
                // only sets the message label, and the form stays usable.
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-Ds.jpg");
                doubleBufferPanel1.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-DsCom.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void StepDrillFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // A return here still runs the finally block, so the backgrounds are set even when
                // there is no tool.
                if (null == basicTl) return;

                // The order matters: GetDrillData sets the ori* copies for K, PDD, P and the
                // reverse values, CheckSmtTlDataMissing sets oriQ and Q, and GetRplaneVal sets
                // oriR. UpdateSavePic then runs once with all pairs loaded. Writing text into the
                // boxes while loading fires their TextChanged handlers early, and this final call
                // sets the icon to match the loaded state.
                GetDrillData();
                GetAutoSpeed();
                CheckSmtTlDataMissing();
                ShowProfileData();
                GetRplaneVal();

                UpdateSavePic();

                // Makes the Q box the current edit target before focus is handed to the message
                // label.
                myTxtBox = QBoxEx;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
                MsgLab.Focus();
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

        private void GetRplaneVal()
        {
            var cmdString = SQLFunctions.CmdSelect("RplaneVal", "R", "ToolID", toolID);
            // A missing row or a stored 0 both lead to the default below.
            R = myConvertor.ToDecimal(SQLFunctions.SelectOneField(cmdString, myStaticVar.ConnStrTWMDB));

            if (R == 0)
            {
                // Default R depends on the unit setting: 0.1 for "inch", otherwise 2.54 (0.1 ×
                // 25.4). The default is written to the table at once, so the next load finds it.
                if (myStaticVar.UnitType == "inch")
                    R = (decimal)0.1;
                else
                    R = (decimal)2.54;

                SaveRplaneVal();
            }

            // Setting oriR here as well means a default that failed to save still counts as
            // unchanged.
            oriR = R;
            RBoxEx.Text = oriR.ToString();
        }

        private void SaveRplaneVal()
        {
            // Update first; exactly one affected row means the row exists and oriR can follow R.
            // Otherwise an insert is tried; if that also fails, oriR keeps its old value and
            // NSavepic stays hidden.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                SQLFunctions.CmdUpdateOneVal("RplaneVal", "R", R.ToString(), "ToolID", toolID)) == 1)
            {
                oriR = R;
                return;
            }

            if (1 == SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RplaneVal", "ToolID", "R", toolID, R.ToString()))
            {
                oriR = R;
                return;
            }
        }

        private void ShowProfileData()
        {
            decimal tlLen = basicTl.Length;
            // A tool with no positive length leaves the diameter labels as they are.
            if (tlLen <= 0) return;

            System.Collections.Generic.List<ProfilePoint> tlPtsList = new System.Collections.Generic.List<ProfilePoint>();

            // For bin and common assemblies, basicTl is cast to Tool so the profile comes from the
            // Tool implementation.
            if (IsBinAssmbly || IsComAssmbly)
                tlPtsList = ((Tool)basicTl).GetTlProfileData();
            else
                tlPtsList = basicTl.GetTlProfileData();

            // Points map in order to Dia1Lab..Dia6Lab. Each diameter is twice the absolute X; for
            // example X = -3.5 shows 7. Points past the sixth are ignored, and with fewer points
            // the remaining labels keep their text.
            for (int i = 0; i < tlPtsList.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        Dia1Lab.Text = myConvertor.ToString(Math.Abs(tlPtsList[i].pt.X) * 2);
                        break;
                    case 1:
                        Dia2Lab.Text = myConvertor.ToString(Math.Abs(tlPtsList[i].pt.X) * 2);
                        break;
                    case 2:
                        Dia3Lab.Text = myConvertor.ToString(Math.Abs(tlPtsList[i].pt.X) * 2);
                        break;
                    case 3:
                        Dia4Lab.Text = myConvertor.ToString(Math.Abs(tlPtsList[i].pt.X) * 2);
                        break;
                    case 4:
                        Dia5Lab.Text = myConvertor.ToString(Math.Abs(tlPtsList[i].pt.X) * 2);
                        break;
                    case 5:
                        Dia6Lab.Text = myConvertor.ToString(Math.Abs(tlPtsList[i].pt.X) * 2);
                        break;
                    default:
                        break;
                }
            }
        }

        private void GetAutoSpeed()
        {
            var cmdString = SQLFunctions.CmdSelect("StepDrillAutoSpeed", "AutoSpdOn", "ToolID", toolID);
            // The button state comes straight from the stored AutoSpdOn value for this tool.
            AutoSpeedBttn.On = myConvertor.ToBool(SQLFunctions.SelectOneField(cmdString, myStaticVar.ConnStrTWMDB));
        }

        private void GetDrillData()
        {
            // First query: K, PDD and P from DrillAngle by ID. If several rows match, the last one
            // read wins. With no row the fields keep their current values.
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                System.Text.StringBuilder sqlStr = new System.Text.StringBuilder();
                sqlStr.AppendLine("SELECT [K],[PDD],[P]");
                sqlStr.Append("FROM [dbo].[").Append("DrillAngle").AppendLine("]");
                sqlStr.Append("WHERE [ID] = @ID");

                SqlCommand myCom = myConn.CreateCommand();
                myCom.CommandText = sqlStr.ToString();
                myCom.Parameters.AddWithValue("@ID", (object)toolID ?? DBNull.Value);
                myConn.Open();
                using (SqlDataReader toolReader = myCom.ExecuteReader())
                {
                    while (toolReader.Read())
                    {
                        K = myConvertor.ToInt16(toolReader[0]);
                        PDD = myConvertor.ToDecimal(toolReader[1]);
                        P = myConvertor.ToDecimal(toolReader[2]);
                        // Writing P into its box fires PBoxEx_TextChanged, which parses the text
                        // back into P.
                        PBoxEx.Text = P.ToString();
                    }
                    toolReader.Close();
                }
                myConn.Close();
            }

            // Second query: reverse time and speed from TapRvsTimeSpd, keyed by ToolID rather than
            // ID.
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                System.Text.StringBuilder sqlStr = new System.Text.StringBuilder();
                sqlStr.AppendLine("SELECT [RevTime],[RevSpd]");
                sqlStr.Append("FROM [dbo].[").Append("TapRvsTimeSpd").AppendLine("]");
                sqlStr.Append("WHERE [ToolID] = @ToolID");

                SqlCommand myCom = myConn.CreateCommand();
                myCom.CommandText = sqlStr.ToString();
                myCom.Parameters.AddWithValue("@ToolID", (object)toolID ?? DBNull.Value);
                myConn.Open();
                using (SqlDataReader toolReader = myCom.ExecuteReader())
                {
                    while (toolReader.Read())
                    {
                        ReverseTime = myConvertor.ToDecimal(toolReader[0]);
                        RvsTimeBoxEx.Text = ReverseTime.ToString();

                        ReversSpeed = myConvertor.ToDecimal(toolReader[1]);
                        ShakeSpdBoxEx.Text = ReversSpeed.ToString();
                    }
                    toolReader.Close();
                }
                myConn.Close();
            }

            // A K of 0 (also the result when no row was found) is replaced by 5 and written back,
            // with an update tried first and an insert used if it does not affect exactly one row.
            if (K == 0)
            {
                K = 5;
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("DrillAngle", "K", K.ToString(), "ID", toolID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,
                        "DrillAngle", "ID", "K", toolID, K.ToString());
                }
            }
            KBoxEx.Text = K.ToString();

            // A PDD of 0 defaults to twice the tool diameter; for example, Dia 6 gives PDD 12. It
            // is stored the same way as K.
            if (0 == PDD)
            {
                PDD = 2 * basicTl.Dia;
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("DrillAngle", "PDD", PDD.ToString(), "ID", toolID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,
                        "DrillAngle", "ID", "PDD", toolID, PDD.ToString());
                }
            }
            PDDBoxEx.Text = PDD.ToString();

            // Taken after the defaults are applied, so the defaults count as saved and do not hide
            // NSavepic.
            SetOriValues();
        }

        /// <summary>
        /// Q and R are not copied here; oriQ is set in CheckSmtTlDataMissing and SaveQVal, and oriR
        /// in GetRplaneVal and SaveRplaneVal.
        /// </summary>
        void SetOriValues()
        {
            oriK = K;
            oriPDD = PDD;
            oriP = P;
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Passes the clicked box and each of eight editable boxes to SetZeroIfEmpty; RBoxEx is not
        /// among them. The clicked box then becomes the edit target, and ZeroToEmpty is applied to
        /// it.
        /// </summary>
        void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            myFunctionModel.SetZeroIfEmpty(tbx, ZmaxBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, FeedBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, RvsTimeBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, ShakeSpdBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, QBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, PBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, KBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, PDDBoxEx);

            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);
        }

        private void StepDrillFrm_Click(object sender, EventArgs e)
        {
            try
            {
                // Click is handled through MouseEventArgs so the click position can be tested
                // against the base form's active rectangles.
                MouseEventArgs clickArgs = e as MouseEventArgs;
                int x = clickArgs.X, y = clickArgs.Y;

                // The first rectangle acts as save: it saves only when NSavepic is hidden, that
                // is, when there are unsaved edits. UpdateSavePic then redraws the icon, and
                // CheckSmtTlDataMissing reloads Q.
                if (RectArray[0].IsInside(x, y))
                {
                    CleanUpMsg();
                    if (NSavepic.Visible == false)
                    {
                        Save();

                        UpdateSavePic();
                        CheckSmtTlDataMissing();
                    }
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    CleanUpMsg();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void StepDrillFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X, y = e.Y;
                // A hand cursor marks the active rectangles; everywhere else gets the arrow
                // cursor.
                if (IsActiveRectBase(x, y))
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void StepDrillFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // A double-click on an active rectangle is left to the click handler; anywhere
                // else it minimizes the form.
                if (IsActiveRectBase(x, y)) return;

                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void CheckSmtTlDataMissing()
        {
            base.CheckSmtTlDataMissing();

            // Q is read back from the tool, and the working Q is reset to it, which drops any
            // unsaved Q edit. Formatting it into QBoxEx fires QBoxEx_TextChanged.
            if (IsBinAssmbly || IsComAssmbly)
                oriQ = ((Tool)basicTl).Get_Q_Val();
            else
                oriQ = basicTl.Get_Q_Val();

            Q = oriQ;
            myFunctionModel.SetDecimalFormat(QBoxEx, oriQ);

            SetSaveNextPicVis();
        }

        private void saveNextPic_Click(object sender, EventArgs e)
        {
            try
            {
                // This control works in two steps. With unsaved edits it saves and stays on this
                // form; once nothing is pending and saveNextPic is visible, it opens the next
                // form.
                if (NSavepic.Visible == false)
                {
                    Save();

                    UpdateSavePic();
                    CheckSmtTlDataMissing();
                }
                else
                {
                    if (saveNextPic.Visible)
                    {
                        Machine machine;
                        if (machineOfAliasTl == null)
                            machine = ((Tool)basicTl).GetMachineInstance();
                        else
                            machine = machineOfAliasTl;

                        // Bin assemblies go to BinTlExecutionFrm; all other tools go to
                        // RoutineFrm. Both open as dialogs with the same tool and machine.
                        if (IsBinAssmbly)
                        {
                            var binTlExeFrm = new BinTlExecutionFrm((Tool)basicTl, machine);
                            ShowDialogForm(binTlExeFrm);
                        }
                        else
                        {
                            var routineFrm = new RoutineFrm((Tool)basicTl, machine);
                            ShowDialogForm(routineFrm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void UpdateSavePic()
        {
            // NSavepic is visible only when the base form reports no change and all eight value
            // pairs match. Any single difference hides it.
            if (chkBaseFormInputChanged() || oriK != K || oriP != P || oriPDD != PDD || oriQ != Q || oriReverseTime != ReverseTime || oriReversSpeed != ReversSpeed || oriR != R)
                NSavepic.Visible = false;
            else
                NSavepic.Visible = true;
        }

        private void Save()
        {
            // Each group is written separately, then the tool is recorded as the last one the user
            // handled.
            SaveDrillData();
            SaveQVal();
            SaveRplaneVal();

            basicTl.SaveLastUserHandleTl();
        }

        void SaveQVal()
        {
            // The row is keyed by tool and selected material. SetGetEmaxConditionCmd supplies the
            // space after WHERE.
            string updateQStr = "UPDATE [dbo].[DrillChipBreak] SET [Q] = @Q WHERE" + SetGetEmaxConditionCmd();
            if (ExecuteWithParams(updateQStr,
                 "@Q", Q.ToString(),
                 "@ToolID", toolID,
                 "@PMaterialID", myStaticVar.SelMaterialID.ToString()) == 1)
            {
                oriQ = Q;
                return;
            }

            // An insert runs only when the update did not affect exactly one row. oriQ follows Q
            // only after a one-row write.
            if (SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "DrillChipBreak",
                "ToolID", "PMaterialID", "Q", toolID, myStaticVar.SelMaterialID.ToString(), Q.ToString()) == 1)
            {
                oriQ = Q;
            }
        }

        string SetGetEmaxConditionCmd()
        {
            System.Text.StringBuilder strBld = new System.Text.StringBuilder();
            // The leading space is needed because the caller's string ends in "WHERE" with no
            // trailing space.
            strBld.Append(" [ToolID] = @ToolID AND [PMaterialID] = @PMaterialID");
            return strBld.ToString();
        }

        /// <summary>
        /// Arguments come in name/value pairs; for example, eight arguments become four parameters.
        /// A trailing unpaired name is skipped by the i + 1 bound, and a null value is sent as
        /// DBNull. Returns the affected row count.
        /// </summary>
        private int ExecuteWithParams(string cmdText, params object[] namesAndValues)
        {
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            using (SqlCommand myCom = myConn.CreateCommand())
            {
                myCom.CommandText = cmdText;
                for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
                    myCom.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1] ?? DBNull.Value);
                myConn.Open();
                return myCom.ExecuteNonQuery();
            }
        }

        private void SaveDrillData()
        {
            string updateStr = UpdateCmd();
            // Update by ID; when the count is not exactly one, InsertCmd adds the row with the
            // same four parameters.
            if (ExecuteWithParams(updateStr, "@K", K.ToString(), "@PDD", PDD.ToString(), "@P", P.ToString(), "@ID", toolID) != 1)
            {
                string insertStr = InsertCmd();

                ExecuteWithParams(insertStr, "@K", K.ToString(), "@PDD", PDD.ToString(), "@P", P.ToString(), "@ID", toolID);
            }

            updateStr = UpdateRvsTimeSpdCmd();
            // Reverse time and speed follow the same update-then-insert order, with the insert
            // done through InsertThreeCols.
            if (ExecuteWithParams(updateStr, "@RevTime", ReverseTime.ToString(), "@RevSpd", ReversSpeed.ToString(), "@ToolID", toolID) != 1)
            {
                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "TapRvsTimeSpd",
                   "ToolID", "RevTime", "RevSpd", toolID, ReverseTime.ToString(), ReversSpeed.ToString());
            }
            // Runs after both writes regardless of their row counts, so UpdateSavePic will report
            // these values as saved.
            SetOriValues();
        }
        private string UpdateCmd()
        {
            System.Text.StringBuilder sqlStr = new System.Text.StringBuilder();
            sqlStr.Append("UPDATE [dbo].[").Append("DrillAngle").AppendLine("]");
            sqlStr.Append("SET [K]=@K,");
            sqlStr.Append("[PDD] =@PDD,");
            // The SET items need no spaces, as each ends with a comma and the next follows
            // directly; AppendLine separates the clauses.
            sqlStr.AppendLine("[P] =@P");
            sqlStr.Append("WHERE [ID]=@ID");
            return sqlStr.ToString();
        }

        private string InsertCmd()
        {
            System.Text.StringBuilder sqlStr = new System.Text.StringBuilder();
            sqlStr.Append("INSERT INTO [dbo].[").Append("DrillAngle").Append("]");
            // Column order ID, K, PDD, P matches the VALUES list below.
            sqlStr.AppendLine("([ID],[K],[PDD],[P])");
            sqlStr.Append("VALUES(@ID,");
            sqlStr.Append("@K,");
            sqlStr.Append("@PDD,");
            sqlStr.Append("@P)");
            return sqlStr.ToString();
        }

        private string UpdateRvsTimeSpdCmd()
        {
            System.Text.StringBuilder sqlStr = new System.Text.StringBuilder();
            sqlStr.Append("UPDATE [dbo].[").Append("TapRvsTimeSpd").AppendLine("]");
            sqlStr.Append("SET [RevTime] =@RevTime,");
            sqlStr.AppendLine("[RevSpd] =@RevSpd");
            sqlStr.Append("WHERE [ToolID]=@ToolID");
            return sqlStr.ToString();
        }

        private void RvsTimeBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The two myFunctionModel checks can stop the handler before parsing. Empty text
                // leaves the field unchanged, so clearing a box alone does not mark a change. The
                // other numeric box handlers follow this same pattern.
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;

                if (!myFunctionModel.ChkCommaInputForDecimal(RvsTimeBoxEx))
                    return;

                if (RvsTimeBoxEx.Text != "")
                    ReverseTime = myConvertor.ToDecimal(RvsTimeBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ShakeSpdBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;

                if (!myFunctionModel.ChkCommaInputForDecimal(ShakeSpdBoxEx))
                    return;

                if (ShakeSpdBoxEx.Text != "")
                    ReversSpeed = myConvertor.ToDecimal(ShakeSpdBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;

                if (!myFunctionModel.ChkCommaInputForDecimal(PBoxEx))
                    return;

                if (PBoxEx.Text != "")
                    P = myConvertor.ToDecimal(PBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void QBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;

                if (!myFunctionModel.ChkCommaInputForDecimal(QBoxEx))
                    return;

                if (QBoxEx.Text != "")
                    Q = myConvertor.ToDecimal(QBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void KBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;

                if (!myFunctionModel.ChkCommaInputForDecimal(KBoxEx))
                    return;

                // K is an int but is filled through ToInt16.
                if (KBoxEx.Text != "")
                    K = myConvertor.ToInt16(KBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PDDBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;

                if (!myFunctionModel.ChkCommaInputForDecimal(PDDBoxEx))
                    return;

                if (PDDBoxEx.Text != "")
                    PDD = myConvertor.ToDecimal(PDDBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void AutoSpeedBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                bool isOn;
                // The new state is the opposite of the current one. The button changes only after
                // a write affects exactly one row.
                if (AutoSpeedBttn.On)
                    isOn = false;
                else
                    isOn = true;

                // The update passes the bool itself, while the insert below passes its string
                // form.
                if (1 == SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("StepDrillAutoSpeed", "AutoSpdOn", isOn, "ToolID", toolID)))
                {
                    AutoSpeedBttn.On = isOn;
                    basicTl.SaveLastUserHandleTl();

                    // Only switching on gets a message; switching off leaves the label clear from
                    // CleanUpMsg.
                    if (isOn)
                        MsgLab.Text = "Auto Speed turned ON!";

                    return;
                }

                if (1 == SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "StepDrillAutoSpeed", "ToolID", "AutoSpdOn", toolID, isOn.ToString()))
                {
                    AutoSpeedBttn.On = isOn;
                    basicTl.SaveLastUserHandleTl();

                    if (isOn)
                        MsgLab.Text = "Auto Speed turned ON!";

                    return;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void RBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other boxes, R is parsed without the dot and comma checks.
                if (RBoxEx.Text != "")
                    R = myConvertor.ToDecimal(RBoxEx.Text);

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls Help with the literal key and this form.
                myFunctionModel.Help("NextVersion", this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
