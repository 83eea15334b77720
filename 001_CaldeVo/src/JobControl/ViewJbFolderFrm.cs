/*
 * Shows the contents of one job folder: up to six .SAM files and six .TWSE files, each shown as a
 * label, plus the last date the folder was used and the selected machine and tool type. On load
 * the labels are filled from the folder's file names and one label is highlighted. The highlighted
 * label's slot is kept in index, and the Master Code button reads it later. Single clicks select a
 * label. Double clicks, or Master Code, open the file in a code editor, but only after a
 * tool-timestamp check passes. Edit stickers appear next to .SAM labels that have an "Original
 * Files" copy, and clicking one opens a compare dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    public partial class ViewJbFolderFrm : my16BttnForm
    {
        #region Variable Definitions

        /// <summary>
        /// Chosen once in the constructor; its Controller value is part of every .SAM, history and
        /// compare path built below.
        /// </summary>
        private Machine machine;
        private string jbPath;
        /// <summary>
        /// Compared with "TWIG" on load to decide whether the .TWSE column or the .SAM column gets
        /// the first highlight.
        /// </summary>
        private string jbSetup;
        /// <summary>
        /// Selected slot number: 1–6 are JobLabel1–6 (.SAM) and 7–12 are TWigLab1–6 (.TWSE). Every
        /// click or double click rewrites it, and MasterCode reads it.
        /// </summary>
        private int index = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// jbFdName becomes the job folder shown in SelectedJobLabel. Load, the history query and
        /// all file paths read the folder name back from that label's text.
        /// </summary>
        public ViewJbFolderFrm(string jbFdName, string jbPath, string jbSetup)
        {
            InitializeComponent();
            SelectedJobLabel.Text = jbFdName;
            this.jbPath = jbPath;
            this.jbSetup = jbSetup;

            // JobSelect.MachNo is treated as 1-based here, so MachNo 1 selects element 0 of the
            // machine array.
            machine = CaldeVo.TWformObject.Instance.machine[JobSelect.MachNo - 1];
        }

        #endregion

        #region Event Methods

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets the Win32 extended style WS_EX_COMPOSITED, which makes the form and its
                // children paint together double-buffered, cutting flicker over the background
                // image.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Called from the finally block of Load, so the background is applied even when loading
        /// the files fails. A missing image file only puts the error text in MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            //Background Image
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\JView-C.jpg");
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        private void ViewJbFolderFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // The label shows the chosen tool type followed by the machine number, for example
                // a type value followed by "2" when MachNo is 2.
                MachineLabel.Text = myStaticVar.MachTlTypeChosen + JobSelect.MachNo.ToString();
                myFunctionModel.GetTlTypePic(TlTypepic);

                Image img = myGetImage.GetImage(".\\TW-Pictures\\SAM\\Edt-Stk.png");
                // One Image instance is shared by all six stickers.
                EditStickPic1.BackgroundImage = img; EditStickPic2.BackgroundImage = img;
                EditStickPic3.BackgroundImage = img; EditStickPic4.BackgroundImage = img;
                EditStickPic5.BackgroundImage = img; EditStickPic6.BackgroundImage = img;

                // An empty folder name skips file loading and the initial highlight, so every
                // label stays blank and index keeps its default of 1.
                if (SelectedJobLabel.Text != "")
                {
                    //Get Job File Names
                    GetJobFiles(".SAM");
                    // Both passes read the same jbPath folder. Each pass only fills the label
                    // column that matches its extension.
                    GetJobFiles(".TWSE");
                    // The "TWIG" setup starts on slot 7 (TWigLab1); any other setup starts on slot
                    // 1 (JobLabel1).
                    if (jbSetup == "TWIG") { ChangeColor(TWigLab1); index = 7; }
                    else { ChangeColor(JobLabel1); index = 1; }
                }

                // Must run after GetJobFiles, because sticker visibility depends on the label
                // texts it fills.
                SetEditStkVis();
                GetLastDateOfJob();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        /// <summary>
        /// Finds the newest JobDate for this folder in JobHistory, after converting it to datetime,
        /// and shows it as MM/dd/yyyy.
        /// </summary>
        private void GetLastDateOfJob()
        {
            StringBuilder strbld = new StringBuilder();
            strbld.Append("SELECT MAX(CONVERT(datetime,[JobDate])) FROM [dbo].[");
            strbld.Append("JobHistory");
            strbld.Append("] WHERE [JobFolder] = '");
            // Single quotes in the folder name are doubled so the name stays inside the SQL string
            // literal; for example O'Neil becomes O''Neil.
            strbld.Append(SelectedJobLabel.Text.Replace("'", "''"));
            strbld.AppendLine("'");
            object obj = SQLFunctions.SelectOneField(strbld.ToString(), myStaticVar.ConnStrTWMDB);
            // MAX over no matching rows gives NULL, which comes back as DBNull. DateLab then keeps
            // whatever text it already had.
            if (obj != DBNull.Value)
                DateLab.Text = myConvertor.ToDateTime(SQLFunctions.SelectOneField(strbld.ToString(), myStaticVar.ConnStrTWMDB)).ToString("MM/dd/yyyy");
        }

        private void SetEditStkInvisible()
        {
            EditStickPic1.Visible = false; EditStickPic2.Visible = false;
            EditStickPic3.Visible = false; EditStickPic4.Visible = false;
            EditStickPic5.Visible = false; EditStickPic6.Visible = false;
        }

        /// <summary>
        /// Hiding all six first lets a repeat call, such as the one after a compare dialog, also
        /// hide stickers whose original file no longer exists.
        /// </summary>
        private void SetEditStkVis()
        {
            //Set Edit Stickers Visible
            SetEditStkInvisible();
            ChkSetEditStkVis(JobLabel1, EditStickPic1);
            ChkSetEditStkVis(JobLabel2, EditStickPic2);
            ChkSetEditStkVis(JobLabel3, EditStickPic3);
            ChkSetEditStkVis(JobLabel4, EditStickPic4);
            ChkSetEditStkVis(JobLabel5, EditStickPic5);
            ChkSetEditStkVis(JobLabel6, EditStickPic6);
        }

        /// <summary>
        /// Shows the sticker only when the label has a name and SAMJobsPath\controller\job\Original
        /// Files\name.SAM exists. A blank label or a missing file leaves the sticker hidden.
        /// </summary>
        private void ChkSetEditStkVis(Label lab, PictureBox pic)
        {
            if (lab.Text != "")
            {
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" +
                    SelectedJobLabel.Text + "\\Original Files\\" + lab.Text + ".SAM";
                if (File.Exists(path)) pic.Visible = true;
            }
        }

        /// <summary>
        /// Reads up to six file names with the given extension from jbPath\job and places each base
        /// name on the label whose numeric suffix matches.
        /// </summary>
        private void GetJobFiles(string fileExtension)
        {
            string fPath = jbPath + "\\" + SelectedJobLabel.Text;

            // The length of the suffix pattern, for example 6 for "-1.SAM" or 7 for "-1.TWSE", is
            // used to cut the "-n.ext" tail from each full path.
            string val = "-1" + fileExtension;
            int length = val.Length;

            #region Open file names into the textboxs

            // Six slots; entries that JobSelect.GetFileNames does not fill stay null and are
            // skipped below.
            string[] filenames = new string[6];
            JobSelect.GetFileNames(fPath, ref filenames, MsgLab, fileExtension);

            foreach (string fname in filenames)
                if (fname != null)
                {
                    // Example with .SAM and a path ending in \ABC-2.SAM: ext becomes "-2.SAM".
                    // s_index points at the backslash before the file name, trim is 9 - 4 = 5, and
                    // cname becomes "ABC-2", so the label holds the name without the extension.
                    int start = fname.Length - length;
                    int s_index = fname.LastIndexOf(Path.GetFileName(fname)) - 1;
                    int trim = fname.Substring(s_index + 1).Length - fileExtension.Length;
                    string ext = fname.Substring(start, length);
                    string cname = fname.Substring(s_index + 1, trim);
                    switch (ext)
                    {
                        case "-1.SAM": JobLabel1.Text = cname; break;
                        case "-2.SAM": JobLabel2.Text = cname; break;
                        case "-3.SAM": JobLabel3.Text = cname; break;
                        case "-4.SAM": JobLabel4.Text = cname; break;
                        case "-5.SAM": JobLabel5.Text = cname; break;
                        case "-6.SAM": JobLabel6.Text = cname; break;
                        case "-1.TWSE": TWigLab1.Text = cname; break;
                        case "-2.TWSE": TWigLab2.Text = cname; break;
                        case "-3.TWSE": TWigLab3.Text = cname; break;
                        case "-4.TWSE": TWigLab4.Text = cname; break;
                        case "-5.TWSE": TWigLab5.Text = cname; break;
                        case "-6.TWSE": TWigLab6.Text = cname; break;
                        // Names whose suffix is not -1 to -6 with the expected extension are
                        // ignored.
                        default: break;
                    }
                }

            #endregion
        }

        private void ViewJbFolderFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // RectArray entries 1, 2, 3 and 11 are the active regions on the background image;
                // IsActiveRect checks the same four.
                if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    //Help
                    myFunctionModel.Help("JobView", this);
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    //Exit
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    //Return
                    ReturnFn();
                }
                else if (RectArray[11].IsInside(cursorX, cursorY)) //Master Code
                {
                    // Opens the file in the slot last stored in index, not the label under the
                    // cursor.
                    MasterCode();
                }
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        private void ViewJbFolderFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // Uses the event's own coordinates, whereas the click handlers get them through
                // GetCursoXY.
                if (IsActiveRect(cursorX, cursorY))
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        private void ViewJbFolderFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // A double click on one of the active regions is left to the click handling, so
                // double-clicking a button does not also minimize the form.
                if (IsActiveRect(cursorX, cursorY))
                    return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) || RectArray[11].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The designer wires both DateLab and ShowHistoryLab to this handler. It opens the history
        /// dialog for this controller and folder.
        /// </summary>
        private void ShowHistoryLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                JobHistory jHist = new JobHistory(machine.Controller, SelectedJobLabel.Text);
                ShowDialogForm(jHist);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        private void JobLabel1_Click(object sender, EventArgs e) { JobClickFn(sender, 1); }
        private void JobLabel2_Click(object sender, EventArgs e) { JobClickFn(sender, 2); }
        private void JobLabel3_Click(object sender, EventArgs e) { JobClickFn(sender, 3); }
        private void JobLabel4_Click(object sender, EventArgs e) { JobClickFn(sender, 4); }
        private void JobLabel5_Click(object sender, EventArgs e) { JobClickFn(sender, 5); }
        private void JobLabel6_Click(object sender, EventArgs e) { JobClickFn(sender, 6); }

        /// <summary>
        /// Selecting a slot only records its number and moves the highlight; nothing is opened.
        /// </summary>
        private void JobClickFn(object sender, int index)
        {
            try
            {
                CleanUpMsg();
                this.index = index;
                ChangeColor((Label)sender);
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        /// <summary>
        /// Resets all twelve labels to white before highlighting one, so at most one label is
        /// highlighted.
        /// </summary>
        private void ChangeColor(Label lb)
        {
            //Default white color
            myFunctionModel.SetWhiteColor(JobLabel1); myFunctionModel.SetWhiteColor(JobLabel2); myFunctionModel.SetWhiteColor(JobLabel3);
            myFunctionModel.SetWhiteColor(JobLabel4); myFunctionModel.SetWhiteColor(JobLabel5); myFunctionModel.SetWhiteColor(JobLabel6);
            myFunctionModel.SetWhiteColor(TWigLab1); myFunctionModel.SetWhiteColor(TWigLab2); myFunctionModel.SetWhiteColor(TWigLab3);
            myFunctionModel.SetWhiteColor(TWigLab4); myFunctionModel.SetWhiteColor(TWigLab5); myFunctionModel.SetWhiteColor(TWigLab6);
            //Show the color of clicked job
            myFunctionModel.SetKhakiColor(lb);
        }

        private void JobLabel1_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 1); }
        private void JobLabel2_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 2); }
        private void JobLabel3_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 3); }
        private void JobLabel4_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 4); }
        private void JobLabel5_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 5); }
        private void JobLabel6_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 6); }

        /// <summary>
        /// index is updated even when the label is blank, but a blank label opens nothing. Slots up
        /// to 6 open .SAM files and higher slots open .TWSE files.
        /// </summary>
        private void JobLabDoubleClick(object sender, int index)
        {
            try
            {
                CleanUpMsg();
                this.index = index;
                Label lb = sender as Label;
                string fName = lb.Text;
                if (fName != "")
                {
                    if (index <= 6) ShowCodeEditor(fName, ".SAM");
                    else ShowCodeEditor(fName, ".TWSE");

                }
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        /// <summary>
        /// .SAM files come from SAMJobsPath\controller\job and .TWSE files from
        /// SAMJobsPath\TWIG\job. Both are checked with ChkTlTimeStamp against the current
        /// controller.
        /// </summary>
        private void ShowCodeEditor(string name, string extension)
        {
            //Check the tool timestamps of the program
            string fPath;
            if (extension == ".SAM")
            {
                fPath = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + SelectedJobLabel.Text;
                ChkTlTimeStamp chkTSt = new ChkTlTimeStamp(machine.Controller, fPath, name, ".SAM", this);
                // A true result means the check found a tool change, so the editor is not opened
                // and only the warning is shown.
                if (chkTSt.SearchTlTimeStamp())
                {
                    MsgLab.Text = "Timestamp indicates that one or more tools have been DELETED or MOVED since the g-code was used last time!";
                    return;
                }
            }
            else
            {
                fPath = myStaticVar.SAMJobsPath + "\\TWIG\\" + SelectedJobLabel.Text;
                ChkTlTimeStamp chkTSt = new ChkTlTimeStamp(machine.Controller, fPath, name, ".TWSE", this);
                if (chkTSt.SearchTlTimeStamp())
                {
                    MsgLab.Text = "Timestamp indicates that one or more tools have been DELETED or MOVED since the g-code was used last time!";
                    return;
                }
            }
            // For example, name "ABC-2" with ".SAM" gives ...\controller\job\ABC-2.SAM.
            string scrPath = fPath + "\\" + name + extension;
            //Show File
            CodeEditor cEdit = new CodeEditor(scrPath, SelectedJobLabel.Text, name + extension);
            ShowDialogForm(cEdit);
        }

        private void MasterCode()
        {
            string fName = "";
            // A slot that is not 1–12 leaves fName empty and falls into the "Job file is empty!"
            // message.
            switch (index)
            {
                case 1: fName = JobLabel1.Text; break;
                case 2: fName = JobLabel2.Text; break;
                case 3: fName = JobLabel3.Text; break;
                case 4: fName = JobLabel4.Text; break;
                case 5: fName = JobLabel5.Text; break;
                case 6: fName = JobLabel6.Text; break;
                case 7: fName = TWigLab1.Text; break;
                case 8: fName = TWigLab2.Text; break;
                case 9: fName = TWigLab3.Text; break;
                case 10: fName = TWigLab4.Text; break;
                case 11: fName = TWigLab5.Text; break;
                case 12: fName = TWigLab6.Text; break;
            }
            if (fName == "") MsgLab.Text = "Job file is empty!";
            else
            {
                if (index <= 6) ShowCodeEditor(fName, ".SAM");
                else ShowCodeEditor(fName, ".TWSE");
            }
        }

        /// <summary>
        /// Opens the compare dialog for a .SAM name in this job folder under the machine's
        /// controller.
        /// </summary>
        private void CompareCodeFn(string fileName)
        {
            try
            {
                string path = myStaticVar.SAMJobsPath + "\\" + machine.Controller + "\\" + SelectedJobLabel.Text;
                CompareCodeFrm cmp = new CompareCodeFrm(path, SelectedJobLabel.Text, fileName);
                ShowDialogForm(cmp);
                // When the dialog returns without Exit set, the stickers are re-evaluated, since
                // the "Original Files" copies may have changed.
                if (!Exit) SetEditStkVis();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }

        /// <summary>
        /// Each sticker compares the .SAM name shown on the label in the same row. The name is read
        /// when the click happens.
        /// </summary>
        private void EditStickPic1_Click(object sender, EventArgs e) { CompareCodeFn(JobLabel1.Text); }
        private void EditStickPic2_Click(object sender, EventArgs e) { CompareCodeFn(JobLabel2.Text); }
        private void EditStickPic3_Click(object sender, EventArgs e) { CompareCodeFn(JobLabel3.Text); }
        private void EditStickPic4_Click(object sender, EventArgs e) { CompareCodeFn(JobLabel4.Text); }
        private void EditStickPic5_Click(object sender, EventArgs e) { CompareCodeFn(JobLabel5.Text); }
        private void EditStickPic6_Click(object sender, EventArgs e) { CompareCodeFn(JobLabel6.Text); }

        #endregion

        /// <summary>
        /// TWIG labels reuse the .SAM handlers with slots 7–12, which is how later code tells the
        /// two columns apart.
        /// </summary>
        private void TWigLab1_Click(object sender, EventArgs e) { JobClickFn(sender, 7); }
        private void TWigLab2_Click(object sender, EventArgs e) { JobClickFn(sender, 8); }
        private void TWigLab3_Click(object sender, EventArgs e) { JobClickFn(sender, 9); }
        private void TWigLab4_Click(object sender, EventArgs e) { JobClickFn(sender, 10); }
        private void TWigLab5_Click(object sender, EventArgs e) { JobClickFn(sender, 11); }
        private void TWigLab6_Click(object sender, EventArgs e) { JobClickFn(sender, 12); }

        private void TWigLab1_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 7); }
        private void TWigLab2_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 8); }
        private void TWigLab3_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 9); }
        private void TWigLab4_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 10); }
        private void TWigLab5_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 11); }
        private void TWigLab6_DoubleClick(object sender, EventArgs e) { JobLabDoubleClick(sender, 12); }
    }
}
