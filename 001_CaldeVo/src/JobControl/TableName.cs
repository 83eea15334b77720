namespace CaldeVo.JobControl
{
    /// <summary>
    /// SQL table names; ToString() gives the name.
    /// </summary>
    public enum TableName
    {
        Machine,
        PartMaterial
    }
}
