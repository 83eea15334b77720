/*
 * Turns mouse positions on a drawn on-screen keyboard into edits of a TextBoxEx or RichTextBoxEx.
 * Fifty-six key rectangles are laid out in four rows of fourteen. A position is tested against
 * them in order, and the first hit yields either a literal character or a command word such as
 * "MvUp" or "Del". Input passes that string to whichever box editTxtType selects, and
 * InputCharacters either pastes the literal or runs the matching caret or edit helper. The static
 * PosInLine holds a target column that Home, End and GetPosInLine write and the vertical moves
 * read. Holding a repeatable key sets one flag and starts timer1, and each tick repeats that
 * action until mouse-up.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /// <summary>
    /// The class does not declare MsgLab or toolTip1, so both come from my16BttnForm. Every handler
    /// here reports exceptions through MsgLab instead of letting them escape.
    /// </summary>
    public class KeyBoardEditBase : my16BttnForm
    {

        /// <summary>
        /// Index i holds Bt(i+1) for i from 0 to 55, and index 56 holds wholesize.
        /// KeyBdEditBaseClick, KeyBdMouseMove, KeyBdMouseDown and KeyBdMouseUp all address keys by
        /// these literal indices, so reordering the array changes which character or command each
        /// area produces.
        /// </summary>
        public MyRectangle[] KeyBoardRect;
        /// <summary>
        /// Bt1 to Bt14 share the second constructor value 481 and fill indices 0 to 13. Each later
        /// group of fourteen shares its own value (551, 621, 691) and repeats the same first-value
        /// sequence.
        /// </summary>
        private MyRectangle Bt1 = new MyRectangle(7, 481, 66, 66);
        private MyRectangle Bt2 = new MyRectangle(78, 481, 66, 66);
        private MyRectangle Bt3 = new MyRectangle(149, 481, 66, 66);
        private MyRectangle Bt4 = new MyRectangle(220, 481, 66, 66);
        private MyRectangle Bt5 = new MyRectangle(292, 481, 66, 66);
        private MyRectangle Bt6 = new MyRectangle(364, 481, 66, 66);
        private MyRectangle Bt7 = new MyRectangle(435, 481, 66, 66);
        private MyRectangle Bt8 = new MyRectangle(507, 481, 66, 66);
        private MyRectangle Bt9 = new MyRectangle(578, 481, 66, 66);
        private MyRectangle Bt10 = new MyRectangle(659, 481, 66, 66);
        private MyRectangle Bt11 = new MyRectangle(730, 481, 66, 66);
        private MyRectangle Bt12 = new MyRectangle(801, 481, 66, 66);
        private MyRectangle Bt13 = new MyRectangle(880, 481, 66, 66);
        private MyRectangle Bt14 = new MyRectangle(950, 481, 66, 66);
        /// <summary>
        /// The second group of fourteen, Bt15 to Bt28, becomes indices 14 to 27. Among them are the
        /// q–o letters, 4/5/6 and the MvUp/MvDn keys at 26 and 27.
        /// </summary>
        private MyRectangle Bt15 = new MyRectangle(7, 551, 66, 66);
        private MyRectangle Bt16 = new MyRectangle(78, 551, 66, 66);
        private MyRectangle Bt17 = new MyRectangle(149, 551, 66, 66);
        private MyRectangle Bt18 = new MyRectangle(220, 551, 66, 66);
        private MyRectangle Bt19 = new MyRectangle(292, 551, 66, 66);
        private MyRectangle Bt20 = new MyRectangle(364, 551, 66, 66);
        private MyRectangle Bt21 = new MyRectangle(435, 551, 66, 66);
        private MyRectangle Bt22 = new MyRectangle(507, 551, 66, 66);
        private MyRectangle Bt23 = new MyRectangle(578, 551, 66, 66);
        private MyRectangle Bt24 = new MyRectangle(659, 551, 66, 66);
        private MyRectangle Bt25 = new MyRectangle(730, 551, 66, 66);
        private MyRectangle Bt26 = new MyRectangle(801, 551, 66, 66);
        private MyRectangle Bt27 = new MyRectangle(880, 551, 66, 66);
        private MyRectangle Bt28 = new MyRectangle(950, 551, 66, 66);
        /// <summary>
        /// The third group, Bt29 to Bt42, becomes indices 28 to 41. It holds a–p, 1/2/3 and the
        /// MvLf/MvRt keys at 40 and 41.
        /// </summary>
        private MyRectangle Bt29 = new MyRectangle(7, 621, 66, 66);
        private MyRectangle Bt30 = new MyRectangle(78, 621, 66, 66);
        private MyRectangle Bt31 = new MyRectangle(149, 621, 66, 66);
        private MyRectangle Bt32 = new MyRectangle(220, 621, 66, 66);
        private MyRectangle Bt33 = new MyRectangle(292, 621, 66, 66);
        private MyRectangle Bt34 = new MyRectangle(364, 621, 66, 66);
        private MyRectangle Bt35 = new MyRectangle(435, 621, 66, 66);
        private MyRectangle Bt36 = new MyRectangle(507, 621, 66, 66);
        private MyRectangle Bt37 = new MyRectangle(578, 621, 66, 66);
        private MyRectangle Bt38 = new MyRectangle(659, 621, 66, 66);
        private MyRectangle Bt39 = new MyRectangle(730, 621, 66, 66);
        private MyRectangle Bt40 = new MyRectangle(801, 621, 66, 66);
        private MyRectangle Bt41 = new MyRectangle(880, 621, 66, 66);
        private MyRectangle Bt42 = new MyRectangle(950, 621, 66, 66);
        /// <summary>
        /// The fourth group, Bt43 to Bt56, becomes indices 42 to 55. It holds z–l, space at 50,
        /// -/0/. and Enter and Del at 54 and 55.
        /// </summary>
        private MyRectangle Bt43 = new MyRectangle(7, 691, 66, 66);
        private MyRectangle Bt44 = new MyRectangle(78, 691, 66, 66);
        private MyRectangle Bt45 = new MyRectangle(149, 691, 66, 66);
        private MyRectangle Bt46 = new MyRectangle(220, 691, 66, 66);
        private MyRectangle Bt47 = new MyRectangle(292, 691, 66, 66);
        private MyRectangle Bt48 = new MyRectangle(364, 691, 66, 66);
        private MyRectangle Bt49 = new MyRectangle(435, 691, 66, 66);
        private MyRectangle Bt50 = new MyRectangle(507, 691, 66, 66);
        private MyRectangle Bt51 = new MyRectangle(578, 691, 66, 66);
        private MyRectangle Bt52 = new MyRectangle(659, 691, 66, 66);
        private MyRectangle Bt53 = new MyRectangle(730, 691, 66, 66);
        private MyRectangle Bt54 = new MyRectangle(801, 691, 66, 66);
        private MyRectangle Bt55 = new MyRectangle(880, 691, 66, 66);
        private MyRectangle Bt56 = new MyRectangle(950, 691, 66, 66);

        /// <summary>
        /// Appended last, so it sits at index 56, after all the keys. None of the hit-test chains
        /// below reach that index.
        /// </summary>
        private MyRectangle wholesize = new MyRectangle(0, 469, 1024, 297);

        /// <summary>
        /// Public targets are set from outside the class. The Input, Del, BackSpace and movement
        /// wrappers check both for null and for a match with editTxtType, so if the selected box is
        /// null, key presses do nothing.
        /// </summary>
        public TextBoxEx myTxtBox = null;
        public RichTextBoxEx myRichTxtBox = null;
        /// <summary>
        /// Static, so one value is shared by every KeyBoardEditBase instance and by all the static
        /// helpers. Vertical moves aim for this column on the neighbouring line, and they leave it
        /// unchanged, so the column survives a pass through a shorter line.
        /// </summary>
        public static int PosInLine = 0;
        /// <summary>
        /// Decides which of the two target fields receives input. The other field is ignored even
        /// when it is not null.
        /// </summary>
        public EditTextType editTxtType = EditTextType.TextBox;
        /// <summary>
        /// Set by key index 0. Within this class it is cleared only by ShiftPic_Click, not after a
        /// character is typed, so it behaves as a lock and not as a one-shot modifier.
        /// </summary>
        public bool Shift = false;

        /// <summary>
        /// Hold flags read by timer1_Tick. Whenever KeyBdMouseDown enables the timer, it sets
        /// exactly one of these eight to true and the other seven to false.
        /// </summary>
        private bool LBtnMouseHdDn = false;
        private bool RBtnMouseHdDn = false;
        private bool UpBtnMouseHdDn = false;
        private bool DnBtnMouseHdDn = false;
        private bool PUpBtnMouseHdDn = false;
        private bool PDnBtnMouseHdDn = false;
        private bool DelBtnMouseHdDn = false;
        private bool BkSpBtnMouseHdDn = false;


        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.PictureBox ShiftPic;

        /// <summary>
        /// Drives auto-repeat. Its Interval is not set in InitializeComponent, so the first tick
        /// after the first enable comes at the Windows Forms default of 100 ms. From then on the
        /// tick handler has set the interval to 50.
        /// </summary>
        private System.Windows.Forms.Timer timer1;


        /// <summary>
        /// InitializeComponent must run first so that ShiftPic and timer1 exist before myInitial
        /// and the image load use them. A failure is shown in MsgLab and not thrown. If myInitial
        /// fails, KeyBoardRect may stay null, and the mouse handlers then surface a
        /// NullReferenceException message instead.
        /// </summary>
        public KeyBoardEditBase()
        {
            try
            {
                InitializeComponent();

                myInitial();

                // The image path is relative, so where it resolves depends on how myGetImage
                // treats the path. It is loaded only after the keyboard array is built.
                ShiftPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Shift.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void myInitial()
        {
            try
            {
                // The listing order fixes the index of each key, and wholesize must stay last so
                // that indices 0 to 55 keep matching Bt1 to Bt56.
                KeyBoardRect = new MyRectangle[] { Bt1,Bt2,Bt3,Bt4,Bt5,Bt6,Bt7,Bt8,Bt9,
													Bt10,Bt11,Bt12,Bt13,Bt14,Bt15,Bt16,Bt17,Bt18,Bt19,Bt20,
													Bt21,Bt22,Bt23,Bt24,Bt25,Bt26,Bt27,Bt28,Bt29,Bt30,
													Bt31,Bt32,Bt33,Bt34,Bt35,Bt36,Bt37,Bt38,Bt39,Bt40,
													Bt41,Bt42,Bt43,Bt44,Bt45,Bt46,Bt47,Bt48,Bt49,Bt50,
													Bt51,Bt52,Bt53,Bt54,Bt55,Bt56,wholesize};

                // Passed by ref, so the callee may replace the array itself as well as its
                // entries. Every read in this class goes through the field, so a replacement is
                // picked up.
                myFunctionModel.Co_ordinateInitial(ref KeyBoardRect);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// This is the only path in this class that turns Shift off. The indicator picture being
        /// visible is the condition for clearing, and hiding it keeps what is shown in step with
        /// the flag.
        /// </summary>
        private void ShiftPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier error text before acting, so a message left visible
                // afterwards belongs to this click.
                MsgLab.Text = string.Empty;

                if (ShiftPic.Visible == true)
                {
                    ShiftPic.Visible = false;
                    Shift = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Two separate ifs, but editTxtType can match only one enum value, so at most one box
        /// receives the string.
        /// </summary>
        private void Input(string str)
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                InputCharacters(myTxtBox, str);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                InputCharacters(myRichTxtBox, str);
        }

        /// <summary>
        /// The else-if chain means the first rectangle containing the point wins, and a point
        /// outside all 56 does nothing. For example, a click inside index 14 with Shift false sends
        /// "q", and with Shift true it sends "Q". Keys 8, 26, 27, 40, 41, 50, 54 and 55 ignore
        /// Shift. Keys 12 and 13 switch from Home/End to paging.
        /// </summary>
        public void KeyBdEditBaseClick(int cursorX, int cursorY)
        {
            // Pressing index 0 again while Shift is already on keeps it on. Turning it off needs a
            // click on ShiftPic.
            if (KeyBoardRect[0].IsInside(cursorX, cursorY))
            {
                ShiftPic.Visible = true;
                Shift = true;
            }
            else if (KeyBoardRect[1].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("{");
                else
                    Input("[");
            }
            else if (KeyBoardRect[2].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("}");
                else
                    Input("]");
            }
            else if (KeyBoardRect[3].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("\\");
                else
                    Input("(");
            }
            else if (KeyBoardRect[4].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("/");
                else
                    Input(")");
            }
            else if (KeyBoardRect[5].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("|");
                else
                    Input("\"");
            }
            else if (KeyBoardRect[6].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("<");
                else
                    Input(",");
            }
            else if (KeyBoardRect[7].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input(">");
                else
                    Input(";");
            }
            else if (KeyBoardRect[8].IsInside(cursorX, cursorY))
            {
                // Backspace has no shifted form. Holding it repeats through KeyBdMouseDown and
                // timer1 instead.
                Input("Backspace");
            }
            else if (KeyBoardRect[9].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("&");
                else
                    Input("7");
            }
            else if (KeyBoardRect[10].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("@");
                else
                    Input("8");
            }
            else if (KeyBoardRect[11].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input(":");
                else
                    Input("9");
            }
            else if (KeyBoardRect[12].IsInside(cursorX, cursorY))
            {
                // With Shift on, this key scrolls the box directly through PageUp and does not go
                // through Input. With Shift off it sends the Home command.
                if (Shift == true)
                    PageUp();
                else
                    Input("Home");
            }
            else if (KeyBoardRect[13].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    PageDown();
                else
                    Input("End");
            }
            else if (KeyBoardRect[14].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("Q");
                else
                    Input("q");
            }
            else if (KeyBoardRect[15].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("W");
                else
                    Input("w");
            }
            else if (KeyBoardRect[16].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("E");
                else
                    Input("e");
            }
            else if (KeyBoardRect[17].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("R");
                else
                    Input("r");
            }
            else if (KeyBoardRect[18].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("T");
                else
                    Input("t");
            }
            else if (KeyBoardRect[19].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("Y");
                else
                    Input("y");
            }
            else if (KeyBoardRect[20].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("U");
                else
                    Input("u");
            }
            else if (KeyBoardRect[21].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("I");
                else
                    Input("i");
            }
            else if (KeyBoardRect[22].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("O");
                else
                    Input("o");
            }
            else if (KeyBoardRect[23].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("%");
                else
                    Input("4");
            }
            else if (KeyBoardRect[24].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("$");
                else
                    Input("5");
            }
            else if (KeyBoardRect[25].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("!");
                else
                    Input("6");
            }
            else if (KeyBoardRect[26].IsInside(cursorX, cursorY))
            {
                // Vertical moves go through Input and then to the one-argument UpFn/DownFn, which
                // aim for the stored PosInLine column.
                Input("MvUp");
            }
            else if (KeyBoardRect[27].IsInside(cursorX, cursorY))
            {
                Input("MvDn");
            }
            else if (KeyBoardRect[28].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("A");
                else
                    Input("a");
            }
            else if (KeyBoardRect[29].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("S");
                else
                    Input("s");
            }
            else if (KeyBoardRect[30].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("D");
                else
                    Input("d");
            }
            else if (KeyBoardRect[31].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("F");
                else
                    Input("f");
            }
            else if (KeyBoardRect[32].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("G");
                else
                    Input("g");
            }
            else if (KeyBoardRect[33].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("H");
                else
                    Input("h");
            }
            else if (KeyBoardRect[34].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("J");
                else
                    Input("j");
            }
            else if (KeyBoardRect[35].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("K");
                else
                    Input("k");
            }
            else if (KeyBoardRect[36].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("P");
                else
                    Input("p");
            }
            else if (KeyBoardRect[37].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("*");
                else
                    Input("1");
            }
            else if (KeyBoardRect[38].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("'");
                else
                    Input("2");
            }
            else if (KeyBoardRect[39].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("?");
                else
                    Input("3");
            }
            else if (KeyBoardRect[40].IsInside(cursorX, cursorY))
            {
                // Horizontal moves use the one-argument LeftFn/RightFn, which move the caret by
                // one character and drop any selection.
                Input("MvLf");
            }
            else if (KeyBoardRect[41].IsInside(cursorX, cursorY))
            {
                Input("MvRt");
            }
            else if (KeyBoardRect[42].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("Z");
                else
                    Input("z");
            }
            else if (KeyBoardRect[43].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("X");
                else
                    Input("x");
            }
            else if (KeyBoardRect[44].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("C");
                else
                    Input("c");
            }
            else if (KeyBoardRect[45].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("V");
                else
                    Input("v");
            }
            else if (KeyBoardRect[46].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("B");
                else
                    Input("b");
            }
            else if (KeyBoardRect[47].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("N");
                else
                    Input("n");
            }
            else if (KeyBoardRect[48].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("M");
                else
                    Input("m");
            }
            else if (KeyBoardRect[49].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("L");
                else
                    Input("l");
            }
            else if (KeyBoardRect[50].IsInside(cursorX, cursorY))
            {
                // Space is the only literal key with no shifted variant.
                Input(" ");
            }
            else if (KeyBoardRect[51].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("+");
                else
                    Input("-");
            }
            else if (KeyBoardRect[52].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("=");
                else
                    Input("0");
            }
            else if (KeyBoardRect[53].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                    Input("#");
                else
                    Input(".");
            }
            else if (KeyBoardRect[54].IsInside(cursorX, cursorY))
            {
                // Enter and Del are sent as command words and are resolved inside InputCharacters.
                Input("Enter");
            }
            else if (KeyBoardRect[55].IsInside(cursorX, cursorY))
            {
                Input("Del");
            }
        }

        /// <summary>
        /// Multi-letter command words are matched first, and anything else is pasted as text
        /// through myFunctionModel.PasteString. Every literal sent by KeyBdEditBaseClick is a
        /// single character, so typing can never collide with a command word.
        /// </summary>
        protected static void InputCharacters(TextBoxEx tb, string str)
        {
            // Captured before any change is made. Only the End branch reads it.
            int myTxtBoxSelStart = tb.SelectionStart;

            switch (str)
            {
                case "Del":
                    PadBaseForm.DelFn(tb);
                    break;
                case "Home":
                    {
                        // Zeroing the column means a following Up or Down lands at the start of
                        // the neighbouring line.
                        KeyBoardEditBase.PosInLine = 0;
                        tb.Select(tb.GetFirstCharIndexOfCurrentLine(), 0);
                        break;
                    }
                case "End":
                    {
                        // Example: the caret on a line that starts at index 20, where LineLength
                        // returns 7 for that start, moves to 27 and leaves PosInLine at 7, so
                        // vertical moves afterwards target column 7.
                        int current_line = tb.GetLineFromCharIndex(myTxtBoxSelStart);
                        int currentline_firstrow_index = tb.LineIndex(current_line);
                        int currentline_lastrow_index = tb.LineLength(tb.LineIndex(current_line));

                        tb.Select(currentline_firstrow_index + currentline_lastrow_index, 0);
                        PosInLine = currentline_lastrow_index;
                        break;
                    }
                // PosInLine is not updated here, so the next vertical move still targets the
                // column from before the break.
                case "Enter":
                    // Inserts "\r\n" over the current selection. Any selected
                    // text is replaced.
                    tb.SelectedText = "\r\n";
                    break;
                // Backspace and Del are handled by PadBaseForm helpers that are shared with other
                // forms.
                case "Backspace":
                    PadBaseForm.BackSpaceFn(tb);
                    break;
                // These movement cases leave PosInLine as it is, so repeated up/down presses keep
                // aiming at the same column.
                case "MvUp":
                    KeyBoardEditBase.UpFn(tb);
                    break;
                case "MvDn":
                    KeyBoardEditBase.DownFn(tb);
                    break;
                case "MvLf":
                    KeyBoardEditBase.LeftFn(tb);
                    break;
                case "MvRt":
                    KeyBoardEditBase.RightFn(tb);
                    break;
                default:
                    myFunctionModel.PasteString(tb, str);
                    break;
            }
        }

        /// <summary>
        /// Example: the caret at 25 on a line that starts at 20 sets PosInLine to 5. At column 0
        /// the condition fails and the previous value is kept. KeyBdMouseDown calls this at the
        /// start of a left/right hold, so the stored column is taken from before the repeated
        /// moves.
        /// </summary>
        public static void GetPosInLine(TextBoxEx tb)
        {
            int myTxtBoxSelStart = tb.SelectionStart;
            int current_line = tb.GetLineFromCharIndex(myTxtBoxSelStart);
            int currentline_firstrow_index = tb.LineIndex(current_line);

            if (myTxtBoxSelStart > currentline_firstrow_index)
            {
                PosInLine = myTxtBoxSelStart - currentline_firstrow_index;
            }
        }

        /// <summary>
        /// The RichTextBoxEx twin of the method above, with the same rule that column 0 leaves
        /// PosInLine unchanged.
        /// </summary>
        public static void GetPosInLine(RichTextBoxEx tb)
        {
            int myTxtBoxSelStart = tb.SelectionStart;
            int current_line = tb.GetLineFromCharIndex(myTxtBoxSelStart);
            int currentline_firstrow_index = tb.LineIndex(current_line);

            if (myTxtBoxSelStart > currentline_firstrow_index)
            {
                PosInLine = myTxtBoxSelStart - currentline_firstrow_index;
            }
        }

        /// <summary>
        /// Mirrors the TextBoxEx overload with the same command words, so KeyBdEditBaseClick does
        /// not need to know which box type is active.
        /// </summary>
        protected static void InputCharacters(RichTextBoxEx rtb, string str)
        {
            int myTxtBoxSelStart = rtb.SelectionStart;

            switch (str)
            {
                case "Del":
                    PadBaseForm.DelFn(rtb);
                    break;
                case "Home":
                    {
                        KeyBoardEditBase.PosInLine = 0;
                        rtb.Select(rtb.GetFirstCharIndexOfCurrentLine(), 0);
                        break;
                    }
                case "End":
                    {
                        // Reads SelectionStart again instead of using the captured copy. Nothing
                        // has changed it by this point, so both give the same line.
                        int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
                        int currentline_firstrow_index = rtb.LineIndex(current_line);
                        int currentline_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line));

                        rtb.Select(currentline_firstrow_index + currentline_lastrow_index, 0);
                        PosInLine = currentline_lastrow_index;
                        break;
                    }
                // RichTextBox keeps line breaks in its Text as a single '\n', so only that
                // character is inserted here, where the TextBoxEx overload inserts "\r\n".
                case "Enter":
                    rtb.SelectedText = "\n";
                    break;
                case "Backspace":
                    PadBaseForm.BackSpaceFn(rtb);
                    break;
                case "MvUp":
                    KeyBoardEditBase.UpFn(rtb);
                    break;
                case "MvDn":
                    KeyBoardEditBase.DownFn(rtb);
                    break;
                case "MvLf":
                    KeyBoardEditBase.LeftFn(rtb);
                    break;
                case "MvRt":
                    KeyBoardEditBase.RightFn(rtb);
                    break;
                default:
                    myFunctionModel.PasteString(rtb, str);
                    break;
            }
        }

        /// <summary>
        /// Used by the hold-repeat timer. The else-if means only the box matching editTxtType is
        /// touched.
        /// </summary>
        private void Del()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                PadBaseForm.DelFn(myTxtBox);
            else if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                PadBaseForm.DelFn(myRichTxtBox);
        }

        /// <summary>
        /// The repeat target for a held Backspace, routed the same way as Del.
        /// </summary>
        private void BackSpace()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                PadBaseForm.BackSpaceFn(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                PadBaseForm.BackSpaceFn(myRichTxtBox);
        }

        /// <summary>
        /// startPos is the fixed end of the selection and SelectionStart is the moving end. With
        /// Shift on and the caret left of the anchor, the selection grows leftward: anchor 10,
        /// caret 7 gives Select(6, 4), covering 6 to 9. Otherwise the selection starts at the
        /// anchor and shrinks from its right end: anchor 10, length 3 gives Select(10, 2).
        /// </summary>
        public static void LeftFn(TextBoxBase tb, int startPos, bool Shift)
        {
            int myTxtBoxSelStart = tb.SelectionStart;
            if (Shift == false)
            {
                // Without Shift the caret steps left and any selection collapses. At index 0
                // nothing changes.
                if (tb.SelectionStart > 0)
                {
                    tb.Select(tb.SelectionStart - 1, 0);
                }
            }
            else if (Shift == true)
            {
                if (myTxtBoxSelStart < startPos)
                {
                    if (myTxtBoxSelStart > 0)
                        tb.Select(myTxtBoxSelStart - 1, startPos - myTxtBoxSelStart + 1);
                }
                else
                {
                    tb.Select(startPos, tb.SelectionLength - 1);
                }
            }
        }

        /// <summary>
        /// Moves the caret one left from the selection start and collapses the selection. At index
        /// 0 it does nothing, so a held key stops there without error.
        /// </summary>
        public static void LeftFn(TextBoxBase tb)
        {
            if (tb.SelectionStart > 0)
            {
                tb.Select(tb.SelectionStart - 1, 0);
            }
        }

        /// <summary>
        /// The timer's repeat target for a held MvLf key.
        /// </summary>
        private void LeftFn()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                KeyBoardEditBase.LeftFn(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                KeyBoardEditBase.LeftFn(myRichTxtBox);
        }

        /// <summary>
        /// Mirror of the anchored LeftFn. With the selection starting at the anchor, it grows one
        /// to the right: anchor 10, length 2 gives Select(10, 3). With the caret left of the
        /// anchor, the left end moves right: anchor 10, caret 6 gives Select(7, 3). Growth stops
        /// when SelectionStart reaches the text length.
        /// </summary>
        public static void RightFn(TextBoxBase tb, int startPos, bool Shift)
        {
            int myTxtBoxSelStart = tb.SelectionStart;
            if (Shift == false)
            {
                if (tb.SelectionStart < tb.Text.Length)
                {
                    tb.Select(tb.SelectionStart + 1, 0);
                }
            }
            else if (Shift == true)
            {
                if (myTxtBoxSelStart >= startPos)
                {
                    if (myTxtBoxSelStart < tb.Text.Length)
                        tb.Select(startPos, tb.SelectionLength + 1);
                }
                else
                {
                    tb.Select(myTxtBoxSelStart + 1, startPos - myTxtBoxSelStart - 1);
                }
            }
        }

        /// <summary>
        /// Steps the caret one right and collapses the selection. At the end of the text it does
        /// nothing.
        /// </summary>
        public static void RightFn(TextBoxBase tb)
        {
            if (tb.SelectionStart < tb.Text.Length)
            {
                tb.Select(tb.SelectionStart + 1, 0);
            }
        }

        /// <summary>
        /// ReadOnly is saved, cleared around the Undo call and then restored, so the box keeps its
        /// read-only setting afterwards. When CanUndo is false, the text "No more" is written to
        /// the given label and nothing else changes.
        /// </summary>
        public static void Undo(TextBoxBase tb, Label msg)
        {
            if (tb.CanUndo)
            {
                bool ReadOnly = tb.ReadOnly;
                if (ReadOnly)
                {
                    tb.ReadOnly = false;
                }
                tb.Undo();
                tb.ReadOnly = ReadOnly;
            }
            else
            {
                msg.Text = "No more";
            }
        }

        /// <summary>
        /// The timer's repeat target for a held MvRt key.
        /// </summary>
        private void RightFn()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                KeyBoardEditBase.RightFn(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                KeyBoardEditBase.RightFn(myRichTxtBox);
        }

        /// <summary>
        /// Example: PosInLine 8, with the previous line starting at 30. If that line's length is 5,
        /// the caret clamps to 35. If it is 12, the caret goes to 38. On the first line
        /// (current_line 0) nothing happens. PosInLine is not changed, so a later longer line
        /// restores column 8.
        /// </summary>
        public static void UpFn(TextBoxEx tb)
        {
            int myTxtBoxSelStart = tb.SelectionStart;
            int current_line = tb.GetLineFromCharIndex(myTxtBoxSelStart);

            if (current_line > 0)
            {
                int last_line_firstrow_index = tb.LineIndex(current_line - 1);
                int last_line_lastrow_index = tb.LineLength(tb.LineIndex(current_line - 1));

                if (last_line_lastrow_index < PosInLine) //如果上一行长度小于所在行位置
                {
                    // When the line above is the very first line of the text and is not empty, the
                    // caret goes one before the computed end. For example, a length of 5 puts it
                    // at 4, not 5. Other lines use the full end.
                    if (last_line_firstrow_index == 0 && last_line_lastrow_index > 0)
                    {
                        tb.Select(last_line_firstrow_index + last_line_lastrow_index - 1, 0);
                    }
                    else
                    {
                        tb.Select(last_line_firstrow_index + last_line_lastrow_index, 0);
                    }
                }
                else
                {
                    tb.Select(last_line_firstrow_index + PosInLine, 0);
                }
            }
        }

        /// <summary>
        /// Stops on the last line because of the LineCount - 1 bound. Example: PosInLine 8, with
        /// the next line starting at 60 and length 3, clamps to 63. With length 10 it lands at 68.
        /// </summary>
        public static void DownFn(TextBoxEx tb)
        {
            int myTxtBoxSelStart = tb.SelectionStart;
            int current_line = tb.GetLineFromCharIndex(myTxtBoxSelStart);

            if (current_line < tb.LineCount - 1)
            {
                int next_line_firstrow_index = tb.LineIndex(current_line + 1);
                int next_line_lastrow_index = tb.LineLength(tb.LineIndex(current_line + 1));

                if (next_line_lastrow_index < PosInLine) //如果下一行长度小于所在行位置
                {
                    tb.Select(next_line_firstrow_index + next_line_lastrow_index, 0);
                }
                else
                {
                    tb.Select(next_line_firstrow_index + PosInLine, 0);
                }
            }
        }

        /// <summary>
        /// Same column rule as the TextBoxEx version but without the first-line adjustment, so a
        /// short line above always clamps to its full end.
        /// </summary>
        public static void UpFn(RichTextBoxEx rtb)
        {
            int myTxtBoxSelStart = rtb.SelectionStart;
            int current_line = rtb.GetLineFromCharIndex(myTxtBoxSelStart);

            if (current_line > 0)
            {
                int last_line_firstrow_index = rtb.LineIndex(current_line - 1);
                int last_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line - 1));

                if (last_line_lastrow_index < PosInLine) //如果上一行长度小于所在行位置
                {
                    rtb.Select(last_line_firstrow_index + last_line_lastrow_index, 0);
                }
                else
                {
                    rtb.Select(last_line_firstrow_index + PosInLine, 0);
                }
            }
        }

        /// <summary>
        /// With Shift off, this is the plain upward move. With Shift on, startPos is the fixed end,
        /// and which end moves depends on which side of the anchor the caret is.
        /// </summary>
        public static void UpFn(RichTextBoxEx rtb, int startPos, bool Shift)
        {
            if (Shift == false)
            {
                int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
                if (current_line > 0)
                {
                    int last_line_firstrow_index = rtb.LineIndex(current_line - 1);
                    int last_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line - 1));

                    if (last_line_lastrow_index < PosInLine) //如果上一行长度小于所在行位置
                    {
                        rtb.Select(last_line_firstrow_index + last_line_lastrow_index, 0);
                    }
                    else
                    {
                        rtb.Select(last_line_firstrow_index + PosInLine, 0);
                    }
                }
            }
            else if (Shift == true)
            {
                int rtbSelStart = rtb.SelectionStart;
                // The selection lies above the anchor, so its start moves up a line and its end
                // stays at the anchor. Example: anchor 50, target point 32 gives Select(32, 18).
                if (rtbSelStart < startPos)
                {
                    int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
                    if (current_line > 0)
                    {
                        int last_line_firstrow_index = rtb.LineIndex(current_line - 1);
                        int last_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line - 1));

                        if (last_line_lastrow_index < PosInLine) //如果上一行长度小于所在行位置
                        {
                            rtb.Select(last_line_firstrow_index + last_line_lastrow_index, startPos - last_line_firstrow_index - last_line_lastrow_index);
                        }
                        else
                        {
                            rtb.Select(last_line_firstrow_index + PosInLine, startPos - last_line_firstrow_index - PosInLine);
                        }
                    }
                }
                else
                {
                    // The selection starts at the anchor, so its lower end moves up. PosInLine is
                    // recomputed from that end. Example: anchor 10, end 45 on a line starting at
                    // 40 gives PosInLine 5. A previous line at 20 with length 12 then gives
                    // Select(10, 15), ending at 25.
                    int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart + rtb.SelectionLength);
                    int last_line_firstrow_index = rtb.LineIndex(current_line - 1);
                    int last_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line - 1));

                    int nowrow_firstrow_index = rtb.LineIndex(current_line);
                    PosInLine = rtb.SelectionStart + rtb.SelectionLength - nowrow_firstrow_index;

                    if (last_line_lastrow_index < PosInLine) //如果上一行长度小于所在行位置
                    {
                        rtb.Select(startPos, last_line_firstrow_index - startPos + last_line_lastrow_index);
                    }
                    else
                    {
                        rtb.Select(startPos, last_line_firstrow_index - startPos + PosInLine);
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of the anchored UpFn. With Shift off it is a plain downward move bounded by
        /// the last line. With Shift on, the moving end is chosen by comparing SelectionStart with
        /// the anchor.
        /// </summary>
        public static void DownFn(RichTextBoxEx rtb, int startPos, bool Shift)
        {
            if (Shift == false)
            {
                int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
                if (current_line < rtb.LineCount - 1)
                {
                    int next_line_firstrow_index = rtb.LineIndex(current_line + 1);
                    int next_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line + 1));

                    if (next_line_lastrow_index < PosInLine) //如果下一行长度小于所在行位置
                    {
                        rtb.Select(next_line_firstrow_index + next_line_lastrow_index, 0);
                    }
                    else
                    {
                        rtb.Select(next_line_firstrow_index + PosInLine, 0);
                    }
                }
            }
            else if (Shift == true)
            {
                int rtbSelStart = rtb.SelectionStart;
                // The selection lies above the anchor, so its top shrinks downward. Example:
                // anchor 50, next line at 30 with length 10 and PosInLine 4 gives Select(34, 16).
                if (rtbSelStart < startPos)
                {
                    int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart);
                    if (current_line < rtb.LineCount - 1)
                    {
                        int next_line_firstrow_index = rtb.LineIndex(current_line + 1);
                        int next_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line + 1));

                        if (next_line_lastrow_index < PosInLine) //如果下一行长度小于所在行位置
                        {
                            rtb.Select(next_line_firstrow_index + next_line_lastrow_index, startPos - next_line_firstrow_index - next_line_lastrow_index);
                        }
                        else
                        {
                            rtb.Select(next_line_firstrow_index + PosInLine, startPos - next_line_firstrow_index - PosInLine);
                        }
                    }
                }
                else
                {
                    // The lower end grows down from the anchor, with the column taken from that
                    // end. Example: anchor 10, end 45 on a line starting at 40 gives PosInLine 5.
                    // A next line at 60 with length 8 then gives Select(10, 55), ending at 65.
                    int current_line = rtb.GetLineFromCharIndex(rtb.SelectionStart + rtb.SelectionLength);
                    int next_line_firstrow_index = rtb.LineIndex(current_line + 1);
                    int next_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line + 1));

                    int nowrow_firstrow_index = rtb.LineIndex(current_line);
                    PosInLine = rtb.SelectionStart + rtb.SelectionLength - nowrow_firstrow_index;

                    if (next_line_lastrow_index < PosInLine) //如果下一行长度小于所在行位置
                    {
                        rtb.Select(startPos, next_line_firstrow_index - startPos + next_line_lastrow_index);
                    }
                    else
                    {
                        rtb.Select(startPos, next_line_firstrow_index - startPos + PosInLine);
                    }
                }
            }
        }

        /// <summary>
        /// Plain downward move for RichTextBoxEx with the same clamp-to-line-end rule. PosInLine is
        /// left unchanged.
        /// </summary>
        public static void DownFn(RichTextBoxEx rtb)
        {
            int myTxtBoxSelStart = rtb.SelectionStart;
            int current_line = rtb.GetLineFromCharIndex(myTxtBoxSelStart);

            if (current_line < rtb.LineCount - 1)
            {
                int next_line_firstrow_index = rtb.LineIndex(current_line + 1);
                int next_line_lastrow_index = rtb.LineLength(rtb.LineIndex(current_line + 1));

                if (next_line_lastrow_index < PosInLine) //如果下一行长度小于所在行位置
                {
                    rtb.Select(next_line_firstrow_index + next_line_lastrow_index, 0);
                }
                else
                {
                    rtb.Select(next_line_firstrow_index + PosInLine, 0);
                }
            }
        }

        /// <summary>
        /// The timer's repeat target for a held MvUp key, dispatched by editTxtType.
        /// </summary>
        private void Up()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                KeyBoardEditBase.UpFn(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                KeyBoardEditBase.UpFn(myRichTxtBox);
        }

        /// <summary>
        /// The timer's repeat target for a held MvDn key.
        /// </summary>
        private void Down()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                KeyBoardEditBase.DownFn(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                KeyBoardEditBase.DownFn(myRichTxtBox);
        }

        /// <summary>
        /// Scrolling is handed to WinAPI.ScrollPageUp. Unlike the other moves, this path never
        /// touches PosInLine or the selection here.
        /// </summary>
        private void PageUp()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                WinAPI.ScrollPageUp(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                WinAPI.ScrollPageUp(myRichTxtBox);
        }

        /// <summary>
        /// The page-down counterpart, reached from Shift plus index 13 and from the PDn hold flag.
        /// </summary>
        private void PageDown()
        {
            if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                WinAPI.ScrollPageDown(myTxtBox);
            if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                WinAPI.ScrollPageDown(myRichTxtBox);
        }

        /// <summary>
        /// Runs every action whose flag is set. KeyBdMouseDown sets only one flag at a time, so
        /// normally a single action repeats per tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick after the first enable waits for the default interval. Setting 50
                // here makes every later tick faster, and since nothing sets the interval back,
                // later holds start at 50 ms.
                timer1.Interval = 50;
                if (LBtnMouseHdDn)
                {
                    LeftFn();
                }
                if (RBtnMouseHdDn)
                {
                    RightFn();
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
                if (BkSpBtnMouseHdDn)
                {
                    BackSpace();
                }
                if (DelBtnMouseHdDn)
                {
                    Del();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Wired to the form's MouseDown in InitializeComponent. It passes client coordinates
        /// straight to KeyBdMouseDown, so the rectangles must be in the same coordinate space.
        /// </summary>
        public void KeyBdEditBase_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                KeyBdMouseDown(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Wired to the form's MouseUp. The release position decides which hold flag KeyBdMouseUp
        /// clears.
        /// </summary>
        public void KeyBdEditBase_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                KeyBdMouseUp(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows the hand cursor over any of the 56 keys and the arrow elsewhere. Leaving the keys
        /// also clears the form's tooltip text. Unlike the click chain, this tests all 56 indices
        /// as one OR, so order does not matter here.
        /// </summary>
        public void KeyBdMouseMove(int cursorX, int cursorY)
        {
            if (KeyBoardRect[0].IsInside(cursorX, cursorY) ||
                KeyBoardRect[1].IsInside(cursorX, cursorY) ||
                KeyBoardRect[2].IsInside(cursorX, cursorY) ||
                KeyBoardRect[3].IsInside(cursorX, cursorY) ||
                KeyBoardRect[4].IsInside(cursorX, cursorY) ||
                KeyBoardRect[5].IsInside(cursorX, cursorY) ||
                KeyBoardRect[6].IsInside(cursorX, cursorY) ||
                KeyBoardRect[7].IsInside(cursorX, cursorY) ||
                KeyBoardRect[8].IsInside(cursorX, cursorY) ||
                KeyBoardRect[9].IsInside(cursorX, cursorY) ||
                KeyBoardRect[10].IsInside(cursorX, cursorY) ||
                KeyBoardRect[11].IsInside(cursorX, cursorY) ||
                KeyBoardRect[12].IsInside(cursorX, cursorY) ||
                KeyBoardRect[13].IsInside(cursorX, cursorY) ||
                KeyBoardRect[14].IsInside(cursorX, cursorY) ||
                KeyBoardRect[15].IsInside(cursorX, cursorY) ||
                KeyBoardRect[16].IsInside(cursorX, cursorY) ||
                KeyBoardRect[17].IsInside(cursorX, cursorY) ||
                KeyBoardRect[18].IsInside(cursorX, cursorY) ||
                KeyBoardRect[19].IsInside(cursorX, cursorY) ||
                KeyBoardRect[20].IsInside(cursorX, cursorY) ||
                KeyBoardRect[21].IsInside(cursorX, cursorY) ||
                KeyBoardRect[22].IsInside(cursorX, cursorY) ||
                KeyBoardRect[23].IsInside(cursorX, cursorY) ||
                KeyBoardRect[24].IsInside(cursorX, cursorY) ||
                KeyBoardRect[25].IsInside(cursorX, cursorY) ||
                KeyBoardRect[26].IsInside(cursorX, cursorY) ||
                KeyBoardRect[27].IsInside(cursorX, cursorY) ||
                KeyBoardRect[28].IsInside(cursorX, cursorY) ||
                KeyBoardRect[29].IsInside(cursorX, cursorY) ||
                KeyBoardRect[30].IsInside(cursorX, cursorY) ||
                KeyBoardRect[31].IsInside(cursorX, cursorY) ||
                KeyBoardRect[32].IsInside(cursorX, cursorY) ||
                KeyBoardRect[33].IsInside(cursorX, cursorY) ||
                KeyBoardRect[34].IsInside(cursorX, cursorY) ||
                KeyBoardRect[35].IsInside(cursorX, cursorY) ||
                KeyBoardRect[36].IsInside(cursorX, cursorY) ||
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
                KeyBoardRect[47].IsInside(cursorX, cursorY) ||
                KeyBoardRect[48].IsInside(cursorX, cursorY) ||
                KeyBoardRect[49].IsInside(cursorX, cursorY) ||
                KeyBoardRect[50].IsInside(cursorX, cursorY) ||
                KeyBoardRect[51].IsInside(cursorX, cursorY) ||
                KeyBoardRect[52].IsInside(cursorX, cursorY) ||
                KeyBoardRect[53].IsInside(cursorX, cursorY) ||
                KeyBoardRect[54].IsInside(cursorX, cursorY) ||
                KeyBoardRect[55].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                toolTip1.SetToolTip(this, "");
                myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// Only keys 8, 26, 27, 40, 41 and 55, plus 12 and 13 when Shift is on, start repeating. A
        /// press anywhere else stops the timer but leaves the flags as they were. Those stale flags
        /// do nothing because the timer is off, and the next repeatable press overwrites all eight.
        /// </summary>
        protected void KeyBdMouseDown(int cursorX, int cursorY)
        {
            if (KeyBoardRect[8].IsInside(cursorX, cursorY))
            {
                timer1.Enabled = true;
                LBtnMouseHdDn = false;
                RBtnMouseHdDn = false;
                UpBtnMouseHdDn = false;
                DnBtnMouseHdDn = false;
                PUpBtnMouseHdDn = false;
                PDnBtnMouseHdDn = false;
                DelBtnMouseHdDn = false;
                BkSpBtnMouseHdDn = true;
            }
            else if (KeyBoardRect[12].IsInside(cursorX, cursorY))
            {
                // With Shift off, this key means Home, which does not repeat. The branch then does
                // nothing and the timer keeps its current state.
                if (Shift == true)
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = true;
                    PDnBtnMouseHdDn = false;
                    DelBtnMouseHdDn = false;
                    BkSpBtnMouseHdDn = false;
                }
            }
            else if (KeyBoardRect[13].IsInside(cursorX, cursorY))
            {
                if (Shift == true)
                {
                    timer1.Enabled = true;
                    LBtnMouseHdDn = false;
                    RBtnMouseHdDn = false;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = false;
                    PUpBtnMouseHdDn = false;
                    PDnBtnMouseHdDn = true;
                    DelBtnMouseHdDn = false;
                    BkSpBtnMouseHdDn = false;
                }
            }
            else if (KeyBoardRect[26].IsInside(cursorX, cursorY))
            {
                timer1.Enabled = true;
                LBtnMouseHdDn = false;
                RBtnMouseHdDn = false;
                UpBtnMouseHdDn = true;
                DnBtnMouseHdDn = false;
                PUpBtnMouseHdDn = false;
                PDnBtnMouseHdDn = false;
                DelBtnMouseHdDn = false;
                BkSpBtnMouseHdDn = false;
            }
            else if (KeyBoardRect[27].IsInside(cursorX, cursorY))
            {
                timer1.Enabled = true;
                LBtnMouseHdDn = false;
                RBtnMouseHdDn = false;
                UpBtnMouseHdDn = false;
                DnBtnMouseHdDn = true;
                PUpBtnMouseHdDn = false;
                PDnBtnMouseHdDn = false;
                DelBtnMouseHdDn = false;
                BkSpBtnMouseHdDn = false;
            }
            else if (KeyBoardRect[40].IsInside(cursorX, cursorY))
            {
                timer1.Enabled = true;
                LBtnMouseHdDn = true;
                RBtnMouseHdDn = false;
                UpBtnMouseHdDn = false;
                DnBtnMouseHdDn = false;
                PUpBtnMouseHdDn = false;
                PDnBtnMouseHdDn = false;
                DelBtnMouseHdDn = false;
                BkSpBtnMouseHdDn = false;

                // Records the starting column before the left/right repeats begin, so a later
                // vertical move uses the column from the moment of the press.
                if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                    KeyBoardEditBase.GetPosInLine(myTxtBox);
                if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                    KeyBoardEditBase.GetPosInLine(myRichTxtBox);
            }
            else if (KeyBoardRect[41].IsInside(cursorX, cursorY))
            {
                timer1.Enabled = true;
                LBtnMouseHdDn = false;
                RBtnMouseHdDn = true;
                UpBtnMouseHdDn = false;
                DnBtnMouseHdDn = false;
                PUpBtnMouseHdDn = false;
                PDnBtnMouseHdDn = false;
                DelBtnMouseHdDn = false;
                BkSpBtnMouseHdDn = false;

                if (myTxtBox != null && editTxtType == EditTextType.TextBox)
                    KeyBoardEditBase.GetPosInLine(myTxtBox);
                if (myRichTxtBox != null && editTxtType == EditTextType.RichTextBox)
                    KeyBoardEditBase.GetPosInLine(myRichTxtBox);
            }
            else if (KeyBoardRect[55].IsInside(cursorX, cursorY))
            {
                timer1.Enabled = true;
                LBtnMouseHdDn = false;
                RBtnMouseHdDn = false;
                UpBtnMouseHdDn = false;
                DnBtnMouseHdDn = false;
                PUpBtnMouseHdDn = false;
                PDnBtnMouseHdDn = false;
                DelBtnMouseHdDn = true;
                BkSpBtnMouseHdDn = false;
            }
            else
            {
                // A press on a non-repeating key or outside the keyboard stops any repeat still
                // running.
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// The timer stops before any flag is touched, so no tick can fire in between. A flag is
        /// cleared only if the release lands on its own key. One left true by a release elsewhere
        /// stays inert until the next press resets it.
        /// </summary>
        protected void KeyBdMouseUp(int cursorX, int cursorY)
        {
            timer1.Enabled = false;

            if (KeyBoardRect[8].IsInside(cursorX,cursorY))
            {
                BkSpBtnMouseHdDn = false;
            }
            else if (KeyBoardRect[12].IsInside(cursorX,cursorY))
            {
                if (Shift == true)
                {
                    PUpBtnMouseHdDn = false;
                }
            }
            else if (KeyBoardRect[13].IsInside(cursorX,cursorY))
            {
                if (Shift == true)
                {
                    PDnBtnMouseHdDn = false;
                }
            }
            else if (KeyBoardRect[26].IsInside(cursorX, cursorY))
            {
                UpBtnMouseHdDn = false;
            }
            else if (KeyBoardRect[27].IsInside(cursorX, cursorY))
            {
                DnBtnMouseHdDn = false;
            }

            // A second, independent chain. Its indices 40, 41 and 55 never overlap the first
            // chain's keys, so at most one flag is cleared per release.
            if (KeyBoardRect[40].IsInside(cursorX, cursorY))
            {
                LBtnMouseHdDn = false;
            }
            else if (KeyBoardRect[41].IsInside(cursorX, cursorY))
            {
                RBtnMouseHdDn = false;
            }
            else if (KeyBoardRect[55].IsInside(cursorX, cursorY))
            {
                DelBtnMouseHdDn = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, so the timer is released along with
        /// the form.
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
        /// ShiftPic starts hidden and is placed near the first key's rectangle values. It appears
        /// when Shift is turned on and clears Shift when clicked. Both mouse handlers are attached
        /// here. The two SetChildIndex calls leave MsgLab frontmost, with ShiftPic directly behind
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ShiftPic = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            this.SuspendLayout();
            // 
            // ShiftPic
            // 
            this.ShiftPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShiftPic.Location = new System.Drawing.Point(9, 482);
            this.ShiftPic.Name = "ShiftPic";
            this.ShiftPic.Size = new System.Drawing.Size(61, 62);
            this.ShiftPic.TabIndex = 24;
            this.ShiftPic.TabStop = false;
            this.ShiftPic.Visible = false;
            this.ShiftPic.Click += new System.EventHandler(this.ShiftPic_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // KeyBoardEditBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ShiftPic);
            this.Name = "KeyBoardEditBase";
            this.Text = "AToZBase";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyBdEditBase_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyBdEditBase_MouseDown);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
