/*
 * Edits two numbers of one machine on a narrow pad panel. Load copies the machine's pocket spacing
 * and maximum tool length into two boxes and points the pad at one of them. Clicks and mouse moves
 * are shifted into the 1024-wide pad layout and passed to the base pad handlers. The close area
 * runs Save, which checks both boxes, writes them in one parameterized UPDATE and then copies them
 * into the Machine object taken from TWformObject.Instance.machine.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    /// <summary>
    /// Tool changer pocket spacing and maximum tool length of the machine MachSetup.MachNo, which
    /// the crash and oversize checks of tool placement use; the Management version needs both
    /// above 0 before a machine is ready. Edit type 2 starts on the maximum length, any other on
    /// the pocket spacing; touching a box moves the pad to it. The close area saves and closes.
    /// </summary>
    public class MaxLenPktSpaceFrm : PadBaseForm
    {
        /// <summary>
        /// Entry of TWformObject.Instance.machine picked in the constructor; Save compares against
        /// its values to detect a change and writes the saved values back to it.
        /// </summary>
        private Machine machine;
        private int editType;
        private int Xconst;
        private Label CloseLab;
        private TextBoxEx PktSpaceBox;
        private TextBoxEx MaxLenBox;

        public MaxLenPktSpaceFrm(int editType)
        {
            InitializeComponent();
            this.editType = editType;
            // MachSetup.MachNo is one-based, hence the minus one; a value of 0 or above the array
            // length throws here, before the form loads.
            this.machine = TWformObject.Instance.machine[MachSetup.MachNo - 1];
        }

        private void MaxLenPktSpaceFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // The pad rectangles are laid out for a 1024 wide form, so clicks are shifted by
                // the panel's distance from that form's left edge.
                Xconst = 1024 - this.Width;
                // The boxes start with the stored values, so Save sees no change until the user
                // types something different.
                PktSpaceBox.Text = machine.PktSpace.ToString();
                MaxLenBox.Text = machine.MaxTlLen.ToString();
                SelectBox(editType == 2 ? MaxLenBox : PktSpaceBox);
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
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\PktSpMaxLen.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Makes tb the box the pad works on by setting myTxtBox and editTxtType, then focuses it
        /// with the caret at the end so pad keys append to its text.
        /// </summary>
        private void SelectBox(TextBoxEx tb)
        {
            myTxtBox = tb;
            editTxtType = EditTextType.TextBox;
            myTxtBox.Focus();
            myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
        }

        /// <summary>
        /// Writes both values in one update when either changed. Returns false, with a message,
        /// for a value that is not a number above 0 or when the Machine row was not updated.
        /// </summary>
        private bool Save()
        {
            decimal pktSpace, maxLen;
            // Both boxes are checked before anything is written, so one bad value blocks the whole
            // save; for example "0" for pocket spacing with a valid length shows the message and
            // keeps the panel open.
            if (!decimal.TryParse(PktSpaceBox.Text, out pktSpace) || !decimal.TryParse(MaxLenBox.Text, out maxLen) || pktSpace <= 0 || maxLen <= 0)
            {
                MsgLab.Text = "Please input numbers greater than 0!";
                return false;
            }
            // The comparison is numeric, so "10" and "10.0" count as unchanged, and nothing is
            // written or logged.
            if (pktSpace == machine.PktSpace && maxLen == machine.MaxTlLen) return true;
            int count;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                // Parameters keep the typed values out of the SQL text; CNCID limits the update to
                // this machine's row.
                cmd.CommandText = "UPDATE [dbo].[Machine] SET [PktSpace] = @PktSpace, [MaxTlLen] = @MaxTlLen WHERE [CNCID] = @CNCID";
                cmd.Parameters.AddWithValue("@PktSpace", pktSpace);
                cmd.Parameters.AddWithValue("@MaxTlLen", maxLen);
                cmd.Parameters.AddWithValue("@CNCID", machine.CNCID);
                conn.Open();
                // ExecuteNonQuery returns the number of rows changed; anything but 1 means no row,
                // or more than one, matched CNCID.
                count = cmd.ExecuteNonQuery();
                conn.Close();
            }
            if (count != 1)
            {
                MsgLab.Text = "Failed to save data!";
                return false;
            }
            // The in-memory values change only after the database accepted them, so a failed save
            // leaves both as they were.
            machine.PktSpace = pktSpace;
            machine.MaxTlLen = maxLen;
            myFunctionModel.SaveEventLog("Save Machine [" + myStaticVar.MachTlTypeChosen + machine.MachNo + "] pocket spacing [" + pktSpace + "] and maximum tool length [" + maxLen + "]", "");
            return true;
        }

        private void CloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Close runs only when Save returns true, so a rejected value keeps the panel open
                // with its message; a database exception is shown in MsgLab the same way.
                if (Save()) Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Box_Click(object sender, EventArgs e)
        {
            // Touching a box moves pad input to it without changing its text.
            SelectBox((TextBoxEx)sender);
        }

        private void MaxLenPktSpaceFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                PadBaseClick(x + Xconst, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MaxLenPktSpaceFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                PadMouseMove(e.X + Xconst, e.Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Pad key 13 types a decimal point into the current box; no minus key is given here, since
        /// both values must be above 0.
        /// </summary>
        protected override void No13BttnFn()
        {
            Input(".");
        }
        protected override void No13MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void InitializeComponent()
        {
            this.CloseLab = new Label();
            this.PktSpaceBox = new TextBoxEx();
            this.MaxLenBox = new TextBoxEx();
            this.SuspendLayout();
            this.CloseLab.BackColor = Color.Transparent;
            this.CloseLab.Cursor = Cursors.Hand;
            this.CloseLab.Location = new Point(207, 20);
            this.CloseLab.Size = new Size(86, 86);
            this.CloseLab.Click += new EventHandler(this.CloseLab_Click);
            this.PktSpaceBox.Location = new Point(103, 250);
            this.MaxLenBox.Location = new Point(103, 366);
            foreach (TextBoxEx tb in new TextBoxEx[] { PktSpaceBox, MaxLenBox })
            {
                Label caption = new Label();
                caption.BackColor = Color.Transparent;
                caption.Location = new Point(40, tb.Top - 30);
                caption.Size = new Size(260, 24);
                caption.Text = tb == PktSpaceBox ? "Pocket spacing" : "Maximum tool length";
                caption.TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(caption);
                tb.BorderStyle = BorderStyle.None;
                tb.Font = new Font("Microsoft Sans Serif", 20.25F);
                tb.Size = new Size(151, 31);
                tb.TextAlign = HorizontalAlignment.Center;
                tb.Click += new EventHandler(this.Box_Click);
                this.Controls.Add(tb);
            }
            this.ClientSize = new Size(309, 768);
            this.Controls.Add(this.CloseLab);
            this.Name = "MaxLenPktSpaceFrm";
            this.Text = "MaxLenPktSpaceFrm";
            this.Load += new EventHandler(this.MaxLenPktSpaceFrm_Load);
            this.Click += new EventHandler(this.MaxLenPktSpaceFrm_Click);
            this.MouseMove += new MouseEventHandler(this.MaxLenPktSpaceFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
