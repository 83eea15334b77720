namespace CaldeVo.Common
{
    public class TypeInputToUploadFormControl
    {
        /// <summary>
        /// Offset data sent with a tool (Gen007File.OffsetType): 0 length only, 1 length and
        /// diameter, 2 length and radius.
        /// </summary>
        public enum TypeInputToUpload
        {
            Length,
            DiaRad,
            DiaAndLength
        }
    }
}
