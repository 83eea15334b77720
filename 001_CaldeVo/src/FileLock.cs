namespace CaldeVo
{
    /// <summary>
    /// This is used to lock the file when user misconduct on the task.
    /// </summary>
    public struct FileLock
    {
        /// <summary>
        /// file name with string
        /// </summary>
        public string file;
        /// <summary>
        /// fix with bool
        /// </summary>
        public bool fix;
    }
}
