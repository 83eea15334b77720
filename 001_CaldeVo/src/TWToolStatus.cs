namespace CaldeVo
{
    public struct TWToolStatus
    {
        /// <summary>
        /// Values with spaces ("No Consumable", "No Data", "In Tray") must be matched exactly;
        /// Empty and NoData are separate statuses even though both mean no data.
        /// </summary>
        public const string NoConsumable = "No Consumable"; // For Chanmfer Drill, Step Drill and Conter Drill Only
        public const string Empty = "Empty"; // No Data, No Date.
        public const string OK = "OK";
        public const string Broken = "Broken";
        public const string NoData = "No Data";
        public const string Other = "Other";
        public const string Service = "Service";
        public const string Borrowed = "Borrowed";
        public const string InTray = "In Tray";
    }
}
