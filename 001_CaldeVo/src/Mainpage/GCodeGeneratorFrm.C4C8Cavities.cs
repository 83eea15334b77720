using System.Collections.Generic;

namespace CaldeVo.Mainpage
{
    partial class GCodeGeneratorFrm
    {
        //template 9
        private void SAE_32_ORB_Al_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            // Writes the thread mill subroutine for aluminium into subProg, once per subLineNo.
            // Only the feeds differ from the steel version.
            try
            {
                // Returns without writing when CheckToAddSubroutine reports false, so a second
                // call with the same subLineNo gives no second N block.
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                // Ending depth is 0.83 plus any counterbore depth beyond the 0.03 default. With
                // CB_DP = 0.03 that gives Z-0.83, and with CB_DP = 0.10 it gives Z-0.90.
                decimal Dp = 0.83M + CB_DP - 0.03M;

                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR NEW ISCAR .790 MULTI THREAD MILL )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(Dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. )");
                // G41 compensation turns on during a straight G01 move. The arcs that follow then
                // run on the compensated path, and G40 at line 31 cancels it on a straight move
                // again.
                subProg.AppendLine("G91 G01 G41 D07 X0.458 F35.");
                // The entry arc at line 27 and the exit arc at line 29 cancel each other's X
                // movement. Together with X0.458 and the tool comes back to the start XY
                // before G00 Z1.
                subProg.AppendLine("G03 G91 X0.4 R0.2 F5.");
                // One full incremental circle with I-0.858 climbs Z0.0833. This keeps the lead
                // matched to the thread the mill cuts, so changing one of the two values without
                // the other spoils the thread.
                subProg.AppendLine("G03 I-0.858 Z0.0833 F10.");
                subProg.AppendLine("G03 G91 X-0.4 R0.2 F10.");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                subProg.AppendLine("G01 G40 X-0.458 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }

        //template 17
        private void SAE_32_ORB_Steel_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                // Same depth rule as the aluminium version: 0.83 plus CB_DP minus 0.03.
                decimal Dp = 0.83M + CB_DP - 0.03M;

                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR NEW ISCAR .790 MULTI THREAD MILL )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(Dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. )");
                subProg.AppendLine("G91 G01 G41 D07 X0.458 F35.");
                // The steel version runs all three arcs at F6, slower than the aluminium feeds of
                // F5, F10 and F10.
                subProg.AppendLine("G03 G91 X0.4 R0.2 F6.");
                subProg.AppendLine("G03 I-0.858 Z0.0833 F6.");
                subProg.AppendLine("G03 G91 X-0.4 R0.2 F6.");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                subProg.AppendLine("G01 G40 X-0.458 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }

        //Template 11
        private void C_4_2_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                // Programs are written only when the first machine in machCombox is selected. Any
                // other choice produces nothing for this cavity.
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_4_2_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        private void C_4_2_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                System.Text.StringBuilder ExSb = new System.Text.StringBuilder();
                decimal Dia_Dflt = 0.86M;
                decimal dp0 = 1.021M;

                decimal CB_Dia, CB_DP, z;
                string name;

                // A counterbore diameter or depth left at zero in modeList[0] falls back to the
                // default. For C-4-2 the drill depth z becomes 1.021 plus CB_DP minus 0.03, so
                // the default gives z = 1.021.
                Set_CB_Dia_DP(modeList, Dia_Dflt, dp0, out CB_Dia, out CB_DP, out name, out z);

                System.Text.StringBuilder ExSbOld = new System.Text.StringBuilder();
                ExSbOld.Append("(45 DEG CHAMFER ").Append(name).Append(" CAVITY) ");

                System.Text.StringBuilder SubOLd = new System.Text.StringBuilder();
                SubOLd.Append("(SUB FOR 45 DEG CHAMFER ").Append(name).Append(" ");

                // The chamfer subroutine number is 1020 plus index. Every other step for this
                // cavity uses 1000, 1010, 1030 or 2110 plus index. These blocks must not overlap,
                // or CheckToAddSubroutine skips one of the subroutines.
                int modSubNo = 1020 + index;

                // Item 0 in materialCombox is taken as aluminium. Every other selection follows
                // the steel branch.
                if (materialCombox.Text == materialCombox.Items[0].ToString()) //Aluminum
                {
                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("( C-4-2 ROUGH DRILL [NST] ").Append(CB_DP).AppendLine("LS)");
                    ExSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", ExSb.ToString(), z, true, true, true, 400, 2.4M);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.AppendLine("( C-4-2 FORMTOOL REAMER [NST] )");
                    ExSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The reamer call and C_4_2_AlumFinishSub share 1030 plus index, so the M97
                    // jumps to the block written by the next line.
                    M97ModFn(modeList, "00", ExSb.ToString(), 1030 + index, true, true, 400);

                    C_4_2_AlumFinishSub(CB_DP, 1030 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("(7/16-20 NF TAP FOR C-4-2)");
                    G84ModFn(modeList, CB_DP, "6", ExSb.ToString(), 0.552M, true, true, 600, 30.0M);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, ExSbOld, SubOLd, modSubNo, 4500);
                }
                else //Steel
                {
                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("( C-4-2 ROUGH DRILL [NST] ").Append(CB_DP).AppendLine("LS)");
                    ExSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", ExSb.ToString(), z, true, false, true, 200, 1.2M);

                    // The extra 0.500 end mill counterbore passes run only when both values are at
                    // their defaults. A custom diameter or depth skips the rough milling here and
                    // the re-milling at line 149.
                    if (CB_Dia == Dia_Dflt && CB_DP == 0.03M)
                    {
                        ExSb.Remove(0, ExSb.Length);
                        ExSb.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR C-4-2) ");
                        M97ModFn(modeList, "52", ExSb.ToString(), 1000 + index, true, true, 4500);
                        RoughMillCBSub(0.05M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR C-4-2 ", 1000 + index);
                    }

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.AppendLine("( -4 ORB INDEXABLE FORMTOOL ) ");
                    ExSb.Append("( ROUGHIUG FOR C-4-2 CAV.) ");
                    M97ModFn(modeList, "47", ExSb.ToString(), 2110 + index, true, true, 1350);
                    // The form tool subroutine shares 2110 plus index with the M97 on the line
                    // before it.
                    SAE_4_ORB_Form_Steel_Sub(CB_DP, 2110 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.AppendLine("( C-4-2 FORMTOOL REAMER [NST] )");
                    ExSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Same subroutine number as the aluminium reamer. Only one of the two finish
                    // subroutines is ever written for a given cavity, because the material chooses
                    // the branch.
                    M97ModFn(modeList, "00", ExSb.ToString(), 1030 + index, true, false, 1350);
                    C_4_2_SteelFinishSub(CB_DP, 1030 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.AppendLine("(7/16-20 NF TAP FOR C-4-2) ");
                    ExSb.Append("(USING OIL)");
                    G84ModFn(modeList, CB_DP, "6", ExSb.ToString(), 0.552M, true, false, 600, 30.0M);

                    // Re-milling comes after tapping and uses 1010 plus index, kept apart from the
                    // rough milling block at 1000 plus index.
                    if (CB_Dia == Dia_Dflt && CB_DP == 0.03M)
                    {
                        ExSb.Remove(0, ExSb.Length);
                        ExSb.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR C-4-2) ");
                        M97ModFn(modeList, "52", ExSb.ToString(), 1010 + index, true, true, 4500);
                        FinishMillCBSub(0.05M, CB_DP, CB_Dia, "( SUB FOR .500 Re-MILLING FOR C-4-2 ", 1010 + index);
                    }
                    // Chamfer spindle speed is 3500 for steel and 4500 for aluminium.
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, ExSbOld, SubOLd, modSubNo, 3500);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads only modeList[0], so an empty list throws. Zero means "not set" for both
        /// counterbore values, and the depth default is 0.03.
        /// </summary>
        private static void Set_CB_Dia_DP(List<ModeData> modeList, decimal Dia_Dflt, decimal dp0,
            out decimal CB_Dia, out decimal CB_DP, out string name, out decimal z)
        {
            if (modeList[0].CB_Dia != 0)
                CB_Dia = modeList[0].CB_Dia;
            else
                CB_Dia = Dia_Dflt;

            if (modeList[0].CB_DP != 0)
                CB_DP = modeList[0].CB_DP;
            else
                CB_DP = 0.03M;

            name = modeList[0].Name;
            // z moves the drill depth by however much CB_DP exceeds the standard 0.03. For
            // example, with dp0 = 1.289 and CB_DP = 0.05, z = 1.309.
            z = dp0 + CB_DP - 0.03M;
        }

        /// <summary>
        /// Same defaults as the overload above, without computing a drill depth.
        /// </summary>
        private static void Set_CB_Dia_DP(List<ModeData> modeList, decimal Dia_Dflt,
            out decimal CB_Dia, out decimal CB_DP, out string name)
        {
            if (modeList[0].CB_Dia != 0)
                CB_Dia = modeList[0].CB_Dia;
            else
                CB_Dia = Dia_Dflt;

            if (modeList[0].CB_DP != 0)
                CB_DP = modeList[0].CB_DP;
            else
                CB_DP = 0.03M;

            name = modeList[0].Name;
        }

        //Template 13
        private void C_4_2_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavity_depth = 0.941M;
                decimal ChamferLength = 0.030M;

                decimal rigidDpth = cavity_depth + CB_DP;
                // moveableDepth is zero at the default CB_DP of 0.03 here. Each plunge depth below
                // then moves by exactly the extra counterbore depth.
                decimal moveableDepth = CB_DP - ChamferLength;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-4-2 CAV.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM , NEW TOOL) ");
                // The comment written into the program shows the total tool depth, for example
                // 0.941 + 0.03 = 0.971.
                subProg.Append("( ").Append(cavity_depth).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(rigidDpth).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G90 G01 Z-0.162 F25.");
                // The first pass at 400 rpm goes to 0.942 past moveableDepth. After retracting,
                // the 100 rpm pass steps down in small feeds with dwells to 0.971. At the default
                // counterbore that matches rigidDpth.
                subProg.Append("G01 Z-").Append(moveableDepth + 0.942M).AppendLine(" F3.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.932M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.952M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.962M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.971M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-0.477 F25.");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        //Template 14
        private void C_4_2_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                // Steel keeps the same cavity depth and chamfer allowance as aluminium. Only the
                // cutting passes differ.
                decimal cavity_depth = 0.941M;
                decimal ChamferLength = 0.03M;

                decimal rigidDpth = cavity_depth + CB_DP;
                decimal moveableDepth = CB_DP - ChamferLength;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-4-2 CAV.) ");
                subProg.AppendLine("(MATERIAL STEEL) ");
                subProg.Append("( ").Append(cavity_depth).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(rigidDpth).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                // The steel finish runs slower at 200 rpm with stepped feeds, then stops with M00
                // before the 100 rpm finishing passes.
                subProg.AppendLine("G90 G01 Z-0.191 F25.");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.801M).AppendLine(" F1.");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.901M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.951M).AppendLine(" F0.3");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z2. F50.");
                // M00 halts the program at Z2 between the two spindle speeds.
                subProg.AppendLine("M00");
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.941M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.961M).AppendLine(" F0.1");
                subProg.AppendLine("G04 P2.");
                // This line and line 275 repeat the 0.971 offset with no F word, so they run at
                // the last modal feed, F0.1.
                subProg.Append("G01 Z-").Append(moveableDepth + 0.971M).AppendLine();
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(moveableDepth + 0.971M).AppendLine();
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z-0.75 F25.");
                subProg.AppendLine("G00 G90 Z1.");
                // M00 stops the machine again before M99 returns from the subroutine.
                subProg.AppendLine("M00");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        //Template 19
        private void C_8_2_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_8_2_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        private void C_8_2_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                System.Text.StringBuilder ExSb = new System.Text.StringBuilder();
                // C-8-2 and C-8-3 share the 1.260 default counterbore diameter. Only the drill
                // depth base dp0 differs between them.
                decimal Dia_Dflt = 1.260M;
                decimal dp0 = 1.289M;

                decimal CB_Dia, CB_DP, z;
                string name;

                Set_CB_Dia_DP(modeList, Dia_Dflt, dp0, out CB_Dia, out CB_DP, out name, out z);

                System.Text.StringBuilder ExSbOld = new System.Text.StringBuilder();
                ExSbOld.Append("(45 DEG CHAMFER ").Append(name).Append(" CAVITY) ");

                System.Text.StringBuilder SubOLd = new System.Text.StringBuilder();
                SubOLd.Append("(SUB FOR 45 DEG CHAMFER ").Append(name).Append(" ");

                // The blocks used are 1040, 1050, 1060 and 1070 plus index, and 2230 plus index
                // for the -8 form tool.
                int modSubNo = 1060 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString()) //Aluminum
                {
                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("( C-8-2 ROUGH DRILL ").Append(CB_DP).Append("LS)");
                    G73ModFn(modeList, "161", ExSb.ToString(), z, true, true, true, 800, 3.2M);

                    M97ModFn(modeList, "162", "( C-8-2 FORMTOOL REAMER ) ", 1070 + index, true, true, 400);

                    C_8_2_AlumFinishSub(CB_DP, 1070 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("(3/4-16 NF TAP FOR C-8-2)");
                    G84ModFn(modeList, CB_DP, "12", ExSb.ToString(), 0.7M, true, true, 320, 20.0M);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, ExSbOld, SubOLd, modSubNo, 4500);
                }
                else //Steel
                {
                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("( C-8-2 ROUGH DRILL ").Append(CB_DP).Append("LS)");
                    G73ModFn(modeList, "161", ExSb.ToString(), z, true, false, true, 400, 1.6M);

                    if (CB_Dia == Dia_Dflt && CB_DP == 0.03M)
                    {
                        ExSb.Remove(0, ExSb.Length);
                        ExSb.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR C-8-2) ");
                        M97ModFn(modeList, "52", ExSb.ToString(), 1040 + index, true, true, 4500);
                        RoughMillCBSub(0.05M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR C-8-2 ", 1040 + index);
                    }

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("(-8 ORB INDEXABLE FORMTOOL ) ");
                    M97ModFn(modeList, "53", ExSb.ToString(), 2230 + index, true, true, 1000);
                    SAE_8_ORB_Form_Steel_Sub(CB_DP, 2230 + index);

                    // The steel reamer runs at 400, the same speed as aluminium, while the tap
                    // speed drops from 320 to 160.
                    M97ModFn(modeList, "162", "( C-8-2 FORMTOOL REAMER ) ", 1070 + index, true, false, 400);
                    C_8_2_SteelFinishSub(CB_DP, 1070 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.AppendLine("(3/4-16 NF TAP FOR C-8-2) ");
                    ExSb.Append("(USING OIL)");
                    G84ModFn(modeList, CB_DP, "12", ExSb.ToString(), 0.7M, true, false, 160, 20.0M);

                    if (CB_Dia == Dia_Dflt && CB_DP == 0.03M)
                    {
                        ExSb.Remove(0, ExSb.Length);
                        ExSb.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR C-8-2) ");
                        M97ModFn(modeList, "52", ExSb.ToString(), 1050 + index, true, true, 4500);
                        FinishMillCBSub(0.05M, CB_DP, CB_Dia, "( SUB FOR .500 Re-MILLING FOR C-8-2 ", 1050 + index);
                    }
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, ExSbOld, SubOLd, modSubNo, 3500);
                }
            }
            catch { throw; }
        }

        //Template 20
        private void C_8_2_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavity_depth = 1.209M;
                // The aluminium C-8-2 chamfer allowance is 0.150, so moveableDepth is -0.12 at the
                // default CB_DP. The 1.33 to 1.359 offsets therefore reach Z-1.21 to Z-1.239.
                decimal ChamferLength = 0.150M;

                decimal rigidDpth = cavity_depth + CB_DP;
                // moveableDepth can be negative whenever CB_DP is smaller than ChamferLength. The
                // sum appended after "Z-" still stays positive as long as the constants are
                // larger.
                decimal moveableDepth = CB_DP - ChamferLength;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-8-2 CAV.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM , NEW TOOL) ");
                subProg.Append("( ").Append(cavity_depth).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(rigidDpth).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G90 G01 Z-0.55 F25.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.33M).AppendLine(" F3.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.32M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.34M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.35M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.359M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-0.865 F25. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        //Template 21
        private void C_8_2_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavity_depth = 1.209M;
                // The steel C-8-2 allowance is 0.025, not 0.150, so at the default CB_DP
                // moveableDepth = 0.005.
                decimal ChamferLength = 0.025M;

                decimal rigidDpth = cavity_depth + CB_DP;
                decimal moveableDepth = CB_DP - ChamferLength;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-8-2 CAV.) ");
                subProg.AppendLine("(WORK WITH INDEX FORMTOOL) ");
                subProg.AppendLine("(MATERIAL STEEL , NEW HSS TOOL) ");
                subProg.Append("( ").Append(cavity_depth).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(rigidDpth).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G90 G01 Z-0.45 F25.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.06M).AppendLine(" F1.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.16M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.21M).AppendLine(" F0.3");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M00");
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.2M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.22M).AppendLine(" F0.1");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.23M).AppendLine();
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.234M).AppendLine();
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z-0.75 F25.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M00");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        //Template 22
        private void C_8_3_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_8_3_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        private void C_8_3_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                System.Text.StringBuilder ExSb = new System.Text.StringBuilder();
                decimal Dia_Dflt = 1.260M;
                decimal dp0 = 1.77M;

                decimal CB_Dia, CB_DP, z;
                string name;

                Set_CB_Dia_DP(modeList, Dia_Dflt, dp0, out CB_Dia, out CB_DP, out name, out z);

                System.Text.StringBuilder ExSbOld = new System.Text.StringBuilder();
                ExSbOld.Append("(45 DEG CHAMFER ").Append(name).Append(" CAVITY) ");

                System.Text.StringBuilder SubOLd = new System.Text.StringBuilder();
                SubOLd.Append("(SUB FOR 45 DEG CHAMFER ").Append(name).Append(" ");

                // 1100 plus index is used for the chamfer, while the steel form tool reuses 2230
                // plus index just like C-8-2. On one part the two cavity types therefore share
                // that form tool subroutine.
                int modSubNo = 1100 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString()) //Aluminum
                {
                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("( C-8-3 ROUGH DRILL ").Append(CB_DP).Append("LS)");
                    G73ModFn(modeList, "163", ExSb.ToString(), z, true, true, true, 1200, 6.4M);

                    M97ModFn(modeList, "164", "( C-8-3 FORMTOOL REAMER ) ", 1110 + index, true, true, 400);

                    C_8_3_AlumFinishSub(CB_DP, 1110 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("(3/4-16 NF TAP FOR C-8-3) ");
                    G84ModFn(modeList, CB_DP, "12", ExSb.ToString(), 0.7M, true, true, 320, 20.0M);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, ExSbOld, SubOLd, modSubNo, 4500);
                }
                else //Steel
                {
                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("( C-8-3 ROUGH DRILL ").Append(CB_DP).Append("LS)");
                    G73ModFn(modeList, "163", ExSb.ToString(), z, true, false, true, 600, 3.2M);

                    if (CB_Dia == Dia_Dflt && CB_DP == 0.03M)
                    {
                        ExSb.Remove(0, ExSb.Length);
                        ExSb.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR C-8-3) ");
                        M97ModFn(modeList, "52", ExSb.ToString(), 1080 + index, true, true, 4500);
                        RoughMillCBSub(0.05M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR C-8-3 ", 1080 + index);
                    }

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.Append("(-8 ORB INDEXABLE FORMTOOL ) ");
                    // The subroutine number matches C-8-2, so if both cavity types appear with the
                    // same index, CheckToAddSubroutine writes it only once.
                    M97ModFn(modeList, "53", ExSb.ToString(), 2230 + index, true, true, 1000);
                    SAE_8_ORB_Form_Steel_Sub(CB_DP, 2230 + index);

                    M97ModFn(modeList, "164", "( C-8-3 FORMTOOL REAMER ) ", 1110 + index, true, false, 400);
                    C_8_3_SteelFinishSub(CB_DP, 1110 + index);

                    ExSb.Remove(0, ExSb.Length);
                    ExSb.AppendLine("(3/4-16 NF TAP FOR C-8-3) ");
                    ExSb.Append("(USING OIL)");
                    // The steel tap call here passes 10.0, while C-8-2 passes 20.0. The other
                    // arguments match.
                    G84ModFn(modeList, CB_DP, "12", ExSb.ToString(), 0.7M, true, false, 160, 10.0M);

                    if (CB_Dia == Dia_Dflt && CB_DP == 0.03M)
                    {
                        ExSb.Remove(0, ExSb.Length);
                        ExSb.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR C-8-3) ");
                        M97ModFn(modeList, "52", ExSb.ToString(), 1090 + index, true, true, 4500);
                        FinishMillCBSub(0.05M, CB_DP, CB_Dia, "( SUB FOR .500 Re-MILLING FOR C-8-3 ", 1090 + index);
                    }
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, ExSbOld, SubOLd, modSubNo, 3500);
                }
            }
            catch { throw; }
        }

        //Template 23
        private void C_8_3_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavity_depth = 1.705M;
                decimal ChamferLength = 0.028M;

                decimal rigidDpth = cavity_depth + CB_DP;
                // At the default CB_DP of 0.03, moveableDepth = 0.002, so the last plunge goes to
                // Z-1.735.
                decimal moveableDepth = CB_DP - ChamferLength;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-8-3 CAV.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(cavity_depth).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(rigidDpth).AppendLine(" TL DP ) ");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G90 G01 Z-0.7 F50. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.565M).AppendLine("  F1. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50.");
                // M34 and M35 are each written twice around a spindle restart between passes. The
                // three passes run at 200, 200 and then 100 rpm.
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.AppendLine("G90 G01 Z-0.7 F50. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.555M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.705M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.695M).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.713M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.723M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(moveableDepth + 1.733M).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                // Unlike the other finish subroutines, this one ends without a trailing blank
                // line.
                subProg.AppendLine("M99 ");
            }
            catch { throw; }
        }
    }
}
