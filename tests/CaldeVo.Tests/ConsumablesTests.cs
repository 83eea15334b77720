/*
 * Drives the consumables screens end to end against the program's database: the catalogue, the
 * full and re-order lists, vendor slots, the order list, shipments and past shipments. Each form
 * is worked through its touch areas, and any modal dialog it opens is answered by a Dialogs
 * script. The stored rows are then read back with One. Each test seeds rows whose part numbers
 * start with its own prefix (J1-, J2-, …) and removes them with DropParts in finally. Shared rows
 * are saved with Keep or KeepRow and put back by calling the returned Action, and any static form
 * field a test sets is restored the same way.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Consumables;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // J1-J7: consumables, vendors, orders and shipments, through the forms' own touch areas.
    [Collection("Program")]
    public class ConsumablesTests
    {
        /// <summary>
        /// Fixture shared by the "Program" collection; only J5 uses it here, to find the run folder
        /// where the purchase order file is written.
        /// </summary>
        private readonly ProgramFixture fx;
        public ConsumablesTests(ProgramFixture fx) { this.fx = fx; }

        #region Helpers
        /// <summary>
        /// Inserts one catalogue row with an empty manufacturer, bin B1, ordering 'Off', no remarks
        /// and price 2.50. The values are spliced into the SQL text as literals, so part and type
        /// must hold no single quote. The fixed price feeds J3's expected total: 4 × 2.50 = 10.00.
        /// </summary>
        private static void AddPart(string part, string type, int vendor, int onHand, int min, int max)
        {
            Exec("INSERT INTO [ToolCarb]([PartNum],[Type],[ManufacturerName],[VendorID],[Bin],[OnHand],[MinInventory],[MaxOrder],[EnableOrder],[Remarks],[Price]) VALUES('"
                + part + "','" + type + "','',"+ vendor + ",'B1'," + onHand + "," + min + "," + max + ",'Off','',2.50)");
        }

        /// <summary>
        /// Removes every row whose PartNum matches the LIKE pattern, for example "J1-%" for both
        /// J1-DR-0 and J1-DR-1. The catalogue is cleared last, after the shipment, past-shipment
        /// and order rows that name the same parts. Renamed parts such as J6-2B still match their
        /// test's prefix.
        /// </summary>
        private static void DropParts(string like)
        {
            foreach (string t in new[] { "PastShipment", "Shipment", "OrderPart", "ToolCarb" })
                Exec("DELETE FROM [" + t + "] WHERE [PartNum] LIKE '" + like + "'");
        }

        /// <summary>
        /// Sets the text of a form's TextBox field by name, whether that field is one box or an
        /// array of boxes.
        /// </summary>
        private static void SetText(Form f, string field, int index, string text)
        {
            object o = Get(f, field);
            // For an array field, index picks the element; for a single box, index is ignored.
            TextBox box = o is Array ? (TextBox)((Array)o).GetValue(index) : (TextBox)o;
            box.Text = text;
        }
        #endregion

        // J1: the catalogue is listed when the screen opens (its Activated); a part is created
        // through Create → GuideMessage → OrderByVendor (vendor) → PartNumCreat, then the listed
        // part is edited and deleted, the list reloading as the screen comes back.
        [Fact]
        public void J1_CreateEditDeleteConsumable()
        {
            // Vendor 2's row is saved before it is renamed; the returned Action writes it back in
            // finally.
            Action vendor = KeepRow("Vendor", "VendorID", 2);
            Exec("UPDATE [Vendor] SET [Name]='ToolsRUs' WHERE [VendorID]=2");
            // One Drill part exists before the screen opens, so the first listing can be checked
            // before anything is created.
            AddPart("J1-DR-0", "Drill", 2, 3, 0, 0);
            // The screen is opened for the Drill category, which is the Type the created part is
            // expected to get.
            IndexableForm f = new IndexableForm("Drill");
            DataGridView g = Get<DataGridView>(f, "dgv1");
            try
            {
                f.Show();
                // The list is filled when the screen is activated, so Until polls for the row; on
                // failure the message shows what column 0 held.
                Assert.True(Until(() => Column(g, 0).Contains("J1-DR-0")), string.Join(",", Column(g, 0)));
                // The create path passes through three modal dialogs in turn. GuideMessage is
                // touched on its second rectangle, and OrderByVendor picks the Vendor2 slot. On
                // PartNumCreat, box 0 takes the part number and box 4 the on-hand count, then area
                // 0 confirms.
                using (Dialogs d = new Dialogs()
                    .On<GuideMessage>(m => ProgramFixture.Touch(m, ((MyRectangle[])Get(m, "RectArray"))[1]))
                    .On<OrderByVendor>(v => Call(v, "Vendor2_Click", Get(v, "Vendor2"), EventArgs.Empty))
                    .On<PartNumCreat>(p =>
                    {
                        SetText(p, "TxtBox", 0, "J1-DR-1");
                        SetText(p, "TxtBox", 4, "7");
                        Touch(p, 0);
                    }))
                {
                    // Touch area 4 on the catalogue starts the create path scripted above.
                    Touch(f, 4);
                    // Left is zero only when every scripted dialog appeared; the message lists the
                    // dialogs that were seen.
                    Assert.True(d.Left == 0, string.Join(" | ", d.Seen));
                    Assert.Equal(new[] { "GuideMessage", "OrderByVendor", "PartNumCreat" }, d.Seen);
                }
                // The created row takes its Type from the screen's category, its VendorID from the
                // slot picked (2) and its OnHand from box 4 (7).
                Assert.Equal("Drill", One("SELECT [Type] FROM [ToolCarb] WHERE [PartNum]='J1-DR-1'"));
                Assert.Equal(2, myConvertor.ToInt32(One("SELECT [VendorID] FROM [ToolCarb] WHERE [PartNum]='J1-DR-1'")));
                Assert.Equal(7, myConvertor.ToInt32(One("SELECT [OnHand] FROM [ToolCarb] WHERE [PartNum]='J1-DR-1'")));
                // The grid reloaded when the screen came back and now holds the seeded and the
                // created part, in that order.
                Assert.Equal(new[] { "J1-DR-0", "J1-DR-1" }, Column(g, 0));

                // The edit dialog is the same PartNumCreat form; box 2 sets the bin, and the
                // assertions expect Z9 in Bin.
                using (Dialogs d = new Dialogs().On<PartNumCreat>(p => { SetText(p, "TxtBox", 2, "Z9"); Touch(p, 0); }))
                {
                    // Area 19 edits the row in the grid's first position, which here is J1-DR-0.
                    Touch(f, 19);
                    Assert.True(d.Left == 0, string.Join(" | ", d.Seen));
                }
                Assert.Equal("Z9", One("SELECT [Bin] FROM [ToolCarb] WHERE [PartNum]='J1-DR-0'"));
                // Grid column 3 shows the bin, refreshed without reopening the screen.
                Assert.Equal("Z9", g[3, 0].Value);

                using (Dialogs d = new Dialogs().On<YesNoForm>(Yes))
                {
                    // Area 12 deletes the first row once the YesNoForm is answered Yes.
                    Touch(f, 12);
                    Assert.True(d.Left == 0, string.Join(" | ", d.Seen));
                }
                // The part is gone: the query finds no row, which the assertion reads as an empty
                // string.
                Assert.Equal("", myConvertor.ToString(One("SELECT [PartNum] FROM [ToolCarb] WHERE [PartNum]='J1-DR-0'")));
                Assert.Equal(new[] { "J1-DR-1" }, Column(g, 0));
            }
            finally
            {
                // The form is disposed before its rows are dropped and vendor 2 is restored.
                f.Dispose();
                DropParts("J1-%");
                vendor();
            }
        }
        /// <summary>
        /// Reads one grid column, row by row, as strings, so lists can be compared whole or
        /// searched with IndexOf (-1 when absent).
        /// </summary>
        private static List<string> Column(DataGridView g, int col)
        {
            List<string> v = new List<string>();
            for (int i = 0; i < g.RowCount; i++) v.Add(myConvertor.ToString(g[col, i].Value));
            return v;
        }

        // J2: the full list shows the parts of every category with their vendor.
        [Fact]
        public void J2_FullConsumableListShowsEveryCategory()
        {
            // Vendor 4 gets a known name so the vendor column of the full list can be checked
            // against it.
            Action vendor = KeepRow("Vendor", "VendorID", 4);
            Exec("UPDATE [Vendor] SET [Name]='J2 Vend' WHERE [VendorID]=4");
            AddPart("J2-TAP", "Tap", 4, 1, 0, 0);
            AddPart("J2-DR", "Drill", 4, 1, 0, 0);
            FullConsumList f = new FullConsumList();
            try
            {
                f.Show();
                DataGridView g = (DataGridView)Get(f, "dgv1");
                // Column 1 holds the part numbers; a part that is missing gives -1 and fails the
                // next check.
                int tap = Column(g, 1).IndexOf("J2-TAP"), dr = Column(g, 1).IndexOf("J2-DR");
                // Both parts are listed, with the Drill part ahead of the Tap part.
                Assert.True(tap >= 0 && dr >= 0 && dr < tap, string.Join(",", Column(g, 1)));
                // Column 0 shows each part's category.
                Assert.Equal("Tap", g[0, tap].Value);
                // Column 7 shows the vendor's name, looked up from VendorID 4.
                Assert.Equal("J2 Vend", g[7, dr].Value);
            }
            finally
            {
                f.Dispose();
                DropParts("J2-%");
                vendor();
            }
        }

        // J3: the re-order list prices the parts waiting to be ordered; its second page lists the
        // outstanding shipments.
        [Fact]
        public void J3_ReOrderListAndOutstandingOrders()
        {
            // Stock 0 with minimum 2 and maximum 4 puts the part on the re-order list.
            AddPart("J3-1", "Drill", 8, 0, 2, 4);
            // An open order of 4 for the part; the list prices it at 4 × 2.50.
            Exec("INSERT INTO [OrderPart]([OrderID],[PartNum],[Quantity],[OrderDate],[Status],[Urgent],[User]) VALUES('J3-O1','J3-1',4,'2024-01-02','Order',0,'Master')");
            // One outstanding shipment (1 of 3 received) for the second page.
            Exec("INSERT INTO [Shipment]([ShipmentID],[QtyReceived],[QtyOrdered],[PartNum],[WorkOrderNum],[OrderDate],[Vendor],[Price],[Urgent]) VALUES('J3-S1',1,3,'J3-1',7,'2024-01-03','J3 Vend',2.50,0)");
            FullReOrderList f = new FullReOrderList();
            try
            {
                f.Show();
                DataGridView g1 = (DataGridView)Get(f, "dgv1"), g2 = (DataGridView)Get(f, "dgv2");
                int row = Column(g1, 1).IndexOf("J3-1");
                Assert.True(row >= 0, Msg(f));
                // Column 3 holds the line total: quantity 4 times price 2.50 is 10.00.
                Assert.Equal(10.00m, myConvertor.ToDecimal(g1[3, row].Value));
                // The first of the form's own touch areas turns to the second page, whose grid is
                // dgv2.
                TouchMy(f, 0);
                Assert.True(g2.Visible);
                // In the shipments grid, column 2 holds the part number.
                Assert.Contains("J3-1", Column(g2, 2));
            }
            finally
            {
                f.Dispose();
                // Dropping by part number also clears J3-O1 and J3-S1, which both name J3-1.
                DropParts("J3-%");
            }
        }

        // J4: a vendor is created in an empty slot, and deleted again: its parts move to vendor 8.
        [Fact]
        public void J4_CreateAndDeleteVendor()
        {
            // CallClassType is static and tells OrderByVendor which screen opened it; it is saved
            // here and restored in finally.
            string caller = OrderByVendor.CallClassType;
            Action vendor = KeepRow("Vendor", "VendorID", 3);
            // The vendor screen is opened as if from the consumables screen.
            OrderByVendor.CallClassType = typeof(ConsumFrm).Name;
            OrderByVendor f = new OrderByVendor();
            try
            {
                f.Show();
                // An empty slot opens VendorCreatFrm; textBox1 holds the name, textBox6 the email,
                // and area 0 saves.
                using (Dialogs d = new Dialogs().On<VendorCreatFrm>(v =>
                {
                    ((TextBox)Get(v, "textBox1")).Text = "J4 Supply";
                    ((TextBox)Get(v, "textBox6")).Text = "sales@j4supply.com";
                    Touch(v, 0);
                }))
                {
                    // Clicking slot 3, which KeepRow saved, starts the create path.
                    Call(f, "Vendor3_Click", Get(f, "Vendor3"), EventArgs.Empty);
                    // Exactly one dialog, the create form, is expected.
                    Assert.True(d.Left == 0 && d.Seen.Count == 1, string.Join(" | ", d.Seen));
                }
                Assert.Equal("J4 Supply", One("SELECT [Name] FROM [Vendor] WHERE [VendorID]=3"));
                Assert.Equal("sales@j4supply.com", One("SELECT [Email] FROM [Vendor] WHERE [VendorID]=3"));
                // The slot's label shows the new name without reopening the screen.
                Assert.Equal("J4 Supply", ((Label)Get(f, "Vendor3")).Text);

                // A part on vendor 3, to see where deleting the vendor moves it.
                AddPart("J4-1", "Tap", 3, 0, 0, 0);
                // The delete path reopens the vendor form: its own area 0, then area 3, then a Yes
                // on the confirmation.
                using (Dialogs d = new Dialogs()
                    .On<VendorCreatFrm>(v => { TouchMy(v, 0); Touch(v, 3); })
                    .On<YesNoForm>(Yes))
                {
                    // The vendor screen's own area 2 starts the delete path scripted above.
                    TouchMy(f, 2);
                    Assert.True(d.Left == 0, string.Join(" | ", d.Seen));
                }
                // The vendor's row stays but its name is emptied.
                Assert.Equal("", One("SELECT [Name] FROM [Vendor] WHERE [VendorID]=3"));
                // The deleted vendor's parts are moved to vendor 8.
                Assert.Equal(8, myConvertor.ToInt32(One("SELECT [VendorID] FROM [ToolCarb] WHERE [PartNum]='J4-1'")));
            }
            finally
            {
                f.Dispose();
                OrderByVendor.CallClassType = caller;
                DropParts("J4-%");
                vendor();
            }
        }

        // J5: an order quantity is raised and saved, then the order is issued: the purchase order
        // file is written and printed (the order desk prints on the printer stand-in's queue) and
        // the order moves to the shipments with the next work order number.
        [Fact]
        public void J5_OrderForVendorBecomesShipment()
        {
            // Three static fields are saved: the form loop's Run value and the order list's vendor
            // and caller.
            string run = TWformObject.Run, vend = OrderListForm.Vendor, caller = OrderListForm.CallClassType;
            // The work order counter, vendor 5 and the order desk's Printer row are saved and
            // restored in finally.
            Action workOrder = Keep("MiscString", "WorkOrderNo"), vendor = KeepRow("Vendor", "VendorID", 5), printer = KeepRow("OrderDesk", "Name", "Printer");
            // The Printer row is made the default with a set value, so the issued order is printed
            // where Printed can read it back.
            Exec("UPDATE [OrderDesk] SET [SetDefault]=1, [Value]='CaldeVo-PDF' WHERE [Name]='Printer'");
            Exec("UPDATE [Vendor] SET [Name]='J5 Vend' WHERE [VendorID]=5");
            AddPart("J5-1", "Reamer", 5, 0, 2, 4);
            // An open order of 4 that the test raises to 5 before issuing it.
            Exec("INSERT INTO [OrderPart]([OrderID],[PartNum],[Quantity],[OrderDate],[Status],[Urgent],[User]) VALUES('J5-O1','J5-1',4,'2024-01-02','Order',0,'Master')");
            // The order list shows only the orders of the vendor named here, opened as if from
            // OrderByVendor.
            OrderListForm.Vendor = "J5 Vend";
            OrderListForm.CallClassType = typeof(OrderByVendor).Name;
            OrderListForm f = new OrderListForm();
            try
            {
                f.Show();
                // Area 4 adds one to the selected quantity (4 → 5) and area 0 saves it.
                Touch(f, 4);
                Touch(f, 0);
                Assert.Equal(5, myConvertor.ToInt32(One("SELECT [Quantity] FROM [OrderPart] WHERE [OrderID]='J5-O1'")));
                // Issuing runs inside Printed, which returns the printed lines; the
                // PurchaseOrderFrm that opens is confirmed on its area 0.
                string[] printed = Printed(() => new Dialogs().On<PurchaseOrderFrm>(p => Touch(p, 0)).Run(() => TouchMy(f, 0)));
                // Issuing removes the order from OrderPart.
                Assert.Equal("", myConvertor.ToString(One("SELECT [OrderID] FROM [OrderPart] WHERE [OrderID]='J5-O1'")));
                // The shipment carries the saved quantity of 5, not the original 4.
                Assert.Equal(5, myConvertor.ToInt32(One("SELECT [QtyOrdered] FROM [Shipment] WHERE [PartNum]='J5-1' AND [Vendor]='J5 Vend'")));
                int wo = myConvertor.ToInt32(One("SELECT [WorkOrderNum] FROM [Shipment] WHERE [PartNum]='J5-1'"));
                // The work order counter now holds the number given to the shipment.
                Assert.Equal(wo.ToString(), myConvertor.ToString(One("SELECT [Value] FROM [MiscString] WHERE [Name]='WorkOrderNo'")));
                // The purchase order file is read from its folder under the run folder.
                string order = System.IO.File.ReadAllText(System.IO.Path.Combine(fx.RunFolder, "C:", "SAM", "Files", "PurchaseOrder.SAM"));
                Assert.Contains("J5-1", order);
                // The printed lines match the written file line for line.
                Assert.Equal(Lines(order), printed);
                // The form loop is told to open the shipments screen next.
                Assert.Equal(typeof(ShipmentFrm).Name, TWformObject.Run);
                Assert.True(f.IsDisposed); // the order list makes way for the shipments
            }
            finally
            {
                // Dispose is repeated for the case where the form did not close itself.
                f.Dispose();
                TWformObject.Run = run;
                OrderListForm.Vendor = vend; OrderListForm.CallClassType = caller;
                workOrder();
                DropParts("J5-%");
                vendor();
                printer();
            }
        }

        // J6: the shipment picked in the second row is received in part (stock goes up, the receipt
        // goes to the past shipments), the receipt is undone, and the shipment is deleted.
        [Fact]
        public void J6_ReceiveUndoDeleteShipment()
        {
            // Stock of 2 for J6-1; receiving 2 should bring it to 4.
            AddPart("J6-1", "Tap", 8, 2, 0, 0);
            AddPart("J6-2", "Drill", 8, 1, 0, 0);
            // J6-S1 (3 ordered) is the earlier shipment and J6-S2 (4 ordered) the later one; the
            // grid lists J6-S2 first.
            Exec("INSERT INTO [Shipment]([ShipmentID],[QtyReceived],[QtyOrdered],[PartNum],[WorkOrderNum],[OrderDate],[Vendor],[Price],[Urgent]) VALUES('J6-S1',0,3,'J6-1',7,'2024-01-03','J6 Vend',2.50,0)");
            Exec("INSERT INTO [Shipment]([ShipmentID],[QtyReceived],[QtyOrdered],[PartNum],[WorkOrderNum],[OrderDate],[Vendor],[Price],[Urgent]) VALUES('J6-S2',0,4,'J6-2',7,'2024-01-05','J6 Vend',1.50,0)");
            // The shipments screen shows one vendor, chosen through this static field, which is
            // restored in finally.
            string vend = ShipmentFrm.Vendor;
            ShipmentFrm.Vendor = "J6 Vend";
            ShipmentFrm f = new ShipmentFrm();
            Func<int> onHand = () => myConvertor.ToInt32(One("SELECT [OnHand] FROM [ToolCarb] WHERE [PartNum]='J6-1'"));
            try
            {
                f.Show();
                // Column 2 of row 1 selects J6-S1.
                CellClick(f, "dgv1", 2, 1); // J6-S1, ordered earlier
                // Each press of area 4 adds one to the quantity to receive, so two presses give 2.
                Touch(f, 4); Touch(f, 4);
                // Area 13 receives: stock 2 + 2 = 4, the shipment records 2 received, and a
                // PastShipment row records the receipt.
                Touch(f, 13);
                Assert.Equal("", Msg(f));
                Assert.Equal(4, onHand());
                Assert.Equal(2, myConvertor.ToInt32(One("SELECT [QtyReceived] FROM [Shipment] WHERE [ShipmentID]='J6-S1'")));
                Assert.Equal(2, myConvertor.ToInt32(One("SELECT [QtyReceived] FROM [PastShipment] WHERE [PartNum]='J6-1'")));

                // Area 19 undoes the last receipt: stock goes back to 2, QtyReceived to 0, and the
                // past-shipment row is removed (One returns null).
                Touch(f, 19);
                Assert.Equal("", Msg(f));
                Assert.Equal(2, onHand());
                Assert.Equal(0, myConvertor.ToInt32(One("SELECT [QtyReceived] FROM [Shipment] WHERE [ShipmentID]='J6-S1'")));
                Assert.Null(One("SELECT [QtyReceived] FROM [PastShipment] WHERE [PartNum]='J6-1'"));

                // Area 15 deletes the selected shipment after a Yes on the small confirmation.
                using (Dialogs d = new Dialogs().On<YesNoSmalFrm>(Yes))
                {
                    Touch(f, 15);
                    Assert.True(d.Left == 0, string.Join(" | ", d.Seen));
                }
                Assert.Null(One("SELECT [ShipmentID] FROM [Shipment] WHERE [ShipmentID]='J6-S1'"));
                // Only J6-S2 is left for the vendor.
                Assert.Equal("J6-S2", myConvertor.ToString(One("SELECT [ShipmentID] FROM [Shipment] WHERE [Vendor]='J6 Vend'")));

                // The part is renamed after the list was loaded: the stock write finds no row, so
                // the fully received shipment stays and no undo record is pushed.
                CellClick(f, "dgv1", 2, 0); // J6-S2
                // The rename is done behind the screen's back, so the screen still holds J6-2.
                Exec("UPDATE [ToolCarb] SET [PartNum]='J6-2B' WHERE [PartNum]='J6-2'");
                // Four presses match the 4 ordered, a full receipt.
                for (int i = 0; i < 4; i++) Touch(f, 4);
                Touch(f, 13);
                Assert.Equal("Failed to update quantity onhand for this part nubmer!", Msg(f));
                // The shipment keeps 0 received, and stock on the renamed row stays at 1.
                Assert.Equal("0", myConvertor.ToString(One("SELECT [QtyReceived] FROM [Shipment] WHERE [ShipmentID]='J6-S2'")));
                Assert.Equal(1, myConvertor.ToInt32(One("SELECT [OnHand] FROM [ToolCarb] WHERE [PartNum]='J6-2B'")));
            }
            finally
            {
                f.Dispose();
                ShipmentFrm.Vendor = vend;
                // The pattern also catches the renamed J6-2B.
                DropParts("J6-%");
            }
        }

        // J7: the past shipments of a vendor and the order history of a part.
        [Fact]
        public void J7_ShipmentAndPartOrderHistory()
        {
            AddPart("J7-1", "Tap", 8, 2, 0, 0);
            // Two past receipts of J7-1 from the same vendor, with different order dates.
            Exec("INSERT INTO [PastShipment]([PastShipmentID],[QtyReceived],[PartNum],[WorkOrderNum],[DateOrdered],[Bin],[QtyOrdered],[Vendor],[ShipmentID],[Closeout],[Price],[RcvdDate],[Urgent]) VALUES('J7-P1',2,'J7-1',9,'2024-02-01','B1',3,'J7 Vend','J7-S1',0,2.50,'2024-02-05',0)");
            Exec("INSERT INTO [PastShipment]([PastShipmentID],[QtyReceived],[PartNum],[WorkOrderNum],[DateOrdered],[Bin],[QtyOrdered],[Vendor],[ShipmentID],[Closeout],[Price],[RcvdDate],[Urgent]) VALUES('J7-P0',1,'J7-1',8,'2023-12-15','B1',1,'J7 Vend','J7-S0',0,2.50,'2023-12-20',0)");
            string vend = PastShipFrm.Vendor;
            PastShipFrm.Vendor = "J7 Vend";
            PastShipFrm past = new PastShipFrm();
            // The history screen is opened for a single part number.
            PartOrderHistoryFrm hist = new PartOrderHistoryFrm("J7-1");
            try
            {
                past.Show();
                DataGridView g = (DataGridView)Get(past, "dgv1");
                // The grid is filled after the form shows, so its row count is polled.
                Assert.True(Until(() => g.RowCount == 2), Msg(past));
                // Cells are read by column name here, not by position.
                Assert.Equal("J7-1", myConvertor.ToString(g["PartNum", 0].Value));
                hist.Show();
                g = (DataGridView)Get(hist, "dgv1");
                Assert.True(Until(() => g.RowCount == 2), Msg(hist));
                Assert.Equal("J7 Vend", myConvertor.ToString(g["Vendor", 0].Value));
                // newest order first, across the turn of the year
                Assert.Equal(new DateTime(2024, 2, 1), g["DateOrdered", 0].Value);
                // The earlier order is in the second row.
                Assert.Equal(new DateTime(2023, 12, 15), g["DateOrdered", 1].Value);
            }
            finally
            {
                past.Dispose();
                hist.Dispose();
                PastShipFrm.Vendor = vend;
                DropParts("J7-%");
            }
        }
    }
}
