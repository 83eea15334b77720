/*
 * Shows the pending consumable order lines for one vendor in a grid, lets them be edited, and
 * turns them into shipments and a plain-text requisition. On load it builds a day-based work order
 * number and fills the grid from OrderPart joined to ToolCarb and Vendor. It also records each
 * row's quantity and status in OldQtysList as a baseline; edits made through the on-screen buttons
 * are compared with that baseline to decide whether the save icon is hidden and which rows Save
 * writes back. Clicks and mouse moves on the form are matched against hit rectangles from the base
 * form, and a timer repeats row stepping while an arrow button is held. The static Vendor and
 * CallClassType must be set before the form loads, since loading, every query and the return
 * button read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;
using CaldeVo;
using System.IO;


namespace CaldeVo.Consumables
{
    public partial class OrderListForm : my16BttnForm
    {
        // For two button frms
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Hit area for the Order button and the only entry placed in myRectArray; a click inside
        /// it runs OrderFn, and so does a click on the total label.
        /// </summary>
        private MyRectangle OrderRect = new MyRectangle(158, 502, 102, 222);
        /// <summary>
        /// Type name of the form that opened this one; the return button hands it to
        /// TWformObject.Run before closing. It is static, so it must be set before the form is
        /// shown.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// Vendor name shared by all queries here: it filters the grid, the shipment count and the
        /// vendor details, and it is written into shipment rows and event log texts. The queries
        /// treat null as an empty string.
        /// </summary>
        public static string Vendor = "";

        // order No
        private int WorkOrderNo;

        // mouse down when scroll the data
        private bool UpBttnMouseHdDn = false;
        /// <summary>
        /// Set while the down arrow is held; each timer tick then calls Down until the button is
        /// released or the last row is reached. UpBttnMouseHdDn plays the same role for Up.
        /// </summary>
        private bool DnBttnMouseHdDn = false;

        //data changed
        private bool DataChanged = false;
        /// <summary>
        /// Baseline quantity and status per OrderID, as last loaded or saved. CheckDataChange and
        /// Save look rows up here by OrderID, so a grid row with no entry is never treated as
        /// changed.
        /// </summary>
        private List<QtyOrderIDPair> OldQtysList = new List<QtyOrderIDPair>();
        /// <summary>
        /// Snapshot of one grid row kept in OldQtysList. It is a value type, so an entry is
        /// replaced by removing it and adding a new one rather than being edited in place.
        /// </summary>
        struct QtyOrderIDPair
        {
            public int Qty;
            public string OrderID;
            public string Status;
        }
        // Button 1
        private Image bttn1Img;
        
        //Initial
        private void myInitial()
        {
            // Wraps the Order rectangle in an array so the shared coordinate routine can adjust it
            // by reference. This must run before any click or mouse-move handler reads
            // myRectArray[0].
            this.myRectArray = new MyRectangle[]{OrderRect};
            myFunctionModel.Co_ordinateInitial(ref this.myRectArray);
        }
        // Initial Function
        public OrderListForm()
        {
            // Only builds the designer controls; the data is loaded later in the Load event, after
            // the static Vendor and CallClassType have been set.
            InitializeComponent();
        }

        
        // Load Function
        private void OrderListForm_Load(object sender, EventArgs e)
        {
            // The steps run in order: rectangles first, then the work order number and labels,
            // then the grid, whose current row seeds its Cost cell and the total label. Any
            // exception stops the remaining steps and shows its message, but the finally block
            // still loads the background and the Price button image.
            try
            {
                myInitial();
                WorkOrderNo = GenWorkOrderNo(); 
                WorkOrderNoLab.Text = WorkOrderNo.ToString();
                VendorLabel.Text = Vendor;
                ReadDataFromDB();
                if (dgv1.CurrentCell != null)
                {
                    // CalOneItemTotalVal also calls CalTotalCost, so this call is what fills the
                    // total label on first display. With an empty grid CurrentCell is null, and
                    // the label keeps its designer text of 0.
                    CalOneItemTotalVal(dgv1.CurrentCell.RowIndex);
                }
                SetShipStickerPics();
                myFunctionModel.GetNSavePic(NSavepic);
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }
        //Get Next WorkOrderNo
        private int GenWorkOrderNo()
        {
            // Builds a yyyyMMdd prefix from the local clock and compares it with the last stored
            // number, read from MiscString under the name WorkOrderNo. For a day prefix P, a
            // stored P7 gives P8, while a stored number from another day gives P1. This method
            // only reads the stored value; it does not write the new one back.
            int nextWorkOrderNo = 0;
            string DateNow_y = "";
            string DateNow_m = "";
            string DateNow_d = "";
            string DateNow = "";
            string OldWorkOrder = "";
            int n = 1;
            string workOderStr_ = "";
            DateNow_y = DateTime.Now.Year.ToString();
            // Month and day are zero-padded so the prefix always has eight digits. Without the
            // padding, month 1 day 11 and month 11 day 1 would produce the same text and
            // StartsWith could not tell them apart.
            DateNow_m = DateTime.Now.Month.ToString("00");
            DateNow_d = DateTime.Now.Day.ToString("00");
            DateNow = DateNow_y + DateNow_m + DateNow_d;
            
            // get Old int
            OldWorkOrder = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "WorkOrderNo"), myStaticVar.ConnStrTWMDB));
            n = 1;

            // A stored number continues the sequence only if it begins with today's prefix.
            // Everything after the prefix is parsed as the counter.
            if (OldWorkOrder.StartsWith(DateNow))
            {
                workOderStr_ = OldWorkOrder.Substring(DateNow.Length,OldWorkOrder.Length - DateNow.Length);
                n = myConvertor.ToInt32(workOderStr_);
                n = n + 1;
            }
            // The counter is appended to the prefix, not added to it, so when the counter goes
            // from 9 to 10 the whole number gains one digit.
            workOderStr_ = DateNow + n.ToString();
            nextWorkOrderNo = myConvertor.ToInt32(workOderStr_);

            return nextWorkOrderNo;
        }
        //  Get Count function
        private string CmdGetCount(string table, string Name)
        {
            // Builds a COUNT query on the named table, filtered by Vendor. The name is embedded as
            // a literal with single quotes doubled (A'B becomes A''B) and null becomes empty; the
            // table name is inserted as given.
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append("SELECT COUNT(*) FROM [dbo].[");
            cmdStr.Append(table);
            cmdStr.Append("] WHERE [Vendor] = '");
            cmdStr.Append((Name ?? "").Replace("'", "''")); cmdStr.Append("'");
            return cmdStr.ToString();
        }
        //  pic change
        private void SetShipStickerPics()
        {
            // ShipPic is shown when at least one Shipment row exists for this vendor. It is hidden
            // when the count is zero or does not convert to a positive number.
            string cmdStr = CmdGetCount("Shipment", Vendor);
            int ShipNo = myConvertor.ToInt32(SQLFunctions.SelectOneField(cmdStr, myStaticVar.ConnStrTWMDB));
            if (ShipNo > 0)
            {
                ShipPic.Visible = true;
            }
            else
            {
                ShipPic.Visible=false;
            }
        }
        // Load Image
        private void SetBkgImage()
        {
            try
            {
                // bttn1Img loaded here is the picture that dgv1_CellPainting draws behind every
                // Price cell.
                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Consumables\\OL.jpg");
                bttn1Img = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\bttn2.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        // This function creates the command text to update current Qty to database.
        private string SetUpdateQtyCmd(int row)
        {
            // Writes the row's current Qty and Status back to OrderPart, keyed by the row's hidden
            // OrderID cell, with quotes in the text values doubled. All three branches of Save use
            // this command.
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append("UPDATE [dbo].["); cmdStr.Append("OrderPart");
            cmdStr.Append("] SET [Quantity]='");
            cmdStr.Append(myConvertor.ToInt32(dgv1["Qty", row].Value)); cmdStr.Append("' , [Status]= '"); cmdStr.Append(dgv1["Status", row].Value.ToString().Replace("'", "''"));
            cmdStr.Append("' WHERE [OrderID]= '"); cmdStr.Append(dgv1["OrderID", row].Value.ToString().Replace("'", "''")); cmdStr.Append("'");
            return cmdStr.ToString();
        }

        // Save log for an operation
        private void SaveEventLog(int j, string actions, string tempOrderID, int tempQty, string tempStatus)
        {
            // The row's baseline is refreshed only when the log entry is written. If logging
            // fails, the database already holds the new values but OldQtysList does not, so the
            // row still counts as changed. j must be the index found by Save's scan.
            if (myFunctionModel.SaveEventLog(actions, ""))
            {
                QtyOrderIDPair pair;

                pair.OrderID = tempOrderID;
                pair.Qty = tempQty;
                pair.Status = tempStatus;
                // Removing and then appending moves the entry to the end of the list. Save leaves
                // its inner scan right after this call, so the shift does not cause any entry to
                // be skipped.
                OldQtysList.RemoveAt(j);
                OldQtysList.Add(pair);
            }
        }
        // Save current qty into database
        private void Save()
        {
            // For each grid row, finds its baseline by OrderID and writes the row back when
            // quantity, status or both differ. All three branches send the same UPDATE and differ
            // only in the log text. A row whose UPDATE does not report exactly one affected row is
            // neither logged nor given a new baseline.
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                string tempOrderID = myConvertor.ToString(dgv1["OrderID", i].Value);
                int tempQty = myConvertor.ToInt32(dgv1["Qty", i].Value);
                string tempStatus = myConvertor.ToString(dgv1["Status", i].Value);
                for (int j = 0; j < this.OldQtysList.Count; j++)
                {
                    if (tempOrderID == OldQtysList[j].OrderID)
                    {
                        // The first branch needs a difference in both quantity and status; if only
                        // one differs, control falls to the matching branch below. For example,
                        // baseline 5/Order with grid 6/Delay lands here, while grid 6/Order goes
                        // to the quantity-only branch.
                        if (tempQty != OldQtysList[j].Qty && tempStatus != OldQtysList[j].Status)//save Quantity
                        {
                            string cmdText = SetUpdateQtyCmd(i);
                            //store data
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
                            {
                                //save event record
                                StringBuilder detailsQty = new StringBuilder();
                                detailsQty.Append("Change Vender [ "); detailsQty.Append(Vendor); detailsQty.Append(" ] OrderList for part number ");
                                detailsQty.Append(dgv1["PartNum", i].Value.ToString()); detailsQty.Append(": Qty from [ "); detailsQty.Append(OldQtysList[j].Qty); detailsQty.Append(" ] to [ "); detailsQty.Append(tempQty); detailsQty.Append(" ]; Order status from [ "); detailsQty.Append(OldQtysList[j].Status); detailsQty.Append(" ] to [ "); detailsQty.Append(tempStatus); detailsQty.Append(" ]");
                                SaveEventLog(j, detailsQty.ToString(), tempOrderID, tempQty, tempStatus);
                            }
                        }
                        else if (tempQty != OldQtysList[j].Qty) //save Qty only
                        {
                            //update to database
                            string cmdText = SetUpdateQtyCmd(i);

                            //store data
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
                            {
                                StringBuilder detailsQty = new StringBuilder();
                                detailsQty.Append("Change Vender [ "); detailsQty.Append(Vendor); detailsQty.Append(" ] OrderList for part number ");
                                detailsQty.Append(dgv1["PartNum", i].Value.ToString()); detailsQty.Append(": Qty from [ "); detailsQty.Append(OldQtysList[j].Qty); detailsQty.Append(" ] to [ "); detailsQty.Append(tempQty); detailsQty.Append(" ]");
                                SaveEventLog(j, detailsQty.ToString(), tempOrderID, tempQty, tempStatus);
                            }
                        }
                        else if (tempStatus != OldQtysList[j].Status) //save Status only
                        {
                            string cmdText = SetUpdateQtyCmd(i);
                            //store data
                            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText) == 1)
                            {
                                //save event record
                                StringBuilder detailsStatus = new StringBuilder();
                                detailsStatus.Append("Change Vender [ "); detailsStatus.Append(Vendor); detailsStatus.Append(" ] OrderList for part number ");
                                detailsStatus.Append(dgv1["PartNum", i].Value.ToString()); detailsStatus.Append(": Order status from [ "); detailsStatus.Append(OldQtysList[j].Status); detailsStatus.Append(" ] to [ "); detailsStatus.Append(tempStatus); detailsStatus.Append(" ]");
                                SaveEventLog(j, detailsStatus.ToString(), tempOrderID, tempQty, tempStatus);
                            }
                        }
                        // The scan stops at the first baseline entry with the same OrderID. A grid
                        // row with no matching entry is skipped without being written.
                        break;
                    }
                }

            }
        }

        // This function set up the command text to purchase tools 
        //( add the cart item to the order list, and remove it from the cart).
        private string SetUpOrderCmdText(int Qty, string OrderID, string Status)
        {
            // Same UPDATE shape as SetUpdateQtyCmd, but built from explicit values instead of a
            // grid row; Purchase uses it to mark a row as Order. A null status or OrderID is
            // written as an empty string, and quotes are doubled.
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append("UPDATE [dbo].["); cmdStr.Append("OrderPart");
            cmdStr.Append("] SET [Quantity]='");
            cmdStr.Append(Qty); cmdStr.Append("' , [Status]= '"); cmdStr.Append((Status ?? "").Replace("'", "''"));
            cmdStr.Append("' WHERE [OrderID]= '"); cmdStr.Append((OrderID ?? "").Replace("'", "''")); cmdStr.Append("'");
            return cmdStr.ToString();
        }

        // Read vendor information from database
        private void ReadDataFromDB()
        {
            int tempQty;
            // Loads only OrderPart rows whose part belongs to a ToolCarb entry of a vendor named
            // Vendor; the vendor name is passed as a SQL parameter. Rows with no matching ToolCarb
            // or Vendor entry do not appear.
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder cmdGetDataStr = new StringBuilder();
                cmdGetDataStr.AppendLine("SELECT [Quantity],[OP].[PartNum],[TC].[Price],[TC].[ManufacturerName],[TC].[Bin],[Status],[OrderID],[Urgent],[OP].[User]");
                cmdGetDataStr.Append("FROM [dbo].["); cmdGetDataStr.Append("OrderPart"); cmdGetDataStr.AppendLine("] AS [OP]");
                cmdGetDataStr.Append("INNER JOIN [dbo].["); cmdGetDataStr.Append("ToolCarb"); cmdGetDataStr.AppendLine("] AS [TC]");
                cmdGetDataStr.AppendLine("ON [OP].[PartNum] = [TC].[PartNum]");
                cmdGetDataStr.Append("INNER JOIN [dbo].["); cmdGetDataStr.Append("Vendor"); cmdGetDataStr.AppendLine("] AS [VEND]");
                cmdGetDataStr.Append("ON [VEND].[VendorID] = [TC].[VendorID] AND [VEND].[Name] = @Vendor");

                SqlCommand GetUserType = Conn.CreateCommand();
                GetUserType.CommandText = cmdGetDataStr.ToString();
                GetUserType.Parameters.AddWithValue("@Vendor", Vendor ?? "");
                Conn.Open();
                SqlDataReader myReader = GetUserType.ExecuteReader();
                int i = 0;
                // Clearing RowCount and then growing it by one per record keeps grid row i aligned
                // with record i. Every reload drops the existing grid rows.
                dgv1.RowCount = 0;
                while (myReader.Read())
                {
                    dgv1.RowCount++;
                       tempQty = myConvertor.ToInt32(myReader[0]);
                       dgv1["Qty", i].Value = tempQty;
                       dgv1["PartNum", i].Value = myConvertor.ToString(myReader[1]);
                       dgv1["Price", i].Value = myConvertor.ToDecimal(myReader[2]);
                       Decimal tempPrice = myConvertor.ToDecimal(myReader[2]);
                       // Cost is seeded here as a decimal; for example, price 2.50 and quantity 4
                       // give 10.00. CalOneItemTotalVal later writes this cell back as a string.
                       dgv1["Cost", i].Value = tempPrice * tempQty;
                       dgv1["Manufacturer", i].Value = myConvertor.ToString(myReader[3]);
                       dgv1["Bin", i].Value = myConvertor.ToString(myReader[4]);
                       string tempStatus = myConvertor.ToString(myReader[5]);
                       dgv1["Status", i].Value = tempStatus;
                       string tempOrderID = myConvertor.ToString(myReader[6]);
                       dgv1["OrderID", i].Value = tempOrderID;
                       dgv1["Urgent", i].Value = myConvertor.ToBool(myReader[7]);
                       dgv1["User", i].Value = myConvertor.ToString(myReader[8]);

                       QtyOrderIDPair pair;
                       pair.Qty = tempQty;
                       pair.OrderID = tempOrderID;
                       pair.Status = tempStatus;
                       // Records the loaded quantity and status as the baseline for this OrderID,
                       // for later comparison by CheckDataChange and Save.
                       OldQtysList.Add(pair);

                       // Row colour is part of the state: blue marks a Delay row, and the Delay
                       // button toggles by testing ForeColor, so loading and that button must
                       // agree. SelectionForeColor is set to the same colour so it stays visible
                       // while the row is selected.
                       if (dgv1["Status", i].Value.ToString().Equals("Delay"))
                       {
                           dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                           dgv1.Rows[i].DefaultCellStyle.SelectionForeColor = dgv1.Rows[i].DefaultCellStyle.ForeColor;
                       }
                       else
                       {
                           dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                           dgv1.Rows[i].DefaultCellStyle.SelectionForeColor = dgv1.Rows[i].DefaultCellStyle.ForeColor;
                       }

                       i++;
                }
                myReader.Close();
                Conn.Close();
            }
            // Update the column width of dataGridView for Ship Form
            {
                // A ShipmentFrm instance is created here only to apply its SetDgvSize column
                // layout to this grid.
                ShipmentFrm showFrm = new ShipmentFrm();
                showFrm.SetDgvSize(dgv1);
            }
        }

        // Calculat tool cost
        private void CalOneItemTotalVal(int i)
        {
            // Recomputes Cost for row i as Price times Qty, then refreshes the total. A negative
            // i, or a row whose Price is missing or empty, leaves the cell and the total label
            // untouched.
            if (i >= 0)
            {
                if (dgv1["Qty", i].Value != null && dgv1["Price", i].Value != null)
                {
                    if (dgv1["Price", i].Value != null)
                    {
                        if (dgv1["Price", i].Value.ToString() != "")
                        {
                            Decimal tempPrice = myConvertor.ToDecimal(dgv1["Price", i].Value);
                            Decimal tempQty = myConvertor.ToDecimal(dgv1["Qty", i].Value);

                            Decimal tempTotalVl = tempPrice * tempQty;
                            // Stored as text, unlike the decimal set at load; CalTotalCost
                            // converts either form, and the order file prints either form.
                            dgv1["Cost", i].Value = tempTotalVl.ToString();
                            CalTotalCost();
                        }
                    }
                }
            }
        }

        // This function get purchase data. 
        //The Order information includes tool part number , and Qty.
        public void Purchase()
        {
            // save event record
            string eventDetails = "Order Vender [" + Vendor + "] OrderList";
            // Logs the purchase once for the whole list, before any row is written. If the log
            // fails, a message is shown and the rows are still processed.
            if (!myFunctionModel.SaveEventLog(eventDetails, ""))
            {
                this.MsgLab.Text = "Failed to save event log!"; 
            }

            // Create command text 
            string cmdText;
            // Each shipment gets its ID from the tick count, which is increased by one per
            // inserted row so IDs from the same call stay distinct.
            long TicksNow = DateTime.Now.Ticks;
            for (int i = 0; i < dgv1.RowCount; i++)
                {
                    // Rows with status Order become Shipment rows carrying the form's work order
                    // number; every other row is switched to Order in the grid and in OrderPart.
                    // With rows Order then Delay, the first is shipped and deleted from OrderPart,
                    // and the second stays listed with status Order.
                    if (dgv1["Status", i].Value.ToString().Equals("Order"))
                    {
                       cmdText = SetAddOrderToShipCmdText(TicksNow.ToString(),
                           myConvertor.ToInt32(dgv1["Qty", i].Value), dgv1["PartNum", i].Value.ToString(), WorkOrderNo, dgv1["Bin", i].Value.ToString(), myConvertor.ToBool(dgv1["Urgent", i].Value), myConvertor.ToDecimal(dgv1["Price", i].Value));
                       if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText)!=1)
                       {
                            this.MsgLab.Text = "Failed to save data!";  
                       }
                       // The delete runs only if the insert succeeded, so a failed insert leaves
                       // the row in OrderPart.
                       else if(SQLFunctions.Delete("OrderPart", "OrderID",dgv1["OrderID", i].Value.ToString())<=0)
                       {
                            this.MsgLab.Text = "Failed to save data!";  
                       }
                        TicksNow++;
                    } // end if 
                    else
                    {
                        // The grid cell is changed before the UPDATE is sent; if the UPDATE
                        // affects no row, the grid still shows Order and the message label reports
                        // the failure.
                        dgv1["Status", i].Value = "Order";
                        cmdText = SetUpOrderCmdText(myConvertor.ToInt32(dgv1["Qty", i].Value), myConvertor.ToString(dgv1["OrderID", i].Value), dgv1["Status", i].Value.ToString());
                        if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdText)<=0)
                        {
                            this.MsgLab.Text = "Failed to save data!";  
                        }
                    }
                }//end for 
        }

        // This function set up the command text to move tools from order list to cart.
        private string SetAddOrderToShipCmdText(string ID, int qtyOrdered, string partNum, int workOrder, string bin, bool urgent, decimal price)
        {
            // Builds the INSERT into Shipment with every value as a quoted literal. Text values
            // have their quotes doubled, OrderDate is the current local time in the current
            // culture's format, Vendor comes from the static field, and the bool is written as
            // True or False by its ToString.
            StringBuilder cmdStr = new StringBuilder();
            cmdStr.Append("INSERT INTO [dbo].["); cmdStr.Append("Shipment"); cmdStr.AppendLine("]([ShipmentID],[QtyOrdered],[PartNum],[WorkOrderNum],[OrderDate],[Vendor],[Urgent],[Price])");
            cmdStr.Append("VALUES('"); cmdStr.Append((ID ?? "").Replace("'", "''")); cmdStr.Append("','"); cmdStr.Append(qtyOrdered); cmdStr.Append("','"); cmdStr.Append((partNum ?? "").Replace("'", "''")); cmdStr.Append("','"); cmdStr.Append(workOrder); cmdStr.Append("','"); cmdStr.Append(DateTime.Now.ToString()); cmdStr.Append("','"); cmdStr.Append((Vendor ?? "").Replace("'", "''")); cmdStr.Append("','"); cmdStr.Append(urgent); cmdStr.Append("','"); cmdStr.Append(price); cmdStr.Append("')");
            return cmdStr.ToString();
        }

        // get vendor information
        private void GetVendorInformation(out string address, out string city,
            out string state, out string phone, out string email)
        {
            // All outputs start empty, so a vendor with no row yields blank details. If several
            // rows share the name, the last one read wins.
            address = "";
            city = "";
            state = "";
            phone = "";
            email = "";
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder cmdGetDataStr = new StringBuilder();
                cmdGetDataStr.Append("SELECT [Address],[City],[State],[Telephone],[Email] FROM [dbo].[");
                cmdGetDataStr.Append("Vendor");
                cmdGetDataStr.Append("] WHERE [Name]=@Vendor");

                SqlCommand GetCmd = Conn.CreateCommand();
                GetCmd.CommandText = cmdGetDataStr.ToString();
                GetCmd.Parameters.AddWithValue("@Vendor", Vendor ?? "");
                Conn.Open();
                SqlDataReader myReader = GetCmd.ExecuteReader();
                
                while (myReader.Read())
                {   
                    address = myConvertor.ToString(myReader[0]);
                    city = myConvertor.ToString(myReader[1]);
                    state = myConvertor.ToString(myReader[2]);
                    phone = myConvertor.ToString(myReader[3]);
                    email = myConvertor.ToString(myReader[4]);
                }
                myReader.Close();
                Conn.Close();
            }
        }

        // Get company information
        private void GetCompanyInformation(out string name, out string address, out string city,
            out string province, out string postCode, out string country)
        {
            // Reads the Company row whose ID is 1; all outputs stay empty when that row is
            // missing.
            name = "";
            address = "";
            city = "";
            province = "";
            postCode = "";
            country = "";
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder cmdGetDataStr = new StringBuilder();
                cmdGetDataStr.Append("SELECT [Name],[Street],[City],[Province],[PostalCode],[Country] FROM [dbo].[");
                cmdGetDataStr.Append("Company");
                cmdGetDataStr.Append("] WHERE [ID]='1'");

                SqlCommand GetCmd = Conn.CreateCommand();
                GetCmd.CommandText = cmdGetDataStr.ToString();
                Conn.Open();
                SqlDataReader myReader = GetCmd.ExecuteReader();

                while (myReader.Read())
                {
                    name = myConvertor.ToString(myReader[0]);
                    address = myConvertor.ToString(myReader[1]);
                    city = myConvertor.ToString(myReader[2]);
                    province = myConvertor.ToString(myReader[3]);
                    postCode = myConvertor.ToString(myReader[4]);
                    country = myConvertor.ToString(myReader[5]);
                }
                myReader.Close();
                Conn.Close();
            }
        }

        // print item with predefined length
        private void PrintItem(string value, int lenField, StringBuilder sb)
        {
            // Writes value into a fixed-width column: longer text is cut to lenField, shorter text
            // is padded with spaces. "AB" in width 5 gives "AB" plus three spaces; "ABCDEFG" in
            // width 5 gives "ABCDE" with no padding, because len still holds the original length.
            // No separator is added, so neighbouring columns touch when a value fills its width.
            int len = value.Length;
            if (len > lenField)
            {
                value = value.Substring(0, lenField);
            }
            sb.Append(value);
            if (len <= lenField)
            {
                len = lenField - len;
                for (int i = 0; i < len; i++)
                {
                    sb.Append(" "); 
                }
            }
        }

        // Generate the order file
        private void GenerateOrderFile()
        {
            // Builds the requisition text: a company block with the order number, date and
            // requester, then the vendor block, then one fixed-width line per Order row, then the
            // total copied from AllItmesMoneyLab. The requester is the MiscString value named
            // MasterName. The text goes through myFunctionModel.SaveFiles to PurchaseOrder.SAM in
            // a fixed directory, and the directory and an empty file are created first when
            // absent.
            string userName = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString", "Value", "Name", "MasterName"), myStaticVar.ConnStrTWMDB).ToString();
            StringBuilder orderFileStr = new StringBuilder();
            // get current date
            string date = DateTime.Now.Date.ToString("d");
            string vendorAddr, vendorCity, vendorState, vendorPhone, vendorEmail;
            string companyName, companyAddr, companyCity, companyState, companyPstCod, companyCountry;
            GetVendorInformation(out vendorAddr, out vendorCity, out vendorState,
                out vendorPhone, out vendorEmail);
            GetCompanyInformation(out companyName, out companyAddr, out companyCity,
                out companyState, out companyPstCod, out companyCountry);

            int companyNameLen = companyName.Length;
            int companyAddrLen = companyAddr.Length;
            int companyCityLen = companyCity.Length;
            int lineWidth = 60;// the total space
            // These padding counts push the right-hand labels towards column 60. With lineWidth
            // 60, "Order No: " (10 characters) and a 20-character company name, 30 spaces follow
            // the name. If a value leaves less space than that, the count goes negative and the
            // loop adds nothing.
            int orderNoLen = lineWidth - "Order No: ".Length - companyNameLen;
            int dateLen = lineWidth - "Date(m/d/y): ".Length - companyAddrLen;
            int reqByLen = lineWidth - "Requisitioned by: ".Length - companyCityLen;
            // Fixed indent for the total line: 60 minus the 13 characters of "Total order: ", plus
            // 4, gives 51 spaces.
            int totalOrderVal = lineWidth - "Total order: ".Length + 4;
            // title
            orderFileStr.AppendLine("                   Order Requisition");
            // line
            orderFileStr.AppendLine("------------------------------------------------------------------------");
            // company name
            orderFileStr.Append(companyName); 
            for (int i = 0; i < orderNoLen;i++)
            {
                orderFileStr.Append(" "); 
            }
            orderFileStr.Append("Order No: "); orderFileStr.AppendLine(this.WorkOrderNo.ToString());
            // company address
            orderFileStr.Append(companyAddr); 
            for (int i = 0; i < dateLen; i++)
            {
                orderFileStr.Append(" "); 
            }
            orderFileStr.Append("Date(m/d/y): "); orderFileStr.AppendLine(date);
            // company city
            orderFileStr.Append(companyCity); 
            for (int i = 0; i < reqByLen; i++)
            {
                orderFileStr.Append(" "); 
            }
            orderFileStr.Append("Requisitioned by: "); orderFileStr.AppendLine(userName);
            // company state
            orderFileStr.Append(companyState); orderFileStr.Append("  "); orderFileStr.AppendLine(companyPstCod);
            // company country
            orderFileStr.AppendLine(companyCountry);
            // line
            orderFileStr.AppendLine("------------------------------------------------------------------------");
            // vendor information
            orderFileStr.AppendLine("                   Vendor Information:");
            
            // name
            orderFileStr.AppendLine(Vendor);
            // address
            if (vendorAddr != "")
            {
                orderFileStr.AppendLine(vendorAddr);
            }
            // city
            if (vendorCity != "")
            {
                orderFileStr.AppendLine(vendorCity);
            }
            // state
            if (vendorState != "")
            {
                orderFileStr.AppendLine(vendorState);
            }
            // phone
            if (vendorPhone != "")
            {
                orderFileStr.Append("Phone: "); orderFileStr.AppendLine(vendorPhone);
            }
            // email
            if (vendorEmail != "")
            {
                orderFileStr.Append("Email: "); orderFileStr.AppendLine(vendorEmail);
            }
            // details
            int lenPartNum = 25;
            // The six column widths, 25+19+7+5+8+8, add up to 72 characters per detail line.
            int lenManName = 19;
            int lenUrgent = 7;
            int lenQty = 5;
            int lenPrice = 8;
            int lenCost = 8;
            // line
            orderFileStr.AppendLine("------------------------------------------------------------------------");
            orderFileStr.AppendLine("Part Number              Manufacturer       Urgent Qty  Price   Cost    ");
            orderFileStr.AppendLine("------------------------------------------------------------------------");
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                // Only rows with status Order are listed, the same rule CalTotalCost uses, so the
                // printed costs add up to the printed total when that label is current.
                if (dgv1["Status", i].Value.ToString() == "Order")
                {
                    PrintItem(dgv1["PartNum",i].Value.ToString(), lenPartNum, orderFileStr);
                    PrintItem(dgv1["Manufacturer", i].Value.ToString(), lenManName, orderFileStr);

                    if (myConvertor.ToBool(dgv1["Urgent",i].Value))
                    {
                        PrintItem("Yes", lenUrgent, orderFileStr);
                    }
                    else
                    {
                        PrintItem("No", lenUrgent, orderFileStr);
                    }
                    PrintItem(dgv1["Qty", i].Value.ToString(), lenQty, orderFileStr);
                    PrintItem(dgv1["Price", i].Value.ToString(), lenPrice, orderFileStr);
                    PrintItem(dgv1["Cost", i].Value.ToString(), lenCost, orderFileStr);
                    orderFileStr.AppendLine();
                }
            }
            // line
            orderFileStr.AppendLine("------------------------------------------------------------------------");
            // total order
            for (int i = 0; i < totalOrderVal; i++)
            {
                orderFileStr.Append(" "); 
            }
            orderFileStr.Append("Total order: "); orderFileStr.AppendLine(AllItmesMoneyLab.Text);

            // end
            string orderStr = orderFileStr.ToString();
            string orderFilePath = "C:\\SAM\\Files\\";
            if (!Directory.Exists(orderFilePath))
            {
                Directory.CreateDirectory(orderFilePath);
            }
            orderFilePath = orderFilePath + "PurchaseOrder.SAM";
            if (!File.Exists(orderFilePath))
            {
                FileStream fs = File.Create(orderFilePath);
                fs.Close();
            }
            myFunctionModel.SaveFiles(orderFilePath, orderStr);
        }
        // Calcula the number of order item
        private int CheckOrderItemCount()
        {
            // Counts rows whose Status is exactly Order; an empty grid returns 0. OrderFn produces
            // the requisition only when this count is above zero.
            int numOfRow = this.dgv1.RowCount;
            int numOfOrder = 0;
            if (numOfRow > 0)
            {
                for (int i = 0; i < numOfRow; i++)
                {
                    if (dgv1["Status", i].Value.ToString() == "Order")
                    {
                        numOfOrder++;
                    }
                }
                return numOfOrder;
            }
            return 0;
        }

        // Check if the data changed
        private void CheckDataChange()
        {
            // Recomputes DataChanged from scratch by comparing each row with its baseline by
            // OrderID. Any difference in quantity or status is enough, and it ends both loops
            // early. Callers follow this with UpdateSavePic.
            this.DataChanged = false;
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                string tempOrderID = myConvertor.ToString(dgv1["OrderID", i].Value);
                int tempQty = myConvertor.ToInt32(dgv1["Qty", i].Value);
                string tempStatus = myConvertor.ToString(dgv1["Status", i].Value);
                for (int j = 0; j < this.OldQtysList.Count; j++)
                {
                    if (tempOrderID == OldQtysList[j].OrderID)
                    {
                        if (tempQty != OldQtysList[j].Qty || tempStatus != OldQtysList[j].Status)
                        {
                            this.DataChanged = true;
                            break;
                        }
                    }
                }
                if (this.DataChanged)
                {
                    break;
                }
            }
        }

        //*******For Button function********/
        // Respond to click event
        private void OrderListForm_Click(object sender, EventArgs e)
        {
            // use para to store mouse cursor
            int PosX, PosY;
            try
            {
                // Click carries plain EventArgs, so the coordinates come from
                // myFunctionModel.GetCursoXY. The rectangles are then tested in a fixed order, and
                // only the first one hit acts.
                myFunctionModel.GetCursoXY(out PosX, out PosY, e, this.MsgLab);

                // Save runs only while the save icon is hidden, which UpdateSavePic does when
                // CheckDataChange has found unsaved edits. The icon is shown again after Save
                // returns, whatever the individual updates reported.
                if (RectArray[0].IsInside(PosX, PosY))//save
                {
                    if (!NSavepic.Visible)
                    {
                        Save();
                        NSavepic.Visible = true;
                    }
                }
                else if (RectArray[1].IsInside(PosX, PosY))//help
                {
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[2].IsInside(PosX, PosY))//exit
                {
                        ExitFn();
                }
                else if (RectArray[3].IsInside(PosX, PosY))//return
                {
                    // When it calls , it will create new one, then pass the parameter
                    TWformObject.Run = CallClassType;
                    // Closes after setting TWformObject.Run to the caller's form name. The Ship
                    // and Past Ship buttons below do the same, and they also pass Vendor and this
                    // form's type name to the next form.
                    this.Close();
                }
                else if (RectArray[4].IsInside(PosX, PosY))//Increase
                {
                    IncreaseFn();
                }
                else if (RectArray[10].IsInside(PosX, PosY))//Up
                {
                    // scrolling is handled by the timer
                }
                else if (RectArray[12].IsInside(PosX, PosY))
                {
                    DecreaseFn();
                }
                else if (RectArray[14].IsInside(PosX, PosY))//Delay Order
                {
                    // Toggles the current row between Delay and Order, using its blue ForeColor as
                    // the current state. Turning a row to Delay also clears Urgent in the grid
                    // and, through SaveUrgent, in OrderPart; turning it back to Order leaves
                    // Urgent unchanged. Afterwards the changed flag, save icon and total are
                    // refreshed.
                    if (dgv1.Rows.Count > 0)
                    {
                        // Not order >>>> Order
                        if (dgv1.CurrentRow.DefaultCellStyle.ForeColor == Color.Blue)
                        {
                            dgv1.CurrentRow.DefaultCellStyle.ForeColor = Color.Black;
                            dgv1.CurrentRow.DefaultCellStyle.SelectionForeColor = dgv1.CurrentRow.DefaultCellStyle.ForeColor;
                            this.dgv1["Status", dgv1.CurrentCell.RowIndex].Value = "Order";
                        }
                        else // Order >>>> Not order
                        {
                            dgv1.CurrentRow.DefaultCellStyle.ForeColor = Color.Blue;
                            dgv1.CurrentRow.DefaultCellStyle.SelectionForeColor = dgv1.CurrentRow.DefaultCellStyle.ForeColor;
                            this.dgv1["Status", dgv1.CurrentCell.RowIndex].Value = "Delay";
                        }
                        // Cancel urgent
                        if (dgv1["Status", dgv1.CurrentCell.RowIndex].Value.ToString() == "Delay")
                        {
                            dgv1["Urgent", dgv1.CurrentCell.RowIndex].Value = false;
                            SaveUrgent(dgv1["PartNum", dgv1.CurrentCell.RowIndex].Value.ToString(), false);
                        }

                        // Check if data changed
                        CheckDataChange();
                        // Enable the saving or disable it
                        UpdateSavePic();
                        // Calculate the cost amount
                        CalTotalCost();
                    }
                }
                else if (RectArray[15].IsInside(PosX, PosY))//delete
                {
                    // Deletes the current row's OrderPart record after a Yes from the confirmation
                    // dialog. The grid row is removed only when both the delete and the event log
                    // succeed; if only the log fails, the record is gone from the database but the
                    // row stays on screen until the next reload.
                    if (dgv1.Rows.Count > 0)
                    {
                        if (dgv1["OrderID", dgv1.CurrentCell.RowIndex].Value != null)
                        {
                            DialogResult result = YesNoForm.Show();
                            if (result == DialogResult.Yes)
                            {
                                if (SQLFunctions.Delete("OrderPart", "OrderID", dgv1["OrderID", dgv1.CurrentCell.RowIndex].Value.ToString()) > 0)
                                {
                                    //save event record
                                    StringBuilder details = new StringBuilder();
                                    details.Append("Delete an order of Vendor [");
                                    details.Append(Vendor); details.Append("] orderlist for part number "); details.Append(dgv1["PartNum", dgv1.CurrentCell.RowIndex].Value.ToString());
                                    if (myFunctionModel.SaveEventLog(details.ToString(), ""))
                                    {
                                        dgv1.Rows.RemoveAt(dgv1.CurrentCell.RowIndex);
                                    }
                                    else
                                    {
                                        MsgLab.Text = "Failed to save event log!";
                                    }
                                }
                                else
                                {
                                    MsgLab.Text = "Failed to save data!";
                                }
                            }
                        }//end if (dgv1["OrderID",dgv1.CurrentCell.RowIndex].Value != null)
                    }//end if (dgv1.Rows.Count > 0)
                }
                else if (RectArray[16].IsInside(PosX, PosY))//Ship
                {
                    ShipmentFrm.CallClassType = this.GetType().Name;
                    ShipmentFrm.Vendor = Vendor;
                    TWformObject.Run = typeof(ShipmentFrm).Name;
                    this.Close();
                }
                else if (RectArray[17].IsInside(PosX, PosY))//Past Ship
                {
                    PastShipFrm.CallClassType = this.GetType().Name;
                    PastShipFrm.Vendor = Vendor;
                    TWformObject.Run = typeof(PastShipFrm).Name;
                    this.Close();
                }
                else if (RectArray[18].IsInside(PosX, PosY))//Down
                {
                    // scrolling is handled by the timer
                }
                else if (myRectArray[0].IsInside(PosX, PosY))//Order
                {
                    OrderFn();
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }// Click event end

        //order
        private void OrderFn()
        {
            // Only a user whose UserType is Master can order, and only when at least one row has
            // status Order. The requisition file is written before the PurchaseOrderFrm dialog
            // opens with the current work order number.
            if (TWformObject.Instance.user.UserType == "Master")
            {
                if (CheckOrderItemCount() > 0)
                {
                    GenerateOrderFile();
                    PurchaseOrderFrm newFrm = new PurchaseOrderFrm(WorkOrderNo);
                    this.ShowDialogForm(newFrm);
                    // Saved: the dialog has closed this form for the shipments, unless (Mono) a form
                    // can't be closed while a modal one is open.
                    if (TWformObject.Run == typeof(ShipmentFrm).Name) Close();
                }
            }
            else
            {
                MsgLab.Text = "Only Master can order consumables!";
            }
        }
        // If mouse move  , buttons change
        private void OrderListForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Switches to the hand cursor over any active rectangle, so the buttons painted on
                // the background show that they respond to clicks.
                int posX = e.X;
                int posY = e.Y;

                if (IsActiveRect(posX, posY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        // Timer is used to increase or decrease Qty when mouse is hodling down
        private void timer1_Tick(object sender, EventArgs e)
        {
            // After the first tick the interval becomes 50 ms, so holding an arrow steps about
            // twenty rows per second. Increase and Decrease also start the timer but clear both
            // flags, so for them the ticks do nothing.
            try
            {
                // Set Time
                timer1.Interval = 50;
                if (UpBttnMouseHdDn == true)
                {
                    Up();
                }
                if (DnBttnMouseHdDn == true)
                {
                    Down();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        // Slide to down of the data automatically, for up button
        private void Up()
        {
            // Moves the current cell one row up in the same column. At the top row nothing moves
            // and the flag stays set until the mouse is released; with an empty grid the flag is
            // cleared.
            if (dgv1.Rows.Count >= 1)
            {
                int rowCount = dgv1.CurrentRow.Index;

                if (rowCount > 0)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, rowCount - 1];
                }
            }
            else
            {
                this.UpBttnMouseHdDn = false;
            }
        }
        // Slide to top of the data automatically, for down button
        private void Down()
        {
            // Moves the current cell one row down in the same column. On reaching the last row the
            // flag is cleared, which ends the repeat even before the button is released.
            if (dgv1.Rows.Count >= 1)
            {
                int rowCount = dgv1.CurrentRow.Index;

                if (dgv1.RowCount > rowCount + 1)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, rowCount + 1];
                }
                else//Set back 
                {
                    DnBttnMouseHdDn = false;
                }
            }
        }

        // mouse hold down event
        private void OrderListForm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // use para to store mouse cursor
                int PosX, PosY;
                PosX = e.X;
                PosY = e.Y;

                // Chooses which arrow flag the timer acts on. A press anywhere outside the four
                // button areas stops the timer.
                if (RectArray[4].IsInside(PosX, PosY))//Increase
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[10].IsInside(PosX, PosY))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(PosX, PosY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(PosX, PosY))
                {
                     UpBttnMouseHdDn = false;
                     DnBttnMouseHdDn = true;
                     timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }//MouseDown end

        // mouse hod up event
        private void OrderListForm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Every release stops the timer, and a release over an arrow also clears that
                // arrow's flag. A flag left set by a release elsewhere has no effect, because the
                // timer is stopped and the next arrow press resets both flags.
                int PosX, PosY;
                PosX = e.X;
                PosY = e.Y;
                // Stop the timer
                timer1.Enabled = false;
                //Set Back
                if (RectArray[10].IsInside(PosX, PosY))
                {
                    UpBttnMouseHdDn = false; ;
                }
                else if (RectArray[18].IsInside(PosX, PosY))
                {
                    DnBttnMouseHdDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }//MouseUp
        
        // Save Void
        private void UpdateSavePic()
        {
            // NSavepic also serves as the save-pending indicator: hidden means unsaved edits exist
            // and the Save click will act; visible means there is nothing to save.
            if (this.DataChanged)
            {
                this.NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }
        // Increase Qty
        private void IncreaseFn(){
            if (dgv1.Rows.Count > 0)
            {
                // Raises the current row's quantity by one, with no upper limit, then recomputes
                // its Cost, the total, and the changed flag.
                int CurRow = dgv1.CurrentCell.RowIndex;
                dgv1["Qty", CurRow].Value = myConvertor.ToInt32(dgv1["Qty", CurRow].Value) + 1;
                CalOneItemTotalVal(CurRow);
                // Check if data changed
                CheckDataChange();
                // Enable the saving or disable it
                UpdateSavePic();
            }
        }
        // Decrese Qty
        private void DecreaseFn(){
            if (dgv1.Rows.Count > 0)
            {
                int CurRow = dgv1.CurrentCell.RowIndex;
                // Quantity never goes below zero; at 0 the Decrease click does nothing.
                if (myConvertor.ToInt32(dgv1["Qty", CurRow].Value) > 0)
                {
                    dgv1["Qty", CurRow].Value = myConvertor.ToInt32(dgv1["Qty", CurRow].Value) - 1;
                    CalOneItemTotalVal(CurRow);
                    // Check if data changed
                    CheckDataChange();
                    // Enable the saving or disable it
                    UpdateSavePic();
                }
            }
        }
        // If active
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Lists the thirteen areas that respond to clicks. This list drives the hand cursor
            // and stops double clicks on these areas from minimizing the form, so a new button has
            // to be added both here and in the click handler.
            if (RectArray[0].IsInside(cursorX, cursorY)
                   || RectArray[1].IsInside(cursorX, cursorY)
                   || RectArray[2].IsInside(cursorX, cursorY)
                   || RectArray[3].IsInside(cursorX, cursorY)
                   || RectArray[4].IsInside(cursorX, cursorY)
                   || RectArray[10].IsInside(cursorX, cursorY)
                   || RectArray[12].IsInside(cursorX, cursorY)
                   || RectArray[14].IsInside(cursorX, cursorY)
                   || RectArray[15].IsInside(cursorX, cursorY)
                   || RectArray[16].IsInside(cursorX, cursorY)
                   || RectArray[17].IsInside(cursorX, cursorY)
                   || RectArray[18].IsInside(cursorX, cursorY)
                   || this.myRectArray[0].IsInside(cursorX,cursorY))
            {
                return true;
            }
            return false;
        }
        
        // Double click on background, mimize if it is not on active buttons or icons.
        private void OrderListForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int PosX, PosY;
                myFunctionModel.GetCursoXY(out PosX, out PosY, e, this.MsgLab);
                // Double clicks over an active area are ignored here, so they do not minimize the
                // form.
                if (IsActiveRect(PosX, PosY))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //start
        private void dgv1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps Cost and the total in step with the selected row; every row step made by
                // the timer passes through here too.
                CalOneItemTotalVal(dgv1.CurrentCell.RowIndex);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        // Paint button
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells keep the default painting. Column 2 is Price: the cell is painted
                // normally, then covered by bttn1Img inset by the pen widths, and its value is
                // drawn centred in black on top, so Price looks like a button that opens the part
                // editor.
                if (e.RowIndex < 0)
                    return;

                int halfPenWidth = 1, borderPenWidth = 2;
                if (e.ColumnIndex == 2)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    e.Graphics.DrawImage(this.bttn1Img, e.CellBounds.Left + halfPenWidth, e.CellBounds.Top + halfPenWidth, e.CellBounds.Width - borderPenWidth - halfPenWidth, e.CellBounds.Height - borderPenWidth - halfPenWidth);
                    string str = this.dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                    SolidBrush blueBrush = new SolidBrush(Color.Black);
                    e.Graphics.DrawString(str, this.dgv1.Font, blueBrush, e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(str, this.dgv1.Font).Width / 2, e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(str, this.dgv1.Font).Height / 2);
                    e.Handled = true;//important, otherwise it won't work.
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        // Mouse down event
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Wired to both CellClick and CellDoubleClick. A click in column 2 (Price) opens
                // PartNumCreat in edit mode for the row's part; unless this.Exit is set
                // afterwards, the grid is reloaded and the same row index is reselected. A click
                // in column 8 (Urgent) toggles the flag in the grid and in OrderPart.
                CleanUpMsg();
                if (e.RowIndex < 0)
                    return;

                if (e.ColumnIndex == 2)
                {
                    PartNumCreat.ActionType = "Edit";
                    PartNumCreat.PartNumber = dgv1["PartNum", e.RowIndex].Value.ToString();
                    PartNumCreat newFrm = new PartNumCreat(true);
                    this.ShowDialogForm(newFrm);
                    if (!this.Exit)
                    {
                        ReadDataFromDB();
                        // Moving the current cell to Qty keeps later Increase and Decrease presses
                        // on the same row index.
                        dgv1.CurrentCell = dgv1["Qty", e.RowIndex];
                        CalTotalCost();
                    }
                }
                // for urgent button
                else if (e.ColumnIndex == 8)
                {
                    // A Delay row cannot be urgent: the click forces the box off, writes false,
                    // and moves the current cell away from the checkbox.
                    if (dgv1["Status", e.RowIndex].Value.ToString() == "Delay")
                    {
                        dgv1[e.ColumnIndex, e.RowIndex].Value = false;
                        SaveUrgent(dgv1["PartNum", e.RowIndex].Value.ToString(), false);
                        dgv1.CurrentCell = dgv1["Qty", e.RowIndex];
                        return;// refuse
                    }
                    else if (myConvertor.ToBool(dgv1[e.ColumnIndex, e.RowIndex].Value))
                    {
                        dgv1[e.ColumnIndex, e.RowIndex].Value = false;
                        // Update DB
                        SaveUrgent(dgv1["PartNum", e.RowIndex].Value.ToString(), false);
                    }
                    else
                    {
                        dgv1[e.ColumnIndex, e.RowIndex].Value = true;
                        SaveUrgent(dgv1["PartNum", e.RowIndex].Value.ToString(), true);// Update DB
                    }
                    // Moving the current cell to Qty takes it off the checkbox column.
                    dgv1.CurrentCell = dgv1["Qty", e.RowIndex];
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }//cell click
        // Save Urgent Qty
        private void SaveUrgent(string partNum, bool Urgent)
        {
            // Writes the Urgent flag to OrderPart through the SQLFunctions helpers, selecting the
            // record by PartNum instead of OrderID.
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("OrderPart", "Urgent", Urgent, "PartNum", partNum));
        }

        // Set the mouse cursor
        private void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Shows the hand cursor only over column 2 (Price) and column 8 (Urgent), the two
                // cells that react to clicks. e.Y is relative to the cell, so the test reduces to
                // 0 < e.Y < cell height. Any other position keeps the arrow set at the top.
                this.Cursor = Cursors.Arrow;

                if (e.RowIndex < 0)
                {
                    return;// ooo it is the headertext
                }
                if (e.ColumnIndex == 2 || e.ColumnIndex == 8)
                {
                    Rectangle r = dgv1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    if (e.Y + r.Top > r.Top && e.Y + r.Top < r.Bottom)
                    {
                        this.Cursor = Cursors.Hand;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }// Cell mouse move event

        // Calculate the total cost
        private void CalTotalCost()
        {
            // Sums Cost over rows with status Order, so Delay rows are left out. Cost may be a
            // decimal from the load or a string from CalOneItemTotalVal, and both pass through
            // ToDecimal. Order rows of 10.00 and 3.50 plus a Delay row of 7 give 13.50.
            decimal totalCost = 0;
            // if Do not click cell , paint event will happen.
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (dgv1["Status", i].Value.ToString() == "Order")
                {
                    decimal currentCost = myConvertor.ToDecimal(dgv1["Cost", i].Value);
                    totalCost = totalCost + currentCost;
                }
            }
            AllItmesMoneyLab.Text = totalCost.ToString();
        }// Calculate total cost event

        // If click on the text, order the consumables
        private void AllItmesMoneyLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the total label runs the same order path as the Order button, and any
                // exception is shown in the message label.
                OrderFn();
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }
    }//Class Last Brace
}
