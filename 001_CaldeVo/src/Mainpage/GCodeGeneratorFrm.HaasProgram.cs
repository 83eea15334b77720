/*
 * Edits, saves and turns into Haas G-code the form's grid of holes, where each row holds a hole
 * number, diameter, X, Y, depth, a fitting or tap choice and further optional columns. The save
 * handler writes the form fields and every grid row to a text file. The edit handler rejects
 * duplicate hole numbers. The two rotate buttons turn the part a quarter turn by swapping the X
 * and Y extents and remapping each hole's coordinates. GenerateGcodeHass resets the code buffers,
 * writes a header, expands each grid row into drilling entries through SetDrillHoleListData and
 * sorts them with MyComparer. It then emits them, adds the CB and cavity/ORB/tap sections, ends
 * with M30, appends any sub programs and closes with "%". The small G/M helpers each append one
 * block to the shared gcode StringBuilder, so the order of their calls is the order of lines in
 * the program. Every grid loop stops at RowCount - 1 and so never reads the final row, which is
 * the blank new-row line when user row adding is on.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;

using CaldeVo.Common;

#endregion

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : CaldeVo.Common.MyBaseForm
    {
        #region Click Events
        /// <summary>
        /// Builds a plain-text record of the job and saves it where the user chooses. It starts
        /// with ten "Key:value" header lines, from Machine through GroupDir, then adds one line per
        /// grid row with ten semicolon-separated fields. Any exception, such as a null in columns 0
        /// to 5, is shown in MsgLab, and no file is written.
        /// </summary>
        void SaveBttn_Click(object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();

                StringBuilder sb = new StringBuilder();

                // Each header line is the key, a colon and the control's text, followed by a
                // newline, so an empty combo box still yields a line such as "WCS:".
                sb.Append("Machine:").AppendLine(this.machCombox.Text);
                sb.Append("Material:").AppendLine(this.materialCombox.Text);
                sb.Append("Name:").AppendLine(this.NameTBEx.Text);
                sb.Append("X:").AppendLine(this.XtxtBoxEx.Text);
                sb.Append("Y:").AppendLine(this.YtxtBoxEx.Text);
                sb.Append("Z:").AppendLine(this.ZtxtBoxEx.Text);
                sb.Append("Plane:").AppendLine(this.planeCombox.Text);
                sb.Append("WCS:").AppendLine(this.WCScombox.Text);
                sb.Append("Pieces:").AppendLine(this.piecesComboBox.Text);
                sb.Append("GroupDir:").AppendLine(this.groupDir);


                // A grid with only its final row produces no data lines, because the loop bound
                // RowCount - 1 is then 0.
                if (this.dgv1.RowCount > 0)
                {
                    for (int i = 0; i < this.dgv1.RowCount - 1; i++)
                    {
                        // Columns 0 to 5 are read with ToString without a null check, so every
                        // saved row needs a hole number, diameter, X, Y, depth and parameter. For
                        // example, hole 3 of 0.5 diameter at (1.2, 2.4) with depth 0.75 and no
                        // fitting starts as "3;0.5;1.2;2.4;0.75;------".
                        sb.Append(this.dgv1[0, i].Value.ToString()).Append(";").Append(this.dgv1[1, i].Value.ToString()).Append(";").Append(this.dgv1[2, i].Value.ToString()).Append(";").Append(this.dgv1[3, i].Value.ToString()).Append(";").Append(this.dgv1[4, i].Value.ToString()).Append(";").Append(this.dgv1[5, i].Value.ToString());
                        // Columns 6 to 8 always contribute a separator, and the value only when
                        // present, so a row always has the same field count. A row with all three
                        // empty gets ";;;" after column 5.
                        if (this.dgv1[6, i].Value != null)
                        {
                            sb.Append(";");
                            sb.Append(this.dgv1[6, i].Value.ToString());
                        }
                        else
                        {
                            sb.Append(";");
                        }

                        if (this.dgv1[7, i].Value != null)
                        {
                            sb.Append(";");
                            sb.Append(this.dgv1[7, i].Value.ToString());
                        }
                        else
                        {
                            sb.Append(";");
                        }

                        if (this.dgv1[8, i].Value != null)
                        {
                            sb.Append(";");
                            sb.Append(this.dgv1[8, i].Value.ToString());
                        }
                        else
                        {
                            sb.Append(";");
                        }

                        // Unlike columns 6 to 8, an empty column 9 is written as "False" rather
                        // than left blank, so that field is never empty in the file.
                        if (this.dgv1[9, i].Value != null)
                        {
                            sb.Append(";");
                            sb.Append(this.dgv1[9, i].Value.ToString());
                        }
                        else
                        {
                            sb.Append(";");
                            sb.Append("False");
                        }                        

                        sb.AppendLine();
                    }                    
                }


                saveFileDialog1.Filter = "Text files(*.txt)|*.txt";
                // The suggested name combines the part name and plane, so Name "P100" with plane
                // "Top" suggests "P100_Data_Top", and the filter adds the .txt extension.
                saveFileDialog1.FileName = this.NameTBEx.Text+"_Data_"+ this.planeCombox.Text;

                // dataListFilePath is taken from the suggested name plus ".txt" before the dialog
                // opens. It therefore keeps that value whether the user saves under another name
                // or cancels.
                dataListFilePath = saveFileDialog1.FileName + ".txt";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The file is written only on OK, and to the path the user picked in the
                    // dialog rather than dataListFilePath.
                    CaldeVo.Common.myFunctionModel.SaveFiles(saveFileDialog1.FileName, sb.ToString());                    
                }

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }

        }
        /// <summary>
        /// On closing, the process-wide current directory is set back to Program.TWMDirPath and the
        /// Exit flag is raised. This resets any directory change made while the form was open, for
        /// example by its file dialogs.
        /// </summary>
        void GCodeGeneratorFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Directory.SetCurrentDirectory(Program.TWMDirPath);
            this.Exit = true;
        }
        /// <summary>
        /// Runs after any cell edit, whichever column was edited. It compares the current row's
        /// hole number in column 0 with column 0 of every other row, as strings. So "1" and "01"
        /// count as different numbers. If the current row's column 0 is null, ToString throws and
        /// the message appears in MsgLab.
        /// </summary>
        void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //-- check hole numbering
                bool bValueExistAlready = false;
                for (int i = 0; i < this.dgv1.RowCount - 1; i++)
                {
                    // Rows with an empty hole number are skipped, so several unnumbered rows never
                    // clash with each other.
                    if (dgv1[0, i].Value != null)
                    {
                        // The i != CurrentRow.Index test keeps a row from matching itself. The
                        // break leaves the flag true at the first duplicate, so the else branch
                        // can only reset a flag that was already false.
                        if (dgv1[0, dgv1.CurrentRow.Index].Value.ToString() == dgv1[0, i].Value.ToString() && i != this.dgv1.CurrentRow.Index)
                        {
                            bValueExistAlready = true;
                            break;
                        }
                        else
                        {
                            bValueExistAlready = false;
                        }
                    }
                }//-- end for loop

                if (bValueExistAlready == true)
                {
                    MessageBox.Show("This number is already used!");
                    // The duplicate number is cleared to an empty string, not null. A later save
                    // would then write an empty first field for that row.
                    dgv1[0, dgv1.CurrentRow.Index].Value = "";
                }

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }

        }
        /// <summary>
        /// Rotates the part a quarter turn. The X and Y extent boxes are swapped, then each hole's
        /// new X becomes the new X extent minus its old Y, and its new Y becomes its old X. For
        /// example, with X=10 and Y=4, hole (2,1) becomes (3,2) on a 4 by 10 part.
        /// </summary>
        void ClockRotBttn_Click(object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();

                //-- swap the x (rows and cols) first - x becomes y, column become row
                string temp = XtxtBoxEx.Text;
                // The swap must come before the loop, because the loop reads the already swapped X
                // box as the new extent, which holds the old Y.
                XtxtBoxEx.Text = YtxtBoxEx.Text;
                YtxtBoxEx.Text = temp;

                // If a conversion throws partway through, the extents are already swapped and
                // earlier rows are already moved. The message box shows the error, and the later
                // rows keep their old values.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    decimal x = myConvertor.ToDecimal(dgv1[2, i].Value);
                    decimal y = myConvertor.ToDecimal(dgv1[3, i].Value);


                    // Re-read on every row but constant for the whole loop. It is the width along
                    // the new X axis, which equals the old Y extent.
                    decimal maxY = myConvertor.ToDecimal(XtxtBoxEx.Text);
                    decimal newY = maxY - y;


                    // Column 2 holds X and column 3 holds Y. The new values are written as
                    // decimals, replacing whatever cell value type was there.
                    dgv1[2, i].Value = newY;
                    dgv1[3, i].Value = x;

                }
            }
            catch (Exception exp)
            {
                //-- X or Y maybe empty
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Mirror of the clockwise rotation. After the swap, the new X is the old Y and the new Y
        /// is the old X extent minus the old X. With X=10 and Y=4, hole (2,1) becomes (1,8).
        /// Applied to the clockwise result (3,2) on the 4 by 10 part, it returns (2,1) on the 10 by
        /// 4 part, so the two buttons undo each other.
        /// </summary>
        void CounterClkRotBttn_Click(object sender, EventArgs e)
        {
            try
            {
                base.CleanUpMsg();

                //-- swap the x (rows and cols) first - x becomes y, column become row
                string temp = XtxtBoxEx.Text;
                XtxtBoxEx.Text = YtxtBoxEx.Text;
                YtxtBoxEx.Text = temp;

                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    decimal x = myConvertor.ToDecimal(dgv1[2, i].Value);
                    decimal y = myConvertor.ToDecimal(dgv1[3, i].Value);


                    // After the swap, the Y box holds the old X extent, which is the span the old
                    // X coordinate is measured against.
                    decimal maxX = myConvertor.ToDecimal(YtxtBoxEx.Text);
                    decimal newX = maxX - x;

                    dgv1[2, i].Value = y;
                    dgv1[3, i].Value = newX;

                }

            }
            catch (Exception exp)
            {
                //-- X or Y maybe empty
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

        #region Selected Index Changed Events
        /// <summary>
        /// Any change to the pieces combo box text, typed or selected, reruns SetPieceVal. Its
        /// errors are shown in a message box rather than propagated.
        /// </summary>
        private void piecesComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetPieceVal();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }
        #endregion

        #region Generate init start gcode
        /// <summary>
        /// Appends a tool-change block followed by an M01 optional stop. For tool number "5" the
        /// output is "TW5 M06" then "M01".
        /// </summary>
        private void TWnM06M01(string tn)
        {
            this.gcode.Append("TW").Append(tn).AppendLine(" M06");
            this.gcode.AppendLine("M01");

        }
        /// <summary>
        /// Appends G43 tool length offset H with the tool number at Z1., with coolant on (M08) when
        /// requested. For "5" the line is "G43 H5 Z1. M08" or "G43 H5 Z1. ", which keeps a trailing
        /// space.
        /// </summary>
        private void G43HnZ1M08(string tn, bool M08)
        {
            if (M08)
            {
                this.gcode.Append("G43 H").Append(tn).AppendLine(" Z1. M08");
            }
            else
            {
                this.gcode.Append("G43 H").Append(tn).AppendLine(" Z1. ");
            }
        }
        private void WCSG00G90XYSM03(decimal X, decimal Y, decimal speed)
        {
            // The WCS code comes straight from the combo box text, and Y is written after a
            // literal "Y-". Callers therefore pass Y as a positive distance that ends up on the
            // negative side of the work origin. Speed is appended with default decimal formatting
            // rather than MyFormat, followed by M03 spindle start.
            this.gcode.Append(this.WCScombox.Text).Append(" G00 G90 X").Append(X.ToString(myStaticVar.MyFormat)).Append(" Y-").Append(Y.ToString(myStaticVar.MyFormat)).Append(" S").Append(speed).AppendLine(" M03");
        }
        private void G90XY(decimal X, decimal Y)
        {
            // Absolute-mode move with the same literal negative Y sign as the start block.
            this.gcode.Append("G90 X").Append(X.ToString(myStaticVar.MyFormat)).Append(" Y-").AppendLine(Y.ToString(myStaticVar.MyFormat));
        }
        private void G90XYZ(decimal X, decimal Y, decimal Z)
        {
            // Both Y and Z carry a literal minus sign, so callers pass depth as a positive number.
            this.gcode.Append("G90 X").Append(X.ToString(myStaticVar.MyFormat)).Append(" Y-").Append(Y.ToString(myStaticVar.MyFormat)).Append(" Z-").AppendLine(Z.ToString(myStaticVar.MyFormat));
        }
        private void G73G90G99ZRQKF(decimal z, decimal feed)
        {
            // G73 peck drilling cycle in absolute mode with G99 return to the R plane. R, Q and K
            // are the same fixed values for every hole, and only the depth and feed vary. The
            // depth is passed positive and printed as Z-.
            this.gcode.Append("G73 G90 G99 Z-").Append(z.ToString(myStaticVar.MyFormat)).Append(" R0.1 Q0.05 K0.25").Append(" F").Append(feed.ToString(myStaticVar.MyFormat)).AppendLine();
        }
        private void M97P(int subNo)
        {
            // Haas local subprogram call to the block number given, which refers to the sub
            // programs appended after M30.
            this.gcode.Append("M97 P").AppendLine(subNo.ToString());
        }
        private void G84G90G98ZRF(decimal z, decimal feed)
        {
            // G84 tapping cycle with G98 return to the initial level. The fixed text leaves two
            // spaces between R0.1 and F, for example "G84 G90 G98 Z-0.5 R0.1  F20" apart from how
            // MyFormat renders the numbers.
            this.gcode.Append("G84 G90 G98 Z-").Append(z.ToString(myStaticVar.MyFormat)).Append(" R0.1 ").Append(" F").Append(feed.ToString(myStaticVar.MyFormat)).AppendLine();
        }
        #endregion

        #region Generate Codes
        /// <summary>
        /// Builds the complete program into gcode in a fixed order: buffers reset, header, sorted
        /// drilling, CB codes, cavity/ORB/tap codes, M30, sub programs and "%". Exceptions are
        /// rethrown unchanged to the caller.
        /// </summary>
        private void GenerateGcodeHass()
        {
            try
            {

                List<DrillingHoleDiaXYZ> drillingHoleList = new List<DrillingHoleDiaXYZ>();

                // Runs first so the header and every later section are appended after the reset.
                CleanCodes();

                this.GenHeadCodeHaas();


                //-- insert into list from grid data
                this.SetDrillHoleListData(drillingHoleList);


                MyComparer mc = new MyComparer();
                // The list is filled for every row before sorting, so MyComparer orders entries
                // across all holes rather than row by row.
                drillingHoleList.Sort(mc);


                foreach (DrillingHoleDiaXYZ item in drillingHoleList)
                {
                    GenGcodeDrillHoles(item);
                }

                //-- generate codes
                if (GenCBGcodes() == false)
                {
                    // When GenCBGcodes reports false, generation stops here. M30, the sub programs
                    // and "%" are not appended, and richTextBoxEx1 keeps its previous text.
                    return;
                }

                //Cavity Circle+OD+Ream+Tap
                this.Gen_Cavity_ORB_Tap_Codes();


                // M30 ends the main program. Sub programs are placed after it, so they are reached
                // only through M97 calls.
                this.gcode.AppendLine("M30");
                this.gcode.AppendLine();

                // The separator comment and sub program text are added only when earlier steps
                // wrote something into subProg.
                if ((subProg.ToString()) != "")
                {
                    this.gcode.AppendLine("(---------- NEXT: SUB PROGRAM[S]----------)");
                    this.gcode.Append(this.subProg.ToString());
                }

                this.gcode.AppendLine("%");


                // When CleanGcodeFlag is set, the text box is cleared even though gcode was fully
                // built.
                if (CleanGcodeFlag == true)
                {
                    this.richTextBoxEx1.Text = string.Empty;
                }
                else
                {
                    this.richTextBoxEx1.Text = this.gcode.ToString();
                }               
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region write the grid drill hole data to drill list
        /// <summary>
        /// Turns each grid row into drilling entries. Every row gets an entry at its own diameter
        /// and depth. Larger holes also get stepped pre-drills at the same depth. Rows whose column
        /// 5 names a known fitting or tap can also get a smaller drill at a depth computed for that
        /// fitting. Column 5 is read with ToString, so a null there throws to the caller.
        /// </summary>
        private void SetDrillHoleListData(List<DrillingHoleDiaXYZ> drillHoleList)
        {

            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                decimal dia = myConvertor.ToDecimal(dgv1[1, i].Value);
                decimal x = myConvertor.ToDecimal(dgv1[2, i].Value);
                decimal y = myConvertor.ToDecimal(dgv1[3, i].Value);
                decimal z = myConvertor.ToDecimal(dgv1[4, i].Value);
                string cbParameter = dgv1[5, i].Value.ToString();
                decimal remainTh = myConvertor.ToDecimal(dgv1[7, i].Value);                

                // The hole's own diameter is always added, before any pre-drills, and at the row's
                // depth.
                InsertDrillTl(drillHoleList, dia, x, y, z);

                // Holes over 1.25 get a chain of smaller drills by range. For 1.25 < d <= 1.5 the
                // extra sizes are 0.5, 0.75 and 1.0. Up to 1.75 they are 0.5, 0.75 and 1.25. Up to
                // 1.875 they add 1.5, and up to 2.0 they add 1.75 instead. A 1.625 hole therefore
                // gets 0.5, 0.75, 1.25 and 1.625. Above 2.0 none of the ranges match, and only the
                // hole's own size is added.
                if (dia > 1.25M)
                {
                    if (dia > 1.25M && dia <= 1.5M)
                    {
                        InsertDrillTl(drillHoleList, 0.5M, x, y, z);
                        InsertDrillTl(drillHoleList, 0.75M, x, y, z);
                        InsertDrillTl(drillHoleList, 1.0M, x, y, z);
                    }
                    else if (dia > 1.5M && dia <= 1.75M)
                    {
                        InsertDrillTl(drillHoleList, 0.5M, x, y, z);
                        InsertDrillTl(drillHoleList, 0.75M, x, y, z);
                        InsertDrillTl(drillHoleList, 1.25M, x, y, z);
                    }
                    else if (dia > 1.75M && dia <= 1.875M)
                    {
                        InsertDrillTl(drillHoleList, 0.5M, x, y, z);
                        InsertDrillTl(drillHoleList, 0.75M, x, y, z);
                        InsertDrillTl(drillHoleList, 1.25M, x, y, z);
                        InsertDrillTl(drillHoleList, 1.5M, x, y, z);
                    }
                    else if (dia > 1.875M && dia <= 2.0M)
                    {
                        InsertDrillTl(drillHoleList, 0.5M, x, y, z);
                        InsertDrillTl(drillHoleList, 0.75M, x, y, z);
                        InsertDrillTl(drillHoleList, 1.25M, x, y, z);
                        InsertDrillTl(drillHoleList, 1.75M, x, y, z);
                    }
                }
                else
                {
                    // Holes from 0.75 to 1.25 get pre-drills only when the selected material text
                    // equals the second item in the material list. A 0.9 hole then gets 0.5, and a
                    // 1.1 hole gets 0.5 and 0.75. Items[1] is evaluated only when the diameter is
                    // in range, because && stops at the first false test.
                    if(dia >= 0.75M && dia <=1.25M && this.materialCombox.Text == this.materialCombox.Items[1].ToString())
                    {
                        if (dia >= 0.75M && dia <=1.0M)
                        {
                            InsertDrillTl(drillHoleList, 0.5M, x, y, z); 
                        }
                        else if (dia > 1.0M &&  dia <= 1.25M )
                        {
                            InsertDrillTl(drillHoleList, 0.5M, x, y, z);                            
                            InsertDrillTl(drillHoleList, 0.75M, x, y, z);
                        }                        
                    }
                }


                //-- small drill 
                decimal smlDrill = 0.00M;

                // c becomes the depth of the smaller drill. If column 5 is "------" or matches no
                // case below, smlDrill stays 0, the final dia < smlDrill test fails for any
                // non-negative diameter, and nothing more is added.
                decimal c = 0.0M;


                if (cbParameter != "------")
                {
                    // SAE is matched with Contains and tested before the prefix checks, so any
                    // parameter containing "SAE" is handled here even if it starts with "C". Each
                    // size sets a fixed small drill and depth, so "SAE-6 ORB" gives 0.437 at depth
                    // 0.853.
                    if (cbParameter.Contains("SAE"))
                    {
                        switch (cbParameter)
                        {
                            case "SAE-2 ORB":
                                smlDrill = 0.25M;
                                c = 0.712M;
                                break;

                            case "SAE-3 ORB":
                                smlDrill = 0.312M;
                                c = 0.712M;
                                break;

                            case "SAE-4 ORB":
                                smlDrill = 0.312M;
                                c = 0.791M;
                                break;

                            case "SAE-5 ORB":
                                smlDrill = 0.437M;
                                c = 0.79M;
                                break;

                            case "SAE-6 ORB":
                                smlDrill = 0.437M;
                                c = 0.853M;
                                break;

                            case "SAE-8 ORB":
                                smlDrill = 0.437M;
                                c = 0.933M;
                                break;

                            case "SAE-10 ORB":
                                smlDrill = 0.75M;
                                c = 1.025M;
                                break;

                            case "SAE-12 ORB":
                                smlDrill = 0.75M;
                                c = 1.15M;
                                break;

                            case "SAE-14 ORB":
                                smlDrill = 0.75M;
                                c = 1.15M;
                                break;

                            case "SAE-16 ORB":
                                smlDrill = 0.75M;
                                c = 1.25M;
                                break;

                            case "SAE-20 ORB":
                                smlDrill = 1.5M;
                                c = 1.4M;
                                break;

                            case "SAE-24 ORB":
                                smlDrill = 1.75M;
                                c = 1.4M;
                                break;

                            case "SAE-32 ORB":
                                smlDrill = 1.875M;
                                c = 1.4M;
                                break;
                        }


                    }
                    else if (cbParameter.StartsWith("C"))
                    {
                        switch (cbParameter)
                        {                            
                            case "C-4-2":
                                smlDrill = 0.25M;
                                c = 0.92M;
                                break;
                            case "C-8-2":
                                smlDrill = this.SetOpenDia_437(dia, smlDrill);
                                c = 1.188M;
                                break;
                            case "C2-8-2 (Parker C09-2)":
                                smlDrill = this.SetOpenDia_437(dia, smlDrill);
                                c = 1.45M;
                                break;
                            case "C-8-3":
                                smlDrill = this.SetOpenDia_437(dia, smlDrill);
                                c = 1.703M;
                                break;
                            case "C-8-4":
                                smlDrill = this.SetOpenDia_437(dia, smlDrill);
                                c = 2.21M;
                                break;
                            case "C-10-2":
                                smlDrill = this.SetOpenDia_750(dia, smlDrill);
                                c = 1.312M;
                                break;
                            case "C-10-3":
                                smlDrill = this.SetOpenDia_750(dia, smlDrill);
                                c = 1.875M;
                                break;


                            case "C-10-3S":
                                smlDrill = this.SetOpenDia_750(dia, smlDrill);
                                c = 1.875M;
                                break;
                            case "C-10-4":
                                smlDrill = this.SetOpenDia_750(dia, smlDrill);
                                c = 2.5M;
                                break;
                            case "C-12-2 (COM)":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 1.825M;
                                break;

                            case "C-12-2 (Nose:0.875 Dia)":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 1.825M;
                                break;
                            case "C-12-2 (Nose:0.937 Dia)":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 1.825M;
                                break;
                            case "C-12-3":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 2.725M;
                                break;


                            case "C-12-3S":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 2.725M;
                                break;
                            case "C-16-2":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 1.844M;
                                break;
                            case "C-16-3":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 2.469M;
                                break;
                            case "C-16-3S":
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = 2.469M;
                                break;
                            case "C-20-2":
                                smlDrill = this.SetOpenDia_1500(dia, smlDrill);
                                c = 2.312M;
                                break;
                        }
                    }
                    else if (cbParameter.StartsWith("SUN"))
                    {
                        decimal b = 0.0M;
                        switch (cbParameter)
                        {
                            case "SUN T-2A":
                                b = 0.719M;
                                smlDrill = this.SetOpenDia_688(dia, smlDrill);
                                c = this.GetLS(i, b)+ 1.75M + (0.3M * smlDrill);
                                break;
                            case "SUN T-3A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_688(dia, smlDrill);
                                c = this.GetLS(i, b) + 2.25M + (0.3M * smlDrill);
                                break;
                            case "SUN T-5A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_688(dia, smlDrill);
                                c = this.GetLS(i, b)+ 2.0M + (0.3M * smlDrill);
                                break;
                            case "SUN T-8A":
                                b = 0.016M;
                                smlDrill = this.SetOpenDia_375(dia, smlDrill);
                                c = this.GetLS(i, b)+0.962M + (0.3M * smlDrill);
                                break;
                            case "SUN T-9A":
                                b = 0.016M;
                                smlDrill = this.SetOpenDia_375(dia, smlDrill);
                                c = this.GetLS(i, b)+1.307M + (0.3M * smlDrill);
                                break;
                            case "SUN T-10A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_562(dia, smlDrill);
                                c = this.GetLS(i, b)+1.78M + (0.3M * smlDrill);
                                break;
                            case "SUN T-11A":
                                b = 0.688M;
                                smlDrill = this.SetOpenDia_562(dia, smlDrill);
                                c = this.GetLS(i, b) + 1.59M + (0.3M * smlDrill);
                                break;
                            case "SUN T-13A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_562(dia, smlDrill);
                                c = this.GetLS(i, b) + 1.59M + (0.3M * smlDrill);
                                break;
                            case "SUN T-16A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_1000(dia, smlDrill);
                                c = this.GetLS(i, b) + 2.84M + (0.3M * smlDrill);
                                break;
                            case "SUN T-17A":
                                b = 0.906M;
                                smlDrill = this.SetOpenDia_1000(dia, smlDrill);
                                c = this.GetLS(i, b) + 2.234M + (0.3M * smlDrill);
                                break;
                            case "SUN T-18A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_1250(dia, smlDrill);
                                c = this.GetLS(i, b)+3.59M + (0.3M * smlDrill);
                                break;
                            case "SUN T-19A":
                                b = 1.156M;
                                smlDrill = this.SetOpenDia_1250(dia, smlDrill);
                                c = this.GetLS(i, b) + 2.984M + (0.3M * smlDrill);
                                break;
                            case "SUN T-21A":
                                b = 1.188M;
                                smlDrill = this.SetOpenDia_562(dia, smlDrill);
                                c = this.GetLS(i, b) + 1.625M + (0.3M * smlDrill);
                                break;
                            case "SUN T-22A":
                                b = 1.312M;
                                smlDrill = this.SetOpenDia_688(dia, smlDrill);
                                c = this.GetLS(i, b) + 1.781M + (0.3M * smlDrill);
                                break;
                            case "SUN T-23A":
                                b = 1.625M;
                                smlDrill = this.SetOpenDia_1000(dia, smlDrill);
                                c = this.GetLS(i, b) + 2.234M + (0.3M * smlDrill);
                                break;
                            case "SUN T-24A":
                                b = 2.0M;
                                smlDrill = this.SetOpenDia_1250(dia, smlDrill);
                                c = this.GetLS(i, b) + 2.984M + (0.3M * smlDrill);
                                break;
                            case "SUN T-32A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_625(dia, smlDrill);
                                c = this.GetLS(i, b) + 4.38M + (0.3M * smlDrill);
                                break;
                            case "SUN T-33A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = this.GetLS(i, b) + 5.50M + (0.3M * smlDrill);
                                break;
                            case "SUN T-34A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_1312(dia, smlDrill);
                                c = this.GetLS(i, b) + 6.69M + (0.3M * smlDrill);
                                break;
                            case "SUN T-52A":
                                b = 0.971M;
                                smlDrill = this.SetOpenDia_594(dia, smlDrill);
                                c = this.GetLS(i, b) + 4.754M + (0.3M * smlDrill);
                                break;
                            case "SUN T-53A":
                                b = 0.906M;
                                smlDrill = this.SetOpenDia_844(dia, smlDrill);
                                c = this.GetLS(i, b) + 5.955M + (0.3M * smlDrill);
                                break;
                            case "SUN T-54A":
                                b = 1.156M;
                                smlDrill = this.SetOpenDia_1250(dia, smlDrill);
                                c = this.GetLS(i, b) + 7.838M + (0.3M * smlDrill);
                                break;
                            case "SUN T-61A":
                                b = 1.188M;
                                smlDrill = this.SetOpenDia_469(dia, smlDrill);
                                c = this.GetLS(i, b) + 3.5M + (0.3M * smlDrill);
                                break;
                            case "SUN T-62A":
                                b = 1.312M;
                                smlDrill = this.SetOpenDia_625(dia, smlDrill);
                                c = this.GetLS(i, b) + 3.75M + (0.3M * smlDrill);
                                break;
                            case "SUN T-63A":
                                b = 1.625M;
                                smlDrill = this.SetOpenDia_875(dia, smlDrill);
                                c = this.GetLS(i, b) + 4.75M + (0.3M * smlDrill);
                                break;
                            case "SUN T-64A":
                                b = 2.0M;
                                smlDrill = this.SetOpenDia_1312(dia, smlDrill);
                                c = this.GetLS(i, b) + 5.75M + (0.3M * smlDrill);
                                break;
                            case "SUN T-162A":
                                b = 0.031M;
                                smlDrill = this.SetOpenDia_406(dia, smlDrill);
                                c = this.GetLS(i, b) + 5.75M + (0.3M * smlDrill);
                                break;
                            case "SUN T-163A":
                                b = 0.609M;
                                smlDrill = this.SetOpenDia_406(dia, smlDrill);
                                c = this.GetLS(i, b) + 1.28M + (0.3M * smlDrill);
                                break;
                        }


                    }
                    else if (cbParameter.StartsWith("TAP"))
                    {
                        // Every TAP parameter drills 0.25 deeper than the row's depth, so a depth
                        // of 0.75 gives 1.0. This is set before the switch, but an unmatched TAP
                        // name leaves smlDrill at 0, so no entry is added.
                        c = z + 0.25M;
                        switch (cbParameter)
                        {
                            // Each thread maps to one fixed drill size. Several threads share a
                            // size, for example "TAP 1/4-20 NC", "TAP #10-24 NC" and "TAP M6-1.0"
                            // all give 0.201.
                            case "TAP 1/16-27 NPT":
                                smlDrill = 0.25M;
                                break;
                            case "TAP 1/8-27 NPT":
                                smlDrill = 0.332M;
                                break;
                            case "TAP 1/4-18 NPT":
                                smlDrill = 0.437M;
                                break;
                            case "TAP 1/4-20 NC":
                                smlDrill = 0.201M;
                                break;
                            case "TAP 1/4 BSPP":
                                smlDrill = 0.437M;
                                break;

                            case "TAP 5/16-18 NC":
                                smlDrill = 0.257M;
                                break;
                            case "TAP 5/16-24 NF":
                                smlDrill = 0.282M;
                                break;
                            case "TAP 3/8-16 NC":
                                smlDrill = 0.312M;
                                break;
                            case "TAP 3/8-18 NPT":
                                smlDrill = 0.562M;
                                break;
                            case "TAP 3/8-24 NF":
                                smlDrill = 0.332M;
                                break;

                            case "TAP 3/8 BSPP":
                                smlDrill = 0.562M;
                                break;
                            case "TAP 7/16-14 NC":
                                smlDrill = 0.375M;
                                break;
                            case "TAP 7/16-20 NF":
                                smlDrill = 0.394M;
                                break;
                            case "TAP 1/2-13 NC":
                                smlDrill = 0.422M;
                                break;
                            case "TAP 1/2-14 NPT":
                                smlDrill = 0.718M;
                                break;
                            case "TAP 1/2-20 NF":
                                smlDrill = 0.469M;
                                break;


                            case "TAP 1/2 BSPP":
                                smlDrill = 0.75M;
                                break;
                            case "TAP 9/16-18 NF":
                                smlDrill = 0.515M;
                                break;
                            case "TAP 5/8-11 NC":
                                smlDrill = 0.531M;
                                break;
                            case "TAP 3/4-10 NC":
                                smlDrill = 0.656M;
                                break;
                            case "TAP 3/4-16 NF":
                                smlDrill = 0.688M;
                                break;
                            case "TAP 7/8-14 NF":
                                smlDrill = 0.875M;
                                break;

                            case "TAP 7/8-14S NF":
                                smlDrill = 0.875M;
                                break;
                            case "TAP 1-14 NF":
                                smlDrill = 0.937M;
                                break;
                            case "TAP #10-24 NC":
                                smlDrill = 0.201M;
                                break;
                            case "TAP M5-0.8":
                                smlDrill = 0.169M;
                                break;
                            case "TAP M6-1.0":
                                smlDrill = 0.201M;
                                break;
                            case "TAP M8-1.25":
                                smlDrill = 0.266M;
                                break;


                            case "TAP M10-1.5":
                                smlDrill = 0.332M;
                                break;
                            case "TAP M12-1.75":
                                smlDrill = 0.406M;
                                break;
                            case "TAP M16-2.0":
                                smlDrill = 0.562M;
                                break;
                            case "TAP M20-1.5":
                                smlDrill = 0.718M;
                                break;
                        }
                    }

                    // The extra drill is added only when the row's diameter is below smlDrill, at
                    // the same X and Y but at depth c instead of the row depth. For "SAE-6 ORB", a
                    // 0.25 hole gets a 0.437 entry at 0.853, while a 0.5 hole gets none.
                    if (dia < smlDrill)
                    {
                        InsertDrillTl(drillHoleList, smlDrill, x, y, c);
                    }
                }



            }
        }
        #endregion

    }

}
