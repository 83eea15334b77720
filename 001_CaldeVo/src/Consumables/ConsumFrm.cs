/*
 * Shows the consumables menu screen: a background picture with clickable hot areas and a read-only
 * grid of shipments ordered at least seven days ago. Load first sets up this form's extra hot
 * area, fills the grid from the database and then picks the background from a stored template
 * setting. Click, MouseMove and DoubleClick test the pointer against the base form's RectArray
 * entries and this form's myRectArray in the same order, so the first area that matches decides
 * the action, the tooltip or whether the form minimizes. Clicking a grid row that has a vendor
 * opens ShipmentFrm for that vendor and reloads the grid once it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using CaldeVo.Common;
using System.Data.SqlClient;
using System.Text;

namespace CaldeVo.Consumables
{
    public class ConsumFrm : my16BttnForm
    {
        /// <summary>
        /// This form's own hot areas, kept apart from the base form's RectArray; it stays null
        /// until myInitial runs, so Click and MouseMove depend on Load having run first.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Hot area for the full consumables list, built with the values given to MyRectangle;
        /// myInitial makes it the only entry of myRectArray.
        /// </summary>
        private MyRectangle FConsuRect = new MyRectangle(808, 462, 205, 104);   //Full Consum. List
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden by default; SetBkgImage shows it only for the CT4 template and fills it with a
        /// company name.
        /// </summary>
        private System.Windows.Forms.Label CompName;
        /// <summary>
        /// Read-only, single-row-select grid of older shipments; Load shows it only when
        /// ReadDataFromDB returned at least one row.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv1;

        /// <summary>
        /// Only builds the controls; the hot areas, the data and the background are set up later in
        /// ConsumFrm_Load.
        /// </summary>
        public ConsumFrm()
        {
            InitializeComponent();
        }
        #region Initial

        private void myInitial()
        {
            myRectArray = new MyRectangle[] { FConsuRect };
            // The array is passed by ref, so Co_ordinateInitial can adjust or replace it; later
            // code must read this.myRectArray rather than keep FConsuRect, which may no longer be
            // the same object.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        #endregion // Initi
        /// <summary>
        /// Picks the background from the MiscString row named ConsumTemp: CT3 and CT4 get their own
        /// pictures, and any other value falls back to CONS-1.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                // Hidden first so that only the CT4 branch ends up showing the company name.
                this.CompName.Visible = false;
                String StrCmd = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "ConsumTemp");
                switch (myConvertor.ToString(SQLFunctions.SelectOneField(StrCmd, myStaticVar.ConnStrTWMDB)))
                {
                    case "CT3": this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\CONS-3.jpg"); break;   //-----Consum-3.pic
                    case "CT4":                                                                                     //-----Consum-4.pic
                        this.CompName.Visible = true;
                        // Takes the name from the Company row with ID 1.
                        StrCmd = SQLFunctions.CmdSelect("Company", "Name", "ID", "1");
                        this.CompName.Text = myConvertor.ToString(SQLFunctions.SelectOneField(StrCmd, myStaticVar.ConnStrTWMDB));
                        this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\CONS-4.jpg"); break;

                    default: this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\CONS-1.jpg"); break;   //-----Consum-1.pic
                }
            }
            catch (Exception e) { this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\CONS-1.jpg"); this.MsgLab.Text = e.Message; }

        }
        /// <summary>
        /// Runs the first branch whose area contains the pointer; the base RectArray entries are
        /// tested before this form's myRectArray[0], so where areas overlap the base ones win.
        /// </summary>
        private void ConsumFrm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int MouseX, MouseY;
                myFunctionModel.GetCursoXY(out MouseX, out MouseY, e, this.MsgLab);
                if (RectArray[0].IsInside(MouseX, MouseY))  //--------Order By Vendor
                {
                    // CallClassType records this form's type name on OrderByVendor; the target
                    // form's name then goes into TWformObject.Run before this form closes.
                    OrderByVendor.CallClassType = this.GetType().Name;
                    TWformObject.Run = typeof(OrderByVendor).Name;
                    this.Close();
                }
                else if (RectArray[1].IsInside(MouseX, MouseY))     //--------Help
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(MouseX, MouseY))     //--------FullReOrderList
                {
                    this.ReturnFn(typeof(FullReOrderList).Name);
                }
                else if (RectArray[3].IsInside(MouseX, MouseY))     //--------Exit
                {
                    this.ExitFn();
                }
                else if (RectArray[12].IsInside(MouseX, MouseY))     //--------Other 
                {
                    // Each category area opens IndexableForm with a fixed category text, and that
                    // text selects which consumables the dialog edits.
                    IndexableForm f = new IndexableForm("Other");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[13].IsInside(MouseX, MouseY))     //--------Thread Mill
                {
                    IndexableForm f = new IndexableForm("Thread Mill");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[14].IsInside(MouseX, MouseY))     //--------Endmill
                {
                    IndexableForm f = new IndexableForm("Endmill");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[15].IsInside(MouseX, MouseY))     //--------Engraving
                {
                    IndexableForm f = new IndexableForm("Engraving");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[16].IsInside(MouseX, MouseY))     //--------Reamer 
                {
                    IndexableForm f = new IndexableForm("Reamer");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[17].IsInside(MouseX, MouseY))     //--------Tap 
                {
                    IndexableForm f = new IndexableForm("Tap");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[18].IsInside(MouseX, MouseY))     //--------Drill 
                {
                    IndexableForm f = new IndexableForm("Drill");
                    this.ShowDialogForm(f);
                }
                else if (RectArray[19].IsInside(MouseX, MouseY))     //--------Carbide 
                {
                    IndexableForm f = new IndexableForm("Carbide");
                    this.ShowDialogForm(f);
                }
                else if(this.myRectArray[0].IsInside(MouseX, MouseY))     //--------Full Consumable List
                {
                    FullConsumList f = new FullConsumList();
                    this.ShowDialogForm(f);
                }
            }
            catch (Exception x) { this.MsgLab.Text = x.Message; }
        }
        /// <summary>
        /// Uses the same area order as ConsumFrm_Click, so the tooltip and the hand cursor always
        /// belong to the area a click there would run. Help and Exit get only the hand cursor, and
        /// outside every area the tooltip is cleared and the arrow cursor comes back.
        /// </summary>
        private void ConsumFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int MouseX = e.X, MouseY = e.Y;
                if (RectArray[0].IsInside(MouseX, MouseY))     //--------Order By Vendor
                {
                    myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Click here to display Vendor list"); myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[1].IsInside(MouseX, MouseY) || RectArray[3].IsInside(MouseX, MouseY))    //--------Help,Exit
                { myFunctionModel.SetHandCursor(this); }
                else if (RectArray[2].IsInside(MouseX, MouseY))     //--------Re-Order List
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Click here to display Work Order List and Outstanding Order List"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[12].IsInside(MouseX, MouseY))     //--------Other 
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all other not categolized Non-indexable consumables"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[13].IsInside(MouseX, MouseY))     //--------Thread Mill
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all one pc. Non-indexable thread mills"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[14].IsInside(MouseX, MouseY))     //--------Endmill
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all Non-indexable endmills"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[15].IsInside(MouseX, MouseY))     //--------Engraving
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all Non-indexable engraving consumables"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[16].IsInside(MouseX, MouseY))     //--------Reamer 
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all reamers"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[17].IsInside(MouseX, MouseY))     //--------Tap 
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all Non-indexable taps. No thread mills"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[18].IsInside(MouseX, MouseY))     //--------Drill 
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all Non-indexable drills"); myFunctionModel.SetHandCursor(this); }
                else if (RectArray[19].IsInside(MouseX, MouseY))     //--------Carbide 
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Add/edit all indexable tool inserts,including thread mill inserts"); myFunctionModel.SetHandCursor(this); }
                else if(this.myRectArray[0].IsInside(MouseX, MouseY))     //--------Full Consumable List
                { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, "Click here to display all comsumables"); myFunctionModel.SetHandCursor(this); }
                else { myFunctionModel.ShowToolTipMsg(this.toolTip1, this, ""); myFunctionModel.SetArrowCursor(this); }
            }
            catch (Exception x) { this.MsgLab.Text = x.Message; }
        }
        /// <summary>
        /// The order matters: myInitial must run before any hit test, and the grid's visibility
        /// depends on the row count that ReadDataFromDB leaves behind. An exception in either of
        /// the first two calls skips SetBkgImage, and only the message shows.
        /// </summary>
        private void ConsumFrm_Load(object sender, System.EventArgs e)
        {
            try 
            {
                myInitial();
                this.ReadDataFromDB();
                if (this.dgv1.RowCount > 0)
                {
                    this.dgv1.Visible = true;
                }
                else
                {
                    this.dgv1.Visible = false;
                }
                SetBkgImage();
            }
            catch (Exception x) { MsgLab.Text = x.Message; }
        }

        /// <summary>
        /// Clears the message line, then opens a fixed web site in the browser.
        /// </summary>
        private void bridelioWebpic_Click(object sender, System.EventArgs e)
        {
            try { this.CleanUpMsg(); myFunctionModel.LaunchBrowser("http://www.toolwall.example/"); }
            catch (Exception x) { MsgLab.Text = x.Message; }
        }

        /// <summary>
        /// A double click also raises Click first, so a double click on any hot area has already
        /// run that area's action; the form is minimized only when the pointer is outside every
        /// area tested in ConsumFrm_Click.
        /// </summary>
        private void ConsumFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int MouseX, MouseY;
                myFunctionModel.GetCursoXY(out MouseX, out MouseY, e, this.MsgLab);
                if (!RectArray[0].IsInside(MouseX, MouseY) && !RectArray[1].IsInside(MouseX, MouseY) && !RectArray[2].IsInside(MouseX, MouseY)
                && !RectArray[3].IsInside(MouseX, MouseY) && !RectArray[12].IsInside(MouseX, MouseY) && !RectArray[13].IsInside(MouseX, MouseY)
                && !RectArray[14].IsInside(MouseX, MouseY) && !RectArray[15].IsInside(MouseX, MouseY) && !RectArray[16].IsInside(MouseX, MouseY)
                && !RectArray[17].IsInside(MouseX, MouseY) && !RectArray[18].IsInside(MouseX, MouseY) && !RectArray[19].IsInside(MouseX, MouseY)
                    && !this.myRectArray[0].IsInside(MouseX, MouseY))
                { this.WindowState = FormWindowState.Minimized; }
            }
            catch (Exception x) { this.MsgLab.Text = x.Message; }
        }
        /// <summary>
        /// Rebuilds the grid from scratch each time it is called, so it serves both for the first
        /// load and for refreshing after the shipment dialog.
        /// </summary>
        private void ReadDataFromDB()
        {
            using (SqlConnection cn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                cn.Open();
                StringBuilder cmdstr = new StringBuilder();
                // CONVERT style 101 turns OrderDate into mm/dd/yyyy text, which drops the time of
                // day before it reaches the DateTime column.
                cmdstr.AppendLine("SELECT [SP].[QtyReceived],[SP].[QtyOrdered],[SP].[PartNum],[SP].[Vendor],[TC].[Bin],CONVERT(VARCHAR(10), [SP].[OrderDate],101) AS [OrderDate]");
                cmdstr.Append("FROM [dbo].[").Append("Shipment").AppendLine("] AS [SP]");
                // With the LEFT JOIN, shipments with no matching ToolCarb part still appear with
                // an empty Bin, and a part listed more than once in ToolCarb repeats the shipment
                // row.
                cmdstr.Append("LEFT JOIN [dbo].[").Append("ToolCarb").AppendLine("] AS [TC]");
                cmdstr.AppendLine("ON [SP].[PartNum] = [TC].[PartNum]");
                // DATEDIFF counts day boundaries between the order date and now, so an order
                // placed on the 1st shows from the 8th on (8 - 1 = 7), while one placed on the 2nd
                // does not show yet.
                cmdstr.Append("WHERE DATEDIFF(dayofyear,[OrderDate],GETDATE())>=7");
                // The qualified [SP].[OrderDate] sorts by the stored date rather than by the
                // mm/dd/yyyy text alias, so the newest orders come first even across years.
                cmdstr.Append(" ORDER BY [SP].[OrderDate] DESC");                        //Display in descending order
                using (SqlDataAdapter da = new SqlDataAdapter(cmdstr.ToString(), cn))
                {
                    DataTable dt = new DataTable();
                    // The mm/dd/yyyy date text is converted with the table's locale.
                    dt.Locale = new System.Globalization.CultureInfo("en-US", false);
                    // The columns are declared before Fill so that the quantities are ints and the
                    // dates are DateTime; Fill matches the query's columns to these by name.
                    dt.Columns.Add(new DataColumn("QtyReceived", typeof(int)));
                    dt.Columns.Add(new DataColumn("QtyOrdered", typeof(int)));
                    dt.Columns.Add(new DataColumn("PartNum"));
                    dt.Columns.Add(new DataColumn("Vendor"));
                    dt.Columns.Add(new DataColumn("Bin"));
                    dt.Columns.Add(new DataColumn("OrderDate", typeof(DateTime)));
                    da.Fill(dt);
                    // Binding auto-generates the grid columns, so the column names used below
                    // exist only after this line.
                    this.dgv1.DataSource = dt;
                }
                cn.Close();
            }
            //======Set Up the column width
            this.dgv1.Columns["QtyReceived"].Width = 80;
            this.dgv1.Columns["QtyOrdered"].Width = 70;
            this.dgv1.Columns["OrderDate"].Width = 80;
            //====================
            this.dgv1.Columns["QtyReceived"].HeaderText = "Qty\nReceived";
            this.dgv1.Columns["QtyOrdered"].HeaderText = "Qty\nOrdered";
            this.dgv1.Columns["PartNum"].HeaderText = "Part No.";
            this.dgv1.Columns["OrderDate"].HeaderText = "Date\nOrdered";
            //====================
            dgv1.Columns["PartNum"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Vendor"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Bin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            
            //=====table width re-sizing
            ShipmentFrm sf = new ShipmentFrm();
            sf.SetDgvSize(this.dgv1);
        }

        /// <summary>
        /// Ignores header clicks (row index -1) and rows whose Vendor is null or empty; otherwise
        /// it opens the shipments dialog for that vendor.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) { return; }
                if (this.dgv1["Vendor", e.RowIndex].Value != null)
                {
                    String Vendor = this.dgv1["Vendor", e.RowIndex].Value.ToString();
                    if (Vendor != String.Empty)
                    {
                        // The vendor is set on the static ShipmentFrm.Vendor before the form is
                        // constructed, so the new form sees it from the start.
                        ShipmentFrm.Vendor = Vendor;
                        ShipmentFrm f = new ShipmentFrm();
                        this.ShowDialogForm(f);

                        // Reloaded after ShowDialogForm returns, so changes made in the dialog
                        // show up, and rows that no longer match the query drop out.
                        this.ReadDataFromDB();
                        this.dgv1.Refresh();
                        this.Refresh();
                    }
                }
            }
            catch (Exception x) { this.MsgLab.Text = x.Message; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                // Nothing in this class assigns components, so the null check keeps Dispose from
                // throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Lays out the company label and the grid on a 1024 by 768 client area and wires the
        /// form's events. The grid's MaximumSize equals its Size, so it cannot grow past 501 by
        /// 337. The SetChildIndex calls each bring a control to the front, and the last one wins,
        /// so the grid ends up on top, then MsgLab, then CompName.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CompName = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // CompName
            // 
            this.CompName.BackColor = System.Drawing.Color.Transparent;
            this.CompName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CompName.Location = new System.Drawing.Point(370, 58);
            this.CompName.Name = "CompName";
            this.CompName.Size = new System.Drawing.Size(277, 32);
            this.CompName.TabIndex = 38;
            this.CompName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeight = 50;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(265, 129);
            this.dgv1.MaximumSize = new System.Drawing.Size(501, 337);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(501, 337);
            this.dgv1.TabIndex = 39;
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            // 
            // ConsumFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.CompName);
            this.Name = "ConsumFrm";
            this.Text = "ConsumablesForm";
            this.Load += new System.EventHandler(this.ConsumFrm_Load);
            this.DoubleClick += new System.EventHandler(this.ConsumFrm_DoubleClick);
            this.Click += new System.EventHandler(this.ConsumFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConsumFrm_MouseMove);
            this.Controls.SetChildIndex(this.CompName, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
