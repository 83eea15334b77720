namespace CaldeVo
{
    /// <summary>
    /// This is to set the tool types of assembly applied in
    /// </summary>
    public struct TlHdAsmblyType
    {
        /// <summary>
        /// Values run 0 to 3; Tool is 0, so an unset int reads as Tool.
        /// </summary>
        public const int Tool = 0;
        public const int Holder = 1;
        public const int CMTlAsmbly = 2;
        public const int BTAsmbly = 3;

    }
}
