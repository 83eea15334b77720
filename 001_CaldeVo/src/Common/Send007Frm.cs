/*
 * Shows a machine's 007 setup text and sends it either over the machine's serial port or through
 * an export dialog. On load, SQLFunctions.GetOffsetType supplies three option flags, EditPageFn
 * reduces them and a database flag to one of six layout modes, and SetBkgImage uses that mode to
 * choose the panel image, the note picture and which of two static texts the read-only box shows.
 * In the two user-choice modes, clicks on the panel's left and right rectangles flip RightRectSel
 * and swap F007Content with F007LenDROffset. A send runs SendClick, then the virtual SendFn, which
 * subclasses fill in and which can call SendActionFn, which ends in the virtual GoToNextPage. The
 * static texts are shared by every instance and are assigned outside this class; holding the up or
 * down arrow drives timer-based scrolling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OnOffButton;
using System.Threading;
using System.Data.OleDb;
using CaldeVo.ZenvaTo;



namespace CaldeVo.Common
{
    /// <summary>
    /// Summary description for Send007Form.
    /// </summary>
    public class Send007Frm : my16BttnForm
    {
        #region Parameter's setting
        /// <summary>
        /// Parameters for SetupOffsetType
        /// </summary>
        private const int LenOnly = 0;
        /// <summary>
        /// LenOnly above and the values from here to SetupOnly are the modes stored in
        /// SetupOffsetType; only LenDiaUser and LenRadUser let the operator switch between the two
        /// texts.
        /// </summary>
        private const int LenDia = 1;
        private const int LenDiaUser = 2;
        private const int LenRad = 3;
        private const int LenRadUser = 4;
        private const int SetupOnly = 5;
        /// <summary>
        /// ON and OFF are compared with the integers that SQLFunctions.GetOffsetType writes into
        /// the three option fields.
        /// </summary>
        private const int ON = 1;
        private const int OFF = 0;
        /// <summary>
        /// Main setup text: shown when the right rectangle is selected, and saved by
        /// SaveFileContent under O007FileName(MachNo, false).
        /// </summary>
        public static string F007Content;
        /// <summary>
        /// Alternate text: shown when the left rectangle is selected, and saved under
        /// O007FileName(MachNo, true).
        /// </summary>
        public static string F007LenDROffset;
        /// <summary>
        /// Passed to SaveInsRemTlInfo by both PrintSetup and SaveFileContent.
        /// </summary>
        public static string InstlRmvTlInfo = "";
        public static string CallClassType = string.Empty;
        /// <summary>
        /// In the two user modes, true makes the form open with the left rectangle and
        /// F007LenDROffset selected instead of the right one and F007Content.
        /// </summary>
        public static bool DiaLenDefault = false;

        /// <summary>
        /// One-based machine number; the shared machine list is indexed with MachNo - 1.
        /// </summary>
        protected int MachNo;
        protected int MachTotalPkt;
        protected CaldeVo.Machine machine;    
        /// <summary>
        /// Built by myInitial in this order: 0 is the send area, 1 the left offset button, 2 the
        /// right offset button. The click handlers depend on these indexes.
        /// </summary>
        private MyRectangle[] myRectArray; 
        private int UserOption; 
        private int DiaRadUploading; 
        private int RadOffsetSel; 
        private int SetupOffsetType; 
        private myExportFn mef = new myExportFn();
        /// <summary>
        /// Design-time rectangles. They are passed by ref through Co_ordinateInitial before any hit
        /// test uses them.
        /// </summary>
        private MyRectangle SendRect = new MyRectangle(801, 135, 208, 115);
        private MyRectangle LOffsetBtnRect = new MyRectangle(3, 3, 110, 112);
        private MyRectangle ROffsetBtnRect = new MyRectangle(122, 3, 110, 112);
        /// <summary>
        /// True means the right rectangle and F007Content are active, false means the left
        /// rectangle and F007LenDROffset. It only changes in the two user modes.
        /// </summary>
        private bool RightRectSel = true;
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; timer1_Tick reads both flags on every tick.
        /// </summary>
        private bool UpBtnMouseHdDn = false;
        private bool DnBtnMouseHdDn = false;
        /// <summary>
        /// Set only by IniSerialPort. SendClick and SendActionFn retry opening the port when this
        /// flag is false.
        /// </summary>
        protected bool serialPortReady = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.PictureBox Notepic;
        protected System.Windows.Forms.PictureBox ExpDespic;
        protected System.Windows.Forms.ProgressBar progressBar1;
        protected OnOffButton.OnOffButton ExportBttn;
        protected RichTextBoxEx richTextBox1;
        protected DoubleBufferPanel doubleBufferPanel1;
        private System.Windows.Forms.Timer timer1;
        protected System.IO.Ports.SerialPort serialPort1;
        protected System.Windows.Forms.Label MachineNo;
        #endregion

        #region myInitial      
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { SendRect, LOffsetBtnRect, ROffsetBtnRect };
            // Must run before any hit test, because the handlers index myRectArray directly.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        #endregion

        #region Constructor
        public Send007Frm(int machNo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // MachNo is stored before the guard, so the label and the file names still receive it
            // when machNo is below 1.
            this.MachNo = machNo;

            // A value below 1 returns early, leaving machine null and MachTotalPkt at 0.
            if (machNo < 1)
                return;

            this.machine = TWformObject.Instance.machine[machNo - 1]; 
                        
            this.MachTotalPkt = this.machine.Pocket;
        }
        #endregion

        #region Edit Page Function
        /// <summary>
        /// Resolves SetupOffsetType by priority. A true OffSetInMachine value for this CNCID wins
        /// with SetupOnly. Otherwise, DiaRadUploading OFF gives LenOnly. Otherwise, UserOption ON
        /// picks LenRadUser or LenDiaUser by RadOffsetSel, and UserOption OFF picks LenRad or
        /// LenDia the same way. Example: RadOffsetSel ON, UserOption OFF, DiaRadUploading ON gives
        /// LenRad.
        /// </summary>
        private void EditPageFn()
        {
            string stateMent = SQLFunctions.CmdSelect("Machine", "OffSetInMachine", "CNCID", machine.CNCID);
            string str = myConvertor.ToString(SQLFunctions.SelectOneField(stateMent, myStaticVar.ConnStrTWMDB));
            if(myConvertor.ToBool(str))
            {
                SetupOffsetType = SetupOnly;
                return;
            }
              
            if (DiaRadUploading == OFF)
            {
                SetupOffsetType = LenOnly;
                return;
            }

            if (UserOption == ON)
            {
                if (RadOffsetSel == ON)
                {
                    SetupOffsetType = LenRadUser;
                    return;
                }

                SetupOffsetType = LenDiaUser;
                return;
            }

            if (RadOffsetSel == ON)
            {
                SetupOffsetType = LenRad;
                return;
            }

            SetupOffsetType = LenDia;
        }
        #endregion

        #region Form_Load
        /// <summary>
        /// Order matters here: myInitial precedes hit testing, and GetOffsetType fills the three
        /// fields that EditPageFn reads. SetBkgImage sits in finally, so the form is drawn even
        /// after an error. If the error comes before EditPageFn, SetupOffsetType stays 0 (LenOnly),
        /// which has no case label and falls to the default branch.
        /// </summary>
        private void Send007Frm_Load(object sender, System.EventArgs e)
        {
            try
            {
                myInitial();             
                MachineNo.Text = myStaticVar.MachTlTypeChosen + this.MachNo.ToString();
                              
                // DataTransOn selects serial mode, which opens the port and turns the export
                // button off. Otherwise the form is in export mode and the button shows ON.
                if (this.machine.DataTransOn)
                {
                    IniSerialPort();

                    ExportBttn.On = false;
                    mef.ExportDesVisF(ExpDespic);
                }
                else
                {
                    ExportBttn.On = true;
                    mef.ExportDesVisT(ExpDespic);
                }
             
                SQLFunctions.GetOffsetType(out RadOffsetSel, out UserOption, out DiaRadUploading);

                EditPageFn(); 
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
            finally
            {
                SetBkgImage();  
            }
        }

        /// <summary>
        /// Opens serialPort1 with the machine's port settings. On any exception it logs the error,
        /// clears serialPortReady and shows a message instead of throwing, so callers must check
        /// the flag.
        /// </summary>
        private void IniSerialPort()
        {
            try
            {
                myFunctionModel.IniSerialPortV(serialPort1, machine.PortName, machine.BaudRate, machine.myParity, machine.DataBits,
                    machine.myStopBits, machine.myHandshake, machine.myEncoding);
                serialPortReady = true;
            }
            catch (Exception e)
            {
                myFunctionModel.TraceLineMsg(e.Message);

                serialPortReady = false;
                MsgLab.Text = "Failed to open Machine \"COM\" port!";
            }
        }       
        #endregion

        #region Set Background Image
        /// <summary>
        /// Virtual, so subclasses can replace the images. It loads the fixed images first, then
        /// picks the panel image and note for the current mode. For example, LenDiaUser with
        /// DiaLenDefault false shows TTLOD13 and the length note and keeps F007Content. Exceptions
        /// only reach MsgLab.
        /// </summary>
        protected virtual void SetBkgImage()
        {
            try
            {
                ExpDespic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\DVCE.jpg");

                if (machine.Controller == "Other")
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\007-other.jpg");
                else
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\007-C.jpg");

                // The default text is set first; the user-mode branches below overwrite it when
                // DiaLenDefault starts on the left rectangle.
                richTextBox1.Text = F007Content;

                switch (SetupOffsetType)
                {
                    case LenDia:

                        doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD2-Nte.png");
                        NoteShownLD();
                        break;

                    case LenDiaUser:

                        if (DiaLenDefault)
                        {
                            RightRectSel = false;

                            doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD31-Nte.png");

                            richTextBox1.Text = F007LenDROffset;                            
                            NoteShownLD();
                        }
                        else
                        {
                            RightRectSel = true;
                            doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD13-Nte.png");
                            NoteShownL();
                        }

                        break;

                    case LenRad:

                        doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD1-Nte.png");                        
                        NoteShownLD();
                        break;

                    case LenRadUser:

                        if (DiaLenDefault)
                        {
                            RightRectSel = false;

                            doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD12-Nte.png");

                            richTextBox1.Text = F007LenDROffset;

                            NoteShownLD();
                        }
                        else
                        {
                            RightRectSel = true;
                            doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD21-Nte.png");                        
                            NoteShownL();
                        }

                        break;

                    // SetupOnly sets Notepic directly instead of calling either note helper.
                    case SetupOnly:

                        doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\O1-Nte.png");

                        Notepic.Image = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\O-Nte.jpg");
                        break;

                    default:

                        doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\LO1-Nte.png");

                        NoteShownL();
                        break;
                }
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }       
        #endregion

        #region Print Setup 
        /// <summary>
        /// Saves the install/remove tool info before building the file path and opening PrintFrm
        /// modally. The path is a fixed folder plus the name from PrintSetupFileName(MachNo).
        /// </summary>
        private void PrintSetup()
        {
            myFunctionModel.SaveInsRemTlInfo(this.MachNo, InstlRmvTlInfo);

            string fileName = myFunctionModel.PrintSetupFileName(this.MachNo);
            string filePath = @"C:\SAM\Files\" + fileName;

            PrintFrm recT = new PrintFrm(filePath);
            ShowDialogForm(recT);           
        }
        #endregion

        #region Send Fn
        /// <summary>
        /// Empty here; subclasses supply the actual send. It runs only from SendClick, after the
        /// machine is confirmed not running and, in serial mode, after the port is ready.
        /// </summary>
        protected virtual void SendFn()
        { 
        }
        #endregion

        #region Form_Click 
        /// <summary>
        /// Hit-tests the click in order: the send area from myRectArray, then the Return and Print
        /// entries of the inherited RectArray. The first match wins.
        /// </summary>
        private void Send007Frm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int x;
                int y;    
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);  

                if (myRectArray[0].IsInside(x, y))
                {
                    SendClick();
                }
                else if (RectArray[3].IsInside(x, y)) //Return
                {
                    ReturnFn();
                }
                else if (RectArray[19].IsInside(x, y)) //Print           
                {
                    PrintSetup();
                }
            }

            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }

        /// <summary>
        /// Shared by the send area and the machine-number label. If the machine is running, a modal
        /// TurnOffMachFrm is shown and RunOn is checked again; if it is still on, nothing is sent.
        /// </summary>
        protected void SendClick()
        {
            if (this.machine.RunOn)
            {
                TurnOffMachFrm recT = new TurnOffMachFrm(this.machine);
                recT.ShowDialog(this);
                recT.Dispose();

                if (this.machine.RunOn) 
                    return;
            }

            if (this.machine.DataTransOn)
            {
                if (!serialPortReady) 
                    IniSerialPort();
                if(serialPortReady)
                    SendFn();
            }
            else
                SendFn(); 
        }
        #endregion

        #region Battery User name
        /// <summary>
        /// ToolNumber is 1-based. It records the last user and the change date on that tool in the
        /// shared tool list.
        /// </summary>
        protected void SaveTlUsername(int ToolNumber)
        {  
            TWformObject.Instance.tool[ToolNumber - 1].SaveLastUserHandleTl();
            TWformObject.Instance.tool[ToolNumber - 1].SaveTlChangeDate();
        }  
        #endregion

        #region Save file content       
        /// <summary>
        /// Writes both static texts to their two 007 file names, then the install/remove info. On
        /// any exception it returns false and shows a message; files written before the failure
        /// stay written.
        /// </summary>
        public bool SaveFileContent()
        {
            try
            {
                string f007FileName = myFunctionModel.O007FileName(MachNo, false); 
                myFunctionModel.SaveFile007(F007Content, f007FileName);

                f007FileName = myFunctionModel.O007FileName(MachNo, true); 
                myFunctionModel.SaveFile007(F007LenDROffset, f007FileName);

                myFunctionModel.SaveInsRemTlInfo(this.MachNo, InstlRmvTlInfo); 
                return true;
            }
            catch
            {
                MsgLab.Text = "Failed to save setup files!";
                return false;
            }
        }
        #endregion

        #region Send Action Fn
        /// <summary>
        /// Serial mode sends through SendSetup with the progress bar; only a true result leads to
        /// the TransOK question, and Yes moves to the next page. Export mode hides this form and
        /// shows ExportForm modally with the text under the fixed name O007.TXT. If the export was
        /// confirmed, the form stays hidden and moves on; otherwise it is shown again.
        /// </summary>
        protected void SendActionFn(string sendText)
        {
            if (machine.DataTransOn)
            {
                if (!serialPortReady) IniSerialPort();
                
                // The unbraced nested if means SendSetup runs only when the port is ready.
                if (serialPortReady)
                if (myFunctionModel.SendSetup(sendText, serialPort1, MsgLab, progressBar1))
                {
                    if (YesNoSmalFrm.Show("TransOK") == DialogResult.Yes)
                        GoToNextPage();                   
                }
            }
            else
            {
                // The dialog is disposed in both branches below, after ExptdYes has been read.
                ExportForm frmExp = new ExportForm();
                frmExp.FContent = sendText;   
                frmExp.FName = "O007.TXT";

                this.Hide();

                frmExp.ShowDialog(this); 

                if (frmExp.ExptdYes == true)
                {
                    frmExp.Dispose();
                    GoToNextPage();
                }
                else
                {
                    frmExp.Dispose();
                    this.Show(); 
                }        
            }
        }

        /// <summary>
        /// Empty here; subclasses decide what follows a completed send or export.
        /// </summary>
        protected virtual void GoToNextPage()
        {
        }
        #endregion


        #region Form_MouseMove
        /// <summary>
        /// Shows the hand cursor over the send area and RectArray entries 3, 8, 16 and 19, and the
        /// arrow everywhere else.
        /// </summary>
        private void Send007Frm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                if (myRectArray[0].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[3].IsInside(x, y)) //Return
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[8].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[16].IsInside(x, y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[19].IsInside(x, y)) //Print           
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }        
            }

            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region NoteShownLD
        /// <summary>
        /// Used whenever F007LenDROffset is selected and for the LenDia and LenRad modes.
        /// </summary>
        private void NoteShownLD()
        {
            Notepic.Image = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD-Nte.jpg");
        }
        #endregion

        #region NoteShownL
        /// <summary>
        /// Used whenever F007Content is selected in the user modes and for the default branch.
        /// </summary>
        private void NoteShownL()
        {
            Notepic.Image = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\LO-Nte.jpg");
        }
        #endregion

        #region ExportBttn_Click
        /// <summary>
        /// Toggles the button state first, so that ExpOnOffFn receives the new state for MachNo.
        /// </summary>
        private void ExportBttn_Click(object sender, System.EventArgs e)
        {
            try
            { 
                myFunctionModel.OnOffBttnClickFn(ExportBttn);
                mef.ExpOnOffFn(MachNo, ExportBttn, ExpDespic, MsgLab);  
            }

            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region ExportBttn_MouseMove
        private void ExportBttn_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, ExportBttn, "Click here to turn ON or OFF for exporting the file to external storage device");
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion   

        #region Send007Frm_DoubleClick
        /// <summary>
        /// A double-click on any active area is ignored; anywhere else it minimizes the window.
        /// </summary>
        private void Send007Frm_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int x;
                int y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);  
                
                if (myRectArray[0].IsInside(x, y)) //Check 007 Btn
                { return; }
                else if (RectArray[3].IsInside(x, y)) //Return
                { return; }
                else if (RectArray[8].IsInside(x, y)) //UpArrow
                { return; }
                else if (RectArray[16].IsInside(x, y)) //Down Arrow
                { return; }
                else if (RectArray[19].IsInside(x, y)) //Print  
                { return; }
                
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region timer1_Tick        
        /// <summary>
        /// The first tick uses the designer's interval, which is the Timer default of 100 ms
        /// because none is set. Later ticks come every 50 ms, so holding an arrow scrolls faster
        /// after the first step.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                timer1.Interval = 50;

                if (UpBtnMouseHdDn) 
                {
                    this.Up();
                }

                if (DnBtnMouseHdDn) 
                {
                    this.Down();
                }
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region Up and Down Fn
        private void Up()
        {
            WinAPI.ScrollUp(richTextBox1);
        } 

        private void Down()
        {
            WinAPI.ScrollDown(richTextBox1);
        }
        #endregion  

        #region panel1_Click
        /// <summary>
        /// In the user modes, the left rectangle switches to F007LenDROffset and the right one to
        /// F007Content, but only when the other side is selected, so a repeat click does nothing.
        /// SetupOnly answers either rectangle with a message. Other modes ignore the click.
        /// </summary>
        private void panel1_Click(object sender, System.EventArgs e)
        {
            try
            {
                int x;
                int y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);   
      
                if (myRectArray[1].IsInside(x, y))
                {
                    switch (SetupOffsetType)
                    {
                        case LenDiaUser:

                            if (RightRectSel)
                            {
                                RightRectSel = false;

                                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD31-Nte.png");
                               
                                richTextBox1.Text = F007LenDROffset;
                                
                                NoteShownLD(); 
                            }
                            break;

                        case LenRadUser:

                            if (RightRectSel)
                            {
                                RightRectSel = false;

                                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD12-Nte.png");

                                richTextBox1.Text = F007LenDROffset;
                                
                                NoteShownLD(); 
                            }
                            break;

                        case SetupOnly:

                            MsgLab.Text = "Offset uploading disabled - Measuring probe is installed and activated.";
                            break;

                        default: //LenOnly, LenDia, LenRad:

                            break;
                    }
                }
                else if (myRectArray[2].IsInside(x, y))
                {
                    switch (SetupOffsetType)
                    {
                        case LenDiaUser:

                            if (!RightRectSel)
                            {
                                RightRectSel = true;

                                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD13-Nte.png");

                                richTextBox1.Text = F007Content;
                                
                                NoteShownL();
                            }

                            break;

                        case LenRadUser: 

                            if (!RightRectSel)
                            {
                                RightRectSel = true;

                                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TTLOD21-Nte.png");

                                richTextBox1.Text = F007Content;
                                
                                NoteShownL();
                            }
                                
                            break;

                        case SetupOnly:

                            MsgLab.Text = "Offset uploading disabled - Measuring probe is installed and activated.";
                            break;

                        default: //LenOnly, LenDia, LenRad:

                            break;
                    }
                }
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region panel1_MouseMove
        /// <summary>
        /// The hand cursor appears over the offset rectangles only in the two user modes, matching
        /// where panel1_Click reacts.
        /// </summary>
        private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;            

                if (myRectArray[1].IsInside(x, y) || myRectArray[2].IsInside(x, y))
                { 
                    if ((SetupOffsetType == LenDiaUser) || (SetupOffsetType == LenRadUser))
                        myFunctionModel.SetHandCursor(this);
                    else
                        myFunctionModel.SetArrowCursor(this);
                }
                else
                    myFunctionModel.SetArrowCursor(this);  
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }             
        #endregion

        #region Send007Frm_MouseDown
        /// <summary>
        /// Pressing an arrow enables the timer and sets exactly one direction flag. Pressing
        /// anywhere else stops the timer.
        /// </summary>
        private void Send007Frm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                if (RectArray[8].IsInside(x, y))
                {
                    timer1.Enabled = true;
                    UpBtnMouseHdDn = true;
                    DnBtnMouseHdDn = false;
                }
                else if (RectArray[16].IsInside(x, y))
                {
                    timer1.Enabled = true;
                    UpBtnMouseHdDn = false;
                    DnBtnMouseHdDn = true;
                }
                else
                    timer1.Enabled = false;
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region Send007Frm_MouseUp
        /// <summary>
        /// The timer is stopped on every release, which halts scrolling. A flag is cleared only
        /// when the release falls inside its own arrow, and MouseDown resets both flags on the next
        /// press.
        /// </summary>
        private void Send007Frm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;

                timer1.Enabled = false;

                if (RectArray[8].IsInside(x, y))
                {
                    UpBtnMouseHdDn = false;
                }
                else if (RectArray[16].IsInside(x, y))
                {
                    DnBtnMouseHdDn = false;
                }
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion

        #region Send007Frm_FormClosing       
        /// <summary>
        /// Closes the serial port; a failure is only shown in MsgLab.
        /// </summary>
        private void Send007Frm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                myFunctionModel.CloseSerialport(serialPort1);
            }
            catch (Exception e1)
            {
                MsgLab.Text = e1.Message;
            }
        }
        #endregion        

        #region richTextBox1_Enter
        /// <summary>
        /// Moves focus off the read-only text box to MsgLab; any exception is ignored.
        /// </summary>
        private void richTextBox1_Enter(object sender, System.EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch
            { }
        }
        #endregion

        #region MachineNo_Click
        private void MachineNo_Click(object sender, EventArgs e)
        {
            SendClick();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, which owns serialPort1 and timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout and event wiring. timer1 has no Interval set here, and the panel's Click
        /// and MouseMove go to the panel1 handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Notepic = new System.Windows.Forms.PictureBox();
            this.ExpDespic = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ExportBttn = new OnOffButton.OnOffButton();
            this.richTextBox1 = new RichTextBoxEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.doubleBufferPanel1 = new DoubleBufferPanel();
            this.MachineNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Notepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            this.MsgLab.Location = new System.Drawing.Point(3, 753);
            // 
            // Notepic
            // 
            this.Notepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Notepic.Location = new System.Drawing.Point(518, 298);
            this.Notepic.Name = "Notepic";
            this.Notepic.Size = new System.Drawing.Size(274, 154);
            this.Notepic.TabIndex = 48;
            this.Notepic.TabStop = false;
            // 
            // ExpDespic
            // 
            this.ExpDespic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ExpDespic.Location = new System.Drawing.Point(525, 135);
            this.ExpDespic.Name = "ExpDespic";
            this.ExpDespic.Size = new System.Drawing.Size(272, 115);
            this.ExpDespic.TabIndex = 53;
            this.ExpDespic.TabStop = false;
            this.ExpDespic.Visible = false;
            this.ExpDespic.WaitOnLoad = true;
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(542, 148);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(235, 30);
            this.progressBar1.TabIndex = 55;
            this.progressBar1.Visible = false;
            // 
            // ExportBttn
            // 
            this.ExportBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
            this.ExportBttn.AutoAlignText = true;
            this.ExportBttn.BackColor = System.Drawing.Color.Transparent;
            this.ExportBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExportBttn.DrawHeigth = 54;
            this.ExportBttn.DrawingX = 17;
            this.ExportBttn.DrawingY = 48;
            this.ExportBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
            this.ExportBttn.DrawWidth = 78;
            this.ExportBttn.EdgeColor = System.Drawing.Color.Black;
            this.ExportBttn.FlashOn = false;
            this.ExportBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportBttn.Location = new System.Drawing.Point(887, 497);
            this.ExportBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ExportBttn.Name = "ExportBttn";
            this.ExportBttn.OffFillColor = System.Drawing.Color.Red;
            this.ExportBttn.OffText = "OFF";
            this.ExportBttn.OffTextX = 23;
            this.ExportBttn.OffTextY = 56;
            this.ExportBttn.On = false;
            this.ExportBttn.OnFillColor = System.Drawing.Color.Lime;
            this.ExportBttn.OnText = "ON";
            this.ExportBttn.OnTextX = 30;
            this.ExportBttn.OnTextY = 56;
            this.ExportBttn.ShowText = true;
            this.ExportBttn.Size = new System.Drawing.Size(112, 112);
            this.ExportBttn.TabIndex = 182;
            this.ExportBttn.TextColor = System.Drawing.Color.Yellow;
            this.ExportBttn.Thickness = 0F;
            this.ExportBttn.Click += new System.EventHandler(this.ExportBttn_Click);
            this.ExportBttn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExportBttn_MouseMove);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(14, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(489, 737);
            this.richTextBox1.TabIndex = 184;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            this.richTextBox1.Enter += new System.EventHandler(this.richTextBox1_Enter);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferPanel1.Location = new System.Drawing.Point(782, 8);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(234, 117);
            this.doubleBufferPanel1.TabIndex = 185;
            this.doubleBufferPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.doubleBufferPanel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // MachineNo
            // 
            this.MachineNo.BackColor = System.Drawing.Color.Transparent;
            this.MachineNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineNo.Location = new System.Drawing.Point(809, 209);
            this.MachineNo.Name = "MachineNo";
            this.MachineNo.Size = new System.Drawing.Size(66, 34);
            this.MachineNo.TabIndex = 0;
            this.MachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MachineNo.Click += new System.EventHandler(this.MachineNo_Click);
            // 
            // Send007Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.MachineNo);
            this.Controls.Add(this.ExportBttn);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.Notepic);
            this.Controls.Add(this.ExpDespic);
            this.Name = "Send007Frm";
            this.Text = "Send007Form";
            this.Load += new System.EventHandler(this.Send007Frm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Send007Frm_MouseUp);
            this.DoubleClick += new System.EventHandler(this.Send007Frm_DoubleClick);
            this.Click += new System.EventHandler(this.Send007Frm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Send007Frm_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Send007Frm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Send007Frm_MouseMove);
            this.Controls.SetChildIndex(this.ExpDespic, 0);
            this.Controls.SetChildIndex(this.Notepic, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.ExportBttn, 0);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Notepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpDespic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
