namespace CaldeVo.Common
{
    /// <summary>
    /// Indexes into PadBaseForm.PadRect: the dot key is button 13 (No13BttnFn).
    /// </summary>
    public enum MyNumPadButton
    {
        Dot = 12
    }
}
