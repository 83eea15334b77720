/*
 * Pairs an integer Tn with an integer line value.
 */
namespace CaldeVo
{
    public struct ToolLines
    {
        public int Tn;
        public int line;
    }
}
