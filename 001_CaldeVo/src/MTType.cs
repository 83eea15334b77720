/*
 * Eight integer constants, MT0 through MT7, each holding its own suffix number; for example, MT3
 * equals 3.
 */
namespace CaldeVo
{
    /// <summary>
    /// MTType Begins
    /// </summary>
    public struct MTType
    {
        public const int MT0 = 0;
        public const int MT1 = 1;
        public const int MT2 = 2;
        public const int MT3 = 3;
        public const int MT4 = 4;
        public const int MT5 = 5;
        public const int MT6 = 6;
        public const int MT7 = 7;
    }
}
