/*
 * Finds a reachable local SQL Server instance and builds the connection strings for four database
 * files attached from fixed paths. The constructor runs the whole sequence once: it gathers
 * instance names from the registry and the SQL Server program folders, tries to start or resume
 * each instance's Windows service, then probes each instance until one answers. An instance
 * answers when a query against the first database returns a "Master" user. The winning instance's
 * connection strings stay in the fields and are read through the properties; if no instance
 * answers, those strings are blank.
 */
using System;
using Microsoft.Win32;
using System.Text;
using System.ServiceProcess;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Threading;

namespace SQLServerFinder
{
    public class SAMSQLServerFinder
    {
        /// <summary>
        /// Instance names in upper case with no duplicates; the discovery methods check Contains
        /// before each Add, and their order sets the probe order.
        /// </summary>
        private List<string> mySQLServers = new List<string>();
        /// <summary>
        /// Holds the four connection strings, which stay empty until SetConnectString fills them;
        /// each probe overwrites them, so after the constructor they hold the instance that
        /// matched.
        /// </summary>
        private string myConnStrTWMDB = "";
        private string myConnStrSPDB = "";
        private string myConnStrUserImgDB = "";
        private string myConnStrOldSPImgDB = "";
        private string mySqlInstanceName = "";
        private string myDataSource = "";
        //*******************************************************************
        public SAMSQLServerFinder()
        {
            try
            {
                GetSQLServers();
                // If discovery finds nothing, the default and Express instance names are probed
                // anyway.
                if (mySQLServers.Count == 0)
                {
                    mySQLServers.Add("MSSQLSERVER");
                    mySQLServers.Add("SQLEXPRESS");
                }
                StartSQLServerFn(0);
                // The instance name is set only on a successful probe, so here it stays empty.
                if (!CheckServerOk(0))//if not found server
                {
                    myConnStrTWMDB = "";
                    myConnStrSPDB = "";
                    myConnStrUserImgDB = "";
                    myConnStrOldSPImgDB = "";
                }
            }
            catch (Exception exc) { Console.WriteLine(exc.Message); }
        }
        //**************************************************************
        #region get method

