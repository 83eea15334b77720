/*
 * Windows Forms screen that backs up the C:\SAM folder to a folder picked in the tree view, and
 * restores it from such a folder. A click is hit-tested against the inherited rectangle arrays.
 * The backup branch checks rights and the path, then saves the path setting, switches machines off
 * and starts backgroundWorker2, whose BackupDatabase stops SQL Server, copies the folder, writes
 * the master password file and starts the server again. The restore branch runs backgroundWorker3,
 * whose RestoreDatabase first keeps a copy of the current C:\SAM and then copies the chosen SAM
 * folder over it; its completion handler reloads the program data. Throughout,
 * progressBar1.Visible serves as the busy flag that the exit, return and arrow handlers check
 * before acting.
 */
using System;
using System.Threading;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;


using CaldeVo.Common;


namespace CaldeVo.Settings
{
    public partial class BackupDBFrm : ExplorerForm
    {
        /// <summary>
        /// Lets BackupDatabase and RestoreDatabase, which run on worker threads, call
        /// SetProgressBarV through Invoke, so the progress bar is changed on the UI thread.
        /// </summary>
        private delegate void SetBarVisibleCallBack(bool input, int percentV);
        /// <summary>
        /// One instance for the life of the form, so the state set by GetAllMachRunning in the
        /// backup click is still there when backgroundWorker2_RunWorkerCompleted calls
        /// TurnOnAllMach.
        /// </summary>
        private TurnOnOffMachHandler machHandler = new TurnOnOffMachHandler();

        public BackupDBFrm()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, bottom to top, which cuts flicker when the background image and
                // the tree redraw.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// The image path is relative, so it resolves against the process's current working
        /// directory; a missing file only puts the exception text in MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\BKUP.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Roots the tree at the saved BackupRestorePath setting; when that value names no existing
        /// directory, the fixed fallback folder under C:\ is created if needed and shown instead.
        /// </summary>
        override protected void ShowTree()
        {
            string cmdString = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "BackupRestorePath");
            string backupRestorePath = myConvertor.ToString(SQLFunctions.SelectOneField(cmdString, myStaticVar.ConnStrTWMDB));            
            if (!Directory.Exists(backupRestorePath))
            {
                if (!Directory.Exists(@"C:\BACKUP SAM BY TOOLWALL"))
                {
                    Directory.CreateDirectory(@"C:\BACKUP SAM BY TOOLWALL");
                }
                TreeViewForPath(@"C:\BACKUP SAM BY TOOLWALL");
            }
            else
            {
                TreeViewForPath(backupRestorePath);
            }
        }

        /// <summary>
        /// Hook for the base form; here the path selected in the tree is used exactly as given.
        /// </summary>
        override protected string SetPathStr(string pathTemp)
        {
            return pathTemp;
        }

