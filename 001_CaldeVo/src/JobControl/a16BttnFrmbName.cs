namespace CaldeVo.JobControl
{
    /// <summary>
    /// Indexes into the my16BttnForm.RectArray that JbSheetFolderFrm uses: 0 Next, 1 Help,
    /// 2 Exit, 3 Return, then buttons 1 to 16 at 4 to 19. The tree arrows are buttons 1 and 9
    /// (left of the tree), the text scroll buttons 7 and 15 (right of the text box).
    /// </summary>
    public enum a16BttnFrmbName
    {
        EditBt = 0,
        ExitBt = 2,
        ReturnBt = 3,
        UpBt = 4,
        ZoomInBt = 10,
        ZoomDnBt = 11,
        DownBt = 12,
        ActionBt = 18,
        PrintBt = 19
    }
}
