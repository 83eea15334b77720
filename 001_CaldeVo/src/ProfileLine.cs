using System.Drawing;

namespace CaldeVo
{
    /// <summary>
    /// To building line in profile
    /// </summary>
    public struct ProfileLine
    {
        /// <summary>
        /// A line segment given by its two end points in float coordinates.
        /// </summary>
        public PointF StartPoint;
        public PointF EndPoint;
    }
}
