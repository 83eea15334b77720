/*
 * Flags TW and TC tool references in a job file whose tool records changed after the time written
 * into that file, and lets the user handle them in a dialog. The constructor fixes the file path
 * and the owner form. SearchTlTimeStamp reads the file and parses the bracketed time after
 * TIMESTAMP. It then walks the tool references line by line and hands each number to AddTnToList
 * or AddCMTlToList, which compare the tool's DelTime from TWformObject.Instance with that time.
 * Flagged tools collect in CurrJbTlChgd, which is passed to AssgnTn4ChgdTlFrm.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CaldeVo.JobControl;

// 檢查所有刀號, 如果 j file在 t file之後, 則須詢問
namespace CaldeVo.Common
{
    // This class checks TW & TC Tool Numbers
    class ChkTlTimeStamp
    {
        private string path;
        private Form form;
        private string JobFolderPath;
        private string FileName;
        private string ControllerType;
        private string ext;
        /// <summary>
        /// Holds each flagged tool once, as "12" for TW12 and "C12" for TC12, so the two numbering
        /// ranges cannot collide.
        /// </summary>
        private List<string> CurrJbTlChgd = new List<string>();

        public ChkTlTimeStamp(string ControlType, string JobFolderPath, string FileName, string ext, Form form)
        {
            ControllerType = ControlType;
            this.JobFolderPath = JobFolderPath;
            this.FileName = FileName;
            this.ext = ext;
            // ext is appended exactly as given, with nothing added before it.
            path = JobFolderPath + "\\" + FileName + ext;
            this.form = form;
        }

            /// <summary>
            /// Tool number n lives at index n-1 of tool, so TW12 reads tool[11]; zero and negative
            /// numbers are skipped. A tool is flagged only when its DelTime is strictly later than
            /// the job time.
            /// </summary>
            private void AddTnToList(int Tn, DateTime jobTimeStamp)
            {
                if (Tn > 0)
                {
                    var Twn = Tn.ToString();
                    if (!CurrJbTlChgd.Contains(Twn))  // not checked yet
                    {
                        if (TWformObject.Instance.tool[Tn - 1].DelTime.CompareTo(jobTimeStamp) > 0)
                        {
                            CurrJbTlChgd.Add(Twn);
                        }
                    }
                }
            }

            private void AddCMTlToList(int Tn, DateTime jobTimeStamp)
            {
                if (Tn > 0)
                {
                    // Same rule as AddTnToList, but reads comTool and puts a C prefix on the list
                    // entry.
                    var Twn = "C" + Tn.ToString();
                    if (!CurrJbTlChgd.Contains(Twn))  // not checked yet
                    {
                        if (TWformObject.Instance.comTool[Tn - 1].DelTime.CompareTo(jobTimeStamp) > 0)
                        {
                            CurrJbTlChgd.Add(Twn);
                        }
                    }
                }
            }

            // Search all Tn's
            public bool SearchTlTimeStamp()
            {
                IGcodeSyntax CodeSyntax;
                // This is an exact, case-sensitive match; any other controller string uses
                // HaasFanucCodeSyntax.
                if (ControllerType.Equals("Fadal 88"))
                {
                    CodeSyntax = new Fadal88CodeSyntax();
                }
                else
                {
                    CodeSyntax = new HaasFanucCodeSyntax();
                }

                // Stays at DateTime.MinValue unless both words and a bracket pair are found; in
                // that case any tool with a later DelTime is flagged.
                DateTime jobTimeStamp = new DateTime();
                string AllContent = myFunctionModel.GetFileContent(path);
                string CapitalContent = AllContent.ToUpper();
                string Timestamp = "TIMESTAMP", Warning = "WARNING";
                if ((CapitalContent.Contains(Timestamp)) && (CapitalContent.Contains(Warning)))
                {
                    int t = CapitalContent.IndexOf(Timestamp);
                    // Cutting at t + 1 still finds the first bracket pair after the word. A
                    // missing or misplaced "[" or "]" leaves the default timestamp.
                    string substring1 = CapitalContent.Substring(t + 1);
                    int p1 = substring1.IndexOf("[");
                    int p2 = substring1.IndexOf("]");
                    if (p1 >= 0 && p2 > p1)
                    {
                        string TimeString = substring1.Substring(p1 + 1, p2 - p1 - 1);
                        jobTimeStamp = myConvertor.ToDateTime(TimeString);
                    }
                }

                // The class [W|C] accepts W, C or a literal |, and a T| match reaches neither
                // branch below. Example: the text TW12 gives value TW12, and Substring(2) gives
                // 12.
                Regex regex = new Regex(@"T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                Match match = regex.Match(CapitalContent);

                while (match.Success)
                {
                    string value = (match.Value);

                    int mLoc = CapitalContent.IndexOf(value);
                    string _before = CapitalContent.Substring(0, mLoc);
                    string _after = CapitalContent.Substring(mLoc);
                    // Content is consumed from the front, so each pass searches only the text
                    // after the previous match.
                    CapitalContent = CapitalContent.Substring(mLoc + value.Length);

                    // remove the rest of the line
                    if (CapitalContent.Contains("\n"))
                    {
                        // Dropping the rest of the line means only the first reference on each
                        // line is checked. On the last line, where no newline is left, later
                        // references are still found.
                        var n_ = CapitalContent.IndexOf("\n");
                        CapitalContent = CapitalContent.Substring(n_ + 1);
                    }

                    if (_before.Contains("\n"))
                    {
                        var n_ = _before.LastIndexOf("\n");
                        _before = _before.Substring(n_ + 1);

                    }
                    if (_after.Contains("\n"))
                    {
                        var n_ = _after.IndexOf("\n");
                        _after = _after.Substring(0, n_ + 1);

                    }

                    // tLine is the whole source line that holds the match, newline included.
                    string tLine = _before + _after;
                    CodeSyntax.RemoveCmtContentForLine(ref tLine);

                    // If RemoveCmtContentForLine has taken the match out of tLine, the reference
                    // is ignored.
                    if (tLine.Contains(value))
                    {
                        // Substring(2) drops the TW or TC prefix, so TC12 yields the text 12
                        // before conversion.
                        int Tn = myConvertor.ToInt32(value.Substring(2));
                        if (value.ToUpper().Contains("TW"))
                        {
                            AddTnToList(Tn, jobTimeStamp);
                        }
                        else if (value.ToUpper().Contains("TC"))
                        {
                            AddCMTlToList(Tn, jobTimeStamp);
                        }
                    }

                    match = regex.Match(CapitalContent);
                }

                if (CurrJbTlChgd.Count > 0)
                {
                    // AllContent is passed in its original case. The form receives the same list
                    // object, so the Count below reflects any entries it removes. The owner form
                    // stays hidden while the dialog is open.
                    var frm = new AssgnTn4ChgdTlFrm(JobFolderPath, FileName, ext, AllContent, CurrJbTlChgd);
                    form.Hide();
                    frm.ShowDialog(form);
                    form.Show();

                    // True means flagged tools remain after the dialog; false also covers a file
                    // with no flagged tools, where no dialog is shown.
                    if (CurrJbTlChgd.Count > 0)
                    { return true; }
                    else
                    { return false; }
                }
                return false;
            }
    }
}
