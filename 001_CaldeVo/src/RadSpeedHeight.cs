/*
 * Pairs an integer speed with a decimal height in one value record.
 */
namespace CaldeVo
{
    public struct RadSpeedHeight
    {
        public int Speed;
        public decimal Height;
    }
}
