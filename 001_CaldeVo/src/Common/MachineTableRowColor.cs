/*
 * Row and cell colouring for DataGridViews of a machine's tool pockets, driven by which row is
 * current. MyColor holds the shared palette. ChangeRowColor offers static helpers that set a
 * cell's BackColor and SelectionBackColor, plus a basic highlight that paints the current row
 * Khaki and the previous one White. MachineTalbeRowColor derives from it and works cell by cell:
 * columns 2 and 3 hold booleans, read as a fixed pocket and as a tool the current job needs, and
 * they decide the colours of columns 0, 1 and 6. Each instance remembers the last highlighted row,
 * so every update restores that row before painting the new one.
 */
using System;
using System.Collections.Generic;

namespace CaldeVo.Common
{
    /// <summary>
    /// Carries only static readonly colours and no instance state; updateRowColor compares cell
    /// colours against TlAddedBkColor, so that value also serves as a marker.
    /// </summary>
    public struct MyColor
    {
        // The colors used in the Machine's DGV1:
        // When a tool pocket is assigned "fixed" for the NON-SYS TOOL program:
        public static readonly System.Drawing.Color FixPocketColor = System.Drawing.Color.Red;

        // A tool that is removed from the machine's tool cabinet: 
        public static readonly System.Drawing.Color TlRmvdBkColor = System.Drawing.Color.DarkOrange,
                                TlRmvdInTrayBkColor = System.Drawing.Color.LightGray, // same row but on TLtray
                                TlRmvdSelectionColor = System.Drawing.Color.DarkOrange;

        // Tools added to the machine's tool list from the outside tray:
        public static readonly System.Drawing.Color TlAddedBkColor = System.Drawing.Color.SkyBlue, // The row's background color
                               TlAddedSelectionColor = System.Drawing.Color.CadetBlue; // The selection's BackColor

        // When a tool in the machine's DGV1 list is required by the current job:
        public static readonly System.Drawing.Color CurrJbTlBkColor = System.Drawing.Color.GreenYellow,
                                CurrJbTlSelectionColor = System.Drawing.Color.YellowGreen;

        // When a tool in the machine's SMT JOB list is required by the current job:
        public static readonly System.Drawing.Color SmtCurrJbTlBkColor = System.Drawing.Color.Cyan,
                                SmtCurrJbTlSelectionColor = System.Drawing.Color.DarkCyan;

    }

    /// <summary>
    /// Remembers the previously highlighted row of one grid in OldCurrentRow, so updateRowColor can
    /// clear it when the current row moves.
    /// </summary>
    class ChangeRowColor
    {
        private int OldCurrentRow;
        private System.Windows.Forms.DataGridView dgv1;

        public ChangeRowColor(int oldCurrentRow, System.Windows.Forms.DataGridView dgv1)
        {
            OldCurrentRow = oldCurrentRow;
            this.dgv1 = dgv1;
        }

        // Sets the background color of a cell:
        public static void SetBackColor(System.Windows.Forms.DataGridView dgv, int col, int row,
                                        System.Drawing.Color backColor)
        {
            // A cell's own Style overrides the row's DefaultCellStyle, so colours set through
            // these helpers survive the row-level painting in updateRowColor.
            dgv[col, row].Style.BackColor = backColor;
        }

        // Sets the background color of the SELECTION of a cell:
        public static void SetSelectionBackColor(System.Windows.Forms.DataGridView dgv, int col, int row,
                                        System.Drawing.Color selectionBackColor)
        {
            dgv[col, row].Style.SelectionBackColor = selectionBackColor;
        }

        // Sets the background colors of a CELL and a SELECTION of a cell:
        public static void SetBkColorSelectionBkColor(System.Windows.Forms.DataGridView dgv,
                            int col, int row, System.Drawing.Color backColor,
                                                  System.Drawing.Color selectionBackColor)
        {
            dgv[col, row].Style.BackColor = backColor;

            dgv[col, row].Style.SelectionBackColor = selectionBackColor;
        }

