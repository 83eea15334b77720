/*
 * Generates Haas G-code for the C-8-4, C2-8-2 and C-10-2 cavities, along with the finish-ream
 * subroutines they use and a C-8-3 steel finish subroutine. Each *_Cavity method checks that the
 * first machine in machCombox is selected and hands off to its Haas method. That method reads the
 * counterbore diameter, depth, fraction text and TL1 from modeList through Set_CB_Dia_DP. It then
 * emits a fixed order of operations through G73ModFn, M97ModFn, G84ModFn and ChamferOrbComCavity,
 * picking aluminum or steel steps from materialCombox. Every M97ModFn call is followed by a call
 * that writes the subroutine for the same index-offset N number, and the subroutine methods
 * defined here append to the shared subProg only when CheckToAddSubroutine allows. Each of them
 * computes Real_TL = CB_DP - TL, places every pass at Real_TL plus a fixed offset, and lands its
 * deepest pass on Real_DP = Depth + CB_DP.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        /// <summary>
        /// C_8_3 Subroutine for Finish Reaming for Steel parts
        /// </summary>
        /// <param name="CB_DP"></param>
        private void C_8_3_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            // The catch only rethrows, so any exception from the appends or helper calls reaches
            // the caller with its stack intact; the same wrapper surrounds every method here.
            try
            {
                // When CheckToAddSubroutine returns false for this N number the method returns
                // before appending anything, not even the header comments or the leading blank
                // line.
                if (!CheckToAddSubroutine(subLineNo)) return;

                // Depth is the finished depth below the counterbore, and TL is subtracted from the
                // counterbore depth to give the Z base that every pass offset below is added to.
                decimal Depth = 1.705M;
                decimal TL = 0.023M;

                // <summary>
                // Get the Real tool length depth.
                // </summary>
                decimal Real_DP = Depth + CB_DP;
                // Worked example with CB_DP 0.03: Real_DP = 1.735 and Real_TL = 0.007, so the
                // passes go to Z-1.572, -1.562, -1.712, -1.702, -1.720, -1.730 and -1.735; the
                // last offset, 1.728, equals Depth + TL, so the deepest pass always lands on
                // Real_DP. With CB_DP 0, Real_TL is -0.023 and the first pass is Z-1.542.
                decimal Real_TL = CB_DP - TL;

                // Every subroutine method here appends to the same subProg in call order; this
                // blank line separates this block from what is already there.
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR C-8-3 CAV.) ");
                subProg.AppendLine("( NEW HSS REAMER ) ");
                subProg.AppendLine("( MATERIAL STEEL) ");
                // With CB_DP 0.03 this prints "( 1.705 DP + 0.03CB = 1.735 TL DP ) ", with no
                // space before CB; decimals keep their own scale when printed (2.250M prints as
                // 2.250) and use the current culture's decimal separator.
                subProg.Append("( ").Append(Depth).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(Real_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                // The Haas generators pass the same number to M97ModFn and to this method, so the
                // main-program call and this N label share one number.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G90 G01 Z-0.7 F25. ");
                // The first stage feeds at F0.5 to 0.163 above the final depth (offset 1.565
                // against 1.728), dwells, and retracts to Z2.
                subProg.Append("G01 Z-").Append(Real_TL + 1.565M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z2. F50. ");
                // M00 stops the program between stages, and the spindle is started again right
                // after it, so each stage begins with its own S/M03 line.
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("G01 Z-0.7 F20. ");
                // The second stage feeds to Z-0.7 at F20, then to offsets 1.555 at F5 and 1.705 at
                // F0.2; with CB_DP 0.03 these are Z-1.562 and Z-1.712.
                subProg.Append("G01 Z-").Append(Real_TL + 1.555M).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.705M).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                // The third stage lowers the spindle to S80 and steps down in three F0.05 moves
                // (offsets 1.713, 1.723, 1.728), each 0.010 or 0.005 apart, with a G04 P2. dwell
                // after each.
                subProg.AppendLine("S80 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.695M).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.713M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.723M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.728M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M00 ");
                // M99 is the last line written, closing this subroutine block and returning from
                // it.
                subProg.AppendLine("M99 ");
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Call diffirent method which fits to the specified machine
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C_8_4_Cavity(List<ModeData> modeList, int index)
        {
            // Only item 0 of machCombox is handled, by comparing its displayed text; for any other
            // selection the method returns without writing anything.
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_8_4_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        /// <summary>
        /// Machine: Haas
        /// This gernerates the C_8_4 cavity on the Haas
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C_8_4_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                // msgSb is reused for every operation header, and each use begins with Remove(0,
                // Length), which empties it so one operation's text never carries into the next.
                StringBuilder msgSb = new StringBuilder();
                // confCB1_1 and confCB1_2 are handed to Set_CB_Dia_DP; confCB1_1 is also compared
                // with the resulting diameter to decide whether the .500 milling and re-milling
                // steps are written.
                decimal confCB1_1 = 1.260M;
                decimal confCB1_2 = 2.2M;
                decimal CB1_Dia, CB1_Depth;
                string CB1_FractionRep;
                decimal TL1;
                // Set_CB_Dia_DP fills CB1_Dia, CB1_Depth, CB1_FractionRep and TL1 from modeList,
                // and every operation below reads these, so it must run first.
                Set_CB_Dia_DP(modeList, confCB1_1, confCB1_2, out CB1_Dia, out CB1_Depth, out CB1_FractionRep, out TL1);

                StringBuilder chamferComments1 = new StringBuilder();
                // Both chamfer texts are built once here from the fraction text and handed to
                // ChamferOrbComCavity as the last step of whichever material branch runs.
                chamferComments1.Append("(45 DEG CHAMFER ").Append(CB1_FractionRep).Append(" CAVITY) ");
                StringBuilder chamferComments2 = new StringBuilder();
                chamferComments2.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB1_FractionRep).Append(" ");
                // Each cavity kind uses its own block of N numbers offset by index; for C-8-4 with
                // index 3 these are chamfer 1143, finish 1153, milling 1123, re-milling 1133 and
                // orb form 2233.
                int chamferSubLine = 1140 + index;

                // Material is chosen by comparing the selected text with item 0; any other
                // selection takes the else branch, so every material besides the first gets the
                // steel sequence.
                if (materialCombox.Text == materialCombox.Items[0].ToString())  // Aluminum
                {
                    // <summary>
                    // Create the Rough drill operator.
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    // AppendLine ends the first header line so the NST reminder lands on a second
                    // one; with CB1_Depth 0.03 the first line reads "( C-8-4 ROUGH DRILL
                    // [NST]0.03LS)".
                    msgSb.Append("( C-8-4 ROUGH DRILL [NST]").Append(CB1_Depth).AppendLine("LS)");
                    msgSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The aluminum rough drill passes 1200 and 6.4M where the steel branch passes
                    // 600 and 3.2M and false for its fifth argument; TL1 goes through unchanged in
                    // both.
                    G73ModFn(modeList, "00", msgSb.ToString(), TL1, true, true, true, 1200, 6.4M);

                    // <summary>This generates C-8-4 FORMTOOL</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.AppendLine("( C-8-4 FORMTOOL REAMER [NST])");
                    msgSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // This call and C_8_4_AlumFinishSub both use 1150 + index, which ties the call
                    // to the N label written on the next line.
                    M97ModFn(modeList, "00", msgSb.ToString(), 1150 + index, true, true, 400);

                    // <summary>Generate M99 for Alum. Finish</summary>
                    C_8_4_AlumFinishSub(CB1_Depth, 1150 + index);

                    // <summary>
                    // Create NF TAP on Haas 12
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( 3/4-16 NF TAP FOR C-8-4 CAV.)");
                    // Aluminum tapping passes 320 and 20.0M with a true sixth argument; the steel
                    // branch passes 160, 10.0M and false and adds a "(USING OIL)" header line.
                    G84ModFn(modeList, CB1_Depth, "12", msgSb.ToString(), 0.7M, true, true, 320, 20.0M);

                    // The chamfer is the last step in both branches; aluminum passes 4500 and
                    // steel 3500 as the final argument.
                    ChamferOrbComCavity(modeList, CB1_Dia, CB1_Depth, chamferComments1,
                        chamferComments2, chamferSubLine, 4500);
                }
                else
                {
                    // <summary>Create the Rough drill operator.</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( C-8-4 ROUGH DRILL [NST]").Append(CB1_Depth).AppendLine("LS)");
                    msgSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The steel order is rough drill, optional .500 milling, -8 orb form tool,
                    // finish ream, tap, optional re-milling, and chamfer.
                    G73ModFn(modeList, "00", msgSb.ToString(), TL1, true, false, true, 600, 3.2M);

                    // <summary>H52 0.5 MILLING </summary>
                    if (CB1_Dia == confCB1_1 && CB1_Depth == 0.03M)
                    {
                        msgSb.Remove(0, msgSb.Length);
                        msgSb.Append("(.500 MILLING ").Append(CB1_Dia).Append(" DIA. COUNTERBORE FOR C-8-4) ");
                        // This call and RoughMillCBSub share 1120 + index, while the re-milling
                        // pair below uses 1130 + index, so the two milling subroutines get
                        // separate labels.
                        M97ModFn(modeList, "52", msgSb.ToString(), 1120 + index, true, true, 4500);

                        RoughMillCBSub(0.5M, CB1_Depth, CB1_Dia,
                            "( SUB FOR .500 MILLING FOR C-8-4 ", 1120 + index);
                    }

                    // <summary>
                    // Generate -8 Orbital formtool on H53
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("(-8 ORB INDEXABLE FORMTOOL ) ");
                    // 2230 + index is also the number C2_8_2_Cavity_Haas gives the same
                    // SAE_8_ORB_Form_Steel_Sub, so a C-8-4 and a C2-8-2 cavity with equal index
                    // share that label.
                    M97ModFn(modeList, "53", msgSb.ToString(), 2230 + index, true, true, 1000);
                    SAE_8_ORB_Form_Steel_Sub(CB1_Depth, 2230 + index);

                    // <summary>This generates C-8-4 FORMTOOL</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.AppendLine("( C-8-4 FORMTOOL REAMER [NST])");
                    msgSb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // This uses the same N number as the aluminum branch, 1150 + index, but its
                    // sixth argument is false and the steel subroutine is written; only one branch
                    // runs per call.
                    M97ModFn(modeList, "00", msgSb.ToString(), 1150 + index, true, false, 400);
                    C_8_4_SteelFinishSub(CB1_Depth, 1150 + index);

                    // <summary>
                    // Create NF TAP on Haas 12
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.AppendLine("( 3/4-16 NF TAP FOR C-8-4 CAV.) ");
                    msgSb.Append("(USING OIL)");
                    // The steel tap header has two lines, the second being "(USING OIL)", and the
                    // tap comes after the finish ream, as it does in aluminum.
                    G84ModFn(modeList, CB1_Depth, "12", msgSb.ToString(), 0.7M, true, false, 160, 10.0M);

                    // <summary>H52 0.5 Re-MILLING </summary>
                    if (CB1_Dia == confCB1_1 && CB1_Depth == 0.03M)
                    {
                        msgSb.Remove(0, msgSb.Length);
                        msgSb.Append("(.500 RE-MILLING ").Append(CB1_Dia).Append(" DIA. COUNTERBORE FOR C-8-4 ORB) ");
                        M97ModFn(modeList, "52", msgSb.ToString(), 1130 + index, true, true, 4500);

                        FinishMillCBSub(0.5M, CB1_Depth, CB1_Dia,
                            "( SUB FOR .500 Re-MILLING FOR C-8-4 ", 1130 + index);
                    }

                    // <summary>
                    // Chamfer Orb
                    // </summary>
                    ChamferOrbComCavity(modeList, CB1_Dia, CB1_Depth, chamferComments1, chamferComments2,
                        chamferSubLine, 3500);
                }
            }
            catch
            { throw; }
        }

        /// <summary>
        /// C_8_4 Subroutine for Finish Reaming for Aluminum parts
        /// </summary>
        /// <param name="CB_DP"></param>
        private void C_8_4_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                // The C-8-4 aluminum and steel subroutines share Depth 2.250 and TL 0.03, so in
                // both the final offset 2.28 equals Depth + TL and the deepest pass lands on
                // Real_DP.
                decimal Depth = 2.250M;
                decimal TL = 0.03M;

                // <summary>
                // Get the Real tool length depth.
                // </summary>
                decimal Real_DP = Depth + CB_DP;
                // Worked example with CB_DP 0.03: Real_DP is 2.280 and Real_TL is 0.00, giving
                // passes at Z-1.30 and -1.80, then -1.30, -1.79 and -2.25, then -2.24, -2.26,
                // -2.27 and -2.28.
                decimal Real_TL = CB_DP - TL;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR C-8-4 CAV.)");
                subProg.AppendLine("( MATERIAL ALUM ) ");
                subProg.Append("( ").Append(Depth).Append(" DP + ").Append(CB_DP).Append("CB = ")
                    .Append(Real_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                // Unlike the steel version, this routine has no M00 between stages; after each
                // retract to Z1. it emits M34 and M35 pairs around the spindle line and carries
                // on.
                subProg.AppendLine("S200 M03");
                subProg.Append("G90 G01 Z-").Append(Real_TL + 1.3M).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.8M).AppendLine(" F1. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.3M).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.79M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.25M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P2.");
                // The last stage drops the spindle from S200 to S100 before the final small steps
                // of 0.02, 0.01 and 0.01.
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.24M).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.26M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.27M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.28M).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            { throw; }
        }

        /// <summary>
        /// C_8_4 Subroutine for Finish Reaming for Steel parts
        /// </summary>
        /// <param name="CB_DP"></param>
        private void C_8_4_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            // Finishing subroutine for the C-8-4 cavity in steel. Its feeds and stops are those of
            // C_8_3_SteelFinishSub; its depths are those of C_8_4_AlumFinishSub.
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal Depth = 2.250M;
                decimal TL = 0.03M;

                // <summary>
                // Get the Real tool length depth.
                // </summary>
                decimal Real_DP = Depth + CB_DP;
                // For example, CB_DP 0.03 gives 0.00, and the first pass goes to Z-1.80.
                decimal Real_TL = CB_DP - TL;


                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR C-8-4 CAV.) ");
                subProg.AppendLine("( NEW HSS REAMER ) ");
                subProg.AppendLine("( MATERIAL STEEL) ");
                subProg.Append("( ").Append(Depth).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(Real_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G90 G01 Z-0.7 F25. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.8M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("G01 Z-0.7 F20. ");
                subProg.Append("G01 Z-").Append(Real_TL + 1.79M).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.25M).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                // After both of the first two stages the tool retracts to Z2. and M00 stops the
                // program; the third stage runs at S80 with F0.05 steps.
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S80 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.24M).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.26M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.27M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(Real_TL + 2.28M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("M99 ");
            }
            catch
            { throw; }
        }


        /// <summary>
        /// Call diffirent method which fits to the specified machine
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C2_8_2_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                // Same dispatch as C_8_4_Cavity: only machine item 0 produces code.
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C2_8_2_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        /// <summary>
        /// C2-8-2 Haas programs
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C2_8_2_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder msgSb = new StringBuilder();
                decimal confCB1_1 = 1.260M;
                // C2-8-2 shares 1.260 as the first configured diameter with C-8-4, which again
                // gates the milling blocks, but passes 1.35 as the second.
                decimal confCB1_2 = 1.35M;
                decimal CB1_Dia, CB1_Depth;
                string CB1_FractionRep;
                decimal TL1;
                Set_CB_Dia_DP(modeList, confCB1_1, confCB1_2, out CB1_Dia, out CB1_Depth, out CB1_FractionRep, out TL1);

                StringBuilder chamferComments1 = new StringBuilder();
                chamferComments1.Append("(45 DEG CHAMFER ").Append(CB1_FractionRep).Append(" CAVITY) ");
                StringBuilder chamferComments2 = new StringBuilder();
                chamferComments2.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB1_FractionRep).Append(" ");
                // The C2-8-2 chamfer sits at 1180 + index; its other subroutines use 1160, 1170,
                // 1190 and 2230 plus index.
                int chamferSubLine = 1180 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())  // Aluminum
                {
                    // <summary>Create ROUGH drill oparator.</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("(0.610 DIA DRILL ROUGH FOR C2-8-2 ").Append(CB1_Depth).Append("LS)");
                    // Two rough drills run in order, "113" then "17"; aluminum passes 1000 and
                    // 4.0M to the first and steel 500 and 2.0M, while the second gets 580 and 2.8M
                    // in both and differs only in its fifth argument.
                    G73ModFn(modeList, "113", msgSb.ToString(), TL1, false, false, true, 1000, 4.0M);

                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( 0.688 drill ROUGH FOR C2-8-2 CAV. ").Append(CB1_Depth).Append("LS)");
                    G73ModFn(modeList, "17", msgSb.ToString(), TL1, false, true, true, 580, 2.8M);

                    //  <summary>C2-8-2 -8 INDEXABLE FORMTOOL ROUGHIUG</summary>
                    msgSb.Remove(0, msgSb.Length);
                    // Unlike C-8-4 and C-10-2, the aluminum branch here also runs the -8 orb form
                    // tool, using the same SAE_8_ORB_Form_Steel_Sub subroutine as the steel
                    // branch.
                    M97ModFn(modeList, "53", "( -8 ORB ALLIED INDEX FORMTOOL ROUGHIUG FOR C2-8-2 CAV.) ",
                        2230 + index, true, true, 1000);
                    SAE_8_ORB_Form_Steel_Sub(CB1_Depth, 2230 + index);

                    // <summary>Generate Aluminum finish reaming on H 19.</summary>
                    M97ModFn(modeList, "19", "( 0.625 DIA. HSS REAMER FOR C2-8-2 CAV.) ",
                        1190 + index, false, true, 400);
                    // Both materials write C2_8_2_FinishSub at 1190 + index; their two M97ModFn
                    // calls differ only in the sixth argument.
                    C2_8_2_FinishSub(CB1_Depth, 1190 + index);

                    // <summary>Create Haas NF TAP in Tool 12</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( 3/4-16 NF TAP FOR C2-8-2 CAV.)");
                    G84ModFn(modeList, CB1_Depth, "12", msgSb.ToString(), 0.7M, true, true, 320, 20.0M);

                    ChamferOrbComCavity(modeList, CB1_Dia, CB1_Depth, chamferComments1,
                        chamferComments2, chamferSubLine, 4500);
                }
                else
                {
                    // <summary>Create ROUGH drill oparator.</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("(0.610 DIA DRILL ROUGH FOR C2-8-2 ").Append(CB1_Depth).Append("LS)");
                    G73ModFn(modeList, "113", msgSb.ToString(), TL1, false, false, true, 500, 2.0M);

                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( 0.688 drill ROUGH FOR C2-8-2 CAV. ").Append(CB1_Depth).Append("LS)");
                    G73ModFn(modeList, "17", msgSb.ToString(), TL1, false, false, true, 580, 2.8M);

                    // <summary>Generate CB MILLING on H 52</summary>
                    if (CB1_Dia == confCB1_1 && CB1_Depth == 0.03M)
                    {
                        msgSb.Remove(0, msgSb.Length);
                        msgSb.Append("(.500 MILLING ").Append(CB1_Dia).Append(" DIA. COUNTERBORE FOR C2-8-2) ");
                        M97ModFn(modeList, "52", msgSb.ToString(), 1160 + index, true, true,
                            4500);

                        RoughMillCBSub(0.5M, CB1_Depth, CB1_Dia,
                            "( SUB FOR .500 MILLING FOR C2-8-2 ", 1160 + index);
                    }

                    // <summary>C2-8-2 -8 INDEXABLE FORMTOOL ROUGHIUG</summary>
                    msgSb.Remove(0, msgSb.Length);
                    M97ModFn(modeList, "53", "( -8 ORB ALLIED INDEX FORMTOOL ROUGHIUG FOR C2-8-2 CAV.) ",
                        2230 + index, true, true, 1000);
                    SAE_8_ORB_Form_Steel_Sub(CB1_Depth, 2230 + index);

                    // <summary>Generate Steel finish reaming on H 19.</summary>
                    M97ModFn(modeList, "19", "( 0.625 DIA. HSS REAMER FOR C2-8-2 CAV.) ",
                        1190 + index, false, false, 400);
                    C2_8_2_FinishSub(CB1_Depth, 1190 + index);

                    // <summary>Create NF TAP on Haas 12</summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.AppendLine("( 3/4-16 NF TAP FOR C2-8-2 CAV.) ");
                    msgSb.Append("(USING OIL)");
                    G84ModFn(modeList, CB1_Depth, "12", msgSb.ToString(), 0.7M, true, false, 160, 10.0M);

                    // <summary>H52 0.5 Re-MILLING </summary>
                    if (CB1_Dia == confCB1_1 && CB1_Depth == 0.03M)
                    {
                        msgSb.Remove(0, msgSb.Length);
                        msgSb.Append("(.500 RE-MILLING ").Append(CB1_Dia).Append(" DIA. COUNTERBORE FOR C2-8-2) ");
                        M97ModFn(modeList, "52", msgSb.ToString(), 1170 + index, true, true,
                        4500);

                        FinishMillCBSub(0.5M, CB1_Depth, CB1_Dia,
                            "( SUB FOR .500 Re-MILLING FOR C2-8-2 ", 1170 + index);
                    }

                    // <summary>
                    // Chamfer Orb
                    // </summary>
                    ChamferOrbComCavity(modeList, CB1_Dia, CB1_Depth, chamferComments1, chamferComments2,
                        chamferSubLine, 3500);
                }
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Single-stage finish ream used by both C2-8-2 branches. With CB_DP 0.03, Real_TL is 0.00
        /// and Real_DP is 1.341, and the one cutting pass feeds at F1 to Z-1.341, which equals
        /// Real_DP because 1.341 is Depth + TL. This subroutine writes its blank separator after
        /// M99 rather than before its header.
        /// </summary>
        private void C2_8_2_FinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal Depth = 1.311M;
                decimal TL = 0.03M;

                // <summary>
                // Get the Real tool length depth.
                // </summary>
                decimal Real_DP = Depth + CB_DP;
                decimal Real_TL = CB_DP - TL;

                subProg.AppendLine("(SUB FOR FINISH C2-8-2 CAVT.) ");
                subProg.AppendLine("(USING A 0.625 HSS REAMER) ");
                subProg.Append("( ").Append(Depth).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(Real_DP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S100 M03 ");
                // The tool rapids to Z0.1 and feeds to Z-0.75 at F25 before cutting, then feeds
                // back to Z-0.75 before the rapid to Z1.
                subProg.AppendLine("G90 G00 Z0.1");
                subProg.AppendLine("G01 Z-0.75 F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.341M).AppendLine(" F1.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z-0.75 F25.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Call diffirent method which fits to the specified machine
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C_10_2_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_10_2_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        /// <summary>
        /// C_10_2 Haas programs
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C_10_2_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder msgSb = new StringBuilder();
                // C-10-2 passes 1.385 and 1.425 to Set_CB_Dia_DP, and 1.385 is the diameter that
                // gates its milling blocks.
                decimal confCB1_1 = 1.385M;
                decimal confCB1_2 = 1.425M;
                decimal CB1_Dia, CB1_Depth;
                string CB1_FractionRep;
                decimal TL1;
                Set_CB_Dia_DP(modeList, confCB1_1, confCB1_2, out CB1_Dia, out CB1_Depth, out CB1_FractionRep, out TL1);

                StringBuilder chamferComments1 = new StringBuilder();
                chamferComments1.Append("(45 DEG CHAMFER ").Append(CB1_FractionRep).Append(" CAVITY) ");
                StringBuilder chamferComments2 = new StringBuilder();
                chamferComments2.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB1_FractionRep).Append(" ");
                // The C-10-2 chamfer is at 1220 + index; finish is at 1230, milling at 1200,
                // re-milling at 1210 and orb form at 2270, each plus index.
                int chamferSubLine = 1220 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())  // Aluminum
                {
                    // <summary>
                    // Create the Rough drill operator.
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( C-10-2 ROUGH DRILL ").Append(CB1_Depth).Append("LS)");
                    // The rough drill uses "165" in both materials; aluminum passes 800 and 4.8M,
                    // while steel passes 400 and 2.4M with a false fifth argument.
                    G73ModFn(modeList, "165", msgSb.ToString(), TL1, true, true,
                        true, 800, 4.8M);

                    // <summary>Run the Finish Reaming for the C-10-2</summary>					
                    M97ModFn(modeList, "166", "( C-10-2 FORMTOOL REAMER ) ",
                        1230 + index, true, true, 400);
                    C_10_2_AlumFinishSub(CB1_Depth, 1230 + index);

                    // <summary>
                    // Create the NF TAP on Haas Tool offset 14
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( 7/8-14 NF TAP FOR C-10-2 CAV.) ");
                    // The C-10-2 tap uses offset "14" and 0.9M, where the -8 cavities use "12" and
                    // 0.7M.
                    G84ModFn(modeList, CB1_Depth, "14", msgSb.ToString(), 0.9M, true, true, 280, 20.0M);

                    ChamferOrbComCavity(modeList, CB1_Dia, CB1_Depth, chamferComments1,
                        chamferComments2, chamferSubLine, 4500);
                }
                else
                {
                    // <summary>
                    // Create the Rough drill operator.
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.Append("( C-10-2 ROUGH DRILL ").Append(CB1_Depth).Append("LS)");
                    G73ModFn(modeList, "165", msgSb.ToString(), TL1, true, false,
                        true, 400, 2.4M);

                    // <summary>
                    // Add the milling sub for C-10-2 
                    // </summary>		
                    if (CB1_Dia == confCB1_1 && CB1_Depth == 0.03M)
                    {
                        msgSb.Remove(0, msgSb.Length);
                        msgSb.Append("(.500 MILLING ").Append(CB1_Dia).Append(" DIA. COUNTERBORE FOR C-10-2) ");
                        M97ModFn(modeList, "52", msgSb.ToString(), 1200 + index, true, true,
                        4500);

                        RoughMillCBSub(0.5M, CB1_Depth, CB1_Dia,
                            "( SUB FOR .500 MILLING FOR C-10-2 ", 1200 + index);
                    }

                    // <summary>
                    // Create the -10 ORB Formtool operator
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.AppendLine("( -10 ORB INDEXABLE FORMTOOL ) ");
                    // Only the steel branch of C-10-2 has this step; it uses tool "36", passes
                    // 1150, and pairs with SAE_10_ORB_Form_Steel_Sub at 2270 + index.
                    M97ModFn(modeList, "36", msgSb.ToString(), 2270 + index, true, true,
                        1150);
                    SAE_10_ORB_Form_Steel_Sub(CB1_Depth, 2270 + index);

                    // <summary>Run the Finish Reaming for the C-10-2</summary>					
                    M97ModFn(modeList, "166", "( C-10-2 FORMTOOL REAMER ) ",
                        1230 + index, true, false, 400);
                    // The finish ream uses "166" in both branches, and both finish subroutines use
                    // 1230 + index with the same Depth but different TL values.
                    C_10_2_SteelFinishSub(CB1_Depth, 1230 + index);

                    // <summary>
                    // Create the NF TAP on Haas Tool offset 14
                    // </summary>
                    msgSb.Remove(0, msgSb.Length);
                    msgSb.AppendLine("( 7/8-14 NF TAP FOR C-10-2 CAV.) ");
                    // This note is in parentheses, like the other "USING OIL" headers.
                    msgSb.Append("(USING OIL)");
                    G84ModFn(modeList, CB1_Depth, "14", msgSb.ToString(), 0.9M, true, false, 140, 10.0M);

                    // <summary>
                    // Re-milling of the C-10-2 CBore with steel
                    // </summary>					
                    if (CB1_Dia == confCB1_1 && CB1_Depth == 0.03M)
                    {
                        msgSb.Remove(0, msgSb.Length);
                        msgSb.Append("(.500 RE-MILLING ").Append(CB1_Dia).Append(" DIA. COUNTERBORE FOR C-10-2) ");
                        M97ModFn(modeList, "52", msgSb.ToString(), 1210 + index, true, true,
                        4500);

                        FinishMillCBSub(0.5M, CB1_Depth, CB1_Dia,
                            "( SUB FOR .500 Re-MILLING FOR C-10-2 ", 1210 + index);
                    }

                    // <summary>
                    // Chamfer Orb
                    // </summary>
                    ChamferOrbComCavity(modeList, CB1_Dia, CB1_Depth, chamferComments1, chamferComments2,
                        chamferSubLine, 3500);
                }
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Aluminum finish ream for C-10-2 with Depth 1.405 and TL 0.03. With CB_DP 0.03, Real_TL
        /// is 0.00 and Real_DP is 1.435; the first stage feeds to Z-1.22 at F3 and Z-1.40 at F1,
        /// and the second, at S100, goes to Z-1.405, -1.425 and -1.435, the last equal to Real_DP.
        /// M35 precedes the deeper first-stage pass and M34 the final retract.
        /// </summary>
        private void C_10_2_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal Depth = 1.405M;
                decimal TL = 0.03M;

                // <summary>
                // Get the Real tool length depth.
                // </summary>
                decimal Real_DP = Depth + CB_DP;
                decimal Real_TL = CB_DP - TL;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-2 CAV.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM , NEW TOOL) ");
                subProg.Append("( ").Append(Depth).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(Real_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G90 G01 Z-0.5 F25.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.22M).AppendLine(" F3.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35");
                subProg.Append("G01 Z-").Append(Real_TL + 1.4M).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("( CHANGE SPEED SLOWER ) ");
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(Real_TL + 1.405M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.425M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.435M).AppendLine(" F0.3");
                subProg.AppendLine("G04 P3.");
                subProg.AppendLine("G01 Z-0.95 F25.");
                subProg.AppendLine("M34");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Steel finish ream for C-10-2, whose TL of 0.175 is larger than the other subroutines'
        /// TL. With CB_DP 0.03, Real_TL is -0.145, so the first stage reaches Z-1.205 and Z-1.410.
        /// After the M00 stop the S80 stage reaches Z-1.260, -1.420, -1.425, -1.430 and -1.435, the
        /// last offset 1.58 being Depth + TL so it lands on Real_DP 1.435.
        /// </summary>
        private void C_10_2_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal Depth = 1.405M;
                decimal TL = 0.175M;

                // <summary>
                // Get the Real tool length depth.
                // </summary>
                decimal Real_DP = Depth + CB_DP;
                decimal Real_TL = CB_DP - TL;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-2 CAV.) ");
                subProg.AppendLine("(MATERIAL STEEL , NEW TOOL) ");
                subProg.Append("( ").Append(Depth).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(Real_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G90 G01 Z-0.6 F25.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.35M).AppendLine(" F5.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.555M).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M00");
                subProg.AppendLine("( CHANGE SPEED SLOWER ) ");
                subProg.AppendLine("S80 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(Real_TL + 1.405M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.565M).AppendLine(" F0.05");
                // The final four steps are 0.005 apart at F0.05, each followed by a G04 P5. dwell,
                // longer than the P2. dwells in the C-8 steel routines.
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.57M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.575M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(Real_TL + 1.58M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.AppendLine("G01 Z-0.95 F25.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            { throw; }
        }

        /// <summary>
        /// Call diffirent method which fits to the specified machine
        /// </summary>
        /// <param name="modeList"></param>
        /// <param name="index"></param>
        private void C_10_3_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                // Same dispatch as the other cavities: only machine item 0 leads to
                // C_10_3_Cavity_Haas, and other selections write nothing.
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_10_3_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }
    }
}
