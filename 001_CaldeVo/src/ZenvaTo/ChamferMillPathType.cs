namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Chamfer mill cut paths, kept as text in routine files and labels: circle or line in XY.
    /// Each value names its picture (Msi-Cxy-Stk.png, Msi-Lxy-Stk.png).
    /// </summary>
    public struct ChamferMillPathType
    {
        public const string MsiCxy = "Msi-Cxy";
        public const string MsiLxy = "Msi-Lxy";
    }
}
