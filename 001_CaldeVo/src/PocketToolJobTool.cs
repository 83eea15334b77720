namespace CaldeVo
{
    /// <summary>
    /// This is used to carry the magazine data and toolData to DataManagement
    /// </summary>
    public struct PocketToolJobTool
    {
        public int Pn;
        public int Tn;
        public bool Lock;
        public bool JbTlUse;
        /// <summary>
        /// OriTn is a string while Tn is an int, so comparing them to spot a tool change needs a
        /// conversion first.
        /// </summary>
        public string OriTn; // To record Ori Tn for verifying if there is any change for toolLife if there is a tool uploaded.
    }
}
