namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Indexes into CMTl40Frm.RectArray, in the order myInitial builds it.
    /// </summary>
    public enum PRect
    {
        TlShowRect,
        HelpRect,
        PicTgleRect,
        TlSrchRect,
        NextRect,
        PrevRect,
        ExitRect,
        UpRect,
        DnRect,
        TlWallRect
    }
}
