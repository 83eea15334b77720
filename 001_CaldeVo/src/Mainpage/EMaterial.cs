namespace CaldeVo.Mainpage
{
    /// <summary>
    /// Item indexes of GCodeGeneratorFrm.materialCombox.
    /// </summary>
    public enum EMaterial
    {
        Aluminum
    }
}
