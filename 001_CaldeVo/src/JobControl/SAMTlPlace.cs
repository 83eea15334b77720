/*
 * Shows a machine's tool changes as two side-by-side grids with one row per pocket: dgv1 holds
 * tools to take out of the machine and dgv2 tools to put in, both filled at load from
 * PktSelection's remove and add pair lists. Clicks on the base form's button rectangles remove or
 * install the tool on the highlighted row, recording each action in a pair list of its kind plus a
 * shared event list that Undo replays in reverse. Both grids share one current row, kept in step
 * by ChangeRowBackColor, the scroll handlers and a hold-to-repeat timer. The Next action either
 * generates G-code on a BackgroundWorker and then builds the 007 file data, or saves, prints and
 * starts the job directly, and closes the form after naming the next form in TWformObject.Run.
 */
namespace CaldeVo.JobControl
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Common;

    public partial class SAMTlPlace : my16BttnForm
    {
        #region var

        /// <summary>
        /// Values for CurrtDataView; they tell ChangeRowBackColor which grid's current cell
        /// supplies the shared row.
        /// </summary>
        private const int MachDataGridView = 1;
        private const int ToolDataGridView = 2;

        /// <summary>
        /// Markers pushed onto InstallRemoveEventList and matched as case labels in Undo, so the
        /// two must stay distinct constants.
        /// </summary>
        private const string Install = "Install";
        private const string Remove = "Remove";

        private const int OFF = 0;
        private const int ON = 1;

        /// <summary>
        /// 1-based machine number taken from JobSelect; the machine array is indexed with MachNo -
        /// 1.
        /// </summary>
        private int MachNo;
        private Machine machine;

        /// <summary>
        /// Set by MouseDown on the up or down rectangle and cleared by MouseUp, or by Up/Down on
        /// reaching the first or last row; timer1_Tick moves one row per tick while a flag is set.
        /// </summary>
        private bool MachToolUpBtnMouseHoldDn;
        private bool MachToolDnBtnMouseHoldDn;

        /// <summary>
        /// Both grids get exactly this many rows, row i holding pocket i + 1.
        /// </summary>
        private int MachineTotalPocket;

        private int CurrtDataView;
        /// <summary>
        /// currentRow is the row both grids show as current; OldCurrentRow is the row last
        /// highlighted, which RemoveTool and InstallTool act on and ChangeRowBackColor repaints
        /// from.
        /// </summary>
        private int currentRow;
        private int OldCurrentRow;
        /// <summary>
        /// Filled by the G-code generator on the worker thread and read in RunWorkerCompleted; a
        /// non-empty value stops the move to the next form.
        /// </summary>
        private string MsgGCode;

        /// <summary>
        /// One entry per remove or install in the order done; each Remove matches the last item of
        /// RemovePcktTlPList and each Install the last of InstallPcktTlPList, so Undo can pop them
        /// in step.
        /// </summary>
        private List<string> InstallRemoveEventList = new List<string>();

        private List<PocketToolPair> InstallPcktTlPList = new List<PocketToolPair>();

        private List<PocketToolPair> RemovePcktTlPList = new List<PocketToolPair>();

        #endregion

        public SAMTlPlace()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds the extended window style 0x02000000 (WS_EX_COMPOSITED), so Windows paints the form
        /// and its child controls together off screen, which reduces flicker while the grids
        /// repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        // update machine data table
        private void InputMachData()
        {
            int NoRmvmTool = PktSelection.RptRmvdPcktTlPairList.Count;

            for (int i = 0; i < NoRmvmTool; i++)
            {
                // Pocket numbers start at 1 and grid rows at 0, so a pair with pn 5 lands on row
                // 4; SetDataGridViewCol must already have created the rows.
                int PoceketRow = PktSelection.RptRmvdPcktTlPairList[i].pn - 1;
                int ToolNumber = PktSelection.RptRmvdPcktTlPairList[i].tn;

                // Tool number 30000 has no entry in the tool array; the cell shows "NST" and the
                // picture comes from the NSTList entry with the same pocket number, the last match
                // winning.
                if (ToolNumber == 30000)
                {
                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, PoceketRow].Value = "NST";
                    for (int j = 0; j < PktSelection.NSTList.Count; j++)
                    {
                        if (PktSelection.NSTList[j].Pn == PktSelection.RptRmvdPcktTlPairList[i].pn)
                            this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, PoceketRow].Value = PktSelection.NSTList[j].PicID;    // registered JBTL
                    }
                }
                else
                {
                    // Tool number n is stored at index n - 1.
                    Tool tl = TWformObject.Instance.tool[ToolNumber - 1];

                    // Combined Tool                    
                    if (tl.TlHdAsmby == (int)TlHdAsmblyType.CMTlAsmbly ||
                        tl.TlHdAsmby == (int)TlHdAsmblyType.BTAsmbly)
                    {
                        // Combined and BT assemblies show their assigned ID, and the real tool
                        // number goes to the hidden column, where RemoveTool reads it back when
                        // the shown text contains "C" or "BT".
                        this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, PoceketRow].Value = tl.AsgndTlID;
                        this.dgv1[(int)WOrdMachTlDataGridViewCol.TlAsmblyHdNum, PoceketRow].Value = ToolNumber.ToString();
                    }
                    else // standard
                    {
                        this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, PoceketRow].Value = ToolNumber.ToString();
                        this.dgv1[(int)WOrdMachTlDataGridViewCol.TlAsmblyHdNum, PoceketRow].Value = "";  // empty
                    }
                    
                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, PoceketRow].Value = tl.Picture;
                }
            }
            // The label text is the running count that RemoveTool lowers and Undo raises; the
            // remove rectangle only acts while it is above zero.
            this.ToolRmvCount.Text = NoRmvmTool.ToString();
        }

        private void InputToolData()
        {
            int NoInsTool = PktSelection.RptAddPcktTlPairList.Count;

            for (int i = 0; i < NoInsTool; i++)
            {
                int PoceketRow = PktSelection.RptAddPcktTlPairList[i].pn - 1;
                int ToolNumber = PktSelection.RptAddPcktTlPairList[i].tn;
                Tool tl = TWformObject.Instance.tool[ToolNumber - 1];

                // Combined assemblies show "C" plus the combined tool number, e.g. AsgndTn 3 gives
                // "C3" with the picture of comTool[2]; the hidden TAsmID column keeps the
                // assembly's own tool number, and Undo writes the same three values back when an
                // install is undone.
                if (tl.TlHdAsmby == (int)TlHdAsmblyType.CMTlAsmbly)   // combined tool
                {
                    int CmbToolID = tl.AsgndTn;     // get combined tool no
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TNum, PoceketRow].Value = "C" + CmbToolID;
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, PoceketRow].Value = TWformObject.Instance.comTool[CmbToolID - 1].Picture;
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TAsmID, PoceketRow].Value = ToolNumber; // hidden tl assembly head id
                }
                else
                {
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TNum, PoceketRow].Value = ToolNumber.ToString();
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, PoceketRow].Value = TWformObject.Instance.tool[ToolNumber - 1].Picture;
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TAsmID, PoceketRow].Value = ""; // emtpty
                }
            }
            this.ToolInstallCount.Text = NoInsTool.ToString();
        }

        /// <summary>
        /// Moves focus to the first row, top down, that still has work: a tool to remove in dgv1
        /// wins over a tool to install on the same row. If neither grid has anything left,
        /// CurrtDataView and both current cells stay as they were; ChangeRowBackColor, called
        /// afterwards, reads the chosen grid's current row.
        /// </summary>
        private void PktFrstTlInsRemvd()
        {
            // find out which data grid view has value
            for (int i = 0; i < this.MachineTotalPocket; i++)
            {
                string RmTlStr = CaldeVo.Common.myConvertor.ToString(this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, i].Value);
                string InTlStr = CaldeVo.Common.myConvertor.ToString(this.dgv2[(int)WOrdToolSelDataGridViewCol.TNum, i].Value);

                if (RmTlStr != "")
                {
                    this.CurrtDataView = MachDataGridView;
                    this.dgv1.CurrentCell = this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, i];
                    break;
                }
                else
                {
                    if (InTlStr != "")
                    {
                        this.CurrtDataView = ToolDataGridView;
                        this.dgv2.CurrentCell = this.dgv2[(int)WOrdToolSelDataGridViewCol.TNum, i];
                        break;
                    }
                }
            }
        }

        // when new form is loaded
        private void SAMTlPlace_Load(object sender, EventArgs e)
        {
            try
            {
                this.MachNo = JobSelect.MachNo;
                // MachNo is 1-based, so its machine sits at index MachNo - 1.
                this.machine = TWformObject.Instance.machine[this.MachNo - 1];
                this.MachineTotalPocket = machine.Pocket;
                this.MachineNo.Text = myStaticVar.MachTlTypeChosen + this.MachNo;

                MachineStatus.MachStatusFrm.ShowMachLogo(this.MachineNo, this.LogoPic);
                this.SelectedJobLabel.Text = JobSelect.ProgramFile;

                // The setup picture follows the job's setup name; any other name hides the picture
                // box.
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

                // Order matters: the rows must exist before the Input methods write into them by
                // pocket row, and PktFrstTlInsRemvd needs the filled grids before
                // ChangeRowBackColor highlights the chosen row.
                this.SetDataGridViewCol();
                this.InputMachData();
                this.InputToolData();

                // Writes the same counts the Input methods already set.
                this.ToolRmvCount.Text = PktSelection.RptRmvdPcktTlPairList.Count.ToString();
                this.ToolInstallCount.Text = PktSelection.RptAddPcktTlPairList.Count.ToString();

                this.PktFrstTlInsRemvd();

                this.ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                // Any error while loading is shown in the message label, and the finally block
                // still sets the background.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                //set background image
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TI-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void InputNeededTool()
        {
            // Writes the job's tool numbers into dgv2 from row 0 down, one row per entry, with the
            // tool picture; tools whose UseStatus is not "OK" get red text. Needs at least as many
            // rows as entries, and each entry must convert to a number from 1 up to the tool array
            // length.
            int i = 0;
            foreach (string tn in PktSelection.JbTlListStr)
            {
                dgv2[0, i].Value = tn;
                int tni = CaldeVo.Common.myConvertor.ToInt32(tn);
                dgv2[1, i].Style.ForeColor = Color.Black;
                dgv2[1, i].Style.SelectionForeColor = Color.Black;
                dgv2[1, i].Value = TWformObject.Instance.tool[tni - 1].Picture;

                if (!TWformObject.Instance.tool[tni - 1].UseStatus.Equals("OK"))
                {
                    dgv2[1, i].Style.ForeColor = Color.Red;
                    dgv2[1, i].Style.SelectionForeColor = Color.Red;
                    dgv2[1, i].Value = TWformObject.Instance.tool[tni - 1].Picture;
                }

                i++;
            }
        }

        /// <summary>
        /// Rebuilds both grids with one row per pocket: dgv1 column 0 gets pocket number i + 1 on
        /// dark gray with empty defaults elsewhere, and dgv2 an empty tool number. Row 0 then
        /// becomes current in both grids and is painted Khaki. With zero pockets the row-0 access
        /// throws, and Load's catch shows the message.
        /// </summary>
        private void SetDataGridViewCol()
        {
            dgv1.RowCount = 0;
            dgv2.RowCount = 0;

            for (int i = 0; i < this.MachineTotalPocket; i++)
            {
                dgv1.RowCount += 1;
                this.dgv1[0, i].Value = i + 1; // pocket
                this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, i].Value = "";
                this.dgv1[(int)WOrdMachTlDataGridViewCol.Locked, i].Value = false;
                this.dgv1[(int)WOrdMachTlDataGridViewCol.ID, i].Value = 0;
                this.dgv1[(int)WOrdMachTlDataGridViewCol.JBTlUse, i].Value = false;

                this.dgv1[0, i].Style.BackColor = Color.DarkGray;    // set pocket row color
                this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, i].Value = null;

                this.dgv2.RowCount += 1;
                this.dgv2[0, i].Value = ""; // means install nothing
                this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, i].Value = null;
                this.dgv2[0, i].Style.BackColor = Color.White;    // set data color
            }

            this.dgv1.CurrentCell = this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, 0];
            this.dgv1[0, 0].Style.BackColor = Color.Khaki;
            this.dgv1[1, 0].Style.BackColor = Color.Khaki;
            this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, 0].Style.BackColor = Color.Khaki;

            this.dgv2.CurrentCell = this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, 0];
            this.dgv2[0, 0].Style.BackColor = Color.Khaki;
            this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, 0].Style.BackColor = Color.Khaki;
        }

        /// <summary>
        /// Records a removal for Undo and later steps; the offset location comes from the tool or,
        /// for NST, from the matching NSTList item.
        /// </summary>
        private void RemovePcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair PcktTl1 = new PocketToolPair();
            PcktTl1.pn = pocketNo;
            PcktTl1.tn = toolNo;
            PcktTl1.offsetlocation = offsetlocation;
            RemovePcktTlPList.Add(PcktTl1);
        }

        /// <summary>
        /// Install counterpart; InstallTool and Undo keep it in step with InstallRemoveEventList.
        /// </summary>
        private void InstallPcktTlPListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair PcktTl1 = new PocketToolPair();
            PcktTl1.pn = pocketNo;
            PcktTl1.tn = toolNo;
            PcktTl1.offsetlocation = offsetlocation;
            InstallPcktTlPList.Add(PcktTl1);
        }

        private void RemoveTool()
        {
            // Acts on OldCurrentRow, the row last highlighted by ChangeRowBackColor; an empty tool
            // cell means the pocket was already cleared, so nothing is recorded.
            string tlNumStr = this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, OldCurrentRow].Value.ToString();

            if (tlNumStr.Equals(string.Empty))
                return;

            int tn;
            // Combined and BT entries show their assigned ID rather than a tool number, so the
            // number comes from the hidden TlAsmblyHdNum column filled by InputMachData.
            if (tlNumStr.ToUpper().Contains("C") || tlNumStr.ToUpper().Contains("BT"))
                tn = CaldeVo.Common.myConvertor.ToInt32(this.dgv1[(int)WOrdMachTlDataGridViewCol.TlAsmblyHdNum, OldCurrentRow].Value);
            else
                tn = CaldeVo.Common.myConvertor.ToInt32(tlNumStr);
                
            // Column 0 holds the 1-based pocket number set by SetDataGridViewCol.
            int pocketno = CaldeVo.Common.myConvertor.ToInt32(this.dgv1[0, OldCurrentRow].Value);

            // add to remove tool list
            if (tn == 30000) // NST
            {
                // Adds one remove entry per NSTList item with this pocket number, each carrying
                // that item's offset location.
                for (int i = 0; i < PktSelection.NSTList.Count; i++)
                {
                    if (pocketno == PktSelection.NSTList[i].Pn)
                    {
                        RemovePcktTlPListFn(pocketno, tn, PktSelection.NSTList[i].OffsetLocation);
                    }
                }
            }
            else
            {
                RemovePcktTlPListFn(pocketno, tn, TWformObject.Instance.tool[tn - 1].OffsetLocation);
            }

            // add remove event
            InstallRemoveEventList.Add(Remove);

            // Clearing the cell is what InstallTool checks later before it lets a tool into this
            // pocket.
            this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, OldCurrentRow].Value = string.Empty;
            this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, OldCurrentRow].Value = null;

            // Then focus jumps to the next row that still has work, and the highlight follows.
            this.ToolRemoveAddMinus("-");

            this.PktFrstTlInsRemvd();

            this.ChangeRowBackColor();

        }

        private void InstallTool()
        {
            // Install needs a tool waiting on this row in dgv2 and an empty tool cell in dgv1, so
            // the old tool must be removed first; otherwise only a message is shown.
            if (dgv2[(int)WOrdToolSelDataGridViewCol.TImage, OldCurrentRow].Value != null &&
                !dgv2[(int)WOrdToolSelDataGridViewCol.TImage, OldCurrentRow].Value.Equals(string.Empty) &&
                dgv1[(int)WOrdMachTlDataGridViewCol.TNum, OldCurrentRow].Value.Equals(string.Empty))
            {
                int tn1 = CaldeVo.Common.myFunctionModel.GetTnInSelTlDgv(dgv2, OldCurrentRow);

                // add to install tool list, add 1 because pocket no began at 1
                int pocketNo = OldCurrentRow + 1;
                // Example: OldCurrentRow 4 gives pocket 5, recorded with the tool's offset
                // location.
                this.InstallPcktTlPListFn(pocketNo, tn1, TWformObject.Instance.tool[tn1 - 1].OffsetLocation);

                // add install event
                this.InstallRemoveEventList.Add(Install);

                // Clearing the row makes a second install on it fail the check above until Undo
                // restores it.
                dgv2[(int)WOrdToolSelDataGridViewCol.TNum, OldCurrentRow].Value = string.Empty;
                dgv2[(int)WOrdToolSelDataGridViewCol.TImage, OldCurrentRow].Value = null;
                dgv2[(int)WOrdToolSelDataGridViewCol.TAsmID, OldCurrentRow].Value = string.Empty;

                this.ToolInstallAddMinus("-");

                this.PktFrstTlInsRemvd();

                this.ChangeRowBackColor();
            }
            else
            {
                MsgLab.Text = "Please check the tool in machine pocket has been removed, or the tool number to install is not empty!";
            }
        }

        /// <summary>
        /// Parses the label text as the count, adds one for "+" and subtracts one for any other
        /// action, then writes it back.
        /// </summary>
        private void ToolRemoveAddMinus(string action)
        {
            int tlCnt = CaldeVo.Common.myConvertor.ToInt32(ToolRmvCount.Text);

            if (action.Equals("+"))
                tlCnt = tlCnt + 1;
            else
                tlCnt = tlCnt - 1;

            this.ToolRmvCount.Text = tlCnt.ToString();
        }

        private void ToolInstallAddMinus(string action)
        {
            int tlCnt = CaldeVo.Common.myConvertor.ToInt32(ToolInstallCount.Text);

            if (action.Equals("+"))
                tlCnt = tlCnt + 1;
            else
                tlCnt = tlCnt - 1;

            this.ToolInstallCount.Text = tlCnt.ToString();
        }

        /// <summary>
        /// Reverses only the latest remove or install: each call pops one event and the matching
        /// last pair of that kind, restores the grid row and count, and moves the current cell to
        /// the restored row.
        /// </summary>
        private void Undo()
        {
            int z;  // z record length
            int n = 0;

            z = InstallRemoveEventList.Count;

            if (z >= 1)
            {
                switch (InstallRemoveEventList[z - 1])
                {
                    case Install:
                        n = InstallPcktTlPList.Count;

                        // The last install pair belongs to the last Install event; pn - 1 turns
                        // the pocket into its row.
                        int itn = InstallPcktTlPList[n - 1].tn;    // install tl no
                        Tool itl = TWformObject.Instance.tool[itn - 1];
                        int ior = InstallPcktTlPList[n - 1].pn - 1;    // pocket row

                        // Writes the same three dgv2 values InputToolData wrote, so InstallTool
                        // can run on this row again.
                        if (itl.TlHdAsmby == (int)TlHdAsmblyType.CMTlAsmbly)
                        {
                            int ctn = itl.AsgndTn;  // combined tool no

                            dgv2[(int)WOrdToolSelDataGridViewCol.TNum, ior].Value = "C" + ctn;
                            dgv2[(int)WOrdToolSelDataGridViewCol.TImage, ior].Value = TWformObject.Instance.comTool[ctn - 1].Picture;
                            dgv2[(int)WOrdToolSelDataGridViewCol.TAsmID, ior].Value = itn;
                        }
                        else
                        {
                            dgv2[(int)WOrdToolSelDataGridViewCol.TNum, ior].Value = itn.ToString();
                            dgv2[(int)WOrdToolSelDataGridViewCol.TImage, ior].Value = TWformObject.Instance.tool[itn - 1].Picture;
                            dgv2[(int)WOrdToolSelDataGridViewCol.TAsmID, ior].Value = "";
                        }

                        InstallPcktTlPList.RemoveAt(n - 1);
                        this.ToolInstallAddMinus("+");

                        this.dgv2.CurrentCell = dgv2[(int)WOrdToolSelDataGridViewCol.TImage, ior];
                        
                        break;

                    case Remove:
                        n = RemovePcktTlPList.Count;

                        int rtn = RemovePcktTlPList[n - 1].tn;    // remove tl
                        int ror = RemovePcktTlPList[n - 1].pn - 1;  // remove pocket row

                        // The checks match InputMachData: an NST remove, whose tn is 30000, shows
                        // "NST" and its picture from NSTList, as it has no entry in the tool array.
                        if (rtn == 30000)
                        {
                            this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, ror].Value = "NST";
                            for (int j = 0; j < PktSelection.NSTList.Count; j++)
                            {
                                if (PktSelection.NSTList[j].Pn == RemovePcktTlPList[n - 1].pn)
                                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, ror].Value = PktSelection.NSTList[j].PicID;
                            }
                        }
                        else
                        {
                            Tool rtl = TWformObject.Instance.tool[rtn - 1];

                            if (rtl.TlHdAsmby == (int)TlHdAsmblyType.CMTlAsmbly ||
                                rtl.TlHdAsmby == (int)TlHdAsmblyType.BTAsmbly)
                            {
                                this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, ror].Value = rtl.AsgndTlID;
                            }
                            else
                            {
                                this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, ror].Value = rtn.ToString();
                            }

                            // show 
                            this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, ror].Value = rtl.Picture;
                        }

                        this.RemovePcktTlPList.RemoveAt(n - 1);

                        this.ToolRemoveAddMinus("+");

                        // set current cell
                        this.dgv1.CurrentCell = dgv1[(int)WOrdMachTlDataGridViewCol.TNum, ror];

                        break;
                }

                // Popping the event after its pair keeps each kind's event count equal to the
                // length of its pair list.
                InstallRemoveEventList.RemoveAt(z - 1);

                this.ChangeRowBackColor();
            }
        }

        private void NextFn()
        {
            // Advanced vesion
            if (myStaticVar.AdvancedVer)
            {
                // "TWIG" setups go straight to building the file. Other setups first generate
                // G-code on a background thread, and RunWorkerCompleted then, unless generation
                // failed, builds the file and moves to the next form.
                if (JobSelect.JbSetup == "TWIG")
                {
                    // gen file
                    if (GenFile007())
                    {
                        // Send007Frm and SAM007Frm get the caller name and machine number through
                        // static fields before the form closes.
                        Send007Frm.CallClassType = this.GetType().Name;
                        SAM007Frm.machNo = machine.MachNo;
                        TWformObject.Run = typeof(SAM007Frm).Name;
                        this.Close();
                    }
                }
                else  // generate g code in background
                {
                    // The bar is hidden again in RunWorkerCompleted; UploadedGCodes is cleared
                    // first, so it stays empty when generation throws.
                    progressBar1.Visible = true;
                    GcodeEditorFrm.UploadedGCodes = "";
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            else // Personal version
            {
                // update file data
                Gen007File fl7b = new Gen007File(this.machine, PktSelection.RptAddPcktTlPairList,
                    PktSelection.RptRmvdPcktTlPairList, new List<NonSysTool>(), PktSelection.NSTList);
                

                // Transfer info for the selected job is computed here and computed again below for
                // the data file.
                Send007Frm.InstlRmvTlInfo = fl7b.TlTransInfoFn(true, this.SelectedJobLabel.Text);

                SAM007Frm asms = new SAM007Frm(this.machine.MachNo);

                // Only after a successful save are the info saved, the setup file printed and the
                // machine started; if GoodStart.Save fails, the form stays open.
                if (asms.Save())
                {
                    //update data file
                    myFunctionModel.SaveInsRemTlInfo(this.machine.MachNo, fl7b.TlTransInfoFn(true, this.SelectedJobLabel.Text));

                    string fileName = myFunctionModel.PrintSetupFileName(this.machine.MachNo);
                    string strLocation = @"C:\SAM\Files\" + fileName;

                    // print setup
                    PrintFrm dlgP = new PrintFrm(strLocation);
                    // ShowDialog blocks until the print dialog closes, so the machine is started
                    // only after printing.
                    dlgP.ShowDialog(this);

                    // turn on machine fuction code and save data to database
                    TurnOnAndSaveMachJbInfo GoodStart = new TurnOnAndSaveMachJbInfo(this.machine, MsgLab, true);

                    if (GoodStart.Save())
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

        private void SAMTlPlace_Click(object sender, EventArgs e)
        {
            try
            {
                int getCurX;
                int getCurY;
                myFunctionModel.GetCursoXY(out getCurX, out getCurY, e, MsgLab);

                // Button rectangles of the base form: 0 Next, 1 Help, 2 Exit, 3 back to pocket
                // selection, 4 remove, 11 install, 19 undo; any exception is shown in the message
                // label.
                if (RectArray[0].IsInside(getCurX, getCurY))
                {
                    // place tool and next function
                    this.NextFn();
                }
                else if (RectArray[1].IsInside(getCurX, getCurY))
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(getCurX, getCurY))
                {
                    this.ExitFn();
                }
                else if (RectArray[3].IsInside(getCurX, getCurY))
                {
                    // Records this class name in PktSelection.CallClassType before handing Run to
                    // PktSelection.
                    PktSelection.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(PktSelection).Name;
                    this.Close();
                }
                // remove tool
                else if (RectArray[4].IsInside(getCurX, getCurY))
                {
                    // The count label guards the remove action; RemoveTool itself also returns on
                    // an empty cell.
                    if (CaldeVo.Common.myConvertor.ToInt32(this.ToolRmvCount.Text) > 0)
                        this.RemoveTool();
                }
                // install tool
                else if (RectArray[11].IsInside(getCurX, getCurY))
                {
                    if (CaldeVo.Common.myConvertor.ToInt32(this.ToolInstallCount.Text) > 0)
                        this.InstallTool();
                }
                // undo
                else if (RectArray[19].IsInside(getCurX, getCurY))
                {
                    if (InstallRemoveEventList.Count > 0)
                        Undo();
                }                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private bool ChkDiaLenDefault()
        {
            // True as soon as any tool to install, other than the 30000 entries, has a non-zero
            // WearOS007Dia; false for an empty add list.
            for (int i = 0; i < PktSelection.RptAddPcktTlPairList.Count; i++)
            {
                int tn = PktSelection.RptAddPcktTlPairList[i].tn;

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

        private bool GenFile007()
        {
            // Builds the file text from the add and remove lists and publishes content, offsets
            // and transfer info through Send007Frm statics; it returns true on every path that
            // finishes, so errors reach the callers as exceptions.
            Gen007File fl7b = new Gen007File(this.machine, PktSelection.RptAddPcktTlPairList,
                                                                        PktSelection.RptRmvdPcktTlPairList, new List<NonSysTool>(), PktSelection.NSTList);
            // update file data
            Send007Frm.InstlRmvTlInfo = fl7b.TlTransInfoFn(true, this.SelectedJobLabel.Text);

            // The machine's spindle-transfer setting is passed straight through as the second
            // argument.
            if (this.machine.SpindleTrans)
                fl7b.Gen007FileText(this.machine, true, PktSelection.wkOffsetGcode);
            else
                fl7b.Gen007FileText(this.machine, false, PktSelection.wkOffsetGcode);

            Send007Frm.F007Content = fl7b.F007Content;
            Send007Frm.F007LenDROffset = fl7b.F007LenDROffset;

            int dataUnit, incremFlag, toolChgSequ;
            SQLFunctions.GetOffsetType(out toolChgSequ, out dataUnit, out incremFlag);

            // DiaLenDefault is set only when GetOffsetType reports a data unit of 1 and some
            // installed tool has a non-zero diameter wear value.
            if (dataUnit == 1 && this.ChkDiaLenDefault())
            {
                Send007Frm.DiaLenDefault = true;
            }
            else
            {
                Send007Frm.DiaLenDefault = false;
            }

            return true;
        }

        private void SAMTlPlace_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int mousex = e.X;
                int mousey = e.Y;

                // Undo shows the hand cursor only while there is something to undo; the other
                // rectangles in IsActvieRect always do.
                if (RectArray[19].IsInside(mousex, mousey))
                {
                    if (InstallRemoveEventList.Count > 0)  // undo
                        myFunctionModel.SetHandCursor(this);
                    else
                        myFunctionModel.SetArrowCursor(this);
                }
                else
                {
                    if (this.IsActvieRect(mousex, mousey))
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

        private void SAMTlPlace_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int mousex = e.X;
                int mousey = e.Y;

                // up  mc tool data
                if (RectArray[10].IsInside(mousex, mousey))
                {
                    MachToolUpBtnMouseHoldDn = true;
                    MachToolDnBtnMouseHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(mousex, mousey))
                {
                    MachToolUpBtnMouseHoldDn = false;
                    MachToolDnBtnMouseHoldDn = true;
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

        private void SAMTlPlace_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int mousex = e.X;
                int mousey = e.Y;

                // The timer stops on every release, so scrolling never continues after the button
                // is let go.
                timer1.Enabled = false;
                // up  mc tool data
                if (RectArray[10].IsInside(mousex, mousey))
                {
                    MachToolUpBtnMouseHoldDn = false;
                }
                else if (RectArray[18].IsInside(mousex, mousey))
                {
                    MachToolDnBtnMouseHoldDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ChangeRowBackColor()
        {
            // The grid that last got input supplies the row; any value other than the machine grid
            // falls through to dgv2.
            switch (this.CurrtDataView)
            {
                case MachDataGridView:
                    if (this.dgv1.RowCount > 0)
                        this.currentRow = this.dgv1.CurrentCell.RowIndex;
                    break;

                case ToolDataGridView:
                default:
                    if (this.dgv2.RowCount > 0)
                        this.currentRow = this.dgv2.CurrentCell.RowIndex;
                    break;
            }

            // Column 1 is made current in both grids at that row, keeping them aligned.
            if (this.dgv1.RowCount > 0)
                this.dgv1.CurrentCell = dgv1[1, this.currentRow];
            if (this.dgv2.RowCount > 0)
                this.dgv2.CurrentCell = dgv2[1, this.currentRow];

            // Example: OldCurrentRow 2 and currentRow 3: row 2 returns to a dark gray pocket and
            // white tool cells, row 3 turns Khaki, and OldCurrentRow becomes 3.
            if (OldCurrentRow != currentRow)    // change color
            {
                if (this.dgv1.RowCount > 0)
                {
                    //Pocket row
                    this.dgv1[0, OldCurrentRow].Style.BackColor = Color.DarkGray;
                    //Tool
                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, OldCurrentRow].Style.BackColor = Color.White;
                    //Tool Image
                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, OldCurrentRow].Style.BackColor = Color.White;

                    //Pocket row
                    this.dgv1[0, currentRow].Style.BackColor = Color.Khaki;
                    //Tool
                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TNum, currentRow].Style.BackColor = Color.Khaki;
                    //Tool Image
                    this.dgv1[(int)WOrdMachTlDataGridViewCol.TImage, currentRow].Style.BackColor = Color.Khaki;
                }

                if (this.dgv2.RowCount > 0)
                {
                    //Tool
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TNum, OldCurrentRow].Style.BackColor = Color.White;
                    //Tool Image
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, OldCurrentRow].Style.BackColor = Color.White;

                    //Tool
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TNum, currentRow].Style.BackColor = Color.Khaki;
                    //Tool Image
                    this.dgv2[(int)WOrdToolSelDataGridViewCol.TImage, currentRow].Style.BackColor = Color.Khaki;
                }

                OldCurrentRow = currentRow;
            }

            // MachineTalbeRowColor then updates row colors and the description boxes for the new
            // row in each grid.
            MachineTalbeRowColor tblColor = new MachineTalbeRowColor(machine, this.OldCurrentRow, this.dgv1, MsgLab, TlInMachDesc, PktSelection.NSTList);
            tblColor.updateRowColor();

            MachineTalbeRowColor tblColor2 = new MachineTalbeRowColor(machine, this.OldCurrentRow, this.dgv2, MsgLab, TlSelDesc);
            tblColor2.UpdateTlSelectedRowColor();

            this.OldCurrentRow = currentRow;
        }

        private void Up()
        {
            // Moves both grids up one row from currentRow; at row 0 it clears the up flag, so held
            // scrolling stops, and still refreshes the highlight.
            int crow = this.currentRow;
            if (crow >= 1)
            {
                this.dgv1.CurrentCell = dgv1[this.dgv1.CurrentCell.ColumnIndex, crow - 1];
                this.dgv2.CurrentCell = dgv2[this.dgv2.CurrentCell.ColumnIndex, crow - 1];
            }
            else
            {
                MachToolUpBtnMouseHoldDn = false;
            }

            this.ChangeRowBackColor();
        }

        private void Down()
        {
            int crow = this.currentRow;

            // At the last row, where RowCount equals crow + 1, the down flag is cleared instead.
            if (this.dgv1.RowCount > crow + 1)
            {
                this.dgv1.CurrentCell = dgv1[this.dgv1.CurrentCell.ColumnIndex, crow + 1];
                this.dgv2.CurrentCell = dgv2[this.dgv2.CurrentCell.ColumnIndex, crow + 1];
            }
            else
            {
                MachToolDnBtnMouseHoldDn = false;
            }

            this.ChangeRowBackColor();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick comes after the Timer's default 100 ms interval; from then on it
                // fires every 50 ms while the button is held.
                timer1.Interval = 50;
                if (MachToolUpBtnMouseHoldDn)
                    this.Up();
                if (MachToolDnBtnMouseHoldDn)
                    this.Down();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking in a grid makes it the source of the shared row.
                this.CurrtDataView = MachDataGridView;
                this.ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Wired to both KeyDown and KeyUp, so the row also follows arrow-key moves once
                // the grid has changed its current cell.
                this.CurrtDataView = MachDataGridView;
                this.ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.CurrtDataView = ToolDataGridView;

                // Only a click on the image column of a data row opens tool editing; a tool number
                // of 0 or less is reported as an empty pocket, and tools not "OK" are refused.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgv2.Columns[ToolImg2.Name].Index)
                {
                    int tn = myFunctionModel.GetTnInSelTlDgv(dgv2, e.RowIndex);
                    if (tn > 0)
                    {
                        // OK tool
                        if (TWformObject.Instance.tool[tn - 1].UseStatus == "OK")
                            myFunctionModel.ToEditTlData(JobSelect.MachNo, tn, "TTEdtTlSelect", this);
                        else
                            MsgLab.Text = "This tool is not \"OK\" status.";
                    }
                    else
                        MsgLab.Text = "It is an emtpy pocket.";
                }

                ChangeRowBackColor();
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
                this.CurrtDataView = ToolDataGridView;
                this.ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        #region backgroundworker

        /// <summary>
        /// UI updates from DoWork must run on the form's thread; ShowMsg uses Invoke with this
        /// delegate when MsgLab is reached from another thread.
        /// </summary>
        private delegate void MsgDelegate(string text);

        private void SetMsgText(string text)
        {
            this.MsgLab.Text = text;
        }

        private void ShowMsg(string text)
        {
            if (this.MsgLab.InvokeRequired)
            {
                MsgDelegate d = SetMsgText;
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.SetMsgText(text);
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Switches the worker thread to en-US culture, so culture-sensitive formatting and
                // parsing while generating use en-US whatever the PC's setting.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

                // add time to job file
                string masterCode = myFunctionModel.AddTimestamp(PktSelection.CurrJbFileContent, machine.Controller);  // original g-code
                GcodeEditorFrm.MasterCode = masterCode;
                IGcodeGenerator gCodeGenerator;
                // Controller "Fadal 88" gets its own generator; every other controller uses the
                // Haas/Fanuc one, both behind IGcodeGenerator.
                if (machine.Controller.Equals("Fadal 88"))
                {
                    gCodeGenerator = new GenFadal88Gcode(machine.Pocket, masterCode, PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList);
                }
                else
                {
                    gCodeGenerator = new GenHaasFanucGCode(machine.Pocket, masterCode, PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList);
                }
                // The worker and event args go to the generator, which can report progress to
                // progressBar1 through ProgressChanged; MsgGCode comes back as the out parameter.
                GcodeEditorFrm.UploadedGCodes = gCodeGenerator.GenerateG_CODE(out MsgGCode, JobSelect.ProgramNumber, worker, e);
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
                // Rethrowing hands the exception to RunWorkerCompleted as e.Error, which then
                // stops before building the file.
                throw;
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Runs on the UI thread, since BackgroundWorker raises ProgressChanged there.
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBar1.Visible = false;
                // No file is built after a worker error, or when the generator returned a message;
                // the message, even an empty one, is shown first.
                if (e.Error != null) return;
                MsgLab.Text = MsgGCode;
                if (MsgGCode != "") return;

                // gen file
                if (GenFile007())
                {
                    Send007Frm.CallClassType = this.GetType().Name;
                    SAM007Frm.machNo = machine.MachNo;
                    TWformObject.Run = typeof(SAM007Frm).Name;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        #endregion


        private bool IsActvieRect(int cursorX, int cursorY)
        {
            // The rectangles that react to input: the seven click targets plus the up (10) and
            // down (18) hold buttons.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[4].IsInside(cursorX, cursorY) ||
                RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[11].IsInside(cursorX, cursorY) ||
                RectArray[18].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }

        private void SAMTlPlace_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int getCurX;
                int getCurY;
                myFunctionModel.GetCursoXY(out getCurX, out getCurY, e, MsgLab);

                // A double-click outside every button minimizes the form.
                if (IsActvieRect(getCurX, getCurY))
                {
                    return;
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

        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Draws the tool picture itself: the cell is painted first, then the image found
                // through GetTlImgPath from the stored value is drawn 61 by 61 one pixel inside
                // the 65-pixel row; Handled stops the grid from drawing the value as text.
                if (e.ColumnIndex == (int)WOrdMachTlDataGridViewCol.TImage && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= this.dgv1.RowCount - 1)
                    {
                        if (dgv1[(int)WOrdMachTlDataGridViewCol.TImage, e.RowIndex].Value != null &&
                            dgv1[(int)WOrdMachTlDataGridViewCol.TImage, e.RowIndex].Value.ToString() != "")
                        {
                            Image tlImg = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[(int)WOrdMachTlDataGridViewCol.TImage, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(tlImg, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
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

        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Same drawing as dgv1_CellPainting, for the tools waiting to be installed.
                if (e.ColumnIndex == (int)WOrdToolSelDataGridViewCol.TImage && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= this.dgv2.RowCount - 1)
                    {
                        if (dgv2[(int)WOrdToolSelDataGridViewCol.TImage, e.RowIndex].Value != null &&
                            dgv2[(int)WOrdToolSelDataGridViewCol.TImage, e.RowIndex].Value.ToString() != "")
                        {
                            Image tlImg = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv2[(int)WOrdToolSelDataGridViewCol.TImage, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(tlImg, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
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

        private void dgv1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Both grids have one row per pocket, so copying the first visible row keeps them
                // scrolled together; dgv2_Scroll mirrors this.
                int s = this.dgv1.FirstDisplayedScrollingRowIndex;
                this.dgv2.FirstDisplayedScrollingRowIndex = s;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                int s = this.dgv2.FirstDisplayedScrollingRowIndex;
                this.dgv1.FirstDisplayedScrollingRowIndex = s;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlInMachDesc_Enter(object sender, EventArgs e)
        {
            // Focus is moved off the description boxes so they can't be typed into.
            try { this.MsgLab.Focus(); }
            catch { }
        }

        private void dgv2_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hand cursor and tooltip only over an image cell whose row has a tool number; dgv2
            // column 0 is empty on rows with nothing to install.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == dgv2.Columns[ToolImg2.Name].Index && dgv2[0, e.RowIndex].Value.ToString() != "")
                {
                    this.Cursor = Cursors.Hand;
                    this.dgv2[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to edit data";
                }
                else
                    this.Cursor = Cursors.Arrow;
            }
        }
    }
}    
