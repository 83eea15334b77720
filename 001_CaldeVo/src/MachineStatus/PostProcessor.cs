/*
 * Shows controller names in a grid and stores the one picked for one machine. Load fills the grid
 * with the built-in names followed by the base names of post files found in PostFolder, skipping
 * names already listed, and highlights the machine's current controller. A row click only records
 * its name in selCtrl. Save runs when the first pad area is clicked: it refuses an empty choice
 * and a machine with a job, writes the change with one UPDATE, then copies it into the Machine
 * object and the event log.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    /// <summary>
    /// Controller (post processor) of the machine MachSetup.MachNo. The list holds the built-in
    /// controllers and every post file C:\SAM\Controllers\Mill\&lt;controller&gt;_hef.pst, whose
    /// header and ending the G-code generators use. Next saves the chosen one to Machine.Controller.
    /// A machine with a job keeps its controller, since its job folder belongs to it; "Other"
    /// allows only the traditional TWIG setup, so choosing it sets that method too.
    /// </summary>
    public class PostProcessor : my16BttnForm
    {
        /// <summary>
        /// Only files ending in _hef.pst directly inside this folder are listed; a missing folder
        /// leaves just the built-in names.
        /// </summary>
        private const string PostFolder = @"C:\SAM\Controllers\Mill";
        private Machine machine;
        /// <summary>
        /// Its Location is copied on load so this screen opens in the same place.
        /// </summary>
        private Form caller;
        /// <summary>
        /// Starts as the machine's current controller, so pressing the save area without clicking a
        /// row saves nothing and just returns; a row click replaces it.
        /// </summary>
        private string selCtrl;
        private Label MachLab;
        private DataGridView CtrlDgv;

        /// <summary>
        /// The screen takes the caller's place, which hides itself meanwhile.
        /// </summary>
        public PostProcessor(Form caller)
        {
            InitializeComponent();
            this.caller = caller;
            this.machine = TWformObject.Instance.machine[MachSetup.MachNo - 1];
        }

        private void PostProcessor_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = caller.Location;
                selCtrl = machine.Controller;
                MachLab.Text = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString() + "  " + machine.Name;
                List<string> ctrls = new List<string> { "Fadal 88", "Fanuc 0i", "Fanuc 21i-MB", "Fanuc 21i Dual Pallet", "Haas Mill", "Other" };
                if (Directory.Exists(PostFolder))
                {
                    foreach (string file in Directory.GetFiles(PostFolder, "*_hef.pst"))
                    {
                        string name = Path.GetFileName(file);
                        // Strips the suffix: for example Mill3_hef.pst becomes Mill3.
                        name = name.Substring(0, name.Length - "_hef.pst".Length);
                        // A file whose base name equals a name already in the list adds no second
                        // row.
                        if (!ctrls.Contains(name)) ctrls.Add(name);
                    }
                }
                foreach (string ctrl in ctrls)
                {
                    int i = CtrlDgv.Rows.Add(ctrl);
                    // Rows.Add returns the new row's index, used here to highlight the stored
                    // controller; selCtrl still holds machine.Controller whether or not a row
                    // matched.
                    if (ctrl == machine.Controller) CtrlDgv.CurrentCell = CtrlDgv[0, i];
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\PostProc-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns false, with a message, when nothing is chosen, the machine has a job, or the
        /// Machine row was not updated.
        /// </summary>
        private bool Save()
        {
            string ctrl = selCtrl;
            if (ctrl == "")
            {
                MsgLab.Text = "Please select a controller!";
                return false;
            }
            // Choosing the controller already stored counts as success, so the caller simply
            // returns.
            if (ctrl == machine.Controller) return true;
            // Either a job number or a job folder is enough to block the change.
            if (machine.JobNo != "" || machine.JobFolder != "")
            {
                MsgLab.Text = "Terminate machine job first!";
                return false;
            }
            int count;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[Machine] SET [Controller] = @Controller WHERE [CNCID] = @CNCID";
                // "Other" also switches the machine to the traditional setup in the same
                // statement, so the controller and setup method are written together or not at
                // all.
                if (ctrl == "Other")
                    cmd.CommandText = "UPDATE [dbo].[Machine] SET [Controller] = @Controller, [TWIGsetup] = 1, [LockSetupMthd] = 'Tradition', [JobSetupMthd] = 'Tradition' WHERE [CNCID] = @CNCID";
                cmd.Parameters.AddWithValue("@Controller", ctrl);
                cmd.Parameters.AddWithValue("@CNCID", machine.CNCID);
                conn.Open();
                count = cmd.ExecuteNonQuery();
                conn.Close();
            }
            // Only exactly one updated row counts as a save; otherwise the Machine object keeps
            // its old values.
            if (count != 1)
            {
                MsgLab.Text = "Failed to save data!";
                return false;
            }
            machine.Controller = ctrl;
            // Copies the TWIGsetup and JobSetupMthd values written by the "Other" statement into
            // the Machine object.
            if (ctrl == "Other")
            {
                machine.TWIGsetup = true;
                machine.JobSetupMthd = "Tradition";
            }
            myFunctionModel.SaveEventLog("Set controller [" + ctrl + "] for Machine [" + myStaticVar.MachTlTypeChosen + machine.MachNo + "]", "");
            return true;
        }

        private void CtrlDgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0) selCtrl = CtrlDgv[0, e.RowIndex].Value.ToString();
        }

        private void PostProcessor_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // RectArray[0] returns only after a successful save, while [3] returns without
                // saving, so a row picked but not saved is dropped.
                if (RectArray[0].IsInside(x, y))
                {
                    if (Save()) ReturnFn();
                }
                else if (RectArray[1].IsInside(x, y)) myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y)) ExitFn();
                else if (RectArray[3].IsInside(x, y)) ReturnFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PostProcessor_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor becomes a hand over any of the four areas the click handler acts on.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else myFunctionModel.SetArrowCursor(this);
        }

        private void InitializeComponent()
        {
            this.MachLab = new Label();
            this.CtrlDgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDgv)).BeginInit();
            this.SuspendLayout();
            Font font = new Font("Microsoft Sans Serif", 15.75F);
            this.MachLab.BackColor = Color.White;
            this.MachLab.Font = font;
            this.MachLab.Location = new Point(40, 30);
            this.MachLab.Size = new Size(500, 36);
            this.MachLab.TextAlign = ContentAlignment.MiddleCenter;
            this.CtrlDgv.AllowUserToAddRows = false;
            this.CtrlDgv.AllowUserToDeleteRows = false;
            this.CtrlDgv.AllowUserToResizeRows = false;
            this.CtrlDgv.BackgroundColor = Color.White;
            this.CtrlDgv.ColumnHeadersVisible = false;
            this.CtrlDgv.Columns.Add("Controller", "Controller");
            this.CtrlDgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.CtrlDgv.DefaultCellStyle.SelectionBackColor = Color.Khaki;
            this.CtrlDgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.CtrlDgv.Font = font;
            this.CtrlDgv.Location = new Point(40, 90);
            this.CtrlDgv.MultiSelect = false;
            this.CtrlDgv.ReadOnly = true;
            this.CtrlDgv.RowHeadersVisible = false;
            this.CtrlDgv.RowTemplate.Height = 40;
            this.CtrlDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDgv.Size = new Size(500, 390);
            this.CtrlDgv.CellClick += new DataGridViewCellEventHandler(this.CtrlDgv_CellClick);
            this.Controls.Add(this.MachLab);
            this.Controls.Add(this.CtrlDgv);
            this.Name = "PostProcessor";
            this.Text = "PostProcessor";
            this.Load += new EventHandler(this.PostProcessor_Load);
            this.Click += new EventHandler(this.PostProcessor_Click);
            this.MouseMove += new MouseEventHandler(this.PostProcessor_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
