/*
 * Profile point record: a float coordinate plus two independent boolean flags.
 */
using System.Drawing;

namespace CaldeVo
{
    public struct ProfilePoint
    {
        public PointF pt;
        public bool LinePt;
        public bool Setected;
    }
}
