/*
 * Drives machine MA4 through the job-control and G-code screens: CS tool entry, part height work
 * offsets, and the setup chain JobSelect → PktSelection → SAMTlPlace → SAM007Frm → GcodeEditorFrm.
 * It also covers editing, saving and sending in the editor, the Extractor, TWIG sheet folders and
 * the same-tool-in-different-pockets report. SetUpMach and RemoveMach write or delete the
 * machine's rows and reload its slot in TWformObject.Instance.machine. Job adds pockets, tools
 * 7–9, stored machining data and a job folder with a master program, and its Dispose undoes all of
 * it. Each form sets TWformObject.Run to the next form's type name; the tests assert that value,
 * then open the next form themselves.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.Mainpage;
using CaldeVo.ZenvaTo;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // F4-F6, F10, F15, F16 (job setup, G-code editor, TWIG sheets) and G1-G3, G6 (G-code
    // generator, CS tool tables), through the program's own forms. Machine MA4 is set up by each
    // test that needs it and removed again.
    [Collection("Program")]
    public class JobControl2Tests
    {
        /// <summary>
        /// Machine number, counted from 1; its in-memory slot is machine[M - 1].
        /// </summary>
        private const int M = 4;
        private const string CNC = "MA4";
        /// <summary>
        /// DeclaredOnly makes each lookup see one type at a time, so Invoke and Get walk the base
        /// types themselves and also reach private members declared on a base class.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private readonly ProgramFixture fx;
        public JobControl2Tests(ProgramFixture fx) { this.fx = fx; }

        #region helpers
        private static object Sql(bool scalar, string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// These two hide TestKit's Exec and One within this class, so every query here is
        /// parameterised.
        /// </summary>
        private static void Exec(string sql, params object[] args) { Sql(false, sql, args); }
        private static object One(string sql, params object[] args) { return Sql(true, sql, args); }

        /// <summary>Machine MA4 as Machine Status leaves a finished setup.</summary>
        private static Machine SetUpMach(bool twig = false)
        {
            // Any earlier MA4 rows are removed first, so the insert below never meets a duplicate
            // CNCID.
            RemoveMach();
            // If no MA machine type allows at least 4 machines, the MA count is raised to 4 so
            // machine 4 can be loaded.
            if (Convert.ToInt32(One("SELECT COUNT(*) FROM MachTaper WHERE MachTlType = 'MA' AND MachCount >= 4")) == 0)
                Exec("UPDATE MachTaper SET MachCount = 4 WHERE MachTlType = 'MA'");
            // With twig set, the setup method is TWIG and the TWIGsetup flag is on; otherwise SAM.
            // The last three values are the Z numbers F10's work offset is computed from.
            Exec("INSERT INTO Machine (CNCID, MachNo, Name, Controller, MachTlType, Offsetconst, Pocket, PktSpace, MaxTlLen, " +
                "JobSetupMthd, TWIGsetup, RunOn, ActiveFolder, JobProgram, Material, Qty, JobWait, MultiSetupOn, DataTransOn, Zs, Zf, MzeroLine) " +
                "VALUES (@p0, 4, 'VF2', 'HAAS', 'MA', 10, 20, 4, 12, @p1, @p2, 0, '', '', 'Alum', 5, '', 0, 0, 100, 10, 300)",
                CNC, twig ? "TWIG" : "SAM", twig);
            // Reloads all MA machines into TWformObject, which is how the forms read the machine.
            SQLFunctions.InputMachData("MA");
            return TWformObject.Instance.machine[M - 1];
        }

        private static void RemoveMach()
        {
            // Each entry is "table WHERE key column", completed with " = @p0"; the dependent
            // tables are cleared before Machine itself.
            foreach (string t in new[] { "MachCurrentJob WHERE MachineID", "MachineNST WHERE CNCID", "MachinePocket WHERE CNCID", "MachG54G59Data WHERE CNCID", "Machine WHERE CNCID" })
                Exec("DELETE FROM " + t + " = @p0", CNC);
            // Rows being gone is not enough: the cached slot is overwritten with the empty machine
            // so later tests see no MA4.
            TWformObject.Instance.machine[M - 1].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
        }

        /// <summary>
        /// Calls the first method of that name found from the runtime type upward, private ones
        /// included; it throws MissingMethodException when no type declares it.
        /// </summary>
        private static object Invoke(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, All);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// Raises an event handler as a click would, passing the object itself as sender.
        /// </summary>
        private static void Click(object o, string handler) { Invoke(o, handler, o, EventArgs.Empty); }

        /// <summary>
        /// Reads a field of that name, private ones included, from the nearest declaring type, cast
        /// to T; it throws MissingFieldException when none is found.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        private static string Msg(Form f) { return Get<Label>(f, "MsgLab").Text; }

        /// <summary>
        /// Maps a program path onto the test's run folder.
        /// </summary>
        private string Run(string path) { return Path.Combine(fx.RunFolder, path); }

        /// <summary>
        /// Machine MA4 (SAM setup, random access, 20 pockets, COM12 with data transfer on or off),
        /// wall tools 7-9 with a stored speed and feed for tool 7 in Alum 6061T6, and job F4JOB
        /// with program 1 on TW7-TW9, as Machine Status, Tool Data and the job import leave them.
        /// With nstPocket, a non-system drill sits in that pocket, as a tool transfer leaves it.
        /// </summary>
        private sealed class Job : IDisposable
        {
            /// <summary>
            /// The tool objects that slots 7–9 held before the test, put back on Dispose.
            /// </summary>
            private readonly Tool[] tools = new Tool[3];
            /// <summary>
            /// Field initialisers run before the constructor body, so these snapshots are taken
            /// before anything below changes the statics or the export path.
            /// </summary>
            private readonly Action[] keep = { KeepStatics(typeof(JobSelect)), KeepStatics(typeof(GcodeEditorFrm)), KeepStatics(typeof(Send007Frm)), KeepStatics(typeof(TWformObject)), Keep("MiscString", "ExportPath") };
            public readonly string Dir, Export, Files;
            /// <summary>
            /// Pocket holding the non-system drill; 0 means there is none.
            /// </summary>
            private readonly int nstPocket;
            public Job(string run, bool dataTransOn, int nstPocket = 0)
            {
                this.nstPocket = nstPocket;
                SetUpMach();
                // The serial settings point at COM12; dataTransOn decides whether SAM007Frm sends
                // over the port or exports to a file.
                Exec("UPDATE Machine SET Controller = 'Haas Mill', RandomAccess = 1, Port = 'COM12', DataTransOn = @p1, BaudRate = 9600, Parity = 'None', DataBits = 8, " +
                    "StopBits = 'One', Handshake = 'None', Encoding = 'Default', ActiveFolder = 'F4JOB', Material = 'Alum 6061T6', Qty = 12 WHERE CNCID = @p0", CNC, dataTransOn);
                // Twenty empty pockets; the non-system pocket gets tool number 30000, with its
                // drill details in MachineNST.
                for (int p = 1; p <= 20; p++) Exec("INSERT INTO MachinePocket (CNCID, PocketNum, ToolNum, Fix) VALUES (@p0, @p1, @p2, 0)", CNC, p, p == nstPocket ? 30000 : 0);
                if (nstPocket > 0) Exec("INSERT INTO MachineNST (CNCID, PocketNum, NSTLen, NSTDia, NSTOffSetLoc, NSTName, NSTpicID) VALUES (@p0, @p1, 40, 6, @p1, 'Drill', 'Dr_4.jpg')", CNC, nstPocket);
                // Reloaded so the cached machine sees the pockets and the non-system tool.
                SQLFunctions.InputMachData("MA");
                for (int t = 7; t <= 9; t++)
                {
                    Exec("INSERT INTO Tool (ToolID, ToolNum, Name, Dia, Length, UseStatus, Description, Picture, Alias, ToolGroup, MachTlType) " +
                        "VALUES (@p0, @p1, 'EM', 0.5, 3, 'OK', 'EM', 'Mef_1.jpg', 'Master', @p0, 'MA')", "MA" + t, t);
                    // The existing object is kept aside and a fresh Tool takes the slot before
                    // loading, so the loader never writes over the saved object.
                    tools[t - 7] = TWformObject.Instance.tool[t - 1];
                    TWformObject.Instance.tool[t - 1] = new Tool();
                    SQLFunctions.InputToolData(TWformObject.Instance.tool[t - 1], "MA" + t);
                }
                // Stored speed 8100 and feed 42.5 for tool 7 in material 1; F6 expects them in
                // tool 7's block, and tools 8 and 9 have none.
                Exec("INSERT INTO MachingData (ToolID, PMaterialID, Feed, Speed) VALUES ('MA7', 1, 42.5, 8100)");
                Dir = Path.Combine(run, "C:/SAM/Jobs/Mill/MA/Haas Mill/F4JOB");
                Export = Path.Combine(run, "C:/F4Export");
                Files = Path.Combine(run, "C:/SAM/Files");
                Directory.CreateDirectory(Dir);
                Directory.CreateDirectory(Export);
                // The export setting names the same folder the Export path above points to, with a
                // program-style backslash path.
                SetValue("MiscString", "ExportPath", "C:\\F4Export");
                // A three-tool master program calling TW7–TW9, stamped by AddTimestamp for the
                // controller set above.
                File.WriteAllText(Path.Combine(Dir, "F4JOB-1.SAM"), myFunctionModel.AddTimestamp("%\nO1001\nTW7 M06\nS6000 M03\nG01 Z-0.125 F30.\n" +
                    "TW8 M06\nS4000 M03\nG81 Z-0.5 R0.1 F12.\nTW9 M06\nS4000 M03\nG01 Z-0.05 F20.\nM30\n%\n", "Haas Mill"));
            }

            /// <summary>
            /// F4 as a user goes: program 1 and Next on JobSelect (no part height), automatic
            /// pockets and Next, each tool installed and Next, Send on SAM007Frm (export, or over
            /// COM12 and "transfer OK"), then the editor as the form loop opens it for SAM007Frm.
            /// With a part height, a job whose tools all sit in their pockets goes from pocket
            /// selection straight on to SAM007Frm. The job's non-system tool is taken out on pocket
            /// selection, and on tool placement removed, undone and removed again.
            /// </summary>
            public GcodeEditorFrm Editor(string height = "")
            {
                // JobSelect reads the machine from this static, which Job restores on Dispose.
                JobSelect.MachNo = M;
                using (JobSelect js = new JobSelect())
                {
                    js.Show();
                    // Clicking the first job label selects program 1.
                    Call(Get<Label>(js, "JobLabel1"), "OnClick", EventArgs.Empty);
                    // Next opens PartHeightWkOffsetFrm; its height box is filled (empty by
                    // default) and it is clicked 647 pixels left of its first area's centre.
                    new Dialogs().On<PartHeightWkOffsetFrm>(f => { Get<TextBox>(f, "PartHeightBox").Text = height; TouchAt(f, f.RectArray[0], -647); }).Run(() => Touch(js, 0));
                }
                // The form loop asks for pocket selection next.
                Assert.Equal(typeof(PktSelection).Name, TWformObject.Run);
                using (PktSelection ps = new PktSelection())
                {
                    ps.Show();
                    // Picks the non-system pocket's row (row index = pocket − 1) and takes the
                    // tool out with area 7.
                    if (nstPocket > 0) { Cell(Get<DataGridView>(ps, "dgv1"), nstPocket - 1, 0); Touch(ps, 7); }
                    // Without a height, area 19 assigns pockets automatically and the form's own
                    // area 0 goes on. With a height, the form moves on by itself, so Run is
                    // polled.
                    if (height == "") { Touch(ps, 19); TouchMy(ps, 0); }
                    else Assert.True(Until(() => TWformObject.Run == typeof(SAM007Frm).Name), Msg(ps));
                }
                // The next form depends on the height: tool placement without one, SAM007Frm with
                // one.
                Assert.Equal(height == "" ? typeof(SAMTlPlace).Name : typeof(SAM007Frm).Name, TWformObject.Run);
                if (height == "") using (SAMTlPlace tp = new SAMTlPlace())
                {
                    tp.Show();
                    if (nstPocket > 0)
                    {
                        DataGridView mach = Get<DataGridView>(tp, "dgv1");
                        // Selects the non-system pocket's tool cell, so area 4 removes it (the
                        // cell empties) and area 19 undoes that (NST again, with an empty
                        // install/remove list).
                        Cell(mach, nstPocket - 1, 1);
                        Touch(tp, 4);
                        Assert.Equal("", mach[1, nstPocket - 1].Value);
                        Touch(tp, 19);
                        Assert.Equal("", Msg(tp));
                        Assert.Equal("NST", mach[1, nstPocket - 1].Value);
                        Assert.Empty(Get<System.Collections.IList>(tp, "InstallRemoveEventList"));
                        // The tool is removed again, so it ends up out of the machine.
                        Touch(tp, 4);
                    }
                    DataGridView tools = Get<DataGridView>(tp, "dgv2");
                    // Each of the three job tools is selected in dgv2, then installed with area
                    // 11.
                    for (int r = 0; r < 3; r++) { tools.CurrentCell = tools[0, r]; Call(tools, "OnCellClick", new DataGridViewCellEventArgs(0, r)); Touch(tp, 11); }
                    // Area 0 finishes placement; the form loop then moves on to SAM007Frm, which
                    // Run is polled for.
                    Touch(tp, 0);
                    Assert.True(Until(() => TWformObject.Run == typeof(SAM007Frm).Name), Msg(tp));
                }
                using (SAM007Frm s7 = new SAM007Frm())
                {
                    s7.Show();
                    Dialogs d = new Dialogs();
                    (TWformObject.Instance.machine[M - 1].DataTransOn ? d.On<YesNoSmalFrm>(Yes) : d.On<ExportForm>(f => Touch(f, 2))).Run(() => TouchMy(s7, 0));
                }
                Assert.Equal(typeof(GcodeEditorFrm).Name, TWformObject.Run);
                GcodeEditorFrm ed = new GcodeEditorFrm();
                ed.Show();
                // The editor is ready once the generated program is shown and the progress bar is
                // hidden.
                Assert.True(Until(() => Get<RichTextBox>(ed, "richTextBox2").Visible && !Get<ProgressBar>(ed, "progressBar1").Visible));
                return ed;
            }

            /// <summary>
            /// Undoes the constructor: machine rows, tools and machining data, then the tool slots
            /// and the kept statics. It then deletes the job and export folders and any file in
            /// Files whose name holds MA4, such as CurrentGCodeMA4.SAM.
            /// </summary>
            public void Dispose()
            {
                RemoveMach();
                Exec("DELETE FROM Tool WHERE ToolID IN ('MA7', 'MA8', 'MA9')");
                Exec("DELETE FROM MachingData WHERE ToolID = 'MA7'");
                for (int t = 7; t <= 9; t++) TWformObject.Instance.tool[t - 1] = tools[t - 7];
                foreach (Action a in keep) a();
                foreach (string d in new[] { Dir, Export }) Directory.Delete(d, true);
                foreach (string f in Directory.GetFiles(Files, "*MA4*")) File.Delete(f);
            }
        }
        #endregion

        #region G: G-code generator

        // G6: a metric CS tap is saved with its feed/speed for both materials and its pitch; the
        // inch tables of other tools are left alone.
        [Fact]
        public void G6_AddCSTap()
        {
            try
            {
                // An inch-table row for another tool, to show the metric save leaves it alone;
                // only this row is deleted in finally (Speed 500).
                Exec("INSERT INTO CSFeedSpeedInch (ToolID, MaterialID, Feed, Speed) VALUES ('1', 1, 5, 500)");
                using (AddCSTlFrm form = new AddCSTlFrm())
                {
                    form.Show();
                    // Switches the form to millimetres, so the tool goes to the mm tables.
                    Click(form, "mmRadBttn_Click");
                    Get<TextBox>(form, "TlNoTxtBox").Text = "9032";
                    Get<ComboBox>(form, "NameCombBox").Text = "Tap";
                    Get<TextBox>(form, "DiaTxtBox").Text = "8";
                    Get<TextBox>(form, "SpeedTxtBoxAl").Text = "800";
                    Get<TextBox>(form, "SpeedTxtBoxSteel").Text = "400";
                    Get<TextBox>(form, "FeedTxtBoxAl").Text = "1000";
                    Get<TextBox>(form, "FeedTxtBoxSteel").Text = "500";
                    // The first save lacks a pitch type and is refused with the message checked
                    // below.
                    Click(form, "AddUpdateBttn_Click");
                    Assert.Equal("Please select the pitch type!", Msg(form));
                    ComboBox pitch = Get<ComboBox>(form, "PitchTypeComBox");
                    // Picks the second pitch type, which is stored as PitchType 1.
                    pitch.Text = pitch.Items[1].ToString();
                    Get<TextBox>(form, "TPItextBox").Text = "1.25";
                    Click(form, "AddUpdateBttn_Click");
                    Assert.Equal("", Msg(form));
                }
                Assert.Equal("Tap", One("SELECT Name FROM CSToolmm WHERE ToolNum = 9032"));
                // The steel speed (400) is stored under MaterialID 2.
                Assert.Equal(400m, Convert.ToDecimal(One("SELECT Speed FROM CSFeedSpeedmm WHERE ToolID = '9032' AND MaterialID = 2")));
                Assert.Equal(1.25m, Convert.ToDecimal(One("SELECT PitchValue FROM CSTapPitchmm WHERE ToolID = '9032' AND PitchType = 1")));
                // The inch row seeded above is still the only one for tool '1'.
                Assert.Equal(1, Convert.ToInt32(One("SELECT COUNT(*) FROM CSFeedSpeedInch WHERE ToolID = '1'")));
            }
            finally
            {
                Exec("DELETE FROM CSToolmm WHERE ToolNum = 9032");
                Exec("DELETE FROM CSFeedSpeedmm WHERE ToolID = '9032'");
                Exec("DELETE FROM CSTapPitchmm WHERE ToolID = '9032'");
                Exec("DELETE FROM CSFeedSpeedInch WHERE ToolID = '1' AND Speed = 500");
            }
        }
        #endregion

        #region F: job control
        // F10: a part height with an active G54 fixture gives the work-offset G-code the setup
        // puts ahead of the program.
        [Fact]
        public void F10_PartHeightWorkOffset()
        {
            try
            {
                Machine mach = SetUpMach();
                // The form is built for the machine set up above, which has no active fixture yet.
                using (PartHeightWkOffsetFrm form = new PartHeightWkOffsetFrm(0, 0, mach))
                {
                    form.Show();
                    Get<TextBox>(form, "PartHeightBox").Text = "25";
                    TouchAt(form, form.RectArray[0], -647);
                    // Without an active fixture, confirming only shows a message and no work
                    // offset is added.
                    Assert.Equal("Setup machine active fixtures first!", Msg(form));
                    Assert.False(form.addWKOffset);
                }
                // An active G54 fixture at X1.5, Y-2.
                Exec("INSERT INTO MachG54G59Data (CNCID, Gcmd, cmdActive, X, Y) VALUES (@p0, 'G54', 1, 1.5, -2)", CNC);
                using (PartHeightWkOffsetFrm form = new PartHeightWkOffsetFrm(0, 0, mach))
                {
                    form.Show();
                    Assert.Equal("G54", Get<Label>(form, "ActiveFixturesLab").Text);
                    Get<TextBox>(form, "PartHeightBox").Text = "25";
                    TouchAt(form, form.RectArray[0], -647);
                    Assert.True(form.addWKOffset);
                    // The offset G-code starts with a comment stating the height and the Z the
                    // setup computed for it.
                    Assert.Contains("(UPDATE WORK OFFSET FOR HEIGHT = 25, Z = -165", form.wkOffseGcode);
                    // G54 is written as P1 in the G10 L2 line, with the fixture's stored X.
                    Assert.Contains("G90 G10 L2 P1 X1.5", form.wkOffseGcode);
                }
            }
            finally { RemoveMach(); }
        }

        // F4: a job set up on the machine (pockets, install, O007) shows the program generated
        // for the pockets in the editor, beside its master code. The non-system drill in pocket
        // 20 is taken out; on tool placement its removal is undone and done again.
        [Fact]
        public void F4_SetUpJobShowsGeneratedProgram()
        {
            // Pocket 20 holds the non-system drill, with data transfer off so SAM007Frm exports
            // O007.
            using (Job job = new Job(fx.RunFolder, false, 20))
            using (GcodeEditorFrm ed = job.Editor())
            {
                // The exported setup sheet tells the operator to take the drill out of pocket 20.
                Assert.Contains("(REMOVE NON-SYSTEM-TOOL [Drill] FROM T20)", File.ReadAllText(Path.Combine(job.Export, "O007.TXT")));
                // richTextBox1 keeps the master code with its TW calls; richTextBox2 holds the
                // generated program with pocket numbers.
                Assert.Contains("TW7 M06", Get<RichTextBox>(ed, "richTextBox1").Text);
                string code = Get<RichTextBox>(ed, "richTextBox2").Text;
                Assert.Contains("T1 M06", code);
                Assert.Contains("T3 M06", code);
                Assert.DoesNotContain("TW", code);
                Assert.Contains("(INSTALL TW7 INTO T1)", File.ReadAllText(Path.Combine(job.Export, "O007.TXT")));
                // The installs put tool 7 into pocket 1.
                Assert.Equal(7, Convert.ToInt32(One("SELECT ToolNum FROM MachinePocket WHERE CNCID = @p0 AND PocketNum = 1", CNC)));

                // Programs with no number line, generated for the same pockets: the first line
                // starting with the tool or the tool change, the last a comment with an O and no
                // line break. Each runs on a background thread, so a hung generation fails the case.
                foreach (string[] c in new[] {
                    new[] { "TW7\nM06\nG01 Z-0.125 F30.\nM30\n", "T1\nM06\nG01 Z-0.125 F30.\nM30\n" },
                    new[] { "M06 TW7\nG01 Z-0.125 F30.\nM30\n", "M06 T1\nG01 Z-0.125 F30.\nM30\n" },
                    new[] { "G00 Z1.\nTW7 M06\nM30 (ROUGH DONE)", "G00 Z1.\nT1 M06\nM30 (ROUGH DONE)\n" } })
                {
                    string got = null, msg = null;
                    // The generator gets the machine's pocket count, the program text and the two
                    // collections PktSelection left from the setup above.
                    System.Threading.Thread gen = new System.Threading.Thread(() => got = new GenHaasFanucGCode(TWformObject.Instance.machine[M - 1].Pocket,
                        c[0], PktSelection.HdTnCMTlDic, PktSelection.MachPktTlJbtlList).GenerateG_CODE(out msg, JobSelect.ProgramNumber)) { IsBackground = true };
                    gen.Start();
                    // Waits up to 5000 ms; a thread still running is aborted before the assertion
                    // fails.
                    bool done = gen.Join(5000);
                    if (!done) gen.Abort();
                    Assert.True(done, "generation hung on " + c[0]);
                    // In the third case the expected text ends in a line break the input lacked.
                    Assert.Equal(c[1], got);
                    Assert.Equal("", msg);
                }
            }
        }

        // F4 again, with a part height, after the program started anew: the job's first
        // traditional setup left tools 7 and 8 in pockets 4 and 9 and wrote those pockets into
        // the master code; the program calls the tools there, with their offsets.
        [Fact]
        public void F4_SetUpAgainWithPartHeight()
        {
            using (Job job = new Job(fx.RunFolder, false))
            {
                // Marks the machine as already set up traditionally, running program 001.
                Exec("UPDATE Machine SET JobSetupMthd = 'Tradition', JobProgram = '001' WHERE CNCID = @p0", CNC);
                // Tool 7 in pocket 4 and tool 8 in pocket 9, both marked as the current job's
                // tools.
                foreach (int t in new[] { 7, 8 }) Exec("UPDATE MachinePocket SET ToolNum = @p1, CurrJobUse = 1, OriJobTn = @p1 WHERE CNCID = @p0 AND PocketNum = @p2", CNC, t, t == 7 ? 4 : 9);
                Exec("INSERT INTO MachG54G59Data (CNCID, Gcmd, cmdActive, X, Y) VALUES (@p0, 'G54', 1, 1.5, -2)", CNC);
                SQLFunctions.InputMachData("MA");
                // The master code carries the pockets as markers after each tool (TW7<!-4-->),
                // with offsets H01 and H03.
                File.WriteAllText(Path.Combine(job.Dir, "F4JOB-1.SAM"), myFunctionModel.AddTimestamp("%\nO1001\nTW7<!-4--> M06\nG43 H01 Z1.\nTW8<!-9--> M06\nG43 H03 Z1.\nM30\n%\n", "Haas Mill"));
                // Cleared because the setup list is static and may still hold an earlier test's
                // pockets.
                PktSelection.MachPktTlJbtlList.Clear();
                using (GcodeEditorFrm ed = job.Editor("25"))
                {
                    string code = Get<RichTextBox>(ed, "richTextBox2").Text;
                    // The tools are called from their marked pockets, and the offsets follow the
                    // pocket numbers (H01 → H4, H03 → H9).
                    Assert.Contains("T4 M06\nG43 H4 Z1.\nT9 M06\nG43 H9 Z1.", code);
                    Assert.Contains("HEIGHT = 25", File.ReadAllText(Path.Combine(job.Export, "O007.TXT")));
                }
            }
        }

        // F5: in the editor a number is edited and S4000 replaced by S4200; the save writes them
        // into the master code, the send puts the program on COM12 and in CurrentGCodeMA4.SAM, and
        // the machine is on.
        [Fact]
        public void F5_EditSaveSendTurnOn()
        {
            // Pty listens on COM12 so the sent program can be read back, and the job is set to
            // send over that port.
            using (Pty pty = new Pty(fx.RunFolder, "COM12"))
            using (Job job = new Job(fx.RunFolder, true))
            using (GcodeEditorFrm ed = job.Editor())
            {
                RichTextBox rtb = Get<RichTextBox>(ed, "richTextBox2");
                rtb.Focus();
                // Puts the caret right after "F30".
                rtb.SelectionStart = rtb.Text.IndexOf("F30") + 3;
                // These keypad presses edit the number before the caret; the assertions below
                // expect F25.
                foreach (int key in new[] { 3, 3, 11, 14 }) TouchMy(ed, key);
                TouchMy(ed, 7);
                // Searching for "S4000" and replacing it with "4200" is refused because the two
                // values are of different kinds.
                Text(ed, "textBoxEx1", "S4000");
                Text(ed, "textBoxEx2", "4200");
                Control sr = Get<Control>(ed, "SandRPanel");
                ProgramFixture.Touch(sr, Rect(ed, "mySRRectArray", 1));
                Assert.Equal("The search value type must match with the replacement value!", Msg(ed));
                // With "S4200" the replacement goes through.
                Text(ed, "textBoxEx2", "S4200");
                ProgramFixture.Touch(sr, Rect(ed, "mySRRectArray", 1));
                Assert.Contains("F25.", rtb.Text);
                Assert.DoesNotContain("S4000", rtb.Text);
                // Saving asks through a three-button dialog; its first choice is taken.
                new Dialogs().On<my3BttnStkFrm>(d => TouchMy(d, 0)).Run(() => TouchMy(ed, 24));
                Assert.True(Until(() => Get<PictureBox>(ed, "NSavepic").Visible));
                // The save writes back into the master code, which keeps its TW calls and takes
                // the edit.
                string master = File.ReadAllText(Path.Combine(job.Dir, "F4JOB-1.SAM"));
                Assert.Contains("TW7 M06", master);
                Assert.Contains("F25.", master);
                // The unedited program is kept under Original Files.
                Assert.Contains("F30.", File.ReadAllText(Path.Combine(job.Dir, "Original Files", "F4JOB-1.SAM")));
                // Sending asks for a Yes on the small confirmation.
                new Dialogs().On<YesNoSmalFrm>(Yes).Run(() => TouchMy(ed, 25));
                string sent = pty.Received();
                Assert.Contains("G01 Z-0.125 F25.", sent);
                Assert.Contains("S4200 M03", sent);
                Assert.Contains("S4200 M03", File.ReadAllText(Path.Combine(job.Files, "CurrentGCodeMA4.SAM")));
                // The send turns the machine's RunOn on, and the form loop goes back to JobSelect.
                Assert.True(Convert.ToBoolean(One("SELECT RunOn FROM Machine WHERE CNCID = @p0", CNC)));
                Assert.Equal(typeof(JobSelect).Name, TWformObject.Run);
            }
        }

        // F6: the Extractor writes tool 7's stored speed and feed into its block; tool 8, with no
        // stored data, keeps its own.
        [Fact]
        public void F6_ExtractorWritesStoredSpeedFeed()
        {
            using (Job job = new Job(fx.RunFolder, false))
            using (GcodeEditorFrm ed = job.Editor())
            {
                // The editor's progress bar shows while it rebuilds after the Extractor closes.
                ProgressBar busy = Get<ProgressBar>(ed, "progressBar1");
                new Dialogs().On<Extractor>(x =>
                {
                    // The Extractor loads its text first, so the test waits for it before pressing
                    // its own area 5 and then area 2.
                    Assert.True(Until(() => Get<RichTextBox>(x, "richTextBox1").Visible));
                    TouchMy(x, 5);
                    Touch(x, 2);
                }).Run(() => { TouchMy(ed, 0); Assert.True(Until(() => ed.Visible && !busy.Visible)); });
                string code = Get<RichTextBox>(ed, "richTextBox2").Text;
                // Tool 7 gets the stored speed 8100 and feed 42.5 in place of S6000 and F30.
                Assert.Contains("S8100 M03", code);
                Assert.Contains("G01 Z-0.125 F42.5", code);
                // Tool 8, with no stored data, keeps S4000.
                Assert.Contains("S4000 M03", code);
                Assert.False(Get<PictureBox>(ed, "NSavepic").Visible);
            }
        }

        // F15: SAM8's sheet-folder page makes a TWIG folder with two sheets and places tools per
        // sheet through the tool picker: the .TWSE files and the folder's MaxPn.txt. A new folder
        // saved together with a typed sheet name keeps that sheet.
        [Fact]
        public void F15_SheetFolderTwoSheetsPlaceTools()
        {
            // The TWIG job folder the sheets are saved in; it is deleted in finally.
            string dir = Run("C:/SAM/Jobs/Mill/MA/TWIG/F15JOB");
            // When the tool type dictionary is empty, it is filled for this test and cleared again
            // in finally.
            bool types = myStaticVar.TlTypeDictionary.Count == 0;
            Action keep = TestKit.Keep("MiscString", "JbSheetFolderPathMA");
            // Uses the third-last and second-last tool numbers; for example, a table of 100 tools
            // gives 97 and 98, in slots tool[96] and tool[97].
            int a = TWformObject.Instance.tool.Length - 3, b = a + 1;
            try
            {
                SetUpMach(true);
                if (types) ProgramFixture.Call(fx.App, "InitializeTlTypeDictionary");
                foreach (int tn in new[] { a, b })
                {
                    Exec("INSERT INTO [Tool]([ToolID],[ToolNum],[Name],[Dia],[Length],[UseStatus],[Description],[Picture],[Alias],[ToolGroup],[MachTlType],[ToolType],[Username],[LenNoHd]) " +
                         "VALUES(@p0,@p1,'Endmill',10,75,'OK','','Dr_1.jpg','Master',@p0,'MA','Milling','Master',0)", "MA" + tn, tn);
                    Exec("INSERT INTO [MstTlData]([ToolID],[TlPicID],[SpdlCW],[SpdlCool],[FloodCool]) VALUES(@p0,'1_1_1',1,0,0)", "MA" + tn);
                    // Loads each tool into its existing slot; finally resets the slot to the empty
                    // tool.
                    SQLFunctions.InputToolData(TWformObject.Instance.tool[tn - 1], "MA" + tn);
                }
                // Each sheet: the picker (Milling, then the tools), then tools[i] into pockets[i], save.
                Func<TestKit.Dialogs, int[], int[], TestKit.Dialogs> sheet = (play, tools, pockets) => play
                    .On<SheetTlPlacementFrm>(p =>
                    {
                        // Area 19 opens the picker: SmtRelTlTypeSelFrm, then SmtRelTlFrm, both
                        // scripted below.
                        TestKit.Touch(p, 19);
                        for (int i = 0; i < tools.Length; i++)
                        {
                            DataGridView need = Get<DataGridView>(p, "dgv2");
                            // Finds the tool's row in dgv2 by comparing its number as text with
                            // the first cell.
                            Cell(need, need.Rows.Cast<DataGridViewRow>().First(r => tools[i].ToString().Equals(r.Cells[0].Value)).Index, 0);
                            // The pocket's cell is in dgv1 column 1, at row pocket − 1; area 15
                            // places the tool there.
                            Cell(Get<DataGridView>(p, "dgv1"), pockets[i] - 1, 1);
                            TestKit.Touch(p, 15);
                        }
                        TestKit.Touch(p, 0);
                    })
                    .On<SmtRelTlTypeSelFrm>(t => Cell(Get<DataGridView>(t, "TlTypeDgv"), 0, 1))
                    .On<SmtRelTlFrm>(r =>
                    {
                        DataGridView list = Get<DataGridView>(r, "dgv1");
                        // Here the first cell is compared as a number, so only a cell holding that
                        // int matches.
                        foreach (int tn in tools) Cell(list, list.Rows.Cast<DataGridViewRow>().First(x => tn.Equals(x.Cells[0].Value)).Index, 0);
                        TestKit.Touch(r, 0);
                    })
                    .On<YesNoSmalFrm>(TestKit.Yes);
                // Sheet 1 through SheetSelFrm (then renamed, keeping its tools); sheet 2, on the
                // next visit, through the folder tree's file list and Edit.
                Func<TestKit.Dialogs> first = () => new TestKit.Dialogs().On<JbSheetFolderFrm>(f => { TestKit.TouchMy(f, 0); TestKit.Touch(f, 3); }).On<SheetSelFrm>(s =>
                {
                    Control box1 = Get<Control>(s, "fileBoxEx001"), box2 = Get<Control>(s, "fileBoxEx002"), folder = Get<Control>(s, "JbFolderNameEx"), save = Get<Control>(s, "SaveCloseLab");
                    // A sheet name is refused until a job folder is chosen.
                    Tap(box1);
                    Assert.Equal("Please select or create a job folder name first!", Msg(s));
                    Tap(folder);
                    folder.Text = "F15NEW";
                    Tap(box1);
                    box1.Text = "PLATEN";
                    Tap(save);
                    // Saving under a new folder creates it, and the sheet gets its number suffix:
                    // PLATEN becomes PLATEN-1.
                    Assert.True(File.Exists(Run("C:/SAM/Jobs/Mill/MA/TWIG/F15NEW/PLATEN-1.TWSE")));
                    Assert.Equal("PLATEN-1", box1.Text);
                    Tap(folder);
                    folder.Text = "F15JOB";
                    // Saving with the folder switched to F15JOB adds it to the folder list.
                    Tap(save);
                    Assert.Contains("F15JOB", Get<ComboBox>(s, "comboBox1").Items.Cast<string>());
                    Tap(box1);
                    box1.Text = "PLATEA";
                    Tap(box2);
                    box2.Text = "PLATEB";
                    // Two sheets, PLATEA and PLATEB, saved into F15JOB.
                    Tap(save);
                    Tap(box1);
                    TestKit.Touch(s, 0);
                    Tap(box1);
                    // Sheet 1 is renamed to PLATEC; the later checks expect PLATEC-1 to keep the
                    // tools placed on it.
                    box1.Text = "PLATEC";
                    Tap(save);
                    TestKit.Touch(s, 3);
                });
                // On the second visit the sheet is reached through the folder tree: root, then
                // TWIG, then F15JOB.
                Func<TestKit.Dialogs> second = () => new TestKit.Dialogs().On<JbSheetFolderFrm>(f =>
                {
                    TreeView tree = Get<TreeView>(f, "treeView1");
                    tree.Nodes[0].Expand();
                    TreeNode twig = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "TWIG");
                    twig.Expand();
                    tree.SelectedNode = twig.Nodes.Cast<TreeNode>().Single(n => n.Text == "F15JOB");
                    DataGridView files = Get<DataGridView>(f, "dgv1");
                    string[] names = files.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                    // Only the renamed sheet 1 and sheet 2 are in the folder.
                    Assert.Equal(new[] { "PLATEB-2.TWSE", "PLATEC-1.TWSE" }, names.OrderBy(n => n));
                    Cell(files, Array.IndexOf(names, "PLATEB-2.TWSE"), 0);
                    // Area 0 edits the selected sheet, and area 3 goes on to its tool placement.
                    TestKit.Touch(f, 0);
                    TestKit.Touch(f, 3);
                });
                using (SAM8 form = new SAM8())
                {
                    form.Show();
                    // The page's own area 10 opens the sheet folder. Sheet 1 gets both tools in
                    // pockets 1 and 3, and sheet 2 gets tool a in pocket 5.
                    sheet(first(), new[] { a, b }, new[] { 1, 3 }).Run(() => TestKit.TouchMy(form, 10));
                    sheet(second(), new[] { a }, new[] { 5 }).Run(() => TestKit.TouchMy(form, 10));
                }
                string sheetA = File.ReadAllText(Path.Combine(dir, "PLATEC-1.TWSE"));
                // Each placement is written as the tool's TW call with the pocket marker before
                // M06.
                Assert.Contains("TW" + a + "<!-1-->M06", sheetA);
                Assert.Contains("TW" + b + "<!-3-->M06", sheetA);
                Assert.Contains("TW" + a + "<!-5-->M06", File.ReadAllText(Path.Combine(dir, "PLATEB-2.TWSE")));
                // MaxPn.txt holds the highest pocket used across the folder's sheets: 5.
                Assert.Equal("5", File.ReadAllText(Path.Combine(dir, "MaxPn.txt")));
            }
            finally
            {
                // Undoes the machine, the kept setting, both tools and their slots, the type
                // dictionary if it was filled here, and both folders.
                RemoveMach();
                keep();
                foreach (int tn in new[] { a, b })
                {
                    Exec("DELETE FROM [MstTlData] WHERE [ToolID]=@p0", "MA" + tn);
                    Exec("DELETE FROM [Tool] WHERE [ToolID]=@p0", "MA" + tn);
                    TWformObject.Instance.tool[tn - 1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
                }
                if (types) myStaticVar.TlTypeDictionary.Clear();
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                if (Directory.Exists(Run("C:/SAM/Jobs/Mill/MA/TWIG/F15NEW"))) Directory.Delete(Run("C:/SAM/Jobs/Mill/MA/TWIG/F15NEW"), true);
            }
        }

        // F16: for a TWIG machine, Browse lists the sheet folder with its last finished date; Next
        // finds TW1 in two pockets of two sheets, writes the report and stops for editing. A
        // pocket past the machine's maximum stops Next only until the sheet is fixed.
        [Fact]
        public void F16_SameToolInDifferentPocketsReport()
        {
            string dir = Run("C:/SAM/Jobs/Mill/MA/TWIG/F16JOB"), report = Run("C:/SAM/Files/TWIGTlInDifPktData.txt");
            // The statics of JobSelect and TWformObject are saved and restored in finally.
            Action[] statics = Array.ConvertAll(new[] { typeof(JobSelect), typeof(TWformObject) }, TestKit.KeepStatics);
            try
            {
                SetUpMach(true);
                Directory.CreateDirectory(dir);
                // TW1 sits in pocket 1 on sheet 1 and in pocket 5 on sheet 2, which the report is
                // expected to flag.
                File.WriteAllText(Path.Combine(dir, "PLATEA-1.TWSE"), "\r\nOPLATEA\r\n\r\n(Endmill: EM)\r\nTW1<!-1-->M06\r\n\r\n(Drill: DR)\r\nTW2<!-3-->M06\r\n\r\nM30\r\n%\r\n");
                File.WriteAllText(Path.Combine(dir, "PLATEB-2.TWSE"), "\r\nOPLATEB\r\n\r\n(Endmill: EM)\r\nTW1<!-5-->M06\r\n\r\nM30\r\n%\r\n");
                // A finished job for the folder; Browse shows its finish date next to the folder.
                Exec("INSERT INTO JobHistory (ID, JobDate, FinishDate, Qty, TotalTime, MachineID, JobFolder) VALUES ('F16a', '2024-05-06', '2024-05-07', 1, 60, @p0, 'F16JOB')", CNC);
                JobSelect.MachNo = M;
                // JobSelect is opened as if from SAM8, which makes it read TWIG sheet folders.
                JobSelect.CallClassType = "SAM8";
                using (JobSelect form = new JobSelect())
                {
                    form.Show();
                    // Browse lists the folders in dgv2; F16JOB's row is picked and area 9
                    // confirms. The parts dialog that follows takes a quantity of 3.
                    new TestKit.Dialogs().On<JbFoldSel>(sel =>
                    {
                        DataGridView dgv = Get<DataGridView>(sel, "dgv2");
                        DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => "F16JOB".Equals(r.Cells[0].Value));
                        Assert.Equal("05/07/2024", row.Cells[1].Value);
                        dgv.CurrentCell = row.Cells[0];
                        TestKit.Touch(sel, 9);
                    }).On<PartsMaterialFrm>(pm => { Get<TextBox>(pm, "QtyBox").Text = "3"; TestKit.Touch(pm, 0); })
                    .Run(() => TestKit.TouchMy(form, (int)JobIndx.BrowseIndex));
                    Tap(Get<Label>(form, "JobLabel1"));
                    string shown = null;
                    // Next shows the report dialog; its text is kept, and tapping the
                    // return-for-edit label stops the setup there.
                    new TestKit.Dialogs().On<SameTlInDiffPktFrm>(d => { shown = Get<RichTextBox>(d, "TlInDifPktTxtBox").Text; Tap(Get<Label>(d, "RtrnForEditLab")); })
                    .Run(() => TestKit.Touch(form, 0));
                    Assert.Contains("TW1 -> Pockets: 1, 5", shown);
                    // Sheet 2 edited to a pocket past the machine's 20 stops Next; edited again to
                    // pocket 1, as on sheet 1, Next goes on to the setup.
                    File.WriteAllText(Path.Combine(dir, "PLATEB-2.TWSE"), "\r\nOPLATEB\r\n\r\n(Endmill: EM)\r\nTW1<!-25-->M06\r\n\r\nM30\r\n%\r\n");
                    TestKit.Touch(form, 0);
                    // A pocket of 25 on a 20-pocket machine stops Next with this message.
                    Assert.Equal("Found that a pocket nubmer assigned to tool is larger than the machine's maxium pocket number!", Msg(form));
                    File.WriteAllText(Path.Combine(dir, "PLATEB-2.TWSE"), "\r\nOPLATEB\r\n\r\n(Endmill: EM)\r\nTW1<!-1-->M06\r\n\r\nM30\r\n%\r\n");
                    // With the sheet fixed, Next reaches the part height step and then pocket
                    // selection.
                    new TestKit.Dialogs().On<PartHeightWkOffsetFrm>(f => TouchAt(f, f.RectArray[0], -647)).Run(() => TestKit.Touch(form, 0));
                    Assert.Equal(typeof(PktSelection).Name, TWformObject.Run);
                }
                string text = File.ReadAllText(report);
                Assert.Contains("Job Name: F16JOB", text);
                Assert.Contains("TW1 -> Pockets: 1, 5", text);
                // Besides the summary, the report lists each sheet by number, here sheet 002 with
                // TW1 in pocket 5.
                Assert.Contains("002:" + Environment.NewLine + "TW1 -> Pocket: 5", text);
            }
            finally
            {
                RemoveMach();
                foreach (Action s in statics) s();
                Exec("DELETE FROM JobHistory WHERE JobFolder = 'F16JOB'");
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                if (File.Exists(report)) File.Delete(report);
            }
        }

        // F16 again after the program started anew: sheet 1 of a TWIG folder left tools 7 and 8
        // in pockets 4 and 9, both marked for the job; sheet 2 needs only tool 7. Set up with a
        // part height, it goes from pocket selection straight on to the O007 and marks only
        // pocket 4 as the job's, as it does without a part height.
        [Fact]
        public void F16_SetUpSheetAgainWithPartHeight()
        {
            using (Job job = new Job(fx.RunFolder, false))
            {
                string dir = Run("C:/SAM/Jobs/Mill/MA/TWIG/F16TWIG");
                try
                {
                    // The machine is marked as a TWIG machine already set up traditionally on this
                    // folder.
                    Exec("UPDATE Machine SET TWIGsetup = 1, JobSetupMthd = 'Tradition', ActiveFolder = 'F16TWIG', JobProgram = '001' WHERE CNCID = @p0", CNC);
                    foreach (int t in new[] { 7, 8 }) Exec("UPDATE MachinePocket SET ToolNum = @p1, CurrJobUse = 1, OriJobTn = @p1 WHERE CNCID = @p0 AND PocketNum = @p2", CNC, t, t == 7 ? 4 : 9);
                    Exec("INSERT INTO MachG54G59Data (CNCID, Gcmd, cmdActive, X, Y) VALUES (@p0, 'G54', 1, 1.5, -2)", CNC);
                    SQLFunctions.InputMachData("MA");
                    Directory.CreateDirectory(dir);
                    // Sheet 1 names tools 7 and 8 in pockets 4 and 9; sheet 2 only tool 7 in
                    // pocket 4.
                    File.WriteAllText(Path.Combine(dir, "PLATEA-1.TWSE"), "\r\nOPLATEA\r\n\r\n(Endmill: EM)\r\nTW7<!-4-->M06\r\nG43 H01 Z1.\r\n\r\n(Endmill: EM)\r\nTW8<!-9-->M06\r\nG43 H03 Z1.\r\n\r\nM30\r\n%\r\n");
                    File.WriteAllText(Path.Combine(dir, "PLATEB-2.TWSE"), "\r\nOPLATEB\r\n\r\n(Endmill: EM)\r\nTW7<!-4-->M06\r\nG43 H01 Z1.\r\n\r\nM30\r\n%\r\n");
                    PktSelection.MachPktTlJbtlList.Clear();
                    JobSelect.MachNo = M;
                    using (JobSelect js = new JobSelect())
                    {
                        js.Show();
                        // The second job label picks sheet 2, which JobSelect stores as its
                        // program file.
                        Tap(Get<Label>(js, "JobLabel2"));
                        Assert.Equal("PLATEB-2", JobSelect.ProgramFile);
                        new TestKit.Dialogs().On<PartHeightWkOffsetFrm>(f => { Get<TextBox>(f, "PartHeightBox").Text = "25"; TouchAt(f, f.RectArray[0], -647); }).Run(() => TestKit.Touch(js, 0));
                    }
                    Assert.Equal(typeof(PktSelection).Name, TWformObject.Run);
                    // With a part height, pocket selection goes on to SAM007Frm by itself.
                    using (PktSelection ps = new PktSelection()) { ps.Show(); Assert.True(Until(() => TWformObject.Run == typeof(SAM007Frm).Name), Msg(ps)); }
                    using (SAM007Frm s7 = new SAM007Frm())
                    {
                        s7.Show();
                        // Exporting ends the setup; the form loop goes back to JobSelect.
                        new TestKit.Dialogs().On<ExportForm>(f => TestKit.Touch(f, 2)).Run(() => TestKit.TouchMy(s7, 0));
                    }
                    Assert.Equal(typeof(JobSelect).Name, TWformObject.Run);
                    Assert.Contains("HEIGHT = 25", File.ReadAllText(Path.Combine(job.Export, "O007.TXT")));
                    // Only pocket 4 stays marked as the job's; pocket 9, which sheet 2 does not
                    // use, is cleared.
                    Assert.Equal(1, Convert.ToInt32(One("SELECT CurrJobUse FROM MachinePocket WHERE CNCID = @p0 AND PocketNum = 4", CNC)));
                    Assert.Equal(0, Convert.ToInt32(One("SELECT CurrJobUse FROM MachinePocket WHERE CNCID = @p0 AND PocketNum = 9", CNC)));
                }
                finally { if (Directory.Exists(dir)) Directory.Delete(dir, true); }
            }
        }

        /// <summary>A touch on a control (box, label), as its Click event comes.</summary>
        private static void Tap(Control c) { Invoke(c, "OnClick", EventArgs.Empty); }

        /// <summary>A touch on a grid cell, as the grid raises CellClick.</summary>
        private static void Cell(DataGridView g, int row, int col)
        {
            // The current cell is set first, so handlers that read CurrentCell see the same cell
            // as the event args.
            g.CurrentCell = g[col, row];
            Invoke(g, "OnCellClick", new DataGridViewCellEventArgs(col, row));
        }

        /// <summary>
        /// Raises the form's protected OnClick with mouse args at the area's centre shifted by dx.
        /// For an area at frmLeft 700 and width 100, dx -647 gives x = 700 + 50 − 647 = 103.
        /// </summary>
        private static void TouchAt(Form form, MyRectangle rect, int dx)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, rect.frmLeft + rect.Width / 2 + dx, rect.frmTop + rect.Hight / 2, 0) });
        }
        #endregion
    }
}
