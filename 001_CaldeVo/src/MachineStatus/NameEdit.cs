/*
 * Lets the operator rename the machine chosen in MachSetup, using the on-screen keyboard inherited
 * from KeyBoardEditBase. Load fills the text box with the machine's stored name and keeps a copy
 * of it. Every edit compares the text with that copy, and the save picture is visible only while
 * the two match. Save does nothing while the picture is visible. Otherwise it writes the name to
 * the Machine table, updates the shared TWformObject machine list, and closes once the event log
 * is written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    public class NameEdit : KeyBoardEditBase
    {
        /// <summary>
        /// One-based machine number, so machine list entries are read at index MachNo - 1.
        /// </summary>
        private int MachNo;
        /// <summary>
        /// Name as loaded, which decides whether there is anything to save.
        /// </summary>
        private string OldName;
        private IContainer components;
        private PictureBox NSavepic;
        private Label MachLabel;
        private TextBoxEx MNameTBEx;

        public NameEdit()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to the parameters that the base form supplies
                // when the window handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\Mname-C.jpg");
            }
            catch (Exception e) { MsgLab.Text = e.Message; }
        }       

        /// <summary>
        /// Assigning the name raises TextChanged while OldName is still null, and UpdateSavePic
        /// then hides NSavepic, so the picture is shown again after OldName is set. The background
        /// image is set in the finally block, so it appears even when an earlier step throws.
        /// </summary>
        private void NameEdit_Load(object sender, EventArgs e)
        {
            try
            {
                MachNo = MachSetup.MachNo;
                MachLabel.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                MNameTBEx.Text = TWformObject.Instance.machine[MachNo - 1].Name;
                OldName = MNameTBEx.Text;
                myFunctionModel.GetNSavePic(NSavepic);
                NSavepic.Visible = true;
                myTxtBox = MNameTBEx;
                if (myTxtBox.Lines.Length > 0) // Set textbox cursor at the end-right with emply text
                {
                    myTxtBox.SelectionStart = myTxtBox.Lines[0].Length;
                    myTxtBox.SelectionLength = 0;
                }               
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
            finally { SetBkgImage(); }           
        }

        /// <summary>
        /// Only when the log line is saved does it point TWformObject.Run at MachSetup and close
        /// the form. If saving the log fails, the form stays open with an error.
        /// </summary>
        private void EventLog()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Save Machine [");
            sb.Append(myStaticVar.MachTlTypeChosen);
            sb.Append(MachNo);
            sb.Append("] name [");
            sb.Append(MNameTBEx.Text);
            sb.Append("]");
            if (myFunctionModel.SaveEventLog(sb.ToString(), string.Empty))
            {
                TWformObject.Run = typeof(MachSetup).Name;
                this.Close();
            }
            else            
                MsgLab.Text = "Failed to save event log!";
        }

        /// <summary>
        /// An update count other than exactly 1 is treated as a missing row. A Machine row is then
        /// inserted whose ID is the chosen type plus the number, with the typed name and with every
        /// other field taken from TWformObject.Instance.EmptyMachine. The cached CNCID and name
        /// change only after a database call succeeds.
        /// </summary>
        private void Save()
        {
            if (NSavepic.Visible) return;         
            string UpdCmd = SQLFunctions.CmdUpdateOneVal("Machine", "Name", MNameTBEx.Text, "CNCID", TWformObject.Instance.machine[MachNo - 1].CNCID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdCmd) == 1)
            {
                TWformObject.Instance.machine[MachNo - 1].Name = MNameTBEx.Text;
                EventLog();
            }
            else
            {
                string myID = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                Machine mch = TWformObject.Instance.EmptyMachine;
                if (SQLFunctions.InsertMachineData(myID, MachNo, MNameTBEx.Text, mch.Controller, myStaticVar.MachTlTypeChosen, mch.PortName, mch.OffsetConst,
                    mch.Pocket, mch.JobFolder, mch.RunOn, mch.Material, mch.JobNo, mch.OffsetInMachine, mch.BaudRate, mch.myParity, mch.DataBits,
                    mch.myStopBits, mch.myHandshake, "Default", mch.TlWait, mch.SpindleTrans, mch.TableMove, mch.RmvdTlOffSetZeroOn, mch.X, mch.Y,
                    mch.Z, mch.DataTransOn, mch.SpindleCool, mch.IniStartZ, mch.RandomAcc, mch.PktSpace, "Dual", "Tradition", mch.MaxTlLen, true))
                {
                    TWformObject.Instance.machine[MachNo - 1].CNCID = myID;
                    TWformObject.Instance.machine[MachNo - 1].Name = MNameTBEx.Text;
                    EventLog();
                }
                else
                    MsgLab.Text = "Failed to save data!";   
            }
        }

        /// <summary>
        /// Hit-tests the inherited RectArray: index 0 saves, 2 exits and 3 returns to MachSetup,
        /// and any other point goes to the keyboard base.
        /// </summary>
        private void NameEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[0].IsInside(X, Y))
                { Save(); }
                else if (RectArray[2].IsInside(X, Y))
                { this.ExitFn(); }
                else if (RectArray[3].IsInside(X, Y))
                { this.ReturnFn(typeof(MachSetup).Name); }
                else
                {
                    this.KeyBdEditBaseClick(X, Y);
                }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }            
        }

        /// <summary>
        /// Shows the hand cursor over the same three button rectangles.
        /// </summary>
        private void NameEdit_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X, Y = e.Y;
                if (RectArray[0].IsInside(X, Y))
                    myFunctionModel.SetHandCursor(this);
                else if (RectArray[2].IsInside(X, Y))
                    myFunctionModel.SetHandCursor(this);
                else if (RectArray[3].IsInside(X, Y))
                    myFunctionModel.SetHandCursor(this);
                else
                    this.KeyBdMouseMove(X, Y);
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
       
        private void UpdateSavePic()
        {
            if (OldName != MNameTBEx.Text)
                NSavepic.Visible = false;
            else
                NSavepic.Visible = true;
        }

        /// <summary>
        /// Setting Text here raises TextChanged again, so a 22-character paste is trimmed one
        /// character per pass (22, 21, 20). The innermost pass at 20 runs UpdateSavePic, and the
        /// outer passes then move the cursor and show the limit message.
        /// </summary>
        private void MNameTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (MNameTBEx.Text.Length > 20)
                {
                    MNameTBEx.Text = this.MNameTBEx.Text.Substring(0, this.MNameTBEx.Text.Length - 1);
                    myFunctionModel.SetCursorToEnd(MNameTBEx);
                    MsgLab.Text = "The maximum characters of machine name are 20!";
                }
                else           
                    UpdateSavePic(); 
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void MNameTBEx_Click(object sender, EventArgs e)
        {
            try
            { MsgLab.Text = string.Empty; } 
            catch (Exception ex) { MsgLab.Text = ex.Message; } 
        }

        /// <summary>
        /// A double-click outside the three buttons and keyboard key 56 minimizes the window.
        /// </summary>
        private void NameEdit_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[0].IsInside(X, Y) || RectArray[2].IsInside(X, Y) || RectArray[3].IsInside(X, Y) || KeyBoardRect[56].IsInside(X, Y))
                    return;
                else
                    this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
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
        /// Moves the inherited ShiftPic, wires the form and text box events, and brings MsgLab to
        /// the front by setting its child index to 0 last.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.MachLabel = new Label();
            this.MNameTBEx = new TextBoxEx();
            ((ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // ShiftPic
            // 
            this.ShiftPic.Location = new Point(9, 483);
            this.ShiftPic.Size = new Size(60, 62);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabIndex = 43;
            this.NSavepic.TabStop = false;
            // 
            // MachLabel
            // 
            this.MachLabel.BackColor = Color.Transparent;
            this.MachLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MachLabel.Location = new Point(183, 405);
            this.MachLabel.MinimumSize = new Size(20, 0);
            this.MachLabel.Name = "MachLabel";
            this.MachLabel.Size = new Size(70, 39);
            this.MachLabel.TabIndex = 45;
            this.MachLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MNameTBEx
            // 
            this.MNameTBEx.BorderStyle = BorderStyle.FixedSingle;
            this.MNameTBEx.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MNameTBEx.Location = new Point(298, 410);
            this.MNameTBEx.Name = "MNameTBEx";
            this.MNameTBEx.Size = new Size(204, 26);
            this.MNameTBEx.TabIndex = 50;
            this.MNameTBEx.TextAlign = HorizontalAlignment.Center;
            this.MNameTBEx.TextChanged += new EventHandler(this.MNameTBEx_TextChanged);
            this.MNameTBEx.Click += new EventHandler(this.MNameTBEx_Click);
            // 
            // NameEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.MachLabel);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.MNameTBEx);
            this.Name = "NameEdit";
            this.Text = "NameEdit";
            this.Load += new EventHandler(this.NameEdit_Load);
            this.DoubleClick += new EventHandler(this.NameEdit_DoubleClick);
            this.Click += new EventHandler(this.NameEdit_Click);
            this.MouseMove += new MouseEventHandler(this.NameEdit_MouseMove);
            this.Controls.SetChildIndex(this.MNameTBEx, 0);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MachLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize)(this.ShiftPic)).EndInit();
            ((ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
