/*
 * Lists CNC job folders from disk for the current machine and lets the user pick one to load,
 * queue as the waiting job, preview, or delete. Two grids share one spot on the form: dgv1 is
 * bound to a DataTable of folders under SAMJobsPath\<Controller>, while dgv2 is filled row by row
 * from SAMJobsPath\TWIG and adds a pocket-compatibility column. Load reads the machine number and
 * setup kind from the static JobSelect state and decides which grid and pictures are visible.
 * Clicks are hit-tested against the RectArray regions and dispatched to select, delete, scroll,
 * help, exit and return actions. Held scroll buttons repeat through timer1 and four flags set on
 * MouseDown and cleared on MouseUp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Management;

using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.JobControl
{
    public class JbFoldSel : my16BttnForm
    {
        private const int RowAmountPerPage = 18;
        public static System.Windows.Forms.TreeNode tn;
        /// <summary>
        /// Auto-repeat flags read by timer1_Tick; at most one is set by each MouseDown, and Up/Down
        /// clear their own flag when they reach the first or last row.
        /// </summary>
        private bool UpBttnMouseHdDn;
        private bool DnBttnMouseHdDn;
        private bool PgUpBttnMouseHdDn;
        private bool PgDnBttnMouseHdDn;
        /// <summary>
        /// Extra hit region checked in the click handler and IsActiveRect, separate from RectArray;
        /// built in myInitial from ConvtSAMRect.
        /// </summary>
        private MyRectangle[] myRectArray;
        private MyRectangle ConvtSAMRect = new MyRectangle(30, 496, 109, 232);
        /// <summary>
        /// One shared Image instance placed in the Modified column of every dgv1 row whose folder
        /// has files under "Original Files".
        /// </summary>
        private Image edtStikerImg = myGetImage.GetImage(".\\TW-Pictures\\SAM\\Edt-Stk.png");
        private Image FaustImg = myGetImage.GetImage(".\\TW-Pictures\\SAM\\FS1-Stk.jpg");
        private string OldJobWait;
        /// <summary>
        /// One-based machine number, so each lookup into TWformObject.Instance.machine subtracts
        /// one.
        /// </summary>
        private int MachNo;
        /// <summary>
        /// Holds the same machine entry that the code elsewhere reaches by indexing with MachNo -
        /// 1, so a change made through either path is seen through the other.
        /// </summary>
        private Machine machine;
        private System.ComponentModel.IContainer components;


        public JbFoldSel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps ConvtSAMRect in myRectArray and passes it by ref to Co_ordinateInitial, so the
        /// helper can adjust or replace the entries before the first hit test uses them.
        /// </summary>
        private void myInitial()
        {
            this.myRectArray = new MyRectangle[1] { this.ConvtSAMRect};
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }

        /// <summary>
        /// Load must call myInitial first, because the click handler's final branch reads
        /// myRectArray. Any exception is shown in MsgLab instead of closing the form.
        /// </summary>
        private void JbFoldSel_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // Puts dgv2 exactly over dgv1 so that toggling Visible swaps which list the user
                // sees without moving anything.
                dgv2.Location = dgv1.Location;

                // MachNo is copied from JobSelect; machine, the label text, OldJobWait and the
                // pocket label all depend on it, so it must be set before the lines that follow.
                this.MachNo = JobSelect.MachNo;
                this.machine = TWformObject.Instance.machine[this.MachNo - 1];
                this.MachineLabel.Text = myStaticVar.MachTlTypeChosen + this.MachNo.ToString();
                this.OldJobWait = TWformObject.Instance.machine[this.MachNo - 1].JobWait;
                PktLab.Text = this.machine.Pocket.ToString();
                MachStatusFrm.ShowMachLogo(this.MachineLabel, this.LogoPic);

                // A TWIG setup shows the TWIG grid and pictureBox1, and the send sticker in
                // pictureBox3 only in the advanced version. Any other setup shows the controller
                // grid and the FaustImg picture.
                if (JobSelect.JbSetup == "TWIG")
                {
                    this.pictureBox1.Visible = true;
                    this.pictureBox2.Visible = false;
                    if (myStaticVar.AdvancedVer)
                    {
                        this.pictureBox3.Visible = true;
                    }
                    else
                    {
                        this.pictureBox3.Visible = false;
                    }
                    GetSendTWigGcodeSticker();
                    this.dgv1.Visible = false;
                    this.dgv2.Visible = true;
                }
                else
                {
                    this.pictureBox1.Visible = false;
                    this.pictureBox2.Visible = true;
                    this.pictureBox3.Visible = false;
                    this.pictureBox2.BackgroundImage = this.FaustImg;
                    this.dgv1.Visible = true;
                    this.dgv2.Visible = false;
                }
                this.pictureBox1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\JFSel-Stk.jpg");
                // Both grids are always filled no matter which one is visible, so deleting or
                // selecting in either one finds current data.
                GetFolderNameAndDate();
                if (this.dgv1.RowCount > 0)
                {
                    // Sorts by Job Name, which is column 1 of the DataTable; column 0 holds the
                    // Modified image.
                    this.dgv1.Sort(this.dgv1.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                }

                // In dgv2, column 0 is the job name, so the sort key differs from dgv1.
                GetTWIGJobNameAndDate();
                if (this.dgv2.RowCount > 0)
                {
                    this.dgv2.Sort(this.dgv2.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                }
                myFunctionModel.GetTlTypePic(TlTypepic);
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
            finally
            {
                // Runs even when the load failed partway, so the background is always painted.
                SetBkgImage();
            }
        }

        private void GetSendTWigGcodeSticker()
        {
            this.pictureBox3.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\CTWig3-Stk.jpg");
        }

        /// <summary>
        /// Sorts dgv1 by its third column, the Last Finished text. When that column is already
        /// sorted ascending, a second call flips it to descending; any other state sorts ascending
        /// and clears the glyph on the previously sorted column. For example, two calls in a row
        /// give ascending, then descending.
        /// </summary>
        private void SortByDate()
        {
            DataGridViewColumn newColumn = this.dgv1.Columns[2];
            DataGridViewColumn oldColumn = this.dgv1.SortedColumn;
            ListSortDirection direction;

            // If oldColumn is null, then the DataGridView is not sorted.  
            if (oldColumn != null)
            {
                // Sort the same column again, reversing the SortOrder.  
                if (oldColumn == newColumn &&
                    this.dgv1.SortOrder == SortOrder.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    // Sort a new column and remove the old SortGlyph.  
                    direction = ListSortDirection.Ascending;
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            // If no column has been selected, display an error dialog  box.  
            if (newColumn == null)
            {
                MessageBox.Show("Select a single column and try again.",
                    "Invalid Selection", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            else
            {
                // Sets the header glyph after sorting so it matches the direction actually used.
                this.dgv1.Sort(newColumn, direction);
                newColumn.HeaderCell.SortGlyphDirection =
                    direction == ListSortDirection.Ascending ?
                    SortOrder.Ascending : SortOrder.Descending;
            }
        }

        /// <summary>
        /// Same toggle as SortByDate but keyed on column 1, the job name; calling SortByDate and
        /// then SortByName clears the date glyph and sorts names ascending.
        /// </summary>
        private void SortByName()
        {
            DataGridViewColumn newColumn = this.dgv1.Columns[1];
            DataGridViewColumn oldColumn = this.dgv1.SortedColumn;
            ListSortDirection direction;

            // If oldColumn is null, then the DataGridView is not sorted.  
            if (oldColumn != null)
            {
                // Sort the same column again, reversing the SortOrder.  
                if (oldColumn == newColumn &&
                    this.dgv1.SortOrder == SortOrder.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    // Sort a new column and remove the old SortGlyph.  
                    direction = ListSortDirection.Ascending;
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            // If no column has been selected, display an error dialog  box.  
            if (newColumn == null)
            {
                MessageBox.Show("Select a single column and try again.",
                    "Invalid Selection", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            else
            {
                this.dgv1.Sort(newColumn, direction);
                newColumn.HeaderCell.SortGlyphDirection =
                    direction == ListSortDirection.Ascending ?
                    SortOrder.Ascending : SortOrder.Descending;
            }
        }

        /// <summary>
        /// Errors from loading the image go to MsgLab instead of propagating, because this is
        /// called from Load's finally block.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\JFSel-C.jpg");

            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Writes the in-memory JobWait value of this machine to the Machine table, keyed by CNCID.
        /// The caller must assign JobWait first, since this method reads it from there.
        /// </summary>
        private void SaveJobWait()
        {
            string SQLSt = SQLFunctions.CmdUpdateOneVal("Machine", "JobWait", TWformObject.Instance.machine[this.MachNo - 1].JobWait, "CNCID", TWformObject.Instance.machine[this.MachNo - 1].CNCID);
            int UpRows = SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, SQLSt);
            // Anything other than exactly one updated row is treated as failure, and the in-memory
            // JobWait is set back to empty so memory does not claim a waiting job the database
            // lacks.
            if (UpRows != 1)
            {
                TWformObject.Instance.machine[this.MachNo - 1].JobWait = "";
                this.MsgLab.Text = "Failed to save data!";
            }
        }        

        /// <summary>
        /// Tests the cursor against the button regions in a fixed order and runs the first one that
        /// matches. Exceptions from any action, including those rethrown by DelJobFolder, end up in
        /// MsgLab.
        /// </summary>
        private void JbFoldSel_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                // The cursor position comes from GetCursoXY instead of e, because plain Click
                // provides EventArgs without coordinates.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);
                if (RectArray[0].IsInside(cursorX, cursorY))  //SelJob
                {
                    // Queuing a waiting job is refused for a machine set up as TWIG, and for the
                    // Tradition setup further down; only the dgv1 list is used here.
                    if (this.machine.TWIGsetup)
                    {
                        //The user cannot insert new or Open select new job to machine job waiting if the machine is TWIG.
                        return;
                    }

                    if (this.dgv1.RowCount > 0)  //if there is any folder.
                    {
                        if (JobSelect.JbSetup == "Tradition")
                        {
                            this.MsgLab.Text = "Not allowed to assign job-in-waiting for Traditional setup method!";
                            return;
                        }
                        int rowI = this.dgv1.CurrentCell.RowIndex;

                        // Picking the folder that is already the machine's JobFolder is rejected,
                        // so a job can't be queued behind itself.
                        if (this.dgv1[1, rowI].Value.ToString() != TWformObject.Instance.machine[this.MachNo - 1].JobFolder)
                        {

                            // JobWait is assigned before SaveJobWait, which reads it to build the
                            // update; if the save fails it is cleared again.
                            TWformObject.Instance.machine[this.MachNo - 1].JobWait = this.dgv1[1, rowI].Value.ToString();
                            SaveJobWait();
                            // Records this form's type name in JobSelect.CallClassType and sets
                            // TWformObject.Run to the JobSelect type name before closing.
                            JobSelect.CallClassType = this.GetType().Name;
                            TWformObject.Run = typeof(JobSelect).Name;
                            this.Close();

                            MsgLab.Text = string.Empty;
                        }
                        else
                        {
                            this.MsgLab.Text = "This is the current job! Please choose another job folder!";
                        }
                    }
                }
                else if (RectArray[1].IsInside(cursorX, cursorY))  //Help 
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))  //Exit 
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))  //Return 
                {
                    ReturnFn();
                }
                else if (RectArray[9].IsInside(cursorX, cursorY))  //SelectJob 
                {
                    SelectJobFn();
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))  //Up one 
                {
                    // MouseDown on these buttons has already enabled timer1, which does the
                    // stepping while held, so these direct calls run only when the timer is off
                    // and a press is not stepped twice.
                    if (!this.timer1.Enabled)
                    {
                        Up();
                    }
                }
                else if (RectArray[11].IsInside(cursorX, cursorY))  //PgUp  Page Up
                {
                    if (!this.timer1.Enabled)
                    {
                        PageUp();
                    }
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))  //DelJobFolder
                {
                    DelJobFolder();
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))  //One Down 
                {
                    if (!this.timer1.Enabled)
                    {
                        Down();
                    }
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))  //Page Down
                {
                    if (!this.timer1.Enabled)
                    {
                        PageDown();
                    }
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    // The region in myRectArray opens the CodeSAMFolder dialog in the advanced
                    // version only; otherwise a notice is shown.
                    if (myStaticVar.AdvancedVer)
                    {
                        CodeSAMFolder aFrm = new CodeSAMFolder();
                        this.ShowDialogForm(aFrm);
                    }
                    else
                    {
                        this.ManagementVerRequiredMsg();
                    }
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Deletes the selected folder from whichever grid is visible, and only for a Master user.
        /// The form hides while the WarnForm confirmation is open and is shown again on every path,
        /// including when an error is rethrown to the click handler.
        /// </summary>
        private void DelJobFolder()
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                if (this.dgv1.Visible)
                {
                    if (this.dgv1.RowCount > 0)  //if there is any folder.
                    {
                        WarnForm aFrm = new WarnForm("DelJobFolderFromSAM");
                        this.Hide();
                        aFrm.ShowDialog(this);
                        if (aFrm.dialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The warning form is disposed once its result has been read, before
                            // the delete runs.
                            aFrm.Dispose();
                            try
                            {
                                int cuRow = this.dgv1.CurrentCell.RowIndex;
                                int topleftRow = dgv1.FirstDisplayedScrollingRowIndex;
                                string jbFoldName = this.dgv1[1, cuRow].Value.ToString();
                                // Builds the path from the controller subfolder and the Job Name
                                // cell of the current row, then deletes it recursively with all
                                // its contents.
                                string delFoldPath = myStaticVar.SAMJobsPath + "\\" + this.machine.Controller + "\\" + jbFoldName;
                                Directory.Delete(delFoldPath, true);
                                // Rebuilds the DataTable from disk so the deleted folder
                                // disappears from the list.
                                GetFolderNameAndDate();

                                this.Show();
                            }
                            catch 
                            {
                                // The form is shown again before rethrowing; otherwise a failed
                                // delete would leave it hidden.
                                this.Show();
                                throw;
                            }
                        }
                        else
                        {
                            Show();
                            aFrm.Dispose();
                        }
                    }
                }
                else if (this.dgv2.Visible)
                {
                    if (this.dgv2.RowCount > 0)  //if there is any folder.
                    {
                        WarnForm aFrm = new WarnForm("DelJobFolderFromSAM");
                        this.Hide();
                        aFrm.ShowDialog(this);
                        if (aFrm.dialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            aFrm.Dispose();
                            try
                            {
                                int cuRow = this.dgv2.CurrentCell.RowIndex;
                                int topleftRow = dgv2.FirstDisplayedScrollingRowIndex;
                                string jbFoldName = this.dgv2[0, cuRow].Value.ToString();
                                // TWIG folders live in a fixed TWIG subfolder instead of one per
                                // controller, and the name comes from column 0.
                                string delFoldPath = myStaticVar.SAMJobsPath + "\\TWIG\\" + jbFoldName;
                                Directory.Delete(delFoldPath, true);
                                GetTWIGJobNameAndDate();

                                this.Show();
                            }
                            catch
                            {
                                this.Show();
                                throw;
                            }
                        }
                        else
                        {
                            Show();
                            aFrm.Dispose();
                        }
                    }
                }
            }
            else
            {
                this.MsgLab.Text = "Only master can delete a job folder!";
            }
        }

        /// <summary>
        /// Acts on the current row of the grid that matches the machine's TWIGsetup flag. With no
        /// job on the machine (JobNo empty) the folder becomes the active job and the form returns.
        /// With a job loaded, the current folder returns at once and any other folder opens
        /// read-only in ViewJbFolderFrm.
        /// </summary>
        private void SelectJobFn()
        {
            if (this.machine.TWIGsetup)
            {
                if (this.dgv2.RowCount > 0)  //if there is any folder.
                {
                    int i = this.dgv2.CurrentCell.RowIndex;
                    if (this.machine.JobNo == "")  //if there is no jb setup on machine
                    {
                        // A "No" in the compatible column means MaxPn.txt asks for more pockets
                        // than the machine has, so such a job can't become active.
                        if (this.dgv2[2, i].Value.ToString() == "No")
                        {
                            this.MsgLab.Text = "This machine has no enough pocket for this job!";
                            return;
                        }

                        JobSelect.JobFolderName = this.dgv2[0, i].Value.ToString();
                        JobSelect.JbSetup = "TWIG";
                        // Stores the TWIG flag for this CNCID in the database before the follow-up
                        // form runs.
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TWIGsetup", true, "CNCID", this.machine.CNCID));
                        // The advanced version asks for parts and material in PartsMaterialFrm;
                        // the basic version writes the folder with zero quantity and no material,
                        // and also closes this form.
                        if (myStaticVar.AdvancedVer)
                        {
                            PartsMaterialFrm pmFrm = new PartsMaterialFrm();
                            pmFrm.ShowDialog(this);
                            pmFrm.Dispose();
                        }
                        else
                        {
                            SaveMachineJobForBasicVer();
                        }

                        ReturnFn();
                        return;
                    }
                    else
                    {
                        // Reselecting the folder that is already active under the TWIG setup just
                        // returns without reloading.
                        if ((JobSelect.JobFolderName == this.dgv2[0, i].Value.ToString()) && (JobSelect.JbSetup == "TWIG"))
                        {
                            ReturnFn();
                            return;
                        }
                        else
                        {
                            ViewJbFolderFrm viewFrm = new ViewJbFolderFrm(this.dgv2[0, i].Value.ToString(), myStaticVar.SAMJobsPath + "\\TWIG", "TWIG");
                            this.ShowDialogForm(viewFrm);
                        }
                    }
                }
            }
            else if (this.dgv1.RowCount > 0)  //if there is any folder.
            {
                int i = this.dgv1.CurrentCell.RowIndex;
                if (this.machine.JobNo == "")  //if there is no jb setup on machine
                {
                    JobSelect.JobFolderName = this.dgv1[1, i].Value.ToString();
                    // Clears the TWIG flag in the database, because a folder from the controller
                    // list is being made active.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TWIGsetup", false, "CNCID", this.machine.CNCID));
                    PartsMaterialFrm pmFrm = new PartsMaterialFrm();
                    pmFrm.ShowDialog(this);
                    pmFrm.Dispose();
                    ReturnFn();
                    return;
                }

                // Matches only when the active job is not a TWIG one, so a controller folder whose
                // name equals the active TWIG folder still opens the viewer.
                if ((JobSelect.JobFolderName == this.dgv1[1, i].Value.ToString()) && (JobSelect.JbSetup != "TWIG"))
                {
                    ReturnFn();
                    return;
                }
                else
                {
                    ViewJbFolderFrm viewFrm = new ViewJbFolderFrm(this.dgv1[1, i].Value.ToString(), myStaticVar.SAMJobsPath + "\\" + this.machine.Controller, JobSelect.JbSetup);
                    this.ShowDialogForm(viewFrm);
                    
                    // After the viewer closes, unless this form is exiting, the Modified icon for
                    // that row is checked again against the folder on disk so the grid reflects
                    // its current state.
                    if (!this.Exit)
                    {
                        string jbName = this.dgv1[1, i].Value.ToString();
                        string folder = myStaticVar.SAMJobsPath + "\\" + this.machine.Controller + "\\" + jbName;
                        if (ChkCodeModified(folder))
                        {
                            this.dgv1[0, i].Value = edtStikerImg;
                        }
                        else
                        {
                            this.dgv1[0, i].Value = null;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Makes the chosen folder active with no material and zero quantity, in both the static
        /// JobSelect state and the Machine table, then closes the form.
        /// </summary>
        private void SaveMachineJobForBasicVer()
        {
            JobSelect.Qty = 0;
            JobSelect.Material = "";
            // JobSelect.MachNo equals this.MachNo here, because Load copied it from there.
            Machine aMachine = TWformObject.Instance.machine[JobSelect.MachNo - 1];

            StringBuilder SQLCmd = new StringBuilder();
            SQLCmd.Append("UPDATE [dbo].[");
            SQLCmd.Append("Machine");
            SQLCmd.Append("] SET [ActiveFolder] ='");
            SQLCmd.Append(SqlEscape(JobSelect.JobFolderName));
            SQLCmd.AppendLine("',[Material] ='',[Qty] = '0'");
            SQLCmd.Append("WHERE [CNCID] = '");
            SQLCmd.Append(SqlEscape(Convert.ToString(aMachine.CNCID)));
            SQLCmd.Append("'");
            // The machine object is updated only when exactly one row changed, so memory follows
            // the database; Run is set and the form closes either way.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLCmd.ToString()) == 1)
            {
                aMachine.JobFolder = JobSelect.JobFolderName;
                aMachine.Material = "";
                aMachine.Qty = 0;
            }
            TWformObject.Run = typeof(JobSelect).Name;
            Close();
        }

        /// <summary>
        /// Shows a hand cursor over any region that IsActiveRect treats as clickable, and an arrow
        /// elsewhere.
        /// </summary>
        private void JbFoldSel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (this.IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Starts auto-repeat: the pressed scroll button sets its own flag, clears the other three
        /// and enables timer1. A press anywhere else turns the timer off.
        /// </summary>
        private void JbFoldSel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (this.RectArray[10].IsInside(cursorX, cursorY))  //UP
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    
                    this.timer1.Enabled = true;

                }
                else if (this.RectArray[11].IsInside(cursorX, cursorY))  //PgUp
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = true;
                    PgDnBttnMouseHdDn = false;

                    this.timer1.Enabled = true;
                }
                else if (this.RectArray[18].IsInside(cursorX, cursorY))  //One Down 
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;

                    this.timer1.Enabled = true;
                }
                else if (this.RectArray[19].IsInside(cursorX, cursorY))  //Page Down
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = true;
                    this.timer1.Enabled = true;
                }
                else
                {
                    // Stops the timer so that a press outside the scroll buttons can't keep an
                    // earlier repeat running.
                    this.timer1.Enabled = false;
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        private void JbFoldSel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // The timer is always turned off on release, even when the cursor has slid off the
                // button, so repeating stops on any mouse-up.
                this.timer1.Enabled = false;

                if (this.RectArray[10].IsInside(cursorX, cursorY))  //UP
                {
                    UpBttnMouseHdDn = false;
                }
                else if (this.RectArray[11].IsInside(cursorX, cursorY))  //PgUp
                {
                    PgUpBttnMouseHdDn = false;
                }
                else if (this.RectArray[18].IsInside(cursorX, cursorY))  //One Down 
                {
                    DnBttnMouseHdDn = false;

                }
                else if (this.RectArray[19].IsInside(cursorX, cursorY))  //Page Down
                {
                    PgDnBttnMouseHdDn = false;
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Moves the current cell of the visible grid up one row and keeps the same column. At row
        /// 0 it clears UpBttnMouseHdDn, so later timer ticks do nothing until the button is pressed
        /// again.
        /// </summary>
        private void Up()
        {
            if (this.dgv1.Visible)
            {
                if (this.dgv1.RowCount > 0)
                {
                    int arrInd = this.dgv1.CurrentRow.Index;
                    if (arrInd >= 1)
                    {
                        this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, arrInd - 1];
                    }
                    else
                    {
                        UpBttnMouseHdDn = false;
                    }
                }
            }
            else if (dgv2.Visible)
            {
                if (this.dgv2.RowCount > 0)
                {
                    int arrInd = this.dgv2.CurrentRow.Index;
                    if (arrInd >= 1)
                    {
                        this.dgv2.CurrentCell = this.dgv2[this.dgv2.CurrentCell.ColumnIndex, arrInd - 1];
                    }
                    else
                    {
                        UpBttnMouseHdDn = false;
                    }
                }
            }
         }

        /// <summary>
        /// Moves the current cell down one row. On a grid with 5 rows, the current index 4 fails 5
        /// &gt; 5, so the selection stays put and DnBttnMouseHdDn is cleared.
        /// </summary>
        private void Down()
        {
            if (this.dgv1.Visible)
            {
                if (this.dgv1.RowCount > 0)
                {
                    int arrInd = this.dgv1.CurrentRow.Index;
                    if (this.dgv1.RowCount > (arrInd + 1))
                    {
                        this.dgv1.CurrentCell = this.dgv1[this.dgv1.CurrentCell.ColumnIndex, arrInd + 1];
                    }
                    else
                    {
                        DnBttnMouseHdDn = false;
                    }
                }
            }
            else if (dgv2.Visible)
            {
                if (this.dgv2.RowCount > 0)
                {
                    int arrInd = this.dgv2.CurrentRow.Index;
                    if (this.dgv2.RowCount > (arrInd + 1))
                    {
                        this.dgv2.CurrentCell = this.dgv2[this.dgv2.CurrentCell.ColumnIndex, arrInd + 1];
                    }
                    else
                    {
                        DnBttnMouseHdDn = false;
                    };
                }
            }
        }

        /// <summary>
        /// Page scrolling is done by the WinAPI helper on the visible grid; it does not move the
        /// current cell as Up and Down do.
        /// </summary>
        private void PageUp()
        {
            if (this.dgv1.Visible)
            {
                Common.WinAPI.ScrollPageUp(dgv1);
            }
            else if (dgv2.Visible)
            {
                Common.WinAPI.ScrollPageUp(dgv2);
            }
        }

        private void PageDown()
        {
            if (this.dgv1.Visible)
            {
                Common.WinAPI.ScrollPageDown(dgv1);
            }
            else if (dgv2.Visible)
            {
                Common.WinAPI.ScrollPageDown(dgv2);
            }
        }

        /// <summary>
        /// Runs once per tick for every flag that is set; MouseDown leaves at most one set, so a
        /// single action repeats while the button is held.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Sets the interval to 50 ms on every tick, the same value the designer gives
                // timer1.
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                {
                    Up();
                }
                if (DnBttnMouseHdDn)
                {
                    Down();
                }
                if (PgUpBttnMouseHdDn)
                {
                    PageUp();
                }
                if (PgDnBttnMouseHdDn)
                {
                    PageDown();
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// The hand cursor over dgv1 cells shows that a double-click selects the row.
        /// </summary>
        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }

        /// <summary>
        /// Reads the pocket count a job needs from MaxPn.txt in its folder. A missing file gives 0,
        /// which passes the compatibility check for any machine pocket count of zero or more.
        /// </summary>
        private int GetJobFolderMaxPn(string jobFoldPath)
        {
            string MaxPnTxtFile = jobFoldPath + "\\MaxPn.txt";
            if (File.Exists(MaxPnTxtFile))
            {
                string FileStr = myFunctionModel.GetFileContent(MaxPnTxtFile);
                return myConvertor.ToInt32(FileStr);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Fills the unbound dgv2 from the TWIG subfolder, creating it first if absent. Each row
        /// gets the name, the last finished date from JobHistory and a Yes/No pocket fit. An error
        /// while listing leaves the grid as it was and puts the message in MsgLab.
        /// </summary>
        private void GetTWIGJobNameAndDate()
        {
            string foldSearchPat = myStaticVar.SAMJobsPath + "\\TWIG";
            string[] Directories;
            try
            {
                if (!Directory.Exists(foldSearchPat))
                {
                    Directory.CreateDirectory(foldSearchPat);
                }

                Directories = Directory.GetDirectories(foldSearchPat, "*");
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
                return;
            }

            int length = foldSearchPat.Length + 1;
            // Setting RowCount first creates every row, so the loop can write cells by index; a
            // rerun after a delete shrinks the grid the same way.
            this.dgv2.RowCount = Directories.Length;
            for (int i = 0; i < Directories.Length; i++)
            {
                // Drops the search path and the backslash after it: with a 12-character search
                // path, length is 13 and Substring(13) leaves only the last folder name.
                string foldername = Directories[i].Substring(length, Directories[i].Length - length);

                string foldPath = Path.GetFileName(Directories[i]);
                this.dgv2[0, i].Value = foldPath;

                string jbFold = GetTWIGJbLastFinishedDate(foldPath);
                this.dgv2[1, i].Value = jbFold;

                // Makes the active TWIG job the current row when it is present; otherwise the grid
                // keeps its default current cell.
                if ((foldername.Equals(JobSelect.JobFolderName)) && (JobSelect.JbSetup == "TWIG"))
                {
                    this.dgv2.CurrentCell = this.dgv2[0, i];
                }

                int jbMaxPn = GetJobFolderMaxPn(Directories[i]);
                // A job fits when its MaxPn is at most the machine's pockets, for example MaxPn 20
                // with 24 pockets gives Yes. A Yes colors all three cells green; a No colors only
                // the compatible cell red.
                if (jbMaxPn <= this.machine.Pocket)
                {
                    this.dgv2[2, i].Value ="Yes";
                    this.dgv2[0, i].Style.ForeColor = Color.Green;
                    this.dgv2[1, i].Style.ForeColor = Color.Green;
                    this.dgv2[2, i].Style.ForeColor = Color.Green;
                }
                else
                {
                    this.dgv2[2, i].Value = "No";
                    this.dgv2[2, i].Style.ForeColor = Color.Red;
                }

            }

        }

        /// <summary>
        /// Returns the Max of FinishDate over history rows for this folder whose MachineID starts
        /// with the chosen machine and tool type text. No matching rows yield DBNull, which shows
        /// as an empty date.
        /// </summary>
        private string GetTWIGJbLastFinishedDate(string jobName)
        {
            StringBuilder SQLCmd = new StringBuilder();
            SQLCmd.Append("SELECT Max([FinishDate]) FROM [dbo].[");
            SQLCmd.Append("JobHistory");
            SQLCmd.AppendLine("]");
            SQLCmd.Append("WHERE [JobFolder] ='");
            SQLCmd.Append(SqlEscape(jobName));
            SQLCmd.Append("' AND [MachineID] LIKE '");
            // SqlEscape guards the quotes only; the trailing % turns the value into a prefix
            // match.
            SQLCmd.Append(SqlEscape(myStaticVar.MachTlTypeChosen));
            SQLCmd.Append("%'");
            object oFinishDate;

            oFinishDate = SQLFunctions.SelectOneField(SQLCmd.ToString(), CaldeVo.Common.myStaticVar.ConnStrTWMDB);
            // An aggregate with no matching rows returns DBNull, which is checked before any date
            // conversion is attempted.
            if (oFinishDate == System.DBNull.Value)
            {
                return string.Empty;
            }

            DateTime FinishDate = myConvertor.ToDateTime(oFinishDate);
            return FinishDate.Date.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Builds a DataTable with columns Modified, Job Name and Last Finished from the
        /// controller's subfolders and binds it to dgv1. The current cell is moved to the active
        /// non-TWIG job, or to row 0 when none matches. A failed directory listing leaves the
        /// previous binding in place.
        /// </summary>
        private void GetFolderNameAndDate()
        {
            DataTable aDT = new DataTable();
            // An Image-typed column makes dgv1 create an image column when the table is bound, so
            // the sticker draws in column 0.
            aDT.Columns.Add(new DataColumn("Modified", typeof(System.Drawing.Image)));
            aDT.Columns.Add(new DataColumn("Job Name"));
            aDT.Columns.Add(new DataColumn("Last Finished"));
            string foldSearchPat = myStaticVar.SAMJobsPath + "\\" + this.machine.Controller;
            string[] Directories;            
            try
            {
                if (!Directory.Exists(foldSearchPat))
                {
                    Directory.CreateDirectory(foldSearchPat);
                }

                Directories = Directory.GetDirectories(foldSearchPat, "*");
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
                return;
            }

            int length = foldSearchPat.Length + 1;
            // Defaults to row 0, so with any folders present some row always becomes current.
            int curShwFoldI = 0;
            for (int i = 0; i < Directories.Length; i++)
            {
                Image modifiedImg = null;
                string foldername = Directories[i].Substring(length, Directories[i].Length - length);
                if (ChkCodeModified(Directories[i]))
                {
                    modifiedImg = edtStikerImg;
                }

                string foldPath = Path.GetFileName(Directories[i]);

                string jbFold = GetJbLastFinishedDate(foldPath);

                aDT.Rows.Add(modifiedImg, foldername, jbFold);

                // Only a non-TWIG active job is highlighted here; a TWIG job of the same name is
                // left to dgv2.
                if (foldername.Equals(JobSelect.JobFolderName) && JobSelect.JbSetup !="TWIG")
                {
                    curShwFoldI = i;
                }

            }

            // Column widths and NullValue are set after binding, because the columns only exist
            // once DataSource is set.
            this.dgv1.DataSource = aDT;
            this.dgv1.Columns[0].Width = 75;
            this.dgv1.Columns[1].Width = 245;
            this.dgv1.Columns[2].Width = 135;
            // Without this, an image cell holding null would draw the grid's default placeholder
            // picture instead of staying blank.
            this.dgv1.Columns[0].DefaultCellStyle.NullValue = null;

            // Setting CurrentCell on an empty grid would throw, so it is skipped when no folders
            // exist.
            if (aDT.Rows.Count > 0)
            {
                this.dgv1.CurrentCell = this.dgv1[1, curShwFoldI];
            }
        }

        /// <summary>
        /// Treats a folder as modified when it has an "Original Files" subfolder holding at least
        /// one file directly inside it; files in deeper subfolders are not counted.
        /// </summary>
        private bool ChkCodeModified(string folder)
        {
            string orgCodePath = folder + "\\Original Files";
            string lastDir = folder.Substring(folder.LastIndexOf("\\") + 1);
            if (Directory.Exists(orgCodePath))
            {
                string[] orgFiles = Directory.GetFiles(orgCodePath);
                if (orgFiles.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Latest FinishDate in JobHistory for this folder name on the machine's controller,
        /// formatted as month/day/four-digit year; no history gives an empty string.
        /// </summary>
        private string GetJbLastFinishedDate(string jobName)
        {
            StringBuilder SQLCmd = new StringBuilder();
            SQLCmd.Append("SELECT Max([FinishDate]) FROM [dbo].[");
            SQLCmd.Append("JobHistory");
            SQLCmd.AppendLine("]");
            SQLCmd.Append("WHERE [JobFolder] ='");
            SQLCmd.Append(SqlEscape(jobName));
            SQLCmd.Append("' AND [Controller] ='");
            SQLCmd.Append(SqlEscape(this.machine.Controller));
            SQLCmd.Append("'");
            object oFinishDate;

            oFinishDate = SQLFunctions.SelectOneField(SQLCmd.ToString(), CaldeVo.Common.myStaticVar.ConnStrTWMDB);
            if (oFinishDate == System.DBNull.Value)
            {
                return string.Empty;
            }

            DateTime FinishDate = myConvertor.ToDateTime(oFinishDate);
            return FinishDate.Date.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Decides which regions count as buttons, for the cursor shape and for DoubleClick. The
        /// nine fixed buttons always count, RectArray[0] counts only while pictureBox1 is hidden
        /// (the non-TWIG layout), and myRectArray[0] counts only in the advanced version.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.RectArray[1].IsInside(cursorX, cursorY) || this.RectArray[2].IsInside(cursorX, cursorY)
                || this.RectArray[3].IsInside(cursorX, cursorY) || this.RectArray[9].IsInside(cursorX, cursorY)
                || this.RectArray[10].IsInside(cursorX, cursorY) || this.RectArray[11].IsInside(cursorX, cursorY)
                || this.RectArray[17].IsInside(cursorX, cursorY) || this.RectArray[18].IsInside(cursorX, cursorY) || this.RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }
            else if (this.RectArray[0].IsInside(cursorX, cursorY) && this.pictureBox1.Visible == false)
            {
                return true;
            }
            else if (myRectArray[0].IsInside(cursorX, cursorY) && myStaticVar.AdvancedVer)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// A double-click on any spot that IsActiveRect does not treat as a button minimizes the
        /// form; one over a button does nothing here.
        /// </summary>
        private void JbFoldSel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);
                if (IsActiveRect(cursorX, cursorY))
                {
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        private void dgv1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            if (this.dgv1.Columns[e.ColumnIndex].Name == "LastUpdated")
            {
                e.Value = string.Format("{0:d}", e.Value);
            }
        }

        /// <summary>
        /// A double-click on a row behaves like the SelectJob button on the current row.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.SelectJobFn();
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// The advanced version opens SendFileFrm for this machine while the form is hidden. If
        /// that dialog ends with Exit set, this form exits too; otherwise it is shown again.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    CaldeVo.ToolTransfer.SendFileFrm aFrm = new CaldeVo.ToolTransfer.SendFileFrm(this.machine);
                    this.Hide();
                    aFrm.ShowDialog(this);
                    // The dialog is disposed only after its Exit flag has been read.
                    if (aFrm.Exit)
                    {
                        aFrm.Dispose();
                        this.ExitFn();
                    }
                    else
                    {
                        this.Show();
                        aFrm.Dispose();
                    }
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }       

        /// <summary>
        /// Disposes the designer container, which owns timer1, before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both grids, read-only and with full-row selection and 30-pixel rows. dgv1 gets no
        /// columns here, since they come from the bound DataTable, while dgv2 gets its three fixed
        /// columns. Also wires the grid events, the form's mouse events and timer1 at 50 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JbFoldSel));
            this.dgv1 = new CaldeVo.DataGridViewDoubleBuffer();
            this.MachineLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.PktLab = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.dgv2 = new CaldeVo.DataGridViewDoubleBuffer();
            this.JobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastFinishedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Compatible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeight = 40;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(152, 119);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(482, 610);
            this.dgv1.TabIndex = 2;
            this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv1_CellFormatting);
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            // 
            // MachineLabel
            // 
            this.MachineLabel.BackColor = System.Drawing.Color.Transparent;
            this.MachineLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.MachineLabel.Location = new System.Drawing.Point(53, 210);
            this.MachineLabel.Name = "MachineLabel";
            this.MachineLabel.Size = new System.Drawing.Size(62, 28);
            this.MachineLabel.TabIndex = 17;
            this.MachineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(42, 24);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 137;
            this.TlTypepic.TabStop = false;
            // 
            // PktLab
            // 
            this.PktLab.BackColor = System.Drawing.Color.Transparent;
            this.PktLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.PktLab.Location = new System.Drawing.Point(55, 329);
            this.PktLab.Name = "PktLab";
            this.PktLab.Size = new System.Drawing.Size(62, 28);
            this.PktLab.TabIndex = 139;
            this.PktLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(814, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 96);
            this.pictureBox1.TabIndex = 141;
            this.pictureBox1.TabStop = false;
            // 
            // LogoPic
            // 
            this.LogoPic.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic.Location = new System.Drawing.Point(42, 389);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(87, 52);
            this.LogoPic.TabIndex = 201;
            this.LogoPic.TabStop = false;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv2.ColumnHeadersHeight = 50;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.JobName,
            this.LastFinishedDate,
            this.Compatible});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.GridColor = System.Drawing.Color.Black;
            this.dgv2.Location = new System.Drawing.Point(151, 146);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 40;
            this.dgv2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.RowsDefaultCellStyle = dataGridViewCellStyle11;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.RowTemplate.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgv2.RowTemplate.Height = 30;
            this.dgv2.RowTemplate.ReadOnly = true;
            this.dgv2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(482, 610);
            this.dgv2.TabIndex = 202;
            // 
            // JobName
            // 
            this.JobName.HeaderText = "Job Name";
            this.JobName.Name = "JobName";
            this.JobName.ReadOnly = true;
            this.JobName.Width = 245;
            // 
            // LastFinishedDate
            // 
            this.LastFinishedDate.HeaderText = "Last Finished";
            this.LastFinishedDate.Name = "LastFinishedDate";
            this.LastFinishedDate.ReadOnly = true;
            // 
            // Compatible
            // 
            this.Compatible.HeaderText = "Machine Compatible";
            this.Compatible.Name = "Compatible";
            this.Compatible.ReadOnly = true;
            this.Compatible.Width = 110;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(634, 280);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(147, 155);
            this.pictureBox2.TabIndex = 203;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(34, 501);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(104, 223);
            this.pictureBox3.TabIndex = 204;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // JbFoldSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.LogoPic);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.PktLab);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.MachineLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "JbFoldSel";
            this.Text = "JobFolderSelect";
            this.Load += new System.EventHandler(this.JbFoldSel_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.JbFoldSel_MouseUp);
            this.DoubleClick += new System.EventHandler(this.JbFoldSel_DoubleClick);
            this.Click += new System.EventHandler(this.JbFoldSel_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.JbFoldSel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JbFoldSel_MouseMove);
            this.Controls.SetChildIndex(this.MachineLabel, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.PktLab, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.LogoPic, 0);
            this.Controls.SetChildIndex(this.dgv2, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controller folder grid bound to the DataTable from GetFolderNameAndDate; its column 1 is
        /// the job name.
        /// </summary>
        private CaldeVo.DataGridViewDoubleBuffer dgv1;
        private System.Windows.Forms.Label MachineLabel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox TlTypepic;
        private System.Windows.Forms.Label PktLab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox LogoPic;
        /// <summary>
        /// TWIG folder grid whose cells are written directly; its column 0 is the job name and
        /// column 2 holds the Yes/No pocket fit.
        /// </summary>
        private DataGridViewDoubleBuffer dgv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastFinishedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Compatible;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
  
    }
}
