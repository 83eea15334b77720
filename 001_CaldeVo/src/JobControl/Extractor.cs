/*
 * Lets the user step through the tool-change blocks of a job's G-code and move spindle speed and
 * feed between the code and the tool database in either direction. At startup, backgroundWorker1
 * hands DoWorkFn to the UI thread. DoWorkFn colours every listed T word and the first S and F word
 * of each block, then selects the first tool. From then on, the current position is
 * IndexTnLineList, and HighlighTool turns it into Tn, speedOld and feedOld. Both WriteToolData
 * (code to database) and EnterNextTool (database to code) depend on those values being current.
 * Each edit made to the code is kept as a full text snapshot so Undo and Redo can restore it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CaldeVo;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    public partial class Extractor : my16BttnForm
    {
        // Mono-Template
        //'++++++++++++++++ Object Rectangle ++++++++++++
        private MyRectangle[] myRectArray;                  // object rectangles array
        /// <summary>
        /// Entries 0 to 2 of myRectArray; the click and hover handlers only test entries 3 to 5.
        /// </summary>
        private MyRectangle M1Rect = new MyRectangle(423, 20, 89, 89);
        private MyRectangle M2Rect = new MyRectangle(521, 20, 89, 89);
        private MyRectangle M3Rect = new MyRectangle(621, 20, 89, 89);
        //Redo
        private MyRectangle RedoRect = new MyRectangle(648, 381, 104, 107); // Redo Requirements
        //Select Tool Up
        private MyRectangle ToolUpRect = new MyRectangle(888, 381, 104, 107); // Move to Previous Tool Requirements
        //Enter
        private MyRectangle EnterRect = new MyRectangle(649, 498, 342, 107); // Write Speed and Feed into the G-Code

        /// <summary>
        /// One-based machine number from JobSelect, used to pick the controller type in
        /// Extractor_Load.
        /// </summary>
        private int MachNo;
        /// <summary>
        /// Holds the feed and speed last read from the database by GetFeedSpeed, or last parsed
        /// from the code by WriteToolData. ChangeSpeedFeed skips writing a value whose text is "0".
        /// </summary>
        private decimal FeedValue;
        private int SpeedValue;
        /// <summary>
        /// Shared static list of tool-change lines. Each entry has a pocket number Tn and a
        /// zero-based text line. An entry's block runs from its line to the next entry's line
        /// inclusive, or to the last text line for the final entry.
        /// </summary>
        public static List<ToolLines> JobTnLines = new List<ToolLines>();
        /// <summary>
        /// Index into JobTnLines of the tool block currently shown and edited.
        /// </summary>
        private int IndexTnLineList = 0;
        /// <summary>
        /// Tool number (not pocket number) of the current block, set by HighlighTool from
        /// JobTWNoList. It stays 0 until the first HighlighTool call, which WriteToolData checks
        /// for.
        /// </summary>
        private int Tn = 0;
        /// <summary>
        /// Kept parallel to JobTnLines: entry i is the tool number mapped from the pocket number of
        /// JobTnLines[i].
        /// </summary>
        private List<int> JobTWNoList = new List<int>();
        /// <summary>
        /// Holds the first S word and the first F word found in the current block, letter included,
        /// for example "S1200" and "F25.5". Each is empty when its block has none.
        /// </summary>
        private string speedOld = string.Empty;
        private string feedOld = string.Empty;
        /// <summary>
        /// Position of the shown text in UndoTextList; 0 means the text as it was loaded.
        /// </summary>
        private int IndexUndoList = 0;
        /// <summary>
        /// UndoTextList[k] is the text after k edits, so it always holds one more entry than
        /// UndoToolIndx. UndoToolIndx[k] is the tool line whose edit produced UndoTextList[k + 1].
        /// </summary>
        List<string> UndoTextList = new List<string>();
        List<ToolLines> UndoToolIndx = new List<ToolLines>();
        /// <summary>
        /// Controller name of the selected machine. "Fadal 88" switches comment handling in
        /// ReplaceValueFn and GetPosition.
        /// </summary>
        private string ControllerType = "";
        /// <summary>
        /// Controller-specific syntax object that decides whether an S or F on a line is to be
        /// skipped.
        /// </summary>
        private IGcodeSyntax igs;

        public Extractor()
        {
            InitializeComponent();
        }

        public string GCode
        {
            // The text is upper-cased on the way out, so callers get capitals whatever the case in
            // the box.
            get { return richTextBox1.Text.ToUpper(); }
            set
            {
                // The box stays read-only to the user, so each programmatic write lifts ReadOnly
                // briefly; Undo, Redo and the replace methods use the same pattern.
                richTextBox1.ReadOnly = false;
                richTextBox1.Text = value;
                richTextBox1.ReadOnly = true;
            }
        }

        //******************************************
        // initial Rectangle Arrays
        private void myInitial()
        {
            // The order fixes the indices the click and hover handlers use: 3 is Redo, 4 is tool
            // up, 5 is Enter.
            myRectArray = new MyRectangle[] { M1Rect,M2Rect,M3Rect,
                                             RedoRect,ToolUpRect,EnterRect};
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        // set background image
        private void SetBkgImage()
        {
            try
            {
                // The image path is relative to the working directory, and a load failure only
                // puts the message on MsgLab.
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\SAM\SMT-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds the event text for a master-tool write and saves it, with the tool number as the
        /// second argument.
        /// </summary>
        private void EventLogFn(int toolNumberV, decimal speedV, decimal feedV)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Extract tool data from G-Code and save Speed [");
            sb.Append(speedV);
            sb.Append("] and Feed [");
            sb.Append(feedV);
            sb.Append("] to TW");
            sb.Append(toolNumberV);
            myFunctionModel.SaveEventLog(sb.ToString(), toolNumberV.ToString());
        }

        /// <summary>
        /// Returns the number of rows updated for this tool ID and the selected material, and 0
        /// tells the caller no row exists yet. Only the table name is concatenated into the SQL;
        /// both callers pass literal names, and the values go in as parameters.
        /// </summary>
        private int UpdateToDB(string table, decimal fd, decimal spd, string TlID)
        {
            int retV = 0;
            using (SqlConnection sqlconn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("UPDATE [dbo].[");
                sb.Append(table);
                sb.Append("] SET [Feed]= @Feed ,[Speed]= @Speed WHERE [ToolID]= @ToolID AND [PMaterialID] = @MaterialID");
                SqlCommand SqlCmd = sqlconn.CreateCommand();
                SqlCmd.CommandText = sb.ToString();
                SqlCmd.Parameters.AddWithValue("@Feed", fd);
                SqlCmd.Parameters.AddWithValue("@Speed", spd);
                // A null tool ID is sent as an empty string.
                SqlCmd.Parameters.AddWithValue("@ToolID", TlID ?? string.Empty);
                SqlCmd.Parameters.AddWithValue("@MaterialID", myStaticVar.SelMaterialID);
                sqlconn.Open();
                retV = SqlCmd.ExecuteNonQuery();
                sqlconn.Close();
            }
            return retV;
        }

        /// <summary>
        /// Saves the S and F values found in the current block to the database for the current
        /// tool. Tap and thread-mill tools are refused, and nothing is saved unless both an S word
        /// and an F word were found.
        /// </summary>
        public void WriteToolData()
        {
            if (Tn <= 0)
            {
                MsgLab.Text = "Tool Wall number is wrong!";
                return;
            }
            int spd;
            decimal fd;
            string spdStr, fdStr;
            // Tool numbers are one-based, so tool N is at index N - 1.
            Tool tl = TWformObject.Instance.tool[Tn - 1];
            if ((tl.ConsumableType == "Tap") || (tl.ConsumableType == "Thread Mill"))
            {
                MsgLab.Text = "Warning: Not allowed to extract data for \"Tap\" or \"Thread mill\" tools!";
                return;
            }
            // speedOld and feedOld come from SearchSpeed and SearchFeed, so HighlighTool must have
            // run for the current block first.
            if (speedOld.ToUpper().Contains("S") && feedOld.ToUpper().Contains("F"))
            {
                // The letter is dropped before parsing, for example "S1200" becomes 1200 and
                // "F25.5" becomes 25.5. If the word is the bare letter, the rest is empty and the
                // conversion throws, which Extractor_Click shows on MsgLab.
                spdStr = speedOld.Remove(0, 1);
                fdStr = feedOld.Remove(0, 1);
                // Convert.ToInt16 accepts up to 32767, and a larger speed throws an overflow
                // exception.
                spd = Convert.ToInt16(spdStr);
                fd = Convert.ToDecimal(fdStr);
                Speed.Text = spd.ToString();
                Feed.Text = fd.ToString();
                SpeedValue = spd;
                FeedValue = fd;
                // When the tool is an assembly with an assigned common tool, the values go to the
                // common tool's table under its ID; otherwise they go to MachingData under the
                // master tool ID.
                if ((tl.TlHdAsmby == 2) && (tl.AsgndTn > 0))
                {
                    // An update that touches no row means there is no record for this tool and
                    // material yet, so one is inserted instead.
                    if (UpdateToDB("CMTlMachingData", FeedValue, SpeedValue, tl.AsgndTlID) == 0)
                        SQLFunctions.InsertFdSpd("CMTlMachingData", tl.AsgndTlID, myStaticVar.SelMaterialID, FeedValue, SpeedValue);
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Extract tool data from G-Code and save Speed [");
                    sb.Append(SpeedValue);
                    sb.Append("] and Feed [");
                    sb.Append(FeedValue);
                    sb.Append("] to Tool Assembly [TW");
                    sb.Append(Tn);
                    sb.Append("] and Common Tool [C");
                    sb.Append(tl.AsgndTn);
                    sb.Append("]");
                    if (!myFunctionModel.SaveEventLog(sb.ToString(), Tn.ToString()))
                        MsgLab.Text = "Failed to save event log!";
                }
                else
                {
                    if (UpdateToDB("MachingData", FeedValue, SpeedValue, tl.MasterTlID) == 0)
                        SQLFunctions.InsertFdSpd("MachingData", tl.MasterTlID, myStaticVar.SelMaterialID, FeedValue, SpeedValue);
                    // The log records the master tool number, not the wall number Tn.
                    EventLogFn(tl.MasterTn, spd, fd);
                }
            }
            else
                MsgLab.Text = "\"Feed\" and \"Speed\" have to be writen as a pair of data in the main program g-code!";
        }

        /// <summary>
        /// Rebuilds JobTWNoList from scratch so it stays index-aligned with JobTnLines.
        /// </summary>
        private void AddTWNoListFn()
        {
            JobTWNoList.Clear();
            for (int i = 0; i < JobTnLines.Count; i++)
            {
                int tn = JobTnLines[i].Tn;
                int tlN = ChangePktNoToTlNo(tn);
                JobTWNoList.Add(tlN);
            }
        }

        /// <summary>
        /// Scans the machine's pocket list for the first entry with this pocket number and returns
        /// its tool number, or 0 when no entry matches.
        /// </summary>
        public static int ChangePktNoToTlNo(int pocketNo)
        {
            int tlN = 0;
            int index = 0;
            do
            {
                if (PktSelection.MachPktTlJbtlList[index].Pn == pocketNo)
                {
                    tlN = PktSelection.MachPktTlJbtlList[index].Tn;
                    break;
                }
                index++;
            } while (index < PktSelection.MachPktTlJbtlList.Count);
            return tlN;
        }

        /// <summary>
        /// Loads the stored feed and speed for tool tn into FeedValue and SpeedValue and shows
        /// them. Assembly tools are read from the common-tool table by assigned ID, the same rule
        /// WriteToolData uses for writing. Setting Feed.Text also fires Feed_TextChanged, which
        /// reformats the value.
        /// </summary>
        private void GetFeedSpeed(int tn)
        {
            Tool tl = TWformObject.Instance.tool[tn - 1];
            TlSelDesc.Text = tl.TlDes();
            if ((tl.TlHdAsmby == 2) && (tl.AsgndTn > 0))
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tl.AsgndTlID, out FeedValue, out SpeedValue);
            else
                SQLFunctions.ReadSpeedFeedFromDB("MachingData", tl.MasterTlID, out FeedValue, out SpeedValue);
            Speed.Text = SpeedValue.ToString();
            Feed.Text = FeedValue.ToString();
        }

        /// <summary>
        /// Shows the pocket number from the tool line, not the mapped tool number.
        /// </summary>
        private void ShowPktNo(int i)
        {
            PktLab.Text = JobTnLines[i].Tn.ToString();
        }

        /// <summary>
        /// Moves to the next tool block. At the last block the index is put back, a message is
        /// shown, and the display is not refreshed.
        /// </summary>
        private void ToolDown()
        {
            // Focus goes to the text box so the coloured selection and scroll position are
            // visible.
            richTextBox1.Focus();
            IndexTnLineList++;
            if (IndexTnLineList >= JobTnLines.Count)
            {
                IndexTnLineList = JobTnLines.Count - 1;
                MsgLab.Text = "No more!";
                return;
            }
            ShowPktNo(IndexTnLineList);
            HighlighTool();
            GetFeedSpeed(Tn);
        }

        /// <summary>
        /// Moves to the previous tool block. At the first block the index stays at 0 and the
        /// display is still refreshed.
        /// </summary>
        private void ToolUp()
        {
            richTextBox1.Focus();
            IndexTnLineList--;
            if (IndexTnLineList < 0)
            {
                IndexTnLineList = 0;
                MsgLab.Text = "No more!";
            }
            ShowPktNo(IndexTnLineList);
            HighlighTool();
            GetFeedSpeed(Tn);
        }

        /// <summary>
        /// Runs on the UI thread through backgroundWorker1_DoWork. It colours each block from last
        /// to first, so the loop ends with IndexTnLineList at 0 and the box scrolled to the first
        /// tool. HighlighTool then sets Tn, and only after that can GetFeedSpeed use it. With no
        /// tool lines, HighlighTool throws, and backgroundWorker1_DoWork reports the message.
        /// </summary>
        private void DoWorkFn()
        {
            //JobTnLines listing
            AddTWNoListFn();
            for (int i = (JobTnLines.Count - 1); i >= 0; i--)
            {
                IndexTnLineList = i;
                HighLightAll();
            }
            HighlighTool();
            GetFeedSpeed(Tn);
        }
        
        /// <summary>
        /// Prepares the rectangles and controller syntax, then hides the text box while
        /// backgroundWorker1 colours the code. RunWorkerCompleted shows the box again. The finally
        /// block sets the background image even when an earlier step throws.
        /// </summary>
        private void Extractor_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                MachNo = JobSelect.MachNo;
                // Machine numbers are one-based like tool numbers.
                ControllerType = TWformObject.Instance.machine[MachNo - 1].Controller;
                if (ControllerType.Equals("Fadal 88") == true)
                {
                    igs = new Fadal88CodeSyntax();
                }
                else
                {
                    igs = new HaasFanucCodeSyntax();
                }
                
                richTextBox1.WordWrap = false;
                MaterialLab.Text = JobSelect.Material;
                // The loaded text becomes UndoTextList[0], the state Undo returns to last.
                UndoTextList.Add(richTextBox1.Text); //first record
                richTextBox1.Visible = false;
                // DoWork marshals all the text work back onto the UI thread.
                backgroundWorker1.RunWorkerAsync();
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
        /// Lets DoWorkFn be passed to BeginInvoke.
        /// </summary>
        private delegate void MyDelegate();

        /// <summary>
        /// Writes the database speed and feed into the current block, then re-colours it and
        /// reloads the values. The block index is not changed. The re-colouring is needed because
        /// replacing the text clears all colouring, and it also refreshes speedOld and feedOld to
        /// the new words.
        /// </summary>
        private void EnterNextTool()
        {
            if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
                return;
            Tool tl = TWformObject.Instance.tool[Tn-1];
            if ((tl.ConsumableType == "Tap") || (tl.ConsumableType == "Thread Mill"))
            {
                MsgLab.Text = "Warning: Not allowed to insert data if the tool is a \"Tap\" or \"Thread mill\" !";
                return;
            }
            ChangeSpeedFeed();
            HighlighTool();
            GetFeedSpeed(Tn);
        }

        /// <summary>
        /// Replaces oriStr with newStr in Codes everywhere outside "&lt;!-" ... "--&gt;" spans,
        /// which are copied unchanged. For example, with "S100" to "S200", "S100 &lt;!-S100--&gt;
        /// S100" becomes "S200 &lt;!-S100--&gt; S200".
        /// </summary>
        private void ReplaceTnLineSAMSymbol(ref string Codes, string oriStr, string newStr)
        {
            StringBuilder sb = new StringBuilder();
            string sample = Codes;
            // The pattern is greedy, so on one string it spans from the first "<!-" to the last
            // "-->", and text between two such spans is kept as well.
            string pattern = "(<!-).*(-->)";
            Regex build_regex = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match match = build_regex.Match(sample);
            while (match.Success)
            {
                string matchStr = match.Value;
                int startIndex = sample.IndexOf(matchStr);
                string comStr = sample.Substring(0, startIndex);
                sample = sample.Substring(startIndex + matchStr.Length);
                ReplaceTnString(ref comStr, oriStr, newStr);
                sb.Append(comStr);
                sb.Append(matchStr);
                match = build_regex.Match(sample);
            }
            ReplaceTnString(ref sample, oriStr, newStr);
            sb.Append(sample);
            Codes = sb.ToString();
        }

        /// <summary>
        /// Replaces every occurrence of oriStr in the string passed in, not only the first.
        /// </summary>
        private void ReplaceTnString(ref string line, string oriStr, string newStr)
        {
            if (line.Contains(oriStr))
            {
                line = line.Replace(oriStr, newStr);
            }
        }

        /// <summary>
        /// Returns the line with oriStr replaced by newStr outside comments. The comment rules
        /// depend on the controller, and "&lt;!-" ... "--&gt;" spans inside the code part are also
        /// kept.
        /// </summary>
        private string ReplaceValueFn(string line, string oriStr, string newStr)
        {
            StringBuilder sb = new StringBuilder();
            // The input is trimmed first and the result is trimmed again, so a rewritten line
            // loses any leading and trailing spaces.
            line = line.Trim();
            if (ControllerType.Equals("Fadal 88") == true)
            {
                // In Fadal 88 code a comment begins at the first "(" or, failing that, at the
                // first "*". Only text before the marker is rewritten, the whole line when there
                // is none. A marker at index 0 leaves the line as it is.
                int startPos = -1;
                if (line.Contains("("))
                    startPos = line.IndexOf("(");
                else if (line.Contains("*"))
                    startPos = line.IndexOf("*");
                if (startPos < 0)
                    startPos = line.Length;
                if (startPos > 0)
                {
                    string str = line.Substring(0, startPos);
                    line = line.Substring(startPos);
                    ReplaceTnLineSAMSymbol(ref str, oriStr, newStr);
                    sb.Append(str);
                }
            }
            else
            {
                // In all other code, parenthesised text is kept as it is. Each "(...)" is one
                // comment, so code between two comments is still replaced.
                string pattern = "([(]).*?([)])";
                Regex build_regex = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                Match match = build_regex.Match(line);
                while (match.Success)
                {
                    string matchStr = match.Value;
                    int startPos = line.IndexOf(matchStr);
                    string str = line.Substring(0, startPos);
                    line = line.Substring(startPos + matchStr.Length);
                    ReplaceTnLineSAMSymbol(ref str, oriStr, newStr);
                    sb.Append(str);
                    sb.Append(matchStr);
                    match = build_regex.Match(line);
                }
                ReplaceTnLineSAMSymbol(ref line, oriStr, newStr);
            }

            // What is left in line, the comment tail for Fadal or the text after the last comment
            // otherwise, goes at the end unchanged.
            sb.Append(line);
            line = sb.ToString();
            line = line.Trim();
            return line;
        }

        /// <summary>
        /// Rewrites S and F words in every line of the current block with the values shown on
        /// screen. If the text changed, it records the result as a new undo step and drops any redo
        /// steps beyond the current one.
        /// </summary>
        private void ChangeSpeedFeed()
        {
            string richTextBoxPreText = richTextBox1.Text;
            int line = JobTnLines[IndexTnLineList].line;
            int lineStop;
            if (IndexTnLineList >= (JobTnLines.Count - 1))
                lineStop = richTextBox1.Lines.Length - 1;
            else
                lineStop = JobTnLines[IndexTnLineList + 1].line;
            
            int i = line;
            do
            {
                string nc = richTextBox1.Lines[i];
                // The Lines array is read again on each pass because a replacement resets the
                // text. One line is swapped for one line, so later line indices stay valid.
                if ((nc.ToUpper().Contains("S")) && !igs.IsInCmtLineForOnlyLetter(nc, "S") && !SpeedValue.ToString().Equals("0"))
                {
                    ReplaceSpeedFn(nc, i);
                }
                else if ((nc.ToUpper().Contains("F")) && !igs.IsInCmtLineForOnlyLetter(nc, "F") && !FeedValue.ToString().Equals("0"))
                {
                    ReplaceFeedFn(nc, i);
                }
                i++;
            } while (i <= lineStop);
            // Nothing is recorded when no line changed, so a press that alters nothing does not
            // add an undo step.
            if (richTextBoxPreText != richTextBox1.Text)
            {
                // Truncating both lists to the current position discards the redo tail. For
                // example, after two edits on tools A and B, UndoTextList is [orig, t1, t2],
                // UndoToolIndx is [A, B] and the index is 2.
                UndoTextList.RemoveRange(IndexUndoList + 1, UndoTextList.Count - IndexUndoList - 1);
                UndoToolIndx.RemoveRange(IndexUndoList, UndoToolIndx.Count - IndexUndoList);
                UndoTextList.Add(richTextBox1.Text);
                UndoToolIndx.Add(JobTnLines[IndexTnLineList]);
                IndexUndoList = IndexUndoList + 1;
            }
        }

        /// <summary>
        /// Swaps line i for a copy whose speed word speedOld is replaced by "S" plus the shown
        /// speed. The whole text is rebuilt from the part before line i, the new line and the part
        /// from line i + 1 on.
        /// </summary>
        private void ReplaceSpeedFn(string lnCode, int i)
        {
            string newSpeedStr = "S" + Speed.Text;
            string newLineCode = ReplaceValueFn(lnCode, speedOld, newSpeedStr);
            int pos = GetLineStartPos(i);
            string pre = richTextBox1.Text.Substring(0, pos);
            pos = GetLineStartPos(i + 1);
            string post = richTextBox1.Text.Substring(pos, (richTextBox1.Text.Length - pos));
            richTextBox1.ReadOnly = false;
            // Assigning Text clears all colouring, so callers must highlight again afterwards.
            richTextBox1.Text = pre + newLineCode + "\r\n" + post;
            richTextBox1.ReadOnly = true;
        }

        /// <summary>
        /// Same rebuild as ReplaceSpeedFn for the feed word, using Feed.Text as Feed_TextChanged
        /// formatted it.
        /// </summary>
        private void ReplaceFeedFn(string lnCode, int i)
        {
            string newFeedStr = "F" + Feed.Text;
            string newLineCode = ReplaceValueFn(lnCode, feedOld, newFeedStr);
            int pos = GetLineStartPos(i);
            string pre = richTextBox1.Text.Substring(0, pos);
            pos = GetLineStartPos(i + 1);
            string post = richTextBox1.Text.Substring(pos, (richTextBox1.Text.Length - pos));
            richTextBox1.ReadOnly = false;
            richTextBox1.Text = pre + newLineCode + "\r\n" + post;
            richTextBox1.ReadOnly = true;
        }

        /// <summary>
        /// Looks for myChar in line outside "&lt;!-" ... "--&gt;" spans and adds the index where it
        /// is found to pos, setting found. When the character is not found, pos is advanced by the
        /// whole segment length, so the caller's running offset stays aligned. For example, in
        /// "X1&lt;!-S5--&gt;S200" the skipped "X1" and the 8-character span add 10, and the S in
        /// "S200" gives pos 10.
        /// </summary>
        private void GetPositionSAMSymbol(string line, string myChar, ref bool found, ref int pos)
        {
            string pattern = "(<!-).*(-->)";
            Regex build_regex = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match match = build_regex.Match(line);
            while (match.Success)
            {
                string matchStr = match.Value;
                int startPos = line.IndexOf(matchStr);
                string tmpStr = line.Substring(0, startPos);
                line = line.Substring(startPos + matchStr.Length);
                if (tmpStr.Contains(myChar) == true)
                {
                    int p = tmpStr.IndexOf(myChar);
                    pos = pos + p;
                    found = true;
                    return;
                }
                else
                    pos = pos + tmpStr.Length + matchStr.Length;
                match = build_regex.Match(line);
            }
            if (line.Contains(myChar) == true)
            {
                int p = line.IndexOf(myChar);
                pos = pos + p;
                found = true;
                return;
            }
            else
            {
                pos = pos + line.Length;
            }
        }

        /// <summary>
        /// Returns the index in line of the first myChar that is outside comments and "&lt;!-"
        /// spans, or -1. For Fadal 88, only the code before the first "(" or "*" is searched.
        /// </summary>
        private int GetPosition(string line, string myChar)
        {
            int pos = 0;
            if (ControllerType.Equals("Fadal 88") == true)
            {
                int startPos = -1;
                if (line.Contains("("))
                    startPos = line.IndexOf("(");
                else if (line.Contains("*"))
                    startPos = line.IndexOf("*");
                if (startPos < 0)
                    startPos = line.Length;
                if (startPos > 0)
                {
                    string str = line.Substring(0, startPos); // gcode
                    bool found = false;
                    GetPositionSAMSymbol(str, myChar, ref found, ref pos);
                    if (found)
                        return pos;
                }
            }
            else
            {
                string pattern = "([(]).*?([)])";
                Regex build_regex = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                Match match = build_regex.Match(line);
                while (match.Success)
                {
                    string matchStr = match.Value;
                    int startPos = line.IndexOf(matchStr);
                    string str = line.Substring(0, startPos);
                    line = line.Substring(startPos + matchStr.Length);
                    bool found = false;
                    GetPositionSAMSymbol(str, myChar, ref found, ref pos);
                    if (found)
                        return pos;
                    // Skipping a parenthesised comment adds its length, so pos stays an index into
                    // the original line. For example, in "(S1) S300" the S found is at 5.
                    pos = pos + matchStr.Length;
                    match = build_regex.Match(line);
                }
                bool found2 = false;
                GetPositionSAMSymbol(line, myChar, ref found2, ref pos);
                if (found2)
                    return pos;
            }
            return -1;
        }

        /// <summary>
        /// Finds the first S word in the current block that qualifies and stores it in speedOld.
        /// Later lines are still visited but ignored once speedOld is set.
        /// </summary>
        private void SearchSpeed()
        {
            speedOld = string.Empty;
            int line = JobTnLines[IndexTnLineList].line;
            int lineStop;
            if (IndexTnLineList >= (JobTnLines.Count - 1))
                lineStop = richTextBox1.Lines.Length - 1;
            else
                lineStop = JobTnLines[IndexTnLineList + 1].line;

            int i = line;
            do
            {
                string nc = richTextBox1.Lines[i];
                if ((nc.ToUpper().Contains("S")) && !igs.IsInCmtLineForOnlyLetter(nc, "S") && speedOld.Equals(string.Empty))
                    SearchSpeedFn(i, nc);
                i++;
            } while (i <= lineStop);
        }

        /// <summary>
        /// Reads the S at its position plus the digits that follow, for example "M03 S1200" gives
        /// "S1200", and colours that span SandyBrown in the box.
        /// </summary>
        private void SearchSpeedFn(int i, string lnCode)
        {
            int p = GetPosition(lnCode, "S");
            string numStr = "0123456789";
            StringBuilder sb = new StringBuilder();
            sb.Append("S");
            int pos = p;
            pos++;
            while (pos < lnCode.Length)
            {
                string str = lnCode.Substring(pos, 1);
                if (!numStr.Contains(str))
                    break;
                sb.Append(str);
                pos++;
            }
            speedOld = sb.ToString();
            int linepos = GetLineStartPos(i);
            richTextBox1.SelectionStart = linepos + p;
            richTextBox1.SelectionLength = speedOld.Length;
            // SelectionLength goes back to 0 after colouring so no selected text is left visible.
            richTextBox1.SelectionColor = Color.SandyBrown;
            richTextBox1.SelectionLength = 0;
        }

        /// <summary>
        /// Same search as SearchSpeed for the first F word, stored in feedOld.
        /// </summary>
        private void SearchFeed()
        {
            feedOld = string.Empty;
            int line = JobTnLines[IndexTnLineList].line;
            int lineStop;
            if (IndexTnLineList >= (JobTnLines.Count - 1))
                lineStop = richTextBox1.Lines.Length - 1;
            else
                lineStop = JobTnLines[IndexTnLineList + 1].line;

            int i = line;
            do
            {
                string nc = richTextBox1.Lines[i];
                if ((nc.ToUpper().Contains("F")) && !igs.IsInCmtLineForOnlyLetter(nc, "F") && feedOld.Equals(string.Empty))
                    SearchFeedFn(i, nc);
                i++;
            } while (i <= lineStop);
        }

        private void SearchFeedFn(int i, string lineCode)
        {
            int p = GetPosition(lineCode, "F");
            // Feed words also take a decimal point, so "G01 X1. F25.5" gives "F25.5", coloured
            // LimeGreen.
            string numStr = "0123456789.";
            StringBuilder sb = new StringBuilder();
            sb.Append("F");
            int pos = p;
            pos++;
            do
            {
                string str = lineCode.Substring(pos, 1);
                if (!numStr.Contains(str))
                    break;
                sb.Append(str);
                pos++;
            } while (pos < lineCode.Length);
            feedOld = sb.ToString();
            int linepos = GetLineStartPos(i);
            richTextBox1.SelectionStart = linepos + p;
            richTextBox1.SelectionLength = feedOld.Length;
            richTextBox1.SelectionColor = Color.LimeGreen;
            richTextBox1.SelectionLength = 0;
        }

        /// <summary>
        /// Converts a zero-based line number to the character index of its first character in the
        /// box text.
        /// </summary>
        private int GetLineStartPos(int line)
        {
            return richTextBox1.GetFirstCharIndexFromLine(line);
        }

        /// <summary>
        /// Colours the T word of the block at IndexTnLineList and finds its S and F words. Unlike
        /// HighlighTool, it does not set Tn or update the tool picture.
        /// </summary>
        private void HighLightAll()
        {
            SetGcodeColor(IndexTnLineList);
            SearchSpeed();
            SearchFeed();
        }

        // set text format
        private void SetGcodeColor(int IndexTnLineList)
        {
            // Colours the first "T" on the tool line plus as many characters as the pocket number
            // has digits, so pocket 12 colours "T12". It then scrolls that spot into view.
            int line = JobTnLines[IndexTnLineList].line; 
            int pos = GetLineStartPos(line);
            richTextBox1.SelectionStart = pos + richTextBox1.Lines[line].IndexOf("T");
            richTextBox1.SelectionLength = JobTnLines[IndexTnLineList].Tn.ToString().Length + 1;
            richTextBox1.SelectionColor = Color.Red;
            richTextBox1.SelectionLength = 0;
            richTextBox1.ScrollToCaret();
        }

        /// <summary>
        /// Sets Tn from the current block, shows the tool number and picture, and refreshes
        /// speedOld and feedOld. Callers need it before GetFeedSpeed(Tn) or any write.
        /// </summary>
        private void HighlighTool()
        {
            SetGcodeColor(IndexTnLineList);
            Tn = JobTWNoList[IndexTnLineList];
            Tool tl = TWformObject.Instance.tool[Tn - 1];
            // For an assembly, the label shows the wall number with the assigned tool ID in
            // brackets, and the picture comes from the common tool.
            if ((tl.TlHdAsmby == 2) && (tl.AsgndTn > 0)) //CM tool is an tool assembly
            {
                ToolWallNum.Text = Tn.ToString() + "(" + tl.AsgndTlID + ")";
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(TWformObject.Instance.comTool[tl.AsgndTn - 1].Picture), MsgLab);
            }
            else
            {
                ToolWallNum.Text = Tn.ToString();
                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tl.Picture), MsgLab);
            }

            SearchSpeed();
            SearchFeed();
        }

        /// <summary>
        /// Saves straight away unless the MasterSecuOn setting reads as true, in which case the
        /// security dialog is shown with msg instead.
        /// </summary>
        private void ChkPwdFn(string msg)
        {
            string cmdString = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "MasterSecuOn");
            bool isPwdRequired = myConvertor.ToBool(SQLFunctions.SelectOneField(cmdString, myStaticVar.ConnStrTWMDB));
            if (isPwdRequired)
                CallSecuGuid(msg);
            else
                WriteToolData();
        }

        /// <summary>
        /// Hides this form while the security dialog is modal and disposes the dialog on every
        /// path. Exit calls ExitFn, GoToNextPage closes this form, and any other result shows it
        /// again.
        /// </summary>
        private void CallSecuGuid(string msg)
        {
            SecuGuide sct = new SecuGuide(msg);
            Hide();
            sct.ShowDialog(this);
            if (sct.Exit)
            {
                sct.Dispose();
                ExitFn();
            }
            else if (sct.GoToNextPage)
            {
                sct.Dispose();
                Close();
            }
            else
            {
                Show();
                sct.Dispose();
            }
        }

        /// <summary>
        /// Maps a click to the first button rectangle that contains it. RectArray comes from the
        /// base form: 0 extracts to the database, 2 closes, 17 undoes and 19 moves to the next
        /// tool. Any exception is shown on MsgLab.
        /// </summary>
        private void Extractor_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Extracting needs edit permission first and may then need the password dialog.
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
                        return;
                    ChkPwdFn("ExtractTlData");
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    Close();
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    Undo();
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    ToolDown();
                }
                else if (myRectArray[3].IsInside(cursorX, cursorY))
                {
                    Redo();
                }
                else if (myRectArray[4].IsInside(cursorX, cursorY))
                {
                    ToolUp();
                }
                else if (myRectArray[5].IsInside(cursorX, cursorY))
                {
                    EnterNextTool();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Re-applies the next stored edit. The tool is looked up before the index moves, because
        /// UndoToolIndx[k] belongs to the edit that produced UndoTextList[k + 1]. For example, from
        /// index 0 with [A, B], it selects tool A and shows t1.
        /// </summary>
        private void Redo()
        {
            if (IndexUndoList < (UndoTextList.Count - 1))
            {
                GetIndexJobTnList();
                IndexUndoList++;
                richTextBox1.ReadOnly = false;
                richTextBox1.Text = UndoTextList[IndexUndoList];
                richTextBox1.ReadOnly = true;
                HighlighTool();
                GetFeedSpeed(Tn);
            }
        }

        /// <summary>
        /// Sets IndexTnLineList to the JobTnLines entry with the same pocket number and line as
        /// UndoToolIndx[IndexUndoList]. If none matches, IndexTnLineList stays as it was.
        /// </summary>
        private int GetIndexJobTnList()
        {
            for (int i = 0; i < JobTnLines.Count; i++)
            {
                if((UndoToolIndx[IndexUndoList].Tn == JobTnLines[i].Tn) && (UndoToolIndx[IndexUndoList].line == JobTnLines[i].line))
                {
                    IndexTnLineList= i;
                    break;
                }
            }
            return IndexUndoList;
        }

        /// <summary>
        /// Goes back one stored edit and selects the tool whose edit was undone. For example, from
        /// index 2 with [A, B], the index becomes 1, t1 is shown and tool B is selected. The lookup
        /// comes after the decrement, the reverse of Redo.
        /// </summary>
        private void Undo()
        {
            if (IndexUndoList > 0)
            {
                IndexUndoList--;
                richTextBox1.ReadOnly = false;
                richTextBox1.Text = UndoTextList[IndexUndoList];
                richTextBox1.ReadOnly = true;
                GetIndexJobTnList();
                HighlighTool();
                GetFeedSpeed(Tn);
            }
        }

        /// <summary>
        /// Changes the shared selected material and reloads the stored values for the current tool
        /// under it.
        /// </summary>
        private void SelectionMaterialFn(string name, int id)
        {
            myStaticVar.SelMaterialStr = name;
            myStaticVar.SelMaterialID = id;
            GetFeedSpeed(Tn);
        }

        /// <summary>
        /// The Undo and Redo rectangles show a hand cursor only when there is a step to move to,
        /// and they return early. Other buttons use IsActiveRect.
        /// </summary>
        private void Extractor_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    if (IndexUndoList > 0)
                        myFunctionModel.SetHandCursor(this);
                    else
                        myFunctionModel.SetArrowCursor(this);
                    return;
                }
                else if (myRectArray[3].IsInside(cursorX, cursorY))
                {
                    if (IndexUndoList < (UndoTextList.Count - 1))
                        myFunctionModel.SetHandCursor(this);
                    else
                        myFunctionModel.SetArrowCursor(this);
                    return;
                }
                else if (IsActiveRect(cursorX, cursorY))
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// Each change to the feed label is reformatted as a decimal. Text that cannot be parsed
        /// leaves its message on MsgLab.
        /// </summary>
        private void Feed_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                decimal num = Convert.ToDecimal(Feed.Text);
                myFunctionModel.SetDecimalFormat(Feed, num);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //******************************************
        // show status
        private delegate void MsgDelegate(string text);
        /// <summary>
        /// Writes to MsgLab and must run on the thread that created the label.
        /// </summary>
        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }
        private void ShowMsg(string text)
        {
            // invokeRequired required compares the thread ID of the calling thread to the thread ID of the creating thread.
            // it returns true if the calling thread is different than the creating thread
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate dlgt = new MsgDelegate(SetMsgText);
                //This won't return until the function has returned.  Optionally you can use
                // BeginInvoke if you don't need to wait.
                this.Invoke(dlgt, text);
            }
            else
            {
                SetMsgText(text);
            }

        }

        /// <summary>
        /// An exception here is passed to ShowMsg, which marshals to the UI thread when it is
        /// called from the worker.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // This sets the culture for the worker thread only. The work itself runs on the UI
                // thread through BeginInvoke and EndInvoke (Mono's Invoke runs it here when the
                // worker starts from Load, before the form has noted its thread).
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                MyDelegate mydele = DoWorkFn;
                // EndInvoke blocks until DoWorkFn has finished, so RunWorkerCompleted cannot show
                // the box before the colouring is done.
                this.EndInvoke(this.BeginInvoke(mydele));
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// Lists the same seven button rectangles that Extractor_Click handles.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[17].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY) ||
                myRectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[4].IsInside(cursorX, cursorY) ||
                myRectArray[5].IsInside(cursorX, cursorY))
                return true;
            else
                return false;
        }

        /// <summary>
        /// A double-click outside every button minimises the form, and a double-click on a button
        /// does nothing here.
        /// </summary>
        private void Extractor_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY))
                    return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reveals the coloured text hidden in Extractor_Load and shows the pocket number of the
        /// selected block.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (richTextBox1 != null)
            {
                richTextBox1.Visible = true;
                ShowPktNo(IndexTnLineList);
            }
        }

        // Force to blance the Message label
        private void TlSelDesc_Enter(object sender, EventArgs e)
        {
            // Moves focus off the description box as soon as it is entered, and any exception from
            // Focus is ignored.
            try { MsgLab.Focus(); }
            catch { }
        }
    }
}
