using System;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Settings;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // K1-K17: settings, users and system, through the forms' own touch areas.
    [Collection("Program")]
    public class SettingsTests
    {
        private readonly ProgramFixture fx;
        public SettingsTests(ProgramFixture fx) { this.fx = fx; }

        private static string Misc(string name)
        {
            return myConvertor.ToString(One("SELECT [Value] FROM [MiscString] WHERE [Name]='" + name + "'"));
        }

        // K1: the list views chosen on the settings page are kept for the next start.
        [Fact]
        public void K1_DefaultListViewsAreSaved()
        {
            string tw = myStaticVar.TWView, cm = myStaticVar.CMTlStyle;
            Action rows = Keep("MiscString", "TWView", "CMTlView");
            SetMainFrm f = new SetMainFrm();
            try
            {
                f.Show();
                myStaticVar.TWView = "IconView";
                TouchMy(f, 3);
                Touch(f, 14);
                Assert.Equal("", Msg(f));
                Assert.Equal("TWListView", myStaticVar.TWView);
                Assert.Equal("TWListView", Misc("TWView"));
                Assert.Equal("CMListView", Misc("CMTlView"));
            }
            finally
            {
                f.Dispose();
                myStaticVar.TWView = tw; myStaticVar.CMTlStyle = cm;
                rows();
            }
        }

        // K2: the tool list is written to C:\SAM\Files\ToolList.txt and printed from the print page.
        [Fact]
        public void K2_PrintToolListWritesTheList()
        {
            string file = Path.Combine(fx.RunFolder, "C:", "SAM", "Files", "ToolList.txt");
            if (File.Exists(file)) File.Delete(file);
            Action printer = Keep("OrderDesk", "Printer");
            SetValue("OrderDesk", "Printer", "CaldeVo-PDF");
            SetMainFrm f = new SetMainFrm();
            try
            {
                f.Show();
                string[] printed = Printed(() => new Dialogs().On<PrintFrm>(p => { Touch(p, 0); p.Close(); }).Run(() => Touch(f, 17)));
                Assert.True(Lines(File.ReadAllText(file)).Length > 1);
                Assert.Equal(Lines(File.ReadAllText(file)), printed);
            }
            finally
            {
                f.Dispose();
                printer();
            }
        }

        // K9: the first choice of units is saved once and then locked.
        [Fact]
        public void K9_UnitTypeIsSetOnceByMaster()
        {
            string unit = myStaticVar.UnitType, format = myStaticVar.MyFormat, run = TWformObject.Run, caller = ImperMetric.CallClassType;
            Action rows = Keep("MiscString", "UnitType"), flag = Keep("MiscBool", "SetImperMetric");
            Exec("DELETE FROM [MiscBool] WHERE [Name]='SetImperMetric'");
            ImperMetric.CallClassType = "SetMainFrm";
            ImperMetric f = new ImperMetric();
            try
            {
                f.Show();
                Touch(f, 12);
                Assert.Equal("inch", myStaticVar.UnitType);
                using (Dialogs d = new Dialogs().On<YesNoForm>(Yes))
                {
                    Touch(f, 0);
                    Assert.True(d.Left == 0, string.Join(" | ", d.Seen) + Msg(f));
                }
                Assert.Equal("inch", Misc("UnitType"));
                Assert.True(myConvertor.ToBool(One("SELECT [Value] FROM [MiscBool] WHERE [Name]='SetImperMetric'")));
                Assert.Equal("SetMainFrm", TWformObject.Run);
                f.Dispose();
                f = new ImperMetric();
                f.Show();
                Touch(f, 19);
                Assert.Equal("The system unit type has already been setup!", Msg(f));
                Assert.Equal("inch", myStaticVar.UnitType);
            }
            finally
            {
                f.Dispose();
                myStaticVar.UnitType = unit; myStaticVar.MyFormat = format; TWformObject.Run = run; ImperMetric.CallClassType = caller;
                rows(); flag();
            }
        }
        // K8: SystemControl opens the crash tolerance, any other caller the tool tolerance;
        // each saves only its own row.
        [Fact]
        public void K8_TolerancesSaveTheirOwnRow()
        {
            Func<string, decimal> tol = n => myConvertor.ToDecimal(One("SELECT [Value] FROM [Tolerance] WHERE [Name]='" + n + "'"));
            decimal tool = tol("ToolTolerance");
            Action rows = Keep("Tolerance", "ToolTolerance", "CrashTolerance");
            Tolerance f = new Tolerance { CallClassType = typeof(SystemControl).Name };
            try
            {
                f.Show();
                ((TextBox)Get(f, "ToleranceText")).Text = "0.75";
                Touch(f, 0);
                Assert.Equal(0.75m, tol("CrashTolerance"));
                Assert.Equal(tool, tol("ToolTolerance"));
                f.Dispose();
                f = new Tolerance();
                f.Show();
                ((TextBox)Get(f, "ToleranceText")).Text = "0.002";
                Touch(f, 0);
                Assert.Equal(0.002m, tol("ToolTolerance"));
                Assert.Equal(0.75m, tol("CrashTolerance"));
            }
            finally
            {
                f.Dispose();
                rows();
            }
        }
    }
}
