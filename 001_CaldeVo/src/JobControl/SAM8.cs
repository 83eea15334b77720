/*
 * Shows an eight-machine selection screen on a fixed background image, where clicks are hit-tested
 * against rectangles rather than separate controls. On load the thirteen rectangles are gathered
 * into myRectArray and passed to a helper; the click, mouse-move and double-click handlers then
 * test the cursor against that array and against the base form's RectArray. Picking a machine goes
 * through CallMachine, which, for a ready machine, either returns the number to a caller through
 * SelMachNo and closes, opens a smart-job dialog, or hands off to job selection via static fields.
 * Each time the form is activated, and whenever a machine-number label's text changes, the logo
 * and job-folder labels for that slot are refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.JobControl
{
    public class SAM8 : MachSelBaseFrm
    {
        /// <summary>
        /// The eight machine areas form two columns of four, in the same order as MNoLab1 to
        /// MNoLab8; their position in myRectArray decides which machine number each one selects.
        /// </summary>
        MyRectangle M1Rect = new MyRectangle(207, 65, 138, 138);
        MyRectangle M2Rect = new MyRectangle(207, 236, 138, 138);
        MyRectangle M3Rect = new MyRectangle(207, 406, 138, 138);
        MyRectangle M4Rect = new MyRectangle(207, 576, 138, 138);
        MyRectangle M5Rect = new MyRectangle(579, 65, 138, 138);
        MyRectangle M6Rect = new MyRectangle(579, 236, 138, 138);
        MyRectangle M7Rect = new MyRectangle(579, 406, 138, 138);
        MyRectangle M8Rect = new MyRectangle(579, 576, 138, 138);

        /// <summary>
        /// Holds the eight machine areas at indexes 0 to 7, then the gauge area at 8 and the four
        /// side areas at 9 to 12; the click, mouse-move and double-click handlers rely on this
        /// order.
        /// </summary>
        MyRectangle[] myRectArray;

        MyRectangle GaugeRect = new MyRectangle(51, 5, 176, 63);

        MyRectangle WkHoldRect = new MyRectangle(810, 362, 204, 100);
        MyRectangle JobFolderRect = new MyRectangle(809, 501, 204, 100);
        MyRectangle ConvtToSAMRect = new MyRectangle(809, 638, 204, 100);

        MyRectangle ListAllRect = new MyRectangle(815, 128, 105, 78);

        /// <summary>
        /// An empty Caller means the normal flow (smart-job dialog or job selection); any other
        /// value puts the form in pick-only mode, where choosing a machine just records it and
        /// closes.
        /// </summary>
        string Caller = string.Empty;
        /// <summary>
        /// Stays empty until a machine is chosen in pick-only mode, so a caller reading SelMachNo
        /// after the form closes gets an empty string if nothing was picked.
        /// </summary>
        string mySelMachNo = string.Empty;
        public SAM8()
        {
            InitializeComponent();
        }
        public SAM8(string Caller)
        {
            InitializeComponent();
            this.Caller = Caller;
        }
        public String SelMachNo
        {
            get
            {
                return mySelMachNo;
            }
        }
        protected override CreateParams CreateParams          // This will make Double Buffering Work for the entire form if applicale
        {
            get
            {
                // OR-ing the flag in keeps whatever extended styles the base form already sets.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        private void myInitial()
        {
            // The array is built here on load rather than at field initialisation, after the
            // individual rectangles exist.
            myRectArray = new MyRectangle[13] { M1Rect, M2Rect, M3Rect, M4Rect,
                                                M5Rect, M6Rect, M7Rect, M8Rect,
                                                GaugeRect,
                                                WkHoldRect, JobFolderRect, ConvtToSAMRect, ListAllRect
                                              };

            // Passed by reference, so the helper may replace the array itself as well as change
            // its entries.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        private void SetBkgImage()
        {
            try
            {
                // The path is relative, so it is resolved against the process's current directory;
                // a missing or unreadable file only puts the error text in MsgLab and leaves the
                // background unchanged.
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\SAM8-C.jpg");
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void SAM8_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
            finally
            {
                // Runs in finally so the background is set even when building the rectangle array
                // throws.
                SetBkgImage();
            }
        }
        /// <summary>
        /// MachNo is an absolute machine number: it is offset by FirstMNo to index this form's slot
        /// arrays and by one to index the global machine list. For example, with FirstMNo at 9 and
        /// the third slot clicked, MachNo is 11, the label index is 2 and the machine index is 10.
        /// </summary>
        private void CallMachine(int MachNo)
        {
            try
            {
                CleanUpMsg();
                // An empty number label marks an unused slot, so clicking it does nothing at all.
                if (MNoLabArray[MachNo - FirstMNo].Text != "")
                {
                    Machine mach = TWformObject.Instance.machine[MachNo - 1];
                    // Only a machine that passes the readiness check is acted on; otherwise the
                    // setup message below is shown instead.
                    if (myFunctionModel.ChkMachReady(MachNo))
                    {
                        if (Caller != string.Empty)
                        { mySelMachNo = MachNo.ToString(); Close(); }
                        else
                        {
                            if ((mach.IsSmartJob()))
                            {
                                // Reads the part height stored for this machine's CNCID and
                                // converts it to a decimal for the smart-job dialog.
                                string SmtPartHeight = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("SmtPartHeight", "partHeight", "CNCID", mach.CNCID), myStaticVar.ConnStrTWMDB));
                                Decimal jbHeight = myConvertor.ToDecimal(SmtPartHeight);

                                ZenvaTo.SmtTimeKeepFrm smtForm = new ZenvaTo.SmtTimeKeepFrm(mach, jbHeight, true);
                                smtForm.ShowDialog(this);
                                // Exit disposes the dialog and calls ExitFn, then returns before
                                // Show, so this form is not shown again. Return sets the on/off
                                // button for this slot, and myClose moves on to job selection.
                                if (smtForm.Exit)
                                {
                                    smtForm.Dispose();
                                    ExitFn();
                                    return;
                                }
                                else if (smtForm.Return)
                                    OnOffMach.SetOnOffBttnVal(MachBttnArray[MachNo - FirstMNo], mach.MachNo);
                                else if (smtForm.myClose)
                                {
                                    GotoJobSelection(MachNo);
                                }
                                // Reached after the Return and myClose outcomes, and also when the
                                // dialog closes with none of the three flags set.
                                Show();
                                smtForm.Dispose();

                            }
                            else
                            {
                                GotoJobSelection(MachNo);
                            }
                        }
                    }
                    else
                    {
                        // The advanced version asks for more setup values than the basic one, so
                        // the message lists more fields.
                        if (myStaticVar.AdvancedVer)
                            MsgLab.Text = ("Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!");
                        else
                            MsgLab.Text = ("Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!");
                    }
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        /// <summary>
        /// Passes this form's type name and the machine number to JobSelect through its static
        /// fields, and sets TWformObject.Run to the JobSelect type name. These are set before Close
        /// so they are already in place when this form goes away.
        /// </summary>
        private void GotoJobSelection(int MachNo)
        {
            string CallClassType = this.GetType().Name;
            JobSelect.CallClassType = CallClassType;
            JobSelect.MachNo = MachNo;
            TWformObject.Run = typeof(JobSelect).Name;
            Close();
        }
        private void SAM8_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // The base form's RectArray[1] is tested first, so a point that also lies in one
                // of this form's areas opens the help form instead.
                if (RectArray[1].IsInside(x, y))
                {
                    SAM8HelpFrm form = new SAM8HelpFrm();
                    ShowDialogForm(form);
                }
                else if (myRectArray[0].IsInside(x, y))
                {
                    // Indexes 0 to 7 map in order to FirstMNo through FirstMNo + 7.
                    CallMachine(FirstMNo);
                }
                else if (myRectArray[1].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 1);
                }
                else if (myRectArray[2].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 2);
                }
                else if (myRectArray[3].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 3);
                }
                else if (myRectArray[4].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 4);
                }
                else if (myRectArray[5].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 5);
                }
                else if (myRectArray[6].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 6);
                }
                else if (myRectArray[7].IsInside(x, y))
                {
                    CallMachine(FirstMNo + 7);
                }
                else if (myRectArray[8].IsInside(x, y))
                {
                    // Index 8 is the gauge area.
                    ProprietaryFrm form = new ProprietaryFrm("Proprietary-Stk");
                    form.ShowDialog(this);
                    form.Dispose();
                }
                else if (myRectArray[9].IsInside(x, y))
                {
                    // Indexes 9, 11 and 12 all show the same "NextVersion" help; only index 10
                    // opens its own form.
                    myFunctionModel.Help("NextVersion", this);
                }
                else if (myRectArray[10].IsInside(x, y))
                {
                    JbSheetFolderFrm form = new JbSheetFolderFrm();
                    ShowDialogForm(form);
                }
                else if (myRectArray[11].IsInside(x, y))
                {
                    myFunctionModel.Help("NextVersion", this);
                }
                else if (myRectArray[12].IsInside(x, y))
                {
                    myFunctionModel.Help("NextVersion", this);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void SelMachPicTlTip()
        {
            myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select the machine");
        }
        private void SAM8_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Unlike the click handler, this uses the event's coordinates directly, which are
                // relative to the form's client area.
                int x = e.X;
                int y = e.Y;

                // Machine areas get both the tooltip and the hand cursor; the five other areas get
                // only the hand cursor.
                if (myRectArray[0].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[1].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[2].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[3].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[4].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[5].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[6].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[7].IsInside(x, y))
                {
                    SelMachPicTlTip();
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[8].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[9].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[10].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[11].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (myRectArray[12].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else MachSelBaseFrmMouseMove(x, y);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        /// <summary>
        /// The logo pictures are wired to these same handlers, so clicking a machine's logo or its
        /// number label selects the same machine.
        /// </summary>
        private void MNoLab1_Click(object sender, EventArgs e) { CallMachine(FirstMNo); }
        private void MNoLab2_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 1); }
        private void MNoLab3_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 2); }
        private void MNoLab4_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 3); }
        private void MNoLab5_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 4); }
        private void MNoLab6_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 5); }
        private void MNoLab7_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 6); }
        private void MNoLab8_Click(object sender, EventArgs e) { CallMachine(FirstMNo + 7); }
        
        private void MNoLab1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The logo is refreshed before the job-folder label; both depend on whether
                    // the number label now holds text.
                    MachStatusFrm.ShowMachLogo(MNoLab1, LogoPic1);
                    ShowJbFolder(MNoLab1, jbFoldlab1, FirstMNo);
                }
                catch (Exception err)
                {
                    MsgLab.Text = (err.Message);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }

        }
        private void MNoLab_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // One handler serves all eight number labels, with sender being the label under
                // the mouse.
                myFunctionModel.ShowToolTipMsg(toolTip1, (Label)sender, "Click here to select the machine");
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void SAM8_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x; int y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                // A double-click on the base form's first three areas or on any of the thirteen
                // areas of this form does nothing; a double-click anywhere else minimizes the
                // form.
                if (RectArray[0].IsInside(x, y) || RectArray[1].IsInside(x, y) || RectArray[2].IsInside(x, y) ||
                    myRectArray[0].IsInside(x, y) || myRectArray[1].IsInside(x, y) || myRectArray[2].IsInside(x, y) ||
                    myRectArray[3].IsInside(x, y) || myRectArray[4].IsInside(x, y) || myRectArray[5].IsInside(x, y) ||
                    myRectArray[6].IsInside(x, y) || myRectArray[7].IsInside(x, y) || myRectArray[8].IsInside(x, y) ||
                    myRectArray[9].IsInside(x, y) || myRectArray[10].IsInside(x, y) || myRectArray[11].IsInside(x, y) ||
                    myRectArray[12].IsInside(x, y))
                { }
                else WindowState = FormWindowState.Minimized;
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab2, LogoPic2);
                ShowJbFolder(MNoLab2, jbFoldlab2, FirstMNo + 1);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab3, LogoPic3);
                ShowJbFolder(MNoLab3, jbFoldlab3, FirstMNo + 2);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab4, LogoPic4);
                ShowJbFolder(MNoLab4, jbFoldlab4, FirstMNo + 3);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab5, LogoPic5);
                ShowJbFolder(MNoLab5, jbFoldlab5, FirstMNo + 4);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab6_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab6, LogoPic6);
                ShowJbFolder(MNoLab6, jbFoldlab6, FirstMNo + 5);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab7_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab7, LogoPic7);
                ShowJbFolder(MNoLab7, jbFoldlab7, FirstMNo + 6);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        private void MNoLab8_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab8, LogoPic8);
                ShowJbFolder(MNoLab8, jbFoldlab8, FirstMNo + 7);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        /// <summary>
        /// Refreshes all eight slots on every activation, including when focus comes back from a
        /// dialog, so logos and job folders reflect any changes made meanwhile.
        /// </summary>
        private void SAM8_Activated(object sender, EventArgs e)
        {
            try
            {
                MachStatusFrm.ShowMachLogo(MNoLab1, LogoPic1);
                MachStatusFrm.ShowMachLogo(MNoLab2, LogoPic2);
                MachStatusFrm.ShowMachLogo(MNoLab3, LogoPic3);
                MachStatusFrm.ShowMachLogo(MNoLab4, LogoPic4);
                MachStatusFrm.ShowMachLogo(MNoLab5, LogoPic5);
                MachStatusFrm.ShowMachLogo(MNoLab6, LogoPic6);
                MachStatusFrm.ShowMachLogo(MNoLab7, LogoPic7);
                MachStatusFrm.ShowMachLogo(MNoLab8, LogoPic8);

                ShowJbFolder(MNoLab1, jbFoldlab1, FirstMNo);
                ShowJbFolder(MNoLab2, jbFoldlab2, FirstMNo + 1);
                ShowJbFolder(MNoLab3, jbFoldlab3, FirstMNo + 2);
                ShowJbFolder(MNoLab4, jbFoldlab4, FirstMNo + 3);
                ShowJbFolder(MNoLab5, jbFoldlab5, FirstMNo + 4);
                ShowJbFolder(MNoLab6, jbFoldlab6, FirstMNo + 5);
                ShowJbFolder(MNoLab7, jbFoldlab7, FirstMNo + 6);
                ShowJbFolder(MNoLab8, jbFoldlab8, FirstMNo + 7);
            }
            catch (Exception err)
            {
                MsgLab.Text = (err.Message);
            }
        }
        /// <summary>
        /// An empty number label clears the folder text; otherwise the folder comes from the global
        /// machine list at MachNo - 1, for example machine 3 reads entry 2.
        /// </summary>
        private void ShowJbFolder(Label MNoLab, Label jbFoldlab, int MachNo)
        {
            if (MNoLab.Text != "")
                jbFoldlab.Text = TWformObject.Instance.machine[MachNo - 1].JobFolder;
            else jbFoldlab.Text = "";
        }
#region Windows Form Designer generated code

        /// <summary>
        /// Each label under a machine's name shows that machine's job folder, filled by
        /// ShowJbFolder.
        /// </summary>
        private System.Windows.Forms.Label jbFoldlab1;
        private System.Windows.Forms.Label jbFoldlab2;
        private System.Windows.Forms.Label jbFoldlab3;
        private System.Windows.Forms.Label jbFoldlab4;
        private System.Windows.Forms.Label jbFoldlab5;
        private System.Windows.Forms.Label jbFoldlab6;
        private System.Windows.Forms.Label jbFoldlab7;
        private System.Windows.Forms.Label jbFoldlab8;
        /// <summary>
        /// Each picture shows a machine's logo, filled by MachStatusFrm.ShowMachLogo from the
        /// matching number label.
        /// </summary>
        private System.Windows.Forms.PictureBox LogoPic8;
        private System.Windows.Forms.PictureBox LogoPic7;
        private System.Windows.Forms.PictureBox LogoPic6;
        private System.Windows.Forms.PictureBox LogoPic5;
        private System.Windows.Forms.PictureBox LogoPic4;
        private System.Windows.Forms.PictureBox LogoPic3;
        private System.Windows.Forms.PictureBox LogoPic2;
        private System.Windows.Forms.PictureBox LogoPic1;
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the labels and pictures declared here, repositions the machine controls that
        /// come from the base form, and wires the events. The last SetChildIndex calls bring each
        /// control to the front in turn, so MsgLab ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.jbFoldlab1 = new System.Windows.Forms.Label();
            this.jbFoldlab2 = new System.Windows.Forms.Label();
            this.jbFoldlab3 = new System.Windows.Forms.Label();
            this.jbFoldlab4 = new System.Windows.Forms.Label();
            this.jbFoldlab5 = new System.Windows.Forms.Label();
            this.jbFoldlab6 = new System.Windows.Forms.Label();
            this.jbFoldlab7 = new System.Windows.Forms.Label();
            this.jbFoldlab8 = new System.Windows.Forms.Label();
            this.LogoPic8 = new System.Windows.Forms.PictureBox();
            this.LogoPic7 = new System.Windows.Forms.PictureBox();
            this.LogoPic6 = new System.Windows.Forms.PictureBox();
            this.LogoPic5 = new System.Windows.Forms.PictureBox();
            this.LogoPic4 = new System.Windows.Forms.PictureBox();
            this.LogoPic3 = new System.Windows.Forms.PictureBox();
            this.LogoPic2 = new System.Windows.Forms.PictureBox();
            this.LogoPic1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic1)).BeginInit();
            this.SuspendLayout();
            // 
            // MNoLab8
            // 
            this.MNoLab8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab8.Location = new System.Drawing.Point(609, 632);
            this.MNoLab8.Size = new System.Drawing.Size(53, 32);
            this.MNoLab8.TextChanged += new System.EventHandler(this.MNoLab8_TextChanged);
            this.MNoLab8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab8.Click += new System.EventHandler(this.MNoLab8_Click);
            // 
            // MNoLab7
            // 
            this.MNoLab7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab7.Location = new System.Drawing.Point(609, 463);
            this.MNoLab7.Size = new System.Drawing.Size(53, 32);
            this.MNoLab7.TextChanged += new System.EventHandler(this.MNoLab7_TextChanged);
            this.MNoLab7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab7.Click += new System.EventHandler(this.MNoLab7_Click);
            // 
            // MNoLab6
            // 
            this.MNoLab6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab6.Location = new System.Drawing.Point(609, 294);
            this.MNoLab6.Size = new System.Drawing.Size(53, 32);
            this.MNoLab6.TextChanged += new System.EventHandler(this.MNoLab6_TextChanged);
            this.MNoLab6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab6.Click += new System.EventHandler(this.MNoLab6_Click);
            // 
            // MNoLab5
            // 
            this.MNoLab5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab5.Location = new System.Drawing.Point(609, 125);
            this.MNoLab5.Size = new System.Drawing.Size(53, 32);
            this.MNoLab5.TextChanged += new System.EventHandler(this.MNoLab5_TextChanged);
            this.MNoLab5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab5.Click += new System.EventHandler(this.MNoLab5_Click);
            // 
            // MNoLab4
            // 
            this.MNoLab4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab4.Location = new System.Drawing.Point(236, 631);
            this.MNoLab4.Size = new System.Drawing.Size(53, 32);
            this.MNoLab4.TextChanged += new System.EventHandler(this.MNoLab4_TextChanged);
            this.MNoLab4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab4.Click += new System.EventHandler(this.MNoLab4_Click);
            // 
            // MNoLab3
            // 
            this.MNoLab3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab3.Location = new System.Drawing.Point(236, 461);
            this.MNoLab3.Size = new System.Drawing.Size(53, 32);
            this.MNoLab3.TextChanged += new System.EventHandler(this.MNoLab3_TextChanged);
            this.MNoLab3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab3.Click += new System.EventHandler(this.MNoLab3_Click);
            // 
            // MNoLab2
            // 
            this.MNoLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab2.Location = new System.Drawing.Point(236, 291);
            this.MNoLab2.Size = new System.Drawing.Size(53, 32);
            this.MNoLab2.TextChanged += new System.EventHandler(this.MNoLab2_TextChanged);
            this.MNoLab2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab2.Click += new System.EventHandler(this.MNoLab2_Click);
            // 
            // MNoLab1
            // 
            this.MNoLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MNoLab1.Location = new System.Drawing.Point(236, 121);
            this.MNoLab1.Size = new System.Drawing.Size(53, 32);
            this.MNoLab1.TextChanged += new System.EventHandler(this.MNoLab1_TextChanged);
            this.MNoLab1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MNoLab_MouseMove);
            this.MNoLab1.Click += new System.EventHandler(this.MNoLab1_Click);
            // 
            // TlTypepic
            // 
            this.TlTypepic.Location = new System.Drawing.Point(553, 9);
            // 
            // MachBttn2
            // 
            this.MachBttn2.DrawHeigth = 52;
            this.MachBttn2.DrawingX = 5;
            this.MachBttn2.DrawingY = 1;
            this.MachBttn2.Location = new System.Drawing.Point(96, 293);
            this.MachBttn2.OffTextX = 12;
            this.MachBttn2.OffTextY = 12;
            this.MachBttn2.OnTextX = 18;
            this.MachBttn2.OnTextY = 12;
            this.MachBttn2.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn3
            // 
            this.MachBttn3.DrawHeigth = 52;
            this.MachBttn3.DrawingX = 5;
            this.MachBttn3.DrawingY = 1;
            this.MachBttn3.Location = new System.Drawing.Point(96, 461);
            this.MachBttn3.OffTextX = 12;
            this.MachBttn3.OffTextY = 12;
            this.MachBttn3.OnTextX = 18;
            this.MachBttn3.OnTextY = 12;
            this.MachBttn3.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn4
            // 
            this.MachBttn4.DrawHeigth = 52;
            this.MachBttn4.DrawingX = 5;
            this.MachBttn4.DrawingY = 1;
            this.MachBttn4.Location = new System.Drawing.Point(96, 630);
            this.MachBttn4.OffTextX = 12;
            this.MachBttn4.OffTextY = 12;
            this.MachBttn4.OnTextX = 18;
            this.MachBttn4.OnTextY = 12;
            this.MachBttn4.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn5
            // 
            this.MachBttn5.DrawHeigth = 52;
            this.MachBttn5.DrawingX = 5;
            this.MachBttn5.DrawingY = 1;
            this.MachBttn5.Location = new System.Drawing.Point(466, 125);
            this.MachBttn5.OffTextX = 12;
            this.MachBttn5.OffTextY = 12;
            this.MachBttn5.OnTextX = 18;
            this.MachBttn5.OnTextY = 12;
            this.MachBttn5.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn6
            // 
            this.MachBttn6.DrawHeigth = 52;
            this.MachBttn6.DrawingX = 5;
            this.MachBttn6.DrawingY = 1;
            this.MachBttn6.Location = new System.Drawing.Point(466, 294);
            this.MachBttn6.OffTextX = 12;
            this.MachBttn6.OffTextY = 12;
            this.MachBttn6.OnTextX = 18;
            this.MachBttn6.OnTextY = 12;
            this.MachBttn6.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn7
            // 
            this.MachBttn7.DrawHeigth = 52;
            this.MachBttn7.DrawingX = 5;
            this.MachBttn7.DrawingY = 1;
            this.MachBttn7.Location = new System.Drawing.Point(466, 462);
            this.MachBttn7.OffTextX = 12;
            this.MachBttn7.OffTextY = 12;
            this.MachBttn7.OnTextX = 18;
            this.MachBttn7.OnTextY = 12;
            this.MachBttn7.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn8
            // 
            this.MachBttn8.DrawHeigth = 52;
            this.MachBttn8.DrawingX = 5;
            this.MachBttn8.DrawingY = 1;
            this.MachBttn8.Location = new System.Drawing.Point(466, 630);
            this.MachBttn8.OffTextX = 12;
            this.MachBttn8.OffTextY = 12;
            this.MachBttn8.OnTextX = 18;
            this.MachBttn8.OnTextY = 12;
            this.MachBttn8.Size = new System.Drawing.Size(88, 54);
            // 
            // MachBttn1
            // 
            this.MachBttn1.DrawHeigth = 52;
            this.MachBttn1.DrawingX = 5;
            this.MachBttn1.DrawingY = 1;
            this.MachBttn1.Location = new System.Drawing.Point(96, 125);
            this.MachBttn1.OffTextX = 12;
            this.MachBttn1.OffTextY = 12;
            this.MachBttn1.OnTextX = 18;
            this.MachBttn1.OnTextY = 12;
            this.MachBttn1.Size = new System.Drawing.Size(88, 54);
            // 
            // NameNo1
            // 
            this.NameNo1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo1.Location = new System.Drawing.Point(89, 190);
            this.NameNo1.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo2
            // 
            this.NameNo2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo2.Location = new System.Drawing.Point(89, 358);
            this.NameNo2.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo3
            // 
            this.NameNo3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo3.Location = new System.Drawing.Point(89, 526);
            this.NameNo3.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo4
            // 
            this.NameNo4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo4.Location = new System.Drawing.Point(89, 694);
            this.NameNo4.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo5
            // 
            this.NameNo5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo5.Location = new System.Drawing.Point(457, 189);
            this.NameNo5.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo6
            // 
            this.NameNo6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo6.Location = new System.Drawing.Point(457, 359);
            this.NameNo6.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo7
            // 
            this.NameNo7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo7.Location = new System.Drawing.Point(457, 527);
            this.NameNo7.Size = new System.Drawing.Size(101, 22);
            // 
            // NameNo8
            // 
            this.NameNo8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameNo8.Location = new System.Drawing.Point(457, 694);
            this.NameNo8.Size = new System.Drawing.Size(101, 22);
            // 
            // jbFoldlab1
            // 
            this.jbFoldlab1.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab1.Location = new System.Drawing.Point(89, 213);
            this.jbFoldlab1.Name = "jbFoldlab1";
            this.jbFoldlab1.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab1.TabIndex = 198;
            this.jbFoldlab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab2
            // 
            this.jbFoldlab2.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab2.Location = new System.Drawing.Point(89, 382);
            this.jbFoldlab2.Name = "jbFoldlab2";
            this.jbFoldlab2.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab2.TabIndex = 199;
            this.jbFoldlab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab3
            // 
            this.jbFoldlab3.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab3.Location = new System.Drawing.Point(89, 551);
            this.jbFoldlab3.Name = "jbFoldlab3";
            this.jbFoldlab3.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab3.TabIndex = 200;
            this.jbFoldlab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab4
            // 
            this.jbFoldlab4.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab4.Location = new System.Drawing.Point(89, 718);
            this.jbFoldlab4.Name = "jbFoldlab4";
            this.jbFoldlab4.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab4.TabIndex = 201;
            this.jbFoldlab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab5
            // 
            this.jbFoldlab5.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab5.Location = new System.Drawing.Point(457, 213);
            this.jbFoldlab5.Name = "jbFoldlab5";
            this.jbFoldlab5.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab5.TabIndex = 202;
            this.jbFoldlab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab6
            // 
            this.jbFoldlab6.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab6.Location = new System.Drawing.Point(457, 383);
            this.jbFoldlab6.Name = "jbFoldlab6";
            this.jbFoldlab6.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab6.TabIndex = 203;
            this.jbFoldlab6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab7
            // 
            this.jbFoldlab7.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab7.Location = new System.Drawing.Point(457, 551);
            this.jbFoldlab7.Name = "jbFoldlab7";
            this.jbFoldlab7.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab7.TabIndex = 204;
            this.jbFoldlab7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jbFoldlab8
            // 
            this.jbFoldlab8.BackColor = System.Drawing.Color.Transparent;
            this.jbFoldlab8.Location = new System.Drawing.Point(457, 718);
            this.jbFoldlab8.Name = "jbFoldlab8";
            this.jbFoldlab8.Size = new System.Drawing.Size(101, 22);
            this.jbFoldlab8.TabIndex = 205;
            this.jbFoldlab8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LogoPic8
            // 
            this.LogoPic8.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic8.Location = new System.Drawing.Point(378, 623);
            this.LogoPic8.Name = "LogoPic8";
            this.LogoPic8.Size = new System.Drawing.Size(87, 50);
            this.LogoPic8.TabIndex = 213;
            this.LogoPic8.TabStop = false;
            this.LogoPic8.Click += new System.EventHandler(this.MNoLab8_Click);
            // 
            // LogoPic7
            // 
            this.LogoPic7.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic7.Location = new System.Drawing.Point(378, 452);
            this.LogoPic7.Name = "LogoPic7";
            this.LogoPic7.Size = new System.Drawing.Size(87, 50);
            this.LogoPic7.TabIndex = 212;
            this.LogoPic7.TabStop = false;
            this.LogoPic7.Click += new System.EventHandler(this.MNoLab7_Click);
            // 
            // LogoPic6
            // 
            this.LogoPic6.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic6.Location = new System.Drawing.Point(378, 283);
            this.LogoPic6.Name = "LogoPic6";
            this.LogoPic6.Size = new System.Drawing.Size(87, 50);
            this.LogoPic6.TabIndex = 211;
            this.LogoPic6.TabStop = false;
            this.LogoPic6.Click += new System.EventHandler(this.MNoLab6_Click);
            // 
            // LogoPic5
            // 
            this.LogoPic5.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic5.Location = new System.Drawing.Point(378, 114);
            this.LogoPic5.Name = "LogoPic5";
            this.LogoPic5.Size = new System.Drawing.Size(87, 50);
            this.LogoPic5.TabIndex = 210;
            this.LogoPic5.TabStop = false;
            this.LogoPic5.Click += new System.EventHandler(this.MNoLab5_Click);
            // 
            // LogoPic4
            // 
            this.LogoPic4.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic4.Location = new System.Drawing.Point(8, 623);
            this.LogoPic4.Name = "LogoPic4";
            this.LogoPic4.Size = new System.Drawing.Size(87, 50);
            this.LogoPic4.TabIndex = 209;
            this.LogoPic4.TabStop = false;
            this.LogoPic4.Click += new System.EventHandler(this.MNoLab4_Click);
            // 
            // LogoPic3
            // 
            this.LogoPic3.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic3.Location = new System.Drawing.Point(8, 452);
            this.LogoPic3.Name = "LogoPic3";
            this.LogoPic3.Size = new System.Drawing.Size(87, 50);
            this.LogoPic3.TabIndex = 208;
            this.LogoPic3.TabStop = false;
            this.LogoPic3.Click += new System.EventHandler(this.MNoLab3_Click);
            // 
            // LogoPic2
            // 
            this.LogoPic2.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic2.Location = new System.Drawing.Point(8, 283);
            this.LogoPic2.Name = "LogoPic2";
            this.LogoPic2.Size = new System.Drawing.Size(87, 50);
            this.LogoPic2.TabIndex = 207;
            this.LogoPic2.TabStop = false;
            this.LogoPic2.Click += new System.EventHandler(this.MNoLab2_Click);
            // 
            // LogoPic1
            // 
            this.LogoPic1.BackColor = System.Drawing.Color.Transparent;
            this.LogoPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogoPic1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPic1.Location = new System.Drawing.Point(8, 114);
            this.LogoPic1.Name = "LogoPic1";
            this.LogoPic1.Size = new System.Drawing.Size(87, 50);
            this.LogoPic1.TabIndex = 206;
            this.LogoPic1.TabStop = false;
            this.LogoPic1.Click += new System.EventHandler(this.MNoLab1_Click);
            // 
            // SAM8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.LogoPic8);
            this.Controls.Add(this.LogoPic7);
            this.Controls.Add(this.LogoPic6);
            this.Controls.Add(this.LogoPic5);
            this.Controls.Add(this.LogoPic4);
            this.Controls.Add(this.LogoPic3);
            this.Controls.Add(this.LogoPic2);
            this.Controls.Add(this.LogoPic1);
            this.Controls.Add(this.jbFoldlab8);
            this.Controls.Add(this.jbFoldlab7);
            this.Controls.Add(this.jbFoldlab6);
            this.Controls.Add(this.jbFoldlab5);
            this.Controls.Add(this.jbFoldlab4);
            this.Controls.Add(this.jbFoldlab3);
            this.Controls.Add(this.jbFoldlab2);
            this.Controls.Add(this.jbFoldlab1);
            this.Name = "SAM8";
            this.Text = "SAM8";
            this.Load += new System.EventHandler(this.SAM8_Load);
            this.DoubleClick += new System.EventHandler(this.SAM8_DoubleClick);
            this.Activated += new System.EventHandler(this.SAM8_Activated);
            this.Click += new System.EventHandler(this.SAM8_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SAM8_MouseMove);
            this.Controls.SetChildIndex(this.NameNo1, 0);
            this.Controls.SetChildIndex(this.NameNo2, 0);
            this.Controls.SetChildIndex(this.NameNo3, 0);
            this.Controls.SetChildIndex(this.NameNo4, 0);
            this.Controls.SetChildIndex(this.NameNo5, 0);
            this.Controls.SetChildIndex(this.NameNo6, 0);
            this.Controls.SetChildIndex(this.NameNo7, 0);
            this.Controls.SetChildIndex(this.NameNo8, 0);
            this.Controls.SetChildIndex(this.MachBttn1, 0);
            this.Controls.SetChildIndex(this.MachBttn2, 0);
            this.Controls.SetChildIndex(this.MachBttn3, 0);
            this.Controls.SetChildIndex(this.MachBttn4, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MachBttn5, 0);
            this.Controls.SetChildIndex(this.MachBttn6, 0);
            this.Controls.SetChildIndex(this.MachBttn7, 0);
            this.Controls.SetChildIndex(this.MachBttn8, 0);
            this.Controls.SetChildIndex(this.MNoLab1, 0);
            this.Controls.SetChildIndex(this.MNoLab2, 0);
            this.Controls.SetChildIndex(this.MNoLab3, 0);
            this.Controls.SetChildIndex(this.MNoLab4, 0);
            this.Controls.SetChildIndex(this.MNoLab5, 0);
            this.Controls.SetChildIndex(this.MNoLab6, 0);
            this.Controls.SetChildIndex(this.MNoLab7, 0);
            this.Controls.SetChildIndex(this.MNoLab8, 0);
            this.Controls.SetChildIndex(this.jbFoldlab1, 0);
            this.Controls.SetChildIndex(this.jbFoldlab2, 0);
            this.Controls.SetChildIndex(this.jbFoldlab3, 0);
            this.Controls.SetChildIndex(this.jbFoldlab4, 0);
            this.Controls.SetChildIndex(this.jbFoldlab5, 0);
            this.Controls.SetChildIndex(this.jbFoldlab6, 0);
            this.Controls.SetChildIndex(this.jbFoldlab7, 0);
            this.Controls.SetChildIndex(this.jbFoldlab8, 0);
            this.Controls.SetChildIndex(this.LogoPic1, 0);
            this.Controls.SetChildIndex(this.LogoPic2, 0);
            this.Controls.SetChildIndex(this.LogoPic3, 0);
            this.Controls.SetChildIndex(this.LogoPic4, 0);
            this.Controls.SetChildIndex(this.LogoPic5, 0);
            this.Controls.SetChildIndex(this.LogoPic6, 0);
            this.Controls.SetChildIndex(this.LogoPic7, 0);
            this.Controls.SetChildIndex(this.LogoPic8, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
    }
}
