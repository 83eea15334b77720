namespace CaldeVo.Common
{
    /// <summary>
    /// to confirm the Form source to receive the new image tool is from.
    /// </summary>
    public struct FromIDForPicL4Frm
    {
        /// <summary>
        /// From FrmGenTlMacro to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FromGenTlImg = 0;
        /// <summary>
        /// From FrmAd to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FromAd = 1;
        /// <summary>
        /// From FrmMyMstTl to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FromCreateAliasTl = 2;
        /// <summary>
        /// From MyMstTl to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FromMyTlImg = 3;
        /// <summary>
        /// From my CreatTlFrmBin to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FrmCreatMstTlFrmBin = 4;
        /// <summary>
        /// From my CreatCMTlFrmBin to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FrmCreatCMTlFrmBin = 5;
        /// <summary>
        /// From my CreatAliasTlFrmBin to PictureDrawing&Editing L4 Form
        /// </summary>
        public const int FrmCreatAliasTlFrmBin = 6;
    }
}
