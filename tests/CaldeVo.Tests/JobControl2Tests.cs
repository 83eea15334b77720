using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.JobControl;
using CaldeVo.Mainpage;
using Xunit;

namespace CaldeVo.Tests
{
    // F4-F6, F10, F15, F16 (job setup, G-code editor, TWIG sheets) and G1-G3, G6 (G-code
    // generator, CS tool tables), through the program's own forms. Machine MA4 is set up by each
    // test that needs it and removed again.
    [Collection("Program")]
    public class JobControl2Tests
    {
        private const int M = 4;
        private const string CNC = "MA4";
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
        private static void Exec(string sql, params object[] args) { Sql(false, sql, args); }
        private static object One(string sql, params object[] args) { return Sql(true, sql, args); }

        /// <summary>Machine MA4 as Machine Status leaves a finished setup.</summary>
        private static Machine SetUpMach(bool twig = false)
        {
            RemoveMach();
            if (Convert.ToInt32(One("SELECT COUNT(*) FROM MachTaper WHERE MachTlType = 'MA' AND MachCount >= 4")) == 0)
                Exec("UPDATE MachTaper SET MachCount = 4 WHERE MachTlType = 'MA'");
            Exec("INSERT INTO Machine (CNCID, MachNo, Name, Controller, MachTlType, Offsetconst, Pocket, PktSpace, MaxTlLen, " +
                "JobSetupMthd, TWIGsetup, RunOn, ActiveFolder, JobProgram, Material, Qty, JobWait, MultiSetupOn, DataTransOn, Zs, Zf, MzeroLine) " +
                "VALUES (@p0, 4, 'VF2', 'HAAS', 'MA', 10, 20, 4, 12, @p1, @p2, 0, '', '', 'Alum', 5, '', 0, 0, 100, 10, 300)",
                CNC, twig ? "TWIG" : "SAM", twig);
            SQLFunctions.InputMachData("MA");
            return TWformObject.Instance.machine[M - 1];
        }

        private static void RemoveMach()
        {
            foreach (string t in new[] { "MachCurrentJob WHERE MachineID", "MachinePocket WHERE CNCID", "MachG54G59Data WHERE CNCID", "Machine WHERE CNCID" })
                Exec("DELETE FROM " + t + " = @p0", CNC);
            TWformObject.Instance.machine[M - 1].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
        }

        /// <summary>Runs the steps, in order, on the first visible form each one is for, posted
        /// from a timer so that a step may open a further dialog; a few seconds at most.</summary>
        private static Timer Drive(params Func<Form, bool>[] steps)
        {
            int next = 0;
            DateTime end = DateTime.Now.AddSeconds(8);
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToArray();
                if (next >= steps.Length) { t.Stop(); return; }
                if (DateTime.Now > end) { foreach (Form f in open.Where(f => f.Modal)) f.BeginInvoke((MethodInvoker)f.Close); return; }
                foreach (Form f in open)
                    if (steps[next](f)) { next++; return; }
            };
            t.Start();
            return t;
        }

        /// <summary>A step that runs act (posted) on a visible form of type T.</summary>
        private static Func<Form, bool> On<T>(Action<T> act) where T : Form
        {
            return f => { if (!(f is T)) return false; f.BeginInvoke((MethodInvoker)(() => act((T)f))); return true; };
        }

