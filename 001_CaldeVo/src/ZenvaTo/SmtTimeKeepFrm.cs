/*
 * Shows one machine's running job time and lets the operator switch the machine on and off. Load
 * fills the labels, sets the on/off button from the machine, shows the time once and starts a
 * one-second timer. Each tick and each button press recompute the time from the machine's JobTimer
 * entry. With fromJobControl set, NextFn terminates the current job and closes only once the job
 * number has been cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Time keeper of a smart job ("008") on one machine: shows the machine, the job, the part
    /// height and the running machining time, and turns the machine on and off, which starts and
    /// stops its job timer. Opened after the smart program was sent (SmartTlSendFrm), or from job
    /// control when the machine runs a smart job (SAM8, fromJobControl true); there Next
    /// terminates the smart job so a new job can be chosen. The caller reads Exit, Return and
    /// myClose: Next sets myClose, Return sets Return.
    /// </summary>
    public class SmtTimeKeepFrm : my16BttnForm
    {
        #region Variable Declaration
        private Machine machine;
        private decimal partHeight;
        /// <summary>
        /// Set by the caller and read only by NextFn.
        /// </summary>
        private bool fromJobControl;
        private System.ComponentModel.IContainer components;
        private Label MachLab;
        private Label JobLab;
        private Label PartHeightLab;
        private Label TimeLab;
        private Timer timer1;
        private OnOffButton.OnOffButton MachBttn;
        #endregion

        public SmtTimeKeepFrm(Machine machine, decimal partHeight, bool fromJobControl)
        {
            InitializeComponent();
            this.machine = machine;
            this.partHeight = partHeight;
            this.fromJobControl = fromJobControl;
        }

        private void SmtTimeKeepFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Prefix, machine number, two spaces and machine name, all in one label.
                MachLab.Text = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString() + "  " + machine.Name;
                // Job folder, two spaces, then the job number behind an O.
                JobLab.Text = machine.JobFolder + "  O" + machine.JobNo;
                myFunctionModel.SetDecimalFormat(PartHeightLab, partHeight);
                OnOffMach.SetOnOffBttnVal(MachBttn, machine.MachNo);
                ShowJobTime();
                // Started after the first ShowJobTime so the time is on screen at once; the timer
                // then refreshes it every 1000 ms.
                timer1.Enabled = true;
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
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-TimeKeep.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The stored job time plus, while the machine runs, the seconds since it was turned on.
        /// </summary>
        private void ShowJobTime()
        {
            // Machine numbers start at 1, so MachNo 3 reads slot 2 of the chosen group's timers.
            JobTimer jt = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][machine.MachNo - 1];
            int seconds = jt.timeOri;
            // A zero startTime means no start was recorded, so nothing is added even when RunOn is
            // set.
            if (machine.RunOn && jt.startTime.Ticks != 0)
                seconds += (int)((DateTime.Now.Ticks - jt.startTime.Ticks) / 10000000);
            string hr, min, sec;
            myFunctionModel.TimeConverter(seconds, out hr, out min, out sec);
            TimeLab.Text = hr + ":" + min + ":" + sec;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                ShowJobTime();
            }
            catch (Exception ex)
            {
                // The timer stops on an error so the same message is not raised every second.
                timer1.Enabled = false;
                MsgLab.Text = ex.Message;
            }
        }

        private void MachBttn_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.TurnOnOffMachine(MachBttn, machine.MachNo, MsgLab);
                // Redraws at once so the time reflects the new on/off state without waiting for
                // the next tick.
                ShowJobTime();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// From job control the smart job is terminated first (job history written, machine
        /// cleared); TerminateMach refuses while the machine runs and leaves its message.
        /// </summary>
        private void NextFn()
        {
            if (fromJobControl)
            {
                TerminateMach terminator = new TerminateMach(machine, MsgLab);
                terminator.TerminCrrtJob();
                // A cleared JobNo is the sign that termination went through. Otherwise the page
                // stays open and shows the message TerminateMach left.
                if (machine.JobNo != string.Empty) return;
            }
            CloseFn();
        }

        private void SmtTimeKeepFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Same four base-form areas as the other smart pages: 0 Next, 1 Help, 2 Exit, 3
                // Return.
                if (RectArray[0].IsInside(x, y)) NextFn();
                else if (RectArray[1].IsInside(x, y)) myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y)) ExitFn();
                else if (RectArray[3].IsInside(x, y)) ReturnFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SmtTimeKeepFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else myFunctionModel.SetArrowCursor(this);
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
        /// The loop gives the four labels one shared font, size and centering; TimeLab then gets
        /// its larger bold font and taller size. timer1 is created inside components, so Dispose
        /// releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MachLab = new Label();
            this.JobLab = new Label();
            this.PartHeightLab = new Label();
            this.TimeLab = new Label();
            this.timer1 = new Timer(this.components);
            this.MachBttn = new OnOffButton.OnOffButton();
            this.SuspendLayout();
            Font font = new Font("Microsoft Sans Serif", 20.25F);
            this.MachLab.Location = new Point(40, 130);
            this.JobLab.Location = new Point(40, 190);
            this.PartHeightLab.Location = new Point(40, 250);
            this.TimeLab.Location = new Point(40, 330);
            foreach (Label lb in new Label[] { MachLab, JobLab, PartHeightLab, TimeLab })
            {
                lb.BackColor = Color.White;
                lb.Font = font;
                lb.Size = new Size(500, 40);
                lb.TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(lb);
            }
            this.TimeLab.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Bold);
            this.TimeLab.Size = new Size(500, 70);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.MachBttn.BackColor = Color.Transparent;
            this.MachBttn.Cursor = Cursors.Hand;
            this.MachBttn.DrawHeigth = 45;
            this.MachBttn.DrawingX = 12;
            this.MachBttn.DrawingY = 45;
            this.MachBttn.DrawWidth = 70;
            this.MachBttn.EdgeColor = Color.Black;
            this.MachBttn.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.MachBttn.Location = new Point(600, 300);
            this.MachBttn.OffFillColor = Color.Red;
            this.MachBttn.OffText = "OFF";
            this.MachBttn.OffTextX = 23;
            this.MachBttn.OffTextY = 56;
            this.MachBttn.OnFillColor = Color.Lime;
            this.MachBttn.OnText = "ON";
            this.MachBttn.OnTextX = 30;
            this.MachBttn.OnTextY = 56;
            this.MachBttn.ShowText = true;
            this.MachBttn.Size = new Size(97, 100);
            this.MachBttn.TextColor = Color.Yellow;
            this.MachBttn.Click += new EventHandler(this.MachBttn_Click);
            this.Controls.Add(this.MachBttn);
            this.Name = "SmtTimeKeepFrm";
            this.Text = "SmtTimeKeepFrm";
            this.Load += new EventHandler(this.SmtTimeKeepFrm_Load);
            this.Click += new EventHandler(this.SmtTimeKeepFrm_Click);
            this.MouseMove += new MouseEventHandler(this.SmtTimeKeepFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
