/*
 * Moves tools between a machine's pocket grid (dgv1, set up by the base form) and a transfer tray
 * grid (dgv2) and then hands the resulting changes to the offset-file send step. AddTool puts the
 * highlighted tray tool into the current empty pocket. RemoveTool pulls every marked pocket back
 * into the tray, writing the database at once for tools that were loaded from it. Changes still
 * pending are kept in the static AddPcktTlPList and RmvPcktTlPList, which Next passes to
 * Gen007File before opening TT007Frm. The tray is rebuilt from SelectedTlList first and
 * NstTrayList after it, and each non-system row stores its NstTrayList index in hidden column 2,
 * so the grid must be rebuilt whenever those lists change. Clicks on the form background are
 * routed by testing the cursor against the RectArray and myRectArray hit areas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using CaldeVo.Common;
using CaldeVo.JobControl;

namespace CaldeVo.ToolTransfer
{
    public partial class TlPlacement : TTBaseFrm
    {
        // current tools maintained by tool wall
        public static List<int> ToolNoList = new List<int>();
        // tools in machine
        public static List<PocketToolJobTool> MachinePktTlJbtl = new List<PocketToolJobTool>();
        // use to update machine tooling when finished
        public static List<PocketToolPair> AddPcktTlPList = new List<PocketToolPair>(); // insert table
        /// <summary>
        /// Filled by RmvPcktTlPListFn only after a removal has already been written to the
        /// database; AddTool takes a pair back out of this list when the same tool returns to the
        /// same pocket, and CleanAllListData empties it.
        /// </summary>
        public static List<PocketToolPair> RmvPcktTlPList = new List<PocketToolPair>(); // remove table
        /// <summary>
        /// Holds tool-wall tool numbers in the order InputNeededTool writes them into tray rows
        /// 0..Count-1, so the position of a number here is its tray row whenever the grid has just
        /// been rebuilt.
        /// </summary>
        public static List<int> SelectedTlList = new List<int>();  // selected tool on right side
        /// <summary>
        /// Non-system tools that were loaded from the database and removed from a pocket this
        /// session; Next passes this list to Gen007File with the add and remove pair lists.
        /// </summary>
        public static List<NonSysTool> NSTListRmv = new List<NonSysTool>(); // removed non-system tools

        /// <summary>
        /// Base clearance added to the half-diameter sum in the crash checks; TlPlacement_Load
        /// divides it by 25.4 for inch units, so 5 becomes about 0.19685.
        /// </summary>
        private const decimal ConstTolVal = 5;
        /// <summary>
        /// Compared with DiaRadUploading in AddTool to choose which wear offsets raise a warning.
        /// </summary>
        private const int OFF = 0;
        private const int ON = 1;
        /// <summary>
        /// Set by MouseDown over RectArray[10] and read by timer1_Tick to keep stepping the tray
        /// selection upward while the button is held; MouseUp or reaching row 0 clears it.
        /// </summary>
        private bool TlUpBtnMouseHdDn = false;
        /// <summary>
        /// The downward counterpart of TlUpBtnMouseHdDn, armed by RectArray[18] and cleared by
        /// MouseUp or by DownTool at the last row.
        /// </summary>
        private bool TlDnBtnMouseHdDn = false;
        /// <summary>
        /// Copied from MachTotalPkt at load and used as the tray row count, so the tray holds at
        /// most as many tools as the machine has pockets; every tray loop is bounded by it.
        /// </summary>
        private int TlTotalCount = 0;
        /// <summary>
        /// Tray row last highlighted by ChangeRowBackColor2; AddTool, ReturnToolWall, the crash and
        /// length checks all read the chosen tray tool from this row rather than from
        /// dgv2.CurrentCell.
        /// </summary>
        private int OldCurrentRow2=0;
        // MyRectangle classes for localized region control 
        private MyRectangle NonSysTlRect = new MyRectangle(37, 142, 100, 198);// (datagridview1) for selecting NST tool as pocketnumber (tool with no TW number)
        /// <summary>
        /// Index 1 of myRectArray; TlPlacement_Click only tests it for clicks already inside
        /// NonSysTlRect.
        /// </summary>
        private MyRectangle SetOffsetLocRect = new MyRectangle(37, 242, 100, 99);// for changing currently selected tool's offset location
        /// <summary>
        /// Index 2 of myRectArray; only IsActiveRectTlPlace tests it, to show the hand cursor.
        /// </summary>
        private MyRectangle ToTlChgrRect = new MyRectangle(279, 16, 84, 68); //  go to tool changer configuration
        /// <summary>
        /// Indexes 0, 1 and 2 are fixed by the order in myInitial, and the click, move and hit-test
        /// handlers depend on that order.
        /// </summary>
        private MyRectangle[] myRectArray;  // used in localized control
        /// <summary>
        /// Taken from machine.OffsetConst during load.
        /// </summary>
        private decimal MachOffset = 0;
        /// <summary>
        /// Read from the MiscBool setting BlockCurrTl; when true, RemoveTool skips pockets whose
        /// job-tool-use column (3) is true.
        /// </summary>
        private bool BlockCurrTlVal;
        /// <summary>
        /// Pairs whose database rows were cleared by RemovTlFn this session; if AddTool puts the
        /// same tool back in the same pocket with the same offset location, it re-saves the pocket
        /// directly instead of queueing an install.
        /// </summary>
        private List<PocketToolPair> TlRmvFromMachToTrayPList = new List<PocketToolPair>();
        /// <summary>
        /// Non-system tools cleared from the database by RemovNonSysTlFn this session; AddTool
        /// checks it so a returned tool is saved straight back rather than queued as a new install.
        /// </summary>
        private List<NonSysTool> NSTRmvFromMachToTrayList = new List<NonSysTool>();
        /// <summary>
        /// Clearance in the machine's unit, set once at load from ConstTolVal.
        /// </summary>
        private decimal ClearanceVal = 0;
        /// <summary>
        /// Filled by SQLFunctions.GetOffsetType; in Next the value 1, together with
        /// ChkDiaLenDefault, sets Send007Frm.DiaLenDefault.
        /// </summary>
        private int UserOption;
        /// <summary>
        /// Filled by SQLFunctions.GetOffsetType; when it equals OFF, AddTool warns only about a
        /// nonzero length wear offset.
        /// </summary>
        private int DiaRadUploading;
        /// <summary>
        /// Non-system tools now in the tray; column 2 of an NST tray row holds the index into this
        /// list, so a RemoveAt shifts later indexes and the tray must then be rebuilt by
        /// InputNeededNSTTool.
        /// </summary>
        private List<NonSysTool> NstTrayList = new List<NonSysTool>();
        /// <summary>
        /// Tool-life marker drawn in tray column 0; SetBkgImage loads it only in the advanced
        /// version when TlLifeOn is set.
        /// </summary>
        private Image lifeStkImg;
        /// <summary>
        /// Pocket number given by the caller; the default -1 means none, and when greater than 0
        /// the load selects pocket row PnFrmSAM - 1.
        /// </summary>
        private int PnFrmSAM = -1;
        /// <summary>
        /// Read from the Machine table for this CNCID and passed to the tool selection screen
        /// opened by SelectTlFn.
        /// </summary>
        private bool TlDuplicate=false;

        /*---------   Class constructors   -------------------*/
        public TlPlacement()
        {
            // Designer and default path: no pocket is preselected because PnFrmSAM stays -1.
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form for a given machine number with a pocket to select when the load
        /// finishes.
        /// </summary>
        public TlPlacement(int MachFrmSAM, int PnFrmSAM)
        {
            InitializeComponent();
            this.PnFrmSAM = PnFrmSAM;
            // MachNo belongs to the base form; it is set here, before Load runs, so the load code
            // sees the caller's machine.
            MachNo = MachFrmSAM;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED, so Windows paints the form and all child controls
                // together off-screen, which keeps the grids from flickering while rows are
                // recoloured.
                cp.ExStyle |= 0x02000000;   // DoubleBuffered
                return cp;
            }
        }
        /*---------   Class constructors   ENDS -------------------*/

        /*-----------------------------------------------
         * Initialisation when loading this form
         * ----------------------------------------*/
        private void myInitial()
        {
            // Builds myRectArray in the index order the handlers rely on, before
            // Co_ordinateInitial works on it through ref.
            myRectArray = new MyRectangle[3] { NonSysTlRect, SetOffsetLocRect, ToTlChgrRect };

            // Localized region controlling initialisation
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Static so other forms can reset the shared transfer state; it empties the machine table
        /// caches, both pending change lists, the removed non-system list and the tray selection,
        /// but leaves ToolNoList and MachinePktTlJbtl untouched.
        /// </summary>
        public static void CleanAllListData()
        {
            NSTMachTableList.Clear();
            MachTablePktTlPrList.Clear();
            AddPcktTlPList.Clear();
            RmvPcktTlPList.Clear();
            NSTListRmv.Clear();
            SelectedTlList.Clear();
        }
        
        /// <summary>
        /// Queues an install for Next; it appends without checking for an existing equal pair.
        /// </summary>
        private void AddPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation) 
        {
            PocketToolPair pcktTlP = new PocketToolPair();
            pcktTlP.pn = pocketNo;
            pcktTlP.tn = toolNo;
            pcktTlP.offsetlocation = offsetlocation;
            AddPcktTlPList.Add(pcktTlP);
        }

        /// <summary>
        /// Queues a removal for Next; RemovTlFn and RemovNonSysTlFn call it only after their
        /// database updates succeed.
        /// </summary>
        private void RmvPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair pcktTlP = new PocketToolPair();
            pcktTlP.pn = pocketNo;
            pcktTlP.tn = toolNo;
            pcktTlP.offsetlocation = offsetlocation;
            RmvPcktTlPList.Add(pcktTlP);
        }
              
        /// <summary>
        /// Rewrites dgv1 from the MachinePktTlJbtl snapshot that SaveMachinePktTlInfo made.
        /// Columns: 1 shown tool id, 2 fixed flag, 3 job tool use, 4 original tool number, 5
        /// tool-wall number for assembly types 2 and 3, 6 picture. For example Pn 4 with Tn 12 of
        /// assembly type 3 writes row 3 with the assigned id in column 1 and 12 in column 5.
        /// </summary>
        private void RecoverMachineData()
        {
            for (int i = 0; i < MachinePktTlJbtl.Count; i++)
            {
                int row;
                int tn;               

                // Pocket numbers start at 1 while grid rows start at 0.
                row = MachinePktTlJbtl[i].Pn - 1;
                tn = MachinePktTlJbtl[i].Tn;

                // 30000 is the tool number this form stores for a pocket shown as "NST", matching
                // SaveMachinePktTlInfo; its picture comes from the NSTMachTableList entry for the
                // same pocket.
                if (tn == 30000)
                {
                    dgv1[1, row].Value = "NST";
                    for (int k = 0; k < NSTMachTableList.Count; k++)
                    {
                        if (NSTMachTableList[k].Pn == row + 1)
                        {
                            dgv1[6, row].Value = NSTMachTableList[k].PicID;
                        }
                    }
                }
                else if (tn > 0)
                {
                    // Tool numbers start at 1, so tool n sits at index n - 1 of the tool array.
                    Tool tool = TWformObject.Instance.tool[tn - 1];
                    if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                    {
                        dgv1[1, row].Value = tool.AsgndTlID;
                        dgv1[5, row].Value = tn;
                    }
                    else
                    {
                        dgv1[1, row].Value = tn;
                        dgv1[5, row].Value = "";
                    }
                    dgv1[6, row].Value = tool.Picture;
                }
                else
                {
                    // A tool number of 0 or less leaves the pocket shown as empty, with no
                    // picture.
                    dgv1[1, row].Value = "";
                    dgv1[5, row].Value = "";
                    dgv1[6, row].Value = null;
                }
                dgv1[2, row].Value = MachinePktTlJbtl[i].Lock;
                dgv1[3, row].Value = MachinePktTlJbtl[i].JbTlUse;
                dgv1[4, row].Value = MachinePktTlJbtl[i].OriTn;

                // Reapplies the machine's row colours after the cell values change.
                machine.SetColor(row, dgv1);
            }
        }

        /// <summary>
        /// Runs once when the form opens: reads settings, sizes and clears the tray, optionally
        /// restores the pocket layout, selects the requested pocket, and loads the background in
        /// the finally block even when an earlier step throws.
        /// </summary>
        private void TlPlacement_Load(object sender, System.EventArgs e)
        {
            try
            {
                // This is move to the front when program load, because datagridview has higher display priority then normal label do not block those message from datagridview, this code will set the label message display in top of datagridview.
                MsgLab.BringToFront();

                // create a double buffer, 'cause sometimes the form and datagridview will flick, just make the display smooth
                typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, dgv2, new object[] { true });

                // The tray gets one row per machine pocket.
                TlTotalCount = MachTotalPkt;  // MachTotalPkt is init value in TTBaseFrm class

                int NSTType;
                // Get tool offset type, (Automatic/Manual), Max tools uploaded to machine
                SQLFunctions.GetOffsetType(out NSTType, out UserOption, out DiaRadUploading);

                // Shows the machine's job folder name in the header label.
                JbFoldNameLb.Text = machine.JobFolder;
               // Set clearance value based on unit to tolerate overlap
                ClearanceVal = ConstTolVal;
                // Example: in inch units the clearance becomes 5 / 25.4, about 0.19685, so the
                // crash test tolerates the same physical gap as in millimetres.
                if (myStaticVar.UnitType == "inch")
                {
                    ClearanceVal = ConstTolVal / 25.4m;
                }

                // Stored only to be passed on when tools are chosen in SelectTlFn.
                TlDuplicate = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "TlDuplicate", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));
                // Do all ititialisations
                myInitial();

                // Zero pockets means the machine has not been set up, so nothing is filled in and
                // only a message is shown.
                if (MachTotalPkt != 0)
                {
                    // When the caller is neither TlTranMainFrm nor PktSelection, dgv1 is refilled
                    // from the static MachinePktTlJbtl snapshot and the empty-pocket count is
                    // recomputed; for those two callers dgv1 is left as the base form loaded it.
                    if (!CallClassType.Equals(typeof(TlTranMainFrm).Name) && !CallClassType.Equals(typeof(JobControl.PktSelection).Name)) // Called by SAM's TT module
                    {
                        SetDataGridView2Colum1();  // Set datagridview2 column with all capacity value
                        RecoverMachineData();      // Recover machine pocket tool layout
                        RequiredPocketCount.Text = "0";
                        EmptyPocketCal();          // Calculate empty pocket number
                    }
                    else // called by other SAM module        
                    {
                        SetDataGridView2Colum1();  // Set datagridview2 column with all capacity value
                    }

                    // The tray was cleared just above, so this count comes out as 0 at load.
                    RequiredPockets();  //setting RequiredPocketCount field

                    // Setting ofset value in system configuration: Total tool offset=machine spindle offset + tool nose offset
                    MachOffset = machine.OffsetConst;

                    // Fills the description box for tray row OldCurrentRow2, which is 0 at this
                    // point.
                    myFunctionModel.TlDescription((DataGridView)dgv2, TlSelDesc, 2, OldCurrentRow2);
                    string sql = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "BlockCurrTl");
                    // Controls whether RemoveTool may take tools marked as in use by the current
                    // job.
                    BlockCurrTlVal = myConvertor.ToBool(SQLFunctions.SelectOneField(sql, myStaticVar.ConnStrTWMDB));

                    MachineStatus.MachStatusFrm.ShowMachLogo(MachineNo, LogoPic);

                    // A fixed pocket (column 2 true) gets the current cell on column 1 and any
                    // other pocket on column 0; PnFrmSAM 5, for instance, selects row 4.
                    if (PnFrmSAM > 0)
                    {
                        if (dgv1[2, PnFrmSAM - 1].Value.Equals(true))
                        {
                            dgv1.CurrentCell = dgv1[1, PnFrmSAM-1];
                        }
                        else
                        {
                            dgv1.CurrentCell = dgv1[0, PnFrmSAM-1];
                        }
                    }
                    // Colours the pocket rows for the selection that was just set.
                    ChangeRowBkColor();
                }
                else
                {
                    MsgLab.Text = "This machine pocket number has not been setup yet from \"Machine Status\" module!";
                }
                // Hidden first; GetNSavePic decides what it shows.
                NSavepic.Visible = false;
                myFunctionModel.GetNSavePic(NSavepic);
         
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally 
            {
                // Placed in finally so the background and send-file picture are set even when
                // loading throws.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Chooses the background and send-file picture from the edition and the machine's
        /// TWIGsetup flag; virtual so a derived form can supply its own images. SndFilePic is shown
        /// only in the advanced version with TWIGsetup set.
        /// </summary>
        protected virtual void SetBkgImage()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    if (machine.TWIGsetup)
                    {
                        BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTPL-B.jpg");
                        SndFilePic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTPL-BStk.jpg");
                        SndFilePic.Visible = true;
                    }
                    else
                    {
                        BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTPL-C.jpg");
                        SndFilePic.Visible = false;
                    }

                    // The tool-life marker used by dgv2_CellPainting is loaded only on this
                    // branch.
                    if (myStaticVar.TlLifeOn)
                    {
                        lifeStkImg = myGetImage.GetImage(@".\TW-Pictures\Common\TTalert-Stk.jpg");
                    }
                }
                else
                {
                    SndFilePic.Visible = false;
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTPL-B.jpg");
                }  
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Selects the first row of the given grid and greys cell 0 when the row is not fixed, and
        /// tints cell 1 khaki when it is not a job tool; columns 2 and 3 must hold non-null values.
        /// </summary>
        private void SetFirstRowColor(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                dgv.CurrentCell = dgv[1, 0];
                if (dgv[2, 0].Value.Equals(false))
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv, 0, 0, Color.DarkGray, Color.DarkGray);
                }
                if (dgv[3, 0].Value.Equals(false))
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, 0, Color.Khaki, Color.Khaki);
                }
            }
        }

        /// <summary>
        /// Builds an UPDATE that sets one pocket's tool number for one CNCID, with every value
        /// written as a quoted string; for example (3, 12, id) gives SET [ToolNum]='12' WHERE
        /// [CNCID]= 'id' AND [PocketNum]='3'. Callers pass 0 to empty a pocket and 30000 for a
        /// non-system tool.
        /// </summary>
        public static string UpdateMpktTnCmd(int myPocketNo, int myToolNum, string CNCID)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("UPDATE [dbo].[");
            sqlstr.Append("MachinePocket");
            sqlstr.Append("] SET [ToolNum]='");
            sqlstr.Append(myToolNum);
            sqlstr.Append("' WHERE [CNCID]= '");
            sqlstr.Append(CNCID);
            sqlstr.Append("' AND [PocketNum]='");
            sqlstr.Append(myPocketNo);
            sqlstr.Append("'");
            return sqlstr.ToString();
        }
            
        /// <summary>
        /// Sizes the tray to TlTotalCount rows, blanks column 0 and whitens each row, then
        /// highlights row 0; TlTotalCount must be at least 1 because row 0 is addressed, which the
        /// load ensures by checking MachTotalPkt first.
        /// </summary>
        private void SetDataGridView2Colum1()
        {
            dgv2.RowCount = TlTotalCount;
            for (int i = 0; i < TlTotalCount; i++)
            {
                dgv2[0, i].Value = "";
                RightSideRowColor(i, Color.White);
            }
            dgv2.CurrentCell = dgv2[0, 0];
            RightSideRowColor(0, Color.Khaki);
        }

        /// <summary>
        /// Rebuilds MachinePktTlJbtl from dgv1 so RecoverMachineData can restore the layout later.
        /// A shown id of "NST" maps to 30000, an id starting with C or BT takes the tool-wall
        /// number from column 5 (for example "BT7" with 42 in column 5 gives 42), and any other id
        /// is parsed from column 1.
        /// </summary>
        private void SaveMachinePktTlInfo()
        {
            MachinePktTlJbtl.Clear();
            PocketToolJobTool pktTlusejbtl = new PocketToolJobTool();
            for (int i = 0; i < MachTotalPkt; i++)
            {
                pktTlusejbtl.Pn = myConvertor.ToInt32(dgv1[0, i].Value);
                string temp = dgv1[1, i].Value.ToString();
                if (temp.Equals("NST"))
                {
                    pktTlusejbtl.Tn = 30000;
                }
                else if (temp.ToUpper().StartsWith("C") || temp.ToUpper().StartsWith("BT"))
                {
                    pktTlusejbtl.Tn = myConvertor.ToInt32(dgv1[5, i].Value.ToString()); ;
                }
                else
                {
                    pktTlusejbtl.Tn = myConvertor.ToInt32(dgv1[1, i].Value.ToString());
                }
                pktTlusejbtl.Lock = myConvertor.ToBool(dgv1[2, i].Value);
                pktTlusejbtl.JbTlUse = myConvertor.ToBool(dgv1[3, i].Value);
                pktTlusejbtl.OriTn = myConvertor.ToString(dgv1[4, i].Value);

                MachinePktTlJbtl.Add(pktTlusejbtl);
            }
        }

        /// <summary>
        /// Returns true as soon as one queued install of a tool-wall tool has a nonzero
        /// WearOS007Dia; non-system installs are skipped, and an empty queue gives false.
        /// </summary>
        private bool ChkDiaLenDefault()
        {
            for (int i = 0; i < AddPcktTlPList.Count; i++)
            {
                int tn = AddPcktTlPList[i].tn;
                if (tn != 30000)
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
        /// Finishes the transfer: optionally empties the tray, snapshots the pockets, builds the
        /// offset file content from the pending lists, fills the static Send007Frm fields and runs
        /// TT007Frm. Answering No to the tray prompt returns before anything is generated.
        /// </summary>
        private void Next()
        {
            if (MachTotalPkt > 0)
            {
                if (myConvertor.ToInt32(RequiredPocketCount.Text) > 0)
                {
                    if (YesNoSmalFrm.Show("ReturnTlToTW") == DialogResult.Yes)
                    {
                        ReturnAllTlToTW();
                    }
                    else
                    {
                        return;
                    }
                }
           
                // The snapshot is taken after any tray tools were returned, so MachinePktTlJbtl
                // matches what is about to be sent.
                SaveMachinePktTlInfo();
           
                // Generate 007 files
                Gen007File Gf = new Gen007File(machine, AddPcktTlPList, RmvPcktTlPList, NSTMachTableList, NSTListRmv);              

                if (machine.SpindleTrans)
                {
                    // The spindle transfer flag selects which text Gen007FileText produces.
                    Gf.Gen007FileText(machine, true);
                }
                else
                {
                    Gf.Gen007FileText(machine, false);
                }
     
                // A separate copy of the installs is kept because CleanAllListData empties
                // AddPcktTlPList on the non-advanced path, and the copy still drives
                // ResetMachPktBackgrdColor afterwards.
                List<PocketToolPair> AddedTlPList = new List<PocketToolPair>();
                for (int i = 0; i < AddPcktTlPList.Count; i++)
                {
                    AddedTlPList.Add(AddPcktTlPList[i]);
                }

                // With pending changes everything comes from the new Gen007File; with none, each
                // of the three texts is read from the file saved earlier for this machine when it
                // exists and otherwise generated.
                if (AddPcktTlPList.Count != 0 || RmvPcktTlPList.Count != 0)
                {
                    if (UserOption == 1 && ChkDiaLenDefault())
                    {
                        // DiaLenDefault is set only when UserOption is 1 and at least one queued
                        // install has a nonzero 007 diameter wear value.
                        Send007Frm.DiaLenDefault = true;
                    }
                    else
                    {
                        Send007Frm.DiaLenDefault = false;
                    }
                    Send007Frm.F007Content = Gf.F007Content;
                    Send007Frm.F007LenDROffset = Gf.F007LenDROffset;
                    Send007Frm.InstlRmvTlInfo = Gf.TlTransInfoFn(true, string.Empty);
                }
                else
                {
                    // The false flag gives the name of the offset content file and the true flag,
                    // used next, the name of the length and radius offset file.
                    string path = @"C:\SAM\Files\" + myFunctionModel.O007FileName(MachNo, false);
                    if (File.Exists(path))
                    {
                        Send007Frm.F007Content = myFunctionModel.GetFileContent(path);                       
                    }
                    else
                    {
                        Send007Frm.F007Content = Gf.F007Content;
                    }
                    path = @"C:\SAM\Files\\" + myFunctionModel.O007FileName(MachNo, true);
                    if (File.Exists(path))
                    {
                        Send007Frm.F007LenDROffset = myFunctionModel.GetFileContent(path);                      
                    }
                    else
                    {
                        Send007Frm.F007LenDROffset = Gf.F007LenDROffset;
                    }
                    path = @"C:\SAM\Files\\" + myFunctionModel.PrintSetupFileName(MachNo);
                    if (File.Exists(path))
                    {
                        Send007Frm.InstlRmvTlInfo = myFunctionModel.GetFileContent(path);
                        
                    }
                    else
                    {
                        Send007Frm.InstlRmvTlInfo = Gf.TlTransInfoFn(true, string.Empty);
                    }
                }

                // Lets the send forms know which form opened them.
                Send007Frm.CallClassType = this.GetType().Name;
                TT007Frm TT007F = new TT007Frm(MachNo);

                // Advanced version: this form hides while TT007Frm runs modally, then reloads from
                // the database only if the send finished; Show sits in finally so the form comes
                // back even if the reload throws.
                if (myStaticVar.AdvancedVer)
                { 
                    this.Hide();
                    TT007F.ShowDialog(this);
                    try
                    {
                        if (TT007F.SendFinish)
                        {
                            TT007F.Dispose();
                            ReadDataFromDB();
                            EmptyPocketCal();
                            ResetMachPktBackgrdColor(AddedTlPList);
                        }
                        else
                        {
                            TT007F.Dispose();
                            EmptyPocketCal();
                        }
                    }
                    finally
                    {
                        Show();
                    }
                }
                else
                {
                    // Non-advanced version: TT007F.Save runs without showing the dialog; on
                    // success the install and remove list is written for printing, shown in
                    // PrintFrm, and the shared lists are cleared before reloading.
                    if (TT007F.Save())
                    {
                        myFunctionModel.SaveInsRemTlInfo(MachNo, Send007Frm.InstlRmvTlInfo); // to generate needed file for printing

                        string fileName = myFunctionModel.PrintSetupFileName(MachNo);
                        string path = @"C:\SAM\Files\" + fileName;

                        PrintFrm printFrm = new PrintFrm(path);
                        printFrm.ShowDialog(this);
                        CleanAllListData();
                        ReadDataFromDB();
                        EmptyPocketCal();
                        ResetMachPktBackgrdColor(AddedTlPList);
                    }
                    else
                    {
                        MsgLab.Text = "Failed to save data!";
                    }                                       
                }                             
            }
            else
            {
                MsgLab.Text = "Please setup the machine first from \"Machine Status\" module!";
            }
        }

        /// <summary>
        /// Recolours the pockets that received tools in this transfer once the send succeeded:
        /// job-tool pockets (column 3 true) get the smart-job or current-job colours, and the rest
        /// go white with a khaki selection.
        /// </summary>
        private void ResetMachPktBackgrdColor(List<PocketToolPair> AddedTlPList)
        {
            bool SmtJob = machine.IsSmartJob();

            for (int i = 0; i < AddedTlPList.Count; i++)
            {
                // Pocket numbers start at 1, so pocket pn is grid row pn - 1.
                int MachPktRow = AddedTlPList[i].pn - 1;
                if (dgv1[3, MachPktRow].Value.Equals(true))
                {
                    if (SmtJob)
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, MachPktRow, MyColor.SmtCurrJbTlBkColor, MyColor.SmtCurrJbTlSelectionColor);
                    }
                    else 
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, MachPktRow, MyColor.CurrJbTlBkColor, MyColor.CurrJbTlSelectionColor);
                    }
                }
                else
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, MachPktRow, Color.White, Color.Khaki);
                }
            }
        }

        /// <summary>
        /// Opens the tool selection screen when the machine has pockets; TlPlacement_Activated is
        /// where ToolNoList is turned into tray rows when this form becomes active again.
        /// </summary>
        private void SelectTlFn()
        {
            if (MachTotalPkt > 0)
            {
                myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.TlTrsfSel, TlDuplicate, MsgLab, this);
            }
            else 
            {
                MsgLab.Text = "Please setup the machine first from \"Machine Status\" module!";
            }
        }

        /// <summary>
        /// Sends the highlighted tray tool back. A non-system tool is dropped from NstTrayList by
        /// the index stored in column 2; a tool-wall tool is removed from SelectedTlList, a bin
        /// tool has its offset location reset to 0, and a tool that came off this machine is
        /// recorded. The tray is then rebuilt because removing a list item shifts the NST indexes
        /// stored in the grid.
        /// </summary>
        private void ReturnToolWall()
        {
            if (dgv2[0, OldCurrentRow2].Value.ToString() != "")
            {
                int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);
                if (tn == 30000)
                {
                    int idx = myConvertor.ToInt32(dgv2[2, OldCurrentRow2].Value);
                    // Example: with NST indexes 0, 1 and 2 in the tray, removing 1 makes the old
                    // index 2 become 1, which the rebuild below writes back into column 2.
                    NstTrayList.RemoveAt(idx);
                }
                else
                {
                    Tool tool = TWformObject.Instance.tool[tn - 1];
                    if (tool.TlHdAsmby == 3) // bin tool
                    {
                        tool.OffsetLocation = 0;
                    }
                    SelectedTlList.Remove(tn);
                    SaveNotReturnedTl(tool);    
                    tool.SaveTlChangeDate();    
                }
                // Decrements the required-pocket count shown on the form.
                RequiredPocketAddMinus("-");
                ClearToolDataGridView();
                InputNeededTool();
                InputNeededNSTTool();
                ChangeRowBackColor2();
            }
        }

        /// <summary>
        /// Records the tool against this machine only when it was listed in the machine when loaded
        /// from the database, meaning it was taken out of a pocket.
        /// </summary>
        private void SaveNotReturnedTl(Tool tool)
        {
            if (FrmDBMachTlList.Contains(tool.ToolNum))
            {
                tool.SaveNotReturnedTl(tool, machine.CNCID);
            }
        }

        /// <summary>
        /// Empties the whole tray back to the tool wall. NST tray entries are dropped with the
        /// grid.
        /// </summary>
        private void ReturnAllTlToTW()
        {
            // Resets bin tool offset locations and records tools that came off this machine;
            // entries of 0 or 30000 are skipped because they do not index the tool array.
            for (int i = 0; i < SelectedTlList.Count; i++)
            {
                int tn = SelectedTlList[i];

                if (tn > 0 && tn != 30000)
                {
                    Tool tool = TWformObject.Instance.tool[tn - 1];
                    if (tool.TlHdAsmby == 3) // bin tool
                    {
                        tool.OffsetLocation = 0;
                    }
                    SaveNotReturnedTl(tool);
                }
            }       
            // Counters and both tray lists are reset together so the tray grid and the lists stay
            // consistent.
            ClearToolDataGridView();
            RequiredPocketCount.Text = "0";
            SelectedTlList.Clear();
            NstTrayList.Clear();
            TlSelDesc.Text = "";
        }

        /// <summary>
        /// Leaves for the form named by RunForm. It returns false only when the tray still holds
        /// tools and the user declines to return them; otherwise it sets TWformObject.Run, sets
        /// Exit when the target is the main form, and closes.
        /// </summary>
        public bool ExitReturn(string RunForm)
        {
            if (myConvertor.ToInt32(RequiredPocketCount.Text) > 0)
            {
                // The form may be hidden when this is called from a child dialog, so it is shown
                // before asking.
                Show();
                if (YesNoSmalFrm.Show("ReturnTlToTW") == DialogResult.Yes)
                {
                    ReturnAllTlToTW();
                    TWformObject.Run = RunForm;
                    if (TWformObject.Run == typeof(Mainpage.MainForm).Name)
                    {
                        Exit = true;
                    }
                    Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                TWformObject.Run = RunForm;
                if (TWformObject.Run == typeof(Mainpage.MainForm).Name)
                {
                    Exit = true;
                }
                Close();
                return true;
            }
        }

        /// <summary>
        /// Opens the non-system tool editor with this form hidden and adds the result to the tray
        /// only when it has a positive diameter, a positive length and a non-empty name; its list
        /// index, Count - 1, is stored in the new tray row.
        /// </summary>
        private void CreatNonSysTl()
        {
            EditNonSysTlFrm tlNonSysForm = new EditNonSysTlFrm(MachNo);
            Hide();
            tlNonSysForm.ShowDialog(this);
            Show();
            NonSysTool nst = tlNonSysForm.myNst;
            if (nst.Dia > 0 && nst.Len > 0 && nst.Name != "")
            {
                NstTrayList.Add(nst);
                AddNstTlTrayTable(nst, NstTrayList.Count - 1);
            }
            tlNonSysForm.Dispose();
        }

        /// <summary>
        /// Saves the pocket snapshot, then opens the tool changer with this form hidden. If the
        /// changer asks to exit, this form leaves for the main form; otherwise it reappears with
        /// the changer's current row selected.
        /// </summary>
        private void GoToTlChanger()
        {
            SaveMachinePktTlInfo();
            TlChangerFrm TChgrForm = new TlChangerFrm(OldCurrentRow);
            Hide();
            TChgrForm.ShowDialog(this);
            if (TChgrForm.Exit)
            {
                ExitReturn(typeof(Mainpage.MainForm).Name);
                TChgrForm.Dispose();
            }
            else
            {
                Show();
                TChgrForm.Dispose();
                dgv1.CurrentCell = dgv1[1, TChgrForm.CurrentRow];
                ChangeRowBkColor();
            }
        }

        /// <summary>
        /// Edits the offset location of the highlighted tray tool: tn 0 means an empty row, a
        /// non-system tool is edited through its NstTrayList entry and written back, a bin tool
        /// (assembly type 3) is edited on the tool object, and anything else only shows a message.
        /// </summary>
        private void ChangeOffsetLocation()
        {
            int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);
            if (tn == 0)
            {
                MsgLab.Text = "No tool selected in tool transfer tray!";
            }
            else if (tn == 30000)
            {
                int idx = myConvertor.ToInt32(dgv2[2, OldCurrentRow2].Value);
                OffsetLocationFrm Newfrm = new OffsetLocationFrm(MachNo, NstTrayList[idx], NstTrayList, NSTMachTableList, SelectedTlList, MachTablePktTlPrList);
                Hide();
                Newfrm.ShowDialog(this);
                NstTrayList[idx] = Newfrm.myNst;
                Show();
                Newfrm.Dispose();
                ChangeRowBackColor2();
            }
            else if ((TWformObject.Instance.tool[tn - 1].TlHdAsmby == 3)) // bin tool
            {
                OffsetLocationFrm Newfrm = new OffsetLocationFrm(MachNo, TWformObject.Instance.tool[tn - 1], NstTrayList, NSTMachTableList, SelectedTlList, MachTablePktTlPrList);
                Newfrm.ShowDialog();
                Newfrm.Dispose();
                ChangeRowBackColor2();
            }
            else
            {
                MsgLab.Text = "The tool is not a non-system tool or Bin tool!";
            }
        }

        /// <summary>
        /// Click dispatcher over the same hit areas as TlPlacement_Click, tested in order so the
        /// first matching area wins. It differs in opening SendFileFrm directly for RectArray[2],
        /// going to the ScanPrstrCOM settings for RectArray[10], showing tool status for
        /// RectArray[19], and testing myRectArray[1] on its own.
        /// </summary>
        private void NoTWTlCrtdPlaceClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY))
            {
                Next();
            }
            else if (RectArray[1].IsInside(cursorX, cursorY))
            {
                myFunctionModel.Help(this.GetType().Name, this);
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            {
                SendFileFrm sendFileFrm = new SendFileFrm(machine);
                ShowDialogForm(sendFileFrm);
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                ExitReturn(typeof(TlTranMainFrm).Name);
            }
            else if (RectArray[7].IsInside(cursorX, cursorY))
            {
                if (dgv1.RowCount > 0)
                {
                    RemoveTool();
                }
            }
            else if (RectArray[10].IsInside(cursorX, cursorY))
            {
                TWformObject.Run = typeof(Settings.ScanPrstrCOM).Name;
                Settings.TransBaseFrm.CallClassType = this.GetType().Name;
                Close();
            }
            else if (RectArray[11].IsInside(cursorX, cursorY))
            {
                ReturnToolWall();
            }
            else if (RectArray[15].IsInside(cursorX, cursorY))
            {
                if (dgv1.RowCount > 0 && dgv2.RowCount > 0)
                {
                    AddTool();
                }
            }
            else if (RectArray[19].IsInside(cursorX, cursorY))
            {
                Mainpage.MainForm.TlStatusFn(this, MsgLab);
            }
            else if (myRectArray[0].IsInside(cursorX, cursorY))
            {
                CreatNonSysTl();
            }
            else if (myRectArray[1].IsInside(cursorX, cursorY))
            {
                ChangeOffsetLocation();
            }
        }

        /// <summary>
        /// Opens SendFileFrm modally in the advanced version; if that form asks to exit, this form
        /// leaves for the main form, otherwise it reappears. Other editions get a message.
        /// </summary>
        private void SendFileClick()
        {
            if (myStaticVar.AdvancedVer)       
            {                
                SendFileFrm sendFileFrm = new SendFileFrm(machine);

                Hide();
                sendFileFrm.ShowDialog(this);

                if (sendFileFrm.Exit)
                {
                    sendFileFrm.Dispose();
                    ExitReturn(typeof(Mainpage.MainForm).Name);
                }
                else
                {
                    Show();
                    sendFileFrm.Dispose();
                }                        
            }
            else
            {
                ManagementVerRequiredMsg();
            }
        }
        
        /// <summary>
        /// Main click handler: converts the cursor to form coordinates and runs the action of the
        /// first matching hit area; any exception is shown in MsgLab.
        /// </summary>
        private void TlPlacement_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);

                if (RectArray[0].IsInside(X, Y))
                {
                    Next();
                }
                else if (RectArray[1].IsInside(X, Y)) //help
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(X, Y))
                {
                    SendFileClick();
                }
                else if (RectArray[3].IsInside(X, Y))// Return
                {
                    // Leaving with queued installs asks first: Yes finishes the transfer through
                    // Next, No returns the tray tools and goes back to the main transfer form.
                    if (AddPcktTlPList.Count > 0)
                    {
                        if (YesNoSmalFrm.Show("TlInstallNotCompleted") == DialogResult.Yes)
                        {
                            Next();
                        }
                        else
                        {
                            ReturnAllTlToTW();
                            TWformObject.Run = typeof(TlTranMainFrm).Name;
                            Close();
                        }
                    }
                    else
                    {
                        ExitReturn(typeof(TlTranMainFrm).Name);
                    }
                }
                else if (RectArray[7].IsInside(X, Y))//RemoveTool
                {
                    if (dgv1.RowCount > 0)
                    {
                        RemoveTool();
                    }
                }
                else if (RectArray[11].IsInside(X, Y))//ReturnToolWall
                {
                    ReturnToolWall();
                }
                else if (RectArray[15].IsInside(X, Y))//AddTool
                {
                    if (dgv1.RowCount > 0 && dgv2.RowCount > 0)
                    {
                        AddTool();
                    }
                }
                else if (RectArray[19].IsInside(X, Y))//Select
                {
                    SelectTlFn();
                }
                else if (myRectArray[0].IsInside(X, Y))
                {
                    // The offset-location area is considered only for clicks already inside the
                    // non-system area and only in the advanced version; without TWIGsetup it
                    // changes the offset location, and every other click in the area creates a
                    // non-system tool.
                    if (myRectArray[1].IsInside(X, Y) && myStaticVar.AdvancedVer)
                    {
                        if (!machine.TWIGsetup)
                        {
                            ChangeOffsetLocation();
                        }
                        else
                        {
                            CreatNonSysTl();
                        }
                    }
                    else
                    {
                        CreatNonSysTl();
                    }
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns true when the point lies in any clickable area; RectArray[2] counts only in the
        /// advanced version. The hand cursor and the double-click minimise both depend on this.
        /// </summary>
        private bool IsActiveRectTlPlace(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[1].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) || RectArray[4].IsInside(cursorX, cursorY) || RectArray[7].IsInside(cursorX, cursorY) || RectArray[10].IsInside(cursorX, cursorY) || RectArray[11].IsInside(cursorX, cursorY) || RectArray[12].IsInside(cursorX, cursorY) || RectArray[15].IsInside(cursorX, cursorY) || RectArray[18].IsInside(cursorX, cursorY) || RectArray[19].IsInside(cursorX, cursorY) || myRectArray[0].IsInside(cursorX, cursorY) || myRectArray[2].IsInside(cursorX, cursorY))
            {
                return true;
            }
            else if (RectArray[2].IsInside(cursorX, cursorY))
            {
                if (myStaticVar.AdvancedVer)
                {
                    return true;
                }
            }          
            return false;
        }

        /// <summary>
        /// Switches between hand and arrow cursors as the mouse crosses the hit areas.
        /// </summary>
        private void TlPlacement_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;

                if (IsActiveRectTlPlace(X, Y))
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

        /// <summary>
        /// Starts auto-repeat scrolling of the tray for RectArray[10] (up) and RectArray[18]
        /// (down); a press anywhere else stops the timer.
        /// </summary>
        private void TlPlacement_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (RectArray[10].IsInside(X, Y))    
                {
                    TlUpBtnMouseHdDn = true;
                    TlDnBtnMouseHdDn = false;
                    // The first tick comes after the timer's current interval, 100 ms by default,
                    // and timer1_Tick then sets 50 ms.
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(X, Y))  //down in tool wall part
                {
                    TlUpBtnMouseHdDn = false;
                    TlDnBtnMouseHdDn = true;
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
        /// Stops auto-repeat on every release; releasing over RectArray[4] or RectArray[12] shows
        /// the original job tool number of the current pocket.
        /// </summary>
        private void TlPlacement_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;

                timer1.Enabled = false;

                if (RectArray[4].IsInside(X, Y) || RectArray[12].IsInside(X, Y))
                {
                    myFunctionModel.ShowOriJbTn(OldCurrentRow, dgv1, MsgLab);
                }
                else if (RectArray[10].IsInside(X, Y))
                {
                    TlUpBtnMouseHdDn = false;
                }
                else if (RectArray[18].IsInside(X, Y))
                {
                    TlDnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Colours only tray columns 0 and 1, with back and selection colours equal so the row
        /// looks the same whether selected or not; column 2 is hidden.
        /// </summary>
        private void RightSideRowColor(int row, Color color)
        {
            ChangeRowColor.SetBkColorSelectionBkColor(dgv2, 0, row, color, color);
            ChangeRowColor.SetBkColorSelectionBkColor(dgv2, 1, row, color, color);
        }

        /// <summary>
        /// The only place OldCurrentRow2 changes. The previous row gets its normal colour and the
        /// current row the highlight, both through setTrayTableRowColor, and then the description
        /// box is refreshed, with NstTrayList passed so non-system rows can be described.
        /// </summary>
        private void ChangeRowBackColor2()
        {
            if (dgv2.RowCount > 0)
            {
                int cRow = dgv2.CurrentCell.RowIndex;
                if (OldCurrentRow2 != cRow)
                {
                    setTrayTableRowColor(OldCurrentRow2, Color.White);
                    setTrayTableRowColor(cRow, Color.Khaki);
                    OldCurrentRow2 = cRow;
                }
                else
                {
                    setTrayTableRowColor(cRow, Color.Khaki);
                }

                if (TlSelDesc != null)
                {
                    if (NstTrayList != null)
                    {
                        myFunctionModel.TlDescription((DataGridView)dgv2, TlSelDesc, 2, cRow, NstTrayList);
                    }
                    else
                    {
                        myFunctionModel.TlDescription((DataGridView)dgv2, TlSelDesc, 2, cRow);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the colour rule for a tray row from its tool number. Any exception is discarded,
        /// so a row that cannot be resolved keeps its previous colour.
        /// </summary>
        private void setTrayTableRowColor(int row, Color color)
        {
            try
            {
                int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, row);
                if (tn == 30000)
                {
                    SetNSTSysTlColor(tn, row, color);
                }
                else
                {
                    SetSysTlColor(tn, row, color);
                }
            }
            catch { }
        }

        /// <summary>
        /// A tool-wall tool that the database listed in this machine was taken out of a pocket, so
        /// it uses the removed-tool colours, with a Khaki request mapped to the removed selection
        /// colour; other tools get the requested colour.
        /// </summary>
        private void SetSysTlColor(int tn, int row, Color color)
        {
            if (tn > 0 && FrmDBMachTlList.Contains(tn))
            {
                if (color.Equals(Color.Khaki))
                {
                    RightSideRowColor(row, MyColor.TlRmvdSelectionColor);
                }
                else
                {
                    RightSideRowColor(row, MyColor.TlRmvdInTrayBkColor);
                }
            }
            else
            {
                RightSideRowColor(row, color);
            }
        }

        /// <summary>
        /// A non-system tray tool with PnOri above 0 gets the removed-tool colours; its list entry
        /// is found through the index in column 2.
        /// </summary>
        private void SetNSTSysTlColor(int tn, int row, Color color)
        {
            int NstTrayIdx = myConvertor.ToInt32(dgv2[2, row].Value);
            if (NstTrayList[NstTrayIdx].PnOri > 0)
            {
                if (color.Equals(Color.Khaki))
                {
                    RightSideRowColor(row, MyColor.TlRmvdSelectionColor);
                }
                else
                {
                    RightSideRowColor(row, MyColor.TlRmvdInTrayBkColor);
                }
            }
            else
            {
                RightSideRowColor(row, color);
            }
        }

        /// <summary>
        /// Moves the tray selection up one row, keeping the column; at row 0 it clears the up flag
        /// so further timer ticks do nothing.
        /// </summary>
        private void UpTool()
        {
            if (dgv2.RowCount > 0)
            {
                int row = dgv2.CurrentRow.Index;
                if (row >= 1)
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, row - 1];
                }
                else
                {
                    TlUpBtnMouseHdDn = false;
                }
                ChangeRowBackColor2();
                DoubleBuffered = true;
            }
        }

        /// <summary>
        /// Moves the tray selection down one row; on the last row it clears the down flag so
        /// further timer ticks do nothing.
        /// </summary>
        private void DownTool()
        {
            if (dgv2.RowCount > 0)
            {
                int row = dgv2.CurrentRow.Index;
                if (dgv2.RowCount > row + 1)
                {
                    dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, row + 1];
                }
                else
                {
                    TlDnBtnMouseHdDn = false;
                }
                ChangeRowBackColor2();
                DoubleBuffered = true;
            }
        }

        /// <summary>
        /// Repeats a one-row step while a scroll area is held.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // After the first tick the step repeats every 50 ms.
                timer1.Interval = 50;//ms
                if (TlUpBtnMouseHdDn) 
                {
                    UpTool();
                }
                if (TlDnBtnMouseHdDn)  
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
        /// Clicking a tray picture opens the right editor: a non-system tool is edited in
        /// NstTrayList and its picture id copied back into column 1, and a tool-wall tool opens the
        /// tool data editor. Any click then moves the highlight.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index)
                    {
                        int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, e.RowIndex);
                        if (tn == 30000)
                        {
                            int idx = myConvertor.ToInt32(dgv2[2, e.RowIndex].Value);
                            EditNonSysTlFrm nstfrm = new EditNonSysTlFrm(MachNo, NstTrayList[idx], "TTEdtTlSelect");
                            Hide();
                            nstfrm.ShowDialog(this);
                            Show();
                            NstTrayList[idx] = nstfrm.myNst;
                            nstfrm.Dispose();
                            dgv2[1, e.RowIndex].Value = NstTrayList[idx].PicID;
                        }
                        else if (tn > 0)
                        {
                            myFunctionModel.ToEditTlData(MachNo, tn, "TTEdtTlSelect", this);
                        }                        
                    }
                }
                ChangeRowBackColor2();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The designer wires this handler to both KeyDown and KeyUp, so the highlight follows
        /// arrow-key moves of the current cell.
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();
                ChangeRowBackColor2();
            }
            catch (Exception ex)
            {
                MsgLab.Text=ex.Message;
            }
        }

        /// <summary>
        /// Installs the highlighted tray tool into the current pocket. The pocket must be empty and
        /// not fixed and the tray row must hold a tool. In the advanced version, machines without
        /// random access warn about a crash with either neighbour, which the user may accept, and a
        /// tool over the maximum length is always refused.
        /// </summary>
        private void AddTool()
        {
            if (dgv1[1, OldCurrentRow].Value.ToString() != "")
            {
                MsgLab.Text = "The machine pocket is not empty!";
                return;
            }
            if (dgv1[2, OldCurrentRow].Value.Equals(true))
            {
                MsgLab.Text = "The machine pocket is fixed!";
                return;
            }
            if (dgv2[0, OldCurrentRow2].Value.ToString().Equals(""))
            {
                MsgLab.Text = "No tool selected!";
                return;
            }

            if (myStaticVar.AdvancedVer)
            {
                string msg; 
                if (!machine.RandomAcc)
                {
                    if (IsAddOneTlCrash(out msg, OldCurrentRow, myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2)))
                    {
                        if(!TlCrashWarnFrm.Show("TlCrash", msg))
                        { return;}
                    }
                }      
              
                if (IsTooLongTl(out msg))
                {
                    OversizeTlWarnFrm warnFrm = new OversizeTlWarnFrm("TooLongTl", machine.MaxTlLen, msg);
                    warnFrm.ShowDialog();
                    warnFrm.Dispose();
                    return;
                }               
            }

            int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);
            int pn = myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value);

            PocketToolPair pcktToolPair = new PocketToolPair();
            pcktToolPair.tn = tn;
            pcktToolPair.pn = pn;

            // Non-system tool path; column 5 receives the tray's NstTrayList index.
            if (tn == 30000)
            {
                dgv1[1, OldCurrentRow].Value = dgv2[0, OldCurrentRow2].Value;
                dgv1[5, OldCurrentRow].Value = dgv2[2, OldCurrentRow2].Value;
                int NstTlIdx = myConvertor.ToInt32(dgv2[2, OldCurrentRow2].Value);
                NonSysTool nst = NstTrayList[NstTlIdx];
                nst.Pn = pn; //  keep track which pocket number the non-system tool is originally from
                dgv1[6, OldCurrentRow].Value = nst.PicID;
                // Offset locations up to the pocket count are replaced by the pocket number, while
                // larger values are kept; with 24 pockets, an offset location of 0 placed in
                // pocket 7 becomes 7, and 30 stays 30.
                if (nst.OffsetLocation <= TlTotalCount)
                {
                    nst.OffsetLocation = pn;
                }
                pcktToolPair.offsetlocation = nst.OffsetLocation;

                // A non-system tool taken out of a pocket this session is saved back to the
                // database at once and its pending removal dropped, rather than being queued as a
                // new install.
                if (NSTRmvFromMachToTrayList.Contains(nst))
                {
                    if (dgv1[3, OldCurrentRow].Value.Equals(false))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, Color.White, Color.Khaki);
                    }

                    SaveNSTData(pn, nst);
                    NSTMachTableList.Add(nst);
                    MachTablePktTlPrList.Add(pcktToolPair);
                    NSTRmvFromMachToTrayList.Remove(nst);
                    RmvPcktTlPList.Remove(pcktToolPair);
                }
                else
                {
                    AddPcktTlPListFn(pn, tn, pcktToolPair.offsetlocation);
                    NSTMachTableList.Add(nst);
                    MachTablePktTlPrList.Add(pcktToolPair);

                    if (dgv1[3, OldCurrentRow].Value.Equals(false))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.TlAddedBkColor, MyColor.TlAddedSelectionColor);
                    }
                }
                // The tray entry goes last, after nst has been stored in the machine lists; the
                // tray rebuild below renumbers the remaining indexes.
                NstTrayList.RemoveAt(NstTlIdx);
            }
            else
            {
                Tool tool = TWformObject.Instance.tool[tn - 1];
                pcktToolPair.offsetlocation = tool.OffsetLocation;
                // When offsets are not held in the machine: zero diameter and length wear clears
                // the 007 wear values, with DiaRadUploading OFF only a nonzero length wear raises
                // the warning, and otherwise any nonzero wear raises it.
                if (!machine.OffsetInMachine)
                {
                    if (tool.WearOSDia == 0 & tool.WearOSLen == 0)
                    {
                        tool.WearOS007Dia = 0;
                        tool.WearOS007Len = 0;
                    }
                    else if (DiaRadUploading == OFF)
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

                dgv1[1, OldCurrentRow].Value = dgv2[0, OldCurrentRow2].Value;
                dgv1[5, OldCurrentRow].Value = dgv2[2, OldCurrentRow2].Value;
                dgv1[6, OldCurrentRow].Value = tool.Picture;
                                
                // The same tool returning to the same pocket with the same offset location is
                // re-saved to the database directly and its pending removal dropped.
                if (TlRmvFromMachToTrayPList.Contains(pcktToolPair))
                {
                    if (dgv1[3, OldCurrentRow].Value.Equals(false))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv2, 1, OldCurrentRow, Color.White, Color.Khaki);
                    }
                    SaveTlData(pn, tn);                    
                    MachTablePktTlPrList.Add(pcktToolPair);
                    TlRmvFromMachToTrayPList.Remove(pcktToolPair);
                    RmvPcktTlPList.Remove(pcktToolPair);
                }
                else
                {
                    // Otherwise the install is queued for Next and the pocket gets the added-tool
                    // colour unless it is a job tool.
                    AddPcktTlPListFn(pn, tn, pcktToolPair.offsetlocation);

                    if (dgv1[3, OldCurrentRow].Value.Equals(false)) //job tool is unused
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.TlAddedBkColor, MyColor.TlAddedSelectionColor);
                    }
                }
                // Removes the first matching tool number from the selection list.
                SelectedTlList.Remove(tn);
            }
            // The empty-pocket and required-pocket counters each drop by one; the tray is then
            // rebuilt from the lists so rows and NST indexes match again.
            EmptyPocketAddMinus("-");//change empty pocket
            RequiredPocketAddMinus("-");//change tool pocket
            dgv1.CurrentCell = dgv1[1, OldCurrentRow];
            ClearToolDataGridView();
            InputNeededTool();
            InputNeededNSTTool();
            ChangeRowBkColor();
            ChangeRowBackColor2();

            if (myStaticVar.AdvancedVer)
            {
                // After placement, a random-access machine warns when the tool now in the pocket
                // is at least as wide as the pocket spacing.
                if (machine.RandomAcc && IsOversizeTl())
                {
                    TTLargeTlWarnFrm warnFrm = new TTLargeTlWarnFrm();
                    warnFrm.ShowDialog();
                    warnFrm.Dispose();
                }
            }

        }

        /// <summary>
        /// Writes a non-system tool back into a pocket: the pocket's tool number becomes 30000,
        /// then the MachineNST row is updated and inserted instead when the update does not change
        /// exactly one row. Single quotes in the name are doubled, and sizes use the invariant
        /// culture, so a length of 12.5 is written as '12.5' whatever the local decimal separator.
        /// </summary>
        private void SaveNSTData(int pn, NonSysTool nst)
        {
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdateMpktTnCmd(pn, 30000, machine.CNCID));
            string nstName = (nst.Name ?? "").Replace("'", "''");
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("UPDATE [dbo].[");
            sqlstr.Append("MachineNST");
            sqlstr.Append("] SET [NSTLen] ='");
            sqlstr.Append(nst.Len.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sqlstr.Append("',[NSTDia]='");
            sqlstr.Append(nst.Dia.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sqlstr.Append("',[NSTOffSetLoc]='");
            sqlstr.Append(nst.OffsetLocation);
            sqlstr.Append("',[NSTName] ='");
            sqlstr.Append(nstName);
            sqlstr.Append("',[NSTpicID] ='");
            sqlstr.Append(nst.PicID);
            sqlstr.Append("' WHERE [CNCID]= '");
            sqlstr.Append(machine.CNCID);
            sqlstr.Append("' AND [PocketNum]='");
            sqlstr.Append(pn);
            sqlstr.Append("'");
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr.ToString()) != 1)
            {
                sqlstr.Remove(0, sqlstr.Length);
                sqlstr.Append("INSERT INTO [dbo].[");
                sqlstr.Append("MachineNST");
                sqlstr.Append("]([CNCID],[PocketNum],[NSTLen],[NSTDia],[NSTOffSetLoc],[NSTName],[NSTpicID]) VALUES('");
                sqlstr.Append(machine.CNCID);
                sqlstr.Append("','");
                sqlstr.Append(pn);
                sqlstr.Append("','");
                sqlstr.Append(nst.Len.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sqlstr.Append("','");
                sqlstr.Append(nst.Dia.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sqlstr.Append("','");
                sqlstr.Append(nst.OffsetLocation);
                sqlstr.Append("','");

                sqlstr.Append(nstName);
                sqlstr.Append("','");
                sqlstr.Append(nst.PicID);
                sqlstr.Append("')");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr.ToString());
            }
        }

        /// <summary>
        /// Writes a tool-wall tool back into a pocket. Only if exactly one pocket row is updated
        /// does it go on: a bin tool with an offset location above 0 gets its MachineBT row updated
        /// or inserted, then the tool's use status is set.
        /// </summary>
        private void SaveTlData(int pn, int tn)
        {
            Tool tool = TWformObject.Instance.tool[tn - 1];
            string cmdText = UpdateMpktTnCmd(pn, tn, machine.CNCID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
            {
                if (tool.TlHdAsmby == 3 && tool.OffsetLocation > 0)
                {
                    StringBuilder sqlstr;

                    sqlstr = new StringBuilder();
                    sqlstr.Append("UPDATE [dbo].[");
                    sqlstr.Append("MachineBT");
                    sqlstr.Append("] SET [OffSetLoc] = '");
                    sqlstr.Append(tool.OffsetLocation);
                    sqlstr.AppendLine("'");
                    sqlstr.Append("WHERE [CNCID] = '");
                    sqlstr.Append(machine.CNCID);
                    sqlstr.Append("' AND [PocketNum] ='");
                    sqlstr.Append(pn);
                    sqlstr.Append("'");

                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr.ToString()) != 1)
                    {
                        SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "MachineBT", "CNCID", "PocketNum", "OffSetLoc", machine.CNCID, pn.ToString(), tool.OffsetLocation.ToString());
                    }
                }

                // The status has the form M<machine>T<pocket>, so machine 2, pocket 15 gives
                // "M2T15"; GoToEditTlData treats a status starting with M as a tool in a machine.
                string cusid = "M" + machine.MachNo + "T" + pn;
                cmdText = myFunctionModel.SetUpdateTlStatusCmdText(tn, cusid);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
                {
                    tool.UseStatus = cusid;
                }
                else 
                {
                    // The exception travels up to the calling click handler, which shows its
                    // message in MsgLab.
                    throw new Exception("Failed to save data!");
                }
            }
        }

        /// <summary>
        /// Checks the tool now in the current pocket, which AddTool has just filled, against the
        /// pocket spacing: true when its diameter is equal to or greater than PktSpace. A
        /// non-system tool's diameter comes from the NSTMachTableList entry for that pocket.
        /// </summary>
        private bool IsOversizeTl()
        {
            string tlNoInPkt;
            bool IsOverSizeTl = false;
            int tn;
            tlNoInPkt = dgv1[1, OldCurrentRow].Value.ToString();
            if (tlNoInPkt != "")
            {
                tn = myFunctionModel.GetTnInMachPkt(dgv1, OldCurrentRow);
                if (tn > 0)
                {
                    if (tn == 30000)
                    {
                        for (int j = 0; j < NSTMachTableList.Count; j++)
                        {
                            if (NSTMachTableList[j].Pn == OldCurrentRow + 1 )//It is in the left bank
                            {
                                if (NSTMachTableList[j].Dia>=machine.PktSpace)
                                {
                                    IsOverSizeTl = true;
                                }
                            }                         
                        }
                    }
                    else if (TWformObject.Instance.tool[tn - 1].Dia>=machine.PktSpace) 
                    {
                        IsOverSizeTl = true;
                    }                    
                }
            }
            return IsOverSizeTl;
        }

        /// <summary>
        /// Takes the tool-wall tool out of pocket row row. A tool loaded from the database is
        /// cleared in two updates (pocket to 0, status to OK); only when both succeed are the
        /// MachineBT row deleted, the removal queued and logged, and the tool moved to the tray. A
        /// tool added this session is just moved back to the tray.
        /// </summary>
        private void RemovTlFn(int row)
        {
            int tn = myFunctionModel.GetTnInMachPkt(dgv1, row);
            int pn = myConvertor.ToInt32(dgv1[0, row].Value);

            if (tn > 0)
            {
                Tool tool = TWformObject.Instance.tool[tn - 1];

                PocketToolPair pcktToolPair;
                pcktToolPair.tn = tn;
                pcktToolPair.pn = pn;
                // The match against the loaded pairs uses the tool's current offset location, so
                // the pair must equal its loaded values in pocket, tool and offset location.
                pcktToolPair.offsetlocation = tool.OffsetLocation;
         
                if (FrmDBInMachPktTlPrList.Contains(pcktToolPair))//Tool is from DB, and not newly added need to save the data
                {
                    string cmdText = UpdateMpktTnCmd(pn, 0, machine.CNCID);
                    int resMpkt = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText);

                    string cusid = "OK"; // remove is tool to be kept by tool wall
                    cmdText = myFunctionModel.SetUpdateTlStatusCmdText(tn, cusid);
                    int resTlStatus = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText);
                    if (resTlStatus == 1)
                    {
                        tool.UseStatus = cusid;
                        tool.SaveLastUserHandleTl();
                        tool.SaveTlChangeDate();
                    }

                    if (resMpkt == 1 && resTlStatus == 1)
                    {
                        StringBuilder sqlstr = new StringBuilder();
                        sqlstr.Append("DELETE FROM [dbo].[");
                        sqlstr.Append("MachineBT");
                        sqlstr.Append("] WHERE [CNCID] ='");
                        sqlstr.Append(machine.CNCID);
                        sqlstr.Append("' AND [PocketNum]='");
                        sqlstr.Append(pn);
                        sqlstr.AppendLine("'");
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr.ToString());
                        RmvPcktTlPListFn(pn, tn, pcktToolPair.offsetlocation);
                        MachTablePktTlPrList.Remove(pcktToolPair);    
                        TlRmvFromMachToTrayPList.Add(pcktToolPair);
                        
                         // Process log
                        sqlstr.Remove(0, sqlstr.Length);
                        // Builds a log line such as Remove tool [TW12/BT3] from pocket number [5]
                        // for Machine [ followed by the machine type and number and ], where the
                        // slash part appears only for assembly types 2 and 3.
                        sqlstr.Append("Remove tool [");
                        if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                        {
                            sqlstr.Append("TW");
                            sqlstr.Append(tn);
                            sqlstr.Append("/");
                            sqlstr.Append(tool.AsgndTlID);
                        }
                        else
                        {
                            sqlstr.Append("TW");
                            sqlstr.Append(tn);
                        }
                        sqlstr.Append("] from pocket number [");
                        sqlstr.Append(pn);
                        sqlstr.Append("] for Machine [");
                        sqlstr.Append(myStaticVar.MachTlTypeChosen);
                        sqlstr.Append(MachNo);
                        sqlstr.Append("]");
                        if (!myFunctionModel.SaveEventLog(sqlstr.ToString(), tn.ToString()))
                        {
                            MsgLab.Text = "Failed to save event log!";
                        }
                        AddTlToRightSide(tn, pn, row, tool);
                    }
                    else
                    {
                        // Undoes whichever of the two updates did succeed, so the pocket and the
                        // tool status in the database still say the tool is in this machine.
                        MsgLab.Text="Failure!";
                        if (resMpkt == 1) // To prevent job tool is empty in machine
                        {
                            cmdText = UpdateMpktTnCmd(pn, tn, machine.CNCID);
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText);
                        }
                        if (resTlStatus == 1) // to prevent status is in used in DB, but true status is in Machine.
                        {
                            cusid = "M" + MachNo + "T" + pn;
                            cmdText = myFunctionModel.SetUpdateTlStatusCmdText(tn, cusid);
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
                            {
                                tool.UseStatus = cusid;
                                tool.SaveLastUserHandleTl();
                            }
                        }
                    }
                }
                else // remove added tool  which is not in DB yet
                {
                    AddTlToRightSide(tn, pn, row, tool);
                }   
                // Setting cell 0 back to DarkGray also replaces the removal mark that RemoveTool
                // looks for, so the pocket is not processed again.
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
                ChangeRowBkColor();
            }
        }

        /// <summary>
        /// Puts a tool taken from a pocket into the first empty tray row and clears the pocket; if
        /// no tray row is empty the method changes nothing. An install still queued for the same
        /// pocket, tool and offset location is dropped, since it never reached the database.
        /// </summary>
        private void AddTlToRightSide(int tn, int PktNo, int row, Tool tool)
        {
            for (int j = 0; j < TlTotalCount; j++)
            {
                if (dgv2[0, j].Value.ToString().Equals(""))
                {
                    PocketToolPair pcktToolPair = new PocketToolPair();
                    pcktToolPair.tn = tn;
                    pcktToolPair.pn = PktNo;
                    pcktToolPair.offsetlocation = TWformObject.Instance.tool[tn - 1].OffsetLocation;
 
                    if (AddPcktTlPList.Contains(pcktToolPair))//Not saved data in DB, just remove from AddList
                    {
                        AddPcktTlPList.Remove(pcktToolPair);
                    }

                    dgv1[1, row].Value = "";
                    dgv1[6, row].Value = null;
                    EmptyPocketAddMinus("+"); //change empty pocket

                    if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                    {
                        dgv2[0, j].Value = tool.AsgndTlID;
                        dgv2[2, j].Value = tn;
                    }
                    else
                    {
                        dgv2[0, j].Value = tn.ToString();
                        dgv2[2, j].Value = "";
                    }
                    dgv2[1, j].Value = tool.Picture;

                    // The required-pocket count rises by one and the tool joins SelectedTlList,
                    // which matches the new row.
                    RequiredPocketAddMinus("+");
                    dgv2.CurrentCell = dgv2[0, j];
                    SelectedTlList.Add(tn);
                    ChangeRowBackColor2();

                    dgv2.FirstDisplayedScrollingRowIndex = 0;
                    if (dgv1[3, row].Value.Equals(false))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);
                    }
                    break;
                }
            }         
        }

        /// <summary>
        /// Puts a non-system tool from a pocket into the first empty tray row, appends it to
        /// NstTrayList and stores its index (Count - 1) in column 2; with no empty tray row nothing
        /// changes.
        /// </summary>
        private void AddNSTToRightSide(int row, NonSysTool nst)
        {
            for (int j = 0; j < TlTotalCount; j++)
            {
                if (dgv2[0, j].Value.ToString().Equals(""))
                {
                    dgv1[1, row].Value = "";
                    dgv1[6, row].Value = null;
                    EmptyPocketAddMinus("+"); //change empty pocket

                    if (nst.OffsetLocation <= TlTotalCount)//the offset location will not be same as pocket number after non-system tool is removed from machine
                    {
                        nst.OffsetLocation = 0;
                    }
                    NstTrayList.Add(nst);
                    dgv2[0, j].Value = "NST";
                    dgv2[1, j].Value = nst.PicID;
                    dgv2[2, j].Value = NstTrayList.Count - 1;

                    RequiredPocketAddMinus("+");
                    dgv2.CurrentCell = dgv2[0, j];

                    ChangeRowBackColor2();
                    if (dgv1[3, row].Value.Equals(false))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, row, Color.White, Color.Khaki);
                    }
                    break;
                }
            }         
        }

        /// <summary>
        /// Removes the first non-system entry whose pocket number is row + 1.
        /// </summary>
        private void RmvNSTListItemFn(int row)
        {
            for (int j = 0; j < NSTMachTableList.Count; j++)
            {
                if (NSTMachTableList[j].Pn == (row + 1)) //j+1 pocket number; MachToolData Pn is pocket number
                {
                    NSTMachTableList.RemoveAt(j);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the non-system entry for pocket row + 1, or a new NonSysTool when none matches,
        /// so callers never receive null.
        /// </summary>
        private NonSysTool getNSTFromMachTableList(int row)
        {
            for (int j = 0; j < NSTMachTableList.Count; j++)
            {
                if (NSTMachTableList[j].Pn == (row + 1)) //j+1 pocket number; MachToolData Pn is pocket number
                {
                    return NSTMachTableList[j];
                }
            }
            return new NonSysTool();
        }

        /// <summary>
        /// Takes the non-system tool out of pocket row row. When both its pair and its object were
        /// loaded from the database, the pocket is set to 0, the MachineNST row deleted, the caches
        /// updated, the removal queued and logged, and the tool moved to the tray; a tool added
        /// this session is dropped from the machine list and the install queue and moved to the
        /// tray.
        /// </summary>
        private void RemovNonSysTlFn(int row)
        {
            PocketToolPair pcktToolPair;
            pcktToolPair.tn = 30000;
            pcktToolPair.pn = myConvertor.ToInt32(dgv1[0, row].Value);
            NonSysTool nst = getNSTFromMachTableList(row);
            pcktToolPair.offsetlocation = nst.OffsetLocation;
           
            if (FrmDBInMachPktTlPrList.Contains(pcktToolPair) && FrmDBMachNSTList.Contains(nst))
            {
                string cmdText = UpdateMpktTnCmd(pcktToolPair.pn, 0, machine.CNCID);
                int resMpkt = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText);
                if (resMpkt == 1)
                {
                    StringBuilder sqlstr = new StringBuilder();
                    sqlstr.Append("DELETE FROM [dbo].[");
                    sqlstr.Append("MachineNST");
                    sqlstr.Append("] WHERE [CNCID] ='");
                    sqlstr.Append(machine.CNCID);
                    sqlstr.Append("' AND [PocketNum]='");
                    sqlstr.Append(pcktToolPair.pn);
                    sqlstr.AppendLine("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlstr.ToString());

                    // remove in machine tool and related cache in SAM
                    MachTablePktTlPrList.Remove(pcktToolPair);                    
                    RmvPcktTlPListFn(pcktToolPair.pn, pcktToolPair.tn, pcktToolPair.offsetlocation);
                    NSTListRmv.Add(nst);
                    NSTRmvFromMachToTrayList.Add(nst);
                    RmvNSTListItemFn(row);

                    // Process log
                    sqlstr.Remove(0, sqlstr.Length);
                    sqlstr.Append("Remove tool [");
                    sqlstr.Append("NST");
                    sqlstr.Append("] from pocket number [");
                    sqlstr.Append(pcktToolPair.pn);
                    sqlstr.Append("] for Machine [");
                    sqlstr.Append(myStaticVar.MachTlTypeChosen);
                    sqlstr.Append(MachNo);
                    sqlstr.Append("]");
                    if (!myFunctionModel.SaveEventLog(sqlstr.ToString(), ""))
                    {
                        MsgLab.Text = "Failed to save event log!";
                    }
                    AddNSTToRightSide(row, nst);
                }
                else
                {
                    // When the pocket update fails nothing is removed from the lists; the row is
                    // still greyed below.
                    MsgLab.Text="Failure!";
                }
            }
            else
            {
                RmvNSTListItemFn(row);
                AddPcktTlPList.Remove(pcktToolPair);
                AddNSTToRightSide(row, nst);
            }
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
            ChangeRowBkColor();
        }

        /// <summary>
        /// Processes every pocket row whose cell 0 carries the removal mark colour in one pass.
        /// With BlockCurrTlVal set, marked job-tool pockets are skipped and their mark cleared. The
        /// message is shown only when nothing was removed.
        /// </summary>
        private void RemoveTool()//It will process multiple remove operation, any tool is selected will be removed 
        {
            try
            {
                bool selTool = false;
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    if (dgv1[0, i].Style.SelectionBackColor == MyColor.TlRmvdBkColor)
                    {
                        if (!BlockCurrTlVal || !myConvertor.ToBool(dgv1[3, i].Value))
                        {
                            // Moves the current cell to the pocket before removal so the row
                            // highlighting follows it.
                            dgv1.CurrentCell = dgv1[1, i];
                            if (dgv1[1, i].Value.ToString().Equals("NST"))
                            {
                                RemovNonSysTlFn(i);
                            }
                            else
                            {
                                RemovTlFn(i);
                            }
                            selTool = true;
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i, Color.DarkGray, Color.DarkGray);
                        }                   
                    }
                }
                if (!selTool)
                {
                    MsgLab.Text = "To remove a tool, click the corresponding pocket column first! Otherwise, check if the tool is fixed, or the \"Block TT of active tools\" in the \"Settings\" module is set \"ON\"!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reads the empty-pocket label as a number and steps it; any action other than "+"
        /// decrements, so "3" with "-" gives "2".
        /// </summary>
        private void EmptyPocketAddMinus(string action) // "+": Add the combination tool to left side, "-": Add selected tool to machine pocket
        {
            int TlPocketNum = myConvertor.ToInt32(EmptyPktCount.Text);
            if (action.Equals("+"))
            {
                TlPocketNum++;
            }
            else 
            {
                TlPocketNum--;
            }
            EmptyPktCount.Text = TlPocketNum.ToString();
        }

        /// <summary>
        /// Counts tray rows with a non-empty column 0 and writes the count to the required-pocket
        /// label.
        /// </summary>
        private void RequiredPockets()
        {
            int tlPocketNum = 0;
            for (int i = 0; i < TlTotalCount; i++)
            {
                if (!dgv2[0, i].Value.ToString().Equals(""))
                {
                    tlPocketNum++;
                }
            }     
            RequiredPocketCount.Text = tlPocketNum.ToString();
        }

        /// <summary>
        /// Same stepping rule as EmptyPocketAddMinus, applied to the required-pocket label.
        /// </summary>
        private void RequiredPocketAddMinus(string action) // "+": Add the combination tool to left side, "-": Add selected tool to machine pocket
        {
            int TlPocketNum = myConvertor.ToInt32(RequiredPocketCount.Text);
            if (action.Equals("+"))
            {
                TlPocketNum++;
            }
            else
            {
                TlPocketNum--;
            }
            RequiredPocketCount.Text = TlPocketNum.ToString();
        }

        /// <summary>
        /// Runs when the form gets focus; tool numbers waiting in ToolNoList are put in the tray
        /// once, then the list is cleared so a later activation does not add them again.
        /// </summary>
        private void TlPlacement_Activated(object sender, EventArgs e)
        {
            try
            {
                if (ToolNoList.Count > 0)
                {
                    SetSelectedTool();
                    ToolNoList.Clear();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Blanks all three columns and whitens every tray row; InputNeededTool relies on this for
        /// column 2 of plain tools, which it does not write.
        /// </summary>
        private void ClearToolDataGridView()
        {
            for (int i = 0; i < TlTotalCount; i++)
            {
                dgv2[0, i].Value = string.Empty;
                dgv2[1, i].Value = null;
                dgv2[2, i].Value = string.Empty;
                RightSideRowColor(i, Color.White);
            }
        }

        /// <summary>
        /// Writes the non-system tools after the tool-wall rows, starting at row
        /// SelectedTlList.Count, so it must run after InputNeededTool; each row gets its current
        /// list index in column 2. The two lists together must not exceed the TlTotalCount tray
        /// rows.
        /// </summary>
        private void InputNeededNSTTool()
        {                     
            int tlRow = SelectedTlList.Count; // number of row available in the list
            for (int i = 0; i < NstTrayList.Count; i++)
            {
                dgv2[0, tlRow].Value = "NST";
                dgv2[1, tlRow].Value = NstTrayList[i].PicID;
                dgv2[2, tlRow].Value = i;  // record index in nst tray list
                dgv2[1, tlRow].Style.ForeColor = Color.Black;
                dgv2[1, tlRow].Style.SelectionForeColor = Color.Black;

                if (NstTrayList[i].PnOri > 0)
                {
                    RightSideRowColor(tlRow, MyColor.TlRmvdInTrayBkColor);
                }
                else
                {
                    RightSideRowColor(tlRow, Color.White);
                }

                tlRow++;
            }
            
            dgv2.CurrentCell = dgv2[0, 0];
        }

        /// <summary>
        /// Writes SelectedTlList into tray rows 0 upward in list order; tools the database listed
        /// in this machine get the removed-in-tray colour, the rest white.
        /// </summary>
        private void InputNeededTool()
        {
            int row = 0;
            foreach (int tn in SelectedTlList)
            {
                Tool tool = TWformObject.Instance.tool[tn - 1];
                if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                {
                    dgv2[0, row].Value = tool.AsgndTlID;
                    dgv2[2, row].Value = tn;
                }
                else
                {
                    dgv2[0, row].Value = tn.ToString();
                }
                dgv2[1, row].Style.ForeColor = Color.Black;
                dgv2[1, row].Style.SelectionForeColor = Color.Black;
                dgv2[1, row].Value = TWformObject.Instance.tool[tn - 1].Picture;

                if (FrmDBMachTlList.Contains(tn))
                {
                    RightSideRowColor(row, MyColor.TlRmvdInTrayBkColor);
                }
                else
                {
                    RightSideRowColor(row, Color.White);
                }

                row++;
            }
            dgv2.CurrentCell = dgv2[0, 0];
        }

        /// <summary>
        /// Places a new non-system tool in the first empty tray row with its list index and raises
        /// the required-pocket count; with no empty row nothing is added to the grid.
        /// </summary>
        private void AddNstTlTrayTable(NonSysTool nst, int idxInList) 
        {
            for (int j = 0; j < TlTotalCount; j++)
            {
                if (dgv2[0, j].Value.ToString().Equals(""))
                {
                    dgv2[0, j].Value = "NST";
                    dgv2[1, j].Value = nst.PicID;
                    dgv2[2, j].Value = idxInList;
                    RequiredPocketAddMinus("+");
                    dgv2.CurrentCell = dgv2[0, j];
                    ChangeRowBackColor2();
                    break;
                }
            }        
        }

        /// <summary>
        /// Adds each number from ToolNoList to the first empty tray row and to SelectedTlList; a
        /// number that finds no empty row is not added to either.
        /// </summary>
        private void SetSelectedTool()
        {
            for (int i = 0; i < ToolNoList.Count; i++)
            {
                Tool tool = TWformObject.Instance.tool[ToolNoList[i] - 1];
                for (int j = 0; j < TlTotalCount; j++)
                {
                    if (dgv2[0, j].Value.ToString().Equals("") && ToolNoList[i] > 0)
                    {
                        if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                        {
                            dgv2[0, j].Value = tool.AsgndTlID;
                            dgv2[2, j].Value = tool.ToolNum;
                        }
                        else
                        {
                            dgv2[0, j].Value = ToolNoList[i].ToString();
                            dgv2[2, j].Value = "";
                        }

                        dgv2[1, j].Value = tool.Picture;
                        SelectedTlList.Add(ToolNoList[i]);
                        RequiredPocketAddMinus("+");
                        dgv2.CurrentCell = dgv2[0, j];
                        ChangeRowBackColor2();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the editor for a pocket's tool. A non-system tool is edited in the machine list; a
        /// tool-wall tool whose status starts with M opens the in-machine editor, and when the
        /// machine is running the form then returns to the main transfer form; status OK opens the
        /// selection editor; other statuses open nothing.
        /// </summary>
        private void GoToEditTlData(int tn, int row)
        {
            if (tn == 30000)
            {
                NonSysTool nst = getNSTFromMachTableList(row);
                EditNonSysTlFrm EditTlDataForm = new EditNonSysTlFrm(MachNo, nst, NSTMachTableList, "TTEdtNSTInMach");
                Hide();
                EditTlDataForm.ShowDialog(this);
                Show();
                EditTlDataForm.Dispose();
                ChangeRowBkColor();
            }
            else if (tn > 0)
            {
                string tUse = TWformObject.Instance.tool[tn - 1].UseStatus;
                if (tUse.StartsWith("M"))
                {
                    myFunctionModel.ToEditTlData(MachNo, tn, "TTEdtTlInMach", this);
                    if (machine.RunOn)
                    {
                        ReturnFn(typeof(TlTranMainFrm).Name);
                    }
                }
                else if (tUse == "OK")
                {
                    myFunctionModel.ToEditTlData(MachNo, tn, "TTEdtTlSelect", this);
                }
                ChangeRowBkColor();
            }
        }

        /// <summary>
        /// Double-clicking outside every active area minimises the form; inside an active area it
        /// does nothing.
        /// </summary>
        private void TlPlacement_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (IsActiveRectTlPlace(X, Y))
                {
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Tests the grid rows on each side of zero-based row machRow, wrapping round the pocket
        /// ring. With 20 pockets, row 0 checks rows 19 and 1 and reports pockets "20;1" when both
        /// clash; msg lists the clashing pocket numbers separated by ";".
        /// </summary>
        private bool IsAddOneTlCrash(out string msg, int machRow, int tn2)
        {
            msg = "";
            int row;
            if (machRow == 0)
            {
                row = machine.Pocket - 1;
            }
            else
            {
                row = machRow - 1;
            }
            int row1;
            if (machRow == machine.Pocket - 1)
            {
                row1 = 0;
            }
            else
            {
                row1 = machRow + 1;
            }
            int machRowPocket = row + 1;
            int machRow1Pocket = row1 + 1;
            bool flag1 = ChkCrashFn(row, tn2);
            bool flag2 = ChkCrashFn(row1, tn2);
            if (flag1 && flag2)
            {
                msg = machRowPocket.ToString() + ";" + machRow1Pocket.ToString();
                return true;
            }

            if (flag1)
            {
                msg = machRowPocket.ToString();
                return true;
            }
            if (flag2)
            {
                msg = machRow1Pocket.ToString();
                return true;
            }
            return false;        
        }

        /// <summary>
        /// Compares the highlighted tray tool with the tool in the given row: a clash when PktSpace
        /// - (dia/2 + addTlDia/2 + ClearanceVal) &lt;= 0. Example with spacing 50 and clearance 5:
        /// diameters 40 and 52 give 50 - 51 = -1, a clash; 40 and 40 give 5, no clash. An empty row
        /// or tool number 0 gives false.
        /// </summary>
        private bool ChkCrashFn(int row, int tn2)
        {
            decimal addTlDia=0;
            int idx;
            if (tn2 > 0)
            {
                if (tn2 == 30000)
                {
                    // The diameter is taken from the highlighted tray row, not from tn2, because
                    // the non-system index lives in column 2 of that row.
                    idx=myConvertor.ToInt32(dgv2[2, OldCurrentRow2].Value);  // get index in NST-class table
                    addTlDia = NstTrayList[idx].Dia;
                }
                else
                {
                    addTlDia=TWformObject.Instance.tool[tn2 - 1].Dia;
                }   
            }

            decimal PktSpace=machine.PktSpace;
            string tlNoInPkt;
            tlNoInPkt = dgv1[1, row].Value.ToString();
            if (tlNoInPkt != "")
            {
                int tn, machRow;
                tn = myFunctionModel.GetTnInMachPkt(dgv1, row);
                machRow = row+1;
                decimal dia = 0;
                if (tn > 0)
                {
                    if (tn == 30000)
                    {
                        // When several entries share the pocket, the last one read sets the
                        // diameter.
                        for (int j = 0; j < NSTMachTableList.Count; j++)
                        {
                            if (NSTMachTableList[j].Pn == machRow)//It is in the left bank
                            {
                                dia = NSTMachTableList[j].Dia;
                            }
                        }
                    }
                    else
                    {
                        dia = TWformObject.Instance.tool[tn - 1].Dia;
                    }
                    if (PktSpace - ((dia / 2 + addTlDia / 2) + ClearanceVal) <= 0)
                    {
                       return true;
                    }                    
                }
            }
            return false;
        }

        /// <summary>
        /// Same neighbour rule as IsAddOneTlCrash, but with the new tool's diameter passed in
        /// instead of read from the tray.
        /// </summary>
        private bool IsAddOneNonSysTlCrash(out string msg, int machRow, decimal dia)
        {
            msg = "";
            int row;
            if (machRow == 0)
            {
                row = machine.Pocket - 1;
            }
            else
            {
                row = machRow - 1;
            }
            int row1;
            if (machRow == machine.Pocket - 1)
            {
                row1 = 0;
            }
            else
            {
                row1 = machRow + 1;
            }
            int machRowPocket = row + 1;
            int machRow1Pocket = row1 + 1;
            bool flag1 = ChkNonSysTlCrashFn(row, dia);
            bool flag2 = ChkNonSysTlCrashFn(row1, dia);
            if (flag1 && flag2)
            {
                msg = machRowPocket.ToString() + ";" + machRow1Pocket.ToString();
                return true;
            }

            if (flag1)
            {
                msg = machRowPocket.ToString();
                return true;
            }
            if (flag2)
            {
                msg = machRow1Pocket.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same clash formula as ChkCrashFn, using the given diameter for the new tool.
        /// </summary>
        private bool ChkNonSysTlCrashFn(int row, decimal addTlDia)
        {
            decimal PktSpace = machine.PktSpace;
            string tlNoInPkt;
            tlNoInPkt = dgv1[1, row].Value.ToString();
            if (tlNoInPkt != "")
            {
                int tn, machRow;
                tn = myFunctionModel.GetTnInMachPkt(dgv1, row);
                machRow = row + 1;
                decimal dia = 0;
                if (tn > 0)
                {
                    if (tn == 30000)
                    {
                        for (int j = 0; j < NSTMachTableList.Count; j++)
                        {
                            if (NSTMachTableList[j].Pn == machRow)//It is in the left bank
                            {
                                dia = NSTMachTableList[j].Dia;
                            }
                        }
                    }
                    else
                    {
                        dia = TWformObject.Instance.tool[tn - 1].Dia;
                    }
                    if (PktSpace - ((dia / 2 + addTlDia / 2) + ClearanceVal) <= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the highlighted tray tool against machine.MaxTlLen; only a strictly greater
        /// length counts, and msg gets "NST" or the tool number for the warning form.
        /// </summary>
        private bool IsTooLongTl(out string msg) //Too big to open the door, tool>maxTLen
        { 
            bool OverSize=false;
            msg = "";
            string tlNoInPkt;
            tlNoInPkt = dgv2[0, OldCurrentRow2].Value.ToString();
            if (tlNoInPkt != "")
            {
                int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow2);
                if (tn > 0)
                {
                    if (tn == 30000)
                    {
                        int idx = myConvertor.ToInt32(dgv2[2, OldCurrentRow2].Value);
                        if (NstTrayList[idx].Len > machine.MaxTlLen)
                        {
                            msg = "NST";
                            OverSize= true;
                        }
                    }
                    else if (TWformObject.Instance.tool[tn - 1].Length > machine.MaxTlLen)
                    {
                        msg = tn.ToString();
                        OverSize = true;
                    }
                }
            }
            return OverSize;
        }
        
        /// <summary>
        /// Length check for a non-system tool given only its length; equal to the maximum passes.
        /// </summary>
        private bool IsTooLongNonSysTl(out string msg, decimal len)
        {
            bool OverSize = false;
            msg = "";
            if (len > machine.MaxTlLen)
            {
                msg = "NST";
                OverSize = true;
            }
            return OverSize;
        }

        /// <summary>
        /// Runs the base click handling first and then opens the tool changer.
        /// </summary>
        protected override void MachineNo_Click(object sender, EventArgs e)
        {
            try
            {
                base.MachineNo_Click(sender, e);
                GoToTlChanger();
            }
            catch (Exception ex)
            {
                MsgLab.Text=ex.Message;
            }
        }

        /// <summary>
        /// Custom drawing for the tray. Column 0 with tool life on paints normally, then for a
        /// tool-wall tool reported by IsHighLifeLT90P draws the life marker centred with the id
        /// text on top; column 1 draws the tool picture at 61 by 61 pixels inset by 1, inside the
        /// 65-pixel rows. Other columns use default painting.
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                int TlImgColIndx = 1;

                string TlNoStr;
                if (e.ColumnIndex == 0)
                {
                    if (myStaticVar.TlLifeOn)
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        TlNoStr = myConvertor.ToString(dgv2[0, e.RowIndex].Value);
                        // Non-system and empty rows have no tool-wall tool to check, so they keep
                        // the default painting.
                        if (TlNoStr.Equals("NST") || (TlNoStr == string.Empty))
                        {
                            e.Handled = true;
                            return;
                        }

                        int TlNo;
                        if (TlNoStr.StartsWith("C") || (TlNoStr.StartsWith("BT")))
                        {
                            TlNo = myConvertor.ToInt32(dgv2[2, e.RowIndex].Value);
                        }
                        else
                        {
                            TlNo = myConvertor.ToInt32(TlNoStr);
                        }
                        Tool tool = TWformObject.Instance.tool[TlNo - 1];

                        if (tool.IsHighLifeLT90P())
                        {
                            // Centring example: an 82-pixel cell and a 30-pixel image put the
                            // image 41 - 15 = 26 pixels from the cell's left edge.
                            e.Graphics.DrawImage(lifeStkImg, e.CellBounds.Left + ((e.CellBounds.Width / 2) - (lifeStkImg.Width / 2)),
                                            (e.CellBounds.Top + (e.CellBounds.Height / 2) - (lifeStkImg.Height / 2)), lifeStkImg.Width, lifeStkImg.Height);
                            string s = dgv2[e.ColumnIndex, e.RowIndex].Value.ToString();
                            var brush = new SolidBrush(Color.Black);
                            e.Graphics.DrawString(s, dgv2.Font, brush, e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(s, dgv2.Font).Width / 2,
                                                          e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(s, dgv2.Font).Height / 2);
                        }
                        e.Handled = true;
                    }
                }
                else if (e.ColumnIndex == TlImgColIndx)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    // to show image from file always M007 folder 
                    if ((e.RowIndex <= dgv2.RowCount - 1) && (dgv2[TlImgColIndx, e.RowIndex].Value != null) && (dgv2[TlImgColIndx, e.RowIndex].Value.ToString() != String.Empty))
                    {
                        // The cell stores a picture identifier, which GetTlImgPath turns into a
                        // file path before loading.
                        Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv2[TlImgColIndx, e.RowIndex].Value.ToString()));
                        e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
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
        /// Moves focus away as soon as the read-only description box receives it, so it never keeps
        /// the caret.
        /// </summary>
        private void TlSelDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Shows the hand cursor and an edit hint over pictures of filled tray rows, and the arrow
        /// elsewhere.
        /// </summary>
        private void dgv2_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    if (e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index && dgv2[0, e.RowIndex].Value.ToString() != "")
                    {
                        Cursor = Cursors.Hand;
                        dgv2[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data";
                    }
                    else
                    {
                        Cursor = Cursors.Arrow;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Over occupied pockets, the picture column (6) hints at editing and column 0 at toggling
        /// the removal mark; other cells show the arrow.
        /// </summary>
        protected override void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == 6 && dgv1[1, e.RowIndex].Value.ToString() != "")
                {
                    Cursor = Cursors.Hand;
                    dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data";
                }
                else if (e.ColumnIndex == 0 && dgv1[1, e.RowIndex].Value.ToString() != "")
                {
                    Cursor = Cursors.Hand;
                    dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the cell to toggle 'Select' or 'Unselect' tool to be removed";
                }
                else
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Recolours the pockets and shows the original job tool. A click on the picture of an
        /// occupied pocket opens its editor unless installs are still queued; afterwards the data
        /// is reloaded from the database, except when the edit flow set Exit.
        /// </summary>
        protected override void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                ChangeRowBkColor();
                myFunctionModel.ShowOriJbTn(OldCurrentRow, dgv1, MsgLab);
                if (e.RowIndex >= 0 && e.ColumnIndex == 6)
                {
                    int tn = myFunctionModel.GetTnInMachPkt(dgv1, e.RowIndex);
                    if (tn > 0)
                    {
                        if (AddPcktTlPList.Count > 0)
                        {
                            MsgLab.Text = "Please finish tool installation first!";
                        }
                        else
                        {
                            GoToEditTlData(tn, e.RowIndex);
                            if (Exit)
                            {
                                return;
                            }
                            ReadDataFromDB();
                            EmptyPocketCal();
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
        /// Same action as the send-file hit area.
        /// </summary>
        private void SndFilePic_Click(object sender, EventArgs e)
        {
            try
            {
                SendFileClick();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Advanced version only: opens the receive form modally with this form hidden, then shows
        /// this form again.
        /// </summary>
        private void ReceiveDataBttn_Click(object sender, EventArgs e)
        {
            if (myStaticVar.AdvancedVer)
            {
                ReceiveDataFrm frm = new ReceiveDataFrm(machine);
                Hide();
                frm.ShowDialog(this);
                Show();
                frm.Dispose();
            }
            else
            {
                ManagementVerRequiredMsg();
            }
        }

    }
}
