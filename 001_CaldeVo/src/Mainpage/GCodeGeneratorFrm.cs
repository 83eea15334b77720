/*
 * A Windows form that turns a machining job into G-code text. The job is made of a controller, a
 * material, X/Y/Z dimensions, a plane, a WCS, a piece count and a grid of rows that each name a
 * cavity, port or tap. Job data can be typed in or loaded from a text file: "Key:value" header
 * lines fill the controls, and every other line is split on ';' into a grid row whose column 5
 * must be one of the names AddModName registers. Generating clears the previous state, validates
 * every input, and for the first controller entry calls GenerateGcodeHass. Output accumulates in
 * the shared gcode and subProg builders, and each row's name picks its own routine in
 * GenGcode_Cavity_ORB_TAP.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using CaldeVo.Common;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        /// <summary>
        /// Reset to false at the start of every generation run. The dispatcher's default branch
        /// sets it to true, which marks that run's output to be discarded.
        /// </summary>
        private bool CleanGcodeFlag = false;
        private const int MaxSubLS = 10;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the folder of the last data file opened, not the file itself, because
        /// OpenBttn_Click overwrites it with GetDirectoryName right after reading the file.
        /// </summary>
        string dataListFilePath = ""; 
        /// <summary>
        /// Shared output buffer: GenGcodeDrillHoles appends tool changes and positions here, and
        /// CleanCodes empties it together with subProg.
        /// </summary>
        StringBuilder gcode = new StringBuilder();
        StringBuilder subProg = new StringBuilder();
        /// <summary>
        /// Set by SetPieceVal from the pieces combo; any value above 1 makes CheckInputDataReady
        /// require a grouping direction.
        /// </summary>
        int pieces = 1;
        /// <summary>
        /// Filled by AddModName during Load. ParseDataList checks a loaded row's column 5 against
        /// these names, and GenGcode_Cavity_ORB_TAP maps the same strings to generators.
        /// </summary>
        List<string> ModNameList = new List<string>();
        /// <summary>
        /// Cleared at the start of each generation run so that sub-program numbers from an earlier
        /// run are not carried over.
        /// </summary>
        List<int> subNoList = new List<int>();
        /// <summary>
        /// After a file load this holds "X", "Y" or "". Any other GroupDir value in the file is
        /// normalised to "", and both radio buttons are unchecked.
        /// </summary>
        string groupDir = "";

        List<ModeData> ComCavList = new List<ModeData>();
        List<ModeData> ORB_List = new List<ModeData>();
        List<ModeData> SunCavList = new List<ModeData>();
        List<ModeData> TapList = new List<ModeData>();

        public GCodeGeneratorFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form without generating or saving anything.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Appends without clearing first, so it relies on running once, from Load; a second call
        /// would list every name twice. Spelling here must match the case labels in
        /// GenGcode_Cavity_ORB_TAP exactly. Names with no matching label, such as the Sun entries
        /// after T-11A, are accepted by ParseDataList but take the dispatcher's default branch. The
        /// first entry, "------", is a placeholder.
        /// </summary>
        private void AddModName()
        {
            ModNameList.Add("------");
            ModNameList.Add("C-4-2");

            ModNameList.Add("C-8-2");
            ModNameList.Add("C2-8-2 (Parker C09-2)");
            ModNameList.Add("C-8-3");
            ModNameList.Add("C-8-4");

            ModNameList.Add("C-10-2");
            ModNameList.Add("C-10-3");
            ModNameList.Add("C-10-3S");
            ModNameList.Add("C-10-4");

            ModNameList.Add("C-12-2 (COM)");
            ModNameList.Add("C-12-2 (Nose:0.875 Dia)");
            ModNameList.Add("C-12-2 (Nose:0.937 Dia)");
            ModNameList.Add("C-12-3");
            ModNameList.Add("C-12-3S");

            ModNameList.Add("C-16-2");
            ModNameList.Add("C-16-3");
            ModNameList.Add("C-16-3S");

            ModNameList.Add("C-20-2");


            ModNameList.Add("SAE-2 ORB");
            ModNameList.Add("SAE-3 ORB");
            ModNameList.Add("SAE-4 ORB");
            ModNameList.Add("SAE-5 ORB");
            ModNameList.Add("SAE-6 ORB");
            ModNameList.Add("SAE-8 ORB");
            ModNameList.Add("SAE-10 ORB");
            ModNameList.Add("SAE-12 ORB");
            ModNameList.Add("SAE-14 ORB");
            ModNameList.Add("SAE-16 ORB");
            ModNameList.Add("SAE-20 ORB");
            ModNameList.Add("SAE-24 ORB");
            ModNameList.Add("SAE-32 ORB");

            ModNameList.Add("SUN T-2A");
            ModNameList.Add("SUN T-3A");
            ModNameList.Add("SUN T-5A");
            ModNameList.Add("SUN T-8A");
            ModNameList.Add("SUN T-9A");
            ModNameList.Add("SUN T-10A");
            ModNameList.Add("SUN T-11A");
            ModNameList.Add("SUN T-13A");
            ModNameList.Add("SUN T-16A");            
            ModNameList.Add("SUN T-17A");
            ModNameList.Add("SUN T-18A");
            ModNameList.Add("SUN T-19A");           
            ModNameList.Add("SUN T-21A");
            ModNameList.Add("SUN T-22A");
            ModNameList.Add("SUN T-23A");
            ModNameList.Add("SUN T-24A");           
            ModNameList.Add("SUN T-32A");
            ModNameList.Add("SUN T-33A");
            ModNameList.Add("SUN T-34A");           
            ModNameList.Add("SUN T-52A");
            ModNameList.Add("SUN T-53A");
            ModNameList.Add("SUN T-54A");
            ModNameList.Add("SUN T-61A");
            ModNameList.Add("SUN T-62A");
            ModNameList.Add("SUN T-63A");
            ModNameList.Add("SUN T-64A");
            ModNameList.Add("SUN T-162A");
            ModNameList.Add("SUN T-163A");

            ModNameList.Add("TAP 1/16-27 NPT");   
            ModNameList.Add("TAP 1/8-27 NPT");   

            ModNameList.Add("TAP 1/4-18 NPT");   
            ModNameList.Add("TAP 1/4-20 NC");   
            ModNameList.Add("TAP 1/4 BSPP");   

            ModNameList.Add("TAP 5/16-18 NC");   
            ModNameList.Add("TAP 5/16-24 NF");  

            ModNameList.Add("TAP 3/8-16 NC");   
            ModNameList.Add("TAP 3/8-18 NPT");   
            ModNameList.Add("TAP 3/8-24 NF");   
            ModNameList.Add("TAP 3/8 BSPP");   
       
            ModNameList.Add("TAP 7/16-14 NC");  
            ModNameList.Add("TAP 7/16-20 NF");   

            ModNameList.Add("TAP 1/2-13 NC");   
            ModNameList.Add("TAP 1/2-14 NPT");   
            ModNameList.Add("TAP 1/2-20 NF");   
            ModNameList.Add("TAP 1/2 BSPP");  

            ModNameList.Add("TAP 9/16-18 NF"); 

            ModNameList.Add("TAP 3/4-10 NC");   
            ModNameList.Add("TAP 3/4-16 NF");  

            ModNameList.Add("TAP 5/8-11 NC");  

            ModNameList.Add("TAP 7/8-14 NF");   
            ModNameList.Add("TAP 7/8-14S NF");   

            ModNameList.Add("TAP 1-14 NF");   

            ModNameList.Add("TAP #10-24 NC");   

            ModNameList.Add("TAP M5-0.8");   
            ModNameList.Add("TAP M6-1.0");   
            ModNameList.Add("TAP M8-1.25");   
            ModNameList.Add("TAP M10-1.5");   
            ModNameList.Add("TAP M12-1.75");   
            ModNameList.Add("TAP M16-2.0");   
            ModNameList.Add("TAP M20-1.5");   

         
        }

        private void GCodeGeneratorFrm_Load(object sender, EventArgs e)
        {
            try
            {                
                AddModName();
                // Puts the first pieces option into the combo's text, so SetPieceVal below reads a
                // defined value instead of an empty box.
                piecesComboBox.SelectedText = piecesComboBox.Items[0].ToString();
                // Must run after the combo text is set. It initialises pieces and decides whether
                // the grouping-direction group is visible.
                SetPieceVal();
               
            }
            catch(Exception ee)
            {
                // Any failure during start-up, including an empty pieces combo, is reported here
                // instead of stopping the form from opening.
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Converts the combo text with myConvertor.ToInt16 and shows the direction choice only
        /// when more than one piece is requested. For example, text "2" gives pieces = 2 and a
        /// visible groupDirection, while "1" hides it.
        /// </summary>
        private void SetPieceVal()
        {
            pieces = myConvertor.ToInt16(piecesComboBox.Text);

            if (pieces > 1)
            {
                groupDirection.Visible = true;
            }
            else
            {
                groupDirection.Visible = false;
            }
        }
       
       
        /// <summary>
        /// Order matters here. Messages, sub-program numbers, the output box and the discard flag
        /// are reset before validation, so a failed check still leaves an empty result. Exceptions
        /// rethrown by the helper methods surface in the message box at the end.
        /// </summary>
        private void GenGcodeBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                subNoList.Clear();
                richTextBoxEx1.Text = string.Empty;
                
                CleanGcodeFlag = false;

                if (CheckInputDataReady())
                {
                    // The controller is chosen by comparing the combo text with the item texts. A
                    // "Machine:" value loaded from a file therefore selects a generator only if it
                    // matches an item's text exactly.
                    if (machCombox.Text == machCombox.Items[0].ToString())
                    {
                        // Index 0 is the only controller with a generator in this method.
                        // Selecting index 1 passes validation but produces no output.
                        GenerateGcodeHass();                       
                    }                    
                    else if (machCombox.Text == machCombox.Items[1].ToString())
                    {

                    }
                    else
                    {
                        MessageBox.Show("Select Controller type!");
                    }
                }
            }
            catch (Exception ej)
            {
                MessageBox.Show(ej.Message);
            }

        }

        /// <summary>
        /// Each check shows its own message and returns false at the first gap, so the user fixes
        /// one field at a time. The header fields are checked first, then the grouping direction,
        /// then the grid.
        /// </summary>
        bool CheckInputDataReady()
        {
            try
            {
                if (machCombox.Text == "")
                {
                    MessageBox.Show("Select Controller type!");
                    return false;
                }
                if (materialCombox.Text == "")
                {
                    MessageBox.Show("Select Material type!");
                    return false;
                }
                if (NameTBEx.Text == "")
                {
                    MessageBox.Show("Input the job name or open data list");
                    return false;
                }
                if (XtxtBoxEx.Text == "")
                {
                    MessageBox.Show("Input 'X' Dimension!");
                    return false;
                }
                if (YtxtBoxEx.Text == "")
                {
                    MessageBox.Show("Input 'Y' Dimension!");
                    return false;
                }
                if (ZtxtBoxEx.Text == "")
                {
                    MessageBox.Show("Input 'Z' Dimension!");
                    return false;
                }
                if (planeCombox.Text == "")
                {
                    MessageBox.Show("Select Plane value!");
                    return false;
                }
                if (WCScombox.Text == "")
                {
                    MessageBox.Show("Select WCS value!");
                    return false;
                }
                // Reads the pieces field as last set by SetPieceVal; it is not re-read from the
                // combo text here.
                if (pieces > 1)
                {
                    if (!radioButtonX.Checked && !radioButtonY.Checked)
                    {
                        MessageBox.Show("Select the coordinate direction to group the pieces together!");
                        return false;
                    }
                }

                // RowCount - 1 skips the grid's trailing new-row placeholder. The last four
                // columns are left optional. For example, with 12 columns, cells 0 through 7 of
                // every real row must be non-empty.
                for (int i = 0; i < (dgv1.RowCount - 1); i++)
                {
                    for (int j = 0; j < (dgv1.ColumnCount - 4); j++)
                    {
                        if ((dgv1[j, i].Value == null) || (dgv1[j, i].Value.ToString() == ""))
                        {
                            MessageBox.Show("Data are not complete in the table list!");
                            return false;
                        }
                    }

                    // Column 5 holds the mode name. Sun cavities also need column 8 (the LS
                    // value), which is tested only for null, so an empty-string cell passes this
                    // check.
                    if (dgv1[5, i].Value.ToString().StartsWith("SUN"))
                    {
                        if (dgv1[8, i].Value == null)
                        {
                            MessageBox.Show("Please input LS value for Sun Cavity!");
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Empties both output buffers in place. Remove(0, Length) has the same effect as Clear and
        /// keeps each builder's allocated capacity.
        /// </summary>
        private void CleanCodes()
        {
            try
            {
                gcode.Remove(0, gcode.Length);
                subProg.Remove(0, subProg.Length);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The drill tool is looked up from the hole diameter text. If no tool matches, the user is
        /// warned and tool "0" is used, and generation continues instead of aborting. Feed and
        /// spindle speed then come from GetFeedSpeed for that tool.
        /// </summary>
        private void GenGcodeDrillHoles(DrillingHoleDiaXYZ drillHole)
        {
            try
            {
                decimal feed;
                decimal spindleSpeed;
                string tno = FindTnByDia(drillHole.Dia.ToString());
                if (tno == "")
                {
                    MessageBox.Show("Could not find out the drill for Dia = " + drillHole.Dia);
                    tno = "0";
                }

                GetFeedSpeed(tno, out feed, out spindleSpeed);
                gcode.Append("(").Append(drillHole.Dia).AppendLine(" DIA. DRILL ) ");
                // Emits the tool change, then M01 (optional stop) so the operator can halt before
                // cutting with the new tool.
                gcode.Append("TW").Append(tno).AppendLine(" M06"); gcode.AppendLine("M01");

                bool firstTime = true;
                decimal preZ = new decimal(0);
                for (int i = 0; i < drillHole.xyzList.Count; i++)
                {
                    decimal x = drillHole.xyzList[i].X;
                    decimal y = drillHole.xyzList[i].Y;
                    decimal z = drillHole.xyzList[i].Z;

                    // Only the first hole sets up the cycle. It rapids in absolute mode (G00 G90)
                    // to X/Y in the selected WCS and starts the spindle (M03). Tool length offset
                    // G43 is applied with H equal to the tool number, at Z1. with coolant on
                    // (M08). It then starts the G73 peck cycle, with G99 returning to the R plane
                    // between holes.
                    if (firstTime)
                    {
                        firstTime = false;
                        // Y is always written with a leading minus that the code adds itself, so a
                        // stored Y of 1.25 is output as "Y-1.25". The same holds for Z depths in
                        // the G73 and later lines.
                        gcode.Append(WCScombox.Text).Append(" G00 G90 X").Append(x.ToString(myStaticVar.MyFormat))
                            .Append(" Y-").Append(y.ToString(myStaticVar.MyFormat))
                            .Append(" S").Append(spindleSpeed).AppendLine(" M03");
                        gcode.Append("G43 H").Append(tno).AppendLine(" Z1. M08");
                        gcode.Append("G73 G90 G99 Z-").Append(z.ToString(myStaticVar.MyFormat)).Append(" R0.1 Q0.05 K0.25")
                            .Append(" F").Append(feed.ToString(myStaticVar.MyFormat)).AppendLine();
                    }
                    else
                    {
                        // Later holes rely on the G73 cycle staying modal: a bare X/Y line drills
                        // again at the new position. A Z word is added only when the depth differs
                        // from preZ.
                        if (z != preZ)
                        {
                            gcode.Append("G90 X").Append(x.ToString(myStaticVar.MyFormat))
                                .Append(" Y-").Append(y.ToString(myStaticVar.MyFormat)).Append(" Z-").AppendLine(z.ToString(myStaticVar.MyFormat));
                        }
                        else
                        {
                            gcode.Append("G90 X").Append(x.ToString(myStaticVar.MyFormat))
                                .Append(" Y-").AppendLine(y.ToString(myStaticVar.MyFormat));
                        }
                    }


                    // Called once per hole, right after that hole's position line, so anything it
                    // appends follows every single position, not the whole list.
                    GenCodeMoreThanOnePieces();
                }
                

                // Called once after the last hole so the retract follows the complete drilling
                // pass.
                RetractHomeZ0(false);
            }
            catch
            {

                throw;
            }
        }

       
        /// <summary>
        /// Maps a grid row's mode name to its generator by exact string match, passing modeList and
        /// index through unchanged.
        /// </summary>
        void GenGcode_Cavity_ORB_TAP(List<ModeData> modeList, string modeName, int index)
        {
            try
            {
                switch (modeName)
                {
                    case "C-4-2":
                        C_4_2_Cavity(modeList, index);
                        break;
                    case "C-8-2":
                        C_8_2_Cavity(modeList, index);
                        break;
                    case "C2-8-2 (Parker C09-2)":
                        C2_8_2_Cavity(modeList, index);
                        break;
                    case "C-8-3":
                        C_8_3_Cavity(modeList, index);
                        break;
                    case "C-8-4":
                        C_8_4_Cavity(modeList, index);
                        break;

                    case "C-10-2":
                        C_10_2_Cavity(modeList, index);
                        break;
                    case "C-10-3":
                        C_10_3_Cavity(modeList, index);
                        break;
                    case "C-10-3S":
                        C_10_3S_Cavity(modeList, index);
                        break;
                    case "C-10-4":
                        C_10_4_Cavity(modeList, index);
                        break;


                    // The three C-12-2 entries share one routine and differ only in the variant
                    // key passed as the third argument.
                    case "C-12-2 (COM)":
                        C_12_2_Cavity(modeList, index,"COM");
                        break;
                    case "C-12-2 (Nose:0.875 Dia)":
                        C_12_2_Cavity(modeList, index, "Nose0.875Dia");
                        break;
                    case "C-12-2 (Nose:0.937 Dia)":
                        C_12_2_Cavity(modeList, index, "Nose0.937Dia");
                        break;
                    case "C-12-3":
                        C_12_3_Cavity(modeList, index);
                        break;
                    case "C-12-3S":
                        C_12_3S_Cavity(modeList, index);
                        break;


                    case "C-16-2":
                        C_16_2_Cavity(modeList, index);
                        break;
                    case "C-16-3":
                        C_16_3_Cavity(modeList, index);
                        break;
                    case "C-16-3S":
                        C_16_3S_Cavity(modeList, index);
                        break;


                    case "C-20-2":
                        C_20_2_Cavity(modeList, index);
                        break;
                    
                    case "SAE-2 ORB":
                        SAE_2_ORB(modeList, index);
                        break;
                    case "SAE-3 ORB":
                        SAE_3_ORB(modeList, index);
                        break;
                    case "SAE-4 ORB":
                        SAE_4_ORB(modeList, index);
                        break;
                    case "SAE-5 ORB":
                        SAE_5_ORB(modeList, index);
                        break;
                    case "SAE-6 ORB":
                        SAE_6_ORB(modeList, index);
                        break;
                    case "SAE-8 ORB":
                        SAE_8_ORB(modeList, index);
                        break;
                    case "SAE-10 ORB":
                        SAE_10_ORB(modeList, index);
                        break;
                    case "SAE-12 ORB":
                        SAE_12_ORB(modeList, index);
                        break;
                    case "SAE-14 ORB":
                        SAE_14_ORB(modeList, index);
                        break;
                    case "SAE-16 ORB":
                        SAE_16_ORB(modeList, index);
                        break;
                    case "SAE-20 ORB":
                        SAE_20_ORB(modeList, index);
                        break;
                    case "SAE-24 ORB":
                        SAE_24_ORB(modeList, index);
                        break;
                    case "SAE-32 ORB":
                        SAE_32_ORB(modeList, index);
                        break;

                    case "SUN T-2A":
                        SUN_T2A_Cavity(modeList, index);
                        break;
                    case "SUN T-3A":
                        SUN_T3A_Cavity(modeList, index);
                        break;
                    case "SUN T-5A":
                        SUN_T5A_Cavity(modeList, index);
                        break;
                    case "SUN T-8A":
                        SUN_T8A_Cavity(modeList, index);
                        break;                   
                    case "SUN T-9A":
                        SUN_T9A_Cavity(modeList, index);
                        break;
                    case "SUN T-10A":
                        SUN_T10A_Cavity(modeList, index);
                        break;
                    case "SUN T-11A":
                        SUN_T11A_Cavity(modeList, index);
                        break;
              


                    case "TAP 1/16-27 NPT":
                        TAP_1_16_27_NPT(modeList, index);  
                        break;
                    case "TAP 1/8-27 NPT":
                        TAP_1_8_27_NPT(modeList, index);
                        break;
                    
                    case "TAP 1/4-18 NPT":
                        TAP_1_4_18_NPT(modeList, index);
                        break;
                    case "TAP 1/4-20 NC":
                        TAP_1_4_20_NC(modeList, index);
                        break;
                    case "TAP 1/4 BSPP":
                        TAP_1_4_BSPP(modeList, index);
                        break;
                     
                    case "TAP 5/16-18 NC":
                        TAP_5_16_18_NC(modeList, index); 
                        break; 
                    case "TAP 5/16-24 NF":
                        TAP_5_16_24_NF(modeList, index);
                        break;
                   
                    case "TAP 3/8-16 NC":
                        TAP_3_8_16_NC(modeList, index); 
                        break; 
                    case "TAP 3/8-18 NPT":
                        TAP_3_8_18_NPT(modeList, index);
                        break;
                    case "TAP 3/8-24 NF":
                        TAP_3_8_24_NF(modeList, index);
                        break; 
                    case "TAP 3/8 BSPP":
                        TAP_3_8_BSPP(modeList, index);
                        break; 

                    case "TAP 7/16-14 NC":
                        TAP_7_16_14_NC(modeList, index); 
                        break; 
                    case "TAP 7/16-20 NF":
                        TAP_7_16_20_NF(modeList, index); 
                        break; 

                    case "TAP 1/2-13 NC":
                        TAP_1_2_13_NC(modeList, index); 
                        break; 
                    case "TAP 1/2-14 NPT":            
                        TAP_1_2_14_NPT(modeList, index); 
                        break; 
                    case "TAP 1/2-20 NF":
                        TAP_1_2_20_NF(modeList, index); 
                        break;
                   
                    case "TAP 1/2 BSPP":
                       TAP_1_2_BSPP(modeList, index);  
                        break;
                      
                    case "TAP 9/16-18 NF":
                        TAP_9_16_18_NF(modeList, index);  
                        break;

                    case "TAP 3/4-10 NC":
                        TAP_3_4_10_NC(modeList, index);  
                        break;
                    case "TAP 3/4-16 NF":
                        TAP_3_4_16_NF(modeList, index);  
                        break;

                    case "TAP 5/8-11 NC":                    
                        TAP_5_8_11_NC(modeList, index);  
                        break;     
                    
                    case "TAP 7/8-14 NF":                    
                        TAP_7_8_14_NF(modeList, index);  
                        break;
                    case "TAP 7/8-14S NF":
                        TAP_7_8_14S_NF(modeList, index);  
                        break; 

                    case "TAP 1-14 NF":                    
                        TAP_1_14_NF(modeList, index);  
                        break; 

                    case "TAP #10-24 NC":                     
                        TAP_10_24_NC(modeList, index);  
                        break; 

                    case "TAP M5-0.8":
                        TAP_M5_0d8(modeList, index);  
                        break; 
                    case "TAP M6-1.0":
                        TAP_M6_1d0(modeList, index);  
                        break; 
                    case "TAP M8-1.25":
                        TAP_M8_1d25(modeList, index);  
                        break; 
                    case "TAP M10-1.5":
                        TAP_M10_1d5(modeList, index);  
                        break; 
                    case "TAP M12-1.75":
                        TAP_M12_1d75(modeList, index);  
                        break; 
                    case "TAP M16-2.0":
                        TAP_M16_2d0(modeList, index);  
                        break; 
                    case "TAP M20-1.5":
                        TAP_M20_1d5(modeList, index);  
                        break; 
                    default:
                        // No generator for this name: the program would lack the cavity, so it is
                        // discarded, as when Sun cavity tool data is missing.
                        MessageBox.Show("Could not generate Gcodes for " + modeName + "!");
                        CleanGcodeFlag = true;
                        break;
                }
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Reads a job file. The grid is reset to just its placeholder row before parsing. Lines
        /// are split on any of CRLF, LF or CR, and blank lines are dropped.
        /// </summary>
        private void OpenBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                openFileDialog1.Filter = "Text files(*.txt)|*.txt";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    dgv1.RowCount = 1;
                    dataListFilePath = openFileDialog1.FileName;
                    string dataStr = myFunctionModel.GetFileContent(dataListFilePath);
                    dataListFilePath = System.IO.Path.GetDirectoryName(dataListFilePath);
                    string[] sp = { "\r\n", "\n", "\r" };

                    string[] rowSplit = dataStr.Split(sp, StringSplitOptions.RemoveEmptyEntries);
                    List<string> dataRowList = new List<string>();

                    foreach (string row in rowSplit)
                    {
                        // Header keys are matched with a case-sensitive StartsWith. The value is
                        // everything after the first colon and is not trimmed, so "Name: A1" gives
                        // " A1" with a leading space. Any line that matches no key is treated as a
                        // data row.
                        if (row.StartsWith("Machine:"))
                        {
                            machCombox.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("Material:"))
                        {
                            materialCombox.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("Name:"))
                        {
                            NameTBEx.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("X:"))
                        {
                            XtxtBoxEx.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("Y:"))
                        {
                            YtxtBoxEx.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("Z:"))
                        {
                            ZtxtBoxEx.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("Plane:"))
                        {
                            planeCombox.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("WCS:"))
                        {
                            WCScombox.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("Pieces:"))
                        {
                            // Only the combo text changes here; SetPieceVal is not called, so
                            // pieces keeps its previous value.
                            piecesComboBox.Text = row.Substring(row.IndexOf(":") + 1);
                        }
                        else if (row.StartsWith("GroupDir:"))
                        {
                            groupDir = row.Substring(row.IndexOf(":") + 1);
                            if (groupDir == "X")
                            {
                                radioButtonX.Checked = true;
                                radioButtonY.Checked = false;
                            }
                            else if (groupDir == "Y")
                            {
                                radioButtonX.Checked = false;
                                radioButtonY.Checked = true;
                            }
                            else
                            {
                                radioButtonX.Checked = false;
                                radioButtonY.Checked = false;
                                groupDir = "";
                            }
                        }
                        else
                        {
                            dataRowList.Add(row);
                        }
                    }

                    // Adds one spare row so the grid keeps its trailing placeholder, which the
                    // RowCount - 1 loops in CheckInputDataReady skip.
                    dgv1.RowCount = dataRowList.Count + 1;
                    int row1 = 0;

                    foreach (string row in dataRowList)
                    {
                        // row1 advances only on success. The first bad line empties the grid back
                        // to one row and stops, discarding the rows already loaded.
                        if (ParseDataList(row, row1))
                        {
                            row1++;
                        }
                        else
                        {
                            dgv1.RowCount = 1;
                            this.dgv1.Refresh();
                            break;
                        }
                    }
                    // Clears any G-code shown from a previous job so it is not mistaken for output
                    // of the newly loaded data.
                    richTextBoxEx1.Clear();
                }


            }
            catch (Exception ee)
            {
                // Load errors, such as a row with more fields than the grid has columns, are shown
                // in MsgLab instead of a message box.
                MsgLab.Text = ee.Message;
            }
        }

        /// <summary>
        /// Sets the box only for the exact text "True". Any other value, including "true" or an
        /// empty string, unchecks it.
        /// </summary>
        private void SetCheckedTrueFalse(System.Windows.Forms.CheckBox cb, string str)
        {
            if (str == "True")
            {
                cb.Checked = true;
            }
            else
            {
                cb.Checked = false;
            }
        }

        /// <summary>
        /// Splits one data line on ';' and keeps empty fields, so column positions stay aligned.
        /// Each field is written into the grid cell at its column. Column 0 must convert with
        /// ToInt16, though the number itself is discarded. Column 5 must be a registered mode name.
        /// </summary>
        bool ParseDataList(string data, int row)
        {
            int rowNo = row + 1;
            bool result = true;

            try
            {
                string[] sp = { ";" };
                string[] colSplit = data.Split(sp, StringSplitOptions.None);
                int col = 0;


                foreach (string str in colSplit)
                {
                    if (col == 0)
                    {
                        try
                        {
                            // Only the conversion is tested; a value such as "x" throws, which the
                            // catch turns into a user message for the 1-based row number.
                            int no = myConvertor.ToInt16(str);
                        }
                        catch
                        {
                            MessageBox.Show("The [No.] data in row [" + rowNo + "] are not correct! Please check your file's data!");
                            result = false;
                            // Stops at the bad field. Cells to its left have already been written,
                            // and OpenBttn_Click then resets the grid.
                            break;
                        }
                    }

                    if (col == 5)
                    {
                        // For example, "1;...;C-8-2;..." passes, while a misspelled "C-8-02" is
                        // rejected. The comparison is exact, so case and spacing must match
                        // ModNameList.
                        if (!ModNameList.Contains(str))
                        {
                            MessageBox.Show("The [Description] data in row [" + rowNo + "] are not correct! Please check your file's data!");
                            result = false;
                            break;
                        }

                    } 

                    // A line with more fields than the grid has columns makes this indexer throw.
                    // The exception is rethrown below and reaches OpenBttn_Click's handler.
                    dgv1[col, row].Value = str;
                    col++;   


                }


            }
            catch
            {
                throw;
            }

            // true when every field was stored; false after the first rejected column 0 or column
            // 5 value.
            return result;


        }
    }
}
