/*
 * Tool change actions kept as strings, each value matching its field name.
 */
namespace CaldeVo.Common
{
    public struct TlChangeAction
    {
        public const string Removed = "Removed";
        public const string Installed = "Installed";
        public const string RmvAndIns = "RmvAndIns";
        public const string Sharpen = "Sharpen";
    }
}
