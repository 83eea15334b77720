/*
 * Setup method names as string constants, each value spelled exactly like its field name.
 */
namespace CaldeVo.Common
{
    public struct SetupMethod
    {
        public const string LockSetupMthd = "LockSetupMthd";
        public const string Dual = "Dual";
        public const string Tradition = "Tradition";
        public const string SAM = "SAM";
        public const string TWIG = "TWIG";
    }

}
