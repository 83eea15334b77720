/*
 * Drives the job-selection screen for one CNC machine. It lists up to six numbered program files
 * from a job folder, shows each program's dates and run times from the MachCurrentJob table, and
 * lets the operator select, view, compare, terminate or begin setting up a job. Clicks on regions
 * painted into the background image are routed through rectangle hit tests in JobSelect_Click. The
 * chosen folder, program, material and quantity live in static fields that other screens share.
 * Next runs NextAction, which validates the selection and calls SetupJobProc; for the TWIG, SAM or
 * Tradition setup method, that scans the g-code for TW and TC tool words, flags tools whose
 * DelTime is later than the file's timestamp, and passes the tool lists to PktSelection through
 * its static collections before RunNextPage closes this form. Three timers keep the two clocks and
 * the flashing label of the running program up to date.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using CaldeVo.MachineStatus;


namespace CaldeVo.JobControl
{
    public partial class JobSelect : my16BttnForm 
    {
        /// <summary>
        /// Named values 1, 2 and 3 equal the flag numbers passed as literals to ScanJobFile,
        /// AddTnToList and AddCMTlToList: the selected program, the remaining programs of the
        /// folder, and the job-in-waiting files.
        /// </summary>
        private const int jobCrrtF = 1;
        private const int jobLeftF = 2;
        private const int jobInWaitF = 3;
        /// <summary>
        /// Shown when tools still need new locations after the reassignment dialog closes, which
        /// stops the setup.
        /// </summary>
        private const string msgTlModified = "Timestamp indicates that one or more tools have been deleted or moved since this g-code was used last time!";
        private const string msgTWFormat = "The \"T#\" format has to be changed to \"TW#\" in the jof file";

        /// <summary>
        /// Static selection state shared with other screens: the folder shown, the selected
        /// program's label text (without extension) and its three-digit number "001".."006". Any of
        /// them can be empty when nothing is selected.
        /// </summary>
        public static string JobFolderName = "";
        public static string ProgramFile = "";
        public static string ProgramNumber = "";
        public static string Material = string.Empty;

        #region rooms
        //added for variable use
        public static int MachNo;
        /// <summary>
        /// Part count for the job; NextAction refuses to continue in the advanced version while
        /// this is 0.
        /// </summary>
        public static int Qty;

        /// <summary>
        /// Screen position of the form, captured in JobSelect_Load for use elsewhere.
        /// </summary>
        public static int formX;
        public static int formY;
        
        //these variable are for keeping the room locations                
        private MyRectangle[] myRectArray;       
        /// <summary>
        /// Clickable regions painted on the background image, for browse, material/quantity,
        /// history and TWIG notes. myInitial puts them into myRectArray in this order.
        /// </summary>
        private MyRectangle BrowseRect = new MyRectangle(414, 14, 380, 48);
        private MyRectangle DataRect = new MyRectangle(455, 140, 372, 48);
        private MyRectangle HistoryRect = new MyRectangle(244, 500, 135, 103);
        private MyRectangle TWigEditViewRect = new MyRectangle(518, 501, 298, 102);
        /// <summary>
        /// Name of the class that opened this form; JobSelect_Load compares it with SAM8.
        /// </summary>
        public static string CallClassType = string.Empty;

        /// <summary>
        /// Number of program slots in a job folder; the six-element arrays and the "001".."006"
        /// cases below use the same count.
        /// </summary>
        public static int JbFileCount = 6;
        /// <summary>
        /// G-code of the program being set up, after the scan has rewritten its pocket comments; it
        /// is passed to AssgnTn4ChgdTlFrm when tools need new locations.
        /// </summary>
        private string CurrJobFileContent;
        #endregion        
        //  file names;  
        private string[] JobFileName = {"", "", "", "", "", ""};
        /// <summary>
        /// Stored run time in seconds of each program slot, filled by JbDtTiDone from the JobTime
        /// column. Index 0 is program "001".
        /// </summary>
        private int[] jobTime = new int[6];
        /// <summary>
        /// Stored time of the selected program, shown on analogClock1 when the selected program is
        /// not the machine's running one.
        /// </summary>
        private int SelJbTiOri;
        /// <summary>
        /// Live time of the machine's current program: the timer's timeOri plus the seconds counted
        /// by CalCrrtJbTime while running.
        /// </summary>
        private int machCurrJbTi;
        /// <summary>
        /// Total written by ShowWholeJbTime from CalTotalTime.
        /// </summary>
        private int jobTotalTime;
        /// <summary>
        /// Folder and program number the machine is actually set up with, copied from machine by
        /// SetJobFolderProg. They can differ from the JobFolderName and ProgramNumber being
        /// browsed.
        /// </summary>
        private string ActJobFoldName = "";
        private string ActJobProNum = "";
        /// <summary>
        /// Base colour of each job label (White, Gray for programs with a MachCurrentJob row, Green
        /// for the machine's current program). ChangeColor restores these before highlighting the
        /// new selection.
        /// </summary>
        private Color[] oriColor = { Color.White, Color.White, Color.White, Color.White, Color.White, Color.White };
        /// <summary>
        /// Machine record for MachNo, taken from the shared TWformObject list in the constructor.
        /// </summary>
        private Machine machine;
        /// <summary>
        /// Last scanner error; it is set just before an exception with the same text is thrown.
        /// </summary>
        private static string ScannerMsg = "";
        /// <summary>
        /// Tools of the selected program whose DelTime is later than the file's timestamp. It is
        /// public and static, and scans and ChkTimeStampGoCodeEditor clear it before use.
        /// </summary>
        public static List<string> CurrJbTlChgd = new List<string>();
        /// <summary>
        /// Changed tools found in the folder's other programs (scan flag 2); any entry turns
        /// Multi-Setup off.
        /// </summary>
        private List<string> LeftJbTlChgd = new List<string>();
        /// <summary>
        /// Changed tools found in job-in-waiting files (scan flag 3); any entry clears the
        /// job-in-waiting.
        /// </summary>
        private List<string> JbInWaitTlChgd = new List<string>();
        private bool pktLTMachMaxPkt; // pocket larger than machine max pocket
        /// <summary>
        /// Controller-specific syntax helper built in the constructor with no arguments. The
        /// per-line comment checks in every tool scan use this instance, not the per-file instances
        /// created in ScanJobFile and TraditionSetupScanJbFile.
        /// </summary>
        private IGcodeSyntax igs;
        /// <summary>
        /// Program numbers ("001".."006") that have a MachCurrentJob row; Multi-Setup skips them
        /// when scanning the remaining programs.
        /// </summary>
        private List<string> JobFileDone = new List<string>();
        private string[] JbFileType = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };

        /// <summary>
        /// Compared against SetupMethod names and the literal "Tradition" to choose folders, file
        /// extensions, images and the setup branch.
        /// </summary>
        public static string JbSetup = "TWIG"; //job setup method: TWIG, SAM or Tradition
        private Image imgBkgSAM;
        private Image imgBkgTWIG;
        private Image imgTraStk;
        private Image imgSAMstk;
        private Image imgTWIGstk;
        /// <summary>
        /// Set when any changed-tool list is non-empty after a scan; SetupJobProc then opens the
        /// reassignment dialog, and JbTlChgdDataClear resets it.
        /// </summary>
        private bool FoundTlMvdDelF;
        private Image imgBkgTWIGB;   

        #region for check tools in different pockets
        /// <summary>
        /// Set by CheckSameTlInDifPktFn when a TWIG file names a pocket above machine.Pocket;
        /// NextAction blocks on it. pktLTMachMaxPkt, by contrast, is set by GetPnInOneLine during
        /// setup scans.
        /// </summary>
        bool pktLTMachMaxPktF;
        /// <summary>
        /// Dialog text built by CheckTlInDifPktForTWIG for SameTlInDifPktFrm.
        /// </summary>
        private string FoundTlDiffLocText;
        /// <summary>
        /// One entry per tool found with more than one pocket across the folder's TWIG files.
        /// NextAction clears it before each check.
        /// </summary>
        private List<TlInDifPkt> SameTlInDifPktList = new List<TlInDifPkt>();
        /// <summary>
        /// A tool key (digits, or prefixed with myStr.C for TC tools) with the pockets it was seen
        /// in.
        /// </summary>
        private struct TlInDifPkt
        {
            public string tnStr;
            /// <summary>
            /// Because this is a reference, AddItemToSameTlInDifPktList can append through the
            /// struct copy that the List indexer returns, and the stored entry still sees the new
            /// pocket.
            /// </summary>
            public List<int> pktList;                
        }

        #endregion for check tools in different pockets

        /// <summary>
        /// MachNo must be set before construction, because the machine record is read at index
        /// MachNo - 1. Any failure here is only shown in a message box, so the form can open with
        /// machine or igs still null.
        /// </summary>
        public JobSelect()
        {
            try
            {
                InitializeComponent();
                machine = TWformObject.Instance.machine[MachNo - 1];
                // Only the exact controller text "Fadal 88" selects the Fadal syntax; every other
                // controller uses the Haas/Fanuc rules.
                if (machine.Controller.Equals("Fadal 88"))
                {
                    igs = new Fadal88CodeSyntax();
                }
                else
                {
                    igs = new HaasFanucCodeSyntax();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds an extended window style to the form's creation parameters; composited painting
        /// draws all child controls in one pass, which cuts flicker among the many overlapping
        /// labels and pictures.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED   
                return cp;
            }
        }

        #region defalut funtions
        private void myInitial()
        {
            // The order here must match the JobIndx values used to look the rectangles up in the
            // click and mouse handlers.
            myRectArray = new MyRectangle[]{BrowseRect, DataRect, HistoryRect, TWigEditViewRect}; 
            // Co_ordinateInitial receives the array by ref and may adjust each rectangle before
            // any hit test runs.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Loads SelJbTiOri from MachCurrentJob for the current ProgramNumber; if no row is found,
        /// myConvertor turns the result into the selected time.
        /// </summary>
        private void ReadSelJobTimeDb()
        {
            string sqlCmd = SelJobTimeCmd(ProgramNumber);
            SelJbTiOri = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCmd, myStaticVar.ConnStrTWMDB));
        }

        private void SetEditStkInvisible()
        {
            EditStickPic1.Visible = false;
            EditStickPic2.Visible = false;
            EditStickPic3.Visible = false;
            EditStickPic4.Visible = false;
            EditStickPic5.Visible = false;
            EditStickPic6.Visible = false;
        }

        /// <summary>
        /// Hides all six compare pictures first, so in TWIG mode, where ChkSetEditStkVis changes
        /// nothing, they stay hidden.
        /// </summary>
        private void SetEditStkVis()
        {
            SetEditStkInvisible();
            ChkSetEditStkVis(JobLabel1, EditStickPic1);
            ChkSetEditStkVis(JobLabel2, EditStickPic2);
            ChkSetEditStkVis(JobLabel3, EditStickPic3);
            ChkSetEditStkVis(JobLabel4, EditStickPic4);
            ChkSetEditStkVis(JobLabel5, EditStickPic5);
            ChkSetEditStkVis(JobLabel6, EditStickPic6);
        }

        private void ChkSetEditStkVis(Label lab, PictureBox pic)
        {
            // A compare picture is shown only outside TWIG mode and only for a filled slot that
            // has a copy under "Original Files". For example, label "Bracket-2" needs
            // "...\<controller>\<folder>\Original Files\Bracket-2.SAM".
            if (JbSetup != SetupMethod.TWIG.ToString() && lab.Text != "")
            {
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName + "\\Original Files\\" + lab.Text + ".SAM";
                if (File.Exists(path))
                {
                    pic.Visible = true;
                }
                else
                {
                    pic.Visible = false;
                }
            }
        }

        /// <summary>
        /// Works out the selected program's base time. It refreshes the per-slot data with
        /// JbDtTiDone, and when the selection is the machine's current program it also syncs
        /// machCurrJbTi.
        /// </summary>
        private void JobTimeOriFn()
        {
            // With no folder or program selected there is nothing to look up, so the clock shows
            // zero.
            if (JobFolderName.Equals("") || ProgramNumber.Equals(""))
            {
                SelJbTiOri = 0;
                return;
            }
            // This must run first: for the active folder it copies the stored time of the current
            // program into the shared job timer's timeOri, which the running branch below reads.
            JbDtTiDone();
            // The selection is the machine's own job: a running machine uses the live timer base,
            // and a stopped one uses the database value for both clocks.
            if (machine.JobFolder.Equals(JobFolderName) && machine.JobNo.Equals(ProgramNumber))
            {
                if (machine.RunOn)
                {
                    SelJbTiOri = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri;
                }
                else
                {
                    ReadSelJobTimeDb();
                    machCurrJbTi = SelJbTiOri;
                }
            }
            else ReadSelJobTimeDb();
        }

        /// <summary>
        /// Mirrors the machine's stored Multi-Setup flag on the toggle button.
        /// </summary>
        private void SetMultiBttnVal()
        {
            MultiSetupBttn.On = machine.MultiSetupOn ? true : false;
        }

        /// <summary>
        /// An empty label means no job-in-waiting; JbInWaitingFn and DelJbWaitClick test this text
        /// rather than machine.JobWait.
        /// </summary>
        private void SetJobWaitLab()
        {
            JobWaitLab.Text = machine.JobWait;
        }

        /// <summary>
        /// Builds the screen in a fixed order: regions and images, the setup method, the active
        /// folder and program, file labels, the machine buttons, times, then colours. The
        /// background is applied in finally so it appears even if a step throws.
        /// </summary>
        private void JobSelect_Load(object sender, EventArgs e)
        {
            try
            {
                // The click and mouse-move handlers index myRectArray, so it must exist before any
                // input arrives.
                myInitial();
                #region all get images
                // Images must be loaded before SetSetUpMthdPic and SetBkgImage assign them.
                GetImages();
               
                #endregion

                // This text is also used by TerminCrrtJob to build the name of the current g-code
                // file.
                MachineLabel.Text = myStaticVar.MachTlTypeChosen + MachNo;
                MachStatusFrm.ShowMachLogo(MachineLabel, LogoPic);
                formX = this.Location.X;
                formY = this.Location.Y;
                // A machine flagged for TWIG setup overrides the stored setup method and is the
                // only case that shows the notes box.
                if (machine.TWIGsetup)
                {
                    JbSetup = SetupMethod.TWIG.ToString();
                    NotesTextBoxEx.Visible = true;
                }
                else
                {
                    JbSetup = machine.JobSetupMthd;
                    NotesTextBoxEx.Visible = false;
                }
                SetSetUpMthdPic();
                CleanUpMsg();
                SetJobWaitLab();
                SetAllBkColorWhite();
                // The screen opens on the machine's active folder and program, so the browsed
                // selection starts equal to ActJobFoldName and ActJobProNum.
                SetJobFolderProg();
                JobFolderName = ActJobFoldName;
                SelectedJobLabel.Text = JobFolderName;
                ProgramNumber = ActJobProNum;
                ProgramNumLabel.Text = ProgramNumber;
                SetMaterialQty();
                // When opened from SAM8, the active folder and program are assigned again and the
                // material and quantity reloaded.
                if (CallClassType.Equals(typeof(SAM8).Name))
                {
                    JobFolderName = ActJobFoldName;
                    ProgramNumber = ActJobProNum;
                    SetMaterialQty();
                }

                // The job labels must be filled before SetProFile, which maps ProgramNumber to a
                // label's text.
                if (JobFolderName != "")
                {
                    GetJbFiles();
                }
                SetProFile();
                OnOffMach.SetOnOffBttnVal(MachBttn1, MachNo);
                // timer3 flashes the running program's label; it is enabled here only when the
                // machine is already running.
                if (machine.RunOn)
                    timer3.Enabled = true;
                SetMultiBttnVal();
                // If the active folder is also the job-in-waiting, the waiting entry is cleared in
                // memory and in the database.
                if (JobFolderName == JobWaitLab.Text)
                {
                    DelJbWaitClick();
                }
                JobTimeOriFn();
                SetEditStkVis();
                // Highlights the label of the selected program number; values other than
                // "001".."006" change nothing.
                SetJobLabColor(ProgramNumber);
                if (machine.TWIGsetup)
                {
                    ShowTWIGjobFileNotes();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs after any failure as well, so the form always gets the background that
                // matches JbSetup.
                SetBkgImage();
            } 

        }

        /// <summary>
        /// Paths are relative to the working directory. Only the advanced version loads the SAM,
        /// Tradition and sticker images, so in the basic version those fields stay null and only
        /// the basic TWIG background is loaded.
        /// </summary>
        private void GetImages()
        {
            try
            {
                imgTWIGstk=myGetImage.GetImage(".\\TW-Pictures\\SAM\\DBsup-Stk.jpg");
                myFunctionModel.GetTlTypePic(TlTypepic);
                if (myStaticVar.AdvancedVer)
                {
                    imgBkgTWIG = myGetImage.GetImage(".\\TW-Pictures\\SAM\\JSel-TWig.jpg");
                    imgBkgSAM = myGetImage.GetImage(".\\TW-Pictures\\SAM\\JSel-C.jpg");
                    imgTraStk = myGetImage.GetImage(".\\TW-Pictures\\SAM\\Trad-Stk.jpg");
                    imgSAMstk = myGetImage.GetImage(".\\TW-Pictures\\SAM\\SAMac-Stk.jpg");
                    JbInWaitPanel.BackgroundImage = (Image) myGetImage.GetImage(".\\TW-Pictures\\SAM\\JiW-Stk.jpg");
                    MultiSetupBttn.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\MuSt-Stk.jpg");
                    // One image instance is shared by all six compare pictures.
                    Image edtStk = myGetImage.GetImage(".\\TW-Pictures\\SAM\\Edt-Stk.png");
                    EditStickPic1.BackgroundImage = edtStk;
                    EditStickPic2.BackgroundImage = edtStk;
                    EditStickPic3.BackgroundImage = edtStk;
                    EditStickPic4.BackgroundImage = edtStk;
                    EditStickPic5.BackgroundImage = edtStk;
                    EditStickPic6.BackgroundImage = edtStk;
                }
                else
                {
                    imgBkgTWIGB = myGetImage.GetImage(".\\TW-Pictures\\SAM\\JSel-TWig-B.jpg");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }        
        }

        /// <summary>
        /// Only the SAM method shows the job-in-waiting panel and the Multi-Setup button; TWIG and
        /// Tradition hide both.
        /// </summary>
        private void SetSetUpMthdPic()
        {
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                SetUpMthdPic.BackgroundImage = imgTWIGstk;
                JbInWaitPanel.Visible = false;
                MultiSetupBttn.Visible = false;
            }
            else
                if (JbSetup == SetupMethod.SAM.ToString())
                {
                    SetUpMthdPic.BackgroundImage = imgSAMstk;
                    JbInWaitPanel.Visible = true;
                    MultiSetupBttn.Visible = true;
                }
                else
                {
                    SetUpMthdPic.BackgroundImage = imgTraStk;
                    JbInWaitPanel.Visible = false;
                    MultiSetupBttn.Visible = false;
                }
        }

        /// <summary>
        /// Maps "001".."006" to JobLabel1..6 and highlights that label in khaki; any other value
        /// leaves every label unchanged.
        /// </summary>
        private void SetJobLabColor(string number)
        {
            switch (number)
            {
                case "001":
                    myFunctionModel.SetKhakiColor(JobLabel1);
                    break;
                case "002":
                    myFunctionModel.SetKhakiColor(JobLabel2);
                    break;
                case "003":
                    myFunctionModel.SetKhakiColor(JobLabel3);
                    break;
                case "004":
                    myFunctionModel.SetKhakiColor(JobLabel4);
                    break;
                case "005":
                    myFunctionModel.SetKhakiColor(JobLabel5);
                    break;
                case "006":
                    myFunctionModel.SetKhakiColor(JobLabel6);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// TWIG mode hides the compare pictures and picks the advanced or basic TWIG background.
        /// SAM and Tradition both use the SAM background and re-evaluate which compare pictures to
        /// show.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {          
                if (JbSetup == SetupMethod.TWIG.ToString())
                {
                    SetEditStkInvisible();
                    if (myStaticVar.AdvancedVer)
                    {
                        this.BackgroundImage = imgBkgTWIG;
                    }
                    else
                    {
                        this.BackgroundImage = imgBkgTWIGB;
                    }
                }
                else
                {
                    SetEditStkVis();
                    this.BackgroundImage = imgBkgSAM;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        
        #endregion

        #region minor funtions
        /// <summary>
        /// Collects at most one file per job sequence digit 1..6 from the folder. The glob "*-?" +
        /// extension matches names such as "Bracket-3.SAM". The digit is the single character just
        /// before the extension.
        /// </summary>
        public static void GetFileNames(string path, ref string[] fileNames, Label msg, string fileExtension)
        {
            string extension= "*-?" + fileExtension;
            string[] files = Directory.GetFiles(path, extension);
            int i = 0;

            List<string> fileNameList = new List<string>();
            List<string> fileNumList = new List<string>();

            for (i = 0; i < files.Length; i++)
            {                
                int lth = files[i].Length;
                // For "...\Bracket-3.SAM" with extension ".SAM" (length 4), this takes the
                // character five positions from the end, "3".
                string SeqNumStr=files[i].Substring(lth - fileExtension.Length-1,1);
                if (SeqNumStr == "1" || SeqNumStr == "2" || SeqNumStr == "3" ||
                        SeqNumStr == "4" || SeqNumStr == "5" || SeqNumStr == "6")
                {
                    // A second file with the same digit is skipped and produces only a warning, so
                    // the first one returned by Directory.GetFiles keeps the slot.
                    if (fileNumList.Contains(SeqNumStr))
                    {
                        msg.Text = "Warning: There are two or more files with the same job sequence number in the job folder [" +
                            path + "]! Please check those file names!";
                    }
                    else
                    {
                        fileNameList.Add(files[i]);
                        fileNumList.Add(SeqNumStr);
                    }
                    
                }
            }

            // Results are packed from index 0 in discovery order, not by digit, so callers must
            // work out the slot from each name's ending. fileNames needs room for six entries.
            for (i = 0; i < fileNameList.Count; i++)
            {
                fileNames[i] = fileNameList[i];
            }
        }

        /// <summary>
        /// Clears the six slots and labels, reads the job folder for this setup method, and places
        /// each file in the slot given by its "-N" ending.
        /// </summary>
        private void GetJobFilesFn(string fileExtension)
        {
            for (int i = 0; i < JobFileName.Length; i++)
            {
                JobFileName[i] = string.Empty;
            }
            ClearJobLabel();
            string jbFolder;
            // TWIG jobs sit under a shared TWIG folder; SAM and Tradition jobs sit under a folder
            // named after the machine's controller.
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                jbFolder = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName;
            }
            else
            {
                jbFolder = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName;
            }
            
            //only read files ended with -{1-6}.SAM
            string ending = "-1" + fileExtension; //-1.SAM
            // Length of "-N" plus the extension, e.g. 6 for "-1.SAM"; every slot suffix has this
            // length.
            int lengthState = ending.Length;
            string[] paths = new string[6];
            // Duplicate-digit warnings from GetFileNames are written to MsgLab.
            GetFileNames(jbFolder, ref paths, MsgLab, fileExtension);
            foreach (string p in paths)
            {
                if (p != null)
                {
                    // For "C:\Jobs\Haas Mill\J1\Bracket-2.SAM" the tail "-2.SAM" is compared below
                    // and the label gets "Bracket-2", still carrying its "-2" suffix.
                    int start = p.Length - lengthState;
                    // s is the index of the separator before the file name, so s + 1 is where the
                    // name starts.
                    int s=p.LastIndexOf(Path.GetFileName(p))-1;
                    // Length of the file name without its extension.
                    int len = p.Substring(s + 1).Length -  fileExtension.Length;
                    string completeEnding = p.Substring(start, lengthState);
                    string fileName = p.Substring(s + 1, len);
                    string en = "-1" + fileExtension;
                    string en2 = "-2" + fileExtension;                
                    string en3 = "-3" + fileExtension;
                    string en4 = "-4" + fileExtension;
                    string en5 = "-5" + fileExtension;
                    string en6 = "-6" + fileExtension;
                    // Each ending selects one slot, so a file's position in the label column
                    // follows its suffix, not the order in which it was found.
                    if (completeEnding == en)
                    {
                        JobLabel1.Text = fileName;
                        JobFileName[0] = fileName;
                    }
                    else
                    if (completeEnding == en2)
                    {
                        JobLabel2.Text = fileName;
                        JobFileName[1] = fileName;
                    }
                    else
                    if (completeEnding == en3)
                    {
                        JobLabel3.Text = fileName;
                        JobFileName[2] = fileName;
                    }
                    else
                    if (completeEnding == en4)
                    {
                        JobLabel4.Text = fileName;
                        JobFileName[3] = fileName;
                    }
                    else
                    if (completeEnding == en5)
                    {
                        JobLabel5.Text = fileName;
                        JobFileName[4] = fileName;
                    }
                    else
                    if (completeEnding == en6)
                    {
                        JobLabel6.Text = fileName;
                        JobFileName[5] = fileName;
                    }
                }
            }            
        }

        /// <summary>
        /// Display the job done with total time     
        /// When only read timer from database, 
        ///if Status is on-cycle and this current editing job is current job      
        /// then current job time will add 
        /// </summary>
        private void JbDtTiDone()
        {
            // Reads this machine's MachCurrentJob rows into per-slot dates and times, colours each
            // job label by whether it has a row, and, when the active folder is shown, marks the
            // machine's current program and copies its stored time into the shared job timer.
            try
            {
                string[] JdDt = new string[] {"", "", "", "", "", ""};
                string[] jd = new string[] { "", "", "", "", "", "" };
                // All times are reset first, so slots without a row count as 0 in CalTotalTime.
                for (int i = 0; i < 6; i++)
                {
                    jobTime[i] = 0;
                }
                using (SqlConnection DbConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder mySqlStbl = new StringBuilder();
                    // Style 101 in CONVERT gives the start time as text in mm/dd/yyyy form for the
                    // date labels.
                    mySqlStbl.Append("SELECT [JobFile],CONVERT(VARCHAR(10), [StartTime],101) AS [StartTime],[JobTime] FROM [dbo].[");
                    mySqlStbl.Append("MachCurrentJob");
                    mySqlStbl.Append("] WHERE [MachineID]= @MachineID");
                    SqlCommand cmd = DbConn.CreateCommand();
                    cmd.CommandText = mySqlStbl.ToString();
                    // The machine id is passed as a parameter; a null CNCID is sent as an empty
                    // string.
                    cmd.Parameters.AddWithValue("@MachineID", (object)machine.CNCID ?? string.Empty);
                    DbConn.Open();
                    using (var rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            string jobNo = myConvertor.ToString(rd[0]);
                            // JobFileDone marks programs already done for the Multi-Setup scan;
                            // terminating the job clears it.
                            JobFileDone.Add(jobNo);
                            // Only program numbers "001".."006" fill a slot; rows with other
                            // JobFile values are still added to JobFileDone but are otherwise
                            // ignored.
                            switch (jobNo)
                            {
                                case "001":
                                    jd[0] = jobNo;
                                    JdDt[0] = myConvertor.ToString(rd[1]);
                                    jobTime[0] = myConvertor.ToInt32(rd[2]);                                    
                                    break;
                                case "002":
                                    jd[1] = jobNo;
                                    JdDt[1] = myConvertor.ToString(rd[1]);
                                    jobTime[1] = myConvertor.ToInt32(rd[2]);                                 
                                    break;
                                case "003":
                                    jd[2] = jobNo;
                                    JdDt[2] = myConvertor.ToString(rd[1]);
                                    jobTime[2] = myConvertor.ToInt32(rd[2]);                                  
                                    break;
                                case "004":
                                    jd[3] = jobNo;
                                    JdDt[3] = myConvertor.ToString(rd[1]);
                                    jobTime[3] = myConvertor.ToInt32(rd[2]);                                 
                                    break;
                                case "005":
                                    jd[4] = jobNo;
                                    JdDt[4] = myConvertor.ToString(rd[1]);
                                    jobTime[4] = myConvertor.ToInt32(rd[2]);                                   
                                    break;
                                case "006":
                                    jd[5] = jobNo;
                                    JdDt[5] = myConvertor.ToString(rd[1]);
                                    jobTime[5] = myConvertor.ToInt32(rd[2]);                                   
                                    break;
                                default:
                                    break;
                            }
                        }
                        rd.Close();

                    }
                    DbConn.Close();
                }
                // A date text equal to "1/1/0001" is shown as an empty label.
                DateLabel1.Text = JdDt[0];
                if (DateLabel1.Text.Equals("1/1/0001"))
                {
                    DateLabel1.Text = "";
                }

                DateLabel2.Text = JdDt[1];
                if (DateLabel2.Text.Equals("1/1/0001"))
                {
                    DateLabel2.Text = "";
                }

                DateLabel3.Text = JdDt[2];
                if (DateLabel3.Text.Equals("1/1/0001"))
                {
                    DateLabel3.Text = "";
                }

                DateLabel4.Text = JdDt[3];
                if (DateLabel4.Text.Equals("1/1/0001"))
                {
                    DateLabel4.Text = "";
                }

                DateLabel5.Text = JdDt[4];
                if (DateLabel5.Text.Equals("1/1/0001"))
                {
                    DateLabel5.Text = "";
                }

                DateLabel6.Text = JdDt[5];
                if (DateLabel6.Text.Equals("1/1/0001"))
                {
                    DateLabel6.Text = "";
                }

                // Programs with a row become Gray, others White, and oriColor keeps the same
                // colour so ChangeColor can restore it later.
                if (jd[0] != "")
                {
                    JobLabel1.BackColor = Color.Gray;
                    oriColor[0] = Color.Gray;
                }
                else{
                    JobLabel1.BackColor = Color.White;
                    oriColor[0] = Color.White;
                }

                if (jd[1] != "")
                {
                    JobLabel2.BackColor = Color.Gray;
                    oriColor[1] = Color.Gray;
                }
                else
                {
                    JobLabel2.BackColor = Color.White;
                    oriColor[1] = Color.White;
                }

                if (jd[2] != "")
                {
                    JobLabel3.BackColor = Color.Gray;
                    oriColor[2] = Color.Gray;
                }
                else
                {
                    JobLabel3.BackColor = Color.White;
                    oriColor[2]=Color.White;
                }

                if (jd[3] != "")
                {
                    JobLabel4.BackColor = Color.Gray;
                    oriColor[3] = Color.Gray;
                }
                else{
                    JobLabel4.BackColor = Color.White;
                    oriColor[3]=Color.White;
                }

                if (jd[4] != "")
                {
                    JobLabel5.BackColor = Color.Gray;
                    oriColor[4] = Color.Gray;
                }
                else
                {
                    JobLabel5.BackColor = Color.White;
                    oriColor[4]=Color.White;
                }
                if (jd[5] != "")
                {
                    JobLabel6.BackColor = Color.Gray;
                    oriColor[5] = Color.Gray;
                }
                else
                {
                    JobLabel6.BackColor = Color.White;
                    oriColor[5]=Color.White;
                }

                //Important                      
                //which job to be done has a special time
                if (JobFolderName == ActJobFoldName)
                {
                    // Only when the active folder is shown is the machine's current program marked
                    // Green in oriColor; its label becomes Khaki if it is also the selected
                    // program, else Green.
                    string jbNo = machine.JobNo;
                    switch (jbNo)
                    {
                        case "001":
                            oriColor[0] = Color.Green;
                            SetActJobLabColor(JobLabel1, jbNo);

                            // The job timer is indexed by the chosen machine group and by MachNo -
                            // 1; its base time is reset to this program's stored seconds.
                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = jobTime[0];

                            break;
                        case "002":
                            oriColor[1] = Color.Green;
                            SetActJobLabColor(JobLabel2, jbNo);

                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = jobTime[1];
                            break;
                        case "003":
                            oriColor[2] = Color.Green;
                            SetActJobLabColor(JobLabel3, jbNo);

                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = jobTime[2];
                            break;
                        case "004":
                            oriColor[3] = Color.Green;
                            SetActJobLabColor(JobLabel4, jbNo);

                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = jobTime[3];
                            break;
                        case "005":
                            oriColor[4] = Color.Green;
                            SetActJobLabColor(JobLabel5, jbNo);

                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = jobTime[4];
                            break;
                        case "006":
                            oriColor[5] = Color.Green;
                            SetActJobLabColor(JobLabel6, jbNo);

                            TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri = jobTime[5];
                            break;
                        default:
                            break;
                    }
                    // A current JobNo outside "001".."006" leaves timeOri unchanged, and
                    // machCurrJbTi copies whatever it holds.
                    machCurrJbTi = (TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            
        }
        /// <summary>
        /// Set actual job label color according to on/off status of machine
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="jfile"></param>
        private void SetActJobLabColor(Label lb,string jfile)
        {
            // Khaki marks a running program that is also selected; Green marks a running program
            // that is not selected.
            if (ProgramNumber == jfile)
                lb.BackColor = Color.Khaki;
            else lb.BackColor = Color.Green;
        }

        /// <summary>
        /// In the advanced version, shows material, quantity and dates, and copies the machine's
        /// material and quantity into the shared statics; the basic version hides all of them.
        /// </summary>
        private void SetMaterialQty()
        {
            if (myStaticVar.AdvancedVer)
            {
                MaterialLab.Visible = true;
                QtyLabel.Visible = true;
                DateLabel1.Visible = true;
                DateLabel2.Visible = true;
                DateLabel3.Visible = true;
                DateLabel4.Visible = true;
                DateLabel5.Visible = true;
                DateLabel6.Visible = true;
                Material = machine.Material;
                Qty = machine.Qty;
                // With a material name set, its PMaterialID is looked up in PartMaterial so that
                // SelMaterialID matches SelMaterialStr.
                if (Material != "")
                {
                    myStaticVar.SelMaterialStr = Material;
                    myStaticVar.SelMaterialID = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(TableName.PartMaterial.ToString(), PartMaterial.PMaterialID.ToString(), PartMaterial.Material.ToString(), myStaticVar.SelMaterialStr), myStaticVar.ConnStrTWMDB));
                
                }                
                MaterialLab.Text = Material;
                QtyLabel.Text = Qty.ToString();
            }
            else
            {
                MaterialLab.Visible = false;
                QtyLabel.Visible = false;
                DateLabel1.Visible = false;
                DateLabel2.Visible = false;
                DateLabel3.Visible = false;
                DateLabel4.Visible = false;
                DateLabel5.Visible = false;
                DateLabel6.Visible = false;
            }
        }

        /// <summary>
        /// Edits the quantity text as a keypad would. "Del" drops the last character and shows "0"
        /// when nothing is left; a digit replaces a lone "0" or is appended. From "0", keys "7",
        /// "5", "Del" give "7", "75", "7". Only the label changes, not Qty.
        /// </summary>
        private void InputCharacters(string str)
        {
            MsgLab.Text = string.Empty;
            if (str.Equals("Del"))
            {
                if (QtyLabel.Text.Length >= 1)
                {
                    QtyLabel.Text = QtyLabel.Text.Remove(QtyLabel.Text.Length - 1, 1);
                }
                if (QtyLabel.Text.Equals(string.Empty))
                {
                    QtyLabel.Text = "0";
                }
            }
            else
            {
                if (QtyLabel.Text.Equals("0"))
                {
                    QtyLabel.Text = str;
                }
                else
                {
                    QtyLabel.Text = QtyLabel.Text + str;
                }
            }
        }

        /// <summary>
        /// Ends the machine's active job, or, when none is set up, clears the leftover folder,
        /// material and quantity in the Machine table.
        /// </summary>
        private void TerminCrrtJob()
        {
            // Both an active folder and a current program number are needed to treat this as a
            // real job to terminate.
            if (ActJobFoldName != "" && machine.JobNo != "")
            {
                // Termination is refused while the machine is running.
                if (machine.RunOn == false)
                {
                    #region save job info and clean machine job

                    // Nothing is changed unless the operator confirms.
                    if (YesNoForm.Show() == DialogResult.Yes)
                    {
                        DateTime date = DateTime.Now;
                        string machopt;
                        TerminateMach.GetJobOpValues(machine, out machopt);
                        string jobStartSqlCmd = TerminateMach.JbStartDateCmd(machine);
                        string startTime = myConvertor.ToString(SQLFunctions.SelectOneField(jobStartSqlCmd, myStaticVar.ConnStrTWMDB));
                        // The job history records the sum of all program times for this machine,
                        // not only the current program's time.
                        int jobTime = GetToltalTime();
                        // Every cleanup step below runs only if the history row was written; on
                        // failure the active job stays as it was.
                        if (TerminateMach.InsertJobHistory(date.Ticks.ToString(), startTime, date.ToString("MM/dd/yyyy"), machine.Material, machine.Qty, jobTime, MachNo, machopt, ActJobFoldName, machine.Controller))
                        {
                            // Deletes the machine's current g-code copy, named from MachineLabel
                            // (tool-type text plus machine number).
                            string curFx = "CurrentGCode" + MachineLabel.Text + ".SAM";
                            string currfxPath = "C:\\SAM\\Files\\" + curFx;
                            if (File.Exists(currfxPath))
                            {
                                File.Delete(currfxPath);
                            }

                            // The event text names JobFolderName, the folder currently shown,
                            // before it is cleared below.
                            const string evntT = "Terminate job [{0}] for machine [{1}]";
                            string evnt = string.Format(evntT, JobFolderName, myStaticVar.MachTlTypeChosen + machine.MachNo);
                            if (!myFunctionModel.SaveEventLog(evnt, ""))
                            {
                                MsgLab.Text = "Failed to save event log!"; 
                            }

                            // Clears the machine's job folder files and its MachCurrentJob rows,
                            // then resets the done list, the form fields and the labels.
                            TerminateMach.CleanupMachJobFolderFile(machine);
                            ActJobFoldName = "";
                            JobFolderName = string.Empty;
                            SelJbTiOri = 0;
                            SelectedJobLabel.Text = string.Empty;
                            TerminateMach.DelMachCurJobDB(machine);
                            // Clearing this lets the next job's Multi-Setup scan include every
                            // program again.
                            JobFileDone.Clear();
                            ClearFormViables();
                            SetAllBkColorWhite();

                            // ClearFormViables does not touch oriColor, so the base colours are
                            // reset here to keep ChangeColor from bringing back Gray or Green.
                            oriColor[0] = Color.White;
                            oriColor[1] = Color.White;
                            oriColor[2] = Color.White;
                            oriColor[3] = Color.White;
                            oriColor[4] = Color.White;
                            oriColor[5] = Color.White;
                            SetEditStkInvisible();

                            // Clears the pocket assignments recorded for this machine's tools.
                            myFunctionModel.ClearJbTnMachPkt(MachNo, machine.Pocket);
                            // A job-in-waiting, if present, becomes the shown folder with program
                            // "001" selected, and the waiting entry is removed from memory and the
                            // database.
                            if (JobWaitLab.Text != "")
                            {
                                JobFolderName = JobWaitLab.Text;
                                GetJbFiles();
                                ProgramNumber = "001";
                                SelectedJobLabel.Text = JobFolderName;
                                ProgramNumLabel.Text = ProgramNumber;
                                myFunctionModel.SetKhakiColor(JobLabel1);
                                SetProFile();
                                machine.JobWait = "";
                                SetJobWaitLab();
                                DelJobWait();
                            }

                        }
                        else
                        {
                            MsgLab.Text = "Failed to save data!";
                        }
                    }
                    #endregion
                }
                else MsgLab.Text = "Please turn off machine first!";
            }
            else
            {
                #region clean current setting info
                // With no active job, the active folder, material and quantity columns are
                // cleared; the in-memory machine fields are reset only if exactly one row changed.
                StringBuilder sb = new StringBuilder();
                sb.Append("UPDATE [dbo].[");
                sb.Append(TableName.Machine.ToString());
                sb.Append("] SET [ActiveFolder] ='', [Material] ='',[Qty] = '0' WHERE [CNCID] = '");
                sb.Append(machine.CNCID);
                sb.Append("'");
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) == 1)
                {
                    ClearFormViables();
                    SetAllBkColorWhite();

                    oriColor[0] = Color.White;
                    oriColor[1] = Color.White;
                    oriColor[2] = Color.White;
                    oriColor[3] = Color.White;
                    oriColor[4] = Color.White;
                    oriColor[5] = Color.White;
                    machine.Material = "";
                    machine.JobFolder = "";
                    machine.JobNo = "";
                    machine.Qty = 0;
                    SetEditStkInvisible();
                }
                #endregion
            }
        }

        /// <summary>
        /// Sum of JobTime across every MachCurrentJob row of this machine; with no rows,
        /// myConvertor decides the result.
        /// </summary>
        private int GetToltalTime()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT SUM(JobTime) FROM [dbo].[");
            sb.Append("MachCurrentJob");
            sb.Append("] WHERE [MachineID] = '");
            sb.Append(machine.CNCID);
            sb.Append("'");
            return myConvertor.ToInt32(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
        }

        /// <summary>
        /// Routes a click on the painted background to its action. The shared regions are tested
        /// first, then this form's own regions, so where they overlap the shared action wins.
        /// </summary>
        private void JobSelect_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // Gets the cursor position that every hit test below uses.
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[(int)SharedRect.NextRectIndex].IsInside(x, y))
                {
                    NextAction();
                }
                else
                if (RectArray[(int)SharedRect.HelpRectIndex].IsInside(x, y))
                {
                    // TWIG mode opens the help topic "JSel-TWig"; other modes use the form's class
                    // name as the topic.
                    if (JbSetup == SetupMethod.TWIG.ToString()) myFunctionModel.Help("JSel-TWig", this);
                    else myFunctionModel.Help(this.GetType().Name, this);
                }
                else
                if (RectArray[(int)SharedRect.ExitRectIndex].IsInside(x, y))
                {
                    ExitFn();
                }
                else
                if (RectArray[(int)SharedRect.ReturnRectIndex].IsInside(x, y))
                {
                    ReturnFn(typeof(SAM8).Name);
                }
                else
                if (RectArray[(int)SharedRect.ReadCodeRectIndex].IsInside(x, y))
                {
                    MasterCode();
                }
                else
                if (RectArray[(int)SharedRect.TerminJobIndex].IsInside(x, y))
                {
                    TerminCrrtJob();
                }                
                else
                if (RectArray[(int)SharedRect.CreateTWigIndex].IsInside(x, y))
                {
                    // Creating a TWIG file needs TWIG mode and a Yes answer; the file list is
                    // reread afterwards so the new file appears.
                    if (JbSetup == SetupMethod.TWIG.ToString() && YesNoSmalFrm.Show("CreateTWigFile") == DialogResult.Yes)
                    {
                        SheetSelFrm sft = new SheetSelFrm(JobFolderName, ProgramNumber);
                        ShowDialogForm(sft);
                        GetJbFiles();
                    }                    
                }
                else
                if (myRectArray[(int)JobIndx.BrowseIndex].IsInside(x, y))
                {
                    // Browse regions open the folder chooser; the quantity region opens
                    // material/quantity entry, and the history region opens job history.
                    BrowseJbFolderFn();
                }
                else
                if (myRectArray[(int)JobIndx.QtyIndex].IsInside(x, y))
                {
                    MaterialPartAmount();
                }
                else
                if (myRectArray[(int)JobIndx.HistoryIndex].IsInside(x, y))
                {
                    JbHistory();
                }
                else
                if (myRectArray[(int)JobIndx.SetupTWigIndex].IsInside(x, y))
                {
                    // The notes region reacts only on machines set up for TWIG.
                    if (machine.TWIGsetup)
                    {
                        ToEditNote();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Toggles only the in-memory Multi-Setup flag; SaveMultiOnOff persists it.
        /// </summary>
        public static void MachMultiOnOff(int MachNo)
        {
            bool on = TWformObject.Instance.machine[MachNo - 1].MultiSetupOn;
            TWformObject.Instance.machine[MachNo - 1].MultiSetupOn = on ? false : true;
        }

        /// <summary>
        /// Writes the current in-memory Multi-Setup flag. If anything other than exactly one row is
        /// updated, the flag is toggled back so memory matches the database.
        /// </summary>
        public static void SaveMultiOnOff(int MachNo, Label MsgLab)
        {
            string sqlCmd = SQLFunctions.CmdUpdateOneVal(TableName.Machine.ToString(),
                "MultiSetupOn", 
                TWformObject.Instance.machine[MachNo - 1].MultiSetupOn, 
                "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd) != 1)
            {
                MachMultiOnOff(MachNo);
                MsgLab.Text = "Failed to save data!";
            }
        }

        /// <summary>
        /// Clears the JobWait column for this machine; a failure is reported but the in-memory
        /// value is left alone.
        /// </summary>
        private void DelJobWait()
        {
            string cmd = SQLFunctions.CmdUpdateOneVal(TableName.Machine.ToString(), 
                "JobWait", "", "CNCID", machine.CNCID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) != 1)
            {
                MsgLab.Text = "Failed to save data!";
            }
        }

        /// <summary>
        /// Clicking the job-in-waiting panel clears an existing waiting job after confirmation, or
        /// opens the folder chooser when none is set.
        /// </summary>
        private void JbInWaitingFn()
        {
            if (JobWaitLab.Text != "")
            {
                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    DelJbWaitClick();
                }
            }
            else
            {
                // A Tradition machine cannot get a job-in-waiting.
                if (machine.JobSetupMthd == "Tradition")
                {
                    MsgLab.Text = "Not allowed to set \"Job-in-waiting\" when the machine is set as \"Traditional\" setup method!";
                    return;
                }
                BrowseJbFolderFn();
            }
        }

        /// <summary>
        /// Only the advanced version has material and quantity entry. After the dialog closes, the
        /// labels are refreshed from the static Material and Qty.
        /// </summary>
        private void MaterialPartAmount()
        {
            if (myStaticVar.AdvancedVer)
            {
                PartsMaterialFrm psm = new PartsMaterialFrm();
                psm.ShowDialog(this);
                MaterialLab.Text = Material;
                QtyLabel.Text = Qty.ToString();
                psm.Dispose();
            }
            else
            {
                ManagementVerRequiredMsg();
            }
        }

        /// <summary>
        /// Opens the folder chooser and, unless its Exit flag is set, reloads the whole screen from
        /// the shared statics.
        /// </summary>
        private void BrowseJbFolderFn()
        {
            JbFoldSel jb = new JbFoldSel();
            ShowDialogForm(jb);
            if (!Exit)
            {
                // The active folder and program are re-read from the machine before the file list
                // is rebuilt.
                if (JobFolderName != "")
                {
                    SetJobFolderProg();
                    GetJbFiles();
                }
                // Runs even when no folder is chosen, so ProgramFile follows the current
                // ProgramNumber.
                SetProFile();
                SelectedJobLabel.Text = JobFolderName;
                ProgramNumLabel.Text = ProgramNumber;
                MaterialLab.Text = Material;
                QtyLabel.Text = Qty.ToString();
                SetJobWaitLab();
                SetEditStkVis();
                SetSetUpMthdPic();
                SetBkgImage();
            }
        }

        /// <summary>
        /// True when the folder has at least one top-level file matching the pattern.
        /// </summary>
        private bool ChkExistFile(string path, string ext)
        {
            string[] allfiles = System.IO.Directory.GetFiles(path, ext, System.IO.SearchOption.TopDirectoryOnly);
            if (allfiles.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// History needs the advanced version and a chosen folder; the dialog receives the
        /// controller and the shown folder name.
        /// </summary>
        private void JbHistory()
        {
            if (myStaticVar.AdvancedVer)
            {
                if (!JobFolderName.Equals(string.Empty))
                {
                    JobHistory jh = new JobHistory( machine.Controller, SelectedJobLabel.Text);
                    ShowDialogForm(jh);
                }
                else
                {
                    MsgLab.Text = "Please select a job folder first by clicking \"Browse\" button!";
                }
            }
            else
            {
                ManagementVerRequiredMsg();
            }
        }

        /// <summary>
        /// Opens the selected program in the code editor after the same checks as a double-click on
        /// a job label.
        /// </summary>
        private void MasterCode()
        {
            if (JobFolderName == "")
            {
                MsgLab.Text = "No job folder!";
                return;
            }
            if (ProgramFile == "")
            {
                MsgLab.Text = "Select a job program first!";
                return;
            }
            ChkTimeStampGoCodeEditor(ProgramFile);
            
        }

        /// <summary>
        /// Opens a program in the code editor unless ChkTlTimeStamp reports tools deleted or moved
        /// since the file's timestamp.
        /// </summary>
        private void ChkTimeStampGoCodeEditor(string fileName)
        {
            // The shared changed-tool list is emptied before ChkTlTimeStamp runs.
            CurrJbTlChgd.Clear();
            string fileExt;
            string jobFolderPath;
            // TWIG jobs use .TWSE files under the TWIG folder; the other methods use .SAM files
            // under the controller folder.
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                fileExt = ".TWSE";
                jobFolderPath = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName;
            }
            else
            {
                jobFolderPath = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName;
                fileExt = ".SAM";
            }
            ChkTlTimeStamp cttsp = new ChkTlTimeStamp(machine.Controller, jobFolderPath, fileName, fileExt, this);
            if (cttsp.SearchTlTimeStamp())
            {
                MsgLab.Text = "Timestamp indicates that one or more tools have been DELETED or MOVED since the g-code was used last time!";
                return;
            }
            ShowCodeEditor(fileName);
        }

        /// <summary>
        /// Clears the job-in-waiting in memory, on the label and in the database, but only when the
        /// label shows one.
        /// </summary>
        private void DelJbWaitClick()
        {
            if (JobWaitLab.Text != "")
            {
                machine.JobWait = "";
                SetJobWaitLab();
                DelJobWait();
            }
        }

        /// <summary>
        /// Hands control to the pocket-selection screen by setting TWformObject.Run to its class
        /// name and closing this form. It does nothing but report when the current program has no
        /// tools.
        /// </summary>
        private void RunNextPage()
        {
            if (PktSelection.CurrJbTlListStr.Count <= 0)
            {
                MsgLab.Text = "There is no tool in the job file!";
                return;
            }
            PktSelection.CallClassType = this.GetType().Name;
            TWformObject.Run = typeof(PktSelection).Name;
            this.Close();            
        }

        /// <summary>
        /// Copies the tool list needed for the next screen into PktSelection.JbTlListStr, after
        /// checking that it fits in the machine's pockets.
        /// </summary>
        private void GoToNextPage()
        {
            // With Multi-Setup on in the advanced version, the tools of the current and remaining
            // programs must all fit at once.
            if (machine.MultiSetupOn && myStaticVar.AdvancedVer)
            {
                // For example, 25 distinct tools on a 24-pocket machine turn Multi-Setup off and
                // save that; the page does not advance, and Next must be pressed again.
                int cnt = PktSelection.CurrAndLeftJbTlListStr.Count;
                if(cnt>machine.Pocket)
                {
                    MsgLab.Text = "Multi-Setup is not available! The number of required tools for remaining programs exceeds the maximum available pocket number in machine.";
                    MachMultiOnOff(MachNo);
                    SaveMultiOnOff(MachNo, this.MsgLab);
                    SetMultiBttnVal();
                    return;
                }
                foreach (string s in PktSelection.CurrAndLeftJbTlListStr)
                {
                    PktSelection.JbTlListStr.Add(s);
                }                
                RunNextPage();
            }
            else
            {
                // Otherwise only the current program's tools count; a count equal to
                // machine.Pocket is still accepted.
                int cnt = PktSelection.CurrJbTlListStr.Count;
                if (cnt > machine.Pocket)
                {
                    MsgLab.Text = "Make sure that the number of tools for current job is less than the machine total pocket number!";
                    return;
                }
                foreach (string s in PktSelection.CurrJbTlListStr)
                {
                    PktSelection.JbTlListStr.Add(s);
                }
                RunNextPage();
            }
        }

        /// <summary>
        /// Resets the changed-tool lists and flag before a new setup attempt, so results from an
        /// earlier scan do not carry over.
        /// </summary>
        private void JbTlChgdDataClear()
        {
            CurrJbTlChgd.Clear();
            LeftJbTlChgd.Clear();
            JbInWaitTlChgd.Clear();
            FoundTlMvdDelF = false;
        }

        /// <summary>
        /// Empties PktSelection's shared lists and pocket map; each scan adds to them and skips
        /// entries already present.
        /// </summary>
        private void ResetAndClearList()
        {
            ScannerMsg = string.Empty;            
            PktSelection.CurrJbTlListStr.Clear();
            PktSelection.CurrAndLeftJbTlListStr.Clear();
            PktSelection.JbTlListStr.Clear();
            PktSelection.JobInWaitTlListStr.Clear();
            PktSelection.TnPnDic.Clear();
        }

        /// <summary>
        /// Validates the selection and machine state before starting a setup. The order of checks
        /// decides which message the operator sees first.
        /// </summary>
        private void NextAction()
        {            
            if (JobFolderName.Equals(string.Empty))
            {
                MsgLab.Text = "Please select a job folder by clicking \" Browse\" button!";
                return;
            }
            if (ProgramFile.Equals(string.Empty))
            {
                MsgLab.Text = "Please select a job program first!";
                return;
            }
            // A zero quantity blocks only the advanced version.
            if (myStaticVar.AdvancedVer && Qty == 0)
            {
                MsgLab.Text = "Please input job quantity by clicking the \"# of Parts\" button!";
                return;
            }

            // TWIG jobs are checked for the same tool being given different pockets across
            // programs, but only while the machine has no current program.
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                if (machine.JobNo == string.Empty)
                {
                    SameTlInDifPktList.Clear();
                    pktLTMachMaxPktF = false;
                    StringBuilder sbTwigList = new StringBuilder();
                    // When conflicts are found, a report is saved to disk and the operator decides
                    // in SameTlInDiffPktFrm whether to continue.
                    if (CheckTlInDifPktForTWIG(sbTwigList))
                    {
                        SaveTWIGChkTlInDifPktListInfo(sbTwigList.ToString());
                        Point pt = this.Location;
                        SameTlInDiffPktFrm sdp = new SameTlInDiffPktFrm(pt.X, this.Location.Y, FoundTlDiffLocText);
                        sdp.ShowDialog(this);
                        if (!sdp.GoOn)
                        {
                            return;
                        }
                    }
                }
                // pktLTMachMaxPktF is reset and set by the pocket consistency check above, so it
                // blocks Next only while a file still has a pocket past the machine maximum.
                if (pktLTMachMaxPktF)
                {
                    MsgLab.Text = "Found that a pocket nubmer assigned to tool is larger than the machine's maxium pocket number!";
                    return;
                }
            }
            // Resets the work-offset settings shared with PktSelection; only the dialog below in
            // the stopped-machine branch can set them again.
            PktSelection.addWKOffset = false;
            PktSelection.wkOffsetGcode = string.Empty;
            // RunOn is read fresh from the database rather than from the in-memory machine record.
            if (myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(TableName.Machine.ToString(), "RunOn", "CNCID", TWformObject.Instance.machine[MachNo-1].CNCID), myStaticVar.ConnStrTWMDB)))
            {
                if (JbSetup == SetupMethod.TWIG.ToString())
                {
                    MsgLab.Text = "Machine [" + myStaticVar.MachTlTypeChosen + MachNo + "] is \"ON\" status.";
                }
                else
                {
                    // While running, only the SAM or Tradition method may proceed, and only with
                    // the machine's own active folder and program selected.
                    if (ActJobFoldName != "" && JobFolderName==ActJobFoldName && ProgramNumber==machine.JobNo)
                    {                        
                        SetupJobProc();
                    }
                    else
                        MsgLab.Text = "Machine [" + myStaticVar.MachTlTypeChosen + MachNo + "] is \"ON\" status.";
                }
            }
            else
            {
                // A stopped machine with a different active folder must have that job terminated
                // first.
                if (ActJobFoldName != "" && JobFolderName!=ActJobFoldName)
                {
                    MsgLab.Text = "Please terminate current job [" + ActJobFoldName + "] first if you want to setup a new job!";
                }
                else
                {
                    JbTlChgdDataClear();
                    // The advanced version first asks for part height and work offset, and passes
                    // the result to PktSelection.
                    if(myStaticVar.AdvancedVer)
                    {
                        Point pt = this.Location;                          
                        PartHeightWkOffsetFrm phw=new PartHeightWkOffsetFrm(pt.X, this.Location.Y, machine);
                        phw.ShowDialog(this);
                        PktSelection.addWKOffset = phw.addWKOffset;
                        PktSelection.wkOffsetGcode = phw.wkOffseGcode;
                    }
                    SetupJobProc();
                }                
            }
        }
        /// <summary>
        /// It is used to save the ToolList in different pockets if there are.
        /// It is for bug fixing for TWIG jobs from external
        /// </summary>
        /// <param name="content"></param>
        private void SaveTWIGChkTlInDifPktListInfo(string content)
        {
            // Writes the report of tools assigned to different pockets to a fixed path, creating
            // the folder and an empty file first when missing.
            if(!Directory.Exists("C:\\SAM\\Files\\"))
            {
                Directory.CreateDirectory("C:\\SAM\\Files\\");
            }
            string path="C:\\SAM\\Files\\TWIGTlInDifPktData.txt";
            if (!File.Exists(path))
            {
                File.Create(path).Close();
            }
            // SaveFiles writes the content; the file was created just above if it did not exist.
            myFunctionModel.SaveFiles(path, content);
        }

        /// <summary>
        /// Scans the selected program, and for SAM also the other programs and the job-in-waiting,
        /// to collect tools, pockets and changed tools. Changed tools open AssgnTn4ChgdTlFrm, and
        /// the scan is repeated once they are resolved.
        /// </summary>
        private void SetupJobProc()
        {           
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                // Multi-Setup and job-in-waiting apply only to the SAM method, so both are turned
                // off here with a message.
                DisableMultisetupJbInWait();
                ResetAndClearList();
                pktLTMachMaxPkt = false;
                // Path of the selected TWIG program, e.g. "<SAMJobsPath>\TWIG\J1\Bracket-2.TWSE".
                string path = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName + "\\" + ProgramFile + ".TWSE";
                TWIGsetupScanJbFile(path);
                // Changed tools open the reassignment dialog with the rewritten content; the form
                // is hidden while it runs.
                if (FoundTlMvdDelF)
                {
                    AssgnTn4ChgdTlFrm tl = new AssgnTn4ChgdTlFrm(myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName, ProgramFile, ".TWSE", CurrJobFileContent, CurrJbTlChgd);
                    this.Hide();
                    tl.ShowDialog(this);
                    // If the dialog asks to exit, this form exits too and the setup stops.
                    if (tl.Exit)
                    {
                        tl.Dispose();
                        ExitFn();
                        return;
                    }
                    this.Show();
                    tl.Dispose();
                    // Tools still listed as changed after the dialog stop the setup with a
                    // message.
                    if (CurrJbTlChgd.Count > 0)
                    {
                        MsgLab.Text = msgTlModified;
                        return;
                    }
                    // After the dialog, lists and flags are reset and the file is scanned again,
                    // since its pocket data may have changed.
                    JbTlChgdDataClear();
                    ResetAndClearList();
                    TWIGsetupScanJbFile(path);

                }
                // A pocket above the machine maximum, recorded by GetPnInOneLine, blocks the next
                // page with an error dialog.
                if (pktLTMachMaxPkt)
                {
                    string msg = "This job cannot be run on this machine by traditional setup method, because one or more pocket numbers in the code are larger than the machine maximum pocket number[" + machine.Pocket + "]!";
                    ErroMessage em = new ErroMessage(msg);
                    this.Hide();
                    em.ShowDialog(this);
                    this.Show();
                    em.Dispose();
                }
                else
                {
                    GoToNextPage();
                }
                return;
            }
            else if (JbSetup == SetupMethod.SAM.ToString())//SAM teaching setup method
            {
                ResetAndClearList();                
                // The job-in-waiting folder is captured now, because the scans below can clear the
                // label.
                string SAMJbFdName=JobWaitLab.Text;
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName + "\\" + ProgramFile + ".SAM";
                // Flag 1 scans the selected program: it fills the current and combined tool lists
                // and stores the file content.
                ScanJobFile(1, path);
                //if tools changed or deleted
                if (FoundTlMvdDelF)
                {   
                    AssgnTn4ChgdTlFrm tl = new AssgnTn4ChgdTlFrm(myStaticVar.SAMJobsPath + "\\" + machine.Controller 
                        + "\\" + JobFolderName, ProgramFile, ".SAM", CurrJobFileContent, CurrJbTlChgd);
                    this.Hide();
                    tl.ShowDialog(this);
                    if (tl.Exit)
                    {
                        tl.Dispose();
                        ExitFn();
                        return;
                    }
                    this.Show();
                    tl.Dispose();
                    if (CurrJbTlChgd.Count > 0)
                    {
                        MsgLab.Text = msgTlModified;
                        return;
                    }
                    JbTlChgdDataClear();
                    ResetAndClearList();
                    ScanJobFile(1, path);
                    
                }
                //current job file is done.
                //go on with the remaining files and the job-in-wait files
                if (machine.MultiSetupOn)
                {
                    // Slot i is program "00" + (i + 1); slots that are empty, that hold the
                    // selected program or that already have a MachCurrentJob row are skipped.
                    for(int i=0;i<JobFileName.Length;i++)
                    {
                        int n = i + 1;
                        string nn = "00" + n.ToString();
                        if (JobFileName[i] != "" && JobFileName[i] != ProgramFile && !JobFileDone.Contains(nn))
                        {
                            path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName + "\\" + JobFileName[i] + ".SAM";
                            // Flag 2 adds tools only to the combined list; a changed tool turns
                            // Multi-Setup off inside ScanJobFileTools.
                            ScanJobFile(2, path);
                            if (FoundTlMvdDelF) break;
                        }
                    }
                    // NextAction runs again after a changed tool in the remaining programs; by
                    // then Multi-Setup is off, so the second pass skips this loop.
                    if (FoundTlMvdDelF)
                    {
                        NextAction();
                        return;
                    }
                }
                if (SAMJbFdName != "")
                {
                    string[] paths=new string[6];
                    path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + SAMJbFdName;
                    // Every numbered .SAM file of the job-in-waiting folder is scanned with flag
                    // 3.
                    GetFileNames(path, ref paths, MsgLab, ".SAM");
                    foreach (string p in paths)
                    {
                        if (p != null)
                        {
                            ScanJobFile(3, p);
                            if (FoundTlMvdDelF)
                            {
                                break;
                            }
                        }
                    }
                    // As above, NextAction runs again; the waiting job has been cleared, so this
                    // part is skipped on the second pass.
                    if (FoundTlMvdDelF)
                    {
                        NextAction();
                        return;
                    }
                }
                GoToNextPage();
            }
            else //traditional method
            {
                // Tradition follows the TWIG flow, but uses .SAM files under the controller folder
                // and the Tradition scan.
                DisableMultisetupJbInWait();
                ResetAndClearList();
                pktLTMachMaxPkt = false;        
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName + "\\" + ProgramFile + ".SAM";
                TraditionSetupScanJbFile(path);
                //if tools changed or deleted
                if (FoundTlMvdDelF)
                {
                    AssgnTn4ChgdTlFrm tl = new AssgnTn4ChgdTlFrm(myStaticVar.SAMJobsPath + "\\" + machine.Controller 
                        + "\\" + JobFolderName, ProgramFile, ".SAM", CurrJobFileContent, CurrJbTlChgd);
                    this.Hide();
                    tl.ShowDialog(this);                    
                    if (tl.Exit)
                    {
                        tl.Dispose();
                        ExitFn(); 
                        return;
                    }
                    this.Show();
                    tl.Dispose();
                    if (CurrJbTlChgd.Count > 0)
                    {
                        MsgLab.Text = msgTlModified;
                        return;
                    }
                    JbTlChgdDataClear();
                    ResetAndClearList();                   
                    TraditionSetupScanJbFile(path);

                }
                if (pktLTMachMaxPkt)
                {
                    string msg = "This job cannot be run on this machine by traditional setup method, because one or more pocket numbers in the master code are larger than the machine maximum pocket number[" + machine.Pocket + "]! Please check all pocket numbers in the master code!";
                    ErroMessage em = new ErroMessage(msg);
                    this.Hide();
                    em.ShowDialog(this);
                    this.Show();
                    em.Dispose();
                }
                else
                {
                    GoToNextPage();
                }
            }
        }

        /// <summary>
        /// Loads a TWIG program, scans its tool words, and publishes the rewritten content to
        /// PktSelection. A missing file throws; the message reaches MsgLab through the click
        /// handler's catch.
        /// </summary>
        private void TWIGsetupScanJbFile(string path)
        {
            if (File.Exists(path))
            {
                // TWIGSetupScanJbTl replaces CurrJobFileContent with the rewritten text, so the
                // value published afterwards is the rewritten one.
                CurrJobFileContent = myFunctionModel.GetFileContent(path);
                TWIGSetupScanJbTl(CurrJobFileContent);
                PktSelection.CurrJbFileContent = CurrJobFileContent;
            }
            else
            {
                ScannerMsg = "Job file doesn't exist!";
                throw new Exception(ScannerMsg);
            }
        }

        /// <summary>
        /// Like the TWIG loader, but rejects files that still use the plain "T#" tool format before
        /// scanning.
        /// </summary>
        private void TraditionSetupScanJbFile(string path)
        {
            if (File.Exists(path))
            {
                CurrJobFileContent = myFunctionModel.GetFileContent(path);
                // This per-file syntax helper is used only for the format check; the scan itself
                // uses the igs field.
                IGcodeSyntax igs;
                if (machine.Controller.Equals("Fadal 88"))
                {
                    igs = new Fadal88CodeSyntax(machine, CurrJobFileContent);                   
                }
                else
                {
                    igs = new HaasFanucCodeSyntax(machine, CurrJobFileContent);
                }
                if (igs.ChkTNoFormat())
                {
                    ScannerMsg = "The \"T#\" format has to be changed to \"TW#\" in the jof file (" + path + ")";
                    throw new Exception(ScannerMsg);
                }
                TraditionSetupScanJbTl(CurrJobFileContent);
                PktSelection.CurrJbFileContent = CurrJobFileContent;
            }
            else
            {
                ScannerMsg = "Job file doesn't exist!";
                throw new Exception(ScannerMsg);
            }
        }

        /// <summary>
        /// Walks every TW/TC tool word line by line. It records each tool in the current and
        /// combined lists, marks tools whose DelTime is after the file's timestamp, reads each
        /// tool's pocket, and rebuilds the text with pocket comments rewritten.
        /// </summary>
        private void TraditionSetupScanJbTl(string fileContent)
        {
            //the fileContent must be capitalized
            string code = fileContent.ToUpper();
            string timestamp = "TIMESTAMP";
            string warn = "WARNING";
            // The default DateTime is the earliest possible date, so without a timestamp line
            // every tool whose DelTime is later than that counts as changed.
            DateTime jobTimeStamp = new DateTime();
            // A timestamp is read only when both "TIMESTAMP" and "WARNING" appear somewhere in the
            // text.
            if (code.Contains(timestamp) && code.Contains(warn))
            {                
                int time = code.IndexOf(timestamp);                
                // Skipping one character past the match start is enough because only the first '['
                // and ']' after it are used; for "TIMESTAMP [01/02/2020 10:00]" sDt becomes
                // "01/02/2020 10:00".
                // A missing or misplaced '[' or ']' leaves the default timestamp.
                string codeT = code.Substring(time+1);
                int left = codeT.IndexOf("[");
                int right = codeT.IndexOf("]");
                if (left >= 0 && right > left)
                {
                    string sDt = codeT.Substring(left + 1, right - left - 1);
                    jobTimeStamp = myConvertor.ToDateTime(sDt);
                }
            }

            // sbAfter collects the untouched lines and each rewritten tool line, in order, to form
            // the new file text.
            StringBuilder sbAfter = new StringBuilder();
            Regex regex = new Regex("T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = regex.Match(code);

            // Each pass handles the first tool word in the remaining text and then drops the rest
            // of its line, so only the first tool word of a line is processed.
            while (m.Success)
            {
                string pat = m.Value;                
                // The uppercased text is matched case-insensitively, so the first occurrence of
                // the matched text is where the match starts.
                int index = code.IndexOf(pat);
                string beginingNLine = "";
                string beginning = code.Substring(0, index);
                string ending = code.Substring(index);
                // What is left becomes the text after the tool word; the next step also skips to
                // the following line.
                code = code.Substring(index + pat.Length);
                if (code.Contains("\n"))
                {
                    int newLine = code.IndexOf("\n");
                    code = code.Substring(newLine + 1);                    
                }
                // Whole earlier lines go to beginingNLine unchanged; beginning keeps only the part
                // of the tool's line before the word.
                if (beginning.Contains("\n"))
                {
                    int newLine = beginning.LastIndexOf("\n");
                    beginingNLine=beginning.Substring(0, newLine+1);
                    beginning = beginning.Substring(newLine + 1);
                }
                // Clipping at the first newline leaves ending as the tool word to the end of its
                // line, newline included.
                if (ending.Contains("\n"))
                {
                    index = ending.IndexOf("\n");
                    ending = ending.Substring(0, index + 1);
                }
                // For "N5 G0\nN10 TW12 (3) M6\nN20" the line is "N10 TW12 (3) M6\n", and "N5 G0\n"
                // is copied as it stands.
                string codeLine = beginning + ending;

                // A tool word counts only when IsInCmtLineForOnlyLetter is false for the word
                // itself and true for both G65 and G66 on the same line.
                if (!igs.IsInCmtLineForOnlyLetter(codeLine, pat) 
                    && igs.IsInCmtLineForOnlyLetter(codeLine,myStr.G65)
                    && igs.IsInCmtLineForOnlyLetter(codeLine,myStr.G66)
                    )
                {
                    // The digits after the two letters give the number, so "TW012" gives 12; zero
                    // is ignored.
                    int tnum = myConvertor.ToInt32(pat.Substring(2));
                    if (tnum > 0)
                    {
                        // Plain tools are keyed by their number; TC tools get myStr.C in front so
                        // the two numbering schemes do not collide.
                        if (pat.ToUpper().Contains(myStr.TW))
                        {
                            string tn = tnum.ToString();
                            if (!PktSelection.CurrJbTlListStr.Contains(tn))
                            {
                                PktSelection.CurrJbTlListStr.Add(tn);
                                PktSelection.CurrAndLeftJbTlListStr.Add(tn);
                            }
                            if (!CurrJbTlChgd.Contains(tn))
                            {
                                // Tool n is read at index n - 1 in the shared tool table; TC tools
                                // use the comTool table instead.
                                DateTime time = TWformObject.Instance.tool[tnum - 1].DelTime;
                                if (time.CompareTo(jobTimeStamp) > 0)
                                {
                                    CurrJbTlChgd.Add(tn);
                                }
                            }
                            // Reads the pocket on this line and rewrites its comment in codeLine
                            // before it is appended.
                            GetPnInOneLine(ref codeLine, tnum.ToString(), myStr.TW);
                        }
                        else
                            if (pat.Contains(myStr.TC))
                            {
                                string ctn = myStr.C + tnum.ToString();
                                if (!PktSelection.CurrJbTlListStr.Contains(ctn))
                                {
                                    PktSelection.CurrJbTlListStr.Add(ctn);
                                    PktSelection.CurrAndLeftJbTlListStr.Add(ctn);
                                }
                                if (!CurrJbTlChgd.Contains(ctn))
                                {
                                    DateTime time = TWformObject.Instance.comTool[tnum - 1].DelTime;
                                    if (time.CompareTo(jobTimeStamp) > 0)
                                    {
                                        CurrJbTlChgd.Add(ctn);
                                    }
                                }
                                GetPnInOneLine(ref codeLine, tnum.ToString(), myStr.TC);
                            }
                    }
                }
                // The copied earlier lines go in before the rewritten tool line to keep the
                // original order.
                if (beginingNLine != "")
                {
                    sbAfter.Append(beginingNLine);
                }
                sbAfter.Append(codeLine);
                m = regex.Match(code);
            }
            // Text after the last tool line is appended unchanged.
            sbAfter.Append(code);
            CurrJobFileContent = sbAfter.ToString();
            // Any changed tool sets the flag that opens the reassignment dialog in SetupJobProc.
            if (CurrJbTlChgd.Count > 0)
            {
                FoundTlMvdDelF = true;
            }           
        }

        /// <summary>
        /// Add pocket number for a tool in one line. 
        /// If it can not find, nothing will be added.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="tn"></param>
        /// <param name="myChar"></param>
        private void GetPnInOneLine(ref string line, string tn, string myChar)
        {
            // The tool number may be written with up to two leading zeros; longer forms are tried
            // first, so "TW005 (3)" is found through "TW005" when tn is "5".
            string tnPat1 = myChar + tn;
            string tnPat2 = myChar + "0" + tn;
            string tnPat3 = myChar + "00" + tn;
            string tnPatProper = "";
            if (line.Contains(tnPat3))
            {
                tnPatProper = tnPat3;
            }
            else
                if (line.Contains(tnPat2))
                {
                    tnPatProper = tnPat2;
                }
                else
                    if (line.Contains(tnPat1))
                    {
                        tnPatProper = tnPat1;
                    }
            if (tnPatProper != "")
            {
                // index points just past the tool word, before the comment rewrite below changes
                // the line.
                int index = line.IndexOf(tnPatProper);
                index = index + tnPatProper.Length;
                // Turns "TW5 (12)" into "TW5 <!-12-->" so the pocket can be cut out between the
                // markers.
                ReplaceWithSAMCmt(ref line);

                // Something must follow the tool word for a pocket to be read.
                if (line.Length > index)
                {
                    if (line.Contains("<!-") && line.Contains("-->"))
                    {
                        int lp = line.IndexOf("<!-");
                        int rp = line.IndexOf("-->");
                        // The text between the first "<!-" and the first "-->" is the pocket, e.g.
                        // "12" from "TW5 <!-12-->".
                        string pNo = line.Substring(lp + "<!-".Length, rp - lp - "<!-".Length);
                        int pn = myConvertor.ToInt32(pNo);
                        // Only pockets from 1 to machine.Pocket are recorded, and the first pocket
                        // seen for a tool stays in TnPnDic.
                        if (pn > 0 && pn <= machine.Pocket)
                        {
                            if (myChar == myStr.TC)
                            {
                                string ctn = myStr.C + tn;
                                if (!PktSelection.TnPnDic.ContainsKey(ctn))
                                {
                                    PktSelection.TnPnDic.Add(ctn, pn);
                                }
                            }
                            else
                            {
                                if (!PktSelection.TnPnDic.ContainsKey(tn))
                                {
                                    PktSelection.TnPnDic.Add(tn, pn);
                                }
                            }
                        }
                        else
                        {
                            // A pocket above the maximum marks the whole job as not runnable by
                            // this method; zero or non-numeric pockets are ignored.
                            if (pn > machine.Pocket)
                            {
                                pktLTMachMaxPkt = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// TWIG twin of TraditionSetupScanJbTl: it walks the same way, splits lines the same way
        /// and records the same lists and pockets for the selected TWIG program.
        /// </summary>
        private void TWIGSetupScanJbTl(string fileContent)
        {
            //the fileContent must be capitalized
            string code = fileContent.ToUpper();
            string timestamp = "TIMESTAMP";
            string warn = "WARNING";
            // As in the Tradition scan, a file without both timestamp words compares against the
            // earliest date.
            DateTime jobTimeStamp = new DateTime();
            if (code.Contains(timestamp) && code.Contains(warn))
            {
                int time = code.IndexOf(timestamp);                
                // The bracketed date is taken from the text that starts one character after
                // "TIMESTAMP".
                string codeT = code.Substring(time+1);
                int left = codeT.IndexOf("[");
                int right = codeT.IndexOf("]");
                if (left >= 0 && right > left)
                {
                    string sDt = codeT.Substring(left + 1, right - left - 1);
                    jobTimeStamp = myConvertor.ToDateTime(sDt); 
                }
            }

            // Rebuilds the text so the rewritten pocket comments end up in CurrJobFileContent.
            StringBuilder sbAfter = new StringBuilder();
            Regex regex = new Regex("T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = regex.Match(code);

            while (m.Success)
            {
                string pat = m.Value;
                
                // The line split matches the Tradition scan: earlier full lines, the tool's line,
                // then the text after it.
                int index = code.IndexOf(pat);
                string beginningNLine = "";
                string beginning = code.Substring(0, index);
                string ending = code.Substring(index);
                code = code.Substring(index + pat.Length);
                if (code.Contains("\n"))
                {
                    int newLine = code.IndexOf("\n");
                    code = code.Substring(newLine + 1);
                }
                if (beginning.Contains("\n"))
                {
                    int newLine = beginning.LastIndexOf("\n");
                    beginningNLine=beginning.Substring(0, newLine+1);
                    beginning = beginning.Substring(newLine + 1);
                }
                if (ending.Contains("\n"))
                {
                    index = ending.IndexOf("\n");
                    ending = ending.Substring(0, index + 1);
                }
                // codeLine is the single line holding this tool word, newline included when there
                // is one.
                string codeLine = beginning + ending;

                // The same comment and G65/G66 filter as in the other setup scans.
                if (!igs.IsInCmtLineForOnlyLetter(codeLine, pat) 
                    && igs.IsInCmtLineForOnlyLetter(codeLine,myStr.G65)
                    && igs.IsInCmtLineForOnlyLetter(codeLine,myStr.G66)
                    )
                {
                    int tnum = myConvertor.ToInt32(pat.Substring(2));
                    if (tnum > 0)
                    {
                        if (pat.ToUpper().Contains(myStr.TW))
                        {
                            string tn = tnum.ToString();
                            if(!PktSelection.CurrJbTlListStr.Contains(tn))
                            {
                                PktSelection.CurrJbTlListStr.Add(tn);
                                PktSelection.CurrAndLeftJbTlListStr.Add(tn);
                            }
                            if (!CurrJbTlChgd.Contains(tn))
                            {
                                // Both lists are keyed by the same string, so a tool is checked
                                // against its DelTime only once per scan.
                                DateTime time = TWformObject.Instance.tool[tnum - 1].DelTime;
                                if (time.CompareTo(jobTimeStamp) > 0)
                                {
                                    CurrJbTlChgd.Add(tn);
                                }

                            }
                            GetPnInOneLine(ref codeLine, tnum.ToString(), myStr.TW);
                        }
                        else
                            if (pat.Contains(myStr.TC))
                            {
                                string ctn = myStr.C + tnum.ToString();
                                if (!PktSelection.CurrJbTlListStr.Contains(ctn))
                                {
                                    PktSelection.CurrJbTlListStr.Add(ctn);
                                    PktSelection.CurrAndLeftJbTlListStr.Add(ctn);
                                }
                                if (!CurrJbTlChgd.Contains(ctn))
                                {
                                    DateTime time = TWformObject.Instance.comTool[tnum - 1].DelTime;
                                    if (time.CompareTo(jobTimeStamp) > 0)
                                    {
                                        CurrJbTlChgd.Add(ctn);
                                    }

                                }
                                GetPnInOneLine(ref codeLine, tnum.ToString(), myStr.TC);
                            }
                    }
                }
                if (beginningNLine != "")
                {
                    sbAfter.Append(beginningNLine);
                }
                sbAfter.Append(codeLine);
                m = regex.Match(code);
            }
            sbAfter.Append(code);
            // The rewritten text replaces the content read from disk.
            CurrJobFileContent = sbAfter.ToString();
            if (CurrJbTlChgd.Count > 0)
            {
                FoundTlMvdDelF = true;
            }            
        }

        /// <summary>
        /// Get pocket numbers in one line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="tn"></param>
        /// <param name="myChar"></param>
        /// <param name="tnPnPair"></param>
        private void GetPnInOneLineForChkTlInDifPkt(ref string line, string tn, string myChar, ref Dictionary<string, int> tnPnPair)
        {
            // Same pocket reading as GetPnInOneLine, but it fills the caller's dictionary and only
            // reports pockets above the maximum, without setting any flag.
            string tnPat1 = myChar + tn;
            string tnPat2 = myChar + "0" + tn;
            string tnPat3 = myChar + "00" + tn;
            string tnPatProper = "";
            if (line.Contains(tnPat3))
            {
                tnPatProper = tnPat3;
            }
            else
                if (line.Contains(tnPat2))
                {
                    tnPatProper = tnPat2;
                }
                else
                    if (line.Contains(tnPat1))
                    {
                        tnPatProper = tnPat1;
                    }
            // Without a matching tool word the line is left as it is.
            if (tnPatProper != "")
            {
                int index = line.IndexOf(tnPatProper);
                index = index + tnPatProper.Length;
                ReplaceWithSAMCmt(ref line);
                if (line.Length > index)
                {
                    if (line.Contains("<!-") && line.Contains("-->"))
                    {
                        int lp = line.IndexOf("<!-");
                        int rp = line.IndexOf("-->");
                        string pNo = line.Substring(lp + "<!-".Length, rp - lp - "<!-".Length);
                        int pn = myConvertor.ToInt32(pNo);
                        // The first valid pocket seen for a tool is kept; later pockets for the
                        // same tool are ignored here.
                        if (pn > 0 && pn <= machine.Pocket)
                        {
                            if (myChar == myStr.TC)
                            {
                                string ctn = myStr.C + tn;
                                if (!tnPnPair.ContainsKey(ctn))
                                {
                                    tnPnPair.Add(ctn, pn);
                                }
                            }
                            else
                            {
                                if (!tnPnPair.ContainsKey(tn))
                                {
                                    tnPnPair.Add(tn, pn);
                                }
                            }
                        }
                        else
                        {
                            // Only the message label records an out-of-range pocket.
                            if (pn > machine.Pocket)
                            {
                                MsgLab.Text = "Pocket number [" + pn + "] is larger than the machine maximum pocket number!";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes to the message label; ShowMsg is the caller that marshals to the UI thread.
        /// </summary>
        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        /// <summary>
        /// Delegate used by ShowMsg to hand the text to SetMsgText on the UI thread.
        /// </summary>
        private delegate void MsgDelegate(string text);

        /// <summary>
        /// Safe to call from any thread: when the label belongs to another thread, the update is
        /// sent through Invoke.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate back = new MsgDelegate(SetMsgText);
                this.Invoke(back, new object[] { text });
            }
            else
                SetMsgText(text);
        }

        /// <summary>
        /// Reads one SAM program, rejects it on the controller's syntax checks, then scans its
        /// tools. The flag says whether it is the selected program (1), a remaining program (2) or
        /// a job-in-waiting file (3).
        /// </summary>
        private void ScanJobFile(int flag, string path)
        {
            string fileContent = myFunctionModel.GetFileContent(path);
            // For the selected program the raw text is stored first; ScanJobFileTools later
            // overwrites it with the rewritten version.
            if (flag == 1)
            {
                CurrJobFileContent = fileContent;
                PktSelection.CurrJbFileContent = fileContent;
            }
            // This helper is built with the machine and this file's text, for the checks below
            // only.
            IGcodeSyntax igs;
            if (machine.Controller.Equals("Fadal 88"))
            {
                igs = new Fadal88CodeSyntax(machine, fileContent);
            }
            else
            {
                igs = new HaasFanucCodeSyntax(machine, fileContent);
            }
            // External sub-program or macro calls need the operator to accept; any answer other
            // than Yes throws and stops the setup.
            if (igs.CheckHasSubprogMacroCall())
            {
                if (YesNoSmalFrm.Show("ExternalSubProgram") != DialogResult.Yes)
                {
                    throw new Exception("Master code has external sub-program call! If you want to use Traditional setup. then turn it on!");
                }
            }

            // Only the "Haas Mill" controller gets the subroutine check, and its message names the
            // file.
            if (machine.Controller.Equals("Haas Mill") && igs.CheckSubroutineIsIncorrect(out ScannerMsg))
            {
                ScannerMsg = ScannerMsg + "(" + path + ")";
                throw new Exception(ScannerMsg);
            }
            // Files still using the plain "T#" format are rejected.
            if (igs.ChkTNoFormat())
            {
                ScannerMsg = "The \"T#\" format has to be changed to \"TW#\" in the jof file (" + path + ")";
                throw new Exception(ScannerMsg);
            }            
            ScanJobFileTools(fileContent, flag);
        }

        /// <summary>
        /// Records a plain tool number in the lists for the given scan flag, and flags it as
        /// changed when its DelTime is after the file's timestamp. Numbers of zero or below are
        /// ignored.
        /// </summary>
        private void AddTnToList(int Tn, int flag, DateTime jobTimeStamp)
        {
            if (Tn > 0)
            {
                string tn = Tn.ToString();
                // Flag 1 adds to both the current and the combined list; the Contains check keeps
                // each tool once.
                if (flag == 1)
                {
                    if (!PktSelection.CurrJbTlListStr.Contains(tn))
                    {
                        PktSelection.CurrJbTlListStr.Add(tn);
                        PktSelection.CurrAndLeftJbTlListStr.Add(tn);
                    }
                    if (!CurrJbTlChgd.Contains(tn))
                    {
                        // Tool n is read at index n - 1 of the shared tool table.
                        DateTime time = TWformObject.Instance.tool[Tn - 1].DelTime;
                        if (time.CompareTo(jobTimeStamp) > 0)
                        {
                            CurrJbTlChgd.Add(tn); //need to assign tool locations because they've changed
                        }
                    }
                }
                else if (flag == 2)
                {
                    // Flag 2 adds only to the combined list of current and remaining programs,
                    // which GoToNextPage checks against the pocket count.
                    if (!PktSelection.CurrAndLeftJbTlListStr.Contains(tn))
                    {
                        PktSelection.CurrAndLeftJbTlListStr.Add(tn);
                    }
                    // Changes in remaining programs go to their own list, so they turn Multi-Setup
                    // off instead of blocking the current program.
                    if (!LeftJbTlChgd.Contains(tn))
                    {
                        DateTime time = TWformObject.Instance.tool[Tn - 1].DelTime;
                        if (time.CompareTo(jobTimeStamp) > 0)
                        {
                            LeftJbTlChgd.Add(tn);
                        }
                    }
                }
                else if (flag == 3)
                {
                    // Flag 3 lists only tools that are not already needed by the current or
                    // remaining programs.
                    if (!PktSelection.CurrAndLeftJbTlListStr.Contains(tn) && !PktSelection.JobInWaitTlListStr.Contains(tn))
                    {
                        PktSelection.JobInWaitTlListStr.Add(tn);
                    }
                    // A tool already flagged for the current or remaining programs is not flagged
                    // again for the job-in-waiting.
                    if (!CurrJbTlChgd.Contains(tn) && !LeftJbTlChgd.Contains(tn))
                    {
                        DateTime time = TWformObject.Instance.tool[Tn - 1].DelTime;
                        if (time.CompareTo(jobTimeStamp) > 0)
                        {
                            JbInWaitTlChgd.Add(tn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// TC counterpart of AddTnToList: keys carry myStr.C and the deletion times come from the
        /// comTool table.
        /// </summary>
        private void AddCMTlToList(int Tn, int flag, DateTime jobTimeStamp)
        {
            if (Tn > 0)
            {
                // For example, TC tool 4 is keyed as myStr.C followed by "4".
                string tn = myStr.C + Tn.ToString();
                if (flag == 1)
                {
                    if (!PktSelection.CurrJbTlListStr.Contains(tn))
                    {
                        PktSelection.CurrJbTlListStr.Add(tn);
                        PktSelection.CurrAndLeftJbTlListStr.Add(tn);
                    }
                    if (!CurrJbTlChgd.Contains(tn))
                    {
                        // Common tool n is read at index n - 1 of comTool.
                        DateTime time = TWformObject.Instance.comTool[Tn - 1].DelTime;
                        if (time.CompareTo(jobTimeStamp) > 0)
                        {
                            CurrJbTlChgd.Add(tn);
                        }
                    }
                }
                else if (flag == 2)
                {
                    if (!PktSelection.CurrAndLeftJbTlListStr.Contains(tn))
                    {
                        PktSelection.CurrAndLeftJbTlListStr.Add(tn);
                    }
                    if (!LeftJbTlChgd.Contains(tn))
                    {
                        DateTime time = TWformObject.Instance.comTool[Tn - 1].DelTime;
                        if (time.CompareTo(jobTimeStamp) > 0)
                        {
                            LeftJbTlChgd.Add(tn);
                        }
                    }
                }
                else if (flag == 3)
                {
                    if (!PktSelection.CurrAndLeftJbTlListStr.Contains(tn) && !PktSelection.JobInWaitTlListStr.Contains(tn))
                    {
                        PktSelection.JobInWaitTlListStr.Add(tn);
                    }
                    if (!CurrJbTlChgd.Contains(tn) && !LeftJbTlChgd.Contains(tn))
                    {
                        DateTime time = TWformObject.Instance.comTool[Tn - 1].DelTime;
                        if (time.CompareTo(jobTimeStamp) > 0)
                        {
                            JbInWaitTlChgd.Add(tn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SAM scan of one file: it finds each counted TW/TC word, records it under the given flag,
        /// and rebuilds the text. Afterwards, changes in remaining programs or in the
        /// job-in-waiting are handled here; changes in the selected program are left to
        /// SetupJobProc.
        /// </summary>
        private void ScanJobFileTools(string code, int flag)
        {
            // The text is uppercased, so the stored rewritten content is uppercase as well.
            code = code.ToUpper();
            string timestamp = "TIMESTAMP";
            string warn = "WARNING";
            // Without both timestamp words, the earliest date is the base for every DelTime
            // comparison.
            DateTime jobTimeStamp = new DateTime();
            if (code.Contains(timestamp) && code.Contains(warn))
            {
                int time = code.IndexOf(timestamp);                
                // Skipping one character past the match start is enough to find the first "[" and
                // "]" after the word.
                string codeT = code.Substring(time+1);
                int left = codeT.IndexOf("[");
                int right = codeT.IndexOf("]");
                if (left >= 0 && right > left)
                {
                    string sDt = codeT.Substring(left + 1, right - left - 1);
                    jobTimeStamp = myConvertor.ToDateTime(sDt);
                }
            }

            // Unlike the TWIG and Tradition scans, no pockets are read here; only the comment
            // markers are rewritten.
            StringBuilder sbAfter = new StringBuilder();
            Regex regex = new Regex("T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = regex.Match(code);

            while (m.Success)
            {
                string pat = m.Value;
               
                // The same line split as the other scans, so only the first tool word of each line
                // is handled.
                int index = code.IndexOf(pat);
                string beginningNLine = "";
                string beginning = code.Substring(0, index);
                string ending = code.Substring(index);
                
                code = code.Substring(index + pat.Length);
                if (code.Contains("\n"))
                {
                    int newLine = code.IndexOf("\n");
                    code = code.Substring(newLine + 1);
                }
                if (beginning.Contains("\n"))
                {
                    int newLine = beginning.LastIndexOf("\n");
                    beginningNLine = beginning.Substring(0, newLine + 1);
                    beginning = beginning.Substring(newLine + 1);
                }
                if (ending.Contains("\n"))
                {
                    index = ending.IndexOf("\n");
                    ending = ending.Substring(0, index + 1);
                }
                string codeLine = beginning + ending;
                // The same comment and G65/G66 filter as in the TWIG and Tradition scans.
                if (!igs.IsInCmtLineForOnlyLetter(codeLine, pat) 
                    && igs.IsInCmtLineForOnlyLetter(codeLine, myStr.G65)
                    && igs.IsInCmtLineForOnlyLetter(codeLine, myStr.G66)
                    )
                {
                    ReplaceWithSAMCmt(ref codeLine);
                    // Numbers of zero or below are dropped inside AddTnToList and AddCMTlToList.
                    int tnum = myConvertor.ToInt32(pat.Substring(2));
                    if (pat.ToUpper().Contains(myStr.TW))
                    {
                        AddTnToList(tnum, flag, jobTimeStamp);
                    }
                    else
                        if (pat.ToUpper().Contains(myStr.TC))
                        {
                            AddCMTlToList(tnum, flag, jobTimeStamp);
                        }
                }
                if (beginningNLine != "")
                {
                    sbAfter.Append(beginningNLine);
                }
                sbAfter.Append(codeLine);
                m = regex.Match(code);
            }
            sbAfter.Append(code);
            // Only the selected program's rewritten text is kept and shared with PktSelection;
            // remaining and waiting files are scanned only for their tools.
            if (flag == 1)
            {
                CurrJobFileContent = sbAfter.ToString();
                PktSelection.CurrJbFileContent = CurrJobFileContent;
            }
            // Changes from any of the three sources set the flag that SetupJobProc checks.
            if (CurrJbTlChgd.Count > 0 || LeftJbTlChgd.Count > 0 || JbInWaitTlChgd.Count > 0)
            {
                FoundTlMvdDelF = true;
                string msg = "";
                // Changes in remaining programs take priority: Multi-Setup is turned off and the
                // method returns without checking the job-in-waiting.
                if (LeftJbTlChgd.Count > 0)
                {
                    msg = "Because the timestamp indicates that one or more tools in the REST JOB FILES in the job folder have been deleted or moved since those files were used last time, the MULTI-SETUP will be set OFF!";
                    ErroMessage em = new ErroMessage(msg);
                    this.Hide();
                    em.ShowDialog(this);
                    this.Show();
                    em.Dispose();
                    TurnOffMultiSetup();
                    return;
                }
                else
                    if (JbInWaitTlChgd.Count > 0)
                    {
                        // Changes in job-in-waiting files clear the waiting job after the message.
                        msg = "Because the timestamp indicates that one or more tools have been deleted or moved in the JOB-IN-WAITING files since those files were used last time, the JOB-IN-WAITING will be set OFF!";
                        ErroMessage em = new ErroMessage(msg);
                        this.Hide();
                        em.ShowDialog(this);
                        this.Show();
                        em.Dispose();
                        DelJbWaitClick();
                    }
            }
        }

        /// <summary>
        /// Rewrites the first "tool word, optional spaces, (digits)" match so its parentheses
        /// become "&lt;!-" and "--&gt;". For example, "TW5 (12)" becomes "TW5 &lt;!-12--&gt;".
        /// Every copy of that exact text on the line is replaced.
        /// </summary>
        private void ReplaceWithSAMCmt(ref string line)
        {        
            Regex regex = new Regex("T[W|C][0-9]+[ ]*[(][0-9]+[)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = regex.Match(line);
            if (m.Success)
            {
                string pat = m.Value;
                string replace = pat.Replace("(", "<!-");
                replace = replace.Replace(")", "-->");
                line = line.Replace(pat, replace);
            }
        }

        /// <summary>
        /// Turns off Multi-Setup and job-in-waiting for the non-SAM methods, showing one message
        /// that names what was turned off.
        /// </summary>
        private void DisableMultisetupJbInWait()
        {
            string head = "When the setup method is not SAM, ";
            // When both are set, one combined message is shown and both are cleared.
            if (machine.MultiSetupOn && machine.JobWait != "")
            {
                string msg = head + "the Multi-Setup and Job-in-Waiting will be set OFF!";
                ErroMessage em = new ErroMessage(msg);
                this.Hide();
                em.ShowDialog(this);
                this.Show();
                em.Dispose();
                TurnOffMultiSetup();
                DelJbWaitClick();
            }
            else
                if (machine.MultiSetupOn)
                {
                    string msg = head + "the Multi-Setup will be set OFF!";
                    ErroMessage em = new ErroMessage(msg);
                    this.Hide();
                    em.ShowDialog(this);
                    this.Show();
                    em.Dispose();
                    TurnOffMultiSetup();
                }
                else
                    if (machine.JobWait != "")
                    {
                        string msg = head + "the Job-in-Waiting will be set OFF!";
                        ErroMessage em = new ErroMessage(msg);
                        this.Hide();
                        em.ShowDialog(this);
                        this.Show();
                        em.Dispose();
                        DelJbWaitClick();
                    }
        }

        #endregion

        #region data update
        private void ClearJobLabel()
        {
            JobLabel1.Text = string.Empty;
            JobLabel2.Text = string.Empty;
            JobLabel3.Text = string.Empty;
            JobLabel4.Text = string.Empty;
            JobLabel5.Text = string.Empty;
            JobLabel6.Text = string.Empty;
        }

        /// <summary>
        /// Resets the selection statics and labels. Base colours, JobFileName and the active job
        /// fields are not touched.
        /// </summary>
        private void ClearFormViables()
        {
            Qty = 0;
            QtyLabel.Text = Qty.ToString();
            JobFolderName = string.Empty;
            ClearJobLabel();
            DateLabel1.Text = string.Empty;
            DateLabel2.Text = string.Empty;
            DateLabel3.Text = string.Empty;
            DateLabel4.Text = string.Empty;
            DateLabel5.Text = string.Empty;
            DateLabel6.Text = string.Empty;
            ProgramNumLabel.Text = string.Empty;
            ProgramNumber = string.Empty;

            // Clearing ProgramFile makes NextAction and MasterCode report that no program is
            // selected.
            ProgramFile = string.Empty;
            Material = string.Empty;
            MaterialLab.Text = string.Empty;
            SelectedJobLabel.Text = string.Empty;
        }

        /// <summary>
        /// Toggles the machine only when the active folder is shown. The flashing timer then
        /// follows the machine's run state.
        /// </summary>
        private void MachOnOffFn()
        {
            if (JobFolderName == ActJobFoldName)
            {                
                myFunctionModel.TurnOnOffMachine(MachBttn1, MachNo, MsgLab);
                // When the machine's own program is selected, its base time is refreshed from the
                // shared job timer.
                if (ProgramNumber == machine.JobNo)
                {
                    SelJbTiOri = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][MachNo - 1].timeOri;
                }
            }
            else
            {
                MsgLab.Text = "This job has not been setup as current job!";
            }
            // On stop, the flashing ends and the current program's label gets a fixed colour
            // again, since the flashing may have left it YellowGreen.
            if (machine.RunOn == false)
            {
                timer3.Enabled = false;
                SetCurJobBkColorKhaki();
            }
            else
            {
                timer3.Enabled = true;
            }
        }

        /// <summary>
        /// Maps ProgramNumber to the text of the matching job label; any other number leaves
        /// ProgramFile empty.
        /// </summary>
        private void SetProFile()
        {
            switch (ProgramNumber)
            {
                case "001":
                    ProgramFile = JobLabel1.Text;
                    break;
                case "002":
                    ProgramFile = JobLabel2.Text;
                    break;
                case "003":
                    ProgramFile = JobLabel3.Text;
                    break;
                case "004":
                    ProgramFile = JobLabel4.Text;
                    break;
                case "005":
                    ProgramFile = JobLabel5.Text;
                    break;
                case "006":
                    ProgramFile = JobLabel6.Text;
                    break;
                default:
                    ProgramFile = "";
                    break;
            }
        }

        /// <summary>
        /// Copies the machine's active folder and program number into the fields that mark the real
        /// job.
        /// </summary>
        private void SetJobFolderProg()
        {
            ActJobFoldName = machine.JobFolder;
            ActJobProNum = machine.JobNo;
        }
        #endregion

        #region label color control
        /// <summary>
        /// Sets the six job labels to white without changing oriColor.
        /// </summary>
        private void SetAllBkColorWhite()
        {
            myFunctionModel.SetWhiteColor(JobLabel1);
            myFunctionModel.SetWhiteColor(JobLabel2);
            myFunctionModel.SetWhiteColor(JobLabel3);
            myFunctionModel.SetWhiteColor(JobLabel4);
            myFunctionModel.SetWhiteColor(JobLabel5);
            myFunctionModel.SetWhiteColor(JobLabel6);
        }

        /// <summary>
        /// Restores every label to its base colour, then highlights the clicked one, so moving the
        /// selection keeps the Gray and Green marks.
        /// </summary>
        private void ChangeColor(Label lb)
        {
            myFunctionModel.SetBackColor(JobLabel1, oriColor[0]);
            myFunctionModel.SetBackColor(JobLabel2, oriColor[1]);
            myFunctionModel.SetBackColor(JobLabel3, oriColor[2]);
            myFunctionModel.SetBackColor(JobLabel4, oriColor[3]);
            myFunctionModel.SetBackColor(JobLabel5, oriColor[4]);
            myFunctionModel.SetBackColor(JobLabel6, oriColor[5]);
            myFunctionModel.SetKhakiColor(lb);
        }

        /// <summary>
        /// Selects the program in slot num: it highlights the label, sets the shared program fields
        /// and loads the stored time. An empty TWIG slot offers to create a file.
        /// </summary>
        private void ClickEvent(Label lb, int num)
        {
            // Clears the notes, so an empty slot whose creation is declined shows no notes.
            NotesTextBoxEx.Text = string.Empty;
            ChangeColor(lb);
            ProgramFile = lb.Text;
            // Slot 3 becomes program number "003"; this works because slots run from 1 to 6.
            ProgramNumLabel.Text = "00" + num.ToString();
            ProgramNumber = ProgramNumLabel.Text;
            // A program without a MachCurrentJob row gets whatever myConvertor returns for an
            // empty result.
            string sqlCmd = SelJobTimeCmd(ProgramNumber);
            SelJbTiOri = myConvertor.ToInt32(SQLFunctions.SelectOneField(sqlCmd, myStaticVar.ConnStrTWMDB));
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                // Declining to create a file returns before the notes are loaded.
                if (lb.Text == string.Empty)
                {
                    if (YesNoSmalFrm.Show("CreateTWigFile") == DialogResult.Yes)
                    {
                        SheetSelFrm sft = new SheetSelFrm(JobFolderName, ProgramNumber);
                        ShowDialogForm(sft);
                        GetJbFiles();
                    }
                    else return;
                }
                ShowTWIGjobFileNotes();
            }

        }

        /// <summary>
        /// Loads the selected TWIG program and displays its notes as parsed by
        /// JbNotesFrm.ParseNotes, without showing that form.
        /// </summary>
        private void ShowTWIGjobFileNotes()
        {
            if (JobFolderName != "" && ProgramFile != "")
            {
                string path = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName + "\\" + ProgramFile + ".TWSE";
                string fileContent = myFunctionModel.GetFileContent(path);
                JbNotesFrm jnt = new JbNotesFrm();
                NotesTextBoxEx.Text = jnt.ParseNotes(fileContent);
            }
        }

        /// <summary>
        /// Builds the query for one program's stored JobTime on this machine; the CNCID and job
        /// number are inserted into the text.
        /// </summary>
        private string SelJobTimeCmd(string jobNo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT [JobTime] FROM [dbo].[");
            sb.Append("MachCurrentJob");
            sb.Append("] WHERE [MachineID]= '");
            sb.Append(machine.CNCID);
            sb.Append("' AND [JobFile] ='");
            sb.Append(jobNo);
            sb.Append("'");
            return sb.ToString(); 
        }

        #endregion

        /// <summary>
        /// Shows a hand cursor and a tooltip over the active regions. It uses the same order of
        /// regions as JobSelect_Click, so the hint matches the action a click would take.
        /// </summary>
        private void JobSelect_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Mouse-move events already give form coordinates, so no conversion is needed
                // here.
                int x = e.X, y = e.Y;
                if (RectArray[(int)SharedRect.NextRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.HelpRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.ExitRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.ReturnRectIndex].IsInside(x, y)
                    )
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                    if (RectArray[(int)SharedRect.ReadCodeRectIndex].IsInside(x, y))
                    {
                        myFunctionModel.ShowToolTipMsg(toolTip1, this ,"Display master code of the selected program");
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                        if (RectArray[(int)SharedRect.TerminJobIndex].IsInside(x, y))
                        {
                            myFunctionModel.ShowToolTipMsg(toolTip1, this, "Terminate the current job");
                            myFunctionModel.SetHandCursor(this);
                        }
                        else                        
                            if (RectArray[(int)SharedRect.CreateTWigIndex].IsInside(x, y)&&JbSetup==SetupMethod.TWIG.ToString())
                            {
                                // The create-TWIG region is active only in TWIG mode; in other
                                // modes the checks fall through to this form's own regions.
                                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Create a TWIG file");
                                myFunctionModel.SetHandCursor(this);
                            }
                        else
                            if (myRectArray[(int)JobIndx.BrowseIndex].IsInside(x, y))
                            {
                                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Select a job folder");
                                myFunctionModel.SetHandCursor(this);
                            }
                            else
                                if (myRectArray[(int)JobIndx.QtyIndex].IsInside(x, y))
                                {
                                    // The quantity and history regions are active only in the
                                    // advanced version, and the notes region only on TWIG
                                    // machines.
                                    if (myStaticVar.AdvancedVer)
                                    {
                                        myFunctionModel.ShowToolTipMsg(toolTip1, this, "Set the number of part to be machined and material name");
                                        myFunctionModel.SetHandCursor(this);
                                    }
                                    else
                                        myFunctionModel.SetArrowCursor(this);
                                }
                                else
                                    if (myRectArray[(int)JobIndx.HistoryIndex].IsInside(x, y))
                                    {
                                        if (myStaticVar.AdvancedVer)
                                        {
                                            myFunctionModel.ShowToolTipMsg(toolTip1, this, "Display the selected job history");
                                            myFunctionModel.SetHandCursor(this);
                                        }
                                        else
                                            myFunctionModel.SetArrowCursor(this);
                                    }
                                    else
                                        if (myRectArray[(int)JobIndx.SetupTWigIndex].IsInside(x, y))
                                        {
                                            if (machine.TWIGsetup)
                                            {
                                                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Edit/view notes");
                                                myFunctionModel.SetHandCursor(this);
                                            }
                                            else
                                                myFunctionModel.SetArrowCursor(this);
                                        }
                                    else
                                        {
                                            // Outside every region the tooltip is cleared and the
                                            // arrow cursor restored.
                                            toolTip1.SetToolTip(this, "");
                                            myFunctionModel.SetArrowCursor(this);
                                        }
            }
            catch(Exception ex)
            {
                MsgLab.Text=ex.Message;
            }
            
               
        }

        #region Job label click events
        /// <summary>
        /// Shared click path for the six job labels; index is the slot number 1..6, and errors go
        /// to the message label.
        /// </summary>
        private void JobClickFn(object sender, int index)
        {
            try
            {
                MsgLab.Text = string.Empty;
                ClickEvent((Label)sender, index);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            
        }

        private void JobLabel1_Click(object sender, EventArgs e)
        {
            JobClickFn(sender, 1);
        }

        private void JobLabel2_Click(object sender, EventArgs e)
        {
            JobClickFn(sender, 2);
        }

        private void JobLabel3_Click(object sender, EventArgs e)
        {
            JobClickFn(sender, 3);
        }

        private void JobLabel4_Click(object sender, EventArgs e)
        {
            JobClickFn(sender, 4);
        }

        private void JobLabel5_Click(object sender, EventArgs e)
        {
            JobClickFn(sender, 5);
        }

        private void JobLabel6_Click(object sender, EventArgs e)
        {
            JobClickFn(sender, 6);
        }
        #endregion

        #region clock running
        /// <summary>
        /// Updates the total-time clock once per second from CalTotalTime.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string txt1, txt2, txt3;
                // TimeConverter splits the seconds into hour, minute and second texts for the
                // clock hands.
                myFunctionModel.TimeConverter(CalTotalTime(), out txt1, out txt2, out txt3);
                analogClock2.Hour = txt1;
                analogClock2.Min = txt2;
                analogClock2.Sec = txt3;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }           
        }

        /// <summary>
        /// Shows the selected program's time on the program clock, labelled with its number.
        /// </summary>
        private void ShowClockTime(string Hr, string Min, string Sec)
        {
            analogClock1.Hour = Hr;
            analogClock1.Min = Min;
            analogClock1.Sec = Sec;
            analogClock1.ProgNoName = ProgramNumber;
        }

        private void timeLabel_MouseEnter(object sender, EventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Every second, shows the live time when the selected program is the machine's current
        /// one, and the stored time otherwise.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                string txt1, txt2, txt3;
                if (ProgramNumber == machine.JobNo && ProgramNumber != "")
                    myFunctionModel.TimeConverter(machCurrJbTi, out txt1, out txt2, out txt3);
                else myFunctionModel.TimeConverter(SelJbTiOri, out txt1, out txt2, out txt3);
                ShowClockTime(txt1, txt2, txt3);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }            
        }       

        /// <summary>
        /// calculate current job total time
        /// </summary>
        /// <returns></returns>
        private int CalTotalTime()
        {
            // Adds the stored times of all six slots, using the live machCurrJbTi in place of the
            // current program's slot. With jobTime {100, 200, 0, 0, 0, 0}, JobNo "002" and a live
            // 250, the result is 350. An unknown JobNo returns 0.
            int Tt = 0;
            switch (machine.JobNo)
            {
                case "001":
                    Tt = machCurrJbTi + jobTime[1] + jobTime[2] + jobTime[3] + jobTime[4] + jobTime[5];
                    break;
                case "002":
                    Tt = jobTime[0] + machCurrJbTi + jobTime[2] + jobTime[3] + jobTime[4] + jobTime[5];
                    break;
                case "003":
                    Tt = jobTime[0] + jobTime[1] + machCurrJbTi + jobTime[3] + jobTime[4] + jobTime[5];
                    break;
                case "004":
                    Tt = jobTime[0] + jobTime[1] + jobTime[2] + machCurrJbTi + jobTime[4] + jobTime[5];
                    break;
                case "005":
                    Tt = jobTime[0] + jobTime[1] + jobTime[2] + jobTime[3] + machCurrJbTi + jobTime[5];
                    break;
                case "006":
                    Tt = jobTime[0] + jobTime[1] + jobTime[2] + jobTime[3] + jobTime[4] + machCurrJbTi;
                    break;
            }
            return Tt;
        }

        /// <summary>
        /// Enables the total clock, stops the program clock and stores the current total.
        /// </summary>
        private void ShowWholeJbTime()
        {
            timer1.Enabled = true;
            timer2.Enabled = false;
            jobTotalTime = CalTotalTime();
        }
        #endregion

        #region all onoff event

        /// <summary>
        /// Clears old messages, then toggles the machine through MachOnOffFn.
        /// </summary>
        private void ONOFFpic_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                MachOnOffFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Called every 500 ms by timer3, so the label alternates between Green and YellowGreen
        /// once per second.
        /// </summary>
        private void FlashGreen(Label lb)
        {
            if (lb.BackColor == Color.Green)
                lb.BackColor = Color.YellowGreen;
            else lb.BackColor = Color.Green;
        }

        private void SetKhaki(Label lb)
        {
            lb.BackColor = Color.Green;
        }

        /// <summary>
        /// Gives the machine's current program label its fixed colour (Khaki if selected, else
        /// Green) when the active folder is shown.
        /// </summary>
        private void SetCurJobBkColorKhaki()
        {
            if (JobFolderName == ActJobFoldName)
            {
                string jbNo = machine.JobNo;
                switch (jbNo)
                {
                    case "001":                        
                        SetActJobLabColor(JobLabel1, jbNo);
                        break;
                    case "002":                        
                        SetActJobLabColor(JobLabel2, jbNo);
                        break;
                    case "003":
                        SetActJobLabColor(JobLabel3, jbNo);
                        break;
                    case "004":
                        SetActJobLabColor(JobLabel4, jbNo);
                        break;
                    case "005":
                        SetActJobLabColor(JobLabel5, jbNo);
                        break;
                    case "006":
                        SetActJobLabColor(JobLabel6, jbNo);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// While the machine runs and its folder is shown, flashes the current program's label and
        /// refreshes its live time.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                if (machine.RunOn && JobFolderName == ActJobFoldName)
                {
                    switch (machine.JobNo)
                    {
                        case "001":
                            FlashGreen(JobLabel1);                            
                            CalCrrtJbTime(JobLabel1);
                            break;
                        case "002":
                            FlashGreen(JobLabel2);                           
                            CalCrrtJbTime(JobLabel2);
                            break;
                        case "003":
                            FlashGreen(JobLabel3);                            
                            CalCrrtJbTime(JobLabel3);
                            break;
                        case "004":
                            FlashGreen(JobLabel4);                            
                            CalCrrtJbTime(JobLabel4);
                            break;
                        case "005":
                            FlashGreen(JobLabel5);                            
                            CalCrrtJbTime(JobLabel5);
                            break;
                        case "006":
                            FlashGreen(JobLabel6);                            
                            CalCrrtJbTime(JobLabel6);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Live time equals the timer's base plus the whole seconds since its startTime. For
        /// example, a base of 600 started 90 s ago gives 690. An empty label only shows a message.
        /// </summary>
        private void CalCrrtJbTime(Label lb)
        {
            if (!lb.Text.Equals(string.Empty))
            {
                    int mNo = MachNo - 1;   
                    // Tick difference divided by TicksPerSecond drops any fraction of a second.
                    long extraT = ((DateTime.Now.Ticks - TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][mNo].startTime.Ticks) / TimeSpan.TicksPerSecond);
                    TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][mNo].timeAddedSecond = myConvertor.ToInt32(extraT);
                    machCurrJbTi = (TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][mNo].timeOri +
                         TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][mNo].timeAddedSecond);
            }
            else MsgLab.Text = "No job file!";
        } 
        #endregion

        /// <summary>
        /// Toggles Multi-Setup in memory and in the database; a failed save toggles it back.
        /// </summary>
        private void MultiSetupBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Tradition machines cannot have Multi-Setup: any stored "on" value is turned off
                // before the message.
                if (machine.JobSetupMthd == "Tradition")
                {
                    TurnOffMultiSetup();
                    MsgLab.Text = "Not allowed to turn on \"Multi-Setup\" when the machine is set as \"Traditional\" setup method!";
                    return;
                }
                MachMultiOnOff(MachNo);
                SaveMultiOnOff(MachNo, MsgLab);
                SetMultiBttnVal();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }                                 
        }

        /// <summary>
        /// Tooltip for the Multi-Setup toggle.
        /// </summary>
        private void MultiSetupBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, MultiSetupBttn, "Click here to turn ON or OFF for job Multi-Setup");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Tooltip for the machine on/off button.
        /// </summary>
        private void ONOFFBttn_MouseMove(object sender, MouseEventArgs e)
        {

            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, MachBttn1, "Click here to turn ON or OFF for the machine");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// Tooltip for a time label; the sender must be a Label.
        /// </summary>
        private void Showtime_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, (Label)sender, "Click here to show job total time");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Turns Multi-Setup off in the database first, and in memory and on the button only if
        /// exactly one row was updated.
        /// </summary>
        private void TurnOffMultiSetup()
        {
            if (machine.MultiSetupOn)
            {
                string udpCmd = SQLFunctions.CmdUpdateOneVal(TableName.Machine.ToString(),
                    "MultiSetupOn", false, "CNCID", machine.CNCID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, udpCmd) == 1)
                {
                    machine.MultiSetupOn = false;
                    MultiSetupBttn.On = false;
                }
            }
        }

        #region JobLabel events 
        /// <summary>
        /// Each job label shows a tooltip with its slot number.
        /// </summary>
        private void JobLabel1_MouseMove(object sender, MouseEventArgs e)
        {
            ShowJobLabTips(JobLabel1, "1");
        }

        private void JobLabel2_MouseMove(object sender, MouseEventArgs e)
        {
            ShowJobLabTips(JobLabel2, "2");
        }

        private void JobLabel3_MouseMove(object sender, MouseEventArgs e)
        {
            ShowJobLabTips(JobLabel3, "3");
        }

        private void JobLabel4_MouseMove(object sender, MouseEventArgs e)
        {
            ShowJobLabTips(JobLabel4, "4");
        }

        private void JobLabel5_MouseMove(object sender, MouseEventArgs e)
        {
            ShowJobLabTips(JobLabel5, "5");
        }

        private void JobLabel6_MouseMove(object sender, MouseEventArgs e)
        {
            ShowJobLabTips(JobLabel6, "6");
        }

        /// <summary>
        /// Only filled slots get a tooltip; the tip names program "00" + n.
        /// </summary>
        private void ShowJobLabTips(Label lab,string n)
        {
            try
            {
                if (lab.Text != "")
                {
                    string tip = "Click here to select the job program 00" + n + "; Double click it to view master g-codes!";
                    myFunctionModel.ShowToolTipMsg(toolTip1, lab, tip);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            
        }
        #endregion

        #region double click events
        /// <summary>
        /// A double-click on an empty part of the form minimizes it; double-clicks on active
        /// regions are ignored.
        /// </summary>
        private void JobSelect_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Button regions swallow the double-click so that it does not minimize the form.
                if (RectArray[(int)SharedRect.NextRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.HelpRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.ExitRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.ReturnRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.ReadCodeRectIndex].IsInside(x, y) ||
                    RectArray[(int)SharedRect.TerminJobIndex].IsInside(x, y) ||

                    myRectArray[(int)JobIndx.BrowseIndex].IsInside(x, y)
                    )
                {
                    return;
                }
                else
                    if (myRectArray[(int)JobIndx.QtyIndex].IsInside(x, y)
                        || myRectArray[(int)JobIndx.HistoryIndex].IsInside(x, y)
                        )
                    {
                        // Quantity and history regions are active only in the advanced version; in
                        // the basic version a double-click there minimizes.
                        if (myStaticVar.AdvancedVer == false)
                            this.WindowState = FormWindowState.Minimized;
                        return;
                    }
                    else
                        if (myRectArray[(int)JobIndx.SetupTWigIndex].IsInside(x, y))
                        {
                            // The notes region is active only on TWIG machines.
                            if (machine.TWIGsetup == false)
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                        }
                    else this.WindowState = FormWindowState.Minimized;                      
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each job label's double-click opens that label's program in the editor.
        /// </summary>
        private void JobLabel1_DoubleClick(object sender, EventArgs e)
        {
            JobLabDoubleClick(sender);
        }

        private void JobLabel2_DoubleClick(object sender, EventArgs e)
        {
            JobLabDoubleClick(sender);
        }

        private void JobLabel3_DoubleClick(object sender, EventArgs e)
        {
            JobLabDoubleClick(sender);
        }

        private void JobLabel4_DoubleClick(object sender, EventArgs e)
        {
            JobLabDoubleClick(sender);
        }

        private void JobLabel5_DoubleClick(object sender, EventArgs e)
        {
            JobLabDoubleClick(sender);
        }

        private void JobLabel6_DoubleClick(object sender, EventArgs e)
        {
            JobLabDoubleClick(sender);
        }

        /// <summary>
        /// Opens the double-clicked label's program, which may differ from the selected one, after
        /// the timestamp check.
        /// </summary>
        private void JobLabDoubleClick(object sender)
        {
            try
            {
                CleanUpMsg();
                if (JobFolderName == "")
                {
                    MsgLab.Text = "No job folder!";
                    return;
                }
                Label cmdLabel = sender as Label;
                string name = cmdLabel.Text;
                // An empty slot does nothing.
                if (name == "") return;
                ChkTimeStampGoCodeEditor(name);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        /// <summary>
        /// The editor gets the full path, the folder name and the file name with the extension for
        /// the current setup method.
        /// </summary>
        private void ShowCodeEditor(string name)
        {
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                string path = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName + "\\" + name + ".TWSE";
                CodeEditor ce = new CodeEditor(path, JobFolderName, name + ".TWSE");
                ShowDialogForm(ce);
            }
            else
            {
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + JobFolderName + "\\" + name + ".SAM";
                CodeEditor ce = new CodeEditor(path, JobFolderName, name + ".SAM");
                ShowDialogForm(ce);
            }            
        }
     
       //job history
        private void DateLabel1_Click(object sender, EventArgs e)
        {
            // Any date label opens the job history for the shown folder.
            try
            {
                CleanUpMsg();
                JbHistory();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// The job-in-waiting label and panel both share this handler.
        /// </summary>
        private void JobWaitLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                JbInWaitingFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clicking the folder name opens the folder chooser, as the Browse region does.
        /// </summary>
        private void SelectedJobLabel_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                BrowseJbFolderFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The material and quantity labels both open the material/quantity dialog.
        /// </summary>
        private void MaterialLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                MaterialPartAmount();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Compares the program in slot index (1..6) with its copy. The folder path is built from
        /// the controller and the folder name shown in SelectedJobLabel.
        /// </summary>
        private void CompareCodeFn(int index)
        {
            try
            {
                CleanUpMsg();
                CompareCodeFrm ccf;
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + SelectedJobLabel.Text;
                // Slot numbers start at 1, so JobFileName is read at index - 1.
                ccf = new CompareCodeFrm(path, SelectedJobLabel.Text, JobFileName[index-1]);
                ShowDialogForm(ccf);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each compare picture passes its own slot number.
        /// </summary>
        private void EditStickPic1_Click(object sender, EventArgs e)
        {
            CompareCodeFn(1);
        }

        private void EditStickPic2_Click(object sender, EventArgs e)
        {
            CompareCodeFn(2);
        }

        private void EditStickPic3_Click(object sender, EventArgs e)
        {
            CompareCodeFn(3);
        }

        private void EditStickPic4_Click(object sender, EventArgs e)
        {
            CompareCodeFn(4);
        }

        private void EditStickPic5_Click(object sender, EventArgs e)
        {
            CompareCodeFn(5);
        }

        private void EditStickPic6_Click(object sender, EventArgs e)
        {
            CompareCodeFn(6);
        }

        /// <summary>
        /// Re-checks the compare pictures whenever the form is activated, so files created in
        /// another window show up.
        /// </summary>
        private void JobSelect_Activated(object sender, EventArgs e)
        {
            try
            {
                SetEditStkVis();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Refreshes the six slots for the current setup method's extension, then re-resolves
        /// ProgramFile against the new labels.
        /// </summary>
        private void GetJbFiles()
        {
            if (JbSetup == SetupMethod.TWIG.ToString())
            {
                GetJobFilesFn(".TWSE");
            }
            else
            {
                GetJobFilesFn(".SAM");
            }
            SetProFile();
        }

        /// <summary>
        /// Switches between SAM and Tradition when LockSetupMthd in the database is Dual. A locked
        /// method only shows a message, and TWIG mode ignores the click.
        /// </summary>
        private void SetUpMthdPic_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (JbSetup == SetupMethod.TWIG.ToString()) return;
                string setupMthd = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(TableName.Machine.ToString(), "LockSetupMthd", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));
                // In Dual mode the in-memory method changes only after the database update affects
                // exactly one row.
                if (setupMthd == SetupMethod.Dual.ToString())
                {
                    if (machine.JobSetupMthd == SetupMethod.SAM.ToString())
                    {
                        string sqlCmd = SQLFunctions.CmdUpdateOneVal(TableName.Machine.ToString(),
                            "JobSetupMthd", "Tradition", "CNCID", machine.CNCID);
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd) == 1)
                        {
                            machine.JobSetupMthd = "Tradition";
                            JbSetup = "Tradition";
                            // Switching to Tradition also turns off Multi-Setup and
                            // job-in-waiting, which Tradition does not support.
                            DisableMultisetupJbInWait();
                        }
                    }
                    else
                        if (machine.JobSetupMthd == "Tradition")
                        {
                            string sqlCmd = SQLFunctions.CmdUpdateOneVal(TableName.Machine.ToString(),
                                "JobSetupMthd", SetupMethod.SAM.ToString(), "CNCID", machine.CNCID);
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd) == 1)
                            {
                                machine.JobSetupMthd = SetupMethod.SAM.ToString();
                                JbSetup = SetupMethod.SAM.ToString();
                            }
                        }
                    // The picture and the panel visibility are refreshed even if the update
                    // failed.
                    SetSetUpMthdPic();
                }
                else
                    if (setupMthd == SetupMethod.SAM.ToString())
                    {
                        MsgLab.Text = "It's been locked as \"SAM\" setup method. If you want to change, please ask Master to change it from \"Machine Status\" module!";
                    }
                    else
                        if (setupMthd == "Tradition")
                        {
                            MsgLab.Text = "It's been locked as \"Traditional\" setup method. If you want to change, please ask Master to change it from \"Machine Status\" module!";
                        }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }           
        }

        /// <summary>
        /// The setup-method picture shows a hand cursor only when it can be clicked, i.e. outside
        /// TWIG mode.
        /// </summary>
        private void SetUpMthdPic_MouseMove(object sender, MouseEventArgs e)
        {
            if (JbSetup == SetupMethod.TWIG.ToString()) SetUpMthdPic.Cursor = Cursors.Arrow;
            else SetUpMthdPic.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Check if the same tool has been assigned to different pockets. to fix TWIG bug for external input file which does not have the right pocket number in some lines or tool file does not
        /// match with this G-Code.
        /// Lists the tool and pocket pairs of every job file.
        /// </summary>
        /// <param name="sb"></param>
        private void ScanTWIGFileChkTlInDifPkt(StringBuilder sb)
        {
            // One dictionary per slot, so this report lists each program's own pockets, unlike the
            // check, which uses one dictionary across the folder.
            Dictionary<string, int>[] tnPnDict = new Dictionary<string, int>[]{new Dictionary<string,int>(),new Dictionary<string,int>(),new Dictionary<string,int>(),
            new Dictionary<string,int>(),new Dictionary<string,int>(),new Dictionary<string,int>()};

            for (int i = 0; i < JobFileName.Length; i++)
            {
                string jfile = JobFileName[i];
                if (jfile != string.Empty)
                {
                    string path = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName + "\\" + jfile + ".TWSE";
                    string fileContent = myFunctionModel.GetFileContent(path);
                    ScanTWIGFileConentChkTlInDifPktFn(fileContent, ref tnPnDict[i]);
                }
            }
            
            // All six headings "001:".."006:" are written, including those of empty slots.
            for (int i = 0; i < tnPnDict.Length; i++)
            {
                sb.AppendLine();
                sb.AppendLine("00" + (i + 1).ToString() + ":");
                foreach (KeyValuePair<string, int> kv in tnPnDict[i])
                {
                     // Keys with myStr.C are common tools and get the myStr.T prefix; the others
                     // get myStr.TW.
                     if (kv.Key.Contains(myStr.C))
                    {
                        sb.AppendLine(myStr.T + kv.Key + " -> Pocket: " + kv.Value);
                    }
                    else
                    {
                        sb.AppendLine(myStr.TW + kv.Key + " -> Pocket: " + kv.Value);
                    }
                }
            }           
        }

        /// <summary>
        /// Records the first valid pocket of each counted tool word in this file into the caller's
        /// dictionary.
        /// </summary>
        private void ScanTWIGFileConentChkTlInDifPktFn(string code, ref Dictionary<string,int> tnPnDict)
        {
            code = code.ToUpper();
            Regex regex = new Regex("T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = regex.Match(code);

            while (m.Success)
            {
                string pat = m.Value;
                int index = code.IndexOf(pat);
                string beginning = code.Substring(0, index);
                string ending = code.Substring(index);
                code = code.Substring(index + pat.Length);
                if (code.Contains("\n"))
                {
                    int newLine = code.IndexOf("\n");
                    code = code.Substring(newLine + 1);
                }
                if (beginning.Contains("\n"))
                {
                    int newLine = beginning.LastIndexOf("\n");
                    beginning = beginning.Substring(newLine + 1);
                }
                if (ending.Contains("\n"))
                {
                    index = ending.IndexOf("\n");
                    ending = ending.Substring(0, index + 1);
                }
                string codeLine = beginning + ending;

                // Only the comment filter is applied here; the G65/G66 conditions of the setup
                // scans are not.
                if (!igs.IsInCmtLineForOnlyLetter(codeLine, pat))
                {
                    int tnum = myConvertor.ToInt32(pat.Substring(2));
                    if (tnum > 0)
                    {
                        if (pat.ToUpper().Contains(myStr.TW))
                        {
                            GetPnInOneLineForChkTlInDifPkt(ref codeLine, tnum.ToString(), myStr.TW,ref tnPnDict);
                        }
                        else
                            if (pat.Contains(myStr.TC))
                            {
                                GetPnInOneLineForChkTlInDifPkt(ref codeLine, tnum.ToString(), myStr.TC, ref tnPnDict);
                            }
                    }
                }
                m = regex.Match(code);
            }
        }

        /// <summary>
        /// Check if TWIG setup work has same tool set in different pockets
        /// </summary>
        private bool CheckTlInDifPktForTWIG(StringBuilder TWIGListInfo)
        {
            // One dictionary spans every program, so a tool with pocket 3 in "001" and pocket 7 in
            // "002" counts as a conflict.
            Dictionary<string, int> tnPnDict = new Dictionary<string, int>();
            bool found = false;
            for (int i = 0; i < JobFileName.Length; i++)
            {
                string jfile = JobFileName[i];
                if (jfile != string.Empty)
                {
                    string path = myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName + "\\" + jfile + ".TWSE";
                    string fileContent = myFunctionModel.GetFileContent(path);
                    // The scan records conflicts in SameTlInDifPktList and reports them through
                    // the found flag.
                    CheckSameTlInDifPkt(fileContent, ref tnPnDict, ref found);
                }
            }

            if (found)
            {
                MsgLab.Text = "Found tools that are the same ones but in different pockets!";

                StringBuilder sb = new StringBuilder();
                // Each conflict becomes a line such as "TW5 -> Pockets: 3, 7", with the first
                // pocket seen first.
                for (int i = 0; i < SameTlInDifPktList.Count; i++)
                {
                    string tn = SameTlInDifPktList[i].tnStr;
                    if (tn.Contains(myStr.C))
                    {
                        sb.Append(myStr.T).Append(tn).Append(" -> Pockets: ");
                    }
                    else
                    {
                        sb.Append(myStr.TW).Append(tn).Append(" -> Pockets: ");
                    }
                    for (int j = 0; j < SameTlInDifPktList[i].pktList.Count; j++)
                    {
                        if (j != 0) sb.Append(", ");
                        sb.Append(SameTlInDifPktList[i].pktList[j].ToString());
                    }
                    sb.AppendLine();
                }
                // This text is shown by SameTlInDiffPktFrm in NextAction.
                FoundTlDiffLocText = "Found tools that are the same but in different pockets: \r\n\r\n" + sb.ToString();
                StringBuilder crntTWIGListInfo = new StringBuilder();
                // The per-program pocket listing is appended to the saved report after the
                // conflict list.
                ScanTWIGFileChkTlInDifPkt(crntTWIGListInfo);// for output file

                DateTime dt = DateTime.Now;
                // The report starts with the machine name, the job folder and the current date in
                // the full date/time format.
                TWIGListInfo.AppendLine("Machine Name: " + machine.Name);
                TWIGListInfo.AppendLine("Job Name: " + JobFolderName);
                TWIGListInfo.Append("DATE: ");
                TWIGListInfo.AppendLine(dt.ToString("F"));
                TWIGListInfo.AppendLine();
                TWIGListInfo.AppendLine("-----------------------------------------------------------");
                TWIGListInfo.AppendLine("Tools that are the same but in different pockets:");
                TWIGListInfo.AppendLine("-----------------------------------------------------------");
                TWIGListInfo.AppendLine();
                TWIGListInfo.AppendLine(sb.ToString());
                TWIGListInfo.AppendLine();
                TWIGListInfo.AppendLine("-----------------------------------------------------------");
                TWIGListInfo.AppendLine("Original TWIG setup information:");
                TWIGListInfo.AppendLine("-----------------------------------------------------------");
                TWIGListInfo.AppendLine(crntTWIGListInfo.ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the pocket numbers for the same tool
        /// </summary>
        /// <param name="code"></param>
        /// <param name="tnPnDict"></param>
        /// <param name="found"></param>
        /// <returns></returns>
        private bool CheckSameTlInDifPkt(string code, ref Dictionary<string, int> tnPnDict, ref bool found)
        {
            // Walks the counted tool words of one TWIG file and compares each pocket with the
            // first pocket recorded for that tool. The bool result carries nothing; callers read
            // found and SameTlInDifPktList.
            code = code.ToUpper();
            Regex regex = new Regex("T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = regex.Match(code);

            while (m.Success)
            {
                string pat = m.Value;
                int index = code.IndexOf(pat);
                string beginning = code.Substring(0, index);
                string ending = code.Substring(index);
                code = code.Substring(index + pat.Length);
                if (code.Contains("\n"))
                {
                    int newLine = code.IndexOf("\n");
                    code = code.Substring(newLine + 1);
                }
                if (beginning.Contains("\n"))
                {
                    int newLine = beginning.LastIndexOf("\n");
                    beginning = beginning.Substring(newLine + 1);
                }
                if (ending.Contains("\n"))
                {
                    index = ending.IndexOf("\n");
                    ending = ending.Substring(0, index + 1);
                }
                string codeLine = beginning + ending;

                // Tool words the syntax helper treats as commented out are skipped.
                if (!igs.IsInCmtLineForOnlyLetter(codeLine, pat))
                {
                    int tnum = myConvertor.ToInt32(pat.Substring(2));
                    if (tnum > 0)
                    {
                        if (pat.ToUpper().Contains(myStr.TW))
                        {
                            CheckSameTlInDifPktFn(ref codeLine, tnum.ToString(), myStr.TW, ref tnPnDict, ref found);
                        }
                        else
                            if (pat.Contains(myStr.TC))
                            {
                                CheckSameTlInDifPktFn(ref codeLine, tnum.ToString(), myStr.TC, ref tnPnDict, ref found);
                            }
                    }
                }
                m = regex.Match(code);
            }
            return false;
        }

        /// <summary>
        /// When the tool and pocket number pair is inconsistent with that recorded, SameTlInDifPktList will add an item
        /// and found becomes true.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="tn"></param>
        /// <param name="myChar"></param>
        /// <param name="tnPnPair"></param>
        /// <param name="found"></param>
        /// <returns></returns>
        private bool CheckSameTlInDifPktFn(ref string line, string tn, string myChar, ref Dictionary<string, int> tnPnPair, ref bool found)
        {
            // Zero-padded forms of the tool number are tried first, as in GetPnInOneLine.
            string tnPat1 = myChar + tn;
            string tnPat2 = myChar + "0" + tn;
            string tnPat3 = myChar + "00" + tn;
            string tnPatProper = "";
            if (line.Contains(tnPat3))
            {
                tnPatProper = tnPat3;
            }
            else
                if (line.Contains(tnPat2))
                {
                    tnPatProper = tnPat2;
                }
                else
                    if (line.Contains(tnPat1))
                    {
                        tnPatProper = tnPat1;
                    }
            if (tnPatProper != "")
            {
                int index = line.IndexOf(tnPatProper);
                index = index + tnPatProper.Length;
                ReplaceWithSAMCmt(ref line);
                if (line.Length > index)
                {
                    if (line.Contains("<!-") && line.Contains("-->"))
                    {
                        int lp = line.IndexOf("<!-");
                        int rp = line.IndexOf("-->");
                        string pNo = line.Substring(lp + "<!-".Length, rp - lp - "<!-".Length);
                        int pn = myConvertor.ToInt32(pNo);
                        // Pockets from 1 to machine.Pocket take part in the comparison; above the
                        // maximum sets pktLTMachMaxPktF, and zero or less is ignored.
                        if (pn > 0 && pn <= machine.Pocket)
                        {
                            if (myChar == myStr.TC)
                            {
                                string ctn = myStr.C + tn;
                                // The first pocket seen for a tool becomes its reference.
                                if (!tnPnPair.ContainsKey(ctn))
                                {
                                    tnPnPair.Add(ctn, pn);
                                }
                                else
                                {
                                    // A different pocket records a conflict: the entry is created
                                    // once with the reference pocket, then this pocket is
                                    // appended. A pocket that repeats later is appended again.
                                    if (pn != tnPnPair[ctn])
                                    {
                                        found = true;
                                        ChkIfKeyItemAddToSameTlInDifPktList(ctn, tnPnPair[ctn]);
                                        AddItemToSameTlInDifPktList(ctn, pn);
                                    }
                                }
                            }
                            else
                            {
                                if (!tnPnPair.ContainsKey(tn))
                                {
                                    tnPnPair.Add(tn, pn);
                                }
                                else
                                {
                                    if (pn != tnPnPair[tn])
                                    {
                                        found = true;
                                        ChkIfKeyItemAddToSameTlInDifPktList(tn, tnPnPair[tn]);
                                        AddItemToSameTlInDifPktList(tn, pn);
                                    }
                                }
                            }
                        }
                        else if (pn > machine.Pocket)
                        {
                            // NextAction refuses to continue while this flag is set.
                            pktLTMachMaxPktF = true;
                            MsgLab.Text = "Pocket number [" + pn + "] is larger than the machine maximum pocket number" + machine.Pocket + "!";
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a conflict entry for the tool with its reference pocket, unless the tool already
        /// has one.
        /// </summary>
        private void ChkIfKeyItemAddToSameTlInDifPktList(string tnStr, int pn)
        {
            for (int i = 0; i < SameTlInDifPktList.Count; i++)
            {
                if (SameTlInDifPktList[i].tnStr == tnStr)
                {
                    return;
                }
            }

            // The entry is built with its own list, which AddItemToSameTlInDifPktList later
            // appends to through the shared reference.
            TlInDifPkt tlInDifPkt;
            tlInDifPkt.tnStr = tnStr;
            tlInDifPkt.pktList = new List<int>();
            tlInDifPkt.pktList.Add(pn);
            SameTlInDifPktList.Add(tlInDifPkt);
        }

        /// <summary>
        /// Appends a conflicting pocket to the tool's existing entry;
        /// ChkIfKeyItemAddToSameTlInDifPktList must run first, or nothing is added.
        /// </summary>
        private void AddItemToSameTlInDifPktList(string tnStr, int pn)
        {
            for (int i = 0; i < SameTlInDifPktList.Count; i++)
            {
                if (SameTlInDifPktList[i].tnStr == tnStr)
                {
                    SameTlInDifPktList[i].pktList.Add(pn);
                }
            }

        }

        /// <summary>
        /// Opens the notes editor for the selected TWIG program and reloads the notes box
        /// afterwards; in other modes or with no program selected, it does nothing.
        /// </summary>
        private void ToEditNote()
        {
            try
            {
                if (JbSetup == SetupMethod.TWIG.ToString())
                {
                    if (ProgramFile == string.Empty) return;
                    JbNotesFrm jnt = new JbNotesFrm(myStaticVar.SAMJobsPath + "\\TWIG\\" + JobFolderName, ProgramFile);
                    ShowDialogForm(jnt);
                    ShowTWIGjobFileNotes();  
                }                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
           }
        }

        /// <summary>
        /// Clicking the read-only notes box opens the editor.
        /// </summary>
        private void NotesTextBoxEx_Click(object sender, EventArgs e)
        {
            ToEditNote();
        }

    }

}