        public virtual void updateRowColor()
        {
            // Needs rows, a current row and cell, and an old row still inside the grid, which may
            // not hold after rows are removed. Otherwise nothing changes, OldCurrentRow included.
            if ((dgv1.RowCount > 0) && (dgv1.CurrentRow != null) && (dgv1.CurrentCell != null) && OldCurrentRow < dgv1.RowCount)
            {
                // Read before painting because this value becomes OldCurrentRow at the end.
                int currentRow = dgv1.CurrentCell.RowIndex;

                // change the row color (not the cells inside) to white:
                dgv1.Rows[OldCurrentRow].DefaultCellStyle.BackColor = System.Drawing.Color.White;

                // For some reason, the dgv1 always maintains its initial
                // BackColor and OTHER states' BackColors of any editing control! 

                // For the newValue, changes row color and media & side cell box color to WHERE IT IS:
                dgv1.CurrentRow.DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                // Setting SelectionBackColor as well keeps selected cells in the current row Khaki
                // instead of the grid's selection colour.
                dgv1.CurrentRow.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;

                // Mono's DataGridView has no EditingPanel (it throws NotImplementedException); the
                // colour is cosmetic, so the row change goes on without it.
                try
                {
                    if (dgv1.EditingPanel != null)
                    { dgv1.EditingPanel.BackColor = System.Drawing.Color.Khaki;             }
                }
                catch (NotImplementedException) { }
                // Gives an open cell editor the same Khaki as its row.
                if (dgv1.EditingControl != null)
                { dgv1.EditingControl.BackColor = System.Drawing.Color.Khaki;           }

                // Recorded last, so the next call clears this row.
                OldCurrentRow = currentRow;
            }
        } // End updateRowColor() 

        /// <summary>
        /// Returns the row the last update painted, or the constructor value if no update has
        /// changed it.
        /// </summary>
        public virtual int GetOldCurrentRow()
        {
            return OldCurrentRow;
        }
    }

    /// <summary>
    /// Colours machine-grid cells by pocket and tool state. Column 0 shows the pocket as
    /// FixPocketColor, DarkGray or TlRmvdBkColor, and columns 1 and 6 show the tool. After each
    /// update, the optional TlDesc box gets a description of the current row.
    /// </summary>
    class MachineTalbeRowColor : ChangeRowColor
    {
        /// <summary>
        /// These fields are separate from the base class's private fields of the same names. Every
        /// method in this class reads and writes these copies, which is why GetOldCurrentRow is
        /// overridden.
        /// </summary>
        private int OldCurrentRow;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label MsgLab;
        /// <summary>
        /// Null with the first constructor, which turns off the description update.
        /// </summary>
        private System.Windows.Forms.RichTextBox TlDesc;
        /// <summary>
        /// Null unless the third constructor is used; whether it is set picks which TlDescription
        /// overload runs.
        /// </summary>
        private List<CaldeVo.NonSysTool> NSTList;
        private CaldeVo.Machine machine;
        /// <summary>
        /// Set once at construction; stays false if IsSmartJob throws.
        /// </summary>
        private bool IsSmtTlJob;

        public MachineTalbeRowColor(CaldeVo.Machine machine, int OldCurrentRow, System.Windows.Forms.DataGridView dgv1,
                                    System.Windows.Forms.Label MsgLab) : base(OldCurrentRow, dgv1)
        {
            this.machine = machine;
            // OldCurrentRow and dgv1 are passed to the base and also stored here, so both copies
            // start out equal.
            this.OldCurrentRow = OldCurrentRow;
            this.dgv1 = dgv1;
            this.MsgLab = MsgLab;
            ChkIsSmtJob();
        }

        public MachineTalbeRowColor(CaldeVo.Machine machine, int OldCurrentRow, System.Windows.Forms.DataGridView dgv1,
                                    System.Windows.Forms.Label MsgLab, System.Windows.Forms.RichTextBox TlDesc)
                                    : base(OldCurrentRow, dgv1)
        {
            this.machine = machine;
            this.OldCurrentRow = OldCurrentRow;
            this.dgv1 = dgv1;
            this.MsgLab = MsgLab;
            this.TlDesc = TlDesc;
            ChkIsSmtJob();
        }

