namespace CaldeVo.JobControl
{
    /// <summary>
    /// Words searched for in job G-code: TW (wall tool), TC (common tool), the C key prefix of a
    /// common tool, T, and the macro calls G65/G66.
    /// </summary>
    public struct myStr
    {
        public const string TW = "TW";
        public const string TC = "TC";
        public const string C = "C";
        public const string T = "T";
        public const string G65 = "G65";
        public const string G66 = "G66";
    }
}
