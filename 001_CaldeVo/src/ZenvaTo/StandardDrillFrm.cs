/*
 * Edits and stores one tool's drilling parameters on a full-screen form: K, PDD and P, reverse
 * time and speed, Q for the selected material, the R value and a clean-hole feed. On load, each
 * value is read through SQLFunctions. Some zero values are replaced by unit-based or
 * diameter-based defaults and written back, and every value is copied into an ori* twin.
 * Text-change handlers parse edits into the working fields and call UpdateSavePic, which hides
 * NSavepic whenever a working field differs from its twin. Save writes each group with an
 * update-then-insert pattern and refreshes the twins; saveNextPic either saves or opens the next
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public class StandardDrillFrm : SmtTlSetBaseFrm
    {      
		/// <summary>
		/// Each ori* field holds the value last loaded from or saved to the database, and its
		/// partner without the prefix holds the current edit. UpdateSavePic compares every pair to
		/// decide whether unsaved changes exist.
		/// </summary>
		private decimal oriQ;
        private decimal Q;
        private int oriK;
        /// <summary>
        /// K is the only value kept as an integer; KBoxEx_TextChanged converts it with ToInt16,
        /// while the other values are decimals.
        /// </summary>
        private int K;
        private decimal oriReverseTime;
        private decimal ReverseTime;
        private decimal oriReversSpeed;
        private decimal ReversSpeed;
        private decimal oriP;
        private decimal P;
        private decimal oriPDD;
        private decimal PDD;
        private decimal oriR;
        private decimal R;
        private decimal oriClFeed;
        private decimal ClFeed;

        /// <summary>
        /// Set only by the four-argument constructor; when it stays null, saveNextPic_Click asks
        /// the tool for its machine instead.
        /// </summary>
        private Machine machineOfAliasTl;

        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TextBoxEx QBoxEx;
        private TextBoxEx PBoxEx;
        private TextBoxEx RvsTimeBoxEx;
        private TextBoxEx ShakeSpdBoxEx;
        private TextBoxEx KBoxEx;
        private TextBoxEx PDDBoxEx;
        private TextBoxEx RBoxEx;
        private DoubleBufferPanel DrClnHolePanel;
        private TextBoxEx CleanFeedTxtBox;
        private Label ClnHoleCloseLab;
        private DoubleBufferPanel DrDftPanel;
        private Label DrDftCloseLab;
        private Label DrClnHoleSelLab;
        private Label NoChipBreakLab;
        private DoubleBufferPanel NoChipBreakPanel;
        private Label NoChipBrkCloseLab;
        private Label StandDrHoleLab;
        private Label label1;

        /// <summary>
        /// Each constructor passes the tool and the routine flag to the base form and then builds
        /// the controls; only the last one also records a machine.
        /// </summary>
        public StandardDrillFrm(BinTool binTl,bool FromRoutine):base(binTl,FromRoutine)
        {
            InitializeComponent();
        }

        public StandardDrillFrm(CMTool comTl, bool FromRoutine):
            base(comTl,FromRoutine)
        {
            InitializeComponent();
        }

        public StandardDrillFrm(Tool tool, bool FromRoutine):base(tool,FromRoutine)
        {
            InitializeComponent();
        }

        public StandardDrillFrm(Tool tool, Machine machineOfAliasTl,bool FromRoutine):
            base(tool,FromRoutine)
        {
            InitializeComponent();
            this.machineOfAliasTl = machineOfAliasTl;
        }

        #region SetBackGround
        /// <summary>
        /// Applies the form's background picture from a relative path; if loading fails, the
        /// exception text goes to MsgLab instead of propagating.
        /// </summary>
        private void SetBackGround()
        {
            try
            {               				
				BackgroundImage = (Image)myGetImage.GetImage( ".\\TW-Pictures\\ZenvaTo\\SmT-Dr.jpg");										
            }
            catch(Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        private void StandardDrillFrm_Load(object sender, EventArgs e)
        {
            try
            {
                MsgLab.BringToFront();

                // With no tool nothing is loaded, but the finally block below still applies the
                // background.
                if (basicTl == null) return;

                // An indexable drill opens with the no-chip-break panel showing; every other tool
                // starts with all three overlay panels hidden, since both branches hide the
                // default and clean-hole panels.
                if (basicTl.TlName == "Indexable Drill")
                {
                    NoChipBreakPanel.Visible = true;
                    DrDftPanel.Visible = false;
                    DrClnHolePanel.Visible = false;
                }
                else
                {
                    DrDftPanel.Visible = false;
                    NoChipBreakPanel.Visible = false;
                    DrClnHolePanel.Visible = false;
                }

                // Panel pictures are assigned even while the panels are hidden, so later
                // SetPanelVisible calls only toggle visibility.
                DrDftPanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-DrDefault.jpg");
                
#region NoChipBreak
                NoChipBreakPanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-DriDefault.jpg");
#endregion
                DrClnHolePanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-DrActionCL.jpg");

                // Setting box texts inside the Get* calls fires the TextChanged handlers, which
                // call UpdateSavePic before every ori* twin is set. The explicit UpdateSavePic
                // below recomputes the save state once all values and twins are loaded.
                GetDrillData();
                SetEmaxEnabled();//Emax是有孔的機能,要另寫函示   

                GetRplaneVal();
                GetDrillClFeed();

                
                
                // Runs before UpdateSavePic because it sets both Q and oriQ, so Q never counts as
                // changed right after loading.
                CheckSmtTlDataMissing();
                UpdateSavePic();

                // Editing starts in the Q box, with the caret placed at the end of its text.
                myTxtBox = QBoxEx;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // In finally so the background is applied even after the early return or a caught
                // exception.
                SetBackGround();
            }
        }

        #region GetDrillClFeed
        /// <summary>
        /// Reads this tool's clean-hole feed. A stored zero is replaced by 50.0 for inch units or
        /// 1270.00 otherwise (50 × 25.4), and the default is written to the database right away.
        /// </summary>
        private void GetDrillClFeed()
        {
            ClFeed = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("DrillCleanFeed","ClFeed","ToolID",toolID),myStaticVar.ConnStrTWMDB));

            // The twin takes the stored value before defaulting. If the default is then saved,
            // SaveDrillClFeed moves the twin up to it; otherwise the default stays pending as an
            // unsaved change.
            oriClFeed = ClFeed;
            if (ClFeed == 0)
            {
                if (myStaticVar.UnitType == "inch")
                {
                    ClFeed = 50.0m;
                }
                else
                {
                    ClFeed = 1270.00m;
                }
                SaveDrillClFeed();
            }
            // Assigning the formatted text fires CleanFeedTxtBox_TextChanged, which parses the
            // shown text back into ClFeed.
            CleanFeedTxtBox.Text = ClFeed.ToString(myStaticVar.MyFormat);
        }
        #endregion

        #region SaveDrillClFeed
        /// <summary>
        /// Update-then-insert: the insert runs only when the update does not report exactly one
        /// row, and the twin moves only when one of the two reports one row. Example: with no row
        /// for the tool yet, the update returns 0, the insert returns 1, and oriClFeed becomes
        /// ClFeed.
        /// </summary>
        private void SaveDrillClFeed()
        {
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("DrillCleanFeed", "ClFeed", ClFeed.ToString(), "ToolID", toolID)) == 1
                || SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "DrillCleanFeed", "ToolID", "ClFeed", toolID, ClFeed.ToString()) == 1)
            {
                oriClFeed = ClFeed;
            }
        }
        #endregion

        #region GetRplaneVal
        /// <summary>
        /// Same load pattern as the clean feed: a zero becomes 0.1 for inch units or 2.54 otherwise
        /// (0.1 × 25.4) and is saved. Here the twin is set after defaulting, so a defaulted R never
        /// shows as unsaved, whatever the save returned.
        /// </summary>
        private void GetRplaneVal()
        {
            R = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("RplaneVal", "R", "ToolID", toolID),myStaticVar.ConnStrTWMDB));

            if(R == 0)
            {
                if (myStaticVar.UnitType == "inch")
                {
                    R = (decimal)0.1;
                }
                else
                {
                    R = (decimal)2.54;
                }
                SaveRplaneVal();
            }

            oriR = R;
            RBoxEx.Text = oriR.ToString();
        }
        #endregion

        #region SaveRplaneVal
        /// <summary>
        /// Same update-then-insert and twin rule as SaveDrillClFeed, applied to the RplaneVal table
        /// keyed by ToolID.
        /// </summary>
        private void SaveRplaneVal()
        {
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("RplaneVal", "R", R.ToString(), "ToolID", toolID)) == 1
                || SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RplaneVal", "ToolID", "R", toolID, R.ToString()) == 1)
            {
                oriR = R;
            }
        }
        #endregion

        
        #region SetEmaxEnabled
        /// <summary>
        /// set Emax Enabled = False if Tool is without Hole(Outside Round)
        /// </summary>
        private void SetEmaxEnabled()
        {
            if (IsBinTlNoHd || IsComTlNoHd)
            {
                ZmaxBoxEx.Enabled = false;
                myFunctionModel.SetDecimalFormat(ZmaxBoxEx, 0);

            }
            else
            {
                // Re-enabling in the else branch means the box state follows only the current hole
                // flags, whatever an earlier call set.
                ZmaxBoxEx.Enabled = true;
            }
        }
        #endregion     

        #region GetDrillData
        /// <summary>
        /// Fills K, PDD and P from one query and reverse time and speed from a second, shows them
        /// in their boxes, then records all five as twins.
        /// </summary>
        private void GetDrillData()
        {
            SQLFunctions.GetDrillData(out K, out PDD, out P,toolID);
            SQLFunctions.GetRvsTimeSpdData(out ReverseTime, out ReversSpeed, toolID);

            PBoxEx.Text = P.ToString();
            RvsTimeBoxEx.Text = ReverseTime.ToString();
            ShakeSpdBoxEx.Text = ReversSpeed.ToString();

            // Defaults apply only to a tool named exactly "Drill". A zero K becomes 5, and a zero
            // PDD becomes twice the diameter (diameter 10 gives 20). Each default is written with
            // an update on DrillAngle keyed by ID.
            if (basicTl.TlName == "Drill")
            {
                if (K == 0)
                {
                    K = 5;
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("DrillAngle", "K", (decimal)K, "ID", toolID));
                    
                }
                if (PDD == 0)
                {
                    PDD = 2 * basicTl.Dia;
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("DrillAngle", "PDD", PDD, "ID", toolID));
                }
            }

            KBoxEx.Text = K.ToString();
            PDDBoxEx.Text = PDD.ToString();

            // Twins are set after defaulting, so a defaulted K or PDD is treated as already saved.
            SetOriValues();

        }
        #endregion


        #region SetOriValues
        /// <summary>
        /// Covers only the five DrillAngle and reverse values; Q, R and ClFeed keep their twins in
        /// their own load and save methods.
        /// </summary>
        private void SetOriValues()
        {   
            oriK = K;
            oriPDD = PDD;
            oriP = P;
            oriReverseTime = ReverseTime;
            oriReversSpeed = ReversSpeed;        
        }
        #endregion

        #region StandardDrillFrm_Click
        private void StandardDrillFrm_Click(object sender, EventArgs e)
        {
            try
            {
                // Hit-tests the click against the base form's rectangles. The first rectangle
                // saves only while NSavepic is hidden, which means changes are pending; the second
                // opens the help panel.
                MouseEventArgs mouseClk = e as MouseEventArgs;
                int x = mouseClk.X;
                int y = mouseClk.Y;

                if (RectArray[0].IsInside(x, y))
                {
                    CleanUpMsg();
                    if (NSavepic.Visible == false)
                    {
                        Save();
                        
						// After saving, UpdateSavePic resets the icon, and CheckSmtTlDataMissing
						// reloads Q and its twin from the tool.
						UpdateSavePic();
                        CheckSmtTlDataMissing();
                    }
                }
                else if (RectArray[1].IsInside(x, y))
                {
                    SetPanelVisible(ShowPanelEnum.Help);
                }
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region StandardDrillFrm_DoubleClick
        /// <summary>
        /// Minimizes the form on a double click anywhere except over an active rectangle of the
        /// base form.
        /// </summary>
        private void StandardDrillFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
               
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

        #endregion


        #region StandardDrillFrm_MouseMove
        /// <summary>
        /// Shows a hand cursor over active rectangles so the clickable areas of the background
        /// picture can be found.
        /// </summary>
        private void StandardDrillFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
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
        #endregion




        #region MyTextBoxEx_Click 
        /// <summary>
        /// Run when a text box is clicked
        /// </summary>       
        private void MyTextBoxEx_Click(object sender, EventArgs e)
        {

            try
            {
                // Shared by every TextBoxEx on this form and by the base form's ZmaxBoxEx and
                // FeedBoxEx; an earlier message is cleared before switching boxes.
                MsgLab.Text = string.Empty;
               
                TextBoxEx tbx = sender as TextBoxEx;
                SetEditTxtBoxFn(tbx);
            }
            catch (Exception ex)
            {
                MsgLab.Text =ex.Message;
            }
        }
        #endregion

        #region SetEditTxtBoxFn
        /// <summary>
        /// Tidies the boxes when a new one is clicked. Feed, shake speed and K pass through
        /// SetZeroIfEmpty along with the clicked box, and Zmax, reverse time, Q, P and PDD are
        /// rewritten in decimal format. The clicked box then becomes the edit target, and
        /// ZeroToEmpty is applied to it.
        /// </summary>
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            
			myFunctionModel.SetZeroIfEmpty(tbx,FeedBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx,ShakeSpdBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, KBoxEx);

            decimal val = myConvertor.ToDecimal(ZmaxBoxEx.Text);
            myFunctionModel.SetDecimalFormat(ZmaxBoxEx, val);

            val = myConvertor.ToDecimal(RvsTimeBoxEx.Text);
            myFunctionModel.SetDecimalFormat(RvsTimeBoxEx, val);

            val = myConvertor.ToDecimal(QBoxEx.Text);
            myFunctionModel.SetDecimalFormat(QBoxEx, val);

            val = myConvertor.ToDecimal(PBoxEx.Text);
            myFunctionModel.SetDecimalFormat(PBoxEx, val);

            val = myConvertor.ToDecimal(PDDBoxEx.Text);
            myFunctionModel.SetDecimalFormat(PDDBoxEx, val);


           

            // Rewriting the other boxes fires their TextChanged handlers, so the working fields
            // are refreshed before the clicked box takes over as myTxtBox.
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);

        }
        #endregion


        #region UpdateSavePic
        /// <summary>
        /// 檢查空刀,修改過資料後，將儲存按鈕顯示 
        /// </summary>
        protected override void UpdateSavePic()
        {
            // Any difference, including the base form's own inputs, hides NSavepic. A hidden
            // NSavepic means there is something to save, and both the form click and saveNextPic
            // test that state.
            if (chkBaseFormInputChanged() || oriK != K
                || oriP != P || oriPDD != PDD
                || oriQ != Q || oriReverseTime != ReverseTime
                || oriReversSpeed != ReversSpeed
                || oriR != R ||  oriClFeed!=ClFeed)
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }
        #endregion


        #region UpdateSaveNextPicVisible 
        /// <summary>
        /// Update SaveNextPicture Visible depend if any unsaved text
        /// </summary>
        protected override void UpdateSaveNextPicVisible()
        {
            // The base logic runs first; for a bin tool without a hole the base result stands and
            // SetSaveNextPicVis is skipped.
            base.UpdateSaveNextPicVisible();
            if (IsBinTlNoHd) return;

            SetSaveNextPicVis();
        }
        #endregion

        #region saveNextPic_Click
        private void saveNextPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Two roles: with unsaved changes it saves exactly as the save rectangle does;
                // with nothing pending and saveNextPic shown, it opens the next dialog.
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

                        Machine machine ;
                        // The machine given to the constructor takes precedence; otherwise the
                        // tool supplies its own machine.
                        if (machineOfAliasTl == null) machine = ((Tool)basicTl).GetMachineInstance();
                        else machine = machineOfAliasTl;                 

                        // Bin assemblies go to the bin execution form and everything else to the
                        // routine form; both are shown through ShowDialogForm.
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
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
        
        #region Save
        private void Save()
        {
            
            
			// Drill angle, reverse data, Q and R are written on every save, while the clean feed
			// is written only when it changed. Finally the tool records itself through
			// SaveLastUserHandleTl.
			SaveDrillData();
            SaveQVal();
            SaveRplaneVal();
            if (oriClFeed != ClFeed)
            {
                SaveDrillClFeed();                
                // Assigned whatever SaveDrillClFeed returned, so the clean feed stops counting as
                // unsaved after this step; the box is then redrawn in the shared format.
                oriClFeed = ClFeed;
                CleanFeedTxtBox.Text = ClFeed.ToString(myStaticVar.MyFormat);
                myFunctionModel.SetCursorToEnd(CleanFeedTxtBox);
            }

            basicTl.SaveLastUserHandleTl();
        }


        #region SaveQVal
        /// <summary>
        /// Q is stored per tool and per selected material. The update uses ConditionCmd, and the
        /// insert fills ToolID, PMaterialID and Q, under the same update-then-insert and twin rule
        /// as the other savers.
        /// </summary>
        private void SaveQVal()
        {
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("DrillChipBreak", "Q", Q.ToString(), ConditionCmd())) == 1
                || SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "DrillChipBreak",
                "ToolID", "PMaterialID", "Q", toolID, myStaticVar.SelMaterialID.ToString(), Q.ToString()) == 1)
            {
                oriQ = Q;              
            }
        }
        #endregion

        #region ConditionCmd
        /// <summary>
        /// Builds the WHERE fragment for one tool and material. For example, toolID T1 and material
        /// 3 give " [ToolID] ='T1' AND [PMaterialID] ='3'".
        /// </summary>
        private string ConditionCmd()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append(" [ToolID] ='");
            cmd.Append(toolID);
            cmd.Append("'");
            cmd.Append(" AND [PMaterialID] ='");
            cmd.Append(myStaticVar.SelMaterialID);
            cmd.Append("'");

            return cmd.ToString();
        }
        #endregion


        /// <summary>
        /// Two update-then-insert steps: DrillAngle through UpdateCmd and InsertCmd, then
        /// TapRvsTimeSpd through UpdateRvsTimeSpdCmd and InsertThreeCols. Each insert runs only
        /// when its update did not report exactly one row.
        /// </summary>
        private void SaveDrillData()
        {
        
            string cmd = UpdateCmd();

            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) != 1)
            {
                cmd = InsertCmd();
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd);
            }
            

            //Update ReverseTime,ReversSpeed
            cmd = UpdateRvsTimeSpdCmd();
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) != 1)
            {
                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB,
                    "TapRvsTimeSpd",
                    "ToolID", "RevTime", "RevSpd",
                    toolID, ReverseTime.ToString(),
                    ReversSpeed.ToString());
            }

            // The five twins are refreshed here regardless of the row counts returned above.
            SetOriValues();

        }


        #region UpdateCmd
        /// <summary>
        /// Example: K 5, PDD 20, P 1.5 and tool T1 give three lines, "UPDATE [dbo].[DrillAngle]",
        /// "SET [K]='5',[PDD] ='20',[P] ='1.5'" and "WHERE [ID]='T1'"; every value is written as
        /// quoted text.
        /// </summary>
        private string UpdateCmd()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("UPDATE [dbo].[").Append("DrillAngle").AppendLine("]");
            cmd.Append("SET [K]='").Append(K).Append("',");
            cmd.Append("[PDD] ='").Append(PDD).Append("',");
            cmd.Append("[P] ='").Append(P).AppendLine("'");
            cmd.Append("WHERE [ID]='").Append(toolID).Append("'");           
            return cmd.ToString();
        }
        #endregion

        #region InsertCmd
        /// <summary>
        /// Builds a new DrillAngle row with the same four values; SaveDrillData uses it only after
        /// UpdateCmd did not change exactly one row.
        /// </summary>
        private string InsertCmd()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("INSERT INTO [dbo].[").Append("DrillAngle").Append("]");
            cmd.AppendLine("([ID],[K],[PDD],[P])");
            cmd.Append("VALUES('").Append(toolID).Append("','").Append(K).Append("','").Append(PDD).Append("','").Append(P).Append("')");
            return cmd.ToString();
        }
        #endregion


        #region UpdateRvsTimeSpdCmd
        /// <summary>
        /// Same shape as UpdateCmd, but for the TapRvsTimeSpd table and keyed by ToolID rather than
        /// ID.
        /// </summary>
        private string UpdateRvsTimeSpdCmd()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("UPDATE [dbo].[").Append("TapRvsTimeSpd").AppendLine("]");
            cmd.Append("SET [RevTime] ='").Append(ReverseTime).Append("',");
            cmd.Append("[RevSpd] ='").Append(ReversSpeed).AppendLine("'");
            cmd.Append("WHERE [ToolID]='").Append(toolID).Append("'");
            return cmd.ToString();
        }
        #endregion
        #endregion

        #region RvsTimeBoxEx_TextChanged
        private void RvsTimeBoxEx_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // Pattern shared by the decimal boxes: stop when ChkDotTextBoxEx returns true, and
                // stop when the comma check fails. Empty text is ignored so the field keeps its
                // last value; otherwise the text is parsed and the save icon refreshed.
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;


                if (myFunctionModel.ChkCommaInputForDecimal(RvsTimeBoxEx) == false) return;

                if (RvsTimeBoxEx.Text != "")
                {
                    ReverseTime = myConvertor.ToDecimal(RvsTimeBoxEx.Text);
                }
                       
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region ShakeSpdBoxEx_TextChanged
        private void ShakeSpdBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Reverse speed goes through the same checks as the reverse time box.
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;


                if (myFunctionModel.ChkCommaInputForDecimal(ShakeSpdBoxEx) == false) return;

                if (ShakeSpdBoxEx.Text != "")
                {
                    ReversSpeed = myConvertor.ToDecimal(ShakeSpdBoxEx.Text);
                }
                        
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region PBoxEx_TextChanged
        private void PBoxEx_TextChanged(object sender, EventArgs e)
        {

            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;


                if (myFunctionModel.ChkCommaInputForDecimal(PBoxEx) == false) return;


                if (PBoxEx.Text != "")
                {
                    

                    P = myConvertor.ToDecimal(PBoxEx.Text);
                }
                    
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }


        }
        #endregion

        #region QBoxEx_TextChanged
        private void QBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;


                if (myFunctionModel.ChkCommaInputForDecimal(QBoxEx) == false) return;

                if (QBoxEx.Text != "")
                {                   

                    Q = myConvertor.ToDecimal(QBoxEx.Text);
                }
                       
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion

        #region KBoxEx_TextChanged
        private void KBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;


                if (myFunctionModel.ChkCommaInputForDecimal(KBoxEx) == false) return;


                if (KBoxEx.Text != "")
                {

                    // Converted with ToInt16 and stored in the int field K, unlike the decimal
                    // conversions of the other boxes.
                    K = myConvertor.ToInt16(KBoxEx.Text);
                }
                       
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region PDDBoxEx_TextChanged
        private void PDDBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender)) return;


                if (myFunctionModel.ChkCommaInputForDecimal(PDDBoxEx) == false) return;


                if (PDDBoxEx.Text != "")
                {

                    PDD = myConvertor.ToDecimal(PDDBoxEx.Text);
                }
                        
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }  

        }
        #endregion


        #region CheckSmtTlDataMissing
        protected override void CheckSmtTlDataMissing()
        {
            // After the base check, Q and its twin are both reloaded from the tool (cast to Tool
            // when IsBinAssmbly or IsComAssmbly). Any unsaved Q edit is therefore replaced by the
            // tool's value, and Q does not show as changed afterwards.
            base.CheckSmtTlDataMissing();
			if (IsBinAssmbly || IsComAssmbly)
			{
				oriQ = ((Tool)basicTl).Get_Q_Val();
			}
			else
			{
				oriQ = basicTl.Get_Q_Val();
			}
            Q = oriQ;
			myFunctionModel.SetDecimalFormat(QBoxEx, oriQ);
			
            SetSaveNextPicVis();            
        }
        #endregion

        #region RBoxEx_TextChanged
        private void RBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the boxes above, R skips the dot and comma checks; empty text leaves R
                // unchanged.
                if (RBoxEx.Text != "")
                {

                    R = myConvertor.ToDecimal(RBoxEx.Text);
                }
                       
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
		




        #region DrClnHoleSelLab_Click
        private void DrClnHoleSelLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the clean-hole panel; SetPanelVisible hides every other overlay first.
                SetPanelVisible(ShowPanelEnum.CleanHole);
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region ClnHoleCloseLab_Click
        private void ClnHoleCloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                DrClnHolePanel.Visible = false;
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region DrDftCloseLab_Click
        /// <summary>
        /// Each close label hides only its own panel and leaves the others as they are.
        /// </summary>
        private void DrDftCloseLab_Click(object sender, EventArgs e)
        {
            DrDftPanel.Visible = false;
        }
        #endregion

        #region CleanFeedTxtBox_TextChanged
        private void CleanFeedTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {             

                // Like R, the clean feed skips the dot and comma checks; empty text keeps the last
                // ClFeed.
                if (CleanFeedTxtBox.Text != "")
                {
                    ClFeed = myConvertor.ToDecimal(CleanFeedTxtBox.Text);
                }

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
        
        #region DrDftPanel_Click
        private void DrDftPanel_Click(object sender, EventArgs e)
        {
            // Clicking the help panel only clears the message label.
            CleanUpMsg();
        }
        #endregion

        #region NoChipBreakLab_Click
        private void NoChipBreakLab_Click(object sender, EventArgs e)
        {

            SetPanelVisible(ShowPanelEnum.NoChipBreakDrill);
        }
        #endregion

        #region NoChipBrkCloseLab_Click
        private void NoChipBrkCloseLab_Click(object sender, EventArgs e)
        {
            NoChipBreakPanel.Visible = false;
        }
        #endregion

        #region StandDrHoleLab_Click
        private void StandDrHoleLab_Click(object sender, EventArgs e)
        {
            // Routed through SetPanelVisible, whose StandardDrill case leaves every overlay
            // hidden.
            SetPanelVisible(ShowPanelEnum.StandardDrill);
        }
        #endregion
               
        #region SetPanelVisible
        private void SetPanelVisible(ShowPanelEnum panel)
        {

            // Hides all four overlay panels first so that at most one is visible, then the switch
            // shows the chosen one.
            CleanUpMsg();          
            DrDftPanel.Visible = false;
            NoChipBreakPanel.Visible = false;
            DrClnHolePanel.Visible = false;
            aliasCheckPanel.Visible = false;


            MsgLab.Focus();//Let cursor out from TextBoxEx, or value will change when panel open. 


            switch (panel)
            {
                case ShowPanelEnum.StandardDrill:
                    DrDftPanel.Visible = false;
                    NoChipBreakPanel.Visible = false;
                    DrClnHolePanel.Visible = false;                    
                    break;
                case ShowPanelEnum.NoChipBreakDrill:
                    NoChipBreakPanel.Visible = true;                    
                    break;
                case ShowPanelEnum.CleanHole:
                    DrClnHolePanel.Visible = true;
                    break;
                case ShowPanelEnum.Help:
                    DrDftPanel.Visible = true;                   
                    break;
                case ShowPanelEnum.DataMissing:
                    aliasCheckPanel.Visible = true;
                    break;
            }

        }
        #endregion

        #region label1_Click
        private void label1_Click(object sender, EventArgs e)
        {
            
            try
            {
				// Opens help for the "NextVersion" key through myFunctionModel.Help.
				myFunctionModel.Help("NextVersion", this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
        #endregion

        #region ToolTypePic_Click
        protected override void ToolTypePic_Click(object sender, EventArgs e)
        {

            // Bound to both ToolTypePic and DataMissPic: when the alias data are flagged OK the
            // check panel is hidden; otherwise SetPanelVisible shows it.
            if (aliasDataOKFlag)
            {
                aliasCheckPanel.Visible = false;
                return;
            }
            SetPanelVisible(ShowPanelEnum.DataMissing);
        }
        #endregion


        #region enum ShowPanelEnum
        /// <summary>
        /// Chooses which overlay SetPanelVisible shows; StandardDrill shows none.
        /// </summary>
        enum ShowPanelEnum
        {
            StandardDrill, NoChipBreakDrill, CleanHole, Help, DataMissing
            
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds one extended window style bit to whatever the base form requests; the bit
                // applies when the form's window handle is created.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal and only when one exists,
            // then lets the base form dispose its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout: creates this form's boxes, labels and three overlay panels, which share
        /// one position and size (0,473 and 695×295). It wires their handlers, plus the ZmaxBoxEx
        /// and FeedBoxEx clicks and the ToolTypePic and DataMissPic clicks. Children are then
        /// ordered so MsgLab ends on top, and designer texts such as "-1" in KBoxEx are replaced
        /// during load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardDrillFrm));
            this.QBoxEx = new TextBoxEx();
            this.PBoxEx = new TextBoxEx();
            this.RvsTimeBoxEx = new TextBoxEx();
            this.ShakeSpdBoxEx = new TextBoxEx();
            this.KBoxEx = new TextBoxEx();
            this.PDDBoxEx = new TextBoxEx();
            this.RBoxEx = new TextBoxEx();
            this.DrClnHolePanel = new DoubleBufferPanel();
            this.ClnHoleCloseLab = new Label();
            this.CleanFeedTxtBox = new TextBoxEx();
            this.DrDftPanel = new DoubleBufferPanel();
            this.DrDftCloseLab = new Label();
            this.DrClnHoleSelLab = new Label();
            this.NoChipBreakLab = new Label();
            this.NoChipBreakPanel = new DoubleBufferPanel();
            this.NoChipBrkCloseLab = new Label();
            this.StandDrHoleLab = new Label();
            this.label1 = new Label();
            ((ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((ISupportInitialize)(this.NSavepic)).BeginInit();
            ((ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            this.DrClnHolePanel.SuspendLayout();
            this.DrDftPanel.SuspendLayout();
            this.NoChipBreakPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZmaxBoxEx
            // 
            this.ZmaxBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImage = ((Image)(resources.GetObject("NSavepic.BackgroundImage")));
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.Click += new EventHandler(this.ToolTypePic_Click);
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
            this.DataMissPic.Click += new EventHandler(this.ToolTypePic_Click);
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = Color.Yellow;
            // 
            // QBoxEx
            // 
            this.QBoxEx.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.QBoxEx.Location = new Point(587, 324);
            this.QBoxEx.Name = "QBoxEx";
            this.QBoxEx.Size = new Size(61, 24);
            this.QBoxEx.TabIndex = 1;
            this.QBoxEx.Text = "0";
            this.QBoxEx.TextAlign = HorizontalAlignment.Center;
            this.QBoxEx.TextChanged += new EventHandler(this.QBoxEx_TextChanged);
            this.QBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // PBoxEx
            // 
            this.PBoxEx.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.PBoxEx.Location = new Point(686, 324);
            this.PBoxEx.Name = "PBoxEx";
            this.PBoxEx.Size = new Size(58, 24);
            this.PBoxEx.TabIndex = 227;
            this.PBoxEx.Text = "0";
            this.PBoxEx.TextAlign = HorizontalAlignment.Center;
            this.PBoxEx.TextChanged += new EventHandler(this.PBoxEx_TextChanged);
            this.PBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // RvsTimeBoxEx
            // 
            this.RvsTimeBoxEx.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RvsTimeBoxEx.Location = new Point(556, 237);
            this.RvsTimeBoxEx.Name = "RvsTimeBoxEx";
            this.RvsTimeBoxEx.Size = new Size(61, 24);
            this.RvsTimeBoxEx.TabIndex = 228;
            this.RvsTimeBoxEx.Text = "0";
            this.RvsTimeBoxEx.TextAlign = HorizontalAlignment.Center;
            this.RvsTimeBoxEx.TextChanged += new EventHandler(this.RvsTimeBoxEx_TextChanged);
            this.RvsTimeBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // ShakeSpdBoxEx
            // 
            this.ShakeSpdBoxEx.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ShakeSpdBoxEx.Location = new Point(642, 237);
            this.ShakeSpdBoxEx.Name = "ShakeSpdBoxEx";
            this.ShakeSpdBoxEx.Size = new Size(61, 24);
            this.ShakeSpdBoxEx.TabIndex = 229;
            this.ShakeSpdBoxEx.Text = "0";
            this.ShakeSpdBoxEx.TextAlign = HorizontalAlignment.Center;
            this.ShakeSpdBoxEx.TextChanged += new EventHandler(this.ShakeSpdBoxEx_TextChanged);
            this.ShakeSpdBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // KBoxEx
            // 
            this.KBoxEx.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KBoxEx.Location = new Point(551, 541);
            this.KBoxEx.Name = "KBoxEx";
            this.KBoxEx.Size = new Size(111, 31);
            this.KBoxEx.TabIndex = 224;
            this.KBoxEx.Text = "-1";
            this.KBoxEx.TextAlign = HorizontalAlignment.Center;
            this.KBoxEx.TextChanged += new EventHandler(this.KBoxEx_TextChanged);
            this.KBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // PDDBoxEx
            // 
            this.PDDBoxEx.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.PDDBoxEx.Location = new Point(551, 607);
            this.PDDBoxEx.Name = "PDDBoxEx";
            this.PDDBoxEx.Size = new Size(111, 31);
            this.PDDBoxEx.TabIndex = 225;
            this.PDDBoxEx.Text = "-1.0";
            this.PDDBoxEx.TextAlign = HorizontalAlignment.Center;
            this.PDDBoxEx.TextChanged += new EventHandler(this.PDDBoxEx_TextChanged);
            this.PDDBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // RBoxEx
            // 
            this.RBoxEx.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBoxEx.Location = new Point(552, 671);
            this.RBoxEx.Name = "RBoxEx";
            this.RBoxEx.Size = new Size(109, 31);
            this.RBoxEx.TabIndex = 258;
            this.RBoxEx.TextAlign = HorizontalAlignment.Center;
            this.RBoxEx.TextChanged += new EventHandler(this.RBoxEx_TextChanged);
            this.RBoxEx.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // DrClnHolePanel
            // 
            this.DrClnHolePanel.BackgroundImageLayout = ImageLayout.Center;
            this.DrClnHolePanel.Controls.Add(this.ClnHoleCloseLab);
            this.DrClnHolePanel.Controls.Add(this.CleanFeedTxtBox);
            this.DrClnHolePanel.Location = new Point(0, 473);
            this.DrClnHolePanel.Name = "DrClnHolePanel";
            this.DrClnHolePanel.Size = new Size(695, 295);
            this.DrClnHolePanel.TabIndex = 259;
            this.DrClnHolePanel.Visible = false;
            // 
            // ClnHoleCloseLab
            // 
            this.ClnHoleCloseLab.BackColor = Color.Transparent;
            this.ClnHoleCloseLab.Cursor = Cursors.Hand;
            this.ClnHoleCloseLab.Location = new Point(9, 28);
            this.ClnHoleCloseLab.Name = "ClnHoleCloseLab";
            this.ClnHoleCloseLab.Size = new Size(57, 71);
            this.ClnHoleCloseLab.TabIndex = 227;
            this.ClnHoleCloseLab.Click += new EventHandler(this.ClnHoleCloseLab_Click);
            // 
            // CleanFeedTxtBox
            // 
            this.CleanFeedTxtBox.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CleanFeedTxtBox.Location = new Point(552, 199);
            this.CleanFeedTxtBox.Name = "CleanFeedTxtBox";
            this.CleanFeedTxtBox.Size = new Size(109, 29);
            this.CleanFeedTxtBox.TabIndex = 225;
            this.CleanFeedTxtBox.Text = "0";
            this.CleanFeedTxtBox.TextAlign = HorizontalAlignment.Center;
            this.CleanFeedTxtBox.TextChanged += new EventHandler(this.CleanFeedTxtBox_TextChanged);
            this.CleanFeedTxtBox.Click += new EventHandler(this.MyTextBoxEx_Click);
            // 
            // DrDftPanel
            // 
            this.DrDftPanel.BackgroundImageLayout = ImageLayout.Center;
            this.DrDftPanel.Controls.Add(this.DrDftCloseLab);
            this.DrDftPanel.Location = new Point(0, 473);
            this.DrDftPanel.Name = "DrDftPanel";
            this.DrDftPanel.Size = new Size(695, 295);
            this.DrDftPanel.TabIndex = 260;
            this.DrDftPanel.Click += new EventHandler(this.DrDftPanel_Click);
            // 
            // DrDftCloseLab
            // 
            this.DrDftCloseLab.BackColor = Color.Transparent;
            this.DrDftCloseLab.Cursor = Cursors.Hand;
            this.DrDftCloseLab.Location = new Point(9, 28);
            this.DrDftCloseLab.Name = "DrDftCloseLab";
            this.DrDftCloseLab.Size = new Size(57, 71);
            this.DrDftCloseLab.TabIndex = 228;
            this.DrDftCloseLab.Click += new EventHandler(this.DrDftCloseLab_Click);
            // 
            // DrClnHoleSelLab
            // 
            this.DrClnHoleSelLab.BackColor = Color.Transparent;
            this.DrClnHoleSelLab.Cursor = Cursors.Hand;
            this.DrClnHoleSelLab.Location = new Point(83, 332);
            this.DrClnHoleSelLab.Name = "DrClnHoleSelLab";
            this.DrClnHoleSelLab.Size = new Size(302, 52);
            this.DrClnHoleSelLab.TabIndex = 261;
            this.DrClnHoleSelLab.Click += new EventHandler(this.DrClnHoleSelLab_Click);
            // 
            // NoChipBreakLab
            // 
            this.NoChipBreakLab.BackColor = Color.Transparent;
            this.NoChipBreakLab.Cursor = Cursors.Hand;
            this.NoChipBreakLab.Location = new Point(83, 274);
            this.NoChipBreakLab.Name = "NoChipBreakLab";
            this.NoChipBreakLab.Size = new Size(302, 52);
            this.NoChipBreakLab.TabIndex = 262;
            this.NoChipBreakLab.Click += new EventHandler(this.NoChipBreakLab_Click);
            // 
            // NoChipBreakPanel
            // 
            this.NoChipBreakPanel.BackgroundImageLayout = ImageLayout.Center;
            this.NoChipBreakPanel.Controls.Add(this.NoChipBrkCloseLab);
            this.NoChipBreakPanel.Location = new Point(0, 473);
            this.NoChipBreakPanel.Name = "NoChipBreakPanel";
            this.NoChipBreakPanel.Size = new Size(695, 295);
            this.NoChipBreakPanel.TabIndex = 263;
            // 
            // NoChipBrkCloseLab
            // 
            this.NoChipBrkCloseLab.BackColor = Color.Transparent;
            this.NoChipBrkCloseLab.Cursor = Cursors.Hand;
            this.NoChipBrkCloseLab.Location = new Point(9, 28);
            this.NoChipBrkCloseLab.Name = "NoChipBrkCloseLab";
            this.NoChipBrkCloseLab.Size = new Size(57, 71);
            this.NoChipBrkCloseLab.TabIndex = 228;
            this.NoChipBrkCloseLab.Click += new EventHandler(this.NoChipBrkCloseLab_Click);
            // 
            // StandDrHoleLab
            // 
            this.StandDrHoleLab.BackColor = Color.Transparent;
            this.StandDrHoleLab.Cursor = Cursors.Hand;
            this.StandDrHoleLab.Location = new Point(83, 218);
            this.StandDrHoleLab.Name = "StandDrHoleLab";
            this.StandDrHoleLab.Size = new Size(302, 52);
            this.StandDrHoleLab.TabIndex = 264;
            this.StandDrHoleLab.Click += new EventHandler(this.StandDrHoleLab_Click);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Location = new Point(943, 477);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 131);
            this.label1.TabIndex = 274;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // StandardDrillFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DrClnHolePanel);
            this.Controls.Add(this.StandDrHoleLab);
            this.Controls.Add(this.NoChipBreakPanel);
            this.Controls.Add(this.NoChipBreakLab);
            this.Controls.Add(this.DrClnHoleSelLab);
            this.Controls.Add(this.ShakeSpdBoxEx);
            this.Controls.Add(this.RvsTimeBoxEx);
            this.Controls.Add(this.PBoxEx);
            this.Controls.Add(this.QBoxEx);
            this.Controls.Add(this.DrDftPanel);
            this.Controls.Add(this.KBoxEx);
            this.Controls.Add(this.PDDBoxEx);
            this.Controls.Add(this.RBoxEx);
            this.Name = "StandardDrillFrm";
            this.Text = "StandardDrillFrm";
            this.Load += new EventHandler(this.StandardDrillFrm_Load);
            this.DoubleClick += new EventHandler(this.StandardDrillFrm_DoubleClick);
            this.Click += new EventHandler(this.StandardDrillFrm_Click);
            this.MouseMove += new MouseEventHandler(this.StandardDrillFrm_MouseMove);
            this.Controls.SetChildIndex(this.RBoxEx, 0);
            this.Controls.SetChildIndex(this.PDDBoxEx, 0);
            this.Controls.SetChildIndex(this.KBoxEx, 0);
            this.Controls.SetChildIndex(this.DrDftPanel, 0);
            this.Controls.SetChildIndex(this.QBoxEx, 0);
            this.Controls.SetChildIndex(this.PBoxEx, 0);
            this.Controls.SetChildIndex(this.RvsTimeBoxEx, 0);
            this.Controls.SetChildIndex(this.ShakeSpdBoxEx, 0);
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
            this.Controls.SetChildIndex(this.DrClnHoleSelLab, 0);
            this.Controls.SetChildIndex(this.NoChipBreakLab, 0);
            this.Controls.SetChildIndex(this.NoChipBreakPanel, 0);
            this.Controls.SetChildIndex(this.StandDrHoleLab, 0);
            this.Controls.SetChildIndex(this.DrClnHolePanel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((ISupportInitialize)(this.NSavepic)).EndInit();
            ((ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((ISupportInitialize)(this.saveNextPic)).EndInit();
            ((ISupportInitialize)(this.DataMissPic)).EndInit();
            this.aliasCheckPanel.ResumeLayout(false);
            this.DrClnHolePanel.ResumeLayout(false);
            this.DrClnHolePanel.PerformLayout();
            this.DrDftPanel.ResumeLayout(false);
            this.NoChipBreakPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }


    
}
