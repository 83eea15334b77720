/*
 * Runs a full-screen tool settings form whose buttons are areas of the background image,
 * hit-tested on click and mouse move against the inherited RectArray and the eight rectangles in
 * myRectArray. A click on one of these areas does one of three things: it sets TWformObject.Run to
 * another form's type name and closes this form, it opens a modal form, or it starts a tool reset
 * for one machine or for all machines. A reset reads the machine's pockets into the two static
 * lists, clears tool and pocket state in the database, writes three files under C:\SAM\Files\ from
 * those lists, sets the machine's tools back to OK and logs the event. Three numbers stored in
 * MiscString are loaded in Load, edited through the keyboard panel that feeds kb, and saved by
 * SaveCloseLab. myInitial must run in Load before any hit test, because myRectArray stays null
 * until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data.SqlClient;
using System.Text;
using CaldeVo.Common;


namespace CaldeVo.Settings
{
    public partial class TlSetting : MachSelBaseFrm
    {
        /// <summary>
        /// Static, so all TlSetting instances share it. ResetAllTools clears it and refills it
        /// through GetAllTls for each machine it resets, and Save3SAMFiles then reads it. It holds
        /// one entry per pocket row that has a tool number above zero, including any duplicate
        /// rows.
        /// </summary>
        static List<PocketToolPair> AllTlInMachList = new List<PocketToolPair>();
        /// <summary>
        /// Static and cleared together with AllTlInMachList. It receives one NonSysTool for each
        /// distinct pocket row with tool number 30000, and Save3SAMFiles passes it to Gen007File as
        /// the last argument.
        /// </summary>
        static List<NonSysTool> NSTListRmv = new List<NonSysTool>();
       
        /// <summary>
        /// Set in myInitial in the order MoveTl, SrchTl, DelTl, AllMachTl, MoveCMTl, DelCMTl,
        /// SleepTl, ShortTl. The click, move and double-click handlers refer to these areas only by
        /// index 0 to 7, so reordering the array changes which action each area runs.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Hit areas built from constant numbers. They are not used on their own: they only take
        /// effect through myRectArray, after Co_ordinateInitial has been given that array.
        /// </summary>
        MyRectangle MoveTlRect = new MyRectangle(34, 152, 102, 105);
        MyRectangle SrchTlrRect = new MyRectangle(156, 152, 102, 105);
        MyRectangle DelTlRect = new MyRectangle(278, 152, 102, 105);
        MyRectangle AllMachTlRect = new MyRectangle(401, 152, 102, 105);
        
        MyRectangle MoveCMTlRect = new MyRectangle(34, 280, 102, 105);
        MyRectangle DelCMTlRect = new MyRectangle(278, 280, 102, 105);
        MyRectangle SleepTlRect = new MyRectangle(551, 152, 105, 105);
        MyRectangle ShortTlRect = new MyRectangle(672, 152, 105, 105);
        /// <summary>
        /// Start values that GetSleepTlDftDay, GetShortOfTlCount and GetShortTlDftDay overwrite
        /// from MiscString during Load. They stay at these values only if Load throws before those
        /// calls run.
        /// </summary>
        int SleepDftDay = 365;
        int ShortCount = 3;
        int ShortTlDftDay = 365;
        /// <summary>
        /// Receives the clicks and mouse moves made on doubleBufferPanel1, together with the text
        /// box chosen as target through myTxtBox. Its Shift flag decides whether ShiftPic is shown.
        /// </summary>
        KeyBoardEditBase kb = new KeyBoardEditBase();
        public TlSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adds the Win32 WS_EX_COMPOSITED extended style, which makes Windows paint the form and
        /// all its child controls bottom to top with double buffering. This cuts flicker when the
        /// panels with background images are shown or hidden over the form's own background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                const int WS_EX_COMPOSITED = 0x02000000; 
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a SQL string literal; for
        /// example O'K becomes O''K. A null input comes back as null. Nothing else in the value is
        /// changed.
        /// </summary>
        private static string EscSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Must run before any click or mouse move handler, because each of them indexes
        /// myRectArray. The array is passed by ref so Co_ordinateInitial can work on the same eight
        /// rectangles the handlers test later.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new MyRectangle[8]{MoveTlRect,SrchTlrRect,DelTlRect,AllMachTlRect,
                                                   MoveCMTlRect,DelCMTlRect,SleepTlRect,ShortTlRect};
            
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }
        private void SetBkgImage()
        {
            try
            {
                // On failure the exception message is shown in MsgLab and the form keeps no
                // background image.
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\TOOLSET-C.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }
        /// <summary>
        /// Sets up the hit areas and panel images, hides the three panels so the keyboard opens
        /// only when asked for, then loads the three stored settings into their boxes. If anything
        /// throws, the remaining steps are skipped and the message goes to MsgLab. The finally
        /// block still sets the form background, so the main screen is drawn even when a panel
        /// image fails to load.
        /// </summary>
        private void TlSetting_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
  
                this.doubleBufferPanel1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\CAM-kbd.jpg");
                this.ShiftPic.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Common\\Shift.jpg");

                this.doubleBufferPanel2.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\TOOLSET-S.jpg");
                this.doubleBufferPanel3.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\TOOLSET-Sh.jpg");
                this.doubleBufferPanel1.Visible = false;
                this.doubleBufferPanel2.Visible = false;
                this.doubleBufferPanel3.Visible = false;

                GetSleepTlDftDay();
                GetShortOfTlCount();
                GetShortTlDftDay();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }
        /// <summary>
        /// Reads every pocket row of machine MachNo, with MachNo counted from 1, together with any
        /// MachineNST name for that pocket, and appends the results to the two static lists. The
        /// CNCID is passed as a parameter; a null CNCID is sent as an empty string, which then
        /// matches only rows whose CNCID is empty.
        /// </summary>
        private void GetAllTls(int MachNo)
        {
            using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                // instantiate a new command
                StringBuilder mySQLst = new StringBuilder();
                mySQLst.Append("SELECT [MP].[ToolNum],[MP].[PocketNum],[MNST].[NSTName] FROM [dbo].["); mySQLst.Append("MachinePocket"); mySQLst.AppendLine("] AS [MP]");
                mySQLst.Append("LEFT JOIN [dbo].["); mySQLst.Append("MachineNST"); mySQLst.AppendLine("] AS [MNST]");
                mySQLst.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");
                mySQLst.AppendLine("WHERE [MP].[CNCID]=@CNCID");
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandText = mySQLst.ToString();
                cmd.Parameters.AddWithValue("@CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID ?? string.Empty);
                // open the connection
                cn.Open();
                // create a DataReader object to retrieve the records
                using (SqlDataReader myReader = cmd.ExecuteReader())
                {
                    // loop through all of the records in the table
                    while (myReader.Read())
                    {
                        int tn = myConvertor.ToInt32(myReader[0]);
                        // Rows with tool number 0 or below are pockets without a tool and are
                        // skipped. The LEFT JOIN keeps pockets that have no MachineNST row; for
                        // those, NSTName is null.
                        if (tn > 0)
                        {
                            int pn = myConvertor.ToInt32(myReader[1]);
                            // A tool number of 30000 is not indexed into the tool array. Instead
                            // the row becomes a NonSysTool: its position fields are set from the
                            // pocket number, its size fields are set to zero, and its name comes
                            // from the joined NSTName column.
                            if (tn == 30000)
                            {
                                // NonSysTool is a struct here, because it is filled field by field
                                // without new. Every field has to be assigned before Contains and
                                // Add are allowed to use the value.
                                NonSysTool nst;
                                nst.Pn = pn;
                                nst.Len = 0;
                                nst.Dia = 0;
                                nst.OffsetLocation = pn;
                                nst.Name = myConvertor.ToString(myReader[2]);
                                nst.PicID = "";
                                nst.PnOri = pn;

                                // Contains compares against entries already in the list, so a
                                // repeated row adds the NonSysTool only once. The pocket pair at
                                // the next step is still added for every row, even repeated ones.
                                if (!NSTListRmv.Contains(nst))
                                {
                                    NSTListRmv.Add(nst);
                                }
                                this.AllTlInMachListFn(pn, tn, nst.OffsetLocation);
                            }
                            else
                            {
                                this.AllTlInMachListFn(pn, tn, 0);
                            }
                        }
                    }
                    // close data reader
                    myReader.Close();
                }
                // close connection
                cn.Close();
            }
        }
        /// <summary>
        /// Appends one pocket, tool and offset triple to the shared static list. No check is made
        /// for an existing pair with the same pocket.
        /// </summary>
        private void AllTlInMachListFn(int pocketNo, int toolNo, int offsetlocation)
        {
            PocketToolPair ptp = new PocketToolPair();
            ptp.pn = pocketNo;
            ptp.tn = toolNo;
            ptp.offsetlocation = offsetlocation;
            AllTlInMachList.Add(ptp);
        }
        /// <summary>
        /// For each listed real tool, meaning a number above 0 and not 30000, it calls
        /// SaveNotReturnedTl on the array entry at tn - 1 with the machine's CNCID, then zeroes
        /// that tool's OffsetLocation. Tool numbers are taken as counting from 1, so tool 5 is
        /// tool[4].
        /// </summary>
        private void ResetToolStatus(string CNCID)
        {
            for (int i = 0; i < AllTlInMachList.Count; i++)
            {
                int tn = AllTlInMachList[i].tn;
                if (tn > 0 && tn != 30000)
                {
                    Tool objTl = TWformObject.Instance.tool[tn - 1];
                    objTl.SaveNotReturnedTl(objTl,CNCID);
                    objTl.OffsetLocation = 0;
                }
            }
        }
        /// <summary>
        /// Makes sure the folder and the target file exist before SaveFiles writes. The file name
        /// comes from PrintSetupFileName for this machine.
        /// </summary>
        private void SaveInsRemTlInfo(int MachNo, string InstallRemovTlInfo)
        {
            string directoryPath = "C:\\SAM\\Files\\";
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            string filePath = directoryPath + myFunctionModel.PrintSetupFileName(MachNo);
            if (!File.Exists(filePath))
            {
                // Create the file.
                File.Create(filePath).Close();
            }
            myFunctionModel.SaveFiles(filePath, InstallRemovTlInfo);
        }
        /// <summary>
        /// Works like SaveInsRemTlInfo, but writes to a name chosen by the caller. Save3SAMFiles
        /// uses it for the two O007 files.
        /// </summary>
        private void SaveFile007(string FileContent, string FileName)
        {
            string directoryPath = "C:\\SAM\\Files\\";
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            string filePath = directoryPath + FileName;
            if (!File.Exists(filePath))
            {
                // Create the file.
                File.Create(filePath).Close();
            }
            myFunctionModel.SaveFiles(filePath, FileContent);
        }
        /// <summary>
        /// Writes three files for one machine from the static lists. The plain 007 text goes to the
        /// O007 name built with false. The length and offset text goes to the name built with true,
        /// except when OffsetInMachine is set, in which case that file also gets the plain text.
        /// The install and remove text goes to the print setup file.
        /// </summary>
        private void Save3SAMFiles(int MachNo)
        {
            Gen007File gen007 = new Gen007File(TWformObject.Instance.machine[MachNo - 1],
                new List<PocketToolPair>(), AllTlInMachList,new List<NonSysTool>(), NSTListRmv);
            // Both branches make the same call; the only difference is the SpindleTrans flag
            // passed as the second argument.
            if (TWformObject.Instance.machine[MachNo - 1].SpindleTrans)
            {
                gen007.Gen007FileText(TWformObject.Instance.machine[MachNo - 1], true);
            }
            else
            {
                gen007.Gen007FileText(TWformObject.Instance.machine[MachNo - 1], false);
            }
            string FLen = gen007.F007Content;
            string DrOffset = gen007.F007LenDROffset;
            string F007Content = FLen;
            string F007LenDROffset = DrOffset;
            // Install and remove text is built after Gen007FileText, from the same Gen007File
            // instance.
            string strInsRemTlInfo = gen007.TlTransInfoFn(true, string.Empty);
            this.SaveFile007(F007Content, myFunctionModel.O007FileName(MachNo, false));
            if (TWformObject.Instance.machine[MachNo - 1].OffsetInMachine)
            {
                F007LenDROffset = F007Content;
            }
            this.SaveFile007(F007LenDROffset, myFunctionModel.O007FileName(MachNo, true));
            this.SaveInsRemTlInfo(MachNo, strInsRemTlInfo);
        }  
        /// <summary>
        /// Builds an UPDATE that sets UseStatus to OK for rows of the chosen tool type whose
        /// UseStatus is M plus the machine number, alone or followed by a non-digit, so for
        /// machine 1 it does not match 'M10...' or 'M12...'.
        /// </summary>
        private string CmdChangeInMachToOK(string table, int MachNo)
        {
            string str = "UPDATE [dbo].[" + 
                table + "]" +
                " SET [UseStatus] ='" +
                "OK" + "'" +
                 " WHERE [MachTlType] = '" + 
                 EscSql(myStaticVar.MachTlTypeChosen) + "'" +
                " AND ([UseStatus] = 'M" + MachNo + "' OR [UseStatus] LIKE 'M" + MachNo + "[^0-9]%')";
            return str;
        }
        /// <summary>
        /// Uses the same machine status filter as CmdChangeInMachToOK, but chooses TlAssembly rows
        /// by a TlHdID that starts with the chosen type. For example, type T and machine 2 gives
        /// WHERE [TlHdID] LIKE 'T%' AND ([UseStatus] = 'M2' OR [UseStatus] LIKE 'M2[^0-9]%').
        /// </summary>
        private string CmdChangeInMachToOKTlAssembly(string table, int MachNo)
        {
        string str = "UPDATE [dbo].[" + 
            table + "]" +
            " SET [UseStatus] ='" +
            "OK" + "'" +
            " WHERE [TlHdID] LIKE '" +
            EscSql(myStaticVar.MachTlTypeChosen) + "%' AND ([UseStatus] = 'M" + MachNo + "' OR [UseStatus] LIKE 'M" + MachNo + "[^0-9]%')";
            return str;
        }
        /// <summary>
        /// Builds a SELECT of column col from Tool with the same WHERE text as CmdChangeInMachToOK.
        /// Run before that UPDATE, it therefore returns the tool numbers of exactly the rows the
        /// UPDATE is about to change.
        /// </summary>
        private string CmdTlInMach(string table, int MachNo, string col)
        {
            string str = "SELECT [" + col + "] FROM [dbo].[" +
                "Tool" + "]" +
                " WHERE [MachTlType] = '" + 
                EscSql(myStaticVar.MachTlTypeChosen) + "'" +
                " AND ([UseStatus] = 'M" + MachNo + "' OR [UseStatus] LIKE 'M" + MachNo + "[^0-9]%')";
            return str;
        }
        /// <summary>
        /// Sets tools in this machine back to OK in both Tool and TlAssembly, and mirrors the
        /// change in the in-memory tool array. Each tool list is read before its UPDATE runs,
        /// because afterwards the rows no longer match the machine's UseStatus filter.
        /// </summary>
        private void ChgTlInMachToOKForTable(int MachNo)
        {
            List<int> intList = new List<int>();
            //find tn in machine in Tool
            string strCmd = CmdTlInMach("Tool",MachNo,
                "ToolNum");
            // GetTnList fills intList with the tool numbers of the SELECT result. Each of these
            // numbers is later used as a 1-based index into the in-memory tool array.
            SQLFunctions.GetTnList(intList, strCmd);
            strCmd = CmdChangeInMachToOK("Tool",MachNo);
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd);
            foreach (int tn in intList)
            {
                TWformObject.Instance.tool[tn - 1].UseStatus = "OK";
            }
            intList.Clear();
            //find tn in machine in TlAssembly
            StringBuilder cmdSTBSchTH = new StringBuilder();
            // Joins TlHolder and TlAssembly on TlHdID. It takes the holder's TlNum where the
            // holder has the chosen MachTlType and the assembly's UseStatus names this machine
            // under the same M-number filter.
            cmdSTBSchTH.Append("SELECT [TH].[TlNum] FROM [dbo].[" + "TlHolder" + "]" +" AS [TH],[dbo].["+ "TlAssembly" + "]" +" AS [TA]");
            cmdSTBSchTH.AppendLine();
            cmdSTBSchTH.Append("WHERE [TH].[MachTlType] = '" + EscSql(myStaticVar.MachTlTypeChosen) + "'" + " AND ([TA].[UseStatus] = 'M" + MachNo + "' OR [TA].[UseStatus] LIKE 'M" + MachNo + "[^0-9]%') AND [TH].[TlHdID] = [TA].[TlHdID]");
            SQLFunctions.GetTnList(intList, cmdSTBSchTH.ToString());

            strCmd = CmdChangeInMachToOKTlAssembly("TlAssembly",MachNo);
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd);
            foreach (int tn in intList)
            {
                TWformObject.Instance.tool[tn - 1].UseStatus = "OK";
            }
        }
        
        /// <summary>
        /// Builds and runs, for example for CNCID A1: UPDATE [dbo].[MachinePocket] SET [Fix] =
        /// 'False' WHERE [CNCID]='A1' AND [Fix]='True'. Append(bool) writes the text True or False,
        /// which SQL Server converts to a bit when comparing with and assigning to the column.
        /// </summary>
        private void UnFixedAllPockets(int MachNo)
        {
            StringBuilder mySQLst = new StringBuilder();
            mySQLst.Append("UPDATE [dbo].["); mySQLst.Append("MachinePocket"); mySQLst.Append("] SET [");
            mySQLst.Append("Fix");
            mySQLst.Append("] = '"); mySQLst.Append(false); mySQLst.Append("'");
            mySQLst.Append(" WHERE [");
            mySQLst.Append("CNCID");
            mySQLst.Append("]='");
            mySQLst.Append(EscSql(TWformObject.Instance.machine[MachNo - 1].CNCID)); mySQLst.Append("' AND [");
            mySQLst.Append("Fix");
            mySQLst.Append("]='"); mySQLst.Append(true); mySQLst.Append("'");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, mySQLst.ToString());
        }
        /// <summary>
        /// Steps run in a set order. First the static lists are reloaded for this machine. Next,
        /// tool status is saved and offsets are cleared, and then every listed pocket is cleared
        /// through one batched command. After that pockets are unfixed, the three files are written
        /// from the lists read before the pockets were cleared, and the tools are set back to OK.
        /// Last come the log entry and ending the current job. No step is undone if a later one
        /// throws.
        /// </summary>
        private void ResetAllTools(int MachNo)
        {
            CleanUpMsg();
            //get all tools in this machine
            AllTlInMachList.Clear();
            NSTListRmv.Clear();
            GetAllTls(MachNo);

            ResetToolStatus(TWformObject.Instance.machine[MachNo - 1].CNCID);

            if (AllTlInMachList.Count > 0)
            {
                // Collects one CleanDelMachPktCmd line per listed pocket and sends them all in a
                // single UpdateTables call. When no pockets were found, no batch is sent.
                StringBuilder stbBuilder = new StringBuilder();
                for (int i = 0; i < AllTlInMachList.Count; i++)
                {
                    int pn = AllTlInMachList[i].pn;
                    string sqlCmd = TWformObject.Instance.machine[MachNo - 1].CleanDelMachPktCmd(pn);
                    stbBuilder.AppendLine(sqlCmd);
                    int tn = AllTlInMachList[i].tn;
                    if (tn > 0 && tn != 30000)
                    {
                        TWformObject.Instance.tool[tn - 1].OffsetLocation = 0;
                    }
                }
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stbBuilder.ToString());
            }

            UnFixedAllPockets(MachNo);
            this.Save3SAMFiles(MachNo);
            this.ChgTlInMachToOKForTable(MachNo);
            StringBuilder strMsg = new StringBuilder();
            // For example, type A and machine 2 logs: Reset all tools for Machine [A2].
            strMsg.Append("Reset all tools for Machine [").Append(myStaticVar.MachTlTypeChosen).Append(MachNo).Append("]");
            myFunctionModel.SaveEventLog(strMsg.ToString(), "");
            Machine objMach = TWformObject.Instance.machine[MachNo - 1];
            // The current job is ended only when both JobFolder and JobNo are set. TerminateMach
            // is given MsgLab, presumably so it can report there.
            if (objMach.JobFolder != "" && objMach.JobNo != "")
            {
                TerminateMach tmMach = new TerminateMach(objMach, MsgLab);
                tmMach.TerminCrrtJob();
            }
        }
        /// <summary>
        /// index is a machine number, not an array slot. The form is hidden while the modal warning
        /// is open, and the reset runs only on a Yes answer. If the reset throws, the form is shown
        /// again and the exception is rethrown; TlSetting_Click catches it and puts the message in
        /// MsgLab.
        /// </summary>
        private void ResetWarning(int index)
        {
            WarnForm wForm = new WarnForm("ResetAllTl");
            this.Hide();
            wForm.ShowDialog(this);

            if (wForm.dialogResult == DialogResult.Yes)
            {
                try
                {
                    ResetAllTools(index);
                }
                catch (Exception ex)
                {
                    myFunctionModel.TraceLineMsg(ex.Message);
                    this.Show();
                    throw;
                }
            }

            this.Show();
            wForm.Dispose();
        }

        #region deleteFn()
        /// <summary>
        /// Passes SettDelTool by ref, together with false and this form, to the shared tool wall or
        /// list view routine.
        /// </summary>
        private void DeleteFn()
        {
            myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.SettDelTool,
                false,MsgLab,this);
        }
        #endregion

        #region ReSetAllMachFn
        /// <summary>
        /// Checks machines 1 through MaxMachCount and returns false at the first one that is
        /// running. A count of 0 returns true.
        /// </summary>
        private bool ChkAllMachOff(int MaxMachCount)
        {
            for (int i = 1; i <= MaxMachCount; i++)
            {
                if (TWformObject.Instance.machine[i - 1].RunOn)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs only when every machine is off, and only after a Yes on the warning. Machines for
        /// which ChkMachReady fails are skipped. An exception stops the loop, so machines already
        /// handled stay reset and the rest are left as they were.
        /// </summary>
        private void ResetAllMach(int MaxMachCount)
        {
            if (ChkAllMachOff(MaxMachCount))
            {
                WarnForm wForm = new WarnForm("ResetAllTlAllMach");
                this.Hide();

                wForm.ShowDialog(this);

                if (wForm.dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        for (int i = 1; i <= MaxMachCount; i++)
                        {
                            if (myFunctionModel.ChkMachReady(i))
                            {
                                ResetAllTools(i);
                            }
                        }
                    }
                    catch
                    {
                        this.Show();
                        throw;
                    }
                }

                this.Show();
                wForm.Dispose();
            }
            else
            {
                MsgLab.Text = "Please turn off all machines first!";
            }
        }
        private void ReSetAllMachFn()
        {
            ResetAllMach(MaxMachCount);
        }
        #endregion

        /// <summary>
        /// MNoLabArray is indexed relative to FirstMNo. For example, with FirstMNo 9, machine 11
        /// uses label slot 2. An empty label means the slot holds no machine, and the click does
        /// nothing.
        /// </summary>
        private void ResetMachEvent(int MachNo)
        {
            if (MNoLabArray[MachNo - FirstMNo].Text != "")
            {
                if (myFunctionModel.ChkMachReady(MachNo))
                {
                    if (!TWformObject.Instance.machine[MachNo - 1].RunOn)
                    {
                        // When RptNotRtnTl is off and TlLifeOn is on, the user is first asked
                        // about returning tools that were not returned, and the reset warning
                        // follows only on a No answer. In every other case the reset warning is
                        // shown directly.
                        if (!myStaticVar.RptNotRtnTl && myStaticVar.TlLifeOn)
                        {
                            if (YesNoSmalFrm.Show("RtnAllNtRtndTools") == DialogResult.No)
                            {
                                this.ResetWarning(MachNo);
                            }
                        }
                        else
                        {
                            this.ResetWarning(MachNo);
                        }
                    }
                    else
                        this.MsgLab.Text = "Please turn off machine [" + myStaticVar.MachTlTypeChosen + MachNo.ToString() + "] first!";
                }
                else
                {
                    if (myStaticVar.AdvancedVer)
                    {
                        this.MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!";
                    }
                    else
                    {
                        this.MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!";
                    }
                }
            }
        }        
        /// <summary>
        /// Tests areas in a fixed order and runs only the first match, so the inherited RectArray
        /// areas win over myRectArray where they overlap. Slots 12 to 19 map to machines FirstMNo
        /// through FirstMNo + 7. Any exception, including one rethrown from a reset, ends up in
        /// MsgLab.
        /// </summary>
        private void TlSetting_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e,MsgLab);
                if (this.RectArray[0].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                }
                else if (this.RectArray[1].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (this.RectArray[3].IsInside(X, Y))
                {
                    TWformObject.Run = typeof(SystemControl).Name;
                    this.Close();
                }
                else if (this.RectArray[12].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo);
                }
                else if (this.RectArray[13].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo + 1);
                }
                else if (this.RectArray[14].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo + 2);
                }
                else if (this.RectArray[15].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo + 3);
                }
                else if (this.RectArray[16].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo + 4);
                }
                else if (this.RectArray[17].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo + 5);
                }
                else if (this.RectArray[18].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo + 6);
                }
                else if (this.RectArray[19].IsInside(X, Y))
                {
                    this.ResetMachEvent(this.FirstMNo+7);
                }
                else if (this.myRectArray[0].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    // The static IsMoveCMTl flag is set before the switch to MoveTlFrm, so that
                    // form can tell which kind of move was asked for. Area 4 sets it to true.
                    MoveTlFrm.IsMoveCMTl = false;
                    TWformObject.Run = typeof(MoveTlFrm).Name;
                    this.Close();
                }
                else if (this.myRectArray[1].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    Tolerance ToleranceFrm = new Tolerance();
                    ToleranceFrm.CallClassType = this.GetType().Name;
                    this.ShowDialogForm(ToleranceFrm);
                }
                else if (this.myRectArray[2].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    DeleteFn();
                }
                else if (this.myRectArray[3].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    if (!myStaticVar.RptNotRtnTl && myStaticVar.TlLifeOn)
                    {
                        if (YesNoSmalFrm.Show("RtnAllNtRtndTools") == DialogResult.No)
                        {
                            this.ReSetAllMachFn();
                        }
                    }
                    else
                    {
                        this.ReSetAllMachFn();
                    }

                }
                else if (this.myRectArray[4].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    // Both the CM move and the CM delete actions require CMTlmaxPanel to be above
                    // zero; otherwise only a message is shown.
                    if(myStaticVar.CMTlmaxPanel > 0)
                    {
                        MoveTlFrm.IsMoveCMTl = true;
                        TWformObject.Run = typeof(MoveTlFrm).Name;
                        this.Close();
                    }
                    else
                    {
                        MsgLab.Text = "Please activate Common Tool Wall first!";
                    }
                   
                }
                else if (this.myRectArray[5].IsInside(X, Y))
                {
                    this.SetKBDInvisible();
                    if (myStaticVar.CMTlmaxPanel > 0)
                    {
                        this.DelCMTlFn();
                    }
                    else
                    {
                        MsgLab.Text = "Please activate Common Tool Wall first!";
                    }
                }
                else if (this.myRectArray[6].IsInside(X, Y))
                {
                    // doubleBufferPanel2 and doubleBufferPanel3 share the same location and size,
                    // so only one is shown at a time, each together with keyboard panel1.
                    this.doubleBufferPanel2.Visible = true;
                    this.doubleBufferPanel1.Visible = true;
                    this.doubleBufferPanel3.Visible = false;
                }
                else if (this.myRectArray[7].IsInside(X, Y))
                {
                    this.doubleBufferPanel1.Visible = true;
                    this.doubleBufferPanel3.Visible = true;
                    this.doubleBufferPanel2.Visible = false;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }

        private void SetKBDInvisible()
        {
            this.doubleBufferPanel1.Visible = false;
            this.doubleBufferPanel2.Visible = false;
            this.doubleBufferPanel3.Visible = false;
        }
       
        /// <summary>
        /// SettDelCMTool is on only while the modal CM form is open. The finally block clears it
        /// even if CMTlStyle is null or the form throws. A CMTlStyle of CMListView opens the list
        /// form; any other value opens CMTl40Frm. CallClassType is set before the form is
        /// constructed.
        /// </summary>
        private void DelCMTlFn()
        {
            myStaticVar.SettDelCMTool = true;
            try
            {
                if (myStaticVar.CMTlStyle.Equals("CMListView"))
                {
                    //CMTlListViewFrm
                    CaldeVo.ToolStatus.CMTlListViewFrm.CallClassType = this.GetType().Name;
                    CaldeVo.ToolStatus.CMTlListViewFrm CMTlListViewFrm = new CaldeVo.ToolStatus.CMTlListViewFrm();
                    this.Hide();
                    CMTlListViewFrm.ShowDialog(this);
                    this.Show();
                    CMTlListViewFrm.Dispose();
                }
                else
                {
                    CaldeVo.ToolStatus.CMTl40Frm.CallClassType = this.GetType().Name;
                    CaldeVo.ToolStatus.CMTl40Frm CMTlSrchFrm = new CaldeVo.ToolStatus.CMTl40Frm();
                    this.Hide();
                    CMTlSrchFrm.ShowDialog(this);
                    this.Show();
                    CMTlSrchFrm.Dispose();
                }
            }
            finally
            {
                myStaticVar.SettDelCMTool = false;
            }
        }
        private void ResetOneMachTlTip()
        {
            myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to reset all tools for this machine");
        }
        /// <summary>
        /// Uses e.X and e.Y directly. myRectArray[3] is left out of the first group so that it
        /// reaches its own branch and shows the all-machines tooltip. Any point outside these areas
        /// is handed to the base form's mouse-move handling.
        /// </summary>
        private void TlSetting_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (this.RectArray[3].IsInside(X, Y) ||
                    this.myRectArray[0].IsInside(X, Y) ||
                    this.myRectArray[1].IsInside(X, Y) ||
                    this.myRectArray[2].IsInside(X, Y) ||
                    this.myRectArray[4].IsInside(X, Y) ||
                    this.myRectArray[5].IsInside(X, Y) || this.myRectArray[6].IsInside(X, Y) || this.myRectArray[7].IsInside(X, Y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (this.RectArray[12].IsInside(X, Y) ||
                    this.RectArray[13].IsInside(X, Y) ||
                    this.RectArray[14].IsInside(X, Y) ||
                    this.RectArray[15].IsInside(X, Y) ||
                    this.RectArray[16].IsInside(X, Y) ||
                    this.RectArray[17].IsInside(X, Y) ||
                    this.RectArray[18].IsInside(X, Y) ||
                    this.RectArray[19].IsInside(X, Y))
                {
                    this.ResetOneMachTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (this.myRectArray[3].IsInside(X, Y))
                {
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to reset all tools for all machines");
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    this.MachSelBaseFrmMouseMove(X, Y);
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }
        /// <summary>
        /// A double click minimizes the form only when it lands outside every known area. This way,
        /// fast clicks on a button do not minimize the form.
        /// </summary>
        private void TlSetting_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e,MsgLab);
                if (RectArray[0].IsInside(x, y) ||
                    RectArray[1].IsInside(x, y) ||
                    RectArray[2].IsInside(x, y) ||
                    RectArray[3].IsInside(x, y) ||
                    RectArray[12].IsInside(x, y) ||
                    RectArray[13].IsInside(x, y) ||
                    RectArray[14].IsInside(x, y) ||
                    RectArray[15].IsInside(x, y) ||
                    RectArray[16].IsInside(x, y) ||
                    RectArray[17].IsInside(x, y) ||
                    RectArray[18].IsInside(x, y) ||
                    RectArray[19].IsInside(x, y) ||
                    this.myRectArray[0].IsInside(x, y) ||
                    this.myRectArray[1].IsInside(x, y) ||
                    this.myRectArray[2].IsInside(x, y) ||
                    this.myRectArray[3].IsInside(x, y)||
                    this.myRectArray[4].IsInside(x, y) ||
                    this.myRectArray[5].IsInside(x, y) || this.myRectArray[6].IsInside(x, y) || this.myRectArray[7].IsInside(x, y))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }
        /// <summary>
        /// Overrides the base form so all eight machine on/off buttons stay hidden on this screen.
        /// MachBttnArray is expected to hold at least eight entries.
        /// </summary>
        protected override void SetMachOnOffBttnVisibleOrNot()
        {
            for (int i = 0; i < 8; i++)
            {
                this.MachBttnArray[i].Visible = false;
            }
        }
        /// <summary>
        /// As in doubleBufferPanel1_MouseMove, the panel's Y offset is added before kb gets the
        /// point. ShiftPic is then shown or hidden to match kb.Shift after the key is handled.
        /// </summary>
        private void doubleBufferPanel1_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e,MsgLab);
                Y =Y+ doubleBufferPanel1.Location.Y;
                kb.KeyBdEditBaseClick(X, Y);
                if (kb.Shift)
                {
                    this.ShiftPic.Visible = true;
                }
                else
                {
                    this.ShiftPic.Visible = false;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
            
        }
        private void SleepDftDayBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                // Shows the keyboard panel and points kb at this box, so later key clicks edit it.
                this.doubleBufferPanel1.Visible = true;
                kb.myTxtBox = this.SleepDftDayBoxEx;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }
        private void textBoxEx2_Click(object sender, EventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                kb.myTxtBox = this.SleepDftDayBoxEx;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
            
        }

        private void RqtAmountBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                // Unlike the sleep box, this does not show panel1. That is not needed, because
                // doubleBufferPanel3 is only made visible together with panel1.
                kb.myTxtBox = this.RqtAmountBoxEx;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
            
        }

        private void TimePeriodBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                this.CleanUpMsg();
                kb.myTxtBox = this.TimePeriodBoxEx;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }

        private void doubleBufferPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                // MouseEventArgs gives coordinates relative to the panel. Adding the panel's
                // Location.Y moves them into form coordinates; for example, Y 20 inside the panel
                // at 469 becomes 489.
                Y =Y+ doubleBufferPanel1.Location.Y;
                kb.KeyBdMouseMove(X, Y);
                this.Cursor = kb.Cursor;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }

        private void ShiftPic_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = this.ShiftPic.Cursor;
        }

        /// <summary>
        /// Clicking the visible shift image turns shift off in both the picture and kb.
        /// </summary>
        private void ShiftPic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (this.ShiftPic.Visible)
                {
                    this.ShiftPic.Visible = false;
                    kb.Shift = false;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }

        /// <summary>
        /// Hides all three panels and the shift image without saving. Edited box text stays as
        /// typed until the next Load or until the Get methods run again.
        /// </summary>
        private void KeyBoardClose()
        {
            this.doubleBufferPanel1.Visible = false;
            this.doubleBufferPanel2.Visible = false;
            this.doubleBufferPanel3.Visible = false;
            this.ShiftPic.Visible = false;
        }
        private void CloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                this.KeyBoardClose();

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        
        }

        private void CloseLab_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = this.CloseLab.Cursor;
        }

        /// <summary>
        /// Saves only the values of the panel that is visible. A conversion that throws skips
        /// KeyBoardClose, so the panels stay open for correction. In panel3, ShortCount is assigned
        /// before TimePeriodBoxEx is converted; if that second conversion throws, the field has
        /// already changed but nothing has been written to the database.
        /// </summary>
        private void SaveCloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                if(doubleBufferPanel2.Visible)
                {
                    SleepDftDay = myConvertor.ToInt16(this.SleepDftDayBoxEx.Text);
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString",
                    "Value",
                    SleepDftDay.ToString(),
                    "Name",
                    "SleepTlDftDay"));
                }
                if(doubleBufferPanel3.Visible)
                {
                    ShortCount = myConvertor.ToInt16(RqtAmountBoxEx.Text);
                    ShortTlDftDay = myConvertor.ToInt16(TimePeriodBoxEx.Text);
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString",
                    "Value",
                    ShortCount.ToString(),
                    "Name",
                    "ShortOfTlCount"));

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString",
                    "Value",
                    ShortTlDftDay.ToString(),
                    "Name",
                    "ShortOfTlDftDay"));
                }

                this.KeyBoardClose();
            }
            catch(Exception ex)
            { 
                this.MsgLab.Text = ex.Message;
                return;
            }
        
        }

        private void SaveCloseLab_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = this.SaveCloseLab.Cursor;
        }

        /// <summary>
        /// A conversion failure clears the box and shows a message. Clearing raises TextChanged
        /// again, now with empty text, which skips the conversion, so the handler does not loop.
        /// </summary>
        private void SleepDftDayBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int tInt = 0;
                if (this.SleepDftDayBoxEx.Text != "")
                {
                    try
                    {
                        tInt = myConvertor.ToInt16(SleepDftDayBoxEx.Text);

                    }
                    catch
                    {
                        this.SleepDftDayBoxEx.Text = "";
                        this.MsgLab.Text = "Input integer!";
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
            
            
        }

        /// <summary>
        /// When SelectOneField returns DBNull.Value, a SleepTlDftDay row with 365 is inserted and
        /// used. Otherwise the stored value is converted. Setting the box text afterwards also
        /// raises SleepDftDayBoxEx_TextChanged.
        /// </summary>
        private void GetSleepTlDftDay()
        {
            try
            {
                    object obj =
                    SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString",
                    "Value",
                    "Name",
                    "SleepTlDftDay"),
                    myStaticVar.ConnStrTWMDB);
                    if (obj == System.DBNull.Value)
                    {
                        SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,
                            "MiscString",
                            "Name", "Value",
                            "SleepTlDftDay", "365");
                        SleepDftDay = 365;
                    }
                    else
                    {
                        SleepDftDay = myConvertor.ToInt16(obj);
                    }
                
                SleepDftDayBoxEx.Text = SleepDftDay.ToString();

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
            
        }

        /// <summary>
        /// Same pattern as GetSleepTlDftDay, for ShortOfTlCount with a default of 3 shown in
        /// RqtAmountBoxEx.
        /// </summary>
        private void GetShortOfTlCount()
        {
            try
            {
                object obj =
                SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString",
                "Value",
                "Name",
                "ShortOfTlCount"),
                myStaticVar.ConnStrTWMDB);
                if (obj == System.DBNull.Value)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,
                        "MiscString",
                        "Name", "Value",
                        "ShortOfTlCount", "3");
                    ShortCount = 3;
                }
                else
                {
                    ShortCount = myConvertor.ToInt16(obj);
                }
               
                

                RqtAmountBoxEx.Text = ShortCount.ToString();

            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }

        }
        /// <summary>
        /// Same pattern, for ShortOfTlDftDay with a default of 365 shown in TimePeriodBoxEx.
        /// </summary>
        private void GetShortTlDftDay()
        {
            try
            {
                object obj =
                SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString",
                "Value",
                "Name",
                "ShortOfTlDftDay"),
                myStaticVar.ConnStrTWMDB);
                if (obj == System.DBNull.Value)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,
                        "MiscString",
                        "Name", "Value",
                        "ShortOfTlDftDay", "365");
                    ShortTlDftDay = 365;
                }
                else
                {
                    ShortTlDftDay = myConvertor.ToInt16(obj);
                }
                TimePeriodBoxEx.Text = ShortTlDftDay.ToString();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }

        /// <summary>
        /// Resets to the arrow cursor over the settings panels. Without this, a hand cursor set
        /// over a form area would remain while the pointer is over the panel.
        /// </summary>
        private void doubleBufferPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);

        }

        private void doubleBufferPanel2_MouseMove(object sender, MouseEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }

        /// <summary>
        /// Same validation as SleepDftDayBoxEx_TextChanged: text that cannot be converted is
        /// cleared, and empty text is accepted here.
        /// </summary>
        private void RqtAmountBoxEx_TextChanged(object sender, EventArgs e)
        {
            
            
            try
            {
                int tInt = 0;
                if (this.RqtAmountBoxEx.Text != "")
                {
                    try
                    {
                        tInt = myConvertor.ToInt16(RqtAmountBoxEx.Text);

                    }
                    catch
                    {
                        this.RqtAmountBoxEx.Text = "";
                        this.MsgLab.Text = "Input integer!";
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }

        /// <summary>
        /// Same validation for the time period box. Clearing the text triggers a second call that
        /// sees empty text and does nothing.
        /// </summary>
        private void TimePeriodBoxEx_TextChanged(object sender, EventArgs e)
        {
            
            try
            {
                int tInt = 0;
                if (this.TimePeriodBoxEx.Text != "")
                {
                    try
                    {
                        tInt = myConvertor.ToInt16(TimePeriodBoxEx.Text);

                    }
                    catch
                    {
                        this.TimePeriodBoxEx.Text = "";
                        this.MsgLab.Text = "Input integer!";
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
                return;
            }
        }
    }
}
