/*
 * Drives program start-up and the main screen loop for a tool-wall desktop application backed by
 * SQL Server. myApplication finds the server, grants database permissions, prepares the database
 * files, enforces activation and file-integrity checks and prunes old rows. It then hands over to
 * ProgramRun, which loads machine, tool, holder and device data into the shared
 * TWformObject.Instance and myStaticVar state and runs one form at a time, picking each by the
 * name held in TWformObject.Run. Run time is tracked across sessions: seconds used so far are read
 * from an encoded database row at start, added to this session's time and written back at the end.
 * Helper methods size the object arrays, read serial-port device settings and work out days
 * remaining for time-limited use.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.IO;
using System.Threading;
using System.Diagnostics;


using System.Security.Principal;

using CaldeVo.Common;
using CaldeVo.Mainpage;
using CaldeVo.Consumables;
using CaldeVo.MachineStatus;

using CaldeVo.Settings;
using CaldeVo.ToolStatus;
using CaldeVo.ToolTransfer;
using CaldeVo.JobControl;

#endregion



namespace CaldeVo
{
    /// <summary>
    /// Most state this class touches lives in the shared myStaticVar and TWformObject.Instance
    /// objects. The instance fields here (the splash form and the data source prefix) hold values
    /// only after myApplication has set them, so the private helpers that read them depend on that
    /// method having run first.
    /// </summary>
    class MainProgFunctions
    {
        /// <summary>
        /// Filled from the server finder in myApplication. StopSQLServer derives the Windows
        /// service name from it, so it must be set before that static method is called.
        /// </summary>
        public static string sqlInstanceName = "";
        /// <summary>
        /// Read by ProgramRun right after the basic-version check; within this class it is only
        /// ever initialised to false and never set to true.
        /// </summary>
        public static bool toTurnOnBasicVerFlag = false;
        /// <summary>
        /// the timeused in the original location
        /// </summary>
        static long OriTimeUsed;
        /// <summary>
        /// the start time of the current run
        /// </summary>
        static long TimeRunStart;
        /// <summary>
        /// With TimeRunStart it gives this session's elapsed ticks in UpdateTimeRunByUser.
        /// OriTimeUsed holds the seconds from earlier sessions, loaded by GetUsedTimeSec and reset
        /// to 0 when the stored version differs. All three are static, so they are shared by every
        /// instance of the class.
        /// </summary>
        static long TimeRunEnd;

        /// <summary>
        /// Splash form created in myApplication. UpdateDatabase passes its progress bar to the
        /// database check, and ProgramRun hides it before the first real form, so both need
        /// myApplication to have created it first.
        /// </summary>
        BkgroundFrm bgf;

        /// <summary>
        /// Trial length in days, read only by getDaysLeftTrialVersion.
        /// </summary>
        readonly int TrialDays = 45;
        /// <summary>
        /// Connection-string prefix taken from the server finder. The grant and detach methods
        /// append a database name or file settings to it, so it must be filled before they run.
        /// </summary>
        string dataSource = "";

        public MainProgFunctions()
        {
        }

        /// <summary>
        /// Runs the whole start-up sequence, and the order matters because each step relies on
        /// state the earlier ones leave behind: connection strings before any SQL, database files
        /// before the tamper checks and ProgramRun, and the run-start timestamp before the time is
        /// saved. Early returns (no server, one particular activation code, a modified file) skip
        /// UpdateTimeRunByUser and the splash form's disposal. Any exception is logged and rethrown
        /// to the caller.
        /// </summary>
        public void myApplication()
        {
            try
            {
                //Open the background form
                bgf = new BkgroundFrm();
                bgf.Show();
                bgf.progressBar1.Visible = true;
                // The bar advances at fixed milestones (1, 5, 10, 20, 50, 60) here, and ProgramRun
                // carries it on from 65 to 100.
                bgf.progressBar1.Value = 1;

                myFunctionModel.TraceLineMsg("Connect to SQL server.");

                // The finder supplies the instance name, the data source prefix and four
                // connection strings; only the main database string is tested below to decide
                // whether a server was found.
                SQLServerFinder.SAMSQLServerFinder obja = new SQLServerFinder.SAMSQLServerFinder();
                sqlInstanceName = obja.sqlInstanceName;
                dataSource = obja.dataSource;
                myStaticVar.ConnStrTWMDB = obja.ConnStrTWMDB;
                myStaticVar.ConnStrSPDB = obja.ConnStrSPDB;
                myStaticVar.ConnStrUserImgDB = obja.ConnStrUserImgDB;
                myStaticVar.ConnStrOldSPImgDB = obja.ConnStrOldSPImgDB;

                // An empty main connection string means no usable server instance. The user may
                // accept a download chosen by the operating system name from getOSInfo; names not
                // listed in the switch get nothing. Start-up returns either way.
                if (myStaticVar.ConnStrTWMDB == "")
                {
                    string messageTmp = "Failed to connect to SQL server!";
                    myFunctionModel.TraceLineMsg(messageTmp);
                    if (YesNoSmalFrm.Show("DownLoadSQL") == DialogResult.Yes)
                    {
                        string SysVersion = myFunctionModel.getOSInfo();
                        switch (SysVersion)
                        {
                            case "Windows XP":
                            case "Windows Vista":
                            case "Windows 7":
                                myFunctionModel.LaunchBrowser("http://www.vendor.example/exe612/SQLEXPR.EXE");
                                break;
                            case "Windows 8":
                            case "Windows 10":
                                myFunctionModel.LaunchBrowser("http://www.vendor.example/exe612/SQLEXPR_x86_ENU.exe");
                                break;
                        }
                    }
                    return;
                }

                bgf.progressBar1.Value = 5;
                myFunctionModel.TraceLineMsg("Grant user permission.");
                // Both grant methods log and swallow their own failures, so start-up continues
                // even when the current account cannot grant these permissions.
                GrantBuiltinUserPermission();
                GrantGuestPermission();

                // Start of this session's run-time measurement. Ticks are 100-nanosecond units,
                // which UpdateTimeRunByUser and CheckTimeUsed divide by 10,000,000 to get whole
                // seconds.
                TimeRunStart = DateTime.Now.Ticks;
                string Version1 = Application.ProductVersion.ToString();
                // Keeps everything before the last dot of the product version, so a.b.c.d becomes
                // a.b.c. This shortened form is stored with the run time and compared with the
                // stored one on the next start.
                myStaticVar.Version = Version1.Substring(0, Version1.LastIndexOf("."));
                myFunctionModel.TraceLineMsg("Get the product version: " + myStaticVar.Version);
                string version1;
                // Reads the seconds used in earlier sessions and the version they were saved
                // under; both stay 0 and empty when the main database file is absent.
                GetUsedTimeSec(out OriTimeUsed, out version1);
                bgf.progressBar1.Value = 10;

                // A version change restarts the accumulated run-time count from zero.
                if (version1 != myStaticVar.Version)
                {
                    OriTimeUsed = 0;
                }

                // Two system IDs are kept, one from each mode of GetSystemInfoID;
                // ChkActivateionCodeAndRetrieveData accepts the stored activation code if it
                // matches either of them.
                myStaticVar.cpuInfo = SystemInfoID.GetSystemInfoID(false);
                myStaticVar.oldcpuInfo = SystemInfoID.GetSystemInfoID(true);
                myFunctionModel.TraceLineMsg("Get system information: " + myStaticVar.cpuInfo);
                bgf.progressBar1.Value = 20;

                string actCode = SQLFunctions.GetActivationCode();
                // When the stored activation code equals this one value, it is overwritten with a
                // fixed replacement, the user is shown the new code and sent to a download page,
                // and start-up stops here without running any form.
                if (actCode == "7FFENLGHJ93EUZPXAMGHZPXA19ZPXAA1")
                {
                    string newValue = "0A8ENLGHJ362UZPXAMGHZPXA4AZPXACK";
                    // CmdUpdateOneVal builds an update of the Value column in MiscString for the
                    // row whose Name is ActivationCode; UpdateTables then runs it on the main
                    // database.
                    string cmd = SQLFunctions.CmdUpdateOneVal("MiscString", "Value",
                                                            newValue, "Name", "ActivationCode");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd);

                    MessageBox.Show("Dear \"Northwind Tooling\": The tool wall system needs to be updated. " +
                        "Your new activation code is " + newValue + ", please write it down. " +
                        "And it will exit, and then it leads you to download and install tool image package. " +
                        "Please follow the procedures. After that, relaunch the program. " +
                        "Sorry for the inconvenient! Thanks!");
                    myFunctionModel.LaunchBrowser("http://www.vendor.example/TWTest/InstallCustTlImg.exe");
                    return;
                }


                // Two further specific codes are replaced and announced in the same way, but
                // start-up continues afterwards. The two checks form an if/else-if chain, so at
                // most one of them applies.
                if (actCode == "6A8JNQPT45A7WZPXAXPTZPXA63ZPXAE5")
                {
                    string newValue = "27CJNQPT4ED0WZPXAXPTZPXA0AZPXACK";
                    string cmd = SQLFunctions.CmdUpdateOneVal("MiscString", "Value",
                                                            newValue, "Name", "ActivationCode");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd);

                    MessageBox.Show("Dear \"Bluebay Fabrication\": Your new activation code is \"" + newValue + "\", please write it down. Thanks!");
                }
                else
                if (actCode == "FD59HICW1FDESHQCWDWXNQPT97ZPXAB1")
                {
                    string newValue = "8289HICW1A2DSHQCWDWXNQPTDAZPXACK";
                    string cmd = SQLFunctions.CmdUpdateOneVal("MiscString", "Value",
                                                            newValue, "Name", "ActivationCode");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd);

                    MessageBox.Show("Dear \"Crestline Machine Works\": Your new activation code is \"" + newValue + "\", please write it down. Thanks!");
                }


                myFunctionModel.TraceLineMsg("Update database tables and copy the database to folder (c:\\sam\\database) if it doesn't exist.");
                // Copies missing database files into place and runs the schema check; a copy
                // failure throws, reaches the outer catch and ends start-up.
                UpdateDatabase();
                myFunctionModel.TraceLineMsg("Finished database update.");


                bgf.progressBar1.Value = 50;

                // When an integrity check finds a changed file, the user has already seen a
                // message naming it; a second warning follows and start-up ends without running
                // any form.
                if (ChkStPageModified())
                {
                    myFunctionModel.TraceLineMsg("The start page has been modified!");
                    ProgCorrptedWarn();
                    myFunctionModel.TraceLineMsg("Exit the program!");
                    return;
                }

                if (ChkTlImgFileModified())
                {
                    myFunctionModel.TraceLineMsg("Tool images have been modified!");
                    ProgCorrptedWarn();
                    myFunctionModel.TraceLineMsg("Exit the program!");
                    return;
                }

                myFunctionModel.TraceLineMsg("Delete expired event log.");
                // Housekeeping deletes on the main database; both methods log their own errors and
                // never stop start-up.
                DelExpdEvntLog();

                DelPartOrderHistory();
                bgf.progressBar1.Value = 60;
                // Must run only once per process, because Dictionary.Add throws when a key is
                // already present.
                InitializeTlTypeDictionary();



                myFunctionModel.TraceLineMsg("Execute ProgramRun.");
                // Blocks until the form loop ends, since each Application.Run inside it returns
                // only when its form closes.
                ProgramRun(bgf.progressBar1);

                myFunctionModel.TraceLineMsg("Update the time and version of the program.");
                // Saved only after a normal return from ProgramRun, so this session's time is not
                // recorded when start-up ends early or an exception escapes.
                UpdateTimeRunByUser();
                myFunctionModel.TraceLineMsg("Exit the program!");
                Trace.Close();

                Program.progRun = false;
                bgf.Dispose();
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
                throw;
            }
        }

        private string DropAllConn(string databaseName)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("DECLARE @DatabaseName nvarchar(50)");
            str.Append("SET @DatabaseName = N'");
            str.Append(databaseName);
            str.AppendLine("'");

            str.AppendLine("DECLARE @SQL varchar(max)");
            str.AppendLine("SET @SQL = ''");

            str.AppendLine("SELECT @SQL = @SQL + 'Kill ' + Convert(varchar, SPId) + ';'");
            str.AppendLine("FROM MASTER..SysProcesses");
            str.AppendLine("WHERE DBId = DB_ID(@DatabaseName) AND SPId <> @@SPId");

            str.AppendLine("EXEC(@SQL)");

            return str.ToString();
        }

        /// <summary>
        /// Closes the connections to four databases and detaches them through the master database.
        /// Each detach has its own try block, so a database that is already detached only logs a
        /// message and the others are still tried. Any other failure, such as the master connection
        /// not opening, is swallowed without a trace.
        /// </summary>
        private void DetachDatabaseFiles()
        {
            try
            {
                string str = dataSource + "Initial Catalog = master ;Integrated Security = True;";

                // Other sessions are killed first because sp_detach_db fails while the database is
                // still in use.
                SQLFunctions.UpdateTables(str, DropAllConn("C:\\SAM\\Database\\TWMdb.mdf"));
                SQLFunctions.UpdateTables(str, DropAllConn("C:\\SAM\\Database\\TWTlPicsdb.mdf"));
                SQLFunctions.UpdateTables(str, DropAllConn("C:\\SAM\\TlImages\\ConnStrUserImgDB.mdf"));
                SQLFunctions.UpdateTables(str, DropAllConn("C:\\SAM\\TlImages\\OldSPImageDB.mdf"));
                using (SqlConnection conn = new SqlConnection(str))
                {
                    SqlCommand select = new SqlCommand("use master;", conn);
                    conn.Open();
                    select.ExecuteNonQuery();
                    try
                    {
                        select = new SqlCommand("sys.sp_detach_db 'C:\\SAM\\Database\\TWMdb.mdf'", conn);
                        select.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }
                    try
                    {
                        select = new SqlCommand("sys.sp_detach_db 'C:\\SAM\\Database\\TWTlPicsdb.mdf'", conn);
                        select.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }
                    try
                    {
                        select = new SqlCommand("sys.sp_detach_db 'C:\\SAM\\TlImages\\ConnStrUserImgDB.mdf'", conn);
                        select.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }
                    try
                    {
                        select = new SqlCommand("sys.sp_detach_db 'C:\\SAM\\TlImages\\OldSPImageDB.mdf'", conn);
                        select.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }
                    conn.Close();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Builds the file-attach part of a connection string for a file in the fixed Database
        /// folder; callers prefix it with dataSource to get a full string.
        /// </summary>
        private string SetDatabaseBFileSecuConnStr(string fileName)
        {
            return "AttachDbFilename= " + "C:\\SAM\\Database\\" + fileName + ";Integrated Security=True;";
        }

        /// <summary>
        /// Same as the method above, but for database files kept in the TlImages folder.
        /// </summary>
        private string SetTlImageDBFileSecuSAMConnStr(string fileName)
        {
            return "AttachDbFilename= " + "C:\\SAM\\TlImages\\" + fileName + ";Integrated Security=True;";
        }

        /// <summary>
        /// Fills the shared map from numeric tool-type codes to display names. The codes are not
        /// contiguous (8, 10, 12 and 14 are absent), so those keys are not found in a lookup.
        /// </summary>
        private void InitializeTlTypeDictionary()
        {
            myStaticVar.TlTypeDictionary.Add(1, "Milling");
            myStaticVar.TlTypeDictionary.Add(2, "Drill Mill");
            myStaticVar.TlTypeDictionary.Add(3, "Drilling");
            myStaticVar.TlTypeDictionary.Add(4, "Cavity Tool");
            myStaticVar.TlTypeDictionary.Add(5, "Thread Making");
            myStaticVar.TlTypeDictionary.Add(6, "Porting");
            myStaticVar.TlTypeDictionary.Add(7, "Boring");
            myStaticVar.TlTypeDictionary.Add(9, "Engraving");
            myStaticVar.TlTypeDictionary.Add(11, "Grooving");
            myStaticVar.TlTypeDictionary.Add(13, "Reaming");
            myStaticVar.TlTypeDictionary.Add(15, "Burnishing");
        }

        /// <summary>
        /// Show a message when the program files are corrupted.
        /// It will exit in the calling function.
        /// </summary>
        void ProgCorrptedWarn()
        {
            try
            {
                // Only shows the dialog; its answer is ignored, and the calling code performs the
                // exit by returning.
                YesNoSmalFrm.Show("ProgCorrupted");
                myFunctionModel.TraceLineMsg("Exit the program!");
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
                throw;
            }
        }

        #region Copy files after service pack installed
        /// <summary>
        /// The pictures have been copied from the service pack.
        /// It need to be removed. Otherwise they will cause warning to show.
        /// </summary>
        /// <param name="file"></param>
        void RemoveFilesCopiedFromSP(string file)
        {
            try
            {
                // Relative path, resolved against the process's current directory. Missing files
                // are skipped; a failed delete is logged and rethrown to DelFilesInTlPicUsing.
                string destPath = "TW-Pictures\\TlPicUsing\\" + file;
                if (File.Exists(destPath))
                {
                    File.Delete(destPath);
                }
            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: remove files copied from servive pack!");

                throw;
            }
        }

        void DelFilesInTlPicUsing()
        {
            try
            {
                // Fixed list of image names removed from the working picture folder before its
                // files are integrity-checked.
                string[] files = {
                    "D1.jpg",
                    "Mei-d1.jpg",
                    "Mei-d1b.jpg",

                    "Mf-d1.jpg",
                    "Mf-d1b.jpg",

                    "Msi-d1.jpg",
                    "Msi-d1b.jpg",

                    "Mui-d1.jpg",
                    "Mui-d1b.jpg",

                    "Mui-d3.jpg",
                    "Mui-d3b.jpg",

                    "Mui-d5.jpg",
                    "Mui-d5b.jpg"
                };
                // The catch sits outside the loop, so the first failed delete stops the remaining
                // files from being tried.
                foreach (string file in files)
                {
                    RemoveFilesCopiedFromSP(file);
                }
            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: remove files copied from servive pack!");
            }

        }

        /// <summary>
        /// Check if the Tool image files have been modified. 
        /// </summary>
        /// <returns></returns>
        bool ChkTlImgFileModified()
        {
            // Checks four file sets in order and stops at the first modified file: the working
            // picture folder and the service pack folder against the service-pack database, images
            // whose names start with '@' in TlImages against the user image database, and the
            // remaining TlImages files against the old service-pack image database. Any exception,
            // such as a missing folder, is logged and the result is false, so start-up continues.
            try
            {
                //remove files that have been copied from SP
                DelFilesInTlPicUsing();

                // Listed after the cleanup call above, so the removed service-pack copies are not
                // compared.
                string[] tmpFiles = Directory.GetFiles("TW-Pictures\\TlPicUsing\\", "*.jpg");

                if (ChkTlImgFileModifiedFn(tmpFiles, myStaticVar.ConnStrSPDB))
                    return true;


                string[] tmpFiles2 = Directory.GetFiles("C:\\SAM\\Service Pack\\", "*.jpg");

                if (ChkTlImgFileModifiedFn(tmpFiles2, myStaticVar.ConnStrSPDB))
                    return true;

                // The '@' prefix separates user images from the rest; the same prefix test is used
                // in GetOldSPImgFile to pick out the others.
                string[] tmpFiles3 = Directory.GetFiles("C:\\SAM\\TlImages\\", "@*.jpg");

                if (ChkTlImgFileModifiedFn(tmpFiles3, myStaticVar.ConnStrUserImgDB))
                    return true;

                // Derives the non-'@' files from the same folder; a null result, which
                // GetOldSPImgFile returns after an exception, skips this last check.
                string[] tmpFiles4 = GetOldSPImgFile(tmpFiles3);
                if (tmpFiles4 != null)
                    if (ChkTlImgFileModifiedFn(tmpFiles4, myStaticVar.ConnStrOldSPImgDB))
                        return true;
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }

            return false;
        }

        /// <summary>
        /// Get the tool image files that are not user images
        /// </summary>
        /// <returns></returns>
        string[] GetOldSPImgFile(string[] userTlFiles)
        {
            // Lists every .jpg in TlImages and keeps those whose name does not start with '@'. The
            // result array is sized as the total minus the number of '@' files passed in, e.g. 12
            // files with 5 user images gives 7 slots. On any exception it logs the message and
            // returns null.
            try
            {
                string[] tmpFiles4 = Directory.GetFiles("C:\\SAM\\TlImages\\", "*.jpg");
                int tmpNum = tmpFiles4.Length - userTlFiles.Length;
                string[] tmpFiles5 = new string[tmpNum];
                int j = 0;
                for (int i = 0; i < tmpFiles4.Length; i++)
                {
                    if (!Path.GetFileName(tmpFiles4[i]).StartsWith("@"))
                    {
                        tmpFiles5[j] = tmpFiles4[i];
                        j++;
                    }
                }

                return tmpFiles5;
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Check the starting page modified or not
        /// Based on file name, date modified and file size
        /// </summary>
        /// <returns></returns>
        bool ChkStPageModified()
        {
            // The start-page image's fingerprint is its last-write date in MM/dd/yyyy form joined
            // to its byte size with "!@#", e.g. "MM/dd/yyyy!@#20480" for a 20480-byte file, hashed
            // with the local MD5 helper and compared with the first line of StartPageData.txt. No
            // image means nothing to check, and an image without the data file is deleted rather
            // than reported. Exceptions are logged and the result is false.
            try
            {
                MD5 hashMD5 = new MD5();

                string spFile = "C:\\SAM\\StartPage\\SECMLOGcust.jpg";
                if (File.Exists(spFile))
                {
                    // In a custom format string '/' is replaced by the current culture's date
                    // separator, so '-' and '.' are mapped back to '/' to produce the same text
                    // under any regional setting.
                    string date = File.GetLastWriteTime(spFile).ToString("MM/dd/yyyy");
                    if (date.Contains("-"))
                    {
                        date = date.Replace("-", "/");
                    }
                    if (date.Contains("."))
                    {
                        date = date.Replace(".", "/");
                    }
                    FileInfo fi = new FileInfo(spFile);
                    long sizeL = fi.Length;
                    string str = date + "!@#" + Convert.ToString(sizeL);
                    string strMD5 = hashMD5.getMD5ofStr(str);

                    string spFileData = "C:\\SAM\\StartPage\\StartPageData.txt";
                    string LocalDataMD5 = "";
                    if (File.Exists(spFileData))
                    {
                        // FileShare.ReadWrite lets the data file be read even while another
                        // process has it open for writing.
                        using (StreamReader sr = new StreamReader(new FileStream(spFileData,
                               FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        {
                            try
                            {
                                LocalDataMD5 = sr.ReadLine();
                            }
                            catch
                            {
                                throw;
                            }
                            finally
                            {
                                sr.Close();
                            }
                        }

                        if (LocalDataMD5 != strMD5)
                        {
                            // Shows the modified-file message; the caller ends start-up because
                            // this method then returns true.
                            ChangePWDandEixt("SECMLOGcust.jpg");
                            return true;
                        }
                    }
                    else
                    {
                        File.Delete(spFile);
                    }

                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
            return false;
        }

        /// <summary>
        /// This function checks the tool image files have been modified or not. 
        /// It compare the filename, last write date and size with the original files.
        /// </summary>
        /// <param name="files"></param>
        /// <param name="connstring"></param>
        /// <returns>True: if modified!</returns>
        bool ChkTlImgFileModifiedFn(string[] files, string connstring)
        {
            // For each file the expected hash is looked up in TlImgName by bare file name; files
            // with no stored value (an empty result) are not checked at all. Otherwise the same
            // date-and-size fingerprint as in ChkStPageModified is hashed and compared, and the
            // first mismatch shows a message and returns true. A failure on one file is logged and
            // the loop moves on to the next.
            try
            {
                MD5 hashMD5 = new MD5();
                foreach (string file in files)
                {
                    string strFileName = Path.GetFileName(file);
                    StringBuilder strBldr = new StringBuilder();
                    strBldr.Append("SELECT [Value] FROM [dbo].[");
                    strBldr.Append("TlImgName");
                    strBldr.Append("] WHERE [ImageName] = '");
                    // Single quotes are doubled so a name containing an apostrophe stays inside
                    // the SQL string literal.
                    strBldr.Append(strFileName.Replace("'", "''"));
                    strBldr.Append("'");

                    try
                    {
                        string strMD5 = myConvertor.ToString(SQLFunctions.SelectOneField(strBldr.ToString(), connstring));
                        if (strMD5 != "")
                        {
                            // Separators are normalised to '/' as in ChkStPageModified, so the
                            // hash can match the stored one regardless of the machine's regional
                            // settings.
                            string date = File.GetLastWriteTime(file).ToString("MM/dd/yyyy");
                            if (date.Contains("-"))
                            {
                                date = date.Replace("-", "/");
                            }
                            if (date.Contains("."))
                            {
                                date = date.Replace(".", "/");
                            }
                            FileInfo fi = new FileInfo(file);
                            long sizeL = fi.Length;
                            string str = date + "!@#" + Convert.ToString(sizeL);
                            string strMd5 = hashMD5.getMD5ofStr(str);

                            if (strMd5 != strMD5)
                            {
                                ChangePWDandEixt(file);
                                return true;
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        myFunctionModel.TraceLineMsg(e.Message);
                    }
                }
            }
            catch (System.Exception e1)
            {
                myFunctionModel.TraceLineMsg(e1.Message);
            }

            return false;
        }


        /// <summary>
        /// Notify users and exit the program if the program files have been modified
        /// </summary>
        void ChangePWDandEixt(string fname)
        {
            // Only shows a message naming the file; it neither changes anything nor exits, and the
            // calling check returns true so that myApplication stops.
            try
            {
                MessageBox.Show("The original file " + fname + " has been modified! The program will exit! Please contact us to solve the problem!");
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }

        #endregion

        /// <summary>
        /// Delete expired part ordered history
        /// 365*3 days
        /// </summary>
        void DelPartOrderHistory()
        {
            // Deletes rows at least 1095 days (three 365-day years) old from three order tables in
            // one batch sent as a single command; DATEDIFF with dayofyear counts day boundaries
            // crossed. Failures are logged and never thrown.
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder strBldr = new StringBuilder();
                    strBldr.Append("DELETE FROM [dbo].[").Append("PastShipment").AppendLine("]");
                    strBldr.AppendLine("WHERE DATEDIFF(dayofyear,[DateOrdered],GETDATE())>=1095");

                    strBldr.Append("DELETE FROM [dbo].[").Append("Shipment").AppendLine("]");
                    strBldr.AppendLine("WHERE DATEDIFF(dayofyear,[OrderDate],GETDATE())>=1095");

                    strBldr.Append("DELETE FROM [dbo].[").Append("OrderPart").AppendLine("]");
                    strBldr.AppendLine("WHERE DATEDIFF(dayofyear,[OrderDate],GETDATE())>=1095");

                    SqlCommand select = conn.CreateCommand();
                    select.CommandText = strBldr.ToString();
                    conn.Open();
                    select.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }
        #region Event log



        void DelExpdEvntLog()
        {
            // Deletes event-log rows whose EventDT is more than 90 days old, e.g. an entry from 91
            // days ago is removed and one from exactly 90 days ago is kept. Errors are logged
            // only.
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder strBldr = new StringBuilder();
                    strBldr.Append("DELETE FROM [dbo].[").Append("EventLog").AppendLine("]");
                    strBldr.Append("WHERE DATEDIFF(dayofyear,[EventDT],GETDATE())>90");

                    SqlCommand select = conn.CreateCommand();
                    select.CommandText = strBldr.ToString();
                    conn.Open();
                    select.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }



        /// <summary>
        /// Read the dates of the event log entries
        /// </summary>
        void GetDelExpiredEventLog(List<DateTime> evtDate)
        {
            // Appends every EventDT value to the caller's list in the order the server returns
            // them; the list is not cleared first, and errors are rethrown to the caller.
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand select = conn.CreateCommand();
                    select.CommandText = "SELECT [EventDT] From [dbo].[EventLog]";
                    conn.Open();
                    using (SqlDataReader read = select.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            evtDate.Add(myConvertor.ToDateTime(read[0]));
                        }
                        read.Close();
                    }
                    conn.Close();
                }
            }
            catch
            {
                throw;
            }

        }
        #endregion

        #region Database Updating

        /// <summary>
        /// Seeds the Database folder with the main and picture databases, each .mdf with its log
        /// file, copied from the working directory only when the .mdf is missing; the user image
        /// database is seeded into TlImages the same way. Copy failures, such as a missing source
        /// file, throw to myApplication. When the main database file exists, CheckDatabase runs
        /// with the splash form's progress bar, so bgf must already exist.
        /// </summary>
        void UpdateDatabase()
        {
            //check the database file path if it exists, or it will be initialed at the local folder
            CreateDirectory("C:\\SAM\\Database\\");

            string BaseFileLoc = ".\\";
            string BaseFilePath = "C:\\SAM\\Database\\";
            if (!File.Exists(BaseFilePath + "TWMdb.mdf"))
            {
                // Overwrite is false, so existing files are never replaced; the Exists test above
                // keeps the .mdf copy from hitting an existing target.
                File.Copy(BaseFileLoc + "TWMdb.mdf", BaseFilePath + "TWMdb.mdf", false);
                File.Copy(BaseFileLoc + "TWMdb_log.ldf", BaseFilePath + "TWMdb_log.ldf", false);
            }
            if (!File.Exists(BaseFilePath + "TWTlPicsdb.mdf"))
            {
                File.Copy(BaseFileLoc + "TWTlPicsdb.mdf", BaseFilePath + "TWTlPicsdb.mdf", false);
                File.Copy(BaseFileLoc + "TWTlPicsdb_log.LDF", BaseFilePath + "TWTlPicsdb_log.LDF", false);
            }

            //copy the database file to \SAM\TlImages\UserOwnImgDB.mdf
            string TlImgFilePath = "C:\\SAM\\TlImages";
            CreateDirectory(TlImgFilePath);
            if (!File.Exists(TlImgFilePath + "\\UserOwnImgDB.mdf"))
            {
                File.Copy(BaseFileLoc + "UserOwnImgDB.mdf", TlImgFilePath + "\\UserOwnImgDB.mdf", false);
                File.Copy(BaseFileLoc + "UserOwnImgDB_log.ldf", TlImgFilePath + "\\UserOwnImgDB_log.ldf", false);
            }


            CreateDirectory("C:\\SAM\\Profile\\Tool\\");
            CreateDirectory("C:\\SAM\\Profile\\Holder\\");
            CreateDirectory("C:\\SAM\\Profile\\Extension\\");
            CreateDirectory("C:\\SAM\\Service Pack\\MachineLogo\\");
            CreateDirectory("C:\\SAM\\User Machine Logo\\");

            if (File.Exists(BaseFilePath + "TWMdb.mdf"))
            {
                CheckDatabase cDB = new CheckDatabase();
                cDB.DoWork(bgf.progressBar1);
            }
        }




        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders and does nothing for an
        /// existing folder, so the Exists check only skips a redundant call.
        /// </summary>
        void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        #endregion

        /// <summary>
        /// Builds the Windows service name for the instance found at start-up: the default instance
        /// runs as "MSSQLSERVER", a named instance as "MSSQL$" plus its name. If the service is
        /// running it is asked to stop, and the thread then sleeps a fixed 5 seconds instead of
        /// waiting for a Stopped status. A service in any other state is left alone.
        /// </summary>
        public static void StopSQLServer()
        {
            ServiceController serviceConAll;
            if (sqlInstanceName.ToUpper() == "MSSQLSERVER")
                serviceConAll = new ServiceController(sqlInstanceName);
            else
                serviceConAll = new ServiceController("MSSQL$" + sqlInstanceName);

            if (serviceConAll.Status.Equals(ServiceControllerStatus.Running))
            {
                serviceConAll.Stop();
                serviceConAll.Refresh();
                TimeSpan sleepTime = new TimeSpan(0, 0, 5);
                Thread.Sleep(sleepTime);
            }
        }

        /// <summary>
        /// Initial the empty jobtimer
        /// </summary>
        void InitialEmptyJobTime()
        {
            // Resets the template timer that CreateJobTimerObj copies into every slot, so this
            // must run before CreateJobTimers.
            TWformObject.Instance.EmptyJobTimer.startTime = new DateTime();
            TWformObject.Instance.EmptyJobTimer.timeAddedSecond = 0;
            TWformObject.Instance.EmptyJobTimer.timeOri = 0;
            TWformObject.Instance.EmptyJobTimer.uploadDate = "";
        }

        void UpdateTimeRunByUser()
        {
            //Save the time used
            TimeRunEnd = DateTime.Now.Ticks;
            // Ticks divided by 10,000,000 give whole seconds: a session of 900,000,000 ticks adds
            // 90 s, and with 3,600 s stored earlier the total becomes 3,690.
            long timeRunSec = (TimeRunEnd - TimeRunStart) / (1000 * 10000);
            timeRunSec += OriTimeUsed;
            // The seven lines put the seconds at index 2 and the version at index 4, exactly where
            // GetUsedTimeSec reads them back, so the line order must stay in step with that
            // method.
            StringBuilder str1 = new StringBuilder();
            str1.AppendLine("This file should not be changed!");
            str1.AppendLine(DateTime.Now.ToString());
            str1.AppendLine(timeRunSec.ToString());
            str1.AppendLine("Version:");
            str1.AppendLine(myStaticVar.Version);
            str1.AppendLine("All right reserved!");
            str1.AppendLine(DateTime.Now.ToString());

            UTF8twedf obj = new UTF8twedf();
            string encoded;
            // Encoded by UTF8twedf before storage; GetUsedTimeSec decodes it with the same helper.
            obj.UTF8EncodedFn(str1.ToString(), out encoded);
            string cmdstr;
            int t = 0;
            int returnValue = 0;

            cmdstr = SQLFunctions.CmdUpdateOneVal("Twtcf366dsecnw", "Value",
                                                    encoded, "Name", "twtmvsval");

            // The result is treated as rows affected: anything other than 1 means no row was
            // updated, so an insert of the same name and value is tried, at most twice (t = 1 and
            // t = 2).
            returnValue = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdstr);

            t = 1;
            while ((returnValue != 1) && (t < 3))
            {
                returnValue = SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "Twtcf366dsecnw",
                                                             "Name", "Value", "twtmvsval", encoded);
                t++;
            }

        }

        /// <summary>
        /// Calculate the max panel in table MachTaper based on Taper 40 and 50 tool respectively and compare them
        /// </summary>
        /// <returns></returns>
        static int MaxTW4050Count()
        {
            // Returns the larger slot count of two wall families: taper 40/30 tool walls at 160
            // positions per panel, and taper 50, HSK or Kern walls at 60 per panel. E.g. 3 panels
            // of the first kind and 5 of the second give max(480, 300) = 480.
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append("SELECT MAX(Panel) FROM [dbo].[");
            strBldr.Append("MachTaper");
            strBldr.Append("] WHERE [TWType] = '");
            strBldr.Append("ToolWall");
            strBldr.Append("' AND ([Taper] = '");
            strBldr.Append("40");
            strBldr.Append("' or [Taper] = '");
            strBldr.Append("30");
            strBldr.Append("')");

            int m40_30 = myConvertor.ToInt32(SQLFunctions.SelectOneField(strBldr.ToString(), myStaticVar.ConnStrTWMDB));

            // Empties the builder so it can be reused for the second query.
            strBldr.Remove(0, strBldr.Length);

            strBldr.Append("SELECT MAX(Panel) FROM [dbo].[");
            strBldr.Append("MachTaper");
            strBldr.Append("] WHERE [Taper] = '");
            strBldr.Append("50");
            strBldr.Append("' or [Taper] = '");
            strBldr.Append("HSK63");
            strBldr.Append("' or [Taper] = '");
            strBldr.Append("HSK100");
            // Kern walls with taper 40 or 30 count toward the 60-per-panel group; the first query
            // keeps them out of the 160 group by requiring TWType 'ToolWall'.
            strBldr.Append("' or ([Taper] ='");
            strBldr.Append("40");
            strBldr.Append("' AND [TWType] ='");
            strBldr.Append("Kern");
            strBldr.Append("') or ([Taper] ='");
            strBldr.Append("30");
            strBldr.Append("' AND [TWType] ='");
            strBldr.Append("Kern");
            strBldr.Append("')");

            int m50 = myConvertor.ToInt32(SQLFunctions.SelectOneField(strBldr.ToString(), myStaticVar.ConnStrTWMDB));

            return Math.Max(m40_30 * 160, m50 * 60);
        }

        /// <summary>
        /// The tool array is enlarged only when more than 320 slots are needed; otherwise the first
        /// 320 slots of the existing array are filled. Every slot in range gets a new Tool copied
        /// from EmptyTool.
        /// </summary>
        public static void CreateTools()
        {
            int numMax = MaxTW4050Count();
            if (numMax > 320)
            {
                Array.Resize(ref TWformObject.Instance.tool, numMax);
                CreateTlObj(0, numMax);
            }
            else
            {
                CreateTlObj(0, 320);
            }
        }

        /// <summary>
        /// Common tools are created only when CMTlmaxPanel is positive, with the same 320-slot rule
        /// as CreateTools but sized by MaxCMTlCount.
        /// </summary>
        public static void CreateCMTools()
        {
            if (myStaticVar.CMTlmaxPanel > 0)
            {
                int numMax = MaxCMTlCount();
                if (numMax > 320)
                {
                    Array.Resize(ref TWformObject.Instance.comTool, numMax);
                    CreateCMTlObj(0, numMax);
                }
                else
                {
                    CreateCMTlObj(0, 320);
                }
            }
        }

        /// <summary>
        /// Reads the Panel value of a CM40 row (not a MAX over rows) and allows 160 positions per
        /// panel, e.g. 2 panels give 320 slots.
        /// </summary>
        static int MaxCMTlCount()
        {
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append("SELECT [Panel] FROM [dbo].[");
            strBldr.Append("MachTaper");
            strBldr.Append("] WHERE [Taper] = '");
            strBldr.Append("CM40");
            strBldr.Append("'");

            int m40 = myConvertor.ToInt32(SQLFunctions.SelectOneField(strBldr.ToString(), myStaticVar.ConnStrTWMDB));



            return m40 * 160;
        }

        /// <summary>
        /// Highest MachCount across all MachTaper rows, used to size the machine array.
        /// </summary>
        static int MaxMachCount()
        {
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append("SELECT MAX(MachCount) FROM [dbo].[");
            strBldr.Append("MachTaper");
            strBldr.Append("]");

            int m = myConvertor.ToInt32(SQLFunctions.SelectOneField(strBldr.ToString(), myStaticVar.ConnStrTWMDB));

            return m;
        }
        /// <summary>
        /// At least 4 machine slots are created; the array grows only when the database asks for
        /// more.
        /// </summary>
        public static void CreateMachines()
        {
            int numMax = MaxMachCount();
            if (numMax > 4)
            {
                Array.Resize(ref TWformObject.Instance.machine, numMax);
                CreateMachObj(0, numMax);
            }
            else
            {
                CreateMachObj(0, 4);
            }
        }

        /// <summary>
        /// Sized from the machine array, so CreateMachines must run first. Each of the three timer
        /// arrays grows to match when more than 4 machines exist, and then every slot is reset from
        /// EmptyJobTimer.
        /// </summary>
        public static void CreateJobTimers()
        {
            int numMax = TWformObject.Instance.machine.Length;
            if (numMax > 4)
            {
                for (int i = 0; i < 3; i++)
                {
                    Array.Resize(ref TWformObject.Instance.jobTimer[i], numMax);
                }
                CreateJobTimerObj(0, numMax);
            }
            else
            {
                CreateJobTimerObj(0, 4);
            }
        }

        /// <summary>
        /// Fills slots start to End-1 with fresh copies of the empty template; the array must
        /// already hold at least End elements.
        /// </summary>
        static void CreateTlObj(int start, int End)
        {
            for (int i = start; i < End; i++)
            {
                TWformObject.Instance.tool[i] = new Tool();
                TWformObject.Instance.tool[i].CopyDataFromTool(TWformObject.Instance.EmptyTool);
            }
        }

        static void CreateCMTlObj(int start, int End)
        {
            for (int i = start; i < End; i++)
            {
                TWformObject.Instance.comTool[i] = new CMTool();
                TWformObject.Instance.comTool[i].CopyDataFromCMTool(TWformObject.Instance.EmptyCMTool);
            }
        }

        /// <summary>
        /// Initialize the machine object
        /// </summary>
        /// <param name="start"></param>
        /// <param name="End"></param>
        public static void CreateMachObj(int start, int End)
        {
            // Same pattern as CreateTlObj: each slot in range gets a new Machine copied from
            // EmptyMachine, and the array must already hold End elements.
            for (int i = start; i < End; i++)
            {
                TWformObject.Instance.machine[i] = new Machine();
                TWformObject.Instance.machine[i].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
            }
        }

        /// <summary>
        /// Initialize the job timer objects from start on; the timers before start are kept.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="End"></param>
        public static void CreateJobTimerObj(int start, int End)
        {
            // Each of the three timer arrays is resized to exactly End, shrinking it if longer,
            // and slots from start onward are overwritten with copies of EmptyJobTimer through the
            // ref parameter.
            for (int i = 0; i < 3; i++)
            {
                Array.Resize(ref TWformObject.Instance.jobTimer[i], End);
                for (int j = start; j < End; j++)
                {
                    myFunctionModel.CopyJobTimer(ref TWformObject.Instance.jobTimer[i][j], TWformObject.Instance.EmptyJobTimer);
                }
            }
        }
        #region Consumable Presetter

        /// <summary>
        /// Loads serial-port settings from the Presetter row with ID 1 into the shared presetter
        /// object; with no such row nothing changes. Text columns are turned into Parity, StopBits,
        /// Handshake and Encoding values by myFunctionModel converters, and exceptions go to the
        /// caller.
        /// </summary>
        public void PresetterDataFrmDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strBldr = new StringBuilder();
                strBldr.Append("SELECT [Port],[BaudRate],[Parity],[DataBits],[StopBits],[Handshake],[Encoding],[Activated],[SetOn] FROM [dbo].[");
                strBldr.Append("Presetter");
                strBldr.Append("] WHERE [ID] ='1'");

                SqlCommand select = conn.CreateCommand();
                select.CommandText = strBldr.ToString();
                conn.Open();
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TWformObject.Instance.presetter.Name = "Presetter";
                        TWformObject.Instance.presetter.PortName = myConvertor.ToString(reader[0]);
                        TWformObject.Instance.presetter.BaudRate = myConvertor.ToInt32(reader[1]);
                        TWformObject.Instance.presetter.myParity = myFunctionModel.myConvertToParity(reader[2]);
                        TWformObject.Instance.presetter.DataBits = myConvertor.ToInt32(reader[3]);
                        TWformObject.Instance.presetter.myStopBits = myFunctionModel.myConvertToStopBits(reader[4]);
                        TWformObject.Instance.presetter.myHandshake = myFunctionModel.myConvertToHandshake(reader[5]);
                        TWformObject.Instance.presetter.myEncoding = myFunctionModel.myConvertToEncoding(reader[6]);
                        TWformObject.Instance.presetter.Activated = myConvertor.ToBool(reader[7]);
                        TWformObject.Instance.presetter.SetOn = myConvertor.ToBool(reader[8]);
                    }
                    reader.Close();
                }
                conn.Close();

            }
        }


        /// <summary>
        /// Inserts a default scanner row: no port, 9600 baud, no parity, 8 data bits, one stop bit,
        /// XOnXOff handshake, default encoding, not activated and not set on. On success the
        /// settings are reloaded with ScannerDataFrmDB; if the command did not affect exactly one
        /// row, an exception is thrown.
        /// </summary>
        void InsertScanerData()
        {
            //insert scanner data into database
            StringBuilder strBldr1 = new StringBuilder();
            strBldr1.Append("INSERT INTO [dbo].[");
            strBldr1.Append("Presetter");
            strBldr1.Append("] ([Name],[Port],[BaudRate],[Parity],[DataBits],[StopBits],[Handshake],[Encoding],[Activated],[SetOn]) VALUES (");
            strBldr1.Append("'Scanner','','9600','None','8','One','XOnXOff','Default','");
            // StringBuilder.Append(bool) writes "False", which SQL Server converts when storing
            // into a bit column.
            strBldr1.Append(false);
            strBldr1.Append("','");
            strBldr1.Append(false);
            strBldr1.Append("')");

            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBldr1.ToString()) == 1)
            {
                ScannerDataFrmDB();
            }
            else
            {
                throw new Exception("Failed to save data!");
            }

        }

        /// <summary>
        /// read in scanner data from database
        /// </summary>
        /// <returns></returns>
        public bool ScannerDataFrmDB()
        {
            // Reads the Presetter row with ID 2 into the shared scanner object and returns true,
            // or returns false when that row does not exist; exceptions go to the caller.
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strBldr = new StringBuilder();
                strBldr.Append("SELECT [Name],[Port],[BaudRate],[Parity],[DataBits],[StopBits],[Handshake],[Encoding],[Activated],[SetOn] FROM [dbo].[");
                strBldr.Append("Presetter");
                strBldr.Append("] WHERE [ID] ='2'");

                SqlCommand select = conn.CreateCommand();
                select.CommandText = strBldr.ToString();
                conn.Open();
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    //if there are data
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            TWformObject.Instance.Scanner.Name = myConvertor.ToString(reader[0]);
                            TWformObject.Instance.Scanner.PortName = myConvertor.ToString(reader[1]);
                            TWformObject.Instance.Scanner.BaudRate = myConvertor.ToInt32(reader[2]);
                            TWformObject.Instance.Scanner.myParity = myFunctionModel.myConvertToParity(reader[3]);
                            TWformObject.Instance.Scanner.DataBits = myConvertor.ToInt32(reader[4]);
                            TWformObject.Instance.Scanner.myStopBits = myFunctionModel.myConvertToStopBits(reader[5]);
                            TWformObject.Instance.Scanner.myHandshake = myFunctionModel.myConvertToHandshake(reader[6]);
                            TWformObject.Instance.Scanner.myEncoding = myFunctionModel.myConvertToEncoding(reader[7]);
                            TWformObject.Instance.Scanner.Activated = myConvertor.ToBool(reader[8]);
                            TWformObject.Instance.Scanner.SetOn = myConvertor.ToBool(reader[9]);
                        }
                        reader.Close();
                        return true;
                    }

                    reader.Close();
                }

                conn.Close();
            }
            return false;
        }
        /// <summary>
        /// check if scanner daa exist in database
        /// </summary>
        /// <returns></returns>
        public bool ChkScannerExist()
        {
            // Runs the same ID 2 query as ScannerDataFrmDB but only reports whether a row exists,
            // loading nothing.
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strBldr = new StringBuilder();
                strBldr.Append("SELECT [Name] FROM [dbo].[");
                strBldr.Append("Presetter");
                strBldr.Append("] WHERE [ID] ='2'");

                SqlCommand select = conn.CreateCommand();
                select.CommandText = strBldr.ToString();
                conn.Open();
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    //if there are data
                    if (reader.HasRows)
                    {
                        reader.Close();
                        return true;
                    }

                    reader.Close();
                }

                conn.Close();
            }
            return false;
        }

        /// <summary>
        /// delete the scanner item from database
        /// </summary>
        /// <returns></returns>
        public void DelScanner()
        {
            // Removes every Scanner row other than the one with ID 2, so duplicates added by
            // earlier inserts do not remain.
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strBldr = new StringBuilder();
                strBldr.Append("DELETE FROM [dbo].[");
                strBldr.Append("Presetter");
                strBldr.Append("] WHERE [Name] ='Scanner' AND [ID] <> 2");

                SqlCommand select = conn.CreateCommand();
                select.CommandText = strBldr.ToString();
                conn.Open();

                select.ExecuteReader();

                conn.Close();
            }
        }

        #endregion

        #region Time Used
        /// <summary>
        /// The stored text is decoded and split into lines; index 2 holds the seconds and index 4
        /// the version, matching what UpdateTimeRunByUser writes. With exactly four lines only the
        /// seconds are read, and fewer lines leave both outputs at their defaults. Convert.ToInt64
        /// throws on a non-numeric line, and that exception reaches myApplication.
        /// </summary>
        void GetUsedTimeSec(out long timeSec, out string version)
        {
            timeSec = 0;
            version = string.Empty;

            string BaseFilePath = "C:\\SAM\\Database\\";
            // Without the main database file there is nothing to read, so the defaults of 0 and
            // empty are returned.
            if (!File.Exists(BaseFilePath + "TWMdb.mdf"))
            {
                return;
            }

            string encoded = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Twtcf366dsecnw", "Value", "Name", "twtmvsval"), myStaticVar.ConnStrTWMDB));
            string message;
            UTF8twedf obj = new UTF8twedf();
            obj.UTF8DecodedStringFn(encoded, out message);

            // Both Windows and Unix line endings are accepted, and empty entries are kept so the
            // line indexes stay fixed.
            string[] msg = message.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            if (msg.Length > 4)
            {
                timeSec = Convert.ToInt64(msg[2]);
                version = msg[4];
            }
            else if (msg.Length > 3)
            {
                timeSec = Convert.ToInt64(msg[2]);
            }
        }



        /// <summary>
        /// Turns the allowed period into seconds and compares it with the total run time, earlier
        /// sessions included. The period is one year plus the gap from a fixed day of the due year
        /// to the due day: in a non-leap year that fixed day is day 280, so a due day of 300 gives
        /// 20 and 365 + 20 = 385 days, or 33,264,000 seconds. Reaching that total sets dayLeft to
        /// 0; otherwise dayLeft keeps the value getDaysLeft gave it.
        /// </summary>
        void CheckTimeUsed()
        {
            DateTime OriDate = new DateTime(myStaticVar.DueDay.Year, 10, 7);
            int restDays = myStaticVar.DueDay.DayOfYear - OriDate.DayOfYear;
            int dayCountFrmOri;
            if (DateTime.IsLeapYear(myStaticVar.DueDay.Year))
                dayCountFrmOri = 366 + restDays;
            else
                dayCountFrmOri = 365 + restDays;

            long secDayOri = dayCountFrmOri * 24 * 3600;
            long TimeRunEnd1 = DateTime.Now.Ticks;

            // Same tick-to-second conversion as UpdateTimeRunByUser, measured up to now rather
            // than to the session's end.
            long timeRunFrmBgn = (TimeRunEnd1 - TimeRunStart) / (1000 * 10000);
            timeRunFrmBgn += OriTimeUsed;

            if (timeRunFrmBgn >= secDayOri)
            {
                myStaticVar.dayLeft = 0;
            }
        }
        #endregion
        #region Machine Setting
        /// <summary>
        /// First restores JobTime from BackupJbTime for the current job of every machine marked
        /// running, then marks all machines as not running. The reader stays open on one connection
        /// while each UPDATE runs through SQLFunctions.UpdateTables on its own.
        /// </summary>
        void setAllMachOff()
        {
            //update the remaining job timer for current jobs after the machine is set to OnCrash
            StringBuilder strBldr = new StringBuilder();
            strBldr.Append("SELECT [MA].[CNCID],[MA].[ActiveFolder],[MA].[JobProgram],[MCJB].[BackupJbTime] FROM [dbo].[");
            strBldr.Append("MachCurrentJob");
            strBldr.Append("] AS [MCJB],[dbo].[");
            strBldr.Append("Machine");
            strBldr.AppendLine("] AS [MA]");
            strBldr.Append("WHERE [MA].[RunOn] ='");
            strBldr.Append(true);
            // Only machines whose JobProgram matches their MachCurrentJob entry are restored;
            // running machines without a matching job row are simply switched off by the final
            // update.
            strBldr.Append("' AND [MA].[CNCID] = [MCJB].[MachineID] AND [MA].[JobProgram] =[MCJB].[JobFile]");

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand select = conn.CreateCommand();
                select.CommandText = strBldr.ToString();
                conn.Open();
                using (SqlDataReader read = select.ExecuteReader())
                {
                    while (read.Read())
                    {
                        string machineID = myConvertor.ToString(read[0]);
                        string activeFolder = myConvertor.ToString(read[1]);
                        string jobFile = myConvertor.ToString(read[2]);
                        int backupJbTime = myConvertor.ToInt32(read[3]);

                        // The shared builder can be reused inside the loop because CommandText
                        // already holds its own copy of the query string.
                        strBldr.Remove(0, strBldr.Length);
                        strBldr.Append("UPDATE [dbo].[MachCurrentJob] SET [JobTime] ='");
                        strBldr.Append(backupJbTime);
                        strBldr.Append("' WHERE [MachineID] ='");
                        strBldr.Append(machineID.Replace("'", "''"));
                        strBldr.Append("' AND [JobFile] ='");
                        strBldr.Append(jobFile.Replace("'", "''"));
                        strBldr.Append("'");

                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBldr.ToString());
                    }
                    read.Close();
                }
                conn.Close();
            }


            strBldr.Remove(0, strBldr.Length);
            strBldr.Append("UPDATE [dbo].[");
            strBldr.Append("Machine");
            strBldr.Append("] SET [RunOn] = '");
            strBldr.Append(false);
            strBldr.Append("'");

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBldr.ToString());

        }
        #endregion
        /// <summary>
        /// After the activation check it builds the object arrays, resets machines, loads all data
        /// and reads settings, then loops: each pass runs one form with Application.Run, which
        /// returns when that form closes, and the next form is chosen from TWformObject.Run. The
        /// loop ends when Run is empty or "ExitProgram"; a name not in the switch clears Run and so
        /// ends it too.
        /// </summary>
        void ProgramRun(ProgressBar pb)
        {
            string tmpAct = SQLFunctions.GetActivationCode();
            // One specific stored activation code is replaced with a fixed value without telling
            // the user.
            if (tmpAct == "A9829FC972918AD50C5192BC12B38C72")
            {
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("MiscString", "Value", "9A67304EJ596C6DA2W45HKJIEK34ZE3U", "Name", "ActivationCode"));

            }
            myFunctionModel.TraceLineMsg("Check Activation code and retrieve data from it.");

            myFunctionModel.TraceLineMsg("Set machine type [MA].");
            myStaticVar.MachTlTypeChosen = "MA";
            // When neither system ID matches, the activation dialog is shown; if the shared
            // activation flag is still false afterwards, the application exits and no forms run.
            if (!ChkActivateionCodeAndRetrieveData())
            {
                ActivationCode AcCodeFrm1 = new ActivationCode(true);
                AcCodeFrm1.ShowDialog();
                if (!myStaticVar.SAMActivated)
                {
                    Application.Exit();
                    return;
                }
            }




            /***Create Controls for New Session***/
            myFunctionModel.TraceLineMsg("Initialize empty jobtimer.");
            // Must precede CreateJobTimers, which copies this template into every timer slot.
            InitialEmptyJobTime();



            //set the sub folders for the user job programs
            myFunctionModel.TraceLineMsg("Set SAM job path.");
            myFunctionModel.SetSAMJobsPath();

            myStaticVar.Alias = "Master";

            pb.Value = 65;
            myFunctionModel.TraceLineMsg("Initialize Tool and Common tool arrays");
            // The order matters: job timers are sized from the machine array, and every array must
            // exist before the Input*Data calls below fill them.
            CreateTools();
            CreateCMTools();
            pb.Value = 68;
            myFunctionModel.TraceLineMsg("Initialize machine arrays.");
            CreateMachines();

            pb.Value = 70;
            myFunctionModel.TraceLineMsg("Initialize jobtimer arrays.");
            CreateJobTimers();

            pb.Value = 75;
            myFunctionModel.TraceLineMsg("Reset all machine to OFF.");
            // Clearing running states before InputMachData means machines are read back as off,
            // with the job times of their running jobs restored.
            setAllMachOff();

            myFunctionModel.TraceLineMsg("Read machine data from database.");
            SQLFunctions.InputMachData(myStaticVar.MachTlTypeChosen);

            myFunctionModel.TraceLineMsg("Read job original time for machine current job");
            SQLFunctions.InputJbTimerData(myStaticVar.MachTlTypeChosen);


            myFunctionModel.TraceLineMsg("Read presetter data from database");
            PresetterDataFrmDB();

            pb.Value = 78;
            myFunctionModel.TraceLineMsg("Check scanner data.");
            // Duplicate scanner rows are removed first; if the ID 2 row cannot be read and does
            // not exist, a default row is inserted and loaded.
            DelScanner();
            if (!ScannerDataFrmDB())
            {
                if (!ChkScannerExist())
                {
                    InsertScanerData();
                }
            }



            pb.Value = 80;
            myFunctionModel.TraceLineMsg("Read tool data from database.");
            SQLFunctions.InputToolData(myStaticVar.MachTlTypeChosen);

            pb.Value = 84;
            myFunctionModel.TraceLineMsg("Read holder data from database.");
            SQLFunctions.InputTlHdData(myStaticVar.MachTlTypeChosen);

            pb.Value = 88;
            myFunctionModel.TraceLineMsg("Read Common tool assembly data from database.");
            SQLFunctions.InputCMTlAssmblyData(myStaticVar.MachTlTypeChosen);

            myFunctionModel.TraceLineMsg("Read Bin tool assembly data from database.");
            SQLFunctions.InputBinTlAssmblyData(myStaticVar.MachTlTypeChosen);

            pb.Value = 92;
            myFunctionModel.TraceLineMsg("Read Common tool data from database.");
            SQLFunctions.InputCMTlData();

            myFunctionModel.TraceLineMsg("Read tool timestamp value.");
            SQLFunctions.InputTimeStamp(myStaticVar.MachTlTypeChosen);

            myFunctionModel.TraceLineMsg("Read Common tool timestamp value.");
            SQLFunctions.InputTimeStampCMTl("CM40");

            pb.Value = 95;

            // Starts the form loop at the disclaimer unless an exit was already requested.
            if (TWformObject.Run != "ExitProgram")
                TWformObject.Run = typeof(Disclaimer).Name;

            myStaticVar.MachGroupChosen = 0;
            // Each setting below is read in its own try block, so a failure only leaves that one
            // setting unchanged and adds a log line.
            try
            {
                myFunctionModel.TraceLineMsg("Get the top material ID.");
                string commandr = "Select Top 1 [PMaterialID] FROM [dbo].[PartMaterial]";
                myStaticVar.SelMaterialID = myConvertor.ToInt32(SQLFunctions.SelectOneField(commandr, myStaticVar.ConnStrTWMDB));
                SQLFunctions.ReadMaterialData();
            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: Failed to get the top material ID!");
            }
            try
            {
                myFunctionModel.TraceLineMsg("Get tool wall and Common tool view values.");
                // Only the "Hardware" buy type reads the saved tool wall and common tool views;
                // any other type falls back to the list views.
                if (myFunctionModel.GetBuyType() == "Hardware")
                {
                    myStaticVar.TWView = myConvertor.ToString(SQLFunctions.SelectOneField(
                                                SQLFunctions.CmdSelect("MiscString", "Value",
                                                                       "Name", "TWView"), myStaticVar.ConnStrTWMDB));

                    myStaticVar.CMTlStyle = myConvertor.ToString(SQLFunctions.SelectOneField(
                                                    SQLFunctions.CmdSelect("MiscString", "Value",
                                                                           "Name", "CMTlView"), myStaticVar.ConnStrTWMDB));
                }
                else
                {
                    myStaticVar.TWView = "TWListView";
                    myStaticVar.CMTlStyle = "CMListView";
                }

            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: failed to get tool wall and Common tool view values!");
            }
            try
            {
                myFunctionModel.TraceLineMsg("Get ReportRtnTl value.");
                myStaticVar.RptNotRtnTl = myConvertor.ToBool(SQLFunctions.SelectOneField(
                                        SQLFunctions.CmdSelect("MiscBool", "Value",
                                                               "Name", "ReportRtnTl"), myStaticVar.ConnStrTWMDB));

            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: failed to get 'ReportRtnTl' value!");
            }
            try
            {
                myStaticVar.TlLifeOn = myConvertor.ToBool(SQLFunctions.SelectOneField(
                                        SQLFunctions.CmdSelect("MiscBool", "Value",
                                                               "Name", "ToolLife"), myStaticVar.ConnStrTWMDB));

            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: failed to get 'ToolLife' value!");
            }
            try
            {
                myStaticVar.UnitType = myConvertor.ToString(SQLFunctions.SelectOneField(
                                        SQLFunctions.CmdSelect("MiscString", "Value",
                                                               "Name", "UnitType"), myStaticVar.ConnStrTWMDB));
            }
            catch
            {
                myFunctionModel.TraceLineMsg("Exception: failed to get 'UnitType' value!");
            }



            pb.Value = 100;
            pb.Visible = false;

            // Hidden rather than disposed; myApplication disposes it after this method returns.
            bgf.Hide();

            ActivationCode actCheck = new ActivationCode();
            actCheck.ChkAdvancedVerIsNullAndTurnOnBasic();
            if (toTurnOnBasicVerFlag)
            {
                MasterAccount mAcFrm = new MasterAccount();
                mAcFrm.TurnOnBasic();
            }

            myFunctionModel.TraceLineMsg("Check if it is to run or exit the program.");

            while (!TWformObject.Run.Equals(string.Empty) && TWformObject.Run != "ExitProgram")
            {
                // For time-limited use, dayLeft is recomputed before every form: first from the
                // calendar by getDaysLeft, then zeroed by CheckTimeUsed if the run-time budget is
                // spent. Either way an expired state forces the disclaimer form for this pass.
                if (!myStaticVar.TimeUnlimited)
                {
                    myFunctionModel.TraceLineMsg("Limited time use of tool wall.");
                    myStaticVar.dayLeft = getDaysLeft(myStaticVar.DueDay);
                    myFunctionModel.TraceLineMsg("Days left: " + myStaticVar.dayLeft.ToString());
                    myFunctionModel.TraceLineMsg("Check the actural use time of the program.");
                    CheckTimeUsed();

                    if (myStaticVar.dayLeft <= 0)
                    {
                        myFunctionModel.TraceLineMsg("The program expired.");
                        TWformObject.Run = typeof(Disclaimer).Name;
                    }

                }

                // Apart from the expiry check above and the default branch, the loop never changes
                // Run, so the next form is whatever value Run holds when Application.Run returns.
                switch (TWformObject.Run)
                {
                    case "Disclaimer":
                        myFunctionModel.TraceLineMsg("Run Disclaimer.");

                        Application.Run(new Disclaimer());
                        break;
                    case "LoginFrm":
                        myFunctionModel.TraceLineMsg("Run LoginFrm (login page).");
                        Application.Run(new LoginFrm());
                        break;
                    case "MainForm":
                        myFunctionModel.TraceLineMsg("Run MainFrom (tool wall main page).");
                        Application.Run(new CaldeVo.Mainpage.MainForm());

                        break;
                    case "WelcomeFrm":
                        myFunctionModel.TraceLineMsg("Run WelcomFrm (Welcome page).");
                        Application.Run(new WelcomeFrm());
                        break;
                    case "FSCalcuFrm":
                        myFunctionModel.TraceLineMsg("Run FSCalcuFrm (feed and speed calculation page).");
                        Application.Run(new FSCalcuFrm());
                        break;
                    case "InstallCarbide":
                        myFunctionModel.TraceLineMsg("Run InstallCarbide (install tool consumables).");
                        Application.Run(new InstallCarbide());
                        break;
                    case "TlData":
                        myFunctionModel.TraceLineMsg("Run TlData (master tool main page).");
                        Application.Run(new TlData());
                        break;
                    case "TlDataAlias":
                        myFunctionModel.TraceLineMsg("Run TlDataAlias (alias tool main page).");
                        Application.Run(new TlDataAlias());
                        break;
                    case "TlTypeSel":
                        myFunctionModel.TraceLineMsg("Run TlTypeSel (tool type selection page).");
                        Application.Run(new TlTypeSel());
                        break;
                    case "TStatus":
                        myFunctionModel.TraceLineMsg("Run ToolStatus (change tool status page).");
                        Application.Run(new TStatus());
                        break;
                    case "TW40":
                        myFunctionModel.TraceLineMsg("Run TW40 (taper 40 tool wall with 160 positions).");
                        Application.Run(new TW40());
                        break;
                    case "TW50":
                        myFunctionModel.TraceLineMsg("Run TW50 (taper 50 tool wall with 60 positions).");
                        Application.Run(new TW50());
                        break;
                    case "TlSrchCenter":
                        myFunctionModel.TraceLineMsg("Run TlSearchCenter (tool search center page).");
                        Application.Run(new TlSrchCenter());
                        break;
                    case "SearchTlFrm":
                        myFunctionModel.TraceLineMsg("Run SearchTlFrm (search tool by length).");
                        Application.Run(new SearchTlFrm());
                        break;
                    case "TlHdFrm":
                        myFunctionModel.TraceLineMsg("Run TlHdFrm (master holder page).");
                        Application.Run(new TlHdFrm());
                        break;
                    case "TlHdAliasFrm":
                        myFunctionModel.TraceLineMsg("Run TlHdAliasFrm (alias holder page).");
                        Application.Run(new TlHdAliasFrm());
                        break;
                    case "StatisticFrm":
                        myFunctionModel.TraceLineMsg("Run StatisticFrm");
                        Application.Run(new StatisticFrm());
                        break;
                    case "BinTlListViewFrm":
                        myFunctionModel.TraceLineMsg("Run BinTlListViewFrm (all Bin tools).");
                        Application.Run(new BinTlListViewFrm());
                        break;
                    case "BinTlDataFrm":
                        myFunctionModel.TraceLineMsg("Run BinTlDataFrm (Bin tool data main page).");
                        Application.Run(new BinTlDataFrm());
                        break;
                    case "KernPanelFrm":
                        myFunctionModel.TraceLineMsg("Run Kern (taper 40 tool wall with 60 positions).");
                        Application.Run(new KernPanelFrm());
                        break;
                    case "ConsumFrm":
                        myFunctionModel.TraceLineMsg("Run ConsumFrm (Consumables main page).");
                        Application.Run(new ConsumFrm());
                        break;
                    case "FullConsumList":
                        myFunctionModel.TraceLineMsg("Run FullConsumList (show all consumables).");
                        Application.Run(new FullConsumList());

                        break;
                    case "FullReOrderList":
                        myFunctionModel.TraceLineMsg("Run FullReOrderList (Show all re-order lists).");
                        Application.Run(new FullReOrderList());
                        break;
                    case "OrderByVendor":
                        myFunctionModel.TraceLineMsg("Run OrderByVendor (show all vendors).");
                        Application.Run(new OrderByVendor());
                        break;
                    case "OrderListForm":
                        myFunctionModel.TraceLineMsg("Run OrderListForm (show all order items).");
                        Application.Run(new OrderListForm());
                        break;
                    case "ShipmentFrm":
                        myFunctionModel.TraceLineMsg("Run ShipmentFrm (show all ordered items).");
                        Application.Run(new ShipmentFrm());
                        break;
                    case "PastShipFrm":
                        myFunctionModel.TraceLineMsg("Run PastShipFrm (show all order item history).");
                        Application.Run(new PastShipFrm());
                        break;
                    case "TlTranMainFrm":
                        myFunctionModel.TraceLineMsg("Run TlTranMainFrm (tool transfer main page).");
                        Application.Run(new TlTranMainFrm());
                        break;
                    case "TlPlacement":
                        myFunctionModel.TraceLineMsg("Run TlPlacement (tool placement page).");
                        Application.Run(new TlPlacement());
                        break;
                    case "ViewTlInMach":
                        myFunctionModel.TraceLineMsg("Run ViewTlInMach (view all tools in machine in tool transfer module).");
                        Application.Run(new ViewTlInMach());
                        break;
                    case "JobSelect":
                        myFunctionModel.TraceLineMsg("Run JobSelect (SAM job selection main page).");

                        Application.Run(new JobSelect());
                        break;
                    case "PktSelection":
                        myFunctionModel.TraceLineMsg("Run PktSelection (SAM tool setup page).");
                        Application.Run(new PktSelection());
                        break;
                    case "SAMTlPlace":
                        myFunctionModel.TraceLineMsg("Run SAMTlPace (SAM tool placement page).");
                        Application.Run(new SAMTlPlace());
                        break;
                    case "SAM007Frm":
                        myFunctionModel.TraceLineMsg("Run SAM007Frm (SAM 007 offset page).");
                        Application.Run(new SAM007Frm());
                        break;
                    case "GcodeEditorFrm":
                        myFunctionModel.TraceLineMsg("Run GcodeEditorFrm (SAM job upload page).");
                        Application.Run(new GcodeEditorFrm());
                        break;
                    case "SAM8":
                        myFunctionModel.TraceLineMsg("Run SAM8 (Select machine to run a job in SAM).");
                        Application.Run(new SAM8());
                        break;
                    case "NotRtndTlFrm":
                        myFunctionModel.TraceLineMsg("Run NotRtndTlFrm (Not Returned Tool).");
                        Application.Run(new NotRtndTlFrm());
                        break;
                    case "TWListViewFrm":
                        myFunctionModel.TraceLineMsg("Run TWListView.");
                        Application.Run(new TWListViewFrm(false));
                        break;
                    case "MachStatusFrm":
                        myFunctionModel.TraceLineMsg("Run MachStatusFrm (select a machine in MachineStatus module).");
                        Application.Run(new MachStatusFrm());
                        break;
                    case "MachSetup":
                        myFunctionModel.TraceLineMsg("Run MachSetup (machine setup data page).");
                        Application.Run(new CaldeVo.MachineStatus.MachSetup());
                        break;
                    case "NameEdit":
                        myFunctionModel.TraceLineMsg("Run NameEdit (input/edit machine name).");
                        Application.Run(new NameEdit());
                        break;
                    case "FixPktFrm":
                        myFunctionModel.TraceLineMsg("Run FixPktFrm (lock/unlock machine pocket).");
                        Application.Run(new FixPktFrm());
                        break;
                    case "_07OptFrm":
                        myFunctionModel.TraceLineMsg("Run _07OptFrm (set machine XYZ values).");
                        Application.Run(new _07OptFrm());
                        break;
                    case "MachCOM":
                        myFunctionModel.TraceLineMsg("Run MachCOM (set machine serial \"COM\" port data).");
                        Application.Run(new MachCOM());
                        break;
                    case "SetMainFrm":
                        myFunctionModel.TraceLineMsg("Run SetMainFrm (\"Settings\" main page).");
                        Application.Run(new SetMainFrm());
                        break;
                    case "MaterialSet":
                        myFunctionModel.TraceLineMsg("Run MaterialSet (create/edit material name).");
                        Application.Run(new MaterialSet());
                        break;
                    case "MasterAccount":
                        myFunctionModel.TraceLineMsg("Run MasterAccount (change master passcode for master account).");
                        Application.Run(new MasterAccount());
                        break;
                    case "UserAccount":
                        myFunctionModel.TraceLineMsg("Run UserAccount (change user passcode for user account).");
                        Application.Run(new UserAccount());
                        break;
                    case "TlSetting":
                        myFunctionModel.TraceLineMsg("Run TlSetting (tool setting page in \"Settngs\" module)");
                        Application.Run(new TlSetting());
                        break;
                    case "SystemControl":
                        myFunctionModel.TraceLineMsg("Run SystemControl (system control page in \"Settings\").");
                        Application.Run(new SystemControl());
                        break;
                    case "EventLogFrm":
                        myFunctionModel.TraceLineMsg("Run EventLogFrm (event log page).");
                        Application.Run(new EventLogFrm());
                        break;
                    case "AddressEdit":
                        myFunctionModel.TraceLineMsg("Run AddressEdit (company address page)");
                        Application.Run(new AddressEdit());
                        break;
                    case "OrderDesk":
                        myFunctionModel.TraceLineMsg("Run OrderDesk (order item output selection page).");
                        Application.Run(new OrderDesk());
                        break;
                    case "PrinterSet":
                        myFunctionModel.TraceLineMsg("Run PrinterSet (printer selection page).");
                        Application.Run(new PrinterSet());
                        break;
                    case "RadiusOffsetFrm":
                        myFunctionModel.TraceLineMsg("Run RadiusOffsetFrm (Offset type selection page).");
                        Application.Run(new RadiusOffsetFrm());
                        break;
                    case "ImperMetric":
                        myFunctionModel.TraceLineMsg("Run ImperMetric (system unit type selection page)");
                        Application.Run(new ImperMetric());
                        break;
                    case "MoveTlFrm":
                        myFunctionModel.TraceLineMsg("Run MoveTlFrm (move tool page in \"Settings\" module).");
                        Application.Run(new MoveTlFrm());
                        break;
                    case "MTUFrm":
                        myFunctionModel.TraceLineMsg("Run MTUFrm (machine tool unload page).");
                        Application.Run(new MTUFrm());
                        break;
                    case "ConsumTemplate":
                        myFunctionModel.TraceLineMsg("Run ConsumTemplate (select Consumable main page template).");
                        Application.Run(new ConsumTemplate());
                        break;
                    case "ScanPrstrCOM":
                        myFunctionModel.TraceLineMsg("Run ScanPrstrCOM (set scanner and pre-setter serial \"COM\" port data).");
                        Application.Run(new ScanPrstrCOM());
                        break;
                    case "MarketFrm":
                        myFunctionModel.TraceLineMsg("Run MarketFrm (market page in \"Settings\").");
                        Application.Run(new MarketFrm());
                        break;
                    case "DorianPresetterFrm":
                        myFunctionModel.TraceLineMsg("Run DorianPresetterFrm (advertize Dorian Pre-setter page in \"Settings\").");
                        Application.Run(new DorianPresetterFrm());
                        break;
                    case "BackupDBFrm":
                        myFunctionModel.TraceLineMsg("Run BackupDBFrm (backup/restore database page).");
                        Application.Run(new BackupDBFrm());
                        break;
                    case "UserSelFrm":
                        myFunctionModel.TraceLineMsg("Run UserSelFrm (user selection page).");
                        Application.Run(new UserSelFrm());
                        break;
                    case "EnDisConsumFrm":
                        myFunctionModel.TraceLineMsg("Run EnDidConsumFrm (enable/disable Consumable page).");
                        Application.Run(new EnDisConsumFrm());
                        break;
                    case "MKTPresetterFrm":
                        myFunctionModel.TraceLineMsg("Run MKTPresetterFrm (advertize pre-setter in \"Settings\" module).");
                        Application.Run(new MKTPresetterFrm());
                        break;
                    case "EZsetFrm":
                        myFunctionModel.TraceLineMsg("Run EZsetFrm (EZset Pre-setter advertizement page).");
                        Application.Run(new EZsetFrm());
                        break;
                    case "TlStoreFrm":
                        myFunctionModel.TraceLineMsg("Run TlStoreFrm (tool store advertizement page).");
                        Application.Run(new TlStoreFrm());
                        break;
                    case "CMTl40Frm":
                        myFunctionModel.TraceLineMsg("Run CMTl40Frm (Common tool wall page).");
                        Application.Run(new CMTl40Frm());
                        break;
                    case "CMTlDataFrm":
                        myFunctionModel.TraceLineMsg("Run CMTlDataFrm (Common tool data main page).");
                        Application.Run(new CMTlDataFrm());
                        break;
                    case "CMTlListViewFrm":
                        myFunctionModel.TraceLineMsg("Run CMTlListViewFrm (Common tool wall list view page).");
                        Application.Run(new CMTlListViewFrm());
                        break;
                    // Unknown names empty Run, which makes the while condition end the loop.
                    default:
                        myFunctionModel.TraceLineMsg("Terminate the program.");
                        TWformObject.Run = string.Empty;
                        break;
                }
            }
        }


        #region Version Control


        /// <summary>
        /// Accepts the stored code if it checks out against either the current or the older system
        /// ID; any exception counts as not activated.
        /// </summary>
        public static bool ChkActivateionCodeAndRetrieveData()
        {
            try
            {
                string tmpAct = SQLFunctions.GetActivationCode();

                if (myFunctionModel.ChkActivationCodeInitialData(tmpAct, false, myStaticVar.cpuInfo) ||
                    myFunctionModel.ChkActivationCodeInitialData(tmpAct, false, myStaticVar.oldcpuInfo))
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
                return false;
            }

        }

        /// <summary>
        /// Days from today to DueDay. In the same year it subtracts day-of-year numbers; a due day
        /// in a later year adds the length of today's year, e.g. today day 350 of a non-leap year
        /// and due day 20 give 365 + (20 − 350) = 35. A due year already past gives 0.
        /// </summary>
        int getDaysLeft(DateTime DueDay)
        {
            DateTime today = DateTime.Today;
            today = today.Date;
            int dayLeft;

            if (DueDay.Year == today.Year)
                dayLeft = DueDay.DayOfYear - today.DayOfYear;
            else if (today.Year < DueDay.Year)
            {
                if (DateTime.IsLeapYear(today.Year))
                    dayLeft = 366 + (DueDay.DayOfYear - today.DayOfYear);
                else
                    dayLeft = 365 + (DueDay.DayOfYear - today.DayOfYear);
            }
            else
            {
                dayLeft = 0;
            }

            return dayLeft;
        }

        #endregion




        /// <summary>
        /// Days left of the 45-day trial, with elapsed days counted from the install day across at
        /// most one year boundary using the install year's length: install day 360 of a non-leap
        /// year and today day 10 give 365 − 360 + 10 = 15 elapsed and 30 left. The result goes
        /// negative once the trial is over.
        /// </summary>
        int getDaysLeftTrialVersion(DateTime InstallDate)
        {
            DateTime today = DateTime.Today;
            today = today.Date;
            int dayLeft = 0;

            if (InstallDate.Year == today.Year)
                dayLeft = TrialDays - (today.DayOfYear - InstallDate.DayOfYear);
            else if (today.Year > InstallDate.Year)
            {
                if (DateTime.IsLeapYear(InstallDate.Year))
                    dayLeft = TrialDays - (366 - InstallDate.DayOfYear + today.DayOfYear);
                else
                    dayLeft = TrialDays - (365 - InstallDate.DayOfYear + today.DayOfYear);
            }
            else
            {
                // An install date in a later year than today shows a warning, calls
                // Application.Exit and still returns 0 to the caller.
                MessageBox.Show("It detected that file date or clock has been manipulated! The program will be terminated!", "Clock Manipulation Warning",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Application.Exit();
            }
            return dayLeft;
        }

        /// <summary>
        /// Caches the comparison result in the shared ChkSvcPackVer flag.
        /// </summary>
        private void SetChkSvcPackVer()
        {
            myStaticVar.ChkSvcPackVer = ChkServicePack();
        }


        /// <summary>
        /// Check service package version against the current program version. If equal, return true; false otherwise
        /// </summary>
        /// <returns></returns>
        private bool ChkServicePack()
        {
            // Compares only the part before the first dot, so "a.b" and "a.c" match; if either
            // version has no dot the result is false.
            string svPackVer = myConvertor.ToString(SQLFunctions.SelectOneField(
                                        SQLFunctions.CmdSelect("Misc", "Value",
                                                               "Name", "Version"), myStaticVar.ConnStrSPDB));

            if (myStaticVar.Version.Contains(".") && svPackVer.Contains("."))
            {
                int idx = myStaticVar.Version.IndexOf(".");
                string verNum = myStaticVar.Version.Substring(0, idx);
                idx = svPackVer.IndexOf(".");
                string spverNum = svPackVer.Substring(0, idx);
                if (verNum == spverNum)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Grant the built-in users permission to create databases
        /// </summary>
        private void GrantBuiltinUserPermission()
        {
            // The Users group name comes from its well-known SID, so the grant names the right
            // group even where the group name is localised. Errors, such as the current login
            // lacking rights on the server, are logged and ignored.
            try
            {
                string connStrMaster = dataSource + "Database = master;" +
                                       "Integrated Security=True;";

                SecurityIdentifier bultInUsr = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                NTAccount builtInUsrAct = bultInUsr.Translate(typeof(NTAccount)) as NTAccount;
                string name = builtInUsrAct.ToString();

                StringBuilder str = new StringBuilder();
                str.Append("GRANT CREATE ANY DATABASE TO [");
                str.Append(name);
                str.Append("]");

                SQLFunctions.UpdateTables(connStrMaster, str.ToString());
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }

        /// <summary>
        /// Grant guest permission to access databases
        /// </summary>
        private void GrantGuestPermission()
        {
            // The same permission list is granted on each of the three file-attached databases to
            // the database user guest, then to the Guests group and the Users group, whose names
            // come from well-known SIDs. The first failure logs its message and skips all
            // remaining grants.
            try
            {
                //C:\\SAM\\Database\\
                string tbTableConnStr = dataSource + SetDatabaseBFileSecuConnStr("TWMdb.mdf");
                //C:\\SAM\\Database\\
                string addTableConnStr = dataSource + SetDatabaseBFileSecuConnStr("TWTlPicsdb.mdf");
                //C:\\SAM\\TlImages\\
                string TlImgtableConnStr = dataSource + SetTlImageDBFileSecuSAMConnStr("UserOwnImgDB.mdf");


                new StringBuilder();
                string cmdUpdate = "GRANT ALTER,BACKUP DATABASE,BACKUP LOG,CONNECT,CREATE FUNCTION,CREATE PROCEDURE,CREATE SCHEMA,CREATE TABLE,CREATE VIEW,DELETE,EXECUTE,INSERT,REFERENCES,SELECT,UPDATE TO [guest]";
                SQLFunctions.UpdateTables(tbTableConnStr, cmdUpdate);
                SQLFunctions.UpdateTables(addTableConnStr, cmdUpdate);
                SQLFunctions.UpdateTables(TlImgtableConnStr, cmdUpdate);

                SecurityIdentifier guestId = new SecurityIdentifier(WellKnownSidType.BuiltinGuestsSid, null);
                NTAccount guestAct = guestId.Translate(typeof(NTAccount)) as NTAccount;
                string guestName = guestAct.ToString();
                cmdUpdate = "GRANT ALTER,BACKUP DATABASE,BACKUP LOG,CONNECT,CREATE FUNCTION,CREATE PROCEDURE,CREATE SCHEMA,CREATE TABLE,CREATE VIEW,DELETE,EXECUTE,INSERT,REFERENCES,SELECT,UPDATE TO [" + guestName + "]";
                SQLFunctions.UpdateTables(tbTableConnStr, cmdUpdate);
                SQLFunctions.UpdateTables(addTableConnStr, cmdUpdate);
                SQLFunctions.UpdateTables(TlImgtableConnStr, cmdUpdate);

                guestId = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                guestAct = guestId.Translate(typeof(NTAccount)) as NTAccount;
                string builtInName = guestAct.ToString();
                cmdUpdate = "GRANT ALTER,BACKUP DATABASE,BACKUP LOG,CONNECT,CREATE FUNCTION,CREATE PROCEDURE,CREATE SCHEMA,CREATE TABLE,CREATE VIEW,DELETE,EXECUTE,INSERT,REFERENCES,SELECT,UPDATE TO [" + builtInName + "]";
                SQLFunctions.UpdateTables(tbTableConnStr, cmdUpdate);
                SQLFunctions.UpdateTables(addTableConnStr, cmdUpdate);
                SQLFunctions.UpdateTables(TlImgtableConnStr, cmdUpdate);
            }
            catch (System.Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);
            }
        }


        /// <summary>
        /// Returns true if any entry in the Windows System event log was written after 23:59:59 on
        /// the given day, meaning the log records activity later than that date. Exceptions from
        /// reading the log go to the caller.
        /// </summary>
        bool ChkClockChanged(DateTime dt)
        {
            DateTime dt1 = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
            EventLog winSysLog = new EventLog("system");
            foreach (EventLogEntry log in winSysLog.Entries)
            {
                if (log.TimeWritten > dt1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
