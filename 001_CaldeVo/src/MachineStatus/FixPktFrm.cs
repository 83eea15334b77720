/*
 * Shows a machine's pocket table in dgv1 and lets the user fix or release the pocket on the
 * selected row by clicking painted regions of the background image, which are found through
 * RectArray. Fixing or releasing writes the Fix column of MachinePocket through CmdFix, copies the
 * value into column 2 of the grid, repaints rows through ChangeRowBkColor and writes an event log
 * line. OldCurrentRow is shared state: CmdFix reads the pocket number from that row, and
 * ChangeRowBkColor both uses and reassigns it. Handler errors are shown in MsgLab rather than
 * raised.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ToolTransfer;

namespace CaldeVo.MachineStatus
{
    public partial class FixPktFrm : TTBaseFrm
    {
        /// <summary>
        /// Once the controls exist, any leftover message is cleared; an exception here is shown in
        /// MsgLab instead of escaping the constructor.
        /// </summary>
        public FixPktFrm()
        {
            try
            {
                InitializeComponent();
                CleanUpMsg();
            }

            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }


        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and its child controls double-buffered in
        /// one pass, which reduces flicker when the full-window background image is redrawn behind
        /// the grid.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }



        /// <summary>
        /// The path is relative, so it resolves against the process's current directory; if
        /// GetImage throws, the assignment is skipped and the previous background stays.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                //窗口背景
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\Fix-C.jpg");

            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }



        private void FixPktFrm_Load(object sender, EventArgs e)
        {
            try
            {
                SetBkgImage();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds the UPDATE for the pocket in row OldCurrentRow, which is not necessarily the
        /// grid's current cell. For CNCID 5, pocket cell 12 and value true it yields UPDATE
        /// [dbo].[MachinePocket] SET [Fix]= 'True' WHERE [CNCID]= '5'AND [PocketNum]='12', because
        /// StringBuilder writes a bool as True or False.
        /// </summary>
        private string CmdFix(bool value)
        {
            StringBuilder sbUpdateData = new StringBuilder();
            sbUpdateData.Append("UPDATE [dbo].[");
            sbUpdateData.Append("MachinePocket");
            sbUpdateData.Append("] SET [Fix]= '");
            sbUpdateData.Append(value);
            sbUpdateData.Append("' WHERE [CNCID]= '");
            // Single quotes in the CNCID text are doubled so the value stays inside the quoted
            // literal.
            sbUpdateData.Append((Convert.ToString(machine.CNCID) ?? string.Empty).Replace("'", "''"));
            sbUpdateData.Append("'AND [PocketNum]='");
            sbUpdateData.Append(myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value));
            sbUpdateData.Append("'");
            return sbUpdateData.ToString();
        }
        /// <summary>
        /// Runs only when the current row is not already painted FixPocketColor, so the row colour
        /// serves as the fixed marker. Success requires exactly one updated row; any other count,
        /// including zero when no pocket matches, shows Failed to save data and leaves the grid
        /// unchanged.
        /// </summary>
        private void FixPktFn()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentCell.RowIndex;//it may equal to OldCurrentRow, or it not

                if (dgv1[0, row].Style.BackColor != MyColor.FixPocketColor)
                {
                    string sql = CmdFix(true);

                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sql) == 1)
                    {
                        // Column 2 holds the Fix flag shown in the grid, and it is set only after
                        // the database reports the write.
                        dgv1[2, OldCurrentRow].Value = true;

                        //for change the color of old current row
                        OldCurrentRow--;
                        // Clamping keeps the index at 0 on the first row, so ChangeRowBkColor
                        // never receives -1.
                        if (OldCurrentRow < 0)
                        {
                            OldCurrentRow = 0;
                        }
                        //now OldCurrentRow equal the row will be changed
                        ChangeRowBkColor();//so change the color of the row 

                        //for change the color of current row
                        OldCurrentRow++;
                        // ChangeRowBkColor may have reassigned OldCurrentRow, so the increment
                        // starts from its result; with a single row, 1 is pulled back to 0.
                        if (OldCurrentRow >= dgv1.RowCount)
                        {
                            OldCurrentRow = dgv1.RowCount-1;
                        }
                        ChangeRowBkColor();
                        //for saving event log
                        StringBuilder sbevent = new StringBuilder();
                        sbevent.Append("Fix tool pocket [");
                        // The pocket number is read from OldCurrentRow after both repaints, and
                        // MachTlTypeChosen and MachNo are written next to each other inside the
                        // brackets.
                        sbevent.Append(myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value));
                        sbevent.Append("] in Machine [");
                        sbevent.Append(myStaticVar.MachTlTypeChosen);
                        sbevent.Append(TTBaseFrm.MachNo);
                        sbevent.Append("]");
                        // The database change is already done at this point, so a logging failure
                        // is only reported in MsgLab.
                        if (false == myFunctionModel.SaveEventLog(sbevent.ToString(),""))
                        {
                            MsgLab.Text = "Failed to save event log!";
                            return;
                        }
                       
                    }
                    else
                    {
                        MsgLab.Text = "Failed to save data!";
                    }
                }
                
            }
        }
        /// <summary>
        /// Writes false the same way FixPktFn writes true, but it checks the Fix flag in column 2
        /// of the current row instead of the row colour, so only pockets shown as fixed are
        /// released. A null value in that cell throws, and FixPktFrm_Click's catch shows the
        /// message.
        /// </summary>
        private void ReleasePktFn()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentCell.RowIndex;//it may equal to OldCurrentRow, or it not

                if (dgv1[2, row].Value.Equals(true))//only change the ture
                {
                    string sql = CmdFix(false);


                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sql) == 1)
                    {
                        dgv1[2, OldCurrentRow].Value = false;

                        //for change the color of old current row
                        OldCurrentRow--;
                        if (OldCurrentRow < 0)
                        {
                            OldCurrentRow = 0;
                        }
                        //now OldCurrentRow equal the row will be changed
                        ChangeRowBkColor();//so change the color of the row 

                        //for change the color of current row
                        OldCurrentRow++;
                        if (OldCurrentRow >= dgv1.RowCount)
                        {
                            OldCurrentRow = dgv1.RowCount - 1;
                        }

                        ChangeRowBkColor();
                        //for saving event log
                        StringBuilder sbevent = new StringBuilder();
                        sbevent.Append("Release tool pocket [");
                        sbevent.Append(myConvertor.ToInt32(dgv1[0, OldCurrentRow].Value));
                        sbevent.Append("] in Machine [");
                        sbevent.Append(myStaticVar.MachTlTypeChosen);
                        sbevent.Append(TTBaseFrm.MachNo);
                        sbevent.Append("]");
                        if (false == myFunctionModel.SaveEventLog(sbevent.ToString(),""))
                        {
                            MsgLab.Text = "Failed to save event log!";
                            return;
                        }
                      
                    }
                    else
                    {
                        MsgLab.Text = "Failed to save data!";
                    }
                }
               
            }
        }

        /// <summary>
        /// GetCursoXY turns the click into coordinates, and the first matching region wins: 1 opens
        /// help for this form's type name, 2 exits, 3 returns to MachSetup, 7 fixes and 15 releases
        /// the selected pocket. Clicks elsewhere do nothing.
        /// </summary>
        private void FixPktFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
              
                if (RectArray[1].IsInside(cursorX,cursorY))
                {
                    myFunctionModel.Help(GetType().Name,this); 
                }
                else if (RectArray[2].IsInside(cursorX,cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX,cursorY))
                {
                    ReturnFn(typeof(MachSetup).Name);
                }
                else if (RectArray[7].IsInside(cursorX,cursorY))
                {
                    FixPktFn();
                }
                else if (RectArray[15].IsInside(cursorX,cursorY))
                {
                    ReleasePktFn(); 
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Uses e.X and e.Y directly. The hand cursor marks regions 1, 2, 3, 4, 7, 12 and 15, and
        /// leaving them restores the arrow and clears the form's tooltip.
        /// </summary>
        private void FixPktFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                cursorX = e.X;
                cursorY = e.Y;
                if (RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY) || //Help,Exit
                    RectArray[3].IsInside(cursorX, cursorY) || RectArray[4].IsInside(cursorX, cursorY) ||
                    RectArray[7].IsInside(cursorX, cursorY) || RectArray[12].IsInside(cursorX, cursorY)|| RectArray[15].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(this, "");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A click first clears any earlier message, such as Failed to save data, and then
        /// repaints; the key handler below repaints without clearing.
        /// </summary>
        protected override void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //in this form, change the bk color of rows but not change currentCell
                CleanUpMsg();
                ChangeRowBkColor();
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;

            }
        }
        protected override void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //in this form, change the bk color of rows but not change currentCell
                ChangeRowBkColor();
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Each call builds a new MachineTalbeRowColor from the current machine, row and grid
        /// state. The row it reports back replaces OldCurrentRow, so later reads, CmdFix included,
        /// see the helper's result, and ShowOriJbTn runs with that row.
        /// </summary>
        protected override void ChangeRowBkColor()
        {
            if (dgv1 != null)
            {
               
                    MachineTalbeRowColor machRowColor = new MachineTalbeRowColor(
                      machine, OldCurrentRow, dgv1, MsgLab, TlInMachDesc, FrmDBMachNSTList);
                    //----change backcolor by Fix---
                    machRowColor.UpdateRowColorFixPkt();

                    OldCurrentRow = machRowColor.GetOldCurrentRow();

                  myFunctionModel.ShowOriJbTn(OldCurrentRow, dgv1, MsgLab);
            }
        }

        /// <summary>
        /// A double-click on any hover region returns early, so a quick double tap on a button does
        /// not also minimize the form; anywhere else it minimizes the window.
        /// </summary>
        private void FixPktFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY)//Help,Exit
                    || RectArray[3].IsInside(cursorX, cursorY) || RectArray[4].IsInside(cursorX, cursorY)
                    || RectArray[7].IsInside(cursorX, cursorY) || RectArray[12].IsInside(cursorX, cursorY)
                    || RectArray[15].IsInside(cursorX, cursorY))
                {
                    return;
                }

                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;

            }
        }

    }
}
