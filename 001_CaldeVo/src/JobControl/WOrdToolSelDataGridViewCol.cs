namespace CaldeVo.JobControl
{
    /// <summary>
    /// Column indexes of SAMTlPlace.dgv2 (tools to install): ToolNumberCol, ToolImg2,
    /// TlAsmblyHdNum.
    /// </summary>
    public enum WOrdToolSelDataGridViewCol
    {
        TNum,
        TImage,
        TAsmID
    }
}
