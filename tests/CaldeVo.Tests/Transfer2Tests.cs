/*
 * Drives the tool-transfer screens end to end against the live program database, its shared static
 * state and its forms, then checks grids, messages, database rows, written files and serial
 * output. Each transfer test builds a throwaway machine MA1 with a Shop, opens a screen, and plays
 * touches and cell clicks on it. Nested dialogs are answered through Dialogs handlers registered
 * before the action that opens them. Shop.Dispose removes the rows, restores the snapshotted files
 * and in-memory machine and tools, and clears the static TlPlacement lists, so later tests in the
 * collection start clean.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Settings;
using CaldeVo.ToolTransfer;
using Xunit;
using Dialogs = CaldeVo.Tests.TestKit.Dialogs;
using Pty = CaldeVo.Tests.TestKit.Pty;

namespace CaldeVo.Tests
{
    // Jobs D4, E2, E4-E7, E9, E10: presetter brand pages, planning tool changes, non-system tools,
    // offset locations, the tool-changer view, sending a file, unloading and resetting machines.
    [Collection("Program")]
    public class Transfer2Tests
    {
        /// <summary>
        /// Shared program fixture; its RunFolder roots the job folders and the pseudo serial ports.
        /// </summary>
        private readonly ProgramFixture fx;
        public Transfer2Tests(ProgramFixture fx) { this.fx = fx; }

        #region helpers
        private static object One(string text, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(myStaticVar.ConnStrTWMDB))
            using (SqlCommand cmd = new SqlCommand(text, c))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                c.Open();
                // The prefix check is case-sensitive, so every query in this class starts with an
                // upper-case SELECT.
                return text.StartsWith("SELECT") ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Machine MA1 (the program's own InsertMachineData) with pockets, wall tools 1..3, and tools/NSTs put in pockets.</summary>
        private sealed class Shop : IDisposable
        {
            /// <summary>
            /// These four fields capture global program state at construction, before the
            /// constructor overwrites it; Dispose puts each value back.
            /// </summary>
            private readonly Machine oldMach = TWformObject.Instance.machine[0];
            private readonly Tool[] oldTools = new Tool[3];
            private readonly int oldMachNo = TTBaseFrm.MachNo;
            private readonly string oldCall = TTBaseFrm.CallClassType, oldRun = TWformObject.Run;
            /// <summary>
            /// The O007 files for MA1 that the unload and reset screens write are snapshotted here
            /// and restored on Dispose.
            /// </summary>
            private static readonly string[] Files = Array.ConvertAll(new[] { "O007_MA1.SAM", "O007_MA1LDR.SAM", "PrintSetup_MA1.SAM" },
                f => Path.Combine(Directory.GetCurrentDirectory(), "C:/SAM/Files", f));
            /// <summary>
            /// Maps each watched path to its text before the test, or to null when the file did not
            /// exist.
            /// </summary>
            private readonly Dictionary<string, string> files = new Dictionary<string, string>();
            /// <summary>
            /// Reads slot 0 live, so it returns the Machine the constructor loaded, not the one it
            /// saved.
            /// </summary>
            public Machine Mach { get { return TWformObject.Instance.machine[0]; } }
            public Shop(int pockets, bool dataTransOn = false, string port = "COM1")
            {
                // The machine must be created, or the test stops here. The port and dataTransOn
                // arguments let the send tests route output to a pseudo-terminal.
                Assert.True(SQLFunctions.InsertMachineData("MA1", 1, "VF2", "Haas", "MA", port, 10m, pockets, "", false, "", "", false,
                    9600, Parity.None, 8, StopBits.One, Handshake.None, "Default", false, false, false, false, 0, 0, 0,
                    dataTransOn, false, 1m, false, 80m, "Dual", "Tradition", 300m, false));
                // Taken before any screen can write these files, so Dispose can restore the true
                // prior state.
                foreach (string f in Files) files[f] = File.Exists(f) ? File.ReadAllText(f) : null;
                // One empty pocket row per pocket number, 1 through pockets, before the machine is
                // loaded into memory.
                for (int p = 1; p <= pockets; p++) SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MachinePocket", "CNCID", "PocketNum", "MA1", p.ToString());
                // A fresh Machine in slot 0, filled from the database by the program's own loader.
                TWformObject.Instance.machine[0] = new Machine();
                SQLFunctions.InputMachData("MA");
                for (int t = 1; t <= 3; t++)
                {
                    // Tool t gets ID "MA"+t, number t, diameter 2·t and length 50+t, so tool 3 is
                    // 6 across and 53 long. UseStatus 'OK' marks it as on the wall.
                    One("INSERT INTO [Tool] ([ToolID],[ToolNum],[Name],[Dia],[Length],[UseStatus],[Alias],[MachTlType]) VALUES (@p0,@p1,@p2,@p3,@p4,'OK','',@p5)",
                        "MA" + t, t, "EM" + t, 2m * t, 50m + t, "MA");
                    // The old slot is saved before Reload replaces it.
                    oldTools[t - 1] = TWformObject.Instance.tool[t - 1];
                    Reload(t);
                }
            }
            /// <summary>
            /// Replaces the in-memory tool t with a fresh copy read from the database, so the
            /// program sees every SQL change made here.
            /// </summary>
            private static void Reload(int t)
            {
                TWformObject.Instance.tool[t - 1] = new Tool();
                SQLFunctions.InputToolData(TWformObject.Instance.tool[t - 1], "MA" + t);
            }
            /// <summary>Tool tn in pocket pn, as a finished transfer leaves it.</summary>
            public void Put(int pn, int tn, bool fix = false)
            {
                // Writes only the database rows, without going through any screen; fix sets the
                // pocket's Fix flag.
                One("UPDATE [MachinePocket] SET [ToolNum]=@p0,[Fix]=@p1 WHERE [CNCID]='MA1' AND [PocketNum]=@p2", tn, fix, pn);
                // The status names the machine and pocket, so Put(2, 2) stores "M1T2" on tool MA2.
                One("UPDATE [Tool] SET [UseStatus]=@p0 WHERE [ToolID]=@p1", "M1T" + pn, "MA" + tn);
                // Keeps the in-memory tool in step with the status just written.
                Reload(tn);
            }
            public void PutNst(int pn, decimal len, decimal dia)
            {
                // Tool number 30000 is the value the tests expect for a pocket holding a
                // non-system tool.
                One("UPDATE [MachinePocket] SET [ToolNum]=30000 WHERE [CNCID]='MA1' AND [PocketNum]=@p0", pn);
                // @p0 fills both PocketNum and NSTOffSetLoc, so the seeded tool's offset location
                // equals its pocket number.
                One("INSERT INTO [MachineNST] ([CNCID],[PocketNum],[NSTLen],[NSTDia],[NSTOffSetLoc],[NSTName],[NSTpicID]) VALUES ('MA1',@p0,@p1,@p2,@p0,'Drill','Dr_4.jpg')", pn, len, dia);
            }
            public void Dispose()
            {
                // Removes every MA1 row from these tables, including rows the screens under test
                // added.
                foreach (string t in new[] { "MachinePocket", "MachineNST", "MachineBT", "NotReturnedTl", "Machine" })
                    One("DELETE FROM [" + t + "] WHERE [CNCID]='MA1'");
                One("DELETE FROM [Tool] WHERE [ToolID] IN ('MA1','MA2','MA3')");
                // In LIKE, each '_' matches any single character, so this catches log entries with
                // MA1 wrapped in any one-character delimiters.
                One("DELETE FROM [EventLog] WHERE [Actions] LIKE '%Machine _MA1_%'");
                foreach (string f in Files)
                    if (files[f] == null) File.Delete(f); else File.WriteAllText(f, files[f]);
                TWformObject.Instance.machine[0] = oldMach;
                for (int t = 0; t < 3; t++) TWformObject.Instance.tool[t] = oldTools[t];
                // The TlPlacement lists are static and outlive the form. Without clearing them,
                // planned adds and removes would carry into the next test's assertions.
                TlPlacement.CleanAllListData();
                TlPlacement.ToolNoList.Clear();
                TlPlacement.MachinePktTlJbtl.Clear();
                TTBaseFrm.MachNo = oldMachNo;
                TTBaseFrm.CallClassType = oldCall;
                TWformObject.Run = oldRun;
            }
            /// <summary>The tool-placement screen of MA1 as the transfer screen opens it.</summary>
            public TlPlacement Placement()
            {
                // Both statics are set before the constructor runs, so the new form sees machine 1
                // and the transfer screen as its caller.
                TTBaseFrm.MachNo = 1;
                TTBaseFrm.CallClassType = typeof(TlTranMainFrm).Name;
                TlPlacement f = new TlPlacement();
                bool active = false;
                f.Activated += delegate { active = true; };
                f.Show();
                // Waits for Activated, because Pick relies on the form taking over picked tools
                // when it is activated again.
                Assert.True(TestKit.Until(() => active));  // on screen and active, as a user touches it
                return f;
            }
        }

        /// <summary>
        /// Walks from the runtime type up through its bases, one level at a time. DeclaredOnly plus
        /// NonPublic finds private handlers declared on a base form, which a single GetMethod on
        /// the derived type does not return. Throws MissingMethodException when no level declares
        /// the name.
        /// </summary>
        private static object Invoke(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                // If one level declares overloads with this name, GetMethod throws
                // AmbiguousMatchException instead of choosing one.
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// Same base-class walk as Invoke, but for fields, static ones included. The cast needs T
        /// to match the stored type exactly, so an int field must be read as int.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Forms outside MyBaseForm have no message label and yield "", so an empty-message check
        /// still passes for them.
        /// </summary>
        private static string Msg(Form f) { return f is MyBaseForm ? Field<Label>(f, "MsgLab").Text : ""; }
        private static MyRectangle[] Rects(Form f, string name = "RectArray") { return Field<MyRectangle[]>(f, name); }
        private static DataGridView Grid(Form f, string name) { return Field<DataGridView>(f, name); }
        /// <summary>
        /// Setting CurrentCell does not raise CellClick, so the form's handler, named by the grid
        /// plus "_CellClick", is invoked directly with the grid as sender.
        /// </summary>
        private static void Cell(Form f, string grid, int col, int row)
        {
            DataGridView g = Grid(f, grid);
            g.CurrentCell = g[col, row];
            Invoke(f, grid + "_CellClick", g, new DataGridViewCellEventArgs(col, row));
        }

        /// <summary>
        /// Returns null when no row has this name.
        /// </summary>
        private static string GetMisc(string name) { return (string)One("SELECT [Value] FROM [MiscString] WHERE [Name]=@p0", name); }
        /// <summary>
        /// Delete-then-insert replaces any existing value, and a null value leaves the name absent.
        /// The finally blocks rely on this to restore a setting that did not exist before.
        /// </summary>
        private static void SetMisc(string name, string value)
        {
            One("DELETE FROM [MiscString] WHERE [Name]=@p0", name);
            if (value != null) One("INSERT INTO [MiscString] ([Name],[Value]) VALUES (@p0,@p1)", name, value);
        }

        /// <summary>Picks wall tools on the wall picker that Select opens; the placement screen takes them over when it comes back (Activated).</summary>
        private static void Pick(TlPlacement f, params int[] tools)
        {
            // The handler runs on the wall picker while the Select touch is pending. Tool t is
            // clicked in row t−1, which assumes the wall list starts at tool 1 in number order.
            new Dialogs().On<CaldeVo.ToolStatus.TWListViewFrm>(w =>
            {
                foreach (int t in tools) Cell(w, "dgv1", 0, t - 1);
                TestKit.TouchPanel(w, "TWheadpanel_Click", Rects(w)[(int)CaldeVo.ToolStatus.MovRect.ToolSel]);
            }).Run(() => ProgramFixture.Touch(f, f.RectArray[19]));
        }

        /// <summary>A non-system drill (length 40, dia 6) made on the NST screen the placement screen opens.</summary>
        private static void MakeNst(TlPlacement f)
        {
            // Registered before the placement screen's first extra rectangle is touched, so it
            // runs on the NST screen that touch opens. The placement tray then holds one 40-long,
            // 6-across drill.
            new Dialogs().On<EditNonSysTlFrm>(n =>
            {
                ProgramFixture.Touch(n, n.RectArray[4]);                   // Drill
                Invoke(n, "ToolDia_Click", null, EventArgs.Empty);         // length and diameter page
                Field<TextBox>(n, "NewValueLen").Text = "40";
                Field<TextBox>(n, "NewValueDia").Text = "6";
                ProgramFixture.Touch(n, n.RectArray[0]);                   // save
                ProgramFixture.Touch(n, n.RectArray[2]);                   // next
            }).Run(() => ProgramFixture.Touch(f, Rects(f, "myRectArray")[0]));
        }
        #endregion

        // D4: the presetter page leads to the Dorian pages (P368, prices) and to EZset, and each returns.
        [Fact]
        public void D4_PresetterBrandPages()
        {
            // Each page here sets TWformObject.Run to the next screen, so the original value is
            // restored in finally.
            string run = TWformObject.Run;
            try
            {
                using (MKTPresetterFrm m = new MKTPresetterFrm())
                {
                    m.Show();
                    // Rectangle 12 leads to the first brand's page.
                    ProgramFixture.Touch(m, m.RectArray[12]);
                    Assert.Equal(typeof(DorianPresetterFrm).Name, TWformObject.Run);
                }
                using (DorianPresetterFrm d = new DorianPresetterFrm())
                {
                    d.Show();
                    // Rectangle 11 opens edit page 1 and rectangle 19 opens page 3. The first
                    // touch on rectangle 3 returns to page 0, and the second leaves for the
                    // presetter page.
                    ProgramFixture.Touch(d, d.RectArray[11]);
                    Assert.Equal(1, Field<int>(d, "EditPage"));
                    ProgramFixture.Touch(d, d.RectArray[19]);
                    Assert.Equal(3, Field<int>(d, "EditPage"));
                    ProgramFixture.Touch(d, d.RectArray[3]);
                    Assert.Equal(0, Field<int>(d, "EditPage"));
                    ProgramFixture.Touch(d, d.RectArray[3]);
                    Assert.Equal(typeof(MKTPresetterFrm).Name, TWformObject.Run);
                }
                using (MKTPresetterFrm m = new MKTPresetterFrm())
                {
                    m.Show();
                    // Rectangle 13 leads to the second brand's page.
                    ProgramFixture.Touch(m, m.RectArray[13]);
                    Assert.Equal(typeof(EZsetFrm).Name, TWformObject.Run);
                }
                using (EZsetFrm z = new EZsetFrm())
                {
                    z.Show();
                    // The second brand's page must open without any message, and its rectangle 3
                    // returns to the presetter page.
                    Assert.Equal("", Msg(z));
                    ProgramFixture.Touch(z, z.RectArray[3]);
                    Assert.Equal(typeof(MKTPresetterFrm).Name, TWformObject.Run);
                }
            }
            finally { TWformObject.Run = run; }
        }

        // E2: picked tools land in the tray, one goes into an empty pocket, a machine tool is removed to the tray, and a tray tool goes back to the wall.
        [Fact]
        public void E2_PlanToolChanges()
        {
            // Four pockets, with tool 1 already in pocket 1 and tools 2 and 3 on the wall.
            using (Shop shop = new Shop(4))
            {
                shop.Put(1, 1);
                using (TlPlacement f = shop.Placement())
                {
                    // The tray now holds tools 2 and 3, so two pockets are needed.
                    Pick(f, 2, 3);
                    Label need = Field<Label>(f, "RequiredPocketCount");
                    Assert.Equal("2", need.Text);

                    // The current pocket row is still row 0, pocket 1, which tool 1 fills.
                    ProgramFixture.Touch(f, f.RectArray[15]);                 // add into pocket 1: occupied
                    Assert.Equal("The machine pocket is not empty!", Msg(f));
                    // Row 1 of the pocket grid is pocket 2, and row 0 of the tray grid is tool 2,
                    // the first picked.
                    Cell(f, "dgv1", 1, 1);
                    Cell(f, "dgv2", 0, 0);
                    ProgramFixture.Touch(f, f.RectArray[15]);                 // add tool 2 into pocket 2
                    Assert.Equal("2", Grid(f, "dgv1")[1, 1].Value);
                    Assert.Contains(TlPlacement.AddPcktTlPList, p => p.pn == 2 && p.tn == 2);
                    // Only tool 3 is left in the tray.
                    Assert.Equal(new[] { 3 }, TlPlacement.SelectedTlList);

                    // Removal is planned for pocket 1, whose tool 1 goes back to the tray.
                    Cell(f, "dgv1", 0, 0);                                    // mark pocket 1 for removal
                    ProgramFixture.Touch(f, f.RectArray[7]);
                    Assert.Equal("", Grid(f, "dgv1")[1, 0].Value);
                    Assert.Contains(TlPlacement.RmvPcktTlPList, p => p.pn == 1 && p.tn == 1);
                    // Unlike the planned add, the removal is already in the database: pocket 1 is
                    // empty and tool 1 is back to 'OK'.
                    Assert.Equal(0, Convert.ToInt32(One("SELECT [ToolNum] FROM [MachinePocket] WHERE [CNCID]='MA1' AND [PocketNum]=1")));
                    Assert.Equal("OK", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA1'"));
                    // The count stays 2 because the tray now holds tools 3 and 1.
                    Assert.Equal("2", need.Text);

                    // Tool 1 must be the current tray row, since rectangle 11 acts on that row.
                    Assert.Equal("1", Grid(f, "dgv2")[0, Grid(f, "dgv2").CurrentCell.RowIndex].Value);
                    ProgramFixture.Touch(f, f.RectArray[11]);                 // tool 1 back to the wall
                    Assert.Equal(new[] { 3 }, TlPlacement.SelectedTlList);
                    // Tool 1 is gone from the tray, so only tool 3 still needs a pocket.
                    Assert.Equal("1", need.Text);
                    f.Close();
                }
            }
        }

        // E2 (rules): a tool longer than the machine allows is refused with the oversize warning.
        [Fact]
        public void E2_TooLongToolIsRefused()
        {
            using (Shop shop = new Shop(4))
            using (TlPlacement f = shop.Placement())
            {
                // Set on the loaded machine after the screen opens; 51 is below tool 3's length of
                // 50+3 = 53.
                shop.Mach.MaxTlLen = 51m;                                      // tool 3 is 53 long
                Pick(f, 3);
                string warned = null;
                // Captures the warning's type name and closes it, so the add can finish. Pocket 1
                // then stays empty and no add is planned.
                new Dialogs().On<CaldeVo.JobControl.OversizeTlWarnFrm>(w => { warned = w.GetType().Name; w.Close(); })
                    .Run(() => ProgramFixture.Touch(f, f.RectArray[15]));
                Assert.NotNull(warned);
                Assert.Equal("", Grid(f, "dgv1")[1, 0].Value);
                Assert.Empty(TlPlacement.AddPcktTlPList);
                f.Close();
            }
        }

        // E2 (rules): a machine tool removed and put back into its pocket cancels the removal and is written back.
        [Fact]
        public void E2_PuttingBackARemovedToolCancelsTheRemoval()
        {
            using (Shop shop = new Shop(4))
            {
                // The machine tool is seeded through Put, so its status reads "M1T1".
                shop.Put(1, 1);
                using (TlPlacement f = shop.Placement())
                {
                    // Removing tool 1 from pocket 1 leaves it current in the tray. Adding it back
                    // into the same pocket (row 0, column 1) undoes the removal instead of
                    // planning an add.
                    Cell(f, "dgv1", 0, 0);
                    ProgramFixture.Touch(f, f.RectArray[7]);
                    Assert.Single(TlPlacement.RmvPcktTlPList);
                    Cell(f, "dgv1", 1, 0);
                    ProgramFixture.Touch(f, f.RectArray[15]);
                    Assert.Empty(TlPlacement.RmvPcktTlPList);
                    Assert.Empty(TlPlacement.AddPcktTlPList);
                    // Pocket 1 holds tool 1 again and the tool's machine status is written back.
                    Assert.Equal(1, Convert.ToInt32(One("SELECT [ToolNum] FROM [MachinePocket] WHERE [CNCID]='MA1' AND [PocketNum]=1")));
                    Assert.Equal("M1T1", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA1'"));
                    f.Close();
                }
            }
        }

        // E4: a non-system tool made on the NST screen goes to the tray and can be put in a pocket.
        [Fact]
        public void E4_CreateNonSystemTool()
        {
            using (Shop shop = new Shop(4))
            using (TlPlacement f = shop.Placement())
            {
                // The new drill sits in the tray as a NonSysTool and shows as "NST" in tray row 0.
                MakeNst(f);
                List<NonSysTool> tray = Field<List<NonSysTool>>(f, "NstTrayList");
                Assert.Single(tray);
                Assert.Equal("Drill", tray[0].Name);
                Assert.Equal("Dr_4.jpg", tray[0].PicID);
                Assert.Equal(40m, tray[0].Len);
                Assert.Equal(6m, tray[0].Dia);
                Assert.Equal("NST", Grid(f, "dgv2")[0, 0].Value);
                // It goes into pocket 2. Since no offset location was set, the planned entry
                // carries offset location 2, the pocket number, and tool number 30000.
                Cell(f, "dgv1", 1, 1);
                ProgramFixture.Touch(f, f.RectArray[15]);
                Assert.Equal("NST", Grid(f, "dgv1")[1, 1].Value);
                Assert.Contains(TlPlacement.AddPcktTlPList, p => p.pn == 2 && p.tn == 30000 && p.offsetlocation == 2);
                // The static machine NST list gets the entry at placement time, not only on
                // saving.
                Assert.Contains(TTBaseFrm.NSTMachTableList, n => n.Pn == 2 && n.Len == 40m);
                f.Close();
            }
        }

        // E4 (rules): Next refuses a tool without a diameter; a length over the machine maximum is not saved.
        [Fact]
        public void E4_NonSystemToolNeedsSizeWithinLimits()
        {
            // The NST screen is opened directly here, without the placement screen.
            using (Shop shop = new Shop(4))
            using (EditNonSysTlFrm n = new EditNonSysTlFrm(1))
            {
                n.Show();
                // Only a length is saved, so Next (rectangle 2) keeps the screen open and asks for
                // a diameter.
                ProgramFixture.Touch(n, n.RectArray[4]);
                Field<TextBox>(n, "NewValueLen").Text = "40";
                ProgramFixture.Touch(n, n.RectArray[0]);
                ProgramFixture.Touch(n, n.RectArray[2]);
                Assert.Equal("Please input and save tool diameter first!", Msg(n));
                Assert.True(n.Visible);
                // 400 is over the machine's maximum length. The warning is dismissed, and the
                // saved length stays at 40.
                Field<TextBox>(n, "NewValueLen").Text = "400";
                new Dialogs().On<CaldeVo.JobControl.OversizeTlWarnFrm>(w => w.Close())
                    .Run(() => ProgramFixture.Touch(n, n.RectArray[0]));
                Assert.Equal(40m, n.myNst.Len);
                n.Close();
            }
        }

        // E5: the offset location of a tray NST must lie above the pocket count; the accepted one goes with the tool into the pocket.
        [Fact]
        public void E5_OffsetLocationOfNonSystemTool()
        {
            using (Shop shop = new Shop(4))
            using (TlPlacement f = shop.Placement())
            {
                // A drill is made first so the offset screen has a tray tool to edit.
                MakeNst(f);
                string refused = null;
                new Dialogs().On<OffsetLocationFrm>(o =>
                {
                    // With 4 pockets, 3 is refused with a message naming the count, and 7 is
                    // accepted on the second save.
                    Field<TextBox>(o, "NewValue").Text = "3";
                    ProgramFixture.Touch(o, o.RectArray[0]);
                    refused = Msg(o);
                    Field<TextBox>(o, "NewValue").Text = "7";
                    ProgramFixture.Touch(o, o.RectArray[0]);
                }).Run(() => ProgramFixture.Touch(f, Rects(f, "myRectArray")[1]));
                Assert.StartsWith("The Offset Location must be larger than the total pocket number [4]", refused);
                Assert.Equal(7, Field<List<NonSysTool>>(f, "NstTrayList")[0].OffsetLocation);
                // Row 2 is pocket 3, which carries the accepted offset location 7 with the tool.
                Cell(f, "dgv1", 1, 2);
                ProgramFixture.Touch(f, f.RectArray[15]);
                Assert.Contains(TlPlacement.AddPcktTlPList, p => p.pn == 3 && p.tn == 30000 && p.offsetlocation == 7);
                f.Close();
            }
        }

        // E6: the tool-changer view lists the machine's tools; an NST edited from it is saved to MachineNST and shown.
        [Fact]
        public void E6_ToolChangerViewEditsToolInMachine()
        {
            using (Shop shop = new Shop(4))
            {
                // Pocket 1 holds tool 2; pocket 3 holds a non-system tool 30 long and 5 across,
                // whose offset location is 3.
                shop.Put(1, 2);
                shop.PutNst(3, 30m, 5m);
                using (TlPlacement f = shop.Placement())
                {
                    string tool1 = null, nst = null;
                    decimal lenBefore = 0, lenAfter = 0, diaAfter = 0, listDia = 0;
                    // The handlers match the screens in the order they appear. The first
                    // TlChangerFrm handler reads the view and opens the NST in row 2. The edit
                    // screen saves a new length. The second TlChangerFrm handler reads the view
                    // again after the edit screen returns.
                    new Dialogs()
                        .On<TlChangerFrm>(c =>
                        {
                            DataGridView g = Grid(c, "dgv1");
                            // Grid columns used: 2 tool number, 3 name, 4 diameter, 5 length. Row
                            // 2 is pocket 3.
                            tool1 = g[2, 0].Value + "/" + g[3, 0].Value;
                            nst = Convert.ToString(g[2, 2].Value);
                            lenBefore = Convert.ToDecimal(g[5, 2].Value);
                            Cell(c, "dgv1", 1, 2);
                        })
                        .On<EditNonSysTlFrm>(n =>
                        {
                            Invoke(n, "ToolDia_Click", null, EventArgs.Empty);     // length and diameter page,
                            Invoke(n, "ToolLength_Click", null, EventArgs.Empty);  // back to length only: the diameter box is cleared
                            Field<TextBox>(n, "NewValueLen").Text = "35";
                            ProgramFixture.Touch(n, n.RectArray[0]);
                            // Rectangle 3 returns to the tool-changer view, which then shows the
                            // saved values.
                            ProgramFixture.Touch(n, n.RectArray[3]);
                        })
                        .On<TlChangerFrm>(c =>
                        {
                            lenAfter = Convert.ToDecimal(Grid(c, "dgv1")[5, 2].Value);
                            diaAfter = Convert.ToDecimal(Grid(c, "dgv1")[4, 2].Value);
                            listDia = TTBaseFrm.NSTMachTableList.Find(x => x.Pn == 3).Dia;
                            // Closing the view must leave the placement screen open behind it.
                            ProgramFixture.Touch(c, c.RectArray[3]);
                        })
                        .Run(() => Invoke(f, "MachineNo_Click", null, EventArgs.Empty));
                    Assert.Equal("2/EM2", tool1);
                    Assert.Equal("NST", nst);
                    Assert.Equal(30m, lenBefore);
                    // The new length reaches both the MachineNST row and the view.
                    Assert.Equal(35m, Convert.ToDecimal(One("SELECT [NSTLen] FROM [MachineNST] WHERE [CNCID]='MA1' AND [PocketNum]=3")));
                    Assert.Equal(35m, lenAfter);
                    Assert.Equal(5m, diaAfter);                               // a length-only save keeps the diameter
                    Assert.Equal(5m, listDia);
                    Assert.True(f.Visible);
                    f.Close();
                }
            }
        }

        // E7: a file picked in the explorer is sent to the machine over RS-232; the folder is remembered.
        [Fact]
        public void E7_SendAnyFileToMachine()
        {
            // A job folder holding one small program file, which the explorer lists once
            // TTSendFilePath points at it.
            string dir = Path.Combine(fx.RunFolder, "C:/SAM/Jobs/E7");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "O1000.SAM"), "%\nO1000\nG0 X1.\n%\n");
            // The setting's prior value, or null, is put back in finally, and the folder is
            // removed.
            string old = GetMisc("TTSendFilePath");
            try
            {
                SetMisc("TTSendFilePath", @"C:\SAM\Jobs\E7");
                // The pseudo-terminal stands on COM6, and the machine is created with data
                // transfer on and port COM6, so output sent to the machine can be read back.
                using (Pty pty = new Pty(fx.RunFolder, "COM6"))
                using (Shop shop = new Shop(4, true, "COM6"))
                using (SendFileFrm f = new SendFileFrm(shop.Mach))
                {
                    f.Show();
                    Assert.Equal("O1000.SAM", Grid(f, "dgv1")[0, 0].Value);
                    Cell(f, "dgv1", 0, 0);
                    // With the file's row current, rectangle 0 sends it. The received text must
                    // hold its program lines.
                    ProgramFixture.Touch(f, f.RectArray[0]);
                    string sent = pty.Received();
                    Assert.Contains("O1000", sent);
                    Assert.Contains("G0 X1.", sent);
                    f.Close();
                }
            }
            finally { SetMisc("TTSendFilePath", old); Directory.Delete(dir, true); }
        }

        // E7 (rules): an O007 offset program is sent only after the operator confirms.
        [Fact]
        public void E7_O007FileNeedsConfirmation()
        {
            string dir = Path.Combine(fx.RunFolder, "C:/SAM/Jobs/E7b");
            Directory.CreateDirectory(dir);
            // A program named O007 triggers a confirmation before sending.
            File.WriteAllText(Path.Combine(dir, "O007.SAM"), "%\nO0007\nG10 L1 P1 R5.\n%\n");
            string old = GetMisc("TTSendFilePath");
            try
            {
                SetMisc("TTSendFilePath", @"C:\SAM\Jobs\E7b");
                using (Pty pty = new Pty(fx.RunFolder, "COM3"))
                using (Shop shop = new Shop(4, true, "COM3"))
                using (SendFileFrm f = new SendFileFrm(shop.Mach))
                {
                    f.Show();
                    Cell(f, "dgv1", 0, 0);
                    // Rectangle 0 of the warning declines: nothing arrives on the port.
                    new Dialogs().On<WarnForm>(w => ProgramFixture.Touch(w, Rects(w)[0]))
                        .Run(() => ProgramFixture.Touch(f, f.RectArray[0]));
                    Assert.Equal("", pty.Received());
                    // Rectangle 1 confirms, and the same file is sent.
                    new Dialogs().On<WarnForm>(w => ProgramFixture.Touch(w, Rects(w)[1]))
                        .Run(() => ProgramFixture.Touch(f, f.RectArray[0]));
                    Assert.Contains("G10 L1 P1 R5.", pty.Received());
                    f.Close();
                }
            }
            finally { SetMisc("TTSendFilePath", old); Directory.Delete(dir, true); }
        }

        // E9: unloading a machine clears its unfixed pockets, keeps the fixed one, and sends the unload O007.
        [Fact]
        public void E9_UnloadAllUnlockedTools()
        {
            using (Pty pty = new Pty(fx.RunFolder, "COM4"))
            using (Shop shop = new Shop(4, true, "COM4"))
            {
                // Pocket 1 holds tool 1 unlocked, and pocket 2 holds tool 2 with Fix set. Tool 3
                // is marked as being in machine 10, both in the database and in memory.
                shop.Put(1, 1);
                shop.Put(2, 2, true);
                One("UPDATE [Tool] SET [UseStatus]='M10T3' WHERE [ToolID]='MA3'");   // tool 3 sits in machine 10
                TWformObject.Instance.tool[2].UseStatus = "M10T3";
                string content = null;
                using (MTUFrm f = new MTUFrm())
                {
                    f.Show();
                    // The handlers confirm the warning, capture and send the generated unload
                    // program, and then accept the final yes/no prompt.
                    new Dialogs()
                        .On<WarnForm>(w => ProgramFixture.Touch(w, Rects(w)[1]))
                        .On<ResetAllTl007Frm>(r => { content = Field<RichTextBox>(r, "richTextBox1").Text; Invoke(r, "SendClick"); })
                        .On<YesNoSmalFrm>(y => Invoke(y, "Rect0ClickFN"))
                        .Run(() => ProgramFixture.Touch(f, f.RectArray[12]));
                }
                // Only the unlocked pocket is emptied and its tool set back to 'OK'. The fixed
                // pocket and the other machine's tool keep their values.
                Assert.Equal(0, Convert.ToInt32(One("SELECT [ToolNum] FROM [MachinePocket] WHERE [CNCID]='MA1' AND [PocketNum]=1")));
                Assert.Equal(2, Convert.ToInt32(One("SELECT [ToolNum] FROM [MachinePocket] WHERE [CNCID]='MA1' AND [PocketNum]=2")));
                Assert.Equal("OK", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA1'"));
                Assert.Equal("M1T2", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA2'"));
                Assert.Equal("M10T3", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA3'"));
                Assert.Equal("M10T3", TWformObject.Instance.tool[2].UseStatus);
                Assert.False(string.IsNullOrEmpty(content));
                Assert.Contains(content.Split('\n')[1].TrimEnd('\r'), pty.Received());
                // The shown program is also saved as MA1's O007 file, and the screen hands over to
                // the settings main screen.
                Assert.Equal(content, File.ReadAllText(Path.Combine(fx.RunFolder, "C:/SAM/Files/O007_MA1.SAM")));
                Assert.Equal(typeof(SetMainFrm).Name, TWformObject.Run);
            }
        }

        // E10: resetting all machines empties every pocket (fixed too), sets the tools back to OK and writes the O007 files.
        [Fact]
        public void E10_ResetAllToolsOfAllMachines()
        {
            using (Shop shop = new Shop(4))
            {
                // Same seeding as the unload test, including a fixed pocket and a tool in another
                // machine.
                shop.Put(1, 1);
                shop.Put(2, 2, true);
                One("UPDATE [Tool] SET [UseStatus]='M10T3' WHERE [ToolID]='MA3'");   // tool 3 sits in machine 10
                TWformObject.Instance.tool[2].UseStatus = "M10T3";
                using (TlSetting f = new TlSetting())
                {
                    f.Show();
                    Dialogs d = new Dialogs();
                    // Whether this yes/no prompt appears depends on the two static settings. It is
                    // answered with rectangle 1 only when they say it will show.
                    if (!myStaticVar.RptNotRtnTl && myStaticVar.TlLifeOn) d.On<YesNoSmalFrm>(y => Invoke(y, "Rect1ClickFN"));
                    d.On<WarnForm>(w => ProgramFixture.Touch(w, Rects(w)[1]))
                        .Run(() => ProgramFixture.Touch(f, Rects(f, "myRectArray")[3]));
                    Assert.Equal("", Msg(f));
                }
                // No MA1 pocket keeps a tool or a Fix flag afterwards, fixed pockets included.
                Assert.Equal(0, Convert.ToInt32(One("SELECT COUNT(*) FROM [MachinePocket] WHERE [CNCID]='MA1' AND ([ToolNum]<>0 OR [Fix]=1)")));
                Assert.Equal("OK", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA2'"));
                Assert.Equal("OK", TWformObject.Instance.tool[1].UseStatus);
                // The tool recorded in machine 10 keeps its status, in the database and in memory.
                Assert.Equal("M10T3", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA3'"));
                Assert.Equal("M10T3", TWformObject.Instance.tool[2].UseStatus);
                // The reset writes MA1's O007 file and a print-setup file containing "TW1".
                Assert.True(File.Exists(Path.Combine(fx.RunFolder, "C:/SAM/Files/O007_MA1.SAM")));
                Assert.Contains("TW1", File.ReadAllText(Path.Combine(fx.RunFolder, "C:/SAM/Files/PrintSetup_MA1.SAM")));
            }
        }
    }
}
