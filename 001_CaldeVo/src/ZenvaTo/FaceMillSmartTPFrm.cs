/*
 * Drives a tool-pocket setup screen for one machine and one job: it reads what each pocket holds
 * from the database, strikes job tools that are already loaded off the job list, and lists the
 * rest in dgv2 for the operator to place. The operator scrolls both grids with held buttons, adds
 * a listed tool to an empty pocket, marks and removes pocket tools, and undoes these steps one at
 * a time through AddRmvEventList. SmtJbTlListStr is the shared work list: matching and adding take
 * entries out, removing and undoing put them back, and dgv2 is rebuilt from it after each change.
 * On Next or Skip the grid is turned into pocket/tool lists and add/remove report lists, and
 * control passes to a send, transfer or 007 form, with G-code built inline or on
 * backgroundWorker1. The load steps in SAMSetupLoad read the grid state left by the step before,
 * so they must keep their order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using CaldeVo.Common;
using System.Text.RegularExpressions;
using CaldeVo.ToolTransfer;
using CaldeVo.JobControl;
using CaldeVo.MachineStatus;
using CaldeVo.ToolStatus;

namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillSmartTPFrm : my16BttnForm
    {
        /// <summary>
        /// Event tags pushed onto AddRmvEventList by AddTool and RmvTlFn. Undo switches on the last
        /// tag to choose how to reverse it, so these constants also serve as case labels and must
        /// stay distinct from one another.
        /// </summary>
        private const string Add = "Add";
        private const string RmvSmtJobTool = "RmvSmtJobTool";
        private const string RmvNoneJobTool = "RmvNoneJobTool";
        /// <summary>
        /// Status text written into dgv2 column 1 for a common tool with no usable holder. The
        /// image-cell click handlers compare against this exact text to offer holder assignment
        /// instead of tool editing.
        /// </summary>
        private const string NoHolder = "No Holder";
        private const decimal ConstTolVal = 5m;
        private const int OFF = 0;
        private const int ON = 1;

        /// <summary>
        /// Job program text. G-code generation stamps it with AddTimestamp before use, and NextFn
        /// passes it on unchanged to SmartTIFrm.
        /// </summary>
        private string SmtFileContent;
        private List<string> SmtCurrJbTlListStr;
        /// <summary>
        /// Job tool entries still to be placed: plain numbers for zenvatos, "C" plus a number for
        /// common tools. The field refers to the caller's list object, so every Remove, Insert and
        /// in-place replacement made here is seen by the caller and by the forms this list is
        /// passed to.
        /// </summary>
        private List<string> SmtJbTlListStr;
        private Machine machine;
        /// <summary>
        /// MouseDown sets exactly one of these true and enables timer1; timer1_Tick then moves the
        /// matching grid one row per tick while its flag stays set.
        /// </summary>
        private bool MachUpBtnMsHdDn;
        private bool MachDnBtnMsHdDn;
        private bool TlUpBtnMsHdDn;
        private bool TlDnBtnMsHdDn;
        /// <summary>
        /// Pocket count of the machine. It fixes the row count of dgv1 and, through TlAllCount, of
        /// dgv2, so row index equals pocket number minus one throughout the form.
        /// </summary>
        private int MachAllPckt;
        private int TlAllCount;
        /// <summary>
        /// Rows last highlighted in dgv1 and dgv2. AddTool, the image clicks and TlInOtherMach act
        /// on these rather than on CurrentCell, so the row-color updaters must run after every
        /// selection change to keep them current.
        /// </summary>
        private int OldCurrentRow;
        private int OldCurrentRow2;
        /// <summary>
        /// Static, so these lists are shared by every instance of the form. CleanListVal empties
        /// most of them at each setup, and ReadDataFromDB empties and refills orgInMachPktTlPrList.
        /// </summary>
        private static List<int> MachEmptPcktList = new List<int>();
        private static List<PocketToolPair> InMachPktTlPrList = new List<PocketToolPair>();
        /// <summary>
        /// Snapshot of every pocket as read at load, with its offset location.
        /// SaveRmvInstallReportInfo only reports a removal if the removed pair appears here, so a
        /// tool added and then removed in the same session does not show as a removal.
        /// </summary>
        private static List<PocketToolPair> orgInMachPktTlPrList = new List<PocketToolPair>();
        /// <summary>
        /// Every pocket/tool pair the operator added or removed by hand, in order. Undo takes the
        /// last entry of the matching list, so pairs must be appended in the same order as their
        /// tags in AddRmvEventList.
        /// </summary>
        private static List<PocketToolPair> HandAddPcktTlPList = new List<PocketToolPair>();
        private static List<PocketToolPair> HandRmvPcktTlPList = new List<PocketToolPair>();
        private string MsgGCode;
        /// <summary>
        /// Minimum gap ChkCrashFn keeps between neighboring tools, in the machine's length unit: 5
        /// normally, and 5 / 25.4 when UnitType is "inch".
        /// </summary>
        private decimal ClearanceVal;
        /// <summary>
        /// Next and Skip hit areas at index 0 and 1; every other button area comes from the
        /// inherited RectArray.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Loaded by SQLFunctions.GetOffsetType on form load. UserOption equal to 1 lets GenFile007
        /// set DiaLenDefault, and DiaRadUploading equal to 0 narrows AddTool's wear-offset warning
        /// to tools with a length offset.
        /// </summary>
        private int UserOption;
        private int DiaRadUploading;
        private int RadOffsetSel;
        private decimal partHeight;
        private string smtJbName;
        /// <summary>
        /// Built by SaveMachinePktTlInfo from the final grid: one entry per pocket with its tool
        /// number, lock flag and job-use flag, handed to the G-code generators and the follow-on
        /// forms.
        /// </summary>
        private List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();
        /// <summary>
        /// Report lists built by SaveRmvInstallReportInfo; when both are empty NextFn skips the
        /// transfer screens and goes straight to sending.
        /// </summary>
        private List<PocketToolPair> RptAddPcktTlPairList = new List<PocketToolPair>();
        private List<PocketToolPair> RptRmvdPcktTlPairList = new List<PocketToolPair>();
        /// <summary>
        /// Maps a common-tool entry such as "C7" to the holder tool number that carries it in the
        /// machine. The G-code generators receive it, and UpdateDataGrid2 looks up common entries
        /// through it.
        /// </summary>
        private Dictionary<string, int> HdTnCMTlDic = new Dictionary<string, int>();
        /// <summary>
        /// Maps a master tool number to the slave used in its place; filled when a slave of a
        /// listed master is found in a pocket or when ChkJbTlStatus swaps in an OK slave.
        /// </summary>
        private Dictionary<int, int> JbMstrSlvDic = new Dictionary<int, int>();
        private List<NonSysTool> NSTList = new List<NonSysTool>();
        private string SendGCode = "";
        private List<PocketToolPair> PnTnList = new List<PocketToolPair>();
        /// <summary>
        /// Undo stack of the Add, RmvSmtJobTool and RmvNoneJobTool tags. Undo pops one per click,
        /// and the undo button shows a hand cursor only while this list is non-empty.
        /// </summary>
        private List<string> AddRmvEventList = new List<string>();
        private List<string> TlNoPnList = new List<string>();
        private List<int> PktLockedRmvTl = new List<int>();
        private List<PocketToolPair> TlRmvFromMachToTrayPList = new List<PocketToolPair>();
        private List<NonSysTool> NSTRmvFromMachToTrayList = new List<NonSysTool>();
        /// <summary>
        /// Screen areas of the Next and Skip buttons in form coordinates, given to
        /// Co_ordinateInitial by myInitial before any mouse handler tests them.
        /// </summary>
        private MyRectangle NextRect = new MyRectangle(812, 12, 98, 98);
        private MyRectangle SkipRect = new MyRectangle(915, 12, 98, 98);

        /// <summary>
        /// The load work needs the database and the grids, so it waits for the Load event; the
        /// constructor only builds the controls and stores its arguments for
        /// FaceMillSmartTPFrm_Load to read later.
        /// </summary>
        public FaceMillSmartTPFrm(Point location, Machine machine, string SmtFileContent,
            List<string> SmtCurrJbTlListStr, List<string> SmtJbTlListStr,
            decimal partHeight, string smtJbName)
        {
            InitializeComponent();
            myInitial();

            this.Location = location;

            this.machine = machine;

            this.SmtFileContent = SmtFileContent;
            this.SmtCurrJbTlListStr = SmtCurrJbTlListStr;
            this.SmtJbTlListStr = SmtJbTlListStr;
            this.partHeight = partHeight;
            this.smtJbName = smtJbName;
        }

        /// <summary>
        /// Collects the two form-specific hit areas and passes the array by ref, so
        /// Co_ordinateInitial can adjust or replace the rectangles before the click and move
        /// handlers use them.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { NextRect, SkipRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Adds one extended window style bit to the styles the base form already sets; the value
        /// is OR-ed in, so the base styles are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;

                return cp;
            }
        }

        /// <summary>
        /// Returns the digit in the last character of a program file name, e.g. "PROG3" gives 3. A
        /// name ending in several digits yields only the last one, and an empty name makes
        /// Substring throw because the start index becomes -1.
        /// </summary>
        private int GetCurrentFileIndex(string programFile)
        {
            int pmfile = 0;
            int dotIndx = programFile.Length - 1;
            string pmFl = programFile.Substring(dotIndx, 1);

            pmfile = myConvertor.ToInt32(pmFl);

            return pmfile;
        }

        /// <summary>
        /// Sets the clearance for the unit system, loads the offset options, then runs the setup.
        /// Any exception is shown in MsgLab, and the background image is set in finally so the
        /// screen is drawn even when setup fails.
        /// </summary>
        private void FaceMillSmartTPFrm_Load(object sender, EventArgs e)
        {
            try
            {
                ClearanceVal = 5m;
                if (myStaticVar.UnitType == "inch")
                {
                    // This is 5 divided by 25.4, so crash checks keep the same gap whether the
                    // machine works in millimetres or inches.
                    ClearanceVal = 0.1968503937007874015748031496m;
                }

                SQLFunctions.GetOffsetType(out RadOffsetSel, out UserOption, out DiaRadUploading);

                SAMSetupLoad();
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
        /// Rewrites the first match of T, then W or C, digits, optional spaces and a bracketed
        /// number, turning its brackets into comment markers: "TW12 (5)" becomes "TW12
        /// &lt;!-5--&gt;". Matching ignores case, and String.Replace changes every copy of the
        /// matched text in the line, not only the first.
        /// </summary>
        private void ReplaceWithSAMCmt(ref string line)
        {
            string pattern = @"T[W|C][0-9]+[ ]*[(][0-9]+[)]";
            Regex r = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            Match m = r.Match(line);

            if (m.Success)
            {
                string tnStr = m.Value;

                string replaceTnStr = tnStr.Replace("(", "<!-");
                replaceTnStr = replaceTnStr.Replace(")", "-->");

                line = line.Replace(tnStr, replaceTnStr);
            }
        }

        /// <summary>
        /// Restores the 1024x768 size and puts the progress bar in a thinner 140x6 strip at (442,
        /// 741); called after setup, when generation stops with a message, and when Smt007Frm
        /// returns.
        /// </summary>
        private void SetFormNormalSize()
        {
            this.Size = new Size(1024, 768);
            progressBar1.Size = new Size(140, 6);
            progressBar1.Location = new Point(442, 741);
        }

        /// <summary>
        /// Marks a pocket row for removal by coloring its number cell. A locked pocket (column 2
        /// true) is not colored; its pocket number (row + 1) is added to PktLockedRmvTl instead.
        /// </summary>
        private void SetRmvdColorMachPkt(int row)
        {
            int pn = row + 1;
            if (dgv1[2, row].Value.Equals(true))
            {
                PktLockedRmvTl.Add(pn);
            }
            else
            {
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                            0,
                                                            row,
                                                            MyColor.TlRmvdBkColor,
                                                            MyColor.TlRmvdBkColor);
            }
        }

        /// <summary>
        /// Empties the per-session lists before a new setup; orgInMachPktTlPrList and NSTList are
        /// emptied by ReadDataFromDB instead, right before it refills them.
        /// </summary>
        private void CleanListVal()
        {
            RptAddPcktTlPairList.Clear();
            RptRmvdPcktTlPairList.Clear();
            InMachPktTlPrList.Clear();
            HandAddPcktTlPList.Clear();
            HandRmvPcktTlPList.Clear();
            JbMstrSlvDic.Clear();
            HdTnCMTlDic.Clear();
        }

        /// <summary>
        /// Sizes both grids to the pocket count and fills the header labels. It must run before
        /// ReadDataFromDB, which writes into dgv1 rows by pocket number.
        /// </summary>
        private void IniFrmVals()
        {
            MachAllPckt = machine.Pocket;
            TlAllCount = MachAllPckt;

            MachineNo.Text = myStaticVar.MachTlTypeChosen + machine.MachNo;
            MachineStatus.MachStatusFrm.ShowMachLogo(MachineNo, LogoPic);

            this.SelectedJobLabel.Text = this.smtJbName;

            SetDataGridView1Colum1();
            SetDataGridView2Colum1();
        }

        /// <summary>
        /// Writes a status and picture into a dgv2 row and colors the status text, also when
        /// selected, so red marks a tool that cannot be placed as it is. This overload leaves
        /// column 2, the holder tool number, unchanged.
        /// </summary>
        private void Setdgv2Col2ValColor(int i, Color color, string status, string picture)
        {
            dgv2[1, i].Style.ForeColor = color;
            dgv2[1, i].Style.SelectionForeColor = color;
            dgv2[1, i].Value = status;
            dgv2[3, i].Value = picture;
        }

        /// <summary>
        /// Same as the overload above but also writes the holder tool number tn into hidden column
        /// 2, which AddTool later copies into dgv1's hidden column 5.
        /// </summary>
        private void Setdgv2Col2ValColor(int tn, int i, Color color, string status, string picture)
        {
            dgv2[1, i].Style.ForeColor = color;
            dgv2[1, i].Style.SelectionForeColor = color;
            dgv2[1, i].Value = status;
            dgv2[2, i].Value = tn;
            dgv2[3, i].Value = picture;
        }

        /// <summary>
        /// Rebuilds dgv2 from SmtJbTlListStr, one row per entry in list order. Rows past the end of
        /// the list are left untouched, so callers blank the grid first with ClearToolDataGridView.
        /// The list must not hold more entries than dgv2 has rows, which is the pocket count.
        /// </summary>
        private void InputNeededTool()
        {
            for (int i = 0; i < SmtJbTlListStr.Count; i++)
            {
                string jobTool = SmtJbTlListStr[i];
                // An entry containing "C" is a common tool, and its number is the text after the
                // first character, e.g. "C7" reads comTool index 6.
                if (jobTool.ToUpper().Contains("C"))//Common Tool
                {
                    dgv2[0, i].Value = jobTool;

                    int cmTn = myConvertor.ToInt32(jobTool.Substring(1));
                    // Only a common tool with AssignTlHd set can be matched to holder assemblies;
                    // without it the row goes straight to NoHolder with the common tool's picture.
                    if (TWformObject.Instance.comTool[cmTn - 1].AssignTlHd)
                    {
                        List<int> AliasTlList = new List<int>();
                        // Candidate assemblies are searched in four passes, each stopping at its
                        // first hit: an "OK" assembly, then one with status "No Data", then one
                        // that ChkTlStatusNotReadyForUse flags, then one whose status contains
                        // "M". Only the first pass shows black text; the later passes show the
                        // assembly's own status in red.
                        AliasTlList = SQLFunctions.GetAllTlAssmblFromDB(cmTn, myStaticVar.MachTlTypeChosen);
                        bool getTl = false;
                        foreach (int hdTn in AliasTlList)
                        {
                            if (TWformObject.Instance.tool[hdTn - 1].UseStatus.Equals("OK"))
                            {
                                // For an OK holder the row shows the common tool's status and
                                // picture, not the holder's, while hidden column 2 receives the
                                // holder number.
                                Setdgv2Col2ValColor(hdTn, i, Color.Black,
                                    TWformObject.Instance.comTool[cmTn - 1].UseStatus,
                                    TWformObject.Instance.comTool[cmTn - 1].Picture);

                                getTl = true;
                                break;
                            }
                        }

                        if (!getTl)//Check if holder Tool Num status is "No Data"
                        {
                            foreach (int hdTn in AliasTlList)
                            {
                                string hdStatus = TWformObject.Instance.tool[hdTn - 1].UseStatus;

                                if (hdStatus.Equals("No Data"))
                                {
                                    Setdgv2Col2ValColor(hdTn, i, Color.Red, hdStatus,
                                       TWformObject.Instance.tool[hdTn - 1].Picture);

                                    getTl = true;
                                    break;
                                }
                            }
                        }

                        if (!getTl)
                        {
                            foreach (int hdTn in AliasTlList)
                            {
                                string useStatus = TWformObject.Instance.tool[hdTn - 1].UseStatus;
                                if (myFunctionModel.ChkTlStatusNotReadyForUse(useStatus))
                                {
                                    Setdgv2Col2ValColor(hdTn, i, Color.Red, useStatus,
                                       TWformObject.Instance.tool[hdTn - 1].Picture);

                                    getTl = true;
                                    break;
                                }
                            }
                        }

                        if(!getTl)
                        {
                            foreach (int hdTn in AliasTlList)
                            {
                                string useStatus = TWformObject.Instance.tool[hdTn - 1].UseStatus;
                                if (useStatus.Contains("M"))
                                {
                                    Setdgv2Col2ValColor(hdTn, i, Color.Red, useStatus,
                                       TWformObject.Instance.tool[hdTn - 1].Picture);

                                    getTl = true;
                                    break;
                                }
                            }
                        }

                        // No assembly matched in any pass, so the common tool is shown as NoHolder
                        // and column 2 keeps no holder number.
                        if (!getTl)
                        {
                            Setdgv2Col2ValColor(i, Color.Red, NoHolder,
                                    TWformObject.Instance.comTool[cmTn - 1].Picture);
                        }
                    }
                    else
                    {
                        Setdgv2Col2ValColor(i, Color.Red, NoHolder,
                                    TWformObject.Instance.comTool[cmTn - 1].Picture);
                    }
                }
                else // ZenvaTo
                {
                    // A zenvato's text must parse as a tool number of 1 or more for the index
                    // below.
                    int tlNo = myConvertor.ToInt32(jobTool);
                    Tool tool = TWformObject.Instance.tool[tlNo - 1];

                    // Column 2 is cleared because a zenvato goes into the pocket itself rather
                    // than through a holder. The status is written in black first, then rewritten
                    // in red when it is not "OK".
                    dgv2[0, i].Value = tlNo.ToString();
                    dgv2[2, i].Value = string.Empty;
                    Setdgv2Col2ValColor(i, Color.Black, tool.UseStatus, tool.Picture);
                    if (!tool.UseStatus.Equals("OK"))
                    {
                        Setdgv2Col2ValColor(i, Color.Red, tool.UseStatus, tool.Picture);
                    }
                }
            }

            // Selection returns to the first row after every rebuild; this needs dgv2 to have at
            // least one row.
            this.dgv2.CurrentCell = dgv2[1, 0];
        }

        /// <summary>
        /// Loads the fixed background picture from a path relative to the working directory. A load
        /// error goes to MsgLab rather than being thrown, since Load calls this from its finally
        /// block.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-TP.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// NonSysTool is a struct here, because the local is filled field by field without new. An
        /// entry equal to one already in NSTList is not added again, so reading the same pocket
        /// twice does not duplicate it.
        /// </summary>
        private void AddNSTList(int Pn, decimal Len, decimal Dia, int OffsetLoc, string Name, string picID, int PnOri)
        {
            NonSysTool nonSysTool;
            nonSysTool.Pn = Pn;
            nonSysTool.Len = Len;
            nonSysTool.Dia = Dia;
            nonSysTool.OffsetLocation = OffsetLoc;
            nonSysTool.Name = Name;
            nonSysTool.PicID = picID;
            nonSysTool.PnOri = PnOri;
            if (!NSTList.Contains(nonSysTool))
            {
                NSTList.Add(nonSysTool);
            }
        }

        /// <summary>
        /// Called while the pockets are read. If the master number is still in the job list, the
        /// pocket is marked as holding a job tool (column 3 true, column 1 colored) and the entry
        /// leaves the list. Row 0 also gets the selection color because ReadDataFromDB has just
        /// made it the current row. AliasTn of -1 means the master itself is loaded.
        /// </summary>
        private void RmvMstTlInMachFrmJobTlList(int Index, int MasterTn, int AliasTn)
        {
            string masterTnStr = MasterTn.ToString();
            if (SmtJbTlListStr.Contains(masterTnStr))
            {
                if (Index == 0)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                        1,
                                                        Index,
                                                        MyColor.SmtCurrJbTlBkColor,
                                                        MyColor.SmtCurrJbTlSelectionColor);
                }
                else
                {
                    ChangeRowColor.SetBackColor(dgv1,
                                            1,
                                            Index,
                                            MyColor.SmtCurrJbTlBkColor);
                }

                dgv1[3, Index].Value = true;

                // E.g. pocket 5 holds slave 40 of master 12 while "12" is listed: row 4 is marked,
                // JbMstrSlvDic gets 12 mapped to 40, and "12" leaves the list. The first mapping
                // recorded for a master is kept.
                if (AliasTn > 0)
                {
                    if (!JbMstrSlvDic.ContainsKey(MasterTn))
                    {
                        JbMstrSlvDic.Add(MasterTn, AliasTn);
                    }
                }

                SmtJbTlListStr.Remove(masterTnStr);
            }
        }

        /// <summary>
        /// Common-tool counterpart of RmvMstTlInMachFrmJobTlList. The entry is "C" plus cmTn, and
        /// the holder number already written to hidden column 5 is recorded in HdTnCMTlDic, so
        /// ReadDataFromDB must fill column 5 before calling this.
        /// </summary>
        private void RmvCMTlInMachFrmJobCMTlList(int Index, int cmTn)
        {
            string cmTlStr = "C" + cmTn.ToString();

            if (SmtJbTlListStr.Contains(cmTlStr))
            {
                if (Index == 0)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 
                                                            1, 
                                                            Index, 
                                                            MyColor.SmtCurrJbTlBkColor, 
                                                            MyColor.SmtCurrJbTlSelectionColor);
                }
                else
                {
                    ChangeRowColor.SetBackColor(dgv1, 
                                            1, 
                                            Index, 
                                            MyColor.SmtCurrJbTlBkColor);
                }

                dgv1[3, Index].Value = true;

                int hdTn = myConvertor.ToInt32(dgv1[5, Index].Value);
                if (!HdTnCMTlDic.ContainsKey(cmTlStr))
                {
                    HdTnCMTlDic.Add(cmTlStr, hdTn);
                }

                SmtJbTlListStr.Remove(cmTlStr);
            }
        }

        /// <summary>
        /// Loads every pocket of this machine from MachinePocket, left-joined to MachineNST and
        /// MachineBT on machine id and pocket, and fills dgv1 by pocket number. Reader columns by
        /// position: 0 pocket, 1 tool, 2 fix flag, 3 to 5 NST length, diameter and offset, 6
        /// MachineBT offset, 7 and 8 NST name and picture id. Pocket numbers must not exceed the
        /// row count, and each positive tool number other than 30000 must index the tool table.
        /// </summary>
        private void ReadDataFromDB()
        {
            orgInMachPktTlPrList.Clear();
            NSTList.Clear();
            using (SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [MP].[PocketNum],[MP].[ToolNum],[MP].[Fix],[MNST].[NSTLen],[MNST].[NSTDia],[MNST].[NSTOffSetLoc],[MBT].[OffSetLoc],[MNST].[NSTName],[MNST].[NSTpicID] FROM [dbo].[");
                sb.Append("MachinePocket");
                sb.AppendLine("] AS [MP]");
                sb.Append("LEFT JOIN [dbo].[");
                sb.Append("MachineNST");
                sb.AppendLine("] AS [MNST]");
                sb.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");
                sb.Append("LEFT JOIN [dbo].[");
                sb.Append("MachineBT");
                sb.AppendLine("] AS [MBT]");
                sb.AppendLine("ON [MP].[CNCID] = [MBT].[CNCID] AND [MP].[PocketNum] = [MBT].[PocketNum]");
                sb.AppendLine("WHERE [MP].[CNCID]=@CNCID");

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandText = sb.ToString();
                // Only the machine id is a query parameter; the table names are fixed text in the
                // statement.
                sqlCmd.Parameters.AddWithValue("@CNCID", Convert.ToString((object)machine.CNCID));

                sqlConn.Open();
                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    // Row 0 is made current and highlighted before the loop, which is why the two
                    // matching helpers give row 0 the selection color as well.
                    dgv1.CurrentCell = dgv1[1, 0];
                    dgv1[0, 0].Style.BackColor = Color.DarkGray;
                    dgv1[1, 0].Style.BackColor = Color.Khaki;

                    PocketToolPair orgPTPair;
                    while (reader.Read())
                    {
                        int pocknNo = myConvertor.ToInt32(reader[0]);

                        // Rows with pocket number 0 or less are skipped entirely and are also left
                        // out of orgInMachPktTlPrList.
                        if (pocknNo > 0)
                        {
                            int row = pocknNo - 1;
                            int tn = (int)reader[1];
                            int offsetLocat = myConvertor.ToInt32(reader[5]);
                            int offsetLocatBack = myConvertor.ToInt32(reader[6]);

                            // Tool number 30000 marks a pocket holding an NSTList entry: the grid
                            // shows "NST", the entry is built from the MachineNST columns, and its
                            // picture id goes into column 6.
                            if (tn == 30000)
                            {
                                dgv1[1, row].Value = "NST";
                                AddNSTList(pocknNo, myConvertor.ToDecimal(reader[3]), myConvertor.ToDecimal(reader[4]),
                                    offsetLocat, myConvertor.ToString(reader[7]), myConvertor.ToString(reader[8]), pocknNo);
                                dgv1[5, row].Value = string.Empty;
                                dgv1[6, row].Value = myConvertor.ToString(reader[8]);
                            }
                            else if (tn > 0)
                            {
                                Tool tl = TWformObject.Instance.tool[tn - 1];
                                // TlHdAsmby 2 and 3 show the assigned id with the real tool number
                                // in hidden column 5; for 3 the tool's offset location is also
                                // replaced by the MachineBT value. Other tools show their own
                                // number and leave column 5 empty.
                                if (tl.TlHdAsmby == 2)
                                {
                                    dgv1[1, row].Value = tl.AsgndTlID;
                                    dgv1[5, row].Value = tn;
                                }
                                else if (tl.TlHdAsmby == 3)
                                {
                                    dgv1[1, row].Value = tl.AsgndTlID;
                                    dgv1[5, row].Value = tn;
                                    TWformObject.Instance.tool[tn - 1].OffsetLocation = offsetLocatBack;
                                }
                                else
                                {
                                    dgv1[1, row].Value = tn.ToString();
                                    dgv1[5, row].Value = string.Empty;
                                }
                                    dgv1[6, row].Value = tl.Picture;
                            }
                            else
                            {
                                dgv1[1, row].Value = string.Empty;
                                dgv1[5, row].Value = string.Empty;
                            }

                            // Column 2 takes the fix flag, column 3 starts false until a matching
                            // helper below sets it, and column 4 is emptied.
                            dgv1[2, row].Value = myConvertor.ToBool(reader[2]);
                            dgv1[3, row].Value = false;
                            dgv1[4, row].Value = string.Empty;
                            // A stored tool text of "0" becomes an empty cell, so PocketCal and
                            // AddTool treat that pocket as empty.
                            if (dgv1[1, row].Value.ToString().Equals("0"))
                            {
                                dgv1[1, row].Value = string.Empty;
                            }

                            if (dgv1[2, row].Value.Equals(true))
                            {
                                dgv1[0, row].Style.BackColor = Color.Red;
                            }
                            // Job matching: type 3 assemblies are never matched, type 2 tools are
                            // matched by their common-tool number, and other tools by master
                            // number, either directly or through MasterTn when they are slaves.
                            // Tools whose Alias is neither "Master" nor "Slave" are not matched.
                            if ((tn != 30000) && (tn > 0))
                            {
                                if (TWformObject.Instance.tool[tn - 1].TlHdAsmby != 3)
                                {
                                    if (TWformObject.Instance.tool[tn - 1].TlHdAsmby == 2)//Assigned Tool
                                    {
                                        RmvCMTlInMachFrmJobCMTlList(row, TWformObject.Instance.tool[tn - 1].AsgndTn);
                                    }
                                    else
                                    {
                                        if (TWformObject.Instance.tool[tn - 1].Alias == "Master")
                                        {
                                            RmvMstTlInMachFrmJobTlList(row, tn, -1);
                                        }
                                        else if (TWformObject.Instance.tool[tn - 1].Alias == "Slave")
                                        {
                                            RmvMstTlInMachFrmJobTlList(row, 
                                                TWformObject.Instance.tool[tn - 1].MasterTn, tn);
                                        }
                                    }
                                }
                            }

                            // Every read pocket, empty or not, is saved with its original tool and
                            // offset location (the NST offset for 30000, the MachineBT offset
                            // otherwise) for later comparison with hand removals.
                            orgPTPair = new PocketToolPair();
                            orgPTPair.tn = tn;
                            orgPTPair.pn = pocknNo;
                            if (tn == 30000)
                            {
                                orgPTPair.offsetlocation = offsetLocat;
                            }
                            else
                            {
                                orgPTPair.offsetlocation = offsetLocatBack;
                            }

                            orgInMachPktTlPrList.Add(orgPTPair);
                        }
                    }
                    reader.Close();
                }
                sqlConn.Close();
            }
        }

        /// <summary>
        /// For each zenvato in the job list whose status is not "OK", substitutes the first OK
        /// slave in the same tool group. The master-to-slave mapping is recorded in JbMstrSlvDic.
        /// Common tools ("C" entries) and tool numbers of 0 or less are left alone. If no slave is
        /// OK, the entry keeps the master number.
        /// </summary>
        private void ChkJbTlStatus()
        {
            // Entries are only replaced in place, so the list keeps its length and order. Since
            // this runs after ReadDataFromDB, only job tools not already found in a pocket are
            // checked.
            for (int i = SmtJbTlListStr.Count - 1; i >= 0; i--)
            {
                string tlStr = SmtJbTlListStr[i];
                if (!tlStr.ToUpper().Contains("C"))
                {
                    int tlNo = myConvertor.ToInt32(tlStr);
                    if (tlNo > 0)
                    {
                        string status = TWformObject.Instance.tool[tlNo - 1].UseStatus;
                        if (!status.Equals("OK"))
                        {
                            List<int> AliasTlList = new List<int>();
                            AliasTlList = SQLFunctions.GetAllAliasTlOHdFromDB("Tool",
                                                                            "ToolNum",
                                                                            TWformObject.Instance.tool[tlNo - 1].ToolGroup, 
                                                                            "Slave",
                                                                            myStaticVar.MachTlTypeChosen);
                            // Slaves are tried in the order GetAllAliasTlOHdFromDB returns them,
                            // skipping numbers of 0 or less. E.g. master 12 is not OK and the
                            // slaves are [0, 41, 42] with 41 OK: the entry becomes "41" and
                            // JbMstrSlvDic gets 12 mapped to 41.
                            if (AliasTlList.Count > 0)
                            {
                                int aliasIndex = 0;
                                do
                                {
                                    if (AliasTlList[aliasIndex] > 0)
                                    {
                                        if (TWformObject.Instance.tool[AliasTlList[aliasIndex] - 1].UseStatus == "OK")
                                        {
                                            if (!JbMstrSlvDic.ContainsKey(tlNo))
                                            {
                                                JbMstrSlvDic.Add(tlNo, AliasTlList[aliasIndex]);
                                            }
                                            SmtJbTlListStr[i] = AliasTlList[aliasIndex].ToString();
                                            break;
                                        }
                                    }

                                    aliasIndex++;
                                } while (aliasIndex < AliasTlList.Count);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first slave with status "OK" in the same tool group and tool type as
        /// masterToolNo, read directly from the Tool table, or 0 when there is none or masterToolNo
        /// is 0 or less.
        /// </summary>
        private int ReadTlAliasFromDB(int masterToolNo)
        {
            int aliasTlNo = 0;
            if (masterToolNo <= 0)
            {
                return aliasTlNo;
            }

            using (SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [ToolNum] FROM [dbo].[" + "Tool" + "] WHERE [ToolGroup]=@ToolGroup");
                sb.Append(" AND [Alias]='" + "Slave" + "' AND [MachTlType]=@MachTlType");
                sb.Append(" AND [UseStatus]='" + "OK");
                sb.Append("'");

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandText = sb.ToString();
                sqlCmd.Parameters.AddWithValue("@ToolGroup",
                    Convert.ToString((object)TWformObject.Instance.tool[masterToolNo - 1].ToolGroup));
                sqlCmd.Parameters.AddWithValue("@MachTlType",
                    Convert.ToString((object)myStaticVar.MachTlTypeChosen));

                sqlConn.Open();
                using (SqlDataReader reader = sqlCmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        aliasTlNo = (int)reader[0];
                    }

                    reader.Close();
                }
                sqlConn.Close();
            }

            return aliasTlNo;
        }

        /// <summary>
        /// Resets dgv1 to one row per pocket, numbered 1 to MachAllPckt, with no tool, unlocked,
        /// not a job tool, and grey number cells.
        /// </summary>
        private void SetDataGridView1Colum1()
        {
            dgv1.RowCount = 0;

            for (int i = 0; i < MachAllPckt; i++)
            {
                // Rows are added one at a time so each row exists before its cells are written.
                dgv1.RowCount = dgv1.RowCount + 1;
                dgv1[0, i].Value = i + 1;
                dgv1[1, i].Value = string.Empty;
                dgv1[2, i].Value = false;
                dgv1[3, i].Value = false;
                dgv1[4, i].Value = 0;
                dgv1[6, i].Value = null;
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i,
                                    Color.DarkGray, Color.DarkGray);
            }
        }

        /// <summary>
        /// Resets dgv2 to TlAllCount blank rows and highlights row 0 in columns 0, 1 and 3;
        /// InputNeededTool fills the rows later.
        /// </summary>
        private void SetDataGridView2Colum1()
        {
            dgv2.RowCount = 0;
            for (int i = 0; i < TlAllCount; i++)
            {
                dgv2.RowCount = dgv2.RowCount + 1;
                dgv2[0, i].Value = string.Empty;
                dgv2[0, i].Style.BackColor = Color.White;
                dgv2[1, i].Style.Font = new Font("Microsoft Sans Serif", 8.0f);
                dgv2[3, i].Value = null;
                dgv2[3, i].Style.BackColor = Color.White;
                
            }

            this.dgv2.CurrentCell = dgv2[1, 0];
            dgv2[0, 0].Style.BackColor = Color.Khaki;
            dgv2[1, 0].Style.BackColor = Color.Khaki;
            dgv2[3, 0].Style.BackColor = Color.Khaki;
        }

        /// <summary>
        /// Blanks every dgv2 row, hidden holder column included, so a following InputNeededTool
        /// leaves no stale rows behind when the job list has shrunk.
        /// </summary>
        private void ClearToolDataGridView()
        {
            for (int i = 0; i < TlAllCount; i++)
            {
                ClearTlTableRow(i);
            }
        }

        /// <summary>
        /// Turns the final dgv1 contents into MachPktTlJbtlList and PnTnList, one entry per pocket
        /// in row order. The tool number is 30000 for "NST", the hidden column 5 value when the
        /// text starts with C or BT, and the text itself otherwise.
        /// </summary>
        private void SaveMachinePktTlInfo()
        {
            MachPktTlJbtlList.Clear();
            PnTnList.Clear();

            PocketToolJobTool mchPktTlJbtl;
            PocketToolPair pnTn;
            for (int i = 0; i < MachAllPckt; i++)
            {
                mchPktTlJbtl = new PocketToolJobTool();
                mchPktTlJbtl.Pn = myConvertor.ToInt32(dgv1[0, i].Value);

                string sTn = dgv1[1, i].Value.ToString();
                if (sTn.Equals("NST"))
                {
                    mchPktTlJbtl.Tn = 30000;
                }
                else if (sTn.ToUpper().StartsWith("C") || sTn.ToUpper().StartsWith("BT"))
                {
                    mchPktTlJbtl.Tn = myConvertor.ToInt32(dgv1[5, i].Value.ToString());
                }
                else
                {
                    mchPktTlJbtl.Tn = myConvertor.ToInt32(dgv1[1, i].Value.ToString());
                }

                mchPktTlJbtl.Lock = myConvertor.ToBool(dgv1[2, i].Value);
                mchPktTlJbtl.JbTlUse = myConvertor.ToBool(dgv1[3, i].Value);

                MachPktTlJbtlList.Add(mchPktTlJbtl);

                pnTn = new PocketToolPair();
                pnTn.pn = mchPktTlJbtl.Pn;
                pnTn.tn = mchPktTlJbtl.Tn;
                PnTnList.Add(pnTn);
            }
        }

        /// <summary>
        /// Builds the report lists from the hand edits. First, a pair found in both the add and
        /// remove lists cancels out of both, e.g. a tool added to pocket 3 and removed again. Next,
        /// a removal is reported only if its pair was in the machine at load. Every remaining add
        /// is reported.
        /// </summary>
        private void SaveRmvInstallReportInfo()
        {
            int count = HandAddPcktTlPList.Count;
            if (count > 0)
            {
                // Walks backward so RemoveAt(i) does not shift entries still to be checked;
                // Contains and Remove rely on PocketToolPair equality, so a pair cancels only when
                // it compares equal.
                for (int i = count - 1; i >= 0; i--)
                {
                    if (HandRmvPcktTlPList.Contains(HandAddPcktTlPList[i]))
                    {
                        HandRmvPcktTlPList.Remove(HandAddPcktTlPList[i]);
                        HandAddPcktTlPList.RemoveAt(i);
                    }

                    count = HandAddPcktTlPList.Count;
                }
            }

            // Both report lists are cleared before filling, so running NextFn again after a Return
            // does not duplicate report entries.
            RptRmvdPcktTlPairList.Clear();
            count = HandRmvPcktTlPList.Count;
            if (count > 0)
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    if (orgInMachPktTlPrList.Contains(HandRmvPcktTlPList[i]))
                    {
                        RmvPktTlPairForReportFn(HandRmvPcktTlPList[i].pn,
                            HandRmvPcktTlPList[i].tn, HandRmvPcktTlPList[i].offsetlocation);
                    }
                }
            }

            RptAddPcktTlPairList.Clear();
            count = HandAddPcktTlPList.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                        AddPktTlPairForReportFn(HandAddPcktTlPList[i].pn,
                            HandAddPcktTlPList[i].tn, HandAddPcktTlPList[i].offsetlocation);
                }
            }
        }

        /// <summary>
        /// Appends one line to sb; tnStr "12", fromPkt 3 and toPkt 5 give "12 should be in pocket
        /// [3] instead of [5]".
        /// </summary>
        private void SetTlChgLocMsg(StringBuilder sb, string tnStr, int fromPkt, int toPkt)
        {
            sb.Append(tnStr);
            sb.Append(" should be in pocket [");
            sb.Append(fromPkt);
            sb.Append("] instead of [");
            sb.Append(toPkt);
            sb.AppendLine("]");
        }

        /// <summary>
        /// Leaves the screen once every job tool has a pocket. With no hand changes to report it
        /// builds G-code on this thread and opens SmartTlSendFrm. With changes, "Next" opens
        /// SmartTIFrm, and "Skip" builds G-code on backgroundWorker1, whose completion handler
        /// opens Smt007Frm.
        /// </summary>
        private void NextFn(string NextSkipVal)
        {
            // Nothing is saved while job tools remain unplaced; the operator only gets a message.
            if (SmtJbTlListStr.Count > 0)
            {
                MsgLab.Text = "All tools must be installed first!";
                return;
            }

            
            // The pocket list is built first, then the report lists, whose emptiness decides which
            // of the paths below runs.
            SaveMachinePktTlInfo();

            SaveRmvInstallReportInfo();
            if (RptAddPcktTlPairList.Count == 0 && RptRmvdPcktTlPairList.Count == 0)
            {
                GenGcodeFn();

                SmartTlSendFrm SdClmpFrm = new SmartTlSendFrm(
                    SendGCode, MachPktTlJbtlList,
                        PnTnList, machine, this.partHeight, this.smtJbName, false);
                SdClmpFrm.ShowDialog(this);
                // The child's Exit flag ends the whole flow; otherwise this form closes too.
                // Either way the method returns, so the Next and Skip branches below do not also
                // run.
                if (SdClmpFrm.Exit)
                {
                    SdClmpFrm.Dispose();
                    ExitFn();
                }
                else
                {
                    SdClmpFrm.Dispose();
                    CloseFn();
                }
                
                return;
            }

            // This form is hidden while SmartTIFrm is shown: Return brings it back for more
            // editing, Exit ends the flow, and any other outcome closes it.
            if (NextSkipVal == "Next")
            {
                this.Hide();

                SmartTIFrm SmtTIFrm = new SmartTIFrm(machine, SmtFileContent, MachPktTlJbtlList,
                    RptAddPcktTlPairList, RptRmvdPcktTlPairList,
                            HdTnCMTlDic, JbMstrSlvDic, NSTList, SmtJbTlListStr, PnTnList, this.partHeight, this.smtJbName);
                SmtTIFrm.ShowDialog(this);
                if (SmtTIFrm.Exit)
                {
                    SmtTIFrm.Dispose();
                    ExitFn();
                }
                else if (SmtTIFrm.Return)
                {
                    SmtTIFrm.Dispose();
                    base.Show();
                }
                else
                {
                    SmtTIFrm.Dispose();
                    CloseFn();
                }
                
                return;
            }

            // Skip path with changes: the progress bar shows worker progress, and the flow
            // continues in backgroundWorker1_RunWorkerCompleted.
            progressBar1.Visible = true;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// True as soon as one added tool, other than the 30000 marker, carries a non-zero
        /// WearOS007Dia; false for an empty report list.
        /// </summary>
        private bool ChkDiaLenDefault()
        {
            int addTnCount0 = RptAddPcktTlPairList.Count;
            for (int i = 0; i < addTnCount0; i++)
            {
                int tn = RptAddPcktTlPairList[i].tn;
                if ((tn != 30000) && (TWformObject.Instance.tool[tn - 1].WearOS007Dia != 0.0m))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fills the static fields of Send007Frm from a Gen007File built from the report lists and
        /// NSTList, with an empty list in the third argument. SpindleTrans selects the flag given
        /// to Gen007FileText. The method returns true whenever it completes, so its caller goes on
        /// to Smt007Frm.
        /// </summary>
        private bool GenFile007()
        {
            Gen007File genFile = new Gen007File(machine, RptAddPcktTlPairList,
                RptRmvdPcktTlPairList, new List<NonSysTool>(), NSTList);

            Send007Frm.InstlRmvTlInfo = genFile.TlTransInfoFn(true, string.Empty);

            if (machine.SpindleTrans)
            {
                genFile.Gen007FileText(machine, true);
            }
            else
            {
                genFile.Gen007FileText(machine, false);
            }

            Send007Frm.F007Content = genFile.F007Content;
            Send007Frm.F007LenDROffset = genFile.F007LenDROffset;

            // DiaLenDefault is set only when UserOption is 1 and ChkDiaLenDefault finds an added
            // tool with a non-zero WearOS007Dia.
            if (UserOption == 1 && ChkDiaLenDefault())
            {
                Send007Frm.DiaLenDefault = true;
            }
            else
            {
                Send007Frm.DiaLenDefault = false;
            }

            return true;
        }

        #region backgroundWorker1

        /// <summary>
        /// Runs on a worker thread and builds the G-code for the Skip path with progress reporting.
        /// Any exception goes to ShowMsg, which reaches the UI thread; the completion handler then
        /// finds the text in MsgLab and stops there.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The worker thread's culture is set to en-US whenever the current one differs, so
                // numbers formatted during generation use en-US conventions such as "." as the
                // decimal separator whatever the user's locale.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture =
                        new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture =
                        new System.Globalization.CultureInfo("en-US", false);
                }

                System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

                string smtContent = myFunctionModel.AddTimestamp(SmtFileContent, machine.Controller);


                // Controllers matching the literal checked here get GenFadal88Gcode; all others
                // get GenHaasFanucGCode. Both receive the timestamped program, the common-tool
                // holder map and the pocket list.
                IGcodeGenerator genGcode;
                if (machine.Controller.Equals("Fadal 88"))
                {
                    genGcode = new GenFadal88Gcode(machine.Pocket,
                        smtContent, HdTnCMTlDic, MachPktTlJbtlList);
                }
                else
                {
                    genGcode = new GenHaasFanucGCode(machine.Pocket,
                        smtContent, HdTnCMTlDic, MachPktTlJbtlList);
                }

                // SendGCode and MsgGCode are written here on the worker thread and read afterwards
                // by RunWorkerCompleted on the UI thread.
                SendGCode = genGcode.GenerateG_CODE(out MsgGCode, "008", worker, e);
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// Synchronous twin of the worker's generation, used when there is nothing to transfer. No
        /// worker is passed, so no progress is shown, and any exception propagates to NextFn's
        /// caller.
        /// </summary>
        private void GenGcodeFn()
        {
            string smtContent = myFunctionModel.AddTimestamp(SmtFileContent, machine.Controller);


            IGcodeGenerator genGcode;
            if (machine.Controller.Equals("Fadal 88"))
            {
                genGcode = new GenFadal88Gcode(machine.Pocket,
                    smtContent, HdTnCMTlDic, MachPktTlJbtlList);
            }
            else
            {
                genGcode = new GenHaasFanucGCode(machine.Pocket,
                    smtContent, HdTnCMTlDic, MachPktTlJbtlList);
            }

            SendGCode = genGcode.GenerateG_CODE(out MsgGCode, "008");
        }

        /// <summary>
        /// Runs on the UI thread for each progress report made by the generator.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// Back on the UI thread after generation. A generation message, or any text already in
        /// MsgLab, stops here with the form restored to normal size; otherwise the 007 data is
        /// built and Smt007Frm takes over while this form is hidden.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBar1.Visible = false;
                if (MsgGCode != "" && MsgGCode != null)
                {
                    MsgLab.Text = MsgGCode;
                }

                if (MsgLab.Text != "")
                {
                    SetFormNormalSize();
                }
                else
                {
                    if (GenFile007())
                    {
                        this.Hide();
                        Smt007Frm SdFrm = new Smt007Frm(machine, SendGCode, MachPktTlJbtlList,
                        RptAddPcktTlPairList, RptRmvdPcktTlPairList,
                        PnTnList, this.partHeight, this.smtJbName);

                        SdFrm.ShowDialog(this);
                        if (SdFrm.Exit)
                        {
                            SdFrm.Dispose();
                            ExitFn();
                        }
                        else if (SdFrm.Return)
                        {
                            // On Return the form is shown again at normal size so the operator can
                            // keep editing before trying again.
                            base.Show();
                            SetFormNormalSize();
                            SdFrm.Dispose();
                        }
                        else
                        {
                            SdFrm.Dispose();
                            CloseFn();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// MsgDelegate has the signature of SetMsgText and is the delegate ShowMsg passes to
        /// Invoke.
        /// </summary>
        delegate void myDelegate();
        delegate void ProBarDelgate(int input);
        delegate void MsgDelegate(string text);
        #endregion

        /// <summary>
        /// Hit-tests the click against the button areas in a fixed order: Next, Skip, then the
        /// inherited exit, return, remove, undo and add areas. Only the first area containing the
        /// point acts, and undo runs only when something has been recorded.
        /// </summary>
        private void FaceMillSmartTPFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int Mx, My;
                myFunctionModel.GetCursoXY(out Mx, out My, e, MsgLab);

                if (myRectArray[0].IsInside(Mx, My))
                {
                    NextFn("Next");
                }
                else if (myRectArray[1].IsInside(Mx, My))
                {
                    NextFn("Skip");
                }
                else if (RectArray[2].IsInside(Mx, My))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(Mx, My))
                {
                    ReturnFn();
                }
                else if (RectArray[7].IsInside(Mx, My))
                {
                    ManualRemoveTool();
                }
                else if (RectArray[11].IsInside(Mx, My))
                {
                    if (AddRmvEventList.Count > 0)
                    {
                        Undo();
                    }
                }
                else if (RectArray[15].IsInside(Mx, My))
                {
                    AddTool();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Double-clicking anywhere but a button area minimizes the form; a double-click on a
        /// button is ignored here because its clicks are already handled by the Click handler.
        /// </summary>
        private void FaceMillSmartTPFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int Mx, My;
                myFunctionModel.GetCursoXY(out Mx, out My, e, MsgLab);

                if (IsActiveRect(Mx, My))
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

        /// <summary>
        /// Lists dgv2 tools whose diameter exceeds the pocket spacing, joined with ";" as in
        /// "C2;14". Common tools are checked by their own diameter, other rows through the tool
        /// number from GetTnInSelTlDgv; empty rows are skipped.
        /// </summary>
        private bool IsOversizeTl(out string msg)
        {
            bool isOverSize = false;
            msg = "";
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                string tnStr = dgv2[0, i].Value.ToString();
                if (tnStr.ToUpper().Contains("C"))//Common Tool
                {
                    int cmTn = myConvertor.ToInt32(tnStr.Substring(1));
                    if (TWformObject.Instance.comTool[cmTn - 1].Dia > machine.PktSpace)
                    {
                        if (msg == "")
                        {
                            msg = tnStr;
                        }
                        else
                        {
                            msg = msg + ";" + tnStr;
                        }
                        isOverSize = true;
                    }
                }
                else
                {
                    if (tnStr != "")
                    {
                        int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, i);

                        if (tn > 0)
                        {
                            if (TWformObject.Instance.tool[tn - 1].Dia > machine.PktSpace)
                            {
                                if (msg == "")
                                {
                                    msg = tn.ToString();
                                }
                                else
                                {
                                    msg = msg + ";" + tn.ToString();
                                }
                                isOverSize = true;
                            }
                        }
                    }
                }
            }

            return isOverSize;
        }

        /// <summary>
        /// Same pattern for tool length against machine.MaxTlLen, except that every non-empty row,
        /// common tools included, goes through GetTnInSelTlDgv, and rows where it gives 0 or less
        /// are skipped.
        /// </summary>
        private bool IsTooLongTl(out string msg)
        {
            bool isTooLong = false;
            msg = "";
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                string tnStr = dgv2[0, i].Value.ToString();
                {
                    if (tnStr != "")
                    {
                        int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, i);

                        if (tn > 0)
                        {
                            if (TWformObject.Instance.tool[tn - 1].Length > machine.MaxTlLen)
                            {
                                if (msg == "")
                                {
                                    msg = tn.ToString();
                                }
                                else
                                {
                                    msg = msg + ";" + tn.ToString();
                                }
                                isTooLong = true;
                            }
                        }
                    }
                }
            }

            return isTooLong;
        }

        /// <summary>
        /// Shows a hand cursor over active button areas; the undo area shows it only while
        /// AddRmvEventList holds something to undo.
        /// </summary>
        private void FaceMillSmartTPFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int Mx = e.X;
                int My = e.Y;

                if (RectArray[11].IsInside(Mx, My))
                {
                    if(AddRmvEventList.Count>0)
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else
                {
                    if (IsActiveRect(Mx, My))
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Setup sequence, each step reading the grid state left by the one before: clear lists,
        /// size grids, read pockets and strike loaded job tools, swap in OK slaves, count empty
        /// pockets, list needed tools, count them.
        /// </summary>
        private void SAMSetupLoad()
        {
            CleanListVal();
            IniFrmVals();
            ReadDataFromDB();
            ChkJbTlStatus();
            PocketCal();
            InputNeededTool();
            RequiredPockets();

            // With nothing to place there are no hand edits yet, so NextFn takes its no-report
            // path: inline G-code and SmartTlSendFrm, with this form hidden.
            if (myConvertor.ToInt32(RequiredPocketCount.Text) == 0)
            {
                this.Hide();
                NextFn("Skip");
                return;
            }

            ChangeRowBackColor();
            ChangeRowBackColor2();

            SetFormNormalSize();
        }

        /// <summary>
        /// Starts auto-repeat scrolling: inherited areas 4 and 12 move dgv1 up and down, 10 and 18
        /// move dgv2. Exactly one flag is set before timer1 is enabled, and a press anywhere else
        /// stops the timer.
        /// </summary>
        private void FaceMillSmartTPFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int Mx = e.X;
                int My = e.Y;

                if (RectArray[4].IsInside(Mx, My))
                {
                    MachUpBtnMsHdDn = true;
                    MachDnBtnMsHdDn = false;
                    TlUpBtnMsHdDn = false;
                    TlDnBtnMsHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[10].IsInside(Mx, My))
                {
                    MachUpBtnMsHdDn = false;
                    MachDnBtnMsHdDn = false;
                    TlUpBtnMsHdDn = true;
                    TlDnBtnMsHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(Mx, My))
                {
                    MachUpBtnMsHdDn = false;
                    MachDnBtnMsHdDn = true;
                    TlUpBtnMsHdDn = false;
                    TlDnBtnMsHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(Mx, My))
                {
                    MachUpBtnMsHdDn = false;
                    MachDnBtnMsHdDn = false;
                    TlUpBtnMsHdDn = false;
                    TlDnBtnMsHdDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Any release stops the timer, and the flag of the button under the cursor is cleared; a
        /// flag left set elsewhere does nothing while timer1 is off.
        /// </summary>
        private void FaceMillSmartTPFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int Mx = e.X;
                int My = e.Y;
                timer1.Enabled = false;
                if (RectArray[4].IsInside(Mx, My))
                {
                    MachUpBtnMsHdDn = false;
                }
                else if (RectArray[10].IsInside(Mx, My))
                {
                    TlUpBtnMsHdDn = false;
                }
                else if (RectArray[12].IsInside(Mx, My))
                {
                    MachDnBtnMsHdDn = false;
                }
                else if (RectArray[18].IsInside(Mx, My))
                {
                    TlDnBtnMsHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Repaints dgv1 after the current row may have changed. When it did, the old row goes back
        /// to its state color: fixed pocket, job tool, hand-added tool or plain white. The new row
        /// gets the matching highlight, and a non-fixed row's pocket cell may toggle its removal
        /// mark. OldCurrentRow is then moved, and the description box is refreshed for the current
        /// row.
        /// </summary>
        private void updateRowColor(DataGridView dgv1, Label MsgLab, RichTextBox TlDesc, List<NonSysTool> NSTList)
        {
            if (dgv1.RowCount > 0)
            {
                int curRow = dgv1.CurrentCell.RowIndex;
                if (OldCurrentRow != curRow)
                {
                    
                    // Column 2 is the lock flag; locked pockets keep FixPocketColor whatever the
                    // selection.
                    if (dgv1[2, OldCurrentRow].Value.Equals(true))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                    0, OldCurrentRow, MyColor.FixPocketColor, MyColor.FixPocketColor);
                    }
                    // Column 3 flags a job tool, and hand-added tools are flagged there too; they
                    // are told apart by their TlAddedBkColor, which keeps its own color instead of
                    // the job-tool color.
                    if (dgv1[3, OldCurrentRow].Value.Equals(true) &&
                                    dgv1[1, OldCurrentRow].Style.BackColor !=
                                                        MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        1,
                                                                        OldCurrentRow,
                                                                        MyColor.SmtCurrJbTlBkColor,
                                                                        MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else if (dgv1[1, OldCurrentRow].Style.BackColor == MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        1,
                                                                        OldCurrentRow,
                                                                        MyColor.TlAddedBkColor,
                                                                        MyColor.TlAddedBkColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1,
                                                               OldCurrentRow, Color.White, Color.Khaki);
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 6,
                                                                OldCurrentRow, Color.White, Color.Khaki);
                    }


                    if (dgv1[2, curRow].Value.Equals(true))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                0, curRow,
                                                                MyColor.FixPocketColor,
                                                                MyColor.FixPocketColor);
                    }
                    else
                    {
                        ToggleMachineFirstCol(curRow);
                    }


                    if (dgv1[3, curRow].Value.Equals(true) &&
                                dgv1[1, curRow].Style.BackColor != MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        1,
                                                                        curRow,
                                                                        MyColor.SmtCurrJbTlBkColor,
                                                                        MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else if (dgv1[1, curRow].Style.BackColor == MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 
                                                                    1,
                                                                    curRow, 
                                                                    MyColor.TlAddedBkColor, 
                                                                    MyColor.TlAddedSelectionColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        1,
                                                                        curRow,
                                                                        Color.Khaki,
                                                                        Color.Khaki);

                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        6,
                                                                        curRow,
                                                                        Color.Khaki,
                                                                        Color.Khaki);
                    }

                    OldCurrentRow = curRow;
                }
                else if (dgv1[2, curRow].Value.Equals(true))
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                0, curRow,
                                                                MyColor.FixPocketColor,
                                                                MyColor.FixPocketColor);
                }
                else
                {
                    ToggleMachineFirstCol(curRow);

                    if (dgv1[3, curRow].Value.Equals(true) &&
                                dgv1[1, curRow].Style.BackColor != MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                            1,
                        curRow,
                        MyColor.SmtCurrJbTlBkColor,
                        MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else if (dgv1[1, curRow].Style.BackColor == MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 
                                                                    1, curRow, 
                                                                    MyColor.TlAddedBkColor, 
                                                                    MyColor.TlAddedSelectionColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        1, curRow,
                                                                        Color.Khaki, Color.Khaki);
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                        6, curRow,
                                                                        Color.Khaki, Color.Khaki);
                    }
                }

                if (TlDesc != null)
                {
                    if (NSTList != null)
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, 1, curRow, NSTList);
                    }
                    else
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, 1, curRow);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles a pocket's removal mark when the pocket-number cell of that row is current: grey
        /// becomes TlRmvdBkColor and back. A job tool flagged in column 3 without TlAddedBkColor
        /// cannot be marked and gets a message instead; an empty pocket is always reset to grey.
        /// ManualRemoveTool later removes every marked row.
        /// </summary>
        private void ToggleMachineFirstCol(int currentRow)
        {
            if (dgv1.CurrentCell == dgv1[0, currentRow] && 
                dgv1[1, currentRow].Value.ToString() != string.Empty)
            {
                if (dgv1[3, currentRow].Value.Equals(true) &&
                                dgv1[1, currentRow].Style.BackColor != MyColor.TlAddedBkColor)
                {
                    MsgLab.Text = "Smart tools in machine are not allowed to be removed!";
                    return;
                }

                if (dgv1[0, currentRow].Style.BackColor == Color.DarkGray)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 
                                                            0, currentRow, 
                                                            MyColor.TlRmvdBkColor, 
                                                            MyColor.TlRmvdBkColor);
                }
                else
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, 
                                                                        currentRow, Color.DarkGray, Color.DarkGray);
                }
            }
            else if (dgv1.CurrentCell == dgv1[0, currentRow] && 
                    dgv1[1, currentRow].Value.ToString() == string.Empty)
            {
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, 
                                                                    currentRow, Color.DarkGray, Color.DarkGray);
            }
        }

        /// <summary>
        /// dgv1 version of the highlight update, with the pocket description box and NSTList.
        /// </summary>
        private void ChangeRowBackColor()
        {
            updateRowColor(dgv1, MsgLab, TlInMachDesc, NSTList);
        }

        /// <summary>
        /// Moves dgv2's khaki highlight from OldCurrentRow2 to the current row over columns 0, 1
        /// and 3 (column 2 is hidden), then shows the selected tool's description.
        /// </summary>
        private void ChangeRowBackColor2()
        {
            

            if (dgv2.RowCount > 0)
            {
                int curRow = dgv2.CurrentCell.RowIndex;
                if (OldCurrentRow2 != curRow)
                {
                    dgv2[0, OldCurrentRow2].Style.BackColor = Color.White;
                    dgv2[1, OldCurrentRow2].Style.BackColor = Color.White;
                    dgv2[3, OldCurrentRow2].Style.BackColor = Color.White;

                    dgv2[0, curRow].Style.BackColor = Color.Khaki;
                    dgv2[1, curRow].Style.BackColor = Color.Khaki;
                    dgv2[3, curRow].Style.BackColor = Color.Khaki;

                    OldCurrentRow2 = curRow;
                }

                myFunctionModel.TlDescription(dgv2, TlSelDesc, 2, curRow);
            }
        }

        /// <summary>
        /// Same highlight move and description refresh as ChangeRowBackColor2.
        /// </summary>
        private void UpdateTlSelectedRowColor()
        {
            if (dgv2.RowCount > 0)
            {
                int curRow = dgv2.CurrentCell.RowIndex;
                if (OldCurrentRow2 != curRow)
                {
                    dgv2[0, OldCurrentRow2].Style.BackColor = Color.White;
                    dgv2[1, OldCurrentRow2].Style.BackColor = Color.White;
                    dgv2[3, OldCurrentRow2].Style.BackColor = Color.White;

                    dgv2[0, curRow].Style.BackColor = Color.Khaki;
                    dgv2[1, curRow].Style.BackColor = Color.Khaki;
                    dgv2[3, curRow].Style.BackColor = Color.Khaki;

                    OldCurrentRow2 = curRow;
                }

                myFunctionModel.TlDescription(dgv2, TlSelDesc, 2, curRow);
            }
        }

        /// <summary>
        /// Steps dgv1 up one row from OldCurrentRow, always in column 1; because the current cell
        /// is never the pocket-number cell while scrolling, ToggleMachineFirstCol does not toggle
        /// removal marks along the way. At row 0 the held flag is cleared.
        /// </summary>
        private void UpMachine()
        {
            if (dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                int curRow = dgv1.CurrentRow.Index;
                if (curRow >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, curRow - 1];
                }
                else
                {
                    MachUpBtnMsHdDn = false;
                }

                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Mirror of UpMachine: steps down one row from OldCurrentRow in column 1 and clears the
        /// held flag at the last row.
        /// </summary>
        private void DownMachine()
        {
            if (dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                int curRow = dgv1.CurrentRow.Index;
                if (dgv1.RowCount > (curRow + 1))
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, curRow + 1];
                }
                else
                {
                    MachDnBtnMsHdDn = false;
                }

                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Steps dgv2 up one row from its current row, then moves the highlight and refreshes the
        /// description.
        /// </summary>
        private void UpTool()
        {
            if (dgv2.RowCount > 0)
            {
                int curRow = dgv2.CurrentRow.Index;
                if (curRow >= 1)
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, curRow - 1];
                }
                else
                {
                    MachUpBtnMsHdDn = false;
                }

                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Steps dgv2 down one row from its current row, then moves the highlight and refreshes the
        /// description.
        /// </summary>
        private void DownTool()
        {
            if (dgv2.RowCount > 0)
            {
                int curRow = dgv2.CurrentRow.Index;
                if (dgv2.RowCount > (curRow + 1))
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, curRow + 1];
                }
                else
                {
                    MachDnBtnMsHdDn = false;
                }

                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Runs while a scroll button is held; the first tick comes after the timer's starting
        /// interval and every later one after 50 ms, moving one row per tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (MachUpBtnMsHdDn)
                {
                    UpMachine();
                }
                if (MachDnBtnMsHdDn)
                {
                    DownMachine();
                }
                if (TlUpBtnMsHdDn)
                {
                    UpTool();
                }
                if (TlDnBtnMsHdDn)
                {
                    DownTool();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Scratch copies of the two pocket counters: they are loaded from the labels, adjusted by
        /// EmptyPktAddMinus and RequiredPktAddMinus, and written back.
        /// </summary>
        int EmptPcktValue;
        int RqdPcktValue;
        /// <summary>
        /// Puts the highlighted dgv2 tool into the highlighted dgv1 pocket. It refuses an empty
        /// row, a tool that is not "OK", an occupied pocket and a fixed pocket, in that order, and
        /// may warn about crashes and wear offsets before writing the pocket, updating the job
        /// list, hand-add list, undo stack and counters, and rebuilding dgv2.
        /// </summary>
        private void AddTool()
        {
            string tlStatus = string.Empty;
            int tlNum = 0;
            if (dgv1.RowCount > 0 && dgv2.RowCount > 0)
            {
                if (dgv2[0, OldCurrentRow2].Value.ToString() == string.Empty)
                {
                    return;
                }

                // tlNum is the tool that physically goes in, the holder number for a common tool.
                // When it is 0 or less tlStatus stays empty and the "OK" check below rejects it.
                tlNum = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);
                if (tlNum > 0)
                {
                    tlStatus = TWformObject.Instance.tool[tlNum - 1].UseStatus;
                }

                if (!tlStatus.Equals("OK"))
                {
                    MsgLab.Text = "The tool is not \"OK\" status!";
                    return;
                }

                if (dgv1[1, OldCurrentRow].Value.ToString() != string.Empty)
                {
                    MsgLab.Text = "Machine pocket is not empty!";
                    return;
                }

                if (myConvertor.ToBool(dgv1[2, OldCurrentRow].Value))
                {
                    MsgLab.Text = "Machine pocket is fixed!";
                    return;
                }


                string msg;
                // Crash warnings apply only to the advanced version on machines without random
                // access; the operator may confirm and go ahead, while declining leaves everything
                // unchanged.
                if (myStaticVar.AdvancedVer && !machine.RandomAcc)
                {
                    if (IsAddOneTlCrash(out msg, OldCurrentRow, myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2)))
                    {
                        if (!TlCrashWarnFrm.Show("TlCrash", msg))
                        {
                            return;
                        }
                    }
                }

                string tlHolder = dgv2[0, OldCurrentRow2].Value.ToString();
                Tool tool = TWformObject.Instance.tool[tlNum - 1];

                // When the machine does not hold offsets itself, a tool with no wear offsets gets
                // its 007 wear values zeroed. Otherwise a warning is shown for any non-zero offset
                // when DiaRadUploading is set, and only for a non-zero length offset when it is 0.
                if (!machine.OffsetInMachine)
                {
                    if ((tool.WearOSDia == 0) & (tool.WearOSLen == 0))
                    {
                        tool.WearOS007Dia = 0.0m;
                        tool.WearOS007Len = 0.0m;
                    }
                    else
                    {
                        if (DiaRadUploading == 0)
                        {
                            if (tool.WearOSLen != 0)
                            {
                                tool.ShowWOSWarnFrm();
                            }
                        }
                        else
                        {
                            tool.ShowWOSWarnFrm();
                        }
                    }
                }

                // Column 1 takes the list entry text such as "C7" or "12", hidden column 5 the
                // holder number from dgv2 column 2, and column 3 is set so the pocket counts as
                // holding a job tool.
                dgv1[1, OldCurrentRow].Value = tlHolder;
                dgv1[5, OldCurrentRow].Value = dgv2[2, OldCurrentRow2].Value;
                dgv1[3, OldCurrentRow].Value = true;
                dgv1[6, OldCurrentRow].Value = tool.Picture;
                ChangeRowColor.SetBackColor(dgv1, 1, OldCurrentRow, MyColor.TlAddedBkColor);
                dgv1.CurrentCell.Style.SelectionBackColor = MyColor.TlAddedSelectionColor;
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];

                // A common-tool entry needs its holder recorded for the G-code generators; the
                // first holder recorded for an entry is kept.
                if (tlHolder.ToUpper().Contains("C"))
                {
                    if (!HdTnCMTlDic.ContainsKey(tlHolder))
                    {
                        HdTnCMTlDic.Add(tlHolder, tlNum);
                    }
                }
                // The entry leaves the job list, the pair goes onto the hand-add list with the
                // tool's offset location, and the "Add" tag goes on the undo stack in the same
                // step, keeping both in step for Undo.
                SmtJbTlListStr.Remove(tlHolder);
                HandAddPcktTlPListFn(Convert.ToInt32(dgv1[0, OldCurrentRow].Value), 
                                                    tlNum, 
                                                    TWformObject.Instance.tool[tlNum - 1].OffsetLocation);

                AddRmvEventList.Add(Add);

                // Both counters drop by one, as there is one fewer empty pocket and one fewer tool
                // to place; 4 empty and 2 required become 3 and 1.
                EmptPcktValue = Convert.ToInt32(EmptyPocketCount.Text);
                RqdPcktValue = Convert.ToInt32(RequiredPocketCount.Text);
                EmptyPktAddMinus("-");
                RequiredPktAddMinus("-");
                EmptyPocketCount.Text = EmptPcktValue.ToString();
                RequiredPocketCount.Text = RqdPcktValue.ToString();

                ClearToolDataGridView();
                InputNeededTool();

                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Checks the pockets on both sides of machRow for a clash with tool tn2, wrapping around
        /// at the ends: with 20 pockets, row 0 has neighbors 19 and 1. Pockets are named by 1-based
        /// number, e.g. "1 and 20; 1 and 2" when both sides clash.
        /// </summary>
        private bool IsAddOneTlCrash(out string msg, int machRow, int tn2)
        {
            msg = "";
            int upRow;
            if (machRow == 0)
            {
                upRow = machine.Pocket - 1;
            }
            else
            {
                upRow = machRow - 1;
            }

            int dnRow;
            if (machRow == machine.Pocket - 1)
            {
                dnRow = 0;
            }
            else
            {
                dnRow = machRow + 1;
            }

            int up = upRow + 1;
            int dn = dnRow + 1;

            bool upTlCrash = this.ChkCrashFn(upRow, tn2);
            bool dnTlCrash = this.ChkCrashFn(dnRow, tn2);

            string current = Convert.ToString(machRow + 1);

            if (upTlCrash && dnTlCrash)
            {
                msg = current + " and " + up.ToString() + "; " + current + " and " + dn.ToString();
                return true;
            }
            else if (upTlCrash)
            {
                msg = current + " and " + up.ToString();
                return true;
            }
            else if (dnTlCrash)
            {
                msg = current + " and " + dn.ToString();
                return true;
            }

            return false;
        }

        /// <summary>
        /// A clash is flagged when the pocket spacing minus both radii minus ClearanceVal is 0 or
        /// less. Spacing 100, neighbor diameter 80, new diameter 100, clearance 5 gives 100 - 40 -
        /// 50 - 5 = 5, no clash; a new diameter of 120 gives -5, a clash. An empty neighbor never
        /// clashes, and a 30000 neighbor takes its diameter from NSTList by pocket number.
        /// </summary>
        private bool ChkCrashFn(int row, int tn2)
        {
            decimal dia2 = 0.0m;
            if (tn2 > 0)
            {
                dia2 = TWformObject.Instance.tool[tn2 - 1].Dia;
            }

            decimal rtrSpc = machine.PktSpace;
            if (dgv1[1, row].Value.ToString() != string.Empty)
            {
                int tn1 = myFunctionModel.GetTnInMachPkt(dgv1, row);
                int pn1 = row + 1;
                decimal dia1 = 0m;
                if (tn1 > 0)
                {
                    if (tn1 == 30000)
                    {
                        for (int i = 0; i < NSTList.Count; i++)
                        {
                            if (NSTList[i].Pn == pn1)
                            {
                                dia1 = NSTList[i].Dia;
                            }
                        }
                    }
                    else
                    {
                        dia1 = TWformObject.Instance.tool[tn1 - 1].Dia;
                    }

                    if (rtrSpc - (dia1 / 2.0m) - (dia2 / 2.0m) - ClearanceVal <= 0.0m)
                    {
                        return true;
                        
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the tool in one dgv1 row: records the hand removal with its offset location,
        /// returns a job or hand-added tool to the job list, clears the row and raises the
        /// empty-pocket count. The undo tag it pushes tells Undo whether the job list and required
        /// count must be rolled back too.
        /// </summary>
        private void RmvTlFn(int row)
        {
            int tlNum = 0;
            dgv1.CurrentCell = dgv1[1, row];
            string tlStr = dgv1[1, row].Value.ToString();
            // Text containing "C" or starting with "BT" is an id; the real tool number is in
            // hidden column 5.
            if (tlStr.ToUpper().Contains("C") || tlStr.ToUpper().StartsWith("BT"))
            {
                tlNum = myConvertor.ToInt32(dgv1[5, row].Value);
            }
            else
            {
                tlNum = myConvertor.ToInt32(tlStr);
            }

            int pn = myConvertor.ToInt32(dgv1[0, row].Value);

            // For a 30000 pocket, a removal pair is recorded for each NSTList entry with the same
            // pocket number, with that entry's offset location.
            if (tlNum == 30000)
            {
                for (int i = 0; i < NSTList.Count; i++)
                {
                    if (pn == NSTList[i].Pn)
                    {
                        HandRmvPcktTlPListFn(pn, tlNum, NSTList[i].OffsetLocation);
                    }
                }
            }
            else
            {
                HandRmvPcktTlPListFn(pn, tlNum, TWformObject.Instance.tool[tlNum - 1].OffsetLocation);
            }

            // Inserting at index 0 puts the entry back at the top of dgv2 after the rebuild.
            if (dgv1[3, row].Value.Equals(true) || 
                        dgv1[1, row].Style.BackColor == MyColor.TlAddedBkColor)
            {
                SmtJbTlListStr.Insert(0, tlStr);
                dgv1[3, row].Value = false;
                TWformObject.Instance.tool[tlNum - 1].UseStatus = "OK";
                ClearToolDataGridView();
                InputNeededTool();
                AddRmvEventList.Add(RmvSmtJobTool);

                RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
                RequiredPktAddMinus("+");
                RequiredPocketCount.Text = RqdPcktValue.ToString();
            }
            else
            {
                AddRmvEventList.Add(RmvNoneJobTool);
            }

            ClearMachTableRow(row);

            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row,
                                                                    Color.White, Color.Khaki);

            EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
            EmptyPktAddMinus("+");
            EmptyPocketCount.Text = EmptPcktValue.ToString();
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row,
                                                                        Color.DarkGray, Color.DarkGray);

            ChangeRowBackColor();
            ChangeRowBackColor2();
        }

        /// <summary>
        /// Empties a pocket's tool text, holder number and picture; the lock and job flags and the
        /// colors are handled by the callers.
        /// </summary>
        private void ClearMachTableRow(int row)
        {
            dgv1[1, row].Value = string.Empty;
            dgv1[5, row].Value = string.Empty;
            dgv1[6, row].Value = null;
        }

        /// <summary>
        /// Removes every pocket whose number cell carries the removal mark set by
        /// ToggleMachineFirstCol, top to bottom, each as its own undo step.
        /// </summary>
        private void ManualRemoveTool()
        {
            bool isSelected = false;

            for (int i = 0; i < dgv1.RowCount; i++)
            {
                //Highlight in red color means it is biased to be removed by manual selection means.
                if (dgv1[0, i].Style.SelectionBackColor ==
                                                                                MyColor.TlRmvdBkColor)
                {
                    dgv1.CurrentCell = dgv1[1, i];
                    RmvTlFn(i);
                    isSelected = true;
                }
            }

            if (!isSelected)
            {
                MsgLab.Text = "To remove a tool, click corresponding pocket column first." +
                                " Otherwise, check if this tool is fixed or locked!";
            }
        }


        /// <summary>
        /// Counts empty pockets that are not locked and shows the number; each pocket with a tool
        /// is added to InMachPktTlPrList with its offset location. A locked empty pocket is counted
        /// in neither.
        /// </summary>
        private void PocketCal()
        {
            int emptyPocketNumber = 0;
            int tlNumInMach;
            int pktNoInMach;
            InMachPktTlPrList.Clear();
            for (int i = 0; i < MachAllPckt; i++)
            {
                // Empty, unlocked pockets are also appended by pocket number to the static
                // MachEmptPcktList.
                if (dgv1[1, i].Value.ToString().Equals(string.Empty) &&
                                        dgv1[2, i].Value.Equals(false))
                {
                    pktNoInMach = myConvertor.ToInt32(dgv1[0, i].Value);
                    MachEmptPcktList.Add(pktNoInMach);
                    emptyPocketNumber++;
                }
                else
                {
                    pktNoInMach = myConvertor.ToInt32(dgv1[0, i].Value);
                    if (dgv1[1, i].Value.ToString().Equals(string.Empty))
                    {
                        tlNumInMach = 0;
                    }
                    else if (dgv1[1, i].Value.ToString().ToUpper().Contains("C")
                        || dgv1[1, i].Value.ToString().ToUpper().Contains("BT"))
                    {
                        tlNumInMach = myConvertor.ToInt32(dgv1[5, i].Value);
                    }
                    else
                    {
                        tlNumInMach = myConvertor.ToInt32(dgv1[1, i].Value);
                    }

                    if (tlNumInMach == 30000)
                    {
                        for(int j=0; j<NSTList.Count; j++)
                        {
                            if (pktNoInMach == NSTList[j].Pn)
                            {
                                InMachPktTlPairListFn(pktNoInMach, tlNumInMach, NSTList[j].OffsetLocation);
                            }
                        }
                    }
                    else if (tlNumInMach > 0)
                    {
                        InMachPktTlPairListFn(pktNoInMach, tlNumInMach,
                                            TWformObject.Instance.tool[tlNumInMach - 1].OffsetLocation);
                    }
                }
            }
            EmptyPocketCount.Text = emptyPocketNumber.ToString();
        }

        /// <summary>
        /// Adjusts EmptPcktValue in place: "+" adds one and any other text subtracts one. The
        /// caller loads the field from the label first and writes it back afterwards.
        /// </summary>
        private void EmptyPktAddMinus(string action)
        {
            if (action.Equals("+"))
            {
                EmptPcktValue += 1;
            }
            else
            {
                EmptPcktValue -= 1;
            }
        }

        /// <summary>
        /// Required pockets equal the non-empty dgv2 rows, i.e. the job tools still to place; three
        /// listed tools give "3". Zero here makes SAMSetupLoad skip the screen.
        /// </summary>
        private void RequiredPockets()
        {
            int reqPktCount = 0;
            for (int i = 0; i < TlAllCount; i++)
            {
                if (!dgv2[0, i].Value.ToString().Equals(string.Empty))
                {
                    reqPktCount++;
                }
            }

            RequiredPocketCount.Text = reqPktCount.ToString();
        }

        /// <summary>
        /// Same rule as EmptyPktAddMinus, applied to RqdPcktValue.
        /// </summary>
        private void RequiredPktAddMinus(string action)
        {
            if (action.Equals("+"))
            {
                RqdPcktValue += 1;
            }
            else
            {
                RqdPcktValue -= 1;
            }
        }

        /// <summary>
        /// Every click refreshes dgv1's highlight, which may also toggle a removal mark on the
        /// pocket cell. A click in the image column opens an editor for the pocket: the NonSysTool
        /// editor for a 30000 pocket, or tool data editing for a tool whose status contains "M" or
        /// is "OK".
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();

                ChangeRowBackColor();
                if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.Columns[TlImage.Name].Index)
                {
                    int tn = myFunctionModel.GetTnInMachPkt(dgv1, OldCurrentRow);

                    if (tn == 30000)
                    {
                        NonSysTool nonSysTool = getNSTFromMachTableList(OldCurrentRow);

                        // This form hides while the editor is modal; the editor's Exit flag ends
                        // the whole flow, otherwise this form is shown again.
                        EditNonSysTlFrm nstFrm = new EditNonSysTlFrm(machine.MachNo,
                                                                        nonSysTool, NSTList, "TTEdtNSTInMach");
                        this.Hide();
                        nstFrm.ShowDialog(this);
                        if (nstFrm.Exit)
                        {
                            nstFrm.Dispose();
                            this.ExitFn();
                            return;
                        }
                        else
                        {
                            nstFrm.Dispose();
                            base.Show();
                        }
                        ChangeRowBackColor();
                    }
                    else if (tn > 0)
                    {
                        string useStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                        if (useStatus.Contains("M"))
                        {
                            myFunctionModel.ToEditTlData(machine.MachNo, tn, "SAMEdtTlInMach", this);
                        }
                        else if (useStatus == "OK")
                        {
                            myFunctionModel.ToEditTlData(machine.MachNo, tn, "TTEdtTlSelect", this);
                        }

                        ChangeRowBackColor();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Wired to both KeyDown and KeyUp of dgv1, so keyboard moves update the highlight and
        /// description as clicks do.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();

                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Click in the dgv2 image column. A NoHolder common tool whose own status is "OK" opens
        /// TlData to choose a holder, and the choice comes back through the static
        /// TlData.AssgndHdNo, reset to 0 after use. A listed tool opens editing if it is "OK" or
        /// "No Data"; other statuses give a message or, for a status containing "M", the transfer
        /// flow.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();

                ChangeRowBackColor2();
                if (e.RowIndex >= 0 && e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index)
                {
                    int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);

                    if (dgv2[1, OldCurrentRow2].Value != null &&
                        dgv2[1, OldCurrentRow2].Value.ToString() == NoHolder)
                    {
                        // The common-tool number is the text after the first character, so "C7"
                        // gives 7.
                        int cmTn = myConvertor.ToInt32(dgv2[0, OldCurrentRow2].Value.ToString().Substring(1));
                        if (TWformObject.Instance.comTool[cmTn - 1].UseStatus == "OK")
                        {
                            TlData UsProFrm = new TlData(machine.MachNo, cmTn, true);
                            this.Hide();
                            UsProFrm.ShowDialog(this);
                            if (UsProFrm.Exit)
                            {
                                UsProFrm.Dispose();
                                this.ExitFn();
                                return;
                            }


                            UsProFrm.Dispose();
                            base.Show();
                            // A holder number of 0 or less means none was assigned, and the row is
                            // left as it was.
                            tn = TlData.AssgndHdNo;
                            if (tn > 0)
                            {
                                dgv2[2, OldCurrentRow2].Value = tn;
                                string tlUseStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                                if (tlUseStatus == "OK")
                                {
                                    Setdgv2Col2ValColor(tn, OldCurrentRow2, Color.Black,
                                        TWformObject.Instance.tool[tn - 1].UseStatus,
                                        TWformObject.Instance.tool[tn - 1].Picture);
                                }
                                else if (tlUseStatus == "No Data")
                                {
                                    Setdgv2Col2ValColor(tn, OldCurrentRow2, Color.Red, tlUseStatus,
                                        TWformObject.Instance.tool[tn - 1].Picture);
                                }

                                ChangeRowBackColor2();
                                TlData.AssgndHdNo = 0;
                            }
                        }
                        else
                        {
                            MsgLab.Text = "The Common tool C" + cmTn + " is NOT \"OK\" status yet! Please go to Common Tool Wall to make it ready first!";
                        }
                    }
                    else if (tn > 0)
                    {
                        string useStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                        if (useStatus == "OK" || useStatus == "No Data")
                        {
                            myFunctionModel.ToEditTlData(machine.MachNo, tn, "TTEdtTlSelect", this);

                            // The status is read again after editing because the editor can change
                            // it.
                            string tlUseStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                            if (tlUseStatus == "OK")
                            {
                                Setdgv2Col2ValColor(OldCurrentRow2, Color.Black,
                                    TWformObject.Instance.tool[tn - 1].UseStatus,
                                    TWformObject.Instance.tool[tn - 1].Picture);
                            }
                            else
                            {
                                Setdgv2Col2ValColor(OldCurrentRow2, Color.Red, tlUseStatus,
                                    TWformObject.Instance.tool[tn - 1].Picture);
                            }

                            ChangeRowBackColor2();
                        }
                        else if (useStatus == "In Tray")
                        {
                            MsgLab.Text = "The tool is 'In Tray'!";
                        }
                        else if (myFunctionModel.ChkTlStatusBlocked(useStatus))
                        {
                            MsgLab.Text = "The tool is 'Blocked'!";
                        }
                        else if (useStatus.Contains("M"))
                        {
                            TlInOtherMach();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ChangeRowBackColor2();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns the 1-based pocket of the first row flagged in column 3, or -1 when no row is
        /// flagged.
        /// </summary>
        private int FindTlInMachPkt()
        {
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (dgv1[3, i].Value.Equals(true))
                {
                    return i + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Rewrites dgv2 rows 0 to n-1 from SmtJbTlListStr without pictures or colors and blanks
        /// only the single row after them. Common entries must already be in HdTnCMTlDic, because
        /// the dictionary indexer throws for a missing key.
        /// </summary>
        private void UpdateDataGrid2()
        {
            int i = 0;
            string tn;
            int tNum;
            Tool tool;
            foreach (string ohtn in SmtJbTlListStr)
            {
                tn = myConvertor.ToString(ohtn);
                if (tn.ToUpper().Contains("C"))//Common Tool
                {
                    tNum = HdTnCMTlDic[tn];
                }
                else//ZenvaTo
                {
                    tNum = myConvertor.ToInt32(tn);
                }
                tool = TWformObject.Instance.tool[tNum - 1];

                // A TlHdAsmby 2 tool also gets its own number in hidden column 2; other tools
                // leave it empty.
                if (tool.TlHdAsmby == 2)
                {
                    dgv2[0, i].Value = tn;
                    dgv2[2, i].Value = tNum;
                }
                else
                {
                    dgv2[0, i].Value = tn;
                    dgv2[2, i].Value = string.Empty;
                }
                dgv2[1, i].Value = tool.UseStatus;

                i++;
            }

            ClearTlTableRow(i);
        }

        /// <summary>
        /// Blanks the four columns of one dgv2 row; the cell styles are left as they are.
        /// </summary>
        private void ClearTlTableRow(int row)
        {
            dgv2[0, row].Value = string.Empty;
            dgv2[1, row].Value = string.Empty;
            dgv2[2, row].Value = string.Empty;
            dgv2[3, row].Value = null;
        }

        /// <summary>
        /// This and the helpers below each build one PocketToolPair from pocket, tool and offset
        /// location and append it to their own list; for the hand lists the append order is what
        /// Undo relies on.
        /// </summary>
        private void AddPktTlPairForReportFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPair = new PocketToolPair();
            pktTlPair.pn = pocketNo;
            pktTlPair.tn = toolNo;
            pktTlPair.offsetlocation = offsetlocation;
            RptAddPcktTlPairList.Add(pktTlPair);
        }

        private void RmvPktTlPairForReportFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPair = new PocketToolPair();
            pktTlPair.pn = pocketNo;
            pktTlPair.tn = toolNo;
            pktTlPair.offsetlocation = offsetlocation;
            RptRmvdPcktTlPairList.Add(pktTlPair);
        }

        private void HandRmvPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPair = new PocketToolPair();
            pktTlPair.pn = pocketNo;
            pktTlPair.tn = toolNo;
            pktTlPair.offsetlocation = offsetlocation;
            HandRmvPcktTlPList.Add(pktTlPair);
        }

        private void InMachPktTlPairListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPair = new PocketToolPair();
            pktTlPair.pn = pocketNo;
            pktTlPair.tn = toolNo;
            pktTlPair.offsetlocation = offsetlocation;
            InMachPktTlPrList.Add(pktTlPair);
        }

        private void HandAddPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPair = new PocketToolPair();
            pktTlPair.pn = pocketNo;
            pktTlPair.tn = toolNo;
            pktTlPair.offsetlocation = offsetlocation;
            HandAddPcktTlPList.Add(pktTlPair);
        }

        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        /// <summary>
        /// Callable from the worker thread: when MsgLab needs invoking, SetMsgText runs through
        /// Invoke, which waits until the UI thread has set the text.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (this.MsgLab.InvokeRequired)
            {
                MsgDelegate test = new MsgDelegate(SetMsgText);
                this.Invoke(test, new object[] { text });
            }
            else
            {
                this.SetMsgText(text);
            }
        }

        /// <summary>
        /// Plain setters; their signatures match ProBarDelgate and MsgDelegate.
        /// </summary>
        private void ProgressBarV(int input)
        {
            progressBar1.Value = input;
        }

        private void SetEmpPockCount(string text)
        {
            EmptyPocketCount.Text = text;
        }

        private void SetReqPockCount(string text)
        {
            RequiredPocketCount.Text = text;
        }

        /// <summary>
        /// Finds the NSTList entry for a dgv1 row by pocket number (row + 1); with no match a
        /// default NonSysTool is returned rather than null.
        /// </summary>
        private NonSysTool getNSTFromMachTableList(int row)
        {
            for (int i = 0; i < NSTList.Count; i++)
            {
                if (NSTList[i].Pn == (row + 1))
                {
                    return NSTList[i];
                }
            }

            return new NonSysTool();
        }


        /// <summary>
        /// Same editor choice as the image-column branch of dgv1_CellClick, acting on the
        /// highlighted row, but it clears MsgLab directly and does not refresh the highlight first.
        /// </summary>
        private void pic01_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (dgv1.RowCount > 0)
                {
                    int tn = myFunctionModel.GetTnInMachPkt(dgv1, OldCurrentRow);

                    if (tn == 30000)
                    {
                        NonSysTool nonSysTool = getNSTFromMachTableList(OldCurrentRow);

                        EditNonSysTlFrm nstFrm = new EditNonSysTlFrm(machine.MachNo,
                                                                        nonSysTool, NSTList, "TTEdtNSTInMach");
                        this.Hide();
                        nstFrm.ShowDialog(this);
                        if (nstFrm.Exit)
                        {
                            nstFrm.Dispose();
                            this.ExitFn();
                            return;
                        }
                        else
                        {
                            nstFrm.Dispose();
                            base.Show();
                        }
                        ChangeRowBackColor();
                    }
                    else if (tn > 0)
                    {
                        string useStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                        if (useStatus.Contains("M"))
                        {
                            myFunctionModel.ToEditTlData(machine.MachNo, tn, "SAMEdtTlInMach", this);
                        }
                        else if (useStatus == "OK")
                        {
                            myFunctionModel.ToEditTlData(machine.MachNo, tn, "TTEdtTlSelect", this);
                        }

                        ChangeRowBackColor();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same holder assignment and editing choices as the image-column branch of dgv2_CellClick,
        /// for the highlighted dgv2 row.
        /// </summary>
        private void pic02_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (dgv2.RowCount > 0)
                {
                    int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);

                    if (dgv2[1, OldCurrentRow2].Value != null && 
                        dgv2[1, OldCurrentRow2].Value.ToString() == NoHolder)
                    {
                        int cmTn = myConvertor.ToInt32(dgv2[0, OldCurrentRow2].Value.ToString().Substring(1));
                        if (TWformObject.Instance.comTool[cmTn - 1].UseStatus == "OK")
                        {
                            TlData UsProFrm = new TlData(machine.MachNo, cmTn, true);
                            this.Hide();
                            UsProFrm.ShowDialog(this);
                            if (UsProFrm.Exit)
                            {
                                UsProFrm.Dispose();
                                this.ExitFn();
                                return;
                            }

                            UsProFrm.Dispose();
                            base.Show();
                            tn = TlData.AssgndHdNo;
                            if (tn > 0)
                            {
                                dgv2[2, OldCurrentRow2].Value = tn;
                                string tlUseStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                                if (tlUseStatus == "OK")
                                {
                                    Setdgv2Col2ValColor(tn, OldCurrentRow2, Color.Black,
                                        TWformObject.Instance.tool[tn - 1].UseStatus,
                                        TWformObject.Instance.tool[tn - 1].Picture);
                                }
                                else if (tlUseStatus == "No Data")
                                {
                                    Setdgv2Col2ValColor(tn, OldCurrentRow2, Color.Red, tlUseStatus,
                                        TWformObject.Instance.tool[tn - 1].Picture);
                                }

                                ChangeRowBackColor2();
                                TlData.AssgndHdNo = 0;
                            }
                        }
                        else
                        {
                            MsgLab.Text = "The Common tool C" + cmTn + " is NOT \"OK\" status yet! Please go to Common Tool Wall to make it ready first!";
                        }
                    }
                    else if (tn > 0)
                    {
                        string useStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                        if (useStatus == "OK" || useStatus == "No Data")
                        {
                            myFunctionModel.ToEditTlData(machine.MachNo, tn, "TTEdtTlSelect", this);

                            string tlUseStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                            if (tlUseStatus == "OK")
                            {
                                Setdgv2Col2ValColor(OldCurrentRow2, Color.Black,
                                    TWformObject.Instance.tool[tn - 1].UseStatus,
                                    TWformObject.Instance.tool[tn - 1].Picture);
                            }
                            else
                            {
                                Setdgv2Col2ValColor(OldCurrentRow2, Color.Red, tlUseStatus,
                                    TWformObject.Instance.tool[tn - 1].Picture);
                            }

                            ChangeRowBackColor2();
                        }
                        else if (useStatus == "In Tray")
                        {
                            MsgLab.Text = "The tool is 'In Tray'!";
                        }
                        else if (myFunctionModel.ChkTlStatusBlocked(useStatus))
                        {
                            MsgLab.Text = "The tool is 'Blocked'!";
                        }
                        else if (useStatus.Contains("M"))
                        {
                            TlInOtherMach();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// Selects the first non-empty dgv2 row and the dgv1 row with the same index; the loop
        /// bound is the pocket count, which equals dgv2's row count.
        /// </summary>
        private void PktFrstTlInstalled()
        {
            for (int i = 0; i < machine.Pocket; i++)
            {
                string tnStr = myConvertor.ToString(dgv2[0, i].Value);
                if (tnStr != "")
                {
                    dgv2.CurrentCell = dgv2[0, i];
                    dgv1.CurrentCell = dgv1[1, i];
                    break;
                }
            }
        }

        /// <summary>
        /// True when the point lies in any button area this form reacts to: Next, Skip and
        /// inherited areas 2, 3, 4, 7, 10, 11, 12, 15 and 18. Used to keep double-clicks on buttons
        /// from minimizing the form and to pick the cursor.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (myRectArray[0].IsInside(cursorX, cursorY) ||
                    myRectArray[1].IsInside(cursorX, cursorY) || 
                    RectArray[2].IsInside(cursorX, cursorY) ||
                    RectArray[3].IsInside(cursorX, cursorY) || 
                    RectArray[4].IsInside(cursorX, cursorY) || 
                    RectArray[7].IsInside(cursorX, cursorY) ||
                    RectArray[10].IsInside(cursorX, cursorY) || 
                    RectArray[11].IsInside(cursorX, cursorY) || 
                    RectArray[12].IsInside(cursorX, cursorY) ||
                    RectArray[15].IsInside(cursorX, cursorY) || 
                    RectArray[18].IsInside(cursorX, cursorY)
                    )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same double-click rule as FaceMillSmartTPFrm_DoubleClick.
        /// </summary>
        private void PktSelection_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int Mx, My;
                myFunctionModel.GetCursoXY(out Mx, out My, e, MsgLab);

                if (IsActiveRect(Mx, My))
                {
                    return;
                }

                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Custom paint for dgv1's image column (index 6): the cell is painted normally, then the
        /// tool picture is drawn at 61x61 inside a one-pixel margin, and Handled stops the default
        /// painting from drawing over it. Rows with no picture id stay empty, and the image is
        /// loaded on every paint.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 6 && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= (dgv1.RowCount - 1))
                    {
                        if (dgv1[6, e.RowIndex].Value != null && 
                                dgv1[6, e.RowIndex].Value.ToString() != string.Empty)
                        {
                            Image picImg =
                                myGetImage.GetImage(
                                myFunctionModel.GetTlImgPath(dgv1[6, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(picImg,
                                e.CellBounds.Left + 1,
                                e.CellBounds.Top + 1,
                                61,
                                61);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// dgv2 counterpart of dgv1_CellPainting, for image column 3.
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= (dgv2.RowCount - 1))
                    {
                        if (dgv2[3, e.RowIndex].Value != null && 
                                dgv2[3, e.RowIndex].Value.ToString() != string.Empty)
                        {
                            Image picImg =
                                myGetImage.GetImage(
                                myFunctionModel.GetTlImgPath(dgv2[3, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(picImg,
                                e.CellBounds.Left + 1,
                                e.CellBounds.Top + 1,
                                61,
                                61);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Moves focus off the description box onto MsgLab; any error while doing so is ignored.
        /// </summary>
        private void TlInMachDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Double-clicking any dgv2 cell starts the transfer flow for the highlighted row.
        /// </summary>
        private void dgv2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            TlInOtherMach();
        }

        /// <summary>
        /// For a highlighted red row whose status contains "M", parses a machine and tool number
        /// from the status and moves that tool over. A status "M3T15" gives machNo 3, the text
        /// between "M" and "T", and otherTlNo 15, the text after "T". The operator confirms first;
        /// a running machine goes through TlTranMainFrm, otherwise TlPlacement. Afterwards dgv2 is
        /// rebuilt from the job list.
        /// </summary>
        private void TlInOtherMach()
        {
            int row = OldCurrentRow2;
            string tnStr = dgv2[0, row].Value.ToString();
            if (tnStr != "")
            {
                string useStatus = dgv2[1, row].Value.ToString();
                if ((dgv2[1, row].Style.ForeColor == Color.Red) && useStatus.Contains("M"))
                {
                    int mIndx = useStatus.IndexOf("M");
                    int tlIndx = useStatus.IndexOf("T");
                    int machNo = myConvertor.ToInt32(useStatus.Substring(mIndx + 1, tlIndx - mIndx - 1));
                    int otherTlNo = myConvertor.ToInt32(useStatus.Substring(tlIndx + 1));

                    this.Hide();

                    // Declining the confirmation shows this form again and changes nothing.
                    if(!TlCrashWarnFrm.Show("SAMjobSetupTransfTl", useStatus))
                    {
                        base.Show();
                        return;
                    }

                    if (TWformObject.Instance.machine[machNo - 1].RunOn)
                    {
                        TlTranMainFrm XferTlFrm = new TlTranMainFrm(machNo, otherTlNo);

                        XferTlFrm.ShowDialog(this);
                        if (XferTlFrm.Exit)
                        {
                            this.ExitFn();
                            XferTlFrm.Dispose();
                            return;
                        }

                        XferTlFrm.Dispose();
                        string msg = myStaticVar.MachTlTypeChosen + machine.MachNo;

                        TlCrashWarnFrm.Show("SAMTransfTlBack", msg);
                        base.Show();
                    }
                    else
                    {
                        // TlPlacement is given the calling class name through the static
                        // CallClassType before it opens.
                        TTBaseFrm.CallClassType = typeof(PktSelection).Name;
                        TlPlacement XferTlPmntFrm = new TlPlacement(machNo, otherTlNo);
                        XferTlPmntFrm.ShowDialog(this);
                        if (XferTlPmntFrm.Exit)
                        {
                            XferTlPmntFrm.Dispose();
                            ExitFn();
                            return;
                        }

                        XferTlPmntFrm.Dispose();
                        string msg = myStaticVar.MachTlTypeChosen + machine.MachNo;

                        TlCrashWarnFrm.Show("SAMTransfTlBack", msg);
                        base.Show();
                    }

                    ClearToolDataGridView();
                    InputNeededTool();
                }
            }
        }

        /// <summary>
        /// Reverses the last entry in AddRmvEventList, finding the pocket from the last pair of the
        /// matching hand list, then pops both. Add clears the pocket and gives the entry back to
        /// the job list; RmvSmtJobTool refills the pocket as a job tool and takes the entry off
        /// again; RmvNoneJobTool only refills the pocket. Counters move by one in the opposite
        /// direction.
        /// </summary>
        private void Undo()
        {
            int count = AddRmvEventList.Count;
            int row = 0;
            int tn;
            int pn;
            if (count >= 1)
            {
                switch (AddRmvEventList[count - 1])
                {
                    case Add:
                        {
                            int addPtTlPrCount = HandAddPcktTlPList.Count;
                            row = HandAddPcktTlPList[addPtTlPrCount - 1].pn - 1;

                            // The pocket's column 1 text is the job list entry that AddTool
                            // removed, so it goes back at the top of the list.
                            SmtJbTlListStr.Insert(0, dgv1[1, row].Value.ToString());
                            ClearMachTableRow(row);
                            dgv1[3, row].Value = false;
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);

                            ClearToolDataGridView();
                            InputNeededTool();

                            // Dropping the hand-add pair means SaveRmvInstallReportInfo will not
                            // report this add.
                            HandAddPcktTlPList.RemoveAt(addPtTlPrCount - 1);

                            RequiredPktAddMinus("+");
                            EmptyPktAddMinus("+");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            RequiredPocketCount.Text = RqdPcktValue.ToString();
                            dgv1.CurrentCell = dgv1[1, row];

                            ChangeRowBackColor();
                        }
                        break;
                    case RmvSmtJobTool:
                        {
                            int rmvPtTlPrCount = HandRmvPcktTlPList.Count;
                            row = HandRmvPcktTlPList[rmvPtTlPrCount - 1].pn - 1;
                            tn = HandRmvPcktTlPList[rmvPtTlPrCount - 1].tn;
                            // Remove below takes off the job list entry equal to the text rebuilt
                            // here: the tool number, or AsgndTlID for assembly types 2 and 3.
                            string orgTlString = tn.ToString();
                            if (tn == 30000)
                            {
                                dgv1[1, row].Value = "NST";
                                for (int j = 0; j < NSTList.Count; j++)
                                {
                                    if (NSTList[j].Pn == HandRmvPcktTlPList[rmvPtTlPrCount - 1].pn)
                                    {
                                        dgv1[6, row].Value = NSTList[j].PicID;
                                    }
                                }
                            }
                            else
                            {
                               Tool tl = TWformObject.Instance.tool[tn - 1];
                                if (tl.TlHdAsmby == 2 ||
                                    tl.TlHdAsmby == 3)
                                {
                                    orgTlString = tl.AsgndTlID;

                                    dgv1[1, row].Value = orgTlString;
                                    dgv1[5, row].Value = tn;
                                }
                                else
                                {
                                    dgv1[1, row].Value = tn.ToString();
                                    dgv1[5, row].Value = string.Empty;
                                }

                                dgv1[6, row].Value = tl.Picture;
                            }

                            dgv1[3, row].Value = true;


                            // Only the highlighted row also gets the job-tool selection color.
                            if (row == OldCurrentRow)
                            {
                                ChangeRowColor.SetBkColorSelectionBkColor(dgv1,
                                                                            1,
                                                                            row,
                                                                            MyColor.SmtCurrJbTlBkColor,
                                                                            MyColor.SmtCurrJbTlSelectionColor);
                            }
                            else
                            {
                                ChangeRowColor.SetBackColor(dgv1,
                                                            1,
                                                            row,
                                                            MyColor.SmtCurrJbTlBkColor);
                            }
                            SmtJbTlListStr.Remove(orgTlString);

                            // The removal pair is dropped so it is not reported; empty pockets and
                            // required pockets each drop by one because the tool is back in place.
                            HandRmvPcktTlPList.RemoveAt(rmvPtTlPrCount - 1);
                            EmptPcktValue = Convert.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();

                            RqdPcktValue = Convert.ToInt32(RequiredPocketCount.Text);
                            RequiredPktAddMinus("-");
                            RequiredPocketCount.Text = RqdPcktValue.ToString();

                            ClearToolDataGridView();
                            InputNeededTool();

                            dgv1.CurrentCell = dgv1[1, row];

                            ChangeRowBackColor();
                        }
                        break;
                    // A tool that was not a job tool is simply put back: column 3 stays false and
                    // the required count is unchanged.
                    case RmvNoneJobTool:
                        {
                            int rmvPtTlPrCount = HandRmvPcktTlPList.Count;
                            tn = HandRmvPcktTlPList[rmvPtTlPrCount - 1].tn;
                            row = HandRmvPcktTlPList[rmvPtTlPrCount - 1].pn - 1;
                            if (tn == 30000)
                            {
                                dgv1[1, row].Value = "NST";
                                for (int j = 0; j < NSTList.Count; j++)
                                {
                                    if (NSTList[j].Pn == HandRmvPcktTlPList[rmvPtTlPrCount - 1].pn)
                                    {
                                        dgv1[6, row].Value = NSTList[j].PicID;
                                    }
                                }
                            }
                            else
                            {
                                Tool tl = TWformObject.Instance.tool[tn - 1];
                                if (tl.TlHdAsmby == 2 ||
                                    tl.TlHdAsmby == 3)
                                {
                                    string aliasTl = tl.AsgndTlID;
                                    dgv1[1, row].Value = aliasTl;
                                    dgv1[5, row].Value = tn;
                                }
                                else
                                {
                                    dgv1[1, row].Value = tn.ToString();
                                    dgv1[5, row].Value = string.Empty;
                                }

                                dgv1[6, row].Value = tl.Picture;
                            }

                            dgv1[3, row].Value = false;

                            HandRmvPcktTlPList.RemoveAt(rmvPtTlPrCount - 1);
                            EmptPcktValue = Convert.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();

                            dgv1.CurrentCell = dgv1[1, row];
                            ChangeRowBackColor();
                        }
                        break;
                    default:
                        break;
                }
                // The tag is popped last, after its case has used the hand list.
                AddRmvEventList.RemoveAt(count - 1);
                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }
    }
}
