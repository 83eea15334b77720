/*
 * Shows a master program, read-only on the left, beside the job G-code on the right, and lets a
 * touch-screen user change numeric values through painted buttons and a pop-up keyboard. Load
 * picks the machine and a syntax helper, then hides both boxes while backgroundWorker2 marks the
 * differences between them. Its completion shows the boxes and copies their text into the static
 * MasterCode and UploadedGCodes. Each edit re-marks its line, and NSavepic shows whether the job
 * box still equals UploadedGCodes. Save can copy changed values back into the master
 * (backgroundWorker3); Send writes the master file, then sends the job over the serial port or
 * exports it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.ToolStatus;
using System.Threading;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Hit-test arrays KeyBoardRect and RectArray, the message label MsgLab and the caret helpers
    /// on KeyBoardEditBase are used here from the base class. Every click is routed by testing the
    /// cursor against these rectangles rather than through separate controls.
    /// </summary>
    public class GcodeEditorFrm : KeyBoardEditBase
    {
        /// <summary>
        /// Used only by ExportBttn_Click to switch exporting on or off for this machine.
        /// </summary>
        private myExportFn mef = new myExportFn();
        /// <summary>
        /// When it is not empty, the return button passes this value to ReturnFn. When it is empty,
        /// the parameterless ReturnFn is called instead. It is static, so the value set by one
        /// caller stays for every later instance of the form.
        /// </summary>
        public static string CallClassType = string.Empty;

        #region  Supporting ROUTINE -----------------------
        /// <summary>
        /// Fills both boxes from the static MasterCode and UploadedGCodes as they stand when the
        /// form is built. Callers must set those statics first, or use the other constructor.
        /// </summary>
        public GcodeEditorFrm()
        {
            InitializeComponent();
            richTextBox1.Text = MasterCode;
            richTextBox2.Text = UploadedGCodes;
            SelectedJobLabel.Text = JobSelect.JobFolderName;
        }
        /// <summary>
        /// Writes the given texts into the shared statics before filling the boxes, so any later
        /// editor built with the parameterless constructor starts from the same code. The flag is
        /// handed on to TurnOnAndSaveMachJbInfo when Save runs.
        /// </summary>
        public GcodeEditorFrm(string folderName, string mCode, string gCode, bool FlagToSaveTlInUse)
        {
            InitializeComponent();
            SelectedJobLabel.Text = folderName;
            MasterCode = mCode;
            UploadedGCodes = gCode;
            richTextBox1.Text = MasterCode;
            richTextBox2.Text = UploadedGCodes;
            this.FlagToSaveTlInUse = FlagToSaveTlInUse;
        }
        /// <summary>
        /// Called first from Load, before any hit test can run. The order of this array sets the
        /// index used everywhere else: 0 is ExtraRect, 1 to 9 are Bt12 to Bt42 in declaration
        /// order, 10 to 23 are Bt43 to Bt56, 24 is SaveRect and 25 is SendRect.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new global::MyRectangle[]{
                ExtraRect, Bt12,Bt13,Bt14, Bt26,Bt27,Bt28, Bt40,Bt41,Bt42,
                Bt43,Bt44,Bt45,Bt46,Bt47,Bt48,Bt49,Bt50,Bt51,Bt52,Bt53,Bt54,Bt55,Bt56,
                SaveRect,SendRect
            };
            // The array is passed by ref so Co_ordinateInitial can prepare the rectangles before
            // IsActiveRect, the mouse handlers and Click index into them.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);

            // Indexes 0 to 4 are close, replace all, replace, find and full keyboard, in that
            // order. SandRPanel_Click and SandRPanel_MouseMove depend on this order.
            mySRRectArray = new global::MyRectangle[] { CloseRect, ReplaceAllRect, ReplaceRect, FindRect, FullKeyBdRect };
            myFunctionModel.Co_ordinateInitial(ref mySRRectArray);
        }
        /// <summary>
        /// Each field is replaced from the machine only when it already holds a value. Load calls
        /// this right after it picks the machine.
        /// </summary>
        private void SetActiveJobFolderFile(Machine machine)
        {
            if (ActiveJobFolder != null)
            {
                ActiveJobFolder = machine.JobFolder;
            }
            if (ActiveJobFile != null)
            {
                ActiveJobFile = machine.JobNo;
            }
        }
        #endregion

        #region Global Variables
        /// <summary>
        /// Hit-test areas drawn on the form's background image. A rectangle's place in myRectArray,
        /// not its name, decides which action it triggers.
        /// </summary>
        global::MyRectangle ExtraRect = new global::MyRectangle(817, 129, 76, 76);
        /// <summary>
        /// Through myRectArray, Bt12 is page up, Bt13 is the next T word and Bt14 is backspace.
        /// </summary>
        global::MyRectangle Bt12 = new global::MyRectangle(801, 481, 66, 66);
        global::MyRectangle Bt13 = new global::MyRectangle(880, 481, 66, 66);
        global::MyRectangle Bt14 = new global::MyRectangle(950, 481, 66, 66);

        /// <summary>
        /// Bt26 is page down, Bt27 moves the caret up a line and Bt28 moves it down a line.
        /// </summary>
        global::MyRectangle Bt26 = new global::MyRectangle(801, 551, 66, 66);
        global::MyRectangle Bt27 = new global::MyRectangle(880, 551, 66, 66);
        global::MyRectangle Bt28 = new global::MyRectangle(950, 551, 66, 66);

        /// <summary>
        /// Bt40 opens the search and replace panel. Bt41 and Bt42 move the caret left and right.
        /// </summary>
        global::MyRectangle Bt40 = new global::MyRectangle(801, 621, 66, 66);
        global::MyRectangle Bt41 = new global::MyRectangle(880, 621, 66, 66);
        global::MyRectangle Bt42 = new global::MyRectangle(950, 621, 66, 66);

        /// <summary>
        /// Bt43 to Bt51 type the digits 1 to 9. Bt52 types the dot, Bt53 types 0 and Bt54 types the
        /// minus sign. Bt55 finds the previous T word and Bt56 is undo.
        /// </summary>
        global::MyRectangle Bt43 = new global::MyRectangle(7, 691, 66, 66);
        global::MyRectangle Bt44 = new global::MyRectangle(78, 691, 66, 66);
        global::MyRectangle Bt45 = new global::MyRectangle(149, 691, 66, 66);
        global::MyRectangle Bt46 = new global::MyRectangle(220, 691, 66, 66);
        global::MyRectangle Bt47 = new global::MyRectangle(292, 691, 66, 66);
        global::MyRectangle Bt48 = new global::MyRectangle(364, 691, 66, 66);
        global::MyRectangle Bt49 = new global::MyRectangle(435, 691, 66, 66);
        global::MyRectangle Bt50 = new global::MyRectangle(507, 691, 66, 66);
        global::MyRectangle Bt51 = new global::MyRectangle(578, 691, 66, 66);
        global::MyRectangle Bt52 = new global::MyRectangle(659, 691, 66, 66);
        global::MyRectangle Bt53 = new global::MyRectangle(730, 691, 66, 66);
        global::MyRectangle Bt54 = new global::MyRectangle(801, 691, 66, 66);
        global::MyRectangle Bt55 = new global::MyRectangle(880, 691, 66, 66);
        global::MyRectangle Bt56 = new global::MyRectangle(950, 691, 66, 66);



        /// <summary>
        /// The job code as last accepted. UpdateSavePic compares the job box against it, SaveGCode
        /// sets it, and SendSave transmits or exports it. It is static, so it is shared by every
        /// instance and caller.
        /// </summary>
        public static string UploadedGCodes;
        /// <summary>
        /// The master program text. It is refreshed from the left box when the first highlight
        /// finishes and when SaveMasterCode changes it. The send button writes it to the job's
        /// program file.
        /// </summary>
        public static string MasterCode;

        /// <summary>
        /// Index 24 in myRectArray. Clicks on it are handled only while NSavepic is hidden, that
        /// is, while there are unsaved edits.
        /// </summary>
        global::MyRectangle SaveRect = new global::MyRectangle(814, 18, 97, 91);

        /// <summary>
        /// One-based machine number copied from JobSelect in Load. The machine array is indexed
        /// with MachNo - 1.
        /// </summary>
        int MachNo;
        int MachineTotalPocket;

        string ActiveJobFolder;
        string ActiveJobFile;

        private string OldGcodes;

        /// <summary>
        /// Set in Load. Until then, the send button, SaveGCode and SendSave have no machine to
        /// read.
        /// </summary>
        private Machine machine;

        /// <summary>
        /// Index 25 in myRectArray. It triggers writing the master file and then SendSave.
        /// </summary>
        global::MyRectangle SendRect = new global::MyRectangle(912, 223, 102, 100);

        private global::MyRectangle[] myRectArray;

        /// <summary>
        /// Flags for the button being held down. A MouseDown handler sets one flag and starts
        /// timer1, and every timer tick repeats each action whose flag is set. MouseUp stops the
        /// timer.
        /// </summary>
        private bool LBtnMouseHdDn;
        private bool RBtnMouseHdDn;
        private bool UpBtnMouseHdDn;
        private bool DnBtnMouseHdDn;
        private bool PUpBtnMouseHdDn;
        private bool PDnBtnMouseHdDn;

        /// <summary>
        /// Chosen in Load from the controller type. It answers whether a word on a line lies inside
        /// a comment, and it strips comments from a line before T words are searched.
        /// </summary>
        private IGcodeSyntax igs;

        /// <summary>
        /// Address letters whose values Replace and ReplaceAll may change. The same letters appear
        /// in the CheckInputFormat and SaveMasterCode patterns. StartsWith is case-sensitive, so a
        /// lowercase search such as "x1.5" matches none of them.
        /// </summary>
        private string[] AllowChgdLetters = new string[] { "X", "Y", "Z", "A", "B", "C", "U", "V", "W", "I", "J", "K", "F", "S", "Q", "R", "D" };
        #endregion

        #region Search/Replace

        #region Variable------------
        global::MyRectangle[] mySRRectArray;
        global::MyRectangle CloseRect = new global::MyRectangle(154, 9, 60, 62);
        global::MyRectangle ReplaceAllRect = new global::MyRectangle(83, 150, 61, 62);
        global::MyRectangle ReplaceRect = new global::MyRectangle(154, 150, 61, 62);
        global::MyRectangle FindRect = new global::MyRectangle(83, 220, 61, 62);
        global::MyRectangle FullKeyBdRect = new global::MyRectangle(154, 220, 61, 62);
        #endregion
        #region Event-----------------
        /// <summary>
        /// e.X and e.Y are relative to the panel and are tested without any offset, so
        /// mySRRectArray holds panel coordinates, not form coordinates.
        /// </summary>
        private void SandRPanel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (mySRRectArray[0].IsInside(cursorX, cursorY) ||
                   mySRRectArray[1].IsInside(cursorX, cursorY) ||
                   mySRRectArray[2].IsInside(cursorX, cursorY) ||
                   mySRRectArray[3].IsInside(cursorX, cursorY) ||
                   mySRRectArray[4].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Records the caret position in OriStart2, which Up, Down and SearchFn pass on as their
        /// reference point. Resetting SearchEndWarnFlag2 makes the next search start fresh from the
        /// clicked spot.
        /// </summary>
        private void richTextBox2_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                OriStart2 = richTextBox2.SelectionStart;
                KeyBoardEditBase.GetPosInLine(richTextBox2);
                SearchEndWarnFlag2 = false;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region these are for keyboard
        /// <summary>
        /// The keyboard picture reports positions relative to itself, so each one is shifted by
        /// KBDpic's location before testing KeyBoardRect, which holds form coordinates. For
        /// example, a click at (100, 50) with the picture at (0, 468) is tested as (100, 518).
        /// </summary>
        private void KBDpic_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "Disabled";
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                cursorX = cursorX + KBDpic.Location.X;
                cursorY = cursorY + KBDpic.Location.Y;
                // Keys at these indexes only show "Disabled". Letters not handled here cannot be
                // typed from this keyboard.
                if (KeyBoardRect[0].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[1].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[2].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[3].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[4].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[5].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[6].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[7].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[15].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[16].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[18].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[22].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[32].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[33].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[36].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[47].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[48].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[49].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[55].IsInside(cursorX, cursorY))
                {
                    MsgLab.Text = message;
                }
                else if (KeyBoardRect[8].IsInside(cursorX, cursorY))
                {
                    BackSpace();
                }
                else if (KeyBoardRect[9].IsInside(cursorX, cursorY))
                {
                    InputCharacters("7");
                }
                else if (KeyBoardRect[10].IsInside(cursorX, cursorY))//8
                {
                    InputCharacters("8");
                }
                else if (KeyBoardRect[11].IsInside(cursorX, cursorY))//9
                {
                    InputCharacters("9");
                }
                else if (KeyBoardRect[12].IsInside(cursorX, cursorY))//FindT
                {
                    FindTDown();
                }
                else if (KeyBoardRect[13].IsInside(cursorX, cursorY))//Exit
                {
                    KBDpic.Visible = false;
                }
                else if (KeyBoardRect[14].IsInside(cursorX, cursorY))//Q
                {
                    LetterInputFromKBd("Q");
                }
                else if (KeyBoardRect[17].IsInside(cursorX, cursorY))//R
                {
                    LetterInputFromKBd("R");
                }
                else if (KeyBoardRect[19].IsInside(cursorX, cursorY))//Y
                {
                    LetterInputFromKBd("Y");
                }
                else if (KeyBoardRect[20].IsInside(cursorX, cursorY))//U
                {
                    LetterInputFromKBd("U");
                }
                else if (KeyBoardRect[21].IsInside(cursorX, cursorY))//I
                {
                    LetterInputFromKBd("I");
                }
                else if (KeyBoardRect[23].IsInside(cursorX, cursorY))//4
                {
                    InputCharacters("4");
                }
                else if (KeyBoardRect[24].IsInside(cursorX, cursorY))//5
                {
                    InputCharacters("5");
                }
                else if (KeyBoardRect[25].IsInside(cursorX, cursorY))//6
                {
                    InputCharacters("6");
                }
                else if (KeyBoardRect[26].IsInside(cursorX, cursorY))//Up
                {
                    // A click on an arrow key moves the caret only when no auto-repeat is running.
                    // While timer1 runs, the held key is already moving the caret.
                    if (!timer1.Enabled)
                    {
                        Up();
                    }
                }
                else if (KeyBoardRect[27].IsInside(cursorX, cursorY))//Down
                {
                    if (!timer1.Enabled)
                    {
                        Down();
                    }
                }
                else if (KeyBoardRect[28].IsInside(cursorX, cursorY))//A
                {
                    LetterInputFromKBd("A");
                }
                else if (KeyBoardRect[29].IsInside(cursorX, cursorY))//S
                {
                    LetterInputFromKBd("S");
                }
                else if (KeyBoardRect[30].IsInside(cursorX, cursorY))//D
                {
                    LetterInputFromKBd("D");
                }
                else if (KeyBoardRect[31].IsInside(cursorX, cursorY))//F
                {
                    LetterInputFromKBd("F");
                }
                else if (KeyBoardRect[34].IsInside(cursorX, cursorY))//J
                {
                    LetterInputFromKBd("J");
                }
                else if (KeyBoardRect[35].IsInside(cursorX, cursorY))//K
                {
                    LetterInputFromKBd("K");
                }
                else if (KeyBoardRect[37].IsInside(cursorX, cursorY))//1
                {
                    InputCharacters("1");
                }
                else if (KeyBoardRect[38].IsInside(cursorX, cursorY))//2
                {
                    InputCharacters("2");
                }
                else if (KeyBoardRect[39].IsInside(cursorX, cursorY))//3
                {
                    InputCharacters("3");
                }
                else if (KeyBoardRect[40].IsInside(cursorX, cursorY))//Left
                {
                    if (!timer1.Enabled)
                    {
                        CursorLeft();
                    }
                }
                else if (KeyBoardRect[41].IsInside(cursorX, cursorY))//Right
                {
                    if (!timer1.Enabled)
                    {
                        CursorRight();
                    }
                }
                else if (KeyBoardRect[42].IsInside(cursorX, cursorY))//Z
                {
                    LetterInputFromKBd("Z");
                }
                else if (KeyBoardRect[43].IsInside(cursorX, cursorY))//X
                {
                    LetterInputFromKBd("X");
                }
                else if (KeyBoardRect[44].IsInside(cursorX, cursorY))//C
                {
                    LetterInputFromKBd("C");
                }
                else if (KeyBoardRect[45].IsInside(cursorX, cursorY))//V
                {
                    LetterInputFromKBd("V");
                }
                else if (KeyBoardRect[46].IsInside(cursorX, cursorY))//B
                {
                    LetterInputFromKBd("B");
                }
                else if (KeyBoardRect[50].IsInside(cursorX, cursorY))//space
                {
                    InputCharacters(" ");
                }
                else if (KeyBoardRect[51].IsInside(cursorX, cursorY))//-
                {
                    InputCharacters("-");
                }
                else if (KeyBoardRect[52].IsInside(cursorX, cursorY))//0
                {
                    InputCharacters("0");
                }
                else if (KeyBoardRect[53].IsInside(cursorX, cursorY))//.
                {
                    InputCharacters(".");
                }
                else if (KeyBoardRect[54].IsInside(cursorX, cursorY))//FindT
                {
                    FindTUp();
                }

                // Runs after every key, whichever branch was taken, so the not-saved indicator
                // always matches the job box.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Letters may go only into the search and replace boxes. In the G-code box they are
        /// refused with a message, and with no box focused nothing happens.
        /// </summary>
        private void LetterInputFromKBd(string str)
        {
            if (richTextBox2.Focused)
            {
                MsgLab.Text = "Not allowed to add it G-Code!";
            }
            else if (textBoxEx1.Focused || textBoxEx2.Focused)
            {
                InputCharacters(str);
            }
        }
        /// <summary>
        /// Uses the same offset as KBDpic_Click. Keys that act get a hand cursor, the exit key also
        /// gets a tooltip, and anywhere else clears the tooltip and restores the arrow.
        /// </summary>
        private void KBDpic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                cursorX = cursorX + KBDpic.Location.X;
                cursorY = cursorY + KBDpic.Location.Y;
                if (KeyBoardRect[8].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[9].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[10].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[11].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[12].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[14].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[17].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[19].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[20].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[21].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[23].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[24].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[25].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[26].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[27].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[28].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[29].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[30].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[31].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[34].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[35].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[37].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[38].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[39].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[40].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[41].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[42].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[43].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[44].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[45].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[46].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[50].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[51].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[52].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[53].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[54].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (KeyBoardRect[13].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, KBDpic, "Click here to close this window");
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    toolTip1.SetToolTip(this.KBDpic, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// The timer is always stopped first and started again only for the four arrow keys.
        /// Exactly one of the four direction flags is left true. Left and right also record the
        /// caret column through GetPosInLine before repeating.
        /// </summary>
        private void KBDpic_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                cursorX = cursorX + KBDpic.Location.X;
                cursorY = cursorY + KBDpic.Location.Y;
                if (KeyBoardRect[26].IsInside(cursorX, cursorY))//Up
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = true;
                    DnBtnMouseHdDn = false;
                }
                else if (KeyBoardRect[40].IsInside(cursorX, cursorY))//Left
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = true;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    KeyBoardEditBase.GetPosInLine(richTextBox2);
                }
                else if (KeyBoardRect[41].IsInside(cursorX, cursorY))//Right
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = true;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    KeyBoardEditBase.GetPosInLine(richTextBox2);
                }
                else if (KeyBoardRect[27].IsInside(cursorX, cursorY))//Down
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// The timer stops wherever the button is released. Only the flag of the key under the
        /// release point is cleared, but the stopped timer makes any other flag harmless until the
        /// next MouseDown resets all of them.
        /// </summary>
        private void KBDpic_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                cursorX = cursorX + KBDpic.Location.X;
                cursorY = cursorY + KBDpic.Location.Y;
                if (KeyBoardRect[26].IsInside(cursorX, cursorY))//Up
                {
                    UpBtnMouseHdDn = false;
                }
                else if (KeyBoardRect[40].IsInside(cursorX, cursorY))//Left
                {
                    LBtnMouseHdDn = false;
                }
                else if (KeyBoardRect[41].IsInside(cursorX, cursorY))//Right
                {
                    RBtnMouseHdDn = false;
                }
                else if (KeyBoardRect[27].IsInside(cursorX, cursorY))//Down
                {
                    DnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
        #endregion

        #region Functions-------------
        /// <summary>
        /// Trims the text, then requires the whole string to be at most one address letter, an
        /// optional sign, digits, an optional dot and more digits. Because the pattern is anchored
        /// at both ends, a string either gives one match or none. For example, "X-1.25" and "f300"
        /// pass, while "G01" and "X1 Y2" fail.
        /// </summary>
        private bool CheckInputFormat(string str)
        {
            str = str.Trim();

            Regex RepEditIn = new Regex(@"^[XYZABCUVWFSQIJKRD]?[+-]?\d*\.?\d*$",
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection RepEditInMC = RepEditIn.Matches(str);
            if (RepEditInMC.Count == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion

        #region MyOperationFn----------------------

        #region Event functions-------------
        private void ScanJobFilePockets(BackgroundWorker worker, DoWorkEventArgs e)
        {
            Extractor.JobTnLines.Clear();
            string FileStr = richTextBox2.Text;
            string[] linesr;
            linesr = FileStr.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            int tn = -1;
            int line = -1;
            bool HaveMt = false;
            for (int ii = 0; ii < linesr.Length; ii++)
            {
                string str = linesr[ii].Trim();
                if (str.Length > 0)
                {
                    List<int> tnse;
                    // Returns every T number on the line. The loop keeps the last positive one, so
                    // "T0" never replaces an earlier tool.
                    myFunctionModel.FindTnInOneLine(out tnse, str, "T", controllerType);
                    foreach (int tnn in tnse)
                    {
                        if (tnn > 0)
                        {
                            tn = tnn;
                            line = ii;
                        }
                    }

                    if ((str.ToUpper().Contains("M6") || str.ToUpper().Contains("M06")) )
                    {
                        if(!igs.IsInCmtLineForLetterNum(str, "M6", 1)&&igs.IsInCmtLineForOnlyLetter(str, "G65")&&igs.IsInCmtLineForOnlyLetter(str, "G66"))
                        {
                            HaveMt = true;
                        }
                    }
                    if (HaveMt)
                    {
                        ToolLines tnl = new ToolLines();
                        tnl.Tn = tn;
                        tnl.line = line;
                        if (!Extractor.JobTnLines.Contains(tnl))
                        {
                            Extractor.JobTnLines.Add(tnl);
                        }

                        HaveMt = false;
                    }
                }
                // Reports one step per line, so the bar reaches 100 percent when the last line has
                // been read.
                myFunctionModel.BackgoundWorkerReportProgress(worker, ii + 1, linesr.Length);
            }
        }
        /// <summary>
        /// The machine's controller name, set in Load. It selects the syntax helper, guides
        /// T-number parsing and the timestamp, and names the folder for the master file paths.
        /// </summary>
        private string controllerType;
        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }
        private delegate void MsgDelegate(string text);
        /// <summary>
        /// Worker catch blocks call this from a background thread. When the label needs it, the
        /// text is set through Invoke on the label's thread; otherwise it is set directly.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate b = new MsgDelegate(SetMsgText);
                Invoke(b, new object[] { text });
            }
            else
            {
                this.SetMsgText(text);
            }
        }
        /// <summary>
        /// The en-US culture makes number parsing and formatting on this thread use a dot as the
        /// decimal mark, to match the program text. Workers 2, 3 and 4 set it the same way, and
        /// do their text-box work on the UI thread through BeginInvoke and EndInvoke (Mono's
        /// Invoke runs the work on the worker when the worker starts from Load, before the form
        /// has noted its thread).
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                /*Set the culture both currents to USA(en-US)*/
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                BackgroundWorker worker = sender as BackgroundWorker;
                ScanJobFilePockets(worker, e);
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the thread that started the worker, so
        /// setting the bar here needs no marshalling.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        /// <summary>
        /// Hides the editor and shows the Extractor modally, loaded with the job code. If the user
        /// leaves the Extractor through Exit, the editor closes through ExitFn. Otherwise the
        /// editor comes back, takes the returned code and starts backgroundWorker4 to mark the
        /// differences against the master again.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBar1.Visible = false;
                Extractor ExtractorForm = new Extractor();
                ExtractorForm.GCode = richTextBox2.Text;
                this.Hide();
                ExtractorForm.ShowDialog(this);
                if (ExtractorForm.Exit)
                {
                    ExtractorForm.Dispose();
                    ExitFn();
                }
                else
                {
                    this.Show();
                    Clipboard.SetDataObject(ExtractorForm.GCode);
                    if (richTextBox2.Text != ExtractorForm.GCode)
                    {
                        // The job box is read-only, so ReadOnly is lifted only for the swap.
                        // SelectAll and Cut empty the box, which also leaves the old text on the
                        // clipboard, and AppendText puts in the new code.
                        richTextBox2.ReadOnly = false;
                        richTextBox2.SelectAll();
                        richTextBox2.Cut();
                        richTextBox2.AppendText(ExtractorForm.GCode);
                        richTextBox2.ReadOnly = true;
                    }
                    ExtractorForm.Dispose();
                    #region Edit section field-----------------------
                    try
                    {
                        progressBar1.Visible = true;
                        backgroundWorker4.RunWorkerAsync();
                    }
                    catch (Exception ex)
                    {
                        MsgLab.Text = ex.Message;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        #endregion
        #region Functions------------------------
        #region Public Functions---------------
        /// <summary>
        /// Returns how many master lines have no exactly equal line anywhere in dest, and selects
        /// each such line in target. A line's start is found by adding each earlier line's length
        /// plus one break character. For example, lines "A", "BB" and "C" put the third line at
        /// 1+1+2+1 = 5. For repeated lines, IndexOf finds the first copy.
        /// </summary>
        private int CompareRichTextContents(RichTextBox target, RichTextBox dest)
        {
            string[] linesMaster;
            linesMaster = target.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] linesJob;
            linesJob = dest.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            List<string> strsNoMatch = new System.Collections.Generic.List<string>();
            foreach (string makeSureItContains in linesMaster)
            {
                if (Array.IndexOf(linesJob, makeSureItContains) == -1)
                {
                    strsNoMatch.Add(makeSureItContains.ToString());
                }
            }
            int count = 0;
            for (int i = 0; i < strsNoMatch.Count; i++)
            {
                int number = Array.IndexOf(linesMaster, strsNoMatch[i]);
                int startIndex = 0;
                for (int j = 0; j < number; j++)
                {
                    startIndex += (linesMaster[j].Length + 1);
                }
                target.SelectionBackColor = Color.Yellow;
                target.SelectionColor = Color.Black;
                target.SelectionStart = startIndex;
                target.SelectionLength = strsNoMatch[i].Length;
                count += 1;
            }
            return count;
        }
        /// <summary>
        /// Runs for a background worker, on the UI thread, and compares the master and job lines
        /// in pairs. When the two line counts differ, nothing is highlighted, because pairing by
        /// index would be meaningless. Progress is reported once per line.
        /// </summary>
        private void HighlightDif(BackgroundWorker worker, DoWorkEventArgs e)
        {
            string str1 = richTextBox1.Text;
            string str2 = richTextBox2.Text;
            string[] linesMaster;
            linesMaster = str1.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] linesJob;
            linesJob = str2.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            if (linesMaster.Length != linesJob.Length)
            {
                MsgLab.Text = "Error!";
                return;
            }
            for (int i = 0; i < linesMaster.Length; i++)
            {
                string lxM = linesMaster[i];
                string lxJ = linesJob[i];
                if (lxM != lxJ)
                {
                    // With WordWrap off, the control's line numbers match the split array's
                    // indexes, so each line's start offset can be taken from the control.
                    int num1 = GetLineStartPos(richTextBox1, i);
                    int num2 = GetLineStartPos(richTextBox2, i);
                    HLCharDif(lxM, lxJ, num1, num2);
                }
                myFunctionModel.BackgoundWorkerReportProgress(worker, i + 1, linesMaster.Length);
            }
        }
        /// <summary>
        /// Marks the differences again after an edit, for line i only. If the two lines differ,
        /// HLCharDif colors the differing words. If they are now equal, both lines go back to their
        /// plain colors: grey on beige in the master box and black on white in the job box. Both
        /// texts must have at least i+1 lines, or the index throws into the caller's catch.
        /// </summary>
        private void HighlightOneLineDif(int i)
        {
            string str1 = richTextBox1.Text;
            string str2 = richTextBox2.Text;
            string[] linesMaster;
            linesMaster = str1.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] linesJob;
            linesJob = str2.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            string lxM = linesMaster[i];
            string lxJ = linesJob[i];
            if (lxM != lxJ)
            {
                int num1 = GetLineStartPos(richTextBox1, i);
                int num2 = GetLineStartPos(richTextBox2, i);
                HLCharDif(lxM, lxJ, num1, num2);
            }
            else
            {
                int num1 = GetLineStartPos(richTextBox1, i);
                int num2 = GetLineStartPos(richTextBox2, i);
                richTextBox1.SelectionStart = num1;
                richTextBox1.SelectionLength = lxM.Length;
                richTextBox1.SelectionColor = Color.FromArgb(172, 168, 153);
                richTextBox1.SelectionBackColor = Color.FromArgb(236, 233, 216);
                richTextBox1.SelectionLength = 0;
                richTextBox2.SelectionStart = num2;
                richTextBox2.SelectionLength = lxJ.Length;
                richTextBox2.SelectionColor = Color.Black;
                richTextBox2.SelectionBackColor = Color.White;
                richTextBox2.SelectionLength = 0;
            }
        }
        /// <summary>
        /// Splits both lines into words at spaces, commas, colons and semicolons. Any word with no
        /// exactly equal word on the other line is painted yellow with violet text, at every place
        /// it occurs in its own line. When one line is empty, the whole other line is painted
        /// instead. For example, "G1 X1.5 Y2" against "G1 X1.6 Y2" marks X1.5 on the left and X1.6
        /// on the right.
        /// </summary>
        private void HLCharDif(string str1, string str2, int pos1, int pos2)
        {
            string[] linesMaster1;
            linesMaster1 = str1.Split(new string[] { " ", ",", ":", ";" }, StringSplitOptions.None);
            string[] linesJob2;
            linesJob2 = str2.Split(new string[] { " ", ",", ":", ";" }, StringSplitOptions.None);

            if (str1 == "" && str2 != "")
            {
                richTextBox2.SelectionStart = pos2;
                richTextBox2.SelectionLength = str2.Length;
                richTextBox2.SelectionBackColor = Color.Yellow;
                richTextBox2.SelectionColor = Color.BlueViolet;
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

            for (int i = 0; i < linesMaster1.Length; i++)
            {
                bool doHighLight = false;

                string rData1 = linesMaster1[i];
                if (rData1 != "")
                {
                    rData1 = rData1.Trim();
                    // Contains is only a quick first test. The word must still equal a whole word
                    // on the other side, so "X1" against "X10" passes Contains but is still
                    // marked.
                    if (str2.Contains(rData1))
                    {
                        for (int j = 0; j < linesJob2.Length; j++)
                        {
                            string rData2 = linesJob2[j];
                            if (rData2 != "")
                            {
                                rData2 = rData2.Trim();
                                if (rData1 == rData2)
                                {
                                    doHighLight = true;
                                }
                            }
                        }
                    }
                }
                if (!doHighLight && rData1 != "")
                {
                    // wid is the word's offset within the original line. Each pass cuts the text
                    // after the current hit and adds the gap to the next hit. For example, in "X1
                    // Z X1" the first X1 is at 0, the remainder is " Z X1", and the next offset is
                    // 0 + 2 + 3 = 5.
                    string str = str1;
                    int wid = str.IndexOf(rData1);
                    do
                    {
                        richTextBox1.SelectionStart = pos1 + wid;
                        richTextBox1.SelectionLength = rData1.Length;
                        richTextBox1.SelectionBackColor = Color.Yellow;
                        richTextBox1.SelectionColor = Color.BlueViolet;
                        richTextBox1.SelectionLength = 0;
                        str = str.Substring(str.IndexOf(rData1) + rData1.Length);
                        wid = wid + rData1.Length + str.IndexOf(rData1);
                    }
                    while (str.Contains(rData1));
                }
            }
            // Same pass in the other direction: the job line's words that are missing from the
            // master line are painted in the job box.
            for (int i = 0; i < linesJob2.Length; i++)
            {
                bool doHighLight = false;

                string rData2 = linesJob2[i];
                if (rData2 != "")
                {
                    rData2 = rData2.Trim();
                    if (str1.Contains(rData2))
                    {
                        for (int j = 0; j < linesMaster1.Length; j++)
                        {
                            string rData1 = linesMaster1[j];
                            if (rData1 != "")
                            {
                                rData1 = rData1.Trim();
                                if (rData1 == rData2)
                                {
                                    doHighLight = true;
                                }
                            }
                        }
                    }
                }

                if (!doHighLight && rData2 != "")
                {
                    string str = str2;
                    int wid = str.IndexOf(rData2);
                    do
                    {
                        richTextBox2.SelectionStart = pos2 + wid;
                        richTextBox2.SelectionLength = rData2.Length;
                        richTextBox2.SelectionBackColor = Color.Yellow;
                        richTextBox2.SelectionColor = Color.BlueViolet;
                        richTextBox2.SelectionLength = 0;
                        str = str.Substring(str.IndexOf(rData2) + rData2.Length);
                        wid = wid + rData2.Length + str.IndexOf(rData2);
                    } while (str.Contains(rData2));
                }
            }
        }

        /// <summary>
        /// Converts a line number into the character offset where that line starts, so the
        /// highlight routines can select whole words by adding an offset within the line.
        /// </summary>
        public static int GetLineStartPos(RichTextBox rtb, int line)
        {
            return rtb.GetFirstCharIndexFromLine(line);
        }
        #endregion
        #region Private Functions
        /// <summary>
        /// Reads the number after the T in the upper-cased line and searches the box for "T" plus
        /// that number, starting at start. Find without MatchCase also accepts a lowercase t. Find
        /// selects the hit, and the box scrolls it into view. The number is returned so the caller
        /// can show that tool. For example, "N10 T12 M6" returns 12 and selects the next "T12".
        /// </summary>
        private int ShowTnMastercode(RichTextBox rtb, string line, int start)
        {
            line = line.ToUpper();
            string pattStrToSearch = @"T";
            int num = myFunctionModel.GetNumber(line, pattStrToSearch);
            string strToFind = "T" + num.ToString();
            rtb.Find(strToFind, start, RichTextBoxFinds.None);
            rtb.ScrollToCaret();
            return num;
        }
        /// <summary>
        /// Converts the number into a tool-wall number through Extractor.ChangePktNoToTlNo; the
        /// tool array is zero-based, hence the - 1. When TlHdAsmby is 2, the label also shows the
        /// assigned ID and the picture comes from the comTool entry named by AsgndTn. Otherwise the
        /// tool's own picture is used.
        /// </summary>
        private void ShowTlInfo(int pocketNo)
        {
            int selectedTlNo = Extractor.ChangePktNoToTlNo(pocketNo);

            Tool ToolInstalled = TWformObject.Instance.tool[selectedTlNo - 1];
            if (ToolInstalled.TlHdAsmby == 2)
            {
                ToolWallNum.Text = selectedTlNo.ToString() + "(" + ToolInstalled.AsgndTlID + ")";
                myGetImage.GetTlBackgroundImage(pic01,
                      myFunctionModel.GetTlImgPath(TWformObject.Instance.comTool[ToolInstalled.AsgndTn - 1].Picture), MsgLab);
            }
            else
            {
                ToolWallNum.Text = selectedTlNo.ToString();
                myGetImage.GetTlBackgroundImage(pic01,
                  myFunctionModel.GetTlImgPath(ToolInstalled.Picture), MsgLab);
            }
            TWPanelFn.UpdateToolStatusPic(TWformObject.Instance.tool[selectedTlNo - 1].UseStatus,
                                      TlStatusLabel,
                                      TWformObject.Instance.tool[selectedTlNo - 1].Alias,
                                      selectedTlNo);

            ToolDisc.Text = ToolInstalled.TlDes();
        }

        /// <summary>
        /// Searches backwards from the caret for a T word outside comments. It first looks at the
        /// caret's own line, where the last T word must end at or before the caret column.
        /// Otherwise it steps back through earlier lines. When nothing is found, the caret moves to
        /// the start of the text and "No more!" is shown.
        /// </summary>
        private void FindTUp()
        {
            if (KBDpic.Visible)
                KBDpic.Visible = false;

            if (SandRPanel.Visible)
            {
                HideSandRPanel();
            }
            if (MachBttn.Visible)
            {
                HideMachBttn();
            }
            ShowTlImage();
            richTextBox2.Focus();

            int Tnn = -1;
            Regex RepEditIn = new Regex(@"T[0-9]+",
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection RepEditInMC;
            int pos = richTextBox2.SelectionStart;
            string strBefore = richTextBox2.Text.Substring(0, pos);
            string strAfter = richTextBox2.Text.Substring(pos);
            string strAfter2 = richTextBox2.Text.Substring(0, pos);
            // Splits the text at the caret. strBefore keeps the current line up to the caret,
            // strAfter keeps the rest of that line, and strAfter2 keeps every earlier line, up to
            // and including the last line break.
            if (strBefore.Contains("\n"))
            {
                int strSta = strBefore.LastIndexOf("\n");
                strBefore = strBefore.Substring(strSta + 1);
                strAfter2 = strAfter2.Substring(0, strSta + 1);
            }
            if (strAfter.Contains("\n"))
            {
                int strEnd = strAfter.IndexOf("\n");
                strAfter = strAfter.Substring(0, strEnd + 1);
            }
            string str = strBefore + strAfter;
            // Comments are removed before matching, so a T inside a comment is never taken. For
            // example, with the caret at the end of "T3 M6", "T3" ends at column 2, which is not
            // past 5, so it is chosen.
            igs.RemoveCmtContentForLine(ref str);
            RepEditInMC = RepEditIn.Matches(str);
            if (RepEditInMC.Count > 0)
            {
                string newstr = RepEditInMC[RepEditInMC.Count - 1].Value;
                int Start = str.LastIndexOf(newstr);
                // Moves the selection to the start of the current line, so the Find inside
                // ShowTnMastercode scans from there and lands on the accepted word.
                richTextBox2.SelectionStart = strAfter2.Length;
                if (Start + newstr.Length <= strBefore.Length)
                {
                    Tnn = ShowTnMastercode(richTextBox2, str, richTextBox2.SelectionStart);
                    ShowTlInfo(Tnn);
                    return;
                }
            }
            richTextBox2.SelectionStart = pos - strBefore.Length;
            RepEditInMC = RepEditIn.Matches(strAfter2);
            // Each pass takes the last T word left in strAfter2, rebuilds that word's full line
            // and strips comments. If the word survives, it is shown. Otherwise strAfter2 is cut
            // back to the start of that line, so each earlier line is tried once, through its last
            // T word.
            while (RepEditInMC.Count > 0)
            {
                string newstr = RepEditInMC[RepEditInMC.Count - 1].Value;
                int Start = strAfter2.LastIndexOf(newstr);
                richTextBox2.SelectionStart = Start;
                string strB = strAfter2.Substring(0, Start);
                string strA = strAfter2.Substring(Start);
                strAfter2 = strAfter2.Substring(0, Start);
                if (strAfter2.Contains("\n"))
                {
                    int strEnd = strAfter2.LastIndexOf("\n");
                    strAfter2 = strAfter2.Substring(0, strEnd + 1);
                }
                if (strB.Contains("\n"))
                {
                    int strSta = strB.LastIndexOf("\n");
                    strB = strB.Substring(strSta + 1);
                }
                if (strA.Contains("\n"))
                {
                    int strEnd = strA.IndexOf("\n");
                    strA = strA.Substring(0, strEnd + 1);
                }

                str = strB + strA;
                igs.RemoveCmtContentForLine(ref str);
                if (str.Contains(newstr))
                {
                    // The search starts one character before the match, so Find can still reach a
                    // word that begins exactly at SelectionStart.
                    Tnn = ShowTnMastercode(richTextBox2, str,
                                              richTextBox2.SelectionStart-1);
                    ShowTlInfo(Tnn);
                    return;
                }
                else
                {
                    richTextBox2.SelectionStart -= newstr.Length;
                    RepEditInMC = RepEditIn.Matches(strAfter2);
                }
            }
            richTextBox2.SelectionStart = 0;
            richTextBox2.SelectionLength = 0;
            MsgLab.Text = "No more!";
        }
        /// <summary>
        /// The forward twin of FindTUp. On the caret's line, the first T word must start at or
        /// after the caret column, and it is skipped when the selection is already exactly that
        /// long, so a second press moves past a T already selected. It then walks later lines in
        /// order and ends at the start of the text with "No more!" when none remain.
        /// </summary>
        private void FindTDown()
        {
            if (KBDpic.Visible)
                KBDpic.Visible = false;
            if (SandRPanel.Visible)
            {
                HideSandRPanel();
            }
            if (MachBttn.Visible)
            {
                HideMachBttn();
            }
            ShowTlImage();
            richTextBox2.Focus();

            int Tnn = -1;
            Regex RepEditIn = new Regex(@"T[0-9]+",
                                            RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match RepEditInM;
            int pos = richTextBox2.SelectionStart;
            string strBefore = richTextBox2.Text.Substring(0, pos);
            string strAfter = richTextBox2.Text.Substring(pos);
            string strAfter2 = richTextBox2.Text.Substring(pos);
            if (strBefore.Contains("\n"))
            {
                int strSta = strBefore.LastIndexOf("\n");
                strBefore = strBefore.Substring(strSta + 1);
            }
            if (strAfter.Contains("\n"))
            {
                int strEnd = strAfter.IndexOf("\n");
                strAfter = strAfter.Substring(0, strEnd + 1);
                // strAfter keeps the rest of the current line, including its line break, and
                // strAfter2 begins at the next line.
                strAfter2 = strAfter2.Substring(strEnd + 1);
            }
            string str = strBefore + strAfter;
            igs.RemoveCmtContentForLine(ref str);
            RepEditInM = RepEditIn.Match(str);
            if (RepEditInM.Success)
            {
                string star = RepEditInM.Value;
                int Start = str.IndexOf(star);
                if (strBefore.Length <= Start && richTextBox2.SelectionLength != star.Length)
                {
                    Tnn = ShowTnMastercode(richTextBox2, str, richTextBox2.SelectionStart);
                    ShowTlInfo(Tnn);
                    return;
                }
            }
            // Moving by the rest of the line places the selection at the start of the next line,
            // where the text in strAfter2 begins.
            richTextBox2.SelectionStart += strAfter.Length;
            RepEditInM = RepEditIn.Match(strAfter2);
            // Each pass finds the first T word left, rebuilds its line without comments and
            // accepts it if it survives. Otherwise strAfter2 moves past the rest of that line and
            // the selection moves past the rejected word.
            while (RepEditInM.Success)
            {
                string star = RepEditInM.Value;
                int Start = strAfter2.IndexOf(star);
                richTextBox2.SelectionStart += Start;
                string strB = strAfter2.Substring(0, Start);
                string strA = strAfter2.Substring(Start);
                strAfter2 = strAfter2.Substring(Start + star.Length);
                if (strAfter2.Contains("\n"))
                {
                    int strEnd = strAfter2.IndexOf("\n");
                    strAfter2 = strAfter2.Substring(strEnd + 1);
                }
                if (strB.Contains("\n"))
                {
                    int strSta = strB.LastIndexOf("\n");
                    strB = strB.Substring(strSta + 1);
                }
                if (strA.Contains("\n"))
                {
                    int strEnd = strA.IndexOf("\n");
                    strA = strA.Substring(0, strEnd + 1);
                }
                str = strB + strA;
                igs.RemoveCmtContentForLine(ref str);
                if (str.Contains(star))
                {
                    Tnn = ShowTnMastercode(richTextBox2, str,
                                              richTextBox2.SelectionStart);
                    ShowTlInfo(Tnn);
                    return;
                }
                else
                {
                    richTextBox2.SelectionStart += star.Length;
                    RepEditInM = RepEditIn.Match(strAfter2);
                }
            }
            richTextBox2.SelectionStart = 0;
            richTextBox2.SelectionLength = 0;
            MsgLab.Text = "No more!";
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Paging scrolls only the job box. The master box follows through the job box's VScroll
        /// handler.
        /// </summary>
        private void PageUp()
        {
            WinAPI.ScrollPageUp(richTextBox2);
        }
        private void PageDown()
        {
            WinAPI.ScrollPageDown(richTextBox2);
        }
        /// <summary>
        /// OriStart2, taken from the last click in the job box, is passed as the reference point
        /// for the line move.
        /// </summary>
        private void Up()
        {
            KeyBoardEditBase.UpFn(richTextBox2, OriStart2, false);
        }
        private void Down()
        {
            KeyBoardEditBase.DownFn(richTextBox2, OriStart2, false);
        }
        /// <summary>
        /// Only the focused box moves; with none of the three focused, nothing happens. CursorRight
        /// below follows the same rule.
        /// </summary>
        private void CursorLeft()
        {
            if (richTextBox2.Focused)
            {
                KeyBoardEditBase.LeftFn(richTextBox2);
            }
            else if (textBoxEx1.Focused)
            {
                KeyBoardEditBase.LeftFn(textBoxEx1);
            }
            else if (textBoxEx2.Focused)
            {
                KeyBoardEditBase.LeftFn(textBoxEx2);
            }
        }
        private void CursorRight()
        {
            if (richTextBox2.Focused)
            {
                KeyBoardEditBase.RightFn(richTextBox2);
            }
            else if (textBoxEx1.Focused)
            {
                KeyBoardEditBase.RightFn(textBoxEx1);
            }
            else if (textBoxEx2.Focused)
            {
                KeyBoardEditBase.RightFn(textBoxEx2);
            }
        }

        /// <summary>
        /// True over the help and return areas of the base RectArray, indexes 1 and 3, or over any
        /// of the 26 entries of myRectArray. Used to show the hand cursor and to keep a
        /// double-click on a button from minimizing the form.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) ||
               RectArray[3].IsInside(cursorX, cursorY) ||
               myRectArray[0].IsInside(cursorX, cursorY) ||
               myRectArray[1].IsInside(cursorX, cursorY) ||
               myRectArray[2].IsInside(cursorX, cursorY) ||
               myRectArray[3].IsInside(cursorX, cursorY) ||
               myRectArray[4].IsInside(cursorX, cursorY) ||
               myRectArray[5].IsInside(cursorX, cursorY) ||
               myRectArray[6].IsInside(cursorX, cursorY) ||
               myRectArray[7].IsInside(cursorX, cursorY) ||
               myRectArray[8].IsInside(cursorX, cursorY) ||
               myRectArray[9].IsInside(cursorX, cursorY) ||
               myRectArray[10].IsInside(cursorX, cursorY) ||
               myRectArray[11].IsInside(cursorX, cursorY) ||
               myRectArray[12].IsInside(cursorX, cursorY) ||
               myRectArray[13].IsInside(cursorX, cursorY) ||
               myRectArray[14].IsInside(cursorX, cursorY) ||
               myRectArray[15].IsInside(cursorX, cursorY) ||
               myRectArray[16].IsInside(cursorX, cursorY) ||
               myRectArray[17].IsInside(cursorX, cursorY) ||
               myRectArray[18].IsInside(cursorX, cursorY) ||
               myRectArray[19].IsInside(cursorX, cursorY) ||
               myRectArray[20].IsInside(cursorX, cursorY) ||
               myRectArray[21].IsInside(cursorX, cursorY) ||
               myRectArray[22].IsInside(cursorX, cursorY) ||
               myRectArray[23].IsInside(cursorX, cursorY) ||
               myRectArray[24].IsInside(cursorX, cursorY) ||
               myRectArray[25].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }


        #region Event ---------------
        private void GcodeEditorFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// A double-click on empty background minimizes the window. On a button it is ignored.
        /// </summary>
        private void GcodeEditorFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs every 50 ms while a button is held, about 20 steps a second. Every action whose
        /// flag is set is repeated.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (LBtnMouseHdDn)
                {
                    CursorLeft();
                }
                if (RBtnMouseHdDn)
                {
                    CursorRight();
                }
                if (UpBtnMouseHdDn)
                {
                    Up();
                }
                if (DnBtnMouseHdDn)
                {
                    Down();
                }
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
        /// <summary>
        /// The timer is stopped first and started only for the six repeatable buttons. All six
        /// flags are written each time, so exactly one stays true. Left and right also record the
        /// caret column before repeating.
        /// </summary>
        private void GcodeEditorFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                if (myRectArray[1].IsInside(cursorX, cursorY))//PageUp
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = true;
                    PDnBtnMouseHdDn = false;
                }
                else if (myRectArray[4].IsInside(cursorX, cursorY))//PageDown
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = true;
                }
                else if (myRectArray[5].IsInside(cursorX, cursorY))//Up
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = true;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = false;
                }
                else if (myRectArray[8].IsInside(cursorX, cursorY))//Left
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = true;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = false;
                    KeyBoardEditBase.GetPosInLine(richTextBox2);
                }
                else if (myRectArray[9].IsInside(cursorX, cursorY))//Right
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = true;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = false;
                    KeyBoardEditBase.GetPosInLine(richTextBox2);
                }
                else if (myRectArray[6].IsInside(cursorX, cursorY))//Down
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = true;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// The timer stops on any release. Only the flag of the button under the pointer is
        /// cleared, and the next MouseDown rewrites every flag anyway.
        /// </summary>
        private void GcodeEditorFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                if (myRectArray[1].IsInside(cursorX, cursorY))//PageUp
                {
                    PUpBtnMouseHdDn = false;
                }
                else if (myRectArray[4].IsInside(cursorX, cursorY))//PageDown
                {
                    PDnBtnMouseHdDn = false;
                }
                else if (myRectArray[5].IsInside(cursorX, cursorY))//Up
                {
                    UpBtnMouseHdDn = false;
                }
                else if (myRectArray[8].IsInside(cursorX, cursorY))//Left
                {
                    LBtnMouseHdDn = false;
                }
                else if (myRectArray[9].IsInside(cursorX, cursorY))//Right
                {
                    RBtnMouseHdDn = false;
                }
                else if (myRectArray[6].IsInside(cursorX, cursorY))//Down
                {
                    DnBtnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// The master box has no scrollbars, so it moves only here, kept level with the job box
        /// line for line.
        /// </summary>
        private void richTextBox2_VScroll(object sender, EventArgs e)
        {
            try
            {
                WinAPI.VScroll(richTextBox2, richTextBox1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void richTextBox2_HScroll(object sender, EventArgs e)
        {
            try
            {
                WinAPI.HScroll(richTextBox2, richTextBox1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Also wired to ToolDisc.Enter, so focus that lands on the tool description box is sent on
        /// to the job box.
        /// </summary>
        private void richTextBox2_Enter(object sender, EventArgs e)
        {
            richTextBox2.Focus();
        }

        /// <summary>
        /// Routes a click on the form by the rectangle it falls in. Help and return come from the
        /// base RectArray, and the rest follows the myRectArray index order set in myInitial.
        /// </summary>
        private void GcodeEditorFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.Help(this.Name, this);
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    if (CallClassType != "")
                    {
                        ReturnFn(CallClassType);
                    }
                    else
                    {
                        this.ReturnFn();
                    }
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    #region ----------------------------------

                    // Starts the tool-line scan. RunWorkerAsync throws while the worker is still
                    // busy, and that message lands in MsgLab.
                    try
                    {
                        progressBar1.Visible = true;
                        backgroundWorker1.RunWorkerAsync();
                    }
                    catch (Exception ex)
                    {
                        MsgLab.Text = ex.Message;
                    }
                    #endregion
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))
                {
                    // As with the arrows, a click does nothing while a held button is repeating
                    // through timer1.
                    if (!timer1.Enabled)
                    {
                        PageUp();
                    }
                }
                else if (myRectArray[2].IsInside(cursorX, cursorY))
                {
                    FindTDown();
                }
                else if (myRectArray[3].IsInside(cursorX, cursorY))
                {
                    BackSpace();
                }
                else if (myRectArray[4].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        PageDown();
                    }
                }
                else if (myRectArray[5].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        Up();
                    }
                }
                else if (myRectArray[6].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        Down();
                    }
                }
                else if (myRectArray[7].IsInside(cursorX, cursorY))
                {
                    // The search panel and the tool-image panel share this area of the screen, so
                    // the tool panel and the machine button are hidden before the panel is shown.
                    if (TlImagPanel.Visible)
                    {
                        HideTlImage();
                    }
                    if (MachBttn.Visible)
                    {
                        HideMachBttn();
                    }

                    ShowSandRPanel();
                }
                else if (myRectArray[8].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        CursorLeft();
                    }
                }
                else if (myRectArray[9].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        CursorRight();
                    }
                }
                else if (myRectArray[10].IsInside(cursorX, cursorY))
                {
                    InputCharacters("1");
                }
                else if (myRectArray[11].IsInside(cursorX, cursorY))
                {
                    InputCharacters("2");
                }
                else if (myRectArray[12].IsInside(cursorX, cursorY))
                {
                    InputCharacters("3");
                }
                else if (myRectArray[13].IsInside(cursorX, cursorY))
                {
                    InputCharacters("4");
                }
                else if (myRectArray[14].IsInside(cursorX, cursorY))
                {
                    InputCharacters("5");
                }
                else if (myRectArray[15].IsInside(cursorX, cursorY))
                {
                    InputCharacters("6");
                }
                else if (myRectArray[16].IsInside(cursorX, cursorY))
                {
                    InputCharacters("7");
                }
                else if (myRectArray[17].IsInside(cursorX, cursorY))
                {
                    InputCharacters("8");
                }
                else if (myRectArray[18].IsInside(cursorX, cursorY))
                {
                    InputCharacters("9");
                }
                else if (myRectArray[19].IsInside(cursorX, cursorY))
                {
                    InputCharacters(".");
                }
                else if (myRectArray[20].IsInside(cursorX, cursorY))
                {
                    InputCharacters("0");
                }
                else if (myRectArray[21].IsInside(cursorX, cursorY))
                {
                    InputCharacters("-");
                }
                else if (myRectArray[22].IsInside(cursorX, cursorY))
                {
                    FindTUp();
                }
                else if (myRectArray[23].IsInside(cursorX, cursorY))
                {
                    UndoFn();
                    UpdateSavePic();
                }
                else if (myRectArray[24].IsInside(cursorX, cursorY))
                {
                    // Saving runs only when NSavepic is hidden, that is, when the job box differs
                    // from UploadedGCodes. A user allowed to edit the master gets three choices.
                    // Yes saves the job and then lets backgroundWorker3 copy the value changes
                    // into the master. No saves only the job. Any other answer cancels.
                    if (NSavepic.Visible == false)
                    {
                        if (TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
                        {
                            DialogResult res = my3BttnStkFrm.Show(".\\TW-Pictures\\SAM\\Editor-Stk.jpg");
                            if (res == DialogResult.Yes)
                            {
                                SaveGCode();
                                #region Edit section field-----------------------
                                try
                                {
                                    progressBar1.Visible = true;
                                    backgroundWorker3.RunWorkerAsync();
                                }
                                catch (Exception ex)
                                {
                                    MsgLab.Text = ex.Message;
                                }
                                #endregion
                                // Returns early because backgroundWorker3's completion refreshes
                                // the save indicator itself.
                                return;
                            }
                            else if (res == DialogResult.No)
                            {
                                SaveGCode();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            SaveGCode();
                        }
                        UpdateSavePic();
                    }
                }
                else if (myRectArray[25].IsInside(cursorX, cursorY))
                {
                    // Sending is refused while the machine runs. In a first traditional setup done
                    // by a Master user, the master is rewritten with pocket numbers before saving.
                    // Otherwise the current MasterCode is written to the program file unchanged.
                    // SendSave always follows.
                    if (machine.RunOn)
                    {
                        MsgLab.Text = "Turn off machine first.";
                    }
                    else
                    {
                        if (machine.JobSetupMthd == "Tradition" && TWformObject.Instance.user.UserType == "Master" && PktSelection.FirstTradSetup == true)
                        {
                            AddPnToMasterCodeFile();
                        }
                        else
                        {
                            string MasterCodePath = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\"
                                    + JobSelect.JobFolderName + "\\" + JobSelect.ProgramFile + ".SAM";
                            myFunctionModel.SaveFiles(MasterCodePath, MasterCode);
                        }
                        SendSave();
                    }
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }            
        }

        /// <summary>
        /// Walks every TW or TC word followed by digits in the upper-cased master code. For each
        /// word outside comments, the tool's pocket number is added through ReplaceTlNoFn. For
        /// example, TW12 in pocket 7 becomes "TW12&lt;!-7--&gt;". For a TC word, the number is
        /// first mapped through HdTnCMTlDic["C" + n]. The result replaces MasterCode and is saved
        /// to the program file.
        /// </summary>
        private void AddPnToMasterCodeFile()
        {
            try
            {
                // The whole master is upper-cased here, so the saved file is entirely upper case.
                string str = MasterCode.ToUpper();
                StringBuilder strOut = new StringBuilder();
                Regex _regTW = new Regex(@"T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                Match matTW = _regTW.Match(str);
                while (matTW.Success)
                {
                    string tPex = matTW.Value;
                    int tww = str.IndexOf(tPex);
                    string line = "";
                    string strBefore = str.Substring(0, tww);
                    string strAfter = str.Substring(tww);
                    // str is moved past the match and the rest of its line, so the next search
                    // starts on the next line and each line is handled through its first TW or TC
                    // word.
                    str = str.Substring(tww + tPex.Length);
                    if (str.Contains("\n"))
                    {
                        int endtw = str.IndexOf("\n");
                        str = str.Substring(endtw + 1);
                    }
                    if (strBefore.Contains("\n"))
                    {
                        int tempLine = strBefore.LastIndexOf("\n");
                        line = strBefore.Substring(0, tempLine + 1);
                        strBefore = strBefore.Substring(tempLine + 1);
                    }
                    if (strAfter.Contains("\n"))
                    {
                        int endtw2 = strAfter.IndexOf("\n");
                        strAfter = strAfter.Substring(0, endtw2 + 1);
                    }
                    string strg = strBefore + strAfter;
                    if (!(igs.IsInCmtLineForOnlyLetter(strg, tPex) || !igs.IsInCmtLineForOnlyLetter(strg, "G65") || !igs.IsInCmtLineForOnlyLetter(strg, "G66")))
                    {
                        // Skips the two letters TW or TC and reads the digits that follow as the
                        // tool number.
                        int inn = myConvertor.ToInt32(tPex.Substring(2));
                        if (tPex.ToUpper().Contains("TW"))
                        {
                            int pocketNo = myFunctionModel.SearchPocketNo(inn, "TW", PktSelection.MachPktTlJbtlList);
                            string toolPro = tPex + "<!-" + pocketNo + "-->";
                            GenFadal88Gcode.ReplaceTlNoFn(ref strg, inn, toolPro, "TW");
                        }
                        else if (tPex.Contains("TC"))
                        {
                            string itertid = "C" + inn;
                            int pocketNo = myFunctionModel.SearchPocketNo(PktSelection.HdTnCMTlDic[itertid], "TC", PktSelection.MachPktTlJbtlList);
                            string toolPro = tPex + "<!-" + pocketNo + "-->";
                            GenFadal88Gcode.ReplaceTlNoFn(ref strg, inn, toolPro, "TC");
                        }
                    }
                    // line holds the untouched text between the last handled line and this one.
                    // The handled line itself follows, changed or not.
                    strOut = strOut.Append(line);
                    strOut = strOut.Append(strg);
                    matTW = _regTW.Match(str);
                }
                // Text after the last matching line is appended unchanged, so no part of the
                // master is lost.
                strOut.Append(str);
                MasterCode = strOut.ToString();
                string MasterCodePath = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\"
                            + JobSelect.JobFolderName + "\\" + JobSelect.ProgramFile + ".SAM";
                myFunctionModel.SaveFiles(MasterCodePath, MasterCode);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// True when SendSetup reports that the text was sent through serialPort1, with progress
        /// shown on progressBar1.
        /// </summary>
        private bool Send(string sendText)
        {
            if (myFunctionModel.SendSetup(sendText, serialPort1, MsgLab, progressBar1))
                return true;
            return false;
        }
        /// <summary>
        /// Set by IniSerialPort. SendSave tries to open the port again whenever it is still false.
        /// </summary>
        private bool serialPortReady = false;
        /// <summary>
        /// With data transfer on, sends UploadedGCodes over the serial port. After success it
        /// saves, updates the machine button and either returns to job selection or toggles the
        /// machine. With transfer off, it hides the editor behind an ExportForm that offers a file
        /// named "O" plus the program number plus ".TXT".
        /// </summary>
        private void SendSave()
        {
            if (machine.DataTransOn)
            {
                if (serialPortReady == false)
                {
                    IniSerialPort();
                }
                if (serialPortReady)
                {
                    if (Send(UploadedGCodes))
                    {
                        SaveClick();
                        MachBttn.On = machine.RunOn;
                        // Yes goes back to job selection. Any other answer calls TurnOnOffMachine
                        // and stays in the editor.
                        if (YesNoSmalFrm.Show("TransOK") == DialogResult.Yes)
                        {
                            ReturnJobSelectPage();
                        }
                        else
                        {
                            myFunctionModel.TurnOnOffMachine(MachBttn, JobSelect.MachNo, MsgLab);
                        }
                    }
                    else
                    {
                        MsgLab.Text = "Failed to send file!";
                    }
                }
            }
            else
            {
                ExportForm efm = new ExportForm();
                efm.FContent = UploadedGCodes;
                efm.FName = "O" + JobSelect.ProgramNumber + ".TXT";
                this.Hide();
                efm.ShowDialog(this);
                if (efm.ExptdYes)
                {
                    efm.Dispose();
                    try
                    {
                        SaveClick();
                        ReturnJobSelectPage();
                    }
                    catch
                    {
                        // If saving fails after an export, the editor is shown again before the
                        // exception goes on to the caller's catch, so the user is not left without
                        // a window.
                        Show();
                        throw;
                    }
                }
                else
                {
                    efm.Dispose();
                    Show();
                }
            }
        }

        /// <summary>
        /// Return Job Select Page
        /// </summary>
        private void ReturnJobSelectPage()
        {
            // Setting Run to the type name JobSelect before closing tells the program which page
            // to open next. Closing also triggers FormClosing, which closes the serial port.
            TWformObject.Run = typeof(JobSelect).Name;
            this.Close();
        }
        private void IniSerialPort()
        {
            try
            {
                // Every setting of the port is taken from the current machine. Any failure is
                // logged and leaves serialPortReady false, so the next send tries again.
                myFunctionModel.IniSerialPortV(serialPort1, 
                    machine.PortName, 
                    machine.BaudRate,
                    machine.myParity, machine.DataBits,
                    machine.myStopBits, machine.myHandshake,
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
        /// <summary>
        /// Throws when Save fails, which stops SendSave before it returns to job selection or turns
        /// the machine on. After a good save, the event log is written, and the multi-setup switch
        /// is updated when MultiSetupOn is set.
        /// </summary>
        private void SaveClick()
        {
            if (Save())
            {
                #region Save EventLog
                EventLogFn();
                #endregion

                #region -- Touch Settingchange to machine multsetupon
                if (machine.MultiSetupOn)
                {
                    JobSelect.MachMultiOnOff(MachNo);
                    JobSelect.SaveMultiOnOff(MachNo, MsgLab);

                }
                #endregion
            }
            else
                throw new Exception("Failed to save data!");
        }
        private bool FlagToSaveTlInUse = true;
        /// <summary>
        /// Writes the job code to the current-code file first, then returns whatever
        /// TurnOnAndSaveMachJbInfo.Save reports.
        /// </summary>
        private bool Save()
        {
            bool save = false;
            SaveGCodeFn();
            TurnOnAndSaveMachJbInfo TurnOnAndSave = new TurnOnAndSaveMachJbInfo(machine, MsgLab, FlagToSaveTlInUse);
            save = TurnOnAndSave.Save();
            return save;
        }

        private void SaveGCodeFn()
        {
            // The file name is built from the MachineNo label text set in Load, so each machine
            // has its own current-code file in that folder.
            string tempFileName1 = "CurrentGCode" + MachineNo.Text + ".SAM";
            string tempFilePath = "C:\\SAM\\Files" + "\\" + tempFileName1;
            myFunctionModel.SaveFiles(tempFilePath, UploadedGCodes);
        }
        /// <summary>
        /// Joins the tool numbers of the installed and removed pairs with commas, for example "3,
        /// 7", and logs the upload sentence made by CmdTxtEvntLog.
        /// </summary>
        private void EventLogFn()
        {
            string installedToolStr, removedToolStr;
            StringBuilder sb2 = new StringBuilder();
            for (int i = 0; i < PktSelection.RptAddPcktTlPairList.Count; i++)
            {
                if (i > 0)
                {
                    sb2.Append(", ");
                }
                sb2.Append(PktSelection.RptAddPcktTlPairList[i].tn);
            }
            installedToolStr = sb2.ToString();
            StringBuilder sb3 = new StringBuilder();
            for (int i = 0; i < PktSelection.RptRmvdPcktTlPairList.Count; i++)
            {
                if (i > 0)
                {
                    sb3.Append(", ");
                }
                sb3.Append(PktSelection.RptRmvdPcktTlPairList[i].tn);
            }    
            removedToolStr = sb3.ToString();
            StringBuilder sb = CmdTxtEvntLog(installedToolStr, removedToolStr);
            myFunctionModel.SaveEventLog(sb.ToString(), "");
        }
        /// <summary>
        /// Builds the log sentence from static job and machine data plus the two tool lists. It
        /// reads no state of the form, so it can be static.
        /// </summary>
        static private StringBuilder CmdTxtEvntLog(string installedToolStr,
            string removedToolStr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Upload program [ ");
            sb.Append(JobSelect.ProgramNumber);
            sb.Append(" ] to Machine [ ");
            sb.Append(myStaticVar.MachTlTypeChosen);
            sb.Append(JobSelect.MachNo);
            sb.Append(" ] for job [ ");
            sb.Append(JobSelect.JobFolderName);
            sb.Append(" ], install tools [ ");
            sb.Append(installedToolStr);
            sb.Append(" ], remove tools [ ");
            sb.Append(removedToolStr);
            sb.Append(" ],upload 007 file, and automaticall turn on Machine [ ");
            sb.Append(myStaticVar.MachTlTypeChosen);
            sb.Append(JobSelect.MachNo);
            sb.Append(" ]");
            return sb;
        }

        /// <summary>
        /// Without G-code edit permission, nothing changes. Otherwise UploadedGCodes takes the job
        /// box text, which makes UpdateSavePic show the saved state.
        /// </summary>
        private void SaveGCode()
        {
            if (!TWformObject.Instance.user.GCodeEdit)
            {
                MsgLab.Text = "Warning: You have no permission to change G-code!";
                return;
            }

            UploadedGCodes = richTextBox2.Text;
            if (machine.JobNo == JobSelect.ProgramNumber)//this is not for setup page setting session.
            {
                SaveGCodeFn();
            }
        }
        /// <summary>
        /// Caret position recorded by the last click in the job box, passed to the line moves and
        /// to searching.
        /// </summary>
        private int OriStart2;
        /// <summary>
        /// Runs on the UI thread for backgroundWorker3. The line counts must match, or nothing is
        /// changed. In each pair of non-empty lines that differ, the address words are extracted on
        /// both sides. When the counts match, every pair of words that differ but share their first
        /// letter has the master word replaced by the job word. For example, master "G1 X1.5 Y2.0"
        /// against job "G1 X1.6 Y2.0" turns X1.5 into X1.6.
        /// </summary>
        private void SaveMasterCode(BackgroundWorker worker, DoWorkEventArgs e)
        {
            string master = richTextBox1.Text;
            string job = richTextBox2.Text;
            string[] linesMaster;
            linesMaster = master.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] linesJob;
            linesJob = job.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            if (linesMaster.Length != linesJob.Length)
            {
                MsgLab.Text = "Failed to save changes!";
                return;
            }

            bool changedInOneWord = false;
            for (int i = 0; i < linesMaster.Length; i++)
            {
                string lxM = linesMaster[i];
                string lxJ = linesJob[i];
                if (lxM != "" && lxJ != "" && lxM != lxJ)
                {
                    // The pattern is case-sensitive and allows several leading letters. Words such
                    // as "XY1" are then rejected by CheckInputFormat, so only single-letter words
                    // are copied.
                    MatchCollection collM = Regex.Matches(lxM, @"[XYZABCUVWFSQIJKRD]+[+-]?\d*\.?\d*");
                    MatchCollection collJ = Regex.Matches(lxJ, @"[XYZABCUVWFSQIJKRD]+[+-]?\d*\.?\d*");
                    if (collM.Count == collJ.Count)
                    {
                        for (int j = 0; j < collM.Count; j++)
                        {
                            string strM = collM[j].Value;
                            string strJ = collJ[j].Value;
                            if (CheckInputFormat(strM) && CheckInputFormat(strJ) && strM != strJ)
                            {
                                string strpreM = strM.Substring(0, 1);
                                string strpreJ = strJ.Substring(0, 1);
                                if (strpreM == strpreJ)
                                {
                                    // String.Replace changes every copy of the word on that master
                                    // line, not only the copy in the same position.
                                    linesMaster[i] = linesMaster[i].Replace(strM, strJ);
                                    changedInOneWord = true;
                                }
                            }
                        }
                    }
                }
            }
            if (changedInOneWord)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < linesMaster.Length; i++)
                {
                    // A trailing empty line is dropped, since AppendLine already ends the previous
                    // line with a break.
                    if (i == linesMaster.Length - 1 && linesMaster[i] == "")
                        break;
                    sb.AppendLine(linesMaster[i]);
                }
                richTextBox1.ReadOnly = false;
                richTextBox1.Text = myFunctionModel.AddTimestamp(sb.ToString(),controllerType);
                richTextBox1.ReadOnly = true;

                // Setting Text clears the old coloring, and HighlightDif then paints the
                // differences again against the new master.
                richTextBox2.Text = UploadedGCodes;
                MasterCode = richTextBox1.Text;

                HighlightDif(worker, e);

                //Save master code
                string tempFilePath1 = myStaticVar.SAMJobsPath +"\\"+controllerType+"\\" + JobSelect.JobFolderName + "\\Original Files";
                if (!Directory.Exists(tempFilePath1))
                {
                    Directory.CreateDirectory(tempFilePath1);
                }
               
                tempFilePath1 = tempFilePath1 + "\\" + JobSelect.ProgramFile + ".SAM";
                string masterCodePath = myStaticVar.SAMJobsPath + "\\"+controllerType+"\\" + JobSelect.JobFolderName + "\\" + JobSelect.ProgramFile + ".SAM";
                if (!File.Exists(tempFilePath1))
                {
                    // The untouched master is moved into "Original Files" only the first time.
                    // Later saves overwrite the live file and keep that first copy.
                    File.Move(masterCodePath, tempFilePath1);
                }
                myFunctionModel.SaveFiles(masterCodePath, MasterCode);

                sb.Remove(0, sb.Length);
                sb.Append("Update Master code for ");
                sb.Append(JobSelect.JobFolderName + "\\" + JobSelect.ProgramFile);
                myFunctionModel.SaveEventLog(sb.ToString(), "");
            }
        }
        /// <summary>
        /// Needs edit permission. In the job box, a successful delete marks its line again and puts
        /// the caret one place left of where it was. In the search or replace box, any character
        /// can be removed.
        /// </summary>
        private void BackSpace()
        {
            if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
            {
                return;
            }

            if (richTextBox2.Focused)
            {

                int oriStart = richTextBox2.SelectionStart;
                if (BackspaceDelFn(richTextBox2, "Backspace"))
                {
                    HighlightOneLineDif(richTextBox2.GetLineFromCharIndex(richTextBox2.SelectionStart));
                    richTextBox2.SelectionStart = oriStart - 1;

                    UpdateSavePic();
                }
            }
            else if (textBoxEx1.Focused)
            {
                BackspaceSRFn(textBoxEx1, "Backspace");
            }
            else if (textBoxEx2.Focused)
            {

                BackspaceSRFn(textBoxEx2, "Backspace");
            }
        }
        /// <summary>
        /// Deletes the character left of the caret, but only when it is a digit, a dot or a minus
        /// sign and CheckEditStatus allows the edit. The rest of the G-code, letters included,
        /// cannot be removed this way. At the start of the text nothing is removed.
        /// </summary>
        private bool BackspaceDelFn(RichTextBox rtb, string addorDel)
        {
            int position = 0;
            if (addorDel.Equals("Backspace") && rtb.SelectionStart > 0)
            {
                position = rtb.SelectionStart - 1;
            }
            else
            {
                return false;
            }
            Regex RepEditIn = new Regex(@"[0-9.-]",
                      RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (myFunctionModel.CheckEditStatus(rtb, "Backspace"))
            {
                string mytext = rtb.Text[position].ToString();
                MatchCollection ohok = RepEditIn.Matches(mytext);
                if (ohok.Count == 1)
                {
                    rtb.ReadOnly = false;
                    rtb.Select(position, 1);
                    rtb.Cut();
                    rtb.ReadOnly = true;
                    return true;
                }
                else
                {
                    WarnMsg();
                    return false;
                }
            }
            else
            {
                WarnMsg();
                return false;
            }
        }
        /// <summary>
        /// Removes the character left of the caret through Select and Cut, which goes through the
        /// clipboard. Nothing happens on an empty box or with the caret at 0.
        /// </summary>
        private void BackspaceSRFn(TextBoxEx rtb, string addorDel)
        {
            if (rtb.Text == "" || rtb.SelectionStart == 0)
            {
                return;
            }
            int position = 0;

            if (addorDel.Equals("Backspace") && rtb.SelectionStart > 0)
            {
                position = rtb.SelectionStart - 1;
            }
            string mytext = rtb.Text[position].ToString();
            rtb.ReadOnly = false;
            Clipboard.SetDataObject(mytext);
            rtb.Select(position, 1);
            rtb.Cut();
            rtb.ReadOnly = true;
        }
        private void WarnMsg()
        {
            MsgLab.Text = "Modification is not allowed!";
        }

        #region Push Search/Replace button on the keyboard
        /// <summary>
        /// Needs a search value. If the job box was not focused, its selection is cleared and it
        /// takes focus, so the search runs from its caret.
        /// </summary>
        private void SearchClick()
        {
            if (textBoxEx1.Text == "")
            {
                MsgLab.Text = "Input data to be searched first!";
                return;
            }
            if (!richTextBox2.Focused)
            {
                richTextBox2.SelectedText = "";
                richTextBox2.SelectionLength = 0;
                richTextBox2.Focus();
            }
            SearchFn(textBoxEx1.Text);
        }
        /// <summary>
        /// Passed by ref into MasterCodeFn.SearchFn, which keeps its end-of-text warning state
        /// there between calls. A click in the job box resets it.
        /// </summary>
        private bool SearchEndWarnFlag2 = false;

        /// <summary>
        /// Replaces every occurrence of oldStr in the job box, starting from the top. Both values
        /// must pass CheckInputFormat, and oldStr must begin with a letter from AllowChgdLetters
        /// that newStr shares. For example, "X1.5" to "X1.6" is accepted, while "X1.5" to "Y1.5" or
        /// a search for "1.5" is refused.
        /// </summary>
        private void ReplaceAll(string oldStr, string newStr)
        {
            if (KBDpic.Visible)
                KBDpic.Visible = false;

            if (oldStr == "")
                return;
            if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
            {
                return;
            }

            if (!CheckInputFormat(oldStr))
            {
                MsgLab.Text = "Input format is wrong.";
                return;
            }
            if (!CheckInputFormat(newStr))
            {
                MsgLab.Text = "Replacement value format is wrong.";
                return;
            }

            bool isXYZETC_oldStr = false;
            bool isXYZETC_newStr = false;
            // The first letter that oldStr starts with decides the type. The loop ends there
            // whether or not newStr matches, so a mismatch leaves isXYZETC_newStr false.
            foreach (string letter in AllowChgdLetters)
            {
                if (oldStr.StartsWith(letter))
                {
                    isXYZETC_oldStr = true;
                    if (newStr.StartsWith(letter))
                    {
                        isXYZETC_newStr = true;
                        break;
                    }
                    break;
                }
            }

            if (isXYZETC_oldStr == true && isXYZETC_newStr == false)
            {
                MsgLab.Text = "The search value type must match with the replacement value!";
                return;
            }

            if (isXYZETC_oldStr)
            {
                richTextBox2.SelectionStart = 0;
                int pos = 0;
                bool stopFlag = false;
                do
                {
                    pos = richTextBox2.SelectionStart;
                    // The match is selected (Find does so on Windows but not under Mono), and Paste
                    // then overwrites that selection with newStr through the clipboard. This
                    // replaces the clipboard's contents.
                    int find = richTextBox2.Find(oldStr, pos, RichTextBoxFinds.MatchCase);
                    if (find >= 0)
                    {
                        richTextBox2.Select(find, oldStr.Length);
                        richTextBox2.ReadOnly = false;
                        Clipboard.SetDataObject(newStr);
                        richTextBox2.Paste();
                        richTextBox2.ReadOnly = true;
                        // Each replaced line is checked against the master at once, and the
                        // selection moves past the inserted text. SearchFn then sets stopFlag when
                        // no more matches remain.
                        HighlightOneLineDif(richTextBox2.GetLineFromCharIndex(richTextBox2.SelectionStart));
                        richTextBox2.SelectionStart += newStr.Length;
                        SearchFn(oldStr, ref stopFlag);
                    }
                    else
                    {
                        break;
                    }
                }
                while (stopFlag == false);
            }
            else//The search input is not start with X,Y... etc.
            {
                MsgLab.Text = "For safty of using \"Replace All\", the input data must begin with the letter of the value type. For example,to replace X's value,it should start with \"X\", like \"X2.3456\".";
            }
            UpdateSavePic();
        }
        /// <summary>
        /// Replaces only when the current selection equals str1 exactly, and then moves on to the
        /// next match. Otherwise it just searches. When either value begins with an address letter,
        /// both must begin with the same one, so "1.5" to "X1.5" is refused. A bare number is
        /// replaced only where CheckEditStatus allows adding.
        /// </summary>
        private void Replace(string str1, string str2)
        {
            if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
            {
                return;
            }

            if (!richTextBox2.Focused)
            {
                richTextBox2.Focus();
            }

            if (!CheckInputFormat(str1))
            {
                MsgLab.Text = "Searching data format is wrong.";
                return;
            }
            if (!CheckInputFormat(str2))
            {
                MsgLab.Text = "Replacement value format is wrong.";
                return;
            }

            bool isXYZETC_str1 = false;
            bool isXYZETC_str2 = false;
            string letter1 = "";
            string letter2 = "";

            foreach (string letter in AllowChgdLetters)
            {
                if (str1.StartsWith(letter))
                {
                    isXYZETC_str1 = true;
                    letter1 = letter;
                    break;
                }
            }
            foreach (string letter in AllowChgdLetters)
            {
                if (str2.StartsWith(letter))
                {
                    isXYZETC_str2 = true;
                    letter2 = letter;
                    break;
                }
            }
            if (isXYZETC_str1 || isXYZETC_str2)
            {
                if (letter1 != letter2)
                {
                    MsgLab.Text = "The searching value type must match with the replacement value!";
                    return;
                }
            }
            if (isXYZETC_str1)
            {
                string txx = richTextBox2.SelectedText;
                if (txx == str1)
                {
                    richTextBox2.ReadOnly = false;
                    Clipboard.SetDataObject(str2);
                    richTextBox2.Paste();
                    richTextBox2.ReadOnly = true;
                    HighlightOneLineDif(richTextBox2.GetLineFromCharIndex(richTextBox2.SelectionStart));
                    richTextBox2.SelectionStart += str2.Length;
                    SearchFn(str1);
                }
                else
                {
                    SearchFn(str1);
                }
            }
            else//The search input is not start with X,Y... etc.
            {
                string txx = richTextBox2.SelectedText;
                if (txx == str1)
                {
                    if (myFunctionModel.CheckEditStatus(richTextBox2, "Add"))
                    {
                        richTextBox2.ReadOnly = false;
                        Clipboard.SetDataObject(str2);
                        richTextBox2.Paste();
                        richTextBox2.ReadOnly = true;
                        HighlightOneLineDif(richTextBox2.GetLineFromCharIndex(richTextBox2.SelectionStart));
                        richTextBox2.SelectionStart += str2.Length;
                        SearchFn(str1);
                    }
                    else
                    {
                        MsgLab.Text = "Not allowed to edit here!";
                    }
                }
                else
                {
                    SearchFn(str1);
                }
            }
            UpdateSavePic();
        }
        /// <summary>
        /// Wrapper for single searches; the stop flag it passes is thrown away. ReplaceAll uses the
        /// overload below to learn when to stop.
        /// </summary>
        private void SearchFn(string str)
        {
            if (KBDpic.Visible)
                KBDpic.Visible = false;
            bool stopFlag = false;
            MasterCodeFn.SearchFn(richTextBox2, str, ref SearchEndWarnFlag2, OriStart2, MsgLab, ref stopFlag);
        }
        private void SearchFn(string str, ref bool stopFlag)
        {
            if (KBDpic.Visible)
                KBDpic.Visible = false;

            MasterCodeFn.SearchFn(richTextBox2, str, ref SearchEndWarnFlag2, OriStart2, MsgLab, ref stopFlag);
        }
        #endregion

        /// <summary>
        /// In the job box, undo runs on both boxes, because each edit also recolors the master box.
        /// ClearUndo after loading keeps undo from reaching the initial highlighting.
        /// </summary>
        private void UndoFn()
        {
            if (richTextBox2.Focused)
            {
                KeyBoardEditBase.Undo(richTextBox2, MsgLab);
                KeyBoardEditBase.Undo(richTextBox1, MsgLab);
            }
            else if (textBoxEx1.Focused)
            {
                KeyBoardEditBase.Undo(textBoxEx1, MsgLab);
            }
            else if (textBoxEx2.Focused)
            {
                KeyBoardEditBase.Undo(textBoxEx2, MsgLab);
            }
        }
        #endregion

        #region Main Procedure--------------------
        /// <summary>
        /// Order matters here. Rectangles are prepared before any input arrives, then the machine
        /// and controller are read before the syntax helper and serial port that depend on them.
        /// The boxes stay hidden until backgroundWorker2 finishes marking differences. The
        /// background image is set in finally, even when an earlier step throws.
        /// </summary>
        private void GcodeEditorFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                #region Initial Input text -------------
                richTextBox1.Enabled = false;
                richTextBox1.WordWrap = false;
                richTextBox2.WordWrap = false;

                #endregion 
                MachNo = JobSelect.MachNo;
                machine = TWformObject.Instance.machine[MachNo - 1];
                MachineTotalPocket = machine.Pocket;
                MachineNo.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                controllerType = TWformObject.Instance.machine[JobSelect.MachNo - 1].Controller;
                // Only an exact controller name of "Fadal 88" selects the Fadal syntax class; any
                // other value gets the other syntax class.
                if (controllerType.Equals("Fadal 88"))
                {
                    igs = new Fadal88CodeSyntax();
                }
                else
                {
                    igs = new HaasFanucCodeSyntax();
                }
                SetActiveJobFolderFile(machine);

                // With serial transfer on, the port is opened now and the export switch is shown
                // off. Without it, the export switch is shown on.
                if (machine.DataTransOn)
                {
                    IniSerialPort();
                    ExportBttn.On = false;
                }
                else
                {
                    ExportBttn.On = true;
                }
                myFunctionModel.GetNSavePic(NSavepic);
                TlImagPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\SAM\\Mt-edt1.jpg");
                SandRPanel.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\S&Rcde-edt.jpg");
                KBDpic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\CEdtKeyb-edt.jpg");
                HideTlImage();
                HideSandRPanel();
                ShowMachBttnVisible();
                OnOffMach.SetOnOffBttnVal(MachBttn, JobSelect.MachNo);
                // Panel positions set here replace the designer positions, which are used only for
                // layout in the designer.
                TlImagPanel.Location = new Point(814, 125);
                SandRPanel.Location = new Point(800, 116);
                KBDpic.Location = new Point(0, 468);
                richTextBox1.Visible = false;
                richTextBox2.Visible = false;
                progressBar1.Visible = true;
                backgroundWorker2.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\CEdt.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region GcodeEditor
        /// <summary>
        /// In the job box, it needs edit permission and a spot that CheckEditStatus allows, then
        /// inserts the text and marks the line again. The caret goes to one past its old place,
        /// which matches the single characters the keypads send. The search box needs no
        /// permission, and the replace box does.
        /// </summary>
        private void InputCharacters(string str)
        {
            if (richTextBox2.Focused)
            {
                if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
                {
                    return;
                }

                if (myFunctionModel.CheckEditStatus(richTextBox2, "Add"))
                {
                    int selStart = richTextBox2.SelectionStart;
                    KeyBoardEditBase.InputCharacters(richTextBox2, str);
                    HighlightOneLineDif(richTextBox2.GetLineFromCharIndex(richTextBox2.SelectionStart));
                    richTextBox2.SelectionStart = selStart + 1;
                    UpdateSavePic();
                }
                else
                {
                    MsgLab.Text = "Not allowed to edit here!";
                }
            }
            else if (textBoxEx1.Focused)
            {
                KeyBoardEditBase.InputCharacters(textBoxEx1, str);
            }
            else if (textBoxEx2.Focused)
            {
                if (!TWformObject.Instance.user.AllowEditGcodePermission(MsgLab))
                {
                    return;
                }

                KeyBoardEditBase.InputCharacters(textBoxEx2, str);
            }
        }
        private void ToolDisc_Click(object sender, EventArgs e)
        {
            HideTlImage();
            ShowMachBttnVisible();
        }
        private void HideTlImage()
        {
            this.TlImagPanel.Visible = false;
        }
        private void ShowTlImage()
        {
            this.TlImagPanel.Visible = true;
        }

        private void HideSandRPanel()
        {
            SandRPanel.Visible = false;
        }
        private void ShowSandRPanel()
        {
            SandRPanel.Visible = true;
        }

        private void HideMachBttn()
        {
            MachBttn.Visible = false;
        }
        private void ShowMachBttnVisible()
        {
            MachBttn.Visible = true;
        }
        /// <summary>
        /// NSavepic visible means the job box equals UploadedGCodes. Hidden means there are unsaved
        /// edits, and only then does the Save area react.
        /// </summary>
        private void UpdateSavePic()
        {
            if (UploadedGCodes != richTextBox2.Text)
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }
        /// <summary>
        /// Routes a click by its index in mySRRectArray: close, replace all, replace, find,
        /// keyboard. Both replace actions require both boxes to be filled first.
        /// </summary>
        private void SandRPanel_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (mySRRectArray[0].IsInside(cursorX, cursorY))
                {
                    HideSandRPanel();
                    ShowMachBttnVisible();
                }
                else if (mySRRectArray[1].IsInside(cursorX, cursorY))
                {
                    if (textBoxEx1.Text == "")
                    {
                        MsgLab.Text = "Input data to be replaced first!";
                        return;
                    }
                    if (textBoxEx2.Text == "")
                    {
                        MsgLab.Text = "Input data to replace first!";
                        return;
                    }
                    richTextBox2.Focus();
                    ReplaceAll(textBoxEx1.Text, textBoxEx2.Text);
                }
                else if (mySRRectArray[2].IsInside(cursorX, cursorY))
                {
                    if (textBoxEx1.Text == "")
                    {
                        MsgLab.Text = "Input searching data first!";
                        return;
                    }
                    if (textBoxEx2.Text == "")
                    {
                        MsgLab.Text = "Input replacement value first!";
                        return;
                    }
                    Replace(textBoxEx1.Text, textBoxEx2.Text);
                }
                else if (mySRRectArray[3].IsInside(cursorX, cursorY))
                {
                    SearchClick();
                }
                else if (mySRRectArray[4].IsInside(cursorX, cursorY))
                {
                    KBDpic.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region BackgoundWorker3----save master code
        /// <summary>
        /// Work submitted through BeginInvoke runs on the UI thread, so while SaveMasterCode runs,
        /// the progress reports it makes are queued and drawn only after it returns.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                /*Set the culture both currents to USA(en-US)*/
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                BackgroundWorker worker = sender as BackgroundWorker;
                EndInvoke(BeginInvoke((MethodInvoker)delegate { SaveMasterCode(worker, e); }));
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        private void backgroundWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        /// <summary>
        /// Once the master save has finished, the bar is hidden and the save indicator is refreshed
        /// against the new UploadedGCodes.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBar1.Visible = false;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        #endregion
        #region  BackgrounderWorker4-- Highlight dif between masterCode and selfEdited for Going to Page show up----

        /// <summary>
        /// Started after the Extractor returns. The job box was replaced with its code, so the
        /// differences to the master are marked again.
        /// </summary>
        private void backgroundWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                /*Set the culture both currents to USA(en-US)*/
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                BackgroundWorker worker = sender as BackgroundWorker;
                EndInvoke(BeginInvoke((MethodInvoker)delegate { HighlightDif(worker, e); }));
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        private void backgroundWorker4_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        private void backgroundWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBar1.Visible = false;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        #endregion
        #region BackgroundWorker2-----Edit first page first load
        /// <summary>
        /// Started from Load, with both boxes hidden, to mark the differences before the user sees
        /// them.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                /*Set the culture both currents to USA(en-US)*/
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                BackgroundWorker worker = sender as BackgroundWorker;
                EndInvoke(BeginInvoke((MethodInvoker)delegate { HighlightDif(worker, e); }));
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        /// <summary>
        /// Shows the boxes, matches the master box font to the job box font, puts both carets at
        /// the top, and takes both texts as the saved baseline. ClearUndo keeps the first undo from
        /// removing the highlighting. The master box stays disabled, so it cannot be clicked or
        /// edited.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBar1.Visible = false;
                richTextBox1.Visible = true;
                richTextBox2.Visible = true;
                richTextBox1.ReadOnly = false;
                richTextBox1.Font = richTextBox2.Font;
                richTextBox1.ReadOnly = true;
                richTextBox1.SelectionStart = 0;
                richTextBox1.SelectionLength = 0;
                richTextBox2.Focus();
                richTextBox2.SelectionStart = 0;
                richTextBox2.SelectionLength = 0;
                MasterCode = richTextBox1.Text;
                UploadedGCodes = richTextBox2.Text;

                OldGcodes = UploadedGCodes;

                richTextBox1.ClearUndo();
                richTextBox2.ClearUndo();
                richTextBox1.Enabled = false;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                ShowMsg(ex.Message);
            }
        }
        #endregion

        #region MachBttn
        /// <summary>
        /// Switches the current machine on or off, and TurnOnOffMachine updates MachBttn to match.
        /// </summary>
        private void MachBttn_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.TurnOnOffMachine(MachBttn, JobSelect.MachNo, MsgLab);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region ----Export tab--------
        /// <summary>
        /// Flips the button first, then ExpOnOffFn saves the export setting for this machine from
        /// the button's new state.
        /// </summary>
        private void ExportBttn_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.OnOffBttnClickFn(ExportBttn);
                mef.ExpOnOffFn(MachNo, ExportBttn, MsgLab);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void ExportBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, ExportBttn, "Click here to turn ON or OFF for exporting the file to external storage device");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
        /// <summary>
        /// Runs on every close, including the return to job selection, so the port opened in Load
        /// or for sending is released.
        /// </summary>
        private void GcodeEditorFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region
            myFunctionModel.CloseSerialport(serialPort1);
            #endregion
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns timer1 and serialPort1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Both text boxes start read-only and unwrapped, and the keyboard
        /// picture, progress bar and panels start hidden or are hidden in Load. Code that edits
        /// text lifts ReadOnly only for the moment of the change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.richTextBox2 = new CaldeVo.Common.RichTextBoxEx();
            this.richTextBox1 = new CaldeVo.Common.RichTextBoxEx();
            this.TlImagPanel = new DoubleBufferPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.ToolDisc = new System.Windows.Forms.RichTextBox();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.pic01 = new System.Windows.Forms.PictureBox();
            this.SandRPanel = new DoubleBufferPanel();
            this.textBoxEx2 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx1 = new CaldeVo.Common.TextBoxEx();
            this.KBDpic = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker4 = new System.ComponentModel.BackgroundWorker();
            this.MachBttn = new OnOffButton.OnOffButton();
            this.MachineNo = new System.Windows.Forms.Label();
            this.ExportBttn = new OnOffButton.OnOffButton();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.TlImagPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).BeginInit();
            this.SandRPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KBDpic)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(200, 6);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(166, 17);
            this.SelectedJobLabel.TabIndex = 189;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(823, 28);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 190;
            this.NSavepic.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.richTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox2.Location = new System.Drawing.Point(407, 29);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(392, 652);
            this.richTextBox2.TabIndex = 1;
            this.richTextBox2.Text = "";
            this.richTextBox2.WordWrap = false;
            this.richTextBox2.VScroll += new System.EventHandler(this.richTextBox2_VScroll);
            this.richTextBox2.HScroll += new System.EventHandler(this.richTextBox2_HScroll);
            this.richTextBox2.Click += new System.EventHandler(this.richTextBox2_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(9, 29);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(392, 652);
            this.richTextBox1.TabIndex = 191;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // TlImagPanel
            // 
            this.TlImagPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlImagPanel.Controls.Add(this.label1);
            this.TlImagPanel.Controls.Add(this.ToolWallNum);
            this.TlImagPanel.Controls.Add(this.ToolDisc);
            this.TlImagPanel.Controls.Add(this.TlStatusLabel);
            this.TlImagPanel.Controls.Add(this.pic01);
            this.TlImagPanel.Location = new System.Drawing.Point(85, 62);
            this.TlImagPanel.Name = "TlImagPanel";
            this.TlImagPanel.Size = new System.Drawing.Size(199, 212);
            this.TlImagPanel.TabIndex = 192;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 19);
            this.label1.TabIndex = 139;
            this.label1.Click += new System.EventHandler(this.ToolDisc_Click);
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(11, 83);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(177, 15);
            this.ToolWallNum.TabIndex = 138;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = System.Drawing.Color.White;
            this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new System.Drawing.Point(3, 100);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new System.Drawing.Size(193, 90);
            this.ToolDisc.TabIndex = 137;
            this.ToolDisc.Text = "";
            this.ToolDisc.Enter += new System.EventHandler(this.richTextBox2_Enter);
            this.ToolDisc.Click += new System.EventHandler(this.ToolDisc_Click);
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(125, 6);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(69, 71);
            this.TlStatusLabel.TabIndex = 136;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic01
            // 
            this.pic01.BackColor = System.Drawing.SystemColors.ControlText;
            this.pic01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic01.Cursor = System.Windows.Forms.Cursors.Default;
            this.pic01.Location = new System.Drawing.Point(11, 6);
            this.pic01.Name = "pic01";
            this.pic01.Size = new System.Drawing.Size(91, 71);
            this.pic01.TabIndex = 133;
            this.pic01.TabStop = false;
            // 
            // SandRPanel
            // 
            this.SandRPanel.Controls.Add(this.textBoxEx2);
            this.SandRPanel.Controls.Add(this.textBoxEx1);
            this.SandRPanel.Location = new System.Drawing.Point(476, 47);
            this.SandRPanel.Name = "SandRPanel";
            this.SandRPanel.Size = new System.Drawing.Size(223, 355);
            this.SandRPanel.TabIndex = 193;
            this.SandRPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SandRPanel_MouseMove);
            this.SandRPanel.Click += new System.EventHandler(this.SandRPanel_Click);
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx2.Location = new System.Drawing.Point(22, 298);
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.ReadOnly = true;
            this.textBoxEx2.Size = new System.Drawing.Size(188, 29);
            this.textBoxEx2.TabIndex = 1;
            this.textBoxEx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx1.Location = new System.Drawing.Point(22, 88);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.ReadOnly = true;
            this.textBoxEx1.Size = new System.Drawing.Size(188, 29);
            this.textBoxEx1.TabIndex = 0;
            this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KBDpic
            // 
            this.KBDpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.KBDpic.Location = new System.Drawing.Point(0, 468);
            this.KBDpic.Name = "KBDpic";
            this.KBDpic.Size = new System.Drawing.Size(1025, 300);
            this.KBDpic.TabIndex = 194;
            this.KBDpic.TabStop = false;
            this.KBDpic.Visible = false;
            this.KBDpic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KBDpic_MouseMove);
            this.KBDpic.Click += new System.EventHandler(this.KBDpic_Click);
            this.KBDpic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KBDpic_MouseDown);
            this.KBDpic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KBDpic_MouseUp);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(568, 5);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(230, 18);
            this.progressBar1.TabIndex = 195;
            this.progressBar1.Visible = false;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            this.backgroundWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker3_ProgressChanged);
            // 
            // backgroundWorker4
            // 
            this.backgroundWorker4.WorkerReportsProgress = true;
            this.backgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker4_DoWork);
            this.backgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker4_RunWorkerCompleted);
            this.backgroundWorker4.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker4_ProgressChanged);
            // 
            // MachBttn
            // 
            this.MachBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.MachBttn.AutoAlignText = true;
            this.MachBttn.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn.DrawHeigth = 57;
            this.MachBttn.DrawingX = 10;
            this.MachBttn.DrawingY = 30;
            this.MachBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.MachBttn.DrawWidth = 83;
            this.MachBttn.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn.FlashOn = false;
            this.MachBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn.Location = new System.Drawing.Point(812, 223);
            this.MachBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn.Name = "MachBttn";
            this.MachBttn.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn.OffText = "OFF";
            this.MachBttn.OffTextX = 23;
            this.MachBttn.OffTextY = 56;
            this.MachBttn.On = true;
            this.MachBttn.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn.OnText = "ON";
            this.MachBttn.OnTextX = 30;
            this.MachBttn.OnTextY = 56;
            this.MachBttn.ShowText = true;
            this.MachBttn.Size = new System.Drawing.Size(97, 100);
            this.MachBttn.TabIndex = 184;
            this.MachBttn.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn.Thickness = 0F;
            this.MachBttn.Click += new System.EventHandler(this.MachBttn_Click);
            // 
            // MachineNo
            // 
            this.MachineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MachineNo.BackColor = System.Drawing.Color.Transparent;
            this.MachineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineNo.Location = new System.Drawing.Point(529, 6);
            this.MachineNo.Name = "MachineNo";
            this.MachineNo.Size = new System.Drawing.Size(38, 17);
            this.MachineNo.TabIndex = 197;
            this.MachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExportBttn
            // 
            this.ExportBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.ExportBttn.AutoAlignText = true;
            this.ExportBttn.BackColor = System.Drawing.Color.Transparent;
            this.ExportBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExportBttn.DrawHeigth = 54;
            this.ExportBttn.DrawingX = 6;
            this.ExportBttn.DrawingY = 30;
            this.ExportBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.ExportBttn.DrawWidth = 78;
            this.ExportBttn.EdgeColor = System.Drawing.Color.Black;
            this.ExportBttn.FlashOn = false;
            this.ExportBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportBttn.Location = new System.Drawing.Point(913, 19);
            this.ExportBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ExportBttn.Name = "ExportBttn";
            this.ExportBttn.OffFillColor = System.Drawing.Color.Red;
            this.ExportBttn.OffText = "OFF";
            this.ExportBttn.OffTextX = 23;
            this.ExportBttn.OffTextY = 56;
            this.ExportBttn.On = false;
            this.ExportBttn.OnFillColor = System.Drawing.Color.Lime;
            this.ExportBttn.OnText = "ON";
            this.ExportBttn.OnTextX = 30;
            this.ExportBttn.OnTextY = 56;
            this.ExportBttn.ShowText = true;
            this.ExportBttn.Size = new System.Drawing.Size(94, 90);
            this.ExportBttn.TabIndex = 198;
            this.ExportBttn.TextColor = System.Drawing.Color.Yellow;
            this.ExportBttn.Thickness = 0F;
            this.ExportBttn.Click += new System.EventHandler(this.ExportBttn_Click);
            this.ExportBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExportBttn_MouseMove);
            // 
            // GcodeEditorFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ExportBttn);
            this.Controls.Add(this.MachineNo);
            this.Controls.Add(this.MachBttn);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.KBDpic);
            this.Controls.Add(this.TlImagPanel);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.SandRPanel);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.richTextBox2);
            this.Name = "GcodeEditorFrm";
            this.Text = "GcodeEditorFrm";
            this.Load += new System.EventHandler(this.GcodeEditorFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GcodeEditorFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.GcodeEditorFrm_DoubleClick);
            this.Click += new System.EventHandler(this.GcodeEditorFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GcodeEditorFrm_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GcodeEditorFrm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GcodeEditorFrm_MouseMove);
            this.Controls.SetChildIndex(this.richTextBox2, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.SandRPanel, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.TlImagPanel, 0);
            this.Controls.SetChildIndex(this.KBDpic, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.MachBttn, 0);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.ExportBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.TlImagPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).EndInit();
            this.SandRPanel.ResumeLayout(false);
            this.SandRPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KBDpic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label SelectedJobLabel;
        /// <summary>
        /// The saved-state picture. Its visibility, set by UpdateSavePic, also gates the Save
        /// button.
        /// </summary>
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The job G-code the user edits, read-only except during a programmatic change.
        /// </summary>
        private CaldeVo.Common.RichTextBoxEx richTextBox2;
        /// <summary>
        /// The master program, shown for comparison. It follows the job box's scrolling and is
        /// rewritten only by SaveMasterCode.
        /// </summary>
        private CaldeVo.Common.RichTextBoxEx richTextBox1;
        private DoubleBufferPanel TlImagPanel;
        private System.Windows.Forms.PictureBox pic01;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.RichTextBox ToolDisc;
        private System.Windows.Forms.Label ToolWallNum;
        private System.Windows.Forms.Label label1;
        private DoubleBufferPanel SandRPanel;
        private CaldeVo.Common.TextBoxEx textBoxEx1;
        private CaldeVo.Common.TextBoxEx textBoxEx2;
        /// <summary>
        /// Pop-up keyboard picture. Its keys are found by hit tests on KeyBoardRect after
        /// offsetting by its location.
        /// </summary>
        private System.Windows.Forms.PictureBox KBDpic;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.ComponentModel.BackgroundWorker backgroundWorker4;
        protected OnOffButton.OnOffButton MachBttn;
        private System.Windows.Forms.Label MachineNo;
        protected OnOffButton.OnOffButton ExportBttn;
        /// <summary>
        /// Opened from the current machine's settings by IniSerialPort and closed in FormClosing.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        #endregion
    }
}
