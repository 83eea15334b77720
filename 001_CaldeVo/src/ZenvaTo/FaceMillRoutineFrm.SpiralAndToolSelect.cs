/*
 * Builds the G-code text for the finishing face-mill pass and manages the finish (T2) and chamfer
 * (T3) tool slots of the face-milling pad, plus mouse handling for its clickable areas.
 * GenSecondTlSpiralPathFacingGcodeFn reads depth, feed and speed from the form's labels and writes
 * a tool change. Then, for each work coordinate, it hands one shared StringBuilder to one of two
 * rectangular-spiral writers, chosen by whether the tool has a rapid feed. The selection methods
 * fill tool2/comTool2 or tool3/comTool3 and the T2/T3 flags, which the on-off, removal and
 * generation code read later. Selection ends by refreshing Z2Lab or the chamfer cut path, and the
 * on-off toggles rebuild routineContent and call UpdateSavePic.
 */
#region Using directives

using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;
using CaldeVo.Common;

#endregion

namespace CaldeVo.ZenvaTo
{
    #region Class

    public partial class FaceMillRoutineFrm : PadBaseForm
    {

        #region Cut file

        /// <summary>
        /// Returns the finish-pass text: a header and tool-change block, then one spiral per work
        /// coordinate at the finish depth. If the last-cut value is zero or negative, only the
        /// header and tool-change lines come back. The geometry arguments (startPoint, start point,
        /// direction coefficients, lengths, clearance, cut diameter, percent) are passed unchanged
        /// to the spiral writers.
        /// </summary>
        private string GenSecondTlSpiralPathFacingGcodeFn(int startPoint, decimal startX, decimal startY,
                                                             decimal Xcoef, decimal Ycoef,
                                                             decimal XLen, decimal YLen,
                                                              decimal tcl, BasicTool tool, decimal cutDia, string TWorT,
                                                              string TnOrPn, string TWorTWait, string TnOrPnWait, decimal PercentDia)
        {
            StringBuilder sb = new StringBuilder();

            // The blank line keeps this block apart from the text of the tool before it, since
            // callers join several returned strings.
            sb.AppendLine();
            sb.AppendLine("(FINISH FACE MILLING)");
            // The tool change and coolant lines go before any work-coordinate block, so every
            // spiral below runs with this tool.
            machine.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, tool);

            // finishZ and cutdepth1 are both parsed from the same LastCutBoxEx text, so the
            // subtraction below brings finishZ to zero; for example 0.5 - 0.5 = 0. The spiral is
            // therefore written at Z0.
            decimal finishZ = myConvertor.ToDecimal(LastCutBoxEx.Text);

            decimal cutdepth1 = myConvertor.ToDecimal(LastCutBoxEx.Text);

