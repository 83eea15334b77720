/*
 * Builds Haas G-code for three threaded cavity types, T8A, T9A and T10A, as part of the generator
 * form. Each Haas method reads the first ModeData entry and asks GetSunCavTlData for a tool-length
 * depth and a tip depth; if that lookup fails, it returns without writing anything. It then
 * follows materialCombox into an aluminium or a steel sequence: rough drill through G73ModFn, an
 * endmill nose profile (steel only) and a form reamer through M97ModFn, a tap through G84ModFn,
 * and a chamfer through ChamferSunCavity. Each M97ModFn call is followed at once by the method
 * that appends the matching N-labelled subroutine body to the shared subProg builder, using the
 * same label number. Labels are a fixed base per cavity type plus index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Management;



using System.Data.SqlClient;

using System.Resources;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm

    { 
 
 #region subFunction 
 
 
 #region SUN_T8A



        //SUN_T8A

        private void SUN_T8A_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            { 
                StringBuilder comment=new StringBuilder();

                // Only the first list entry is read, so an empty list throws before any output is
                // written. The tap goes 0.5 below this LS/tap depth; for example, 1.0 gives 1.5.
                decimal lsOrTapDP = modeList[0].LSorTapDp;
                decimal tapDP = lsOrTapDP + (decimal)0.5;

                string cavName = modeList[0].Name;
                decimal cbDP = modeList[0].CB_DP;
                decimal chamferDia = (decimal)0.705;

                StringBuilder sbChamferDepth = new StringBuilder();
                sbChamferDepth.Append("(45 DEG CHAMFER ").Append(cavName).Append(" CAVITY) ");

                StringBuilder chamferSubComment = new StringBuilder();
                chamferSubComment.Append("(SUB FOR 45 DEG CHAMFER ").Append(cavName).Append(" ");
                // Chamfer label is 3150 plus index. In this method the reamer uses 3190 plus index
                // and the steel nose profile uses 3160 plus index.
                int chamferSubNo = 3150 + index;

                decimal tlDP, toDepth;
                // If the lookup fails, the cavity gets no drill, ream, tap or chamfer. The tlDP
                // and toDepth it returns are both measured from LS.
                if (!GetSunCavTlData(modeList, out tlDP, out toDepth, cavName))
                {
                    return;
                }

                // The rough drill stops 0.03 short of the tool-length depth; for example, LS 1.0
                // and tlDP 0.8 give 1.77.
                decimal rDrillDP = (lsOrTapDP + tlDP) - (decimal)0.03;

                // This is the absolute reamer-tip depth, used only by the steel nose subroutine.
                // The finish subroutines receive toDepth and LS separately and add them
                // themselves.
                decimal toDepthDP = lsOrTapDP + toDepth;

                // Only the first materialCombox entry counts as aluminium. Any other text,
                // including an empty selection, takes the steel branch.
                if (materialCombox.Text == materialCombox.Items[0].ToString())//Alum
                {
                    // Clearing the reused builder keeps text from the previous step out of this
                    // step's comment.
                    comment.Remove(0, comment.Length);
                    comment.Append("( SUN-T8A [NST] ROUGH DRILL ").Append(lsOrTapDP).Append("LS)");
                    comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // The aluminium roughing call passes false as its first flag with 800 and 4.8.
                    // The steel branch passes true with 400 and 2.4.
                    G73ModFn(modeList, "00", comment.ToString(), rDrillDP, false, false, true, 800, (decimal)4.8); 

                    // The label given here must equal the one passed to SUN_T8A_AlumFinishSub on
                    // the next line, which writes it as the N line heading the subroutine body.
                    M97ModFn(modeList, "00", "( SUN-T8A FORMTOOL REAMER ) ", 3190 + index, false, true, 200);
                    SUN_T8A_AlumFinishSub(toDepth, lsOrTapDP, 3190 + index);

                    comment.Remove(0, comment.Length);
                    comment.Append("( M16 X 1.5 TAP FOR SUN-T8A CAV.)");
                    // Taps to tapDP and also passes the mode's CB_DP. The aluminium call uses 455
                    // and 26.87, while the steel branch uses 140 and 10.0.
                    G84ModFn(modeList, cbDP, "00", comment.ToString(), tapDP, true, true, 455, (decimal)26.87);

                    // Both branches use the same chamfer label. Aluminium passes 4500 where steel
                    // passes 3500.
                    ChamferSunCavity(modeList, chamferDia, sbChamferDepth, chamferSubComment, 4500, chamferSubNo); 
                }
                else
                {
                    comment.Remove(0, comment.Length);
                    comment.Append("( SUN-T8A [NST] ROUGH DRILL ").Append(lsOrTapDP).Append("LS)");

                    G73ModFn(modeList, "00", comment.ToString(), rDrillDP, true, false, true, 400, (decimal)2.4);

                    comment.Remove(0, comment.Length);
                    // AppendLine makes this a two-line comment string that ends in a newline,
                    // unlike the single-line comments built elsewhere.
                    comment.AppendLine("(0.312 DIA CARBIDE ENDMILL, PROFILE BOTTOM NOSE,SUN-T8A)");
                    comment.AppendLine("( SET TO 2.500 L. MIN )");

                    // Steel adds an endmill nose profile before reaming: tool "309", label 3160
                    // plus index, value 2200. Its body is written by SUN_T8A_NoseSupportSub from
                    // the absolute toDepthDP.
                    M97ModFn(modeList, "309", comment.ToString(), 3160 + index, false, true, 2200);
                    SUN_T8A_NoseSupportSub(toDepthDP, lsOrTapDP, 3160 + index);

                    // Uses the same reamer label as the aluminium branch, but its second flag is
                    // false instead of true.
                    M97ModFn(modeList, "00", "( SUN-T8A FORMTOOL REAMER ) ", 3190 + index, false, false, 200);
                    SUN_T8A_SteelFinishSub(toDepth, lsOrTapDP, 3190 + index);

                    comment.Remove(0, comment.Length);
                    comment.Append("( M16 X 1.5 TAP FOR SUN-T8A CAV.)");
                    G84ModFn(modeList, cbDP, "00", comment.ToString(), tapDP, true, false, 140, 10.0m);

                    ChamferSunCavity(modeList, chamferDia, sbChamferDepth, chamferSubComment, 3500, chamferSubNo); 
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Appends the aluminium form-reamer subroutine to subProg. Full depth is LS plus the tip
        /// depth, and cbDepth backs off 0.78 from it; every plunge is cbDepth plus an offset, so
        /// the last offset, 0.78, lands exactly on full depth. For example, tip 1.2 and LS 0.5 give
        /// 1.7 and cbDepth 0.92, so the plunges reach Z-1.47, -1.46, -1.68, -1.69 and -1.70.
        /// </summary>
        private void SUN_T8A_AlumFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        { 
            try
            {  
                decimal toDepthDP = LStoTipDP + LS; 
                decimal cbDepth = toDepthDP - 78m / 100;
                 
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T8A CAVT.) ");
                subProg.AppendLine("( MATERIAL : ALUMINUM ) ");
                // Writes the sum as a G-code comment, e.g. "(1.2 + 0.5 LS =1.7 TL DP )". The
                // decimals print with the scale of their inputs.
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(toDepthDP).AppendLine(" TL DP )");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                // This label must match the number passed to the preceding M97ModFn call, or the
                // call and its body will not line up.
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03 ");
                // The spindle is started before any move, then the tool rapids in absolute mode to
                // Z-0.18.
                subProg.AppendLine("G00 G90 Z-0.18 ");
                
                // The first plunge goes to the 0.55 level, retracts to Z1 with a dwell, then
                // re-enters to 0.54, 0.01 short of the first depth, at a faster feed.
                subProg.Append("G01 Z-").Append(cbDepth + 55m / 100).AppendLine(" F0.8 ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1 ");
                
                subProg.Append("G01 Z-").Append(cbDepth + 54m / 100).AppendLine(" F25. ");
                subProg.AppendLine("G04 P1. ");

                // The finishing steps go to 0.76, 0.77 and 0.78 as feed drops from 0.8 to 0.4 to
                // 0.1, with dwells between them.
                subProg.Append("G01 Z-").Append(cbDepth + 76m / 100).AppendLine(" F0.8 ");

                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(cbDepth + 77m / 100).AppendLine(" F0.4 ");
                subProg.AppendLine("G04 P2. ");

                // Spindle speed halves to S100 before the last 0.01 step to full depth.
                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(cbDepth + 78m / 100).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
      
                // Backs out slowly to the 0.55 level, feeds to Z-0.1, then rapids clear; M99 ends
                // the subroutine.
                subProg.Append("G01 Z-").Append(cbDepth + 55m / 100).AppendLine(" F1. ");
                subProg.AppendLine("G01 Z-0.1 F25. ");  
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends the T8A endmill nose subroutine. Depths are written as toDepthDP plus offsets,
        /// where toDepthDP backs off 0.782 from dp, so the last offset reaches dp itself. For
        /// example, dp 1.7 gives 0.918 and depths of Z-1.449, -1.607, -1.650 and -1.700.
        /// </summary>
        private void SUN_T8A_NoseSupportSub(decimal dp, decimal LS, int subLineNo)
        {
            try
            { 
                decimal toDepthDP = dp - 782m / 1000; 
                 
                subProg.AppendLine();
                subProg.Append("( SUB FOR .312 CARBIDE ENDMILL ,T8A X ").Append(LS).AppendLine(" LS MIN )");
                subProg.Append("(0.422 DIA. X G90 @ ").Append(dp).AppendLine(" DP )");

                subProg.Append("N").Append(subLineNo).AppendLine();
                // Sets absolute mode above the part before the first feed move.
                subProg.AppendLine("G90 Z0.1 ");

                // Two straight feeds: the first goes to the 0.531 level, and the first circle is
                // cut at the 0.689 level.
                subProg.Append("G01 G90 Z-").Append(toDepthDP + 531m / 1000).AppendLine(" F25. ");
                subProg.Append("G01 G90 Z-").Append(toDepthDP + 689m / 1000).AppendLine(" F25. ");

                // At each level, an incremental arc steps 0.055 off centre, a full circle with
                // I0.055 returns to that point, and a second arc steps back to centre. G91 stays
                // modal until the next G90 line.
                subProg.AppendLine("G03 G91 X-0.055 R0.09 F15. ");
                subProg.AppendLine("G03 I0.055 F15. ");
                subProg.AppendLine("G03 G91 X0.055 R0.09 ");

                // Repeats the same three-arc loop 0.043 deeper.
                subProg.Append("G01 G90 Z-").Append(toDepthDP + 732m / 1000).AppendLine(" F25. ");  
                subProg.AppendLine("G03 G91 X-0.055 R0.09 F15. ");
                subProg.AppendLine("G03 I0.055 F15. ");
                subProg.AppendLine("G03 G91 X0.055 R0.09 ");

                // The last loop is cut at full depth, dp.
                subProg.Append("G01 G90 Z-").Append(toDepthDP + 782m / 1000).AppendLine(" F25. "); 
                subProg.AppendLine("G03 G91 X-0.055 R0.09 F15.");
                subProg.AppendLine("G03 I0.055 F15. ");
                subProg.AppendLine("G03 G91 X0.055 R0.09 ");
 
                // Switches back to absolute mode before the rapid to Z1, so the retract is not an
                // incremental move.
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Steel version of the T8A reamer subroutine. It uses the same 0.78 back-off and the same
        /// depth offsets as the aluminium one, but starts at S150 with slower feeds and adds a
        /// dwell after the first plunge.
        /// </summary>
        private void SUN_T8A_SteelFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        { 
            try
            {
                decimal toDepthDP = LStoTipDP + LS; 
                decimal cbDepth = toDepthDP - 78m / 100;
 
                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T8A CAVT.) ");
                subProg.AppendLine("( MATERIAL : STEEL ) ");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(toDepthDP).AppendLine(" TL DP )");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03 ");
                // An F word on a G00 line does not change the rapid; it only sets the modal feed.
                subProg.AppendLine("G00 G90 Z-0.18 F30.");
                
                // Unlike the aluminium version, this dwells at the first depth before retracting
                // to Z1.
                subProg.Append("G01 Z-").Append(cbDepth + 55m / 100).AppendLine(" F1.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z1. F25. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1 F100.");
                
                subProg.Append("G01 Z-").Append(cbDepth + 54m / 100).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");

                // Both the 0.76 and 0.77 steps run at F0.1 here, where aluminium uses 0.8 and 0.4.
                subProg.Append("G01 Z-").Append(cbDepth + 76m / 100).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(cbDepth + 77m / 100).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");

                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(cbDepth + 78m / 100).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");

                subProg.Append("G01 Z-").Append(cbDepth + 55m / 100).AppendLine(" F1. "); 
                subProg.AppendLine("G01 Z-0.1 F25. ");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }
 #endregion 


 #region SUN_T9A



        //SUN_T9A

        private void SUN_T9A_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                // Only the first machCombox entry, marked Haas, writes anything. Any other machine
                // leaves the program untouched and returns normally.
                if (machCombox.Text == machCombox.Items[0].ToString())//Haas
                { 
                    SUN_T9A_Cavity_Haas( modeList, index); 
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Same sequence and branch logic as the T8A Haas method, with T9A texts and labels based
        /// at 3200 (chamfer), 3210 (nose) and 3240 (reamer).
        /// </summary>
        private void SUN_T9A_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            { 
                StringBuilder comment=new StringBuilder();

                // Tap depth again adds 0.5 to the LS/tap depth.
                decimal lsOrTapDP = modeList[0].LSorTapDp;
                decimal tapDP = lsOrTapDP + (decimal)0.5;

                string cavName = modeList[0].Name;
                decimal cbDP = modeList[0].CB_DP;
                decimal chamferDia = (decimal)0.705;

                StringBuilder sbChamferDepth = new StringBuilder();
                sbChamferDepth.Append("(45 DEG CHAMFER ").Append(cavName).Append(" CAVITY) ");

                StringBuilder chamferSubComment = new StringBuilder();
                chamferSubComment.Append("(SUB FOR 45 DEG CHAMFER ").Append(cavName).Append(" ");
                int chamferSubNo = 3200 + index;

                decimal tlDP, toDepth;
                if (!GetSunCavTlData(modeList, out tlDP, out toDepth, cavName))
                {
                    return;
                }

                // Same drill formula: 0.03 short of LS plus tool-length depth.
                decimal rDrillDP = (lsOrTapDP + tlDP) - (decimal)0.03;

                decimal toDepthDP = lsOrTapDP + toDepth;

                // As with T8A, any selection other than the first entry is machined as steel.
                if (materialCombox.Text == materialCombox.Items[0].ToString())//Alum
                {
                    comment.Remove(0, comment.Length);
                    comment.Append("( SUN-T9A [NST] ROUGH DRILL ").Append(lsOrTapDP).Append("LS)");
                    comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    G73ModFn(modeList, "00", comment.ToString(), rDrillDP, false, false, true, 800, (decimal)4.8); 

                    M97ModFn(modeList, "00", "( SUN-T9A FORMTOOL REAMER ) ", 3240 + index, false, true, 200);
                    SUN_T9A_AlumFinishSub(toDepth, lsOrTapDP, 3240 + index);

                    comment.Remove(0, comment.Length);
                    comment.Append("( M16 X 1.5 TAP FOR SUN-T9A CAV.)");
                    G84ModFn(modeList, cbDP, "00", comment.ToString(), tapDP, true, true, 455, (decimal)26.87);

                    ChamferSunCavity(modeList, chamferDia, sbChamferDepth, chamferSubComment, 4500, chamferSubNo); 
                }
                else
                {
                    comment.Remove(0, comment.Length);
                    comment.Append("( SUN-T9A [NST] ROUGH DRILL ").Append(lsOrTapDP).Append("LS)");

                    G73ModFn(modeList, "00", comment.ToString(), rDrillDP, true, false, true, 400, (decimal)2.4);

                    comment.Remove(0, comment.Length);
                    comment.AppendLine("(0.312 DIA CARBIDE ENDMILL, PROFILE BOTTOM NOSE,SUN-T9A)");
                    comment.AppendLine("( SET TO 2.500 L. MIN )");

                    // Steel nose profile: tool "309", label 3210 plus index, body from
                    // SUN_T9A_NoseSupportSub.
                    M97ModFn(modeList, "309", comment.ToString(), 3210 + index, false, true, 2200);
                    SUN_T9A_NoseSupportSub(toDepthDP, lsOrTapDP, 3210 + index);

                    M97ModFn(modeList, "00", "( SUN-T9A FORMTOOL REAMER ) ", 3240 + index, false, false, 200);
                    SUN_T9A_SteelFinishSub(toDepth, lsOrTapDP, 3240 + index);

                    comment.Remove(0, comment.Length);
                    comment.Append("( M16 X 1.5 TAP FOR SUN-T9A CAV.)");
                    // Steel tap call passes 140 and 10.0, matching T8A.
                    G84ModFn(modeList, cbDP, "00", comment.ToString(), tapDP, true, false, 140, 10.0m);

                    ChamferSunCavity(modeList, chamferDia, sbChamferDepth, chamferSubComment, 3500, chamferSubNo); 
                }
            }
            catch
            {
                throw;
            }
        }
          

        /// <summary>
        /// T9A aluminium reamer subroutine. It backs off 1.128 from full depth and uses offsets
        /// 0.9, 0.89, 1.108, 1.118 and 1.128, so the last step is full depth. For example, tip 1.5
        /// and LS 0.5 give 2.0 and cbDepth 0.872, so the plunges reach Z-1.772, -1.762, -1.98,
        /// -1.99 and -2.0.
        /// </summary>
        private void SUN_T9A_AlumFinishSub(decimal LStoTipDP, decimal LS,int subLineNo)
        { 
            try
            {  
                decimal toDepthDP = LStoTipDP + LS; 
                decimal cbDepth = toDepthDP - 1128m / 1000;
                 
                subProg.AppendLine();//
                subProg.AppendLine("(SUB FOR FINISH T9A CAVT.) ");
                subProg.AppendLine("( MATERIAL : ALUMINUM ) ");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(toDepthDP).AppendLine(" TL DP )");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03 ");
                // The starting rapid goes to Z-0.53 rather than the T8A Z-0.18.
                subProg.AppendLine("G00 G90 Z-0.53 ");
                
                // Same pattern as T8A: a first plunge, retract, re-entry 0.01 short, then steps of
                // 0.01 at falling feed.
                subProg.Append("G01 Z-").Append(cbDepth + 9m / 10).AppendLine(" F0.8 ");
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1 ");
                
                subProg.Append("G01 Z-").Append(cbDepth + 89m / 100).AppendLine(" F25. ");
                subProg.AppendLine("G04 P1. ");

                subProg.Append("G01 Z-").Append(cbDepth + 1108m / 1000).AppendLine(" F0.8 ");

                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(cbDepth + 1118m / 1000).AppendLine(" F0.4 ");
                subProg.AppendLine("G04 P2. ");

                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(cbDepth + 1128m / 1000).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");
      
                subProg.Append("G01 Z-").Append(cbDepth + 9m / 10).AppendLine(" F1. ");
                subProg.AppendLine("G01 Z-0.1 F25. ");  
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// T9A nose subroutine. It backs off 1.128 from dp; the first feed goes to 0.76 and circles
        /// are cut at 0.928, 1.078 and 1.128, which is dp. For example, dp 2.0 gives Z-1.632, then
        /// circles at -1.8, -1.95 and -2.0.
        /// </summary>
        private void SUN_T9A_NoseSupportSub(decimal dp, decimal LS,int subLineNo)
        {
            try
            { 
                decimal toDepthDP = dp - 1128m / 1000; 
                 
                subProg.AppendLine();// 
                subProg.Append("( SUB FOR .312 CARBIDE ENDMILL ,T8A X ").Append(LS).AppendLine(" LS MIN )");
                subProg.Append("(0.422 DIA. X G90 @ ").Append(dp).AppendLine(" DP )");

                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1 ");

                subProg.Append("G01 G90 Z-").Append(toDepthDP + 76m / 100).AppendLine(" F25. ");
                subProg.Append("G01 G90 Z-").Append(toDepthDP + 928m / 1000).AppendLine(" F25. ");

                // Same 0.055 offset circle loop as T8A at each of the three levels.
                subProg.AppendLine("G03 G91 X-0.055 R0.09 F15. ");
                subProg.AppendLine("G03 I0.055 F15. ");
                subProg.AppendLine("G03 G91 X0.055 R0.09 ");
 

                subProg.Append("G01 G90 Z-").Append(toDepthDP + 1078m / 1000).AppendLine(" F25. ");  
                subProg.AppendLine("G03 G91 X-0.055 R0.09 F15. ");
                subProg.AppendLine("G03 I0.055 F15. ");
                subProg.AppendLine("G03 G91 X0.055 R0.09 ");

                subProg.Append("G01 G90 Z-").Append(toDepthDP + 1128m / 1000).AppendLine(" F25. "); 
                subProg.AppendLine("G03 G91 X-0.055 R0.09 F15.");
                subProg.AppendLine("G03 I0.055 F15. ");
                subProg.AppendLine("G03 G91 X0.055 R0.09 ");
 
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");

            }
            catch
            {
                throw;
            }
        }

        private void SUN_T9A_SteelFinishSub(decimal LStoTipDP, decimal LS,int subLineNo)
        { 
            try
            {
                decimal toDepthDP = LStoTipDP + LS; 
                // Same 1.128 back-off and offsets as the aluminium T9A subroutine, with steel
                // speeds and feeds.
                decimal cbDepth = toDepthDP - 1128m / 1000;
 
                subProg.AppendLine();//
                subProg.AppendLine("(SUB FOR FINISH T9A CAVT.) ");
                subProg.AppendLine("( MATERIAL : STEEL ) ");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(toDepthDP).AppendLine(" TL DP )");
                subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S150 M03 ");
                // Starts from the deeper T9A rapid position, Z-0.53.
                subProg.AppendLine("G00 G90 Z-0.53 F30.");
                
                subProg.Append("G01 Z-").Append(cbDepth + 9m / 10).AppendLine(" F1.");
                subProg.AppendLine("G04 P1.");
                subProg.AppendLine("G01 Z1. F25. ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1 F100.");
                
                subProg.Append("G01 Z-").Append(cbDepth + 89m / 100).AppendLine(" F10. ");
                subProg.AppendLine("G04 P1. ");

                subProg.Append("G01 Z-").Append(cbDepth + 1108m / 1000).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P1. ");
                subProg.Append("G01 Z-").Append(cbDepth + 1118m / 1000).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");

                subProg.AppendLine("S100 M03 ");
                subProg.Append("G01 Z-").Append(cbDepth + 1128m / 1000).AppendLine(" F0.1 ");
                subProg.AppendLine("G04 P2. ");

                subProg.Append("G01 Z-").Append(cbDepth + 9m / 10).AppendLine(" F1. "); 
                subProg.AppendLine("G01 Z-0.1 F25. ");
                subProg.AppendLine("G00 G90 Z1.");
                subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }
 #endregion 


 #region SUN_T10A



        //SUN_T10A

        private void SUN_T10A_Cavity(List<ModeData> modeList, int index)
        {
            try
            {
                // Non-Haas machines get no T10A output.
                if (machCombox.Text == machCombox.Items[0].ToString())//Haas
                { 
                    SUN_T10A_Cavity_Haas(modeList, index); 
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// T10A Haas: the tap goes 0.937 below LS, the chamfer diameter is 0.86, and labels are
        /// based at 3250 (chamfer), 3260 (nose) and 3290 (reamer). Tool numbers are given here
        /// ("181", "182", "35") instead of "00".
        /// </summary>
        private void SUN_T10A_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            { 
                StringBuilder comment=new StringBuilder();

                decimal lsOrTapDP = modeList[0].LSorTapDp;
                decimal tapDP = lsOrTapDP + (decimal)0.937;

                string cavName = modeList[0].Name;
                decimal cbDP = modeList[0].CB_DP;
                decimal chamferDia = (decimal) 0.86;

                decimal rDrillDP, toDepthDP;

                StringBuilder sbChamferDepth = new StringBuilder();
                sbChamferDepth.Append("(45 DEG CHAMFER ").Append(cavName).Append(" CAVITY) ");

                StringBuilder chamferSubComment = new StringBuilder();
                chamferSubComment.Append("(SUB FOR 45 DEG CHAMFER ").Append(cavName).Append(" ");
                // Chamfer label 3250 plus index, shared by both material branches.
                int chamferSubNo = 3250 + index;

                decimal tlDP, toDepth;
                if (!GetSunCavTlData(modeList, out tlDP, out toDepth, cavName))
                {
                    return;
                }

                // Same drill-depth rule as T8A and T9A: 0.03 short of LS plus tool-length depth.
                rDrillDP = (lsOrTapDP + tlDP) - (decimal)0.03;

                toDepthDP = lsOrTapDP + toDepth;

                if (materialCombox.Text == materialCombox.Items[0].ToString())//Alum
                {
                    comment.Remove(0, comment.Length);
                    comment.Append("( SUN-T10A ROUGH DRILL ").Append(lsOrTapDP).Append("LS)");
                    
                    // Unlike the T8A and T9A aluminium roughing, this passes true as its first
                    // flag; aluminium uses 800 and 6.4 here, while steel uses 400 and 1.6.
                    G73ModFn(modeList, "181", comment.ToString(), rDrillDP, true, false, true, 800, (decimal)6.4); 
                    
                    M97ModFn(modeList, "182", "( SUN-T10A FORMTOOL REAMER ) ", 3290 + index, false, true, 200);
                    SUN_T10A_AlumFinishSub(toDepth, lsOrTapDP, 3290 + index);

                    comment.Remove(0, comment.Length);
                    comment.Append("( M20 X 1.5 TAP FOR T10A CAV.)");
                    G84ModFn(modeList, cbDP, "35", comment.ToString(), tapDP, true, true, 455, (decimal)26.87);

                    ChamferSunCavity(modeList, chamferDia, sbChamferDepth, chamferSubComment, 4500, chamferSubNo); 
                }
                else
                {
                    comment.Remove(0, comment.Length);
                    comment.Append("( SUN-T10A ROUGH DRILL ").Append(lsOrTapDP).Append("LS)");

                    G73ModFn(modeList, "181", comment.ToString(), rDrillDP, true, false, true, 400, (decimal)1.6);


                    comment.Remove(0, comment.Length);
                    comment.AppendLine("(0.500 DIA CARBIDE ENDMILL, PROFILE T10A CAV [NST])");
                    comment.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");

                    // The steel nose call passes tool "00" with both flags true and 1600. Its
                    // two-line comment ends without a trailing newline.
                    M97ModFn(modeList, "00", comment.ToString(), 3260 + index, true, true, 1600);
                    SUN_T10A_NoseSupportSub(toDepthDP, lsOrTapDP, 3260 + index);
                     
                    // The reamer body for steel comes from SUN_T10A_SteelFinishSub under the same
                    // 3290 plus index label.
                    M97ModFn(modeList, "182", "( SUN-T10A FORMTOOL REAMER ) ", 3290 + index, false, false, 200);
                    SUN_T10A_SteelFinishSub(toDepth, lsOrTapDP, 3290 + index);
                     
                    comment.Remove(0, comment.Length);
                    comment.AppendLine("( M20 X 1.5 TAP FOR T10A CAV.) ");
                    comment.Append("(USING OIL)");
                    // Both branches tap with 455 and 26.87; only the second flag differs, true for
                    // aluminium and false for steel.
                    G84ModFn(modeList, cbDP, "35", comment.ToString(), tapDP, true, false, 455, (decimal)26.87); 

                    ChamferSunCavity(modeList, chamferDia, sbChamferDepth, chamferSubComment, 3500, chamferSubNo); 
                }
            }
            catch
            {
                throw;
            }
        }
         
        
        /// <summary>
        /// T10A aluminium reamer subroutine. pc_WR backs off 1.572 + 0.313 = 1.885 from full depth,
        /// and the offsets 1.4, 1.583, 1.573, 1.863, 1.873 and 1.885 end exactly at full depth. For
        /// example, full depth 2.0 gives pc_WR 0.115 and plunges to Z-1.515, -1.698, -1.688,
        /// -1.978, -1.988 and -2.000.
        /// </summary>
        private void SUN_T10A_AlumFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            try
            { 
                decimal extraLength = (decimal)1.5720;
                decimal cbDepth = (decimal)0.313;

                decimal toDepthDP = LStoTipDP + LS;
                decimal pc_WR = toDepthDP - extraLength - cbDepth;

                subProg.AppendLine();
                subProg.AppendLine("(SUB FOR FINISH T10A CAVT.) ");
                subProg.AppendLine("(MATERIAL ALUMINUM ) ");
                subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(toDepthDP).AppendLine(" TL DP )");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("S200 M03 ");

                // Unlike T8A and T9A, the approach to Z-0.76 is a feed move with a dwell, not a
                // rapid.
                subProg.AppendLine("G90 G01 Z-0.76 F50. ");
                subProg.AppendLine("G04 P1. ");
                
                // The first pass feeds to the 1.4 level, dwells, and continues to 1.583. It then
                // backs out to Z-0.76 and on to Z1, with M35 and M34 issued around these moves.
                subProg.Append("G01 Z-").Append(pc_WR + 14m / 10).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P1. M35 ");

                subProg.Append("G01 Z-").Append(pc_WR + 1583m / 1000).AppendLine(" F1.5 ");
                subProg.AppendLine("G04 P2. ");
                subProg.AppendLine("G01 Z-0.76 F10. ");
                subProg.AppendLine("M34 ");
                subProg.AppendLine("M34 ");
                
                subProg.AppendLine("G01 Z1. F50. ");
                subProg.AppendLine("G04 P1. M34 ");
                 
                // Drops to S100 and dwells before re-entering. The re-entry feeds quickly to
                // 1.573, 0.01 short of the first pass depth.
                subProg.AppendLine("S100 M03 ");
                subProg.AppendLine("G04 P1. ");
                subProg.AppendLine("G00 Z0.1");
                
                subProg.Append("G01 Z-").Append(pc_WR + 1573m/1000).AppendLine(" F50. M35 ");
                subProg.AppendLine("G04 P1. M35 ");
                subProg.AppendLine("M35 ");  

                // Three slow steps reach full depth, with the longest dwell, P5, at the bottom.
                subProg.Append("G01 Z-").Append(pc_WR + 1863m/1000).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");
                
                subProg.Append("G01 Z-").Append(pc_WR + 1873m/1000).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P2. ");

                subProg.Append("G01 Z-").Append(pc_WR + 1885m/1000).AppendLine(" F0.5 ");
                subProg.AppendLine("G04 P5. ");

                // Withdraws at F10 to the 1.583 level, then to Z0.1 with M34, before the absolute
                // rapid and M99.
                subProg.Append("G01 Z-").Append(pc_WR + 1583m/1000).AppendLine(" F10. ");

                subProg.AppendLine("G01 Z0.1 F50. M34 ");
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99 ");

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// T10A nose subroutine. pc_WR is dp minus 1.432, so the first absolute feed lands on dp.
        /// Incremental steps of 0.18, 0.17 and 0.035 (0.385 in total) then go below dp, each
        /// followed by a full circle 0.09 off centre. For example, dp 2.0 gives levels of -2.0,
        /// -2.18, -2.35 and -2.385.
        /// </summary>
        private void SUN_T10A_NoseSupportSub(decimal dp,decimal LS, int subLineNo)
        { 
            try
            {
                decimal extraLength = 1432m / 1000;
                decimal pc_WR = dp - extraLength;
                
                subProg.AppendLine();// 
                subProg.AppendLine("( SUB FOR .500 CARBIDE ENDMILL ,T10A @ 0.805 & 0.680 DIA ) ");
                subProg.Append("N").Append(subLineNo).AppendLine();
                subProg.AppendLine("G90 Z0.1 ");

                subProg.Append("G01 G90 Z-").Append(pc_WR + 1432m / 1000).AppendLine(" F25.");
 
                subProg.AppendLine("( PROFILE NOSE )");
                // G91 makes this Z move relative to the current depth, and the mode stays
                // incremental through the arcs until the G90 rapid.
                subProg.AppendLine("G01 G91 Z-0.18 F15.");
                // A chord of 0.09 with R0.045 is a half circle onto the 0.09 offset; the I0.09
                // full circle cuts the profile, and the return half circle recentres the tool.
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

                // Retracts and dwells before the second diameter level.
                subProg.AppendLine("G00 G90 Z0.1");
                subProg.AppendLine("G04 P2.");
                // Writes a G-code comment carrying the LS value for this level.
                subProg.Append("(0.805 DIA. X 0.156 DP + ").Append(LS).AppendLine(" LS)  ");

                // This level is dp minus 1.026 (pc_WR plus 0.406); for example, dp 2.0 gives
                // Z-0.974.
                subProg.Append("G01 G90 Z-").Append(pc_WR + 406m / 1000).AppendLine(" F25. ");
 

                // Same half-circle entry, full circle and exit as the nose loop, but with a 0.152
                // offset and R0.076.
                subProg.AppendLine("G03 G91 X-0.152 R0.076");
                subProg.AppendLine("G03 I0.152 F15. ");
                subProg.AppendLine("G03 G91 X0.152 R0.076");
                 
                subProg.AppendLine("G00 G90 Z1. ");
                subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }
        #endregion

 
 #endregion subFunction  
    }
}
