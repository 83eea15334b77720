/*
 * Scans the upper-cased text of a G-code program for words that stand as code rather than inside
 * comments: macro and subprogram calls (G65, G66, M98), tool T-numbers, and the subroutine text
 * after the end of the main program. Every scanner walks the text the same way: find the next
 * occurrence, rebuild the whole line around it, cut the remaining text past that line, strip
 * comments with RemoveCmtContentForLine, then ask IsInCmtLineForLetterNum or
 * IsInCmtLineForOnlyLetter whether the word survives. CheckSubroutineIsIncorrect uses
 * GetMainSubCodesFn to cut off the text after the first live M30 (else M02, else M2) and requires
 * a live M99 in it. SubroutineSynIsIncorrectFn then checks that text for TW, H and D words against
 * the machine's pocket count. The checks that read FileContent or machine need the two-argument
 * constructor.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CaldeVo.JobControl
{
    class HaasFanucCodeSyntax : IGcodeSyntax
    {

        /// <summary>
        /// Macro-call words; the M98, T, main-end, TW, H and D scans skip any line that holds G65
        /// or G66 outside comments.
        /// </summary>
        private const string G65 = "G65";
        private const string G66 = "G66";
        private const string M98 = "M98";

        /// <summary>
        /// Kept in upper case from the constructor on, which the case-sensitive Contains and
        /// IndexOf searches for "D", "H" and "TW" rely on.
        /// </summary>
        private string FileContent;
        /// <summary>
        /// Supplies Pocket for the D-number rule in SubroutineSynIsIncorrectFn.
        /// </summary>
        private Machine machine;

        /// <summary>
        /// Leaves FileContent and machine null, so only methods that take their text as an argument
        /// (ChkExistGCode, ChkExistNoneGcharCode, GetMainSubCodesFn and the comment helpers) work
        /// on an instance built this way.
        /// </summary>
        public HaasFanucCodeSyntax()
        {
        }


        /// <summary>
        /// Upper-cases the program once so later searches can compare against upper-case words; a
        /// null FileContent throws here.
        /// </summary>
        public HaasFanucCodeSyntax(Machine machine, string FileContent)
        {
            this.machine = machine;
            this.FileContent = FileContent.ToUpper();
        }


        /// <summary>
        /// True when G65 or G66 appears as code on any line, or M98 appears as code on a line
        /// without a live G65 or G66; a line such as "(CALL G65)" does not count because its
        /// comment is stripped first.
        /// </summary>
        public bool CheckHasSubprogMacroCall()
        {
            if (ChkExistGCode(FileContent, G65) || ChkExistGCode(FileContent, G66) || ChkExistNoneGcharCode(FileContent, M98))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns true at the first line where strM survives comment removal and the line has no
        /// live G65 or G66, and false once no match remains. strM is compiled as a regex pattern
        /// without escaping.
        /// </summary>
        public bool ChkExistNoneGcharCode(string code, string strM)
        {
            Regex r = new Regex(strM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = r.Match(code);
            while (m.Success)
            {
                string checkStr = m.Value;

                int index = m.Index;

                string codeBeforeCheckStr = code.Substring(0, index);
                string codeAfterCheckStr = code.Substring(index);

                // Cuts the text through the end of the matched line, so the next Match starts on
                // the following line. Only the first match on a line is visited, which loses
                // nothing because the whole line is judged. With no newline after the match, the
                // remainder is the text right after it.
                code = code.Substring(index + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int lfIndex = code.IndexOf("\n");
                    code = code.Substring(lfIndex + 1);
                }

                // With the next block this rebuilds the full line around the match, from just
                // after the previous newline through the next newline. Example: remainder "A\nX
                // M98 P1\nB" gives lineStr "X M98 P1\n".
                if (codeBeforeCheckStr.Contains("\n"))
                {
                    int lfIndex = codeBeforeCheckStr.LastIndexOf("\n");
                    codeBeforeCheckStr = codeBeforeCheckStr.Substring(lfIndex + 1);
                }

                if (codeAfterCheckStr.Contains("\n"))
                {
                    int lfIndex = codeAfterCheckStr.IndexOf("\n");
                    codeAfterCheckStr = codeAfterCheckStr.Substring(0, lfIndex + 1);
                }

                string lineStr = codeBeforeCheckStr + codeAfterCheckStr;
                // The G65/G66 tests keep an M98 written on a macro call line from counting as a
                // call of its own.
                if (!IsInCmtLineForLetterNum(lineStr, checkStr, 1) && IsInCmtLineForOnlyLetter(lineStr, G65) && IsInCmtLineForOnlyLetter(lineStr, G66))
                {
                    return true;
                }

                m = r.Match(code);
            }

            return false;
        }


        /// <summary>
        /// Same line-by-line walk as ChkExistNoneGcharCode, but any line where strG survives
        /// comment removal counts; there is no G65/G66 exclusion.
        /// </summary>
        public bool ChkExistGCode(string code, string strG)
        {
            Regex r = new Regex(strG, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = r.Match(code);
            while (m.Success)
            {
                string checkStr = m.Value;

                int index = m.Index;

                string codeBeforeCheckStr = code.Substring(0, index);
                string codeAfterCheckStr = code.Substring(index);

                code = code.Substring(index + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int lfIndex = code.IndexOf("\n");
                    code = code.Substring(lfIndex + 1);
                }

                if (codeBeforeCheckStr.Contains("\n"))
                {
                    int lfIndex = codeBeforeCheckStr.LastIndexOf("\n");
                    codeBeforeCheckStr = codeBeforeCheckStr.Substring(lfIndex + 1);
                }

                if (codeAfterCheckStr.Contains("\n"))
                {
                    int lfIndex = codeAfterCheckStr.IndexOf("\n");
                    codeAfterCheckStr = codeAfterCheckStr.Substring(0, lfIndex + 1);
                }

                string lineStr = codeBeforeCheckStr + codeAfterCheckStr;
                if (!IsInCmtLineForLetterNum(lineStr, checkStr, 1))
                {
                    return true;
                }

                m = r.Match(code);
            }

            return false;
        }


        /// <summary>
        /// Deletes "&lt;!-...--&gt;" spans and parenthesised comments from the line. The "(...)"
        /// match is lazy, so each "(" pairs with the nearest ")" and text between two comments
        /// stays as code.
        /// </summary>
        public void RemoveCmtContentForLine(ref string line)
        {
            //remove external comment line
            string strRegex = @"(<!-).*(-->)";
            // The pattern is greedy, so with two such spans on one line everything from the first
            // "<!-" to the last "-->" is removed, code between them included. Replace then deletes
            // every copy of the matched text in the line, not only the matched place.
            Regex r = new Regex(strRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection matches = r.Matches(line);
            for (int i = 0; i < matches.Count; i++)
            {
                string strCmt = matches[i].Value;
                line = line.Replace(strCmt, "");
            }

            strRegex = @"([(]).*?([)])";
            r = new Regex(strRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            matches = r.Matches(line);
            for (int i = 0; i < matches.Count; i++)
            {
                string strCmt = matches[i].Value;
                line = line.Replace(strCmt, "");
            }
        }


        /// <summary>
        /// Returns false when checkStr appears as code in line and true otherwise, including when
        /// it is absent, so callers negate it to mean present. checkStr is split after letterCount
        /// characters into a prefix and a number; for example "G65" with letterCount 1 gives "G"
        /// and 65.
        /// </summary>
        public bool IsInCmtLineForLetterNum(string line, string checkStr, int letterCount)
        {
            line = line.ToUpper().Trim();
            checkStr = checkStr.ToUpper();
            string letters = "";
            if (checkStr.Length >= letterCount)
            {
                letters = checkStr.Substring(0, letterCount);
            }

            // If this stays 0, or the conversion gives 0, no occurrence can match below because
            // lineNum must be positive, so such a word always yields true.
            int numAfterLetters = 0;
            if (checkStr.Length > letterCount)
            {
                numAfterLetters = CaldeVo.Common.myConvertor.ToInt32(checkStr.Substring(letterCount));
            }

            // Stripping comments first means a word found only inside "(...)" or "<!-...-->" is
            // treated as absent.
            RemoveCmtContentForLine(ref line);

            if (line.Contains(letters))
            {
                int pos = line.IndexOf(letters);
                // Visits each occurrence of the prefix in turn. GetNumber reads the number after
                // the prefix at that position, and only a positive number equal to the one in
                // checkStr goes on to the text test.
                while (pos >= 0 && pos < line.Length)
                {
                    int lineNum = CaldeVo.Common.myFunctionModel.GetNumber(line.Substring(pos), letters);
                    if (lineNum > 0)
                    {
                        if (numAfterLetters == lineNum)
                        {
                            //check how many zeros between.
                            string checkStr2 = letters + lineNum;
                            // Once the numbers agree, the word may be written with up to two
                            // leading zeros: for checkStr "M2", a line holding "M2", "M02" or
                            // "M002" returns false. The test searches the whole line, not only the
                            // text at pos.
                            string checkStr3 = letters + "0" + lineNum;
                            string checkStr4 = letters + "00" + lineNum;
                            if (line.Contains(checkStr4) || line.Contains(checkStr3) || line.Contains(checkStr2))
                            {
                                return false;
                            }
                        }
                    }
                    pos = line.IndexOf(letters, pos + 1);
                }
            }

            return true;
        }


        /// <summary>
        /// Returns false when letters occurs anywhere in the comment-stripped line and true
        /// otherwise. This is a plain substring test, so "G65" is also found in "G650" but not in
        /// "G065".
        /// </summary>
        public bool IsInCmtLineForOnlyLetter(string line, string letters)
        {
            line = line.ToUpper().Trim();
            letters = letters.ToUpper();
            RemoveCmtContentForLine(ref line);

            if (line.Contains(letters)) 
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Checks the subroutine text in the order TW, H, then D, and returns true with the message
        /// of the first rule broken. ScannerMsg stays empty when the result is false.
        /// </summary>
        private bool SubroutineSynIsIncorrectFn(out string ScannerMsg, string code)
        { 
            ScannerMsg = "";
            //found "TW" in subroutine
            if (ChkTnHnInSubroutine(code, "TW"))
            {
                ScannerMsg = "Tool (TW#) should not be in subroutine code!";
                return true;
            }
            //found "H" in subroutine;
            if (ChkTnHnInSubroutine(code, "H"))
            {
                ScannerMsg = "H# should not be in subroutine code!";
                return true;
            }

            //check d# number should be zero or larger than pocket number, 
            // if d# number=0, it will operator the diameter of current related tool.
            string checkStr = "D";
            // Each pass takes the first "D" left in code, rebuilds its line and cuts code past
            // that line, so the loop ends once no D remains.
            while (code.Contains(checkStr))
            {
                int index = code.IndexOf(checkStr);
                string codeBeforeCheckStr = code.Substring(0, index);
                string codeAfterCheckStr = code.Substring(index);

                code = code.Substring(index + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int lfIndex = code.IndexOf("\n");
                    code = code.Substring(lfIndex + 1);
                }

                if (codeBeforeCheckStr.Contains("\n"))
                {
                    index = codeBeforeCheckStr.LastIndexOf("\n");
                    codeBeforeCheckStr = codeBeforeCheckStr.Substring(index + 1);
                }

                if (codeAfterCheckStr.Contains("\n"))
                {
                    index = codeAfterCheckStr.IndexOf("\n");
                    codeAfterCheckStr = codeAfterCheckStr.Substring(0, index + 1);
                }

                string lineStr = codeBeforeCheckStr + codeAfterCheckStr;
                RemoveCmtContentForLine(ref lineStr);
                // A D that sat only inside a comment is gone after stripping, and lines with a
                // live G65 or G66 are skipped.
                if (lineStr.Contains(checkStr) && IsInCmtLineForOnlyLetter(lineStr, G65) && IsInCmtLineForOnlyLetter(lineStr, G66))
                {
                    int checkNum = CaldeVo.Common.myFunctionModel.GetNumber(lineStr, checkStr);
                    int pocket = machine.Pocket;

                    // D0 passes, and so does any number above the pocket count. With Pocket 24, D5
                    // is rejected while D0 and D30 pass. machine must be set to reach this line.
                    if (checkNum != 0 && checkNum <= pocket)
                    {
                        ScannerMsg = "The number (" + checkNum + ") of D" + checkNum + " in subroutine must be zero or larger than the maximum pocket number (" + pocket + ") of the machine!";
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Returns true at the first line where checkStr remains after comment removal, the line
        /// has no live G65 or G66, and GetNumber reads a positive number after it. Returns false
        /// once checkStr no longer occurs in the remaining text.
        /// </summary>
        private bool ChkTnHnInSubroutine(string code, string checkStr)
        {
            while (code.Contains(checkStr))
            {
                // search the index of H code in the code;
                int index = code.IndexOf(checkStr);

                string codeBeforeCheckStr = code.Substring(0, index);
                string codeAfterCheckStr = code.Substring(index);

                code = code.Substring(index + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int lfIndex = code.IndexOf("\n");
                    code = code.Substring(lfIndex + 1);
                }

                if (codeBeforeCheckStr.Contains("\n"))
                {
                    index = codeBeforeCheckStr.LastIndexOf("\n");
                    codeBeforeCheckStr = codeBeforeCheckStr.Substring(index + 1);
                }

                if (codeAfterCheckStr.Contains("\n"))
                {
                    index = codeAfterCheckStr.IndexOf("\n");
                    codeAfterCheckStr = codeAfterCheckStr.Substring(0, index + 1);
                }

                string lineStr = codeBeforeCheckStr + codeAfterCheckStr;
                RemoveCmtContentForLine(ref lineStr);
                if (lineStr.Contains(checkStr) && IsInCmtLineForOnlyLetter(lineStr, G65) && IsInCmtLineForOnlyLetter(lineStr, G66))
                {
                    int checkNum = CaldeVo.Common.myFunctionModel.GetNumber(lineStr, checkStr);
                    if (checkNum > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Scans the whole program for T followed by digits and returns true at the first such word
        /// that stands as code on a line without a live G65 or G66. T words inside comments never
        /// set the result, and neither do words whose number converts to 0.
        /// </summary>
        public bool ChkTNoFormat()
        {
            bool tnoNotFormated = false;
            string GContent = FileContent;
            string regKeyTnoStr = "T[0-9]+";

            Regex r = new Regex(regKeyTnoStr, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = r.Match(GContent);
            while (m.Success)
            {

                string checkStr = m.Value;


                // IndexOf lands on the match itself, because the regex returns the leftmost
                // occurrence in GContent and any earlier copy of the same text would have matched
                // first.
                int index = GContent.IndexOf(checkStr);
                string codeBeforeCheckStr = GContent.Substring(0, index);
                string codeAfterCheckStr = GContent.Substring(index);

                GContent = GContent.Substring(index + checkStr.Length);

                if (GContent.Contains("\n"))
                {
                    int lfIndex = GContent.IndexOf("\n");
                    GContent = GContent.Substring(lfIndex + 1);
                }

                if (codeBeforeCheckStr.Contains("\n"))
                {
                    int lfIndex = codeBeforeCheckStr.LastIndexOf("\n");
                    codeBeforeCheckStr = codeBeforeCheckStr.Substring(lfIndex + 1);
                }

                if (codeAfterCheckStr.Contains("\n"))
                {
                    int lfIndex = codeAfterCheckStr.IndexOf("\n");
                    codeAfterCheckStr = codeAfterCheckStr.Substring(0, lfIndex + 1);
                }

                string lineStr = codeBeforeCheckStr + codeAfterCheckStr;
                if (!IsInCmtLineForLetterNum(lineStr, checkStr, 1) && IsInCmtLineForOnlyLetter(lineStr, G65) && IsInCmtLineForOnlyLetter(lineStr, G66))
                {
                    tnoNotFormated = true;
                    break;
                }

                m = r.Match(GContent);
            }

            return tnoNotFormated;
        }


        /// <summary>
        /// If M30 is found but no live M99 follows it, the method returns false without trying M02
        /// or M2.
        /// </summary>
        public bool CheckSubroutineIsIncorrect(out string ScannerMsg)
        {
            string gCode = FileContent;
            ScannerMsg = "";
            string leftCode = "";
            string subCode = "";
            StringBuilder sbMain = new StringBuilder();
            if (GetMainSubCodesFn(gCode, sbMain, out leftCode, "M30"))
            {
                if (GetMainSubCodesFn(leftCode, sbMain, out subCode, "M99"))
                {
                    // leftCode, not subCode, is checked, so the rules cover everything after the
                    // main end, including any text past the M99 line.
                    if (SubroutineSynIsIncorrectFn(out ScannerMsg, leftCode))
                    {
                        return true;
                    }
                }
            }
            else if (GetMainSubCodesFn(gCode, sbMain, out leftCode, "M02"))
            {
                // "M2" as a regex also matches inside words such as M20, and those lines then go
                // through the number test in IsInCmtLineForLetterNum.
                if (GetMainSubCodesFn(leftCode, sbMain, out subCode, "M99"))
                {
                    if (SubroutineSynIsIncorrectFn(out ScannerMsg, leftCode))
                    {
                        return true;
                    }
                }
            }
            else if (GetMainSubCodesFn(gCode, sbMain, out leftCode, "M2"))
            {
                if (GetMainSubCodesFn(leftCode, sbMain, out subCode, "M99"))
                {
                    if (SubroutineSynIsIncorrectFn(out ScannerMsg, leftCode))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Walks the matches of strM line by line. At the first line where strM stands as code and
        /// the line has no live G65 or G66, it sets leftCode to the text after that line and
        /// returns true; otherwise leftCode stays empty and it returns false. Example: for
        /// "O1\nM30\nO2\nM99\n" with strM "M30", if that M30 is judged to be code, sb gets
        /// "O1\nM30\n" and leftCode is "O2\nM99\n".
        /// </summary>
        public bool GetMainSubCodesFn(string code, StringBuilder sb, out string leftCode, string strM)
        {
            bool codeIsSplited = false;
            leftCode = "";

            Regex r = new Regex(strM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = r.Match(code);
            while (m.Success)
            {
                string checkStr = m.Value;

                int index = m.Index;

                string codeBeforeCheckStr = code.Substring(0, index);
                // sb gets the text up to the end of the match here and the rest of its line below,
                // so it collects the scanned text in order through the line where the walk stops.
                sb.Append(code.Substring(0, index + checkStr.Length));
                string codeAfterCheckStr = code.Substring(index);

                code = code.Substring(index + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int lfIndex = code.IndexOf("\n");
                    code = code.Substring(lfIndex + 1);
                }

                if (codeBeforeCheckStr.Contains("\n"))
                {
                    int lfIndex = codeBeforeCheckStr.LastIndexOf("\n");
                    codeBeforeCheckStr = codeBeforeCheckStr.Substring(lfIndex + 1);
                }
                if (codeAfterCheckStr.Contains("\n"))
                {
                    int lfIndex = codeAfterCheckStr.IndexOf("\n");
                    codeAfterCheckStr = codeAfterCheckStr.Substring(0, lfIndex + 1);
                }

                string lineStr = codeBeforeCheckStr + codeAfterCheckStr;
                if (!IsInCmtLineForLetterNum(lineStr, checkStr, 1) && IsInCmtLineForOnlyLetter(lineStr, G65) && IsInCmtLineForOnlyLetter(lineStr, G66))
                {
                    index = lineStr.IndexOf(checkStr);
                    // lineStr.IndexOf gives the match's place within its own line, so strAfter is
                    // the rest of that line, newline included.
                    string strAfter = lineStr.Substring(index + checkStr.Length);
                    sb.Append(strAfter);
                    codeIsSplited = true;

                    break;
                }
                else
                {
                    index = lineStr.IndexOf(checkStr);
                    string strAfter = lineStr.Substring(index + checkStr.Length);
                    sb.Append(strAfter);

                    m = r.Match(code);
                }
            }

            if (codeIsSplited)
            {
                leftCode = code;
                return true;
            }


            return false;
        }

    }


}
