/*
 * Lets the user pick or type a job folder under the TWIG directory, shows that folder's sheet
 * files (.TWSE) in six numbered slots, and creates or renames those files on save. The folder box
 * drives everything: its TextChanged handler, fed by the combo box or the on-screen keyboard,
 * calls GetJobFiles, which fills the slot boxes and date labels from disk and then snapshots the
 * slot names. Each slot's TextChanged copies its text into progNameN. UpdateSavePic compares these
 * with oriProgNameN and the createJobF flag, and hides NSavepic when there is something to save.
 * Save passes each slot through ChkNameFmtSaveFile and SaveJbFile, which keep one file per
 * "-N.TWSE" suffix, and then reloads from disk. Clicks on the form background are hit-tested
 * against rectangles to save, exit, open notes or open the placement form for the selected slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CaldeVo.JobControl
{
    public class SheetSelFrm : CaldeVo.Common.PadBaseForm
    {
        /// <summary>
        /// Root folder holding one subfolder per job. It is set in Load to the jobs path plus
        /// "\TWIG" and created if absent, and every file path in the form is built from it.
        /// </summary>
        private string TWIGpath;
        /// <summary>
        /// Set when the user starts entering a new folder name and cleared when a folder is picked
        /// from the combo box or after Save. While it is true and the folder box is non-empty,
        /// UpdateSavePic treats the form as having unsaved changes.
        /// </summary>
        private bool createJobF = false;
        /// <summary>
        /// On-screen keyboard editor. Its myTxtBox is the box that keyboard clicks edit, and the
        /// rest of the form also reads it as the currently selected slot, or the folder box.
        /// </summary>
        private CaldeVo.Common.KeyBoardEditBase kb = new CaldeVo.Common.KeyBoardEditBase();
        /// <summary>
        /// Kept equal to JbFolderNameEx.Text by that box's TextChanged handler; empty means no
        /// folder, which GetJobFiles and Save treat as nothing to do.
        /// </summary>
        private string foldName = "";
        /// <summary>
        /// oriProgName1..6 hold the slot names as last loaded or saved, and progName1..6 mirror the
        /// slot boxes live; a pair that differs marks that slot as changed for UpdateSavePic and
        /// ChkNameFmtSaveFile.
        /// </summary>
        private string oriProgName1 = "";
        private string progName1 = "";
        private string oriProgName2 = "";
        private string progName2 = "";
        private string oriProgName3 = "";
        private string progName3 = "";
        private string oriProgName4 = "";
        private string progName4 = "";
        private string oriProgName5 = "";
        private string progName5 = "";
        private string oriProgName6 = "";
        private string progName6 = "";
        /// <summary>
        /// Slot number from the caller, "001" to "006"; Load preselects that slot, and an empty
        /// value leaves the folder box as the keyboard target.
        /// </summary>
        private string index = string.Empty;
        /// <summary>
        /// Hit area for starting new-folder entry by clicking on the form; myInitial passes it to
        /// Co_ordinateInitial for adjustment before any hit test uses it.
        /// </summary>
        private MyRectangle CreateJbNameRect = new MyRectangle(413, 12, 380, 50);
        /// <summary>
        /// Holds CreateJbNameRect so Co_ordinateInitial can adjust it by ref; the click,
        /// double-click and mouse-move handlers read element 0, so it must be built in Load first.
        /// </summary>
        private MyRectangle[] myRectArray;
        private System.ComponentModel.IContainer components;
        private Label DateLabel5;
        private Label DateLabel4;
        private Label DateLabel6;
        private Label DateLabel3;
        private Label DateLabel2;
        private Label DateLabel1;
        private PictureBox NSavepic;
        private CaldeVo.Common.TextBoxEx JbFolderNameEx;
        private CaldeVo.Common.TextBoxEx fileBoxEx001;
        private CaldeVo.Common.TextBoxEx fileBoxEx002;
        private CaldeVo.Common.TextBoxEx fileBoxEx003;
        private CaldeVo.Common.TextBoxEx fileBoxEx004;
        private CaldeVo.Common.TextBoxEx fileBoxEx005;
        private CaldeVo.Common.TextBoxEx fileBoxEx006;
        private CaldeVo.Common.RichTextBoxEx richTextBoxEx1;
        private DoubleBufferPanel doubleBufferPanel1;
        protected PictureBox ShiftPic;
        private Label CloseLab;
        private Label SaveCloseLab;
        private ComboBox comboBox1;
        private PictureBox TlTypepic;

        /// <summary>
        /// Leaves foldName and index empty, so Load selects a folder only when the TWIG directory
        /// holds exactly one, and selects no slot.
        /// </summary>
        public SheetSelFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// //sheet selection
        /// </summary>
        /// <param name="jbFolderName"></param>
        public SheetSelFrm(string jbFolderName, string index)
        {
            // jbFolderName seeds foldName, which GetJobFolders uses to select the matching combo
            // item; index chooses the slot that gets focus in Load.
            InitializeComponent();
            this.foldName = jbFolderName;
            this.index = index;
        }

        /// <summary>
        /// Must run before any hit test, because the click, double-click and mouse-move handlers
        /// all index myRectArray.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { CreateJbNameRect };
            CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _cp = base.CreateParams;
                _cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return _cp;
            }
        }

        /// <summary>
        /// Order matters here. myInitial must come before any hit test, and TWIGpath must be set
        /// before GetJobFolders lists it. GetJobFolders may select a combo item, whose handler
        /// fills the folder box and loads the slots before the index switch below reads slot text.
        /// The background is set in finally so it is applied even when an earlier step throws.
        /// </summary>
        private void SheetSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                this.TWIGpath = CaldeVo.Common.myStaticVar.SAMJobsPath + @"\TWIG";
                if (!System.IO.Directory.Exists(this.TWIGpath))
                {//if the path not exists, create the folder
                    System.IO.Directory.CreateDirectory(this.TWIGpath);
                }
                CaldeVo.Common.myFunctionModel.GetNSavePic(NSavepic);//picture savenew position
                CaldeVo.Common.myFunctionModel.GetTlTypePic(TlTypepic);

                // Selecting an item here raises comboBox1_SelectedIndexChanged, which fills
                // JbFolderNameEx and loads the six slots.
                GetJobFolders();
                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CAM-kbd.jpg");
                ShiftPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\Shift.jpg");
                // The keyboard starts hidden; the branches below reopen it only when the
                // preselected slot is empty, so that a name can be typed.
                KeyBoardClose();

                UpdateSavePic();
                MsgLab.BringToFront();
                // The folder box is the default target; a recognised index below moves the target
                // to a slot.
                kb.myTxtBox = JbFolderNameEx;
                #region open file when in double program edit
                // Example: index "003" highlights fileBoxEx003 and makes it the target; if the
                // folder holds no "-3.TWSE" file, that box is empty, so the keyboard opens and the
                // preview is cleared. An unrecognised index matches no case and leaves the folder
                // box as target.
                if (index != string.Empty)
                {
                    switch (index)
                    {
                        case ("001"):
                            ChangeColor(fileBoxEx001);
                            kb.myTxtBox = fileBoxEx001;
                            if (kb.myTxtBox.Text == string.Empty)
                            {
                                KeyBoardShown();
                                EmptyRichTextBoxEx1();
                            }
                            break;
                        case ("002"):
                            ChangeColor(fileBoxEx002);
                            kb.myTxtBox = fileBoxEx002;
                            if (kb.myTxtBox.Text == string.Empty)
                            {
                                KeyBoardShown();
                                EmptyRichTextBoxEx1();
                            }
                            break;
                        case ("003"):
                            ChangeColor(fileBoxEx003);
                            kb.myTxtBox = fileBoxEx003;
                            if (kb.myTxtBox.Text == string.Empty)
                            {
                                KeyBoardShown();
                                EmptyRichTextBoxEx1();
                            }
                            break;
                        case ("004"):
                            ChangeColor(fileBoxEx004);
                            kb.myTxtBox = fileBoxEx004;
                            if (kb.myTxtBox.Text == string.Empty)
                            {
                                KeyBoardShown();
                                EmptyRichTextBoxEx1();
                            }
                            break;
                        case ("005"):
                            ChangeColor(fileBoxEx005);
                            kb.myTxtBox = fileBoxEx005;
                            if (kb.myTxtBox.Text == string.Empty)
                            {
                                KeyBoardShown();
                                EmptyRichTextBoxEx1();
                            }
                            break;
                        case ("006"):
                            ChangeColor(fileBoxEx006);
                            kb.myTxtBox = fileBoxEx006;
                            if (kb.myTxtBox.Text == string.Empty)
                            {
                                KeyBoardShown();
                                EmptyRichTextBoxEx1();
                            }
                            break;
                    }
                }
                #endregion
                // Focuses whichever box the keyboard now edits.
                this.ActiveControl = kb.myTxtBox;
            }
            catch (Exception ex)
            {
                // Errors are shown in MsgLab instead of ending the load; every handler in the form
                // follows this pattern.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        #region clear or save job

        /// <summary>
        /// clear all job label(job1-job6)
        /// </summary>
        private void ClearJobLabel()
        {
            // Emptying the boxes sets every progNameN to "" through the TextChanged handlers;
            // ResetOriVal then copies these into oriProgNameN, so cleared slots do not count as
            // changes.
            fileBoxEx001.Text = string.Empty;
            fileBoxEx002.Text = string.Empty;
            fileBoxEx003.Text = string.Empty;
            fileBoxEx004.Text = string.Empty;
            fileBoxEx005.Text = string.Empty;
            fileBoxEx006.Text = string.Empty;

            DateLabel1.Text = string.Empty;
            DateLabel2.Text = string.Empty;
            DateLabel3.Text = string.Empty;
            DateLabel4.Text = string.Empty;
            DateLabel5.Text = string.Empty;
            DateLabel6.Text = string.Empty;

            ResetOriVal();
            UpdateSavePic();
        }

        /// <summary>
        /// //show different job files in different label XXX+(numbers) means this is a work file
        /// </summary>
        private void GetJobFiles()
        {
            // Clears first, so slots without a matching file end up empty instead of keeping names
            // from the previous folder.
            ClearJobLabel();

            // An empty foldName leaves all slots cleared.
            if (this.foldName == "") return;
            string jbFoldPath = this.TWIGpath + @"\" + foldName;
            // Only the length of this string is used: 7, which is the length of every "-N.TWSE"
            // ending.
            string extension = "-1.TWSE";
            int extnLeng = extension.Length;
            string[] jbArray = new string[6];
            // Up to six entries are filled; unfilled entries stay null and are skipped below.
            JobSelect.GetFileNames(jbFoldPath, ref jbArray, MsgLab, ".TWSE");
            int i;//exclude .TWSE location
            int k;//exclude filename location
            int kk;
            string extn;//exclude .TWSE
            string filename;
            foreach (string jb in jbArray)
            {
                if (jb != null)
                {
                    // Example: for jb = "...\TWIG\JobA\Plate-2.TWSE", extn is the last 7
                    // characters, "-2.TWSE"; k points just before "Plate-2.TWSE", kk = 12 - 5 = 7,
                    // and filename = "Plate-2". A slot therefore shows the name with its "-N" part
                    // but without ".TWSE".
                    i = jb.Length - extnLeng;
                    k = jb.LastIndexOf(Path.GetFileName(jb)) - 1;
                    kk = jb.Substring(k + 1).Length - ".TWSE".Length;
                    extn = jb.Substring(i, extnLeng);
                    filename = jb.Substring(k + 1, kk);
                    // A file ending in anything other than "-1" to "-6" matches no case and is not
                    // shown; when two files share a suffix, the later one in jbArray overwrites
                    // the earlier.
                    switch (extn)
                    {
                        case ("-1.TWSE"):
                            fileBoxEx001.Text = filename;
                            DateLabel1.Text = GetFileLastModifiedTime(jb);
                            break;
                        case ("-2.TWSE"):
                            fileBoxEx002.Text = filename;
                            DateLabel2.Text = GetFileLastModifiedTime(jb);
                            break;
                        case ("-3.TWSE"):
                            fileBoxEx003.Text = filename;
                            DateLabel3.Text = GetFileLastModifiedTime(jb);
                            break;
                        case ("-4.TWSE"):
                            fileBoxEx004.Text = filename;
                            DateLabel4.Text = GetFileLastModifiedTime(jb);
                            break;
                        case ("-5.TWSE"):
                            fileBoxEx005.Text = filename;
                            DateLabel5.Text = GetFileLastModifiedTime(jb);
                            break;
                        case ("-6.TWSE"):
                            fileBoxEx006.Text = filename;
                            DateLabel6.Text = GetFileLastModifiedTime(jb);
                            break;
                    }
                }
            }
            // Setting the box texts has already updated progNameN; copying them to oriProgNameN
            // marks the loaded state as unchanged.
            ResetOriVal();
        }

        /// <summary>
        /// Snapshot taken after loading or clearing; after it, UpdateSavePic reports pending work
        /// only through createJobF until a slot is edited.
        /// </summary>
        private void ResetOriVal()
        {
            oriProgName1 = progName1;
            oriProgName2 = progName2;
            oriProgName3 = progName3;
            oriProgName4 = progName4;
            oriProgName5 = progName5;
            oriProgName6 = progName6;

            UpdateSavePic();
        }

        private string GetFileLastModifiedTime(string filePath)
        {
            // Formats the file's last write time for the slot's date label.
            return CaldeVo.Common.myFunctionModel.ChangeDatetimeToDateString(System.IO.File.GetLastWriteTime(filePath));
        }

        /// <summary>
        /// Any failure loading the image is reported in MsgLab instead of propagating.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\SheetSel-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Hides the shift indicator with the panel; it reappears only after a keyboard click that
        /// leaves kb.Shift true.
        /// </summary>
        private void KeyBoardClose()
        {
            doubleBufferPanel1.Visible = false;
            ShiftPic.Visible = false;
        }
        private void KeyBoardShown()
        {
            doubleBufferPanel1.Visible = true;
        }
        private void EmptyRichTextBoxEx1()
        {
            richTextBoxEx1.Text = string.Empty;
        }

        #endregion

        #region similar events
        /// <summary>
        /// Rectangles are tested in order and the first match wins, so base-form rectangles take
        /// priority over the folder-name area where they overlap. RectArray belongs to the base
        /// form.
        /// </summary>
        private void SheetSelFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);//get cursor positon

                if (this.RectArray[0].IsInside(cursorX, cursorY))//save and return
                {
                    // A hidden NSavepic means UpdateSavePic found pending changes, so Save runs
                    // before NextClick opens the placement form; otherwise the form opens straight
                    // away.
                    if (!this.NSavepic.Visible)
                        Save();
                    NextClick();
                }
                else if (this.RectArray[2].IsInside(cursorX, cursorY))
                {//return to last menu
                    ExitFn();
                }
                else if (this.RectArray[3].IsInside(cursorX, cursorY))
                {//return to last menu
                    ReturnFn();
                }
                #region RectArray[11] Notes
                else if (this.RectArray[11].IsInside(cursorX, cursorY))
                {
                    // The notes form gets the folder path and the text of whichever box the
                    // keyboard targets, slot or folder box; nothing opens when that text is empty.
                    if (kb.myTxtBox != null && kb.myTxtBox.Text != string.Empty)
                    {
                        JbNotesFrm jbNotesFrm = new JbNotesFrm(this.TWIGpath + @"\" + foldName, kb.myTxtBox.Text);
                        ShowDialogForm(jbNotesFrm);
                    }
                }
                #endregion
                else if (this.RectArray[19].IsInside(cursorX, cursorY))
                {
                    KeyBoardShown();
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    CreatJbNameClickFn();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Click(RectArray[0]) [Save and return]
        /// </summary>
        private void NextClick()
        {
            // Refuses with a message when no slot is targeted (the keyboard still points at the
            // folder box) or when the slot is empty.
            if (kb.myTxtBox == null || kb.myTxtBox == JbFolderNameEx)
            {
                MsgLab.Text = "Please select a job file first!";
                return;
            }
            if (kb.myTxtBox.Text == string.Empty)
            {
                MsgLab.Text = "Please create a name first!";
                return;
            }

            string oldName = kb.myTxtBox.Text;
            ///open new form TLPlacement
            SheetTlPlacementFrm sheetTlPlaceFrmX = new SheetTlPlacementFrm(oldName, this.TWIGpath + @"\" + JbFolderNameEx.Text + @"\" + kb.myTxtBox.Text + @".TWSE");
            ShowDialogForm(sheetTlPlaceFrmX);
        }

        /// <summary>
        /// Shows the hand cursor over exactly the areas reported by IsActiveRect; coordinates come
        /// straight from the mouse event.
        /// </summary>
        private void SheetSelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (IsActiveRect(cursorX, cursorY))
                {
                    CaldeVo.Common.myFunctionModel.SetHandCursor(this);
                }
                else
                    CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A double-click outside every active area minimizes the form; inside one it returns, so
        /// double-clicking a button does not also minimize.
        /// </summary>
        private void SheetSelFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY))
                    return;
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Must list the same areas that SheetSelFrm_Click reacts to. An area added only to the
        /// click handler would show the arrow cursor, and a double-click on it would minimize the
        /// form.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.RectArray[0].IsInside(cursorX, cursorY) ||
                this.RectArray[2].IsInside(cursorX, cursorY) ||
                this.RectArray[3].IsInside(cursorX, cursorY) ||
                this.RectArray[11].IsInside(cursorX, cursorY)||
                this.RectArray[19].IsInside(cursorX, cursorY)||
                myRectArray[0].IsInside(cursorX, cursorY)
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared Click handler for all six slots. The clicked slot is highlighted before the
        /// folder check, so it stays highlighted even when the click is refused.
        /// </summary>
        private void textBoxExClick(object sender, EventArgs e)
        {
            try
            {
                ChangeColor(sender as CaldeVo.Common.TextBoxEx);
                if (JbFolderNameEx.Text == string.Empty)
                {
                    MsgLab.Text = "Please select or create a job folder name first!";
                    return;
                }
                CleanUpMsg();
                CaldeVo.Common.TextBoxEx txBox = sender as CaldeVo.Common.TextBoxEx;
                // This slot now receives keyboard input and is the one that NextClick and the
                // notes area act on.
                kb.myTxtBox = txBox;
                // An empty slot opens the keyboard for typing a new name; a named slot loads its
                // file into the preview instead.
                if (txBox.Text == string.Empty)
                {
                    KeyBoardShown();
                    EmptyRichTextBoxEx1();
                }
                else//show content in rich txbox
                {
                    GetFileContent();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Loads the preview only when a folder is named and the target is a non-empty slot;
        /// otherwise the preview is left as it was. Activated also calls this, which refreshes the
        /// preview after a dialog closes.
        /// </summary>
        private void GetFileContent()
        {
            if (JbFolderNameEx.Text != string.Empty && kb.myTxtBox != null && kb.myTxtBox != JbFolderNameEx && kb.myTxtBox.Text != string.Empty)
            {
                richTextBoxEx1.Text = CaldeVo.Common.myFunctionModel.GetFileContent(this.TWIGpath + @"\" + JbFolderNameEx.Text + @"\" + kb.myTxtBox.Text + @".TWSE");
                // Moves the view to the caret position after the text is replaced.
                richTextBoxEx1.ScrollToCaret();
            }
        }

        private void SetAllWhiteColor()
        {
            CaldeVo.Common.myFunctionModel.SetWhiteColor(fileBoxEx001);
            CaldeVo.Common.myFunctionModel.SetWhiteColor(fileBoxEx002);
            CaldeVo.Common.myFunctionModel.SetWhiteColor(fileBoxEx003);
            CaldeVo.Common.myFunctionModel.SetWhiteColor(fileBoxEx004);
            CaldeVo.Common.myFunctionModel.SetWhiteColor(fileBoxEx005);
            CaldeVo.Common.myFunctionModel.SetWhiteColor(fileBoxEx006);
        }
        /// <summary>
        /// Whitens all six slots before marking one khaki, so at most one slot is highlighted at a
        /// time.
        /// </summary>
        private void ChangeColor(CaldeVo.Common.TextBoxEx tbx)
        {
            SetAllWhiteColor();
            CaldeVo.Common.myFunctionModel.SetKhakiColor(tbx);
        }

        #endregion

        #region KeyBoard part
        private void doubleBufferPanel1_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // The panel's top offset is added to Y before the click reaches
                // KeyBdEditBaseClick; X is passed unchanged.
                cursorY = cursorY + doubleBufferPanel1.Location.Y;
                kb.KeyBdEditBaseClick(cursorX, cursorY);
                // The indicator follows kb.Shift after every key press.
                if (kb.Shift)
                {
                    ShiftPic.Visible = true;
                }
                else
                    ShiftPic.Visible = false;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Save also closes the keyboard and reloads the slots when it finishes.
        /// </summary>
        private void SaveCloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ed)
            {
                MsgLab.Text = ed.Message;
            }
        }

        private void CloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                KeyBoardClose();
            }
            catch (Exception ed)
            {
                MsgLab.Text = ed.Message;
            }
        }

        /// <summary>
        /// The indicator can only be clicked while visible; clicking it turns shift off in both the
        /// picture and kb.
        /// </summary>
        private void ShiftPic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (ShiftPic.Visible == true)
                {
                    ShiftPic.Visible = false;
                    kb.Shift = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region textbox events·

        /// <summary>
        /// //set the picture save
        /// </summary>
        private void UpdateSavePic()
        {
            // A hidden NSavepic means there is something to save. Example: slot 2 is loaded as
            // "Plate-2" and the user types "Plate-2x"; progName2 then differs from oriProgName2,
            // so the picture hides. Typing "Plate-2" again shows it. New-folder mode with a
            // non-empty name also hides it.
            if ((createJobF && JbFolderNameEx.Text != string.Empty)
                ||
                (oriProgName1 != progName1
                || oriProgName2 != progName2
                || oriProgName3 != progName3
                || oriProgName4 != progName4
                || oriProgName5 != progName5
                || oriProgName6 != progName6))
            {
                this.NSavepic.Visible = false;
            }
            else
            {
                this.NSavepic.Visible = true;
            }
        }

        /// <summary>
        /// Runs on every keystroke. A name matching an existing folder loads its slots; an unknown
        /// name clears them, so typing a new folder name shows six empty slots.
        /// </summary>
        private void JbFolderNameEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                foldName = JbFolderNameEx.Text;
                if (System.IO.Directory.Exists(this.TWIGpath + @"\" + foldName))
                {
                    GetJobFiles();
                }
                else
                    ClearJobLabel();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each slot's TextChanged handler does the same: it mirrors the slot into its progNameN
        /// and refreshes the save picture.
        /// </summary>
        private void fileBoxEx001_TextChanged(object sender, EventArgs e)
        {
            try
            {
                progName1 = fileBoxEx001.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void fileBoxEx002_TextChanged(object sender, EventArgs e)
        {
            try
            {
                progName2 = fileBoxEx002.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void fileBoxEx003_TextChanged(object sender, EventArgs e)
        {
            try
            {
                progName3 = fileBoxEx003.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void fileBoxEx004_TextChanged(object sender, EventArgs e)
        {
            try
            {
                progName4 = fileBoxEx004.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Handles fileBoxEx005, as wired in InitializeComponent; textBoxEx2_TextChanged likewise
        /// handles fileBoxEx006.
        /// </summary>
        private void textBoxEx1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                progName5 = fileBoxEx005.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                progName6 = fileBoxEx006.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clearing the folder box clears the slots through its TextChanged handler; the folder
        /// list is then rebuilt.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                SetAllWhiteColor();
                JbFolderNameEx.Text = string.Empty;
                GetJobFolders();
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears first so repeated calls do not duplicate entries. If exactly one subfolder exists
        /// it is selected automatically; otherwise foldName is selected when set. Either selection
        /// raises SelectedIndexChanged, which reloads the slots.
        /// </summary>
        private void GetJobFolders()
        {
            comboBox1.Items.Clear();

            if (System.IO.Directory.Exists(this.TWIGpath))
            {
                string[] jbFoldPaths = Directory.GetDirectories(this.TWIGpath);
                string folderName;
                foreach (var jbFoldPath in jbFoldPaths)
                {
                    folderName = Path.GetFileName(jbFoldPath);
                    comboBox1.Items.Add(folderName);
                }
                if (comboBox1.Items.Count == 1)
                {
                    comboBox1.SelectedItem = comboBox1.Items[0];
                }
                else if (foldName != string.Empty)
                {
                    comboBox1.SelectedItem = foldName;
                }
            }
        }

        private void Save()
        {
            // Without a folder name there is nowhere to write, so nothing is saved.
            if (foldName == "")
            {
                MsgLab.Text = "Please select or create a job folder name first!";
                return;
            }

            string jbFoldPath = this.TWIGpath + @"\" + foldName;
            // Creating the directory first makes a newly typed folder real before any file is
            // written into it.
            CreateFolderDir(jbFoldPath);

            // Slots are processed in turn from 1 to 6; each call touches only its own slot's
            // suffix.
            ChkNameFmtSaveFile(ref progName1, ref oriProgName1, "1", jbFoldPath);
            ChkNameFmtSaveFile(ref progName2, ref oriProgName2, "2", jbFoldPath);
            ChkNameFmtSaveFile(ref progName3, ref oriProgName3, "3", jbFoldPath);
            ChkNameFmtSaveFile(ref progName4, ref oriProgName4, "4", jbFoldPath);
            ChkNameFmtSaveFile(ref progName5, ref oriProgName5, "5", jbFoldPath);
            ChkNameFmtSaveFile(ref progName6, ref oriProgName6, "6", jbFoldPath);
            // A newly typed folder name only appears in the combo box once its directory exists.
            // The list is therefore rebuilt after CreateFolderDir, and the new folder is selected.
            // Selecting it reloads the slots from disk, so this comes after the slots are saved.
            if (createJobF)
            {
                createJobF = false;
                GetJobFolders();
                comboBox1.SelectedItem = foldName;
            }
            // Reloading from disk replaces the typed names with the names of the files that now
            // exist.
            KeyBoardClose();
            GetJobFiles();
            UpdateSavePic();
        }

        /// <summary>
        /// Acts only on slots that are non-empty and changed, and makes the name end in "-N", where
        /// N is the slot number. For slot 3: "Plate-3" is kept, "Plate-" becomes "Plate-3", "Plate"
        /// becomes "Plate-3", and "Plate-2" becomes "Plate-2-3". The adjusted name goes back to the
        /// caller through ref.
        /// </summary>
        private void ChkNameFmtSaveFile(ref string progName, ref string oriProgName, string jbSqNo, string jbFoldPath)
        {
            if (progName != "" && oriProgName != progName)
            {
                string extn = "-" + jbSqNo;
                if (progName.EndsWith(extn))
                {
                    SaveJbFile(jbFoldPath, progName, extn + ".TWSE", oriProgName);
                }
                else if (progName.EndsWith("-"))
                {
                    SaveJbFile(jbFoldPath, progName + jbSqNo, extn + ".TWSE", oriProgName);
                    progName = progName + jbSqNo;
                }
                else
                {
                    SaveJbFile(jbFoldPath, progName + extn, extn + ".TWSE", oriProgName);
                    progName = progName + extn;
                }
                // Marks the slot as unchanged for UpdateSavePic.
                oriProgName = progName;
            }
        }

        private void CreateFolderDir(string path)
        {
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// ///save jobs
        /// </summary>
        /// <param name="jbFoldPath"></param>
        /// <param name="newName"></param>
        /// <param name="suffix"></param>
        /// <param name="oriProgName"></param>
        private void SaveJbFile(string jbFoldPath, string newName, string suffix, string oriProgName)
        {
            // Keeps at most one file per suffix in the folder. The file named oriProgName is kept
            // for renaming and every other file with the suffix is collected for deletion. If any
            // others exist, a confirmation dialog runs; No returns with nothing changed. Example:
            // Plate-1.TWSE and Old-1.TWSE exist and slot 1 changes from "Plate-1" to "Base-1";
            // after Yes, Old-1.TWSE is deleted and Plate-1.TWSE is moved to Base-1.TWSE.
            bool renameTo1F = false;
            // suffix is "-N.TWSE", so the pattern matches only files belonging to this slot
            // number.
            string[] jbFiles = Directory.GetFiles(jbFoldPath, "*" + suffix);
            List<string> sameExtFiles = new List<string>();
            if (jbFiles.Length > 0)
            {
                #region if number of same job type is more than 1,remove others
                string sameExtFileNames = string.Empty;
                for (int i = 0; i < jbFiles.Length; i++)
                {
                    string jbName1 = Path.GetFileName(jbFiles[i]);
                    // Drops ".TWSE" so the name can be compared with slot names, which are stored
                    // without it.
                    jbName1 = jbName1.Replace(".TWSE", "");
                    if (jbName1 == oriProgName)
                    {
                        renameTo1F = true;
                        continue;
                    }
                    else
                    {
                        sameExtFiles.Add(jbName1);
                        if (sameExtFileNames == string.Empty)
                            sameExtFileNames += jbName1;
                        else
                            sameExtFileNames += "," + jbName1;
                    }
                }
                if (sameExtFileNames != string.Empty)
                {
                    if (renameTo1F)
                        sameExtFileNames = "There should be only one file with the suffix [" + suffix + "] in the folder [" + jbFoldPath + "]. All other files [" + sameExtFileNames + "] with the same suffix will be deleted before the file [" + oriProgName + "]  is renamed as [" + newName + "]! Would you like to do that?";
                    else
                        sameExtFileNames = "There should be only one file with the suffix [" + suffix + "] in the folder [" + jbFoldPath + "]. All files [" + sameExtFileNames + "] with the same suffix will be deleted before the new file [" + newName + "] is saved! Would you like to do that?";
                    WarnForm warnFormX = new WarnForm(sameExtFileNames, "", "");
                    // The form stays hidden while the modal dialog is open and is shown again in
                    // both branches.
                    this.Hide();
                    warnFormX.ShowDialog(this);

                    if (warnFormX.dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        base.Show();
                        warnFormX.Dispose();
                        for (int i = 0; i < sameExtFiles.Count; i++)
                        {
                            File.Delete(jbFoldPath + @"\" + sameExtFiles[i] + @".TWSE");
                        }
                    }
                    else
                    {
                        base.Show();
                        warnFormX.Dispose();
                        return;
                    }
                }

                #endregion
            }
            // Renaming keeps the existing file's contents; with nothing to rename, an empty file
            // is created unless one with the new name already exists.
            if (renameTo1F)
            {
                File.Move(jbFoldPath + @"\" + oriProgName + ".TWSE", jbFoldPath + @"\" + newName + ".TWSE");
            }
            else
            {
                string jbFileName = jbFoldPath + @"\" + newName + ".TWSE";
                if (!System.IO.File.Exists(jbFileName))
                {
                    // Closing the stream returned by File.Create releases the handle so the new
                    // file is not left open.
                    System.IO.File.Create(jbFileName).Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// //choose the job Filedel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_Click(object sender, EventArgs e)
        {
            try
            {
                CreatJbNameClickFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Picking an existing folder leaves new-folder mode. Copying the name into the folder box
        /// loads the slots through its TextChanged handler, the preview is cleared, and GetJobFiles
        /// loads them again. A null selection throws and is reported in MsgLab.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                createJobF = false;
                JbFolderNameEx.Text = comboBox1.SelectedItem.ToString();
                JbFolderNameEx.Focus();
                CaldeVo.Common.myFunctionModel.SetCursorToEnd(JbFolderNameEx);
                richTextBoxEx1.Text = string.Empty;
                GetJobFiles();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void JbFolderNameEx_Click(object sender, EventArgs e)
        {
            try
            {
                CreatJbNameClickFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Enters new-folder mode. createJobF is set first, so the UpdateSavePic calls made while
        /// clearing already see it. It clears the slots and folder box, points the keyboard at the
        /// folder box and drops the list open, so an existing folder can still be chosen; choosing
        /// one resets the flag.
        /// </summary>
        private void CreatJbNameClickFn()
        {
            createJobF = true;
            SetAllWhiteColor();
            CleanUpMsg();

            ClearJobLabel();
            CaldeVo.Common.TextBoxEx JbFolderNameEx = this.JbFolderNameEx;
            JbFolderNameEx.Text = string.Empty;
            KeyBoardShown();
            kb.myTxtBox = JbFolderNameEx;
            comboBox1.DroppedDown = true;
        }
        /// <summary>
        /// Refreshes the preview each time the form regains focus, for example after the placement
        /// or notes dialog closes.
        /// </summary>
        private void SheetSelFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                GetFileContent();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the placement form without saving; the picture is visible only when UpdateSavePic
        /// finds nothing pending.
        /// </summary>
        private void NSavepic_Click(object sender, EventArgs e)
        {
            try
            {
                NextClick();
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
        /// Builds the layout and wires events: all six slots share textBoxExClick, each slot has
        /// its own TextChanged handler, and both the combo box and the folder box start new-folder
        /// entry on click.
        /// </summary>
        private void InitializeComponent()
        {
            this.DateLabel5 = new System.Windows.Forms.Label();
            this.DateLabel4 = new System.Windows.Forms.Label();
            this.DateLabel6 = new System.Windows.Forms.Label();
            this.DateLabel3 = new System.Windows.Forms.Label();
            this.DateLabel2 = new System.Windows.Forms.Label();
            this.DateLabel1 = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.JbFolderNameEx = new CaldeVo.Common.TextBoxEx();
            this.fileBoxEx001 = new CaldeVo.Common.TextBoxEx();
            this.fileBoxEx002 = new CaldeVo.Common.TextBoxEx();
            this.fileBoxEx003 = new CaldeVo.Common.TextBoxEx();
            this.fileBoxEx004 = new CaldeVo.Common.TextBoxEx();
            this.fileBoxEx005 = new CaldeVo.Common.TextBoxEx();
            this.fileBoxEx006 = new CaldeVo.Common.TextBoxEx();
            this.richTextBoxEx1 = new CaldeVo.Common.RichTextBoxEx();
            this.doubleBufferPanel1 = new DoubleBufferPanel();
            this.ShiftPic = new System.Windows.Forms.PictureBox();
            this.CloseLab = new System.Windows.Forms.Label();
            this.SaveCloseLab = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.doubleBufferPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.SuspendLayout();
            // 
            // DateLabel5
            // 
            this.DateLabel5.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel5.Location = new System.Drawing.Point(244, 348);
            this.DateLabel5.Name = "DateLabel5";
            this.DateLabel5.Size = new System.Drawing.Size(134, 42);
            this.DateLabel5.TabIndex = 41;
            this.DateLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel5, "Click here to show job history");
            // 
            // DateLabel4
            // 
            this.DateLabel4.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel4.Location = new System.Drawing.Point(244, 303);
            this.DateLabel4.Name = "DateLabel4";
            this.DateLabel4.Size = new System.Drawing.Size(134, 42);
            this.DateLabel4.TabIndex = 40;
            this.DateLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel4, "Click here to show job history");
            // 
            // DateLabel6
            // 
            this.DateLabel6.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel6.Location = new System.Drawing.Point(244, 393);
            this.DateLabel6.Name = "DateLabel6";
            this.DateLabel6.Size = new System.Drawing.Size(134, 42);
            this.DateLabel6.TabIndex = 39;
            this.DateLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel6, "Click here to show job history");
            // 
            // DateLabel3
            // 
            this.DateLabel3.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel3.Location = new System.Drawing.Point(244, 256);
            this.DateLabel3.Name = "DateLabel3";
            this.DateLabel3.Size = new System.Drawing.Size(134, 42);
            this.DateLabel3.TabIndex = 38;
            this.DateLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel3, "Click here to show job history");
            // 
            // DateLabel2
            // 
            this.DateLabel2.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel2.Location = new System.Drawing.Point(244, 213);
            this.DateLabel2.Name = "DateLabel2";
            this.DateLabel2.Size = new System.Drawing.Size(134, 39);
            this.DateLabel2.TabIndex = 37;
            this.DateLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel2, "Click here to show job history");
            // 
            // DateLabel1
            // 
            this.DateLabel1.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel1.Location = new System.Drawing.Point(244, 171);
            this.DateLabel1.Name = "DateLabel1";
            this.DateLabel1.Size = new System.Drawing.Size(134, 38);
            this.DateLabel1.TabIndex = 36;
            this.DateLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.DateLabel1, "Click here to show job history");
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 264;
            this.NSavepic.TabStop = false;
            this.NSavepic.Click += new System.EventHandler(this.NSavepic_Click);
            // 
            // JbFolderNameEx
            // 
            this.JbFolderNameEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JbFolderNameEx.Location = new System.Drawing.Point(418, 33);
            this.JbFolderNameEx.Name = "JbFolderNameEx";
            this.JbFolderNameEx.Size = new System.Drawing.Size(284, 26);
            this.JbFolderNameEx.TabIndex = 0;
            this.JbFolderNameEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.JbFolderNameEx.TextChanged += new System.EventHandler(this.JbFolderNameEx_TextChanged);
            this.JbFolderNameEx.Click += new System.EventHandler(this.JbFolderNameEx_Click);
            // 
            // fileBoxEx001
            // 
            this.fileBoxEx001.BackColor = System.Drawing.SystemColors.Window;
            this.fileBoxEx001.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBoxEx001.Location = new System.Drawing.Point(490, 177);
            this.fileBoxEx001.Name = "fileBoxEx001";
            this.fileBoxEx001.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.fileBoxEx001.Size = new System.Drawing.Size(275, 29);
            this.fileBoxEx001.TabIndex = 2;
            this.fileBoxEx001.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fileBoxEx001.TextChanged += new System.EventHandler(this.fileBoxEx001_TextChanged);
            this.fileBoxEx001.Click += new System.EventHandler(this.textBoxExClick);
            // 
            // fileBoxEx002
            // 
            this.fileBoxEx002.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBoxEx002.Location = new System.Drawing.Point(490, 217);
            this.fileBoxEx002.Name = "fileBoxEx002";
            this.fileBoxEx002.Size = new System.Drawing.Size(275, 29);
            this.fileBoxEx002.TabIndex = 3;
            this.fileBoxEx002.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fileBoxEx002.TextChanged += new System.EventHandler(this.fileBoxEx002_TextChanged);
            this.fileBoxEx002.Click += new System.EventHandler(this.textBoxExClick);
            // 
            // fileBoxEx003
            // 
            this.fileBoxEx003.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBoxEx003.Location = new System.Drawing.Point(490, 261);
            this.fileBoxEx003.Name = "fileBoxEx003";
            this.fileBoxEx003.Size = new System.Drawing.Size(275, 29);
            this.fileBoxEx003.TabIndex = 4;
            this.fileBoxEx003.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fileBoxEx003.TextChanged += new System.EventHandler(this.fileBoxEx003_TextChanged);
            this.fileBoxEx003.Click += new System.EventHandler(this.textBoxExClick);
            // 
            // fileBoxEx004
            // 
            this.fileBoxEx004.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBoxEx004.Location = new System.Drawing.Point(490, 308);
            this.fileBoxEx004.Name = "fileBoxEx004";
            this.fileBoxEx004.Size = new System.Drawing.Size(275, 29);
            this.fileBoxEx004.TabIndex = 5;
            this.fileBoxEx004.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fileBoxEx004.TextChanged += new System.EventHandler(this.fileBoxEx004_TextChanged);
            this.fileBoxEx004.Click += new System.EventHandler(this.textBoxExClick);
            // 
            // fileBoxEx005
            // 
            this.fileBoxEx005.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBoxEx005.Location = new System.Drawing.Point(490, 354);
            this.fileBoxEx005.Name = "fileBoxEx005";
            this.fileBoxEx005.Size = new System.Drawing.Size(275, 29);
            this.fileBoxEx005.TabIndex = 6;
            this.fileBoxEx005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fileBoxEx005.TextChanged += new System.EventHandler(this.textBoxEx1_TextChanged);
            this.fileBoxEx005.Click += new System.EventHandler(this.textBoxExClick);
            // 
            // fileBoxEx006
            // 
            this.fileBoxEx006.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBoxEx006.Location = new System.Drawing.Point(490, 399);
            this.fileBoxEx006.Name = "fileBoxEx006";
            this.fileBoxEx006.Size = new System.Drawing.Size(275, 29);
            this.fileBoxEx006.TabIndex = 7;
            this.fileBoxEx006.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fileBoxEx006.TextChanged += new System.EventHandler(this.textBoxEx2_TextChanged);
            this.fileBoxEx006.Click += new System.EventHandler(this.textBoxExClick);
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.BackColor = System.Drawing.Color.White;
            this.richTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxEx1.Location = new System.Drawing.Point(492, 504);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.ReadOnly = true;
            this.richTextBoxEx1.Size = new System.Drawing.Size(268, 246);
            this.richTextBoxEx1.TabIndex = 272;
            this.richTextBoxEx1.Text = "";
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.Controls.Add(this.ShiftPic);
            this.doubleBufferPanel1.Controls.Add(this.CloseLab);
            this.doubleBufferPanel1.Controls.Add(this.SaveCloseLab);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(-1, 469);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(1026, 300);
            this.doubleBufferPanel1.TabIndex = 273;
            this.doubleBufferPanel1.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
            // 
            // ShiftPic
            // 
            this.ShiftPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShiftPic.Location = new System.Drawing.Point(9, 12);
            this.ShiftPic.Name = "ShiftPic";
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            this.ShiftPic.TabIndex = 25;
            this.ShiftPic.TabStop = false;
            this.ShiftPic.Visible = false;
            this.ShiftPic.Click += new System.EventHandler(this.ShiftPic_Click);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Location = new System.Drawing.Point(886, 83);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(129, 60);
            this.CloseLab.TabIndex = 1;
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // SaveCloseLab
            // 
            this.SaveCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveCloseLab.Location = new System.Drawing.Point(886, 13);
            this.SaveCloseLab.Name = "SaveCloseLab";
            this.SaveCloseLab.Size = new System.Drawing.Size(129, 60);
            this.SaveCloseLab.TabIndex = 0;
            this.SaveCloseLab.Click += new System.EventHandler(this.SaveCloseLab_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(417, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(306, 28);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.Click += new System.EventHandler(this.comboBox1_Click);
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(14, 11);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 274;
            this.TlTypepic.TabStop = false;
            // 
            // SheetSelFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.richTextBoxEx1);
            this.Controls.Add(this.fileBoxEx006);
            this.Controls.Add(this.fileBoxEx005);
            this.Controls.Add(this.fileBoxEx004);
            this.Controls.Add(this.fileBoxEx003);
            this.Controls.Add(this.fileBoxEx002);
            this.Controls.Add(this.fileBoxEx001);
            this.Controls.Add(this.JbFolderNameEx);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.DateLabel5);
            this.Controls.Add(this.DateLabel4);
            this.Controls.Add(this.DateLabel6);
            this.Controls.Add(this.DateLabel3);
            this.Controls.Add(this.DateLabel2);
            this.Controls.Add(this.DateLabel1);
            this.Controls.Add(this.comboBox1);
            this.Name = "SheetSelFrm";
            this.Text = "SheetSelFrm";
            this.Load += new System.EventHandler(this.SheetSelFrm_Load);
            this.DoubleClick += new System.EventHandler(this.SheetSelFrm_DoubleClick);
            this.Activated += new System.EventHandler(this.SheetSelFrm_Activated);
            this.Click += new System.EventHandler(this.SheetSelFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SheetSelFrm_MouseMove);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.DateLabel1, 0);
            this.Controls.SetChildIndex(this.DateLabel2, 0);
            this.Controls.SetChildIndex(this.DateLabel3, 0);
            this.Controls.SetChildIndex(this.DateLabel6, 0);
            this.Controls.SetChildIndex(this.DateLabel4, 0);
            this.Controls.SetChildIndex(this.DateLabel5, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.JbFolderNameEx, 0);
            this.Controls.SetChildIndex(this.fileBoxEx001, 0);
            this.Controls.SetChildIndex(this.fileBoxEx002, 0);
            this.Controls.SetChildIndex(this.fileBoxEx003, 0);
            this.Controls.SetChildIndex(this.fileBoxEx004, 0);
            this.Controls.SetChildIndex(this.fileBoxEx005, 0);
            this.Controls.SetChildIndex(this.fileBoxEx006, 0);
            this.Controls.SetChildIndex(this.richTextBoxEx1, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.doubleBufferPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
