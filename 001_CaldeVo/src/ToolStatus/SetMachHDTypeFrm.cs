/*
 * Reads the taper of the chosen machine tool type from MachTaper and builds the holder-type names
 * from it in a one-column grid. Touching a name writes it back to that row's HDType. Load must run
 * first. It builds myRectArray, which holds only the Return area, through Co_ordinateInitial, and
 * it fills the grid. After that the form click tests myRectArray[0], and a cell click updates the
 * database, logs the change and closes. Errors in every handler are shown in MsgLab rather than
 * thrown to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Sets, once, the holder type of the wall group's machine taper (MachTaper.HDType), which the
    /// holder profiles are drawn for: CAT or BT for tapers 30, 40 and 50, HSK A to F for HSK63 and
    /// HSK100. Touching a type saves it and closes; Return leaves it unset. Callers read HDType
    /// again afterwards.
    /// </summary>
    public class SetMachHDTypeFrm : MyBaseForm
    {
        /// <summary>
        /// Given in design coordinates. Load passes it by ref to Co_ordinateInitial inside
        /// myRectArray, and the handlers test myRectArray[0] afterwards, not this field.
        /// </summary>
        private MyRectangle ReturnRect = new MyRectangle(310, 8, 96, 64);
        private MyRectangle[] myRectArray;
        private DataGridViewDoubleBuffer dgv1;
        private Label TaperLab;

        /// <summary>
        /// Private, so instances are made only by the static Show below.
        /// </summary>
        private SetMachHDTypeFrm()
        {
            InitializeComponent();
        }

        /// <summary>Shows the chooser modally for myStaticVar.MachTlTypeChosen.</summary>
        public new static void Show()
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it once the dialog returns.
            using (SetMachHDTypeFrm frm = new SetMachHDTypeFrm())
            {
                frm.ShowDialog();
            }
        }

        #region Load
        private void SetMachHDTypeFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myRectArray = new MyRectangle[] { ReturnRect };
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
                // Taper is taken from the MachTaper row whose MachTlType is the chosen type, and
                // it decides which holder names are offered.
                string taper = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "Taper",
                    "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                TaperLab.Text = myStaticVar.MachTlTypeChosen + "  taper " + taper;
                // For taper "HSK63", Substring(3) gives "63" and the rows become HSKA63, HSKC63,
                // HSKE63, HSKB63, HSKD63, HSKF63, in the order of the string "ACEBDF". For taper
                // "40" the rows are CAT40 and BT40.
                if (taper.StartsWith("HSK"))
                {
                    foreach (char form in "ACEBDF")
                    {
                        dgv1.Rows.Add("HSK" + form + taper.Substring(3));
                    }
                }
                else
                {
                    dgv1.Rows.Add("CAT" + taper);
                    dgv1.Rows.Add("BT" + taper);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Sits in finally so the picture loads even when the query failed. A missing
                // picture is only traced and does not reach MsgLab.
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\HdType-C.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }
        #endregion

        #region Touch
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a header click, which has no holder name to save.
                if (e.RowIndex < 0)
                {
                    return;
                }
                string hdType = myConvertor.ToString(dgv1[0, e.RowIndex].Value);
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    // Parameterized update of every MachTaper row with the chosen MachTlType. The
                    // log entry and Close only run after ExecuteNonQuery succeeds, so a database
                    // error leaves the form open with the message shown.
                    cmd.CommandText = "UPDATE [dbo].[MachTaper] SET [HDType] = @HDType WHERE [MachTlType] = @MachTlType";
                    cmd.Parameters.AddWithValue("@HDType", hdType);
                    cmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                myFunctionModel.SaveEventLog("Set holder type [" + hdType + "] of [" + myStaticVar.MachTlTypeChosen + "]", "");
                Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SetMachHDTypeFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (myRectArray[0].IsInside(x, y))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SetMachHDTypeFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // The null test covers mouse moves that arrive before Load has built the array.
            if (myRectArray != null && myRectArray[0].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TaperLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.MsgLab.Location = new Point(3, 362);
            this.MsgLab.MaximumSize = new Size(410, 0);
            this.TaperLab.BackColor = Color.Transparent;
            this.TaperLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.TaperLab.Location = new Point(12, 20);
            this.TaperLab.Name = "TaperLab";
            this.TaperLab.Size = new Size(290, 40);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 40;
            this.dgv1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 14.25F);
            this.dgv1.ColumnCount = 1;
            this.dgv1.Location = new Point(12, 80);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(390, 270);
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.ClientSize = new Size(414, 382);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.TaperLab);
            this.Name = "SetMachHDTypeFrm";
            this.Text = "SetMachHDTypeFrm";
            this.Load += new EventHandler(this.SetMachHDTypeFrm_Load);
            this.Click += new EventHandler(this.SetMachHDTypeFrm_Click);
            this.MouseMove += new MouseEventHandler(this.SetMachHDTypeFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
