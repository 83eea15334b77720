/*
 * Holds database table and column names as string constants on a struct with no instance state, so
 * callers read them as TABLciInfo.s_Name without creating anything. Because they are const, the
 * compiler copies each value into the code that uses it, and a changed value reaches only code
 * rebuilt against it.
 */
namespace CaldeVo.Common
{
    /// <summary>
    /// Table and column names used by the schema checks (CheckDatabase); each value is the name
    /// in the database.
    /// </summary>
    public struct TABLciInfo
    {
        /// <summary>
        /// Each value is its constant's name without the s_ prefix, so a renamed table or column
        /// needs a new value, not just a new identifier.
        /// </summary>
        public const string s_ActivationCode = "ActivationCode";
        public const string s_BinTlWorkLen = "BinTlWorkLen";
        public const string s_CMTlUniqueID = "CMTlUniqueID";
        public const string s_CMTlWorkLen = "CMTlWorkLen";
        public const string s_CMTool = "CMTool";
        public const string s_FMDiaPercent = "FMDiaPercent";
        public const string s_MachG54G59Data = "MachG54G59Data";
        public const string s_MillType = "MillType";
        public const string s_MiscString = "MiscString";
        public const string s_ModuleActivation = "ModuleActivation";
        public const string s_Name = "Name";
        public const string s_Qty = "Qty";
        public const string s_RapidFeed = "RapidFeed";
        public const string s_sq = "sq";
        public const string s_TlAssembly = "TlAssembly";
        public const string s_TlClearance = "TlClearance";
        public const string s_TlWorkLen = "TlWorkLen";
        public const string s_Tool = "Tool";
        public const string s_ToolUniqueID = "ToolUniqueID";
        public const string s_Value = "Value";
        public const string s_WorkLen = "WorkLen";
    }
}
