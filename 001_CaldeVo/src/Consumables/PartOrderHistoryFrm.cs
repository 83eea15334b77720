using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    /// <summary>
    /// 2019-06-18: This form read data from PastShipment table and display on the form
    /// </summary>
    public partial class PartOrderHistoryFrm : my16BttnForm
    {
        string partNo = null;
        bool UpBttnMouseHdDn = false;
        bool DnBttnMouseHdDn = false;
        bool PgUpBttnMouseHdDn = false;
        bool PgDnBttnMouseHdDn = false;

        public PartOrderHistoryFrm(string partNo)
        {
            InitializeComponent();
            this.partNo=partNo;
        }

        void SetBkgImage()
        {
            try { BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Consumables\\PSHP.jpg"); }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        /// <summary>
        /// Form load time set back ground image as jpg format
        /// read data from the database file
        /// 
        /// </summary>
        private void PartOrderHistoryFrm_Load(object sender, EventArgs e)
        {
            try
            {
                MsgLab.BringToFront(); 
                 PartNoLab.Text=partNo;
                
                //read data from database and display on the form
                 backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
            finally
            {
                // The background image is set in finally, so it loads even if starting the worker
                // throws. It runs while the data read may still be going on.
                SetBkgImage();
            }
        }

        private void PartOrderHistoryFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                // Click gives no coordinates, so the cursor position is read through the helper
                // before the Exit and Return rectangles are tested.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                //Exit button
                if (RectArray[2].IsInside(cursorX, cursorY)) { ExitFn(); }
                //return
                else if (RectArray[3].IsInside(cursorX, cursorY)) { ReturnFn(); }
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        /// <summary>
        /// In order to display mouse curso, this event need to override
        /// </summary>
        private void PartOrderHistoryFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursocX = e.X;
                int cursorY = e.Y;
                if (IsActiveRect(cursocX, cursorY))
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {

            // Rectangles 2 and 3 are Exit and Return; 10, 11, 18 and 19 are the scroll buttons.
            // Only these show the hand cursor.
            if (RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) 
                || RectArray[10].IsInside(cursorX, cursorY) || RectArray[11].IsInside(cursorX, cursorY) 
                || RectArray[18].IsInside(cursorX, cursorY) || RectArray[19].IsInside(cursorX, cursorY))
                return true;
            else
                return false;
        }

        /// <summary>
        ///  minimize the form
        ///  
        /// </summary>
        private void PartOrderHistoryFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                //if click on the Exit button, do nothing
                if (IsActiveRect(cursorX, cursorY)) { return; }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        /// <summary>
        /// Set the fore color of a row's Qty Received to red when it is less than Qty Ordered
        /// and the order is not closed out; otherwise black
        /// </summary>
        /// <param name="row"></param>
        void SetRedColor(int row)
        {
            // A row is red only when received is less than ordered and Closeout is false. For
            // example, received 3 and ordered 5 with Closeout false gives red. Received 5 and
            // ordered 5, or any row with Closeout true, gives black.
            if (myConvertor.ToInt32(dgv1[0, row].Value) < myConvertor.ToInt32(dgv1[1, row].Value)
                && !myConvertor.ToBool(dgv1[6, row].Value))
            {
                // SelectionForeColor is set too, so the colour stays the same when the row is
                // selected.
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
        /// Set the Qty Received color for every row
        /// </summary>
        void ChangeRowBackColor()
        {
            // Colours are stored per cell style, not tied to the data, so they are reapplied to
            // every row after a sort, click, key or scroll.
            for (int row = 0; row < dgv1.RowCount; row++)
                SetRedColor(row);
        }

        //2019-06-18: Up down button code started...

        /// <summary>
        /// Keep showing red foent color when sorting up or down
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try { ChangeRowBackColor(); }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private void PartOrderHistoryFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                // At most one scroll flag is true at a time. The timer repeats the matching move
                // for as long as the button stays pressed.
                if (RectArray[10].IsInside(cursorX, cursorY))
                { UpBttnMouseHdDn = true; DnBttnMouseHdDn = false;
                // UpBttnMouseHdDn goes with rectangle 10, PgUp with 11, Dn with 18 and PgDn with
                // 19. MouseUp, IsActiveRect and the tick handler use the same mapping.
                PgUpBttnMouseHdDn = false; PgDnBttnMouseHdDn = false; timer1.Enabled = true; }
                else 
                    if (RectArray[11].IsInside(cursorX, cursorY))
                    { UpBttnMouseHdDn = false; DnBttnMouseHdDn = false;
                    PgUpBttnMouseHdDn = true; PgDnBttnMouseHdDn = false; timer1.Enabled = true; }
                else 
                    if (RectArray[18].IsInside(cursorX, cursorY))
                    { UpBttnMouseHdDn = false; DnBttnMouseHdDn = true;
                    PgUpBttnMouseHdDn = false; PgDnBttnMouseHdDn = false; timer1.Enabled = true; }
                else 
                    if (RectArray[19].IsInside(cursorX, cursorY))
                    {
                        UpBttnMouseHdDn = false; DnBttnMouseHdDn = false;
                        PgUpBttnMouseHdDn = false; PgDnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                    else
                        timer1.Enabled = false;
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private void PartOrderHistoryFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // The timer stops on any mouse up, even when the release is outside the button
                // that started it. Clearing the flags below only matters for the button under the
                // cursor.
                timer1.Enabled = false;
                if (RectArray[10].IsInside(cursorX, cursorY)) UpBttnMouseHdDn = false;
                else 
                    if (RectArray[11].IsInside(cursorX, cursorY)) { PgUpBttnMouseHdDn = false; }
                else 
                    if (RectArray[18].IsInside(cursorX, cursorY)) DnBttnMouseHdDn = false;
                else 
                    if (RectArray[19].IsInside(cursorX, cursorY)) { PgDnBttnMouseHdDn = false; }
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        #region move up down pageup pagedown code start...

        /// <summary>
        /// 2019-06-18: This function is the same as up button on keyboard
        /// </summary>
        void Up()
        {
            if (dgv1.RowCount > 0) //check whether dgv1 containts any data
            {
                // CurrentRow is taken as set whenever the grid has rows.
                int currRow = dgv1.CurrentRow.Index;
                if (currRow >= 1) //Only when current row is greater than 0.
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, currRow - 1];
                else //when current row is 0 and press up button, Up button will lose pressed sense
                    UpBttnMouseHdDn = false;
                ChangeRowBackColor();
            }
        }
        /// <summary>
        /// The same as Down button on the key board
        /// 
        /// </summary>
        void Down()
        {
            if (dgv1.RowCount > 0) //check whether dgv1 containts any data
            {
                int currRow = dgv1.CurrentRow.Index;
                //if there are more rows, select next row
                if (dgv1.RowCount > currRow + 1)
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, currRow + 1];
                else  //when there is no more rows to down, Down button will lose pressed sense
                    DnBttnMouseHdDn = false;
                ChangeRowBackColor();
            }
        }

        void PageUp()
        {
            WinAPI.ScrollPageUp(dgv1);
        }
        void PageDown()
        {
            WinAPI.ScrollPageDown(dgv1);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick waits for the timer's starting interval, so a short tap moves
                // once. Each later tick comes every 50 ms while the button is held.
                timer1.Interval = 50; //press down button, it will scoll down quickly
                if (UpBttnMouseHdDn) Up();
                if (DnBttnMouseHdDn) Down();
                if (PgUpBttnMouseHdDn) PageUp();
                if (PgDnBttnMouseHdDn) PageDown();
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is also wired to KeyUp, so colours are refreshed after a key is
            // released as well as pressed.
            try { ChangeRowBackColor(); }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        private void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetHandCursor(this);
        }

        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            myFunctionModel.SetArrowCursor(this);
        }
        private void dgv1_Sorted(object sender, EventArgs e)
        {
            try { ChangeRowBackColor(); }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        //2019-06-18: Down ...

        //2019-07-22 started...

        private delegate void MyDelegate(string text);
        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }

        // asynchorously display msg
        void ShowMgs(string text)
        {
            // ShowMgs is called from the worker thread, so the label is updated through Invoke on
            // the form. Calls from the UI thread set the label directly.
            if (this.MsgLab.InvokeRequired)
            {
                PartOrderHistoryFrm.MyDelegate del
                    = new PartOrderHistoryFrm.MyDelegate(SetMsgText);
                this.Invoke(del, new object[] { text });
            }
            else { SetMsgText(text); }
        }

        //It is found that in Russia, using old Russia format MM.dd.YYYY to convert Datetime.parse will fail
        // That is why the background worker is used
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //If the culture setting mismatch, caculation will generate error
                if (CultureInfo.CurrentCulture.Name != "en-US")
                {
                    // The culture is set to en-US only on the worker thread. It does not change
                    // the culture of the UI thread, where the invoked read runs.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);
                }
                MyDelegate del = new MyDelegate(ReadDataFromDB);
                // ReadDataFromDB fills dgv1, so it must run on the UI thread; Invoke marshals it
                // there and blocks this worker until the read and grid setup finish. Any exception
                // it throws comes back through Invoke and is shown by the catch below.
                this.Invoke(del, new object[] { partNo }); //partNo can not be null
            }
            catch (Exception e1)
            {
                ShowMgs(e1.Message);
            }
        }

        private void ReadDataFromDB(string partNo)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                conn.Open(); //open db connection

                StringBuilder sb = new StringBuilder();
                // Changing the order of the selected columns shifts the grid column indexes that
                // SetRedColor depends on.
                sb.Append("SELECT [QtyReceived],[QtyOrdered],CONVERT(VARCHAR(10),[DateOrdered],101) AS [DateOrdered],");
                sb.AppendLine("[Vendor],[WorkOrderNum],[Bin],[Closeout],CONVERT(VARCHAR(10),[RcvdDate],101) AS [RcvdDate],[Price]");
                sb.Append("FROM [dbo].[").Append("PastShipment").AppendLine("]");
                sb.AppendLine("WHERE [PartNum]=@PartNum");
                sb.Append("ORDER BY [PastShipment].[DateOrdered] DESC");

                using (SqlDataAdapter da = new SqlDataAdapter(sb.ToString(), conn))
                {
                    // A null part number is sent as an empty string, so the parameter always has a
                    // value.
                    da.SelectCommand.Parameters.AddWithValue("@PartNum", partNo ?? string.Empty);

                    DataTable dt = new DataTable();
                    // The month-first date strings are converted with the table's locale.
                    dt.Locale = new CultureInfo("en-US", false);

                    // These typed columns are declared before Fill so the results land in int,
                    // DateTime and Decimal columns. Their names must match the SELECT aliases and
                    // the names looked up after DataSource is set. Their order fixes the grid
                    // indexes SetRedColor reads: 0 is QtyReceived, 1 is QtyOrdered and 6 is
                    // Closeout.
                    dt.Columns.Add(new DataColumn("QtyReceived", typeof(int)));
                    dt.Columns.Add(new DataColumn("QtyOrdered", typeof(int)));
                    dt.Columns.Add(new DataColumn("DateOrdered", typeof(DateTime)));
                    dt.Columns.Add(new DataColumn("Vendor", typeof(string)));
                    dt.Columns.Add(new DataColumn("WorkOrderNum", typeof(int)));
                    dt.Columns.Add(new DataColumn("Bin", typeof(string)));
                    dt.Columns.Add(new DataColumn("Closeout", typeof(string)));
                    dt.Columns.Add(new DataColumn("RcvdDate", typeof(DateTime)));
                    dt.Columns.Add(new DataColumn("Price", typeof(Decimal)));

                    da.Fill(dt);
                    // Binding creates one grid column per DataTable column, named as in the table.
                    // The lookups by name below only work after this line.
                    dgv1.DataSource = dt;
                }
                conn.Close();
            }
            //set column width and header text
            dgv1.Columns["QtyReceived"].Width = 80;
            dgv1.Columns["QtyOrdered"].Width = 70;
            dgv1.Columns["DateOrdered"].Width = 80;
            dgv1.Columns["RcvdDate"].Width = 80;

            dgv1.Columns["QtyReceived"].HeaderText = "Qty\nReceived";
            dgv1.Columns["QtyOrdered"].HeaderText = "Qty\nOrdered";
            dgv1.Columns["Vendor"].HeaderText = "Vendor";
            dgv1.Columns["DateOrdered"].HeaderText = "Date\nOrdered";
            dgv1.Columns["RcvdDate"].HeaderText = "Date\nReceived";
            dgv1.Columns["WorkOrderNum"].HeaderText = "Order No.";

            dgv1.Columns["Vendor"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["WorkOrderNum"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Bin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Price"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Closeout is hidden but still read by SetRedColor through column index 6, so it must
            // stay in the table.
            dgv1.Columns["Closeout"].Visible = false;
            
            //2019-07-21, Set dataGridView Size, let the data grid view show the last column completely
            ShipmentFrm frm = new ShipmentFrm();
            frm.SetDgvSize(dgv1);
        }

        //2019-07-22 ended.
    }
}
