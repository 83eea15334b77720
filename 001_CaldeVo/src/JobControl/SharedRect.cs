namespace CaldeVo.JobControl
{
    /// <summary>
    /// Indexes into the my16BttnForm.RectArray that JobSelect uses: 0 Next, 1 Help, 2 Exit,
    /// 3 Return, then buttons 1 to 16 at 4 to 19. The job buttons sit in the lower row, left of
    /// the multi-setup button (16, index 19).
    /// </summary>
    public enum SharedRect
    {
        NextRectIndex = 0,
        HelpRectIndex = 1,
        ExitRectIndex = 2,
        ReturnRectIndex = 3,
        ReadCodeRectIndex = 12,
        TerminJobIndex = 13,
        CreateTWigIndex = 14
    }
}
