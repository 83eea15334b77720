/*
 * Lets the user raise the stored machine count for eight machine types (MA, MB, MD, ME, MF, MG,
 * MH, MK) with on-screen plus and minus areas, then writes the changes to the database and
 * rebuilds the machine and job timer objects. On load, the saved counts go into the oriXX fields
 * and the text boxes, and each box's TextChanged handler copies its parsed value into the matching
 * newXX field. Clicks are hit-tested against the base form's four RectArray buttons and the
 * sixteen rectangles in myRectArray. NSavepic stays visible while every newXX equals its oriXX and
 * is hidden otherwise; saving is offered only while it is hidden.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Settings;

namespace CaldeVo.Settings
{
    public partial class ExpandMachFrm : my16BttnForm
    {
        /// <summary>
        /// Plus areas for the eight types, followed by the minus areas; myInitial puts them into
        /// myRectArray in a fixed order that the Click handler's index checks rely on.
        /// </summary>
        private MyRectangle MAplusRect = new MyRectangle(101, 125, 100, 104);
        private MyRectangle MBplusRect = new MyRectangle(101, 279, 100, 104);
        private MyRectangle MDplusRect = new MyRectangle(101, 425, 100, 104);
        private MyRectangle MEplusRect = new MyRectangle(101, 577, 100, 104);
        private MyRectangle MFplusRect = new MyRectangle(447, 125, 100, 104);
        private MyRectangle MGplusRect = new MyRectangle(447, 279, 100, 104);
        private MyRectangle MHplusRect = new MyRectangle(447, 425, 100, 104);
        private MyRectangle MKplusRect = new MyRectangle(447, 577, 100, 104);
        private MyRectangle MAminusRect = new MyRectangle(203, 125, 100, 104);
        private MyRectangle MBminusRect = new MyRectangle(203, 279, 100, 104);
        private MyRectangle MDminusRect = new MyRectangle(203, 425, 100, 104);
        private MyRectangle MEminusRect = new MyRectangle(203, 577, 100, 104);
        private MyRectangle MFminusRect = new MyRectangle(549, 125, 100, 104);
        private MyRectangle MGminusRect = new MyRectangle(549, 279, 100, 104);
        private MyRectangle MHminusRect = new MyRectangle(549, 425, 100, 104);
        private MyRectangle MKminusRect = new MyRectangle(549, 577, 100, 104);
        /// <summary>
        /// Null until myInitial runs at Load; indices 0–7 are the plus areas and 8–15 the minus
        /// areas, each group in the order MA, MB, MD, ME, MF, MG, MH, MK.
        /// </summary>
        private MyRectangle[] myRectArray;        

        /// <summary>
        /// Counts as last read from or written to the database; SaveMachFn moves one through ref
        /// after a successful update. The initial values match the designer's default box texts,
        /// "4" for MA and "0" for the rest, so each oriXX/newXX pair agrees before any handler
        /// runs.
        /// </summary>
        private int oriMA = 4;
        private int oriMB = 0;
        private int oriMD = 0;
        private int oriME = 0;
        private int oriMF = 0;
        private int oriMG = 0;
        private int oriMH = 0;
        private int oriMK = 0;
        
        /// <summary>
        /// Counts currently shown in the text boxes, kept in step by the TextChanged handlers; a
        /// type is saved only where its newXX differs from its oriXX.
        /// </summary>
        private int newMA = 4;
        private int newMB = 0;
        private int newMD = 0;
        private int newME = 0;
        private int newMF = 0;
        private int newMG = 0;
        private int newMH = 0;
        private int newMK = 0;

        public ExpandMachFrm()
        {
            InitializeComponent();
        }

        // Eliminate flicker.
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the styles already set by the base classes
                // are kept, and only the extended style bit is added.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        private void myInitial()
        {
            myRectArray = new MyRectangle[16] { MAplusRect, MBplusRect, MDplusRect, MEplusRect,
                MFplusRect, MGplusRect, MHplusRect, MKplusRect,
                MAminusRect, MBminusRect, MDminusRect, MEminusRect,
                MFminusRect, MGminusRect, MHminusRect, MKminusRect };
            // Passed by ref, so Co_ordinateInitial may replace the array or its entries; the
            // rectangles are read only after this call.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);            
        }
        // <Summary>
        // Set background image
        // </Summary> 
        private void SetBkgImage()
        {
            try
            {
                // The relative path resolves against the process's current directory; on failure
                // the message goes to MsgLab and the form has no background image.
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\EXPDM.jpg");
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }
        // <Summary>
        // Get machine count
        // </Summary>
        private void GetMachCount()
        {
            // All eight oriXX values are read before any box is written, so the TextChanged
            // handlers raised by those writes compare against the fresh counts.
            oriMA= myFunctionModel.GetMachCount("MA");
            oriMB = myFunctionModel.GetMachCount("MB");
            oriMD = myFunctionModel.GetMachCount("MD");
            oriME = myFunctionModel.GetMachCount("ME");
            oriMF = myFunctionModel.GetMachCount("MF");
            oriMG = myFunctionModel.GetMachCount("MG");
            oriMH = myFunctionModel.GetMachCount("MH");
            oriMK = myFunctionModel.GetMachCount("MK");
            // Each write raises the box's TextChanged when the text changes, which sets newXX and,
            // for a zero count, runs the AllowToExpend reset.
            MAtxtBox.Text = oriMA.ToString();
            MBtxtBox.Text = oriMB.ToString();
            MDtxtBox.Text = oriMD.ToString();
            MEtxtBox.Text = oriME.ToString();
            MFtxtBox.Text = oriMF.ToString();
            MGtxtBox.Text = oriMG.ToString();
            MHtxtBox.Text = oriMH.ToString();
            MKtxtBox.Text = oriMK.ToString();
        }
        // <Summary>
        // Get taper
        // </Summary>
        private void GetTaper()
        {
            // Each type's label is handed to GetTaper rather than filled here from a returned
            // value.
            myFunctionModel.GetTaper("MA", MALab);
            myFunctionModel.GetTaper("MB", MBLab);
            myFunctionModel.GetTaper("MD", MDLab);
            myFunctionModel.GetTaper("ME", MELab);
            myFunctionModel.GetTaper("MF", MFLab);
            myFunctionModel.GetTaper("MG", MGLab);
            myFunctionModel.GetTaper("MH", MHLab);
            myFunctionModel.GetTaper("MK", MKLab);
        }
                  
        
        private void ExpandMachFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // myInitial must run first because the mouse handlers index myRectArray; an
                // exception at any step skips the later steps, including showing NSavepic, while
                // the finally block still sets the background.
                myInitial();
                GetMachCount();
                GetTaper();
                MAtxtBox.Focus();
                myFunctionModel.SetCursorToEnd(MAtxtBox);
                // Showing NSavepic marks "no pending change", which keeps the save button inactive
                // until a count differs.
                myFunctionModel.GetNSavePic(NSavepic);
                NSavepic.Visible = true;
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

        /// <summary>
        /// Writes one type's new count. When UpdateTables returns 1, the ref oriVal is moved to
        /// newVal, so later comparisons and UpdateSavePic treat the type as saved, and a line such
        /// as "Expand MB machines from [2] to [3]" is logged. For any other result oriVal stays
        /// unchanged and the type remains pending.
        /// </summary>
        private void SaveMachFn(string MachTlType, ref int oriVal, int newVal)
        {
            string CmdSql = SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", newVal.ToString(),
                "MachTlType", MachTlType);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdSql) == 1)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Expand "); sb.Append(MachTlType); sb.Append(" machines from ["); sb.Append(oriVal);
                sb.Append("] to ["); sb.Append(newVal); sb.Append("]");
                // oriVal is moved before the log is written, so a failed log still leaves this
                // type counted as saved.
                oriVal = newVal;
                if (!myFunctionModel.SaveEventLog(sb.ToString(), ""))
                {
                    MsgLab.Text = "Failed to save event log!";
                    return;
                }

            }
            else
            {
                MsgLab.Text = "Failed to save data!";
                return;
            }

        }

        /// <summary>
        /// Saves each type whose count differs. A failing type does not stop the others, because
        /// SaveMachFn sets MsgLab and returns instead of throwing; a later message overwrites an
        /// earlier one.
        /// </summary>
        private void SaveMachines()
        {
            try
            {
                if (oriMA != newMA)
                    SaveMachFn("MA", ref oriMA, newMA);
                if (oriMB != newMB)
                    SaveMachFn("MB", ref oriMB, newMB);
                if (oriMD != newMD)
                    SaveMachFn("MD", ref oriMD, newMD);
                if (oriME != newME)
                    SaveMachFn("ME", ref oriME, newME);
                if (oriMF != newMF)
                    SaveMachFn("MF", ref oriMF, newMF);
                if (oriMG != newMG)
                    SaveMachFn("MG", ref oriMG, newMG);
                if (oriMH != newMH)
                    SaveMachFn("MH", ref oriMH, newMH);
                if (oriMK != newMK)
                    SaveMachFn("MK", ref oriMK, newMK);
                // Runs even when nothing was saved or a save failed. It must come before
                // AddJobTimers, which sizes the timers from the rebuilt machine array.
                MainProgFunctions.CreateMachines();
                SQLFunctions.InputMachData(myStaticVar.MachTlTypeChosen);
                AddJobTimers();                                                                                              
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        // ***************************
        // Add new timers
        // ***************************
        private void AddJobTimers()
        {
            // The length of jobTimer[0] is taken to stand for all three timer rows.
            int machLen = TWformObject.Instance.machine.Length;
            int jobTimerLen = TWformObject.Instance.jobTimer[0].Length;
            // Only growth is handled; if the machine array is the same length or shorter, the
            // timers are left as they are.
            if (machLen > jobTimerLen)
            {

                for (int j = 0; j < 3; j++)
                {
                    // Array.Resize keeps the existing timers and leaves the new slots null. For
                    // example, with 8 timers and 10 machines, each of the three rows grows to 10,
                    // and CreateJobTimerObj(8, 10) is given the new range.
                    Array.Resize<JobTimer>(ref TWformObject.Instance.jobTimer[j], machLen);
                }
                MainProgFunctions.CreateJobTimerObj(jobTimerLen, machLen);
            }
            
        }
        private void ExpandMachFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int xcursor = e.X;
                int ycursor = e.Y;
                // Shows a hand cursor over any active area and an arrow elsewhere.
                if (IsActiveRect(xcursor, ycursor))
                {
                    myFunctionModel.SetHandCursor(this);
                    return;
                }
                myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void ExpandMachFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int xcursor, ycursor;
                // Coordinates come from GetCursoXY and are tested against the base buttons first,
                // then the plus and minus areas; only the first match is handled.
                myFunctionModel.GetCursoXY(out xcursor, out ycursor, e, MsgLab);
                //===============================
                // SAVE, HELP, EXIT, RETURN ROWS
                //===============================
                if (RectArray[0].IsInside(xcursor, ycursor))
                {
                    // A hidden NSavepic means some newXX differs from its oriXX, so the
                    // confirmation appears only when there is something to save.
                    if (!NSavepic.Visible && YesNoForm.Show() == DialogResult.Yes)
                    {
                        SaveMachines();
                    }
                }
                else if (RectArray[1].IsInside(xcursor, ycursor))
                {
                    myFunctionModel.Help(GetType().Name,this);
                }
                else if (RectArray[2].IsInside(xcursor, ycursor))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(xcursor, ycursor))
                {
                    ReturnFn();
                }
                //==============================================
                // Plus & minus Buttons in (8 rows x 2 columns)
                //==============================================
                else if (myRectArray[0].IsInside(xcursor, ycursor))
                {
                    // PlusFn writes the box, and its TextChanged handler updates newMA before
                    // UpdateSavePic runs below.
                    PlusFn(MAtxtBox);
                }
                else if (myRectArray[1].IsInside(xcursor, ycursor))
                {
                    PlusFn(MBtxtBox);
                }
                else if (myRectArray[2].IsInside(xcursor, ycursor))
                {
                    PlusFn(MDtxtBox);
                }
                else if (myRectArray[3].IsInside(xcursor, ycursor))
                {
                    PlusFn(MEtxtBox);
                }
                else if (myRectArray[4].IsInside(xcursor, ycursor))
                {
                    PlusFn(MFtxtBox);
                }
                else if (myRectArray[5].IsInside(xcursor, ycursor))
                {
                    PlusFn(MGtxtBox);
                }
                else if (myRectArray[6].IsInside(xcursor, ycursor))
                {
                    PlusFn(MHtxtBox);
                }
                else if (myRectArray[7].IsInside(xcursor, ycursor))
                {
                    PlusFn(MKtxtBox);
                }
                else if (myRectArray[8].IsInside(xcursor, ycursor))
                {
                    // CompareVals must follow MinusFn, because the decrement's TextChanged has
                    // already updated newMA. Example: with oriMA 4 and the box at 4, minus gives 3
                    // and newMA becomes 3; CompareVals then writes 4 back and shows the message.
                    MinusFn(MAtxtBox);
                    CompareVals(oriMA, newMA, MAtxtBox);
                }
                else if (myRectArray[9].IsInside(xcursor, ycursor))
                {
                    MinusFn(MBtxtBox);
                    CompareVals(oriMB, newMB, MBtxtBox);
                } 
                else if (myRectArray[10].IsInside(xcursor, ycursor))
                {
                    MinusFn(MDtxtBox);
                    CompareVals(oriMD, newMD, MDtxtBox);
                }
                else if (myRectArray[11].IsInside(xcursor, ycursor))
                {
                    MinusFn(MEtxtBox);
                    CompareVals(oriME, newME, MEtxtBox);
                }
                else if (myRectArray[12].IsInside(xcursor, ycursor))
                {
                    MinusFn(MFtxtBox);
                    CompareVals(oriMF, newMF, MFtxtBox);
                }
                else if (myRectArray[13].IsInside(xcursor, ycursor))
                {
                    MinusFn(MGtxtBox);
                    CompareVals(oriMG, newMG, MGtxtBox);
                }
                else if (myRectArray[14].IsInside(xcursor, ycursor))
                {
                    MinusFn(MHtxtBox);
                    CompareVals(oriMH, newMH, MHtxtBox);
                }
                else if (myRectArray[15].IsInside(xcursor, ycursor))
                {
                    MinusFn(MKtxtBox);
                    CompareVals(oriMK, newMK, MKtxtBox);
                }
                // Runs after every click that raised no exception, including clicks outside any
                // area and clicks that ran SaveMachines, so the icon reflects the state after the
                // save.
                UpdateSavePic();                

            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        /// <summary>
        /// Parses with myConvertor, adds one and writes the result back, which raises the box's
        /// TextChanged. Focus and caret then move to the end of the box.
        /// </summary>
        private void PlusFn(TextBox tb)
        {
            int tempVal = myConvertor.ToInt32(tb.Text);
            tempVal++;
            tb.Text = tempVal.ToString();
            tb.Focus();
            myFunctionModel.SetCursorToEnd(tb);
        }

        private void MinusFn(TextBox tb)
        {
            int tempVal = myConvertor.ToInt32(tb.Text);
            // The count has a floor of zero: a box at 0 is written back as 0.
            if (tempVal > 0)
                tempVal--;
            tb.Text = tempVal.ToString();
            tb.Focus();
            myFunctionModel.SetCursorToEnd(tb);
        }

        //*************************************
        // Cannot reduce machine count
        //*************************************
        private void CompareVals(int oriVal, int newVal, TextBox tb)
        {
            // Writes back newVal + 1, which undoes one decrement; if the box held oriVal before
            // the minus click, this restores oriVal. The write raises TextChanged again, so newXX
            // follows.
            if (newVal<oriVal)
            {
                int tempVal = newVal + 1;
                tb.Text = tempVal.ToString();
                MsgLab.Text = "Not allowed to be reduced less than the origial value!";
            }
        }
        
        private void AllowToExpend(int oriVal, int newVal, TextBox tb)
        {
            
            // A type with no saved machines cannot be raised on this form: any value typed or
            // added is replaced by 0. Writing "0" raises TextChanged again when the text differs,
            // which sets newXX back to 0.
            if (oriVal == 0)
            {
                newVal = 0;
                tb.Text = newVal.ToString();
                MsgLab.Text = "Update your system activation code first!";
            }
        }
        private void MAtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // All eight handlers follow this pattern: parse the box into newXX, then check it
                // against the current oriXX with AllowToExpend.
                newMA = myConvertor.ToInt32(MAtxtBox.Text);
                AllowToExpend(oriMA, newMA, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MBtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newMB = myConvertor.ToInt32(MBtxtBox.Text);
                AllowToExpend(oriMB, newMB, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MDtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newMD = myConvertor.ToInt32(MDtxtBox.Text);
                AllowToExpend(oriMD, newMD, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MEtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newME = myConvertor.ToInt32(MEtxtBox.Text);
                AllowToExpend(oriME, newME, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void UpdateSavePic()
        {
            // Hidden while any type has a pending change; the Click handler allows saving only in
            // that state.
            if ((oriMA != newMA) || (oriMB != newMB) || (oriMD != newMD) || (oriME != newME) ||
                (oriMF != newMF) || (oriMG != newMG) || (oriMH != newMH) || (oriMK != newMK)) 
            {
                NSavepic.Visible = false;
                return;
            }
            NSavepic.Visible = true;            
            
        }
        
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Covers the four base buttons and all sixteen plus and minus areas. MouseMove uses it
            // to pick the cursor, and DoubleClick uses it to avoid minimizing.
            if ((RectArray[0].IsInside(cursorX, cursorY)) || (RectArray[1].IsInside(cursorX, cursorY)) ||
                (RectArray[2].IsInside(cursorX, cursorY)) || (RectArray[3].IsInside(cursorX, cursorY)) ||
                (myRectArray[0].IsInside(cursorX, cursorY)) || (myRectArray[1].IsInside(cursorX, cursorY)) ||
                (myRectArray[2].IsInside(cursorX, cursorY)) || (myRectArray[3].IsInside(cursorX, cursorY)) ||
                (myRectArray[4].IsInside(cursorX, cursorY)) || (myRectArray[5].IsInside(cursorX, cursorY)) ||
                (myRectArray[6].IsInside(cursorX, cursorY)) || (myRectArray[7].IsInside(cursorX, cursorY)) ||
                (myRectArray[8].IsInside(cursorX, cursorY)) || (myRectArray[9].IsInside(cursorX, cursorY)) ||
                (myRectArray[10].IsInside(cursorX, cursorY)) || (myRectArray[11].IsInside(cursorX, cursorY)) ||
                (myRectArray[12].IsInside(cursorX, cursorY)) || (myRectArray[13].IsInside(cursorX, cursorY)) ||
                (myRectArray[14].IsInside(cursorX, cursorY)) || (myRectArray[15].IsInside(cursorX, cursorY)))
            {
                return true;
            }
            else
                return false;

        }

        private void ExpandMachFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int xcursor, ycursor;
                myFunctionModel.GetCursoXY(out xcursor, out ycursor, e, MsgLab);
                // A double click on a button area is ignored; anywhere else it minimizes the form.
                if (IsActiveRect(xcursor, ycursor))
                    return; 
                WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MFtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newMF = myConvertor.ToInt32(MFtxtBox.Text);
                AllowToExpend(oriMF, newMF, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MGtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newMG = myConvertor.ToInt32(MGtxtBox.Text);
                AllowToExpend(oriMG, newMG, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MHtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newMH = myConvertor.ToInt32(MHtxtBox.Text);
                AllowToExpend(oriMH, newMH, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }

        private void MKtxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                newMK = myConvertor.ToInt32(MKtxtBox.Text);
                AllowToExpend(oriMK, newMK, (sender as TextBox));
            }
            catch (Exception exc)
            {
                MsgLab.Text = exc.Message;
            }
        }
        
        
    }

}
