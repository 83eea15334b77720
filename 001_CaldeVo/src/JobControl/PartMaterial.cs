namespace CaldeVo.JobControl
{
    /// <summary>
    /// Column names of the PartMaterial table; ToString() gives the name.
    /// </summary>
    public enum PartMaterial
    {
        PMaterialID,
        Material
    }
}
