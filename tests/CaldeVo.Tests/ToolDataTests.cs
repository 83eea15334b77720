using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ToolStatus;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // C1-C10: tools, holders, CM/Bin tools, their data, profiles and consumables.
    [Collection("Program")]
    public class ToolDataTests : IDisposable
    {
        private readonly ProgramFixture fx;
        public ToolDataTests(ProgramFixture fx)
        {
            this.fx = fx;
            // The pages hand on through static fields (chosen tool, caller, action, Run).
            foreach (Type t in new[] { typeof(myStaticVar), typeof(TWformObject), typeof(TlTypeSel), typeof(TlData), typeof(TlDataAlias), typeof(CMTlDataFrm),
                typeof(BinTlListViewFrm), typeof(CMTlListViewFrm) })
                undo.Add(KeepStatics(t));
            // The tool pages turn the cross-thread check off for good.
            bool check = Control.CheckForIllegalCrossThreadCalls;
            undo.Add(() => Control.CheckForIllegalCrossThreadCalls = check);
        }

        // C1: a master tool created in an empty slot of the wall through TlTypeSel → PicL1Frm → PicL2Frm →
        // PicL4Frm on the shipped catalogue (1 milling → 1_1 → 1_1_1); the create action is then done,
        // so the bin-tool list takes a tap on its Create row again.
        [Fact]
        public void C1_CreateMasterToolThroughThePicturePages()
        {
            const int tn = 301;
            TWformObject.Run = "";
            try
            {
                using (Form wall = new Form())
                using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort())
                    new Dialogs().On<WarnForm>(f => Touch(f, 1)).On<YesNoSmalFrm>(Yes)
                        .Run(() => TWPanelFn.MasterAliasTl(tn, TWformObject.Instance.tool[tn - 1], wall, port, new Label(), "TW40"));
                Assert.Equal("TlTypeSel", TWformObject.Run);
                using (TlTypeSel sel = new TlTypeSel())
                {
                    sel.Show();
                    new Dialogs().On<PicL1Frm>(f => Touch(f, 4)).On<PicL2Frm>(f => Touch(f, 4)).On<PicL4Frm>(f => Touch(f, 0))
                        .Run(() => Touch(sel, 4));
                }
                Assert.Equal("TlData", TWformObject.Run);
                Assert.Equal("End Mill Finishing", Field("SELECT [Name] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn));
                Assert.Equal("Milling", Field("SELECT [ToolType] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn));
                Assert.Equal("MA" + tn, Field("SELECT [ToolGroup] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn));
                Assert.Equal("1_1_1", Field("SELECT [TlPicID] FROM [MstTlData] WHERE [ToolID]=@p0", "MA" + tn));
                Assert.Equal("End Mill Finishing", TWformObject.Instance.tool[tn - 1].TlName);
                using (BinTlListViewFrm list = new BinTlListViewFrm())
                {
                    list.Show();
                    DataGridView dgv = Get<DataGridView>(list, "dgv1");
                    dgv.CurrentCell = dgv[9, dgv.RowCount - 1];
                    Call(list, "dgv1_CellClick", dgv, new DataGridViewCellEventArgs(9, dgv.RowCount - 1));
                    Assert.Equal("TlTypeSel", TWformObject.Run);
                }
            }
            finally
            {
                TWformObject.Run = "";
                DropTool(tn);
            }
        }

        // C2: an empty slot of the wall, Alias → GuideMessage → MasterTlHdListFrm: the master, then
        // the holder, picked in the second row of the list's grids, each gives an alias.
        [Fact]
        public void C2_CreateAliasFromMaster()
        {
            const int hdOther = 43, other = 44, master = 45, holder = 46, slave = 47, hdSlave = 48;
            TWformObject.Run = "";
            try
            {
                MakeMaster(hdOther, true); MakeMaster(holder, true);
                MakeMaster(other); MakeOkMaster(master);
                AliasFromList(slave, l => { TouchMy(l, 1); CellClick(l, "dgv1", 1, 1); });
                Assert.Equal("TlDataAlias", TWformObject.Run);
                Assert.Equal("Slave", Field("SELECT [Alias] FROM [Tool] WHERE [ToolID]=@p0", "MA" + slave));
                Assert.Equal("MA" + master, Field("SELECT [ToolGroup] FROM [Tool] WHERE [ToolID]=@p0", "MA" + slave));
                Assert.Equal(80m, decimal.Parse(Field("SELECT [LenNoHd] FROM [Tool] WHERE [ToolID]=@p0", "MA" + slave), System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(master, TWformObject.Instance.tool[slave - 1].MasterTn);
                AliasFromList(hdSlave, l => { Touch(l, 9); CellClick(l, "dgv2", 1, 1); });
                Assert.Equal("TlHdAliasFrm", TWformObject.Run);
                Assert.Equal("Slave", Field("SELECT [Alias] FROM [TlHolder] WHERE [TlHdID]=@p0", "MA" + hdSlave));
                Assert.Equal("MA" + holder, Field("SELECT [ToolGroup] FROM [TlHolder] WHERE [TlHdID]=@p0", "MA" + hdSlave));
            }
            finally
            {
                TWformObject.Run = "";
                foreach (int tn in new[] { hdSlave, slave, hdOther, other, master, holder })
                    DropTool(tn);
            }
        }

        private const string FdSpdLog = "Save feed _1200.5_ and speed _8000_ of tool _MA304_%";

        // C3: feed and speed saved from TlData's feed/speed page, with their EventLog line under the
        // tool's number (a letter in either box shows the error, as on TlData); length and diameter
        // typed on TlData and saved.
        [Fact]
        public void C3_EditMasterLengthAndDiameter()
        {
            const int tn = 304;
            try
            {
                MakeMaster(tn);
                TlData page = OpenTlData(tn);
                new Dialogs().On<FeedSpeed>(f =>
                {
                    foreach (string box in new[] { "FeedTxt", "SpeedTxt" })
                    {
                        Get<Label>(f, "MsgLab").Text = "";
                        Text(f, box, "12x");
                        Assert.Equal("Input string was not in a correct format.", Msg(f));
                    }
                    // The message is on the page, not below its edge (the font stand-in).
                    Assert.True(f.ClientRectangle.Contains(Get<Label>(f, "MsgLab").Bounds), Get<Label>(f, "MsgLab").Bounds + " " + f.ClientSize);
                    Text(f, "FeedTxt", "1200.5");
                    Text(f, "SpeedTxt", "8000");
                    Touch(f, 0);
                    Touch(f, 3);
                }).Run(() => Call(Get(page, "Speed"), "OnClick", EventArgs.Empty));
                Assert.Equal("8000", Field("SELECT [Speed] FROM [MachingData] WHERE [ToolID]=@p0 AND [PMaterialID]=@p1", "MA" + tn, myStaticVar.SelMaterialID));
                Assert.Equal(tn.ToString(), Field("SELECT [Tool] FROM [EventLog] WHERE [Actions] LIKE @p0", FdSpdLog));
                Assert.Equal("8000", Get<Label>(page, "Speed").Text);
                SetLenDia(page, "55.5", "12.7");
                ProgramFixture.Touch(page, page.RectArray[0]);
                Assert.Equal(55.5m, decimal.Parse(Field("SELECT [Length] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn), System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(12.7m, decimal.Parse(Field("SELECT [Dia] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn), System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(55.5m, TWformObject.Instance.tool[tn - 1].Length);
                page.Close();
                page.Dispose();

                // A first length that fails to save (the row is gone, deleted at another station)
                // leaves the tool as it was: no length, "No Data".
                Tool t = TWformObject.Instance.tool[tn - 1];
                t.Length = 0; t.UseStatus = "No Data";
                Exec("DELETE FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn);
                page = OpenTlData(tn);
                Call(page, "TlLength_Click", null, EventArgs.Empty);
                ((TextBox)Get(page, "NewValueLen")).Text = "55.5";
                ProgramFixture.Touch(page, page.RectArray[0]);
                Assert.Equal("Failed to save data!", Msg(page));
                Assert.Equal(0m, t.Length);
                Assert.Equal("No Data", t.UseStatus);
                page.Close();
                page.Dispose();
                // The same for a first diameter.
                t.Length = 55.5m; t.Dia = 0;
                page = OpenTlData(tn);
                Call(page, "TlDia_Click", null, EventArgs.Empty);
                ((TextBox)Get(page, "NewValueDia")).Text = "12.7";
                ProgramFixture.Touch(page, page.RectArray[0]);
                Assert.Equal("Failed to save data!", Msg(page));
                Assert.Equal(0m, t.Dia);
                Assert.Equal("No Data", t.UseStatus);
                page.Close();
                page.Dispose();
            }
            finally
            {
                Exec("DELETE FROM [EventLog] WHERE [Actions] LIKE @p0", FdSpdLog);
                DropTool(tn);
            }
        }

        // C3 rules: zero is refused, and a change beyond the crash tolerance goes to the crash page unsaved.
        [Fact]
        public void C3_ZeroAndCrashSizeChangesAreNotSaved()
        {
            const int tn = 305;
            try
            {
                MakeMaster(tn);
                TlData page = OpenTlData(tn);
                SetLenDia(page, "0", "12");
                ProgramFixture.Touch(page, page.RectArray[0]);
                Assert.Equal("Not allowed to set tool length or diameter be zero!", Msg(page));
                SetLenDia(page, "50", "12");
                ProgramFixture.Touch(page, page.RectArray[0]);
                page.Close(); page.Dispose();

                page = OpenTlData(tn);
                SetLenDia(page, "51", "12");   // 1 mm more than before, tolerance 0.5
                ProgramFixture.Touch(page, page.RectArray[0]);
                Assert.Equal(7, (int)typeof(TlData).GetField("EditPage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page));
                Assert.Equal(50m, decimal.Parse(Field("SELECT [Length] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn), System.Globalization.CultureInfo.InvariantCulture));
                page.Close(); page.Dispose();
            }
            finally
            {
                DropTool(tn);
            }
        }

        // C10: quick order of a tool's consumable puts its max-order quantity in the cart, once.
        [Fact]
        public void C10_QuickOrderPutsTheConsumableInTheCart()
        {
            bool consum = myStaticVar.ConsumEnabled;
            AddPart("T3-QO-1", 2, 5, 10);
            try
            {
                myStaticVar.ConsumEnabled = true;
                using (ConsumableInfo page = new ConsumableInfo(TWformObject.Instance.tool[0], EditTlType.TWTool, "T3-QO-1"))
                {
                    page.Show();
                    ProgramFixture.Touch(page, page.RectArray[2]);
                    Assert.Equal("An order request has been sent to \"Order List\"!", Msg(page));
                    Assert.Equal("10", Field("SELECT [Quantity] FROM [OrderPart] WHERE [PartNum]=@p0", "T3-QO-1"));
                    ProgramFixture.Touch(page, page.RectArray[2]);
                    Assert.Equal("This part has been added to the Cart!", Msg(page));
                    Assert.Equal("1", Field("SELECT COUNT(*) FROM [OrderPart] WHERE [PartNum]=@p0", "T3-QO-1"));
                }
            }
            finally
            {
                myStaticVar.ConsumEnabled = consum;
                DropPart("T3-QO-1");
            }
        }

        // C10 rules: refused with the module off, and when on hand plus still on order exceeds the minimum.
        [Fact]
        public void C10_QuickOrderRefusals()
        {
            bool consum = myStaticVar.ConsumEnabled;
            AddPart("T3-QO-2", 3, 6, 10);
            Exec("INSERT INTO [Shipment]([ShipmentID],[QtyReceived],[QtyOrdered],[PartNum],[OrderDate]) VALUES('T3-S1',8,12,@p0,GETDATE())", "T3-QO-2");
            try
            {
                using (ConsumableInfo page = new ConsumableInfo(TWformObject.Instance.tool[0], EditTlType.TWTool, "T3-QO-2"))
                {
                    page.Show();
                    myStaticVar.ConsumEnabled = false;
                    ProgramFixture.Touch(page, page.RectArray[2]);
                    Assert.Equal("\"Consumables\" module is disabled!", Msg(page));
                    myStaticVar.ConsumEnabled = true;
                    ProgramFixture.Touch(page, page.RectArray[2]);   // 3 + (12 - 8) > 6
                    Assert.StartsWith("This part has been ordered!", Msg(page));
                    Assert.Equal("0", Field("SELECT COUNT(*) FROM [OrderPart] WHERE [PartNum]=@p0", "T3-QO-2"));
                    Exec("UPDATE [ToolCarb] SET [MinInventory]=7 WHERE [PartNum]=@p0", "T3-QO-2");
                    ProgramFixture.Touch(page, page.RectArray[2]);   // 3 + 4 = 7: not more than the minimum
                    Assert.Equal("1", Field("SELECT COUNT(*) FROM [OrderPart] WHERE [PartNum]=@p0", "T3-QO-2"));
                }
            }
            finally
            {
                myStaticVar.ConsumEnabled = consum;
                DropPart("T3-QO-2");
            }
        }

        // C5 (with C1 for a CM tool): a common tool made from the Create row of the CM list through the
        // picture pages (3 drilling → 3_1 → 3_1_1), then its diameter saved on CMTlDataFrm.
        [Fact]
        public void C5_CreateCommonToolAndEditItsDiameter()
        {
            int cn = 0;
            try
            {
                using (CMTlListViewFrm list = new CMTlListViewFrm())
                {
                    list.Show();
                    DataGridView dgv = Get<DataGridView>(list, "dgv1");
                    int row = 0;
                    while (Convert.ToString(dgv[9, row].Value) != "Create") row++;
                    cn = Convert.ToInt32(dgv[0, row].Value);
                    dgv.CurrentCell = dgv[9, row];
                    new Dialogs().On<WarnForm>(f => Touch(f, 1)).Run(() => Call(list, "dgv1_CellClick", dgv, new DataGridViewCellEventArgs(9, row)));
                }
                using (TlTypeSel sel = new TlTypeSel())
                {
                    sel.Show();
                    new Dialogs().On<PicL1Frm>(f => Touch(f, 4)).On<PicL2Frm>(f => Touch(f, 4)).On<PicL4Frm>(f => Touch(f, 0))
                        .Run(() => Touch(sel, 5));
                }
                Assert.Equal("CMTlDataFrm", TWformObject.Run);
                Assert.Equal("Drill", Field("SELECT [Name] FROM [CMTool] WHERE [ToolID]=@p0", "C" + cn));

                using (CMTlDataFrm page = new CMTlDataFrm())
                {
                    page.Show();
                    Call(page, "TlDia_Click", null, EventArgs.Empty);
                    ((TextBox)Get(page, "NewValueDia")).Text = "6.35";
                    ProgramFixture.Touch(page, page.RectArray[0]);
                    Assert.Equal("", Msg(page));
                }
                Assert.Equal(6.35m, decimal.Parse(Field("SELECT [Dia] FROM [CMTool] WHERE [ToolID]=@p0", "C" + cn), System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(6.35m, TWformObject.Instance.comTool[cn - 1].Dia);

                // Picked for a holder on the list sorted by number, highest first: the tool of the row picked.
                using (CMTlListViewFrm list = new CMTlListViewFrm(true))
                {
                    list.Show();
                    DataGridView dgv = Get<DataGridView>(list, "dgv1");
                    dgv.Sort(dgv.Columns[0], System.ComponentModel.ListSortDirection.Descending);
                    int row = 0;
                    while (Convert.ToInt32(dgv[0, row].Value) != cn) row++;
                    CellClick(list, "dgv1", 1, row);
                    Touch(list, 2);
                    Assert.Equal("", Msg(list));
                    Assert.Equal(cn, list.AssgnCMTn);
                }

                // A first diameter that fails to save (the row is gone, deleted at another station)
                // leaves the tool as it was: no diameter, "No Data".
                CMTool ct = TWformObject.Instance.comTool[cn - 1];
                ct.Dia = 0; ct.UseStatus = "No Data";
                Exec("DELETE FROM [CMTool] WHERE [ToolID]=@p0", "C" + cn);
                using (CMTlDataFrm page = new CMTlDataFrm())
                {
                    page.Show();
                    Call(page, "TlDia_Click", null, EventArgs.Empty);
                    ((TextBox)Get(page, "NewValueDia")).Text = "6.35";
                    ProgramFixture.Touch(page, page.RectArray[0]);
                    Assert.Equal("Failed to save data!", Msg(page));
                }
                Assert.Equal(0m, ct.Dia);
                Assert.Equal("No Data", ct.UseStatus);
            }
            finally
            {
                foreach (string table in new[] { "CMTool", "CMTlCarbDetail", "CMTBanner" })
                    try { Exec("DELETE FROM [" + table + "] WHERE [ToolID]=@p0", "C" + cn); } catch (SqlException) { }
                if (cn > 0)
                {
                    TWformObject.Instance.comTool[cn - 1] = new CMTool();
                    TWformObject.Instance.comTool[cn - 1].CopyDataFromCMTool(TWformObject.Instance.EmptyCMTool);
                }
            }
        }

        // C4: an alias tool's own length typed on TlDataAlias and saved; its master keeps its length.
        [Fact]
        public void C4_EditAliasLength()
        {
            const int master = 306, slave = 307;
            TWformObject.Run = "";
            try
            {
                MakeAlias(master, slave);
                myStaticVar.TlNumChosen = slave;
                TlDataAlias.CallClassType = "TW40";
                using (TlDataAlias page = new TlDataAlias())
                {
                    page.Show();
                    Call(page, "TlLength_Click", null, EventArgs.Empty);
                    ((TextBox)Get(page, "NewValueLen")).Text = "79.8";
                    ProgramFixture.Touch(page, page.RectArray[0]);
                    Assert.Equal("", Msg(page));
                }
                Assert.Equal(79.8m, decimal.Parse(Field("SELECT [Length] FROM [Tool] WHERE [ToolID]=@p0", "MA" + slave), System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(80m, decimal.Parse(Field("SELECT [Length] FROM [Tool] WHERE [ToolID]=@p0", "MA" + master), System.Globalization.CultureInfo.InvariantCulture));

                // A first length that fails to save (the row is gone, deleted at another station)
                // leaves the alias as it was: no length, "No Data".
                Tool alias = TWformObject.Instance.tool[slave - 1];
                alias.Length = 0; alias.UseStatus = "No Data";
                Exec("DELETE FROM [Tool] WHERE [ToolID]=@p0", "MA" + slave);
                using (TlDataAlias page = new TlDataAlias())
                {
                    page.Show();
                    Call(page, "TlLength_Click", null, EventArgs.Empty);
                    ((TextBox)Get(page, "NewValueLen")).Text = "79.8";
                    ProgramFixture.Touch(page, page.RectArray[0]);
                    Assert.Equal("Failed to save data!", Msg(page));
                }
                Assert.Equal(0m, alias.Length);
                Assert.Equal("No Data", alias.UseStatus);
            }
            finally
            {
                TWformObject.Run = "";
                DropTool(slave);
                DropTool(master);
            }
        }

        #region Helpers
        /// <summary>A master with data ("OK") and an alias of it made by TWPanelFn.CreateAliasTlOHd (the end of C2).</summary>
        private static void MakeAlias(int master, int slave)
        {
            string act = myStaticVar.SelTlTypeAct;
            MakeOkMaster(master);
            Label msg = new Label();
            using (Form host = new Form())
            using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort())
            {
                Dialogs d = new Dialogs();
                d.On<PicL4Frm>(f => ProgramFixture.Touch(f, f.RectArray[0]));
                d.Run(() => TWPanelFn.CreateAliasTlOHd(master, slave, TWformObject.Instance.tool, host, port, msg, "TW40"));
            }
            myStaticVar.SelTlTypeAct = act;
            Assert.Equal("", msg.Text);
        }

        /// <summary>A master as MakeMaster leaves it, with its size saved (status "OK").</summary>
        private static void MakeOkMaster(int tn)
        {
            MakeMaster(tn);
            Tool m = TWformObject.Instance.tool[tn - 1];
            m.Dia = 10; m.Length = 80; m.UseStatus = "OK";
            Exec("UPDATE [Tool] SET [Dia]=10,[Length]=80,[LenNoHd]=80,[UseStatus]='OK' WHERE [ToolID]=@p0", "MA" + tn);
        }

        /// <summary>Empty slot touched on the wall's list as Master, "alias" chosen, then pick on the list of masters and holders.</summary>
        private static void AliasFromList(int slot, Action<MasterTlHdListFrm> pick)
        {
            using (TWListViewFrm wall = new TWListViewFrm(false))
            {
                wall.Show();
                DataGridView g = Get<DataGridView>(wall, "dgv1");
                int row = 0;
                while (Convert.ToInt32(g[(int)WhatColContains.IntegerTn, row].Value) != slot) row++;
                new Dialogs().On<WarnForm>(w => Touch(w, 1)).On<YesNoSmalFrm>(y => Touch(y, 1)).On<GuideMessage>(m => Touch(m, 1))
                    .On<MasterTlHdListFrm>(l => { pick(l); if (l.Visible) l.Close(); }).On<PicL4Frm>(f => Touch(f, 0))
                    .Run(() => CellClick(wall, "dgv1", (int)WhatColContains.ImageToBeShown, row));
            }
        }

        private static void AddPart(string part, int onHand, int min, int max)
        {
            DropPart(part);
            Exec("INSERT INTO [ToolCarb]([PartNum],[Type],[Bin],[OnHand],[MinInventory],[MaxOrder],[EnableOrder]) VALUES(@p0,'Drill','B1',@p1,@p2,@p3,'Yes')",
                part, onHand, min, max);
        }

        private static void DropPart(string part)
        {
            foreach (string table in new[] { "OrderPart", "Shipment", "ToolCarb" })
                Exec("DELETE FROM [" + table + "] WHERE [PartNum]=@p0", part);
        }

        /// <summary>A master tool (or a holder, as TlTypeSel's track holder area sets it) made in an
        /// empty slot by the picture page's own save (as C1 ends).</summary>
        private static void MakeMaster(int tn, bool holder = false)
        {
            string pic = holder ? "16_1_1" : "1_1_1";
            string act = myStaticVar.SelTlTypeAct;
            myStaticVar.SelTlTypeAct = "CreatMstTl";
            TlTypeSel.CreateTlHolder = holder;
            try
            {
                using (PicL4Frm f = new PicL4Frm(tn.ToString(), tn, pic, 0))
                {
                    f.Show();
                    ProgramFixture.Touch(f, f.RectArray[0]);
                    Assert.True(f.SelectAct, Msg(f));
                }
            }
            finally { myStaticVar.SelTlTypeAct = act; TlTypeSel.CreateTlHolder = false; }
            Assert.Equal("Master", Field(holder ? "SELECT [Alias] FROM [TlHolder] WHERE [TlHdID]=@p0" : "SELECT [Alias] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn));
        }

        private static TlData OpenTlData(int tn)
        {
            myStaticVar.TlNumChosen = tn;
            TlData.CallClassType = "TW40";
            TlData page = new TlData();
            page.Show();
            return page;
        }

        /// <summary>Length, then Dia touched (the page for both), the values typed in their boxes.</summary>
        private static void SetLenDia(TlData page, string len, string dia)
        {
            Call(page, "TlLength_Click", null, EventArgs.Empty);
            Call(page, "TlDia_Click", null, EventArgs.Empty);
            ((TextBox)Get(page, "NewValueLen")).Text = len;
            ((TextBox)Get(page, "NewValueDia")).Text = dia;
        }

        /// <summary>The statics each test changes, put back after it.</summary>
        private static readonly List<Action> undo = new List<Action>();

        public void Dispose()
        {
            for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
            undo.Clear();
        }

        private static string Field(string sql, params object[] args)
        {
            object o = One(sql, args);
            return o == null || o is DBNull ? null : Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Empties a wall slot again: its rows and its in-memory tool.</summary>
        private static void DropTool(int tn)
        {
            foreach (string table in new[] { "MachingData", "Tool", "MstTlData", "CompBanner", "ToolCarbDetail", "TlAssembly", "WearOffset", "TlHolder" })
                foreach (string column in new[] { "ToolID", "TlHdID" })
                    try { Exec("DELETE FROM [" + table + "] WHERE [" + column + "]=@p0", "MA" + tn); } catch (SqlException) { }
            TWformObject.Instance.tool[tn - 1] = new Tool();
            TWformObject.Instance.tool[tn - 1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
        }
        #endregion
    }
}
