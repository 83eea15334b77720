namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Face mill cut paths, kept as text in routine files and labels. Each value names its
    /// picture (Mf-Pxy-Stk.jpg, Mf-Sxy-Stk.jpg).
    /// </summary>
    public struct FaceMillPathType
    {
        public const string MfPxy = "Mf-Pxy";
        public const string MfSxy = "Mf-Sxy";
    }
}
