using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    /// <summary>
    /// Side panel at the right edge of the owner for the machine's Z offset constant
    /// (Machine.Offsetconst), from which tool length offsets are worked out
    /// (myFunctionModel.LengthOffsetFn). A machine is not ready while it is 0. The close area saves
    /// the typed value and closes.
    /// </summary>
    public class MachZOffsetFrm : PadBaseForm
    {
        private Machine machine;
        private int Xconst;
        private string VarOld;
        private Label CloseLab;
        private TextBoxEx ZBox;

        public MachZOffsetFrm(Machine machine)
        {
            InitializeComponent();
            this.machine = machine;
        }

        private void MachZOffsetFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // The pad rectangles are laid out for a 1024 wide form, so clicks are shifted by
                // the panel's distance from that form's left edge.
                Xconst = 1024 - this.Width;
                if (this.Owner != null)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = new Point(this.Owner.Location.X + this.Owner.Width - this.Width, this.Owner.Location.Y);
                }
                VarOld = machine.OffsetConst.ToString();
                ZBox.Text = VarOld;
                myTxtBox = ZBox;
                editTxtType = EditTextType.TextBox;
                myTxtBox.Focus();
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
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
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\Zoffset.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Nothing is written when the text is unchanged. Returns false, with a message, for text
        /// that is not a number or when the Machine row was not updated.
        /// </summary>
        private bool Save()
        {
            if (ZBox.Text == VarOld) return true;
            decimal z;
            if (!decimal.TryParse(ZBox.Text, out z))
            {
                MsgLab.Text = "Please input a number!";
                return false;
            }
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "Offsetconst", z, "CNCID", machine.CNCID)) != 1)
            {
                MsgLab.Text = "Failed to save data!";
                return false;
            }
            machine.OffsetConst = z;
            VarOld = ZBox.Text;
            myFunctionModel.SaveEventLog("Save Machine [" + myStaticVar.MachTlTypeChosen + machine.MachNo + "] Z offset [" + ZBox.Text + "]", "");
            return true;
        }

        private void CloseLab_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save()) Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MachZOffsetFrm_Click(object sender, EventArgs e)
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

        private void MachZOffsetFrm_MouseMove(object sender, MouseEventArgs e)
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
        /// Pad key 8 enters a minus sign, key 13 a decimal point.
        /// </summary>
        protected override void No8BttnFn()
        {
            Input("-");
        }
        protected override void No8MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }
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
            this.ZBox = new TextBoxEx();
            this.SuspendLayout();
            this.CloseLab.BackColor = Color.Transparent;
            this.CloseLab.Cursor = Cursors.Hand;
            this.CloseLab.Location = new Point(207, 20);
            this.CloseLab.Size = new Size(86, 86);
            this.CloseLab.Click += new EventHandler(this.CloseLab_Click);
            this.ZBox.BorderStyle = BorderStyle.None;
            this.ZBox.Font = new Font("Microsoft Sans Serif", 20.25F);
            this.ZBox.Location = new Point(103, 366);
            this.ZBox.Size = new Size(151, 31);
            this.ZBox.TextAlign = HorizontalAlignment.Center;
            this.ClientSize = new Size(309, 768);
            this.Controls.Add(this.ZBox);
            this.Controls.Add(this.CloseLab);
            this.Name = "MachZOffsetFrm";
            this.Text = "MachZOffsetFrm";
            this.Load += new EventHandler(this.MachZOffsetFrm_Load);
            this.Click += new EventHandler(this.MachZOffsetFrm_Click);
            this.MouseMove += new MouseEventHandler(this.MachZOffsetFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
