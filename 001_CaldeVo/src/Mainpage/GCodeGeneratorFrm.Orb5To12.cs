/*
 * Builds CNC G-code for SAE O-ring boss (ORB) ports in sizes -5 through -12. Each size has a
 * dispatcher that acts only when the first machine entry is selected. It then hands off to a
 * per-size method that picks an aluminum or steel tool sequence from the material combo box. Each
 * sequence queues tool calls through M97ModFn and G84ModFn, and appends matching subroutines to
 * the shared subProg builder, each gated by CheckToAddSubroutine. Every form-tool subroutine
 * shifts its fixed Z offsets by CB_DP minus a per-tool allowance, so its deepest plunge lands
 * exactly at the tool depth plus CB_DP, the same total shown in its header comment. The chamfer
 * step runs last and only for points flagged Chamfer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : CaldeVo.Common.MyBaseForm
    {
        // ----------------SAE 5#ORB, Form5/8 and for Alum.
        private void SAE_5_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            // Writes the -5 form-tool subroutine for aluminum: three feeds down at 400 rpm, a
            // retract and dwell, then a second slower pass at 100 rpm that creeps to final depth.
            try
            {
                // When CheckToAddSubroutine returns false, the method returns before touching
                // subProg, so nothing at all is written for this line number.
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.620M;
                decimal diff = 0.125M;
                // This total appears only in the header comment. With CB_DP 0.03 it is 0.620 +
                // 0.03 = 0.650; decimal keeps the larger scale, so it prints as 0.650.
                decimal toolLengthDP = thisToolDp + CB_DP;
                // Every Z below is this value plus a fixed offset, so the allowance cancels out of
                // the deepest move: 0.745 - 0.125 = 0.620, which equals thisToolDp.
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR TW49 -5 ORB FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                // StringBuilder.Append(decimal) formats with the current culture. The printed
                // numbers therefore follow that culture's decimal separator.
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                // The N word carries the caller's subroutine line number, and the tool-call queue
                // uses that same number to reach this block.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S400 M03");
                subProg.AppendLine("G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                // With CB_DP 0.03, totalDepth is -0.095, so the three plunges print Z-0.445,
                // Z-0.515 and Z-0.605 at falling feeds of 5, 2 and 0.5.
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.54M).AppendLine(" F5.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.61M).AppendLine(" F2.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.7M).AppendLine(" F0.5");
                // Rapid retract to Z1 and a one-second dwell before the spindle is slowed for the
                // finishing pass.
                subProg.AppendLine("G00 G90 Z1. F50.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("(CHANGE SLOWER SPEED) ");
                subProg.AppendLine("S100 M03 ");
                // The second pass returns at F25 to 0.01 above the first pass's last depth (0.69
                // against 0.70), then steps down in smaller increments.
                subProg.Append("G01 Z-").Append(totalDepth + 0.69M).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.725M).AppendLine(" F0.5");
                subProg.Append("G01 Z-").Append(totalDepth + 0.735M).AppendLine(" F0.2");
                // Deepest point, equal to thisToolDp + CB_DP (0.650 in the example), followed by a
                // two-second dwell at the bottom.
                subProg.Append("G01 Z-").Append(totalDepth + 0.745M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G00 G90 Z1.");
                // M99 returns from the subroutine. The blank line after it separates this block
                // from the next one appended to subProg.
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        private void SAE_5_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            // Writes the -5 form-tool subroutine for steel as a single 1350 rpm pass in three
            // feeds, with no dwell or speed change.
            try
            {
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.645M;
                decimal diff = 0.03M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                // With CB_DP 0.03 the 0.03 allowance gives totalDepth 0. The moves then print
                // Z-0.537, Z-0.612 and Z-0.675, the last equal to 0.645 + CB_DP.
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("( -5 ORB ALLIED INDEXABLE CARBIDE FORMTOOL) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S1350 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.537M).AppendLine(" F14.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.612M).AppendLine(" F7.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.675M).AppendLine(" F3.");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        //------------SAE6#ORB
        private void SAE_6_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                // Only the first entry of machCombox produces output; any other selection returns
                // without writing anything. Items[0] throws if the list is empty.
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_6_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }

        private void SAE_6_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                // Reused message buffer: each use below clears it first, so no text carries over
                // between tool calls.
                StringBuilder msg = new StringBuilder();
                decimal maxCBdia = 1.0M;
                // maxCBdia is passed in, and the milling branch later compares CB_Dia against this
                // same value.
                Set_CB_Dia_DP(modeList, maxCBdia, out decimal CB_Dia, out decimal CB_DP, out string diaStr);       // Get counterbore dia. & DP values from tool data.
                StringBuilder title45C = new StringBuilder();
                // The title is closed here, but msg45C is left without a closing parenthesis and
                // is handed to Chamfer_Sub as is.
                title45C.Append("(45 DEG CHAMFER ").Append(diaStr).Append(" CAVITY) ");
                //---Sub.
                StringBuilder msg45C = new StringBuilder();
                msg45C.Append("(SUB FOR 45 DEG CHAMFER ").Append(diaStr).Append(" ");
                // Line numbers for -6 sit in the 2160–2190 block, 10 apart per operation, so they
                // stay distinct only while index is below 10.
                int cSubLN = 2180 + index;
                //------Al
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    // Aluminum order: form tool T32 at 2190+index, then tap T10, then the optional
                    // chamfer at 4500.
                    M97ModFn(modeList, "32", "(-6 ORB FORMTOOL) ", 2190 + index, true, true, 400);     // T32 for SAE_6_ORB format tool.
                    SAE_6_ORB_Form_Alum_Sub(CB_DP, (2190 + index));                         // 6 ORB format tool sub. Under Al.
                    //----部分port的counterbore可能没有攻牙，所以攻牙
                    G84ModFn(modeList, CB_DP, "10", "(9/16-18 NF TAP FOR -6 ORB) ", 0.6M, true, true, 540, 30.0M);
                    //---
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 4500);
                }
                else
                {
                    // Exact decimal equality: milling is added only when the counterbore is
                    // exactly the maximum diameter and exactly 0.03 deep.
                    if (CB_Dia == maxCBdia && CB_DP == 0.03M)
                    {
                        // Clears any earlier text before the mill message is built.
                        msg.Remove(0, msg.Length);
                        msg.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -6 ORB) ");       // ".500 MILLING"
                        M97ModFn(modeList, "52", msg.ToString(), 2160 + index, true, true, 4500); // T52 for milling first
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -6 ORB ", 2160 + index);        // Sub for T52
                    }
                    // In steel the form tool runs between the rough mill and the finish mill, so
                    // the finish pass cleans up after forming.
                    M97ModFn(modeList, "51", "(-6 ORB ALLIED INDEXABLE FORMTOOL) ", 2190 + index, true, true, 400); //T51 for SAE_6_ORB format tool, under steel
                    SAE_6_ORB_Form_Steel_Sub(CB_DP, (2190 + index));   //6 ORB format tool sub
                    // Same test as the rough mill, so the finish mill at 2170+index is written
                    // only when the rough mill was.
                    if (CB_Dia == maxCBdia && CB_DP == 0.03M)
                    {
                        msg.Remove(0, msg.Length);
                        msg.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -6 ORB) ");         // ".500 RE-MILLING"
                        M97ModFn(modeList, "52", msg.ToString(), 2170 + index, true, true, 4500); // T52 for milling second
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -6 ORB ", 2170 + index);         // Sub for T52
                    }
                    //----部分port的counterbore可能没有攻牙，所以攻牙
                    G84ModFn(modeList, CB_DP, "10", "(9/16-18 NF TAP FOR -6 ORB) ", 0.6M, true, true, 360, 20.0M);
                    //---
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 3500);
                }
            }
            catch { throw; }
        }

        private void SAE_6_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // Two passes for aluminum: 600 rpm down to 0.76 past the allowance, then 200 rpm
                // creeping to the final depth.
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.680M;     // Old export format tool; new one is 0.626". This dia. is not the dia of the part.
                decimal diff = 0.125M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                // With CB_DP 0.03, totalDepth is -0.095, so the first pass prints Z-0.445, Z-0.585
                // and Z-0.665.
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR -6 ORB FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S600 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.54M).AppendLine(" F10.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.68M).AppendLine(" F8.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.76M).AppendLine(" F4.");    // 0.76 is 43/64" CB depth. Too close to chamfer, too short for spiral groove
                subProg.AppendLine("G04 P1.");
                // Feed retract to Z1 at F100 and a dwell. The spindle is then restarted at 200 rpm
                // and rapids back to Z0.1 before the second pass.
                subProg.AppendLine("G01 G90 Z1. F100.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("(CHANGE SLOWER SPEED) ");
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G00 G90 Z0.1");
                // The second pass re-enters 0.01 above the first pass's bottom (Z-0.655 in the
                // example), then steps to Z-0.675, Z-0.685 and Z-0.710.
                subProg.Append("G01 G90 Z-").Append(totalDepth + 0.75M).AppendLine(" F50.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.77M).AppendLine(" F2.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.78M).AppendLine(" F2.");
                // Final depth 0.805 - 0.125 = 0.680, so this equals thisToolDp + CB_DP, which is
                // 0.710 for CB_DP 0.03.
                subProg.Append("G01 Z-").Append(totalDepth + 0.805M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        private void SAE_6_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // Single-pass steel form cut at 1250 rpm; the final move reaches 0.711 + CB_DP,
                // because 0.736 - 0.025 = 0.711.
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.711M;
                decimal diff = 0.025M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("( -6 ORB ALLIED INDEXABLE CARBIDE FORMTOOL) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S1250 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.58M).AppendLine(" F10.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.711M).AppendLine(" F7.");
                // No F word here, so this last move keeps the modal F7 from the line before.
                subProg.Append("G01 Z-").Append(totalDepth + 0.736M).AppendLine();
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        //------------SAE8#ORB
        private void SAE_8_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                // Same gate as the other sizes: with any machine other than the first entry, no -8
                // code is produced.
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_8_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }

        private void SAE_8_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder msg = new StringBuilder();
                // Largest -8 counterbore: the steel branch mills only when CB_Dia equals 1.26
                // exactly and the depth is 0.03.
                decimal maxCBdia = 1.26M;
                Set_CB_Dia_DP(modeList, maxCBdia, out decimal CB_Dia, out decimal CB_DP, out string diaStr);       // Get counterbore dia. & DP values from tool data.
                StringBuilder title45C = new StringBuilder();
                title45C.Append("(45 DEG CHAMFER ").Append(diaStr).Append(" CAVITY) ");
                StringBuilder msg45C = new StringBuilder();
                msg45C.Append("(SUB FOR 45 DEG CHAMFER ").Append(diaStr).Append(" ");
                // -8 uses the 2200–2230 block: rough mill 2200, finish mill 2210, chamfer 2220 and
                // form tool 2230, each plus index.
                int cSubLN = 2220 + index;
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    // Aluminum uses form tool T34, then the 3/4-16 tap T12, then the chamfer at
                    // 4500.
                    M97ModFn(modeList, "34", "(-8 ORB FORMTOOL) ", 2230 + index, true, true, 400); // T34 for SAE_8_ORB format tool
                    SAE_8_ORB_Form_Alum_Sub(CB_DP, (2230 + index));     //8 ORB format tool sub
                    G84ModFn(modeList, CB_DP, "12", "(3/4-16 NF TAP FOR -8 ORB) ", 0.75M, true, true, 320, 20.0M);                   // Tapping M97
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 4500);
                }
                else
                {
                    // Rough mill with T52 at 2200+index, written only for the exact maximum
                    // diameter at depth 0.03.
                    if (CB_Dia == maxCBdia && CB_DP == 0.03M)
                    {
                        msg.Remove(0, msg.Length);
                        msg.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -8 ORB) ");
                        M97ModFn(modeList, "52", msg.ToString(), 2200 + index, true, true, 4500); // T52 for milling first
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -8 ORB ", 2200 + index);       // Sub for T52
                    }
                    // The steel form tool T53 takes 1000 where the aluminum T34 call takes 400 in
                    // the same argument position.
                    M97ModFn(modeList, "53", "(-8 ORB ALLIED INDEXABLE FORMTOOL) ", 2230 + index, true, true, 1000); // T53 for SAE_8_ORB format tool
                    SAE_8_ORB_Form_Steel_Sub(CB_DP, (2230 + index));    // 8 ORB format tool sub
                    // Finish mill with T52 at 2210+index, under the same condition as the rough
                    // mill, so the two are written as a pair.
                    if (CB_Dia == maxCBdia && CB_DP == 0.03M)
                    {
                        msg.Remove(0, msg.Length);
                        msg.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -8 ORB) ");
                        M97ModFn(modeList, "52", msg.ToString(), 2210 + index, true, true, 4500); // T52 for milling second
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -8 ORB ", 2210 + index);         // Sub for T52
                    }
                    // Tap call for steel, with lower numeric arguments than the aluminum branch
                    // (160 and 10.0 against 320 and 20.0).
                    G84ModFn(modeList, CB_DP, "12", "(3/4-16 NF TAP FOR -8 ORB) ", 0.75M, true, true, 160, 10.0M);                   // Tapping M97
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 3500);
                }
            }
            catch { throw; }
        }

        private void SAE_8_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo) //old sub#: SAE_8_ORB_Form_Sub()
        {
            try
            {
                // Aluminum -8 sub: 600 rpm rough to 0.79 past the allowance, retract, then 150 rpm
                // finishing in three small steps with dwells.
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.793M;
                decimal diff = 0.10M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                // With CB_DP 0.03, totalDepth is -0.07, so the first pass prints Z-0.577 and
                // Z-0.720.
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR -8 ORB FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUMINUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S600 M03");
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.647M).AppendLine(" F5.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.79M).AppendLine(" F1.6");
                subProg.AppendLine("G04 P2.");
                // Retract at F100 and drop to 150 rpm. The dwell before the rapid back to Z0.1
                // gives the spindle time to slow.
                subProg.AppendLine("G01 G90 Z1. F100.");
                subProg.AppendLine("S150 M03 ");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G00 G90 Z0.1");
                // Re-entry at F25 stops 0.01 short of the earlier bottom (0.78 against 0.79), then
                // creeps down at F0.4, F0.2 and F0.05.
                subProg.Append("G01 G90 Z-").Append(totalDepth + 0.78M).AppendLine(" F25.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.873M).AppendLine(" F0.4");
                subProg.Append("G01 Z-").Append(totalDepth + 0.882M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P2. ");
                // Deepest point: 0.893 - 0.10 = 0.793 = thisToolDp, so Z equals the header's TL DP
                // (0.823 for CB_DP 0.03).
                subProg.Append("G01 Z-").Append(totalDepth + 0.893M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        private void SAE_8_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // Steel -8 sub: one 1050 rpm pass whose last move reaches 0.830 + CB_DP (0.855 -
                // 0.025), followed by a spindle reversal.
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.830M;
                decimal diff = 0.025M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("( -8 ORB ALLIED INDEXABLE CARBIDE FORMTOOL) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S1050 M03");
                subProg.AppendLine("G00 G90 Z0.1 F100.");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.697M).AppendLine(" F14.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.83M).AppendLine(" F7.");
                // No feed word, so this final move runs at the modal F7.
                subProg.Append("G01 Z-").Append(totalDepth + 0.855M).AppendLine();
                // After a rapid retract to Z2 the spindle stops, runs reversed (M04) at the
                // unchanged S1050 for a two-second dwell, and is left turning forward (M03) before
                // M99.
                subProg.AppendLine("G00 G90 Z2.");
                subProg.AppendLine("M05");
                subProg.AppendLine("M04");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("M03");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        private void SAE_10_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                // -10 code is written only for the first machine entry; otherwise the call does
                // nothing.
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_10_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }

        private void SAE_10_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder msg = new StringBuilder();
                // The steel milling branch compares against this diameter exactly, together with a
                // depth of exactly 0.03.
                decimal maxCBdia = 1.385M;
                Set_CB_Dia_DP(modeList, maxCBdia, out decimal CB_Dia, out decimal CB_DP, out string diaStr);       // Get counterbore dia. & DP values from tool data.
                StringBuilder title45C = new StringBuilder();
                title45C.Append("(45 DEG CHAMFER ").Append(diaStr).Append(" CAVITY) ");
                StringBuilder msg45C = new StringBuilder();
                msg45C.Append("(SUB FOR 45 DEG CHAMFER ").Append(diaStr).Append(" ");
                // -10 uses the 2240–2270 block: rough mill 2240, finish mill 2250, chamfer 2260
                // and form tool 2270, each plus index.
                int cSubLN = 2260 + index; // for SAE_10_ORB
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    // Aluminum and steel both call the form tool at 2270+index with 1150, but with
                    // different tools (T36 against T55) and different subroutine bodies.
                    M97ModFn(modeList, "36", "(-10 ORB FORMTOOL) ", 2270 + index, true, true, 1150); // T36 for SAE_10_ORB format tool
                    SAE_10_ORB_Form_Alum_Sub(CB_DP, (2270 + index));        // 10 ORB format tool sub
                    G84ModFn(modeList, CB_DP, "14", "(7/8-14 NF TAP FOR -10 ORB) ", 0.8M, true, true, 280, 20.0M);                    // Tapping M97
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 4500);
                }
                else
                {
                    if (CB_Dia == maxCBdia && CB_DP == 0.03M)
                    {
                        msg.Remove(0, msg.Length);
                        msg.Append("(.500 MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -10 ORB) ");   // ".500 MILLING"
                        M97ModFn(modeList, "52", msg.ToString(), 2240 + index, true, true, 4500);// T52 for milling
                        RoughMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 MILLING FOR -10 ORB ", 2240 + index);       // Sub for T52
                    }
                    // Form tool T55 sits between the two T52 milling calls, matching the -6 and -8
                    // steel order.
                    M97ModFn(modeList, "55", "(-10 ORB HSS FORMTOOL) ", 2270 + index, true, true, 1150); // T55 for SAE_10_ORB HSS format tool, under steel
                    SAE_10_ORB_Form_Steel_Sub(CB_DP, (2270 + index)); // 10 ORB format tool sub
                    if (CB_Dia == maxCBdia && CB_DP == 0.03M)
                    {
                        msg.Remove(0, msg.Length);
                        msg.Append("(.500 RE-MILLING ").Append(CB_Dia).Append(" DIA. COUNTERBORE FOR -10 ORB) ");   // ".500 RE-MILLING"
                        M97ModFn(modeList, "52", msg.ToString(), 2250 + index, true, true, 4500);   // T52 for milling second
                        FinishMillCBSub(0.5M, CB_DP, CB_Dia, "( SUB FOR .500 RE-MILLING FOR -10 ORB ", 2250 + index);    // Sub for T52
                    }
                    // The 7/8-14 tap T14 again gets lower numeric arguments in steel than in
                    // aluminum (140 and 10.0 against 280 and 20.0).
                    G84ModFn(modeList, CB_DP, "14", "(7/8-14 NF TAP FOR -10 ORB) ", 0.8M, true, true, 140, 10.0M);                    // Tapping M97
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 3500);
                }
            }
            catch { throw; }
        }

        private void ChamferOrbComCavity(List<ModeData> modeList, decimal CB_Dia, decimal CB_DP, StringBuilder msg1, StringBuilder msg2, int chamferSN, decimal speed)
        {
            // Builds a filtered list of points that carries only X and Y for positions whose
            // Chamfer flag is set. Other ModeData fields in the copies keep their defaults.
            List<ModeData> tempModeList = new List<ModeData>();
            for (int i = 0; i < modeList.Count; i++)
            {
                var md = new ModeData();
                md.X = modeList[i].X;
                md.Y = modeList[i].Y;
                if (modeList[i].Chamfer)
                {
                    tempModeList.Add(md);
                }
            }
            // If no point is flagged, nothing is written, whatever the counterbore size.
            if (tempModeList.Count > 0) // 存在打孔中有勾选的情况
            {
                // Both limits are strict. A depth of exactly 0.03 or a diameter of exactly 0.375
                // writes no chamfer.
                if (CB_DP > 0.03M && CB_Dia > 0.375M) // Combining CB should be equal or bigger than #4 ORB.
                {
                    // Tool T69 is queued only for the flagged points, and the chamfer subroutine
                    // is written at the same line number.
                    M97ModFn(tempModeList, "69", msg1.ToString(), chamferSN, true, true, speed);
                    Chamfer_Sub(CB_Dia, chamferSN, msg2.ToString());
                }
            }
        }

        private void SAE_10_ORB_Form_Alum_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // Aluminum -10 sub: one 1250 rpm pass, then a reversed-spindle dwell; the last
                // move reaches 0.955 + CB_DP (0.985 - 0.03).
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.955M;           // New ISCAR formtool.
                decimal diff = 0.03M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                // With CB_DP 0.03 the allowance cancels, so totalDepth is 0 and the moves print
                // Z-0.8, Z-0.955 and Z-0.985.
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("( -10 ORB ALLIED INDEXABLE CARBIDE FORMTOOL) ");
                subProg.AppendLine("(MATERIAL: ALUM) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S1250 M03");
                subProg.AppendLine("G00 G90 Z0.1 F100.");
                subProg.AppendLine("(LINEAR INTERPOLATION) ");
                subProg.Append("G90 G01 Z-").Append(totalDepth + 0.8M).AppendLine(" F10.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.955M).AppendLine(" F3.");
                subProg.Append("G01 Z-").Append(totalDepth + 0.985M).AppendLine(" F3.");
                subProg.AppendLine("G00 G90 Z1.");
                // Stop, run reversed at 1250 rpm for a two-second dwell, stop again, then restart
                // forward before returning.
                subProg.AppendLine("M05");
                subProg.AppendLine("S1250 M04");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("M05");
                subProg.AppendLine("M03");
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        private void SAE_10_ORB_Form_Steel_Sub(decimal CB_DP, int subLineNo)  // Rough and finish in one cycle for steel & low carbon steel and Carbide.
        {
            try
            {
                // Steel -10 sub: 200 rpm rough to a fixed Z-0.75, then a deeper move, a retract,
                // and 100 rpm creeping steps with dwells.
                if (!CheckToAddSubroutine(subLineNo)) { return; }
                decimal thisToolDp = 0.890M;
                decimal diff = 0.18M;
                decimal toolLengthDP = thisToolDp + CB_DP;
                // The 0.18 allowance gives totalDepth -0.15 for CB_DP 0.03, so the offset moves
                // print Z-0.89, Z-0.88, Z-0.90, Z-0.91 and Z-0.92.
                decimal totalDepth = CB_DP - diff;
                subProg.AppendLine();
                subProg.AppendLine("(SUB PROGRM FOR -10 ORB HSS METCUT FORM TOOL) ");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION ) ");
                subProg.Append("( ").Append(thisToolDp).Append(" DP + ")
                       .Append(CB_DP).Append("CB = ").Append(toolLengthDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G01 G90 Z0.1 F25. ");
                // This first plunge is fixed and does not move with CB_DP, unlike every other
                // depth in this sub.
                subProg.AppendLine("G90 G01 Z-0.75 F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(totalDepth + 1.04M).AppendLine(" F1. ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("G04 P1. ");
                // M35 comes before the slower finishing pass and M34 after its final dwell, so the
                // finishing cuts run between the pair.
                subProg.AppendLine("M35 ");
                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(totalDepth + 1.03M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(totalDepth + 1.05M).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(totalDepth + 1.06M).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
                // Deepest point: 1.07 - 0.18 = 0.89 = thisToolDp, so it matches the TL DP in the
                // header.
                subProg.Append("G01 Z-").Append(totalDepth + 1.07M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P4. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G00 G90 Z1. ");
                // Unlike the other form-tool subs, no blank line follows M99, so the next block
                // appended to subProg starts directly after it.
                subProg.AppendLine("M99 ");
            }
            catch { throw; }
        }


        //-------- SAE 12#ORB
        private void SAE_12_ORB(List<ModeData> modeList, int index)
        {
            try
            {
                // -12 code is written only when the first machine entry is selected.
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    SAE_12_ORB_Haas(modeList, index);
                }
            }
            catch { throw; }
        }

        private void SAE_12_ORB_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder msg = new StringBuilder();
                // This value is passed to Set_CB_Dia_DP and to SAE_12_ORB_Steel_ProfileOp.
                decimal maxCBdia = 1.650M;
                Set_CB_Dia_DP(modeList, maxCBdia, out decimal CB_Dia, out decimal CB_DP, out string diaStr);       // Get counterbore dia. & DP values from tool data.
                StringBuilder title45C = new StringBuilder();
                title45C.Append("(45 DEG CHAMFER ").Append(diaStr).Append(" CAVITY) ");
                StringBuilder msg45C = new StringBuilder();
                msg45C.Append("(SUB FOR 45 DEG CHAMFER ").Append(diaStr).Append(" ");
                // -12 uses 2360 for the chamfer, 2370 for the thread and 2380 for the aluminum
                // form tool, each plus index.
                int cSubLN = 2360 + index; // for SAE_12_ORB
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    M97ModFn(modeList, "38", "(-12 ORB FORMTOOL) ", 2380 + index, true, true, 1150); // T38 for SAE_12_ORB format tool
                    SAE_12_ORB_Form_Alum_Sub(CB_DP, (2380 + index));    // 12 ORB format tool sub
                    // The message is rebuilt as three comment lines. The last one is added without
                    // a line break, so M97ModFn supplies what follows it.
                    msg.Remove(0, msg.Length);
                    msg.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -12 ORB) ");
                    msg.AppendLine("( THREADING 12 TPI) ");
                    msg.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Aluminum threads with T48 at 7500 against 4300 in steel; no G84 tap call is
                    // made for -12 in either branch.
                    M97ModFn(modeList, "48", msg.ToString(), 2370 + index, true, true, 7500);   // T48 for -12 ORB
                    SAE_12_ORB_Al_Thread_Sub(CB_DP, (2370 + index));    // T48 for -12 ORB
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 4500);       // 45C on 1.650 CB.
                }
                else
                {
                    // modeList is replaced by the list this returns, so the thread and chamfer
                    // calls below work on that returned list, not the caller's original.
                    modeList = SAE_12_ORB_Steel_ProfileOp(modeList, index, msg, CB_Dia, CB_DP, maxCBdia);        // 12 ORB format tool & T15 .500-13 by Haas mill
                    // The profile step receives msg, so it is cleared here before the thread
                    // message is rebuilt.
                    msg.Remove(0, msg.Length);
                    msg.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR -12 ORB) ");
                    msg.AppendLine("( THREADING 12 TPI) ");
                    msg.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", msg.ToString(), 2370 + index, true, true, 4300);       // T48 for -12 ORB
                    SAE_12_ORB_Steel_Thread_Sub(CB_DP, (2370 + index)); // 12 TPI & UNJ profile threading
                    // Chamfer runs last at 3500, against 4500 in the aluminum branch, and still
                    // only for flagged points on a counterbore deeper than 0.03.
                    ChamferOrbComCavity(modeList, CB_Dia, CB_DP, title45C, msg45C, cSubLN, 3500);       // 45C on 1.650 CB.
                }
            }
            catch { throw; }
        }
    }
}
