/*
 * Loads a machine's tool pockets for a routine job and then hands the result on for program
 * sending. The left grid (dgv1) shows every pocket as read from the database. The right grid
 * (dgv2) lists the job tools that are still missing from the machine. On load the form collects
 * the active tools from the routine grid it was given, matches them against the pocket contents,
 * swaps in ready slave tools for masters that are not OK, and counts the empty and required
 * pockets. The user can then add, remove and undo pocket changes. Each change keeps four things in
 * step: the needed-tool list, the key-to-pocket dictionary, the hand add/remove lists and the undo
 * stack. Next or Skip first checks tool data and reach against the work items, then builds the
 * G-code and passes it to the send, install or report forms, with Skip running a background
 * generator first.
 */
namespace CaldeVo.ZenvaTo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using CaldeVo.Common;
    using CaldeVo.JobControl;
    using CaldeVo.ToolStatus;
    using CaldeVo.ToolTransfer;

    /// <summary>
    /// Uses the base form's RectArray hot spots and its MsgLab label throughout; only the Next and
    /// Skip hot spots are added here.
    /// </summary>
    public class RoutineTPFrm : my16BttnForm
    {
        /// <summary>
        /// Marker pushed onto AddRmvEventList for a hand add. Undo switches on it, so it must stay
        /// distinct from RmvSmtJobTool and RmvNoneJobTool.
        /// </summary>
        private const string Add = "Add";
        /// <summary>
        /// Holds the Next (index 0) and Skip (index 1) hot spots once myInitial has run them
        /// through Co_ordinateInitial. Click and hover tests read them from this array, so
        /// myInitial must run before any mouse handler.
        /// </summary>
        private global::MyRectangle[] myRectArray;
        private global::MyRectangle NextRect = new global::MyRectangle(0x32c, 12, 0x62, 0x62);
        /// <summary>
        /// Status text written to dgv2 for a common tool that has no usable head. Both dgv2 image
        /// click paths compare against it to open head assignment.
        /// </summary>
        private const string NoHolder = "No Holder";
        /// <summary>
        /// Machine pocket count, set in IniFrmVals. It fixes the row count of dgv1 and, through
        /// TlAllCount, of dgv2.
        /// </summary>
        private int MachAllPckt;
        /// <summary>
        /// One of four press-and-hold flags for the scroll hot spots. MouseDown sets one flag and
        /// clears the others, and timer1_Tick repeats the move for whichever flag is set.
        /// </summary>
        private bool MachDnBtnMsHdDn;
        /// <summary>
        /// One record per pocket (number, tool, lock, job use), built by SaveMachinePktTlInfo. It
        /// is passed to the background generator and to every follow-on form.
        /// </summary>
        private List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();
        private bool MachUpBtnMsHdDn;
        /// <summary>
        /// Supplies the pocket count, pocket spacing, controller name and the flags read by the
        /// crash check, the offset warning and G-code generation.
        /// </summary>
        private readonly Machine machine;
        /// <summary>
        /// Message returned by the background generator, shown in MsgLab once the worker completes.
        /// </summary>
        private string MsgGCode;
        /// <summary>
        /// Row of dgv1 last highlighted. updateRowColor restores this row's colours when the
        /// selection moves. AddTool, the crash check and the edit handlers treat this row as the
        /// selected pocket.
        /// </summary>
        private int OldCurrentRow;
        /// <summary>
        /// Row of dgv2 last highlighted. ChangeRowBackColor2 repaints it on a move, and AddTool and
        /// the dgv2 handlers read it as the selected needed tool.
        /// </summary>
        private int OldCurrentRow2;
        /// <summary>
        /// Tools added to pockets, as reported after SaveRmvInstallReportInfo cancels add/remove
        /// pairs. NextFn sends the program directly when this list and RptRmvdPcktTlPairList are
        /// both empty.
        /// </summary>
        private List<PocketToolPair> RptAddPcktTlPairList = new List<PocketToolPair>();
        /// <summary>
        /// Removals reported to the install step; they hold only pockets whose original database
        /// contents were taken out.
        /// </summary>
        private List<PocketToolPair> RptRmvdPcktTlPairList = new List<PocketToolPair>();
        private global::MyRectangle SkipRect = new global::MyRectangle(0x393, 12, 0x62, 0x62);
        /// <summary>
        /// Job tools still to be installed, held as plain tool numbers or C-prefixed common tool
        /// numbers. Pocket matching and AddTool remove entries; removals and Undo insert them back
        /// at the front. NextFn will not continue until this list is empty.
        /// </summary>
        private List<string> SmtJbTlListStr = new List<string>();
        private const string RmvNoneJobTool = "RmvNoneJobTool";
        private const string RmvSmtJobTool = "RmvSmtJobTool";
        private const int OFF = 0;
        private const int ON = 1;
        private List<string> TlNoPnList = new List<string>();
        private bool TlUpBtnMsHdDn;
        private bool TlDnBtnMsHdDn;
        /// <summary>
        /// Row count of dgv2, equal to the pocket count. InputNeededTool writes the needed tools
        /// into these fixed rows.
        /// </summary>
        private int TlAllCount;
        /// <summary>
        /// Working copy of the empty-pocket count. The EmptyPocketCount label holds the displayed
        /// value, and most callers reload this field from the label text before adjusting it.
        /// </summary>
        private int EmptPcktValue;
        /// <summary>
        /// Working copy of the required-pocket count, reloaded from the RequiredPocketCount label
        /// by most callers before adjusting it.
        /// </summary>
        private int RqdPcktValue;
        /// <summary>
        /// Minimum gap kept between neighbouring tools in ChkCrashFn, set in Load. It is 5 in
        /// metric units, or 5 / 25.4 ≈ 0.19685 in inch units.
        /// </summary>
        private decimal ClearanceVal;
        private readonly List<PocketToolPair> TlRmvFromMachToTrayPList = new List<PocketToolPair>();
        /// <summary>
        /// Maps a C-prefixed common tool key to the head tool number installed for it. It is filled
        /// during pocket matching and by AddTool, and handed to the G-code generator and
        /// SmartTIFrm.
        /// </summary>
        private Dictionary<string, int> HdTnCMTlDic = new Dictionary<string, int>();
        /// <summary>
        /// Maps a master tool number to the slave that stands in for it. The slave is either found
        /// in a pocket at load or substituted by ChkJbTlStatus.
        /// </summary>
        private Dictionary<int, int> JbMstrSlvDic = new Dictionary<int, int>();
        /// <summary>
        /// NST data read for each pocket whose tool number is 30000. Code that finds 30000 in a
        /// pocket looks up diameter, picture and offset location here by pocket number.
        /// </summary>
        private List<NonSysTool> NSTList = new List<NonSysTool>();
        private readonly List<NonSysTool> NSTRmvFromMachToTrayList = new List<NonSysTool>();
        private List<int> PktLockedRmvTl = new List<int>();
        /// <summary>
        /// Maps each job tool key (master tool number or C-number) to the 1-based pocket that holds
        /// it. G-code generation, GetActualTnDic and the reach check read pocket numbers from here,
        /// so every active routine tool needs an entry before NextFn goes on.
        /// </summary>
        private Dictionary<string, int> RoutineMastTnCnPnDic = new Dictionary<string, int>();
        /// <summary>
        /// Maps each job tool key to the tool number actually sitting in its pocket: a head for a
        /// common tool, or a slave in place of a master. GetActualTnDic rebuilds it on every Next
        /// or Skip.
        /// </summary>
        private Dictionary<string, int> acturalTnDic = new Dictionary<string, int>();
        /// <summary>
        /// Offset setting read by SQLFunctions.GetOffsetType during Load.
        /// </summary>
        private int RadOffsetSel;
        private int UserOption;
	    /// <summary>
	    /// Read at load, it decides in AddTool whether a non-zero diameter wear offset alone
	    /// triggers the wear offset warning.
	    /// </summary>
	    private int DiaRadUploading;

        /// <summary>
        /// Static, so it is shared by every instance of this form. PocketCal appends the number of
        /// each free, unlocked pocket to it.
        /// </summary>
        private static List<int> MachEmptPcktList = new List<int>();
        /// <summary>
        /// Static list of pocket, tool and offset triples for the occupied pockets, rebuilt by
        /// PocketCal on each setup.
        /// </summary>
        private static List<PocketToolPair> InMachPktTlPrList = new List<PocketToolPair>();

        //This list save the orignal pn and tn list, it will be never changed, it is used to compare
        //with HandRmvPcktTlPList to find out if the list item in HandRmvPcktTlPList is in the original list
        private static List<PocketToolPair> orgInMachPktTlPrList = new List<PocketToolPair>();

        //These lists are used to undo operations
        private static readonly List<PocketToolPair> HandAddPcktTlPList = new List<PocketToolPair>();
        /// <summary>
        /// Undo stack of event markers (Add, RmvSmtJobTool, RmvNoneJobTool). The last marker tells
        /// Undo which hand list to pop, so each marker and its list record must be pushed together.
        /// </summary>
        private List<string> AddRmvEventList = new List<string>();
        /// <summary>
        /// Both removal kinds push here. The RmvSmtJobTool and RmvNoneJobTool markers in
        /// AddRmvEventList therefore follow the same order as this list's records.
        /// </summary>
        private static readonly List<PocketToolPair> HandRmvPcktTlPList = new List<PocketToolPair>();
        /// <summary>
        /// Program text built by GenGcodeForRoutineJob and replaced by the background generator's
        /// output. An empty value means generation was stopped.
        /// </summary>
        private string SendGCode = "";
        /// <summary>
        /// Pocket/tool pairs in pocket order, built alongside MachPktTlJbtlList and passed to the
        /// send, install and report forms.
        /// </summary>
        private List<PocketToolPair> PnTnList = new List<PocketToolPair>();
        private string smtJbName;
        private int partCount;
        private decimal partXWidth;
        private decimal partYWidth;
        private string spacerH;
        /// <summary>
        /// Work offsets from the caller, passed to the header, body and end code generators.
        /// </summary>
        private List<WCSOffset> WCSList;
        /// <summary>
        /// One entry per routine tool checked by CheckSmtTlLenOKAndCMTlSmtDataOK. NextFn joins the
        /// non-empty messages into the error or warning dialog.
        /// </summary>
        public List<RoutineTnMsgDataMiss> routTlMsgDataMisList = new List<RoutineTnMsgDataMiss>();
        /// <summary>
        /// Row of the first routine tool flagged primary, found by GetPrimaryRow. Linked rows take
        /// their base depth from this row. It stays 0 until a primary row is found.
        /// </summary>
        private int primTlRow;
        private decimal partHeight;
        /// <summary>
        /// Form-level result of the last check: a stop conflict makes NextFn show the errors and
        /// call ReturnFn instead of generating code.
        /// </summary>
        public bool StopConflictF;
        /// <summary>
        /// Form-level warning result: NextFn shows the messages and lets the user decline before
        /// generating code.
        /// </summary>
        public bool WarnConflictF;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label SelectedJobLabel;
        private System.Windows.Forms.PictureBox LogoPic;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RichTextBox TlSelDesc;
        private System.Windows.Forms.RichTextBox TlInMachDesc;
        private DataGridViewDoubleBuffer dgv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolNumberCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolImage;
        private System.Windows.Forms.Label RequiredPocketCount;
        private System.Windows.Forms.Label MachineNo;
        private System.Windows.Forms.Label EmptyPocketCount;
        private DataGridViewDoubleBuffer dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pocket;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Locked;
        private System.Windows.Forms.DataGridViewTextBoxColumn JbTlUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn OriJobTn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PENGon;
        private System.Windows.Forms.DataGridViewTextBoxColumn FeedSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Feed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed;
        private System.Windows.Forms.DataGridView routineTlDgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrimSndTl;
        private System.Windows.Forms.DataGridView ActWkListDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZW;
        private System.Windows.Forms.DataGridViewTextBoxColumn UW;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActionImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeepUrZr;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmtDataOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiaSq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dia;
        private System.Windows.Forms.DataGridViewTextBoxColumn SqImgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sq;
        private System.Windows.Forms.DataGridViewTextBoxColumn UR;
        private System.Windows.Forms.DataGridViewTextBoxColumn LinkLock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRd;

        /// <summary>
        /// The two grids passed in replace the hidden designer grids. Later code indexes them by
        /// this form's column names (TlNum, TlActive, LinkLock, ZR and others), so the caller's
        /// grids must carry columns with those names. GetCurrentJbTools runs here, before Load,
        /// because setup needs the job list it builds.
        /// </summary>
        public RoutineTPFrm(Point location, Machine machine, DataGridView routTlDgv1, DataGridView wkListDgv1, List<WCSOffset> WCSList,
            string smtJbName, decimal partHeight, int partCount, decimal partXWidth, decimal partYWidth, string spacerH)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.Location = location;
            this.machine = machine;
            this.routineTlDgv1 = routTlDgv1;
            this.ActWkListDgv = wkListDgv1;
            this.WCSList = WCSList;
            this.smtJbName = smtJbName;
            this.partHeight = partHeight;
            this.partCount = partCount;
            this.partXWidth = partXWidth;
            this.partYWidth = partYWidth;
            this.spacerH = spacerH;
            GetCurrentJbTools();
        }

        List<string> SmtCurrJbTlListStr = new List<string>(); // the tools after initial screening

        /// <summary>
        /// Collects each active routine tool once into both job lists. Rows that are inactive or
        /// have no tool number are skipped.
        /// </summary>
        private void GetCurrentJbTools()
        {
            for (int i = 0; i < this.routineTlDgv1.RowCount; i++)
            {
                if (!IsRoutineToolRow(i)) continue;
                if (myConvertor.ToBool(this.routineTlDgv1[TlActive.Name, i].Value) == true)
                {
                    string tn = this.routineTlDgv1[TlNum.Name, i].Value.ToString();
                    // Strips the TW prefix, so "TW12" becomes "12"; common tool ids such as "C5"
                    // keep their C.
                    if (tn.Contains("TW"))
                        tn = tn.Substring(2);
                    if (!SmtCurrJbTlListStr.Contains(tn))
                    {
                        SmtCurrJbTlListStr.Add(tn);
                    }
                    // SmtJbTlListStr is trimmed as tools are found in pockets, while
                    // SmtCurrJbTlListStr keeps every key for GetActualTnDic.
                    if (!this.SmtJbTlListStr.Contains(tn))
                    {
                        this.SmtJbTlListStr.Add(tn);
                    }
                }

            }
        }

        /// <summary>
        /// The "Add a tool" placeholder row has no tool number. A sort in RoutineFrm can move it
        /// to any row, so loops over routineTlDgv1 skip it by this test.
        /// </summary>
        private bool IsRoutineToolRow(int row)
        {
            return this.routineTlDgv1[TlNum.Name, row].Value != null && this.routineTlDgv1[TlNum.Name, row].Value.ToString() != "";
        }

        /// <summary>
        /// Must run before any click or hover test, since those index myRectArray; Load calls it
        /// first.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new global::MyRectangle[] { this.NextRect, this.SkipRect };

            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }

        /// <summary>
        /// Adds composited painting to the window style, so the form and its grids are drawn
        /// double-buffered while cell colours change often.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// A missing or unreadable image is reported in MsgLab and does not stop the form.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-TP.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Must run before ReadDataFromDB, because it sizes both grids to the pocket count; later
        /// code then reaches pocket p as row p-1.
        /// </summary>
        private void IniFrmVals()
        {
            this.MachAllPckt = this.machine.Pocket;
            this.TlAllCount = this.MachAllPckt;

            // Shows the chosen tool type followed by the machine number, next to the machine logo.
            this.MachineNo.Text = myStaticVar.MachTlTypeChosen + this.machine.MachNo;
            MachineStatus.MachStatusFrm.ShowMachLogo(this.MachineNo, this.LogoPic);
            this.SelectedJobLabel.Text = smtJbName;

            SetDataGridView1Colum1();
            SetDataGridView2Colum1();
        }

        /// <summary>
        /// Resets dgv1 to one row per pocket, each with an empty tool, unlocked and not in the job.
        /// Row i is pocket i+1, and the pocket cells start dark grey, the unmarked state that
        /// ToggleMachineFirstCol tests.
        /// </summary>
        private void SetDataGridView1Colum1()
        {
            this.dgv1.RowCount = 0;

            for (int i = 0; i < this.MachAllPckt; ++i)
            {
                this.dgv1.RowCount += 1;
                this.dgv1[Pocket.Name, i].Value = i + 1;
                this.dgv1[TlNum.Name, i].Value = string.Empty;
                this.dgv1[Locked.Name, i].Value = false;
                this.dgv1[JbTlUse.Name, i].Value = false;
                this.dgv1[OriJobTn.Name, i].Value = 0;
                this.dgv1[TlImage.Name, i].Value = null;

                ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, Pocket.Index, i,
                          Color.DarkGray, Color.DarkGray);
            }
        }

        /// <summary>
        /// Blanks TlAllCount rows of dgv2 in white and highlights row 0. This matches
        /// OldCurrentRow2 starting at 0.
        /// </summary>
        private void SetDataGridView2Colum1()
        {
            this.dgv2.RowCount = 0;

            for (int i = 0; i < this.TlAllCount; ++i)
            {
                this.dgv2.RowCount += 1;
                this.dgv2[ToolNumberCol.Name, i].Value = string.Empty;
                this.dgv2[ToolNumberCol.Name, i].Style.BackColor = Color.White;
                this.dgv2[ToolDescription.Name, i].Style.Font = new Font("Microsoft Sans Serif", 8F);
                this.dgv2[ToolImage.Name, i].Value = null;
                this.dgv2[ToolImage.Name, i].Style.BackColor = Color.White;
            }

            this.dgv2.CurrentCell = this.dgv2[ToolDescription.Name, 0];

            this.dgv2[ToolNumberCol.Name, 0].Style.BackColor = Color.Khaki;
            this.dgv2[ToolDescription.Name, 0].Style.BackColor = Color.Khaki;
            this.dgv2[ToolImage.Name, 0].Style.BackColor = Color.Khaki;
        }

        /// <summary>
        /// Reads every pocket of the machine with its fixed flag and any NST or BT data joined on
        /// machine and pocket, and fills dgv1 row pocket-1. It also records NST entries, matches
        /// installed tools against the job list and keeps an untouched snapshot of each pocket in
        /// orgInMachPktTlPrList.
        /// </summary>
        private void ReadDataFromDB()
        {
            // The snapshot and NST list are rebuilt from scratch, so a reload cannot keep entries
            // from an earlier setup.
            orgInMachPktTlPrList.Clear();
            this.NSTList.Clear();

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strCmd = new StringBuilder();
                // Reader columns by position: 0 pocket, 1 tool, 2 fixed flag, 3–5 NST length,
                // diameter and offset location, 6 BT offset location, 7 NST name, 8 NST picture.
                // The loop reads by these indexes, so the select order must not change.
                strCmd.Append("SELECT [MP].[PocketNum],[MP].[ToolNum],[MP].[Fix],[MNST].[NSTLen],[MNST].[NSTDia],[MNST].[NSTOffSetLoc],[MBT].[OffSetLoc],[MNST].[NSTName],[MNST].[NSTpicID] FROM [dbo].[");
                strCmd.Append("MachinePocket");
                strCmd.AppendLine("] AS [MP]");
                strCmd.Append("LEFT JOIN [dbo].[");
                strCmd.Append("MachineNST");
                strCmd.AppendLine("] AS [MNST]");
                strCmd.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");
                strCmd.Append("LEFT JOIN [dbo].[");
                strCmd.Append("MachineBT");
                strCmd.AppendLine("] AS [MBT]");
                strCmd.AppendLine("ON [MP].[CNCID] = [MBT].[CNCID] AND [MP].[PocketNum] = [MBT].[PocketNum]");
                strCmd.AppendLine("WHERE [MP].[CNCID]=@CNCID");

                SqlCommand cmd = conn.CreateCommand();

                cmd.CommandText = strCmd.ToString();
                // A null CNCID is sent as an empty string.
                cmd.Parameters.AddWithValue("@CNCID", (object)this.machine.CNCID ?? string.Empty);

                conn.Open();
                using (SqlDataReader sqlReader = cmd.ExecuteReader())
                {
                    // Selects row 0 and gives it the highlight that OldCurrentRow's initial 0
                    // assumes.
                    this.dgv1.CurrentCell = this.dgv1[TlNum.Name, 0];

                    this.dgv1[Pocket.Name, 0].Style.BackColor = Color.DarkGray;
                    this.dgv1[TlNum.Name, 0].Style.BackColor = Color.Khaki;

                    while (sqlReader.Read())
                    {
                        int pocketNo = myConvertor.ToInt32(sqlReader[0]);

                        // Pocket numbers below 1 are skipped, since the row index is the pocket
                        // number minus one.
                        if (pocketNo > 0)
                        {
                            int index = pocketNo - 1;
                            int toolNum = (int)sqlReader[1];
                            int offsetLoc = myConvertor.ToInt32(sqlReader[5]);
                            int offsetLocBackUp = myConvertor.ToInt32(sqlReader[6]);
                            // Tool number 30000 marks a pocket holding an NST entry instead of a
                            // tool from the tool table; the NST data goes into NSTList.
                            if (toolNum == 30000)
                            {
                                this.dgv1[TlNum.Name, index].Value = "NST";
                                AddNSTList(pocketNo, myConvertor.ToDecimal(sqlReader[3]), myConvertor.ToDecimal(sqlReader[4]), offsetLoc,
                                    myConvertor.ToString(sqlReader[7]), myConvertor.ToString(sqlReader[8]), pocketNo);
                                this.dgv1[TlAsmblyHdNo.Name, index].Value = ""; // not a head
                                this.dgv1[TlImage.Name, index].Value = myConvertor.ToString(sqlReader[8]);
                            }
                            else if (toolNum > 0)
                            {
                                // Tool numbers index the global tool array from 1, so tool 12 is
                                // tool[11].
                                Tool tl = TWformObject.Instance.tool[toolNum - 1];

                                if (tl.TlHdAsmby == 2) // a head with cutters
                                {
                                    this.dgv1[TlNum.Name, index].Value = tl.AsgndTlID;
                                    this.dgv1[TlAsmblyHdNo.Name, index].Value = toolNum;
                                }
                                else if (tl.TlHdAsmby == 3) // Is an alias gone to store
                                {
                                    this.dgv1[TlNum.Name, index].Value = tl.AsgndTlID;
                                    this.dgv1[TlAsmblyHdNo.Name, index].Value = toolNum;
                                    // For this kind, the offset location of the global tool record
                                    // is overwritten with the BT value read for this pocket.
                                    TWformObject.Instance.tool[toolNum - 1].OffsetLocation = offsetLocBackUp;
                                }
                                else
                                {
                                    this.dgv1[TlNum.Name, index].Value = toolNum.ToString(); // no jbTlID yet, not asmbly, not an alias
                                    this.dgv1[TlAsmblyHdNo.Name, index].Value = ""; // not a head
                                }

                                // Every tool-table pocket gets its tool's picture, whatever its
                                // kind.
                                this.dgv1[TlImage.Name, index].Value = tl.Picture;
                            }
                            else
                            {
                                this.dgv1[TlNum.Name, index].Value = ""; // no jbTlID yet, not asmbly, not an alias
                                this.dgv1[TlAsmblyHdNo.Name, index].Value = ""; // not a head
                            }

                            // The database fixed flag becomes the Locked column; job use starts
                            // false and may be set by the matching below.
                            this.dgv1[Locked.Name, index].Value = myConvertor.ToBool(sqlReader[2]);
                            this.dgv1[JbTlUse.Name, index].Value = false;
                            this.dgv1[OriJobTn.Name, index].Value = "";
                            // A tool id of "0" is shown as an empty pocket.
                            if (this.dgv1[TlNum.Name, index].Value.ToString().Equals("0"))
                                this.dgv1[TlNum.Name, index].Value = string.Empty;
                            // Fixed pockets get a red pocket cell, which updateRowColor keeps when
                            // the selection leaves them.
                            if (this.dgv1[Locked.Name, index].Value.Equals(true))
                            {
                                this.dgv1[Pocket.Name, index].Style.BackColor = Color.Red;
                            }
                            // Only tool-table tools not of kind 3 are matched against the job
                            // list; NST and empty pockets never become job tools here.
                            if (toolNum != 30000 && toolNum > 0 && TWformObject.Instance.tool[toolNum - 1].TlHdAsmby != 3) //Not a smt tool
                            {
                                if (TWformObject.Instance.tool[toolNum - 1].TlHdAsmby == 2) // the asmbl tool
                                {
                                    RmvCMTlInMachFrmJobCMTlList(index, TWformObject.Instance.tool[toolNum - 1].AsgndTn);
                                }
                                else if (TWformObject.Instance.tool[toolNum - 1].Alias == "Master") // a single master tool
                                {
                                    // A master in a pocket satisfies its own job entry; -1 as the
                                    // alias means no master-to-slave pair is stored.
                                    RmvMstTlInMachFrmJobTlList(index, toolNum, -1);
                                }
                                else if (TWformObject.Instance.tool[toolNum - 1].Alias == "Slave") // a single_slave_tool
                                {
                                    // A slave in a pocket satisfies its master's job entry, and
                                    // the pair is kept in JbMstrSlvDic.
                                    RmvMstTlInMachFrmJobTlList(index, TWformObject.Instance.tool[toolNum - 1].MasterTn, toolNum);//master tool, slave tool
                                }
                            }

                            // SaveRmvInstallReportInfo looks up removal records in this snapshot
                            // with Contains. Only a removal whose pocket, tool and offset location
                            // equal an entry here reaches the removal report.
                            PocketToolPair pktTlPair = new PocketToolPair();
                            pktTlPair.tn = toolNum;
                            pktTlPair.pn = pocketNo;

                            if (toolNum == 30000)
                            {
                                pktTlPair.offsetlocation = offsetLoc;
                            }
                            else
                            {
                                pktTlPair.offsetlocation = offsetLocBackUp;
                            }
                            orgInMachPktTlPrList.Add(pktTlPair); //This list is used only for checking if the pocket contents are original

                        }

                    }
                    sqlReader.Close();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// When the master number is still a needed job tool, this records the pocket (Index+1) for
        /// it, colours the tool cell, marks the row as job use, keeps a master-to-slave pair when
        /// AliasTn is positive, and takes the master off the needed list.
        /// </summary>
        private void RmvMstTlInMachFrmJobTlList(int Index, int MasterTn, int AliasTn)
        {
            string tnStr = MasterTn.ToString();
            // The key is removed from the list below, so a second pocket holding the same master
            // fails this test and stays unmatched; the first pocket read wins.
            if (this.SmtJbTlListStr.Contains(tnStr))
            {
                if (!this.RoutineMastTnCnPnDic.ContainsKey(tnStr))
                {
                    this.RoutineMastTnCnPnDic.Add(tnStr, Index + 1);
                }
                // Row 0 is the selected row during loading, so it also gets the job selection
                // colour; other rows get only the back colour.
                if (Index == 0)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, TlNum.Index, Index,
                        MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                }
                else
                {
                    ChangeRowColor.SetBackColor(this.dgv1, TlNum.Index, Index, MyColor.SmtCurrJbTlBkColor);
                }

                // Job use marks the pocket as serving the job. ToggleMachineFirstCol refuses to
                // mark such a pocket for removal unless it was added by hand.
                this.dgv1[JbTlUse.Name, Index].Value = true;
                if (AliasTn > 0)
                {
                    if (!this.JbMstrSlvDic.ContainsKey(MasterTn))
                    {
                        this.JbMstrSlvDic.Add(MasterTn, AliasTn);
                    }
                }
                this.SmtJbTlListStr.Remove(tnStr);
            }
        }

        /// <summary>
        /// Same matching for a common tool, keyed as C plus its number, so AsgndTn 5 gives "C5".
        /// The head tool number comes from the TlAsmblyHdNo cell that ReadDataFromDB has just
        /// filled for this row, and is stored in HdTnCMTlDic.
        /// </summary>
        private void RmvCMTlInMachFrmJobCMTlList(int Index, int cmTn)
        {
            string tnStr = "C" + cmTn.ToString();
            if (this.SmtJbTlListStr.Contains(tnStr) == true)
            {
                if (!this.RoutineMastTnCnPnDic.ContainsKey(tnStr))
                {
                    this.RoutineMastTnCnPnDic.Add(tnStr, Index + 1);
                }
                //Change color for tool that are in both machine and job
                if (Index == 0)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, TlNum.Index, Index,
                        MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                }
                else
                {
                    ChangeRowColor.SetBackColor(this.dgv1, TlNum.Index, Index, MyColor.SmtCurrJbTlBkColor);
                }

                this.dgv1[JbTlUse.Name, Index].Value = true;
                int HdTn = myConvertor.ToInt32(this.dgv1[TlAsmblyHdNo.Name, Index].Value); // The asembled tlhead number

                if (!this.HdTnCMTlDic.ContainsKey(tnStr))
                {
                    this.HdTnCMTlDic.Add(tnStr, HdTn);
                }

                //This remove is important because one item could have the same Ln or Dia. For example, a drill and Indexable drill.
                this.SmtJbTlListStr.Remove(tnStr);
            }
        }


        /// <summary>
        /// NonSysTool is a struct, since its fields are set without new. Contains therefore
        /// compares by value and skips an entry equal in every field.
        /// </summary>
        private void AddNSTList(int Pn, decimal Len, decimal Dia, int OffsetLoc, string Name, string picID, int PnOri)
        {
            NonSysTool nst;
            nst.Pn = Pn;
            nst.Len = Len;
            nst.Dia = Dia;
            nst.OffsetLocation = OffsetLoc;
            nst.Name = Name;
            nst.PicID = picID;
            nst.PnOri = PnOri;

            if (!this.NSTList.Contains(nst))
                this.NSTList.Add(nst);
        }


        /// <summary>
        /// Clears the per-session lists before SAMSetupLoad refills them, including the static ones
        /// shared by all instances of the form.
        /// </summary>
        private void CleanListVal()
        {
            this.RptAddPcktTlPairList.Clear();
            this.RptRmvdPcktTlPairList.Clear();
            InMachPktTlPrList.Clear();
            HandAddPcktTlPList.Clear();
            HandRmvPcktTlPList.Clear();
            JbMstrSlvDic.Clear();
            HdTnCMTlDic.Clear();
        }

        #region SAM mathods
        /// <summary>
        /// Runs with the form hidden. The order matters: the grids must exist before the database
        /// fills them, and pocket matching must trim the job list before slave substitution and the
        /// dgv2 fill. The required count must be known before deciding whether to show the form at
        /// all.
        /// </summary>
        private void SAMSetupLoad()
        {
            this.Hide();

            CleanListVal();
            IniFrmVals();
            ReadDataFromDB();

            ChkJbTlStatus(); //Check which tools are ready and which are not

            PocketCal();
            InputNeededTool();
            RequiredPockets();
            // With nothing left to install, Skip runs at once and the form is never shown.
            if (myConvertor.ToInt32(this.RequiredPocketCount.Text) == 0)
            {
                this.NextFn("Skip");
            }
            else
            {
                SetFormNormalSize();
                this.Show();
                ChangeRowBackColor();
                ChangeRowBackColor2();
            }
        }


        /// <summary>
        /// Writes one dgv2 row per needed job tool, at the same index as in SmtJbTlListStr; callers
        /// clear dgv2 first. A plain tool shows its status, in red unless it is OK. A common tool
        /// with heads assigned shows one head chosen by priority: the first OK head, else the first
        /// No Data one, else the first not ready for use, else the first whose status contains M.
        /// If none of these exists, or no head is assigned at all, the row shows No Holder.
        /// </summary>
        private void InputNeededTool()
        {
            //fill Dgv2  
            List<int> tAssmblTlList;
            for (int index = 0; index < this.SmtJbTlListStr.Count; index++)
            {
                string tlNo = this.SmtJbTlListStr[index];

                if (tlNo.ToUpper().Contains("C"))
                {
                    this.dgv2[ToolNumberCol.Name, index].Value = tlNo;
                    // Drops the C prefix, so "C5" gives common tool 5, found at comTool[4].
                    int CMTn = myConvertor.ToInt32(tlNo.Substring(1));
                    if (TWformObject.Instance.comTool[CMTn - 1].AssignTlHd)
                    {
                        tAssmblTlList = new List<int>();
                        // Fetches the heads assembled for this common tool for the chosen tool
                        // type.
                        tAssmblTlList = SQLFunctions.GetAllTlAssmblFromDB(CMTn, myStaticVar.MachTlTypeChosen);
                        bool Breakloop = false;
                        foreach (int i in tAssmblTlList)
                        {
                            // An OK head is shown in black with the common tool's own status and
                            // picture, and its head number is stored in the hidden column.
                            if (TWformObject.Instance.tool[i - 1].UseStatus.Equals("OK"))
                            {
                                Setdgv2Col2ValColor(i, index, Color.Black,
                                    TWformObject.Instance.comTool[CMTn - 1].UseStatus,
                                    TWformObject.Instance.comTool[CMTn - 1].Picture);
                                Breakloop = true;
                                break;
                            }
                        }
                        // Each later pass runs only if no earlier pass found a head, which sets
                        // the priority order.
                        if (!Breakloop)
                        {
                            foreach (int i in tAssmblTlList)
                            {
                                string status = TWformObject.Instance.tool[i - 1].UseStatus;
                                if (status.Equals("No Data"))
                                {
                                    Setdgv2Col2ValColor(i, index, Color.Red, status, TWformObject.Instance.tool[i - 1].Picture);
                                    Breakloop = true;
                                    break;
                                }
                            }
                        }

                        if (!Breakloop)
                        {
                            foreach (int i in tAssmblTlList)
                            {
                                string status = TWformObject.Instance.tool[i - 1].UseStatus;
                                if (myFunctionModel.ChkTlStatusNotReadyForUse(status) == true)
                                {
                                    Setdgv2Col2ValColor(i, index, Color.Red, status, TWformObject.Instance.tool[i - 1].Picture);
                                    Breakloop = true;
                                    break;
                                }
                            }
                        }

                        if (!Breakloop)
                        {
                            foreach (int i in tAssmblTlList)
                            {
                                string status = TWformObject.Instance.tool[i - 1].UseStatus;
                                if (status.Contains("M"))
                                {
                                    Setdgv2Col2ValColor(i, index, Color.Red, status, TWformObject.Instance.tool[i - 1].Picture);
                                    Breakloop = true;
                                    break;
                                }
                            }
                        }
                        if (!Breakloop)
                        {
                            Setdgv2Col2ValColor(index, Color.Red, NoHolder, TWformObject.Instance.comTool[CMTn - 1].Picture);
                        }
                    }
                    else
                    {
                        Setdgv2Col2ValColor(index, Color.Red, NoHolder, TWformObject.Instance.comTool[CMTn - 1].Picture);

                    }
                }
                else
                {
                    // Plain entries are tool numbers; after ChkJbTlStatus this may be a
                    // substituted slave rather than the routine's master.
                    int tn = myConvertor.ToInt32(tlNo);
                    Tool tl = TWformObject.Instance.tool[tn - 1];
                    this.dgv2[ToolNumberCol.Name, index].Value = tn.ToString();
                    this.dgv2[TlAsmblyHdNum.Name, index].Value = "";
                    Setdgv2Col2ValColor(index, Color.Black, tl.UseStatus, tl.Picture);
                    if (!tl.UseStatus.Equals("OK"))
                    {
                        Setdgv2Col2ValColor(index, Color.Red, tl.UseStatus, tl.Picture);
                    }
                }
            }
            // Puts the current dgv2 cell back on row 0 after the refill.
            this.dgv2.CurrentCell = this.dgv2[ToolDescription.Name, 0];
        }

        /// <summary>
        /// Overload without a head number, used for plain tools and No Holder rows; the head column
        /// keeps whatever value the row had.
        /// </summary>
        private void Setdgv2Col2ValColor(int i, Color color, string status, string picture)
        {
            this.dgv2[ToolDescription.Name, i].Style.ForeColor = color;
            this.dgv2[ToolDescription.Name, i].Style.SelectionForeColor = color;
            this.dgv2[ToolDescription.Name, i].Value = status;
            this.dgv2[ToolImage.Name, i].Value = picture;
        }

        /// <summary>
        /// Overload that also stores the chosen head number in the hidden TlAsmblyHdNum column,
        /// which AddTool copies into dgv1.
        /// </summary>
        private void Setdgv2Col2ValColor(int tn, int i, Color color, string status, string picture)
        {
            this.dgv2[ToolDescription.Name, i].Style.ForeColor = color;
            this.dgv2[ToolDescription.Name, i].Style.SelectionForeColor = color;
            this.dgv2[ToolDescription.Name, i].Value = status;
            this.dgv2[TlAsmblyHdNum.Name, i].Value = tn;
            this.dgv2[ToolImage.Name, i].Value = picture;
        }

        /// <summary>
        /// "+" adds one to the count; any other text subtracts one.
        /// </summary>
        private void EmptyPktAddMinus(string action)
        {
            if (action.Equals("+"))
                this.EmptPcktValue += 1;
            else
                this.EmptPcktValue -= 1;
        }

        /// <summary>
        /// Counts the non-empty tool-number cells in dgv2. Each needed tool takes one row, so this
        /// is the number of pockets still to fill.
        /// </summary>
        private void RequiredPockets()
        {
            int JbTlPktCount = 0;
            for (int index = 0; index < this.TlAllCount; index++)
            {
                // Cleared rows hold string.Empty, so blank rows are not counted.
                if (!this.dgv2[ToolNumberCol.Name, index].Value.ToString().Equals(string.Empty))
                {
                    JbTlPktCount += 1;
                }
            }
            this.RequiredPocketCount.Text = JbTlPktCount.ToString();
        }

        private void RequiredPktAddMinus(string action)
        {
            if (action.Equals("+"))
                this.RqdPcktValue += 1;
            else
                this.RqdPcktValue -= 1;
        }

        private const decimal ConstTolVal = 5;


        /// <summary>
        /// Counts the free pockets (empty and not fixed) for the label and rebuilds
        /// InMachPktTlPrList from the rest. A fixed empty pocket falls into the second branch but
        /// adds no pair, because its tool number comes out as 0.
        /// </summary>
        private void PocketCal()
        {
            int emptyPktCount = 0;
            InMachPktTlPrList.Clear();

            for (int index = 0; index < this.MachAllPckt; index++)
            {
                if (this.dgv1[TlNum.Name, index].Value.ToString().Equals(string.Empty)
                    && this.dgv1[Locked.Name, index].Value.Equals(false))
                {
                    int pharedNo = myConvertor.ToInt32(this.dgv1[Pocket.Name, index].Value);
                    MachEmptPcktList.Add(pharedNo);
                    emptyPktCount += 1;
                }
                else
                {
                    int pocketNo = myConvertor.ToInt32(this.dgv1[Pocket.Name, index].Value);
                    int toolNo;
                    // Column 1 is TlNum and column 5 is TlAsmblyHdNo. An id containing C or BT
                    // stands for a head, so the head number is used instead of the id.
                    if (this.dgv1[1, index].Value.ToString().Equals(string.Empty))
                    {
                        toolNo = 0;
                    }
                    else if (this.dgv1[1, index].Value.ToString().ToUpper().Contains("C")
                        || this.dgv1[1, index].Value.ToString().ToUpper().Contains("BT"))
                    {
                        toolNo = myConvertor.ToInt32(this.dgv1[5, index].Value);
                    }
                    else
                    {
                        toolNo = myConvertor.ToInt32(this.dgv1[1, index].Value);
                    }

                    // An NST pocket takes its offset location from the NSTList entry for the same
                    // pocket.
                    if (toolNo == 30000)
                    {
                        for (int NSTIn = 0; NSTIn < this.NSTList.Count; NSTIn++)
                        {
                            if (pocketNo == this.NSTList[NSTIn].Pn)
                            {
                                InMachPktTlPairListFn(pocketNo, toolNo, this.NSTList[NSTIn].OffsetLocation);
                            }
                        }
                    }
                    else if (toolNo > 0)
                    {
                        // Other tools take the offset location from the global tool record.
                        InMachPktTlPairListFn(pocketNo, toolNo, TWformObject.Instance.tool[toolNo - 1].OffsetLocation);
                    }
                }
            }
            // The label becomes the source for later add, remove and undo count changes.
            this.EmptyPocketCount.Text = emptyPktCount.ToString();
        }


        private void InMachPktTlPairListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPr = new PocketToolPair();
            pktTlPr.pn = pocketNo;
            pktTlPr.tn = toolNo;
            pktTlPr.offsetlocation = offsetlocation;
            InMachPktTlPrList.Add(pktTlPr);
        }

        private void HandAddPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPr = new PocketToolPair();
            pktTlPr.pn = pocketNo;
            pktTlPr.tn = toolNo;
            pktTlPr.offsetlocation = offsetlocation;
            HandAddPcktTlPList.Add(pktTlPr);
        }

        /// <summary>
        /// For each needed plain tool whose status is not OK, asks the database for slave tools in
        /// the same tool group. The first OK slave replaces the master in SmtJbTlListStr, and the
        /// master-to-slave pair is recorded. Common tools and OK tools are left alone, and a master
        /// with no OK slave stays in the list.
        /// </summary>
        private void ChkJbTlStatus()
        {
            for (int i = SmtJbTlListStr.Count - 1; i >= 0; i--)
            {
                string tlNoStr = this.SmtJbTlListStr[i];

                if (!tlNoStr.ToUpper().Contains("C"))//These lists don't have C
                {
                    int tlNo = myConvertor.ToInt32(tlNoStr);

                    string tlStatus = TWformObject.Instance.tool[tlNo - 1].UseStatus;

                    if (!tlStatus.Equals("OK"))
                    {
                        List<int> tlArray = new List<int>();
                        tlArray =
                            SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", TWformObject.Instance.tool[tlNo - 1].ToolGroup,
                            "Slave", myStaticVar.MachTlTypeChosen);

                        if (tlArray.Count > 0)
                        {
                            int j = 0;
                            do
                            {
                                // Non-positive numbers in the result are skipped.
                                if (tlArray[j] > 0 && TWformObject.Instance.tool[tlArray[j] - 1].UseStatus == "OK")
                                {
                                    if (!JbMstrSlvDic.ContainsKey(tlNo))
                                    {
                                        JbMstrSlvDic.Add(tlNo, tlArray[j]);
                                    }
                                    // Replaces the entry in place, so dgv2 and later adds deal
                                    // with the slave number; AddTool maps it back to the master
                                    // key through GetRoutineMasterTnOrCn.
                                    this.SmtJbTlListStr[i] = tlArray[j].ToString();
                                    break; // if find one, jump out of loop 
                                }
                                j += 1;
                            }
                            while (j < tlArray.Count);
                        }
                    }
                }
            }
        }
        #endregion SAM methods 

        /// <summary>
        /// Restores the full form size and progress bar position, also when returning from
        /// SmartTIFrm.
        /// </summary>
        private void SetFormNormalSize()
        {
            this.Size = new Size(1024, 768);
            this.progressBar1.Size = new Size(140, 6);
            this.progressBar1.Location = new Point(442, 741);
        }

        /// <summary>
        /// Load order: hot spots, clearance, offset settings, then setup. Any exception is shown in
        /// MsgLab, and the background image is loaded in the finally block whatever happens.
        /// </summary>
        private void RoutineTPFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.myInitial();

                this.ClearanceVal = ConstTolVal;
                if (myStaticVar.UnitType == "inch")
                {
                    // 5 / 25.4 ≈ 0.19685, the same clearance in inch units.
                    ClearanceVal = 5M / 25.4M;
                }
                // Fills the three offset setting fields used later by AddTool.
                SQLFunctions.GetOffsetType(out RadOffsetSel, out UserOption, out DiaRadUploading);
                this.SAMSetupLoad();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                this.SetBkgImage(); // Load Background image is last to exit fastly
            }
        }

        /// <summary>
        /// Moves the dgv1 selection up one row from OldCurrentRow and repaints. At row 0 it clears
        /// the held-up flag, which ends the repeat.
        /// </summary>
        private void UpMachine()
        {
            if (this.dgv1.RowCount > 0)
            {
                // Reselects the TlNum cell of the highlighted row first, so the move always starts
                // from OldCurrentRow and stays in the TlNum column.
                this.dgv1.CurrentCell = this.dgv1[TlNum.Name, this.OldCurrentRow];
                int index = this.dgv1.CurrentRow.Index;

                if (index >= 1)
                    this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, index - 1];

                else
                {
                    this.MachUpBtnMsHdDn = false;
                }

                this.ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Moves the dgv1 selection down one row and repaints. At the last row it clears the
        /// held-down flag, which ends the repeat.
        /// </summary>
        private void DownMachine()
        {
            if (this.dgv1.RowCount > 0)
            {
                this.dgv1.CurrentCell = this.dgv1[TlNum.Name, this.OldCurrentRow];
                int index = this.dgv1.CurrentRow.Index;

                if (this.dgv1.RowCount > index + 1)
                {
                    this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, index + 1];
                }

                else
                {
                    this.MachDnBtnMsHdDn = false;
                }

                this.ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Moves the dgv2 selection up one row while there is a row above, then repaints dgv2 and
        /// its description box.
        /// </summary>
        private void UpTool()
        {
            if (this.dgv2.RowCount > 0)
            {
                int index = this.dgv2.CurrentRow.Index;

                if (index >= 1)
                {
                    this.dgv2.CurrentCell = this.dgv2[this.dgv2.CurrentCell.ColumnIndex, index - 1];
                }
                else
                {
                    this.MachUpBtnMsHdDn = false;
                }

                this.ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Moves the dgv2 selection down one row while there is a row below, then repaints dgv2 and
        /// its description box.
        /// </summary>
        private void DownTool()
        {
            if (this.dgv2.RowCount > 0)
            {
                int index = this.dgv2.CurrentRow.Index;

                if (this.dgv2.RowCount > index + 1)
                    this.dgv2.CurrentCell = this.dgv2[this.dgv2.CurrentCell.ColumnIndex, index + 1];
                else
                {
                    this.MachDnBtnMsHdDn = false;
                }

                this.ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Passes this form's machine grid, message label, description box and NST list to
        /// updateRowColor.
        /// </summary>
        private void ChangeRowBackColor()
        {
            this.updateRowColor(this.dgv1, this.MsgLab, this.TlInMachDesc, this.NSTList);
        }

        // Tool wall
        private void ChangeRowBackColor2()
        {
            // Repaints the old dgv2 row white and the current row khaki only when the row has
            // changed. It then shows the current tool's description, using the hidden head column
            // for head lookups.
            if (this.dgv2.RowCount > 0)
            {
                int currentRow = this.dgv2.CurrentCell.RowIndex;

                if (this.OldCurrentRow2 != currentRow)
                {

                    this.dgv2[ToolNumberCol.Name, this.OldCurrentRow2].Style.BackColor = Color.White;
                    this.dgv2[ToolDescription.Name, this.OldCurrentRow2].Style.BackColor = Color.White;
                    this.dgv2[ToolImage.Name, this.OldCurrentRow2].Style.BackColor = Color.White;

                    this.dgv2[ToolNumberCol.Name, currentRow].Style.BackColor = Color.Khaki;
                    this.dgv2[ToolDescription.Name, currentRow].Style.BackColor = Color.Khaki;
                    this.dgv2[ToolImage.Name, currentRow].Style.BackColor = Color.Khaki;


                    OldCurrentRow2 = currentRow;
                }
                myFunctionModel.TlDescription(this.dgv2, this.TlSelDesc, TlAsmblyHdNum.Index, currentRow);
            }
        }

        /// <summary>
        /// The parameters share names with this form's fields, and ChangeRowBackColor passes those
        /// same fields. When the selection moves to a new row, the old row is restored first: red
        /// pocket if fixed, the job colour for a tool matched at load, the added colour for a
        /// hand-added tool, otherwise white with a khaki selection colour. The current row is then
        /// painted the same way, with khaki for ordinary tools. If the selection stays on the same
        /// row, only the current row is repainted.
        /// </summary>
        private void updateRowColor(DataGridView dgv1, Label MsgLab, RichTextBox TlDesc, List<NonSysTool> NSTList)
        {
            if (dgv1.RowCount > 0)
            {
                int currentRow = dgv1.CurrentCell.RowIndex;

                if (this.OldCurrentRow != currentRow) // if the current position is a new row
                {
                    if (dgv1[Locked.Name, this.OldCurrentRow].Value.Equals(true))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, Pocket.Index, this.OldCurrentRow,
                          MyColor.FixPocketColor, MyColor.FixPocketColor);
                    }

                    // A hand-added tool is also flagged as job use, so the added back colour is
                    // what tells it apart from a tool matched at load.
                    if (dgv1[JbTlUse.Name, this.OldCurrentRow].Value.Equals(true)
                        && dgv1[TlNum.Name, this.OldCurrentRow].Style.BackColor != MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, this.OldCurrentRow,
                          MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else if (dgv1[TlNum.Name, this.OldCurrentRow].Style.BackColor == MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, this.OldCurrentRow,
                          MyColor.TlAddedBkColor, MyColor.TlAddedBkColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, this.OldCurrentRow,
                           Color.White, Color.Khaki);

                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlImage.Index, this.OldCurrentRow,
                            Color.White, Color.Khaki);
                    }

                    // current row
                    if (dgv1[Locked.Name, currentRow].Value.Equals(true))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, Pocket.Index, currentRow,
                          MyColor.FixPocketColor, MyColor.FixPocketColor);
                    }
                    else
                    {
                        // For an unlocked pocket, a click on its pocket cell may mark or unmark it
                        // for removal.
                        this.ToggleMachineFirstCol(currentRow);
                    }

                    if (dgv1[JbTlUse.Name, currentRow].Value.Equals(true)
                        && dgv1[TlNum.Name, currentRow].Style.BackColor != MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, currentRow,
                             MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else if (dgv1[TlNum.Name, currentRow].Style.BackColor == MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, currentRow,
                             MyColor.TlAddedBkColor, MyColor.TlAddedSelectionColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, currentRow,
                            Color.Khaki, Color.Khaki);

                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlImage.Index, currentRow,
                            Color.Khaki, Color.Khaki);
                    }

                    // Updated only after both rows are painted, since restoring the old row reads
                    // this index.
                    this.OldCurrentRow = currentRow;

                }
                else if (dgv1[Locked.Name, currentRow].Value.Equals(true))
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, Pocket.Index, currentRow,
                        MyColor.FixPocketColor, MyColor.FixPocketColor);
                }
                else
                {
                    this.ToggleMachineFirstCol(currentRow);

                    if (dgv1[JbTlUse.Name, currentRow].Value.Equals(true)
                        && dgv1[TlNum.Name, currentRow].Style.BackColor != MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, currentRow,
                             MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else if (dgv1[TlNum.Name, currentRow].Style.BackColor == MyColor.TlAddedBkColor)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, currentRow,
                             MyColor.TlAddedBkColor, MyColor.TlAddedSelectionColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlNum.Index, currentRow,
                            Color.Khaki, Color.Khaki);
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, TlImage.Index, currentRow,
                            Color.Khaki, Color.Khaki);
                    }
                }

                // Shows the current pocket's tool description; the NST overload is used when an
                // NST list is supplied.
                if (TlDesc != null)
                {
                    if (NSTList != null)
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, TlNum.Index, currentRow, NSTList);
                    }
                    else
                        myFunctionModel.TlDescription(dgv1, TlDesc, TlNum.Index, currentRow);
                }
            }
        }

        // Marks or unmarks the pocket cell of the current row for removal
        private void ToggleMachineFirstCol(int currentRow)
        {
            // Acts only when the current cell is the pocket cell. Clicking an occupied pocket
            // flips its pocket cell between dark grey and the removal colour, which
            // ManualRemoveTool looks for later.
            if (this.dgv1.CurrentCell == this.dgv1[Pocket.Name, currentRow]
                && this.dgv1[TlNum.Name, currentRow].Value.ToString() != "")
            {
                // A tool matched to the job at load cannot be marked; a hand-added one can,
                // because its cell has the added colour.
                if (this.dgv1[JbTlUse.Name, currentRow].Value.Equals(true)
                    && this.dgv1[TlNum.Name, currentRow].Style.BackColor != MyColor.TlAddedBkColor)
                {
                    this.MsgLab.Text = "Smart tools in machine are not allowed to be removed!";
                    return;
                }

                if (this.dgv1[Pocket.Name, currentRow].Style.BackColor == Color.DarkGray)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, Pocket.Index, currentRow,
                        MyColor.TlRmvdBkColor, MyColor.TlRmvdBkColor);
                    return;
                }

                ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, Pocket.Index, currentRow,
                    Color.DarkGray, Color.DarkGray);
                return;
            }

            // Clicking the pocket cell of an empty pocket sets it back to dark grey, so a click
            // does not leave an empty pocket marked.
            if (this.dgv1.CurrentCell == this.dgv1[Pocket.Name, currentRow]
                && this.dgv1[TlNum.Name, currentRow].Value.ToString() == "")
            {
                ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, Pocket.Index, currentRow,
                    Color.DarkGray, Color.DarkGray);
            }
        }

        /// <summary>
        /// Dispatches a click by the hot spot under the cursor: the local Next and Skip rectangles,
        /// then base RectArray entries 2 (exit), 3 (back), 7 (remove), 11 (undo) and 15 (add). Any
        /// exception is shown in MsgLab.
        /// </summary>
        private void RoutineTPFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (this.myRectArray[0].IsInside(cursorX, cursorY))
                {
                    this.NextFn("Next");
                }
                else if (this.myRectArray[1].IsInside(cursorX, cursorY))
                {
                    this.NextFn("Skip");
                }
                else if (this.RectArray[2].IsInside(cursorX, cursorY)) //EXIT
                {
                    this.ExitFn();
                }
                else if (this.RectArray[3].IsInside(cursorX, cursorY)) //Back
                {
                    this.ReturnFn();
                }
                else if (this.RectArray[7].IsInside(cursorX, cursorY)) //Remove tool
                {
                    this.ManualRemoveTool();
                }
                else if (RectArray[11].IsInside(cursorX, cursorY)) // Undo
                {
                    // Undo runs only when the stack holds an event.
                    if (AddRmvEventList.Count > 0)
                    {
                        Undo();
                    }
                }
                else if (this.RectArray[15].IsInside(cursorX, cursorY)) //Add
                {
                    this.AddTool();
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Puts the selected needed tool (dgv2 row OldCurrentRow2) into the selected pocket (dgv1
        /// row OldCurrentRow). It refuses when the tool row is empty, the tool is not OK, the
        /// pocket is occupied or the pocket is fixed, and it may stop at the crash warning. On
        /// success it records the pocket for the job key, removes the tool from the needed list,
        /// pushes an Add undo record and rebuilds dgv2.
        /// </summary>
        private void AddTool()
        {
            string tlStatus = string.Empty;
            int tn = 0;

            if (this.dgv1.RowCount > 0 && this.dgv2.RowCount > 0)
            {
                // An empty dgv2 row is ignored without a message.
                if (this.dgv2[ToolNumberCol.Name, this.OldCurrentRow2].Value.ToString() == string.Empty)
                {
                    return;
                }

                tn = myFunctionModel.GetTnInSelTlDgv(this.dgv2, this.OldCurrentRow2);
                // A tool number of 0 leaves the status empty, so the OK test below refuses it.
                if (tn > 0)
                {
                    tlStatus = TWformObject.Instance.tool[tn - 1].UseStatus;
                }

                if (!tlStatus.Equals("OK"))
                {
                    this.MsgLab.Text = "The tool is not \"OK\" status!";
                    return;
                }

                if (this.dgv1[TlNum.Name, this.OldCurrentRow].Value.ToString() != string.Empty)
                {
                    this.MsgLab.Text = "Machine pocket is not empty!";
                    return;
                }

                if (myConvertor.ToBool(this.dgv1[Locked.Name, this.OldCurrentRow].Value))
                {
                    this.MsgLab.Text = "Machine pocket is fixed!";
                    return;
                }

                string msg;
                // The neighbour crash check runs only in the advanced version and only on machines
                // without random pocket access. The user may accept the warning and go on.
                if (myStaticVar.AdvancedVer && !machine.RandomAcc && IsAddOneTlCrash(out msg, this.OldCurrentRow,
                      myFunctionModel.GetTnInSelTlDgv(this.dgv2, this.OldCurrentRow2)))
                {
                    if (!TlCrashWarnFrm.Show("TlCrash", msg))
                    {
                        return;
                    }
                }

                string jbTlNoStr = this.dgv2[ToolNumberCol.Name, this.OldCurrentRow2].Value.ToString();
                Tool tl = TWformObject.Instance.tool[tn - 1];
                // When offsets are not kept in the machine: with both wear offsets zero, the
                // stored wear values are reset to zero. Otherwise the warning form is shown,
                // except that with DiaRadUploading 0 only a non-zero length wear offset shows it.
                if (!machine.OffsetInMachine)
                {
                    if (tl.WearOSDia == 0 && tl.WearOSLen == 0)
                    {
                        tl.WearOS007Dia = 0;
                        tl.WearOS007Len = 0;
                    }
                    else if (DiaRadUploading == 0)
                    {
                        if (tl.WearOSLen != 0)
                        {
                            tl.ShowWOSWarnFrm();
                        }
                    }
                    else
                    {
                        tl.ShowWOSWarnFrm();
                    }
                }
                // The dgv2 id, which may be C-prefixed, goes into the pocket, together with the
                // head number from dgv2's hidden column.
                this.dgv1[TlNum.Name, this.OldCurrentRow].Value = jbTlNoStr;
                this.dgv1[TlAsmblyHdNo.Name, this.OldCurrentRow].Value = this.dgv2[TlAsmblyHdNum.Name, this.OldCurrentRow2].Value;
                this.dgv1[JbTlUse.Name, this.OldCurrentRow].Value = true;
                this.dgv1[TlImage.Name, this.OldCurrentRow].Value = tl.Picture;

                ChangeRowColor.SetBackColor(this.dgv1, TlNum.Index, this.OldCurrentRow, MyColor.TlAddedBkColor);
                // The selection colour goes on the cell that is current before the next line moves
                // the current cell to the pocket's TlNum cell.
                this.dgv1.CurrentCell.Style.SelectionBackColor = MyColor.SmtCurrJbTlSelectionColor;
                this.dgv1.CurrentCell = this.dgv1[TlNum.Name, this.OldCurrentRow];

                if (jbTlNoStr.ToUpper().Contains("C"))
                {
                    if (!this.HdTnCMTlDic.ContainsKey(jbTlNoStr))
                    {
                        // Keeps the head number for the common tool key, so the generator and
                        // install form can find the head that stands for it.
                        this.HdTnCMTlDic.Add(jbTlNoStr, tn); //C+tn, tn
                    }
                }
                // A slave number is mapped to its master, so the key matches the routine's tool
                // number; slave 15 of master 12 is stored under "12".
                string routineMastTnCn = this.GetRoutineMasterTnOrCn(jbTlNoStr);
                if (!this.RoutineMastTnCnPnDic.ContainsKey(routineMastTnCn))
                {
                    // Pockets are stored 1-based, so row 3 is pocket 4.
                    this.RoutineMastTnCnPnDic.Add(routineMastTnCn, this.OldCurrentRow + 1);
                }

                // Removes the exact dgv2 string, which is the slave number when ChkJbTlStatus
                // substituted one.
                this.SmtJbTlListStr.Remove(jbTlNoStr);

                // Records pocket, tool and the tool record's offset location, for both Undo and
                // the add report.
                HandAddPcktTlPListFn(myConvertor.ToInt32(this.dgv1[Pocket.Name, this.OldCurrentRow].Value), tn, TWformObject.Instance.tool[tn - 1].OffsetLocation);
                AddRmvEventList.Add(Add);

                // Both counts are reloaded from the labels and reduced by one, so 5 empty and 3
                // required become 4 and 2.
                this.EmptPcktValue = System.Convert.ToInt32(this.EmptyPocketCount.Text);
                this.RqdPcktValue = System.Convert.ToInt32(this.RequiredPocketCount.Text);
                this.EmptyPktAddMinus("-");
                this.RequiredPktAddMinus("-");
                this.EmptyPocketCount.Text = this.EmptPcktValue.ToString();
                this.RequiredPocketCount.Text = this.RqdPcktValue.ToString();
                // dgv2 is cleared and refilled from the trimmed list, so the remaining tools move
                // up one row.
                this.ClearToolDataGridView();
                this.InputNeededTool();
                ChangeRowBackColor();
                this.ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Checks the pockets on both sides of machRow, wrapping around the magazine. With 24
        /// pockets, row 0 has neighbours 23 and 1, and row 23 has neighbours 22 and 0. The message
        /// names 1-based pocket pairs: adding to pocket 1 with both neighbours clashing gives "1
        /// and 24; 1 and 2".
        /// </summary>
        private bool IsAddOneTlCrash(out string msg, int machRow, int tn2)
        {
            msg = "";
            int a;

            if (machRow == 0)
            {
                a = (machine.Pocket - 1);
            }
            else
            {
                a = (machRow - 1);
            }
            int b;
            if (machRow == (machine.Pocket - 1))
            {
                b = 0;
            }
            else
            {
                b = (machRow + 1);
            }
            // m and n are the 1-based pocket numbers of the two neighbours, used only in the
            // message text.
            int m = a + 1;
            int n = b + 1;
            bool crash1 = ChkCrashFn(a, tn2);
            bool crash2 = ChkCrashFn(b, tn2);
            string p = System.Convert.ToString(machRow + 1);
            if (crash1)
            {
                if (crash2)
                {
                    msg = p + " and " + m + "; " + p + " and " + n;
                    return true;
                }
            }
            if (crash1)
            {
                msg = p + " and " + m;
                return true;
            }
            if (crash2)
            {
                msg = p + " and " + n;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports a clash when the pocket spacing minus both tool radii minus ClearanceVal is zero
        /// or less; an empty neighbour never clashes. For example, spacing 50, a neighbour of
        /// diameter 40 and a new tool of 50 give 50 - 20 - 25 - 5 = 0, a clash, while a new tool of
        /// 48 leaves 1 and passes.
        /// </summary>
        private bool ChkCrashFn(int row, int tn2)
        {
            decimal toolDia2 = 0M;
            if (tn2 > 0)
            {
                toolDia2 = TWformObject.Instance.tool[tn2 - 1].Dia;
            }
            decimal pktSpace = machine.PktSpace;

            if (this.dgv1[TlNum.Name, row].Value.ToString() != "")
            {
                int tn1 = myFunctionModel.GetTnInMachPkt(this.dgv1, row);
                int pn1 = row + 1;
                decimal toolDia1 = 0M;
                if (tn1 > 0)
                {
                    // An NST neighbour takes its diameter from the NSTList entry for its pocket.
                    if (tn1 == 30000)
                    {
                        for (int i = 0; i < this.NSTList.Count; i++)
                        {
                            if (this.NSTList[i].Pn == pn1)
                            {
                                toolDia1 = this.NSTList[i].Dia;
                            }
                        }
                    }
                    else
                    {
                        toolDia1 = TWformObject.Instance.tool[tn1 - 1].Dia;
                    }
                    if ((pktSpace - (toolDia1 / 2) - (toolDia2 / 2) - ClearanceVal) <= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Removes every pocket whose pocket cell carries the removal selection colour, not just
        /// the current row. When nothing is marked it shows a hint instead.
        /// </summary>
        private void ManualRemoveTool()
        {
            bool selected = false;
            for (int i = 0; i < this.dgv1.RowCount; i++)
            {
                if (this.dgv1[Pocket.Name, i].Style.SelectionBackColor == MyColor.TlRmvdBkColor)
                {
                    this.dgv1.CurrentCell = this.dgv1[TlNum.Name, i];
                    this.RmvTlFn(i);
                    selected = true;
                }
            }
            if (!selected)
                this.MsgLab.Text = @"To remove a tool, click corresponding pocket column first. Otherwise, check if this tool is fixed or locked!";

        }

        /// <summary>
        /// Empties one pocket. The tool number is the head number for C or BT ids, otherwise the id
        /// itself. A removal record is pushed first, and the empty count always rises by one.
        /// </summary>
        private void RmvTlFn(int row)
        {

            int tn = 0;
            this.dgv1.CurrentCell = this.dgv1[TlNum.Name, row];
            string tlNo = this.dgv1[TlNum.Name, row].Value.ToString();

            // The C test looks anywhere in the id, while the BT test looks only at the start.
            if (tlNo.ToUpper().Contains("C") || tlNo.ToUpper().StartsWith("BT"))
            {
                tn = myConvertor.ToInt32(this.dgv1[TlAsmblyHdNo.Name, row].Value); //get hd tlno
            }
            else
            {
                tn = myConvertor.ToInt32(tlNo);

            }

            int pn = myConvertor.ToInt32(this.dgv1[Pocket.Name, row].Value);
            // An NST pocket records the offset location kept in NSTList for that pocket.
            if (tn == 30000)
            {
                for (int NSTIn = 0; NSTIn < this.NSTList.Count; NSTIn++)
                {
                    if (pn == this.NSTList[NSTIn].Pn)
                    {
                        HandRmvPcktTlPListFn(pn, tn, this.NSTList[NSTIn].OffsetLocation);
                    }
                }
            }
            else
            {
                HandRmvPcktTlPListFn(pn, tn, TWformObject.Instance.tool[tn - 1].OffsetLocation); //original installed tool
            }

            // For a job tool, whether matched at load or added by hand: its id goes back to the
            // front of the needed list, its pocket key is dropped, the tool status is set back to
            // OK, dgv2 is rebuilt, the required count rises by one and an RmvSmtJobTool event is
            // pushed.
            if (this.dgv1[JbTlUse.Name, row].Value.Equals(true) || this.dgv1[TlNum.Name, row].Style.BackColor == MyColor.TlAddedBkColor)
            {
                string routineMastTnCn = this.GetRoutineMasterTnOrCn(tlNo);
                if (this.RoutineMastTnCnPnDic.ContainsKey(routineMastTnCn))
                {
                    this.RoutineMastTnCnPnDic.Remove(routineMastTnCn);
                }

                this.SmtJbTlListStr.Insert(0, tlNo);
                this.dgv1[JbTlUse.Name, row].Value = false;
                // The status is reset on the global tool record, so other screens see the tool as
                // OK too.
                TWformObject.Instance.tool[tn - 1].UseStatus = "OK";
                this.ClearToolDataGridView();
                this.InputNeededTool();

                AddRmvEventList.Add(RmvSmtJobTool);

                this.RqdPcktValue = myConvertor.ToInt32(this.RequiredPocketCount.Text);
                this.RequiredPktAddMinus("+");
                this.RequiredPocketCount.Text = this.RqdPcktValue.ToString();
            }
            else
            {
                // A pocket that was not serving the job only records the removal, for undo and the
                // removal report.
                AddRmvEventList.Add(RmvNoneJobTool);
            }
            // Clears the row before repainting, so updateRowColor treats it as an ordinary empty
            // pocket.
            this.ClearMachTableRow(row);
            ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, TlNum.Index, row,
                Color.White, Color.Khaki);
            this.EmptPcktValue = myConvertor.ToInt32(this.EmptyPocketCount.Text);
            this.EmptyPktAddMinus("+");
            this.EmptyPocketCount.Text = this.EmptPcktValue.ToString();
            ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, Pocket.Index, row,
                Color.DarkGray, Color.DarkGray);

            ChangeRowBackColor();
            ChangeRowBackColor2();
        }

        /// <summary>
        /// Clears only the tool id, head number and image; the lock and job flags are left to the
        /// callers.
        /// </summary>
        private void ClearMachTableRow(int row)
        {
            this.dgv1[TlNum.Name, row].Value = string.Empty;
            this.dgv1[TlAsmblyHdNo.Name, row].Value = string.Empty;
            this.dgv1[TlImage.Name, row].Value = null;
        }

        private void HandRmvPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPr = new PocketToolPair();
            pktTlPr.pn = pocketNo;
            pktTlPr.tn = toolNo;
            pktTlPr.offsetlocation = offsetlocation;
            HandRmvPcktTlPList.Add(pktTlPr);
        }

        /// <summary>
        /// Minimizes the form on a double click away from every active hot spot.
        /// </summary>
        private void RoutineTPFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (IsActiveRect(cursorX, cursorY))
                    return;

                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// Shows a hand cursor over active hot spots. The undo hot spot shows a hand only while
        /// there is something to undo.
        /// </summary>
        private void RoutineTPFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (this.RectArray[11].IsInside(cursorX, cursorY)) // Undo rectangle button
                {
                    if (AddRmvEventList.Count > 0)
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else if (IsActiveRect(cursorX, cursorY) == true)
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
                this.MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// True over any hot spot this form handles: Next, Skip, and base entries 2, 3, 4, 7, 10,
        /// 11, 12, 15 and 18.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.myRectArray[0].IsInside(cursorX, cursorY)
                || this.myRectArray[1].IsInside(cursorX, cursorY)
                || this.RectArray[2].IsInside(cursorX, cursorY)
                || this.RectArray[3].IsInside(cursorX, cursorY)
                || this.RectArray[4].IsInside(cursorX, cursorY)
                || this.RectArray[7].IsInside(cursorX, cursorY)
                || this.RectArray[10].IsInside(cursorX, cursorY)
                || this.RectArray[11].IsInside(cursorX, cursorY)
                || this.RectArray[12].IsInside(cursorX, cursorY)
                || this.RectArray[15].IsInside(cursorX, cursorY)
                || this.RectArray[18].IsInside(cursorX, cursorY)
                )
                return true;

            return false;
        }

        /// <summary>
        /// Repeats the held scroll action. The interval is set to 50 ms on the first tick, so
        /// repeats follow the timer's first interval and then come every 50 ms.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                this.timer1.Interval = 50;
                if (this.MachUpBtnMsHdDn)
                {
                    this.UpMachine();
                }

                if (this.MachDnBtnMsHdDn)
                {
                    this.DownMachine();
                }

                if (this.TlUpBtnMsHdDn)
                {
                    this.UpTool();
                }

                if (this.TlDnBtnMsHdDn)
                {
                    this.DownTool();
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Pressing one of the four scroll hot spots sets only its flag and starts the timer: 4 up
        /// and 12 down for the machine grid, 10 up and 18 down for the tool grid. A press anywhere
        /// else stops the timer.
        /// </summary>
        private void RoutineTPFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (this.RectArray[4].IsInside(cursorX, cursorY))//Up Machine
                {
                    this.MachUpBtnMsHdDn = true;
                    this.MachDnBtnMsHdDn = false;
                    this.TlUpBtnMsHdDn = false;
                    this.TlDnBtnMsHdDn = false;
                    this.timer1.Enabled = true;
                }
                else if (this.RectArray[10].IsInside(cursorX, cursorY))//Up Tool
                {
                    this.MachUpBtnMsHdDn = false;
                    this.MachDnBtnMsHdDn = false;
                    this.TlUpBtnMsHdDn = true;
                    this.TlDnBtnMsHdDn = false;
                    this.timer1.Enabled = true;
                }
                else if (this.RectArray[12].IsInside(cursorX, cursorY))//Down Machine
                {
                    this.MachUpBtnMsHdDn = false;
                    this.MachDnBtnMsHdDn = true;
                    this.TlUpBtnMsHdDn = false;
                    this.TlDnBtnMsHdDn = false;
                    this.timer1.Enabled = true;
                }
                else if (this.RectArray[18].IsInside(cursorX, cursorY))//DownTool
                {
                    this.MachUpBtnMsHdDn = false;
                    this.MachDnBtnMsHdDn = false;
                    this.TlUpBtnMsHdDn = false;
                    this.TlDnBtnMsHdDn = true;
                    this.timer1.Enabled = true;
                }
                else
                {
                    this.timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Stops the timer on every release and clears the flag of the hot spot under the cursor.
        /// </summary>
        private void RoutineTPFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                this.timer1.Enabled = false;
                if (this.RectArray[4].IsInside(cursorX, cursorY))//Up Machine
                {
                    this.MachUpBtnMsHdDn = false;
                }
                else if (this.RectArray[10].IsInside(cursorX, cursorY))//Up Tool
                {
                    this.TlUpBtnMsHdDn = false;
                }
                else if (this.RectArray[12].IsInside(cursorX, cursorY))//Down Machine
                {
                    this.MachDnBtnMsHdDn = false;
                }
                else if (this.RectArray[18].IsInside(cursorX, cursorY))//DownTool
                {
                    this.TlDnBtnMsHdDn = false;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears the message and repaints the selection first. A click in the image column then
        /// opens an editor for the selected pocket: the NST editor for tool 30000, the in-machine
        /// editor for a status containing M, or the select editor for an OK status.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                this.ChangeRowBackColor();

                if (e.RowIndex >= 0 && e.ColumnIndex == this.dgv1.Columns[TlImage.Name].Index)
                {
                    int pocketTn = myFunctionModel.GetTnInMachPkt(this.dgv1, this.OldCurrentRow);
                    if (pocketTn == 30000)
                    {
                        NonSysTool nst = getNSTFromMachTableList(OldCurrentRow);
                        EditNonSysTlFrm nstEdit = new EditNonSysTlFrm(this.machine.MachNo, nst, this.NSTList, "TTEdtNSTInMach");
                        this.Hide();
                        nstEdit.ShowDialog(this);
                        // Exiting the NST editor exits this form too; otherwise the form comes
                        // back and is repainted.
                        if (nstEdit.Exit)
                        {
                            nstEdit.Dispose();
                            this.ExitFn();
                            return;
                        }
                        else
                        {
                            nstEdit.Dispose();
                            this.Show();
                            this.ChangeRowBackColor();
                        }
                    }
                    else if (pocketTn > 0)
                    {
                        string tlStatus = TWformObject.Instance.tool[pocketTn - 1].UseStatus;
                        if (tlStatus.Contains("M"))
                        {
                            myFunctionModel.ToEditTlData(this.machine.MachNo, pocketTn, "SAMEdtTlInMach", this);
                        }
                        else if (tlStatus == "OK")
                        {
                            myFunctionModel.ToEditTlData(this.machine.MachNo, pocketTn, "TTEdtTlSelect", this);
                        }
                        this.ChangeRowBackColor();
                    }

                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Paints the image column itself: the default cell first, then the tool picture scaled to
        /// 61 by 61 with a one-pixel inset. The event is marked handled so the stored picture id is
        /// not drawn as text.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int tlImgIndex = this.dgv1.Columns[TlImage.Name].Index;
                if (e.ColumnIndex == tlImgIndex && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= this.dgv1.RowCount - 1)
                    {
                        if ((this.dgv1[tlImgIndex, e.RowIndex].Value != null)
                            && (this.dgv1[tlImgIndex, e.RowIndex].Value.ToString() != string.Empty))
                        {
                            Image tlImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(
                                    this.dgv1[tlImgIndex, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(tlImage, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                        }
                    }

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Also handles KeyUp (see InitializeComponent), so the colours follow arrow-key moves.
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
        /// Handles a click in the image column. A No Holder row opens head assignment for its
        /// common tool when that tool is OK. Any other tool opens the editor when it is OK or No
        /// Data and repaints its status, shows a message when it is In Tray or blocked, or starts a
        /// transfer when its status contains M.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                this.ChangeRowBackColor2();

                if (e.RowIndex >= 0 && e.ColumnIndex == this.dgv2.Columns[ToolImage.Name].Index)
                {
                    int toolNo = myFunctionModel.GetTnInSelTlDgv(this.dgv2, this.OldCurrentRow2);

                    if (this.dgv2[1, this.OldCurrentRow2].Value != null &&
                        this.dgv2[1, this.OldCurrentRow2].Value.ToString() == NoHolder)
                    {
                        // Drops the first character of the tool cell, so "C5" gives common tool 5.
                        int tn = myConvertor.ToInt32(this.dgv2[0, this.OldCurrentRow2].Value.ToString().Substring(1));
                        if (TWformObject.Instance.comTool[tn - 1].UseStatus == "OK")
                        {
                            TlData jbStpTlProfDataForm = new TlData(this.machine.MachNo, tn, true);
                            this.Hide();
                            jbStpTlProfDataForm.ShowDialog(this);
                            if (jbStpTlProfDataForm.Exit)
                            {
                                jbStpTlProfDataForm.Dispose();
                                this.ExitFn();
                                return;
                            }
                            else
                            {
                                jbStpTlProfDataForm.Dispose();
                                this.Show();
                                // The chosen head comes back through the static TlData.AssgndHdNo.
                                // It is copied into the row and then reset to 0 so a later dialog
                                // does not reuse it.
                                toolNo = TlData.AssgndHdNo;
                                if (toolNo > 0)
                                {
                                    this.dgv2[TlAsmblyHdNum.Name, this.OldCurrentRow2].Value = toolNo;
                                    string tlStatus = TWformObject.Instance.tool[toolNo - 1].UseStatus;
                                    if (tlStatus == "OK")
                                    {
                                        this.Setdgv2Col2ValColor(toolNo, this.OldCurrentRow2, Color.Black, TWformObject.Instance.tool[toolNo - 1].UseStatus,
                                        TWformObject.Instance.tool[toolNo - 1].Picture);
                                    }
                                    else if (tlStatus == "No Data")
                                    {
                                        this.Setdgv2Col2ValColor(toolNo, this.OldCurrentRow2, Color.Red, tlStatus, TWformObject.Instance.tool[toolNo - 1].Picture);
                                    }
                                    this.ChangeRowBackColor2();
                                    TlData.AssgndHdNo = 0;
                                }
                            }
                        }
                        else
                        {
                            this.MsgLab.Text = "The Common tool C" + tn + " is NOT \"OK\" status yet! Please go to Common Tool Wall to make it ready first!";
                        }
                    }
                    else if (toolNo > 0)
                    {
                        string tlStatus = TWformObject.Instance.tool[toolNo - 1].UseStatus;
                        if (tlStatus == "OK" || tlStatus == "No Data")
                        {
                            myFunctionModel.ToEditTlData(this.machine.MachNo, toolNo, "TTEdtTlSelect", this);
                            string tlS = TWformObject.Instance.tool[toolNo - 1].UseStatus;
                            if (tlS == "OK")
                            {
                                this.Setdgv2Col2ValColor(this.OldCurrentRow2, Color.Black, TWformObject.Instance.tool[toolNo - 1].UseStatus,
                                    TWformObject.Instance.tool[toolNo - 1].Picture);
                            }
                            else
                            {
                                this.Setdgv2Col2ValColor(this.OldCurrentRow2, Color.Red, tlS, TWformObject.Instance.tool[toolNo - 1].Picture);
                            }
                            this.ChangeRowBackColor2();
                        }
                        else if (tlStatus == "In Tray") //In tray
                        {
                            this.MsgLab.Text = "The tool is 'In Tray'!";
                        }
                        else if (myFunctionModel.ChkTlStatusBlocked(tlStatus))
                        {
                            this.MsgLab.Text = "The tool is 'Blocked'!";
                        }
                        else if (tlStatus.Contains("M"))
                        {
                            this.TlInOtherMach();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }

        }

        private void dgv2_DoubleClick(object sender, EventArgs e)
        {
            this.TlInOtherMach(); //In store, if a tool is locked, double click at the tool picture can move it
        }

        /// <summary>
        /// Acts only on a red status containing M, read as M, machine number, T, tool number:
        /// "M3T45" gives machine 3 and tool 45. After the user confirms, it opens the transfer form
        /// when that machine is running, otherwise the placement form, then refills dgv2 so the new
        /// status shows.
        /// </summary>
        private void TlInOtherMach()
        {
            int index = this.OldCurrentRow2;
            string jbTlNoStr = this.dgv2[0, index].Value.ToString();
            if (jbTlNoStr != "")
            {
                string tlStatus = this.dgv2[1, index].Value.ToString();
                if (this.dgv2[1, index].Style.ForeColor == Color.Red && tlStatus.Contains("M"))
                {
                    int pFrom = tlStatus.IndexOf("M");
                    int pTo = tlStatus.IndexOf("T");
                    int machNo = myConvertor.ToInt32(tlStatus.Substring(pFrom + 1, pTo - pFrom - 1));
                    int tn = myConvertor.ToInt32(tlStatus.Substring(pTo + 1));

                    this.Hide();
                    // A false result means the user declined, so the form is shown again and
                    // nothing changes.
                    if (!TlCrashWarnFrm.Show("SAMjobSetupTransfTl", tlStatus))
                    {
                        this.Show();
                        return;
                    }
                    if (TWformObject.Instance.machine[machNo - 1].RunOn)
                    {
                        TlTranMainFrm tlTranMainFrm = new TlTranMainFrm(machNo, tn);
                        tlTranMainFrm.ShowDialog(this);
                        if (tlTranMainFrm.Exit)
                        {
                            this.ExitFn();
                            tlTranMainFrm.Dispose();
                            return;
                        }
                        else
                        {
                            tlTranMainFrm.Dispose();
                            // After the transfer, a follow-up message names this machine with its
                            // tool-type prefix.
                            string optAndMachNo = myStaticVar.MachTlTypeChosen + this.machine.MachNo.ToString();
                            TlCrashWarnFrm.Show("SAMTransfTlBack", optAndMachNo);
                            this.Show();
                        }
                    }
                    else
                    {
                        TTBaseFrm.CallClassType = typeof(PktSelection).Name; //Used for forms tlPlacement and SlavePltSelection
                        TlPlacement placeTlinPkt = new TlPlacement(machNo, tn);
                        placeTlinPkt.ShowDialog(this);
                        if (placeTlinPkt.Exit)
                        {
                            placeTlinPkt.Dispose();
                            this.ExitFn();
                            return;
                        }
                        else
                        {
                            placeTlinPkt.Dispose();
                            string optAndMachNo = myStaticVar.MachTlTypeChosen + this.machine.MachNo.ToString();
                            TlCrashWarnFrm.Show("SAMTransfTlBack", optAndMachNo);
                            this.Show();
                        }
                    }
                    this.ClearToolDataGridView();
                    this.InputNeededTool();
                }
            }
        }

        /// <summary>
        /// Blanks every dgv2 row. InputNeededTool writes only the rows it needs, so callers clear
        /// first to avoid leftover rows.
        /// </summary>
        private void ClearToolDataGridView()
        {
            for (int row = 0; row < this.TlAllCount; row++)
            {
                ClearTlTableRow(row);
            }
        }

        private void ClearTlTableRow(int row)
        {
            this.dgv2[ToolNumberCol.Name, row].Value = string.Empty;
            this.dgv2[ToolDescription.Name, row].Value = string.Empty;
            this.dgv2[TlAsmblyHdNum.Name, row].Value = string.Empty;
            this.dgv2[ToolImage.Name, row].Value = null;
        }

        /// <summary>
        /// Same image painting as dgv1_CellPainting, for the tool image column of dgv2.
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int imgIndex = this.dgv2.Columns[ToolImage.Name].Index;

                if (e.ColumnIndex == imgIndex && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= this.dgv2.RowCount - 1)
                    {
                        if ((this.dgv2[imgIndex, e.RowIndex].Value != null)
                            && (this.dgv2[imgIndex, e.RowIndex].Value.ToString() != string.Empty))
                        {
                            Image tlImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(
                                this.dgv2[imgIndex, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(tlImage, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                        }
                    }

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Also handles KeyUp, so dgv2 colours and the description follow keyboard moves.
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.ChangeRowBackColor2();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Turns an installed id into the key used in RoutineMastTnCnPnDic. Ids containing C are
        /// returned unchanged. A plain number is replaced by its tool record's MasterTn, so slave
        /// 15 of master 12 gives "12". A number that parses to 0 or less is returned as given.
        /// </summary>
        private string GetRoutineMasterTnOrCn(string tnStr)
        {
            if (!tnStr.Contains("C"))
            {
                int mTn = myConvertor.ToInt16(tnStr);
                if (mTn > 0)
                {
                    Tool tl = TWformObject.Instance.tool[mTn - 1];
                    tnStr = tl.MasterTn.ToString();
                }
            }
            return tnStr;
        }

        /// <summary>
        /// Reverts the last event on AddRmvEventList using the last record of the matching hand
        /// list, then pops both. Add clears the pocket and puts its id back at the front of the
        /// needed list. RmvSmtJobTool refills the pocket from the tool record, marks it as a job
        /// tool again, restores its pocket key and takes its id off the needed list. RmvNoneJobTool
        /// only refills the pocket.
        /// </summary>
        private void Undo()
        {
            //Put it back in original place
            int count = this.AddRmvEventList.Count;
            int pocketNo = 0;
            int toolNo = 0;

            int hadlerCount = 0;

            if (count >= 1)
            {
                switch (this.AddRmvEventList[count - 1])
                {
                    case (Add):
                        hadlerCount = HandAddPcktTlPList.Count;
                        // Records hold 1-based pocket numbers, so subtracting one gives the row.
                        pocketNo = HandAddPcktTlPList[hadlerCount - 1].pn - 1;

                        // The key is taken from the pocket's id before the row is cleared below.
                        string tlStr = this.GetRoutineMasterTnOrCn(this.dgv1[TlNum.Name, pocketNo].Value.ToString());
                        if (this.RoutineMastTnCnPnDic.ContainsKey(tlStr))
                        {
                            this.RoutineMastTnCnPnDic.Remove(tlStr);
                        }
                        this.SmtJbTlListStr.Insert(0, this.dgv1[TlNum.Name, pocketNo].Value.ToString());
                        this.ClearMachTableRow(pocketNo);
                        this.dgv1[JbTlUse.Name, pocketNo].Value = false;
                        ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, TlNum.Index, pocketNo, Color.White, Color.Khaki);
                        this.ClearToolDataGridView();
                        this.InputNeededTool();
                        HandAddPcktTlPList.RemoveAt(hadlerCount - 1);

                        // Here the counts are adjusted from the field values last set and then
                        // written to the labels.
                        this.RequiredPktAddMinus("+");
                        this.EmptyPktAddMinus("+");
                        this.EmptyPocketCount.Text = this.EmptPcktValue.ToString();
                        this.RequiredPocketCount.Text = this.RqdPcktValue.ToString();
                        this.dgv1.CurrentCell = this.dgv1[TlNum.Name, pocketNo];
                        this.ChangeRowBackColor();

                        break;
                    case RmvSmtJobTool:
                        {
                            hadlerCount = HandRmvPcktTlPList.Count;
                            pocketNo = HandRmvPcktTlPList[hadlerCount - 1].pn - 1;
                            toolNo = HandRmvPcktTlPList[hadlerCount - 1].tn;
                            string asgnTlID = toolNo.ToString();
                            // An NST pocket gets back its NST marker and the picture kept in
                            // NSTList for that pocket.
                            if (toolNo == 30000)
                            {
                                this.dgv1[TlNum.Name, pocketNo].Value = "NST";
                                for (int NSTIn = 0; NSTIn < this.NSTList.Count; NSTIn++)
                                {
                                    if (this.NSTList[NSTIn].Pn == HandRmvPcktTlPList[hadlerCount - 1].pn)
                                    {
                                        this.dgv1[TlImage.Name, pocketNo].Value = this.NSTList[NSTIn].PicID;
                                    }
                                }
                            }
                            else
                            {
                                Tool tl = TWformObject.Instance.tool[toolNo - 1];
                                // Head kinds show their assigned id and keep the head number in
                                // the hidden column, as ReadDataFromDB does.
                                if (tl.TlHdAsmby == 2 || tl.TlHdAsmby == 3)
                                {
                                    asgnTlID = tl.AsgndTlID;
                                    this.dgv1[TlNum.Name, pocketNo].Value = asgnTlID;
                                    this.dgv1[TlAsmblyHdNo.Name, pocketNo].Value = toolNo;
                                }
                                else
                                {
                                    this.dgv1[TlNum.Name, pocketNo].Value = toolNo.ToString();
                                    this.dgv1[TlAsmblyHdNo.Name, pocketNo].Value = "";
                                }
                                this.dgv1[TlImage.Name, pocketNo].Value = tl.Picture;
                            }
                            this.dgv1[JbTlUse.Name, pocketNo].Value = true;
                            string routineMastTnCn = this.GetRoutineMasterTnOrCn(this.dgv1[TlNum.Name, pocketNo].Value.ToString());
                            if (!this.RoutineMastTnCnPnDic.ContainsKey(routineMastTnCn))
                            {
                                this.RoutineMastTnCnPnDic.Add(routineMastTnCn, pocketNo + 1);
                            }
                            // The selected row also gets the job selection colour.
                            if (pocketNo == this.OldCurrentRow)
                            {
                                ChangeRowColor.SetBkColorSelectionBkColor(this.dgv1, TlNum.Index, pocketNo,
                                    MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                            }
                            else
                            {
                                ChangeRowColor.SetBackColor(this.dgv1, TlNum.Index, pocketNo, MyColor.SmtCurrJbTlBkColor);
                            }
                            // The needed list holds the id as shown in the pocket, which for heads
                            // is the assigned id, so that id is what gets removed.
                            this.SmtJbTlListStr.Remove(asgnTlID);

                            HandRmvPcktTlPList.RemoveAt(hadlerCount - 1);

                            this.EmptPcktValue = myConvertor.ToInt32(this.EmptyPocketCount.Text);
                            this.EmptyPktAddMinus("-");
                            this.EmptyPocketCount.Text = this.EmptPcktValue.ToString();

                            this.RqdPcktValue = myConvertor.ToInt32(this.RequiredPocketCount.Text);
                            this.RequiredPktAddMinus("-");
                            this.RequiredPocketCount.Text = this.RqdPcktValue.ToString();

                            this.ClearToolDataGridView();
                            this.InputNeededTool();

                            this.dgv1.CurrentCell = this.dgv1[TlNum.Name, pocketNo];
                            this.ChangeRowBackColor();
                        }
                        break;
                    case RmvNoneJobTool:
                        {
                            hadlerCount = HandRmvPcktTlPList.Count;
                            toolNo = HandRmvPcktTlPList[hadlerCount - 1].tn;
                            pocketNo = HandRmvPcktTlPList[hadlerCount - 1].pn - 1;
                            if (toolNo == 30000)
                            {
                                this.dgv1[TlNum.Name, pocketNo].Value = "NST";
                                for (int NSTIn = 0; NSTIn < this.NSTList.Count; NSTIn++)
                                {
                                    if (this.NSTList[NSTIn].Pn == HandRmvPcktTlPList[hadlerCount - 1].pn)
                                    {
                                        this.dgv1[TlImage.Name, pocketNo].Value = this.NSTList[NSTIn].PicID;
                                    }
                                }
                            }
                            else
                            {
                                Tool tl = TWformObject.Instance.tool[toolNo - 1];
                                if (tl.TlHdAsmby == 2 || tl.TlHdAsmby == 3)
                                {
                                    this.dgv1[TlNum.Name, pocketNo].Value = tl.AsgndTlID;
                                    this.dgv1[TlAsmblyHdNo.Name, pocketNo].Value = toolNo;
                                }
                                else
                                {
                                    this.dgv1[TlNum.Name, pocketNo].Value = toolNo.ToString();
                                    this.dgv1[TlAsmblyHdNo.Name, pocketNo].Value = "";
                                }
                                this.dgv1[TlImage.Name, pocketNo].Value = tl.Picture;
                            }
                            // A tool that was not serving the job comes back without the job flag,
                            // and the required count is left unchanged.
                            this.dgv1[JbTlUse.Name, pocketNo].Value = false;
                            HandRmvPcktTlPList.RemoveAt(hadlerCount - 1);

                            this.EmptPcktValue = myConvertor.ToInt32(this.EmptyPocketCount.Text);
                            this.EmptyPktAddMinus("-");
                            this.EmptyPocketCount.Text = this.EmptPcktValue.ToString();

                            this.dgv1.CurrentCell = this.dgv1[TlNum.Name, pocketNo];
                            this.ChangeRowBackColor();
                        }
                        break;
                }
                AddRmvEventList.RemoveAt(count - 1);
                this.ChangeRowBackColor();
                this.ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Picture-box version of the dgv1 image click: it opens the editor for the selected
        /// pocket's tool in the same way.
        /// </summary>
        private void pic01_Click(object sender, EventArgs e)
        {
            try
            {
                this.MsgLab.Text = string.Empty;

                if (this.dgv1.RowCount > 0)
                {
                    int pocketTn = myFunctionModel.GetTnInMachPkt(this.dgv1, this.OldCurrentRow);
                    if (pocketTn == 30000)
                    {
                        NonSysTool nst = getNSTFromMachTableList(OldCurrentRow);
                        EditNonSysTlFrm nstEdit = new EditNonSysTlFrm(this.machine.MachNo, nst, this.NSTList, "TTEdtNSTInMach");
                        this.Hide();
                        nstEdit.ShowDialog(this);
                        if (nstEdit.Exit)
                        {
                            nstEdit.Dispose();
                            this.ExitFn();
                            return;
                        }
                        else
                        {
                            nstEdit.Dispose();
                            this.Show();
                            this.ChangeRowBackColor();
                        }
                    }
                    else if (pocketTn > 0)
                    {
                        string tlStatus = TWformObject.Instance.tool[pocketTn - 1].UseStatus;
                        if (tlStatus.Contains("M"))
                        {
                            myFunctionModel.ToEditTlData(this.machine.MachNo, pocketTn, "SAMEdtTlInMach", this);
                        }
                        else if (tlStatus == "OK")
                        {
                            myFunctionModel.ToEditTlData(this.machine.MachNo, pocketTn, "TTEdtTlSelect", this);
                        }
                        this.ChangeRowBackColor();
                    }
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Finds the NST entry for pocket row+1. With no match it returns a default struct with
        /// pocket 0.
        /// </summary>
        private NonSysTool getNSTFromMachTableList(int row)
        {
            for (int i = 0; i < this.NSTList.Count; i++)
            {
                if (NSTList[i].Pn == row + 1)
                {
                    return NSTList[i];
                }
            }
            return new NonSysTool();
        }

        /// <summary>
        /// Picture-box version of the dgv2 image click, with the same head assignment and edit
        /// paths.
        /// </summary>
        private void pic02_Click(object sender, EventArgs e)
        {
            try
            {
                this.MsgLab.Text = string.Empty;
                if (this.dgv2.RowCount > 0)
                {
                    int toolNo = myFunctionModel.GetTnInSelTlDgv(this.dgv2, this.OldCurrentRow2);

                    if (this.dgv2[1, this.OldCurrentRow2].Value != null &&
                        this.dgv2[1, this.OldCurrentRow2].Value.ToString() == NoHolder)
                    {
                        int tn = myConvertor.ToInt32(this.dgv2[0, this.OldCurrentRow2].Value.ToString().Substring(1));
                        if (TWformObject.Instance.comTool[tn - 1].UseStatus == "OK")
                        {
                            TlData jbStpTlProfDataForm = new TlData(this.machine.MachNo, tn, true);
                            this.Hide();
                            jbStpTlProfDataForm.ShowDialog(this);
                            if (jbStpTlProfDataForm.Exit)
                            {
                                jbStpTlProfDataForm.Dispose();
                                this.ExitFn();
                                return;
                            }
                            else
                            {
                                jbStpTlProfDataForm.Dispose();
                                this.Show();
                                toolNo = TlData.AssgndHdNo;
                                if (toolNo > 0)
                                {
                                    this.dgv2[TlAsmblyHdNum.Name, this.OldCurrentRow2].Value = toolNo;
                                    string tlStatus = TWformObject.Instance.tool[toolNo - 1].UseStatus;
                                    if (tlStatus == "OK")
                                    {
                                        this.Setdgv2Col2ValColor(toolNo, this.OldCurrentRow2, Color.Black, TWformObject.Instance.tool[toolNo - 1].UseStatus,
                                        TWformObject.Instance.tool[toolNo - 1].Picture);
                                    }
                                    else if (tlStatus == "No Data")
                                    {
                                        this.Setdgv2Col2ValColor(toolNo, this.OldCurrentRow2, Color.Red, tlStatus, TWformObject.Instance.tool[toolNo - 1].Picture);
                                    }
                                    this.ChangeRowBackColor2();
                                    TlData.AssgndHdNo = 0;
                                }
                            }
                        }
                        else
                        {
                            this.MsgLab.Text = "The Common tool C" + tn + " is NOT \"OK\" status yet! Please go to Common Tool Wall to make it ready first!";
                        }
                    }
                    else if (toolNo > 0)
                    {
                        string tlStatus = TWformObject.Instance.tool[toolNo - 1].UseStatus;
                        if (tlStatus == "OK" || tlStatus == "No Data")
                        {
                            myFunctionModel.ToEditTlData(this.machine.MachNo, toolNo, "TTEdtTlSelect", this);

                            string tlS = TWformObject.Instance.tool[toolNo - 1].UseStatus;
                            if (tlS == "OK")
                            {
                                this.Setdgv2Col2ValColor(this.OldCurrentRow2, Color.Black, TWformObject.Instance.tool[toolNo - 1].UseStatus,
                                    TWformObject.Instance.tool[toolNo - 1].Picture);
                            }
                            else
                            {
                                this.Setdgv2Col2ValColor(this.OldCurrentRow2, Color.Red, tlS, TWformObject.Instance.tool[toolNo - 1].Picture);
                            }
                            this.ChangeRowBackColor2();
                        }
                        else if (tlStatus == "In Tray") //In tray
                        {
                            this.MsgLab.Text = "The tool is 'In Tray'!";
                        }
                        else if (myFunctionModel.ChkTlStatusBlocked(tlStatus))
                        {
                            this.MsgLab.Text = "The tool is 'Blocked'!";
                        }
                        else if (tlStatus.Contains("M"))
                        {
                            this.TlInOtherMach();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes one record per pocket into MachPktTlJbtlList and a matching pocket/tool pair into
        /// PnTnList. "NST" becomes 30000, ids starting with C or BT become their head number, and
        /// other ids are parsed as tool numbers.
        /// </summary>
        private void SaveMachinePktTlInfo()
        {
            MachPktTlJbtlList.Clear();
            this.PnTnList.Clear();

            PocketToolJobTool pktTlJbTl = new PocketToolJobTool();
            for (int i = 0; i < this.MachAllPckt; i++)
            {
                pktTlJbTl.Pn = myConvertor.ToInt32(this.dgv1[Pocket.Name, i].Value);
                string tmpStr = this.dgv1[TlNum.Name, i].Value.ToString();

                if (tmpStr.Equals("NST"))
                {
                    pktTlJbTl.Tn = 30000;
                }
                else if (tmpStr.ToUpper().StartsWith("C") || tmpStr.ToUpper().StartsWith("BT"))
                {
                    pktTlJbTl.Tn = myConvertor.ToInt32(this.dgv1[TlAsmblyHdNo.Name, i].Value.ToString());
                }
                else
                {
                    pktTlJbTl.Tn = myConvertor.ToInt32(this.dgv1[TlNum.Name, i].Value.ToString());
                }
                pktTlJbTl.Lock = myConvertor.ToBool(this.dgv1[Locked.Name, i].Value);
                pktTlJbTl.JbTlUse = myConvertor.ToBool(this.dgv1[JbTlUse.Name, i].Value);

                MachPktTlJbtlList.Add(pktTlJbTl);

                PocketToolPair tmpPktTooPr = new PocketToolPair();
                tmpPktTooPr.pn = pktTlJbTl.Pn;
                tmpPktTooPr.tn = pktTlJbTl.Tn;
                this.PnTnList.Add(tmpPktTooPr);
            }
        }

        /// <summary>
        /// First cancels tools that were added and later removed by hand: an add record equal to a
        /// removal record drops both. The removal report then keeps only removals of pockets
        /// exactly as read from the database, and the add report takes all remaining adds. Adding
        /// tool 15 to pocket 4 and then removing it leaves neither report with that entry.
        /// </summary>
        private void SaveRmvInstallReportInfo()
        {
            //remove those items in HandAddPcktTlPList if they are in HandRmvPcktTlPList
            int Count = HandAddPcktTlPList.Count;
            if (Count > 0)
            {
                // Walks backwards so RemoveAt does not shift the entries still to be visited.
                for (int i = Count - 1; i >= 0; i--)
                {
                    if (HandRmvPcktTlPList.Contains(HandAddPcktTlPList[i]))
                    {
                        HandRmvPcktTlPList.Remove(HandAddPcktTlPList[i]);
                        HandAddPcktTlPList.RemoveAt(i);
                    }
                    Count = HandAddPcktTlPList.Count;
                }
            }

            //remove tool from machine if the tool was installed in machine not by zenvato
            this.RptRmvdPcktTlPairList.Clear();
            Count = HandRmvPcktTlPList.Count;
            if (Count > 0)
            {
                for (int i = Count - 1; i >= 0; i--)
                {
                    if (orgInMachPktTlPrList.Contains(HandRmvPcktTlPList[i]))
                    {
                        RmvPktTlPairForReportFn(HandRmvPcktTlPList[i].pn, HandRmvPcktTlPList[i].tn, HandRmvPcktTlPList[i].offsetlocation);
                    }
                }
            }

            //add tool to machine for 007 report
            this.RptAddPcktTlPairList.Clear();
            Count = HandAddPcktTlPList.Count;
            if (Count > 0)
            {
                for (int i = 0; i < Count; i++)
                {
                    AddPktTlPairForReportFn(HandAddPcktTlPList[i].pn, HandAddPcktTlPList[i].tn, HandAddPcktTlPList[i].offsetlocation);
                }
            }
        }

        private void AddPktTlPairForReportFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPr = new PocketToolPair();
            pktTlPr.pn = pocketNo;
            pktTlPr.tn = toolNo;
            pktTlPr.offsetlocation = offsetlocation;
            this.RptAddPcktTlPairList.Add(pktTlPr);

        }

        private void RmvPktTlPairForReportFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pktTlPr = new PocketToolPair();
            pktTlPr.pn = pocketNo;
            pktTlPr.tn = toolNo;
            pktTlPr.offsetlocation = offsetlocation;
            this.RptRmvdPcktTlPairList.Add(pktTlPr);

        }

        /// <summary>
        /// Takes the first real routine row whose PrimSndTl flag is true. With none, primTlRow
        /// keeps its current value.
        /// </summary>
        private void GetPrimaryRow()
        {
            for (int row = 0; row < this.routineTlDgv1.RowCount; row++)
            {
                if (IsRoutineToolRow(row) && (this.routineTlDgv1[PrimSndTl.Name, row].Value != null) &&
                   myConvertor.ToBool(this.routineTlDgv1[PrimSndTl.Name, row].Value))
                {
                    this.primTlRow = row;
                    break;
                }
            }
        }

        /// <summary>
        /// Prevents checking the same routine tool id twice when it appears on several rows.
        /// </summary>
        private bool CheckTWnIncludedInList(string TWn)
        {
            for (int i = 0; i < this.routTlMsgDataMisList.Count; i++)
            {
                if (this.routTlMsgDataMisList[i].rTlID == TWn)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each active routine tool, once per id, builds a message about its executing tool
        /// from acturalTnDic and sets the stop and warn flags on both the entry and the form. A
        /// stop comes from missing smart data, a chamfer mill too large for the largest drilled
        /// hole, or a reach shorter than an item's depth. A warning comes from a reach shorter than
        /// depth plus UW. GetActualTnDic and GetPrimaryRow must have run first.
        /// </summary>
        private void CheckSmtTlLenOKAndCMTlSmtDataOK()
        {
            this.routTlMsgDataMisList.Clear();
            this.StopConflictF = false;
            this.WarnConflictF = false;
            for (int i = 0; i < this.routineTlDgv1.RowCount; i++)
            {
                if (!IsRoutineToolRow(i)) continue;
                RoutineTnMsgDataMiss rouTnMsgDataMs = new RoutineTnMsgDataMiss();
                rouTnMsgDataMs.StopConflictF = false;
                rouTnMsgDataMs.WarnConflictF = false;
                rouTnMsgDataMs.message = "";
                rouTnMsgDataMs.rTlID = "";
                rouTnMsgDataMs.exeTl = null;

                if (myConvertor.ToBool(this.routineTlDgv1[TlActive.Name, i].Value))
                {
                    string rTlID = this.routineTlDgv1[TlNum.Name, i].Value.ToString();
                    rouTnMsgDataMs.rTlID = rTlID;
                    if (!CheckTWnIncludedInList(rTlID))
                    {
                        BasicTool tl;
                        Tool aTl;
                        StringBuilder strBld = new StringBuilder();
                        // TW ids name a tool-table tool. Other ids are C-numbers, whose executing
                        // tool is the installed head.
                        if (rTlID.Contains("TW"))
                        {
                            int rTn = myConvertor.ToInt16(rTlID.Substring(2));
                            tl = TWformObject.Instance.tool[rTn - 1];
                            int aTn = acturalTnDic[rTn.ToString()]; //this dictinary gives the assmbly tool actual tool or master tool actual tool
                            int rPn = this.RoutineMastTnCnPnDic[rTn.ToString()];

                            aTl = TWformObject.Instance.tool[aTn - 1];
                            rouTnMsgDataMs.exeTl = aTl;
                            if (rTn != aTn)
                            {
                                strBld.Append(rTlID).Append(" [").Append(tl.TlName).Append("] (Actual executive tool TW").Append(aTl.ToolNum).Append(") : {");
                            }
                            else
                            {
                                strBld.Append(rTlID).Append(" [").Append(tl.TlName).Append("]: {");
                            }
                        }
                        else
                        {
                            int aTn = this.acturalTnDic[rTlID];
                            int rPn = this.RoutineMastTnCnPnDic[rTlID];

                            int comTn = myConvertor.ToInt16(rTlID.Substring(1));
                            tl = TWformObject.Instance.comTool[comTn - 1];
                            aTl = TWformObject.Instance.tool[aTn - 1];
                            rouTnMsgDataMs.exeTl = aTl;

                            strBld.Append("TW").Append(aTl.ToolNum).Append("/").Append(aTl.AsgndTlID).Append(" [")
                                .Append(tl.TlName).Append("]: { ");
                        }

                        string msg;
                        // Missing smart data on the executing tool stops the job, and its message
                        // is added to the text.
                        if (!aTl.CheckSmartTlDataReady(out msg))
                        {
                            strBld.Append(msg).Append(";");
                            StopConflictF = true;
                            rouTnMsgDataMs.StopConflictF = true;
                        }
                        string asTlName = aTl.TlName;
                        string asToolId = tl.ToolID; // the ID of holder and insert is same.
                        decimal holeDia = 0;
                        float chAlpha;

                        // Compares the chamfer profile's alpha value with half the largest drilled
                        // hole: holes of 10 allow up to 5, so an alpha of 6 stops the job.
                        if (asTlName == "Indexable Chamfer Mill")
                        {
                            holeDia = CalHoleDia();
                            myFunctionModel.ChamferAlphaFromProfile(asToolId, out chAlpha);
                            if ((decimal)chAlpha > holeDia / 2)
                            {
                                if (tl.ToolNum != aTl.ToolNum)
                                {
                                    strBld.Append("The chamfer mill tool TW").Append(aTl.ToolNum).Append(" is too large for the holes;");
                                }
                                else
                                {
                                    strBld.Append("The chamfer mill tool is too large for the holes;");
                                }
                                // The chamfer result sets both the row flag and the form-level
                                // StopConflictF.
                                StopConflictF = true;
                                rouTnMsgDataMs.StopConflictF = true;
                            }
                        }

                        StringBuilder strStopConflictFlag = new StringBuilder();
                        StringBuilder strWarnConflictFlag = new StringBuilder();

                        for (int j = 0; j < this.ActWkListDgv.RowCount; j++)
                        {
                            //[2]Descrip [3]X [4]Y [5]Z [6]h [7]UW
                            SmtXYZuw tmpXYZuw = new SmtXYZuw();
                            tmpXYZuw.item = this.ActWkListDgv[Item.Name, j].Value.ToString();

                            // Depth per item: |ZW| by default. A Separated row uses its own |ZR|.
                            // A Linked row adds its ZRd to the primary row's |ZR| when that row is
                            // Separated, else to |ZW|. For example, ZW -8, a Linked row, a
                            // Separated primary with ZR 12 and a ZRd of 3 give 15.
                            decimal tmpZ = Math.Abs(myConvertor.ToDecimal(this.ActWkListDgv[ZW.Name, j].Value));
                            if ((RoutineFrm.LinkLockEnum)this.routineTlDgv1[LinkLock.Name, i].Value == RoutineFrm.LinkLockEnum.Separated)
                            {
                                tmpZ = Math.Abs(myConvertor.ToDecimal(this.routineTlDgv1[ZR.Name, i].Value));
                            }
                            else if ((RoutineFrm.LinkLockEnum)this.routineTlDgv1[LinkLock.Name, i].Value == RoutineFrm.LinkLockEnum.Linked)
                            {
                                decimal zr;
                                if ((RoutineFrm.LinkLockEnum)this.routineTlDgv1[LinkLock.Name, primTlRow].Value == RoutineFrm.LinkLockEnum.Separated)
                                {
                                    zr = Math.Abs(myConvertor.ToDecimal(this.routineTlDgv1[ZR.Name, this.primTlRow].Value));
                                }
                                else
                                {
                                    zr = tmpZ;
                                }
                                tmpZ = zr + myConvertor.ToDecimal(this.routineTlDgv1[ZRd.Name, i].Value);
                            }

                            tmpXYZuw.z = -tmpZ;

                            decimal tmpzUW = 0;
                            if (ActWkListDgv[UW.Name, j].Value != null && ActWkListDgv[UW.Name, j].Value.ToString() != "")
                            {
                                tmpzUW = -Math.Abs(myConvertor.ToDecimal(ActWkListDgv[UW.Name, j].Value));
                            }
                            tmpXYZuw.z_uw = tmpzUW;

                            // Usable reach is the length out of the head minus the head clearance.
                            // With 30 out and 2 clearance the reach is 28, so depth 15 passes, but
                            // depth 15 with UW 14 needs 29 and gives a warning.
                            decimal actToolLenOutOfHd = (decimal)aTl.CalLenOutOfHd(aTl.Length);
                            decimal ZpKepOff = aTl.GetHdCleanance(actToolLenOutOfHd);
                            if (actToolLenOutOfHd - ZpKepOff < Math.Abs(tmpXYZuw.z))
                            {
                                StopConflictF = true;
                                rouTnMsgDataMs.StopConflictF = true;
                                if (strStopConflictFlag.ToString() != "")
                                {
                                    strStopConflictFlag.Append(", ").Append(tmpXYZuw.item);
                                }
                                else
                                {
                                    strStopConflictFlag.Append(" shorter than ZW or ZR of items: (").Append(tmpXYZuw.item);
                                }
                            }
                            // The warning test runs only for items with a UW value.
                            if ((tmpXYZuw.z_uw != 0) && (actToolLenOutOfHd - ZpKepOff < Math.Abs(tmpXYZuw.z) + Math.Abs(tmpXYZuw.z_uw)))
                            {
                                WarnConflictF = true;
                                rouTnMsgDataMs.WarnConflictF = true;
                                if (strWarnConflictFlag.ToString() != "")
                                {
                                    strWarnConflictFlag.Append(", ").Append(tmpXYZuw.item);
                                }
                                else
                                {
                                    strWarnConflictFlag.Append(" shorter than (ZW + UW) of items: (").Append(tmpXYZuw.item);
                                }
                            }

                            // The item lists are closed into the message after the last item, so
                            // with no items the message gets no closing brace.
                            if (j == this.ActWkListDgv.RowCount - 1)
                            {
                                if (strStopConflictFlag.ToString() != "")
                                {
                                    strBld.Append(strStopConflictFlag.ToString()).Append(");");
                                }
                                if (strWarnConflictFlag.ToString() != "")
                                {
                                    strBld.Append(strWarnConflictFlag.ToString()).Append(");");
                                }
                                strBld.AppendLine(" }");
                                strStopConflictFlag.Remove(0, strStopConflictFlag.Length);
                                strWarnConflictFlag.Remove(0, strWarnConflictFlag.Length);
                            }
                        }
                        // Only flagged tools keep a message, so NextFn's dialogs list just the
                        // problems.
                        if (rouTnMsgDataMs.WarnConflictF || rouTnMsgDataMs.StopConflictF)
                        {
                            rouTnMsgDataMs.message = strBld.ToString();
                        }
                        else
                        {
                            rouTnMsgDataMs.message = "";
                        }
                        this.routTlMsgDataMisList.Add(rouTnMsgDataMs);
                    }
                }
            }
        }

        /// <summary>
        /// Goes on only once every needed tool is in a pocket. The steps must run in this order:
        /// pocket snapshot, report lists, actual tool numbers, primary row, then the check that
        /// reads them all. A stop result shows the errors and calls ReturnFn, and a warning lets
        /// the user back out. The program is then generated: with no adds or removals it goes
        /// straight to the send form, otherwise Next opens the install form and Skip starts the
        /// background generator.
        /// </summary>
        private void NextFn(string NextSkipVal)
        {
            if (this.SmtJbTlListStr.Count > 0)
            {
                this.MsgLab.Text = "All tools must be installed first!";
                return;
            }
            this.SaveMachinePktTlInfo();
            this.SaveRmvInstallReportInfo();
            this.GetActualTnDic();
            this.GetPrimaryRow();
            this.CheckSmtTlLenOKAndCMTlSmtDataOK();

            if (this.StopConflictF)
            {
                StringBuilder strBld = new StringBuilder();
                for (int i = 0; i < this.routTlMsgDataMisList.Count; i++)
                {
                    if (this.routTlMsgDataMisList[i].message != "")
                    {
                        strBld.AppendLine(this.routTlMsgDataMisList[i].message);
                    }
                }
                ErroMessage tlLenErroMsgForm = new ErroMessage(strBld.ToString());
                tlLenErroMsgForm.ShowDialog();
                this.ReturnFn();
            }
            else
            {
                if (this.WarnConflictF)
                {
                    StringBuilder strBld = new StringBuilder();
                    for (int i = 0; i < this.routTlMsgDataMisList.Count; i++)
                    {
                        if (this.routTlMsgDataMisList[i].message != "")
                        {
                            strBld.AppendLine(this.routTlMsgDataMisList[i].message);
                        }
                    }

                    WarnForm warnMsgForm = new WarnForm(strBld.ToString(), "", "");
                    warnMsgForm.ShowDialog();
                    if (warnMsgForm.dialogResult == DialogResult.No)
                    {
                        this.ReturnFn();
                        return;
                    }
                }

                // Clears the check results so a later Next starts fresh.
                this.routTlMsgDataMisList.Clear();
                StopConflictF = false;
                WarnConflictF = false;
                this.GenGcodeForRoutineJob();
                // An empty program means an active routine tool had no work items; the reason is
                // already in MsgLab.
                if (this.SendGCode == string.Empty)
                {
                    return;
                }

                // The send form's Exit result exits this form, and any other result closes it.
                if (this.RptAddPcktTlPairList.Count == 0 && this.RptRmvdPcktTlPairList.Count == 0) //Just send NC code to machine
                {
                    SmartTlSendFrm smartTlSendFrm = new SmartTlSendFrm(this.SendGCode, this.MachPktTlJbtlList, this.PnTnList,
                        this.machine, partHeight, smtJbName, false);

                    smartTlSendFrm.ShowDialog(this);

                    if (smartTlSendFrm.Exit)
                    {
                        smartTlSendFrm.Dispose();
                        this.ExitFn();
                        return;
                    }
                    else
                    {
                        smartTlSendFrm.Dispose();
                        this.CloseFn();
                        return;
                    }
                }

                if (NextSkipVal == "Next")
                {
                    this.Hide();
                    SmartTIFrm smTIFrm = new SmartTIFrm(this.machine, this.SendGCode, this.MachPktTlJbtlList,
                        this.RptAddPcktTlPairList, this.RptRmvdPcktTlPairList, this.HdTnCMTlDic, this.JbMstrSlvDic, this.NSTList,
                       this.SmtJbTlListStr, this.PnTnList, partHeight, smtJbName);
                    smTIFrm.ShowDialog(this);

                    if (smTIFrm.Exit)
                    {
                        smTIFrm.Dispose();
                        this.ExitFn();
                        return;
                    }
                    else if (smTIFrm.Return)
                    {
                        smTIFrm.Dispose();
                        this.SetFormNormalSize();
                        this.Show();
                        return;
                    }
                    else
                    {
                        smTIFrm.Dispose();
                        this.CloseFn();
                        return;
                    }
                }
                else
                {
                    // Skip continues asynchronously, and backgroundWorker1_RunWorkerCompleted
                    // takes over when the work is done.
                    this.progressBar1.Visible = true;
                    this.backgroundWorker1.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// For every job tool key taken at construction, looks up its pocket in
        /// RoutineMastTnCnPnDic and reads that row of dgv1. A C id gives the head number, and any
        /// other id gives the installed number, which may be a slave: key "12" in pocket 3 holding
        /// slave 15 maps 12 to 15. The dictionary lookup needs every key placed, which NextFn's
        /// empty-list test ensures first.
        /// </summary>
        private void GetActualTnDic()
        {
            this.acturalTnDic.Clear();
            for (int i = 0; i < this.SmtCurrJbTlListStr.Count; i++)
            {
                string tlNo = this.dgv1[TlNum.Name, myConvertor.ToInt16(this.RoutineMastTnCnPnDic[this.SmtCurrJbTlListStr[i]]) - 1].Value.ToString();
                if (tlNo.Contains("C"))
                {
                    this.acturalTnDic.Add(this.SmtCurrJbTlListStr[i], myConvertor.ToInt16(this.dgv1[TlAsmblyHdNo.Name,
                        myConvertor.ToInt16(this.RoutineMastTnCnPnDic[this.SmtCurrJbTlListStr[i]]) - 1].Value));
                }
                else
                {
                    this.acturalTnDic.Add(this.SmtCurrJbTlListStr[i], myConvertor.ToInt16(tlNo));
                }
            }
        }

        /// <summary>
        /// Builds the program: machine header code, then a block for each active routine row with
        /// its executing tool, its pocket and every work item, then the end code. Between rows with
        /// different tool ids the machine returns to zero and gets tool-change position code. A row
        /// whose id equals the one stored in compareStr is flagged with lineComF instead.
        /// </summary>
        private void GenGcodeForRoutineJob()
        {
            StringBuilder gBuilder = new StringBuilder();
            List<SmtXYZuw> SmtXYZuwList = new List<SmtXYZuw>();

            this.machine.GenSmtTlHeadCode(gBuilder, this.partXWidth, this.partYWidth, this.partHeight, this.spacerH, this.WCSList, false);

            string compareStr = string.Empty;
            int count;
            for (int i = 0; i < this.routineTlDgv1.RowCount; i++)
            {
                if (!IsRoutineToolRow(i)) continue;
                if (myConvertor.ToBool(this.routineTlDgv1[TlActive.Name, i].Value))
                {
                    string tlNoStr = this.routineTlDgv1[TlNum.Name, i].Value.ToString();

                    bool lineComF = false;

                    if (compareStr != tlNoStr)
                    {
                        if (i > 0)
                        {
                            this.machine.ReturnMachineZero(gBuilder);
                            this.machine.TcxTcyCode(gBuilder);
                        }
                    }
                    else
                        lineComF = true;

                    if (i > 0)
                    {
                        gBuilder.AppendLine();
                        compareStr = tlNoStr;
                    }

                    int hdTn = 0;
                    BasicTool tl;
                    int rMTn;
                    int rPn;
                    // TW rows look up their pocket and executing tool by the number without the
                    // prefix; C rows use the id as it stands.
                    if (tlNoStr.Contains("TW"))
                    {
                        hdTn = myConvertor.ToInt16(tlNoStr.Substring(2));
                        tl = TWformObject.Instance.tool[hdTn - 1];
                        rMTn = acturalTnDic[hdTn.ToString()]; //this dictinary gives the assmbly tool actual tool or master tool actual tool
                        rPn = this.RoutineMastTnCnPnDic[hdTn.ToString()];
                    }
                    else
                    {
                        rMTn = acturalTnDic[tlNoStr];
                        rPn = this.RoutineMastTnCnPnDic[tlNoStr];

                        int comTn = myConvertor.ToInt16(tlNoStr.Substring(1));
                        tl = TWformObject.Instance.comTool[comTn - 1];
                    }

                    Tool aTl = TWformObject.Instance.tool[rMTn - 1];
                    string asTlName = aTl.TlName;
                    string asToolId = tl.ToolID;
                    string compareTn = "";
                    // compareTn is the pocket of the next active routine row, passed on to the
                    // block. It stays empty on the last row.
                    if (i < (this.routineTlDgv1.RowCount - 1))
                    {
                        for (count = i + 1; count < this.routineTlDgv1.RowCount; count++)
                        {
                            if (IsRoutineToolRow(count) && myConvertor.ToBool(this.routineTlDgv1[TlActive.Name, count].Value))
                            {
                                string comTlNoStr = this.routineTlDgv1[TlNum.Name, count].Value.ToString();
                                if (comTlNoStr.Contains("TW"))
                                {
                                    int newHdTn = this.RoutineMastTnCnPnDic[comTlNoStr.Substring(2)];

                                    compareTn = newHdTn.ToString();
                                    break;
                                }
                                else
                                {
                                    compareTn = this.RoutineMastTnCnPnDic[comTlNoStr].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    SmtXYZuwList.Clear(); //must be here
                    decimal holeDia = 0;
                    // Only a chamfer mill gets a hole diameter, taken from the largest drill in
                    // the routine.
                    if (asTlName == "Indexable Chamfer Mill")
                    {
                        holeDia = this.CalHoleDia();
                    }
                    for (count = 0; count < this.ActWkListDgv.RowCount; count++)
                    {
                        //[2]Descrip [3]X [4]Y [5]Z [6]h [7]UW
                        SmtXYZuw tmpXYZuw = new SmtXYZuw();
                        tmpXYZuw.item = this.ActWkListDgv[Item.Name, count].Value.ToString();
                        decimal tmpX = Math.Abs(myConvertor.ToDecimal(this.ActWkListDgv[X.Name, count].Value));
                        decimal tmpY = Math.Abs(myConvertor.ToDecimal(this.ActWkListDgv[Y.Name, count].Value));
                        decimal tmpZ = Math.Abs(myConvertor.ToDecimal(this.ActWkListDgv[ZW.Name, count].Value));
                        if ((RoutineFrm.LinkLockEnum)this.routineTlDgv1[LinkLock.Name, i].Value == RoutineFrm.LinkLockEnum.Separated)
                        {
                            tmpZ = Math.Abs(myConvertor.ToDecimal(this.routineTlDgv1[ZR.Name, i].Value));
                        }
                        else if ((RoutineFrm.LinkLockEnum)this.routineTlDgv1[LinkLock.Name, i].Value == RoutineFrm.LinkLockEnum.Linked)
                        {
                            decimal zr;
                            if ((RoutineFrm.LinkLockEnum)this.routineTlDgv1[LinkLock.Name, primTlRow].Value == RoutineFrm.LinkLockEnum.Separated)
                            {
                                zr = Math.Abs(myConvertor.ToDecimal(this.routineTlDgv1[ZR.Name, this.primTlRow].Value));
                            }
                            else
                            {
                                zr = tmpZ;
                            }
                            tmpZ = zr + myConvertor.ToDecimal(this.routineTlDgv1[ZRd.Name, i].Value);
                        }
                        // X and Y are taken as absolute values and made negative when the
                        // machine's Hminus or Vminus flag is set. Z and UW are always sent as
                        // negative values.
                        if (machine.Hminus)
                        {
                            tmpXYZuw.x = -tmpX;
                        }
                        else
                        {
                            tmpXYZuw.x = tmpX;
                        }

                        if (machine.Vminus)
                        {
                            tmpXYZuw.y = -tmpY;
                        }
                        else
                        {
                            tmpXYZuw.y = tmpY;
                        }

                        tmpXYZuw.z = -tmpZ;
                        decimal tmpzUW = 0;
                        if (ActWkListDgv[UW.Name, count].Value != null && ActWkListDgv[UW.Name, count].Value.ToString() != "")
                        {
                            tmpzUW = -Math.Abs(myConvertor.ToDecimal(ActWkListDgv[UW.Name, count].Value));
                        }
                        tmpXYZuw.z_uw = tmpzUW;

                        SmtXYZuwList.Add(tmpXYZuw);
                    }

                    if (SmtXYZuwList.Count > 0)
                    {
                        bool tlEnF = myConvertor.ToBool(this.routineTlDgv1[PENGon.Name, i].Value);


                        // UR is sent as a negative magnitude, like Z.
                        decimal Ur = -Math.Abs(myConvertor.ToDecimal(this.routineTlDgv1[UR.Name, i].Value));

                        this.machine.GenCodeWithPn(gBuilder, aTl, asToolId, "T", rPn.ToString(), "T",
                            compareTn, Ur, SmtXYZuwList, this.partHeight, this.partCount, this.partXWidth,
                        this.WCSList, myConvertor.ToDecimal(this.routineTlDgv1[Feed.Name, i].Value),
                        myConvertor.ToInt16(this.routineTlDgv1[Speed.Name, i].Value), false, tlEnF,
                        this.routineTlDgv1[TlActionType.Name, i].Value.ToString(), holeDia, lineComF);
                    }
                    else
                    {
                        // With no work items, generation stops before the end codes and leaves
                        // SendGCode empty, which NextFn tests.
                        this.MsgLab.Text = "There is no item activated!";
                        this.SendGCode = string.Empty;
                        return;
                    }
                }
            }

            this.machine.GenSmtTlEndCodes(gBuilder, this.partHeight, this.WCSList, false);
            this.SendGCode = gBuilder.ToString();
        }

        /// <summary>
        /// Returns the largest Dia among the drill, indexable drill and step drill rows of the
        /// routine, active or not, or 0 when there are none. Drills of 8 and 10.5 give 10.5.
        /// </summary>
        private decimal CalHoleDia()
        {
            decimal holeDia = 0;
            // The placeholder row, wherever a sort left it, is skipped, as in every loop over
            // routineTlDgv1 here.
            for (int i = 0; i < this.routineTlDgv1.RowCount; i++)
            {
                if (!IsRoutineToolRow(i)) continue;
                string tlNoStr = this.routineTlDgv1[TlNum.Name, i].Value.ToString();
                BasicTool tl;

                if (tlNoStr.Contains("TW"))
                {
                    int hdTn = myConvertor.ToInt16(tlNoStr.Substring(2));
                    tl = TWformObject.Instance.tool[hdTn - 1];
                }
                else
                {
                    int comTn = myConvertor.ToInt16(tlNoStr.Substring(1));
                    tl = TWformObject.Instance.comTool[comTn - 1];
                }

                if (tl.TlName == "Drill"
                    || tl.TlName == "Indexable Drill" || tl.TlName == "Step Drill")
                {
                    decimal tmpDia = myConvertor.ToDecimal(this.routineTlDgv1[Dia.Name, i].Value);
                    holeDia = Math.Max(holeDia, tmpDia);
                }
            }

            return holeDia;
        }

        #region Thread worker region

        private delegate void MsgDelegate(string text);

        private void SetMsgText(string text)
        {
            this.MsgLab.Text = text;
        }

        /// <summary>
        /// Reaches MsgLab through Invoke when called off the UI thread, since the label may only be
        /// set on the thread that created it.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (this.MsgLab.InvokeRequired)
            {
                MsgDelegate d = new MsgDelegate(SetMsgText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                SetMsgText(text);
            }
        }

        private delegate void ProBarDelgate(int input);

        private delegate void myDelegate();


        /// <summary>
        /// Runs on a worker thread. It stamps the program and picks the generator by controller
        /// name: one named controller has its own class, and all others share the second. SendGCode
        /// is then replaced by the generator's output.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //Set decimal number like 0.1, not 0,1
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                BackgroundWorker worker = sender as BackgroundWorker;
                string addTimeStampStr = myFunctionModel.AddTimestamp(this.SendGCode, this.machine.Controller);
                IGcodeGenerator tlGBase0;
                if (machine.Controller.Equals("Fadal 88"))
                {
                    tlGBase0 = new GenFadal88Gcode(this.machine.Pocket, addTimeStampStr, HdTnCMTlDic, MachPktTlJbtlList);
                }
                else
                {
                    tlGBase0 = new GenHaasFanucGCode(this.machine.Pocket, addTimeStampStr, HdTnCMTlDic, MachPktTlJbtlList);
                }
                // The worker and event arguments are passed on; progress events that reach
                // ProgressChanged move the bar.
                this.SendGCode = tlGBase0.GenerateG_CODE(out MsgGCode, "008", worker, e);
            }
            catch (Exception ex)
            {
                // Setting Cancel on failure makes the completed handler see Cancelled and skip the
                // report step.
                e.Cancel = true;
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread and copies the reported percentage into the progress bar.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                this.progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// Hides the progress bar. Unless the work was cancelled, it shows the generator's message
        /// and opens the report form.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.progressBar1.Visible = false;
                if (e.Cancelled)
                {
                    return;
                }
                this.MsgLab.Text = this.MsgGCode;
                // To show 007 form
                this.GotoSmt007Frm();
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// After the report data is built, hides this form and shows Smt007Frm. Exit there exits
        /// this form too, Return shows it again, and any other result closes it.
        /// </summary>
        private void GotoSmt007Frm()
        {
            if (GenFile007())
            {
                this.Hide();
                Smt007Frm s7F =
                    new Smt007Frm(this.machine, this.SendGCode, this.MachPktTlJbtlList, this.RptAddPcktTlPairList,
                        this.RptRmvdPcktTlPairList, this.PnTnList, this.partHeight, this.smtJbName);
                s7F.ShowDialog(this);
                if (s7F.Exit)
                {
                    s7F.Dispose();
                    this.ExitFn();
                }
                else if (s7F.Return)
                {
                    this.Show();
                    s7F.Dispose();
                }
                else
                {
                    this.CloseFn();
                    s7F.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills the static fields of Send007Frm with install/remove text, file content and offsets
        /// from the report lists; the spindle transfer flag picks the file variant. DiaLenDefault
        /// is set when the user option is 1 and an added tool has a non-zero wear diameter. The
        /// offset settings are read into locals here, not into the fields set at load, and the
        /// method always returns true.
        /// </summary>
        private bool GenFile007()
        {
            Gen007File gen007File = new Gen007File(this.machine, this.RptAddPcktTlPairList, this.RptRmvdPcktTlPairList, 
                new List<NonSysTool>(), this.NSTList);//jbSTPList is a dummy list in this case
            Send007Frm.InstlRmvTlInfo = gen007File.TlTransInfoFn(true, SelectedJobLabel.Text);
            if (machine.SpindleTrans)
            {
                gen007File.Gen007FileText(machine, true);
            }
            else
            {
                gen007File.Gen007FileText(machine, false);
            }
            Send007Frm.F007Content = gen007File.F007Content;
            Send007Frm.F007LenDROffset = gen007File.F007LenDROffset;

            SQLFunctions.GetOffsetType(out int RadOffsetSel, out int UserOption, out int DiaRadUploading);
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

        /// <summary>
        /// Entries with tool 30000 are skipped, since NST entries have no tool record.
        /// </summary>
        private bool ChkDiaLenDefault()
        {
            for (int i = 0; i < this.RptAddPcktTlPairList.Count; i++)
            {
                int tn = RptAddPcktTlPairList[i].tn;
                if (tn != 30000 && TWformObject.Instance.tool[tn - 1].WearOS007Dia != 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Result of the reach and data check for one routine tool: its id, the executing tool, the
        /// message and the two flags.
        /// </summary>
        public struct RoutineTnMsgDataMiss
        {
            public string rTlID;
            public Tool exeTl;
            public string message;
            public bool WarnConflictF;
            public bool StopConflictF;
        }

        #region Designed codes

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns timer1, before the base form is
            // disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. Both machine and tool grids send KeyUp to their
        /// KeyDown handlers. routineTlDgv1 and ActWkListDgv are built hidden here and replaced by
        /// the caller's grids in the constructor, but their column objects remain and supply the
        /// names used to index those grids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.TlSelDesc = new System.Windows.Forms.RichTextBox();
            this.TlInMachDesc = new System.Windows.Forms.RichTextBox();
            this.dgv2 = new CaldeVo.DataGridViewDoubleBuffer();
            this.ToolNumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequiredPocketCount = new System.Windows.Forms.Label();
            this.MachineNo = new System.Windows.Forms.Label();
            this.EmptyPocketCount = new System.Windows.Forms.Label();
            this.dgv1 = new CaldeVo.DataGridViewDoubleBuffer();
            this.Pocket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Locked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JbTlUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriJobTn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.routineTlDgv1 = new System.Windows.Forms.DataGridView();
            this.PrimSndTl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PENGon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeedSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiaSq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeepUrZr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Feed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActionImg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SqImgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LinkLock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmtDataOk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActWkListDgv = new System.Windows.Forms.DataGridView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routineTlDgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActWkListDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(129, 33);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(148, 38);
            this.SelectedJobLabel.TabIndex = 223;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LogoPic
            // 
            this.LogoPic.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic.Location = new System.Drawing.Point(40, 26);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(87, 52);
            this.LogoPic.TabIndex = 222;
            this.LogoPic.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(389, 741);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(140, 16);
            this.progressBar1.TabIndex = 217;
            this.progressBar1.Visible = false;
            // 
            // TlSelDesc
            // 
            this.TlSelDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlSelDesc.Location = new System.Drawing.Point(741, 124);
            this.TlSelDesc.Name = "TlSelDesc";
            this.TlSelDesc.Size = new System.Drawing.Size(132, 82);
            this.TlSelDesc.TabIndex = 221;
            this.TlSelDesc.Text = "";
            // 
            // TlInMachDesc
            // 
            this.TlInMachDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlInMachDesc.Location = new System.Drawing.Point(371, 124);
            this.TlInMachDesc.Name = "TlInMachDesc";
            this.TlInMachDesc.Size = new System.Drawing.Size(132, 82);
            this.TlInMachDesc.TabIndex = 220;
            this.TlInMachDesc.Text = "";
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeColumns = false;
            this.dgv2.AllowUserToResizeRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgv2.ColumnHeadersHeight = 34;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ToolNumberCol,
            this.ToolDescription,
            this.TlAsmblyHdNum,
            this.ToolImage});
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.GridColor = System.Drawing.Color.Black;
            this.dgv2.Location = new System.Drawing.Point(549, 108);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 40;
            this.dgv2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv2.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.RowTemplate.Height = 65;
            this.dgv2.RowTemplate.ReadOnly = true;
            this.dgv2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv2.Size = new System.Drawing.Size(188, 621);
            this.dgv2.TabIndex = 216;
            this.dgv2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv2_CellPainting);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.DoubleClick += new System.EventHandler(this.dgv2_DoubleClick);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            this.dgv2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            // 
            // ToolNumberCol
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolNumberCol.DefaultCellStyle = dataGridViewCellStyle21;
            this.ToolNumberCol.HeaderText = "Tool No";
            this.ToolNumberCol.Name = "ToolNumberCol";
            this.ToolNumberCol.ReadOnly = true;
            this.ToolNumberCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolNumberCol.Width = 52;
            // 
            // ToolDescription
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDescription.DefaultCellStyle = dataGridViewCellStyle22;
            this.ToolDescription.HeaderText = "Tool Status";
            this.ToolDescription.Name = "ToolDescription";
            this.ToolDescription.ReadOnly = true;
            this.ToolDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolDescription.Width = 52;
            // 
            // TlAsmblyHdNum
            // 
            this.TlAsmblyHdNum.HeaderText = "TlAsmblyHdNum";
            this.TlAsmblyHdNum.Name = "TlAsmblyHdNum";
            this.TlAsmblyHdNum.ReadOnly = true;
            this.TlAsmblyHdNum.Visible = false;
            // 
            // ToolImage
            // 
            this.ToolImage.HeaderText = "Tool Image";
            this.ToolImage.Name = "ToolImage";
            this.ToolImage.ReadOnly = true;
            this.ToolImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ToolImage.Width = 65;
            // 
            // RequiredPocketCount
            // 
            this.RequiredPocketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.RequiredPocketCount.BackColor = System.Drawing.Color.Transparent;
            this.RequiredPocketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RequiredPocketCount.Location = new System.Drawing.Point(444, 362);
            this.RequiredPocketCount.Name = "RequiredPocketCount";
            this.RequiredPocketCount.Size = new System.Drawing.Size(89, 52);
            this.RequiredPocketCount.TabIndex = 215;
            this.RequiredPocketCount.Text = "0";
            this.RequiredPocketCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MachineNo
            // 
            this.MachineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MachineNo.BackColor = System.Drawing.Color.Transparent;
            this.MachineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineNo.Location = new System.Drawing.Point(287, 21);
            this.MachineNo.Name = "MachineNo";
            this.MachineNo.Size = new System.Drawing.Size(72, 57);
            this.MachineNo.TabIndex = 214;
            this.MachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EmptyPocketCount
            // 
            this.EmptyPocketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.EmptyPocketCount.BackColor = System.Drawing.Color.Transparent;
            this.EmptyPocketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmptyPocketCount.Location = new System.Drawing.Point(73, 362);
            this.EmptyPocketCount.Name = "EmptyPocketCount";
            this.EmptyPocketCount.Size = new System.Drawing.Size(89, 52);
            this.EmptyPocketCount.TabIndex = 213;
            this.EmptyPocketCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgv1.ColumnHeadersHeight = 34;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pocket,
            this.TlNum,
            this.Locked,
            this.JbTlUse,
            this.OriJobTn,
            this.TlAsmblyHdNo,
            this.TlImage});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(180, 108);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.Size = new System.Drawing.Size(186, 621);
            this.dgv1.TabIndex = 212;
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // 
            // Pocket
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pocket.DefaultCellStyle = dataGridViewCellStyle26;
            this.Pocket.HeaderText = "Pocket No";
            this.Pocket.Name = "Pocket";
            this.Pocket.ReadOnly = true;
            this.Pocket.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Pocket.Width = 52;
            // 
            // TlNum
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNum.DefaultCellStyle = dataGridViewCellStyle27;
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlNum.Width = 52;
            // 
            // Locked
            // 
            this.Locked.HeaderText = "Locked";
            this.Locked.Name = "Locked";
            this.Locked.ReadOnly = true;
            this.Locked.Visible = false;
            // 
            // JbTlUse
            // 
            this.JbTlUse.HeaderText = "JbTlUse";
            this.JbTlUse.Name = "JbTlUse";
            this.JbTlUse.ReadOnly = true;
            this.JbTlUse.Visible = false;
            // 
            // OriJobTn
            // 
            this.OriJobTn.HeaderText = "OriJobTn";
            this.OriJobTn.Name = "OriJobTn";
            this.OriJobTn.ReadOnly = true;
            this.OriJobTn.Visible = false;
            // 
            // TlAsmblyHdNo
            // 
            this.TlAsmblyHdNo.HeaderText = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.Name = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.ReadOnly = true;
            this.TlAsmblyHdNo.Visible = false;
            // 
            // TlImage
            // 
            this.TlImage.HeaderText = "Tool Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlImage.Width = 65;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // routineTlDgv1
            // 
            this.routineTlDgv1.AllowUserToDeleteRows = false;
            this.routineTlDgv1.AllowUserToResizeColumns = false;
            this.routineTlDgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.routineTlDgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.routineTlDgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.routineTlDgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.routineTlDgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.routineTlDgv1.ColumnHeadersVisible = false;
            this.routineTlDgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrimSndTl,
            this.PENGon,
            this.FeedSpeed,
            this.TlActive,
            this.TlImg,
            this.TlAction,
            this.DiaSq,
            this.DeepUrZr,
            this.Feed,
            this.Speed,
            this.dataGridViewTextBoxColumn1,
            this.TlActionType,
            this.TlActionImg,
            this.Dia,
            this.SqImgName,
            this.Sq,
            this.UR,
            this.LinkLock,
            this.ZR,
            this.ZRd,
            this.SmtDataOk});
            this.routineTlDgv1.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.routineTlDgv1.DefaultCellStyle = dataGridViewCellStyle11;
            this.routineTlDgv1.GridColor = System.Drawing.Color.Black;
            this.routineTlDgv1.Location = new System.Drawing.Point(784, 458);
            this.routineTlDgv1.MinimumSize = new System.Drawing.Size(0, 65);
            this.routineTlDgv1.MultiSelect = false;
            this.routineTlDgv1.Name = "routineTlDgv1";
            this.routineTlDgv1.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.routineTlDgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.routineTlDgv1.RowHeadersVisible = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.routineTlDgv1.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.routineTlDgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.routineTlDgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.routineTlDgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.routineTlDgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.routineTlDgv1.RowTemplate.Height = 65;
            this.routineTlDgv1.RowTemplate.ReadOnly = true;
            this.routineTlDgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.routineTlDgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.routineTlDgv1.Size = new System.Drawing.Size(533, 655);
            this.routineTlDgv1.TabIndex = 224;
            this.routineTlDgv1.Visible = false;
            // 
            // PrimSndTl
            // 
            this.PrimSndTl.HeaderText = "PrimSndTl";
            this.PrimSndTl.Name = "PrimSndTl";
            this.PrimSndTl.ReadOnly = true;
            this.PrimSndTl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PrimSndTl.Width = 64;
            // 
            // PENGon
            // 
            this.PENGon.HeaderText = "PENGon";
            this.PENGon.Name = "PENGon";
            this.PENGon.ReadOnly = true;
            this.PENGon.Width = 48;
            // 
            // FeedSpeed
            // 
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Blue;
            this.FeedSpeed.DefaultCellStyle = dataGridViewCellStyle14;
            this.FeedSpeed.HeaderText = "FeedSpeed";
            this.FeedSpeed.Name = "FeedSpeed";
            this.FeedSpeed.ReadOnly = true;
            this.FeedSpeed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FeedSpeed.Width = 60;
            // 
            // TlActive
            // 
            this.TlActive.HeaderText = "TlActive";
            this.TlActive.Name = "TlActive";
            this.TlActive.ReadOnly = true;
            this.TlActive.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlActive.Width = 68;
            // 
            // TlImg
            // 
            this.TlImg.HeaderText = "TlImg";
            this.TlImg.Name = "TlImg";
            this.TlImg.ReadOnly = true;
            this.TlImg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlImg.Width = 87;
            // 
            // TlAction
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Format = "N4";
            this.TlAction.DefaultCellStyle = dataGridViewCellStyle15;
            this.TlAction.HeaderText = "TlAction";
            this.TlAction.Name = "TlAction";
            this.TlAction.ReadOnly = true;
            this.TlAction.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlAction.Width = 66;
            // 
            // DiaSq
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.Format = "N4";
            this.DiaSq.DefaultCellStyle = dataGridViewCellStyle16;
            this.DiaSq.HeaderText = "DiaSq";
            this.DiaSq.Name = "DiaSq";
            this.DiaSq.ReadOnly = true;
            this.DiaSq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DiaSq.Width = 65;
            // 
            // DeepUrZr
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeepUrZr.DefaultCellStyle = dataGridViewCellStyle17;
            this.DeepUrZr.HeaderText = "DeepUrZr";
            this.DeepUrZr.Name = "DeepUrZr";
            this.DeepUrZr.ReadOnly = true;
            this.DeepUrZr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeepUrZr.Width = 73;
            // 
            // Feed
            // 
            this.Feed.HeaderText = "Feed";
            this.Feed.Name = "Feed";
            this.Feed.ReadOnly = true;
            this.Feed.Visible = false;
            // 
            // Speed
            // 
            this.Speed.HeaderText = "Speed";
            this.Speed.Name = "Speed";
            this.Speed.ReadOnly = true;
            this.Speed.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "TlNum";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // TlActionType
            // 
            this.TlActionType.HeaderText = "TlActionType";
            this.TlActionType.Name = "TlActionType";
            this.TlActionType.ReadOnly = true;
            this.TlActionType.Visible = false;
            // 
            // TlActionImg
            // 
            this.TlActionImg.HeaderText = "TlActionImg";
            this.TlActionImg.Name = "TlActionImg";
            this.TlActionImg.ReadOnly = true;
            this.TlActionImg.Visible = false;
            // 
            // Dia
            // 
            this.Dia.HeaderText = "Dia";
            this.Dia.Name = "Dia";
            this.Dia.ReadOnly = true;
            this.Dia.Visible = false;
            // 
            // SqImgName
            // 
            this.SqImgName.HeaderText = "SqImgName";
            this.SqImgName.Name = "SqImgName";
            this.SqImgName.ReadOnly = true;
            this.SqImgName.Visible = false;
            // 
            // Sq
            // 
            this.Sq.HeaderText = "Sq";
            this.Sq.Name = "Sq";
            this.Sq.ReadOnly = true;
            this.Sq.Visible = false;
            // 
            // UR
            // 
            this.UR.HeaderText = "UR";
            this.UR.Name = "UR";
            this.UR.ReadOnly = true;
            this.UR.Visible = false;
            // 
            // LinkLock
            // 
            this.LinkLock.HeaderText = "LinkLock";
            this.LinkLock.Name = "LinkLock";
            this.LinkLock.ReadOnly = true;
            this.LinkLock.Visible = false;
            // 
            // ZR
            // 
            this.ZR.HeaderText = "ZR";
            this.ZR.Name = "ZR";
            this.ZR.ReadOnly = true;
            this.ZR.Visible = false;
            // 
            // ZRd
            // 
            this.ZRd.HeaderText = "ZRd";
            this.ZRd.Name = "ZRd";
            this.ZRd.ReadOnly = true;
            this.ZRd.Visible = false;
            // 
            // SmtDataOk
            // 
            this.SmtDataOk.HeaderText = "SmtDataOk";
            this.SmtDataOk.Name = "SmtDataOk";
            this.SmtDataOk.ReadOnly = true;
            this.SmtDataOk.Visible = false;
            // 
            // ActWkListDgv
            // 
            this.ActWkListDgv.AllowUserToAddRows = false;
            this.ActWkListDgv.AllowUserToDeleteRows = false;
            this.ActWkListDgv.AllowUserToResizeColumns = false;
            this.ActWkListDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.ActWkListDgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ActWkListDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ActWkListDgv.ColumnHeadersHeight = 20;
            this.ActWkListDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ActWkListDgv.ColumnHeadersVisible = false;
            this.ActWkListDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item,
            this.X,
            this.Y,
            this.ZW,
            this.UW});
            this.ActWkListDgv.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ActWkListDgv.DefaultCellStyle = dataGridViewCellStyle7;
            this.ActWkListDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ActWkListDgv.Location = new System.Drawing.Point(892, 180);
            this.ActWkListDgv.MultiSelect = false;
            this.ActWkListDgv.Name = "ActWkListDgv";
            this.ActWkListDgv.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ActWkListDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.ActWkListDgv.RowHeadersVisible = false;
            this.ActWkListDgv.RowHeadersWidth = 20;
            this.ActWkListDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowsDefaultCellStyle = dataGridViewCellStyle28;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowTemplate.Height = 20;
            this.ActWkListDgv.RowTemplate.ReadOnly = true;
            this.ActWkListDgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ActWkListDgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ActWkListDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ActWkListDgv.Size = new System.Drawing.Size(220, 234);
            this.ActWkListDgv.TabIndex = 253;
            this.ActWkListDgv.Visible = false;
            // 
            // Item
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.Item.DefaultCellStyle = dataGridViewCellStyle1;
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Item.Width = 28;
            // 
            // X
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.X.DefaultCellStyle = dataGridViewCellStyle18;
            this.X.HeaderText = "X";
            this.X.Name = "X";
            this.X.ReadOnly = true;
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.X.Width = 40;
            // 
            // Y
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.Y.DefaultCellStyle = dataGridViewCellStyle2;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.ReadOnly = true;
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Y.Width = 40;
            // 
            // ZW
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.ZW.DefaultCellStyle = dataGridViewCellStyle3;
            this.ZW.HeaderText = "ZW";
            this.ZW.Name = "ZW";
            this.ZW.ReadOnly = true;
            this.ZW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ZW.Width = 50;
            // 
            // UW
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.UW.DefaultCellStyle = dataGridViewCellStyle4;
            this.UW.HeaderText = "UW";
            this.UW.Name = "UW";
            this.UW.ReadOnly = true;
            this.UW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UW.Width = 50;
            // 
            // RoutineTPFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ActWkListDgv);
            this.Controls.Add(this.routineTlDgv1);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.LogoPic);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.TlSelDesc);
            this.Controls.Add(this.TlInMachDesc);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.RequiredPocketCount);
            this.Controls.Add(this.MachineNo);
            this.Controls.Add(this.EmptyPocketCount);
            this.Controls.Add(this.dgv1);
            this.Name = "RoutineTPFrm";
            this.Text = "RoutineTPFrm";
            this.Load += new System.EventHandler(this.RoutineTPFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RoutineTPFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.RoutineTPFrm_DoubleClick);
            this.Click += new System.EventHandler(this.RoutineTPFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RoutineTPFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RoutineTPFrm_MouseMove);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.EmptyPocketCount, 0);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.RequiredPocketCount, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.TlInMachDesc, 0);
            this.Controls.SetChildIndex(this.TlSelDesc, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.LogoPic, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.routineTlDgv1, 0);
            this.Controls.SetChildIndex(this.ActWkListDgv, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routineTlDgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActWkListDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
