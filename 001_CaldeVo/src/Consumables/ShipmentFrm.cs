/*
 * Shows one vendor's open shipment orders in a grid, lets the user raise the received count on the
 * selected order, and commits receipts, close-outs and undos to the Shipment, PastShipment and
 * ToolCarb tables. Load fills the grid from Shipment left-joined to ToolCarb. The form's Click
 * handler routes clicks in RectArray areas to increase, decrease, receive, delete, edit, history
 * and undo actions, while MouseDown, MouseUp and timer1 repeat the row up and down moves for as
 * long as the button is held. Increase and Decrease change QtyReceived and the hidden QtyDiff
 * together, and ReceivedClick then writes each changed row first to PastShipment and afterwards to
 * ToolCarb.OnHand and Shipment. Each committed row pushes a 14-slot record onto UndoList, and Undo
 * pops the newest record and reverses its writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    public partial class ShipmentFrm : my16BttnForm
    {
        /// <summary>
        /// Action tags stored in slot 0 of each undo record. Undo compares against them to decide
        /// which writes to reverse; a record with any other tag is treated like Updated.
        /// </summary>
        private const string Updated = "Updated";
        private const string Deleted = "Deleted";
        /// <summary>
        /// Written by Delete when the order had received stock, so its PastShipment row was marked
        /// Closeout rather than removed.
        /// </summary>
        private const string Closedout = "Closedout";
        /// <summary>
        /// Written by Delete when nothing had been received, so only the Shipment row was removed
        /// and PastShipment was not touched.
        /// </summary>
        private const string DelOnlyFromShip = "DelOnlyFromShip";
        /// <summary>
        /// Value for returning to call this class
        /// </summary>
        public static string CallClassType = "";

        /// <summary>
        /// Vendor Name selected
        /// </summary>
        public static string Vendor = "";

        /// <summary>
        /// Stack of undo records, newest last, built by SetmyObjArrayValue. It belongs to this form
        /// instance, so the records are lost when the form closes.
        /// </summary>
        private List<object[]> UndoList = new List<object[]>();

        private const string FailedUpdateQtyOnHandMsg = 
            "Failed to update quantity onhand for this part nubmer!";

        public ShipmentFrm()
        {
            InitializeComponent();
        }

        private void SetBkgImage()
        {
            try
            {
                // Both images are loaded inside one try, so if the background fails to load, the
                // stock picture is not assigned either and the error shows in MsgLab.
                BackgroundImage = myGetImage.GetImage(
                    ".\\TW-Pictures\\Consumables\\SHP.jpg");

                OrderedStkPic.Image = myGetImage.GetImage(
                    ".\\TW-Pictures\\Consumables\\SHP-Stk.jpg");

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        private void ShipmentFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: the grid has to be filled before SetOrderedStkPicVis reads the
                // current row. -1 asks ReadDataFromDB not to reselect any row.
                VendorLabel.Text = Vendor;
                ReadDataFromDB(-1);
                SetOrderedStkPicVis();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background images are still loaded when the database read
                // throws.
                SetBkgImage();

            }
        }

        /// <summary>
        /// The picture stays visible unless the selected row's QtyReceived differs from OriRcvdQty,
        /// its value at load time. ShipmentFrm_Click ignores area 13 while the picture is visible,
        /// so a receive is only possible after the count has been raised. Example: loaded with 4,
        /// raised to 5, gives 5 != 4, so the picture is hidden.
        /// </summary>
        private void SetOrderedStkPicVis()
        {
            OrderedStkPic.Visible = true;

            // With an empty grid there is no current row to read, so the picture stays visible.
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentCell.RowIndex;
                int QtyRcvd = myConvertor.ToInt32(dgv1["QtyReceived", row].Value);
                int OriRcvd = myConvertor.ToInt32(dgv1["OriRcvdQty", row].Value);

                if (QtyRcvd != OriRcvd)
                {
                    OrderedStkPic.Visible = false;
                }
            }
        }

        /// <summary>
        /// Reloads the whole grid for Vendor and rebuilds the helper columns. oriRowIndex &gt;= 0
        /// reselects that row (clamped by HighlightRow) after the reload; -1 leaves the grid's
        /// default selection.
        /// </summary>
        private void ReadDataFromDB(int oriRowIndex)
        {
            using (SqlConnection Conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                Conn.Open();
                StringBuilder CmdTxt = new StringBuilder();
                // QtyReceived is selected twice. The copy aliased OriRcvdQty keeps the loaded
                // value, which DecreaseFn uses as a floor and SetOrderedStkPicVis compares
                // against.
                CmdTxt.Append("SELECT [QtyReceived],[QtyOrdered],[SHIP].[PartNum],[WorkOrderNum],[TC].[Bin],[ShipmentID],");
                CmdTxt.Append("CONVERT(VARCHAR(10), [OrderDate],101) AS [OrderDate],[QtyReceived] AS [OriRcvdQty], ");
                // AppendLine is what separates [Price] from the FROM keyword; the Append calls add
                // no spaces or line breaks of their own.
                CmdTxt.AppendLine("[Urgent],CONVERT(VARCHAR(10), [RcvdDate],101) AS [RcvdDate],[SHIP].[Price]");

                CmdTxt.Append("FROM [dbo].[").Append("Shipment").AppendLine("] AS [SHIP]");
                // A LEFT JOIN keeps shipments whose part has no ToolCarb row, so Bin can be DBNull
                // in the grid.
                CmdTxt.Append("LEFT JOIN [dbo].[").Append("ToolCarb").AppendLine("] AS [TC]");
                CmdTxt.AppendLine("ON [SHIP].[PartNum]=[TC].[PartNum]");
                CmdTxt.AppendLine("WHERE [Vendor] = @Vendor");
                CmdTxt.Append("ORDER BY [SHIP].[OrderDate] DESC");
                using (SqlDataAdapter sqlAdapter = new SqlDataAdapter(CmdTxt.ToString(), Conn))
                {
                    // Vendor is the only parameterized value; the other commands in this class
                    // build their SQL as quoted text.
                    sqlAdapter.SelectCommand.Parameters.AddWithValue("@Vendor", Vendor ?? string.Empty);

                    DataTable tbl1 = new DataTable();
                    // The mm/dd/yyyy date text is converted with the table's locale.
                    tbl1.Locale = new System.Globalization.CultureInfo("en-US", false);
                    // The columns are declared before Fill so the query's columns land in these
                    // typed columns by name. OrderDate and RcvdDate arrive as mm/dd/yyyy text and
                    // are stored as DateTime.
                    tbl1.Columns.Add(new DataColumn("QtyReceived", 
                        Type.GetType("System.Int32")));
                    tbl1.Columns.Add(new DataColumn("QtyOrdered", 
                        Type.GetType("System.Int32")));
                    tbl1.Columns.Add(new DataColumn("PartNum"));
                    tbl1.Columns.Add(new DataColumn("WorkOrderNum", 
                        Type.GetType("System.Int32")));
                    tbl1.Columns.Add(new DataColumn("Price", 
                        Type.GetType("System.Decimal")));
                    tbl1.Columns.Add(new DataColumn("ShipmentID", 
                        Type.GetType("System.String")));
                    tbl1.Columns.Add(new DataColumn("OrderDate", 
                        Type.GetType("System.DateTime")));
                    tbl1.Columns.Add(new DataColumn("OriRcvdQty", 
                        Type.GetType("System.Int32")));
                    // QtyDiff and NewAdded are not returned by the query. They hold per-session
                    // state: QtyDiff is the units added since load, and NewAdded is true once
                    // SaveQtyPastshipment has inserted a new PastShipment row for that order.
                    tbl1.Columns.Add(new DataColumn("QtyDiff", 
                        Type.GetType("System.Int32")));
                    tbl1.Columns.Add(new DataColumn("NewAdded", 
                        Type.GetType("System.Boolean")));
                    tbl1.Columns.Add(new DataColumn("Urgent", 
                        Type.GetType("System.Boolean")));
                    tbl1.Columns.Add(new DataColumn("RcvdDate", 
                        Type.GetType("System.DateTime")));
                    tbl1.Columns.Add(new DataColumn("Bin"));


                    sqlAdapter.Fill(tbl1);
                    dgv1.DataSource = tbl1;
                }
                Conn.Close();
            }

            dgv1.Columns["QtyReceived"].Width = 80;
            dgv1.Columns["QtyOrdered"].Width = 70;
            dgv1.Columns["OrderDate"].Width = 80;

            dgv1.Columns["RcvdDate"].Width = 80;
            // The hidden helper columns stay in the grid because the other methods read them by
            // name.
            dgv1.Columns["QtyDiff"].Visible = false;
            dgv1.Columns["ShipmentID"].Visible = false;
            dgv1.Columns["NewAdded"].Visible = false;
            dgv1.Columns["OriRcvdQty"].Visible = false;

            // The newline relies on WrapMode True in the header style set by the designer to show
            // the text on two lines.
            dgv1.Columns["QtyReceived"].HeaderText = "Qty\nReceived";
            dgv1.Columns["QtyOrdered"].HeaderText = "Qty\nOrdered";
            dgv1.Columns["PartNum"].HeaderText = "Part No.";
            dgv1.Columns["OrderDate"].HeaderText = "Date\nOrdered";
            dgv1.Columns["WorkOrderNum"].HeaderText = "Order No.";
            dgv1.Columns["RcvdDate"].HeaderText = "Date\nReceived";
            dgv1.Columns["PartNum"].AutoSizeMode = 
                DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["WorkOrderNum"].AutoSizeMode = 
                DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Bin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Urgent"].AutoSizeMode = 
                DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Price"].AutoSizeMode = 
                DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns["Urgent"].ReadOnly = true;


            // Every reload resets QtyDiff to 0 and NewAdded to false, so pending increases that
            // were not received are discarded.
            if (dgv1.RowCount > 0)
            {
                for (int row = 0; row < dgv1.RowCount; row++)
                {
                    SetRedColor(row);
                    dgv1["QtyDiff", row].Value = 0;
                    dgv1["NewAdded", row].Value = false;
                }

                // The row colour is refreshed only when a row is reselected, and
                // ChangeRowBackColor also updates the picture.
                if (oriRowIndex >= 0)
                {
                    HighlightRow(oriRowIndex);
                    ChangeRowBackColor();
                }
            }
            else
            {
                // With no rows this keeps the stock picture visible, so the receive area stays
                // blocked.
                SetOrderedStkPicVis();
            }

            // Runs after the column widths and visibility are set, because SetDgvSize sums the
            // widths of the visible columns.
            SetDgvSize(dgv1);

        }

        /// <summary>
        /// Set DataGridView position
        /// </summary>
        /// <param name="dgv">DataGridView passed to this function</param>
        public void SetDgvSize(DataGridView dgv)
        {
            // Sizes the grid to fit its visible columns and rows, capped by MaximumSize, and adds
            // room for a scroll bar when a cap is hit.
            int wd = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                    wd += dgv.Columns[i].Width;
            }

            int hi;
            if (wd + dgv.Margin.Right > dgv.MaximumSize.Width)
            {
                dgv.Width = dgv.MaximumSize.Width;

                // Content wider than MaximumSize.Width needs a horizontal scroll bar, so its
                // height and the top margin are added to the height.
                hi = dgv.ColumnHeadersHeight + (dgv.RowCount * dgv.RowTemplate.Height) +
                    SystemInformation.HorizontalScrollBarHeight + dgv.Margin.Top +
                    dgv.Margin.Bottom;
            }
            else
            {
                hi = dgv.ColumnHeadersHeight + (dgv.RowCount * dgv.RowTemplate.Height) +
                    dgv.Margin.Bottom;
            }
            // Example: headers 50 and rows 30 high. Five rows give 50 + 150 + margin, under 368,
            // so the grid takes that height. Twelve rows give 410 + margin, over 368, so the
            // height is capped at 368 and the vertical scroll bar width is added to the width.
            if (hi + dgv.Margin.Bottom > dgv.MaximumSize.Height)
            {
                dgv.Height = dgv.MaximumSize.Height;
                dgv.Width = wd + SystemInformation.VerticalScrollBarWidth + dgv.Margin.Left + dgv.Margin.Right;
            }
            else
            {
                dgv.Height = hi;
                dgv.Width = wd + dgv.Margin.Left + dgv.Margin.Right;
            }
        }

        /// <summary>
        /// Paints QtyReceived red while fewer units have been received than ordered, and black
        /// otherwise.
        /// </summary>
        private void SetRedColor(int row)
        {
            if (myConvertor.ToInt32(dgv1["QtyReceived", row].Value) <
                myConvertor.ToInt32(dgv1["QtyOrdered", row].Value))
            {
                dgv1["QtyReceived", row].Style.ForeColor = Color.Red;
                // Red is also used for the selected text, so a short row stays visibly red even
                // under the khaki selection.
                dgv1["QtyReceived", row].Style.SelectionForeColor = Color.Red;
            }
            else
            {
                dgv1["QtyReceived", row].Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Refreshes the picture, the row highlight and the red marks after any change of
        /// selection, sort, key press or value.
        /// </summary>
        private void ChangeRowBackColor()
        {
            SetOrderedStkPicVis();

            // Clamps the stored row after rows were removed. With an empty grid it becomes -1.
            if (OldCurrentRow >= dgv1.RowCount)
            {
                OldCurrentRow = dgv1.RowCount - 1;
            }

            // The ChangeRowColor helper gets the previous highlighted row and returns the row to
            // remember next time through GetOldCurrentRow.
            ChangeRowColor crc = new ChangeRowColor(OldCurrentRow, dgv1);
            crc.updateRowColor();
            OldCurrentRow = crc.GetOldCurrentRow();


            // Sorting and value changes can move or alter rows, so every row is recoloured, not
            // only the current one.
            for (int row = 0; row < dgv1.RowCount; row++)
            {
                SetRedColor(row);
            }

        }

        /// <summary>
        /// Removes the selected order from Shipment after a confirmation and records how to undo
        /// it. When the delete affects no rows it throws, and ShipmentFrm_Click shows the message.
        /// </summary>
        private void Delete()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentCell.RowIndex;
                // The confirmation is only asked when OrderDate is not null; otherwise nothing
                // happens.
                if (dgv1["OrderDate", row].Value != null &&
                    YesNoSmalFrm.Show("DeleteItem") == DialogResult.Yes)
                {
                    string tempShipmentID = dgv1["ShipmentID", row].Value.ToString();
                    if (SQLFunctions.Delete("Shipment", "ShipmentID", 
                        tempShipmentID) > 0)
                    {
                        

                        // An order that already received stock keeps its history: its PastShipment
                        // row is flagged Closeout and the undo tag is Closedout. With nothing
                        // received the tag is DelOnlyFromShip.
                        if (myConvertor.ToInt32(dgv1["QtyReceived", row].Value) > 0)
                        {

                            string cmdTxt = SQLFunctions.CmdUpdateOneVal(
                                "PastShipment",
                                "Closeout", true,
                                "ShipmentID", tempShipmentID);

                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);

                            // The undo record reads the grid row, so it has to be written before
                            // Rows.RemoveAt drops that row.
                            SetmyObjArrayValue(row, Closedout, false);
                        }
                        else
                        {

                            SQLFunctions.Delete("Shipment",
                                "ShipmentID", tempShipmentID);
                            SetmyObjArrayValue(row, DelOnlyFromShip, false);
                        }

                        StringBuilder Msg = new StringBuilder();
                        Msg.Append("Close out a shipment order for part [");
                        Msg.Append(dgv1["PartNum", row].Value.ToString());
                        Msg.Append("],work order number [");
                        Msg.Append(dgv1["WorkOrderNum", row].Value.ToString());
                        Msg.Append("]");
                        myFunctionModel.SaveEventLog(Msg.ToString(), "");
                    }
                    else
                    {
                        throw new Exception("Failed to save data!");
                    }
                        

                    // The grid row is removed in place rather than through a reload, so pending
                    // QtyDiff values on the other rows are kept.
                    dgv1.Rows.RemoveAt(row);
                    // If the removed row was the last one, selection moves to the new last row.
                    // Example: 5 rows, row 4 deleted, leaves RowCount 4 == row, so row 3 is
                    // selected.
                    if (row > 0 && row == dgv1.RowCount && dgv1.RowCount > (row - 1))
                    {
                        dgv1.CurrentCell = dgv1["QtyReceived", row - 1];
                        OldCurrentRow = dgv1.CurrentCell.RowIndex;
                    }
                }

            }

        }

        /// <summary>
        /// GetCursoXY supplies form coordinates, and the first RectArray area that contains them
        /// decides the action. Exceptions from any action end up in MsgLab.
        /// </summary>
        private void ShipmentFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;

                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Areas 4 and 12 change the count by one per click; holding them only starts
                // timer1, which does nothing for them.
                if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn(CallClassType);
                }
                else if (RectArray[4].IsInside(cursorX, cursorY))
                {
                    IncreaseFn();
                }
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                    DecreaseFn();
                }
                else if (RectArray[13].IsInside(cursorX, cursorY))
                {                 
                    // Receive is ignored while the stock picture is visible, which means the
                    // selected row has not changed since load.
                    if (OrderedStkPic.Visible)
                    {
                        return;
                    }
                    ReceivedClick();
                }
                else if (RectArray[15].IsInside(cursorX, cursorY))
                {
                    Delete();
                }
                else if (RectArray[16].IsInside(cursorX, cursorY))
                {
                    // The static PartNumCreat fields are set before the form is created. The grid
                    // is reloaded afterwards so edits to the part show up, such as a new Bin.
                    PartNumCreat.ActionType = "Edit";
                    PartNumCreat.PartNumber = dgv1["PartNum", dgv1.CurrentRow.Index].Value.ToString();

                    PartNumCreat partnumForm = new PartNumCreat();
                    ShowDialogForm(partnumForm);

                    ReadDataFromDB(-1);
                }
                else if (RectArray[17].IsInside(cursorX, cursorY))
                {
                    // Passes this form's type name and the vendor on to PastShipFrm, records which
                    // form to run next in TWformObject.Run, and closes this one.
                    PastShipFrm.CallClassType = this.GetType().Name;
                    PastShipFrm.Vendor = Vendor;
                    TWformObject.Run = (typeof(PastShipFrm).Name);
                    Close();
                }
                else if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    Undo();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Finds the grid row whose ShipmentID matches shipID. When there is no match it returns
        /// OldCurrentRow instead of an invalid index.
        /// </summary>
        private int GetRowByID(string shipID)
        {
            int row = OldCurrentRow;

            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (myConvertor.ToString(dgv1["ShipmentID", i].Value) == shipID)
                {
                    row = i;
                    break;
                }
            }

            return row;
        }

        /// <summary>
        /// Reverses a receive's stock change: reads OnHand for the part in slot 4, subtracts the
        /// QtyDiff in slot 10, and puts the earlier received count from slot 2 back into the grid.
        /// </summary>
        private void RestoreQtyOnhand(object[] tempArray)
        {
            int OldRow = GetRowByID(tempArray[7].ToString());

            string tempPart = tempArray[4].ToString();
            string cmd = SQLFunctions.CmdSelect("ToolCarb",
                "OnHand", "PartNum", tempPart);

            int tempOnHand = myConvertor.ToInt32(SQLFunctions.SelectOneField(
                cmd, myStaticVar.ConnStrTWMDB));

            // Example: OnHand 10 and QtyDiff 3 give 7, which is written. OnHand 2 and QtyDiff 3
            // give -1, and OnHand is left unchanged.
            tempOnHand -= myConvertor.ToInt32(tempArray[10]);
            /* Recover quantity onhand */
            if (tempOnHand >= 0)
            {
                cmd = SQLFunctions.CmdUpdateOneVal("ToolCarb", "OnHand",
                    tempOnHand.ToString(), "PartNum", tempPart);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) != 1)
                {
                    MsgLab.Text = FailedUpdateQtyOnHandMsg;
                }
            }
            /* Recover quantity received for this part number */
            if (dgv1.RowCount > OldRow)
            {
                dgv1.CurrentCell = dgv1["QtyReceived", OldRow];
                dgv1["QtyReceived", OldRow].Value = (int)tempArray[2];
                ChangeRowBackColor();
            }

        }

        /// <summary>
        /// Pops the newest undo record and reverses that action in the database. Slot 2 holds the
        /// received count before the action, slot 7 the ShipmentID, and slots 3, 4, 5, 8, 9, 11, 12
        /// and 13 the values needed to reinsert the Shipment row.
        /// </summary>
        private void Undo()
        {
            int count = UndoList.Count;
            if (count > 0)
            {
                string cmdTxt;
                /* Read things from buffer list */
                object[] tempArray = UndoList[count - 1];
                int QtyRcvd = (int)tempArray[2];
                string shipID = tempArray[7].ToString();
                // The three tags whose action removed the Shipment row reinsert it with the same
                // ShipmentID, so later lookups by that ID still work.
                if (tempArray[0].ToString() == DelOnlyFromShip)
                {
                    cmdTxt = AddOrderShipCmd(shipID, QtyRcvd, (int)tempArray[3], 
                        tempArray[4].ToString(), (int)tempArray[5],
                        tempArray[8].ToString(), tempArray[9].ToString(),
                        myConvertor.ToBool(tempArray[11]), tempArray[12].ToString(),
                        myConvertor.ToDecimal(tempArray[13]));

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);
                }
                else if (tempArray[0].ToString() == Deleted)
                {
                    cmdTxt = AddOrderShipCmd(shipID, QtyRcvd, (int)tempArray[3], tempArray[4].ToString(), 
                        (int)tempArray[5], tempArray[8].ToString(),
                        tempArray[9].ToString(), myConvertor.ToBool(tempArray[11]),
                        tempArray[12].ToString(),
                        myConvertor.ToDecimal(tempArray[13]));

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);

                    // Slot 1 is true when this receive inserted the PastShipment row, so undo
                    // deletes it. Otherwise the existing row's QtyReceived is set back to the
                    // earlier count.
                    if ((bool)tempArray[1])
                    {
                        SQLFunctions.Delete("PastShipment",
                            "ShipmentID", shipID);
                    }
                    else
                    {
                        cmdTxt = SQLFunctions.CmdUpdateOneVal(
                            "PastShipment",
                            "QtyReceived",
                            QtyRcvd.ToString(), "ShipmentID", shipID);

                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt) == 1)
                        {
                            int OldRow = GetRowByID(shipID);
                            if (dgv1.RowCount > OldRow)
                            {
                                dgv1.CurrentCell = dgv1["QtyReceived", OldRow];
                                dgv1["QtyReceived", OldRow].Value = QtyRcvd;
                                ChangeRowBackColor();
                            }
                        }
                    }

                    // Deleted and Updated records came from a receive that added QtyDiff to
                    // OnHand, so both take it back off. Close-outs never touched OnHand.
                    RestoreQtyOnhand(tempArray);
                }
                else if (tempArray[0].ToString() == Closedout)
                {

                    // Clears the flag set by Delete before the Shipment row is reinserted.
                    cmdTxt = SQLFunctions.CmdUpdateOneVal(
                        "PastShipment",
                        "Closeout", false, 
                        "ShipmentID", shipID);
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);

                    cmdTxt = AddOrderShipCmd(shipID, QtyRcvd, (int)tempArray[3], 
                        tempArray[4].ToString(), (int)tempArray[5], 
                        tempArray[8].ToString(), tempArray[9].ToString(), 
                        myConvertor.ToBool(tempArray[11]), tempArray[12].ToString(),
                        myConvertor.ToDecimal(tempArray[13]));

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);
                }
                else
                {
                    // Updated: the Shipment row still exists, so only its QtyReceived is set back
                    // to the earlier count.
                    cmdTxt = SQLFunctions.CmdUpdateOneVal("Shipment",
                        "QtyReceived",
                        QtyRcvd.ToString(), "ShipmentID", shipID);

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);
                    
                    if ((bool)tempArray[1])
                    {
                        myFunctionModel.TraceLineMsg(
                            "Delete added order to recover pastshipment table data ...");
                        SQLFunctions.Delete("PastShipment",
                            "ShipmentID", shipID);
                    }
                    else
                    {
                        cmdTxt = SQLFunctions.CmdUpdateOneVal(
                            "PastShipment",
                            "QtyReceived",
                            QtyRcvd.ToString(), "ShipmentID", shipID);

                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt) == 1)
                        {
                            int OldRow = GetRowByID(shipID);
                            if (dgv1.RowCount > OldRow)
                            {
                                dgv1.CurrentCell = dgv1["QtyReceived", OldRow];
                                dgv1["QtyReceived", OldRow].Value = QtyRcvd;
                                ChangeRowBackColor();
                            }
                        }
                    }

                    RestoreQtyOnhand(tempArray);
                }

                

                StringBuilder Msg = new StringBuilder();
                Msg.Append("To recover \"Received\" or \"Cloeseout\" action for");
                Msg.Append(" Shipment order, part [");
                Msg.Append(tempArray[4]);
                Msg.Append("], work number [");
                Msg.Append(tempArray[5]);
                Msg.Append("]");
                if (!myFunctionModel.SaveEventLog(Msg.ToString(), ""))
                {
                    MsgLab.Text = "Failed to save event log!";
                }

                // The record is removed only after all its writes were attempted. An exception
                // earlier leaves it on the list, so the undo can be tried again.
                UndoList.RemoveAt(count - 1);

                // These actions put a row back into Shipment that the grid does not show, so the
                // grid is reloaded with row 0 selected. Updated is patched in place above.
                if (tempArray[0].ToString() == Deleted ||
                    tempArray[0].ToString() == Closedout ||
                    tempArray[0].ToString() == DelOnlyFromShip)
                {
                    ReadDataFromDB(0);
                }
            }

        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null stays
        /// null, and StringBuilder.Append adds nothing for it.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds an UPDATE that sets PastShipment's QtyReceived and moves the row from
        /// OldShipmentID to NewShipmentID.
        /// </summary>
        private string UpdatePastShipIDCmd(int QtyRcvd, int NewShipmentID, int OldShipmentID)
        {
            StringBuilder CmdTxt = new StringBuilder();
            CmdTxt.Append("UPDATE [dbo].[");
            CmdTxt.Append("PastShipment");
            CmdTxt.Append("] SET [QtyReceived] ='");
            CmdTxt.Append(QtyRcvd);
            CmdTxt.Append("', [ShipmentID]='");
            CmdTxt.Append(NewShipmentID);
            CmdTxt.Append("' WHERE [ShipmentID]= '");
            CmdTxt.Append(OldShipmentID);
            CmdTxt.Append("'");

            return CmdTxt.ToString();
        }

        /// <summary>
        /// Builds a SELECT of ShipmentID for a Shipment row matching all the given values. The
        /// parameter Vendor hides the static field.
        /// </summary>
        private string GetShipIDCmd(int qty, int qtyOrdered, string partNum,
                                    int workOrder, string bin, string OrderDate, 
                                    string Vendor)
        {
            StringBuilder CmdTxt = new StringBuilder();

            CmdTxt.Append("SELECT [ShipmentID] FROM [dbo].[");
            CmdTxt.Append("Shipment");
            CmdTxt.Append("] WHERE [QtyReceived]='");
            CmdTxt.Append(qty);
            CmdTxt.Append("'AND [QtyOrdered]='");
            CmdTxt.Append(qtyOrdered);
            CmdTxt.Append("'AND [partNum]='");
            CmdTxt.Append(SqlText(partNum));
            CmdTxt.Append("'AND [WorkOrderNum]='");
            CmdTxt.Append(workOrder);
            CmdTxt.Append("'AND [Bin]='");
            CmdTxt.Append(SqlText(bin));
            CmdTxt.Append("'AND [OrderDate]='");
            CmdTxt.Append(SqlText(OrderDate));
            CmdTxt.Append("'AND [Vendor]='");
            CmdTxt.Append(SqlText(Vendor));
            CmdTxt.Append("'");

            return CmdTxt.ToString();
        }

        /// <summary>
        /// Commits every row with QtyReceived &gt; 0 and QtyDiff &gt; 0 in two passes, then reloads
        /// the grid and reselects the current row.
        /// </summary>
        private void ReceivedClick()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentRow.Index;

                long NewShipID;
                int i, j;
                DateTime tempDT = DateTime.Now;
                // New PastShipment IDs start from the current tick count and go up by one per
                // committed row, so one click gives distinct IDs. Example: ticks T and three rows
                // give T+1, T+2 and T+3.
                NewShipID = tempDT.Ticks;

                for (i = 0; i < dgv1.RowCount; i++)
                {
                    if (myConvertor.ToInt32(dgv1["QtyReceived", i].Value) > 0 && 
                        myConvertor.ToInt32(dgv1["QtyDiff", i].Value) > 0)
                    {
                        NewShipID = NewShipID + 1;
                        // The first pass writes PastShipment and RcvdDate. SaveQtyPastshipment
                        // throws if an insert fails, which stops the loop before any OnHand
                        // change.
                        SaveQtyPastshipment(i, NewShipID.ToString());

                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, 
                            SQLFunctions.CmdUpdateOneVal("Shipment", 
                            "RcvdDate",
                        DateTime.Now.ToString(), "ShipmentID",
                        dgv1["ShipmentID", i].Value.ToString()));
                    }
                }

                // The second pass runs after all history writes and relies on NewAdded set in the
                // first pass. It deletes rows only in the database, so the grid indexes stay valid
                // until the reload.
                for (j = 0; j < dgv1.RowCount; j++)
                {
                    if (myConvertor.ToInt32(dgv1["QtyReceived", j].Value) > 0 &&
                        myConvertor.ToInt32(dgv1["QtyDiff", j].Value) > 0)
                    {
                        ChkDeLOrderSaveUndolist(j);
                    }
                }
                

                ReadDataFromDB(row);
            }
        }

        /// <summary>
        /// Selects row, stepping back one row at a time while it is past the end. Example: row 5
        /// with 3 rows goes 5, 4, 3 and selects 2. Callers only use it with at least one row.
        /// </summary>
        private void HighlightRow(int row)
        {
            if (row == 0)
            {
                dgv1.CurrentCell = dgv1["QtyReceived", 0];
            }
            else if (dgv1.RowCount > row)
            {
                dgv1.CurrentCell = dgv1["QtyReceived", row];
            }
            else
            {
                row = row - 1;
                HighlightRow(row);
            }
        }

        /// <summary>
        /// Save quantity onhand
        /// </summary>
        /// <param name="tempPart">part number</param>
        /// <param name="row">row position of selected cell </param>
        private bool SaveQtyOnhand(string tempPart, int row)
        {
            // Adds the row's QtyDiff to ToolCarb.OnHand for the part. Example: OnHand 10 and
            // QtyDiff 3 store 13. The read and the write are separate commands.
            string cmd = SQLFunctions.CmdSelect("ToolCarb",
                "OnHand", "PartNum", tempPart);

            int tempOnHand = myConvertor.ToInt32(SQLFunctions.SelectOneField(
                cmd, myStaticVar.ConnStrTWMDB));

            tempOnHand += myConvertor.ToInt32(dgv1["QtyDiff", row].Value);

            cmd = SQLFunctions.CmdUpdateOneVal("ToolCarb", "OnHand",
                tempOnHand.ToString(), "PartNum", tempPart);

            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) > 0)
            {
                return true;
            }
            MsgLab.Text = FailedUpdateQtyOnHandMsg;
            // A failed OnHand write returns false, so callers leave the order and undo list as
            // they are.
            return false;
        }

        /// <summary>
        /// Applies one received row. A full receipt (received == ordered) adds to OnHand, deletes
        /// the Shipment row and pushes Deleted. A partial one adds to OnHand, stores the new
        /// QtyReceived and pushes Updated. Neither branch runs when received exceeds ordered.
        /// </summary>
        private void ChkDeLOrderSaveUndolist(int row)
        {
            string cmdTxt;
            /* Save this record option if any and also save qty onhand */
            bool newAdded = myConvertor.ToBool(dgv1["NewAdded", row].Value);
            int QtyRcvd = myConvertor.ToInt32(dgv1["QtyReceived", row].Value);
            int QtyOrdered = myConvertor.ToInt32(dgv1["QtyOrdered", row].Value);
            string ShipmentID = myConvertor.ToString(dgv1["ShipmentID", row].Value);
            string tempPart = dgv1["PartNum", row].Value.ToString();
            /* QtyReceived equals expecting qty in proper */
            if (QtyRcvd == QtyOrdered)
            {
                /* Save and Delete this order for undo option */
                if (SaveQtyOnhand(tempPart, row))
                {
                    if (SQLFunctions.Delete("Shipment", 
                        "ShipmentID", ShipmentID) <= 0)
                    {
                        MsgLab.Text = "Failed to save data!";
                    }

                    // The undo record is pushed even if the Shipment delete reported no rows, so
                    // Undo still reverses the OnHand change.
                    SetmyObjArrayValue(row, Deleted, newAdded);
                }
                else
                {
                    MsgLab.Text = FailedUpdateQtyOnHandMsg;
                }

            }
            /* QtyReceived less than expecting qty in proper */
            else if (QtyRcvd < QtyOrdered)
            {
                if (SaveQtyOnhand(tempPart, row))
                {
                    cmdTxt = SQLFunctions.CmdUpdateOneVal("Shipment",
                    "QtyReceived",
                    QtyRcvd.ToString(), "ShipmentID", ShipmentID);

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt);
                    // The new QtyReceived is written with UpdateTables, and its result is not
                    // checked before the undo record is pushed.
                    SetmyObjArrayValue(row, Updated, newAdded);
                }
                else
                {
                    MsgLab.Text = FailedUpdateQtyOnHandMsg;
                }
            }
        }

        private void SaveEventLog(int QtyRecd, string partNo)
        {
            StringBuilder Msg = new StringBuilder();
            Msg.Append("Save Received Qty [");
            Msg.Append(QtyRecd);
            Msg.Append("] of part [");
            Msg.Append(partNo);
            Msg.Append("] to past shipment");
            myFunctionModel.SaveEventLog(Msg.ToString(), "");
        }

        /// <summary>
        /// Records the row's receipt in PastShipment. With no PastShipment row for this ShipmentID
        /// it inserts one under newOrderID and flags NewAdded; otherwise it updates QtyReceived and
        /// RcvdDate on the existing row.
        /// </summary>
        private void SaveQtyPastshipment(int row, string newOrderID)
        {
            int QtyRecd = myConvertor.ToInt32(dgv1["QtyReceived", row].Value);
            int QtyOrdered = myConvertor.ToInt32(dgv1["QtyOrdered", row].Value);
            string ShipmentID = myConvertor.ToString(dgv1["ShipmentID", row].Value);
            string partNo = dgv1["PartNum", row].Value.ToString();
            string cmdTxt;
            cmdTxt = SQLFunctions.CmdSelect("PastShipment",
                "PastShipmentID", "ShipmentID", ShipmentID);
            string PastShipmentID = myConvertor.ToString(SQLFunctions.SelectOneField(
                cmdTxt, myStaticVar.ConnStrTWMDB));

            // SelectOneField's result is converted to text, and both an empty string and null mean
            // no history row exists yet.
            if (PastShipmentID == "" || PastShipmentID == null)
            {
                cmdTxt = AddOrderPastShipCmd(newOrderID, QtyRecd, QtyOrdered,
                    partNo, myConvertor.ToInt32(dgv1["WorkOrderNum", row].Value),
                    myConvertor.ToDateTime(dgv1["OrderDate", row].Value).ToString(
                    "MM/dd/yyyy"),
                    dgv1["Bin", row].Value.ToString(), ShipmentID,
                    myConvertor.ToBool(dgv1["Urgent", row].Value),
                    DateTime.Now.ToString(),
                    myConvertor.ToDecimal(dgv1["Price", row].Value));
                    
                int flag = (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdTxt));

                // Anything other than exactly one inserted row throws, leaving NewAdded false and
                // skipping the log entry.
                if (flag == 1)
                {
                    dgv1["NewAdded", row].Value = true;
                    SaveEventLog(QtyRecd,partNo);
                }
                else
                {
                    throw new Exception("Failed to save data!");
                }
            }
            else
            {
                StringBuilder CmdTxt = new StringBuilder();
                
                CmdTxt.Append("UPDATE [dbo].[").Append("PastShipment").AppendLine("]");
                CmdTxt.Append("SET [QtyReceived] ='").Append(QtyRecd).Append("', ");
                // The date is appended in the current culture's default format, not MM/dd/yyyy.
                CmdTxt.Append("[RcvdDate]='").Append(DateTime.Now.ToString()).AppendLine("'");
                CmdTxt.Append("WHERE [ShipmentID] ='").Append(SqlText(ShipmentID)).Append("'");

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdTxt.ToString());

                SaveEventLog(QtyRecd, partNo);
            }
        }

        /// <summary>
        /// Builds one undo record of 14 slots from the grid row and pushes it. It has to run before
        /// the grid reload, because QtyDiff is reset to 0 on reload.
        /// </summary>
        private void SetmyObjArrayValue(int row, string action, bool newOrder)
        {
            /* Save data for undo option */
            object[] tempArray = new object[14];
            tempArray[0] = action;
            tempArray[1] = newOrder; /* Update new or delete new */
            // Slot 2 is the count before this session's increases. Example: QtyReceived 7 with
            // QtyDiff 3 stores 4, which Undo writes back.
            tempArray[2] = myConvertor.ToInt32(dgv1["QtyReceived", row].Value) -
                           myConvertor.ToInt32(dgv1["QtyDiff", row].Value);
            tempArray[3] = myConvertor.ToInt32(dgv1["QtyOrdered", row].Value);
            tempArray[4] = Convert.ToString(dgv1["PartNum", row].Value);/* Part number */
            tempArray[5] = myConvertor.ToInt32(dgv1["WorkOrderNum", row].Value);/* Order number */
            tempArray[6] = Convert.ToString(dgv1["Bin", row].Value);
            tempArray[7] = myConvertor.ToString(dgv1["ShipmentID", row].Value); /* Shipment ID  */
            tempArray[8] = myConvertor.ToDateTime(
                dgv1["OrderDate", row].Value).ToString("MM/dd/yyyy"); /* Date ordered   */
            tempArray[9] = Vendor;
            tempArray[10] = myConvertor.ToInt32(dgv1["QtyDiff", row].Value);
            tempArray[11] = myConvertor.ToBool(dgv1["Urgent", row].Value);
            tempArray[12] = myConvertor.ToDateTime(
                dgv1["RcvdDate", row].Value).ToString("MM/dd/yyyy"); /* Date received   */
            tempArray[13] = myConvertor.ToDecimal(dgv1["Price", row].Value);

            UndoList.Add(tempArray);
        }

        /// <summary>
        /// Deletes the Shipment row whose ShipmentID is in the given grid row and returns the count
        /// from SQLFunctions.Delete.
        /// </summary>
        private int DeleteRow(int row)
        {
            return (SQLFunctions.Delete("Shipment",
                "ShipmentID", dgv1["ShipmentID", row].Value.ToString()));
        }

        /// <summary>
        /// Builds the PastShipment INSERT as quoted text. Vendor here is the static field, the bool
        /// is written as True or False, and the decimal uses the current culture's format.
        /// </summary>
        private string AddOrderPastShipCmd(string ID, int qty, int qtyOrdered,
                                           string partNum, int workOrder,
                                           string dateOrdered, string bin,
                                           string ShipmentID, bool urgent,
                                           string RcvdDate, decimal price)
        {
            StringBuilder CmdTxt = new StringBuilder();
            CmdTxt.Append("INSERT INTO [dbo].[");
            CmdTxt.Append("PastShipment");
            CmdTxt.Append("]([PastShipmentID],[QtyReceived],[QtyOrdered],");
            CmdTxt.Append("[PartNum],[WorkOrderNum],[DateOrdered],");
            CmdTxt.Append("[Bin],[Vendor],[ShipmentID],[Urgent],[RcvdDate],[Price]) VALUES('");
            CmdTxt.Append(SqlText(ID));
            CmdTxt.Append("','");
            CmdTxt.Append(qty);
            CmdTxt.Append("','");
            CmdTxt.Append(qtyOrdered);
            CmdTxt.Append("','");
            CmdTxt.Append(SqlText(partNum));
            CmdTxt.Append("','");
            CmdTxt.Append(workOrder);
            CmdTxt.Append("','");
            CmdTxt.Append(SqlText(dateOrdered));
            CmdTxt.Append("','");
            CmdTxt.Append(SqlText(bin));
            CmdTxt.Append("','");
            CmdTxt.Append(SqlText(Vendor));
            CmdTxt.Append("','");
            CmdTxt.Append(SqlText(ShipmentID));
            CmdTxt.Append("','");
            CmdTxt.Append(urgent);
            CmdTxt.Append("','");
            CmdTxt.Append(SqlText(RcvdDate));
            CmdTxt.Append("','");
            CmdTxt.Append(price);
            CmdTxt.Append("')");

            return CmdTxt.ToString();
        }

        /// <summary>
        /// Rebuilds a Shipment INSERT from an undo record. The Vendor parameter hides the static
        /// field.
        /// </summary>
        private string AddOrderShipCmd(string ID, int qty, int qtyOrdered,
                                           string partNum, int workOrder,
                                           string OrderDate, string Vendor,
                                           bool urgent, string RcvdDate, decimal price)
        {
            StringBuilder CmdTxt = new StringBuilder();
            // "01/01/0001" is DateTime.MinValue written as MM/dd/yyyy. For that value the RcvdDate
            // column is left out of the insert instead of being given that date.
            if (RcvdDate == "01/01/0001")
            {
                CmdTxt.Append("INSERT INTO [dbo].[").Append("Shipment").Append("]");
                CmdTxt.Append("([ShipmentID],[QtyReceived],[QtyOrdered],[PartNum],");
                CmdTxt.AppendLine("[WorkOrderNum],[OrderDate],[Vendor],[Urgent],[Price])");
                CmdTxt.Append("VALUES('").Append(SqlText(ID)).Append("','").Append(qty).Append("','");
                CmdTxt.Append(qtyOrdered).Append("','").Append(SqlText(partNum)).Append("','");
                CmdTxt.Append(workOrder).Append("','").Append(SqlText(OrderDate));
                CmdTxt.Append("','").Append(SqlText(Vendor)).Append("','");
                CmdTxt.Append(urgent).Append("','").Append(price).Append("')");
            }
            else
            {
                CmdTxt.Append("INSERT INTO [dbo].[").Append("Shipment").Append("]");
                CmdTxt.Append("([ShipmentID],[QtyReceived],[QtyOrdered],[PartNum],");
                CmdTxt.AppendLine("[WorkOrderNum],[OrderDate],[Vendor],[Urgent],[RcvdDate],[Price])");
                CmdTxt.Append("VALUES('").Append(SqlText(ID)).Append("','").Append(qty).Append("','");
                CmdTxt.Append(qtyOrdered).Append("','").Append(SqlText(partNum)).Append("','");
                CmdTxt.Append(workOrder).Append("','").Append(SqlText(OrderDate));
                CmdTxt.Append("','").Append(SqlText(Vendor)).Append("','").Append(urgent);
                CmdTxt.Append("','").Append(SqlText(RcvdDate)).Append("','").Append(price).Append("')");
            }

            return CmdTxt.ToString();
        }

        private void ShipmentFrm_MouseMove(object sender, MouseEventArgs e)
        {

            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                // The undo area shows a hand cursor only while there is something to undo.
                if (RectArray[19].IsInside(cursorX, cursorY))
                {
                    if (UndoList.Count > 0)
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                else
                {
                    if (IsActiveRect(cursorX,cursorY))
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ShipmentFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;
                // Areas 10 and 18 set the flags that timer1_Tick turns into repeated Up or Down
                // moves. Areas 4 and 12 start the timer with both flags clear, so their ticks do
                // nothing.
                if (RectArray[4].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    // A press anywhere else stops any repeat still running.
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ShipmentFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                /* stop action of button after the mouse buttom was move up. 
                 * for all increase, decrease, up, down bottoms
                 */

                timer1.Enabled = false;

                // The timer is already stopped above; these branches only clear the flag of the
                // released button.
                if (RectArray[4].IsInside(cursorX, cursorY))
                {
                }
                else if (RectArray[10].IsInside(cursorX, cursorY))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[12].IsInside(cursorX, cursorY))
                {
                }
                else if (RectArray[18].IsInside(cursorX, cursorY))
                {
                    DnBttnMouseHdDn = false;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }




        /// <summary>
        /// Raises the received count by one, but never past QtyOrdered, and keeps QtyDiff in step.
        /// Example: ordered 10, received 9 becomes 10 and QtyDiff +1; a further press at 10 changes
        /// nothing.
        /// </summary>
        private void IncreaseFn()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentCell.RowIndex;

                int tempQtyRecvd = myConvertor.ToInt32(dgv1["QtyReceived", row].Value);
                int tempQtyOrder = myConvertor.ToInt32(dgv1["QtyOrdered", row].Value);
                if (tempQtyRecvd < tempQtyOrder)
                {
                    dgv1["QtyReceived", row].Value = tempQtyRecvd + 1;
                    dgv1["QtyDiff", row].Value = myConvertor.ToInt32(dgv1["QtyDiff", row].Value) + 1;
                }

                SetOrderedStkPicVis();
            }
        }

        /// <summary>
        /// Lowers the count by one, but never below OriRcvdQty, so only this session's increases
        /// can be taken back. QtyDiff falls with it.
        /// </summary>
        private void DecreaseFn()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentCell.RowIndex;
                int tempQtyRecvd = myConvertor.ToInt32(dgv1["QtyReceived", row].Value);
                int oriQtyRecvd = myConvertor.ToInt32(dgv1["OriRcvdQty", row].Value);
                if (tempQtyRecvd > oriQtyRecvd)
                {
                    dgv1["QtyReceived", row].Value = tempQtyRecvd - 1;
                    dgv1["QtyDiff", row].Value = myConvertor.ToInt32(dgv1["QtyDiff", row].Value) - 1;
                }
                SetOrderedStkPicVis();
            }
        }

        /// <summary>
        /// Moves selection up one row in the same column. At the top it clears UpBttnMouseHdDn so
        /// the timer stops repeating.
        /// </summary>
        private void Up()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentRow.Index;
                /* Up one record */
                if (row >= 1)
                {
                    dgv1.CurrentCell =
                        dgv1[dgv1.CurrentCell.ColumnIndex, row - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }

                ChangeRowBackColor();
            }
        }

        /// <summary>
        /// Moves selection down one row. At the last row it clears DnBttnMouseHdDn so the held
        /// button stops repeating.
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                int row = dgv1.CurrentRow.Index;
                if (dgv1.RowCount > (row + 1))
                {
                    dgv1.CurrentCell =
                        dgv1[dgv1.CurrentCell.ColumnIndex, row + 1];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }

                ChangeRowBackColor();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The designer sets no Interval, so the first tick comes after the Timer default
                // of 100 ms and the following ticks every 50 ms.
                timer1.Interval = 50;

                if (UpBttnMouseHdDn)
                {
                    Up();
                }

                if (DnBttnMouseHdDn)
                {
                    Down();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Also wired to KeyUp by the designer, so the colours follow arrow-key moves once
                // the key is released.
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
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
            try
            {
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Check if mouse activation on a active area
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Area 16 is not listed here, so the edit area shows the arrow cursor, and a
            // double-click there still minimizes the form.
            if (RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                RectArray[4].IsInside(cursorX, cursorY) ||
                RectArray[10].IsInside(cursorX, cursorY) ||
                RectArray[12].IsInside(cursorX, cursorY) ||
                RectArray[15].IsInside(cursorX, cursorY) ||
                RectArray[17].IsInside(cursorX, cursorY) ||
                RectArray[18].IsInside(cursorX, cursorY) ||
                RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }
            else
            {
                // The receive area counts as active only when the stock picture is hidden, which
                // matches the check in ShipmentFrm_Click.
                if (RectArray[13].IsInside(cursorX, cursorY))
                {
                    if (OrderedStkPic.Visible)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            
        }

        private void ShipmentFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;

                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // A double-click on any active area is ignored, so fast clicks on buttons do not
                // also minimize the form.
                if (IsActiveRect(cursorX, cursorY))
                    return;

                WindowState = FormWindowState.Minimized;

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }



    }
}
