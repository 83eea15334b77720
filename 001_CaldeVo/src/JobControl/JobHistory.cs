/*
 * Shows one job folder's history records from the JobHistory database table in a grid and lets the
 * user step through them, change a record's total time or delete a record. On load, the background
 * worker marshals ReadDataFromDB back onto the UI thread to fill the grid. The completion handler
 * then sorts the grid by start date, newest first. Hot-spot rectangles from the base form
 * (RectArray) take the clicks and cursor changes. The scroll hot spots repeat while held:
 * MouseDown sets one hold flag and starts timer1, timer1_Tick acts on the flags, and MouseUp stops
 * the timer. Grid columns are read by position, so their order in ReadDataFromDB matters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    public class JobHistory : CaldeVo.my16BttnForm
    {
        #region Variable Declaration

        const int RowAmountPerPage = 18;
        /// <summary>
        /// Folder key for this form: it filters the SELECT, fills SelectedJobLabel and is passed on
        /// to the AdjustTime dialog.
        /// </summary>
        string JobFolderName;
        /// <summary>
        /// Hold flags for the Up, Down, PgUp and PgDn hot spots. MouseDown sets exactly one of them
        /// and clears the rest, timer1_Tick runs the step for each flag that is set, and Up and
        /// Down clear their own flag at the grid's edge.
        /// </summary>
        Boolean UpBttnMouseHdDn;
        Boolean DnBttnMouseHdDn;
        Boolean PgUpBttnMouseHdDn;
        Boolean PgDnBttnMouseHdDn;

        string controllerType;

        private System.ComponentModel.IContainer components;
        private Label SelectedJobLabel;
        private Timer timer1;
        private BackgroundWorker backgroundWorker1;

        private delegate void MsgDelegate(string text);
        private delegate void MyDelegate();
        private DataGridView dgv1;

        #endregion

        #region Constructor

        public JobHistory(string cntrlType, string jbFdName)
        {
            // Controls must exist before the load handler and the worker touch dgv1 or
            // SelectedJobLabel.
            InitializeComponent();

            controllerType = cntrlType;
            JobFolderName = jbFdName;
        }
                
        #endregion

        #region Sorting Method

        private void SortByIDAscending()
        {
            if (dgv1.RowCount > 0)
            {
                dgv1.Sort(dgv1.Columns[7], ListSortDirection.Ascending);
            }
        }

        #endregion

        #region Form Load

        /// <summary>
        /// Starts the asynchronous load and returns at once, so the grid is still empty when this
        /// handler ends; sorting happens later in backgroundWorker1_RunWorkerCompleted.
        /// </summary>
        private void JobHistory_Load(object sender, EventArgs e)
        {
            try
            {
                SelectedJobLabel.Text = JobFolderName;

                SetBkgImage();
                // RunWorkerAsync throws if the worker is already busy, and that exception would
                // appear on MsgLab through the catch.
                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        #endregion

        #region DataAccess

        /// <summary>
        /// Builds a DataTable whose column positions are relied on elsewhere: 0 start date, 3 Qty,
        /// 4 displayed "h:m" time, 7 ID, 8 total minutes. It binds the table to dgv1 and selects
        /// the first cell. It touches the grid, so it must run on the UI thread, which is why the
        /// worker calls it through Invoke.
        /// </summary>
        private void ReadDataFromDB()
        {
            // Prepare a schema for the data table.

            DataTable tblJobHist = new DataTable();
            DataRow row; int minutes; string hr; string min; string splitc;

            tblJobHist.Columns.Add(new DataColumn("Start Date", typeof(DateTime)));
            tblJobHist.Columns.Add(new DataColumn("Finish Date", typeof(DateTime)));
            tblJobHist.Columns.Add(new DataColumn("Material"));
            tblJobHist.Columns.Add(new DataColumn("Qty", typeof(Int32)));
            tblJobHist.Columns.Add(new DataColumn("Total Time"));
            tblJobHist.Columns.Add(new DataColumn("MachineID"));
            tblJobHist.Columns.Add(new DataColumn("Operator"));
            tblJobHist.Columns.Add(new DataColumn("ID"));
            // Hidden integer copy of the total time, so sorting on it is numeric while column 4 is
            // text.
            tblJobHist.Columns.Add(new DataColumn("TotalMinu", typeof(Int32)));

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                //this select command includes 2 conversions which are used to cancel those two fields [JobDate] & [FinishDate]'s date formatting
                StringBuilder sBld = new StringBuilder();
                // Style 101 turns each date into mm/dd/yyyy text, which drops the time of day
                // before the value is parsed back into a DateTime.
                sBld.Append("SELECT CONVERT(VARCHAR(10),[JobDate],101) AS [JobDate], CONVERT(VARCHAR(10),[FinishDate],101) AS [FinishDate],[Material],[Qty],[TotalTime],[MachineID],[Operator],[ID] FROM [dbo].[");
                sBld.Append("JobHistory");
                sBld.Append("] WHERE [JobFolder]=@JobFolder");

                SqlCommand sqlCmd = conn.CreateCommand();
                sqlCmd.CommandText = sBld.ToString();
                // AddWithValue cannot take a C# null, so a missing folder name is sent as
                // DBNull.Value.
                sqlCmd.Parameters.AddWithValue("@JobFolder", (object)JobFolderName ?? DBNull.Value);
                conn.Open();

                // The date text is in mm/dd/yyyy form, so it is read under en-US on this thread.
                System.Globalization.CultureInfo prevCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The original culture is put back in the finally block below, so a failed read
                // still leaves the UI thread's culture unchanged.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                try
                {
                using (SqlDataReader sdr = sqlCmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        row = tblJobHist.NewRow();
                        row[0] = myConvertor.ToDateTime(sdr[0]);
                        row[1] = myConvertor.ToDateTime(sdr[1]);
                        row[2] = myConvertor.ToString(sdr[2]);
                        row[3] = myConvertor.ToInt32(sdr[3]);
                        // TotalTime is stored as minutes and turned into hour and minute text for
                        // display.
                        minutes = myConvertor.ToInt32(sdr[4]);
                        myFunctionModel.TimeConverter(minutes, out hr, out min, out splitc);
                        row[4] = hr + ":" + min;
                        row[5] = myConvertor.ToString(sdr[5]);
                        row[6] = myConvertor.ToString(sdr[6]);
                        row[7] = myConvertor.ToString(sdr[7]);
                        //total minutes, used for sorting
                        int sortK = (myConvertor.ToInt32(hr) * 60) + myConvertor.ToInt32(min);
                        row[8] = sortK;
                        tblJobHist.Rows.Add(row);
                    }
                    sdr.Close();
                }
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = prevCulture;
                }
                conn.Close();
            }

            // Binding auto-creates the grid columns in the table's column order, which is what the
            // index-based reads such as dgv1[7, j] depend on.
            dgv1.DataSource = tblJobHist;

            //hide the ID column
            dgv1.Columns["ID"].Visible = false;
            // TotalMinu stays in the grid, hidden, because GetPreTotalTime and AdjustTimeEvent
            // read it by index 8.
            dgv1.Columns["TotalMinu"].Visible = false;

            #region MarkUp the Columns

            //only this column need to be resize to fit its contents
            dgv1.Columns["Operator"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            #endregion

            // Gives the grid a current cell so that Up, Down, AdjustTimeEvent and the delete path
            // have a row to work from.
            if (dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[0, 0];
            }
        }

        #endregion

        #region Main Form Event Method

        //Set Bkg Image
        private void SetBkgImage()
        {
            try
            {
                //Set the bkg image
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\SAM\Hist-C.jpg");
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Find the previous total time of the same quantity below the given entry
        /// </summary>
        private int GetPreTotalTime(int Qty, string ID)
        {
            // Finds the row holding ID, then walks downward, in the current sort order, to the
            // nearest row with the same Qty and returns its total minutes. The result is 0 when
            // the row is at the bottom or no such row exists.
            int PreTotalTime = 0;
            // j scans from the top for the row whose ID text matches; newJ keeps that index for
            // the downward search.
            int j = 0;
            int newJ = 0;

            do
            {
                // IDs are compared as strings because column 7 is an untyped text column.
                if (dgv1[7, j].Value.ToString() == ID)
                {
                    newJ = j;
                    break;
                }
                j++;
            }
            while (j <= dgv1.RowCount);

            // The grid shows the newest start date first, so earlier entries lie below the row.
            // A row found at the bottom has nothing below it, so 0 is returned.
            //record the position
            int p = newJ + 1;

            // Example: with Qty values 10, 5, 10 in rows 0 to 2 and the ID in row 0 (Qty 10), p=1
            // is skipped and p=2 matches, so row 2's hidden minutes are returned.
            while (p < dgv1.RowCount)
            {
                if (myConvertor.ToInt32(dgv1[3, p].Value) == (Qty))
                {
                    PreTotalTime = myConvertor.ToInt32(dgv1[8, p].Value);
                    break;
                }
                p++;
            }

            return PreTotalTime;
        }

        /// <summary>
        /// Passes the current row's Qty, ID and total minutes, along with the nearest earlier
        /// same-Qty total, to the AdjustTime dialog. If the base form's Exit flag is false after
        /// the dialog closes, the saved value is read back and only this grid row is updated, with
        /// no full reload.
        /// </summary>
        private void AdjustTimeEvent()
        {
            int CurrentRowIndex;

            int Qty;
            string ID;
            int TotalTimeInt;
            int PreTotalTime;

            // The current row is captured before the dialog opens, and the write-back below uses
            // this same index.
            CurrentRowIndex = dgv1.CurrentCell.RowIndex;

            //Read: Qty, ID, TotalTime from this row.
            Qty = myConvertor.ToInt32(dgv1[3, CurrentRowIndex].Value);
            ID = myConvertor.ToString(dgv1[7, CurrentRowIndex].Value);
            TotalTimeInt = myConvertor.ToInt32(dgv1[8, CurrentRowIndex].Value);

            //find the previous Total time in the lower rows. 
            //tip: a preTotaltime is no value could be found if it is a first time job or the cutoff point. in that case: preTT= 0
            PreTotalTime = GetPreTotalTime(Qty, ID);

            // PreTotalTime is 0 when the row has no earlier same-Qty entry below it.
            AdjustTime AM = new AdjustTime(JobFolderName, PreTotalTime, TotalTimeInt, ID);
            ShowDialogForm(AM);

            if (!Exit)
            {
                string hr; string min; string splitc;

                //get total time from database
                int minutes = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("JobHistory", "TotalTime", "ID", ID), myStaticVar.ConnStrTWMDB));

                //convert total time from DB
                myFunctionModel.TimeConverter(minutes, out hr, out min, out splitc);
                //write back to grid
                dgv1[4, CurrentRowIndex].Value = hr + ":" + min;
                
                //total minutes, used for sorting
                int sortK = (myConvertor.ToInt32(hr) * 60) + myConvertor.ToInt32(min);
                // Updating the hidden key along with the text keeps later GetPreTotalTime lookups
                // and numeric sorts in step with the new time.
                dgv1[8, CurrentRowIndex].Value = sortK;
                
                dgv1.Refresh();
            }
        }

        /// <summary>
        /// Deletes the database record whose ID is in the current grid row; the caller removes the
        /// grid row afterwards.
        /// </summary>
        private void DelEntryFn()
        {
            SQLFunctions.Delete("JobHistory", "ID", dgv1["ID", dgv1.CurrentCell.RowIndex].Value.ToString());
        } 

        /// <summary>
        /// Deletion needs the Master user type, at least one row and a Yes in the confirmation box.
        /// The database delete runs before the grid row is removed, so the grid row disappears only
        /// after DelEntryFn returns without throwing.
        /// </summary>
        private void DelEntryEvent()
        {
            if (TWformObject.Instance.user.UserType == "Master")
            {
                if (dgv1.RowCount > 0)
                {
                    if (YesNoForm.Show() == DialogResult.Yes)
                    {                        
                        int row1 = dgv1.FirstDisplayedScrollingRowIndex;
                        DelEntryFn();

                        dgv1.Rows.RemoveAt(dgv1.CurrentRow.Index);
                        return;
                    }
                }
            }
            else
            {
                // A non-Master user gets this message even when the grid is empty.
                MsgLab.Text = "Only Master can delete an entry!";
            }
        }

        #endregion

        #region Main Form Event

        /// <summary>
        /// Converts the click to form coordinates and runs the action for the first rectangle that
        /// contains it; the indices match those in IsActiveRect and JobHistory_MouseDown.
        /// </summary>
        private void JobHistory_Click(object sender, EventArgs e)
        {
            try
            {
                int curX, curY;
                myFunctionModel.GetCursoXY(out curX, out curY, e, MsgLab);

                if (RectArray[0].IsInside(curX, curY))
                {
                    //TYPE,FORM
                    myFunctionModel.Help(@"NextVersion", this);
                }
                else if (RectArray[2].IsInside(curX, curY))
                {
                    //EXIT
                    ExitFn();
                }
                else if (RectArray[3].IsInside(curX, curY))
                {
                    //RETURN
                    ReturnFn(); ;
                }
                // Adjust the Total Time
                else if (RectArray[4].IsInside(curX, curY))
                {
                    // Adjusting needs a current row, so nothing happens on an empty grid.
                    if (dgv1.RowCount > 0)
                    {
                        AdjustTimeEvent();
                    }
                }
                //Up Button
                else if (RectArray[10].IsInside(curX, curY))
                {
                    // The single step is skipped while the hold-repeat timer runs, so a held
                    // button is moved only by timer1_Tick.
                    if (!timer1.Enabled)
                    {
                        Up();
                    }
                }
                //PgUp Button
                else if (RectArray[11].IsInside(curX, curY))
                {
                    if (!timer1.Enabled)
                    {
                        PageUp();
                    }
                }
                //Del Button
                else if (RectArray[12].IsInside(curX, curY))
                {
                    // Delete has no hold-repeat behaviour, so it does not check the timer.
                    DelEntryEvent();
                }
                else if (RectArray[18].IsInside(curX, curY))
                {
                    if (!timer1.Enabled)
                    {
                        Down();
                    }
                }
                else if (RectArray[19].IsInside(curX, curY))
                {
                    if (!timer1.Enabled)
                    {
                        PageDown();
                    }
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Shows a hand cursor over any hot spot listed in IsActiveRect and an arrow everywhere
        /// else.
        /// </summary>
        private void JobHistory_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int curX = e.X;
                int curY = e.Y;

                //hand cursor
                if (IsActiveRect(curX, curY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }

            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Pressing a scroll hot spot selects its action by setting its flag and starting timer1.
        /// Pressing anywhere else stops the timer, so no earlier hold goes on repeating.
        /// </summary>
        private void JobHistory_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int curX = e.X;
                int curY = e.Y;

                if (RectArray[10].IsInside(curX, curY))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[11].IsInside(curX, curY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = true;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(curX, curY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(curX, curY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// The timer is stopped before any position test, so releasing the button anywhere ends the
        /// repeat, even if the cursor has left the hot spot.
        /// </summary>
        private void JobHistory_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int curX = e.X;
                int curY = e.Y;

                timer1.Enabled = false;
                if (RectArray[10].IsInside(curX, curY))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[11].IsInside(curX, curY))
                {
                    PgUpBttnMouseHdDn = false;
                }
                else if (RectArray[18].IsInside(curX, curY))
                {
                    DnBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(curX, curY))
                {
                    PgDnBttnMouseHdDn = false;
                }
            }
            catch (System.Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        #endregion

        #region User Defined Function

        /// <summary>
        /// Up from the grid view
        /// </summary>
        private void Up()
        {
            // On an empty grid CurrentRow would be null, so the row count is checked first.
            if (dgv1.RowCount > 0)
            {
                int curRow = dgv1.CurrentRow.Index;
                // At the top row the hold flag is cleared so the timer stops repeating Up,
                // although timer1 itself stays enabled until MouseUp.
                if (curRow >= 1)
                {
                    // Keeps the same column and moves the current cell, which with full-row
                    // selection selects the row above.
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, curRow - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
            }
        }

        /// <summary>
        /// Down from the grid view
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int curRow = dgv1.CurrentRow.Index;
                // Moves only while a row exists below; at the last row the Down hold flag is
                // cleared instead.
                if (dgv1.RowCount > (curRow + 1))
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, curRow + 1];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
            }
        }

        //Page Up
        private void PageUp()
        {
            // Paging is done by WinAPI.ScrollPageUp on the grid, and unlike Up and Down it never
            // clears its hold flag at the edge.
            WinAPI.ScrollPageUp(dgv1);
        }

        //Page Down
        private void PageDown()
        {
            WinAPI.ScrollPageDown(dgv1);
        }

        #endregion

        #region Events Processing Area

        /// <summary>
        /// Runs every 50 ms while a scroll hot spot is held. Each set flag runs its step once per
        /// tick, so holding PgDn pages the grid about twenty times a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                //Cursor_timer.interval must be set to 50 at form level otherwise, the operation speed is too slow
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
                MsgLab.Text = err.Message;
            }
        }

        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }

        #endregion

        #region Background Worker for Showing Msg on Static Label

        /// <summary>
        /// Must run on the UI thread; ShowMgs ensures this.
        /// </summary>
        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        /// <summary>
        /// Called from the worker thread when loading fails, so it checks InvokeRequired and
        /// marshals the label update through Invoke.
        /// </summary>
        void ShowMgs(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate md = new MsgDelegate(SetMsgText);
                this.Invoke(md, new object[] { text });
            }
            else
            {
                SetMsgText(text);
            }
        }

        /// <summary>
        /// Runs on a pool thread. The only work, ReadDataFromDB, is sent back to the UI thread with
        /// Invoke, and the worker waits for it, so RunWorkerCompleted follows only after the grid
        /// has been filled or the error has been shown.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                MyDelegate md = new MyDelegate(ReadDataFromDB);
                // Invoke blocks this thread until ReadDataFromDB finishes, and an exception thrown
                // there comes back here and lands in the catch below.
                this.Invoke(md);
            }
            catch (Exception err)
            {
                ShowMgs(err.Message);
            }
        }

        #endregion

        /// <summary>
        /// Lists every rectangle that has an action; IsActiveRect gates the hand cursor and stops a
        /// double-click on a hot spot from minimizing the form.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            //check whether the cursor img is Hand shape or not
            if (RectArray[0].IsInside(cursorX, cursorY)  //type
                || RectArray[2].IsInside(cursorX, cursorY) //exit
                || RectArray[3].IsInside(cursorX, cursorY) //return
                || RectArray[4].IsInside(cursorX, cursorY) //c adjT
                || RectArray[10].IsInside(cursorX, cursorY) //up
                || RectArray[11].IsInside(cursorX, cursorY) //pgup
                || RectArray[12].IsInside(cursorX, cursorY) //del
                || RectArray[18].IsInside(cursorX, cursorY) //dn
                || RectArray[19].IsInside(cursorX, cursorY) //pgdn
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A double-click on the form background minimizes the window, while one on a hot spot is
        /// ignored.
        /// </summary>
        private void JobHistory_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int curX; int curY;
                myFunctionModel.GetCursoXY(out curX, out curY, e, MsgLab);

                if (IsActiveRect(curX, curY))
                {
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Sorting on column 0 compares DateTime values; rows that share a start date keep no
        /// defined order among themselves.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (dgv1.RowCount > 0)
                {
                    // Runs on the UI thread after loading and shows the newest start date first.
                    // The "lower rows" searched by GetPreTotalTime depend on this order.
                    dgv1.Sort(dgv1.Columns[0], ListSortDirection.Descending);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        #region Designer Area!

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it stops and releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// dgv1 blocks user adds, deletes and row resizing and uses single full-row selection, so
        /// CurrentRow and CurrentCell.RowIndex always name the one selected record that the adjust
        /// and delete paths act on. The final SetChildIndex calls bring the labels and MsgLab in
        /// front of the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(428, 22);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(272, 52);
            this.SelectedJobLabel.TabIndex = 17;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeight = 50;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(161, 144);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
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
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(585, 574);
            this.dgv1.TabIndex = 24;
            this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            // 
            // JobHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.dgv1);
            this.DoubleBuffered = true;
            this.Name = "JobHistory";
            this.Text = "JobHistory";
            this.Load += new System.EventHandler(this.JobHistory_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.JobHistory_MouseUp);
            this.DoubleClick += new System.EventHandler(this.JobHistory_DoubleClick);
            this.Click += new System.EventHandler(this.JobHistory_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.JobHistory_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.JobHistory_MouseMove);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
