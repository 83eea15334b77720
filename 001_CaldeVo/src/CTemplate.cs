/*
 * Four template name constants whose string values match their field names.
 */
namespace CaldeVo
{
    public struct CTemplate
    {
        public const string CT1 = "CT1";
        public const string CT2 = "CT2";
        public const string CT3 = "CT3";
        public const string CT4 = "CT4";
    }
}
