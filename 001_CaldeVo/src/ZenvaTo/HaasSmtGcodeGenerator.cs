/*
 * Haas variant of SmtGcodeGenerator that picks which canned drilling cycle to write into a
 * StringBuilder. Drill chooses by actionType and by whether Q, K and P are set. It then hands the
 * cycle code and its extra words to GenFixCycleXYZRFGcodeFn, which writes the X, Y, Z, R and F
 * parts. The constructors only forward their arguments to the base class.
 */
using System.Text;
using System.Collections.Generic;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
  internal class HaasSmtGcodeGenerator : SmtGcodeGenerator
  {
    public HaasSmtGcodeGenerator():base()
    {
    }

    public HaasSmtGcodeGenerator(Machine machine, Tool exeTool, string toolID, decimal Ur, List<SmtXYZuw> data, decimal feed, int speed, int partCount, decimal width, string actionType)
      : base(machine, exeTool, toolID, Ur, data, feed, speed, partCount, width, actionType)
    {
 
  }

    public HaasSmtGcodeGenerator(Machine machine, Tool exeTool, string toolID, decimal Ur, List<SmtXYZuw> data, decimal feed, int speed, int partCount, decimal width, string actionType, decimal dia)
      : base(machine, exeTool, toolID, Ur, data, feed, speed, partCount, width, actionType, dia)
    {

    }

    //G81, G82, G73 
    //drill bit, counterbore.
    public override void Drill(StringBuilder sb, bool IsCurrentPosition)
    {
      //Haas drill action types
      //1. Standard hole: G73 when Q and K are set, G82 when P is set, else G81
      //2. No chip break hole: G82 when P is set, else G81
      //3. Clean hole: G81

      if (actionType == "StandardHole")
      {
        // The peck cycle needs both Q and K above zero. An actionType matching none of the three
        // names appends nothing.
        if (Q > 0 && K > 0)
        {
          HighSpdPeckDrillG73(sb, IsCurrentPosition);
        }
        else if (P > 0)
        {
          DrillG82Dwell(sb, IsCurrentPosition);
        }
        else
        {
          DrillG81(sb, IsCurrentPosition);
        }
      }
      else if (actionType == "CleanHole")
      {
        DrillG81(sb, IsCurrentPosition);
      }
      else if (actionType == "NoChipBreakHole")
      {
        if (P > 0)
        {
          DrillG82Dwell(sb, IsCurrentPosition);
        }
        else
        {
          DrillG81(sb, IsCurrentPosition);
        }
      }

    }

    private void HighSpdPeckDrillG73(StringBuilder sb, bool IsCurrentPosition)
    {
      // The K word is written as K times Q, not K itself: Q 0.05 with K 3 gives K0.15. Both are
      // formatted with MyFormat, and a dwell P is added in milliseconds when P is above zero.
      decimal fanuc_k = (decimal)K * Q;
      StringBuilder sbPara = new StringBuilder();
      sbPara.Append(" Q").Append(Q.ToString(myStaticVar.MyFormat)).Append(" K").Append((fanuc_k).ToString(myStaticVar.MyFormat));
      if (P > 0)
      {
        sbPara.Append(" P").Append(ConvertDwellTimeTomilliSecInt(P));
      }

      GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, "G73", sbPara.ToString());
    }

    private void DrillG82Dwell(StringBuilder sb, bool IsCurrentPosition)
    {
      StringBuilder sbPara = new StringBuilder();
      sbPara.Append(" P").Append(ConvertDwellTimeTomilliSecInt(P));
      GenFixCycleXYZRFGcodeFn(sb, IsCurrentPosition, " G82", sbPara.ToString());
    }

    //step, cavity, porting 
    public override void StepCavityPortingDrill(StringBuilder sb, bool IsCurrentPosition)
    {
      // The auto-spindle check runs first; when it returns true, every branch returns without
      // writing a cycle.
      bool getAutoSpindle = GetStepDrillAutoSpdOn();
      if (Q > 0 && K > 0)
      {
        if (getAutoSpindle) return;

        HighSpdPeckDrillG73(sb, IsCurrentPosition);
      }
      else if (P > 0)
      {
        if (getAutoSpindle) return;

        DrillG82Dwell(sb, IsCurrentPosition);
      }
      else
      {
        if (getAutoSpindle) return;

        DrillG81(sb, IsCurrentPosition);
      }

    }

    public override void StepCavityPortingDrillG173(StringBuilder sb, bool IsCurrentPosition)
    {
      GetStepDrillAutoSpdOn();
    }

  }
}
