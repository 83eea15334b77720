/*
 * Drives the tool-wall pages, search and status pages, common and bin tool lists, and the delete
 * and move jobs through the program's own forms and static functions, against the program's
 * database. Each test seeds rows with SQL, loads them into the in-memory slot arrays of
 * TWformObject.Instance through the SQLFunctions loaders, then acts through touches, direct
 * handler calls, grid cell clicks or scripted dialogs. It then checks database rows, the in-memory
 * tool objects, the form's message and the routing value TWformObject.Run. Run, myStaticVar and
 * the other static values are shared by the whole process, so each test saves the ones it changes
 * and restores them, and deletes its seeded rows, in a finally block. The xUnit collection
 * attribute keeps these tests from running in parallel with other tests in the "Program"
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.Settings;
using CaldeVo.ToolStatus;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // B1-B10, C11-C13: the tool wall, its search and status pages, common and bin tools, and the
    // Master's delete and move jobs, through the program's own forms and functions.
    [Collection("Program")]
    public class ToolWallTests
    {
        /// <summary>
        /// The fixture is only read by C13, which reloads the program's settings from fx.App.
        /// </summary>
        private readonly ProgramFixture fx;
        public ToolWallTests(ProgramFixture fx) { this.fx = fx; }

        #region Helpers

        /// <summary>A master (or alias) wall tool MA&lt;tn&gt; as PicL4Frm.Save leaves it, loaded as ProgramRun loads it.</summary>
        private static Tool AddTool(int tn, string name, decimal dia, decimal len, string status = "OK", string alias = "Master", string group = null)
        {
            // The tool ID is "MA" plus the slot number, so slot 22 becomes "MA22". RemoveTool and
            // the SQL checks in the tests rely on this form.
            string id = "MA" + tn;
            // Every seeded tool has MachTlType 'MA' and the user 'Master'. A master tool passes no
            // group, so its ToolGroup is its own ID. An alias passes its master's ID, and the
            // delete and move tests find a whole family through that ToolGroup.
            Exec("INSERT INTO [Tool]([ToolID],[ToolNum],[Name],[Dia],[Length],[UseStatus],[Description],[Picture],[Alias],[ToolGroup],[MachTlType],[ToolType],[Username],[LenNoHd]) " +
                 "VALUES(@p0,@p1,@p2,@p3,@p4,@p5,'',@p6,@p7,@p8,'MA','Milling','Master',0)",
                 id, tn, name, dia, len, status, "Dr_1.jpg", alias, group ?? id);
            // Only a master gets an MstTlData row. An alias seeded here has none.
            if (alias == "Master")
                Exec("INSERT INTO [MstTlData]([ToolID],[TlPicID],[SpdlCW],[SpdlCool],[FloodCool]) VALUES(@p0,'EM',1,0,0)", id);
            // Slots are numbered from 1 and the array from 0, so slot tn loads into index tn-1:
            // slot 22 lands in tool[21], which B4 then reads. The returned object is the one the
            // program's forms use, so a test holding it sees later changes.
            SQLFunctions.InputToolData(TWformObject.Instance.tool[tn - 1], id);
            return TWformObject.Instance.tool[tn - 1];
        }

        /// <summary>
        /// Deletes the tool's MstTlData, NotReturnedTl and Tool rows, in that order. It then resets
        /// the slot in memory so the next test finds an empty slot.
        /// </summary>
        private static void RemoveTool(int tn)
        {
            string id = "MA" + tn;
            foreach (string table in new[] { "MstTlData", "NotReturnedTl", "Tool" })
                Exec("DELETE FROM [" + table + "] WHERE [ToolID]=@p0", id);
            // The slot gets a new object instead of the old one being cleared. A Tool reference
            // that a test got from AddTool therefore keeps the values it last had.
            TWformObject.Instance.tool[tn - 1] = new Tool();
            TWformObject.Instance.tool[tn - 1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
        }


        /// <summary>
        /// Seeds a common tool "C&lt;tn&gt;" of type CM40 with the given quantity. InputCMTlData
        /// takes no ID and reloads the common tools as a whole, and the tool is then read back from
        /// index tn-1.
        /// </summary>
        private static CMTool AddCMTool(int tn, string name, int qty)
        {
            Exec("INSERT INTO [CMTool]([ToolID],[ToolNum],[CMType],[Name],[Dia],[Len],[UseStatus],[Description],[Picture],[ToolType],[Qty],[AssignTlHd]) " +
                 "VALUES(@p0,@p1,'CM40',@p2,0.5,2,'OK','','Dr_1.jpg','Drilling',@p3,0)", "C" + tn, tn, name, qty);
            SQLFunctions.InputCMTlData();
            return TWformObject.Instance.comTool[tn - 1];
        }

        /// <summary>
        /// Mirrors RemoveTool for common tools: it deletes the row and resets slot tn-1 to a copy
        /// of EmptyCMTool.
        /// </summary>
        private static void RemoveCMTool(int tn)
        {
            Exec("DELETE FROM [CMTool] WHERE [ToolID]=@p0", "C" + tn);
            TWformObject.Instance.comTool[tn - 1] = new CMTool();
            TWformObject.Instance.comTool[tn - 1].CopyDataFromCMTool(TWformObject.Instance.EmptyCMTool);
        }

        /// <summary>A grid cell click as the DataGridView raises it.</summary>
        private static void CellClick(Form f, string grid, string handler, int col, int row)
        {
            // The grid's current cell is set before the handler runs, so a handler that reads
            // CurrentCell instead of the event's indices sees the same cell.
            DataGridView dgv = Get<DataGridView>(f, grid);
            dgv.CurrentCell = dgv[col, row];
            // The named handler is called directly, with the grid as sender, as the click event
            // would call it.
            Call(f, handler, dgv, new DataGridViewCellEventArgs(col, row));
        }

        #endregion

        // B1: the list view of the wall shows each slot of the licensed panels and the tool in it.
        [Fact]
        public void B1_ListViewShowsTheToolsOfTheWall()
        {
            // Slot 5 is expected on grid row 4, because rows are numbered from 0.
            AddTool(5, "Endmill 1/2", 0.5m, 3.25m);
            try
            {
                using (TWListViewFrm f = new TWListViewFrm(false))
                {
                    f.Show();
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    Assert.Equal("", Msg(f));
                    Assert.Equal(60, dgv.RowCount); // one panel of 60 slots (not a Hardware install)
                    Assert.Equal("Endmill 1/2", dgv[(int)WhatColContains.NameToBeShown, 4].Value);
                    Assert.Equal(3.25m, dgv[(int)WhatColContains.LenToBeShown, 4].Value);
                    Assert.Equal("OK", dgv[(int)WhatColContains.UseStatus, 4].Value);
                    // Row 3 is slot 4, which holds no tool, so its name cell is expected to be an
                    // empty string.
                    Assert.Equal("", dgv[(int)WhatColContains.NameToBeShown, 3].Value);
                    f.Close();
                }
            }
            finally { RemoveTool(5); }
        }

        // B2: the main page hands the wall over through Run as the form loop runs it; a touched master
        // tool opens TlData, an alias TlDataAlias, a holder TlHdFrm, an empty slot (Master) the create
        // pages, and the wall's search its search centre.
        [Fact]
        public void B2_MainPageWallOpensTheTouchedTool()
        {
            // Run and TWView are shared statics changed by this test, so they are saved here and
            // restored in the finally block.
            string run = TWformObject.Run, view = myStaticVar.TWView;
            AddTool(6, "Drill 6", 0.25m, 4m);
            // Slot 7 is an alias of the master in slot 6: its status is "OK", its alias is "Slave"
            // and its group is MA6.
            AddTool(7, "Drill 6 alias", 0.25m, 4.1m, "OK", "Slave", "MA6");
            // Slot 8 gets a tool holder instead of a tool, loaded through InputTlHdData for the MA
            // tool type. Slot 9 stays empty.
            Exec("INSERT INTO [TlHolder]([TlHdID],[TlNum],[Name],[MachTlType],[UseStatus],[TlAssembly],[Alias],[ToolGroup]) VALUES('MA8',8,'Collet','MA','OK',1,'Master','MA8')");
            SQLFunctions.InputTlHdData("MA");
            try
            {
                myStaticVar.TWView = "IconView";
                TWformObject.Run = "MainForm";
                // Touch 4 on the main page must leave Run at "TW40", the standard wall.
                using (MyBaseForm m = Next()) { m.Show(); Touch(m, 4); }
                Assert.Equal("TW40", TWformObject.Run);
                // The expected pages are indexed by tn-6: slot 6 (master) opens TlData, 7 (alias)
                // TlDataAlias, 8 (holder) TlHdFrm, and 9 (empty) TlTypeSel.
                string[] pages = { "TlData", "TlDataAlias", "TlHdFrm", "TlTypeSel" };
                for (int tn = 6; tn <= 9; tn++)
                {
                    // Each pass moves Run to a tool page, so Run is set back to the wall before
                    // the next slot is tried.
                    TWformObject.Run = "TW40";
                    // The empty-slot path may raise a WarnForm or a YesNoSmalFrm. The script
                    // answers any WarnForm with touch 1 and any YesNoSmalFrm with Yes.
                    using (new Dialogs().On<WarnForm>(w => Touch(w, 1)).On<YesNoSmalFrm>(Yes))
                    using (MyBaseForm w = Next())
                    {
                        w.Show();
                        // Button index tn-1 is slot tn, for the same reason as the tool array.
                        Get<Button[]>(w, "BttnArray")[tn - 1].PerformClick();
                        // Waits for Run to change, since the click may change it after
                        // PerformClick has returned.
                        Until(() => TWformObject.Run != "TW40");
                    }
                    Assert.Equal(pages[tn - 6], TWformObject.Run);
                    using (MyBaseForm p = Next())
                    {
                        p.Show();
                        // The create page reached from the empty slot labels the slot number
                        // "ToolWallNum", while the tool and holder pages use "TlWallNum".
                        Assert.Equal(tn.ToString(), Get<Label>(p, tn == 9 ? "ToolWallNum" : "TlWallNum").Text);
                    }
                }
                TWformObject.Run = "TW40";
                using (MyBaseForm w = Next())
                {
                    w.Show();
                    // Header rectangle 3 of the wall must open the search centre.
                    TouchPanel(w, "TWheadpanel_Click", Rect(w, "RectArray", 3));
                }
                Assert.Equal("TlSrchCenter", TWformObject.Run);
            }
            finally
            {
                // Only RemoveTool runs for slot 8. It resets the in-memory slot, while the holder
                // row itself is deleted by its ID.
                TWformObject.Run = run; myStaticVar.TWView = view;
                Exec("DELETE FROM [TlHolder] WHERE [TlHdID]='MA8'");
                RemoveTool(8); RemoveTool(7); RemoveTool(6);
            }
        }

        // B2: a barcode "A<n>" opens the tool page of slot n of the A wall; other walls and bad codes are refused.
        [Fact]
        public void B2_BarcodeOpensTheToolPage()
        {
            // Only Run is saved here. TlNumChosen and TlData.CallClassType, which the scans
            // change, are not restored by this test.
            string run = TWformObject.Run;
            AddTool(6, "Drill 6", 0.25m, 4m);
            AddTool(7, "Drill 6 alias", 0.25m, 4.1m, "OK", "Slave", "MA6");
            try
            {
                using (Form f = new Form())
                using (SerialPort port = new SerialPort())
                {
                    Label msg = new Label();
                    // "A6" names wall A, slot 6. Slot 6 is a master, so the scan must clear the
                    // message, route Run to TlData, choose tool 6 and record TW40 as the page's
                    // caller.
                    TWPanelFn.HandleScanData("A6", null, f, port, msg, typeof(TW40).Name, false);
                    Assert.Equal("", msg.Text);
                    Assert.Equal(typeof(TlData).Name, TWformObject.Run);
                    Assert.Equal(6, myStaticVar.TlNumChosen);
                    Assert.Equal(typeof(TW40).Name, TlData.CallClassType);
                    // Slot 7 is an alias, so the same scan path routes to TlDataAlias instead.
                    TWPanelFn.HandleScanData("A7", null, f, port, msg, typeof(TW40).Name, false);
                    Assert.Equal(typeof(TlDataAlias).Name, TWformObject.Run);

                    // Run is cleared, so the final assert can show that none of the three refused
                    // scans routed anywhere.
                    TWformObject.Run = "";
                    // The letter B names another wall, so the scan is refused even though slot 6
                    // holds a tool.
                    TWPanelFn.HandleScanData("B6", null, f, port, msg, typeof(TW40).Name, false);
                    Assert.Equal("This tool doesn't belong to this tool wall!", msg.Text);
                    // Slot 0 does not exist, and "A0" counts as a format error rather than an
                    // empty slot.
                    TWPanelFn.HandleScanData("A0", null, f, port, msg, typeof(TW40).Name, false);
                    Assert.Equal("Tool barcode format is wrong!", msg.Text);
                    // A character after the digits also makes the format wrong.
                    TWPanelFn.HandleScanData("A6X", null, f, port, msg, typeof(TW40).Name, false);
                    Assert.Equal("Tool barcode format is wrong!", msg.Text);
                    Assert.Equal("", TWformObject.Run);
                }
            }
            finally
            {
                TWformObject.Run = run;
                RemoveTool(7);
                RemoveTool(6);
            }
        }

        // B1: the real wall (TW40) toggles between status and picture view, keeps to the licensed panels, and a slot opens its tool.
        [Fact]
        public void B1_WallTogglesViewAndOpensATool()
        {
            string run = TWformObject.Run, view = myStaticVar.TWView;
            AddTool(3, "Endmill 3/8", 0.375m, 2.5m);
            try
            {
                using (TW40 f = new TW40(false))
                {
                    f.Show();
                    // The message is passed as the assertion's text, so a failure shows what the
                    // form reported.
                    Assert.True(Msg(f) == "", Msg(f));
                    MyRectangle[] rects = Get<MyRectangle[]>(f, "RectArray");
                    Button tn3 = Get<Button[]>(f, "BttnArray")[2];
                    // The view is forced to IconView first, so the direction of the first toggle
                    // is known.
                    myStaticVar.TWView = "IconView";
                    TouchPanel(f, "TWheadpanel_Click", rects[2]); // toggle to pictures
                    Assert.Equal("RealView", myStaticVar.TWView);
                    // Slot 3's button text is expected to be Aqua in RealView and Black in
                    // IconView.
                    Assert.Equal(System.Drawing.Color.Aqua, tn3.ForeColor);
                    TouchPanel(f, "TWheadpanel_Click", rects[2]);
                    Assert.Equal("IconView", myStaticVar.TWView);
                    Assert.Equal(System.Drawing.Color.Black, tn3.ForeColor);
                    // Right-panel rectangle 4 asks for the next panel. With one panel licensed,
                    // the wall must refuse with a message.
                    TouchPanel(f, "TWRightpanel_Click", rects[4]); // next panel: one panel licensed
                    Assert.Equal("It's already the last panel!", Msg(f));
                    // The slot button's handler is called directly, with slot 3's button as
                    // sender.
                    Call(f, "TN_Click", tn3, EventArgs.Empty);
                    Assert.Equal(typeof(TlData).Name, TWformObject.Run);
                    Assert.Equal(3, myStaticVar.TlNumChosen);
                }
            }
            finally
            {
                TWformObject.Run = run; myStaticVar.TWView = view;
                RemoveTool(3);
            }
        }

        // B1: a Kern wall (MachTaper.TWType) opens from the main page; the pointer on a slot shows its tooltip and the program stays up.
        [Fact]
        public void B1_KernWallShowsTheSlotToolTip()
        {
            string run = TWformObject.Run, view = myStaticVar.TWView;
            AddTool(5, "Endmill 1/2", 0.5m, 3.25m);
            // Setting TWType to 'Kern' for the MA tool type must make the main page route to
            // KernPanelFrm instead of TW40. The finally block writes 'Standard' back.
            Exec("UPDATE [MachTaper] SET [TWType]='Kern' WHERE [MachTlType]='MA'");
            try
            {
                myStaticVar.TWView = "IconView";
                TWformObject.Run = "MainForm";
                using (MyBaseForm m = Next()) { m.Show(); Touch(m, 4); }
                Assert.Equal("KernPanelFrm", TWformObject.Run);
                using (MyBaseForm k = Next())
                {
                    k.Show();
                    // Waits until the Kern form is the active form before the pointer is moved
                    // onto a slot.
                    Assert.True(Until(() => Form.ActiveForm == k));
                    Button tn5 = Get<Button[]>(k, "BttnArray")[4];
                    ToolTip tip = Get<ToolTip>(k, "TWtoolTip");
                    Call(tn5, "OnMouseEnter", EventArgs.Empty); // the wall sets the slot's tip
                    Call(tn5, "OnMouseEnter", EventArgs.Empty); // the tip starts its timer
                    Assert.True(Until(() => Get<Control>(tip, "tooltip_window").Visible)); // Mono's tip window, after the timer's tick
                    // The tip text must include the tool's name as the wall formats it.
                    Assert.Contains("Name: Endmill 1/2", tip.GetToolTip(tn5));
                }
            }
            finally
            {
                TWformObject.Run = run; myStaticVar.TWView = view;
                Exec("UPDATE [MachTaper] SET [TWType]='Standard' WHERE [MachTlType]='MA'");
                RemoveTool(5);
            }
        }

        // B3: the search centre lists the wall's tools of a chosen type and opens the one touched.
        [Fact]
        public void B3_SearchCentreFindsToolsByTypeAndOpensOne()
        {
            // The search centre's CallClassType is static, so it is saved with Run.
            string run = TWformObject.Run, caller = TlSrchCenter.CallClassType;
            AddTool(11, "Drill", 0.25m, 3m);
            AddTool(12, "Tap", 0.3m, 3m);
            try
            {
                // The search centre is set up as if it had been opened from the list view.
                TlSrchCenter.CallClassType = typeof(TWListViewFrm).Name;
                using (TlSrchCenter f = new TlSrchCenter(false))
                using (Dialogs script = new Dialogs().On<TlTypeListFrm>(d =>
                {
                    // The script looks for the "Drill" row by its text, so it does not depend on
                    // the row order of the type list.
                    DataGridView list = Get<DataGridView>(d, "TlTypeDgv");
                    for (int i = 0; i < list.RowCount; i++)
                        if ((string)list[0, i].Value == "Drill") { CellClick(d, "TlTypeDgv", "TlTypeDgv_CellClick", 0, i); break; }
                }))
                {
                    f.Show();
                    MyRectangle[] mine = Get<MyRectangle[]>(f, "myRectArray");
                    // Of the two seeded tools, only slot 11 is expected under the Drill type. The
                    // counts here assume the wall holds no other tools.
                    ProgramFixture.Touch(f, mine[0]); // local tools by type
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    Assert.Equal("", Msg(f));
                    Assert.Equal(1, dgv.RowCount);
                    Assert.Equal(11, Convert.ToInt32(dgv[0, 0].Value));
                    // Rectangle 1 lists all local tools, so both seeded tools must appear.
                    ProgramFixture.Touch(f, mine[1]); // all local tools
                    Assert.Equal(2, dgv.RowCount);
                    // Row 1 of the full list is slot 12, and a click in column 1 must open its
                    // tool page.
                    CellClick(f, "dgv1", "dgv1_CellClick", 1, 1);
                    Assert.Equal(typeof(TlData).Name, TWformObject.Run);
                    Assert.Equal(12, myStaticVar.TlNumChosen);
                }
            }
            finally
            {
                TWformObject.Run = run; TlSrchCenter.CallClassType = caller;
                RemoveTool(11); RemoveTool(12);
            }
        }

        // B4: a measured length finds the wall's tools within the tool tolerance, nearest first shown, and its length can be saved.
        [Fact]
        public void B4_FindToolByMeasuredLengthAndSaveIt()
        {
            // Lengths are chosen around the search value 3.004 with tolerance 0.005. 3.000 is
            // 0.004 away and 3.007 is 0.003 away, both inside; 3.020 is 0.016 away, outside.
            AddTool(21, "Endmill A", 0.5m, 3.000m);
            AddTool(22, "Endmill B", 0.5m, 3.007m);
            AddTool(23, "Endmill C", 0.5m, 3.020m);
            try
            {
                using (SearchTlFrm f = new SearchTlFrm())
                {
                    f.Show();
                    Get<TextBox>(f, "LenValueBox").Text = "3.004"; // as keyed or read from the presetter
                    ProgramFixture.Touch(f, f.RectArray[0]); // search (tolerance 0.005)
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    // So two rows are expected, listed by slot number: 21, then 22.
                    Assert.Equal(2, dgv.RowCount);
                    Assert.Equal("21", dgv[0, 0].Value);
                    Assert.Equal("22", dgv[0, 1].Value);
                    // Slot 22 is 0.003 away against 0.004 for slot 21, so it is shown as the
                    // nearest.
                    Assert.Equal("22", Get<Label>(f, "ToolWallNum").Text); // the nearest
                    Assert.True(Get<Control>(f, "SavePicBox").Visible);
                    // The save asks for confirmation, which the script answers Yes.
                    using (new Dialogs().On<YesNoForm>(Yes))
                        Call(f, "SavePicBox_Click", f, EventArgs.Empty);
                    Assert.Equal("Saved!", Msg(f));
                    // The saved length replaces 3.007 both in the database row and in the
                    // in-memory tool at index 21, which is slot 22.
                    Assert.Equal(3.004m, Convert.ToDecimal(One("SELECT [Length] FROM [Tool] WHERE [ToolID]='MA22'")));
                    Assert.Equal(3.004m, TWformObject.Instance.tool[21].Length);

                    // A length of 5 is at least 1.98 away from every seeded tool. The search must
                    // report no result and empty the grid.
                    Get<TextBox>(f, "LenValueBox").Text = "5";
                    ProgramFixture.Touch(f, f.RectArray[0]);
                    Assert.Equal("No result found!", Msg(f));
                    Assert.Equal(0, dgv.RowCount);
                }
            }
            finally { RemoveTool(21); RemoveTool(22); RemoveTool(23); }
        }

        // B5: with the shipped settings (3 reports within 365 days either side; asleep after 365 days) the
        // statistics list the tools reported short often enough within the period, the sleepers, and drop
        // reports older than five years.
        [Fact]
        public void B5_StatisticsListShortOfAndSleeperTools()
        {
            // actType is static and is set below, so it is saved and restored in the finally
            // block.
            StatisticFrm.ActionType act = StatisticFrm.actType;
            AddTool(31, "Often short", 0.5m, 3m);
            AddTool(32, "Short now and then", 0.5m, 3m);
            AddTool(33, "Sleeper", 0.5m, 3m);
            try
            {
                DateTime today = DateTime.Today;
                // MA31 is reported short 1, 5 and 9 days ago. That is three reports within the
                // period, which meets the threshold of 3.
                foreach (int d in new[] { 1, 5, 9 })
                    Exec("INSERT INTO [ShortOfTl]([ToolID],[CNCID],[JobFolder],[Date]) VALUES('MA31','MA1','J',@p0)", today.AddDays(-d));
                // MA32 is reported 1, 400, 800 and 2200 days ago. Only one report falls within 365
                // days, so the tool is not listed. The 2200-day report is older than five years,
                // about 1826 days.
                foreach (int d in new[] { 1, 400, 800, 2200 })
                    Exec("INSERT INTO [ShortOfTl]([ToolID],[CNCID],[JobFolder],[Date]) VALUES('MA32','MA1','J',@p0)", today.AddDays(-d));
                // A change date of today keeps MA31 and MA32 off the sleeper list. MA33's date,
                // 400 days back, is past the 365-day limit.
                Exec("UPDATE [Tool] SET [TlChgDate]=@p0 WHERE [ToolID] IN ('MA31','MA32')", today);
                Exec("UPDATE [Tool] SET [TlChgDate]=@p0 WHERE [ToolID]='MA33'", today.AddDays(-400));
                // With no action preset, the form opens without running any list on its own.
                StatisticFrm.actType = StatisticFrm.ActionType.None;
                using (StatisticFrm f = new StatisticFrm())
                {
                    f.Show();
                    ProgramFixture.Touch(f, f.RectArray[10]); // short-of tools
                    Assert.Equal("", Msg(f));
                    DataGridView shortDgv = Get<DataGridView>(f, "dgvShortOfTl");
                    Assert.Equal(1, shortDgv.RowCount);
                    Assert.Equal(31, Convert.ToInt32(shortDgv[0, 0].Value));
                    // After the short-of list runs, MA32 keeps three reports: its 2200-day report
                    // is the one deleted.
                    Assert.Equal(3, Convert.ToInt32(One("SELECT COUNT(*) FROM [ShortOfTl] WHERE [ToolID]='MA32'")));
                    // Rectangle 18 lists the sleepers, and only MA33 must appear.
                    ProgramFixture.Touch(f, f.RectArray[18]); // sleepers
                    DataGridView sleep = Get<DataGridView>(f, "dgvSleepTl");
                    Assert.Equal(1, sleep.RowCount);
                    Assert.Equal(33, Convert.ToInt32(sleep[0, 0].Value));
                }
            }
            finally
            {
                StatisticFrm.actType = act;
                Exec("DELETE FROM [ShortOfTl] WHERE [ToolID] IN ('MA31','MA32')");
                RemoveTool(31); RemoveTool(32); RemoveTool(33);
            }
        }

        // B6: the status page saves the chosen status for the tool and clears its not-returned record.
        [Fact]
        public void B6_StatusChangeIsSavedAndClearsNotReturned()
        {
            string run = TWformObject.Run, caller = TStatus.CallClassType;
            int chosen = myStaticVar.TlNumChosen;
            Tool tool = AddTool(8, "Tap M8", 0.3m, 2.5m);
            try
            {
                // The tool starts with a not-returned record, which the save must delete.
                Exec("INSERT INTO [NotReturnedTl]([ToolID],[CNCID]) VALUES('MA8','MA1')");
                myStaticVar.TlNumChosen = 8;
                // The caller is set to TlData, so Run must point back to TlData after the save.
                TStatus.CallClassType = typeof(TlData).Name;
                using (TStatus f = new TStatus())
                {
                    f.Show();
                    // Touching Broken only picks the status, so the row must still read OK until
                    // Save is touched.
                    ProgramFixture.Touch(f, f.RectArray[10]); // Broken
                    Assert.Equal("OK", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA8'"));
                    ProgramFixture.Touch(f, f.RectArray[0]); // Save
                    Assert.Equal("", Msg(f));
                }
                // After the save, both the database row and the in-memory tool returned by AddTool
                // must read Broken.
                Assert.Equal("Broken", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA8'"));
                Assert.Equal("Broken", tool.UseStatus);
                Assert.Equal(0, Convert.ToInt32(One("SELECT COUNT(*) FROM [NotReturnedTl] WHERE [ToolID]='MA8'")));
                Assert.Equal(typeof(TlData).Name, TWformObject.Run);
            }
            finally
            {
                TWformObject.Run = run; TStatus.CallClassType = caller; myStaticVar.TlNumChosen = chosen;
                RemoveTool(8);
            }
        }
        // B6: a tool in the tray may only go back to OK, and a tool without sizes is shown as No Data after a save.
        [Fact]
        public void B6_StatusRulesForTrayAndToolsWithoutSizes()
        {
            string run = TWformObject.Run, caller = TStatus.CallClassType;
            int chosen = myStaticVar.TlNumChosen;
            // The tool starts "In Tray" with a diameter of 0, which serves as a tool without
            // sizes.
            Tool tool = AddTool(9, "Spot drill", 0m, 2m, "In Tray");
            try
            {
                myStaticVar.TlNumChosen = 9;
                TStatus.CallClassType = typeof(TlData).Name;
                using (TStatus f = new TStatus())
                {
                    f.Show();
                    // Service is refused while the tool is in the tray, and the picked status
                    // stays "In Tray".
                    ProgramFixture.Touch(f, f.RectArray[11]); // Service
                    Assert.Equal("Not allowed to change tool status when the tool is 'In Tray'!", Msg(f));
                    Assert.Equal("In Tray", f.tlStatusStr);
                    // OK is the one change accepted from "In Tray".
                    ProgramFixture.Touch(f, f.RectArray[19]); // OK
                    Assert.Equal("OK", f.tlStatusStr);
                    ProgramFixture.Touch(f, f.RectArray[0]);
                }
                // The database stores the status picked, OK, while the in-memory tool shows "No
                // Data", because it has no diameter.
                Assert.Equal("OK", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA9'"));
                Assert.Equal("No Data", tool.UseStatus);
            }
            finally
            {
                TWformObject.Run = run; TStatus.CallClassType = caller; myStaticVar.TlNumChosen = chosen;
                RemoveTool(9);
            }
        }

        // B7: the common-tool list shows the common tools and opens the one touched.
        [Fact]
        public void B7_CommonToolListOpensTheTool()
        {
            string run = TWformObject.Run;
            int chosen = myStaticVar.CMTlNumChosen;
            // Common slot 3 is expected on grid row 2.
            AddCMTool(3, "Common drill", 4);
            try
            {
                using (CMTlListViewFrm f = new CMTlListViewFrm())
                {
                    f.Show();
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    Assert.Equal("", Msg(f));
                    // Column 2 holds the name and column 9 the status.
                    Assert.Equal("Common drill", dgv[2, 2].Value);
                    Assert.Equal("OK", dgv[9, 2].Value);
                    // A click in column 1 of row 2 must open the common tool page for tool 3.
                    CellClick(f, "dgv1", "dgv1_CellClick", 1, 2);
                    Assert.Equal(typeof(CMTlDataFrm).Name, TWformObject.Run);
                    Assert.Equal(3, myStaticVar.CMTlNumChosen);
                }
            }
            finally
            {
                TWformObject.Run = run; myStaticVar.CMTlNumChosen = chosen;
                RemoveCMTool(3);
            }
        }

        // B8: the bin-tool list keeps its BT0 placeholder; its Create row makes a bin tool through the picture
        // pages on the shipped catalogue (5 threading → 5_1 → 5_1_3 tap), which the list then shows, and the
        // tool's quantity is set.
        [Fact]
        public void B8_BinToolCreatedFromTheListAndItsQuantitySet()
        {
            // KeepStatics is mapped over the five types that the create flow changes. Each
            // returned action restores one type's statics in the finally block.
            Action[] statics = Array.ConvertAll(new[] { typeof(myStaticVar), typeof(TWformObject), typeof(TlTypeSel), typeof(BinTlListViewFrm), typeof(BinTlDataFrm) }, KeepStatics);
            // bt starts at 0, so if the test fails early the cleanup deletes "BT0". The list test
            // shows that "BT0" is the placeholder row.
            int bt = 0;
            try
            {
                using (BinTlListViewFrm f = new BinTlListViewFrm())
                {
                    f.Show();
                    Assert.Equal("", Msg(f));
                    // The placeholder row BT0 with ToolNum 0 must still exist once the list has
                    // loaded.
                    Assert.Equal(1, Convert.ToInt32(One("SELECT COUNT(*) FROM [BinTool] WHERE [ToolID]='BT0' AND [ToolNum]=0")));
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    // The last row is the Create row, and its column 0 holds the number the new
                    // bin tool will get. That number is kept in bt to find the tool and clean it
                    // up.
                    Assert.Equal("Create", Convert.ToString(dgv[9, dgv.RowCount - 1].Value));
                    bt = Convert.ToInt32(dgv[0, dgv.RowCount - 1].Value);
                    CellClick(f, "dgv1", "dgv1_CellClick", 9, dgv.RowCount - 1);
                }
                Assert.Equal(typeof(TlTypeSel).Name, TWformObject.Run);
                using (TlTypeSel sel = new TlTypeSel())
                {
                    sel.Show();
                    // One touch is scripted for each picture page as it opens, ending with touch 0
                    // on PicL4Frm. This starts from touch 6 on the type page.
                    new Dialogs().On<PicL1Frm>(p => Touch(p, 4)).On<PicL2Frm>(p => Touch(p, 5)).On<PicL4Frm>(p => Touch(p, 0))
                        .Run(() => Touch(sel, 6));
                }
                // Finishing the picture pages must route to the bin tool page.
                Assert.Equal(typeof(BinTlDataFrm).Name, TWformObject.Run);
                using (BinTlListViewFrm f = new BinTlListViewFrm())
                {
                    f.Show();
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    int row = -1;
                    // The new tool's row is found by its number rather than by its place in the
                    // list.
                    for (int i = 0; i < dgv.RowCount; i++)
                        if (Convert.ToInt32(dgv[0, i].Value) == bt) row = i;
                    Assert.Equal("Tap", dgv[2, row].Value);
                    using (new Dialogs().On<BinQtyInputFrm>(d =>
                    {
                        MyRectangle[] r = Get<MyRectangle[]>(d, "myRectArray");
                        // Two touches of rectangle 1 and a confirming rectangle 0 must leave a
                        // quantity of 3.
                        ProgramFixture.Touch(d, r[1]); ProgramFixture.Touch(d, r[1]); ProgramFixture.Touch(d, r[0]);
                    }))
                        CellClick(f, "dgv1", "dgv1_CellClick", 3, row);
                    // The quantity must be 3 both in the BinTool row and in the grid.
                    Assert.Equal(3, Convert.ToInt32(One("SELECT [Qty] FROM [BinTool] WHERE [ToolID]=@p0", "BT" + bt)));
                    Assert.Equal("3", Convert.ToString(dgv[3, row].Value));
                }

                // A first diameter that fails to save (the row is gone, deleted at another station)
                // leaves the tool's status as it was. Without Advanced the new diameter alone would make it "OK".
                myStaticVar.AdvancedVer = false;
                // The page opens on the tool just created, as left in the statics by the create
                // flow.
                using (BinTlDataFrm page = new BinTlDataFrm())
                {
                    page.Show();
                    BinTool t = Get<BinTool>(page, "tool");
                    string status = t.UseStatus;
                    // The row is deleted under the open page, so the next save has nothing to
                    // update.
                    Exec("DELETE FROM [BinTool] WHERE [ToolID]=@p0", "BT" + bt);
                    // This opens diameter entry. The new value is then typed and saved with
                    // rectangle 0.
                    Call(page, "TlDia_Click", null, EventArgs.Empty);
                    Get<TextBox>(page, "NewValueDia").Text = "6.35";
                    ProgramFixture.Touch(page, page.RectArray[0]);
                    Assert.Equal("Failed to save data!", Msg(page));
                    // The in-memory tool keeps its earlier status when the save fails.
                    Assert.Equal(status, t.UseStatus);
                }
            }
            finally
            {
                // Statics are restored before the bin row is deleted.
                foreach (Action a in statics) a();
                Exec("DELETE FROM [BinTool] WHERE [ToolID]=@p0", "BT" + bt);
            }
        }

        // B9: the report lists the tools not returned, with the machine they came from; this wall's tools first with their names.
        [Fact]
        public void B9_NotReturnedReportListsTheTools()
        {
            AddTool(41, "Reamer 1/4", 0.25m, 3m, "In Tray");
            try
            {
                // MB7 belongs to another wall and has no Tool row here. MA41 comes from machine
                // MA2.
                Exec("INSERT INTO [NotReturnedTl]([ToolID],[CNCID]) VALUES('MB7','MB1')");
                Exec("INSERT INTO [NotReturnedTl]([ToolID],[CNCID]) VALUES('MA41','MA2')");
                using (NotRtndTlFrm f = new NotRtndTlFrm())
                {
                    f.Show();
                    Assert.Equal("", Msg(f));
                    DataGridView dgv = Get<DataGridView>(f, "dgv1");
                    Assert.Equal(2, dgv.RowCount);
                    // This wall's tool is listed first although it was inserted second. Its name
                    // comes from its Tool row, and column 3 shows its machine.
                    Assert.Equal("MA41", dgv[0, 0].Value);
                    Assert.Equal("Reamer 1/4", dgv[1, 0].Value);
                    Assert.Equal("MA2", dgv[3, 0].Value);
                    Assert.Equal("MB7", dgv[0, 1].Value);
                    // The count label covers both walls' tools.
                    Assert.Equal("2 tool(s) not returned", Get<Label>(f, "CountLab").Text);
                }
            }
            finally
            {
                Exec("DELETE FROM [NotReturnedTl] WHERE [ToolID] IN ('MB7','MA41')");
                RemoveTool(41);
            }
        }

        // B10: in picker mode the wall refuses what the caller can't take and hands back the tool picked.
        [Fact]
        public void B10_PickerHandsBackAMasterTool()
        {
            // ToolNo is static and set by the pick, so it is saved and restored.
            int old = CodeToSAMConvt.ToolNo;
            AddTool(44, "Drill", 0.25m, 3m);
            AddTool(45, "Drill alias", 0.25m, 3m, "OK", "Slave", "MA44");
            AddTool(46, "Drill broken", 0.25m, 3m, "Broken");
            try
            {
                // ToolNo is cleared first, so the final 44 can only come from this pick.
                CodeToSAMConvt.ToolNo = 0;
                List<string> refusals = new List<string>();
                using (MyBaseForm host = new MyBaseForm())
                using (Dialogs script = new Dialogs().On<TWListViewFrm>(w =>
                {
                    // Row 44 is slot 45, an alias, and the picker refuses it because it is not a
                    // master.
                    CellClick(w, "dgv1", "dgv1_CellClick", 1, 44);
                    refusals.Add(Msg(w));
                    // Row 45 is slot 46, a master marked Broken, which is refused for its status.
                    CellClick(w, "dgv1", "dgv1_CellClick", 1, 45);
                    refusals.Add(Msg(w));
                    // Row 43 is slot 44, an OK master, which the picker accepts and which ends the
                    // list view.
                    CellClick(w, "dgv1", "dgv1_CellClick", 1, 43);
                }))
                {
                    host.Show();
                    Label msg = new Label();
                    // The mode flag is passed by reference, and the call must leave it false when
                    // it returns.
                    myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.CnvtCodeSAMSel, false, msg, host);
                    // A Left of 0 shows that the scripted list view was used.
                    Assert.Equal(0, script.Left);
                }
                Assert.Equal(new[] { "Please choose a master tool!", "Please choose a master tool with \"OK\" or \"In Machine\" status!" }, refusals);
                Assert.Equal(44, CodeToSAMConvt.ToolNo);
                Assert.False(myStaticVar.CnvtCodeSAMSel);
            }
            finally
            {
                CodeToSAMConvt.ToolNo = old;
                RemoveTool(44); RemoveTool(45); RemoveTool(46);
            }
        }

        // C11: the Master deletes a master tool from the wall picker: the tool and its aliases go, their data is kept as a bin tool.
        [Fact]
        public void C11_DeleteMasterToolWithItsAliases()
        {
            AddTool(51, "C11 Drill", 0.25m, 3m);
            // Both tools share a name, so their data must merge into one bin tool with a quantity
            // of 2.
            AddTool(52, "C11 Drill", 0.25m, 3m, "OK", "Slave", "MA51");
            try
            {
                using (MyBaseForm host = new MyBaseForm())
                using (Dialogs script = new Dialogs()
                    .On<TWListViewFrm>(w => CellClick(w, "dgv1", "dgv1_CellClick", 1, 50))
                    .On<YesNoSmalFrm>(Yes))
                {
                    host.Show();
                    // SettDelTool puts the wall into delete mode, and the call must clear it.
                    myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.SettDelTool, false, new Label(), host);
                    Assert.Equal(0, script.Left);
                }
                Assert.False(myStaticVar.SettDelTool);
                // Deleting the master must also delete its alias, since both share the group MA51.
                Assert.Equal(0, Convert.ToInt32(One("SELECT COUNT(*) FROM [Tool] WHERE [ToolGroup]='MA51'")));
                // Slots 51 and 52, at indexes 50 and 51, must show as Empty in memory.
                Assert.Equal("Empty", TWformObject.Instance.tool[50].UseStatus);
                Assert.Equal("Empty", TWformObject.Instance.tool[51].UseStatus);
                Assert.Equal(2, Convert.ToInt32(One("SELECT [Qty] FROM [BinTool] WHERE [Name]='C11 Drill'")));
            }
            finally
            {
                Exec("DELETE FROM [BinTool] WHERE [Name]='C11 Drill'");
                RemoveTool(52); RemoveTool(51);
            }
        }

        // C11: what the delete refuses: an empty slot, a tool in a machine, and a master whose alias is in a machine.
        [Fact]
        public void C11_DeleteRefusesEmptyAndToolsInAMachine()
        {
            AddTool(53, "Mill", 0.5m, 3m);
            // The alias's status "M1T4" is what marks it as being in a machine.
            AddTool(54, "Mill", 0.5m, 3m, "M1T4", "Slave", "MA53");
            AddTool(56, "C11 Keep", 0.5m, 3m);
            try
            {
                using (Form f = new Form())
                {
                    Label msg = new Label();
                    // Slot 55 was never seeded, so it is refused as empty.
                    TWPanelFn.SettingsDelTl(55, TWformObject.Instance.tool, f, msg);
                    Assert.Equal("This tool is an empty tool!", msg.Text);
                    // Slot 54 is the alias in a machine, so the delete refuses it directly.
                    TWPanelFn.SettingsDelTl(54, TWformObject.Instance.tool, f, msg);
                    Assert.Equal("You cannot delete this tool, please remove it from machine first!", msg.Text);
                    // For the master in slot 53, the Yes is given first. The refusal then names
                    // the alias's slot, TW54.
                    using (new Dialogs().On<YesNoSmalFrm>(Yes))
                        TWPanelFn.SettingsDelTl(53, TWformObject.Instance.tool, f, msg);
                    Assert.Equal("Not allowed to delete a master tool! You must first remove its alias tool(s) from machine [TW54]!", msg.Text);
                    // After that Yes, the next confirmation closed with the window's close box deletes nothing.
                    new Dialogs().On<YesNoSmalFrm>(y => y.Close()).Run(() => TWPanelFn.SettingsDelTl(56, TWformObject.Instance.tool, f, msg));
                }
                // None of the three calls may delete anything: both MA53 rows and MA56 remain, and
                // slot 56 still reads OK.
                Assert.Equal(2, Convert.ToInt32(One("SELECT COUNT(*) FROM [Tool] WHERE [ToolGroup]='MA53'")));
                Assert.Equal(1, Convert.ToInt32(One("SELECT COUNT(*) FROM [Tool] WHERE [ToolID]='MA56'")));
                Assert.Equal("OK", TWformObject.Instance.tool[55].UseStatus);
            }
            finally
            {
                // The bin rows for "C11 Keep" are deleted in case the delete went ahead.
                Exec("DELETE FROM [BinTool] WHERE [Name]='C11 Keep'");
                RemoveTool(56); RemoveTool(54); RemoveTool(53);
            }
        }

        // C12: the Master moves a master tool to an empty slot; its aliases follow the new master number.
        [Fact]
        public void C12_MoveToolToAnEmptySlot()
        {
            // Both move slots are static, so they are saved and restored.
            int n1 = MoveTlFrm.ToolNo1, n2 = MoveTlFrm.ToolNo2;
            AddTool(14, "Move me", 0.5m, 3m);
            // Slot 16 is an alias of the master in slot 14. It must follow the master to its new
            // number.
            AddTool(16, "Move me alias", 0.5m, 3m, "OK", "Slave", "MA14");
            try
            {
                using (MoveTlFrm f = new MoveTlFrm())
                {
                    f.Show();
                    MyRectangle[] mine = Get<MyRectangle[]>(f, "myRectArray");
                    // Row 13 is slot 14, the master, and Yes confirms the pick.
                    using (new Dialogs().On<TWListViewFrm>(w => CellClick(w, "dgv1", "dgv1_CellClick", 1, 13)).On<YesNoSmalFrm>(Yes))
                        ProgramFixture.Touch(f, mine[0]); // pick the tool
                    // Row 14 is slot 15, which is empty, so it is the destination.
                    using (new Dialogs().On<TWListViewFrm>(w => CellClick(w, "dgv1", "dgv1_CellClick", 1, 14)))
                        ProgramFixture.Touch(f, mine[1]); // pick the empty slot
                    ProgramFixture.Touch(f, mine[2]); // move
                    Assert.Equal("", Msg(f));
                }
                // After the move, MA14 is gone and MA15 holds the tool at number 15 under its
                // name.
                Assert.Equal(0, Convert.ToInt32(One("SELECT COUNT(*) FROM [Tool] WHERE [ToolID]='MA14'")));
                Assert.Equal("Move me", One("SELECT [Name] FROM [Tool] WHERE [ToolID]='MA15' AND [ToolNum]=15"));
                // The alias keeps its slot, MA16, but its group now points to MA15.
                Assert.Equal("MA15", One("SELECT [ToolGroup] FROM [Tool] WHERE [ToolID]='MA16'"));
                // In memory, index 14 (slot 15) holds the tool and index 13 (slot 14) is Empty.
                // The alias at index 15 now has 15 as its master number.
                Assert.Equal("Move me", TWformObject.Instance.tool[14].TlName);
                Assert.Equal("Empty", TWformObject.Instance.tool[13].UseStatus);
                Assert.Equal(15, TWformObject.Instance.tool[15].MasterTn);
            }
            finally
            {
                MoveTlFrm.ToolNo1 = n1; MoveTlFrm.ToolNo2 = n2;
                // Slot 15 is removed as well, because the move created it.
                RemoveTool(16); RemoveTool(15); RemoveTool(14);
            }
        }

        // C13: a tool page opens a reference table over itself; after a restart with Imperial stored,
        // its size chart hands back the size touched.
        [Fact]
        public void C13_ReferenceTableAndToolSizes()
        {
            using (Form host = new Form())
            {
                host.Show();
                bool shown = false;
                using (new Dialogs().On<TableForm>(t =>
                {
                    // The table counts as shown when it has a background image and no message.
                    // Touching rectangle 0 closes it.
                    shown = t.BackgroundImage != null && Msg(t) == "";
                    ProgramFixture.Touch(t, Get<MyRectangle[]>(t, "RectArray")[0]);
                }))
                    myFunctionModel.myTableFrm("G-Code", host);
                Assert.True(shown);
                // The host form must still be visible after the table closes.
                Assert.True(host.Visible);
            }
            // Keep returns an action that restores the stored UnitType setting.
            Action unit = Keep("MiscString", "UnitType");
            string run = TWformObject.Run, was = myStaticVar.UnitType;
            try
            {
                // "inch" is stored, then the program is loaded again as it loads on start, so the
                // new unit is read.
                SetValue("MiscString", "UnitType", "inch");
                ProgramFixture.LoadAsProgramRun(fx.App);
                AddTool(12, "Drill", 0.25m, 3m);
                myStaticVar.TlNumChosen = 12;
                // The chosen tool and Run are set so that Next() opens the tool page for slot 12.
                TWformObject.Run = "TlData";
                using (MyBaseForm page = Next())
                {
                    page.Show();
                    // The diameter button is clicked first, so the size touched is taken as the
                    // diameter.
                    Call(Get<Control>(page, "TlDiaBttn"), "OnClick", EventArgs.Empty);
                    new Dialogs().On<TlSizeFrm>(f => { Touch(f, 24); Touch(f, 0); }) // 24/64"
                        .Run(() => Call(Get<Control>(page, "ToolTypePic"), "OnClick", EventArgs.Empty));
                    Assert.Equal("", Msg(page));
                    // Touch 24 is 24/64 of an inch: 24 / 64 = 0.375, shown in the new diameter
                    // box.
                    Assert.Equal("0.375", Get<Control>(page, "NewValueDia").Text);
                }
            }
            finally
            {
                // The stored setting is restored first, then the statics, then the seeded tool is
                // removed.
                unit();
                TWformObject.Run = run; myStaticVar.UnitType = was;
                RemoveTool(12);
            }
        }
    }
}
