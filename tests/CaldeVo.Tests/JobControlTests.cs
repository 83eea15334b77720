/*
 * Drives the job-control pages and the G-code and feed-speed calculators through their own forms,
 * against the live database and job folders. Most tests first call SetUpMach, or insert rows
 * directly, and create job files with JobDir. They then show a form and press its buttons with
 * ProgramFixture.Touch. Modal forms that open along the way are answered by Dialogs handlers
 * registered with On before Run starts the triggering touch. Finally each test checks database
 * rows, files, labels and static fields. Finally blocks delete what the test added, and Dispose
 * puts back the static fields the pages use to hand on state, so tests can run one after another.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.JobControl;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // F1-F16 (job control) and G1-G6 (G-code generator and calculators), through the program's
    // own forms. The tests use machine MA4, set up by each test and removed again.
    [Collection("Program")]
    public class JobControlTests : IDisposable
    {
        /// <summary>
        /// Machine number used by the pages; the in-memory machine array is zero-based, so machine
        /// 4 sits at index M - 1 = 3.
        /// </summary>
        private const int M = 4;
        /// <summary>
        /// CNCID key that every inserted and deleted machine row is filtered on.
        /// </summary>
        private const string CNC = "MA4";
        /// <summary>
        /// Shared fixture for the "Program" collection; xUnit runs tests in one collection one
        /// after another, so the static page state below is never touched by two tests at once.
        /// </summary>
        private readonly ProgramFixture fx;
        // The pages hand on through static fields (machine, caller, folder, tool): each test puts them back.
        private readonly Action[] statics = Array.ConvertAll(new[] { typeof(JobSelect), typeof(CodeToSAMSel), typeof(CodeSAMFolder), typeof(AssgnTn4ChgdTlFrm), typeof(TWformObject) }, KeepStatics);
        /// <summary>
        /// xUnit injects the collection's fixture here.
        /// </summary>
        public JobControlTests(ProgramFixture fx) { this.fx = fx; }
        /// <summary>
        /// Runs each restore action from the snapshot after every test, whether it passed or
        /// failed.
        /// </summary>
        public void Dispose() { foreach (Action a in statics) a(); }

        #region helpers
        /// <summary>Machine MA4 as Machine Status leaves a finished setup (I1-I5).</summary>
        private static Machine SetUpMach(string folder = "", string program = "", bool twig = false)
        {
            // Clears any leftover MA4 rows first so the insert below does not meet an existing
            // CNCID.
            RemoveMach();
            // Positional parameters: @p0 is the CNCID, @p1 the TWIG flag, @p2 the active folder
            // and @p3 the job program; RunOn is 0, Qty 5 and Material 'Alum', values later tests
            // read back.
            Exec("INSERT INTO Machine (CNCID, MachNo, Name, Controller, MachTlType, Offsetconst, Pocket, PktSpace, MaxTlLen, " +
                "JobSetupMthd, TWIGsetup, RunOn, ActiveFolder, JobProgram, Material, Qty, JobWait, MultiSetupOn, DataTransOn) " +
                "VALUES (@p0, 4, 'VF2', 'HAAS', 'MA', 10, 20, 4, 12, 'SAM', @p1, 0, @p2, @p3, 'Alum', 5, '', 0, 0)",
                CNC, twig, folder, program);
            // Reloads the MA machines from the database, so the in-memory Machine object matches
            // the row just written.
            SQLFunctions.InputMachData("MA");
            // Returns the live object, so a test can flip flags such as RunOn on it and the open
            // form sees the change.
            return TWformObject.Instance.machine[M - 1];
        }

        private static void RemoveMach()
        {
            // Rows that name the machine go before the Machine row itself.
            Exec("DELETE FROM MachCurrentJob WHERE MachineID = @p0", CNC);
            Exec("DELETE FROM MachinePocket WHERE CNCID = @p0", CNC);
            Exec("DELETE FROM Machine WHERE CNCID = @p0", CNC);
            // Deleting rows does not touch the already loaded object, so the slot is overwritten
            // with the empty machine.
            TWformObject.Instance.machine[M - 1].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
        }

        private string JobDir(string folder, params string[] files)
        {
            // Folder layout Mill/MA/HAAS matches the machine's tool type and controller set up in
            // SetUpMach.
            string dir = Path.Combine(fx.RunFolder, "C:/SAM/Jobs/Mill/MA/HAAS/" + folder);
            // Creating an existing directory is not an error, so tests may add files to a folder
            // that already exists.
            Directory.CreateDirectory(dir);
            // Each file gets the same short program with CRLF endings and no timestamp: O0001
            // calling T1.
            foreach (string f in files) File.WriteAllText(Path.Combine(dir, f), "%\r\nO0001\r\nT1 M06\r\nM30\r\n%\r\n");
            return dir;
        }

        #endregion

        // F1: a touch on a set-up machine hands on to JobSelect for that machine; one not set up
        // stays with a message.
        [Fact]
        public void F1_ChooseMachineForJob()
        {
            // The page to run next is a static value; it is saved here and restored in the finally
            // block.
            string run = TWformObject.Run;
            try
            {
                RemoveMach();
                // A bare row with only number, name and tool type, so the machine counts as not
                // set up.
                Exec("INSERT INTO Machine (CNCID, MachNo, Name, MachTlType) VALUES (@p0, 4, 'VF2', 'MA')", CNC);
                SQLFunctions.InputMachData("MA");
                using (SAM8 form = new SAM8())
                {
                    form.Show();
                    // Rectangle 3 is the same zero-based slot as M - 1.
                    MyRectangle[] rects = Get<MyRectangle[]>(form, "myRectArray");
                    ProgramFixture.Touch(form, rects[3]);
                    Assert.Contains("Machine setup is not completed", Msg(form));
                    // Run unchanged shows that the touch did not navigate anywhere.
                    Assert.Equal(run, TWformObject.Run);
                }
                // Full setup replaces the bare row, and the same touch now leads to JobSelect.
                SetUpMach();
                using (SAM8 form = new SAM8())
                {
                    form.Show();
                    ProgramFixture.Touch(form, Get<MyRectangle[]>(form, "myRectArray")[3]);
                    Assert.Equal("JobSelect", TWformObject.Run);
                    Assert.Equal(M, JobSelect.MachNo);
                    Assert.Equal("SAM8", JobSelect.CallClassType);
                }
            }
            finally { RemoveMach(); TWformObject.Run = run; }
        }

        // F2: Browse → JbFoldSel (the folder, finished twice, with its last finished date) → pick
        // the folder → parts and material; JobSelect then lists the folder's programs by sequence
        // number.
        [Fact]
        public void F2_ChooseJobFolderAndPrograms()
        {
            // PLATE-X has no numeric sequence; PLATE-1 and PLATE-3 leave slot 2 empty, which the
            // label asserts below check.
            string dir = JobDir("F2JOB", "PLATE-1.SAM", "PLATE-3.SAM", "PLATE-X.SAM");
            try
            {
                SetUpMach();
                // Two finished runs with different date text, '2024-05-07' and '12/13/2023'; the
                // grid is expected to show the later one, 05/07/2024.
                Exec("INSERT INTO JobHistory (ID, JobDate, FinishDate, Qty, TotalTime, MachineID, JobFolder, Controller) VALUES ('F2a', '2024-05-06', '2024-05-07', 1, 60, @p0, 'F2JOB', 'HAAS'), ('F2b', '2023-12-12', '12/13/2023', 1, 60, @p0, 'F2JOB', 'HAAS')", CNC);
                JobSelect.MachNo = M;
                JobSelect.CallClassType = "SAM8";
                using (JobSelect form = new JobSelect())
                {
                    form.Show();
                    // Handlers answer the folder picker and then the parts form as each opens
                    // while Run performs the Browse touch.
                    new Dialogs().On<JbFoldSel>(sel =>
                    {
                        DataGridView dgv = Get<DataGridView>(sel, "dgv1");
                        // Column 1 holds the folder name and column 2 the last finish date.
                        DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => "F2JOB".Equals(r.Cells[1].Value));
                        Assert.Equal("05/07/2024", row.Cells[2].Value);
                        dgv.CurrentCell = row.Cells[1];
                        // Touching rectangle 9 with the folder row current leads on to the parts
                        // and material form.
                        ProgramFixture.Touch(sel, sel.RectArray[9]);
                    }).On<PartsMaterialFrm>(pm => { Get<TextBox>(pm, "QtyBox").Text = "12"; ProgramFixture.Touch(pm, pm.RectArray[0]); })
                    .Run(() => ProgramFixture.Touch(form, Get<MyRectangle[]>(form, "myRectArray")[(int)JobIndx.BrowseIndex]));
                    Assert.Equal("F2JOB", JobSelect.JobFolderName);
                    // Both the folder and the quantity typed in the parts form (12, replacing 5
                    // from SetUpMach) are written back to the Machine row.
                    Assert.Equal("F2JOB", One("SELECT ActiveFolder FROM Machine WHERE CNCID = @p0", CNC));
                    Assert.Equal(12, Convert.ToInt32(One("SELECT Qty FROM Machine WHERE CNCID = @p0", CNC)));
                    // Programs land in labels by their sequence number, not by list position.
                    Assert.Equal("PLATE-1", Get<Label>(form, "JobLabel1").Text);
                    Assert.Equal("", Get<Label>(form, "JobLabel2").Text);
                    Assert.Equal("PLATE-3", Get<Label>(form, "JobLabel3").Text);
                    form.Close();
                }
            }
            finally { RemoveMach(); Directory.Delete(dir, true); Exec("DELETE FROM JobHistory WHERE JobFolder = 'F2JOB'"); }
        }

        // F11: terminating the current job writes its history and clears the machine's job. On
        // the same page the folder is then set up again with Multi-Setup: programs 1 and 2 of the
        // ended job no longer count as done, so program 2's tool is scanned with program 1's.
        [Fact]
        public void F11_TerminateCurrentJob()
        {
            string dir = JobDir("F11JOB", "BASE-1.SAM");
            try
            {
                // Machine starts with F11JOB active and program 001 as its job.
                Machine mach = SetUpMach("F11JOB", "001");
                // Two current-job rows with times 30 and 45; terminating sums them into the
                // history TotalTime of 75.
                Exec("INSERT INTO MachCurrentJob (MachineID, JobFile, JobTime, StartTime, Operator) VALUES (@p0, '001', 30, '2024-03-01 08:00', 'Master')", CNC);
                Exec("INSERT INTO MachCurrentJob (MachineID, JobFile, JobTime, StartTime, Operator) VALUES (@p0, '002', 45, '2024-03-02 08:00', 'Master')", CNC);
                JobSelect.MachNo = M;
                JobSelect.CallClassType = "SAM8";
                using (JobSelect form = new JobSelect())
                {
                    form.Show();
                    // Terminating is refused while the machine is marked running; RunOn is set on
                    // the live object the form reads.
                    mach.RunOn = true;
                    ProgramFixture.Touch(form, form.RectArray[(int)SharedRect.TerminJobIndex]);
                    Assert.Equal("Please turn off machine first!", Msg(form));
                    mach.RunOn = false;
                    // The Yes answer on the confirmation lets termination go ahead.
                    new Dialogs().On<YesNoForm>(Yes).Run(() => ProgramFixture.Touch(form, form.RectArray[(int)SharedRect.TerminJobIndex]));
                    Assert.Equal(75, Convert.ToInt32(One("SELECT TotalTime FROM JobHistory WHERE JobFolder = 'F11JOB' AND MachineID = @p0", CNC)));
                    // Material comes from the Machine row set up with 'Alum'.
                    Assert.Equal("Alum", One("SELECT Material FROM JobHistory WHERE JobFolder = 'F11JOB'"));
                    Assert.Equal("", One("SELECT ActiveFolder FROM Machine WHERE CNCID = @p0", CNC));
                    Assert.Equal(0, Convert.ToInt32(One("SELECT COUNT(*) FROM MachCurrentJob WHERE MachineID = @p0", CNC)));
                    Assert.Equal("", mach.JobFolder);

                    // Programs are rewritten with TW tool numbers and a timestamp; BASE-2 is new,
                    // so the folder now has two programs.
                    File.WriteAllText(Path.Combine(dir, "BASE-1.SAM"), myFunctionModel.AddTimestamp("%\nO0001\nTW1 M06\nM30\n%\n", "HAAS"));
                    File.WriteAllText(Path.Combine(dir, "BASE-2.SAM"), myFunctionModel.AddTimestamp("%\nO0002\nTW2 M06\nM30\n%\n", "HAAS"));
                    new Dialogs().On<JbFoldSel>(sel =>
                    {
                        DataGridView dgv = Get<DataGridView>(sel, "dgv1");
                        dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => "F11JOB".Equals(r.Cells[1].Value)).Cells[1];
                        ProgramFixture.Touch(sel, sel.RectArray[9]);
                    }).On<PartsMaterialFrm>(pm => { Get<TextBox>(pm, "QtyBox").Text = "2"; ProgramFixture.Touch(pm, pm.RectArray[0]); })
                    .Run(() => ProgramFixture.Touch(form, Get<MyRectangle[]>(form, "myRectArray")[(int)JobIndx.BrowseIndex]));
                    // Call invokes the control's OnClick by reflection, since no touch rectangle
                    // is used for this button here.
                    Call(Get<Control>(form, "MultiSetupBttn"), "OnClick", EventArgs.Empty);
                    Assert.True(mach.MultiSetupOn);
                    // Clicking label 1 chooses program 1 before the setup touch.
                    Call(Get<Label>(form, "JobLabel1"), "OnClick", EventArgs.Empty);
                    new Dialogs().On<PartHeightWkOffsetFrm>(f =>
                    {
                        MyRectangle next = f.RectArray[0];
                        // The click is aimed at the centre of RectArray[0], with the x offset the
                        // test subtracts.
                        Call(f, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, next.frmLeft + next.Width / 2 - 647, next.frmTop + next.Hight / 2, 0));
                    }).Run(() => ProgramFixture.Touch(form, form.RectArray[0]));
                    // Reaching the pocket page with tools 1 and 2 listed shows program 2's tool is
                    // scanned together with program 1's.
                    Assert.Equal(typeof(PktSelection).Name, TWformObject.Run);
                    Assert.Equal(new[] { "1", "2" }, PktSelection.CurrAndLeftJbTlListStr);
                }
            }
            finally { RemoveMach(); Directory.Delete(dir, true); Exec("DELETE FROM JobHistory WHERE JobFolder = 'F11JOB'"); }
        }

        // F12: the job history lists the folder's entries; Master deletes one.
        [Fact]
        public void F12_JobHistoryDeleteEntry()
        {
            try
            {
                // TotalTime 7500 is expected to show as 02:05, which matches seconds shown as
                // hours and minutes: 7500 / 60 = 125 minutes = 2 h 05.
                Exec("INSERT INTO JobHistory (ID, JobDate, FinishDate, Material, Qty, TotalTime, MachineID, Operator, JobFolder, Controller) " +
                    "VALUES ('F12a', '2024-01-02', '2024-01-03', 'Steel', 4, 7500, 'MA4', 'Master', 'F12JOB', 'HAAS')");
                using (JobHistory form = new JobHistory("HAAS", "F12JOB"))
                {
                    form.Show();
                    DataGridView dgv = Get<DataGridView>(form, "dgv1");
                    // The grid fills after the form shows, so the test waits for the first row.
                    Until(() => dgv.RowCount > 0);
                    Assert.Equal(1, dgv.RowCount);
                    Assert.Equal("02:05", dgv[4, 0].Value);
                    // Rectangle 12 deletes the current entry after a Yes on the confirmation.
                    new Dialogs().On<YesNoForm>(Yes).Run(() => ProgramFixture.Touch(form, form.RectArray[12]));
                    Assert.Equal(0, dgv.RowCount);
                    form.Close();
                }
                // The row is gone from the database as well as from the grid.
                Assert.Equal(0, Convert.ToInt32(One("SELECT COUNT(*) FROM JobHistory WHERE JobFolder = 'F12JOB'")));
            }
            finally { Exec("DELETE FROM JobHistory WHERE JobFolder = 'F12JOB'"); }
        }

        // F14: Master deletes a job folder from the folder list after the warning.
        [Fact]
        public void F14_DeleteJobFolder()
        {
            string dir = JobDir("F14JOB", "A-1.SAM");
            try
            {
                SetUpMach();
                JobSelect.MachNo = M;
                // The folder list reads the setup method from this static.
                JobSelect.JbSetup = "SAM";
                using (JbFoldSel form = new JbFoldSel())
                {
                    form.Show();
                    DataGridView dgv = Get<DataGridView>(form, "dgv1");
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => "F14JOB".Equals(r.Cells[1].Value)).Cells[1];
                    // Rectangle 17 starts the delete; touching rectangle 1 on the warning lets it
                    // proceed.
                    new Dialogs().On<WarnForm>(w => ProgramFixture.Touch(w, Get<MyRectangle[]>(w, "RectArray")[1])).Run(() => ProgramFixture.Touch(form, form.RectArray[17]));
                    // The directory itself is removed, not only the grid row.
                    Assert.False(Directory.Exists(dir));
                    Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => "F14JOB".Equals(r.Cells[1].Value));
                    form.Close();
                }
            }
            finally { RemoveMach(); if (Directory.Exists(dir)) Directory.Delete(dir, true); }
        }

        // F3: of two NC programs, the one picked in the second row of the list is moved into slot 1
        // and converted automatically: <name>-1.SAM with TW tool numbers outside comments and a
        // timestamp.
        [Fact]
        public void F3_ConvertNCProgramToSAM()
        {
            // Source folder of NC programs and the SAM folder the converted files are written to.
            string nc = Path.Combine(fx.RunFolder, "C:/SAM/NC/F3JOB");
            string sam = Path.Combine(fx.RunFolder, "C:/SAM/Jobs/Mill/MA/HAAS/F3JOB");
            try
            {
                Directory.CreateDirectory(nc);
                foreach (string name in new[] { "PLATE", "BRACKET" })
                    File.WriteAllText(Path.Combine(nc, name + ".NC"), "%\nO1234 (" + name + ")\nT1 M06 (T1 FACE MILL)\nG43 H1 Z1.\nT12 M06\nM30\n%\n");
                // The page gets a backslash path while the test created the folder through the
                // forward-slash path.
                CodeToSAMSel.CdFolderPath = @"C:\SAM\NC\F3JOB";
                CodeSAMFolder.ControllerType = "HAAS";
                string picked, other;
                using (CodeToSAMSel form = new CodeToSAMSel("HAAS"))
                {
                    form.Show();
                    DataGridView files = Get<DataGridView>(form, "dgv1");
                    // File order in the list is not fixed, so the program in row 1 is read rather
                    // than assumed.
                    picked = (string)files[0, 1].Value;
                    Assert.Contains(picked, new[] { "PLATE.NC", "BRACKET.NC" });
                    CellClick(form, "dgv1", 0, 1);
                    // Rectangle 7 moves the selected file into the first free slot of dgv2 and
                    // blanks its source cell.
                    ProgramFixture.Touch(form, form.RectArray[7]);
                    Assert.Equal(picked, Get<DataGridView>(form, "dgv2")[0, 0].Value);
                    Assert.Equal("", files[0, 1].Value);
                    // Button 0 on the three-button form chooses automatic conversion.
                    new Dialogs().On<my3BttnStkFrm>(d => ProgramFixture.Touch(d, Get<MyRectangle[]>(d, "myRectArray")[0])).Run(() => ProgramFixture.Touch(form, form.RectArray[0]));
                    Assert.Equal("Done!", Msg(form));
                    // A second conversion of the same slot is refused because the converted file
                    // is locked.
                    ProgramFixture.Touch(form, form.RectArray[0]);
                    Assert.Equal("The file has been locked!", Msg(form));
                    // The other program, now with no program number, into slot 2 and converted by
                    // hand, T1 to wall tool 7 and T12 to 8: saved whole, the T12 on T1's line intact.
                    other = (string)files[0, 0].Value;
                    // Rewritten without an O number and with T12 on T1's line, the cases the
                    // manual conversion must keep intact.
                    File.WriteAllText(Path.Combine(nc, other), "%\n(OP1 ROUGH)\nT1 M06 T12\nG00 X0\nT12 M06\nM30\n%\n");
                    CellClick(form, "dgv1", 0, 0);
                    // Row 1 of dgv2 is slot 2, so the converted name ends in -2.
                    CellClick(form, "dgv2", 0, 1);
                    ProgramFixture.Touch(form, form.RectArray[7]);
                    // Button 1 chooses manual conversion, which opens CodeToSAMConvt.
                    new Dialogs().On<my3BttnStkFrm>(d => ProgramFixture.Touch(d, Get<MyRectangle[]>(d, "myRectArray")[1])).On<CodeToSAMConvt>(c =>
                    {
                        // The private tool-type field is set by reflection to 1, the same value F9
                        // sets on its assignment form.
                        typeof(CodeToSAMConvt).GetField("SelTWType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, 1);
                        // ToolNo 7 then 8, each applied with rectangle 16, map the first and
                        // second tool found: T1 to TW7 and T12 to TW8.
                        foreach (int tn in new[] { 7, 8 }) { CodeToSAMConvt.ToolNo = tn; ProgramFixture.Touch(c, c.RectArray[16]); }
                        // Rectangle 0 finishes the conversion and writes the file.
                        ProgramFixture.Touch(c, c.RectArray[0]);
                    }).Run(() => ProgramFixture.Touch(form, form.RectArray[0]));
                    form.Close();
                }
                // Output name is the picked file's base name plus the slot suffix, e.g. PLATE.NC
                // in slot 1 gives PLATE-1.SAM.
                string code = File.ReadAllText(Path.Combine(sam, Path.GetFileNameWithoutExtension(picked) + "-1.SAM"));
                // The T1 inside the comment stays as written while the tool call becomes TW1.
                Assert.Contains("TW1 M06 (T1 FACE MILL)", code);
                Assert.Contains("TW12 M06", code);
                Assert.Contains("TIMESTAMP", code);
                // Each converted call keeps its source tool in a <!-n--> mark, and the trailing
                // T12 on the first tool line is left as it was.
                Assert.Equal(new[] { "%", "(OP1 ROUGH)", "TW7<!-1--> M06 T12", "G00 X0", "TW8<!-12--> M06", "M30", "%" },
                    Lines(File.ReadAllText(Path.Combine(sam, Path.GetFileNameWithoutExtension(other) + "-2.SAM"))));
            }
            finally { Directory.Delete(nc, true); if (Directory.Exists(sam)) Directory.Delete(sam, true); }
        }

        // F7: the master-code editor saves an edit and writes the job's tool list for printing.
        [Fact]
        public void F7_EditMasterProgramAndPrintToolList()
        {
            string dir = JobDir("F7JOB");
            string file = Path.Combine(dir, "BASE-1.SAM");
            // One program that calls only TW3, so the printed list counts a single tool.
            File.WriteAllText(file, "%\nO0007\nTW3 M06\nM30\n%\n");
            try
            {
                SetUpMach();
                JobSelect.MachNo = M;
                // The editor gets the absolute backslash path plus the folder and program name.
                using (CodeEditor form = new CodeEditor(@"C:\SAM\Jobs\Mill\MA\HAAS\F7JOB\BASE-1.SAM", "F7JOB", "BASE-1"))
                {
                    form.Show();
                    RichTextBox rtb = Get<RichTextBox>(form, "richTextBox1");
                    Assert.Contains("TW3 M06", rtb.Text);
                    rtb.Text = rtb.Text.Replace("M30", "G28 G91 Z0.\nM30");
                    // UpdateSavePic is invoked by name after the text is changed in code, before
                    // the save touch.
                    Call(form, "UpdateSavePic");
                    // Rectangle 0 saves the edit to the file.
                    ProgramFixture.Touch(form, form.RectArray[0]);
                    Assert.Contains("G28 G91 Z0.", File.ReadAllText(file));
                    // The print form is closed at once; the tool list file is written whether or
                    // not printing happens.
                    new Dialogs().On<PrintFrm>(p => p.Close()).Run(() => ProgramFixture.Touch(form, form.RectArray[2]));
                    form.Close();
                }
                string list = File.ReadAllText(Path.Combine(fx.RunFolder, "C:/SAM/Files/JobTlList.txt"));
                Assert.Contains("Total amount of tools for the job are 1", list);
            }
            finally { RemoveMach(); Directory.Delete(dir, true); }
        }

        // F8: compare edited and original code; restoring puts the original back in place, and an
        // empty original is refused.
        [Fact]
        public void F8_CompareAndRestoreOriginal()
        {
            string dir = JobDir("F8JOB");
            // BASE-1 has a real original to restore; BASE-2's original is empty, which restore
            // must refuse.
            Directory.CreateDirectory(Path.Combine(dir, "Original Files"));
            File.WriteAllText(Path.Combine(dir, "BASE-1.SAM"), "EDITED\n");
            File.WriteAllText(Path.Combine(dir, "Original Files", "BASE-1.SAM"), "ORIGINAL\n");
            File.WriteAllText(Path.Combine(dir, "BASE-2.SAM"), "ONLY\n");
            File.WriteAllText(Path.Combine(dir, "Original Files", "BASE-2.SAM"), "");
            try
            {
                using (CompareCodeFrm form = new CompareCodeFrm(@"C:\SAM\Jobs\Mill\MA\HAAS\F8JOB", "F8JOB", "BASE-2"))
                {
                    form.Show();
                    // Rectangle 2 is restore; with an empty original it only shows a message.
                    ProgramFixture.Touch(form, Get<MyRectangle[]>(form, "myRectArray")[2]);
                    Assert.Equal("Original master code doesn't exist!", Msg(form));
                }
                using (CompareCodeFrm form = new CompareCodeFrm(@"C:\SAM\Jobs\Mill\MA\HAAS\F8JOB", "F8JOB", "BASE-1"))
                {
                    form.Show();
                    // Until returns whether the condition was met; the progress bar hides once
                    // both codes are loaded.
                    Assert.True(Until(() => !Get<ProgressBar>(form, "progressBar1").Visible));
                    // richTextBox1 holds the original and richTextBox2 the edited code.
                    Assert.Contains("ORIGINAL", Get<RichTextBox>(form, "richTextBox1").Text);
                    Assert.Contains("EDITED", Get<RichTextBox>(form, "richTextBox2").Text);
                    new Dialogs().On<YesNoForm>(Yes).Run(() => ProgramFixture.Touch(form, Get<MyRectangle[]>(form, "myRectArray")[2]));
                    Assert.True(form.Return);
                }
                // Restoring copies the original back and removes it from Original Files.
                Assert.Equal("ORIGINAL\n", File.ReadAllText(Path.Combine(dir, "BASE-1.SAM")));
                Assert.False(File.Exists(Path.Combine(dir, "Original Files", "BASE-1.SAM")));
            }
            finally { Directory.Delete(dir, true); }
        }

        // F9: a tool deleted after the program's timestamp is found, replaced by the chosen wall
        // tool, and the program is rewritten with a new timestamp.
        [Fact]
        public void F9_ReassignChangedTool()
        {
            string dir = JobDir("F9JOB");
            string file = Path.Combine(dir, "BASE-1.SAM");
            // Timestamped program with TW3 in a tool call and in a comment, plus an untouched TW5.
            File.WriteAllText(file, myFunctionModel.AddTimestamp("%\nO0009\nTW3 M06 (TW3 DRILL)\nTW5 M06\nM30\n%\n", "HAAS"));
            // tool[2] is the tool that TW3 resolves to here, as the rewrite of TW3 below shows.
            Tool t3 = TWformObject.Instance.tool[2];
            // The real deletion time is saved so the finally block can put it back.
            DateTime del = t3.DelTime;
            try
            {
                // A deletion time an hour ahead is later than the program's timestamp, so TW3
                // counts as changed.
                t3.DelTime = DateTime.Now.AddHours(1);
                string count = null;
                // The checker needs an owner form for the dialog it opens.
                using (Form owner = new Form())
                {
                    owner.Show();
                    new Dialogs().On<AssgnTn4ChgdTlFrm>(f =>
                    {
                        // The count label shows how many changed tools were found; only TW3
                        // qualifies.
                        count = Get<Label>(f, "TCountlabel").Text;
                        typeof(AssgnTn4ChgdTlFrm).GetField("SelTWType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 1);
                        // The field is set directly instead of going through the wall picker.
                        AssgnTn4ChgdTlFrm.ToolNo = 7; // what the wall picker hands back
                        ProgramFixture.Touch(f, f.RectArray[16]);
                        ProgramFixture.Touch(f, f.RectArray[0]);
                    }).Run(() => Assert.False(new ChkTlTimeStamp("HAAS", @"C:\SAM\Jobs\Mill\MA\HAAS\F9JOB", "BASE-1", ".SAM", owner).SearchTlTimeStamp()));
                }
                Assert.Equal("1", count);
                string code = File.ReadAllText(file);
                // The tool call becomes TW7 while the TW3 inside the comment is left as text.
                Assert.Contains("TW7 M06 (TW3 DRILL)", code);
                Assert.Contains("TW5 M06", code);
                Assert.DoesNotContain("TW3 M06", code);
            }
            finally { t3.DelTime = del; Directory.Delete(dir, true); }
        }

        // F13: viewing another job folder lists its programs, marks edited ones and shows the last
        // job date.
        [Fact]
        public void F13_ViewAnotherJobFolder()
        {
            string dir = JobDir("F13JOB", "COVER-1.SAM", "COVER-2.SAM");
            Directory.CreateDirectory(Path.Combine(dir, "Original Files"));
            // An original copy exists only for COVER-2, so only its edit marker should show.
            File.WriteAllText(Path.Combine(dir, "Original Files", "COVER-2.SAM"), "X");
            try
            {
                SetUpMach();
                JobSelect.MachNo = M;
                // The date label shows JobDate 2024-05-06, not the later FinishDate.
                Exec("INSERT INTO JobHistory (ID, JobDate, FinishDate, Qty, TotalTime, MachineID, JobFolder) VALUES ('F13a', '2024-05-06', '2024-05-07', 1, 60, 'MA4', 'F13JOB')");
                using (ViewJbFolderFrm form = new ViewJbFolderFrm("F13JOB", @"C:\SAM\Jobs\Mill\MA\HAAS", "SAM"))
                {
                    form.Show();
                    Assert.Equal("COVER-1", Get<Label>(form, "JobLabel1").Text);
                    Assert.Equal("COVER-2", Get<Label>(form, "JobLabel2").Text);
                    Assert.False(Get<PictureBox>(form, "EditStickPic1").Visible);
                    Assert.True(Get<PictureBox>(form, "EditStickPic2").Visible);
                    Assert.Equal("05/06/2024", Get<Label>(form, "DateLab").Text);
                }
            }
            finally { RemoveMach(); Directory.Delete(dir, true); Exec("DELETE FROM JobHistory WHERE JobFolder = 'F13JOB'"); }
        }

        // G4: the SUN-cavity depth table starts from the defaults, saves an edit, and the
        // generator's reading constructor gets the saved depths back. The G-code generator then
        // writes, for a steel part, a SUN T-9A cavity from those depths, the C-8-4 cavity to its
        // own depth, and the -12 counterbore of an SAE-12 port given only a depth.
        [Fact]
        public void G4_SunCavityDepthTable()
        {
            // The depth table file is deleted in finally so later runs start from the defaults
            // again.
            string file = Path.Combine(fx.RunFolder, "C:/Sam/Files/HaasSunCavTlLStoTipDP.TXT");
            try
            {
                using (CaldeVo.Mainpage.SetSunCavDrillReamerDataFrm form = new CaldeVo.Mainpage.SetSunCavDrillReamerDataFrm("HAAS"))
                {
                    form.Show();
                    DataGridView dgv = Get<DataGridView>(form, "dgv1");
                    // Row 3 is SUN T-8A, as the saved line below shows, and column 2 holds its
                    // reamer depth.
                    Assert.Equal("0.752", Convert.ToString(dgv[2, 3].Value));
                    dgv[2, 3].Value = "0.800";
                    // Column 1 of row 4 is the rough-drill depth of the next cavity.
                    dgv[1, 4].Value = "1.05"; // SUN T-9A rough drill
                    Call(form, "SaveBttn_Click", form, EventArgs.Empty);
                }
                // Saved lines take the form name, colon, comma, depth.
                Assert.Contains("SUN T-8A:,0.800", File.ReadAllText(file));
                // The two-argument constructor only reads the saved depths for the named cavity.
                CaldeVo.Mainpage.SetSunCavDrillReamerDataFrm data = new CaldeVo.Mainpage.SetSunCavDrillReamerDataFrm("HAAS", "SUN T-8A");
                Assert.Equal(0.8m, data.getReamerLStoTipDP());
                // No rough-drill depth is saved for T-8A, so 0 comes back.
                Assert.Equal(0m, data.getRoughLStoTipDP());
                data.Dispose();

                // The master drills the rows take (0.5, and 0.75 for the -12 port).
                Exec("INSERT INTO Tool (ToolID, ToolNum, Name, Dia, Length, UseStatus, Alias, MachTlType) VALUES ('MA41', 41, 'Drill', 0.5, 3, 'OK', 'Master', 'MA')");
                Exec("INSERT INTO Tool (ToolID, ToolNum, Name, Dia, Length, UseStatus, Alias, MachTlType) VALUES ('MA42', 42, 'Drill', 0.75, 3, 'OK', 'Master', 'MA')");
                using (CaldeVo.Mainpage.GCodeGeneratorFrm gen = new CaldeVo.Mainpage.GCodeGeneratorFrm())
                {
                    gen.Show();
                    // Text sets each named control, giving machine, material, part size, plane and
                    // work offset.
                    foreach (string[] kv in new[] { new[] { "machCombox", "HAAS" }, new[] { "materialCombox", "Steel 44W" }, new[] { "NameTBEx", "G4" },
                        new[] { "XtxtBoxEx", "6" }, new[] { "YtxtBoxEx", "6" }, new[] { "ZtxtBoxEx", "3" }, new[] { "planeCombox", "P1" }, new[] { "WCScombox", "G54" } })
                        Text(gen, kv[0], kv[1]);
                    // The rows as a data list gives them: No;Dia;X;Y;Z;Form;C.B. Dia;CB Depth;LS;Chamfer.
                    string[] rows = { "1;0.5;1;1;0.5;SUN T-9A;;;0.5;False", "2;0.5;3;1;0.5;C-8-4;;;;False", "3;0.5;5;1;0.5;SAE-12 ORB;;0.1;;False" };
                    DataGridView dgv = Get<DataGridView>(gen, "dgv1");
                    // One row more than the data, leaving an empty last row.
                    dgv.RowCount = rows.Length + 1;
                    for (int r = 0; r < rows.Length; r++)
                    {
                        // Each row is split on ';' and written column by column in the order given
                        // above.
                        string[] cols = rows[r].Split(';');
                        for (int c = 0; c < cols.Length; c++) dgv[c, r].Value = cols[c];
                    }
                    // No dialog handlers are registered; Handler runs the click handler by name.
                    new Dialogs().Run(() => Handler(gen, "GenGcodeBttn_Click"));
                    string program = Get<Control>(gen, "richTextBoxEx1").Text;
                    Assert.Contains("( SUN-T9A FORMTOOL REAMER )", program);
                    // The 0.5 LS from row 1 is added to the cavity's table depth to give the tool
                    // depth.
                    Assert.Contains("(1.098 + 0.5 LS =1.598 TL DP )", program);
                    Assert.Contains("(SUB FOR C-8-4 CAV.)", program);
                    Assert.Contains("G01 Z-2.28 F0.05", program);   // 2.250 deep below the 0.03 counterbore
                    // The -12 port gets a roughing pass for its counterbore although the row gives
                    // only a depth.
                    Assert.Contains("(1 ROUGHING MILLING 1.650 DIA. COUNTERBORE)", program);
                }
            }
            finally { if (File.Exists(file)) File.Delete(file); Exec("DELETE FROM Tool WHERE ToolID IN ('MA41', 'MA42')"); }
        }

        // G5: the feed and speed calculator works a drill's speed and feed and saves its inputs.
        [Fact]
        public void G5_FeedAndSpeedCalculator()
        {
            // Saving in the calculator changes the page to run, so the value is restored in
            // finally.
            string run = TWformObject.Run;
            try
            {
                using (CaldeVo.Mainpage.FSCalcuFrm form = new CaldeVo.Mainpage.FSCalcuFrm())
                {
                    form.Show();
                    // Rectangle 12 selects the tool type whose saved row, Drill, is checked below.
                    ProgramFixture.Touch(form, form.RectArray[12]);
                    Get<TextBox>(form, "DiaBox").Text = "10";
                    Get<TextBox>(form, "SurfSpdTxtBoxEx").Text = "100";
                    Get<TextBox>(form, "ChipLoadBox").Text = "0.1";
                    // Speed is recalculated from the typed values: 100 * 1000 / (π * 10) = 3183.1,
                    // shown as 3183.
                    int rpm = Convert.ToInt32(Get<TextBox>(form, "Speed").Text);
                    Assert.Equal(3183, rpm); // 100 m/min on a 10 mm drill
                    // Feed is chip load times speed, 0.1 * 3183 = 318.3, compared to one decimal
                    // place.
                    Assert.Equal(0.1m * rpm, Convert.ToDecimal(Get<TextBox>(form, "Feed").Text), 1);
                    // Rectangle 3 saves the inputs and leaves for LoginFrm.
                    ProgramFixture.Touch(form, form.RectArray[3]);
                }
                Assert.Equal("LoginFrm", TWformObject.Run);
                // Surface speed and chip load are stored per tool type; the row is deleted in
                // finally.
                Assert.Equal(100, Convert.ToInt32(One("SELECT SurfSpd FROM FSCalData WHERE TlType = 'Drill'")));
                Assert.Equal(0.1m, Convert.ToDecimal(One("SELECT Chipload FROM FSCalData WHERE TlType = 'Drill'")));
            }
            finally { TWformObject.Run = run; Exec("DELETE FROM FSCalData WHERE TlType = 'Drill'"); }
        }
    }
}
