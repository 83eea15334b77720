namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Names of TlData.myRectArray entries used by the wear offset panel.
    /// </summary>
    public class MyRevTlRectHandler
    {
        /// <summary>
        /// savepic is CloseWOSRect, index 7 of the array TlData.myInitial builds.
        /// </summary>
        public enum RectNameIndexE
        {
            savepic = 7
        }
    }
}
