namespace CaldeVo.Mainpage
{
    /// <summary>
    /// Item indexes of GCodeGeneratorFrm.machCombox.
    /// </summary>
    public enum EMachine
    {
        HAAS
    }
}
