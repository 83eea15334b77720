/*
 * Shows a tool type's job folders as a tree that loads as it is opened, lists the .SAM and .TWSE
 * files of the selected folder in a one-column grid, and previews the current file's text in a
 * read-only rich text box. Clicks, hovers and mouse holds are hit-tested against rectangles on the
 * form: RectArray from the base form and myRectArray here choose edit, exit, return, new-sheet and
 * delete actions, while held regions start timer1 to step the tree selection or timer2 to scroll
 * the preview. Selecting a node sets JobFullPath, which drives the file list and is written to the
 * MiscString table on closing under a key built from the tool type, so the next load reopens that
 * folder. Edit, delete and new-sheet actions are refused unless the current user type is "Master".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using CaldeVo;
using CaldeVo.Common;


namespace CaldeVo.JobControl
{
    public partial class JbSheetFolderFrm : my16BttnForm
    {
        /// <summary>
        /// Builds the array of this form's own hit rectangles and passes it to Co_ordinateInitial
        /// by ref, so that call may replace the array as well as change its entries. Load calls
        /// this first, before any mouse handler reads myRectArray.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { creatSheetRect, rgtArrowRect, lftArrowRect, delFileRect };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Read by Str16BttnFrmbName index in the click, hover and mouse-down and mouse-up
        /// handlers, so the order of entries set in myInitial decides which rectangle each enum
        /// name refers to.
        /// </summary>
        private MyRectangle[] myRectArray;

        private MyRectangle creatSheetRect = new MyRectangle(889, 501, 102, 222);
        private MyRectangle rgtArrowRect = new MyRectangle(34, 280, 102, 114);
        private MyRectangle lftArrowRect = new MyRectangle(34, 394, 102, 114);
        private MyRectangle delFileRect = new MyRectangle(34, 121, 102, 105);

        /// <summary>
        /// Folder whose files the grid lists: the jobs root on load, then the Tag of every node
        /// selected, and the value saved on closing.
        /// </summary>
        private string JobFullPath;
        /// <summary>
        /// Tree-navigation hold flags read by timer1_Tick; mouse-down sets one and clears the rest,
        /// and mouse-up clears all four.
        /// </summary>
        private bool UpBtnMouseHoldDn, DownBtnMouseHoldDn, RightBtnMouseHoldDn, LeftBtnMouseHoldDn;
        /// <summary>
        /// Name of the MiscString row that holds the last folder for the current tool type, built
        /// in Load.
        /// </summary>
        private string JbSheetFolderPath;

        /// <summary>
        /// Preview-scroll hold flags read by timer2_Tick.
        /// </summary>
        private bool UpBtnMouseHdDnFile, DnBtnMouseHdDnFile;

        /// <summary>
        /// Name of the file last loaded into the preview, taken from the current grid cell.
        /// </summary>
        private string fileName;

        public JbSheetFolderFrm()
		{
            InitializeComponent();
        }

        private void JbSheetFolderFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                // DoubleBuffered is protected on DataGridView, so it is set through reflection;
                // buffering cuts flicker, and the grid repaints often because each paint reloads
                // the preview.
                Type dgvType = typeof(DataGridView);
                dgvType.InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, dgv1, new object[] { true });

                myFunctionModel.GetTlTypePic(TlTypepic);
                // Example: tool type "X" gives the key "JbSheetFolderPathX", so each tool type
                // remembers its own folder.
                JbSheetFolderPath = "JbSheetFolderPath" + myStaticVar.MachTlTypeChosen;

                // The jobs root is also the folder ShowTree falls back to when the saved folder
                // does not exist.
                JobFullPath = myStaticVar.SAMJobsPath;
                // Scanning the disk is skipped in the designer.
                if (!DesignMode)
                {
                    GetDirectory();
                }
                // Must follow GetDirectory, because selecting the saved folder walks the nodes
                // that call created.
                ShowTree();
           }
            catch (Exception err)
            {
                myFunctionModel.TraceLineMsg(err.Message);
                MsgLab.Text = err.Message;
            }
            finally
            {
                // Runs in finally so the background is set even when loading fails part way.
                SetBkgImage();
            }
        }


        /// <summary>
        /// The image path is relative, so it resolves against the process's current directory; a
        /// failure only shows its message in MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\SheetFold-C.jpg");
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }


        }


        /// <summary>
        /// Reopens the folder saved for this tool type. A saved folder that no longer exists fails
        /// the Directory.Exists check, and the tree then opens at JobFullPath instead: the jobs
        /// root during Load, or the current folder when called after a new sheet dialog.
        /// </summary>
        private void ShowTree()
        {
            string strCmd1 = SQLFunctions.CmdSelect("MiscString", "Value", "Name", JbSheetFolderPath); ;
            string foldPath = myConvertor.ToString(SQLFunctions.SelectOneField(strCmd1, myStaticVar.ConnStrTWMDB));

            if (!Directory.Exists(foldPath))
            {
                TreeViewForPath(JobFullPath);
            }
            else
            {
                TreeViewForPath(foldPath);
            }

        }

        /// <summary>
        /// Selects the node for pathTemp, expanding each ancestor on the way, then makes current
        /// any grid row whose text equals the last path segment; with several matches the last one
        /// wins. An empty path leaves the grid with no rows, and any error goes to MsgLab.
        /// </summary>
        private void TreeViewForPath(string pathTemp)
        {
            try
            {
                if (pathTemp != "")
                {
                    SetSelectTNode(treeView1.Nodes, pathTemp, false);

                    for (int i = 0; i < dgv1.RowCount; i++)
                    {
                        if (dgv1[0, i].Value.ToString() == Path.GetFileName(pathTemp))
                        {
                            dgv1.CurrentCell = dgv1[0, i];
                        }
                    }
                }
                else
                {
                    SetDataGridView1Colum1(0);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Rebuilds the grid as Count blank white rows and sizes it to show at most six. Example
        /// with RowTemplate.Height 32: Count 4 gives height 128 and no scroll bar, Count 10 gives
        /// 192 with a vertical scroll bar, and Count 0 gives height 0.
        /// </summary>
        private void SetDataGridView1Colum1(int Count)
        {
            dgv1.RowCount = 0;
            for (int i = 0; i < Count; i++)
            {
                dgv1.RowCount += 1;
                dgv1[0, i].Value = String.Empty;
                dgv1[0, i].Style.BackColor = Color.White;
            }
            if (Count > 6)
            {
                dgv1.Height = 6 * dgv1.RowTemplate.Height;
            }
            else
            {
                dgv1.Height = Count * dgv1.RowTemplate.Height;
            }
            if (Count > 6)
            {
                dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            }
            else
            {
                dgv1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            }
         }


        /// <summary>
        /// Searches the collection, and recursively the children, for the node whose Tag equals
        /// path, treating any node whose Tag is a substring of path as an ancestor. Each ancestor
        /// is selected, which fires AfterSelect and reloads the file list, then passed to
        /// RightArrow. That expands it if collapsed, and the expand fires AfterExpand, which loads
        /// one more level, so the recursive call finds children filled in. Returns true once the
        /// exact node is selected.
        /// </summary>
        private bool SetSelectTNode(TreeNodeCollection node,string path,bool FoundFolderFlag)
        {
            foreach (TreeNode tn in node)
            {
                if (path.Contains(tn.Tag.ToString()) || FoundFolderFlag)
                {
                    if (tn.Tag.ToString().Equals(path))
                    {
                        if (treeView1.SelectedNode != null)
                        {
                            treeView1.SelectedNode.BackColor = Color.White;
                        }
                        treeView1.SelectedNode = tn;
                        treeView1.SelectedNode.BackColor = Color.LightGray;
                        return true;
                    }
                    else if (path.Contains(tn.Tag.ToString()))
                    {
                        if (treeView1.SelectedNode != null)
                        {
                            treeView1.SelectedNode.BackColor = Color.White;
                        }
                        treeView1.SelectedNode = tn;
                        treeView1.SelectedNode.BackColor = Color.LightGray;
                        RightArrow();

                        if (SetSelectTNode(tn.Nodes, path,true))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region CreatFolder
        /// <summary>
        /// Makes sure the jobs root exists, then replaces the whole tree with one root node for it,
        /// labelled with the tool type, and loads two levels below it.
        /// </summary>
        public void GetDirectory()
        {
            if (!Directory.Exists(JobFullPath))
            {
                Directory.CreateDirectory(JobFullPath);
            }
            treeView1.Nodes.Clear();
            TreeNode tnode = new TreeNode();

            tnode.Tag = myStaticVar.SAMJobsPath;
            tnode.Text = myStaticVar.MachTlTypeChosen;
            treeView1.Nodes.Add(tnode);
            ExploreTreeNode(tnode);
        }
        /// <summary>
        /// Loads the node's subfolders and each subfolder's own subfolders. The extra level gives
        /// children that have subfolders an expand glyph before they are opened; AfterExpand calls
        /// this again for each opened node to reach one level further.
        /// </summary>
        private void ExploreTreeNode(TreeNode node)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FillFileAndDir(node);
                foreach (TreeNode tnode in node.Nodes)
                {
                    FillFileAndDir(tnode);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// An error from one folder, such as a directory that cannot be read, is traced and skipped
        /// so the rest of the tree still loads.
        /// </summary>
        private void FillFileAndDir(TreeNode node)
        {
            try
            {
                GetDirectories(node);
            }
            catch (Exception err)
            {
                myFunctionModel.TraceLineMsg(err.Message);
            }
        }

        /// <summary>
        /// Replaces the node's children with one node per subfolder, sorted by full path; clearing
        /// first keeps repeated expands from adding duplicates. Tag keeps the full path, which the
        /// whole form uses as the folder location, while Text shows only the last segment.
        /// </summary>
        private void GetDirectories(TreeNode parentNode)
        {
            string[] subDirectory;
            subDirectory = Directory.GetDirectories(parentNode.Tag.ToString());
            Array.Sort(subDirectory);
            parentNode.Nodes.Clear();
            for (int i = 0; i < subDirectory.Length; i++)
            {
                TreeNode tnode = new TreeNode();
                tnode.Tag = subDirectory[i];
                tnode.Text = Path.GetFileName(subDirectory[i]);
                tnode.ImageIndex = 1;
                parentNode.Nodes.Add(tnode);
            }
        }

        #endregion

        #region DeleteFile Edit
        /// <summary>
        /// Deletes the current grid file if there is one, otherwise the selected folder with all
        /// its contents; both ask for confirmation first.
        /// </summary>
        private void DelFile()
        {
            if (TWformObject.Instance.user.UserType != "Master")
            {
                MsgLab.Text = "Only master can do it!";
                return;
            }

            string jobStr = treeView1.SelectedNode.Tag.ToString();

            if (((dgv1.CurrentRow != null)) && (dgv1[0, dgv1.CurrentRow.Index].Value != null))
            {
                WarnForm frm = new WarnForm("Are you sure to delete the file [" + dgv1[0, dgv1.CurrentRow.Index].Value + "] ?", "", "");
                frm.ShowDialog(this);
                if (frm.dialogResult == DialogResult.Yes)
                {
                    // The file path is rebuilt from the node's Tag and the grid text, then the
                    // list is reloaded so the deleted row disappears.
                    File.Delete(jobStr + "\\" + dgv1[0, dgv1.CurrentRow.Index].Value.ToString());
                    ShowFilesInFolder(jobStr);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                frm.Dispose();
            }
            else
            {
                 WarnForm frm = new WarnForm(" Are you sure to delete the folder [" + jobStr + "]?", "", "");
                frm.ShowDialog(this);
                if (frm.dialogResult == DialogResult.Yes)
                {
                    // The recursive delete removes subfolders and files; the node is removed as
                    // well so the tree matches the disk without a rescan.
                    Directory.Delete(jobStr, true);
                    treeView1.SelectedNode.Remove();
                    treeView1.Refresh();
                }
                frm.Dispose();
            }
        }


        /// <summary>
        /// Opens the current .TWSE file in SheetTlPlacementFrm with its name minus the extension
        /// and its full path. The extension test ignores case but Replace does not, so "a.twse" is
        /// passed as "a.twse".
        /// </summary>
        private void EditClick()
        {
            if (TWformObject.Instance.user.UserType != "Master")
            {
                MsgLab.Text = "Only Master can do it!";
                return;
            }

            if (!dgv1.CurrentCell.Value.ToString().ToUpper().EndsWith(".TWSE"))
            {
                MsgLab.Text = "Only '*.TWSE' files can be edited!";
                return;
            }

            SheetTlPlacementFrm frm = new SheetTlPlacementFrm(dgv1.CurrentCell.Value.ToString().Replace(".TWSE", ""), treeView1.SelectedNode.Tag.ToString() + "\\" + dgv1.CurrentCell.Value.ToString());
            ShowDialogForm(frm);
        }


        #endregion

        /// <summary>
        /// Hit-tests the click against the action regions in order; the first region that contains
        /// the point handles it, and any exception is shown in MsgLab.
        /// </summary>
        private void JbSheetFolderFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int Xcursor, YCursor;
                myFunctionModel.GetCursoXY(out Xcursor, out YCursor, e, MsgLab);
                if (RectArray[(int)a16BttnFrmbName.EditBt].IsInside(Xcursor, YCursor))
                {
                    EditClick();
                }
                else if (RectArray[(int)a16BttnFrmbName.ExitBt].IsInside(Xcursor, YCursor))
                {
                    ExitFn();
                }
                else if (RectArray[(int)a16BttnFrmbName.ReturnBt].IsInside(Xcursor, YCursor))
                {
                    ReturnFn();
                }
                else if (myRectArray[(int)Str16BttnFrmbName.NewSheet].IsInside(Xcursor, YCursor))
                {
                    if (TWformObject.Instance.user.UserType != "Master")
                    {
                        MsgLab.Text = "Only Master can do it!";
                        return;
                    }
                    // After the modal sheet dialog closes, the tree is collapsed and ShowTree
                    // walks back to the saved folder, or to JobFullPath when that folder no longer
                    // exists.
                    SheetSelFrm frm = new SheetSelFrm();
                    ShowDialogForm(frm);
                    treeView1.CollapseAll();
                    ShowTree();
                }
                else if (myRectArray[(int)Str16BttnFrmbName.DeleteBt].IsInside(Xcursor, YCursor))
                {
                    DelFile();
                }
            }
            catch (Exception err)
            {
                myFunctionModel.TraceLineMsg(err.Message);
                MsgLab.Text = err.Message;
            }

        }

        /// <summary>
        /// True when the point lies in any region that acts on a click or a hold; MouseMove uses it
        /// to pick the hand cursor and DoubleClick to avoid minimizing over a button.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[(int)a16BttnFrmbName.EditBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.ExitBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.ReturnBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.UpBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.DownBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.ZoomInBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.ZoomDnBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.ActionBt].IsInside(cursorX, cursorY)
                || RectArray[(int)a16BttnFrmbName.PrintBt].IsInside(cursorX, cursorY)
                || myRectArray[(int)Str16BttnFrmbName.NewSheet].IsInside(cursorX, cursorY)
                || myRectArray[(int)Str16BttnFrmbName.OprOrderSel].IsInside(cursorX, cursorY)
                || myRectArray[(int)Str16BttnFrmbName.OperAdd].IsInside(cursorX, cursorY)
                || myRectArray[(int)Str16BttnFrmbName.DeleteBt].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }


        private void JbSheetFolderFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (IsActiveRect(X, Y))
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
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Double-clicking outside every active region minimizes the form; a double-click on a
        /// region is ignored here.
        /// </summary>
        private void JbSheetFolderFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int Xcursor, YCursor;
                myFunctionModel.GetCursoXY(out Xcursor, out YCursor, e, MsgLab);
                if (IsActiveRect(Xcursor, YCursor))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Repeats the held tree move while the mouse is down. The first tick comes after the
        /// timer's starting Interval, 100 ms by default; setting 50 here spaces every later step 50
        /// ms apart, and the value stays 50 for later holds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Interval = 50;
            if (UpBtnMouseHoldDn)
            {
                UpArrow();
            }
            if (DownBtnMouseHoldDn)
            {
                DownArrow();
            }
            if (RightBtnMouseHoldDn)
            {
                RightArrow();
            }
            if (LeftBtnMouseHoldDn)
            {
                LeftArrow();
            }
        }

        /// <summary>
        /// Moves the selection to the row drawn just above: the parent when there is no previous
        /// sibling, the deepest last visible descendant of an expanded previous sibling, or else
        /// the previous sibling. At the root nothing changes.
        /// </summary>
        private void UpArrow()
        {
            treeView1.Focus();
            TreeNode tn = treeView1.SelectedNode;
            if (tn.PrevNode == null)
            {
                tn = tn.Parent;
                if (tn != null)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        treeView1.SelectedNode.BackColor = Color.White;
                    }
                    treeView1.SelectedNode = tn;
                    treeView1.SelectedNode.BackColor = Color.LightGray;
                }
            }
            else
            {
                if (tn.PrevNode.IsExpanded)
                {
                    tn = tn.PrevNode.LastNode;
                    UpArrowForTree(treeView1, tn);
                }
                else
                {
                    if (treeView1.SelectedNode != null)
                    {
                        treeView1.SelectedNode.BackColor = Color.White;
                    }
                    treeView1.SelectedNode = tn.PrevNode;
                    treeView1.SelectedNode.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Descends through LastNode while the node is expanded, so the node selected is the last
        /// visible row under it.
        /// </summary>
        private void UpArrowForTree(TreeView tv, TreeNode tn)
        {
            if (tn.IsExpanded)
            {
                tn = tn.LastNode;
                UpArrowForTree(tv, tn);
            }
            else
            {
                tv.SelectedNode.BackColor = Color.White;
                tv.SelectedNode = tn;
                tv.SelectedNode.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Climbs until it reaches a node with a next sibling and selects that sibling, which is
        /// the next visible row after a collapsed node or the end of a branch; at the last row of
        /// the tree nothing changes.
        /// </summary>
        private void DownArrowForTree(TreeView tv, TreeNode tn)
        {
            if (tn.NextNode == null)
            {
                tn = tn.Parent;
                if (tn != null)
                {
                    DownArrowForTree(tv, tn);
                }
            }
            else
            {
                tv.SelectedNode.BackColor = Color.White;
                tv.SelectedNode = tn.NextNode;
                tv.SelectedNode.BackColor = Color.LightGray;
            }
        }


        /// <summary>
        /// Steps into the first child of an expanded node, otherwise moves to the next visible row
        /// through DownArrowForTree.
        /// </summary>
        private void DownArrow()
        {
            treeView1.Focus();
            if (treeView1.SelectedNode.IsExpanded)
            {
                if (treeView1.SelectedNode != null)
                {
                    treeView1.SelectedNode.BackColor = Color.White;
                }
                treeView1.SelectedNode = treeView1.SelectedNode.FirstNode;
                treeView1.SelectedNode.BackColor = Color.LightGray;
            }
            else
            {
                DownArrowForTree(treeView1, treeView1.SelectedNode);
            }
        }

        /// <summary>
        /// A collapsed node is expanded, which fires AfterExpand to load the next level; an
        /// expanded node hands the selection to its first child. SetSelectTNode relies on the
        /// expand branch to fill in each ancestor.
        /// </summary>
        private void RightArrow()
        {
            treeView1.Focus();
            if (treeView1.SelectedNode.IsExpanded)
            {
                if (treeView1.SelectedNode != null)
                {
                    treeView1.SelectedNode.BackColor = Color.White;
                }
                treeView1.SelectedNode = treeView1.SelectedNode.FirstNode;
                treeView1.SelectedNode.BackColor = Color.LightGray;
            }
            else
            {
                treeView1.SelectedNode.Expand();
            }
        }

        /// <summary>
        /// Collapses an expanded node; on a collapsed one moves to the parent, and at the root does
        /// nothing.
        /// </summary>
        private void LeftArrow()
        {
            treeView1.Focus();
            if (treeView1.SelectedNode.IsExpanded)
            {
                treeView1.SelectedNode.Collapse();
            }
            else
            {
                if (treeView1.SelectedNode.Parent != null)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        treeView1.SelectedNode.BackColor = Color.White;
                    }
                    treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                    treeView1.SelectedNode.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Every selection, whether by mouse, arrow region or SetSelectTNode, makes the node's Tag
        /// the current folder. JobFullPath must be set before ShowFilesInFolder, which lists
        /// JobFullPath rather than its argument.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            JobFullPath = tn.Tag.ToString();
            JobFolderLabel.Text = tn.Text;
            ShowFilesInFolder(tn.Tag.ToString());
            treeView1.SelectedNode.BackColor = Color.LightGray;
        }

        #region ShowFilesInFolder

        /// <summary>
        /// Clears the preview and grid, then lists *.SAM files followed by *.TWSE files. Example: 3
        /// SAM and 2 TWSE files give 5 rows, SAM at 0 to 2 and TWSE at 3 and 4. The argument is
        /// only checked for existence. Because "*.SAM" has a three-letter extension, Windows
        /// matching also returns longer extensions that begin with SAM.
        /// </summary>
        private void ShowFilesInFolder(string folderPath)
        {
            richTextBoxEx1.Text = String.Empty;
            dgv1.RowCount = 0;
            if (Directory.Exists(folderPath))
            {
                string[] files = Directory.GetFiles(JobFullPath, "*.SAM");
                string[] files2 = Directory.GetFiles(JobFullPath, "*.TWSE");

                int Count = files.Length + files2.Length;
                SetDataGridView1Colum1(Count);
                int i = 0;

                AddFilesTodgv1(ref i, files);
                AddFilesTodgv1(ref i, files2);

                if ((dgv1.RowCount > 0))
                {
                    // Makes the first file current so the Paint handler previews it.
                    dgv1.CurrentCell = dgv1[0, 0];
                }
            }
        }

        /// <summary>
        /// i is shared across calls, so the second list continues after the rows of the first. Only
        /// the file name is shown, or after ':' when there is no backslash.
        /// </summary>
        private void AddFilesTodgv1(ref int i, string[] files)
        {
            string strTemp;
            foreach (string fName in files)
            {
                if (fName.Contains("\\"))
                {
                    strTemp = Path.GetFileName(fName);
                }
                else
                {
                    strTemp = fName.Substring(fName.LastIndexOf(":") + 1);
                }
                // The rows were created beforehand by SetDataGridView1Colum1 with the combined
                // count, so i stays within range.
                dgv1[0, i].Value = strTemp;
                i = i + 1;
            }
        }

        #endregion
        #region SAMFile

        /// <summary>
        /// Scrolls the preview by one WinAPI step per tick while a scroll region is held; the
        /// interval follows the same 50 ms pattern as timer1.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                timer2.Interval = 50;
                if (UpBtnMouseHdDnFile)
                {
                    Up();
                }
                if (DnBtnMouseHdDnFile)
                {
                    Down();
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void Up()
        {
            CaldeVo.Common.WinAPI.ScrollUp(this.richTextBoxEx1);

        }

        private void Down()
        {
            CaldeVo.Common.WinAPI.ScrollDown(this.richTextBoxEx1);

        }

        #endregion

        /// <summary>
        /// Repaints the outgoing node white so only one node keeps the grey highlight, including
        /// when the user clicks a node directly.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode != null)
                {
                    treeView1.SelectedNode.BackColor = Color.White;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Loads the grandchildren of the expanded node so its children show whether they can be
        /// expanded.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TreeNode tn = e.Node;
                ExploreTreeNode(tn);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                ShowFileContent();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Loads the current grid file into the preview, or clears it when there is no current cell
        /// or value. The file is read from the selected node's folder, and names ending in TXT
        /// without a dot also pass the test.
        /// </summary>
        private void ShowFileContent()
        {
            if (dgv1.CurrentCell == null || dgv1.CurrentCell.Value == null)
            {
                richTextBoxEx1.Text = "";
                return;
            }
            if (dgv1.RowCount > 0)
            {
                fileName = dgv1.CurrentCell.Value.ToString();
                if (fileName.ToUpper().EndsWith(".SAM") || fileName.ToUpper().EndsWith(".TWSE")
                    || fileName.ToUpper().EndsWith("TXT"))
                {
                    string FilePath = treeView1.SelectedNode.Tag.ToString() + @"\" + fileName;
                    richTextBoxEx1.Text = myFunctionModel.GetFileContent(FilePath);
                }
                else
                {
                    richTextBoxEx1.Text = "";
                }
            }
        }

        /// <summary>
        /// Wired to both KeyDown and KeyUp; by KeyUp the current row has already moved, so the
        /// preview follows the arrow keys.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ShowFileContent();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Reloads the preview on every repaint, which also covers current-cell changes made in
        /// code, such as row 0 being chosen in ShowFilesInFolder; the file is read again on each
        /// paint.
        /// </summary>
        private void dgv1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ShowFileContent();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Starts the repeat for a held region. Each branch sets one direction flag and clears the
        /// others, and the two if chains are tested separately, so a match in the second chain
        /// overrides one in the first. A press outside both preview-scroll regions stops timer2.
        /// </summary>
        private void JbSheetFolderFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                if (myRectArray[(int)Str16BttnFrmbName.OprOrderSel].IsInside(X, Y))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    RightBtnMouseHoldDn = true;
                    LeftBtnMouseHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (myRectArray[(int)Str16BttnFrmbName.OperAdd].IsInside(X, Y))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = false;
                    RightBtnMouseHoldDn = false;
                    LeftBtnMouseHoldDn = true;
                    timer1.Enabled = true;
                }
                if (RectArray[(int)a16BttnFrmbName.UpBt].IsInside(X, Y))
                {
                    UpBtnMouseHoldDn = true;
                    DownBtnMouseHoldDn = false;
                    RightBtnMouseHoldDn = false;
                    LeftBtnMouseHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[(int)a16BttnFrmbName.DownBt].IsInside(X, Y))
                {
                    UpBtnMouseHoldDn = false;
                    DownBtnMouseHoldDn = true;
                    RightBtnMouseHoldDn = false;
                    LeftBtnMouseHoldDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[(int)a16BttnFrmbName.ZoomInBt].IsInside(X, Y))
                {
                    timer2.Enabled = true;
                    UpBtnMouseHdDnFile = true;
                    DnBtnMouseHdDnFile = false;
                }
                else if (RectArray[(int)a16BttnFrmbName.ActionBt].IsInside(X, Y))
                {
                    timer2.Enabled = true;
                    UpBtnMouseHdDnFile = false;
                    DnBtnMouseHdDnFile = true;
                }
                else
                {
                    timer2.Enabled = false;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void JbSheetFolderFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                // Scrolling and tree repeating always stop on release, wherever the pointer is.
                timer2.Enabled = false;
                timer1.Enabled = false;
                UpBtnMouseHoldDn = false;
                DownBtnMouseHoldDn = false;
                RightBtnMouseHoldDn = false;
                LeftBtnMouseHoldDn = false;
                if (myRectArray[(int)Str16BttnFrmbName.OprOrderSel].IsInside(X, Y))
                {
                    RightBtnMouseHoldDn = false;
                }
                else if (myRectArray[(int)Str16BttnFrmbName.OperAdd].IsInside(X, Y))
                {
                    LeftBtnMouseHoldDn = false;
                }
                if (RectArray[(int)a16BttnFrmbName.UpBt].IsInside(X, Y))
                {
                    UpBtnMouseHoldDn = false;
                }
                else if (RectArray[(int)a16BttnFrmbName.DownBt].IsInside(X, Y))
                {
                    DownBtnMouseHoldDn = false;
                }
                else if (RectArray[(int)a16BttnFrmbName.ZoomInBt].IsInside(X, Y))
                {
                    UpBtnMouseHdDnFile = false;
                }
                else if (RectArray[(int)a16BttnFrmbName.ActionBt].IsInside(X, Y))
                {
                    DnBtnMouseHdDnFile = false;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        #region JobSheet Folder Path

        /// <summary>
        /// Stores JobFullPath under name: it tries an update first and inserts a new row when the
        /// update does not report exactly one changed row, as on the first save for a tool type.
        /// </summary>
        private void SavePath(string name)
        {
            string strCmd1 = SQLFunctions.CmdUpdateOneVal("MiscString", "Value", JobFullPath, "Name", name); ;
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strCmd1) != 1)
            {
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value", name, JobFullPath);
            }

        }

        #endregion

        /// <summary>
        /// Saves the current folder so the next Load opens it; failures are only traced, so the
        /// form still closes.
        /// </summary>
        private void JbSheetFolderFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SavePath(JbSheetFolderPath);
            }
            catch (Exception err)
            {
                myFunctionModel.TraceLineMsg(err.Message);
            }
        }
    }
}
