/*
 * Three drilling action names as strings, each equal to its field name.
 */
namespace CaldeVo.ZenvaTo
{
    public struct DrillActionType
    {
        public const string StandardHole = "StandardHole";
        public const string NoChipBreakHole = "NoChipBreakHole";
        public const string CleanHole = "CleanHole";
    }
}
