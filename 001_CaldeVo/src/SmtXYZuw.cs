/*
 * Same fields as SmtRowData minus the flag, with coordinates stored as decimals instead of text.
 */
namespace CaldeVo
{
    public struct SmtXYZuw
    {
        public string item;
        public decimal x;
        public decimal y;
        public decimal z;
        public decimal z_uw;
    }
}
