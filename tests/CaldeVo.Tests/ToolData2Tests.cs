/*
 * Tests that drive the program's WinForms pages against its SQL database, covering holders,
 * assemblies, holder and extension profiles, and consumables on a tool. Each test builds a tool or
 * holder in a numbered wall slot through the picture page's own save. It then works the pages by
 * simulated touches and by calling private members through reflection, and checks the outcome
 * through scalar SQL queries and the in-memory TWformObject arrays. Modal forms that open along
 * the way are answered by handlers registered on a Dialogs object before its Run call. Every test
 * removes its rows and files and empties its slot in a finally block, and the statics the pages
 * share are put back after each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ToolStatus;
using Xunit;
using Dialogs = CaldeVo.Tests.TestKit.Dialogs;

namespace CaldeVo.Tests
{
    // C6-C9: holders and assemblies, tool and extension profiles, consumables on a tool.
    [Collection("Program")]
    public class ToolData2Tests : IDisposable
    {
        /// <summary>
        /// Supplies RunFolder, the root under which the tests write and look for the DXF profile
        /// files.
        /// </summary>
        private readonly ProgramFixture fx;
        // The pages hand values on through statics (TlNumChosen, CallClassType, …): put them back after each test.
        private readonly Action[] statics = Array.ConvertAll(new[] { typeof(myStaticVar), typeof(TlHdFrm), typeof(TlData), typeof(TWListViewFrm),
            typeof(TW40), typeof(TWPanelFn), typeof(ShankWarn5Frm), typeof(TWformObject) }, TestKit.KeepStatics);
        /// <summary>
        /// xUnit builds a new instance for each test, so the field initializer above takes a fresh
        /// snapshot of the statics before every test.
        /// </summary>
        public ToolData2Tests(ProgramFixture fx) { this.fx = fx; }
        /// <summary>
        /// Runs each restore action from TestKit.KeepStatics, so a static changed by one test does
        /// not leak into the next.
        /// </summary>
        public void Dispose() { foreach (Action a in statics) a(); }

        // C6: a common tool picked on the CM list is assigned to a holder on TlHdFrm: an assembly.
        [Fact]
        public void C6_AssignCommonToolToHolderMakesAssembly()
        {
            // Slot 311 gives the holder ID "MA311" and the common tool ID "C311". The in-memory
            // arrays are zero-based, so the holder sits at tool[310].
            const int hn = 311, cn = 311;
            // cm40 is true only when no CM40 taper row exists. Only in that case is the row
            // inserted here and deleted in finally, so a row that was already there is left alone.
            bool cm40 = Field("SELECT COUNT(*) FROM [MachTaper] WHERE [MachTlType]='CM40'") == "0";
            try
            {
                if (cm40) Assert.True(SQLFunctions.InsertMachTaper("MachTaper", "CM40", "CM40", 1, 4, "Standard"));
                // MakeHolder also asserts that picture 16_1_1 produces a holder named "Collet
                // Holder".
                MakeHolder(hn, "16_1_1", "Collet Holder");
                // The common tool is created with status OK, quantity 1 and AssignTlHd 0; @p0 is
                // "C311" and @p1 is 311.
                Exec("INSERT INTO [CMTool]([ToolID],[ToolNum],[CMType],[Name],[Dia],[Len],[UseStatus],[Description],[Picture],[ToolType],[Qty],[AssignTlHd]) " +
                     "VALUES(@p0,@p1,'CM40','T6 drill',0.5,2,'OK','','Dr_1.jpg','Drilling',1,0)", "C" + cn, cn);
                // Runs after the insert so the program's common-tool data already holds C311 when
                // the CM list page picks it.
                SQLFunctions.InputCMTlData();
                TlHdFrm page = OpenHolder(hn);
                Dialogs d = new Dialogs();
                // When the CM list opens, its private AssgnCTFn is called with 311, standing in
                // for the user picking that tool.
                d.On<CMTlListViewFrm>(f => f.GetType().GetMethod("AssgnCTFn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { cn }));
                // The touch on the holder page's first rectangle opens the CM list. Run performs
                // the touch while the handler above is in place.
                d.Run(() => ProgramFixture.Touch(page, ((MyRectangle[])Get(page, "myRectArray"))[0]));
                // A successful assignment names TlData as the next page through the static Run.
                Assert.Equal("TlData", TWformObject.Run);
                Assert.Equal("C" + cn, Field("SELECT [CMTlID] FROM [TlAssembly] WHERE [TlHdID]=@p0", "MA" + hn));
                // The holder row's TlAssembly value and the in-memory TlHdAsmby must both read 2
                // after assembly.
                Assert.Equal("2", Field("SELECT [TlAssembly] FROM [TlHolder] WHERE [TlHdID]=@p0", "MA" + hn));
                Assert.Equal(2, TWformObject.Instance.tool[hn - 1].TlHdAsmby);
                page.Dispose();
                // The assembly's wear offsets (length, diameter), loaded as ProgramRun loads them; then as a bin-tool assembly.
                Exec("INSERT INTO [WearOffset]([MachTlType],[ToolNum],[WOffsetL],[WOffsetD]) VALUES('MA',@p0,0.012,-0.034)", hn);
                SQLFunctions.InputCMTlAssmblyData("MA");
                // Both offsets are compared as decimals on tool[310]: length 0.012 and diameter
                // -0.034.
                Assert.Equal(new[] { 0.012m, -0.034m }, new[] { TWformObject.Instance.tool[hn - 1].WearOSLen, TWformObject.Instance.tool[hn - 1].WearOSDia });
                // Re-points the assembly at "BT311" so the bin-tool loader is tested on the same
                // holder. The same two offsets are expected from it.
                Exec("UPDATE [TlAssembly] SET [CMTlID]=@p1 WHERE [TlHdID]=@p0", "MA" + hn, "BT" + cn);
                SQLFunctions.InputBinTlAssmblyData("MA");
                Assert.Equal(new[] { 0.012m, -0.034m }, new[] { TWformObject.Instance.tool[hn - 1].WearOSLen, TWformObject.Instance.tool[hn - 1].WearOSDia });
            }
            finally
            {
                // Clears the hand-on value so a later test does not start with "TlData" left in
                // Run.
                TWformObject.Run = "";
                Exec("DELETE FROM [WearOffset] WHERE [MachTlType]='MA' AND [ToolNum]=@p0", hn);
                Exec("DELETE FROM [CMTool] WHERE [ToolID]=@p0", "C" + cn);
                // Slot 310 of comTool gets a fresh CMTool filled from EmptyCMTool, so no stale
                // C311 stays in memory.
                TWformObject.Instance.comTool[cn - 1] = new CMTool();
                TWformObject.Instance.comTool[cn - 1].CopyDataFromCMTool(TWformObject.Instance.EmptyCMTool);
                if (cm40) Exec("DELETE FROM [MachTaper] WHERE [MachTlType]='CM40'");
                // Goes last; DropTool also deletes the TlAssembly row that points at C311.
                DropTool(hn);
            }
        }

        // C6 rules: with profiles on, a lock holder without a shank diameter may not be assembled;
        // the diameter typed on its sticker is saved; a holder that is not OK is refused.
        [Fact]
        public void C6_ShankMustBeSetAndHolderOkBeforeAssembly()
        {
            const int hn = 312;
            // Turns on TlProfileOn in MiscBool, which arms the shank-diameter check. restore puts
            // the old value, or the absence of a row, back.
            Action restore = SetMiscBool("TlProfileOn", true);
            try
            {
                // Picture 16_1_4 must produce a "Lock Holder", the kind that needs a shank
                // diameter here.
                MakeHolder(hn, "16_1_4", "Lock Holder");
                TlHdFrm page = OpenHolder(hn);
                MyRectangle assign = ((MyRectangle[])Get(page, "myRectArray"))[0];
                // The first assembly touch is refused because no shank diameter is stored yet.
                ProgramFixture.Touch(page, assign);
                Assert.Equal("Please set the shank diameter first by clicking the tool picture.", Msg(page));
                // Click handlers take (sender, e), so Invoke passes null and EventArgs.Empty.
                Invoke(page, "ShkMTStickerPanel_Click");
                ((TextBox)Get(page, "ShankTaperBoxEx")).Text = "0.5";
                Invoke(page, "SaveShkMTDataLab_Click");
                // Field formats the stored value with the invariant culture and it is parsed back
                // the same way, so 0.5 compares equal whatever the machine's locale.
                Assert.Equal(0.5m, decimal.Parse(Field("SELECT [Value] FROM [HdShankType] WHERE [TlHdID]=@p0", "MA" + hn), System.Globalization.CultureInfo.InvariantCulture));
                // The status is changed only in memory, so the refusal that follows comes from the
                // in-memory tool.
                TWformObject.Instance.tool[hn - 1].UseStatus = "Broken";
                // The second touch gets past the shank check, which is now set, and is stopped by
                // the status check instead.
                ProgramFixture.Touch(page, assign);
                Assert.Equal("Not allowed to make an assembly if the holder is not \"OK\" status!", Msg(page));
                page.Dispose();
            }
            finally
            {
                restore();
                Exec("DELETE FROM [HdShankType] WHERE [TlHdID]=@p0", "MA" + hn);
                DropTool(hn);
            }
        }

        // C7: a holder profile put on a tool (HdProfSelFrm), then a point measured on ProfileFrm and
        // saved as the tool's profile file.
        [Fact]
        public void C7_HolderProfileAndMeasuredPointSaveToolProfile()
        {
            const int tn = 313;
            // The profile file the save on ProfileFrm is expected to write for tool MA313.
            string hdFile = null, tlFile = Path.Combine(fx.RunFolder, "C:", "SAM", "Profile", "Tool", "MA" + tn + ".DXF");
            try
            {
                MakeMaster(tn);
                Tool tool = TWformObject.Instance.tool[tn - 1];
                tool.Length = 5; tool.Dia = 0.5m;   // a point may not stand above the tool length
                // Writes a holder outline file that the selection page below can list.
                hdFile = WriteHolderProfile();
                using (HdProfSelFrm sel = new HdProfSelFrm(tool))
                {
                    sel.Show();
                    // Touches the first listed profile; the assertion below checks that this entry
                    // is the file just written.
                    ProgramFixture.Touch(sel, sel.RectArray[0]);
                }
                Assert.Equal(Path.GetFileName(hdFile), tool.HdProfile);
                // The chosen holder profile is also stored as PfName in the tool's TlProfile row.
                Assert.Equal(tool.HdProfile, Field("SELECT [PfName] FROM [TlProfile] WHERE [ToolID]=@p0", "MA" + tn));

                using (ProfileFrm page = new ProfileFrm(tool))
                {
                    page.Show();
                    // Rectangle 11, then diameter 0.5 and length 3 typed in, then the
                    // parameterless No8BttnFn, enter one point. Its length of 3 stays below the
                    // tool length of 5.
                    ProgramFixture.Touch(page, page.RectArray[11]);
                    ((TextBox)Get(page, "NewValueDia")).Text = "0.5";
                    ((TextBox)Get(page, "NewValueLen")).Text = "3";
                    Invoke(page, "No8BttnFn", false);
                    ProgramFixture.Touch(page, page.RectArray[0]);
                    // If the file is missing, the page's message text becomes the assertion
                    // message.
                    Assert.True(File.Exists(tlFile), Msg(page));
                }
            }
            finally
            {
                if (File.Exists(tlFile)) File.Delete(tlFile);
                DropTool(tn);
                // Removes the outline file together with the HdProfName row kept under its file
                // name.
                if (hdFile != null) { File.Delete(hdFile); Exec("DELETE FROM [HdProfName] WHERE [PfName]=@p0", Path.GetFileName(hdFile)); }
            }
        }

        // C8: on a shank mismatch (ShankWarn5Frm) an extension is drawn (ExtProfEditFrm) and put on
        // the holder (ExtensionProfSelFrm); the warning then lets the assembly go ahead.
        [Fact]
        public void C8_ExtensionProfileDrawnAndPutOnHolder()
        {
            const int hn = 314;
            string hdFile = null, ext = null;
            try
            {
                MakeHolder(hn, "16_1_4", "Lock Holder");
                Tool holder = TWformObject.Instance.tool[hn - 1];
                hdFile = WriteHolderProfile();
                // The holder gets a holder profile first, because the extension's file name is
                // built from that profile's name.
                using (HdProfSelFrm sel = new HdProfSelFrm(holder))
                {
                    sel.Show();
                    ProgramFixture.Touch(sel, sel.RectArray[0]);
                }
                // dr starts as None, so a Show call that never returns a result cannot pass as
                // Yes.
                DialogResult dr = DialogResult.None;
                Dialogs d = new Dialogs();
                // Rect0ClickFN is called with no arguments.
                d.On<ShankWarn5Frm>(f => Invoke(f, "Rect0ClickFN", false));
                // Two handlers are registered for ExtensionProfSelFrm. The one at rectangle 4
                // leads to drawing an extension; the later one at rectangle 0 takes the finished
                // extension.
                d.On<ExtensionProfSelFrm>(f => ProgramFixture.Touch(f, f.RectArray[4]));
                d.On<ExtProfEditFrm>(f =>
                {
                    // Same point entry as in C7, with diameter 1 and length 3, then a save through
                    // rectangle 0.
                    ProgramFixture.Touch(f, f.RectArray[11]);
                    ((TextBox)Get(f, "NewValueDia")).Text = "1";
                    ((TextBox)Get(f, "NewValueLen")).Text = "3";
                    Invoke(f, "No8BttnFn", false);
                    ProgramFixture.Touch(f, f.RectArray[0]);
                });
                d.On<ExtensionProfSelFrm>(f => ProgramFixture.Touch(f, f.RectArray[0]));
                // Opens the warning with an empty CMTool and the two differing values 0.25 and
                // 0.5, and keeps its result.
                d.Run(() => dr = ShankWarn5Frm.Show(new CMTool(), holder, "0.25", "0.5", "Shank Diameter", "Shank Diameter", 1));
                ext = Field("SELECT [PfName] FROM [HolderExtProfile] WHERE [TlHdID]=@p0", "MA" + hn);
                // The extension is named after the holder profile file without its extension plus
                // "ext1.DXF". For example "X_MApf9.DXF" gives "X_MApf9ext1.DXF".
                Assert.Equal(Path.GetFileNameWithoutExtension(hdFile) + "ext1.DXF", ext);
                Assert.True(File.Exists(Path.Combine(fx.RunFolder, "C:", "SAM", "Profile", "Extension", ext)));
                Assert.Equal(ext, holder.HdExtProfileName());
                // With the extension fitted, the warning returns Yes and lets the assembly
                // proceed.
                Assert.Equal(DialogResult.Yes, dr);
            }
            finally
            {
                // Runs only once the name was read; it removes the ExtProfName row and the drawn
                // file.
                if (ext != null) { Exec("DELETE FROM [ExtProfName] WHERE [PfName]=@p0", ext); File.Delete(Path.Combine(fx.RunFolder, "C:", "SAM", "Profile", "Extension", ext)); }
                DropTool(hn);
                if (hdFile != null) { File.Delete(hdFile); Exec("DELETE FROM [HdProfName] WHERE [PfName]=@p0", Path.GetFileName(hdFile)); }
            }
        }

        // C9: a quick change on InstallCarbide takes the required number out of stock, dates the
        // change and starts a tool-life record; the part buttons keep their designer's alignment.
        [Fact]
        public void C9_QuickChangeTakesConsumableFromStock()
        {
            const int tn = 315;
            const string part = "T9-QC-1";
            // Saves both feature flags so finally can restore them whatever the test sets.
            bool consum = myStaticVar.ConsumEnabled, life = myStaticVar.TlLifeOn;
            try
            {
                MakeMaster(tn);
                // Part stock starts with 10 on hand.
                Exec("INSERT INTO [ToolCarb]([PartNum],[Type],[Bin],[OnHand],[MinInventory],[MaxOrder],[EnableOrder]) VALUES(@p0,'Drill','B1',10,1,5,'Yes')", part);
                // Clears any detail rows for MA315 so that only the next row, requiring 2 of the
                // part, applies.
                Exec("DELETE FROM [ToolCarbDetail] WHERE [ToolID]=@p0", "MA" + tn);
                Exec("INSERT INTO [ToolCarbDetail]([ToolID],[PartNum],[RequiredNum]) VALUES(@p0,@p1,2)", "MA" + tn, part);
                myStaticVar.ConsumEnabled = true;
                myStaticVar.TlLifeOn = true;
                myStaticVar.TlNumChosen = tn;
                // The page reads its caller and chosen slot from these statics, so they are set
                // before it is built.
                InstallCarbide.CallClassType = "TlData";
                using (InstallCarbide page = new InstallCarbide(tn))
                {
                    page.Show();
                    Assert.Equal(OnOffButton.OnOffButton.EnumAlignText.Left, ((OnOffButton.OnOffButton)Get(page, "ConsumBttn1")).AlignText); // as its designer sets it
                    Dialogs d = new Dialogs();
                    // Confirms the yes/no prompt by touching its first rectangle.
                    d.On<YesNoForm>(f => ProgramFixture.Touch(f, ((MyRectangle[])Get(f, "RectArray"))[0]));
                    // Rectangle 2 on InstallCarbide starts the quick change.
                    d.Run(() => ProgramFixture.Touch(page, page.RectArray[2]));
                    // The quick change subtracts the required number from stock: 10 - 2 leaves 8
                    // on hand.
                    Assert.Equal("8", Field("SELECT [OnHand] FROM [ToolCarb] WHERE [PartNum]=@p0", part));
                }
                // Expects exactly one change-date row of consumable type '1' and one tool-life
                // record.
                Assert.Equal("1", Field("SELECT COUNT(*) FROM [ConsumChgDate] WHERE [ToolID]=@p0 AND [ConsumType]='1'", "MA" + tn));
                Assert.Equal("1", Field("SELECT COUNT(*) FROM [TlLife] WHERE [ToolID]=@p0", "MA" + tn));
            }
            finally
            {
                myStaticVar.ConsumEnabled = consum;
                myStaticVar.TlLifeOn = life;
                // Each delete is tried on its own and SqlException is ignored, so one failing
                // table does not stop the rest.
                foreach (string t in new[] { "ConsumChgDate", "TlLife", "ConsumEdges" })
                    try { Exec("DELETE FROM [" + t + "] WHERE [ToolID]=@p0", "MA" + tn); } catch (SqlException) { }
                DropTool(tn);
                Exec("DELETE FROM [OrderPart] WHERE [PartNum]=@p0", part);
                Exec("DELETE FROM [ToolCarb] WHERE [PartNum]=@p0", part);
            }
        }

        #region Helpers
        /// <summary>
        /// Sets what TlHdFrm reads when it opens: the chosen slot and "TW40" as the caller. Run is
        /// emptied so a later check on Run reflects only this page.
        /// </summary>
        private static TlHdFrm OpenHolder(int hn)
        {
            TWformObject.Run = "";
            myStaticVar.TlNumChosen = hn;
            TlHdFrm.CallClassType = "TW40";
            TlHdFrm page = new TlHdFrm();
            page.Show();
            return page;
        }

        /// <summary>A holder outline (flange top at 2) written by the program's own DXF writer,
        /// under the next name HdProfSelFrm lists for this wall.</summary>
        private string WriteHolderProfile()
        {
            string dir = Path.Combine(fx.RunFolder, "C:", "SAM", "Profile", "Holder");
            Directory.CreateDirectory(dir);
            // The taper comes from HDType of the 'MA' MachTaper row, falling back to its Taper
            // column when that is empty. The file name is the taper plus "_MApf9.DXF".
            string taper = Field("SELECT [HDType] FROM [MachTaper] WHERE [MachTlType]='MA'");
            if (string.IsNullOrEmpty(taper)) taper = Field("SELECT [Taper] FROM [MachTaper] WHERE [MachTlType]='MA'");
            string file = Path.Combine(dir, taper + "_MApf9" + ".DXF");
            // Four points (0,0), (-1,0), (-1,2), (0,2) trace an outline one unit wide whose top
            // edge lies at 2.
            PointF[] pts = { new PointF(0, 0), new PointF(-1, 0), new PointF(-1, 2), new PointF(0, 2) };
            List<ProfileLine> lines = new List<ProfileLine>();
            // Starting at 1 joins each point to the one before it, so four points give three
            // lines.
            for (int i = 1; i < pts.Length; i++)
                lines.Add(new ProfileLine { StartPoint = pts[i - 1], EndPoint = pts[i] });
            // Writes the file with the program's own GenDXFfile, passing an empty ArrayList as its
            // second argument.
            File.WriteAllText(file, ProfileFrm.GenDXFfile(lines, new ArrayList()));
            return file;
        }

        /// <summary>A holder made from the shipped catalogue's holder picture picId.</summary>
        private static void MakeHolder(int tn, string picId, string name)
        {
            // Must be set before the picture save so that it creates a holder; MakeFromPic sets it
            // back to false in finally.
            TlTypeSel.CreateTlHolder = true;
            MakeFromPic(tn, picId);
            Assert.Equal(name, TWformObject.Instance.tool[tn - 1].HdName);
        }

        private static void MakeMaster(int tn)
        {
            // Picture 1_1_1 must produce a tool whose Alias is "Master".
            MakeFromPic(tn, "1_1_1");
            Assert.Equal("Master", Field("SELECT [Alias] FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn));
        }

        /// <summary>A tool or holder made in an empty slot by the picture page's own save (C1).</summary>
        private static void MakeFromPic(int tn, string pic)
        {
            // The save creates a new tool only under the "CreatMstTl" action. The previous action
            // is kept and restored in finally.
            string act = myStaticVar.SelTlTypeAct;
            myStaticVar.SelTlTypeAct = "CreatMstTl";
            try
            {
                using (PicL4Frm f = new PicL4Frm(tn.ToString(), tn, pic, 0))
                {
                    f.Show();
                    // Rectangle 0 performs the save; SelectAct true means it succeeded, otherwise
                    // the form's message is shown.
                    ProgramFixture.Touch(f, f.RectArray[0]);
                    Assert.True(f.SelectAct, Msg(f));
                }
            }
            finally { myStaticVar.SelTlTypeAct = act; TlTypeSel.CreateTlHolder = false; }
        }

        /// <summary>
        /// Field returns null when there is no row, which decides between insert and update. The
        /// returned closure deletes the row again in that case, or else writes back the old value.
        /// </summary>
        private static Action SetMiscBool(string name, bool value)
        {
            string old = Field("SELECT [Value] FROM [MiscBool] WHERE [Name]=@p0", name);
            if (old == null) Exec("INSERT INTO [MiscBool]([Name],[Value]) VALUES(@p0,@p1)", name, value);
            else Exec("UPDATE [MiscBool] SET [Value]=@p1 WHERE [Name]=@p0", name, value);
            return () =>
            {
                if (old == null) Exec("DELETE FROM [MiscBool] WHERE [Name]=@p0", name);
                else Exec("UPDATE [MiscBool] SET [Value]=@p1 WHERE [Name]=@p0", name, old);
            };
        }

        /// <summary>
        /// Walks up the base types because GetField on a derived type does not return private
        /// fields that a base class declares.
        /// </summary>
        private static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            // Fails loudly when no type in the chain has the field.
            throw new MissingFieldException(o.GetType().Name, field);
        }

        /// <summary>
        /// Looks the method up on the runtime type only. handler true passes (null,
        /// EventArgs.Empty); false calls it with no arguments.
        /// </summary>
        private static void Invoke(object o, string method, bool handler = true)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(o, handler ? new object[] { null, EventArgs.Empty } : new object[0]);
        }

        /// <summary>
        /// Returns the text of the form's MsgLab label, where the pages show their refusals and
        /// errors.
        /// </summary>
        private static string Msg(Form f) { return ((Label)Get(f, "MsgLab")).Text; }

        /// <summary>
        /// Runs statements against the program's own TWMDB connection.
        /// </summary>
        private static int Exec(string sql, params object[] args) { return ExecOn(myStaticVar.ConnStrTWMDB, sql, args); }

        private static int ExecOn(string conn, string sql, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand(sql, c);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the first column of the first row, or null when there is no row or the value is
        /// DBNull.
        /// </summary>
        private static string Field(string sql, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand(sql, c);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                object o = cmd.ExecuteScalar();
                // Converting with the invariant culture keeps decimals as "0.5", so string
                // comparisons do not depend on locale.
                return o == null || o is DBNull ? null : Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Empties a wall slot again: its rows and its in-memory tool.</summary>
        private static void DropTool(int tn)
        {
            // The rows that refer to the tool go first, so that the tool itself can go.
            foreach (string table in new[] { "TlAssembly", "HolderExtProfile", "TlHdProfile", "TlHdBanner", "CMTlLockHd", "HdShankType", "TlHdShankType", "TlHolder",
                "TlProfile", "ToolExtProfile", "MstTlData", "CompBanner", "ToolCarbDetail", "WearOffset", "MachingData", "TapPitch", "ToolFlute",
                "TlCarbideDetail2", "TlCarbideDetail3", "TlShankType", "TlEmaxLen", "TlWorkLen", "TlLife", "ConsumChgDate", "Tool" })
                foreach (string column in new[] { "TlHdID", "ToolID" })
                    try { Exec("DELETE FROM [" + table + "] WHERE [" + column + "]=@p0", "MA" + tn); } catch (SqlException) { }
            // After the rows are gone, slot tn-1 gets a fresh Tool copied from EmptyTool, leaving
            // the in-memory slot empty as well.
            TWformObject.Instance.tool[tn - 1] = new Tool();
            TWformObject.Instance.tool[tn - 1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
        }
        #endregion
    }
}
