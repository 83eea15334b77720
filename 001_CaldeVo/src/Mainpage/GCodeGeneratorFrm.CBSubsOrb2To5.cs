/*
 * Generates G-code subroutine text for SAE -2 to -5 ORB cavities, covering counterbore milling,
 * chamfering, form-tool and tapping steps. Each SAE_n_ORB entry continues only when the first
 * machine entry is selected, and then calls its ..._Haas method. That method gets the counterbore
 * diameter and depth from Set_CB_Dia_DP. It adds main-program calls through M97ModFn and G84ModFn,
 * and it writes each called subroutine into the shared subProg builder under the same N number, so
 * the call and the label agree. The material selection chooses between an aluminium form-tool
 * subroutine and a steel one. All writers append to subProg, so the order of calls is the order of
 * the text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
#region CounterBore & Chamfer Subroutine Programs


        /// <summary>
        /// Writes a counterbore roughing subroutine. The cutter steps out from the hole centre to
        /// the counterbore wall, spirals down with counter-clockwise helical circles of at most
        /// 0.05 depth each, makes one flat circle at the bottom, and returns to centre. All moves
        /// after the first Z0.1 are incremental. The tool must therefore start over the hole centre
        /// at the clearance height that the caller sets before the M97 call.
        /// </summary>
        private void RoughMillCBSub(decimal EndMillDia, decimal CB_DP, decimal SFDia, string subMsg, int subNumber)
        {
            try
            {
                // Nothing is written when CheckToAddSubroutine refuses the number, so a label is
                // appended only when that check allows it.
                if (!CheckToAddSubroutine(subNumber)) return;

                // This is the radial offset from the hole centre to where the cutter centre must
                // run for its edge to reach the counterbore wall. For example, SFDia 0.7 with a
                // 0.5 end mill gives (0.7 - 0.5) / 2 = 0.1.
                decimal CBExtraDia = (SFDia - EndMillDia) / 2;
                // Roughing stops 0.002 above the requested depth. FinishMillCBSub later cuts to
                // the full CB_DP.
                decimal loopingCutDepth = CB_DP - 0.002M;

                // This is the largest Z drop allowed in one helical revolution.
                decimal multiCutDepthlimit = 0.05M;

                subProg.AppendLine();
                // Writes a header such as "( SUB FOR .500 MILLING FOR -2 ORB 0.7 DIA. COUNTERBORE
                // 0.03DP) ". The caller's subMsg is left without a closing parenthesis so this
                // line can close it.
                subProg.Append(subMsg).Append(SFDia).Append(" DIA. COUNTERBORE ").Append(CB_DP).AppendLine("DP) ");
                subProg.Append("N").Append(subNumber).AppendLine();
                // An absolute move to Z0.1 followed by an incremental Z-0.1 puts the tool at Z0.
                // The incremental helical depths below then count from that level.
                subProg.AppendLine("G90 Z0.1 ");
                subProg.AppendLine("G91 G01 Z-0.1 F12.");
                subProg.Append("G01 X-").Append(CBExtraDia).AppendLine();

                // This test is the same as the loop condition. It only separates the multi-pass
                // case from the single-pass case, which also sets its own feed.
                if (loopingCutDepth > multiCutDepthlimit)
                {
                    while (loopingCutDepth > multiCutDepthlimit)
                    {
                        // Each line is one full helical revolution that drops exactly 0.05. For
                        // example, CB_DP 0.132 gives a looping depth of 0.130, so the loop emits
                        // two revolutions and leaves 0.030 for the remainder pass.
                        subProg.Append("G03 I").Append(CBExtraDia)
                            .Append(" Z-").Append(multiCutDepthlimit)
                            .AppendLine("  F25.");

                        loopingCutDepth = loopingCutDepth - multiCutDepthlimit;
                    }
                    // This writes the leftover depth, which is 0 < remainder ≤ 0.05. The line
                    // carries no F word, so the modal F25 from the loop applies. If the depth
                    // divides evenly, for example 0.1, the loop stops at 0.05 and that 0.05
                    // becomes this pass.
                    if (loopingCutDepth > 0.0000M)
                    {
                        subProg.Append("G03 I").Append(CBExtraDia).Append(" Z-").Append(loopingCutDepth).AppendLine();
                    }
                }
                else
                {
                    // This handles depths of 0.05 or less in one revolution. For example, CB_DP
                    // 0.03 gives a single "G03 I0.1 Z-0.028 F25." when the offset is 0.1.
                    subProg.Append("G03 I").Append(CBExtraDia).Append(" Z-").Append(loopingCutDepth).AppendLine(" F25.");
                }
                // This full circle has no Z move, so it cleans the floor and wall at the final
                // depth after the helix.
                subProg.Append("G03 I").Append(CBExtraDia).AppendLine();

                // This is a positive incremental X move of the same size as the step out, which
                // brings the cutter back to the hole centre before retracting.
                subProg.Append("G01 X").Append(CBExtraDia).AppendLine(" F12.");

                // The subroutine switches back to absolute mode before returning, so the main
                // program resumes in G90 rather than in the G91 set above.
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }


        /// <summary>
        /// Writes the counterbore finishing subroutine. Its toolpath is the same as RoughMillCBSub,
        /// but it cuts to the full CB_DP instead of stopping 0.002 short. The step-out, helix,
        /// floor circle and return to centre must stay matched to the rough version so both passes
        /// follow the same wall.
        /// </summary>
        private void FinishMillCBSub(decimal EndMillDia, decimal CB_DP, decimal SFDia, string subMsg, int subNumber)
        {
            try
            {
                if (!CheckToAddSubroutine(subNumber)) return;

                decimal CBExtraDia = (SFDia - EndMillDia) / 2;

                // For the default CB_DP of 0.03 this is not above 0.05, so the else branch emits
                // one helical revolution of Z-0.03 at F25.
                decimal loopingCutDepth = CB_DP;

                decimal multiCutDepthlimit = 0.05M;

                subProg.AppendLine();
                subProg.Append(subMsg).Append(SFDia).Append(" DIA. COUNTERBORE ").Append(CB_DP).AppendLine("DP) ");
                subProg.Append("N").Append(subNumber).AppendLine();
                subProg.AppendLine("G90 Z0.1 ");
                subProg.AppendLine("G91 G01 Z-0.1 F12.");
                subProg.Append("G01 X-").Append(CBExtraDia).AppendLine();

                if (loopingCutDepth > multiCutDepthlimit)
                {
                    while (loopingCutDepth > multiCutDepthlimit)
                    {
                        subProg.Append("G03 I").Append(CBExtraDia).Append(" Z-").Append(multiCutDepthlimit).AppendLine("  F25.");

                        // The remaining depth shrinks by 0.05 per revolution. Because the test is
                        // strictly greater-than, a remainder of exactly 0.05 is left for the pass
                        // below rather than cut here.
                        loopingCutDepth = loopingCutDepth - multiCutDepthlimit;
                    }
                    if (loopingCutDepth > 0.0000M)
                    {
                        subProg.Append("G03 I").Append(CBExtraDia).Append(" Z-").Append(loopingCutDepth).AppendLine();
                    }
                }
                else
                {
                    subProg.Append("G03 I").Append(CBExtraDia).Append(" Z-").Append(loopingCutDepth).AppendLine(" F25.");
                }
                // This is the flat cleanup circle at full depth. The tool is still offset from
                // centre until the move that follows.
                subProg.Append("G03 I").Append(CBExtraDia).AppendLine();


                subProg.Append("G01 X").Append(CBExtraDia).AppendLine(" F12.");

                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }

        /// <summary>
        /// Writes a rough counterbore subroutine that also cuts an inner ring sized by OpenHoleDia.
        /// It plunges to 0.002 short of CB_DP in absolute mode and clears the counterbore with one
        /// G13 circular move. It then steps out to the inner ring radius, cuts one full circle
        /// there, and returns before retracting.
        /// </summary>
        private void RoughMillDefaultCBandOpenHoleSub(decimal EndMillDia, decimal CB_DP, decimal SFDia, string subMsg, int subNumber, decimal OpenHoleDia)
        {
            try
            {
                if (!CheckToAddSubroutine(subNumber)) return;

                decimal CBExtraDia = (SFDia - EndMillDia) / 2;

                // As in RoughMillCBSub, roughing leaves 0.002 of depth for the finishing
                // subroutine, which plunges to the full CB_DP.
                decimal loopingCutDepth = CB_DP - 0.002M;

                // This is the radial offset for the inner circle, computed the same way as
                // CBExtraDia. For example, OpenHoleDia 0.6 with a 0.5 end mill gives 0.05.
                decimal InnerRingExtraDia = (OpenHoleDia - EndMillDia) / 2;


                subProg.AppendLine();
                subProg.Append(subMsg).Append(SFDia).Append(" DIA. COUNTERBORE ").Append(CB_DP).AppendLine("DP) ");
                subProg.Append("N").Append(subNumber).AppendLine();

                // The plunge is an absolute move straight to the rough depth from wherever the
                // caller left the tool. No Z0.1 and Z0 approach is made here, unlike the helical
                // subroutines.
                subProg.Append("G90 Z-").Append(loopingCutDepth).AppendLine();
                // The G91 on this line puts the following X moves in incremental mode. The step
                // out and the circle are therefore measured from wherever the G13 move leaves the
                // tool.
                subProg.Append("G13 G91 I").Append(CBExtraDia).AppendLine(" F36.");
                subProg.Append("G01 G91 X-").Append(InnerRingExtraDia).AppendLine();
                subProg.Append("G03 I").Append(InnerRingExtraDia).AppendLine();
                // The X here is positive, the opposite sign to the step out, so this move
                // returns the tool to centre. Keep the signs opposite to the step-out move if
                // either one changes.
                subProg.Append("G01 X").Append(InnerRingExtraDia).AppendLine(" F12.");

                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }


        /// <summary>
        /// Writes the finishing counterpart of RoughMillDefaultCBandOpenHoleSub. It plunges to the
        /// full CB_DP, makes one G13 circular move sized by the counterbore offset, and retracts.
        /// No inner ring is cut.
        /// </summary>
        private void FinishMillDefaultCBandOpenHoleSub(decimal EndMillDia, decimal CB_DP, decimal SFDia, string subMsg, int subNumber)
        {
            try
            {
                if (!CheckToAddSubroutine(subNumber)) return;

                decimal CBExtraDia = (SFDia - EndMillDia) / 2;

                decimal loopingCutDepth = CB_DP;

                subProg.AppendLine();
                subProg.Append(subMsg).Append(SFDia).Append(" DIA. COUNTERBORE ").Append(CB_DP).AppendLine("DP) ");
                subProg.Append("N").Append(subNumber).AppendLine();
                // This is an absolute plunge to the exact counterbore depth, for example Z-0.03
                // for the default depth.
                subProg.Append("G90 Z-").Append(loopingCutDepth).AppendLine();
                subProg.Append("G13 G91 I").Append(CBExtraDia).AppendLine(" F36.");
                subProg.AppendLine("G00 G90 Z1.");

                subProg.AppendLine("M99");
            }
            catch { throw; }
        }


        private void Chamfer_Sub(decimal SFDia, int ChamferSN, string subMsg)
        {
            try
            {
                string strChamfer = "N" + ChamferSN;

                // This scans the whole subProg text for "N" followed by the number. If that text
                // appears anywhere already written, no chamfer subroutine is added.
                if (subProg.ToString().Contains(strChamfer)) return;


                decimal CBChamferInnerDia = (SFDia / 2) - 0.2M;

                subProg.AppendLine();
                // Unlike the counterbore headers, this header carries only the diameter and no
                // depth.
                subProg.Append(subMsg).Append(SFDia).AppendLine(" DIA. COUNTERBORE) ");
                subProg.Append("N").Append(ChamferSN).AppendLine();
                subProg.AppendLine("G90 Z0.1");
                // The moves stay absolute from the line before, so the tool feeds to 0.025 below
                // Z0 before the circular move.
                subProg.AppendLine("G01 Z-0.025 F40.");
                subProg.Append("G13 I").Append(CBChamferInnerDia).AppendLine(" F60.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }

        #endregion

        #region SAE -2 ORB

        /// <summary>
        /// Adds -2 ORB operations only when the machine combo shows its first item. For any other
        /// selection, nothing is written. Items must hold at least one entry because Items[0] is
        /// read.
        /// </summary>
        private void SAE_2_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_2_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Builds the -2 ORB sequence. The counterbore size comes from Set_CB_Dia_DP, using a
        /// default of 0.7. The first material entry gets the form tool, tap and chamfer. Other
        /// materials get the form tool, tap and chamfer, plus a rough mill before the form tool and
        /// a finish mill after it, but only when the counterbore is the default 0.7 diameter and
        /// 0.03 deep. The catch only rethrows, so errors from any helper reach the caller
        /// unchanged.
        /// </summary>
        private void SAE_2_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sbExpect = new StringBuilder();
                // This value is passed to Set_CB_Dia_DP and also used in the later tests that
                // decide whether the steel path adds the 0.500 milling steps.
                decimal OrgCBDia = 0.7M;

                decimal CB_Dia, CB_DP;
                string CB_Str;
                // Set_CB_Dia_DP supplies the counterbore diameter, the depth and the text used in
                // the chamfer comments through out parameters.
                Set_CB_Dia_DP(modeList, OrgCBDia, out CB_Dia, out CB_DP, out CB_Str);

                StringBuilder cmt = new StringBuilder();
                cmt.Append("(45 DEG CHAMFER ").Append(CB_Str).Append(" CAVITY) ");

                StringBuilder csub = new StringBuilder();
                // This header is left without a closing parenthesis, like the subMsg strings that
                // the subroutine writers in this file complete.
                csub.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB_Str).Append(" ");

                // The -2 labels use the block 2000 to 2039: 2000 for rough, 2010 for finish, 2020
                // for chamfer and 2030 for form, each plus index. With index 3, for example, the
                // labels are 2003, 2013, 2023 and 2033. Index must stay below 10 so that one kind
                // of label does not reach the next one's base.
                int chamferSN = 2020 + index;

                // The first material entry takes the path that writes the subroutine headed
                // "MATERIAL: ALUMINUM". Every other entry takes the steel subroutine path.
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    // The same 2030 + index number goes to the M97 call and to the subroutine
                    // writer, so the call finds the label written right after it.
                    M97ModFn(modeList, "41", "(-2 ORB FORMTOOL ) ", 2030 + index, true, true, 800);
                    SAE_2_ORB_Form_Alum_Sub(CB_DP, 2030 + index);
                    G84ModFn(modeList, CB_DP, "2", "(5/16-24 NF TAP FOR -2 ORB) ", 0.45M, true, true, 600, 25.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 4500);
                }
                else
                {
                    // Decimal equality compares values, not scale, so 0.70 equals 0.7. Any other
                    // diameter or depth skips both milling steps.
                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        // The shared StringBuilder is cleared before each reuse, so the finish
                        // comment does not carry over the rough comment text.
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -2 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2000 + index, true, true, 4500);
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -2 ORB ", 2000 + index);
                    }
                    // The form tool runs after the optional rough mill and before the optional
                    // finish mill. Moving these calls changes the machining order in the main
                    // program.
                    M97ModFn(modeList, "28", "(-2 ORB CARBIDE FORMTOOL ) ", 2030 + index, true, true, 600);
                    SAE_2_ORB_Form_Steel_Sub(CB_DP, 2030 + index);


                    // This repeats the rough-mill test, so the finish mill is added exactly when
                    // the rough mill was.
                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -2 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2010 + index, true, true, 4500);
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -2 ORB ", 2010 + index);
                    }
                    // Tapping and chamfering come last on both material paths. The two paths
                    // differ here only in the numeric arguments passed.
                    G84ModFn(modeList, CB_DP, "2", "(5/16-24 NF TAP FOR -2 ORB) ", 0.49M, true, true, 200, 8.333M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 3500);
                }
            }
            catch { throw; }
        }


        /// <summary>
        /// Writes the -2 aluminium form-tool subroutine in two stages. The first stage runs at S800
        /// with a fixed approach to Z-0.506 followed by one deeper feed. The second runs at S200
        /// with three stepped plunges separated by dwells. Every depth after the approach is
        /// ZCutting plus a constant, so all of them move with CB_DP. The last plunge lands exactly
        /// on TLDP because 0.624 - 0.110 = 0.514.
        /// </summary>
        private void SAE_2_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal BASICDP = 0.514M;
                decimal FormCB = 0.110M;

                decimal TLDP = BASICDP + CB_DP;
                // For example, CB_DP 0.03 gives ZCutting = 0.03 - 0.110 = -0.080. The first-stage
                // target is then 0.510, the second-stage plunges are 0.500, 0.520 and 0.544, and
                // TLDP is 0.544.
                decimal ZCutting = CB_DP - FormCB;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR TW41 -2 ORB ECARBIDE FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(BASICDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S800 M03");
                // This approach depth is fixed and does not move with CB_DP, unlike the targets
                // that follow.
                subProg.AppendLine("G90 G01 Z-0.506 F10.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.59M).AppendLine(" F2.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("G04 P2.");

                // The second stage re-enters from Z0.1 at the lower speed. Each deeper plunge uses
                // a slower feed and is followed by a dwell.
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(ZCutting + 0.58M).AppendLine(" F10.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(ZCutting + 0.6M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(ZCutting + 0.624M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G00 G90 Z1. ");

                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        /// <summary>
        /// Writes the -2 steel form-tool subroutine. It follows the same two-stage pattern as the
        /// aluminium version but with its own offsets. The last plunge offset is 0.631, which is
        /// BASICDP 0.506 plus FormCB 0.125, so the final Z equals the TLDP shown in the header.
        /// With CB_DP 0.03 the header reads 0.536, and so does the last plunge.
        /// </summary>
        private void SAE_2_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal BASICDP = 0.506M;
                decimal FormCB = 0.125M;

                decimal TLDP = BASICDP + CB_DP;
                decimal ZCutting = CB_DP - FormCB;

                subProg.AppendLine();
                subProg.AppendLine("( -2 ORB CARBIDE TIP CUTTER) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(BASICDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S800 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(ZCutting + 0.461M).AppendLine(" F10.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.576M).AppendLine(" F2.");
                // This rapid retract carries an F word that the rapid itself does not use. The
                // feed value stays modal for later feed moves.
                subProg.AppendLine("G00 G90 Z1. F50.");
                subProg.AppendLine("G04 P1.");

                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.Append("G01 Z-").Append(ZCutting + 0.566M).AppendLine(" F25.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(ZCutting + 0.601M).AppendLine(" F0.4");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(ZCutting + 0.611M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                // This is the final plunge, landing on TLDP. Every earlier target is shallower and
                // each one feeds more slowly than the one before.
                subProg.Append("G01 Z-").Append(ZCutting + 0.631M).AppendLine(" F0.1");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }



        #endregion

        #region SAE -3 ORB


        /// <summary>
        /// Adds -3 ORB operations only when the machine combo shows its first item. It has the same
        /// shape as the -2 dispatcher.
        /// </summary>
        private void SAE_3_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_3_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }
        /// <summary>
        /// Builds the -3 ORB sequence with a default counterbore of 0.75. It uses the same
        /// structure as the -2 method: the material branch decides the form-tool subroutine, and
        /// the steel path adds rough and finish milling only for the default 0.75 diameter at 0.03
        /// depth.
        /// </summary>
        private void SAE_3_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sbExpect = new StringBuilder();
                decimal OrgCBDia = 0.75M;

                decimal CB_Dia, CB_DP;
                string CB_Str;
                Set_CB_Dia_DP(modeList, OrgCBDia, out CB_Dia, out CB_DP, out CB_Str);

                StringBuilder cmt = new StringBuilder();
                cmt.Append("(45 DEG CHAMFER ").Append(CB_Str).Append(" CAVITY) ");

                StringBuilder csub = new StringBuilder();
                csub.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB_Str).Append(" ");

                // The -3 labels use the block 2040 to 2079: 2040 for rough, 2050 for finish, 2060
                // for chamfer and 2070 for form, each plus index. This block follows straight
                // after the -2 block.
                int chamferSN = 2060 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    M97ModFn(modeList, "45", "(-3 ORB SOLID CARBIDE FORMTOOL ) ", 2070 + index, true, true, 400);
                    SAE_3_ORB_Form_Alum_Sub(CB_DP, 2070 + index);
                    G84ModFn(modeList, CB_DP, "4", "(3/8-24 NF TAP FOR -3 ORB) ", 0.49M, true, true, 480, 20.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 4500);
                }
                else
                {
                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -3 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2040 + index, true, true, 4500);
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -3 ORB ", 2040 + index);
                    }
                    M97ModFn(modeList, "45", "(-3 ORB CARBIDE FORMTOOL ) ", 2070 + index, true, true, 400);
                    SAE_3_ORB_Form_Steel_Sub(CB_DP, 2070 + index);

                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -3 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2050 + index, true, true, 4500);
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -3 ORB ", 2050 + index);
                    }
                    // The steel tap call differs from the aluminium one only in its last two
                    // numeric arguments.
                    G84ModFn(modeList, CB_DP, "4", "(3/8-24 NF TAP FOR -3 ORB) ", 0.49M, true, true, 504, 21.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 3500);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Writes the -3 aluminium form-tool subroutine. It has a fixed approach to Z-0.38 and one
        /// deeper feed at S400, then stepped plunges at S200. The final offset 0.539 equals BASICDP
        /// 0.509 plus FormCB 0.03, so the last depth is TLDP. For example, CB_DP 0.03 gives
        /// ZCutting 0 and a last plunge of Z-0.539.
        /// </summary>
        private void SAE_3_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal BASICDP = 0.509M;
                decimal FormCB = 0.03M;

                decimal TLDP = BASICDP + CB_DP;
                decimal ZCutting = CB_DP - FormCB;

                subProg.AppendLine();
                subProg.AppendLine("( SUB PROGRM FOR -3 ORB METCUT HSS FORM TOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(BASICDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("G01 Z-0.38 F10.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.5M).AppendLine(" F4.");
                // This retract is a feed move at F50 rather than a rapid. The steel -3 subroutine
                // uses G00 instead.
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("G04 P1.");

                subProg.AppendLine("S200 M03 ");
                // The second stage feeds down straight from Z1 at F25. There is no rapid to Z0.1
                // first, unlike the -2 subroutines.
                subProg.Append("G01 Z-").Append(ZCutting + 0.49M).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.51M).AppendLine(" F0.4");
                subProg.Append("G01 Z-").Append(ZCutting + 0.52M).AppendLine(" F0.2");
                subProg.Append("G01 Z-").Append(ZCutting + 0.539M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        /// <summary>
        /// Writes the -3 steel form-tool subroutine. It uses the same BASICDP, FormCB and plunge
        /// offsets as the aluminium -3 subroutine, so both reach the same TLDP. It differs in its
        /// rapid retract after the first stage, its slower F0.05 final feed and its longer closing
        /// dwell.
        /// </summary>
        private void SAE_3_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal BASICDP = 0.509M;
                decimal FormCB = 0.03M;

                decimal TLDP = BASICDP + CB_DP;
                decimal ZCutting = CB_DP - FormCB;

                subProg.AppendLine();
                subProg.AppendLine("( -3 ORB CARBIDE TIP CUTTER) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(BASICDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("G90 G01 Z-0.38 F10.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.5M).AppendLine(" F4.");
                subProg.AppendLine("G00 G90 Z1. F50.");
                subProg.AppendLine("G04 P1.");

                subProg.AppendLine("S200 M03 ");
                subProg.Append("G01 Z-").Append(ZCutting + 0.49M).AppendLine(" F25.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(ZCutting + 0.51M).AppendLine(" F0.4");
                subProg.Append("G01 Z-").Append(ZCutting + 0.52M).AppendLine(" F0.2");
                // This last plunge reaches TLDP at the slowest feed and is followed by a
                // two-second dwell before retracting.
                subProg.Append("G01 Z-").Append(ZCutting + 0.539M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }


        #endregion

        #region SAE -4 ORB

        /// <summary>
        /// Adds -4 ORB operations only when the machine combo shows its first item. It has the same
        /// shape as the other size dispatchers.
        /// </summary>
        private void SAE_4_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_4_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Builds the -4 ORB sequence with a default counterbore of 0.86. It uses the same material
        /// branching and default-size milling rule as the smaller sizes. Here the two material
        /// paths pass different tool strings to M97ModFn for the form tool.
        /// </summary>
        private void SAE_4_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sbExpect = new StringBuilder();
                decimal OrgCBDia = 0.86M;

                decimal CB_Dia, CB_DP;
                string CB_Str;
                Set_CB_Dia_DP(modeList, OrgCBDia, out CB_Dia, out CB_DP, out CB_Str);

                StringBuilder cmt = new StringBuilder();
                cmt.Append("(45 DEG CHAMFER ").Append(CB_Str).Append(" CAVITY) ");

                StringBuilder csub = new StringBuilder();
                csub.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB_Str).Append(" ");

                // The -4 labels use the block 2080 to 2119: 2080 for rough, 2090 for finish, 2100
                // for chamfer and 2110 for form, each plus index.
                int chamferSN = 2100 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    M97ModFn(modeList, "30", "(-4 ORB CARBIDE FORMTOOL) ", 2110 + index, true, true, 400);
                    SAE_4_ORB_Form_Alum_Sub(CB_DP, 2110 + index);
                    G84ModFn(modeList, CB_DP, "6", "(7/16-20 NF TAP FOR -4 ORB) ", 0.552M, true, true, 600, 30.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 4500);
                }
                else
                {
                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -4 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2080 + index, true, true, 4500);
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -4 ORB ", 2080 + index);
                    }
                    // Both material paths use 2110 + index for the form tool. CheckToAddSubroutine
                    // decides whether a second subroutine under that number is written.
                    M97ModFn(modeList, "278", "(-4 ORB ALLIED INDEXABLE FORMTOOL) ", 2110 + index, true, true, 400);
                    SAE_4_ORB_Form_Steel_Sub(CB_DP, 2110 + index);

                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -4 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2090 + index, true, true, 4500);
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -4 ORB ", 2090 + index);
                    }
                    G84ModFn(modeList, CB_DP, "6", "(7/16-20 NF TAP FOR -4 ORB) ", 0.552M, true, true, 300, 15.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 3500);
                }
            }
            catch { throw; }
        }


        /// <summary>
        /// Writes the -4 aluminium form-tool subroutine. The first stage at S600 dwells between two
        /// feeds, and the second stage at S200 makes three stepped plunges. The final offset 0.602
        /// equals BASICDP 0.574 plus FormCB 0.028, so the last depth is TLDP. For example, CB_DP
        /// 0.03 gives ZCutting 0.002 and a last plunge of 0.604.
        /// </summary>
        private void SAE_4_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal BASICDP = 0.574M;
                decimal FormCB = 0.028M;

                decimal TLDP = BASICDP + CB_DP;
                decimal ZCutting = CB_DP - FormCB;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR TW30 -4 ORB CARBIDE FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(BASICDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S600 M03");
                subProg.AppendLine("G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(ZCutting + 0.47M).AppendLine(" F8.");
                subProg.AppendLine("G04 P1.");  //Will Stop for 1 second.
                subProg.Append("G01 Z-").Append(ZCutting + 0.569M).AppendLine(" F3.");
                subProg.AppendLine("G00 G90 Z1.F50.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("(CHANGE SLOWER SPEED) ");

                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                // The second stage starts with a fast feed to just above the first-stage depth.
                // The slow feeds begin below that point.
                subProg.Append("G01 Z-").Append(ZCutting + 0.559M).AppendLine(" F35.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.579M).AppendLine(" F0.4");
                subProg.Append("G01 Z-").Append(ZCutting + 0.589M).AppendLine(" F0.2");
                subProg.Append("G01 Z-").Append(ZCutting + 0.602M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        /// <summary>
        /// Writes the -4 steel form-tool subroutine as a single stage at S1350 with three feeds and
        /// no dwells. The final offset 0.692 equals BASICDP 0.630 plus FormCB 0.062, so the last
        /// depth equals TLDP. For example, CB_DP 0.03 gives a last plunge of 0.660.
        /// </summary>
        private void SAE_4_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) return;

                decimal BASICDP = 0.630M;
                decimal FormCB = 0.062M;

                decimal TLDP = BASICDP + CB_DP;
                decimal ZCutting = CB_DP - FormCB;

                subProg.AppendLine();
                subProg.AppendLine("( -4 ORB CARBIDE TIP CUTTER) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(BASICDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TLDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S1350 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(ZCutting + 0.567M).AppendLine(" F14.");
                subProg.Append("G01 Z-").Append(ZCutting + 0.642M).AppendLine(" F7.");
                // This line has no F word, so it runs at the F7 that stays modal from the line
                // before.
                subProg.Append("G01 Z-").Append(ZCutting + 0.692M).AppendLine();
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }
        #endregion

        #region SAE -5 ORB

        /// <summary>
        /// Adds -5 ORB operations only when the machine combo shows its first item. It has the same
        /// shape as the other size dispatchers.
        /// </summary>
        private void SAE_5_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_5_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }


        /// <summary>
        /// Builds the -5 ORB sequence with a default counterbore of 0.92. It uses the same material
        /// branching and default-size rough and finish milling rule as the smaller sizes.
        /// </summary>
        private void SAE_5_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sbExpect = new StringBuilder();
                decimal OrgCBDia = 0.92M;

                decimal CB_Dia, CB_DP;
                string CB_Str;
                Set_CB_Dia_DP(modeList, OrgCBDia, out CB_Dia, out CB_DP, out CB_Str);

                StringBuilder cmt = new StringBuilder();
                cmt.Append("(45 DEG CHAMFER ").Append(CB_Str).Append(" CAVITY) ");

                StringBuilder csub = new StringBuilder();
                csub.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB_Str).Append(" ");

                // The -5 labels use the block 2120 to 2159: 2120 for rough, 2130 for finish, 2140
                // for chamfer and 2150 for form, each plus index.
                int chamferSN = 2140 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    M97ModFn(modeList, "49", "(-5 ORB FORMTOOL) ", 2150 + index, true, true, 400);
                    SAE_5_ORB_Form_Alum_Sub(CB_DP, 2150 + index);
                    G84ModFn(modeList, CB_DP, "8", "(1/2-20 NF TAP FOR -5 ORB) ", 0.555M, true, true, 300, 15.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 4500);
                }
                else
                {
                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -5 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2120 + index, true, true, 4500);
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -5 ORB ", 2120 + index);
                    }
                    M97ModFn(modeList, "49", "(-5 ORB FORMTOOL) ", 2150 + index, true, true, 400);
                    SAE_5_ORB_Form_Steel_Sub(CB_DP, 2150 + index);

                    if (CB_Dia == OrgCBDia && CB_DP == 0.03M)
                    {
                        sbExpect.Remove(0, sbExpect.Length);
                        sbExpect.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -5 ORB) ");
                        M97ModFn(modeList, "52", sbExpect.ToString(), 2130 + index, true, true, 4500);
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -5 ORB ", 2130 + index);
                    }
                    // The tap call is the same on both material paths. Only the final chamfer
                    // argument differs between them.
                    G84ModFn(modeList, CB_DP, "8", "(1/2-20 NF TAP FOR -5 ORB) ", 0.555M, true, true, 300, 15.0M);
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, cmt, csub, chamferSN, 3500);
                }
            }
            catch { throw; }
        }
        #endregion
    }
}
