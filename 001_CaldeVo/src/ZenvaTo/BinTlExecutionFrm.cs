/*
 * Drives a single-tool run screen. It loads a saved work list of items with X, Y, ZW and UW values
 * and lets the user change the list, the material, the part size and the G173 choice. The
 * activated items are then turned into G-code and handed to a send dialog. At load the file is
 * parsed into a hidden grid, copied into row objects, and the activated rows fill a read-only grid
 * that generation reads. UpdateSavePic compares the current serialized list and material with
 * copies taken at load or at the last save, and the resulting flag decides whether the Save/Go
 * button saves or generates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.IO;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// MsgLab, RectArray, PadRect, myTxtBox, myDgv, editTxtType, Exit and ShowDialogForm are not
    /// declared in this class and come from PadBaseForm.
    /// </summary>
    public class BinTlExecutionFrm : PadBaseForm
    {
        #region Rectangle definition
        /// <summary>
        /// Filled by myInitial with materialRect first and partDimRect second. The click handler
        /// indexes it with SmtExecBtn values, so that order and those enum values must agree.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle materialRect = new MyRectangle(5, 30, 168, 54);
        private MyRectangle partDimRect = new MyRectangle(541, 496, 264, 257);

        #endregion

        #region Data Variable
        /// <summary>
        /// Work coordinate offsets taken from MachFixtureData. The list is replaced each time
        /// GetMachFixtureCmdCount runs and is passed to every code-generation call in NextClick.
        /// </summary>
        private List<WCSOffset> WCSList = new List<WCSOffset>(); 

        //work list
        private string oriFileContent = string.Empty;
        /// <summary>
        /// Serialized text of the current work list. oriFileContent holds the text from load or the
        /// last save, and UpdateSavePic treats any difference between the two as an unsaved change.
        /// </summary>
        private string fileContent = string.Empty;

        //Materal
        private string oriMaterial = string.Empty;

        //Part data
        private string oriWkPieceData = string.Empty;
        private string wkPieceData = string.Empty;

        /// <summary>
        /// Assigned to ActStkLab during load.
        /// </summary>
        private Image actImg;
        private Image notActImg;

        /// <summary>
        /// tool and machine come only from the constructor. The Load handler stops early when tool
        /// is null, which leaves the grids empty.
        /// </summary>
        Tool tool = null;
        Machine machine = null;
        /// <summary>
        /// thick, X2, Y2 and numOfPart are first filled by machine.GetPartDimData. After that the
        /// TextChanged handlers re-parse them from their labels whenever a label changes.
        /// </summary>
        decimal thick;
        decimal X2;
        decimal Y2;
        /// <summary>
        /// Set last in the Load handler from EmaxHandler, and NextClick rejects any row whose ZW
        /// magnitude exceeds it. If Load throws before that step, Emax keeps its default of 0 and
        /// every non-zero ZW is rejected.
        /// </summary>
        decimal Emax;
        /// <summary>
        /// feed and speed are written by setFeedSpeed and passed unchanged to GenCodeWithPn. The
        /// clean-hole feed shown on screen for the CleanHole action does not replace feed.
        /// </summary>
        decimal feed;
        int speed;
        /// <summary>
        /// Starts at 1, matching the "1" the designer puts in PartNumLab.
        /// </summary>
        int numOfPart = 1;
        /// <summary>
        /// G173Img and GcodeImg are the two pictures SetG173onImgFn shows in G173onPic, for G173on
        /// true and false.
        /// </summary>
        private Image G173Img;
        private Image GcodeImg;
        /// <summary>
        /// The three Save/Go images chosen by UpdateSavePic: unsaved change, tool data missing, and
        /// ready to generate.
        /// </summary>
        private Image imgDataChg;
        private Image imgDataMissing;
        private Image imgGenCode;
        /// <summary>
        /// Recomputed on every UpdateSavePic call. The Save/Go click reads it to choose between
        /// saving and generating, and the Cancel and DoNotSave areas read it to decide whether to
        /// ask about saving.
        /// </summary>
        private bool dataChangedF;

        /// <summary>
        /// Fixed absolute path. ReCallWorkListData reads it, Save writes it, and it is handed to
        /// WkListEditorFrm.
        /// </summary>
        private string wkListFilePath = @"C:\MITARIX\Files\BinTlWkListData.txt";

        /// <summary>
        /// Rows read back from the hidden grid at load. It is also the list given to
        /// WkListEditorFrm on every edit.
        /// </summary>
        List<SmtRowData> oriWkRowDataList = new List<SmtRowData>();
        /// <summary>
        /// Current rows. GenWKListDataFileContent serializes this list, so it is what Save writes
        /// to disk.
        /// </summary>
        List<SmtRowData> newWkRowDataList = new List<SmtRowData>();

        /// <summary>
        /// Starts as "None" and is then set by tool.GetActionImg at load and by the drill action
        /// dialog. setFeedSpeed uses it to choose the displayed feed, and it is passed to
        /// GenCodeWithPn.
        /// </summary>
        private string actionVal = "None";
        /// <summary>
        /// Machine-level switch read from Machine.CustomGCode. A Z-only run on a machine without
        /// table movement, and the G173 picture toggle, both need it to be true.
        /// </summary>
        private bool G173MachOn;
        /// <summary>
        /// Per-run G173 choice. It starts false, is toggled by G173onPic_Click and is passed to
        /// code generation.
        /// </summary>
        private bool G173on;

        #endregion

        /// <summary>
        /// Only stores its arguments; all loading happens in BinTlExecutionFrm_Load.
        /// </summary>
        public BinTlExecutionFrm(Tool tool, Machine machine)
        {
            InitializeComponent();

            this.tool = tool;
            this.machine = machine;
        }

        /// <summary>
        /// Groups this form's own hit rectangles and passes the array by reference to
        /// Co_ordinateInitial, so the click tests below see the adjusted areas.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { materialRect, partDimRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Refreshes the Save/Go image after each key, so that a cell edit whose value differs from
        /// the stored one counts as a change through CheckEditValChanged.
        /// </summary>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateSavePic();
        }

        private void BinTlExecutionFrm_Load(object sender, EventArgs e)
        {
            // Order matters here. Rectangles are set before any hit test, the Save/Go images are
            // loaded before the first UpdateSavePic, and oriFileContent is copied only after the
            // file has been read.
            try
            {
                myInitial();

                // With no tool nothing else loads, but the finally block still sets the
                // background.
                if (tool == null)
                    return;

                // Read once here and re-read only after a G173 dialog closes.
                G173MachOn = GetG173onVal();

                actImg = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTAv-Stk.png");
                notActImg = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTnAv-Stk.png");
                DataMissPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTStatno-Stk.jpg");
                G173Img = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\G173-Stk.png");
                GcodeImg = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\G-Stk.png");

                ActStkLab.Image = actImg;
                SetG173onImgFn();

                // These must be loaded before ReCallWorkListData, whose UpdateSavePic call assigns
                // one of them.
                imgDataChg = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTSqSS-Stk.png");
                imgDataMissing = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTDM-Stk.png");
                imgGenCode = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTTGG-Stk.png");

                // Runs while actionVal still holds "None", so the feed shown at this point never
                // comes from the clean-hole table. GetActionImg below then sets actionVal.
                ShowFdSpdFn();

                // Returns the picture for the tool's current action and writes that action's name
                // into actionVal.
                CutPathLab1.Image = tool.GetActionImg(out actionVal);

                CheckSmtDataMissingVis();

                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                TlNoLab.Text = tool.AsgndTlID;

                myFunctionModel.SetDecimalFormat(DiaLab, tool.Dia);

                // Fills MachNoLab, WCSList, FixtureLab and ZsLab. NextClick and the confirm dialog
                // read the last three.
                SetMachNoFixture();

                // Setting the labels also fires their TextChanged handlers, which parse the same
                // values back into the fields.
                GetPartDimData();

                // Parses the saved file into OriWKListDgv and sets the material baseline, but only
                // when the file exists. If it is absent, fileContent and oriMaterial stay empty,
                // and any non-empty selected material then counts as a change.
                ReCallWorkListData();

                //list
                SetOriWkRowDataList();
                // newWkRowDataList starts with the loaded rows, so a Save made before any edit
                // still has rows to write.
                SetNewWkListData(oriWkRowDataList);
                // The first display uses the loaded rows, so only activated entries appear unless
                // the file holds a single row.
                ShowActiveWkList(oriWkRowDataList);
                
				//copy
                oriFileContent = fileContent;

                // Because oriFileContent was just set, this call reflects only the material
                // comparison and any pending cell edit.
                UpdateSavePic();

                EmaxHandler emaxHandler = new EmaxHandler(tool);
                // Emax is computed after all display work. An exception earlier in the handler
                // leaves it at 0.
                Emax = emaxHandler.GetEmax();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
            finally 
            {
                // Runs even after the early return for a null tool and after any caught exception.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Reloads the fixture offsets for the machine. ShowActiveFixtureCount writes into
        /// FixtureLab, which NextClick requires to be non-empty, and Zs is then refreshed.
        /// </summary>
        private void GetMachFixtureCmdCount()
        {
            MachFixtureData mfd = new MachFixtureData(machine);
            
            WCSList = mfd.WCSList;

            mfd.ShowActiveFixtureCount(FixtureLab);
            GetZsVal();
        }

        private void GetZsVal()
        {
            // Reads the Zs column of the Machine row for this CNCID. Code generation and the
            // confirm dialog receive the label text, not the decimal.
            decimal zs = SQLFunctions.SelectOneField
                            (SQLFunctions.CmdSelect("Machine", "Zs", "CNCID", machine.CNCID)
                             , myStaticVar.ConnStrTWMDB).ToDecimal();

            ZsLab.Text = zs.ToString();
        }

        private void ReCallWorkListData()
        {
            // If the file is missing, nothing is parsed and the hidden grid keeps its initial
            // rows.
            if (File.Exists(wkListFilePath))
            {
                fileContent = myFunctionModel.GetFileContent(wkListFilePath);
                ParsePartsWkListFileContent(fileContent, OriWKListDgv, MsgLab);

                SetOriPartData();

                UpdateSavePic();
            }
        }

        /// <summary>
        /// The loop stops at RowCount - 1 and leaves out the last grid row.
        /// ParsePartsWkListFileContent makes the grid one row larger than the number of pieces it
        /// split out.
        /// </summary>
        private void SetOriWkRowDataList()
        {
            for (int i = 0; i < OriWKListDgv.RowCount - 1; i++)
            {
                SmtRowData temRowData = new SmtRowData();

                temRowData.Item = OriWKListDgv[(int)ExecCol.Item, i].Value.ToString();
                temRowData.x = OriWKListDgv[(int)ExecCol.X, i].Value.ToString();
                temRowData.y = OriWKListDgv[(int)ExecCol.Y, i].Value.ToString();
                temRowData.z = OriWKListDgv[(int)ExecCol.ZW, i].Value.ToString();
                temRowData.z_uw = OriWKListDgv[(int)ExecCol.UW, i].Value.ToString();
                // Activated is converted with ToBool, while the other fields stay as text, which
                // is how GenWKListDataFileContent writes them back.
                temRowData.Activated = OriWKListDgv[(int)ExecCol.Activated, i].Value.ToBool();

                oriWkRowDataList.Add(temRowData);
            }
        }

        private void GetPartDimData()
        {
            // All four values come out of the machine object. Thickness, width and height are
            // shown with MyFormat and the part count as a plain integer.
            machine.GetPartDimData(out X2, out Y2, out thick, out numOfPart);

            X2Lab.Text = X2.ToString(myStaticVar.MyFormat);
            Y2Lab.Text = Y2.ToString(myStaticVar.MyFormat);
            HeightLab.Text = thick.ToString(myStaticVar.MyFormat);
            PartNumLab.Text = numOfPart.ToString();
        }

        public static void ParsePartsWkListFileContent(string content, DataGridView dgv, Label msgLab)
        {
            // Everything up to and including the first <\partdata> marker is dropped. A file with
            // a part-data header, like the one GenWorkPieceDataFileContent builds, and a file of
            // rows only therefore parse the same way.
            if (content.Contains(@"<\partdata>"))
            {
                int index = content.IndexOf(@"<\partdata>") + @"<\partdata>".Length;
                content = content.Substring(index);
            }

            // Semicolons and line breaks both end a piece, and empty pieces are removed. Example:
            // "<row>Item=A,X=10,Y=5,Zw=3,Uw=,Activated=True<\row>;" followed by CR LF yields one
            // piece.
            string[] contentInRows = content.Split(new char[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            //按列数創建行数
            dgv.RowCount = contentInRows.Length + 1;
            // actRow counts only pieces that carry both row markers, so grid rows fill from 0
            // without gaps while other pieces are skipped. Rows past the last filled one keep no
            // values.
            int actRow = 0;

            for (int i = 0; i < contentInRows.Length; i++)
            {
                string rowContent = contentInRows[i];

                if (rowContent.Contains("<row>") && rowContent.Contains(@"<\row>"))
                {
                    // Removing the markers leaves the key=value text. Every fragment is written
                    // into the same grid row, so one piece is expected to describe one row.
                    string[] rows = rowContent.Split(new string[] { "<row>", @"<\row>", "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int j = 0; j < rows.Length; j++)
                        ParseRowData(dgv, rows[j], actRow);

                    actRow++;
                }
            }
        }

        private static void ParseRowData(DataGridView dgv, string content, int row)
        {
            // Example: "Item=A,X=10,Uw=" sets the Item cell to "A", the X cell to "10" and the UW
            // cell to empty. Parts without '=' and unknown keys are ignored, and keys are
            // case-sensitive, so "zw" would be skipped.
            string[] dataList = content.Split(',');
            string itemName, valItem;

            foreach (string data in dataList)
            {
                if (data.Contains("="))
                {
                    // For "k=a=b" Split returns three parts and only "a" is kept as the value.
                    string[] itemVal = data.Split('=');

                    if (itemVal.Length > 1)
                    {
                        itemName = itemVal[0];
                        valItem = itemVal[1];
                    }
                    else
                    {
                        itemName = itemVal[0];
                        valItem = "";
                    }

                    switch (itemName)
                    {
                        case "Item":
                            dgv[(int)ExecCol.Item, row].Value = valItem;
                            break;
                        case "X":
                            dgv[(int)ExecCol.X, row].Value = valItem;
                            break;
                        case "Y":
                            dgv[(int)ExecCol.Y, row].Value = valItem;
                            break;
                        case "Zw":
                            dgv[(int)ExecCol.ZW, row].Value = valItem;
                            break;
                        case "Uw":
                            dgv[(int)ExecCol.UW, row].Value = valItem;
                            break;
                        case "Activated":
                            // Only Activated is stored as a bool; every other cell receives the
                            // raw text.
                            dgv[(int)ExecCol.Activated, row].Value = valItem.ToBool();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void SetBkgImage()
        {
            try
            {
                // Replaces the designer background. Errors go only to MsgLab, so the finally block
                // in Load cannot throw from here.
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-GRMzBT.jpg");
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void BinTlExecutionFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;

                // Areas are tested in the order Help, Cancel, DoNotSave, material, part
                // dimensions, so where areas overlap the first match wins.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[(int)BtnCode.Help].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.Help(this.Name, this);
                }
                else if (RectArray[(int)BtnCode.Cancel].IsInside(cursorX, cursorY))
                {
                    // With unsaved changes, Yes saves and then exits, No exits without saving, and
                    // Cancel stays on the form. Without changes the form exits directly.
                    if (dataChangedF)
                    {
                        string msg = "Would you like to save changes?";
                        string msgBoxTitle = "Confirm to save data";

                        MessageBoxButtons button = MessageBoxButtons.YesNoCancel;
                        DialogResult result = MessageBox.Show(msg, msgBoxTitle, button, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            Save();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    
                    ExitFn();
                }
                else if (RectArray[(int)BtnCode.DoNotSave].IsInside(cursorX, cursorY))
                {
                    // Same prompt as the Cancel area, but it ends in ReturnFn instead of ExitFn.
                    if (dataChangedF)
                    {
                        string msg = "Would you like to save changes?";
                        string msgBoxTitle = "Confirm to save data";

                        MessageBoxButtons button = MessageBoxButtons.YesNoCancel;
                        DialogResult result = MessageBox.Show(msg, msgBoxTitle, button, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            Save();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    ReturnFn();
                }
                else if (myRectArray[(int)SmtExecBtn.SelectMaterial].IsInside(cursorX, cursorY))
                {
                    SelectMaterialFn();
                }
                else if (myRectArray[(int)SmtExecBtn.PartDim].IsInside(cursorX, cursorY))
                {
                    GoToEditPartDim();
                }
                else
                {
                    // Any other click only re-evaluates the Save/Go image.
                    UpdateSavePic();
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void GoToEditPartDim()
        {
            // The pad is seeded from the label texts, so it starts from what is shown. The part
            // count is parsed with ToInt16.
            SmtWKpieceInputPad form8 = new SmtWKpieceInputPad(machine);
            form8.PartDimX = X2Lab.Text.ToDecimal();
            form8.PartDimY = Y2Lab.Text.ToDecimal();
            form8.PartDimZ = HeightLab.Text.ToDecimal();
            form8.PartCount = PartNumLab.Text.ToInt16();
            form8.ShowDialog(this);

            // Values are written back only when the pad reports saved data. Setting the labels
            // fires their TextChanged handlers, which update X2, Y2, thick and numOfPart.
            if (form8.SaveDataFlag)
            {
                PartNumLab.Text = form8.PartCount.ToString();
                X2Lab.Text = form8.PartDimX.ToString(myStaticVar.MyFormat);
                Y2Lab.Text = form8.PartDimY.ToString(myStaticVar.MyFormat);
                HeightLab.Text = form8.PartDimZ.ToString(myStaticVar.MyFormat);
            }
            
            // Fixture count and Zs are refreshed whether or not the pad saved.
            GetMachFixtureCmdCount();
        }

        private void NextClick()
        {
            // Checks run in a fixed order, and the first failure writes MsgLab and stops. The
            // order is thickness, width, fixture label, part count, width against the largest X,
            // fixture readiness, then tool data.
            if (thick <= 0)
            {
                MsgLab.Text = @"Please input ""Material Thickness""!";
                return;
            }

            // Only zero is rejected here; a negative width passes this check.
            if (X2 == 0)
            {
                MsgLab.Text = @"Please input part width value!";
                return;
            }

            //若fixture狀態不正确，不合法料
            if (FixtureLab.Text == "")
            {
                MsgLab.Text = @"Please select ""Fixture Offsets Active""!";
                return;
            }
            
            if (numOfPart <= 0)
            {
                MsgLab.Text = @"Please input ""Number of parts""!";
                return;
            }

            if (CheckPartWidthLessThanXmax())
                return;
            
            if (!machine.ChkFixtureReady())
            {
                MsgLab.Text = "Please set machine fixture!";
                return;
            }

            if (DataMissPic.Visible)
            {
                MsgLab.Text = "Tool data are not ready!";
                return;
            }

            // The loop ends only once machine.IniStartZ reads non-zero after a dialog has closed.
            while (machine.IniStartZ == 0)
            {
                MessageBox.Show(@"Please setup the initial starting point Z value first!");

                //设置Z初始値
                CaldeVo.MachineStatus.IniStartZFrm form7 = new CaldeVo.MachineStatus.IniStartZFrm(machine);
                form7.ShowDialog(this);
                form7.Dispose();
            }

            // A single pocket/tool pair: the pocket comes from the tool's use status and the tool
            // number from the tool. The same list goes to the send form.
            List<PocketToolPair> PnTnList = new List<PocketToolPair>();
            PocketToolPair pocketToolPair = new PocketToolPair();
            pocketToolPair.pn = myFunctionModel.GetPnFromTlUseStatus(tool.UseStatus).ToInt16();
            pocketToolPair.tn = tool.ToolNum;
            PnTnList.Add(pocketToolPair);

            List<SmtXYZuw> SmtWkLst = new List<SmtXYZuw>();
            StringBuilder sb = new StringBuilder();
            // Passed to GenCodeWithPn as the length change and always 0 here.
            decimal dChgLenUm = 0;

            // CheckOutOfHdLen sets these flags when a row goes deeper than the usable tool length.
            // sbZ and sbZPlusUm collect the item names used in the messages.
            bool lessThanZ = false;
            bool lessThanZPlusUm = false;
            StringBuilder sbZ = new StringBuilder();
            StringBuilder sbZPlusUm = new StringBuilder();

            // Length of the tool outside the holder, computed once and shared by every row check.
            decimal outOfHdLen = (decimal)tool.CalLenOutOfHd(tool.Length);

            // RowCount counts rows, and the branches differ on that count. With more than one row
            // every row is checked for X, Y and ZW. With exactly one, that row alone decides
            // whether an X/Y-free run is wanted.
            if (ActWkListDgv.RowCount > 1)
            {
                for (int i = 0; i < ActWkListDgv.RowCount; i++)
                {
                    SmtXYZuw workData = new SmtXYZuw();

                    #region Parameter Check

                    // In this branch only null or empty cells are rejected. A 0 in X, Y or ZW is
                    // accepted, unlike the single-row branch.
                    if (ActWkListDgv[X.Name, i].Value == null || ActWkListDgv[X.Name, i].Value.ToString() == "")
                    {
                        MsgLab.Text = "Input X value for item [" + ActWkListDgv[Item.Name, i].Value.ToString() + "]";
                        return;
                    }

                    if (ActWkListDgv[Y.Name, i].Value == null || ActWkListDgv[Y.Name, i].Value.ToString() == "")
                    {
                        MsgLab.Text = "Input Y value for item [" + ActWkListDgv[Item.Name, i].Value.ToString() + "]";
                        return;
                    }

                    if (ActWkListDgv[ZW.Name, i].Value == null || ActWkListDgv[ZW.Name, i].Value.ToString() == "")
                    {
                        MsgLab.Text = "Input Z value for item [" + ActWkListDgv[Item.Name, i].Value.ToString() + "]";
                        return;
                    }
                    
                    #endregion

                    #region Data parse

                    // Signs typed in the grid are dropped: the machine flags set the X and Y
                    // signs, and Z is always negative. Example: X "-12.5" with Hminus true gives x
                    // = -12.5, ZW "3" gives z = -3, and UW "0.2" gives z_uw = -0.2.
                    decimal x = Math.Abs(ActWkListDgv[X.Name, i].Value.ToDecimal());
                    decimal y = Math.Abs(ActWkListDgv[Y.Name, i].Value.ToDecimal());
                    decimal zw = Math.Abs(ActWkListDgv[ZW.Name, i].Value.ToDecimal());

                    // The limit is checked on the magnitude, before the value is negated.
                    if (zw > Emax)
                    {
                        MsgLab.Text = "ZW of item [" + ActWkListDgv[Item.Name, i].Value.ToString() + "] should not be larger than Emax [" + Emax + "] of this tool!";
                        return;
                    }

                    workData.item = ActWkListDgv[Item.Name, i].Value.ToString();

                    workData.x = machine.Hminus ? -x : x;
                    workData.y = machine.Vminus ? -y : y;
                    workData.z = -zw;

                    // An empty UW leaves z_uw at 0, which CheckOutOfHdLen treats as no UW.
                    decimal z_uw = 0;

                    if (ActWkListDgv[UW.Name, i].Value != null && ActWkListDgv[UW.Name, i].Value.ToString() != "")
                        z_uw = -Math.Abs(ActWkListDgv[UW.Name, i].Value.ToDecimal());

                    workData.z_uw = z_uw;

                    #endregion

                    SmtWkLst.Add(workData);
                    // Every row is checked, so all offending items are listed before the warnings
                    // after the branches decide the outcome.
                    CheckOutOfHdLen(sbZ, sbZPlusUm, outOfHdLen, workData, ref lessThanZ, ref lessThanZPlusUm);
                }
            }
            else if(ActWkListDgv.RowCount == 1)
            {
                SmtXYZuw workData = new SmtXYZuw();

                #region Parameter Check

                // An empty or zero X together with an empty or zero Y selects a Z-only run. An
                // empty or zero X with a Y value ends with "Please input X data!".
                if (ActWkListDgv[X.Name, 0].Value == null || ActWkListDgv[X.Name, 0].Value.ToString() == "" || 
                    ActWkListDgv[X.Name, 0].Value.ToDecimal() == 0)
                {
                    if (ActWkListDgv[Y.Name, 0].Value == null || ActWkListDgv[Y.Name, 0].Value.ToString() == ""
                        || ActWkListDgv[Y.Name, 0].Value.ToDecimal() == 0)
                    {
                        if (ActWkListDgv[ZW.Name, 0].Value == null ||
                            ActWkListDgv[ZW.Name, 0].Value.ToString() == ""
                            || ActWkListDgv[ZW.Name, 0].Value.ToDecimal() == 0)
                        {
                            MsgLab.Text = @"Please input ZW data!";
                            return;
                        }

                        // On a machine without table movement, a Z-only run needs G173 enabled for
                        // the machine and switched on for this run. Only a Master user can enable
                        // the machine switch from here.
                        if (!machine.TableMove)
                        {
                            if (!G173MachOn)
                            {
                                if (TWformObject.Instance.user.UserType == "Master")
                                {
                                    MachineStatus.G173Frm G173Form = new MachineStatus.G173Frm(machine);
                                    G173Form.ShowDialog(this);
                                    G173Form.Dispose();

                                    // Re-read after the dialog so that a change made there is
                                    // seen. If it is still off, the run stops silently.
                                    G173MachOn = GetG173onVal();
                                    if (!G173MachOn)
                                        return;
                                }
                                else
                                {
                                    MsgLab.Text = "Only 'Master' can turn 'G173' ON from 'Machine Status' module!";
                                    return;
                                }
                            }

                            if (!G173on)
                            {
                                MsgLab.Text = @"Please turn on G173 for the tool!";
                                return;
                            }
                        }

                        // A Z-only run is refused unless the machine reports exactly one fixture.
                        if (!machine.ChkFixtureAmountIsOne())
                        {
                            MsgLab.Text = @"The machine should have only one Fixture!";
                            return;
                        }

                        // x and y are not set on this path, so they keep whatever SmtXYZuw
                        // initializes them to.
                        workData.item = ActWkListDgv[Item.Name, 0].Value.ToString();

                        #region Data parse
                        workData.z = -Math.Abs(ActWkListDgv[ZW.Name, 0].Value.ToDecimal());

                        // Checked after negation, so the magnitude is compared with Emax as in the
                        // other branches.
                        if (Math.Abs(workData.z) > Emax)
                        {
                            MsgLab.Text = "ZW of item [" + ActWkListDgv[Item.Name, 0].Value.ToString() + "] should not be larger than Emax [" + Emax + "] of this tool!";
                            return;
                        }

                        if (ActWkListDgv[UW.Name, 0].Value != null && ActWkListDgv[UW.Name, 0].Value.ToString() != "")
                            workData.z_uw = -Math.Abs(ActWkListDgv[UW.Name, 0].Value.ToDecimal());
                        #endregion

                        SmtWkLst.Add(workData);
                        CheckOutOfHdLen(sbZ, sbZPlusUm, outOfHdLen, workData, ref lessThanZ, ref lessThanZPlusUm);

                        // A ZW problem always stops the run. A (ZW+UW) problem on its own only
                        // asks for confirmation.
                        if (lessThanZ)
                        {
                            if (lessThanZPlusUm)
                            {
                                MsgLab.Text = "Warning: This tool is " + sbZ.ToString() + "); "
                                              + sbZPlusUm.ToString() + ");";
                                return;
                            }

                            MsgLab.Text = "Warning: This tool is " + sbZ.ToString() + ");";
                            return;
                        }

                        if (lessThanZPlusUm)
                        {
                            string zOnlyWarn = "This tool is" + sbZPlusUm.ToString() + ");";
                            WarnForm zOnlyWarnForm = new WarnForm(zOnlyWarn, "", "");
                            zOnlyWarnForm.ShowDialog();

                            if (zOnlyWarnForm.dialogResult == DialogResult.No)
                                return;
                        }

                        // This path passes true as the last argument of the head and end calls and
                        // as the matching bool in GenCodeWithPn. The shared path after the
                        // branches passes false.
                        machine.GenSmtTlHeadCode(sb, X2, Y2, thick, ZsLab.Text, WCSList, true);
                        machine.GenCodeWithPn(sb, tool, tool.AsgndTlID, "T", pocketToolPair.pn.ToString(), "T", "", dChgLenUm, SmtWkLst, thick, PartNumLab.Text.ToInt16(), X2Lab.Text.ToDecimal(), WCSList, feed, speed, true, G173on, actionVal, 0, false);
                        machine.GenSmtTlEndCodes(sb, thick, WCSList, true);
                        GoToSmtSendForm(sb.ToString(), PnTnList, machine, tool.GetTitleByTool());
                        // Returning here keeps the shared warning and generation steps below from
                        // running a second time.
                        return;
                    }
                    else
                    {
                        MsgLab.Text = @"Please input X data!";
                        return;
                    }
                }
                else
                {
                    // With X set, Y and ZW must also be non-zero, which is stricter than the
                    // multi-row branch.
                    if (ActWkListDgv[Y.Name, 0].Value == null || ActWkListDgv[Y.Name, 0].Value.ToString() == ""
                        || ActWkListDgv[Y.Name, 0].Value.ToDecimal() == 0)
                    {
                        MsgLab.Text = @"Please input Y data!";
                        return;
                    }

                    if (ActWkListDgv[ZW.Name, 0].Value == null || ActWkListDgv[ZW.Name, 0].Value.ToString() == ""
                        || ActWkListDgv[ZW.Name, 0].Value.ToDecimal() == 0)
                    {
                        MsgLab.Text = @"Please input ZW data!";
                        return;
                    }

                    workData.item = ActWkListDgv[Item.Name, 0].Value.ToString();

                    #region Data parse
                    decimal x = Math.Abs(ActWkListDgv[X.Name, 0].Value.ToDecimal());
                    decimal y = Math.Abs(ActWkListDgv[Y.Name, 0].Value.ToDecimal());
                    decimal z = Math.Abs(ActWkListDgv[ZW.Name, 0].Value.ToDecimal());

                    if (z > Emax)
                    {
                        MsgLab.Text = "ZW of item [" + ActWkListDgv[Item.Name, 0].Value.ToString() + "] should not be larger than Emax [" + Emax + "] of this tool!";
                        return;
                    }

                    workData.x = machine.Hminus ? -x : x;
                    workData.y = machine.Vminus ? -y : y;
                    workData.z = -z;

                    decimal z_uw = 0;

                    if (ActWkListDgv[UW.Name, 0].Value != null && ActWkListDgv[UW.Name, 0].Value.ToString() != "")
                        z_uw = -Math.Abs(ActWkListDgv[UW.Name, 0].Value.ToDecimal());

                    workData.z_uw = z_uw;
                    #endregion

                    SmtWkLst.Add(workData);
                    CheckOutOfHdLen(sbZ, sbZPlusUm, outOfHdLen, workData, ref lessThanZ, ref lessThanZPlusUm);
                }

                #endregion
            }

            // Reached by the multi-row path and by the single row that has an X value. A ZW
            // overrun stops without any prompt.
            if (lessThanZ)
            {
                if (lessThanZPlusUm)
                {
                    MsgLab.Text = "Warning: This tool is" + sbZ.ToString() + "); "
                                  + sbZPlusUm.ToString() + ");";
                    return;
                }

                MsgLab.Text = "Warning: This tool is" + sbZ.ToString() + ");";
                return;
            }

            if (lessThanZPlusUm)
            {
                // The (ZW+UW) overrun alone lets the user continue after confirming.
                string s = "This tool is" + sbZPlusUm.ToString() + ");";
                WarnForm warnForm1 = new WarnForm(s, "", "");
                warnForm1.ShowDialog();

                if (warnForm1.dialogResult == DialogResult.No)
                {
                    // On No, the same text is written to MsgLab with line breaks removed, and the
                    // run stops.
                    MsgLab.Text = "Warning: This tool is" + sbZPlusUm.ToString().Replace("\r\n", "") + ");";
                    return;
                }
            }

            // Clears the message area only after every check has passed.
            CleanUpMsg();

            // SmtWkLst stays empty when the grid holds no row. In that case no code is
            // generated and a message is shown instead.
            if (SmtWkLst.Count > 0)
            {
                // Head, body and end codes are appended in that order into one StringBuilder, and
                // the whole text goes to the send form.
                machine.GenSmtTlHeadCode(sb, X2, Y2, thick, ZsLab.Text, WCSList, false);
                machine.GenCodeWithPn(sb, tool, tool.AsgndTlID, "T", pocketToolPair.pn.ToString(), "T", "", dChgLenUm, SmtWkLst, thick, PartNumLab.Text.ToInt16(), X2Lab.Text.ToDecimal(), WCSList, feed, speed, false, G173on, actionVal, 0, false);
                machine.GenSmtTlEndCodes(sb, thick, WCSList, false);
                GoToSmtSendForm(sb.ToString(), PnTnList, machine, tool.GetTitleByTool());
            }
            else
            {
                MsgLab.Text = "There is no item activated!";
            }
        }

        /// <summary>
        /// Uses the magnitude of each X value, as code generation does. An empty
        /// cell counts as whatever ToDecimal returns for it. Returns true when the part width X2 is
        /// smaller than the largest X, and sets the message.
        /// </summary>
        private bool CheckPartWidthLessThanXmax()
        {
            // Example: X cells "-30" and "20" give a maximum of 30, so with X2 = 25 the message is
            // shown and NextClick stops.
            decimal actualDevX = 0;

            for (int i = 0; i < ActWkListDgv.RowCount; i++)
            {
                decimal eachx = Math.Abs(ActWkListDgv[X.Name, i].Value.ToDecimal());

                if (eachx > actualDevX)
                    actualDevX = eachx;
            }

            decimal partWidth = X2;

            if (partWidth < actualDevX)
            {
                MsgLab.Text = "The part width [" + partWidth + "] should be larger than the maximum X [" + actualDevX + "] of the work list data!";
                return true;
            }

            return false;
        }

        private void CheckOutOfHdLen(StringBuilder sbZ, StringBuilder sbZPlusUm, decimal outOfHdLen, SmtXYZuw data, ref bool lessThanZ, ref bool lessThanZPlusUm)
        {
            // The usable length is outOfHdLen minus the tool's head clearance for that length.
            // Example: 40 - 5 = 35, so ZW 36 sets lessThanZ, and ZW 30 with UW 6 totals 36 and
            // sets lessThanZPlusUm.
            decimal hdClearance = tool.GetHdCleanance(outOfHdLen);

            if (outOfHdLen - hdClearance < Math.Abs(data.z))
            {
                lessThanZ = true;

                // The first item opens the sentence and later items are appended after a comma;
                // callers close the sentence with ");". Example: items A and B give " shorter than
                // ZW of the following items ( A, B".
                if (sbZ.ToString() != "")
                    sbZ.Append(", " + data.item);
                else
                    sbZ.Append(" shorter than ZW of the following items ( " + data.item);
            }

            // A zero z_uw skips this test, so rows without UW never appear in the second list.
            if (data.z_uw != 0 && (outOfHdLen - hdClearance < Math.Abs(data.z) + Math.Abs(data.z_uw)))
            {
                lessThanZPlusUm = true;

                if (sbZPlusUm.ToString() != "")
                    sbZPlusUm.Append(", " + data.item);
                else
                    sbZPlusUm.Append(" shorter than (ZW+UW) of the following items ( " + data.item);
            }
        }

        private void GoToSmtSendForm(string gcode, List<PocketToolPair> PnTnList, Machine machine, string title)
        {
            // The part height is passed as the decimal parsed from HeightLab's text.
            SmartTlSendFrm form = new SmartTlSendFrm(gcode, null, PnTnList, machine, HeightLab.Text.ToDecimal(), title, true);
            ShowDialogForm(form);
        }

        private bool CheckEditValChanged()
        {
            try
            {
                // Both texts go through ToDecimal, so "1.0" and "1" count as equal. The cast
                // expects the editing control to be a TextBox, and any exception is reported and
                // treated as no change.
                if (ActWkListDgv != null && ActWkListDgv.CurrentCell != null &&
                    ActWkListDgv.CurrentCell.Value != null && ActWkListDgv.EditingControl != null)
                {
                    decimal editVal = ((TextBox)ActWkListDgv.EditingControl).Text.ToDecimal();
                    decimal beferVal = ActWkListDgv.CurrentCell.Value.ToString().ToDecimal();

                    if (editVal != beferVal)
                        return true;
                }

                return false;
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
                return false;
            }
        }

        private void ClearWKList()
        {
            if (YesNoForm.Show() == DialogResult.Yes)
            {
                ActWkListDgv.RowCount = 1;

                ActWkListDgv[0, 0].Value = "";
                ActWkListDgv[1, 0].Value = "";
                ActWkListDgv[2, 0].Value = "";
                ActWkListDgv[3, 0].Value = "";
                ActWkListDgv[4, 0].Value = "";
                ActWkListDgv[5, 0].Value = "";
                ActWkListDgv[6, 0].Value = false;
            }
        }
        
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Used by MouseMove to pick the hand cursor and by DoubleClick to ignore double-clicks
            // on these areas.
            if (RectArray[(int)BtnCode.Help].IsInside(cursorX, cursorY) ||
                RectArray[(int)BtnCode.Cancel].IsInside(cursorX, cursorY) ||
                RectArray[(int)BtnCode.DoNotSave].IsInside(cursorX, cursorY) ||
                RectArray[(int)BtnCode.AutoContinue].IsInside(cursorX, cursorY) ||
                myRectArray[(int)SmtExecBtn.SelectMaterial].IsInside(cursorX, cursorY) ||
                myRectArray[(int)SmtExecBtn.PartDim].IsInside(cursorX, cursorY))
                return true;

            return false;
        }

        private void BinTlExecutionFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;

                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // A double-click on one of these areas or on the pad's Dot key is ignored; a
                // double-click anywhere else minimizes the form.
                if (IsActiveRect(cursorX, cursorY) ||
                    PadRect[(int)MyNumPadButton.Dot].IsInside(cursorX, cursorY))
                    return;

                WindowState = FormWindowState.Minimized;
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void MaterialLabel_Click(object sender, EventArgs e)
        {
            try
            {
                SelectMaterialFn();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void SelectMaterialFn()
        {
            Point lct = this.Location;
            // The selection window opens at a fixed offset from this form's top-left corner.
            ToolStatus.MtrlSelFrm mtrlWndw = new ToolStatus.MtrlSelFrm(lct.X + 4, this.Location.Y + 90);
            mtrlWndw.ShowDialog(this);
            mtrlWndw.Dispose();

            // Feed, speed and data readiness depend on the material, so they are refreshed.
            // UpdateSavePic then compares myStaticVar.SelMaterialStr with oriMaterial, so a
            // different selection marks the form as changed.
            RefreshFdSpdStkFn();            
            UpdateSavePic();
        }

        private void RefreshFdSpdStkFn()
        {
            // Refreshes feed and speed before readiness, matching the order used at load.
            RfrshTlFdSpdFn();
            CheckSmtDataMissingVis();
        }

        private void RfrshTlFdSpdFn()
        {
            ShowFdSpdFn();
        }

        private void CheckSmtDataMissingVis()
        {
            string str;

            // When data are missing, only the picture is shown. When data are ready, the text
            // returned by CheckSmartTlDataReady goes to MsgLab.
            if (!tool.CheckSmartTlDataReady(out str))
            {
                DataMissPic.Visible = true;
            }
            else
            {
                MsgLab.Text = str;
                DataMissPic.Visible = false;
            }
        }

        private void ShowFdSpdFn()
        {
            // The material name comes from the shared static selection, not from any field of this
            // form.
            MaterialLabel.Text = myStaticVar.SelMaterialStr;
            setFeedSpeed();
        }

        private void SetMachNoFixture()
        {
            // The label shows the chosen machine tool type directly followed by the machine
            // number.
            MachNoLab.Text = myStaticVar.MachTlTypeChosen + machine.MachNo;
            GetMachFixtureCmdCount();
        }

        private void UpdateSavePic()
        {
            // The flag is cleared first, so each call recomputes it from scratch. A change
            // outranks missing data: a changed form shows the change image even when tool data are
            // missing.
            dataChangedF = false;

            if (oriFileContent != fileContent || oriMaterial != myStaticVar.SelMaterialStr
                || CheckEditValChanged())
            {
                dataChangedF = true;

                SaveGoLab.Image = imgDataChg;
            }
            else if (DataMissPic.Visible)
            {
                SaveGoLab.Image = imgDataMissing;
            }
            else
            {
                SaveGoLab.Image = imgGenCode;
            }
        }

        private void BinTlExecutionFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                // Only this form's own surface is tested; child controls set their own cursors in
                // the designer.
                if (IsActiveRect(cursorX, cursorY))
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

        private void EditBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                // Any TextBoxEx wired to this handler is emptied on click and becomes the pad's
                // target.
                TextBoxEx etbx = sender as TextBoxEx;
                etbx.Text = "";

                SetEditTxtBoxFn(etbx);
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            // Routes pad input to this box. ZeroToEmpty and the cursor move prepare the text so
            // that typing starts fresh at the end.
            myTxtBox = tbx;
            myTxtBox.Focus();
            editTxtType = EditTextType.TextBox;
            myFunctionModel.ZeroToEmpty(myTxtBox);
            myFunctionModel.SetCursorToEnd(myTxtBox);
        }

        private void ToolTypePic_Click(object sender, EventArgs e)
        { }

        private void ShowTlSetFrm(MyBaseForm form)
        {
            // Feed, speed and data readiness are refreshed after the dialog unless the base form's
            // Exit flag is set.
            ShowDialogForm(form);

            if (!Exit)
                RefreshFdSpdStkFn();
        }

        private void PasteLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the paste label's text into the current cell of the active grid. With no
                // current cell, the exception ends up in MsgLab.
                ActWkListDgv.CurrentCell.Value = PasteTextLab.Text;

                ActWkListDgv.RefreshEdit();

                CleanUpMsg();
                // Afterwards the active grid becomes the pad's edit target and gets focus.
                editTxtType = EditTextType.DatagridViewText;
                myDgv = ActWkListDgv;

                ActWkListDgv.Refresh();

                myDgv.Focus();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void Save()
        {
            // Regenerates from newWkRowDataList, so the saved file holds row records only. Both
            // baselines are then reset, and UpdateSavePic switches the button away from the change
            // image.
            fileContent = GenWKListDataFileContent();
            myFunctionModel.SaveFiles(wkListFilePath, fileContent);
            oriFileContent = fileContent;

            SetOriPartData();
            UpdateSavePic();
        }

        private void SetOriPartData()
        {
            // The material baseline is taken from the shared selection at load and at every save.
            oriMaterial = myStaticVar.SelMaterialStr;
        }

        private string GenWorkPieceDataFileContent()
        {
            // Builds one record, "<partdata>Thickness=..,NumOfPart=..,X2=..,Y2=..<\partdata>;"
            // followed by a line break. ParsePartsWkListFileContent skips everything up to that
            // closing marker.
            StringBuilder sb = new StringBuilder();
            sb.Append("<partdata>").Append("Thickness=").Append(thick.ToString()).Append(",").
                Append("NumOfPart=").Append(numOfPart.ToString()).Append(",").
                Append("X2=").Append(X2.ToString()).Append(",").
                Append("Y2=").Append(Y2.ToString()).Append(@"<\partdata>").AppendLine(";");

            return sb.ToString();
        }

        private bool CheckItemValAlreadyExist()
        {
            // Compares the text being edited with the same column of every other row except the
            // last, using exact case-sensitive matching. On a match the editor is emptied, the
            // edit is ended and true is returned.
            int rowIndex = ActWkListDgv.CurrentCell.RowIndex;
            int colIndex = ActWkListDgv.CurrentCell.ColumnIndex;

            string goingToSaveIterm = ((TextBox)ActWkListDgv.EditingControl).Text;

            for (int i = 0; i < ActWkListDgv.RowCount - 1; i++)
            {
                if (i != rowIndex)
                {
                    object itemInRow = ActWkListDgv[colIndex, i].Value;

                    if (itemInRow != null)
                    {
                        if (string.Equals(goingToSaveIterm, ActWkListDgv[colIndex, i].Value.ToString()))
                        {
                            MsgLab.Text = "This value [" + goingToSaveIterm + "] already exists!";
                            ActWkListDgv.EditingControl.Text = ""; 
                            ActWkListDgv.EndEdit();
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #region 补偿

        private void CutPathLab1_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the three drill types open the action selector. Other tools go straight to
                // the readiness check below.
                if (tool.TlName == "Drill" || tool.TlName == "Indexable Drill" || tool.TlName == "Chamfer Drill")
                {
                    DrillActionSelFrm form = new DrillActionSelFrm(Location.X + 398, Location.Y + 108, actionVal);
                    form.ShowDialog(this);
                    // The dialog's choice always replaces actionVal. Any name other than CleanHole
                    // or NoChipBreakHole falls back to the third picture.
                    actionVal = form.Action;

                    form.Dispose();

                    if (actionVal == "CleanHole")
                    {
                        CutPathLab1.Image = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\Dr-Cz-Stk.png");
                    }
                    else if (actionVal == "NoChipBreakHole")
                    {
                        CutPathLab1.Image = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\Dr-Mz-Stk.png");
                    }
                    else
                    {
                        CutPathLab1.Image = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\Dr-Hz-Stk.png");
                    }

                    // Re-run because the CleanHole action shows a different feed.
                    setFeedSpeed();
                }

                string str;

                // Readiness is re-checked for every tool type after an action change. Unlike
                // CheckSmtDataMissingVis, this shows the returned text when data are missing.
                bool bDataReady = tool.CheckSmartTlDataReady(out str);

                if (bDataReady)
                {
                    DataMissPic.Visible = false;
                }
                else
                {
                    MsgLab.Text = str;
                    DataMissPic.Visible = true;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void setFeedSpeed()
        {
            // feed and speed come from the BinTlMachingData row for the tool's assigned ID and are
            // set before any display choice.
            SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.AsgndTlID, out feed, out speed);

            string strfeed;

            if (actionVal == "CleanHole")
            {
                Label lab = new Label();
                // For CleanHole only the displayed feed comes from DrillCleanFeed.ClFeed. A
                // throwaway Label is used because SetDecimalFormat formats into a label.
                myFunctionModel.SetDecimalFormat(lab, SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("DrillCleanFeed", "ClFeed", "ToolID", tool.AsgndTlID), myStaticVar.ConnStrTWMDB).ToDecimal());
                strfeed = lab.Text;
            }
            else
            {
                strfeed = feed.ToString(myStaticVar.MyFormat);
            }

            // Two lines: "F" followed by the feed text, then "S" followed by the speed.
            FeedSpeedLab.Text = "F" + strfeed + "\r\n" + "S" + speed.ToString();
        }


        #endregion

        private void SetG173onImgFn()
        {
            // G173on starts false, so the plain G-code picture shows until the toggle is used.
            if (G173on)
            {
                G173onPic.BackgroundImage = G173Img;
            }
            else
            {
                G173onPic.BackgroundImage = GcodeImg;
            }
        }

        private bool GetG173onVal()
        {
            // Reads Machine.CustomGCode for this CNCID as a bool. This is the machine-level
            // switch, separate from the per-run G173on.
            return SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "CustomGCode", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB).ToBool();
        }

        private void G173onPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Without the machine switch, only a Master user can go on, by enabling it in
                // G173Frm. Anyone else gets a message and nothing toggles.
                if (!G173MachOn)
                {
                    if (TWformObject.Instance.user.UserType == "Master")
                    {
                        MachineStatus.G173Frm G173Form = new MachineStatus.G173Frm(machine);
                        G173Form.ShowDialog(this);
                        G173Form.Dispose();

                        G173MachOn = GetG173onVal();
                        if (!G173MachOn)
                            return;
                    }
                    else
                    {
                        MsgLab.Text = "Only 'Master' can turn 'G173' ON from 'Machine Status' module!";
                        return;
                    }
                }

                // These two tool types are forced off on every click, even after the machine check
                // has passed.
                if (tool.TlName == "Indexable Chamfer Mill" || tool.TlName == "Tap")
                {
                    G173on = false;
                    G173onPic.BackgroundImage = GcodeImg;
                    MsgLab.Text = "Chamfer mill and Tap don't have \"G173\" features!";
                    return;
                }

                // For every other tool each click flips the per-run choice, and the picture
                // follows.
                if (G173on)
                {
                    G173on = false;
                }
                else
                {
                    G173on = true;
                }

                SetG173onImgFn();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void SaveGoLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
 
                // One button with two roles. With unsaved changes it only saves; otherwise, if
                // tool data are ready, it asks for confirmation of the shown setup and then calls
                // NextClick. When nothing changed and data are missing, the click does nothing.
                if (dataChangedF)
                {
                    Save();
                }
                else if (!DataMissPic.Visible)
                {
                    // The confirm dialog receives label texts, so it shows exactly what is on
                    // screen.
                    SmtMatConfFrm form = new SmtMatConfFrm(X2Lab.Text, Y2Lab.Text, HeightLab.Text, ZsLab.Text, FixtureLab.Text, PartNumLab.Text);
                    form.ShowDialog();

                    if (form.result == DialogResult.Yes)
                    {
                        NextClick();
                    }
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void EditPartDimClick(object sender, EventArgs e)
        {
            try
            {
                GoToEditPartDim();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        //Material
        private void HeightLab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps thick in step with the label. If the conversion throws, thick keeps its
                // previous value and the message is shown.
                thick = HeightLab.Text.ToDecimal();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void PartNumLab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Parsed with ToInt16. If the conversion throws, numOfPart keeps its previous
                // value.
                numOfPart = PartNumLab.Text.ToInt16();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void X2Lab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps X2 in step with the label; NextClick and the Xmax check both read this
                // field.
                X2 = X2Lab.Text.ToDecimal();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void Y2Lab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps Y2 in step with the label; Y2 is passed to the head code generator.
                Y2 = Y2Lab.Text.ToDecimal();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void ActWkListDgv_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();

                // The editor always receives oriWkRowDataList, the rows read at load. Its returned
                // list becomes newWkRowDataList, the active grid is rebuilt, and fileContent is
                // regenerated so that UpdateSavePic can detect the edit.
                WkListEditorFrm form = new WkListEditorFrm(wkListFilePath, X2, Y2, numOfPart);
                form.WorkDataList = oriWkRowDataList;
                form.ShowDialog(this);

                SetNewWkListData(form.WorkDataList);

                form.Dispose();

                ShowActiveWkList(newWkRowDataList);

                fileContent = GenWKListDataFileContent();

                //Judge whether saved
                UpdateSavePic();
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private string GenWKListDataFileContent()
        {
            StringBuilder sb = new StringBuilder();

            // Each row becomes "<row>Item=..,X=..,Y=..,Zw=..,Uw=..,Activated=..<\row>;" plus a
            // line break, which is the format ParseRowData reads back. Example: item A with X 10,
            // Y 5, Zw 3 and no Uw gives "<row>Item=A,X=10,Y=5,Zw=3,Uw=,Activated=" followed by the
            // flag's text.
            for (int i = 0; i < newWkRowDataList.Count; i++)
            {
                sb.Append(@"<row>").Append("Item=" + newWkRowDataList[i].Item).Append(",").
                   Append("X=" + newWkRowDataList[i].x).Append(",").
                   Append("Y=" + newWkRowDataList[i].y).Append(",").
                   Append("Zw=" + newWkRowDataList[i].z).Append(",").
                   Append("Uw=" + newWkRowDataList[i].z_uw).Append(",").
                   Append("Activated=" + newWkRowDataList[i].Activated).Append(@"<\row>").AppendLine(";");
            }

            return sb.ToString();
        }

        private void SetNewWkListData(List<SmtRowData> data)
        {
            // Fills the existing list object instead of replacing it, so the field always refers
            // to the same list.
            newWkRowDataList.Clear();

            foreach (SmtRowData item in data)
                newWkRowDataList.Add(item);
        }

        private void ShowActiveWkList(List<SmtRowData> sourceDataList)
        {
            // Rebuilds the grid from scratch. Example: rows flagged true, false, true give two
            // grid rows, and a single row is shown whatever its flag. An empty list leaves no
            // rows, which NextClick reports as no activated item.
            ActWkListDgv.RowCount = 0;

            //避免只有一行時沒有item項目被納入OriWkPieceDgv.Row
            if (sourceDataList.Count == 1)
            {
                ActWkListDgv.RowCount += 1;
                int cRow = ActWkListDgv.RowCount - 1;

                ActWkListDgv[Item.Name, cRow].Value = sourceDataList[0].Item;
                ActWkListDgv[X.Name, cRow].Value = sourceDataList[0].x;
                ActWkListDgv[Y.Name, cRow].Value = sourceDataList[0].y;
                ActWkListDgv[ZW.Name, cRow].Value = sourceDataList[0].z;
                ActWkListDgv[UW.Name, cRow].Value = sourceDataList[0].z_uw;
            }
            else
            {
                for (int i = 0; i < sourceDataList.Count; i++)
                {
                    if (sourceDataList[i].Activated.ToBool())
                    {
                        ActWkListDgv.RowCount += 1;
                        int cRow = ActWkListDgv.RowCount - 1;

                        ActWkListDgv[Item.Name, cRow].Value = sourceDataList[i].Item;
                        ActWkListDgv[X.Name, cRow].Value = sourceDataList[i].x;
                        ActWkListDgv[Y.Name, cRow].Value = sourceDataList[i].y;
                        ActWkListDgv[ZW.Name, cRow].Value = sourceDataList[i].z;
                        ActWkListDgv[UW.Name, cRow].Value = sourceDataList[i].z_uw;
                    }
                }
            }
        }

        #region Windows Form 设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinTlExecutionFrm));
            this.OriWKListDgv = new System.Windows.Forms.DataGridView();
            this.ActiveSticker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemOriSKDgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XOriSKDgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YOriSKDgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZWOriSKDgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWOriSKDgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemActivated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActWkListDgv = new System.Windows.Forms.DataGridView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.SQLabel = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.MachNoLab = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CutPathLab1 = new System.Windows.Forms.Label();
            this.Y2Lab = new System.Windows.Forms.Label();
            this.X2Lab = new System.Windows.Forms.Label();
            this.HeightLab = new System.Windows.Forms.Label();
            this.PartNumLab = new System.Windows.Forms.Label();
            this.FixtureLab = new System.Windows.Forms.Label();
            this.PasteLab = new System.Windows.Forms.Label();
            this.PasteTextLab = new System.Windows.Forms.Label();
            this.ActStkLab = new System.Windows.Forms.Label();
            this.TlNoLab = new System.Windows.Forms.Label();
            this.DiaLab = new System.Windows.Forms.Label();
            this.G173onPic = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FeedSpeedLab = new System.Windows.Forms.Label();
            this.SaveGoLab = new System.Windows.Forms.Label();
            this.DataMissPic = new System.Windows.Forms.PictureBox();
            this.ZsLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.OriWKListDgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActWkListDgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.G173onPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.SuspendLayout();
            // 
            // OriWKListDgv
            // 
            this.OriWKListDgv.AllowUserToDeleteRows = false;
            this.OriWKListDgv.AllowUserToResizeColumns = false;
            this.OriWKListDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.OriWKListDgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OriWKListDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.OriWKListDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.OriWKListDgv.ColumnHeadersVisible = false;
            this.OriWKListDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActiveSticker,
            this.ItemOriSKDgv,
            this.XOriSKDgv,
            this.YOriSKDgv,
            this.ZWOriSKDgv,
            this.UWOriSKDgv,
            this.ItemActivated});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.OriWKListDgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.OriWKListDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.OriWKListDgv.Location = new System.Drawing.Point(963, 137);
            this.OriWKListDgv.MultiSelect = false;
            this.OriWKListDgv.Name = "OriWKListDgv";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OriWKListDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.OriWKListDgv.RowHeadersVisible = false;
            this.OriWKListDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.RowTemplate.Height = 35;
            this.OriWKListDgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OriWKListDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.OriWKListDgv.Size = new System.Drawing.Size(426, 325);
            this.OriWKListDgv.TabIndex = 288;
            this.OriWKListDgv.Visible = false;
            // 
            // ActiveSticker
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.ActiveSticker.DefaultCellStyle = dataGridViewCellStyle6;
            this.ActiveSticker.HeaderText = "ActiveSticker";
            this.ActiveSticker.Name = "ActiveSticker";
            this.ActiveSticker.ReadOnly = true;
            this.ActiveSticker.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ActiveSticker.Width = 65;
            // 
            // ItemOriSKDgv
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.ItemOriSKDgv.DefaultCellStyle = dataGridViewCellStyle7;
            this.ItemOriSKDgv.HeaderText = "Item";
            this.ItemOriSKDgv.Name = "ItemOriSKDgv";
            this.ItemOriSKDgv.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ItemOriSKDgv.Width = 60;
            // 
            // XOriSKDgv
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.XOriSKDgv.DefaultCellStyle = dataGridViewCellStyle8;
            this.XOriSKDgv.HeaderText = "X";
            this.XOriSKDgv.Name = "XOriSKDgv";
            this.XOriSKDgv.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.XOriSKDgv.Width = 74;
            // 
            // YOriSKDgv
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.YOriSKDgv.DefaultCellStyle = dataGridViewCellStyle9;
            this.YOriSKDgv.HeaderText = "Y";
            this.YOriSKDgv.Name = "YOriSKDgv";
            this.YOriSKDgv.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.YOriSKDgv.Width = 74;
            // 
            // ZWOriSKDgv
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.ZWOriSKDgv.DefaultCellStyle = dataGridViewCellStyle10;
            this.ZWOriSKDgv.HeaderText = "ZW";
            this.ZWOriSKDgv.Name = "ZWOriSKDgv";
            this.ZWOriSKDgv.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ZWOriSKDgv.Width = 74;
            // 
            // UWOriSKDgv
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.UWOriSKDgv.DefaultCellStyle = dataGridViewCellStyle11;
            this.UWOriSKDgv.HeaderText = "UW";
            this.UWOriSKDgv.Name = "UWOriSKDgv";
            this.UWOriSKDgv.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UWOriSKDgv.Width = 74;
            // 
            // ItemActivated
            // 
            this.ItemActivated.HeaderText = "ItemActivated";
            this.ItemActivated.Name = "ItemActivated";
            this.ItemActivated.Visible = false;
            this.ItemActivated.Width = 20;
            // 
            // ActWkListDgv
            // 
            this.ActWkListDgv.AllowUserToAddRows = false;
            this.ActWkListDgv.AllowUserToDeleteRows = false;
            this.ActWkListDgv.AllowUserToResizeColumns = false;
            this.ActWkListDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.ActWkListDgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ActWkListDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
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
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ActWkListDgv.DefaultCellStyle = dataGridViewCellStyle14;
            this.ActWkListDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ActWkListDgv.Location = new System.Drawing.Point(563, 96);
            this.ActWkListDgv.MultiSelect = false;
            this.ActWkListDgv.Name = "ActWkListDgv";
            this.ActWkListDgv.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ActWkListDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.ActWkListDgv.RowHeadersVisible = false;
            this.ActWkListDgv.RowHeadersWidth = 20;
            this.ActWkListDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowsDefaultCellStyle = dataGridViewCellStyle16;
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
            this.ActWkListDgv.TabIndex = 287;
            this.ActWkListDgv.Click += new System.EventHandler(this.ActWkListDgv_Click);
            // 
            // Item
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.Item.DefaultCellStyle = dataGridViewCellStyle17;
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
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.Y.DefaultCellStyle = dataGridViewCellStyle19;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.ReadOnly = true;
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Y.Width = 40;
            // 
            // ZW
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.ZW.DefaultCellStyle = dataGridViewCellStyle20;
            this.ZW.HeaderText = "ZW";
            this.ZW.Name = "ZW";
            this.ZW.ReadOnly = true;
            this.ZW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ZW.Width = 50;
            // 
            // UW
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            this.UW.DefaultCellStyle = dataGridViewCellStyle21;
            this.UW.HeaderText = "UW";
            this.UW.Name = "UW";
            this.UW.ReadOnly = true;
            this.UW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UW.Width = 50;
            // 
            // MaterialLabel
            // 
            this.MaterialLabel.BackColor = System.Drawing.Color.Transparent;
            this.MaterialLabel.Location = new System.Drawing.Point(5, 39);
            this.MaterialLabel.Name = "MaterialLabel";
            this.MaterialLabel.Size = new System.Drawing.Size(167, 23);
            this.MaterialLabel.TabIndex = 228;
            this.MaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaterialLabel.Click += new System.EventHandler(this.MaterialLabel_Click);
            // 
            // SQLabel
            // 
            this.SQLabel.BackColor = System.Drawing.Color.White;
            this.SQLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SQLabel.Location = new System.Drawing.Point(398, 88);
            this.SQLabel.Name = "SQLabel";
            this.SQLabel.Size = new System.Drawing.Size(60, 76);
            this.SQLabel.TabIndex = 229;
            this.SQLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.SystemColors.ControlText;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolTypePic.Location = new System.Drawing.Point(243, 85);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(87, 81);
            this.ToolTypePic.TabIndex = 225;
            this.ToolTypePic.TabStop = false;
            this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // MachNoLab
            // 
            this.MachNoLab.BackColor = System.Drawing.Color.Transparent;
            this.MachNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNoLab.Location = new System.Drawing.Point(691, 12);
            this.MachNoLab.Name = "MachNoLab";
            this.MachNoLab.Size = new System.Drawing.Size(63, 36);
            this.MachNoLab.TabIndex = 235;
            this.MachNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.MachNoLab, "Click here to select a machine number!");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(699, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 244;
            this.label2.Text = "Machine";
            // 
            // CutPathLab1
            // 
            this.CutPathLab1.BackColor = System.Drawing.Color.Transparent;
            this.CutPathLab1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CutPathLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CutPathLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutPathLab1.Location = new System.Drawing.Point(330, 85);
            this.CutPathLab1.Name = "CutPathLab1";
            this.CutPathLab1.Size = new System.Drawing.Size(66, 81);
            this.CutPathLab1.TabIndex = 245;
            this.CutPathLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CutPathLab1.Click += new System.EventHandler(this.CutPathLab1_Click);
            // 
            // Y2Lab
            // 
            this.Y2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Y2Lab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Y2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Y2Lab.Location = new System.Drawing.Point(646, 589);
            this.Y2Lab.Name = "Y2Lab";
            this.Y2Lab.Size = new System.Drawing.Size(52, 20);
            this.Y2Lab.TabIndex = 286;
            this.Y2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Y2Lab.TextChanged += new System.EventHandler(this.Y2Lab_TextChanged);
            this.Y2Lab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // X2Lab
            // 
            this.X2Lab.BackColor = System.Drawing.Color.Transparent;
            this.X2Lab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.X2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X2Lab.Location = new System.Drawing.Point(591, 589);
            this.X2Lab.Name = "X2Lab";
            this.X2Lab.Size = new System.Drawing.Size(52, 20);
            this.X2Lab.TabIndex = 285;
            this.X2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.X2Lab.TextChanged += new System.EventHandler(this.X2Lab_TextChanged);
            this.X2Lab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // HeightLab
            // 
            this.HeightLab.BackColor = System.Drawing.Color.Transparent;
            this.HeightLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HeightLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeightLab.Location = new System.Drawing.Point(701, 589);
            this.HeightLab.Name = "HeightLab";
            this.HeightLab.Size = new System.Drawing.Size(52, 20);
            this.HeightLab.TabIndex = 284;
            this.HeightLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HeightLab.TextChanged += new System.EventHandler(this.HeightLab_TextChanged);
            this.HeightLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // PartNumLab
            // 
            this.PartNumLab.BackColor = System.Drawing.Color.Transparent;
            this.PartNumLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PartNumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PartNumLab.Location = new System.Drawing.Point(829, 608);
            this.PartNumLab.Name = "PartNumLab";
            this.PartNumLab.Size = new System.Drawing.Size(38, 28);
            this.PartNumLab.TabIndex = 283;
            this.PartNumLab.Text = "1";
            this.PartNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PartNumLab.TextChanged += new System.EventHandler(this.PartNumLab_TextChanged);
            this.PartNumLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // FixtureLab
            // 
            this.FixtureLab.BackColor = System.Drawing.Color.Transparent;
            this.FixtureLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FixtureLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FixtureLab.Location = new System.Drawing.Point(728, 672);
            this.FixtureLab.Name = "FixtureLab";
            this.FixtureLab.Size = new System.Drawing.Size(36, 30);
            this.FixtureLab.TabIndex = 282;
            this.FixtureLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FixtureLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // PasteLab
            // 
            this.PasteLab.BackColor = System.Drawing.Color.Transparent;
            this.PasteLab.Location = new System.Drawing.Point(944, 618);
            this.PasteLab.Name = "PasteLab";
            this.PasteLab.Size = new System.Drawing.Size(58, 130);
            this.PasteLab.TabIndex = 252;
            this.PasteLab.Click += new System.EventHandler(this.PasteLab_Click);
            // 
            // PasteTextLab
            // 
            this.PasteTextLab.BackColor = System.Drawing.Color.Transparent;
            this.PasteTextLab.Location = new System.Drawing.Point(944, 633);
            this.PasteTextLab.Name = "PasteTextLab";
            this.PasteTextLab.Size = new System.Drawing.Size(58, 24);
            this.PasteTextLab.TabIndex = 253;
            this.PasteTextLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PasteTextLab.Click += new System.EventHandler(this.PasteLab_Click);
            // 
            // ActStkLab
            // 
            this.ActStkLab.BackColor = System.Drawing.Color.Transparent;
            this.ActStkLab.Location = new System.Drawing.Point(178, 117);
            this.ActStkLab.Name = "ActStkLab";
            this.ActStkLab.Size = new System.Drawing.Size(58, 46);
            this.ActStkLab.TabIndex = 258;
            // 
            // TlNoLab
            // 
            this.TlNoLab.BackColor = System.Drawing.Color.Transparent;
            this.TlNoLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoLab.Location = new System.Drawing.Point(178, 89);
            this.TlNoLab.Name = "TlNoLab";
            this.TlNoLab.Size = new System.Drawing.Size(58, 26);
            this.TlNoLab.TabIndex = 257;
            this.TlNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DiaLab
            // 
            this.DiaLab.BackColor = System.Drawing.Color.Transparent;
            this.DiaLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DiaLab.Location = new System.Drawing.Point(396, 85);
            this.DiaLab.Name = "DiaLab";
            this.DiaLab.Size = new System.Drawing.Size(64, 81);
            this.DiaLab.TabIndex = 259;
            this.DiaLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // G173onPic
            // 
            this.G173onPic.BackColor = System.Drawing.Color.White;
            this.G173onPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.G173onPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.G173onPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.G173onPic.Location = new System.Drawing.Point(5, 85);
            this.G173onPic.Name = "G173onPic";
            this.G173onPic.Size = new System.Drawing.Size(84, 81);
            this.G173onPic.TabIndex = 260;
            this.G173onPic.TabStop = false;
            this.G173onPic.Click += new System.EventHandler(this.G173onPic_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(173, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 81);
            this.label1.TabIndex = 261;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FeedSpeedLab
            // 
            this.FeedSpeedLab.BackColor = System.Drawing.Color.Transparent;
            this.FeedSpeedLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FeedSpeedLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FeedSpeedLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FeedSpeedLab.Location = new System.Drawing.Point(89, 85);
            this.FeedSpeedLab.Name = "FeedSpeedLab";
            this.FeedSpeedLab.Size = new System.Drawing.Size(84, 81);
            this.FeedSpeedLab.TabIndex = 262;
            this.FeedSpeedLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SaveGoLab
            // 
            this.SaveGoLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveGoLab.Location = new System.Drawing.Point(815, 19);
            this.SaveGoLab.Name = "SaveGoLab";
            this.SaveGoLab.Size = new System.Drawing.Size(195, 92);
            this.SaveGoLab.TabIndex = 270;
            this.SaveGoLab.Click += new System.EventHandler(this.SaveGoLab_Click);
            // 
            // DataMissPic
            // 
            this.DataMissPic.BackColor = System.Drawing.SystemColors.ControlText;
            this.DataMissPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DataMissPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DataMissPic.Location = new System.Drawing.Point(245, 151);
            this.DataMissPic.Name = "DataMissPic";
            this.DataMissPic.Size = new System.Drawing.Size(84, 15);
            this.DataMissPic.TabIndex = 271;
            this.DataMissPic.TabStop = false;
            // 
            // ZsLab
            // 
            this.ZsLab.BackColor = System.Drawing.Color.Transparent;
            this.ZsLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZsLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZsLab.Location = new System.Drawing.Point(563, 681);
            this.ZsLab.Name = "ZsLab";
            this.ZsLab.Size = new System.Drawing.Size(79, 20);
            this.ZsLab.TabIndex = 289;
            this.ZsLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ZsLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // BinTlExecutionFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ZsLab);
            this.Controls.Add(this.OriWKListDgv);
            this.Controls.Add(this.ActWkListDgv);
            this.Controls.Add(this.Y2Lab);
            this.Controls.Add(this.X2Lab);
            this.Controls.Add(this.HeightLab);
            this.Controls.Add(this.PartNumLab);
            this.Controls.Add(this.FixtureLab);
            this.Controls.Add(this.DataMissPic);
            this.Controls.Add(this.SaveGoLab);
            this.Controls.Add(this.DiaLab);
            this.Controls.Add(this.ActStkLab);
            this.Controls.Add(this.TlNoLab);
            this.Controls.Add(this.PasteTextLab);
            this.Controls.Add(this.PasteLab);
            this.Controls.Add(this.G173onPic);
            this.Controls.Add(this.CutPathLab1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MachNoLab);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.SQLabel);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FeedSpeedLab);
            this.Name = "BinTlExecutionFrm";
            this.Text = "BinTlExecutionFrm";
            this.Load += new System.EventHandler(this.BinTlExecutionFrm_Load);
            this.DoubleClick += new System.EventHandler(this.BinTlExecutionFrm_DoubleClick);
            this.Click += new System.EventHandler(this.BinTlExecutionFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BinTlExecutionFrm_MouseMove);
            this.Controls.SetChildIndex(this.FeedSpeedLab, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.SQLabel, 0);
            this.Controls.SetChildIndex(this.MaterialLabel, 0);
            this.Controls.SetChildIndex(this.MachNoLab, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.CutPathLab1, 0);
            this.Controls.SetChildIndex(this.G173onPic, 0);
            this.Controls.SetChildIndex(this.PasteLab, 0);
            this.Controls.SetChildIndex(this.PasteTextLab, 0);
            this.Controls.SetChildIndex(this.TlNoLab, 0);
            this.Controls.SetChildIndex(this.ActStkLab, 0);
            this.Controls.SetChildIndex(this.DiaLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.SaveGoLab, 0);
            this.Controls.SetChildIndex(this.DataMissPic, 0);
            this.Controls.SetChildIndex(this.FixtureLab, 0);
            this.Controls.SetChildIndex(this.PartNumLab, 0);
            this.Controls.SetChildIndex(this.HeightLab, 0);
            this.Controls.SetChildIndex(this.X2Lab, 0);
            this.Controls.SetChildIndex(this.Y2Lab, 0);
            this.Controls.SetChildIndex(this.ActWkListDgv, 0);
            this.Controls.SetChildIndex(this.OriWKListDgv, 0);
            this.Controls.SetChildIndex(this.ZsLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.OriWKListDgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActWkListDgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.G173onPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        protected System.Windows.Forms.Label MaterialLabel;
        protected System.Windows.Forms.Label SQLabel;
        protected System.Windows.Forms.PictureBox ToolTypePic;

        private System.Windows.Forms.Label MachNoLab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label CutPathLab1;
        private System.Windows.Forms.Label PasteLab;
        private System.Windows.Forms.Label PasteTextLab;
        private System.Windows.Forms.Label ActStkLab;
        private System.Windows.Forms.Label TlNoLab;
        private System.Windows.Forms.Label DiaLab;
        /// <summary>
        /// Shows G173Img or GcodeImg, and a click toggles the per-run G173 choice.
        /// </summary>
        private System.Windows.Forms.PictureBox G173onPic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label FeedSpeedLab;
        /// <summary>
        /// Its image is set only by UpdateSavePic, and its click either saves or starts generation.
        /// </summary>
        private System.Windows.Forms.Label SaveGoLab;
        /// <summary>
        /// Its Visible state also serves as the missing-tool-data flag read by NextClick,
        /// UpdateSavePic and the Save/Go click.
        /// </summary>
        protected System.Windows.Forms.PictureBox DataMissPic;
        /// <summary>
        /// X2Lab, Y2Lab, HeightLab and PartNumLab show the part data, and their TextChanged
        /// handlers write the matching fields. A click on any of them, or on FixtureLab or ZsLab,
        /// opens the part pad.
        /// </summary>
        private System.Windows.Forms.Label Y2Lab;
        private System.Windows.Forms.Label X2Lab;
        private System.Windows.Forms.Label HeightLab;
        private System.Windows.Forms.Label PartNumLab;
        /// <summary>
        /// Filled by ShowActiveFixtureCount; NextClick refuses to run while its text is empty.
        /// </summary>
        private System.Windows.Forms.Label FixtureLab;
        /// <summary>
        /// Hidden grid used only as the parse target for the saved file; its rows are read into
        /// oriWkRowDataList at load.
        /// </summary>
        private System.Windows.Forms.DataGridView OriWKListDgv;
        /// <summary>
        /// Read-only grid of the rows to run. NextClick and ShowActiveWkList address its cells by
        /// the Name of the columns below.
        /// </summary>
        private System.Windows.Forms.DataGridView ActWkListDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZW;
        private System.Windows.Forms.DataGridViewTextBoxColumn UW;
        /// <summary>
        /// Shows the Zs value read in GetZsVal, and its text is passed directly to the head code
        /// generator.
        /// </summary>
        private System.Windows.Forms.Label ZsLab;

        /// <summary>
        /// First column of the hidden grid. Its cells are addressed through ExecCol values rather
        /// than by name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ActiveSticker;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemOriSKDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn XOriSKDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn YOriSKDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZWOriSKDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWOriSKDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemActivated;
    }
}
