/*
 * Base form for the full-screen pages; it owns the message label, two timers and the navigation
 * flags that derived forms use. Setting MsgLab.Text starts the label blinking and plays a sound
 * for a new message. A one-minute timer writes the elapsed run time of active jobs back to the
 * database. The navigation methods set Exit, Return or myClose, store a form type name in
 * TWformObject.Run and close the form. ShowDialogForm hides the caller during a child dialog and
 * passes an Exit up the chain, and ExitProg turns off running machines before ending the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Media;

using F = CaldeVo.Common.myFunctionModel;
using SF = CaldeVo.Common.SQLFunctions;
using CV = CaldeVo.Common.myConvertor;
using myStaticVar = CaldeVo.Common.myStaticVar;
using CaldeVo.Common;

namespace CaldeVo.Common
{
    public class MyBaseForm : Form
    {
        /// <summary>
        /// Holds the last text seen on any MsgLab. It is static, so moving to a new form that shows
        /// the same message does not replay the sound.
        /// </summary>
        private static string oldmsg = "";
        public bool SaveReturn;
        /// <summary>
        /// Exit, Return and myClose are set by ExitFn, the ReturnFn overloads and CloseFn before
        /// Close, so the code that opened the form can read how it ended.
        /// </summary>
        public bool Exit;
        public bool Return;
        public bool myClose;

        protected Label MsgLab;
        private Timer MsgTimer;
        private Timer saveJobTime;
        protected ToolTip toolTip1;
        protected ToolTip TWtoolTip;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stores the main form's type name in TWformObject.Run before closing.
        /// </summary>
        public virtual void ExitFn()
        {
            this.Exit = true;
            TWformObject.Run = typeof(Mainpage.MainForm).Name;
            Close();
        }
        /// <summary>
        /// Stores CallClassType in TWformObject.Run, so a page can name whichever form type opened
        /// it.
        /// </summary>
        public virtual void ReturnFn(string CallClassType)
        {
            this.Return = true;
            TWformObject.Run = CallClassType;
            Close();
        }
        public virtual void CloseFn()
        {
            this.myClose = true;
            Close();
        }
        /// <summary>
        /// Unlike the public overload, this leaves TWformObject.Run as it is.
        /// </summary>
        protected virtual void ReturnFn()
        {
            this.Return = true;
            Close();
        }
        public MyBaseForm()
        {
            InitializeComponent();
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Runs every 500 ms while enabled and swaps the label between white and yellow, so a
        /// message blinks; an empty label is left alone.
        /// </summary>
        private void MsgTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (MsgLab.Text != "")
                {
                    if (MsgLab.BackColor == Color.White)
                    {
                        MsgLab.BackColor = Color.Yellow;
                    }
                    else
                    {
                        MsgLab.BackColor = Color.White;
                    }
                }
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        /// <summary>
        /// Any non-empty text starts the blink timer and an empty one stops it, so clearing the
        /// text is what dismisses a message.
        /// </summary>
        private void MsgLab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (MsgLab.Text != "")
                {
                    MsgTimer.Enabled = true;
                }
                else
                {
                    MsgTimer.Enabled = false;
                }
                if (MyBaseForm.oldmsg != MsgLab.Text)
                {
                    MyBaseForm.oldmsg = MsgLab.Text;
                    if (MyBaseForm.oldmsg != "")
                    {
                        // This is a relative path, so Sound.wav is looked up in the process's
                        // current directory.
                        string sr = @".\Sound.wav";
                        SoundPlayer soundP = new SoundPlayer(sr);
                        try
                        {
                            soundP.Play();
                        }
                        catch (Exception se)
                        {
                            // A failed sound is only traced, so the message stays on screen.
                            F.TraceLineMsg(se.Message);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Holds one row of the running-job query, kept until the connection is closed and the
        /// updates are built.
        /// </summary>
        private struct saveJbTimeData
        {
            public string cncid;
            public string jbfolder;
            public string jbprog;
            public int jobtime;
            public DateTime jobRunTime;
        }
        /// <summary>
        /// Every minute, while Program.progRun is set, sets BackupJbTime for each running machine's
        /// current job to JobTime plus the whole seconds since JbRunTime. Each MyBaseForm instance
        /// has its own enabled timer.
        /// </summary>
        private void saveJobTime_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Program.progRun)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT [MA].[CNCID],[MA].[ActiveFolder],[MA].[JobProgram],[MCJB].[JobTime],[MCJB].[JbRunTime] ");
                    sb.AppendLine("FROM [dbo].[Machine] AS [MA],[dbo].[MachCurrentJob] AS [MCJB]");
                    sb.Append("WHERE [MA].[RunOn] ='");
                    sb.Append(true);
                    sb.Append("' AND [MA].[CNCID] = [MCJB].[MachineID] AND [MA].[JobProgram] =[MCJB].[JobFile]");

                    // Takes one timestamp for all rows, so every job is measured against the same
                    // moment.
                    DateTime dtNow = DateTime.Now;
                    List<saveJbTimeData> lstjbtime = new List<saveJbTimeData>();
                    using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                    {
                        SqlCommand cmd = conn.CreateCommand();
                        cmd.CommandText = sb.ToString();
                        conn.Open();
                        using (SqlDataReader sdr = cmd.ExecuteReader())
                        {
                            while (sdr.Read())
                            {
                                saveJbTimeData jbtime = new saveJbTimeData();
                                jbtime.cncid = CV.ToString(sdr[0]);
                                jbtime.jbfolder = CV.ToString(sdr[1]);
                                jbtime.jbprog = CV.ToString(sdr[2]);
                                jbtime.jobtime = CV.ToInt32(sdr[3]);
                                jbtime.jobRunTime = CV.ToDateTime(sdr[4]);
                                lstjbtime.Add(jbtime);
                            }
                            sdr.Close();
                        }
                        conn.Close();
                    }
                    if (lstjbtime.Count > 0)
                    {
                        sb.Remove(0, sb.Length);
                        for (int i = 0; i < lstjbtime.Count; i++)
                        {
                            long now = dtNow.Ticks;
                            long before = lstjbtime[i].jobRunTime.Ticks;
                            // Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds,
                            // truncated. For example, JobTime 120 with a run start 90.5 s ago
                            // stores 210.
                            long sec = ((now - before) / 10000000);
                            sb.Append("UPDATE [dbo].[MachCurrentJob] SET [BackupJbTime] ='");
                            sb.Append(lstjbtime[i].jobtime + sec);
                            sb.Append("' WHERE [MachineID] ='");
                            sb.Append(SqlText(lstjbtime[i].cncid));
                            sb.Append("' AND [JobFile] ='");
                            sb.Append(SqlText(lstjbtime[i].jbprog));
                            sb.AppendLine("'");
                        }
                        // All UPDATE statements go to the database in this one call.
                        SF.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    }
                }
            }
            catch (Exception ee)
            {
                F.TraceLineMsg(ee.Message);
            }
        }
        /// <summary>
        /// Minimizing this form hides its owner too. When the form is back at normal size, only a
        /// form whose type is named HelpForm shows its owner again; the maximized state is ignored.
        /// </summary>
        protected void MyBaseForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if ((sender == null) || (this == null))
                {
                    return;
                }
                if (this.WindowState != FormWindowState.Normal)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        if (this.Owner != null)
                        {
                            this.Owner.Hide();
                        }
                        return;
                    }
                    return;
                }
                else
                {
                    if (this.Owner == null)
                    {
                        return;
                    }
                    if (this.GetType().Name == "HelpForm")
                    {
                        this.Owner.Show();
                    }
                }
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        /// <summary>
        /// Runs work on the UI thread: from a serial port's thread it is posted (BeginInvoke does not
        /// wait, so it cannot deadlock with the port's Close on form close) and an exception is shown
        /// on MsgLab; on the UI thread it runs at once and an exception goes to the caller.
        /// </summary>
        protected void RunOnUI(MethodInvoker work)
        {
            if (InvokeRequired) BeginInvoke((MethodInvoker)delegate
            {
                try { work(); }
                catch (Exception ex) { MsgLab.Text = ex.Message; }
            });
            else work();
        }
        /// <summary>
        /// Clearing the label also stops the blink through MsgLab_TextChanged.
        /// </summary>
        protected void CleanUpMsg()
        {
            this.MsgLab.Text = "";
        }
        protected void ManagementVerRequiredMsg()
        {
            this.MsgLab.Text = "Please update to 'Management' version first!";
        }
        /// <summary>
        /// Asks for confirmation only when some machine has RunOn set; answering No cancels and
        /// returns false, otherwise all running machines are turned off. Then the master password
        /// is written to a file, TWformObject.Run is cleared and Program.ReRun is set false before
        /// Application.Exit.
        /// </summary>
        protected bool ExitProg()
        {
            string machonmsg;
            if (CheckMachineOn(out machonmsg))
            {
                if (YesNoSmalFrm.Show("ExitProgram") == DialogResult.No)
                {
                    return false;
                }
                TurnOnOffMachHandler onoffhandler = new TurnOnOffMachHandler();
                onoffhandler.GetAllMachRunning();
                onoffhandler.TurnOffAllABDEMach();
            }
            SaveMasterPwdToTxtFile();
            TWformObject.Run = string.Empty;
            Program.ReRun = false;
            Application.Exit();
            return true;
        }
        /// <summary>
        /// Reads the Password of the User row named Master and writes it to a fixed file path.
        /// </summary>
        private void SaveMasterPwdToTxtFile()
        {
            string MasterPwd = SF.SelectOneField(SF.CmdSelect("User", "Password", "Name", "Master"),
                                                 myStaticVar.ConnStrTWMDB).ToString();
            F.SaveFiles(@"C:\MITARIX\Files\MasterPwd.txt", MasterPwd);
        }
        /// <summary>
        /// Returns true if any Machine row has RunOn set. msg lists their CNCIDs joined by ", ",
        /// e.g. "C1, C2", and is empty when none are running.
        /// </summary>
        private bool CheckMachineOn(out string msg)
        {
            bool MachRunning = false;
            msg = string.Empty;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [CNCID] FROM [dbo].[");
                sb.Append("Machine");
                sb.Append("] WHERE [RunOn] ='");
                sb.Append(true);
                sb.Append("'");
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = sb.ToString();
                conn.Open();
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    // sb is emptied once the query text has been sent, then reused to collect the
                    // IDs.
                    sb.Remove(0, sb.Length);
                    while (sdr.Read())
                    {
                        if (sb.ToString() == "")
                        {
                            sb.Append(CV.ToString(sdr[0]));
                        }
                        else
                        {
                            sb.Append(", ");
                            sb.Append(CV.ToString(sdr[0]));
                        }
                        MachRunning = true;
                    }
                    sdr.Close();
                }
                conn.Close();
                msg = sb.ToString();
            }
            return MachRunning;
        }
        /// <summary>
        /// Shows the child as a modal dialog with this form as owner, hiding this form meanwhile.
        /// If the child ended through ExitFn, this form exits too, so an Exit climbs through every
        /// nested ShowDialogForm; otherwise this form is shown again. The child is disposed in both
        /// cases.
        /// </summary>
        public void ShowDialogForm(MyBaseForm form)
        {
            this.Hide();
            form.ShowDialog(this);
            if (form.Exit)
            {
                ExitFn();
            }
            else
            {
                this.Show();
                this.Refresh();
            }
            form.Dispose();
        }

        /// <summary>
        /// Restores a minimized form and makes it visible whenever it is activated, including the
        /// Activated raised again from MyBaseForm_VisibleChanged.
        /// </summary>
        private void MyBaseForm_Activated(object sender, EventArgs e)
        {
            isActive = true;
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
                this.Refresh();
            }
            if (!this.Visible)
                this.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Set by Activated, cleared by Deactivate. Mono disables the other forms while a modal
        /// dialog is open and drops their Deactivate meanwhile, so a form still set here when it is
        /// enabled again gets the Activated that Windows raises when it comes back (at once, or
        /// when it is shown again if it was hidden for the dialog). Windows leaves Enabled alone.
        /// </summary>
        private bool isActive, reActivate;
        private void MyBaseForm_Deactivate(object sender, EventArgs e)
        {
            isActive = false;
        }
        /// <summary>
        /// Calls the VisibleChanged handler directly, so a form that is already visible gets its
        /// Activated at once. A hidden form gets it when VisibleChanged fires as it is shown.
        /// </summary>
        private void MyBaseForm_EnabledChanged(object sender, EventArgs e)
        {
            reActivate = Enabled && isActive;
            MyBaseForm_VisibleChanged(sender, e);
        }
        private void MyBaseForm_VisibleChanged(object sender, EventArgs e)
        {
            if (reActivate && Visible)
            {
                reActivate = false;
                // OnActivated raises Activated, so both MyBaseForm_Activated and any handler a
                // derived form added run.
                OnActivated(EventArgs.Empty);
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

        /// <summary>
        /// In this designer layout, MsgLab sits near the bottom of the 1024x768 client area and
        /// wraps at 1024 px. MsgTimer ticks every 500 ms once enabled, and saveJobTime starts
        /// enabled at 60000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaldeVo.Common.MyBaseForm));
            this.MsgTimer = new System.Windows.Forms.Timer(this.components);
            this.MsgLab = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TWtoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveJobTime = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MsgTimer
            // 
            this.MsgTimer.Interval = 500;
            this.MsgTimer.Tick += new System.EventHandler(this.MsgTimer_Tick);
            // 
            // MsgLab
            // 
            this.MsgLab.AutoSize = true;
            this.MsgLab.BackColor = System.Drawing.Color.White;
            this.MsgLab.ForeColor = System.Drawing.Color.Black;
            this.MsgLab.Location = new System.Drawing.Point(3, 740);
            this.MsgLab.MaximumSize = new System.Drawing.Size(1024, 0);
            this.MsgLab.Name = "MsgLab";
            this.MsgLab.Size = new System.Drawing.Size(0, 13);
            this.MsgLab.TabIndex = 23;
            this.MsgLab.TextChanged += new System.EventHandler(this.MsgLab_TextChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // TWtoolTip
            // 
            this.TWtoolTip.AutomaticDelay = 500;
            // 
            // saveJobTime
            // 
            this.saveJobTime.Enabled = true;
            this.saveJobTime.Interval = 60000;
            this.saveJobTime.Tick += new System.EventHandler(this.saveJobTime_Tick);
            // 
            // MyBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MsgLab);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MyBaseForm";
            this.Activated += new System.EventHandler(this.MyBaseForm_Activated);
            this.Deactivate += new System.EventHandler(this.MyBaseForm_Deactivate);
            this.EnabledChanged += new System.EventHandler(this.MyBaseForm_EnabledChanged);
            this.VisibleChanged += new System.EventHandler(this.MyBaseForm_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.MyBaseForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
