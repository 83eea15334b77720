/*
 * Lists the DXF files in ExtFolder whose names start with the holder profile's base name followed
 * by "ext". Each row also shows the text SQLFunctions.GetAllTnHdExt returns for that file, and the
 * file holder.HdExtProfileName() reports is highlighted in lime and selected. Assigning writes or
 * updates the link row, then passes the previous name to ChkExtProfNameDel. That method removes
 * the name row and the file once neither link table refers to the name. Drawing or editing opens
 * ExtProfEditFrm modally and refills the list afterwards, unless Exit is set.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Chooses the extension or adaptor profile that sits on a holder. It lists the extension
    /// profiles made for the holder's profile (C:\SAM\Profile\Extension\&lt;holder profile&gt;ext*.DXF)
    /// with the tools and holders using each; the one on this holder is marked. RectArray: 0 put the
    /// selected profile on the holder, 4 draw a new profile, 5 edit the selected one (both in
    /// ExtProfEditFrm), 2 exit, 3 return, 11/19 up/down.
    /// </summary>
    public class ExtensionProfSelFrm : my16BttnForm
    {
        private const string ExtFolder = @"C:\SAM\Profile\Extension\";
        /// <summary>
        /// Its TlHdAsmby value picks the link table, and its ToolID is the key written into that
        /// table.
        /// </summary>
        private Tool holder;
        private string HdProfName;
        private DataGridViewDoubleBuffer dgv1;
        private Label HdProfLab;

        public ExtensionProfSelFrm(Tool holder, string hdProfName)
        {
            InitializeComponent();
            this.holder = holder;
            this.HdProfName = hdProfName;
        }

        #region Static
        /// <summary>
        /// Called after a holder dropped an extension profile: when no holder or tool uses the
        /// profile any more, its name row and its file are deleted.
        /// </summary>
        public static void ChkExtProfNameDel(string extProfName)
        {
            try
            {
                // An empty name returns at once. Otherwise both link tables are counted, so one
                // holder row and no tool rows give 1 and the profile is kept.
                if (extProfName == "" || CountUsers("HolderExtProfile", extProfName) + CountUsers("ToolExtProfile", extProfName) > 0)
                {
                    return;
                }
                // The name row is deleted before the file. If the file deletion throws, the row is
                // already gone and the exception is only traced.
                SQLFunctions.Delete("ExtProfName", "PfName", extProfName);
                if (File.Exists(ExtFolder + extProfName))
                {
                    File.Delete(ExtFolder + extProfName);
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>The table name is one of the two fixed link tables.</summary>
        private static int CountUsers(string table, string extProfName)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM [dbo].[" + table + "] WHERE [PfName] = @PfName";
                cmd.Parameters.AddWithValue("@PfName", extProfName);
                conn.Open();
                return myConvertor.ToInt32(cmd.ExecuteScalar());
            }
        }
        #endregion

        #region Load
        private void ExtensionProfSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                HdProfLab.Text = "Holder " + holder.ToolNum + ":  " + HdProfName;
                FillList();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFextSel.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        /// <summary>
        /// The holder file name without its ".DXF" plus "ext" is the prefix ExtProfEditFrm gives the
        /// extension profiles it makes for that holder profile.
        /// </summary>
        private void FillList()
        {
            dgv1.Rows.Clear();
            // The current name is read before listing so the matching row can be marked.
            string current = holder.HdExtProfileName();
            // For example, HdProfName "HD40.DXF" gives the prefix "HD40ext", and the search
            // pattern then matches files such as "HD40ext1.DXF".
            string prefix = Path.GetFileNameWithoutExtension(HdProfName) + "ext";
            // A missing folder leaves the grid empty, and the "no extension profile" message below
            // is not shown.
            if (!Directory.Exists(ExtFolder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(ExtFolder, prefix + "*.DXF"))
            {
                string name = Path.GetFileName(file);
                List<int> tns;
                int row = dgv1.Rows.Add(name, SQLFunctions.GetAllTnHdExt(name, out tns));
                // The names are compared exactly as Directory.GetFiles returns them, so the
                // comparison is case-sensitive.
                if (name == current)
                {
                    dgv1.Rows[row].DefaultCellStyle.BackColor = Color.Lime;
                    dgv1.CurrentCell = dgv1[0, row];
                }
            }
            if (dgv1.RowCount == 0)
            {
                MsgLab.Text = "No extension profile for this holder profile yet. Create a new one.";
            }
        }
        #endregion

        #region Actions
        private string SelectedName()
        {
            // An empty string means no row is current; every caller treats it as nothing selected.
            return dgv1.CurrentRow == null ? "" : myConvertor.ToString(dgv1[0, dgv1.CurrentRow.Index].Value);
        }

        /// <summary>
        /// Links the profile to the holder in the table ExtProfEditFrm saves to: HolderExtProfile
        /// for holders and assemblies, ToolExtProfile for a plain tool. An existing link row is
        /// updated, otherwise one is added.
        /// </summary>
        private void AssignFn()
        {
            string name = SelectedName();
            if (name == "")
            {
                MsgLab.Text = "Select an extension profile first!";
                return;
            }
            // A TlHdAsmby of 0 writes to ToolExtProfile keyed by ToolID. Any other value writes to
            // HolderExtProfile keyed by TlHdID. Both use holder.ToolID as the key value.
            string table = holder.TlHdAsmby == 0 ? "ToolExtProfile" : "HolderExtProfile";
            string keyCol = holder.TlHdAsmby == 0 ? "ToolID" : "TlHdID";
            string oldName = holder.HdExtProfileName();
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[" + table + "] SET [PfName] = @PfName WHERE [" + keyCol + "] = @ID";
                cmd.Parameters.AddWithValue("@PfName", name);
                cmd.Parameters.AddWithValue("@ID", holder.ToolID);
                conn.Open();
                // If no row was updated, the holder has no link yet, so the same parameters are
                // reused for an insert.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO [dbo].[" + table + "] ([" + keyCol + "],[PfName]) VALUES (@ID, @PfName)";
                    cmd.ExecuteNonQuery();
                }
            }
            // This runs after the link is rewritten, so the old name's count no longer includes
            // this holder. An empty old name makes ChkExtProfNameDel return immediately.
            if (oldName != name)
            {
                ChkExtProfNameDel(oldName);
            }
            myFunctionModel.SaveEventLog("Put holder extension profile [" + name + "] on holder [" + holder.ToolNum + "]", holder.ToolNum.ToString());
            ReturnFn();
        }

        private void EditFn(string extProfName)
        {
            // An empty profile name opens the editor to draw a new profile.
            ExtProfEditFrm frm = new ExtProfEditFrm(holder, HdProfName, extProfName);
            ShowDialogForm(frm);
            // The list is reread because the editor may have created or changed files in
            // ExtFolder.
            if (!Exit)
            {
                FillList();
            }
        }
        #endregion

        #region Touch
        private void ExtensionProfSelFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                    AssignFn();
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else if (RectArray[4].IsInside(x, y))
                    EditFn("");
                else if (RectArray[5].IsInside(x, y))
                {
                    if (SelectedName() == "")
                        MsgLab.Text = "Select an extension profile first!";
                    else
                        EditFn(SelectedName());
                }
                else if (RectArray[11].IsInside(x, y))
                    MoveRow(-1);
                else if (RectArray[19].IsInside(x, y))
                    MoveRow(1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MoveRow(int step)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }
            // Moves are clamped to the grid: from row 0 a step of -1 gives -1, and the move is
            // ignored.
            int row = dgv1.CurrentRow.Index + step;
            if (row >= 0 && row < dgv1.RowCount)
            {
                dgv1.CurrentCell = dgv1[0, row];
            }
        }

        private void ExtensionProfSelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // These indexes must match the rectangles the Click handler reacts to, or the cursor
            // will disagree with what a touch does.
            int[] active = { 0, 2, 3, 4, 5, 11, 19 };
            foreach (int i in active)
            {
                if (RectArray[i].IsInside(e.X, e.Y))
                {
                    myFunctionModel.SetHandCursor(this);
                    return;
                }
            }
            myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.HdProfLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.HdProfLab.BackColor = Color.White;
            this.HdProfLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.HdProfLab.Location = new Point(28, 40);
            this.HdProfLab.Name = "HdProfLab";
            this.HdProfLab.Size = new Size(500, 40);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ColumnCount = 2;
            this.dgv1.Columns[0].HeaderText = "Extension profile";
            this.dgv1.Columns[1].HeaderText = "Used by";
            this.dgv1.Location = new Point(28, 107);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(760, 370);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.HdProfLab);
            this.Name = "ExtensionProfSelFrm";
            this.Text = "ExtensionProfSelFrm";
            this.Load += new EventHandler(this.ExtensionProfSelFrm_Load);
            this.Click += new EventHandler(this.ExtensionProfSelFrm_Click);
            this.MouseMove += new MouseEventHandler(this.ExtensionProfSelFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
