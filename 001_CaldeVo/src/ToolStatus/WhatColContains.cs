namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Column indexes of the TWListViewFrm grid, in the order its Designer adds the columns.
    /// </summary>
    public enum WhatColContains
    {
        TlTpTn,
        ImageToBeShown,
        NameToBeShown,
        DiaToBeShown,
        LenToBeShown,
        MasterTlAlias,
        ShankToBeShown,
        DesFullText,
        UseStatus,
        IntegerTn,
        NotRtnCNCID
    }
}
