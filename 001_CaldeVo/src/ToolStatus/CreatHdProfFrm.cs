using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Holder-profile drawing helpers shared by ProfileFrm and ExtProfEditFrm: the touch test of a
    /// drawn profile point and the knot vector of the DXF SPLINE entities they write. The callers
    /// create an instance on every mouse move and never show or dispose it, so it derives from Form
    /// itself and not from MyBaseForm, whose per-minute timer would then be left running.
    /// </summary>
    public class CreatHdProfFrm : Form
    {
        /// <summary>Half the side of the square, in pixels, in which a touch hits a point.</summary>
        private const int PtReach = 6;

        /// <summary>
        /// True when (x, y) lies within PtReach pixels of the drawn point p on both axes.
        /// </summary>
        public bool within(int x, int y, Point p)
        {
            return Math.Abs(x - p.X) <= PtReach && Math.Abs(y - p.Y) <= PtReach;
        }

        /// <summary>
        /// Appends the knot vector (group code 40, one value per knot) of a clamped cubic spline
        /// with num knots running from 0 to end: the first and last four knots repeat 0 and end,
        /// the inner knots are spread evenly between them. For example num = 9 and end = 2 give
        /// 0 0 0 0 1 2 2 2 2.
        /// </summary>
        public static void KnotValue(StringBuilder dxf, int num, float end)
        {
            int clamp = Math.Min(4, num / 2);
            int inner = num - 2 * clamp;
            for (int i = 0; i < num; i++)
            {
                float knot;
                if (i < clamp)
                {
                    knot = 0f;
                }
                else if (i >= num - clamp)
                {
                    knot = end;
                }
                else
                {
                    knot = end * (i - clamp + 1) / (inner + 1);
                }
                dxf.AppendLine(" 40");
                dxf.AppendLine(knot.ToString());
            }
        }
    }
}
