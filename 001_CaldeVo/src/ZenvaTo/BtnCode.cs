namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Indexes into the my16BttnForm.RectArray that BinTlExecutionFrm uses: 0 Next, 1 Help,
    /// 2 Exit, 3 Return.
    /// </summary>
    public enum BtnCode
    {
        AutoContinue,
        Help,
        Cancel,
        DoNotSave
    }
}
