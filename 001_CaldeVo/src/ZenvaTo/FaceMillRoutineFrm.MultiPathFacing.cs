/*
 * Turns the face-milling form's settings into one CNC G-code program, returned as a single string.
 * Each generator first writes a header and tool change through GenHeadCodes. It then chooses which
 * depth passes to emit from the FirstCutLab, CutNoLab, RemainCutLab and LastCutLab values,
 * stepping the depth down by Emax1 on each middle pass. Every pass is written once for each entry
 * in WCSList, using parallel-stroke or spiral stroke routines, and their rapid-feed variants when
 * tool.RapidFeed is positive. The field cutNo is shared and is advanced by ref across all these
 * calls, so its value when a generator starts decides the printed pass numbers and whether a
 * single work coordinate line is written.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using Microsoft.VisualBasic;

using CaldeVo.Common;



namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillRoutineFrm: PadBaseForm
    {
        /// <summary>
        /// Builds the parallel-stroke program. The first nonzero label wins, checked in this order:
        /// FirstCutLab, then CutNoLab, then RemainCutLab, then LastCutLab. A first cut, or a
        /// leading run of middle passes, is followed by the remaining and last passes. If every
        /// label is zero, only the header is returned.
        /// </summary>
        private string GenOnlyFirstTlMuiltPathFacingGcodeFn(int startPoint, decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal PercentDia)
        {
            StringBuilder sb = new StringBuilder();
            // The header carries the tool change and must come before any motion lines, because
            // the pass code assumes the tool is already loaded.
            this.GenHeadCodes(sb, tool, TWorT, TnOrPn, TWorTWait, TnOrPnWait);

            // A positive first-cut depth means FirstCutGcode writes the first pass itself and
            // leaves comeZ at that pass's depth for the loop below.
            decimal remainder0 = myConvertor.ToDecimal(this.FirstCutLab.Text);
            decimal comeZ = 0;
            if (remainder0 > 0)
            {
              

                // comeZ and the cutNo field are passed by ref, so the middle passes continue from
                // the depth and pass number this call leaves behind.
                this.FirstCutGcode(sb, remainder0, ref comeZ, ref this.cutNo, startPoint, startX, startY,Xcoef, Ycoef,XLen, YLen, tcl, tool,  cutDia, TWorT,  TnOrPn, PercentDia);
                int cNo = myConvertor.ToInt16(this.CutNoLab.Text);
                // CutNoLab holds how many full-depth middle passes follow the first cut. Zero
                // skips the loop and goes straight to the remaining and last passes.
                for (int j = 0; j < cNo; j++)
                {
                    // The depth drops by Emax1 before each pass, so the first middle pass is
                    // already one step below the first cut's level.
                    comeZ -= this.Emax1;
                    this.cutNo++;

                    // writeG1 is false here, so every middle pass repositions at startX, startY
                    // and moves to its depth instead of feeding straight down. GenWCScodeFn also
                    // picks the path type from ActionLab1.
                    this.GenWCScodeFn(sb, false, comeZ,  this.cutNo, startPoint, startX, startY,Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));



                }


                // The remaining pass is written before the last pass. Both advance comeZ and cutNo
                // through ref, in this order, so the last pass follows on from the remaining one.
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.RemainCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.LastCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));

            }
            else if (myConvertor.ToInt16(this.CutNoLab.Text) > 0)
            {

                // With no first cut, the passes begin from the stock above the finished size. For
                // example, thickness 20 and finished 18 give tmpZ = 2; with Emax1 = 0.5 the passes
                // run at 1.5, 1.0 and so on.
                int cNo = myConvertor.ToInt16(this.CutNoLab.Text);

                decimal tmpZ = myConvertor.ToDecimal(this.ThickABoxEx.Text) - myConvertor.ToDecimal(this.FinishedThickBoxEx.Text);
                comeZ = tmpZ;
                for (int j = 0; j < cNo; j++)
                {
                    comeZ -= this.Emax1;
                    this.cutNo++;


                    // The work coordinate loop is written out inline here rather than through
                    // GenWCScodeFn. As a result this branch always uses the parallel-stroke
                    // routines, whatever ActionLab1 says.
                    for (int i = 0; i < WCSList.Count; i++)
                    {
                        if (WCSList.Count > 1)
                        {
                            sb.AppendLine();
                            sb.AppendLine("(WORK COORDINATE)");
                            sb.AppendLine(WCSList[i].Gcode);
                        }
                        else
                        {
                            // With only one work coordinate, its line is printed just for pass
                            // number 1, so the same offset is not repeated on later passes. This
                            // reads the cutNo field, which was incremented just above.
                            if (cutNo == 1)
                            {
                                sb.AppendLine();
                                sb.AppendLine("(WORK COORDINATE)");
                                sb.AppendLine(WCSList[i].Gcode);

                            }
                        }
                        // The spindle, tool-length and approach block goes out only before the
                        // very first pass on the first work coordinate.
                        if (j == 0 && i == 0)
                        {
                            this.GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, tmpZ, this.SpeedLab1.Text);

                        }

                        sb.AppendLine();
                        // Only that first pass gets flag = true, which makes the stroke routine
                        // feed straight down to comeZ instead of first positioning at startX,
                        // startY.
                        bool flag = (j == 0 && i == 0) ? true : false;
                        // A positive RapidFeed selects the variant that writes non-cutting moves
                        // as G01 at that feed instead of G00 rapids.
                        if (tool.RapidFeed > 0)
                        {
                            this.MultPathFaceMillWithRapidFdFn(flag, comeZ, sb, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                        }
                        else
                        {
                            this.MultiPathFacingMillingFn(flag, comeZ, sb, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                        }

                    }
                }

                // The remaining and last passes follow the middle passes in the same order as in
                // the first branch.
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.RemainCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.LastCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
            }
            else if (myConvertor.ToDecimal(this.RemainCutLab.Text) > 0)
            {
                // When there are no first-cut or middle passes, the remaining depth is used as the
                // first cut. comeZ starts at 0 and is set by FirstCutGcode, and the last pass is
                // appended after it.
                this.FirstCutGcode(sb, Convert.ToDecimal(RemainCutLab.Text), ref comeZ, ref this.cutNo, startPoint, startX, startY,
                      Xcoef, Ycoef,
                      XLen, YLen, tcl, tool, cutDia, TWorT,
                      TnOrPn, PercentDia);
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.LastCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));


            }
            else if (myConvertor.ToDecimal(this.LastCutLab.Text) > 0)
            {
                // When only a last cut is set, that depth alone is written as the first cut, with
                // nothing after it.
                this.FirstCutGcode(sb, Convert.ToDecimal(LastCutLab.Text), ref comeZ, ref this.cutNo, startPoint, startX, startY,
                      Xcoef, Ycoef,
                      XLen, YLen, tcl, tool, cutDia, TWorT,
                      TnOrPn, PercentDia);

            }
            // If none of the four labels is positive, the string holds only the header and tool
            // change.
            return sb.ToString();
        }
        /// <summary>
        /// Writes one depth pass at z for every work coordinate in WCSList. The stroke pattern
        /// comes from ActionLab1: MfPxy gives parallel strokes and MfSxy gives a spiral. Any other
        /// value writes only a blank line for each work coordinate. tool.RapidFeed chooses between
        /// the G00 and rapid-feed variants.
        /// </summary>
        private void GenWCScodeFn(StringBuilder sb, bool writeG1, decimal z, int cutNo, int startPoint, decimal startX,
          decimal startY,
          decimal Xcoef, decimal Ycoef, decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia,
            decimal PercentDia, decimal feed)
        {
            for (int i = 0; i < WCSList.Count; i++)
            {
                // With several work coordinates, each one's offset line is written before its copy
                // of the pass, so every pass repeats on every fixture.
                if (WCSList.Count > 1)
                {
                    sb.AppendLine();
                    sb.AppendLine("(WORK COORDINATE)");
                    sb.AppendLine(WCSList[i].Gcode);
                }
                else
                {
                    // With a single work coordinate, its offset is written only when cutNo is 1,
                    // since it stays modal after that.
                    if (cutNo == 1)
                    {
                        sb.AppendLine();
                        sb.AppendLine("(WORK COORDINATE)");
                        sb.AppendLine(WCSList[i].Gcode);

                    }
                }


                sb.AppendLine();
                // The label text is compared exactly with the FaceMillPathType constants.
                string action = this.ActionLab1.Text;
                if (action == FaceMillPathType.MfPxy)
                {
                    if (tool.RapidFeed > 0)
                    {
                        this.MultPathFaceMillWithRapidFdFn(writeG1, z, sb, cutNo, startPoint, startX, startY,
                        Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia,
                         PercentDia, feed);
                    }
                    else
                    {
                        this.MultiPathFacingMillingFn(writeG1, z, sb, cutNo, startPoint, startX, startY,
                        Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, feed);
                    }


                }
                else if (action == FaceMillPathType.MfSxy)
                {

                    if (tool.RapidFeed > 0)
                    {
                        this.SpiralPathFaceMillWithRapidFdFn(writeG1, z, sb, cutNo, startPoint, startX, startY,
                        Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia,
                         PercentDia, feed);
                    }
                    else
                    {
                        this.SpiralPathFacingMillingFn(writeG1, z, sb, cutNo, startPoint, startX, startY,
                        Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, feed);

                    }

                }
            }
        }




        /// <summary>
        /// Writes one parallel-stroke facing pass at depth z, using G00 rapids for every
        /// non-cutting move. Each stroke is cut at feed along one axis, the tool retracts to
        /// startZ, rapids back to the start of the line shifted by one step-over, and drops to z
        /// again. Strokes always run in the same direction, with no zigzag. startPoint 1 and 2
        /// stroke along X and step in +Y or −Y. Value 3 strokes along Y and steps in +X, and any
        /// other value strokes along Y and steps in −X.
        /// </summary>
        private void MultiPathFacingMillingFn(bool beginCutFlag, decimal z, StringBuilder sb, int cutNo, int startPoint, decimal startX,
          decimal startY,
          decimal Xcoef, decimal Ycoef, decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia,
            decimal PercentDia, decimal feed)
        {
             
            // Repeated decimal subtraction of Emax1 can leave a tiny residue. Anything within
            // 0.0001 of zero is printed as 0.
            if (Math.Abs(z) < 0.0001M)
            {
                z = 0;
            }
            // The retract height sits IniStartZ above the current cut depth, so it moves down
            // along with each pass.
            decimal startZ = machine.IniStartZ + z;
            // When true, only a feed move down to z is written, with no XY positioning, and it
            // sets the modal feed used by the first stroke's G01.
            if (beginCutFlag)
            {
                sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                sb.Append("G01 Z").Append(z).Append(" F").AppendLine(feed.ToString(myStaticVar.MyFormat));
            }
            else
            {
                // Otherwise the tool rapids over startX, startY first and then down to z, so the
                // first stroke's G01 uses whatever feed is already modal.
                sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                sb.Append("G00 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").
                    AppendLine(startY.ToString(myStaticVar.MyFormat));
                sb.Append("G00 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
            }
            // The step-over is a fraction of the cutter diameter. For example, cutDia 50 and
            // PercentDia 0.7 give partDia = 35.
            decimal partDia = cutDia * PercentDia;
            if (startPoint == 1)
            {
                // The far end of each stroke is the part length plus tcl on both sides plus one
                // tool diameter, signed by Xcoef. For example, XLen 200, tcl 5, Dia 50 and Xcoef
                // −1 give startX − 310.
                decimal gcodeX = startX + Xcoef * (XLen + 2 * tcl + tool.Dia);

                bool f = true;
                // remain is the width still uncovered after the current stroke. Because it starts
                // at YLen − partDia, the first stroke already counts as covering one step.
                decimal remain = YLen - partDia;
                decimal gcodeY = startY;
                // Worked example with YLen 100 and partDia 35: remain starts at 65, so the first
                // step is 35 and remain becomes 30. Since 30 ≤ 35, the second step is 30 +
                // lowerCoef and remain becomes −5. The third stroke then stops the loop, giving
                // three strokes in all.
                while (f)
                {
                    sb.Append("G01 X").AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(startZ.ToString(myStaticVar.MyFormat));
                    // The exit test comes after the retract, so every pass ends with the tool
                    // raised to startZ.
                    if (remain <= 0)
                    {
                        f = false;

                        break;
                    }
                    // The final step-over is only the leftover width plus lowerCoef, not a full
                    // partDia, so the last stroke does not run past the part edge by a whole step.
                    if (remain <= partDia)
                    {
                        gcodeY += Ycoef * (remain + lowerCoef);
                    }
                    else
                    {
                        gcodeY += Ycoef * partDia;

                    }
                    remain -= partDia;
                    // The tool returns to the stroke's start on the fixed axis at the new offset,
                    // then drops back to the cut depth.
                    sb.Append("G00 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                }
            }
            else if (startPoint == 2)
            {
                // Same stroke length as startPoint 1, but Y steps are subtracted, so the rows
                // advance in the direction opposite to Ycoef.
                decimal gcodeX = startX + Xcoef * (XLen + 2 * tcl + tool.Dia);
                bool f = true;
                decimal remain = YLen - partDia;
                decimal gcodeY = startY;
                while (f)
                {
                    sb.Append("G01 X").AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(startZ.ToString(myStaticVar.MyFormat));
                    if (remain <= 0)
                    {
                        f = false;

                        break;
                    }
                    if (remain < partDia)
                    {
                        gcodeY -= Ycoef * (remain + lowerCoef);
                    }
                    else
                    {
                        gcodeY -= Ycoef * partDia;

                    }
                    remain -= partDia;
                    sb.Append("G00 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                }
            }
            else if (startPoint == 3)
            {
                // For startPoint 3 the roles swap: strokes run along Y over YLen + 2·tcl +
                // tool.Dia and step along X across XLen.
                decimal gcodeY = startY + Ycoef * (YLen + 2 * tcl + tool.Dia);

                bool f = true;
                decimal remain = XLen - partDia;
                decimal gcodeX = startX;
                while (f)
                {
                    sb.Append("G01 Y").AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(startZ.ToString(myStaticVar.MyFormat));
                    if (remain <= 0)
                    {
                        f = false;

                        break;
                    }
                    if (remain <= partDia)
                    {
                        gcodeX += Xcoef * (remain + lowerCoef);
                    }
                    else
                    {
                        gcodeX += Xcoef * partDia;

                    }
                    remain -= partDia;
                    sb.Append("G00 Y").Append(startY.ToString(myStaticVar.MyFormat)).Append(" X").AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                }
            }
            else
            {
                // Any startPoint other than 1, 2 or 3 lands here. It strokes along Y and subtracts
                // X steps.
                decimal gcodeY = startY + Ycoef * (YLen + 2 * tcl + tool.Dia);

                bool f = true;
                decimal remain = XLen - partDia;
                decimal gcodeX = startX;
                while (f)
                {
                    sb.Append("G01 Y").AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(startZ.ToString(myStaticVar.MyFormat));
                    if (remain <= 0)
                    {
                        f = false;

                        break;
                    }
                    if (remain <= partDia)
                    {
                        gcodeX -= Xcoef * (remain + lowerCoef);
                    }
                    else
                    {
                        gcodeX -= Xcoef * partDia;

                    }
                    remain -= partDia;
                    sb.Append("G00 Y").Append(startY.ToString(myStaticVar.MyFormat)).Append(" X").AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                    sb.Append("G00 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                }
            }
        }
        /// <summary>
        /// Writes the program preamble in a fixed order: machine head code, program number and
        /// descriptive comments, work offsets, safety line, return to machine zero, tool-change
        /// position code, an optional pallet block, and finally the tool change with coolant. The
        /// work offsets and the tool change must both come before any pass motion.
        /// </summary>
        private void GenHeadCodes(StringBuilder sb, BasicTool tool, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait)
        {

            // The machine object writes its own leading lines before the program number.
            machine.HeadCode(sb);

            sb.Append("O008").Append("(MILLING PROGRAM FOR ").Append(this.MachNoLab.Text).AppendLine(")");
            sb.Append("(MATERIAL: ").Append(this.MaterialLabel.Text).AppendLine(" )");
            sb.Append("(WORKPIECE DIMENSIONS: X = ").Append(XLenLab.Text).Append(",Y =")
             .Append(YLenLab.Text).Append(", Z =").Append(FinishH).AppendLine(")");

            sb.Append("(SPACER HEIGHT: ").Append(this.ZsLab.Text).AppendLine(")");
            // Stamps the current local time in the "F" full date-time pattern, upper-cased. The
            // result depends on the running culture.
            sb.Append("(").Append(System.DateTime.Now.ToString("F").ToUpper()).AppendLine(")");

            // Any unit setting other than exactly "inch" is labelled as mm.
            sb.Append("(UNIT: IN ");
            if (myStaticVar.UnitType == "inch")
            {
                sb.AppendLine("INCHES)");
            }
            else
            {
                sb.AppendLine("mm)");
            }
            // Offset values are built from the machine settings, FinishH and every entry of
            // WCSList, so they must exist before the per-pass coordinate lines refer to them.
            WKOffsetGenerator wOff = new WKOffsetGenerator(machine, this.FinishH, WCSList);
            wOff.GenG54G59WorkOffset(sb);
            
            sb.AppendLine();
            machine.SafetyCodeLine(sb);
            machine.ReturnMachineZero(sb);

            machine.TcxTcyCode(sb);

            // Only this exact controller name, compared case-sensitively, gets the pallet-1 start
            // block with M61.
            if (machine.Controller == "Fanuc 21i Dual Pallet")
            {
                sb.AppendLine();
                sb.AppendLine("N0(START HERE FOR PALLET 1)");
                sb.AppendLine("M61");
            }


            sb.AppendLine();
            // The tool change comes last, so spindle and motion code can follow directly after the
            // header.
            machine.GenTlChgM07CoolingGcode(TWorT, TnOrPn, TWorTWait, TnOrPnWait, sb, tool);
        }

        /// <summary>
        /// Does the same stroke layout as MultiPathFacingMillingFn, but every non-cutting move is a
        /// G01 at tool.RapidFeed instead of G00. Because F is modal, each cutting stroke after a
        /// retract restates the cutting feed. Any exception is shown in a message box and
        /// swallowed, so the caller gets back whatever was appended before the failure.
        /// </summary>
        private void MultPathFaceMillWithRapidFdFn(bool beginCutFlag, decimal z, StringBuilder sb, int cutNo, int startPoint, decimal startX,
        decimal startY,
        decimal Xcoef, decimal Ycoef, decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia,
            decimal PercentDia, decimal feed)
        {
            try
            {


                // Tiny residues from repeated depth subtraction are snapped to 0 before printing.
                if (Math.Abs(z) < 0.0001M)
                {
                    z = 0;
                }
                decimal startZ = machine.IniStartZ + z;

                // The first pass on the first work coordinate feeds straight down at the cutting
                // feed, leaving that feed modal for the first stroke.
                if (beginCutFlag)
                {
                    sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                    sb.Append("G01 Z").Append(z).Append(" F").AppendLine(feed.ToString(myStaticVar.MyFormat));
                }
                else
                {
                    sb.Append("(NO").Append(cutNo).AppendLine(" CUT)");
                    // The move to the pass start is a G01 at RapidFeed, and the following Z move
                    // inherits that feed.
                    sb.Append("G01 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").
                        Append(startY.ToString(myStaticVar.MyFormat)).Append(" F").
                        AppendLine(tool.RapidFeed.ToString(myStaticVar.MyFormat));
                    sb.Append("G01 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                }

                decimal partDia = cutDia * PercentDia;
                if (startPoint == 1)
                {
                    decimal gcodeX = startX + Xcoef * (XLen + 2 * tcl + tool.Dia);

                    bool f = true;
                    decimal remain = YLen - partDia;
                    decimal gcodeY = startY;
                    // isFirst marks the first stroke of this pass. Only there can the modal feed
                    // already be the cutting feed.
                    bool isFirst = true;
                    while (f)
                    {
                        // The first stroke after a direct plunge omits F, since the plunge line
                        // already set it. Every other stroke follows a RapidFeed move and must
                        // restate the cutting feed.
                        if (beginCutFlag && isFirst)
                        {
                            sb.Append("G01 X");
                        }
                        else
                        {
                            sb.Append("G01 F").Append(feed.ToString(myStaticVar.MyFormat)).Append(" X");
                        }

                        sb.AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                        // The retract explicitly switches F to RapidFeed. This leaves the return
                        // and drop moves below at rapid feed until the next stroke resets it.
                        sb.Append("G01 F").Append(tool.RapidFeed.ToString(myStaticVar.MyFormat)).Append(" Z").
                            AppendLine(startZ.ToString(myStaticVar.MyFormat));
                        if (remain <= 0)
                        {
                            f = false;

                            break;
                        }
                        if (remain <= partDia)
                        {
                            gcodeY += Ycoef * (remain + lowerCoef);
                        }
                        else
                        {
                            gcodeY += Ycoef * partDia;

                        }
                        remain -= partDia;
                        // No F is written here or on the following Z line. Both run at the
                        // RapidFeed set by the retract.
                        sb.Append("G01 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").
                            AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                        sb.Append("G01 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                        isFirst = false;
                    }
                }
                else if (startPoint == 2)
                {
                    decimal gcodeX = startX + Xcoef * (XLen + 2 * tcl + tool.Dia);

                    bool f = true;
                    decimal remain = YLen - partDia;
                    decimal gcodeY = startY;
                    bool isFirst = true;
                    while (f)
                    {
                        if (beginCutFlag && isFirst)
                        {
                            sb.Append("G01 X");
                        }
                        else
                        {
                            sb.Append("G01 F").Append(feed.ToString(myStaticVar.MyFormat)).Append(" X");
                        }

                        sb.AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                        sb.Append("G01 F").Append(tool.RapidFeed.ToString(myStaticVar.MyFormat)).Append(" Z").
                            AppendLine(startZ.ToString(myStaticVar.MyFormat));
                        if (remain <= 0)
                        {
                            f = false;

                            break;
                        }
                        if (remain <= partDia)
                        {
                            gcodeY -= Ycoef * (remain + lowerCoef);
                        }
                        else
                        {
                            gcodeY -= Ycoef * partDia;

                        }
                        remain -= partDia;
                        sb.Append("G01 X").Append(startX.ToString(myStaticVar.MyFormat)).Append(" Y").
                            AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                        sb.Append("G01 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                        isFirst = false;
                    }
                }
                else if (startPoint == 3)
                {
                    decimal gcodeY = startY + Ycoef * (YLen + 2 * tcl + tool.Dia);
                     
                    bool f = true;
                    decimal remain = XLen - partDia;
                    decimal gcodeX = startX;
                    bool isFirst = true;
                    while (f)
                    {
                        if (beginCutFlag && isFirst)
                        {
                            sb.Append("G01 Y");
                        }
                        else
                        {
                            sb.Append("G01 F").Append(feed.ToString(myStaticVar.MyFormat)).Append(" Y");
                        }

                        sb.AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                        sb.Append("G01 F").Append(tool.RapidFeed.ToString(myStaticVar.MyFormat)).Append(" Z").
                            AppendLine(startZ.ToString(myStaticVar.MyFormat));
                        if (remain <= 0)
                        {
                            f = false;

                            break;
                        }
                        if (remain <= partDia)
                        {
                            gcodeX += Xcoef * (remain + lowerCoef);
                        }
                        else
                        {
                            gcodeX += Xcoef * partDia;

                        }
                        remain -= partDia;
                        sb.Append("G01 Y").Append(startY.ToString(myStaticVar.MyFormat)).Append(" X").
                            AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                        sb.Append("G01 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                        isFirst = false;
                    }
                }
                else
                {
                    decimal gcodeY = startY + Ycoef * (YLen + 2 * tcl + tool.Dia);

                    bool f = true;
                    decimal remain = XLen - partDia;
                    decimal gcodeX = startX;
                    bool isFirst = true;
                    while (f)
                    {
                        if (beginCutFlag && isFirst)
                        {
                            sb.Append("G01 Y");
                        }
                        else
                        {
                            sb.Append("G01 F").Append(feed.ToString(myStaticVar.MyFormat)).Append(" Y");
                        }

                        sb.AppendLine(gcodeY.ToString(myStaticVar.MyFormat));
                        // The retract line is built in two appends here, but the output is the
                        // same as in the other branches.
                        sb.Append("G01 F").Append(tool.RapidFeed.ToString(myStaticVar.MyFormat));
                        sb.Append(" Z").
                            AppendLine(startZ.ToString(myStaticVar.MyFormat));
                        if (remain <= 0)
                        {
                            f = false;

                            break;
                        }
                        if (remain <= partDia)
                        {
                            gcodeX -= Xcoef * (remain + lowerCoef);
                        }
                        else
                        {
                            gcodeX -= Xcoef * partDia;

                        }
                        remain -= partDia;
                        sb.Append("G01 Y").Append(startY.ToString(myStaticVar.MyFormat)).Append(" X").
                            AppendLine(gcodeX.ToString(myStaticVar.MyFormat));
                        sb.Append("G01 Z").AppendLine(z.ToString(myStaticVar.MyFormat));
                        isFirst = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text is shown to the user and generation continues with the partially
                // written builder.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Builds a spiral-path program with the same opening branches as the parallel-stroke
        /// generator. Unlike GenOnlyFirstTlSpiralPathFacingGcodeFn, it never writes a LastCutLab
        /// pass. It also has no branch for a last cut on its own, so that case returns only the
        /// header.
        /// </summary>
        private string GenFirstTlSpiralPathFacingGcodeFn(int startPoint, decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait,decimal PercentDia)
        {
            StringBuilder sb = new StringBuilder();
            this.GenHeadCodes(sb, tool, TWorT, TnOrPn, TWorTWait, TnOrPnWait);

            decimal remainder0 = myConvertor.ToDecimal(this.FirstCutLab.Text);
            decimal comeZ = 0;
            if (remainder0 > 0)
            {

                // The first cut sets comeZ and advances the shared cutNo, and the middle passes
                // below continue from both.
                this.FirstCutGcode(sb, remainder0, ref comeZ, ref this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, TWorT, TnOrPn, PercentDia);
                int cNo = myConvertor.ToInt16(this.CutNoLab.Text);
                for (int j = 0; j < cNo; j++)
                {
                    comeZ -= this.Emax1;
                    this.cutNo++;
                    // The middle passes go through GenWCScodeFn, so their path type still comes
                    // from ActionLab1 even in this spiral generator.
                    this.GenWCScodeFn(sb, false, comeZ, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));


                }


                // Only the remaining pass follows the middle passes here. No last-cut pass is
                // appended.
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.RemainCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));

            }
            else if (myConvertor.ToInt16(this.CutNoLab.Text) > 0)
            {

                int cNo = myConvertor.ToInt16(this.CutNoLab.Text);

                // Passes start from the stock above the finished thickness and step down by Emax1
                // before each cut, as in the parallel-stroke generator.
                decimal tmpZ = myConvertor.ToDecimal(this.ThickABoxEx.Text) - myConvertor.ToDecimal(this.FinishedThickBoxEx.Text);
                comeZ = tmpZ;
                for (int j = 0; j < cNo; j++)
                {
                    comeZ -= this.Emax1;
                    this.cutNo++;

                    for (int i = 0; i < WCSList.Count; i++)
                    {
                        if (WCSList.Count > 1)
                        {
                            sb.AppendLine();
                            sb.AppendLine("(WORK COORDINATE)");
                            sb.AppendLine(WCSList[i].Gcode);
                        }
                        else
                        {
                            if (cutNo == 1)
                            {
                                sb.AppendLine();
                                sb.AppendLine("(WORK COORDINATE)");
                                sb.AppendLine(WCSList[i].Gcode);

                            }
                        }
                        if (j == 0 && i == 0)
                        {
                            // The spindle and approach block is written once, before the first
                            // pass on the first work coordinate.
                            this.GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, tmpZ, this.SpeedLab1.Text);

                        }
                        sb.AppendLine();
                        bool flag = (j == 0 && i == 0) ? true : false;
                        if (tool.RapidFeed > 0)
                        {
                            // This inline loop always calls the spiral routines, whatever
                            // ActionLab1 says.
                            this.SpiralPathFaceMillWithRapidFdFn(flag, comeZ, sb, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                        }
                        else
                        {
                            this.SpiralPathFacingMillingFn(flag, comeZ, sb, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                        }
                    }

                }

                // The remaining pass follows the middle passes, with no last pass afterwards.
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.RemainCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl,  tool, cutDia, PercentDia,  myConvertor.ToDecimal(this.FeedLab1.Text));
            }

            else if (myConvertor.ToDecimal(this.RemainCutLab.Text) > 0)
            {
                // With neither a first cut nor middle passes, the remaining depth alone is written
                // as the first cut.
                this.FirstCutGcode(sb, Convert.ToDecimal(RemainCutLab.Text), ref comeZ, ref this.cutNo, startPoint, startX, startY,
                      Xcoef, Ycoef,
                      XLen, YLen, tcl, tool, cutDia, TWorT,
                      TnOrPn, PercentDia);

            }
            return sb.ToString();
        }
       
        /// <summary>
        /// Spiral counterpart of GenOnlyFirstTlMuiltPathFacingGcodeFn, with the same four-way
        /// branch on the cut labels. It appends both the remaining and last passes after the first
        /// cut or after the middle passes. Its inline middle-pass loop always uses the spiral
        /// routines.
        /// </summary>
        private string GenOnlyFirstTlSpiralPathFacingGcodeFn(int startPoint, decimal startX, decimal startY, decimal Xcoef, decimal Ycoef, decimal XLen, decimal YLen, decimal tcl, BasicTool tool, decimal cutDia, string TWorT, string TnOrPn, string TWorTWait, string TnOrPnWait, decimal PercentDia)
        {
            StringBuilder sb = new StringBuilder();
            this.GenHeadCodes(sb, tool, TWorT, TnOrPn, TWorTWait, TnOrPnWait);

            decimal remainder0 = myConvertor.ToDecimal(this.FirstCutLab.Text);
            decimal comeZ = 0;
            if (remainder0 > 0)
            {

                // The first cut is written by FirstCutGcode, which advances comeZ and cutNo by ref
                // for the passes that follow.
                this.FirstCutGcode(sb, remainder0, ref comeZ, ref this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, TWorT, TnOrPn, PercentDia);
                int cNo = myConvertor.ToInt16(this.CutNoLab.Text);
                for (int j = 0; j < cNo; j++)
                {
                    comeZ -= this.Emax1;
                    this.cutNo++;
                    this.GenWCScodeFn(sb, false, comeZ, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));


                }


                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.RemainCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                // The last pass follows the remaining pass, continuing from the depth and pass
                // number that pass left behind.
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.LastCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));

            }
            else if (myConvertor.ToInt16(this.CutNoLab.Text) > 0)
            {

                int cNo = myConvertor.ToInt16(this.CutNoLab.Text);

                decimal tmpZ = myConvertor.ToDecimal(this.ThickABoxEx.Text) - myConvertor.ToDecimal(this.FinishedThickBoxEx.Text);
                comeZ = tmpZ;
                for (int j = 0; j < cNo; j++)
                {
                    comeZ -= this.Emax1;
                    this.cutNo++;

                    for (int i = 0; i < WCSList.Count; i++)
                    {
                        if (WCSList.Count > 1)
                        {
                            sb.AppendLine();
                            sb.AppendLine("(WORK COORDINATE)");
                            sb.AppendLine(WCSList[i].Gcode);
                        }
                        else
                        {
                            if (cutNo == 1)
                            {
                                sb.AppendLine();
                                sb.AppendLine("(WORK COORDINATE)");
                                sb.AppendLine(WCSList[i].Gcode);

                            }
                        }

                        // Spindle start, tool-length call and approach height tmpZ are written
                        // only once, ahead of the first pass.
                        if (j == 0 && i == 0)
                        {
                            this.GenSpdM3M4G43HandZ(sb, tool, startX, startY, TnOrPn, tmpZ, this.SpeedLab1.Text);

                        }
                        sb.AppendLine();
                        bool flag = (j == 0 && i == 0) ? true : false;
                        // A positive RapidFeed selects the spiral variant that writes
                        // repositioning moves as G01 at that feed.
                        if (tool.RapidFeed > 0)
                        {
                            this.SpiralPathFaceMillWithRapidFdFn(flag, comeZ, sb, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));

                        }
                        else
                        {
                            this.SpiralPathFacingMillingFn(flag, comeZ, sb, this.cutNo, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));

                        }
                    }
                }

                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.RemainCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
                // The closing order is the same as in the first branch: remaining pass, then last
                // pass.
                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.LastCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));
            }
            else if (myConvertor.ToDecimal(this.RemainCutLab.Text) > 0)
            {
                // The remaining depth stands in as the first cut, and the last pass is added after
                // it.
                this.FirstCutGcode(sb, Convert.ToDecimal(RemainCutLab.Text), ref comeZ, ref this.cutNo, startPoint, startX, startY,
                      Xcoef, Ycoef,
                      XLen, YLen, tcl, tool, cutDia, TWorT,
                      TnOrPn, PercentDia);

                this.GenRemainingOrLastGcode(sb, false, ref comeZ, ref this.cutNo, this.LastCutLab.Text, startPoint, startX, startY, Xcoef, Ycoef, XLen, YLen, tcl, tool, cutDia, PercentDia, myConvertor.ToDecimal(this.FeedLab1.Text));

            }
            else if (myConvertor.ToDecimal(this.LastCutLab.Text) > 0)
            {
                // Only a last-cut depth is set, so it is written as the single first cut.
                this.FirstCutGcode(sb, Convert.ToDecimal(LastCutLab.Text), ref comeZ, ref this.cutNo, startPoint, startX, startY,
                      Xcoef, Ycoef,
                      XLen, YLen, tcl, tool, cutDia, TWorT,
                      TnOrPn, PercentDia);

            }
            // If no cut label is positive, the result is just the header and tool change.
            return sb.ToString();
        }
    }
}
