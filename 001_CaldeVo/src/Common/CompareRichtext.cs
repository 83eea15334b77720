/*
 * Shows two texts side by side in two rich text boxes, putting lines that are equal after trimming
 * on the same row and padding the other side with blank lines, then colours the rows that still
 * differ. CallCompareFn splits both inputs and runs CompareFn, which keeps asking MatchLn for the
 * next matching pair of lines and rewrites each box's Text as its column grows. HighlightDif has
 * to run after that, because it reads the boxes back rather than the inputs, and it passes each
 * differing row to HLCharDif. Progress goes to the worker during both passes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace CaldeVo.Common
{
    public class CompareRichtext
    {
        /// <summary>
        /// The left and right display boxes. CompareFn writes their Text, and HighlightDif reads it
        /// back and formats selections in it, so the two texts must stay row-for-row aligned.
        /// </summary>
        RichTextBoxEx richTextBox1, richTextBox2;

        /// <summary>
        /// Only keeps references to the boxes; nothing is written to them until CallCompareFn runs.
        /// </summary>
        public CompareRichtext(RichTextBoxEx richTextBox1, RichTextBoxEx richTextBox2)
        {
            this.richTextBox1 = richTextBox1;
            this.richTextBox2 = richTextBox2;
        }

        /// <summary>
        /// Takes the worker and its DoWork arguments so both passes can report progress. Both
        /// inputs are split on CRLF or LF, so mixed line endings give the same list, and a trailing
        /// newline yields a final empty element. MsgLab is only touched by HighlightDif, which
        /// writes an error text there when the aligned sides end up with different row counts.
        /// </summary>
        public void CallCompareFn(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, string code1, string code2, Label MsgLab ) 
        {
            string[] Lines1 = code1.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] Lines2 = code2.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None); 
            // Accumulators for the left and right columns, passed by ref so CompareFn can grow
            // them across its whole loop.
            string Text1 = "", Text2 = "";

            CompareFn(Lines1, Lines2, 0, 0, ref Text1, ref Text2, worker, e);
            HighlightDif( worker, e, MsgLab); //after getting two side by side code, highlight the difference
        }

        /// <summary>
        /// Scans Lines[startLn..endLn], end inclusive, for the first line whose trimmed text equals
        /// str exactly and case-sensitively, and returns its index or -1; when startLn &gt; endLn
        /// the loop never runs and -1 comes back at once. Example: Lines = {"a", " b "}, range
        /// 0..1, str "b" returns 1.
        /// </summary>
        private int CompStrFn(string[] Lines, int startLn, int endLn, string str) {
            for (int i = startLn; i <= endLn; i++)
            {
                string line = Lines[i].Trim();
                if (str.Equals(line))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Looks up Lines[startLn] inside SearchLines[searchStartLn..searchendLn]. Only lines that
        /// are exactly empty are skipped; a whitespace-only line trims to "" and is searched for as
        /// such. Because startLn is by ref, the caller's index ends on the line actually searched,
        /// which MatchLn uses to know which line matched. startLn must be a valid index on entry,
        /// and if skipping runs past the end of Lines no search happens and resultLn keeps the
        /// value passed in.
        /// </summary>
        private void searchLnFn(string[] Lines, string[] SearchLines, ref int startLn, int searchStartLn, int searchendLn, ref int resultLn) {
            if (Lines[startLn] != "")
            {
                string inputLine = Lines[startLn].Trim();
                resultLn = CompStrFn(SearchLines, searchStartLn, searchendLn, inputLine);
            }
            else
            {
                startLn = startLn + 1;
                if (startLn < Lines.Length) {
                    // Each recursion skips one empty line, so a run of empty lines adds one call
                    // per line.
                    searchLnFn(Lines, SearchLines, ref startLn, searchStartLn, searchendLn, ref resultLn);
                }
               
            }
            
        }

        /// <summary>
        /// Finds the next pair of indices, MatchedLn1 into Lines1 and MatchedLn2 into Lines2, whose
        /// trimmed lines are equal, within the inclusive windows startLn..endLn on each side. It
        /// searches both ways: result1 is the Lines2 index of the first Lines1 line, taken in order
        /// and skipping empty ones, found there; result2 is the Lines1 index for the first Lines2
        /// line. -1 means no hit and -2 an empty window. The pair with the smaller cross index is
        /// kept, both windows are cut to end there, and the method recurses for an earlier pair; a
        /// deeper call that finds a pair overwrites the shared ref pair.
        /// </summary>
        private void MatchLn(string[] Lines1, string[] Lines2, int startLn1, int startLn2, int endLn1,int endLn2, ref int MatchedLn1, ref int MatchedLn2)
        {
            int result1 = -1;
            if (startLn1 <= endLn1)
            {
                // On a hit startLn1 is left at the Lines1 index of the matched line; on a miss the
                // loop below tries each following line until the window is used up.
                searchLnFn(Lines1, Lines2, ref startLn1, startLn2, endLn2, ref result1);

                while (result1 == -1)
                {
                    startLn1 = startLn1 + 1;
                    // Uses > so the last line of the window, endLn1, is still tried as a new
                    // starting line.
                    if (startLn1 > endLn1) {
                        break;
                    }
                    searchLnFn(Lines1, Lines2, ref startLn1, startLn2, endLn2, ref result1);
                }
            }
            else {
                result1 = -2; //the Lines1 has already last.
            }

            int result2 = -1;
            if (startLn2 <= endLn2)
            {
                // This reverse search runs after the forward one, so its window in Lines1 starts
                // at startLn1 as already moved by that search, not at the original start.
                searchLnFn(Lines2, Lines1, ref startLn2, startLn1, endLn1, ref result2);


                while (result2 == -1)
                {
                    startLn2 = startLn2 + 1;
                    if (startLn2 > endLn2)
                    {
                        break;
                    }
                    searchLnFn(Lines2, Lines1, ref startLn2, startLn1, endLn1, ref result2);
                }
            }
            else {
                result2 = -2; //the Lines2 has already last.
            }

            //check wthere the matching fails.
            if (result2 == -2 && result1 == -2)
            { //both last with nothing to search.
                // Neither window has lines left, so the recorded pair is left as it was.
                return;
            }
            else if (result2 == -1 && result1 == -1)
            { //both do not have any matching
                // In this no-match branch each start moves one line on unless a pair was already
                // recorded at or before it, so a start never passes a recorded pair.
                if (MatchedLn1 == -1) //not Matched, use index startLn1
                {
                    startLn1 += 1; //start from next line
                }
                else
                {
                    if (startLn1 < MatchedLn1)
                    {
                        startLn1 += 1; //start from next line
                    }
                }

                if (MatchedLn2 == -1) //not Matched, use index startLn2
                {
                    startLn2 += 1; //start from next line
                }
                else
                {
                    if (startLn2 < MatchedLn2)
                    {
                        startLn2 += 1; //start from next line
                    }
                }

                //one ln1 with no matching, one ln2 with no matching
                //continue to match the next line. 
                if (MatchedLn1 == -1 || MatchedLn2 == -1 || (startLn1 < endLn1 && startLn1 < MatchedLn1) || (startLn2 < endLn2 && startLn2 < MatchedLn2))
                {
                    // Retries while either array still has lines; the window ends stay as they
                    // were, so a start already past its end gives -2 on that side in the next
                    // call.
                    if (startLn1 < Lines1.Length || startLn2 < Lines2.Length) {
                        MatchLn(Lines1, Lines2, startLn1, startLn2, endLn1, endLn2, ref MatchedLn1, ref MatchedLn2);
                    }
                }
            }
            //finish the no match conditoin

            if (result2 != -1 && result1 != -1)
            { //both with matching
              //which is closest one
                if (result2 > result1)
                {
                    // Lines1[startLn1] matched Lines2[result1], and result1 is the smaller cross
                    // index, so this pair is kept. Both results are real indices here: a -2 comes
                    // from an empty window, which leaves the opposite search nothing to scan, so
                    // -2 never reaches this branch.
                    MatchedLn1 = startLn1;
                    MatchedLn2 = result1;

                    // Both windows now end at result1; the recursion below only runs when each
                    // side still has lines before that end.
                    endLn1 = result1; // the searching end
                    endLn2 = result1; // the searching end

                    if (startLn1 < endLn1 && startLn2 < endLn2) //normal case
                    {
                        MatchLn(Lines1, Lines2, startLn1, startLn2, endLn1, endLn2, ref MatchedLn1, ref MatchedLn2);
                    }
                }
                else if (result1 > result2)
                {
                    // Mirror case: Lines2[startLn2] matched Lines1[result2], and result2 is the
                    // smaller cross index.
                    MatchedLn1 = result2;
                    MatchedLn2 = startLn2;

                    endLn1 = result2;
                    endLn2 = result2;
                    if (startLn1 < endLn1 && startLn2 < endLn2) //normal case
                    {
                        MatchLn(Lines1, Lines2, startLn1, startLn2, endLn1, endLn2, ref MatchedLn1, ref MatchedLn2);
                    }

                }
                else
                { //equal
                    // Equal cross indices: the two results are taken as the pair and no narrower
                    // search follows.
                    MatchedLn1 = result2;
                    MatchedLn2 = result1;

                    endLn1 = result2;
                    endLn2 = result1;
                    return;
                }
            }
            else if (result2 != -1 && result2 != -2)
            { //ln2 not matching,ln1 matching
                // Only the reverse search hit, so Lines2[startLn2] pairs with Lines1[result2].
                MatchedLn1 = result2;
                MatchedLn2 = startLn2;

                endLn1 = result2;
                endLn2 = result2;
                if (startLn1 < endLn1 && startLn2 < endLn2) //normal case
                {
                    MatchLn(Lines1, Lines2, startLn1, startLn2, endLn1, endLn2, ref MatchedLn1, ref MatchedLn2);
                    return;
                }

            }
            else if (result1 != -1 && result1 != -2)
            { //ln1 unmatched,ln2 not matching
                // Only the forward search hit, so Lines1[startLn1] pairs with Lines2[result1].
                MatchedLn1 = startLn1;
                MatchedLn2 = result1;

                endLn1 = result1;
                endLn2 = result1;
                if (startLn1 < endLn1 && startLn2 < endLn2) //normal case
                {
                    MatchLn(Lines1, Lines2, startLn1, startLn2, endLn1, endLn2, ref MatchedLn1, ref MatchedLn2);
                }

            }
        }
        
        /// <summary>
        /// Builds the aligned texts block by block. Each pass asks MatchLn for the next pair over
        /// the rest of both arrays, then appends every line from the current starts through that
        /// pair, padding the shorter block with blank lines at its front so the paired lines share
        /// a row. With no pair at the very start the sides are stacked instead; with no pair later,
        /// one line from each side is written per row. Lines are trimmed as written, and both boxes
        /// are refreshed after each pass.
        /// </summary>
        private void CompareFn(string[] Lines1, string[] Lines2, int startLn1, int startLn2, ref string File1,ref string File2, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            //compare the two files
            int Result1 = -1, Result2 = -1, step = 0;
            // Used only as the progress total; step counts passes, not lines, so it need not reach
            // maxLns.
            int maxLns = Lines1.Length > Lines2.Length ? Lines1.Length : Lines2.Length; //maximum lines
            do
            {
                step++;
                MatchLn(Lines1, Lines2, startLn1, startLn2, Lines1.Length - 1, Lines2.Length - 1, ref Result1, ref Result2);

                //if two strings are found
                if (Result1 != -1 && Result2 != -1)
                {
                    // Line counts of both blocks up to and including the pair, with exclusive ends
                    // one past it. Example: startLn1 = 0, Result1 = 3, startLn2 = 0, Result2 = 1
                    // gives toLn1 = 4 and toLn2 = 2, so the right side gets 2 blank lines before
                    // its 2 lines and Lines2[1] lands on the same row as Lines1[3].
                    int toLn1  = Result1 - startLn1 + 1;
                    int toLn2 = Result2 - startLn2 + 1;
                    int endLn1 = startLn1 + toLn1;
                    int endLn2 = startLn2 + toLn2 ;
                    //evalute the next starting position.
                    if (toLn1 > toLn2)
                    {
                        StringBuilder SbLines1 = new StringBuilder();
                        if (File1 != "")
                        {
                            SbLines1.AppendLine(File1);
                        }

                        for (int i = startLn1; i < endLn1; i++)
                        {
                            SbLines1.AppendLine(Lines1[i].Trim());
                        }

                        StringBuilder SbLines2 = new StringBuilder();
                        if (File2 != "")
                        {
                            SbLines2.AppendLine(File2);
                        }

                        // Padding goes before the block, not after, so the padded side's matched
                        // line is still its last row.
                        for (int i = 0; i < (toLn1 - toLn2); i++) //making the two identical lines.
                        {
                            SbLines2.AppendLine();
                        }

                        for (int i = startLn2; i < endLn2; i++) //making the two identical lines.
                        {
                            SbLines2.AppendLine(Lines2[i].Trim());
                        }

                        File1 = SbLines1.ToString();
                        File2 = SbLines2.ToString();
                    }
                    else if (toLn1 < toLn2)  // set the starting point. the next starting position.
                    {
                        StringBuilder SbLines1 = new StringBuilder();
                        if (File1 != "")
                        {
                            SbLines1.Append(File1);
                        }

                        // Same front padding, applied to the left side when its block is the
                        // shorter one.
                        for (int i = 0; i < (toLn2 - toLn1); i++) //Making the two code to be the same length.
                        {
                            SbLines1.AppendLine();
                        }

                        for (int i = startLn1; i < endLn1; i++) //append rest code 
                        {
                            SbLines1.AppendLine(Lines1[i].Trim());
                        }

                        //add content
                        StringBuilder SbLines2 = new StringBuilder();
                        if (File2 != "")
                        {
                            SbLines2.Append(File2);
                        }

                        for (int i = startLn2; i < endLn2; i++)
                        {
                            SbLines2.AppendLine(Lines2[i].Trim());
                        }

                        File1 = SbLines1.ToString();
                        File2 = SbLines2.ToString();
                    }
                    else { //for equal case directly append them and ln1 = ln2
                    
                            StringBuilder SbLines1 = new StringBuilder();
                            if (File1 != "")
                            {
                                SbLines1.Append(File1);
                            }

                            for (int i = startLn1; i < endLn1; i++) //append rest code 
                            {
                                SbLines1.AppendLine(Lines1[i].Trim());
                            }

                            StringBuilder SbLines2 = new StringBuilder();
                            if (File2 != "")
                            {
                                SbLines2.Append(File2);
                            }

                            for (int i = startLn2; i < endLn2; i++)
                            {
                                SbLines2.AppendLine(Lines2[i].Trim());
                            }

                            File1 = SbLines1.ToString();
                            File2 = SbLines2.ToString();
                    }

                    //display the two sides in Richtext. 
                    SetRichTextBox1(File1);
                    SetRichTextBox2(File2);

                    // The next pass starts just past the pair; the results are reset because
                    // MatchLn only writes them when it finds a pair, and its no-match branch reads
                    // them.
                    startLn1 = Result1 + 1;
                    startLn2 = Result2 + 1;
                    Result1 = -1;
                    Result2 = -1;
                }
                else if (Result1 == -1 && Result2 == -1 && startLn1 == 0 && startLn2 == 0) {
                    // No pair anywhere from the first lines on: all of Lines1 is listed with
                    // blanks opposite, then all of Lines2 with blanks opposite, so no row holds
                    // text on both sides. Example: {a, b} against {c} gives left a, b, blank and
                    // right blank, blank, c.
                    StringBuilder SbLines1 = new StringBuilder();
                    StringBuilder SbLines2 = new StringBuilder();
                    int numOfLines = Lines1.Length + Lines2.Length;
                    for (int i = 0; i < numOfLines; i++)
                    {
                        if (i < Lines1.Length)
                        {
                            SbLines1.AppendLine(Lines1[i].Trim());
                            SbLines2.AppendLine();
                        }
                        else {
                            SbLines1.AppendLine();
                            SbLines2.AppendLine(Lines2[i - Lines1.Length].Trim());
                        }
                    }

                    File1 = SbLines1.ToString();
                    File2 = SbLines2.ToString();

                    //display the two sides in Richtext. 
                    SetRichTextBox1(File1);
                    SetRichTextBox2(File2);

                    // Both columns are complete here, so the loop is left at once.
                    return;
                
                }
                else{
                    // No pair in the rest: one line from each side goes on the same row, or an
                    // empty one once a side is used up, and each start moves by one until both
                    // arrays are done.
                    string ln1 = startLn1 < Lines1.Length ? Lines1[startLn1].Trim() : "";
                    string ln2 = startLn2 < Lines2.Length ? Lines2[startLn2].Trim() : "";
                    File1 = File1 + ln1 + Environment.NewLine;
                    File2 = File2 + ln2 + Environment.NewLine;
                    SetRichTextBox1(File1);
                    SetRichTextBox2(File2);

                    if (startLn1 < Lines1.Length)
                    {
                        startLn1 += 1;
                    }

                    if (startLn2 < Lines2.Length)
                    {
                        startLn2 += 1;
                    }
                }

                // Reported once per pass, with the longer array's length as the total.
                myFunctionModel.BackgoundWorkerReportProgress(worker, step, maxLns);
            } while (startLn1 < Lines1.Length || startLn2 < Lines2.Length);
        }

        /// <summary>
        /// Each call replaces the box's whole content with the accumulated column.
        /// </summary>
        private void SetRichTextBox1(string text) {
            richTextBox1.Text = text;
        }

        private void SetRichTextBox2(string text)
        {
            richTextBox2.Text = text;
        }

        /// <summary>
        /// Marks, inside one differing row, the tokens with no exact counterpart on the other side.
        /// Both rows are split on space, comma, colon and semicolon; a token counts as found only
        /// if the other row contains it and one of the other row's tokens equals it. Unfound tokens
        /// get a yellow background and BlueViolet text at every place their text occurs in the row,
        /// even inside longer tokens. pos1 and pos2 are the offsets where the rows start in each
        /// box, and an empty row makes the whole other row marked instead.
        /// </summary>
        private void HLCharDif(string str1, string str2, int pos1, int pos2)
        {
            string[] charArray1 = str1.Split(new string[] { " ", ",", ":", ";" }, StringSplitOptions.None);
            string[] charArray2 = str2.Split(new string[] { " ", ",", ":", ";" }, StringSplitOptions.None);

            if (str1 == "" && str2 != "")
            {
                richTextBox2.SelectionStart = pos2;
                richTextBox2.SelectionLength = str2.Length;
                richTextBox2.SelectionBackColor = Color.Yellow;
                richTextBox2.SelectionColor = Color.BlueViolet;
                // Setting the length back to zero clears the selection while the colours just
                // applied stay.
                richTextBox2.SelectionLength = 0;
                return;
            }
            else if (str2 == "" && str1 != "")
            {
                richTextBox1.SelectionStart = pos1;
                richTextBox1.SelectionLength = str1.Length;
                richTextBox1.SelectionBackColor = Color.Yellow;
                richTextBox1.SelectionColor = Color.BlueViolet;
                richTextBox1.SelectionLength = 0;
                return;
            }


            for (int o = 0; o < charArray1.Length; o++)
            {
                bool found = false;
                string subch1 = charArray1[o];
                if (subch1 != "")
                {
                    subch1 = subch1.Trim();
                    // Contains is only a quick filter; the loop below sets found only for a token
                    // that is exactly equal.
                    if (str2.Contains(subch1))
                    {
                        for (int i = 0; i < charArray2.Length; i++)
                        {
                            string subch2 = charArray2[i];
                            if (subch2 != "")
                            {
                                subch2 = subch2.Trim();
                                if (subch1 == subch2)
                                {
                                    found = true;
                                }
                            }
                        }
                    }
                }

                if (!found)
                {
                    if (subch1 != "")
                    {
                        string tempStr = str1;
                        // Walks every occurrence, with poscorrection as the offset in str1 and
                        // tempStr as the text after the last hit. Example: str1 "X1 X1" and token
                        // "X1" mark 0, tempStr becomes " X1", poscorrection becomes 0 + 2 + 1 = 3,
                        // 3 is marked, tempStr becomes "" and the loop ends.
                        int poscorrection = tempStr.IndexOf(subch1);
                        do
                        {
                            richTextBox1.SelectionStart = pos1 + poscorrection;
                            richTextBox1.SelectionLength = subch1.Length;
                            richTextBox1.SelectionBackColor = Color.Yellow;
                            richTextBox1.SelectionColor = Color.BlueViolet;
                            richTextBox1.SelectionLength = 0;

                            tempStr = tempStr.Substring(tempStr.IndexOf(subch1) + subch1.Length);
                            poscorrection += subch1.Length + tempStr.IndexOf(subch1);

                        } while (tempStr.Contains(subch1));
                    }
                }
            }

            //secondsearch
            for (int o = 0; o < charArray2.Length; o++)
            {
                // Same test the other way: right-row tokens checked against the left row, marking
                // in richTextBox2.
                bool found = false;
                string subch2 = charArray2[o];
                if (subch2 != "")
                {
                    subch2 = subch2.Trim();
                    if (str1.Contains(subch2))
                    {
                        for (int i = 0; i < charArray1.Length; i++)
                        {
                            string subch1 = charArray1[i];
                            if (subch1 != "")
                            {
                                subch1 = subch1.Trim();
                                if (subch1 == subch2)
                                {
                                    found = true;
                                }
                            }
                        }
                    }
                }

                if (!found)
                {
                    if (subch2 != "")
                    {
                        string tempStr = str2;
                        int poscorrection = tempStr.IndexOf(subch2);
                        do
                        {
                            richTextBox2.SelectionStart = pos2 + poscorrection;
                            richTextBox2.SelectionLength = subch2.Length;
                            richTextBox2.SelectionBackColor = Color.Yellow;
                            richTextBox2.SelectionColor = Color.BlueViolet;
                            richTextBox2.SelectionLength = 0;

                            tempStr = tempStr.Substring(tempStr.IndexOf(subch2) + subch2.Length);
                            poscorrection += subch2.Length + tempStr.IndexOf(subch2);

                        } while (tempStr.Contains(subch2));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a row index of the split text to the character offset where that row starts in the
        /// box, used as the selection start.
        /// </summary>
        private int GetLineStartPos(RichTextBox rtb, int line)
        {
            return rtb.GetFirstCharIndexFromLine(line);
        }

        /// <summary>
        /// Second pass over what CompareFn wrote. Both texts are upper-cased first, so rows
        /// differing only in letter case count as equal here although CompareFn pairs lines
        /// case-sensitively. It needs the same row count on both sides and otherwise only sets
        /// MsgLab to an error text. Each differing row gets a yellow background with black text
        /// over its full length, then HLCharDif recolours the tokens unique to each side.
        /// </summary>
        private void HighlightDif(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, Label MsgLab)
        {
            string code1 = richTextBox1.Text.ToUpper(); // Always upper case
            string code2 = richTextBox2.Text.ToUpper(); // Always upper case

            string[] lines1 = code1.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] lines2 = code2.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            if (lines1.Length != lines2.Length)
            {
                MsgLab.Text = "Error!";
                return;
            }

            for (int i = 0; i < lines1.Length; i++)
            {

                string line1 = lines1[i];
                string line2 = lines2[i];

                if (line1 != line2)
                {
                    int pos1 = GetLineStartPos(richTextBox1, i);
                    int pos2 = GetLineStartPos(richTextBox2, i);

                    richTextBox1.SelectionStart = pos1;
                    richTextBox1.SelectionLength = line1.Length;
                    richTextBox1.SelectionColor = Color.Black;
                    richTextBox1.SelectionBackColor = Color.Yellow;
                    richTextBox1.SelectionLength = 0;


                    richTextBox2.SelectionStart = pos2;
                    richTextBox2.SelectionLength = line2.Length;
                    richTextBox2.SelectionColor = Color.Black;
                    richTextBox2.SelectionBackColor = Color.Yellow;
                    richTextBox2.SelectionLength = 0;

                    HLCharDif(line1, line2, pos1, pos2);
                }
                // Progress is reported per row, with the row count as the total.
                myFunctionModel.BackgoundWorkerReportProgress(worker, i+1, lines1.Length);
            }
        }
    }
}
