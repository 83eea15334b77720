/*
 * Writes Fanuc-style drilling G-code into a StringBuilder the caller passes in, on top of the
 * SmtGcodeGenerator base. The base holds the machine, tool, hole list and the Q, K, P, R0, Ur and
 * feed values. Drill picks G73, G82 or G81 from actionType and those values. The G173 methods
 * write one full G173 block for the first hole, then one line per further hole for every part
 * copy, each copy shifted along X by width, and end with G67. Step cavity porting with automatic
 * speed turns the tool profile into depth segments, each with its own spindle speed, and writes
 * chained G73 blocks that end with G80.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    class FanucSmtGcodeGenerator : SmtGcodeGenerator
    {
        public FanucSmtGcodeGenerator()
        { }
        public FanucSmtGcodeGenerator(Machine machine, Tool exeTool, string toolID, decimal Ur,
            List<SmtXYZuw> data, decimal feed, int speed, int partCount, decimal width, string actionType)
            : base(machine, exeTool, toolID, Ur, data, feed, speed, partCount, width, actionType)
        { }

        public FanucSmtGcodeGenerator(Machine machine, Tool exeTool, string toolID, decimal Ur,
            List<SmtXYZuw> data, decimal feed, int speed, int partCount, decimal width, string actionType, decimal dia)
            : base(machine, exeTool, toolID, Ur, data, feed, speed, partCount, width, actionType, dia)
        { }

        /// <summary>
        /// An unknown actionType writes nothing. For standard holes, G73 wins over G82 when Q and K
        /// are both positive.
        /// </summary>
        public override void Drill(StringBuilder sb, bool IsCurrentPosition)
        {
            if (actionType == "StandardHole")
            {
                if (Q > 0 && K > 0) { HighSpdPeckDrillG73(sb, IsCurrentPosition); return; }
                if (P > 0) { DrillG82Dwell(sb, IsCurrentPosition); return; }
                DrillG81(sb, IsCurrentPosition);
            }

            else if (actionType == "CleanHole") { DrillG81(sb, IsCurrentPosition); }

            else if (actionType == "NoChipBreakHole")
            {
                // This action never pecks, even when Q and K are set.
                if (P > 0) { DrillG82Dwell(sb, IsCurrentPosition); return; }
                DrillG81(sb, IsCurrentPosition);
            }
        }

        #region "Fanuc Gcode Format"
        private void HighSpdPeckDrillG73(StringBuilder sb, bool IsCurrentPosition)
        {
            StringBuilder G73InParSB = new StringBuilder();
            // Only Q is written here, unlike the Fadal form; K just has to be positive for this
            // cycle to be chosen.
            G73InParSB.Append(" Q").Append(Q.ToString(myStaticVar.MyFormat));
            GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, "G73", G73InParSB.ToString());
        }

        private void DrillG82Dwell(StringBuilder sb, bool IsCurrentPosition)
        {
            StringBuilder InParamSB = new StringBuilder();
            // P is written as whole milliseconds after the base conversion.
            InParamSB.Append(" P").Append(ConvertDwellTimeTomilliSecInt(P));
            GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, " G82", InParamSB.ToString());
        }

        public override void CenterDrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
            // At the current position, the base helper writes the whole sequence instead of the
            // loop below.
            if (IsCurrentPosition)
            { GenCenterDrillG173CurrentPosGcode(sb); return; }

            // These hold the previous hole's values. They are only read from the second hole on,
            // after the first hole has set them, so the starting zeros never reach the output.
            decimal x0 = 0, y0 = 0, z0 = 0, r0 = 0;
            string str1 = string.Empty;
            bool IsFirstHole = true;
            decimal pWidth = 1;
            // When Hminus is set, the part copies step toward negative X.
            if (machine.Hminus) { pWidth = -1; }

            // L carries the total hole count over all copies; for example, 3 parts of 4 holes give
            // L12.
            int SimpCnt = partCount * data.Count;

            for (int iPart = 0; iPart < partCount; iPart++)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    SmtXYZuw hole = data[i];

                    // B98 is chosen when the hole has a z_uw offset or Ur is nonzero; otherwise
                    // B99.
                    string IsHoleSurfUL = "B99";
                    if (hole.z_uw != 0 || Ur != 0)
                    { IsHoleSurfUL = "B98"; }

                    // Copy iPart is shifted by iPart × width. For example, with width 50, the
                    // third copy (iPart 2) and Hminus set, x = hole.x − 100.
                    decimal x = hole.x + iPart * pWidth * width;
                    decimal y = hole.y;
                    decimal z = hole.z + hole.z_uw;
                    // The R level takes the same z_uw offset that is added to Z, plus Ur.
                    decimal r = R0 + hole.z_uw + Ur;

                    if (IsFirstHole)
                    {
                        IsFirstHole = false;
                        sb.Append("(Item: ").Append(hole.item).AppendLine(")");
                        sb.Append("G173").Append(" L").Append(SimpCnt).Append(" A81 ").Append(IsHoleSurfUL)
                            .Append(" X").Append(x.ToString(myStaticVar.MyFormat))
                            .Append(" Y").Append(y.ToString(myStaticVar.MyFormat))
                            .Append(" Z").Append(z.ToString(myStaticVar.MyFormat))
                            .Append(" F").Append(feed.ToString(myStaticVar.MyFormat));

                        // The base helper inserts the rapid-feed words between F and R.
                        GenRapidFeedG173Gcode(sb);

                        sb.Append(" R").Append(r.ToString(myStaticVar.MyFormat))
                            .Append(" I").Append(machine.IniStartZ.ToString(myStaticVar.MyFormat));
                    }
                    else
                    { GenRepeatModalCall(sb, hole.item, x0, x, y0, y, z0, z, str1, IsHoleSurfUL, r0, r); }
                    sb.AppendLine();

                    // These are saved after every hole, across part copies too, so a copy's first
                    // hole is paired with the last hole of the copy before it.
                    x0 = x; y0 = y; z0 = z; r0 = r;
                    str1 = IsHoleSurfUL;

                }//for (int i = 0; i < data.Count; i++)
            }//for (int iPart = 0; iPart < partCount; iPart++)
            // G67 is written once after all copies. If partCount or data is empty, it is the only
            // line written.
            sb.AppendLine("G67");
        }

        public override void DrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
            // The feed comes from GetCleanFeed, not the feed field. The numeric action type is
            // handed to the current-position path as text.
            decimal FeedRate = GetCleanFeed();
            int ActionType = GetDrillActionType();

            if (IsCurrentPosition)
            { DrillG173CurrentPositionGcode(sb, FeedRate, ActionType.ToString()); return; }

            decimal x0 = 0, y0 = 0, z0 = 0, r0 = 0;
            string str1 = string.Empty;
            decimal pWidth = 1;
            if (machine.Hminus) { pWidth = -1; }
            bool IsFirstHole = true;

            for (int iPart = 0; iPart < partCount; iPart++)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    SmtXYZuw hole = data[i];

                    string IsHoleSurfUL = "B99";
                    if (hole.z_uw != 0 || Ur != 0) { IsHoleSurfUL = "B98"; }

                    decimal x = hole.x + iPart * pWidth * width;
                    decimal y = hole.y;
                    decimal z = hole.z + hole.z_uw;
                    decimal r = R0 + hole.z_uw + Ur;

                    if (IsFirstHole)
                    {
                        IsFirstHole = false;
                        // The base helper writes the first block from these values; apart from
                        // that, the loop matches CenterDrillG173.
                        GenG173FirstHoleGcodes(sb, hole.item, IsHoleSurfUL, x, y, z, FeedRate, r, ActionType);
                    }
                    else
                    { GenRepeatModalCall(sb, hole.item, x0, x, y0, y, z0, z, str1, IsHoleSurfUL, r0, r); }
                    sb.AppendLine();

                    x0 = x; y0 = y; z0 = z; r0 = r;
                    str1 = IsHoleSurfUL;

                } //for (int i = 0; i < data.Count; i++)
            }//for (int iPart = 0; iPart < partCount; iPart++)
            sb.AppendLine("G67");
        }
        #endregion

        public override void StepCavityPortingDrill(StringBuilder sb, bool IsCurrentPosition)
        {
            bool isAutoSpdOn = GetStepDrillAutoSpdOn();
            // The auto-speed segmented G73 is only reached when Q and K are both positive. Without
            // auto speed, this method falls back to the same cycles as Drill.
            if (Q > 0 && K > 0)
            {
                if (isAutoSpdOn) { StepCavityPortAutoOnG73(sb, IsCurrentPosition); }
                else { HighSpdPeckDrillG73(sb, IsCurrentPosition); }
            }
            else if (P > 0)
            {
                if (isAutoSpdOn) { }
                else { DrillG82Dwell(sb, IsCurrentPosition); }
            }
            else
            {
                if (isAutoSpdOn) { }
                else { DrillG81(sb, IsCurrentPosition); }
            }
            
        }


        /// <summary>
        /// Builds per-segment speeds and heights from the tool profile. At the current position it
        /// steps one hole through those segments. Otherwise it writes G73 blocks for every hole of
        /// every copy, using the feed field and Q.
        /// </summary>
        private void StepCavityPortAutoOnG73(StringBuilder sb, bool IsCurrentPosition)
        {
            var StpCavData = new List<ProfilePoint>();
            StpCavData = exeTool.GetTlProfileData();
            var D = new List<RadSpeedHeight>();

            #region "依照刀路資料，運算・轉換成高速啄鑽分段所需資訊"
            for (int i = 0; i < StpCavData.Count; i++)
            {
                RadSpeedHeight StpCavDatum = new RadSpeedHeight();
                // Speed is scaled so that |X| × S stays equal to the last profile point's |X| ×
                // speed. For example, a last X of 5 and speed 1000 give 5000, so a point at X 2
                // gets S 2500.
                decimal maxArea = ((decimal)Math.Abs(StpCavData[StpCavData.Count - 1].pt.X) * speed);
                StpCavDatum.Speed = (int)(maxArea / (decimal)Math.Abs(StpCavData[i].pt.X));
                int nextIndex = i + 1;
                // Height is the drop in |Y| to the next point, so |Y| 10 followed by 4 gives 6.
                // The last point gets no height assigned here.
                if (nextIndex < StpCavData.Count)
                {
                    StpCavDatum.Height = (decimal)Math.Abs(StpCavData[i].pt.Y) -
                                                            (decimal)Math.Abs(StpCavData[nextIndex].pt.Y);
                }
                D.Add(StpCavDatum);
            }
            #endregion
            if (IsCurrentPosition)
            {
                // Only the first hole's z and z_uw are used in this mode.
                StepDrillingProcessFunction(sb, D, 
                    data[0].z, data[0].z_uw, this.Ur, this.R0, this.Q, this.feed);

                // G80 cancels the canned cycle after the segment blocks.
                sb.AppendLine("G80");
                return;
            }

            for (int iPart = 0; iPart < partCount; iPart++)
            {
                for (int i = 0; i < data.Count; i++) 
                {
                    SmtXYZuw hole = data[i];

                    string i_G98;
                    // G98 is used for the last hole of the last copy and for any hole with a z_uw
                    // offset or nonzero Ur; every other hole gets G99.
                    if (i == (data.Count - 1) && iPart == (partCount - 1) ||
                        hole.z_uw != 0 || Ur != 0) { i_G98 = " G98"; } else { i_G98 = " G99"; }

                    decimal pWidth = 1;
                    if (machine.Hminus) { pWidth = -1; }
                    decimal x = hole.x + iPart * pWidth * width;
                    decimal z = hole.z + hole.z_uw;
                    decimal r = R0 + hole.z_uw + Ur;

                    #region "G73 Commands"
                    // The first hole of the first copy is reached with G00, then G73 starts with
                    // Z, R, F and Q.
                    if (i == 0 && iPart == 0) {
                        sb.Append("G00 G90 X").Append(x.ToString(myStaticVar.MyFormat))
                            .Append(" Y").Append(hole.y.ToString(myStaticVar.MyFormat)).AppendLine();
                        sb.Append("G90 G73").Append(i_G98)
                            .Append(" Z").Append(z.ToString(myStaticVar.MyFormat))
                            .Append(" R").Append(r.ToString(myStaticVar.MyFormat))
                            .Append(" F").Append(feed.ToString(myStaticVar.MyFormat))
                            .Append(" Q").AppendLine(Q.ToString(myStaticVar.MyFormat));
                    }
                    else if (i == 0 && iPart > 0) {
                        // A copy's first hole is compared with the last hole of the copy before
                        // it. If z and z_uw are equal, the active cycle only needs a new X Y line.
                        // Otherwise G80 cancels the cycle and a full block restarts it at the new
                        // depth.
                        if (data[i].z == data[data.Count - 1].z && data[i].z_uw == data[data.Count - 1].z_uw) {
                            sb.Append("X").Append(x.ToString(myStaticVar.MyFormat))
                                .Append(" Y").Append(hole.y.ToString(myStaticVar.MyFormat)).AppendLine();
                        }
                        else {
                            sb.AppendLine("G80");
                            sb.Append("G90 G73").Append(i_G98)
                                .Append(" X").Append(x.ToString(myStaticVar.MyFormat))
                                .Append(" Y").Append(hole.y.ToString(myStaticVar.MyFormat))
                                .Append(" Z").Append(z.ToString(myStaticVar.MyFormat))
                                .Append(" R").Append(r.ToString(myStaticVar.MyFormat))
                                .Append(" F").Append(feed.ToString(myStaticVar.MyFormat))
                                .Append(" Q").AppendLine(Q.ToString(myStaticVar.MyFormat));
                        }
                    }
                    else {
                        // Same rule, but compared with the previous hole in this copy.
                        if (data[i].z == data[i - 1].z && data[i].z_uw == data[i - 1].z_uw) {
                            sb.Append("X").Append(x.ToString(myStaticVar.MyFormat))
                                .Append(" Y").Append(hole.y.ToString(myStaticVar.MyFormat)).AppendLine();
                        }
                        else {
                            sb.AppendLine("G80");
                            sb.Append("G90 G73 ").Append(i_G98)
                                .Append(" X").Append(x.ToString(myStaticVar.MyFormat))
                                .Append(" Y").Append(hole.y.ToString(myStaticVar.MyFormat))
                                .Append(" Z").Append(z.ToString(myStaticVar.MyFormat))
                                .Append(" R").Append(r.ToString(myStaticVar.MyFormat))
                                .Append(" F").Append(feed.ToString(myStaticVar.MyFormat))
                                .Append(" Q").AppendLine(Q.ToString(myStaticVar.MyFormat));
                        }
                    }
                    #endregion
                }
            }

            // The final G80 cancels the cycle after the last hole.
            sb.AppendLine("G80");
        }

        /// <summary>
        /// Walks the segments, adding their heights into Divs. It writes one G73 block for each
        /// segment taller than 3 × Q until Divs reaches |_z| or the last segment is hit; that final
        /// block drills to full depth with G98. Example: R0 2, offsets 0, Q 1, z −20 and heights 8,
        /// 6, 10 give Z−5 R2 with the first speed, then Z−11 R−3, then G98 Z−20 R−9. An empty list
        /// writes nothing.
        /// </summary>
        private void StepDrillingProcessFunction(StringBuilder sb, List<RadSpeedHeight> RadSpdHList,
            decimal _z, decimal _z_uw, decimal _ur, decimal _R0, decimal _Q, decimal _feed)
        {
            decimal _i_z = _z + _z_uw;
            decimal _i_r;
            decimal Divs = 0;
            bool IsFirst = true;
            // Depth already reached by earlier blocks. It lowers the next R level and stays the
            // same after segments that are too short to write.
            decimal z_uw = 0;

            for (int i = 0; i < RadSpdHList.Count; i++)
            {
                _i_r = -z_uw + _R0 + _z_uw + _ur;
                Divs += RadSpdHList[i].Height;

                // Intermediate segments are those before the one whose accumulated height reaches
                // the hole depth, excluding the last segment.
                if (Math.Abs(_z) > Divs && i < RadSpdHList.Count - 1)
                {
                    // A segment no taller than 3 × Q writes nothing; its depth is drilled as part
                    // of a later block.
                    if (RadSpdHList[i].Height > 3 * _Q)
                    {
                        // Each intermediate block stops 3 × Q above the end of its segment.
                        z_uw = Divs - 3 * _Q;
                        _i_z = -z_uw + _z_uw + _ur;

                        // The first block written carries G90 G73 G99 with F and Q; later
                        // intermediate blocks only change Z, R and S.
                        if (IsFirst)
                        {
                            IsFirst = false;
                            sb.Append("G90 G73 G99")
                                .Append(" Z").Append(_i_z.ToString(myStaticVar.MyFormat))
                                .Append(" R").Append(_i_r.ToString(myStaticVar.MyFormat))
                                .Append(" F").Append(_feed.ToString(myStaticVar.MyFormat))
                                .Append(" Q").Append(_Q.ToString(myStaticVar.MyFormat))
                                .Append(" S")
                                .AppendLine(RadSpdHList[i].Speed.ToString());
                        }
                        else
                        {
                            sb.Append("Z").Append(_i_z.ToString(myStaticVar.MyFormat))
                                .Append(" R").Append(_i_r.ToString(myStaticVar.MyFormat))
                                .Append(" S")
                                .AppendLine(RadSpdHList[i].Speed.ToString());
                        }
                    }
                    continue;
                }
                else
                {
                    // The final block drills to the full depth _z + _z_uw and returns to the
                    // initial level with G98.
                    _i_z = _z + _z_uw;
                    if (IsFirst)
                    {
                        IsFirst = false;
                        sb.Append("G90 G73 G98")
                            .Append(" Z").Append(_i_z.ToString(myStaticVar.MyFormat))
                            .Append(" R").Append(_i_r.ToString(myStaticVar.MyFormat))
                            .Append(" F").Append(_feed.ToString(myStaticVar.MyFormat))
                            .Append(" Q").Append(_Q.ToString(myStaticVar.MyFormat))
                            .Append(" S")
                            .AppendLine(RadSpdHList[i].Speed.ToString());
                    }
                    else
                    {
                        sb.Append("G98")
                            .Append(" Z").Append(_i_z.ToString(myStaticVar.MyFormat))
                            .Append(" R").Append(_i_r.ToString(myStaticVar.MyFormat))
                            .Append(" S")
                            .AppendLine(RadSpdHList[i].Speed.ToString());
                    }
                    // Ends the walk, so any later segments are not written.
                    return;
                }
            }
        }

        public override void StepCavityPortingDrillG173(StringBuilder sb, bool IsCurrentPosition)
        {

        }
    }
}
