namespace CaldeVo
{
    /// <summary>
    /// Holder Types: Shank, Morse or Other
    /// </summary>
    public enum HolderType { Shank, Morse, Other }
}
