/*
 * Pairs a G-code string with decimal X and Y values as one offset entry.
 */
namespace CaldeVo
{
    public struct WCSOffset
    {
        public string Gcode;
        public decimal X;
        public decimal Y;
    }
}
