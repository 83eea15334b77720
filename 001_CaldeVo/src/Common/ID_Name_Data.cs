namespace CaldeVo.Common
{
    /// <summary>
    /// This is used to take down a list of select tool of bin related.
    /// </summary>
    public struct ID_Name_Data
    {
        /// <summary>
        /// Pairs an int ID with a name.
        /// </summary>
        public int ID;
        public string Name;
    }
}
