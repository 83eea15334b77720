/*
 * Shows the length offset that a tool of the given length gets on each machine of the current tool
 * type. The caller passes the screen point, the type and the length. Load first turns the Return
 * rectangle into screen coordinates and then adds one grid row per machine that qualifies. Click
 * and MouseMove only test that one rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Length offset a tool of the given length gets in each machine of the wall group, from the
    /// machine's Z-offset constant (myFunctionModel.LengthOffsetFn). Machines whose Z offset is not
    /// set are left out. Opened over the tool page; Return closes it.
    /// </summary>
    public class LenOffsetFrm : MyBaseForm
    {
        private string MachTlType;
        private decimal Length;
        /// <summary>
        /// Given in form coordinates; Co_ordinateInitial adjusts it in Load before any hit test.
        /// </summary>
        private MyRectangle ReturnRect = new MyRectangle(410, 8, 96, 64);
        private MyRectangle[] myRectArray;
        private DataGridViewDoubleBuffer dgv1;
        private Label LengthLab;

        public LenOffsetFrm(int x, int y, string machTlType, decimal length)
        {
            InitializeComponent();
            // StartPosition is Manual, so this point is kept when the form is shown.
            this.Location = new Point(x, y);
            this.MachTlType = machTlType;
            this.Length = length;
        }

        #region Load
        private void LenOffsetFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myRectArray = new MyRectangle[] { ReturnRect };
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
                myFunctionModel.SetDecimalFormat(LengthLab, Length);
                LengthLab.Text = "Tool length " + LengthLab.Text;
                foreach (Machine mach in TWformObject.Instance.machine)
                {
                    // Skips empty slots, unnumbered machines and machines with a zero Z offset.
                    if (mach == null || mach.MachNo < 1 || mach.OffsetConst == 0)
                    {
                        continue;
                    }
                    // A machine with no tool type is shown for every type. Other machines must
                    // match the form's type.
                    if (mach.MachTlType != "" && mach.MachTlType != MachTlType)
                    {
                        continue;
                    }
                    decimal offset = myFunctionModel.LengthOffsetFn(mach.OffsetConst, Length);
                    // The first column joins type and number, for example "T" and 3 give "T3". The
                    // format "0.0###" writes 12.5 as "12.5" and 3 as "3.0".
                    dgv1.Rows.Add(MachTlType + mach.MachNo, mach.Name, mach.OffsetConst.ToString("0.0###"), offset.ToString("0.0###"));
                }
                if (dgv1.RowCount == 0)
                {
                    MsgLab.Text = "No machine has its Z-Offset set!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\LenOffs.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }
        #endregion

        #region Touch
        private void LenOffsetFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (myRectArray[0].IsInside(x, y))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void LenOffsetFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Checked for null because MouseMove can fire before Load has built the array.
            if (myRectArray != null && myRectArray[0].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.LengthLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.MsgLab.Location = new Point(3, 362);
            this.MsgLab.MaximumSize = new Size(510, 0);
            this.LengthLab.BackColor = Color.Transparent;
            this.LengthLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.LengthLab.Location = new Point(12, 20);
            this.LengthLab.Name = "LengthLab";
            this.LengthLab.Size = new Size(390, 40);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ColumnCount = 4;
            this.dgv1.Columns[0].HeaderText = "Machine";
            this.dgv1.Columns[1].HeaderText = "Name";
            this.dgv1.Columns[2].HeaderText = "Z-Offset";
            this.dgv1.Columns[3].HeaderText = "Length offset";
            this.dgv1.Location = new Point(12, 80);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(490, 270);
            this.ClientSize = new Size(514, 382);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.LengthLab);
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "LenOffsetFrm";
            this.Text = "LenOffsetFrm";
            this.Load += new EventHandler(this.LenOffsetFrm_Load);
            this.Click += new EventHandler(this.LenOffsetFrm_Click);
            this.MouseMove += new MouseEventHandler(this.LenOffsetFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
