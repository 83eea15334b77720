namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Indexes into TWListViewFrm.RectArray, in the order myInitial builds it.
    /// </summary>
    public enum MovRect
    {
        ShowTool,
        Help,
        ToolWall,
        ToolSel,
        TlInfo,
        NextTw,
        PrevTw,
        Exit,
        PgUp,
        PgDn
    }
}