        private void BackupDBFrm_Load(object sender, EventArgs e)
        {
            try
            {
                SetBkgImage();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each branch tests one hit region in order and handles only the first match. Any
        /// exception from a branch, including a failed start of a worker, ends up as text in
        /// MsgLab.
        /// </summary>
        private void BackupDBFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int px, py;
                myFunctionModel.GetCursoXY(out px, out py, e, MsgLab);
                #region RectArray
                // While a copy runs, this region offers to kill the program rather than exit
                // normally; Yes closes the form and calls ExitProg even though the worker is still
                // copying.
                if (RectArray[2].IsInside(px, py))
                {
                    if (progressBar1.Visible)
                    {
                        DialogResult result = MessageBox.Show("Does the program get stuck and want to kill it?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            Close();
                            ExitProg();
                        }
                        else
                        {
                            MsgLab.Text = "It's copying files!";
                        }
                    }
                    else
                    {
                        ExitFn();
                    }
                }
                #endregion

                #region RectArray
                else if (RectArray[3].IsInside(px, py))
                {
                    // Returning to the SystemControl screen is refused while the progress bar
                    // shows, so the form is not left in the middle of a copy.
                    if (progressBar1.Visible)
                    {
                        MsgLab.Text = "It's copying files!";
                    }
                    else
                    {
                        ReturnFn(typeof(SystemControl).Name);
                    }
                }
                #endregion

                #region RectArray
                else if (RectArray[7].IsInside(px, py))
                {
                    RightArrow();
                }
                #endregion

                #region RectArray
                else if (RectArray[15].IsInside(px, py))
                {
                    LeftArrow();
                }
                #endregion

                #region myRectArray
                else if (myRectArray[0].IsInside(px, py))
                {
                    // Backup branch. It runs only when nothing is copying, the process has
                    // administrator rights, and the chosen folder is neither the drive root nor
                    // inside C:\SAM.
                    if (progressBar1.Visible)
                    {
                        MsgLab.Text = "It's copying files!";
                    }
                    else
                    {
                        // Stopping and starting the SQL Server service and reading the database
                        // folder need elevation, so a non-administrator gets a message and nothing
                        // else happens.
                        WindowsIdentity identity = WindowsIdentity.GetCurrent();
                        WindowsPrincipal principal = new WindowsPrincipal(identity);
                        if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            MessageBox.Show("In order to backup SAM folder, you have to launch the program by \"Run as administrator\"!");
                            return;
                        }
                        // The drive-root test is case-insensitive, but the C:\SAM tests compare
                        // case exactly. For example, C:\ is refused, and so are C:\SAM\Old and
                        // D:\Data\C:\SAM\X, because of the Contains check.
                        if (JobFullPath.ToUpper() == "C:" || JobFullPath.ToUpper() == @"C:\" || JobFullPath == @"C:\SAM" || JobFullPath.Contains(@"C:\SAM\"))
                        {
                            MsgLab.Text = "The folder [C:\\SAM] is being used by the program. Please choose a different one!";
                            return;
                        }

                        if (MessageBox.Show("Would you like to backup SAM folder?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Passes the same setting name that ShowTree reads, so the next time
                            // this screen opens the tree starts at the folder just used.
                            SavePath("BackupRestorePath");

                            treeView1.Enabled = false;

                            // The state of the running machines is taken before they are switched
                            // off; backgroundWorker2_RunWorkerCompleted switches them back on
                            // whether the backup worked or not.
                            machHandler.GetAllMachRunning();
                            machHandler.TurnOffAllABDEMach();

                            // The tree is disabled first so that JobFullPath, which the worker
                            // reads on its own thread, cannot change during the copy.
                            backgroundWorker2.RunWorkerAsync();
                        }
                    }
                }
                #endregion

                #region myRectArray
                else if (myRectArray[1].IsInside(px, py))
                {
                    // Restore branch. It has the same rights check as backup, but the chosen
                    // folder itself must be named SAM and must not be C:\SAM or lie under it.
                    if (progressBar1.Visible)
                    {
                        MsgLab.Text = "It's copying files...";
                    }
                    else
                    {
                        WindowsIdentity identity = WindowsIdentity.GetCurrent();
                        WindowsPrincipal principal = new WindowsPrincipal(identity);
                        if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            MessageBox.Show("In order to restore SAM folder, you have to launch the program by \"Run as administrator\"!");
                            return;
                        }

                        // Case-sensitive test on the end of the path. D:\Keep\SAM passes;
                        // D:\Keep\SAM2 and D:\Keep\sam are refused.
                        if (!JobFullPath.EndsWith(@"\SAM"))
                        {
                            MsgLab.Text = "The folder name has to be 'SAM'!";
                            return;
                        }
                        if (JobFullPath == @"C:\SAM" || JobFullPath.Contains(@"C:\SAM\"))
                        {
                            MsgLab.Text = "The folder [C:\\SAM] is being used by the program. Please choose a different one!";
                            return;
                        }

                        if (MessageBox.Show("The C:\\SAM folder will be overwritten! Would you want to contine?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            treeView1.Enabled = false;
                            // There is no machine switch-off here, unlike backup; the restore
                            // completion handler reloads data instead of switching machines on.
                            backgroundWorker3.RunWorkerAsync();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reads the Password column of the User row named Master and writes it as the whole
        /// content of JobFullPath\SAM\Files\MasterPwd.txt, creating each missing directory level
        /// first.
        /// </summary>
        private void SaveMasterPwdToTxtFile()
        {
            string password = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("User", "Password", "Name", "Master"), myStaticVar.ConnStrTWMDB).ToString();
            
            //path is the path where we want to place our file
            if (!Directory.Exists(JobFullPath + @"\SAM"))
            {
                Directory.CreateDirectory(JobFullPath + @"\SAM");
            }

            if (!Directory.Exists(JobFullPath + @"\SAM\Files"))
            {
                Directory.CreateDirectory(JobFullPath + @"\SAM\Files");
            }

            if (!File.Exists(JobFullPath + @"\SAM\Files\MasterPwd.txt"))
            {
                // File.Create returns an open stream; Close releases it at once so that SaveFiles
                // can open the same file.
                File.Create(JobFullPath + @"\SAM\Files\MasterPwd.txt").Close();
            }

            myFunctionModel.SaveFiles(JobFullPath + @"\SAM\Files\MasterPwd.txt", password);
        }

        private void WaitForFewSec()
        {
            //wait for 10s
            Thread.Sleep(10000);
        }

        /// <summary>
        /// Switches to the hand cursor over the two scroll arrows and the backup and restore
        /// regions; elsewhere this handler leaves the cursor unchanged.
        /// </summary>
        private void BackupDBFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int px = e.X;
                int py = e.Y;
                if (RectArray[7].IsInside(px, py) || RectArray[15].IsInside(px, py) || myRectArray[0].IsInside(px, py) || myRectArray[1].IsInside(px, py))
                {
                    myFunctionModel.SetHandCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Starts the SQL Server service only when it is Stopped or StopPending, then waits 5 s and
        /// polls the database through ConnServer. If the service is already running, nothing is
        /// done.
        /// </summary>
        private void StSQLServerFn(int loops)
        {
            try
            {
                ServiceController ctl;

                // Service names follow SQL Server's rule: the default instance is the service
                // MSSQLSERVER, and a named instance such as SQLEXPRESS is the service
                // MSSQL$SQLEXPRESS.
                if (MainProgFunctions.sqlInstanceName.ToUpper() == "MSSQLSERVER")
                {
                    ctl = new ServiceController(MainProgFunctions.sqlInstanceName);
                }
                else
                {
                    ctl = new ServiceController("MSSQL$" + MainProgFunctions.sqlInstanceName);
                }
                
                if (ctl.Status.Equals(ServiceControllerStatus.Stopped) || ctl.Status.Equals(ServiceControllerStatus.StopPending))
                {
                    ctl.Start();
                    ctl.Refresh();
                    TimeSpan ts = new TimeSpan(0, 0, 5);
                    
                    Thread.Sleep(ts);
                    ConnServer(0);
                }
            }
            catch (Exception ex)
            {
                // Retry by recursion with a 5 s pause before each new attempt. Calls run with
                // loops 0 through 4, which is five attempts; the fifth failure makes loops 5, and
                // its message is shown after 25 s of waiting in total.
                loops++;
                TimeSpan ts = new TimeSpan(0, 0, 5);

                Thread.Sleep(ts);
                if (loops < 5)
                {
                    StSQLServerFn(loops);
                }
                else
                {
                    ShowMgs(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs on its own thread from the finally blocks of BackupDatabase and RestoreDatabase, so
        /// the service is started again even when the copy threw.
        /// </summary>
        private void StartSQLServer()
        {
            try
            {
                //Start SQLServer
                StSQLServerFn(0);
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }

        /// <summary>
        /// Called only through Invoke with the SetBarVisibleCallBack delegate. Setting Visible to
        /// true here is what marks the form busy for every progressBar1.Visible check.
        /// </summary>
        private void SetProgressBarV(bool input, int percentV)
        {
            progressBar1.Visible = input;
            progressBar1.Value = percentV;
        }

        /// <summary>
        /// Mirrors SourcePath into DestinationPath. Every path is rebuilt by replacing SourcePath
        /// with DestinationPath, so C:\SAM\Database\a.mdf copied to D:\B\SAM becomes
        /// D:\B\SAM\Database\a.mdf. Directory errors are traced and skipped, but a failed file copy
        /// is rethrown and stops the copy.
        /// </summary>
        private void CopyFiles(BackgroundWorker worker, DoWorkEventArgs e, string SourcePath, string DestinationPath)
        {
            try
            {                
                // The bar is first set to 1, so it shows movement before the first directory is
                // created.
                worker.ReportProgress(1);
                
                try
                {
                    // The destination is wiped completely first, so files that exist only at the
                    // destination do not survive. A failed delete or create is only traced, and
                    // the copy then runs into whatever is left there.
                    if (Directory.Exists(DestinationPath))
                    {
                        Directory.Delete(DestinationPath, true);
                    }
                    
                    Directory.CreateDirectory(DestinationPath);
                }
                catch (Exception ex)
                {
                    myFunctionModel.TraceLineMsg(ex.Message);
                }

                //Now Create all of the directories
                string[] dirs = Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories);
                for (int i = 0; i < dirs.Length; i++)
                {
                    string dirPath = dirs[i];
                    try
                    {
                        // Creating every directory first, including empty ones, means every parent
                        // already exists when File.Copy runs. Progress is reported as the count
                        // done against dirs.Length.
                        if (!Directory.Exists(dirPath.Replace(SourcePath, DestinationPath)))
                        {
                            Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));
                        }
                        myFunctionModel.BackgoundWorkerReportProgress(worker, (i + 1), dirs.Length);
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }
                }

                //Copy all the files & Replaces any files with the same name
                string[] files = Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories);
                for (int jj = 0; jj < files.Length; jj++)
                {                    
                    string fileDestination = files[jj];
                    try
                    {       
                        // Overwrite is true, so a file that is left at the destination after a
                        // failed delete is replaced rather than raising an error. Progress then
                        // restarts from the file count, with files.Length as the total.
                        File.Copy(fileDestination, fileDestination.Replace(SourcePath, DestinationPath), true);
                        myFunctionModel.BackgoundWorkerReportProgress(worker, (jj + 1), files.Length);
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Two steps in a fixed order: the current C:\SAM is copied to the fallback folder, then
        /// the chosen backup is copied onto C:\SAM. Because file errors are rethrown, a failed
        /// snapshot stops the method before C:\SAM is touched.
        /// </summary>
        private void RestoreCopyFiles(BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                //BackupFolder save the current SAM folder offline in case the user forgets to backup the db.
                try
                {
                    // If no SAM copy exists in the fallback folder yet, the snapshot goes there as
                    // SAM; later snapshots get numbered names instead, so the earlier ones are not
                    // overwritten.
                    string destPathFolder = @"C:\BACKUP SAM BY TOOLWALL\SAM";
                                        
                    if (Directory.Exists(destPathFolder))
                    {
                        // Finds the highest existing number among the names of the form Copy of
                        // (n) SAM. For example, with Copy of (3) SAM and Copy of (7) SAM present,
                        // crrtVersion ends at 7 and the new snapshot is Copy of (8) SAM.
                        string[] dirs = Directory.GetDirectories(@"C:\BACKUP SAM BY TOOLWALL");
                        int crrtVersion = 0;
                        foreach (string s in dirs)
                        {
                            string s0 = s.Replace(@"C:\BACKUP SAM BY TOOLWALL\", "");
                            if (s0.StartsWith("Copy of (") && s0.EndsWith(") SAM"))
                            {
                                string s1 = s0.Replace("Copy of (", "");
                                string s2 = s1.Replace(") SAM", "");
                                try
                                {
                                    // Convert.ToInt16 throws for text that is not a number and for
                                    // values above 32767; the empty catch just skips such folders,
                                    // so they never count toward the highest number.
                                    int iVersion = Convert.ToInt16(s2);
                                    if (iVersion > crrtVersion)
                                    {
                                        crrtVersion = iVersion;
                                    }
                                }
                                catch { }
                            }
                        }
                        crrtVersion++;

                        destPathFolder = @"C:\BACKUP SAM BY TOOLWALL\Copy of (" + crrtVersion + ") SAM";

                        CopyFiles(worker, e, @"C:\SAM", destPathFolder);
                    }
                    else
                    {
                        CopyFiles(worker, e, @"C:\SAM", destPathFolder);
                    }
                }
                catch (Exception ex)
                {
                    myFunctionModel.TraceLineMsg(ex.Message);
                    throw;
                }

                try
                {                    
                    // CopyFiles wipes C:\SAM before copying, so after this call C:\SAM holds only
                    // the contents of the chosen backup.
                    CopyFiles(worker, e, JobFullPath, @"C:\SAM");
                }
                catch (Exception ex)
                {
                    myFunctionModel.TraceLineMsg(ex.Message);
                    throw;
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs on the backgroundWorker2 thread. It stops SQL Server, copies C:\SAM into the chosen
        /// folder, writes the master password file and starts the server again. Exceptions that are
        /// not caught here reach backgroundWorker2_DoWork, which shows "Error!".
        /// </summary>
        private void BackupDatabase(BackgroundWorker worker, DoWorkEventArgs e)
        {           
            string Mymsg = "";
            // AreAccessRulesProtected is true when the folder's access list blocks inherited
            // rules. Such a folder is refused with a message, and the server is not stopped.
            DirectorySecurity dInfo = Directory.GetAccessControl(JobFullPath);
            if (dInfo.AreAccessRulesProtected)
            {
                Mymsg = "This folder is protected from access!";
            }
            else
            {   
                // C:\SAM\Database is created if missing, so the copy source always has that
                // subfolder.
                if (!Directory.Exists(@"C:\SAM\Database\"))
                {
                    Directory.CreateDirectory(@"C:\SAM\Database\");
                }
                // The stop runs on its own thread, but Join blocks this worker until StopSQLServer
                // returns, so the copy starts only after that call has finished.
                System.Threading.Thread runOnSeparateThread1st = new System.Threading.Thread(MainProgFunctions.StopSQLServer);
                runOnSeparateThread1st.Start();//must use Join, if use WakeUp, will have error message Thread is not in WaitSleepJoin state at 
                runOnSeparateThread1st.Join();
                try
                {
                    // The worker thread may not touch controls directly, so the progress bar is
                    // reset and shown through Invoke on the UI thread.
                    SetBarVisibleCallBack d = new SetBarVisibleCallBack(SetProgressBarV);
                    this.Invoke(d, new object[] { true, 0 });
                    //1st
                    ShowMgs("It's copying files ...");

                    // A chosen folder already named SAM receives the copy directly; otherwise a
                    // SAM subfolder is used. For example, D:\B becomes D:\B\SAM.
                    if (JobFullPath.EndsWith(@"\SAM"))
                    {
                        CopyFiles(worker, e, @"C:\SAM", JobFullPath);
                    }
                    else
                    {
                        CopyFiles(worker, e, @"C:\SAM", JobFullPath + @"\SAM");
                    }
                    // After the copy, which first empties the target SAM folder.
                    SaveMasterPwdToTxtFile();
                    
                }
                finally
                {
                    runOnSeparateThread1st.Join();

                    // In finally, so the server is started again after a successful copy and after
                    // one that threw alike. Join keeps the worker alive until StartSQLServer has
                    // returned.
                    System.Threading.Thread runOnSeparateThread2nd = new System.Threading.Thread(StartSQLServer);                    
                    runOnSeparateThread2nd.Start();
                    runOnSeparateThread2nd.Join();
                }                
            }
            ShowMgs(Mymsg);
        }

        #region Event Handler for backgroundWorker2

        /// <summary>
        /// Forces the en-US culture on the worker thread whenever the machine uses another one, so
        /// formatting and parsing on this thread do not depend on regional settings. Any failure
        /// ends with "Error!" in the label.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                // The worker is passed on so that CopyFiles can report progress on it.
                BackgroundWorker worker = sender as BackgroundWorker;               
                BackupDatabase(worker, e);
            }
            catch
            {
                ShowMgs("Error!");
            }
        }

        /// <summary>
        /// Runs on the UI thread; the value comes from the ReportProgress calls made during
        /// CopyFiles.
        /// </summary>
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch
            {
                ShowMgs("Error!");
            }
        }

        /// <summary>
        /// Polls the UnitType setting every 5 s until the query returns a non-empty value. Starting
        /// from loops 0, it re-queries at most nine times and then gives up with "Please try
        /// again!" after about 50 s.
        /// </summary>
        private void ConnServer(int loops)
        {
            string cmdString = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "UnitType");
            string unitType = myConvertor.ToString(SQLFunctions.SelectOneField(cmdString, myStaticVar.ConnStrTWMDB));

            while (unitType == "")
            {
                loops++;
                TimeSpan ts = new TimeSpan(0, 0, 5);

                Thread.Sleep(ts);
                if (loops < 10)
                {
                    unitType = myConvertor.ToString(SQLFunctions.SelectOneField(cmdString, myStaticVar.ConnStrTWMDB));
                }
                else
                {
                    MsgLab.Text = "Please try again!";
                    return;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the backup worker ends, including after an error. It
        /// switches machines back on, clears the busy state and refreshes the file list.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                machHandler.TurnOnAllMach();

                progressBar1.Visible = false;
                treeView1.Enabled = true;
                // The worker ends with an empty label only when it copied; "Error!" and the
                // protected-folder message stay.
                if (MsgLab.Text == "")
                {                
                    MsgLab.Text = "Successfully backed up data!";
                }
                ShowFilesInFolder();//Bug found, needed to refresh every time.
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }
        #endregion

        #region Event Handler for backgroundWorker3
        /// <summary>
        /// Same culture handling and error reporting as backgroundWorker2_DoWork, but it runs the
        /// restore.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                BackgroundWorker worker = sender as BackgroundWorker;
                RestoreDatabase(worker, e);
            }
            catch
            {
                ShowMgs("Error!");
            }
        }

        private void backgroundWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            catch
            {
                ShowMgs("Error!");
            }
        }

        /// <summary>
        /// Reloading the data has to wait until the restored database is back online, so it is done
        /// here, after the worker has fully ended.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IniData();
        }

        /// <summary>
        /// Reloads the in-memory machine, timer, presetter, scanner, tool and timestamp data from
        /// the restored database. It then fetches the current user again by name, so the signed-in
        /// user reflects the restored records.
        /// </summary>
        private void IniData()
        {
            try
            {
                // The data loads below all take this value as their type argument.
                myStaticVar.MachTlTypeChosen = "MA";
                myFunctionModel.SetSAMJobsPath();
                SQLFunctions.InputMachData(myStaticVar.MachTlTypeChosen);
                SQLFunctions.InputJbTimerData(myStaticVar.MachTlTypeChosen);
                
                MainProgFunctions Mpf = new MainProgFunctions();
                // GetData from Database
                Mpf.PresetterDataFrmDB();
                Mpf.ScannerDataFrmDB();
            
                SQLFunctions.InputToolData(myStaticVar.MachTlTypeChosen);
                // Appended As of 2017/10/30. CMTl
                SQLFunctions.InputTlHdData(myStaticVar.MachTlTypeChosen);
                SQLFunctions.InputCMTlAssmblyData(myStaticVar.MachTlTypeChosen);
                SQLFunctions.InputBinTlAssmblyData(myStaticVar.MachTlTypeChosen);
                // Appended As of 2017/11/11. Add Timestamp.
                SQLFunctions.InputTimeStamp(myStaticVar.MachTlTypeChosen);
            
                //As of 1.6.3.17, new support, ver 02.04.61
                SQLFunctions.InputCMTlData();
                SQLFunctions.InputTimeStampCMTl("CM40");
                // The user is looked up by the name held before the restore; if the restored data
                // lacks that user, the result comes from GetCrrtUserInfo unchanged.
                TWformObject.Instance.user = LoginFrm.GetCrrtUserInfo(TWformObject.Instance.user.Name);

                // Clears the busy state last, so navigation stays blocked until all the data has
                // been reloaded.
                progressBar1.Visible = false;
                treeView1.Enabled = true;
                // The worker ends with an empty label only when it copied; "Error!" and the
                // protected-folder message stay.
                if (MsgLab.Text == "")
                {
                    MsgLab.Text = "Successfully restored data!";
                }
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }

        /// <summary>
        /// Same sequence as BackupDatabase: an access check, then the server is stopped, the files
        /// are copied and the server is started in finally. The copy step is RestoreCopyFiles, and
        /// no password file is written.
        /// </summary>
        private void RestoreDatabase(BackgroundWorker worker, DoWorkEventArgs e)
        {            
            string Mymsg = "";
            DirectorySecurity dInfo = Directory.GetAccessControl(JobFullPath);
            if (dInfo.AreAccessRulesProtected)
            {
                Mymsg = "This folder is protected from access!";
            }
            else
            {                
                if (!Directory.Exists(@"C:\SAM\Database\"))
                {
                    Directory.CreateDirectory(@"C:\SAM\Database\");
                }

                System.Threading.Thread runOnSeparateThread1st = new System.Threading.Thread(MainProgFunctions.StopSQLServer);
                runOnSeparateThread1st.Start();
                runOnSeparateThread1st.Join();
                try
                {
                    SetBarVisibleCallBack d = new SetBarVisibleCallBack(SetProgressBarV);                    
                    this.Invoke(d, new object[] { true, 0 });
                    ShowMgs("It's copying files ...");

                    // The snapshot of C:\SAM and the copy over it both run while the server is
                    // stopped.
                    RestoreCopyFiles(worker, e);                    
                }
                finally
                {
                    // Both threads have already been joined before this point, so these calls come
                    // after they have ended.
                    runOnSeparateThread1st.Join();
                    runOnSeparateThread1st.Abort();

                    System.Threading.Thread runOnSeparateThread2nd = new System.Threading.Thread(StartSQLServer);
                    runOnSeparateThread2nd.Start();
                    runOnSeparateThread2nd.Join();
                    runOnSeparateThread2nd.Abort();
                }
            }
            ShowMgs(Mymsg);
        }
        #endregion

        /// <summary>
        /// A double-click on empty space minimizes the form; one on any listed region is ignored,
        /// so fast clicks on the controls do not minimize it.
        /// </summary>
        private void BackupDBFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int px, py;
                myFunctionModel.GetCursoXY(out px, out py, e, MsgLab);
                #region RectArray
                if (RectArray[2].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region RectArray
                if (RectArray[3].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region RectArray
                if (RectArray[4].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region RectArray
                if (RectArray[7].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region RectArray
                if (RectArray[12].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region RectArray
                if (RectArray[15].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region myRectArray
                if (myRectArray[0].IsInside(px, py))
                {
                    return;
                }
                #endregion

                #region myRectArray
                if (myRectArray[1].IsInside(px, py))
                {
                    return;
                }
                #endregion
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region Moving and Filling rect code for overrided methods
        /// <summary>
        /// The arrow overrides check the same busy flag; while a copy runs they only show a
        /// message, so the tree selection that the worker depends on cannot be moved.
        /// </summary>
        override protected void UpArrow()
        {
            if (progressBar1.Visible)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }

            base.UpArrow();
        }

        override protected void DownArrow()
        {
            if (progressBar1.Visible)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }

            base.DownArrow();
        }

        override protected void RightArrow()
        {
            if (progressBar1.Visible)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }

            base.RightArrow();
        }

        override protected void LeftArrow()
        {
            if (progressBar1.Visible)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }

            base.LeftArrow();
        }

        /// <summary>
        /// While the progress bar shows, the hold flag is forced to false instead of being set, so
        /// pressing a scroll button during a copy does not count as holding it.
        /// </summary>
        protected override void SetUpBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible)
            {
                base.UpBtnMouseHoldDn = false;
                return;
            }

            base.UpBtnMouseHoldDn = true;
        }

        protected override void SetRgtBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible)
            {
                base.RightBtnMouseHoldDn = false;
                return;
            }

            base.RightBtnMouseHoldDn = true;
        }

        protected override void SetDnBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible)
            {
                base.DownBtnMouseHoldDn = false;
                return;
            }

            base.DownBtnMouseHoldDn = true;
        }

        protected override void SetLftBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible)
            {
                base.LeftBtnMouseHoldDn = false;
                return;
            }

            base.LeftBtnMouseHoldDn = true;
        }
        #endregion

        /// <summary>
        /// A press on either scroll arrow clears the other three hold flags so that only one
        /// direction is active. It sets its own flag through the busy-aware override and enables
        /// timer1.
        /// </summary>
        private void BackupDBFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int px = e.X;
                int py = e.Y;

                #region rgt arrow scrlling
                if (RectArray[7].IsInside(px, py))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    SetRgtBtnMouseHdDnTrue();
                    LeftBtnMouseHoldDn = false;
                    
                    timer1.Enabled = true;
                }
                #endregion

                #region lft arrow scrlling
                else if (RectArray[15].IsInside(px, py))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    RightBtnMouseHoldDn = false;
                    SetLftBtnMouseHdDnTrue();
                    
                    timer1.Enabled = true;
                }
                #endregion

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The hold flag is cleared only when the button is released inside the same arrow region
        /// that set it.
        /// </summary>
        private void BackupDBFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int px = e.X;
                int py = e.Y;
                #region rgt arrow scrlling
                if (RectArray[7].IsInside(px, py))
                {
                    RightBtnMouseHoldDn = false;                    
                }
                #endregion

                #region lft arrow scrlling
                else if (RectArray[15].IsInside(px, py))
                {
                    LeftBtnMouseHoldDn = false;                    
                }
                #endregion

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
    
}
