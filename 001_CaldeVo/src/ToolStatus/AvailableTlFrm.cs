using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Opens when the wall picker touches a tool that cannot be taken (in a machine, in the tray,
    /// broken...). It lists the tools that can stand in for it: the master and its aliases (same
    /// ToolGroup), or, for a common or bin tool assembly, the holders carrying the same tool. Only a
    /// tool with status "OK" can be picked. The caller reads TlSelected (0 = none) and ReturnToTP.
    /// RectArray: 0 take the selected tool, 2 back to tool placement, 3 back to the wall, 11/19 up/down.
    /// </summary>
    public class AvailableTlFrm : my16BttnForm
    {
        /// <summary>Tool-wall number the picker touched; set by the caller before ShowDialog.</summary>
        public int TlNumber;
        public int TlSelected = 0;
        public bool ReturnToTP = false;

        private DataGridViewDoubleBuffer dgv1;
        private Label TlNoLab;

        public AvailableTlFrm()
        {
            InitializeComponent();
        }

        #region Load
        private void AvailableTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                Tool tool = TWformObject.Instance.tool[TlNumber - 1];
                TlNoLab.Text = "TW" + TlNumber + "  " + tool.UseStatus;
                foreach (Tool t in TWformObject.Instance.tool)
                {
                    if (t == null || t.UseStatus == "Empty" || !IsSameTool(tool, t))
                    {
                        continue;
                    }
                    int row = dgv1.Rows.Add(t.ToolNum, t.TlName, t.Dia.ToString("0.0###"), t.Length.ToString("0.0###"), t.UseStatus);
                    if (t.UseStatus != "OK")
                    {
                        dgv1.Rows[row].DefaultCellStyle.ForeColor = Color.Gray;
                    }
                }
                MsgLab.Text = dgv1.RowCount > 1 ? "Select an \"OK\" tool to take instead of tool [" + TlNumber + "]"
                                                : "No other tool can replace tool [" + TlNumber + "]!";
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\AvlTl-C.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        /// <summary>
        /// Assemblies (TlHdAsmby 2 and 3) match on the assembled common or bin tool, everything else
        /// on the tool group shared by a master and its aliases.
        /// </summary>
        private static bool IsSameTool(Tool tool, Tool other)
        {
            if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
            {
                return other.TlHdAsmby == tool.TlHdAsmby && other.AsgndTlID == tool.AsgndTlID;
            }
            return other.ToolGroup == tool.ToolGroup && other.TlHdAsmby == tool.TlHdAsmby;
        }
        #endregion

        #region Touch
        private void SelectFn()
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }
            int tn = myConvertor.ToInt32(dgv1[0, dgv1.CurrentRow.Index].Value);
            string status = myConvertor.ToString(dgv1[4, dgv1.CurrentRow.Index].Value);
            if (status != "OK")
            {
                MsgLab.Text = "Tool [" + tn + "] is \"" + status + "\" and cannot be taken!";
                return;
            }
            TlSelected = tn;
            Close();
        }

        private void AvailableTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    SelectFn();
                }
                else if (RectArray[2].IsInside(x, y))
                {
                    ReturnToTP = true;
                    Close();
                }
                else if (RectArray[3].IsInside(x, y))
                {
                    Close();
                }
                else if (RectArray[11].IsInside(x, y))
                {
                    MoveRow(-1);
                }
                else if (RectArray[19].IsInside(x, y))
                {
                    MoveRow(1);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MoveRow(int step)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }
            int row = dgv1.CurrentRow.Index + step;
            if (row >= 0 && row < dgv1.RowCount)
            {
                dgv1.CurrentCell = dgv1[0, row];
            }
        }

        private void AvailableTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y)
                || RectArray[11].IsInside(e.X, e.Y) || RectArray[19].IsInside(e.X, e.Y))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    SelectFn();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TlNoLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ColumnCount = 5;
            this.dgv1.Columns[0].HeaderText = "Tool No";
            this.dgv1.Columns[1].HeaderText = "Name";
            this.dgv1.Columns[2].HeaderText = "Dia";
            this.dgv1.Columns[3].HeaderText = "Length";
            this.dgv1.Columns[4].HeaderText = "Status";
            this.dgv1.Location = new Point(28, 107);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(760, 370);
            this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.TlNoLab.BackColor = Color.White;
            this.TlNoLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.TlNoLab.Location = new Point(28, 40);
            this.TlNoLab.Name = "TlNoLab";
            this.TlNoLab.Size = new Size(400, 40);
            this.TlNoLab.TextAlign = ContentAlignment.MiddleLeft;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.TlNoLab);
            this.Name = "AvailableTlFrm";
            this.Text = "AvailableTlFrm";
            this.Load += new EventHandler(this.AvailableTlFrm_Load);
            this.Click += new EventHandler(this.AvailableTlFrm_Click);
            this.MouseMove += new MouseEventHandler(this.AvailableTlFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
