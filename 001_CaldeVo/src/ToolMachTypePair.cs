/*
 * Pairs an integer tool number with a machine type string.
 */
namespace CaldeVo
{
    public struct ToolMachTypePair
    {
        public int ToolNo;
        public string MachType;
    }
}
