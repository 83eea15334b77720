/*
 * Builds one summary row per panel by walking the wall's slot array in blocks of TlCount and
 * counting each slot's status into five buckets. The caller passes the panel the wall shows, which
 * starts as CurrPage and is highlighted. Only a row touch overwrites CurrPage, so Return or a load
 * error leaves the caller's panel unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Panel chooser of the tool walls, opened over the wall at the wall's position. One row per
    /// panel with its slot range and how many slots are OK, in a machine, in the tray, otherwise
    /// unusable or empty. Touching a row makes it the current panel and closes; Return keeps the
    /// panel the wall showed. The caller reads CurrPage after ShowDialog.
    /// </summary>
    public class SelPanelFrm : MyBaseForm
    {
        /// <summary>
        /// This is 1-based, like the Panel column.
        /// </summary>
        public int CurrPage;
        private int TlCount;
        private string MachTlType;
        /// <summary>
        /// This is the only touch region; Load wraps it as myRectArray[0].
        /// </summary>
        private MyRectangle ReturnRect = new MyRectangle(520, 8, 96, 64);
        private MyRectangle[] myRectArray;
        private DataGridViewDoubleBuffer dgv1;
        private Label TitleLab;

        /// <param name="x">left of the calling wall</param>
        /// <param name="y">top of the calling wall</param>
        /// <param name="tlCount">slots per panel</param>
        /// <param name="currPanel">panel the wall shows (1-based)</param>
        /// <param name="machTlType">tool wall group, "MA".."MK", or "CM40" for the common tools</param>
        public SelPanelFrm(int x, int y, int tlCount, int currPanel, string machTlType)
        {
            InitializeComponent();
            // The form opens 200 right and 90 down from the wall's top-left corner. This works
            // because the designer sets StartPosition to Manual.
            this.Location = new Point(x + 200, y + 90);
            this.TlCount = tlCount;
            this.CurrPage = currPanel;
            this.MachTlType = machTlType;
        }

        /// <summary>The slots of the wall, in slot order.</summary>
        protected virtual BasicTool[] WallTools
        {
            // Subclasses can override this to count a different slot array; index i is slot i + 1.
            get { return TWformObject.Instance.tool; }
        }

        #region Load
        private void SelPanelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myRectArray = new MyRectangle[] { ReturnRect };
                // The array is passed by ref, so hit tests read myRectArray[0] afterwards rather
                // than ReturnRect.
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
                int panels = myFunctionModel.GetPanels(MachTlType);
                TitleLab.Text = MachTlType + " tool wall: " + panels + " panel(s)";
                // There are five counters per panel, in the order OK, in machine, in tray, other,
                // empty, which fill grid columns 2 to 6.
                int[,] count = new int[panels, 5];
                BasicTool[] tools = WallTools;
                // The loop stops at the array's end or after panels * TlCount slots: 3 panels of
                // 40 count at most 120 entries. With a null array or TlCount 0 nothing is counted.
                for (int i = 0; tools != null && i < tools.Length && i < panels * TlCount; i++)
                {
                    // An empty slot (null) counts as "Empty".
                    string status = tools[i] == null ? "Empty" : tools[i].UseStatus;
                    // Tests run in order: "OK", then any status starting with "M", then "In Tray",
                    // then "Empty", and anything else falls into "Other" (column 3).
                    int col = status == "OK" ? 0 : status.StartsWith("M") ? 1 : status == "In Tray" ? 2 : status == "Empty" ? 4 : 3;
                    // Integer division gives the panel: with TlCount 40, index 45 lands in panel
                    // index 1, the second panel.
                    count[i / TlCount, col]++;
                }
                for (int p = 0; p < panels; p++)
                {
                    // The slot range is 1-based and inclusive: p = 1 with TlCount 40 gives "41 -
                    // 80".
                    dgv1.Rows.Add(p + 1, (p * TlCount + 1) + " - " + ((p + 1) * TlCount),
                                  count[p, 0], count[p, 1], count[p, 2], count[p, 3], count[p, 4]);
                }
                // The row is highlighted only when the given panel exists; otherwise the grid
                // keeps its default current row.
                if (CurrPage >= 1 && CurrPage <= dgv1.RowCount)
                {
                    dgv1.CurrentCell = dgv1[0, CurrPage - 1];
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally, so the background is set even if counting fails. An image error
                // is only traced.
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\SelPnl.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }
        #endregion

        #region Touch
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The 0-based row index becomes a 1-based panel number.
                CurrPage = e.RowIndex + 1;
                Close();
            }
        }

        private void SelPanelFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Return closes without touching CurrPage, so the wall keeps its panel.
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

        private void SelPanelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // myRectArray is null until Load has built it.
            if (myRectArray != null && myRectArray[0].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        /// <summary>
        /// The seven columns are in the same order as the values Load passes to Rows.Add.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.TitleLab = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.MsgLab.Location = new Point(3, 452);
            this.MsgLab.MaximumSize = new Size(620, 0);
            this.TitleLab.BackColor = Color.Transparent;
            this.TitleLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.TitleLab.Location = new Point(12, 20);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new Size(490, 40);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 36;
            this.dgv1.ColumnCount = 7;
            string[] headers = { "Panel", "Slots", "OK", "In machine", "In tray", "Other", "Empty" };
            for (int i = 0; i < headers.Length; i++)
            {
                this.dgv1.Columns[i].HeaderText = headers[i];
            }
            this.dgv1.Location = new Point(12, 80);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(600, 360);
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.ClientSize = new Size(624, 472);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.TitleLab);
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "SelPanelFrm";
            this.Text = "SelPanelFrm";
            this.Load += new EventHandler(this.SelPanelFrm_Load);
            this.Click += new EventHandler(this.SelPanelFrm_Click);
            this.MouseMove += new MouseEventHandler(this.SelPanelFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
