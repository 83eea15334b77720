/*
 * Builds G-code text for hole-making with one tool: canned drilling cycles, a G173 form of
 * drilling and center drilling, chamfer milling and rigid tapping. Each method appends its output
 * to a StringBuilder the caller supplies. The constructor reads the tool's R plane, Q, K, PDD and
 * P from the database once, and every generator method reads these fields afterwards. Looped paths
 * walk the hole list once per part copy and shift X by the copy index times width. They derive Z =
 * z + z_uw and R = R0 + z_uw + Ur for each hole, then choose the return mode. The current-position
 * paths use only the first point and write no X or Y, and GetDrillActionType can rewrite
 * actionType before G173 drill output reads it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Base generator for one toolpath. Its virtual methods let a derived generator replace
    /// individual operations while reusing the shared fields and line writers below.
    /// </summary>
    class SmtGcodeGenerator :ISmtTlGcodeGenerator
    {
        protected Machine machine;
        /// <summary>
        /// Tool being run. RapidFeed adds an M word or turns rapid moves into G01 feeds, and Dia,
        /// SpdlCW and TlHdAsmby choose the chamfer and tapping variants. GetQValFn supplies Q at
        /// construction.
        /// </summary>
        protected Tool exeTool;
        //Tool id to run the toolpath
        protected string rToolID;
        /// <summary>
        /// Written as the F word in every cycle, tap and chamfer line.
        /// </summary>
        protected decimal feed;
        protected int speed;
        /// <summary>
        /// Number of copies of the whole hole list to output; copy i is shifted in X by i times
        /// width. A value of zero or less makes every looped path write nothing.
        /// </summary>
        protected int partCount;
        /// <summary>
        /// X distance between part copies. Its sign is reversed when machine.Hminus is set, so
        /// copies step toward negative X.
        /// </summary>
        protected decimal width;
        /// <summary>
        /// Added to every R value. When it is nonzero, every hole gets the G98 or B98 return mode,
        /// not only holes with their own z allowance.
        /// </summary>
        protected decimal Ur;
        /// <summary>
        /// Base R plane taken from the tool's database row, or from a unit default when that row
        /// holds 0. Each hole adds its z_uw and Ur to it.
        /// </summary>
        protected decimal R0;
        /// <summary>
        /// Name of the drill variant (StandardHole, NoChipBreakHole, CleanHole). GetDrillActionType
        /// may overwrite it, and the G173 drill writers branch on the overwritten value.
        /// </summary>
        protected string actionType;

        /// <summary>
        /// Tool step value. G173 drill lines write it as the Q word. In GenRigidTapFn it is the
        /// peck depth, but only when it is positive and smaller than the hole's |z|.
        /// </summary>
        protected decimal Q;
        /// <summary>
        /// K, PDD and P are filled together by SQLFunctions.GetDrillData. K is written as the K
        /// word with a trailing dot, and PDD as the H word.
        /// </summary>
        protected int K;
        protected decimal PDD;
        /// <summary>
        /// Dwell value. GenDwellTimeG173Gcode writes it as an E word scaled by 1000, and a value of
        /// 0 or less writes no dwell.
        /// </summary>
        protected decimal P;
        /// <summary>
        /// Set only by the constructor that takes holeDia and read only by ChamferMill. Instances
        /// built with the other constructor keep 0 here.
        /// </summary>
        protected decimal holeDia;
        /// <summary>
        /// Hole points with x, y, z, z_uw and item label. The constructors assign the caller's list
        /// object itself, so later changes the caller makes to that list show up here.
        /// </summary>
        protected List<SmtXYZuw> data = new List<SmtXYZuw>();
        /// <summary>
        /// Leaves machine and exeTool null and skips the database reads. Any generator method used
        /// afterwards needs those fields filled some other way, or reading them throws
        /// NullReferenceException.
        /// </summary>
        public SmtGcodeGenerator()
        {
        }
        /// <summary>
        /// Multiplies by 1000, and the int cast drops the fraction toward zero: 0.0255 gives 25 and
        /// 1.5 gives 1500. A product outside int range makes the cast throw OverflowException.
        /// </summary>
        public int ConvertDwellTimeTomilliSecInt(decimal P)
        {
            return (int)(P * 1000);
        }
        /// <summary>
        /// Constructor without a hole diameter. holeDia stays 0, so ChamferMill on such an instance
        /// compares the tool against a zero-size hole.
        /// </summary>
        public SmtGcodeGenerator(Machine machine, Tool exeTool, string rToolID, decimal Ur, List<SmtXYZuw> data, decimal feed,
                        int speed, int partCount, decimal width, string actionType)
        {
            SetIniVal(machine, exeTool, rToolID, Ur, data, feed, speed, partCount, width, actionType);
        }
        /// <summary>
        /// Shared by both constructors, so any instance built with arguments has R0, Q, K, PDD and
        /// P loaded before a generator method runs. Every lookup is keyed by rToolID.
        /// </summary>
        private void SetIniVal(Machine machine, Tool exeTool, string rToolID, decimal Ur, List<SmtXYZuw> data
                        , decimal feed, int speed, int partCount, decimal width, string actionType)
        {
            this.machine = machine;
            this.Ur = Ur;
            this.exeTool = exeTool;
            this.rToolID = rToolID;
            this.data = data;
            this.feed = feed;
            this.speed = speed;
            this.partCount = partCount;
            this.width = width;
            this.actionType = actionType;

            // set default Rplane value
            R0 = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("RplaneVal", "R", "ToolID", rToolID), myStaticVar.ConnStrTWMDB));
            // A stored value of 0 counts as unset and is replaced by a default chosen by
            // myStaticVar.UnitType: 0.1 for "inch", otherwise 2.54.
            if (R0 == 0)
            {
                if (myStaticVar.UnitType == "inch")
                {
                    R0 = 0.1m;
                }
                else
                {
                    R0 = 2.54m;
                }
            }

            // Q comes from the tool object rather than the table read above, and it is looked up
            // by the same rToolID.
            Q = exeTool.GetQValFn(rToolID);
            // One call fills K, PDD and P through out parameters.
            SQLFunctions.GetDrillData(out K, out PDD, out P, rToolID);
        }
        public SmtGcodeGenerator(Machine machine, Tool exeTool, string rToolID, decimal Ur, List<SmtXYZuw> data, decimal feed,
                                 int speed, int partCount, decimal width, string actionType, decimal holeDia)
        {
            // SetIniVal does not touch holeDia, so setting it before or after that call gives the
            // same result.
            this.holeDia = holeDia;
            SetIniVal(machine, exeTool, rToolID, Ur, data, feed, speed, partCount, width, actionType);
        }

        //Fadal Gcode need "+" for positive R value but Haas gcode need "+" inside the R value
        public string GetR0str(decimal R)
        {
            // Returns only the prefix; every caller appends the formatted number right after it,
            // so the sign comes either from this prefix or from the number.
            string R0str = "";
            // For the single controller string tested here, a non-negative R gets " R0+" and a
            // negative one gets " R0", so the number's own minus follows it. For example, R = 2.54
            // gives " R0+2.54" and R = -1 gives " R0-1".
            if (machine.Controller == "Fadal 88")
            {
                if (R >= 0)
                {
                    R0str = " R0+";
                }
                else
                {
                    R0str = " R0";
                }
            }
            else
            {
                // Every other controller gets plain " R", so the value carries its own sign, for
                // example " R3.04".
                R0str = " R";
            }
            return R0str;
        }
        /// <summary>
        /// Writes the item comment, then on the next line only the words whose value differs from
        /// the previous hole. This relies on the modal cycle line written for the first hole, and
        /// the caller ends the line. Example: after X10 Y5 Z-3 G99 R2.54, a hole at X20 with the
        /// rest unchanged gives just "X20".
        /// </summary>
        protected void GenRepeatModalCall(StringBuilder sb, string item, decimal lastX, decimal X, decimal lastY, decimal Y, decimal lastZ, decimal Z,
            string lastG98G99, string G98G99, decimal lastR, decimal R)
        {
            // Tracks whether any word is on the line yet, so a separating space is added only
            // between words and never at the start. If nothing changed, the line stays empty after
            // the item comment.
            bool instCreated = false;
            sb.Append("(Item:").Append(item).AppendLine(")");
            if (lastX != X)
            {
                sb.Append("X").Append(X.ToString(myStaticVar.MyFormat));
                instCreated = true;
            }
            if (lastY != Y)
            {
                if (instCreated)
                {
                    sb.Append(" ");
                }
                sb.Append("Y").Append(Y.ToString(myStaticVar.MyFormat));
                instCreated = true;
            }
            if (lastZ != Z)
            {
                if (instCreated)
                {
                    sb.Append(" ");
                }
                sb.Append("Z").Append(Z.ToString(myStaticVar.MyFormat));
                instCreated = true;
            }
            // The mode word appears only when it switches, for example when a hole with z
            // allowance follows holes without one (G99 to G98).
            if (lastG98G99 != G98G99)
            {
                if (instCreated)
                {
                    sb.Append(" ");
                }
                sb.Append(G98G99);
                instCreated = true;
            }
            if (lastR != R)
            {
                if (instCreated)
                {
                    sb.Append(" ");
                }
                sb.Append(GetR0str(R)).Append(R.ToString(myStaticVar.MyFormat));
                instCreated = true;
            }
        }
        /// <summary>
        /// Writes a standard canned cycle named by Gcycle. The current-position form writes one
        /// line without X or Y. The looped form writes a full G90 line for the first hole and modal
        /// repeats for the rest.
        /// </summary>
        protected void GenFixCycleXYZRFGcodeFn(StringBuilder sb, bool IsCurrentPosition, string Gcycle, string extraParaStr)
        {
            // single hole fix cycle such as standard drilling or Boring, extraParaStr for Boring P-shift instruction
            if (IsCurrentPosition)
            {
                // Only data[0] is used, and an empty list throws ArgumentOutOfRangeException. The
                // mode is always G98 here, whatever z_uw or Ur hold.
                decimal Z = data[0].z + data[0].z_uw;
                decimal R = R0 + data[0].z_uw + Ur;
                string R0str = GetR0str(R);
                sb.Append("(Item: ").Append(data[0].item).AppendLine(")");
                sb.Append("G90 ").Append(Gcycle).Append(" G98")
                    .Append(" Z").Append(Z.ToString(myStaticVar.MyFormat))
                    .Append(R0str).Append(R.ToString(myStaticVar.MyFormat))
                    .Append(" F").Append(feed.ToString(myStaticVar.MyFormat));
                // extraParaStr is appended right after the F value with nothing between them, so a
                // caller must include its own leading space.
                if (extraParaStr != "")
                {
                    sb.Append(extraParaStr);
                }
                sb.AppendLine();
            }
            else
            {
                // These starting values are never compared, because the first hole always takes
                // the full-line branch below.
                string lastG98G99 = "";
                decimal lastX = 0;
                decimal lastY = 0;
                decimal lastZ = 0;
                decimal lastR = 0;
                bool firstHole = true;

                // Multiplies the part offset, so with Hminus each later copy moves toward negative
                // X.
                decimal xcoef = 1;
                if (machine.Hminus)
                {
                    xcoef = -1;
                }
                // Parts form the outer loop, so all holes of part 0 are output before any hole of
                // part 1, in list order each time.
                for (int i = 0; i < partCount; i++)
                {
                    for (int h = 0; h < data.Count; h++)
                    {
                        SmtXYZuw newData = data[h];
                            string G98G99;
                            // G98 (return to the initial point) when the hole has a z allowance or
                            // Ur is set, otherwise G99 (return to the R point). For example, z_uw
                            // = 0 and Ur = 0 gives G99.
                            if (newData.z_uw != 0 || Ur != 0)
                            {
                                G98G99 = "G98";
                            }
                            else
                            {
                                G98G99 = "G99";
                            }

                            // Worked example: x = 10, width = 50, i = 2 and Hminus give 10 + 2 ×
                            // (-1) × 50 = -90.
                            decimal X = newData.x + i * xcoef * width;
                            decimal Y = newData.y;
                            // Z and R both shift by z_uw. With z = -5, z_uw = 0.5, R0 = 2.54 and
                            // Ur = 0, this gives Z = -4.5 and R = 3.04.
                            decimal Z = newData.z + newData.z_uw;
                            decimal R = R0 + newData.z_uw + Ur;
                            // firstHole is cleared once across all parts, so only the very first
                            // hole of the whole run gets the full cycle line with F.
                            if (firstHole)
                            {
                                firstHole = false;
                                GenG90GcycleXYZRFCodes(sb, data[h].item, Gcycle, G98G99, X, Y, Z, R, feed, extraParaStr);
                            }
                            else
                            {
                                // Later holes, including the first hole of each later part, write
                                // only the words that changed.
                                GenRepeatModalCall(sb, newData.item, lastX, X, lastY, Y, lastZ, Z
                                    , lastG98G99, G98G99, lastR, R);
                                sb.AppendLine();
                            }
                            // Updated after every hole, so the comparison is always against the
                            // hole output just before, even across a part boundary.
                            lastG98G99 = G98G99;
                            lastX = X;
                            lastY = Y;
                            lastZ = Z;
                            lastR = R;
                    }
                }
            }
        }
        /// <summary>
        /// Plain G81 drilling cycle with no extra words.
        /// </summary>
        public void DrillG81(StringBuilder sb, bool IsCurrentPosition)
        {
            GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, "G81", "");
        }

        /// <summary>
        /// Single-hole G173 center drill at the current position. It writes A81, a fixed B98, Z and
        /// F, an optional M rapid feed, then R and I, and finishes with a separate G67 line. Only
        /// data[0] is read.
        /// </summary>
        protected void GenCenterDrillG173CurrentPosGcode(StringBuilder sb)
        {
            //process only 1 fixed hole for now
            SmtXYZuw firstData = data[0];
            string startHoleG98G99 = "B98";
            decimal Z = firstData.z + firstData.z_uw;
            decimal R = R0 + firstData.z_uw + Ur;
            string R0str = GetR0str(R);
            sb.Append("(Item: ").Append(firstData.item).AppendLine(")");
            sb.Append("G173").Append(" A81 ").Append(startHoleG98G99).Append(" Z").Append(Z.ToString(myStaticVar.MyFormat)).Append(" F").Append(feed.ToString(myStaticVar.MyFormat));
            GenRapidFeedG173Gcode(sb);
            sb.Append(R0str).Append(R.ToString(myStaticVar.MyFormat)).Append(" I").AppendLine(machine.IniStartZ.ToString(myStaticVar.MyFormat));

            sb.AppendLine("G67");
        }

        /// <summary>
        /// Center drilling through G173. Unlike the G81 path, every hole in the loop gets a
        /// complete line with X and Y, and the looped form writes no closing G67 line.
        /// </summary>
        public virtual void CenterDrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
            
            if (IsCurrentPosition)
            {
                GenCenterDrillG173CurrentPosGcode(sb);
            }
            else
            {
                decimal xcoef = 1;
                if (machine.Hminus)
                {
                    xcoef = -1;
                }
                for (int i = 0; i < partCount; i++)
                {
                    for (int h = 0; h < data.Count; h++)
                    {
                        SmtXYZuw newData = data[h];

                        string startHoleG98G99;
                        // Same return rule as the canned cycles, written as B98 or B99: B98 when
                        // the hole has z allowance or Ur is nonzero.
                        if (newData.z_uw != 0 || Ur != 0)
                        {
                            startHoleG98G99 = "B98";
                        }
                        else
                        {
                            startHoleG98G99 = "B99";
                        }

                        decimal X = newData.x + i * xcoef * width;
                        decimal Y = newData.y;
                        decimal Z = newData.z + newData.z_uw;
                        decimal R = R0 + newData.z_uw + Ur;
                        string R0str = GetR0str(R);
                        sb.Append("(Item: ").Append(newData.item).AppendLine(")");
                        // Word order is G173 A81, mode, X, Y, Z, F, optional M, R, I, with the
                        // part shift applied to X as in the other loops.
                        sb.Append("G173").Append(" A81 ").Append(startHoleG98G99).Append(" X").Append(X.ToString(myStaticVar.MyFormat)).Append(" Y").Append(Y.ToString(myStaticVar.MyFormat))
                            .Append(" Z").Append(Z.ToString(myStaticVar.MyFormat)).Append(" F").Append(feed.ToString(myStaticVar.MyFormat));
                        GenRapidFeedG173Gcode(sb);
                        sb.Append(R0str).Append(R.ToString(myStaticVar.MyFormat)).Append(" I").Append(machine.IniStartZ.ToString(myStaticVar.MyFormat));
                        sb.AppendLine();
                    }
                }
            }
        }
        /// <summary>
        /// The base version writes nothing. A derived generator can override it to supply drill
        /// output.
        /// </summary>
        public virtual void Drill(StringBuilder sb, bool IsCurrentPosition)
        {
        }

        /// <summary>
        /// Single-hole G173 drill (A73) at the current position. The actionType argument becomes
        /// the number after C, while the choice of F, D, H, K and Q words follows the field
        /// this.actionType. That field may already have been rewritten by GetDrillActionType.
        /// </summary>
        protected void DrillG173CurrentPositionGcode(StringBuilder sb, decimal CleanFeed, string actionType)
        {
            //process only 1 fixed hole for now
            SmtXYZuw firstData = data[0];
            string startHoleG98G99 = "B98";
            decimal Z = firstData.z + firstData.z_uw;
            decimal R = R0 + firstData.z_uw + Ur;
            string R0str = GetR0str(R);
            sb.Append("(Item: ").Append(firstData.item).AppendLine(")");
            sb.Append("G173").Append(" A73 ").Append(startHoleG98G99)
                .Append(" Z").Append(Z.ToString(myStaticVar.MyFormat)).Append(" C").Append(actionType).Append(".");
            GenRapidFeedG173Gcode(sb);
            sb.Append(R0str).Append(R.ToString(myStaticVar.MyFormat)).Append(" I").Append(machine.IniStartZ.ToString(myStaticVar.MyFormat));
            //One time only drill
            if (this.actionType == "NoChipBreakHole")
            {
                // NoChipBreakHole: F plus an optional dwell, with no peck words.
                sb.Append(" F").Append(feed.ToString(myStaticVar.MyFormat));
                GenDwellTimeG173Gcode(sb);
            }
            else if (this.actionType == "CleanHole")
            {
                // CleanHole: a D word carrying the clean feed takes the place of F, and no dwell
                // is written.
                sb.Append(" D").Append(CleanFeed.ToString(myStaticVar.MyFormat));
            }
            else
            {
                // Any other value, StandardHole included, writes F, H from PDD, K with a trailing
                // dot, Q, and then the optional dwell.
                sb.Append(" F").Append(feed.ToString(myStaticVar.MyFormat)).Append(" H").Append(PDD.ToString(myStaticVar.MyFormat))
                    .Append(" K").Append(K).Append(".").Append(" Q").Append(Q);
                GenDwellTimeG173Gcode(sb);
            }
            sb.AppendLine();
        }
        /// <summary>
        /// Maps the variant to the C number: CleanHole gives 3, NoChipBreakHole gives 2, and
        /// anything else gives 1. It can also change actionType. For example, with Q = 0 and
        /// StandardHole, the field becomes NoChipBreakHole and the result is 2, so later writers
        /// drop the H, K and Q words.
        /// </summary>
        protected int GetDrillActionType()
        {
            int drillActType = 1;
            if (Q == 0 || K == 0)
            {
                if (actionType == "StandardHole")
                {
                    actionType = "NoChipBreakHole";
                }
            }
            if (actionType == "CleanHole")
            {
                drillActType = 3;
            }
            else if (actionType == "NoChipBreakHole")
            {
                drillActType = 2;
            }
            else
            {
                drillActType = 1;
            }
            return drillActType;
        }
        /// <summary>
        /// Reads ClFeed from the DrillCleanFeed table for this tool and converts it with
        /// myConvertor.ToDecimal. It is written only for CleanHole.
        /// </summary>
        protected decimal GetCleanFeed()
        {
            return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("DrillCleanFeed", "ClFeed", "ToolID", rToolID), myStaticVar.ConnStrTWMDB));
        }
        protected void GenG173FirstHoleGcodes(StringBuilder sb, string item, string B98B99, decimal X, decimal Y, decimal Z, decimal CleanFeed, decimal R, int actType)
        {
            string R0str = GetR0str(R);
            sb.Append("(Item: ").Append(item).AppendLine(")");
            //Haas need to keep calling G173 in every points
            sb.Append("G173").Append(" A73 ").Append(B98B99).Append(" X").Append(X.ToString(myStaticVar.MyFormat))
                .Append(" Y").Append(Y.ToString(myStaticVar.MyFormat))
                .Append(" Z").Append(Z.ToString(myStaticVar.MyFormat)).Append(" C").Append(actType).Append(".");
            GenRapidFeedG173Gcode(sb);
            sb.Append(R0str).Append(R.ToString(myStaticVar.MyFormat)).Append(" I").Append(machine.IniStartZ.ToString(myStaticVar.MyFormat));
            if (actionType == "NoChipBreakHole")
            {
                sb.Append(" F").Append(feed.ToString(myStaticVar.MyFormat));
                GenDwellTimeG173Gcode(sb);
            }
            else if (actionType == "CleanHole")
            {
                sb.Append(" D").Append(CleanFeed.ToString(myStaticVar.MyFormat));
            }
            else
            {
                sb.Append(" F").Append(feed.ToString(myStaticVar.MyFormat)).Append(" H").Append(PDD.ToString(myStaticVar.MyFormat))
                    .Append(" K").Append(K).Append(".").Append(" Q").Append(Q.ToString(myStaticVar.MyFormat));
                GenDwellTimeG173Gcode(sb);
            }
        }
        /// <summary>
        /// E value is P × 1000 truncated toward zero, for example P = 0.5 gives E500. A P of 0 or
        /// less writes nothing.
        /// </summary>
        protected void GenDwellTimeG173Gcode(StringBuilder sb)
        {
            if (P > 0)//bypass dwell time if P = 0
            {
                sb.Append(" E").Append(ConvertDwellTimeTomilliSecInt(P));
            }
        }
        /// <summary>
        /// Adds the M word only when the tool has a positive rapid feed, so a value of 0 leaves the
        /// line without it.
        /// </summary>
        protected void GenRapidFeedG173Gcode(StringBuilder sb)
        {
            if (exeTool.RapidFeed > 0)
            {
                sb.Append(" M").Append(exeTool.RapidFeed.ToString(myStaticVar.MyFormat));
            }
        }
        //keep generic G173 existing tap, chambfer, drill, bottom drill
        public virtual void DrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
            // Read once per call and passed to every hole, even when the variant never writes a D
            // word.
            decimal CleanFeed = GetCleanFeed();
            // Must run before any output, because it can change actionType, which the writers
            // below read.
            int actType = GetDrillActionType();
            
            if (IsCurrentPosition)
            {
                // The integer variant is passed as text for the C word.
                DrillG173CurrentPositionGcode(sb, CleanFeed, actType.ToString());
            }
            else
            {
                decimal xcoef = 1;
                if (machine.Hminus)
                {
                    xcoef = -1;
                }
                for (int i = 0; i < partCount; i++)
                {
                    for (int h = 0; h < data.Count; h++)
                    {
                        SmtXYZuw newData = data[h];
                        string G98G99;
                        // B98 when the hole has z allowance or Ur is set, otherwise B99, as in the
                        // center-drill path.
                        if (newData.z_uw != 0 || Ur != 0)
                        {
                            G98G99 = "B98";
                        }
                        else
                        {
                            G98G99 = "B99";
                        }

                        decimal X = newData.x + i * xcoef * width;
                        decimal Y = newData.y;
                        decimal Z = newData.z + newData.z_uw;
                        decimal R = R0 + newData.z_uw + Ur;
                        // Each hole gets its own full G173 line, and the caller ends it with the
                        // AppendLine that follows.
                        GenG173FirstHoleGcodes(sb, newData.item, G98G99, X, Y, Z, CleanFeed, R, actType);
                        sb.AppendLine();
                    }
                }
            }
        }
        /// <summary>
        /// Chamfers each hole in one of two ways. When the tool is wide enough it plunges with a
        /// G81 cycle lowered by a pivot depth. Otherwise it positions at each hole and mills
        /// circular arcs around it. Both ways use holeDia and the tool's profile data.
        /// </summary>
        public void ChamferMill(StringBuilder sb)
        {
            string Gcycle = "G81";
            float GO;
            decimal alpha = (decimal)(float)myFunctionModel.ChamferAlphaFromProfile(rToolID, out GO);
            decimal googz = Math.Abs(data[0].z);
            // Pivot depth from the first hole's |z| divided by alpha: z = -1 with alpha = 0.5
            // gives 2. Decimal division throws DivideByZeroException if alpha is 0.
            decimal G00Ypivot = googz / alpha;

            //get D0+,L0+ ,offset1,offset2
            int hCode;
            decimal R0Aj, xOffs1Val;
            // hCode, R0Aj and xOffs1Val come from one lookup for this tool.
            SQLFunctions.GetGOLOROValue(out hCode, out R0Aj, out xOffs1Val, rToolID);

            // Xcoef shifts parts and arc points in X. Ycoef affects only the arc's mid point in
            // GenCircularChamferMillGcode.
            decimal Xcoef = 1;
            decimal Ycoef = 1;
            if (machine.Hminus)
            {
                Xcoef = -1;
            }
            if (machine.Vminus)
            {
                Ycoef = -1;
            }
            // Plunge branch: the tool diameter must cover the hole plus twice the pivot depth. For
            // example, holeDia 6 with pivot 2 needs Dia ≥ 10.
            if (exeTool.Dia >= holeDia + 2.0m * G00Ypivot)
            {
                decimal Ypivot;
                // Two cases for Ypivot. holeDia 6, xOffs1Val 2, R0Aj 0.5 and alpha 1 give 0.5 + (3
                // - 2) × 1 = 1.5. holeDia 2 with the same values gives 0.5 - (2 - 1) = -0.5.
                if ((holeDia / 2.0m) >= xOffs1Val)
                {
                    Ypivot = R0Aj + ((holeDia / 2.0m) - xOffs1Val) * alpha;
                }
                else
                {
                    Ypivot = R0Aj - (xOffs1Val - (holeDia / 2.0m));
                }
                bool isFirstHole = true;
                string lastG98orG99 = "";
                decimal lastX = 0;
                decimal lastY = 0;
                decimal lastZ = 0;
                decimal lastR = 0;
                for (int i = 0; i < partCount; i++)
                {
                    for (int h = 0; h < data.Count; h++)
                    {
                        SmtXYZuw newData = data[h];
                        string G98orG99;
                        if (newData.z_uw != 0 || Ur != 0)
                        {
                            G98orG99 = "G98";
                        }
                        else
                        {
                            G98orG99 = "G99";
                        }
                        decimal X = newData.x + i * Xcoef * width;
                        decimal Y = newData.y;
                        // Only Z is lowered by Ypivot; R keeps the same formula as in plain
                        // drilling.
                        decimal Z = newData.z + newData.z_uw - Ypivot;
                        decimal R = R0 + newData.z_uw + Ur;
                        // Same first-line then modal-repeat pattern as GenFixCycleXYZRFGcodeFn,
                        // using the fixed G81 cycle.
                        if (isFirstHole)
                        {
                            GenG90GcycleXYZRFCodes(sb, newData.item, Gcycle, G98orG99, X, Y, Z, R, feed, "");
                            isFirstHole = false;
                        }
                        else
                        {
                            GenRepeatModalCall(sb, newData.item, lastX, X, lastY, Y, lastZ, Z
                                    , lastG98orG99, G98orG99, lastR, R);
                            sb.AppendLine();
                        }
                        lastG98orG99 = G98orG99;
                        lastX = X;
                        lastY = Y;
                        lastZ = Z;
                        lastR = R;
                    }
                }
            }
            else
            {
                // Circular branch. The mill type text from TlClearance is compared with
                // MillTypeEnum.Climb.ToString() to decide the arc direction.
                string fstch0 = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlClearance", "MillType", "ToolID", rToolID), myStaticVar.ConnStrTWMDB).ToString();
                //use 2 seperate table to reading the CW or CCW
                string tblName;
                // Spindle direction is read from CMTool when TlHdAsmby is 2, and from MstTlData
                // otherwise.
                if (exeTool.TlHdAsmby == 2)
                {
                    tblName = "CMTool";
                }
                else
                {
                    tblName = "MstTlData";
                }
                bool firstch1 = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(tblName, "SpdlCW", "ToolID", rToolID), myStaticVar.ConnStrTWMDB));
                string firstch2;
                // Climb with a CW spindle gives G03, and climb with CCW gives G02. Any other mill
                // type reverses both, so CW gives G02 and CCW gives G03.
                if (fstch0 == MillTypeEnum.Climb.ToString())
                {
                    if (firstch1 == true)
                    {
                        firstch2 = "G03";
                    }
                    else
                    {
                        firstch2 = "G02";
                    }
                }
                else
                {
                    if (firstch1 == true)
                    {
                        firstch2 = "G02";
                    }
                    else
                    {
                        firstch2 = "G03";
                    }
                }
                // Hole radius minus tool radius: a 10 hole with a 6 tool gives 2. It becomes
                // negative when the tool is larger than the hole.
                decimal holeOffs1 = holeDia / 2 - exeTool.Dia / 2;

                for (int i = 0; i < partCount; i++)
                {
                    for (int h = 0; h < data.Count; h++)
                    {
                        SmtXYZuw newData = data[h];

                        decimal X = newData.x + i * Xcoef * width;
                        decimal Y = newData.y;
                        // The milling depth is lowered by R0Aj taken from the same lookup as
                        // hCode.
                        decimal Z = newData.z + newData.z_uw - R0Aj;

                        // Positions at the hole centre in X and Y before descending.
                        sb.Append("G00 G90 X").Append(X.ToString(myStaticVar.MyFormat)).Append(" Y").Append(Y.ToString(myStaticVar.MyFormat)).AppendLine();
                        // A positive RapidFeed turns the descent into a G01 move at that feed;
                        // otherwise a G00 rapid is used.
                        if (exeTool.RapidFeed > 0)
                        {
                            sb.Append("G01 G90 Z").Append(Z.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(exeTool.RapidFeed.ToString(myStaticVar.MyFormat));
                        }
                        else
                        {
                            sb.Append("G00 G90 Z").Append(Z.ToString(myStaticVar.MyFormat)).AppendLine();
                        }
                        // Writes the four arcs for this hole, in direction firstch2 and at radial
                        // offset holeOffs1.
                        GenCircularChamferMillGcode(sb, firstch2, hCode, X, Y, holeDia, Xcoef, Ycoef, holeOffs1);
                        // Retracts to IniStartZ after the last hole of the last part or when the
                        // hole needs the initial plane (z_uw or Ur set). Otherwise it retracts
                        // only to R0, without z_uw or Ur.
                        if ((h == data.Count - 1 && i == partCount - 1) || newData.z_uw != 0 || Ur != 0)
                        {
                            if (exeTool.RapidFeed > 0)
                            {
                                sb.Append("G01 G90 Z").Append(machine.IniStartZ.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(exeTool.RapidFeed.ToString(myStaticVar.MyFormat));
                            }
                            else
                            {
                                sb.Append("G00 G90 Z").AppendLine(machine.IniStartZ.ToString(myStaticVar.MyFormat));
                            }
                        }
                        else
                        {
                            if (exeTool.RapidFeed > 0)
                            {
                                sb.Append("G01 G90 Z").Append(R0.ToString(myStaticVar.MyFormat))
                                    .Append(" F").AppendLine(exeTool.RapidFeed.ToString(myStaticVar.MyFormat));
                            }
                            else
                            {
                                sb.Append("G00 G90 Z").AppendLine(R0.ToString(myStaticVar.MyFormat));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mills around the centre (X, Y) at offset r in four moves. It arcs out to the start
        /// point, makes a full circle, arcs to a point at angle GO, then arcs back to the centre.
        /// Every move is written with the G2orG3 direction.
        /// </summary>
        private void GenCircularChamferMillGcode(StringBuilder sb, string G2orG3, double GO, decimal X, decimal Y, decimal holeDia, decimal Xcoef
            , decimal Ycoef, decimal r)
        {
            decimal startMoveX = X + Xcoef * r;
            // An arc of radius r/2 between the centre and a point r away is a half circle. For
            // example, X = 10, r = 2 and Xcoef = 1 move to X12 with radius 1.
            decimal startMoveZ = r / 2;
            sb.Append(G2orG3).Append(" X").Append(startMoveX.ToString(myStaticVar.MyFormat))
                .Append(" Y").Append(Y.ToString(myStaticVar.MyFormat))
                .Append(GetR0str(startMoveZ)).Append(startMoveZ.ToString(myStaticVar.MyFormat)).Append(" F").AppendLine(feed.ToString(myStaticVar.MyFormat));

            decimal I = -1 * Xcoef * r;
            sb.Append(G2orG3).Append(" I").AppendLine(I.ToString(myStaticVar.MyFormat));

            // GO is in degrees and converted to radians. GO = 90 with r = 2 gives mid_x ≈ X and
            // mid_y = Y ± 2.
            decimal mid_x = X + Xcoef * r * (decimal)Math.Cos(Math.PI * GO / 180);
            decimal mid_y;
            // The sign of the Y offset depends on the arc direction, and Ycoef flips it again.
            if (G2orG3 == "G02")
            {
                mid_y = Y + Ycoef * r * (decimal)Math.Sin(Math.PI * GO / 180);
            }
            else
            {
                mid_y = Y - Ycoef * r * (decimal)Math.Sin(Math.PI * GO / 180);
            }
            sb.Append(G2orG3).Append(" X").Append(mid_x.ToString(myStaticVar.MyFormat)).Append(" Y").Append(mid_y.ToString(myStaticVar.MyFormat))
                .Append(GetR0str(r)).AppendLine(r.ToString(myStaticVar.MyFormat));
            // The last half-circle of radius r/2 brings the tool back to the hole centre.
            sb.Append(G2orG3).Append(" X").Append(X.ToString(myStaticVar.MyFormat)).Append(" Y").Append(Y.ToString(myStaticVar.MyFormat))
                .Append(GetR0str(startMoveZ)).AppendLine(startMoveZ.ToString(myStaticVar.MyFormat));
        }
        /// <summary>
        /// Writes a tapping cycle. It can step down in pecks of Q and can repeat the final-depth
        /// cycle repeat times, using X-only lines that re-trigger the modal cycle. The cycle opens
        /// with G99, and G98 is written where the sequence needs the initial-plane return.
        /// </summary>
        protected void GenRigidTapFn(StringBuilder sb, bool IsCurrentPosition, string Gcycle, int repeat)
        {
            if (IsCurrentPosition)
            {
                decimal Z = data[0].z + data[0].z_uw;
                decimal R = R0 + data[0].z_uw + Ur;
                // Pecks only when Q is positive and smaller than |z|. The test uses z alone, while
                // the depths below include z_uw.
                if (Q > 0 && Math.Abs(Q) < Math.Abs(data[0].z))
                {
                    // Worked example: z = -10, z_uw = 0, Ur = 0 and Q = 3. curZ starts at -3, the
                    // cycle line goes to -3, then X0 Z-6 and X0 Z-9, and it stops at -12.
                    decimal curZ = -Q + data[0].z_uw + Ur;
                    bool isFirstHole = true;
                    while (curZ > Z)
                    {
                        if (isFirstHole)
                        {
                            GenG90GcycleZRFCodes(sb, Gcycle, "G99", curZ, R, feed, "");
                            isFirstHole = false;
                        }
                        else
                        {
                            GenXZCodes(sb, 0, curZ);
                        }
                        curZ = curZ - Q;
                    }
                    // After the pecks, X0 Z reaches full depth. Then repeat - 1 extra X0 lines
                    // follow and X0 G98 closes. With repeat 1 the loop adds nothing.
                    if (repeat > 0)
                    {
                        GenXZCodes(sb, 0, Z);
                        for (int i = 1; i < repeat; i++)
                        {
                            GenXCodes(sb, 0);
                        }
                        GenXG9899Codes(sb, 0, "G98");
                    }
                    else
                    {
                        // Without repeats, one line reaches full depth and switches to G98.
                        GenXZG9899Codes(sb, 0, Z, "G98");
                    }
                }
                else
                {
                    // No pecking: one cycle line at full depth. With repeat > 0 it is followed by
                    // repeat - 1 X0 lines and a closing X0 G98.
                    if (repeat > 0)
                    {
                        GenG90GcycleZRFCodes(sb, Gcycle, "G99", Z, R, feed, "");
                        for (int i = 1; i < repeat; i++)
                        {
                            GenXCodes(sb, 0);
                        }
                        GenXG9899Codes(sb, 0, "G98");
                    }
                    else
                    {
                        GenG90GcycleZRFCodes(sb, Gcycle, "G99", Z, R, feed, "");
                    }
                }
            }
            else
            {
                // Looped tapping. firstTime marks the very first hole of the whole run, which
                // opens the cycle. Later holes reuse the modal cycle and add the mode word only
                // when it differs from the previous hole.
                bool firstTime = true;
                string lastG98G99 = "";
                decimal lastY = 0;
                decimal lastZ = 0;
                decimal lastR = 0;

                decimal xcoef = 1;
                if (machine.Hminus)
                {
                    xcoef = -1;
                }
                for (int i = 0; i < partCount; i++)
                {

                    for (int h = 0; h < data.Count; h++)
                    {
                        // Reset for every hole, so the first line of each later hole writes Y (and
                        // R when it changed), and the following steps write only X and Z.
                        bool firstToolAtCurRepeat = true;
                        SmtXYZuw newData = data[h];
                        string G98G99;
                        if (newData.z_uw != 0 || Ur != 0)
                        {
                            G98G99 = "G98";
                        }
                        else
                        {
                            G98G99 = "G99";
                        }
                        decimal X = newData.x + i * xcoef * width;
                        decimal Y = newData.y;
                        decimal Z = newData.z + newData.z_uw;
                        decimal R = R0 + newData.z_uw + Ur;
                        if (firstTime)
                        {
                            if (Q > 0 && Math.Abs(Q) < Math.Abs(newData.z))
                            {
                                // Peck start is -Q shifted by z_uw and Ur, the same as the
                                // current-position form.
                                decimal curZ = -Q + newData.z_uw + Ur;
                                while (curZ > Z)
                                {
                                    if (firstTime)
                                    {
                                        GenG90GcycleXYZRFCodes(sb, data[h].item, Gcycle, "G99", X, Y, curZ, R, feed, "");
                                        firstTime = false;
                                    }
                                    else
                                    {
                                        GenXZCodes(sb, X, curZ);
                                    }
                                    curZ = curZ - Q;
                                }
                                if (repeat > 0)
                                {
                                    GenXZCodes(sb, X, Z);
                                    for (int a = 1; a < repeat; a++)
                                    {
                                        GenXCodes(sb, X);
                                    }
                                    // A G99 hole ends with a plain X line, because the cycle was
                                    // opened with G99 and that mode is still active.
                                    if (G98G99 == "G98")
                                    {
                                        GenXG9899Codes(sb, X, G98G99);
                                    }
                                    else
                                    {
                                        GenXCodes(sb, X);
                                    }
                                }
                                else
                                {
                                    if (G98G99 == "G98")
                                    {
                                        GenXZG9899Codes(sb, X, Z, G98G99);
                                    }
                                    else
                                    {
                                        GenXZCodes(sb, X, Z);
                                    }
                                }
                            }
                            else
                            {
                                if (repeat > 0)
                                {
                                    if (firstTime)
                                    {
                                        GenG90GcycleXYZRFCodes(sb, data[h].item, Gcycle, "G99", X, Y, Z, R, feed, "");
                                        firstTime = false;
                                    }
                                    else
                                    {
                                        GenXZCodes(sb, X, Z);
                                    }
                                    for (int a = 1; a < repeat; a++)
                                    {
                                        GenXCodes(sb, X);
                                    }
                                    if (G98G99 == "G98")
                                    {
                                        GenXG9899Codes(sb, X, G98G99);
                                    }
                                    else
                                    {
                                        GenXCodes(sb, X);
                                    }
                                }
                                else
                                {
                                    if (G98G99 == "G98")
                                    {
                                        if (firstTime)
                                        {
                                            GenG90GcycleXYZRFCodes(sb, data[h].item, Gcycle, G98G99, X, Y, Z, R, feed, "");
                                            firstTime = false;
                                        }
                                        else
                                        {
                                            GenXZG9899Codes(sb, X, Z, G98G99);
                                        }
                                    }
                                    else
                                    {
                                        if (firstTime)
                                        {
                                            GenG90GcycleXYZRFCodes(sb, data[h].item, Gcycle, G98G99, X, Y, Z, R, feed, "");
                                            firstTime = false;
                                        }
                                        else
                                        {
                                            GenXZCodes(sb, X, Z);
                                        }
                                    }
                                }
                            }
                        }
                        else//'not First time run
                        {
                            // Later holes start with their item comment. The cycle itself
                            // continues modally from the first hole.
                            sb.Append("(Item: ").Append(newData.item).AppendLine(")");
                            if (Q > 0 && Math.Abs(Q) < Math.Abs(newData.z))
                            {
                                decimal curZ = -Q + newData.z_uw + Ur;
                                while (curZ > Z)
                                {
                                    if (firstToolAtCurRepeat)
                                    {
                                        // R is rewritten only when it differs from the previous
                                        // hole's R.
                                        if (lastR != R)
                                        {
                                            GenXYZRCodes(sb, X, Y, curZ, R);
                                        }
                                        else
                                        {
                                            GenXYZCodes(sb, X, Y, curZ);
                                        }
                                        firstToolAtCurRepeat = false;
                                    }
                                    else
                                    {
                                        GenXZCodes(sb, X, curZ);
                                    }
                                    curZ = curZ - Q;
                                }
                                if (repeat > 0)
                                {
                                    GenXZCodes(sb, X, Z);
                                    for (int a = 1; a < repeat; a++)
                                    {
                                        GenXCodes(sb, X);
                                    }
                                    // The mode word appears only when it differs from the previous
                                    // hole; otherwise a plain X repeats the cycle.
                                    if (lastG98G99 != G98G99)
                                    {
                                        GenXG9899Codes(sb, X, G98G99);
                                    }
                                    else
                                    {
                                        GenXCodes(sb, X);
                                    }
                                }
                                else
                                {
                                    if (lastG98G99 != G98G99)
                                    {
                                        GenXZG9899Codes(sb, X, Z, G98G99);
                                    }
                                    else
                                    {
                                        GenXZCodes(sb, X, Z);
                                    }
                                }
                            }
                            else
                            {
                                if (repeat > 0)
                                {
                                    if (firstToolAtCurRepeat)
                                    {
                                        if (lastR != R)
                                        {
                                            GenXYZRCodes(sb, X, Y, Z, R);
                                        }
                                        else
                                        {
                                            GenXYZCodes(sb, X, Y, Z);
                                        }
                                        firstToolAtCurRepeat = false;
                                    }
                                    else
                                    {
                                        GenXZCodes(sb, X, Z);
                                    }
                                    for (int a = 1; a < repeat; a++)
                                    {
                                        GenXCodes(sb, X);
                                    }
                                    if (lastG98G99 != G98G99)
                                    {
                                        GenXG9899Codes(sb, X, G98G99);
                                    }
                                    else
                                    {
                                        GenXCodes(sb, X);
                                    }
                                }
                                else
                                {
                                    // Single line without pecks or repeats. X is always written,
                                    // and Y, Z, R and mode only when they changed.
                                    XCode(sb, X);
                                    if (lastY != Y)
                                    {
                                        sb.Append(" Y").Append(Y.ToString(myStaticVar.MyFormat));
                                    }
                                    if (lastZ != Z)
                                    {
                                        sb.Append(" Z").Append(Z.ToString(myStaticVar.MyFormat));
                                    }
                                    if (lastR != R)
                                    {
                                        sb.Append(GetR0str(R)).Append(R.ToString(myStaticVar.MyFormat));
                                    }
                                    if (lastG98G99 != G98G99)
                                    {
                                        sb.Append(" ").Append(G98G99);
                                    }
                                }
                            }
                            // Ends the line left open by the single-line branch above.
                            sb.AppendLine();
                        }//EndIf(firstTime)
                        // lastX is not kept, because every looped tapping line writes X anyway.
                        lastG98G99 = G98G99;
                        lastY = Y;
                        lastZ = Z;
                        lastR = R;
                    }
                }
            }
        }
        /// <summary>
        /// Reads Repeat from TapRepeat for this tool, converted with myConvertor.ToInt16. It picks
        /// G84 (tapping) for a CW spindle and G74 (counter tapping) otherwise, then delegates to
        /// GenRigidTapFn.
        /// </summary>
        public virtual void RigidTap(StringBuilder sb, bool IsCurrentPosition)
        {
            int repeat = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TapRepeat", "Repeat", "ToolID", rToolID), myStaticVar.ConnStrTWMDB));
            string Gcycle;
            if (exeTool.SpdlCW)
            {
                Gcycle = "G84";
            }
            else
            {
                Gcycle = "G74";
            }

            GenRigidTapFn(sb, IsCurrentPosition, Gcycle, repeat);
        }


        /// <summary>
        /// The short writers below leave the line open so more words can follow; the Gen versions
        /// further down end the line.
        /// </summary>
        private void XCode(StringBuilder sb, decimal X)
        {
            sb.Append("X").Append(X.ToString(myStaticVar.MyFormat));
        }
        private void XYCode(StringBuilder sb, decimal X, decimal Y)
        {
            XCode(sb, X);
            sb.Append(" Y").Append(Y.ToString(myStaticVar.MyFormat));
        }
        private void XZCode(StringBuilder sb, decimal X, decimal Z)
        {
            XCode(sb, X);
            sb.Append(" Z").Append(Z.ToString(myStaticVar.MyFormat));
        }
        private void XYZCode(StringBuilder sb, decimal X, decimal Y, decimal Z)
        {
            XYCode(sb, X, Y);
            sb.Append(" Z").Append(Z.ToString(myStaticVar.MyFormat));
        }
        /// <summary>
        /// Prefix from GetR0str followed by the formatted value, so the controller-specific R form
        /// is applied in one place.
        /// </summary>
        private void ROstrCode(StringBuilder sb, decimal R)
        {
            string R0str = GetR0str(R);
            sb.Append(R0str).Append(R.ToString(myStaticVar.MyFormat));
        }

        private void AppendLine(StringBuilder sb)
        {
            sb.AppendLine();
        }

        protected void GenXCodes(StringBuilder sb, decimal X)
        {
            XCode(sb, X);
            AppendLine(sb);
        }
        protected void GenXYCodes(StringBuilder sb, decimal X, decimal Y)
        {
            XYCode(sb, X, Y);
            AppendLine(sb);
        }
        protected void GenXYRCodes(StringBuilder sb, decimal X, decimal Y, decimal R)
        {
            XYCode(sb, X, Y);
            ROstrCode(sb, R);
            AppendLine(sb);
        }
        protected void GenXYZCodes(StringBuilder sb, decimal X, decimal Y, decimal Z)
        {
            XYZCode(sb, X, Y, Z);
            AppendLine(sb);
        }
        protected void GenXYZRCodes(StringBuilder sb, decimal X, decimal Y, decimal Z, decimal R)
        {
            XYZCode(sb, X, Y, Z);
            ROstrCode(sb, R);
            AppendLine(sb);
        }
        /// <summary>
        /// Cycle line without an item comment or X and Y, used when tapping at the current
        /// position.
        /// </summary>
        protected void GenG90GcycleZRFCodes(StringBuilder sb, string Gcycle, string G98G99, decimal Z, decimal R, decimal F, string extraParam)
        {
            string R0str = GetR0str(R);
            sb.Append("G90 ").Append(Gcycle).Append(" ").Append(G98G99)
               .Append(" Z").Append(Z.ToString(myStaticVar.MyFormat))
               .Append(R0str).Append(R.ToString(myStaticVar.MyFormat))
               .Append(" F").Append(F.ToString(myStaticVar.MyFormat));
            if (extraParam != "")
            {
                sb.Append(extraParam);
            }
            sb.AppendLine();
        }
        /// <summary>
        /// Item comment line, then G90, cycle, mode, X, Y, Z, R and F, with extraParam appended
        /// after F. It opens the modal cycle for the first hole.
        /// </summary>
        protected void GenG90GcycleXYZRFCodes(StringBuilder sb, string item, string Gcycle, string G98G99, decimal X, decimal Y, decimal Z
            , decimal R, decimal F, string extraParam)
        {
            sb.Append("(Item: ").Append(item).AppendLine(")");
            sb.Append("G90 ").Append(Gcycle).Append(" ").Append(G98G99).Append(" ");
            XYZCode(sb, X, Y, Z);
            ROstrCode(sb, R);
            sb.Append(" F").Append(F.ToString(myStaticVar.MyFormat));
            if (extraParam != "")
            {
                sb.Append(extraParam);
            }
            sb.AppendLine();
        }
        protected void GenXZCodes(StringBuilder sb, decimal X, decimal Z)
        {
            XZCode(sb, X, Z);
            AppendLine(sb);
        }
        protected void GenXZRCodes(StringBuilder sb, decimal X, decimal Z, decimal R)
        {
            XZCode(sb, X, Z);
            ROstrCode(sb, R);
            AppendLine(sb);
        }
        /// <summary>
        /// An X line carrying a mode word, used to close a tapping sequence with G98.
        /// </summary>
        protected void GenXG9899Codes(StringBuilder sb, decimal X, string G98G99)
        {
            XCode(sb, X);
            sb.Append(" ").Append(G98G99).AppendLine();
        }
        protected void GenXYG9899Codes(StringBuilder sb, decimal X, decimal Y, string G98G99)
        {
            XYCode(sb, X, Y);
            sb.Append(" ").Append(G98G99).AppendLine();
        }
        protected void GenXYRG9899Codes(StringBuilder sb, decimal X, decimal Y, decimal R, string G98G99)
        {
            XYCode(sb, X, Y);
            ROstrCode(sb, R);
            sb.Append(" ").Append(G98G99).AppendLine();
        }
        protected void GenXZG9899Codes(StringBuilder sb, decimal X, decimal Z, string G98G99)
        {
            XZCode(sb, X, Z);
            sb.Append(" ").Append(G98G99).AppendLine();
        }
        /// <summary>
        /// The mode text is appended directly after the Z value with no space between them.
        /// </summary>
        protected void GenXYZG98or99Codes(StringBuilder sb, decimal X, decimal Y, decimal Z, string G98orG99)
        {
            XYZCode(sb, X, Y, Z);
            sb.Append(G98orG99).AppendLine();
        }
        protected void GenXYZRG98or99Codes(StringBuilder sb, decimal X, decimal Y, decimal Z, decimal R, string G98orG99)
        {
            XYZCode(sb, X, Y, Z);
            ROstrCode(sb, R);
            sb.Append(" ").Append(G98orG99).AppendLine();
        }
        /// <summary>
        /// Reads the AutoSpdOn flag for this tool from StepDrillAutoSpeed and converts it with
        /// myConvertor.ToBool.
        /// </summary>
        public bool GetStepDrillAutoSpdOn()
        {
            return myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("StepDrillAutoSpeed", "AutoSpdOn", "ToolID", rToolID), myStaticVar.ConnStrTWMDB));
        }
        /// <summary>
        /// The base version writes nothing. A derived generator can override it to supply
        /// step-drill output.
        /// </summary>
        public virtual void StepCavityPortingDrill(StringBuilder sb, bool IsCurrentPosition)
        {
        }

        /// <summary>
        /// The base version writes nothing. A derived generator can override it to supply the G173
        /// form.
        /// </summary>
        public virtual void StepCavityPortingDrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
        }
    }
}