        public List<string> SQLServers
        {
            get { return mySQLServers; }
        }
        public string ConnStrTWMDB
        {
            get { return myConnStrTWMDB; }
        }
        public string ConnStrSPDB
        {
            get { return myConnStrSPDB; }
        }
        public string ConnStrUserImgDB
        {
            get { return myConnStrUserImgDB; }
        }
        public string ConnStrOldSPImgDB
        {
            get { return myConnStrOldSPImgDB; }
        }
        public string sqlInstanceName
        {
            get { return mySqlInstanceName; }
        }
        public string dataSource
        {
            get { return myDataSource; }
        }
    #endregion
        // Set ConnStr Methods*******************************************
        private void GetSQLServers()
        {
            string searchSN = "";
            string agSN = "";
            string tmpS = "";
            try
            {
                //search register
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL\", false);
                if (rk != null)
                {
                    // Each value name under this key is an installed instance name, so it is added
                    // directly.
                    foreach (string rSN in rk.GetValueNames())
                    {
                        searchSN = rSN.ToUpper();
                        if (searchSN != "")
                        {
                            if (!mySQLServers.Contains(searchSN))
                            {
                                mySQLServers.Add(searchSN);
                            }
                        }
                    }
                }
                //GetserverName
                rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server", false);
                if (rk != null)
                {
                    // Subkeys such as "MSSQL12.SQLEXPRESS" carry the instance name after the dot;
                    // GetServerNameFn extracts it.
                    foreach (string rSN in rk.GetSubKeyNames())
                    {
                        agSN = rSN.ToUpper();
                        if (agSN != "") { GetServerNameFn(agSN); }
                    }
                }
                //search directories
                 string[] directories = Directory.GetDirectories(@"C:\Program Files\Microsoft SQL Server");
                foreach (string dr in directories)
                {
                     tmpS = Path.GetFileName(dr);
                    if (tmpS != "")
                    {
                        GetServerNameFn(tmpS.ToUpper());
                    }
                }
                if (Directory.Exists(@"C:\Program Files (x86)\Microsoft SQL Server"))
                {
                    string[] directoriesB = Directory.GetDirectories(@"C:\Program Files (x86)\Microsoft SQL Server");
                    foreach (string dr in directoriesB)
                    {
                        tmpS = Path.GetFileName(dr);
                        if (tmpS != "")
                        {
                            GetServerNameFn(tmpS.ToUpper());
                        }
                    }
                }
            }
            catch(Exception e){ Console.WriteLine(e.Message); }
        }
        /// <summary>
        /// Callers pass upper-cased names. A versioned folder like "MSSQL10_50.SALES" yields
        /// "SALES", the text after the first dot. A bare "SQLEXPRESS" or "MSSQLSERVER" is kept as
        /// is; any other name is ignored.
        /// </summary>
        private void GetServerNameFn(string insName)//check on fn GetSQLServers()
        {
            if (insName.ToUpper().Contains("MSSQL10_50.") || insName.ToUpper().Contains("MSSQL10.")
                || insName.ToUpper().Contains("MSSQL11.") || insName.ToUpper().Contains("MSSQL12.") || insName.ToUpper().Contains("MSSQL13."))
            {
                int loop = insName.IndexOf(".");
                string tmpS = insName.Substring(loop + 1);
                if (!mySQLServers.Contains(tmpS))
                {
                    mySQLServers.Add(tmpS);
                }
            }
            else if (insName.ToUpper().Equals("SQLEXPRESS") || insName.ToUpper().Equals("MSSQLSERVER"))
            {
                if (!mySQLServers.Contains(insName))
                {
                    mySQLServers.Add(insName);
                }
            }
        }
        /// <summary>
        /// The default instance's service is named "MSSQLSERVER", and a named instance's service is
        /// "MSSQL$" plus the name. A stopped or paused service is started or resumed, then given up
        /// to five 5-second waits (25 seconds). The loop ends early once Status reads Running.
        /// </summary>
        private void StartSQLServerFn(int loops)
        {
            ServiceController sqlSC;
            int count;
            TimeSpan sTS;
            int loop;
            TimeSpan sTS2, sTSdelay5sec;
            try
            {
                foreach (string sqlsN in mySQLServers)
                {
                    if (sqlsN.ToUpper() == "MSSQLSERVER")
                    {
                        sqlSC = new ServiceController(sqlsN);
                    }
                    else
                    {
                        sqlSC = new ServiceController("MSSQL$" + sqlsN);
                    }
                    // The inner catch ignores a missing or unstartable service, so the remaining
                    // instances are still tried.
                    try
                    {
                        if ((sqlSC.Status.Equals(ServiceControllerStatus.Stopped)) || (sqlSC.Status.Equals(ServiceControllerStatus.StopPending)))
                        {
                            sqlSC.Start();
                            sqlSC.Refresh();
                            count = 0;
                            do
                            {
                                sTS = new TimeSpan(0, 0, 5);
                                Thread.Sleep(sTS);
                                count++;
                                if (sqlSC.Status.Equals(ServiceControllerStatus.Running))
                                {
                                    break;
                                }
                            } while (count < 5);
                         
                        }
                        else if ((sqlSC.Status.Equals(ServiceControllerStatus.Paused)) || (sqlSC.Status.Equals(ServiceControllerStatus.PausePending)))
                        {
                            sqlSC.Continue();
                            sqlSC.Refresh();
                            loop = 0;
                            do
                            {
                                sTS2 = new TimeSpan(0, 0, 5);
                                Thread.Sleep(sTS2);
                                loop++;
                            } while ((!sqlSC.Status.Equals(ServiceControllerStatus.Running)) && loop < 5);
                        }
                    }
                    catch { }
                }
            }
            catch
            {
                // A failure outside the per-service catch retries the whole pass after 5 seconds.
                // Starting from 0, this allows at most five passes in total.
                loops++;
                sTSdelay5sec = new TimeSpan(0, 0, 5);
                Thread.Sleep(sTSdelay5sec);
                if (loops < 5)
                {
                    StartSQLServerFn(loops);
                }
            }
        }
        /// <summary>
        /// Called with 0, this makes up to five probe rounds with 5 seconds of sleep after each
        /// failed one, so it waits up to 25 seconds before returning false.
        /// </summary>
        private bool CheckServerOk(int loops)
        {
            do
            {
                if (ReadMasterName())//if true know right server
                {
                    return true;
                }
                Thread.Sleep(5000);
                loops++;
            } while (loops < 5);
            return false;
        }
        private bool ReadMasterName()
        {
            string returnStr; 
            
            try
            {
                // SetConnectString rewrites all four connection strings for each candidate, so the
                // first instance that answers wins.
                foreach (string instanceName in mySQLServers)
                {
                    SetConnectString(instanceName);
                    // Convert.ToString turns the DBNull returned on error or no rows into an empty
                    // string, which never equals "Master".
                    returnStr = Convert.ToString(SelectOneField(CmdSelect("User","Name","UserType", "Master"), ConnStrTWMDB));
                    if (returnStr == "Master")
                    {
                        mySqlInstanceName = instanceName;
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds "SELECT [Name] FROM [dbo].[User] WHERE [UserType]='Master'" from these arguments.
        /// Single quotes in the value are doubled, so "O'Neil" becomes 'O''Neil', and a null value
        /// compares against ''.
        /// </summary>
        private string CmdSelect(string table, string selectField, string ConditionField, string value)
        {
            StringBuilder strBulder = new StringBuilder();
            strBulder.Append("SELECT [").Append(selectField).Append("] FROM [dbo].[").Append(table);
            strBulder.Append("] WHERE [").Append(ConditionField).Append("]='").Append((value ?? "").Replace("'", "''")).Append("'");
            return strBulder.ToString();
        }

        /// <summary>
        /// Returns the first column of the last row read. It returns DBNull.Value when there are no
        /// rows or when the connection or query throws.
        /// </summary>
        private object SelectOneField(string cmdText, string connStr)
        {
            object returnObj = DBNull.Value;
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(connStr))
                {
                    SqlCommand sqlcmd = sqlcon.CreateCommand();
                    sqlcmd.CommandText = cmdText;
                    sqlcon.Open();
                    using (SqlDataReader reader = sqlcmd.ExecuteReader())
                    {
                          while(reader.Read()){ returnObj = reader[0]; }
                        reader.Close();   
                    }
                    sqlcon.Close();
                }
                
            
                return returnObj;
            }
            catch
            {
                return returnObj;
            }
        }

        private void SetConnectString(string instanceName)
        {
            // Only the exact upper-case "MSSQLSERVER" maps to the default instance "(local)"; any
            // other name becomes "(local)\NAME".
            if (instanceName == "MSSQLSERVER")
            {
                myDataSource = "Data Source=(local);";
            }
            else
            {
                myDataSource = @"Data Source=(local)\" + instanceName + ";";
            }
            // Each string attaches a database file from a fixed path and signs in with Windows
            // integrated security, so the database is only reachable on this machine's file
            // layout.
            myConnStrTWMDB = myDataSource + @"AttachDbFilename= C:\MITARIX\Database\TWMdb.mdf;Integrated Security=True;";
            myConnStrSPDB = myDataSource + @"AttachDbFilename= C:\MITARIX\Database\TWTlPicsdb.mdf;Integrated Security=True;";
            myConnStrUserImgDB = myDataSource + @"AttachDbFilename= C:\MITARIX\TlImages\UserOwnImgDB.mdf;Integrated Security=True;";
            myConnStrOldSPImgDB = myDataSource + @"AttachDbFilename= C:\MITARIX\TlImages\OldSPImageDB.mdf;Integrated Security=True;";
        }
    }
}
