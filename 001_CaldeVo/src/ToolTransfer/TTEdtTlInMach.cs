namespace CaldeVo.ToolTransfer
{
    /// <summary>
    /// Caller tag, never a screen of its own: tool transfer opens the page of a tool that is in the
    /// machine (TlChangerFrm, TlPlacement), through myFunctionModel.ToEditTlData, with this type's
    /// name as CallClassType. The tool pages then keep the tool's machine data and open follow-up
    /// pages as dialogs instead of handing over to the form loop.
    /// </summary>
    public static class TTEdtTlInMach
    {
    }
}
