/*
 * Message texts shared across the program. The first group and the last entry are full sentences.
 * The constants between them are short key strings, and most of those repeat their field name.
 */
namespace CaldeVo
{
    public struct myMessage
    {
        public const string Error = "Error!";
        public const string ErrorSaveDB = "Failed to save data!";
        public const string ErrorEvtLgDB = "Failed to save event log!";
        public const string SavedSuccess = "Saved successfully!";
        /// <summary>
        /// Lists the full set of machine status values required; the basic variant below asks only
        /// for the first three: Name, Pocket Number and Z-Offset.
        /// </summary>
        public const string MachSetupNotReady = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!";
        public const string MachSetupNotReadyBasicVer = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!";
        public const string MsgProbeInstd = "Offset uploading disabled - Measuring probe is installed and activated.";

        public const string NotForDemoMsg = "It's not available for Trial version!";
        /// <summary>
        /// From here on the constants are short keys rather than sentences. Most values repeat the
        /// field name, so comparing against the literal and comparing against the field agree,
        /// except where noted below.
        /// </summary>
        public const string RewriteFeedSpeed = "RewriteFeedSpeed";
        public const string CreatingNewTool = "CreatingNewTool";
        public const string DelManufacturer = "DelManufacturer";
        public const string ChangeConsumable = "ChangeConsumable";
        public const string DelOrder = "DelOrder";
        public const string DelShipmentRecord = "DelShipmentRecord";
        public const string DelCarbideNotAllow = "DelCarbideNotAllow";
        public const string DelCarbide = "DelCarbide";
        public const string DelMasterTool = "DelMasterTool";
        public const string DelMasterTlHd = "DelMasterTlHd";
        public const string ChangePitch = "ChangePitch";
        public const string ResetAllTlAllMach = "ResetAllTlAllMach";
        public const string ResetAllTl = "ResetAllTl";
        public const string DelMaterial = "DelMaterial";
        public const string MTUNotFixedTl = "MTUNotFixedTl";
        public const string OverwriteSAMFile = "OverwriteSAMFile";
        public const string ExitBeforeSave = "ExitBeforeSave";
        public const string DelUser = "DelUser";
        public const string DelTlProfile = "DelTlProfile";
        public const string DelBinAsmblTlProf = "DelBinAsmblTlProf";
        public const string DelComAsmblTlProf = "DelComAsmblTlProf";
        public const string TlCrash = "TlCrash";
        public const string SAMjobSetupTransfTl = "SAMjobSetupTransfTl";
        public const string SAMTransfTlBack = "SAMTransfTlBack";
        /// <summary>
        /// The value differs from the field name because it inserts Tl, so any code matching on the
        /// literal text must use SmartTlTerminateSAMJob.
        /// </summary>
        public const string SmartTerminateSAMJob = "SmartTlTerminateSAMJob";
        public const string CreateAliasTool = "CreateAliasTool";
        public const string CreateNewVendor = "CreateNewVendor";
        public const string CreateConsumable = "CreateConsumable";
        public const string ChangeMachPocket = "ChangeMachPocket";
        public const string SaveBinOrCMTlData = "SaveBinOrCMTlData";
        public const string SaveTlData = "SaveTlData";
        public const string SaveAliaTlData = "SaveAliaTlData";
        public const string UserAccount = "UserAccount";
        public const string SystemLocked = "SystemLocked";
        public const string ExtractTlData = "ExtractTlData";
        /// <summary>
        /// Another key whose value differs from its field name: the stored text is
        /// SaveAliasTlWkLen, not SaveAliasWkLength.
        /// </summary>
        public const string SaveAliasWkLength = "SaveAliasTlWkLen";
        /// <summary>
        /// A full sentence placed after the keys; it is message text even though it sits among the
        /// key strings.
        /// </summary>
        public const string OtherCntrlSmtTlMsg = "When the machine controller type is 'Other', it will not have the zenvato features!";

    }
}
