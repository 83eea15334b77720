/*
 * Builds CNC G-code text for the SUN-T11A cavity and for a family of threaded holes. Main-program
 * blocks are written through shared helper calls, and the matching subprogram blocks are appended
 * to the shared subProg builder. Each entry method first checks that the first machCombox entry is
 * selected. The cavity and counterbore code then branch on whether the first materialCombox entry
 * is selected. A main-program call and the sub that serves it share one sub number, offset by the
 * caller's index so repeated features get distinct labels. Every method rethrows exceptions
 * unchanged, and text appended before a failure stays in the builders.
 */
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using CaldeVo.Common;
namespace CaldeVo.Mainpage {
    public partial class GCodeGeneratorFrm : MyBaseForm  {
        /// <summary>
        /// Appends a finishing-reamer sub to subProg as four passes separated by M00 stops, each
        /// going deeper toward the full depth LStoTipDP + LS. Every deep Z is drillBreakStp1 plus
        /// an offset. Since drillBreakStp1 is the full depth minus 1.818, the last offset of 1.818
        /// lands exactly on the full depth. Example: LStoTipDP 0.5 and LS 1.0 give a total of 1.5
        /// and a drillBreakStp1 of -0.318, so the first plunge goes to Z-1.182 and the final move
        /// to Z-1.5.
        /// </summary>
        private void SUN_T10A_SteelFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        { try {
                decimal drillDpLs_dp = LStoTipDP + LS;
                decimal drillBreakStp1 = drillDpLs_dp - 1.818M;
                // A blank line separates this sub from earlier text, then a parenthesized line
                // prints tip depth + LS = total, so the total can be checked against the inputs.
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T10A CAVT. REAMER ) ");
                subProg.Append("( ").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS = ").Append(drillDpLs_dp).AppendLine(" TL DP ) ");
               // The N label is where the main program's call enters, so subLineNo must equal the
               // number given to the call that invokes this sub.
               subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("( MACHINING USE CUTTING OIL )");
                subProg.AppendLine("S200 M03 ");
                // Each of the first three passes starts from a shallow Z-0.15 feed. The second and
                // third passes back out to Z-0.62 before lifting to Z2.
                subProg.AppendLine("G90 G01 Z-0.15 F50. ");
                subProg.AppendLine("G04 P1. ");
                // The first pass stops at offset 1.5, which is 0.318 short of full depth, at F1.5.
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.5M).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-0.15 F10. ");
                subProg.AppendLine("G01 Z2. F50. ");
                // M00 halts the program between passes, and the next S200 M03 restarts the spindle
                // before the next approach.
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append(" G01 Z-").Append(drillBreakStp1 + 1.46M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                // The second pass reaches offset 1.644, which is 0.174 short of full depth, at
                // F0.5 followed by a two-unit dwell.
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.644M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z-0.62 F10. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.46M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                // The third pass steps from 1.46 through 1.634 to 1.788, slowing from F10 to F5 to
                // F0.5.
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.634M).AppendLine(" F5. ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.788M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z-0.62 F10. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                // The last pass runs at S100, half the earlier speed. It creeps the final 0.04 in
                // steps of 0.02, 0.01 and 0.01, with feed falling from F0.1 to F0.05.
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G00 G90 Z0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.778M).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.798M).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.808M).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                // The 1.818 offset cancels the subtraction made for drillBreakStp1, so this is the
                // full LStoTipDP + LS depth, followed by the longest dwell in the sub.
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.818M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P3. ");
                subProg.AppendLine("G01 Z-0.4 F20. ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M00 ");
                // M99 returns control from the sub to the calling program.
                subProg.AppendLine("M99 ");
            }
        catch { throw; }
        
        }
        /// <summary>
        /// Emits the SUN-T11A cavity only when the first machCombox entry is selected; any other
        /// selection writes nothing.
        /// </summary>
        private void SUN_T11A_Cavity(List<ModeData> modeList, int index )
        {
        try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    SUN_T11A_Cavity_Haas(modeList, index);
                }
            }
        catch { throw; }
        
        }
      
        /// <summary>
        /// Writes the SUN-T11A cavity sequence: rough drill, a nose profile on the steel side only,
        /// finishing reamer, tap, then a 45-degree chamfer. Dimensions are read from modeList[0],
        /// and tool depths come from GetSunCavTlData. Each main-program call is emitted before the
        /// sub it uses, with the same sub number.
        /// </summary>
        private void SUN_T11A_Cavity_Haas(List<ModeData> modeList, int index)
        { try {
                decimal oSizeCBDp;
                decimal drillBreakStp1;
                decimal LStoTipDpAndLS;
                // This chamfer depth is passed to ChamferSunCavity as a fixed value rather than
                // read from modeList.
                decimal ss2_cb_dp = 0.86M;
                // The tap depth is LS plus 0.912, so a LSorTapDp of 1.0 calls the tap with 1.912.
                // An empty modeList throws here before anything is written.
                decimal fcTap_dp = modeList[0].LSorTapDp + 0.912M;
                string tapType = modeList[0].Name;
                decimal fCBDp = modeList[0].CB_DP;
                StringBuilder Msg1 = new StringBuilder();
                Msg1.Append("(45 DEG CHAMFER ").Append(tapType).Append(" CAVITY) ");
                StringBuilder chamferSubMsg = new StringBuilder();
                chamferSubMsg.Append("(SUB FOR 45 DEG CHAMFER ").Append(tapType).Append(" ");

                StringBuilder commMsg = new StringBuilder();
                // Chamfer sub number. The nose and reamer subs take 3310 + index and 3340 + index
                // from the same range.
                int subLineNo = 3300 + index;
                // GetSunCavTlData fills oSizeCBDp and drillBreakStp1 for this tapType; a false
                // result returns before this method appends anything.
                if (!GetSunCavTlData(modeList, out oSizeCBDp, out drillBreakStp1, tapType)) return;
                // The rough-drill depth is LS plus oSizeCBDp less 0.03. For example, a LSorTapDp
                // of 1.0 and an oSizeCBDp of 0.5 give 1.47.
                LStoTipDpAndLS = modeList[0].LSorTapDp + oSizeCBDp - 0.03M;
                // Depth handed to the nose-profile sub in the steel branch.
                decimal drillFinishLS = modeList[0].LSorTapDp + drillBreakStp1;
                // The first materialCombox entry takes the branch whose reamer sub prints MATERIAL
                // ALUMINUM; every other entry takes the steel branch.
                if (materialCombox.Text == materialCombox.Items[0].ToString()) {
                    // commMsg is cleared before each reuse so one message never carries into the
                    // next. At this point it is still empty.
                    commMsg.Remove(0, commMsg.Length);
                    commMsg.Append("( T21A ROUGH DRILL AS FOR SUN-T11A ").Append(modeList[0].LSorTapDp).Append("LS)");
                    // Same drill call and depth as the steel branch, but passes 800M and 4.8M
                    // where steel passes 400M and 1.6M.
                    G73ModFn(modeList, "179", commMsg.ToString(), LStoTipDpAndLS, true, false, true, 800M, 4.8M);

                    // The call and the aluminum reamer sub written next both use 3340 + index, so
                    // the call reaches that sub.
                    M97ModFn(modeList, "184", "( SUN-T11A FORMTOOL REAMER ) ", 3340 + index, false, true, 200M);
                    SUN_T11A_AlumFinishSub(drillBreakStp1, modeList[0].LSorTapDp, 3340 + index);
                    commMsg.Remove(0, commMsg.Length);
                    commMsg.Append("( M20 X 1.5 TAP FOR T11A CAV.)");
                    // Tap call at depth fcTap_dp. Both branches pass 455M and 26.87M and differ
                    // only in the second boolean argument.
                    G84ModFn(modeList, fCBDp, "35", commMsg.ToString(), fcTap_dp, true, true, 455M, 26.87M);
                    // The chamfer runs last with 4500M, where the steel branch passes 3500M.
                    ChamferSunCavity(modeList, ss2_cb_dp, Msg1, chamferSubMsg, 4500M, subLineNo);
                }
                //Steel part
                else {
                    commMsg.Remove(0, commMsg.Length);
                    commMsg.Append("( T21A ROUGH DRILL AS FOR SUN-T11A ").Append(modeList[0].LSorTapDp).Append("LS)");
                    G73ModFn(modeList, "179", commMsg.ToString(), LStoTipDpAndLS, true, false, true, 400M, 1.6M);

                    commMsg.Remove(0, commMsg.Length);
                    commMsg.AppendLine("(0.500 DIA CARBIDE ENDMILL, PROFILE T11A CAV [NST])");
                    commMsg.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Only steel gets this endmill nose step. Its message asks the operator to
                    // check the tool values, and the sub is written immediately after under the
                    // same 3310 + index.
                    M97ModFn(modeList, "00", commMsg.ToString(), 3310 + index, true, true, 1600M);
                    SUN_T11A_NoseSupportSub(drillFinishLS, modeList[0].LSorTapDp, 3310 + index);
      
                    M97ModFn(modeList, "184", "( SUN-T11A FORMTOOL REAMER ) ", 3340 + index, false, false, 200M);
                    // Called with the same argument layout as the aluminum reamer sub:
                    // drillBreakStp1 as tip depth, LSorTapDp as LS and 3340 + index as the label.
                    SUN_T11A_SteelFinishSub(drillBreakStp1, modeList[0].LSorTapDp, 3340 + index);
                    commMsg.Remove(0, commMsg.Length);
                    commMsg.AppendLine("( MM20X1.5 TAP FOR T11A CAV.) ");
                    commMsg.Append("(USING OIL)");
                    G84ModFn(modeList, fCBDp, "35", commMsg.ToString(), fcTap_dp, true, false, 455M, 26.87M);
                    ChamferSunCavity(modeList, ss2_cb_dp, Msg1, chamferSubMsg, 3500M, subLineNo);
                }
            }
        catch { throw; }
        }
        /// <summary>
        /// Appends the aluminum finishing-reamer sub: four passes of growing depth with dwells and
        /// M34/M35 blocks between them, ending in fine steps to full depth. Every deep Z is
        /// break1drillDpLs plus an offset. That base is the full depth minus 2.195 (1.382 + 0.813),
        /// so the final offset of 2.195 lands on LStoTipDP + LS. Example: 0.4 and 1.0 give a full
        /// depth of 1.4 and a base of -0.795, so the first feed goes to Z-0.285 and the last to
        /// Z-1.4.
        /// </summary>
        private void SUN_T11A_AlumFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        { try {
                // Dividing an int by a decimal gives an exact decimal 1.382, with no
                // floating-point rounding.
                decimal commd = 1382 / 1000M;
                decimal break1 = 813 / 1000M;
                decimal drillDpLs = LStoTipDP + LS;
                decimal break1drillDpLs = drillDpLs - commd - break1;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T11A CAVT. REAMER )");
                subProg.AppendLine("(MATERIAL ALUMINUM ) ");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(drillDpLs).AppendLine(" TL DP )");
                // The N label must match the 3340 + index used by the reamer call that invokes
                // this sub.
                subProg.Append("N").Append(subLineNo).AppendLine();

                // A LOT OF DWELLS


                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                subProg.AppendLine("S400 M03");
                // Each pass first feeds to offset 1.08 at F50, then slows for the cutting part.
                subProg.Append("G90 G01 Z-").Append(break1drillDpLs + 1.08M).AppendLine(" F50.");
                // The pass bottoms run 1.507, 1.895, 2.155 and finally 2.195, each deeper than the
                // last.
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.507M).AppendLine(" F1.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.08M).AppendLine(" F50.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.5M).AppendLine(" F20.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.895M).AppendLine(" F1.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.08M).AppendLine(" F50.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                // From 1.87 the third pass slows to F1 for the stretch to 2.155.
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.87M).AppendLine(" F20.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 2.155M).AppendLine(" F1.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 1.08M).AppendLine(" F50.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("(CHANGE SLOWER SPEED )");
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G04 P1.");
                // The final approach creeps the last 0.05 in steps of 0.02, 0.01, 0.01 and 0.01 at
                // F0.5, F0.2, F0.1 and F0.1, with a dwell after all but the last.
                subProg.Append("G01 Z-").Append(break1drillDpLs + 2.145M).AppendLine(" F20.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 2.165M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 2.175M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 2.185M).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(break1drillDpLs + 2.195M).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1.");
                // Retracts to Z0.1 and then Z1 before the trailing M34 and the M99 return.
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }

        /// <summary>
        /// Appends the endmill nose-profile sub. It feeds to depth dp, then steps down
        /// incrementally three times, cutting a circle of radius 0.09 at each level. It then rises
        /// and cuts one circle of radius 0.152 higher up.
        /// </summary>
        private void SUN_T11A_NoseSupportSub(decimal dp, decimal LS, int subLineNo)
        { try {
                // subDp + 1.432 gives back dp, so the first feed reaches Z-dp. The later profile
                // at subDp + 0.406 sits 1.026 above it. Example: a dp of 1.5 gives Z-1.5 and
                // Z-0.474.
                decimal subDp = dp - 1.432M;
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR .500 CARBIDE ENDMILL ,T10A @ 0.805 & 0.680 DIA ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1 ");

                subProg.Append("G01 G90 Z-").Append(subDp + 1.432M).AppendLine(" F25.");
                subProg.AppendLine("( PROFILE NOSE )");
                // G91 makes this Z move and the arcs after it incremental, so the three steps of
                // 0.18, 0.17 and 0.035 end 0.385 below Z-dp.
                subProg.AppendLine("G01 G91 Z-0.18 F15.");
                // A lead-in semicircle of radius 0.045 moves the cutter 0.09 in -X. The full G03
                // circle with I0.09 then orbits the starting point at radius 0.09, and the
                // following arc returns 0.09 in +X to the start.
                subProg.AppendLine("G03 G91 X-0.09 R0.045 ");
                subProg.AppendLine("G03 I0.09 F15. ");
                subProg.AppendLine("G03 G91 X0.09 R0.045");
                subProg.AppendLine("G01 G91 Z-0.17 F15. ");
                subProg.AppendLine("G03 G91 X-0.09 R0.045 ");
                subProg.AppendLine("G03 I0.09 F15. ");
                subProg.AppendLine("G03 G91 X0.09 R0.045");
                subProg.AppendLine("G01 G91 Z-0.035 F15. ");
                subProg.AppendLine("G03 G91 X-0.09 R0.045 ");
                subProg.AppendLine("G03 I0.09 F15. ");
                subProg.AppendLine("G03 G91 X0.09 R0.045");
                // G90 restores absolute mode, which is needed because the arcs left G91 active and
                // the Z0.1 retract must be absolute.
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("G04 P2.");
                // A parenthesized comment block that prints the LS value passed in.
                subProg.Append("(0.805 DIA. X 0.156 DP + ").Append(LS).AppendLine(" LS)  ");
                subProg.Append("G01 G90 Z-").Append(subDp + 0.406M).AppendLine(" F25. ");
                // The same lead-in, full circle and lead-out pattern, at radius 0.152 for the
                // larger diameter.
                subProg.AppendLine("G03 G91 X-0.152 R0.076");
                subProg.AppendLine("G03 I0.152 F15. ");
                subProg.AppendLine("G03 G91 X0.152 R0.076");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }
        /// <summary>
        /// Emits the steel finishing-reamer passes, with drillBreakStp1 set to full depth less
        /// 1.818 so the final 1.818 offset lands on LStoTipDP + LS. The cavity's steel branch calls
        /// it with the 3340 + index label so the reamer call finds this sub.
        /// </summary>
        private void SUN_T11A_SteelFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        { try {
                decimal drillDpLs_dp = LStoTipDP + LS;
                decimal drillBreakStp1 = drillDpLs_dp - 1.818M;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T10A CAVT. REAMER ) ");
                subProg.Append("( ").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS = ").Append(drillDpLs_dp).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("( MACHINING USE CUTTING OIL )");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G90 G01 Z-0.15 F50. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.5M).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-0.15 F10. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append(" G01 Z-").Append(drillBreakStp1 + 1.46M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.644M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z-0.62 F10. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.46M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.634M).AppendLine(" F5. ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.788M).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z-0.62 F10. ");
                subProg.AppendLine("G01 Z2. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G00 G90 Z0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.778M).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.798M).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.808M).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(drillBreakStp1 + 1.818M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P3. ");
                subProg.AppendLine("G01 Z-0.4 F20. ");
                subProg.AppendLine("G01 Z0.1 F50. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("M99 ");

            }
            catch { throw; }
        }
        #region TAP
        /// <summary>
        /// Writes an optional 45-degree counterbore chamfer and then the tap cycle for one threaded
        /// hole, reading CB_DP and CB_Dia from modeList[0]. ChamferSN is given to both the chamfer
        /// call and Chamfer_Sub so the call and its sub share a label.
        /// </summary>
        private void TAP_CounterBore(List<ModeData> modeList, string tap_name, int CBRoughSN, int CBFinishSN, int ChamferSN, string tapTn)
        { try {
                StringBuilder msg = new StringBuilder();
                StringBuilder commMsg = new StringBuilder();
                StringBuilder chamferSubMsg = new StringBuilder();
                decimal CB_DP = modeList[0].CB_DP;
                decimal CB_Dia = modeList[0].CB_Dia;
                // The two material branches differ only in the chamfer call's 4500M versus 3500M;
                // the tap call is identical in both.
                if (materialCombox.Text == materialCombox.Items[0].ToString()) {
                    // Both tests are strict, so a CB_DP of exactly 0.03 or a CB_Dia of exactly
                    // 0.375 skips the chamfer and goes straight to the tap.
                    if (CB_DP > 0.03M && CB_Dia > 0.375M) {
                        msg.Remove(0, msg.Length);
                        msg.Append("(45 DEG CHAMFER ").Append(tap_name).Append(" COUNTERBORE) ");
                        // The call is emitted into the main program before its sub is appended to
                        // subProg.
                        M97ModFn(modeList, "69", msg.ToString(), ChamferSN, true, true, 4500M);
                        //SUB
                        msg.Remove(0, msg.Length);
                        msg.Append("(SUB FOR 45 DEG CHAMFER ").Append(tap_name).Append(" COUNTERBORE) ");
                        // The chamfer sub is sized from CB_Dia only; depth does not enter it here.
                        Chamfer_Sub(CB_Dia, ChamferSN, msg.ToString());
                    }

                    // The tap runs whether or not a chamfer was written, with tool tapTn and the
                    // thread name plus a trailing space as its message.
                    G84ModFn(modeList, tapTn, tap_name + " ", false, true, 280M, 20.0M);
                }
                else {
                    if (CB_DP > 0.03M && CB_Dia > 0.375M) {
                        msg.Remove(0, msg.Length);
                        msg.Append("(45 DEG CHAMFER ").Append(tap_name).Append(" COUNTERBORE) ");

                        M97ModFn(modeList, "69", msg.ToString(), ChamferSN, true, true, 3500M);
                        //SUB
                        msg.Remove(0, msg.Length);
                        msg.Append("(SUB FOR 45 DEG CHAMFER ").Append(tap_name).Append(" COUNTERBORE) ");
                        Chamfer_Sub(CB_Dia, ChamferSN, msg.ToString());

                    }
                    G84ModFn(modeList, tapTn, tap_name + " ", false, true, 280M, 20.0M);
                }
            }
        catch { throw; }
        }
        /// <summary>
        /// Each wrapper passes a thread name, a tool string and three sub numbers at base, base +
        /// 10 and base + 20, all offset by index. Bases step by 40 from one thread to the next,
        /// from 5000 here to 6160 for M12.
        /// </summary>
        private void TAP_1_16_27_NPT(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/16-27 NPT", 5000 + index, 5010 + index, 5020 + index, "37");
                }
            }
        catch { throw; }
        }
        private void TAP_1_8_27_NPT(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/8-27 NPT", 5040 + index, 5050 + index, 5060 + index, "39");
                }
            }
        catch { throw; }
        }
        private void TAP_1_4_18_NPT(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/4-18 NPT", 5080 + index, 5090 + index, 5100 + index, "22");
                }
            }
        catch { throw; }
        }
        private void TAP_1_4_20_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/4-20 NC", 5120 + index, 5130 + index, 5140 + index, "3");
                }
            }
        catch { throw; }
        }
        /// <summary>
        /// The BSPP and 14S entries use tool strings in the 200s, while the other threads use small
        /// numbers.
        /// </summary>
        private void TAP_1_4_BSPP(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/4-BSPP", 5160 + index, 5170 + index, 5180 + index, "208");
                }
            }
        catch { throw; }
        }
        private void TAP_5_16_18_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 5/16-18 NC", 5200 + index, 5210 + index, 5220 + index, "5");
                }
            }
        catch { throw; }
        }
        private void TAP_5_16_24_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    // Like the other wrappers, these numbers add index, so several 5/16-24
                    // holes each get their own sub numbers from 5240, 5250 and 5260.
                    TAP_CounterBore(modeList, "TAP 5/16-24 NF", 5240 + index, 5250 + index, 5260 + index, "2");
                }
            }
        catch { throw; }
        }
        private void TAP_3_8_16_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 3/8-16 NC", 5280 + index, 5290 + index, 5300 + index, "7");
                }
            }
        catch { throw; }
        }
        private void TAP_3_8_18_NPT(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 3/8-18 NPT", 5320 + index, 5330 + index, 5340 + index, "24");
                }
            }
        catch { throw; }
        }
        private void TAP_3_8_24_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 3/8-24 NF", 5360 + index, 5370 + index, 5380 + index, "4");
                }
            }
        catch { throw; }
        }
        private void TAP_3_8_BSPP(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 3/8 BSPP", 5400 + index, 5410 + index, 5420 + index, "210");
                }
            }
        catch { throw; }
        }
        private void TAP_7_16_14_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 7/16-14 NC", 5440 + index, 5450 + index, 5460 + index, "9");
                }
            }
        catch { throw; }
        }
        private void TAP_7_16_20_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 7/16-20 NF", 5480 + index, 5490 + index, 5500 + index, "6");
                }
            }
        catch { throw; }
        }
        private void TAP_1_2_13_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/2-13 NC", 5520 + index, 5530 + index, 5540 + index, "11");
                }
            }
        catch { throw; }
        }
        private void TAP_1_2_14_NPT(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/2-14 NPT", 5560 + index, 5570 + index, 5580 + index, "26");
                }
            }
        catch { throw; }
        }
        private void TAP_1_2_20_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/2-20 NF", 5600 + index, 5610 + index, 5620 + index, "8");
                }
            }
        catch { throw; }
        }
        private void TAP_1_2_BSPP(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1/2 BSPP", 5640 + index, 5650 + index, 5660 + index, "212");
                }
            }
        catch { throw; }
        }
        private void TAP_9_16_18_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 9/16-18 NF", 5680 + index, 5690 + index, 5700 + index, "10");
                }
            }
        catch { throw; }
        }
        private void TAP_3_4_10_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 3/4-10 NC", 5720 + index, 5730 + index, 5740 + index, "15");
                }
            }
        catch { throw; }
        }
        private void TAP_3_4_16_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 3/4-16 NF", 5760 + index, 5770 + index, 5780 + index, "12");
                }
            }
        catch { throw; }
        }
        private void TAP_5_8_11_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 5/8-11 NC", 5800 + index, 5810 + index, 5820 + index, "13");
                }
            }
        catch { throw; }
        }
        private void TAP_7_8_14_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 7/8-14 NF", 5840 + index, 5850 + index, 5860 + index, "14");
                }
            }
        catch { throw; }
        }
        private void TAP_7_8_14S_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 7/8-14S NF", 5880 + index, 5890 + index, 5900 + index, "206");
                }
            }
        catch { throw; }
        }
        private void TAP_1_14_NF(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 1-14 NF", 5920 + index, 5930 + index, 5940 + index, "16");
                }
            }
        catch { throw; }
        }
        private void TAP_10_24_NC(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP 10-24 NC", 5960 + index, 5970 + index, 5980 + index, "1");
                }
            }
        catch { throw; }
        }
        /// <summary>
        /// Metric threads continue the same numbering, starting at base 6000.
        /// </summary>
        private void TAP_M5_0d8(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP M5-0.8", 6000 + index, 6010 + index, 6020 + index, "21");
                }
            }
        catch { throw; }
        }
        private void TAP_M6_1d0(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP M6-1.0", 6040 + index, 6050 + index, 6060 + index, "23");
                }
            }
        catch { throw; }
        }
        private void TAP_M8_1d25(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP M8-1.25", 6080 + index, 6090 + index, 6100 + index, "25");
                }
            }
        catch { throw; }
        }
        private void TAP_M10_1d5(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP M10-1.5", 6120 + index, 6130 + index, 6140 + index, "27");
                }
            }
        catch { throw; }
        }
        private void TAP_M12_1d75(List<ModeData> modeList, int index)
        { try {
                if (machCombox.Text == machCombox.Items[0].ToString()) {
                    TAP_CounterBore(modeList, "TAP M12-1.75", 6160 + index, 6170 + index, 6180 + index, "29");
                }
            }
        catch { throw; }
        }
        #endregion
    }
}
