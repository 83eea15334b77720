/*
 * Writes Haas CNC G-code for three cavity types: C-10-4, C-12-2 and C-12-3. Each cavity method
 * checks that the machine combo is on its first item. It reads the counterbore values from
 * modeList and branches on the first material item. It then appends operations to modeList through
 * G73ModFn and M97ModFn. Each M97 step that needs a local subroutine is paired with a *Sub method
 * called with the same line number, which writes an N-labelled block ending in M99 into the shared
 * subProg builder. Both modeList and subProg build up in call order, so operations come out in the
 * order they are called here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : CaldeVo.Common.MyBaseForm
    {        
        #region " CB 10.4 "

        /// <summary>
        /// Writes the C-10-4 steel finishing subroutine as four plunge passes into subProg, each
        /// ending with M00, deeper than the last. All depths are offsets from FinishDP, so the
        /// CB_DP given by the caller shifts every Z value by the same amount.
        /// </summary>
        private void C_10_4_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                // When CheckToAddSubroutine returns false, nothing is written. subLineNo is the
                // same number the caller hands to M97ModFn, so the N label below is what that call
                // refers to.
                if(!CheckToAddSubroutine(subLineNo))
                    return;

                decimal TLDP = 2.565m;
                decimal DrillMark = 0.03m;

                // CBDP is used only in the header comment, while the moves use FinishDP, which is
                // CB_DP less the drill mark. Example: CB_DP 0.5 gives CBDP 3.065 and FinishDP
                // 0.47, so the first plunge below reaches Z-1.67 and the first bottom is Z-2.595.
                decimal CBDP = TLDP + CB_DP;
                decimal FinishDP = CB_DP - DrillMark;
               
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-10-4 CAV.) ");
                subProg.AppendLine("(MATERIAL STEEL L) ");
                // Append(decimal) keeps the literal's scale and uses the current culture's number
                // format. TLDP prints as "2.565", and CB_DP is followed directly by "CB" with no
                // space, e.g. "( 2.565 DP + 0.5CB = 3.065 TL DP )".
                subProg.Append("( ").Append(TLDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(CBDP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                // The N label has to come after the descriptive comments and before the first
                // spindle line, because that is where the local call enters the block.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G90 G01 Z0.1 F100. ");
                // First pass: rapid feed down to FinishDP+1.2, then F1 to FinishDP+2.125, a
                // one-second dwell, and a back-off to the same +1.2 level before retracting to Z3.
                subProg.Append("G90 G01 Z-").Append(FinishDP + 1.2m).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.125m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.2m).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z3. F50. ");
                // M00 stops the program between passes, so each following pass starts only after
                // the operator resumes.
                subProg.AppendLine("M00 ");
                
                // Second pass goes deeper to FinishDP+2.41. The F5 stage to +2.115 stays short of
                // the first pass bottom (+2.125), and the feed then drops to F1 with a two-second
                // dwell at the new bottom.
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.225m).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.115m).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.41m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.225m).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                
                // Third pass adds two slower stages, F1 to +2.54 and F0.5 to +2.57, each followed
                // by a two-second dwell.
                subProg.AppendLine("S200 M03 ");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.225m).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.4m).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.54m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.57m).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.225m).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z3. F50. ");
                subProg.AppendLine("M00 ");
                
                // Last pass runs at half the spindle speed and reaches FinishDP+2.598 in three
                // F0.05 steps of 0.015, 0.01 and 0.008, with a two-second dwell after each.
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G01 Z0.1 F100. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.225m).AppendLine(" F50. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.565m).AppendLine(" F5. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.58m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.59m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.598m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.225m).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z1. F50. ");
                // Unlike the earlier passes, this one retracts only to Z1 and adds a rapid move
                // before the final stop. M99 then returns from the local subroutine.
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M00 ");
                subProg.AppendLine("M99 ");                
            }
            catch { throw; }
        }

        #endregion

        #region

        /// <summary>
        /// Produces output only when the machine combo's text equals its first item; any other
        /// selection adds nothing to modeList or subProg. Items must hold at least one entry, or
        /// the index throws.
        /// </summary>
        private void C_12_2_Cavity(List<GCodeGeneratorFrm.ModeData> modeList, int index, string NoseType)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_12_2_Cavity_Haas(modeList, index, NoseType);
            }
            catch { throw; }
        }

        /// <summary>
        /// Builds the C-12-2 sequence: rough drill, optional profile (second material only), form
        /// reamer with finish sub, thread with thread sub, then chamfer. The first material item
        /// and every other item share the same step order and line numbers, but differ in feeds,
        /// speeds and the subroutines written.
        /// </summary>
        private void C_12_2_Cavity_Haas(List<GCodeGeneratorFrm.ModeData> modeList, int index, string noseType)
        {
            try
            {
                StringBuilder Comment = new StringBuilder();
                decimal NST_CB_Dia = 1.650m;
                decimal NST_CB_DP = 2.095m;
                decimal CB_Dia, CB_DP;
                string CB;
                decimal CavDia;
                // Set_CB_Dia_DP fills all four out values from modeList, given the NST diameter
                // and depth. CB_DP drives every finishing depth below and CB labels the chamfer
                // comments.
                Set_CB_Dia_DP(modeList, NST_CB_Dia, NST_CB_DP, out CavDia, out CB_DP, out CB, out CB_Dia);
               
                // The chamfer comment builders are made once here and passed whole to
                // ChamferOrbComCavity in either material branch.
                StringBuilder chamferCom = new StringBuilder();
                chamferCom.Append("(45 DEG CHAMFER ").Append(CB).Append(" CAVITY) ");
                StringBuilder chamferSubCom = new StringBuilder();
                chamferSubCom.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB).Append(" ");
                // Subroutine line numbers are a fixed base plus index: 1380 for the chamfer, 1390
                // for the finish ream and 2370 for threading. Index 2 gives N1382, N1392 and
                // N2372.
                int chamferLineNo = 1380 + index;
               
                // The first material item selects the branch whose finish sub writes "MATERIAL
                // ALUMINUM" and whose thread sub is the Al version. Here the second flag of
                // G73ModFn and M97ModFn is true; it is false in the else branch.
                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    // A nose type of exactly "COM" (case-sensitive) uses tool "171". Any other
                    // value, including null, uses "00" and adds a second comment line asking the
                    // operator to check the NST tool values.
                    if (noseType == "COM")
                    {
                        Comment.Remove(0, Comment.Length);
                        Comment.Append("( C-12-2 ROUGH DRILL ").Append(CB_DP).Append("LS)");
                        // The CB_DP text is followed directly by "LS)". With CB_DP 0.2 the comment
                        // reads "( C-12-2 ROUGH DRILL 0.2LS)".
                        G73ModFn(modeList, "171", Comment.ToString(), CB_Dia, true, true, true, 800m, 6.4m);
                    }
                    else
                    {
                        Comment.Remove(0, Comment.Length);
                        // AppendLine puts the reminder that follows on its own line. The CB_DP
                        // text and "LS)" are appended before the newline.
                        Comment.Append("( C-12-2 ROUGH DRILL [NST] ").Append(CB_DP).AppendLine("LS)");
                        Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                        G73ModFn(modeList, "00", Comment.ToString(), CB_Dia, true, true, true, 800m, 6.4m);
                    }

                    if (noseType == "COM")
                        M97ModFn(modeList, "172", "( C-12-2 FORMTOOL REAMER ) ", 1390 + index, true, true, 200m);
                    else
                    {
                        Comment.Remove(0, Comment.Length);
                        Comment.AppendLine("( C-12-2 FORMTOOL REAMER [NST] )");
                        Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                        M97ModFn(modeList, "00", Comment.ToString(), 1390 + index, true, true, 200m);
                    }

                    // Written after the M97 step that references it, with the same 1390+index
                    // number. If CheckToAddSubroutine rejects the number, the M97 step is still
                    // added.
                    C_12_2_AlumFinishSub(CB_DP, 1390 + index);

                    // Comment is cleared before each reuse so that earlier text does not leak into
                    // the threading comment. The three lines become a single multi-line comment
                    // for tool "48".
                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-12-2) ");
                    Comment.AppendLine("( THREADING 12 TPI) ");
                    Comment.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", Comment.ToString(), 2370 + index, true, true, 7500m);
                    SAE_12_ORB_Al_Thread_Sub(CB_DP, 2370 + index);

                    // The aluminum chamfer passes 4500 where the steel branch passes 3500; the
                    // value is otherwise used the same way.
                    ChamferOrbComCavity(modeList,CavDia, CB_DP, chamferCom, chamferSubCom, chamferLineNo, 4500m);
                }
                else
                {
                    // The else branch drills with 300 and 2.4 instead of 800 and 6.4, and the
                    // third flag stays true while the second is false.
                    if (noseType == "COM")
                    {
                        Comment.Remove(0, Comment.Length);
                        Comment.Append("( C-12-2 ROUGH DRILL ").Append(CB_DP).Append("LS)");
                        G73ModFn(modeList, "171", Comment.ToString(), CB_Dia, true, false, true, 300m, 2.4m);
                    }
                    else
                    {
                        Comment.Remove(0, Comment.Length);
                        Comment.Append("( C-12-2 ROUGH DRILL [NST] ").Append(CB_DP).AppendLine("LS)");
                        Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                        G73ModFn(modeList, "00", Comment.ToString(), CB_Dia, true, false, true, 300m, 2.4m);
                    }
                                       
                    // The returned list replaces the local modeList, so the reamer, thread and
                    // chamfer steps below go to whatever list the profile step returns. The
                    // caller's own variable is not reassigned. Comment is also handed over, and it
                    // is cleared again before its next use.
                    modeList = SAE_12_ORB_Steel_ProfileOp(modeList, index, Comment, CavDia, CB_DP, NST_CB_Dia);

                    if (noseType == "COM")
                        M97ModFn(modeList, "172", "( C-12-2 FORMTOOL REAMER ) ", 1390 + index, true, false, 200m);
                    else
                    {
                        Comment.Remove(0, Comment.Length);
                        Comment.AppendLine("( C-12-2 FORMTOOL REAMER [NST] )");
                        Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                        M97ModFn(modeList, "00", Comment.ToString(), 1390 + index, true, false, 200m);
                    }

                    // Same line number as the aluminum case, but the steel finish sub is written,
                    // and the thread step below uses 4300 instead of 7500.
                    C_12_2_SteelFinishSub(CB_DP, 1390 + index);

                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-12-2) ");
                    Comment.AppendLine("( THREADING 12 TPI) ");
                    Comment.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", Comment.ToString(), 2370 + index, true, false, 4300m);
                    SAE_12_ORB_Steel_Thread_Sub(CB_DP, 2370 + index);

                    ChamferOrbComCavity(modeList, CavDia, CB_DP, chamferCom, chamferSubCom, chamferLineNo, 3500m);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Two-pass aluminum finish for C-12-2. The first pass starts feeding from Z-0.55 and
        /// bottoms at FinishDP+2.02. The second runs at half speed and creeps 0.02, 0.005 and 0.005
        /// deeper, with dwells, to FinishDP+2.05.
        /// </summary>
        private void C_12_2_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if(!CheckToAddSubroutine(subLineNo))
                    return;
                // The m suffix keeps three decimals, so the header prints "2.020" rather than
                // "2.02".
                decimal TLDP = 2.020m;
                decimal DrillMark = 0.03m;

                decimal CBDP = TLDP + CB_DP;
                // Example: CB_DP 0.2 gives FinishDP 0.17, so the first-pass bottom is Z-2.19 and
                // the final bottom is Z-2.22.
                decimal FinishDP = CB_DP - DrillMark;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-12-2 CAV.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM , NEW TOOL) ");
                subProg.Append("( ").Append(TLDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(CBDP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                // The first feed move starts at a fixed Z-0.55 that does not depend on CB_DP,
                // unlike all later depths in this pass.
                subProg.AppendLine("G90 G01 Z-0.55 F25.");
                subProg.Append("G01 Z-").Append(FinishDP + 1.5m).AppendLine(" F1.5");
                subProg.Append("G01 Z-").Append(FinishDP + 2.02m).AppendLine(" F1.");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(FinishDP + 1.35m).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M34");
                subProg.AppendLine("M34");
                
                // The second pass restarts from a fixed Z-0.68 and uses progressively finer feeds,
                // F10, F0.2, F0.1 and F0.05, with the last dwell lengthened to five seconds before
                // backing off to FinishDP+1.35.
                subProg.AppendLine("( CHANGE SPEED SLOWER ) ");
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("M35");
                subProg.AppendLine("G01 Z-0.68 F25.");
                subProg.Append("G01 Z-").Append(FinishDP + 2.01m).AppendLine(" F10");
                subProg.AppendLine("G04 P1.");
                subProg.Append("G01 Z-").Append(FinishDP + 2.04m).AppendLine(" F0.2");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(FinishDP + 2.045m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P2.");
                subProg.Append("G01 Z-").Append(FinishDP + 2.05m).AppendLine(" F0.05");
                subProg.AppendLine("G04 P5.");
                subProg.Append("G01 Z-").Append(FinishDP + 1.35m).AppendLine(" F10.");
                subProg.AppendLine("M34");
                subProg.AppendLine("G00 G90 Z1.");
                // The trailing blank line separates this block from whatever subroutine is
                // appended next. The C-10-4 and steel subs do not add one.
                subProg.AppendLine("M99");
                subProg.AppendLine();
            }
            catch { throw; }
        }

        /// <summary>
        /// Steel counterpart of the C-12-2 finish: the same bottom depths as the aluminum sub, at
        /// lower spindle speeds (100, then 80). An M00 stop between passes stands in for the
        /// aluminum sequence's M34/M35 lines.
        /// </summary>
        private void C_12_2_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal TLDP = 2.020m;
                decimal DrillMark = 0.03m;

                decimal CBDP = TLDP + CB_DP;
                // FinishDP is CB_DP less 0.03; CB_DP 0.2 gives a final bottom of Z-2.22, the same
                // as the aluminum case.
                decimal FinishDP = CB_DP - DrillMark;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH C-12-2 CAV.) ");
                subProg.AppendLine("(MATERIAL STEEL, NEW TOOL) ");
                subProg.Append("( ").Append(TLDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(CBDP).AppendLine(" TL DP ) ");
                subProg.AppendLine("( WITH CUTTING OIL ) ");
                subProg.AppendLine("( START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S100 M03");
                subProg.AppendLine("G90 G01 Z-0.55 F25. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.5m).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.02m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.35m).AppendLine(" F10. ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("M00");
                
                // The second pass, unlike the aluminum one, has its start depth offset by FinishDP
                // (+0.68). All three finishing steps run at F0.05 with five-second dwells.
                subProg.AppendLine("S80 M03 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 0.68m).AppendLine(" F20. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.01m).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.04m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.045m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.05m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.Append("G01 Z-").Append(FinishDP + 1.35m).AppendLine(" F10.");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch { throw; }
        }

        #endregion

        #region " CB 12-3 "

        /// <summary>
        /// Same machine gate as the C-12-2 dispatcher. There is no nose type parameter, so tool
        /// "00" with the NST check comment is always used below.
        /// </summary>
        private void C_12_3_Cavity(List<GCodeGeneratorFrm.ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_12_3_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }

        /// <summary>
        /// Builds the C-12-3 sequence: rough drill, finish reamer at 1440+index, a second reaming
        /// operation at 1430+index, thread at 2370+index and chamfer at 1420+index. The steel
        /// branch also inserts the profile step after drilling.
        /// </summary>
        private void C_12_3_Cavity_Haas(List<GCodeGeneratorFrm.ModeData> modeList, int index)
        {
            try
            {
                StringBuilder Comment = new StringBuilder();
                decimal NST_CB_Dia = 1.650m;
                decimal NST_CB_DP = 3.228m;
                decimal CB_Dia, CB_DP;
                string CB;
                decimal CavDia;
                // A different NST depth than C-12-2 is passed, with the same NST diameter and the
                // same four out values.
                Set_CB_Dia_DP(modeList, NST_CB_Dia, NST_CB_DP, out CavDia, out CB_DP, out CB, out CB_Dia);

                StringBuilder chamferCom = new StringBuilder();
                chamferCom.Append("(45 DEG CHAMFER ").Append(CB).Append(" CAVITY) ");
                StringBuilder chamferSubCom = new StringBuilder();
                chamferSubCom.Append("(SUB FOR 45 DEG CHAMFER ").Append(CB).Append(" ");
                int chamferLineNo = 1420 + index;

                if (materialCombox.Text == materialCombox.Items[0].ToString())
                {
                    Comment.Remove(0, Comment.Length);
                    // The depth figures in these comment lines are fixed text and do not follow
                    // CB_DP; only the subroutines compute depths from it.
                    Comment.AppendLine("( ROUHG CP-12-3 CAV COMATROL [NST])");
                    Comment.AppendLine("( USING C-12-3 CAV HYDRA FORCE DRILL [NST])");
                    Comment.AppendLine("( 2.968 + 0.030 LS + 0.240 PT  = 3.238 TL DP )");
                    Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", Comment.ToString(), CB_Dia, true, true, true, 800m, 4.8m);

                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( FINISH CP-12-3 CAV COMATROL [NST])");
                    Comment.AppendLine("( USING C-12-3 CAV HYDRA FORCE HSS REAMER [NST])");
                    Comment.AppendLine("( 2.954 + 0.030 LS = 2.984 TL DP )");
                    Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The finish at 1440 is added to modeList before the 1430 step. Their line
                    // numbers do not follow the call order.
                    M97ModFn(modeList, "00", Comment.ToString(), 1440 + index, true, true, 200m);
                    C_12_3_AlumFinishSub(CB_DP, 1440 + index);

                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( 2ND OPERATION )");
                    Comment.AppendLine("( AS CP-12-3 CAV; GROUND OLD T2A REAMER [NST])");
                    Comment.AppendLine("( REAM BOTTOM 2 PORTIONS TO FULL DEPTH )");
                    Comment.AppendLine("( FINISH CP-12-3 CAV COMATROL [NST])");
                    Comment.AppendLine("( 2.968 + 0.030 LS = 2.998 TL DP)");
                    Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    M97ModFn(modeList, "00", Comment.ToString(), 1430 + index, true, true, 200m);
                    C_12_3_OP_Sub(CB_DP, 1430 + index);

             

                    // C-12-3 reuses the 2370+index thread number and the aluminum thread sub of
                    // C-12-2, so both cavities at the same index map to the same N label.
                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-12-3) ");
                    Comment.AppendLine("( THREADING 12 TPI)");
                    Comment.Append("( CHANGING I VALUE FOR DIFFERENT DIA.)");
                    M97ModFn(modeList, "48", Comment.ToString(), 2370 + index, true, true, 7500m);
                    SAE_12_ORB_Al_Thread_Sub(CB_DP, 2370 + index);

                    ChamferOrbComCavity(modeList, CavDia, CB_DP, chamferCom, chamferSubCom, chamferLineNo, 4500m);
                }
                else
                {
                    // Compared with the aluminum branch, this one drops the first roughing comment
                    // line and drills at 400 and 2.4 instead of 800 and 4.8.
                    Comment.Remove(0, Comment.Length);                    
                    Comment.AppendLine("( USING C-12-3 CAV HYDRA FORCE DRILL [NST])");
                    Comment.AppendLine("( 2.968 + 0.030 LS + 0.240 PT  = 3.238 TL DP )");
                    Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", Comment.ToString(), CB_Dia, true, false, true, 400m, 2.4m);

                    // As in C-12-2, the profile step's returned list receives every later step in
                    // this branch.
                    modeList = SAE_12_ORB_Steel_ProfileOp(modeList, index, Comment, CavDia, CB_DP, NST_CB_Dia);

                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( USING C-12-3 CAV HYDRA FORCE HSS REAMER [NST])");
                    Comment.AppendLine("( 2.954 + 0.030 LS = 2.984 TL DP )");
                    Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    M97ModFn(modeList, "00", Comment.ToString(), 1440 + index, true, false, 200m);
                    C_12_3_SteelFinishSub(CB_DP, 1440 + index);

                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( 2ND OPERATION )");
                    Comment.AppendLine("( AS CP-12-3 CAV; GROUND OLD T2A REAMER [NST])");
                    Comment.AppendLine("( REAM BOTTOM 2 PORTIONS TO FULL DEPTH )");
                    Comment.AppendLine("( FINISH CP-12-3 CAV COMATROL [NST])");
                    Comment.AppendLine("( 2.968 + 0.030 LS = 2.998 TL DP)");
                    Comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    M97ModFn(modeList, "00", Comment.ToString(), 1430 + index, true, false, 200m);
                    C_12_3_OP_Sub(CB_DP, 1430 + index);

                    

                    Comment.Remove(0, Comment.Length);
                    Comment.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-12-3) ");
                    Comment.AppendLine("( THREADING 12 TPI) ");
                    Comment.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    M97ModFn(modeList, "48", Comment.ToString(), 2370 + index, true, false, 4300m);
                    SAE_12_ORB_Steel_Thread_Sub(CB_DP, 2370 + index);

                    ChamferOrbComCavity(modeList, CavDia, CB_DP, chamferCom, chamferSubCom, chamferLineNo, 3500m);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Three-pass finish for C-12-3. The first pass bottoms at FinishDP+2.405. The second
        /// starts just above that at +2.395 and goes to +2.954. The third, at half speed, steps
        /// down 0.01 at a time to +2.984.
        /// </summary>
        private void C_12_3_AlumFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                // TLDP here equals the largest offset used in the second pass (2.954), so with
                // CB_DP 0.2 (FinishDP 0.17) that pass bottoms at Z-3.124.
                decimal TLDP = 2.954m;
                decimal DrillMark = 0.03m;

                decimal CBDP = TLDP + CB_DP;
                decimal FinishDP = CB_DP - DrillMark;

                subProg.AppendLine();
                subProg.AppendLine("( C-12-3 CAV HYDRA FORCE ) ");
                subProg.AppendLine("(SUB FOR FINISH C-12-3 CAVT.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(TLDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(CBDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();

                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G00 Z0.1 ");
                // Both the first feed move and the later back-off to Z-1.5 are fixed depths that
                // do not follow CB_DP.
                subProg.AppendLine("G90 G01 Z-1.5 F25. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.405m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P1.");
                
                subProg.AppendLine("G00 Z0.1 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.395m).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.954m).AppendLine(" F1. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-1.5 F10. ");
                subProg.AppendLine("G01 Z1. F50. ");
                
                // The third pass re-enters to the second pass depth at F20 before the three 0.01
                // steps, so it feeds only through material already cut.
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1 ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.954m).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.964m).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.974m).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.984m).AppendLine(" F0.2 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch { throw; }
        }

        /// <summary>
        /// Second reaming operation for C-12-3: a single pass with a fixed approach to Z-0.65, then
        /// F25 to FinishDP+1.825 and F1 to FinishDP+2.998.
        /// </summary>
        private void C_12_3_OP_Sub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal TLDP = 2.968m;
                decimal DrillMark = 0.03m;

                decimal CBDP = TLDP + CB_DP;
                // With CB_DP 0.2, FinishDP is 0.17: the pass bottoms at Z-3.168, then moves to
                // Z-3.148.
                decimal FinishDP = CB_DP - DrillMark;

                subProg.AppendLine();
                subProg.AppendLine("( 2ND OPERATION )");
                subProg.AppendLine("( C-12-3 CAV; GROUND OLD T2A REAMER )");
                subProg.AppendLine("( REAM BOTTOM 2 PORTIONS )");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(TLDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(CBDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G00 Z0.1");
                subProg.AppendLine("G90 G01 Z-0.65 F100.");
                subProg.Append("G01 Z-").Append(FinishDP + 1.825m).AppendLine(" F25.");
                subProg.Append("G01 Z-").Append(FinishDP + 2.998m).AppendLine(" F1.");
                subProg.AppendLine("G04 P0.5");
                // After a half-second dwell at the bottom, this move rises 0.02 at F0.1 and dwells
                // two seconds before the retract to Z0.1.
                subProg.Append("G01 Z-").Append(FinishDP + 2.978m).AppendLine(" F0.1");
                subProg.AppendLine("G04 P2.");
                subProg.AppendLine("G01 Z0.1 F100.");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99");
            }
            catch { throw; }
        }

        /// <summary>
        /// Same depths and pass structure as C_12_3_AlumFinishSub. Feeds are lower (F0.5 in place
        /// of F1, F0.05 in the final steps) and the last dwell is five seconds.
        /// </summary>
        private void C_12_3_SteelFinishSub(decimal CB_DP, int subLineNo)
        {
            try
            {
                if (!CheckToAddSubroutine(subLineNo))
                    return;
                decimal TLDP = 2.954m;
                decimal DrillMark = 0.03m;

                decimal CBDP = TLDP + CB_DP;
                decimal FinishDP = CB_DP - DrillMark;

                subProg.AppendLine();
                subProg.AppendLine("( C-12-3 CAV HYDRA FORCE ) ");
                subProg.AppendLine("(SUB FOR FINISH C-12-3 CAVT.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM) ");
                subProg.Append("( ").Append(TLDP).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(CBDP).AppendLine(" TL DP ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();

                subProg.AppendLine("S200 M03");
                subProg.AppendLine("G00 Z0.1 ");
                subProg.AppendLine("G90 G01 Z-1.5 F25. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.405m).AppendLine(" F0.5");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z1. F50.");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("G04 P1.");

                subProg.AppendLine("G00 Z0.1 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.AppendLine("M35 ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.395m).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.954m).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G01 Z-1.5 F10. ");
                subProg.AppendLine("G01 Z1. F50. ");

                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1 ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.954m).AppendLine(" F20. ");
                subProg.AppendLine("G04 P1. ");
                // The finishing steps repeat the aluminum depths +2.964, +2.974 and +2.984, each
                // at F0.05.
                subProg.Append("G01 Z-").Append(FinishDP + 2.964m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.974m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P2. ");
                subProg.Append("G01 Z-").Append(FinishDP + 2.984m).AppendLine(" F0.05 ");
                subProg.AppendLine("G04 P5. ");
                subProg.AppendLine("G01 Z0.1 F20. ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch { throw; }
        }

        #endregion "CB 12-3"

        #region " CB 12-3 S "
        /// <summary>
        /// Dispatches C-12-3 S to its Haas method only when the first machine item is selected,
        /// matching the other cavity dispatchers.
        /// </summary>
        private void C_12_3S_Cavity(List<GCodeGeneratorFrm.ModeData> modeList, int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                    C_12_3S_Cavity_Haas(modeList, index);
            }
            catch { throw; }
        }
        #endregion
    }
}
