namespace CaldeVo
{
    /// <summary>
    /// To pair id and dia
    /// </summary>
    public struct IntDiaPair
    {
        /// <summary>
        /// Pairs an int ID with a decimal value; as a struct, a copy taken from a list does not
        /// write back when changed.
        /// </summary>
        public int ID;
        public decimal Value;
    }
}
