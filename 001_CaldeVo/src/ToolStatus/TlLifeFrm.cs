/*
 * Lists the TlLife rows of one tool and consumable, newest first, and averages the finished ones;
 * the operator types the current edge's life on the pad into LifeTxt. OldLife holds the value from
 * tool.GetCurrTlLife, NewLife follows the text, and NSavepic stays visible while they are equal.
 * Saving is allowed when the value changed, or always in consumChg mode. SaveLife updates the
 * unfinished row, inserts one through tool.InsertTlLifeRecord when none was updated, and logs. It
 * then returns to the caller in consumChg mode, or reloads the list otherwise.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Tool-life meter of one consumable of a wall tool (TlLife): the life reached by the current
    /// edge, typed on the keypad, beside the past edges and their average. Opened with consumChg
    /// true when the edge has just been changed or resharpened on a tool in a machine or the tray:
    /// the operator records the life the old edge reached, and saving closes the page so the caller
    /// can start the next record. RectArray: 0 save, 2 exit, 3 return.
    /// </summary>
    public class TlLifeFrm : PadBaseForm
    {
        private Tool tool;
        private int consumNo;
        private bool consumChg;
        /// <summary>
        /// OldLife is reset on every ReadLife and NewLife on every text change. Their equality
        /// alone drives NSavepic and the save gate in the click handler.
        /// </summary>
        private int OldLife, NewLife;

        private PictureBox NSavepic;
        private Label ToolLab;
        private Label AvgLab;
        private TextBoxEx LifeTxt;
        private DataGridViewDoubleBuffer dgv1;

        /// <summary>
        /// Chains to consumable 1.
        /// </summary>
        public TlLifeFrm(Tool tool, bool consumChg)
            : this(tool, 1, consumChg)
        {
        }

        /// <param name="consumNo">consumable 1 to 3 of the tool</param>
        public TlLifeFrm(Tool tool, int consumNo, bool consumChg)
        {
            InitializeComponent();
            this.tool = tool;
            this.consumNo = consumNo;
            this.consumChg = consumChg;
        }

        #region Load and data
        private void TlLifeFrm_Load(object sender, EventArgs e)
        {
            try
            {
                ToolLab.Text = myStaticVar.MachTlTypeChosen + tool.ToolNum + "  " + tool.TlName + "  consumable " + consumNo;
                myFunctionModel.GetNSavePic(NSavepic);
                ReadLife();
                MsgLab.Text = consumChg ? "Enter the life the replaced edge reached, then save." : "";
                // Makes LifeTxt the edit target of the base pad before focusing it, so the keypad
                // touches passed on to PadBaseClick have a text box to work on.
                myTxtBox = LifeTxt;
                editTxtType = EditTextType.TextBox;
                LifeTxt.Focus();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TlLife.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        /// <summary>Lists the records, newest first, and averages the finished ones.</summary>
        private void ReadLife()
        {
            // Cleared first because SaveLife calls ReadLife again, and rows would otherwise be
            // listed twice.
            dgv1.Rows.Clear();
            int doneSum = 0, doneCount = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT [Date],[TlLife],[Done] FROM [dbo].[TlLife] WHERE [ToolID] = @ToolID AND [ConsumType] = @ConsumType ORDER BY [Date] DESC";
                cmd.Parameters.AddWithValue("@ToolID", tool.ToolID);
                cmd.Parameters.AddWithValue("@ConsumType", consumNo);
                conn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Done decides both the label of the row and whether its life counts
                        // toward the average.
                        bool done = myConvertor.ToBool(dr[2]);
                        int life = myConvertor.ToInt32(dr[1]);
                        dgv1.Rows.Add(myConvertor.ToDateTime(dr[0]).ToShortDateString(), life, done ? "Finished" : "Current");
                        if (done)
                        {
                            doneSum += life;
                            doneCount++;
                        }
                    }
                }
            }
            // Integer division truncates. For finished lives 100 and 151, 251 / 2 shows 125. With
            // no finished rows it shows "-" rather than dividing by zero.
            AvgLab.Text = "Average life: " + (doneCount > 0 ? (doneSum / doneCount).ToString() : "-");
            // The current life comes from tool.GetCurrTlLife, not from the grid. Setting both
            // fields equal hides the save state until the operator edits.
            OldLife = NewLife = tool.GetCurrTlLife(consumNo);
            // Setting the text raises LifeTxt_TextChanged, which parses NewLife again from the
            // text and refreshes NSavepic.
            LifeTxt.Text = OldLife.ToString();
            UpdateSavePic();
        }

        /// <summary>Writes the current record, or starts one when the consumable has none.</summary>
        private void SaveLife()
        {
            int rows;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                // Only the row with Done false for this tool and consumable is updated, and rows
                // receives how many rows changed.
                cmd.CommandText = "UPDATE [dbo].[TlLife] SET [TlLife] = @TlLife WHERE [ToolID] = @ToolID AND [ConsumType] = @ConsumType AND [Done] = @Done";
                cmd.Parameters.AddWithValue("@TlLife", NewLife);
                cmd.Parameters.AddWithValue("@ToolID", tool.ToolID);
                cmd.Parameters.AddWithValue("@ConsumType", consumNo);
                cmd.Parameters.AddWithValue("@Done", false);
                conn.Open();
                rows = cmd.ExecuteNonQuery();
            }
            // Zero rows means the consumable has no current record yet, so one is inserted with
            // the typed life.
            if (rows == 0)
            {
                tool.InsertTlLifeRecord(consumNo, NewLife);
            }
            myFunctionModel.SaveEventLog("Save tool life [" + NewLife + "] of consumable " + consumNo + " of tool ["
                                         + myStaticVar.MachTlTypeChosen + tool.ToolNum + "]", tool.ToolNum.ToString());
            // In consumChg mode the page returns straight after saving. Otherwise ReadLife reloads
            // the list and resets OldLife, which makes NSavepic visible again.
            if (consumChg)
            {
                ReturnFn();
                return;
            }
            ReadLife();
        }

        private void UpdateSavePic()
        {
            // Visible means nothing has changed since the last load.
            NSavepic.Visible = OldLife == NewLife;
        }

        private void LifeTxt_TextChanged(object sender, EventArgs e)
        {
            NewLife = myConvertor.ToInt32(LifeTxt.Text);
            UpdateSavePic();
        }
        #endregion

        #region Touch
        private void TlLifeFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    // An unchanged value is not saved, except in consumChg mode, where the reached
                    // life is recorded even when it equals the loaded value.
                    if (!NSavepic.Visible || consumChg)
                        SaveLife();
                }
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else
                    PadBaseClick(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlLifeFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hand cursor over areas 0, 2 and 3. Everywhere else the pad decides the
            // cursor.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                PadMouseMove(e.X, e.Y);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.ToolLab = new Label();
            this.AvgLab = new Label();
            this.LifeTxt = new TextBoxEx();
            this.dgv1 = new DataGridViewDoubleBuffer();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 27);
            this.NSavepic.Size = new Size(81, 72);
            this.ToolLab.BackColor = Color.White;
            this.ToolLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.ToolLab.Location = new Point(28, 40);
            this.ToolLab.Size = new Size(560, 40);
            this.AvgLab.BackColor = Color.Transparent;
            this.AvgLab.Font = new Font("Microsoft Sans Serif", 12F);
            this.AvgLab.Location = new Point(28, 100);
            this.AvgLab.Size = new Size(300, 32);
            this.LifeTxt.BorderStyle = BorderStyle.None;
            this.LifeTxt.Font = new Font("Microsoft Sans Serif", 18F);
            this.LifeTxt.Location = new Point(515, 100);
            this.LifeTxt.Size = new Size(150, 28);
            this.LifeTxt.TextAlign = HorizontalAlignment.Center;
            this.LifeTxt.TextChanged += new EventHandler(this.LifeTxt_TextChanged);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 28;
            this.dgv1.ColumnCount = 3;
            this.dgv1.Columns[0].HeaderText = "Date";
            this.dgv1.Columns[1].HeaderText = "Tool life";
            this.dgv1.Columns[2].HeaderText = "Edge";
            this.dgv1.Location = new Point(28, 150);
            this.dgv1.Size = new Size(650, 320);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolLab);
            this.Controls.Add(this.AvgLab);
            this.Controls.Add(this.LifeTxt);
            this.Controls.Add(this.dgv1);
            this.Name = "TlLifeFrm";
            this.Text = "TlLifeFrm";
            this.Load += new EventHandler(this.TlLifeFrm_Load);
            this.Click += new EventHandler(this.TlLifeFrm_Click);
            this.MouseMove += new MouseEventHandler(this.TlLifeFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
