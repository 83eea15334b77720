/*
 * Shows a pad form where the user picks or types a decimal Sq value. The starting value is a group
 * number that getSQgroupID derives from a tool type name and a picture ID. The constructor
 * computes that group number, and Load places the form at the owner's lower-right corner,
 * pre-fills and focuses the text box and sets the background image. The numbered labels write
 * fixed values into the box, TextChanged trims input that fails to parse, and the save label
 * validates the value, asking for confirmation when its whole part differs from the group number.
 * Callers read Sq after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CaldeVo.ZenvaTo
{
    public class SQFrm : CaldeVo.Common.PadBaseForm
    {
        private Tool tool;
        /// <summary>
        /// Acts as a result sentinel: it stays -1 unless SaveExitLab_Click accepts a value, so a
        /// caller can tell a closed-without-saving form from a saved one.
        /// </summary>
        private decimal mySq = -1;
        public decimal Sq
        {
            get { return this.mySq; }
        }
        /// <summary>
        /// Replaced in the constructor, so after construction it holds 0 for unmatched names rather
        /// than -1.
        /// </summary>
        private decimal mySQgroupID = -1;
        public decimal sqGroupID
        {
            get { return this.mySQgroupID; }
        }
        /// <summary>
        /// getSQgroupID
        /// </summary>
        /// <param name="tlName">tlName</param>
        /// <param name="picID">picID</param>
        /// <returns>the group Sq of the Sq</returns>
        public static decimal getSQgroupID(string tlName, string picID)
        {
            // Stays 0 when tlName matches no case, or when a cavity name comes with a picture ID
            // outside both of its lists.
            decimal sqGroupID = 0;

            // A string switch matches exactly and case-sensitively, so "drill" or "Drill " falls
            // through and yields 0.
            switch (tlName)
            {
                case "Face Mill":
                case "Indexable Face Mill":
                    sqGroupID = 5;
                    break;

                case "End Mill Finishing":
                case "End Mill Roughing":
                case "Rounded End Mill":
                case "Tapered End Mill":
                case "Indexable Ballnose Mill":
                case "Indexable End Mill":
                    sqGroupID = 10;
                    break;

                case "Step Drill":
                case "Porting":
                case "Indexable Porting":
                    // Only these three names depend on the picture, for example "Step Drill" with
                    // "3_2_1" gives 15 and with any other ID gives 25.
                    if (picID == "3_2_1") sqGroupID = 15;
                    else sqGroupID = 25;
                    break;

                case "Drill":
                case "Indexable Drill":
                case "Chamfer Drill":
                    sqGroupID = 20;
                    break;

                case "Engraver":
                case "Indexable Chamfer Mill":
                    sqGroupID = 30;
                    break;

                case "Boring":
                case "Undercut Mill":
                    sqGroupID = 35;
                    break;

                case "Reamer":
                case "O-Ring Making":
                    sqGroupID = 40;
                    break;

                case "Indexable Undercut Mill":
                    sqGroupID = 45;
                    break;

                case "Tap":
                case "Indexable Thread Mill":
                case "Face Burnishing":
                case "Inside Burnishing":
                case "Outside Burnishing":
                    sqGroupID = 50;
                    break;

                case "Face Mill Finishing":
                    sqGroupID = 55;
                    break;

                case "Sun Cavity":
                case "Common Cavity":
                case "Other Cavity":
                    // For the listed IDs, a final digit of 1, 3 or 5 gives 25 and 2, 4 or 6 gives
                    // 40, so "4_2_3" gives 25 and "4_2_4" gives 40.
                    if (picID == "4_1_1" || picID == "4_1_3" || picID == "4_1_5" ||
                        picID == "4_2_1" || picID == "4_2_3" || picID == "4_2_5" ||
                        picID == "4_3_1" || picID == "4_3_3" || picID == "4_3_5")
                        sqGroupID = 25;
                    else if (picID == "4_3_2" || picID == "4_3_4" || picID == "4_3_6" ||
                        picID == "4_1_2" || picID == "4_1_4" || picID == "4_1_6" ||
                        picID == "4_2_2" || picID == "4_2_4" || picID == "4_2_6")
                        sqGroupID = 40;
                    break;
            }
            return sqGroupID;
        }


        #region constructor

        public SQFrm(string tlName, string picID)
        {
            InitializeComponent();
            // Computed after the controls exist but before Load, which is where the value is first
            // shown in SqBoxEx.
            mySQgroupID = getSQgroupID(tlName, picID);
        }

        #endregion

        #region overwrite override methods

        private void SetBkgImage()
        {
            try
            {
                // The relative path resolves against the process's current directory. A missing
                // file surfaces as a message in MsgLab instead of an exception.
                BackgroundImage = (Image)myGetImage.GetImage
                    (@".\TW-Pictures\ZenvaTo\" + "SmTSQ" + ".jpg");
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }// To catch all Exceptions.
        }

        private void SQFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // place the form at the lower right corner of the owner form
                this.StartPosition = FormStartPosition.Manual;
                // Needs Owner to be set, as with ShowDialog(owner). For example, an owner at
                // (100,50) sized 800x600 and a form sized 700x550 gives a location of (200,100). A
                // null Owner throws, and the exception is reported in MsgLab.
                this.Location = new Point(Owner.Location.X + Owner.Width - this.Width, Owner.Location.Y + Owner.Height - this.Height);

                // The group number is the default entry, e.g. "20" for a "Drill".
                SqBoxEx.Text = mySQgroupID.ToString();
                // Records SqBoxEx as the active edit target in the inherited myTxtBox and
                // editTxtType fields.
                myTxtBox = SqBoxEx;
                myTxtBox.Focus(); // MOUSE is focus
                editTxtType = CaldeVo.Common.EditTextType.TextBox;
                CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }// To catch all Exceptions.
            finally
            {
                // Runs in finally so the background is set even when positioning or focusing
                // failed.
                SetBkgImage();
            }
        }

        private void SQFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Shifts form-relative coordinates by the owner-minus-form size before handing
                // them to the inherited PadBaseClick. For example, an owner 100 pixels wider than
                // the form turns a click at x=10 into x=110.
                x += Owner.Width - Width;
                y += Owner.Height - Height;

                PadBaseClick(x, y);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }// To catch all Exceptions.
        }

        private void SQFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Applies the same offset as SQFrm_Click so the inherited PadMouseMove sees
                // coordinates consistent with clicks.
                int x = e.X + Owner.Width - Width;
                int y = e.Y + Owner.Height - Height;

                PadMouseMove(x, y);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }// To catch all Exceptions.
        }

        /// <summary>
        /// Overwrites the whole text, which fires SqBoxEx_TextChanged; an integer always parses
        /// there, so it is kept.
        /// </summary>
        private void SetSqVal(int val)
        {
            SqBoxEx.Text = val.ToString();
            CaldeVo.Common.myFunctionModel.SetCursorToEnd(SqBoxEx);
        }
        private void SqBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier error text before the box becomes the edit target again.
                MsgLab.Text = string.Empty;
                myTxtBox = SqBoxEx;
                myTxtBox.Focus(); // MOUSE is focus
                editTxtType = CaldeVo.Common.EditTextType.TextBox;
                CaldeVo.Common.myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }// To catch all Exceptions.
        }

        private void Lab5_Click(object sender, EventArgs e)
        {
            SetSqVal(5);
        }

        private void Lab10_Click(object sender, EventArgs e)
        {
            SetSqVal(10);
        }

        private void Lab15_Click(object sender, EventArgs e)
        {
            SetSqVal(15);
        }

        private void Lab20_Click(object sender, EventArgs e)
        {
            SetSqVal(20);
        }

        private void Lab25_Click(object sender, EventArgs e)
        {
            SetSqVal(25);
        }

        private void Lab30_Click(object sender, EventArgs e)
        {
            SetSqVal(30);
        }

        private void Lab35_Click(object sender, EventArgs e)
        {
            SetSqVal(35);
        }

        private void Lab40_Click(object sender, EventArgs e)
        {
            SetSqVal(40);
        }

        private void Lab45_Click(object sender, EventArgs e)
        {
            SetSqVal(45);
        }

        private void Lab50_Click(object sender, EventArgs e)
        {
            SetSqVal(50);
        }

        private void Lab55_Click(object sender, EventArgs e)
        {
            SetSqVal(55);
        }

        #region No4 button & mouse move events
        /// <summary>
        /// Closes without touching mySq, so Sq keeps whatever it held, -1 unless a save already
        /// happened.
        /// </summary>
        protected override void No4BttnFn()
        {
            base.No4BttnFn();
            Close();
        }

        protected override void No4MouseMove()
        {
            base.No4MouseMove();
            try
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            catch (Exception e2)
            {
                MsgLab.Text = e2.Message;
            }
        }
        #endregion

        #region No13 button & mouse move events
        protected override void No13BttnFn()
        {
            try
            {
                base.No13BttnFn();
                // Feeds a decimal point into the inherited Input routine; a point that makes the
                // text unparsable is trimmed again by SqBoxEx_TextChanged.
                Input(".");
            }
            catch (Exception e2)
            {
                MsgLab.Text = e2.Message;
            }
        }

        protected override void No13MouseMove()
        {
            try
            {
                base.No13MouseMove();
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            catch (Exception e2)
            {
                MsgLab.Text = e2.Message;
            }
        }
        #endregion
        #endregion overwrite methods

        #region private methods

        private void SaveExitLab_Click(object sender, EventArgs e)
        {
            try
            {
                decimal curSQ = CaldeVo.Common.myConvertor.ToDecimal(SqBoxEx.Text);
                // Zero and negative values are rejected and the form stays open for correction.
                if (curSQ <= 0)
                {
                    MsgLab.Text = "'Sq' must be larger than zero!";
                    return;
                }
                else if (Math.Floor(curSQ) != mySQgroupID)
                {
                    string title = "The 'Sq' value is not the same group Sq [" + mySQgroupID + "]! Would you like to save it?";
                    WarnForm warnform = new WarnForm(title, "", "");
                    // The form is hidden while the warning is modal and shown again only when the
                    // user declines.
                    this.Hide();
                    warnform.ShowDialog(this);
                    // Only an explicit No cancels; any other result from WarnForm saves the value
                    // and closes.
                    if (warnform.dialogResult == DialogResult.No)
                    {
                        Show();
                        warnform.Dispose();
                        return;
                    }
                    mySq = curSQ;
                    Close();
                    warnform.Dispose();
                    return;
                }
                mySq = curSQ;
                Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds text such as "&lt;str&gt; for tool assembly [TW&lt;ToolNum&gt;/&lt;AsgndTlID&gt;]
        /// of "&lt;c&gt;" Tool Wall", where c is the second character of MachTlTypeChosen, and logs
        /// it keyed by the tool number. It needs tool to be set and MachTlTypeChosen to have at
        /// least two characters.
        /// </summary>
        private void EventLogTlAssmblyFn(string str)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append(str);
            strb.Append(" for tool assembly [TW");
            strb.Append(tool.ToolNum);
            strb.Append("/");
            strb.Append(tool.AsgndTlID);
            strb.Append("] of \"");
            strb.Append(CaldeVo.Common.myStaticVar.MachTlTypeChosen.Substring(1, 1));
            strb.Append("\" Tool Wall");
            CaldeVo.Common.myFunctionModel.SaveEventLog(strb.ToString(), tool.ToolNum.ToString());
        }

        /// <summary>
        /// Same as EventLogTlAssmblyFn but without the assigned tool ID in the brackets.
        /// </summary>
        private void EventLogTlFn(string str)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append(str);
            strb.Append(" for tool [TW");
            strb.Append(tool.ToolNum);
            strb.Append("] of \"");
            strb.Append(CaldeVo.Common.myStaticVar.MachTlTypeChosen.Substring(1, 1));
            strb.Append("\" Tool Wall");
            CaldeVo.Common.myFunctionModel.SaveEventLog(strb.ToString(), tool.ToolNum.ToString());
        }

        private void SqBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Empty text is allowed, so the box can be cleared; any other text is parsed only
                // to test it, using the current culture.
                if (SqBoxEx.Text != "")
                    Convert.ToDecimal(SqBoxEx.Text);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
                string curTxt = SqBoxEx.Text;
                // Assumes the offending character is the last one and drops it, e.g. "12a" becomes
                // "12". Setting Text re-enters this handler, which parses the shortened text
                // again.
                SqBoxEx.Text = curTxt.Substring(0, curTxt.Length - 1);
                CaldeVo.Common.myFunctionModel.SetCursorToEnd(SqBoxEx);
            }// To catch all Exceptions.
        }

        #endregion

        #region Dispose && InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer creates one, so this usually disposes only
            // through the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lab5 = new System.Windows.Forms.Label();
            this.Lab10 = new System.Windows.Forms.Label();
            this.Lab15 = new System.Windows.Forms.Label();
            this.Lab20 = new System.Windows.Forms.Label();
            this.Lab25 = new System.Windows.Forms.Label();
            this.Lab30 = new System.Windows.Forms.Label();
            this.Lab35 = new System.Windows.Forms.Label();
            this.Lab40 = new System.Windows.Forms.Label();
            this.Lab45 = new System.Windows.Forms.Label();
            this.Lab50 = new System.Windows.Forms.Label();
            this.Lab55 = new System.Windows.Forms.Label();
            this.SqBoxEx = new CaldeVo.Common.TextBoxEx();
            this.SaveExitLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.Location = new System.Drawing.Point(3, 505);
            this.MsgLab.MaximumSize = new System.Drawing.Size(693, 0);
            // 
            // Lab5
            // 
            this.Lab5.BackColor = System.Drawing.Color.Transparent;
            this.Lab5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab5.Location = new System.Drawing.Point(291, 62);
            this.Lab5.Name = "Lab5";
            this.Lab5.Size = new System.Drawing.Size(97, 37);
            this.Lab5.TabIndex = 41;
            this.Lab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab5.Click += new System.EventHandler(this.Lab5_Click);
            // 
            // Lab10
            // 
            this.Lab10.BackColor = System.Drawing.Color.Transparent;
            this.Lab10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab10.Location = new System.Drawing.Point(291, 102);
            this.Lab10.Name = "Lab10";
            this.Lab10.Size = new System.Drawing.Size(97, 37);
            this.Lab10.TabIndex = 42;
            this.Lab10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab10.Click += new System.EventHandler(this.Lab10_Click);
            // 
            // Lab15
            // 
            this.Lab15.BackColor = System.Drawing.Color.Transparent;
            this.Lab15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab15.Location = new System.Drawing.Point(291, 142);
            this.Lab15.Name = "Lab15";
            this.Lab15.Size = new System.Drawing.Size(97, 37);
            this.Lab15.TabIndex = 43;
            this.Lab15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab15.Click += new System.EventHandler(this.Lab15_Click);
            // 
            // Lab20
            // 
            this.Lab20.BackColor = System.Drawing.Color.Transparent;
            this.Lab20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab20.Location = new System.Drawing.Point(291, 182);
            this.Lab20.Name = "Lab20";
            this.Lab20.Size = new System.Drawing.Size(97, 37);
            this.Lab20.TabIndex = 44;
            this.Lab20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab20.Click += new System.EventHandler(this.Lab20_Click);
            // 
            // Lab25
            // 
            this.Lab25.BackColor = System.Drawing.Color.Transparent;
            this.Lab25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab25.Location = new System.Drawing.Point(291, 221);
            this.Lab25.Name = "Lab25";
            this.Lab25.Size = new System.Drawing.Size(97, 37);
            this.Lab25.TabIndex = 45;
            this.Lab25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab25.Click += new System.EventHandler(this.Lab25_Click);
            // 
            // Lab30
            // 
            this.Lab30.BackColor = System.Drawing.Color.Transparent;
            this.Lab30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab30.Location = new System.Drawing.Point(291, 261);
            this.Lab30.Name = "Lab30";
            this.Lab30.Size = new System.Drawing.Size(97, 37);
            this.Lab30.TabIndex = 46;
            this.Lab30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab30.Click += new System.EventHandler(this.Lab30_Click);
            // 
            // Lab35
            // 
            this.Lab35.BackColor = System.Drawing.Color.Transparent;
            this.Lab35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab35.Location = new System.Drawing.Point(291, 301);
            this.Lab35.Name = "Lab35";
            this.Lab35.Size = new System.Drawing.Size(97, 37);
            this.Lab35.TabIndex = 47;
            this.Lab35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab35.Click += new System.EventHandler(this.Lab35_Click);
            // 
            // Lab40
            // 
            this.Lab40.BackColor = System.Drawing.Color.Transparent;
            this.Lab40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab40.Location = new System.Drawing.Point(291, 341);
            this.Lab40.Name = "Lab40";
            this.Lab40.Size = new System.Drawing.Size(97, 37);
            this.Lab40.TabIndex = 48;
            this.Lab40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab40.Click += new System.EventHandler(this.Lab40_Click);
            // 
            // Lab45
            // 
            this.Lab45.BackColor = System.Drawing.Color.Transparent;
            this.Lab45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab45.Location = new System.Drawing.Point(291, 381);
            this.Lab45.Name = "Lab45";
            this.Lab45.Size = new System.Drawing.Size(97, 37);
            this.Lab45.TabIndex = 49;
            this.Lab45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab45.Click += new System.EventHandler(this.Lab45_Click);
            // 
            // Lab50
            // 
            this.Lab50.BackColor = System.Drawing.Color.Transparent;
            this.Lab50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab50.Location = new System.Drawing.Point(291, 421);
            this.Lab50.Name = "Lab50";
            this.Lab50.Size = new System.Drawing.Size(97, 37);
            this.Lab50.TabIndex = 50;
            this.Lab50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab50.Click += new System.EventHandler(this.Lab50_Click);
            // 
            // Lab55
            // 
            this.Lab55.BackColor = System.Drawing.Color.Transparent;
            this.Lab55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lab55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab55.Location = new System.Drawing.Point(291, 461);
            this.Lab55.Name = "Lab55";
            this.Lab55.Size = new System.Drawing.Size(97, 37);
            this.Lab55.TabIndex = 51;
            this.Lab55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lab55.Click += new System.EventHandler(this.Lab55_Click);
            // 
            // SqBoxEx
            // 
            this.SqBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqBoxEx.Location = new System.Drawing.Point(417, 184);
            this.SqBoxEx.Name = "SqBoxEx";
            this.SqBoxEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SqBoxEx.Size = new System.Drawing.Size(96, 35);
            this.SqBoxEx.TabIndex = 52;
            this.SqBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SqBoxEx.TextChanged += new System.EventHandler(this.SqBoxEx_TextChanged);
            this.SqBoxEx.Click += new System.EventHandler(this.SqBoxEx_Click);
            // 
            // SaveExitLab
            // 
            this.SaveExitLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveExitLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveExitLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveExitLab.Location = new System.Drawing.Point(610, 298);
            this.SaveExitLab.Name = "SaveExitLab";
            this.SaveExitLab.Size = new System.Drawing.Size(60, 199);
            this.SaveExitLab.TabIndex = 53;
            this.SaveExitLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SaveExitLab.Click += new System.EventHandler(this.SaveExitLab_Click);
            // 
            // SQFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 519);
            this.Controls.Add(this.SaveExitLab);
            this.Controls.Add(this.SqBoxEx);
            this.Controls.Add(this.Lab55);
            this.Controls.Add(this.Lab50);
            this.Controls.Add(this.Lab45);
            this.Controls.Add(this.Lab40);
            this.Controls.Add(this.Lab35);
            this.Controls.Add(this.Lab30);
            this.Controls.Add(this.Lab25);
            this.Controls.Add(this.Lab20);
            this.Controls.Add(this.Lab15);
            this.Controls.Add(this.Lab10);
            this.Controls.Add(this.Lab5);
            this.Name = "SQFrm";
            this.Text = "SQFrm";
            this.Load += new System.EventHandler(this.SQFrm_Load);
            this.Click += new System.EventHandler(this.SQFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SQFrm_MouseMove);
            this.Controls.SetChildIndex(this.Lab5, 0);
            this.Controls.SetChildIndex(this.Lab10, 0);
            this.Controls.SetChildIndex(this.Lab15, 0);
            this.Controls.SetChildIndex(this.Lab20, 0);
            this.Controls.SetChildIndex(this.Lab25, 0);
            this.Controls.SetChildIndex(this.Lab30, 0);
            this.Controls.SetChildIndex(this.Lab35, 0);
            this.Controls.SetChildIndex(this.Lab40, 0);
            this.Controls.SetChildIndex(this.Lab45, 0);
            this.Controls.SetChildIndex(this.Lab50, 0);
            this.Controls.SetChildIndex(this.Lab55, 0);
            this.Controls.SetChildIndex(this.SqBoxEx, 0);
            this.Controls.SetChildIndex(this.SaveExitLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Lab5;
        private System.Windows.Forms.Label Lab10;
        private System.Windows.Forms.Label Lab15;
        private System.Windows.Forms.Label Lab20;
        private System.Windows.Forms.Label Lab25;
        private System.Windows.Forms.Label Lab30;
        private System.Windows.Forms.Label Lab35;
        private System.Windows.Forms.Label Lab40;
        private System.Windows.Forms.Label Lab45;
        private System.Windows.Forms.Label Lab50;
        private System.Windows.Forms.Label Lab55;
        private CaldeVo.Common.TextBoxEx SqBoxEx;
        private System.Windows.Forms.Label SaveExitLab;

        #endregion

        #endregion
    }
}
