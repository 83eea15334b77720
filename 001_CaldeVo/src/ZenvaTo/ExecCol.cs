namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Column indexes of BinTlExecutionFrm.OriWKListDgv; column 0 is the active sticker.
    /// </summary>
    public enum ExecCol
    {
        Item = 1,
        X,
        Y,
        ZW,
        UW,
        Activated
    }
}
