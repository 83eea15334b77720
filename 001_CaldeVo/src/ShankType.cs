namespace CaldeVo
{
    /// <summary>
    /// Mill Shank type: Straight and Morse
    /// </summary>
    public struct ShankType
    {
        /// <summary>
        /// Values start at 1, so 0 matches neither shank type and can mark an unset value.
        /// </summary>
        public const int Straight = 1;
        public const int Morse = 2;
    }
}
