namespace CaldeVo.ZenvaTo
{
    public class TWPADParam
    {
        /// <summary>
        /// Values of Tool.TlHdAsmby. OnlyToolHolder is a wall holder carrying a common tool
        /// (TlHdAsmblyType.CMTlAsmbly), whose ID is then AsgndTlID.
        /// </summary>
        public enum ToolAssembly
        {
            OnlyToolHolder = TlHdAsmblyType.CMTlAsmbly
        }
    }
}
