/*
 * These methods build the G-code for the SUN-T2A, T3A and T5A cavities. A dispatcher checks the
 * selected machine and calls a `_Haas` method. That method reads the cavity's depth values from
 * the first `ModeData`, emits the main-program operations through the shared `G73ModFn`,
 * `M97ModFn`, `G84ModFn` and `ChamferSunCavity` helpers, and appends the matching subroutine
 * bodies to the form-level `subProg` builder. Each `M97ModFn` call and the subroutine that follows
 * it are given the same line number, so the call in the main program lands on the `N` label the
 * subroutine writes. All depths are decimal, so the Z words print with the exact scale of the
 * input values.
 */
using System.Collections.Generic;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        #region "--- Working Functions ---"
        /// <summary>
        /// Appends a subroutine that steps a 0.500 endmill down to three depths ending at `dp`,
        /// cutting a circle at each depth. The circle has radius 0.18, so the path diameter plus
        /// the tool gives 2 × 0.18 + 0.500 = 0.860, the diameter in the header.
        /// </summary>
        private void SUN_T2A_NoseSupportSub(decimal dp, decimal LS, int subLineNo)
        {
            try
            {
                // The offsets below are written relative to `dp - 2.298`, so the three Z targets
                // come out at dp − 0.18, dp − 0.05 and dp. For example, dp = 3.0 gives Z-2.820,
                // Z-2.950 and Z-3.000.
                var LStoTipDP = dp - 2.298m;

                subProg.AppendLine();
                subProg.Append("( SUB FOR .500 CARBIDE ENDMILL ,T2A X ").Append(LS).AppendLine(" LS MIN )");
                subProg.Append("(0.860 DIA. X G90 @ ").Append(dp).AppendLine(" DP )");
                // This `N` label is the entry point that the matching M97 call in the main program
                // jumps to, so it must equal the number passed to `M97ModFn`.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1");
                // G90 is restated on each plunge because the arc lines leave the control in
                // incremental G91 mode.
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 2.118m).AppendLine(" F25.");
                // These three arcs form one ring: a half-circle of radius 0.09 moves 0.18 in −X, a
                // full circle is cut around the original centre (I0.18), and a second half-circle
                // returns +0.18 to the start point.
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15.");
                subProg.AppendLine("G03 G91 X0.18 R0.09");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 2.248m).AppendLine(" F25.");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15.");
                subProg.AppendLine("G03 G91 X0.18 R0.09");
                // This is the last and deepest pass, which reaches exactly `dp` because 2.298
                // cancels the subtraction above.
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 2.298m).AppendLine(" F25.");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15.");
                subProg.AppendLine("G03 G91 X0.18 R0.09");
                // The tool rapids clear to Z1 in absolute mode, then M99 returns control to the
                // main program after the M97 call.
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                // Rethrows unchanged, so any exception reaches the caller with its stack intact.
                throw;
            }

        }
        /// <summary>
        /// Appends a three-pass form-reamer finish subroutine for steel, separated by M00 stops.
        /// The first argument is added to `LS` to get the total depth. Every Z target is an offset
        /// from that depth minus 2.298.
        /// </summary>
        private void SUN_T2A_SteelFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            try
            {
                // For example, 2.5 + 0.75 gives Tldp = 3.25 and LSTTipDP = 0.952. The first pass
                // then feeds to Z-2.002, Z-2.552 and Z-3.082, and the final pass ends at Z-3.250,
                // which equals Tldp.
                var Tldp = LStoTipDP + LS;
                var LSTTipDP = Tldp - 2.298m;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T2A CAVT. )");
                subProg.AppendLine("( MATERIAL: STEEL )");
                // The header comment in the G-code records the sum, so an operator can check the
                // computed total depth against the inputs.
                subProg.Append("( ").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS = ").Append(Tldp).AppendLine(" TL DP ) ");
                subProg.AppendLine("( USING CUTTING OIL )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03");
                subProg.Append("G90 G01 Z-").Append(LSTTipDP + 1.05m).AppendLine(" F25.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 1.6m).AppendLine(" F1.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.13m).AppendLine(" F1.5");
                subProg.AppendLine("G04 P2.");
                // After each pass the tool retracts to Z3 and M00 halts the program. The next pass
                // reissues its own spindle speed and M03 before moving.
                subProg.AppendLine("G01 Z3. F25.");
                subProg.AppendLine("M00");
                subProg.AppendLine("S150 M03");
                subProg.AppendLine("G01 Z0.1 F100.");
                // The second pass re-enters at a feed rate to 0.01 above the previous pass's
                // bottom, then creeps deeper in smaller steps with dwells.
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.12m).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.2m).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.26m).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.27m).AppendLine(" F0.2");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z3. F25.");
                subProg.AppendLine("M00");
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.26m).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.28m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.29m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P3.");
                // The final feed lands exactly on the total depth (offset 2.298), followed by a
                // 5-second dwell before backing out.
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.298m).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 1.95m).AppendLine(" F10.");
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M00");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Dispatcher: code is generated only when the first machine entry is selected. For any
        /// other machine nothing is appended.
        /// </summary>
        private void SUN_T3A_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SUN_T3A_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Emits the T3A cavity sequence: rough drill, optional nose pocket (steel only),
        /// form-reamer finish, 1-14 NF tap, then chamfer. Only `modeList[0]` supplies values, so an
        /// empty list throws from the indexer before any text is written.
        /// </summary>
        private void SUN_T3A_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                var strBuilder = new StringBuilder();

                // `LSorTapDp` is the base depth that every later depth is added to.
                var LStoTipDP = modeList[0].LSorTapDp;
                // The 0.97 offset gives the depth passed to the tap call. For example, 0.75
                // becomes 1.72.
                var SpotDrillDP = LStoTipDP + 0.97m;

                string Desc = modeList[0].Name;
                decimal cbDp = modeList[0].CB_DP;

                // This is the return value handed to `ChamferSunCavity` in both material branches.
                var cbReturn = 1.08m;

                // The chamfer header and the unfinished subroutine header are built here and
                // passed as builders for `ChamferSunCavity` to use.
                var chamStr = new StringBuilder();
                chamStr.Append("(45 DEG CHAMFER ").Append(Desc).Append(" CAVITY)");

                var chamStr_sub = new StringBuilder();
                chamStr_sub.Append("(SUB FOR 45 DEG CHAMFER ").Append(Desc).Append(" ");

                // The chamfer line number uses 3050 + index, separate from the 3060 and 3090 bases
                // used for the subroutines below.
                var lineNo = 3050 + index;

                //--- Get Tl Data
                decimal TL_LS;
                decimal TL_Tip;
                // If the tool data lookup fails, the method returns before emitting any operation,
                // so the cavity produces no code at all.
                if (!GetSunCavTlData(modeList, out TL_LS, out TL_Tip, Desc)) return;

                //--- Calculation Value
                var finDriDP = LStoTipDP + TL_LS - 0.03m;
                // The tool tip depth is used as `dp` for the nose pocket subroutine.
                var tapFrDP = LStoTipDP + TL_Tip;

                //--- Aluminum Program
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    // `strBuilder` is reused for every header, so it is cleared before each new
                    // one is built.
                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.Append("( SUN-T3A ROUGH DRILL ").Append(LStoTipDP).Append("LS)");
                    // Aluminium uses the 800 and 6.4 values for the rough drill, while steel uses
                    // 400 and 1.6.
                    G73ModFn(modeList, "191", strBuilder.ToString(), finDriDP, true, false, true, 800.0m, 6.4m);

                    // The M97 call and `SUN_T3A_AlumFinishSub` share 3090 + index, so the call
                    // jumps to the `N` label the subroutine writes. Changing one without the other
                    // breaks the jump.
                    M97ModFn(modeList, "192", "( SUN-T3A FORMTOOL REAMER ) ", 3090 + index, false, true, 140.0m);
                    // The tool tip is passed as the first argument and the base depth as the
                    // second. The subroutine adds them to get the total depth.
                    SUN_T3A_AlumFinishSub(TL_Tip, LStoTipDP, 3090 + index);

                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.Append("( 1-14 NF TAP FOR SUN-T2A CAV.)");
                    // The aluminium tap call passes 280 and 20, against 140 and 10 in the steel
                    // branch.
                    G84ModFn(modeList, cbDp, "16", strBuilder.ToString(), SpotDrillDP, true, true, 280.0m, 20.0m);

                    // The chamfer call gets 4500 here, against 3500 in the steel branch. Both
                    // branches use the same line number and headers.
                    ChamferSunCavity(modeList, cbReturn, chamStr, chamStr_sub, 4500m, lineNo);
                }
                else
                {
                    //--- ROUGH DRILL
                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.Append("( SUN-T3A ROUGH DRILL ").Append(LStoTipDP).Append("LS)");
                    // The steel rough drill uses 400 and 1.6 for the last two arguments.
                    G73ModFn(modeList, "191", strBuilder.ToString(), finDriDP, true, false, true, 400.0m, 1.6m);

                    //--- POCKET FLAT BOTTOM
                    strBuilder.Remove(0, strBuilder.Length);
                    // The pocket header is three lines. Only the last line is added without a
                    // trailing newline, so the header ends without an empty line.
                    strBuilder.AppendLine("(0.500 DIA CARBIDE ENDMILL, PROFILE BOTTOM NOSE,SUN-T3A [NST])");
                    strBuilder.AppendLine("( SET TO 2.7500 L. MIN )");
                    strBuilder.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Line number 3060 + index pairs this M97 call with the `N` label written by
                    // `SUN_T3A_NoseSupportSub` just after it.
                    M97ModFn(modeList, "00", strBuilder.ToString(), 3060 + index, false, true, 2200.0m);
                    //--- SUN_NOSE_SUPPORT_SUB
                    SUN_T3A_NoseSupportSub(tapFrDP, LStoTipDP, 3060 + index);

                    //--- FINISH REAMER
                    M97ModFn(modeList, "192", "( SUN-T3A FORMTOOL REAMER ) ", 3090 + index, false, false, 200.0m);
                    //--- SUN_STEEL_FINISH_SUB
                    SUN_T3A_SteelFinishSub(TL_Tip, LStoTipDP, 3090 + index);

                    //--- TAP 1-14 NF
                    strBuilder.Remove(0, strBuilder.Length);
                    // The steel tap header adds an oil note as a second line.
                    strBuilder.AppendLine("( 1-14 NF TAP FOR SUN-T3A CAV.)");
                    strBuilder.Append("(USING OIL)");
                    G84ModFn(modeList, cbDp, "16", strBuilder.ToString(), SpotDrillDP, true, true, 140.0m, 10m);

                    //--- SUN_CAV_CHAMFER
                    ChamferSunCavity(modeList, cbReturn, chamStr, chamStr_sub, 3500m, lineNo);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Appends the aluminium finish subroutine for T3A. The total depth is the sum of the two
        /// arguments, and every Z target is an offset from that total minus 1.91, so the deepest
        /// target (+1.91) equals the total depth.
        /// </summary>
        private void SUN_T3A_AlumFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            try
            {
                var TLDP = LStoTipDP + LS;
                // For example, arguments 2.5 and 0.75 give TLDP = 3.25 and SunProSub = 1.34. The
                // first cut then feeds to Z-1.828, the second to Z-2.578, and the last to Z-3.250.
                var SunProSub = TLDP - 1.91m;

                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR FINISH T3A CAVT. )");
                subProg.AppendLine("( MATERIAL ALUMINUM)");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(TLDP).AppendLine(" TL DP )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                // The spindle is started before the first Z move, as the emitted comment states.
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                subProg.AppendLine("S140 M03");
                subProg.Append("G90 G01 Z-").Append(SunProSub + 0.488m).AppendLine(" F30.");
                subProg.AppendLine("G04 P1.");
                // This line omits G01 and relies on the modal G01 from the previous move.
                subProg.Append("Z-").Append(SunProSub + 1.2380m).AppendLine(" F1.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                // Each re-entry after a Z2 retract feeds back to 0.01 above the previous bottom
                // (1.228 vs 1.238, 1.537 vs 1.547) before cutting deeper.
                subProg.Append("G01 Z-").Append(SunProSub + 1.2280m).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.5470m).AppendLine(" F1.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.5370m).AppendLine(" F25.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("G04 P1.");
                // This deeper cut to +1.885 is followed by a feed back to +1.537, leaving the tool
                // inside the bore before the retract.
                subProg.Append("G01 Z-").Append(SunProSub + 1.8850m).AppendLine(" F0.8");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.5370m).AppendLine(" F10.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.Append("G01 Z-").Append(SunProSub + 1.5370m).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.8850m).AppendLine(" F5.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.8950m).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.9050m).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                // The last step lands on +1.91, which is exactly the total depth, with a 5-second
                // dwell.
                subProg.Append("G01 Z-").Append(SunProSub + 1.91m).AppendLine(" F0.5");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.5370m).AppendLine(" F10.");
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Appends the T3A nose-support subroutine, with the same ring cut as the T2A version but
        /// different offsets.
        /// </summary>
        private void SUN_T3A_NoseSupportSub(decimal dp, decimal LS, int subLineNo)
        {
            try
            {
                // With `dp − 2.535`, the three passes reach dp − 0.18, dp − 0.05 and dp − 0.005.
                // For example, dp = 3.0 gives Z-2.820, Z-2.950 and Z-2.995.
                var LStoTipDP = dp - 2.535m;

                subProg.AppendLine();
                subProg.Append("( SUB FOR .500 CARBIDE ENDMILL ,T3A X ").Append(LS).AppendLine(" LS MIN )");
                subProg.Append("(0.860 DIA. X G90 @ ").Append(dp).AppendLine(" DP )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 2.355m).AppendLine(" F25.");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15.");
                subProg.AppendLine("G03 G91 X0.18 R0.09");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 2.485m).AppendLine(" F25.");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15.");
                subProg.AppendLine("G03 G91 X0.18 R0.09");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 2.53m).AppendLine(" F25.");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15.");
                subProg.AppendLine("G03 G91 X0.18 R0.09");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// Appends the T3A steel finish subroutine. It uses the same offsets, including the 2.298
        /// base, and the same header text as `SUN_T2A_SteelFinishSub`, so its final depth also
        /// equals the sum of the two arguments.
        /// </summary>
        private void SUN_T3A_SteelFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            try
            {
                var Tldp = LStoTipDP + LS;
                // For example, 2.5 + 0.75 gives Tldp = 3.25, LSTTipDP = 0.952, and a final target
                // of Z-3.250.
                var LSTTipDP = Tldp - 2.298m;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T2A CAVT. )");
                subProg.AppendLine("( MATERIAL: STEEL )");
                subProg.Append("( ").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS = ").Append(Tldp).AppendLine(" TL DP ) ");
                subProg.AppendLine("( USING CUTTING OIL )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03");
                subProg.Append("G90 G01 Z-").Append(LSTTipDP + 1.05m).AppendLine(" F25.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 1.6m).AppendLine(" F1.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.13m).AppendLine(" F1.5");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z3. F25.");
                subProg.AppendLine("M00");
                subProg.AppendLine("S150 M03");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.12m).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.2m).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.26m).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.27m).AppendLine(" F0.2");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z3. F25.");
                subProg.AppendLine("M00");
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.26m).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.28m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.29m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P3.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 2.298m).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(LSTTipDP + 1.95m).AppendLine(" F10.");
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M00");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Dispatcher for T5A. It emits code only when the first machine entry is selected.
        /// </summary>
        private void SUN_T5A_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SUN_T5A_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Emits the T5A sequence in the same order as the T3A one, using its own tool numbers,
        /// feeds and line bases. Only `modeList[0]` is read, so an empty list throws.
        /// </summary>
        private void SUN_T5A_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                var strBuilder = new StringBuilder();

                var LStoTipDP = modeList[0].LSorTapDp;
                var SpotDrillDP = LStoTipDP + 0.97m;

                string Desc = modeList[0].Name;
                decimal cbDp = modeList[0].CB_DP;

                var cbReturn = 1.08m;

                var chamStr = new StringBuilder();
                chamStr.Append("(45 DEG CHAMFER ").Append(Desc).Append(" CAVITY) ");

                var chamStr_sub = new StringBuilder();
                chamStr_sub.Append("(SUB FOR 45 DEG CHAMFER ").Append(Desc).Append(" ");

                // The chamfer line number uses 3100 + index. The nose and finish subroutines use
                // the 3110 and 3140 bases.
                var lineNo = 3100 + index;

                //--- Get Tl Data
                decimal TL_LS;
                decimal TL_Tip;
                // If the lookup fails, the method returns before anything is written.
                if (!GetSunCavTlData(modeList, out TL_LS, out TL_Tip, Desc)) return;

                //--- Calculation Value
                var finDriDP = LStoTipDP + TL_LS - 0.03m;
                var tapFrDP = LStoTipDP + TL_Tip;

                //--- Aluminum Program
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.Append("( SUN-T5A ROUGH DRILL ").Append(LStoTipDP).Append("LS)");
                    // The aluminium rough drill uses the 800 and 4.0 values.
                    G73ModFn(modeList, "193", strBuilder.ToString(), finDriDP, true, false, true, 800.0m, 4.0m);

                    // 3140 + index links this call to the `N` label written by
                    // `SUN_T5A_AlumFinishSub` on the next line.
                    M97ModFn(modeList, "194", "( SUN-T5A FORMTOOL REAMER ) ", 3140 + index, false, true, 400.0m);
                    SUN_T5A_AlumFinishSub(TL_Tip, LStoTipDP, 3140 + index);

                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.Append("( 1-14 NF TAP FOR SUN-T5A CAV.)");
                    // The aluminium tap call uses the same values as the T3A aluminium tap.
                    G84ModFn(modeList, cbDp, "16", strBuilder.ToString(), SpotDrillDP, true, true, 280.0m, 20.0m);

                    ChamferSunCavity(modeList, cbReturn, chamStr, chamStr_sub, 4500m, lineNo);
                }
                else
                {
                    //--- ROUGH DRILL
                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.Append("( SUN-T5A ROUGH DRILL ").Append(LStoTipDP).Append("LS)");
                    // The steel rough drill uses 400 and 2.4.
                    G73ModFn(modeList, "193", strBuilder.ToString(), finDriDP, true, false, true, 400.0m, 2.4m);

                    //--- POCKET FLAT BOTTOM
                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.AppendLine("(0.500 DIA CARBIDE ENDMILL, PROFILE BOTTOM NOSE,SUN-T5A [NST])");
                    strBuilder.AppendLine("( SET TO 2.500 L. MIN )");
                    strBuilder.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // 3110 + index links this call to the `N` label written by
                    // `SUN_T5A_NoseSupportSub`.
                    M97ModFn(modeList, "00", strBuilder.ToString(), 3110 + index, false, true, 2200.0m);
                    //--- SUN_NOSE_SUPPORT_SUB
                    SUN_T5A_NoseSupportSub(tapFrDP, LStoTipDP, 3110 + index);

                    //--- FINISH REAMER
                    M97ModFn(modeList, "194", "( SUN-T5A FORMTOOL REAMER ) ", 3140 + index, false, false, 400.0m);
                    //--- SUN_STEEL_FINISH_SUB
                    SUN_T5A_SteelFinishSub(TL_Tip, LStoTipDP, 3140 + index);

                    //--- TAP 1-14 NF
                    strBuilder.Remove(0, strBuilder.Length);
                    strBuilder.AppendLine("( 1-14 NF TAP FOR SUN-T5A CAV.) ");
                    strBuilder.Append("(USING OIL)");
                    // The steel tap passes `false` as the second boolean, while the T3A steel
                    // branch passes `true` there.
                    G84ModFn(modeList, cbDp, "16", strBuilder.ToString(), SpotDrillDP, true, false, 140.0m, 10m);

                    //--- SUN_CAV_CHAMFER
                    ChamferSunCavity(modeList, cbReturn, chamStr, chamStr_sub, 3500m, lineNo);
                }

            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Appends the T5A aluminium finish subroutine. The total depth is the sum of the
        /// arguments, and Z targets are offsets from the total minus 1.665, so the deepest target
        /// (+1.665) equals the total.
        /// </summary>
        private void SUN_T5A_AlumFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            try
            {
                var TLDP = LStoTipDP + LS;
                // For example, 2.5 + 0.75 gives TLDP = 3.25 and SunProSub = 1.585. The targets are
                // then Z-2.435, Z-2.913, and finally Z-3.250.
                var SunProSub = TLDP - 1.665m;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T5A CAVT.) ");
                subProg.AppendLine("( MATERIAL : ALUMINUM ) ");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(TLDP).AppendLine(" TL DP )");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03 ");
                // The first approach goes to a fixed absolute Z-0.33, independent of the computed
                // depth.
                subProg.AppendLine("G90 G01 Z-0.33 F30. ");
                subProg.AppendLine("G04 P1. ");
                // This comment line is written into the G-code output itself.
                subProg.AppendLine("( REMOVED FEW BLOCKS ) ");
                subProg.Append("G01 Z-").Append(SunProSub + 0.85m).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("M35 ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.328m).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1.5 F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                // After the first retract the spindle speed changes from S200 to S100 for the
                // deeper cuts.
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 G90 Z0.1 ");
                // The re-entry feeds to 0.01 above the previous bottom (1.318 vs 1.328) before
                // cutting deeper.
                subProg.Append("G01 Z-").Append(SunProSub + 1.318m).AppendLine(" F25. ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(SunProSub + 1.646m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("M35 ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.656m).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                // The deepest target, +1.665, equals the total depth. After a 2-second dwell the
                // tool feeds back to +1.328.
                subProg.Append("G01 Z-").Append(SunProSub + 1.665m).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.328m).AppendLine(" F10. ");
                subProg.AppendLine("M34 ");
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
        /// Appends the T5A nose-support subroutine. It makes a straight plunge followed by three
        /// ring cuts, with the same 0.860 ring geometry as the T2A and T3A versions.
        /// </summary>
        private void SUN_T5A_NoseSupportSub(decimal dp, decimal LS, int subLineNo)
        {
            try
            {
                // Offsets relative to `dp − 1.665` place the plunge at dp − 0.368 and the ring
                // passes at dp − 0.2, dp − 0.05 and dp. For example, dp = 3.0 gives Z-2.632,
                // Z-2.800, Z-2.950 and Z-3.000.
                var LStoTipDP = dp - 1.665m;

                subProg.AppendLine();
                subProg.Append("( SUB FOR .500 CARBIDE ENDMILL ,T5A X ").Append(LS).AppendLine(" LS MIN )");
                subProg.Append("(0.860 DIA. X G90 @ ").Append(dp).AppendLine(" DP )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1 ");
                // This first plunge has no ring after it. The tool feeds straight on to the next
                // depth.
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 1.297m).AppendLine(" F25. ");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 1.465m).AppendLine(" F25. ");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15. ");
                subProg.AppendLine("G03 I0.18 F15. ");
                subProg.AppendLine("G03 G91 X0.18 R0.09 ");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 1.615m).AppendLine(" F25. ");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15. ");
                subProg.AppendLine("G03 I0.18 F15. ");
                subProg.AppendLine("G03 G91 X0.18 R0.09 ");
                subProg.Append("G01 G90 Z-").Append(LStoTipDP + 1.665m).AppendLine(" F25. ");
                subProg.AppendLine("G03 G91 X-0.18 R0.09 F15.");
                subProg.AppendLine("G03 I0.18 F15. ");
                subProg.AppendLine("G03 G91 X0.18 R0.09 ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// Appends the T5A steel finish subroutine as three passes separated by M00 stops. Each
        /// pass starts from a fixed Z-0.33, and Z targets are offsets from the total depth minus
        /// 1.665.
        /// </summary>
        private void SUN_T5A_SteelFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            try
            {
                var TLDP = LStoTipDP + LS;
                // For example, 2.5 + 0.75 gives TLDP = 3.25 and SunProSub = 1.585. The passes end
                // at Z-2.913, Z-3.221, and Z-3.250.
                var SunProSub = TLDP - 1.665m;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T5A CAVT.) ");
                subProg.AppendLine("( MATERIAL: STEEL ) ");
                subProg.Append("( ").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.AppendLine("( MACHINING USE CUTTING OIL ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03 ");
                // Each pass first feeds to the fixed Z-0.33 before the computed depth. It backs
                // out to that height at F5 before retracting to Z3.
                subProg.AppendLine("G90 G01 Z-0.33 F30. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.328m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-0.33 F5. ");
                subProg.AppendLine("G01 Z3. F25. ");
                // M00 halts between passes. The next pass reissues S150 M03 before moving.
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.AppendLine("G01 Z-0.33 F50. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.318m).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.636m).AppendLine(" F0.5 ");
                subProg.AppendLine("G01 Z-0.33 F5. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.AppendLine("G01 Z-0.33 F50. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.626m).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.645m).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.655m).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                // The final step reaches the total depth (+1.665) at F0.1, with a 5-second dwell.
                subProg.Append("G01 Z-").Append(SunProSub + 1.665m).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P5. ");
                subProg.Append("G01 Z-").Append(SunProSub + 1.328m).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z0.1 F50. ");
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
        /// Dispatcher for T8A. On the first machine entry it delegates to `SUN_T8A_Cavity_Haas`,
        /// and otherwise it emits nothing.
        /// </summary>
        private void SUN_T8A_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SUN_T8A_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
