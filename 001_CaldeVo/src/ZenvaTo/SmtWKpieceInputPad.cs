/*
 * A pop-up pad for entering a workpiece's X, Y and Z dimensions and part count for one machine,
 * then saving them through Machine.SavePartDimData. On load it copies the stored values into both
 * the read-only labels and the editable boxes, shows the active fixture count and the machine's Zs
 * value, and places itself at the bottom of its owner. Editing a dimension box copies its text
 * into the matching label. Button 4 of the base pad parses the boxes, rejects a count below one,
 * saves and closes, and SaveDataFlag then reports whether that save happened.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.ZenvaTo
{
    public class SmtWKpieceInputPad : PadBaseForm
    {
        private System.Windows.Forms.Label ZsLab;
        private System.Windows.Forms.Label YLenLab;
        private System.Windows.Forms.Label XLenLab;
        private System.Windows.Forms.Label ZLenLab;
        private System.ComponentModel.IContainer components;
        private CaldeVo.Common.TextBoxEx ThickBoxEx;
        private CaldeVo.Common.TextBoxEx Y2BoxEx;
        private CaldeVo.Common.TextBoxEx X2BoxEx;
        protected System.Windows.Forms.Label closeLabel;
        private CaldeVo.Common.TextBoxEx NumOfParBoxEx;
        private System.Windows.Forms.Label FixtureNoLab;
        private Label RectFixNoLab;

        /// <summary>
        /// Defaults to 1, matching the initial text of NumOfParBoxEx.
        /// </summary>
        int myPartCount = 1;
        Machine machine;
        decimal myPartDimX, myPartDimY, myPartDimZ;
        /// <summary>
        /// Becomes true only just before the save call in No4BttnFn, so closing the pad any other
        /// way leaves it false.
        /// </summary>
        bool mySave;

        /// <summary>
        /// The machine gives the CNCID for the Zs lookup, the fixture data and the target of the
        /// save.
        /// </summary>
        public SmtWKpieceInputPad(Machine machine)
        {
            InitializeComponent();

            this.machine = machine;
        }

        /// <summary>
        /// Read after the pad closes to tell a completed save from a cancel.
        /// </summary>
        public bool SaveDataFlag
        {
            get { return mySave; }
        }

        /// <summary>
        /// Callers set these before showing the pad; Load formats them for display, and No4BttnFn
        /// overwrites them with the parsed input.
        /// </summary>
        public decimal PartDimX
        {
            get { return myPartDimX; }
            set { myPartDimX = value; }
        }

        public decimal PartDimY
        {
            get { return myPartDimY; }
            set { myPartDimY = value; }
        }

        public decimal PartDimZ
        {
            get { return myPartDimZ; }
            set { myPartDimZ = value; }
        }

        public int PartCount
        {
            get { return myPartCount; }
            set { myPartCount = value; }
        }


        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-Wkpiece.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        private void SmtWKpieceInputPad_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatted with myStaticVar.MyFormat, and the boxes below copy these label texts,
                // so labels and boxes start identical.
                XLenLab.Text = myPartDimX.ToString(myStaticVar.MyFormat);
                YLenLab.Text = myPartDimY.ToString(myStaticVar.MyFormat);
                ZLenLab.Text = myPartDimZ.ToString(myStaticVar.MyFormat);
                NumOfParBoxEx.Text = myPartCount.ToString();
                // Setting box text fires the TextChanged handlers, which write the same text back
                // into the labels.
                ThickBoxEx.Text = ZLenLab.Text;
                X2BoxEx.Text = XLenLab.Text;
                Y2BoxEx.Text = YLenLab.Text;
                this.GetMachFixtureCmdCount();
                // Lines up the left edge with the owner's and the bottom edges together: an owner
                // at y 0 with height 768 and this pad at height 295 gives y = 473. Owner is used
                // here and in the mouse handlers, so without an owner these handlers end in their
                // catch blocks.
                this.Location = new System.Drawing.Point(Owner.Location.X, Owner.Location.Y + Owner.Height - this.Height);
                SetBkgImage();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        private void SmtWKpieceInputPad_Click(object sender, EventArgs e)
        {
            try
            {
                int mouseX, mouseY;
                myFunctionModel.GetCursoXY(out mouseX, out mouseY, e, MsgLab);
                // Adds the same owner-height-minus-pad-height offset as the placement in Load, for
                // example 768 - 295 = 473, before PadBaseClick gets the point.
                mouseY = mouseY + Owner.Height - this.Height;

                PadBaseClick(mouseX, mouseY);

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void SmtWKpieceInputPad_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int mouseX, mouseY;
                mouseX = e.X; mouseY = e.Y;
                // Same vertical offset as in the click handler, so moves and clicks reach the base
                // pad in matching coordinates.
                mouseY = mouseY + Owner.Height - this.Height;

                PadMouseMove(mouseX, mouseY);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void closeLabel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every box is parsed before the count check, so bad text in any box lands in the catch,
        /// which clears mySave and shows the error.
        /// </summary>
        protected override void No4BttnFn()
        {
            try
            {
                myPartDimX = myConvertor.ToDecimal(X2BoxEx.Text);
                myPartDimY = myConvertor.ToDecimal(Y2BoxEx.Text);
                myPartDimZ = myConvertor.ToDecimal(ThickBoxEx.Text);
                myPartCount = myConvertor.ToInt16(NumOfParBoxEx.Text);

                // A count of zero or less empties the count box and leaves the pad open without
                // saving.
                if (myPartCount <= 0)
                {
                    NumOfParBoxEx.Text = "";
                    MsgLab.Text = "The amount of part should be at least 1";
                    return;
                }
                // Set before the save call; if SavePartDimData throws, the catch sets it back to
                // false.
                this.mySave = true;
                machine.SavePartDimData(myPartDimX, myPartDimY, myPartDimZ, myPartCount);
                this.Close();
            }
            catch (Exception exp)
            {
                this.mySave = false;
                MsgLab.Text = exp.Message;
            }
        }

        protected override void No4MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void SetBoxEx_Click(object sender, EventArgs e)
        {
            // Shared by all four boxes: it makes the clicked box the current target and empties
            // it, and for a dimension box TextChanged empties the matching label too.
            myTxtBox = sender as TextBoxEx;
            this.ActiveControl = myTxtBox;
            myTxtBox.Text = string.Empty;
        }

        private void X2BoxEx_TextChanged(object sender, EventArgs e)
        {
            XLenLab.Text = this.X2BoxEx.Text;
        }

        private void Y2BoxEx_TextChanged(object sender, EventArgs e)
        {
            YLenLab.Text = this.Y2BoxEx.Text;
        }

        private void ThickBoxEx_TextChanged(object sender, EventArgs e)
        {
            ZLenLab.Text = this.ThickBoxEx.Text;
        }

        private void GetZsVal()
        {
            // Looks up the Zs column of the Machine row whose CNCID matches this machine and shows
            // it with the default decimal format, not MyFormat.
            decimal zs = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine",
                "Zs", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));

            ZsLab.Text = zs.ToString();
        }

        /// <summary>
        /// Runs on load and again after the fixture dialog closes, refreshing both the fixture
        /// count label and Zs.
        /// </summary>
        private void GetMachFixtureCmdCount()
        {
            MachFixtureData myFixtureData = new MachFixtureData(machine);
            myFixtureData.ShowActiveFixtureCount(FixtureNoLab);
            GetZsVal();
        }

        /// <summary>
        /// Handles clicks on ZsLab, FixtureNoLab and RectFixNoLab: it shows the fixture position
        /// dialog modally over the owner, disposes it, then re-reads the labels so they show the
        /// state after the dialog.
        /// </summary>
        private void RectFixNoLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                FixturePosFrm fixPosForm = new FixturePosFrm(machine);
                fixPosForm.ShowDialog(this.Owner);
                fixPosForm.Dispose();
                GetMachFixtureCmdCount();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs the base behaviour, then enters a decimal point.
        /// </summary>
        protected override void No13BttnFn()
        {
            base.No13BttnFn();
            this.Input(".");
        }

        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.ZsLab = new System.Windows.Forms.Label();
            this.YLenLab = new System.Windows.Forms.Label();
            this.XLenLab = new System.Windows.Forms.Label();
            this.ThickBoxEx = new CaldeVo.Common.TextBoxEx();
            this.Y2BoxEx = new CaldeVo.Common.TextBoxEx();
            this.X2BoxEx = new CaldeVo.Common.TextBoxEx();
            this.closeLabel = new System.Windows.Forms.Label();
            this.NumOfParBoxEx = new CaldeVo.Common.TextBoxEx();
            this.FixtureNoLab = new System.Windows.Forms.Label();
            this.RectFixNoLab = new System.Windows.Forms.Label();
            this.ZLenLab = new System.Windows.Forms.Label();

            this.SuspendLayout();

            this.MsgLab.Location = new System.Drawing.Point(3, 273);

            this.ZsLab.BackColor = System.Drawing.Color.Transparent;
            this.ZsLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZsLab.Location = new System.Drawing.Point(175, 207);
            this.ZsLab.Name = "ZsLab";
            this.ZsLab.Size = new System.Drawing.Size(77, 23);
            this.ZsLab.TabIndex = 294;
            this.ZsLab.Text = "0";
            this.ZsLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ZsLab.Click += new System.EventHandler(this.RectFixNoLab_Click);

            this.YLenLab.BackColor = System.Drawing.Color.Transparent;
            this.YLenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YLenLab.Location = new System.Drawing.Point(256, 118);
            this.YLenLab.Margin = new System.Windows.Forms.Padding(0);
            this.YLenLab.Name = "YLenLab";
            this.YLenLab.Size = new System.Drawing.Size(52, 20);
            this.YLenLab.TabIndex = 291;
            this.YLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.XLenLab.BackColor = System.Drawing.Color.Transparent;
            this.XLenLab.Location = new System.Drawing.Point(201, 118);
            this.XLenLab.Margin = new System.Windows.Forms.Padding(0);
            this.XLenLab.Name = "XLenLab";
            this.XLenLab.Size = new System.Drawing.Size(52, 20);
            this.XLenLab.TabIndex = 290;
            this.XLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.ThickBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThickBoxEx.Location = new System.Drawing.Point(38, 90);
            this.ThickBoxEx.Name = "ThickBoxEx";
            this.ThickBoxEx.Size = new System.Drawing.Size(98, 31);
            this.ThickBoxEx.TabIndex = 289;
            this.ThickBoxEx.TabStop = false;
            this.ThickBoxEx.Text = "0";
            this.ThickBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ThickBoxEx.TextChanged += new System.EventHandler(this.ThickBoxEx_TextChanged);
            this.ThickBoxEx.Click += new System.EventHandler(this.SetBoxEx_Click);

            this.Y2BoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Y2BoxEx.Location = new System.Drawing.Point(424, 242);
            this.Y2BoxEx.Name = "Y2BoxEx";
            this.Y2BoxEx.Size = new System.Drawing.Size(112, 31);
            this.Y2BoxEx.TabIndex = 288;
            this.Y2BoxEx.TabStop = false;
            this.Y2BoxEx.Text = "0";
            this.Y2BoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Y2BoxEx.TextChanged += new System.EventHandler(this.Y2BoxEx_TextChanged);
            this.Y2BoxEx.Click += new System.EventHandler(this.SetBoxEx_Click);

            this.X2BoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X2BoxEx.Location = new System.Drawing.Point(424, 198);
            this.X2BoxEx.Name = "X2BoxEx";
            this.X2BoxEx.Size = new System.Drawing.Size(112, 31);
            this.X2BoxEx.TabIndex = 287;
            this.X2BoxEx.TabStop = false;
            this.X2BoxEx.Text = "0";
            this.X2BoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.X2BoxEx.TextChanged += new System.EventHandler(this.X2BoxEx_TextChanged);
            this.X2BoxEx.Click += new System.EventHandler(this.SetBoxEx_Click);

            this.closeLabel.BackColor = System.Drawing.Color.Transparent;
            this.closeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeLabel.Location = new System.Drawing.Point(624, 18);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new System.Drawing.Size(55, 70);
            this.closeLabel.TabIndex = 284;
            this.closeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);

            this.NumOfParBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NumOfParBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumOfParBoxEx.Location = new System.Drawing.Point(424, 52);
            this.NumOfParBoxEx.Name = "NumOfParBoxEx";
            this.NumOfParBoxEx.Size = new System.Drawing.Size(35, 24);
            this.NumOfParBoxEx.TabIndex = 286;
            this.NumOfParBoxEx.TabStop = false;
            this.NumOfParBoxEx.Text = "1";
            this.NumOfParBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumOfParBoxEx.Click += new System.EventHandler(this.SetBoxEx_Click);

            this.FixtureNoLab.BackColor = System.Drawing.Color.Transparent;
            this.FixtureNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FixtureNoLab.Location = new System.Drawing.Point(337, 200);
            this.FixtureNoLab.Name = "FixtureNoLab";
            this.FixtureNoLab.Size = new System.Drawing.Size(38, 28);
            this.FixtureNoLab.TabIndex = 285;
            this.FixtureNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FixtureNoLab.Click += new System.EventHandler(this.RectFixNoLab_Click);

            this.RectFixNoLab.BackColor = System.Drawing.Color.Transparent;
            this.RectFixNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RectFixNoLab.Location = new System.Drawing.Point(158, 194);
            this.RectFixNoLab.Name = "RectFixNoLab";
            this.RectFixNoLab.Size = new System.Drawing.Size(241, 41);
            this.RectFixNoLab.TabIndex = 293;
            this.RectFixNoLab.Click += new System.EventHandler(this.RectFixNoLab_Click);

            this.ZLenLab.BackColor = System.Drawing.Color.Transparent;
            this.ZLenLab.Location = new System.Drawing.Point(311, 118);
            this.ZLenLab.Margin = new System.Windows.Forms.Padding(0);
            this.ZLenLab.Name = "ZLenLab";
            this.ZLenLab.Size = new System.Drawing.Size(52, 20);
            this.ZLenLab.TabIndex = 292;
            this.ZLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 295);
            this.Controls.Add(this.XLenLab);
            this.Controls.Add(this.ZsLab);
            this.Controls.Add(this.ZLenLab);
            this.Controls.Add(this.YLenLab);
            this.Controls.Add(this.ThickBoxEx);
            this.Controls.Add(this.Y2BoxEx);
            this.Controls.Add(this.X2BoxEx);
            this.Controls.Add(this.closeLabel);
            this.Controls.Add(this.NumOfParBoxEx);
            this.Controls.Add(this.FixtureNoLab);
            this.Controls.Add(this.RectFixNoLab);
            this.Name = "SmtWKpieceInputPad";
            this.Text = "SmtWKpieceInputPad";
            this.Load += new System.EventHandler(this.SmtWKpieceInputPad_Load);
            this.Click += new System.EventHandler(this.SmtWKpieceInputPad_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SmtWKpieceInputPad_MouseMove);

            this.Controls.SetChildIndex(this.RectFixNoLab, 0);
            this.Controls.SetChildIndex(this.FixtureNoLab, 0);
            this.Controls.SetChildIndex(this.NumOfParBoxEx, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.X2BoxEx, 0);
            this.Controls.SetChildIndex(this.Y2BoxEx, 0);
            this.Controls.SetChildIndex(this.ThickBoxEx, 0);
            this.Controls.SetChildIndex(this.YLenLab, 0);
            this.Controls.SetChildIndex(this.ZLenLab, 0);
            this.Controls.SetChildIndex(this.ZsLab, 0);
            this.Controls.SetChildIndex(this.XLenLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);

            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
