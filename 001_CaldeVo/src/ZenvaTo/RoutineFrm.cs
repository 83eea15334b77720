/*
 * Runs a touch-screen editor that builds a machining routine around one primary tool, keeps its
 * work-list and routine text files in step with the screen, and starts code generation. Tools sit
 * one per row in dgv1, each with many hidden data columns; a trailing "Add a tool" row is reset by
 * SetLastRowData, dgv1_CellPainting draws every visible cell, and dgv1_CellClick opens the dialog
 * for the clicked column. The work list is read from a per-tool file into OriWKListDgv, copied
 * into oriWkRowDataList, and its activated rows are shown in ActWkListDgv. UpdateSavePic compares
 * each current file text with the one last loaded or saved and sets dataChangedF. Together with
 * dataMissingF and sqConflictF, that flag picks the image on SaveGoLab and what a click on it
 * does: save, do nothing, or run GenGcodeClick. GenGcodeClick checks part, fixture and machine
 * state in a fixed order, then hands off to OnlyOneToolGenGcode or MultiTlGenGcode.
 */
using SQLServerFinder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.ZenvaTo
{
    public partial class RoutineFrm : PadBaseForm
    {
        /// <summary>
        /// Hit-test area for the material selector. myInitial places it at index 0 of myRectArray,
        /// and RoutineFrm_Click and IsActiveRect treat index 0 as the material area.
        /// </summary>
        private MyRectangle materialRect = new MyRectangle(5, 30, 168, 54);
        /// <summary>
        /// Hit-test area for the workpiece dimensions. It becomes myRectArray[1], and a click
        /// inside it opens GoToEditPartDim.
        /// </summary>
        private MyRectangle WKpieceRect = new MyRectangle(541, 496, 264, 257);
        /// <summary>
        /// Built in myInitial. The order of its entries is what the click and hover code relies on,
        /// so adding a rectangle means appending it and extending both RoutineFrm_Click and
        /// IsActiveRect.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// The tool the form was opened for. Its ToolID, or its AsgndTlID for a common assembly,
        /// names the work-list file and every routine file. It is also always the primary row that
        /// cannot be removed.
        /// </summary>
        private Tool primTool;
        /// <summary>
        /// True when the primary tool's TlHdAsmby is 2. It switches IDs to AsgndTlID and routine
        /// folders to the common-tool folder throughout the form, so every path builder checks it.
        /// </summary>
        private bool IsCMTlAssmb;
        /// <summary>
        /// The machine the routine is for. It supplies part dimensions, fixture data, the CNCID
        /// used in database lookups, run state and the code generators.
        /// </summary>
        private Machine machine;
        /// <summary>
        /// Part height. It is loaded by GetPartDimData and kept in step with HeightLab by
        /// HeightLab_TextChanged. GenGcodeClick refuses to continue while it is zero or negative.
        /// </summary>
        private decimal thick;
        /// <summary>
        /// Part width, kept in step with X2Lab. GenGcodeClick requires it to be nonzero and at
        /// least the largest X in the active work list.
        /// </summary>
        private decimal X2;
        /// <summary>
        /// Part depth, kept in step with Y2Lab and passed to the work-list editor and the routine
        /// generator.
        /// </summary>
        private decimal Y2;
        /// <summary>
        /// Work-list file for this tool. It is chosen in the constructor from ToolID, or from
        /// AsgndTlID for a common assembly, and ActWkListDgv_Click rebuilds the same path.
        /// </summary>
        private string wkListPath;
        /// <summary>
        /// Set by ChkSQconflictFlag when any row's SqImgName is CrashSq. While set, SaveGoLab shows
        /// the data-missing image and its click does nothing.
        /// </summary>
        private bool sqConflictF;
        /// <summary>
        /// Recomputed by UpdateSavePic on every call. While it is true, SaveGoLab saves instead of
        /// generating, and leaving the form prompts to save.
        /// </summary>
        private bool dataChangedF;
        /// <summary>
        /// Set by CheckAnyToolDataMissing when a tool row has SmtDataOk 0. It blocks code
        /// generation the same way sqConflictF does.
        /// </summary>
        private bool dataMissingF;

        /// <summary>
        /// Work coordinate offsets of the machine's fixtures, refreshed by GetMachFixtureCmdCount.
        /// They are passed to every code generator, and MultiTlGenGcode inspects the first entry.
        /// </summary>
        private List<WCSOffset> WCSList = new List<WCSOffset>();

        /// <summary>
        /// The three SaveGoLab images are loaded near the end of RoutineFrm_Load, and UpdateSavePic
        /// assigns one of them.
        /// </summary>
        private Image imgDataChg;
        private Image imgDataMissing;
        private Image imgGenCode;

        /// <summary>
        /// Whether the machine's CustomGCode field is on. Clicks on the PENGon column are refused
        /// while it is false, unless a Master user switches it on from G173Frm.
        /// </summary>
        private bool G173MachOn;
        /// <summary>
        /// Most tool rows a routine may hold. The grid can have one extra row for "Add a tool", so
        /// with 10 tools dgv1.RowCount is 11, which is the limit dgv1_CellClick tests for.
        /// </summary>
        private const int maxRow = 10;
        /// <summary>
        /// Work-list file text as last loaded or saved. UpdateSavePic compares it with
        /// WKListFileContent to decide whether the work list has unsaved changes.
        /// </summary>
        private string oriWKListFileContent = String.Empty;
        private string WKListFileContent = String.Empty;
        /// <summary>
        /// Material selection as last loaded or saved. A different myStaticVar.SelMaterialStr
        /// counts as an unsaved change.
        /// </summary>
        private string oriMaterial = String.Empty;
        /// <summary>
        /// Number of parts. It is loaded with the part dimensions, kept in step with PartNumLab,
        /// and must be positive before code generation.
        /// </summary>
        private int numOfPart = 1;
        /// <summary>
        /// Work-list rows read from OriWKListDgv when the form loads, and handed to the work-list
        /// editor.
        /// </summary>
        private List<SmtRowData> oriWkRowDataList = new List<SmtRowData>();
        /// <summary>
        /// Rows last returned by the work-list editor, or copied from oriWkRowDataList at load.
        /// GenWKListDataFileContent writes the file text from this list only.
        /// </summary>
        private List<SmtRowData> newWkRowDataList = new List<SmtRowData>();

        /// <summary>
        /// On-screen keyboard logic. Clicks and mouse moves on doubleBufferPanel1 are forwarded to
        /// it in form coordinates.
        /// </summary>
        private KeyBoardEditBase kb = new KeyBoardEditBase();

        /// <summary>
        /// Routine file text as loaded or saved, and as generated from the current grid.
        /// UpdateSavePic compares the two without their timestamp line.
        /// </summary>
        private string oriRoutFileContent = String.Empty;
        private string newRoutFileContent = String.Empty;

        /// <summary>
        /// Set only by the alias constructor. When FromAliasTl is true, OnlyOneToolGenGcode uses Pn
        /// and AliasTn as the pocket/tool pair, and tool AliasTn as the tool that actually runs.
        /// </summary>
        private bool FromAliasTl;
        private int Pn;
        private int AliasTn;

        /// <summary>
        /// Markers around the save time on the first line of a routine file. In source, stampEnd's
        /// backslash is escaped, so the file holds a literal backslash inside the closing tag.
        /// </summary>
        private const string stampStart = "<timestamp>";
        private const string stampEnd = "<\\timestamp>";
        /// <summary>
        /// Separators ParseRoutineData uses to cut a routine body into rows. Row tags and line
        /// breaks both split, and empty pieces are dropped, so
        /// "&lt;row&gt;ID=TW3,Sq=1&lt;\row&gt;\r\n&lt;row&gt;ID=C2,Sq=2&lt;\row&gt;" yields
        /// "ID=TW3,Sq=1" and "ID=C2,Sq=2".
        /// </summary>
        private readonly string[] splitLen = { "<row>", "<\\row>", "\r\n", "\n" };
        /// <summary>
        /// Save time read from the loaded routine. ParseRowData lists any tool whose DelTime is
        /// later than this value.
        /// </summary>
        private DateTime oriRoutTimeStamp = DateTime.Now;
        /// <summary>
        /// IDs of tools in the loaded routine that were deleted or moved after the routine's
        /// timestamp. It is cleared at the start of each parse.
        /// </summary>
        private List<string> TlLocationChgdList = new List<string>();
        /// <summary>
        /// Set when the loaded routine names changed tools, and cleared when the routine is saved.
        /// GenGcodeClick refuses to run while it is set.
        /// </summary>
        private bool FoundTlDelMvd;
        /// <summary>
        /// Result of the last MultiTlGenGcode run. After a save, SaveGoLab_Click runs generation
        /// again only when a conflict had been found.
        /// </summary>
        private bool ConflictFound;


        /// <summary>
        /// Leaves primTool null, so RoutineFrm_Load stops right after myInitial and the grid stays
        /// empty.
        /// </summary>
        public RoutineFrm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Used when the routine is started from an alias tool. masterTl becomes the primary tool,
        /// while Pn and AliasTn are kept for single-tool code generation.
        /// </summary>
        public RoutineFrm(bool FromAliasTl, int Pn, int AliasTn,  Tool masterTl, Machine machine)
        {
            InitializeComponent();
            this.FromAliasTl = FromAliasTl;
            this.Pn = Pn;
            this.AliasTn = AliasTn;
            primTool = masterTl;
            this.machine = machine;
            // The work-list file is named after the tool ID. The next branch replaces that ID with
            // AsgndTlID for common assemblies (TlHdAsmby 2).
            wkListPath = "C:\\SAM\\Routines\\Work List Data\\" + primTool.ToolID + ".txt";
            if (primTool.TlHdAsmby == 2)
            {
                IsCMTlAssmb = true;
                wkListPath = "C:\\SAM\\Routines\\Work List Data\\" + primTool.AsgndTlID + ".txt";
            }
        }


        /// <summary>
        /// Used for an ordinary start. The path rules match the alias constructor, and FromAliasTl
        /// stays false.
        /// </summary>
        public RoutineFrm(Tool tool, Machine machine)
        {
            InitializeComponent();

            primTool = tool;
            this.machine = machine;
            wkListPath = "C:\\SAM\\Routines\\Work List Data\\" + primTool.ToolID + ".txt";
            if (primTool.TlHdAsmby == 2)
            {
                IsCMTlAssmb = true;
                wkListPath = "C:\\SAM\\Routines\\Work List Data\\" + primTool.AsgndTlID + ".txt";
            }
        }

        #region InitilizeMyRect 
        /// <summary>
        /// Must run before any click or hover handler, since those index myRectArray.
        /// RoutineFrm_Load calls it first, even before the null-tool check.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] 
            { 
                materialRect, WKpieceRect,
            };
            // The array is passed by reference to the shared coordinate helper, so its entries can
            // be adjusted before use.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        #endregion

        /// <summary>
        /// Orders tool rows by their Sq cell. The "Add a tool" row holds Sq 0, so it can end up at
        /// row 0; OnlyOneToolGenGcode accounts for that.
        /// </summary>
        private void SortBySqAscending()
        {
            if (dgv1.RowCount > 0)
            {
                dgv1.Sort(this.dgv1.Columns[Sq.Name], ListSortDirection.Ascending);
            }
        }
        /// <summary>
        /// Hides the keyboard panel and the Shift image. If the routine-name box has focus, it also
        /// makes that box myTxtBox.
        /// </summary>
        private void KeyBoardClose()
        {
            doubleBufferPanel1.Visible = false;
            ShiftPic.Visible = false;
            if (CrtRoutineNameEx.Focused)
            {
                myTxtBox = CrtRoutineNameEx;
            }
        }
        /// <summary>
        /// Load order matters: rectangles, G173 flag and material come first, then the tool grid,
        /// routine list and work list. The baselines are set after the files are read, so a freshly
        /// opened form shows no unsaved change. Any exception ends up in MsgLab, and the background
        /// is set in finally either way.
        /// </summary>
        private void RoutineFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                if (primTool == null) return;

                // Read once here, and re-read only after a Master user changes it in G173Frm.
                G173MachOn = GetG173MachOnVal();
                MaterialLabel.Text = myStaticVar.SelMaterialStr;
                // This is the material baseline that UpdateSavePic compares against.
                oriMaterial = myStaticVar.SelMaterialStr;
                DftStkPanel.Location = new Point(0, 452);

                // Sq cells hold decimals (0m in the "Add a tool" row, and ToDecimal results when
                // parsed). The column type is declared to match, since SortBySqAscending orders
                // rows by this column.
                dgv1.Columns[Sq.Name].ValueType = System.Type.GetType("System.Decimal");

                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\CAM-kbd.jpg");
                ShiftPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Common\\Shift.jpg");
                // The keyboard panel starts hidden. It is shown only when the routine-name box is
                // clicked.
                KeyBoardClose();

                // Leaves either a single row (tools that cannot take a routine) or the primary row
                // plus an "Add a tool" row.
                ShowOnlyPrimTlData();
                SetMachNoFixture();

                // With a single row there is no routine to name or choose, so both routine
                // controls are hidden.
                if (dgv1.RowCount == 1)
                {
                    routineNameBox.Visible = false;
                    CrtRoutineNameEx.Visible = false;
                }
                else
                {
                    routineNameBox.Visible = true;
                    CrtRoutineNameEx.Visible = true;
                }

                // Common-tool assemblies keep their routines in a separate folder. GetRoutineList
                // lists only the files whose suffix matches this tool's ID.
                if (IsCMTlAssmb)
                    GetRoutineList("C:\\SAM\\Routines\\Common Tool\\");
                else
                    GetRoutineList("C:\\SAM\\Routines\\Master Tool\\");

                // Each step feeds the next: the file text goes into OriWKListDgv, the grid goes
                // into oriWkRowDataList, and that list goes into newWkRowDataList and
                // ActWkListDgv.
                GetPartDimData();
                ReCallWorkListData();
                SetOriWkRowDataList();
                SetNewWkListData(oriWkRowDataList);
                ShowActiveWkList(oriWkRowDataList);
                // Setting the baseline equal to what was just read is what keeps dataChangedF
                // false at startup.
                oriWKListFileContent = WKListFileContent;
                // Loaded after ReCallWorkListData's own UpdateSavePic call, so the call below is
                // the first one that can assign a real image.
                imgDataChg = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTSqSS-Stk.png");
                imgDataMissing = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTDM-Stk.png");
                imgGenCode = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTTGG-Stk.png");
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs whether or not loading failed, so the form always gets its background
                // images.
                SetBkgImage();
            }
        }

        /// <summary>
        /// The machine supplies all four values through out parameters. Setting each label raises
        /// its TextChanged handler, which parses the formatted text back into X2, Y2, thick and
        /// numOfPart.
        /// </summary>
        private void GetPartDimData()
        {
            machine.GetPartDimData(out X2, out Y2, out thick, out numOfPart);
            X2Lab.Text = X2.ToString(myStaticVar.MyFormat);
            Y2Lab.Text = Y2.ToString(myStaticVar.MyFormat);
            HeightLab.Text = thick.ToString(myStaticVar.MyFormat);

            PartNumLab.Text = numOfPart.ToString();
        }

        /// <summary>
        /// Resets dgv1 to the primary tool alone. It is called at load and after a routine is
        /// deleted.
        /// </summary>
        private void ShowOnlyPrimTlData()
        {
            int colIdx;
            string errMsg;
            // These tool types get a one-row grid with no routine. The same "3_2_1" picture ID and
            // "Indexable Chamfer Mill" name are also tested in the ZR lock check and in the
            // DeepUrZr editor.
            if ( primTool.TlName == "Chamfer Drill" ||  primTool.TlName == "Indexable Chamfer Mill" ||  primTool.TlPicID == "3_2_1")
            {
                dgv1.RowCount = 1;
                CrtRoutNameLab.Text = "No Routine!";
                AddRowDataAndChkSmtDataOk( primTool, 0, PrimSecondaryTool.Primary);
                colIdx = dgv1.Columns[SmtDataOk.Name].Index;
                // Runs the readiness check again to get its error text, which then goes into
                // MsgLab.
                if (primTool.CheckSmartTlDataReady(out errMsg))
                    dgv1[colIdx, 0].Value = 1;
                else
                {
                    MsgLab.Text = errMsg;
                    dgv1[colIdx, 0].Value = 0;
                }
            }
            else
            {
                // Row 0 holds the primary tool, and row 1 becomes the "Add a tool" row that opens
                // tool selection when clicked.
                dgv1.RowCount = 2;
                AddRowDataAndChkSmtDataOk( primTool, 0, PrimSecondaryTool.Primary);
                if (primTool.CheckSmartTlDataReady(out errMsg))
                    dgv1[SmtDataOk.Name, 0].Value = 1;
                else
                {
                    MsgLab.Text = errMsg;
                }
           
               {                    
                    // Blanks the last row and labels it "Add a tool".
                    SetLastRowData();
                }
            }
        }

        /// <summary>
        /// Does nothing when the file does not exist. WKListFileContent then stays empty and
        /// OriWKListDgv keeps no data rows.
        /// </summary>
        private void ReCallWorkListData()
        {

            if (File.Exists(wkListPath))
            {
                WKListFileContent = myFunctionModel.GetFileContent(wkListPath);
                // A shared parser from another form fills OriWKListDgv and reports problems in
                // MsgLab.
                BinTlExecutionFrm.ParsePartsWkListFileContent(WKListFileContent, OriWKListDgv, MsgLab);
                SetOriPartData();
                UpdateSavePic();
            }
        }


        /// <summary>
        /// Copies columns 1 to 6 (item, X, Y, ZW, UW, activated) of each row into SmtRowData. The
        /// loop stops one short of RowCount because OriWKListDgv leaves AllowUserToAddRows on, so
        /// its last row is the grid's blank new row.
        /// </summary>
        private void SetOriWkRowDataList()
        {
            for (int rowNo = 0; rowNo < OriWKListDgv.RowCount - 1; rowNo++)
            {
                SmtRowData rowData = new SmtRowData();
                // A null cell throws here, and the exception reaches RoutineFrm_Load's handler.
                rowData.Item = OriWKListDgv[1, rowNo].Value.ToString();
                rowData.x = OriWKListDgv[2, rowNo].Value.ToString();
                rowData.y = OriWKListDgv[3, rowNo].Value.ToString();
                rowData.z = OriWKListDgv[4, rowNo].Value.ToString();
                rowData.z_uw = OriWKListDgv[5, rowNo].Value.ToString();
                rowData.Activated = myConvertor.ToBool(OriWKListDgv[6, rowNo].Value);
                oriWkRowDataList.Add(rowData);
            }            
        }


        /// <summary>
        /// Rebuilds ActWkListDgv from scratch. A list with one row is shown whatever its Activated
        /// value; longer lists show only activated rows. For example, three rows flagged true,
        /// false, true give two rows.
        /// </summary>
        private void ShowActiveWkList(List<SmtRowData> sourceDataList)
        {
            ActWkListDgv.RowCount = 0;
            if (sourceDataList.Count == 1)
            {
                ActWkListDgv.RowCount += 1;
                int indx = ActWkListDgv.RowCount-1;
                ActWkListDgv[0, indx].Value = sourceDataList[0].Item;
                ActWkListDgv[1, indx].Value = sourceDataList[0].x;
                ActWkListDgv[2, indx].Value = sourceDataList[0].y;
                ActWkListDgv[3, indx].Value = sourceDataList[0].z;
                ActWkListDgv[4, indx].Value = sourceDataList[0].z_uw;
            }
            else
            {
                for (int i = 0; i < sourceDataList.Count; i++)
                {
                    if (myConvertor.ToBool(sourceDataList[i].Activated))
                    {
                        ActWkListDgv.RowCount += 1;
                        int j = ActWkListDgv.RowCount - 1;
                        ActWkListDgv[0, j].Value = sourceDataList[i].Item;
                        ActWkListDgv[1, j].Value = sourceDataList[i].x;
                        ActWkListDgv[2, j].Value = sourceDataList[i].y;
                        ActWkListDgv[3, j].Value = sourceDataList[i].z;
                        ActWkListDgv[4, j].Value = sourceDataList[i].z_uw;
                    }
                }
            }
            
        }

        /// <summary>
        /// Resets the material baseline to the current selection, so a material change no longer
        /// counts as unsaved.
        /// </summary>
        private void SetOriPartData()
        {
            oriMaterial = myStaticVar.SelMaterialStr;
        }

        /// <summary>
        /// Shows the chosen machine type plus the machine number, then loads the fixture data and
        /// the Zs value.
        /// </summary>
        private void SetMachNoFixture()
        {
            MachNoLab.Text = myStaticVar.MachTlTypeChosen + machine.MachNo;
            GetMachFixtureCmdCount();
        }

        /// <summary>
        /// Refreshes WCSList and the active fixture count shown in FixtureLab. An empty FixtureLab
        /// later blocks code generation.
        /// </summary>
        private void GetMachFixtureCmdCount()
        {
            MachFixtureData machFixture = new MachFixtureData(machine);
            WCSList = machFixture.WCSList;
            machFixture.ShowActiveFixtureCount(FixtureLab);
            GetZsVal();
        }

        private void GetZsVal()
        { 
            // Reads the machine's Zs field by CNCID. Code generation and the confirmation dialog
            // receive it as ZsLab's text.
            decimal Zs = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "Zs", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));

            ZsLab.Text = Zs.ToString();
        }

        /// <summary>
        /// Blanks the last grid row so it acts as "Add a tool". With TlNum empty, the painters skip
        /// it and clicks on it go to tool selection. Sq 0m lets it sort with the numeric Sq values,
        /// and false conflict flags let the Primary-column click cast them safely.
        /// </summary>
        private void InitilizeTheLastRowdData()
        {
            int rowNo = dgv1.RowCount - 1;
            dgv1[PrimSndTl.Name, rowNo].Value = "";
            dgv1[PENGon.Name, rowNo].Value = null;
            dgv1[Feed.Name, rowNo].Value = "";
            dgv1[Speed.Name, rowNo].Value = "";
            dgv1[TlNum.Name, rowNo].Value = "";
            dgv1[TlActive.Name, rowNo].Value = "";
            dgv1[TlImg.Name, rowNo].Value = "Add a tool";
            dgv1[TlActionImg.Name, rowNo].Value = "";
            dgv1[Dia.Name, rowNo].Value = "";
            dgv1[Sq.Name, rowNo].Value = 0m;
            dgv1[SqImgName.Name, rowNo].Value = "";
            dgv1[UR.Name, rowNo].Value = "";
            dgv1[LinkLock.Name, rowNo].Value = "";
            dgv1[ZR.Name, rowNo].Value = "";
            dgv1[SmtDataOk.Name, rowNo].Value = 0;
            dgv1[StopConflict.Name, rowNo].Value = false;
            dgv1[WarnConflictF.Name, rowNo].Value = false;
            dgv1[warnmsg.Name, rowNo].Value = "";
        }

        /// <summary>
        /// Skips the reset when the grid already holds more than maxRow rows besides the last one.
        /// At RowCount 11, 10 &gt; 10 is false, so row 10 is still blanked; at RowCount 12 it is
        /// not.
        /// </summary>
        private void SetLastRowData()
        {
            if (dgv1.RowCount - 1 > maxRow)
            {
                return;
            }
            InitilizeTheLastRowdData();
        }

        /// <summary>
        /// Fills one grid row from a tool. ShowRowDataForSomeCols sets the display columns, then
        /// this adds feed and speed, the TW-prefixed or assigned tool number and the readiness
        /// flag. The TlNum prefix written here decides, everywhere else, which tool array the row
        /// is looked up in.
        /// </summary>
        private void AddRowDataAndChkSmtDataOk(Tool tool, int row, PrimSecondaryTool toolType)
        {
            ShowRowDataForSomeCols(tool, row, toolType);
            decimal feed;
            int speed; int colIdx;
            //get FeedSpeed            
            if (tool.TlHdAsmby == 2)
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.AsgndTlID, out feed, out speed);
            else
                SQLFunctions.ReadSpeedFeedFromDB("MachingData", tool.ToolID, out feed, out speed);

            // Feed and Speed are hidden columns. The FeedSpeed painter reads them to draw the "F…"
            // and "S…" lines.
            colIdx = dgv1.Columns[Feed.Name].Index;
            dgv1[colIdx, row].Value = feed;
            colIdx = dgv1.Columns[Speed.Name].Index;
            dgv1[colIdx, row].Value = speed;

            //show tool no.
            colIdx = dgv1.Columns[TlNum.Name].Index;
            // Common assemblies show their assigned ID, and other tools show "TW" plus their
            // number. Later lookups take the digits after "TW", or after the first character for
            // other IDs.
            if (tool.TlHdAsmby == 2)
                dgv1[colIdx, row].Value = tool.AsgndTlID;
            else
                dgv1[colIdx, row].Value = "TW" + tool.ToolNum;

            colIdx = dgv1.Columns[TlActionType.Name].Index;
            if (dgv1[colIdx, row].Value != null)
            {
                dgv1[colIdx, row].Value.ToString();
            }

            string err;
            // SmtDataOk is stored as 1 or 0. The TlImg painter compares its text with "1", and
            // CheckAnyToolDataMissing compares it with "0".
            if (tool.CheckSmartTlDataReady(out err))
            {
                dgv1[SmtDataOk.Name, row].Value = 1;
            }
            else
            {
                dgv1[SmtDataOk.Name, row].Value = 0;
            }
        }

        /// <summary>
        /// Fills the columns that both tool kinds share. New rows start active, with UR 0 and
        /// LinkLock ZW, and their ZR cell holds the text "ZW" rather than a number; the DeepUrZr
        /// click reads that text as zr 0.
        /// </summary>
        private void ShowRowDataForSomeCols(BasicTool tool, int row, PrimSecondaryTool toolType)
        {
            int colIdx = dgv1.Columns[PrimSndTl.Name].Index;
            // PrimSndTl stores a bool. The Primary painter shows one image for true and another
            // for false, and removal is refused for true rows.
            if (toolType == PrimSecondaryTool.Primary)
            {
                dgv1[colIdx, row].Value = true;
            }
            else
            {
                dgv1[colIdx, row].Value = false;
            }
            
            // active
            
            colIdx = dgv1.Columns[TlActive.Name].Index;
            dgv1[colIdx, row].Value = true;               
             
            // Tool img
            colIdx = dgv1.Columns[TlImg.Name].Index;
            dgv1[colIdx, row].Value = tool.Picture;

            //action 
            colIdx = dgv1.Columns[TlActionImg.Name].Index;
            string action;
            // The action image name comes back as the return value and the action type through the
            // out parameter; both go into hidden columns.
            dgv1[colIdx, row].Value = tool.GetActionImgName(out action);
            colIdx = dgv1.Columns[TlActionType.Name].Index;
            dgv1[colIdx, row].Value = action;

            // dia           
            colIdx = dgv1.Columns[Dia.Name].Index;
            dgv1[colIdx, row].Value = tool.Dia;

            // sq             
            colIdx = dgv1.Columns[Sq.Name].Index;
            // The Sq value is a group ID looked up from the tool's name and picture ID.
            dgv1[colIdx, row].Value = SQFrm.getSQgroupID(tool.TlName, tool.TlPicID);
             
            // sq img
            colIdx = dgv1.Columns[SqImgName.Name].Index;
            // Any non-empty Sq gives the plain Sq marker. ChkSQconflict later switches duplicates
            // to CrashSq.
            if (dgv1[Sq.Name, row].Value.ToString() != "")
            {                
                dgv1[colIdx, row].Value = SqEnum.Sq;                
            }
            else
            {
                dgv1[colIdx, row].Value = SqEnum.NoneSq;             
            }
 
            // ur 
            colIdx = dgv1.Columns[UR.Name].Index;
            dgv1[colIdx, row].Value = 0;

            // link lock
            colIdx = dgv1.Columns[LinkLock.Name].Index;
            dgv1[colIdx, row].Value = LinkLockEnum.ZW;

            // zr 
            colIdx = dgv1.Columns[ZR.Name].Index;
            dgv1[colIdx, row].Value = LinkLockEnum.ZW.ToString();
        }
        /// <summary>
        /// Fills a row for a common tool. The steps match AddRowDataAndChkSmtDataOk, except that
        /// feed and speed always come from the common-tool table and TlNum is the tool's own
        /// ToolID.
        /// </summary>
        private void AddCMTlRowDataChkSmtDataOK(CMTool tool, int row, PrimSecondaryTool toolType)
        {
            ShowRowDataForSomeCols(tool, row, toolType);
            decimal feed;
            int speed; int colIdx;
            //get FeedSpeed             
            SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.ToolID, out feed, out speed);

            colIdx = dgv1.Columns[Feed.Name].Index;
            dgv1[colIdx, row].Value = feed;
            colIdx = dgv1.Columns[Speed.Name].Index;
            dgv1[colIdx, row].Value = speed;

            //show tool no.
            colIdx = dgv1.Columns[TlNum.Name].Index;
         
            dgv1[colIdx, row].Value = tool.ToolID;

            colIdx = dgv1.Columns[TlActionType.Name].Index;
          
            string err;
            if (tool.CheckSmartTlDataReady(out err))
            {
                dgv1[SmtDataOk.Name, row].Value = 1;
            }
            else
            {
                dgv1[SmtDataOk.Name, row].Value = 0;
            }
        }
        /// <summary>
        /// Chooses the image drawn in the DeepUrZr cell for the link/lock state. Any other value,
        /// including Separated, gives null, and the painter then returns before drawing.
        /// </summary>
        private Image GetLinkLockImage(LinkLockEnum le)
        {
            switch (le)
            {
                case LinkLockEnum.Locked:
                    return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\TLOK-Stk.png");
                case LinkLockEnum.Linked:
                    return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\TLK-Stk.png");
                case LinkLockEnum.ZW:
                    return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\TULK-Stk.png"); 
            }
            return null;
        }

        /// <summary>
        /// Chooses the image drawn between the Dia and Sq text in the DiaSq cell.
        /// </summary>
        private Image GetSqImage(SqEnum se)
        {
            switch (se)
            {
                case SqEnum.Sq:
                    return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SQ-Stk.png");
                case SqEnum.NoneSq:
                    return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SQn#-Stk.png");
                case SqEnum.CrashSq:
                    return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SQng-Stk.png");            
            }
            return null;
        }
        /// <summary>
        /// Sets the form background and the background of DftStkPanel. A failure goes to MsgLab
        /// instead of ending the caller.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-GRMz.jpg");
                DftStkPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-GMRzDefault.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Maps a click to screen areas, testing RectArray entries 1 to 3 first and then the two
        /// myRectArray areas; the first match wins. Both leave-page areas ask to save when
        /// dataChangedF is set.
        /// </summary>
        private void RoutineFrm_Click(object sender, EventArgs e)
        {
            try
            {

                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                #region myRect
                // Opens the default sticker panel, which CloseDftStkLab hides again.
                if (RectArray[1].IsInside(cursorX, cursorY))
                {
                     DftStkPanel.Visible = true;
                   
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    //Go to CNC display page  
                    if (dataChangedF)
                    {

                        // Yes saves and then leaves, No leaves without saving, and Cancel stays on
                        // the page.
                        string msg = "Would you like to save changes?";
                        string cap = "Confirm to save data";
                        MessageBoxButtons mb = MessageBoxButtons.YesNoCancel;
                        DialogResult dr = MessageBox.Show(msg, cap, mb, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // This branch saves only the work-list file, not the routine file.
                            SaveWKListData();
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // Reached on Yes, on No, and when nothing changed.
                    ExitFn();

                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    //Return to menu or sub-menu
                    if (dataChangedF)
                    {
                        string msg = "Would you like to save changes?";
                        string cap = "Confirm to save data";
                        MessageBoxButtons mb = MessageBoxButtons.YesNoCancel;
                        DialogResult dr = MessageBox.Show(msg, cap, mb, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // The work list is written before the routine file.
                            SaveWKListData();
                            SaveRoutFileData();
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // Returns to the calling menu once the save question is settled.
                    ReturnFn();

                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    SelectMaterialFn();
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))
                {
                    GoToEditPartDim();
                }
            

                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Fills the part dialog from the label texts, not from the fields. Saved values go back
        /// into the labels, and their TextChanged handlers update X2, Y2, thick and numOfPart.
        /// </summary>
        private void GoToEditPartDim()
        {
            SmtWKpieceInputPad smtWKpieceFm = new SmtWKpieceInputPad(machine);
            smtWKpieceFm.PartDimX = myConvertor.ToDecimal(X2Lab.Text);
            smtWKpieceFm.PartDimY = myConvertor.ToDecimal(Y2Lab.Text);
            smtWKpieceFm.PartDimZ = myConvertor.ToDecimal(HeightLab.Text);
            smtWKpieceFm.PartCount = myConvertor.ToInt16(PartNumLab.Text);

            smtWKpieceFm.ShowDialog(this);
            if (smtWKpieceFm.SaveDataFlag)
            {
                X2Lab.Text = smtWKpieceFm.PartDimX.ToString(myStaticVar.MyFormat);
                Y2Lab.Text = smtWKpieceFm.PartDimY.ToString(myStaticVar.MyFormat);
                HeightLab.Text = smtWKpieceFm.PartDimZ.ToString(myStaticVar.MyFormat);
                PartNumLab.Text = smtWKpieceFm.PartCount.ToString();
            }
                     

            // Fixture data is re-read whether or not the dialog saved.
            GetMachFixtureCmdCount();
        }

        /// <summary>
        /// Writes newWkRowDataList to the work-list file. It then moves both the work-list and
        /// material baselines to the current state, so UpdateSavePic stops reporting a change for
        /// them.
        /// </summary>
        private void SaveWKListData()
        {
            WKListFileContent = GenWKListDataFileContent();
            myFunctionModel.SaveFiles(wkListPath, WKListFileContent);
            oriWKListFileContent = WKListFileContent;
            SetOriPartData();
            UpdateSavePic();
        }
        /// <summary>
        /// Uses the same areas as the click handler, plus RectArray[0], so the hover cursor and the
        /// double-click check agree with each other.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY))
            
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the hand cursor over clickable areas and the arrow cursor elsewhere.
        /// </summary>
        private void RoutineFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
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
        /// Draws every visible data column itself, and in each branch paints the cell's base first
        /// and then sets Handled. After a branch it re-runs the Sq conflict, missing-data and
        /// status-image checks, so SaveGoLab follows every repaint. Branches that return early
        /// (conflict images, a missing Sq or link image) skip those checks.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Row -1 is the hidden column header, which keeps its default drawing.
                if (e.RowIndex < 0) return;

                // Every painted row is forced back to 65 pixels, the same height as the row
                // template.
                int colIdx = e.ColumnIndex, rowIdx = e.RowIndex;
                //default cell height
                dgv1.Rows[rowIdx].Height = 65;

                Brush gridBrush = new SolidBrush(this.dgv1.GridColor);
                Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor);
                Pen gridLinePen = new Pen(gridBrush);
                Image src;
                // The tool picture is inset by 2 pixels on each side.
                int clOffset = 2;
                // Conflict images take priority: StopConflict first, then WarnConflictF, then the
                // primary or secondary marker. Rows with an empty value, such as "Add a tool",
                // keep default drawing.
                if (e.ColumnIndex == dgv1.Columns[PrimSndTl.Name].Index) //Primary
                {
                    if (dgv1[colIdx, rowIdx].Value != null && dgv1[colIdx, rowIdx].Value.ToString() != "")
                    {
                        if (myConvertor.ToBool(dgv1[StopConflict.Name, e.RowIndex].Value))
                        {
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Act-Stk.jpg");
                            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                            // Centres the image. For example, a 64-pixel cell with a 40-pixel
                            // image starts drawing at X + 32 − 20 = X + 12.
                            e.Graphics.DrawImage(src, e.CellBounds.X + (e.CellBounds.Width / 2) - (src.Width / 2), e.CellBounds.Y + (e.CellBounds.Height / 2) - (src.Height / 2), src.Width, src.Height);
                            e.Handled = true;
                            return;
                        }
                        else  if (myConvertor.ToBool(dgv1[WarnConflictF.Name, e.RowIndex].Value))
                        {
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Conflict-Stk.jpg");
                            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                            e.Graphics.DrawImage(src, e.CellBounds.X + (e.CellBounds.Width / 2) - (src.Width / 2), e.CellBounds.Y + (e.CellBounds.Height / 2) - (src.Height / 2), src.Width, src.Height);
                            e.Handled = true;
                            return;  
                        } 
                        else if (myConvertor.ToBool(dgv1[colIdx, rowIdx].Value))
                        {                     
                            // A primary row gets this image, and a secondary row gets the one
                            // below.
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTPrm-Stk.png");
                        }
                        else
                        {
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTdelT-Stk.png");
                        }

                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        e.Graphics.DrawImage(src, e.CellBounds.X + (e.CellBounds.Width / 2) - (src.Width / 2) , e.CellBounds.Y + (e.CellBounds.Height / 2) - (src.Height / 2), src.Width, src.Height);
                        e.Handled = true;
                    }
                }
                else if (e.ColumnIndex == dgv1.Columns[PENGon.Name].Index) //G173
                {

                    // Draws the G173 marker only for rows that have a tool number.
                    int tlNumIdx = dgv1.Columns[TlNum.Name].Index;
                    if (dgv1[tlNumIdx, rowIdx].Value != null && dgv1[tlNumIdx, rowIdx].Value.ToString() != "")
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        // A missing value is written back as false during painting, so later
                        // toggles and saves see a bool.
                        if (dgv1[colIdx, rowIdx].Value == null)
                            dgv1[colIdx, rowIdx].Value = false;

                        bool red = myConvertor.ToBool(dgv1[colIdx, rowIdx].Value);
                        if (red)
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\G173-Stk.png");
                        else
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\G-Stk.png");

                        e.Graphics.DrawImage(src, e.CellBounds.X + (e.CellBounds.Width / 2) - (src.Width / 2), e.CellBounds.Y + (e.CellBounds.Height / 2) - (src.Height / 2), src.Width, src.Height);
                        e.Handled = true;
                    }
                }
                else if (e.ColumnIndex == dgv1.Columns[FeedSpeed.Name].Index) //feedspeed
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    colIdx = dgv1.Columns[Feed.Name].Index;

                    string feed = "";
                    if (dgv1[colIdx, rowIdx].Value != null && dgv1[colIdx, rowIdx].Value.ToString() != "")
                        feed = "F" + dgv1[colIdx, rowIdx].Value.ToString();
                    colIdx = dgv1.Columns[Speed.Name].Index;

                    string speed = "";
                    if (dgv1[colIdx, rowIdx].Value != null&&dgv1[colIdx, rowIdx].Value.ToString() != "")
                        speed = "S" + dgv1[colIdx, rowIdx].Value.ToString();

                    if (feed != "" && speed != "")
                    {
                        SizeF fdSz = e.Graphics.MeasureString(feed, e.CellStyle.Font);
                        SizeF spdSz = e.Graphics.MeasureString(speed, e.CellStyle.Font);

                        int clHgt = (e.CellBounds.Height - (int)fdSz.Height - (int)spdSz.Height) / 2;
                        int spdPoint = clHgt + (int)fdSz.Height;
                        e.Graphics.DrawString(feed, e.CellStyle.Font,
                                    Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (fdSz.Width / 2),
                                    e.CellBounds.Y + clHgt, StringFormat.GenericDefault);

                        e.Graphics.DrawString(speed, e.CellStyle.Font,
                                    Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (spdSz.Width / 2),
                                    e.CellBounds.Y + spdPoint, StringFormat.GenericDefault);
                    }

                    // Marked handled even when nothing was drawn, so the "Add a tool" row shows an
                    // empty cell here.
                    e.Handled = true;                   
                }
                else if (e.ColumnIndex == dgv1.Columns[TlActive.Name].Index) //TlActive
                {
                    // Tool number text above the active or inactive image, with the spare height
                    // split into three equal gaps.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    
                    int colIdx1 = dgv1.Columns[TlNum.Name].Index;
                    
                    int colIdx2 = e.ColumnIndex;
                    if (dgv1[colIdx1, rowIdx].Value != null && dgv1[colIdx1, rowIdx].Value.ToString() != "" &&
                        dgv1[colIdx2, rowIdx].Value != null && dgv1[colIdx2, rowIdx].Value.ToString() != "")
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        
                        string tlNum = dgv1[colIdx1, rowIdx].Value.ToString();
                        SizeF toolNumSz = e.Graphics.MeasureString(tlNum, e.CellStyle.Font);
                        
                        bool ActBool = myConvertor.ToBool(dgv1[colIdx2, rowIdx].Value);
                        if (ActBool)
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTAv-Stk.png");
                        else
                            src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTnAv-Stk.png");

                        // For a 65-pixel cell, 13-pixel text and a 30-pixel image: the gap is (65
                        // − 13 − 30) / 3 = 7, and the image starts at 7 + 13 + 7 = 27.
                        int clHgt = (e.CellBounds.Height - (int)toolNumSz.Height - src.Height) / 3;
                        int imgPoint = clHgt + (int)toolNumSz.Height + clHgt;

                        //tool no
                        e.Graphics.DrawString(tlNum, e.CellStyle.Font,
                                    Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (toolNumSz.Width / 2),
                                    e.CellBounds.Y + clHgt, StringFormat.GenericDefault);

                        e.Graphics.DrawImage(src, e.CellBounds.X + (e.CellBounds.Width / 2) - (src.Width / 2), e.CellBounds.Y + imgPoint, src.Width, src.Height);
                        e.Handled = true;
                    }
                
                }
                else if (e.ColumnIndex == dgv1.Columns[TlImg.Name].Index) //tlimg
                {
                    // A tool whose smart data is ready fills the cell with its picture. Otherwise
                    // the picture takes the top 80% and a red status strip the bottom. Text
                    // without ".jpg", such as "Add a tool", is drawn centred.
                    int colSmtOk = dgv1.Columns[SmtDataOk.Name].Index;
                    if (dgv1[colSmtOk, rowIdx].Value != null && dgv1[colSmtOk, rowIdx].Value.ToString() == "1")
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        string txt = dgv1[e.ColumnIndex, rowIdx].Value.ToString();
                        if (txt.Contains(".jpg"))
                        {
                            if (rowIdx <= dgv1.RowCount - 1 && txt != "")
                            {
                                src = myGetImage.GetImage(myFunctionModel.GetTlImgPath(txt));
                                e.Graphics.DrawImage(src, e.CellBounds.X + clOffset, e.CellBounds.Y + clOffset, e.CellBounds.Width - (2 * clOffset), e.CellBounds.Height - (2 * clOffset));
                            }
                        }
                        else
                        {
                            SizeF toolNumSz = e.Graphics.MeasureString(txt, e.CellStyle.Font);
                            int clHgt = (e.CellBounds.Height - (int)toolNumSz.Height) / 2;

                            //tool no
                            e.Graphics.DrawString(txt, e.CellStyle.Font,
                                        Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (toolNumSz.Width / 2),
                                        e.CellBounds.Y + clHgt, StringFormat.GenericDefault);
                        }
                    }
                    else
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                        string txt = dgv1[e.ColumnIndex, rowIdx].Value.ToString();
                        if (txt.Contains(".jpg"))
                        {
                            if (rowIdx <= dgv1.RowCount - 1 && txt != "")
                            {
                                // For a 65-pixel cell: imgHgt = 65 − 6 = 59, picture 59 × 0.8 =
                                // 47, strip 12, and the strip starts 47 + 4 pixels down.
                                int imgHgt = e.CellBounds.Height - 3 * clOffset;
                                int imgHgt1 = (int)((float)imgHgt * 0.8);
                                int imgHgt2 = imgHgt - imgHgt1;
                                src = myGetImage.GetImage(myFunctionModel.GetTlImgPath(txt));
                                e.Graphics.DrawImage(src, e.CellBounds.X + clOffset, e.CellBounds.Y + clOffset, e.CellBounds.Width - (2 * clOffset), imgHgt1);
                                Image red = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTStatno-Stk.jpg");
                                e.Graphics.DrawImage(red, e.CellBounds.X + clOffset, e.CellBounds.Y + imgHgt1 + (2 * clOffset), e.CellBounds.Width - (2 * clOffset), imgHgt2);
                            }
                        }
                        else
                        {
                            SizeF toolNumSz = e.Graphics.MeasureString(txt, e.CellStyle.Font);
                            int clHgt = (e.CellBounds.Height - (int)toolNumSz.Height) / 2;

                            //tool no
                            e.Graphics.DrawString(txt, e.CellStyle.Font,
                                        Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (toolNumSz.Width / 2),
                                        e.CellBounds.Y + clHgt, StringFormat.GenericDefault);
                        }         
                    }
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dgv1.Columns[TlAction.Name].Index) //tlaction
                {
                    // Draws the action image named in TlActionImg. Rows without a name stay plain.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    colIdx = dgv1.Columns[TlActionImg.Name].Index;

                    if (dgv1[colIdx, rowIdx].Value != null && dgv1[colIdx, rowIdx].Value.ToString() != "")
                    {
                        src = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\" + dgv1[colIdx, rowIdx].Value.ToString());
                        e.Graphics.DrawImage(src, e.CellBounds.X + (e.CellBounds.Width / 2) - (src.Width / 2), e.CellBounds.Y + (e.CellBounds.Height / 2) - (src.Height / 2), src.Width, src.Height);
                    }
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dgv1.Columns[DiaSq.Name].Index) //dia
                {
                    // Stacks the diameter text, the Sq marker image and the Sq text, with four
                    // equal gaps. Without a marker it returns before Handled is set, and before
                    // the status checks.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    colIdx = dgv1.Columns[Dia.Name].Index;
                    string dia = "";
                    if (dgv1[colIdx, rowIdx].Value != null)
                    {
                        dia = dgv1[colIdx, rowIdx].Value.ToString();
                    }

                    Image imgSq = null;
                    colIdx = dgv1.Columns[SqImgName.Name].Index;
                    if (dgv1[colIdx, rowIdx].Value != null && dgv1[colIdx, rowIdx].Value.ToString() != "")
                    {
                        SqEnum se = (SqEnum)dgv1[colIdx, rowIdx].Value;
                        imgSq = GetSqImage(se);
                    }

                    colIdx = dgv1.Columns[Sq.Name].Index;
                    string sq = "";
                    if (dgv1[colIdx, rowIdx].Value != null)
                    {
                        sq = dgv1[colIdx, rowIdx].Value.ToString();
                    }

                    SizeF diaSz = e.Graphics.MeasureString(dia, e.CellStyle.Font);
                    SizeF sqSz = e.Graphics.MeasureString(sq, e.CellStyle.Font);
                    if (imgSq == null)
                        return;

                    // For a 65-pixel cell, 13-pixel texts and a 20-pixel image: gap = 19 / 4 = 4,
                    // the image at 21 and the Sq text at 45.
                    int clHgt1 = (e.CellBounds.Height - (int)diaSz.Height - (int)sqSz.Height - imgSq.Height) / 4;
                    int imgHgt = clHgt1 + (int)diaSz.Height + clHgt1;
                    int yPoint = imgHgt + imgSq.Height + clHgt1;

                    e.Graphics.DrawString(dia, e.CellStyle.Font,
                                Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (diaSz.Width / 2),
                                e.CellBounds.Y + clHgt1, StringFormat.GenericDefault);

                    e.Graphics.DrawImage(imgSq, e.CellBounds.X + (e.CellBounds.Width / 2) - (imgSq.Width / 2), e.CellBounds.Y + imgHgt, imgSq.Width, imgSq.Height);

                    e.Graphics.DrawString(sq, e.CellStyle.Font,
                                Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (sqSz.Width / 2),
                                e.CellBounds.Y + yPoint, StringFormat.GenericDefault);
                       
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dgv1.Columns[DeepUrZr.Name].Index) //deepUrZr
                {
                    // Stacks "UR: <value>", the link/lock image, and then "ZRd: <value>" when
                    // Linked or "ZR: <value>" otherwise. Nothing is drawn unless both texts exist.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                                                        
                    Image imgZr = null;

                    colIdx = dgv1.Columns[UR.Name].Index;
                    string ur = "";
                    if (dgv1[colIdx, rowIdx].Value != null)
                    {      
                        ur = "UR: " + dgv1[colIdx, rowIdx].Value.ToString();
                    }
                    colIdx = dgv1.Columns[LinkLock.Name].Index;
                    string zrZrd = "";
                    if (dgv1[colIdx, rowIdx].Value != null && dgv1[colIdx, rowIdx].Value.ToString() != "")
                    {
                        // LinkLock cells hold enum values, so the cast works only on rows filled
                        // by the code; the "Add a tool" row's empty text is excluded by the test
                        // above.
                        LinkLockEnum le = (LinkLockEnum)dgv1[colIdx, rowIdx].Value;
                        imgZr = GetLinkLockImage(le);
                        if (le == LinkLockEnum.Linked)
                        {
                            colIdx = dgv1.Columns[ZRd.Name].Index;
                            if (dgv1[colIdx, rowIdx].Value != null)
                            {
                                zrZrd = "ZRd: " + dgv1[colIdx, rowIdx].Value.ToString();
                            }
                        }
                        else
                        {
                            colIdx = dgv1.Columns[ZR.Name].Index;
                            if (dgv1[colIdx, rowIdx].Value != null)
                            {
                                zrZrd = "ZR: " + dgv1[colIdx, rowIdx].Value.ToString();
                            }
                        }
                    }

                    if (ur != "" && zrZrd != "")
                    {
                        SizeF urSz = e.Graphics.MeasureString(ur, e.CellStyle.Font);
                        SizeF ZrZrqSz = e.Graphics.MeasureString(zrZrd, e.CellStyle.Font);
                        if (imgZr == null)
                            return;

                        int clHgt1 = (e.CellBounds.Height - (int)urSz.Height - (int)ZrZrqSz.Height - imgZr.Height) / 4;
                        int imgHgt = clHgt1 + (int)urSz.Height + clHgt1;
                        int yPoint = imgHgt + imgZr.Height + clHgt1;

                        e.Graphics.DrawString(ur, e.CellStyle.Font,
                                    Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (urSz.Width / 2),
                                    e.CellBounds.Y + clHgt1, StringFormat.GenericDefault);

                        e.Graphics.DrawImage(imgZr, e.CellBounds.X + (e.CellBounds.Width / 2) - (imgZr.Width / 2), e.CellBounds.Y + imgHgt, imgZr.Width, imgZr.Height);

                        e.Graphics.DrawString(zrZrd, e.CellStyle.Font,
                                    Brushes.Black, e.CellBounds.X + (e.CellBounds.Width / 2) - (ZrZrqSz.Width / 2),
                                    e.CellBounds.Y + yPoint, StringFormat.GenericDefault);
                    
                    }                  

                    e.Handled = true;
                }

                // Rerun on every painted cell, so the flags and SaveGoLab image reflect the grid
                // after any change that causes a repaint.
                ChkSQconflict();
                ChkSQconflictFlag();
                CheckAnyToolDataMissing();

                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Sets dataMissingF when any row with a tool number has SmtDataOk "0". The "Add a tool"
        /// row has an empty TlNum and is never counted. The scan stops at the first hit.
        /// </summary>
        private void CheckAnyToolDataMissing()
        {
            dataMissingF = false;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
               int indx = dgv1.Columns[SmtDataOk.Name].Index;
               int indx2 = dgv1.Columns[TlNum.Name].Index;
               if (dgv1[indx, i].Value!=null && dgv1[indx2, i].Value != null && dgv1[indx2, i].Value.ToString()!="" && dgv1[indx,i].Value.ToString() == "0")
               {
                   dataMissingF = true;
                   break;
               }
            }
        }

        private void CloseDftStkLab_Click(object sender, EventArgs e)
        {
             DftStkPanel.Visible = false;
        }

        /// <summary>
        /// Opens the work-list editor on the original rows and takes back its result into
        /// newWkRowDataList. It then regenerates the file text, so UpdateSavePic flags a change if
        /// the text differs from the baseline. Nothing is saved here.
        /// </summary>
        private void ActWkListDgv_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                KeyBoardClose();

                string wkListFilePath;
                if (IsCMTlAssmb)
                    wkListFilePath = "C:\\SAM\\Routines\\Work List Data\\" + primTool.AsgndTlID + ".txt";
                else
                    wkListFilePath = "C:\\SAM\\Routines\\Work List Data\\" + primTool.ToolID + ".txt";

                // The path is rebuilt with the same rule as wkListPath, and the part width, depth
                // and count go to the editor.
                WkListEditorFrm wkListFm = new WkListEditorFrm(wkListFilePath, X2, Y2, numOfPart);
                wkListFm.WorkDataList = oriWkRowDataList;
                wkListFm.ShowDialog(this);
                // Read before Dispose, since the editor's list is what becomes the new work list.
                SetNewWkListData(wkListFm.WorkDataList);
                wkListFm.Dispose();
                ShowActiveWkList(newWkRowDataList);
                WKListFileContent = GenWKListDataFileContent();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Replaces the contents of newWkRowDataList with the entries of data. Passing
        /// newWkRowDataList itself would leave it empty, because it is cleared before data is read.
        /// </summary>
        private void SetNewWkListData(List<SmtRowData> data)
        {
            newWkRowDataList.Clear();
            foreach (SmtRowData itm in data)
            {
                newWkRowDataList.Add(itm);
            }
        }

        /// <summary>
        /// Marks every pair of rows with the same Sq value as CrashSq. The first pass resets each
        /// row that has both Sq and SqImgName to plain Sq, so an old crash mark disappears once its
        /// duplicate is gone. Rows with Sq 1, 2, 2 leave rows 2 and 3 marked.
        /// </summary>
        private void ChkSQconflict()
        {
            int colSq = dgv1.Columns[Sq.Name].Index; int colImg = dgv1.Columns[SqImgName.Name].Index;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
               if (dgv1[colImg, i].Value != null && dgv1[colSq, i].Value != null && dgv1[colSq, i].Value.ToString() != "" && dgv1[colImg, i].Value.ToString() != "")
                   dgv1[colImg, i].Value = SqEnum.Sq;
            }

            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (dgv1[colImg, i].Value != null && dgv1[colSq, i].Value != null && dgv1[colSq, i].Value.ToString() != "" && dgv1[colImg, i].Value.ToString() != "")
                {
                    for (int j = i + 1; j < dgv1.RowCount; j++)
                    {
                        // Values are compared as decimals, so 2 and 2.0 count as the same.
                        if (dgv1[colImg, j].Value != null && dgv1[colSq, j].Value != null && dgv1[colSq, j].Value.ToString() != "" && dgv1[colImg, j].Value.ToString() != ""
                            && myConvertor.ToDecimal(dgv1[colSq, i].Value) == myConvertor.ToDecimal(dgv1[colSq, j].Value))
                        {
                            dgv1[colImg, i].Value = SqEnum.CrashSq;
                            dgv1[colImg, j].Value = SqEnum.CrashSq;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets sqConflictF if any row's marker reads CrashSq. Comparing text works whether the
        /// cell holds the enum or its name.
        /// </summary>
        private void ChkSQconflictFlag()
        {
            sqConflictF = false;
            int colImg = dgv1.Columns[SqImgName.Name].Index;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (dgv1[colImg, i].Value != null && dgv1[colImg, i].Value.ToString() == SqEnum.CrashSq.ToString())
                {
                    sqConflictF = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Passed to the row fillers to set the PrimSndTl flag of the row.
        /// </summary>
        enum PrimSecondaryTool
        {
            Primary,
            Secondary
        };

        private void GotoTlSettingPage(Tool tool)
        {
        }
        private void GotoCMTlSettingPage(CMTool tool)
        {
        }
        private void GotoSmtTlSetOrRoutineFrm(MyBaseForm form)
        {
            ShowDialogForm(form);
            if (!Exit)
            {
                MaterialLabel.Text = myStaticVar.SelMaterialStr;
            }
        }
        /// <summary>
        /// Routes a click by row and column. A row without a tool number goes to tool selection;
        /// otherwise each column opens its own editor or toggle. Branches that do not return then
        /// share the tail: sort, Sq check, repaint, regenerate the routine text and update the
        /// status image.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                KeyBoardClose();

                // Header clicks have row index -1 and are ignored.
                if (e.RowIndex < 0) return;
                int colIdx = e.ColumnIndex, rowIdx = e.RowIndex;

                if ((dgv1[TlNum.Name, rowIdx].Value == null || dgv1[TlNum.Name, rowIdx].Value.ToString()=="")  )
                {
                    // A one-row grid has no "Add a tool" row, and its tool can take no routine.
                    if (dgv1.RowCount == 1) return;
                    // Only the picture cell of an empty row opens tool selection. Other cells of
                    // that row just run the refresh steps below.
                    if (e.ColumnIndex == dgv1.Columns[TlImg.Name].Index)
                    {
                        // 11 rows means 10 tools plus the "Add a tool" row, the most the grid
                        // holds.
                        if (dgv1.RowCount >= 11)
                        {
                            MsgLab.Text = "The maximum tools are 10!";
                            return;
                        }

                        SmtRelTlTypeSelFrm smtTlTypeFm = new SmtRelTlTypeSelFrm(primTool.TlName);
                        smtTlTypeFm.ShowDialog(this);
                        // -1 means the type dialog closed without a choice.
                        if (smtTlTypeFm.TlTypeID == -1)
                        {
                            smtTlTypeFm.Dispose();
                            return;
                        }

                        string tlID;
                        if (IsCMTlAssmb)
                            tlID = primTool.AsgndTlID;
                        else
                            tlID = primTool.ToolID;

                        // The selection dialog needs the primary tool and the ID used for routine
                        // files, which differs for common assemblies.
                        SmtRelTlFrm smtTlFm = new SmtRelTlFrm(smtTlTypeFm.TlTypeID, primTool, tlID);
                        smtTlTypeFm.Dispose();

                        smtTlFm.ShowDialog(this);
                        List<string> ret = smtTlFm.GetSelTlList;
                        if (ret.Count == 0) return;

                        string msg;
                        // With 7 tools plus "Add a tool" (8 rows) and 5 picks: 8 − 1 + 5 = 12 >
                        // 10, so the user is warned. Continuing adds tools only until the limit.
                        if (dgv1.RowCount - 1 + ret.Count > maxRow)
                        {
                            msg = "The maximum total tools are " + maxRow + " in a routine! Would you like to continue?";
                            if (MessageBox.Show(msg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                                return;
                        }
                        //Add secondary rows in DataGridView object 
                        int k = rowIdx;
                        for (int i = 0; i < ret.Count; i++)
                        {
                            // Tracing RowCount 3 and a click on row 2: the grid grows to 4 rows
                            // and row 2 is filled, then k = 3; next it grows to 5 rows and row 3
                            // is filled, then k = 4. The spare last row becomes "Add a tool"
                            // again.
                            if (k >= maxRow) break;
                            if (dgv1.RowCount - 1 < maxRow)
                                dgv1.RowCount += 1;
                            string tlNum = ret[i];
                            // IDs with a "C" are common tools, indexed by the number after the C
                            // ("C3" → comTool[2]). Other IDs are plain numbers into the tool array
                            // ("7" → tool[6]).
                            if (tlNum.Contains("C"))
                            {
                                int tn = myConvertor.ToInt16(tlNum.Substring(1));
                                CMTool tool = TWformObject.Instance.comTool[tn - 1];
                                AddCMTlRowDataChkSmtDataOK(tool, k, PrimSecondaryTool.Secondary);
                            }
                            else
                            {
                                int tn = myConvertor.ToInt16(tlNum);
                                Tool tool = TWformObject.Instance.tool[tn - 1];
                                AddRowDataAndChkSmtDataOk(tool, k, PrimSecondaryTool.Secondary);
                            }
                            k = dgv1.RowCount - 1;
                        }
                       
                    }
                    // The add path runs these refresh steps here, and the shared tail at the end
                    // of the method then runs them again.
                    SetLastRowData();
                    SortBySqAscending();
                    ChkSQconflict();
                    dgv1.Refresh();
                    GenRoutFileContent();

                    UpdateSavePic();
                }              
                else if (e.ColumnIndex == dgv1.Columns[PENGon.Name].Index) //G173
                {
                    if (!G173MachOn)
                    {
                        if (TWformObject.Instance.user.UserType == "Master")
                        {
                            G173Frm g173Frm = new G173Frm(machine);
                            g173Frm.ShowDialog(this);
                            g173Frm.Dispose();
                            // Re-read after the dialog so that this click, and later ones, see the
                            // new setting.
                            G173MachOn = GetG173MachOnVal();
                            if (!G173MachOn)
                                return;
                        }
                        else
                        {
                            MsgLab.Text = "Please ask 'Master' to turn on G173 first for this machine from 'Machine Status' module!";
                            return;
                        }
                    }

                    // "TW12" selects tool[11]. Any other ID drops its first character and indexes
                    // the common-tool array.
                    string toolNo = dgv1[TlNum.Name, rowIdx].Value.ToString();
                    BasicTool tool;
                    if (toolNo.Contains("TW"))
                    {
                        int tn = myConvertor.ToInt16(toolNo.Substring(2));
                        tool = TWformObject.Instance.tool[tn - 1];
                    }
                    else
                    {
                        int tn = myConvertor.ToInt16(toolNo.Substring(1));
                        tool = TWformObject.Instance.comTool[tn - 1];
                    }

                    // These two tool names cannot use the G173 option, so the click only shows a
                    // message.
                    if (tool.TlName == "Indexable Chamfer Mill" || tool.TlName == "Tap")
                    {
                        MsgLab.Text = "Chamfer mill and Tap don't have \"G173\" features!";
                        return;
                    }
                    colIdx = e.ColumnIndex;
                    // Flips the stored bool. The PENGon painter draws the marker image from it,
                    // and GenRoutFileContent saves it.
                    if (myConvertor.ToBool(dgv1[colIdx, rowIdx].Value))
                        dgv1[colIdx, rowIdx].Value = false;
                    else
                        dgv1[colIdx, rowIdx].Value = true;
                }
                else if (e.ColumnIndex == dgv1.Columns[TlImg.Name].Index) //tlimg
                {
                    // Opens the settings page for the row's tool, then refreshes Sq (only when it
                    // is not yet positive), SmtDataOk and feed/speed unless Exit was set.
                    string toolNo = dgv1[TlNum.Name, rowIdx].Value.ToString();
                    
                    int tn = 0;
                    if (toolNo.Contains("TW"))
                    {
                        tn = myConvertor.ToInt16(toolNo.Substring(2));
                        Tool tool = TWformObject.Instance.tool[tn - 1];
                        GoToTlSettingFn(rowIdx, tool);
                    }
                    else
                    {
                        tn = myConvertor.ToInt16(toolNo.Substring(1));
                        CMTool tool = TWformObject.Instance.comTool[tn - 1];
                        // A primary row in the common-tool branch opens the settings page of
                        // primTool rather than of the common tool.
                        if (myConvertor.ToBool(dgv1[PrimSndTl.Name, e.RowIndex].Value))
                        {
                            GotoTlSettingPage(primTool);
                        }
                        else
                        {
                            GotoCMTlSettingPage(tool);
                        }

                        if (!Exit)
                        {
                            colIdx = dgv1.Columns[Sq.Name].Index;
                            // Keeps an Sq the user already chose, and fills in the group ID only
                            // when Sq is zero or below.
                            if (myConvertor.ToDecimal(dgv1[colIdx, rowIdx].Value) <= 0)
                                dgv1[colIdx, rowIdx].Value = SQFrm.getSQgroupID(tool.TlName, tool.TlPicID);
                    
                            // SmtDataOk
                            colIdx = dgv1.Columns[SmtDataOk.Name].Index;
                            string err;
                            if (tool.CheckSmartTlDataReady(out err))
                            {
                                dgv1[colIdx, rowIdx].Value = 1;
                            }
                            else
                            {
                                dgv1[colIdx, rowIdx].Value = 0;
                            }
                            setFeedSpeed(tool.ToolID, rowIdx);
                        }
                    }
                    SortBySqAscending();
                }
                else if (e.ColumnIndex == dgv1.Columns[TlAction.Name].Index) //tlaction
                {
                    string toolNo = dgv1[TlNum.Name, rowIdx].Value.ToString();
                    BasicTool tool;
                    if (toolNo.Contains("TW"))
                    {
                        int tn = myConvertor.ToInt16(toolNo.Substring(2));
                        tool = TWformObject.Instance.tool[tn - 1];                    
                    }
                    else
                    {
                        int tn = myConvertor.ToInt16(toolNo.Substring(1));
                        tool = TWformObject.Instance.comTool[tn - 1];
                    }

                    if (tool.TlName == "Drill" || tool.TlName == "Indexable Drill" || tool.TlName == "Chamfer Drill")
                    {
                        string action = "None";
                        if (dgv1[TlActionType.Name, rowIdx].Value != null)
                        {
                            action = dgv1[TlActionType.Name, rowIdx].Value.ToString();
                        }

                        // Opens the action list at a fixed offset from the form's screen position.
                        DrillActionSelFrm drillActionFm = new DrillActionSelFrm(Location.X + 398, Location.Y + 108, action);
                        drillActionFm.ShowDialog(this);
                        action = drillActionFm.Action;
                        drillActionFm.Dispose();

                        dgv1[TlActionType.Name, rowIdx].Value = action;
                        // CleanHole and NoChipBreakHole each have their own image; any other
                        // answer gets the third one.
                        if (action == "CleanHole")
                        {
                            dgv1[TlActionImg.Name, rowIdx].Value = "Dr-Cz-Stk.png";
                        }
                        else if (action == "NoChipBreakHole")
                        {
                            dgv1[TlActionImg.Name, rowIdx].Value = "Dr-Mz-Stk.png";
                        }
                        else
                        {
                            dgv1[TlActionImg.Name, rowIdx].Value = "Dr-Hz-Stk.png";
                        }

                        //Speed & Feed
                        setFeedSpeed(tool.ToolID, rowIdx);
                    }
                    else
                    {
                        MsgLab.Text = "No action choices are available!";
                    }

                    // The readiness flag is refreshed for every tool row clicked here, including
                    // tools that had no action choices.
                    bool chkSmtTlDatOk;
                    string errMsg;
                    if (toolNo.Contains("TW"))
                        chkSmtTlDatOk = ((Tool)tool).CheckSmartTlDataReady(out errMsg);
                    else
                        chkSmtTlDatOk = ((CMTool)tool).CheckSmartTlDataReady(out errMsg);

                    int colSmtOk = dgv1.Columns[SmtDataOk.Name].Index;
                    if (chkSmtTlDatOk)
                    {
                        dgv1[colSmtOk, rowIdx].Value = 1;
                    }
                    else
                    {
                        dgv1[colSmtOk, rowIdx].Value = 0;
                    }
                
                } 
                else if (e.ColumnIndex == dgv1.Columns[DiaSq.Name].Index) //dia
                {
                    // With one row, Sq ordering has no meaning, so editing it is refused.
                    if (dgv1.RowCount == 1)
                    {
                        MsgLab.Text = "Not allowed to change 'sq' value when there is only one tool!";
                        return;
                    }
                    
                    string toolNo = dgv1[TlNum.Name, rowIdx].Value.ToString();
                    BasicTool tool;
                    if (toolNo.Contains("TW"))
                    {
                        int tn = myConvertor.ToInt16(toolNo.Substring(2));
                        tool = TWformObject.Instance.tool[tn - 1];
                    }
                    else
                    {
                        int tn = myConvertor.ToInt16(toolNo.Substring(1));
                        tool = TWformObject.Instance.comTool[tn - 1];
                    }

                    SQFrm sqFm = new SQFrm(tool.TlName, tool.TlPicID);
                    sqFm.ShowDialog(this);
                    if (sqFm.Sq > 0)
                        dgv1[Sq.Name, e.RowIndex].Value = sqFm.Sq;
                    sqFm.Dispose();
                    SortBySqAscending();
                }
                else if (e.ColumnIndex == dgv1.Columns[TlActive.Name].Index) //TlActive
                {
                    if (dgv1.RowCount == 1)
                    {
                        MsgLab.Text = "This tool has to be activated!";
                        return;
                    }
                    colIdx = e.ColumnIndex;
                    if (myConvertor.ToBool(dgv1[colIdx, rowIdx].Value))
                        dgv1[colIdx, rowIdx].Value = false;
                    else
                        dgv1[colIdx, rowIdx].Value = true;
                }
                else if (e.ColumnIndex == dgv1.Columns[DeepUrZr.Name].Index) //deepUR/ZR
                {
                    bool prim = false;
                    int colIdx1 = dgv1.Columns[PrimSndTl.Name].Index;
                    if (dgv1[colIdx1, rowIdx].Value != null && myConvertor.ToBool(dgv1[colIdx1, rowIdx].Value))
                    {
                        prim = true;
                    }

                    bool isTw = true;
                    bool isIndexMill = false;

                    decimal Emax;

                    string tlNum = dgv1[TlNum.Name, rowIdx].Value.ToString();
                    if (tlNum.Contains("TW"))
                    {
                        int tn = myConvertor.ToInt16(tlNum.Substring(2));
                        Tool tool1 = TWformObject.Instance.tool[tn - 1];
                     
                        Emax = new EmaxHandler(tool1).GetEmax();
                        if (tool1.TlPicID == "3_2_1" ||  tool1.TlName == "Indexable Chamfer Mill")
                            isIndexMill = true;

                    }
                    else
                    {
                        int tn = myConvertor.ToInt16(tlNum.Substring(1));
                        CMTool tool1 = TWformObject.Instance.comTool[tn - 1];

                        Emax = new EmaxHandler(tool1).GetEmax();

                        if (tool1.TlPicID == "3_2_1" || tool1.TlName == "Indexable Chamfer Mill")
                            isIndexMill = true;
                        
                        if (tool1.TlName == "Drill" || tool1.TlName == "Indexable Drill")
                            isTw = false;
                    }

                    int colLinkLock = dgv1.Columns[LinkLock.Name].Index;
                    // The stored link/lock state, which the dialog starts from.
                    LinkLockEnum le = (LinkLockEnum)(dgv1[colLinkLock, rowIdx].Value);

                    decimal zr;
                    int colZr = dgv1.Columns[ZR.Name].Index;
                    // The text "ZW" in ZR means no fixed ZR, so the dialog gets 0. Any other value
                    // is parsed as a number.
                    if (dgv1[colZr, rowIdx].Value.ToString() == LinkLockEnum.ZW.ToString())
                    {
                        zr = 0;
                    }
                    else
                    {
                        zr = myConvertor.ToDecimal(dgv1[colZr, rowIdx].Value);
                    }
                    int colUr = dgv1.Columns[UR.Name].Index;
                    decimal ur = myConvertor.ToDecimal(dgv1[colUr, rowIdx].Value);
                    int colZrd = dgv1.Columns[ZRd.Name].Index;
                    decimal zrd = myConvertor.ToDecimal(dgv1[colZrd, rowIdx].Value);

                    ZrUrInputFrm zrUrFm = new ZrUrInputFrm(isIndexMill, prim, Emax, zr, ur, zrd, le, isTw);
                       
                    zrUrFm.ShowDialog(this);

                    // Writes back the dialog's state. ZW stores the text "ZW" in ZR, which the
                    // painter and the next edit recognise.
                    dgv1[colLinkLock, rowIdx].Value = zrUrFm.LockLinkZW;
                    if (zrUrFm.LockLinkZW == LinkLockEnum.ZW)
                    {
                        dgv1[colZr, rowIdx].Value = "ZW"; 
                    }
                    else
                    {
                        dgv1[colZr, rowIdx].Value = zrUrFm.Zr;
                    }
                    dgv1[colZrd, rowIdx].Value = zrUrFm.ZRd;
                    dgv1[colUr, rowIdx].Value = zrUrFm.Ur;
                    
                    zrUrFm.Dispose();
                }
                else if (e.ColumnIndex == dgv1.Columns[PrimSndTl.Name].Index) //Primary
                {
                    // Both flags must be present before the bool casts. Conflict flags are written
                    // by MultiTlGenGcode and by InitilizeTheLastRowdData.
                    if (dgv1[WarnConflictF.Name, e.RowIndex].Value != null && dgv1[StopConflict.Name, e.RowIndex].Value != null)
                        if ((bool)dgv1[WarnConflictF.Name, e.RowIndex].Value || (bool)dgv1[StopConflict.Name, e.RowIndex].Value)
                        {
                            MsgLab.Text = dgv1[warnmsg.Name, e.RowIndex].Value.ToString();
                            return;
                        }

                    if (dgv1.RowCount == 1)
                    {
                        MsgLab.Text = "Not allowed to removed the tool when there is only one tool!";
                        return;
                    }

                        if (dgv1[TlNum.Name, rowIdx].Value != null|| dgv1[TlNum.Name, rowIdx].Value.ToString() != "")
                    {
                        // The primary row cannot be removed, so the click ends without a prompt.
                        if (myConvertor.ToBool(dgv1[PrimSndTl.Name, rowIdx].Value))
                             return;
                        if (CaldeVo.Common.YesNoForm.Show() == DialogResult.Yes)
                        {
                            dgv1.Rows.RemoveAt(rowIdx);
                        }
                    }
                }

                // Shared tail for every branch that did not return: the grid is sorted and checked
                // again, and the routine text is regenerated so UpdateSavePic can compare it with
                // the file.
                SortBySqAscending();
                ChkSQconflict();
                dgv1.Refresh();
                GenRoutFileContent();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the settings page for a TW tool and, unless Exit was set, refreshes that row's Sq
        /// (only when not yet positive), readiness flag and feed/speed.
        /// </summary>
        private void GoToTlSettingFn(int row, Tool tool)
        {
            GotoTlSettingPage(tool);
            if (!Exit)
            {
                int colIdx = dgv1.Columns[Sq.Name].Index;
                if (myConvertor.ToDecimal(dgv1[colIdx, row].Value) <= 0)
                    dgv1[colIdx, row].Value = SQFrm.getSQgroupID(tool.TlName, tool.TlPicID);
                    
                // SmtDataOk
                colIdx = dgv1.Columns[SmtDataOk.Name].Index;
                string err;
                if (tool.CheckSmartTlDataReady(out err))
                {
                    dgv1[colIdx, row].Value = 1;
                }
                else
                {
                    dgv1[colIdx, row].Value = 0;
                }
                setFeedSpeed(tool.ToolID, row);
            }
        }

        private void EditBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                TextBoxEx txtBox = sender as TextBoxEx;
                txtBox.Text = "";               
                SetEditTxtBoxFn(txtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
               
        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);
            myFunctionModel.SetCursorToEnd(myTxtBox);
        }        

        /// <summary>
        /// Returns the text after the timestamp closing tag, trimmed, so two saves of the same
        /// routine at different times compare equal.
        /// "&lt;timestamp&gt;t&lt;\timestamp&gt;\r\n&lt;row&gt;…" becomes "&lt;row&gt;…". Text
        /// without both markers is returned unchanged.
        /// </summary>
        private string RContentExcludeTimeStamp(string content)
        {
            if (content.Contains(stampStart) && content.Contains(stampEnd))
            {
                int p1 = content.IndexOf(stampEnd);
                content = content.Substring(p1+stampEnd.Length).Trim();
            }
            return content;
        }

        /// <summary>
        /// Recomputes dataChangedF and picks SaveGoLab's image, with priority changed, then data
        /// missing or Sq conflict, then ready to generate. Routine texts count only when both sides
        /// are non-empty, so a routine never loaded or saved is not reported as changed.
        /// </summary>
        private void UpdateSavePic()
        {
            dataChangedF = false;
            
            string ori = RContentExcludeTimeStamp(oriRoutFileContent);
            string newf = RContentExcludeTimeStamp(newRoutFileContent);

            if (oriWKListFileContent != WKListFileContent || oriMaterial != myStaticVar.SelMaterialStr ||
                (ori != string.Empty && newf != string.Empty && ori != newf))
                dataChangedF = true;

            if (dataChangedF)
            {
                SaveGoLab.Image = imgDataChg;
            }
            else if (dataMissingF || sqConflictF)
            {
                SaveGoLab.Image = imgDataMissing;
            }
            else
            {
                SaveGoLab.Image = imgGenCode;
            }
         }

        /// <summary>
        /// Writes one line per entry of newWkRowDataList, for example
        /// "&lt;row&gt;Item=1,X=10,Y=5,Zw=2,Uw=0,Activated=True&lt;\row&gt;;". An empty list gives
        /// an empty string.
        /// </summary>
        private string GenWKListDataFileContent()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < newWkRowDataList.Count; i++)
            {
                sb.Append("<row>")
                    .Append("Item=").Append(newWkRowDataList[i].Item).Append(",")
                    .Append("X=").Append(newWkRowDataList[i].x).Append(",")
                    .Append("Y=").Append(newWkRowDataList[i].y).Append(",")
                    .Append("Zw=").Append(newWkRowDataList[i].z).Append(",")
                    .Append("Uw=").Append(newWkRowDataList[i].z_uw).Append(",")                   
                    .Append("Activated=").Append(newWkRowDataList[i].Activated)                 
                    .Append("<\\row>").AppendLine(";");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Serializes the tool rows into routine text, stored in newRoutFileContent. The first line
        /// holds the current time between the timestamp markers, then each row with a tool number
        /// follows as comma-separated key=value pairs. A grid of one row or none leaves the
        /// previous text in place.
        /// </summary>
        private void GenRoutFileContent()
        {
            int k = dgv1.RowCount;
            if (k <= 1) return;
            StringBuilder sb = new StringBuilder();
            // Written in the current culture's date format, and parsed back with ToDateTime in
            // ParseRoutineData.
            sb.Append(stampStart).Append(DateTime.Now.ToString()).AppendLine(stampEnd);
            for (int i = 0; i < k; i++)
            {
                if (dgv1[TlNum.Name, i].Value != null && dgv1[TlNum.Name, i].Value.ToString() != "")
                {
                    sb.Append("<row>");
                    // The keys written here are the ones ParseRowData switches on. Renaming one
                    // means changing both places.
                    sb.Append("ID=").Append(dgv1[TlNum.Name, i].Value.ToString()).Append(",");
                    sb.Append("Primary=").Append(dgv1[PrimSndTl.Name, i].Value).Append(",");
                    sb.Append("Active=").Append(dgv1[TlActive.Name, i].Value).Append(",");
                    sb.Append("Action=").Append(dgv1[TlActionType.Name, i].Value).Append(",");
                    sb.Append("ActionImg=").Append(dgv1[TlActionImg.Name, i].Value).Append(",");
                    sb.Append("SqImg=").Append(dgv1[SqImgName.Name, i].Value).Append(",");
                    sb.Append("Sq=").Append(dgv1[Sq.Name, i].Value).Append(",");
                    sb.Append("Ur=").Append(dgv1[UR.Name, i].Value).Append(",");
                    sb.Append("LinkLock=").Append(dgv1[LinkLock.Name, i].Value).Append(",");
                    sb.Append("Zr=").Append(dgv1[ZR.Name, i].Value).Append(",");
                    sb.Append("ZRd=").Append(dgv1[ZRd.Name, i].Value).Append(",");
                    sb.Append("PENGon=").Append(dgv1[PENGon.Name, i].Value).AppendLine("<\\row>");
                }
            }
            newRoutFileContent = sb.ToString();
        }

        /// <summary>
        /// Saves the current grid as routine file name inside folder path, creating the folder if
        /// needed. It refuses to save a single tool, and asks before overwriting an existing file.
        /// </summary>
        private void SaveTlRoutineFile(string path, string name)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // IsSingleTool also writes the refusal message to MsgLab.
            if (IsSingleTool())
                return;
            GenRoutFileContent();
            string file = path + name;

            if (File.Exists(file))
            {
                // Names have the form "<routine>_<tool ID>.txt", so the text before the last
                // underscore is the routine name: "R1_12.txt" gives "R1".
                string routineName = name.Substring(0, name.LastIndexOf("_"));
                WarnForm wf = new WarnForm("Would you like to overwrite the existing routine[" + routineName + "]?", "", "");
                wf.ShowDialog(this);
                if (wf.dialogResult == DialogResult.Yes)
                {
                    wf.Dispose();
                    myFunctionModel.SaveFiles(file, newRoutFileContent);
                    // The saved text becomes the baseline, which clears the routine part of
                    // dataChangedF.
                    oriRoutFileContent = newRoutFileContent;
                    FoundTlDelMvd = false;
                }
            }
            else
            {
                myFunctionModel.SaveFiles(file, newRoutFileContent);
                // A new file clears the deleted/moved flag as well.
                FoundTlDelMvd = false;
            }
            
        }

        /// <summary>
        /// Lists routines saved for this tool: files ending in "_&lt;ID&gt;.txt", shown with that
        /// suffix removed. A missing folder leaves the box empty.
        /// </summary>
        private void GetRoutineList(string path)
        {
            routineNameBox.Items.Clear();
            if (!Directory.Exists(path))
                return;
            string endStr ;
            if (IsCMTlAssmb)
                endStr = "_" + primTool.AsgndTlID + ".txt";
            else
                endStr = "_" + primTool.ToolID + ".txt"; 

            string matchStr = "*" + endStr;           
            string[] files;
            files = Directory.GetFiles(path, matchStr);
            string name;
            foreach (string item in files)
            {
                name = Path.GetFileName(item);
                name = name.Replace(endStr, "");
                routineNameBox.Items.Add(name);
            }
        }

        /// <summary>
        /// Loads the selected routine into the grid. The file text becomes both the baseline and
        /// the current text, so nothing shows as changed. Returns false, leaving the grid as the
        /// caller set it, when the file is missing.
        /// </summary>
        private bool GetSmtTlRoutineFileData()
        {
            string file;
            if (IsCMTlAssmb)
                file  =  "C:\\SAM\\Routines\\Common Tool\\" + routineNameBox.SelectedItem + "_" + primTool.AsgndTlID + ".txt";
            else
                file = "C:\\SAM\\Routines\\Master Tool\\" + routineNameBox.SelectedItem + "_" + primTool.ToolID + ".txt";

            if (File.Exists(file))
            {
                string content = myFunctionModel.GetFileContent(file);
                oriRoutFileContent = content;
                newRoutFileContent = oriRoutFileContent;
                ParseRoutineData(content);
                dgv1.Refresh();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses a routine file into dgv1. The timestamp is read first because ParseRowData
        /// compares tool deletion times with it; then each row is filled and the last row becomes
        /// "Add a tool".
        /// </summary>
        private void ParseRoutineData(string content)
        {
            TlLocationChgdList.Clear();
    
            if (content.Contains(stampStart) && content.Contains(stampEnd))
            {

                // For "<timestamp>T<\timestamp>": p1 = 0 and p2 = 12; the time starts at 0 + 11
                // and is 12 − 0 − 11 = 1 character long, giving "T".
                int p1 = content.IndexOf(stampStart);
                int p2 = content.IndexOf(stampEnd);
                string tmpStr = content.Substring(0, p2+ stampEnd.Length);
               

                string time = tmpStr.Substring(tmpStr.IndexOf(stampStart) + (stampStart.Length), p2 - p1 - stampStart.Length);
                oriRoutTimeStamp = myConvertor.ToDateTime(time);
                content = content.Substring(p2 + stampEnd.Length).Trim();
            }

            string[] rowStr = content.Split(splitLen, StringSplitOptions.RemoveEmptyEntries);
            // n rows give n + 1 grid rows, and from 10 rows on the grid stops at 11 rows. For
            // example, 3 rows give 4.
            if (rowStr.Length < maxRow)
                dgv1.RowCount = rowStr.Length + 1;
            else
                dgv1.RowCount = maxRow+1; 
        
            for (int i = 0; i < rowStr.Length; i++)
            {
                ParseRowData(rowStr[i], i);
            }
            SetLastRowData();

            // Lists every tool removed or moved after the save time. GenGcodeClick stays blocked
            // until the routine is saved again.
            if (TlLocationChgdList.Count > 0)
            {
                FoundTlDelMvd = true;
                StringBuilder sb = new StringBuilder();
                sb.Append("Please check the following tools that had been deleted or moved since last timestamp [" + oriRoutTimeStamp + "] the routine saved: ");
                for (int i = 0; i < TlLocationChgdList.Count; i++)
                {
                    if (i == TlLocationChgdList.Count - 1)
                    {
                        sb.Append(TlLocationChgdList[i]);
                    }
                    else
                    {
                        sb.Append(TlLocationChgdList[i]).Append(",");
                    }
                }
                MsgLab.Text = sb.ToString();
            }
            else
            {
                FoundTlDelMvd = false;
            }
        }

        /// <summary>
        /// Fills one grid row from a "key=value,key=value" string. The ID key picks the tool, which
        /// supplies picture, diameter, tool number and readiness after the loop. Unknown keys are
        /// ignored, and any text after a second '=' in a pair is dropped.
        /// </summary>
        private void ParseRowData(string content, int row)
        {
            string[] items = content.Split(',');
            BasicTool tool = null;
            foreach (string itm in items)
            {
                if (itm.Contains("="))
                {
                    string[] str = itm.Split('=');
                    string leftS, rightS;
                    if (str.Length > 1)
                    {
                        leftS = str[0];
                        rightS = str[1];
                    }
                    else
                    {
                        leftS = str[0];
                        rightS = "";
                    }

                    switch (leftS)
                    {
                        case "ID":
                            // IDs containing "C" are common tools and are checked before "TW". A
                            // DelTime later than the routine's timestamp marks the tool as deleted
                            // or moved.
                            if (rightS.Contains("C"))
                            {
                                int tn = myConvertor.ToInt16(rightS.Substring("C".Length));
                                tool = TWformObject.Instance.comTool[tn - 1];
                                DateTime dt = ((CMTool)tool).DelTime;
                                if (dt.CompareTo(oriRoutTimeStamp) > 0) 
                                    TlLocationChgdList.Add(rightS);
                            }
                            else if (rightS.Contains("TW"))
                            {
                                int tn = myConvertor.ToInt16(rightS.Substring("TW".Length));
                                tool = TWformObject.Instance.tool[tn - 1];
                                if (((Tool)tool).DelTime.CompareTo(oriRoutTimeStamp) > 0)
                                    TlLocationChgdList.Add(rightS);
                            }
                            
                            break;
                        case "Primary":
                            // Booleans are parsed from the saved text.
                            dgv1[PrimSndTl.Name, row].Value = myConvertor.ToBool(rightS);
                            break;
                        case "Active":
                            dgv1[TlActive.Name, row].Value = myConvertor.ToBool(rightS);
                            break;
                        case "Action":
                            dgv1[TlActionType.Name, row].Value = rightS;
                            break;
                        case "ActionImg":
                            dgv1[TlActionImg.Name, row].Value = rightS;
                            break;
                        case "SqImg":
                            // Only the three SqEnum names are recognised. Any other text leaves
                            // the cell as it was.
                            if (rightS == SqEnum.CrashSq.ToString())
                            {
                                dgv1[SqImgName.Name, row].Value = SqEnum.CrashSq;
                            }
                            else if (rightS == SqEnum.NoneSq.ToString())
                            {
                                dgv1[SqImgName.Name, row].Value = SqEnum.NoneSq;
                            }
                            else if (rightS == SqEnum.Sq.ToString())
                            {
                                dgv1[SqImgName.Name, row].Value = SqEnum.Sq;
                            }
                            break;
                        case "Sq":
                            dgv1[Sq.Name, row].Value = myConvertor.ToDecimal(rightS);
                            break;
                        case "Ur":
                            // Ur, Zr, ZRd and PENGon stay as text. Readers convert them with
                            // myConvertor, or compare ZR with "ZW".
                            dgv1[UR.Name, row].Value = rightS;
                            break;
                        case "LinkLock":
                            // Separated is not restored here, so a row saved with it keeps its
                            // earlier LinkLock value.
                            if (rightS == LinkLockEnum.Linked.ToString())
                            {
                                dgv1[LinkLock.Name, row].Value = LinkLockEnum.Linked;
                            }
                            else if (rightS == LinkLockEnum.Locked.ToString())
                            {
                                dgv1[LinkLock.Name, row].Value = LinkLockEnum.Locked;
                            }
                            else if (rightS == LinkLockEnum.ZW.ToString())
                            {
                                dgv1[LinkLock.Name, row].Value = LinkLockEnum.ZW;
                            }
                            break;
                        case "Zr":
                            dgv1[ZR.Name, row].Value = rightS;
                            break;
                        case "ZRd":
                            dgv1[ZRd.Name, row].Value = rightS;
                            break;
                        case "PENGon":
                            dgv1[PENGon.Name, row].Value = rightS;
                            break;
                        default:
                            break;
                    }
                }
            }
            // After the loop, tool is the one named by the ID key.
            dgv1[TlImg.Name, row].Value = tool.Picture;
            dgv1[Dia.Name, row].Value = tool.Dia;
            //get FeedSpeed 
            setFeedSpeed(tool.ToolID, row);

            // Common tools show their ID, which contains "C"; other tools show "TW" plus their
            // number, matching AddRowDataAndChkSmtDataOk.
            if (tool.ToolID.Contains("C"))
            {
                dgv1[TlNum.Name, row].Value = tool.ToolID;
            }
            else
            {
                dgv1[TlNum.Name, row].Value = "TW" + tool.ToolNum;
            }

            {
                string err;
                if (tool.ToolID.Contains("C"))
                {
                    if (((CMTool)tool).CheckSmartTlDataReady(out err))
                    {
                        dgv1[SmtDataOk.Name, row].Value = 1;
                    }
                    else
                    {
                        dgv1[SmtDataOk.Name, row].Value = 0;
                    }
                }
                else
                {
                    if (((Tool)tool).CheckSmartTlDataReady(out err))
                    {
                        dgv1[SmtDataOk.Name, row].Value = 1;
                    }
                    else
                    {
                        dgv1[SmtDataOk.Name, row].Value = 0;
                    }
                }                
            }
        }

        /// <summary>
        /// Fills a row's hidden Feed and Speed. Values come from the common-tool or standard table,
        /// chosen by whether the ID contains "C", and a CleanHole action takes its feed from
        /// DrillCleanFeed instead.
        /// </summary>
        private void setFeedSpeed(string toolID, int row)
        {
            decimal feed;

            int speed;
            //get FeedSpeed 
            if (toolID.Contains("C"))
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", toolID, out feed, out speed);
            else
                SQLFunctions.ReadSpeedFeedFromDB("MachingData", toolID, out feed, out speed);

         
            // Requires a non-null TlActionType cell. The row fillers and ParseRowData set it
            // before this is called.
            if (dgv1[TlActionType.Name, row].Value.ToString() == "CleanHole")
            {
                // feed 
                string cmd = SQLFunctions.CmdSelect("DrillCleanFeed", "ClFeed", "ToolID", toolID);
                string tmp = SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB).ToString();
                dgv1[Feed.Name, row].Value = myConvertor.ToDecimal(tmp);
            }
            else
            {
                dgv1[Feed.Name, row].Value = feed;
            }
            dgv1[Speed.Name, row].Value = speed;
         
        }

        private void ThickBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                thick = myConvertor.ToDecimal(HeightLab.Text);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void NumOfParBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                numOfPart = myConvertor.ToInt16(PartNumLab.Text);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void DistanceBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                X2 = myConvertor.ToDecimal(X2Lab.Text);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the material selector through the same path as a click inside the material area.
        /// </summary>
        private void MaterialLabel_Click(object sender, EventArgs e)
        {
            try
            {
                SelectMaterialFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Opens the material list just below the form's top-left corner. The selection comes back
        /// through myStaticVar, and setting the label raises MaterialLabel_TextChanged, which
        /// refreshes feed and speed.
        /// </summary>
        private void SelectMaterialFn()
        {
            CaldeVo.ToolStatus.MtrlSelFrm sel;
            Point p = this.Location;
            sel = new CaldeVo.ToolStatus.MtrlSelFrm(p.X + 4, this.Location.Y + 90);
            sel.ShowDialog(this);
            sel.Dispose();
            MaterialLabel.Text = myStaticVar.SelMaterialStr;
        }

        /// <summary>
        /// Re-reads feed, speed and readiness for a single row. Rows without a tool number are
        /// skipped, and "TW" IDs index the tool array while other IDs index the common-tool array.
        /// </summary>
        private void RefreshFdSpdFnByRow(int row)
        {
            if (dgv1[TlNum.Name, row].Value != null && dgv1[TlNum.Name, row].Value.ToString() != "")
            {
                string toolNo = dgv1[TlNum.Name, row].Value.ToString();

                int tn = 0;
                if (toolNo.Contains("TW"))
                {
                    tn = myConvertor.ToInt16(toolNo.Substring(2));
                    Tool tool = TWformObject.Instance.tool[tn - 1];                
                    setFeedSpeed(tool.ToolID, row);
                    int colIdx = dgv1.Columns[SmtDataOk.Name].Index;
                    string err;
                    if (tool.CheckSmartTlDataReady(out err))
                    {
                        dgv1[colIdx, row].Value = 1;
                    }
                    else
                    {
                        dgv1[colIdx, row].Value = 0;
                    }
                }
                else
                {
                    tn = myConvertor.ToInt16(toolNo.Substring(1));
                    CMTool tool = TWformObject.Instance.comTool[tn - 1];                
                    setFeedSpeed(tool.ToolID, row);
                    int colIdx = dgv1.Columns[SmtDataOk.Name].Index;
                    string err;
                    if (tool.CheckSmartTlDataReady(out err))
                    {
                        dgv1[colIdx, row].Value = 1;
                    }
                    else
                    {
                        dgv1[colIdx, row].Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Every row is passed on, and rows without a tool number, such as the placeholder, are
        /// skipped there.
        /// </summary>
        private void RefreshFdSpdFn()
        {
            if (dgv1.RowCount <= 0) return;
            if (dgv1.RowCount == 1)
            {
                RefreshFdSpdFnByRow(0);
            }
            else if (dgv1.RowCount > 1)
            {
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    RefreshFdSpdFnByRow(i);
                }
            }
            // The repaint re-runs the painting-time checks, so SaveGoLab reflects the new values.
            dgv1.Refresh();

        }
        /// <summary>
        /// A material change can change feed and speed, so every row is refreshed.
        /// </summary>
        private void MaterialLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshFdSpdFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Click positions are relative to the panel, so the panel's Y is added to give form
        /// coordinates for the keyboard logic. The Shift image is then shown or hidden to match
        /// kb.Shift.
        /// </summary>
        private void doubleBufferPanel1_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                cursorY = cursorY + doubleBufferPanel1.Location.Y;
                kb.KeyBdEditBaseClick(cursorX, cursorY);
                if (kb.Shift)
                {
                    ShiftPic.Visible = true;
                }
                else
                {
                    ShiftPic.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }



        /// <summary>
        /// One tool plus "Add a tool" is RowCount 2, so cnt is 1 and this returns true. It also
        /// writes the refusal into MsgLab.
        /// </summary>
        private bool IsSingleTool()
        {
            int cnt = dgv1.RowCount - 1;
            if (cnt <= 1)
            {
                MsgLab.Text = "A single tool cannot be saved as a routine!";
                return true;

            }
            return false;
        }
        /// <summary>
        /// Clears the name box and opens the on-screen keyboard bound to it. The single-tool check
        /// means a routine name can only be typed when there is something to save.
        /// </summary>
        private void CrtRoutineNameEx_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (IsSingleTool())
                    return;

                CrtRoutineNameEx.Text = string.Empty;
                doubleBufferPanel1.Visible = true;
                kb.myTxtBox = CrtRoutineNameEx;

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// Clears the message and closes the keyboard before the drop-down opens.
        /// </summary>
        private void routineNameBox_Click(object sender, EventArgs e)
        {
            MsgLab.Text = "";
            KeyBoardClose();
        }

        /// <summary>
        /// Saves under the routine selected in routineNameBox. With no selection nothing is
        /// written.
        /// </summary>
        private void SaveRoutFileData()
        {
            if (routineNameBox.Text == string.Empty)
                return;

            string fileName;
            if (IsCMTlAssmb)
            {
                fileName = routineNameBox.Text + "_" + primTool.AsgndTlID + ".txt";              
                SaveTlRoutineFile("C:\\SAM\\Routines\\Common Tool\\", fileName);
            }
            else
            {               
                fileName = routineNameBox.Text + "_" + primTool.ToolID + ".txt";
                SaveTlRoutineFile("C:\\SAM\\Routines\\Master Tool\\", fileName);
            }
        }
        /// <summary>
        /// Saves the routine under the typed name, reloads the routine list and selects the new
        /// entry. Selecting it raises routineNameBox_SelectedIndexChanged, which reloads the grid
        /// from that file. An empty name only closes the keyboard.
        /// </summary>
        private void SaveCloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (CrtRoutineNameEx.Text == string.Empty)
                {
                    KeyBoardClose();
                    return;
                }
                string fileName ;
                if (IsCMTlAssmb)
                {
                    fileName = CrtRoutineNameEx.Text + "_" + primTool.AsgndTlID + ".txt";
                    SaveTlRoutineFile("C:\\SAM\\Routines\\Common Tool\\", fileName);
                    GetRoutineList("C:\\SAM\\Routines\\Common Tool\\");
                }
                else
                {
                    fileName = CrtRoutineNameEx.Text + "_" + primTool.ToolID + ".txt";
                    SaveTlRoutineFile("C:\\SAM\\Routines\\Master Tool\\", fileName);
                    GetRoutineList("C:\\SAM\\Routines\\Master Tool\\");
                }
                // Builds each entry's file name again so the saved file can be found in the list
                // and selected.
                for (int i = 0; i < routineNameBox.Items.Count; i++)
                {
                    string name;
                    if (IsCMTlAssmb)
                        name = routineNameBox.Items[i].ToString() + "_" + primTool.AsgndTlID + ".txt";
                    else
                        name = routineNameBox.Items[i].ToString() + "_" + primTool.ToolID + ".txt";

                    if (name == fileName)
                    {
                        routineNameBox.SelectedItem = routineNameBox.Items[i];
                        break;
                    }
                }
                KeyBoardClose();
                CrtRoutineNameEx.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Closes the keyboard without saving.
        /// </summary>
        private void CloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                KeyBoardClose();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Turns Shift off in both the keyboard logic and the indicator image.
        /// </summary>
        private void ShiftPic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (ShiftPic.Visible)
                {
                    ShiftPic.Visible = false;
                    kb.Shift = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Cuts the grid to one row, then loads the chosen routine into it. If the file is missing,
        /// only that row remains.
        /// </summary>
        private void routineNameBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dgv1.RowCount = 1;
                GetSmtTlRoutineFileData();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Acts on the state UpdateSavePic last found. Unsaved changes are saved (and, if the last
        /// run found conflicts, generation runs again). Missing data or an Sq conflict does
        /// nothing. Otherwise the part settings are confirmed, and Yes starts generation.
        /// </summary>
        private void SaveGoLab_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
            try
            {
                if (dataChangedF)
                {
                    SaveWKListData();                   
                    SaveRoutFileData();
                    UpdateSavePic();
                    if (ConflictFound)
                    {
                        GenGcodeClick();
                    }
                }
                else if (dataMissingF || sqConflictF)
                {
                    return;
                }
                else //generate Gcode
                {
                    // Shows part size, height, Zs, fixture count and part count as they appear on
                    // screen, for a final check.
                    SmtMatConfFrm smtMatFm = new SmtMatConfFrm(X2Lab.Text, Y2Lab.Text, HeightLab.Text, ZsLab.Text, FixtureLab.Text, PartNumLab.Text);
                    smtMatFm.ShowDialog();
                    if (smtMatFm.result == DialogResult.Yes)
                    {
                        GenGcodeClick();
                    }
                }            
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// True when no row holds an active value. The "Add a tool" row has empty text and is
        /// skipped.
        /// </summary>
        private bool HasNoActiveTl()
        {
          int colAct = dgv1.Columns[TlActive.Name].Index;

          for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (dgv1[colAct, i].Value != null && dgv1[colAct, i].Value.ToString() != "" &&
                    myConvertor.ToBool(dgv1[colAct, i].Value))
                    return false;

            }
            return true;    
        }

        /// <summary>
        /// Blocks generation when the part width X2 is below the largest X in the active work list.
        /// With X2 100 and X values 40 and 120, it reports the problem and returns true. Negative X
        /// values never raise the maximum, which starts at 0.
        /// </summary>
        private bool CheckPartWidthLessThanXmax()
        {
            decimal x2 = 0;
            for (int rowNo = 0; rowNo < ActWkListDgv.RowCount; rowNo++)
            {
                decimal w = myConvertor.ToDecimal(ActWkListDgv[X.Name, rowNo].Value);
                if (w > x2)
                {
                    x2 = w;
                }
            }
            if (X2 < x2)
            {
                MsgLab.Text = "The part width [" + X2 + "] should be larger than " +
                    "the maximum X [" + x2 + "] of the work list data!";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the checks in a fixed order, each ending the run with a message. It then makes sure
        /// the machine is stopped and any job is handled, and finally chooses the single-tool or
        /// multi-tool path.
        /// </summary>
        private void GenGcodeClick()
        {
            if (HasNoActiveTl())
            {
                MsgLab.Text = "There is no active tool!";
                return;
            }

            if (FoundTlDelMvd)
            {
                MsgLab.Text = "Please check all tools that had been deleted or moved are updated, and save the routine first!";
                return;
            }
            if (thick <= 0)
            {
                MsgLab.Text = "Please input \"Material Height\"!";
                return;
            }

            if (X2 == 0)
            {
                MsgLab.Text = "Please input the part width value!";
                return;
            }

            if (FixtureLab.Text == "")
            {
                MsgLab.Text = "Please select \"Fixture Offsets Active\"!";
                return;
            }

            if (numOfPart <= 0)
            {
                MsgLab.Text = "Please input \"Number of parts\"!";
                return;
            }

            if (CheckPartWidthLessThanXmax())
            {
                return;
            }

            if (!machine.ChkFixtureReady())
            {
                MsgLab.Text = "Please set machine fixture!";
                return;
            }

            // Repeats the dialog until the machine's initial Z is no longer 0.
            while (machine.IniStartZ == 0)
            {
                MessageBox.Show("Please setup the initial starting point 'Z' value first!");
                IniStartZFrm inzFm = new IniStartZFrm(machine);
                inzFm.ShowDialog(this);
                inzFm.Dispose();
            }

            if (ActWkListDgv.RowCount <= 0)
            {
                MsgLab.Text = "Please input work list data first!";
                return;
            }


            // Rows for the chamfer-type tools must have ZR locked.
            if (!CheckChamferMillCenterDrillZRLocked())
            {
                MsgLab.Text = "Chamfer mill and Center drill tools " + 
                    " have to set ZR locked!";
                return;
            }

            #region turn off machine for safety reason
            // A running machine must be stopped through TurnOffMachFrm first. If it is still
            // running, generation stops.
            if (machine.RunOn)
            {
                TurnOffMachFrm tffm = new TurnOffMachFrm( machine);
                tffm.ShowDialog(this);
                tffm.Dispose();
                if (machine.RunOn)
                    return;

            }

            // When the machine has a job folder but no smart job, a job number asks whether to end
            // that job (No stops generation). Without a job number, the folder's files are cleaned
            // up.
            if (!machine.IsSmartJob() && machine.JobFolder != string.Empty)
            {
                if (machine.JobNo != string.Empty)
                {
                    if (JobControl.TlCrashWarnFrm.Show("SmartTlTerminateSAMJob", machine.JobFolder))
                    {
                        TerminateMach termAscJob = new TerminateMach( machine, MsgLab);
                        termAscJob.TerminCrrtJob();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    TerminateMach.CleanupMachJobFolderFile( machine);
                }
            }

            #endregion

            // One or two rows means a single tool, with or without the "Add a tool" row.
            if (dgv1.RowCount == 1 || dgv1.RowCount == 2)
            {
                OnlyOneToolGenGcode();
            }
            else if (ActWkListDgv.RowCount > 0 &&
                    myConvertor.ToDecimal(ActWkListDgv[X.Name,0].Value) == 0 && 
                    myConvertor.ToDecimal(ActWkListDgv[Y.Name, 0].Value) == 0 )
            {
                MsgLab.Text = "Please input work list data first!";          
                return;
            }
            else
            {
                MultiTlGenGcode();
            }
        }

        /// <summary>
        /// Returns false if any row holds an "Indexable Chamfer Mill" or a tool with picture ID
        /// "3_2_1" whose LinkLock is not Locked. Rows without a tool number are skipped.
        /// </summary>
        private bool CheckChamferMillCenterDrillZRLocked()
        {
            for (int rowNo = 0; rowNo < dgv1.RowCount; rowNo++)
            {
                if (dgv1[TlNum.Name, rowNo].Value == null || dgv1[TlNum.Name, rowNo].Value.ToString() == "")
                    continue;
                else
                {
                    string toolNo = dgv1[TlNum.Name, rowNo].Value.ToString();
                    BasicTool tool;
                    if (toolNo.Contains("TW"))
                    {
                        int intToolNo = myConvertor.ToInt16(toolNo.Substring(2));
                        tool = TWformObject.Instance.tool[intToolNo - 1];
                    }
                    else
                    {
                        int intToolNo = myConvertor.ToInt16(toolNo.Substring(1));
                        tool = TWformObject.Instance.comTool[intToolNo - 1];
                    }


                    if (tool.TlName == "Indexable Chamfer Mill" || tool.TlPicID == "3_2_1")
                    {
                        if (((LinkLockEnum)dgv1[LinkLock.Name, rowNo].Value) != LinkLockEnum.Locked)
                        {                           
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the send form with the generated code, pocket/tool pairs, machine and part height.
        /// </summary>
        private void GoToSmtSendForm(string gcode, List<PocketToolPair> PnTnList, Machine machine, string title)
        {
            SmartTlSendFrm smartTlSendFm = new SmartTlSendFrm(gcode, null, PnTnList, machine, myConvertor.ToDecimal(HeightLab.Text), title, false);
            ShowDialogForm(smartTlSendFm);
        }

        /// <summary>
        /// Builds the code for a routine with one tool. A blank single work-list row runs once with
        /// the machine's only fixture; otherwise each active work-list item becomes a point. In
        /// both cases Z depths are checked against Emax and holder length first.
        /// </summary>
        private void OnlyOneToolGenGcode()
        {        
            #region generate code of one tool

            Tool execuTool;
            // The tool row is row 0 unless a sort moved the placeholder there.
            int tlRow = (dgv1.RowCount > 1 && (dgv1[TlNum.Name, 0].Value == null || dgv1[TlNum.Name, 0].Value.ToString() == "")) ? 1 : 0;
            bool chkWarn = false;
            bool primWarnLenNoEnough = false;
            StringBuilder warnMsg = new StringBuilder();
            StringBuilder warnMsg2 = new StringBuilder();
            List<PocketToolPair> PnTnList = new List<PocketToolPair>();
            PocketToolPair Pn_Tn_pair = new PocketToolPair();
            // Started from an alias, the alias's pocket and tool number are used, and the alias
            // tool is the one checked for Emax and length.
            if (FromAliasTl)
            {
                Pn_Tn_pair.pn = Pn;
                Pn_Tn_pair.tn = AliasTn;
                execuTool = TWformObject.Instance.tool[AliasTn - 1];
            }
            else 
            {
                // The pocket number comes from the primary tool's use status.
                Pn_Tn_pair.pn = myConvertor.ToInt16(myFunctionModel.GetPnFromTlUseStatus(primTool.UseStatus));
                Pn_Tn_pair.tn = primTool.ToolNum;
                execuTool = primTool;
             }
            // Length of the tool out of its holder. CheckOutOfHdLen compares it with each depth.
            decimal outOfHdLen = (decimal)execuTool.CalLenOutOfHd(execuTool.Length);
         
            PnTnList.Add(Pn_Tn_pair);

            string toolID;
            // Assemblies 2 and 3 pass their assigned ID to the code generator.
            if (primTool.TlHdAsmby == 3 || primTool.TlHdAsmby == 2)
                toolID = primTool.AsgndTlID;
            else
                toolID = primTool.ToolID;


            List<SmtXYZuw> oneToolDataList = new List<SmtXYZuw>();
            StringBuilder content = new StringBuilder(); //single tool's Gcode content
          
            decimal toolEmax = new EmaxHandler(execuTool).GetEmax();

            // One work-list row with X and Y both empty means a single point, with no coordinates
            // from the list.
            if (ActWkListDgv.RowCount == 1 && ActWkListDgv[X.Name, 0].Value.ToString() == "" && ActWkListDgv[Y.Name, 0].Value.ToString() == "")
            {
                if (!machine.ChkFixtureAmountIsOne())
                {
                    MsgLab.Text = "The machine should have only one Fixture!";
                    return;
                }
                decimal z;
                // Locked takes the depth from ZR. Otherwise the ZW from the work list is used and
                // must not exceed the tool's Emax.
                if ((LinkLockEnum)dgv1[LinkLock.Name, tlRow].Value == LinkLockEnum.Locked) //lock zr
                {
                    z = myConvertor.ToDecimal(dgv1[ZR.Name, tlRow].Value);
                }
                else //zw
                {
                    z = myConvertor.ToDecimal(ActWkListDgv[ZW.Name, 0].Value);
                    if (z > toolEmax)
                    {
                        if (execuTool.ToolNum != primTool.ToolNum)
                        {
                            MsgLab.Text = "Warning: Zw [=" + z.ToString() + "] is larger than the actual executive tool TW" + execuTool.ToolNum + "'s Emax [=" + toolEmax + "]!";
                            return;
                        }
                        else
                        {
                            MsgLab.Text = "Warning: Zw [=" + z.ToString() + "] is larger than the TW" + execuTool.ToolNum + "'s Emax [=" + toolEmax + "]!";
                            return;
                        }                
                    }
                }
                // Depths and UR always go to the generator as negative values: UR "0.5" becomes
                // -0.5.
                decimal ur = -Math.Abs(myConvertor.ToDecimal(dgv1[UR.Name, tlRow].Value));
                SmtXYZuw xyZuw = new SmtXYZuw();
                xyZuw.item = ActWkListDgv[Item.Name, 0].Value.ToString();
                xyZuw.z = -Math.Abs(z);
                if ((ActWkListDgv[UW.Name, 0].Value != null && ActWkListDgv[UW.Name, 0].Value.ToString() != ""))
                    xyZuw.z_uw = -Math.Abs(myConvertor.ToDecimal(ActWkListDgv[UW.Name, 0].Value));

                oneToolDataList.Add(xyZuw);

                // Adds this item to the too-short lists and sets the flags passed by reference.
                CheckOutOfHdLen(execuTool, warnMsg, warnMsg2, outOfHdLen, xyZuw, ref chkWarn, ref primWarnLenNoEnough);

                // Too short for Z itself stops generation. The message joins the item lists built
                // by CheckOutOfHdLen and closes them, for example "Warning: TW5 is shorter than ZW
                // or ZR of the following items ( 1, 2);".
                if (chkWarn)
                {
                    if (primWarnLenNoEnough)
                    {
                        if (primTool.ToolNum != execuTool.ToolNum)
                        {
                            MsgLab.Text = "Warning: Actual executive tool TW" + execuTool.ToolNum + " is " + warnMsg.ToString() +
                              "); " + warnMsg2.ToString() + ");";
                        }
                        else
                        {
                            MsgLab.Text = "Warning: TW" + execuTool.ToolNum + " is " + warnMsg.ToString() +
                              "); " + warnMsg2.ToString() + ");";
                        }
                    }
                    else
                    {
                        if (primTool.ToolNum != execuTool.ToolNum)
                        {
                            MsgLab.Text = "Warning: Actual executive tool TW" + execuTool.ToolNum + " is " + warnMsg.ToString() + ");";
                        }
                        else
                        {
                            MsgLab.Text = "Warning: TW" + execuTool.ToolNum + " is " + warnMsg.ToString() + ");";
                        }
                    }                    
                    return;
                }
                // Too short only for Z plus UW is a warning the user may accept. No stops
                // generation.
                if (primWarnLenNoEnough)
                {
                    if (primTool.ToolNum != execuTool.ToolNum)
                    {
                        string msg = "TW" + primTool.ToolNum + ": " + "Actual executive tool TW" + execuTool.ToolNum + " is" + warnMsg2.ToString() + ");";                                        
                        WarnForm wn = new WarnForm(msg, "", "");
                        wn.ShowDialog();
                        if (wn.dialogResult == DialogResult.No)
                            return;
                    }
                    else
                    {
                        string msg = "TW" + execuTool.ToolNum + " is" + warnMsg2.ToString() + ");";
                        WarnForm wn = new WarnForm(msg, "", "");
                        wn.ShowDialog();
                        if (wn.dialogResult == DialogResult.No)
                            return;
                    }                                    
                }
               
                bool penGonCk = myConvertor.ToBool(dgv1[PENGon.Name, tlRow].Value);
                // The true argument, here and in the next two calls, selects the single-point
                // form; the loop branch below passes false.
                machine.GenSmtTlHeadCode(content, X2, Y2, thick, ZsLab.Text, WCSList, true);
                // Generates the cut for the single point, using the pocket number as text, the
                // negated UR, part count and width from the labels, and the row's feed, speed,
                // G173 flag and action.
                machine.GenCodeWithPn(content, primTool, toolID, "T", Pn_Tn_pair.pn.ToString(), "T", "", ur, oneToolDataList, thick,
                   myConvertor.ToInt16(PartNumLab.Text), myConvertor.ToDecimal(X2Lab.Text), WCSList, myConvertor.ToDecimal(dgv1[Feed.Name, tlRow].Value),
                   myConvertor.ToInt16(dgv1[Speed.Name, tlRow].Value), true, penGonCk, dgv1[TlActionType.Name, tlRow].Value.ToString(), 0, false);
                machine.GenSmtTlEndCodes(content, thick, WCSList, true);
                GoToSmtSendForm(content.ToString(), PnTnList, machine, primTool.GetTitleByTool());
            }
            else
            {
                // Builds one point per active work-list row, checking each one. Any check that
                // fails leaves no code produced.
                for (int rowNo = 0; rowNo < ActWkListDgv.RowCount; rowNo++)
                {
                    SmtXYZuw xyZuw = new SmtXYZuw();
                    xyZuw.item = ActWkListDgv[Item.Name, rowNo].Value.ToString();
                    // Coordinates are taken as absolute values, then signed by the machine's
                    // Hminus and Vminus flags: X -20 becomes -20 if Hminus is set and 20 if not.
                    decimal x = Math.Abs(myConvertor.ToDecimal(ActWkListDgv[X.Name, rowNo].Value));
                    decimal y = Math.Abs(myConvertor.ToDecimal(ActWkListDgv[Y.Name, rowNo].Value));
                    decimal z = Math.Abs(myConvertor.ToDecimal(ActWkListDgv[ZW.Name, rowNo].Value));
                    // The single tool's row lock state applies to every
                    // work-list item.
                    if ((LinkLockEnum)dgv1[LinkLock.Name, tlRow].Value == LinkLockEnum.Locked) //lock zr
                    {
                        z = Math.Abs(myConvertor.ToDecimal(dgv1[ZR.Name, tlRow].Value));
                    }
                    else //zw
                    {
                        // Any ZW above Emax ends the run and reports the offending value.
                        if (z > toolEmax)
                        {                            
                            if (primTool.ToolID != execuTool.ToolID)
                            {
                                MsgLab.Text = "Warning: Zw [=" + ActWkListDgv[ZW.Name, rowNo].Value.ToString() + "] is larger than the actual executive tool TW" + execuTool.ToolNum + "'s Emax [=" + toolEmax + "]!";
                                return;
                            }
                            else
                            {
                                MsgLab.Text = "Warning: Zw [=" + ActWkListDgv[ZW.Name, rowNo].Value.ToString() + "] is larger than the TW" + execuTool.ToolNum + "'s Emax [=" + toolEmax + "]!";
                                return;
                            }                
                        }

                    }

                    if (machine.Hminus)
                        xyZuw.x = -x;
                    else
                        xyZuw.x = x;

                    if (machine.Vminus)
                        xyZuw.y = -y;
                    else
                        xyZuw.y = y;

                    xyZuw.z = -z;
                    decimal ztmp = 0;
                    // UW is optional. A missing value leaves 0, and CheckOutOfHdLen then skips the
                    // Z+UW test.
                    if (ActWkListDgv[UW.Name, rowNo].Value != null && ActWkListDgv[UW.Name, rowNo].Value.ToString() != "")
                        ztmp = -Math.Abs(myConvertor.ToDecimal(ActWkListDgv[UW.Name, rowNo].Value));
                    xyZuw.z_uw = ztmp;
                    oneToolDataList.Add(xyZuw);

                    CheckOutOfHdLen(execuTool, warnMsg, warnMsg2, outOfHdLen, xyZuw, ref chkWarn, ref primWarnLenNoEnough);
                }
                
                // Any item too short for its depth stops the run, with every such item listed in
                // one message.
                if (chkWarn)
                {
                    if (primWarnLenNoEnough)
                    {
                        if (primTool.ToolID != execuTool.ToolID)
                        {
                            MsgLab.Text = "Warning: Actual executive tool TW" + execuTool.ToolNum + " is" + warnMsg.ToString() +
                              "); " + warnMsg2.ToString() + ");";
                        }
                        else
                        {
                            MsgLab.Text = "Warning: TW" + execuTool.ToolNum + " is" + warnMsg.ToString() +
                              "); " + warnMsg2.ToString() + ");";
                        }
                    }
                    else
                    {
                        if (primTool.ToolID != execuTool.ToolID)
                        {
                            MsgLab.Text = "Warning: Actual executive tool TW" + execuTool.ToolNum + " is" + warnMsg.ToString() + ");";
                        }
                        else
                        {
                            MsgLab.Text = "Warning: TW" + execuTool.ToolNum + " is" + warnMsg.ToString() + ");";
                        }

                    }                  
                    return;
                }

                // If some items are too short only for Z plus UW, the user may continue. Declining
                // leaves a one-line warning.
                if (primWarnLenNoEnough)
                {
                    if (primTool.ToolID != execuTool.ToolID)
                    {
                        string msg = "TW" + primTool.ToolNum + ": " + "Actual executive tool TW" + execuTool.ToolNum + " is" + warnMsg2.ToString() + ");";
                        WarnForm wn = new WarnForm(msg, "", "");
                        wn.ShowDialog();
                        if (wn.dialogResult == DialogResult.No)
                        {
                            if (primTool.ToolID != execuTool.ToolID)
                            {
                                MsgLab.Text = "Warning: Actual executive tool TW" + execuTool.ToolNum + " is" + warnMsg2.ToString().Replace("\r\n", "") + ");";
                            }
                            else
                            {
                                MsgLab.Text = "Warning: TW" + execuTool.ToolNum + " is" + warnMsg2.ToString().Replace("\r\n", "") + ");";
                            }
                            return;
                        }
                    }
                    else
                    {
                        string msg = "TW" + execuTool.ToolNum + " is" + warnMsg2.ToString() + ");";
                        WarnForm wn = new WarnForm(msg, "", "");
                        wn.ShowDialog();
                        if (wn.dialogResult == DialogResult.No)
                        {
                            if (primTool.ToolID != execuTool.ToolID)
                            {
                                MsgLab.Text = "Warning: Actual executive tool TW" + execuTool.ToolNum + " is" + warnMsg2.ToString().Replace("\r\n", "") + ");";
                            }
                            else
                            {
                                MsgLab.Text = "Warning: TW" + execuTool.ToolNum + " is" + warnMsg2.ToString().Replace("\r\n", "") + ");";
                            }
                            return;
                        }
                    }                
                }
                // Clears earlier warnings before output starts.
                CleanUpMsg();

                // The list is empty only when ActWkListDgv has no rows.
                if (oneToolDataList.Count > 0)
                {
                        bool penGonCk = myConvertor.ToBool(dgv1[PENGon.Name, tlRow].Value);
                        decimal ur = -Math.Abs(myConvertor.ToDecimal(dgv1[UR.Name, tlRow].Value));

                        // The head code takes width and depth from the labels here, where the
                        // single-point branch uses the X2 and Y2 fields.
                        machine.GenSmtTlHeadCode(content, myConvertor.ToDecimal(X2Lab.Text), myConvertor.ToDecimal(Y2Lab.Text), thick, ZsLab.Text, WCSList, false);
                        machine.GenCodeWithPn(content, primTool, toolID, "T", Pn_Tn_pair.pn.ToString(), "T", "", ur, oneToolDataList, thick,
                            myConvertor.ToInt16(PartNumLab.Text), myConvertor.ToDecimal(X2Lab.Text), WCSList, myConvertor.ToDecimal(dgv1[Feed.Name, tlRow].Value),
                            myConvertor.ToInt16(dgv1[Speed.Name, tlRow].Value), false, penGonCk, dgv1[TlActionType.Name, tlRow].Value.ToString(), 0, false);

                        machine.GenSmtTlEndCodes(content, thick, WCSList, false);
                        GoToSmtSendForm(content.ToString(), PnTnList, machine, primTool.GetTitleByTool());
                }
                else
                {
                    MsgLab.Text = "There is no item activated!";   
                }   
                
            }
            #endregion
        }

        /// <summary>
        /// Compares |z|, and |z| + |z_uw| when UW is set, with the length out of the holder minus
        /// the tool's clearance. With 30 out, clearance 2, z -25 and UW -5: 28 ≥ 25 passes, but 28
        /// &lt; 30 adds the item to the Z+UW list.
        /// </summary>
        private void CheckOutOfHdLen(Tool exeTool, StringBuilder sbZ, StringBuilder sbZPlusUm, decimal outOfHdLen, SmtXYZuw data, ref bool lessThanZF, ref bool lessThanZplusUwF)
        {
            decimal cleanance = exeTool.GetHdCleanance(outOfHdLen);

            if (outOfHdLen - cleanance < Math.Abs(data.z))
            {
                lessThanZF = true;
                // The first item opens the list with its heading, and later items are appended
                // after a comma.
                if (sbZ.ToString() != "")
                    sbZ.Append(", ").Append(data.item);
                else
                    sbZ.Append(" shorter than ZW or ZR of the following items ( ").
                        Append(data.item);
            }

            if (data.z_uw != 0 && outOfHdLen - cleanance < Math.Abs(data.z) + Math.Abs(data.z_uw))
            {
                lessThanZplusUwF = true;
                if (sbZPlusUm.ToString() != "")
                    sbZPlusUm.Append(", ").Append(data.item);
                else
                    sbZPlusUm.Append(" shorter than (ZW+UW) of the following items ( ").Append(data.item);
            }
        }

        /// <summary>
        /// Reads the machine's CustomGCode field by CNCID as a bool.
        /// </summary>
        private bool GetG173MachOnVal()
        {
            string cmd = SQLFunctions.CmdSelect("Machine", "CustomGCode", "CNCID", machine.CNCID);
            return myConvertor.ToBool(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));
        }


        /// <summary>
        /// A double-click outside every active area minimizes the form.
        /// </summary>
        private void RoutineFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (IsActiveRect(cursorX, cursorY))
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

        /// <summary>
        /// Multi-tool generation needs a saved routine to name, and a first fixture offset that is
        /// not 0,0. RoutineTPFrm runs the check with both grids, and any conflicts it reports are
        /// copied back onto the matching tool rows.
        /// </summary>
        private void MultiTlGenGcode()
        {
            if (routineNameBox.SelectedItem == null)
            {
                MsgLab.Text = "Please save the routine name first!";
                return;
            }
            if (WCSList.Count > 0 && WCSList[0].X == 0 && WCSList[0].Y == 0)
            {
                MsgLab.Text = "Please input work list data!";
                return;
            }

            string fileName = routineNameBox.SelectedItem.ToString();
            // The grids are passed themselves, so the dialog sees the current rows.
            RoutineTPFrm rTpFm = new RoutineTPFrm(Location, machine, dgv1, ActWkListDgv, WCSList, fileName,
                                                thick, myConvertor.ToInt16(PartNumLab.Text), X2, Y2, ZsLab.Text);
            ShowDialogForm(rTpFm);
            if (rTpFm.StopConflictF || rTpFm.WarnConflictF)
            {
                ConflictFound = true;
                // Each row's conflict columns are cleared and then filled from entries whose tool
                // ID matches. If several entries match one row, the last one wins. Line breaks are
                // removed from the message so it fits MsgLab.
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    string tlID = dgv1[TlNum.Name, i].Value.ToString();
                    dgv1[warnmsg.Name, i].Value = "";
                    dgv1[WarnConflictF.Name, i].Value = false;
                    dgv1[StopConflict.Name, i].Value = false;
                    for (int j = 0; j < rTpFm.routTlMsgDataMisList.Count; j++)
                    {
                        if (rTpFm.routTlMsgDataMisList[j].rTlID == tlID)
                        {
                            dgv1[warnmsg.Name, i].Value = rTpFm.routTlMsgDataMisList[j].message.Replace("\r\n", "");
                            dgv1[StopConflict.Name, i].Value = rTpFm.routTlMsgDataMisList[j].StopConflictF;
                            dgv1[WarnConflictF.Name, i].Value = rTpFm.routTlMsgDataMisList[j].WarnConflictF;
                        }
                     }
                }
                MsgLab.Text = "Please check tools' warning message by clicking on the \"Conflict\" warning image!";
                
            }
            else
            {
                // With no conflict, every row's warning columns are cleared, so the Primary column
                // shows normal markers again.
                ConflictFound = false;
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    dgv1[warnmsg.Name, i].Value = "";
                    dgv1[WarnConflictF.Name, i].Value = false;
                    dgv1[StopConflict.Name, i].Value = false;                    
                }
            }

        }

        /// <summary>
        /// Converts panel coordinates to form coordinates, then takes the cursor the keyboard logic
        /// chooses for that point.
        /// </summary>
        private void doubleBufferPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                cursorY = cursorY + doubleBufferPanel1.Location.Y;
                kb.KeyBdMouseMove(cursorX, cursorY);
                this.Cursor = kb.Cursor;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The shift, save and close areas each show their own cursor, hand by default, while the
        /// mouse is over them.
        /// </summary>
        private void ShiftPic_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = ShiftPic.Cursor;
        }

        private void SaveCloseLab_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = SaveCloseLab.Cursor;
        }

        private void CloseLab_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = CloseLab.Cursor;
        }

        /// <summary>
        /// Shared by the fixture, part count, height, width, depth and Zs labels; each opens the
        /// part dialog.
        /// </summary>
        private void EditPartDimClick(object sender, EventArgs e)
        {
            try
            {
                GoToEditPartDim();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;

            }
        }

        /// <summary>
        /// Keeps X2 matching X2Lab, including when GetPartDimData or the part dialog sets the text.
        /// </summary>
        private void X2Lab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                X2 = myConvertor.ToDecimal(X2Lab.Text);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Keeps Y2 matching Y2Lab.
        /// </summary>
        private void Y2Lab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Y2 = myConvertor.ToDecimal(Y2Lab.Text);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Keeps thick matching HeightLab. GenGcodeClick requires it to be positive.
        /// </summary>
        private void HeightLab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                thick = myConvertor.ToDecimal(HeightLab.Text);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// Keeps numOfPart matching PartNumLab. GenGcodeClick requires it to be positive.
        /// </summary>
        private void PartNumLab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                numOfPart = myConvertor.ToInt16(PartNumLab.Text);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// After a Yes, deletes the selected routine's file, removes it from the list and resets
        /// the grid to the primary tool alone.
        /// </summary>
        private void DelRoutineLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (routineNameBox.SelectedItem == null)
                    return;

                string routineName = routineNameBox.SelectedItem.ToString();
                
                string file;
                
                if (IsCMTlAssmb)
                    file = "C:\\SAM\\Routines\\Common Tool\\" + routineName + "_" + primTool.AsgndTlID + ".txt";
                else
                    file = "C:\\SAM\\Routines\\Master Tool\\" + routineName + "_" + primTool.ToolID + ".txt";

                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    File.Delete(file);
                    routineNameBox.Items.Remove(routineNameBox.SelectedItem);
                    ShowOnlyPrimTlData();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

       
        /// <summary>
        /// Link/lock state of a tool row. It is stored as the enum in LinkLock cells and by name in
        /// routine files; only Locked, Linked and ZW have images and are parsed back.
        /// </summary>
        public enum LinkLockEnum
        {
           Locked,Linked, ZW, Separated
        }
        
        /// <summary>
        /// Sq marker state of a row. CrashSq marks rows that share an Sq value, and any CrashSq row
        /// blocks generation through sqConflictF.
        /// </summary>
        private enum SqEnum
        {
            Sq, NoneSq, CrashSq
        }     

    }

}
