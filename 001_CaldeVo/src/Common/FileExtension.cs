/*
 * File extension constants, each uppercase and including the leading dot.
 */
namespace CaldeVo.Common
{
    public struct FileExtension
    {
        public const string SAM = ".SAM";
        public const string TWSE = ".TWSE";
    }
}
