/*
 * Holds process-wide state shared by the whole program: database connection strings, the user's
 * current selections, feature flags, preloaded images and fixed SQL names. Apart from the
 * constants, every field is static and writable, so any class can read or change them without
 * locking. Code that touches the database depends on values such as ConnStrTWMDB having been set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace CaldeVo.Common
{
  public static class myStaticVar
  {
    /// <summary>
    /// Used as the connection string by every database call in these classes, so it must be
    /// assigned before any of them runs.
    /// </summary>
    public static string ConnStrTWMDB;
    public static string ConnStrSPDB;
    public static string ConnStrUserImgDB;
    public static string ConnStrOldSPImgDB;
    public static string Version;
    public static DateTime DueDay = new DateTime(2024, 12, 31);
    #region UserLogin Status
    public static int SelMaterialID = 1;
    public static string SelMaterialStr = "";
    #endregion
    #region CPU information
    private const string cpuDefaultInfo = "E3J58QU6VB1HAKZCWIDF";
    public static string cpuInfo = "E3J58QU6VB1HAKZCWIDF";
    public static string oldcpuInfo = "E3J58QU6VB1HAKZCWIDF";
    public static int dayLeft = 0;
    public static bool TimeUnlimited = false;
    #endregion
    /// <summary>
    /// User predef rack number
    /// </summary>
    public static int TlNumChosen = 0, CMTlNumChosen = 0, BinTlNumChosen = 0, MachGroupChosen = 0;
    public static int MAmaxPanel = 1;
    public static int MBmaxPanel = 0;
    public static int MDmaxPanel = 0;
    public static int MEmaxPanel = 0;
    public static int MFmaxPanel = 0;
    public static int MGmaxPanel = 0;
    public static int MHmaxPanel = 0;
    public static int MKmaxPanel = 0;
    public static int CMTlmaxPanel = 0;
    /// <summary>
    /// MachTlTypeChosen is written into SQL filters as a quoted literal, and MyFormat is the format
    /// string for the Z value in the work offset comment line.
    /// </summary>
    public static string MachTlTypeChosen = "", UnitType = "", MyFormat = "", Alias = "", SAMJobsPath = "";
    /// <summary>
    /// Above rack class - Common class to solely identify
    /// </summary>
    public static string SelTlTypeAct = string.Empty;
    /// <summary>
    /// TW View - Icon or Details
    /// </summary>
    public static string TWView = "IconView";
    /// <summary>
    /// AddEdit CMTool - CMList or CMDetails
    /// </summary>
    public static string CMTlStyle = "CMListView";

    /// <summary>
    /// User deciding tool transfer option
    /// </summary>
    public static bool TlTrsfSel = false, CnvtCodeSAMSel = false, CnvtCMTlCodeSAMSel = false, AsgnTn4ChgdTlSel = false,
      AsgnCMTn4ChgdTlSel = false, SettDelTool = false, SettMTlSelTn = false, SettMTlSelEmpTn = false, SystemLocked = false,
        ChkSvcPackVer = true, ConsumEnabled = false, SAMasgnHdCMTl = false,
      SettMvCMTlSelTn = false, SettMvCMTlSelEmpTn = false, SettDelCMTool = false, MiniWindow = false,
      SAMActivated = false, RptNotRtnTl = false, TlLifeOn = false;

    public static string NewVersion = string.Empty;
    /// <summary>
    /// For DB Source
    /// </summary>
    public static Dictionary<int, string> TlTypeDictionary = new Dictionary<int, string>();
    #region Collections of Images
    /// <summary>
    /// Static initializers run when the class is first used, so all these images load at that
    /// moment. The .\ paths resolve against the current working directory, not necessarily the
    /// executable's folder.
    /// </summary>
    public static Image imgTWkernA = myGetImage.GetImage(@".\TW-Pictures\Common\TPA.jpg");
    public static Image imgTWkernB = myGetImage.GetImage(@".\TW-Pictures\Common\TPB.jpg");
    public static Image imgTWkernD = myGetImage.GetImage(@".\TW-Pictures\Common\TPD.jpg");
    public static Image imgTWkernE = myGetImage.GetImage(@".\TW-Pictures\Common\TPE.jpg");
    public static Image imgTWkernF = myGetImage.GetImage(@".\TW-Pictures\Common\TPF.jpg");
    public static Image imgTWkernG = myGetImage.GetImage(@".\TW-Pictures\Common\TPG.jpg");
    public static Image imgTWkernH = myGetImage.GetImage(@".\TW-Pictures\Common\TPH.jpg");
    public static Image imgTWkernK = myGetImage.GetImage(@".\TW-Pictures\Common\TPK.jpg");

    public static Image imgMachineA = myGetImage.GetImage(@".\TW-Pictures\Common\Alpha-C.jpg");
    public static Image imgMachineB = myGetImage.GetImage(@".\TW-Pictures\Common\Beta-C.jpg");
    public static Image imgMachineD = myGetImage.GetImage(@".\TW-Pictures\Common\Delta-C.jpg");
    public static Image imgMachineE = myGetImage.GetImage(@".\TW-Pictures\Common\Echo-C.jpg");
    public static Image imgMachineF = myGetImage.GetImage(@".\TW-Pictures\Common\Foxtrot-C.jpg");
    public static Image imgMachineG = myGetImage.GetImage(@".\TW-Pictures\Common\Golf-C.jpg");
    public static Image imgMachineH = myGetImage.GetImage(@".\TW-Pictures\Common\Hotel-C.jpg");
    public static Image imgMachineK = myGetImage.GetImage(@".\TW-Pictures\Common\Kilo-C.jpg");
    #endregion
    #region Program Version Difference
    public static bool AdvancedVer = false;
    #endregion
    #region Table, column and value names used in SQL
    /// <summary>
    /// Table and column names are kept as constants so SQL text can refer to them by name.
    /// </summary>
    public const string TBL_Machine = "Machine";
    public const string TBL_Tool = "Tool";
    public const string TBL_JobHistory = "JobHistory";
    public const string TBL_MstTlData = "MstTlData";
    public const string TblNmMachTaper = "MachTaper";
    public const string ClnmTaper = "Taper";
    public const string ClnmMachTlType = "MachTlType";
    public const string TaperPrefix_HSK = "HSK";
    /// <summary>
    /// Must be a compile-time constant, since it initializes a const field.
    /// </summary>
    public const string UseStatusValOK = TWToolStatus.OK;
    public const string AliasValMaster = "Master";
    public const string AliasValSlave = "Slave";
    #endregion
  }
}
