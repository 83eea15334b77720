namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Indexes into BinTlExecutionFrm.myRectArray.
    /// </summary>
    public enum SmtExecBtn
    {
        SelectMaterial,
        PartDim
    }
}