        public MachineTalbeRowColor(CaldeVo.Machine machine, int OldCurrentRow, System.Windows.Forms.DataGridView dgv1,
                                               System.Windows.Forms.Label MsgLab,
                                               System.Windows.Forms.RichTextBox TlDesc, List<CaldeVo.NonSysTool> NSTList)
                                               : base(OldCurrentRow, dgv1)
        {
            this.machine = machine;
            this.OldCurrentRow = OldCurrentRow;
            this.dgv1 = dgv1;
            this.MsgLab = MsgLab;
            this.TlDesc = TlDesc;
            this.NSTList = NSTList;
            ChkIsSmtJob();
        }

        /// <summary>
        /// Reads the smart-job flag used to choose colours. An exception is shown in MsgLab instead
        /// of stopping construction, and IsSmtTlJob is left false.
        /// </summary>
        private void ChkIsSmtJob()
        {
            try
            {
                IsSmtTlJob = machine.IsSmartJob();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        public override int GetOldCurrentRow()
        {
            return OldCurrentRow;
        }

	    /// <summary>
	    /// Acts only when the current cell is column 0 of this row. With a tool name in column 1,
	    /// each call flips the pocket between DarkGray and TlRmvdBkColor; an empty column 1 forces
	    /// DarkGray. Example: a DarkGray pocket that holds a tool turns DarkOrange on one call and
	    /// back to DarkGray on the next.
	    /// </summary>
	    void ToggleMachineFirstCol(int currentRow)
        {
             // For the newValue, changes row color and media & side cell box color to WHERE IT IS:
            if ((dgv1.CurrentCell == dgv1[0, currentRow]) &&
                (dgv1[1, currentRow].Value.ToString() != ""))
            {
                // Color == compares known-colour identity as well as ARGB, so this matches only a
                // cell set from Color.DarkGray itself, as the branches here do.
                if (dgv1[0, currentRow].Style.BackColor == System.Drawing.Color.DarkGray)
                {
                    // If there's a tool assigned, show the enabled color:
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, MyColor.TlRmvdBkColor,
                                                              MyColor.TlRmvdBkColor);
                }
                else
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, System.Drawing.Color.DarkGray,
                                                              System.Drawing.Color.DarkGray);
                }
            }
            else if ((dgv1.CurrentCell == dgv1[0, currentRow]) &&
                    (dgv1[1, currentRow].Value.ToString() == ""))
            {
                    // If there's NO tool assigned, show the disabled color:
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, System.Drawing.Color.DarkGray,
                                                              System.Drawing.Color.DarkGray);
            }
        }

        /// <summary>
        /// Called as the current cell moves. When the row has changed, the old row's cells go back
        /// to their resting colours and the new row's cells get highlight colours; when it has not,
        /// only the current row is repainted. Columns 2 and 3 count as set only when they equal
        /// boxed true, so false and DBNull both count as unset.
        /// </summary>
        public override void updateRowColor()
        {
            if (dgv1.RowCount > 0)
            {
                int currentRow = dgv1.CurrentCell.RowIndex;

                if (OldCurrentRow != currentRow)
                {
                    // Skips the restore when the old row no longer exists, for instance after rows
                    // were removed, but still paints the new row.
                    if (OldCurrentRow < dgv1.RowCount)
                    {
                    // Only a fixed pocket gets its column 0 colour restored; other pockets keep
                    // whatever column 0 showed.
                    if (dgv1[2, OldCurrentRow].Value.Equals(true)) // old Fix Pocket
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, OldCurrentRow, MyColor.FixPocketColor,
                                                               MyColor.FixPocketColor);
                    }

                    // A job tool rests in the lighter GreenYellow or Cyan; the highlighted row
                    // uses the darker YellowGreen or DarkCyan set further down.
                    if (dgv1[3, OldCurrentRow].Value.Equals(true))
                    {
                        if (IsSmtTlJob)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.SmtCurrJbTlBkColor,
                                                               MyColor.SmtCurrJbTlBkColor);
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.CurrJbTlBkColor,
                                                               MyColor.CurrJbTlBkColor);
                        }
                    }
                    else
                    {
                        // The back colour doubles as the added-tool marker. The highlight below
                        // keeps TlAddedBkColor as the back colour and changes only the selection
                        // colour, so this check still finds the marker when the row is left. Other
                        // rows go back to White, with Khaki kept for selection.
                        if (dgv1[1, OldCurrentRow].Style.BackColor == MyColor.TlAddedBkColor)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.TlAddedBkColor,
                                                               MyColor.TlAddedBkColor);
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, System.Drawing.Color.White,
                                                                      System.Drawing.Color.Khaki);
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 6, OldCurrentRow, System.Drawing.Color.White,
                                                                       System.Drawing.Color.Khaki);

						}
                    }
                    }

                    // A fixed pocket always shows FixPocketColor; otherwise column 0 is left to
                    // ToggleMachineFirstCol, which acts only when the current cell is in column 0.
                    if (dgv1[2, currentRow].Value.Equals(true)) // new fix pocket
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, MyColor.FixPocketColor,
                                                              MyColor.FixPocketColor);
                    }
                    else
                    {
                        ToggleMachineFirstCol(currentRow);
                    }

                    if (dgv1[3, currentRow].Value.Equals(true))
                    {
                        if (IsSmtTlJob)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.SmtCurrJbTlSelectionColor,
                                                              MyColor.SmtCurrJbTlSelectionColor);
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.CurrJbTlSelectionColor,
                                                              MyColor.CurrJbTlSelectionColor);
                        }
                    }
                    else
                    {
                        // An added tool keeps its SkyBlue back colour and gets CadetBlue as its
                        // selection colour; other tools turn Khaki in column 1 and column 6.
                        if (dgv1[1, currentRow].Style.BackColor == MyColor.TlAddedBkColor)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.TlAddedBkColor,
                                            MyColor.TlAddedSelectionColor);
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, System.Drawing.Color.Khaki,
                                                                System.Drawing.Color.Khaki);
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 6, currentRow, System.Drawing.Color.Khaki,
                                                                System.Drawing.Color.Khaki);
                        }
                    }

                    // Saved only after both rows are painted, so the next move restores this row.
                    OldCurrentRow = currentRow;
                }
                else
                {
                    // Same row again, such as a second click in it. Here a fixed pocket skips the
                    // column 1 repaint, while an unfixed pocket may toggle column 0 and then
                    // repaints columns 1 and 6.
                    if (dgv1[2, currentRow].Value.Equals(true)) // new fix pocket
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, MyColor.FixPocketColor,
                                                              MyColor.FixPocketColor);
                    }
                    else
                    {
                       ToggleMachineFirstCol(currentRow);

                       if (dgv1[3, currentRow].Value.Equals(true))
                       {
                           if (IsSmtTlJob)
                           {
                               ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.SmtCurrJbTlSelectionColor,
                                                              MyColor.SmtCurrJbTlSelectionColor);
                           }
                           else
                           {
                               ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.CurrJbTlSelectionColor,
                                                              MyColor.CurrJbTlSelectionColor);
                           }
                       }
                       else
                       {
                           if (dgv1[1, currentRow].Style.BackColor == MyColor.TlAddedBkColor)
                           {
                               ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.TlAddedBkColor,
                                                     MyColor.TlAddedSelectionColor);
                           }
                           else
                           {
                               ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, System.Drawing.Color.Khaki,
                                                                  System.Drawing.Color.Khaki);
                               ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 6, currentRow, System.Drawing.Color.Khaki,
                                                                  System.Drawing.Color.Khaki);
                           }
                       }
                    }
                }

                // TlDescription gets column 1 and the current row; when NSTList is set, the
                // overload that also takes it runs.
                if (TlDesc != null)
                {
                    if (NSTList != null)
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, 1, currentRow, NSTList);
                    }
                    else
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, 1, currentRow);
                    }
                }
            } // ''  End for Row Count  ''
        }

        /// <summary>
        /// Variant for grids where column 0 always mirrors the fixed-pocket flag. Only a column 2
        /// value equal to false gives DarkGray; anything else, true included, gives FixPocketColor.
        /// No toggling or added-tool colouring is done, and nothing is repainted when the row has
        /// not changed.
        /// </summary>
        public void UpdateRowColorFixPkt()
        {
            if (dgv1.RowCount > 0)
            {
                int currentRow = dgv1.CurrentCell.RowIndex;
                if (OldCurrentRow != currentRow)
                {
                    if (dgv1[2, OldCurrentRow].Value.Equals(false))
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, OldCurrentRow, System.Drawing.Color.DarkGray,
                                                                  System.Drawing.Color.DarkGray);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, OldCurrentRow, MyColor.FixPocketColor,
                                                              MyColor.FixPocketColor);
                    }

                    if (dgv1[3, OldCurrentRow].Value.Equals(true))
                    {
                        if (IsSmtTlJob)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.SmtCurrJbTlBkColor,
                                                               MyColor.SmtCurrJbTlBkColor);
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, MyColor.CurrJbTlBkColor,
                                                MyColor.CurrJbTlBkColor);
                        }
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, OldCurrentRow, System.Drawing.Color.White,
                                            System.Drawing.Color.Khaki);
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 6, OldCurrentRow, System.Drawing.Color.White,
                                            System.Drawing.Color.Khaki);
                    }

                    if (dgv1[2, currentRow].Value.Equals(true)) // new fix pocket
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, MyColor.FixPocketColor,
                                                                MyColor.FixPocketColor);
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, currentRow, System.Drawing.Color.DarkGray,
                                                                    System.Drawing.Color.DarkGray);
                    }

                    if (dgv1[3, currentRow].Value.Equals(true))
                    {
                        if (IsSmtTlJob)
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.SmtCurrJbTlSelectionColor,
                                                               MyColor.SmtCurrJbTlSelectionColor);
                        }
                        else
                        {
                            ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, MyColor.CurrJbTlSelectionColor,
                                                               MyColor.CurrJbTlSelectionColor);
                        }
                    }
                    else
                    {
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 1, currentRow, System.Drawing.Color.Khaki,
                                                                System.Drawing.Color.Khaki);
                        ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 6, currentRow, System.Drawing.Color.Khaki,
                                                                System.Drawing.Color.Khaki);
                    }

                    OldCurrentRow = currentRow;
                }
            }

            // This call sits outside the RowCount check and uses OldCurrentRow, which after a move
            // already equals the new row.
            if (TlDesc != null)
            {
                if (NSTList != null)
                {
                    myFunctionModel.TlDescription(dgv1, TlDesc, 1, OldCurrentRow, NSTList);
                }
                else
                {
                    myFunctionModel.TlDescription(dgv1, TlDesc, 1, OldCurrentRow);
                }
            }
        }

        /// <summary>
        /// Simpler highlight for a tool-selection grid: only the BackColor of columns 0 and 1
        /// moves, White on the old row and Khaki on the new one. The description is read with 2
        /// where the other methods pass 1.
        /// </summary>
        public void UpdateTlSelectedRowColor()
        {
            if (dgv1.RowCount > 0)
            {
                int currentRow = dgv1.CurrentCell.RowIndex;

                if (OldCurrentRow != currentRow)
                {
                    ChangeRowColor.SetBackColor(dgv1, 0, OldCurrentRow, System.Drawing.Color.White);
                    ChangeRowColor.SetBackColor(dgv1, 1, OldCurrentRow, System.Drawing.Color.White);

                    ChangeRowColor.SetBackColor(dgv1, 0, currentRow, System.Drawing.Color.Khaki);
                    ChangeRowColor.SetBackColor(dgv1, 1, currentRow, System.Drawing.Color.Khaki);

                    OldCurrentRow = currentRow;
                }

                // Runs on every call, even when the row has not changed, so the description always
                // follows the current row.
                if (TlDesc != null)
                {
                    if (NSTList != null)
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, 2, currentRow, NSTList);
					}
                    else
                    {
                        myFunctionModel.TlDescription(dgv1, TlDesc, 2, currentRow);
                    }
                }
            }
        }
    }
}
