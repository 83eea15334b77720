/*
 * Shows eight machines per page for the machine type held in myStaticVar.MachTlTypeChosen, with a
 * number label, a name label and an ON/OFF button in each slot. The constructor builds the
 * controls, gathers them into slot-indexed arrays, reads the machine count, restores the page last
 * used for that type and runs RefreshMach on a worker thread before returning. Clicks on the
 * form's rectangle regions either open MachListFrm to pick another page or leave the form. Each
 * time the form is left, the page is saved per type in static fields. Each button click becomes a
 * machine number, FirstMNo plus the slot offset, and goes through OnOffClickFn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;

using System.Windows.Forms;

namespace CaldeVo.Common
{
    public class MachSelBaseFrm : my16BttnForm
    {
        /// <summary>
        /// Page currently shown, counted from 1; static, so it outlives any single instance of the
        /// form.
        /// </summary>
        private static int CurrMachPage = 1;
        /// <summary>
        /// One saved page per type code, restored by InicurrPage and written by SetOricurrPage;
        /// types not listed in those switches have no slot here.
        /// </summary>
        private static int oriMAcurrPage = 1;
        private static int oriMBcurrPage = 1;
        private static int oriMDcurrPage = 1;
        private static int oriMEcurrPage = 1;
        private static int oriMFcurrPage = 1;
        private static int oriMGcurrPage = 1;
        private static int oriMHcurrPage = 1;
        private static int oriMKcurrPage = 1;
        /// <summary>
        /// Sizes the three slot arrays and matches the eight sets of controls built in
        /// InitializeComponent.
        /// </summary>
        protected const int MachPerPage = 8;

        /// <summary>
        /// Total machines of the chosen type, read once in the constructor and passed to the
        /// refresh helpers to bound the last page.
        /// </summary>
        protected int MaxMachCount;
        /// <summary>
        /// Slot i holds the controls of column i+1, ordered left to right by their x positions.
        /// </summary>
        protected Label[] MNoLabArray = new Label[MachPerPage];
        private Label[] MNameArray = new Label[MachPerPage];
        protected OnOffButton.OnOffButton[] MachBttnArray = new OnOffButton.OnOffButton[MachPerPage];
   
        /// <summary>
        /// Machine number shown in slot 0, written by SetMNoLabVal through ref; slot i shows
        /// FirstMNo + i.
        /// </summary>
        protected int FirstMNo;
        
        /// <summary>
        /// When above zero, only this machine number may be toggled, and the exit region calls
        /// ReturnFn instead of ExitFn.
        /// </summary>
        protected int MachFrmSAM = -1;
        /// <summary>
        /// Also routes the exit region to ReturnFn when set.
        /// </summary>
        protected bool DelMachineF = false;
        
        public MachSelBaseFrm()
        {
            try
            {
                InitializeComponent();
                IniArrays();
                // Lets RefreshMach set label and button properties from its worker thread without
                // WinForms throwing a cross-thread exception.
                Control.CheckForIllegalCrossThreadCalls = false;

                myFunctionModel.GetTlTypePic(TlTypepic);

                // Must be read before InicurrPage and the refresh, because RefreshMach bounds the
                // page with this count.
                MaxMachCount = myFunctionModel.GetMachCount(myStaticVar.MachTlTypeChosen);       
                InicurrPage();

                Thread MachThread = new Thread(RefreshMach);
                // Gives the worker thread en-US culture, so any culture-sensitive formatting
                // inside the refresh does not depend on the machine's settings.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US", false);
                MachThread.CurrentCulture = ci;
                MachThread.CurrentUICulture = ci;
                MachThread.Start();
                // Join blocks the constructor until the slots are filled. An exception thrown
                // inside RefreshMach is not caught by the catch below, because that catch only
                // covers this thread.
                MachThread.Join();

                
            }
            catch (Exception le)
            {
                MessageBox.Show(le.Message);
            }

        }
       
        
        /// <summary>
        /// Must run right after InitializeComponent; every slot loop indexes these arrays and would
        /// hit nulls before this.
        /// </summary>
        private void IniArrays()
        {
            try
            {
                MNoLabArray[0] = MNoLab1;
                MNoLabArray[1] = MNoLab2;
                MNoLabArray[2] = MNoLab3;
                MNoLabArray[3] = MNoLab4;
                MNoLabArray[4] = MNoLab5;
                MNoLabArray[5] = MNoLab6;
                MNoLabArray[6] = MNoLab7;
                MNoLabArray[7] = MNoLab8;

                MNameArray[0] = NameNo1;
                MNameArray[1] = NameNo2;
                MNameArray[2] = NameNo3;
                MNameArray[3] = NameNo4;
                MNameArray[4] = NameNo5;
                MNameArray[5] = NameNo6;
                MNameArray[6] = NameNo7;
                MNameArray[7] = NameNo8;

                MachBttnArray[0] = MachBttn1; 
                MachBttnArray[1] = MachBttn2;
                MachBttnArray[2] = MachBttn3;
                MachBttnArray[3] = MachBttn4;
                MachBttnArray[4] = MachBttn5;
                MachBttnArray[5] = MachBttn6;
                MachBttnArray[6] = MachBttn7;
                MachBttnArray[7] = MachBttn8;
            }
            catch (Exception le)
            {
                MsgLab.Text = le.Message;
            }
        }
        /// <summary>
        /// Saves CurrMachPage under the current type so reopening the form for that type lands on
        /// the same page; an unlisted type code saves nothing.
        /// </summary>
        protected void SetOricurrPage()
        {
            switch (myStaticVar.MachTlTypeChosen)
            {
                case "MA":
                    oriMAcurrPage = CurrMachPage;
                    break;
                case "MB":
                    oriMBcurrPage = CurrMachPage;
                    break;                
                case "MD":
                    oriMDcurrPage = CurrMachPage;
                    break;
                case "ME":
                    oriMEcurrPage = CurrMachPage;
                    break;
                case "MF":
                    oriMFcurrPage = CurrMachPage;
                    break;
                case "MG":
                    oriMGcurrPage = CurrMachPage;
                    break;
                case "MH":
                    oriMHcurrPage = CurrMachPage;
                    break;                
                case "MK":
                    oriMKcurrPage = CurrMachPage;
                    break;
           }
        }
        /// <summary>
        /// Loads CurrMachPage from the saved slot of the current type. For an unlisted code it
        /// keeps whatever static value was left from the last type.
        /// </summary>
        private void InicurrPage()
        {
            //  variables in myStaticVar will be dleted when it's disposed. 
            // CurrMachPage is a static variable in re_refresh class, 
            // But it will be set to 1 when re_refresh.MainBtnClick is called. So it won't work. 
            // have no other ways but to introduce another static variable to reserve the Machine Page No in this class. 
              switch (myStaticVar.MachTlTypeChosen)
            {
                case "MA":
                    CurrMachPage = oriMAcurrPage;
                    break;
                case "MB":
                    CurrMachPage = oriMBcurrPage;
                    break;
                case "MD":
                    CurrMachPage = oriMDcurrPage;
                    break;
                case "ME":
                    CurrMachPage = oriMEcurrPage;
                    break;               
                case "MF":
                    CurrMachPage = oriMFcurrPage;
                    break;
                case "MG":
                    CurrMachPage = oriMGcurrPage;
                    break;
                case "MH":
                    CurrMachPage = oriMHcurrPage;
                    break;                
                case "MK":
                    CurrMachPage = oriMKcurrPage;
                    break;
           }
        }

        /// <summary>
        /// Order matters: SetMNoLabVal sets FirstMNo and the number labels, SetMachName is given
        /// those labels to fill names, the button states use FirstMNo, and visibility is decided
        /// last from the names.
        /// </summary>
        private void RefreshMach()
        {
            MachNoNameOnoff.SetMNoLabVal(MNoLabArray, MNameArray, MachPerPage,
                 ref FirstMNo, CurrMachPage, MaxMachCount);

            MachNoNameOnoff.SetMachName(MNoLabArray, MNameArray, MachPerPage);
            MachNoNameOnoff.SetOnOffBttonVal(MachBttnArray, FirstMNo, 
                     MachPerPage, MaxMachCount);
            SetMachOnOffBttnVisibleOrNot();

            
        }

        /// <summary>
        /// Hides the button of any slot whose name label is empty; virtual so derived forms can
        /// apply their own rule.
        /// </summary>
        protected virtual void SetMachOnOffBttnVisibleOrNot()
        {
            for (int i = 0; i < MachPerPage; i++)
            {
                if (MNameArray[i].Text == "")
                {
                    MachBttnArray[i].Visible = false;
                }
                else
                {
                    MachBttnArray[i].Visible = true;
                }
            }
        }


        /// <summary>
        /// Hit-tests the click against the base form's regions: region 0 changes page, region 2
        /// leaves the form.
        /// </summary>
        private void MachSelBaseFrm_Click(object sender, EventArgs e)
        {
            
            try
            {
                Int32 cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                   
                    // Opens the page list at this form's location with the current page;
                    // ShowDialog blocks until it closes.
                    MachListFrm MSF = new MachListFrm(this.Location.X,
                        this.Location.Y, MachPerPage, CurrMachPage);
                    MSF.ShowDialog(this);
                       
                        // The dialog's CurrPage is read before Dispose, then saved for the type,
                        // and the slots are refreshed from it on a new en-US thread, as in the
                        // constructor.
                        CurrMachPage = MSF.CurrPage;
                        SetOricurrPage();
                        MSF.Dispose();
                        // refresh data and onoff buton from database
                        Thread MachThread = new Thread(RefreshMach);
                        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US", false);
                        MachThread.CurrentCulture = ci;
                        MachThread.CurrentUICulture = ci;
                        MachThread.Start();
                        MachThread.Join();
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                { 
                    // Both branches save the page first; ReturnFn is used when a single machine is
                    // required or DelMachineF is set, otherwise ExitFn.
                    if(MachFrmSAM>0 || DelMachineF)
                    {
                        SetOricurrPage();
                        ReturnFn();
                    }
                    else
                    {
                        SetOricurrPage();
                        ExitFn();
                    }
                                       
                }
                
                
            }

            catch (Exception le)
            {
                MsgLab.Text = le.Message;
            }


        }

        /// <summary>
        /// Gives regions 1 and 2 a hand cursor and only region 0 a tooltip; elsewhere the arrow
        /// cursor is restored and the tooltip cleared.
        /// </summary>
        protected void MachSelBaseFrmMouseMove(Int32 cursorX, Int32 cursorY)
        {
            try
            {
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select more machines");
                }
                else if (RectArray[1].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(this, "");
                }
            }
            catch (Exception le)
            {
                MsgLab.Text = le.Message;
            } 
        }

        /// <summary>
        /// MachNo is an absolute machine number; subtracting FirstMNo gives the slot index, e.g.
        /// FirstMNo 9 and the third button give 11 and slot 2.
        /// </summary>
        protected void OnOffClickFn(OnOffButton.OnOffButton ob, int MachNo)
        {
            try
            {
              MsgLab.Text = string.Empty;
              // With MachFrmSAM set to 5, clicking machine 6 only shows the prompt naming the type
              // code plus 5 and returns.
              if (MachFrmSAM > 0 && MachFrmSAM != MachNo)
              {
                  MsgLab.Text = "Please select machine [" + myStaticVar.MachTlTypeChosen + 
                      MachFrmSAM.ToString() + "]!";
                  return;
              }

              // An empty number label marks a slot with no machine behind it, so the click is
              // refused and the button is set back to off.
              if (MNoLabArray[MachNo - FirstMNo].Text != "")
              {
                  myFunctionModel.TurnOnOffMachine(ob, MachNo, MsgLab);
              }
              else
              {
                  MsgLab.Text = "Please expand machine first from \"Settings\" module!";
                  ob.On = false; // cancel the click event
              }
            }
            catch (Exception le)
            {
                MsgLab.Text = le.Message;
            }

        }
        /// <summary>
        /// Each of the eight handlers adds its slot offset, 0 to 7, to FirstMNo, so the same button
        /// toggles different machines on different pages.
        /// </summary>
        private void MachOnBttn1_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo);

        }

        private void MachOnBttn2_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo+1);
        }

        private void MachOnpic3_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo + 2);
        }

        private void MachOnpic4_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo + 3);
        }

        private void MachOnpic5_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo + 4);
        }

        private void MachOnpic6_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo + 5);
        }

        private void MachOnpic7_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo + 6);
        }

        private void MachOnpic8_Click(object sender, EventArgs e)
        {
            OnOffClickFn((OnOffButton.OnOffButton)sender, FirstMNo + 7);
        }

        /// <summary>
        /// Shared by all eight buttons; the sender is the button under the mouse, which receives
        /// the tooltip.
        /// </summary>
        private void MachOnpic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, (OnOffButton.OnOffButton)sender,
                    "Click here to turn machine ON or OFF");
            }
            catch (Exception le)
            {
                MsgLab.Text = le.Message;
            } 
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, then the base form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Places number labels at y 387, name labels at y 456 and buttons at y 612 or 613, spaced
        /// about 121 to 125 pixels apart, and wires each button to its own click handler.
        /// SetChildIndex(x, 0) moves each control to the front in turn, so MsgLab, moved last, ends
        /// up in front of all of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.MNoLab8 = new System.Windows.Forms.Label();
            this.MNoLab7 = new System.Windows.Forms.Label();
            this.MNoLab6 = new System.Windows.Forms.Label();
            this.MNoLab5 = new System.Windows.Forms.Label();
            this.MNoLab4 = new System.Windows.Forms.Label();
            this.MNoLab3 = new System.Windows.Forms.Label();
            this.MNoLab2 = new System.Windows.Forms.Label();
            this.MNoLab1 = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.MachBttn2 = new OnOffButton.OnOffButton();
            this.MachBttn3 = new OnOffButton.OnOffButton();
            this.MachBttn4 = new OnOffButton.OnOffButton();
            this.MachBttn5 = new OnOffButton.OnOffButton();
            this.MachBttn6 = new OnOffButton.OnOffButton();
            this.MachBttn7 = new OnOffButton.OnOffButton();
            this.MachBttn8 = new OnOffButton.OnOffButton();
            this.MachBttn1 = new OnOffButton.OnOffButton();
            this.NameNo1 = new System.Windows.Forms.Label();
            this.NameNo2 = new System.Windows.Forms.Label();
            this.NameNo3 = new System.Windows.Forms.Label();
            this.NameNo4 = new System.Windows.Forms.Label();
            this.NameNo5 = new System.Windows.Forms.Label();
            this.NameNo6 = new System.Windows.Forms.Label();
            this.NameNo7 = new System.Windows.Forms.Label();
            this.NameNo8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.SuspendLayout();
            // 
            // MNoLab8
            // 
            this.MNoLab8.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab8.Location = new System.Drawing.Point(912, 387);
            this.MNoLab8.Name = "MNoLab8";
            this.MNoLab8.Size = new System.Drawing.Size(41, 32);
            this.MNoLab8.TabIndex = 178;
            this.MNoLab8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab7
            // 
            this.MNoLab7.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab7.Location = new System.Drawing.Point(791, 387);
            this.MNoLab7.Name = "MNoLab7";
            this.MNoLab7.Size = new System.Drawing.Size(41, 32);
            this.MNoLab7.TabIndex = 177;
            this.MNoLab7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab6
            // 
            this.MNoLab6.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab6.Location = new System.Drawing.Point(667, 387);
            this.MNoLab6.Name = "MNoLab6";
            this.MNoLab6.Size = new System.Drawing.Size(41, 32);
            this.MNoLab6.TabIndex = 176;
            this.MNoLab6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab5
            // 
            this.MNoLab5.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab5.Location = new System.Drawing.Point(546, 387);
            this.MNoLab5.Name = "MNoLab5";
            this.MNoLab5.Size = new System.Drawing.Size(41, 32);
            this.MNoLab5.TabIndex = 175;
            this.MNoLab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab4
            // 
            this.MNoLab4.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab4.Location = new System.Drawing.Point(421, 387);
            this.MNoLab4.Name = "MNoLab4";
            this.MNoLab4.Size = new System.Drawing.Size(41, 32);
            this.MNoLab4.TabIndex = 174;
            this.MNoLab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab3
            // 
            this.MNoLab3.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab3.Location = new System.Drawing.Point(300, 387);
            this.MNoLab3.Name = "MNoLab3";
            this.MNoLab3.Size = new System.Drawing.Size(41, 32);
            this.MNoLab3.TabIndex = 173;
            this.MNoLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab2
            // 
            this.MNoLab2.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab2.Location = new System.Drawing.Point(176, 387);
            this.MNoLab2.Name = "MNoLab2";
            this.MNoLab2.Size = new System.Drawing.Size(41, 32);
            this.MNoLab2.TabIndex = 172;
            this.MNoLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MNoLab1
            // 
            this.MNoLab1.BackColor = System.Drawing.Color.Transparent;
            this.MNoLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MNoLab1.Location = new System.Drawing.Point(55, 387);
            this.MNoLab1.Name = "MNoLab1";
            this.MNoLab1.Size = new System.Drawing.Size(41, 32);
            this.MNoLab1.TabIndex = 171;
            this.MNoLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(34, 23);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 162;
            this.TlTypepic.TabStop = false;
            // 
            // MachBttn2
            // 
            this.MachBttn2.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn2.AutoAlignText = true;
            this.MachBttn2.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn2.DrawHeigth = 56;
            this.MachBttn2.DrawingX = 17;
            this.MachBttn2.DrawingY = 28;
            this.MachBttn2.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn2.DrawWidth = 78;
            this.MachBttn2.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn2.FlashOn = true;
            this.MachBttn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn2.Location = new System.Drawing.Point(153, 612);
            this.MachBttn2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn2.Name = "MachBttn2";
            this.MachBttn2.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn2.OffText = "OFF";
            this.MachBttn2.OffTextX = 24;
            this.MachBttn2.OffTextY = 42;
            this.MachBttn2.On = false;
            this.MachBttn2.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn2.OnText = "ON";
            this.MachBttn2.OnTextX = 30;
            this.MachBttn2.OnTextY = 42;
            this.MachBttn2.ShowText = true;
            this.MachBttn2.Size = new System.Drawing.Size(112, 116);
            this.MachBttn2.TabIndex = 180;
            this.MachBttn2.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn2.Thickness = 0F;
            this.MachBttn2.Click += new System.EventHandler(this.MachOnBttn2_Click);
            this.MachBttn2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn3
            // 
            this.MachBttn3.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn3.AutoAlignText = true;
            this.MachBttn3.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn3.DrawHeigth = 56;
            this.MachBttn3.DrawingX = 17;
            this.MachBttn3.DrawingY = 28;
            this.MachBttn3.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn3.DrawWidth = 78;
            this.MachBttn3.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn3.FlashOn = true;
            this.MachBttn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn3.Location = new System.Drawing.Point(274, 612);
            this.MachBttn3.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn3.Name = "MachBttn3";
            this.MachBttn3.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn3.OffText = "OFF";
            this.MachBttn3.OffTextX = 24;
            this.MachBttn3.OffTextY = 42;
            this.MachBttn3.On = false;
            this.MachBttn3.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn3.OnText = "ON";
            this.MachBttn3.OnTextX = 30;
            this.MachBttn3.OnTextY = 42;
            this.MachBttn3.ShowText = true;
            this.MachBttn3.Size = new System.Drawing.Size(112, 116);
            this.MachBttn3.TabIndex = 181;
            this.MachBttn3.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn3.Thickness = 0F;
            this.MachBttn3.Click += new System.EventHandler(this.MachOnpic3_Click);
            this.MachBttn3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn4
            // 
            this.MachBttn4.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn4.AutoAlignText = true;
            this.MachBttn4.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn4.DrawHeigth = 56;
            this.MachBttn4.DrawingX = 17;
            this.MachBttn4.DrawingY = 28;
            this.MachBttn4.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn4.DrawWidth = 78;
            this.MachBttn4.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn4.FlashOn = true;
            this.MachBttn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn4.Location = new System.Drawing.Point(397, 612);
            this.MachBttn4.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn4.Name = "MachBttn4";
            this.MachBttn4.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn4.OffText = "OFF";
            this.MachBttn4.OffTextX = 24;
            this.MachBttn4.OffTextY = 42;
            this.MachBttn4.On = false;
            this.MachBttn4.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn4.OnText = "ON";
            this.MachBttn4.OnTextX = 30;
            this.MachBttn4.OnTextY = 42;
            this.MachBttn4.ShowText = true;
            this.MachBttn4.Size = new System.Drawing.Size(112, 116);
            this.MachBttn4.TabIndex = 182;
            this.MachBttn4.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn4.Thickness = 0F;
            this.MachBttn4.Click += new System.EventHandler(this.MachOnpic4_Click);
            this.MachBttn4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn5
            // 
            this.MachBttn5.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn5.AutoAlignText = true;
            this.MachBttn5.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn5.DrawHeigth = 56;
            this.MachBttn5.DrawingX = 17;
            this.MachBttn5.DrawingY = 28;
            this.MachBttn5.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn5.DrawWidth = 78;
            this.MachBttn5.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn5.FlashOn = true;
            this.MachBttn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn5.Location = new System.Drawing.Point(520, 612);
            this.MachBttn5.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn5.Name = "MachBttn5";
            this.MachBttn5.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn5.OffText = "OFF";
            this.MachBttn5.OffTextX = 24;
            this.MachBttn5.OffTextY = 42;
            this.MachBttn5.On = false;
            this.MachBttn5.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn5.OnText = "ON";
            this.MachBttn5.OnTextX = 30;
            this.MachBttn5.OnTextY = 42;
            this.MachBttn5.ShowText = true;
            this.MachBttn5.Size = new System.Drawing.Size(112, 116);
            this.MachBttn5.TabIndex = 183;
            this.MachBttn5.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn5.Thickness = 0F;
            this.MachBttn5.Click += new System.EventHandler(this.MachOnpic5_Click);
            this.MachBttn5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn6
            // 
            this.MachBttn6.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn6.AutoAlignText = true;
            this.MachBttn6.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn6.DrawHeigth = 56;
            this.MachBttn6.DrawingX = 17;
            this.MachBttn6.DrawingY = 28;
            this.MachBttn6.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn6.DrawWidth = 78;
            this.MachBttn6.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn6.FlashOn = true;
            this.MachBttn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn6.Location = new System.Drawing.Point(642, 612);
            this.MachBttn6.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn6.Name = "MachBttn6";
            this.MachBttn6.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn6.OffText = "OFF";
            this.MachBttn6.OffTextX = 24;
            this.MachBttn6.OffTextY = 42;
            this.MachBttn6.On = false;
            this.MachBttn6.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn6.OnText = "ON";
            this.MachBttn6.OnTextX = 30;
            this.MachBttn6.OnTextY = 42;
            this.MachBttn6.ShowText = true;
            this.MachBttn6.Size = new System.Drawing.Size(112, 116);
            this.MachBttn6.TabIndex = 184;
            this.MachBttn6.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn6.Thickness = 0F;
            this.MachBttn6.Click += new System.EventHandler(this.MachOnpic6_Click);
            this.MachBttn6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn7
            // 
            this.MachBttn7.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn7.AutoAlignText = true;
            this.MachBttn7.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn7.DrawHeigth = 56;
            this.MachBttn7.DrawingX = 17;
            this.MachBttn7.DrawingY = 28;
            this.MachBttn7.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn7.DrawWidth = 78;
            this.MachBttn7.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn7.FlashOn = true;
            this.MachBttn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn7.Location = new System.Drawing.Point(765, 613);
            this.MachBttn7.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn7.Name = "MachBttn7";
            this.MachBttn7.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn7.OffText = "OFF";
            this.MachBttn7.OffTextX = 24;
            this.MachBttn7.OffTextY = 42;
            this.MachBttn7.On = false;
            this.MachBttn7.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn7.OnText = "ON";
            this.MachBttn7.OnTextX = 30;
            this.MachBttn7.OnTextY = 42;
            this.MachBttn7.ShowText = true;
            this.MachBttn7.Size = new System.Drawing.Size(112, 116);
            this.MachBttn7.TabIndex = 185;
            this.MachBttn7.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn7.Thickness = 0F;
            this.MachBttn7.Click += new System.EventHandler(this.MachOnpic7_Click);
            this.MachBttn7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn8
            // 
            this.MachBttn8.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn8.AutoAlignText = true;
            this.MachBttn8.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn8.DrawHeigth = 56;
            this.MachBttn8.DrawingX = 17;
            this.MachBttn8.DrawingY = 28;
            this.MachBttn8.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn8.DrawWidth = 78;
            this.MachBttn8.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn8.FlashOn = true;
            this.MachBttn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn8.Location = new System.Drawing.Point(886, 613);
            this.MachBttn8.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn8.Name = "MachBttn8";
            this.MachBttn8.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn8.OffText = "OFF";
            this.MachBttn8.OffTextX = 24;
            this.MachBttn8.OffTextY = 42;
            this.MachBttn8.On = false;
            this.MachBttn8.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn8.OnText = "ON";
            this.MachBttn8.OnTextX = 30;
            this.MachBttn8.OnTextY = 42;
            this.MachBttn8.ShowText = true;
            this.MachBttn8.Size = new System.Drawing.Size(112, 116);
            this.MachBttn8.TabIndex = 186;
            this.MachBttn8.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn8.Thickness = 0F;
            this.MachBttn8.Click += new System.EventHandler(this.MachOnpic8_Click);
            this.MachBttn8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // MachBttn1
            // 
            this.MachBttn1.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.MachBttn1.AutoAlignText = true;
            this.MachBttn1.BackColor = System.Drawing.Color.Transparent;
            this.MachBttn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachBttn1.DrawHeigth = 56;
            this.MachBttn1.DrawingX = 17;
            this.MachBttn1.DrawingY = 28;
            this.MachBttn1.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.MachBttn1.DrawWidth = 78;
            this.MachBttn1.EdgeColor = System.Drawing.Color.Black;
            this.MachBttn1.FlashOn = true;
            this.MachBttn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachBttn1.Location = new System.Drawing.Point(30, 612);
            this.MachBttn1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MachBttn1.Name = "MachBttn1";
            this.MachBttn1.OffFillColor = System.Drawing.Color.Red;
            this.MachBttn1.OffText = "OFF";
            this.MachBttn1.OffTextX = 24;
            this.MachBttn1.OffTextY = 42;
            this.MachBttn1.On = false;
            this.MachBttn1.OnFillColor = System.Drawing.Color.Lime;
            this.MachBttn1.OnText = "ON";
            this.MachBttn1.OnTextX = 30;
            this.MachBttn1.OnTextY = 42;
            this.MachBttn1.ShowText = true;
            this.MachBttn1.Size = new System.Drawing.Size(112, 116);
            this.MachBttn1.TabIndex = 179;
            this.MachBttn1.TextColor = System.Drawing.Color.Yellow;
            this.MachBttn1.Thickness = 0F;
            this.MachBttn1.Click += new System.EventHandler(this.MachOnBttn1_Click);
            this.MachBttn1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachOnpic_MouseMove);
            // 
            // NameNo1
            // 
            this.NameNo1.BackColor = System.Drawing.Color.Transparent;
            this.NameNo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo1.Location = new System.Drawing.Point(33, 456);
            this.NameNo1.Name = "NameNo1";
            this.NameNo1.Size = new System.Drawing.Size(105, 30);
            this.NameNo1.TabIndex = 187;
            this.NameNo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo2
            // 
            this.NameNo2.BackColor = System.Drawing.Color.Transparent;
            this.NameNo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo2.Location = new System.Drawing.Point(157, 456);
            this.NameNo2.Name = "NameNo2";
            this.NameNo2.Size = new System.Drawing.Size(105, 30);
            this.NameNo2.TabIndex = 188;
            this.NameNo2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo3
            // 
            this.NameNo3.BackColor = System.Drawing.Color.Transparent;
            this.NameNo3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo3.Location = new System.Drawing.Point(279, 456);
            this.NameNo3.Name = "NameNo3";
            this.NameNo3.Size = new System.Drawing.Size(105, 30);
            this.NameNo3.TabIndex = 189;
            this.NameNo3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo4
            // 
            this.NameNo4.BackColor = System.Drawing.Color.Transparent;
            this.NameNo4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo4.Location = new System.Drawing.Point(400, 456);
            this.NameNo4.Name = "NameNo4";
            this.NameNo4.Size = new System.Drawing.Size(105, 30);
            this.NameNo4.TabIndex = 190;
            this.NameNo4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo5
            // 
            this.NameNo5.BackColor = System.Drawing.Color.Transparent;
            this.NameNo5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo5.Location = new System.Drawing.Point(523, 456);
            this.NameNo5.Name = "NameNo5";
            this.NameNo5.Size = new System.Drawing.Size(105, 30);
            this.NameNo5.TabIndex = 191;
            this.NameNo5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo6
            // 
            this.NameNo6.BackColor = System.Drawing.Color.Transparent;
            this.NameNo6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo6.Location = new System.Drawing.Point(646, 456);
            this.NameNo6.Name = "NameNo6";
            this.NameNo6.Size = new System.Drawing.Size(105, 30);
            this.NameNo6.TabIndex = 192;
            this.NameNo6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo7
            // 
            this.NameNo7.BackColor = System.Drawing.Color.Transparent;
            this.NameNo7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo7.Location = new System.Drawing.Point(768, 456);
            this.NameNo7.Name = "NameNo7";
            this.NameNo7.Size = new System.Drawing.Size(105, 30);
            this.NameNo7.TabIndex = 193;
            this.NameNo7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NameNo8
            // 
            this.NameNo8.BackColor = System.Drawing.Color.Transparent;
            this.NameNo8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameNo8.Location = new System.Drawing.Point(891, 456);
            this.NameNo8.Name = "NameNo8";
            this.NameNo8.Size = new System.Drawing.Size(105, 30);
            this.NameNo8.TabIndex = 194;
            this.NameNo8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MachSelBaseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NameNo8);
            this.Controls.Add(this.NameNo7);
            this.Controls.Add(this.NameNo6);
            this.Controls.Add(this.NameNo5);
            this.Controls.Add(this.NameNo4);
            this.Controls.Add(this.NameNo3);
            this.Controls.Add(this.NameNo2);
            this.Controls.Add(this.MachBttn8);
            this.Controls.Add(this.MachBttn7);
            this.Controls.Add(this.NameNo1);
            this.Controls.Add(this.MachBttn6);
            this.Controls.Add(this.MachBttn5);
            this.Controls.Add(this.MachBttn4);
            this.Controls.Add(this.MachBttn3);
            this.Controls.Add(this.MachBttn2);
            this.Controls.Add(this.MachBttn1);
            this.Controls.Add(this.MNoLab8);
            this.Controls.Add(this.MNoLab7);
            this.Controls.Add(this.MNoLab6);
            this.Controls.Add(this.MNoLab5);
            this.Controls.Add(this.MNoLab4);
            this.Controls.Add(this.MNoLab3);
            this.Controls.Add(this.MNoLab2);
            this.Controls.Add(this.MNoLab1);
            this.Controls.Add(this.TlTypepic);
            this.Name = "MachSelBaseFrm";
            this.Text = "MachSelBaseFrm";
            this.Click += new System.EventHandler(this.MachSelBaseFrm_Click);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.MNoLab1, 0);
            this.Controls.SetChildIndex(this.MNoLab2, 0);
            this.Controls.SetChildIndex(this.MNoLab3, 0);
            this.Controls.SetChildIndex(this.MNoLab4, 0);
            this.Controls.SetChildIndex(this.MNoLab5, 0);
            this.Controls.SetChildIndex(this.MNoLab6, 0);
            this.Controls.SetChildIndex(this.MNoLab7, 0);
            this.Controls.SetChildIndex(this.MNoLab8, 0);
            this.Controls.SetChildIndex(this.MachBttn1, 0);
            this.Controls.SetChildIndex(this.MachBttn2, 0);
            this.Controls.SetChildIndex(this.MachBttn3, 0);
            this.Controls.SetChildIndex(this.MachBttn4, 0);
            this.Controls.SetChildIndex(this.MachBttn5, 0);
            this.Controls.SetChildIndex(this.MachBttn6, 0);
            this.Controls.SetChildIndex(this.NameNo1, 0);
            this.Controls.SetChildIndex(this.MachBttn7, 0);
            this.Controls.SetChildIndex(this.MachBttn8, 0);
            this.Controls.SetChildIndex(this.NameNo2, 0);
            this.Controls.SetChildIndex(this.NameNo3, 0);
            this.Controls.SetChildIndex(this.NameNo4, 0);
            this.Controls.SetChildIndex(this.NameNo5, 0);
            this.Controls.SetChildIndex(this.NameNo6, 0);
            this.Controls.SetChildIndex(this.NameNo7, 0);
            this.Controls.SetChildIndex(this.NameNo8, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Protected so derived forms can reach single controls; the slot arrays hold these same
        /// instances.
        /// </summary>
        protected System.Windows.Forms.Label MNoLab8;
        protected System.Windows.Forms.Label MNoLab7;
        protected System.Windows.Forms.Label MNoLab6;
        protected System.Windows.Forms.Label MNoLab5;
        protected System.Windows.Forms.Label MNoLab4;
        protected System.Windows.Forms.Label MNoLab3;
        protected System.Windows.Forms.Label MNoLab2;
        protected System.Windows.Forms.Label MNoLab1;
        /// <summary>
        /// Filled by GetTlTypePic in the constructor.
        /// </summary>
        protected System.Windows.Forms.PictureBox TlTypepic;
        protected OnOffButton.OnOffButton MachBttn2;
        protected OnOffButton.OnOffButton MachBttn3;
        protected OnOffButton.OnOffButton MachBttn4;
        protected OnOffButton.OnOffButton MachBttn5;
        protected OnOffButton.OnOffButton MachBttn6;
        protected OnOffButton.OnOffButton MachBttn7;
        protected OnOffButton.OnOffButton MachBttn8;
        protected OnOffButton.OnOffButton MachBttn1;
        protected System.Windows.Forms.Label NameNo1;
        protected System.Windows.Forms.Label NameNo2;
        protected System.Windows.Forms.Label NameNo3;
        protected System.Windows.Forms.Label NameNo4;
        protected System.Windows.Forms.Label NameNo5;
        protected System.Windows.Forms.Label NameNo6;
        protected System.Windows.Forms.Label NameNo7;
        protected System.Windows.Forms.Label NameNo8;

    }
}
