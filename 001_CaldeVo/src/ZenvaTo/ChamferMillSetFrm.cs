/*
 * Edits the settings of one chamfer-mill tool, identified by the inherited toolID, on top of the
 * shared tool-settings form. On load it reads a clearance value, a climb or up-milling choice and
 * three GO/LO/RO values from the database into paired old/new fields. Each edit updates the new
 * field, and UpdateSavePic compares old with new to show or hide the save marker. Saving writes
 * the changed values with an update-then-insert pattern and logs an event. RO is not typed in: it
 * is worked out from LO and the tool's DXF profile and shown in a label.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms; 
using System.IO;
using CaldeVo.Common;
#endregion

namespace CaldeVo.ZenvaTo
{
    public class ChamferMillSetFrm : SmtTlSetBaseFrm
    {
        /******************** User Designer *********************/
        #region Members
        private System.ComponentModel.IContainer components;
        private CaldeVo.Common.TextBoxEx LOBoxEx;
        private CaldeVo.Common.TextBoxEx TclTxtBoxEx;
        private DoubleBufferPanel SelPanel;
        private CaldeVo.Common.TextBoxEx OverLapBoxEx;
        private System.Windows.Forms.Label LinearLab;
        private System.Windows.Forms.Label HoleLab;
        private System.Windows.Forms.Label CircuLab;
        private System.Windows.Forms.Label UpMillLabel1;
        private System.Windows.Forms.Label ClimbMillLabel1;
        private DoubleBufferPanel ChamfHolePanel;
        private CaldeVo.Common.TextBoxEx CutPercentBoxEx;
        private System.Windows.Forms.Label label1;
        private DoubleBufferPanel HelpPanel;
        private System.Windows.Forms.Label HelpCloseLab;
        private System.Windows.Forms.Label ROLab;
        private OnOffButton.OnOffButton ClimbMillOnOffBttn;
        private System.Windows.Forms.Label label2;

        #endregion
        /********************************************************/

        #region User defined variable
        decimal oldTcl = 0;
        /// <summary>
        /// Each old/new pair holds the value last loaded or saved and the value now being edited.
        /// UpdateSavePic compares each pair, so every load or save must set both sides to the same
        /// value.
        /// </summary>
        decimal newTcl = 0;
        decimal oldLO = 0;
        decimal newLO = 0;
        int oldGO = 0;
        int newGO = 0;
        #endregion


        #region Construcors

        /// <summary>
        /// for chamfer mill zenvato
        /// </summary>
        /// <param name="tool"></param>
        public ChamferMillSetFrm(Tool tool, bool FromRoutine)
            : base(tool, FromRoutine)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Same setup as the Tool overload, with the form's data taken from a BinTool instead.
        /// </summary>
        public ChamferMillSetFrm(BinTool binTl, bool FromRoutine)
            : base(binTl, FromRoutine)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Same setup again, with the form's data taken from a CMTool.
        /// </summary>
        public ChamferMillSetFrm(CMTool comTl, bool FromRoutine)
            : base(comTl, FromRoutine)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region CreateParams

        /// <summary>
        /// Selects which overlay SetPanelVisible shows. Liner and Circle both use SelPanel and
        /// differ only in its background image and whether the GO box is visible.
        /// </summary>
        private enum ShowPanelEnum
        {
            Help,            
            DataMissing,
            Liner,           
            Hole,            
            Circle           
        }

        /// <summary>
        /// Copies the base creation parameters each time the window handle is created and ORs one
        /// extra extended-style flag into them, keeping whatever the base class set.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams ret = base.CreateParams;
                ret.ExStyle |= 0x02000000;
                return ret;
            }
        }     
        #endregion

        #region PanelHide/show

        /// <summary>
        /// Loads the form and panel backgrounds from paths relative to the working directory. A
        /// missing file does not stop the form; the exception text is shown in MsgLab.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-Msi.jpg");
                this.ChamfHolePanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MsiHole.jpg");
                this.HelpPanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MsiDefault.jpg");               
            }
            catch(Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        #endregion

        #region Load

        private void ChamferMillSetFrm_Load(object sender, System.EventArgs e)
        {
            try
            {

                // Without a basic tool there is nothing to read. The finally block still sets the
                // backgrounds.
                if (this.basicTl == null)
                {
                    return;
                }
                MsgLab.BringToFront();
                // The order matters: the data-missing check, then clearance and climb, then
                // GO/LO/RO. The feed box gets focus last so typing starts there.
                CheckSmtTlDataMissing();
                ShowTclClimbValue();
                GetGOLOROValue();
                myTxtBox = FeedBoxEx;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch(Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
            finally
            {
                SetBackGround();
            }
        }

        /// <summary>
        /// Sets each new field before writing its text box. Writing the text raises the box's
        /// TextChanged handler, which parses the same value, so the form does not show as changed.
        /// </summary>
        private void GetGOLOROValue()
        {
            decimal oldRO;
            SQLFunctions.GetGOLOROValue(out oldGO, out oldLO, out oldRO, toolID);
            this.newGO = this.oldGO;
            this.OverLapBoxEx.Text = oldGO.ToString();
            this.newLO = this.oldLO;
            this.LOBoxEx.Text = oldLO.ToString();
            // Set after LOBoxEx.Text on purpose. The LO TextChanged handler may already have
            // recalculated RO from the profile, and this line puts the stored RO back on display.
            this.ROLab.Text = myConvertor.ToString(oldRO);
        }

        private void ShowTclClimbValue()
        {
            string climbValue;
            // climbValue is compared against the enum names, so the database must hold exactly
            // "Climb" or "Standard". Any other text hides the on/off button.
            SQLFunctions.GetTclClimbVal(out oldTcl, out climbValue, toolID);
            newTcl = oldTcl;
            this.TclTxtBoxEx.Text = oldTcl.ToString();
            if (climbValue.Equals(MillTypeEnum.Climb.ToString()))
            {
                SetClimMillLoc();
            }
            else if (climbValue == MillTypeEnum.Standard.ToString())
            {
                SetUpMillLoc();
            }
            else
            {
                this.ClimbMillOnOffBttn.Visible = false;
            }

            // A clearance of zero is handed to SaveDefaultTcl, but the box still shows the zero
            // that was read. A nonzero value just keeps the old and new values equal.
            if (newTcl == 0)
            {
                basicTl.SaveDefaultTcl(this.toolID);
            }
            else
            {
                oldTcl = newTcl;
            }
            this.TclTxtBoxEx.Text = newTcl.ToString();
        }

        /// <summary>
        /// Puts the on/off indicator over the up-milling label, at x 553, next to its label at 552.
        /// </summary>
        private void SetUpMillLoc()
        {
            this.ClimbMillOnOffBttn.Visible = true;
            this.ClimbMillOnOffBttn.Location = new Point(553, 307);
        }

        /// <summary>
        /// Puts the indicator over the climb-milling label, at x 756, to the right of that label's
        /// x of 680.
        /// </summary>
        private void SetClimMillLoc()
        {
            this.ClimbMillOnOffBttn.Visible = true;
            this.ClimbMillOnOffBttn.Location = new Point(756, 307);
        }
        #endregion

        #region Click

        #region MyTextBoxEx Click

        /// <summary>
        /// Shared click handler for every editable box. It clears the message line and makes the
        /// clicked box the active edit target.
        /// </summary>
        private void MyTextBoxEx_Click(object sender, System.EventArgs e)
        {
            try
            {
                 MsgLab.Text = string.Empty;                
                TextBoxEx tbx = sender as TextBoxEx;
                this.SetEditTxtBoxFn(tbx);

            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }     
        #endregion

        #region Set Edit Text Box        

        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            // Passes the clicked box along with each of ZmaxBoxEx, FeedBoxEx and TclTxtBoxEx
            // before the active box changes. ZeroToEmpty then runs on the newly active box.
            myFunctionModel.SetZeroIfEmpty(tbx, ZmaxBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, FeedBoxEx);
            myFunctionModel.SetZeroIfEmpty(tbx, TclTxtBoxEx);

            this.myTxtBox = tbx;
            this.myTxtBox.Focus();
            this.editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);
        }
        #endregion

        #region Save(Clck)

        #region Save Tcl


        /// <summary>
        /// Writes only when the clearance changed. If the update does not hit exactly one row, a
        /// new TlClearance row is inserted.
        /// </summary>
        private void SaveTcl()
        {
            if (oldTcl != newTcl)
            {         
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TlClearance", "Tcl", newTcl.ToString(), "ToolID", toolID)) != 1)
                {                    
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TlClearance", "ToolID", "Tcl", toolID, newTcl.ToString());
                }
                this.basicTl.SaveLastUserHandleTl();
                string eCont = "Update tool [" + this.toolID + @"] clearance value from [" + oldTcl + @"] to [" + newTcl + @"]";
                myFunctionModel.SaveEventLog(eCont, "");
                // Reloads clearance and climb from the database, so oldTcl and newTcl become equal
                // again and the save marker can reappear.
                ShowTclClimbValue();
                myFunctionModel.SetCursorToEnd(TclTxtBoxEx);
            }
        }
        #endregion  

        #region SaveSMT

        /// <summary>
        /// 保存一个工具的所有值
        /// </summary>
        private void Save()
        {
            // Clearance is saved first, then GO/LO/RO, and the marker is refreshed last so it
            // reflects both writes.
            SaveTcl();
            SaveGOLOROValue();
            UpdateSavePic();            
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an UPDATE for the tool's ChamfMillData row. newGO and newLO are numbers appended
        /// directly; RO is the label text, escaped through SqlQuote.
        /// </summary>
        private string CmdUpdateGOLORO()
        {
            System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
            strBldr.Append(@"UPDATE [dbo].[");
            strBldr.Append("ChamfMillData");
            strBldr.Append(@"] SET [OverLap] = '");
            strBldr.Append(newGO);
            strBldr.Append(@"', [LO] = '");
            strBldr.Append(newLO);
            strBldr.Append(@"',[RO] = '");
            strBldr.Append(SqlQuote(this.ROLab.Text));
            strBldr.Append(@"' WHERE [ToolID] = '");
            strBldr.Append(SqlQuote(toolID));
            strBldr.Append(@"'");
            return (strBldr.ToString());
        }
        /// <summary>
        /// Builds the INSERT used when no ChamfMillData row exists yet. Its columns match those
        /// written by CmdUpdateGOLORO.
        /// </summary>
        private string CmdInsertGOLORO()
        {
            System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
            strBldr.Append(@"INSERT INTO [dbo].[");
            strBldr.Append("ChamfMillData");
            strBldr.Append(@"] ([ToolID],[OverLap],[LO],[RO]) VALUES('");
            strBldr.Append(SqlQuote(toolID));
            strBldr.Append(@"','");
            strBldr.Append(newGO);
            strBldr.Append(@"','");
            strBldr.Append(newLO);
            strBldr.Append(@"','");
            strBldr.Append(SqlQuote(this.ROLab.Text));
            strBldr.Append(@"')");
            return (strBldr.ToString());
        }

        private void SaveGOLOROValue()
        {
            // Tries the update first and falls back to an insert when the update does not affect
            // exactly one row. The event log and SaveLastUserHandleTl run only after a successful
            // insert.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdUpdateGOLORO()) != 1)
            {
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdInsertGOLORO()) == 1)
                {
                    this.basicTl.SaveLastUserHandleTl();                      
                    string eCont = "Save tool [" + this.toolID + @"] values: [GO]= " + newGO+", [LO]=" + newLO;
                    myFunctionModel.SaveEventLog(eCont, "");
                }
            }                
            // The old values are set to the new ones whether or not either statement succeeded, so
            // the form then counts GO and LO as saved.
            oldGO=newGO;
            oldLO=newLO;    
        }
        #endregion

        #endregion

        #region Click Event

        /// <summary>
        /// 设置工具参数窗口-鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChamferMillSetFrm_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The position is read from the mouse arguments and matched against the base
                // class's hit rectangles, not against child controls.
                MouseEventArgs me = e as MouseEventArgs;
                int mx = me.X;
                int my = me.Y;

                if (RectArray[(int)RectIndex.Sav].IsInside(mx, my))
                {
                    // A visible NSavepic means no pending change, so clicking Save does nothing in
                    // that case.
                    if (this.NSavepic.Visible == false)
                    {
                        Save();
                        UpdateSavePic();
                        CheckSmtTlDataMissing();
                    }
                }                
                else if (RectArray[(int)RectIndex.Help].IsInside(mx, my))
                {
                    this.SetPanelVisible(ShowPanelEnum.Help);
                }
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        private void ChamferMillSetFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int mx = e.X;
                int my = e.Y;
                // Shows a hand cursor over any active hit rectangle of the base form and an arrow
                // everywhere else.
                if ((IsActiveRectBase(mx, my) == true))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }


        private void ChamferMillSetFrm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int mx;
                int my;
                myFunctionModel.GetCursoXY(out mx, out my, e, MsgLab);


                // A double-click on an active rectangle is ignored. Anywhere else it minimizes the
                // form.
                if ((IsActiveRectBase(mx, my) == true))
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        #endregion

        #region TextChanged

        private void TclTxtBoxEx_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // If the comma check fails, the handler stops before updating newTcl or the save
                // marker.
                if (myFunctionModel.ChkCommaInputForDecimal(this.TclTxtBoxEx) == false)
                {
                    return;
                }
                try
                {
                    // An empty box leaves newTcl unchanged. A value that fails to convert has its
                    // last character removed, which raises this handler again with the shorter
                    // text.
                    if (TclTxtBoxEx.Text != "")
                    {
                        this.newTcl = myConvertor.ToDecimal(this.TclTxtBoxEx.Text);
                    }
                }
                catch
                {
                    string strTxt = TclTxtBoxEx.Text;
                    TclTxtBoxEx.Text = strTxt.Substring(0, (strTxt.Length - 1));
                    myFunctionModel.SetCursorToEnd(TclTxtBoxEx);
                }

                this.UpdateSavePic();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        #region Update Save Pic

        /// <summary>
        /// The marker is hidden whenever the base inputs or any old/new pair differ, and shown only
        /// when everything matches its loaded or saved value.
        /// </summary>
        protected override void UpdateSavePic()
        {
            if (chkBaseFormInputChanged() || oldTcl != newTcl || oldGO != newGO || oldLO != newLO)
            {
                this.NSavepic.Visible = false;
                return;
            }
            this.NSavepic.Visible = true;
        }
        #endregion

        #endregion

        #region Click

        #region 选择窗口1 直线

        private void LinearLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SetPanelVisible(ShowPanelEnum.Liner);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }


        #region SetPanelVisible

        /// <summary>
        /// Hides all four overlay panels first, so at most one is ever visible. Focus then moves to
        /// MsgLab so it is not left in a box that was just hidden.
        /// </summary>
        private void SetPanelVisible(ShowPanelEnum panel)
        {
            CleanUpMsg();
            SelPanel.Visible = false;
            ChamfHolePanel.Visible = false;
            HelpPanel.Visible = false;
            aliasCheckPanel.Visible = false;
            MsgLab.Focus();
            switch (panel)
            {                
                // The circle view shows the GO box; the linear view below hides it. Both load
                // their own image into SelPanel.
                case ShowPanelEnum.Circle:
                    SelPanel.Visible = true;
                    this.OverLapBoxEx.Visible = true;                   
                    SelPanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MsiOuCir.jpg");
                    break;
                case ShowPanelEnum.DataMissing:
                    aliasCheckPanel.Visible = true;
                    break;
                case ShowPanelEnum.Help:
                    HelpPanel.Visible = true;
                    break;
                case ShowPanelEnum.Hole:
                    ChamfHolePanel.Visible = true;
                    break;
                case ShowPanelEnum.Liner:
                    SelPanel.Visible = true;
                    this.OverLapBoxEx.Visible = false;                   
                    SelPanel.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-MsiOuLin.jpg");
                    break;
                default:
                    break;
            }
        }

        #endregion

        #endregion

        #region 选择窗口2 孔
        private void HoleLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SetPanelVisible(ShowPanelEnum.Hole);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        #endregion

        #region 选择窗口3 圆

        private void CircuLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SetPanelVisible(ShowPanelEnum.Circle);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        #endregion

        #endregion

        #region 选择窗口1的文本框

        /// <summary>
        /// Parses LO and then always recomputes RO from the tool profile. If the profile file is
        /// missing, the exception reaches the outer catch and the save marker is not refreshed.
        /// </summary>
        private void LOBoxEx_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkCommaInputForDecimal(this.LOBoxEx) == false)
                {
                    return;
                }
                try
                {
                    if (LOBoxEx.Text != "")
                    {
                        newLO = myConvertor.ToDecimal(this.LOBoxEx.Text);
                    }
                }
                catch (Exception ee)
                {
                    MsgLab.Text = ee.Message;
                    string strTxt = LOBoxEx.Text;
                    LOBoxEx.Text = strTxt.Substring(0, (strTxt.Length - 1));
                    myFunctionModel.SetCursorToEnd(LOBoxEx);
                }
                this.ROLab.Text = GetChamferROFromProfile(this.toolID, newLO).ToString(myStaticVar.MyFormat);

                this.UpdateSavePic();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        /// <summary>
        /// Reads the DXF file named after the tool under a fixed profile folder. It takes the last
        /// three points after RestoreHdPointData and returns 0 if there are fewer than three points
        /// or no sloped segment.
        /// </summary>
        public static decimal GetChamferROFromProfile(string profName, decimal LO)
        {
            decimal chamferRO = 0;
            DXFParser dxf = new DXFParser();          
            string profFullName = @"C:\SAM\Profile\Tool\" + profName + ".DXF";
            if (File.Exists(profFullName))
            {
                dxf.AllMsdPointList.Clear();
                dxf.ReadFromFile(profFullName);
                dxf.RestoreHdPointData(-9e-05f);
                int ptsSz = dxf.AllMsdPointList.Count;
                if (ptsSz > 2)
                {
                    ProfilePoint pt3 = (ProfilePoint)dxf.AllMsdPointList[ptsSz-1];
                    ProfilePoint pt2 = (ProfilePoint)dxf.AllMsdPointList[ptsSz-2];
                    ProfilePoint pt1 = (ProfilePoint)dxf.AllMsdPointList[ptsSz-3];

                    // Uses the last segment if it is sloped, meaning both X and Y change;
                    // otherwise it uses the segment before it. For example, pt3 (2,0), pt2 (5,3)
                    // and LO 1 give 2 + |1*3/3| = 3.
                    if (pt3.pt.X != pt2.pt.X && pt3.pt.Y != pt2.pt.Y)
                    {                        
                        chamferRO = Math.Abs((decimal)pt3.pt.X) + Math.Abs(LO * ((decimal)pt2.pt.X - (decimal)pt3.pt.X) / ((decimal)pt2.pt.Y - (decimal)pt3.pt.Y));
                    }
                    else if (pt2.pt.X != pt1.pt.X && pt2.pt.Y != pt1.pt.Y)
                    {
                        chamferRO = Math.Abs((decimal)pt2.pt.X) + Math.Abs(LO * ((decimal)pt1.pt.X - (decimal)pt2.pt.X) / ((decimal)pt1.pt.Y - (decimal)pt2.pt.Y));
                    }
                }
            }
            else
            {
                // A missing profile is reported as an exception, not as a zero RO.
                throw new Exception("The tool profile doesn't exist!");
            }
            return chamferRO;
        }
        #endregion

        #region 选择窗口3的文本框

        private void OverLapBoxEx_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkCommaInputForDecimal(this.OverLapBoxEx) == false)
                {
                    return;
                }
                try
                {
                    if (OverLapBoxEx.Text != "")
                    {
                        // GO is parsed as a 16-bit integer. A value such as 181 or -1 restores
                        // newGO to oldGO and clears the box; the clearing raises this handler
                        // again with empty text, which skips parsing.
                        newGO = myConvertor.ToInt16(OverLapBoxEx.Text);
                        if (newGO > 180 || newGO < 0)
                        {
                            newGO = oldGO;
                            this.OverLapBoxEx.Text = "";
                            MsgLab.Text = "GO should be between 0 and 180!";
                        }
                    }
                }
                catch
                {
                    string strTxt = OverLapBoxEx.Text;
                    OverLapBoxEx.Text = strTxt.Substring(0, (strTxt.Length - 1));
                    myFunctionModel.SetCursorToEnd(OverLapBoxEx);
                }

                this.UpdateSavePic();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        #endregion

        #region 顺铣/逆铣方式

        /// <summary>
        /// Saves climb milling straight away through the base tool, without waiting for the Save
        /// click, moves the indicator and rechecks for missing data.
        /// </summary>
        private void ClimbMillLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                this.basicTl.SaveClimbStandard(MillTypeEnum.Climb.ToString(), this.toolID);
                SetClimMillLoc();
                MsgLab.Text = "Saved!";
                CheckSmtTlDataMissing();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        /// <summary>
        /// The up-milling counterpart: it saves Standard immediately and moves the indicator to the
        /// up-milling label.
        /// </summary>
        private void UpMillLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                this.basicTl.SaveClimbStandard(MillTypeEnum.Standard.ToString(), this.toolID);
                SetUpMillLoc();
                MsgLab.Text = "Saved!";
                CheckSmtTlDataMissing();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        #endregion

        #region 关闭帮助窗口

        private void HelpCloseLab_Click(object sender, System.EventArgs e)
        {
            this.HelpPanel.Visible = false;
        }
        #endregion

        #region 设计

        /// <summary>
        /// Opens help under the topic key "NextVersion" for this form.
        /// </summary>
        private void label2_Click(object sender, System.EventArgs e)
        {
            try
            {
                myFunctionModel.Help("NextVersion", this);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        #endregion

        #region 显示分类对照窗口

        /// <summary>
        /// Acts as a toggle. When the alias data is complete, the check panel is hidden; otherwise
        /// the data-missing panel is shown through SetPanelVisible, which hides the other overlays.
        /// </summary>
        protected override void ToolTypePic_Click(object sender, System.EventArgs e)
        {
            if (aliasDataOKFlag)
            {
                this.aliasCheckPanel.Visible = false;
            }
            else
            {
                this.SetPanelVisible(ShowPanelEnum.DataMissing);
            }
        }
        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer component container when disposing, then lets the base form
        /// dispose its own members.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LOBoxEx = new CaldeVo.Common.TextBoxEx();
            this.TclTxtBoxEx = new CaldeVo.Common.TextBoxEx();
            this.SelPanel = new CaldeVo.DoubleBufferPanel();
            this.ROLab = new System.Windows.Forms.Label();
            this.OverLapBoxEx = new CaldeVo.Common.TextBoxEx();
            this.LinearLab = new System.Windows.Forms.Label();
            this.HoleLab = new System.Windows.Forms.Label();
            this.CircuLab = new System.Windows.Forms.Label();
            this.UpMillLabel1 = new System.Windows.Forms.Label();
            this.ClimbMillLabel1 = new System.Windows.Forms.Label();
            this.ChamfHolePanel = new CaldeVo.DoubleBufferPanel();
            this.CutPercentBoxEx = new CaldeVo.Common.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.HelpPanel = new CaldeVo.DoubleBufferPanel();
            this.HelpCloseLab = new System.Windows.Forms.Label();
            this.ClimbMillOnOffBttn = new OnOffButton.OnOffButton();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            this.SelPanel.SuspendLayout();
            this.ChamfHolePanel.SuspendLayout();
            this.HelpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZmaxBoxEx
            // 
            this.ZmaxBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // FeedBoxEx
            // 
            this.FeedBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // DataMissPic
            // 
            this.DataMissPic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // LOBoxEx
            // 
            this.LOBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LOBoxEx.Location = new System.Drawing.Point(483, 31);
            this.LOBoxEx.Name = "LOBoxEx";
            this.LOBoxEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LOBoxEx.Size = new System.Drawing.Size(63, 21);
            this.LOBoxEx.TabIndex = 230;
            this.LOBoxEx.Text = "0";
            this.LOBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LOBoxEx.TextChanged += new System.EventHandler(this.LOBoxEx_TextChanged);
            this.LOBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // TclTxtBoxEx
            // 
            this.TclTxtBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TclTxtBoxEx.Location = new System.Drawing.Point(241, 31);
            this.TclTxtBoxEx.Name = "TclTxtBoxEx";
            this.TclTxtBoxEx.Size = new System.Drawing.Size(80, 21);
            this.TclTxtBoxEx.TabIndex = 232;
            this.TclTxtBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TclTxtBoxEx.TextChanged += new System.EventHandler(this.TclTxtBoxEx_TextChanged);
            this.TclTxtBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // SelPanel
            // 
            this.SelPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SelPanel.Controls.Add(this.ROLab);
            this.SelPanel.Controls.Add(this.OverLapBoxEx);
            this.SelPanel.Controls.Add(this.TclTxtBoxEx);
            this.SelPanel.Controls.Add(this.LOBoxEx);
            this.SelPanel.Location = new System.Drawing.Point(0, 473);
            this.SelPanel.Name = "SelPanel";
            this.SelPanel.Size = new System.Drawing.Size(722, 295);
            this.SelPanel.TabIndex = 233;
            this.SelPanel.Visible = false;
            // 
            // ROLab
            // 
            this.ROLab.BackColor = System.Drawing.Color.Transparent;
            this.ROLab.Location = new System.Drawing.Point(577, 31);
            this.ROLab.Name = "ROLab";
            this.ROLab.Size = new System.Drawing.Size(58, 21);
            this.ROLab.TabIndex = 234;
            this.ROLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OverLapBoxEx
            // 
            this.OverLapBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OverLapBoxEx.Location = new System.Drawing.Point(144, 31);
            this.OverLapBoxEx.Name = "OverLapBoxEx";
            this.OverLapBoxEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.OverLapBoxEx.Size = new System.Drawing.Size(57, 21);
            this.OverLapBoxEx.TabIndex = 233;
            this.OverLapBoxEx.Text = "0";
            this.OverLapBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OverLapBoxEx.TextChanged += new System.EventHandler(this.OverLapBoxEx_TextChanged);
            this.OverLapBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // LinearLab
            // 
            this.LinearLab.BackColor = System.Drawing.Color.Transparent;
            this.LinearLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinearLab.Location = new System.Drawing.Point(227, 241);
            this.LinearLab.Name = "LinearLab";
            this.LinearLab.Size = new System.Drawing.Size(305, 50);
            this.LinearLab.TabIndex = 234;
            this.LinearLab.Text = "";
            this.LinearLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LinearLab.Click += new System.EventHandler(this.LinearLab_Click);
            // 
            // HoleLab
            // 
            this.HoleLab.BackColor = System.Drawing.Color.Transparent;
            this.HoleLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HoleLab.Location = new System.Drawing.Point(227, 298);
            this.HoleLab.Name = "HoleLab";
            this.HoleLab.Size = new System.Drawing.Size(305, 50);
            this.HoleLab.TabIndex = 235;
            this.HoleLab.Text = "";
            this.HoleLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HoleLab.Click += new System.EventHandler(this.HoleLab_Click);
            // 
            // CircuLab
            // 
            this.CircuLab.BackColor = System.Drawing.Color.Transparent;
            this.CircuLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CircuLab.Location = new System.Drawing.Point(227, 356);
            this.CircuLab.Name = "CircuLab";
            this.CircuLab.Size = new System.Drawing.Size(305, 50);
            this.CircuLab.TabIndex = 236;
            this.CircuLab.Text = "";
            this.CircuLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CircuLab.Click += new System.EventHandler(this.CircuLab_Click);
            // 
            // UpMillLabel1
            // 
            this.UpMillLabel1.BackColor = System.Drawing.Color.Transparent;
            this.UpMillLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UpMillLabel1.Location = new System.Drawing.Point(552, 306);
            this.UpMillLabel1.Name = "UpMillLabel1";
            this.UpMillLabel1.Size = new System.Drawing.Size(111, 68);
            this.UpMillLabel1.TabIndex = 237;
            this.UpMillLabel1.Text = "";
            this.UpMillLabel1.Click += new System.EventHandler(this.UpMillLab_Click);
            // 
            // ClimbMillLabel1
            // 
            this.ClimbMillLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ClimbMillLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClimbMillLabel1.Location = new System.Drawing.Point(680, 306);
            this.ClimbMillLabel1.Name = "ClimbMillLabel1";
            this.ClimbMillLabel1.Size = new System.Drawing.Size(111, 68);
            this.ClimbMillLabel1.TabIndex = 238;
            this.ClimbMillLabel1.Text = "";
            this.ClimbMillLabel1.Click += new System.EventHandler(this.ClimbMillLab_Click);
            // 
            // ChamfHolePanel
            // 
            this.ChamfHolePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ChamfHolePanel.Controls.Add(this.CutPercentBoxEx);
            this.ChamfHolePanel.Controls.Add(this.label1);
            this.ChamfHolePanel.Location = new System.Drawing.Point(0, 473);
            this.ChamfHolePanel.Name = "ChamfHolePanel";
            this.ChamfHolePanel.Size = new System.Drawing.Size(722, 295);
            this.ChamfHolePanel.TabIndex = 239;
            this.ChamfHolePanel.Visible = false;
            // 
            // CutPercentBoxEx
            // 
            this.CutPercentBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutPercentBoxEx.Location = new System.Drawing.Point(485, 31);
            this.CutPercentBoxEx.Name = "CutPercentBoxEx";
            this.CutPercentBoxEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CutPercentBoxEx.Size = new System.Drawing.Size(45, 21);
            this.CutPercentBoxEx.TabIndex = 232;
            this.CutPercentBoxEx.Text = "80";
            this.CutPercentBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CutPercentBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(527, 31);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 20);
            this.label1.TabIndex = 233;
            this.label1.Text = "%";
            // 
            // HelpPanel
            // 
            this.HelpPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HelpPanel.Controls.Add(this.HelpCloseLab);
            this.HelpPanel.Location = new System.Drawing.Point(0, 473);
            this.HelpPanel.Name = "HelpPanel";
            this.HelpPanel.Size = new System.Drawing.Size(694, 295);
            this.HelpPanel.TabIndex = 240;
            // 
            // HelpCloseLab
            // 
            this.HelpCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.HelpCloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HelpCloseLab.Location = new System.Drawing.Point(10, 28);
            this.HelpCloseLab.Name = "HelpCloseLab";
            this.HelpCloseLab.Size = new System.Drawing.Size(58, 71);
            this.HelpCloseLab.TabIndex = 0;
            this.HelpCloseLab.Text = "       ";
            this.HelpCloseLab.Click += new System.EventHandler(this.HelpCloseLab_Click);
            // 
            // ClimbMillOnOffBttn
            // 
            this.ClimbMillOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.ClimbMillOnOffBttn.AutoAlignText = false;
            this.ClimbMillOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.ClimbMillOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClimbMillOnOffBttn.DrawHeigth = 32;
            this.ClimbMillOnOffBttn.DrawingX = 0;
            this.ClimbMillOnOffBttn.DrawingY = 0;
            this.ClimbMillOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Round;
            this.ClimbMillOnOffBttn.DrawWidth = 32;
            this.ClimbMillOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.ClimbMillOnOffBttn.FlashOn = false;
            this.ClimbMillOnOffBttn.Location = new System.Drawing.Point(553, 307);
            this.ClimbMillOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.ClimbMillOnOffBttn.Name = "ClimbMillOnOffBttn";
            this.ClimbMillOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.ClimbMillOnOffBttn.OffText = "OFF";
            this.ClimbMillOnOffBttn.OffTextX = 35;
            this.ClimbMillOnOffBttn.OffTextY = 35;
            this.ClimbMillOnOffBttn.On = true;
            this.ClimbMillOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.ClimbMillOnOffBttn.OnText = "ON";
            this.ClimbMillOnOffBttn.OnTextX = 35;
            this.ClimbMillOnOffBttn.OnTextY = 35;
            this.ClimbMillOnOffBttn.ShowText = false;
            this.ClimbMillOnOffBttn.Size = new System.Drawing.Size(34, 34);
            this.ClimbMillOnOffBttn.TabIndex = 244;
            this.ClimbMillOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.ClimbMillOnOffBttn.Thickness = ((float)(0));
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(943, 477);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 131);
            this.label2.TabIndex = 274;
            this.label2.Text = "";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // ChamferMillSetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ClimbMillOnOffBttn);
            this.Controls.Add(this.HelpPanel);
            this.Controls.Add(this.ChamfHolePanel);
            this.Controls.Add(this.CircuLab);
            this.Controls.Add(this.HoleLab);
            this.Controls.Add(this.LinearLab);
            this.Controls.Add(this.UpMillLabel1);
            this.Controls.Add(this.ClimbMillLabel1);
            this.Controls.Add(this.SelPanel);
            this.Name = "ChamferMillSetFrm";
            this.Text = "ChamferMillSetFrm";
            this.Load += new System.EventHandler(this.ChamferMillSetFrm_Load);
            this.DoubleClick += new System.EventHandler(this.ChamferMillSetFrm_DoubleClick);
            this.Click += new System.EventHandler(this.ChamferMillSetFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChamferMillSetFrm_MouseMove);
            this.Controls.SetChildIndex(this.SelPanel, 0);
            this.Controls.SetChildIndex(this.ClimbMillLabel1, 0);
            this.Controls.SetChildIndex(this.UpMillLabel1, 0);
            this.Controls.SetChildIndex(this.FldCooLab, 0);
            this.Controls.SetChildIndex(this.saveNextPic, 0);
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
            this.Controls.SetChildIndex(this.LinearLab, 0);
            this.Controls.SetChildIndex(this.HoleLab, 0);
            this.Controls.SetChildIndex(this.CircuLab, 0);
            this.Controls.SetChildIndex(this.ChamfHolePanel, 0);
            this.Controls.SetChildIndex(this.HelpPanel, 0);
            this.Controls.SetChildIndex(this.ClimbMillOnOffBttn, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).EndInit();
            this.aliasCheckPanel.ResumeLayout(false);
            this.SelPanel.ResumeLayout(false);
            this.SelPanel.PerformLayout();
            this.ChamfHolePanel.ResumeLayout(false);
            this.ChamfHolePanel.PerformLayout();
            this.HelpPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
