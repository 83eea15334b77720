/*
 * Builds G-code for SAE -12, -14 and -16 O-ring boss ports and appends it to shared builders. The
 * selector methods check the machine and material combo boxes. The profile methods register each
 * operation through M97ModFn with a header, a tool code and a line number made of a fixed base
 * plus index. Each *_Sub method then appends the matching subroutine to subProg under that same N
 * number, ending with M99. Every subroutine writer first asks CheckToAddSubroutine about its
 * number and appends nothing when that returns false. Most depths shift with how far CB_DP differs
 * from 0.03.
 */
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using CaldeVo.Common;
namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        #region SAE -12 ORB processing
        /// <summary>
        /// Adds the steel profile operations for a -12 port and returns the same list it was given.
        /// Operations 2 and 3 are always added. Operations 1 and 4 are added only when the
        /// counterbore is the default diameter at 0.03 depth. Their bases are 2320, 2330, 2340 and
        /// 2350, each plus index.
        /// </summary>
        private List<ModeData> SAE_12_ORB_Steel_ProfileOp(List<ModeData> modeList, int index, StringBuilder sb, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt)
        {
            // Decimal equality compares values, so a depth of 0.030 also matches .03M. Any other
            // depth, or a diameter other than the default, skips the counterbore mill.
            if (CB_Dia == Dia_Dflt && CB_DP == .03M)
            {
                // sb is reused for every header, so it is cleared first to keep the previous
                // operation's text out. M97ModFn gets a string from ToString, so later edits to sb
                // do not change what it received.
                sb.Remove(0, sb.Length);
                sb.AppendLine("(1st OPERATION FOR -12 ORB) ");
                sb.Append("(0.7500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE ) ");
                // The subroutine written next uses the same number, 2320 + index, as its N label.
                M97ModFn(modeList, "56", sb.ToString(), 2320 + index, true, true, 4500m);
                // The 0.75 tool diameter is passed in so the subroutine can turn the requested
                // diameter into a radial path offset.
                SAE_12_ORB_OP1_Sub(CB_DP, CB_Dia, .75M, 2320 + index);
            }

            sb.Remove(0, sb.Length);
            sb.AppendLine("(2nd OPERATION FOR -12 ORB) ");
            sb.Append("(45 DEGREE CHAMFER) ");
            M97ModFn(modeList, "69", sb.ToString(), 2330 + index, true, true, 3500m);
            // Only the depth is passed here; the chamfer path size is fixed inside the subroutine.
            SAE_12_ORB_OP2_Sub(CB_DP, 2330 + index);

            sb.Remove(0, sb.Length);
            sb.AppendLine("(3rd OPERATION FOR -12 ORB) ");
            sb.Append("(15 DEGREE CHAMFER) ");
            M97ModFn(modeList, "71", sb.ToString(), 2340 + index, true, true, 3500m);
            SAE_12_ORB_OP3_Sub(CB_DP, 2340 + index);

            // This is the same test as for the first operation, so the re-mill is added exactly
            // when the counterbore mill was.
            if (CB_Dia == Dia_Dflt && CB_DP == .03M)
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(4th OPERATION FOR -12 ORB) ");
                sb.Append("(0.7500 RE-MILLING ").Append(CB_Dia).Append(" DIA. SPOT FACE FOR -12 ORB) ");
                M97ModFn(modeList, "56", sb.ToString(), 2350 + index, true, true, 4500m);
                SAE_12_ORB_OP4_Sub(CB_DP, CB_Dia, .75M, 2350 + index);
            }

            return modeList;
        }

        /// <summary>
        /// Writes the -12 aluminum form-tool subroutine. At S400 it plunges in three steps
        /// separated by dwells, then retracts. It returns at S100 for a second pass that creeps to
        /// a slightly deeper bottom.
        /// </summary>
        private void SAE_12_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                // op1_z_dp and TL_DP appear only in the emitted comment line, for example 0.965 +
                // 0.03 = 0.995. The actual Z moves use subTL_DP plus fixed offsets.
                decimal op1_z_dp = .965M;
                decimal chamfer_15 = .028M;

                decimal TL_DP = op1_z_dp + CB_DP;
                // subTL_DP shifts every depth by CB_DP minus the chamfer allowance. For example,
                // CB_DP 0.03 gives 0.002, so the first plunge is Z-0.822 and the deepest is
                // Z-0.995. A CB_DP below 0.028 makes subTL_DP negative and raises every depth.
                decimal subTL_DP = CB_DP - chamfer_15;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR -12 ORB FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(op1_z_dp).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TL_DP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G00 G90 Z0.1");

                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                // The minus sign is literal text, so depths are computed as positive decimals.
                // Decimal keeps its scale, so 0.002 + .82 prints as 0.822.
                subProg.Append("G90 G01 Z-").Append(subTL_DP + .82M).AppendLine(" F4.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append((subTL_DP + .9550M)).AppendLine(" F1.6");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append((subTL_DP + .965M)).AppendLine(" F0.8");
                subProg.AppendLine("G04 P0.5");
                // The tool retracts to Z1. before the spindle speed drops, then comes back to Z0.1
                // for the second pass.
                subProg.AppendLine("G01 G90 Z1. F50.");
                subProg.AppendLine("(CHANGE SLOWER SPEED) ");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G00 G90 Z0.1");
                // The second pass re-enters quickly at F50 to 0.955 below subTL_DP, just short of
                // the first pass bottom at 0.965. It then finishes in small steps at feeds as low
                // as F0.1.
                subProg.Append("G01 G90 Z-").Append((subTL_DP + .955M)).AppendLine(" F50.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append((subTL_DP + .978M)).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append((subTL_DP + .988M)).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append((subTL_DP + .993M)).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace; every
                // method here uses this pattern.
                throw;
            }
        }

        /// <summary>
        /// Steel counterpart of the -12 form subroutine. At S200 it plunges in two feed stages to
        /// 1.035 below subTL_DP and retracts. Finishing steps at S100 then reach 1.065 below it.
        /// </summary>
        private void SAE_12_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }
                decimal op1_z_dp = 1.035M;
                decimal chamfer_15 = .030M;

                decimal TL_DP = op1_z_dp + CB_DP;
                // With chamfer_15 at 0.030 and CB_DP at 0.03, subTL_DP is 0.000. The plunges then
                // land at Z-0.875 and Z-1.035, and the final step at Z-1.065.
                decimal subTL_DP = CB_DP - chamfer_15;

                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR FINISH -12 ORB, NEW METCUT HSS FORMTOOL) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(op1_z_dp).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TL_DP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G00 G90 Z0.1 ");
                subProg.Append("G01 G90 Z-").Append((subTL_DP + .875M)).AppendLine(" F2. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 G90 Z-").Append((subTL_DP + 1.035M)).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1");
                // The tool returns at F50 to 1.025, which is 0.01 above the first pass bottom,
                // before the slow feeds take over.
                subProg.Append("G01 Z-").Append((subTL_DP + 1.025M)).AppendLine(" F50. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append((subTL_DP + 1.045M)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append((subTL_DP + 1.055M)).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append((subTL_DP + 1.065M)).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 G90 Z0.1 F50. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the -12 counterbore subroutine. It goes to depth and mills the ring with G13
        /// using PathDia. It then steps sideways and makes descending circles of radius
        /// PathDiaIncre before moving back to center.
        /// </summary>
        private void SAE_12_ORB_OP1_Sub(decimal CB_DP, decimal SFDia, decimal TlDia, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                // The counterbore is cut 0.002 shallower than CB_DP; the re-mill in operation 4
                // later goes to the full CB_DP.
                decimal CBSubZ_Value = CB_DP - .002M;

                // These are radius-based offsets from the tool to the target diameters. For
                // example, SFDia 1.65 with the 0.75 tool gives 0.45. The 0.986 opening gives
                // PathDiaIncre = (0.986 - 0.75) / 2 = 0.118.
                decimal PathDia = (SFDia - TlDia) / 2;
                decimal PathDiaIncre = (.986M - TlDia) / 2;

                subProg.AppendLine();
                subProg.AppendLine("(SUB PROGRAM FOR -12 ORB COUNTERBORE) ");
                subProg.AppendLine("(AND OPEN FOR -12 ORB 0.986 DIA.) ");
                subProg.Append("(CB = ").Append(CBSubZ_Value).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CBSubZ_Value).AppendLine();
                subProg.Append("G13 I").Append(PathDia).AppendLine(" F25.");
                // This incremental move of -PathDiaIncre puts the tool off center, so the G03 arcs
                // with I+PathDiaIncre circle the original center.
                subProg.Append("G91 X-").Append(PathDiaIncre).AppendLine();
                // These are helical circles that each lower Z by 0.1 incrementally, with L9 as
                // emitted. The next full circle, which has no Z word, cuts at the reached depth.
                subProg.Append("G03 I").Append(PathDiaIncre).AppendLine(" Z-0.1 L9");
                subProg.Append("G03 I").Append(PathDiaIncre).AppendLine();
                // Moving back by +PathDiaIncre cancels the earlier -PathDiaIncre, so the tool ends
                // over its start point before the retract.
                subProg.Append("G01 G91 X").Append(PathDiaIncre).AppendLine();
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
        /// Writes the -12 45-degree chamfer subroutine. It drops to depth and arcs out on a half
        /// circle. It then makes descending full circles and one level circle, and arcs back to the
        /// start.
        /// </summary>
        private void SAE_12_ORB_OP2_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                // 0.28 is the depth for CB_DP 0.03, shifted by the difference; for example, CB_DP
                // 0.05 gives 0.30.
                decimal cbSubZ_Value = .28M + (CB_DP - .03M);
                decimal PathDia = .052M;
                subProg.AppendLine();
                subProg.AppendLine("(SUB 45 DEGREE MILLING FOR -12 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                // Z0. is set in absolute mode first, so the incremental Z move that follows
                // amounts to an absolute depth below zero.
                subProg.AppendLine("G90 Z0.");
                subProg.Append("G91 Z-").Append(cbSubZ_Value).AppendLine();
                // A G03 that ends PathDia away with radius PathDia/2 is a half circle (0.052
                // chord, 0.026 radius). Its end point lies PathDia from the center used by
                // I-PathDia below.
                subProg.Append("G03 X").Append(PathDia).Append(" R").Append(PathDia / 2).AppendLine(" F26.");
                subProg.Append("G03 I-").Append(PathDia).AppendLine(" Z-0.06 L3");
                subProg.Append("G03 I-").Append(PathDia).AppendLine();
                // This mirrors the entry half circle, so the net X movement is zero before the
                // rapid retract.
                subProg.Append("G03 X-").Append(PathDia).Append(" R").Append(PathDia / 2).AppendLine();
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
        /// Writes the -12 15-degree chamfer subroutine; only the start depth depends on CB_DP, and
        /// the G13 words are fixed.
        /// </summary>
        private void SAE_12_ORB_OP3_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                // For example, CB_DP 0.03 gives Z-0.169, and CB_DP 0.06 gives Z-0.199.
                decimal cbSubZ_Value = .169M + (CB_DP - .03M);

                subProg.AppendLine();
                subProg.AppendLine("(SUB 15 DEGREE MILLING 1.148 DIA. FOR -12 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                // There is no G word on this line, so the G90 from the line before stays in effect
                // and this is an absolute depth.
                subProg.Append("Z-").Append(cbSubZ_Value).AppendLine();
                subProg.AppendLine("G13 K0.181 I0.128 Q0.01 F20.");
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
        /// Writes the -12 re-mill subroutine: a single G13 at the full CB_DP. It uses the same
        /// offset formula as operation 1, for example (1.65 - 0.75) / 2 = 0.45.
        /// </summary>
        private void SAE_12_ORB_OP4_Sub(decimal CB_DP, decimal SFDia, decimal TlDia, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                decimal PathDia = (SFDia - TlDia) / 2;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR .75 RE-MILL 1.65 COUNTERBORE FOR -12 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CB_DP).AppendLine();
                subProg.Append("G13 G91 I").Append(PathDia).AppendLine(" F36.");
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
        /// Writes the -12 aluminum thread-mill subroutine. It feeds to dp and turns on compensation
        /// while stepping out. It ramps on with a half arc, makes one helical circle and ramps off,
        /// then cancels compensation and retracts.
        /// </summary>
        private void SAE_12_ORB_Al_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                decimal initial_cb_dp = .03M;

                // The start depth follows CB_DP: 0.86 at 0.03 and 0.88 at 0.05.
                decimal dp = .86M + CB_DP - initial_cb_dp;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR ISCAR TOOL 0.79 THREAD MILL 1-1/16-12 NF FOR -12 ORB) ");
                subProg.AppendLine("(MATERIAL: ALUM) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                // The X-0.06 move that cancels compensation undoes this X0.06 lead-in, and the
                // X-0.08 ramp-off undoes the X0.08 ramp-on. The tool therefore ends back over its
                // start point.
                subProg.AppendLine("G91 G01 G41 D00 X0.06 F35.");
                subProg.AppendLine("( RAMPING ONTO WORK ) ");
                // The incremental Z values are positive, so the ramps and the helix climb. One
                // cycle rises 0.0104 + 0.0833 + 0.0104 = 0.1041.
                subProg.AppendLine("G03 G91 X0.08 R0.04 Z0.0104 F3. ");
                subProg.AppendLine("( HELICAL MILLING ) ");
                subProg.AppendLine("G03 G91 I-0.14 Z0.0833 F6. ");
                subProg.AppendLine("( RAMPING OFF WORK ) ");
                subProg.AppendLine("G03 G91 X-0.08 R0.04 Z0.0104 ");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.06 F35. ");
                subProg.AppendLine("G90 G00 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Steel version of the -12 thread subroutine, with a smaller lead-in (0.04), a smaller
        /// ramp (0.1) and slower feeds. The whole cycle runs twice with a dwell between the passes.
        /// </summary>
        private void SAE_12_ORB_Steel_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }
                decimal initial_cb_dp = .03M;

                decimal dp = .86M + CB_DP - initial_cb_dp;
                
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR ISCAR TOOL 0.79 THREAD MILL 1-1/16-12 NF FOR -12 ORB)");
                subProg.AppendLine("(MATERIAL: STEEL)");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN.)");
                subProg.AppendLine("G91 G01 G41 D00 X0.04 F1.5");
                subProg.AppendLine("G03 G91 X0.1 R0.05 Z0.0104 F1.5");
                subProg.AppendLine("G03 G91 I-0.14 Z0.0833 F3.");
                subProg.AppendLine("G03 G91 X-0.1 R0.05 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                subProg.AppendLine("G01 G40 X-0.04 F35.");
                subProg.AppendLine("G90 G00 Z1.");

                // The second pass repeats the first line for line from the same dp, so it retraces
                // the same helix.
                subProg.AppendLine("( 2ND PASS ) ");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G90 G01 Z-").Append(dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN.)");
                subProg.AppendLine("G91 G01 G41 D00 X0.04 F1.5");
                subProg.AppendLine("G03 G91 X0.1 R0.05 Z0.0104 F1.5");
                subProg.AppendLine("G03 G91 I-0.14 Z0.0833 F3.");
                subProg.AppendLine("G03 G91 X-0.1 R0.05 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                subProg.AppendLine("G01 G40 X-0.04 F35.");
                subProg.AppendLine("G90 G00 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region SAE -14 ORB processing
        /// <summary>
        /// Dispatches only when the machine combo box shows its first item; any other selection
        /// adds nothing for this port.
        /// </summary>
        private void SAE_14_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                // Compares the displayed text with the first item's text. With an empty item list,
                // Items[0] throws, and the catch rethrows it.
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_14_ORB_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Builds the -14 port sequence. It reads the counterbore diameter, depth and a label
        /// through Set_CB_Dia_DP and rejects diameters below 1.80. For aluminum it adds the form
        /// tool, thread mill and chamfer; for steel it adds the profile operations, thread mill and
        /// chamfer.
        /// </summary>
        private void SAE_14_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                decimal CB_Dia_Dflt = 1.80M;
                decimal CB_DP, CB_Dia;
                string comm;
                Set_CB_Dia_DP(modeList, CB_Dia_Dflt, out CB_Dia, out CB_DP, out comm);

                StringBuilder formatted_sb = new StringBuilder();
                // Builds two headers for ChamferOrbComCavity, one for the operation and one for
                // the subroutine. The second ends after comm and a space, with no closing
                // parenthesis added here.
                formatted_sb.Append("(45 DEG CHAMFER ").Append(comm).Append(" CAVITY) ");

                StringBuilder formatted_unformatted_sb = new StringBuilder();
                formatted_unformatted_sb.Append("(SUB FOR 45 DEG CHAMFER ").Append(comm).Append(" ");

                // The chamfer uses base 2470, which sits between the steel profile bases (2430 to
                // 2460) and the thread base (2480).
                int ChangeToolLineNo = 2470 + index;

                // This check comes after Set_CB_Dia_DP but before any M97ModFn call, so a rejected
                // diameter shows a message and adds nothing. For example, 1.75 is rejected and
                // 1.80 passes.
                if (CB_Dia < CB_Dia_Dflt)
                {
                    string message = "Counterbore diameter must be no less than " + CB_Dia_Dflt + "!";
                    MessageBox.Show(message);
                    return;
                }
                else
                {
                    // Only the first material item takes this branch; every other selection takes
                    // the steel branch.
                    if (materialCombox.Text == materialCombox.Items[0].ToString()) //Aluminum
                    {
                        sb.Remove(0, sb.Length);
                        sb.AppendLine("(-14 ORB FORMTOOL [NST] )");
                        sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                        // Uses tool code "00" with a header telling the operator to update or
                        // check the tool values. The form subroutine is written under 2490 +
                        // index.
                        M97ModFn(modeList, "00", sb.ToString(),
                            2490 + index, true, true, 1000m);
                        SAE_14_ORB_Form_Alum_Sub(CB_DP, 2490 + index);

                        sb.Remove(0, sb.Length);
                        sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -14 ORB) ");
                        sb.AppendLine("( THREADING 12 TPI) ");
                        sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                        // Both branches use the 2480 base for the thread mill; only the last
                        // argument differs, 7500 here against 4500 for steel.
                        M97ModFn(modeList, "48", sb.ToString(),
                            2480 + index, true, true, 7500m);
                        SAE_14_ORB_Al_Thread_Sub(CB_DP, 2480 + index);
                        ChamferOrbComCavity(modeList, CB_Dia, CB_DP, formatted_sb, formatted_unformatted_sb, ChangeToolLineNo, 4500m);
                    }
                    else //steel
                    {
                        // In steel, the profile operations are registered first, ahead of the
                        // thread and chamfer.
                        modeList = SAE_14_ORB_Steel_ProfileOp(modeList, sb, CB_Dia, CB_DP, CB_Dia_Dflt, index);

                        sb.Remove(0, sb.Length);
                        sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -14 ORB) ");
                        sb.AppendLine("( THREADING 12 TPI) ");
                        sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                        M97ModFn(modeList, "48", sb.ToString(),
                            2480 + index, true, true, 4500m);
                        SAE_14_ORB_Steel_Thread_Sub(CB_DP, 2480 + index);
                        ChamferOrbComCavity(modeList, CB_Dia, CB_DP, formatted_sb, formatted_unformatted_sb, ChangeToolLineNo, 4500m);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout as the -12 steel profile, with bases 2430 to 2460. Operations 1 and 4 depend
        /// on the default diameter and 0.03 depth, while 2 and 3 are always added. Here the 0.75
        /// tool diameter is fixed inside the subroutines instead of being passed.
        /// </summary>
        private List<ModeData> SAE_14_ORB_Steel_ProfileOp(List<ModeData> modeList, StringBuilder sb, decimal CB_Dia, decimal CB_DP, decimal Dia_Dflt, int index)
        {
            if (CB_Dia == Dia_Dflt && CB_DP == .03M)
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(1st OPERATION FOR -14 ORB) ");
                sb.Append("(0.7500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -14 ORB) ");
                M97ModFn(modeList, "56", sb.ToString(), 2430 + index, true, true, 4500m);
                SAE_14_ORB_OP1_Sub(CB_DP, CB_Dia, 2430 + index);
            }

            sb.Remove(0, sb.Length);
            sb.AppendLine("(2nd OPERATION FOR -14 ORB) ");
            sb.Append("(45 DEGREE CHAMFER) ");
            M97ModFn(modeList, "69", sb.ToString(), 2440 + index, true, true, 3500m);
            SAE_14_ORB_OP2_Sub(CB_DP, 2440 + index);

            sb.Remove(0, sb.Length);
            sb.AppendLine("(3rd OPERATION FOR -14 ORB) ");
            sb.Append("(15 DEGREE CHAMFER 0.75 DIA) ");
            M97ModFn(modeList, "71", sb.ToString(), 2450 + index, true, true, 3500m);
            SAE_14_ORB_OP3_Sub(CB_DP, 2450 + index);

            if (CB_Dia == Dia_Dflt && CB_DP == .03M)
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine("(4th OPERATION FOR -14 ORB) ");
                sb.Append("(0.7500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -14 ORB) ");
                M97ModFn(modeList, "56", sb.ToString(), 2460 + index, true, true, 4500m);
                SAE_14_ORB_OP4_Sub(CB_DP, CB_Dia, 2460 + index);
            }

            return modeList;
        }

        /// <summary>
        /// Writes the -14 aluminum form subroutine at S1150. It feeds in three moves to 0.9, 1.136
        /// and 1.166 below subTL_DP, with no second pass.
        /// </summary>
        private void SAE_14_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }
                decimal op1_z_dp = 1.136M;
                decimal chamfer_15 = .03M;

                decimal TL_DP = op1_z_dp + CB_DP;
                // With CB_DP and chamfer_15 both at 0.03, subTL_DP is 0.00 and the final depth is
                // Z-1.166. CB_DP 0.05 gives Z-1.186.
                decimal subTL_DP = CB_DP - chamfer_15;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR -14 ORB FORMTOOL, BORROWED FROM JORDAN) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(op1_z_dp).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TL_DP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S1150 M03");
                // The approach to Z0.1 uses G01 at F100 rather than a rapid move.
                subProg.AppendLine("G01 G90 Z0.1 F100.");
                subProg.Append("G90 G01 Z-").Append((subTL_DP + .9M)).AppendLine(" F14.");
                subProg.Append("G01 Z-").Append((subTL_DP + 1.136M)).AppendLine(" F5.");
                // There is no F word, so the F5. from the previous line stays in effect.
                subProg.Append("G01 Z-").Append((subTL_DP + 1.166M)).AppendLine();
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the -14 aluminum thread subroutine with the same depth formula and move pattern
        /// as -12. It uses a 0.053 lead-in, a 0.15 ramp, helix offset I-0.203 and offset register
        /// D05.
        /// </summary>
        private void SAE_14_ORB_Al_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }
                decimal initial_cb_dp = .03M;
                decimal dp = .86M + CB_DP - initial_cb_dp;

                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR ISCAR TOOL: 0.790 ISCAR THREAD MILL 1-3/16 x12 NF FOR -14 ORB)");
                subProg.AppendLine("( MATERIAL: ALUM)");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 G01 Z-").Append(dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. )");
                subProg.AppendLine("G91 G01 G41 D05 X0.053 F10.");
                subProg.AppendLine("G03 G91 X0.15 R0.075 Z0.0104 F4.");
                subProg.AppendLine("G03 G91 I-0.203 Z0.0833 F8.");
                subProg.AppendLine("G03 G91 X-0.15 R0.075 Z0.0104");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. )");
                subProg.AppendLine("G01 G40 X-0.053 F35.");
                subProg.AppendLine("G90 G00 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Steel -14 thread subroutine: two passes separated by a P2. dwell. The first pass uses
        /// D05 and the second D07, so each pass reads its own compensation register.
        /// </summary>
        private void SAE_14_ORB_Steel_Thread_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }
                decimal initial_cb_dp = .03M;

                decimal dp = .86M + CB_DP - initial_cb_dp;
                
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR ISCAR TOOL: 0.790 ISCAR THREAD MILL 1-3/16 x12 NF FOR -14 ORB) ");
                subProg.Append("N").Append(subLineNo).AppendLine();

                subProg.Append("G90 G01 Z-").Append(dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                subProg.AppendLine("G91 G01 G41 D05 X0.053 F1.5 ");
                subProg.AppendLine("G03 G91 X0.15 R0.075 Z0.0104 F1.5 ");
                subProg.AppendLine("G03 G91 I-0.203 Z0.0833 F8. ");
                subProg.AppendLine("G03 G91 X-0.15 R0.075 Z0.0104 ");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.053 F35. ");
                subProg.AppendLine("G90 G00 Z1. ");

                subProg.AppendLine("( 2ND PASS ) ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G90 G01 Z-").Append(dp).AppendLine(" F35.");
                subProg.AppendLine("( TURN ON CUTTER COMPEN. ) ");
                subProg.AppendLine("G91 G01 G41 D07 X0.053 F1.5 ");
                subProg.AppendLine("G03 G91 X0.15 R0.075 Z0.0104 F1.5");
                subProg.AppendLine("G03 G91 I-0.203 Z0.0833 F8. ");
                subProg.AppendLine("G03 G91 X-0.15 R0.075 Z0.0104 ");
                subProg.AppendLine("( TURN OFF CUTTER COMPEN. ) ");
                subProg.AppendLine("G01 G40 X-0.053 F35. ");
                subProg.AppendLine("G90 G00 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the -14 counterbore subroutine. It cuts 0.003 above CB_DP with a ring offset
        /// based on a fixed 0.75 tool. The opening radius is a fixed 0.177 instead of one computed
        /// from a diameter.
        /// </summary>
        private void SAE_14_ORB_OP1_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                decimal CBSubZ_Value = CB_DP - .003M;
                // For example, SFDia 1.80 gives (1.80 - 0.75) / 2 = 0.525.
                decimal PathDia = (SFDia - .75M) / 2;

                decimal PathDiaIncre = .177M;

                subProg.AppendLine();
                subProg.AppendLine("(SUB PROGRAM FOR -14 ORB COUNTERBORE) ");
                // This uses Append rather than AppendLine, so the CB comment that follows lands on
                // the same output line.
                subProg.Append("(AND OPEN .1.104 DIA.) ");
                subProg.Append("(CB = ").Append(CBSubZ_Value).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CBSubZ_Value).AppendLine();
                subProg.Append("G13 I").Append(PathDia).AppendLine(" F25.");
                subProg.Append("G91 X-").Append(PathDiaIncre).AppendLine();
                subProg.Append("G03 I").Append(PathDiaIncre).AppendLine(" Z-0.1 L9");
                subProg.Append("G03 I").Append(PathDiaIncre).AppendLine();
                subProg.Append("G01 G91 X").Append(PathDiaIncre).AppendLine();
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
        /// Same path as the -12 45-degree chamfer, but with PathDia 0.114, so the entry and exit
        /// arcs have radius 0.057.
        /// </summary>
        private void SAE_14_ORB_OP2_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                decimal cbSubZ_Value = .28M + (CB_DP - .03M);
                decimal PathDia = .114M;
                subProg.AppendLine();
                subProg.AppendLine("(SUB 45 DEGREE MILLING FOR -14 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                subProg.Append("G91 Z-").Append(cbSubZ_Value).AppendLine();
                subProg.Append("G03 X").Append(PathDia).Append(" R").Append(PathDia / 2).AppendLine(" F26.");
                subProg.Append("G03 I-").Append(PathDia).AppendLine(" Z-0.06 L3");
                subProg.Append("G03 I-").Append(PathDia).AppendLine();
                subProg.Append("G03 X-").Append(PathDia).Append(" R").Append(PathDia / 2).AppendLine();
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
        /// Writes the -14 15-degree chamfer subroutine. The start depth is 0.169 at CB_DP 0.03 and
        /// shifts with CB_DP; the G13 words are fixed.
        /// </summary>
        private void SAE_14_ORB_OP3_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                decimal cbSubZ_Value = .169M + (CB_DP - .03M);

                subProg.AppendLine();
                subProg.AppendLine("(SUB 15 DEGREE MILLING FOR -14 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.");
                subProg.Append("Z-").Append(cbSubZ_Value).AppendLine();
                subProg.AppendLine("G13 K0.2435 I0.2 Q0.01 F25.");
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
        /// Writes the -14 re-mill subroutine at the full CB_DP, with the offset based on the fixed
        /// 0.75 tool; for example, 1.80 gives 0.525.
        /// </summary>
        private void SAE_14_ORB_OP4_Sub(decimal CB_DP, decimal SFDia, int subLineNo)
        {
            try
            {
                if (CheckToAddSubroutine(subLineNo) == false)
                {
                    return;
                }

                decimal PathDia = (SFDia - .75M) / 2;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR .75 RE-MILL COUNTERBORE FOR -14 ORB) ");
                subProg.Append("(CB = ").Append(CB_DP).AppendLine(" DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.Append("G90 Z-").Append(CB_DP).AppendLine();
                subProg.Append("G13 G91 I").Append(PathDia).AppendLine(" F36.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region SAE -16 ORB processing
        /// <summary>
        /// Follows the same dispatch rule as -14: only the first machine selection adds anything,
        /// through SAE_16_ORB_Haas.
        /// </summary>
        private void SAE_16_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_16_ORB_Haas(modeList, index);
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
