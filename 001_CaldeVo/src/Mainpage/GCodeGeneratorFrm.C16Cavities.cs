/*
 * Builds Haas G-code for three cavity types, C-12-3S, C-16-2 and C-16-3. Each per-cavity method
 * first gets its depths and label text from Set_CB_Dia_DP, using a fixed dia and pt. It then reads
 * the first-item choice of materialCombox to pick an aluminum or steel sequence, and appends
 * operations to modeList through G73ModFn and M97ModFn. Each M97 entry is paired with a writer
 * that appends the matching subprogram body to the shared subProg builder under the same label,
 * base plus index, so the call and the body stay tied to one number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        #region 螺絲機類別

        //校對 I 值
        private void C_12_3S_Cavity_Haas(List<ModeData> modeList,int index)
        {
            // For C-12-3S the fixed dia 1.650 and pt 2.5 go into Set_CB_Dia_DP, which returns
            // cb_dp, tl_dp, cbStr and workDepth for every later step. Labels add index to a base,
            // so index 2 gives N1482 for finishing, N2372 for threading and 1472 for the chamfer.
            try
            {
                // One builder is reused for every operation note; each block clears it with
                // Remove(0, Length) first, so no note carries text from the previous step.
                StringBuilder str = new StringBuilder();
                decimal dia =1.650M;
                decimal pt = 2.5M;
                decimal cb_dp, tl_dp;
                string cbStr;
                decimal workDepth;
                Set_CB_Dia_DP(modeList, dia, pt, out cb_dp, out tl_dp, out cbStr, out workDepth);
                // cbMode and subMode are built once, before the branch, and only reach
                // ChamferOrbComCavity at the end of whichever material branch runs.
                StringBuilder cbMode = new StringBuilder();//chamfer mode 註解
                cbMode.Append("(45 DEG CHAMFER ").Append(cbStr).Append(" CAVITY) ");

                StringBuilder subMode = new StringBuilder();//sub對應說明
                subMode.Append("(SUB FOR 45 DEG CHAMFER ").Append(cbStr).Append(" ");
                // The chamfer label is computed ahead of the branch because both materials use the
                // same 1470+index.
                int chamferSubInsert = 1470 + index;

                // The first entry of materialCombox is treated as aluminum; any other selection
                // falls through to the steel sequence.
                if (materialCombox.Text == materialCombox.Items[0].ToString())//alum
                {
                    #region C-12-3S 鋁

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-12-3S ROUGH DRILL [NST])");
                    // Append without a newline puts this note and the next one on a single output
                    // line, as in "(2.300 ... = 2.500 )( MUST UPDATE ... )".
                    str.Append("(2.300 + 0.030 LS + 0.200 PT  = 2.500 )");
                    str.AppendLine("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Drilling goes to workDepth from Set_CB_Dia_DP. Against the steel call, the
                    // second flag here is true and the last two arguments are 800 and 4.8 instead
                    // of 400 and 2.4.
                    G73ModFn(modeList, "00", str.ToString(), workDepth, true, true, true, 800, 4.8M);
                    
                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("(C-12-3S CAV HSS REAMER [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // This M97 entry and the body written on the next line share the number
                    // 1480+index; changing one without the other leaves the call pointing at a
                    // label nothing defines.
                    M97ModFn(modeList, "00", str.ToString(), 1480+index, true, true, 200);
                    // tl_dp, not cb_dp, is passed as the sub's CB_DP argument, so every finishing
                    // depth is measured from the total depth minus 0.03.
                    C_12_3S_AlumFinishSub(tl_dp, 1480 + index);

                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-12-3S) ");
                    str.AppendLine("( THREADING 12 TPI) ");
                    str.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Threading uses group "48" and label 2370+index; aluminum passes 7500 where
                    // the steel branch passes 4300.
                    M97ModFn(modeList, "48", str.ToString(), 2370+index, true, true, 7500);// C-12-3S 為2A
                    SAE_12_ORB_Al_Thread_Sub(tl_dp, 2370 + index);

                    // The chamfer comes last in both branches, with 4500 here against 3500 for
                    // steel.
                    ChamferOrbComCavity(modeList, cb_dp, tl_dp, cbMode, subMode,
                        chamferSubInsert,4500);
                    #endregion
                }
                else
                {
                    #region C-12-3S 鋼

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-12-3S ROUGH DRILL [NST])");
                    str.Append("(2.300 + 0.030 LS + 0.200 PT  = 2.500 )");
                    str.AppendLine("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Steel drilling differs from aluminum only in the second flag (false) and the
                    // 400 and 2.4 arguments.
                    G73ModFn(modeList, "00", str.ToString(), workDepth, true, false, true, 400, 2.4M);

                    // The returned list replaces the local modeList, and every later call in this
                    // branch appends to it. Because the parameter is passed by value, the caller's
                    // own reference is not reassigned.
                    modeList = SAE_12_ORB_Steel_ProfileOp(modeList, index, str, cb_dp, tl_dp,dia);
                    
                    str.Remove(0, str.Length);
                    str.AppendLine("( FINISH CP-12-3S CAV COMATROL [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The steel finish reuses the aluminum label 1480+index but writes its body
                    // with C_12_3S_SteelFinishSub, so one call emits only the body for the chosen
                    // material.
                    M97ModFn(modeList, "00", str.ToString(), 1480 + index, true, false, 200);
                    C_12_3S_SteelFinishSub(tl_dp, 1480 + index);

                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-12-3) ");
                    str.AppendLine("( THREADING 12 TPI) ");
                    str.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", str.ToString(), 2370 + index, true, false, 4300);
                    SAE_12_ORB_Steel_Thread_Sub(tl_dp, 2370 + index);

                    ChamferOrbComCavity(modeList, cb_dp, tl_dp, cbMode, subMode,
                        chamferSubInsert,3500);
                    #endregion
                }
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, so the method behaves as if
                // there were no try block.
                throw;
            }
        }

        /// <summary>
        /// Writes the aluminum C-12-3S finishing subprogram. Every feed depth is an offset from
        /// a_value = CB_DP − 0.03. With CB_DP 0.25, a_value is 0.22: the first plunge reaches
        /// Z-2.17, the cavDia plunge Z-2.614 and the last slow step Z-2.66. The cut runs in three
        /// stages: a plunge to a_value+1.95, a plunge to a_value+cavDia, and an S100 pass that
        /// steps down with a dwell at each depth.
        /// </summary>
        private void C_12_3S_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // When CheckToAddSubroutine reports false, the method returns before appending
                // anything, so subProg is left unchanged.
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                // cavDia serves both as header text and as the depth offset at Z-(a_value+cavDia).
                // The local tl_dp is only printed. For CB_DP 0.25 the header reads "( 2.394 DP +
                // 0.25CB = 2.644 TL DP )".
                decimal cavDia = 2.394M;
                decimal dis = 0.03M;
                decimal tl_dp = cavDia + CB_DP;
                decimal a_value = CB_DP - dis;
                subProg.AppendLine();
                subProg.AppendLine("( C12-3S VICKER )");//change i
                subProg.AppendLine("(SUB FOR FINISH C-12-3S CAVT.)");
                subProg.AppendLine("( MATERIAL ALUMINUM , 1.00 SHANK TOOL AUG.20/97)");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(cavDia).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(tl_dp).AppendLine(" TL DP ) ");
                // This N line is the label the M97 call jumps to, so subLineNo must equal the
                // number handed to M97ModFn.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G00 Z0.1");
                // G90 sets absolute mode. The Z-1.25 approach at F25 is fixed, and only the later
                // depths shift with a_value.
                subProg.AppendLine("G90 G01 Z-1.25 F25.");
                // The code writes a literal "Z-" and then the positive sum, so a larger CB_DP
                // gives a deeper move. Decimal addition keeps the larger scale, so 0.22 + 1.95
                // prints as 2.17.
                subProg.Append("G01 Z-").Append(a_value+1.95M).AppendLine(" F1.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P3.");
                subProg.AppendLine("G00 Z0.1");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.Append("G01 Z-").Append(a_value +1.94M).AppendLine(" F20.");
                subProg.Append("G01 Z-").Append(a_value + cavDia).AppendLine(" F1.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 1.95M).AppendLine(" F10.");
                subProg.AppendLine("G01 Z2. F50.");
                // The spindle drops to S100 for the final sizing pass that follows.
                subProg.AppendLine("S100 M03"); //低速後修
                subProg.AppendLine("G04 P3.");//新加進去
                subProg.AppendLine("G00 Z0.1");
                // The final steps go to a_value plus 2.384, 2.41, 2.42 and 2.44 with dwells
                // between them. With a_value 0.22 these are Z-2.604, -2.63, -2.64 and -2.66.
                subProg.Append("G01 Z-").Append(a_value + 2.384M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 2.41M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 2.42M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 2.44M).AppendLine(" F0.2");
                subProg.AppendLine("G04 P3.");
                subProg.AppendLine("G01 Z0.1 F20.");
                // The tool returns to Z1 in absolute mode before M99 hands control back to the
                // calling program.
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The steel C-12-3S finish has the same moves, depths and header text as the aluminum
        /// version. Only the feeds differ: F0.5 instead of F1. on the deep plunges, and F0.05/F0.02
        /// instead of F0.5/F0.2 on the final steps. The last dwell is also P5 instead of P3.
        /// </summary>
        private void C_12_3S_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavDia = 2.394M;
                decimal dis = 0.03M;
                decimal tl_dp = cavDia + CB_DP;
                decimal a_value = CB_DP - dis;
                subProg.AppendLine();
                subProg.AppendLine("( C12-3S VICKER )");//change i
                subProg.AppendLine("(SUB FOR FINISH C-12-3S CAVT.)");
                subProg.AppendLine("( MATERIAL ALUMINUM , 1.00 SHANK TOOL AUG.20/97)");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(cavDia).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(tl_dp).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G00 Z0.1");
                subProg.AppendLine("G90 G01 Z-1.25 F25.");
                subProg.Append("G01 Z-").Append(a_value + 1.95M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                subProg.AppendLine("G04 P3.");
                subProg.AppendLine("G00 Z0.1");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.Append("G01 Z-").Append(a_value + 1.94M).AppendLine(" F20.");
                subProg.Append("G01 Z-").Append(a_value + cavDia).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 1.95M).AppendLine(" F10.");
                subProg.AppendLine("G01 Z2. F50.");
                subProg.AppendLine("S100 M03"); //低速後修
                subProg.AppendLine("G04 P3.");//新加進去
                subProg.AppendLine("G00 Z0.1");
                subProg.Append("G01 Z-").Append(a_value + 2.384M).AppendLine(" F20.");
                subProg.AppendLine("G04 P1.");
                // These final feeds are a tenth of the aluminum ones at the same depths.
                subProg.Append("G01 Z-").Append(a_value + 2.41M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 2.42M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 2.44M).AppendLine(" F0.02");
                subProg.AppendLine("G04 P5.");
                subProg.AppendLine("G01 Z0.1 F20.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        ////校對 I 值
        private void C_16_2_Cavity(List<ModeData> modeList,int index)
        {
            // Output is produced only when the first entry of machCombox is selected; any other
            // machine choice emits nothing for this cavity.
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    C_16_2_Cavity_Haas(modeList,index);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// For C-16-2 the fixed dia 2.0 and pt 2.2 feed Set_CB_Dia_DP. The labels are chamfer
        /// 1510+index, finish 1530+index and thread 2590+index, and steel adds a turbo-mill rough
        /// at 1520+index.
        /// </summary>
        private void C_16_2_Cavity_Haas(List<ModeData> modeList,int index)
        {
            try
            {
                StringBuilder str = new System.Text.StringBuilder();
                decimal dia =2.0M;
                decimal pt = 2.2M;
                decimal cb_dp, tl_dp;
                string cbStr;
                decimal workDepth;
                Set_CB_Dia_DP(modeList, dia, pt, out cb_dp, out tl_dp, out cbStr, out workDepth);
                StringBuilder cbMode = new StringBuilder();//chamfer mode 註解
                cbMode.Append("(45 DEG CHAMFER ").Append(cbStr).Append(" CAVITY) ");

                StringBuilder subMode = new StringBuilder();//sub對應說明
                subMode.Append("(SUB FOR 45 DEG CHAMFER ").Append(cbStr).Append(" ");
                int chamferSubInsert = 1510 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    #region C-16-2 鋁

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-16-2 ROUGH DRILL [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Aluminum drilling for this size passes 500 and 6.4.
                    G73ModFn(modeList, "00", str.ToString(), workDepth, true, true, true, 500, 6.4M);

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-16-2 CAV HSS REAMER [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Both materials use the finishing label 1530+index, each with its own body
                    // writer.
                    M97ModFn(modeList, "00", str.ToString(), 1530 + index, true, true, 300);
                    C_16_2_AlumFinishSub(tl_dp, 1530 + index);

                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-16-2) ");
                    str.AppendLine("( THREADING 12 TPI) ");
                    str.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", str.ToString(), 2590 + index, true, true, 7500); // C-16-2 為2B
                    SAE_16_ORB_Al_Thread_Sub(tl_dp, 2590 + index);

                    ChamferOrbComCavity(modeList, cb_dp, tl_dp, cbMode, subMode,
                        chamferSubInsert,4500);
                    #endregion
                }
                else
                {
                    #region C-16-2 鋼

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-16-2 ROUGH DRILL [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", str.ToString(), workDepth, true, false, true, 300, 2.4M);

                    
                    // This profile call takes str before the depths and index last, an order that
                    // differs from the C-12-3S profile call.
                    modeList = SAE_16_ORB_Steel_ProfileOp(modeList,str, cb_dp, tl_dp, dia,index);
                    str.Remove(0, str.Length);
                    str.AppendLine("( 0.625 dia. TURBO MILL ROUGH C-16-2 CAV )");
                    // The turbo-mill rough is placed after the profile step and before the reamer;
                    // it uses group "54" and label 1520+index.
                    M97ModFn(modeList, "54", str.ToString(), 1520 + index, true, true, 4000);
                    C_16_2_SteelRoughSub(tl_dp, 1520 + index);

                    str.Remove(0, str.Length);
                    str.AppendLine("(  C-16-2 HSS REAMER @ 0.03 LS )");
                    M97ModFn(modeList, "00", str.ToString(), 1530 + index, true, true, 300);
                    C_16_2_SteelFinishSub(tl_dp, 1530 + index);

                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-16-2) ");
                    str.AppendLine("( THREADING 12 TPI) ");
                    str.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Steel threading shares the aluminum label 2590+index but writes its body
                    // with SAE_16_ORB_Steel_Thread_Sub.
                    M97ModFn(modeList, "48", str.ToString(), 2590 + index, true, true, 4300);
                    SAE_16_ORB_Steel_Thread_Sub(tl_dp, 2590 + index);

                    ChamferOrbComCavity(modeList, cb_dp, tl_dp, cbMode, subMode,
                        chamferSubInsert, 3500);
                    #endregion
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes a two-stage helical rough. Starting at the centre, a G91 half-arc X-0.298 R0.149
        /// moves the tool out 0.298. The I0.298 circles then run around the original centre,
        /// descending incrementally on each turn, and L4 repeats that block four times. A flat
        /// circle cleans up, and a half-arc X0.298 returns to the centre. The same pattern repeats
        /// at radius 0.248 with L5.
        /// </summary>
        private void C_16_2_SteelRoughSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal dis = 0.03M;
                // With CB_DP 0.25, a_value is 0.22, so the entry depth is Z-1.12. Each helical
                // turn then descends a further 0.32, because G91 is active.
                decimal a_value = CB_DP - dis;
                subProg.AppendLine();
                subProg.AppendLine("( SUB FOR .625 TURBOMILL 1.22 & 1.12 BORE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1 ");
                subProg.Append("G01 G90 Z-").Append(a_value + 0.9M).AppendLine(" F36. ");
                subProg.AppendLine("G03 G91 X-0.298 R0.149 F36. ");
                subProg.Append("G03 I0.298 Z-").Append(a_value + 0.1M).AppendLine(" L4 ");
                subProg.Append("G03 I0.298 Z-").Append(a_value + 0.05M).AppendLine();
                subProg.AppendLine("G03 I0.298 ");
                subProg.AppendLine("G03 G91 X0.298 R0.149 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G03 G91 X-0.248 R0.124 F36. ");
                subProg.Append("G03 I0.248 Z-").Append(a_value + 0.1M).AppendLine(" L5 ");
                subProg.AppendLine("G03 I0.248 ");
                subProg.AppendLine("G03 G91 X0.248 R0.124 ");
                // G90 restores absolute mode before M99, so the calling program does not resume in
                // the incremental mode left by the arcs.
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Writes the aluminum C-16-2 finish, roughing and finishing in one run. The first plunge
        /// goes to a_value+1.885, the same value as cavDia. An S100 pass then steps to
        /// a_value+1.915. With CB_DP 0.25 the deepest move is Z-2.135.
        /// </summary>
        private void C_16_2_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavDia = 1.885M;
                decimal dis = 0.03M;
                decimal tl_dp = cavDia + CB_DP;
                decimal a_value = CB_DP - dis;
                subProg.AppendLine();//sub program
                subProg.AppendLine("( SUB PROGRM FOR MOD C-16-2 CAV NEW HSS FORM TOOL)");
                subProg.AppendLine("( MATERIAL : ALUM ; DATE: DEC.04/2001 )");
                subProg.AppendLine("(ROUGH & FINISH IN ONE OPERATION )");
                subProg.Append("( ").Append(cavDia).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(tl_dp).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                // The Z-0.45 approach here and the Z-0.68 approach on the slow pass are fixed;
                // only the feed depths follow a_value.
                subProg.AppendLine("G90 G01 Z-0.45 F25.");
                subProg.Append("G01 Z-").Append(a_value + 1.29M).AppendLine(" F1.5");
                subProg.Append("G01 Z-").Append(a_value + 1.885M).AppendLine(" F1.");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(a_value + 1.29M).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                // The spindle drops to S100 before the second, finer pass down to 1.915 past
                // a_value.
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("G01 Z-0.68 F25. ");
                subProg.Append("G01 Z-").Append(a_value + 1.875M).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(a_value + 1.91M).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(a_value + 1.915M).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.Append("G01 Z-").Append(a_value + 1.29M).AppendLine(" F10. ");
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

        /// <summary>
        /// Writes the steel C-16-2 finish as three passes, each followed by M00, so the operator
        /// must restart the cycle after each one. dis is 0.028 here rather than 0.03. With CB_DP
        /// 0.25, a_value is 0.222 and the last step reaches Z-2.13.
        /// </summary>
        private void C_16_2_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal cavDia = 1.880M;
                decimal dis = 0.028M;
                decimal tl_dp = cavDia + CB_DP;
                decimal a_value = CB_DP - dis;
                subProg.AppendLine(); //sub program
                subProg.AppendLine("(C16-2) ");
                subProg.AppendLine("(SUB FOR FINISH C-16-2 CAVT.) ");
                subProg.AppendLine("(MATERIAL STEEL .75 SHANK NEW TOOL ) ");
                subProg.AppendLine("( JAN.18/01 WITH CUTTING OIL ) ");
                subProg.Append("( ").Append(cavDia).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(tl_dp).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03");
                subProg.Append("G90 G01 Z-").Append(a_value + 0.48M).AppendLine(" F50.");
                subProg.Append("G01 Z-").Append(a_value + 1.22M).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 1.374M).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 1.594M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 1.29M).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50.");
                // M00 halts the program until cycle start, separating the first pass, which
                // reaches a_value+1.594, from the second.
                subProg.AppendLine("M00");
                subProg.AppendLine("S150 M03");
                subProg.Append("G90 G01 Z-").Append(a_value + 0.48M).AppendLine(" F50.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 1.584M).AppendLine(" F10.");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 1.888M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 1.29M).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M00");
                // The third pass runs at S100 and creeps through 1.883, 1.895, 1.903 and 1.908
                // past a_value, with dwells between.
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 0.68M).AppendLine(" F50.");
                subProg.Append("G01 Z-").Append(a_value + 1.883M).AppendLine(" F10.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 1.895M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P4.");
                subProg.Append("G01 Z-").Append(a_value + 1.903M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P4.");
                subProg.Append("G01 Z-").Append(a_value + 1.908M).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(a_value + 1.29M).AppendLine(" F5.");
                subProg.AppendLine("G01 Z0.01 F50.");
                subProg.AppendLine("G00 G90 Z1.");
                // A final stop follows the last pass, before M99 returns to the caller.
                subProg.AppendLine("M00");
              
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }

        //校對 I 值
        private void C_16_3_Cavity(List<ModeData> modeList, int index)
        {
            // As with C-16-2, only the first machCombox entry produces output.
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    C_16_3_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// For C-16-3 the fixed dia 2.0 and pt 3.24 feed Set_CB_Dia_DP. The labels are chamfer
        /// 1560+index and finish 1610+index. The thread label 2590+index and both SAE_16 thread
        /// writers are the same ones the C-16-2 method uses.
        /// </summary>
        private void C_16_3_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder str = new System.Text.StringBuilder();
                decimal dia = 2.0M;
                decimal pt = 3.24M;
                decimal cb_dp, tl_dp;
                string cbStr;
                decimal workDepth;
                Set_CB_Dia_DP(modeList, dia, pt, out cb_dp, out tl_dp, out cbStr, out workDepth);
                StringBuilder cbMode = new StringBuilder();//chamfer mode 註解
                cbMode.Append("(45 DEG CHAMFER ").Append(cbStr).Append(" CAVITY) ");

                StringBuilder subMode = new StringBuilder();//sub對應說明
                subMode.Append("(SUB FOR 45 DEG CHAMFER ").Append(cbStr).Append(" ");
                int chamferSubInsert = 1560 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    #region C-16-3 鋁

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-16-3 ROUGH DRILL [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Aluminum drilling here passes 500 and 4.8.
                    G73ModFn(modeList, "00", str.ToString(), workDepth, true, true, true, 500, 4.8M);

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-16-3 CAV HSS REAMER [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    M97ModFn(modeList, "00", str.ToString(), 1610 + index, true, true, 400);
                    C_16_3_AlumFinishSub(tl_dp, 1610 + index);

                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-16-3) ");
                    str.AppendLine("( THREADING 12 TPI) ");
                    str.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", str.ToString(), 2590 + index, true, true, 7300);
                    SAE_16_ORB_Al_Thread_Sub(tl_dp, 2590 + index);

                    ChamferOrbComCavity(modeList, cb_dp, tl_dp, cbMode, subMode,
                        chamferSubInsert, 4500);
                    #endregion
                }
                else
                {
                    #region C-16-3 鋼

                    str.Remove(0, str.Length);
                    str.AppendLine("(C-16-3 ROUGH DRILL [NST])");
                    str.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", str.ToString(), workDepth, true, false, true, 400, 2.4M);

                    // The steel profile step uses the same SAE_16_ORB_Steel_ProfileOp call, with
                    // the same argument order, as C-16-2.
                    modeList = SAE_16_ORB_Steel_ProfileOp(modeList, str, cb_dp, tl_dp, dia, index);

                    str.Remove(0, str.Length);
                    str.AppendLine("(  C-16-3 HSS REAMER @ 0.03 LS )");
                    M97ModFn(modeList, "00", str.ToString(), 1610 + index, true, true, 300);
                    // The steel finish body for label 1610+index comes from C_16_3_SteelFinishSub.
                    C_16_3_SteelFinishSub(tl_dp, 1610 + index);

                    //加入 change i for different dia
                    str.Remove(0, str.Length);
                    str.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-16-2) ");
                    str.AppendLine("( THREADING 12 TPI) ");
                    str.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", str.ToString(), 2590 + index, true, true, 4300);
                    SAE_16_ORB_Steel_Thread_Sub(tl_dp, 2590 + index);

                    ChamferOrbComCavity(modeList, cb_dp, tl_dp, cbMode, subMode,
                        chamferSubInsert, 3500);
                    #endregion
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the aluminum C-16-3 finish. Unlike the other finish writers, it appends no blank
        /// line before the header. The first pass plunges to a_value+2.44 and a_value+2.99 at F1
        /// with dwells. After a slower S100 restart, steps go to 3.0, 3.01 and 3.02 past a_value.
        /// With CB_DP 0.25 the last step reaches Z-3.24.
        /// </summary>
        private void C_16_3_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;

                decimal cavDia = 2.99M;
                decimal dis = 0.03M;
                decimal tl_dp = cavDia + CB_DP;
                decimal a_value = CB_DP - dis;

                subProg.AppendLine("(SUB FOR FINISH C-16-3 CAVT.)");//sub program
                subProg.AppendLine("(MATERIAL : ALUMINUM ; MT SHANK TOOL )");
                subProg.AppendLine("( NEW METHOD WITHOUT RETRACTING; JUN.03/2005 )");
                subProg.Append("( ").Append(cavDia).Append(" DP + ").Append(CB_DP)
                    .Append("CB = ").Append(tl_dp).AppendLine(" TL DP )");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                subProg.Append("N").Append(subLineNo).AppendLine();

                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G90 Z0.1");
                // The first feed move starts at a_value+1.84, so unlike the C-16-2 aluminum sub
                // the approach depth shifts with CB_DP.
                subProg.Append("G90 G01 Z-").Append(a_value + 1.84M).AppendLine(" F25.");
                subProg.Append("G01 Z-").Append(a_value + 2.44M).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 2.99M).AppendLine(" F1.");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 1.84M).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("( CHANGE SPEED SLOWER )");
                subProg.AppendLine("S100 M03"); //低速後修
                subProg.AppendLine("G01 Z0.1 F50.");
                subProg.Append("G01 Z-").Append(a_value + 2.98M).AppendLine(" F10.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(a_value + 3.0M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 3.01M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 3.02M).AppendLine(" F0.5");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(a_value + 1.84M).AppendLine(" F10.");
                subProg.AppendLine("G01 Z0.1 F50.");
                // The tool rapids to Z1 in absolute mode before M99 returns to the calling
                // program.
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }
        #endregion

    }
}
