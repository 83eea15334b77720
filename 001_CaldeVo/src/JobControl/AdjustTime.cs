/*
 * Lets the user retype one job's total time as hours and minutes and writes it to the JobHistory
 * row with the given ID. On Load, the minutes passed to the constructor fill the labels and the
 * two boxes. PreTimeLab can copy the earlier time into the boxes, and the pad base types into
 * whichever box SelectBox last chose. A tap on RectArray 0 runs Save, which turns the boxes into
 * minutes and then seconds for the row; the form returns to the caller only when Save succeeds.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Corrects the total machining time of one JobHistory entry. The caller passes the current
    /// total and the total of the previous entry with the same quantity, both in minutes; the new
    /// time is typed as hours and minutes on the pad and written to JobHistory.TotalTime, which
    /// holds seconds.
    /// </summary>
    public class AdjustTime : PadBaseForm
    {
        #region Variable Declaration
        /// <summary>
        /// Shown on the form and used in the event log text.
        /// </summary>
        private string jobFolderName;
        /// <summary>
        /// Holds minutes. Zero or less leaves PreTimeLab blank and makes its click do nothing.
        /// </summary>
        private int preTotalMin;
        /// <summary>
        /// Holds the minutes as last stored; Save compares against this value and updates it after
        /// a successful write.
        /// </summary>
        private int totalMin;
        /// <summary>
        /// The key of the JobHistory row, sent as a string parameter.
        /// </summary>
        private string id;
        private Label JobFolderLab;
        private Label PreTimeLab;
        private Label CurTimeLab;
        private TextBoxEx HrBox;
        private TextBoxEx MinBox;
        #endregion

        public AdjustTime(string jobFolderName, int preTotalMin, int totalMin, string id)
        {
            InitializeComponent();
            this.jobFolderName = jobFolderName;
            this.preTotalMin = preTotalMin;
            this.totalMin = totalMin;
            this.id = id;
        }

        private static string HrMin(int minutes)
        {
            // Gives whole hours, then two-digit minutes; for example, 125 minutes gives "2:05".
            return (minutes / 60).ToString() + ":" + (minutes % 60).ToString("00");
        }

        private void AdjustTime_Load(object sender, EventArgs e)
        {
            try
            {
                JobFolderLab.Text = jobFolderName;
                // With no earlier entry of the same quantity there is nothing to copy.
                PreTimeLab.Text = preTotalMin > 0 ? HrMin(preTotalMin) : "";
                CurTimeLab.Text = HrMin(totalMin);
                // The boxes start with the current total split the same way; for example, 125
                // gives 2 and 5.
                HrBox.Text = (totalMin / 60).ToString();
                MinBox.Text = (totalMin % 60).ToString();
                // The hours box gets the focus and the keyboard first.
                SelectBox(HrBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background loads even when filling the labels fails.
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\AdjTime-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SelectBox(TextBoxEx tb)
        {
            // The pad base types into myTxtBox, so this picks where keystrokes go; the cursor then
            // moves to the end of the existing text.
            myTxtBox = tb;
            editTxtType = EditTextType.TextBox;
            myTxtBox.Focus();
            myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
        }

        /// <summary>
        /// Writes the new total only when it differs from the current one. Returns false, with a
        /// message, when the input is not a valid time or the row was not updated.
        /// </summary>
        private bool Save()
        {
            int hr, min;
            // Hours may be any non-negative int, and minutes must be 0 to 59; empty or non-numeric
            // text fails.
            if (!int.TryParse(HrBox.Text, out hr) || !int.TryParse(MinBox.Text, out min) || hr < 0 || min < 0 || min > 59)
            {
                MsgLab.Text = "Please input hours and minutes (0-59)!";
                return false;
            }
            // For example, 1 hour 30 minutes gives 90 minutes, stored as 5400 seconds.
            int newMin = hr * 60 + min;
            // An unchanged time counts as success without touching the database, so the save tap
            // still returns.
            if (newMin == totalMin) return true;

            int count;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[JobHistory] SET [TotalTime] = @TotalTime WHERE [ID] = @ID";
                cmd.Parameters.AddWithValue("@TotalTime", newMin * 60);
                cmd.Parameters.AddWithValue("@ID", id);
                conn.Open();
                count = cmd.ExecuteNonQuery();
                conn.Close();
            }
            // A count of zero means no row has that ID.
            if (count != 1)
            {
                MsgLab.Text = "Failed to save data!";
                return false;
            }
            myFunctionModel.SaveEventLog("Adjust job time of [" + jobFolderName + "] from [" + HrMin(totalMin) + "] to [" + HrMin(newMin) + "]", "");
            // Updated after the log entry, so the message shows both the old and the new time.
            totalMin = newMin;
            return true;
        }

        private void AdjustTime_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    // The form stays open when Save fails, so its message can be read.
                    if (Save()) ReturnFn();
                }
                else if (RectArray[1].IsInside(x, y)) myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y)) ExitFn();
                else if (RectArray[3].IsInside(x, y)) ReturnFn();
                else PadBaseClick(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void AdjustTime_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y)
                    || RectArray[3].IsInside(e.X, e.Y))
                    myFunctionModel.SetHandCursor(this);
                else PadMouseMove(e.X, e.Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Box_Click(object sender, EventArgs e)
        {
            SelectBox((TextBoxEx)sender);
        }

        /// <summary>
        /// Takes over the time of the previous run with the same quantity.
        /// </summary>
        private void PreTimeLab_Click(object sender, EventArgs e)
        {
            // This only fills the boxes; nothing is written until Save.
            if (preTotalMin <= 0) return;
            HrBox.Text = (preTotalMin / 60).ToString();
            MinBox.Text = (preTotalMin % 60).ToString();
        }

        /// <summary>
        /// All three labels share one 20.25 pt font. The current time sits above the earlier one (y
        /// 225 against 310), and both boxes route taps through Box_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.JobFolderLab = new Label();
            this.PreTimeLab = new Label();
            this.CurTimeLab = new Label();
            this.HrBox = new TextBoxEx();
            this.MinBox = new TextBoxEx();
            this.SuspendLayout();
            Font font = new Font("Microsoft Sans Serif", 20.25F);
            this.JobFolderLab.Location = new Point(40, 140);
            this.JobFolderLab.Size = new Size(460, 40);
            this.PreTimeLab.Location = new Point(40, 310);
            this.PreTimeLab.Size = new Size(300, 40);
            this.CurTimeLab.Location = new Point(40, 225);
            this.CurTimeLab.Size = new Size(300, 40);
            foreach (Label lb in new Label[] { JobFolderLab, PreTimeLab, CurTimeLab })
            {
                lb.BackColor = Color.White;
                lb.Font = font;
                lb.TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(lb);
            }
            this.PreTimeLab.Cursor = Cursors.Hand;
            this.PreTimeLab.Click += new EventHandler(this.PreTimeLab_Click);
            this.HrBox.Location = new Point(40, 400);
            this.MinBox.Location = new Point(200, 400);
            foreach (TextBoxEx tb in new TextBoxEx[] { HrBox, MinBox })
            {
                tb.Font = font;
                tb.Size = new Size(140, 38);
                tb.TextAlign = HorizontalAlignment.Center;
                tb.Click += new EventHandler(this.Box_Click);
                this.Controls.Add(tb);
            }
            this.Name = "AdjustTime";
            this.Text = "AdjustTime";
            this.Load += new EventHandler(this.AdjustTime_Load);
            this.Click += new EventHandler(this.AdjustTime_Click);
            this.MouseMove += new MouseEventHandler(this.AdjustTime_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
