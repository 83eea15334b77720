namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Navigation name of "edit a tool that is in a machine, from job setup": PktSelection passes
    /// it as the type of myFunctionModel.ToEditTlData, and TlData compares its CallClassType with
    /// typeof(SAMEdtTlInMach).Name. It has no screen of its own: TlData is that screen.
    /// </summary>
    public static class SAMEdtTlInMach
    {
    }
}
