namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Indexes into the my16BttnForm.RectArray that ChamferMillSetFrm uses: 0 Save, 1 Help.
    /// </summary>
    public enum RectIndex
    {
        Sav,
        Help
    }
}
