namespace CaldeVo.Common
{
    public class HeadAndInsert
    {
        /// <summary>
        /// Values of Tool.TlHdAsmby for a holder carrying an assigned tool (AsgndTlID): a common
        /// tool (TlHdAsmblyType.CMTlAsmbly) or a bin tool (TlHdAsmblyType.BTAsmbly).
        /// </summary>
        public enum HeadAssemblyCheck
        {
            WithHolderNoExtension = TlHdAsmblyType.CMTlAsmbly,
            WithHolderExtension = TlHdAsmblyType.BTAsmbly
        }
    }
}
