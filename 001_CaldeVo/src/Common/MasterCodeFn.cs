using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CaldeVo.JobControl;

namespace CaldeVo.Common
{
    /// <summary>
    /// Moves through a program shown in a rich text box: from one tool call (T12, TW12, TC3) to
    /// the next or previous one, and to the next copy of a searched text.
    /// </summary>
    public static class MasterCodeFn
    {
        #region Tool lines
        public static void FindTUp(RichTextBox rtb, Label msgLab, string controllerType)
        {
            int line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
            for (int i = line - 1; i >= 0; i--)
            {
                if (HasToolCall(rtb.Lines[i], controllerType))
                {
                    SelectLine(rtb, i);
                    return;
                }
            }
            msgLab.Text = "No tool call above this line!";
        }

        public static void FindTDown(RichTextBox rtb, Label msgLab, string controllerType)
        {
            string[] lines = rtb.Lines;
            int line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
            for (int i = line + 1; i < lines.Length; i++)
            {
                if (HasToolCall(lines[i], controllerType))
                {
                    SelectLine(rtb, i);
                    return;
                }
            }
            msgLab.Text = "No tool call below this line!";
        }

        /// <summary>
        /// True when the line, without its comment, calls a tool number above zero.
        /// </summary>
        private static bool HasToolCall(string line, string controllerType)
        {
            IGcodeSyntax syntax;
            if (controllerType == "Fadal 88")
                syntax = new Fadal88CodeSyntax();
            else
                syntax = new HaasFanucCodeSyntax();
            syntax.RemoveCmtContentForLine(ref line);
            return Regex.IsMatch(line.ToUpper(), @"T[WC]?0*[1-9]");
        }

        private static void SelectLine(RichTextBox rtb, int line)
        {
            rtb.Select(rtb.GetFirstCharIndexFromLine(line), rtb.Lines[line].Length);
            rtb.ScrollToCaret();
        }
        #endregion

        #region Search
        /// <summary>
        /// Selects the next copy of str (case-sensitive) after the current selection. At the end of
        /// the program it says so and sets stopFlag; the search after that warning starts again
        /// from the top. When str is nowhere, the caret goes back to oriStart, where the user
        /// clicked.
        /// </summary>
        public static void SearchFn(RichTextBox rtb, string str, ref bool endWarnFlag, int oriStart, Label msgLab, ref bool stopFlag)
        {
            if (string.IsNullOrEmpty(str))
                return;
            int start = Math.Min(rtb.SelectionStart + rtb.SelectionLength, rtb.TextLength);
            int pos = rtb.Find(str, start, RichTextBoxFinds.MatchCase);
            if (pos < 0 && endWarnFlag && start > 0)
                pos = rtb.Find(str, 0, RichTextBoxFinds.MatchCase);
            if (pos >= 0)
            {
                endWarnFlag = false;
                // Find selects the match on Windows but not under Mono; selecting it here does both.
                rtb.Select(pos, str.Length);
                rtb.ScrollToCaret();
                return;
            }
            stopFlag = true;
            if (!endWarnFlag && start > 0)
            {
                endWarnFlag = true;
                msgLab.Text = "The end of the program is reached. Search again to continue from the top.";
            }
            else
            {
                endWarnFlag = false;
                msgLab.Text = "\"" + str + "\" is not found!";
                rtb.Select(Math.Min(oriStart, rtb.TextLength), 0);
            }
        }
        #endregion
    }
}
