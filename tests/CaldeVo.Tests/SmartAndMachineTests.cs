/*
 * Runs xUnit tests in the "Program" collection that drive the machine status and setup forms and
 * the ZenvaTo smart-tool forms against the database, then check both the stored rows and the
 * in-memory objects. WithMachines wraps every machine test: it builds the MA machine slots, can
 * turn slot No into a demo machine, runs the test body, and afterwards deletes the MA4 rows and
 * restores the group count, the machine and job-timer arrays and the saved statics. Tests act on
 * forms by touching rectangles taken from their RectArray fields, by calling handlers through
 * reflection, and by answering pop-up dialogs through Dialogs().On<T>().Run. Because the forms
 * share static state such as TWformObject.Run and MachSetup.MachNo, the collection attribute keeps
 * these tests from running in parallel with others in the same collection.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.MachineStatus;
using CaldeVo.Settings;
using CaldeVo.ToolTransfer;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // H: ZenvaTo smart-tool routines; I: machine status and setup.
    [Collection("Program")]
    public class SmartAndMachineTests
    {
        /// <summary>
        /// Slot numbers are 1-based. Slot 4 of group MA is stored under the CNCID in Id, and the
        /// two constants must stay in step because the SQL filters use Id.
        /// </summary>
        private const int No = 4;          // the machine slot these tests use
        private const string Id = "MA4";
        /// <summary>
        /// Shared fixture that xUnit injects for the "Program" collection.
        /// </summary>
        private readonly ProgramFixture fx;
        public SmartAndMachineTests(ProgramFixture fx) { this.fx = fx; }

        #region helpers
        /// <summary>
        /// Reads one column of the MA4 Machine row as a string through One and myConvertor. The
        /// column name goes inside brackets unescaped, so it must be a plain column name.
        /// </summary>
        private static string MachField(string col) { return myConvertor.ToString(One("SELECT [" + col + "] FROM [dbo].[Machine] WHERE [CNCID]='" + Id + "'")); }

        /// <summary>
        /// Runs body with the MA machine slots the fixture sets up, machine No a demo
        /// machine when demo is set; puts the tables and the machine arrays back afterwards.
        /// </summary>
        private void WithMachines(bool demo, Action<Machine> body)
        {
            // The array length and the stored MA count are captured before anything changes, so
            // the finally block can shrink the arrays and reset MachCount to these values.
            int len = TWformObject.Instance.machine.Length;
            int count = myFunctionModel.GetMachCount("MA");
            // Adding the Action delegates builds one multicast delegate, so calling statics()
            // later runs all three restorers.
            Action statics = KeepStatics(typeof(MachSetup)) + KeepStatics(typeof(TTBaseFrm)) + KeepStatics(typeof(TWformObject));
            try
            {
                // The machine objects are rebuilt and then filled from the MA rows, so the body
                // sees slot No in TWformObject.Instance.machine.
                MainProgFunctions.CreateMachines();
                SQLFunctions.InputMachData("MA");
                if (demo)
                {
                    // The logo page for slot No holds the demo-creation routine. Its data is
                    // reloaded afterwards so the in-memory machine picks up the new demo row.
                    MachLogoFrm logo = new MachLogoFrm(Point.Empty, No);
                    Call(logo, "CreatDemoMachFn");
                    logo.Dispose();
                    SQLFunctions.InputMachData("MA");
                }
                // The machine array is zero-based, so slot 4 is index 3.
                body(TWformObject.Instance.machine[No - 1]);
            }
            finally
            {
                // Dependent tables are cleared before the Machine row. MachCurrentJob keys on
                // MachineID rather than CNCID. A SqlException from one table is swallowed so the
                // remaining deletes still run.
                foreach (string t in new[] { "MachinePocket", "MachG54G59Data", "MachCurrentJob", "SmtPartHeight" })
                    try { Exec("DELETE FROM [dbo].[" + t + "] WHERE [" + (t == "MachCurrentJob" ? "MachineID" : "CNCID") + "]='" + Id + "'"); } catch (SqlException) { }
                Exec("DELETE FROM [dbo].[Machine] WHERE [CNCID]='" + Id + "'");
                // In LIKE, '_' matches any single character, so the pattern catches log entries
                // such as "Machine [MA4] ...".
                Exec("DELETE FROM [dbo].[EventLog] WHERE [Actions] LIKE '%Machine _" + Id + "_%'");
                // Restores the group count that ExpandMachFrm or machine creation may have raised.
                Exec("UPDATE [dbo].[MachTaper] SET [MachCount]=@p0 WHERE [MachTlType]='MA'", count);
                Array.Resize(ref TWformObject.Instance.machine, len);
                // Each of the three job-timer groups is resized back to the original length, in
                // the same way as the machine array.
                for (int j = 0; j < 3; j++) Array.Resize(ref TWformObject.Instance.jobTimer[j], len);
                // The objects are rebuilt from the restored tables. The statics are restored last
                // so that this rebuild cannot overwrite them.
                MainProgFunctions.CreateMachines();
                SQLFunctions.InputMachData("MA");
                statics();
            }
        }
        #endregion

        // I1: touching an empty slot creates the machine, the logo page makes it a demo machine,
        // and the page hands the slot on to MachSetup.
        [Fact]
        public void I1_ChooseSlotCreatesDemoMachineAndOpensSetup()
        {
            WithMachines(false, m =>
            {
                MachStatusFrm frm = new MachStatusFrm();
                frm.Show();
                // FirstMNo is the first machine number shown on the page. Slot rectangles start at
                // RectArray index 4, so with FirstMNo 1 slot 4 is index 4 + 4 - 1 = 7.
                int first = (int)Get(frm, "FirstMNo");
                // The logo page opens during the touch. The handler picks its demo rectangle and
                // closes the page, and Run returns only after that.
                new Dialogs().On<MachLogoFrm>(logo => { TouchLogo(logo, "DemoRect"); logo.Close(); }).Run(() => ProgramFixture.Touch(frm, Rect(frm, "RectArray", 4 + No - first)));
                Assert.Equal("Demo Machine", MachField("Name"));
                // A newly created demo machine gets 20 pocket rows.
                Assert.Equal(20, myConvertor.ToInt32(One("SELECT COUNT(*) FROM [dbo].[MachinePocket] WHERE [CNCID]='" + Id + "'")));
                Assert.Equal("MachSetup", TWformObject.Run);
                Assert.Equal(No, MachSetup.MachNo);
                frm.Dispose();
            });
        }

        // I2: the machine name is saved and the page returns to MachSetup.
        [Fact]
        public void I2_NameEditSavesMachineName()
        {
            WithMachines(true, m =>
            {
                // The page edits the machine in MachSetup.MachNo, so it is set before the form is
                // built.
                MachSetup.MachNo = No;
                NameEdit frm = new NameEdit();
                frm.Show();
                ((TextBox)Get(frm, "MNameTBEx")).Text = "Mill 4";
                // RectArray index 0 is the save button on this page and on the MachCOM, _07OptFrm
                // and MachWkTableFrm pages below.
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0));
                Assert.Equal("Mill 4", MachField("Name"));
                // Saving updates the in-memory machine as well as the row.
                Assert.Equal("Mill 4", m.Name);
                Assert.Equal("MachSetup", TWformObject.Run);
                frm.Dispose();
            });
        }
        // I4: a pocket is locked and unlocked from the pocket list.
        [Fact]
        public void I4_FixAndReleasePocket()
        {
            WithMachines(true, m =>
            {
                // Navigating between these pages changes TTBaseFrm.CallClassType, so it is saved
                // here and put back at the end.
                string caller = TTBaseFrm.CallClassType;
                MachSetup.MachNo = No;
                MachSetup setup = new MachSetup();
                setup.Show();
                // Index 5 on MachSetup routes to the pocket list page, which is then built
                // separately.
                ProgramFixture.Touch(setup, Rect(setup, "RectArray", 5));
                Assert.Equal("FixPktFrm", TWformObject.Run);
                setup.Dispose();
                FixPktFrm frm = new FixPktFrm();
                frm.Show();
                DataGridView dgv = (DataGridView)Get(frm, "dgv1");
                Assert.Equal(20, dgv.RowCount);
                dgv.CurrentCell = dgv[0, 2];
                // Setting only the grid's current cell is not enough. The base class's
                // OldCurrentRow is also set to row 2 through reflection so the form treats that
                // row as selected. The field is looked up on BaseType because the base class
                // declares it.
                frm.GetType().BaseType.GetField("OldCurrentRow", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(frm, 2);
                // Column 0 holds the pocket number, which the Fix query needs.
                int pocket = myConvertor.ToInt32(dgv[0, 2].Value);
                string fix = "SELECT [Fix] FROM [dbo].[MachinePocket] WHERE [CNCID]='" + Id + "' AND [PocketNum]=" + pocket;
                // Index 7 locks the selected pocket and index 15 releases it. The Fix column is
                // checked after each touch.
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 7));
                Assert.True(myConvertor.ToBool(One(fix)));
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 15));
                Assert.False(myConvertor.ToBool(One(fix)));
                frm.Dispose();
                TTBaseFrm.CallClassType = caller;
            });
        }

        // I5: the machine's serial settings are saved.
        [Fact]
        public void I5_MachComSavesSerialSettings()
        {
            WithMachines(true, m =>
            {
                MachSetup.MachNo = No;
                MachCOM frm = new MachCOM();
                frm.Show();
                ((Control)Get(frm, "portBox")).Text = "COM3";
                ((Control)Get(frm, "baudBox")).Text = "19200";
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0));
                Assert.Equal("COM3", MachField("Port"));
                // The BaudRate value is converted for comparison, so the assertion does not depend
                // on how the column is typed.
                Assert.Equal(19200, myConvertor.ToInt32(MachField("BaudRate")));
                Assert.Equal("COM3", m.PortName);
                frm.Dispose();
            });
        }

        // I6: the O007 table X/Y/Z values are saved and the page returns to MachSetup.
        [Fact]
        public void I6_O007OptionsSaveTableXyz()
        {
            WithMachines(true, m =>
            {
                MachSetup.MachNo = No;
                _07OptFrm frm = new _07OptFrm();
                frm.Show();
                ((Control)Get(frm, "XtextBox")).Text = "-12.5";
                ((Control)Get(frm, "ZtextBox")).Text = "3";
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0));
                // Only X and Z are typed, and the stored decimals must match exactly: "-12.5"
                // becomes -12.5m.
                Assert.Equal(-12.5m, myConvertor.ToDecimal(MachField("X")));
                Assert.Equal(3m, myConvertor.ToDecimal(MachField("Z")));
                Assert.Equal(-12.5m, m.X);
                Assert.Equal("MachSetup", TWformObject.Run);
                frm.Dispose();
            });
        }

        // I7: the work-table axis directions are saved.
        [Fact]
        public void I7_WorkTableSavesAxisDirections()
        {
            WithMachines(true, m =>
            {
                MachWkTableFrm frm = new MachWkTableFrm(No);
                frm.Show();
                // The handlers are invoked with a null sender. Hminus is set to true, while the
                // V-plus choice leaves Vminus false.
                Call(frm, "HminusLabel_Click", null, EventArgs.Empty);
                Call(frm, "VplusLabel_Click", null, EventArgs.Empty);
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0));
                Assert.True(myConvertor.ToBool(MachField("Hminus")));
                Assert.False(myConvertor.ToBool(MachField("Vminus")));
                Assert.True(m.Hminus);
                frm.Dispose();
            });
        }

        // I8: on a machine created while the program runs, the Z offset typed on MachSetup's page is
        // saved and logged under the machine's number; the initial start Z is saved when the pad closes.
        [Fact]
        public void I8_IniStartZSavedOnClose()
        {
            WithMachines(false, m =>
            {
                // CreateMachine builds slot No while the program runs, instead of the demo path in
                // WithMachines.
                CreateMachine(No);
                MachSetup setup = new MachSetup();
                setup.Show();
                // The Z-offset pad opens from MachSetup index 6. The handler types the value and
                // fires CloseLab's protected OnClick, which saves and closes the pad.
                new Dialogs().On<MachZOffsetFrm>(f => { Text(f, "ZBox", "-450.5"); Call(Get(f, "CloseLab"), "OnClick", EventArgs.Empty); })
                    .Run(() => ProgramFixture.Touch(setup, Rect(setup, "RectArray", 6)));
                Assert.Equal(-450.5m, myConvertor.ToDecimal(MachField("Offsetconst")));
                // Exactly one log row with this text must exist, so a duplicate write would fail
                // the test.
                Assert.Equal(1, myConvertor.ToInt32(One("SELECT COUNT(*) FROM [dbo].[EventLog] WHERE [Actions]='Save Machine [MA4] Z offset [-450.5]'")));
                setup.Dispose();
                Form owner = new Form { Width = 1024, Height = 768 };
                owner.Show();
                IniStartZFrm frm = new IniStartZFrm(m);
                // The initial-start-Z pad is shown with a plain 1024×768 form as its owner.
                frm.Show(owner);
                ((Control)Get(frm, "ZBox")).Text = "3.5";
                Call(frm, "CloseLab_Click", null, EventArgs.Empty);
                Assert.Equal(3.5m, myConvertor.ToDecimal(MachField("IniStartZ")));
                Assert.Equal(3.5m, m.IniStartZ);
                frm.Dispose();
            });
        }

        // I9: switching from TWig to Faust clears TWIGsetup and TlDuplicate; an "Other"
        // controller is kept on TWig.
        [Fact]
        public void I9_SetupMethodSwitchAndOtherControllerRefusal()
        {
            WithMachines(true, m =>
            {
                // The machine starts with the TWig setup in both memory and the row, and
                // TlDuplicate is also set, so the later switch has something to clear.
                m.TWIGsetup = true;
                Exec("UPDATE [dbo].[Machine] SET [TWIGsetup]=1, [TlDuplicate]=1 WHERE [CNCID]='" + Id + "'");
                TwigFaustOptionFrm frm = new TwigFaustOptionFrm(m, 0, 0);
                frm.Show();
                string controller = m.Controller;
                // With an "Other" controller the Faust button only shows a message, and the stored
                // TWIGsetup stays true.
                m.Controller = "Other";
                Call(frm, "FaustOnBttn_Click", null, EventArgs.Empty);
                Assert.Contains("'TWig' method only", ((Label)Get(frm, "MsgLab")).Text);
                Assert.True(myConvertor.ToBool(MachField("TWIGsetup")));
                m.Controller = controller;
                // The controller is restored first, then the Yes/No question is answered Yes and
                // the follow-up lock page is closed.
                new Dialogs().On<YesNoForm>(Yes).On<LockSetUpMthdFrm>(f => f.Close())
                    .Run(() => Call(frm, "FaustOnBttn_Click", null, EventArgs.Empty));
                Assert.False(myConvertor.ToBool(MachField("TWIGsetup")));
                Assert.False(myConvertor.ToBool(MachField("TlDuplicate")));
                Assert.False(m.TWIGsetup);
                frm.Dispose();
            });
        }

        // I10: the settings list of a machine created while the program runs reports it under its
        // number, with its stored settings.
        [Fact]
        public void I10_ListSettingsReportsMachine()
        {
            WithMachines(false, m =>
            {
                CreateMachine(No);
                MachSetup frm = new MachSetup();
                frm.Show();
                string text = null;
                new Dialogs().On<ErroMessage>(f => { text = ((RichTextBox)Get(f, "richTextBox1")).Text; f.Close(); })
                    .Run(() => TouchMy(frm, 3));
                Assert.Contains("Machine [MA4] Parameter Settings", text);
                // A machine created this way has no pockets and the default 9600 baud.
                Assert.Contains("Pocket numbers: 0", text);
                Assert.Contains("Baud rate: 9600", text);
                frm.Dispose();
            });
        }

        // I11: the machine count of a group is raised and the machine arrays rebuilt; the job
        // timers already running keep their state.
        [Fact]
        public void I11_ExpandMachinesRaisesCountAndArrays()
        {
            WithMachines(false, m =>
            {
                // The current group's timer for slot 4 is marked with known values. The original
                // object is kept so it can be put back after the rebuild.
                JobTimer[] timers = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen];
                JobTimer timer = timers[No - 1];
                timers[No - 1].timeOri = 125; timers[No - 1].uploadDate = "I11";
                ExpandMachFrm frm = new ExpandMachFrm();
                frm.Show();
                // Index 8 is minus, and the count cannot go below the original 4. Index 0 is plus,
                // which takes it to 5.
                ProgramFixture.Touch(frm, Rect(frm, "myRectArray", 8)); // minus: not below the original
                Assert.Equal(4, myConvertor.ToInt32(((Control)Get(frm, "MAtxtBox")).Text));
                ProgramFixture.Touch(frm, Rect(frm, "myRectArray", 0));
                // Applying asks for confirmation, which is answered Yes.
                new Dialogs().On<YesNoForm>(Yes).Run(() => ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0)));
                Assert.Equal(5, myFunctionModel.GetMachCount("MA"));
                Assert.Equal(5, TWformObject.Instance.machine.Length);
                // Group 0's timer array grows as well as the machine array.
                Assert.Equal(5, TWformObject.Instance.jobTimer[0].Length);
                JobTimer kept = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][No - 1];
                // The pre-test timer object is put back into the slot after its rebuilt entry has
                // been read.
                TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][No - 1] = timer;
                Assert.Equal(125, kept.timeOri);
                Assert.Equal("I11", kept.uploadDate);
                frm.Dispose();
            });
        }

        // I12: deleting a machine: refused while a tool is in it, deleted after the warning.
        [Fact]
        public void I12_DeleteMachineRefusedWithToolsThenDeleted()
        {
            WithMachines(true, m =>
            {
                // In this form, built with true, touching a slot deletes that machine.
                MachStatusFrm frm = new MachStatusFrm(true);
                frm.Show();
                MyRectangle slot = Rect(frm, "RectArray", 4 + No - (int)Get(frm, "FirstMNo"));
                // Putting tool 7 in pocket 1 makes the machine hold a tool, which blocks the
                // deletion.
                Exec("UPDATE [dbo].[MachinePocket] SET [ToolNum]=7 WHERE [CNCID]='" + Id + "' AND [PocketNum]=1");
                ProgramFixture.Touch(frm, slot);
                Assert.Contains("Transfer out all tools", ((Label)Get(frm, "MsgLab")).Text);
                Exec("UPDATE [dbo].[MachinePocket] SET [ToolNum]=0 WHERE [CNCID]='" + Id + "'");
                // With no tools and no pocket rows left, the second touch reaches the warning.
                Exec("DELETE FROM [dbo].[MachinePocket] WHERE [CNCID]='" + Id + "'");
                new Dialogs().On<WarnForm>(w => { w.dialogResult = DialogResult.Yes; w.Close(); }).Run(() => ProgramFixture.Touch(frm, slot));
                Assert.Equal(0, myConvertor.ToInt32(One("SELECT COUNT(*) FROM [dbo].[Machine] WHERE [CNCID]='" + Id + "'")));
                // After deletion the in-memory slot keeps its CNCID but its Name is blanked.
                Assert.Equal(Id, m.CNCID);
                Assert.Equal("", m.Name);
                frm.Dispose();
            });
        }
        // H1: the face-mill smart setup saves the cutting diameter percent and the clearance
        // for the tool; a zero percent is refused while the clearance is still saved.
        [Fact]
        public void H1_FaceMillSetupSavesPercentAndClearance()
        {
            // The form needs only the tool ID. The finally block removes both tables' rows for
            // that ID.
            Tool tool = new Tool { ToolID = "T6FM1" };
            try
            {
                CaldeVo.ZenvaTo.FaceMillSetFrm frm = new CaldeVo.ZenvaTo.FaceMillSetFrm(tool, false);
                frm.Show();
                Control pct = (Control)Get(frm, "DiaPercentBoxEx"), tcl = (Control)Get(frm, "TclTxtBoxEx");
                pct.Text = "75"; tcl.Text = "0.2";
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0));
                Assert.Equal(75, myConvertor.ToInt32(One("SELECT [DiaPercent] FROM [dbo].[FMDiaPercent] WHERE [ToolID]='T6FM1'")));
                Assert.Equal(0.2m, myConvertor.ToDecimal(One("SELECT [Tcl] FROM [dbo].[TlClearance] WHERE [ToolID]='T6FM1'")));
                // A zero percent is refused: the box is cleared and the stored 75 stays. The
                // clearance of 0.5 is still written in the same save.
                pct.Text = "0"; tcl.Text = "0.5";
                ProgramFixture.Touch(frm, Rect(frm, "RectArray", 0));
                Assert.Equal("", pct.Text); // refused: the box is cleared
                Assert.Equal(75, myConvertor.ToInt32(One("SELECT [DiaPercent] FROM [dbo].[FMDiaPercent] WHERE [ToolID]='T6FM1'")));
                Assert.Equal(0.5m, myConvertor.ToDecimal(One("SELECT [Tcl] FROM [dbo].[TlClearance] WHERE [ToolID]='T6FM1'")));
                frm.Dispose();
            }
            finally
            {
                Exec("DELETE FROM [dbo].[FMDiaPercent] WHERE [ToolID]='T6FM1'");
                Exec("DELETE FROM [dbo].[TlClearance] WHERE [ToolID]='T6FM1'");
            }
        }

        // H7: the hole-path optimiser hands back every work-list hole once, a hole at the part
        // origin 0,0 included, in an order with no diagonal crossing of the square the holes lie on.
        [Fact]
        public void H7_HolePathOptimiserReturnsShortOrder()
        {
            // The holes are the four corners of an 80×80 square, listed out of order (A, C, B, D),
            // with A at the origin 0,0.
            string[,] holes = { { "A", "0", "0" }, { "C", "80", "80" }, { "B", "80", "0" }, { "D", "0", "80" } };
            var list = new System.Collections.Generic.List<SmtRowData>();
            for (int i = 0; i < 4; i++)
                list.Add(new SmtRowData { Item = holes[i, 0], x = holes[i, 1], y = holes[i, 2], z = "-5", z_uw = "", Activated = true });
            // The form is given a 100×100 area, which CalScaleXY works from.
            CaldeVo.ZenvaTo.FindHoleShortPath frm = new CaldeVo.ZenvaTo.FindHoleShortPath(100, 100, list);
            // The form's own steps, in the order its load, worker and completion run them, on
            // this thread (Mono delivers a worker's completion late once other forms have run).
            foreach (string step in new[] { "IniHoleList", "CalScaleXY" })
                typeof(CaldeVo.ZenvaTo.FindHoleShortPath).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
            // SearchPath is called with a null sender and null arguments, on this thread, after
            // the two load steps.
            typeof(CaldeVo.ZenvaTo.FindHoleShortPath).GetMethod("SearchPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, null });
            typeof(CaldeVo.ZenvaTo.FindHoleShortPath).GetMethod("GetShortPathItemList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
            string order = string.Concat(frm.ShortPathWkDatatList.ConvertAll(r => r.Item));
            Assert.Equal(4, order.Length);
            foreach (char c in "ABCD") Assert.Contains(c, order);
            // Ruling out the diagonals A–C and B–D leaves only orders that walk the square's
            // edges, such as ABCD or ADCB.
            foreach (string diag in new[] { "AC", "CA", "BD", "DB" }) Assert.DoesNotContain(diag, order);
            // The first hole's z of "-5" must be carried through to the result.
            Assert.Equal("-5", frm.ShortPathWkDatatList[0].z);
            frm.Dispose();
        }
    }
}
