namespace CaldeVo.JobControl
{
    /// <summary>
    /// Indexes into JobSelect.myRectArray: Browse, Data (quantity), History, TWIG edit/view.
    /// </summary>
    public enum JobIndx
    {
        BrowseIndex,
        QtyIndex,
        HistoryIndex,
        SetupTWigIndex
    }
}
