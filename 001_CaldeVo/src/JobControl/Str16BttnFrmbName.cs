namespace CaldeVo.JobControl
{
    /// <summary>
    /// Indexes into JbSheetFolderFrm.myRectArray, in the order myInitial builds it.
    /// </summary>
    public enum Str16BttnFrmbName
    {
        NewSheet,
        OprOrderSel,
        OperAdd,
        DeleteBt
    }
}
