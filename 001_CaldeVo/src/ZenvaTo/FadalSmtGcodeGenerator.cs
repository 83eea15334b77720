/*
 * Writes Fadal drilling and tapping G-code into a StringBuilder the caller passes in. It reuses
 * the SmtGcodeGenerator base for the machine, tool, hole data and the Q, K and P cycle values.
 * Drill picks a canned cycle from actionType and those values, and each cycle block is built by
 * GenFixCycleXYZRFGcodeFn; this class only supplies the words that belong to that cycle. RigidTap
 * reads a repeat count for the tool from the database and passes it, with a code chosen by spindle
 * direction, to GenRigidTapFn.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    class FadalSmtGcodeGenerator : SmtGcodeGenerator
    {
        public FadalSmtGcodeGenerator()
        {}

        public FadalSmtGcodeGenerator(Machine machine, Tool exeTool, string rToolID, decimal Ur, 
            List<SmtXYZuw> data, decimal feed, int speed, int partCount, decimal width, string actionType)
            : base(machine, exeTool, rToolID, Ur, data, feed, speed, partCount, width, actionType)
        {}

        public FadalSmtGcodeGenerator(Machine machine, Tool exeTool, string rToolID, decimal Ur,
            List<SmtXYZuw> data, decimal feed, int speed, int partCount, decimal width, string actionType, decimal holeDia)
            : base(machine, exeTool, rToolID, Ur, data, feed, speed, partCount, width, actionType, holeDia)
        { }

        /// <summary>
        /// An actionType that matches none of the three strings writes nothing.
        /// </summary>
        public override void Drill(StringBuilder sb, bool IsCurrentPosition)
        {
            if (actionType == "StandardHole")
            {
                // The order of the checks matters: peck drilling wins when Q and K are both
                // positive. For example, Q 1, K 3 and P 0.5 give G73, not the dwell cycle.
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

        private void HighSpdPeckDrillG73(StringBuilder sb, bool IsCurrentPosition)
        {
            // The K word carries the product K × Q, so Q 0.5 and K 4 write a K value of 2.
            decimal FirstQ_Length = K * Q;
            StringBuilder G73InParSB = new StringBuilder();
            G73InParSB.Append(" Q")
                    .Append(Q.ToString(myStaticVar.MyFormat))
                    .Append(" K")
                    .Append(FirstQ_Length.ToString(myStaticVar.MyFormat));
            GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, "G73", G73InParSB.ToString());
        }

        private void DrillG82Dwell(StringBuilder sb, bool IsCurrentPosition)
        {
            StringBuilder InParamSB = new StringBuilder();
            // The dwell P is written as whole milliseconds after the base conversion.
            InParamSB.Append(" P").Append(ConvertDwellTimeTomilliSecInt(P));
            GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, " G82", InParamSB.ToString());
        }

        public override void CenterDrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
        }

        public override void DrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
        }

        public override void RigidTap(StringBuilder sb, bool IsCurrentPosition)
        {
            // On every call, the repeat value for rToolID is read from the tap-repeat data through
            // the ConnStrTWMDB connection.
            int intTapRepeat = myConvertor.ToInt16(SQLFunctions.SelectOneField(
                 SQLFunctions.CmdSelect("TapRepeat", "Repeat", "ToolID", rToolID), myStaticVar.ConnStrTWMDB));

            string G74orG84str;
            // A tool with a clockwise spindle writes G84.1; any other tool gets G74.1.
            if (exeTool.SpdlCW) { G74orG84str = " G84.1"; }
            else { G74orG84str = " G74.1"; }

            GenRigidTapFn(sb, IsCurrentPosition, G74orG84str, intTapRepeat);
        }

        public override void StepCavityPortingDrill(StringBuilder sb, bool IsCurrentPosition)
        {
            bool isAutoSpdOn = GetStepDrillAutoSpdOn();
            if (Q > 0 && K > 0) { return; }
            if (P > 0) { return; }
        }

        public override void StepCavityPortingDrillG173(StringBuilder sb, bool IsCurrentPosition)
        {
            bool isAutoSpdOn = GetStepDrillAutoSpdOn();
        }
    }
}
