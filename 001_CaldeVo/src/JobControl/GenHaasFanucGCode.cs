/*
 * Rewrites an uppercased G-code program in one pass: it renames the program header line, splits
 * off any M99 sub-program found after the end code, renumbers tool calls in the main program to
 * pocket numbers and finally drops "<!-...-->" markup comments. GenerateG_CODE runs ChgNameTime,
 * SearchMainSubProgProg, GenMainCode and DelSAMcommentForGCode in that order, and appends the
 * sub-program after the converted main code without tool renumbering. GenMainCode cuts the main
 * code into tool blocks around M6/M06 lines and hands each block to ChgTHDValues. ChgTHDValues
 * maps TW/TC numbers through myFunctionModel.SearchPocketNo and then moves H and D offsets to the
 * first pocket it found. The text edits go through ReplaceTlNo, ReplaceTlNoFn,
 * ReplaceTnLineSAMSymbol and ReplaceTnString, which leave parenthesised and markup comments
 * untouched. Each pass walks the text line by line with regex matches and rebuilds it in a
 * StringBuilder, and the hfcs syntax helper decides which matches count as live code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using CaldeVo.Common;
using CaldeVo.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Holds one program's text and the lookup data for pocket numbers; GenerateG_CODE reads
    /// GCodeContent but never changes it, so calling it twice gives the same result.
    /// </summary>
    class GenHaasFanucGCode : IGcodeGenerator
    {
        /// <summary>
        /// End-of-program codes are tried in the order M30, M02, M2 to find where the main program
        /// stops, and M99 marks the end of a sub-program.
        /// </summary>
        private const string M02 = "M02";
        private const string M2 = "M2";
        private const string M30 = "M30";
        private const string M99 = "M99";
        /// <summary>
        /// Syntax helper whose GetMainSubCodesFn, IsInCmtLineForOnlyLetter and
        /// IsInCmtLineForLetterNum decide where the program splits and which tokens are treated as
        /// live code.
        /// </summary>
        HaasFanucCodeSyntax hfcs = new HaasFanucCodeSyntax();

        /// <summary>
        /// Uppercased once in the constructor, so the case-sensitive Contains and IndexOf checks on
        /// "M6", "TW" and "TC" also find codes that were written in lowercase.
        /// </summary>
        private string GCodeContent;
        /// <summary>
        /// Upper bound on the D offset numbers that ChgHDFnWithPn rewrites; D numbers above it are
        /// left as written.
        /// </summary>
        private int maxMachPn;

        /// <summary>
        /// Keyed by "C" plus the number after TC, so TC3 looks up "C3". A TC number with no key
        /// throws KeyNotFoundException, which ends generation and puts that message in MsgGCode.
        /// </summary>
        private Dictionary<string, int> HdTnCMTlDic = new Dictionary<string, int>();
        /// <summary>
        /// Passed to myFunctionModel.SearchPocketNo to turn a TW or TC tool into the pocket number
        /// that replaces it.
        /// </summary>
        private List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();


        /// <summary>
        /// A null GCodeContent throws NullReferenceException here because ToUpper is called on it;
        /// the dictionary and list are stored by reference, not copied.
        /// </summary>
        public GenHaasFanucGCode(int maxMachPn, string GCodeContent, Dictionary<string, int> HdTnCMTlDic, List<PocketToolJobTool> MachPktTlJbtlList)
	    {
            this.GCodeContent = GCodeContent.ToUpper();
            this.maxMachPn = maxMachPn;
            this.HdTnCMTlDic = HdTnCMTlDic;
            this.MachPktTlJbtlList = MachPktTlJbtlList;
	    }


        /// <summary>
        /// Returns the converted program. On any exception it returns an empty string and puts the
        /// exception message in MsgGCode, so callers must check MsgGCode and not only the return
        /// value.
        /// </summary>
        public string GenerateG_CODE(out string MsgGCode, string ProgramNumber)
        {
            StringBuilder sbGCode = new StringBuilder();
            string strChgHDT = "";
            string subProg = "";
            MsgGCode = "";
            string wData = "";

            try
            {
                // Header renaming runs on the whole text before splitting, so the program line is
                // rewritten before the main and sub-programs are separated.
                strChgHDT = ChgNameTime(GCodeContent, ProgramNumber);
 
                string mainProg = "";
                // M30 is tried before M02 and M2, and the first code the helper accepts wins. If
                // none is accepted, the whole text stays the main program and subProg stays empty.
                if(SearchMainSubProgProg(strChgHDT, out mainProg, out subProg, M30))
                {
                    strChgHDT= mainProg;
                }
                else if (SearchMainSubProgProg(strChgHDT, out mainProg, out subProg, M02))
                {
                    strChgHDT = mainProg;
                }
                else if (SearchMainSubProgProg(strChgHDT, out mainProg, out subProg, M2))
                {
                    strChgHDT = mainProg;
                }

                // Only the main program goes through tool renumbering; the sub-program text is
                // appended afterwards exactly as it was split off.
                GenMainCode(sbGCode, strChgHDT, out MsgGCode);
                if(subProg != "")
                {
                    sbGCode.Append(subProg);
                }

                // Markup comments are removed last, because the replacement routines use them as
                // boundaries for the text they must skip.
                wData = DelSAMcommentForGCode(sbGCode.ToString());

            }
            catch(Exception ex)
            {
                MsgGCode = ex.Message;
            }
            return wData;
        }
        /// <summary>
        /// Runs the same pass as the other overload and reports 10, 30, 50, 90 and 100 percent
        /// through the worker; e is not read. ReportProgress throws InvalidOperationException when
        /// the worker lacks WorkerReportsProgress, and that message then lands in MsgGCode.
        /// </summary>
        public string GenerateG_CODE(out string MsgGCode, string ProgramNumber, BackgroundWorker worker, DoWorkEventArgs e)
        {
            StringBuilder sbGCode = new StringBuilder();
            string strChgHDT = "";
            string subProg = "";
            MsgGCode = "";
            string wData = "";
            
            try
            {
                worker.ReportProgress(10);

                strChgHDT = ChgNameTime(GCodeContent, ProgramNumber);
                worker.ReportProgress(30);
                string mainProg = "";
                if (SearchMainSubProgProg(strChgHDT, out mainProg, out subProg, M30))
                {
                    strChgHDT = mainProg;
                }
                else if (SearchMainSubProgProg(strChgHDT, out mainProg, out subProg, M02))
                {
                    strChgHDT = mainProg;
                }
                else if (SearchMainSubProgProg(strChgHDT, out mainProg, out subProg, M2))
                {
                    strChgHDT = mainProg;
                }
                worker.ReportProgress(50);
                GenMainCode(sbGCode, strChgHDT, out MsgGCode);
                
                if (subProg != "")
                {
                    sbGCode.Append(subProg);
                }
                worker.ReportProgress(90);
                wData = DelSAMcommentForGCode(sbGCode.ToString());
                worker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                MsgGCode = ex.Message;
            }
            return wData;
        }

        /// <summary>
        /// Removes every "&lt;!-" to "--&gt;" span. Without RegexOptions.Singleline the dot stops
        /// at a line break, so a span must sit on one line, and the greedy .* makes one match run
        /// from the first "&lt;!-" to the last "--&gt;" on that line. Replace then removes every
        /// copy of each matched text anywhere in the code.
        /// </summary>
        private string DelSAMcommentForGCode(string code)
        {
            string SAMcommentForGCode = "(<!-).*(-->)";
            Regex reg = new Regex(SAMcommentForGCode, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection mc = reg.Matches(code);
            for (int i = 0; i < mc.Count; i++)
            {
                string strCmt = mc[i].Value;
                code = code.Replace(strCmt, "");
            }
            return code;
        }

        /// <summary>
        /// Returns false with two empty strings when the helper rejects strM. On success the
        /// helper's builder text becomes mainProg, and the remaining text is tested for M99. If M99
        /// is found, the whole remainder becomes subProg; otherwise the remainder is appended back
        /// to mainProg, so no text is lost.
        /// </summary>
        private bool SearchMainSubProgProg(string code, out string mainProg, out string subProg, string strM)
        {
            mainProg = "";
            subProg = "";
            string codes = "";
            string tempCode = "";
            StringBuilder sbTemp = new StringBuilder();
            if(hfcs.GetMainSubCodesFn(code, sbTemp, out codes, strM) == true)
            {
                mainProg = sbTemp.ToString();
                // Cleared so that the second helper call starts from an empty builder; the
                // builder's contents after that call are not used.
                sbTemp.Remove(0, sbTemp.Length);

                tempCode = codes;
                if(hfcs.GetMainSubCodesFn(tempCode, sbTemp, out codes, M99) == true)
                {
                    subProg = tempCode;
                }
                else
                {
                    mainProg += tempCode;
                    subProg = "";
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces one written form of tool number tn that follows myChar. The forms are tried
        /// with two leading zeros, then one, then none, and only the first form present is
        /// replaced, everywhere it stands as a whole number. Example: tn 5, myChar "TW", newTn
        /// "T12" turns "TW05 M6" into "T12 M6", because "TW005" is absent and "TW05" is present.
        /// Nothing changes when GetNumber's result differs from tn.
        /// </summary>
        public static void ReplaceTnString(ref string line, int tn, string newTn, string myChar)
        {
            if (line.Contains(myChar))
            {
                int num = myFunctionModel.GetNumber(line, myChar);
                if (num == tn)
                {
                    string oldTn = myChar + num;
                    string pocTn = myChar + "0" + num;
                    string pocTn2 = myChar + "00" + num;
                    if (line.Contains(pocTn2))
                    {
                        line = ReplaceWholeTn(line, pocTn2, newTn);
                        return;
                    }
                    else if (line.Contains(pocTn))
                    {
                        line = ReplaceWholeTn(line, pocTn, newTn);
                        return;
                    }
                    else if (line.Contains(oldTn))
                    {
                        line = ReplaceWholeTn(line, oldTn, newTn);
                        return;
                    }
                }
            }
        }
        
        // Replaces tok only where no digit follows it, so TW1 is not replaced inside TW12.
        private static string ReplaceWholeTn(string line, string tok, string newTn)
        {
            // The evaluator returns newTn as literal text, so a "$" in it is not read as a group
            // reference.
            return Regex.Replace(line, Regex.Escape(tok) + "(?![0-9])", m => newTn);
        }

        /// <summary>
        /// SAMコメントを除外して置き換えを行う。
        /// </summary>
        public static void ReplaceTnLineSAMSymbol(ref string Codes, int tn, string newTn, string myChar)
        {
            // Splits Codes at each markup comment. The text before each comment goes through
            // ReplaceTnString, the comment is copied unchanged, and the loop continues on what
            // follows; the tail after the last comment gets the same treatment. Each segment gets
            // at most one form replaced, because ReplaceTnString returns after its first
            // replacement.
            StringBuilder sb = new StringBuilder();
            string codes = Codes;

            string SAMcommentForGCode = "(<!-).*(-->)";
            Regex reg = new Regex(SAMcommentForGCode, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(codes);
            while (m.Success)
            {
                string strCmt = m.Value;
                int idx = codes.IndexOf(strCmt);
                string newLine = codes.Substring(0, idx);
                codes = codes.Substring(idx + strCmt.Length);
                if (newLine.Contains(myChar))
                {
                    ReplaceTnString(ref newLine, tn, newTn, myChar);
                }
                sb.Append(newLine);
                sb.Append(strCmt);
                m = reg.Match(codes);
            }
            if (codes.Contains(myChar))
            {
                ReplaceTnString(ref codes, tn, newTn, myChar);
            }
            sb.Append(codes);
            Codes = sb.ToString();
        }

        public static void ReplaceTnLineSAMSymbol(ref string Codes, string oldTn, string newTn)
        {
            // Uses the same comment-skipping split as the int overload, but tn is a string whose
            // "C" selects TC, and the replacement runs on every segment without first checking for
            // the letters.
            StringBuilder sb = new StringBuilder();
            string codes = Codes;

            string SAMcommentForGCode = "(<!-).*(-->)";
            Regex reg = new Regex(SAMcommentForGCode, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(codes);
            while (m.Success)
            {
                string strCmt = m.Value;
                int idx = codes.IndexOf(strCmt);
                string newLine = codes.Substring(0, idx);
                codes = codes.Substring(idx + strCmt.Length);
                
                ReplaceTnString(ref newLine, oldTn, newTn);
                
                sb.Append(newLine);
                sb.Append(strCmt);
                m = reg.Match(codes);
            }                
            ReplaceTnString(ref codes, oldTn, newTn);
            sb.Append(codes);
            Codes = sb.ToString();
        }

        private static void ReplaceTnString(ref string line, string tn, string newTn)
        {
            // A tn containing "C" is matched against TC using the text after its first character,
            // so "C3" compares "3"; any other tn is matched whole against TW, for example "7". The
            // comparison uses num.ToString(), so a tn written with leading zeros such as "07"
            // never matches.
            if (tn.ToUpper().Contains("C"))
            {
                if (line.ToUpper().Contains("TC"))
                {
                    int num = myFunctionModel.GetNumber(line, "TC");
                    if (num.ToString() == tn.Substring(1))
                    {
                        string oldTn = "TC" + num;
                        string pocTn = "TC0" + num;
                        string pocTn2 = "TC00" + num;

                        if (line.Contains(pocTn2))
                        {
                            line = ReplaceWholeTn(line, pocTn2, newTn);
                            return;
                        }
                        else if (line.Contains(pocTn))
                        {
                            line = ReplaceWholeTn(line, pocTn, newTn);
                            return;
                        }
                        else if (line.Contains(oldTn))
                        {
                            line = ReplaceWholeTn(line, oldTn, newTn);
                            return;
                        }
                    }
                }
            }
            else
            {
                if (line.ToUpper().Contains("TW"))
                {
                    int num = myFunctionModel.GetNumber(line, "TW");
                    if (num.ToString() == tn)
                    {
                        string oldTn = "TW" + num;
                        string pocTn = "TW0" + num;
                        string pocTn2 = "TW00" + num;

                        if (line.Contains(pocTn2))
                        {
                            line = ReplaceWholeTn(line, pocTn2, newTn);
                            return;
                        }
                        else if (line.Contains(pocTn))
                        {
                            line = ReplaceWholeTn(line, pocTn, newTn);
                            return;
                        }
                        else if (line.Contains(oldTn))
                        {
                            line = ReplaceWholeTn(line, oldTn, newTn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parenthesised G-code comments are skipped the same way as markup comments. The
        /// replacement runs only on the text outside them. Each "(...)" is one comment.
        /// </summary>
        public static void ReplaceTlNoFn(ref string Codes, int tn, string newTn, string myChar)
        {
            // Skips two kinds of comment: this loop splits at parenthesised comments, and
            // ReplaceTnLineSAMSymbol then splits each outside segment at markup comments, so tool
            // numbers inside either kind stay unchanged.
            StringBuilder sb = new StringBuilder();
            string codes = Codes;

            // The lazy .*? ends each comment at its first ")", and the dot does not cross a line
            // break, so a "(" left open on its line is not treated as a comment.
            string SAMcommentForGCode = "([(]).*?([)])";
            Regex reg = new Regex(SAMcommentForGCode, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(codes);
            while (m.Success)
            {
                string strCmt = m.Value;
                int idx = codes.IndexOf(strCmt);
                string newLine = codes.Substring(0, idx);
                codes = codes.Substring(idx + strCmt.Length);

                ReplaceTnLineSAMSymbol(ref newLine, tn, newTn, myChar);

                sb.Append(newLine);
                sb.Append(strCmt);
                m = reg.Match(codes);
            }
            ReplaceTnLineSAMSymbol(ref codes, tn, newTn, myChar);
            sb.Append(codes);
            Codes = sb.ToString();
        }

        private void ReplaceTlNo(ref string Codes, int OldTNo, int newTNo, string myChar)
        {
            // Builds the three written forms of OldTNo and the replacement token. TW and TC tools
            // become a plain T, so TW3 with newTNo 12 becomes T12, while H and D keep their
            // letter, so H3 becomes H12. The Contains check skips the comment-splitting work when
            // no form occurs.
            string oldTn = myChar + OldTNo.ToString();
            string pocTn = myChar + "0" + OldTNo.ToString();
            string pocTn2 = myChar + "00" + OldTNo.ToString();
            string newTn;

            if (myChar == "TW" || myChar == "TC")
            {
                newTn = "T" + newTNo.ToString();
            }
            else
            {
                newTn = myChar + newTNo.ToString();
            }
            if (Codes.Contains(pocTn2) || Codes.Contains(pocTn) || Codes.Contains(oldTn))
            {
                ReplaceTlNoFn(ref Codes, OldTNo, newTn, myChar);
            }
        }
        
        /// <summary>
        /// Tが存在する行の場合はポケット番号に変換する。
        /// Note:他の文章かを検索しておいて、他の文章以外の場合に変換する。
        /// </summary>
        private void ChgTHDValues(ref string code)
        {
            // firstAngage records whether a qualifying tool has been seen. newPn keeps the pocket
            // of the first qualifying TW/TC line and stays -1 when there is none, which makes the
            // H/D pass at the end change nothing.
            int firstAngage = -1;
            int newPn = -1;
            StringBuilder sbChgCode = new StringBuilder();

            // Each match is handled together with its whole line. endLine keeps the complete lines
            // before the match, wRslt is the line holding it, and code resumes after that line's
            // newline. Later tool tokens on the same line are therefore not matched again, though
            // ReplaceTlNo still replaces every copy of the matched number.
            string TWC_PATTERN = "T[W|C][0-9]+";
            Regex reg = new Regex(TWC_PATTERN, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(code);
            while (m.Success)
            {
                string strFound = m.Value;
                int idx = code.IndexOf(strFound);
                string endLine = "";
                string lastLine = code.Substring(0, idx);
                string newLine = code.Substring(idx);
                code = code.Substring(idx + strFound.Length);

                if (code.Contains("\n"))
                {
                    int idx2 = code.IndexOf("\n");
                    code = code.Substring(idx2 + 1);
                }
                else
                {
                    code = "";
                }
                if (lastLine.Contains("\n"))
                {
                    int idx2 = lastLine.LastIndexOf("\n");
                    endLine = lastLine.Substring(0, idx2 + 1);
                    lastLine = lastLine.Substring(idx2 + 1);
                }
                if (newLine.Contains("\n"))
                {
                    int idx2 = newLine.IndexOf("\n");
                    newLine = newLine.Substring(0, idx2 + 1);
                }

                string wRslt = lastLine + newLine;
  
                // The line is rewritten only when IsInCmtLineForOnlyLetter returns false for the
                // found token and true for both G65 and G66.
                if (!hfcs.IsInCmtLineForOnlyLetter(wRslt, strFound)
                    && hfcs.IsInCmtLineForOnlyLetter(wRslt, "G65")
                    && hfcs.IsInCmtLineForOnlyLetter(wRslt, "G66"))
                {
                    // Substring(2) drops the two-letter prefix, so TW15 gives 15.
                    int no = myConvertor.ToInt32(strFound.Substring(2));
                    if (firstAngage == -1)
                    {
                        firstAngage = no;
                        if (strFound.ToUpper().Contains("TW"))
                        {
                            newPn = myFunctionModel.SearchPocketNo(no, "TW", MachPktTlJbtlList);
                        }
                        else if (strFound.ToUpper().Contains("TC"))
                        {
                            string cNo = "C" + no;
                            newPn = myFunctionModel.SearchPocketNo(HdTnCMTlDic[cNo], "TC", MachPktTlJbtlList);
                        }
                    }
                    
                    // Every qualifying line is renumbered to its own pocket, while only the first
                    // one sets newPn.
                    if (strFound.ToUpper().Contains("TW"))
                    {
                        int newTNo = myFunctionModel.SearchPocketNo(no, "TW", MachPktTlJbtlList);
                        ReplaceTlNo(ref wRslt, no, newTNo, "TW");
                    }
                    else if (strFound.ToUpper().Contains("TC"))
                    {
                        string cNo = "C" + no;
                        int newTNo = myFunctionModel.SearchPocketNo(HdTnCMTlDic[cNo], "TC", MachPktTlJbtlList);
                        ReplaceTlNo(ref wRslt, no, newTNo, "TC");
                    }                    
                }
                if (endLine != "")
                {
                    sbChgCode.Append(endLine);
                }
                sbChgCode.Append(wRslt);
                m = reg.Match(code);
            }
            // Text after the last processed line holds no further tool tokens and is kept as is.
            sbChgCode.Append(code);
            code = sbChgCode.ToString();
            sbChgCode.Remove(0, sbChgCode.Length);

            // H and D offsets in the whole block move to the first tool's pocket. For example, a
            // block whose first tool is TW4 in pocket 9 turns H4 and D4 into H9 and D9.
            ChgHDFnWithPn(ref code, "H[0-9]+", newPn, "H");
            ChgHDFnWithPn(ref code, "D[0-9]+", newPn, "D");
        }
        /// <summary>
        /// HDの場合にポケット番号を変換する。
        /// 　Note:他の文章かを検索しておいて、他の文章以外の場合に変換する。
        /// </summary>
        private void ChgHDFnWithPn(ref string code, string pattern, int Pn, string myChar)
        {
            // Uses the same line-by-line scan as ChgTHDValues; strSpacefor holds the complete
            // lines before each match and is written ahead of the line, which may have been
            // rewritten.
            StringBuilder sbChgCode = new StringBuilder();
            string strSpacefor = "";

            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(code);
            while (m.Success)
            {
                string strFound = m.Value;
                int idx = code.IndexOf(strFound);
                strSpacefor = "";
                string lastLine = code.Substring(0, idx);
                string nextLine = code.Substring(idx);
                code = code.Substring(idx + strFound.Length);

                if (code.Contains("\n"))
                {
                    int idx2 = code.IndexOf("\n");
                    code = code.Substring(idx2 + 1);
                }
                else
                {
                    code = "";
                }
                if (lastLine.Contains("\n"))
                {
                    int idx2 = lastLine.LastIndexOf("\n");
                    strSpacefor = lastLine.Substring(0, idx2 + 1);
                    lastLine = lastLine.Substring(idx2 + 1);
                }
                if (nextLine.Contains("\n"))
                {
                    int idx2 = nextLine.IndexOf("\n");
                    nextLine = nextLine.Substring(0, idx2 + 1);
                }

                string wRslt = lastLine + nextLine;
                if (!hfcs.IsInCmtLineForOnlyLetter(wRslt, strFound) 
                    && hfcs.IsInCmtLineForOnlyLetter(wRslt, "G65") 
                    && hfcs.IsInCmtLineForOnlyLetter(wRslt, "G66"))
                {
                    // Substring(1) drops the single offset letter, so D12 gives 12.
                    int no = myConvertor.ToInt32(strFound.Substring(1));
                    // With a positive Pn, any H number above zero moves to Pn, while a D number
                    // must also be at most maxMachPn. Example with Pn 7 and maxMachPn 20: H3 and
                    // D5 become H7 and D7, and D25 and H0 stay; with Pn -1 nothing changes.
                    if (myChar == "H")
                    {
                        if (Pn > 0 && no > 0)
                        {
                            ReplaceTlNo(ref wRslt, no, Pn, myChar);
                        }
                    }
                    else
                    {
                        if (Pn > 0 && no > 0 && no <= maxMachPn)
                        {
                            ReplaceTlNo(ref wRslt, no, Pn, myChar);
                        }
                    }
                }
                if (strSpacefor != "")
                {
                    sbChgCode.Append(strSpacefor);
                }
                sbChgCode.Append(wRslt);
                m = reg.Match(code);
            }
            sbChgCode.Append(code);
            code = sbChgCode.ToString();
            sbChgCode.Remove(0, sbChgCode.Length);      
        }
        /// <summary>
        /// タイトルの部分を変換してそのタイトルによってプログラムの名前を変更する
        /// </summary>
        private string ChgNameTime(string code, string ProgramNumber)
        {
            // Finds the first line holding an O token that the helper accepts and rewrites it with
            // ProgramNumber, keeping the old line text in parentheses. Lines checked before it are
            // copied through, and the loop stops after that one line.
            StringBuilder sbCode = new StringBuilder();
            // Matches O followed by letters, digits and . _ + -, so it also matches inside words
            // such as TOOL; IsInCmtLineForOnlyLetter decides whether such a line counts.
            string Program_no_Pattern = "O[A-Z0-9._+-]+";
            
            Regex reg = new Regex(Program_no_Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(code);
            while (m.Success)
            {
                string strFound = m.Value;
                int idx = code.IndexOf(strFound);
                // spaceFor and endLine both start as all the text before the match; below they are
                // split into the part of the current line before the token and the complete lines
                // before that line.
                string spaceFor = code.Substring(0, idx);
                string endLine = code.Substring(0, idx);
                string spaceAfter = code.Substring(idx);
                code = code.Substring(idx);
               
                // Handles both \r\n and \n line endings. The ending is dropped here and AppendLine
                // later writes Environment.NewLine, so each processed line ends with the platform
                // newline whatever it had before.
                if (spaceAfter.Contains("\r\n"))
                {
                    int idx2 = spaceAfter.IndexOf("\r\n");
                    spaceAfter = spaceAfter.Substring(0, idx2);
                    code = code.Substring(idx2 + 2);
                }
                else if (spaceAfter.Contains("\n"))
                {
                    int idx2 = spaceAfter.IndexOf("\n");
                    spaceAfter = spaceAfter.Substring(0, idx2);
                    code = code.Substring(idx2 + 1);
                }
                else
                {
                    code = "";
                }
                if (spaceFor.Contains("\r\n"))
                {
                    int idx2 = spaceFor.LastIndexOf("\r\n");
                    spaceFor = spaceFor.Substring(idx2 + 2);
                    endLine = endLine.Substring(0, idx2+2);
                }
                else if (spaceFor.Contains("\n"))
                {
                    int idx2 = spaceFor.LastIndexOf("\n");
                    spaceFor = spaceFor.Substring(idx2 + 1);
                    endLine = endLine.Substring(0, idx2+1);
                }
                else
                {
                    endLine = "";
                }
                string wRslt = spaceFor + spaceAfter;
                if (wRslt.Contains(strFound)
                    && !hfcs.IsInCmtLineForOnlyLetter(wRslt, "O"))
                {
                    // With ProgramNumber "008" the line is kept as written, but the loop still
                    // stops at it.
                    if (ProgramNumber != "008")
                    {
                        // Example with ProgramNumber "0100": "O1234(PART A)" becomes
                        // "O0100(O1234,PART A)", because the first "(" becomes a comma after the
                        // old text, and a line reading only "O1234" becomes "O0100(O1234)".
                        if (wRslt.Contains("(") && wRslt.Contains(")"))
                        {
                            int idxCmt1 = wRslt.IndexOf("(");
                            string b4CMT = wRslt.Substring(0, idxCmt1);
                            string afCmt = wRslt.Substring(idxCmt1 + 1);
                            wRslt = "O" + ProgramNumber + "(" + b4CMT + "," + afCmt;
                        }
                        else
                        {
                            wRslt = "O" + ProgramNumber + "(" + wRslt + ")";
                        }
                    }
 
                    sbCode.Append(endLine);
                    sbCode.AppendLine(wRslt);
                    // Only one header line is rewritten; the rest of the program is appended
                    // untouched after the loop.
                    break;
                }
                else
                {
                    sbCode.Append(endLine);
                    sbCode.AppendLine(wRslt);
                }
                m = reg.Match(code);
            }
            sbCode.Append(code);
            return sbCode.ToString();
        }
        /// <summary>
        /// 指定のコマンド以外の部分をメインプログラムとして登録する
        /// </summary>
        private void GenMainCode(StringBuilder GCode, string MainCode, out string MsgGCode)
        {
            // Walks the main program backwards from its last M6/M06 and cuts it into tool blocks,
            // each starting at a tool-call line and running up to the next block. chgGcode holds
            // the unprocessed head, sbChgHD collects later text not yet assigned to a block, and
            // chgHD receives finished blocks from last to first.
            try
            {
                string chgGcode = MainCode;
                string m6 = "M6";
                string m06 = "M06";
                MsgGCode = "";
                List<string> chgHD = new List<string>();
                StringBuilder sbChgHD = new StringBuilder();
                // Each pass cuts chgGcode before the found code, so the text shrinks and the loop
                // ends once no M6 or M06 remains.
                while (chgGcode.Contains(m6) || chgGcode.Contains(m06))
                {
                    int idx = -1;
                    int idx1 = -1;
                    int idx2 = -1;
                    if (chgGcode.Contains(m6))
                    {
                        idx2 = chgGcode.LastIndexOf(m6);
                    }
                    if (chgGcode.Contains(m06))
                    {
                        idx1 = chgGcode.LastIndexOf(m06);
                    }

                    // idx is the later of the two positions, so the code nearest the end is
                    // handled first; a code that is absent leaves its index at -1.
                    if (idx2 < idx1)
                    {
                        idx = idx1;
                    }
                    else
                    {
                        idx = idx2;
                    }


                    if (idx >= 0)
                    {
                        // lastLine becomes the text on the line before the code, nextLine the rest
                        // of the line through its newline, and tempLine everything from the code
                        // to the end of the unprocessed text; chgGcode then keeps the text before
                        // that line.
                        string lastLine = chgGcode.Substring(0, idx);
                        string nextLine = chgGcode.Substring(idx);
                        string tempLine = chgGcode.Substring(idx);

                        chgGcode = chgGcode.Substring(0, idx);
                        if (lastLine.Contains("\n"))
                        {
                            int nlIdx = lastLine.LastIndexOf("\n");
                            lastLine = lastLine.Substring(nlIdx + 1);
                        }

                        if (nextLine.Contains("\n"))
                        {
                            int nlIdx = nextLine.IndexOf("\n");
                            nextLine = nextLine.Substring(0, nlIdx + 1);
                        }

                        if (chgGcode.Contains("\n"))
                        {
                            int nlIdx = chgGcode.LastIndexOf("\n");
                            chgGcode = chgGcode.Substring(0, nlIdx + 1);
                        }

                        // Example, assuming the helper checks pass: "O1\nN10 TW2\nN20 M6\n" has no
                        // tool on its M6 line, so the inner search finds the TW2 line, stores the
                        // block "N10 TW2\nN20 M6\n", and leaves "O1\n" as the head.
                        string result = lastLine + nextLine;

                        // Only an M6 line that passes the helper checks can open a block; any
                        // other M6 line joins the pending text in sbChgHD in the final else
                        // branch.
                        if (!hfcs.IsInCmtLineForLetterNum(result, "M6", 1)
                            && hfcs.IsInCmtLineForOnlyLetter(result, "G65")
                            && hfcs.IsInCmtLineForOnlyLetter(result, "G66"))
                        {
                            // When the M6 line itself names a TW or TC tool, the block is that
                            // line plus everything after it, including pending text from later
                            // lines that did not form blocks.
                            if (result.ToUpper().Contains("TW") && !hfcs.IsInCmtLineForOnlyLetter(result, "TW"))
                            {
                                sbChgHD.Insert(0, tempLine);
                                sbChgHD.Insert(0, lastLine);
                                chgHD.Add(sbChgHD.ToString());
                                sbChgHD.Remove(0, sbChgHD.Length);
                            }
                            else if (result.ToUpper().Contains("TC") && !hfcs.IsInCmtLineForOnlyLetter(result, "TC"))
                            {
                                sbChgHD.Insert(0, tempLine);
                                sbChgHD.Insert(0, lastLine);
                                chgHD.Add(sbChgHD.ToString());
                                sbChgHD.Remove(0, sbChgHD.Length);
                            }
                            else
                            {
                                // For an M6 line without a tool, the search goes back through
                                // earlier text to the last TW or TC and starts the block at the
                                // first such line that qualifies, so the tool call and its M6 end
                                // up in one block.
                                sbChgHD.Insert(0, tempLine);
                                sbChgHD.Insert(0, lastLine);
                                //名前にTを含んでいない場合。
                                while (chgGcode.ToUpper().Contains("TW") || chgGcode.ToUpper().Contains("TC"))
                                {
                                    int inx3 = 0;
                                    if (chgGcode.ToUpper().Contains("TW"))
                                    {
                                        inx3 = chgGcode.ToUpper().LastIndexOf("TW");
                                    }

                                    int inx4 = 0;
                                    if (chgGcode.ToUpper().Contains("TC"))
                                    {
                                        inx4 = chgGcode.ToUpper().LastIndexOf("TC");
                                    }
                                    // Both indexes default to 0 when absent, and the loop
                                    // condition guarantees that at least one is present, so idx3
                                    // is the later of the real occurrences.
                                    int idx3 = 0;
                                    if (inx3 < inx4)
                                    {
                                        idx3 = inx4;
                                    }
                                    else
                                    {
                                        idx3 = inx3;
                                    }

                                    if (idx3 >= 0)
                                    {
                                        lastLine = chgGcode.Substring(0, idx3);
                                        nextLine = chgGcode.Substring(idx3);
                                        tempLine = chgGcode.Substring(idx3);
                                        chgGcode = chgGcode.Substring(0, idx3);

                                        if (lastLine.Contains("\n"))
                                        {
                                            int idx4 = lastLine.LastIndexOf("\n");
                                            lastLine = lastLine.Substring(idx4 + 1);
                                        }

                                        if (nextLine.Contains("\n"))
                                        {
                                            int idx4 = nextLine.IndexOf("\n");
                                            nextLine = nextLine.Substring(0, idx4 + 1);
                                        }

                                        result = lastLine + nextLine;
                                        // A qualifying TW/TC line closes the block: chgGcode is
                                        // cut back to the whole lines before it and the block is
                                        // stored.
                                        if (result.ToUpper().Contains("TW") && !hfcs.IsInCmtLineForOnlyLetter(result, "TW"))
                                        {
                                            if (chgGcode.Contains("\n"))
                                            {
                                                int idx4 = chgGcode.LastIndexOf("\n");
                                                chgGcode = chgGcode.Substring(0, idx4 + 1);
                                            }
                                            sbChgHD.Insert(0, tempLine);
                                            sbChgHD.Insert(0, lastLine);
                                            chgHD.Add(sbChgHD.ToString());
                                            sbChgHD.Remove(0, sbChgHD.Length);
                                            break;
                                        }
                                        else if (result.Contains("TC") && !hfcs.IsInCmtLineForOnlyLetter(result, "TC"))
                                        {
                                            if (chgGcode.Contains("\n"))
                                            {
                                                int idx4 = chgGcode.LastIndexOf("\n");
                                                chgGcode = chgGcode.Substring(0, idx4 + 1);
                                            }
                                            sbChgHD.Insert(0, tempLine);
                                            sbChgHD.Insert(0, lastLine);
                                            chgHD.Add(sbChgHD.ToString());
                                            sbChgHD.Remove(0, sbChgHD.Length);
                                            break;
                                        }
                                        else
                                        {
                                            // A TW/TC that does not qualify only moves the text
                                            // from it onward into the pending block; the head of
                                            // its line stays in chgGcode for the next search.
                                            sbChgHD.Insert(0, tempLine);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An M6 that the helper checks reject stays as ordinary text in the
                            // pending block.
                            sbChgHD.Insert(0, tempLine);
                            sbChgHD.Insert(0, lastLine);
                        }
                    }
                }
                // Whatever remains at the front goes first and is not renumbered, including any
                // pending text that never became a block.
                sbChgHD.Insert(0, chgGcode);         

                // Blocks were collected from the end, so walking chgHD in reverse restores program
                // order; only these blocks go through ChgTHDValues.
                for (int i = chgHD.Count - 1; i >= 0; i--)
                {
                    string codeToAdd = chgHD[i];
                    ChgTHDValues(ref codeToAdd);
                    sbChgHD.Append(codeToAdd);
                }

                GCode.Append(sbChgHD.ToString());
            }
            catch(Exception ex)
            {
                // The message is set here and the exception rethrown, so the caller's catch
                // reports the same message and returns an empty result.
                MsgGCode = ex.Message;
                throw;
            }
            
        }

    }
}
