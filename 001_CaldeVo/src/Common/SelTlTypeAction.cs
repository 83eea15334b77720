namespace CaldeVo.Common
{
    public struct SelTlTypeAction
    {
        /// <summary>
        /// The first four actions carry a note about a page jump; the rest do not.
        /// </summary>
        public const string CreatMstTl = "CreatMstTl"; // and jump to my pg2
        public const string CreatAliasTl = "CreatAliasTl"; // and jump to my pg2
        public const string CreatCMTl = "CreatCMTl"; // and jump to my pg2
        public const string ChangeTlPic = "ChangeTlPic"; // and jump to my pg2
        public const string TlShow = "TlShow";
        public const string CreateBinTl = "CreateBinTl";
        /// <summary>
        /// The "FrmBin" actions match the FrmCreat…FrmBin source IDs in FromIDForPicL4Frm.
        /// </summary>
        public const string CreatMstTlFrmBin = "CreatMstTlFrmBin";
        public const string CreatAliasTlFrmBin = "CreatAliasTlFrmBin";
        public const string CreatCMTlFrmBin = "CreatCMTlFrmBin";
        public const string AssignHdImg = "AssignHdImg";
    }
}
