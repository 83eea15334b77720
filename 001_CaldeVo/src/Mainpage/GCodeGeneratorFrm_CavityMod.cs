/*
 * Generates Haas G-code text for the C-10-3, C-10-3S and C-10-4 cavities, as part of the generator
 * form. Each *_Haas method first gets a counterbore depth, a bottom depth, a cavity label and a
 * tap depth from Set_CB_Dia_DP. It then appends a fixed run of rough-drill, formtool/reamer, tap
 * and chamfer operations through the shared G73ModFn, M97ModFn, G84ModFn and ChamferOrbComCavity
 * helpers, picking an aluminum or a steel sequence from materialCombox. Operations that call a
 * subroutine get an N label made from a per-cavity base plus index, and the matching *FinishSub
 * method writes that subroutine body into the shared subProg builder, so the label passed to
 * M97ModFn and to the sub writer must be the same value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        /// <summary>
        /// Builds the C-10-3 cavity operations. The aluminum sequence is drill, reamer subroutine,
        /// tap and chamfer. The steel sequence adds an optional counterbore rough mill, an ORB
        /// formtool subroutine and an optional re-mill around the same reamer and tap. Labels for
        /// this cavity use the bases 1240, 1250, 1260 and 1270 plus index. These are 10 apart, so
        /// they stay clear of the next cavity's block only while index is below 10.
        /// </summary>
        private void C_10_3_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder tempComment = new StringBuilder();
                // The decimal constructor takes (lo, mid, hi, isNegative, scale), so this is 1385
                // scaled by 10^3 = 1.385, and total_Dia below is 2.015.
                decimal CB_Dia = new decimal(1385, 0, 0, false, 3);
                decimal total_Dia = new decimal(2015, 0, 0, false, 3);
                decimal bot_DP, CB_DP;
                string C10Cavity;
                decimal tap_DP;

                // All four results come back through out parameters and feed everything below.
                // bot_DP goes to the tap, finish and chamfer steps, tap_DP sets the drill depth,
                // and C10Cavity is used only in the chamfer comments.
                Set_CB_Dia_DP(modeList, CB_Dia, total_Dia, out CB_DP, out bot_DP, out C10Cavity, out tap_DP);

                // Label for the chamfer subroutine, handed to ChamferOrbComCavity in both material
                // branches.
                int subLineNo = 1260 + index;
                StringBuilder chamferComment = new StringBuilder();
                // Both chamfer comment builders are filled once here and reused by whichever
                // branch runs. subComment is left open with a trailing space and no closing
                // parenthesis.
                chamferComment.Append("(45 DEG CHAMFER ").Append(C10Cavity).Append(" CAVITY) ");
                StringBuilder subComment = new StringBuilder();
                subComment.Append("(SUB FOR 45 DEG CHAMFER ").Append(C10Cavity).Append(" ");

                // The first combo item selects aluminum, and any other text falls to the steel
                // branch. Items[0] throws if the combo has no items, so the list must be filled
                // before generation.
                if (materialCombox.Text == materialCombox.Items[0].ToString())//Aluminum partition
                {
                    // Clears the shared builder before each new comment, so text from an earlier
                    // operation cannot leak into the next.
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( C-10-3 ROUGH DRILL ").Append(bot_DP).Append("LS)");
                    // The drill depth is tap_DP, not bot_DP, and is also the only place tap_DP is
                    // used. The last two arguments here are 800 and 4.8 (48 at scale 1).
                    G73ModFn(modeList, "167", tempComment.ToString(), tap_DP, true, true, true
                        , new decimal(800), new decimal(48, 0, 0, false, 1));

                    // Emits the call to label 1270+index, and the next line writes that label's
                    // body. Both use the same expression, so changing one without the other leaves
                    // a call to a missing N block.
                    M97ModFn(modeList, "168", "( C-10-3 FORMTOOL REAMER ) ", 1270 + index, true, true, new decimal(200));
                    C_10_3_AlumFinishSub(bot_DP, 1270 + index);

                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( 7/8-14 NF TAP FOR C-10-3 CAV.) ");
                    // The tap uses bot_DP with arguments 0.85, 140 and 10.0. The steel branch
                    // passes the same numbers but false for the second flag.
                    G84ModFn(modeList, bot_DP, "206", tempComment.ToString(),
                        new decimal(85, 0, 0, false, 2), true, true, new decimal(140), new decimal(100, 0, 0, false, 1));

                    // The aluminum chamfer passes 4500, and the steel branch passes 3500 at the
                    // end of its sequence.
                    ChamferOrbComCavity(modeList, CB_DP, bot_DP, chamferComment, subComment, subLineNo, new decimal(4500));
                }
                else//steel partition
                {
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( C-10-3 ROUGH DRILL ").Append(bot_DP).Append("LS)");
                    // Same drill tool and depth as aluminum. The second flag is false and the last
                    // two values are 400 and 2.4, half of the aluminum 800 and 4.8.
                    G73ModFn(modeList, "167", tempComment.ToString(), tap_DP, true, false, true, new decimal(400), new decimal(24, 0, 0, false, 1));

                    // The rough mill is added only when CB_DP equals 1.385 and bot_DP equals 0.03.
                    // Decimal equality ignores scale, so 1.385 and 1.3850 both match.
                    if (CB_DP == CB_Dia && bot_DP == new decimal(3, 0, 0, false, 2))
                    {
                        tempComment.Remove(0, tempComment.Length);
                        tempComment.Append("(.500 MILLING ").Append(CB_DP).Append(" DIA. COUNTERBORE FOR C-10-3) ");
                        // The rough-mill call and its body (next statement) share label
                        // 1240+index. The fixed 0.5 argument matches the ".500" in the comment.
                        M97ModFn(modeList, "52", tempComment.ToString(), 1240 + index, true, true, new decimal(4500));
                        RoughMillCBSub(new decimal(5, 0, 0, false, 1),
                            bot_DP, CB_DP,
                            "( SUB FOR .500 MILLING FOR C-10-3 ",
                            1240 + index);
                    }
                    #region Include formtool C-10 steel code
                    // AppendLine leaves a trailing newline in this comment, unlike the
                    // Append-built comments in the aluminum branch.
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.AppendLine("( -10 ORB INDEXABLE FORMTOOL ) ");
                    // Label 2270+index is used for the ORB formtool subroutine by every cavity
                    // method in this file, not only C-10-3.
                    M97ModFn(modeList, "36", tempComment.ToString(), 2270 + index, true,
                        true, new decimal(1150));
                    SAE_10_ORB_Form_Steel_Sub(bot_DP, 2270 + index);
                    #endregion
                    // Same reamer label 1270+index as the aluminum branch; only one branch runs
                    // per call. The second flag is false here, where aluminum passes true.
                    M97ModFn(modeList, "168", "( C-10-3 FORMTOOL REAMER ) ", 1270 + index, true, false, new decimal(200));
                    C_10_3_SteelFinishSub(bot_DP, 1270 + index);
                    tempComment.Remove(0, tempComment.Length);
                    // AppendLine followed by Append gives a two-line comment, the tap note and
                    // then "(USING OIL)".
                    tempComment.AppendLine("( 7/8-14 NF TAP FOR C-10-3 CAV.) ");
                    tempComment.Append("(USING OIL)");
                    G84ModFn(modeList, bot_DP, "206", tempComment.ToString(),
                        new decimal(85, 0, 0, false, 2), true, false, new decimal(140), new decimal(100, 0, 0, false, 1));

                    // Same test as the rough-mill block. Neither CB_DP nor bot_DP changes in
                    // between, so the mill and re-mill blocks are both emitted or neither is.
                    if (CB_DP == CB_Dia && bot_DP == new decimal(3, 0, 0, false, 2))
                    {//re-mill CB
                        tempComment.Remove(0, tempComment.Length);
                        tempComment.Append("(.500 RE-MILLING ").Append(CB_DP).Append(" DIA. COUNTERBORE FOR C-10-3) ");
                        // The re-mill uses its own label 1250+index and FinishMillCBSub, so its
                        // body does not clash with the rough-mill body at 1240+index.
                        M97ModFn(modeList, "52", tempComment.ToString(), 1250 + index, true, true, new decimal(4500));

                        FinishMillCBSub(new decimal(5, 0, 0, false, 1),
                            bot_DP, CB_DP,
                            "( SUB FOR .500 Re-MILLING FOR C-10-3 ", 1250 + index);
                    }

                    ChamferOrbComCavity(modeList, CB_DP, bot_DP, chamferComment, subComment, subLineNo, new decimal(3500));
                }
            }
            catch
            {
                // Rethrowing with a bare throw keeps the original stack trace. The try/catch adds
                // no handling of its own, and the same pattern repeats in every method below.
                throw;
            }
        }
        /// <summary>
        /// Writes the aluminum reamer subroutine for C-10-3. Callers pass their bot_DP into the
        /// parameter named CB_DP, and every Z depth below is that value minus 0.03 plus a fixed
        /// offset.
        /// </summary>
        private void C_10_3_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // When CheckToAddSubroutine returns false, nothing is appended, and the M97 call
                // already emitted by the caller still targets this label.
                if (!CheckToAddSubroutine(subLineNo))
                {
                    return;
                }
                // Worked example for an input of 0.03. CB_height is 1.94 and var is 0.03, so
                // bot_DP here is 1.97 and inside_DP is 0.00. Decimal addition keeps the larger
                // scale, so the depth written below is "1.70", not "1.7".
                decimal CB_height = new decimal(194, 0, 0, false, 2);
                decimal var = new decimal(3, 0, 0, false, 2);
                decimal bot_DP = CB_height + CB_DP;
                decimal inside_DP = CB_DP - var;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-3 CAV.)");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                // The header uses the local bot_DP, not the caller's. For an input of 0.03 it
                // reads "( 1.94 DP + 0.03CB = 1.97 TL DP )", with no space before CB.
                subProg.Append("( ").Append(CB_height).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(bot_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");

                // The N label is written on its own line and must equal the label the caller's
                // M97ModFn call jumps to.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                // Feeds to a fixed Z-1.1 before the depth-dependent moves.
                subProg.AppendLine("G90 G01 Z-1.1 F50. ");
                // First plunge to inside_DP + 1.7 at F1.5, then a one-second G04 dwell and a
                // retract to Z1.
                subProg.Append("G90 Z-").Append(inside_DP + new decimal(17, 0, 0, false, 1)).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                // The second pass feeds at F20 to inside_DP + 1.69, just above the first pass's
                // depth, then cuts at F1 to inside_DP + 1.94.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(169, 0, 0, false, 2)).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(194, 0, 0, false, 2)).AppendLine(" F1. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                // This second group has four M35 lines against three M34 lines, while the first
                // group above has three of each.
                subProg.AppendLine("M35 ");
                subProg.AppendLine("( CHANGE SPEED SLOWER ) ");
                // The last pass restarts the spindle at S100, down from S200, and steps down 0.01
                // at a time at F0.1 with a dwell after each step.
                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(193, 0, 0, false, 2)).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(195, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(196, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                // The deepest move is inside_DP + 1.97 = input − 0.03 + 1.97 = input + 1.94, which
                // equals the local bot_DP. For an input of 0.03 it is Z-1.97.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(197, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G00 G90 Z1. ");
                // M99 returns from the subroutine to the caller of the N label.
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the steel reamer subroutine for C-10-3. It uses the same depth arithmetic as the
        /// aluminum version but cuts in four passes at S150, split by three M00 stops. Each stop is
        /// followed by a fresh S150 M03 before the next pass.
        /// </summary>
        private void C_10_3_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                {
                    return;
                }
                // For an input of 0.03, bot_DP is 1.97 and inside_DP is 0.00, so the pass depths
                // below are 1.74, 1.85, 1.94 and 1.965.
                decimal CB_height = new decimal(194, 0, 0, false, 2);
                decimal var = new decimal(3, 0, 0, false, 2);
                decimal bot_DP = CB_height + CB_DP;
                decimal inside_DP = CB_DP - var;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-3 CAV.) ");
                subProg.AppendLine("(MATERIAL STEEL L) ");
                subProg.Append("( ").Append(CB_height).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(bot_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");

                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03");
                subProg.AppendLine("G90 G01 Z-1. F25.");
                // First pass at F0.5 to inside_DP + 1.74, then a retract to Z3, higher than the Z1
                // retracts in the aluminum version.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(174, 0, 0, false, 2)).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z3. F50.");
                // Program stop between passes. The spindle command is re-issued on the next line
                // before any further motion.
                subProg.AppendLine("M00");
                subProg.AppendLine("S150 M03");
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.AppendLine("G01 Z-1.1 F20.");
                // Each later pass feeds quickly to near the previous pass's bottom and then cuts
                // slowly below it. Here the feed runs at F10 to inside_DP + 1.73 and the cut at
                // F0.2 to inside_DP + 1.85.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(173, 0, 0, false, 2)).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(185, 0, 0, false, 2)).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("G01 Z-1.1 F20. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(185, 0, 0, false, 2)).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(194, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                // The last pass has no Z-1.1 approach. It feeds straight from Z0.1 at F20 to
                // inside_DP + 1.93 and then steps down at F0.05.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(193, 0, 0, false, 2)).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(195, 0, 0, false, 2)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(196, 0, 0, false, 2)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                // The 1.965 offset has scale 3, so the final depth prints with three decimals. It
                // equals input + 1.935, which is 0.005 shallower than the local bot_DP.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1965, 0, 0, false, 3)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                // This version ends with an M00 stop right before M99, while the aluminum version
                // ends with M34.
                subProg.AppendLine("M00 ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Emits C-10-3S operations only when machCombox shows its first item. For any other
        /// machine selection, nothing is added for this cavity.
        /// </summary>
        private void C_10_3S_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    C_10_3S_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same structure as the C-10-3 Haas method, with these differences: total_Dia is 2.210,
        /// the drill and reamer codes are 173 and 174, and the reamer passes 400 instead of 200.
        /// Its label block is 1280, 1290, 1300 and 1310 plus index.
        /// </summary>
        private void C_10_3S_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder tempComment = new StringBuilder();
                decimal CB_Dia = new decimal(1385, 0, 0, false, 3);
                decimal total_Dia = new decimal(2210, 0, 0, false, 3);
                decimal bot_DP, CB_DP;
                string C10Cavity;
                decimal tap_DP;

                // total_Dia is the only Set_CB_Dia_DP input that differs from C-10-3, since CB_Dia
                // is again 1.385.
                Set_CB_Dia_DP(modeList, CB_Dia, total_Dia, out CB_DP, out bot_DP, out C10Cavity, out tap_DP);

                int subLineNo = 1300 + index;
                StringBuilder chamferComment = new StringBuilder();
                chamferComment.Append("(45 DEG CHAMFER ").Append(C10Cavity).Append(" CAVITY) ");
                StringBuilder subComment = new StringBuilder();
                subComment.Append("(SUB FOR 45 DEG CHAMFER ").Append(C10Cavity).Append(" ");

                if (materialCombox.Text == materialCombox.Items[0].ToString())//Aluminum partition
                {
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( C-10-3S ROUGH DRILL ").Append(bot_DP).Append("LS)");
                    G73ModFn(modeList, "173", tempComment.ToString(), tap_DP, true, true, true
                        , new decimal(800), new decimal(48, 0, 0, false, 1));

                    // The reamer call and its body (next line) share label 1310+index.
                    M97ModFn(modeList, "174", "( C-10-3S FORMTOOL REAMER ) ", 1310 + index, true, true, new decimal(400));
                    C_10_3S_AlumFinishSub(bot_DP, 1310 + index);

                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( 7/8-14 NF TAP FOR C-10-3S CAV.)");
                    G84ModFn(modeList, bot_DP, "206", tempComment.ToString(),
                        new decimal(85, 0, 0, false, 2), true, true, new decimal(140), new decimal(100, 0, 0, false, 1));

                    ChamferOrbComCavity(modeList, CB_DP, bot_DP, chamferComment, subComment, subLineNo, new decimal(4500));
                }
                else//steel partition
                {
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( C-10-3S ROUGH DRILL ").Append(bot_DP).Append("LS)");
                    G73ModFn(modeList, "173", tempComment.ToString(), tap_DP, true, false, true, new decimal(400), new decimal(24, 0, 0, false, 1));

                    // Same counterbore test as C-10-3: CB_DP must equal 1.385 and bot_DP must
                    // equal 0.03.
                    if (CB_DP == CB_Dia && bot_DP == new decimal(3, 0, 0, false, 2))
                    {
                        tempComment.Remove(0, tempComment.Length);
                        tempComment.Append("(.500 MILLING ").Append(CB_DP).Append(" DIA. COUNTERBORE FOR C-10-3S) ");
                        M97ModFn(modeList, "52", tempComment.ToString(), 1280 + index, true, true, new decimal(4500));
                        RoughMillCBSub(new decimal(5, 0, 0, false, 1),
                            bot_DP, CB_DP,
                            "( SUB FOR .500 MILLING FOR C-10-3S ",
                            1280 + index);
                    }
                    #region Include formtool C-10 steel code
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.AppendLine("( -10 ORB INDEXABLE FORMTOOL ) ");
                    M97ModFn(modeList, "36", tempComment.ToString(), 2270 + index, true,
                        true, new decimal(1150));
                    // Uses the same 2270+index label as the C-10-3 and C-10-4 formtool calls, with
                    // this cavity's bot_DP.
                    SAE_10_ORB_Form_Steel_Sub(bot_DP, 2270 + index);
                    #endregion
                    M97ModFn(modeList, "174", "( C-10-3S FORMTOOL REAMER ) ", 1310 + index, true, false, new decimal(400));
                    C_10_3S_SteelFinishSub(bot_DP, 1310 + index);
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.AppendLine("( 7/8-14 NF TAP FOR C-10-3S CAV.) ");
                    tempComment.Append("(USING OIL)");
                    G84ModFn(modeList, bot_DP, "206", tempComment.ToString(),
                        new decimal(85, 0, 0, false, 2), true, false, new decimal(140), new decimal(100, 0, 0, false, 1));

                    // The re-mill test repeats the rough-mill test on unchanged values, so the two
                    // appear together.
                    if (CB_DP == CB_Dia && bot_DP == new decimal(3, 0, 0, false, 2))
                    {//re-mill CB
                        tempComment.Remove(0, tempComment.Length);
                        tempComment.Append("(.500 RE-MILLING ").Append(CB_DP).Append(" DIA. COUNTERBORE FOR C-10-3S ) ");
                        M97ModFn(modeList, "52", tempComment.ToString(), 1290 + index, true, true, new decimal(4500));

                        FinishMillCBSub(new decimal(5, 0, 0, false, 1),
                            bot_DP, CB_DP,
                            "( SUB FOR .500 Re-MILLING FOR C-10-3S ", 1290 + index);
                    }

                    ChamferOrbComCavity(modeList, CB_DP, bot_DP, chamferComment, subComment, subLineNo, new decimal(3500));
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Produces the same moves as the C-10-3 aluminum finish subroutine. Only the header text
        /// differs, so depth or feed changes made in one must be copied by hand to the other.
        /// </summary>
        private void C_10_3S_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                {
                    return;
                }
                // Same constants as C-10-3: an input of 0.03 gives bot_DP 1.97, inside_DP 0.00 and
                // a deepest move of Z-1.97.
                decimal CB_height = new decimal(194, 0, 0, false, 2);
                decimal var = new decimal(3, 0, 0, false, 2);
                decimal bot_DP = CB_height + CB_DP;
                decimal inside_DP = CB_DP - var;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-3S CAV.)");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(CB_height).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(bot_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");

                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G90 G01 Z-1.1 F50. ");
                // The first plunge goes to inside_DP + 1.7, which is Z-1.70 for an input of 0.03.
                subProg.Append("G90 Z-").Append(inside_DP + new decimal(17, 0, 0, false, 1)).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(169, 0, 0, false, 2)).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(194, 0, 0, false, 2)).AppendLine(" F1. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("( CHANGE SPEED SLOWER ) ");
                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(193, 0, 0, false, 2)).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(195, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(196, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(197, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Produces the same four-pass, three-stop sequence as the C-10-3 steel finish subroutine.
        /// Only the header text differs.
        /// </summary>
        private void C_10_3S_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                {
                    return;
                }
                // For an input of 0.03, the pass bottoms are 1.74, 1.85, 1.94 and 1.965.
                decimal CB_height = new decimal(194, 0, 0, false, 2);
                decimal var = new decimal(3, 0, 0, false, 2);
                decimal bot_DP = CB_height + CB_DP;
                decimal inside_DP = CB_DP - var;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-3S CAV.) ");
                subProg.AppendLine("(MATERIAL STEEL L) ");
                subProg.Append("( ").Append(CB_height).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(bot_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");

                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03");
                subProg.AppendLine("G90 G01 Z-1. F25.");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(174, 0, 0, false, 2)).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z3. F50.");
                subProg.AppendLine("M00");
                subProg.AppendLine("S150 M03");
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.AppendLine("G01 Z-1.1 F20.");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(173, 0, 0, false, 2)).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(185, 0, 0, false, 2)).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("G01 Z-1.1 F20. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(185, 0, 0, false, 2)).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(194, 0, 0, false, 2)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(193, 0, 0, false, 2)).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(195, 0, 0, false, 2)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(196, 0, 0, false, 2)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                // The final depth is inside_DP + 1.965, which is 0.005 above the local bot_DP.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1965, 0, 0, false, 3)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Emits C-10-4 operations only for the first machCombox item and adds nothing for any
        /// other machine.
        /// </summary>
        private void C_10_4_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    C_10_4_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Follows the C-10-3 pattern with total_Dia 2.67 and drill and reamer codes 169 and 170.
        /// Its labels are 1320, 1330, 1340 and 1350 plus index.
        /// </summary>
        private void C_10_4_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder tempComment = new StringBuilder();
                decimal CB_Dia = new decimal(1385, 0, 0, false, 3);
                // At scale 2 this is 2.67, and it is the only depth input that differs from the
                // other two cavities.
                decimal total_Dia = new decimal(267, 0, 0, false, 2);
                decimal bot_DP, CB_DP;
                string C10Cavity;
                decimal tap_DP;

                Set_CB_Dia_DP(modeList, CB_Dia, total_Dia, out CB_DP, out bot_DP, out C10Cavity, out tap_DP);

                int subLineNo = 1340 + index;
                StringBuilder chamferComment = new StringBuilder();
                chamferComment.Append("(45 DEG CHAMFER ").Append(C10Cavity).Append(" CAVITY) ");
                StringBuilder subComment = new StringBuilder();
                subComment.Append("(SUB FOR 45 DEG CHAMFER ").Append(C10Cavity).Append(" ");

                if (materialCombox.Text == materialCombox.Items[0].ToString())//Aluminum partition
                {
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( C-10-4 ROUGH DRILL ").Append(bot_DP).Append("LS)");
                    // The aluminum drill passes 6.4 here, against 4.8 for C-10-3. The steel branch
                    // passes 3.2.
                    G73ModFn(modeList, "169", tempComment.ToString(), tap_DP, true, true, true
                        , new decimal(800), new decimal(64, 0, 0, false, 1));

                    M97ModFn(modeList, "170", "( C-10-4 FORMTOOL REAMER ) ", 1350 + index, true, true, new decimal(200));
                    C_10_4_AlumFinishSub(bot_DP, 1350 + index);

                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( 7/8-14 NF TAP FOR C-10-4 CAV.)");
                    // The tap uses code "14" and 0.9 in both material branches. The aluminum
                    // branch passes 280 and 20.0, while the steel branch passes 140 and 10.0.
                    G84ModFn(modeList, bot_DP, "14", tempComment.ToString(),
                        new decimal(9, 0, 0, false, 1), true, true, new decimal(280), new decimal(200, 0, 0, false, 1));

                    ChamferOrbComCavity(modeList, CB_DP, bot_DP, chamferComment, subComment, subLineNo, new decimal(4500));
                }
                else//steel partition
                {
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.Append("( C-10-4 ROUGH DRILL ").Append(bot_DP).Append("LS)");
                    G73ModFn(modeList, "169", tempComment.ToString(), tap_DP, true, false, true, new decimal(400), new decimal(32, 0, 0, false, 1));

                    // The counterbore mill is emitted only when CB_DP equals 1.385 and bot_DP
                    // equals 0.03.
                    if (CB_DP == CB_Dia && bot_DP == new decimal(3, 0, 0, false, 2))
                    {
                        tempComment.Remove(0, tempComment.Length);
                        tempComment.Append("(.500 MILLING ").Append(CB_DP).Append(" DIA. COUNTERBORE FOR C-10-4) ");
                        M97ModFn(modeList, "52", tempComment.ToString(), 1320 + index, true, true, new decimal(4500));
                        RoughMillCBSub(new decimal(5, 0, 0, false, 1),
                            bot_DP, CB_DP,
                            "( SUB FOR .500 MILLING FOR C-10-4 ",
                            1320 + index);
                    }
                    #region Include formtool C-10 steel code
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.AppendLine("( -10 ORB INDEXABLE FORMTOOL ) ");
                    M97ModFn(modeList, "36", tempComment.ToString(), 2270 + index, true,
                        true, new decimal(1150));
                    // Shares label 2270+index with the other cavities' formtool calls.
                    SAE_10_ORB_Form_Steel_Sub(bot_DP, 2270 + index);
                    #endregion
                    M97ModFn(modeList, "170", "( C-10-4 FORMTOOL REAMER ) ", 1350 + index, true, false, new decimal(200));
                    // The steel reamer body is written by C_10_4_SteelFinishSub under label
                    // 1350+index, the same label the aluminum branch uses.
                    C_10_4_SteelFinishSub(bot_DP, 1350 + index);
                    tempComment.Remove(0, tempComment.Length);
                    tempComment.AppendLine("( 7/8-14 NF TAP FOR C-10-4 CAV.) ");
                    tempComment.Append("(USING OIL)");
                    G84ModFn(modeList, bot_DP, "14", tempComment.ToString(),
                        new decimal(9, 0, 0, false, 1), true, false, new decimal(140), new decimal(100, 0, 0, false, 1));

                    // The same test is evaluated again on unchanged values, so the rough mill and
                    // re-mill both appear or neither does.
                    if (CB_DP == CB_Dia && bot_DP == new decimal(3, 0, 0, false, 2))
                    {//re-mill CB
                        tempComment.Remove(0, tempComment.Length);
                        tempComment.Append("(.500 RE-MILLING ").Append(CB_DP).Append(" DIA. COUNTERBORE FOR C-10-4 ) ");
                        M97ModFn(modeList, "52", tempComment.ToString(), 1330 + index, true, true, new decimal(4500));

                        FinishMillCBSub(new decimal(5, 0, 0, false, 1),
                            bot_DP, CB_DP,
                            "( SUB FOR .500 Re-MILLING FOR C-10-4 ", 1330 + index);
                    }

                    ChamferOrbComCavity(modeList, CB_DP, bot_DP, chamferComment, subComment, subLineNo, new decimal(3500));
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the C-10-4 aluminum reamer subroutine in three passes. Every plunge starts from
        /// inside_DP + 1.225 rather than a fixed Z, and every pass returns to that depth at F10
        /// before retracting to Z1.
        /// </summary>
        private void C_10_4_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                {
                    return;
                }
                // Worked example for an input of 0.03. CB_height is 2.565, so bot_DP is 2.595 and
                // inside_DP is 0.00. The header then reads "( 2.565 DP + 0.03CB = 2.595 TL DP )".
                decimal CB_height = new decimal(2565, 0, 0, false, 3);
                decimal var = new decimal(3, 0, 0, false, 2);
                decimal bot_DP = CB_height + CB_DP;
                decimal inside_DP = CB_DP - var;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-4 CAV.)");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(CB_height).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(bot_DP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");

                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                // The approach and pass depths for an input of 0.03 are Z-1.225 and then Z-2.125
                // at F1.5 on the first pass.
                subProg.Append("G90 G01 Z-").Append(inside_DP + new decimal(1225, 0, 0, false, 3)).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(2125, 0, 0, false, 3)).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1225, 0, 0, false, 3)).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("S400 M03 ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1225, 0, 0, false, 3)).AppendLine(" F50. ");
                // The second pass feeds at F5 to inside_DP + 2.115, just above the first pass,
                // then cuts at F1.5 down to inside_DP + 2.585.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(2115, 0, 0, false, 3)).AppendLine(" F5.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(2585, 0, 0, false, 3)).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1225, 0, 0, false, 3)).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                // The third pass drops to S100 from the S400 used by the first two passes.
                subProg.AppendLine("S100 M03");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1225, 0, 0, false, 3)).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(2575, 0, 0, false, 3)).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(2595, 0, 0, false, 3)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                // The deepest move is inside_DP + 2.615 = input + 2.585, which is 0.02 below the
                // local bot_DP. For an input of 0.03 that is Z-2.615 against a header total of
                // 2.595.
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(2615, 0, 0, false, 3)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(inside_DP + new decimal(1225, 0, 0, false, 3)).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

    }
}
