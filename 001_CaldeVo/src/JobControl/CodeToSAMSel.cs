/*
 * Lets the user move code files from a job folder (left grid, dgv1) into six numbered slots (right
 * grid, dgv2), then convert a slot's file and save it under the SAM jobs path for the chosen
 * controller type. Load picks a G-code syntax helper by controller type, clears the shared static
 * FileLockList, lists the files of CdFolderPath on the left and sets up six empty slots on the
 * right. CdFolderPath must be set before Load runs. Clicks on the painted button rectangles route
 * to add/remove, row moves and NextFn, and holding an arrow rectangle lets timer1 repeat the move.
 * NextFn reads the file in upper case, rewrites T-codes to TW-codes outside comments, timestamps
 * and saves it, and the saved slot is then locked, painted red and blocked from further moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CaldeVo.Common;


namespace CaldeVo.JobControl
{
    /// <summary>
    /// The form is driven from two selection indexes, OldCurrentRow and OldCurrentRow2, rather than
    /// from the grids' CurrentCell, so every selection change must pass through ChangeRowBackColor
    /// or ChangeRowBackColor2 before an action uses it.
    /// </summary>
    public class CodeToSAMSel : my16BttnForm
    {
        /// <summary>
        /// One lock record per right-grid slot. This form only clears file; fix becomes true once
        /// that slot's converted file has been written.
        /// </summary>
        public struct FileLock
        {
            public string file;
            public Boolean fix;
        }
        /// <summary>
        /// Static, so it is shared by every instance of the form and keeps its state between them.
        /// It has six entries, one per dgv2 row, and is indexed by OldCurrentRow2 (0 to 5). Load
        /// resets all six entries.
        /// </summary>
        public static FileLock[] FileLockList = new FileLock[6];
        /// <summary>
        /// Set from outside before the form loads. If it is null, Load throws on Substring, the
        /// catch shows the message, and neither grid gets its rows.
        /// </summary>
        public static string CdFolderPath;
        /// <summary>
        /// These four hold flags record which arrow rectangle is pressed. MouseDown sets one of
        /// them and clears the rest, and timer1_Tick runs a move for each flag that is set.
        /// </summary>
        private bool LftUpBtnHoldDn = false;
        private bool LftDownBtnHoldDn = false;
        private bool RgtUpBtnHoldDn = false;
        private bool RgtDownBtnHoldDn = false;
        /// <summary>
        /// Left row index last passed through ChangeRowBackColor. AddFileToSAM and RmvFileFrmSAM
        /// use it as the selected left row.
        /// </summary>
        private int OldCurrentRow = 0;
        /// <summary>
        /// Slot index (0 to 5) last passed through ChangeRowBackColor2. Add, remove, NextFn,
        /// GetFileName and locking all use it as the selected slot.
        /// </summary>
        private int OldCurrentRow2 = 0;
        /// <summary>
        /// Chooses the syntax helper and the T-code replacer, and becomes one folder level in the
        /// save path.
        /// </summary>
        private string controllerType;
        /// <summary>
        /// Assigned only in Load. SearchExistTnTWn and AutoReplaceTusingTW call it, so they cannot
        /// run before Load.
        /// </summary>
        IGcodeSyntax igs;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label SelectedJobLabel;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Files2;
        /// <summary>
        /// Hidden second dgv2 column that holds each slot's lock as a bool. It is set false in
        /// SetDataGridView2Col1 and true in HighlighLockedFile.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Fixed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Files;
        public CodeToSAMSel(string cntrlType)
        {
            InitializeComponent();
            controllerType = cntrlType;
        }
        private void SetBkgImage()
        {
            try
            {
                // The path is relative to the working directory. A failed load shows the exception
                // text in MsgLab instead of throwing.
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\JFS-C.jpg");
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }
        /// <summary>
        /// Clears the grid and then grows it one row at a time, so each new row's cell is blanked
        /// and painted white right after it is added. Example: Count 6 gives rows 0 to 5, all empty
        /// and white.
        /// </summary>
        private void SetDataGridView1Col1(int Count)
        {
            //Set DataGridView1 .RowCount and column1
            dgv1.RowCount = 0;
            for (int i = 0; i < Count; i++)
            {
                dgv1.RowCount += 1;
                dgv1[0, i].Value = String.Empty;
                dgv1[0, i].Style.BackColor = Color.White;
            }
        }
        /// <summary>
        /// Always six rows, matching the length of FileLockList. Column 1 starts false, which is
        /// the unlocked state that the Value.Equals(true) checks elsewhere rely on.
        /// </summary>
        private void SetDataGridView2Col1()
        {
            //Set DataGridView2 .RowCount and column1
            dgv2.RowCount = 0;
            for (int i = 0; i < 6; i++)
            {
                dgv2.RowCount += 1;
                dgv2[0, i].Value = String.Empty;
                dgv2[0, i].Style.BackColor = Color.White;
                dgv2[1, i].Value = false;
            }
            // Puts the selection on row 0 so that it agrees with the initial OldCurrentRow2 value
            // of 0.
            dgv2.CurrentCell = dgv2[0, 0];
        }
        private void SetCodeFiles()
        {
            //Set number of rows Count by the number of files in the folder
            //if count less than 6, then count = 6
            //then set the file names in the first column

            string[] FilesName;
            try
            {
                // Lists files only, not subfolders. On failure the message is shown and the left
                // grid keeps whatever rows it had.
                FilesName = System.IO.Directory.GetFiles(CdFolderPath);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
                return;
            }

            int Count = FilesName.Length;
            // The left grid never has fewer rows than the six-slot right grid. Example: 2 files
            // give 6 rows (names in rows 0 and 1, rows 2 to 5 blank), and 9 files give 9 rows.
            if (Count < 6)
            {
                Count = 6;
            }
            SetDataGridView1Col1(Count);
            int j = 0;
            string strTemp;
            foreach (string s in FilesName)
            {
                // Only the bare name is shown. Callers rebuild the full path as CdFolderPath + "\"
                // + name.
                strTemp = System.IO.Path.GetFileName(s);
                dgv1[0, j].Value = strTemp;
                j += 1;
            }
        }
        private void CodeToSAMSel_Load(object sender, EventArgs e)
        {
            try
            {
                // Exact, case-sensitive match. Any other string, including null-free variants in
                // different case, selects the other helper.
                if (controllerType.Equals("Fadal 88"))
                {
                    igs = new Fadal88CodeSyntax();
                }
                else
                {
                    igs = new HaasFanucCodeSyntax();
                }

                //initial for the SAM files that will be chosen.
                for (int i = 0; i < 6; i++)
                {
                    // Resets the static locks so a newly loaded form starts with every slot
                    // unlocked. This must happen before Activated calls HighlighLockedFile.
                    FileLockList[i].file = "";
                    FileLockList[i].fix=false;
                }

                // Takes the last path segment, so "C:\Jobs\PartA" gives "PartA". With no
                // backslash, LastIndexOf returns -1 and the whole string is used. SaveFile and
                // dgv2_CellDoubleClick also use this label text as the job subfolder name.
                SelectedJobLabel.Text = CdFolderPath.Substring(CdFolderPath.LastIndexOf(@"\") + 1);
                SetCodeFiles();
                SetDataGridView2Col1();

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
            finally
            {
                // Runs in finally so the background is set even when setup fails partway.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Moves a file name from the selected left row into the selected slot. This happens only
        /// when the slot is unlocked and empty and the left row holds a name. The left cell is
        /// blanked, so each name sits in one grid at a time. Example: left row 3 "A.NC" with slot 0
        /// empty leaves slot 0 "A.NC" and left row 3 "". A locked slot is refused before the
        /// emptiness checks.
        /// </summary>
        private void AddFileToSAM()
        {
            //Normal Movement

            if (dgv2[1, OldCurrentRow2].Value.Equals(true))
            {
                MsgLab.Text = "It's blocked!";
                return;
            }

            // The branches are ordered so that when both conditions fail, only the first problem
            // (a non-empty slot) is reported.
            if (dgv2[0, OldCurrentRow2].Value.ToString().Equals("")
                && !dgv1[0, OldCurrentRow].Value.ToString().Equals(""))
            {
                dgv2[0, OldCurrentRow2].Value = dgv1[0, OldCurrentRow].Value;
                dgv1[0, OldCurrentRow].Value = "";
            }
            else if (!dgv2[0, OldCurrentRow2].Value.ToString().Equals(""))
            {
                MsgLab.Text = "the right side file field is not empty!";
            }
            else if (dgv1[0, OldCurrentRow].Value.ToString().Equals(""))
            {
                MsgLab.Text = "the left side file field is empty!";
            }
        }
        /// <summary>
        /// Reverse of AddFileToSAM. It returns a slot's name to the selected left row only when the
        /// slot is unlocked and filled and the left row is blank. A locked slot is refused first.
        /// </summary>
        private void RmvFileFrmSAM()
        {
            //Normal Movement

            if (dgv2[1, OldCurrentRow2].Value.Equals(true))
            {
                MsgLab.Text = "It's blocked!";
                return;
            }

            if (!dgv2[0, OldCurrentRow2].Value.ToString().Equals("")
               && dgv1[0, OldCurrentRow].Value.ToString().Equals(""))
            {
                dgv1[0, OldCurrentRow].Value = dgv2[0, OldCurrentRow2].Value;
                dgv2[0, OldCurrentRow2].Value = "";
            }
            else if (dgv2[0, OldCurrentRow2].Value.ToString().Equals(""))
            {
                MsgLab.Text = "the right side file field is empty!";
            }
            else if (!dgv1[0, OldCurrentRow].Value.ToString().Equals(""))
            {
                MsgLab.Text = "the left side file field is not empty!";
            }
        }
        /// <summary>
        /// Returns true if some TW or TC code followed by digits is still present on its line after
        /// the syntax helper strips that line's comment content. For each match the method rebuilds
        /// the whole line from the text before it (back to the previous newline) and after it (up
        /// to and including the next newline), then resumes matching on the following line. Only
        /// the first match on each line is examined.
        /// </summary>
        private Boolean SearchExistTnTWn(string code)
        {
            string tTnPtn = @"T[W|C][0-9]+";
            Regex myRegex = new Regex(tTnPtn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match m = myRegex.Match(code);
            while (m.Success)
            {
                string TnStr = m.Value;
                // IndexOf finds the first occurrence of the matched text in the remaining code,
                // which is the match itself because matching starts from the beginning of that
                // same string.
                int TnStrStartIdx = code.IndexOf(TnStr);
                string upSideStr = code.Substring(0, TnStrStartIdx);
                string downSideStr = code.Substring(TnStrStartIdx);
                // Drops everything up to and including the match, so the next search cannot find
                // it again.
                code = code.Substring(TnStrStartIdx + TnStr.Length);

                //if the rest of code has '\n' then skip to the next line.
                if (code.Contains("\n"))
                {
                    // Skips the rest of this line, since the line is already checked as a whole
                    // below.
                    int tmpIdx = code.IndexOf("\n");
                    code = code.Substring(tmpIdx + 1);
                }

                //if upSideStr has '\n' then remove it and the previous characters.
                if (upSideStr.Contains("\n"))
                {
                    int tmpIdx = upSideStr.LastIndexOf("\n");
                    // Keeps only the start of the current line, dropping earlier lines.
                    upSideStr = upSideStr.Substring(tmpIdx + 1);
                }
                //if downSideStr has '\n' then remove the following characters.
                if (downSideStr.Contains("\n"))
                {
                    int tmpIdx = downSideStr.IndexOf("\n");
                    // Keeps the rest of the current line including its newline. Example: "TW2
                    // M6\nG0" becomes "TW2 M6\n".
                    downSideStr = downSideStr.Substring(0, tmpIdx + 1);
                }

                string tStr = upSideStr + downSideStr;
                igs.RemoveCmtContentForLine(ref tStr);
                // The match still being present after comment removal means it sits in live code
                // on that line.
                if (tStr.Contains(TnStr))
                {
                    return true;
                }
                //match next
                m = myRegex.Match(code);
            }
            return false;
        }

        /// <summary>
        /// Builds the output name for the selected slot by adding "-" plus the 1-based slot number
        /// and ".SAM". Example with slot index 1: "PART.NC" gives "PART-2.SAM", "PART" gives
        /// "PART-2.SAM", and "PART-2.SAM" is kept as is. After HighlighLockedFile renames a locked
        /// cell, this still returns the same name, which dgv2_CellDoubleClick relies on to find the
        /// saved file.
        /// </summary>
        private string GetFileName()
        {
            string tStr;
            //make a file name for the current file field
            string s_cur_n = "-" + (OldCurrentRow2 + 1) + ".SAM";
            string DgvTxt = dgv2[0, OldCurrentRow2].Value.ToString();
            if (DgvTxt.Contains(s_cur_n))
            {
                tStr = DgvTxt;
            }
            else if (DgvTxt.Contains("."))
            {
                // Only the last extension is replaced, so "A.B.NC" gives "A.B-2.SAM".
                tStr = DgvTxt.Substring(0, DgvTxt.LastIndexOf('.')) + "-" + (OldCurrentRow2 + 1) + ".SAM";
            }
            else
            {
                tStr = DgvTxt + "-" + (OldCurrentRow2 + 1) + ".SAM";
            }
            return tStr;
        }
        private void SaveFile(string content)
        {
            // The target folder is SAMJobsPath\controllerType\job folder name, created on first
            // use.
            string SAMSel = myStaticVar.SAMJobsPath + @"\" + controllerType + @"\" + SelectedJobLabel.Text;
            if (!System.IO.Directory.Exists(SAMSel))
            {
                System.IO.Directory.CreateDirectory(SAMSel);
            }
            string FilePath = SAMSel + @"\" + GetFileName();
            if (!System.IO.File.Exists(FilePath))
            {
                // File.Create returns an open stream. It is closed at once so SaveSAMFile can open
                // the file for writing.
                System.IO.File.Create(FilePath).Close();
                SaveSAMFile(FilePath, content);
            }
            else
            {
                // For an existing file the user is asked first, and the content is written only if
                // the dialog's result is Yes.
                WarnForm wf = new WarnForm("", "OverwriteSAMFile", FilePath);
                            // This form stays hidden while the modal warning is shown and is shown
                            // again on every path out, including a failed write. On a failed write
                            // the exception is logged and rethrown, so NextFn stops and the Click
                            // handler reports it.
                            this.Hide();
                            wf.ShowDialog(this);
                            if (wf.dialogResult == DialogResult.Yes)
                            {
                                try
                                {
                                    SaveSAMFile(FilePath, content);
                                }
                                catch (Exception ex)
                                {
                                    myFunctionModel.TraceLineMsg(ex.Message);
                                    this.Show();
                                    wf.Dispose();
                                    throw;
                                }
                            }
                            this.Show();
                wf.Dispose();
            }
        }
        /// <summary>
        /// Writes the file, then marks the current slot locked and repaints the slots. If SaveFiles
        /// throws, no lock is set and no event log entry is made.
        /// </summary>
        private void SaveSAMFile(string filePath, string content)
        {
            myFunctionModel.SaveFiles(filePath, content);
            FileLockList[OldCurrentRow2].fix = true;
            HighlighLockedFile();
            StringBuilder sbr = new StringBuilder();
            sbr.Append("Convert file to SAM file [");
            sbr.Append(filePath);
            sbr.Append(@"]");

            myFunctionModel.SaveEventLog(sbr.ToString(), "");
        }

        /// <summary>
        /// GetCursoXY turns the click into form-relative coordinates, and the first rectangle that
        /// contains it wins. Only nine rectangle indexes react, the same set that IsActiveRect
        /// accepts. Arrow moves run here only while timer1 is off, so they do not add to the moves
        /// made by timer1_Tick during a hold.
        /// </summary>
        private void CodeToSAMSel_Click(object sender, EventArgs e)
        {
            try
            {
                int tMX;
                int tMY;

                myFunctionModel.GetCursoXY(out tMX, out tMY, e, MsgLab);

                if (RectArray[0].IsInside(tMX, tMY) == true)
                {
                    NextFn();
                }
                else if (RectArray[2].IsInside(tMX, tMY) == true)
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(tMX, tMY) == true)
                {
                    // Passes the name of the CodeSAMFolder form type to the base-class return
                    // routine.
                    ReturnFn(typeof(CodeSAMFolder).Name);
                }
                else if (RectArray[4].IsInside(tMX, tMY) == true)
                {
                    if (timer1.Enabled == false)
                    {
                        UpOldFiles();
                    }
                }
                else if (RectArray[7].IsInside(tMX, tMY) == true)
                {
                    AddFileToSAM();
                }
                else if (RectArray[10].IsInside(tMX, tMY) == true)
                {
                    if (timer1.Enabled == false)
                    {
                        UpSAMFiles();
                    }

                }
                else if (RectArray[12].IsInside(tMX, tMY) == true)
                {
                    if (timer1.Enabled == false)
                    {
                        DownOldFiles();
                    }
                }
                else if (RectArray[15].IsInside(tMX, tMY) == true)
                {
                    RmvFileFrmSAM();
                }
                else if (RectArray[18].IsInside(tMX, tMY) == true)
                {
                    if (timer1.Enabled == false)
                    {
                        DownSAMFiles();
                    }
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Converts the selected slot's file. The slot must be filled and unlocked. The whole file
        /// is upper-cased first, so comments in the output are upper case too.
        /// </summary>
        private void NextFn()
        {
            if(dgv2[0, OldCurrentRow2].Value.ToString().Equals("")){
                MsgLab.Text = "The file field is emtpy!";
                return;
            }
            else if (dgv2[1, OldCurrentRow2].Value.Equals(true))
            {
                MsgLab.Text = "The file has been locked!";
            }
            else
            {
                // The path comes from dgv2's current cell, while the checks above use
                // OldCurrentRow2. The two match once ChangeRowBackColor2 has run after the last
                // selection change.
                string tPth = CdFolderPath + @"\" + dgv2.CurrentCell.Value.ToString();
                
                //read file, search the condition, replace t with tw, add timestamp, 
                //and save as.
                string code = myFunctionModel.GetFileContent(tPth).ToUpper();
                // If a TW or TC code already exists outside comments, the file is converted
                // without asking.
                if (SearchExistTnTWn(code))
                {
                    code = AutoReplaceTusingTW(code);
                    code = myFunctionModel.AddTimestamp(code, controllerType);
                    SaveFile(code);
                    MsgLab.Text = "Done!";
                }
                else
                {
                    // Otherwise the user chooses. No opens the manual conversion form for this
                    // slot, Yes runs the automatic conversion, and any other result does nothing.
                    DialogResult result = my3BttnStkFrm.Show(@".\TW-Pictures\SAM\FFV-Stk.jpg");
                    if (DialogResult.No == result)
                    {
                        CodeToSAMConvt c2s = new CodeToSAMConvt(CodeSAMFolder.ControllerType, dgv2[0, OldCurrentRow2].Value.ToString(), OldCurrentRow2);
                        ShowDialogForm(c2s);
                    }
                    else if (DialogResult.Yes == result)
                    {
                        code = AutoReplaceTusingTW(code);
                        code = myFunctionModel.AddTimestamp(code, controllerType);
                        SaveFile(code);
                        MsgLab.Text = "Done!";
                    }
                }
            }
        }
        /// <summary>
        /// Prefixes W after the T for every occurrence of myChar in line. Because Replace matches
        /// substrings, myChar "T1" on "T1 M6 T12" gives "TW1 M6 TW12".
        /// </summary>
        private void ReplaceTnWithTWnString(ref string line, string myChar)
        {
            if (line.Contains(myChar))
            {
                string newChar = "TW" + myChar.Substring(1);
                line = line.Replace(myChar, newChar);
            }
        }
        /// <summary>
        /// Splits the text at "&lt;!-" ... "--&gt;" spans and replaces myChar only in the text
        /// between spans, copying each span unchanged. Example: "T3 &lt;!-T3--&gt; T3" gives "TW3
        /// &lt;!-T3--&gt; TW3".
        /// </summary>
        private void ReplaceTnSAMSymbol(ref string Codes, string myChar)
        {
            StringBuilder stb = new StringBuilder();
            string tFrntCode = Codes;
            //match  <!- ~ -->
            string ptn = @"(<!-).*(-->)";
            Regex myRegex = new Regex(ptn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match m = myRegex.Match(tFrntCode);
            while (m.Success)
            {
                string value = m.Value;
                int thisStrStartIdx = tFrntCode.IndexOf(value);
                string thisSubStr = tFrntCode.Substring(0, thisStrStartIdx);
                tFrntCode = tFrntCode.Substring(thisStrStartIdx + value.Length);
                if (thisSubStr.Contains(myChar))
                {
                    ReplaceTnWithTWnString(ref thisSubStr, myChar);
                }
                stb.Append(thisSubStr);
                stb.Append(value);
                //match next
                m = myRegex.Match(tFrntCode);
            }

            if (tFrntCode.Contains(myChar))
            {
                ReplaceTnWithTWnString(ref tFrntCode, myChar);
            }
            stb.Append(tFrntCode);

            Codes = stb.ToString();
        }
        /// <summary>
        /// Text inside parentheses is kept as it is, and the text outside is passed on for the
        /// "&lt;!-" check. Each "(...)" is one comment, so code between two comments is still
        /// checked.
        /// </summary>
        private void ReplaceTnWithTWnHaasFn(ref string Codes, string myChar)
        {
            StringBuilder stb = new StringBuilder();
            string tFrntCode = Codes;
            // The lazy ".*?" ends each comment at the first ")". Example: in "(A(B)C) T1", the
            // text "C) T1" is treated as code.
            string ptn = @"([(]).*?([)])";
            Regex myRegex = new Regex(ptn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match m = myRegex.Match(tFrntCode);
            while (m.Success)
            {
                string value = m.Value;
                int thisStrStartIdx = tFrntCode.IndexOf(value);
                string thisSubStr = tFrntCode.Substring(0, thisStrStartIdx);
                tFrntCode = tFrntCode.Substring(thisStrStartIdx + value.Length);
                ReplaceTnSAMSymbol(ref thisSubStr, myChar);
                stb.Append(thisSubStr);
                stb.Append(value);
                //match next
                m = myRegex.Match(tFrntCode);
            }
            ReplaceTnSAMSymbol(ref tFrntCode, myChar);
            stb.Append(tFrntCode);
            Codes = stb.ToString();
        }
        /// <summary>
        /// Treats the first "(" on the line, or the first "*" if there is no "(", as the start of a
        /// comment that runs to the end of the line. Only the text before it is passed to
        /// ReplaceTnSAMSymbol. Example: "T5 M6 (T5)\n" gives "TW5 M6 (T5)\n". When there is no
        /// marker, or the marker is the first character (posi 0), the whole line is passed on.
        /// </summary>
        private void ReplaceTnWithTWnFadal88Fn(ref string Codes, string myChar)
        {
            StringBuilder stb = new StringBuilder();
            string tFrntCode = Codes;
            int posi = -1;
            if (tFrntCode.Contains("("))
            {
                posi = tFrntCode.IndexOf("(");
            }
            else if (tFrntCode.Contains("*"))
            {
                posi = tFrntCode.IndexOf("*");
            }

            if (posi > 0)
            {
                string thisSubStr = tFrntCode.Substring(0, posi);
                tFrntCode = tFrntCode.Substring(posi);

                ReplaceTnSAMSymbol(ref thisSubStr, myChar);
                stb.Append(thisSubStr);
            }
            else
                ReplaceTnSAMSymbol(ref tFrntCode, myChar);
            stb.Append(tFrntCode);
            Codes = stb.ToString();
        }
        /// <summary>
        /// Rewrites T-codes line by line. For each T-code match it isolates that line, possibly
        /// rewrites it, and appends it after the unchanged lines that precede it. Because the
        /// pattern needs a digit right after T, "TW5" is not matched. Matching resumes on the next
        /// line, so a second T-code on the same line is changed only through the substring
        /// replacement of the first. Example: "G0\nT1 M6\nT2\n" is rebuilt as "G0\n" + line "T1
        /// M6\n" + line "T2\n" + "".
        /// </summary>
        private string AutoReplaceTusingTW(string code)
        {
            StringBuilder stb = new StringBuilder();
            string ptn = @"T[0-9]+";
            Regex myRegex = new Regex(ptn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match m = myRegex.Match(code);
            while (m.Success)
            {
                string TnStr = m.Value;  //this is a T-Code
                int TnStrStartIdx = code.IndexOf(TnStr); //find global Frond posision of T-Code
                
                string upSideStr = "";
                string upSide = code.Substring(0, TnStrStartIdx);  //Frond code-string of T-Code
                string downSide = code.Substring(TnStrStartIdx); //behind code-string of T-Code
                code = code.Substring(TnStrStartIdx + TnStr.Length);

                //if the rest of code has '\n' then skip to the next line.
                if (code.Contains("\n"))
                {
                    int tmpIdx = code.IndexOf("\n");
                    code = code.Substring(tmpIdx + 1);
                }
                else
                {
                    // With no newline left, the rest of the text is already in downSide, so it is
                    // cleared to keep the final Append from adding it twice.
                    code = "";
                }

                if (upSide.Contains("\n"))
                {
                    int tmpIdx = upSide.LastIndexOf("\n");
                    // upSideStr holds the complete earlier lines, copied unchanged, and upSide
                    // keeps only the current line's start.
                    upSideStr = upSide.Substring(0, tmpIdx + 1);
                    upSide = upSide.Substring(tmpIdx + 1);
                }
                //if downSideStr has '\n' then remove the following characters.
                if (downSide.Contains("\n"))
                {
                    int tmpIdx = downSide.IndexOf("\n");
                    // Cuts downSide to the current line including its newline, so tStr becomes
                    // exactly one line.
                    downSide = downSide.Substring(0, tmpIdx + 1);
                }

                string tStr = upSide + downSide;
                // The line is rewritten only when the helper answers false for this T-code and
                // true for both G65 and G66. Otherwise tStr is appended as read.
                if (!igs.IsInCmtLineForOnlyLetter(tStr, TnStr) && igs.IsInCmtLineForOnlyLetter(tStr, @"G65")
                    && igs.IsInCmtLineForOnlyLetter(tStr, @"G66"))
                {
                    if (controllerType.Equals("Fadal 88"))
                    {
                        ReplaceTnWithTWnFadal88Fn(ref tStr, TnStr);
                    }
                    else
                    {
                        ReplaceTnWithTWnHaasFn(ref tStr, TnStr);
                    }
                }

                
                if (upSideStr != "")
                {
                    stb.Append(upSideStr);
                }
                stb.Append(tStr);
                //match next
                m = myRegex.Match(code);
            }
            // Appends any text after the last matched line, or the whole input when no T-code
            // matched.
            stb.Append(code);
            return stb.ToString();
        }
        private void CodeToSAMSel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int tMX = e.X;
                int tMY = e.Y;

                // Shows a hand cursor over the nine active rectangles and an arrow cursor
                // elsewhere.
                if (IsActiveRect(tMX, tMY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }

        }
        /// <summary>
        /// Passes the last highlighted left row and the grid to the ChangeRowColor helper, then
        /// keeps the row it returns as the new OldCurrentRow.
        /// </summary>
        private void ChangeRowBackColor()
        {
            ChangeRowColor c = new ChangeRowColor(OldCurrentRow,dgv1);
            c.updateRowColor();
            OldCurrentRow = c.GetOldCurrentRow();

        }
        /// <summary>
        /// Repaints only when dgv2's current row differs from OldCurrentRow2. The old row gets red
        /// if locked or white otherwise. The new row gets an orange selection color if locked or a
        /// khaki background otherwise. Then OldCurrentRow2 follows the selection. The RowCount
        /// check avoids indexing before the six rows exist.
        /// </summary>
        private void ChangeRowBackColor2()
        {
            if (dgv2.RowCount > 0)
            {
                int v_curret_n = dgv2.CurrentCell.RowIndex;
                if (OldCurrentRow2 != v_curret_n)
                {
                    if(dgv2[1, OldCurrentRow2].Value.Equals(true))
                    {
                        dgv2[0, OldCurrentRow2].Style.BackColor = Color.Red;
                    }
                    else
                    {
                        dgv2[0, OldCurrentRow2].Style.BackColor = Color.White;
                    }
                    if (dgv2[1, v_curret_n].Value.Equals(true))
                    {
                        dgv2.CurrentCell.Style.SelectionBackColor = Color.Orange;
                    }
                    else
                    {
                        dgv2[0, v_curret_n].Style.BackColor = Color.Khaki;
                    }
                    OldCurrentRow2 = v_curret_n;
                }
            }
        }
        /// <summary>
        /// Moves the left selection up one row in the same column. At row 0 it clears the hold flag
        /// so timer ticks stop moving it, and it always resyncs OldCurrentRow.
        /// </summary>
        private void UpOldFiles()
        {
            int r_l = dgv1.CurrentRow.Index;
            if (r_l >= 1)
            {
                dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, r_l - 1];
            }
            else
            {
                LftUpBtnHoldDn = false;
            }
            ChangeRowBackColor();
        }
        /// <summary>
        /// Moves the left selection down one row and stops at the last row. This is the same
        /// pattern as UpOldFiles, bounded by RowCount.
        /// </summary>
        private void DownOldFiles()
        {
            int r_l = dgv1.CurrentRow.Index;
            if (dgv1.RowCount > r_l + 1)
            {
                dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, r_l + 1];
            }
            else
            {
                LftDownBtnHoldDn = false;
            }
            ChangeRowBackColor();
        }
        /// <summary>
        /// Same as UpOldFiles for the six slots. At row 0 the selection stays where it is, and
        /// OldCurrentRow2 is resynced.
        /// </summary>
        private void UpSAMFiles()
        {
            int r_n = dgv2.CurrentRow.Index;
            if (r_n >= 1)
            {
                dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, r_n - 1];
            }
            else
            {
                LftUpBtnHoldDn = false;
            }
            ChangeRowBackColor2();
        }
        /// <summary>
        /// Moves the slot selection down, stopping at row 5, and resyncs OldCurrentRow2.
        /// </summary>
        private void DownSAMFiles()
        {
            int r_n = dgv2.CurrentRow.Index;
            if (dgv2.RowCount > r_n + 1)
            {
                dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, r_n + 1];
            }
            else
            {
                LftDownBtnHoldDn = false;
            }
            ChangeRowBackColor2();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The interval is set to 50 ms on each tick, so holding a button moves about one
                // row every 50 ms.
                timer1.Interval = 50;
                if (LftUpBtnHoldDn == true)
                {
                    UpOldFiles();
                }
                if (LftDownBtnHoldDn == true)
                {
                    DownOldFiles();
                }
                if (RgtUpBtnHoldDn == true)
                {
                    UpSAMFiles();
                }
                if (RgtDownBtnHoldDn == true)
                {
                    DownSAMFiles();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Pressing one of the four arrow rectangles sets only its flag and starts the repeat
        /// timer. A press anywhere else stops the timer.
        /// </summary>
        private void CodeToSAMSel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (RectArray[4].IsInside(e.X, e.Y) == true)
                {
                    LftUpBtnHoldDn = true;
                    LftDownBtnHoldDn = false;
                    RgtUpBtnHoldDn = false;
                    RgtDownBtnHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[10].IsInside(e.X, e.Y) == true)
                {
                    LftUpBtnHoldDn = false;
                    LftDownBtnHoldDn = false;
                    RgtUpBtnHoldDn = true;
                    RgtDownBtnHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(e.X, e.Y) == true)
                {
                    LftUpBtnHoldDn = false;
                    LftDownBtnHoldDn = true;
                    RgtUpBtnHoldDn = false;
                    RgtDownBtnHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(e.X, e.Y) == true)
                {
                    LftUpBtnHoldDn = false;
                    LftDownBtnHoldDn = false;
                    RgtUpBtnHoldDn = false;
                    RgtDownBtnHoldDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void CodeToSAMSel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The timer is stopped wherever the button is released. A flag left set by
                // releasing outside its rectangle has no effect, because the timer is off and the
                // next MouseDown resets all four flags.
                timer1.Enabled = false;
                if (RectArray[4].IsInside(e.X, e.Y) == true)
                    LftUpBtnHoldDn = false;
                else if (RectArray[10].IsInside(e.X, e.Y) == true)
                    RgtUpBtnHoldDn = false;
                else if (RectArray[12].IsInside(e.X, e.Y) == true)
                    LftDownBtnHoldDn = false;
                else if (RectArray[18].IsInside(e.X, e.Y) == true)
                    RgtDownBtnHoldDn = false;

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Resyncs OldCurrentRow so that a following add or remove uses the clicked row.
                ChangeRowBackColor();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }

        }

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // This handler is also wired to KeyUp, so the row reached by an arrow key is
                // picked up after the grid has moved.
                ChangeRowBackColor();

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }

        }

        private void dgv2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Also wired to KeyUp, for the same reason as in dgv1_KeyDown.
                ChangeRowBackColor2();

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Resyncs OldCurrentRow2 so that slot actions use the clicked slot.
                ChangeRowBackColor2();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }
        /// <summary>
        /// For each slot whose FileLockList entry is fixed, this sets the hidden column true,
        /// paints it red with an orange selection, and renames the cell to its output name unless
        /// it already contains ".SAM". Example: "PART.NC" in row 2 becomes "PART-3.SAM". It ends by
        /// repainting the current slot.
        /// </summary>
        private void HighlighLockedFile()
        {
            for (int i = 0; i < 6; i++)
            {
                if (FileLockList[i].fix == true)
                {
                    dgv2[1, i].Value = true;
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv2, 0, i, Color.Red, Color.Orange);
                    string dgv2Txt = dgv2[0, i].Value.ToString();
                    if (!dgv2Txt.Contains(".SAM"))
                    {
                        if (dgv2Txt.Contains("."))
                            dgv2Txt = dgv2Txt.Substring(0, dgv2Txt.LastIndexOf('.'));
                        dgv2Txt += "-" + (i + 1) + ".SAM";
                        dgv2[0, i].Value = dgv2Txt;
                    }
                }

            }
            ChangeRowBackColor2();
        }
        private void CodeToSAMSel_Activated(object sender, EventArgs e)
        {
            try
            {
                // Runs on every activation, for example when a dialog opened by this form closes,
                // so the slot colors and names follow FileLockList.
                HighlighLockedFile();
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }
        /// <summary>
        /// Returns true exactly for rectangle indexes 0, 2, 3, 4, 7, 10, 12, 15 and 18, which are
        /// the ones Click handles. The empty branches only rule out the final else.
        /// </summary>
        private Boolean IsActiveRect(int cursorX, int cursorY)
        {
            Boolean tlkoutflg;
            tlkoutflg = true;
            if (RectArray[0].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[2].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[3].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[4].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[7].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[10].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[12].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[15].IsInside(cursorX, cursorY) == true)
            {
            }
            else if (RectArray[18].IsInside(cursorX, cursorY) == true)
            {
            }
            else
            {
                tlkoutflg = false;
            }
            return tlkoutflg;
        }
        private void CodeToSAMSel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int tMX;
                int tMY;

                // A double-click outside every active rectangle minimizes the form.
                myFunctionModel.GetCursoXY(out tMX, out tMY, e, MsgLab);
                if (IsActiveRect(tMX, tMY) == true)
                {
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }

            }
            catch (Exception exp)
            {
                
                MsgLab.Text = exp.Message;

            }
        }
        /// <summary>
        /// Opens a viewer on the selected left file, resolved under CdFolderPath. Null or blank
        /// cells are ignored.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (dgv1.CurrentCell.Value != null)
                {
                    if (dgv1.CurrentCell.Value.ToString() != "")
                    {
                        string tPth = CdFolderPath + @"\" + dgv1.CurrentCell.Value.ToString();
                        FileContentFrm fcf = new FileContentFrm(tPth);
                        fcf.ShowDialog(this);
                        fcf.Dispose();
                    }
                }

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void dgv2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (dgv2.CurrentCell.Value != null)
                {
                    if (dgv2.CurrentCell.Value.ToString() != "")
                    {
                        string tPth;
                        // A locked slot opens the converted file at its save location. Its name
                        // comes from GetFileName, which returns the cell text already renamed by
                        // HighlighLockedFile. An unlocked slot opens the source file in the job
                        // folder.
                        if (dgv2[1, OldCurrentRow2].Value.Equals(true))
                        {
                            string tStr = GetFileName();
                            tPth = myStaticVar.SAMJobsPath + @"\" + controllerType + @"\" + SelectedJobLabel.Text + @"\" + tStr;
                        }
                        else
                            tPth = CdFolderPath + @"\" + dgv2.CurrentCell.Value.ToString();
                        FileContentFrm fcf = new FileContentFrm(tPth);
                        fcf.ShowDialog(this);
                        fcf.Dispose();
                    }
                }


            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids are read-only and edited only from code. dgv2 has no scroll bars because it
        /// always has six rows, and its Fixed column is hidden. KeyUp on each grid reuses the
        /// KeyDown handler. The form's mouse events carry the button-rectangle logic.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Files = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.Files2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fixed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(346, 23);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(278, 38);
            this.SelectedJobLabel.TabIndex = 24;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeight = 40;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Files});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(153, 78);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DividerHeight = 2;
            this.dgv1.RowTemplate.Height = 58;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.Size = new System.Drawing.Size(270, 354);
            this.dgv1.TabIndex = 25;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // 
            // Files
            // 
            this.Files.HeaderText = "Files";
            this.Files.Name = "Files";
            this.Files.ReadOnly = true;
            this.Files.Width = 268;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeColumns = false;
            this.dgv2.AllowUserToResizeRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.ColumnHeadersHeight = 40;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv2.ColumnHeadersVisible = false;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Files2,
            this.Fixed});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.GridColor = System.Drawing.Color.Black;
            this.dgv2.Location = new System.Drawing.Point(504, 78);
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 40;
            this.dgv2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv2.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv2.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.RowTemplate.DividerHeight = 2;
            this.dgv2.RowTemplate.Height = 58;
            this.dgv2.RowTemplate.ReadOnly = true;
            this.dgv2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv2.Size = new System.Drawing.Size(270, 354);
            this.dgv2.TabIndex = 26;
            this.dgv2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellDoubleClick);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            this.dgv2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv2_KeyDown);
            // 
            // Files2
            // 
            this.Files2.HeaderText = "Files";
            this.Files2.Name = "Files2";
            this.Files2.ReadOnly = true;
            this.Files2.Width = 268;
            // 
            // Fixed
            // 
            this.Fixed.HeaderText = "Fixed";
            this.Fixed.Name = "Fixed";
            this.Fixed.ReadOnly = true;
            this.Fixed.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CodeToSAMSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.SelectedJobLabel);
            this.DoubleBuffered = true;
            this.Name = "CodeToSAMSel";
            this.Text = "CodeToSAMSelection";
            this.Load += new System.EventHandler(this.CodeToSAMSel_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CodeToSAMSel_MouseUp);
            this.DoubleClick += new System.EventHandler(this.CodeToSAMSel_DoubleClick);
            this.Activated += new System.EventHandler(this.CodeToSAMSel_Activated);
            this.Click += new System.EventHandler(this.CodeToSAMSel_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CodeToSAMSel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CodeToSAMSel_MouseMove);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
