/*
 * Lists one vendor's past shipments in a read-only grid and lets the user scroll it with areas
 * painted on the form background. The caller sets the static Vendor and CallClassType before
 * showing the form. Load shows Vendor in the label and starts backgroundWorker1. Its DoWork hands
 * ReadDataFromDB to the UI thread through Invoke, so the query and the binding run there. When the
 * worker completes, and after each click, key, sort or scroll step, ChangeRowBackColor recolours
 * the received quantities. Pressing an arrow or page area sets one of four hold flags and starts
 * timer1, whose ticks repeat that step until mouse-up, the grid's edge or a press elsewhere stops
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Threading;

using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    public partial class PastShipFrm : my16BttnForm
    {
        /// <summary>
        /// Set by the caller before the form is shown, and passed to ReturnFn when the return area
        /// is clicked.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// The vendor whose shipments are listed. Load shows it in the label and ReadDataFromDB
        /// uses it as the query parameter, sending null as an empty string.
        /// </summary>
        public static string Vendor = "";

        /// <summary>
        /// Hold flags for the four scroll areas. MouseDown sets at most one of them to true, and
        /// timer1_Tick runs a step for each flag that is set.
        /// </summary>
        bool UpBttnMouseHdDn;
        bool DnBttnMouseHdDn;
        bool PgUpBttnMouseHdDn;
        bool PgDnBttnMouseHdDn;

        public PastShipFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the background from a path relative to the working directory. A failure only puts
        /// its message in MsgLab, so the form still opens.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Consumables\PSHP.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// The background image is set in finally, so it is loaded even if starting the worker
        /// throws. RunWorkerAsync returns at once, so the grid is filled later.
        /// </summary>
        private void PastShipFrm_Load(object sender, EventArgs e)
        {
            try
            {
                MsgLab.BringToFront();
                VendorLabel.Text = Vendor;
                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            { SetBkgImage(); }
        }
        /// <summary>
        /// Turns the received quantity red when fewer items were received than ordered and the
        /// order is not closed out, and black otherwise. The indexes follow the DataTable's column
        /// order: 0 is QtyReceived, 1 is QtyOrdered and 6 is Closeout. For example, received 3,
        /// ordered 5 and Closeout false gives red, while received 5, ordered 5 gives black.
        /// SelectionForeColor is set too, so the colour also holds on the selected row.
        /// </summary>
        private void SetRedColor(int row)
        {
            if ((myConvertor.ToInt32(dgv1[0, row].Value) < myConvertor.ToInt32(dgv1[1, row].Value)) && !myConvertor.ToBool(dgv1[6, row].Value))
            {
                dgv1[0, row].Style.ForeColor = Color.Red;
                dgv1[0, row].Style.SelectionForeColor = Color.Red;
            }
            else
            {
                dgv1[0, row].Style.ForeColor = Color.Black;
                dgv1[0, row].Style.SelectionForeColor = Color.Black;
            }
        }
        
        /// <summary>
        /// Parameterless signature used to run ReadDataFromDB on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void MyDelegate();
        /// <summary>
        /// Queries the PastShipment rows for Vendor, binds them to dgv1 and then shapes the
        /// columns. It touches dgv1, so it must run on the UI thread, and DoWork reaches it only
        /// through Invoke.
        /// </summary>
        private void ReadDataFromDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                conn.Open();
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [QtyReceived],[QtyOrdered],CONVERT(VARCHAR(10),[DateOrdered],101) AS [DateOrdered],");
                sb.AppendLine("[PartNum],[WorkOrderNum],[Bin],[Closeout],CONVERT(VARCHAR(10),[RcvdDate],101) AS [RcvdDate],[Price]");
                sb.Append("FROM [dbo].[").Append("PastShipment").AppendLine("]");
                sb.AppendLine("WHERE [Vendor]=@Vendor");
                // The sort names the table column, not the mm/dd/yyyy text alias, so orders from
                // different years come back in date order.
                sb.Append("ORDER BY [PastShipment].[DateOrdered] DESC");
                using (SqlDataAdapter sda = new SqlDataAdapter(sb.ToString(), conn))
                {
                    // Vendor goes in as a parameter rather than as text inside the SQL.
                    sda.SelectCommand.Parameters.AddWithValue("@Vendor", Vendor ?? "");
                    DataTable dt = new DataTable();
                    // The dates come back as mm/dd/yyyy text, so they are converted with the table's locale.
                    dt.Locale = new CultureInfo("en-US", false);
                    // The typed columns are declared before Fill, so the fill stores the values as
                    // Int32, DateTime and Decimal instead of text. This column order also fixes
                    // the indexes that SetRedColor reads.
                    dt.Columns.Add(new DataColumn("QtyReceived", Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("QtyOrdered", Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("DateOrdered", Type.GetType("System.DateTime")));
                    dt.Columns.Add(new DataColumn("PartNum", Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("WorkOrderNum", Type.GetType("System.Int32")));
                    dt.Columns.Add(new DataColumn("Bin", Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("Closeout", Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("RcvdDate", Type.GetType("System.DateTime")));
                    dt.Columns.Add(new DataColumn("Price", Type.GetType("System.Decimal")));
                    sda.Fill(dt);
                    // Binding creates the grid columns from the table, so every column setting
                    // below must come after this line.
                    dgv1.DataSource = dt;
                }
                conn.Close();
            }
            dgv1.Columns["QtyReceived"].Width = 80;
            dgv1.Columns["QtyOrdered"].Width = 70;
            dgv1.Columns["DateOrdered"].Width = 80;
            dgv1.Columns["RcvdDate"].Width = 80;

            dgv1.Columns["QtyReceived"].HeaderText = "Qty\nReceived";
            dgv1.Columns["QtyOrdered"].HeaderText = "Qty\nOrdered";
            dgv1.Columns["PartNum"].HeaderText = "Part No.";
            dgv1.Columns["DateOrdered"].HeaderText = "Date\nOrdered";
            dgv1.Columns["RcvdDate"].HeaderText = "Date\nReceived";
            dgv1.Columns["WorkOrderNum"].HeaderText = "Order No.";

            // These columns size to their widest cell instead of a fixed width.
            dgv1.Columns["PartNum"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["WorkOrderNum"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Bin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Price"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // Closeout stays in the table because SetRedColor reads it at index 6, but it is
            // hidden from view.
            dgv1.Columns["Closeout"].Visible = false;

            // A new ShipmentFrm is created here only to apply its SetDgvSize to this grid.
            ShipmentFrm shipmentFrm = new ShipmentFrm();
            shipmentFrm.SetDgvSize(dgv1);
        }
        /// <summary>
        /// Runs SetRedColor on every row, which sets the text colour of column 0. It does nothing
        /// on an empty grid.
        /// </summary>
        private void ChangeRowBackColor()
        {
            for (int row = 0; row < dgv1.RowCount; row++)
            { SetRedColor(row); }
        }

        /// <summary>
        /// Checks the click position against the base form's painted areas: RectArray[2] calls
        /// ExitFn and RectArray[3] calls ReturnFn with CallClassType. Clicks anywhere else do
        /// nothing.
        /// </summary>
        private void PastShipFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (RectArray[2].IsInside(cursorX, cursorY)) //back
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY)) //return
                { ReturnFn(CallClassType); }

            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Shows the hand cursor over any area that IsActiveRect accepts, and the arrow cursor
        /// elsewhere.
        /// </summary>
        private void PastShipFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                { myFunctionModel.SetHandCursor(this); }
                else
                { myFunctionModel.SetArrowCursor(this); }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            { ChangeRowBackColor(); }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Starts repeated scrolling. A press on an arrow or page area clears the other three
        /// flags, sets its own and enables timer1, while a press anywhere else stops the timer.
        /// RectArray 10 and 18 step one row; 11 and 19 scroll a page.
        /// </summary>
        private void PastShipFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                if (RectArray[10].IsInside(cursorX, cursorY)) //BttnUp
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[11].IsInside(cursorX, cursorY)) //PageUp
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = true;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(cursorX, cursorY)) //BttnDn
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(cursorX, cursorY)) //PageDown
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = false;
                    PgDnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                else
                { timer1.Enabled = false; }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Stops the timer on any release, then clears the flag of the area under the cursor. If
        /// the cursor left that area first, its flag stays set, but with the timer off no step runs
        /// until the next press resets the flags.
        /// </summary>
        private void PastShipFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                timer1.Enabled = false;
                if (RectArray[10].IsInside(cursorX, cursorY)) //BttnUp
                { UpBttnMouseHdDn = false; }
                else if (RectArray[11].IsInside(cursorX, cursorY)) //PageUp
                { PgUpBttnMouseHdDn = false; }
                else if (RectArray[18].IsInside(cursorX, cursorY)) //BttnDn
                { DnBttnMouseHdDn = false; }
                else if (RectArray[19].IsInside(cursorX, cursorY)) //PageDown
                { PgDnBttnMouseHdDn = false; }

            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Moves the current cell up one row in the same column. At row 0 it clears
        /// UpBttnMouseHdDn, so held ticks stop stepping.
        /// </summary>
        private void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentRow.Index;
                if (row >= 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, row - 1];
                }
                else
                { UpBttnMouseHdDn = false; }
                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Moves down only while row + 1 is below RowCount. With 10 rows and row 9 current, 10 &gt;
        /// 10 fails and the down flag is cleared.
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentRow.Index;
                if (dgv1.RowCount > row + 1)
                { dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, row + 1]; }
                else
                { DnBttnMouseHdDn = false; }
                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Page scrolling goes through WinAPI and does not recolour the rows itself.
        /// </summary>
        private void PageUp()
        { WinAPI.ScrollPageUp(dgv1); }

        private void PageDown()
        { WinAPI.ScrollPageDown(dgv1); }

        /// <summary>
        /// Runs one step for each set flag on every tick. The first tick after enabling waits for
        /// the timer's current interval, which the designer leaves at the default 100 ms. Setting
        /// Interval to 50 here makes every later tick come after 50 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                { Up(); }
                if (DnBttnMouseHdDn)
                { Down(); }
                if (PgUpBttnMouseHdDn)
                { PageUp(); }
                if (PgDnBttnMouseHdDn)
                { PageDown(); }
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// The designer also wires KeyUp to this handler, so the colours are refreshed again after
        /// keyboard navigation has moved the selection.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            { ChangeRowBackColor(); }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        { myFunctionModel.SetHandCursor(this); }

        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        { myFunctionModel.SetArrowCursor(this); }

        /// <summary>
        /// Sorting reorders the rows, so each row's colour is recomputed from the values it now
        /// holds.
        /// </summary>
        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try
            { ChangeRowBackColor(); }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private delegate void MsgDelegate(string text);
        private void SetMsgText(string text)
        { MsgLab.Text = text; }
        /// <summary>
        /// Writes text to MsgLab from any thread. Off the UI thread it runs SetMsgText through
        /// Invoke, which blocks until the UI thread has run it; on the UI thread it sets the text
        /// directly.
        /// </summary>
        private void ShowMgs(string text)
        {
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate show = new MsgDelegate(SetMsgText);
                this.Invoke(show, new object[] { text });
            }
            else
            { SetMsgText(text); }
        }
        /// <summary>
        /// Runs on a worker thread. It switches this thread's culture to en-US when the culture
        /// differs, then hands ReadDataFromDB to the UI thread with Invoke and waits for it. An
        /// exception thrown there comes back through Invoke and is shown with ShowMgs.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //for float format
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                MyDelegate myDel3 = new MyDelegate(ReadDataFromDB);
                this.Invoke(myDel3);
            }
            catch (Exception ex)
            { ShowMgs(ex.Message); }
        }

        /// <summary>
        /// Returns true when the point lies in one of the six areas this form uses: back, return
        /// and the four scroll areas. MouseMove and DoubleClick both rely on it.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY)) //back
            { return true; }
            else if (RectArray[3].IsInside(cursorX, cursorY)) //return
            { return true; }
            else if (RectArray[10].IsInside(cursorX, cursorY)) //BttnUp
            { return true; }
            else if (RectArray[11].IsInside(cursorX, cursorY)) //PageUp
            { return true; }
            else if (RectArray[18].IsInside(cursorX, cursorY)) //BttnDn
            { return true; }
            else if (RectArray[19].IsInside(cursorX, cursorY)) //PageDown
            { return true; }
            return false;
        }

        /// <summary>
        /// A double-click on the background minimizes the form. Double-clicks on an active area
        /// return early, so quick presses on the buttons do not minimize it.
        /// </summary>
        private void PastShipFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (IsActiveRect(cursorX, cursorY))
                { return; }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, by which time ReadDataFromDB has filled the
        /// grid, so the first colouring happens here. It also runs when the load failed, and then
        /// colours whatever rows the grid holds.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            { ChangeRowBackColor(); }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }
        
    }
}
