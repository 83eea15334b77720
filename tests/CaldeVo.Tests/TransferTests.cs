/*
 * Exercises the program's tool-transfer and device screens against its database and serial ports:
 * presetter readings and settings, the O007 setup program, machine selection, the job timer, file
 * export, setup-sheet printing and receiving a program from a CNC. Each test builds its state
 * through the program's own SQL functions and forms. It drives the forms by touching their
 * rectangles or by calling private handlers by name, then checks form messages, database rows and
 * written files. The constructor records static fields and setting rows into restore actions that
 * Dispose runs after each test, so tests sharing the "Program" collection see the same starting
 * state. The nested Shop adds one machine with pockets and three tools, and removes them again on
 * Dispose.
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
using CaldeVo.ToolTransfer;
using Xunit;
using static CaldeVo.Tests.TestKit;

namespace CaldeVo.Tests
{
    // Jobs D1-D4, E1-E11, L1-L2: presetter/scanner, tool transfer to machines, print/export.
    [Collection("Program")]
    public class TransferTests : IDisposable
    {
        /// <summary>
        /// Supplies RunFolder, which the tests pass to Pty and combine with the file paths they
        /// check.
        /// </summary>
        private readonly ProgramFixture fx;
        // The pages hand on through static fields, and the presetter is changed in place.
        private readonly Action[] keep;
        public TransferTests(ProgramFixture fx)
        {
            this.fx = fx;
            // The MiscString names listed here are the rows that the presetter and export tests
            // overwrite with SetValue, so their earlier values come back after each test.
            keep = new[] { KeepStatics(typeof(Send007Frm)), KeepStatics(typeof(TTBaseFrm)), KeepStatics(typeof(TWformObject)),
                KeepFields(TWformObject.Instance.presetter), Keep("MiscString", "PrstrLenID", "PrstrDiaID", "PrstrAngle1ID", "PrstrAngle2ID", "PrstrRadiusID", "PrstrXInput", "ExportPath") };
        }
        /// <summary>
        /// xUnit creates a new instance for each test and calls Dispose after it, so every restore
        /// action captured in the constructor runs once per test.
        /// </summary>
        public void Dispose() { foreach (Action a in keep) a(); }

        #region helpers
        /// <summary>Machine MA1 set up (the program's own InsertMachineData), with pockets and wall tools 1..3 in the DB.</summary>
        private sealed class Shop : IDisposable
        {
            /// <summary>
            /// Captured when the field is initialized, before the constructor below replaces slot
            /// 0, so Dispose can put the program's own machine back.
            /// </summary>
            private readonly Machine oldMach = TWformObject.Instance.machine[0];
            /// <summary>
            /// One slot per wall tool 1..3, at indices 0..2, filled just before each tool slot is
            /// overwritten.
            /// </summary>
            private readonly Tool[] oldTools = new Tool[3];
            /// <summary>
            /// Reads the slot each time, so it returns the Machine loaded in the constructor rather
            /// than oldMach.
            /// </summary>
            public Machine Mach { get { return TWformObject.Instance.machine[0]; } }
            /// <summary>
            /// pockets sets both the count passed to InsertMachineData and how many MachinePocket
            /// rows are added; an empty job also leaves the job folder empty, otherwise the folder
            /// is "Jobs".
            /// </summary>
            public Shop(int pockets, bool dataTransOn, string port, string job = "")
            {
                // The serial settings here are 9600 baud, no parity, 8 data bits, one stop bit and
                // no handshake, on the given port.
                Assert.True(SQLFunctions.InsertMachineData("MA1", 1, "VF2", "Haas", "MA", port, 10m, pockets, job == "" ? "" : "Jobs", false, "", job, false,
                    9600, Parity.None, 8, StopBits.One, Handshake.None, "Default", false, false, false, false, 0, 0, 0,
                    dataTransOn, false, 1m, false, 80m, "Dual", "Tradition", 300m, false));
                // Adds pocket rows 1..pockets for MA1, with the pocket number stored as text.
                for (int p = 1; p <= pockets; p++) SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MachinePocket", "CNCID", "PocketNum", "MA1", p.ToString());
                TWformObject.Instance.machine[0] = new Machine();
                // The fresh Machine in slot 0 is filled from the rows of group "MA" that were just
                // inserted.
                SQLFunctions.InputMachData("MA");
                for (int t = 1; t <= 3; t++)
                {
                    // Tool t gets ToolID "MA"+t, Dia 2t and Length 50+t, so tool 3 has Dia 6 and
                    // Length 53, all with UseStatus 'TW'.
                    Exec("INSERT INTO [Tool] ([ToolID],[ToolNum],[Name],[Dia],[Length],[UseStatus],[Alias],[MachTlType]) VALUES (@p0,@p1,@p2,@p3,@p4,'TW','',@p5)",
                        "MA" + t, t, "EM" + t, 2m * t, 50m + t, "MA");
                    oldTools[t - 1] = TWformObject.Instance.tool[t - 1];
                    TWformObject.Instance.tool[t - 1] = new Tool();
                    SQLFunctions.InputToolData(TWformObject.Instance.tool[t - 1], "MA" + t);
                }
            }
            /// <summary>
            /// Deletes every row keyed to MA1 from the pocket, current-job, NST and BT tables
            /// before the Machine row itself, then the three tools.
            /// </summary>
            public void Dispose()
            {
                Exec("DELETE FROM [MachinePocket] WHERE [CNCID]='MA1'");
                Exec("DELETE FROM [MachCurrentJob] WHERE [MachineID]='MA1'");
                Exec("DELETE FROM [MachineNST] WHERE [CNCID]='MA1'");
                Exec("DELETE FROM [MachineBT] WHERE [CNCID]='MA1'");
                Exec("DELETE FROM [Machine] WHERE [CNCID]='MA1'");
                Exec("DELETE FROM [Tool] WHERE [ToolID] IN ('MA1','MA2','MA3')");
                TWformObject.Instance.machine[0] = oldMach;
                for (int t = 0; t < 3; t++) TWformObject.Instance.tool[t] = oldTools[t];
                // TlPlacement's lists are static and the O007 test fills them, so they are cleared
                // to keep them from reaching later tests.
                TlPlacement.CleanAllListData();
            }
        }

        #endregion

        // D3: a presetter reading sent from the device end of the COM port lands in the tool being edited.
        [Fact]
        public void PresetterReadingLandsInTheTool()
        {
            // Only the reference is restored in finally; its fields are restored by the KeepFields
            // action made in the constructor.
            Presetter old = TWformObject.Instance.presetter;
            using (Pty pty = new Pty(fx.RunFolder, "COM7"))
            {
                try
                {
                    // The form opens serialPort1 on Show only while the presetter is on and named
                    // to the port that pty answers on.
                    TWformObject.Instance.presetter.SetOn = true;
                    TWformObject.Instance.presetter.PortName = "COM7";
                    SetValue("MiscString", "PrstrLenID", "0"); SetValue("MiscString", "PrstrDiaID", "1"); SetValue("MiscString", "PrstrXInput", "Rad");
                    using (EditNonSysTlFrm f = new EditNonSysTlFrm(1))
                    {
                        f.Show();
                        SerialPort sp = Get<SerialPort>(f, "serialPort1");
                        Assert.True(sp.IsOpen, Msg(f) + "/" + sp.PortName);
                        // The line is 22 bytes including CR LF, which is the count Until waits for
                        // before the handler is called.
                        pty.Send("T1 L 123.456 R 3.175\r\n");
                        Assert.True(Until(() => sp.BytesToRead >= 22));
                        // The handler is called directly on the test thread, with null event
                        // arguments, instead of waiting for the port's own event thread.
                        Call(f, "serialPort1_DataReceived", sp, null);
                        Assert.Equal("Received data from presetter!", Msg(f));
                        // TrimEnd('0') lets the check ignore trailing zeros in the display format,
                        // so "123.4560" still matches.
                        Assert.Equal("123.456", Get<TextBox>(f, "NewValueLen").Text.TrimEnd('0'));
                        f.Close();
                    }
                }
                finally
                {
                    TWformObject.Instance.presetter = old;
                }
            }
        }

        // E3: the O007 setup program for the planned changes is saved and reaches the CNC over RS-232.
        [Fact]
        public void O007ProgramIsSavedAndSentOverRs232()
        {
            // The same COM8 name is given to pty and to the machine, so what the form sends is
            // what pty.Received returns.
            using (Pty pty = new Pty(fx.RunFolder, "COM8"))
            using (Shop shop = new Shop(4, true, "COM8"))
            {
                // Four pocket entries, with only pocket 2 holding tool 3 and the others empty (0).
                for (int p = 1; p <= 4; p++)
                    TlPlacement.MachinePktTlJbtl.Add(new PocketToolJobTool { Pn = p, Tn = p == 2 ? 3 : 0, OriTn = "" });
                TlPlacement.AddPcktTlPList.Add(new PocketToolPair { pn = 2, tn = 3 });
                Gen007File gf = new Gen007File(shop.Mach, TlPlacement.AddPcktTlPList, TlPlacement.RmvPcktTlPList, new List<NonSysTool>(), new List<NonSysTool>());
                gf.Gen007FileText(shop.Mach, false);
                // TT007Frm reads what it sends from these statics, which the constructor's
                // KeepStatics(typeof(Send007Frm)) action restores.
                Send007Frm.F007Content = gf.F007Content;
                Send007Frm.F007LenDROffset = gf.F007LenDROffset;
                Send007Frm.InstlRmvTlInfo = gf.TlTransInfoFn(true, string.Empty);
                Send007Frm.CallClassType = typeof(TlPlacement).Name;
                using (TT007Frm f = new TT007Frm(1))
                {
                    f.Show();
                    // Answers Yes to the YesNoSmalFrm confirmation that SendClick raises, so the
                    // send goes ahead without a user.
                    new Dialogs().On<YesNoSmalFrm>(Yes).Run(() => Call(f, "SendClick"));
                    Assert.True(f.SendFinish, Msg(f));
                }
                string sent = pty.Received();
                Assert.Contains("O007", sent);
                // The second line of the generated program, with its CR removed, must appear in
                // the bytes the CNC end received.
                Assert.Contains(Send007Frm.F007Content.Split('\n')[1].TrimEnd('\r'), sent);
                // After the send, the database shows the placement: pocket 2 holds tool 3 and tool
                // MA3's UseStatus changes from 'TW' to "M1T2".
                Assert.Equal(3, Convert.ToInt32(One("SELECT [ToolNum] FROM [MachinePocket] WHERE [CNCID]='MA1' AND [PocketNum]=2")));
                Assert.Equal("M1T2", One("SELECT [UseStatus] FROM [Tool] WHERE [ToolID]='MA3'"));
                Assert.Equal(Send007Frm.F007Content, File.ReadAllText(Path.Combine(fx.RunFolder, "C:/SAM/Files/O007_MA1.SAM")));
                // Diameter/radius upload off, as shipped: the O007 carries the length offsets and no
                // second (length and diameter) program is offered, so the LDR file stays empty.
                Assert.Equal("", File.ReadAllText(Path.Combine(fx.RunFolder, "C:/SAM/Files/O007_MA1LDR.SAM")));
                // A successful send empties the planned-additions list.
                Assert.Empty(TlPlacement.AddPcktTlPList);

                // Spindle transfer: a non-system tool goes into replaced pocket 2 while another
                // leaves pocket 3, so its install waits until after pocket 3.
                gf = new Gen007File(shop.Mach,
                    new List<PocketToolPair> { new PocketToolPair { pn = 2, tn = 30000, offsetlocation = 2 }, new PocketToolPair { pn = 3, tn = 1 } },
                    new List<PocketToolPair> { new PocketToolPair { pn = 2, tn = 3 }, new PocketToolPair { pn = 3, tn = 30000, offsetlocation = 3 } },
                    new List<NonSysTool> { new NonSysTool { Pn = 2, OffsetLocation = 2, Len = 40m, Dia = 6m, Name = "Drill" } },
                    new List<NonSysTool> { new NonSysTool { Pn = 3, OffsetLocation = 3, Name = "Tap" } });
                // Generated with true this time; the asserts check that the NST line names the
                // target pocket as T2 and the offset location as H2.
                gf.Gen007FileText(shop.Mach, true);
                Assert.Contains("O007", gf.F007Content);
                Assert.Contains("(NST - Drill: INSERT INTO T2; OFFSET H2)", gf.F007Content);
            }
        }

        // D1: the presetter's COM settings are saved to Presetter row 1 and the port answers the test touch.
        [Fact]
        public void PresetterPortSettingsAreSavedAndTested()
        {
            Presetter old = TWformObject.Instance.presetter;
            // Saves Presetter row 1, which Save overwrites; the returned action puts the row back
            // in finally.
            Action row = KeepRow("Presetter", "ID", 1);
            using (Pty pty = new Pty(fx.RunFolder, "COM5"))
            using (CaldeVo.Settings.ScanPrstrCOM f = new CaldeVo.Settings.ScanPrstrCOM())
            {
                try
                {
                    f.Show();
                    ProgramFixture.Touch(f, Get<MyRectangle[]>(f, "RectArray")[10]);
                    Get<ComboBox>(f, "portBox").Text = "COM5";
                    Get<ComboBox>(f, "baudBox").Text = "19200";
                    Call(f, "UpdateSavePic");
                    Call(f, "Save");
                    Assert.Equal("COM5", One("SELECT [Port] FROM [Presetter] WHERE [ID]=1"));
                    Assert.Equal(19200, Convert.ToInt32(One("SELECT [BaudRate] FROM [Presetter] WHERE [ID]=1")));
                    // Save updates both the database row and the in-memory presetter's BaudRate.
                    Assert.Equal(19200, TWformObject.Instance.presetter.BaudRate);
                    MyRectangle test = Get<MyRectangle[]>(f, "myRectArray")[0];
                    // The same test rectangle is touched twice: it is refused while the presetter
                    // is off and reports the port ready once SetOn is true.
                    ProgramFixture.Touch(f, test);
                    Assert.Equal("Please turn on presetter first!", Msg(f));
                    TWformObject.Instance.presetter.SetOn = true;
                    ProgramFixture.Touch(f, test);
                    Assert.Equal("\"COM\" port is ready.", Msg(f));
                    f.Close();
                }
                finally
                {
                    TWformObject.Instance.presetter = old;
                    row();
                }
            }
        }

        // D2: the presetter data format (which number is length, which diameter, Dia or Rad) is picked from a sample and saved.
        [Fact]
        public void PresetterDataFormatIsSavedFromASample()
        {
            // The sample line splits into three fields, X, L and D, which appear as the three grid
            // rows asserted below.
            using (CaldeVo.Settings.PreseterSetFrm f = new CaldeVo.Settings.PreseterSetFrm("X 1.5 L 123.456 D 10.000"))
            {
                f.Show();
                DataGridView dgv = Get<DataGridView>(f, "dgv1");
                Label[] fields = Get<Label[]>(f, "FieldLab");
                Assert.Equal(3, dgv.RowCount);
                // Row 1 (the L field) is assigned to the first field label and row 2 (the D field)
                // to the second, matching length and diameter in the asserts.
                dgv.CurrentCell = dgv[0, 1]; Call(f, "FieldLab_Click", fields[0], EventArgs.Empty);
                dgv.CurrentCell = dgv[0, 2]; Call(f, "FieldLab_Click", fields[1], EventArgs.Empty);
                Call(f, "XInputLab_Click", null, EventArgs.Empty);
                ProgramFixture.Touch(f, Get<MyRectangle[]>(f, "RectArray")[0]);
                // A new handler, not the form, parses the second sample, so the format must come
                // from what the touch on RectArray[0] stored.
                PresetterHandler h = new PresetterHandler();
                Assert.True(h.IsLenDiaFormatSetup());
                decimal len = 0, dia = 0;
                // Worked example: from "X 2.5 L 99.900 D 8.000" the saved format takes 99.9 as
                // length and 8 as diameter.
                h.ParseLenDiaData("X 2.5 L 99.900 D 8.000", ref len, ref dia);
                Assert.Equal(99.9m, len);
                Assert.Equal(8m, dia);
                f.Close();
            }
        }

        // E1: touching a ready machine on the transfer screen opens tool placement for it; an unready one is refused.
        [Fact]
        public void ChoosingAMachineOpensToolPlacement()
        {
            using (Shop shop = new Shop(4, false, "COM1"))
            using (TlTranMainFrm f = new TlTranMainFrm())
            {
                // Touching a machine changes the static Run and TTBaseFrm.MachNo, so both are put
                // back in finally.
                string run = TWformObject.Run;
                try
                {
                    f.Show();
                    MyRectangle m1 = Get<MyRectangle[]>(f, "RectArray")[4];
                    // A MaxTlLen of 0 makes the touch answer that machine setup is incomplete; 300
                    // lets the same touch open tool placement.
                    shop.Mach.MaxTlLen = 0;
                    ProgramFixture.Touch(f, m1);
                    Assert.StartsWith("Machine setup is not completed!", Msg(f));
                    shop.Mach.MaxTlLen = 300m;
                    ProgramFixture.Touch(f, m1);
                    Assert.Equal(typeof(TlPlacement).Name, TWformObject.Run);
                    Assert.Equal(1, TTBaseFrm.MachNo);
                }
                finally { TWformObject.Run = run; TTBaseFrm.MachNo = 0; }
            }
        }

        // E11: turning a machine on starts its job timer; off stores the job time; no job, no start.
        [Fact]
        public void MachineOnOffStartsAndStopsTheJobTimer()
        {
            // Giving a job number ("O1234") lets the machine be turned on.
            using (Shop shop = new Shop(4, false, "COM1", "O1234"))
            {
                // Seeds JobTime with 7, so after the machine is turned off the stored time must be
                // at least 7.
                Exec("INSERT INTO [MachCurrentJob] ([MachineID],[JobFile],[JobTime]) VALUES ('MA1','O1234',7)");
                // InputJbTimerData replaces this timer slot, so the old one is restored in
                // finally.
                JobTimer old = TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][0];
                try
                {
                SQLFunctions.InputJbTimerData("MA");
                OnOffButton.OnOffButton ob = new OnOffButton.OnOffButton();
                Label msg = new Label();
                // TurnOnOffMachine toggles the state: the first call turns the machine on and the
                // second turns it off.
                myFunctionModel.TurnOnOffMachine(ob, 1, msg);
                Assert.True(shop.Mach.RunOn, msg.Text + "|" + shop.Mach.JobFolder + "|" + shop.Mach.JobNo);
                Assert.True(ob.On, "button");
                Assert.Equal("True", One("SELECT [RunOn] FROM [Machine] WHERE [CNCID]='MA1'").ToString());
                myFunctionModel.TurnOnOffMachine(ob, 1, msg);
                Assert.False(shop.Mach.RunOn);
                Assert.False(Convert.ToBoolean(One("SELECT [RunOn] FROM [Machine] WHERE [CNCID]='MA1'")));
                Assert.True(Convert.ToInt32(One("SELECT [JobTime] FROM [MachCurrentJob] WHERE [MachineID]='MA1'")) >= 7);
                Assert.Equal("", msg.Text);
                // With the job number cleared, the third call refuses to turn the machine on and
                // sets the message instead.
                shop.Mach.JobNo = "";
                myFunctionModel.TurnOnOffMachine(ob, 1, msg);
                Assert.False(shop.Mach.RunOn);
                Assert.Equal("Please setup a job to machine first!", msg.Text);
                }
                finally { TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][0] = old; }
            }
        }

        // L2: a file is exported to the folder picked in the explorer, and the folder is remembered.
        [Fact]
        public void ExportWritesTheFileToTheChosenFolder()
        {
            // The export folder must exist before the export runs; ExportPath points the explorer
            // at it.
            Directory.CreateDirectory(Path.Combine(fx.RunFolder, "C:/USB"));
            SetValue("MiscString", "ExportPath", @"C:\USB");
            using (ExportForm f = new ExportForm { FContent = "%\nO0007\n%", FName = "O007.TXT" })
            {
                f.Show();
                ProgramFixture.Touch(f, Get<MyRectangle[]>(f, "RectArray")[2]);
                Assert.True(f.ExptdYes, Msg(f));
            }
            // Line endings are changed from CR LF to LF before comparing, so the check holds
            // whichever endings the export wrote.
            Assert.Equal("%\nO0007\n%", File.ReadAllText(Path.Combine(fx.RunFolder, "C:/USB/O007.TXT")).Replace("\r\n", "\n"));
            // After the export, ExportPath in MiscString still holds the chosen folder.
            Assert.Equal(@"C:\USB", One("SELECT [Value] FROM [MiscString] WHERE [Name]='ExportPath'"));
        }

        // L1: Print on the 007 screen writes the setup sheet file and opens it for printing; with no
        // printer set up it says so, with the printer stand-in's queue the sheet is printed.
        [Fact]
        public void PrintMakesTheSetupSheetFile()
        {
            // The Printer setting is changed inside the dialog handler, so it is saved first and
            // restored right after the form closes, before any assert can fail.
            Action printer = Keep("OrderDesk", "Printer");
            using (Shop shop = new Shop(4, false, "COM1"))
            {
                Send007Frm.InstlRmvTlInfo = "INSTALL TOOLS: TW3 -> T2\r\nREMOVE TOOLS: T5 -> TW7";
                // Minimal program content; only InstlRmvTlInfo matters for the setup sheet.
                Send007Frm.F007Content = Send007Frm.F007LenDROffset = "%";
                string shown = null, msg = null;
                string[] printed;
                using (TT007Frm f = new TT007Frm(1))
                {
                    f.Show();
                    // The handler runs when PrintFrm opens: it reads the shown text, touches Print
                    // once with no printer to get the message, then sets a printer and touches
                    // Print again.
                    printed = Printed(() => new Dialogs().On<PrintFrm>(p =>
                    {
                        shown = Get<RichTextBox>(p, "richTextBox1").Text;
                        ProgramFixture.Touch(p, Get<MyRectangle[]>(p, "RectArray")[0]);
                        msg = Msg(p);
                        SetValue("OrderDesk", "Printer", "CaldeVo-PDF");
                        ProgramFixture.Touch(p, Get<MyRectangle[]>(p, "RectArray")[0]);
                        p.Close();
                    }).Run(() => ProgramFixture.Touch(f, Get<MyRectangle[]>(f, "RectArray")[19])));
                }
                printer();
                // The setup-sheet file name ends with the machine's CNCID, MA1, and the file holds
                // the install/remove text unchanged.
                Assert.Equal(Send007Frm.InstlRmvTlInfo, File.ReadAllText(Path.Combine(fx.RunFolder, "C:/SAM/Files/PrintSetup_MA1.SAM")));
                Assert.Equal(new[] { "INSTALL TOOLS: TW3 -> T2", "REMOVE TOOLS: T5 -> TW7" }, Lines(shown));
                Assert.Contains("\"Printer\" has not been setup", msg);
                Assert.Equal(Lines(shown), printed);
            }
        }

        // E8: a program the CNC sends over RS-232 shows on the receive screen.
        [Fact]
        public void DataFromTheMachineIsReceived()
        {
            // Kept so that the finally block leaves the process working directory as it was before
            // the receive screen ran.
            string cwd = Directory.GetCurrentDirectory();
            using (Pty pty = new Pty(fx.RunFolder, "COM9"))
            using (Shop shop = new Shop(4, true, "COM9"))
            using (ReceiveDataFrm f = new ReceiveDataFrm(shop.Mach))
            {
                try
                {
                    f.Show();
                    SerialPort sp = Get<SerialPort>(f, "serialPort1");
                    Assert.True(sp.IsOpen);
                    // The program text is 15 bytes, which is the count Until waits for before the
                    // handler is called.
                    pty.Send("%\nO1000\nG0 X1.\n");
                    Assert.True(Until(() => sp.BytesToRead >= 15));
                    Call(f, "serialPort1_DataReceived", sp, null);
                    Assert.Equal("Transmission Completed.", Msg(f));
                    Assert.Contains("O1000", Get<RichTextBox>(f, "richTextBox1").Text);
                    Assert.Contains("G0 X1.", Get<RichTextBox>(f, "richTextBox1").Text);
                    f.Close();
                }
                finally { Directory.SetCurrentDirectory(cwd); }
            }
        }
    }
}
