/*
 * Shows two versions of a .SAM file side by side and colours their differences: the copy under
 * "Original Files" goes in the left box, the current file in the right box. Load reads both texts
 * into file1 and file2, then starts a background worker that passes them to CompareRichtext on the
 * UI thread. Mouse position is checked against the hit areas in myRectArray and the base form's
 * RectArray to scroll the right box, jump between highlighted lines, search, or restore or delete
 * the original file. Holding a scroll button sets one of four flags and starts a 50 ms timer that
 * repeats that action until MouseUp. Scroll events on the right box are copied to the left box, so
 * both views stay aligned.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    public partial class CompareCodeFrm : my16BttnForm
    {
        /// <summary>
        /// Hit areas for the form's buttons. Only their position in myRectArray matters: Click,
        /// MouseDown, MouseUp and IsActiveRect use the array index, not these names.
        /// </summary>
        private MyRectangle Bt12 = new MyRectangle(801, 481, 66, 66);
        private MyRectangle Bt13 = new MyRectangle(880, 481, 66, 66);
        private MyRectangle Bt14 = new MyRectangle(950, 481, 66, 66);

        private MyRectangle Bt26 = new MyRectangle(801, 551, 66, 66);
        private MyRectangle Bt27 = new MyRectangle(880, 551, 66, 66);
        private MyRectangle Bt28 = new MyRectangle(950, 551, 66, 66);

        private MyRectangle Bt40 = new MyRectangle(801, 621, 66, 66);

        private MyRectangle Bt54 = new MyRectangle(801, 691, 66, 66);
        private MyRectangle Bt55 = new MyRectangle(880, 691, 66, 66);
        private MyRectangle Bt56 = new MyRectangle(950, 691, 66, 66);
        /// <summary>
        /// The order set in myInitial fixes each index's action in Click: 0 page up, 1 FindTDown, 2
        /// restore original, 3 page down, 4 line up, 5 line down, 6 previous highlighted line, 7
        /// next highlighted line, 8 FindTUp, 9 delete original.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Hold flags read by timer1_Tick. MouseDown clears all four and then sets at most one, so
        /// each tick repeats a single action.
        /// </summary>
        private bool UpBtnMouseHdDn;
        private bool DnBtnMouseHdDn;
        private bool PUpBtnMouseHdDn;
        private bool PDnBtnMouseHdDn;
        /// <summary>
        /// This file never assigns it, so both MasterCodeFn search calls receive the empty string.
        /// </summary>
        private string controllerType = "";
        private string folderPath;
        private string folderName;
        private string fileName;
        /// <summary>
        /// Texts read at load, kept for the comparison worker. An empty file1 makes
        /// RestoreOriginalMasterCode refuse to run.
        /// </summary>
        private string file1;
        private string file2;
        /// <summary>
        /// Caret index taken from the last click in either box. Up and Down pass it to
        /// KeyBoardEditBase.
        /// </summary>
        private int StartCurPos;

        /// <summary>
        /// The constructor only stores the path parts. Nothing is read from disk until Load builds
        /// the two .SAM paths from them.
        /// </summary>
        public CompareCodeFrm(string folderPath, string folderName, string fileName)
        {
            this.InitializeComponent();
            this.folderPath = folderPath;
            this.folderName = folderName;
            this.fileName = fileName;
        }

        private void myInitial()
        {
            // The ten areas are listed in the order Click depends on. The array is passed by ref,
            // so the helper can replace entries or the array itself before any mouse handler reads
            // it.
            this.myRectArray = new MyRectangle[10] { this.Bt12, this.Bt13, this.Bt14, this.Bt26, this.Bt27, this.Bt28, this.Bt40, this.Bt54, this.Bt55, this.Bt56 };
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }

        private void SetBkgImage()
        {
            try
            {
                // The relative path is resolved against the process's current directory. If
                // loading fails, the error appears in MsgLab and the form keeps running without a
                // background.
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\Compare-edt.jpg");
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        /// <summary>
        /// Reads both files first and then starts the worker, because the comparison reads file1
        /// and file2. The left box is disabled, so the user works only in the right box and the
        /// left one follows its scrolling.
        /// </summary>
        private void CompareCodeFrm_Load(object sender, EventArgs e)
        {
            try
            {
                this.myInitial();
                myFunctionModel.GetTlTypePic(this.TlTypepic);
                this.SelectedJobLabel.Text = this.folderName;
                this.richTextBox1.Enabled = false;
                this.richTextBox1.WordWrap = false;
                this.richTextBox2.WordWrap = false;

                this.GetOriMasterCode();
                this.GetEditedMasterCode();

                // The bar stays visible until backgroundWorker1_RunWorkerCompleted hides it;
                // ProgressChanged updates it meanwhile.
                this.progressBar1.Visible = true;
                this.backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
            finally
            {
                // This runs in finally so the background image is set even when reading a file or
                // starting the worker throws.
                this.SetBkgImage();
            }
        }

        private void GetOriMasterCode()
        {
            // Example: folderPath "D:\Jobs\A" and fileName "M1" give "D:\Jobs\A\Original
            // Files\M1.SAM". The edited copy sits one level up, as "D:\Jobs\A\M1.SAM".
            string path = this.folderPath + "\\Original Files\\" + this.fileName + ".SAM";
            this.richTextBox1.Text = myFunctionModel.GetFileContent(path);
            this.file1 = this.richTextBox1.Text;
        }

        private void GetEditedMasterCode()
        {
            string path = this.folderPath + "\\" + this.fileName + ".SAM";
            this.richTextBox2.Text = myFunctionModel.GetFileContent(path);
            this.file2 = this.richTextBox2.Text;
        }

        /// <summary>
        /// The else-if chain acts on the first area that contains the point. The base form's Exit
        /// and Back areas are tested before the ten local buttons.
        /// </summary>
        private void CompareCodeFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                if (this.RectArray[2].IsInside(cursorX, cursorY))
                {
                    this.ExitFn();
                }
                else if (this.RectArray[3].IsInside(cursorX, cursorY))
                {
                    this.ReturnFn();
                }
                else if (this.myRectArray[0].IsInside(cursorX, cursorY))
                {
                    // While a hold repeat is running, this check keeps a click from adding an
                    // extra step on top of the timer's steps.
                    if (!this.timer1.Enabled)
                        this.PageUp();
                }
                else if (this.myRectArray[1].IsInside(cursorX, cursorY))
                {
                    MasterCodeFn.FindTDown(this.richTextBox2, this.MsgLab,this.controllerType);
                }
                else if (this.myRectArray[2].IsInside(cursorX, cursorY))
                {//Original master code
                    // Index 2 replaces the edited file with the original. Index 9, further down,
                    // deletes only the original.
                    this.RestoreOriginalMasterCode();
                }
                else if (this.myRectArray[3].IsInside(cursorX, cursorY))
                {
                    if (!this.timer1.Enabled)
                        this.PageDown();
                }
                else if (this.myRectArray[4].IsInside(cursorX, cursorY))
                {
                    if (!this.timer1.Enabled)
                        this.Up();
                }
                else if (this.myRectArray[5].IsInside(cursorX, cursorY))
                {
                    if (!this.timer1.Enabled)
                        this.Down();
                }
                else if (this.myRectArray[6].IsInside(cursorX, cursorY))
                {
                    // The highlight jumps work on the right box only, using the yellow background
                    // left by the comparison.
                    this.EditUp(this.richTextBox2);
                }
                else if (this.myRectArray[7].IsInside(cursorX, cursorY))
                {
                    this.EditDown(this.richTextBox2);
                }
                else if (this.myRectArray[8].IsInside(cursorX, cursorY))
                {
                    MasterCodeFn.FindTUp(this.richTextBox2, this.MsgLab,this.controllerType);
                }
                else if (this.myRectArray[9].IsInside(cursorX, cursorY))
                {//Original master code
                    this.DeleteOriginalMasterCode();
                }
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        /// <summary>
        /// The edited file is deleted before the move because File.Move throws when the destination
        /// already exists. After the move, the "Original Files" copy no longer exists, and the form
        /// returns through ReturnFn.
        /// </summary>
        private void RestoreOriginalMasterCode()
        {
            if (!TWformObject.Instance.user.AllowEditMasterCodePermission(this.MsgLab)) return;

            if (this.file1 == "")
            {
                this.MsgLab.Text = "Original master code doesn't exist!";
                return;
            }

            if (YesNoForm.Show() == DialogResult.Yes)
            {
                string editedFilePath = this.folderPath + "\\" + this.fileName + ".SAM";
                File.Delete(editedFilePath);
                string oriFilePath = this.folderPath + "\\Original Files\\" + this.fileName + ".SAM";
                File.Move(oriFilePath, editedFilePath);

                this.ReturnFn();
            }
        }

        private void DeleteOriginalMasterCode()
        {
            // Unlike restore, this does not check file1 first; File.Delete does not throw when the
            // file is missing.
            if (!TWformObject.Instance.user.AllowEditMasterCodePermission(this.MsgLab)) return;

            if (YesNoForm.Show() == DialogResult.Yes)
            {
                string oriFilePath = this.folderPath + "\\Original Files\\" + this.fileName + ".SAM";
                File.Delete(oriFilePath);
                this.ReturnFn();
            }
        }

        private void EditUp(RichTextBoxEx rtb)
        {
            int line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
            while (line > 0)
            {
                int start = rtb.LineIndex(line - 1);
                rtb.Select(start, 1);    // real trick to get the selection to update color properly
                if (rtb.SelectionBackColor == System.Drawing.Color.Yellow)
                {
                    rtb.SelectionStart = start;
                    rtb.Select(start, rtb.Lines[line - 1].Length);
                    break;
                }
                else
                {
                    line--;
                    // The count reached the top without a match, so the caret goes to the start
                    // and the user is told there are no more highlighted lines above.
                    if (line == 0)
                    {
                        rtb.SelectionStart = 0;
                        rtb.SelectionLength = 0;
                        this.MsgLab.Text = "No more!";
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// This mirrors EditUp, walking down toward LineCount - 1. With no match, the selection is
        /// collapsed at the last line probed and "No more!" is shown.
        /// </summary>
        private void EditDown(RichTextBoxEx rtb)
        {
            int line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
            while (line < rtb.LineCount - 1)
            {
                int start = rtb.LineIndex(line + 1);
                rtb.Select(start, 1);    // real trick to get the selection to update color properly
                if (rtb.SelectionBackColor == System.Drawing.Color.Yellow)
                {
                    rtb.SelectionStart = start;
                    rtb.Select(start, rtb.Lines[line + 1].Length);
                    break;
                }
                else
                {
                    line++;
                    if (line == rtb.LineCount - 1)
                    {
                        rtb.SelectionLength = 0;
                        this.MsgLab.Text = "No more!";
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Shows the hand cursor over any active area, the same set IsActiveRect checks, and the
        /// arrow cursor elsewhere.
        /// </summary>
        private void CompareCodeFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (this.IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        /// <summary>
        /// Covers the base form's Exit and Back areas plus all ten local buttons. DoubleClick uses
        /// the same set, so double-tapping a button does not minimise the form.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.RectArray[2].IsInside(cursorX, cursorY) ||
            this.RectArray[3].IsInside(cursorX, cursorY) || //Back
            this.myRectArray[0].IsInside(cursorX, cursorY)||this.myRectArray[1].IsInside(cursorX, cursorY)||
            this.myRectArray[2].IsInside(cursorX, cursorY)||this.myRectArray[3].IsInside(cursorX, cursorY)||
            this.myRectArray[4].IsInside(cursorX, cursorY)||this.myRectArray[5].IsInside(cursorX, cursorY)||
            this.myRectArray[6].IsInside(cursorX, cursorY)||this.myRectArray[7].IsInside(cursorX, cursorY)||
            this.myRectArray[8].IsInside(cursorX, cursorY)||this.myRectArray[9].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }

        private void CompareCodeFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                if (this.IsActiveRect(cursorX, cursorY))
                {
                    return;
                }

                // Only a double click on empty form space minimises the window.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        /// <summary>
        /// Page moves act only on the right box; richTextBox2_VScroll then scrolls the left box to
        /// match.
        /// </summary>
        private void PageUp()
        {
            WinAPI.ScrollPageUp(this.richTextBox2);
        }

        private void PageDown()
        {
            WinAPI.ScrollPageDown(this.richTextBox2);
        }

        private void Up()
        {
            KeyBoardEditBase.UpFn(this.richTextBox2, this.StartCurPos, false);
        }

        private void Down()
        {
            KeyBoardEditBase.DownFn(this.richTextBox2, this.StartCurPos, false);
        }

        /// <summary>
        /// The interval is reset to 50 ms, the same value the designer sets. Each tick performs the
        /// one action whose flag MouseDown set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timer1.Interval = 50;
                if (this.UpBtnMouseHdDn)
                {
                    this.Up();
                }
                if (this.DnBtnMouseHdDn)
                {
                    this.Down();
                }
                if (this.PUpBtnMouseHdDn)
                {
                    this.PageUp();
                }
                if (this.PDnBtnMouseHdDn)
                {
                    this.PageDown();
                }
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        private void CompareCodeFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // The timer is stopped first, so a press outside the four scroll buttons also ends
                // any repeat still running.
                this.timer1.Enabled = false;
                if (this.myRectArray[0].IsInside(cursorX, cursorY))
                {
                    this.timer1.Enabled = true;
                    this.UpBtnMouseHdDn = false;
                    this.DnBtnMouseHdDn = false;
                    this.PUpBtnMouseHdDn = true;
                    this.PDnBtnMouseHdDn = false;
                }
                else if (this.myRectArray[3].IsInside(cursorX, cursorY))
                {
                    this.timer1.Enabled = true;
                    this.UpBtnMouseHdDn = false;
                    this.DnBtnMouseHdDn = false;
                    this.PUpBtnMouseHdDn = false;
                    this.PDnBtnMouseHdDn = true;
                }
                else if (this.myRectArray[4].IsInside(cursorX, cursorY))
                {
                    this.timer1.Enabled = true;
                    this.UpBtnMouseHdDn = true;
                    this.DnBtnMouseHdDn = false;
                    this.PUpBtnMouseHdDn = false;
                    this.PDnBtnMouseHdDn = false;
                }
                else if (this.myRectArray[5].IsInside(cursorX, cursorY))
                {
                    this.timer1.Enabled = true;
                    this.UpBtnMouseHdDn = false;
                    this.DnBtnMouseHdDn = true;
                    this.PUpBtnMouseHdDn = false;
                    this.PDnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        private void CompareCodeFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                this.timer1.Enabled = false;
                // The timer is already stopped whatever the position. A flag left set by releasing
                // elsewhere does no harm, because the next MouseDown resets all four before it
                // enables the timer again.
                if (this.myRectArray[0].IsInside(cursorX, cursorY))
                {
                    this.PUpBtnMouseHdDn = false;
                }
                else if (this.myRectArray[3].IsInside(cursorX, cursorY))
                {
                    this.PDnBtnMouseHdDn = false;
                }
                else if (this.myRectArray[4].IsInside(cursorX, cursorY))
                {
                    this.UpBtnMouseHdDn = false;
                }
                else if (this.myRectArray[5].IsInside(cursorX, cursorY))
                {
                    this.DnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        /// <summary>
        /// Copies the right box's horizontal scroll position to the left box, so matching columns
        /// stay side by side.
        /// </summary>
        private void richTextBox2_HScroll(object sender, EventArgs e)
        {
            try
            {
                WinAPI.HScroll(this.richTextBox2, this.richTextBox1);
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        /// <summary>
        /// Copies the right box's vertical scroll position to the left box, so matching lines stay
        /// side by side.
        /// </summary>
        private void richTextBox2_VScroll(object sender, EventArgs e)
        {
            try
            {
                WinAPI.VScroll(this.richTextBox2, this.richTextBox1);
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The worker thread takes the culture of the process rather than the UI thread's
                // setting. This sets en-US for the worker thread only; the comparison runs on the
                // UI thread, which the start (Program.cs) sets to en-US.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                // The worker is passed on so CallCompareFn can report progress.
                // WorkerReportsProgress is true, so the reports reach
                // backgroundWorker1_ProgressChanged.
                var worker = sender as System.ComponentModel.BackgroundWorker;

                // The comparison fills and colours the rich text boxes, so it runs on the UI thread
                // through BeginInvoke and EndInvoke (Mono's Invoke runs it here when the worker
                // starts from Load, before the form has noted its thread); this method's own
                // errors go through ShowMsg.
                CompareRichtext myCompareRichtext = new CompareRichtext(this.richTextBox1, this.richTextBox2);
                // EndInvoke blocks the worker until the comparison delegate has finished.
                // RunWorkerCompleted therefore fires only after both boxes are filled and
                // coloured.
                this.EndInvoke(this.BeginInvoke((MethodInvoker)delegate { myCompareRichtext.CallCompareFn(worker, e, this.file1, this.file2, this.MsgLab); }));
            }
            catch (Exception ex1)
            {
                this.ShowMsg(ex1.Message);
            }
        }

        private delegate void MsgDelegate(string text);

        private void SetMsgText(string text)
        {
            this.MsgLab.Text = text;
        }

        /// <summary>
        /// When called from a thread other than the UI thread, this sends the text through Invoke,
        /// which blocks until the label is updated. On the UI thread it sets the label directly.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (this.MsgLab.InvokeRequired)
            {
                MsgDelegate d = SetMsgText;
                this.Invoke(d, new object[] { text });
            }
            else
            {
                SetMsgText(text);
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // The bar keeps the default range of 0 to 100. A percentage outside that range
                // throws here, and the message is shown instead.
                this.progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex1)
            {
                this.ShowMsg(ex1.Message);
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Hides the bar, puts both carets back at the start, and gives the right box
                // focus, so later caret moves start from the top.
                this.progressBar1.Visible = false;
                this.richTextBox1.SelectionStart = 0;
                this.richTextBox1.SelectionLength = 0;
                this.richTextBox2.Focus();
                this.richTextBox2.SelectionStart = 0;
                this.richTextBox2.SelectionLength = 0;
            }
            catch (Exception ex1)
            {
                this.ShowMsg(ex1.Message);
            }
        }

        private void richTextBox1_Click(object sender, EventArgs e)
        {
            try
            {
                this.CleanUpMsg();

                // The caret index is stored before GetPosInLine runs, so later Up and Down calls
                // start from where the user clicked.
                this.StartCurPos = this.richTextBox1.SelectionStart;
                KeyBoardEditBase.GetPosInLine(this.richTextBox1);
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }

        private void richTextBox2_Click(object sender, EventArgs e)
        {
            try
            {
                this.CleanUpMsg();

                // Same as the left box: clear the message, record the caret for Up and Down, then
                // let KeyBoardEditBase note the position within the line.
                this.StartCurPos = this.richTextBox2.SelectionStart;
                KeyBoardEditBase.GetPosInLine(this.richTextBox2);
            }
            catch (Exception ex1)
            {
                this.MsgLab.Text = ex1.Message;
            }
        }
    }
}
