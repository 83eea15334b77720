/*
 * Lets the user assign a job's tools to machine pockets and writes the result back into the job
 * file. On load it reads the pocket count for the chosen machine tool type from the database,
 * builds one row per pocket in dgv1 and the same number of rows in dgv2, then parses the file's TW
 * and TC lines into pocket/tool pairs. Those pairs are kept twice: as a snapshot of the file and
 * as a live list the user edits. Tools taken out of pockets, or picked in the selection dialogs,
 * wait in JbTlListStr (shown in dgv2) until they are installed into an empty pocket. Comparing the
 * snapshot with the live list decides whether saving is offered; saving rebuilds everything after
 * the tool-change marker and records the highest pocket number used across the folder's .TWSE
 * files.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using CaldeVo.Common;
using CaldeVo.ZenvaTo;

namespace CaldeVo.JobControl
{
    public partial class SheetTlPlacementFrm : my16BttnForm
    {
        /// <summary>
        /// Set while the machine-grid up or down button is held; timer1 reads them to step the
        /// pocket selection repeatedly.
        /// </summary>
        private bool MachUpBtnMsHldDn, MachDnBtnMsHldDn;
        /// <summary>
        /// Number of pockets read from the database; it fixes the row count of both grids, and row
        /// i of dgv1 always stands for pocket i + 1.
        /// </summary>
        private int MachTotalPkt;
        /// <summary>
        /// Row of dgv1 that was last highlighted, so ChangeRowBkColor can restore its colours when
        /// the selection moves; install and the up/down steps also read it as the selected pocket.
        /// </summary>
        private int OldCurrentRow = 0;
        /// <summary>
        /// Hold flags for the job-list up and down buttons, read by timer2.
        /// </summary>
        private bool TlUpBtnMouseHdDn, TlDnBtnMouseHdDn;
        /// <summary>
        /// Last highlighted row of dgv2, used both for restoring colours and as the selected
        /// pending tool for install and return.
        /// </summary>
        private int OldCurrentRow2 = 0;
        private string filePath = string.Empty;
        private string progName = string.Empty;
        /// <summary>
        /// Pocket/tool pairs exactly as parsed from the file; it is filled only by ScanJbFile and
        /// serves as the baseline for change detection and for the duplicate-pocket check.
        /// </summary>
        private List<PnTn> oriMachTablePktTlPrList = new List<PnTn>();
        /// <summary>
        /// Live pocket/tool pairs that the user edits; it starts as the same pairs as the snapshot,
        /// and GenTWSEfile writes it out.
        /// </summary>
        private List<PnTn> MachTablePktTlPrList = new List<PnTn>();
        private List<string> JbTlListStr = new List<string>();//Store the tool need to input for a job
        /// <summary>
        /// Full file text read on load; its part up to the marker is kept as the header when
        /// saving.
        /// </summary>
        private string oriContent = string.Empty;
        private string content = string.Empty;
        /// <summary>
        /// Appended after the header when saving, but only if it is not empty.
        /// </summary>
        private string notes = string.Empty;
        /// <summary>
        /// Marker line that separates the kept header from the generated tool-change block; the
        /// text up to and including it survives a save.
        /// </summary>
        private readonly string startOfTlChange = "(TOOL CHANGE STARTS FROM HERE. WARNING: DO NOT CHANGE!)";
        /// <summary>
        /// Highest pocket number found in the folder's .TWSE files. It starts at -1 and is never
        /// reset, so repeated saves on one form keep the largest value seen so far.
        /// </summary>
        private int maxJbPn = -1;
        /// <summary>
        /// Folder of the job file; SaveMaxPn writes MaxPn.txt there and GetMaximumPn scans it.
        /// </summary>
        private string jobPath = string.Empty;

        public SheetTlPlacementFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the program name shown in the label and the job file to edit. The folder is
        /// everything before the last backslash; for a path with no backslash jobPath stays empty,
        /// and MaxPn.txt then goes to "\MaxPn.txt".
        /// </summary>
        public SheetTlPlacementFrm(string progName, string filePath)
        {
            InitializeComponent();
            this.progName = progName;
            this.filePath = filePath;
            if (filePath.Contains("\\"))
            {
                jobPath = filePath.Substring(0, filePath.LastIndexOf("\\"));
            }
        }
        /// <summary>
        /// Adds the extended window style WS_EX_COMPOSITED, which makes Windows paint the form and
        /// its child controls double-buffered, so the grids and the image cells repaint without
        /// flicker.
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
        /// The order matters here: the grids must already have one row per pocket before ScanJbFile
        /// writes tools into row pn - 1. Any exception only ends up in MsgLab, and the finally
        /// block sets the background even when no machine is configured.
        /// </summary>
        private void SheetTlPlacementFrm_Load(object sender, EventArgs e)
        {
            try
            {
                ProgNameLb.Text = progName;
                myFunctionModel.GetNSavePic(NSavepic);
                myFunctionModel.GetTlTypePic(TlTypepic);
                MachTotalPkt = GetMaxMachPkt();
                // With zero pockets nothing else is built, so both grids stay empty.
                if (MachTotalPkt <= 0)
                {
                    MsgLab.Text = "No machine has been setup, please setup machines first!";
                    return;
                }
                SetDataGridView1Column();
                SetDataGridView2Column();
                oriContent = myFunctionModel.GetFileContent(filePath);
                ScanJbFile(oriContent);
                CalEmptyPktCount();
                ChangeRowBkColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            { SetBkgImage(); }

        }
        /// <summary>
        /// Runs after a successful save and writes the largest pocket number as plain text.
        /// </summary>
        private void SaveMaxPn() 
        {
            GetMaximumPn();
            myFunctionModel.SaveFiles(jobPath + "\\MaxPn.txt", maxJbPn.ToString());
        }
        /// <summary>
        /// Asks JobSelect to fill a six-slot array with .TWSE file paths from the job folder; slots
        /// left null or empty are skipped. Each remaining file is parsed, and the largest result is
        /// kept in maxJbPn.
        /// </summary>
        private void GetMaximumPn()
        {
            string[] FilePaths = new string[6]; JobSelect.GetFileNames(jobPath, ref FilePaths, MsgLab, ".TWSE");
            string jbContent;
            int maxPnTmp;
            foreach (var FilePath in FilePaths)
            {
                if (FilePath == null || FilePath == string.Empty) continue;
                jbContent= myFunctionModel.GetFileContent(FilePath);
                maxPnTmp = GetMaxPnFromJbFile(jbContent);
                if (maxPnTmp > maxJbPn) maxJbPn = maxPnTmp;
            }
        }
        /// <summary>
        /// Returns the highest pocket number in the TW and TC lines of one file, or -1 when the
        /// content is empty or has no such lines. For "TW5&lt;!-12--&gt;M06", splitting on the
        /// three markers with empty entries removed gives ["5", "12", "M06"], so the pocket is 12.
        /// Comment lines begin with "(" and are never matched.
        /// </summary>
        private int GetMaxPnFromJbFile(string content)
        {
            int maxPn = -1;
            if (content == string.Empty) return maxPn;
            //Search for job codes
            string[] rows = content.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var row in rows)
            {
                string[] ss;
                int xpn; string[] ss2;int j;
                if (row.StartsWith("TW")&&row.Contains("<!-")&&row.Contains("-->"))
                {
                    ss = row.Split(new string[] { "TW", "<!-", "-->" }, StringSplitOptions.RemoveEmptyEntries);
                    // Skips a line that yields no pocket part after the split.
                    if (ss.Length < 2) continue;
                    //ss[1] is pocket no, ss[0] is Tool no
                    xpn = myConvertor.ToInt32(ss[1]);
                    if (xpn > maxPn) maxPn = xpn;
                }
                else if (row.StartsWith("TC") && row.Contains("<!-") && row.Contains("-->"))
                {
                    ss2 = row.Split(new string[] { "TC", "<!-", "-->" }, StringSplitOptions.RemoveEmptyEntries);
                    if (ss2.Length < 2) continue;
                    //ss2[1] is pocket no, ss2[0] is Tool no
                    j = myConvertor.ToInt32(ss2[1]);
                    if (j > maxPn) maxPn = j;
                }
            }
            return maxPn;
        }

        /// <summary>
        /// Rebuilds the pocket table from the file text, using the same line format as
        /// GetMaxPnFromJbFile. Regular tools keep their number as the key, for example "5". Common
        /// tools are stored with a "C" prefix, for example "C3", which is how the rest of the form
        /// tells the two kinds apart. Tool numbers are 1-based indexes into the TWformObject
        /// arrays.
        /// </summary>
        private void ScanJbFile(string content)
        {
            //Search for job codes
            string[] rows = content.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var row in rows)
            {
                string[] ss;
                PnTn tp; Tool t; string[] ss2; PnTn cp; int i; CMTool cmt;
                if (row.StartsWith("TW") && row.Contains("<!-") && row.Contains("-->")) 
                {
                    ss = row.Split(new string[] { "TW", "<!-", "-->" }, StringSplitOptions.RemoveEmptyEntries);
                    if (ss.Length < 2) continue;
                    //ss[1] is pocket no, ss[0] is Tool no
                    tp = new PnTn();
                    tp.tn = ss[0];
                    t = TWformObject.Instance.tool[myConvertor.ToInt32(tp.tn) - 1];
                    tp.pn = myConvertor.ToInt32(ss[1]);
                    // A pocket that already appeared stops the whole scan with break, not just
                    // that line, so pairs after the duplicate are never loaded.
                    if (CheckPnExitsInOriMachList(tp.pn))
                    {
                        MsgLab.Text = "Warning: There are two tools assigned to the same pocket [" + tp.pn + "]!";
                        break;
                    }
                    // Row pn - 1 is pocket pn. Column 2 holds the picture key, which the paint
                    // handler later turns into an image path.
                    dgv1[1, tp.pn - 1].Value = tp.tn;
                    dgv1[2, tp.pn - 1].Value = t.Picture;
                    // The same pair goes into the snapshot and into the live list, so just after
                    // loading pocketDataChanged reports no change.
                    oriMachTablePktTlPrList.Add(tp);
                    MachTablePktTlPrList.Add(tp);
                }
                else if (row.StartsWith("TC") && row.Contains("<!-") && row.Contains("-->"))                    
                {
                    ss2 = row.Split(new string[] { "TC", "<!-", "-->" }, StringSplitOptions.RemoveEmptyEntries);
                    if (ss2.Length < 2) continue;
                    //ss2[1] is pocket no, ss2[0] is Tool no
                    cp = new PnTn();
                    // The "C" prefix here matches the "T" + "C3" form that AddTWTCcodes writes
                    // back, for example "TC3<!-7-->M06".
                    cp.tn = "C" + ss2[0];
                    cp.pn = myConvertor.ToInt32(ss2[1]);
                    i = myConvertor.ToInt16(ss2[0]);
                    cmt = TWformObject.Instance.comTool[i - 1];
                    if (CheckPnExitsInOriMachList(cp.pn))
                    {
                        MsgLab.Text = "Warning: There are two tools assigned to the same pocket [" + cp.pn + "]!";
                        break;
                    }
                    dgv1[1, cp.pn - 1].Value = cp.tn;
                    dgv1[2, cp.pn - 1].Value = cmt.Picture;
                    oriMachTablePktTlPrList.Add(cp);
                    MachTablePktTlPrList.Add(cp);
                }
            }
        }
        /// <summary>
        /// Linear search by pocket number only; the tool number is ignored.
        /// </summary>
        private bool CheckPnExitsInOriMachList(int pn)
        {
            for (int i = 0; i < oriMachTablePktTlPrList.Count; i++)
            {
                if (oriMachTablePktTlPrList[i].pn== pn) { return true; }
            }
            return false;
        }
        /// <summary>
        /// Shows how many tools are still waiting in the job list for a pocket.
        /// </summary>
        private void RequiredPkt()
        {
            RequiredPocketCount.Text = JbTlListStr.Count.ToString();
        }
        /// <summary>
        /// Empty pockets are the total minus the installed pairs; for example 24 pockets with 5
        /// installed shows 19.
        /// </summary>
        private void CalEmptyPktCount()
        {            
            int tmp = MachTotalPkt - MachTablePktTlPrList.Count;
            EmptyPktCount.Text = tmp.ToString();
        }
        /// <summary>
        /// Fills pocket numbers 1..MachTotalPkt with empty tool cells. Every pocket cell starts
        /// DarkGray, which is the "not marked for removal" colour that ToggleMachineFirstCol and
        /// RemoveTool compare against.
        /// </summary>
        private void SetDataGridView1Column()
        {
            dgv1.RowCount = 0;            
            for (int i = 0; i < MachTotalPkt; i++)
            {
                dgv1.RowCount += 1;                                
                dgv1[0, i].Value = i + 1;
                dgv1[1, i].Value = "";
                dgv1[2, i].Value = "";
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i, Color.DarkGray, Color.DarkGray);                
            }
            // Puts the selection on the first pocket's tool column, so the first ChangeRowBkColor
            // highlights row 0.
            dgv1.CurrentCell = dgv1[1, 0];
            ChangeRowBkColor();
        }
        /// <summary>
        /// Gives the job list as many rows as there are pockets. InputNeededTool writes pending
        /// tools by row index into these rows. The first row starts highlighted.
        /// </summary>
        private void SetDataGridView2Column()
        {
            dgv2.RowCount = MachTotalPkt;
            for (int i = 0; i < MachTotalPkt; i++)
            {                
                dgv2[0, i].Value = "";
                RightSideRowColor(i, Color.White);
            }
            dgv2.CurrentCell = dgv2[0, 0];
            RightSideRowColor(0, Color.Khaki);

        }
        /// <summary>
        /// Colours only the two visible columns of a dgv2 row; the third column is hidden.
        /// </summary>
        private void RightSideRowColor(int row, Color color)
        {
            ChangeRowColor.SetBkColorSelectionBkColor(dgv2, 0, row, color, color);
            ChangeRowColor.SetBkColorSelectionBkColor(dgv2, 1, row, color, color);
        }
        /// <summary>
        /// Reads the highest pocket number stored for the currently chosen machine tool type.
        /// Single quotes are doubled so the value stays inside the SQL string literal, and a null
        /// choice is sent as an empty string. The field is converted with ToInt16, and Load treats
        /// a result of 0 or less as "no machine set up".
        /// </summary>
        private int GetMaxMachPkt()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT MAX([Pocket]) FROM [dbo].[");
            sb.Append("Machine");
            sb.AppendLine("]");
            sb.Append("WHERE [MachTlType] ='");
            sb.Append((myStaticVar.MachTlTypeChosen ?? string.Empty).Replace("'", "''"));
            sb.Append("'");
            return myConvertor.ToInt16(SQLFunctions.SelectOneField(sb.ToString(),
            myStaticVar.ConnStrTWMDB));
        }
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\SheetTPL-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Rewrites the job file from the live pocket list. It returns false and writes nothing
        /// when no tool is installed. Pending tools in JbTlListStr are discarded first.
        /// </summary>
        private bool GenTWSEfile()
        {
            if (MachTablePktTlPrList.Count <= 0) 
            {
                MsgLab.Text = "No tool has been installed into machine pocket!";
                return false; 
            }            
            if (JbTlListStr.Count > 0) { JbTlListStr.Clear(); }                     
            StringBuilder sb = new StringBuilder();                                

            // When the marker is present, the text up to the end of the marker is kept unchanged
            // and everything after it is regenerated.
            if (oriContent != string.Empty && oriContent.Contains(startOfTlChange))
            {
                string head = oriContent.Substring(0, oriContent.IndexOf(startOfTlChange) + startOfTlChange.Length);
                // Adds a leading blank line when the original does not start with one, so the
                // output begins with a newline just like the freshly built header.
                if (!oriContent.StartsWith("\r\n")) sb.AppendLine();
                sb.AppendLine(head);                
            }
            else
            {
                DateTime dttmstrn = DateTime.Now;
                string timestamp = "TIMESTAMP", warning = "WARNING";
                string strTmp = "<!-" + timestamp + ":[" + dttmstrn.ToString() + "]. " + warning + ": DO NOT CHANGE!-->\r\n";
                sb.AppendLine();               
                // The program number is progName up to its last '-'; for example "1234-A" gives
                // "O1234" followed by the timestamp comment. progName must contain '-', because
                // otherwise Substring receives -1 and throws, and the exception reaches MsgLab
                // through the click handler.
                sb.Append("O").Append(progName.Substring(0, progName.LastIndexOf("-"))).AppendLine(strTmp);
                sb.AppendLine(startOfTlChange); 
            }
            if (notes.ToString() != string.Empty) sb.Append(notes.ToString());

            // Tool blocks, then a blank line, then M30 and % close the program.
            AddTWTCcodes(sb); sb.AppendLine();sb.AppendLine("M30");sb.AppendLine("%");

            // Only a file that already had content is passed through AddTimestamp; a new file is
            // saved as built.
            if (oriContent != string.Empty)
            {
                content = myFunctionModel.AddTimestamp(sb.ToString(), "Other");
            }
            else
            { content = sb.ToString();}
            myFunctionModel.SaveFiles(filePath, content);
            return true;
        }

        /// <summary>
        /// Sorts the live list in place with PnTnPairSortClass and appends one block per pair. Each
        /// block is a "(name: description)" comment followed by the tool-change line
        /// "T&lt;tool&gt;&lt;!-&lt;pocket&gt;--&gt;M06". Regular tools produce "TW5..." and common
        /// tools produce "TC3...", because their key already carries the C.
        /// </summary>
        private void AddTWTCcodes(StringBuilder sb)
        {
            IComparer<PnTn> comp = new CaldeVo.Common.ZenvaToFunction.PnTnPairSortClass();
            MachTablePktTlPrList.Sort(comp);
            for (int i = 0; i < MachTablePktTlPrList.Count; i++)
            {
                string tlNum = MachTablePktTlPrList[i].tn;
                string pNum = MachTablePktTlPrList[i].pn.ToString();
                if (tlNum.ToUpper().StartsWith("C"))
                {
                    sb.AppendLine();
                    CMTool comTool = TWformObject.Instance.comTool[myConvertor.ToInt32(tlNum.Substring(1)) - 1];

                    sb.Append("(").Append(comTool.TlName).Append(": ");
                    // Common-tool descriptions are flattened onto the one comment line by turning
                    // each line break into a space.
                    if (comTool.Description.Contains("\r\n"))
                    {
                        string des = comTool.Description.Replace("\r\n", " ").Replace("\n", " ");
                        sb.Append(des).AppendLine(")");
                    }
                    else if (comTool.Description.Contains("\n"))
                    {
                        string des = comTool.Description.Replace("\n", " ");
                        sb.Append(des).AppendLine(")");
                    }
                    else
                    {
                        sb.Append(comTool.Description).AppendLine(")");
                    }
                    sb.Append("T").Append(tlNum).Append("<!-").Append(pNum).Append("-->")
                    .AppendLine("M06");
                }
                else
                {
                    sb.AppendLine(); 
                    Tool tool = TWformObject.Instance.tool[myConvertor.ToInt32(tlNum) - 1];

                    sb.Append("(").Append(tool.TlName).Append(": ");
                    // A multi-line regular-tool description becomes one parenthesised comment per
                    // line. For example "A\r\nB" gives "(Name: A)" then "(B)". A description made
                    // only of line breaks splits into nothing, so the lone ")" closes the opened
                    // comment.
                    if (tool.Description.Contains("\r\n") || tool.Description.Contains("\n"))
                    {
                        string[] des = tool.Description.Split(new string[] { "\r\n", "\n" },
                            StringSplitOptions.RemoveEmptyEntries);
                        bool first = true;
                        foreach (var d in des)
                        {
                            if (!first) sb.Append("(");
                            sb.Append(d).AppendLine(")");
                            first = false;
                        }
                        if (des.Length == 0) sb.AppendLine(")");
                    }
                    else
                    {
                        sb.Append(tool.Description).AppendLine(")");
                    }
                    sb.Append("TW").Append(tlNum).Append("<!-").Append(pNum).Append("-->")
                   .AppendLine("M06");
                }
            }
        }

        /// <summary>
        /// Saves only after the user confirms. MaxPn.txt is written and ReturnFn called only when
        /// the file was actually generated.
        /// </summary>
        private void SaveAndReturn()
        {
            if (YesNoSmalFrm.Show("SaveTWIGcode") == DialogResult.Yes)
            {
                if (GenTWSEfile()) { SaveMaxPn(); ReturnFn(); }
                
            }
        }
        /// <summary>
        /// Dispatches clicks on the drawn buttons by their RectArray index. Save is ignored while
        /// NSavepic is visible, which means no pocket changes. Each editing action is followed by
        /// UpdateSavePic, so the save indicator tracks the live list.
        /// </summary>
        private void SheetTlPlacementFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (RectArray[0].IsInside(cursorX, cursorY))
                { if (!NSavepic.Visible) { SaveAndReturn(); } }
                else if (RectArray[1].IsInside(cursorX, cursorY))
                { }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    // Pending tools must be confirmed away before leaving; declining cancels the
                    // exit.
                    if (JbTlListStr.Count > 0)
                    {
                        if (YesNoSmalFrm.Show("ReturnTlToTW") == DialogResult.Yes)
                        {
                            JbTlListStr.Clear();
                        }
                        else { return; }
                    }
                    // Offers to save only when pockets changed. ReturnFn runs afterwards whether
                    // or not that prompt was accepted.
                    if (!NSavepic.Visible) { SaveAndReturn(); }
                    ReturnFn();
                }
                else if (RectArray[7].IsInside(cursorX, cursorY))//Remove Btn
                {
                    RemoveTool();
                    UpdateSavePic();
                }
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    ReturnToolWall();
                    UpdateSavePic();
                }
                else if (RectArray[15].IsInside(cursorX, cursorY))//Install Btn
                {
                    InstallTool();
                    UpdateSavePic();
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))//Select Tl Btn
                {
                    SelectTool();
                    UpdateSavePic();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Drops the selected pending tool from JbTlListStr by value and redraws the job list. An
        /// empty or null selected cell does nothing.
        /// </summary>
        private void ReturnToolWall()
        {
            //Check if the cell is not empty
            if (dgv2[0, OldCurrentRow2].Value != null)
            {
                string v = dgv2[0, OldCurrentRow2].Value.ToString();
                if (v == "") return;
                JbTlListStr.Remove(v);
                RequiredPkt();
                InputNeededTool();
                ChangeRowBackColor2();
            }
        }
        /// <summary>
        /// Builds an exclusion list of every tool already in a pocket or already pending, so the
        /// selection dialog can leave them out. A TlTypeID of -1 from the type dialog means it was
        /// cancelled. Chosen tools are added to the pending list without duplicates, and dgv2 is
        /// then redrawn.
        /// </summary>
        private void SelectTool()
        {
            if (MachTotalPkt <= 0) return;
            //Collect the tools already in the machine and in the job list
            List<string> TlNoInWall = new List<string>();
            int i = 0;
            for (i = 0; i < MachTablePktTlPrList.Count; i++)
            { TlNoInWall.Add(MachTablePktTlPrList[i].tn); }
            for (i = 0; i < JbTlListStr.Count; i++)
            { TlNoInWall.Add(JbTlListStr[i]); }
            //Choose tool release wall type
            SmtRelTlTypeSelFrm frm = new SmtRelTlTypeSelFrm(); frm.ShowDialog(this);

            if (frm.TlTypeID == -1)
            {
                frm.Dispose();
                return;
            }

            SmtRelTlFrm frm1 = new SmtRelTlFrm(frm.TlTypeID, TlNoInWall);
            frm.Dispose(); frm1.ShowDialog(this);
            List<string> SelTlNoList = frm1.GetSelTlList;

            if (SelTlNoList.Count == 0) return;
            for (i = 0; i < SelTlNoList.Count; i++)//Update table2
            {
                if (!JbTlListStr.Contains(SelTlNoList[i])) { JbTlListStr.Add(SelTlNoList[i]); }
            }
            InputNeededTool();
        }
        /// <summary>
        /// Removes every pocket whose number cell carries the removal-marker colour, so several
        /// marked pockets are cleared in one click. If none is marked, only a hint is shown.
        /// </summary>
        private void RemoveTool()
        {
            try
            {
                bool b = false;
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    if (dgv1[0, i].Style.SelectionBackColor == MyColor.TlRmvdBkColor)
                    {
                        dgv1.CurrentCell = dgv1[1, i];
                        RemovTlFn(i); b = true;
                    }
                }
                if (!b) 
                {
                    MsgLab.Text = "To remove a tool, click the corresponding pocket column first!";
                    return; 
                }
                InputNeededTool();
                RequiredPkt();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Moves the tool in one pocket back to the pending list. The pair is rebuilt from the cell
        /// values so List.Remove can find it by the struct's equality. The pocket cell is reset to
        /// DarkGray, which clears its removal mark; an empty pocket is left alone.
        /// </summary>
        private void RemovTlFn(int row)
        {
            if (dgv1[1, row].Value == null || dgv1[1, row].Value.ToString() == string.Empty) return;
            string v = dgv1[1, row].Value.ToString();
            int p = myConvertor.ToInt32(dgv1[0, row].Value); PnTn pt; pt.tn = v; 
            pt.pn = p;
            if (!JbTlListStr.Contains(v)) { JbTlListStr.Add(v); }
             MachTablePktTlPrList.Remove(pt);                           
            dgv1[1, row].Value = string.Empty; dgv1[2, row].Value = null; CalEmptyPktCount();
            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, row, Color.DarkGray, Color.DarkGray);
            ChangeRowBkColor();
        }
        /// <summary>
        /// Installs the selected pending tool into the selected pocket. The pocket must be empty
        /// and a pending tool must be selected. The grid cells, the live list, the pending list and
        /// both counters are updated together so they stay consistent.
        /// </summary>
        private void InstallTool()
        {
            if (!dgv1[1, OldCurrentRow].Value.ToString().Equals(""))
            { MsgLab.Text = "The machine pocket is not empty!"; return; }
            if (dgv2[0, OldCurrentRow2].Value.ToString().Equals(""))
            { MsgLab.Text = "No tool is selected!"; return; }
            string Tl2Mach = dgv2[0, OldCurrentRow2].Value.ToString();
            int p = myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value); PnTn pt; pt.tn = Tl2Mach; pt.pn = p;
            // A leading "C" (in either case) marks a common tool. Its number after the prefix is a
            // 1-based index into comTool; otherwise the whole text is an index into tool.
            if (Tl2Mach.ToUpper().StartsWith("C"))
            {
                int i = myConvertor.ToInt16(Tl2Mach.Substring(1));
                CMTool comTl = TWformObject.Instance.comTool[i-1];
                dgv1[1, OldCurrentRow].Value = Tl2Mach;
                dgv1[2, OldCurrentRow].Value = comTl.Picture;
            }
            else
            {
                int i = myConvertor.ToInt32(Tl2Mach);
                Tool tl = TWformObject.Instance.tool[i-1];
                dgv1[1, OldCurrentRow].Value = Tl2Mach;
                dgv1[2, OldCurrentRow].Value = tl.Picture;
            }
            dgv1.CurrentCell = dgv1[1, OldCurrentRow];
            //Make update to tool controllers
            MachTablePktTlPrList.Add(pt);
            JbTlListStr.Remove(Tl2Mach);
            RequiredPkt();
            CalEmptyPktCount();
            InputNeededTool(); 
            ChangeRowBkColor(); ChangeRowBackColor2();
        }
        /// <summary>
        /// Blanks every job-list row before InputNeededTool rewrites it, so rows left over from a
        /// longer list do not remain.
        /// </summary>
        private void ClearToolDataGridView()
        {
            for (int i = 0; i < MachTotalPkt; i++)
            { ClearTlTableRow(i); }
        }
        private void ClearTlTableRow(int row)
        {
            if (dgv2[0, row].Value != null)
            { dgv2[0, row].Value = string.Empty; }
            if (dgv2[1, row].Value != null)
            { dgv2[1, row].Value = string.Empty; }
        }
        /// <summary>
        /// Redraws dgv2 from JbTlListStr, one tool per row starting at row 0, then selects the last
        /// one. With an empty list it stops after clearing and leaves the current cell where it
        /// was. Any "C" anywhere in the text routes the entry to the common-tool branch.
        /// </summary>
        private void InputNeededTool()
        {
            ClearToolDataGridView();
            if (JbTlListStr.Count <= 0) return;
            for (int i = 0; i < JbTlListStr.Count; i++)
            {
                string Tl2Mach = JbTlListStr[i];

                dgv2[0, i].Value = Tl2Mach;
                if (Tl2Mach.ToUpper().Contains("C"))
                {
                    int j = myConvertor.ToInt32(Tl2Mach.Substring(1));
                    dgv2[1, i].Value = TWformObject.Instance.comTool[j - 1].Picture;
                }
                else
                {
                    int j = myConvertor.ToInt32(Tl2Mach);
                    Tool tl = TWformObject.Instance.tool[j - 1];
                    // Writes the parsed number back, so text such as "05" is shown as "5".
                    dgv2[0, i].Value = j.ToString();
                    dgv2[1, i].Value = tl.Picture;
                }
            }
            dgv2.CurrentCell = dgv2[0, JbTlListStr.Count - 1];
            ChangeRowBackColor2(); RequiredPkt();
        }
        /// <summary>
        /// A double-click outside every drawn button minimises the form.
        /// </summary>
        private void SheetTlPlacementFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY)) return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }
        private void SheetTlPlacementFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                if (IsActiveRect(cursorX, cursorY))
                {  myFunctionModel.SetHandCursor(this); }
                else { myFunctionModel.SetArrowCursor(this); }
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Covers the eleven RectArray entries that act as buttons; MouseMove uses it for the hand
        /// cursor and DoubleClick uses it to avoid minimising.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
            RectArray[1].IsInside(cursorX, cursorY) ||
            RectArray[3].IsInside(cursorX, cursorY) ||
            RectArray[4].IsInside(cursorX, cursorY) ||
            RectArray[7].IsInside(cursorX, cursorY) ||
            RectArray[10].IsInside(cursorX, cursorY) ||
            RectArray[11].IsInside(cursorX, cursorY) ||
            RectArray[12].IsInside(cursorX, cursorY) ||
            RectArray[15].IsInside(cursorX, cursorY) ||
            RectArray[18].IsInside(cursorX, cursorY) ||
            RectArray[19].IsInside(cursorX, cursorY))
            { return true; }
            return false;
        }
        /// <summary>
        /// The first tick comes after the timer's default 100 ms, and the interval is then set to
        /// 50 ms. Holding a button therefore moves one row, waits 100 ms, then moves every 50 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (MachUpBtnMsHldDn) { UpMachine(); }
                if (MachDnBtnMsHldDn) { DnMachine(); }
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// First snaps the current cell back to the tool column of the highlighted row, then moves
        /// up one row. At row 0 it clears the hold flag, so further ticks do nothing.
        /// </summary>
        private void UpMachine()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                int currentRow = dgv1.CurrentRow.Index;
                if (currentRow >= 1){dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, currentRow - 1];}
                else { MachUpBtnMsHldDn = false; }
                ChangeRowBkColor();
            }
        }
        /// <summary>
        /// Mirror of UpMachine: moves down one row and clears the hold flag on the last pocket.
        /// </summary>
        private void DnMachine()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[1, OldCurrentRow];
                int currentRow = dgv1.CurrentRow.Index;
                if (dgv1.RowCount > currentRow + 1){dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, currentRow + 1];}
                else { MachDnBtnMsHldDn = false; }
                ChangeRowBkColor();
            }
        }
        /// <summary>
        /// Moves the Khaki highlight in dgv1 to the current row and restores the previous row to
        /// White. It also gives ToggleMachineFirstCol the chance to flip the removal mark, and
        /// shows the description of the tool in that pocket.
        /// </summary>
        private void ChangeRowBkColor()
        {
            if (dgv1.RowCount > 0)
            {
                int currentRow = dgv1.CurrentCell.RowIndex;
                if (OldCurrentRow != currentRow)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, Color.White, Color.Khaki);
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 2, OldCurrentRow, Color.White, Color.Khaki);
                    ToggleMachineFirstCol(currentRow);
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, Color.Khaki, Color.Khaki);
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 2, currentRow, Color.Khaki, Color.Khaki);
                    OldCurrentRow = currentRow;
                }
                else
                {
                    ToggleMachineFirstCol(currentRow);
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, Color.Khaki, Color.Khaki);
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 2, currentRow, Color.Khaki, Color.Khaki);
                }
                TlDescription(dgv1, TlInMachDesc, dgv1.Columns[TlNum.Name].Index, currentRow);
            }
        }
        /// <summary>
        /// Shows a tool's description for the number in column TnCol. The common-tool text is
        /// prefixed with, for example, "C3:". A value that parses to 0 or less clears the box, and
        /// a null cell leaves the box unchanged.
        /// </summary>
        private void TlDescription(DataGridView dgv, RichTextBox tb, int TnCol, int currentRow)
        {
            if (dgv.RowCount > 0 && dgv[TnCol, currentRow].Value != null)
            {
                string v = dgv[TnCol, currentRow].Value.ToString();
                if (v.ToUpper().StartsWith("C"))
                {
                    int i;
                    i = myConvertor.ToInt32(v.Substring(1));
                    CMTool c = TWformObject.Instance.comTool[i - 1];
                    if (i > 0) { tb.Text = "C" + i.ToString() + ":\r\n" + TWformObject.Instance.comTool[i - 1].TlDes(); }
                    else { tb.Text = ""; }
                }
                else
                {
                    int i = myConvertor.ToInt32(v);
                    if (i > 0) { tb.Text = TWformObject.Instance.tool[i - 1].TlDes(); }
                    else { tb.Text = ""; }
                    
                }
            }
        }
        /// <summary>
        /// Acts only when the pocket-number cell itself is current, which happens after a click on
        /// it. For an occupied pocket it flips between DarkGray and the removal colour. An empty
        /// pocket is always forced back to DarkGray, so it can never be marked.
        /// </summary>
        private void ToggleMachineFirstCol(int currentRow)
        {
            if (dgv1.CurrentCell == dgv1[0, currentRow] && dgv1[1, currentRow].Value.ToString() != "")
            {
                if (dgv1[0, currentRow].Style.BackColor == Color.DarkGray)
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, MyColor.TlRmvdBkColor, MyColor.TlRmvdBkColor);
                }
                else { ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, Color.DarkGray, Color.DarkGray); }
            }
            else if (dgv1.CurrentCell == dgv1[0, currentRow] && dgv1[1, currentRow].Value.ToString() == "")
            {
                ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, Color.DarkGray, Color.DarkGray);
            }
        }
        /// <summary>
        /// dgv2 counterpart of ChangeRowBkColor: it moves the highlight, records OldCurrentRow2 and
        /// shows the selected pending tool's description.
        /// </summary>
        private void ChangeRowBackColor2()
        {
            if (dgv2.RowCount > 0)
            {
                int currentRow = dgv2.CurrentCell.RowIndex;
                if (OldCurrentRow2 != currentRow)
                {
                    RightSideRowColor(OldCurrentRow2, Color.White);
                    RightSideRowColor(currentRow,Color.Khaki);
                    OldCurrentRow2 = currentRow;
                }
                else
                {
                    RightSideRowColor(currentRow, Color.Khaki);
                }
                if (TlSelDesc != null) { TlDescription(dgv2, TlSelDesc, dgv2.Columns[CMTlNum.Name].Index, currentRow); }
            }
        }
        /// <summary>
        /// Same 100 ms then 50 ms repeat as timer1, driving the job-list buttons.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                timer2.Interval = 50;
                if (TlUpBtnMouseHdDn) { UpTool(); }
                if (TlDnBtnMouseHdDn) { DownTool(); }
            }
            catch (Exception ex)
            { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Moves the job-list selection up one row, clearing the hold flag at the top. Unlike
        /// UpMachine it keeps the current column.
        /// </summary>
        private void UpTool()
        {
            if (dgv2.RowCount > 0)
            {
                int currentRow = dgv2.CurrentRow.Index;
                if (currentRow >= 1) { dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, currentRow - 1]; }
                else { TlUpBtnMouseHdDn = false; }
                ChangeRowBackColor2(); this.DoubleBuffered = true;
            }
        }
        /// <summary>
        /// Moves the job-list selection down one row, clearing the hold flag at the last row.
        /// </summary>
        private void DownTool()
        {
            if (dgv2.RowCount > 0)
            {
                int currentRow = dgv2.CurrentRow.Index;
                if (dgv2.RowCount > currentRow + 1) { dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, currentRow + 1]; }
                else { TlDnBtnMouseHdDn = false; }
                ChangeRowBackColor2(); this.DoubleBuffered = true; 
            }
        }
        /// <summary>
        /// Appends a new pocket/tool pair to the live list.
        /// </summary>
        private void MachTablePktTlPrListFn(int pn, string tn)
        {
            PnTn p = new PnTn(); p.pn = pn; p.tn = tn; MachTablePktTlPrList.Add(p);
        }
        /// <summary>
        /// A click on the image of an occupied pocket opens that tool's data dialog. Every click
        /// then runs ChangeRowBkColor, which is also what toggles the removal mark when the
        /// pocket-number cell was clicked.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (e.RowIndex >= 0 && e.ColumnIndex == dgv1.Columns[TlImage.Name].Index
                    && dgv1[1, e.RowIndex].Value.ToString() != "")
                {
                    string tn = dgv1[1, e.RowIndex].Value.ToString();
                    if (tn.ToUpper().StartsWith("C")) 
                    {
                        CMTool comTl = TWformObject.Instance.comTool[myConvertor.ToInt16(tn.Substring(1)) - 1];
                        ShowSmtCMTlDataFrm(comTl); 
                    }                    
                    else
                    {
                        Tool tool = TWformObject.Instance.tool[myConvertor.ToInt16(tn) - 1];                       
                        ShowSmtTlDataFrm(tool);                        
                    }
                }
                ChangeRowBkColor();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Wired to both KeyDown and KeyUp. It forces the current cell to the tool column, so
        /// keyboard navigation moves the highlight but can never toggle a pocket's removal mark.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();
                int rowIndex = dgv1.CurrentCell.RowIndex;
                dgv1.CurrentCell = dgv1[1, rowIndex]; ChangeRowBkColor();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Draws the picture in column 2 itself: the cell is painted normally, then the image is
        /// drawn at 61×61 with a 1-pixel inset inside the 65-pixel row. Handled stops the grid from
        /// painting the stored key as text. The image is loaded again on every paint.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int column = 2;
                if (e.ColumnIndex == column && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= dgv1.RowCount - 1)
                    {
                        if (dgv1[column, e.RowIndex].Value != null && dgv1[column, e.RowIndex].Value.ToString() != "")
                        {
                            Image tlImg = myGetImage.GetImage(myFunctionModel.GetTlImgPath
                                (dgv1[column, e.RowIndex].Value.ToString()));
                            if (tlImg != null) e.Graphics.DrawImage(tlImg, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// A click on the image of a pending tool opens its data dialog, then the row highlight is
        /// updated.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (e.RowIndex >= 0 && e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index
                && dgv2[0, e.RowIndex].Value.ToString() != "") 
                {
                    string tn = dgv2[0, e.RowIndex].Value.ToString();
                    if (tn.ToUpper().StartsWith("C")) 
                    { 
                        CMTool comTl = TWformObject.Instance.comTool[myConvertor.ToInt16(tn.Substring(1)) - 1];
                        ShowSmtCMTlDataFrm(comTl); 
                    }
                    else 
                    { 
                        Tool tool = TWformObject.Instance.tool[myConvertor.ToInt16(tn) - 1];
                        ShowSmtTlDataFrm(tool);
                    }
                }
                ChangeRowBackColor2();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Wired to both KeyDown and KeyUp so the highlight and description follow keyboard moves.
        /// </summary>
        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                CleanUpMsg();
                ChangeRowBackColor2();                
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Sets the hand cursor and a tooltip over the two clickable cells of an occupied pocket,
        /// the image and the pocket number, and the arrow cursor elsewhere.
        /// </summary>
        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    if (e.ColumnIndex == dgv1.Columns[TlImage.Name].Index
                        && dgv1[1, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to view data";
                    }
                    else if (e.ColumnIndex == dgv1.Columns[Pocket.Name].Index
                        && dgv1[1, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv1[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the cell to toggle 'Select' or 'Unselect' tool to be removed";
                    }
                    else { this.Cursor = Cursors.Arrow; }
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }
        /// <summary>
        /// Same as dgv1_CellMouseEnter, but only the image cell of a pending tool is clickable.
        /// </summary>
        private void dgv2_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    if (e.ColumnIndex == dgv2.Columns[ToolImage.Name].Index
                        && dgv2[0, e.RowIndex].Value.ToString() != "")
                    {
                        this.Cursor = Cursors.Hand;
                        dgv2[e.ColumnIndex, e.RowIndex].ToolTipText = "Click the tool image to view data";
                    }
                    else { this.Cursor = Cursors.Arrow; }
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        private void dgv2_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }
        /// <summary>
        /// Draws the pending tool's picture in column 1, the same way as dgv1_CellPainting.
        /// </summary>
        private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int column = 1;
                if (e.ColumnIndex == column && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (e.RowIndex <= dgv2.RowCount - 1)
                    {
                        if (dgv2[column, e.RowIndex].Value != null && dgv2[column, e.RowIndex].Value.ToString() != "")
                        {
                            Image tlImg = myGetImage.GetImage(
                                myFunctionModel.GetTlImgPath(dgv2[column, e.RowIndex].Value.ToString()));
                            if (tlImg != null) e.Graphics.DrawImage(tlImg, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Pressing one of the four hold buttons sets its flag, clears the opposite direction's
        /// flag and starts the matching timer. Pressing anywhere else stops both timers.
        /// </summary>
        private void SheetTlPlacementFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                if (RectArray[4].IsInside(cursorX, cursorY))
                { MachUpBtnMsHldDn = true; MachDnBtnMsHldDn = false; timer1.Enabled = true; }
                else if (RectArray[12].IsInside(cursorX, cursorY))
                { MachUpBtnMsHldDn = false; MachDnBtnMsHldDn = true; timer1.Enabled = true; }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                { TlUpBtnMouseHdDn = true; TlDnBtnMouseHdDn = false; timer2.Enabled = true; }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                { TlUpBtnMouseHdDn = false; TlDnBtnMouseHdDn = true; timer2.Enabled = true; }
                else { timer1.Enabled = false; timer2.Enabled = false; }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Releasing the mouse always stops both timers. The flag of the button under the cursor is
        /// cleared too, and any flag left set is reset by the next MouseDown on that pair of
        /// buttons.
        /// </summary>
        private void SheetTlPlacementFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y; timer1.Enabled = false; timer2.Enabled = false;
                if (RectArray[4].IsInside(cursorX, cursorY)) { MachUpBtnMsHldDn = false; }
                else if (RectArray[12].IsInside(cursorX, cursorY)) { MachDnBtnMsHldDn = false; }
                if (RectArray[10].IsInside(cursorX, cursorY)) { TlUpBtnMouseHdDn = false; }
                else if (RectArray[18].IsInside(cursorX, cursorY)) { TlDnBtnMouseHdDn = false; }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        /// <summary>
        /// Reports a change when either list has a pair the other lacks. The test ignores order, so
        /// the sort done while saving does not count as a change.
        /// </summary>
        private bool pocketDataChanged() 
        {
            foreach (var pn in oriMachTablePktTlPrList) 
            {
                if (!MachTablePktTlPrList.Contains(pn)) return true;
            }
            foreach (var p in MachTablePktTlPrList) 
            {
                if (!oriMachTablePktTlPrList.Contains(p)) return true;
            }
            return false;
        }
        /// <summary>
        /// NSavepic is visible while the pockets match the file and hidden once they differ; the
        /// save button acts only while it is hidden.
        /// </summary>
        private void UpdateSavePic()
        {
            if (pocketDataChanged())
            {
                NSavepic.Visible = false;
            }
            else NSavepic.Visible = true;
        }

        /// <summary>
        /// Hides this form while the modal tool-data dialog is open, then disposes the dialog and
        /// shows this form again.
        /// </summary>
        private void ShowSmtTlDataFrm(Tool tool)
        {
            Hide();
            SmtTlDataFrm frm = new SmtTlDataFrm(tool);
            frm.ShowDialog(this);
            frm.Dispose();
            Show();
        }
        /// <summary>
        /// Same hide, show-modal, dispose and show sequence for a common tool.
        /// </summary>
        private void ShowSmtCMTlDataFrm(CMTool comTl)
        {
            Hide();
            SmtCMTlDataFrm frm = new SmtCMTlDataFrm(comTl);
            frm.ShowDialog(this);
            frm.Dispose();
            Show();
        }
    }
}
