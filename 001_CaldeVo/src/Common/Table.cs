/*
 * Shows a full-window table image chosen by a caller-supplied key, and ends a machine's current
 * job in the database. TableForm loads its background from that key, closes when the close hotspot
 * is clicked and minimizes on a double-click elsewhere. TerminateMach works only while the machine
 * is off. It reads the operators, start time and total time from the MachCurrentJob rows and
 * writes one JobHistory row. Only if that insert succeeds does it log the event, reset the Machine
 * row and the in-memory Machine, delete the current-job rows and clear the pocket. TextBoxEx
 * queries the native edit control for line counts and offsets.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
    /// <summary>
    /// Form with no controls of its own besides the link label; every user action is hit-tested
    /// against one close rectangle, and errors go to the inherited MsgLab rather than being thrown.
    /// </summary>
    public class TableForm : MyBaseForm
    {
        #region variable defines

        /// <summary>
        /// Hotspot in design coordinates. The handlers test RectArray[0], not this field, so
        /// whatever Co_ordinateInitial leaves in the array is what is hit-tested.
        /// </summary>
        private MyRectangle CloseRect = new MyRectangle(673, 14, 87, 87);
        private MyRectangle[] RectArray;
        private string CallClassType;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel linkLabel1;

        #endregion


        #region Constructor
        /// <summary>
        /// Only stores the key; the image is not loaded until the Load event runs SetBackGroundPic.
        /// </summary>
        public TableForm(string CallClassType):base() 
        {
            this.InitializeComponent();
            this.CallClassType = CallClassType;
        }
        #endregion
        #region private Methods
        private void myInitial()
        {
            // Index 0 is the close hotspot read by the Click, MouseMove and DoubleClick handlers.
            RectArray = new MyRectangle[] { CloseRect};

            myFunctionModel.Co_ordinateInitial(ref RectArray);
        }

        private void SetBackGroundPic()
        {
            try
            {
                // Hidden first so that only the SPOSR3 case shows it; an unknown key leaves the
                // background unchanged and the link hidden.
                linkLabel1.Visible = false;

                // Exact, case-sensitive match: "sposr3" would fall to default and show no image.
                switch(CallClassType)
                {
                    case "G-Code": 
                        this.BackgroundImage=myGetImage.GetImage(@".\TW-Pictures\ToolStatus\G-Code-TBL.jpg");break;
                    case "SPOSR":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SPOSR-TBL.jpg"); break;
                    case "SPOSR2":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SPOSR2-TBL.jpg"); break;
                    case "CONV":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CONV-TBL.jpg"); break;
                    case "CSCB":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CSCB-TBL.jpg"); break;
                    case "TM4":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TM4.jpg"); break;
                    case "SPOSR3":
                        linkLabel1.Visible = true;
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\SPOSR3-Tbl.jpg"); break;
                    case "Ken-TBL":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Ken.jpg"); break;
                    case "FirstTradSetup":
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\TP-TBL.jpg"); break;
                    default:
                        break;
                }
            }
            catch(Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        
        }

        #endregion
        #region Events

        private void TableForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Both calls share one try, so an exception in myInitial skips loading the
                // background.
                myInitial();
                SetBackGroundPic();
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }

        }

        private void TableForm_Click(object sender, EventArgs e)
        {
            try
            {
                // The Click arguments are cast to read the client coordinates of the click.
                int x = ((MouseEventArgs)e).X;
                int y = ((MouseEventArgs)e).Y;

                // Clears any earlier error on each click, so MsgLab only shows problems from the
                // latest action.
                MsgLab.Text = string.Empty;

                if (RectArray[0].IsInside(x, y))
                {
                    this.Close();
                }
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        private void TableForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Hand cursor only over the close hotspot, arrow everywhere else.
                if (RectArray[0].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);

                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch(Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the product web page in the browser; the link is only visible for the
                // SPOSR3 table.
                myFunctionModel.LaunchBrowser(@"http://www.product-site.example/");
            }
            catch (Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }

        private void TableForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x;
                int y;
                // GetCursoXY fills x and y from the event and is also given MsgLab.
                myFunctionModel.GetCursoXY(out x, out y, e,this.MsgLab);
                // In WinForms a double-click raises Click first, which has already closed the form
                // over the hotspot, so this branch only prevents minimizing there.
                if (RectArray[0].IsInside(x, y))
                {
                    return;
                }

                this.WindowState = FormWindowState.Minimized;
            }
            catch(Exception err)
            {
                this.MsgLab.Text = err.Message;
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes designer-owned components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MsgLab is inherited from MyBaseForm and moved to the bottom strip; a MaximumSize height
        /// of 0 limits its width to 771 but not its height.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.Location = new System.Drawing.Point(3, 689);
            this.MsgLab.MaximumSize = new System.Drawing.Size(771, 0);
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(445, 547);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(191, 23);
            this.linkLabel1.TabIndex = 24;
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.Visible = false;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // TableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 714);
            this.Controls.Add(this.linkLabel1);
            this.Name = "TableForm";
            this.Text = "TableForm";
            this.Load += new System.EventHandler(this.TableForm_Load);
            this.DoubleClick += new System.EventHandler(this.TableForm_DoubleClick);
            this.Click += new System.EventHandler(this.TableForm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableForm_MouseMove);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
      
    }

    /// <summary>
    /// Ends the current job of one Machine and reports failures in the given label.
    /// </summary>
    class TerminateMach
    {
        private Machine machine;
        private System.Windows.Forms.Label MsgLab;

        public TerminateMach(Machine machine, System.Windows.Forms.Label MsgLab)
        {
            this.machine = machine;
            this.MsgLab = MsgLab;
        }

        /// <summary>
        /// Order matters: history is written while the MachCurrentJob rows still exist, and those
        /// rows are deleted only after a successful insert.
        /// </summary>
        public void TerminCrrtJob()
        {
            // A running machine is refused, and nothing is read or changed.
            if (!machine.RunOn)
                {

                // Its Ticks string becomes the JobHistory ID; FinishDate is a separate
                // DateTime.Now string taken a moment later.
                DateTime finishDt = DateTime.Now;
                string Para;
                //Get Selected operator
                GetJobOpValues(machine, out Para);

                //Get job started time
                string cmd = JbStartDateCmd(machine);
                // Earliest StartTime among the machine's current-job rows, passed on to the insert
                // as the JobDate string.
                string dt = myConvertor.ToString(SQLFunctions.SelectOneField(cmd, myStaticVar.ConnStrTWMDB));

                //Get total machining time
                int totalTime = CalTotalTime(machine);

                //insert job history
                if (InsertJobHistory(finishDt.Ticks.ToString(), dt, System.DateTime.Now.ToString(), machine.Material, machine.Qty,
                   totalTime, machine.MachNo, Para, machine.JobFolder,machine.Controller))
                {
                    // Example: JobFolder "J1", MachTlTypeChosen "M", MachNo 3 gives "Terminate job
                    // [J1] for machine [M3]".
                    StringBuilder strbundr = new StringBuilder();
                    strbundr.Append("Terminate job [");
                    strbundr.Append(machine.JobFolder);
                    strbundr.Append("] for machine [");
                    strbundr.Append(myStaticVar.MachTlTypeChosen);
                    strbundr.Append(machine.MachNo);
                    strbundr.Append("]");

                    // A failed log write is reported but does not stop the cleanup.
                    if (!myFunctionModel.SaveEventLog(strbundr.ToString(), ""))
                    {
                        MsgLab.Text = "Failed to save event log!";
                    }
                    //clen up machine and machinejob
                    CleanupMachJobFolderFile(machine);

                    // Runs after the cleanup, which clears JobFolder, JobNo, Qty and Material but
                    // not CNCID, MachNo or Pocket, so these calls still see their keys.
                    DelMachCurJobDB(machine);


                    myFunctionModel.ClearJbTnMachPkt(machine.MachNo,machine.Pocket);

                }
                else
                {
                    // Nothing is cleaned up here, so the job stays current.
                    MsgLab.Text = "Failed to save data!";
                }
            }
            else
            {
                MsgLab.Text = "Please turn off machine first!";
            }
            
        }

        /// <summary>
        /// Replaces null with an empty string, so string parameters never carry null.
        /// </summary>
        private static object DbValue(object value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Returns the number of Machine rows updated; the in-memory fields are reset only after
        /// ExecuteNonQuery returns.
        /// </summary>
        public static int CleanupMachJobFolderFile(Machine machine)
            {

            using (SqlConnection myConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.Append("UPDATE [dbo].[");
                strQuery.Append("Machine");
                strQuery.Append("] SET [JobProgram]='', [ActiveFolder]='', [Qty] = '0', [Material] = '',[RunOn]='");
                // Appending a bool writes "False", so RunOn is stored as the text 'False'.
                strQuery.Append(false);
                strQuery.Append("' WHERE [CNCID]= @CNCID");

                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandText = strQuery.ToString();
                myCommand.Parameters.AddWithValue("@CNCID", DbValue(machine.CNCID));

                myConnection.Open();
                int result = myCommand.ExecuteNonQuery();
                myConnection.Close();

                machine.JobFolder = string.Empty;
                machine.JobNo = string.Empty;
                machine.RunOn = false;
                machine.Qty = 0;
                machine.Material = string.Empty;

                return result;
            }
          }

        /// <summary>
        /// Joins the distinct operators with ", ", e.g. rows "A" and "B" give "A, B"; no rows give
        /// an empty string.
        /// </summary>
        public static void GetJobOpValues(Machine machine, out string Operator)
        {
            Operator = string.Empty;
            using (SqlConnection myConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append("SELECT DISTINCT [Operator] FROM [dbo].[");
                strQuery.Append("MachCurrentJob");
                strQuery.Append("] WHERE [MachineID] = @MachineID");

                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandText = strQuery.ToString();
                myCommand.Parameters.AddWithValue("@MachineID", DbValue(machine.CNCID));
                myConnection.Open();

                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        string tempop = myConvertor.ToString(myReader[0]);
                        // An empty first value is replaced by the next one, so a leading empty
                        // operator leaves no trace in the result.
                        if (Operator == string.Empty)
                        {
                            Operator = tempop;
                        }
                        else
                        {
                            Operator = Operator + ", " + tempop;
                        }

                    }
                    myReader.Close();
                }
                myConnection.Close();
            }
        }

        /// <summary>
        /// Sum of JobTime over the machine's current-job rows; SUM yields one row, so the loop
        /// assigns once.
        /// </summary>
        private int CalTotalTime(Machine machine)
        {
            int TotalTime = 0;
            using (SqlConnection myConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder SQLqueryStr = new StringBuilder();
                SQLqueryStr.Append("SELECT SUM(JobTime) FROM [dbo].[");
                SQLqueryStr.Append("MachCurrentJob");
                SQLqueryStr.Append("] WHERE [MachineID]= @MachineID");

                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandText = SQLqueryStr.ToString();
                myCommand.Parameters.AddWithValue("@MachineID", DbValue(machine.CNCID));

                myConnection.Open();

                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        TotalTime = myConvertor.ToInt32(myReader[0]);
                    }
                    myReader.Close();
                }
                myConnection.Close();
            }

            return TotalTime;
        }

        /// <summary>
        /// Returns command text for SelectOneField; quotes are doubled inside the literal, so CNCID
        /// O'1 becomes 'O''1'.
        /// </summary>
        public static string JbStartDateCmd(Machine machine)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT MIN([StartTime]) FROM [dbo].[");
            strQuery.Append("MachCurrentJob");
            strQuery.Append("] WHERE [MachineID]= '");
            strQuery.Append(string.Format("{0}", machine.CNCID).Replace("'", "''"));
            strQuery.Append("'");

            return strQuery.ToString();
        }

        /// <summary>
        /// Returns true only if exactly one row was inserted.
        /// </summary>
        public static bool InsertJobHistory(string ID, string dt, string finishDt, string Material, int Qty,
            int totalT, int MachNo, string Operator, string JobFolderName, string ControllerType)
        {
            using (SqlConnection myConnection = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.Append("INSERT INTO [dbo].[");
                strQuery.Append("JobHistory");
                strQuery.Append("]([ID],[JobDate],[FinishDate],[Material],[Qty],[TotalTime],[MachineID],[Operator],[JobFolder],[Controller]) VALUES(");
                strQuery.Append("@ID,@JobDate,@FinishDate,@Material,@Qty,@TotalTime,@MachineID,@Operator,@JobFolder,@Controller)");


                SqlCommand myCommand = myConnection.CreateCommand();
                myCommand.CommandText = strQuery.ToString();
                myCommand.Parameters.AddWithValue("@ID", DbValue(ID));
                myCommand.Parameters.AddWithValue("@JobDate", DbValue(dt));
                myCommand.Parameters.AddWithValue("@FinishDate", DbValue(finishDt));
                myCommand.Parameters.AddWithValue("@Material", DbValue(Material));
                // Qty and TotalTime are sent as strings, and MachineID is the prefix plus number,
                // e.g. "M" + 3 = "M3", unlike the CNCID used to key MachCurrentJob.
                myCommand.Parameters.AddWithValue("@Qty", Qty.ToString());
                myCommand.Parameters.AddWithValue("@TotalTime", totalT.ToString());
                myCommand.Parameters.AddWithValue("@MachineID", myStaticVar.MachTlTypeChosen + MachNo);
                myCommand.Parameters.AddWithValue("@Operator", DbValue(Operator));
                myCommand.Parameters.AddWithValue("@JobFolder", DbValue(JobFolderName));
                myCommand.Parameters.AddWithValue("@Controller", DbValue(ControllerType));

                myConnection.Open();
                int result = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (result == 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes every MachCurrentJob row whose MachineID equals the CNCID and returns the count
        /// from SQLFunctions.Delete.
        /// </summary>
        public static int DelMachCurJobDB(Machine machine)
        {
            return SQLFunctions.Delete("MachCurrentJob", "MachineID", machine.CNCID);
        }
    }
    
    
    /// <summary>
    /// TextBox that exposes the native edit control's line queries.
    /// </summary>
    public class TextBoxEx : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Edit-control message ids sent by the members below.
        /// </summary>
        const int EM_GETLINECOUNT = 0xba;
        const int EM_LINEINDEX = 0xbb;
        const int EM_LINELENGTH = 193;
        public TextBoxEx()
        {
        
        }

        public int LineCount
        {
            get
            {
                // DefWndProc hands the message to the native control's default procedure,
                // bypassing WndProc overrides; reading Handle creates the control if needed.
                Message m = Message.Create(Handle, EM_GETLINECOUNT, IntPtr.Zero, IntPtr.Zero);
                DefWndProc(ref m);
                return m.Result.ToInt32();
            }
        }

        /// <summary>
        /// Character offset of the first character on line Index; Win32 returns -1 when the line
        /// does not exist. For "ab\r\ncd", LineIndex(1) is 4.
        /// </summary>
        public int LineIndex(int Index)
        {
            Message m = Message.Create(Handle, EM_LINEINDEX, (IntPtr)Index, IntPtr.Zero);
            DefWndProc(ref m);
            return m.Result.ToInt32();

        }
        /// <summary>
        /// Win32 treats Index as a character offset, not a line number: for "ab\r\ncd",
        /// LineLength(LineIndex(1)) = LineLength(4) = 2.
        /// </summary>
        public int LineLength(int Index)
        {
            Message m = Message.Create(Handle, EM_LINELENGTH, (IntPtr)Index, IntPtr.Zero);
            DefWndProc(ref m);
            return m.Result.ToInt32();
        }
    }
}
