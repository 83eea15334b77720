/*
 * Rewrites an uppercased CNC program for a Fadal-style controller. GenerateG_CODE first renumbers
 * the first uncommented O program line, then has fcs split the text into main and sub code.
 * GenMainCode cuts the main code into tool-change blocks; each block reaches back from an M6 or
 * M06 to the nearest uncommented TW or TC word. ChgTHDValues then rewrites each block's tool words
 * as T plus a pocket number, and where allowed its H and D words to that block's pocket. Pocket
 * numbers come from MachPktTlJbtlList, with TC numbers first mapped through HdTnCMTlDic. The sub
 * code goes in front of the rebuilt main code, and <!- ... --> comments are stripped last.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Holds the program text and lookup tables for one generation run. Either GenerateG_CODE
    /// overload can be called; both read GCodeContent without changing it.
    /// </summary>
    class GenFadal88Gcode : IGcodeGenerator
    {
        #region  Variable
        /// <summary>
        /// Syntax helper used for the main/sub split and for every check of whether a word sits
        /// inside a comment.
        /// </summary>
        Fadal88CodeSyntax fcs = new Fadal88CodeSyntax();
        const string M30 = "M30";
        const string M02 = "M02";
        const string M2 = "M2";
        const string M99 = "M99";
        const string M17 = "M17";
        /// <summary>
        /// Uppercased program text, assigned only in the constructor; each generation starts from
        /// it again.
        /// </summary>
        string GCodeContent;
        /// <summary>
        /// Upper bound for D numbers: a D word numbered above it keeps its number.
        /// </summary>
        int maxMachPn;
        /// <summary>
        /// Keyed by "C" plus the number of a TC word; the value is what SearchPocketNo is given for
        /// that word. A missing key throws KeyNotFoundException, and its message ends up in
        /// MsgGCode.
        /// </summary>
        Dictionary<string, int> HdTnCMTlDic = new Dictionary<string, int>();
        /// <summary>
        /// Pocket/tool entries searched by SearchPocketNo for both TW and TC words.
        /// </summary>
        List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();
        #endregion
        #region  Constructor
        public GenFadal88Gcode(int maxMachPn, string GCodeContent, Dictionary<string, int> HdTnCMTlDic, List<PocketToolJobTool> MachPktTlJbtlList)
        {

            // Content is uppercased once here, so the case-sensitive Contains checks for "M6",
            // "M06", "TW" and "TC" below also match lowercase input.
            this.GCodeContent = GCodeContent.ToUpper();
            this.maxMachPn = maxMachPn;
            this.HdTnCMTlDic = HdTnCMTlDic;
            this.MachPktTlJbtlList = MachPktTlJbtlList;
        }
        #endregion
        #region Public Method
        /// <summary>
        /// Runs the steps in a fixed order: rename the O line on the full text, split it, then
        /// rewrite tools in the main part only. Any exception is caught and its message returned in
        /// MsgGCode. The result is then whatever sb held at that moment, which is empty if the
        /// failure came before GenMainCode appended.
        /// </summary>
        public string  GenerateG_CODE(out string MsgGCode, string ProgramNumber)
        {
            StringBuilder sb = new StringBuilder();
            string MainCode = "";
            string Subcode = "";
            MsgGCode = "";
            string newGcode = "";
            try
            {
              
                string codes = ChgNameTime(GCodeContent, ProgramNumber);
                // Only MainCode is passed on to tool rewriting; Subcode is returned separately
                // through the out parameter.
                MainCode = fcs.GetMainSubCodesFn(codes,out Subcode);
                GenMainCode(sb, MainCode,out MsgGCode);
                if (Subcode != "")
                {
                    // Sub code goes in front of the main code and never passes through
                    // GenMainCode, so its T, H and D words keep their numbers.
                    sb.Insert(0, Subcode);
            
                }
              
            }
            catch (Exception ex)
            {
                MsgGCode = ex.Message;
            }
            // Comment stripping also runs after an exception, on whatever text was built.
            newGcode = DelSAMcommentForGCode(sb.ToString());
            return newGcode;
        }
        /// <summary>
        /// Same steps as the overload above, reporting 10, 50, 80 and 100 percent to worker after
        /// each stage; 100 is reported only when no exception occurred.
        /// </summary>
        public string GenerateG_CODE(out string MsgGCode, string ProgramNumber, BackgroundWorker worker, DoWorkEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            string MainCode = "";
            string Subcode = "";
            MsgGCode = "";
            string newGcode = "";
            try
            {
                worker.ReportProgress(10);
                string codes = ChgNameTime(GCodeContent, ProgramNumber);
                worker.ReportProgress(50);
                MainCode = fcs.GetMainSubCodesFn(codes, out Subcode);
                worker.ReportProgress(80);

                GenMainCode(sb, MainCode,out MsgGCode);
                if (Subcode != "")
                {
                    sb.Insert(0, Subcode);

                }
                worker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                MsgGCode = ex.Message;
            }
            newGcode = DelSAMcommentForGCode(sb.ToString());
            return newGcode;
        }
        #endregion
        #region Private Method
        /// <summary>
        /// Without the Singleline option a match never crosses a line break; within one line the
        /// greedy .* runs from the first "&lt;!-" to the last "--&gt;". Each matched text is
        /// removed everywhere it appears, so "G1 X5 &lt;!-- note --&gt;" becomes "G1 X5 ".
        /// </summary>
        private string DelSAMcommentForGCode(string code)
        {
            string cmtStr = @"(<!-).*(-->)";
            Regex cmtRx = new Regex(cmtStr, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            MatchCollection cmts = cmtRx.Matches(code);
            for (int i = 0; i < cmts.Count; i++)
            {
                string cmt = cmts[i].Value;
                code = code.Replace(cmt, "");
            }
            return code;
        }

        /// <summary>
        /// Only the text before the first "(" is handed to ReplaceTnLineSAMSymbol; if there is no
        /// "(", the text before the first "*" is used. A trailing comment therefore keeps its
        /// numbers: in "TW5 M6 (TW5)" only "TW5 M6 " is rewritten. When the mark is at index 0 or
        /// absent, the whole text is passed.
        /// </summary>
        public static void ReplaceTlNoFn(ref string Codes, int tn, string newTn, string myChar)
        {
            string sTmp;
            StringBuilder sb = new StringBuilder();
            string Appendix = Codes;
            int tmp = -1;
            if (Appendix.Contains("("))
            {
                tmp = Appendix.IndexOf("(");
            }
            else if (Appendix.Contains("*"))
            {
                tmp = Appendix.IndexOf("*");
            }
            if (tmp > 0)
            {
                sTmp = Appendix.Substring(0, tmp);
                Appendix = Appendix.Substring(tmp);
                GenHaasFanucGCode.ReplaceTnLineSAMSymbol(ref sTmp, tn, newTn, myChar);
                sb.Append(sTmp);
            }
            else
            {
                GenHaasFanucGCode.ReplaceTnLineSAMSymbol(ref Appendix, tn, newTn, myChar);
            }
            sb.Append(Appendix);
            Codes = sb.ToString();
        }
        //替换某个line中的tn
        private void ReplaceTlNo(ref string Codes, int OldTNo, int newTNo, string myChar)
        {
            // The old number is looked for plain and left-padded with one or two zeros: OldTNo 3
            // with "TW" checks "TW3", "TW03" and "TW003".
            string oldTn = myChar + OldTNo.ToString();
            string TnTrimThree = myChar + "0" + OldTNo.ToString();
            string TnTrimTow = myChar + "00" + OldTNo.ToString();
            string newTn = "";
            // TW and TC words both become a plain T word, so TW3 with newTNo 12 gives "T12". H and
            // D keep their own letter.
            if (myChar == "TW" || myChar == "TC")
            {
                newTn = "T" + newTNo.ToString();
            }
            else
            {
                newTn = myChar + newTNo.ToString();
            }

            // When no form of the old word is on the line, Codes is left exactly as passed in.
            if (Codes.Contains(TnTrimTow) || Codes.Contains(TnTrimThree) || Codes.Contains(oldTn))
            {

                ReplaceTlNoFn(ref Codes, OldTNo, newTn, myChar);
            }
        }
        //改tool和h,d对应的pocket number
        private void ChgTHDValues(ref string code, ref string MsgGCode)
        {
            int Hn = -1;
            int Pn = -1;
            StringBuilder sb = new StringBuilder();
            // Each TW or TC word found is handled together with its whole line, in the same way as
            // in ChgTHDValues(ref string) further down.
            string expTn = @"T[W|C][0-9]+";
            Regex TRx = new Regex(expTn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match T = TRx.Match(code);
            while (T.Success)
            {
                string t = T.Value;
                int index = code.IndexOf(t);
                string Preffix = "";
                string LeftStr = code.Substring(0, index);
                string t_HT_T = code.Substring(index);

                // When the line ends in "\n", code moves past that whole line, so the next search
                // starts on the following line.
                code = code.Substring(index + t.Length);
                int nIdx;
                if (code.Contains("\n"))
                {
                    nIdx = code.IndexOf("\n");
                    code = code.Substring(nIdx + 1);
                }

                int z;
                if (LeftStr.Contains("\n"))
                {
                    z = LeftStr.LastIndexOf("\n");
                    Preffix = LeftStr.Substring(0, z + 1);
                    LeftStr = LeftStr.Substring(z + 1);
                }

                int tph_ht;
                if (t_HT_T.Contains("\n"))
                {
                    tph_ht = t_HT_T.IndexOf("\n");
                    t_HT_T = t_HT_T.Substring(0, tph_ht + 1);
                }
                string newLine = LeftStr + t_HT_T;
                
                if (!fcs.IsInCmtLineForOnlyLetter(newLine, t))
                {
                    int oldTn = myConvertor.ToInt32(t.Substring(2));
                    if (Hn == -1)
                    {
                        Hn = oldTn;
                        if (t.ToUpper().Contains("TW"))
                        {
                            Pn = myFunctionModel.SearchPocketNo(oldTn, "TW", MachPktTlJbtlList);
                        }
                        else if (t.ToUpper().Contains("TC"))
                        {

                            string Hn2 = "C" + oldTn;
                            // A TC number is first mapped through HdTnCMTlDic under the key "C"
                            // plus that number before the pocket search.
                            Pn = myFunctionModel.SearchPocketNo(HdTnCMTlDic[Hn2], "TC", MachPktTlJbtlList);

                        }
                    }
                    if (t.ToUpper().Contains("TW"))
                    {
                        int newTn = myFunctionModel.SearchPocketNo(oldTn, "TW", MachPktTlJbtlList);
                        ReplaceTlNo(ref newLine, oldTn, newTn, "TW");
                    }
                    else if (t.ToUpper().Contains("TC"))
                    {
                         
                        string Hn2 = "C" + oldTn;
                        int newTn = myFunctionModel.SearchPocketNo(HdTnCMTlDic[Hn2], "TC", MachPktTlJbtlList);
                        ReplaceTlNo(ref newLine, oldTn, newTn, "TC");
                    }
                }

                if (Preffix != "")
                {
                    sb.Append(Preffix);
                }
                sb.Append(newLine);

                    
             
                T = TRx.Match(code);
            }

            sb.Append(code);
            code = sb.ToString();
            sb.Remove(0, sb.Length);
            ChgHDFnWithPn(ref code, @"H[0-9]+", Pn, "H");
            ChgHDFnWithPn(ref code, @"D[0-9]+", Pn, "D");
        
        }

        //替换程序名字
        private string ChgNameTime(string code, string ProgramNumber)
        {
            // Walks O words line by line. The first one whose line is not a comment is rewritten,
            // and the loop stops, so only one program line changes. Lines holding a commented O
            // word are re-emitted with AppendLine, which swaps their line ending for
            // Environment.NewLine. Text after the stopping point is copied unchanged.
            StringBuilder sb = new StringBuilder();
            string expO = @"O[A-Z0-9._+-]+";
            Regex ORx = new Regex(expO, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match O = ORx.Match(code);

            while (O.Success)
            {
                string o = O.Value;
                int index = code.IndexOf(o);
                string LeftStr = code.Substring(0, index);
                string Preffix = "";
                string O_BracketRight_Str = code.Substring(index);
                code = code.Substring(index);
                int nIdx;
                // "\r\n" is checked first so the line is cut before its carriage return and both
                // characters are skipped; "\n"-only text skips one character.
                if (O_BracketRight_Str.Contains("\r\n"))
                {
                    nIdx = O_BracketRight_Str.IndexOf("\r\n");
                    O_BracketRight_Str = O_BracketRight_Str.Substring(0, nIdx);
                    code = code.Substring(nIdx + 2);
                }
                else if (O_BracketRight_Str.Contains("\n"))
                {
                    nIdx = O_BracketRight_Str.IndexOf("\n");
                    O_BracketRight_Str = O_BracketRight_Str.Substring(0, nIdx);
                    code = code.Substring(nIdx + 1);
                }
                else
                {
                    // No line break after the O word: the rest of the text is this line, so
                    // nothing is left to search.
                    code = "";
                }
                if (LeftStr.Contains("\r\n"))
                {
                    int idx;
                    idx = LeftStr.LastIndexOf("\r\n");
                    // Preffix takes all earlier full lines together with their line breaks;
                    // LeftStr keeps only the start of the O word's own line.
                    Preffix = LeftStr.Substring(0, idx + 2);
                    LeftStr = LeftStr.Substring(idx + 2);
                }
                else
                    if (LeftStr.Contains("\n"))
                    {
                        int idx;
                        idx = LeftStr.LastIndexOf("\n");
                        Preffix = LeftStr.Substring(0, idx + 1);
                        LeftStr = LeftStr.Substring(idx + 1);
                    }

                // newLine is the complete line holding the O word, rebuilt from the line start and
                // the word-to-line-end part.
                string newLine = LeftStr + O_BracketRight_Str;
                if (newLine.Contains(o) && !fcs.IsInCmtLineForOnlyLetter(newLine, "O"))
                {
                    // ProgramNumber "008" leaves the O line as it was. Otherwise the new number
                    // goes in front and every "(" becomes ",". With ProgramNumber "1234", "O100
                    // (PART)" becomes "O1234(O100 (PART)" and then "O1234,O100 ,PART)".
                    if (ProgramNumber != "008")
                    {
                        string Target = "O" + ProgramNumber + "(" + o;
                        newLine = newLine.Replace(o, Target);
                        if (newLine.Contains("("))
                        {
                            newLine = newLine.Replace("(", ",");
                        }
                    }
                    if (Preffix != "")
                    {
                        sb.Append(Preffix);
                     
                    }
                    sb.AppendLine(newLine);
            
                    // Stopping here means no later O word in the program is renamed.
                    break;
                }
                else
                {
                    if (Preffix != "")
                    {
                        sb.Append(Preffix);
                        
                    }
                    sb.AppendLine(newLine);
                }

                O = ORx.Match(code);
            }
            sb.Append(code);
            return sb.ToString();
        }


        /// <summary>
        /// Cuts MainCode into tool-change blocks, working from the end backwards. Each pass takes
        /// the last M6 or M06. If its line also selects a TW or TC tool, that line and everything
        /// after it form a block. Otherwise the text above is searched back to the nearest
        /// uncommented TW/TC line, and the block starts there. Blocks are collected last-first in
        /// T_Hts and rewritten one by one.
        /// </summary>
        private void GenMainCode(StringBuilder GCode, string MainCode, out string MsgGCode)
        {
            try
            {
                string M6 = "M6";
                string M06 = "M06";
                MsgGCode = "";
                List<string> T_Hts = new List<string>();
                StringBuilder sb = new StringBuilder();
                // Example: for "O1\nTW3 M6\nG1 H3\nTC2\nM6\nG1\n", the first pass takes the lone
                // M6 line, walks back to TC2 and stores "TC2\nM6\nG1\n". The second pass stores
                // "TW3 M6\nG1 H3\n", and "O1\n" stays in front unchanged.
                while (MainCode.Contains(M6) || MainCode.Contains(M06))
                {
                    int lastIdx = -1;
                    int M6Idx = -1;
                    int M06Idx = -1;
                    if (MainCode.Contains(M6))
                    {
                        M6Idx = MainCode.LastIndexOf(M6);
                    }

                    if (MainCode.Contains(M06))
                    {
                        M06Idx = MainCode.LastIndexOf(M06);
                    }
                    // Whichever of M6 and M06 sits later is used; a missing one keeps -1, so the
                    // other wins.
                    if (M6Idx < M06Idx)
                    {
                        lastIdx = M06Idx;
                    }
                    else { lastIdx = M6Idx; }
                    // An M6 at position 0 is split off too, so the loop always shortens the text.
                    if (lastIdx >= 0)
                    {

                        // Preffix becomes the start of the M6 line and Suffix the rest of that
                        // line. M6_M06 becomes everything from the M6 to the end of the remaining
                        // text, which is the block body. MainCode is then cut back to the end of
                        // the previous line.
                        string Preffix = MainCode.Substring(0, lastIdx);
                        string Suffix = MainCode.Substring(lastIdx);
                        string M6_M06 = MainCode.Substring(lastIdx);
                        MainCode = MainCode.Substring(0, lastIdx);
                        int preffixIdx;
                        if (Preffix.Contains("\n"))
                        {
                            preffixIdx = Preffix.LastIndexOf("\n");
                            Preffix = Preffix.Substring(preffixIdx + 1);
                        }

                        int suffixIdx;
                        if (Suffix.Contains("\n"))
                        {
                            suffixIdx = Suffix.IndexOf("\n");
                            Suffix = Suffix.Substring(0, suffixIdx + 1);
                        }
                        int MainCodesIdx;
                        if (MainCode.Contains("\n"))
                        {
                            MainCodesIdx = MainCode.LastIndexOf("\n");
                            MainCode = MainCode.Substring(0, MainCodesIdx + 1);
                        }

                        string line = Preffix + Suffix;
                        // An M6 inside a comment does not start a block; its text is kept in sb
                        // and carried into the block above it, or into the leading text if none
                        // follows.
                        if (!fcs.IsInCmtLineForLetterNum(line, "M6", 1))
                        {
                      
                            // An uncommented TW on the M6 line itself makes that line the start of
                            // its own block.
                            if (line.ToUpper().Contains("TW") && !fcs.IsInCmtLineForOnlyLetter(line, "TW"))
                            {
                                sb.Insert(0, M6_M06);
                                sb.Insert(0, Preffix);
                                T_Hts.Add(sb.ToString());
                                sb.Remove(0, sb.Length);
                            
                            }
                            else
                                if ((line.Contains("TC")) && !fcs.IsInCmtLineForOnlyLetter(line,"TC"))
                                {
                                    // Same handling for an uncommented TC on the M6 line.
                                    sb.Insert(0, M6_M06);
                                    sb.Insert(0, Preffix);
                                    T_Hts.Add(sb.ToString());
                                    sb.Remove(0, sb.Length);
                                 
                                }
                                else
                                {
                                    sb.Insert(0, M6_M06);
                                    sb.Insert(0, Preffix);

                                    // The M6 line selects no tool, so walk back to the closest TW
                                    // or TC word; every line in between belongs to this block.
                                    while (MainCode.ToUpper().Contains("TW") || MainCode.Contains("TC"))
                                    {
                                        int T1Idx = 0;
                                        if (MainCode.ToUpper().Contains("TW"))
                                        {
                                            T1Idx = MainCode.ToUpper().LastIndexOf("TW");
                                        }
                                        int T2Idx = 0;
                                        if (MainCode.ToUpper().Contains("TC"))
                                        {
                                            T2Idx = MainCode.ToUpper().LastIndexOf("TC");
                                        }

                                        int pmIdx;
                                        // The later of the two positions is the nearest tool word;
                                        // a kind that is absent keeps 0.
                                        if (T1Idx < T2Idx) { pmIdx = T2Idx; }
                                        else pmIdx = T1Idx;
                                        // A tool word at position 0 is split off too, so this
                                        // inner loop always shortens the text.
                                        if (pmIdx >= 0)
                                        {
                                            // Same split as for the M6 line: Preffix and Suffix
                                            // bound the tool line, T1HT runs from the word to the
                                            // end, and MainCode is cut to before the word.
                                            Preffix = MainCode.Substring(0, pmIdx);
                                            Suffix = MainCode.Substring(pmIdx);
                                            string T1HT = MainCode.Substring(pmIdx);
                                            MainCode = MainCode.Substring(0, pmIdx);
                                            if (Preffix.Contains("\n"))
                                            {
                                                int preffix_nl;
                                                preffix_nl = Preffix.LastIndexOf("\n");
                                                Preffix = Preffix.Substring(preffix_nl + 1);
                                            }



                                            if (Suffix.Contains("\n"))
                                            {
                                                int suffix_nl;
                                                suffix_nl = Suffix.IndexOf("\n");
                                                Suffix = Suffix.Substring(0, suffix_nl + 1);
                                            }
                                            line = Preffix + Suffix;

                                            if (line.ToUpper().Contains("TW") && !fcs.IsInCmtLineForOnlyLetter(line, "TW"))
                                            {
                                                // The tool line opens the block, so MainCode is cut
                                                // back to the end of the line before it.
                                                if (MainCode.Contains("\n"))
                                                {
                                                    int pmCodeIdx;
                                                    pmCodeIdx = MainCode.LastIndexOf("\n");
                                                    MainCode = MainCode.Substring(0, pmCodeIdx + 1);
                                                }
                                                sb.Insert(0, T1HT);
                                                sb.Insert(0, Preffix);
                                                T_Hts.Add(sb.ToString());
                                                sb.Remove(0, sb.Length);
                                                break;
                                            }
                                            else
                                                if (line.ToUpper().Contains("TC") && !fcs.IsInCmtLineForOnlyLetter(line, "TC"))
                                                {
                                                    if (MainCode.Contains("\n"))
                                                    {
                                                        int pmCodeIdx;
                                                        pmCodeIdx = MainCode.LastIndexOf("\n");
                                                        MainCode = MainCode.Substring(0, pmCodeIdx + 1);
                                                    }
                                                    sb.Insert(0, T1HT);
                                                    sb.Insert(0, Preffix);
                                                    T_Hts.Add(sb.ToString());
                                                    sb.Remove(0, sb.Length);
                                                    break;
                                                }
                                            // The TW/TC found was inside a comment: its text stays
                                            // in the block and the search goes further up.
                                            sb.Insert(0, T1HT);
                                        }
                                    }
                                }
                        }
                        else
                        {
                            sb.Insert(0, M6_M06);
                            sb.Insert(0, Preffix);
                        }
                    }
                }
                // Text ahead of the first block goes first and is not renumbered. So does any M6
                // text that never found a tool line.
                sb.Insert(0, MainCode);
                // T_Hts holds blocks last-first, so walking it from the end appends them in file
                // order.
                for (int i = T_Hts.Count - 1; i >= 0; i--)
                {
                    string th1 = T_Hts[i];
                    ChgTHDValues(ref th1);
                    sb.Append(th1);
                }

                GCode.Append(sb.ToString());
            }
            catch (Exception ex)
            {
                // The message is recorded and the exception rethrown. GenerateG_CODE's catch then
                // sets MsgGCode to the same message, and no main code is appended to GCode.
                MsgGCode = ex.Message;
                throw;
            }
        }
     
        //改tool和h,d对应的pocket number
        private void ChgTHDValues(ref string code)
        {
            // Rewrites one tool-change block. Each pass takes the first TW/TC word left in code,
            // rebuilds its whole line and moves code past that line, so a line is handled once
            // even if it holds two tool words. The first uncommented word fixes Pn, which all H
            // and D words in the block are later set to. Example: with TW5 in pocket 12,
            // ReplaceTlNo is asked to turn TW5 into "T12" and H5 into "H12".
            int Hn = -1;
            int Pn = -1;
            StringBuilder sb = new StringBuilder();
            string expTn = @"T[W|C][0-9]+";
            Regex TRx = new Regex(expTn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match T = TRx.Match(code);
            while (T.Success)
            {
                string t = T.Value;
                // The match is the leftmost occurrence of its text, so IndexOf returns the match
                // position.
                int index = code.IndexOf(t);
                string Preffix = "";
                string LeftStr = code.Substring(0, index);
                string t_HT_T = code.Substring(index);
           
                code = code.Substring(index + t.Length);
                int nIdx;
                if (code.Contains("\n"))
                {
                    nIdx = code.IndexOf("\n");
                    code = code.Substring(nIdx + 1);
                }
                else
                {
                    // With no newline after the word, the line runs to the end of the block and
                    // nothing is left to search.
                    code = "";
                }

                int z;
                if (LeftStr.Contains("\n"))
                {
                    z = LeftStr.LastIndexOf("\n");
                    Preffix = LeftStr.Substring(0, z + 1);
                    LeftStr = LeftStr.Substring(z + 1);
                }

                int tph_ht;
                if (t_HT_T.Contains("\n"))
                {
                    tph_ht = t_HT_T.IndexOf("\n");
                    t_HT_T = t_HT_T.Substring(0, tph_ht + 1);
                }
                string newLine = LeftStr + t_HT_T;

                if (!fcs.IsInCmtLineForOnlyLetter(newLine, t))
                {
                    // The number is read from the digits after the two-letter prefix, "07" for
                    // "TC07".
                    int oldTn = myConvertor.ToInt32(t.Substring(2));
                    // Only the first uncommented tool word in the block sets Pn; later words are
                    // renumbered but leave Pn as it is.
                    if (Hn == -1)
                    {
                        Hn = oldTn;
                        if (t.ToUpper().Contains("TW"))
                        {
                            Pn = myFunctionModel.SearchPocketNo(oldTn, "TW",MachPktTlJbtlList);
                        }
                        else if (t.ToUpper().Contains("TC"))
                        {

                            // TC2 looks up key "C2" in HdTnCMTlDic before the pocket search; a
                            // missing key throws.
                            string Hn2 = "C" + oldTn; 
                            Pn = myFunctionModel.SearchPocketNo(HdTnCMTlDic[Hn2], "TC", MachPktTlJbtlList);
                      
                        }
                    }
                    if (t.ToUpper().Contains("TW"))
                    {
                        int newTn = myFunctionModel.SearchPocketNo(oldTn, "TW", MachPktTlJbtlList);
                        ReplaceTlNo(ref newLine, oldTn, newTn, "TW");
                    }
                    else if (t.ToUpper().Contains("TC"))
                    {
                         
                        string Hn2 = "C" + oldTn; 
                        int newTn = myFunctionModel.SearchPocketNo(HdTnCMTlDic[Hn2], "TC", MachPktTlJbtlList);
                        ReplaceTlNo(ref newLine, oldTn, newTn, "TC");

                    }
                }

                // Earlier lines without a tool word are copied through untouched, ahead of the
                // rewritten line.
                if (Preffix != "")
                {
                    sb.Append(Preffix);
                }
                sb.Append(newLine);

                T = TRx.Match(code);
            }

            // Text after the last tool line is kept, then H and D words across the whole block are
            // rewritten. If no uncommented tool word was found, Pn stays -1 and neither call
            // changes anything.
            sb.Append(code);
            code = sb.ToString();
            sb.Remove(0, sb.Length);
            ChgHDFnWithPn(ref code, @"H[0-9]+", Pn, "H");
            ChgHDFnWithPn(ref code, @"D[0-9]+", Pn, "D");

        }


        /// <summary>
        /// Uses the same line walk as ChgTHDValues, for the H or D words matched by pattern. Each
        /// uncommented word numbered above 0 is renumbered to Pn when Pn is above 0. Example with
        /// Pn 12 and maxMachPn 24: H5, H30 and D5 go to 12, while D30 and H0 stay.
        /// </summary>
        private void ChgHDFnWithPn(ref string code, string pattern, int Pn,string myChar)
        {

            StringBuilder sb = new StringBuilder();
            Regex HRx = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match H = HRx.Match(code);
            while (H.Success)
            {
                string h = H.Value;
                // The match is leftmost, so IndexOf finds the same position.
                int index = code.IndexOf(h);
                string Preffix = "";
                string LeftStr =code.Substring(0, index);
                string H_HD_D_Str = code.Substring(index);
               
                code = code.Substring(index + h.Length);
                int nIdx;
                if (code.Contains("\n"))
                {
                    nIdx = code.IndexOf("\n");
                    code = code.Substring(nIdx + 1);
                }
                else
                {
                    code = "";
                }
                int z;
                if (LeftStr.Contains("\n"))
                {
                    z = LeftStr.LastIndexOf("\n");
                    Preffix = LeftStr.Substring(0, z + 1);
                    LeftStr = LeftStr.Substring(z + 1);
                }
              
                int hhd_dd;
                if (H_HD_D_Str.Contains("\n"))
                {
                    hhd_dd = H_HD_D_Str.IndexOf("\n");
                    H_HD_D_Str = H_HD_D_Str.Substring(0, hhd_dd + 1);
                }
                string newLine = LeftStr + H_HD_D_Str;

                if (!fcs.IsInCmtLineForOnlyLetter(newLine, h))
                {
                    int num = myConvertor.ToInt32(h.Substring(1));
                    if (myChar == "H")
                    {
                        // H words are limited only by Pn and their own number being positive.
                        if (Pn > 0 && num>0)
                        {
                            ReplaceTlNo(ref newLine, num, Pn, myChar);
                        }
                       

                    }
                    else
                    {
                        // D words additionally need a number no larger than maxMachPn.
                        if (Pn > 0 && num>0 && num <= maxMachPn)
                        {
                            ReplaceTlNo(ref newLine, num, Pn, myChar);


                        }
                      
                    }
                }
                if (Preffix != "")
                {
                    sb.Append(Preffix);
                }
                sb.Append(newLine);
                H = HRx.Match(code);
            }
            // Text after the last matched line is appended unchanged.
            sb.Append(code);
            code = sb.ToString();
            sb.Remove(0, sb.Length);


        }
        #endregion
    }
}
