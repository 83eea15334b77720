/*
 * Builds HAAS G-code for the C-16-3, C-16-3S, C-20-2 and SUN-T2A cavities. Each public-facing
 * `*_Cavity` method emits output only when the machine combo box shows the HAAS entry. It then
 * hands off to a `*_Haas` method, which branches on the material combo box. Each branch emits
 * main-program blocks through `G73ModFn`, `M97ModFn` and `G84ModFn`, and appends the matching
 * finish, thread or chamfer subroutines to the shared `subProg` builder. Subroutine numbers are a
 * fixed base plus `index`, and the same number is passed both to `M97ModFn` and to the subroutine
 * that writes it as its `N` label. The SUN-T2A path first needs nonzero tool lengths from a
 * dialog; without them it sets `CleanGcodeFlag` and emits nothing.
 */
namespace CaldeVo.Mainpage
{
    #region Using Directives

    using System.Text;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CaldeVo.Common;

    #endregion

    public partial class GCodeGeneratorFrm : MyBaseForm
    {

        // *****************************************************************************************************************
        // 14.2  C_16_3 
        // *****************************************************************************************************************
        /// <summary>
        /// Sub For C-16-3 
        /// </summary>
        private void C_16_3_SteelFinishSub(decimal CB_DP, int subLineNo)
        {

            // Appends the steel finishing subroutine for C-16-3 to `subProg`. A first pass runs at
            // S200 down to 2.99 past the start depth. A second pass at S100 creeps the last 0.02
            // in 0.01 steps at F0.05, with dwells between steps.
            try
            {
                // When `CheckToAddSubroutine` returns false for this number, the method returns
                // before appending anything, so `subProg` is left unchanged.
                if (!this.CheckToAddSubroutine(subLineNo)) return;


                // Every Z move below is `c075SHT` plus a fixed offset, so the program depths
                // follow the counterbore depth passed in. Example: `CB_DP` = 0.5 gives `c075SHT` =
                // 0.47 and `TotalDP` = 3.49. The deepest move, 0.47 + 3.02 = 3.49, lands exactly
                // on `TotalDP`.
                decimal DpToCB = (decimal)2.99;
                decimal c075dptl = (decimal).03;
                decimal TotalDP = DpToCB + CB_DP;
                decimal c075SHT = CB_DP - c075dptl;

                this.subProg.AppendLine("(SUB FOR FINISH C-16-3 CAVT.)");
                this.subProg.AppendLine("(MATERIAL : STEEL ; MT SHANK TOOL )");
                this.subProg.AppendLine("( NEW METHOD WITHOUT RETRACTING; JUN.03/2005 )");
                // Writes a G-code comment such as "( 2.99 DP + 0.5CB = 3.49 TL DP )". `decimal`
                // keeps the scale of its operands, so the printed digits follow the inputs.
                this.subProg.Append("( ").Append(DpToCB).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TotalDP)
                    .AppendLine(" TL DP )");
                this.subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                // This `N` label is the target the main program's M97 call jumps to, so it must
                // equal the number used when that call was emitted.
                this.subProg.Append("N").Append(subLineNo).AppendLine();
                this.subProg.AppendLine("S200 M03");
                // Positions at Z0.1 in absolute mode before the feed moves, which all use negative
                // absolute Z values.
                this.subProg.AppendLine("G90 Z0.1");

                // With `c075SHT` = 0.47 the first pass goes to Z-2.31 at F25, to Z-2.91 at F1,
                // then to Z-3.46 at F1, with a dwell after each slow move.
                this.subProg.Append("G90 G01 Z-").Append(c075SHT + (decimal)1.84).AppendLine(" F25.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.44).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.99).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");
                // Backs out to the 1.84 level at F10 and then to Z1. The spindle speed is changed
                // only after the tool is clear.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.84).AppendLine(" F10.");
                this.subProg.AppendLine("G01 Z1. F50.");
                this.subProg.AppendLine("G04 P1.");

                this.subProg.AppendLine("( CHANGE SPEED SLOWER )");
                // Second pass at half the spindle speed. It feeds quickly to 0.04 short of final
                // depth before the fine steps.
                this.subProg.AppendLine("S100 M03");

                this.subProg.AppendLine("G01 Z0.1 F50.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.98).AppendLine(" F10.");
                this.subProg.AppendLine("G04 P1. ");
                // The three F0.05 moves step 3.00, 3.01 and 3.02 below `c075SHT`, for example
                // Z-3.47, Z-3.48 and Z-3.49 for `CB_DP` = 0.5. Each step is followed by a dwell.
                this.subProg.Append("G01 Z-").Append(c075SHT + 3.0m).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P2. ");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)3.01).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P2. ");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)3.02).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P2. ");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.84).AppendLine(" F10.");
                this.subProg.AppendLine("G01 Z0.1 F50.");

