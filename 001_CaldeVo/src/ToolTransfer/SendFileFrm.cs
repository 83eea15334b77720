/*
 * Implements a machine "send file" screen on top of ExplorerForm. The user browses folders, picks
 * a file in the grid, previews it read-only, and then either streams its text over a serial port
 * configured from the Machine or hands it to an ExportForm. All buttons are painted regions of the
 * background: click, double-click, mouse-down/up and move handlers hit-test the cursor against
 * RectArray from the base form and the local myRectArray1. The port is opened on Load, reopened on
 * the next send if that failed, and closed on FormClosing. Before sending, text containing an
 * O7-style program number outside a comment needs explicit confirmation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;
using System.IO.Ports;
using CaldeVo.JobControl;

namespace CaldeVo.ToolTransfer
{
    public class SendFileFrm : ExplorerForm
    {
        /// <summary>
        /// Key of the MiscString row that holds the last browsed folder; ShowTree reads it and the
        /// export path passes it to SavePath.
        /// </summary>
        private const string TTSendFilePath = "TTSendFilePath";

        /// <summary>
        /// Name of the file in the grid's current cell, refreshed by ShowFileContent and by the
        /// export branch of the click handler.
        /// </summary>
        private string fileName;
        private Machine machine;
        /// <summary>
        /// True only after IniSerialPort completed without throwing; the send branch uses it to
        /// retry opening the port before sending.
        /// </summary>
        private bool serialPortReady;
        /// <summary>
        /// Controller-specific syntax helper, chosen in the constructor; ChkFileIs007 uses it to
        /// tell whether a match sits in a comment line.
        /// </summary>
        private IGcodeSyntax igs;

		private System.ComponentModel.IContainer components;
        private CaldeVo.Common.RichTextBoxEx richTextBoxEx1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer2;
        private Label MachineNoLab;
        
		/// <summary>
		/// Extra hot regions local to this form; after myInitial1, index 0 is the right arrow and
		/// index 1 the left arrow, matching the order used in every handler.
		/// </summary>
		private MyRectangle[] myRectArray1;
        private void myInitial1()
        {
            // Order matters: the handlers test index 0 as the right arrow and index 1 as the left
            // arrow.
            myRectArray1 = new MyRectangle[] { rgtArrowRect, lftArrowRect };
            // Passed by ref so the helper can adjust the rectangles in place before any hit-test
            // uses them.
            myFunctionModel.Co_ordinateInitial(ref myRectArray1);
        }

        private MyRectangle rgtArrowRect = new MyRectangle(34, 280, 102, 114);
        private MyRectangle lftArrowRect = new MyRectangle(34, 394, 102, 114);

        ////////////////////////////////////////////////////////////
        public SendFileFrm(Machine machine)
        {
            try
            {
                // Designer controls exist only outside design mode; every later line touches
                // MachineNoLab or MsgLab, so a failure here is caught and shown in MsgLab.
                if (!DesignMode)
                {
                    InitializeComponent();
                }
                
                this.machine = machine;
            
                MachineNoLab.Text = myStaticVar.MachTlTypeChosen + machine.MachNo;
            
                // Exact string comparison: only a controller named precisely "Fadal 88" gets the
                // Fadal syntax, and every other value, including a different spelling, falls back
                // to the Haas/Fanuc rules.
                if (machine.Controller.Equals("Fadal 88"))
                {
                    igs = new Fadal88CodeSyntax();
                }
                else
                {
                    igs = new HaasFanucCodeSyntax();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
		
		private void SetBkgImage()
        {
            try
            {
                // Relative path, so it resolves against the process working directory; a missing
                // image only yields a message in MsgLab.
                string path = @".\TW-Pictures\ToolTransfer\FTP.jpg";
                Console.WriteLine("PicPath ="+path);
                this.BackgroundImage = myGetImage.GetImage(path);
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }
        //***********************************************************************
        protected override void ShowTree()
        {
            // Looks up the stored last folder by name and converts the single returned field to a
            // string.
            string s1 = SQLFunctions.CmdSelect("MiscString", "Value", "Name", TTSendFilePath);
            object tbl1 = SQLFunctions.SelectOneField(s1, myStaticVar.ConnStrTWMDB);
            string LastFile = myConvertor.ToString(tbl1);

            // Falls back to the C: root when nothing was stored or the stored folder no longer
            // exists.
            if (!System.IO.Directory.Exists(LastFile))
            {
                 TreeViewForPath(@"C:\");
            }
            else
            {
                TreeViewForPath(LastFile);
            }
            
        }
        //////////////////////////////////////////////////////
        protected override string SetPathStr(string pathTemp)
        {
        	// Paths from the tree are used unchanged on this screen.
        	return pathTemp;
        }

        ////////////////////////////////////////////////////////////
        private void SendFileFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial1();

                // Port setup runs after the arrow regions are built; the background image is
                // loaded in finally so it appears even if setup throws.
                IniSerialPort();
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void IniSerialPort()
        {
            try
            {
                // All line settings come from the Machine record; any exception is caught below
                // and leaves the form usable with serialPortReady false.
                myFunctionModel.IniSerialPortV(serialPort1,
                    machine.PortName,
                    machine.BaudRate,
                    machine.myParity,
                    machine.DataBits,
                    machine.myStopBits,
                    machine.myHandshake,
                    machine.myEncoding);

                serialPortReady = true;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                serialPortReady = false;
                MsgLab.Text = "Failed to open Machine \"COM\" port!";
            }
        }

        ////////////////////////////////////////////////////////////
        private void SendFileFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int XPos;
                int YPos;
                // Converts the click into form coordinates; the branches below are tested in order
                // and only the first matching region acts.
                myFunctionModel.GetCursoXY(out XPos, out YPos, e, MsgLab);

                if (RectArray[0].IsInside(XPos, YPos))
                {
                    // Sending needs preview text; an empty box means nothing was loaded, because
                    // ShowFileContent clears it when no cell is selected.
                    if (richTextBoxEx1 == null)
                    {
                        MsgLab.Text = "No file selected!";
                        return;
                    }
                    if (richTextBoxEx1.Text == "")
                    {
                        MsgLab.Text = "No file selected!";
                        return;
                    }
                        
                    // Retries opening the port once per click, so a cable connected after Load can
                    // still be used without reopening the form.
                    if (!serialPortReady)
                    {
                        IniSerialPort();
                    }

                    if (serialPortReady)
                    {
                        // Sends the previewed text, not a fresh read of the file, so what is shown
                        // is what goes out.
                        SendActionFn(richTextBoxEx1.Text);
                    }
                }
                else if (RectArray[2].IsInside(XPos, YPos))
                {
                    if (dgv1.CurrentCell == null)
                    {
                        MsgLab.Text = "No file selected!";
                        return;
                    }

                    // CurrentCell.Value is not null-checked here, unlike in ShowFileContent.
                    fileName = dgv1.CurrentCell.Value.ToString();

                    if (fileName != "")
                    {
                        // Stores the current folder under the same key ShowTree reads, so the tree
                        // reopens here next time.
                        SavePath(TTSendFilePath);

                        ExportForm Expt = new ExportForm();
                        Expt.FContent = "SendAFileFromToolTransfer";
                        Expt.FName = fileName;
                        Expt.FromPath = this.treeView1.SelectedNode.Tag.ToString();
                        Expt.ShowDialog(this);
                        // The form closes only when the export dialog reports success; otherwise
                        // the user stays on this screen.
                        if (Expt.ExptdYes)
                        {
                            Close();//Rrturn to main form.
                        }

                        Expt.Dispose();
                    }

                }
                else if (RectArray[3].IsInside(XPos, YPos))
                {
                    ReturnFn();
                }
                else if (RectArray[11].IsInside(XPos, YPos))
                {
                    Up();
                }
                else if (RectArray[19].IsInside(XPos, YPos))
                {
                    Down();
                }
                else if (myRectArray1[0].IsInside(XPos, YPos))
                {
                    RightArrow();
                }
                else if (myRectArray1[1].IsInside(XPos, YPos))
                {
                    LeftArrow();
                }
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void SendFileFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int XPos = e.X;
                int YPos = e.Y;
                // Shows the hand cursor over the send, scroll and arrow regions; nothing here
                // resets it when the cursor leaves them.
                if (RectArray[0].IsInside(XPos, YPos)
                    || RectArray[11].IsInside(XPos, YPos)
                    || RectArray[19].IsInside(XPos, YPos)
                    || myRectArray1[0].IsInside(XPos, YPos)
                    || myRectArray1[1].IsInside(XPos, YPos))
                {
                    myFunctionModel.SetHandCursor(this);
                }
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void SendFileFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int XPos;
                int YPos;
                myFunctionModel.GetCursoXY(out XPos, out YPos, e, MsgLab);

                // Double-clicks that land on a button region are ignored so fast button clicks do
                // not minimize the window; a double-click anywhere else minimizes it.
                if (RectArray[0].IsInside(XPos, YPos) 
                    || RectArray[2].IsInside(XPos, YPos)
                    || RectArray[3].IsInside(XPos, YPos)
                    || RectArray[4].IsInside(XPos, YPos)
                    || RectArray[12].IsInside(XPos, YPos)
                    || RectArray[11].IsInside(XPos, YPos)
                    || RectArray[19].IsInside(XPos, YPos)
                    || myRectArray1[0].IsInside(XPos, YPos)
                    || myRectArray1[1].IsInside(XPos, YPos))
                {
                    return;
                }

                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }
        //////////////////////////////////////////////////////////////////////
        protected override void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clears any earlier message before the preview is reloaded.
                MsgLab.Text = string.Empty;
                
                UpdateSavePic();
                
                ShowFileContent();
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        protected override void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ShowFileContent();
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        protected override void dgv1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                ShowFileContent();
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void ShowFileContent()
        {
            // With no current cell or an empty value the preview is cleared and hidden, which also
            // disables sending through the empty-text check.
            if (dgv1.CurrentCell == null || dgv1.CurrentCell.Value == null)
            {
                richTextBoxEx1.Text = "";
                richTextBoxEx1.Visible = false;
                return;
            }
            if (dgv1.RowCount > 0)
            {

                fileName = dgv1.CurrentCell.Value.ToString();
                string content;
                // The full path is the selected tree node's Tag plus the grid's file name; the
                // file is read again on every call, including each grid paint, key press and cell
                // click.
                string pathTemp = treeView1.SelectedNode.Tag.ToString() + "\\" + fileName;
                content = myFunctionModel.GetFileContent(pathTemp);
                richTextBoxEx1.Text = content;
                richTextBoxEx1.Visible = true;
            }
        }

        /// <summary>
        /// Repainting the grid refreshes the preview, so the box follows the current cell even when
        /// it moves without a click.
        /// </summary>
        protected override void dgv1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ShowFileContent();
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void SendFileFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Releases the port whether or not it opened; an error is only shown in MsgLab and
                // does not cancel the close.
                myFunctionModel.CloseSerialport(serialPort1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns true if any line of the preview holds a match of O, any number of zeros, then 7
        /// (O7, O07, O007, also the start of O71) that the syntax helper does not treat as comment.
        /// Each pass takes the first match, rebuilds the whole line around it from the text before
        /// it back to the last newline and from the match through the next newline, then drops that
        /// line from the search text. For "(O007)\nO007\n" the first line is tested, then "O007\n";
        /// the loop ends once the text is empty or has no match.
        /// </summary>
        private bool ChkFileIs007()
        {
            string fileStrUpper = (richTextBoxEx1.Text).ToUpper();

            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(
                "O[0]*7",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
                    | System.Text.RegularExpressions.RegexOptions.Compiled);

            System.Text.RegularExpressions.Match m;

            for (m = r.Match(fileStrUpper); m.Success; m = r.Match(fileStrUpper))
            {
                string str = m.Value;
                int matchIndex = fileStrUpper.IndexOf(str);
                string beforePart = fileStrUpper.Substring(0, matchIndex);
                string aftPart = fileStrUpper.Substring(matchIndex);
                fileStrUpper = fileStrUpper.Substring(matchIndex);

                if (aftPart.Contains("\n"))
                {
                    int nlPos = aftPart.IndexOf("\n");
                    aftPart = aftPart.Substring(0, nlPos + 1);
                    fileStrUpper = fileStrUpper.Substring(nlPos + 1);
                }
                else
                {
                    // No newline after the match means this was the last line, so the search text
                    // is emptied to end the loop.
                    fileStrUpper = string.Empty;
                }

                if (beforePart.Contains("\n"))
                {
                    int nlPos = beforePart.LastIndexOf("\n");
                    beforePart = beforePart.Substring(nlPos + 1);
                }
                string s = beforePart + aftPart;
                if (s.Contains(str))
                {
                    // Only a match the helper does not report as commented counts; commented
                    // matches fall through to the next line.
                    if (!igs.IsInCmtLineForOnlyLetter(s, str))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void SendActionFn(string sendText)
        {
            // O7-style files are confirmed first; the form is hidden while the modal warning is up
            // and shown again in finally, even if the send throws.
            if (ChkFileIs007())
            {
                string str = "Are you sure you want to send O007 OFFSET file to machine?";
                WarnForm fm = new WarnForm(str,"","");
                this.Hide();
                fm.ShowDialog(this);

                try
                {
                    if (fm.dialogResult == DialogResult.Yes)
                    {
                        // Sends only on an explicit Yes; any other result leaves the port
                        // untouched.
                        myFunctionModel.SendSetup(sendText, serialPort1, MsgLab, this.progressBar1);
                    }
                }
                finally
                {
                    this.Show();
                    fm.Dispose();
                }
            }
            else
            {
                myFunctionModel.SendSetup(sendText, serialPort1, MsgLab, this.progressBar1);
            }
        }

        private void Up()
        {
            WinAPI.ScrollUp(this.richTextBoxEx1);
        }

        private void Down()
        {
            WinAPI.ScrollDown(this.richTextBoxEx1);
        }

        /// <summary>
        /// Hold flags for the up/down scroll regions, read by timer2_Tick; MouseDown sets at most
        /// one of them.
        /// </summary>
        private bool UpBtnMouseHdDn = false;
        private bool DnBtnMouseHdDn = false;

        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Resets the repeat period to 50 ms on every tick.
                timer2.Interval = 50;
                if (UpBtnMouseHdDn)
                {
                    Up();
                }

                if (DnBtnMouseHdDn)
                {
                    Down();
                }
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void SendFileFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int XPos = e.X;
                int YPos = e.Y;

                // The arrow regions use the base form's hold flags and timer1; the first two
                // statements clear the up/down holds so only one direction repeats.
                if (myRectArray1[0].IsInside(XPos, YPos))
                {
                    #region RGT Press And Hold
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    SetRgtBtnMouseHdDnTrue();
                    LeftBtnMouseHoldDn = false;
                    timer1.Enabled = true;
                    #endregion
                }
                else if (myRectArray1[1].IsInside(XPos, YPos))
                {
                    #region LFT Press And Hold
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    RightBtnMouseHoldDn = false;
                    SetLftBtnMouseHdDnTrue();
                    timer1.Enabled = true;
                    #endregion
                }
                else if (RectArray[11].IsInside(XPos, YPos))
                {
                    // The up/down regions use this form's own timer2 and flags instead of the base
                    // ones.
                    timer2.Enabled = true;
                    UpBtnMouseHdDn = true;
                    DnBtnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(XPos, YPos))
                {
                    timer2.Enabled = true;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = true;
                }
                else
                {
                    // A press outside any repeat region stops the scroll timer.
                    timer2.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void SendFileFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int XPos = e.X;
                int YPos = e.Y;
                // The scroll timer stops on any release, even outside the region; the matching
                // flag is cleared only when the release lands back on that region.
                timer2.Enabled = false;
                if (myRectArray1[0].IsInside(XPos, YPos))
                {
                    RightBtnMouseHoldDn = false;
                }
                else if (myRectArray1[1].IsInside(XPos, YPos))
                {
                    LeftBtnMouseHoldDn = false;
                }
                else if (RectArray[11].IsInside(XPos, YPos))
                {
                    UpBtnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(XPos, YPos))
                {
                    DnBtnMouseHdDn = false;
                }
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        #region "Designer"

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the serial port and timer2, which were created
            // with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Adds only this form's own controls and adjusts several base ones; the SetChildIndex
		/// calls move each listed control to the front in turn, so the last one moved, MsgLab, ends
		/// up on top.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.richTextBoxEx1 = new CaldeVo.Common.RichTextBoxEx();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.MachineNoLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // JobFolderLabel
            // 
            this.JobFolderLabel.BackColor = System.Drawing.Color.LightGray;
            this.JobFolderLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobFolderLabel.Location = new System.Drawing.Point(464, 87);
            this.JobFolderLabel.Size = new System.Drawing.Size(282, 36);
            this.JobFolderLabel.Text = "My Computer";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(442, 751);
            this.progressBar1.Value = 100;
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.BackColor = System.Drawing.Color.White;
            this.richTextBoxEx1.Location = new System.Drawing.Point(400, 348);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.ReadOnly = true;
            this.richTextBoxEx1.Size = new System.Drawing.Size(399, 402);
            this.richTextBoxEx1.TabIndex = 53;
            this.richTextBoxEx1.Text = "";
            // 
            // timer2
            // 
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // MachineNoLab
            // 
            this.MachineNoLab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.MachineNoLab.BackColor = System.Drawing.Color.White;
            this.MachineNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineNoLab.Location = new System.Drawing.Point(476, 19);
            this.MachineNoLab.Name = "MachineNoLab";
            this.MachineNoLab.Size = new System.Drawing.Size(74, 45);
            this.MachineNoLab.TabIndex = 141;
            this.MachineNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SendFileFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MachineNoLab);
            this.Controls.Add(this.richTextBoxEx1);
            this.Name = "SendFileFrm";
            this.Text = "SendFileFrm";
            this.Load += new System.EventHandler(this.SendFileFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SendFileFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.SendFileFrm_DoubleClick);
            this.Click += new System.EventHandler(this.SendFileFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SendFileFrm_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendFileFrm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SendFileFrm_MouseMove);
            this.Controls.SetChildIndex(this.JobFolderLabel, 0);
            this.Controls.SetChildIndex(this.richTextBoxEx1, 0);
            this.Controls.SetChildIndex(this.MachineNoLab, 0);
            this.Controls.SetChildIndex(this.treeView1, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
