/*
 * Matches a job's tool list against one machine's tool magazine and lets the operator install,
 * remove and rearrange tools before code generation. dgv1 shows one row per machine pocket, and
 * dgv2 shows the job tools still to be installed. Load picks a flow from JobSelect.JbSetup (SAM,
 * Tradition or TWIG) or a return path. Each flow reads pocket contents from the database, marks
 * pockets that already hold job tools, strips those tools from JbTlListStr and counts empty and
 * required pockets. Manual and automatic adds and removals are recorded in parallel history lists
 * so Undo can reverse the newest one. Next or Skip snapshots the grid into static lists that other
 * screens read, then routes through TWformObject.Run or runs a BackgroundWorker that generates the
 * controller program and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.ToolStatus;
using CaldeVo.ToolTransfer;

namespace CaldeVo.JobControl
{
    public partial class PktSelection : my16BttnForm
    {
        /// <summary>
        /// History stack with one tag per add or removal: Add, RmvJobTool or RmvNoneJobTool. Undo
        /// and TradsetupUndo pop the last tag and use it to decide whether to pop
        /// HandAddPcktTlPList or HandRmvPcktTlPList. MouseMove shows the hand cursor over the undo
        /// button only while this list is non-empty.
        /// </summary>
        private List<string> AddRmvAutoEventList = new List<string>();
        private const string Add = "Add";
        private const string RmvJobTool = "RmvJobTool";
        private const string RmvNoneJobTool = "RmvNoneJobTool";
        /// <summary>
        /// Status text written into dgv2 column 1 when a "C" tool has no usable holder tool.
        /// dgv2_CellClick compares column 1 against this exact string to decide whether the image
        /// click opens holder assignment.
        /// </summary>
        private const string NoHolder = "No Holder";
        /// <summary>
        /// Upper bound, in milliseconds, of delayTime. trackBar1_Scroll and PktSelection_Load
        /// convert between the slider position and delayTime using it.
        /// </summary>
        private const int MaxDelayTime = 1000;
        /// <summary>
        /// Type name of the screen that opened this form. Load compares it with the names of
        /// SAMTlPlace and SAM007Frm to take the return path that rebuilds dgv1 from
        /// MachPktTlJbtlList instead of the database.
        /// </summary>
        public static string CallClassType = string.Empty;
        /// <summary>
        /// Installation report, rebuilt by AddRmvInstallReportInfoToList from HandAddPcktTlPList
        /// and handed to Gen007File. NextFn uses an empty pair of report lists to mean that nothing
        /// changed physically.
        /// </summary>
        public static List<PocketToolPair> RptAddPcktTlPairList = new List<PocketToolPair>();
        /// <summary>
        /// Removal report, rebuilt by AddRmvInstallReportInfoToList. It keeps only removals of
        /// pairs that were in orgInMachPktTlPrList when the pockets were read.
        /// </summary>
        public static List<PocketToolPair> RptRmvdPcktTlPairList = new List<PocketToolPair>();
        /// <summary>
        /// PocketCal appends the number of every pocket it counts as free.
        /// </summary>
        private static List<int> MachEmptPcktList = new List<int>();
        /// <summary>
        /// Occupied pockets as pocket/tool/offset triples. PocketCal clears and rebuilds this list
        /// each time it runs. TWIG auto setup asks about unused tools only while the list is
        /// non-empty.
        /// </summary>
        private static List<PocketToolPair> InMachPktTlPrList = new List<PocketToolPair>();
        /// <summary>
        /// Snapshot of every pocket row exactly as read from the database, including empty ones.
        /// AddRmvInstallReportInfoToList checks removals against it so that only tools actually
        /// present at the start are reported as removed.
        /// </summary>
        private static List<PocketToolPair> orgInMachPktTlPrList = new List<PocketToolPair>();
        /// <summary>
        /// Every pocket/tool pair installed during this visit, in order. The Add branch of Undo
        /// pops its tail, so its order must match the Add tags in AddRmvAutoEventList.
        /// </summary>
        private static List<PocketToolPair> HandAddPcktTlPList = new List<PocketToolPair>();
        /// <summary>
        /// Every pocket/tool pair removed during this visit, in order. Both removal branches of
        /// Undo pop its tail.
        /// </summary>
        private static List<PocketToolPair> HandRmvPcktTlPList = new List<PocketToolPair>();
        /// <summary>
        /// Job program text. The worker threads stamp it with a timestamp and feed it to the code
        /// generator.
        /// </summary>
        public static string CurrJbFileContent;
        /// <summary>
        /// One entry per pocket, filled by AddDataToMachPktTlJbtlList just before code generation
        /// or hand-off. RecoverMachineData rebuilds dgv1 from it when the form comes back from
        /// SAMTlPlace or SAM007Frm.
        /// </summary>
        public static List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();
        /// <summary>
        /// Maps a "C" label to the holder tool number used for it. AutoAddToolToPocket and
        /// UpdateDataGrid2 index it without checking, so every "C" label still in JbTlListStr must
        /// have a key by the time they run.
        /// </summary>
        public static Dictionary<string, int> HdTnCMTlDic = new Dictionary<string, int>();//assembly common tools
        /// <summary>
        /// Maps a master tool number to the slave tool number that stands in for it. The auto
        /// setups use it to rewrite CurrAndLeftJbTlListStr so that neighbour searches find the tool
        /// that is really in the pocket.
        /// </summary>
        public static Dictionary<int, int> JbMstrSlvDic = new Dictionary<int, int>(); //assembly tw tools
        /// <summary>
        /// Maps a "C" label, or a master tool number as text, to the pocket the program requires.
        /// If it is empty when the Tradition flow starts, FirstTradSetup is set. Every pocket-mode
        /// check reads it.
        /// </summary>
        public static Dictionary<string, int> TnPnDic = new Dictionary<string, int>();
        /// <summary>
        /// CheckMasterCodeTool validates every entry. Step 2 of the removal search only protects
        /// tools in this list, not the remaining-job tools.
        /// </summary>
        public static List<string> CurrJbTlListStr = new List<string>();// current job tools
        /// <summary>
        /// Labels of job tools found in the machine that have no entry in TnPnDic.
        /// TraditionSetupLoad lists them in the message.
        /// </summary>
        private List<string> TlNoPnList = new List<string>();
        /// <summary>
        /// Pocket numbers that must be emptied or reassigned but are locked. NextFn refuses to
        /// continue in Tradition mode while this list is non-empty.
        /// </summary>
        private List<int> PktLockedRmvTl = new List<int>();
        /// <summary>
        /// Job tools not yet in the machine, as "C" labels or tool numbers in text form. Reading
        /// pockets, adding a tool and undoing a removal take entries out. Removing a job tool or
        /// undoing an add puts the label back at index 0.
        /// </summary>
        public static List<string> JbTlListStr = new List<string>();

        /// <summary>
        /// Ordered list that the neighbour search in AutoAddToolToPocket uses to place each tool
        /// next to its list neighbours. It is also the set of tools protected from automatic
        /// removal in step 1.
        /// </summary>
        public static List<string> CurrAndLeftJbTlListStr = new List<string>();
        /// <summary>
        /// Tools of the waiting job. SAMAutoSetup adds them to the protected set for removal step 0
        /// when machine.JobWait is not empty.
        /// </summary>
        public static List<string> JobInWaitTlListStr = new List<string>();
        /// <summary>
        /// Minimum clearance kept between neighbouring tools in ChkCrashFn. Load divides it by 25.4
        /// when the unit type is inch.
        /// </summary>
        private const decimal ConstTolVal = 5m;
        private const int OFF = 0;
        private const int ON = 1;
        /// <summary>
        /// The machine being set up, taken in the constructor from the 1-based JobSelect.MachNo.
        /// </summary>
        private Machine machine;
        /// <summary>
        /// The four flags record which press-and-hold scroll button is down. Exactly one is set by
        /// MouseDown, and timer1_Tick moves the matching grid one row per tick while it stays set.
        /// </summary>
        private bool MachUpBtnMsHdDn;
        private bool MachDnBtnMsHdDn;
        private bool TlUpBtnMsHdDn;
        private bool TlDnBtnMsHdDn;
        /// <summary>
        /// Pocket count of the machine, and therefore the row count of dgv1. TlAllCount is set
        /// equal to it so that dgv2 has one row per pocket too.
        /// </summary>
        private int MachAllPckt;
        private int TlAllCount;
        /// <summary>
        /// Row of dgv1 last highlighted, as reported back by MachineTalbeRowColor. AddTool treats
        /// it as the target pocket, so it is only valid after ChangeRowBackColor has run for the
        /// current cell.
        /// </summary>
        private int OldCurrentRow;
        /// <summary>
        /// Row of dgv2 last highlighted by ChangeRowBackColor2. AddTool and TlInOtherMach take the
        /// selected tool from this row, not from dgv2.CurrentCell.
        /// </summary>
        private int OldCurrentRow2;
        /// <summary>
        /// Working copies of the empty and required pocket labels. Callers load them from the
        /// labels, change them through EmptyPktAddMinus and RequiredPktAddMinus, and write them
        /// back.
        /// </summary>
        private int EmptPcktValue;
        private int RqdPcktValue;
        /// <summary>
        /// Message returned by the code generator. A non-empty value stops the worker completion
        /// handlers from moving on and restores the full form.
        /// </summary>
        string MsgGCode;
        /// <summary>
        /// Set while a bulk removal runs so that each single removal skips PktFrstTlInstalled. The
        /// caller selects the first needed row once at the end.
        /// </summary>
        private bool TradAutoRmvTlFlag;
        /// <summary>
        /// Set by the highlight helpers when a job tool sits in the machine but TnPnDic gives it no
        /// pocket. TraditionSetupLoad then stops with a message.
        /// </summary>
        private bool FoundTlNoPn;
        /// <summary>
        /// Pocket entries whose tool number is 30000. Each holds its own length, diameter, offset
        /// location, name and picture id. Reading pockets fills it, and removal, undo, crash checks
        /// and painting look entries up by pocket number.
        /// </summary>
        public static List<NonSysTool> NSTList = new List<NonSysTool>();
        /// <summary>
        /// Pause in milliseconds after each animated step of the automatic setups. The sleep runs
        /// on the UI thread, so the form is unresponsive during it.
        /// </summary>
        private int delayTime = 0;
        /// <summary>
        /// Clearance actually used by ChkCrashFn, in the unit type chosen in Load.
        /// </summary>
        private decimal ClearanceVal;
        /// <summary>
        /// Set by AddTool when the operator declines a pocket change or a crash warning.
        /// TradsetupAutoAddTl checks it after every add and abandons the rest of the run.
        /// </summary>
        private bool Stop;
        /// <summary>
        /// Hit areas of this form's own Next and Skip buttons. Index 0 is Next and index 1 is Skip,
        /// and PktSelection_Click and IsActiveRect rely on that order.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle NextRect = new MyRectangle(812, 12, 98, 98);
        private MyRectangle SkipRect = new MyRectangle(915, 12, 98, 98);
        /// <summary>
        /// The three values are read by SQLFunctions.GetOffsetType in Load. UserOption == 1 lets
        /// GenFile007 raise DiaLenDefault. DiaRadUploading == 0 limits wear-offset warnings to
        /// tools with a non-zero wear length.
        /// </summary>
        private int UserOption;
        private int DiaRadUploading;
        private int RadOffsetSel;
        /// <summary>
        /// True for a Tradition setup whose TnPnDic is empty. That setup then uses the same
        /// list-order matching as SAM, and automatic setup is refused.
        /// </summary>
        public static bool FirstTradSetup = false;
        /// <summary>
        /// Set when the form has been shrunk to a progress strip for immediate generation, so that
        /// Load does not restore the full size afterwards.
        /// </summary>
        private bool hideFormFlag = false;
        /// <summary>
        /// Set by TWIGSetupLoad when every tool is already in its assigned pocket. NextFn then only
        /// saves the job state, and SetBkgImage picks the alternate picture.
        /// </summary>
        private bool allTlInMachTWIG = false;
        /// <summary>
        /// Pocket numbers marked for emptying by HighlightTradRmvdTlWithTlDuplicate, kept unique
        /// and sorted. TradsetupAutoRmvTl walks them in order.
        /// </summary>
        private List<int> tradAutoRmvdPnList = new List<int>();
        /// <summary>
        /// When set, Load and NextFn go through backgroundWorker1, which ends in SAM007Frm, instead
        /// of backgroundWorker2, which ends in the code editor. wkOffsetGcode is passed on to the
        /// transfer-file text.
        /// </summary>
        public static bool addWKOffset = false;
        public static string wkOffsetGcode = "";
        /// <summary>
        /// Overlay drawn in dgv2 column 0 for tools whose IsHighLifeLT90P is true. SetBkgImage
        /// loads it only when tool life is on, and dgv2_CellPainting only draws it in that case.
        /// </summary>
        private Image lifeStkImg;

        public PktSelection()
        {
            // Any failure, including a bad machine index, is shown in MsgLab rather than thrown.
            // machine then stays null, and Load fails on its first use.
            try
            {
                InitializeComponent();
                myInitial();
                // JobSelect.MachNo is 1-based and the machine array is 0-based.
                machine = TWformObject.Instance.machine[JobSelect.MachNo - 1];
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void myInitial()
        {
            // The order of the array gives the indices that PktSelection_Click and IsActiveRect
            // test: 0 for Next and 1 for Skip.
            myRectArray = new MyRectangle[2] { NextRect, SkipRect }; ;
            // The rectangles are passed by reference so their coordinates can be adjusted in place
            // before any hit test uses them.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Windows reads this when the window handle is created, so the style applies to
                // the whole form for its lifetime.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Returns the numeric value of the last character of the program name only. For example,
        /// "JOB3" gives 3 and "JOB12" gives 2. An empty name makes Substring throw.
        /// </summary>
        private int GetCurrentFileIndex(string programFile)
        {
            int cIndex = 0;
            int placecount = programFile.Length - 1;
            string fileIndex = programFile.Substring(placecount, 1);
            cIndex = myConvertor.ToInt32(fileIndex);
            return cIndex;
        }

        /// <summary>
        /// Removes up to Num tools that are not in ChkList, not locked (column 2) and not marked as
        /// job tools (column 3). It returns how many it removed. The step value only chooses the
        /// starting row; the scan then runs forward and wraps past the last pocket once. Each
        /// removal is recorded as RmvNoneJobTool, so Undo can restore it.
        /// </summary>
        private int AutoRmvTlStep(int Num, List<string> ChkList, int step)
        {
            int count = 0;
            int IndexVal = 0;
            bool used = false;
            // Step 1 starts just after the first empty pocket, or, if there is none, just after
            // the first pocket coloured as a current job tool. IndexVal holds i + 1, so the row
            // after the match is checked first.
            if (step == 1)
            {
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    if (dgv1[1, i].Value.ToString().Equals(string.Empty))
                    {
                        IndexVal = i + 1;
                        break;
                    }
                }
                if (IndexVal == 0)
                {
                    for (int i = 0; i < dgv1.RowCount; i++)
                    {
                        if ((dgv1[1, i].Style.BackColor == MyColor.CurrJbTlBkColor) || (dgv1[1, i].Style.SelectionBackColor == MyColor.CurrJbTlSelectionColor))
                        {
                            IndexVal = i + 1;
                            break;
                        }
                    }
                }
            }
            else if (step == 2)
            {
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    if (dgv1[1, i].Value.ToString().Equals(string.Empty))
                    {
                        IndexVal = i + 1;
                    } 
                }
            }
            // Example with 24 pockets, a start of row 6 and Num = 2. Rows 6 to 23 are tried first.
            // Reaching row 24 wraps to row 0 and sets used. Reaching row 24 again ends the loop,
            // whatever count is.
            while (true)
            {
                if (count >= Num)
                {
                    break;
                }
                if (IndexVal < MachAllPckt)
                {
                    if (!dgv1[1, IndexVal].Value.ToString().Equals(string.Empty))
                    {
                        string chkTn = myConvertor.ToString(dgv1[1, IndexVal].Value);
                        int toolNo;
                        // Assembly labels ("C…" or "BT…") show an assigned id in column 1, so the
                        // physical tool number is taken from column 5.
                        if (chkTn.ToUpper().Contains("C") || chkTn.ToUpper().StartsWith("BT"))
                        {
                            toolNo = myConvertor.ToInt32(dgv1[5, IndexVal].Value);
                        }
                        else
                        {
                            toolNo = myConvertor.ToInt32(chkTn);
                        }
                        if ((!ChkList.Contains(toolNo.ToString())) && dgv1[2, IndexVal].Value.Equals(false) &&
                            dgv1[3, IndexVal].Value.Equals(false))
                        {
                            DelayShowDgv1(IndexVal);
                            int pn = myConvertor.ToInt32(dgv1[0, IndexVal].Value);
                            // Tool number 30000 has no entry in the tool table, so its offset
                            // location comes from the NSTList entry for the same pocket.
                            if (toolNo == 30000)
                            {
                                for (int i = 0; i < NSTList.Count; i++)
                                {
                                    if (pn == NSTList[i].Pn)
                                    {
                                        HandRmvPcktTlPListFn(pn, toolNo, NSTList[i].OffsetLocation);
                                    }
                                }
                            }
                            else
                            {
                                HandRmvPcktTlPListFn(pn, toolNo, TWformObject.Instance.tool[toolNo - 1].OffsetLocation);
                            }
                            AddRmvAutoEventList.Add(RmvNoneJobTool);
                            ClearMachTableRow(IndexVal);
                            EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("+");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            // The percentage uses count before it is incremented, so the first
                            // removal shows 0%. With Num = 4 the bar shows 0, 25, 50 and 75.
                            progressBar1.Value = (int)((decimal)count / (decimal)Num * 100);
                            count++;
                            DelayShowDgv1(IndexVal);
                        }
                    }
                    IndexVal++;
                }
                else
                {
                    if (used)
                    {
                        break;
                    }
                    else
                    {
                        // ModPktNum(MachAllPckt) is 0, so the scan restarts at the first row. The
                        // used flag allows only one wrap.
                        IndexVal = ModPktNum(IndexVal);
                        used = true;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Moves the dgv1 selection to the row, recolours it and forces an immediate repaint before
        /// sleeping on the UI thread. This makes each automatic step visible at the slider's speed;
        /// a delay of 0 skips the pause.
        /// </summary>
        private void DelayShowDgv1(int row)
        {
            dgv1.CurrentCell = dgv1[1, row];
            ChangeRowBackColor();
            dgv1.Refresh();
            Thread.Sleep(delayTime);
        }

        /// <summary>
        /// Empties the pockets collected in tradAutoRmvdPnList in ascending order. TradsetupRmvTlFn
        /// does the bookkeeping for each. With 4 pockets the bar reads 25, 50, 75 and 100.
        /// </summary>
        private void TradsetupAutoRmvTl()
        {
            for (int i = 0; i < tradAutoRmvdPnList.Count; i++)
            {
                int rowNo = tradAutoRmvdPnList[i] - 1;
                progressBar1.Value = (int)(((decimal)(i+1)) / (decimal)tradAutoRmvdPnList.Count  * 100);
                dgv1.CurrentCell = dgv1[1, rowNo];
                ChangeRowBackColor();
                dgv1.Refresh();
                Thread.Sleep(delayTime);
                TradsetupRmvTlFn(rowNo);
            }
        }
        /// <summary>
        /// In pocket mode, dgv2 row j holds the tool that belongs in pocket j + 1, because
        /// TradSetupInputNeedTl writes each tool to row pn - 1. Each filled dgv2 row is therefore
        /// added to the same dgv1 row.
        /// </summary>
        private void TradsetupAutoAddTl()
        {
            int mRows = dgv2.RowCount;
            Stop = false;
            for (int j = 0; j < mRows; j++)
            {
                if (!(dgv2[0, j].Value.ToString() == ""))
                {
                    // A locked target pocket ends the whole run with a message. Tools in later
                    // rows are not added.
                    if (dgv1[2, j].Value.Equals(true))
                    {
                        MsgLab.Text = "Pocket No" + dgv1[0, j].Value.ToString() + " is locked!";
                        return;
                    }
                    // AddTool reads OldCurrentRow and OldCurrentRow2, which AddTlDelayShow sets
                    // through the recolouring calls, so the call to AddTlDelayShow must come
                    // first.
                    AddTlDelayShow(j);
                    AddTool();
                    AddTlDelayShow(j);
                    // AddTool sets Stop when the operator refuses a pocket change or a crash
                    // warning.
                    if (Stop)
                    {
                        return;
                    }
                    progressBar1.Value = (int)((decimal)j / (decimal)mRows * 100);
                }
            }
        }

        /// <summary>
        /// Puts both grids on the same row and refreshes the highlight state. OldCurrentRow and
        /// OldCurrentRow2 then both point at that row for the AddTool call that follows.
        /// </summary>
        private void AddTlDelayShow(int RowAddedTl)
        {
            dgv1.CurrentCell = dgv1[1, RowAddedTl];
            dgv2.CurrentCell = dgv2[1,RowAddedTl];
            ChangeRowBackColor();
            ChangeRowBackColor2();
            dgv1.Refresh();
            dgv2.Refresh();
            Thread.Sleep(delayTime);
        }

        /// <summary>
        /// Rebuilds dgv1 from MachPktTlJbtlList when the form returns from a later screen, so no
        /// database read happens. Each entry's 1-based Pn gives the row. Tool 30000 shows "NST"
        /// with its stored picture id. Assembly types 2 and 3 show the assigned id with the tool
        /// number in column 5, and other tools show their number.
        /// </summary>
        private void RecoverMachineData()
        {
            for (int i = 0; i < MachPktTlJbtlList.Count; i++)
            {
                int pocketNo = MachPktTlJbtlList[i].Pn - 1;
                int toolNo = MachPktTlJbtlList[i].Tn;
                if (toolNo == 30000)
                {
                    dgv1[1, pocketNo].Value = "NST";
                    for (int j = 0; j < NSTList.Count; j++)
                    {
                        if (NSTList[j].Pn == MachPktTlJbtlList[i].Pn)
                        {
                            dgv1[6, pocketNo].Value = NSTList[j].PicID;
                        }
                    }
                }
                else if (toolNo > 0)
                {
                    Tool mTool = TWformObject.Instance.tool[toolNo - 1];
                    // Types 2 and 3 are the holder types that are shown by assigned id, the same
                    // rule ReadDataFromDB uses.
                    if (mTool.TlHdAsmby == 2 || mTool.TlHdAsmby == 3)
                    {
                        dgv1[1, pocketNo].Value = mTool.AsgndTlID;
                        dgv1[5, pocketNo].Value = toolNo;
                    }
                    else
                    {
                        dgv1[1, pocketNo].Value = toolNo.ToString();
                        dgv1[5, pocketNo].Value = "";
                    }
                    dgv1[6, pocketNo].Value = mTool.Picture;
                }
                else
                {
                    dgv1[1, pocketNo].Value = "";
                    dgv1[5, pocketNo].Value = "";
                    dgv1[6, pocketNo].Value = null;
                }
                dgv1[2, pocketNo].Value = MachPktTlJbtlList[i].Lock;
                dgv1[3, pocketNo].Value = MachPktTlJbtlList[i].JbTlUse;
                if (dgv1[2, pocketNo].Value.Equals(true))
                {
                    dgv1[0, pocketNo].Style.BackColor = Color.Red;
                }
                if (dgv1[3, pocketNo].Value.Equals(true))
                {
                    // Row 0 also gets the selection colour because ReturnFrmSAMTlPlaceLoad makes
                    // row 0 the current cell right after this.
                    if (pocketNo == 0)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, pocketNo, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlSelectionColor);
                    }
                    else
                    {
                        dgv1[1, pocketNo].Style.BackColor = MyColor.CurrJbTlBkColor;
                    }
                }
            }
        }

        /// <summary>
        /// SAM flow. The order matters. CleanListVal and IniFrmVals give empty lists and blank
        /// grids. CheckMasterCodeTool may close the form. ReadDataFromDB fills the pockets and
        /// takes installed job tools out of JbTlListStr. ChkJbTlStatus swaps tools that are not OK
        /// for OK slaves. PocketCal, InputNeededTool and RequiredPockets then fill dgv2 and the
        /// counters.
        /// </summary>
        private void SAMSetupLoad(ref bool returnF)
        {
            CleanListVal();
            IniFrmVals();
            CheckMasterCodeTool();
            ReadDataFromDB();
            ChkJbTlStatus();
            PocketCal();
            InputNeededTool();
            RequiredPockets();
            // Nothing left to install, so the pocket state is saved and generation starts at once.
            // returnF tells Load to skip its tool checks.
            if (myConvertor.ToInt32(RequiredPocketCount.Text) == 0)
            {
                returnF = true;
                AddDataToMachPktTlJbtlList();
                if (addWKOffset == true)
                {  
                    // With a work offset, the form keeps its size and backgroundWorker1 ends in
                    // SAM007Frm. Otherwise the form shrinks to a progress strip and
                    // backgroundWorker2 ends in the code editor.
                    progressBar1.Visible = true;
                    GcodeEditorFrm.UploadedGCodes = "";
                    backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    hideFormFlag = true;
                    SetFormSmallSize();
                    progressBar1.Visible = true;
                    backgroundWorker2.RunWorkerAsync();
                }
            }
            else
            {
                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Tradition flow. An empty TnPnDic means no pocket assignments exist yet, so the first
        /// setup is handled like SAM. Otherwise the pockets are read without being consumed, and
        /// HighlightTradCurrtJobTl matches them against TnPnDic.
        /// </summary>
        private void TraditionSetupLoad(ref bool returnF)
        {
            CleanListVal();
            IniFrmVals();
            if (TnPnDic.Count < 1)
            {
                FirstTradSetup = true;
            }
            else
            {
                FirstTradSetup = false;
            }
            CheckMasterCodeTool();
            if (FirstTradSetup)
            {
                ReadDataFromDB();
            }
            else
            {
                TradsetupRdDBData();
                // A job tool found in the machine without a pocket assignment stops the flow. Load
                // still runs its checks afterwards, because returnF stays false.
                if ((!FirstTradSetup) && FoundTlNoPn)
                {
                    string toolsNoPn = "";
                    if (TlNoPnList.Count == 1)
                    {
                        MsgLab.Text = "The tool[" + TlNoPnList[0] + "] has not been assigned to a pocket in g-code!";
                        return;
                    }
                    else if (TlNoPnList.Count > 1)
                    {
                        // Several labels are joined with ';'. For example, "C3" and "TW7" give
                        // "C3;TW7".
                        for (int i = 0; i < TlNoPnList.Count; i++)
                        {
                            if (toolsNoPn == "")
                            {
                                toolsNoPn = TlNoPnList[i];
                            }
                            else
                            {
                                toolsNoPn = toolsNoPn + ";" + TlNoPnList[i];
                            }
                        }
                        MsgLab.Text = "Tools [" + toolsNoPn + "] have not been assigned to pockets in G-code!";
                    }
                    return;
                }
            }
            ChkJbTlStatus();
            PocketCal();
            if (FirstTradSetup)
            {
                InputNeededTool();
            }
            else
            {
                TradSetupInputNeedTl();
            }
            RequiredPockets();
            // The flow finishes at once only if no tool is missing and TnPnPairChangedMsg finds
            // every assigned tool in its pocket.
            if (myConvertor.ToInt32(RequiredPocketCount.Text) == 0 && TnPnPairChangedMsg()=="")
            {
                returnF = true;
                AddDataToMachPktTlJbtlList();
                if (addWKOffset == true)
                {
                    progressBar1.Visible = true;
                    GcodeEditorFrm.UploadedGCodes = "";
                    backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    hideFormFlag = true;
                    SetFormSmallSize();
                    progressBar1.Visible = true;
                    backgroundWorker2.RunWorkerAsync();
                }
            }
            else
            {
                // Otherwise, pockets holding wrong or duplicate tools are marked for removal.
                // Locked ones are listed instead, for example "[4,9]" for pockets 4 and 9.
                HighlightTradRmvdTlWithTlDuplicate();
                ChangeRowBackColor();
                ChangeRowBackColor2();
                if (PktLockedRmvTl.Count > 0)
                {
                    string str = "";
                    foreach (int tn in PktLockedRmvTl)
                    {
                        if (str == "")
                        {
                            str = tn.ToString();
                        }
                        else
                        {
                            str = str + ',' + tn.ToString();
                        }
                    }
                    MsgLab.Text = "Tool(s) locked in pocket(s) [" + str + "] cann't be removed!";
                }
            }
        }

        /// <summary>
        /// TWIG flow. Pocket assignments from TnPnDic always apply. When everything is already in
        /// place, allTlInMachTWIG is set. Without a work offset, only a message is shown and the
        /// form stays open, so Next saves the job state.
        /// </summary>
        private void TWIGSetupLoad(ref bool returnF)
        {
            CleanListVal();
            IniFrmVals();
            FirstTradSetup = false;
            CheckMasterCodeTool();
            TradsetupRdDBData();
            ChkJbTlStatus();
            PocketCal();
            TradSetupInputNeedTl();
            RequiredPockets();
            if (myConvertor.ToInt32(RequiredPocketCount.Text) == 0 && TnPnPairChangedMsg() == "")
            {
                returnF = true;
                allTlInMachTWIG = true;
                AddDataToMachPktTlJbtlList();
                if (addWKOffset == true)
                {
                    progressBar1.Visible = true;
                    GcodeEditorFrm.UploadedGCodes = "";
                    backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    MsgLab.Text = "All tools are in machine!";
                }
                ChangeRowBackColor();
            }
            else
            {
                HighlightTradRmvdTlWithTlDuplicate();
                ChangeRowBackColor();
                ChangeRowBackColor2();
                if (PktLockedRmvTl.Count > 0)
                {
                    string str = "";
                    foreach (int tn in PktLockedRmvTl)
                    {
                        if (str == "")
                        {
                            str = tn.ToString();
                        }
                        else
                        {
                            str = str + ',' + tn.ToString();
                        }
                    }
                    MsgLab.Text = "Tool(s) locked in pocket(s) [" + str + "] cann't be removed!";
                }
            }
        }

        /// <summary>
        /// Return from SAMTlPlace or SAM007Frm. dgv1 is rebuilt from the saved MachPktTlJbtlList
        /// and dgv2 stays blank. The required count is forced to 0, and PocketCal overwrites the
        /// empty count with the real number.
        /// </summary>
        private void ReturnFrmSAMTlPlaceLoad(ref bool returnF)
        {
            IniFrmVals();
            RecoverMachineData();
            RequiredPocketCount.Text = "0";
            EmptyPocketCount.Text = "0";
            PocketCal();
            dgv1.CurrentCell = dgv1[1, 0];
            ChangeRowBackColor();
            ChangeRowBackColor2();
            NotAllTlOKpic.Visible = false;
            returnF = true;
        }

        /// <summary>
        /// Restores the 1024x768 layout at the position JobSelect stores. The progress bar returns
        /// to a thin strip near the bottom.
        /// </summary>
        private void SetFormNormalSize()
        {
            Size = new Size(1024, 768);
            Location = new Point(JobSelect.formX, JobSelect.formY);
            progressBar1.Size = new Size(140, 6);
            progressBar1.Location = new Point(442, 741);
        }

        /// <summary>
        /// Shrinks the form to a 558x30 strip centred in the screen's working area and stretches
        /// the progress bar over it. For a 1920x1040 working area the location is (681, 505).
        /// </summary>
        private void SetFormSmallSize()
        {
            Size = new Size(558, 30);
            StartPosition = FormStartPosition.CenterScreen;
            int height, width;
            Rectangle workingArea = Screen.GetWorkingArea(this);
            height = workingArea.Height;
            width = Screen.GetWorkingArea(this).Width;
            Location = new Point(width / 2 - Size.Width / 2, height / 2 - Size.Height / 2);
            progressBar1.Size = new Size(this.Size.Width, this.Size.Height);
            progressBar1.Location = new Point(0, 0);
        }

        /// <summary>
        /// Entry point of the form. It chooses units, offset options and a picture for the setup
        /// method, initialises the slider from delayTime, runs the flow for the caller or setup
        /// type, and, when that flow does not finish immediately, checks the listed tools and
        /// records shortages.
        /// </summary>
        private void PktSelection_Load(object sender, EventArgs e)
        {
            try
            {
                // A running machine gets the small strip from the start.
                if (machine.RunOn)
                {
                    SetFormSmallSize();
                }
                ClearanceVal = ConstTolVal;
                if (myStaticVar.UnitType == "inch")
                {
                    // 5 mm expressed in inches, about 0.197.
                    ClearanceVal = 5m / 25.4m;
                }
                SQLFunctions.GetOffsetType(out RadOffsetSel, out UserOption, out DiaRadUploading);
                if (JobSelect.JbSetup == "TWIG")
                {
                    SetUpMthdPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\DBsup-Stk.jpg");
                }
                else if (JobSelect.JbSetup == "SAM")
                {
                    SetUpMthdPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\SAMac2-Stk.jpg");
                }
                else if (JobSelect.JbSetup == "Tradition")
                {
                    SetUpMthdPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\Trad2-Stk.jpg");
                }
                else 
                {
                    SetUpMthdPic.Visible = false;
                }
                // This is the inverse of trackBar1_Scroll. With the default Maximum of 10, a delay
                // of 0 puts the thumb at 10 and a delay of 500 puts it at 5.
                trackBar1.Value = trackBar1.Maximum - (delayTime * trackBar1.Maximum) / MaxDelayTime;
                trackBar1.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                bool returnF = false;
                // The return path takes priority over JbSetup. Any other JbSetup value runs no
                // flow, and the checks below still run on blank grids.
                if (CallClassType.Equals(typeof(SAMTlPlace).Name) || CallClassType.Equals(typeof(SAM007Frm).Name))
                {
                    ReturnFrmSAMTlPlaceLoad(ref returnF);
                }
                else if (JobSelect.JbSetup == "SAM")
                {
                    FirstTradSetup = false;
                    SAMSetupLoad(ref returnF);
                }
                else if (JobSelect.JbSetup == "Tradition")
                {
                    TraditionSetupLoad(ref returnF);
                }
                else if (JobSelect.JbSetup == "TWIG")
                {
                    TWIGSetupLoad(ref returnF);
                }
                // Flows that have already started generation or finished must not run the
                // oversize, length and shortage checks.
                if (returnF)
                {
                    return;
                }
                ChkRandAccOversizeTlFn();
                ChkTooLongTlFn();
                // ChkAllTlOK also moves the selection to the first red status row.
                if (!ChkAllTlOK())
                {
                    NotAllTlOKpic.Visible = true;
                }
                else
                {
                    NotAllTlOKpic.Visible = false;
                }
                SaveShortOfTl();
                // The form stays small when generation has already taken over.
                if (!hideFormFlag)
                {
                    SetFormNormalSize();
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            finally
            {
                // This runs even after a failure.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Only for the advanced version on a random-access magazine. If any listed tool is at
        /// least as wide as the pocket spacing, a warning is shown and ReturnFn routes back to
        /// JobSelect and closes the form.
        /// </summary>
        private void ChkRandAccOversizeTlFn()
        {
            string oversizeTlNos;
            if (myStaticVar.AdvancedVer && machine.RandomAcc)
            {
                if (IsOversizeTl(out oversizeTlNos))
                {
                    OversizeTlWarnFrm oversizeTlForm = new OversizeTlWarnFrm("OversizedTl", oversizeTlNos);
                    oversizeTlForm.ShowDialog();
                    oversizeTlForm.Dispose();
                    ReturnFn();
                    return;
                }
            }
        }
        
        /// <summary>
        /// Advanced version only. It works like the oversize check but compares tool length with
        /// machine.MaxTlLen.
        /// </summary>
        private void ChkTooLongTlFn()
        {
            string tooLongTlNos;
            if (myStaticVar.AdvancedVer)
            {
                if (IsTooLongTl(out tooLongTlNos))
                {
                    OversizeTlWarnFrm oversizeTlForm = new OversizeTlWarnFrm("TooLongTl", machine.MaxTlLen, tooLongTlNos);
                    oversizeTlForm.ShowDialog();
                    oversizeTlForm.Dispose();
                    ReturnFn();
                    return;
                }
            }
        }

        /// <summary>
        /// Marks a pocket as "to be removed" by colouring its pocket-number cell with
        /// TlRmvdBkColor, the colour ManualRemoveTool looks for. A locked pocket cannot be marked;
        /// its number is added once to PktLockedRmvTl instead.
        /// </summary>
        private void SetRmvdColorMachPkt(int row)
        {
            int pn = row + 1;
            if (dgv1[2, row].Value.Equals(true))
            {
                if (!PktLockedRmvTl.Contains(pn))
                {
                    PktLockedRmvTl.Add(pn);
                }
            }
            else
            {
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, MyColor.TlRmvdBkColor, MyColor.TlRmvdBkColor);
            }
        }
        /// <summary>
        /// Same lock bookkeeping as SetRmvdColorMachPkt, but an unlocked pocket gets its neutral
        /// grey back.
        /// </summary>
        private void SetNoneRmvdColorMachPkt(int row)
        {
            int pn = row + 1;
            if (dgv1[2, row].Value.Equals(true))
            {
                if (!PktLockedRmvTl.Contains(pn))
                {
                    PktLockedRmvTl.Add(pn);
                }
            }
            else
            {
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
            }
        }

        /// <summary>
        /// Keeps tradAutoRmvdPnList free of duplicate pocket numbers.
        /// </summary>
        private void AddPnToTradRmvdPnList(int pn)
        {
            if (!(tradAutoRmvdPnList.Contains(pn)))
            {
                tradAutoRmvdPnList.Add(pn);
            }
        }
        
        /// <summary>
        /// Called when one "C" label appears in more than one pocket. The copy that sits in the
        /// pocket TnPnDic assigns is kept and taken off the removal list. Every other copy is
        /// marked for removal. The caller has checked that TnPnDic contains Cn.
        /// </summary>
        private void HighlightDuplicateCMTlToBeRmvd(string Cn)
        {
            List<int> rplRowList = new List<int>();
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                int pn = i + 1;
                string chkTn1 = dgv1[1, i].Value.ToString();
                if (chkTn1 == Cn)
                {
                    if (TnPnDic.ContainsValue(pn) && (pn == TnPnDic[Cn]))
                    {
                        if (tradAutoRmvdPnList.Contains(pn))
                        {
                            tradAutoRmvdPnList.Remove(pn);
                        }
                    }
                    else
                    {
                        rplRowList.Add(pn);
                    }
                }
            }
            if (rplRowList.Count > 0)
            {
                for (int k = 0; k < rplRowList.Count; k++)
                {
                    SetRmvdColorMachPkt(rplRowList[k] - 1);
                    AddPnToTradRmvdPnList(rplRowList[k]);
                }
            }
        }

        /// <summary>
        /// Duplicate handling for numbered tools, compared by master number, so a master and its
        /// slaves count as the same tool. Only the copy in TnPnDic's pocket for that master is
        /// kept. Empty, "C", "BT" and 30000 pockets are ignored.
        /// </summary>
        private void HighlightDuplicateTlToBeRmvd(int masterTn)
        {
            List<int> rplRowList = new List<int>();
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                int pn = i + 1;
                string chkTn1 = dgv1[1, i].Value.ToString();
                if (!chkTn1.ToUpper().Contains("C") && !chkTn1.ToUpper().Contains("BT") && !(chkTn1 == string.Empty))
                {
                    int chkTn = myConvertor.ToInt32(chkTn1);
                    if (chkTn != 30000)
                    {
                        int tn = chkTn;
                        Tool machTl = TWformObject.Instance.tool[chkTn - 1];
                        tn = machTl.MasterTn;
                        if (tn == masterTn)
                        {
                            if (pn == TnPnDic[masterTn.ToString()])
                            {
                                if (tradAutoRmvdPnList.Contains(pn))
                                {
                                    tradAutoRmvdPnList.Remove(pn);
                                }
                            }
                            else
                            {
                                rplRowList.Add(pn);
                            }
                        }
                    } 
                }
            }
            if (rplRowList.Count > 0)
            {
                for (int k = 0; k < rplRowList.Count; k++)
                {
                    SetRmvdColorMachPkt(rplRowList[k] - 1);
                    AddPnToTradRmvdPnList(rplRowList[k]);
                }
            }
        }

        /// <summary>
        /// Decides which occupied, unlocked pockets must be emptied for TnPnDic to hold. An
        /// assigned tool in the wrong pocket is marked, and a second copy triggers the duplicate
        /// pass. A tool without an assignment, a "BT" label or tool 30000 is marked only when its
        /// pocket is claimed by another tool in TnPnDic.
        /// </summary>
        private void HighlightTradRmvdTlWithTlDuplicate()
        {
            List<string> allreadyCheckedCn = new List<string>();
            List<int> allreadyCheckedMasterTn = new List<int>();
            List<string> gathertedCn = new List<string>();
            List<int> gathertedMasterTn = new List<int>();
            int rowsLength = dgv1.RowCount;
            for (int i = 0; i < rowsLength; i++)
            {
                int pn = i + 1;
                string cellUsedContent = dgv1[1, i].Value.ToString();
                if (cellUsedContent == "")
                {
                    continue;
                }
                bool lockedTool = dgv1[2, i].Value.Equals(true);
                if (lockedTool)
                {
                    continue;
                }
                // Labels are tested for "C" before "BT", so a label containing both follows the
                // "C" rules.
                if (cellUsedContent.ToUpper().Contains("C"))
                {
                    if (TnPnDic.ContainsKey(cellUsedContent))
                    {
                        if (!allreadyCheckedCn.Contains(cellUsedContent))
                        {
                            if (gathertedCn.Contains(cellUsedContent))
                            {
                                HighlightDuplicateCMTlToBeRmvd(cellUsedContent);
                                allreadyCheckedCn.Add(cellUsedContent);
                            }
                            else
                            {
                                gathertedCn.Add(cellUsedContent);
                                // First copy of this label: it stays only if it is already in its
                                // assigned pocket.
                                if (pn != TnPnDic[cellUsedContent])
                                {
                                    SetRmvdColorMachPkt(i);
                                    AddPnToTradRmvdPnList(pn);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An unassigned "C" tool may stay unless its pocket is required by some
                        // other tool.
                        if (TnPnDic.ContainsValue(pn))
                        {
                            SetRmvdColorMachPkt(i);
                            AddPnToTradRmvdPnList(pn);
                        }
                    }
                }
                else if (cellUsedContent.ToUpper().Contains("BT"))
                {
                    if (TnPnDic.ContainsValue(pn))
                    {
                        SetRmvdColorMachPkt(i);
                        AddPnToTradRmvdPnList(pn);
                    }
                }
                else
                {
                    int toolNo = myConvertor.ToInt32(cellUsedContent);
                    if (toolNo == 30000)
                    {
                         if(TnPnDic.ContainsValue(pn))
                         {
                             SetRmvdColorMachPkt(i);
                             AddPnToTradRmvdPnList(pn);
                         }
                    }
                    else
                    {
                        // Slave tools are judged through their master number, because TnPnDic keys
                        // numbered tools by master.
                        int masterTn = toolNo;
                        Tool machTool = TWformObject.Instance.tool[toolNo - 1];
                        masterTn = machTool.MasterTn;

                        if (TnPnDic.ContainsKey(masterTn.ToString()))
                        {
                            if (!allreadyCheckedMasterTn.Contains(masterTn))
                            {
                                if (gathertedMasterTn.Contains(masterTn))
                                {
                                    HighlightDuplicateTlToBeRmvd(masterTn);
                                }
                                else
                                {
                                    gathertedMasterTn.Add(masterTn);
                                    if (pn != TnPnDic[masterTn.ToString()])
                                    {
                                        SetRmvdColorMachPkt(i);
                                        AddPnToTradRmvdPnList(pn);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (TnPnDic.ContainsValue(pn))
                            {
                                SetRmvdColorMachPkt(i);
                                AddPnToTradRmvdPnList(pn);
                            }
                        }
                    }
                }
            }
            // Sorted so that TradsetupAutoRmvTl empties pockets in ascending order.
            tradAutoRmvdPnList.Sort();
        }

        /// <summary>
        /// Clears the per-visit report, history and mapping lists so entries from an earlier visit
        /// do not mix in. TnPnDic, JbTlListStr, CurrAndLeftJbTlListStr and NSTList are left as they
        /// stand here.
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
        /// Reads the pocket count, fills the header labels and logo, and rebuilds both grids. dgv2
        /// gets one row per pocket as well, which pocket mode needs to keep rows aligned.
        /// </summary>
        private void IniFrmVals()
        {
            MachAllPckt = this.machine.Pocket;
            TlAllCount = MachAllPckt;
            MachineNo.Text = myStaticVar.MachTlTypeChosen + JobSelect.MachNo.ToString();
            MachineStatus.MachStatusFrm.ShowMachLogo(MachineNo, LogoPic);
            SelectedJobLabel.Text = JobSelect.ProgramFile;
            SetDataGridView1Colum1();
            SetDataGridView2Colum1();
        }

        /// <summary>
        /// Writes a status into dgv2 column 1 in the given colour, both normal and selected, and a
        /// picture id into column 3. Column 2, the holder number, is left unchanged.
        /// </summary>
        private void Setdgv2Col2ValColor(int i, Color color, string status, string picture)
        {
            dgv2[1, i].Style.ForeColor = color;
            dgv2[1, i].Style.SelectionForeColor = color;
            dgv2[1, i].Value = status;
            dgv2[3, i].Value = picture;
        }

        /// <summary>
        /// Same as the other overload, but also stores tn in column 2. For "C" rows this is the
        /// holder tool chosen for the common tool.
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
        /// List-order display used by SAM and the first Tradition setup. JbTlListStr entry i goes
        /// to dgv2 row i. For a "C" label whose common tool accepts holders, the holder is chosen
        /// by status priority: OK, In Tray, No Data, any blocked status, any status containing "M",
        /// otherwise NoHolder.
        /// </summary>
        private void InputNeededTool()
        {
            for (int i = 0; i < JbTlListStr.Count; i++)
            {
                string toolNoGroup = JbTlListStr[i];
                if (toolNoGroup.ToUpper().Contains("C"))
                {
                    dgv2[0, i].Value = toolNoGroup;
                    // Skips the leading "C", so "C12" gives common tool 12 and array index 11.
                    int tn = myConvertor.ToInt32(toolNoGroup.Substring(1));
                    if (TWformObject.Instance.comTool[tn - 1].AssignTlHd)
                    {
                        List<int> assemblyTl = new List<int>();
                        assemblyTl = SQLFunctions.GetAllTlAssmblFromDB(tn, myStaticVar.MachTlTypeChosen);
                        bool foundF = false;
                        ChkTlStatusHighColor(i, ref foundF, assemblyTl, "OK", Color.Black);
                        if (!foundF)
                        {
                            ChkTlStatusHighColor(i, ref foundF, assemblyTl, "In Tray", Color.Red);
                        }
                        if (!foundF)
                        {
                            ChkTlStatusHighColor(i, ref foundF, assemblyTl, "No Data", Color.Red);
                        }
                        if (!foundF)
                        {
                            foreach (int ii in assemblyTl)
                            {
                                Tool machTl = TWformObject.Instance.tool[ii - 1];
                                string useStatus = machTl.UseStatus;
                                if (myFunctionModel.ChkTlStatusBlocked(useStatus))
                                {
                                    Setdgv2Col2ValColor(ii, i, Color.Red, useStatus, machTl.Picture);
                                    foundF = true;
                                    break;
                                }
                            }
                        }

                        if (!foundF)
                        {
                            foreach (int ii in assemblyTl)
                            {
                                Tool machTl = TWformObject.Instance.tool[ii - 1];
                                string useStatus = machTl.UseStatus;
                                if (useStatus.Contains("M"))
                                {
                                    Setdgv2Col2ValColor(ii, i, Color.Red, useStatus, machTl.Picture);
                                    foundF = true;
                                    break;
                                }
                            }
                        }
                        // No holder matched any priority, so the row shows NoHolder with the
                        // common tool's own picture.
                        if (!foundF)
                        {
                            Setdgv2Col2ValColor(i, Color.Red, NoHolder, TWformObject.Instance.comTool[tn - 1].Picture);
                        }
                    }
                    else
                    {
                        Setdgv2Col2ValColor(i, Color.Red, NoHolder, TWformObject.Instance.comTool[tn - 1].Picture);
                    }
                }
                else
                {
                    // Numbered tools show their own status, black for OK and red otherwise. Column
                    // 2 is cleared because no holder applies.
                    int tn = myConvertor.ToInt32(toolNoGroup);
                    Tool machTl = TWformObject.Instance.tool[tn - 1];
                    dgv2[0, i].Value = tn.ToString();
                    dgv2[2, i].Value = "";
                    Setdgv2Col2ValColor(i, Color.Black, machTl.UseStatus, machTl.Picture);
                    if (!machTl.UseStatus.Equals(TWToolStatus.OK))
                    {
                        Setdgv2Col2ValColor(i, Color.Red, machTl.UseStatus, machTl.Picture);
                    }
                }
            }
            dgv2.CurrentCell = dgv2[1, 0];
        }

        /// <summary>
        /// Takes the first tool in assemblyTl whose status equals status exactly, writes it into
        /// row i and sets foundF. If nothing matches, foundF and the row are left unchanged, so the
        /// caller can try the next priority.
        /// </summary>
        private void ChkTlStatusHighColor(int i, ref bool foundF, List<int> assemblyTl, string status, Color color)
        {
            foreach (int tn in assemblyTl)
            {
                Tool machTl = TWformObject.Instance.tool[tn - 1];
                if (machTl.UseStatus.Equals(status))
                {
                    Setdgv2Col2ValColor(tn, i, color, status, machTl.Picture);
                    foundF = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Pocket-mode display. Each remaining tool is written to dgv2 row pn - 1, where pn is its
        /// TnPnDic pocket: "C" labels are looked up directly and numbered tools through their
        /// master. For example, "C2" assigned to pocket 5 goes to row 4.
        /// </summary>
        private void TradSetupInputNeedTl()
        {
            for (int i = 0; i < JbTlListStr.Count; i++)
            {
                string toolNoGroup = JbTlListStr[i];
                int pn;
                if (toolNoGroup.ToUpper().Contains("C"))
                {
                    if (!TnPnDic.ContainsKey(toolNoGroup))
                    {
                        MsgLab.Text = "The tool [" + toolNoGroup + "] has not been assigned to a pocket number in g-code!";
                        // The first tool without an assignment, or with a pocket below 1, stops
                        // the loop. Tools after it are not listed and the selection is not synced.
                        return;
                    }
                    pn = TnPnDic[toolNoGroup];
                }
                else
                {
                    int tn = myConvertor.ToInt32(toolNoGroup);
                    Tool machTl = TWformObject.Instance.tool[tn - 1];
                    string masterTn = machTl.MasterTn.ToString();
                    if (!TnPnDic.ContainsKey(masterTn))
                    {
                        MsgLab.Text = "The tool [" + toolNoGroup + "] has not been assigned to a pocket number in g-code!";
                        return;
                    }
                    pn = TnPnDic[masterTn];
                }
                if (pn < 1)
                {
                    MsgLab.Text = "The tool [" + toolNoGroup + "] has not been assigned to a pocket number in g-code!";
                    return;
                }
                int rowNo = pn - 1;
                if (toolNoGroup.ToUpper().Contains("C"))
                {
                    dgv2[0, rowNo].Value = toolNoGroup;
                    int tn = myConvertor.ToInt32(toolNoGroup.Substring(1));
                    if (TWformObject.Instance.comTool[tn - 1].AssignTlHd)
                    {
                        List<int> assemblyTl = new List<int>();
                        assemblyTl = SQLFunctions.GetAllTlAssmblFromDB(tn, myStaticVar.MachTlTypeChosen);
                        bool foundF = false;
                        ChkTlStatusHighColor(rowNo, ref foundF, assemblyTl, "OK", Color.Black);
                        if (!foundF)
                        {
                            ChkTlStatusHighColor(rowNo, ref foundF, assemblyTl, "In Tray", Color.Red);
                        }
                        if (!foundF)
                        {
                            ChkTlStatusHighColor(rowNo, ref foundF, assemblyTl, "No Data", Color.Red);
                        }
                        if (!foundF)
                        {
                            foreach (int ii in assemblyTl)
                            {
                                Tool machTl = TWformObject.Instance.tool[ii - 1];
                                string useStatus = machTl.UseStatus;
                                if (myFunctionModel.ChkTlStatusBlocked(useStatus))
                                {
                                    Setdgv2Col2ValColor(ii, rowNo, Color.Red, useStatus, machTl.Picture);
                                    foundF = true;
                                    break;
                                }
                            }
                        }

                        if (!foundF)
                        {
                            foreach (int ii in assemblyTl)
                            {
                                Tool machTl = TWformObject.Instance.tool[ii - 1];
                                string useStatus = machTl.UseStatus;
                                if (useStatus.Contains("M"))
                                {
                                    Setdgv2Col2ValColor(ii, rowNo, Color.Red, useStatus, machTl.Picture);
                                    foundF = true;
                                    break;
                                }
                            }
                        }
                        if (!foundF)
                        {
                            Setdgv2Col2ValColor(rowNo, Color.Red, NoHolder, TWformObject.Instance.comTool[tn - 1].Picture);
                        }
                    }
                    else
                    {
                        Setdgv2Col2ValColor(rowNo, Color.Red, NoHolder, TWformObject.Instance.comTool[tn - 1].Picture);
                    }
                }
                else
                {
                    int tn = myConvertor.ToInt32(toolNoGroup);
                    Tool machTl = TWformObject.Instance.tool[tn - 1];
                    dgv2[0, rowNo].Value = tn.ToString();
                    dgv2[2, rowNo].Value = "";
                    Setdgv2Col2ValColor(rowNo, Color.Black, machTl.UseStatus, machTl.Picture);
                    if (!machTl.UseStatus.Equals(TWToolStatus.OK))
                    {
                        Setdgv2Col2ValColor(rowNo, Color.Red, machTl.UseStatus, machTl.Picture);
                    }
                }
            }
            // Selects the first row that shows a tool and moves dgv1 to the same row.
            if (JbTlListStr.Count > 0)
            {
                for (int i = 0; i < dgv2.RowCount; i++)
                {
                    if (dgv2[0, i].Value.ToString() != "")
                    {
                        dgv2.CurrentCell = dgv2[1, i];
                        break;
                    }
                }
                SynDgv1Fn();
            }
        }

        /// <summary>
        /// Loads the form background and the status pictures after Load. It always runs, through
        /// the finally block. NotAllTlOKpic gets the alternate picture only when TWIG found every
        /// tool already in place on a TWIG-setup machine.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TP-C.jpg");
                if (myStaticVar.TlLifeOn)
                {
                    lifeStkImg = myGetImage.GetImage(@".\TW-Pictures\Common\TTalert-Stk.jpg");
                }
                if (allTlInMachTWIG && machine.TWIGsetup)
                {
                    NotAllTlOKpic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\NaTa2-Stk.jpg");
                }
                else
                {
                    NotAllTlOKpic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\NaTa-Stk.jpg");
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Adds one pocket's entry to NSTList unless an equal entry is already there. The value is
        /// filled field by field, so equality compares all seven fields.
        /// </summary>
        private void AddNSTList(int Pn, decimal Len, decimal Dia, int OffsetLoc, string Name, string picID, int PnOri)
        {
            NonSysTool mNST;
            mNST.Pn = Pn;
            mNST.Len = Len;
            mNST.Dia = Dia;
            mNST.OffsetLocation = OffsetLoc;
            mNST.Name = Name;
            mNST.PicID = picID;
            mNST.PnOri = PnOri;
            if (!NSTList.Contains(mNST))
            {
                NSTList.Add(mNST);
            }
        }

        /// <summary>
        /// If the master number is still listed as needed, the pocket is marked as holding a job
        /// tool and the master leaves JbTlListStr. Only the first such pocket consumes it. A
        /// positive AliasTn records which slave is installed in place of the master; -1 means the
        /// master itself.
        /// </summary>
        private void RmvMstTlInMachFrmJobTlList(int row, int MasterTn, int AliasTn)
        {
            string masterTn = MasterTn.ToString();
            if (JbTlListStr.Contains(masterTn))
            {
                SetCurrJbTlColor(row);
                dgv1[3, row].Value = true;
                if(AliasTn > 0 && ! JbMstrSlvDic.ContainsKey(MasterTn))
                {
                   JbMstrSlvDic.Add(MasterTn, AliasTn); 
                }
                JbTlListStr.Remove(masterTn);
            }
        }

        /// <summary>
        /// Same as RmvMstTlInMachFrmJobTlList for a common tool label. It also records the holder
        /// from column 5 in HdTnCMTlDic so that code generation knows which holder carries
        /// "C&lt;cmTn&gt;".
        /// </summary>
        private void RmvCMTlInMachFrmJobCMTlList(int row ,int cmTn)
        {
            string CmCn = "C" + cmTn.ToString();
            if (JbTlListStr.Contains(CmCn))
            {
                SetCurrJbTlColor(row);
                dgv1[3, row].Value = true;
                int hdTn = myConvertor.ToInt32(dgv1[5,row].Value);
                if (!HdTnCMTlDic.ContainsKey(CmCn))
                {
                    HdTnCMTlDic.Add(CmCn, hdTn);
                }
                JbTlListStr.Remove(CmCn);
            }
        }

        /// <summary>
        /// SAM and first-Tradition read of the machine's pockets. One query joins the pocket rows
        /// with the two side tables on CNCID and pocket number. Every row with a positive pocket
        /// number fills dgv1 row pn - 1 and is added to orgInMachPktTlPrList. Job tools found are
        /// consumed from JbTlListStr in reader order.
        /// </summary>
        private void ReadDataFromDB()
        {
            orgInMachPktTlPrList.Clear();
            NSTList.Clear();
            using (SqlConnection connection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [MP].[PocketNum],[MP].[ToolNum],[MP].[Fix],[MNST].[NSTLen],[MNST].[NSTDia],[MNST].[NSTOffSetLoc],[MBT].[OffSetLoc],[MNST].[NSTName],[MNST].[NSTpicID] FROM [dbo].[").Append("MachinePocket").AppendLine("] AS [MP]");
                sb.Append("LEFT JOIN [dbo].[").Append("MachineNST").AppendLine("] AS [MNST]");
                sb.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");
                sb.Append("LEFT JOIN [dbo].[").Append("MachineBT").AppendLine("] AS [MBT]");
                sb.AppendLine("ON [MP].[CNCID] = [MBT].[CNCID] AND [MP].[PocketNum] = [MBT].[PocketNum]");
                sb.AppendLine("WHERE [MP].[CNCID]=@CNCID");
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sb.ToString();
                command.Parameters.AddWithValue("@CNCID", (object)this.machine.CNCID ?? string.Empty);
                connection.Open();
                using (SqlDataReader sqlDataReader = command.ExecuteReader())
                {
                    // Row 0 is selected and highlighted before any data arrives, so the later
                    // highlight logic has a valid starting row.
                    dgv1.CurrentCell = dgv1[1, 0];
                    dgv1[0, 0].Style.BackColor = Color.DarkGray;
                    dgv1[1, 0].Style.BackColor = Color.Khaki;
                    while (sqlDataReader.Read())
                    {
                        int pn = myConvertor.ToInt32(sqlDataReader[0]);
                        if (pn > 0)
                        {
                            int row = pn - 1;
                            // The tool number is cast directly, so the ToolNum column must hold a
                            // non-null integer.
                            int toolNum = (int)sqlDataReader[1];
                            //Get Offset Location
                            int offsetLoc = myConvertor.ToInt32(sqlDataReader[5]);
                            int offsetLoc1 = myConvertor.ToInt32(sqlDataReader[6]);
                            if (toolNum == 30000)
                            {
                                dgv1[1, row].Value = "NST";
                                AddNSTList(pn, myConvertor.ToDecimal(sqlDataReader[3]), myConvertor.ToDecimal(sqlDataReader[4]), offsetLoc, myConvertor.ToString(sqlDataReader[7]), myConvertor.ToString(sqlDataReader[8]), pn);
                                dgv1[5, row].Value = "";
                                dgv1[6, row].Value = myConvertor.ToString(sqlDataReader[8]);
                            }
                            else if (toolNum > 0)
                            {
                                Tool machTl = TWformObject.Instance.tool[toolNum - 1];
                                if (machTl.TlHdAsmby == 2)
                                {
                                    dgv1[1, row].Value = machTl.AsgndTlID;
                                    dgv1[5, row].Value = toolNum;
                                }
                                else if (machTl.TlHdAsmby == 3)
                                {
                                    dgv1[1, row].Value = machTl.AsgndTlID;
                                    dgv1[5, row].Value = toolNum;
                                    // For assembly type 3 the offset from the side table joined as
                                    // MBT replaces the offset stored on the shared tool object.
                                    TWformObject.Instance.tool[toolNum - 1].OffsetLocation = offsetLoc1;
                                }
                                else
                                {
                                    dgv1[1, row].Value = toolNum.ToString();
                                    dgv1[5, row].Value = "";
                                }
                                dgv1[6, row].Value = machTl.Picture;
                            }
                            else
                            {
                                dgv1[1, row].Value = "";
                                dgv1[5, row].Value = "";
                            }
                            dgv1[2, row].Value = myConvertor.ToBool(sqlDataReader[2]);
                            dgv1[3, row].Value = false;
                            dgv1[4, row].Value = "";
                            // A label that reads "0" is shown as an empty pocket.
                            if (dgv1[1, row].Value.ToString().Equals("0"))
                            {
                                dgv1[1, row].Value = string.Empty;
                            }
                            if (dgv1[2, row].Value.Equals(true))
                            {
                                dgv1[0, row].Style.BackColor = Color.Red;
                            }
                            if (toolNum != 30000 && (toolNum > 0))
                            {
                                if (TWformObject.Instance.tool[toolNum - 1].TlHdAsmby != 3)
                                {
                                    if (TWformObject.Instance.tool[toolNum - 1].TlHdAsmby == 2)
                                    {
                                        RmvCMTlInMachFrmJobCMTlList(row, TWformObject.Instance.tool[toolNum - 1].AsgndTn);
                                    }
                                    else if (TWformObject.Instance.tool[toolNum - 1].Alias == "Master")
                                    {
                                        RmvMstTlInMachFrmJobTlList(row, toolNum, -1);
                                    }
                                    else if (TWformObject.Instance.tool[toolNum - 1].Alias == "Slave")
                                    {
                                        RmvMstTlInMachFrmJobTlList(row, TWformObject.Instance.tool[toolNum - 1].MasterTn, toolNum);
                                    }
                                }
                            }
                            PocketToolPair ptPair = new PocketToolPair();
                            ptPair.tn = toolNum;
                            ptPair.pn = pn;
                            // The offset stored for tool 30000 comes from the MNST table, and for
                            // every other tool from the MBT table.
                            if (toolNum == 30000)
                            {
                                ptPair.offsetlocation = offsetLoc;
                            }
                            else
                            {
                                ptPair.offsetlocation = offsetLoc1;
                            }
                            orgInMachPktTlPrList.Add(ptPair);
                        }
                    }
                    sqlDataReader.Close();
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Pocket read for non-first Tradition and TWIG setups. It matches ReadDataFromDB row for
        /// row, but consumes nothing from JbTlListStr. HighlightTradCurrtJobTl does the consuming
        /// afterwards, so that TnPnDic decides which copy counts.
        /// </summary>
        private void TradsetupRdDBData()
        {
            orgInMachPktTlPrList.Clear();
            NSTList.Clear();
            using (SqlConnection connection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [MP].[PocketNum],[MP].[ToolNum],[MP].[Fix],[MNST].[NSTLen],[MNST].[NSTDia],[MNST].[NSTOffSetLoc],[MBT].[OffSetLoc],[MNST].[NSTName],[MNST].[NSTpicID] FROM [dbo].[").Append("MachinePocket").AppendLine("] AS [MP]");
                sb.Append("LEFT JOIN [dbo].[").Append("MachineNST").AppendLine("] AS [MNST]");
                sb.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");
                sb.Append("LEFT JOIN [dbo].[").Append("MachineBT").AppendLine("] AS [MBT]");
                sb.AppendLine("ON [MP].[CNCID] = [MBT].[CNCID] AND [MP].[PocketNum] = [MBT].[PocketNum]");
                sb.Append("WHERE [MP].[CNCID]=@CNCID");
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sb.ToString();
                command.Parameters.AddWithValue("@CNCID", (object)this.machine.CNCID ?? string.Empty);
                connection.Open();
                using (SqlDataReader sqlDataReader = command.ExecuteReader())
                {
                    dgv1.CurrentCell = dgv1[1, 0];
                    dgv1[0, 0].Style.BackColor = Color.DarkGray;
                    dgv1[1, 0].Style.BackColor = Color.Khaki;
                    while (sqlDataReader.Read())
                    {
                        int pn = myConvertor.ToInt32(sqlDataReader[0]);
                        if (pn > 0)
                        {
                            int row = pn - 1;
                            int toolNum = (int)sqlDataReader[1];
                            //Get Offset Location
                            int offsetLoc = myConvertor.ToInt32(sqlDataReader[5]);
                            int offsetLoc1 = myConvertor.ToInt32(sqlDataReader[6]);
                            if (toolNum == 30000)
                            {
                                dgv1[1, row].Value = "NST";
                                AddNSTList(pn, myConvertor.ToDecimal(sqlDataReader[3]), myConvertor.ToDecimal(sqlDataReader[4]), offsetLoc, myConvertor.ToString(sqlDataReader[7]), myConvertor.ToString(sqlDataReader[8]), pn);
                                dgv1[5, row].Value = "";
                                dgv1[6, row].Value = myConvertor.ToString(sqlDataReader[8]);
                            }
                            else if (toolNum > 0)
                            {
                                Tool machTl = TWformObject.Instance.tool[toolNum - 1];
                                if (machTl.TlHdAsmby == 2)
                                {
                                    dgv1[1, row].Value = machTl.AsgndTlID;
                                    dgv1[5, row].Value = toolNum;
                                }
                                else if (machTl.TlHdAsmby == 3)
                                {
                                    dgv1[1, row].Value = machTl.AsgndTlID;
                                    dgv1[5, row].Value = toolNum;
                                    TWformObject.Instance.tool[toolNum - 1].OffsetLocation = offsetLoc1;
                                }
                                else
                                {
                                    dgv1[1, row].Value = toolNum.ToString();
                                    dgv1[5, row].Value = "";
                                }
                                dgv1[6, row].Value = machTl.Picture;
                            }
                            else
                            {
                                dgv1[1, row].Value = "";
                                dgv1[5, row].Value = "";
                            }
                            dgv1[2, row].Value = myConvertor.ToBool(sqlDataReader[2]);
                            dgv1[3, row].Value = false;
                            dgv1[4, row].Value = "";
                            if (dgv1[1, row].Value.ToString().Equals("0"))
                            {
                                dgv1[1, row].Value = string.Empty;
                            }
                            if (dgv1[2, row].Value.Equals(true))
                            {
                                dgv1[0, row].Style.BackColor = Color.Red;
                            }
                            PocketToolPair ptPair = new PocketToolPair();
                            ptPair.pn = pn;
                            ptPair.tn = toolNum;
                            if (toolNum == 30000)
                            {
                                ptPair.offsetlocation = offsetLoc;
                            }
                            else
                            {
                                ptPair.offsetlocation = offsetLoc1;
                            }
                            orgInMachPktTlPrList.Add(ptPair);
                        }
                    }
                    sqlDataReader.Close();
                }
                connection.Close();
            }
            HighlightTradCurrtJobTl();
        }

        /// <summary>
        /// Gives the tool cell the current-job colours. AutoRmvTlStep step 1 looks for exactly
        /// these colours.
        /// </summary>
        private void SetCurrJbTlColor(int row)
        {
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlSelectionColor);
        }
        /// <summary>
        /// Resets the tool cell to white with khaki selection.
        /// </summary>
        private void SetBackColorWhiteColor(int row, Color color)
        {
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);
        }

        /// <summary>
        /// Resolves several pockets holding the same "C" label. Any earlier holder mapping is
        /// dropped. The copy in the TnPnDic pocket wins and the method returns at once. Otherwise
        /// every copy is reset and the copy in the lowest pocket is marked again, with its holder
        /// recorded.
        /// </summary>
        private void HighlightDuplicateCurrtCMTl(string Cn)
        {
           if(HdTnCMTlDic.ContainsKey(Cn))
           {
               HdTnCMTlDic.Remove(Cn);
           }
            List<int> rowHasCn = new List<int>();
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                int pn = i + 1;
                string chkTn1 = dgv1[1, i].Value.ToString();
                if (chkTn1 == Cn)
                {
                    if (TnPnDic.ContainsValue(pn) && (pn == TnPnDic[Cn]))
                    {
                        SetCurrJbTlColor(i);
                        dgv1[3, i].Value = true;
                        HdTnCMTlDic.Add(Cn,myConvertor.ToInt32(dgv1[5,i].Value));
                        return;
                    }
                    SetBackColorWhiteColor(i, Color.White);
                    dgv1[3, i].Value = false;
                    rowHasCn.Add(pn);
                }
            }
            if (rowHasCn.Count > 0)
            {
                int index = rowHasCn[0]-1;
                SetCurrJbTlColor(index);
                dgv1[3, index].Value = true;
                HdTnCMTlDic.Add(Cn, myConvertor.ToInt32(dgv1[5, index].Value));
            }
        }

        /// <summary>
        /// Resolves several pockets holding tools of one master. The copy in the master's TnPnDic
        /// pocket wins. Otherwise every copy is reset and the lowest pocket wins. If the winner is
        /// a slave it is recorded in JbMstrSlvDic. The caller has checked that TnPnDic contains
        /// masterTn.
        /// </summary>
        private void HighlightDuplicateCurrtJbTl(int masterTn)
        {
            if (JbMstrSlvDic.ContainsKey(masterTn))
            {
                JbMstrSlvDic.Remove(masterTn);
            }
            List<int> rowHasTl = new List<int>();
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                int pn = i + 1;
                string chkTn1 = dgv1[1, i].Value.ToString();
                if (!chkTn1.ToUpper().Contains("C") && !chkTn1.ToUpper().Contains("BT") && !(chkTn1 == string.Empty))
                {
                    int tn = myConvertor.ToInt32(chkTn1);
                    if (tn != 30000)
                    {
                        int tn1 = tn;
                        Tool machTl = TWformObject.Instance.tool[tn - 1];
                        tn1 = machTl.MasterTn;
                        if (tn1 == masterTn)
                        {
                            if (pn == TnPnDic[masterTn.ToString()])
                            {
                                SetCurrJbTlColor(i);
                                dgv1[3, i].Value = true;
                                if (machTl.Alias == "Slave")
                                {
                                    JbMstrSlvDic.Add(masterTn, tn);
                                }
                                return;
                            }
                            SetBackColorWhiteColor(i, Color.White);
                            dgv1[3, i].Value = false;
                            rowHasTl.Add(pn);
                        }
                    } 
                }
            }
            if (rowHasTl.Count > 0)
            {
                int index = rowHasTl[0]-1;
                SetCurrJbTlColor(index);
                dgv1[3, index].Value = true;
                string chkTn1 = dgv1[1, index].Value.ToString();
                int tn = myConvertor.ToInt32(chkTn1);
                Tool machTl = TWformObject.Instance.tool[tn - 1];
                if (machTl.Alias == "Slave")
                {
                    JbMstrSlvDic.Add(masterTn, tn);
                }
            }
        }

        /// <summary>
        /// Walks the pockets in ascending order and consumes job tools found in the machine. The
        /// first copy of each assigned label or master goes through the single-pocket helper. A
        /// second copy triggers the duplicate resolver once, after which that label or master is
        /// skipped.
        /// </summary>
        private void HighlightTradCurrtJobTl()
        {
            List<string> alreadyCheckedCMTl = new List<string>();
            List<int> alreadyCheckedTl = new List<int>();
            List<string> gathertedCMTl = new List<string>();
            List<int> gathertedTl = new List<int>();
            int rowsLength = dgv1.RowCount;
            for (int i = 0; i < rowsLength; i++)
            {
                string chkTn1 = dgv1[1, i].Value.ToString();
                // Empty pockets and "BT" labels are never matched against the job here, and tool
                // 30000 is skipped further down.
                if (chkTn1 == "" || chkTn1.ToUpper().Contains("BT"))
                {
                    continue;
                }
                if (chkTn1.ToUpper().Contains("C"))
                {
                    if (!gathertedCMTl.Contains(chkTn1))
                    {
                        if (TnPnDic.ContainsKey(chkTn1))
                        {
                            if (alreadyCheckedCMTl.Contains(chkTn1))
                            {
                                HighlightDuplicateCurrtCMTl(chkTn1);
                                gathertedCMTl.Add(chkTn1);
                                continue;
                            }
                            else
                            {
                                alreadyCheckedCMTl.Add(chkTn1);
                            }
                            
                        }
                        // A "C" label without an assignment still goes to
                        // HighlightCurrtCMTlInMach, which flags it as a job tool with no pocket.
                        HighlightCurrtCMTlInMach(i, TWformObject.Instance.tool[myConvertor.ToInt32(dgv1[5, i].Value) - 1]);
                    }
                }
                else
                {
                    int tn = myConvertor.ToInt32(chkTn1);
                    if (tn != 30000)
                    {
                        int mastertn=tn;
                        Tool machTl = TWformObject.Instance.tool[tn - 1];
                        mastertn = machTl.MasterTn;
                        if (TnPnDic.ContainsKey(mastertn.ToString()))
                        {
                            if (!gathertedTl.Contains(mastertn))
                            {
                                if (alreadyCheckedTl.Contains(mastertn))
                                {
                                    HighlightDuplicateCurrtJbTl(mastertn);
                                    gathertedTl.Add(mastertn);
                                }
                                else
                                {
                                    alreadyCheckedTl.Add(mastertn);
                                    if (machTl.Alias == "Slave")
                                    {
                                        HightlightCurrtTWTlInMach(i, mastertn, tn);
                                    }
                                    else
                                    {
                                        HightlightCurrtTWTlInMach(i, mastertn, -1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The common label comes from the holder's AsgndTn, for example "C" + 4 gives "C4". A
        /// needed label without a pocket assignment is recorded for the error message and the
        /// pocket is left unmarked. Otherwise the pocket is marked whichever pocket it is; a wrong
        /// pocket is handled later by the removal pass.
        /// </summary>
        private void HighlightCurrtCMTlInMach(int row, Tool assmbtl)
        {
            string cnSymbol = "C" + assmbtl.AsgndTn.ToString();
            if (JbTlListStr.Contains(cnSymbol))
            {
                if (!TnPnDic.ContainsKey(cnSymbol))
                {
                    FoundTlNoPn = true;
                    TlNoPnList.Add(cnSymbol);
                    return;
                }
                SetCurrJbTlColor(row);
                dgv1[3, row].Value = true;
                int hdTn = myConvertor.ToInt32(dgv1[5, row].Value);
                if (!HdTnCMTlDic.ContainsKey(cnSymbol))
                {
                    HdTnCMTlDic.Add(cnSymbol, hdTn);
                }
                JbTlListStr.Remove(cnSymbol);
            }
        }

        /// <summary>
        /// Numbered-tool version of HighlightCurrtCMTlInMach. A missing assignment is recorded with
        /// a "TW" prefix, so master 12 appears as "TW12" in the message.
        /// </summary>
        private void HightlightCurrtTWTlInMach(int row, int MasterTn, int AliasTn)
        {
            string masterTn = MasterTn.ToString();
            if (JbTlListStr.Contains(masterTn))
            {
                if (!TnPnDic.ContainsKey(masterTn))
                {
                    FoundTlNoPn = true;
                    TlNoPnList.Add("TW" + masterTn);
                    return;
                }
                SetCurrJbTlColor(row);
                dgv1[3, row].Value = true;
                if (AliasTn > 0 && !JbMstrSlvDic.ContainsKey(MasterTn))
                {
                    JbMstrSlvDic.Add(MasterTn, AliasTn);
                }
                JbTlListStr.Remove(masterTn);
            }
        }

        /// <summary>
        /// Checks every tool of the current job before anything else runs. Common labels must be in
        /// range and not Empty. Numbered tools must be in range and have the alias Master. Any
        /// failure shows an error dialog while this form is hidden, then closes the form and routes
        /// back to JobSelect unless the form is minimised.
        /// </summary>
        private void CheckMasterCodeTool()
        {
            bool tWOdrTl = false;
            string tWMsg = "The following tool numbers are NOT master tools: ";
            bool cMOdrTl = false;
            string cMMsg = "The following tool numbers are NOT Common tools: ";
            for (int i = 0; i < CurrJbTlListStr.Count; i++)
            {
                string toolNoGrp = CurrJbTlListStr[i];
                if (toolNoGrp.ToUpper().Contains("C"))
                {
                    int tn = myConvertor.ToInt32(toolNoGrp.Substring(1));
                    if (tn > TWformObject.Instance.comTool.Length)
                    {
                        // Each bad entry is appended with a trailing "; ", so tools 7 and 12 give
                        // "TW7; TW12; ".
                        cMMsg = cMMsg + "TC" + tn + "; ";
                        cMOdrTl = true;
                    }
                    else if (TWformObject.Instance.comTool[tn - 1].UseStatus.Equals(TWToolStatus.Empty))
                    {
                        cMMsg = cMMsg + "TC" + tn + "; ";
                        cMOdrTl = true;
                    }
                }
                else
                {
                    int tn = myConvertor.ToInt32(toolNoGrp);
                    if (tn > TWformObject.Instance.tool.Length)
                    {
                        tWMsg = tWMsg + "TW" + tn + "; ";
                        tWOdrTl = true;
                    }
                    else if (!TWformObject.Instance.tool[tn - 1].Alias.Equals("Master"))
                    {
                        tWMsg = tWMsg + "TW" + tn + "; ";
                        tWOdrTl = true;
                    }
                }
            }
            bool ergr = false;
            string msg = "";
            if (tWOdrTl && cMOdrTl != false)
            {
                msg = tWMsg + "\n\n" + cMMsg;
                ergr = true;
            }
            else if (tWOdrTl)
            {
                msg = tWMsg;
                ergr = true;
            }
            else if (cMOdrTl)
            {
                msg = cMMsg;
                ergr = true;
            }
            if (ergr)
            {
                ErroMessage frm = new ErroMessage(msg);
                this.Hide();
                frm.ShowDialog(this);
                this.Show();
                frm.Dispose();
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.Close();
                    TWformObject.Run = typeof(JobSelect).Name;
                }
            }
        }

        /// <summary>
        /// For each numbered job tool whose status is not OK, looks up the slaves of the same tool
        /// group and uses the first one that is OK in its place, recording the swap. For example,
        /// master 12 not OK with slaves [30, 31], where only 31 is OK, becomes "31" with
        /// JbMstrSlvDic[12] = 31. With no OK slave the entry stays unchanged.
        /// </summary>
        private void ChkJbTlStatus()
        {
            for (int i = JbTlListStr.Count - 1; i >= 0; i--)
            {
                string toolNoGrp = JbTlListStr[i];
                if (!toolNoGrp.ToUpper().Contains("C"))
                {
                    int tn = myConvertor.ToInt32(toolNoGrp);
                    if (tn > 0)
                    {
                        string useStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                        if (!useStatus.Equals(TWToolStatus.OK))
                        {
                            List<int> assocTlNo = new List<int>();
                            assocTlNo = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", TWformObject.Instance.tool[tn - 1].ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                            if (assocTlNo.Count > 0)
                            {
                                int j = 0;
                                do
                                {
                                    // Non-positive numbers in the slave list are skipped.
                                    if (assocTlNo[j] > 0 && TWformObject.Instance.tool[assocTlNo[j] - 1].UseStatus == TWToolStatus.OK)
                                    {
                                        if (!JbMstrSlvDic.ContainsKey(tn))
                                        {
                                            JbMstrSlvDic.Add(tn, assocTlNo[j]);
                                        }
                                      JbTlListStr[i] = assocTlNo[j].ToString();
                                      break;
                                    }
                                    j++;
                                } while (j < (assocTlNo.Count));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first slave tool that is OK and has the master's tool group and the chosen
        /// machine tool type. It returns 0 when there is none or when the master number is not
        /// positive.
        /// </summary>
        private int ReadTlAliasFromDB(int masterToolNo)
        {
            int tlNo = 0;
            if (masterToolNo <= 0)
            {
                return tlNo;
            }
            using (SqlConnection connection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [ToolNum] FROM [dbo].[").Append("Tool").Append("] WHERE [ToolGroup]=@ToolGroup AND [Alias]='").Append("Slave").Append("' AND [MachTlType]=@MachTlType AND [UseStatus]='").Append("OK").Append("'");
                SqlCommand command = connection.CreateCommand();
                command.CommandText = sb.ToString();
                command.Parameters.AddWithValue("@ToolGroup", (object)TWformObject.Instance.tool[masterToolNo - 1].ToolGroup ?? string.Empty);
                command.Parameters.AddWithValue("@MachTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);
                connection.Open();
                using (SqlDataReader sqlDataReader = command.ExecuteReader())
                {
                    if (sqlDataReader.Read())
                    {
                        tlNo = (int)sqlDataReader[0];
                    }
                    sqlDataReader.Close();
                }
                connection.Close();
            }
            return tlNo; 
        }

        /// <summary>
        /// Rebuilds dgv1 with one row per pocket. Columns: 0 pocket number, 1 tool label, 2 locked,
        /// 3 used by this job, 4 spare value, 5 physical tool number behind an assembly label, 6
        /// picture id. Every row starts empty, unlocked and unused.
        /// </summary>
        private void SetDataGridView1Colum1()
        {
            dgv1.RowCount = 0;
            for (int i = 0; i < MachAllPckt; i++)
            {
                dgv1.RowCount++;
                dgv1[0, i].Value = i + 1;
                dgv1[1, i].Value = string.Empty;
                dgv1[2, i].Value = false;
                dgv1[3, i].Value = false;
                dgv1[4, i].Value = 0;
                dgv1[6, i].Value = null;
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i, Color.DarkGray, Color.DarkGray);
            }
        }

        /// <summary>
        /// Rebuilds dgv2 with MachAllPckt blank rows. Columns: 0 tool label, 1 status, 2 holder
        /// tool number for "C" rows, 3 picture id. Row 0 starts selected and highlighted.
        /// </summary>
        private void SetDataGridView2Colum1()
        {
            dgv2.RowCount = 0;
            for (int i = 0; i < TlAllCount; i++)
            {
                dgv2.RowCount++;
                dgv2[0, i].Value = string.Empty;
                dgv2[0, i].Style.BackColor = System.Drawing.Color.White;
                dgv2[1, i].Style.Font = new Font("Microsoft Sans Serif", 8.0F); //startup font and size
                dgv2[3,i].Value = null;
                dgv2[3, i].Style.BackColor = Color.White;
            }
            dgv2.CurrentCell = dgv2[1, 0];
            dgv2[0, 0].Style.BackColor = Color.Khaki;
            dgv2[1, 0].Style.BackColor = Color.Khaki;
            dgv2[3, 0].Style.BackColor = Color.Khaki;
        }

        /// <summary>
        /// Blanks every dgv2 row. Callers refill it right away with InputNeededTool or
        /// TradSetupInputNeedTl, depending on the mode.
        /// </summary>
        private void ClearToolDataGridView()
        {
            for (int i = 0; i < TlAllCount; i++)
            {
                ClearTlTableRow(i);
            }
        }

        /// <summary>
        /// Snapshots dgv1 into MachPktTlJbtlList, one entry per pocket in row order. "NST" becomes
        /// 30000, "C"/"BT" labels take column 5, and other labels are parsed as numbers. The code
        /// generator, RecoverMachineData and the save helpers read this list.
        /// </summary>
        private void AddDataToMachPktTlJbtlList()
        {
            MachPktTlJbtlList.Clear();
            PocketToolJobTool mPTJT = new PocketToolJobTool();
            for(int i = 0; i < MachAllPckt; i++)
            {
                mPTJT.Pn = myConvertor.ToInt32(dgv1[0,i].Value);
                string tn = dgv1[1,i].Value.ToString();
                if(tn.ToUpper().Equals("NST"))
                {
                  mPTJT.Tn = 30000;
                }
                else if(tn.ToUpper().StartsWith("C")||tn.ToUpper().StartsWith("BT"))
                {
                    mPTJT.Tn = myConvertor.ToInt32(dgv1[5,i].Value.ToString());
                }
                else
                {
                   mPTJT.Tn = myConvertor.ToInt32((dgv1[1,i].Value.ToString()));
                }
                mPTJT.Lock = myConvertor.ToBool(dgv1[2, i].Value);
                mPTJT.JbTlUse = myConvertor.ToBool(dgv1[3, i].Value);
                MachPktTlJbtlList.Add(mPTJT);
            }
        }

        /// <summary>
        /// Builds the report lists. A pair that was both added and removed during the visit is
        /// dropped from both history lists. Removals are reported only for pairs present in
        /// orgInMachPktTlPrList. All remaining adds are reported. Example: tool 7 put into pocket 3
        /// and taken out again appears in neither report.
        /// </summary>
        private void AddRmvInstallReportInfoToList()
        {
            int hpCount = HandAddPcktTlPList.Count;
            if (hpCount > 0)
            {
                for (int i = hpCount - 1; i >= 0; i--)
                {
                    if (HandRmvPcktTlPList.Contains(HandAddPcktTlPList[i]))
                    {
                        HandRmvPcktTlPList.Remove(HandAddPcktTlPList[i]);
                        HandAddPcktTlPList.RemoveAt(i);
                    }
                    hpCount = HandAddPcktTlPList.Count;
                }
            }
            RptRmvdPcktTlPairList.Clear();
            int rpPLCount = HandRmvPcktTlPList.Count;
            if (rpPLCount > 0)
            {
                // Walking backwards puts RptRmvdPcktTlPairList in reverse order of removal.
                for (int i = rpPLCount - 1; i >= 0; i--)
                {
                    if (orgInMachPktTlPrList.Contains(HandRmvPcktTlPList[i]))
                    {
                        RmvPktTlPairForReportFn(HandRmvPcktTlPList[i].pn, HandRmvPcktTlPList[i].tn, HandRmvPcktTlPList[i].offsetlocation);
                    }
                }
            }
            RptAddPcktTlPairList.Clear();
            hpCount = HandAddPcktTlPList.Count;
            if (hpCount > 0)
            {
                for (int i = 0; i < hpCount; i++)
                {
                    AddPktTlPairForReportFn(HandAddPcktTlPList[i].pn, HandAddPcktTlPList[i].tn, HandAddPcktTlPList[i].offsetlocation);
                }
            }
        }

        /// <summary>
        /// Appends one line of the form "&lt;tool&gt; should be in pocket [&lt;pn&gt;]".
        /// </summary>
        private void SetTlChgLocMsg(StringBuilder sb, string tnStr, int pn)
        {
            sb.Append(tnStr);
            sb.Append(" should be in pocket [");
            sb.Append("" + pn);
            sb.AppendLine("]");
        }

        /// <summary>
        /// Returns one line for every TnPnDic assignment whose pocket does not hold that tool, or
        /// an empty string when all are in place. Empty, "NST" and "BT" pockets always fail. "C"
        /// labels must match exactly. Example: {"C2": 5} with pocket 5 holding "C3" gives "C2
        /// should be in pocket [5]".
        /// </summary>
        private string TnPnPairChangedMsg()
        {
            StringBuilder bc = new StringBuilder();

            foreach (KeyValuePair<string, int> de in TnPnDic)
            {
                int pn = de.Value;
                int row = pn - 1;
                if (dgv1[1,row].Value.ToString()==string.Empty)
                {
                    SetTlChgLocMsg(bc, de.Key, pn);
                }
                else if (dgv1[1,row].Value.ToString().ToUpper() == "NST" || dgv1[1,row].Value.ToString().ToUpper().StartsWith("BT"))
                {
                    SetTlChgLocMsg(bc, de.Key, pn);
                }
                else if(dgv1[1,row].Value.ToString().Contains("C"))
                {
                    if(de.Key!=dgv1[1,row].Value.ToString())
                    {
                        SetTlChgLocMsg(bc, de.Key, pn);
                    }
                }
                else
                {
                    // TW tools are compared through their master, so a slave in the master's
                    // pocket passes.
                    Tool machTl = TWformObject.Instance.tool[myConvertor.ToInt32(dgv1[1,row].Value) -1];
                    string masterTn = machTl.MasterTn.ToString();
                    if(de.Key!=masterTn)
                    {
                        SetTlChgLocMsg(bc, de.Key, pn);
                    }
                }
            }
            return bc.ToString();
        }

        /// <summary>
        /// Handles Next and Skip. Every job tool must be installed. Pocket rules are checked next.
        /// Then the grid is snapshotted and the reports built, and the report lists decide where
        /// control goes: immediate generation when nothing changed, SAMTlPlace for Next, or the
        /// transfer-file path for Skip.
        /// </summary>
        private void NextFn(string NextSkipVal)
        {
            if (JbTlListStr.Count > 0)
            {
                MsgLab.Text = "All tools must be installed first!";
            }
            else
            {
                // TWIG with everything already in place: only the job state is saved, then the
                // form returns to JobSelect.
                if (allTlInMachTWIG)
                {
                    AddDataToMachPktTlJbtlList();
                    TurnOnAndSaveMachJbInfo machJbTlInfo = new TurnOnAndSaveMachJbInfo(machine, MsgLab, true);
                    if (machJbTlInfo.Save())
                    {
                        TWformObject.Run = typeof(JobSelect).Name;
                        this.Close();
                    }
                    return;
                }
                if ((!FirstTradSetup) && JobSelect.JbSetup == "Tradition")
                {
                    string pnChgMsg = TnPnPairChangedMsg();
                    if(pnChgMsg != "" )
                    {
                        // The operator may accept wrong pockets in Tradition mode. Choosing No
                        // returns to the form.
                        WarnForm frm = new WarnForm(pnChgMsg, "", "");
                        this.Hide();
                        frm.ShowDialog(this);
                        if (frm.dialogResult == DialogResult.No)
                        {
                            this.Show();
                            frm.Dispose();
                            return;
                        }
                        this.Show();
                        frm.Dispose();
                    }
                    // Locked pockets that should change always block Next in Tradition mode, with
                    // one message for one pocket and a joined list for several.
                    int count = PktLockedRmvTl.Count;
                    if (count > 0)
                    {
                        if (count == 1)
                        {
                            MsgLab.Text = "The tool locked in the pocket [" + PktLockedRmvTl[0] + "] has not been changed to the pocket the job requires!";
                            return;
                        }
                        else
                        {
                            string pockets = "";
                            foreach (int i in PktLockedRmvTl)
                            {
                                if (pockets == "")
                                {
                                    pockets = i.ToString();
                                }
                                else
                                {
                                    pockets = pockets + ',' + i.ToString();
                                }
                            }
                            MsgLab.Text = "The tools locked in the pockets [" + pockets + "] have not been changed to the pockets the job requires!";
                        }
                        return;
                    }
                }
                else if (JobSelect.JbSetup == "TWIG")
                {
                    // In TWIG mode a wrong pocket blocks Next, with no option to override.
                    string pnChgMsg = TnPnPairChangedMsg();
                    if(pnChgMsg != "" )
                    {
                        MsgLab.Text = pnChgMsg;
                        return;
                    }
                }
                AddDataToMachPktTlJbtlList();
                AddRmvInstallReportInfoToList();
                if (myStaticVar.AdvancedVer)
                {
                    if (addWKOffset == true)
                    {
                        // No physical change, so generation runs at once. With a work offset it
                        // goes through backgroundWorker1 and SAM007Frm.
                        if (RptAddPcktTlPairList.Count == 0 && RptRmvdPcktTlPairList.Count == 0)
                        {
                            progressBar1.Visible = true;
                            GcodeEditorFrm.UploadedGCodes = "";
                            backgroundWorker1.RunWorkerAsync();
                        }
                        else
                        {
                            if (NextSkipVal == "Next")
                            {
                                TWformObject.Run = typeof(SAMTlPlace).Name;
                                this.Close();
                            }
                            else 
                            {
                                progressBar1.Visible = true;
                                GcodeEditorFrm.UploadedGCodes = "";
                                backgroundWorker1.RunWorkerAsync();
                            }
                        }   
                    }
                    else 
                    {
                        // Without a work offset and with no change, the form shrinks to the
                        // progress strip and backgroundWorker2 runs, ending in the code editor.
                        // With changes, Next and Skip behave as in the work-offset branch.
                        if (RptAddPcktTlPairList.Count == 0 && RptRmvdPcktTlPairList.Count == 0)
                        {                             
                            hideFormFlag = true;
                            SetFormSmallSize();
                            progressBar1.Visible = true;
                            backgroundWorker2.RunWorkerAsync();
                        }
                        else
                        {
                            if (NextSkipVal == "Next")
                            {
                                TWformObject.Run = typeof(SAMTlPlace).Name;
                                this.Close();
                            }
                            else
                            {
                                progressBar1.Visible = true;
                                GcodeEditorFrm.UploadedGCodes = "";
                                backgroundWorker1.RunWorkerAsync();
                            }
                        }
                    }
                }
                else 
                {
                    if (NextSkipVal == "Next")
                    {
                        TWformObject.Run = typeof(SAMTlPlace).Name;
                        this.Close();
                    }
                    else
                    {
                        // Non-advanced Skip: the transfer information is built and saved through
                        // SAM007Frm, recorded, the setup file is printed, and the job state is
                        // saved before returning to JobSelect.
                        Gen007File fg007file = new Gen007File(machine, RptAddPcktTlPairList, RptRmvdPcktTlPairList, new List<NonSysTool>(),NSTList);
                        Send007Frm.InstlRmvTlInfo = fg007file.TlTransInfoFn(true, SelectedJobLabel.Text);
                        SAM007Frm sam007Frm = new SAM007Frm(machine.MachNo);
                        if (sam007Frm.Save())
                        {
                            myFunctionModel.SaveInsRemTlInfo(machine.MachNo, fg007file.TlTransInfoFn(true, SelectedJobLabel.Text));
                            string fileName = myFunctionModel.PrintSetupFileName(machine.MachNo);
                            string widDir = @"C:\SAM\Files\" + fileName;
                            PrintFrm printFrm = new PrintFrm(widDir);
                            printFrm.ShowDialog(this);

                            TurnOnAndSaveMachJbInfo machJbTlInfo = new TurnOnAndSaveMachJbInfo(machine, MsgLab, true);
                            if (machJbTlInfo.Save())
                            {
                                TWformObject.Run = typeof(JobSelect).Name;
                                this.Close();
                            }
                        }
                        else
                        {
                            MsgLab.Text = "Failed to save data!";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when any installed tool other than 30000 has a non-zero WearOS007Dia. GenFile007
        /// uses this to set Send007Frm.DiaLenDefault.
        /// </summary>
        private bool ChkDiaLenDefault()
        {
            for (int i = 0; i < RptAddPcktTlPairList.Count; i++)
            {
                int tn = RptAddPcktTlPairList[i].tn;
                if(tn!= 30000)
                {
                    if (TWformObject.Instance.tool[tn - 1].WearOS007Dia != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the transfer file from the two report lists and NSTList and hands its text and
        /// offsets to Send007Frm through static fields. The spindle-transfer setting and
        /// wkOffsetGcode shape the text. It always returns true.
        /// </summary>
        private bool GenFile007()
        {
            Gen007File fg007file = new Gen007File(machine, RptAddPcktTlPairList, RptRmvdPcktTlPairList, new List<NonSysTool>(), NSTList);
            Send007Frm.InstlRmvTlInfo = fg007file.TlTransInfoFn(true, SelectedJobLabel.Text);
            if (machine.SpindleTrans)
            {
                fg007file.Gen007FileText(machine, true,wkOffsetGcode);
            }
            else
            {
                fg007file.Gen007FileText(machine, false, wkOffsetGcode);
            }
            Send007Frm.F007Content = fg007file.F007Content;
            Send007Frm.F007LenDROffset = fg007file.F007LenDROffset;
            if (UserOption == 1 &&  ChkDiaLenDefault())
            {
                Send007Frm.DiaLenDefault = true;
            }
            else
            {
                Send007Frm.DiaLenDefault = false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. The job text is timestamped and stored as
        /// GcodeEditorFrm.MasterCode, then one generator class is chosen by controller name, with
        /// every other controller getting the second class. It reads the static HdTnCMTlDic and
        /// MachPktTlJbtlList, which must be filled before the worker starts.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    // Numbers formatted on this thread then follow en-US conventions, with a
                    // period as decimal separator, whatever the system locale is.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                BackgroundWorker bw = sender as BackgroundWorker;
                string addTimeStampStr = myFunctionModel.AddTimestamp(CurrJbFileContent, machine.Controller);
                GcodeEditorFrm.MasterCode = addTimeStampStr;
                IGcodeGenerator genConrller;
                if (machine.Controller.Equals("Fadal 88"))
                {
                    genConrller = new GenFadal88Gcode(machine.Pocket, addTimeStampStr, PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList);
                }
                else
                {
                    genConrller = new GenHaasFanucGCode(machine.Pocket, addTimeStampStr, PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList);
                }
                // bw and e are passed on so the generator can report progress back to
                // progressBar1.
                GcodeEditorFrm.UploadedGCodes = genConrller.GenerateG_CODE(out MsgGCode, JobSelect.ProgramNumber, bw, e);
            }
            catch (Exception er)
            {
                // ShowMsg marshals the text to the UI thread, so a failure appears in MsgLab and
                // stops the completion handler from moving on.
                ShowMsg(er.Message);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so the bar can be set directly.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception er)
            {
                ShowMsg(er.Message);
            }
        }

        /// <summary>
        /// Any text in MsgLab, whether from the generator or left over from earlier, keeps the form
        /// open at full size. Otherwise the transfer file is built and control passes to SAM007Frm.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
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
                    return;
                }
                if (GenFile007())
                {
                    Send007Frm.CallClassType = this.GetType().Name;
                    SAM007Frm.machNo = this.machine.MachNo;
                    TWformObject.Run = typeof(SAM007Frm).Name;
                    this.Close();
                }
            }
            catch (Exception er)
            {
                ShowMsg(er.Message);
            }
        }

        /// <summary>
        /// Hit-tests the drawn buttons. This form's own rectangles are Next and Skip, and the base
        /// form's RectArray indices are 1 help, 2 exit, 3 return, 7 remove, 11 undo, 15 add and 19
        /// auto setup. Every action that changes pockets is refused while the machine runs.
        /// </summary>
        private void PktSelection_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    if (machine.RunOn)
                    {
                        MsgLab.Text = "Turn off machine first!";
                        return;
                    }
                    NextFn("Next");
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))
                {
                    if (machine.RunOn)
                    {
                        MsgLab.Text = "Turn off machine first!";
                        return;
                    }
                    NextFn("Skip");
                }
                else if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    if (FirstTradSetup)
                    {
                        myFunctionModel.myTableFrm("FirstTradSetup", this);
                    }
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn();
                }
                else if (RectArray[7].IsInside(cursorX, cursorY))
                {
                    if (machine.RunOn)
                    {
                        MsgLab.Text = "Turn off machine first!";
                        return;
                    }
                    ManualRemoveTool();
                }
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    // Pocket mode is (!FirstTradSetup && Tradition) || TWIG, because && binds
                    // tighter than ||. That condition chooses the pocket-aware undo.
                    if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                    {
                        if (AddRmvAutoEventList.Count > 0)
                        {
                            TradsetupUndo();
                        }
                    }
                    else
                    {
                        if (AddRmvAutoEventList.Count > 0)
                        {
                            Undo();
                        }
                    }
                }
                else if (RectArray[15].IsInside(cursorX, cursorY))
                {
                    if (machine.RunOn)
                    {
                        MsgLab.Text = "Turn off machine first!";
                        return;
                    }
                    AddTool();
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    if (machine.RunOn)
                    {
                        MsgLab.Text = "Turn off machine first!";
                        return;
                    }
                    if (JobSelect.JbSetup == "TWIG")
                    {
                        // In TWIG mode, with tools in the machine and tools still needed, the
                        // operator chooses between removing every unused tool first and the
                        // ordinary automatic setup.
                        if (InMachPktTlPrList.Count > 0 && JbTlListStr.Count > 0)
                        {
                           if(YesNoSmalFrm.Show("UninstallTlNoUseInMach") == DialogResult.Yes)
                           {
                               TWIGAutoSetupTlNoUseInMachClickFn();
                               return;
                           }
                           else
                           {
                               AutoSetupClickFn();
                               return;
                           }
                        }
                    }
                    AutoSetupClickFn();
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Tells JobSelect which screen is returning, then routes to it and closes.
        /// </summary>
        protected override void ReturnFn()
        {
            JobSelect.CallClassType = this.GetType().Name;
            TWformObject.Run = typeof(JobSelect).Name;
            Close();
        }

        /// <summary>
        /// TWIG auto setup that first clears unused tools. The working counters are loaded from the
        /// labels before the run and written back after it.
        /// </summary>
        private void TWIGAutoSetupTlNoUseInMachClickFn()
        {
            EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
            RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            TWIGsetupAutoSetupWithTlNoUseInMach();
            progressBar1.Visible = false;
            SetEmpPockCount(EmptPcktValue.ToString());
            SetReqPockCount(RqdPcktValue.ToString());
            ChangeRowBackColor();
            ChangeRowBackColor2();
        }

        /// <summary>
        /// Records the holder of each listed "C" row, rewrites masters to their installed slaves in
        /// CurrAndLeftJbTlListStr, removes every unlocked tool that is not in its assigned pocket,
        /// then selects the first needed row and adds the tools pocket by pocket.
        /// </summary>
        private void TWIGsetupAutoSetupWithTlNoUseInMach()
        {
            for (int i = 0; i < JbTlListStr.Count; i++)
            {
                string tn = dgv2[0, i].Value.ToString();
                if (tn.ToUpper().Contains("C"))
                {
                    int ptn = myConvertor.ToInt32(dgv2[2, i].Value);
                    if (!HdTnCMTlDic.ContainsKey(tn))
                    {
                        HdTnCMTlDic.Add(tn, ptn);
                    }
                }
            }
            if (JbTlListStr.Count > 0)
            {
                foreach (KeyValuePair<int, int> de in JbMstrSlvDic)
                {
                    string numStr = de.Key.ToString();
                    if (CurrAndLeftJbTlListStr.Contains(numStr))
                    {
                        CurrAndLeftJbTlListStr[CurrAndLeftJbTlListStr.IndexOf(numStr)] = de.Value.ToString();
                    }
                }
            }
            TradAutoRmvTlFlag = true;
            TWIGsetupAutoRmvAllNoUseTl();
            TradAutoRmvTlFlag = false;
            PktFrstTlInstalled();
            ChangeRowBackColor();
            ChangeRowBackColor2();
            TradsetupAutoAddTl();
        }
        /// <summary>
        /// Keeps a "C" or "BT" label only in its own assigned pocket, and a numbered tool only in
        /// its master's assigned pocket. Tool 30000 is always removed. Empty pockets, locked
        /// pockets and tool numbers of 0 or below are left alone.
        /// </summary>
        private void TWIGsetupAutoRmvAllNoUseTl()
        {
            int rowsLength = dgv1.RowCount;
            for (int i = 0; i < rowsLength; i++)
            {
                bool rmvNo = false;
                int pn = i + 1;
                string cellUsedContent = dgv1[1, i].Value.ToString();
                if (cellUsedContent == "")
                {
                    continue;
                }
                bool lockedTool = dgv1[2, i].Value.Equals(true);
                if (lockedTool)
                {
                    continue;
                }
                if (cellUsedContent.ToUpper().Contains("C") || cellUsedContent.ToUpper().Contains("BT"))
                {
                    if (TnPnDic.ContainsKey(cellUsedContent) && pn == TnPnDic[cellUsedContent])
                    {
                        rmvNo = false;
                    }
                    else
                    {
                        rmvNo = true;
                    }
                }
                else
                {
                    int toolNo = myConvertor.ToInt32(cellUsedContent);
                    if (toolNo > 0)
                    {
                        if (toolNo == 30000)
                        {
                            rmvNo = true;
                        }
                        else
                        {
                            Tool machTl = TWformObject.Instance.tool[toolNo - 1];
                            string masterTn = machTl.MasterTn.ToString();

                            if (TnPnDic.ContainsKey(masterTn) && pn == TnPnDic[masterTn])
                            {
                                rmvNo = false;
                            }
                            else
                            {
                                rmvNo = true;
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                // The percentage uses i before any removal, so with 24 rows the last pocket shows
                // 95%.
                progressBar1.Value = (int)((decimal)i / (decimal)rowsLength * 100);
                if (rmvNo)
                {
                    dgv1.CurrentCell = dgv1[1, i];
                    ChangeRowBackColor();
                    dgv1.Refresh();
                    Thread.Sleep(delayTime);
                    TWIGsetupRmvAllNoUseTlFn(i);
                }                
            }
        }
        /// <summary>
        /// Removes one pocket's tool in pocket mode. A job tool goes back to the front of
        /// JbTlListStr and its status becomes OK. dgv2 is rebuilt and the required count rises by
        /// one. The pocket is cleared and the empty count rises by one. The history tag records
        /// whether it was a job tool.
        /// </summary>
        private void TWIGsetupRmvAllNoUseTlFn(int row)
        {
            int toolNo = 0;
            string chkTn = dgv1[1, row].Value.ToString();
            if (chkTn.ToUpper().Contains("C") || chkTn.ToUpper().StartsWith("BT"))
            {
                toolNo = myConvertor.ToInt32(dgv1[5, row].Value);
            }
            else
            {
                toolNo = myConvertor.ToInt32(chkTn);
            }
            int pn = myConvertor.ToInt32(dgv1[0, row].Value);
            if (toolNo == 30000)
            {
                for (int i = 0; i < NSTList.Count; i++)
                {
                    if (pn == NSTList[i].Pn)
                    {
                        HandRmvPcktTlPListFn(pn, toolNo, NSTList[i].OffsetLocation);
                    }
                }
            }
            else
            {
                HandRmvPcktTlPListFn(pn, toolNo, TWformObject.Instance.tool[toolNo - 1].OffsetLocation);
            }
            if (dgv1[3, row].Value.Equals(true))
            {
                // chkTn is the label as shown, so a common tool returns to the list as its "C"
                // label.
                JbTlListStr.Insert(0, chkTn);
                dgv1[3, row].Value = false;
                TWformObject.Instance.tool[toolNo - 1].UseStatus = TWToolStatus.OK;
                ClearToolDataGridView();
                if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                {
                    TradSetupInputNeedTl();
                }
                else
                {
                    InputNeededTool();
                }
                AddRmvAutoEventList.Add(RmvJobTool);
                RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
                RequiredPktAddMinus("+");
                RequiredPocketCount.Text = RqdPcktValue.ToString();
            }
            else
            {
                AddRmvAutoEventList.Add(RmvNoneJobTool);
            }
            ClearMachTableRow(row);
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);
            EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
            EmptyPktAddMinus("+");
            EmptyPocketCount.Text = EmptPcktValue.ToString();
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
            // Bulk runs suppress reselection, and the caller does it once at the end.
            if (!TradAutoRmvTlFlag)
            {
                PktFrstTlInstalled();
            }
            ChangeRowBackColor();
            ChangeRowBackColor2();
        }

        /// <summary>
        /// Automatic setup. A first Tradition setup is refused because no pocket assignments exist
        /// yet. SAM needs at least one tool to install. Other modes go to TradsetupAutoSetup. The
        /// working counters are loaded from the labels first and written back after the run.
        /// </summary>
        private void AutoSetupClickFn()
        {
            if (FirstTradSetup)
            {
                MsgLab.Text = "You have to manually setup when it's the first time to setup the job by \"Tradidional\" method!";
                return;
            }
            if (JobSelect.JbSetup == "SAM")
            {
                if (dgv1.RowCount > 0 && dgv2.RowCount > 0)
                {
                    if (JbTlListStr.Count==0)
                    {
                        MsgLab.Text = "No tool needs to be installed!";
                        return;
                    }
                    EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
                    RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
                    progressBar1.Visible = true;
                    progressBar1.Value = 0;
                    SAMAutoSetup();
                    progressBar1.Visible = false;
                    SetEmpPockCount(EmptPcktValue.ToString());
                    SetReqPockCount(RqdPcktValue.ToString());
                    ChangeRowBackColor();
                    ChangeRowBackColor2();
                }
            }
            else
            {
                EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
                RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
                progressBar1.Visible = true;
                progressBar1.Value = 0;
                TradsetupAutoSetup();
                progressBar1.Visible = false;
                SetEmpPockCount(EmptPcktValue.ToString());
                SetReqPockCount(RqdPcktValue.ToString());
                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Collects every listed tool whose diameter is at least machine.PktSpace. "C" rows are
        /// checked through the common tool and others through GetTnInSelTlDgv. Hits are joined with
        /// ';', for example "C2;15".
        /// </summary>
        private bool IsOversizeTl(out string msg)
        {
            bool found = false;
            msg = "";
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                string tnGroup = dgv2[0, i].Value.ToString();
                if (tnGroup.ToUpper().Contains("C"))
                {
                    int tn = myConvertor.ToInt32(tnGroup.Substring(1));
                    if (TWformObject.Instance.comTool[tn - 1].Dia >= machine.PktSpace)
                    {
                        if (msg == "")
                        {
                            msg = tnGroup;
                        }
                        else
                        {
                            msg = msg + ';' + tnGroup;
                        }
                        found = true;
                    }
                }
                else if (tnGroup != "")
                {
                    int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, i);
                    if (tn > 0 && TWformObject.Instance.tool[tn - 1].Dia >= machine.PktSpace)
                    {
                        if (msg == "")
                        {
                            msg = tn.ToString();
                        }
                        else
                        {
                            msg = msg + ';' + tn.ToString();
                        }
                        found = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Collects every listed tool longer than machine.MaxTlLen; a tool exactly at the limit
        /// passes. Hits are joined with ';'.
        /// </summary>
        private bool IsTooLongTl(out string msg)
        {
            bool found = false;
            msg = "";
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                string tnGroup = dgv2[0, i].Value.ToString();
                if (tnGroup != "")
                {
                    int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, i);
                    if (tn > 0 && TWformObject.Instance.tool[tn - 1].Length > machine.MaxTlLen)
                    {
                        if (msg == "")
                        {
                            msg = tn.ToString();
                        }
                        else
                        {
                            msg = msg + ';' + tn.ToString();
                        }
                        found = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Shows the hand cursor over active buttons. The undo button only gets it while there is
        /// something to undo.
        /// </summary>
        private void PktSelection_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    if (AddRmvAutoEventList.Count > 0)
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Press-and-hold scrolling. Rectangle 4 moves pockets up, 10 tools up, 12 pockets down and
        /// 18 tools down. Exactly one flag is set and timer1 starts. A press anywhere else stops
        /// the timer.
        /// </summary>
        private void PktSelection_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (RectArray[4].IsInside(cursorX, cursorY))
                {
                    MachUpBtnMsHdDn = true;
                    MachDnBtnMsHdDn = false;
                    TlUpBtnMsHdDn = false;
                    TlDnBtnMsHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    MachUpBtnMsHdDn = false;
                    MachDnBtnMsHdDn = false;
                    TlUpBtnMsHdDn = true;
                    TlDnBtnMsHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                    MachUpBtnMsHdDn = false;
                    MachDnBtnMsHdDn = true;
                    TlUpBtnMsHdDn = false;
                    TlDnBtnMsHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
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
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Any release stops the timer, and the flag of the button under the cursor is cleared.
        /// </summary>
        private void PktSelection_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                if (RectArray[4].IsInside(cursorX, cursorY))
                {
                    MachUpBtnMsHdDn = false;
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    TlUpBtnMsHdDn = false;
                }
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                    MachDnBtnMsHdDn = false;
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    TlDnBtnMsHdDn = false;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Lets MachineTalbeRowColor repaint the old and current pocket rows and the description
        /// box. The row it reports becomes OldCurrentRow, which AddTool and UpMachine treat as the
        /// selected pocket.
        /// </summary>
        private void ChangeRowBackColor()
        {
            MachineTalbeRowColor machineTableRowColor = new MachineTalbeRowColor(machine, OldCurrentRow, dgv1, MsgLab, TlInMachDesc, NSTList);
            machineTableRowColor.updateRowColor();
            OldCurrentRow = machineTableRowColor.GetOldCurrentRow();
        }

        /// <summary>
        /// Moves the khaki highlight in columns 0, 1 and 3 from OldCurrentRow2 to the current dgv2
        /// row, then refreshes the tool description box on every call, whether or not the row
        /// changed.
        /// </summary>
        private void ChangeRowBackColor2()
        {
            if (dgv2.RowCount > 0)
            {
                Int32 currRow2 = dgv2.CurrentCell.RowIndex;
                if (OldCurrentRow2 != currRow2)
                {
                    dgv2[0, OldCurrentRow2].Style.BackColor = System.Drawing.Color.White;
                    dgv2[1, OldCurrentRow2].Style.BackColor = System.Drawing.Color.White;
                    dgv2[3, OldCurrentRow2].Style.BackColor = System.Drawing.Color.White;
                    dgv2[0, currRow2].Style.BackColor = System.Drawing.Color.Khaki;
                    dgv2[1, currRow2].Style.BackColor = System.Drawing.Color.Khaki;
                    dgv2[3, currRow2].Style.BackColor = System.Drawing.Color.Khaki;
                    OldCurrentRow2 = currRow2;
                }
                myFunctionModel.TlDescription(dgv2, TlSelDesc, 2, currRow2);
            }
        }

        /// <summary>
        /// Moves the pocket selection one row up from OldCurrentRow. At the top row the hold flag
        /// is cleared so the timer stops moving it. SynDgv2Fn keeps dgv2 aligned in pocket mode.
        /// </summary>
        private void UpMachine()
        {
            if (dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                Int32 indexOfItemUnderMouseToDrag = dgv1.CurrentRow.Index;
                if (indexOfItemUnderMouseToDrag >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, (indexOfItemUnderMouseToDrag - 1)];
                }
                else
                {
                    MachUpBtnMsHdDn = false;
                }
                SynDgv2Fn();
            }
        }

        /// <summary>
        /// Moves the pocket selection one row down. At the last row the hold flag is cleared.
        /// </summary>
        private void DownMachine()
        {
            if (dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                Int32 indexOfItemUnderMouseToDrag = dgv1.CurrentRow.Index;
                if (dgv1.RowCount > (indexOfItemUnderMouseToDrag + 1))
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, (indexOfItemUnderMouseToDrag + 1)];
                }
                else
                {
                    MachDnBtnMsHdDn = false;
                }
                SynDgv2Fn();
            }
        }

        /// <summary>
        /// Moves the tool selection one row up from dgv2's current row, then lets SynDgv1Fn align
        /// the pocket grid.
        /// </summary>
        private void UpTool()
        {
            if (dgv2.RowCount > 0)
            {
                Int32 indexOfItemUnderMouseToDrag = dgv2.CurrentRow.Index;
                if (indexOfItemUnderMouseToDrag >= 1)
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, (indexOfItemUnderMouseToDrag - 1)];
                }
                else
                {
                    MachUpBtnMsHdDn = false;
                }
                SynDgv1Fn();
            }
        }

        /// <summary>
        /// Moves the tool selection one row down, then aligns the pocket grid.
        /// </summary>
        private void DownTool()
        {
            if (dgv2.RowCount > 0)
            {
                Int32 indexOfItemUnderMouseToDrag = dgv2.CurrentRow.Index;
                if (dgv2.RowCount > (indexOfItemUnderMouseToDrag + 1))
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, (indexOfItemUnderMouseToDrag + 1)];
                }
                else
                {
                    MachDnBtnMsHdDn = false;
                }
                SynDgv1Fn();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick comes after the designer's default interval of 100 ms, and every
                // later one after 50 ms. Holding a button therefore moves about 20 rows per
                // second.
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
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Installs the selected dgv2 tool into the selected pocket. The tool row must be filled
        /// and its status OK, and the pocket must be empty and unlocked. Pocket mode asks before
        /// using a pocket other than the tool's assigned one, and a crash check follows. On success
        /// the grid, history and counters are updated and dgv2 is rebuilt.
        /// </summary>
        private void AddTool()
        {
            string tStrInTrayStatUsed = string.Empty;
            int machTn = 0;
            if (dgv1.RowCount > 0 && dgv2.RowCount > 0)
            {
                if (dgv2[0, OldCurrentRow2].Value.ToString() == string.Empty)
                {
                    return;
                }
                else
                {
                    machTn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);
                    if (machTn > 0)
                    {
                        tStrInTrayStatUsed = TWformObject.Instance.tool[machTn - 1].UseStatus;
                    }
                }
                if (!tStrInTrayStatUsed.Equals(TWToolStatus.OK))
                {
                    MsgLab.Text = "The tool is not \"OK\" status!";
                }
                else
                {
                    if (dgv1[1, OldCurrentRow].Value.ToString() != string.Empty)
                    {
                        MsgLab.Text = "Machine pocket is not empty!";
                    }
                    else
                    {
                        if (myConvertor.ToBool(dgv1[2, OldCurrentRow].Value))
                        {   // Locked
                            MsgLab.Text = "Machine pocket is fixed!";
                        }
                        else
                        {
                            // In pocket mode dgv2 row k belongs to pocket k + 1. Example: tool row
                            // 4 into pocket row 6 asks about moving from pocket 5 to pocket 7, and
                            // No sets Stop.
                            if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                            {
                                if (OldCurrentRow != OldCurrentRow2)
                                {
                                    int tpn = OldCurrentRow2 + 1;
                                    int fpn = OldCurrentRow + 1;
                                    DialogResult FormResult = YesNoSmalFrm.Show("SinglepktlocChg", tpn.ToString(), fpn.ToString());
                                    if (FormResult == DialogResult.No)
                                    {
                                        this.Stop = true;
                                        return;
                                    }
                                }
                            }
                            string Msg;
                            if (myStaticVar.AdvancedVer && ! machine.RandomAcc && IsAddOneTlCrash(out Msg, OldCurrentRow, myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2)) && !TlCrashWarnFrm.Show("TlCrash", Msg))
                            {
                                this.Stop = true;
                                return;
                            }
                            string tStr = dgv2[0, OldCurrentRow2].Value.ToString();
                            Tool machTool = TWformObject.Instance.tool[machTn - 1];
                            // When offsets are not kept in the machine, a tool with no wear
                            // offsets gets zeroed transfer values. A non-zero wear length always
                            // triggers the warning form, and a non-zero wear diameter triggers it
                            // only when DiaRadUploading is not 0.
                            if (!machine.OffsetInMachine)
                            {
                                if ((machTool.WearOSDia == 0 & machTool.WearOSLen == 0))
                                {
                                    machTool.WearOS007Dia = 0;
                                    machTool.WearOS007Len = 0;
                                }
                                else if (DiaRadUploading == 0)
                                {
                                    if (machTool.WearOSLen != 0)
                                    {
                                        machTool.ShowWOSWarnFrm();
                                    }
                                }
                                else
                                {
                                    machTool.ShowWOSWarnFrm();
                                }
                            }
                            dgv1[1, OldCurrentRow].Value = tStr;
                            dgv1[5, OldCurrentRow].Value = dgv2[2, OldCurrentRow2].Value;
                            dgv1[3, OldCurrentRow].Value = true;
                            dgv1[6, OldCurrentRow].Value = machTool.Picture;
                            ChangeRowColor.SetBackColor(dgv1, 1, OldCurrentRow, MyColor.CurrJbTlBkColor);
                            dgv1.CurrentCell.Style.SelectionBackColor = MyColor.CurrJbTlSelectionColor;
                            dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                            // A common tool's label is mapped to the holder actually installed,
                            // for code generation.
                            if (tStr.ToUpper().Contains("C") && (!HdTnCMTlDic.ContainsKey(tStr)))
                            {
                                HdTnCMTlDic.Add(tStr, machTn);
                            }
                            JbTlListStr.Remove(tStr);
                            HandAddPcktTlPListFn(myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value), machTn, TWformObject.Instance.tool[machTn - 1].OffsetLocation);
                            AddRmvAutoEventList.Add(Add);

                            EmptPcktValue = System.Convert.ToInt32(EmptyPocketCount.Text);
                            RqdPcktValue = System.Convert.ToInt32(RequiredPocketCount.Text);
                            EmptyPktAddMinus("-");
                            RequiredPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            RequiredPocketCount.Text = RqdPcktValue.ToString();
                            // dgv2 is rebuilt from the shortened JbTlListStr, so the installed
                            // tool disappears from it.
                            ClearToolDataGridView();
                            if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                            {
                                TradSetupInputNeedTl();
                            }
                            else
                            {
                                InputNeededTool();
                            }

                            if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                            {
                                PktFrstTlInstalled();
                            }
                            ChangeRowBackColor();
                            ChangeRowBackColor2();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the new tool against both ring neighbours of the target pocket. Row 0's previous
        /// neighbour is the last pocket and the last pocket's next neighbour is row 0. Example with
        /// 24 pockets and row 0: pockets 24 and 2 are checked, and if both collide the message is
        /// "1 and 24; 1 and 2".
        /// </summary>
        private bool IsAddOneTlCrash(out string msg, int machRow, int tn2)
        {
            msg = "";
            int prePktIndex;
            if (machRow == 0)
            {
                prePktIndex = machine.Pocket - 1;
            }
            else
            {
                prePktIndex = machRow - 1;
            }
            int aftPktIndex;
            if (machRow == machine.Pocket - 1)
            {
                aftPktIndex = 0;
            }
            else
            {
                aftPktIndex = machRow + 1;
            }
            int prePkt = prePktIndex + 1;
            int aftPkt = aftPktIndex + 1;
            bool crashPrePktTl = ChkCrashFn(prePktIndex, tn2);
            bool crashAftPktTl = ChkCrashFn(aftPktIndex, tn2);
            string pn = System.Convert.ToString(machRow + 1);
            if (crashPrePktTl)
            {
                if (crashAftPktTl)
                {
                    msg = pn + " and " + prePkt + "; " + pn + " and " + aftPkt;
                    return true;
                }
            }
            if (crashPrePktTl)
            {
                msg = pn + " and " + prePkt;
                return true;
            }
            if (crashAftPktTl)
            {
                msg = pn + " and " + aftPkt;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collision rule: a collision is reported when PktSpace - d1/2 - d2/2 - clearance &lt;= 0.
        /// Example: space 100, neighbour 80, new tool 30, clearance 5 gives 40, so no collision. A
        /// new tool of 110 gives 0, which counts as a collision. An empty neighbour or a tool
        /// number of 0 or below never collides.
        /// </summary>
        private bool ChkCrashFn(int row, int tn2)
        {
            decimal currTlDia = 0m;
            if (tn2 > 0)
            {
                currTlDia = TWformObject.Instance.tool[tn2 - 1].Dia;
            }
            decimal pktSpace = machine.PktSpace;
            if (dgv1[1, row].Value.ToString() != "")
            {
                int tn = myFunctionModel.GetTnInMachPkt(dgv1, row);
                int pn = row + 1;
                decimal tn1Dia = 0m;
                if (tn > 0)
                {
                    if (tn == 30000)
                    {
                        // Tool 30000 has no tool-table entry, so its diameter comes from the
                        // NSTList entry for that pocket.
                        for (int i = 0; i < NSTList.Count; i++)
                        {
                            if (NSTList[i].Pn == pn)
                            {
                                tn1Dia = NSTList[i].Dia;
                            }
                        }
                    }
                    else
                    {
                        tn1Dia = TWformObject.Instance.tool[tn - 1].Dia;
                    }
                    if ((pktSpace - (tn1Dia * 0.5m) - (currTlDia * 0.5m) - ClearanceVal) <= 0)
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// SAM removal of one pocket's tool. It matches TradsetupRmvTlFn except that dgv2 is
        /// rebuilt in list order and empty pockets are not screened out first.
        /// </summary>
        private void RmvTlFn(int row)
        {
            int toolNo=0;
            dgv1.CurrentCell = dgv1[1, row];
            string tnStr = dgv1[1, row].Value.ToString();
            if (tnStr.ToUpper().Contains("C")||tnStr.ToUpper().StartsWith("BT"))
            {
                toolNo=myConvertor.ToInt32(dgv1[5,row].Value);
            }
            else
            {
                toolNo= myConvertor.ToInt32(tnStr);
            }
            int pn = myConvertor.ToInt32(dgv1[0, row].Value);
            if (toolNo == 30000)
            {
                for (int i = 0; i < NSTList.Count; i++)
                {
                    if (pn == NSTList[i].Pn)
                    {
                        HandRmvPcktTlPListFn(pn, toolNo, NSTList[i].OffsetLocation);
                    }
                }
            }
            else
            {
                HandRmvPcktTlPListFn(pn, toolNo, TWformObject.Instance.tool[toolNo - 1].OffsetLocation);
            }
            if (dgv1[3, row].Value.Equals(true))
            {
                JbTlListStr.Insert(0, tnStr);
                dgv1[3, row].Value = false;
                TWformObject.Instance.tool[toolNo - 1].UseStatus = TWToolStatus.OK;
                ClearToolDataGridView();
                InputNeededTool();
                AddRmvAutoEventList.Add(RmvJobTool);
                RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
                RequiredPktAddMinus("+");
                RequiredPocketCount.Text = RqdPcktValue.ToString();
            }
            else
            {
                AddRmvAutoEventList.Add(RmvNoneJobTool);
            }
            ClearMachTableRow(row);
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);
            EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
            EmptyPktAddMinus("+");
            EmptyPocketCount.Text = EmptPcktValue.ToString();
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
            ChangeRowBackColor();
            ChangeRowBackColor2();
        }

        /// <summary>
        /// Clears the label, the physical tool number and the picture. The locked and job-use flags
        /// stay, so callers reset column 3 themselves.
        /// </summary>
        private void ClearMachTableRow(int row)
        {
            dgv1[1, row].Value = string.Empty;
            dgv1[5, row].Value = string.Empty;
            dgv1[6, row].Value = null;
        }

        /// <summary>
        /// Pocket-aware removal of one pocket's tool. An empty pocket is ignored. Otherwise it
        /// follows RmvTlFn, rebuilding dgv2 in the way the current mode needs and reselecting the
        /// first needed row unless a bulk removal is running.
        /// </summary>
        private void TradsetupRmvTlFn(int row)
        {
            int toolNo = 0;
            string tnStr = dgv1[1, row].Value.ToString();
            if (tnStr == "")
            {
                return;
            }
            else if (tnStr.ToUpper().Contains("C") || tnStr.ToUpper().StartsWith("BT"))
            {
                toolNo = myConvertor.ToInt32(dgv1[5, row].Value);
            }
            else
            {
                toolNo = myConvertor.ToInt32(tnStr);
            }
            int pn = myConvertor.ToInt32(dgv1[0, row].Value);
            if (toolNo == 30000)
            {
                for (int i = 0; i < NSTList.Count; i++)
                {
                    if (pn == NSTList[i].Pn)
                    {
                        HandRmvPcktTlPListFn(pn, toolNo, NSTList[i].OffsetLocation);
                    }
                }
            }
            else
            {
                HandRmvPcktTlPListFn(pn, toolNo, TWformObject.Instance.tool[toolNo - 1].OffsetLocation);
            }
            if (dgv1[3, row].Value.Equals(true))
            {
                JbTlListStr.Insert(0,tnStr);
                dgv1[3, row].Value = false;
                TWformObject.Instance.tool[toolNo - 1].UseStatus = TWToolStatus.OK;
                ClearToolDataGridView();
                if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                {
                    TradSetupInputNeedTl();
                }
                else
                {
                    InputNeededTool();
                }
                AddRmvAutoEventList.Add(RmvJobTool);
                RqdPcktValue = myConvertor.ToInt32(RequiredPocketCount.Text);
                RequiredPktAddMinus("+");
                RequiredPocketCount.Text = RqdPcktValue.ToString();
            }
            else
            {
                AddRmvAutoEventList.Add(RmvNoneJobTool);
            }
            ClearMachTableRow(row);
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);
            EmptPcktValue = myConvertor.ToInt32(EmptyPocketCount.Text);
            EmptyPktAddMinus("+");
            EmptyPocketCount.Text = EmptPcktValue.ToString();
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
            if (!TradAutoRmvTlFlag)
            {
                PktFrstTlInstalled();
            }
            ChangeRowBackColor();
            ChangeRowBackColor2();
        }

        /// <summary>
        /// Removes every pocket whose pocket-number cell carries the removal colour, so one click
        /// can empty several pockets. If none is marked, the operator is told how to mark one.
        /// </summary>
        private void ManualRemoveTool()
        {
            bool rmved = false;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (dgv1[0, i].Style.SelectionBackColor == MyColor.TlRmvdBkColor)
                {
                    dgv1.CurrentCell = dgv1[1, i];
                    if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                    {
                        TradsetupRmvTlFn(i);
                    }
                    else
                    {
                        RmvTlFn(i);
                    }
                    rmved = true;
                }
            }
            if (!rmved)
            {
                MsgLab.Text = "To remove a tool, click corresponding 'Pocket No' column first. Otherwise, check if this tool is fixed or locked!";
            }
        }

        /// <summary>
        /// Counts pockets that are both empty and unlocked into EmptyPocketCount; a locked empty
        /// pocket is not available. Occupied pockets are collected into InMachPktTlPrList, with
        /// offsets from NSTList for tool 30000 and from the tool table otherwise.
        /// </summary>
        private void PocketCal()
        {
            int count = 0;
            InMachPktTlPrList.Clear();
            for (int i = 0; i < MachAllPckt; i++)
            {
                if (dgv1[1, i].Value.ToString().Equals(string.Empty) && dgv1[2, i].Value.Equals(false))
                {
                    int pktNo = myConvertor.ToInt32(dgv1[0, i].Value);
                    MachEmptPcktList.Add(pktNo);
                    count++;
                }
                else
                {
                    int pktNo = myConvertor.ToInt32(dgv1[0, i].Value);
                    int toolNo;
                    if (dgv1[1, i].Value.ToString().Equals(string.Empty))
                    {
                        toolNo = 0;
                    }
                    else if ((dgv1[1, i].Value.ToString().ToUpper().Contains("C")) || (dgv1[1, i].Value.ToString().ToUpper().Contains("BT")))
                    {
                        toolNo = myConvertor.ToInt32(dgv1[5, i].Value);
                    }
                    else
                    {
                        toolNo = myConvertor.ToInt32(dgv1[1, i].Value);
                    }
                    if (toolNo == 30000)
                    {
                        for (int j = 0; j < NSTList.Count; j++)
                        {
                            if (pktNo == NSTList[j].Pn)
                            {
                                InMachPktTlPairListFn(pktNo, toolNo, NSTList[j].OffsetLocation);
                            }
                        }
                    }
                    else if (toolNo > 0)
                    {
                        InMachPktTlPairListFn(pktNo, toolNo, TWformObject.Instance.tool[toolNo - 1].OffsetLocation);
                    }
                }
            }
            EmptyPocketCount.Text = count.ToString();
        }

        /// <summary>
        /// Any action other than "+" subtracts one.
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
        /// Counts the dgv2 rows that show a tool. This works in both list order and pocket order,
        /// because empty rows are skipped.
        /// </summary>
        private void RequiredPockets()
        {
            int count = 0;
            for (int i = 0; i < TlAllCount; i++)
            {
                if (!(dgv2[0, i].Value.ToString().Equals(string.Empty)))
                {
                    count++;
                }
            }
            RequiredPocketCount.Text = count.ToString();
        }

        /// <summary>
        /// Any action other than "+" subtracts one.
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
        /// List-order undo of the newest action. Add clears the pocket from the last
        /// HandAddPcktTlPList entry and returns its label to the front of JbTlListStr. The removal
        /// tags restore the tool from the last HandRmvPcktTlPList entry, and RmvJobTool also
        /// re-marks it as a job tool. Each action pushed exactly one tag and one history pair, so
        /// the tails correspond.
        /// </summary>
        private void Undo()
        {
            int count = AddRmvAutoEventList.Count;
            int i = 0;
            int pn = 0;
            int tn = 0; 
            if (count >= 1)
            {
                string lastEvent = AddRmvAutoEventList[count - 1];
                switch (lastEvent)
                {
                    case Add:
                        {
                            int hp = HandAddPcktTlPList.Count;
                            pn = HandAddPcktTlPList[hp - 1].pn - 1;
                            JbTlListStr.Insert(0, dgv1[1, pn].Value.ToString());
                            ClearMachTableRow(pn);
                            dgv1[3, pn].Value = false;
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, pn, Color.White, Color.Khaki);
                            ClearToolDataGridView();
                            InputNeededTool();
                            HandAddPcktTlPList.RemoveAt(hp - 1);
                            // The Add branch adjusts the working counters as they stand instead of
                            // rereading the labels.
                            RequiredPktAddMinus("+");
                            EmptyPktAddMinus("+");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            RequiredPocketCount.Text = RqdPcktValue.ToString();
                            dgv1.CurrentCell = dgv1[1, pn];
                            ChangeRowBackColor();
                            break;
                        }
                    case RmvJobTool:
                        {
                            int hp = HandRmvPcktTlPList.Count;
                            pn = HandRmvPcktTlPList[hp - 1].pn - 1;
                            string strTn = string.Empty;
                            tn = HandRmvPcktTlPList[hp - 1].tn;
                            strTn = tn.ToString();
                            if (tn == 30000)
                            {
                                dgv1[1, pn].Value = "NST";
                                for (i = 0; i < NSTList.Count; i++)
                                {
                                    if (NSTList[i].Pn == HandRmvPcktTlPList[hp - 1].pn)
                                    {
                                        dgv1[6, pn].Value = NSTList[i].PicID;
                                    }
                                }
                            }
                            else
                            {
                                Tool machTl = TWformObject.Instance.tool[tn - 1];
                                // Assembly types 2 and 3 are restored by assigned id with the tool
                                // number in column 5, the same display rule used when reading
                                // pockets.
                                if (machTl.TlHdAsmby == 2 || machTl.TlHdAsmby == 3)
                                {
                                    strTn = machTl.AsgndTlID;
                                    dgv1[1, pn].Value = strTn;
                                    dgv1[5, pn].Value = tn;
                                }
                                else
                                {
                                    dgv1[1, pn].Value = tn.ToString();
                                    dgv1[5, pn].Value = "";
                                }
                                dgv1[6, pn].Value = machTl.Picture;
                            }
                            dgv1[3, pn].Value = true;
                            if (pn == OldCurrentRow)
                            {
                                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, pn, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlSelectionColor);
                            }
                            else
                            {
                                ChangeRowColor.SetBackColor(dgv1, 1, pn, MyColor.CurrJbTlBkColor);
                            }
                            JbTlListStr.Remove(strTn);
                            HandRmvPcktTlPList.RemoveAt(hp - 1);
                            EmptPcktValue = System.Convert.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            RqdPcktValue = System.Convert.ToInt32(RequiredPocketCount.Text);
                            RequiredPktAddMinus("-");
                            RequiredPocketCount.Text = RqdPcktValue.ToString();
                            ClearToolDataGridView();
                            InputNeededTool();
                            dgv1.CurrentCell = dgv1[1, pn];
                            ChangeRowBackColor();
                            break;
                        }
                    case RmvNoneJobTool:
                        {
                            int hp = HandRmvPcktTlPList.Count;
                            tn = HandRmvPcktTlPList[hp - 1].tn;
                            pn = HandRmvPcktTlPList[hp - 1].pn - 1;
                            if (tn == 30000)
                            {
                                dgv1[1, pn].Value = "NST";
                                for (i = 0; i < NSTList.Count; i++)
                                {
                                    if (NSTList[i].Pn == HandRmvPcktTlPList[hp - 1].pn)
                                    {
                                        dgv1[6, pn].Value = NSTList[i].PicID;
                                    }
                                }
                            }
                            else
                            {
                                Tool machTl = TWformObject.Instance.tool[tn - 1];
                                if (machTl.TlHdAsmby == 2 || machTl.TlHdAsmby == 3)
                                {
                                    string strTn = machTl.AsgndTlID;
                                    dgv1[1, pn].Value = strTn;
                                    dgv1[5, pn].Value = tn;
                                }
                                else
                                {
                                    dgv1[1, pn].Value = tn.ToString();
                                    dgv1[5, pn].Value = "";
                                }
                                dgv1[6, pn].Value = machTl.Picture;
                            }
                            HandRmvPcktTlPList.RemoveAt(hp - 1);
                            EmptPcktValue = System.Convert.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            dgv1.CurrentCell = dgv1[1, pn];
                            ChangeRowBackColor();
                            break;
                        }
                } 
                AddRmvAutoEventList.RemoveAt(count - 1);
                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Pocket-mode undo. It works like Undo, but a restored tool is coloured for removal again,
        /// since in this mode removals come from marked pockets. dgv2 is rebuilt in pocket order.
        /// </summary>
        private void TradsetupUndo()
        {
            int count = AddRmvAutoEventList.Count;
            int i = 0;
            int pn = 0;
            int tn = 0;
            if (count >= 1)
            {
                string lastEvent = AddRmvAutoEventList[count - 1];
                switch (lastEvent)
                {
                    case Add:
                        {
                            int hp = HandAddPcktTlPList.Count;
                            pn = HandAddPcktTlPList[hp - 1].pn - 1;
                            JbTlListStr.Insert(0, dgv1[1, pn].Value.ToString());
                            ClearMachTableRow(pn);
                            dgv1[3, pn].Value = false;
                            dgv1.CurrentCell = dgv1[1, pn];
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, pn, Color.White, Color.Khaki);
                            ClearToolDataGridView();
                            TradSetupInputNeedTl();
                            HandAddPcktTlPList.RemoveAt(hp - 1);
                            RequiredPktAddMinus("+");
                            EmptyPktAddMinus("+");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            RequiredPocketCount.Text = RqdPcktValue.ToString();
                            break;
                        }
                    case RmvJobTool:
                        {
                            int hp = HandRmvPcktTlPList.Count;
                            pn = HandRmvPcktTlPList[hp - 1].pn - 1;
                            dgv1.CurrentCell = dgv1[1, pn];
                            tn = HandRmvPcktTlPList[hp - 1].tn;
                            string strTn = tn.ToString();
                            if (tn == 30000)
                            {
                                dgv1[1, pn].Value = "NST";
                                SetRmvdColorMachPkt(pn);
                            }
                            else
                            {
                                Tool machTl = TWformObject.Instance.tool[tn - 1];
                                if (machTl.TlHdAsmby == 2 || machTl.TlHdAsmby == 3)
                                {
                                    strTn = machTl.AsgndTlID;
                                    dgv1[1, pn].Value = strTn;
                                    dgv1[5, pn].Value = tn;
                                    SetRmvdColorMachPkt(pn);
                                }
                                else
                                {
                                    dgv1[1, pn].Value = tn.ToString();
                                    dgv1[5, pn].Value = "";
                                    SetRmvdColorMachPkt(pn);
                                }
                                dgv1[6, pn].Value = machTl.Picture;
                            }
                            dgv1[3, pn].Value = true;
                            if (pn == OldCurrentRow)
                            {
                                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, pn, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlSelectionColor);
                            }
                            else
                            {
                                ChangeRowColor.SetBackColor(dgv1, 1, pn, MyColor.CurrJbTlBkColor);
                            }
                            JbTlListStr.Remove(strTn);
                            HandRmvPcktTlPList.RemoveAt(hp - 1);
                            EmptPcktValue = System.Convert.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            RqdPcktValue = System.Convert.ToInt32(RequiredPocketCount.Text);
                            RequiredPktAddMinus("-");
                            RequiredPocketCount.Text = RqdPcktValue.ToString();
                            ClearToolDataGridView();
                            TradSetupInputNeedTl();
                            break;
                        }
                    case RmvNoneJobTool:
                        {
                            int hp = HandRmvPcktTlPList.Count;
                            tn = HandRmvPcktTlPList[hp - 1].tn;
                            pn = HandRmvPcktTlPList[hp - 1].pn - 1;
                            dgv1.CurrentCell = dgv1[1, pn];
                            string strTn = tn.ToString();
                            if (tn == 30000)
                            {
                                dgv1[1, pn].Value = "NST";
                                SetRmvdColorMachPkt(pn);
                            }
                            else
                            {
                                Tool machTl = TWformObject.Instance.tool[tn - 1];
                                if (machTl.TlHdAsmby == 2 || machTl.TlHdAsmby == 3)
                                {
                                    strTn = machTl.AsgndTlID;
                                    dgv1[1, pn].Value = strTn;
                                    dgv1[5, pn].Value = tn;
                                    SetRmvdColorMachPkt(pn);
                                }
                                else
                                {
                                    dgv1[1, pn].Value = tn.ToString();
                                    dgv1[5, pn].Value = "";
                                    SetRmvdColorMachPkt(pn);
                                }
                                dgv1[6, pn].Value = machTl.Picture;
                            }
                            HandRmvPcktTlPList.RemoveAt(hp - 1);
                            EmptPcktValue = System.Convert.ToInt32(EmptyPocketCount.Text);
                            EmptyPktAddMinus("-");
                            EmptyPocketCount.Text = EmptPcktValue.ToString();
                            break;
                        }
                }
                AddRmvAutoEventList.RemoveAt(count - 1);
                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Clears the message and syncs the grids. A click on a picture cell opens the matching
        /// editor: the NST editor for tool 30000, and otherwise the tool editor in one mode for
        /// statuses containing "M" and another for OK. The row is recoloured afterwards unless the
        /// editor asked to exit.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                SynDgv2Fn();
                if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.Columns[TlImage.Name].Index)
                {
                    int tn = myFunctionModel.GetTnInMachPkt(dgv1, e.RowIndex);
                    if (tn == 30000)
                    {
                        NonSysTool nst = getNSTFromMachTableList(e.RowIndex);
                        EditNonSysTlFrm editNSTlFrm = new EditNonSysTlFrm(JobSelect.MachNo, nst, NSTList, "TTEdtNSTInMach");
                        ShowDialogForm(editNSTlFrm);
                        if (!Exit)
                        {
                            ChangeRowBackColor();
                        }
                    }
                    else if (tn > 0)
                    {
                        string strInTray = TWformObject.Instance.tool[tn - 1].UseStatus;

                        if(strInTray.Contains("M"))
                        {
                            myFunctionModel.ToEditTlData(JobSelect.MachNo, tn, "SAMEdtTlInMach", this);
                        }
                        else if (strInTray.Equals(TWToolStatus.OK))
                        {
                            myFunctionModel.ToEditTlData(JobSelect.MachNo, tn, "TTEdtTlSelect", this);
                        }                       
                        ChangeRowBackColor();
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Wired to both KeyDown and KeyUp, so keyboard navigation resyncs once the selection has
        /// moved.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();
                SynDgv2Fn();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }
        /// <summary>
        /// In pocket mode the pocket grid follows the tool grid's row. Otherwise only the tool
        /// highlight is refreshed.
        /// </summary>
        private void SynDgv1Fn()    
        {
            if (!FirstTradSetup && JobSelect.JbSetup == "Tradition"|| JobSelect.JbSetup =="TWIG")
            {
                ChangeRowBackColor2();
                dgv1.CurrentCell = dgv1[1, dgv2.CurrentRow.Index];
                ChangeRowBackColor();
            }
            else
            {
                ChangeRowBackColor2();
            }
        }
        /// <summary>
        /// Mirror of SynDgv1Fn: in pocket mode the tool grid follows the pocket grid's row.
        /// </summary>
        private void SynDgv2Fn()   
        {
            if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
            {
                ChangeRowBackColor();
                dgv2.CurrentCell = dgv2[1, dgv1.CurrentRow.Index];
                ChangeRowBackColor2();
            }
            else
            {
                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Handles a click on a listed tool. The picture cell of a NoHolder row assigns a holder to
        /// its common tool. The picture cell of any other row edits the tool or explains its
        /// status. A click elsewhere only explains a blocked status. The not-all-OK picture is
        /// refreshed after picture clicks.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                SynDgv1Fn();
                if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0) && (dgv2[0, e.RowIndex].Value.ToString() != ""))
                {
                    int machTn = myFunctionModel.GetTnInSelTlDgv(dgv2, e.RowIndex);
                    if (e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index)
                    {
                        if (dgv2[1, e.RowIndex].Value.ToString() == NoHolder)
                        {
                            // Only "C" rows can show NoHolder, so dropping the first character
                            // leaves the common tool number.
                            int tn = myConvertor.ToInt32(dgv2[0, e.RowIndex].Value.ToString().Substring(1));
                            if (TWformObject.Instance.comTool[tn - 1].UseStatus == TWToolStatus.OK)
                            {
                                TlData rTlData = new TlData(machine.MachNo, tn, true);
                                this.Hide();
                                rTlData.ShowDialog(this);
                                if (rTlData.Exit)
                                {
                                    rTlData.Dispose();
                                    this.ExitFn();
                                    return;
                                }
                                rTlData.Dispose();
                                this.Show();
                                // The dialog returns the chosen holder through the static
                                // TlData.AssgndHdNo, which is reset to 0 once it has been used.
                                machTn = TlData.AssgndHdNo;
                                if (machTn > 0)
                                {
                                    dgv2[2, e.RowIndex].Value = machTn;
                                    string useStatus = TWformObject.Instance.tool[machTn - 1].UseStatus;
                                    if (useStatus == TWToolStatus.OK)
                                    {
                                        Setdgv2Col2ValColor(machTn, e.RowIndex, Color.Black, TWformObject.Instance.tool[machTn - 1].UseStatus, TWformObject.Instance.tool[machTn - 1].Picture);
                                    }
                                    else if (useStatus == TWToolStatus.NoData)
                                    {
                                        Setdgv2Col2ValColor(machTn, e.RowIndex, Color.Red, useStatus, TWformObject.Instance.tool[machTn - 1].Picture);
                                    }
                                    ChangeRowBackColor2();
                                    TlData.AssgndHdNo = 0;
                                }
                            }
                            else
                            {
                                MsgLab.Text = "The Common tool C" + tn + " is NOT \"OK\" status yet! Please go to Common Tool Wall to make it ready first!";
                            }
                        }
                        else
                        {
                            if (machTn <= 0)
                            {
                                return;
                            }
                            Tool machTl = TWformObject.Instance.tool[machTn-1];
                            string strInTray = machTl.UseStatus;
                            // Only OK and No Data tools can be edited from here. In Tray gives a
                            // message, blocked statuses show master and alias statuses, and
                            // statuses containing "M" offer a transfer from the other machine.
                            if (strInTray == TWToolStatus.OK || strInTray == TWToolStatus.NoData)
                            {
                                myFunctionModel.ToEditTlData(JobSelect.MachNo, machTn, "TTEdtTlSelect", this);
                                string useStatus = TWformObject.Instance.tool[machTn - 1].UseStatus;
                                if (useStatus == TWToolStatus.OK)
                                {
                                    Setdgv2Col2ValColor(e.RowIndex, Color.Black, TWformObject.Instance.tool[machTn - 1].UseStatus, TWformObject.Instance.tool[machTn - 1].Picture);
                                }
                                else
                                {
                                    Setdgv2Col2ValColor(e.RowIndex, Color.Red, useStatus, TWformObject.Instance.tool[machTn - 1].Picture);
                                }
                                ChangeRowBackColor2();
                            }
                            else if (strInTray == TWToolStatus.InTray)
                            {
                                MsgLab.Text = "The tool is 'In Tray'!";
                            }
                            else if (myFunctionModel.ChkTlStatusBlocked(strInTray))
                            {
                                if (machTl.TlHdAsmby == 0)
                                {
                                    if (machTl.Alias == "Master")
                                    {
                                        MsgLab.Text = GetMasterAliasStatusInfo(machTl);
                                    }
                                    else
                                    {
                                        MsgLab.Text = GetMasterAliasStatusInfo(TWformObject.Instance.tool[machTl.MasterTn - 1]);
                                    }
                                }
                            }
                            else if (strInTray.Contains("M"))
                            {
                                TlInOtherMach();
                            }
                        }
                        if (!ChkAllTlOK())
                        {
                            NotAllTlOKpic.Visible = true;
                        }
                        else
                        {
                            NotAllTlOKpic.Visible = false;
                        }
                    }
                    else if (dgv2[1, e.RowIndex].Value.ToString() != NoHolder)
                    {
                        if (machTn > 0)
                        {
                            Tool machTl = TWformObject.Instance.tool[machTn - 1];
                            string strInTray = machTl.UseStatus;
                            if (myFunctionModel.ChkTlStatusBlocked(strInTray))
                            {
                                if (machTl.TlHdAsmby == 0)
                                {
                                    if (machTl.Alias == "Master")
                                    {
                                        MsgLab.Text = GetMasterAliasStatusInfo(machTl);
                                    }
                                    else
                                    {
                                        MsgLab.Text = GetMasterAliasStatusInfo(TWformObject.Instance.tool[machTl.MasterTn - 1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Wired to both KeyDown and KeyUp, like dgv1_KeyDown.
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SynDgv1Fn();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Frees pockets by removing tools when empty pockets are short. With multi-setup on, only
        /// step 1 runs, protecting current and remaining job tools. Otherwise step 2 follows,
        /// protecting only current job tools, for the shortfall. Example: 3 needed and step 1 frees
        /// 1, so step 2 is asked for 2. Installing starts only if enough were removed.
        /// </summary>
        private void SetupStep1N2(int TlNeededCount)
        {
            int tlRmvNo;
            if (machine.MultiSetupOn)
            {
                //AutoSetup step 1
                tlRmvNo = AutoRmvTlStep(TlNeededCount, CurrAndLeftJbTlListStr, 1);
                if (tlRmvNo >= TlNeededCount) //step 1 Successfull
                {
                    AutoAddToolToPocket();
                    return;
                }
                MsgLab.Text = "No enough tools to be removed!";
                return;
            }
            tlRmvNo = AutoRmvTlStep(TlNeededCount, CurrAndLeftJbTlListStr, 1);
            if (tlRmvNo < TlNeededCount)// Fail remove tool step 1
            {
                TlNeededCount = TlNeededCount - tlRmvNo;
                if (AutoRmvTlStep(TlNeededCount, CurrJbTlListStr, 2) >= TlNeededCount) //AutoSetup step 2
                {
                    AutoAddToolToPocket();
                    return;
                }
                MsgLab.Text = "No enough tools to be removed!";
                return; //Fail remove tool step2
            }
            AutoAddToolToPocket();
        }

        /// <summary>
        /// Returns false at the first listed row with a red status and moves the selection there;
        /// in pocket mode dgv1 moves too. Returns true when every listed status is black.
        /// </summary>
        private bool ChkAllTlOK()
        {
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                if (dgv2[0, i].Value.ToString() != "" && dgv2[1, i].Style.ForeColor == Color.Red)
                {
                    if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                    {
                        ChangeRowBackColor2();
                        dgv1.CurrentCell = dgv1[1, i];
                        ChangeRowBackColor();
                    }
                    else
                    {
                        ChangeRowBackColor2();
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Doubles single quotes for the string literals in SaveShortOfTl, so "a'b" becomes "a''b".
        /// Null becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// For each listed tool whose status starts with "M", adds one record per tool, machine,
        /// job folder and day unless one already exists. Common labels are stored as they are, and
        /// numbered tools get the machine tool type as prefix. The date text comes from
        /// ToShortDateString, so it follows the thread's culture.
        /// </summary>
        private void SaveShortOfTl()
        {
            for (int i = 0; i < dgv2.RowCount; i++)
            {
                if (dgv2[1, i].Value != null && dgv2[1, i].Value.ToString().StartsWith("M"))
                {
                    string tlNoG = dgv2[0, i].Value.ToString().ToUpper();
                    string tlNoGrp;
                    if (tlNoG.StartsWith("C"))
                    {
                        tlNoGrp = tlNoG;
                    }
                    else
                    {
                        tlNoGrp = myStaticVar.MachTlTypeChosen + tlNoG;
                    }
                    DateTime dtNow = DateTime.Now;
                    #region "Check the records are created for the day, if not, create."
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT * FROM [dbo].[").Append("ShortOfTl").AppendLine("]");
                    sb.Append("WHERE [ToolID] = '").Append(SqlText(tlNoGrp)).Append("' AND [CNCID] = '").Append(SqlText(machine.CNCID)).Append("' AND [JobFolder] = '").Append(SqlText(JobSelect.JobFolderName)).Append("' AND [Date] = '").Append(dtNow.ToShortDateString()).Append("'");
                    if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                    {
                        sb.Remove(0, sb.Length);
                        sb.Append("INSERT INTO [dbo].[").Append("ShortOfTl").Append("] ([ToolID],[CNCID],[JobFolder],[Date] ) ").Append(" VALUES ('").Append(SqlText(tlNoGrp)).Append("', '").Append(SqlText(machine.CNCID)).Append("','").Append(SqlText(JobSelect.JobFolderName)).Append("','").Append(dtNow.ToShortDateString()).Append("')");
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// SAM automatic setup. It records holders for listed "C" rows, rewrites masters to their
        /// installed slaves so that neighbour searches match, then installs directly when enough
        /// pockets are empty. Example: 2 empty and 5 required leaves 3 tools to remove first.
        /// </summary>
        private void SAMAutoSetup()
        {
            for (int i = 0; i < JbTlListStr.Count; i++)
            {
                // In list order dgv2 row i holds JbTlListStr entry i, so the rows checked are
                // exactly the tools still needed.
                string tn = dgv2[0, i].Value.ToString();
                if (tn.ToUpper().Contains("C"))
                {
                    int ptn = myConvertor.ToInt32(dgv2[2, i].Value);
                    if (!HdTnCMTlDic.ContainsKey(tn))
                    {
                        HdTnCMTlDic.Add(tn, ptn);
                    }
                }
            }
            if (JbTlListStr.Count > 0)
            {
                foreach (KeyValuePair<int, int> de in JbMstrSlvDic)
                {
                    string mstToolNo = de.Key.ToString();
                    if (CurrAndLeftJbTlListStr.Contains(mstToolNo))
                    {
                        CurrAndLeftJbTlListStr[CurrAndLeftJbTlListStr.IndexOf(mstToolNo)] = de.Value.ToString();
                    }
                } 
                int EmptPcktNo = EmptPcktValue; // get the number of empty pockets
                int RqdPcktNo = RqdPcktValue; // get the number of pockets needed
                if (EmptPcktNo >= RqdPcktNo)
                {
                    AutoAddToolToPocket();
                }
                else
                {
                    int TlNeededCount = RqdPcktNo - EmptPcktNo; // calcultate the number of tools needed to load from tray
                    // With a waiting job, step 0 first removes tools starting at pocket 1,
                    // protecting current, remaining and waiting tools. Steps 1 and 2 cover any
                    // shortfall.
                    if (machine.JobWait != "")
                    {
                        List<string> CurrLeftWaitListStr = new List<string>();
                        for (int j = 0; j < CurrAndLeftJbTlListStr.Count; j++)
                        {
                            CurrLeftWaitListStr.Add(CurrAndLeftJbTlListStr[j]);
                        }
                        for (int i = 0; i < JobInWaitTlListStr.Count; i++)
                        {
                            CurrLeftWaitListStr.Add(JobInWaitTlListStr[i]);
                        }
                        int tlCount = AutoRmvTlStep(TlNeededCount, CurrLeftWaitListStr, 0);//AutoSetup step O
                        if (tlCount < TlNeededCount)// Fail remove tool step 0
                        {
                            TlNeededCount = TlNeededCount - tlCount;
                            SetupStep1N2(TlNeededCount);
                            return;
                        }
                        AutoAddToolToPocket();// pass remove tool step 0, go to add tool step
                        return;
                    }
                    SetupStep1N2(TlNeededCount);
                }
            }
        }

        /// <summary>
        /// Pocket-mode automatic setup. It records holders, rewrites masters to slaves, empties the
        /// pockets marked for removal in ascending order with reselection suppressed, selects the
        /// first needed row once, then installs each tool into its assigned pocket.
        /// </summary>
        private void TradsetupAutoSetup()
        {
            for (int i = 0; i < JbTlListStr.Count; i++)
            {
                string tn = dgv2[0, i].Value.ToString();
                if (tn.ToUpper().Contains("C"))
                {
                    int ptn = myConvertor.ToInt32(dgv2[2, i].Value);
                    if (!HdTnCMTlDic.ContainsKey(tn))
                    {
                        HdTnCMTlDic.Add(tn, ptn);
                    }
                }
            }
            if (JbTlListStr.Count > 0)
            {
                foreach (KeyValuePair<int, int> de in JbMstrSlvDic)
                {
                    string numStr = de.Key.ToString();
                    if (CurrAndLeftJbTlListStr.Contains(numStr))
                    {
                        CurrAndLeftJbTlListStr[CurrAndLeftJbTlListStr.IndexOf(numStr)] = de.Value.ToString();
                    }
                }
            }
            TradAutoRmvTlFlag = true;
            TradsetupAutoRmvTl();
            TradAutoRmvTlFlag = false;
            PktFrstTlInstalled();
            ChangeRowBackColor();
            ChangeRowBackColor2();
            TradsetupAutoAddTl();
        }

        /// <summary>
        /// Returns the 1-based number of the first pocket marked as a job tool, or -1 if there is
        /// none. It is the fallback reference for placing a tool that has no neighbours.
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
        /// Installs the remaining job tools one at a time from the front of JbTlListStr. Each one
        /// goes into an empty, unlocked pocket near the pockets that hold its neighbours in
        /// CurrAndLeftJbTlListStr. A pocket is chosen between the neighbours where possible,
        /// otherwise by searching outward.
        /// </summary>
        private void AutoAddToolToPocket()
        {
            Int32 indxOfToolNeedLoadInMach = 1; // for update progress bar
            int jobTlCount = JbTlListStr.Count;
            // The loop exits when JbTlListStr empties. A crash refusal returns at once, and so
            // does a pass that finds no free pocket.
            while (JbTlListStr.Count > 0)
            {
                // If the tool is not in the list, IndexOf gives -1. The previous-neighbour lookup
                // then gets -2 and returns 0, and the next-neighbour lookup checks list entry 0.
                int indOfToolInMachCntlist = CurrAndLeftJbTlListStr.IndexOf(JbTlListStr[0]); // get the tool index in the machine control list
                string tn = myConvertor.ToString(JbTlListStr[0]);
                int machTn;
                if (tn.ToUpper().Contains("C"))
                {
                    // "C" labels must already have a holder in HdTnCMTlDic, which the auto setup
                    // callers fill before this runs.
                    machTn = HdTnCMTlDic[tn]; // get current used assemble TOOL hold number
                }
                else
                {
                    machTn = myConvertor.ToInt32(tn); // get the tool number
                }
                int foreintoolPktNo, aftintoolPktNo;
                int indOfPkt = 0;
                foreintoolPktNo = SearchForeAftPocket(indOfToolInMachCntlist - 1);                
                aftintoolPktNo = SearchForeAftPocket(indOfToolInMachCntlist + 1);
                // Both neighbours found. The pocket half a turn from the previous neighbour splits
                // the ring. Example with 24 pockets, previous 5 and next 9: opposite is 17, 9 lies
                // between 5 and 17, so pockets 5 to 9 are searched upward. With previous 20,
                // opposite is 32 % 24 = 8.
                if (foreintoolPktNo != 0 && aftintoolPktNo != 0)
                {
                    int oppositeSide = ((foreintoolPktNo + (MachAllPckt / 2)));
                    if (oppositeSide > MachAllPckt)
                    {
                        oppositeSide = oppositeSide % MachAllPckt;
                    }
                    if (foreintoolPktNo < oppositeSide)
                    {
                        if ((aftintoolPktNo > foreintoolPktNo) && (aftintoolPktNo < oppositeSide))
                        {
                            indOfPkt = SearchOnRightSide(foreintoolPktNo, aftintoolPktNo);
                            if (indOfPkt == 0)
                            {
                                indOfPkt = SearchEmptyPktBothSides(foreintoolPktNo);
                            }
                        }
                        else
                        {
                            indOfPkt = SearchOnLeftSide(foreintoolPktNo, aftintoolPktNo);
                            if (indOfPkt == 0)
                                indOfPkt = SearchEmptyPktBothSides(foreintoolPktNo);
                        }
                    }
                    else
                    {
                        if (aftintoolPktNo < foreintoolPktNo && aftintoolPktNo > oppositeSide)
                        {
                            indOfPkt = SearchOnLeftSide(foreintoolPktNo, aftintoolPktNo);
                            if (indOfPkt == 0)
                                indOfPkt = SearchEmptyPktBothSides(foreintoolPktNo);

                        }
                        else
                        {
                            indOfPkt = SearchOnRightSide(foreintoolPktNo, aftintoolPktNo);
                            if (indOfPkt == 0)
                                indOfPkt = SearchEmptyPktBothSides(foreintoolPktNo);

                        }
                    }
                }
                else if (foreintoolPktNo == 0 && aftintoolPktNo != 0)
                {
                    indOfPkt = SearchEmptyPktBothSides(aftintoolPktNo);
                }
                else if (foreintoolPktNo != 0 && aftintoolPktNo == 0)
                {
                    indOfPkt = SearchEmptyPktBothSides(foreintoolPktNo);
                }
                else // foreintoolPktNo == 0 && aftintoolPktNo == 0
                {
                    int refPocketNo = FindTlInMachPkt();
                    if (refPocketNo > 0)
                    {
                        indOfPkt = SearchEmptyPktBothSides(refPocketNo);
                    }
                    else
                    {
                        indOfPkt = SearchEmptyPktBothSides(0);
                    }
                }
                if (!(indOfPkt.Equals(0))) // There is an empty pocket to load the tool
                {
                    dgv1.CurrentCell = dgv1[1, indOfPkt - 1];
                    ChangeRowBackColor();
                    dgv1.Refresh();
                    Thread.Sleep(delayTime);

                    string Msg;
                    // Refusing the crash warning abandons the rest of the run. Tools already
                    // placed stay placed.
                    if (myStaticVar.AdvancedVer && !machine.RandomAcc && IsAddOneTlCrash(out Msg, indOfPkt - 1, machTn) && !TlCrashWarnFrm.Show("TlCrash", Msg))
                    {
                        return;
                    }

                    Tool machTl = TWformObject.Instance.tool[machTn - 1];
                    
                    if (!machine.OffsetInMachine)
                    {
                        if ((machTl.WearOSDia == 0 & machTl.WearOSLen == 0))
                        {
                            machTl.WearOS007Dia = 0;
                            machTl.WearOS007Len = 0;
                        }
                        else if (DiaRadUploading == 0)
                        {
                            if (machTl.WearOSLen != 0)
                            {
                                machTl.ShowWOSWarnFrm();
                            }
                        }
                        else
                        {
                            machTl.ShowWOSWarnFrm();
                        }
                    }
                    if (machTl.TlHdAsmby == 2 || machTl.TlHdAsmby == 3) // The tool is a component of a common tool assembly
                    {
                        dgv1[1, indOfPkt - 1].Value = machTl.AsgndTlID;
                        dgv1[5, indOfPkt - 1].Value = machTn;
                        
                    }
                    else
                    {
                        dgv1[1, indOfPkt - 1].Value = machTn.ToString();
                        dgv1[5, indOfPkt - 1].Value = "";
                    }
                    dgv1[3, indOfPkt - 1].Value = true;
                    dgv1[6, indOfPkt - 1].Value = machTl.Picture;
                    HandAddPcktTlPListFn(indOfPkt, machTn, TWformObject.Instance.tool[machTn - 1].OffsetLocation);
                    if (OldCurrentRow == indOfPkt - 1)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, indOfPkt - 1, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlSelectionColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBackColor(dgv1, 1, indOfPkt - 1, MyColor.CurrJbTlBkColor);
                    }
                    // Removing the label from the front makes the next tool the new
                    // JbTlListStr[0].
                    JbTlListStr.Remove(tn); // Remove the tool number from a job tool list for tools dgv
                    UpdateDataGrid2(); // Update the tools datagridview 
                    EmptPcktValue = System.Convert.ToInt32(EmptyPocketCount.Text);
                    RqdPcktValue = System.Convert.ToInt32(RequiredPocketCount.Text);
                    EmptyPktAddMinus("-");
                    RequiredPktAddMinus("-");
                    EmptyPocketCount.Text = EmptPcktValue.ToString();
                    RequiredPocketCount.Text = RqdPcktValue.ToString();
                    AddRmvAutoEventList.Add(Add);
                    ChangeRowBackColor();
                    dgv1.Refresh();
                    Thread.Sleep(delayTime);
                }
                else // There is no empty pocket to load the tool
                {
                    MsgLab.Text = "Failed! No enough empty pockets for this job!";
                    return;
                }
                // Progress counts tools placed against the list length at the start. Example: 4
                // tools show 25, 50, 75 and 100.
                progressBar1.Value = (int)((decimal)indxOfToolNeedLoadInMach / (decimal)jobTlCount * 100);
                indxOfToolNeedLoadInMach++;
            }
        }

        /// <summary>
        /// Rewrites dgv2 rows 0..n-1 from JbTlListStr, then blanks row n. Each call follows the
        /// removal of exactly one entry, so only that one stale row can remain at the end. "C"
        /// labels show their holder in column 2 only for holder type 2.
        /// </summary>
        private void UpdateDataGrid2()
        {
            int i = 0;
            foreach (string strTn in JbTlListStr)
            {
                string tnStr = myConvertor.ToString(strTn);
                int tn;
                if (tnStr.ToUpper().Contains("C"))
                {
                    tn = HdTnCMTlDic[tnStr];
                }
                else
                {
                    tn = myConvertor.ToInt32(tnStr);
                }
                Tool machTl = TWformObject.Instance.tool[tn - 1];
                if (machTl.TlHdAsmby == 2)
                {
                    dgv2[0, i].Value = tnStr;
                    dgv2[2, i].Value = tn;
                }
                else
                {
                    dgv2[0, i].Value = tnStr;
                    dgv2[2, i].Value = "";
                }
                dgv2[1, i].Value = machTl.UseStatus;
                i += 1;
            }
            ClearTlTableRow(i);
        }

        /// <summary>
        /// Blanks every column of one dgv2 row.
        /// </summary>
        private void ClearTlTableRow(int row)
        {
            dgv2[0, row].Value = string.Empty;
            dgv2[1, row].Value = string.Empty;
            dgv2[2, row].Value = string.Empty;
            dgv2[3, row].Value = null;
        }

        /// <summary>
        /// Ring search outward from the reference pocket, which itself is never checked. At each
        /// distance the next pocket is tried before the previous one, and both wrap within
        /// 1..MachAllPckt. Example with 24 pockets and reference 10: 11, 9, 12, 8, and so on. When
        /// both indices land on the same pocket it is checked once and the search ends, returning 0
        /// if it was occupied.
        /// </summary>
        private int SearchEmptyPktBothSides(int refPockteNo)
        {
            int addPocketNo = 0;
            if (refPockteNo >= 0)
            {
                int afterIndex = refPockteNo + 1;
                int preIndex = refPockteNo - 1;
                if (afterIndex > MachAllPckt)
                {
                    afterIndex = ModPktNum(afterIndex);
                }
                if (preIndex < 1)
                {
                    preIndex = MachAllPckt;
                }
                bool foundPkt = false;
                while (!foundPkt)
                {
                    if (preIndex != afterIndex)
                    {
                        if ((dgv1[1, afterIndex - 1].Value.ToString().Equals(string.Empty)) && (dgv1[2, afterIndex - 1].Value.Equals(false)))
                        {
                            addPocketNo = afterIndex;
                            foundPkt = true;
                        }
                        else if ((dgv1[1, preIndex - 1].Value.ToString().Equals(string.Empty)) && (dgv1[2, preIndex - 1].Value.Equals(false)))
                        {
                            addPocketNo = preIndex;
                            foundPkt = true;
                        }
                        else
                        {
                            afterIndex++;
                            preIndex--;
                            if (afterIndex > MachAllPckt)
                            {
                                afterIndex = ModPktNum(afterIndex);
                            }
                            if (preIndex < 1)
                            {
                                preIndex = MachAllPckt;
                            }
                        }
                    }
                    else
                    {
                        if ((dgv1[1, afterIndex - 1].Value.ToString().Equals(string.Empty)) && (dgv1[2, afterIndex - 1].Value.Equals(false)))
                        {
                            addPocketNo = afterIndex;
                        }
                        foundPkt = true;
                    }
                }
            }
            return addPocketNo;
        }

        /// <summary>
        /// Returns the first empty, unlocked pocket from pocketNo up to aftPocketNo inclusive, or
        /// 0. There is no wrap: when pocketNo is already greater than aftPocketNo, only pocketNo is
        /// checked.
        /// </summary>
        private int SearchOnRightSide(int pocketNo, int aftPocketNo)// pocketNo = foreintoolPktNo, aftPocketNo = aftintoolPktNo
        {
            int addPocketNo = 0;
            bool addPocketNoFound = false;
            int i = pocketNo;
            while (!addPocketNoFound)
            {
                int j = i - 1;
                if ((dgv1[1, j].Value.ToString().Equals(string.Empty)) && (dgv1[2, j].Value.Equals(false)))
                {
                    addPocketNoFound = true;
                    addPocketNo = i;
                }
                i++;
                if ((i) > aftPocketNo)
                {
                    addPocketNoFound = true;
                }
            }
            return addPocketNo;
        }

        /// <summary>
        /// Wraps a count into 0..MachAllPckt-1. With 24 pockets, 24 gives 0 and 25 gives 1.
        /// AutoRmvTlStep uses the result as a row index and SearchEmptyPktBothSides as a pocket
        /// number.
        /// </summary>
        private int ModPktNum(int i)
        {
            i = i % MachAllPckt;
            return i;
        }

        /// <summary>
        /// Adds one pocket/tool/offset triple to the installation report.
        /// </summary>
        private void AddPktTlPairForReportFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair ptPair = new PocketToolPair();
            ptPair.pn = pocketNo;
            ptPair.tn = toolNo;
            ptPair.offsetlocation = offsetlocation;
            RptAddPcktTlPairList.Add(ptPair);
        }

        /// <summary>
        /// Adds one pocket/tool/offset triple to the removal report.
        /// </summary>
        private void RmvPktTlPairForReportFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair ptPair = new PocketToolPair();
            ptPair.pn = pocketNo;
            ptPair.tn = toolNo;
            ptPair.offsetlocation = offsetlocation;
            RptRmvdPcktTlPairList.Add(ptPair);
        }

        /// <summary>
        /// Records a removal in the history that Undo and the report builder read.
        /// </summary>
        private void HandRmvPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair ptPair = new PocketToolPair();
            ptPair.pn = pocketNo;
            ptPair.tn = toolNo;
            ptPair.offsetlocation = offsetlocation;
            HandRmvPcktTlPList.Add(ptPair);
        }

        /// <summary>
        /// Records an occupied pocket for PocketCal.
        /// </summary>
        private void InMachPktTlPairListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair ptPair = new PocketToolPair();
            ptPair.pn = pocketNo;
            ptPair.tn = toolNo;
            ptPair.offsetlocation = offsetlocation;
            InMachPktTlPrList.Add(ptPair);
        }

        /// <summary>
        /// Records an installation in the history that Undo and the report builder read.
        /// </summary>
        private void HandAddPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair ptPair = new PocketToolPair();
            ptPair.pn = pocketNo;
            ptPair.tn = toolNo;
            ptPair.offsetlocation = offsetlocation;
            HandAddPcktTlPList.Add(ptPair);
        }

        /// <summary>
        /// Returns the first empty, unlocked pocket from pocketNo down to aftPocketNo inclusive, or
        /// 0. There is no wrap: when pocketNo is below aftPocketNo, only pocketNo is checked.
        /// </summary>
        private int SearchOnLeftSide(int pocketNo, int aftPocketNo)// pocketNo = foreintoolPktNo, aftPocketNo = aftintoolPktNo
        {
            int addPocketNo = 0;
            bool addPocketNoFound = false;
            int i = pocketNo;
            while (!addPocketNoFound)
            {
                int j = i - 1;
                if ((dgv1[1, j].Value.ToString().Equals(string.Empty)) && (dgv1[2, j].Value.Equals(false)))
                {
                    addPocketNoFound = true;
                    addPocketNo = i;
                }
                i--;
                if ((i) < aftPocketNo)
                {
                    addPocketNoFound = true;
                }
            }
            return addPocketNo;
        }

        /// <summary>
        /// Returns the pocket number of the first pocket whose label text equals
        /// CurrAndLeftJbTlListStr[index]. It returns 0 when the index is outside the list or no
        /// pocket matches. Empty pockets are compared as "0".
        /// </summary>
        private int SearchForeAftPocket(int index)
        {
            int a = 0;
            if ((index >= 0) && (index < CurrAndLeftJbTlListStr.Count))
            {
                string bString = myConvertor.ToString(CurrAndLeftJbTlListStr[index]);// get the tool number in the machine
                for (int i = 0; i < MachAllPckt; i++)
                {
                    string tn = 0.ToString();
                    if (!dgv1[1, i].Value.ToString().Equals(string.Empty)) // Is the pocket a empty one?
                    {
                        tn = myConvertor.ToString(dgv1[1, i].Value); //  find this the same tool in the machine
                    }
                    if (tn == bString) //the pocket with the same tool
                    {
                        a = myConvertor.ToInt32(dgv1[0, i].Value); // get the number of the pocket
                        break;
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Invoke target of MsgDelegate; it must run on the UI thread.
        /// </summary>
        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        /// <summary>
        /// Callable from the worker threads. Invoke blocks the worker until the UI thread has set
        /// the text.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate d = new MsgDelegate(SetMsgText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                SetMsgText(text);
            }
        }

        /// <summary>
        /// Invoke target of ProBarDelgate.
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
        /// Runs from Shown, so the first-setup notice appears over the visible form. It is skipped
        /// when the form returns from SAMTlPlace.
        /// </summary>
        private void ShowFirstTradSetupMsg()
        {
            if (CallClassType.Equals(typeof(SAMTlPlace).Name))
            {
                return;
            }
            if (FirstTradSetup)
            {
                myFunctionModel.myTableFrm("FirstTradSetup", this);
            }
        }

        /// <summary>
        /// Same generation as backgroundWorker1_DoWork, but it builds the pocket snapshot and the
        /// report lists itself before generating. Its completion opens the code editor instead of
        /// the transfer screen.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                BackgroundWorker bw = sender as BackgroundWorker;
                AddDataToMachPktTlJbtlList();
                AddRmvInstallReportInfoToList();
                string addTimeStampStr = myFunctionModel.AddTimestamp(CurrJbFileContent, machine.Controller);
                GcodeEditorFrm.MasterCode = addTimeStampStr;
                IGcodeGenerator genConrller;
                if (machine.Controller.Equals("Fadal 88"))
                {
                    genConrller = new GenFadal88Gcode(machine.Pocket, addTimeStampStr, PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList);
                }
                else
                {
                    genConrller = new GenHaasFanucGCode(machine.Pocket, addTimeStampStr, PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList);
                }
                GcodeEditorFrm.UploadedGCodes = genConrller.GenerateG_CODE(out MsgGCode,JobSelect.ProgramNumber, bw, e);
            }
            catch (Exception er)
            {
                ShowMsg(er.Message);
            }
        }

        /// <summary>
        /// The progress value is passed through ProgressBarV with Invoke.
        /// </summary>
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                ProBarDelgate d = new ProBarDelgate(ProgressBarV);
                this.Invoke(d, new object[] { e.ProgressPercentage });
            }
            catch (Exception er)
            {
                ShowMsg(er.Message);
            }
        }

        /// <summary>
        /// Any message keeps the form open at full size. Otherwise the code editor opens with
        /// JobSelect as its caller.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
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
                    return;
                }
                GcodeEditorFrm.CallClassType = typeof(JobSelect).Name;
                TWformObject.Run = typeof(GcodeEditorFrm).Name;
                this.Close();
            }
            catch (Exception er)
            {
                ShowMsg(er.Message);
            }
        }

        /// <summary>
        /// Returns the NSTList entry for the pocket at this row, or a default-valued entry when
        /// none matches.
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
        /// Builds a one-line status summary of a master tool and every slave in its group. Example
        /// shape: "Master tool status: (TW12, '&lt;status&gt;');  Alias tool status: (TW30,
        /// '&lt;status&gt;'); (TW31, '&lt;status&gt;')", ending in "None" when the group has no
        /// slaves.
        /// </summary>
        private string GetMasterAliasStatusInfo(Tool masterTl)
        {
            StringBuilder info = new StringBuilder();
            List<int> aliasTlList = new List<int>();
            aliasTlList = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", masterTl.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
            info.Append("Master tool status: (TW").Append(masterTl.ToolNum).Append(", '").Append(masterTl.UseStatus).Append("');  Alias tool status: ");
            if (aliasTlList.Count > 0)
            {
                for (int i = 0; i < aliasTlList.Count; i++)
                {
                    int tn = aliasTlList[i];
                    Tool ali = TWformObject.Instance.tool[tn - 1];
                    if (i == 0)
                    {
                        info.Append("(TW").Append(ali.ToolNum).Append(", '").Append(ali.UseStatus).Append("')");
                    }
                    else
                    {
                        info.Append("; (TW").Append(ali.ToolNum).Append(", '").Append(ali.UseStatus).Append("')");
                    }
                }
            }
            else
            {
                info.Append ("None");
            }
            return info.ToString();
        }

        /// <summary>
        /// Selects the first dgv2 row that shows a tool and the dgv1 row with the same index. In
        /// pocket mode that is the target pocket of the first needed tool.
        /// </summary>
        private void PktFrstTlInstalled()
        {
            for (int i = 0; i < machine.Pocket; i++)
            {
                string tlNo = myConvertor.ToString(dgv2[0, i].Value);
                if (tlNo != "")
                {
                    dgv2.CurrentCell = dgv2[0, i];
                    dgv1.CurrentCell = dgv1[1, i];
                    return;
                }
            }
        }

        /// <summary>
        /// Inverse of the mapping in Load. 1000 / Maximum is computed first, in integer arithmetic.
        /// With Maximum 10, value 10 gives 0 ms, value 7 gives 300 ms and value 0 gives 1000 ms.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            delayTime = MaxDelayTime / trackBar1.Maximum * (trackBar1.Maximum - trackBar1.Value);
        }

        /// <summary>
        /// True over Next, Skip, or any of the base form's buttons that this screen uses.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (myRectArray[0].IsInside(cursorX, cursorY) || myRectArray[1].IsInside(cursorX, cursorY) || RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) || RectArray[4].IsInside(cursorX, cursorY) || RectArray[7].IsInside(cursorX, cursorY) || RectArray[10].IsInside(cursorX, cursorY) || RectArray[11].IsInside(cursorX, cursorY) || RectArray[12].IsInside(cursorX, cursorY) || RectArray[15].IsInside(cursorX, cursorY) || RectArray[18].IsInside(cursorX, cursorY) || RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A double click outside every button minimises the form.
        /// </summary>
        private void PktSelection_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void PktSelection_Shown(object sender, EventArgs e)
        {
            try
            {
                ShowFirstTradSetupMsg();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Draws the picture named in column 6 at 61x61 inside the 65-pixel row and marks the cell
        /// handled so the id text is not drawn. The image is loaded again on every paint.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Set the column for the button images (third col)
                int imgIndex = 6;
                if (e.ColumnIndex == imgIndex && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= dgv1.RowCount - 1 && dgv1[imgIndex, e.RowIndex].Value != null
                        && dgv1[imgIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // Get image file name from DataGridView cell value and put it into the cell
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[imgIndex, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }
        /// <summary>
        /// Paints dgv2. Column 0 is drawn by hand only when tool life is on: for a tool whose
        /// IsHighLifeLT90P is true, the overlay and the label are centred over the normal content.
        /// Column 3 draws the picture like dgv1.
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) { return; }
                int imgIndex = 3;
                if (e.ColumnIndex == 0)
                {
                    if (myStaticVar.TlLifeOn)
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        string tlNoG = myConvertor.ToString(dgv2[0, e.RowIndex].Value);
                        if (tlNoG != string.Empty)
                        {
                            // "C" rows take the tool from the holder number in column 2, and other
                            // rows from the label in column 0.
                            int tn = 0;
                            if (tlNoG.StartsWith("C"))
                            {
                                if ((dgv2[2, e.RowIndex].Value != null) && (dgv2[2, e.RowIndex].Value.ToString()!=string.Empty))
                                {
                                    tn = myConvertor.ToInt32(dgv2[2, e.RowIndex].Value);
                                }
                            }
                            else
                            {
                                if ((dgv2[0,e.RowIndex].Value!=null) && dgv2[0,e.RowIndex].Value.ToString()!=string.Empty)
                                {
                                    tn = myConvertor.ToInt32(dgv2[0,e.RowIndex].Value);
                                }
                            }
                            if (tn > 0)
                            {
                                Tool mTool = TWformObject.Instance.tool[tn - 1];
                                if (mTool.IsHighLifeLT90P())
                                {
                                    e.Graphics.DrawImage(lifeStkImg,
                                       e.CellBounds.Left + ((e.CellBounds.Width / 2) - (lifeStkImg.Width / 2)),
                                       e.CellBounds.Top + ((e.CellBounds.Height / 2) - (lifeStkImg.Height / 2)), lifeStkImg.Width, lifeStkImg.Height);
                                    string sTnNo = dgv2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    System.Drawing.SolidBrush blkBrush = new System.Drawing.SolidBrush(Color.Black);
                                    e.Graphics.DrawString(
                                              sTnNo,
                                              dgv2.Font,
                                              blkBrush,
                                              e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(sTnNo, dgv2.Font).Width / 2,
                                              e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(sTnNo, dgv2.Font).Height / 2
                                           );
                                }
                            }
                        }
                        e.Handled = true;
                    }
                }
                else if (e.ColumnIndex == imgIndex)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= dgv2.RowCount - 1 && dgv2[imgIndex, e.RowIndex].Value != null
                        && dgv2[imgIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // Get image file name from DataGridView cell value and put it into the cell
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv2[imgIndex, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                    }
                    e.Handled = true;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// In pocket mode the pocket grid scrolls with the tool grid, since their rows correspond
        /// one to one.
        /// </summary>
        private void dgv2_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                {
                    int index = dgv2.FirstDisplayedScrollingRowIndex;
                    dgv1.FirstDisplayedScrollingRowIndex = index;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message; 
            }
        }

        /// <summary>
        /// In pocket mode the tool grid scrolls with the pocket grid.
        /// </summary>
        private void dgv1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (!FirstTradSetup && JobSelect.JbSetup == "Tradition" || JobSelect.JbSetup == "TWIG")
                {
                    int index = dgv1.FirstDisplayedScrollingRowIndex;
                    dgv2.FirstDisplayedScrollingRowIndex = index;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message; 
            }
        }

        /// <summary>
        /// Shared by both description boxes. Focus moves straight on to MsgLab, so neither box
        /// keeps the caret. Any failure is ignored.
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

        private void dgv2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            TlInOtherMach();
        }

        /// <summary>
        /// Offers to fetch the tool of the highlighted dgv2 row from another machine when its
        /// status is red and contains "M". The status is split at "M" and "T": "M2T15" gives
        /// machine 2 and tool 15. A running source machine gets the transfer dialog and a stopped
        /// one the placement dialog. dgv2 is relisted afterwards.
        /// </summary>
        private void TlInOtherMach()
        {
            int curRow = OldCurrentRow2;
            string tStr = dgv2[0, curRow].Value.ToString();
            if (tStr != "")
            {
                string strInTray = dgv2[1, curRow].Value.ToString();
                if ((dgv2[1, curRow].Style.ForeColor == Color.Red) && strInTray.Contains("M"))
                {
                    int Mi = strInTray.IndexOf("M");
                    int Ti = strInTray.IndexOf("T");
                    int machNo = myConvertor.ToInt32(strInTray.Substring(Mi + 1, Ti - Mi - 1));
                    int mTlNo = myConvertor.ToInt32(strInTray.Substring(Ti + 1));
                    this.Hide();
                    if(!TlCrashWarnFrm.Show("SAMjobSetupTransfTl", strInTray))
                    {
                        this.Show();
                        return;
                    }
                    if (TWformObject.Instance.machine[machNo - 1].RunOn)
                    {
                        TlTranMainFrm tTransfTl = new TlTranMainFrm(machNo, mTlNo);
                        tTransfTl.ShowDialog(this);
                        if (tTransfTl.Exit)
                        {
                            ExitFn();
                            tTransfTl.Dispose();
                            return;
                        }
                        tTransfTl.Dispose();
                        string mtStr = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString();
                        TlCrashWarnFrm.Show("SAMTransfTlBack", mtStr);
                    }
                    else
                    {
                        TTBaseFrm.CallClassType = this.GetType().Name;
                        TlPlacement tTransfTl = new TlPlacement(machNo, mTlNo);
                        tTransfTl.ShowDialog(this);
                        if (tTransfTl.Exit)
                        {
                            tTransfTl.Dispose();
                            ExitFn();
                            return;
                        }
                        tTransfTl.Dispose();
                        string mtStr = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString();
                        TlCrashWarnFrm.Show("SAMTransfTlBack", mtStr);
                    }
                    this.Show();
                    ClearToolDataGridView();

                    if (!FirstTradSetup && JobSelect.JbSetup == "Tradition"|| JobSelect.JbSetup =="TWIG")
                    {
                        TradSetupInputNeedTl();
                    }
                    else
                    {
                        InputNeededTool();
                    }
                }
            }
        }

        /// <summary>
        /// Hand cursor and tooltip over the picture of a listed tool, arrow elsewhere.
        /// </summary>
        private void dgv2_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                if ((e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index) && (dgv2[0, e.RowIndex].Value.ToString() != ""))
                {
                    this.Cursor = Cursors.Hand;
                    dgv2[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data"; // Change the tooltip text 
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Hand cursor over the picture or pocket number of an occupied pocket, each with its own
        /// tooltip, arrow elsewhere.
        /// </summary>
        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                if ((e.ColumnIndex == dgv1.Columns[TlImage.Name].Index) && (dgv1[1, e.RowIndex].Value.ToString() != ""))
                {
                    this.Cursor = Cursors.Hand;
                    dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data"; // Change the tooltip text 
                }
                else if ((e.ColumnIndex == dgv1.Columns[Pocket.Name].Index) && (dgv1[1, e.RowIndex].Value.ToString() != ""))
                {
                    this.Cursor = Cursors.Hand;
                    dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the cell to toggle 'Select' or 'Unselect' tool to be removed"; // Change the tooltip text 
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        private delegate void myDelegate();
        /// <summary>
        /// Signatures used to marshal message text and progress values onto the UI thread.
        /// </summary>
        private delegate void MsgDelegate(string text);
        private delegate void ProBarDelgate(Int32 input);

    }
}