        private static object Invoke(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, All);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(method);
        }

        private static void Click(object o, string handler) { Invoke(o, handler, o, EventArgs.Empty); }

        private static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        private static string Msg(Form f) { return Get<Label>(f, "MsgLab").Text; }

        private string Run(string path) { return Path.Combine(fx.RunFolder, path); }
        #endregion

        #region G: G-code generator

        // G6: a metric CS tap is saved with its feed/speed for both materials and its pitch; the
        // inch tables of other tools are left alone.
        [Fact]
        public void G6_AddCSTap()
        {
            try
            {
                Exec("INSERT INTO CSFeedSpeedInch (ToolID, MaterialID, Feed, Speed) VALUES ('1', 1, 5, 500)");
                using (AddCSTlFrm form = new AddCSTlFrm())
                {
                    form.Show();
                    Click(form, "mmRadBttn_Click");
                    Get<TextBox>(form, "TlNoTxtBox").Text = "9032";
                    Get<ComboBox>(form, "NameCombBox").Text = "Tap";
                    Get<TextBox>(form, "DiaTxtBox").Text = "8";
                    Get<TextBox>(form, "SpeedTxtBoxAl").Text = "800";
                    Get<TextBox>(form, "SpeedTxtBoxSteel").Text = "400";
                    Get<TextBox>(form, "FeedTxtBoxAl").Text = "1000";
                    Get<TextBox>(form, "FeedTxtBoxSteel").Text = "500";
                    Click(form, "AddUpdateBttn_Click");
                    Assert.Equal("Please select the pitch type!", Msg(form));
                    ComboBox pitch = Get<ComboBox>(form, "PitchTypeComBox");
                    pitch.Text = pitch.Items[1].ToString();
                    Get<TextBox>(form, "TPItextBox").Text = "1.25";
                    Click(form, "AddUpdateBttn_Click");
                    Assert.Equal("", Msg(form));
                }
                Assert.Equal("Tap", One("SELECT Name FROM CSToolmm WHERE ToolNum = 9032"));
                Assert.Equal(400m, Convert.ToDecimal(One("SELECT Speed FROM CSFeedSpeedmm WHERE ToolID = '9032' AND MaterialID = 2")));
                Assert.Equal(1.25m, Convert.ToDecimal(One("SELECT PitchValue FROM CSTapPitchmm WHERE ToolID = '9032' AND PitchType = 1")));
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
                using (PartHeightWkOffsetFrm form = new PartHeightWkOffsetFrm(0, 0, mach))
                {
                    form.Show();
                    Get<TextBox>(form, "PartHeightBox").Text = "25";
                    TouchAt(form, form.RectArray[0], -647);
                    Assert.Equal("Setup machine active fixtures first!", Msg(form));
                    Assert.False(form.addWKOffset);
                }
                Exec("INSERT INTO MachG54G59Data (CNCID, Gcmd, cmdActive, X, Y) VALUES (@p0, 'G54', 1, 1.5, -2)", CNC);
                using (PartHeightWkOffsetFrm form = new PartHeightWkOffsetFrm(0, 0, mach))
                {
                    form.Show();
                    Assert.Equal("G54", Get<Label>(form, "ActiveFixturesLab").Text);
                    Get<TextBox>(form, "PartHeightBox").Text = "25";
                    TouchAt(form, form.RectArray[0], -647);
                    Assert.True(form.addWKOffset);
                    Assert.Contains("(UPDATE WORK OFFSET FOR HEIGHT = 25, Z = -165", form.wkOffseGcode);
                    Assert.Contains("G90 G10 L2 P1 X1.5", form.wkOffseGcode);
                }
            }
            finally { RemoveMach(); }
        }

        // F5: a number edited in the job program is saved (job code only) to the machine's
        // current G-code file.
        [Fact]
        public void F5_EditAndSaveJobGcode()
        {
            string file = Run("C:/SAM/Files/CurrentGCodeMA4.SAM");
            string prog = JobSelect.ProgramNumber;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                SetUpMach();
                JobSelect.MachNo = M;
                JobSelect.ProgramNumber = "";
                const string code = "%\nO0005\nTW3 M06\nG01 X1.5 F20.\nM30\n%\n";
                using (GcodeEditorFrm form = new GcodeEditorFrm("F5JOB", code, code, false))
                {
                    form.Show();
                    RichTextBox rtb = Get<RichTextBox>(form, "richTextBox2");
                    rtb.Text = rtb.Text.Replace("X1.5", "X1.75");
                    Invoke(form, "UpdateSavePic");
                    Drive(On<my3BttnStkFrm>(d => ProgramFixture.Touch(d, Get<MyRectangle[]>(d, "myRectArray")[1])));
                    ProgramFixture.Touch(form, Get<MyRectangle[]>(form, "myRectArray")[24]);
                    Assert.Equal(rtb.Text, GcodeEditorFrm.UploadedGCodes);
                }
                Assert.Contains("G01 X1.75 F20.", System.IO.File.ReadAllText(file));
            }
            finally { RemoveMach(); JobSelect.ProgramNumber = prog; GcodeEditorFrm.UploadedGCodes = GcodeEditorFrm.MasterCode = null; if (System.IO.File.Exists(file)) System.IO.File.Delete(file); }
        }

        private static void TouchAt(Form form, MyRectangle rect, int dx)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, rect.frmLeft + rect.Width / 2 + dx, rect.frmTop + rect.Hight / 2, 0) });
        }
        #endregion
    }
}
