using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /// <summary>
    /// Folder browser screen: a tree of the computer's folders (treeView1), the files of the
    /// selected folder (dgv1) and its name (JobFolderLabel). Buttons 1 and 9 of the left column
    /// (RectArray[4] and [12]) move up and down the tree, also when held; the subclasses place
    /// the right/left arrows and their own actions. The last folder used is kept in MiscString
    /// under a name of the subclass's choice (SavePath, read back in ShowTree).
    /// </summary>
    public class ExplorerForm : PadBaseForm
    {
        /// <summary>
        /// Name of the form to return to, set by the caller before it opens an explorer screen.
        /// </summary>
        public static string CallClassType = "";

        #region Fields
        /// <summary>
        /// Tag of the top node, which stands for the computer and is no folder.
        /// </summary>
        private const string RootTag = "root";

        protected TreeView treeView1;
        protected DataGridView dgv1;
        protected ProgressBar progressBar1;
        protected Timer timer1;
        protected Label JobFolderLabel;
        protected PictureBox NSavepic;
        private DataGridViewTextBoxColumn FileCol;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The selected folder, as SetPathStr gives it.
        /// </summary>
        protected string JobFullPath = "";
        protected bool UpBtnMouseHoldDn, DownBtnMouseHoldDn, RightBtnMouseHoldDn, LeftBtnMouseHoldDn;

        /// <summary>
        /// The two large buttons of the left column, which the subclasses give a meaning
        /// (BackupDBFrm: backup and restore).
        /// </summary>
        protected MyRectangle[] myRectArray;
        private MyRectangle LftCol1Rect = new MyRectangle(34, 280, 102, 114);
        private MyRectangle LftCol2Rect = new MyRectangle(34, 394, 102, 114);
        #endregion

        public ExplorerForm()
        {
            try
            {
                InitializeComponent();
                myRectArray = new MyRectangle[] { LftCol1Rect, LftCol2Rect };
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region Tree
        /// <summary>
        /// Opens the tree at the folder the screen starts in. The subclasses read the folder they
        /// saved last.
        /// </summary>
        protected virtual void ShowTree()
        {
            TreeViewForPath(@"C:\");
        }

        /// <summary>
        /// Turns a folder of the tree into the path the screen works with.
        /// </summary>
        protected virtual string SetPathStr(string pathTemp)
        {
            return pathTemp;
        }

        /// <summary>
        /// The top node and one node per drive. On a system without drive letters (Mono) the C:
        /// tree of the program's folder stands for the drive.
        /// </summary>
        private void FillRoot()
        {
            treeView1.Nodes.Clear();
            TreeNode root = new TreeNode("My Computer");
            root.Tag = RootTag;
            foreach (string drive in Directory.GetLogicalDrives())
            {
                if (drive.Length == 3 && drive[1] == ':' && drive[2] == '\\')
                    root.Nodes.Add(NewFolderNode(drive, drive.Substring(0, 2)));
            }
            if (root.Nodes.Count == 0)
                root.Nodes.Add(NewFolderNode(@"C:\", "C:"));
            treeView1.Nodes.Add(root);
            root.Expand();
        }

        private static TreeNode NewFolderNode(string path, string text)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = path;
            return node;
        }

        /// <summary>
        /// Fills node with its sub-folders. A folder that can't be read stays empty.
        /// </summary>
        private void FillFolders(TreeNode node)
        {
            string path = node.Tag.ToString();
            if (path == RootTag)
                return;
            node.Nodes.Clear();
            try
            {
                string[] dirs = Directory.GetDirectories(path);
                Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                foreach (string dir in dirs)
                {
                    // The child path is built here, so it keeps '\' whatever the system returns.
                    string name = Path.GetFileName(dir);
                    node.Nodes.Add(NewFolderNode(path.TrimEnd('\\') + "\\" + name, name));
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Loads the children of the node and theirs, so that a child with sub-folders shows
        /// its expand mark.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (e.Node.Tag.ToString() != RootTag)
                    FillFolders(e.Node);
                foreach (TreeNode child in e.Node.Nodes)
                    FillFolders(child);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the tree down to pathTemp and selects the deepest folder of it that exists.
        /// </summary>
        protected void TreeViewForPath(string pathTemp)
        {
            try
            {
                if (treeView1.Nodes.Count == 0)
                    FillRoot();
                TreeNode node = treeView1.Nodes[0];
                string target = (pathTemp ?? "").TrimEnd('\\');
                bool deeper = target != "";
                while (deeper)
                {
                    deeper = false;
                    node.Expand();
                    foreach (TreeNode child in node.Nodes)
                    {
                        string tag = child.Tag.ToString().TrimEnd('\\');
                        bool same = string.Equals(tag, target, StringComparison.OrdinalIgnoreCase);
                        if (same || target.StartsWith(tag + "\\", StringComparison.OrdinalIgnoreCase))
                        {
                            node = child;
                            deeper = !same;
                            break;
                        }
                    }
                }
                if (treeView1.SelectedNode == node)
                    SelectFolder(node);
                else
                    treeView1.SelectedNode = node;
                node.EnsureVisible();
            }
            catch (Exception ex)
            {
                ShowMgs(ex.Message);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SelectFolder(e.Node);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SelectFolder(TreeNode node)
        {
            JobFullPath = SetPathStr(node.Tag.ToString());
            JobFolderLabel.Text = node.Text;
            ShowFilesInFolder();
        }
        #endregion

        #region Arrows
        protected virtual void UpArrow()
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.PrevVisibleNode != null)
                treeView1.SelectedNode = treeView1.SelectedNode.PrevVisibleNode;
        }

        protected virtual void DownArrow()
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.NextVisibleNode != null)
                treeView1.SelectedNode = treeView1.SelectedNode.NextVisibleNode;
        }

        /// <summary>
        /// The first press opens a closed folder, the next one goes into its first sub-folder.
        /// </summary>
        protected virtual void RightArrow()
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null)
                return;
            if (!tn.IsExpanded)
                tn.Expand();
            else if (tn.FirstNode != null)
                treeView1.SelectedNode = tn.FirstNode;
        }

        /// <summary>
        /// The first press closes an open folder, the next one goes to its parent.
        /// </summary>
        protected virtual void LeftArrow()
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null)
                return;
            if (tn.IsExpanded)
                tn.Collapse();
            else if (tn.Parent != null)
                treeView1.SelectedNode = tn.Parent;
        }

        protected virtual void SetUpBtnMouseHdDnTrue() { UpBtnMouseHoldDn = true; }
        protected virtual void SetDnBtnMouseHdDnTrue() { DownBtnMouseHoldDn = true; }
        protected virtual void SetRgtBtnMouseHdDnTrue() { RightBtnMouseHoldDn = true; }
        protected virtual void SetLftBtnMouseHdDnTrue() { LeftBtnMouseHoldDn = true; }

        /// <summary>
        /// Repeats the held arrow every 50 ms after the first delay, and stops once no arrow is
        /// held, ready to wait the first delay again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (UpBtnMouseHoldDn) UpArrow();
                if (DownBtnMouseHoldDn) DownArrow();
                if (RightBtnMouseHoldDn) RightArrow();
                if (LeftBtnMouseHoldDn) LeftArrow();
                if (!(UpBtnMouseHoldDn || DownBtnMouseHoldDn || RightBtnMouseHoldDn || LeftBtnMouseHoldDn))
                {
                    timer1.Enabled = false;
                    timer1.Interval = 400;
                }
            }
            catch (Exception ex)
            {
                timer1.Enabled = false;
                MsgLab.Text = ex.Message;
            }
        }

        private void ExplorerForm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[4].IsInside(x, y))
                    UpArrow();
                else if (RectArray[12].IsInside(x, y))
                    DownArrow();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ExplorerForm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (RectArray[4].IsInside(e.X, e.Y))
                {
                    DownBtnMouseHoldDn = RightBtnMouseHoldDn = LeftBtnMouseHoldDn = false;
                    SetUpBtnMouseHdDnTrue();
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(e.X, e.Y))
                {
                    UpBtnMouseHoldDn = RightBtnMouseHoldDn = LeftBtnMouseHoldDn = false;
                    SetDnBtnMouseHdDnTrue();
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ExplorerForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Any release ends the up/down repeat.
            UpBtnMouseHoldDn = DownBtnMouseHoldDn = false;
        }
        #endregion

        #region Files
        /// <summary>
        /// Lists the files of JobFullPath by name and makes the first one current.
        /// </summary>
        protected void ShowFilesInFolder()
        {
            dgv1.Rows.Clear();
            if (!Directory.Exists(JobFullPath))
                return;
            string[] files = Directory.GetFiles(JobFullPath);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
                dgv1.Rows.Add(Path.GetFileName(file));
            if (dgv1.RowCount > 0)
                dgv1.CurrentCell = dgv1[0, 0];
        }

        /// <summary>
        /// Keeps JobFullPath in MiscString under name, for ShowTree to open the next time.
        /// </summary>
        protected void SavePath(string name)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[MiscString] SET [Value]=@Value WHERE [Name]=@Name";
                cmd.Parameters.AddWithValue("@Value", JobFullPath ?? "");
                cmd.Parameters.AddWithValue("@Name", name);
                conn.Open();
                if (cmd.ExecuteNonQuery() != 1)
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value", name, JobFullPath);
            }
        }

        protected virtual void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CleanUpMsg();
        }

        /// <summary>
        /// Tells the size and the date of the file.
        /// </summary>
        protected virtual void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgv1.CurrentCell == null || dgv1.CurrentCell.Value == null)
                    return;
                FileInfo fi = new FileInfo(JobFullPath + "\\" + dgv1.CurrentCell.Value);
                MsgLab.Text = fi.Name + ": " + fi.Length + " bytes, " + fi.LastWriteTime.ToString("g");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Enter acts as a double click on the current file.
        /// </summary>
        protected virtual void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgv1.CurrentCell != null)
            {
                e.Handled = true;
                dgv1_CellDoubleClick(sender, new DataGridViewCellEventArgs(dgv1.CurrentCell.ColumnIndex, dgv1.CurrentCell.RowIndex));
            }
        }

        /// <summary>
        /// A file reached with the arrow keys counts as clicked.
        /// </summary>
        protected virtual void dgv1_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && dgv1.CurrentCell != null)
                dgv1_CellClick(sender, new DataGridViewCellEventArgs(dgv1.CurrentCell.ColumnIndex, dgv1.CurrentCell.RowIndex));
        }

        /// <summary>
        /// An empty folder says so in the file list.
        /// </summary>
        protected virtual void dgv1_Paint(object sender, PaintEventArgs e)
        {
            if (dgv1.RowCount == 0)
                e.Graphics.DrawString("No files", dgv1.Font, Brushes.Gray, 4, 4);
        }
        #endregion

        #region Messages
        /// <summary>
        /// Shows msg in MsgLab; callable from a background worker.
        /// </summary>
        protected void ShowMgs(string msg)
        {
            if (MsgLab.InvokeRequired)
                MsgLab.BeginInvoke(new Action<string>(ShowMgs), msg);
            else
                MsgLab.Text = msg;
        }

        /// <summary>
        /// The no-save sticker covers the Next button while no file is chosen.
        /// </summary>
        protected void UpdateSavePic()
        {
            if (NSavepic.BackgroundImage == null)
                NSavepic.GetNSavePic();
            NSavepic.Visible = dgv1.CurrentCell == null || myConvertor.ToString(dgv1.CurrentCell.Value) == "";
        }
        #endregion

        private void ExplorerForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (DesignMode)
                    return;
                FillRoot();
                ShowTree();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new TreeView();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.FileCol = new DataGridViewTextBoxColumn();
            this.progressBar1 = new ProgressBar();
            this.timer1 = new Timer(this.components);
            this.JobFolderLabel = new Label();
            this.NSavepic = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Font = new Font("Microsoft Sans Serif", 12F);
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(150, 89);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(240, 640);
            this.treeView1.TabIndex = 1;
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // JobFolderLabel
            // 
            this.JobFolderLabel.BackColor = Color.LightGray;
            this.JobFolderLabel.BorderStyle = BorderStyle.FixedSingle;
            this.JobFolderLabel.Font = new Font("Microsoft Sans Serif", 12F);
            this.JobFolderLabel.Location = new Point(464, 89);
            this.JobFolderLabel.Name = "JobFolderLabel";
            this.JobFolderLabel.Size = new Size(280, 32);
            this.JobFolderLabel.TabIndex = 2;
            this.JobFolderLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FileCol
            // 
            this.FileCol.HeaderText = "File";
            this.FileCol.Name = "FileCol";
            this.FileCol.ReadOnly = true;
            this.FileCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] { this.FileCol });
            this.dgv1.DefaultCellStyle.SelectionBackColor = Color.Khaki;
            this.dgv1.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgv1.Font = new Font("Microsoft Sans Serif", 11F);
            this.dgv1.Location = new Point(464, 121);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowTemplate.Height = 32;
            this.dgv1.ScrollBars = ScrollBars.Vertical;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new Size(280, 220);
            this.dgv1.TabIndex = 3;
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.KeyDown += new KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new KeyEventHandler(this.dgv1_KeyUp);
            this.dgv1.Paint += new PaintEventHandler(this.dgv1_Paint);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(442, 751);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(340, 12);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 400;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // NSavepic
            // 
            this.NSavepic.BackColor = Color.Transparent;
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabStop = false;
            this.NSavepic.Visible = false;
            // 
            // ExplorerForm
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.JobFolderLabel);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.NSavepic);
            this.Name = "ExplorerForm";
            this.Load += new EventHandler(this.ExplorerForm_Load);
            this.Click += new EventHandler(this.ExplorerForm_Click);
            this.MouseDown += new MouseEventHandler(this.ExplorerForm_MouseDown);
            this.MouseUp += new MouseEventHandler(this.ExplorerForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
