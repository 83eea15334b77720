namespace CaldeVo
{
    /// <summary>
    /// To compare the tool to upload from user.
    /// </summary>
    public struct PnTn
    {
        /// <summary>
        /// pn number, int
        /// </summary>
        public int pn;
        /// <summary>
        /// Tn number
        /// </summary>
        public string tn;
    }
}
