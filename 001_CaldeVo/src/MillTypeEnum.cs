namespace CaldeVo
{
    /// <summary>
    /// Mill type: climb and Standard
    /// </summary>
    public enum MillTypeEnum
    {
        /// <summary>
        /// Climb is the default value, 0, so an unset MillTypeEnum field reads as Climb.
        /// </summary>
        Climb,
        Standard
    }
}
