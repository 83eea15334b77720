/*
 * Lets the user pick a backed-up SAM folder in the inherited folder tree and restore it over
 * C:\SAM. GoLab_Click checks administrator rights, the folder name and location, and compares an
 * MD5 of the typed pass code with Files\MasterPwd.txt in the chosen folder before it starts
 * backgroundWorker3. The worker runs MainProgFunctions.StopSQLServer, copies the current C:\SAM
 * into a numbered backup folder, copies the chosen folder into C:\SAM, then restarts SQL Server
 * and polls the database. progressBar1.Visible is the shared busy flag: while it is shown, arrow,
 * hold and close actions are refused. When the worker finishes without a result, the form closes
 * and sets Program.ReRun.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using CaldeVo.Common;

#endregion

namespace CaldeVo.Mainpage
{
    /// <summary>
    /// Precondition: SAM is not in operation
    /// </summary>
    public class MoveInFrm : ExplorerForm
    {
        public MoveInFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the composited extended style makes Windows paint the form and its child controls
        /// together in one double-buffered pass, which reduces flicker over the background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;       // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Each click clears the field, so a half-typed code is discarded. The box is then stored
        /// in myTxtBox with editTxtType set to TextBox, and the caret is placed at the end of the
        /// now-empty text.
        /// </summary>
        private void Password_Click(object sender, EventArgs e)
        {
            try
            {
                Password.Text = "";
                myTxtBox = Password;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.ZeroToEmpty(myTxtBox);
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
            }
            catch (Exception ex)
            {
                // Handlers in this form report exceptions in MsgLab instead of letting them escape
                // the UI event.
                MsgLab.Text = ex.Message;
            }
        }

        private void SetBkgImage()
        {
            try
            {
                //select and display a image
                string AppPath = ".\\TW-Pictures\\Common\\MoveIn.jpg";
                // The path is relative, so it resolves against the process's current working
                // directory, not necessarily the executable's folder.
                BackgroundImage = (Image)myGetImage.GetImage(AppPath);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void ShowTree()
        {
            // Reads the configured BackupRestorePath from the MiscString table to choose the
            // tree's root.
            string str = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "BackupRestorePath");
            string BackUpLocation = myConvertor.ToString(SQLFunctions.SelectOneField(str, myStaticVar.ConnStrTWMDB));
            // An empty or missing configured value fails Directory.Exists. The tree then falls
            // back to the fixed backup folder on C:, which is created first if needed.
            if (!Directory.Exists(BackUpLocation))
            {
                if (!Directory.Exists(@"C:\BACKUP SAM BY NORRIRIO"))
                {
                    //Create the folder under Windows disk root folder
                    Directory.CreateDirectory(@"C:\BACKUP SAM BY NORRIRIO");
                }
                TreeViewForPath(@"C:\BACKUP SAM BY NORRIRIO");
            }
            else
            {
                TreeViewForPath(BackUpLocation);
            }
        }

        protected override string SetPathStr(string pathTemp)
        {
            // Tree paths are used unchanged.
            return pathTemp;
        }

        private void MoveInFrm_Load(object sender, EventArgs e)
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

        private void MoveInFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x;
                int y;
                // Converts the click's event arguments into form coordinates before the region
                // tests.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                if (RectArray[2].IsInside(x, y))
                {
                    // Region 2 closes the form. While the bar is visible a copy is running, so the
                    // user is asked first, and Yes also ends the whole program through ExitProg.
                    if (progressBar1.Visible == true)
                    {
                        if (MessageBox.Show("Does the program get stuck and want to kill it?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.Close();
                            this.ExitProg();
                        }
                        else
                        {
                            MsgLab.Text = "It's copying files!";
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else if (RectArray[7].IsInside(x, y))
                {
                    this.RightArrow();
                }
                else if (RectArray[15].IsInside(x, y))
                {
                    this.LeftArrow();
                }
                else
                {
                    // Clicks outside the close and arrow regions go to the base form's pad
                    // handling.
                    PadBaseClick(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MoveInFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                // Shows a hand cursor over the five button regions; everywhere else the base form
                // decides the cursor.
                if (RectArray[2].IsInside(x, y) || RectArray[4].IsInside(x, y) ||
                    RectArray[7].IsInside(x, y) || RectArray[12].IsInside(x, y) || RectArray[15].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    PadMouseMove(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MoveInFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x;
                int y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                // A double-click on any button region or on PadRect[16] is ignored, so that it
                // does not also minimize the window.
                if (RectArray[2].IsInside(x, y) || RectArray[4].IsInside(x, y)
                    || RectArray[7].IsInside(x, y) || RectArray[12].IsInside(x, y) || RectArray[15].IsInside(x, y)
                    || PadRect[16].IsInside(x, y))
                {
                    return;
                }

                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void GoLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // This guard keeps a second restore from starting while the worker is busy, since
                // BackgroundWorker.RunWorkerAsync throws if it is already running.
                if (progressBar1.Visible == true)
                {
                    MsgLab.Text = "It's copying files!";
                    return;
                }


                // The restore deletes and recreates folders under C:\ and controls a Windows
                // service, so an elevated process is required.
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    MessageBox.Show("In order to restore SAM folder, you have to launch the program by \"Run as administrator\"!");
                    return;
                }

                // The check is case-sensitive. For example, "D:\Bk\SAM" passes, but "D:\Bk\sam"
                // and "D:\Bk\SAM2" are rejected.
                if (JobFullPath.EndsWith(@"\SAM") == false)
                {
                    MsgLab.Text = @"The folder name has to be 'SAM'!";
                    return;
                }
                // C:\SAM is the restore target, and it is emptied and recreated during the copy. A
                // source inside it, for example "C:\SAM\Old\SAM", is rejected.
                if (JobFullPath == @"C:\SAM" || JobFullPath.Contains(@"C:\SAM\") == true)
                {
                    MsgLab.Text = @"The folder [C:\SAM] is being used by the program. Please choose a different one!";
                    return;
                }

                // The pass-code file is read from the chosen backup itself. The typed code is
                // hashed and compared with it, so a backup is restored only with the code it was
                // saved under.
                string strFile = JobFullPath + @"\Files\MasterPwd.txt";
                if (File.Exists(strFile))
                {
                    string fileMasterPwd = myFunctionModel.GetFileContent(@strFile);
                    MD5 md5 = new MD5();
                    string enPass = md5.getMD5ofStr(Password.Text);
                    if (fileMasterPwd == enPass) //Correct PassCode, then going on
                    {
                        if (MessageBox.Show("The C:\\SAM folder will be overwritten! Would you want to contine?",
                            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Disabling the tree keeps the user from changing the selection while
                            // the worker reads JobFullPath.
                            treeView1.Enabled = false;
                            backgroundWorker3.RunWorkerAsync();
                        }
                    }
                    else //Password Not right
                    {
                        MsgLab.Text = @"Master passcode is not right!";
                    }
                }
                else
                {
                    MsgLab.Text = @"Files are missing in the SAM folder, please choose a latest one!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Restore files in background thread
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Puts the worker thread under en-US culture, so culture-sensitive formatting and
                // parsing on this thread behave the same on every machine.
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }

                BackgroundWorker worker = sender as BackgroundWorker;
                RestoreDatabase(worker, e);

            }
            catch (Exception ex)
            {
                // Copy failures are rethrown up to here. Setting e.Result to the message tells
                // RunWorkerCompleted to keep the form open and show the message.
                ShowMgs(ex.Message);
                e.Result = ex.Message;
            }
        }

        private void backgroundWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Percentages come from CopyFiles. A value outside the bar's range throws, and the
                // catch shows that message.
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }

        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The bar and tree are reset whatever the outcome, which also clears the busy flag
                // that the other handlers test.
                this.progressBar1.Visible = false;
                this.treeView1.Enabled = true;

                // A failed restore keeps the form open with its message instead of restarting.
                if (e.Result != null)
                {
                    MsgLab.Text = e.Result.ToString();
                    return;
                }

                // This path is also reached when RestoreDatabase returned early on a protected
                // folder, because that path sets no result.
                this.Close();

                TWformObject.Run = String.Empty;
                Program.ReRun = true;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Order matters: check the folder, make sure C:\SAM exists,
        /// stop SQL Server and wait, copy, then always restart SQL Server.
        /// </summary>
        private void RestoreDatabase(BackgroundWorker worker, DoWorkEventArgs e)
        {
            string Msg = "";
            // AreAccessRulesProtected is true when the folder's access rules do not inherit from
            // its parent. In that case no service is stopped and nothing is copied.
            if (Directory.GetAccessControl(JobFullPath).AreAccessRulesProtected)
            {
                Msg = "This folder is protected from access!";
                ShowMgs(Msg);
                return;
            }

            // Creating C:\SAM\Database also creates C:\SAM, so the backup step has a source folder
            // to enumerate even on a first run.
            if (!Directory.Exists(@"C:\SAM\Database\"))
            {
                Directory.CreateDirectory(@"C:\SAM\Database\");
            }
            //Stop SQL Server Service
            Thread threadStopSQLServer = new Thread(MainProgFunctions.StopSQLServer);
            threadStopSQLServer.Start();
            // Join blocks the worker until the stop routine returns, so copying starts only after
            // it has finished.
            threadStopSQLServer.Join();

            try
            {
                //Show progress bar
                this.Invoke(new SetBarVisibleCallBack(SetProgressBarV), new object[] { true, 0 });

                ShowMgs("It's copying files ...");

                // Exceptions from the copy propagate after the finally block, so SQL Server is
                // restarted even when the restore fails.
                RestoreCopyFiles(worker, e);
            }
            finally
            {
                threadStopSQLServer.Join();
                threadStopSQLServer.Abort();

                //Start SQL Server Service
                Thread threadStartSQLServer = new Thread(StartSQLServer);
                // The restart thread is joined, so the worker does not finish, and
                // RunWorkerCompleted does not run, until the restart and database polling are
                // done.
                threadStartSQLServer.Start();
                threadStartSQLServer.Join();
                threadStartSQLServer.Abort();
            }

            ShowMgs(Msg);
        }

        /// <summary>
        /// Must run on the UI thread; it is called through Invoke with SetBarVisibleCallBack.
        /// </summary>
        private void SetProgressBarV(bool input, int percentV)
        {
            this.progressBar1.Visible = input;
            this.progressBar1.Value = percentV;
        }

        /// <summary>
        /// The current C:\SAM is saved first. If that backup throws, the rethrow skips the restore
        /// copy, so C:\SAM is not overwritten without a backup.
        /// </summary>
        private void RestoreCopyFiles(BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                //Backup the previous SAM folder
                try
                {
                    string fp_BAK = @"C:\BACKUP SAM BY NORRIRIO\SAM";
                    if (Directory.Exists(fp_BAK))
                    {
                        // GetDirectories returns full paths, so the parent prefix is stripped to
                        // leave bare folder names.
                        string[] direcopyUpdated = Directory.GetDirectories(@"C:\BACKUP SAM BY NORRIRIO");
                        int maxNum = 0;
                        foreach (string fn in direcopyUpdated)
                        {
                            string fileName = fn.Replace(@"C:\BACKUP SAM BY NORRIRIO\", "");
                            // Only names shaped like "Copy of (n) SAM" count. For example, with
                            // "SAM", "Copy of (1) SAM" and "Copy of (3) SAM" present, maxNum ends
                            // at 3 and the new backup is "Copy of (4) SAM".
                            if (fileName.StartsWith("Copy of (") && fileName.EndsWith(") SAM"))
                            {
                                string tempStr = fileName.Replace("Copy of (", "");
                                string idStr = tempStr.Replace(") SAM", "");
                                try
                                {
                                    // Non-numeric ids, and numbers above Int16's 32767, throw and
                                    // are skipped by the empty catch.
                                    int idNum = Convert.ToInt16(idStr);
                                    if (idNum > maxNum)
                                    {
                                        maxNum = idNum;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        maxNum++;
                        fp_BAK = @"C:\BACKUP SAM BY NORRIRIO\Copy of (" + maxNum.ToString() + ") SAM";
                        CopyFiles(worker, e, @"C:\SAM", fp_BAK);
                    }
                    else
                    {
                        //first time
                        CopyFiles(worker, e, @"C:\SAM", fp_BAK);
                    }

                }
                catch (Exception ex)
                {
                    myFunctionModel.TraceLineMsg(ex.Message);
                    throw;
                }

                // Only after the backup succeeds is the chosen folder copied over C:\SAM.
                CopyFiles(worker, e, JobFullPath, @"C:\SAM");
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Mirrors SourcePath into DestinationPath. It deletes and recreates the destination,
        /// recreates every subfolder (including empty ones), then copies every file with overwrite.
        /// </summary>
        private void CopyFiles(BackgroundWorker worker, DoWorkEventArgs e, string SourcePath, string DestinationPath)
        {
            try
            {
                // Reporting 1 at the start resets the bar near zero, because a restore calls
                // CopyFiles twice.
                worker.ReportProgress(1);
                try
                {
                    //First Remove the destination folder
                    if (Directory.Exists(DestinationPath))
                    {
                        Directory.Delete(DestinationPath, true);
                    }

                    //Second Make the destination folder
                    Directory.CreateDirectory(DestinationPath);
                }
                catch (Exception ex)
                {
                    // Delete or create failures are only traced. The copy still proceeds into
                    // whatever destination exists.
                    myFunctionModel.TraceLineMsg(ex.Message);
                }

                string[] dirs = Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories);
                for (int i = 0; i < dirs.Length; i++)
                {
                    string SourceDir = dirs[i];
                    try
                    {
                        // Destination paths come from string replacement. For example, with source
                        // "D:\Bk\SAM", the folder "D:\Bk\SAM\Files" maps to "C:\SAM\Files".
                        if (!Directory.Exists(SourceDir.Replace(SourcePath, DestinationPath)))
                        {
                            Directory.CreateDirectory(SourceDir.Replace(SourcePath, DestinationPath));
                        }
                        // Progress is the fraction done in this pass. The bar fills once for
                        // folders and again for files.
                        myFunctionModel.BackgoundWorkerReportProgress(worker, i + 1, dirs.Length);
                    }
                    catch (Exception ex)
                    {
                        // A folder that cannot be created is skipped; a failing file copy below
                        // then aborts the run.
                        myFunctionModel.TraceLineMsg(ex.Message);
                    }
                }

                string[] files = Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++)
                {
                    string SourceFile = files[i];
                    try
                    {
                        File.Copy(SourceFile, SourceFile.Replace(SourcePath, DestinationPath), true);
                        myFunctionModel.BackgoundWorkerReportProgress(worker, i + 1, files.Length);
                    }
                    catch (Exception ex)
                    {
                        myFunctionModel.TraceLineMsg(ex.Message);
                        // Unlike folder errors, a failed file copy is rethrown. This stops the
                        // restore, and the message reaches e.Result.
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
        /// Builds the Windows service name: the default instance "MSSQLSERVER" uses that name,
        /// while a named instance uses "MSSQL$" plus its name.
        /// </summary>
        private void StSQLServerFn(int loops)
        {
            try
            {
                ServiceController Sqlserver;
                if (MainProgFunctions.sqlInstanceName.ToUpper() == "MSSQLSERVER")
                {
                    Sqlserver = new ServiceController(MainProgFunctions.sqlInstanceName);
                }
                else
                {
                    Sqlserver = new ServiceController("MSSQL$" + MainProgFunctions.sqlInstanceName);
                }

                // A start is attempted only when the service is Stopped or StopPending. If it is
                // already running, nothing is done, and ConnServer is not called.
                if (Sqlserver.Status.Equals(ServiceControllerStatus.Stopped) || Sqlserver.Status.Equals(ServiceControllerStatus.StopPending))
                {
                    Sqlserver.Start();
                    Sqlserver.Refresh();
                    TimeSpan ts = new TimeSpan(0, 0, 5);
                    // The pause gives the service time to come up before ConnServer queries the
                    // database.
                    Thread.Sleep(ts);

                    ConnServer(0);
                }
            }
            catch (Exception ex)
            {
                // Retries recursively with a 5-second pause. The calls run with loops 0 through 4,
                // so the service gets five attempts before the last exception is shown.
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
        /// Parameterless wrapper so the retrying start fits the Thread constructor's ThreadStart
        /// signature.
        /// </summary>
        private void StartSQLServer()
        {
            try
            {
                StSQLServerFn(0);
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }

        /// <summary>
        /// Polls the UnitType setting until it reads back non-empty, treating an empty value as the
        /// database not yet answering.
        /// </summary>
        private void ConnServer(int loops)
        {
            try
            {
                //Connect to DataBase
                string strCmd = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "UnitType");
                string UnitType = myConvertor.ToString(SQLFunctions.SelectOneField(strCmd, myStaticVar.ConnStrTWMDB));

                // Starting from loops 0, the loop re-queries at loops 1 through 9, each after 5
                // seconds. At loops 10 it gives up, so the wait is about 50 seconds beyond the
                // first query.
                while (UnitType == "")
                {
                    loops++;
                    TimeSpan ts = new TimeSpan(0, 0, 5);
                    Thread.Sleep(ts);
                    if (loops < 10)
                    {
                        UnitType = myConvertor.ToString(SQLFunctions.SelectOneField(strCmd, myStaticVar.ConnStrTWMDB));
                    }
                    else
                    {
                        MsgLab.Text = @"Please try again!";
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }

        #region UpArrow RightArrow DownArrow LeftArrow SetUpBtnMouseHdDnTrue

        /// <summary>
        /// Each arrow override refuses to scroll while a copy runs and shows the busy message
        /// instead.
        /// </summary>
        protected override void UpArrow()
        {
            if (progressBar1.Visible == true)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }
            base.UpArrow();
        }

        protected override void DownArrow()
        {
            if (progressBar1.Visible == true)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }
            base.DownArrow();
        }

        protected override void RightArrow()
        {
            if (progressBar1.Visible == true)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }
            base.RightArrow();
        }

        protected override void LeftArrow()
        {
            if (progressBar1.Visible == true)
            {
                MsgLab.Text = "It's copying files!";
                return;
            }
            base.LeftArrow();
        }

        /// <summary>
        /// Each hold-flag setter leaves its flag false while copying, so pressing and holding a
        /// button then starts no hold.
        /// </summary>
        protected override void SetUpBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible == true)
            {
                UpBtnMouseHoldDn = false;
            }
            else
            {
                UpBtnMouseHoldDn = true;
            }
        }

        protected override void SetRgtBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible == true)
            {
                RightBtnMouseHoldDn = false;
            }
            else
            {
                RightBtnMouseHoldDn = true;
            }
        }

        protected override void SetDnBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible == true)
            {
                DownBtnMouseHoldDn = false;
            }
            else
            {
                DownBtnMouseHoldDn = true;
            }
        }

        protected override void SetLftBtnMouseHdDnTrue()
        {
            if (progressBar1.Visible == true)
            {
                LeftBtnMouseHoldDn = false;
            }
            else
            {
                LeftBtnMouseHoldDn = true;
            }
        }

        #endregion

        /// <summary>
        /// Pressing region 7 or 15 starts a hold. It clears the other three direction flags, so
        /// only one direction is held, then sets the held one through the override above and
        /// enables timer1.
        /// </summary>
        private void MoveInFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (progressBar1.Visible == true)
                {
                    MsgLab.Text = "It's copying files!";
                    return;
                }

                int x = e.X;
                int y = e.Y;

                if (RectArray[7].IsInside(x, y))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    SetRgtBtnMouseHdDnTrue();
                    LeftBtnMouseHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[15].IsInside(x, y))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    RightBtnMouseHoldDn = false;
                    SetLftBtnMouseHdDnTrue();
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MoveInFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (progressBar1.Visible == true)
                {
                    MsgLab.Text = "It's copying files!";
                    return;
                }

                int x = e.X;
                int y = e.Y;

                // Releasing over an arrow region clears only that arrow's hold flag.
                if (RectArray[7].IsInside(x, y))
                {
                    RightBtnMouseHoldDn = false;
                }
                else if (RectArray[15].IsInside(x, y))
                {
                    LeftBtnMouseHoldDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when the call comes from Dispose() rather than from a
            // finalizer, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Password = new CaldeVo.Common.TextBoxEx();
            this.GoLab = new System.Windows.Forms.Label();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(538, 446);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 24);
            this.label1.TabIndex = 53;
            this.label1.Text = "Master Pass Code:";
            // 
            // Password
            // 
            this.Password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Password.Location = new System.Drawing.Point(541, 479);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(159, 37);
            this.Password.TabIndex = 25;
            this.Password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Password.Click += new System.EventHandler(this.Password_Click);
            // 
            // GoLab
            // 
            this.GoLab.BackColor = System.Drawing.Color.Transparent;
            this.GoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GoLab.Location = new System.Drawing.Point(811, 344);
            this.GoLab.Name = "GoLab";
            this.GoLab.Size = new System.Drawing.Size(201, 98);
            this.GoLab.TabIndex = 55;
            this.GoLab.Click += new System.EventHandler(this.GoLab_Click);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            this.backgroundWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker3_ProgressChanged);
            // 
            // MoveInFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.GoLab);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.label1);
            this.Name = "MoveInFrm";
            this.Text = "MoveInFrm";
            this.Load += new System.EventHandler(this.MoveInFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveInFrm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.MoveInFrm_DoubleClick);
            this.Click += new System.EventHandler(this.MoveInFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveInFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveInFrm_MouseMove);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.JobFolderLabel, 0);
            this.Controls.SetChildIndex(this.treeView1, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.Password, 0);
            this.Controls.SetChildIndex(this.GoLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Private Variables

        private IContainer components;
        /// <summary>
        /// Its signature matches SetProgressBarV, so the worker can marshal bar updates to the UI
        /// thread with Invoke.
        /// </summary>
        private delegate void SetBarVisibleCallBack(bool input, int percentV);


        #endregion

        private Label label1;
        private TextBoxEx Password;
        private Label GoLab;
        private BackgroundWorker backgroundWorker3;
    }
}
