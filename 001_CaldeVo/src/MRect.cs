namespace CaldeVo
{
    /// <summary>
    /// Indexes into HelpForm.RectArray, in the order it is built.
    /// </summary>
    public enum MRect
    {
        Return,
        Tutorial,
        FSIntroTtrl
    }
}
