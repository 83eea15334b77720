namespace CaldeVo
{
    /// <summary>
    /// This Material id, Feed and Speed for RadSpeed
    /// </summary>
    public struct MtrlFdSpd
    {
        /// <summary>
        /// Pairs a material ID with a decimal feed and an int speed.
        /// </summary>
        public int PMaterialID;
        public decimal Feed;
        public int Speed;
    }
}
