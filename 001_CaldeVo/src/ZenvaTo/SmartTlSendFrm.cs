/*
 * Shows a generated G-code program next to the data of the tool its current T word points to, and
 * delivers the program to a CNC machine either over the serial port or through an export dialog.
 * Load picks the controller syntax, fills the read-only text box, runs the first T search and
 * builds a second copy of the program with rewritten T words. After that, clicks on fixed screen
 * rectangles drive clipboard copy, paging, the T search and sending. T numbers in the text are
 * treated as pocket numbers: GetTlNo maps each one through PnTnList to a tool number, which
 * indexes the shared TWformObject tool table. After a successful send or export, SaveSmtJob writes
 * the job 008 records, machine state, part height and pocket usage to the database and seeds the
 * shared job timer before the time-keeping form opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

using System.Text.RegularExpressions;
using System.Data.SqlClient;

using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.ToolStatus;

using OnOffButton;

namespace CaldeVo.ZenvaTo
{
    public partial class SmartTlSendFrm : my16BttnForm
    {
        #region  formClass variables
        private MyRectangle SendRect = new MyRectangle(912, 223, 102, 100);//right,center
        private MyRectangle TrackRect = new MyRectangle(815, 19, 94, 90);//right,top
        private MyRectangle FindTRect = new MyRectangle(912, 19, 94, 90);//right,top

        /// <summary>
        /// myInitial fills this as { SendRect, TrackRect, FindTRect }. Click treats index 0 as
        /// Send, 1 as the help call and 2 as Find T, so changing the order changes which area does
        /// what.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Pocket-to-tool pairs supplied by the caller. GetTlNo searches it by pn, and
        /// SaveCurrJbInfo writes it back as pocket usage when MachPktTlJbtlList is null.
        /// </summary>
        private List<PocketToolPair> PnTnList = new List<PocketToolPair>();
        private Machine machine = null;
        /// <summary>
        /// The program as passed in. It is the text shown in the box, the text sent over the port
        /// and the content the export dialog writes.
        /// </summary>
        private string gcode = "";
        private myExportFn mef = new myExportFn();

        /// <summary>
        /// MouseDown sets at most one of these two flags while a page area is pressed, and
        /// timer1_Tick keeps scrolling as long as a flag stays set.
        /// </summary>
        private bool PUpBtnMouseHdDn = false;
        private bool PDnBtnMouseHdDn = false;

        /// <summary>
        /// Chosen in Load from the controller name before any T search runs; FindTDown and the loop
        /// inside it call it on every candidate line.
        /// </summary>
        private IGcodeSyntax igs;
        /// <summary>
        /// May be null, in which case SaveCurrJbInfo resets every pocket of the machine and uses
        /// PnTnList instead.
        /// </summary>
        private List<PocketToolJobTool> MachPktTlJbtlList = new List<PocketToolJobTool>();//machine's pockets in use by job or stay
        /// <summary>
        /// Set to true only when IniSerialPort completes without an exception. While it is false,
        /// the Send area retries the port setup once per click.
        /// </summary>
        private bool serialPortReady = false;

        /// <summary>
        /// Stored in SmtPartHeight when the job is saved and passed on to the time-keeping form.
        /// </summary>
        private decimal partHeight = 0.0000M;
        /// <summary>
        /// Written as the machine's ActiveFolder column and as machine.JobFolder when the job is
        /// saved.
        /// </summary>
        private string smtJbName = "";
        /// <summary>
        /// When false, the copy area asks whether to copy the plain program or SAM_Gcodes.
        /// </summary>
        private bool IsBinTlAsmb = true;//true: Bin; false:CM

        /// <summary>
        /// Built once in Load by appending to this empty string. It stays empty if the program
        /// holds no T word or if Load fails before reaching GenSAMformatCodes.
        /// </summary>
        private string SAM_Gcodes = "";
        #endregion

        #region form constructor
        /// <summary>
        /// Only stores the arguments. All other setup happens in the Load handler, so none of these
        /// values are used before the form loads.
        /// </summary>
        public SmartTlSendFrm(string gcode,  List<PocketToolJobTool> MachPktTlJbtlList, List<PocketToolPair> PnTnList,
                    Machine machine, decimal partHeight, string smtJbName, bool IsBinTlAsmb)
        {
            InitializeComponent();

            this.gcode=gcode;
            this.MachPktTlJbtlList = MachPktTlJbtlList;
            this.PnTnList = PnTnList;
            this.machine = machine;
            this.partHeight = partHeight;
            this.smtJbName = smtJbName;
            this.IsBinTlAsmb = IsBinTlAsmb;
        }
        #endregion 

        private void myInitial() //initial variables
        {
            // The array is passed by ref, so the form uses whatever rectangles Co_ordinateInitial
            // leaves in it.
            myRectArray = new MyRectangle[] { SendRect, TrackRect, FindTRect };

            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void SetBkgImage()
        {
            try
            {
                // A failure to load the image only puts the message in MsgLab; the form stays
                // usable without a background.
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-BINsnd.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Linear search for the pair whose pn equals the argument, returning that pair's tn, or 0
        /// when no pair matches. Example: with pairs (3,12) and (5,7), pn 5 returns 7.
        /// </summary>
        private int GetTlNo(int pn)
        {
            int rtn = 0;
            int i = 0;

            // The do-while reads index 0 before it checks Count, so the method expects at least
            // one pair; Load only calls the search when PnTnList.Count > 0.
            do
            {
                if (PnTnList[i].pn == pn)
                {
                    rtn = PnTnList[i].tn;
                    break;
                }

                i++;
            }
            while (i < PnTnList.Count);

            return rtn;
        }

        private void SmartTlSendFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Built class-based CoordinateArray[,]
                myInitial();

                string controller = machine.Controller;

                MachNolabel.Text = myStaticVar.MachTlTypeChosen + machine.MachNo;
                // Only the exact string "Fadal 88" selects the Fadal syntax. Any other controller
                // name, including one that differs only in case or spacing, gets the Haas/Fanuc
                // rules.
                if (controller.Equals("Fadal 88"))
                {
                    igs = new Fadal88CodeSyntax();
                }
                else
                {
                    igs = new HaasFanucCodeSyntax();
                }
                richTextBox1.Text = gcode;
                // With pairs present, the first T search starts from caret position 0 and fills
                // the tool panel. Without pairs, the panel keeps its designer defaults.
                if (PnTnList.Count > 0) FindTDown();

                // Clears the selection left by that search and puts the caret back at the start,
                // so the next Find T click searches again from the top.
                richTextBox1.SelectionStart = 0;
                richTextBox1.SelectionLength = 0;

                // With data transfer on, the port is configured here so a later Send can go
                // straight out. A failure only leaves serialPortReady false, and the Send area
                // retries.
                if (machine.DataTransOn)
                {
                    IniSerialPort();
                    // ExportBttn shows the opposite of DataTransOn: off while transfer is on, and
                    // on while it is off.
                    ExportBttn.On = false;
                }
                else
                {
                    ExportBttn.On = true;
                }

                //SAM format of gcode preparation
                GenSAMformatCodes(ref SAM_Gcodes, gcode);
            }
            catch (Exception ex)
            {
                // If any step throws, the steps after it are skipped, so SAM_Gcodes can stay
                // empty. The finally block still sets the background.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // BackgroundImage
                SetBkgImage();
            }
        }

        private void IniSerialPort()
        {
            try
            {
                // Every port setting comes from the Machine object. An exception is traced,
                // reported in MsgLab and turned into serialPortReady = false instead of
                // propagating.
                myFunctionModel.IniSerialPortV(serialPort1, machine.PortName, machine.BaudRate,
                    machine.myParity, machine.DataBits, machine.myStopBits, machine.myHandshake, machine.myEncoding);

                serialPortReady = true;
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                serialPortReady = false;
                MsgLab.Text = "Failed to open Machine \"COM\" port!";
            }
        }

        private void ShowTlStatus(Tool tool)
        {
            // Assembled tools (TlHdAsmby 3 or 2) report status by their assigned ID together with
            // the whole Tool. Any other value uses the alias and tool number.
            if (tool.TlHdAsmby == 3 || tool.TlHdAsmby == 2)
            {
                TWPanelFn.UpdateAsmblyTlStatusPic(tool.UseStatus, TlStatusLabel, tool.AsgndTlID, tool);
            }
            else
            {
                TWPanelFn.UpdateToolStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, tool.ToolNum);
            }
        }

        /// <summary>
        /// Fills every tool-dependent control from one Tool and runs after each successful T
        /// search. Assembly codes 3 and 2 select different stack pictures, wall numbers, name
        /// sources and feed tables. Any other code is handled as a plain tool.
        /// </summary>
        private void UpdateFormValue(Tool tool)
        {
            if (tool.TlHdAsmby == 3)
            {
                AsgmdTlstkpic.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\BNST-Stk.jpg");
                AsgmdTlstkpic.Visible = true;
            }
            else if (tool.TlHdAsmby == 2)
            {
                AsgmdTlstkpic.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\comstk.jpg");
                AsgmdTlstkpic.Visible = true;
            }
            else
            {
                AsgmdTlstkpic.Visible = false;
            }

            // Tool Status
            ShowTlStatus(tool);

            //update material
            Material.Text = myStaticVar.SelMaterialStr;
  
            // Tool Holder picture
            string hdpicPath = tool.HdPicture;
            
            // Tool Holder Number & tool wall Num
            if (tool.TlHdAsmby == 3 || tool.TlHdAsmby == 2)
            {
                TlWallNum.Text = tool.AsgndTlID;
                HdNoLab.Text = tool.ToolNum.ToString();

                // For assemblies, the holder name is read from TlHolder in the TWMDB connection,
                // keyed by ToolID.
                object hdname = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder", "Name", "TlHdID", tool.ToolID), myStaticVar.ConnStrTWMDB);
                HdNameLab.Text = myConvertor.ToString(hdname);
            }
            else
            {
                TlWallNum.Text = tool.ToolNum.ToString();
                HdNoLab.Text = tool.ToolNum.ToString();

                // Plain tools take the name from ToolPic in the SPDB connection, keyed by HdPicID
                // instead.
                object hdName = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ToolPic", "ToolName", "ID", tool.HdPicID), myStaticVar.ConnStrSPDB);
                HdNameLab.Text = myConvertor.ToString(hdName);
            }

            myGetImage.GetTlBackgroundImage(AsmbHdpicBttn, myFunctionModel.GetTlImgPath(hdpicPath), MsgLab);

            // dia
            myFunctionModel.SetDecimalFormat(TlDiaBttn, tool.Dia);

            // length
            myFunctionModel.SetDecimalFormat(TlLenBttn, tool.Length);

            // user
            ToolUserLabel.Text = tool.Username;

            // feed & speed
            ShowFdSpdFn(Feed, Speed, tool);

            // Tool picture
            GetToolPic(tool);

            // min length & EMAX work length
            decimal minLength = tool.MinLength;
            myFunctionModel.SetDecimalFormat(MinLenLab, minLength);

            // EmaxHandler works from the same Tool, and only its GetEmax result is shown.
            EmaxHandler emax = new EmaxHandler(tool);
            myFunctionModel.SetDecimalFormat(EmaxWkLenLabel, emax.GetEmax());

        }

        private void GetToolPic(Tool tool)
        {
            // Tool picture
            string pathFile = myFunctionModel.GetTlImgPath(tool.Picture);
            myGetImage.GetTlBackgroundImage(ToolTypePic, pathFile, MsgLab);
        }

        /// <summary>
        /// Show feed and speed on their labels
        /// </summary>
        /// <param name="feedLab">Tool Feed Label</param>
        /// <param name="speedLab">Tool Speed Label</param>
        /// <param name="tool"></param>
        private void ShowFdSpdFn(Label feedLab, Label speedLab, Tool tool)
        {
            // The source table follows the assembly code. Code 3 reads BinTlMachingData and code 2
            // reads CMTlMachingData, both keyed by AsgndTlID; everything else reads MachingData
            // keyed by MasterTlID.
            decimal feed;
            int rpm;

            if (tool.TlHdAsmby == 3)
            {
                SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.AsgndTlID, out feed, out rpm);
            }
            else if (tool.TlHdAsmby == 2)
            {
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.AsgndTlID, out feed, out rpm);
            }
            else
            {
                SQLFunctions.ReadSpeedFeedFromDB("MachingData", tool.MasterTlID, out feed, out rpm);
            }

            // Feed goes through the shared decimal formatting, while rpm is shown as a plain
            // integer.
            myFunctionModel.SetDecimalFormat(feedLab, feed);           
            speedLab.Text = rpm.ToString();
        }

        /// <summary>
        /// Dispatches a click by cursor position. The base form's RectArray areas are tested before
        /// this form's rectangles, so where they overlap the base action wins. Any exception ends
        /// up in MsgLab.
        /// </summary>
        private void SmartTlSendFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // RectArray[1] is the copy area. Copies to the clipboard through the message line
                // match the text in the box, which the shown code only sets from gcode.
                if (RectArray[1].IsInside(cursorX, cursorY))//copy to clipboard
                {
                    string pmg = "The G-code file has been copied to clipboard, you can paste it by pressing 'Ctrl' and 'V' buttons on keyboard!";
                    if (IsBinTlAsmb)
                    {
                        Clipboard.SetText(richTextBox1.Text);
                        MsgLab.Text = pmg;
                    }
                    else
                    {
                        // Three-button prompt: No copies the program as shown, Yes copies the SAM
                        // version, and any other result copies nothing.
                        DialogResult result = my3BttnStkFrm.Show(".\\TW-Pictures\\ZenvaTo\\SmTpaste-Stk.jpg");
                        if (result == DialogResult.No)
                        {
                            Clipboard.SetText(richTextBox1.Text);
                            MsgLab.Text = pmg;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            Clipboard.SetText(SAM_Gcodes);
                            MsgLab.Text = pmg;
                        }

                    }
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))  /******* Back *********/
                {
                    ReturnFn();
                }
                else if (RectArray[11].IsInside(cursorX, cursorY)) /******** Page Up *********/
                {
                    PageUp();
                }
                else if (RectArray[19].IsInside(cursorX, cursorY)) /******** Page Down *********/
                {
                    PageDown();
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))  /******** Send *********/
                {
                    // If the machine is marked as running, the user must first turn it off in a
                    // modal dialog. Should RunOn still be true afterwards, the send is abandoned.
                    if (machine.RunOn)
                    {
                        /********** Switch off Motion ************/
                        TurnOffMachFrm turnOff = new TurnOffMachFrm(machine);
                        turnOff.ShowDialog(this);
                        turnOff.Dispose();

                        if (machine.RunOn) return;
                    }

                    if (machine.DataTransOn)//On
                    {
                        // With transfer on, a not-ready port gets one setup retry. If that still
                        // fails, nothing is sent and MsgLab keeps IniSerialPort's port error.
                        if (!serialPortReady) IniSerialPort();
                        if (serialPortReady)
                            SendClick();
                    }
                    else
                    {
                        // The export path does not need the serial port.
                        SendClick();
                    }
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))  /******** Help *********/
                {
                    myFunctionModel.Help("NextVersion", this);
                }
                else if (myRectArray[2].IsInside(cursorX, cursorY))  /******** Find T *********/
                {
                    // Each click continues from the current caret position; after the last T word
                    // the search wraps to the top.
                    FindTDown();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }        

        /// <summary>
        /// Finds the next T word at or after the caret, selects it in the box and loads that tool
        /// into the panel. It first checks the caret's own line, then walks later lines. A T word
        /// that igs strips as comment content is skipped. When nothing is left, the caret goes back
        /// to 0 and "No more!" appears, so the next call starts over.
        /// </summary>
        private void FindTDown()
        {
            // Focus comes first so the selection made later by Find is visible.
            richTextBox1.Focus();
            int part_tool = -1;

            Regex regex = new Regex(@"T[0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match match;

            int selPostion = richTextBox1.SelectionStart;

            // Splits the text at the caret; the lines below trim both halves to the caret's line.
            // Example: for "A\nB T3\nC" with the caret at 3, allLeftText ends as "B", lineSelected
            // as " T3\n" and remainderText as "C".
            string allLeftText = richTextBox1.Text.Substring(0, selPostion);
            string lineSelected = richTextBox1.Text.Substring(selPostion);

            string remainderText = richTextBox1.Text.Substring(selPostion);

            int pos;
            if (allLeftText.Contains("\n"))
            {
                pos = allLeftText.LastIndexOf("\n");
                allLeftText = allLeftText.Substring(pos + 1);
            }

            if (lineSelected.Contains("\n"))
            {
                pos = lineSelected.IndexOf("\n");
                lineSelected = lineSelected.Substring(0, pos + 1);
                remainderText = remainderText.Substring(pos + 1);
            }

            string line = allLeftText + lineSelected;

            igs.RemoveCmtContentForLine(ref line);

            // Only the first T match on the comment-free line is considered.
            match = regex.Match(line);

            if (match.Success)
            {
                string Tstr = match.Value;
                int foundPos = line.IndexOf(Tstr);
                // The T must start at or after the caret within the line. A selection exactly as
                // long as the T means it is the one already shown, so it is passed over. Example:
                // with "T3" selected at the caret, SelectionLength 2 equals Tstr.Length and the
                // search moves on.
                if ((allLeftText.Length <= foundPos) && (richTextBox1.SelectionLength != Tstr.Length))
                {
                    part_tool = ShowTnMastercode(richTextBox1, line, richTextBox1.SelectionStart);
                    // The T number is used as a pocket number. GetTlNo turns it into a tool
                    // number, and the tool table is indexed from that number minus 1.
                    UpdateFormValue(TWformObject.Instance.tool[GetTlNo(part_tool) - 1]);

                    return;//return when foundPos <  = richTextBox1.SelectionStart + lineSelected.Length
                }
            }

            //resume search process
            richTextBox1.SelectionStart = selPostion + lineSelected.Length;
            // remainderText now begins at the line after the caret's line.
            match = regex.Match(remainderText);
            while (match.Success)
            {
                string Tstr = match.Value;
                int foundPos = remainderText.IndexOf(Tstr);
                richTextBox1.SelectionStart = richTextBox1.SelectionStart + foundPos;

                // preline and nextline split the text at the T; the lines below trim them to the
                // start and end of the T's line.
                string preline = remainderText.Substring(0, foundPos);
                string nextline = remainderText.Substring(foundPos);

                // remainderText is cut past this T and, when a newline follows, past the rest of
                // its line, so a second T on that same line is not visited.
                remainderText = remainderText.Substring(foundPos + Tstr.Length);

                if (remainderText.Contains("\n"))//remove the string next
                {
                    pos = remainderText.IndexOf("\n");
                    remainderText = remainderText.Substring(pos + 1);
                }

                if (preline.Contains("\n"))//remove the string pre
                {
                    pos = preline.LastIndexOf("\n");
                    preline = preline.Substring(pos + 1);
                }

                if (nextline.Contains("\n"))
                {
                    pos = nextline.IndexOf("\n");
                    nextline = nextline.Substring(0, pos + 1);
                }

                line = preline + nextline;
                igs.RemoveCmtContentForLine(ref line);

                // If comment stripping removed Tstr, the T was inside a comment and the loop goes
                // on to the next match.
                if (line.Contains(Tstr))
                {
                    part_tool = ShowTnMastercode(richTextBox1, line, richTextBox1.SelectionStart);
                    UpdateFormValue(TWformObject.Instance.tool[GetTlNo(part_tool) - 1]);

                    return;//return when Ts found
                }

                richTextBox1.SelectionStart = richTextBox1.SelectionStart + Tstr.Length;
                match = regex.Match(remainderText);
            }

            //clear old selection length
            richTextBox1.SelectionStart = 0;
            richTextBox1.SelectionLength = 0;

            // Reached when the loop runs out of matches; the caret reset above makes the next
            // search start from the first line.
            MsgLab.Text = "No more!";
        }

        /// <summary>
        /// Selects the T word for the number found in the line and returns that number. Example: if
        /// GetNumber yields 5 for a line holding T05, the pattern T0*5(?![0-9]) matches "T05" but
        /// not "T051", and "T05" is what gets selected.
        /// </summary>
        private int ShowTnMastercode(RichTextBox rtb, string line, int start)
        {
            line = line.ToUpper();

            string strT = "T";
            int foundT_master = myFunctionModel.GetNumber(line, strT);
            Match tMatch = Regex.Match(line, strT + "0*" + foundT_master.ToString() + "(?![0-9])");
            // If the zero-padded pattern does not match, the search text falls back to "T"
            // followed by the bare number.
            string str = tMatch.Success ? tMatch.Value : strT + foundT_master.ToString();

            // Find searches forward from start and selects the first hit; RichTextBoxFinds.None
            // matches regardless of case.
            rtb.Find(str, start, RichTextBoxFinds.None);
            // scroll to find
            rtb.ScrollToCaret();

            return foundT_master;
        }

        private void PageUp()
        {
            WinAPI.ScrollPageUp(richTextBox1);
        }

        private void PageDown()
        {
            WinAPI.ScrollPageDown(richTextBox1);
        }

        /// <summary>
        /// Must list the same areas that Click handles. It drives the hand cursor and stops
        /// double-clicks on those areas from minimizing the form.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (   RectArray[1].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY)           
                || RectArray[11].IsInside(cursorX, cursorY) || RectArray[19].IsInside(cursorX, cursorY)
                || myRectArray[0].IsInside(cursorX, cursorY) 
                || myRectArray[1].IsInside(cursorX, cursorY) || myRectArray[2].IsInside(cursorX, cursorY))
                return true;
            return false;
        }

        private void SmartTlSendFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // active area ... pointing finger
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    // others ... arrow
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SmartTlSendFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Clicks on active areas are already handled by Click, so a double-click there
                // must not also minimize the form.
                if (IsActiveRect(cursorX, cursorY)) return;

                // Minimized the form ... double click
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs only while MouseDown has enabled the timer and repeats the page scroll every 50 ms
        /// for the held area. The Click event also pages once, so the timer adds pages only while
        /// the button stays held.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (PUpBtnMouseHdDn)
                {
                    PageUp();
                }

                if (PDnBtnMouseHdDn)
                {
                    PageDown();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SmartTlSendFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                // Disabled first, so a press outside the page areas stops any repeat still
                // running.
                timer1.Enabled = false;
                if (RectArray[11].IsInside(x, y))//page up
                {
                    timer1.Enabled = true;
                    PUpBtnMouseHdDn = true;
                    PDnBtnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(x, y))//page down
                {
                    timer1.Enabled = true;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SmartTlSendFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                // Any release stops the timer. A flag is cleared only when the release happens
                // over its own area, but with the timer off a flag left set does nothing until the
                // next press on a page area sets both flags again.
                timer1.Enabled = false;

                if (RectArray[11].IsInside(x, y))//page up
                {
                    PUpBtnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(x, y))//page down
                {
                    PDnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Export flow & buttoun function
        /// </summary>
        private void ExportBttn_Click(object sender, EventArgs e)
        {
            // The button is toggled first, so ExpOnOffFn receives it already in its new state.
            try
            {
                // turn on/off OnOffButton
                myFunctionModel.OnOffBttnClickFn(ExportBttn);

                // control the flow of data transferring
                mef.ExpOnOffFn(machine.MachNo, ExportBttn, MsgLab);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private bool Send(string sendText)
        {
            // Returns SendSetup's result unchanged; progressBar1 and MsgLab are passed to it along
            // with the port.
            if (myFunctionModel.SendSetup(sendText, serialPort1, MsgLab, progressBar1))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// With transfer on, the program goes out over the port, and only a successful send saves
        /// the job. With transfer off, the form hides behind the export dialog, and only a
        /// confirmed export saves the job. Both saved paths end in the time-keeping form or the
        /// machine switch-on call.
        /// </summary>
        private void SendClick()
        {
            // send
            if (machine.DataTransOn)
            {
                if (Send(gcode))
                {                    
                    // save & update job info,
                    SaveSmtJob();

                    // prepare time kepper setup
                    if (YesNoSmalFrm.Show("TransOK") == DialogResult.Yes)//What to do after transferring is done
                    {
                        GoTimeKeepForm();
                    }
                    else//no=> turn on machine in DNC mode 
                    {
                        // A new button that is not on the form is passed here instead of
                        // ExportBttn.
                        OnOffButton.OnOffButton onBttn = new OnOffButton.OnOffButton();
                        myFunctionModel.TurnOnOffMachine(onBttn, machine.MachNo, MsgLab);
                    }
                }
                else
                    MsgLab.Text = "Failed to send file!";
                return;
            }

            // off
            this.Hide();
            // Every path below either shows this form again or hands over to GoTimeKeepForm, which
            // shows it again unless the time-keeping form asks to exit or close.
            ExportForm ef = new ExportForm();
            ef.FContent = gcode;
            // The file name uses the same job number 008 as the MachCurrentJob and Machine
            // records, so these must change together.
            ef.FName = "O008.txt";
            ef.ShowDialog(this);
            if (ef.ExptdYes)
            {
                ef.Dispose();
                try
                {
                    // save job to db
                    SaveSmtJob();
                    
                    GoTimeKeepForm();
                }
                catch
                {
                    // The form is made visible again before the exception reaches Click's handler,
                    // which shows the exception message in MsgLab.
                    this.Show();
                    throw;
                }
            }
            else
            {
                ef.Dispose();
                this.Show();
            }
        }

        /// <summary>
        /// Writes the job records in an order the later steps depend on. The 008 row is inserted if
        /// needed, then the operator and part height are written, then the Machine row. After that
        /// the job timer reads JobTime from the 008 row, and pocket usage is written last.
        /// </summary>
        private void SaveSmtJob()
        {
            DateTime dtNow = DateTime.Now;

            StringBuilder sb = new StringBuilder();
            sb.Append(" [MachineID] = '").Append(machine.CNCID);
            sb.Append(@"' AND [JobFile] ='008'");
            string cmd = SQLFunctions.CmdSelect("MachCurrentJob", "JobFile", sb.ToString());
            // Inserts only when this machine has no 008 row, so repeated sends keep the JobTime
            // already stored.
            if (SQLFunctions.GetTotalRows(cmd) <= 0)//no record  // insert job-time record
            {
                // This must run before SetMachJobTimerVal, which reads JobTime from the row
                // created here.
                InsertCurentJob(dtNow);
            }

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachCurrentJob", "Operator", TWformObject.Instance.user.Name, "MachineID", machine.CNCID));
            // Update-or-insert: when the update does not report exactly one row, a new row with
            // the part height as text is inserted.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("SmtPartHeight", "partHeight", partHeight, "CNCID", machine.CNCID)) != 1)
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "SmtPartHeight", "CNCID", "partHeight", machine.CNCID, partHeight.ToString());
            }

            UpdateMachineJobInfo();

            // set timer value for job
            SetMachJobTimerVal(dtNow);

            // update tool used by job
            SaveCurrJbInfo();
        }

        private void SetMachJobTimerVal(DateTime dt)
        {
            // These in-memory fields mirror the columns UpdateMachineJobInfo writes. RunOn = true
            // makes the next Send ask for the machine to be turned off first.
            machine.JobFolder = smtJbName;
            machine.Material = myStaticVar.SelMaterialStr;
            machine.JobNo = "008";
            machine.Qty = 0;
            machine.RunOn = true;

            // set job time to MDI timer
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [JobTime] FROM [dbo].[");
            sb.Append("MachCurrentJob");
            sb.Append(@"] WHERE [MachineID]= '").Append(machine.CNCID);
            sb.Append(@"' AND [JobFile] ='008'");
            // jobTimer is indexed by group and MachNo - 1, so MachNo is 1-based. A freshly
            // inserted row holds JobTime '0', so timeOri starts at 0; an existing row supplies its
            // stored time.
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machine.MachNo - 1].timeOri = myConvertor.ToInt32(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machine.MachNo - 1].timeAddedSecond = 0;
            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machine.MachNo - 1].startTime = dt;
        }

        private int UpdateMachineJobInfo()
        {
            // The program is fixed to 008 and Qty to '0'. RunOn is appended as a bool and becomes
            // 'True'. Folder, material and CNCID go in as parameters, with null replaced by an
            // empty string. The caller ignores the returned row count.
            int Nos = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("UPDATE [dbo].[");
                sb.Append("Machine");
                sb.Append("] SET [JobProgram]='");
                sb.Append("008");
                sb.Append(@"', [ActiveFolder]=@ActiveFolder");
                sb.Append(@", [RunOn]='").Append(true);
                sb.Append(@"',[Material] =@Material");
                sb.Append(@",[Qty] ='").Append("0");
                sb.Append(@"' WHERE [CNCID]= @CNCID");

                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.AddWithValue("@ActiveFolder", smtJbName ?? "");
                cmd.Parameters.AddWithValue("@Material", (object)myStaticVar.SelMaterialStr ?? "");
                cmd.Parameters.AddWithValue("@CNCID", (object)machine.CNCID ?? "");
                conn.Open();
                Nos = cmd.ExecuteNonQuery();
                conn.Close();
            }

            return Nos;
        }

        /// <summary>
        /// insert new job info to job table
        /// </summary>
        private bool InsertCurentJob(DateTime dt)
        {
            // Returns true only when exactly one row was inserted. SaveSmtJob ignores the result,
            // so only an exception from the insert stops the save.
            int effNos = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                CmdTxtInsertCurJb(dt, cmd);
                conn.Open();
                effNos = cmd.ExecuteNonQuery();
                conn.Close();
            }
            if (effNos == 1) return true;
            else return false;
        }

        private void CmdTxtInsertCurJb(DateTime dt, SqlCommand cmd)
        {
            // JobTime and BackupJbTime start as '0' for a new job row.
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append("MachCurrentJob");
            sb.Append("]([MachineID],[JobFile],[JobTime],[StartTime],[Operator],[BackupJbTime],[JbRunTime]) ");
            sb.Append("VALUES(@MachineID");
            sb.Append(@",'008','0',@StartTime");
            sb.Append(@",@Operator");
            sb.Append(@",'0',@JbRunTime");
            sb.Append(")");
            cmd.CommandText = sb.ToString();
            cmd.Parameters.AddWithValue("@MachineID", (object)machine.CNCID ?? "");
            // StartTime stores only the date, and JbRunTime stores the full date and time; both
            // are passed as DateTime values.
            cmd.Parameters.AddWithValue("@StartTime", dt.Date);
            cmd.Parameters.AddWithValue("@Operator", (object)TWformObject.Instance.user.Name ?? "");
            cmd.Parameters.AddWithValue("@JbRunTime", dt);
        }

        /// <summary>
        /// set a command about the tool on the dialed pocket used by the job
        /// </summary>
        /// <param name="Pn">Pocket Number</param>
        /// <returns>string command</returns>
        private string SetCurrJbText(int Pn, bool CurrJbUse, int OriJbTn)
        {
            // Builds the UPDATE for one pocket, with values appended as text. Example: Pn 4, true,
            // 12 give SET [CurrJobUse] = 'True',[OriJobTn] = '12' ... AND [PocketNum] = '4'.
            StringBuilder currJbText = new StringBuilder();
            currJbText.Append(@"UPDATE [dbo].[");
            currJbText.Append("MachinePocket");
            currJbText.Append(@"] SET [CurrJobUse] = '").Append(CurrJbUse);
            currJbText.Append(@"',[OriJobTn] = '").Append(OriJbTn);
            currJbText.Append(@"' WHERE [CNCID] = '").Append(machine.CNCID);
            currJbText.Append(@"' AND [PocketNum] = '").Append(Pn);
            currJbText.Append(@"'");

            return currJbText.ToString();
        }

        private void CleanUpAllJbTlUseInfo()
        {
            // Resets CurrJobUse to 'False' and OriJobTn to '0' for every pocket of this machine.
            StringBuilder currJbText = new StringBuilder();
            currJbText.Append(@"UPDATE [dbo].[");
            currJbText.Append("MachinePocket");
            currJbText.Append(@"] SET [CurrJobUse] = '").Append(false);
            currJbText.Append(@"',[OriJobTn] = '").Append("0");
            currJbText.Append(@"' WHERE [CNCID] = '").Append(machine.CNCID);
            currJbText.Append(@"'");

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, currJbText.ToString());
        }

        private void SaveCurrJbInfo()
        {
            // Null list: every pocket is reset first, and then each PnTnList pocket is marked as
            // used with its tool number.
            if (MachPktTlJbtlList == null)
            {
                // error reading db, clean all 
                CleanUpAllJbTlUseInfo();

                if (PnTnList.Count > 0)
                {
                    StringBuilder strbld = new StringBuilder();
                    for (int i = 0; i < PnTnList.Count; i++)
                    {
                        int pn = PnTnList[i].pn;
                        int tn = PnTnList[i].tn;

                        string str = SetCurrJbText(pn, true, tn);

                        // Each UPDATE is placed on its own line, and the whole batch goes to the
                        // database in one UpdateTables call.
                        strbld.AppendLine(str);
                    }

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strbld.ToString());
                }
            }
            else
            {
                // Non-null list: each entry's own flag and tool number are written with no reset
                // first, so pockets not in the list keep their stored values. An empty list writes
                // nothing.
                if (MachPktTlJbtlList.Count > 0)
                {
                    StringBuilder strbld = new StringBuilder();
                    for (int i = 0; i < MachPktTlJbtlList.Count; i++)
                    {
                        bool use = MachPktTlJbtlList[i].JbTlUse;
                        int tn = MachPktTlJbtlList[i].Tn;
                        int pn = MachPktTlJbtlList[i].Pn;

                        string str = SetCurrJbText(pn, use, tn);

                        strbld.AppendLine(str);
                    }

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strbld.ToString());
                }
            }
        }

        private void GoTimeKeepForm()
        {
            // partHeight and false are passed to the time-keeping form. After it closes, Exit
            // leads to ExitFn and myClose to CloseFn. Otherwise this form is shown again, which
            // the export path needs after hiding itself.
            SmtTimeKeepFrm tkf = new SmtTimeKeepFrm(machine, partHeight, false);
            tkf.ShowDialog(this);
            if (tkf.Exit)
                ExitFn();
            else if (tkf.myClose)
                CloseFn();
            else
                this.Show();
            tkf.Dispose();
        }

        /// <summary>
        /// Cleanup before close this form
        /// </summary>
        private void SmartTlSendFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // close serial port
            myFunctionModel.CloseSerialport(serialPort1);
        }

        /// <summary>
        /// Appends codes to newContent with the T word of each line rewritten, recursing once per
        /// later line that holds a T. Example: "N1\nT1 M6 (T1)\nG0\n", where pocket 1 maps to a
        /// tool with code 3 and MasterTn 7, appends "N1\nTW7 M6 (T1)\nG0\n".
        /// </summary>
        private void GenSAMformatCodes(ref string newContent, string codes)
        {
            Regex regex = new Regex(@"T[0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match match = regex.Match(codes);
            if (match.Success)
            {
                string Tstr = match.Value;

                // The text is split at the T; the lines below separate the whole earlier lines
                // from the part of the T's line before the T.
                string nextline = codes.Substring(0, match.Index);
                string pstline = codes.Substring(match.Index);

                string line_T = nextline;
                int pos;
                if (nextline.Contains("\n"))
                {
                    pos = nextline.LastIndexOf("\n");
                    line_T = nextline.Substring(pos + 1);
                    nextline = nextline.Substring(0, pos + 1);
                }

                string line_pst = pstline;
                if (pstline.Contains("\n"))
                {
                    pos = pstline.IndexOf("\n");
                    line_pst = pstline.Substring(0, pos + 1);
                    pstline = pstline.Substring(pos + 1);
                }

                string line = line_T + line_pst;

                // Text from the first "(" onward is left unchanged, so T words in a trailing
                // comment keep their original form.
                if (line.Contains("("))
                {
                    pos = line.IndexOf("(");
                    string part1 = line.Substring(0, pos);
                    string part2 = line.Substring(pos);

                    ReplaceTwithTWorTC(ref part1, Tstr);

                    line = part1 + part2;
                }
                else
                {
                    ReplaceTwithTWorTC(ref line, Tstr);
                }

                newContent = newContent + nextline + line;

                // The recursion continues only while the rest still holds a T; otherwise the rest
                // is appended unchanged. If codes has no T at all, nothing is appended.
                match = regex.Match(pstline);
                if (match.Success)
                {
                    GenSAMformatCodes(ref newContent, pstline);
                }
                else
                {
                    newContent = newContent + pstline;
                }
            }
        }

        /// <summary>
        /// Every copy of Tstr on the line is changed, but longer words that start with it are kept.
        /// For example, with Tstr "T1", "T12" stays as it is.
        /// </summary>
        private void ReplaceTwithTWorTC(ref string line, string Tstr)
        {
            // The digits after T are treated as a pocket number and mapped through GetTlNo to a
            // tool. Code 2 gives "TC" plus AsgndTn; every other code gives "TW" plus MasterTn.
            // Example: for Tstr "T5", if pocket 5 maps to a code 2 tool with AsgndTn 3, "T5 M6"
            // becomes "TC3 M6".
            if (line.Contains(Tstr))
            {
                string prefix = "";
                Tool tool = TWformObject.Instance.tool[GetTlNo(myConvertor.ToInt16(Tstr.Substring(1))) - 1];//globalvariable
                int tlHdAsmby = tool.TlHdAsmby;
                if (tlHdAsmby == 3)
                {
                    prefix = "TW" + tool.MasterTn;
                }
                else if (tlHdAsmby == 2)
                {
                    prefix = "TC" + tool.AsgndTn;
                }
                else
                {
                    prefix="TW"+tool.MasterTn;
                }

                line = Regex.Replace(line, Regex.Escape(Tstr) + "(?![0-9])", prefix);
            }
        }

    }//class
}//namespace