            // A zero, negative or unparsed-to-zero last cut skips every work coordinate and leaves
            // cutNo unchanged.
            if (cutdepth1 > 0)
            {
                finishZ = finishZ - cutdepth1;
                // cutNo is a form field shared with the other passes. It is raised once for the
                // whole finish pass, so every work-coordinate copy carries the same "(NOn CUT)"
                // label.
                cutNo = cutNo + 1;

                for (int i = 0; i < WCSList.Count; i++)
                {
                    sb.AppendLine();
                    sb.AppendLine("(WORK COORDINATE)");
                    // Each entry's own Gcode line (its work-offset selection) is written before
                    // its spiral, so the same relative path is cut once per active fixture
                    // location.
                    sb.AppendLine(WCSList[i].Gcode);

                    // Only the first work coordinate gets the spindle start, height offset and
                    // initial Z from Z2Lab and SpeedLab2; later coordinates reuse the spindle
                    // state already set.
                    if (i == 0)
                        GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, myConvertor.ToDecimal(Z2Lab.Text), SpeedLab2.Text);

                    sb.AppendLine();

                    // bf is true only for the first coordinate. That spiral plunges straight from
                    // where the setup block left the tool, while later ones first move back to
                    // startX/startY at the new offset.
                    bool bf = false;
                    if (i == 0)
                        bf = true;
                    else
                        bf = false;

                    // With a positive RapidFeed, repositioning and retract are written as G01
                    // moves at that feed; otherwise the G00 variant is used. Both take the cutting
                    // feed from FeedLab2.
                    if (tool.RapidFeed > 0)
                    {
                        SpiralPathFaceMillWithRapidFdFn(bf, finishZ, sb, cutNo, startPoint, startX, startY,
                                       Xcoef, Ycoef,
                                       XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(FeedLab2.Text));
                    }
                    else
                    {

                        SpiralPathFacingMillingFn(bf, finishZ, sb, cutNo, startPoint, startX, startY,
                                       Xcoef, Ycoef,
                                       XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(FeedLab2.Text));
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one rectangular spiral at depth Z into sb, ending with a retract to
        /// machine.IniStartZ above Z. Each ring goes out along X, across in Y, back along X and
        /// back in Y. The ring shrinks until the remaining X or Y width is used up. In this variant
        /// every move, including repositioning and retract, is a G01 line with an explicit feed.
        /// </summary>
        private void SpiralPathFaceMillWithRapidFdFn(bool beginCutFlag, decimal Z, StringBuilder sb,
                                                             int cutNo, int startPoint, decimal startX, decimal startY,
                                                             decimal Xcoef, decimal Ycoef,
                                                             decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia, decimal PercentDia, decimal feed)
        {
            try
            {
                // Values within 0.0001 of zero are snapped to 0 so a computed depth such as
                // -0.00004 is written as Z0.
                if (Math.Abs(Z) < 0.0001M)
                    Z = 0;
                // The retract height is relative to the cut depth; it is computed after the snap
                // so both use the same Z.
                decimal retractZ = machine.IniStartZ + Z;

                // For the first work coordinate, the XY position was already set by the setup
                // block, so only the plunge at cutting feed is written.
                if (beginCutFlag == true)//first cut no need rapid move XY
                {
                    sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                    sb.Append("G01 Z").Append(Z).Append(" F").AppendLine(feed.ToString(myStaticVar.MyFormat));
                }
                else
                {
                    sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                    // The move to the spiral start uses tool.RapidFeed, while the plunge on the
                    // next line uses the cutting feed.
                    sb.Append("G01 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").Append(startY.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(tool.RapidFeed.ToString(myStaticVar.MyFormat));
                    sb.Append("G01 Z").Append(Z.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(feed.ToString(myStaticVar.MyFormat));
                }

                decimal lastCutYEdge, YSmallStep, YLargeStep;
                decimal XSmlaStep;

                // With startPoint 1 the first Y leg of each ring moves by +Ycoef and the return
                // leg by -Ycoef. Any other value takes the else branch, where the signs are
                // reversed.
                if (startPoint == 1)
                {
                    // Example with cutDia 50 and PercentDia 0.75: YSmallStep = 50 × 0.25 = 12.5
                    // and YLargeStep = 50 × 0.75 = 37.5. YLargeStep is the width removed per Y
                    // check; YSmallStep is subtracted when sizing a Y leg.
                    YSmallStep = cutDia * (PercentDia - 0.5M);

                    YLargeStep = cutDia * PercentDia;

                    // Below 0.857 the X values reuse the Y steps (12.5 and 37.5 in the example
                    // above). At PercentDia 0.9, XSmlaStep = 50 × √(0.9 − 0.81) = 50 × 0.3 = 15
                    // and lastCutYEdge = 25 + 15 = 40. At 0.857 itself, √(0.857 − 0.734449) ≈
                    // 0.350, so lastCutYEdge ≈ 0.850 × cutDia against 0.857 × cutDia from the
                    // other branch. The two formulas nearly meet at the threshold.
                    if (PercentDia < 0.857M)
                    {
                        XSmlaStep = YSmallStep;
                        lastCutYEdge = YLargeStep;
                    }
                    else
                    {
                        // For PercentDia above 1 the square root is NaN. Casting NaN to decimal
                        // throws OverflowException, which lands in the catch below with sb holding
                        // only the lines already written.
                        XSmlaStep = cutDia * (decimal)Math.Sqrt((double)PercentDia - (double)PercentDia * (double)PercentDia);
                        lastCutYEdge = cutDia / 2 + XSmlaStep;
                    }

                    //***************************************************************
                    decimal XStep;
                    // First outward X target. If the whole X length fits in one lastCutYEdge, the
                    // tool goes only half a cut diameter past the clearance, less lowerCoef.
                    // Otherwise it goes the full length less XSmlaStep. Example with startX 0,
                    // Xcoef 1, tcl 5, tool.Dia 50, cutDia 50, XLen 100, XSmlaStep 12.5: XStep = 5
                    // + 25 + 100 - 12.5 = 117.5.
                    if (XLen <= lastCutYEdge)
                        XStep = startX + Xcoef * (tcl + tool.Dia / 2 + cutDia / 2 - lowerCoef);
                    else
                        XStep = startX + Xcoef * (tcl + tool.Dia / 2 + XLen - XSmlaStep);

                    decimal YStep = startY;
                    decimal YCutDis_Yadd = YLen;
                    decimal XCutDis = XLen;
                    // The exit X lies past the far edge by the tool diameter plus clearance on
                    // both sides; in the example, 0 + 50 + 10 + 100 = 160. It is used whenever the
                    // spiral ends on an outward X leg.
                    decimal XStep_final = startX + Xcoef * (tool.Dia + 2 * tcl + XLen);


                    // Each pass of the loop writes one ring. YCutDis_Yadd and XCutDis hold the
                    // uncovered Y and X widths: Y drops by YLargeStep before each X leg, and X
                    // drops by lastCutYEdge before each Y-leg sizing. The loop is left only by a
                    // break.
                    bool cutOK = true;
                    while (cutOK)
                    {
                        /**************X move to XStep_final, Morning*******/
                        YCutDis_Yadd = YCutDis_Yadd - YLargeStep;//minus one cutDia value
                        // Trace with YLen 60 and the numbers above: 60 - 37.5 = 22.5 > 0, so the
                        // tool feeds to X117.5. Y then steps by cutDia - lowerCoef because 22.5 ≤
                        // 37.5. The next check gives 22.5 - 37.5 = -15, so it returns to X0 and
                        // retracts. A YLen of 37.5 or less ends here at once with a single pass to
                        // XStep_final.
                        if (YCutDis_Yadd <= 0)
                        {
                            XStep = XStep_final;
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                            cutOK = false; ;
                            break;
                        }
                        else
                        {
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));

                            //*********************************************
                            XCutDis = XCutDis - lastCutYEdge; //minus one cutDia value
                            // When the remaining Y is at most one large step, the leg is cutDia
                            // less lowerCoef. Otherwise it is the remaining width plus half a
                            // diameter less YSmallStep; with 100 remaining, 100 + 25 - 12.5 =
                            // 112.5.
                            if (YCutDis_Yadd <= YLargeStep)
                                YStep = YStep + Ycoef * (cutDia - lowerCoef);
                            else
                                YStep = YStep + Ycoef * (YCutDis_Yadd + cutDia / 2 - YSmallStep);

                            sb.Append("G01 Y").AppendLine(YStep.ToString(myStaticVar.MyFormat));

                            /**************X move to startX+lowerCoef**************/
                            if (XCutDis <= 0)
                            {
                                // The X width ran out on this ring, so the path finishes with a
                                // feed back to startX instead of another inward leg.
                                XStep = startX;
                                sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                cutOK = false;
                                break;
                            }
                            else
                            {
                                // A second YLargeStep is taken before the return X leg, so each
                                // full ring consumes two large steps of Y width.
                                YCutDis_Yadd = YCutDis_Yadd - YLargeStep;//minus cutDia
                                if (YCutDis_Yadd <= 0)
                                {
                                    XStep = startX;
                                    sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                    cutOK = false;
                                    break;
                                }
                            }

                            // The return X leg is sized the same way as the first one, but from
                            // the reduced XCutDis, and moves opposite to Xcoef.
                            if (XCutDis <= lastCutYEdge)
                                XStep = XStep - Xcoef * (cutDia - lowerCoef);
                            else
                                XStep = XStep - Xcoef * (cutDia / 2 + XCutDis - XSmlaStep);
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));

                            //*************YMove,Two YMountion value**********YMove,Feed//***
                            XCutDis = XCutDis - lastCutYEdge; //minus cutDia
                            // The return Y leg moves opposite to the first Y leg, so each ring
                            // closes back toward startY by an amount sized from the width still
                            // uncovered.
                            if (YCutDis_Yadd <= YLargeStep)
                                YStep = YStep - Ycoef * (cutDia - lowerCoef);
                            else
                                YStep = YStep - Ycoef * (cutDia / 2 + YCutDis_Yadd - YSmallStep);
                            sb.Append("G01 Y").AppendLine(YStep.ToString(myStaticVar.MyFormat));

                            // X exhausted after the return Y leg: the tool leaves outward to
                            // XStep_final rather than back to startX.
                            if (XCutDis <= 0)//finished in morning cut direction, it is center
                            {
                                XStep = XStep_final;
                                sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                cutOK = false;
                                break;
                            }
                            else
                            {
                                /**************X move back to (XStep + delt X1)**************/
                                if (XCutDis <= lastCutYEdge)
                                    XStep = XStep + Xcoef * (cutDia - lowerCoef);
                                else
                                    XStep = XStep + Xcoef * (cutDia / 2 + XCutDis - XSmlaStep);
                            }
                        }
                    }
                    // The retract in this variant is a G01 move at RapidFeed, not a G00, matching
                    // the repositioning move above.
                    sb.Append("G01 Z").Append(retractZ.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(tool.RapidFeed.ToString(myStaticVar.MyFormat));

                }
                else//startPoint == 0
                {

                    // Same step sizes and threshold as the startPoint 1 branch; only the Y signs
                    // differ.
                    decimal YSmlaStep = cutDia * (PercentDia - 0.5M);

                    decimal YLargStep = cutDia * PercentDia;
                    decimal lastCutYEdge1;
                    decimal XSmlaStep1;
                    if (PercentDia < 0.857M)
                    {
                        XSmlaStep1 = YSmlaStep;
                        lastCutYEdge1 = YLargStep;
                    }
                    else
                    {
                        XSmlaStep1 = cutDia * (decimal)Math.Sqrt((double)PercentDia - (double)PercentDia * (double)PercentDia);
                        lastCutYEdge1 = cutDia / 2 + XSmlaStep1;
                    }

                    //***************************************************************
                    decimal XStep1;
                    if (XLen <= lastCutYEdge1)
                        XStep1 = startX + Xcoef * (tcl + tool.Dia / 2 + cutDia / 2 - lowerCoef);
                    else
                        XStep1 = startX + Xcoef * (tcl + tool.Dia / 2 + XLen - XSmlaStep1);

                    decimal YStep1 = startY;
                    decimal YCutDis_Yadd1 = YLen;
                    decimal XCutDis1 = XLen;
                    // The exit X is the same as in the other branch; only the Y direction is
                    // mirrored.
                    decimal XStep_final1 = startX + Xcoef * (tool.Dia + 2 * tcl + XLen);
                    bool cutOK1 = true;
                    while (cutOK1)
                    {
                        /**************X move to XStep_final, Morning*******/
                        YCutDis_Yadd1 = YCutDis_Yadd1 - YLargStep;
                        if (YCutDis_Yadd1 <= 0)
                        {
                            XStep1 = XStep_final1;
                            sb.Append("G01 X").AppendLine(XStep1.ToString(myStaticVar.MyFormat));
                            cutOK1 = false;
                            break;
                        }
                        else
                        {
                            sb.Append("G01 X").AppendLine(XStep1.ToString(myStaticVar.MyFormat));

                            XCutDis1 = XCutDis1 - lastCutYEdge1;

                            // Here the first Y leg subtracts Ycoef, so the spiral starts toward
                            // the opposite Y side from the startPoint 1 path.
                            if (YCutDis_Yadd1 <= YLargStep)
                                YStep1 = YStep1 - Ycoef * (cutDia - lowerCoef);
                            else
                                YStep1 = YStep1 - Ycoef * (YCutDis_Yadd1 + cutDia / 2 - YSmlaStep);
                            sb.Append("G01 Y").AppendLine(YStep1.ToString(myStaticVar.MyFormat));

                            /**************X move to startX**************/
                            if (XCutDis1 <= 0)
                            {
                                XStep1 = startX;
                                sb.Append("G01 X").AppendLine(XStep1.ToString(myStaticVar.MyFormat));
                                cutOK1 = false;
                                break;
                            }
                            else//check Y axis diminsion again
                            {
                                // As in the other branch, the second Y reduction ends the path at
                                // startX when the Y width runs out on the return side.
                                YCutDis_Yadd1 = YCutDis_Yadd1 - YLargStep;
                                if (YCutDis_Yadd1 <= 0)
                                {
                                    XStep1 = startX;
                                    sb.Append("G01 X").AppendLine(XStep1.ToString(myStaticVar.MyFormat));
                                    cutOK1 = false;
                                    break;
                                }
                            }

                            if (XCutDis1 <= lastCutYEdge1)
                                XStep1 = XStep1 - Xcoef * (cutDia - lowerCoef);
                            else
                                XStep1 = XStep1 - Xcoef * (cutDia / 2 + XCutDis1 - XSmlaStep1);
                            sb.Append("G01 X").AppendLine(XStep1.ToString(myStaticVar.MyFormat));


                            /*****************YMove,Morning,Feed  *****YMove**//*****/
                            XCutDis1 = XCutDis1 - lastCutYEdge1;
                            // The return Y leg adds Ycoef, closing the ring back toward startY.
                            if (YCutDis_Yadd1 <= YLargStep)
                                YStep1 = YStep1 + Ycoef * (cutDia - lowerCoef);
                            else
                                YStep1 = YStep1 + Ycoef * (cutDia / 2 + YCutDis_Yadd1 - YSmlaStep);
                            sb.Append("G01 Y").AppendLine(YStep1.ToString(myStaticVar.MyFormat));

                            if (XCutDis1 <= 0)//finished in morning cut direction, it is center
                            {
                                XStep1 = XStep_final1;
                                sb.Append("G01 X").AppendLine(XStep1.ToString(myStaticVar.MyFormat));
                                cutOK1 = false;
                                break;
                            }
                            else
                            {
                                /**************X move back to (YStep + cutDia)**************/
                                if (XCutDis1 <= lastCutYEdge1)
                                    XStep1 = XStep1 + Xcoef * (cutDia - lowerCoef);
                                else
                                    XStep1 = XStep1 + Xcoef * (cutDia / 2 + XCutDis1 - XSmlaStep1);
                            }
                        }
                    }
                    // Retract as a G01 at RapidFeed, as in the startPoint 1 branch.
                    sb.Append("G01 Z").Append(retractZ.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(tool.RapidFeed.ToString(myStaticVar.MyFormat));
                }
            }
            catch (Exception e)
            {
                // Any exception, such as the NaN overflow above, is only shown to the user. The
                // caller still receives whatever text sb holds and cannot tell the spiral is
                // incomplete.
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        #region First tool

        /// <summary>
        /// Writes the same rectangular spiral as SpiralPathFaceMillWithRapidFdFn, with identical
        /// step formulas and exit rules. Here the move to the start point, the descent to cut depth
        /// and the final retract are G00 rapid lines with no feed word. It is used when the tool's
        /// RapidFeed is zero or negative.
        /// </summary>
        private void SpiralPathFacingMillingFn(bool beginCutFlag, decimal Z, StringBuilder sb,
                                                             int cutNo, int startPoint, decimal startX, decimal startY,
                                                             decimal Xcoef, decimal Ycoef,
                                                             decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia, decimal PercentDia, decimal feed)
        {
            try
            {
                // Same near-zero snap as in the rapid-feed variant, so Z0 is written instead of a
                // tiny residue.
                if (Math.Abs(Z) < 0.0001M)
                    Z = 0;

                decimal retractZ = machine.IniStartZ + Z;

                if (beginCutFlag == true)//first cut no need rapid move XY
                {
                    sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                    sb.Append("G01 Z").Append(Z).Append(" F").AppendLine(feed.ToString(myStaticVar.MyFormat));
                }
                else
                {
                    sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                    // On later work coordinates both the XY move and the descent to Z are rapid,
                    // unlike the rapid-feed variant, which plunges at cutting feed.
                    sb.Append("G00 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(startY.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(Z.ToString(myStaticVar.MyFormat));
                }

                // startPoint 1 starts with a +Ycoef leg; any other value falls into the mirrored
                // branch below.
                if (startPoint == 1)
                {
                    decimal YSmallStep = cutDia * (PercentDia - 0.5M);

                    decimal lastCutYEdge;
                    decimal YLargeStep = cutDia * PercentDia;
                    decimal YSmlaStep1;
                    // Threshold between reusing the Y steps and the square-root X step, with the
                    // same values as the rapid-feed variant (for example, 15 and 40 at PercentDia
                    // 0.9 and cutDia 50).
                    if (PercentDia < 0.857M)
                    {
                        YSmlaStep1 = YSmallStep;
                        lastCutYEdge = YLargeStep;
                    }
                    else
                    {
                        YSmlaStep1 = cutDia * (decimal)Math.Sqrt((double)PercentDia - (double)PercentDia * (double)PercentDia);
                        lastCutYEdge = cutDia / 2 + YSmlaStep1;
                    }

                    //***************************************************************
                    decimal XStep;

                    // Initial outward X target, sized as in the rapid-feed variant (117.5 in its
                    // worked example).
                    if (XLen <= lastCutYEdge)
                        XStep = startX + Xcoef * (tcl + tool.Dia / 2 + cutDia / 2 - lowerCoef);
                    else
                        XStep = startX + Xcoef * (tcl + tool.Dia / 2 + XLen - YSmlaStep1);

                    decimal YStep = startY;
                    decimal YCutDis_Yadd = YLen;
                    decimal XCutDis = XLen;
                    // Exit X past the far edge: tool diameter plus two clearances plus the full X
                    // length.
                    decimal XStep_final = startX + Xcoef * (tool.Dia + 2 * tcl + XLen);

                    bool cutOK = true;
                    // One ring per pass: out in X, across in +Y, back in X, back in -Y, each side
                    // checked against the remaining widths before or after it is written.
                    while (cutOK)
                    {
                        /**************X move to XStep_final, Morning*******/
                        YCutDis_Yadd = YCutDis_Yadd - YLargeStep;
                        if (YCutDis_Yadd <= 0)
                        {
                            XStep = XStep_final;
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                            cutOK = false;
                            break;
                        }
                        else
                        {
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                            //*********************************************
                            XCutDis = XCutDis - lastCutYEdge;

                            // Short final Y leg of cutDia less lowerCoef when at most one large
                            // step remains; otherwise the remaining width plus cutDia/2 less
                            // YSmallStep.
                            if (YCutDis_Yadd <= YLargeStep)
                                YStep = YStep + Ycoef * (cutDia - lowerCoef);
                            else
                                YStep = YStep + Ycoef * (YCutDis_Yadd + cutDia / 2 - YSmallStep);

                            sb.Append("G01 Y").AppendLine(YStep.ToString(myStaticVar.MyFormat));

                            /**************X move to startX + lowerCoef **************/
                            if (XCutDis <= 0)
                            {
                                XStep = startX;
                                sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                cutOK = false;
                                break;
                            }
                            else
                            {
                                // The second YLargeStep of the ring; running out here sends the
                                // tool to startX and ends the path.
                                YCutDis_Yadd = YCutDis_Yadd - YLargeStep;
                                if (YCutDis_Yadd <= 0)
                                {
                                    XStep = startX;
                                    sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                    cutOK = false;
                                    break;
                                }
                            }

                            if (XCutDis <= lastCutYEdge)
                                XStep = XStep - Xcoef * (cutDia - lowerCoef);
                            else
                                XStep = XStep - Xcoef * (cutDia / 2 + XCutDis - YSmlaStep1);
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));

                            //*************YMove,Two YMountion value**********YMove,Feed//***
                            XCutDis = XCutDis - lastCutYEdge;
                            // The return Y leg in the startPoint 1 branch moves by -Ycoef.
                            if (YCutDis_Yadd <= YLargeStep)
                                YStep = YStep - Ycoef * (cutDia - lowerCoef);
                            else
                                YStep = YStep - Ycoef * (cutDia / 2 + YCutDis_Yadd - YSmallStep);

                            sb.Append("G01 Y").AppendLine(YStep.ToString(myStaticVar.MyFormat));

                            if (XCutDis <= 0)//finished in morning cut direction, it is center
                            {
                                XStep = XStep_final;
                                sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                cutOK = false;
                                break;
                            }
                            else
                            {
                                /**************X move back to (XStep + WX1)**************/
                                if (XCutDis <= lastCutYEdge)
                                    XStep = XStep + Xcoef * (cutDia - lowerCoef);
                                else
                                    XStep = XStep + Xcoef * (cutDia / 2 + XCutDis - YSmlaStep1);
                            }
                        }
                    }
                    //*******************************
                    sb.Append("G00 Z").AppendLine(retractZ.ToString(myStaticVar.MyFormat));
                }
                else//startPoint == 0
                {
                    // Mirrored branch: the same step values, but the first Y leg of each ring
                    // moves by -Ycoef.
                    decimal YSmallStep = cutDia * (PercentDia - 0.5M);

                    decimal lastCutYEdge1;

                    decimal YLargeStep = cutDia * PercentDia;
                    decimal YSmlaStep1;
                    if (PercentDia < 0.857M)
                    {
                        YSmlaStep1 = YSmallStep;
                        lastCutYEdge1 = YLargeStep;
                    }
                    else
                    {
                        YSmlaStep1 = cutDia * (decimal)Math.Sqrt((double)PercentDia - (double)PercentDia * (double)PercentDia);
                        lastCutYEdge1 = cutDia / 2 + YSmlaStep1;
                    }

                    //***************************************************************
                    decimal XStep;

                    if (XLen <= lastCutYEdge1)
                        XStep = startX + Xcoef * (tcl + tool.Dia / 2 + cutDia / 2 - lowerCoef);
                    else
                        XStep = startX + Xcoef * (tcl + tool.Dia / 2 + XLen - YSmlaStep1);
                    decimal YStep = startY;
                    decimal YCutDis_Yadd = YLen;
                    decimal XCutDis = XLen;

                    // Same exit X as the startPoint 1 branch.
                    decimal XStep_final = startX + Xcoef * (tool.Dia + 2 * tcl + XLen);
                    bool cutOK = true;
                    while (cutOK)
                    {
                        /**************X move to XStep_final, Morning*******/
                        YCutDis_Yadd = YCutDis_Yadd - YLargeStep;
                        if (YCutDis_Yadd <= 0)
                        {
                            XStep = XStep_final;
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                            cutOK = false;
                            break;
                        }
                        else
                        {
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));

                            XCutDis = XCutDis - lastCutYEdge1;

                            // The first Y leg subtracts Ycoef here, so the spiral grows toward the
                            // opposite side in Y.
                            if (YCutDis_Yadd <= YLargeStep)
                                YStep = YStep - Ycoef * (cutDia - lowerCoef);
                            else
                                YStep = YStep - Ycoef * (YCutDis_Yadd + cutDia / 2 - YSmallStep);

                            sb.Append("G01 Y").AppendLine(YStep.ToString(myStaticVar.MyFormat));

                            /**************X move to startX**************/
                            if (XCutDis <= 0)
                            {
                                XStep = startX;
                                sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                cutOK = false;
                                break;
                            }
                            else
                            {
                                YCutDis_Yadd = YCutDis_Yadd - YLargeStep;
                                if (YCutDis_Yadd <= 0)
                                {
                                    XStep = startX;
                                    sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                    cutOK = false;
                                    break;
                                }
                            }

                            if (XCutDis <= lastCutYEdge1)
                                XStep = XStep - Xcoef * (cutDia - lowerCoef);
                            else
                                XStep = XStep - Xcoef * (cutDia / 2 + XCutDis - YSmlaStep1);
                            sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));

                            /*****************YMove,Morning,Feed  *****YMove**//*****/
                            XCutDis = XCutDis - lastCutYEdge1;
                            // The return Y leg adds Ycoef to close the ring.
                            if (YCutDis_Yadd <= YLargeStep)
                                YStep = YStep + Ycoef * (cutDia - lowerCoef);
                            else
                                YStep = YStep + Ycoef * (cutDia / 2 + YCutDis_Yadd - YSmallStep);

                            sb.Append("G01 Y").AppendLine(YStep.ToString(myStaticVar.MyFormat));

                            if (XCutDis <= 0)//finished in morning cut direction, it is center
                            {
                                XStep = XStep_final;
                                sb.Append("G01 X").AppendLine(XStep.ToString(myStaticVar.MyFormat));
                                cutOK = false;
                                break;
                            }
                            else
                            {
                                /**************X move back to (YStep + cutDia)**************/
                                if (XCutDis <= lastCutYEdge1)
                                    XStep = XStep + Xcoef * (cutDia - lowerCoef);
                                else
                                    XStep = XStep + Xcoef * (cutDia / 2 + XCutDis - YSmlaStep1);
                            }
                        }
                    }
                    // Rapid retract to machine.IniStartZ above the cut depth, with no feed word.
                    sb.Append("G00 Z").AppendLine(retractZ.ToString(myStaticVar.MyFormat));
                }
            }
            catch (Exception e)
            {
                // The exception message is shown and swallowed; sb keeps the partial path.
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        #region Support function

        /// <summary>
        /// Runs the three common checks, then requires a positive cut depth in the given text box.
        /// Each failure writes its reason to MsgLab and returns false at the first failing check.
        /// </summary>
        private bool IsTlDataReady(string toolID, Label actLab, Label dataMissingLab, TextBoxEx zCut)
        {
            if (!IsTlDataReady(toolID, actLab, dataMissingLab))
                return false;

            if (myConvertor.ToDecimal(zCut.Text) <= 0)
            {
                MsgLab.Text = "Tool cut depth is zero!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as the text-box overload, but the cut depth is read from a label's text.
        /// </summary>
        private bool IsTlDataReady(string toolID, Label actLab, Label dataMissingLab, Label zCutLab)
        {
            if (!IsTlDataReady(toolID, actLab, dataMissingLab))
                return false;

            if (myConvertor.ToDecimal(zCutLab.Text) <= 0)
            {
                MsgLab.Text = "Tool cut depth is zero!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Three checks in order: an action must be chosen, the missing-data marker must be hidden,
        /// and the tool's MillType in the database must be set. Only the first failure's message is
        /// left in MsgLab.
        /// </summary>
        private bool IsTlDataReady(string toolID, Label actLab, Label dataMissingLab)
        {
            if (actLab.Text == "")
            {
                MsgLab.Text = "Please click the white cell to choose a face milling path type (in the \"Action Selected\" column) for active tools!";
                return false;
            }

            if (dataMissingLab.Visible == true)
            {
                MsgLab.Text = "Data missing! Please click tool image" +
                                     " to check that all tool setting data are ready!";
                return false;
            }

            // Reads the MillType column of the TlClearance row whose ToolID matches, using the
            // shared connection string in myStaticVar.
            string MT = myConvertor.ToString(
               SQLFunctions.SelectOneField(
                  SQLFunctions.CmdSelect("TlClearance", "MillType", "ToolID", toolID), myStaticVar.ConnStrTWMDB));

            // The stored text is compared with the names of MillTypeEnum.Climb and
            // MillTypeEnum.Standard; any other value, including an empty one, fails.
            if (MT != MillTypeEnum.Climb.ToString() && MT != MillTypeEnum.Standard.ToString())
            {
                MsgLab.Text = "Please assign the milling type ('Climb' or 'Conventional') first!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the part and setup values needed before a routine can be generated, in order, and
        /// stops at the first failure with a message in MsgLab. For a circular part it also
        /// overwrites XLenLab and YLenLab.
        /// </summary>
        private bool CheckDimensionReady()
        {
            if (myConvertor.ToDecimal(ThickABoxEx.Text) <= 0)
            {
                MsgLab.Text = "Input part thickness!";
                return false;
            }

            if (myConvertor.ToDecimal(FinishedThickBoxEx.Text) <= 0)
            {
                MsgLab.Text = "Please input finished thickness!";
                return false;
            }

            // "0" in FixtureNoLab means no work coordinate location is active.
            if (this.FixtureNoLab.Text == "0")
            {
                MsgLab.Text = "Please click the 'Active Fixture' area to input workpiece coordinate system values, " +
                "and turn on job fixutre locations ( such as G54,..., G59)!";
                return false;
            }

            // Convert.ToDecimal throws FormatException on non-numeric text, so an unreadable
            // RemainCutLab escapes this method as an exception instead of returning false.
            decimal remainCut = Convert.ToDecimal(RemainCutLab.Text);
            if (remainCut < 0)
            {
                MsgLab.Text = "Remaining Z cut value should not be less than zero!";
                return false;
            }

            // A circle is checked by its diameter only and treated as a square of that size.
            if (shape == PartShape.Circle)
            {
                decimal diameter = myConvertor.ToDecimal(DTxtBox.Text);
                if (diameter <= 0)
                {
                    MsgLab.Text = "Please input part diameter!";
                    return false;
                }

                // Side effect: both length labels take the diameter text, so later code reading
                // XLenLab and YLenLab sees the circle's bounding square.
                this.XLenLab.Text = DTxtBox.Text;
                this.YLenLab.Text = DTxtBox.Text;

            }
            else
            {
                // Only the exact text "0" is rejected here; any other text passes this check.
                if (this.XLenLab.Text == "0")
                {
                    MsgLab.Text = "Part \"X\" dimension is 0! Input part position values(X1 or X2)!";
                    return false;
                }
                if (this.YLenLab.Text == "0")
                {
                    MsgLab.Text = "Part \"Y\" dimension is 0! Input part position values(Y1 or Y2)!";
                    return false;
                }

            }

            // -1 marks a milling direction that has not been set.
            if (moveDirection == -1)
            {
                MsgLab.Text = "Please set milling direction first!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Toggles the finish tool between active and inactive, after checking its data with
        /// IsTlDataReady. Z2Lab is reset to "0" or refilled from the last-cut box, and the
        /// active-stock label, routine text and picture are refreshed.
        /// </summary>
        private void FinishFaceMillOnOff()
        {
            /// there should be only one face mill for Blade tool assembly
            if (this.T1IsBinTlAssm)
                return;

            // The tool ID comes from comTool2 when T2IsCMTlNoHd is set. Otherwise it comes from
            // tool2, using AsgndTlID when TlHdAsmby is 2 and ToolID in all other cases.
            string toolID = "";

            //only CM tool without holder can do binary tool assembly     
            if (this.T2IsCMTlNoHd)
                toolID = this.comTool2.ToolID;
            else
            {
                // With no plain tool selected there is nothing to toggle, so the method returns
                // without a message.
                if (this.tool2 == null)
                    return;

                ///TL holder as Blade tool assembly
                if (this.tool2.TlHdAsmby == 2)
                    toolID = this.tool2.AsgndTlID;
                else
                    toolID = this.tool2.ToolID;
            }

            // If any readiness check fails, the flag is left unchanged and MsgLab holds the
            // reason.
            if (this.IsTlDataReady(toolID, this.ActionLab2, this.DataMissingLab2))
            {
                if (this.T2ActF)
                {
                    this.T2ActF = false;
                    // Deactivating zeroes the finish depth shown in Z2Lab. The last-cut value is
                    // still checked against Emax, and the box is cleared if the value is too
                    // large.
                    this.Z2Lab.Text = "0";
                    ///last cut can be zero value
                    if (!CheckLastCutLessThanEmax(LastCut))
                    {
                        MsgLab.Text = "The value should not be larger than the Emax!";
                        this.LastCutBoxEx.Text = "";
                    }

                }
                else
                {
                    this.T2ActF = true;
                    // Activating copies the last cut into Z2Lab through SetZ2ValFn, which can
                    // refuse it and clear the box.
                    this.SetZ2ValFn();
                }

                // The same flag that picked the tool ID also picks which reference is used for the
                // stock label and the regeneration.
                if (this.T2IsCMTlNoHd)
                {
                    SetActStkVis(comTool2, this.T2ActF, this.ActStkLab2);
                    if (comTool2 != null)
                    {
                        // routineContent is rebuilt after every successful toggle so it matches
                        // the new active state.
                        this.routineContent = GenRoutineFileContent();
                        UpdateSavePic();
                    }
                }

                else
                {
                    SetActStkVis(tool2, this.T2ActF, this.ActStkLab2);
                    if (tool2 != null)
                    {
                        this.routineContent = GenRoutineFileContent();
                        UpdateSavePic();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the finish depth into Z2Lab: the last-cut text when T2 is active, "0" when
        /// inactive.
        /// </summary>
        private void SetZ2ValFn()
        {
            if (T2ActF)
            {
                // If the last cut exceeds Emax, the box is cleared and Z2Lab keeps its previous
                // text.
                if (!CheckLastCutLessThanEmax(LastCut))
                {
                    MsgLab.Text = "The value should not be larger than the Emax!";
                    LastCutBoxEx.Text = "";
                    return;
                }
                Z2Lab.Text = LastCutBoxEx.Text;
            }
            else
                Z2Lab.Text = "0";
        }

        /// <summary>
        /// Toggles the chamfer tool's active flag, updates its active-stock label and rebuilds the
        /// routine text. Nothing happens if no chamfer tool is loaded, and no data checks are made
        /// here.
        /// </summary>
        private void ChamferMillOnOff()
        {
            /// there should be only one tool for Blade tool assembly
            if (this.T1IsBinTlAssm)
                return;

            ///only CM tool can do binary tool assembly    
            if (this.T3IsCMTlNoHd)
            {
                // With T3IsCMTlNoHd set, only comTool3 is used, even if tool3 still holds an
                // earlier selection.
                if (this.comTool3 != null)
                {
                    if (this.T3ActF)
                    {
                        this.T3ActF = false;
                    }
                    else
                    {
                        this.T3ActF = true;
                    }

                    SetActStkVis(comTool3, this.T3ActF, this.ActStkLab3);
                    this.routineContent = GenRoutineFileContent();
                    UpdateSavePic();
                }
            }
            else
            {
                // Plain tool path: it is toggled only when tool3 is set.
                if (this.tool3 != null)
                {
                    if (this.T3ActF)
                    {
                        this.T3ActF = false;
                    }
                    else
                    {
                        this.T3ActF = true;
                    }

                    SetActStkVis(tool3, this.T3ActF, this.ActStkLab3);
                    this.routineContent = GenRoutineFileContent();
                    UpdateSavePic();
                }
            }
        }

        /// <summary>
        /// After a yes/no confirmation, clears both finish-tool references, both T2 flags and every
        /// finish-tool display field.
        /// </summary>
        private void RemoveFinishTl()
        {
            if (this.comTool2 != null || this.tool2 != null)
            {
                // Declining leaves all state and labels as they were.
                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    this.tool2 = null;
                    this.comTool2 = null;
                    this.T2IsCMTlNoHd = false;
                    this.T2ActF = false;

                    this.TlNoLab2.Text = string.Empty;

                    this.ActStkLab2.Visible = false;

                    this.TlPic2.BackgroundImage = null;
                    this.TlPic2.Visible = false;


                    this.ActionLab2.Text = string.Empty;

                    this.CutPathLab2.Image = null;


                    this.DiaLab2.Text = string.Empty;
                    this.SqLab2.Text = string.Empty;
                    // Z2Lab goes back to "0", not empty, so code that parses it as a number still
                    // reads zero.
                    this.Z2Lab.Text = "0";
                    this.PercDiaBoxEx2.Text = string.Empty;


                    this.FeedLab2.Text = string.Empty;
                    this.SpeedLab2.Text = string.Empty;
                    this.DataMissingLab2.Visible = false;
                    this.SqStkLab2.Visible = false;
                }
            }
        }

        /// <summary>
        /// After a yes/no confirmation, clears the chamfer tool references, flags and display
        /// fields, the same way as for the finish tool.
        /// </summary>
        private void RemoveChamferTl()
        {
            if (this.comTool3 != null || this.tool3 != null)
            {
                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    this.tool3 = null;
                    this.comTool3 = null;
                    this.T3IsCMTlNoHd = false;
                    this.T3ActF = false;

                    this.TlNoLab3.Text = string.Empty;

                    this.ActStkLab3.Visible = false;

                    this.TlPic3.BackgroundImage = null;
                    this.TlPic3.Visible = false;

                    this.ActionLab3.Text = string.Empty;

                    this.CutPathLab3.Image = null;


                    this.DiaLab3.Text = string.Empty;
                    this.SqLab3.Text = string.Empty;
                    // The chamfer depth box is emptied, whereas the finish slot resets its depth
                    // label to "0".
                    this.ZBoxEx3.Text = string.Empty;
                    this.FeedLab3.Text = string.Empty;
                    this.SpeedLab3.Text = string.Empty;


                    this.DataMissingLab3.Visible = false;
                    this.SqStkLab3.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens the tool picker for a face mill. The picked number fills either comTool2 (C
        /// prefix) or tool2, marks T2 active, loads the tool's data into the T2 labels and
        /// Emax2/cutDia2 fields, and then sets Z2Lab.
        /// </summary>
        private void SelFinishFaceMill()
        {
            FaceMillRelTlFrm f = new FaceMillRelTlFrm("Face Mill", this.tool1.ToolNum);
            f.ShowDialog(this);
            string tn = f.GetSelTlNo;
            // An empty selection means the dialog was left without a choice; nothing changes.
            if (tn == string.Empty)
                return;

            // Numbers are one-based: "C3" picks comTool[2] and "5" picks tool[4]. The C-prefix
            // check ignores case.
            if (tn.ToUpper().StartsWith("C"))
            {
                this.T2IsCMTlNoHd = true;

                this.comTool2 = TWformObject.Instance.comTool[myConvertor.ToInt16(tn.Substring(1)) - 1];

                // T2ActF is set before the fill call because its value is passed in and used for
                // the active-stock label.
                this.T2ActF = true;

                //View relative tool properties on this pad.
                GetCMTlNoHd(this.comTool2,
                           this.TlNoLab2, this.TlPic2, this.DiaLab2, this.SqLab2, out this.Emax2,
                           out this.oldDiaPercent2, out this.newDiaPercent2, out this.cutDia2,
                           this.PercDiaBoxEx2, this.FeedLab2, this.SpeedLab2,
                           this.DataMissingLab2, true, this.T2ActF, this.ActStkLab2, false);
            }
            else
            {
                this.T2IsCMTlNoHd = false;

                this.T2ActF = true;

                // The reference of the other kind is not cleared; T2IsCMTlNoHd decides which one
                // later code reads.
                this.tool2 = TWformObject.Instance.tool[myConvertor.ToInt16(tn) - 1];

                ///TW or Blade Tool assembly.
                GetTWTl(this.tool2,
                        this.TlNoLab2, this.TlPic2, this.DiaLab2, this.SqLab2, out this.Emax2,
                        out this.oldDiaPercent2, out this.newDiaPercent2, out this.cutDia2,
                        this.PercDiaBoxEx2, this.FeedLab2, this.SpeedLab2,
                        this.DataMissingLab2, true, this.T2ActF, this.ActStkLab2, false);
            }
            // Runs after the fill call so the Emax check uses the newly loaded tool's limit.
            this.SetZ2ValFn();
        }

        /// <summary>
        /// Opens the tool picker for a chamfer mill and fills the T3 slot the same way as the
        /// finish slot. The diameter-percent outputs are thrown away and no percent box is passed;
        /// afterwards the chamfer cut path is refreshed.
        /// </summary>
        private void SelChamferTl()
        {
            FaceMillRelTlFrm f = new FaceMillRelTlFrm("Chamfer Mill", this.tool1.ToolNum);

            f.ShowDialog(this);

            string tn = f.GetSelTlNo;
            if (tn == string.Empty)
                return;

            // Reset first so a previous assembly selection does not carry over; only the
            // plain-tool branch can set it again.
            this.T3IsCMTlAssm = false;
            if (tn.ToUpper().StartsWith("C"))
            {

                this.T3IsCMTlNoHd = true;

                this.T3ActF = true;

                this.comTool3 = TWformObject.Instance.comTool[myConvertor.ToInt16(tn.Substring(1)) - 1];

                // temp1 and temp2 only receive the percent outputs, which the chamfer slot does
                // not keep.
                int temp1, temp2;
                //View relative tool properties on this pad.
                GetCMTlNoHd(this.comTool3,
                           this.TlNoLab3, this.TlPic3, this.DiaLab3, this.SqLab3, out this.Emax3,
                           out temp1, out temp2,
                           out this.cutDia3,
                            null, this.FeedLab3, this.SpeedLab3,
                            this.DataMissingLab3, true, this.T3ActF, this.ActStkLab3, true);

            }
            else
            {
                this.T3IsCMTlNoHd = false;
                this.T3ActF = true;

                this.tool3 = TWformObject.Instance.tool[myConvertor.ToInt16(tn) - 1];
                // TlHdAsmby 2 marks the selected plain tool as an assembly for the chamfer slot.
                if (this.tool3.TlHdAsmby == 2)
                    this.T3IsCMTlAssm = true;
                int temp1, temp2;
                ///TW or Blade Tool assembly.
                GetTWTl(this.tool3,
                        this.TlNoLab3, this.TlPic3, this.DiaLab3, this.SqLab3, out this.Emax3,
                        out temp1, out temp2,
                        out this.cutDia3,
                        null, this.FeedLab3, this.SpeedLab3,
                        this.DataMissingLab3, true, this.T3ActF, this.ActStkLab3, true);
            }
            // The cut path is recomputed for the new chamfer tool after its data has been loaded.
            this.SelCutPathFn3();
        }
        #endregion 
    }

    #endregion

    #region Constracture,init table, mouse double click

    public partial class FaceMillRoutineFrm : PadBaseForm
    {
        /// <summary>
        /// True when the point lies in any of the 20 clickable rectangles: the first four of
        /// RectArray and the first sixteen of myRectArray.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.RectArray[0].IsInside(cursorX, cursorY) ||
                this.RectArray[1].IsInside(cursorX, cursorY) ||
                this.RectArray[2].IsInside(cursorX, cursorY) ||
                this.RectArray[3].IsInside(cursorX, cursorY) ||

                this.myRectArray[0].IsInside(cursorX, cursorY) ||
                this.myRectArray[1].IsInside(cursorX, cursorY) ||
                this.myRectArray[2].IsInside(cursorX, cursorY) ||
                this.myRectArray[3].IsInside(cursorX, cursorY) ||
                this.myRectArray[4].IsInside(cursorX, cursorY) ||
                this.myRectArray[5].IsInside(cursorX, cursorY) ||
                this.myRectArray[6].IsInside(cursorX, cursorY) ||
                this.myRectArray[7].IsInside(cursorX, cursorY) ||
                this.myRectArray[8].IsInside(cursorX, cursorY) ||
                this.myRectArray[9].IsInside(cursorX, cursorY) ||
                this.myRectArray[10].IsInside(cursorX, cursorY) ||
                this.myRectArray[11].IsInside(cursorX, cursorY) ||
                this.myRectArray[12].IsInside(cursorX, cursorY) ||
                this.myRectArray[13].IsInside(cursorX, cursorY) ||
                this.myRectArray[14].IsInside(cursorX, cursorY) ||
                this.myRectArray[15].IsInside(cursorX, cursorY))
                return true;

            return false;
        }

        /// <summary>
        /// Double-clicking outside every clickable area minimizes the form. Errors are shown in
        /// MsgLab instead of being raised.
        /// </summary>
        private void FaceMillRoutineFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int intCursorX, intCursorY;
                myFunctionModel.GetCursoXY(out intCursorX, out intCursorY, e, this.MsgLab);
                // Clicks on an active rectangle or on PadRect[16] are left to their own handlers
                // and do not minimize.
                if (this.IsActiveRect(intCursorX, intCursorY) || this.PadRect[16].IsInside(intCursorX, intCursorY))//RightRect
                    return;
                if (this.WindowState != FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception error)
            {
                this.MsgLab.Text = error.Message;
            }
        }

        /// <summary>
        /// Shows the hand cursor over clickable rectangles and hands all other positions to the
        /// base PadMouseMove.
        /// </summary>
        private void FaceMillRoutineFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int intCursorX = e.X, intCursorY = e.Y;

                if (this.IsActiveRect(intCursorX, intCursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                    PadMouseMove(intCursorX, intCursorY);
            }
            catch (Exception error)
            {
                this.MsgLab.Text = error.Message;
            }
        }
    }
    #endregion
}
