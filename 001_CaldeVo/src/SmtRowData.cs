/*
 * One row of item and coordinate text, plus an activation flag.
 */
namespace CaldeVo
{
    public struct SmtRowData
    {
        public string Item;
        public string x;
        public string y;
        public string z;
        public string z_uw;
        public bool Activated;
    }
}
