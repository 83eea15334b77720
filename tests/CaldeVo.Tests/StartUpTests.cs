/*
 * Runs the start-up steps against the real database and program code. The tests cover finding the
 * server while it is up and while it is down, and a database check that must neither trace
 * anything nor change the column schema. They also check bit updates and the row counts they
 * return, and that licence codes are refused. The "Program" collection shares one ProgramFixture,
 * so these tests run one at a time, and each test that stops the server or changes statics
 * restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using CaldeVo.Common;
using Xunit;

namespace CaldeVo.Tests
{
    // A1: the start-up steps before the first screen, through the program's own code and the
    // SQL Server stand-in.
    [Collection("Program")]
    public class StartUpTests
    {
        private readonly ProgramFixture fx;
        public StartUpTests(ProgramFixture fx) { this.fx = fx; }

        [Fact]
        public void FinderFindsTheServerAndNoneWhenItIsDown()
        {
            SQLServerFinder.SAMSQLServerFinder finder = new SQLServerFinder.SAMSQLServerFinder();
            Assert.Contains(@"C:\MITARIX\Database\TWMdb.mdf", finder.ConnStrTWMDB);
            fx.StopSqlServer();
            try
            {
                Assert.Equal("", new SQLServerFinder.SAMSQLServerFinder().ConnStrTWMDB);
            }
            finally
            {
                // Restarting in finally keeps the server up for later tests in the collection,
                // even when the assert fails.
                fx.StartSqlServer();
            }
        }

        [Fact]
        public void CheckDatabaseLeavesTheShippedSchemaAsItFoundIt()
        {
            List<string> before = Schema();
            List<string> trace = new List<string>();
            TraceListener listener = new Recorder(trace);
            Trace.Listeners.Add(listener);
            try
            {
                // DoWork gets a new ProgressBar that is never placed on a form.
                new CheckDatabase().DoWork(new ProgressBar());
            }
            finally
            {
                // Removing the listener in finally keeps later trace output out of this list.
                Trace.Listeners.Remove(listener);
            }
            // Any WriteLine during the check fails the test; Recorder drops Write calls.
            Assert.Empty(trace);
            Assert.Equal(before, Schema());
        }

        [Fact]
        public void BitsAndRowCountsComeBackAsSqlServerGivesThem()
        {
            Assert.Equal(1, SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "SystemLocked")));
            Assert.True(myConvertor.ToBool(SQLFunctions.SelectOneField(
                SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "SystemLocked"), myStaticVar.ConnStrTWMDB)));
            // The name differs in case and has a trailing space, yet it matches one row. This
            // relies on a case-insensitive collation and on SQL Server ignoring trailing spaces in
            // = comparisons.
            Assert.Equal(1, SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "systemlocked ")));
            // An unknown name gives a row count of 0, not an exception.
            Assert.Equal(0, SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "NoSuchFlag")));
        }

        [Fact]
        public void LicenceCheckRefusesACode()
        {
            // A refused code resets the licence state (version, panels, activation): put all back.
            Action state = TestKit.KeepStatics(typeof(myStaticVar));
            try
            {
                myStaticVar.SAMActivated = false;
                Assert.False(myFunctionModel.ChkActivationCodeInitialData("0A8ENLGHJ362UZPXAMGHZPXA4AZPXACK", false, myStaticVar.cpuInfo));
                Assert.False(myFunctionModel.ChkActivationCodeInitialData("", false, myStaticVar.cpuInfo));
                // After the refusals, activation stays off.
                Assert.False(myStaticVar.SAMActivated);
                Assert.False(MainProgFunctions.ChkActivateionCodeAndRetrieveData());
            }
            finally
            {
                // This restores every static of myStaticVar that was captured before the test.
                state();
            }
        }

        private static List<string> Schema()
        {
            List<string> cols = new List<string>();
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                conn.Open();
                // Ordering by table and ordinal position lets two snapshots be compared element by
                // element. Type, length, scale and nullability are all in each string, so a
                // widened or nullable column shows as a difference.
                SqlCommand cmd = new SqlCommand("SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_SCALE, IS_NULLABLE FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_NAME, ORDINAL_POSITION", conn);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                        cols.Add(string.Join("|", r[0], r[1], r[2], r[3], r[4], r[5]));
                }
            }
            // An empty snapshot would make the before/after comparison pass trivially.
            Assert.NotEmpty(cols);
            return cols;
        }

        private sealed class Recorder : TraceListener
        {
            private readonly List<string> lines;
            public Recorder(List<string> lines) { this.lines = lines; }
            public override void Write(string message) { }
            public override void WriteLine(string message) { lines.Add(message); }
        }
    }
}
