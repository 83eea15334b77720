namespace CaldeVo.JobControl
{
    /// <summary>
    /// Column indexes of SAMTlPlace.dgv1 (tools in the machine): Pocket, TlNum, Locked, ID,
    /// JbTlUse, TlAsmblyHdNo, TlImage.
    /// </summary>
    public enum WOrdMachTlDataGridViewCol
    {
        TNum = 1,
        Locked,
        ID,
        JBTlUse,
        TlAsmblyHdNum,
        TImage
    }
}
