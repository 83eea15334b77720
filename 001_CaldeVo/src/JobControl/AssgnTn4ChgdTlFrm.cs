/*
 * Lets an operator replace, one at a time, the tool numbers that the caller lists as moved or
 * deleted in a job's g-code, and then save the rewritten code. On load the code is uppercased into
 * a read-only rich text box, and the line indexes where each pending tool occurs are recorded
 * once. The head of the pending list is always the tool being worked on, and its occurrences are
 * coloured. After a picker form opened from here closes, Activated reads the public static ToolNo;
 * InsertTool then rewrites the head tool's lines, pushes an undo snapshot and drops the head.
 * Saving needs an empty pending list; it stamps the code, writes the file, logs each old-to-new
 * pair and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using myF = CaldeVo.Common.myFunctionModel;
using myVar = CaldeVo.Common.myStaticVar;
using myConvertor = CaldeVo.Common.myConvertor;
using CaldeVo.ToolStatus;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Form built on the shared sixteen-button form; RectArray and MsgLab come from that base, and
    /// the clickable areas are tested in both Click and MouseMove.
    /// </summary>
    public class AssgnTn4ChgdTlFrm : my16BttnForm
    {
        /// <summary>
        /// Records one replacement as text in the pending list's own notation, a plain number for a
        /// spindle tool or "C" plus a number for a common tool, so that SaveFile can log it and
        /// ReturnFn can restore it.
        /// </summary>
        private struct OldTlNewTlPair
        {
            public String oldTn;
            public String newTn;
        }
        /// <summary>
        /// Undo stacks with the newest entry at index 0: the whole editor text before a
        /// replacement, and the tool number that replacement removed from the pending list.
        /// InsertTool pushes to both and UndoFn pops from both, so they stay paired.
        /// </summary>
        private List<String> UndoTextList = new List<string>();
        private List<String> UndoToolList = new List<string>();
        private string JbFolderPath, JbFileContent;
        private string FileName;
        /// <summary>
        /// Fixed here to "Haas Mill", so the non-Fadal branches in highlighting and replacing are
        /// the ones taken; the value is also passed to the shared parsing, timestamp and find
        /// helpers.
        /// </summary>
        private string controllerType = "Haas Mill";
     
        /// <summary>
        /// Public and static, so the value outlives this instance and can be set from outside; 0
        /// means "no tool chosen". CleanFormVar resets it after each insert, so every replacement
        /// needs a fresh choice.
        /// </summary>
        public static int ToolNo = 0;
        private int AllTnCount = 0;
        /// <summary>
        /// Pending tool numbers, held as the caller's own list object rather than a copy, so the
        /// removals in InsertTool and the additions in ReturnFn are visible to the caller.
        /// </summary>
        private List<String> CurrJbTlChgd = new List<string>();
        /// <summary>
        /// One line-index list per tool, in the original order of CurrJbTlChgd. These indexes are
        /// recorded once at load and reused after text rewrites, so they only hold while each
        /// rewrite keeps every line at its index.
        /// </summary>
        private List<int>[] TLines;
        /// <summary>
        /// Set by the last picker opened and read when a selection is applied: TW gives "TW"
        /// numbers from the tool array, and CMTW gives "TC" numbers from the common tool array.
        /// </summary>
        private int SelTWType = 0; // TW = 1 CMTW = 2
        private const int TW = 1, CMTW = 2;

        private string ext;
        /// <summary>
        /// Each completed replacement in order; Undo does not remove entries from it.
        /// </summary>
        private List<AssgnTn4ChgdTlFrm.OldTlNewTlPair> oldnewTlPairList = new List<AssgnTn4ChgdTlFrm.OldTlNewTlPair>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox NSavepic;
        protected System.Windows.Forms.Label FileNameLab;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label TNoteLabel;
        private System.Windows.Forms.Label TNamelabel;
        private System.Windows.Forms.Label TCountlabel;
        private System.Windows.Forms.Label TWNumlabel;
        protected System.Windows.Forms.Label FolderNameLab;

        /// <summary>
        /// Uppercases the content once so that the "TW"/"TC" searches, which are case-sensitive
        /// Contains calls, match lowercase code as well.
        /// </summary>
        public AssgnTn4ChgdTlFrm(string folderPath, string fname, string ext,  
            string fileContent, List<String> currJbTlChgd)
        {
            InitializeComponent();
            this.JbFolderPath = folderPath;
            this.FileName = fname;
            this.ext = ext;
            this.JbFileContent = fileContent.ToUpper();
            this.CurrJbTlChgd = currJbTlChgd;
        }

        /// <summary>
        /// Two extra click areas, for find-up and find-down, beside the base form's RectArray;
        /// myInitial passes them by ref to the shared coordinate setup before any hit test uses
        /// them.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle TUpRect = new MyRectangle(526, 329, 102, 102);
        private MyRectangle TDnRect = new MyRectangle(526, 433, 102, 102);

        private void myInitial()
        {
            this.myRectArray = new MyRectangle[] { TUpRect, TDnRect };
            myF.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Adds one extended window style bit to the parameters the base form would create the
        /// window with; the getter is read when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                handleparam.ExStyle |= 0x02000000;
                return handleparam;
            }
        }
        #region SetBkgImage()
        /// <summary>
        /// The background is loaded from a relative path, so it depends on the working directory; a
        /// load failure only puts its message in MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try { this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\SAM\JCC2-C.jpg"); }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion
        #region clean form's variables
        /// <summary>
        /// Clears the chosen-tool display and the static ToolNo; after this, InsertTool refuses to
        /// act until a new tool is picked.
        /// </summary>
        private void CleanFormVar()
        {
            AssgnTn4ChgdTlFrm.ToolNo = 0;
            TNamelabel.Text = "";
            this.ToolTypePic.BackgroundImage = null;
            TNoteLabel.Text = "";
            TWNumlabel.Text = "";
        }
        #endregion

        #region TlCountTxt()
        private void TlCountTxt()
        {
            TCountlabel.Text = this.CurrJbTlChgd.Count.ToString();
        }
        #endregion
  
        #region CreateTlLines()
        /// <summary>
        /// Builds one empty list per pending tool; with a count of 0, TLines stays null, and
        /// nothing later indexes it because every caller first checks that the pending list is
        /// non-empty.
        /// </summary>
        private void CreateTlLines(int count)
        {
            if (count > 0)
            {
                TLines = new List<int>[count];
                for (int i = 0; i < count; i++)
                {
                    TLines[i] = new List<int>();
                }
            }
        }
        #endregion

        /// <summary>
        /// Confirms that a line really uses tool tn, not just text containing its digits: the
        /// line's "TC" or "TW" numbers are parsed by the shared helper and compared whole. For tn
        /// "C5", a parsed 5 gives "C5" and matches, while 55 gives "C55" and does not; a spindle tn
        /// "5" is matched against the parsed number's string form.
        /// </summary>
        private bool CheckReplace(String lineCode, string tn)
        {
            if (tn.ToUpper().Contains("C"))
            {
                if (lineCode.ToUpper().Contains("TC"))
                {
                    List<int> tList;
                    myF.FindTnInOneLine(out tList, lineCode, "TC", this.controllerType);
                    if (tList.Count > 0)
                    {
                        foreach (int tnNo in tList)
                        {
                            string tmp = "C" + tnNo;
                            if (tmp.Equals(tn))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else // spindle
            {
                if (lineCode.ToUpper().Contains("TW"))
                {
                    List<int> tList;
                    myF.FindTnInOneLine(out tList, lineCode, "TW", this.controllerType);
                    if (tList.Count > 0)
                    {
                        foreach (int tnNo in tList)
                        {
                            if (tnNo.ToString().Equals(tn))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #region SearchTlLinesFn() - one tool
        /// <summary>
        /// Records in TLines[index] every line that passes the cheap substring filter and then the
        /// exact CheckReplace test. For Tn "C7", the filter strings are "TC7", "TC07" and "TC007";
        /// the number is parsed first, so "C07" also yields "TC7". A spindle Tn is used as written,
        /// so "7" gives "TW7", "TW07" and "TW007".
        /// </summary>
        private void SearchTlLinesFn(int index, string Tn)
        {
            string twStr, tw0Str, tw00Str;
            if (Tn.ToUpper().Contains("C")) // both lathe/mill TC
            {
                int tmpTn = myConvertor.ToInt32(Tn.Substring(1));
                twStr = "TC" + tmpTn.ToString();
                tw0Str = "TC0" + tmpTn.ToString();
                tw00Str = "TC00" + tmpTn.ToString();
            }
            else
            {
                twStr = "TW" + Tn.ToString();
                tw0Str = "TW0" + Tn.ToString();
                tw00Str = "TW00" + Tn.ToString();
            }
            for (int i = 0; i < richTextBox1.Lines.Length; i++)
            {
                // Trimmed, like the line ReplaceTlNoFn later rewrites, so the filter and
                // CheckReplace see the same text.
                String line = richTextBox1.Lines[i].Trim();
                if (line.Contains(tw00Str) ||
                    line.Contains(tw0Str) ||
                    line.Contains(twStr))
                {
                    if (CheckReplace(line, Tn))
                    {
                        TLines[index].Add(i);
                    }
                }
            }
        }
        #endregion
        #region SearchTlLines()
        /// <summary>
        /// Index i of TLines is tied to position i of the pending list as it stands at load, which
        /// is the order later used by the head-offset arithmetic.
        /// </summary>
        private void SearchTlLines()
        {
            for (int i = 0; i < CurrJbTlChgd.Count; i++)
            {
                SearchTlLinesFn(i, CurrJbTlChgd[i]);
            }
        }
        #endregion

        #region HighlightTw()
        /// <summary>
        /// The colour starts at the line's start position plus the match's offset within the
        /// segment.
        /// </summary>
        private void SetColor(RichTextBox rtb, int start, int offsetlen, int len)
        {
            rtb.SelectionStart = (start + offsetlen);
            rtb.SelectionLength = len;
            rtb.SelectionColor = Color.SandyBrown;
        }
        /// <summary>
        /// Colours the first occurrence of tool tn in one code segment that starts at text position
        /// pos, trying the two-zero, one-zero and bare forms in that order and stopping at the
        /// first one found. The number is taken from the segment by the shared GetNumber helper and
        /// must equal tn's digits ("C12" gives "12") before anything is coloured. If FirstTnF is
        /// set and no position has been recorded yet, the position of the "TC" or "TW" is stored
        /// for the caret.
        /// </summary>
        private void HLightFn(RichTextBox rtb, ref bool SetFirstTnF, ref int FirstTnPos, bool FirstTnF,
            String line, string tn, int pos)
        {
            if (tn.ToUpper().Contains("C"))
            {
                int num = myF.GetNumber(line, "TC");
                string twStr = "TC" + num;
                string tw0Str = "TC0" + num;
                string tw00Str = "TC00" + num;
                if (num.ToString() == tn.Substring(1))
                {
                    if (!SetFirstTnF)
                    {
                        if (FirstTnF) // Highlight first tool pocket
                        {
                            SetFirstTnF = true;
                            FirstTnPos = pos + line.IndexOf("TC");
                        }
                    }
                    if (line.Contains(tw00Str))
                    {
                        int j = line.IndexOf(tw00Str);
                        SetColor(rtb, pos, j, tw00Str.Length);
                        return;
                    }
                    if (line.Contains(tw0Str))
                    {
                        int i = line.IndexOf(tw0Str);
                        SetColor(rtb, pos, i, tw0Str.Length);
                        return;
                    }
                    if (line.Contains(twStr))
                    {
                        int i = line.IndexOf(twStr);
                        SetColor(rtb, pos, i, twStr.Length);
                        return;
                    }
                }
            }
            else // spindle
            {
                int num = myF.GetNumber(line, "TW");
                string twStr = "TW" + num;
                string tw0Str = "TW0" + num;
                string tw00Str = "TW00" + num;
                if (num.ToString() == tn)
                {
                    if (!SetFirstTnF)
                    {
                        if (FirstTnF) // Highlight first tool pocket
                        {
                            SetFirstTnF = true;
                            FirstTnPos = pos + line.IndexOf("TW");
                        }
                    }
                    if (line.Contains(tw00Str))
                    {
                        int j = line.IndexOf(tw00Str);
                        SetColor(rtb, pos, j, tw00Str.Length);
                        return;
                    }
                    if (line.Contains(tw0Str))
                    {
                        int i = line.IndexOf(tw0Str);
                        SetColor(rtb, pos, i, tw0Str.Length);
                        return;
                    }
                    if (line.Contains(twStr))
                    {
                        int i = line.IndexOf(twStr);
                        SetColor(rtb, pos, i, twStr.Length);
                        return;
                    }
                }
            }
        }
        #endregion
        #region GetLineStartPos()
        /// <summary>
        /// GetFirstCharIndexFromLine returns -1 for an index past the last line; ReplaceTlNoFn
        /// relies on this to detect that it is rewriting the final line.
        /// </summary>
        private int GetLineStartPos(int i)
        {
            return richTextBox1.GetFirstCharIndexFromLine(i);
        }
        #endregion
        #region HightLightTlNo()
        /// <summary>
        /// Highlights every occurrence of tn on line i after CheckReplace confirms the line uses
        /// that tool, splitting the line around comments so that only code is coloured. linePos is
        /// a running character offset, passed by ref and moved past each processed segment and
        /// comment. At the end the caret is parked at the first recorded tool position when
        /// FirstTWTCNoF is set, and otherwise at 0; a zero-length selection stops the last
        /// colouring range from staying selected.
        /// </summary>
        private bool HightLightTlNo(int i, RichTextBox rtb, string tn, bool FirstTWTCNoF)
        {
            string sline = (String)rtb.Lines[i];
            int firstTwNoTcNoPos = 0;
            bool replaceF = CheckReplace(sline,tn);
            if (replaceF)
            {
                int linePos = GetLineStartPos(i);
                bool SetFirstTnF = false;
                // For "Fadal 88", only the text before the first "(" or, failing that, the first
                // "*" is highlighted; a marker in column 0 or no marker leaves the line
                // uncoloured.
                if (controllerType.Equals("Fadal 88"))
                {
                    int spPos = -1;
                    if (sline.Contains("("))
                    {
                        spPos = sline.IndexOf("(");
                    }
                    else if (sline.Contains("*"))
                    {
                        spPos = sline.IndexOf("*");
                    }
                    if (spPos > 0)
                    {
                        String tmp = sline.Substring(0, spPos);
                        HighlightTnLineSAMSymbol(rtb, ref SetFirstTnF, ref firstTwNoTcNoPos, FirstTWTCNoF,
                                                 tmp, tn, ref linePos);
                    }
                }
                else
                {
                    // This is the same lazy parenthesised-comment split as in ReplaceTlNoFn.
                    // Each code piece before a comment is highlighted, and linePos is then moved
                    // past the comment.
                    String Haas_com_pattern = @"([(]).*?([)])";
                    Regex regex_Haascom = new Regex(Haas_com_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    Match match_Haascom = regex_Haascom.Match(sline);
                    while (match_Haascom.Success)
                    {
                        string haasSS = match_Haascom.Value;
                        int comPos = sline.IndexOf(haasSS);
                        string comLineCode = sline.Substring(0, comPos);
                        sline = sline.Substring(comPos + haasSS.Length);
                        HighlightTnLineSAMSymbol(rtb, ref SetFirstTnF, ref firstTwNoTcNoPos, FirstTWTCNoF,
                                                 comLineCode, tn, ref linePos);
                        linePos = linePos + haasSS.Length;
                        match_Haascom = regex_Haascom.Match(sline);
                    }
                    HighlightTnLineSAMSymbol(rtb, ref SetFirstTnF, ref firstTwNoTcNoPos, FirstTWTCNoF,
                                                  sline, tn, ref linePos);
                }
                if (!FirstTWTCNoF)
                {
                    rtb.SelectionStart = 0;
                }
                else
                {
                    rtb.SelectionStart = firstTwNoTcNoPos;
                }
                rtb.SelectionLength = 0;
            }
            return replaceF;
        }
        #endregion

        /// <summary>
        /// Works within one comment-free piece of a line: each "&lt;!-" ... "--&gt;" block is
        /// skipped, the code before it is passed to HLightFn when it contains the tool prefix, and
        /// pos advances so that later pieces are coloured at the right place. Any remainder after
        /// the last block is handled the same way.
        /// </summary>
        private void HighlightTnLineSAMSymbol(RichTextBox rtb, ref bool SetFirstTnF, ref int FirstTnPos, bool FirstTnF,
            String sline, string tn, ref int pos)
        {
            // This match is greedy, from the first "<!-" to the last "-->" in the segment.
            String Haas_com_pattern = @"(<!-).*(-->)";
            Regex regex_Haascom = new Regex(Haas_com_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match match_Haascom = regex_Haascom.Match(sline);
            while (match_Haascom.Success)
            {
                string haasSS = match_Haascom.Value;
                int comPos = sline.IndexOf(haasSS);
                string comLineCode = sline.Substring(0, comPos);
                sline = sline.Substring(comPos + haasSS.Length);
                // The prefix test picks "TC" or "TW" from tn, as CheckReplace does, so HLightFn is
                // only called on pieces that can hold this kind of tool.
                if (tn.ToUpper().Contains("C"))
                {
                    if (comLineCode.ToUpper().Contains("TC"))
                    {
                        HLightFn(rtb, ref SetFirstTnF, ref FirstTnPos, FirstTnF, comLineCode, tn, pos);
                        pos = pos + comLineCode.Length + haasSS.Length;
                    }
                }
                else
                {
                    if (comLineCode.ToUpper().Contains("TW"))
                    {
                        HLightFn(rtb, ref SetFirstTnF, ref FirstTnPos, FirstTnF, comLineCode, tn, pos);
                        pos = pos + comLineCode.Length + haasSS.Length;
                    }
                }
                match_Haascom = regex_Haascom.Match(sline);
            }
            if (tn.ToUpper().Contains("C"))
            {
                if (sline.ToUpper().Contains("TC"))
                {
                    HLightFn(rtb, ref SetFirstTnF, ref FirstTnPos, FirstTnF, sline, tn, pos);
                    pos = pos + sline.Length;
                }
            }
            else
            {
                if (sline.ToUpper().Contains("TW"))
                {
                    HLightFn(rtb, ref SetFirstTnF, ref FirstTnPos, FirstTnF, sline, tn, pos);
                    pos = pos + sline.Length;
                }
            }
        }
        #region FindNextTNo()
        private void FindNextTNo(string Tn)
        {
            string twStr, tw0Str, tw00Str;
            if (Tn.ToUpper().Contains("C")) // both lathe/mill TC
            {
                int tmpTn = myConvertor.ToInt32(Tn.Substring(1));
                twStr = "TC" + tmpTn.ToString();
                tw0Str = "TC0" + tmpTn.ToString();
                tw00Str = "TC00" + tmpTn.ToString();
            }
            else
            {
                twStr = "TW" + Tn.ToString();
                tw0Str = "TW0" + Tn.ToString();
                tw00Str = "TW00" + Tn.ToString();
            }
            int All_CurrPckChgdDiff = AllTnCount - CurrJbTlChgd.Count;
            for (int j = TLines[All_CurrPckChgdDiff].Count - 1; j >= 0; j--)
            {
                bool FirstTWTCNoF;
                if (j == 0) FirstTWTCNoF = true; else FirstTWTCNoF = false;
                int i = TLines[All_CurrPckChgdDiff][j];
                // Rechecked against the current text because a line may no longer contain the
                // number, for example after an undo or a rewrite of that line.
                if (richTextBox1.Lines[i].Contains(tw00Str) ||
                    richTextBox1.Lines[i].Contains(tw0Str) ||
                    richTextBox1.Lines[i].Contains(twStr))
                {
                    HightLightTlNo(i, richTextBox1, Tn, FirstTWTCNoF);
                }
            }
        }
        #endregion
        #region AssgnTn4ChgdTlFrm_Load
        /// <summary>
        /// Display setup, tool search and the first highlight run in the order they depend on: the
        /// text must be in the box before SearchTlLines reads its lines, and TLines must exist
        /// before FindNextTNo indexes it. Any exception only goes to MsgLab, and the background
        /// image is set in every case.
        /// </summary>
        private void AssgnTn4ChgdTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                richTextBox1.WordWrap = false;

                // Shows only the last path segment; a path with no backslash gives LastIndexOf -1,
                // so the whole path is shown.
                FolderNameLab.Text = JbFolderPath.Substring(JbFolderPath.LastIndexOf("\\") + 1);

                CaldeVo.Common.myFunctionModel.GetNSavePic(this.NSavepic);
                FileNameLab.Text = FileName;

                CleanFormVar();

                richTextBox1.Text = this.JbFileContent;
                // The count at load is kept for two uses: the head-offset arithmetic, and the
                // save-icon rule in TCountlabel_TextChanged.
                AllTnCount = CurrJbTlChgd.Count;
                TlCountTxt();
                CreateTlLines(AllTnCount);
                SearchTlLines();
                if (CurrJbTlChgd.Count > 0)
                {
                    FindNextTNo(CurrJbTlChgd[0]);
                }
                if (CurrJbTlChgd.Count == 1)
                {
                    // The message names the tools in pending-list order, using singular wording
                    // for one tool and a comma-separated list for several.
                    MsgLab.Text = @"Timestamp indicates that the tool [" + CurrJbTlChgd[0] + "] has been moved or deleted since the g-code was used last time! Please choose a new tool to replace it!";
                }
                else if (CurrJbTlChgd.Count > 1)
                {
                    StringBuilder errMsgSB = new StringBuilder();
                    errMsgSB.Append(@"Timestamp indicates that tools [");
                    for (int i = 0; i < CurrJbTlChgd.Count; i++)
                    {
                        errMsgSB.Append(CurrJbTlChgd[i]);
                        if (i < CurrJbTlChgd.Count - 1)
                        {
                            errMsgSB.Append(",");
                        }
                    }
                    errMsgSB.Append("] have been moved or deleted since the g-code was used last time! Please choose new tools to replace them!");
                    MsgLab.Text = errMsgSB.ToString();
                }
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
            finally
            {
                SetBkgImage();
            }
        }
        #endregion

        #region SelectTlFn()
        /// <summary>
        /// Marks the next selection as a spindle tool-wall tool and then opens the shared tool-wall
        /// view; the choice is picked up later in Activated.
        /// </summary>
        private void SelectTlFn()
        {
            SelTWType = TW;
            myF.GoToToolWallViewOrListView(ref myVar.AsgnTn4ChgdTlSel, false, MsgLab, this);
        }
        #endregion
        #region SelectCMTlFn()
        /// <summary>
        /// The static flag is raised while the common tool wall is open and cleared in finally even
        /// if the dialog throws. The common wall is only opened when myVar.CMTlmaxPanel is
        /// positive, in the list or grid form given by myVar.CMTlStyle.
        /// </summary>
        private void SelectCMTlFn()
        {
            CaldeVo.Common.myStaticVar.AsgnCMTn4ChgdTlSel = true;
            try
            {
                if (myVar.CMTlmaxPanel > 0)
                {
                    SelTWType = CMTW;
                    if (myVar.CMTlStyle.Equals("CMListView"))
                    {
                        // The dialog class gets this form's type name through a static field
                        // before it is created.
                        CaldeVo.ToolStatus.CMTlListViewFrm.CallClassType = this.GetType().Name;

                        CaldeVo.ToolStatus.CMTlListViewFrm ToolViewFrm = new CaldeVo.ToolStatus.CMTlListViewFrm();
                        // This form is hidden while the modal dialog is open and shown again after
                        // it, which raises Activated so the chosen tool is displayed.
                        this.Hide();

                        ToolViewFrm.ShowDialog(this);
                        this.Show();
                        ToolViewFrm.Dispose();
                    }
                    else
                    {
                        CaldeVo.ToolStatus.CMTl40Frm.CallClassType = this.GetType().Name;

                        CaldeVo.ToolStatus.CMTl40Frm ToolViewFrm = new CaldeVo.ToolStatus.CMTl40Frm();
                        this.Hide();

                        ToolViewFrm.ShowDialog(this);
                        this.Show();
                        ToolViewFrm.Dispose();
                    }
                }
                else
                {
                    MsgLab.Text = "Common Tool Wall is not available!";
                }
            }
            finally
            {
                myVar.AsgnCMTn4ChgdTlSel = false;
            }
        }
        #endregion

        /// <summary>
        /// Rewrites line i in place: the trimmed line is rebuilt from its code pieces with tn
        /// replaced by newTn through the shared ReplaceTnLineSAMSymbol, and comments are kept. The
        /// whole editor text is then reassembled as the text before the line, the new line with
        /// "\r\n", and everything from the next line's start. On the last line GetLineStartPos(i +
        /// 1) gives -1, so nothing follows.
        /// </summary>
        private void ReplaceTlNoFn(int i, RichTextBox rtb, String tn, String newTn)
        {
            StringBuilder sb = new StringBuilder();
            string sline = (String)rtb.Lines[i];
            sline = sline.Trim();

            bool replaceF = CheckReplace(sline,tn);
            if (replaceF)
            {
                // For "Fadal 88", only the text before the first "(" or "*" is rewritten and the
                // rest is appended unchanged; a marker in column 0 or no marker leaves the line as
                // it was.
                if (controllerType.Equals("Fadal 88"))
                {
                    int spPos = -1;
                    if (sline.Contains("("))
                    {
                        spPos = sline.IndexOf("(");
                    }
                    else if (sline.Contains("*"))
                    {
                        spPos = sline.IndexOf("*");
                    }
                    if (spPos > 0)
                    {
                        string sline0 = sline.Substring(0, spPos);
                        sline = sline.Substring(spPos);
                        GenHaasFanucGCode.ReplaceTnLineSAMSymbol(ref sline0, tn, newTn);
                        sb.Append(sline0);
                    }
                }
                else
                {
                    // The match is lazy, so each "(" is paired with the nearest following ")" as
                    // one comment. Code between two comments is therefore rewritten as well, and
                    // the comment text is copied through verbatim.
                    String Haas_com_pattern = @"([(]).*?([)])";
                    Regex regex_Haascom = new Regex(Haas_com_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    Match match_Haascom = regex_Haascom.Match(sline);
                    while (match_Haascom.Success)
                    {
                        string haasSS = match_Haascom.Value;
                        int comPos = sline.IndexOf(haasSS);
                        string sline0 = sline.Substring(0, comPos);
                        sline = sline.Substring(comPos + haasSS.Length);
                        GenHaasFanucGCode.ReplaceTnLineSAMSymbol(ref sline0, tn, newTn);
                        sb.Append(sline0);
                        sb.Append(haasSS);
                        match_Haascom = regex_Haascom.Match(sline);
                    }
                    // The code after the last comment is rewritten here and appended below,
                    // together with the Fadal branch's tail.
                    GenHaasFanucGCode.ReplaceTnLineSAMSymbol(ref sline, tn, newTn);
                }
                sb.Append(sline);
            }
            //replace sline to new sline_new
            sline = sb.ToString();
            sline = sline.Trim();
            //replace sline to new sline_new
            int linePos = GetLineStartPos(i);
            String s1 = rtb.Text.Substring(0, linePos);
            string s2 = "";
            int nextLinePos = GetLineStartPos(i + 1);
            if (nextLinePos > 0)
            {
                s2 = rtb.Text.Substring(nextLinePos, rtb.Text.Length - nextLinePos);
            }
            // ReadOnly is cleared only for the assignment and set back straight after, so the box
            // stays uneditable by the user.
            rtb.ReadOnly = false;
            rtb.Text = s1 + sline + "\r\n" + s2;
            rtb.ReadOnly = true;
        }
        #region ReplaceTlNo()
        /// <summary>
        /// Applies the chosen tool to every recorded line of the current head tool, using the same
        /// head-offset index as FindNextTNo. Example: OldTNo "C12" with a common-wall pick of 7
        /// filters on "TC12", "TC012" and "TC0012" and writes "TC7"; a spindle pick of 7 writes
        /// "TW7". The prefix of the new number comes from the last picker used, not from the old
        /// tool's kind.
        /// </summary>
        private void ReplaceTlNo(string OldTNo, int newTNo)
        {
            String twStr, tw0Str, tw00Str, NewTn;

            if (OldTNo.ToUpper().Contains("C"))
            {
                int tmpTn = myConvertor.ToInt32(OldTNo.Substring(1));
                twStr = "TC" + tmpTn.ToString();
                tw0Str = "TC0" + tmpTn.ToString();
                tw00Str = "TC00" + tmpTn.ToString();
            }
            else
            {
                twStr = "TW" + OldTNo.ToString();
                tw0Str = "TW0" + OldTNo.ToString();
                tw00Str = "TW00" + OldTNo.ToString();
            }
            if (SelTWType == CMTW)
            {
                NewTn = "TC" + newTNo.ToString();
            }
            else
            {
                NewTn = "TW" + newTNo.ToString();
            }
            int All_CurrPckChgdDiff = AllTnCount - CurrJbTlChgd.Count;

            for (int j = 0; j < TLines[All_CurrPckChgdDiff].Count; j++)
            {
                int i = TLines[All_CurrPckChgdDiff][j];
                if (richTextBox1.Lines[i].Contains(tw00Str) ||
                    richTextBox1.Lines[i].Contains(tw0Str) ||
                    richTextBox1.Lines[i].Contains(twStr))
                {
                    ReplaceTlNoFn(i, richTextBox1, OldTNo, NewTn);
                }
            }
        }
        #endregion
        #region PocketAmountTxt()
        private void PocketAmountTxt()
        {
            TCountlabel.Text = this.CurrJbTlChgd.Count.ToString();
        }
        #endregion
        #region InsertTool
        /// <summary>
        /// Runs only with a pending tool and a chosen ToolNo. The text and the head tool are pushed
        /// for undo before any rewrite, so one undo restores exactly one replacement. The head is
        /// then dropped and the next tool highlighted; when none are left, the caret moves to the
        /// start of the last line. With pending tools but no ToolNo, a prompt is shown; with no
        /// pending tools, nothing happens.
        /// </summary>
        private void InsertTool()
        {
            try
            {
                richTextBox1.Focus();
                if (CurrJbTlChgd.Count > 0 && ToolNo > 0)
                {
                    UndoTextList.Insert(0, richTextBox1.Text);
                    UndoToolList.Insert(0, CurrJbTlChgd[0]);

                    ReplaceTlNo(CurrJbTlChgd[0], ToolNo);
                    OldTlNewTlPair otnt;
                    otnt.oldTn = CurrJbTlChgd[0];
                    // The new number is stored in the pending list's notation ("C" plus the number
                    // for the common wall) so that ReturnFn and the save log read like the
                    // caller's entries.
                    if (SelTWType == CMTW)
                    {
                        otnt.newTn = "C" + ToolNo.ToString();
                    }
                    else
                    {
                        otnt.newTn = ToolNo.ToString();
                    }
                    oldnewTlPairList.Add(otnt);
                    CurrJbTlChgd.RemoveAt(0);
                    // Updating the label also fires TCountlabel_TextChanged, which sets the save
                    // icon's visibility.
                    PocketAmountTxt();
                    if (CurrJbTlChgd.Count > 0)
                    {
                        FindNextTNo(CurrJbTlChgd[0]);
                    }
                    else
                    {
                        if (richTextBox1.Lines.Length > 0)
                        {
                            int linePos = GetLineStartPos(richTextBox1.Lines.Length - 1);
                            richTextBox1.SelectionStart = linePos;// sel pos hilight selected
                            richTextBox1.SelectionLength = 0;
                        }
                    }
                    CleanFormVar();
                }
                else if (ToolNo == 0)
                {
                    MsgLab.Text = "Please choose a tool number first!";
                }
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion
        #region UndoFn
        /// <summary>
        /// Restores the newest text snapshot and puts its tool back at the head of the pending
        /// list, so the head offset points at that tool's TLines entry again; the head is then
        /// re-highlighted.
        /// </summary>
        private void UndoFn()
        {
            richTextBox1.Focus();
            if (UndoTextList.Count > 0)
            {
                richTextBox1.Text = UndoTextList[0];
                UndoTextList.RemoveAt(0);
            }
            if (UndoToolList.Count > 0)
            {
                CurrJbTlChgd.Insert(0, UndoToolList[0]);
                UndoToolList.RemoveAt(0);
            }
            if (CurrJbTlChgd.Count > 0)
            {
                FindNextTNo(CurrJbTlChgd[0]);
            }
            PocketAmountTxt();
        }
        #endregion

        #region SaveFile()
        /// <summary>
        /// Writes the editor text to folder\name plus extension and logs one entry listing each
        /// replacement as "old-&gt;new", separated by ";". The form closes only when the log call
        /// reports success.
        /// </summary>
        private void SaveFile()
        {
            String fName = this.JbFolderPath + "\\" + FileName + ext;
            CaldeVo.Common.myFunctionModel.SaveFiles(fName, richTextBox1.Text);
            StringBuilder all = new StringBuilder();
            all.Append(@"Overwrite master code for job file [ ");
            all.Append(fName);
            all.Append(@" ] by changing tool numbers [");
            for (int i = 0; i < oldnewTlPairList.Count; i++)
            {
                all.Append(oldnewTlPairList[i].oldTn);
                all.Append("->");
                all.Append(oldnewTlPairList[i].newTn);
                if (i < oldnewTlPairList.Count - 1)
                {
                    all.Append(";");
                }
            }
            all.Append("]");
            if (CaldeVo.Common.myFunctionModel.SaveEventLog(all.ToString(), ""))
            {
                this.Close();
            }
        }
        #endregion
        #region SaveReturnFn()
        /// <summary>
        /// Saving is refused while any tool is still pending; the timestamp is added to the text
        /// before it is written.
        /// </summary>
        private void SaveReturnFn()
        {
            if (CurrJbTlChgd.Count > 0) return;

            richTextBox1.ReadOnly = false;
            richTextBox1.Text = myF.AddTimestamp(richTextBox1.Text, this.controllerType);
            richTextBox1.ReadOnly = true;

            SaveFile();
        }
        #endregion
        #region ReturnFn()
        /// <summary>
        /// Puts each replaced tool back into the caller's pending list (skipping ones already
        /// there) before closing, since leaving this way writes no file.
        /// </summary>
        protected override void ReturnFn()
        {
            foreach (OldTlNewTlPair otnt in oldnewTlPairList)
            {
                if (!CurrJbTlChgd.Contains(otnt.oldTn))
                {
                    CurrJbTlChgd.Add(otnt.oldTn);
                }
            }
            this.Close();
        }
        #endregion

        #region call function by click
        /// <summary>
        /// Routes a click to one action by hit-testing the cursor against the base form's
        /// rectangles and the two find rectangles, in a fixed order where only the first match
        /// acts. Every action that changes or saves the code first asks the current user for edit
        /// permission.
        /// </summary>
        private void AssgnTn4ChgdTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int curX; int curY;
                myF.GetCursoXY(out curX, out curY, e, MsgLab);
                if (RectArray[0].IsInside(curX, curY))
                {
                    // Saving is also gated on the save icon being hidden, which
                    // TCountlabel_TextChanged does once at least one tool has been replaced.
                    if (!NSavepic.Visible)
                    {
                        if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
                        {
                            return;
                        }
                        SaveReturnFn();
                    }
                }
                else if (RectArray[1].IsInside(curX, curY))
                {
                    myF.TutorialVideo();
                }
                else if (RectArray[2].IsInside(curX, curY))
                    ReturnFn();
                else if (RectArray[16].IsInside(curX, curY))
                {
                    if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
                    {
                        return;
                    }
                    InsertTool();
                }
                else if (RectArray[17].IsInside(curX, curY))
                {
                    if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
                    {
                        return;
                    }
                    SelectCMTlFn();
                }
                else if (RectArray[18].IsInside(curX, curY))
                {
                    if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
                    {
                        return;
                    }
                    UndoFn();
                }
                else if (RectArray[19].IsInside(curX, curY))
                {
                    if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
                    {
                        return;
                    }
                    SelectTlFn();
                }
                else if (myRectArray[0].IsInside(curX, curY))
                {
                    CaldeVo.Common.MasterCodeFn.FindTUp(this.richTextBox1, MsgLab, this.controllerType);
                }
                else if (myRectArray[1].IsInside(curX, curY))
                {
                    CaldeVo.Common.MasterCodeFn.FindTDown(this.richTextBox1, MsgLab, this.controllerType);
                }
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
        }

        /// <summary>
        /// Shows the hand cursor over exactly the rectangles that Click acts on, as listed in
        /// IsActiveRect.
        /// </summary>
        private void AssgnTn4ChgdTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (IsActiveRect(cursorX, cursorY))
                {
                    myF.SetHandCursor(this);
                }
                else
                {
                    myF.SetArrowCursor(this);
                }
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }

        }

        /// <summary>
        /// Runs whenever the form is activated, for instance when it is shown again after a picker
        /// dialog. A ToolNo above 0 is treated as 1-based and read from the tool array (tool-wall
        /// pick) or the common tool array (common pick), which is shown with a "C" prefix; ToolNo 0
        /// clears the picture, number and note.
        /// </summary>
        private void AssgnTn4ChgdTlFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                if (AssgnTn4ChgdTlFrm.ToolNo > 0)
                {
                    if (SelTWType == TW)
                    {
                        Tool tl = TWformObject.Instance.tool[AssgnTn4ChgdTlFrm.ToolNo - 1];
                        TNamelabel.Text = tl.TlName;
                        TNoteLabel.Text = tl.Description;
                        myGetImage.GetTlBackgroundImage(ToolTypePic,
                                                         myF.GetTlImgPath(tl.Picture), MsgLab);
                        TWNumlabel.Text = AssgnTn4ChgdTlFrm.ToolNo.ToString();
                    }
                    else if (SelTWType == CMTW)
                    {
                        CMTool tl = TWformObject.Instance.comTool[AssgnTn4ChgdTlFrm.ToolNo - 1];
                        TNamelabel.Text = tl.TlName;
                        TNoteLabel.Text = tl.Description;
                        myGetImage.GetTlBackgroundImage(ToolTypePic,
                                                         myF.GetTlImgPath(tl.Picture), MsgLab);
                        TWNumlabel.Text = "C" + AssgnTn4ChgdTlFrm.ToolNo.ToString();
                    }
                }
                else
                {
                    ToolTypePic.Image = null;
                    TWNumlabel.Text = "";
                    TNoteLabel.Text = "";
                }
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        /// <summary>
        /// Holds the same rectangle list as the Click handler; the two must be kept in step when an
        /// area is added or removed.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[16].IsInside(cursorX, cursorY) ||
                RectArray[17].IsInside(cursorX, cursorY) ||
                RectArray[18].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }

        #region AssgnTn4ChgdTlFrm_DoubleClick
        /// <summary>
        /// Minimizes the form on a double-click outside every active area, so double-clicking a
        /// button does not also minimize.
        /// </summary>
        private void AssgnTn4ChgdTlFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int curX; int curY;
                myF.GetCursoXY(out curX, out curY, e, MsgLab);
                if (IsActiveRect(curX, curY))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        #region TCountlabel_TextChanged
        /// <summary>
        /// The save icon is visible only while the count equals the count at load, meaning nothing
        /// has been replaced yet; after an insert it hides, and undoing back to the full count
        /// shows it again. A label text that cannot be converted only reports in MsgLab.
        /// </summary>
        private void TCountlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myConvertor.ToInt32(TCountlabel.Text) != AllTnCount)
                {
                    NSavepic.Visible = false;
                }
                else
                {
                    NSavepic.Visible = true;
                }
            }
            catch (System.Exception exc) { MsgLab.Text = exc.Message; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the rich text box starts read-only without word wrap, TCountlabel's
        /// TextChanged is wired to the save-icon rule, and the form's Load, Click, DoubleClick,
        /// Activated and MouseMove events are wired to the handlers above. Each control, including
        /// the inherited MsgLab, is moved to the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.FileNameLab = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.TNoteLabel = new System.Windows.Forms.Label();
            this.TNamelabel = new System.Windows.Forms.Label();
            this.TCountlabel = new System.Windows.Forms.Label();
            this.TWNumlabel = new System.Windows.Forms.Label();
            this.FolderNameLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 201;
            this.NSavepic.TabStop = false;
            // 
            // FileNameLab
            // 
            this.FileNameLab.BackColor = System.Drawing.Color.White;
            this.FileNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNameLab.Location = new System.Drawing.Point(362, 333);
            this.FileNameLab.Name = "FileNameLab";
            this.FileNameLab.Size = new System.Drawing.Size(152, 34);
            this.FileNameLab.TabIndex = 200;
            this.FileNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Location = new System.Drawing.Point(166, 122);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 198;
            this.ToolTypePic.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(36, 406);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(478, 336);
            this.richTextBox1.TabIndex = 197;
            this.richTextBox1.Text = "\n\n";
            this.richTextBox1.WordWrap = false;
            // 
            // TNoteLabel
            // 
            this.TNoteLabel.BackColor = System.Drawing.Color.Transparent;
            this.TNoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TNoteLabel.Location = new System.Drawing.Point(438, 130);
            this.TNoteLabel.Name = "TNoteLabel";
            this.TNoteLabel.Size = new System.Drawing.Size(262, 131);
            this.TNoteLabel.TabIndex = 196;
            this.TNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TNamelabel
            // 
            this.TNamelabel.BackColor = System.Drawing.Color.Transparent;
            this.TNamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TNamelabel.Location = new System.Drawing.Point(417, 28);
            this.TNamelabel.Name = "TNamelabel";
            this.TNamelabel.Size = new System.Drawing.Size(304, 38);
            this.TNamelabel.TabIndex = 195;
            this.TNamelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TCountlabel
            // 
            this.TCountlabel.BackColor = System.Drawing.Color.Transparent;
            this.TCountlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TCountlabel.Location = new System.Drawing.Point(253, 29);
            this.TCountlabel.Name = "TCountlabel";
            this.TCountlabel.Size = new System.Drawing.Size(50, 38);
            this.TCountlabel.TabIndex = 194;
            this.TCountlabel.Text = "0";
            this.TCountlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TCountlabel.TextChanged += new System.EventHandler(this.TCountlabel_TextChanged);
            // 
            // TWNumlabel
            // 
            this.TWNumlabel.BackColor = System.Drawing.Color.Transparent;
            this.TWNumlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWNumlabel.Location = new System.Drawing.Point(230, 346);
            this.TWNumlabel.Name = "TWNumlabel";
            this.TWNumlabel.Size = new System.Drawing.Size(96, 32);
            this.TWNumlabel.TabIndex = 193;
            this.TWNumlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FolderNameLab
            // 
            this.FolderNameLab.BackColor = System.Drawing.Color.White;
            this.FolderNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FolderNameLab.Location = new System.Drawing.Point(40, 332);
            this.FolderNameLab.Name = "FolderNameLab";
            this.FolderNameLab.Size = new System.Drawing.Size(152, 34);
            this.FolderNameLab.TabIndex = 202;
            this.FolderNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AssgnTn4ChgdTlFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.FolderNameLab);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.FileNameLab);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.TNoteLabel);
            this.Controls.Add(this.TNamelabel);
            this.Controls.Add(this.TCountlabel);
            this.Controls.Add(this.TWNumlabel);
            this.Name = "AssgnTn4ChgdTlFrm";
            this.Text = "AssgnTn4ChgdTlFrm";
            this.Load += new System.EventHandler(this.AssgnTn4ChgdTlFrm_Load);
            this.DoubleClick += new System.EventHandler(this.AssgnTn4ChgdTlFrm_DoubleClick);
            this.Activated += new System.EventHandler(this.AssgnTn4ChgdTlFrm_Activated);
            this.Click += new System.EventHandler(this.AssgnTn4ChgdTlFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AssgnTn4ChgdTlFrm_MouseMove);
            this.Controls.SetChildIndex(this.TWNumlabel, 0);
            this.Controls.SetChildIndex(this.TCountlabel, 0);
            this.Controls.SetChildIndex(this.TNamelabel, 0);
            this.Controls.SetChildIndex(this.TNoteLabel, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.FileNameLab, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.FolderNameLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
