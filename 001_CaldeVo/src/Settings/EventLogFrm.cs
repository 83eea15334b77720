/*
 * Shows the event log table in a grid, filtered by one user or for all users, and lets the log be
 * deleted. Touches on the form's background are hit-tested against RectArray and myRectArray to
 * pick an action. Loading the form fills User_ID_Name_List and shows three user names per page on
 * label1 to label3. Choosing a user or "All Users" runs ReadDataFromDB, and ActUserLab records the
 * current choice, which the delete action later reads. Holding an arrow button makes MouseDown set
 * one of four flags and start timer1, whose ticks repeat the move until MouseUp stops the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public partial class EventLogFrm: my16BttnForm 
    {
        /// <summary>
        /// Hit area for the delete action; it is checked through myRectArray[0], not directly.
        /// </summary>
        private MyRectangle DelRect = new MyRectangle(30, 285, 113, 115);
        /// <summary>
        /// Also used as the RectArray index of the all-users area in EnentLogFrm_Click and
        /// IsActiveRect.
        /// </summary>
        private const int RowAmountPerPage = 13;
        /// <summary>
        /// Shown in ActUserLab when every user's events are listed; the delete handler compares
        /// against it to choose between clearing the whole table and deleting one user's entries.
        /// </summary>
        private const string AllUser = "All Users";
        /// <summary>
        /// Hold-down flags for the four scroll buttons. MouseDown sets at most one of them, and
        /// timer1_Tick repeats the matching move while it stays true.
        /// </summary>
        private bool UpBttnMouseHdDn;
        private bool DnBttnMouseHdDn;
        private bool PgUpBttnMouseHdDn;
        private bool PgDnBttnMouseHdDn;

        /// <summary>
        /// One-based page of user names; page n shows list entries (n-1)*constNum through
        /// (n-1)*constNum+2.
        /// </summary>
        int page = 1;
        /// <summary>
        /// Filled by GetAllUser in name order; SetUserNameFn and PlusClick read it when paging.
        /// </summary>
        List<ID_Name_Data> User_ID_Name_List = new List<ID_Name_Data>();
        /// <summary>
        /// Number of user-name labels per page: label1, label2, label3.
        /// </summary>
        private const int constNum = 3;

        MyRectangle[] myRectArray;

        /// <summary>
        /// Signature used to pass GetAllUser and MsgtxtBox to Invoke during Load.
        /// </summary>
        private delegate void myDelegate();
        
        public EventLogFrm()
        {
            InitializeComponent(); 
        }

        #region //


        /// <summary>
        /// Builds the form's own hit areas on top of those kept in RectArray.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[]
            {
                DelRect
            };

            // The array is passed by ref, so the call may replace it; later hit tests read
            // myRectArray[0], not DelRect.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void SetBkgImage()
        {
            // A missing or unreadable image only puts the exception text in MsgLab; the form still
            // loads.
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\EVENTL.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ReadDataFromDB(string condition, string userName = null)
        {
            using (SqlConnection myConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                myConnection.Open();

                // EventDT is selected twice, so the grid can show its date and its time in
                // separate columns; dgv1_CellFormatting formats each one.
                using (SqlDataAdapter adp = new SqlDataAdapter("SELECT [EventDT] AS [EventDate],[EventDT] AS [EventTime],[UserName],[Actions],[Tool] FROM [EventLog] " + condition, myConnection))
                {
                    if (userName != null)
                    {
                        adp.SelectCommand.Parameters.AddWithValue("@UserName", userName);
                    }
                    // Columns are declared before Fill so both EventDT copies are typed as
                    // DateTime and Tool as int; Fill then matches result columns to them by name.
                    DataTable dtbl = new DataTable();
                    dtbl.Columns.Add(new DataColumn("EventDate", typeof(DateTime)));
                    dtbl.Columns.Add(new DataColumn("EventTime", typeof(DateTime)));
                    dtbl.Columns.Add(new DataColumn("UserName"));
                    dtbl.Columns.Add(new DataColumn("Actions"));
                    dtbl.Columns.Add(new DataColumn("Tool", typeof(int)));
                    adp.Fill(dtbl);
                    // Binding replaces whatever rows the grid held before, so switching users
                    // never mixes results.
                    dgv1.DataSource = dtbl;
                }
                myConnection.Close();
            }
            // With no rows, CurrentCell and CurrentRow cannot be used, so this block is skipped.
            if (dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1[0, 0];
                dgv1.CurrentRow.DefaultCellStyle.BackColor = Color.Khaki;
                dgv1.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.Khaki;
                // The second sort overrides the first and orders by the EventTime column, which
                // holds the full timestamp, so the newest event comes first. Each sort raises
                // dgv1_Sorted, which refreshes MessagetextBox1.
                dgv1.Sort(dgv1.Columns[0], ListSortDirection.Descending);
                dgv1.Sort(dgv1.Columns[1], ListSortDirection.Descending);
            }
        }


        /// <summary>
        /// Reloads the user list from the database and resets the view to page 1.
        /// </summary>
        private void GetAllUser()
        {
            User_ID_Name_List.Clear();
            ID_Name_Data U;
            U = new ID_Name_Data();

            using (SqlConnection myConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strBuilder = new StringBuilder();
                // Selects accounts whose UserType is 'User' and whose Name is not empty, sorted by
                // name; the result order is the order the labels show.
                strBuilder.Append("SELECT [ID],[Name] FROM [dbo].[");
                strBuilder.Append("User");
                strBuilder.Append("] WHERE [UserType]='");
                strBuilder.Append("User");
                strBuilder.Append("' AND [Name]<>'' ORDER BY [Name] ASC");

                SqlCommand myComm = myConnection.CreateCommand();
                myComm.CommandText = strBuilder.ToString();
                myConnection.Open();

                using (SqlDataReader reader = myComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        U.ID = myConvertor.ToInt16(reader[0]);
                        U.Name = reader[1].ToString();
                        User_ID_Name_List.Add(U);
                    }
                    reader.Close();
                }
                myConnection.Close();
            }

            // The page is reset because the list may now be shorter than the previous page needed.
            page = 1;
            ShowUserName();            
        }
        
        /// <summary>
        /// Sets up hit areas and the background, then loads the user names and the message box
        /// text.
        /// </summary>
        private void EnentLogFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                MsgLab.BringToFront();

                SetBkgImage();

                //读取所有用户名称
                myDelegate dlgt1 = GetAllUser;
                // Load already runs on the form's thread, so Invoke calls the delegate at once and
                // GetAllUser finishes before MsgtxtBox runs.
                this.Invoke(dlgt1);

                myDelegate dlgt2 = MsgtxtBox;
                this.Invoke(dlgt2);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message; 
            }
        }

        /// <summary>
        /// Lists the events of one named user and marks that user as active for the delete action.
        /// </summary>
        private void EventAction(string name)
        {
            try
            {
                MessagetextBox1.Text="";
                Setdgv1VisibleTrue();
                string condition = " WHERE [UserName]= @UserName";
                // An empty name still runs the query, matching UserName against an empty string,
                // before the branch below clears the active user.
                ReadDataFromDB(condition, name);
                InputActUser(name);
                MsgtxtBox();

                // Empty label text means no user is shown in that slot; ActUserLab is cleared so
                // the delete action stays disabled.
                if (name == "")
                {
                    InputActUser("");
                    MessagetextBox1.Text = "This user has not been defined!";
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        private void InputActUser(String username)
        {
            ActUserLab.Text = username;
        }

        /// <summary>
        /// Removes every row of EventLog without a condition; only the "All Users" delete path
        /// calls it.
        /// </summary>
        private void DelAllEventLog()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("DELETE FROM [dbo].[");
            strBuilder.Append("EventLog");
            strBuilder.Append("]");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBuilder.ToString());
        }

        private void Setdgv1VisibleTrue()
        {
            dgv1.Visible = true;
        }

        /// <summary>
        /// Finds which area the click hit and runs that action. The checks go in a fixed order and
        /// the first match wins. RectArray slots 5 to 9 are not handled here.
        /// </summary>
        private void EnentLogFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                #region//在区域内
                //help
                if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                //exit
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                //return
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn(typeof(MasterAccount).Name);
                }
                //+
                else if (RectArray[4].IsInside(cursorX, cursorY))
                {
                    PlusClick();
                }
                //Up
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    // MouseDown on this button starts timer1, and WinForms raises Click before
                    // MouseUp, so the move is left to timer1_Tick; this keeps one press from
                    // moving twice.
                    if (!timer1.Enabled)
                    {
                        Up();
                    }
                }
                //PgUp
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        PageUp();
                    }
                }
                //-
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                    MinusClick();
                }
                //pt all
                else if (RectArray[RowAmountPerPage].IsInside(cursorX, cursorY))
                {
                    // Shows the events of every user and clears the highlight from all user
                    // labels.
                    Setdgv1VisibleTrue();
                    ReadDataFromDB("");
                    InputActUser(AllUser);
                    SetAllWhiteColor();
                    MsgtxtBox();
                }
                //label1
                else if (RectArray[14].IsInside(cursorX, cursorY))
                {
                    // SetKhakiColor already loads this user's events; EventAction then loads them
                    // a second time.
                    SetKhakiColor(label1);
                    EventAction(label1.Text);
                }
                //label2
                else if (RectArray[15].IsInside(cursorX, cursorY))
                {
                    SetKhakiColor(label2);
                    EventAction(label2.Text);
                }
                //label3
                else if (RectArray[16].IsInside(cursorX, cursorY))
                {
                    SetKhakiColor(label3);
                    EventAction(label3.Text);
                }
                //label4
                else if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    // Masterlab always reads "Master", so this lists events whose UserName is
                    // "Master".
                    SetKhakiColor(Masterlab);
                    EventAction(Masterlab.Text);
                }
                //Dn
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        Down();
                    }
                }
                //PgDn
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    if (!timer1.Enabled)
                    {
                        PageDown();
                    }
                }
                //delete
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    // Delete needs an active selection (a user or "All Users") and at least one
                    // listed row, and then a Yes in the confirm dialog.
                    string Actuser=ActUserLab.Text;
                    if (Actuser != "" && dgv1.RowCount > 0)
                    {
                        if (YesNoForm.Show() == DialogResult.Yes)
                        {
                            // "All Users" empties the whole table; any other name is passed to
                            // DelEventFn, and the grid is reloaded with the same filter so the
                            // emptied list is shown.
                            if (Actuser == AllUser)
                            {
                                DelAllEventLog();
                                ReadDataFromDB("");
                                MessagetextBox1.Text = ""; 
                            }
                            else
                            {
                                myFunctionModel.DelEventFn(Actuser);
                                string condition = " WHERE [UserName]= @UserName";
                                ReadDataFromDB(condition, Actuser);
                                MessagetextBox1.Text = "";
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        } 

        /// <summary>
        /// Shows the hand cursor over every area IsActiveRect accepts and the arrow cursor
        /// elsewhere.
        /// </summary>
        private void EnentLogFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                //在区域内
                if (IsActiveRect(cursorX,cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                //不在区域内,恢复原始设置
                else
                {
                    this.toolTip1.SetToolTip(this, "");
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// Stopping the timer here ends any repeat scroll, wherever the button is released. Only
        /// the flag of the area under the cursor is cleared, but a stale flag does no harm once the
        /// timer is off, and the next MouseDown resets all four.
        /// </summary>
        private void EnentLogFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                timer1.Enabled = false;
                
                #region//在区域内
                //Up
                if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                }
                //PgUp
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    PgUpBttnMouseHdDn = false;
                }
                //Dn
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    DnBttnMouseHdDn = false;
                }
                //PgDn
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    PgDnBttnMouseHdDn = false;
                }                
                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Pressing one of the four scroll areas sets only its flag and starts timer1; a press
        /// anywhere else stops the timer.
        /// </summary>
        private void EnentLogFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                #region//在区域内
                //Up
                if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                //PgUp
                else if (RectArray[11].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = true;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                //Dn
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                //PgDn
                else if (RectArray[19].IsInside(cursorX, cursorY))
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
                #endregion
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Moves the selection one row up and keeps the same column. At row 0 the Up flag is
        /// cleared, so held-down repeats do nothing more. The message box then follows the selected
        /// row.
        /// </summary>
        private void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int t = dgv1.CurrentRow.Index;
                if (t >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, t - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
                MsgtxtBox();
            }
        }

        /// <summary>
        /// t is the index of the row below the current one; with 5 rows and the current row at 4, t
        /// is 5 and not below RowCount, so the Down flag is cleared instead.
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int t = dgv1.CurrentRow.Index + 1;
                if (dgv1.RowCount > t)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, t];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
                MsgtxtBox();
            }
        }

        /// <summary>
        /// Page scrolling is left to WinAPI and does not change CurrentCell here.
        /// </summary>
        private void PageUp()
        {
            WinAPI.ScrollPageUp(dgv1);
        }

        private void PageDown()
        {
            WinAPI.ScrollPageDown(dgv1);
        }

        /// <summary>
        /// Runs every 50 ms while a scroll button is held. Each flag is checked on its own, but
        /// MouseDown sets only one at a time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                //Up
                if (UpBttnMouseHdDn)
                {
                    Up();
                }
                //Dn
                if (DnBttnMouseHdDn)
                {
                    Down();
                }
                //PgUp
                if (PgUpBttnMouseHdDn)
                {
                    PageUp();
                }
                //PgDn
                if (PgDnBttnMouseHdDn)
                {
                    PageDown();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Keeps the message box in step with the row the user clicked.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                MsgtxtBox();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                EventAction(label1.Text); 
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                EventAction(label2.Text); 
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                EventAction(label3.Text);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            {
                MsgtxtBox();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                MsgtxtBox();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Lets ShowMgs hand text to SetMsgText through Invoke when called off the form's thread.
        /// </summary>
        delegate void MsgDelegate(string text);
        
        void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        /// <summary>
        /// MsgLab can be changed only on the thread that created it, so calls from other threads go
        /// through Invoke, which waits until the text is set.
        /// </summary>
        private void ShowMgs(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate msgInvoker = SetMsgText;
                this.Invoke(msgInvoker, new object[] { text });
            }
            else
            {
                SetMsgText(text);
            }
        }

        /// <summary>
        /// Shows the Actions value (column 3) of the row holding the current cell. With no rows,
        /// the previous text is left as it is.
        /// </summary>
        private void MsgtxtBox()
        {
            if (dgv1.RowCount > 0)
            {
                int i = dgv1.CurrentCell.RowIndex;
                MessagetextBox1.Text = "Action Performed: " + dgv1[3, i].Value.ToString();
            }
        }

        /// <summary>
        /// Both columns hold the same DateTime; "t" shows only its short time and "d" only its
        /// short date, in the current culture.
        /// </summary>
        private void dgv1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgv1.Columns[e.ColumnIndex].Name == "EventTime")
            {
                e.Value = string.Format("{0:t}", e.Value);
            }
            if (dgv1.Columns[e.ColumnIndex].Name == "EventDate")
            {
                e.Value = string.Format("{0:d}", e.Value);
            }
        }

        /// <summary>
        /// Lists the same areas that EnentLogFrm_Click and the mouse handlers react to; the cursor
        /// and double-click handlers use it to tell active areas from background.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            //在区域内
            if (RectArray[1].IsInside(cursorX, cursorY) ||//help
                 RectArray[2].IsInside(cursorX, cursorY) || //exit
                 RectArray[3].IsInside(cursorX, cursorY) || //return
                 RectArray[4].IsInside(cursorX, cursorY) || //+
                 RectArray[10].IsInside(cursorX, cursorY) ||//up
                 RectArray[11].IsInside(cursorX, cursorY) ||//PgUp
                 RectArray[12].IsInside(cursorX, cursorY) ||//-
                 RectArray[RowAmountPerPage].IsInside(cursorX, cursorY) || //All
                 RectArray[14].IsInside(cursorX, cursorY) ||//label1
                 RectArray[15].IsInside(cursorX, cursorY) ||//label2
                 RectArray[16].IsInside(cursorX, cursorY) ||//label3
                  RectArray[17].IsInside(cursorX, cursorY) ||//label4
                 RectArray[18].IsInside(cursorX, cursorY) ||//Down
                 RectArray[19].IsInside(cursorX, cursorY) ||//PgDn
                 //delete
                 myRectArray[0].IsInside(cursorX, cursorY)
                 )
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// A double-click on the background minimizes the form; on an active area it is ignored so
        /// quick button presses do not minimize it.
        /// </summary>
        private void EventLogFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e,MsgLab);

                if (IsActiveRect(cursorX,cursorY))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// Wired to all four user labels; the sender is cast to Label, so only Label controls may
        /// use this handler.
        /// </summary>
        private void UserLabel_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetKhakiColor((Label)sender); 
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SetAllWhiteColor()
        {
            myFunctionModel.SetWhiteColor(Masterlab);
            myFunctionModel.SetWhiteColor(label1);
            myFunctionModel.SetWhiteColor(label2);
            myFunctionModel.SetWhiteColor(label3);
        }

        /// <summary>
        /// Only one label is highlighted at a time: all four are reset to white first. The chosen
        /// user's events are then loaded.
        /// </summary>
        private void SetKhakiColor(Label lb)
        {
            SetAllWhiteColor();
            myFunctionModel.SetKhakiColor(lb);
            EventAction(lb.Text);
        }

        #endregion

        #region //Roll userName

        /// <summary>
        /// Fills the three labels from one page of the list; for page 2, t is 3, so entries 3, 4
        /// and 5 are shown.
        /// </summary>
        private void ShowUserName()
        {
            int t = (page - 1) * constNum;
            SetUserNameFn(t, label1);
            SetUserNameFn(t + 1, label2);
            SetUserNameFn(t + 2, label3);           
        }

        /// <summary>
        /// Moves on only if entries lie past this page. With 7 users on page 2, c is 6 and 7 &gt;
        /// 6, so page 3 shows entry 6 and two blank labels. On page 3, c is 9, so "No more!" is
        /// shown.
        /// </summary>
        private void PlusClick()
        {
            int c = constNum * page;
            if (User_ID_Name_List.Count > c)
            {
                page = page + 1;
                ShowUserName();
            }
            else
            {
                MsgLab.Text = "No more!";
            }
        }

        /// <summary>
        /// Page 1 is the lowest; going below it only shows "No more!".
        /// </summary>
        private void MinusClick()
        {
            if (page > 1)
            {
                page = page - 1;
                ShowUserName();
            }
            else
            {
                MsgLab.Text = "No more!";
            }
        }

        /// <summary>
        /// Puts list entry i on the label, or clears the label when i is past the end.
        /// </summary>
        private void SetUserNameFn(int i, Label lab)
        {
            if (User_ID_Name_List.Count > i)
            {
                lab.Text = User_ID_Name_List[i].Name;
                // A label still highlighted from an earlier choice reloads the grid for the name
                // that now sits in the same slot, so the grid and ActUserLab follow the label's
                // new text.
                if (lab.BackColor == Color.Khaki)
                {
                    EventAction(lab.Text);
                }                
            }
            else
            {
                lab.Text = "";
            }
        }
        #endregion

    }
}