                this.subProg.AppendLine("G00 G90 Z1.");
                // `M99` returns control from this subroutine to the main program that called it
                // through M97.
                this.subProg.AppendLine("M99");
            }
            catch
            {
                // A bare `throw;` rethrows the same exception with its original stack trace, so
                // the caller sees it unchanged.
                throw;
            }
        }


        // *****************************************************************************************************************
        // 15.5  C_16_3S
        // *****************************************************************************************************************
        /// <summary>
        /// C_16_3S 
        /// </summary>
        private void C_16_3S_Cavity(List<ModeData> modeList, int index)
        {

            try
            {
                // Compares the displayed text with the HAAS item's text. For any other machine
                // selection this cavity produces no G-code at all.
                if (this.machCombox.Text == this.machCombox.Items[(int)EMachine.HAAS].ToString())
                {
                    this.C_16_3S_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }


        // *****************************************************************************************************************
        // 15.5.3 For 16 ORB Male C_16_3S Cavity for HAAS machines; M9A HSS Reamer method; M97 subprogram method 
        // *****************************************************************************************************************
        /// <summary>
        /// 16 ORB Male C_16_3S Cavity for HAAS machines
        /// </summary>
        private void C_16_3S_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                // A single builder is reused for every block header. Each use starts with
                // `Remove(0, Length)` so no text carries over from the previous operation.
                StringBuilder sb = new StringBuilder();
                decimal DiaChamferDefault = 2.0m;
                decimal DiaChamferLimit = (decimal)2.638;
                decimal cb_dp, cb_dia;
                string chamferName;
                decimal T16TapLStoTipDP;
                // Fills the counterbore diameter and depth, the chamfer name and the rough-drill
                // depth from `modeList`, using 2.0 and 2.638 as this cavity's chamfer default and
                // limit. All later steps depend on these outputs.
                Set_CB_Dia_DP(modeList, DiaChamferDefault, DiaChamferLimit, out cb_dia, out cb_dp, out chamferName, out T16TapLStoTipDP);
                StringBuilder msg1 = new StringBuilder();
                msg1.Append("(45 DEG CHAMFER ").Append(chamferName).Append(" CAVITY) ");
                StringBuilder msg2 = new StringBuilder();
                msg2.Append("(SUB FOR 45 DEG CHAMFER ").Append(chamferName).Append(" ");
                // Numbering for this cavity: chamfer subroutine 1640+index, reamer finish
                // 1690+index, thread subroutine 2590+index. Example: `index` 2 gives 1642, 1692
                // and 2592.
                int chamferSN = 1640 + index;

                // Aluminum is chosen only when the combo text matches the Aluminum item exactly.
                // Every other material falls to the steel branch.
                if (this.materialCombox.Text == this.materialCombox.Items[(int)EMaterial.Aluminum].ToString())
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(C-16-3S ROUGH DRILL [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Aluminum rough drill to `T16TapLStoTipDP`. Its last two numeric arguments
                    // are 800 and 6.4, where the steel branch passes 400 and 3.2 and a false third
                    // flag.
                    this.G73ModFn(modeList, "00", sb.ToString(), T16TapLStoTipDP, true, true, true, 800, (decimal)6.4);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(C-16-3S CAV HSS REAMER [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Emits the M97 call for the reamer. The next line appends the finish
                    // subroutine under the same number, 1690+index, so the call and its label
                    // match.
                    this.M97ModFn(modeList, "00", sb.ToString(), 1690 + index, true, true, 200);

                    this.C_16_3S_AlumFinishSub(cb_dp, 1690 + index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-16-3S) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Thread milling call under 2590+index, with 7300 as its last argument. The
                    // steel branch uses 4300. `SAE_16_ORB_Al_Thread_Sub` then appends the
                    // subroutine with that same number.
                    this.M97ModFn(modeList, "48", sb.ToString(), 2590 + index, true, true, 7300);

                    this.SAE_16_ORB_Al_Thread_Sub(cb_dp, 2590 + index);
                    // Chamfer pass last, using the chamfer headers built above and 4500 as its
                    // last argument. Steel passes 3500.
                    this.ChamferOrbComCavity(modeList, cb_dia, cb_dp, msg1, msg2, chamferSN, 4500);
                }
                else
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(C-16-3S ROUGH DRILL [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    this.G73ModFn(modeList, "00", sb.ToString(), T16TapLStoTipDP, true, false, true, 400, (decimal)3.2);

                    // The steel profile operation returns a list that replaces `modeList`, so the
                    // reamer, thread and chamfer steps after it work on the returned list rather
                    // than the one passed in.
                    modeList = this.SAE_16_ORB_Steel_ProfileOp(modeList, sb, cb_dia, cb_dp, DiaChamferDefault, index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(  C-16-3S HSS REAMER @ 0.03 LS )");
                    // Unlike the aluminum header, the steel reamer header is a single line with no
                    // NST reminder.
                    this.M97ModFn(modeList, "00", sb.ToString(), 1690 + index, true, true, 200);

                    // Steel C-16-3S uses its own finish routine, with the same 2.26 depth as
                    // aluminum.
                    this.C_16_3S_SteelFinishSub(cb_dp, 1690 + index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-16-3S) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Same thread milling header text as aluminum, but with 4300 as the last
                    // argument and the steel thread subroutine.
                    this.M97ModFn(modeList, "48", sb.ToString(), 2590 + index, true, true, 4300);

                    this.SAE_16_ORB_Steel_Thread_Sub(cb_dp, 2590 + index);
                    // Steel chamfer uses 3500 where aluminum uses 4500. The subroutine number,
                    // 1640+index, is the same for both materials.
                    this.ChamferOrbComCavity(modeList, cb_dia, cb_dp, msg1, msg2, chamferSN, 3500);
                }
            }
            catch
            {
                throw;
            }
        }


        //  **************************************************************************************************
        //  15.5.4 For C-16-3S  Method M9A HSS Reamer; M97 Subprogram
        // ***************************************************************************************************
        /// <summary>
        /// C_16_3SAlumFinishSub 
        /// </summary>
        private void C_16_3S_AlumFinishSub(decimal CB_DP, int subLineNo)
        {

            // Appends the aluminum finishing subroutine for C-16-3S. It makes one continuous pass
            // to about 2.265 below `c075SHT` at S200, then steps to 2.29 at S100 and F0.5.
            try
            {
                if (!this.CheckToAddSubroutine(subLineNo)) return;

                // Example: `CB_DP` = 0.5 gives `c075SHT` = 0.47 and `TotalDP` = 2.760. The header
                // prints "2.260" because the literal `2.260m` keeps three decimal places. The
                // deepest move, 0.47 + 2.29 = 2.76, equals `TotalDP`.
                decimal DpToCB = 2.260m;
                decimal c075dptl = (decimal).03;
                decimal TotalDP = DpToCB + CB_DP;
                decimal c075SHT = CB_DP - c075dptl;

                this.subProg.AppendLine("(SUB FOR FINISH C-16-3S CAVT.)");
                this.subProg.AppendLine("(MATERIAL ALUMINUM MT SHANK TOOL )");
                this.subProg.AppendLine("( MAY.15/97 , NEW METHOD WITHOUT RETRACTING )");
                this.subProg.Append("( ").Append(DpToCB).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TotalDP)
                    .AppendLine(" TL DP )");
                this.subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                this.subProg.Append("N").Append(subLineNo).AppendLine();
                this.subProg.AppendLine("S200 M03");
                // Feeds at F25 to 1.2 below `c075SHT` (Z-1.67 in the example). The following "Z-"
                // line has no G01 and relies on G01 still being modal.
                this.subProg.Append("G90 G01 Z-").Append(c075SHT + (decimal)1.2).AppendLine(" F25.");
                this.subProg.Append("Z-").Append(c075SHT + (decimal)1.81).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.265).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");

                this.subProg.AppendLine("( CHANGE SPEED SLOWER )");
                this.subProg.AppendLine("S100 M03");
                this.subProg.AppendLine("G04 P1.");
                // Three fine steps at F0.5 to 2.28, 2.285 and 2.29 below `c075SHT`. The longer P5
                // dwell comes only at the final depth.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.28).AppendLine(" F0.5");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.285).AppendLine(" F0.5");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.29).AppendLine(" F0.5");
                this.subProg.AppendLine("G04 P5.");
                // Retracts to the 1.2 level at F10 and then to Z1 before the rapid and M99. Unlike
                // C-16-3, there is no second descent.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.2).AppendLine(" F10.");
                this.subProg.AppendLine("G01 Z1. F50.");

                this.subProg.AppendLine("G00 G90 Z1.");
                this.subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }


        // ******************************************************************************
        // Hot M9A Finish Cavity C-16-3S
        // ******************************************************************************
        /// <summary>
        /// MT Finish Cavity C_16_3S
        /// </summary>
        private void C_16_3S_SteelFinishSub(decimal CB_DP, int subLineNo)
        {

            // Appends the steel C-16-3S finishing subroutine. It uses the same depths, dwells and
            // spindle speeds as the aluminum routine. The differences are its header text and the
            // F0.05 feed, in place of F0.5, on the three final steps.
            try
            {
                if (!this.CheckToAddSubroutine(subLineNo)) return;

                decimal DpToCB = 2.260m;
                decimal c075dptl = (decimal).03;
                decimal TotalDP = DpToCB + CB_DP;
                // With `CB_DP` = 0.5, `c075SHT` = 0.47, the moves reach Z-1.67, Z-2.28 and
                // Z-2.735. The fine steps end at Z-2.76, which equals `TotalDP`.
                decimal c075SHT = CB_DP - c075dptl;

                this.subProg.AppendLine("(SUB FOR FINISH C-16-3S CAVT.)");
                this.subProg.AppendLine("(MATERIAL : STEEL ; MT SHANK TOOL )");
                this.subProg.AppendLine("( NEW METHOD WITHOUT RETRACTING)");
                this.subProg.Append("( ").Append(DpToCB).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TotalDP)
                    .AppendLine(" TL DP )");
                this.subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                this.subProg.Append("N").Append(subLineNo).AppendLine();
                this.subProg.AppendLine("S200 M03");
                this.subProg.Append("G90 G01 Z-").Append(c075SHT + (decimal)1.2).AppendLine(" F25.");
                this.subProg.Append("Z-").Append(c075SHT + (decimal)1.81).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.265).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");

                this.subProg.AppendLine("( CHANGE SPEED SLOWER )");
                this.subProg.AppendLine("S100 M03");
                this.subProg.AppendLine("G04 P1.");
                // The final steps at F0.05 are ten times slower than the aluminum version's F0.5
                // for the same 0.005 increments.
                this.subProg.Append("G01 Z-").Append(c075SHT + 2.280m).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.285).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + 2.290m).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P5.");

                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.2).AppendLine(" F10.");
                this.subProg.AppendLine("G01 Z1. F50.");
                this.subProg.AppendLine("G00 G90 Z1.");
                this.subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }


        // *****************************************************************************************************************
        // 16.7  C_20_2
        // *****************************************************************************************************************
        /// <summary>
        /// Create C_20_2 Data
        /// </summary>

        private void C_20_2_Cavity(List<ModeData> modeList, int index)
        {

            try
            {
                // Same HAAS-only dispatch as C-16-3S. Other machines produce nothing for C-20-2.
                if (this.machCombox.Text == this.machCombox.Items[(int)EMachine.HAAS].ToString())
                {
                    this.C_20_2_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }



        // *****************************************************************************************************************
        // 16.9 For 16 ORB Male C-20-2 Cavity for HAAS machines ;  MT Reamer method, M97 subprogram method;  
        // *****************************************************************************************************************
        /// <summary>
        /// 16 ORB Male C-20-2 Cavity for HAAS machines
        /// </summary>
        private void C_20_2_Cavity_Haas(List<ModeData> modeList, int index)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // C-20-2 uses a larger chamfer default (2.325) and limit (2.72) than C-16-3S when
                // `Set_CB_Dia_DP` derives the counterbore values.
                decimal DiaChamferDefault = (decimal)2.325;
                decimal DiaChamferLimit = (decimal)2.72;
                decimal cb_dp, cb_dia;
                string chamferName;
                decimal T16TapLStoTipDP;
                Set_CB_Dia_DP(modeList, DiaChamferDefault, DiaChamferLimit, out cb_dia, out cb_dp, out chamferName, out T16TapLStoTipDP);
                StringBuilder msg1 = new StringBuilder();
                msg1.Append("(45 DEG CHAMFER ").Append(chamferName).Append(" CAVITY) ");
                StringBuilder msg2 = new StringBuilder();
                msg2.Append("(SUB FOR 45 DEG CHAMFER ").Append(chamferName).Append(" ");
                // Numbering for C-20-2: chamfer 1720+index, reamer finish 1770+index, thread
                // 2700+index. These keep its subroutines apart from the C-16-3S range, which
                // starts at 1640.
                int chamferSN = 1720 + index;

                if (this.materialCombox.Text == this.materialCombox.Items[(int)EMaterial.Aluminum].ToString())
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(C-20-2 ROUGH DRILL [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Aluminum rough drill with 400 and 4.0 as its last two arguments. The steel
                    // branch below passes 250 and 2.0, with all three flags true in both.
                    this.G73ModFn(modeList, "00", sb.ToString(), T16TapLStoTipDP, true, true, true, 400, 4.0m);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(C-20-2 CAV HSS REAMER [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    this.M97ModFn(modeList, "00", sb.ToString(), 1770 + index, true, true, 200);

                    this.C_20_2_AlumFinishSub(cb_dp, 1770 + index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-20-2) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Thread milling for aluminum with 7000 as the last argument, followed by the
                    // SAE 20 aluminum thread subroutine under 2700+index.
                    this.M97ModFn(modeList, "48", sb.ToString(), 2700 + index, true, true, 7000);

                    this.SAE_20_ORB_Al_Thread_Sub(cb_dp, 2700 + index);
                    this.ChamferOrbComCavity(modeList, cb_dia, cb_dp, msg1, msg2, chamferSN, 4500);
                }
                else
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(C-20-2 ROUGH DRILL [NST])");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    this.G73ModFn(modeList, "00", sb.ToString(), T16TapLStoTipDP, true, true, true, 250, 2.0m);

                    // As in C-16-3S, the list returned by the steel profile operation replaces
                    // `modeList` for every step that follows.
                    modeList = this.SAE_20_ORB_Steel_ProfileOp(modeList, sb, cb_dia, cb_dp, DiaChamferDefault, index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(  C-20-2 HSS REAMER @ 0.03 LS )");
                    // The steel reamer call passes 400 here, where the aluminum reamer passes 200.
                    this.M97ModFn(modeList, "00", sb.ToString(), 1770 + index, true, true, 400);
                    this.C_20_2_SteelFinishSub(cb_dp, 1770 + index);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( NEW ISCAR TOOL IS .790 DIA. FOR C-20-2) ");
                    sb.AppendLine("( THREADING 12 TPI) ");
                    sb.Append("( CHANGING I VALUE FOR DIFFERENT DIA.) ");
                    // Steel threading uses 4300, the same value as steel C-16-3S, and the SAE 20
                    // steel thread subroutine.
                    this.M97ModFn(modeList, "48", sb.ToString(), 2700 + index, true, true, 4300);

                    this.SAE_20_ORB_Steel_Thread_Sub(cb_dp, 2700 + index);
                    this.ChamferOrbComCavity(modeList, cb_dia, cb_dp, msg1, msg2, chamferSN, 3500);
                }
            }
            catch
            {
                throw;
            }
        }



        /// <summary>
        /// C_20_2AlumFinishSub 
        /// </summary>
        private void C_20_2_AlumFinishSub(decimal CB_DP, int subLineNo)
        {

            // Appends the aluminum C-20-2 finishing subroutine. It cuts to 1.9 below `c075SHT`,
            // fully retracts, then re-enters and cuts to full depth without retracting. A slower
            // S100 pass finishes in 0.005 steps.
            try
            {
                if (!this.CheckToAddSubroutine(subLineNo)) return;


                // Example: `CB_DP` = 0.5 gives `c075SHT` = 0.47 and `TotalDP` = 3.03. The last
                // fine step is 0.47 + 2.56 = 3.03, equal to `TotalDP`.
                decimal DpToCB = (decimal)2.53;
                decimal c075dptl = (decimal).03;
                decimal TotalDP = DpToCB + CB_DP;
                decimal c075SHT = CB_DP - c075dptl;
                // Starts with a blank line, so this subroutine is separated from whatever
                // `subProg` already holds.
                this.subProg.AppendLine();
                this.subProg.AppendLine("(SUB FOR FINISH C-20-2 CAVT.)");
                this.subProg.AppendLine("(MATERIAL ALUMINUM 1 inch SHANK TOOL )");
                this.subProg.AppendLine("( MAY.15/97 , NEW METHOD WITHOUT RETRACTING )");
                this.subProg.AppendLine("(START SPINDLE FIRST FOR TORQUE)");
                this.subProg.Append("( ").Append(DpToCB).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TotalDP)
                    .AppendLine(" TL DP ) ");
                this.subProg.Append("N").Append(subLineNo).AppendLine();
                this.subProg.AppendLine("S200 M03");
                // First plunge: F25 to the 0.75 level, then F1.5 to the 1.9 level (Z-1.22 and
                // Z-2.37 in the example), before the full retract to Z1.
                this.subProg.Append("G90 G01 Z-").Append(c075SHT + (decimal).75).AppendLine(" F25.");
                this.subProg.Append("Z-").Append(c075SHT + (decimal)1.9).AppendLine(" F1.5");
                this.subProg.AppendLine("( retract before ORING dia. )");
                this.subProg.AppendLine("G01 Z1. F50.");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal).75).AppendLine(" F25.");
                // After re-entering, `M35` is issued before the F10 move to the 1.78 level. It is
                // issued again before the slow pass, and `M34` is issued twice after the final
                // retract.
                this.subProg.AppendLine("M35");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.78).AppendLine(" F10.");
                this.subProg.AppendLine("( cut to full dpt without retracting )");
                // Continuous cut at F1 to 2.545 below `c075SHT`, followed by a 4-second-value
                // dwell (P4) before the speed change.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.545).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P4.");

                this.subProg.AppendLine("( CHANGE SPEED SLOWER )");
                this.subProg.AppendLine("S100 M03");
                this.subProg.AppendLine("M35");
                this.subProg.AppendLine("G04 P1.");
                // Fine steps at F0.1 to 2.55, 2.555 and 2.56. In the example these are Z-3.02,
                // Z-3.025 and Z-3.03, with a longer dwell at the last one.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.55).AppendLine(" F0.1");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.555).AppendLine(" F0.1");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.56).AppendLine(" F0.1");
                this.subProg.AppendLine("G04 P5.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.78).AppendLine(" F10.");
                this.subProg.AppendLine("G01 Z1. F50.");
                // Two `M34` codes follow the retract to Z1, matching the pair of `M35` codes
                // issued during the cut.
                this.subProg.AppendLine("M34");
                this.subProg.AppendLine("M34");

                this.subProg.AppendLine("G00 G90 Z1.");
                this.subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }


        // ******************************************************************************
        // Hot M9A Finish Cavity C-20-2
        // ******************************************************************************
        /// <summary>
        /// Hot M9A Steel Finish Cavity C-20-2
        /// </summary>
        private void C_20_2_SteelFinishSub(decimal CB_DP, int subLineNo)
        {

            // Appends the steel C-20-2 finishing subroutine. It has three descents separated by
            // retracts to Z3 and `M00` program stops, at S200, S120 and then S100. A final `M00`
            // comes just before `M99`.
            try
            {
                if (!this.CheckToAddSubroutine(subLineNo)) return;

                // This routine uses 2.526 and 0.025 in place of 2.53 and 0.03. Example: `CB_DP` =
                // 0.5 gives `c075SHT` = 0.475 and `TotalDP` = 3.026. The first pass reaches
                // Z-1.225 and then Z-2.375.
                decimal DpToCB = (decimal)2.526;
                decimal c075dptl = (decimal).025;
                decimal TotalDP = DpToCB + CB_DP;
                decimal c075SHT = CB_DP - c075dptl;
                this.subProg.AppendLine();
                this.subProg.AppendLine("(SUB FOR FINISH C-20-2 CAVT.)");
                this.subProg.AppendLine("(MATERIAL STEEL 1 inch SHANK TOOL )");
                this.subProg.AppendLine("( NOV.18/98 , NEW METHOD WITH CUTTING OIL )");
                this.subProg.Append("( ").Append(DpToCB).Append(" DP + ").Append(CB_DP).Append("CB = ").Append(TotalDP)
                    .AppendLine(" TL DP ) ");
                this.subProg.Append("N").Append(subLineNo).AppendLine();
                this.subProg.AppendLine("S200 M03");
                this.subProg.Append("G90 G01 Z-").Append(c075SHT + (decimal).75).AppendLine(" F25.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.9).AppendLine(" F1.");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.AppendLine("G01 Z3. F50.");
                // `M00` halts the program after the tool reaches Z3, so the machine waits for the
                // operator to restart before the S120 pass.
                this.subProg.AppendLine("M00");
                this.subProg.AppendLine("S120 M03");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal).75).AppendLine(" F50.");
                // Second descent: F50 to the 0.75 level, F10 to 1.78, then F0.5 to 2.52 (Z-2.995
                // in the example), followed by a dwell.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.78).AppendLine(" F10.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.52).AppendLine(" F0.5");
                this.subProg.AppendLine("G04 P4.");

                this.subProg.AppendLine("G01 Z3. F50.");
                // A second stop at Z3 comes before the last pass at S100.
                this.subProg.AppendLine("M00");
                this.subProg.AppendLine("S100 M03");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal).75).AppendLine(" F50.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.51).AppendLine(" F10.");
                this.subProg.AppendLine("G04 P1.");
                // Last pass: F0.1 to 2.535, then F0.05 to 2.545 and 2.55. In the example these are
                // Z-3.01, Z-3.02 and Z-3.025.
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.535).AppendLine(" F0.1");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.545).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P2.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)2.55).AppendLine(" F0.05");
                this.subProg.AppendLine("G04 P3.");
                this.subProg.Append("G01 Z-").Append(c075SHT + (decimal)1.78).AppendLine(" F10.");
                this.subProg.AppendLine("G01 Z0.1 F50.");
                this.subProg.AppendLine("G00 G90 Z1.");


                // One more `M00` stop is emitted after the final rapid to Z1, ahead of the `M99`
                // return.
                this.subProg.AppendLine("M00");
                this.subProg.AppendLine("M99");
            }
            catch
            {
                throw;
            }
        }


        // *****************************************************************************************************************
        // 18.2   SUN_T2A
        // *****************************************************************************************************************
        /// <summary>
        /// Gets the Sun cavity tool data, asking the user for it when missing
        /// </summary>
        private bool GetSunCavTlData(List<ModeData> modeList, out decimal LSToTipRough, out decimal LSToTipFinish, string sunCavName)
        {
            // Creating the data form loads the stored rough and reamer LS-to-tip values for the
            // current machine and this cavity name. A zero in either value is treated as missing
            // data.
            SetSunCavDrillReamerDataFrm frm = new SetSunCavDrillReamerDataFrm(machCombox.Text, sunCavName);
            LSToTipRough = frm.getRoughLStoTipDP();
            LSToTipFinish = frm.getReamerLStoTipDP();
            // Example: rough 3.0 and reamer 0 triggers the prompt. Nonzero values in both skip
            // straight to returning true.
            if (LSToTipRough == 0 || LSToTipFinish == 0)
            {
                DialogResult result = MessageBox.Show(this, "Please input Sun Cavity tool data first!", "Sun Cavity Data Missing!", MessageBoxButtons.OKCancel);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK, the form is shown so the user can enter values. The data is then
                    // reloaded for the same machine and cavity, and both values are read again.
                    ShowDialogForm(frm);
                    frm.LoadSunCavityData(this.machCombox.Text, sunCavName);
                    LSToTipRough = frm.getRoughLStoTipDP();
                    LSToTipFinish = frm.getReamerLStoTipDP();
                    if (LSToTipRough == 0 || LSToTipFinish == 0)
                    {
                        // Still-missing data after the dialog sets `CleanGcodeFlag` and returns
                        // false. The caller then returns without emitting any blocks for this
                        // cavity.
                        CleanGcodeFlag = true;
                        return false;
                    }
                }
                else
                {
                    // Choosing Cancel has the same result as leaving the values at zero: the flag
                    // is set and the method returns false.
                    this.CleanGcodeFlag = true;
                    return false;
                }
            }
            // Both out values are assigned on every path, as `out` parameters require. True means
            // both are nonzero.
            return true;
        }


        /// <summary>
        /// For  SUN_T2A Create Chamfer Data
        /// </summary>        
        private void ChamferSunCavity(List<ModeData> modeList, decimal DiaChamferDefault,
            StringBuilder msg1, StringBuilder msg2, decimal speed, int chamferSN)
        {
            // Builds a separate list holding new `ModeData` objects for only the entries whose
            // `Chamfer` is true. Only X, Y, `CB_Dia`, `CB_DP`, `LSorTapDp` and `Chamfer` are
            // copied; all other fields keep whatever `new ModeData()` gives.
            List<ModeData> chamferModeList = new List<ModeData>();
            for (int i = 0; i < modeList.Count; i++)
            {
                ModeData mode = new ModeData();
                mode.X = modeList[i].X;
                mode.Y = modeList[i].Y;
                mode.CB_Dia = modeList[i].CB_Dia;
                mode.CB_DP = modeList[i].CB_DP;
                mode.LSorTapDp = modeList[i].LSorTapDp;
                mode.Chamfer = modeList[i].Chamfer;
                // Entries with `Chamfer` false are copied but never added. If none are flagged, an
                // empty list is passed on and the subroutine is still requested below.
                if (modeList[i].Chamfer)
                {
                    chamferModeList.Add(mode);
                }
            }
            // Emits the chamfer call with tool "69" under `chamferSN`. The header text comes from
            // `msg1`, and `speed` is the last argument: 4500 for aluminum and 3500 for steel in
            // the caller.
            this.M97ModFn(chamferModeList, "69", msg1.ToString(), chamferSN, true, true, speed);
            // Appends the chamfer subroutine under the same number, using `DiaChamferDefault`. The
            // SUN-T2A caller passes its limit value of 1.08 here.
            this.Chamfer_Sub(DiaChamferDefault, chamferSN, msg2.ToString());
        }


        /// <summary>
        /// Create SUN_T2A Cavity Data
        /// </summary>   
        private void SUN_T2A_Cavity(List<ModeData> modeList, int index)
        {

            try
            {
                // SUN-T2A also emits code only for the HAAS machine selection.
                if (this.machCombox.Text == this.machCombox.Items[(int)EMachine.HAAS].ToString())
                {
                    this.SUN_T2A_Cavity_Haas(modeList, index);
                }
            }
            catch
            {
                throw;
            }
        }


        // *****************************************************************************************************************
        // For SUN_T2A Cavity for HAAS machines
        // *****************************************************************************************************************
        /// <summary>
        /// SUN_T2A Cavity for HAAS machines
        /// </summary>
        private void SUN_T2A_Cavity_Haas(List<ModeData> modeList, int index)
        {
            // Reads depth, name and counterbore depth from the first entry only, so `modeList`
            // must be non-empty. An empty list throws before the `try` block is reached.
            decimal CavitiesDP = modeList[0].LSorTapDp;
            // The tap depth for both materials is the cavity depth plus 0.97. Example:
            // `CavitiesDP` 0.1 gives 1.07.
            decimal SteelEndmillingDP = CavitiesDP + (decimal)0.97;
            string cavName = modeList[0].Name;
            decimal CB_DP = modeList[0].CB_DP;
            decimal DiaChamferLimit = (decimal)1.08;

            StringBuilder msg1 = new StringBuilder();
            msg1.Append("(45 DEG CHAMFER ").Append(cavName).Append(" CAVITY) ");
            StringBuilder msg2 = new StringBuilder();
            msg2.Append("(SUB FOR 45 DEG CHAMFER ").Append(cavName).Append(" ");
            // Numbering for SUN-T2A: chamfer 3000+index, steel nose-support subroutine 3010+index,
            // finish subroutine 3040+index.
            int chamferSN = 3000 + index;

            try
            {
                StringBuilder sb = new StringBuilder();
                decimal T2ATapLStoTipDP, T2AReamerLStoTipDP;
                // Without nonzero tool data, the method returns here. The chamfer headers built
                // above are then discarded and no blocks are emitted.
                if (!this.GetSunCavTlData(modeList, out T2ATapLStoTipDP, out T2AReamerLStoTipDP, cavName))
                {
                    return;
                }
                // Aluminum rough-drill depth: cavity depth plus the rough LS-to-tip value, minus
                // 0.03. Example: 0.1 + 3.0 - 0.03 = 3.07.
                decimal T2APtdpt = CavitiesDP + T2ATapLStoTipDP - (decimal).03;
                // Cavity depth plus the reamer LS-to-tip value. It feeds only the steel
                // nose-support subroutine.
                decimal T212AHSSLStoTip = CavitiesDP + T2AReamerLStoTipDP;


                if (this.materialCombox.Text == this.materialCombox.Items[(int)EMaterial.Aluminum].ToString())
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( SUN-T2A ROUGH DRILL )");
                    // Aluminum rough drill with tool "189" to `T2APtdpt`, with 700 and 5.6 as the
                    // last two arguments.
                    this.G73ModFn(modeList, "189", sb.ToString(), T2APtdpt, true, false, true, 700, (decimal)5.6);

                    // Form-tool reamer call under 3040+index with the first flag false. The finish
                    // subroutine then receives the raw reamer value and the cavity depth, not
                    // `T212AHSSLStoTip`.
                    this.M97ModFn(modeList, "190", "( SUN-T2A FORMTOOL REAMER ) ", 3040 + index, false, true, 200);
                    this.SUN_T2A_AlumFinishSub(T2AReamerLStoTipDP, CavitiesDP, 3040 + index);

                    sb.Remove(0, sb.Length);
                    sb.Append("( 1-14 NF TAP FOR SUN-T2A CAV.)");
                    // Tapping with tool "16" uses `CB_DP` and the endmilling depth. The last two
                    // arguments (280, 20.0) and the steel pair (140, 10.0) both have a ratio of
                    // 14, matching the 1-14 NF header text.
                    this.G84ModFn(modeList, CB_DP, "16", sb.ToString(), SteelEndmillingDP, true, true, 280, 20.0m);

                    // The chamfer step receives the full `modeList`. `ChamferSunCavity` itself
                    // filters it down to the flagged entries.
                    this.ChamferSunCavity(modeList, DiaChamferLimit, msg1, msg2, 4500, chamferSN);
                }
                else
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( SUN-T2A ROUGH DRILL )");
                    // The steel rough drill passes the raw rough LS-to-tip value as its depth. The
                    // aluminum branch passes the adjusted `T2APtdpt` instead.
                    this.G73ModFn(modeList, "189", sb.ToString(), T2ATapLStoTipDP, true, false, true, 300, (decimal)1.8);

                    sb.Remove(0, sb.Length);
                    sb.AppendLine("(0.500 DIA CARBIDE ENDMILL, PROFILE BOTTOM NOSE,SUN-T2A [NST])");
                    sb.AppendLine("( SET TO 2.500 L. MIN )");
                    sb.Append("( MUST UPDATE/CHECK NST VALUES [T#, H#, S#, F#] )");
                    // Endmill profile call under 3010+index with 2000 as the last argument.
                    // `SUN_T2A_NoseSupportSub` then appends the subroutine with that number.
                    this.M97ModFn(modeList, "00", sb.ToString(), 3010 + index, false, true, 2000);
                    this.SUN_T2A_NoseSupportSub(T212AHSSLStoTip, CavitiesDP, 3010 + index);

                    // The steel reamer call passes false for both of its first two flags. The
                    // aluminum call passes false and then true.
                    this.M97ModFn(modeList, "190", "( SUN-T2A FORMTOOL REAMER ) ", 3040 + index, false, false, 200);
                    this.SUN_T2A_SteelFinishSub(T2AReamerLStoTipDP, CavitiesDP, 3040 + index);


                    sb.Remove(0, sb.Length);
                    sb.AppendLine("( 1-14 NF TAP FOR SUN-T2A CAV.)");
                    sb.Append("(USING OIL)");
                    // Steel tapping uses half the aluminum values (140 and 10.0), and its header
                    // adds the "(USING OIL)" line.
                    this.G84ModFn(modeList, CB_DP, "16", sb.ToString(), SteelEndmillingDP, true, true, 140, 10.0m);

                    this.ChamferSunCavity(modeList, DiaChamferLimit, msg1, msg2, 3500, chamferSN);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Aluminum finish subroutine for the SUN_T2A cavity
        /// </summary>
        private void SUN_T2A_AlumFinishSub(decimal LStoTipDP, decimal LS, int subLineNo)
        {
            // Appends the aluminum SUN-T2A finish subroutine. Unlike the finish routines above, it
            // never calls `CheckToAddSubroutine`, so each call appends a full copy to `subProg`.
            try
            {
                decimal sum = LStoTipDP + LS;
                // All Z targets are `sun` plus an offset, and the largest offset is 2.323, so the
                // deepest move equals `sum`. Example: `LStoTipDP` 3.0 and `LS` 0.1 give `sum` 3.1
                // and `sun` 0.777. The final fine step then lands at Z-3.100.
                decimal sun = sum - (decimal)2.323;

                this.subProg.AppendLine();
                this.subProg.AppendLine("( SUB FOR FINISH T2A CAVT. ) ");
                this.subProg.AppendLine("( MATERIAL ALUM ) ");

                // Prints, for the example inputs, "(3.0 + 0.1 LS =3.1 TL DP )".
                this.subProg.Append("(").Append(LStoTipDP).Append(" + ").Append(LS).Append(" LS =").Append(sum).AppendLine(" TL DP )");
                this.subProg.AppendLine("(SUB FOR FINISH T2A CAVT. WITH COOLANT CNTRL )");
                this.subProg.Append("N").Append(subLineNo).AppendLine();
                this.subProg.AppendLine("S200 M03 ");
                // In the example the first moves reach Z-2.046 at F25, Z-2.406 at F1.5 and Z-2.764
                // at F1.5. The tool then retracts to Z1.
                this.subProg.Append("G90 G01 Z-").Append(sun + (decimal)1.269).AppendLine("  F25. ");
                this.subProg.Append("Z-").Append(sun + (decimal)1.629).AppendLine(" F1.5 ");
                this.subProg.AppendLine("G04 P1. ");
                this.subProg.Append("G01 Z-").Append(sun + (decimal)1.987).AppendLine(" F1.5 ");
                this.subProg.AppendLine("G01 Z1. F25. ");
                this.subProg.AppendLine("M34 ");
                this.subProg.AppendLine("M34 ");
                this.subProg.AppendLine("G04 P1. ");
                // Re-enters at F25 to 0.008 above the previous depth (1.979 against 1.987). It
                // continues at F1 only after the paired `M35` codes and a dwell.
                this.subProg.Append("G01 Z-").Append(sun + (decimal)1.979).AppendLine(" F25. ");
                this.subProg.AppendLine("M35 ");
                this.subProg.AppendLine("M35 ");
                this.subProg.AppendLine("G04 P1. ");
                this.subProg.Append("G01 Z-").Append(sun + (decimal)2.156).AppendLine(" F1. ");
                this.subProg.AppendLine("G01 Z1. F25. ");

                this.subProg.AppendLine("M34 ");
                this.subProg.AppendLine("M34 ");
                this.subProg.AppendLine("G04 P2. ");
                this.subProg.AppendLine("M35 ");
                // The same pattern repeats one level deeper: re-entry at F20 stops 0.010 above the
                // 2.156 depth just reached, before the F1 cut to 2.295.
                this.subProg.Append("G01 Z-").Append(sun + (decimal)2.146).AppendLine(" F20. ");
                this.subProg.AppendLine("M35 ");
                this.subProg.AppendLine("G04 P1. ");

                this.subProg.AppendLine("M35 ");
                this.subProg.Append("G01 Z-").Append(sun + (decimal)2.295).AppendLine(" F1. ");

                this.subProg.AppendLine("G04 P1. ");
                this.subProg.AppendLine("(CHANGE SLOWER SPEED ) ");
                this.subProg.AppendLine("S100 M03 ");
                this.subProg.AppendLine("G04 P2. ");
                // At S100 the last two steps go to 2.315 and 2.323 at F0.5. In the example these
                // are Z-3.092 and Z-3.100, with a P5 dwell at full depth.
                this.subProg.Append("G01 Z-").Append(sun + (decimal)2.315).AppendLine(" F0.5 ");
                this.subProg.AppendLine("G04 P3. ");
                this.subProg.Append("G01 Z-").Append(sun + (decimal)2.323).AppendLine(" F0.5 ");
                this.subProg.AppendLine("G04 P5. ");
                this.subProg.Append("G01 Z-").Append(sun + (decimal)1.979).AppendLine(" F10. ");



                // After backing out to the 1.979 level, a single `M34` is issued before the
                // retract and the `M99` return.
                this.subProg.AppendLine("M34 ");
                this.subProg.AppendLine("G01 Z0.1 F50. ");
                this.subProg.AppendLine("G00 G90 Z1. ");
                this.subProg.AppendLine("M99 ");
            }
            catch
            {
                throw;
            }
        }


    }
}
