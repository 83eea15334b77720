    /*
     * Lets the user choose the logo for machine MachNo, or turn that machine into a demo machine,
     * from a strip-shaped form placed at a given point. Mouse positions are shifted down by
     * Yoffset and tested against three local areas (close, demo, no logo) and the base form's
     * RectArray areas 4 to 19, one per logo. Choosing a logo copies its image into the user logo
     * folder, records its name in the Machine row and leaves through ReturnFn. The demo path
     * checks that the machine has no job and no tools, asks for confirmation if it already holds
     * settings, then rewrites its Machine and MachinePocket rows from the demo data and assigns
     * the demo logo. myInitial must run, as Load does, before any hit test uses myRectArray.
     */
    using System;
    using System.Windows.Forms;
    using CaldeVo.Common;
    using System.Drawing;
    using System.IO;
    using System.Text;

    namespace CaldeVo.MachineStatus
    {
        public partial class MachLogoFrm : my16BttnForm
        {
            /// <summary>
            /// Added to every Y coordinate before hit testing, so the rectangles are measured from
            /// an origin 343 pixels above this form's client area; a click at client Y 30 is tested
            /// as Y 373.
            /// </summary>
            private const int Yoffset = 343;
            /// <summary>
            /// Built by myInitial from the three fields below and passed by ref to
            /// Co_ordinateInitial, so hit tests use whatever that helper leaves in it, not the
            /// fields themselves; null until Load runs, and a mouse event before then throws into
            /// the handler's catch.
            /// </summary>
            private MyRectangle[] myRectArray;
            private MyRectangle CloseRect = new MyRectangle(893, 355, 104, 109);
            private MyRectangle DemoRect = new MyRectangle(597, 412, 89, 58);
            private MyRectangle NoLogoRect = new MyRectangle(35, 373, 102, 106);
            private Machine machine;
            /// <summary>
            /// 1-based machine number, used both as the list index (MachNo - 1) and as the suffix
            /// of generated CNCIDs.
            /// </summary>
            private int MachNo;
            
            public MachLogoFrm(Point startPt,int MachNo)
            {
                // Outside the try, so a failure building the controls escapes the constructor;
                // only the position and machine lookup are reported in MsgLab.
                InitializeComponent();

                try
                {
                    // Takes effect because the designer sets StartPosition to Manual.
                    Location = startPt;
                    this.MachNo = MachNo;
                    machine = TWformObject.Instance.machine[MachNo - 1];
                }
                catch (Exception ex)
                { 
                    MsgLab.Text = ex.Message;
                }
            }
            
            protected override System.Windows.Forms.CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                    return cp;
                }
            }

            private void myInitial()
            {
                // Index order is fixed: 0 close, 1 demo, 2 no logo, which the Click and MouseMove
                // tests rely on.
                myRectArray = new MyRectangle[] { CloseRect, DemoRect, NoLogoRect };
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
            }

            private void MachLogoFrm_Load(object sender, EventArgs e)
            {
                try
                {
                    myInitial();
                    // myInitial has already run, so the hit areas still work if the image fails to
                    // load.
                    BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(@"C:\SAM\Service Pack\MachineLogo\Mas.jpg");
                }
                catch (Exception ex)
                { 
                    MsgLab.Text = ex.Message;
                }
            }

            private void MachLogoFrm_MouseMove(object sender, MouseEventArgs e)
            {
                try
                {
                    int X = e.X;
                    int Y = e.Y + Yoffset;

                    // The same nineteen areas that Click acts on, so the hand cursor marks every
                    // clickable spot.
                    if (myRectArray[0].IsInside(X, Y) ||
                        myRectArray[1].IsInside(X, Y) ||
                        myRectArray[2].IsInside(X, Y) ||
                        RectArray[4].IsInside(X, Y) ||
                        RectArray[5].IsInside(X, Y) ||
                        RectArray[6].IsInside(X, Y) ||
                        RectArray[7].IsInside(X, Y) ||
                        RectArray[8].IsInside(X, Y) ||
                        RectArray[9].IsInside(X, Y) ||
                        RectArray[10].IsInside(X, Y) ||
                        RectArray[11].IsInside(X, Y) ||
                        RectArray[12].IsInside(X, Y) ||
                        RectArray[13].IsInside(X, Y) ||
                        RectArray[14].IsInside(X, Y) ||
                        RectArray[15].IsInside(X, Y) ||
                        RectArray[16].IsInside(X, Y) ||
                        RectArray[17].IsInside(X, Y) ||
                        RectArray[18].IsInside(X, Y) ||
                        RectArray[19].IsInside(X, Y))
                    {
                        myFunctionModel.SetHandCursor(this);
                    }
                    else
                    {
                        myFunctionModel.SetArrowCursor(this);
                    }
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }

            private void SetLogo(string name)
            {
                // Overwrites any earlier copy of the same name. It runs before the database
                // update, so if the source file is missing File.Copy throws and the Machine row is
                // not changed; with no catch here, the exception goes to the caller.
                File.Copy(@"C:\SAM\Service Pack\MachineLogo\" + name, @"C:\SAM\User Machine Logo\" + name, true);

                if (machine.CNCID == "")
                {
                    // An empty CNCID gets one built from MachTlTypeChosen followed by the machine
                    // number, e.g. "X" with MachNo 2 gives "X2", so the update below has a key to
                    // match.
                    machine.CNCID = myStaticVar.MachTlTypeChosen + MachNo;
                }

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "AssignLogo", name, "CNCID", machine.CNCID));
                // Reached only after both the copy and the update succeed.
                ReturnFn();
            }

            private void MachLogoFrm_Click(object sender, EventArgs e)
            {
                try
                {
                    int XPt, YPt;
                    myFunctionModel.GetCursoXY(out XPt, out YPt, e, MsgLab);
                    YPt += Yoffset;

                    // Tests run in order and the first hit wins; the three local areas are checked
                    // before the logo areas.
                    if (myRectArray[0].IsInside(XPt, YPt)) //exit 
                    {                        
                        ReturnFn();
                    }
                    else if (myRectArray[1].IsInside(XPt, YPt)) //Demo
                    {
                        CreateDemoMachine();
                    }
                    else if (myRectArray[2].IsInside(XPt, YPt)) //NoLogo
                    {
                        SetLogo("NoLogo.jpg");
                    }
                    else if (RectArray[4].IsInside(XPt, YPt))  //F1
                    {
                        // Areas 4 to 11 map to the odd images Mas1 to Mas15 and areas 12 to 19 to
                        // the even ones Mas2 to Mas16, so RectArray[12] selects Mas2.jpg.
                        SetLogo("Mas1.jpg");
                    }
                    else if (RectArray[5].IsInside(XPt, YPt))  //F2
                    {
                        SetLogo("Mas3.jpg");
                    }
                    else if (RectArray[6].IsInside(XPt, YPt)) //F3
                    {
                        SetLogo("Mas5.jpg");
                    }
                    else if (RectArray[7].IsInside(XPt, YPt)) //F4
                    {
                        SetLogo("Mas7.jpg");
                    }
                    else if (RectArray[8].IsInside(XPt, YPt)) //F5
                    {
                        SetLogo("Mas9.jpg");
                    }
                    else if (RectArray[9].IsInside(XPt, YPt))  //F6
                    {
                        SetLogo("Mas11.jpg");
                    }
                    else if (RectArray[10].IsInside(XPt, YPt))  //F7
                    {
                        SetLogo("Mas13.jpg");
                    }
                    else if (RectArray[11].IsInside(XPt, YPt)) //  F8
                    {
                        SetLogo("Mas15.jpg");
                    }
                    else if (RectArray[12].IsInside(XPt, YPt)) //F9
                    {
                        SetLogo("Mas2.jpg");
                    }
                    else if (RectArray[13].IsInside(XPt, YPt)) //F10
                    {
                        SetLogo("Mas4.jpg"); 
                    }
                    else if (RectArray[14].IsInside(XPt, YPt)) //F11
                    {
                        SetLogo("Mas6.jpg");
                    }
                    else if (RectArray[15].IsInside(XPt, YPt)) //F12
                    {
                        SetLogo("Mas8.jpg");
                    }
                    else if (RectArray[16].IsInside(XPt, YPt)) //F13
                    {
                        SetLogo("Mas10.jpg");
                    }
                    else if (RectArray[17].IsInside(XPt, YPt)) //F14
                    {
                        SetLogo("Mas12.jpg");
                    }
                    else if (RectArray[18].IsInside(XPt, YPt)) //F15
                    {
                        SetLogo("Mas14.jpg");
                    }
                    else if (RectArray[19].IsInside(XPt, YPt)) //F16
                    {
                        SetLogo("Mas16.jpg");
                    }
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }

            private void CreateDemoMachine()
            {
                // A non-empty JobNo means a job is still assigned, so the conversion stops with a
                // message.
                if (machine.JobNo != "")
                {
                    MsgLab.Text = "Before you can set the machine as a Demo machine, you have to terminate its job from \"Job Control\" module!";
                    return;
                }

                // Only pockets with ToolNum above zero count as holding a tool; the CNCID is
                // quote-escaped and null becomes empty, e.g. A'1 becomes 'A''1'.
                StringBuilder Condition = new StringBuilder();
                Condition.Append("[CNCID] = '");
                Condition.Append((machine.CNCID ?? "").Replace("'", "''"));
                Condition.Append("' AND [ToolNum] > 0");

                if (SQLFunctions.ChkTrueFalse(
                    SQLFunctions.CmdSelect("MachinePocket", "ToolNum", Condition.ToString())
                    ))
                {
                    MsgLab.Text = "Before you can set the machine as a Demo machine, you have to transfer out all tools from the machine to tool wall!";
                    return;
                }


                // If any basic setting is filled in, the user must confirm overwriting it; a
                // machine with all of them empty or zero is converted without asking.
                if (machine.Name != ""
                    || machine.Pocket != 0
                    || machine.OffsetConst != 0
                    || machine.Controller != ""
                    || machine.PktSpace != 0
                    || machine.MaxTlLen != 0
                    )
                {
                    WarnForm warnForm = new WarnForm("CreateDemoMachine");
                    // Hidden while the dialog is up and shown again on refusal or on failure; on
                    // success it stays hidden because SetLogo ends in ReturnFn.
                    this.Hide();
                    warnForm.ShowDialog(this);

                    if (warnForm.dialogResult == DialogResult.Yes)
                    {
                        warnForm.Dispose();
                        try
                        {
                            CreatDemoMachFn();
                        }
                        catch (Exception ex)
                        {
                            myFunctionModel.TraceLineMsg(ex.Message);
                            Show();
                            // Rethrown after tracing and re-showing the form, so Click's catch
                            // still puts the message in MsgLab.
                            throw;
                        }
                    }
                    else
                    {
                        Show();
                        warnForm.Dispose();
                    }
                }
                else
                {
                    CreatDemoMachFn();
                }
            }

            /// <summary>
            /// Replaces the machine's database rows with demo data. The old Machine row is deleted
            /// first, and any error there, such as no row existing, is ignored.
            /// </summary>
            private void CreatDemoMachFn()
            {
                try
                {
                    SQLFunctions.Delete("Machine", "CNCID", machine.CNCID);
                }
                catch
                { 
                }

                string id = myStaticVar.MachTlTypeChosen + MachNo;
                // The insert below takes its values from TWformObject.Instance.DemoMach, read
                // after this call with the id built from MachTlTypeChosen and MachNo.
                myFunctionModel.SetDemoMachData(myStaticVar.MachTlTypeChosen, id, MachNo);
                Machine demoMach = TWformObject.Instance.DemoMach;
                // Some arguments are literals rather than demo fields: "Default", "Dual",
                // "Tradition" and the final true.
                bool T = SQLFunctions.InsertMachineData(
                demoMach.CNCID,
                MachNo,
                demoMach.Name,
                demoMach.Controller,
                demoMach.MachTlType,
                demoMach.PortName,
                demoMach.OffsetConst,
                demoMach.Pocket,
                demoMach.JobFolder,
                demoMach.RunOn,
                demoMach.Material,
                demoMach.JobNo,
                demoMach.OffsetInMachine,
                demoMach.BaudRate,
                demoMach.myParity,
                demoMach.DataBits,
                demoMach.myStopBits,
                demoMach.myHandshake,
                "Default",
                demoMach.TlWait,
                demoMach.SpindleTrans,
                demoMach.TableMove,
                demoMach.RmvdTlOffSetZeroOn,
                demoMach.X,
                demoMach.Y,
                demoMach.Z,
                demoMach.DataTransOn,
                demoMach.SpindleCool,
                demoMach.IniStartZ,
                demoMach.RandomAcc,
                demoMach.PktSpace,
                "Dual",
                "Tradition",
                demoMach.MaxTlLen,
                true);
                if (T)
                {
                    // The shared machine object takes the demo values only after the insert
                    // succeeds.
                    machine.CopyDataFromMachine(demoMach);

                    int i, j;

                    // One MachinePocket row per pocket, numbered from 1: a Pocket of 3 inserts
                    // PocketNum "1", "2" and "3"; a Pocket of 0 inserts none.
                    for (i = 0; i < demoMach.Pocket; i++)
                    {
                        j = i + 1;
                        SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MachinePocket", "CNCID", "PocketNum",
                        machine.CNCID, j.ToString());
                    }

                    StringBuilder Event = new StringBuilder();
                    Event.Append("Set machine [");
                    // Reads the CNCID from the shared list entry for this machine number, the same
                    // entry the constructor stored in machine.
                    Event.Append(TWformObject.Instance.machine[MachNo - 1].CNCID);
                    Event.Append("] as a Demo machine.");
                    myFunctionModel.SaveEventLog(Event.ToString(), "");
                    // Assigns the demo logo, which also updates AssignLogo and leaves through
                    // ReturnFn.
                    SetLogo("MasD.jpg");
                }
                else
                {
                    // By this point the old Machine row has already been deleted and is not
                    // restored; the exception reaches Click's catch through CreateDemoMachine.
                    throw new Exception("Failed to save data!");
                }
            }
        }
    }
