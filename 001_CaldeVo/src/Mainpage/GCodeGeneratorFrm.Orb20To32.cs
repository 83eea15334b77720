/*
 * Generates G-code text for -20, -24 and -32 ORB port cavities and appends the subroutine bodies
 * to the shared subProg buffer. For -24 and -32, the top-level methods read the counterbore
 * diameter, depth and ORB type through Set_CB_Dia_DP and choose a branch by material. Each
 * operation is registered through M97ModFn under a label made from a base number plus index, and a
 * matching builder then writes that same label as its N line. Every builder first asks
 * CheckToAddSubroutine about its label and appends nothing when the answer is false. Otherwise it
 * writes a header, the N label, moves computed from CB_DP (and the spot-face diameter where used)
 * and an M99 return.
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
        /// Appends the -20 ORB re-mill counterbore subroutine under label N subLineNo. The tool
        /// drops to absolute Z−CB_DP, so the depth printed in the header and the cutting depth are
        /// the same value.
        /// </summary>
        private void SAE_20_ORB_OP4_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                // When CheckToAddSubroutine returns false the method returns before touching
                // subProg, so no header, label or moves are written for this label. Every builder
                // in this file opens with the same gate.
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal I = (SFDia - 0.75m) / 2;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR REMILL COUNTERBORE FOR -20 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CB_DP).AppendLine();
                subProg.Append("G13 I").Append(I).AppendLine(" F36.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, so any failure while
                // appending reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Appends the -20 ORB thread-milling subroutine, which cuts one helical pass with offset
        /// D05.
        /// </summary>
        private void SAE_20_ORB_Al_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // The start depth is 0.86 plus the amount by which CB_DP exceeds 0.03. A 0.03
                // counterbore gives Z−0.86 and a 0.05 counterbore gives Z−0.88.
                decimal Z = 0.86m + CB_DP - 0.03m;
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR NEW ISCAR .790 MULTI THREAD MILL 1-5/8-12 NF FOR -20 ORB)");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(Z).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. )");
                // Cutter compensation G41 comes on during an incremental 0.221 move, and the
                // lead-in arc adds 0.2 more. That is why the full circle uses I−0.421 (0.221 +
                // 0.2): it centres the circle back on the bore centre.
                subProg.AppendLine("G91 G01 G41 D05 X0.221 F35.");
                subProg.AppendLine("G03 G91 X0.2 R0.1 Z0.0104 F5.");
                // One full circle rises Z0.0833, one pitch at 12 TPI (1 / 12 ≈ 0.0833). The
                // lead-in and lead-out arcs each add 0.0104, for a total incremental rise of
                // 0.1041.
                subProg.AppendLine("G03 I-0.421 Z0.0833 F10.");
                subProg.AppendLine("G03 G91 X-0.2 R0.1 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                // Compensation is cancelled on the move that reverses the 0.221 lead-in, which
                // puts the tool back on the bore centre before the rapid to Z1.
                subProg.AppendLine("G01 G40 X-0.221 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Steel variant of the -20 thread mill. It starts 0.04 deeper than the other branch (0.9 +
        /// CB_DP − 0.03) and cuts the same path twice with offset D00, at F3/F6 and then F2/F4.
        /// </summary>
        private void SAE_20_ORB_Steel_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal Z = 0.9m + CB_DP - 0.03m;
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR NEW ISCAR .790 MULTI THREAD MILL FOR -20 ORB) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(Z).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                subProg.AppendLine("G91 G01 G41 D00 X0.221 F35.");
                subProg.AppendLine("G03 G91 X0.2 R0.1 Z0.0104 F3.");
                subProg.AppendLine("G03 I-0.421 Z0.0833 F6.");
                subProg.AppendLine("G03 G91 X-0.2 R0.1 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.221 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                // The second pass dwells one second at Z1, then re-enters absolute mode for the
                // same start depth. Because the following moves are incremental from the bore
                // centre, it retraces the first helix.
                subProg.AppendLine("(2ND PASS) ");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G90 G01 Z-").Append(Z).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                subProg.AppendLine("G91 G01 G41 D00 X0.221 F35.");
                subProg.AppendLine("G03 G91 X0.2 R0.1 Z0.0104 F2.");
                subProg.AppendLine("G03 I-0.421 Z0.0833 F4.");
                subProg.AppendLine("G03 G91 X-0.2 R0.1 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.221 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Emits -24 ORB code only when the machine combo shows its first item; any other selection
        /// appends nothing. Items[0] is read on every call, so an empty item list throws.
        /// </summary>
        private void SAE_24_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (this.machCombox.Text == this.machCombox.Items[0].ToString())
                    this.SAE_24_ORB_Haas(modeList, index);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Uses 2.56 as the default spot-face diameter. The first material item gets a form tool, a
        /// single-pass thread mill and the shared chamfer. Any other item gets the profile
        /// operations, a two-pass thread mill and the chamfer. With index 3, the form tool is
        /// N2823, the thread mill N2813 and the chamfer N2803.
        /// </summary>
        private void SAE_24_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                decimal SFDia_Dflt = 2.56m;
                decimal CB_Dia;
                decimal CB_DP;
                string OrbType;
                // Fills the counterbore diameter, depth and ORB type from modeList. These three
                // values drive every depth and offset written below.
                Set_CB_Dia_DP(modeList, SFDia_Dflt, out CB_Dia, out CB_DP, out OrbType);

                StringBuilder cmnt = new StringBuilder();
                // cmnt and msg hold header text for the chamfer step and are handed to
                // ChamferOrbComCavity as builders, not as strings.
                cmnt.Append("(45 DEG CHAMFER ) ").Append(OrbType).Append(" CAVITY) ");

                StringBuilder msg = new StringBuilder();
                msg.Append("(SUB FOR 45 DEG CHAMFER ").Append(OrbType).Append(" ");

                // The -24 labels sit in bands of ten from 2760 to 2820 plus index, so the labels
                // of different operations stay distinct only while index is 0 to 9.
                int chamferOrbComCavityLineNo = 2800 + index;
                if (this.materialCombox.Text == this.materialCombox.Items[0].ToString())
                {
                    // sb is reused for every header, and clearing it first keeps the previous
                    // operation's text out of the next M97ModFn comment.
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(-24 ORB FORMTOOL [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The same value 2820 + index goes to M97ModFn and to the builder that writes
                    // it as the N label, which pairs the registered operation with its body. The
                    // last argument differs by branch: 1150 and 7300 here, 4300 and 3500 in the
                    // other branch.
                    M97ModFn(modeList, "00", sb.ToString(), 2820 + index, true, true, 1150);
                    this.SAE_24_ORB_Form_Alum_Sub(CB_DP, 2820 + index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -24 ORB) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", sb.ToString(), 2810 + index, true, true, 7300);
                    this.SAE_24_ORB_Al_Thread_Sub(CB_DP, 2810 + index);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmnt, msg, chamferOrbComCavityLineNo, 4500);
                }
                else
                {
                    // The profile method returns the list it was given, so this reassignment
                    // leaves the same list in use for the later calls.
                    modeList = this.SAE_24_ORB_Steel_ProfileOp(modeList, CB_Dia, CB_DP, SFDia_Dflt, sb, index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -24 ORB) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", sb.ToString(), 2810 + index, true, true, 4300);
                    this.SAE_24_ORB_Steel_Thread_Sub(CB_DP, 2810 + index);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmnt, msg, chamferOrbComCavityLineNo, 3500);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Registers and appends the -24 steel profile operations in order. Operations 2 (45°
        /// chamfer, 2770 + index) and 3 (15° chamfer, 2780 + index) run on every call. Operations 1
        /// and 4 run only for the default combination, so 2.56 at a 0.03 depth yields four
        /// operations, while 2.56 at 0.05 yields two.
        /// </summary>
        private List<ModeData> SAE_24_ORB_Steel_ProfileOp(List<ModeData> modeList, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, StringBuilder sb, int index)
        {
            // This is an exact decimal comparison: 2.560 equals 2.56, but any other diameter or
            // depth skips the first and fourth operations.
            if (CB_Dia == Dia_Dflt && CB_DP == 0.03m) // Default combination
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(1st OPERATION FOR -24 ORB) ");
                sb.Append("(0.7500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE ) ");
                M97ModFn(modeList, "56", sb.ToString(), 2760 + index, true, true, 4500);
                this.SAE_24_ORB_Steel_OP1_Sub(CB_DP, CB_Dia, 2760 + index);
            }

            sb.Remove(0, sb.Length);
            sb.AppendLine("(2nd OPERATION FOR -24 ORB) ");
            sb.Append("(45 DEGREE CHAMFER) ");
            M97ModFn(modeList, "69", sb.ToString(), 2770 + index, true, true, 3500);
            this.SAE_24_ORB_Steel_OP2_Sub(CB_DP, 2770 + index);

            sb.Remove(0, sb.Length);
            sb.AppendLine("(3rd OPERATION FOR -24 ORB) ");
            sb.Append("(15 DEGREE CHAMFER) ");
            M97ModFn(modeList, "71", sb.ToString(), 2780 + index, true, true, 3500);
            this.SAE_24_ORB_Steel_OP3_Sub(CB_DP, 2780 + index);

            if (CB_Dia == Dia_Dflt && CB_DP == 0.03m) // Default combination
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(4th OPERATION FOR -24 ORB) ");
                sb.Append("(0.7500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE) ");
                M97ModFn(modeList, "56", sb.ToString(), 2790 + index, true, true, 4500);
                this.SAE_24_ORB_Steel_OP4_Sub(CB_DP, CB_Dia, 2790 + index);
            }

            return modeList;
        }

        /// <summary>
        /// Appends the -24 form-tool subroutine as two plunge sequences at different spindle
        /// speeds.
        /// </summary>
        private void SAE_24_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal dp1 = 1.035m;
                decimal dp2 = 0.03m;
                // d1 appears only in the header. The moves add d2 = CB_DP − 0.03 to fixed depths,
                // so at CB_DP 0.03 they reach Z−0.85 and −1.035, then −1.025, −1.05, −1.055 and
                // −1.065.
                decimal d1 = dp1 + CB_DP;
                decimal d2 = CB_DP - dp2;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR -24 ORB FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(dp1).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(d1).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G90 Z0.1 ");
                subProg.AppendLine("(LINEAR INTERPOLATION ) ");
                subProg.Append("G90 G01 Z-").Append(d2 + 0.85m).AppendLine(" F10.");
                subProg.AppendLine("G04 P1. ");
                // The feed falls from F10 to F0.1 for the last 0.185 (1.035 − 0.85) of the first
                // plunge, with a one-second dwell at each stop.
                subProg.Append("G01 Z-").Append(d2 + 1.035m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G00 Z0.1 ");
                subProg.Append("G01 G90 Z-").Append(d2 + 1.025m).AppendLine(" F25.");
                subProg.AppendLine("G04 P1. ");
                // The second sequence deepens in steps of 0.025, 0.005 and 0.01 with dwells of
                // two, two and three seconds. It ends 0.03 below the first sequence's deepest
                // point (1.065 − 1.035).
                subProg.Append("G01 Z-").Append(d2 + 1.05m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(d2 + 1.055m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 G90 Z-").Append(d2 + 1.065m).AppendLine(" F0.05");
                subProg.AppendLine("G04 P3.");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the -24 counterbore-and-open subroutine: one G13 pass at the counterbore, then a
        /// helix around the bore centre.
        /// </summary>
        private void SAE_24_ORB_Steel_OP1_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // Z1 stops 0.003 short of CB_DP (0.027 for a 0.03 depth), and the header prints
                // Z1, not CB_DP. For 2.56, I1 is (2.56 − 0.75) / 2 = 0.905.
                decimal Z1 = CB_DP - 0.003m;
                decimal I1 = (SFDia - 0.75m) / 2;
                decimal I2 = 0.527m;
                subProg.AppendLine();
                subProg.AppendLine("(SUB PROGRAM FOR -24 ORB COUNTERBORE) ");
                subProg.AppendLine("(AND OPEN FOR -24 ORB 1.803 DIA.) ");
                subProg.Append("(CB = ").Append(Z1).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(Z1).AppendLine();
                subProg.Append("G13 I").Append(I1).AppendLine(" F36.");
                subProg.AppendLine("G00 G90 Z0.");
                // The step of X−0.527 puts the tool on a 0.527 radius, so each G03 with I0.527
                // circles the bore centre.
                subProg.Append("G91 X-").Append(I2).AppendLine();
                // Each circle drops 0.1 in incremental Z and L10 repeats it ten times, 1.0 in all.
                // A flat circle then cleans the floor, and the G01 returns the tool to the centre.
                subProg.Append("G03 I").Append(I2).AppendLine(" Z-0.1 F36. L10");
                subProg.Append("G03 I").Append(I2).AppendLine();
                subProg.Append("G01 G91 X").Append(I2).AppendLine();
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the -24 45° chamfer subroutine.
        /// </summary>
        private void SAE_24_ORB_Steel_OP2_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // The depth is 0.28 plus the excess of CB_DP over 0.03, applied incrementally from
                // Z0; at CB_DP 0.05 that is 0.30.
                decimal Z1 = 0.28m + (CB_DP - 0.03m);
                decimal X1 = 0.466m;
                subProg.AppendLine();
                subProg.AppendLine("(SUB 45 DEGREE MILLING FOR -24 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                subProg.Append("G91 Z-").Append(Z1).AppendLine();
                // A semicircle of X0.466 with R0.233 (X1 / 2) leads in. Three circles of radius
                // 0.466 centred on the start point then descend 0.06 each, 0.18 in all.
                subProg.Append("G03 X").Append(X1).Append(" R").Append(X1 / 2).AppendLine(" F24.");
                subProg.Append("G03 I-").Append(X1).AppendLine(" Z-0.06 L3");
                subProg.Append("G03 I-").Append(X1).AppendLine();
                // The mirror semicircle returns the tool to the centre after the flat finishing
                // circle.
                subProg.Append("G03 X-").Append(X1).Append(" R").Append(X1 / 2).AppendLine();
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the -24 15° chamfer subroutine. Only the depth depends on the input; the G13 K,
        /// I, Q and feed words are fixed.
        /// </summary>
        private void SAE_24_ORB_Steel_OP3_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // The depth is 0.169 plus the excess of CB_DP over 0.03, so CB_DP 0.05 gives
                // 0.189. It is taken in absolute mode from Z0, which has the same effect as the
                // incremental move used in the 45° chamfer.
                decimal Z1 = 0.169m + (CB_DP - 0.03m);
                subProg.AppendLine();
                subProg.AppendLine("(SUB 15 DEGREE MILLING FOR -24 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                subProg.Append("Z-").Append(Z1).AppendLine();
                subProg.AppendLine("G13 K0.59 I0.57 Q0.01 F36.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the -24 re-mill pass. Unlike the first operation, it cuts at the full CB_DP
        /// rather than 0.003 short, with the same (SFDia − 0.75) / 2 offset.
        /// </summary>
        private void SAE_24_ORB_Steel_OP4_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal I = (SFDia - 0.75m) / 2;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR REMILL COUNTERBORE -24 SPOT FACE) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CB_DP).AppendLine();
                subProg.Append("G13 I").Append(I).AppendLine(" F36.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the single-pass -24 thread mill with offset D05 at F5/F10. The 0.243 lead-in
        /// plus the 0.3 arc equals the 0.543 circle radius.
        /// </summary>
        private void SAE_24_ORB_Al_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                //New ISCAR .790 DIA. THREAD MILL
                decimal Z = 0.9m + CB_DP - 0.03m;
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR NEW ISCAR .790 MULTI THREAD MILL )");
                subProg.AppendLine("( AS FOR SAE-24 ORB @ 0.03 LS ) ");
                subProg.AppendLine("( MATERIAL: ALUM) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(Z).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. )");
                subProg.AppendLine("G91 G01 G41 D05 X0.243 F35.");
                subProg.AppendLine("G03 G91 X0.3 R0.15 Z0.0104 F5.");
                subProg.AppendLine("G03 I-0.543 Z0.0833 F10. ");
                subProg.AppendLine("G03 G91 X-0.3 R0.15 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                subProg.AppendLine("G01 G40 X-0.243 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the two-pass -24 thread mill with offset D07 at F3/F6 on both passes, using the
        /// same 0.243 + 0.3 = 0.543 geometry.
        /// </summary>
        private void SAE_24_ORB_Steel_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // New ISCAR .790 DIA. THREAD MILL
                decimal Z = 0.9m + CB_DP - 0.03m;
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR NEW ISCAR .790 MULTI THREAD MILL ) ");
                subProg.AppendLine("( AS FOR SAE-24 ORB @ 0.03 LS ) ");
                subProg.AppendLine("( DATE: SEPT.08/2003) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(Z).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                subProg.AppendLine("G91 G01 G41 D07 X0.243 F35.");
                subProg.AppendLine("G03 G91 X0.3 R0.15 Z0.0104 F3.");
                subProg.AppendLine("G03 I-0.543 Z0.0833  F6.");
                subProg.AppendLine("G03 G91 X-0.3 R0.15 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.243 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                // A two-second dwell at Z1 separates the passes. The second pass re-enters at the
                // same absolute depth Z.
                subProg.AppendLine("( 2ND PASS ) ");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G90 G01 Z-").Append(Z).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                subProg.AppendLine("G91 G01 G41 D07 X0.243 F35.");
                subProg.AppendLine("G03 G91 X0.3 R0.15 Z0.0104 F3.");
                subProg.AppendLine("G03 I-0.543 Z0.0834  F6.");
                subProg.AppendLine("G03 G91 X-0.3 R0.15  Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.243 F35.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Emits -32 ORB code only when the machine combo shows its first item; any other selection
        /// appends nothing.
        /// </summary>
        private void SAE_32_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (this.machCombox.Text == this.machCombox.Items[0].ToString())
                    this.SAE_32_ORB_Haas(modeList, index);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Uses 3.5 as the default spot-face diameter. Both material branches run a profile method,
        /// then the thread mill at 2920 + index and the chamfer at 2910 + index. With index 2, the
        /// thread mill is N2922 and the chamfer N2912.
        /// </summary>
        private void SAE_32_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                decimal SFDia_Dflt = 3.5m;
                decimal CB_Dia;
                decimal CB_DP;
                string OrbType;
                Set_CB_Dia_DP(modeList, SFDia_Dflt, out CB_Dia, out CB_DP, out OrbType);

                StringBuilder cmnt = new StringBuilder();
                cmnt.Append("(45 DEG CHAMFER ) ").Append(OrbType).Append(" CAVITY) ");

                StringBuilder msg = new StringBuilder();
                msg.Append("(SUB FOR 45 DEG CHAMFER ").Append(OrbType).Append(" ");

                // The -32 labels run in bands of ten from 2870 to 2920 plus index, so they stay
                // distinct only while index is 0 to 9.
                int chamferOrbComCavityLineNo = 2910 + index;
                if (this.materialCombox.Text == this.materialCombox.Items[0].ToString())
                {
                    // The first material item selects the profile method whose chamfer operations
                    // pass 4500 to M97ModFn. The thread step here passes 7300 where the other
                    // branch passes 4300.
                    modeList = this.SAE_32_ORB_Al_ProfileOp(modeList, CB_Dia, CB_DP, SFDia_Dflt, sb, index);
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -32 ORB) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", sb.ToString(), 2920 + index, true, true, 7300);
                    this.SAE_32_ORB_Al_Thread_Sub(CB_DP, 2920 + index);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmnt, msg, chamferOrbComCavityLineNo, 4500);
                }
                else
                {
                    modeList = this.SAE_32_ORB_Steel_ProfileOp(modeList, CB_Dia, CB_DP, SFDia_Dflt, sb, index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -32 ORB) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", sb.ToString(), 2920 + index, true, true, 4300);
                    this.SAE_32_ORB_Steel_Thread_Sub(CB_DP, 2920 + index);

                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmnt, msg, chamferOrbComCavityLineNo, 3500);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Registers the same four -32 subroutines under the same labels as the steel version. The
        /// two methods differ only in the last M97ModFn argument for operations 2 and 3: 4500 here,
        /// 3500 there.
        /// </summary>
        private List<ModeData> SAE_32_ORB_Al_ProfileOp(List<ModeData> modeList, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, StringBuilder sb, int index)
        {
            if (CB_Dia == Dia_Dflt && CB_DP == 0.03m) // Default combination
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(1st OPERATION FOR -32 ORB) ");
                sb.Append("(0.7500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE ) ");
                M97ModFn(modeList, "56", sb.ToString(), 2870 + index, true, true, 4500);
                this.SAE_32_ORB_OP1_Sub(CB_DP, CB_Dia, 2870 + index);
            }

            sb.Remove(0, sb.Length);
            sb.AppendLine("(2nd OPERATION FOR -32 ORB) ");
            sb.Append("(45 DEGREE CHAMFER) ");
            M97ModFn(modeList, "69", sb.ToString(), 2880 + index, true, true, 4500);
            this.SAE_32_ORB_OP2_Sub(CB_DP, 2880 + index);

            sb.Remove(0, sb.Length);
            sb.AppendLine("(3rd OPERATION FOR -32 ORB) ");
            sb.Append("(15 DEGREE CHAMFER) ");
            M97ModFn(modeList, "71", sb.ToString(), 2890 + index, true, true, 4500);
            this.SAE_32_ORB_OP3_Sub(CB_DP, 2890 + index);

            if (CB_Dia == Dia_Dflt && CB_DP == 0.03m) // Default combination
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(4th OPERATION FOR -32 ORB) ");
                sb.Append("(0.7500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE) ");
                // The 4th-operation header built in sb is passed to M97ModFn together with the
                // subroutine body.
                M97ModFn(modeList, "56", sb.ToString(), 2900 + index, true, true, 4500);
                this.SAE_32_ORB_OP4_Sub(CB_DP, CB_Dia, 2900 + index);
            }

            return modeList;
        }

        /// <summary>
        /// This method calls the same builders as the other -32 profile method, and the second and
        /// third operations run on every call. CheckToAddSubroutine is consulted for each label, so
        /// the gate is applied per label whichever profile method runs.
        /// </summary>
        private List<ModeData> SAE_32_ORB_Steel_ProfileOp(List<ModeData> modeList, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, StringBuilder sb, int index)
        {
            if (CB_Dia == Dia_Dflt && CB_DP == 0.03m) // Default combination
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(1st OPERATION FOR -32 ORB) ");
                sb.Append("(0.7500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE ) ");
                M97ModFn(modeList, "56", sb.ToString(), 2870 + index, true, true, 4500);
                this.SAE_32_ORB_OP1_Sub(CB_DP, CB_Dia, 2870 + index);
            }

            sb.Remove(0, sb.Length);
            sb.AppendLine("(2nd OPERATION FOR -32 ORB) ");
            sb.Append("(45 DEGREE CHAMFER) ");
            M97ModFn(modeList, "69", sb.ToString(), 2880 + index, true, true, 3500);
            this.SAE_32_ORB_OP2_Sub(CB_DP, 2880 + index);

            sb.Remove(0, sb.Length);
            sb.AppendLine("(3rd OPERATION FOR -32 ORB) ");
            sb.Append("(15 DEGREE CHAMFER) ");
            M97ModFn(modeList, "71", sb.ToString(), 2890 + index, true, true, 3500);
            this.SAE_32_ORB_OP3_Sub(CB_DP, 2890 + index);

            if (CB_Dia == Dia_Dflt && CB_DP == 0.03m) // Default combination
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(4th OPERATION FOR -32 ORB) ");
                sb.Append("(0.7500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE) ");
                // The 4th-operation header built in sb is passed to M97ModFn together with the
                // subroutine body.
                M97ModFn(modeList, "56", sb.ToString(), 2900 + index, true, true, 4500);
                this.SAE_32_ORB_OP4_Sub(CB_DP, CB_Dia, 2900 + index);
            }

            return modeList;
        }

        /// <summary>
        /// Appends the -32 counterbore-and-open subroutine. For the 3.5 default, I1 is (3.5 − 0.75)
        /// / 2 = 1.375 at F40.
        /// </summary>
        private void SAE_32_ORB_OP1_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal Z1 = CB_DP - 0.003m;
                decimal I1 = (SFDia - 0.75m) / 2;
                decimal I2 = 0.838m;
                subProg.AppendLine();
                subProg.AppendLine("(SUB PROGRAM FOR -32 ORB COUNTERBORE) ");
                subProg.AppendLine("(AND OPEN FOR -32 ORB 1.803 DIA.) ");
                subProg.Append("(CB = ").Append(Z1).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(Z1).AppendLine();
                subProg.Append("G13 I").Append(I1).AppendLine(" F40.");
                // The helix starts from Z0.04, where the -24 version starts from Z0. Ten drops of
                // 0.1 on a 0.838 radius therefore end at Z−0.96.
                subProg.AppendLine("G00 G90 Z0.04");
                subProg.Append("G91 X-").Append(I2).AppendLine();
                subProg.Append("G03 I").Append(I2).AppendLine(" Z-0.1 F37. L10");
                subProg.Append("G03 I").Append(I2).AppendLine();
                subProg.Append("G01 G91 X").Append(I2).AppendLine();
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the -32 45° chamfer subroutine, with the same lead-in, three-step descent and
        /// lead-out pattern as the -24 version.
        /// </summary>
        private void SAE_32_ORB_OP2_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // The depth is 0.285 plus the excess of CB_DP over 0.03. The 0.775 radius gives
                // lead-in and lead-out arcs of R0.3875.
                decimal Z1 = 0.285m + (CB_DP - 0.03m);
                decimal X1 = 0.775m;
                subProg.AppendLine();
                subProg.AppendLine("(SUB 45 DEGREE MILLING FOR -32 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                subProg.Append("G91 Z-").Append(Z1).AppendLine();
                subProg.Append("G03 X").Append(X1).Append(" R").Append(X1 / 2).AppendLine(" F24.");
                subProg.Append("G03 I-").Append(X1).AppendLine(" Z-0.06 L3");
                subProg.Append("G03 I-").Append(X1).AppendLine();
                subProg.Append("G03 X-").Append(X1).Append(" R").Append(X1 / 2).AppendLine();
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the -32 15° chamfer subroutine at depth 0.174 plus the excess of CB_DP over
        /// 0.03. The G13 words are fixed at K0.901, I0.871, Q0.01 and F25.
        /// </summary>
        private void SAE_32_ORB_OP3_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal Z1 = 0.174m + (CB_DP - 0.03m);
                subProg.AppendLine();
                subProg.AppendLine("(SUB 15 DEGREE MILLING FOR -32 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                subProg.Append("Z-").Append(Z1).AppendLine();
                subProg.AppendLine("G13 K0.901 I0.871 Q0.01 F25.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        private void SAE_32_ORB_OP4_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal I = (SFDia - 0.75m) / 2;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR REMILL COUNTERBORE -32 SPOT FACE) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CB_DP).AppendLine();
                subProg.Append("G13 I").Append(I).AppendLine(" F36.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }
    }
}
