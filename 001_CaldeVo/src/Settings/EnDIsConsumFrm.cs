/*
 * Settings screen for choosing the active tool crib and for switching the "Consumable" module on
 * or off. On load it reads the stored crib name from the MiscString row named ActCrib into oriCrib
 * and moves a tick image to that crib's spot. Clicks on the base form's hit rectangles set
 * newCrib, and the save rectangle writes it back. The NSavepic icon is hidden while newCrib
 * differs from oriCrib, which marks an unsaved change. Turning consumables on first moves OK tools
 * that have no consumable to "No Data", both in the database and in the shared TWformObject tool
 * arrays, then forces the crib to None and saves it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CaldeVo.Common;
 
namespace CaldeVo.Settings
{
    public class EnDisConsumFrm : my16BttnForm
    {
        /// <summary>
        /// Crib names exactly as stored in the Value column of the ActCrib row. None is also the
        /// fallback for any other stored value.
        /// </summary>
        private const string AutoCrib = "AutoCrib";
        private const string SupplyPoint = "SupplyPoint";
        private const string CribMaster = "CribMaster";
        private const string None = "None";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox TickLab;
        private OnOffButton.OnOffButton DisConsumBttn;
        private OnOffButton.OnOffButton EnConsumBttn;
        private System.Windows.Forms.PictureBox NSavepic;
        public System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// oriCrib is the last value read from or written to the database, and newCrib is the
        /// current on-screen choice. UpdateSavePic compares the two to decide whether a save is
        /// pending.
        /// </summary>
        private string oriCrib = string.Empty;
        private string newCrib = string.Empty;

        public EnDisConsumFrm()
        {
            InitializeComponent();
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\ACRIB.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Any exception stops the remaining steps and shows its message, but the finally block
        /// still sets the background image.
        /// </summary>
        private void EnDIsConsumFrm_Load(object sender, EventArgs e)
        {
            try {
                myFunctionModel.GetNSavePic(NSavepic);
                TickLab.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\ACT.jpg");
                string cmdStmt = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "ActCrib");
                oriCrib = myConvertor.ToString(SQLFunctions.SelectOneField(cmdStmt, myStaticVar.ConnStrTWMDB));
                // Each crib has a fixed tick position on the same row (y = 627). Any other stored
                // value, for example an empty string, lands on the None spot at (882, 627).
                switch (oriCrib) {
                    case AutoCrib:
                        SetCrib(AutoCrib, new Point(24, 627));
                        break;
                    case SupplyPoint:
                        SetCrib(SupplyPoint, new Point(149, 627));
                        break;
                    case CribMaster:
                        SetCrib(CribMaster, new Point(270, 627));
                        break;
                    default:
                        SetCrib(None, new Point(882, 627));
                        break;
                }

                // The toggle pair mirrors the global flag, and exactly one of the two buttons is
                // shown as on.
                if (myStaticVar.ConsumEnabled) {
                    EnConsumBttn.On = true;
                    DisConsumBttn.On = false;
                }else {
                    EnConsumBttn.On = false;
                    DisConsumBttn.On = true;
                }
                // This overrides what SetCrib just decided. The form therefore opens with no
                // pending save, even when the stored value matched none of the crib names and
                // newCrib became None.
                NSavepic.Visible = true;
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            } finally {
                SetBkgImage();
            }
        }

        private void MsgShow()
        {
            MsgLab.Text = @"Not allowed to assign a tool crib when ""Consumable"" module is enabled!";
        }

        /// <summary>
        /// Index 0 is the save area, index 3 returns to the SystemControl screen, indexes 4 to 6
        /// pick a named crib, and index 11 picks None.
        /// </summary>
        private void EnDIsConsumFrm_Click(object sender, EventArgs e)
        {
            try {
                int cursorX = 0, cursorY = 0;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (RectArray[0].IsInside(cursorX, cursorY)) {
                    // Save runs only while NSavepic is hidden, that is, only when newCrib differs
                    // from oriCrib.
                    if (!NSavepic.Visible) Save();
                }else if (RectArray[3].IsInside(cursorX, cursorY)) {
                    // Navigation works by leaving the target form's type name in TWformObject.Run
                    // before closing this form.
                    TWformObject.Run = typeof(SystemControl).Name;
                    Close();
                } else if (RectArray[4].IsInside(cursorX, cursorY)) {
                    // While consumables are enabled a named crib cannot be chosen. Choosing None
                    // (index 11) is still allowed.
                    if (myStaticVar.ConsumEnabled) { MsgShow(); return; }
                    SetCrib(AutoCrib, new Point(24, 627));
                } else if (RectArray[5].IsInside(cursorX, cursorY)) {
                    if (myStaticVar.ConsumEnabled) { MsgShow(); return; }
                    SetCrib(SupplyPoint, new Point(149, 627));
                } else if (RectArray[6].IsInside(cursorX, cursorY)) {
                    if (myStaticVar.ConsumEnabled) { MsgShow(); return; }
                    SetCrib(CribMaster, new Point(270, 627));
                } else if (RectArray[11].IsInside(cursorX, cursorY)) {
                    SetCrib(None, new Point(882, 627));
                }
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the same rectangles that IsActiveRect treats as clickable.
        /// </summary>
        private void EnDIsConsumFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try {
                int cursorX = e.X, cursorY = e.Y;
                if (IsActiveRect(cursorX, cursorY)) {
                    myFunctionModel.SetHandCursor(this);
                } else {
                    myFunctionModel.SetArrowCursor(this);
                }
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            }
        }

        private void DisConsumBttn_Click(object sender, EventArgs e)
        {
            try {
                // Does nothing if consumables are already off. Otherwise it asks for confirmation,
                // and DisableConsumable does the work while reporting through the progress bar and
                // MsgLab.
                if (this.DisConsumBttn.On == false) {
                    if (YesNoForm.Show() == DialogResult.Yes) {
                        DisableConsumable d = new DisableConsumable(progressBar1,MsgLab);
                        d.ToDisableConsumable();
                        this.DisConsumBttn.On = true;
                        this.EnConsumBttn.On = false;
                    }
                }
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Builds one UNION query listing OK tools with no consumable, taken from Tool (only the
        /// Master alias, with status OK or starting with M), CMTool and BinTool. Appending the bool
        /// false writes the text False, so the filter is [AssignConsumable]='False' or NULL.
        /// </summary>
        private string cmdChkIfExistOkTlNoConsumable()
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine(@"SELECT [ToolID],[Picture],[Name],[Dia],[Length],[Description]");
            sbCmd.Append(@"FROM [dbo].[").Append("Tool").AppendLine("]");
            sbCmd.Append(@"WHERE [Alias] = 'Master' AND ( [UseStatus] = 'OK' OR [UseStatus] LIKE 'M%' )");
            sbCmd.Append(@" AND ([AssignConsumable]='").Append(false).AppendLine("' OR [AssignConsumable] IS NULL)");
            sbCmd.AppendLine(@"UNION");
            sbCmd.AppendLine(@"SELECT [ToolID],[Picture],[Name],[Dia],[Len],[Description]");
            sbCmd.Append(@"FROM [dbo].[").Append("CMTool").AppendLine("]");
            sbCmd.Append(@"WHERE [UseStatus] = 'OK' AND ([AssignConsumable]='").Append(false).AppendLine("' OR [AssignConsumable] IS NULL)");
            sbCmd.AppendLine(@"UNION");
            sbCmd.AppendLine(@"SELECT [ToolID],[Picture],[Name],[Dia],[Len],[Description]");
            sbCmd.Append(@"FROM [dbo].[").Append("BinTool").AppendLine("]");
            sbCmd.Append(@"WHERE [UseStatus] = 'OK' AND ([AssignConsumable]='").Append(false).AppendLine("' OR [AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        /// <summary>
        /// Enabling is refused while any OK tool still lacks a consumable. The list form gets a
        /// chance to fix them, and the query is run again afterwards. If rows remain, it returns
        /// before any status or flag is changed.
        /// </summary>
        private void EnConsumBttn_Click(object sender, EventArgs e)
        {
            try {
                CleanUpMsg();
                if (this.EnConsumBttn.On == false) {
                    if (YesNoForm.Show() == DialogResult.Yes) {
                        if (SQLFunctions.ChkTrueFalse(cmdChkIfExistOkTlNoConsumable())) {
                            TlListNeedAddDataFrm otlnta = new TlListNeedAddDataFrm(TlListNeedAddDataFrm.AdvancedConsumableEnum.EnableConsumable);
                            ShowDialogForm(otlnta);
                            if (SQLFunctions.ChkTrueFalse(cmdChkIfExistOkTlNoConsumable())) {
                                MsgLab.Text = @"Failed to enable ""Consumables"" module because some tools need to be assigned consumables first!";
                                return;
                            }
                        }
                        // Statuses are downgraded before the flag is saved. After that the crib is
                        // forced to None and written at once, because named cribs are not allowed
                        // while consumables are on.
                        EnableConsumChkTlStat();
                        DisableConsumable d = new DisableConsumable(MsgLab);
                        d.SaveEnConsum(true);
                        this.EnConsumBttn.On = true;
                        this.DisConsumBttn.On = false;
                        SetCrib(None, new Point(882, 627));
                        Save();
                    }
                }
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Records the choice and moves the tick to the given point. For example, SupplyPoint moves
        /// it to (149, 627). Persisting is left to Save.
        /// </summary>
        private void SetCrib(string Crib, Point pt)
        {
            newCrib = Crib;
            TickLab.Visible = true;
            TickLab.Location = pt;
            UpdateSavePic();
        }

        private void UpdateSavePic()
        {
            if (oriCrib != newCrib) {
                NSavepic.Visible = false;
            } else {
                NSavepic.Visible = true;
            }
        }

        /// <summary>
        /// Tries an UPDATE of the ActCrib row first. If that does not report exactly one row, it
        /// inserts the row instead. oriCrib advances and the event is logged only when one of the
        /// two reports 1. Otherwise NSavepic stays hidden, so the change remains pending.
        /// </summary>
        private void Save()
        {
            string cmdStmt = SQLFunctions.CmdUpdateOneVal("MiscString", "Value", newCrib, "Name", "ActCrib");
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStmt) == 1) {
                oriCrib = newCrib;
                EventLog();
            } else if (SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value","ActCrib", newCrib) == 1) {
                oriCrib = newCrib;
                EventLog();
            }
            UpdateSavePic();
        }

        /// <summary>
        /// The log text embeds the crib name. For example, newCrib = "None" gives "Set Crib [None]
        /// be active.".
        /// </summary>
        private void EventLog()
        {
            StringBuilder strbuilder = new StringBuilder();
            strbuilder.Append("Set Crib [");
            strbuilder.Append(newCrib);
            strbuilder.Append("] be active.");
            if (!myFunctionModel.SaveEventLog(strbuilder.ToString(), ""))
                MsgLab.Text = "Failed to save data!";
        }

        /// <summary>
        /// Indexes 0, 3, 4, 5, 6 and 11 here must match the ones handled in the click handler.
        /// </summary>
        private bool IsActiveRect(int cursorX,int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[4].IsInside(cursorX, cursorY)
                || RectArray[5].IsInside(cursorX, cursorY)
                || RectArray[6].IsInside(cursorX, cursorY)
                || RectArray[11].IsInside(cursorX, cursorY)
            )
                return true;

            return false;
        }

        /// <summary>
        /// A double click outside every active rectangle minimizes the window. Double clicks on
        /// active rectangles are ignored here, so only the single-click action runs for them.
        /// </summary>
        private void EnDIsConsumFrm_DoubleClick(object sender, EventArgs e)
        {
            try {
                int cursorX = 0, cursorY = 0;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY)) return;
                this.WindowState = FormWindowState.Minimized;
            } catch (Exception ex) {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each list of tool numbers is read before the UPDATE that moves OK rows to "No Data". Run
        /// in the other order, the OK filter would no longer match any rows. The in-memory arrays
        /// are indexed by tool number minus one, so tool number 5 updates element 4.
        /// </summary>
        private void EnableConsumChkTlStat()
        {
            List<int> nonConsumList = new List<int>();
            string cmdStmt = cmdGetCurrMachTypeOKTnList();
            SQLFunctions.GetTnList(nonConsumList, cmdStmt);
            cmdStmt = cmdSaveStatusData("Tool", "OK", "No Data");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStmt);
            if (nonConsumList.Count > 0) {
                progressBar1.Visible = true;
                for (int i = 0; i < nonConsumList.Count; ++i) {
                    TWformObject.Instance.tool[nonConsumList[i] - 1].UseStatus = "No Data";
                    myFunctionModel.ProgressBarValue(this.progressBar1, i + 1, nonConsumList.Count);
                }
            }
            nonConsumList.Clear();
            cmdStmt = cmdGetBinCMTlOKTnList("CMTool");
            SQLFunctions.GetTnList(nonConsumList, cmdStmt);
            List<int> assemblyList = new List<int>();
            cmdStmt = cmdGetCMTlAsmblyOkTnList();
            SQLFunctions.GetTnList(assemblyList, cmdStmt);

            // The assembly update filters on CMTool.UseStatus = 'OK', so it has to run before the
            // CMTool status update on the next lines.
            cmdStmt = cmdSaveCMTlAssblyNoData();
            if (cmdStmt != "") {
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStmt);
            }
            cmdStmt = cmdSaveStatusData("CMTool", "OK", "No Data");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStmt);
            if (nonConsumList.Count > 0) {
                progressBar1.Visible = true;
                for (int i = 0; i < nonConsumList.Count; ++i) {
                    TWformObject.Instance.comTool[nonConsumList[i] - 1].UseStatus = "No Data";
                    myFunctionModel.ProgressBarValue(this.progressBar1, i + 1, nonConsumList.Count);
                }
            }
            // Assembly numbers come from TlHolder.TlNum and are applied to the tool array, not to
            // comTool.
            if (assemblyList.Count > 0) {
                progressBar1.Visible = true;
                for (int i = 0; i < assemblyList.Count; ++i) {
                    TWformObject.Instance.tool[assemblyList[i] - 1].UseStatus = "No Data";
                    myFunctionModel.ProgressBarValue(this.progressBar1, i + 1, assemblyList.Count);
                }
            }

            nonConsumList.Clear();
            cmdStmt = cmdGetBinCMTlOKTnList("BinTool");
            SQLFunctions.GetTnList(nonConsumList, cmdStmt);
            List<int> binAssemblyList = new List<int>();
            cmdStmt = cmdGetBinTlAsmblyOkTnList();
            SQLFunctions.GetTnList(binAssemblyList, cmdStmt);

            // As with CMTool, the BinTool assemblies are moved to "No Data" while BinTool rows
            // still read OK.
            cmdStmt = cmdSaveBinTlAssblyNoData();
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStmt);
            cmdStmt = cmdSaveStatusData("BinTool", "OK", "No Data");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStmt);
            if (binAssemblyList.Count > 0) {
                progressBar1.Visible = true;
                for (int i = 0; i < binAssemblyList.Count; ++i) {
                    TWformObject.Instance.tool[binAssemblyList[i] - 1].UseStatus = "No Data";
                    myFunctionModel.ProgressBarValue(this.progressBar1, i + 1, binAssemblyList.Count);
                }
            }
            // Hidden once at the end, since each of the three passes may have made the bar
            // visible.
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Limited to the machine tool type in myStaticVar.MachTlTypeChosen, unlike the CMTool and
        /// BinTool lists, which cover every type.
        /// </summary>
        private string cmdGetCurrMachTypeOKTnList()
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine("SELECT [ToolNum] FROM [dbo].[Tool]");
            sbCmd.Append(@"WHERE [UseStatus] ='").Append("OK");
            sbCmd.Append(@"' AND [MachTlType]='").Append(myStaticVar.MachTlTypeChosen);
            sbCmd.Append(@"' AND ([AssignConsumable]='").Append(false).Append(@"' OR [AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        private string cmdGetBinCMTlOKTnList(string table)
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append(@"SELECT [ToolNum] FROM [dbo].[").Append(table);
            sbCmd.Append(@"] WHERE [UseStatus] ='").Append("OK");
            sbCmd.Append(@"' AND ([AssignConsumable]='").Append(false).Append(@"' OR [AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        /// <summary>
        /// Moves rows from oldstatus to newstatus, but only for rows whose AssignConsumable is
        /// 'False' or NULL. Tools that already have a consumable keep their status.
        /// </summary>
        private string cmdSaveStatusData(string table,string oldstatus,string newstatus)
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append(@"UPDATE [dbo].[").Append(table)
                .Append(@"] SET [UseStatus] ='").Append(newstatus).Append(@"'");
            sbCmd.Append(@" WHERE [UseStatus] ='").Append(oldstatus);
            sbCmd.Append(@"' AND ([AssignConsumable]='").Append(false).Append(@"' OR [AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        /// <summary>
        /// Joins holder, assembly and CMTool for the chosen machine type, counting only assemblies
        /// with Length &gt; 0. It returns holder tool numbers for the OK, no-consumable CMTool
        /// parts.
        /// </summary>
        private string cmdGetCMTlAsmblyOkTnList()
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine(@"SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].[CMTool]");
            sbCmd.Append(@"WHERE [TlHolder].[MachTlType] ='").Append(myStaticVar.MachTlTypeChosen);
            sbCmd.Append(@"' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [CMTool].[ToolID] = [TlAssembly].[CMTlID]");
            sbCmd.Append(@" AND [TlAssembly].[Length]>0 AND [CMTool].[UseStatus] ='").Append("OK");
            sbCmd.Append(@"' AND ([CMTool].[AssignConsumable]='").Append(false).Append(@"' OR [CMTool].[AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        /// <summary>
        /// Same join as the CMTool version, but against BinTool.
        /// </summary>
        private string cmdGetBinTlAsmblyOkTnList()
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.AppendLine(@"SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].[BinTool]");
            sbCmd.Append(@" WHERE [TlHolder].[MachTlType] ='").Append(myStaticVar.MachTlTypeChosen);
            sbCmd.Append(@"' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [BinTool].[ToolID] = [TlAssembly].[CMTlID]");
            sbCmd.Append(@" AND [TlAssembly].[Length]>0 AND [BinTool].[UseStatus] ='").Append("OK");
            sbCmd.Append(@"' AND ([BinTool].[AssignConsumable]='").Append(false).Append(@"' OR [BinTool].[AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        /// <summary>
        /// UPDATE ... FROM with an inner join, so only assemblies whose CMTlID points at an OK,
        /// no-consumable CMTool row become "No Data".
        /// </summary>
        private string cmdSaveCMTlAssblyNoData()
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append(@"UPDATE [dbo].[").Append("TlAssembly").Append(@"] SET [UseStatus] ='").Append("No Data");
            sbCmd.Append(@"' FROM [dbo].[TlAssembly] INNER JOIN [dbo].[CMTool]");
            sbCmd.Append(@" ON [dbo].[TlAssembly].[CMTlID] = [dbo].[CMTool].[ToolID]");
            sbCmd.Append(@" WHERE [dbo].[CMTool].[UseStatus] ='").Append("OK");
            sbCmd.Append(@"' AND ([dbo].[CMTool].[AssignConsumable]='").Append(false).Append(@"' OR [dbo].[CMTool].[AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        /// <summary>
        /// Same as the CMTool version, but it matches TlAssembly.CMTlID against BinTool.ToolID.
        /// </summary>
        private string cmdSaveBinTlAssblyNoData()
        {
            StringBuilder sbCmd = new StringBuilder();
            sbCmd.Append(@"UPDATE [dbo].[").Append("TlAssembly").Append(@"] SET [UseStatus] ='").Append("No Data");
            sbCmd.Append(@"' FROM [dbo].[TlAssembly] INNER JOIN [dbo].[BinTool]");
            sbCmd.Append(@" ON [dbo].[TlAssembly].[CMTlID] = [dbo].[BinTool].[ToolID]");
            sbCmd.Append(@" WHERE [dbo].[BinTool].[UseStatus] ='").Append("OK");
            sbCmd.Append(@"' AND ([dbo].[BinTool].[AssignConsumable]='").Append(false).Append(@"' OR [dbo].[BinTool].[AssignConsumable] IS NULL)");
            return sbCmd.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TickLab starts at the None position (882, 627), and the progress bar starts hidden.
        /// MsgLab belongs to the base form and is moved to the front last so messages stay above
        /// the new controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.TickLab = new System.Windows.Forms.PictureBox();
            this.DisConsumBttn = new OnOffButton.OnOffButton();
            this.EnConsumBttn = new OnOffButton.OnOffButton();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.TickLab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // TickLab
            // 
            this.TickLab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TickLab.Location = new System.Drawing.Point(882, 627);
            this.TickLab.Name = "TickLab";
            this.TickLab.Size = new System.Drawing.Size(118, 118);
            this.TickLab.TabIndex = 25;
            this.TickLab.TabStop = false;
            // 
            // DisConsumBttn
            // 
            this.DisConsumBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.AlignCenter;
            this.DisConsumBttn.AutoAlignText = true;
            this.DisConsumBttn.BackColor = System.Drawing.Color.Transparent;
            this.DisConsumBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DisConsumBttn.DrawHeigth = 54;
            this.DisConsumBttn.DrawingX = 16;
            this.DisConsumBttn.DrawingY = 30;
            this.DisConsumBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rec;
            this.DisConsumBttn.DrawWidth = 78;
            this.DisConsumBttn.EdgeColor = System.Drawing.Color.Black;
            this.DisConsumBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisConsumBttn.Location = new System.Drawing.Point(65, 57);
            this.DisConsumBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.DisConsumBttn.Name = "DisConsumBttn";
            this.DisConsumBttn.OffFillColor = System.Drawing.Color.Red;
            this.DisConsumBttn.OffText = "OFF";
            this.DisConsumBttn.OffTextX = 67;
            this.DisConsumBttn.OffTextY = 106;
            this.DisConsumBttn.On = false;
            this.DisConsumBttn.OnFillColor = System.Drawing.Color.Lime;
            this.DisConsumBttn.OnText = "ON";
            this.DisConsumBttn.OnTextX = 74;
            this.DisConsumBttn.OnTextY = 106;
            this.DisConsumBttn.ShowText = true;
            this.DisConsumBttn.Size = new System.Drawing.Size(224, 112);
            this.DisConsumBttn.TabIndex = 184;
            this.DisConsumBttn.TextColor = System.Drawing.Color.Yellow;
            this.DisConsumBttn.Thickness = 0F;
            this.DisConsumBttn.Click += new System.EventHandler(this.DisConsumBttn_Click);
            // 
            // EnConsumBttn
            // 
            this.EnConsumBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.AlignCenter;
            this.EnConsumBttn.AutoAlignText = true;
            this.EnConsumBttn.BackColor = System.Drawing.Color.Transparent;
            this.EnConsumBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EnConsumBttn.DrawHeigth = 54;
            this.EnConsumBttn.DrawingX = 128;
            this.EnConsumBttn.DrawingY = 30;
            this.EnConsumBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rec;
            this.EnConsumBttn.DrawWidth = 78;
            this.EnConsumBttn.EdgeColor = System.Drawing.Color.Black;
            this.EnConsumBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EnConsumBttn.Location = new System.Drawing.Point(338, 57);
            this.EnConsumBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.EnConsumBttn.Name = "EnConsumBttn";
            this.EnConsumBttn.OffFillColor = System.Drawing.Color.Red;
            this.EnConsumBttn.OffText = "OFF";
            this.EnConsumBttn.OffTextX = 67;
            this.EnConsumBttn.OffTextY = 106;
            this.EnConsumBttn.On = false;
            this.EnConsumBttn.OnFillColor = System.Drawing.Color.Lime;
            this.EnConsumBttn.OnText = "ON";
            this.EnConsumBttn.OnTextX = 74;
            this.EnConsumBttn.OnTextY = 106;
            this.EnConsumBttn.ShowText = true;
            this.EnConsumBttn.Size = new System.Drawing.Size(224, 112);
            this.EnConsumBttn.TabIndex = 185;
            this.EnConsumBttn.TextColor = System.Drawing.Color.Yellow;
            this.EnConsumBttn.Thickness = 0F;
            this.EnConsumBttn.Click += new System.EventHandler(this.EnConsumBttn_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 186;
            this.NSavepic.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(183, 450);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(578, 23);
            this.progressBar1.TabIndex = 187;
            this.progressBar1.Visible = false;
            // 
            // EnDisConsumFrm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.EnConsumBttn);
            this.Controls.Add(this.DisConsumBttn);
            this.Controls.Add(this.TickLab);
            this.DoubleBuffered = true;
            this.Name = "EnDisConsumFrm";
            this.Text = "EnDIsConsumFrm";
            this.Load += new System.EventHandler(this.EnDIsConsumFrm_Load);
            this.DoubleClick += new System.EventHandler(this.EnDIsConsumFrm_DoubleClick);
            this.Click += new System.EventHandler(this.EnDIsConsumFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EnDIsConsumFrm_MouseMove);
            this.Controls.SetChildIndex(this.TickLab, 0);
            this.Controls.SetChildIndex(this.DisConsumBttn, 0);
            this.Controls.SetChildIndex(this.EnConsumBttn, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TickLab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
