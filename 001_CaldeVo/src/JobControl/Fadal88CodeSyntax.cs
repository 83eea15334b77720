/*
 * Scans uppercased Fadal program text for codes that appear outside comments: macro and subprogram
 * calls (G66, M98), tool words (T and digits), and, when both M17 and M30 are live, the text
 * through the first live M30, which is checked for TW, H and low D numbers against the machine's
 * pocket count. Every search follows one pattern. It finds a hit and rebuilds the whole line
 * around it. It then passes that line to IsInCmtLineForLetterNum or IsInCmtLineForOnlyLetter,
 * which strip comments through RemoveCmtContentForLine. If the hit was commented out, the search
 * resumes on the next line. FileContent is set once in the constructor and only read afterwards.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Text.RegularExpressions;

namespace CaldeVo.JobControl
{
    internal class Fadal88CodeSyntax : IGcodeSyntax
    {
        /// <summary>
        /// Codes whose live presence CheckHasSubprogMacroCall treats as a macro or subprogram call.
        /// </summary>
        private const string G66 = "G66";
        private const string M98 = "M98";
        /// <summary>
        /// Uppercased program text read by CheckHasSubprogMacroCall, ChkTNoFormat and
        /// CheckSubroutineIsIncorrect.
        /// </summary>
        private string FileContent;
        /// <summary>
        /// Supplies Pocket, the limit SubroutineSynIsIncorrectFn compares D numbers against.
        /// </summary>
        private Machine machine;

        /// <summary>
        /// Leaves both fields null; the methods that read FileContent or machine need the
        /// two-argument constructor.
        /// </summary>
        public Fadal88CodeSyntax() { }

        public Fadal88CodeSyntax(Machine machine, string FileContent)
        {
            this.machine = machine;
            // Uppercasing matters for the plain Contains and IndexOf searches for TW, H and D
            // later on, which, unlike the regexes, are case-sensitive.
            this.FileContent = FileContent.ToUpper();
        }
        /// <summary>
        /// 檢查是否存在用戶宏程序調用。
        /// </summary>
        /// <returns></returns>
        public bool CheckHasSubprogMacroCall()
        {
            // A live G66 is enough on its own; M98 is only searched when no live G66 is found.
            if (ChkExistGCode(FileContent, G66) || ChkExistNoneGcharCode(FileContent, M98))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 檢查包含"G##"格式的字符串是否存在于代码中.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="strG"></param>
        /// <returns></returns>
        public bool ChkExistGCode(string code, string strG)
        {
            // strG is used as a regex pattern, so a hit can sit inside a longer word; the line
            // check, not the regex, decides whether it counts.
            Regex ra = new Regex(strG, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match mt = ra.Match(code);
            while (mt.Success)
            {
                string matchstr = mt.Value;
                int i = mt.Index;
                // str is the text before the hit and str2 the text from the hit on; both are cut
                // down below to the hit's own line.
                string str = code.Substring(0, i);
                string str2 = code.Substring(i);
                // The remaining search text starts after the hit and then skips past the end of
                // its line, so the next search begins on the following line; on a last line with
                // no newline it continues in the rest of that line.
                code = code.Substring(i + matchstr.Length);
                if (code.Contains("\n"))
                {
                    int num = code.IndexOf("\n");
                    code = code.Substring(num + 1);
                }
                if (str.Contains("\n"))
                {
                    int num3 = str.LastIndexOf("\n");
                    str = str.Substring(num3 + 1);
                }
                if (str2.Contains("\n"))
                {
                    int num4 = str2.IndexOf("\n");
                    str2 = str2.Substring(0, num4 + 1);
                }
                // For example, a hit on G66 in "N20 G66 P9000\nN30 ..." rebuilds the line "N20 G66
                // P9000\n".
                str = str + str2;
                // A false result means the code is present outside comments, so one live
                // occurrence ends the search with true.
                if (!IsInCmtLineForLetterNum(str, matchstr, 1))
                {
                    return true;
                }
                mt = ra.Match(code);
            }
            return false;
        }
        /// <summary>
        /// 是否存在有字母的代碼. 如: T##, M##. 注: M98 專门用作存在子程序的判斷。
        /// </summary>
        /// <param name="code"></param>
        /// <param name="strM"></param>
        /// <returns></returns>
        public bool ChkExistNoneGcharCode(string code, string strM)
        {
            // Same line-by-line search as ChkExistGCode, used for M98, M17 and M30.
            Regex ra = new Regex(strM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match mt = ra.Match(code);
            while (mt.Success)
            {
                string matchstr = mt.Value;
                int i = mt.Index;
                string str = code.Substring(0, i);
                string str2 = code.Substring(i);
                code = code.Substring(i + matchstr.Length);
                if (code.Contains("\n"))
                {
                    int num = code.IndexOf("\n");
                    code = code.Substring(num + 1);
                }
                if (str.Contains("\n"))
                {
                    int num3 = str.LastIndexOf("\n");
                    str = str.Substring(num3 + 1);
                }
                if (str2.Contains("\n"))
                {
                    int num4 = str2.IndexOf("\n");
                    str2 = str2.Substring(0, num4 + 1);
                }
                str = str + str2;
                if (!IsInCmtLineForLetterNum(str, matchstr, 1))
                {
                    return true;
                }
                mt = ra.Match(code);
            }
            return false;
        }
        /// <summary>
        /// 移除行中被註釋的部分。
        /// </summary>
        /// <param name="line"></param>
        public void RemoveCmtContentForLine(ref string line)
        {
            // The pattern is greedy, so on one line it removes everything from the first <!- to
            // the last -->, including any code between two such comments.
            string strM = @"(<!-).*(-->)";
            Regex ra = new Regex(strM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection mc = ra.Matches(line);
            for (int i = 0; i < mc.Count; i++)
            {
                string matchstr = mc[i].Value;
                line = line.Replace(matchstr, "");
            }
            // Everything from the first opening parenthesis to the end of the line is dropped,
            // whether or not a closing one follows.
            strM = @"([(]).*";
            ra = new Regex(strM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            mc = ra.Matches(line);
            for (int i = 0; i < mc.Count; i++)
            {
                string matchstr = mc[i].Value;
                line = line.Replace(matchstr, "");
            }
            // Then everything from the first asterisk on is dropped; "G01 X5 (FEED) M98" ends up
            // as "G01 X5 ".
            strM = @"([*]).*";
            ra = new Regex(strM, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            mc = ra.Matches(line);
            for (int i = 0; i < mc.Count; i++)
            {
                string matchstr = mc[i].Value;
                line = line.Replace(matchstr, "");
            }
        }
        /// <summary>
        /// Check whether checkStr exists in a line for code string which is format as letter and number. checkStr's format should be Letter +# . for example A#5.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="checkStr"></param>
        /// <param name="letterCount"></param>
        /// <returns></returns>
        public bool IsInCmtLineForLetterNum(string line, string checkStr, int letterCount)
        {
            // Returns false when the line holds a live occurrence of checkStr and true when it
            // does not, so callers negate it.
            line = line.ToUpper().Trim();
            checkStr = checkStr.ToUpper();
            string letter = "";
            if (checkStr.Length >= letterCount)
            {
                // checkStr is split into its leading letterCount letters and the number after
                // them; "M98" with letterCount 1 gives letter M and num 98.
                letter = checkStr.Substring(0, letterCount);
            }
            int num = 0;
            if (checkStr.Length > letterCount)
            {
                num = myConvertor.ToInt32(checkStr.Substring(letterCount));
            }
            // Comments are removed before searching so codes inside them are ignored.
            RemoveCmtContentForLine(ref line);
            if (line.Contains(letter))
            {
                int pos = line.IndexOf(letter);
                while (pos >= 0 && pos < line.Length)
                {
                    int numInLine = myFunctionModel.GetNumber(line.Substring(pos), letter);
                    // Every occurrence of the letter on the line is compared, and zero never
                    // counts as a live code.
                    if (numInLine > 0 && num == numInLine)
                    {
                        // A matching value also needs its written form on the line, with up to two
                        // leading zeros: for M98 that is M98, M098 or M0098.
                        string strTnum1 = letter + numInLine.ToString();
                        string strTnum2 = letter + "0" + numInLine.ToString();
                        string strTnum3 = letter + "00" + numInLine.ToString();
                        if (line.Contains(strTnum3) || line.Contains(strTnum2) || line.Contains(strTnum1))
                        {
                            return false;
                        }
                    }
                    // Searching resumes one character after the current letter so each occurrence
                    // is visited once.
                    pos = line.IndexOf(letter, pos + 1);
                }
            }
            return true;
        }
        /// <summary>
        /// Check whether checkStr exists in a line for code string which is format as letter . for example: M.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="letters"></param>
        /// <returns></returns>
        public bool IsInCmtLineForOnlyLetter(string line, string letters)
        {
            // Any remaining instance of letters on the stripped line makes the result false; "D"
            // is found in "G01 D5" but not in "G01 (D5)".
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
        /// 檢查子程序中是否存在錯誤: 1.TW#和H#不得存在; 2.D#的數字必須為零或大於機床最大刀位數;
        /// </summary>
        /// <param name="ScannerMsg"></param>
        /// <returns></returns>
        private bool SubroutineSynIsIncorrectFn(out string ScannerMsg, string code)
        {
            // Checks run in a fixed order, TW, then H, then D, and only the first failure's
            // message is returned.
            ScannerMsg = "";
            if (ChkTnHnInSubroutine(code, "TW"))
            {
                ScannerMsg = "Tool (TW#) should not be in subroutine code!";
                return true;
            }
            if (ChkTnHnInSubroutine(code, "H"))
            {
                ScannerMsg = "H# should not be in subroutine code!";
                return true;
            }
            // Each line containing a D is visited once, because the search text is cut to after
            // that line before the next IndexOf.
            string checkStr = "D";
            while (code.Contains(checkStr))
            {
                int i = code.IndexOf(checkStr);
                string str = code.Substring(0, i);
                string str2 = code.Substring(i);
                code = code.Substring(i + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int num = code.IndexOf("\n");
                    code = code.Substring(num + 1);
                }
                if (str.Contains("\n"))
                {
                    i = str.LastIndexOf("\n");
                    str = str.Substring(i + 1);
                }
                if (str2.Contains("\n"))
                {
                    i = str2.IndexOf("\n");
                    str2 = str2.Substring(0, i + 1);
                }
                str = str + str2;
                // Lines whose only D sits in a comment are skipped.
                if (!IsInCmtLineForOnlyLetter(str, checkStr))
                {
                    int num4 = myFunctionModel.GetNumber(str, checkStr);
                    int num5 = machine.Pocket;
                    // A D value passes only as zero or above the pocket count; with Pocket 24, D0
                    // and D30 pass while D5 fails.
                    if ((num4 != 0) && (num4 <= num5))
                    {
                        ScannerMsg = "The number (" + num4 + ") of D" + num4 + " in subroutine must be zero or larger than the maximum pocket number (" + num5 + ") of the machine!";
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 檢查子程序中是否存在error format的T#或者H#.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="checkStr"></param>
        /// <returns></returns>
        private bool ChkTnHnInSubroutine(string code, string checkStr)
        {
            // Walks lines containing checkStr the same way as the D check, stripping comments from
            // each before testing it.
            while (code.Contains(checkStr))
            {
                int i = code.IndexOf(checkStr);
                string str = code.Substring(0, i);
                string str2 = code.Substring(i);
                code = code.Substring(i + checkStr.Length);
                if (code.Contains("\n"))
                {
                    int num = code.IndexOf("\n");
                    code = code.Substring(num + 1);
                }
                if (str.Contains("\n"))
                {
                    i = str.LastIndexOf("\n");
                    str = str.Substring(i + 1);
                }
                if (str2.Contains("\n"))
                {
                    i = str2.IndexOf("\n");
                    str2 = str2.Substring(0, i + 1);
                }
                str = str + str2;
                RemoveCmtContentForLine(ref str);
                if (str.Contains(checkStr))
                {
                    int num4 = myFunctionModel.GetNumber(str, checkStr);
                    // Only a positive number from GetNumber counts as an error; zero passes.
                    if (num4 > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 檢查代碼中是否存在未被註釋的T#.
        /// </summary>
        /// <returns></returns>
        public bool ChkTNoFormat()
        {
            bool didExist = false;
            string newContent = FileContent;
            // T[0-9]+ takes every digit after T, so the whole tool word, such as T12, becomes the
            // checkStr handed to the line check.
            Regex ra = new Regex("T[0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match mt = ra.Match(newContent);
            while (mt.Success)
            {
                string matchstr = mt.Value;
                int i = newContent.IndexOf(matchstr);
                string str = newContent.Substring(0, i);
                string str2 = newContent.Substring(i);
                newContent = newContent.Substring(i + matchstr.Length);
                if (newContent.Contains("\n"))
                {
                    int num = newContent.IndexOf("\n");
                    newContent = newContent.Substring(num + 1);
                }
                if (str.Contains("\n"))
                {
                    int num3 = str.LastIndexOf("\n");
                    str = str.Substring(num3 + 1);
                }
                if (str2.Contains("\n"))
                {
                    int num4 = str2.IndexOf("\n");
                    str2 = str2.Substring(0, num4 + 1);
                }
                str = str + str2;
                // The first live T word stops the loop; a T0 never counts because the line check
                // ignores zero.
                if (!IsInCmtLineForLetterNum(str, matchstr, 1))
                {
                    didExist = true;
                    break;
                }
                mt = ra.Match(newContent);
            }
            return didExist;
        }
        /// <summary>
        /// 檢查子程序代碼是否存在錯誤, 如果存在返回相應的信息。
        /// </summary>
        /// <param name="ScannerMsg"></param>
        /// <returns></returns>
        public bool CheckSubroutineIsIncorrect(out string ScannerMsg)
        {
            ScannerMsg = "";
            string code = FileContent;
            // Validation runs only when both M17 and M30 appear outside comments; otherwise the
            // result is false with an empty message.
            if (ChkExistNoneGcharCode(code, "M17") && ChkExistNoneGcharCode(code, "M30"))
            {
                string subCode;
                GetMainSubCodesFn(code, out subCode);
                // Nothing is validated when no text was extracted.
                if (subCode != "" && SubroutineSynIsIncorrectFn(out ScannerMsg, subCode))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 從指定的代碼中將subCode提取出來.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="subCode"></param>
        /// <returns></returns>
        public string GetMainSubCodesFn(string code, out string subCode)
        {
            string result = "";
            subCode = "";
            string checkStr = "M30";
            // Without a live M17 and a live M30 the code is returned unchanged and subCode stays
            // empty.
            if (ChkExistNoneGcharCode(code, "M17") && ChkExistNoneGcharCode(code, checkStr))
            {
                StringBuilder builder = new StringBuilder();
                Regex ra = new Regex(checkStr, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                Match mt = ra.Match(code);
                while (mt.Success)
                {
                    string matchstr = mt.Value;
                    int i = mt.Index;
                    string strBef = "";
                    string str = code.Substring(0, i);
                    string str2 = code.Substring(i);
                    // Here code keeps the hit's line until the newline branch below drops it, so a
                    // hit on a final line without a newline leaves that line in the returned rest.
                    code = code.Substring(i);
                    if (str.Contains("\n"))
                    {
                        int num3 = str.LastIndexOf("\n");
                        strBef = str.Substring(0, num3 + 1);
                        str = str.Substring(num3 + 1);
                    }
                    if (str2.Contains("\n"))
                    {
                        int num4 = str2.IndexOf("\n");
                        str2 = str2.Substring(0, num4 + 1);
                        code = code.Substring(num4 + 1);
                    }
                    string aLine = str + str2;
                    // The first line whose M30 survives comment removal ends collection; lines
                    // with commented-out M30 before it are kept in subCode as well.
                    if (aLine.Contains(checkStr) && !IsInCmtLineForOnlyLetter(aLine, checkStr))
                    {
                        builder.Append(strBef);
                        builder.Append(aLine);
                        break;
                    }
                    builder.Append(strBef);
                    builder.Append(aLine);
                    mt = ra.Match(code);
                }
                // Example: for "O1\nM17\nM30\nO2\n", subCode is "O1\nM17\nM30\n" and the returned
                // rest is "O2\n".
                subCode = builder.ToString();
                result = code;
            }
            else
            {
                result = code;
            }
            return result;
        }
    }
}
