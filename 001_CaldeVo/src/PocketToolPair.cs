namespace CaldeVo
{
    /// <summary>
    /// This is used to record magazine list with detail of pn / Tn from Database.
    /// </summary>
    public struct PocketToolPair
    {
        /// <summary>
        /// Fields are lowercase here, unlike the PascalCase of PocketToolJobTool.
        /// </summary>
        public int pn;
        public int tn;
        public int offsetlocation;
    }
}
