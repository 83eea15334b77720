/*
 * Taper designation constants kept as strings equal to their field names, so they can be compared
 * or stored as plain text.
 */
using System;

namespace CaldeVo.Common
{
    public struct Taper
    {
        #region Taper Type 30,40 and 50
        /// <summary>
        /// The CAT and BT entries cover sizes 30, 40 and 50, matching the region title.
        /// </summary>
        public const string CAT30 = "CAT30";
        public const string CAT40 = "CAT40";
        public const string CAT50 = "CAT50";
        public const string BT30 = "BT30";
        public const string BT40 = "BT40";
        public const string BT50 = "BT50";
        /// <summary>
        /// The HSK entries fall outside the region's 30/40/50 grouping: they come in sizes 63 and
        /// 100, each in letter forms A to F.
        /// </summary>
        public const string HSKA63 = "HSKA63";
        public const string HSKC63 = "HSKC63";
        public const string HSKE63 = "HSKE63";
        public const string HSKB63 = "HSKB63";
        public const string HSKD63 = "HSKD63";
        public const string HSKF63 = "HSKF63";
        public const string HSKA100 = "HSKA100";
        public const string HSKC100 = "HSKC100";
        public const string HSKE100 = "HSKE100";
        public const string HSKB100 = "HSKB100";
        public const string HSKD100 = "HSKD100";
        public const string HSKF100 = "HSKF100";
        #endregion
    }
}
