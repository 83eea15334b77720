namespace CaldeVo.ToolTransfer
{
    /// <summary>
    /// Caller tag, never a screen of its own: a tool chosen for a machine (tool placement, job
    /// set-up, smart-tool placement) is opened through myFunctionModel.ToEditTlData with this
    /// type's name as CallClassType. The tool pages then show the length offset and machine of
    /// TTBaseFrm's machine and open follow-up pages as dialogs.
    /// </summary>
    public static class TTEdtTlSelect
    {
    }
}
