/*
 * Contract for G-code writers covering drilling, tapping, chamfering and porting. Each method
 * takes the caller's StringBuilder and returns void, so any output must go into that builder.
 */
using System.Text;

namespace CaldeVo.ZenvaTo
{
    interface ISmtTlGcodeGenerator
    {
        /// <summary>
        /// Seven of the eight methods take IsCurrentPosition; ChamferMill alone does not.
        /// </summary>
        void DrillG81(StringBuilder sb, bool IsCurrentPosition);
        void Drill(StringBuilder sb, bool IsCurrentPosition);
        void CenterDrillG173(StringBuilder sb, bool IsCurrentPosition);
        void DrillG173(StringBuilder sb, bool IsCurrentPosition);
        void ChamferMill(StringBuilder sb);
        void RigidTap(StringBuilder sb, bool IsCurrentPosition);
        void StepCavityPortingDrill(StringBuilder sb, bool IsCurrentPosition);
        void StepCavityPortingDrillG173(StringBuilder sb, bool IsCurrentPosition);
    }
}
