/*
 * Lists the holder profiles of the current wall group and holder type, and lets the operator put
 * one on the holder or import a new DXF drawing. Load works out the file name prefix from the
 * MachTaper table, and both FillList and ImportFn depend on it, so Load has to run before any
 * touch is handled. The highlighted row and every write go through ProfHolder, so an alias holder
 * both shows and changes its master's profile. Exceptions from the touch actions end up in MsgLab
 * through the Click handler.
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
    /// Chooses the holder profile (outline drawing) of a holder. The profiles of this wall group and
    /// holder type are the files C:\SAM\Profile\Holder\&lt;HDType&gt;_&lt;MachTlType&gt;pf&lt;n&gt;.DXF; each row shows
    /// the tools and holders using it, and the holder's own is marked. A DXF drawing of a holder can
    /// be imported from another folder (a USB stick, the holder maker's files): it is copied in under
    /// the next free name. An alias holder takes its master's profile. RectArray: 0 put the selected
    /// profile on the holder, 4 import, 2 exit, 3 return, 11/19 up/down.
    /// </summary>
    public class HdProfSelFrm : my16BttnForm
    {
        /// <summary>
        /// FillList creates this folder if it is missing, and ImportFn copies new drawings into it.
        /// </summary>
        private const string HdFolder = @"C:\SAM\Profile\Holder\";
        private Tool tool;
        /// <summary>
        /// Set in Load as HDType + "_" + MachTlType + "pf", for example "A" and "T" give "A_Tpf".
        /// Each profile file name is this prefix followed by a number and ".DXF".
        /// </summary>
        private string prefix;
        private DataGridViewDoubleBuffer dgv1;
        private Label HolderLab;
        private OpenFileDialog openFileDialog1;

        public HdProfSelFrm(Tool tool)
        {
            InitializeComponent();
            this.tool = tool;
        }

        /// <summary>
        /// The tool whose row keeps the profile: the master of an alias holder or assembly, as the
        /// HdProfile getter reads it.
        /// </summary>
        private Tool ProfHolder
        {
            get
            {
                // The tool array is zero-based while tool numbers start at 1, so master number 5
                // is read from index 4. Any other tool, including a slave with MasterTn 0, keeps
                // its own profile.
                if (tool.TlHdAsmby != 0 && tool.Alias == "Slave" && tool.MasterTn > 0)
                    return TWformObject.Instance.tool[tool.MasterTn - 1];
                return tool;
            }
        }

        #region Load
        private void HdProfSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                string hdType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "HDType",
                    "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                // When HDType comes back empty, the Taper column of the same row is used instead,
                // so the prefix still has a type part.
                if (hdType == "")
                {
                    hdType = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "Taper",
                        "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                }
                prefix = hdType + "_" + myStaticVar.MachTlTypeChosen + "pf";
                HolderLab.Text = "Holder " + myStaticVar.MachTlTypeChosen + tool.ToolNum + "   " + hdType;
                // Runs only after prefix is set, because the file search pattern is built from it.
                FillList();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // A missing background picture is only traced and does not hide the list.
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROFhdSel.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        private void FillList()
        {
            // Cleared first so that the refill after an import does not show rows twice.
            dgv1.Rows.Clear();
            if (!Directory.Exists(HdFolder))
            {
                Directory.CreateDirectory(HdFolder);
            }
            // Matches every number after the prefix, so "A_Tpf1.DXF" and "A_Tpf12.DXF" are both
            // listed.
            foreach (string file in Directory.GetFiles(HdFolder, prefix + "*.DXF"))
            {
                string name = Path.GetFileName(file);
                List<int> tns;
                // The second column shows the text GetAllTn returns for this profile name.
                int row = dgv1.Rows.Add(name, SQLFunctions.GetAllTn(name, out tns));
                // Compared against the profile holder, so an alias marks its master's profile. The
                // marked row also becomes the current row.
                if (name == ProfHolder.HdProfile)
                {
                    dgv1.Rows[row].DefaultCellStyle.BackColor = Color.Lime;
                    dgv1.CurrentCell = dgv1[0, row];
                }
            }
            if (dgv1.RowCount == 0)
            {
                MsgLab.Text = "No holder profile yet: import the DXF drawing of the holder.";
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// A changed profile first drops the old one from the holder and its aliases, with the
        /// extension profiles drawn for it (DelMasterAliasHdOldHdProf), then links the new one.
        /// </summary>
        private void AssignFn()
        {
            // With no current row there is no name to assign.
            if (dgv1.CurrentRow == null)
            {
                MsgLab.Text = "Select a holder profile first!";
                return;
            }
            string name = myConvertor.ToString(dgv1[0, dgv1.CurrentRow.Index].Value);
            Tool holder = ProfHolder;
            // When the selected profile is already the holder's, nothing is written and the form
            // just returns.
            if (holder.HdProfile != name)
            {
                // An empty HdProfile means the holder has no old profile to drop.
                if (holder.HdProfile != "")
                {
                    holder.DelMasterAliasHdOldHdProf();
                }
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT COUNT(*) FROM [dbo].[HdProfName] WHERE [PfName] = @PfName";
                    cmd.Parameters.AddWithValue("@PfName", name);
                    cmd.Parameters.AddWithValue("@TlHdID", holder.ToolID);
                    conn.Open();
                    // The name row is inserted only when it is not there yet, so HdProfName keeps
                    // each name once.
                    if (myConvertor.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        // The name row comes first: TlHdProfile.PfName references HdProfName.
                        cmd.CommandText = "INSERT INTO [dbo].[HdProfName] ([PfName]) VALUES (@PfName)";
                        cmd.ExecuteNonQuery();
                    }
                    // A plain tool keeps its holder profile in TlProfile, as InputToolData reads it.
                    string table = holder.TlHdAsmby == 0 ? "[TlProfile]" : "[TlHdProfile]";
                    // Both tables receive holder.ToolID through @TlHdID. Only the key column name
                    // changes.
                    string key = holder.TlHdAsmby == 0 ? "[ToolID]" : "[TlHdID]";
                    // Delete followed by insert leaves exactly one profile row for the holder.
                    cmd.CommandText = "DELETE FROM [dbo]." + table + " WHERE " + key + " = @TlHdID";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO [dbo]." + table + " (" + key + ",[PfName]) VALUES (@TlHdID, @PfName)";
                    cmd.ExecuteNonQuery();
                }
                // The in-memory value changes only after every SQL step succeeds. A failing step
                // throws to the Click handler and the old profile stays in memory.
                holder.HdProfile = name;
                myFunctionModel.SaveEventLog("Put holder profile [" + name + "] on holder [" + holder.ToolNum + "]", holder.ToolNum.ToString());
            }
            ReturnFn();
        }

        /// <summary>Copies a DXF file in under the first free number of this group's names.</summary>
        private void ImportFn()
        {
            openFileDialog1.Filter = "DXF drawing (*.DXF)|*.DXF";
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Takes the lowest free number. With pf1 and pf3 present the new file becomes pf2, and
            // with none present it becomes pf1.
            int n = 1;
            while (File.Exists(HdFolder + prefix + n + ".DXF"))
            {
                n++;
            }
            string name = prefix + n + ".DXF";
            // A failing copy throws to the Click handler, and the list is then left as it was.
            File.Copy(openFileDialog1.FileName, HdFolder + name);
            // The list is refilled so the new file shows up, and then its row is made current.
            FillList();
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (myConvertor.ToString(dgv1[0, i].Value) == name)
                {
                    dgv1.CurrentCell = dgv1[0, i];
                }
            }
            MsgLab.Text = "Imported as [" + name + "].";
        }
        #endregion

        #region Touch
        private void HdProfSelFrm_Click(object sender, EventArgs e)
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
                    ImportFn();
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

        /// <summary>
        /// A step that would go past the first or last row is ignored, so the selection stays at
        /// that end.
        /// </summary>
        private void MoveRow(int step)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }
            int row = dgv1.CurrentRow.Index + step;
            if (row >= 0 && row < dgv1.RowCount)
            {
                dgv1.CurrentCell = dgv1[0, row];
            }
        }

        private void HdProfSelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // The same rectangles that the Click handler reacts to.
            int[] active = { 0, 2, 3, 4, 11, 19 };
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
            this.HolderLab = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.HolderLab.BackColor = Color.White;
            this.HolderLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.HolderLab.Location = new Point(28, 40);
            this.HolderLab.Name = "HolderLab";
            this.HolderLab.Size = new Size(500, 40);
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
            this.dgv1.Columns[0].HeaderText = "Holder profile";
            this.dgv1.Columns[1].HeaderText = "Used by";
            this.dgv1.Location = new Point(28, 107);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(760, 370);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.HolderLab);
            this.Name = "HdProfSelFrm";
            this.Text = "HdProfSelFrm";
            this.Load += new EventHandler(this.HdProfSelFrm_Load);
            this.Click += new EventHandler(this.HdProfSelFrm_Click);
            this.MouseMove += new MouseEventHandler(this.HdProfSelFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
