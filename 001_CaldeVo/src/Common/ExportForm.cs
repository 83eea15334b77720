/*
 * Lets the user choose a folder and export into it, in one of two modes chosen by FContent. If
 * FContent holds the marker "SendAFileFromToolTransfer", the file FName is copied from FromPath
 * into the folder of the selected tree node, asking before it overwrites. Otherwise FContent is
 * written as text to FName inside JobFullPath. Every successful export sets ExptdYes, stores the
 * folder under the ExportPath key and closes the form. Callers must set FName, FContent and
 * FromPath before the form loads, because Load and Click read them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CaldeVo;

namespace CaldeVo.Common
{
    public class ExportForm : ExplorerForm
    {
        /// <summary>
        /// Name-column key of the MiscString row that holds the last export folder. ShowTree reads
        /// that row and SavePath writes it.
        /// </summary>
        private const string ExportPath = "ExportPath";
        /// <summary>
        /// FContent is either text to write or the copy-mode marker string. FromPath is used only
        /// in copy mode.
        /// </summary>
        public string FContent, FromPath = "";
        /// <summary>
        /// Stays false on Quit, on a cancelled replace or on any exception, so a caller can read it
        /// after the form closes.
        /// </summary>
        public bool ExptdYes;
        public string FName;
        private System.ComponentModel.IContainer components;

        public ExportForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\SAM\EXPT-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        protected override void ShowTree()
        {
            // Builds a query that selects Value from MiscString where Name equals "ExportPath".
            string sqlFieldPath = SQLFunctions.CmdSelect("MiscString", "Value", "Name", ExportPath);
            string path = myConvertor.ToString(SQLFunctions.SelectOneField(sqlFieldPath, myStaticVar.ConnStrTWMDB));

            // Directory.Exists returns false for an empty or missing value, so a first run or a
            // deleted folder falls back to the C:\ root.
            if (!Directory.Exists(path))
            {
                TreeViewForPath("C:\\");
                return;
            }
            TreeViewForPath(path);
        }
        /// <summary>
        /// Returns the path unchanged.
        /// </summary>
        protected override string SetPathStr(string pathTemp)
        {
            return pathTemp;
        }
        private void ExportForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetBkgImage();
                MsgLab.Text = "The file name will be save as " + FName;
                //Initialize the highlighted row
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    // A row whose first cell equals FName becomes the current row, and if several
                    // match, the last one wins. A null cell throws, and the catch shows the
                    // message.
                    if (dgv1[0, i].Value.ToString() == FName)
                        dgv1.CurrentCell = dgv1[0, i];
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void SaveFile007(string FileContent, string FileName)
        {
            // For example, JobFullPath "D:\Jobs" and FileName "a.nc" give "D:\Jobs\a.nc".
            string Path = JobFullPath + "\\" + FileName;
            if (!File.Exists(Path))//If not exist, create new file
            {
                // File.Create returns an open stream. Closing it at once releases the handle
                // before SaveFiles writes to the same path.
                File.Create(Path).Close();
            }
            myFunctionModel.SaveFiles(Path, FileContent);
        }
        private void ReHighlightFName()
        {
            for (int i = 0; i < dgv1.RowCount; i++)//FindJobName
            {
                if (dgv1[0, i].Value.ToString() == FName)
                    dgv1.CurrentCell = dgv1[0, i];
            }
        }
        private void ExportForm_Click(object sender, EventArgs e)
        {
            try
            {
                int LocationX;int LocationY;
                myFunctionModel.GetCursoXY(out LocationX,out LocationY, e, MsgLab);
                // Click positions are tested against hit regions in RectArray: index 2 is Export
                // and index 3 is Quit.
                if (RectArray[2].IsInside(LocationX, LocationY))//Export
                {
                    if (FContent == "SendAFileFromToolTransfer") 
                    {
                        string fromPath = FromPath + "\\" + FName;
                        // The destination is the Tag of the selected tree node. With no node
                        // selected this throws, and the catch reports it in MsgLab.
                        string toPath = treeView1.SelectedNode.Tag.ToString() + "\\" + FName;
                        if (File.Exists(toPath))
                        {
                            string message = "This folder already contains the file named " + FName + ", would you like to replace the existing file?";
                            string caption = "Confirm File Replace";
                            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                            // Choosing Cancel leaves the form open and ExptdYes false, so the user
                            // can pick another folder.
                            if (MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                File.Copy(fromPath, toPath, true);
                                ExptdYes = true;
                                SavePath(ExportPath);
                                this.Close();
                            }
                        }
                        else
                        {
                            // Copies without overwrite, so a file created at that path after the
                            // Exists check makes this throw into the catch.
                            File.Copy(fromPath, toPath);
                            ExptdYes = true;
                            SavePath(ExportPath);
                            this.Close();
                        }
                    }
                    else
                    {
                        // In this mode the target folder is JobFullPath, not the selected node's
                        // Tag.
                        SaveFile007(FContent, FName);
                        // Refreshes the file list and then highlights the new file before the form
                        // closes.
                        ShowFilesInFolder();
                        ReHighlightFName();
                        ExptdYes = true;
                        SavePath(ExportPath);
                        this.Close();
                    }
                }
                else if (RectArray[3].IsInside(LocationX, LocationY))//Quit
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void ExportForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x, y;
                x = e.X; y = e.Y;
                // Only these four regions get the hand cursor. Nothing here restores the cursor
                // when the mouse leaves them.
                if (RectArray[2].IsInside(x, y) ||//Export
                    RectArray[3].IsInside(x, y) ||//Quit
                    RectArray[7].IsInside(x, y) ||//'Back'
                    RectArray[15].IsInside(x, y))//Explorer
                {
                    myFunctionModel.SetHandCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void ExportForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int LocationX;int LocationY;
                myFunctionModel.GetCursoXY(out LocationX,out LocationY, e, MsgLab);
                // A double-click on a button or label region does nothing, so only a double-click
                // elsewhere minimizes the form.
                if (RectArray[2].IsInside(LocationX, LocationY) ||//Export
                    RectArray[3].IsInside(LocationX, LocationY) ||//Quit
                    RectArray[4].IsInside(LocationX, LocationY) ||//position lable
                    RectArray[7].IsInside(LocationX, LocationY) ||//'Back'
                    RectArray[12].IsInside(LocationX, LocationY) ||//MsgLab
                    RectArray[15].IsInside(LocationX, LocationY))//Explorer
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills treeView1 with a fixed node hierarchy whose Tag values hold folder paths. The
        /// Export click reads that Tag as its destination. Also hooks up the Load, Click,
        /// DoubleClick and MouseMove handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Cal 33333");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Downloads");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("java");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("licenses");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("My Google Gadgets");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("My Music");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("My Pictures");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("My Received Files");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("My Stationery");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("My Videos");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("My WinZip Files");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("readmes");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("redist");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("SammyDNC");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Simply Super Software");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("SnagIt");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("SQL Server Management Studio Express");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Visual Studio 2005");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("My Documents", new System.Windows.Forms.TreeNode[] {
                treeNode1, treeNode2, treeNode3, treeNode4, treeNode5, treeNode6, treeNode7, treeNode8, treeNode9,
                treeNode10, treeNode11, treeNode12, treeNode13, treeNode14, treeNode15, treeNode16, treeNode17, treeNode18});
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("None");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("My Computer", new System.Windows.Forms.TreeNode[] {
                treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Network Node");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Entire Network", new System.Windows.Forms.TreeNode[] {
                treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("My Network Places", new System.Windows.Forms.TreeNode[] {
                treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("bin");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("demos_sources");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Help");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("CADImportNET 7", new System.Windows.Forms.TreeNode[] {
                treeNode25, treeNode26, treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("_UpgradeReport_Files");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Backup");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("bin");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("obj");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("TextBoxLines", new System.Windows.Forms.TreeNode[] {
                treeNode29, treeNode30, treeNode31, treeNode32});
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Internet Explorer.{871C5380-42A0-1069-A2EA-08002B30309D}");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Unused Desktop Shortcuts", new System.Windows.Forms.TreeNode[] {
                treeNode34});
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Desktop", new System.Windows.Forms.TreeNode[] {
                treeNode19, treeNode21, treeNode24, treeNode28, treeNode33, treeNode35});
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("Cal 33333");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Downloads");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("java");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("licenses");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("My Google Gadgets");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("My Music");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("My Pictures");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("My Received Files");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("My Stationery");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("My Videos");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("My WinZip Files");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("readmes");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("redist");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("SammyDNC");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Simply Super Software");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("SnagIt");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("SQL Server Management Studio Express");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("Visual Studio 2005");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("My Documents", new System.Windows.Forms.TreeNode[] {
                treeNode37, treeNode38, treeNode39, treeNode40, treeNode41, treeNode42, treeNode43, treeNode44, treeNode45,
                treeNode46, treeNode47, treeNode48, treeNode49, treeNode50, treeNode51, treeNode52, treeNode53, treeNode54});
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("None");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("My Computer", new System.Windows.Forms.TreeNode[] {
                treeNode56});
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("Network Node");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("Entire Network", new System.Windows.Forms.TreeNode[] {
                treeNode58});
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("My Network Places", new System.Windows.Forms.TreeNode[] {
                treeNode59});
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("bin");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("demos_sources");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("Help");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("CADImportNET 7", new System.Windows.Forms.TreeNode[] {
                treeNode61, treeNode62, treeNode63});
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("_UpgradeReport_Files");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("Backup");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("bin");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("obj");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("TextBoxLines", new System.Windows.Forms.TreeNode[] {
                treeNode65, treeNode66, treeNode67, treeNode68});
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("Internet Explorer.{871C5380-42A0-1069-A2EA-08002B30309D}");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("Unused Desktop Shortcuts", new System.Windows.Forms.TreeNode[] {
                treeNode70});
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("Desktop", new System.Windows.Forms.TreeNode[] {
                treeNode55, treeNode57, treeNode60, treeNode64, treeNode69, treeNode71});
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("1289-B-22 TEST");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("3D Model");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("Acrobat3");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("AnalogClockControl");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("Evmeria Job Applicant resume");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("Autodesk");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("Backup");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("bootsect");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("CNRInterpolation");
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("Code Snippets");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("Config.Msi");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("Copy of SAM");
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("Copy of SAM for show A+B machine");
            System.Windows.Forms.TreeNode treeNode86 = new System.Windows.Forms.TreeNode("Copy of SAM for show Alpha machine");
            System.Windows.Forms.TreeNode treeNode87 = new System.Windows.Forms.TreeNode("Database backup for test");
            System.Windows.Forms.TreeNode treeNode88 = new System.Windows.Forms.TreeNode("dell");
            System.Windows.Forms.TreeNode treeNode89 = new System.Windows.Forms.TreeNode("DLL source code");
            System.Windows.Forms.TreeNode treeNode90 = new System.Windows.Forms.TreeNode("Documents and Settings");
            System.Windows.Forms.TreeNode treeNode91 = new System.Windows.Forms.TreeNode("Dongle");
            System.Windows.Forms.TreeNode treeNode92 = new System.Windows.Forms.TreeNode("drivers");
            System.Windows.Forms.TreeNode treeNode93 = new System.Windows.Forms.TreeNode("DXFFormat");
            System.Windows.Forms.TreeNode treeNode94 = new System.Windows.Forms.TreeNode("DXFReader");
            System.Windows.Forms.TreeNode treeNode95 = new System.Windows.Forms.TreeNode("EMO Show");
            System.Windows.Forms.TreeNode treeNode96 = new System.Windows.Forms.TreeNode("g-code of machine pocket codes");
            System.Windows.Forms.TreeNode treeNode97 = new System.Windows.Forms.TreeNode("Haas WorkShop Database");
            System.Windows.Forms.TreeNode treeNode98 = new System.Windows.Forms.TreeNode("i386");
            System.Windows.Forms.TreeNode treeNode99 = new System.Windows.Forms.TreeNode("Inetpub");
            System.Windows.Forms.TreeNode treeNode100 = new System.Windows.Forms.TreeNode("job files T#");
            System.Windows.Forms.TreeNode treeNode101 = new System.Windows.Forms.TreeNode("myServer");
            System.Windows.Forms.TreeNode treeNode102 = new System.Windows.Forms.TreeNode("MyTryHelp");
            System.Windows.Forms.TreeNode treeNode103 = new System.Windows.Forms.TreeNode("Program Files");
            System.Windows.Forms.TreeNode treeNode104 = new System.Windows.Forms.TreeNode("RECYCLER");
            System.Windows.Forms.TreeNode treeNode105 = new System.Windows.Forms.TreeNode("RS232 Test");
            System.Windows.Forms.TreeNode treeNode106 = new System.Windows.Forms.TreeNode("SAM");
            System.Windows.Forms.TreeNode treeNode107 = new System.Windows.Forms.TreeNode("SAM 1025");
            System.Windows.Forms.TreeNode treeNode108 = new System.Windows.Forms.TreeNode("SAM em");
            System.Windows.Forms.TreeNode treeNode109 = new System.Windows.Forms.TreeNode("SAM empty");
            System.Windows.Forms.TreeNode treeNode110 = new System.Windows.Forms.TreeNode("SAM for show A+B machine");
            System.Windows.Forms.TreeNode treeNode111 = new System.Windows.Forms.TreeNode("SAM for show Alpha machine");
            System.Windows.Forms.TreeNode treeNode112 = new System.Windows.Forms.TreeNode("SAM k");
            System.Windows.Forms.TreeNode treeNode113 = new System.Windows.Forms.TreeNode("SAM robin");
            System.Windows.Forms.TreeNode treeNode114 = new System.Windows.Forms.TreeNode("SAM of Lee");
            System.Windows.Forms.TreeNode treeNode115 = new System.Windows.Forms.TreeNode("SAM test");
            System.Windows.Forms.TreeNode treeNode116 = new System.Windows.Forms.TreeNode("SAM ToolWall");
            System.Windows.Forms.TreeNode treeNode117 = new System.Windows.Forms.TreeNode("SAM touchscreen");
            System.Windows.Forms.TreeNode treeNode118 = new System.Windows.Forms.TreeNode("SAM Miller");
            System.Windows.Forms.TreeNode treeNode119 = new System.Windows.Forms.TreeNode("SAM-mm");
            System.Windows.Forms.TreeNode treeNode120 = new System.Windows.Forms.TreeNode("Oliver");
            System.Windows.Forms.TreeNode treeNode121 = new System.Windows.Forms.TreeNode("SATM");
            System.Windows.Forms.TreeNode treeNode122 = new System.Windows.Forms.TreeNode("Settings");
            System.Windows.Forms.TreeNode treeNode123 = new System.Windows.Forms.TreeNode("SQL Server 2005 Sample Databases");
            System.Windows.Forms.TreeNode treeNode124 = new System.Windows.Forms.TreeNode("System Volume Information");
            System.Windows.Forms.TreeNode treeNode125 = new System.Windows.Forms.TreeNode("TEMP");
            System.Windows.Forms.TreeNode treeNode126 = new System.Windows.Forms.TreeNode("Test");
            System.Windows.Forms.TreeNode treeNode127 = new System.Windows.Forms.TreeNode("Test Program");
            System.Windows.Forms.TreeNode treeNode128 = new System.Windows.Forms.TreeNode("ToolWall Documents");
            System.Windows.Forms.TreeNode treeNode129 = new System.Windows.Forms.TreeNode("Transfer job files");
            System.Windows.Forms.TreeNode treeNode130 = new System.Windows.Forms.TreeNode("TW Master files");
            System.Windows.Forms.TreeNode treeNode131 = new System.Windows.Forms.TreeNode("CaldeVo");
            System.Windows.Forms.TreeNode treeNode132 = new System.Windows.Forms.TreeNode("CaldeVo backup");
            System.Windows.Forms.TreeNode treeNode133 = new System.Windows.Forms.TreeNode("CaldeVo backup TW# Common");
            System.Windows.Forms.TreeNode treeNode134 = new System.Windows.Forms.TreeNode("USB XP Install staff");
            System.Windows.Forms.TreeNode treeNode135 = new System.Windows.Forms.TreeNode("USB_MultiBoot_10");
            System.Windows.Forms.TreeNode treeNode136 = new System.Windows.Forms.TreeNode("USBprep");
            System.Windows.Forms.TreeNode treeNode137 = new System.Windows.Forms.TreeNode("Viual Studio Projects");
            System.Windows.Forms.TreeNode treeNode138 = new System.Windows.Forms.TreeNode("WebSite");
            System.Windows.Forms.TreeNode treeNode139 = new System.Windows.Forms.TreeNode("WebSites");
            System.Windows.Forms.TreeNode treeNode140 = new System.Windows.Forms.TreeNode("WINDOWS");
            System.Windows.Forms.TreeNode treeNode141 = new System.Windows.Forms.TreeNode("xara tool wall files");
            System.Windows.Forms.TreeNode treeNode142 = new System.Windows.Forms.TreeNode("XP2-Old touch computer");
            System.Windows.Forms.TreeNode treeNode143 = new System.Windows.Forms.TreeNode("XP-new touch computer");
            System.Windows.Forms.TreeNode treeNode144 = new System.Windows.Forms.TreeNode("C:", new System.Windows.Forms.TreeNode[] {
                treeNode73, treeNode74, treeNode75, treeNode76, treeNode77, treeNode78, treeNode79, treeNode80,
                treeNode81, treeNode82, treeNode83, treeNode84, treeNode85, treeNode86, treeNode87, treeNode88,
                treeNode89, treeNode90, treeNode91, treeNode92, treeNode93, treeNode94, treeNode95, treeNode96,
                treeNode97, treeNode98, treeNode99, treeNode100, treeNode101, treeNode102, treeNode103, treeNode104,
                treeNode105, treeNode106, treeNode107, treeNode108, treeNode109, treeNode110, treeNode111, treeNode112,
                treeNode113, treeNode114, treeNode115, treeNode116, treeNode117, treeNode118, treeNode119, treeNode120,
                treeNode121, treeNode122, treeNode123, treeNode124, treeNode125, treeNode126, treeNode127, treeNode128,
                treeNode129, treeNode130, treeNode131, treeNode132, treeNode133, treeNode134, treeNode135, treeNode136,
                treeNode137, treeNode138, treeNode139, treeNode140, treeNode141, treeNode142, treeNode143});
            System.Windows.Forms.TreeNode treeNode145 = new System.Windows.Forms.TreeNode("D:");
            System.Windows.Forms.TreeNode treeNode146 = new System.Windows.Forms.TreeNode("My Computer", new System.Windows.Forms.TreeNode[] {
                treeNode144, treeNode145});
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "";
            treeNode1.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Cal 33333";
            treeNode1.Text = "Cal 33333";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "";
            treeNode2.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Downloads";
            treeNode2.Text = "Downloads";
            treeNode3.ImageIndex = 1;
            treeNode3.Name = "";
            treeNode3.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\java";
            treeNode3.Text = "java";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "";
            treeNode4.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\licenses";
            treeNode4.Text = "licenses";
            treeNode5.ImageIndex = 1;
            treeNode5.Name = "";
            treeNode5.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Google Gadgets";
            treeNode5.Text = "My Google Gadgets";
            treeNode6.ImageIndex = 1;
            treeNode6.Name = "";
            treeNode6.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Music";
            treeNode6.Text = "My Music";
            treeNode7.ImageIndex = 1;
            treeNode7.Name = "";
            treeNode7.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Pictures";
            treeNode7.Text = "My Pictures";
            treeNode8.ImageIndex = 1;
            treeNode8.Name = "";
            treeNode8.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Received Files";
            treeNode8.Text = "My Received Files";
            treeNode9.ImageIndex = 1;
            treeNode9.Name = "";
            treeNode9.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Stationery";
            treeNode9.Text = "My Stationery";
            treeNode10.ImageIndex = 1;
            treeNode10.Name = "";
            treeNode10.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Videos";
            treeNode10.Text = "My Videos";
            treeNode11.ImageIndex = 1;
            treeNode11.Name = "";
            treeNode11.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My WinZip Files";
            treeNode11.Text = "My WinZip Files";
            treeNode12.ImageIndex = 1;
            treeNode12.Name = "";
            treeNode12.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\readmes";
            treeNode12.Text = "readmes";
            treeNode13.ImageIndex = 1;
            treeNode13.Name = "";
            treeNode13.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\redist";
            treeNode13.Text = "redist";
            treeNode14.ImageIndex = 1;
            treeNode14.Name = "";
            treeNode14.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\SammyDNC";
            treeNode14.Text = "SammyDNC";
            treeNode15.ImageIndex = 1;
            treeNode15.Name = "";
            treeNode15.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Simply Super Software";
            treeNode15.Text = "Simply Super Software";
            treeNode16.ImageIndex = 1;
            treeNode16.Name = "";
            treeNode16.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\SnagIt";
            treeNode16.Text = "SnagIt";
            treeNode17.ImageIndex = 1;
            treeNode17.Name = "";
            treeNode17.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\SQL Server Management Studio Express";
            treeNode17.Text = "SQL Server Management Studio Express";
            treeNode18.ImageIndex = 1;
            treeNode18.Name = "";
            treeNode18.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Visual Studio 2005";
            treeNode18.Text = "Visual Studio 2005";
            treeNode19.Name = "";
            treeNode19.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents";
            treeNode19.Text = "My Documents";
            treeNode20.Name = "";
            treeNode20.Tag = "None";
            treeNode20.Text = "None";
            treeNode21.Name = "";
            treeNode21.Tag = "My Computer";
            treeNode21.Text = "My Computer";
            treeNode22.Name = "";
            treeNode22.Tag = "Network Node";
            treeNode22.Text = "Network Node";
            treeNode23.Name = "";
            treeNode23.Tag = "Entire Network";
            treeNode23.Text = "Entire Network";
            treeNode24.Name = "";
            treeNode24.Tag = "My Network Places";
            treeNode24.Text = "My Network Places";
            treeNode25.ImageIndex = 1;
            treeNode25.Name = "";
            treeNode25.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7\\bin";
            treeNode25.Text = "bin";
            treeNode26.ImageIndex = 1;
            treeNode26.Name = "";
            treeNode26.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7\\demos_sources";
            treeNode26.Text = "demos_sources";
            treeNode27.ImageIndex = 1;
            treeNode27.Name = "";
            treeNode27.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7\\Help";
            treeNode27.Text = "Help";
            treeNode28.Name = "";
            treeNode28.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7";
            treeNode28.Text = "CADImportNET 7";
            treeNode29.ImageIndex = 1;
            treeNode29.Name = "";
            treeNode29.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\_UpgradeReport_Files";
            treeNode29.Text = "_UpgradeReport_Files";
            treeNode30.ImageIndex = 1;
            treeNode30.Name = "";
            treeNode30.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\Backup";
            treeNode30.Text = "Backup";
            treeNode31.ImageIndex = 1;
            treeNode31.Name = "";
            treeNode31.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\bin";
            treeNode31.Text = "bin";
            treeNode32.ImageIndex = 1;
            treeNode32.Name = "";
            treeNode32.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\obj";
            treeNode32.Text = "obj";
            treeNode33.Name = "";
            treeNode33.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines";
            treeNode33.Text = "TextBoxLines";
            treeNode34.ImageIndex = 1;
            treeNode34.Name = "";
            treeNode34.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\Unused Desktop Shortcuts\\Internet Explorer.{871C5380-42A0-1069-A2EA-08002B30309D}";
            treeNode34.Text = "Internet Explorer.{871C5380-42A0-1069-A2EA-08002B30309D}";
            treeNode35.Name = "";
            treeNode35.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\Unused Desktop Shortcuts";
            treeNode35.Text = "Unused Desktop Shortcuts";
            treeNode36.Name = "";
            treeNode36.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop";
            treeNode36.Text = "Desktop";
            treeNode37.ImageIndex = 1;
            treeNode37.Name = "";
            treeNode37.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Cal 33333";
            treeNode37.Text = "Cal 33333";
            treeNode38.ImageIndex = 1;
            treeNode38.Name = "";
            treeNode38.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Downloads";
            treeNode38.Text = "Downloads";
            treeNode39.ImageIndex = 1;
            treeNode39.Name = "";
            treeNode39.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\java";
            treeNode39.Text = "java";
            treeNode40.ImageIndex = 1;
            treeNode40.Name = "";
            treeNode40.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\licenses";
            treeNode40.Text = "licenses";
            treeNode41.ImageIndex = 1;
            treeNode41.Name = "";
            treeNode41.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Google Gadgets";
            treeNode41.Text = "My Google Gadgets";
            treeNode42.ImageIndex = 1;
            treeNode42.Name = "";
            treeNode42.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Music";
            treeNode42.Text = "My Music";
            treeNode43.ImageIndex = 1;
            treeNode43.Name = "";
            treeNode43.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Pictures";
            treeNode43.Text = "My Pictures";
            treeNode44.ImageIndex = 1;
            treeNode44.Name = "";
            treeNode44.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Received Files";
            treeNode44.Text = "My Received Files";
            treeNode45.ImageIndex = 1;
            treeNode45.Name = "";
            treeNode45.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Stationery";
            treeNode45.Text = "My Stationery";
            treeNode46.ImageIndex = 1;
            treeNode46.Name = "";
            treeNode46.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My Videos";
            treeNode46.Text = "My Videos";
            treeNode47.ImageIndex = 1;
            treeNode47.Name = "";
            treeNode47.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\My WinZip Files";
            treeNode47.Text = "My WinZip Files";
            treeNode48.ImageIndex = 1;
            treeNode48.Name = "";
            treeNode48.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\readmes";
            treeNode48.Text = "readmes";
            treeNode49.ImageIndex = 1;
            treeNode49.Name = "";
            treeNode49.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\redist";
            treeNode49.Text = "redist";
            treeNode50.ImageIndex = 1;
            treeNode50.Name = "";
            treeNode50.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\SammyDNC";
            treeNode50.Text = "SammyDNC";
            treeNode51.ImageIndex = 1;
            treeNode51.Name = "";
            treeNode51.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Simply Super Software";
            treeNode51.Text = "Simply Super Software";
            treeNode52.ImageIndex = 1;
            treeNode52.Name = "";
            treeNode52.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\SnagIt";
            treeNode52.Text = "SnagIt";
            treeNode53.ImageIndex = 1;
            treeNode53.Name = "";
            treeNode53.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\SQL Server Management Studio Express";
            treeNode53.Text = "SQL Server Management Studio Express";
            treeNode54.ImageIndex = 1;
            treeNode54.Name = "";
            treeNode54.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents\\Visual Studio 2005";
            treeNode54.Text = "Visual Studio 2005";
            treeNode55.Name = "";
            treeNode55.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\My Documents";
            treeNode55.Text = "My Documents";
            treeNode56.Name = "";
            treeNode56.Tag = "None";
            treeNode56.Text = "None";
            treeNode57.Name = "";
            treeNode57.Tag = "My Computer";
            treeNode57.Text = "My Computer";
            treeNode58.Name = "";
            treeNode58.Tag = "Network Node";
            treeNode58.Text = "Network Node";
            treeNode59.Name = "";
            treeNode59.Tag = "Entire Network";
            treeNode59.Text = "Entire Network";
            treeNode60.Name = "";
            treeNode60.Tag = "My Network Places";
            treeNode60.Text = "My Network Places";
            treeNode61.ImageIndex = 1;
            treeNode61.Name = "";
            treeNode61.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7\\bin";
            treeNode61.Text = "bin";
            treeNode62.ImageIndex = 1;
            treeNode62.Name = "";
            treeNode62.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7\\demos_sources";
            treeNode62.Text = "demos_sources";
            treeNode63.ImageIndex = 1;
            treeNode63.Name = "";
            treeNode63.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7\\Help";
            treeNode63.Text = "Help";
            treeNode64.Name = "";
            treeNode64.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\CADImportNET 7";
            treeNode64.Text = "CADImportNET 7";
            treeNode65.ImageIndex = 1;
            treeNode65.Name = "";
            treeNode65.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\_UpgradeReport_Files";
            treeNode65.Text = "_UpgradeReport_Files";
            treeNode66.ImageIndex = 1;
            treeNode66.Name = "";
            treeNode66.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\Backup";
            treeNode66.Text = "Backup";
            treeNode67.ImageIndex = 1;
            treeNode67.Name = "";
            treeNode67.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\bin";
            treeNode67.Text = "bin";
            treeNode68.ImageIndex = 1;
            treeNode68.Name = "";
            treeNode68.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines\\obj";
            treeNode68.Text = "obj";
            treeNode69.Name = "";
            treeNode69.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\TextBoxLines";
            treeNode69.Text = "TextBoxLines";
            treeNode70.ImageIndex = 1;
            treeNode70.Name = "";
            treeNode70.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\Unused Desktop Shortcuts\\Internet Explorer.{871C5380-42A0-1069-A2EA-08002B30309D}";
            treeNode70.Text = "Internet Explorer.{871C5380-42A0-1069-A2EA-08002B30309D}";
            treeNode71.Name = "";
            treeNode71.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop\\Unused Desktop Shortcuts";
            treeNode71.Text = "Unused Desktop Shortcuts";
            treeNode72.Name = "";
            treeNode72.Tag = "C:\\Documents and Settings\\miller.APOLLOMACHINERY\\Desktop";
            treeNode72.Text = "Desktop";
            treeNode73.Name = "";
            treeNode73.Text = "1289-B-22 TEST";
            treeNode74.Name = "";
            treeNode74.Text = "3D Model";
            treeNode75.Name = "";
            treeNode75.Text = "Acrobat3";
            treeNode76.Name = "";
            treeNode76.Text = "AnalogClockControl";
            treeNode77.Name = "";
            treeNode77.Text = "Evmeria Job Applicant resume";
            treeNode78.Name = "";
            treeNode78.Text = "Autodesk";
            treeNode79.Name = "";
            treeNode79.Text = "Backup";
            treeNode80.Name = "";
            treeNode80.Text = "bootsect";
            treeNode81.Name = "";
            treeNode81.Text = "CNRInterpolation";
            treeNode82.Name = "";
            treeNode82.Text = "Code Snippets";
            treeNode83.Name = "";
            treeNode83.Text = "Config.Msi";
            treeNode84.Name = "";
            treeNode84.Text = "Copy of SAM";
            treeNode85.Name = "";
            treeNode85.Text = "Copy of SAM for show A+B machine";
            treeNode86.Name = "";
            treeNode86.Text = "Copy of SAM for show Alpha machine";
            treeNode87.Name = "";
            treeNode87.Text = "Database backup for test";
            treeNode88.Name = "";
            treeNode88.Text = "dell";
            treeNode89.Name = "";
            treeNode89.Text = "DLL source code";
            treeNode90.Name = "";
            treeNode90.Text = "Documents and Settings";
            treeNode91.Name = "";
            treeNode91.Text = "Dongle";
            treeNode92.Name = "";
            treeNode92.Text = "drivers";
            treeNode93.Name = "";
            treeNode93.Text = "DXFFormat";
            treeNode94.Name = "";
            treeNode94.Text = "DXFReader";
            treeNode95.Name = "";
            treeNode95.Text = "EMO Show";
            treeNode96.Name = "";
            treeNode96.Text = "g-code of machine pocket codes";
            treeNode97.Name = "";
            treeNode97.Text = "Haas WorkShop Database";
            treeNode98.Name = "";
            treeNode98.Text = "i386";
            treeNode99.Name = "";
            treeNode99.Text = "Inetpub";
            treeNode100.Name = "";
            treeNode100.Text = "job files T#";
            treeNode101.Name = "";
            treeNode101.Text = "myServer";
            treeNode102.Name = "";
            treeNode102.Text = "MyTryHelp";
            treeNode103.Name = "";
            treeNode103.Text = "Program Files";
            treeNode104.Name = "";
            treeNode104.Text = "RECYCLER";
            treeNode105.Name = "";
            treeNode105.Text = "RS232 Test";
            treeNode106.Name = "";
            treeNode106.Text = "SAM";
            treeNode107.Name = "";
            treeNode107.Text = "SAM 1025";
            treeNode108.Name = "";
            treeNode108.Text = "SAM em";
            treeNode109.Name = "";
            treeNode109.Text = "SAM empty";
            treeNode110.Name = "";
            treeNode110.Text = "SAM for show A+B machine";
            treeNode111.Name = "";
            treeNode111.Text = "SAM for show Alpha machine";
            treeNode112.Name = "";
            treeNode112.Text = "SAM k";
            treeNode113.Name = "";
            treeNode113.Text = "SAM robin";
            treeNode114.Name = "";
            treeNode114.Text = "SAM of Lee";
            treeNode115.Name = "";
            treeNode115.Text = "SAM test";
            treeNode116.Name = "";
            treeNode116.Text = "SAM ToolWall";
            treeNode117.Name = "";
            treeNode117.Text = "SAM touchscreen";
            treeNode118.Name = "";
            treeNode118.Text = "SAM Miller";
            treeNode119.Name = "";
            treeNode119.Text = "SAM-mm";
            treeNode120.Name = "";
            treeNode120.Text = "Oliver";
            treeNode121.Name = "";
            treeNode121.Text = "SATM";
            treeNode122.Name = "";
            treeNode122.Text = "Settings";
            treeNode123.Name = "";
            treeNode123.Text = "SQL Server 2005 Sample Databases";
            treeNode124.Name = "";
            treeNode124.Text = "System Volume Information";
            treeNode125.Name = "";
            treeNode125.Text = "TEMP";
            treeNode126.Name = "";
            treeNode126.Text = "Test";
            treeNode127.Name = "";
            treeNode127.Text = "Test Program";
            treeNode128.Name = "";
            treeNode128.Text = "ToolWall Documents";
            treeNode129.Name = "";
            treeNode129.Text = "Transfer job files";
            treeNode130.Name = "";
            treeNode130.Text = "TW Master files";
            treeNode131.Name = "";
            treeNode131.Text = "CaldeVo";
            treeNode132.Name = "";
            treeNode132.Text = "CaldeVo backup";
            treeNode133.Name = "";
            treeNode133.Text = "CaldeVo backup TW# Common";
            treeNode134.Name = "";
            treeNode134.Text = "USB XP Install staff";
            treeNode135.Name = "";
            treeNode135.Text = "USB_MultiBoot_10";
            treeNode136.Name = "";
            treeNode136.Text = "USBprep";
            treeNode137.Name = "";
            treeNode137.Text = "Viual Studio Projects";
            treeNode138.Name = "";
            treeNode138.Text = "WebSite";
            treeNode139.Name = "";
            treeNode139.Text = "WebSites";
            treeNode140.Name = "";
            treeNode140.Text = "WINDOWS";
            treeNode141.Name = "";
            treeNode141.Text = "xara tool wall files";
            treeNode142.Name = "";
            treeNode142.Text = "XP2-Old touch computer";
            treeNode143.Name = "";
            treeNode143.Text = "XP-new touch computer";
            treeNode144.Name = "";
            treeNode144.Text = "C:";
            treeNode145.Name = "";
            treeNode145.Text = "D:";
            treeNode146.BackColor = System.Drawing.Color.LightGray;
            treeNode146.Name = "";
            treeNode146.Text = "My Computer";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                treeNode36,
                treeNode72,
                treeNode146});
            // 
            // JobFolderLabel
            // 
            this.JobFolderLabel.Text = "My Computer";
            // 
            // progressBar1
            // 
            this.progressBar1.Value = 100;
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "ExportForm";
            this.Text = "ExportForm";
            this.Load += new System.EventHandler(this.ExportForm_Load);
            this.DoubleClick += new System.EventHandler(this.ExportForm_DoubleClick);
            this.Click += new System.EventHandler(this.ExportForm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExportForm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
