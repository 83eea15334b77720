namespace CaldeVo.Settings
{
    /// <summary>
    /// Values of the [User].[UserType] column; ToString() gives the value.
    /// </summary>
    public enum UserType
    {
        User
    }
}
