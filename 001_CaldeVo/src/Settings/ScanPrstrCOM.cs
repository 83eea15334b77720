/*
 * A settings screen for the serial-port parameters of two devices, a presetter and a scanner,
 * which are kept as rows of the Presetter table and mirrored in TWformObject.Instance. Clicking
 * hotspot RectArray[10] or RectArray[18] selects a device, sets EditType, and loads that device's
 * current values into the Old* fields and the edit boxes. UpdateSavePic compares the boxes with
 * those Old* values to decide whether Save may run, and Save writes the boxes to the database
 * before copying them into the device object. The on/off buttons flip each device's SetOn flag in
 * the database, and a test hotspot opens the selected device's port. Lines read from either port
 * are appended to richTextBoxEx1 on the UI thread.
 */
#region using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using CaldeVo.Common;
using OnOffButton;
using System.IO.Ports; 

#endregion

namespace CaldeVo.Settings
{
    /// <summary>
    /// The code here uses several members declared outside this file: RectArray, MsgLab, NSavepic,
    /// DeviceLabel, the *Box edit controls, the Old* fields, SetOldVal, SetComBoxVal and the
    /// TransBase* handlers.
    /// </summary>
    public class ScanPrstrCOM : TransBaseFrm
    {
        /// <summary>
        /// Values of EditType. The selected device decides what TestCommunication, Save,
        /// UpdateSavePic, serialPort2_DataReceived and richTextBoxEx1_Click do.
        /// </summary>
        private const int EditNone = 0;
        private const int EditPres = 1;
        private const int EditScanner = 2;

        /// <summary>
        /// Hotspots owned by this screen; index 0 is the test-communication area, and the Click,
        /// MouseMove and DoubleClick handlers hit-test it.
        /// </summary>
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Bounds of the test hotspot, given as four numbers; myInitial places it in myRectArray.
        /// </summary>
        private MyRectangle TestRect = new MyRectangle(204, 210, 220, 81);

        /// <summary>
        /// Holds EditNone, EditPres or EditScanner; Load resets it to EditNone, and only the
        /// RectArray[10] and RectArray[18] clicks change it.
        /// </summary>
        private int EditType;
        private System.ComponentModel.IContainer components;
        private CaldeVo.Common.RichTextBoxEx richTextBoxEx1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.IO.Ports.SerialPort serialPort2;
        private OnOffButton.OnOffButton PresetterBttn;
        private OnOffButton.OnOffButton ScannerBttn;

        public ScanPrstrCOM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint the form and its child controls
        /// double-buffered, which reduces flicker on the image background.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000; // WS_EX_COMPOSITED    
                return parms;
            }
        }

        /// <summary>
        /// Called from Load before anything hit-tests myRectArray, so the Click and MouseMove
        /// handlers never see it null after a normal load.
        /// </summary>
        private void myInitial()
        {
            
            myRectArray = new MyRectangle[1] { TestRect};
            
            // The array is passed by ref, so Co_ordinateInitial can adjust or replace the hotspot
            // entries before they are used.
            myFunctionModel.Co_ordinateInitial(ref  myRectArray);
        }

        /// <summary>
        /// Virtual, so a derived screen can supply a different background; a failure to load the
        /// image shows only in MsgLab and leaves the form usable.
        /// </summary>
        protected virtual void SetBkgImage()
        {
            try
            {
                

                // The relative path is resolved against the process's current working directory,
                // not the executable's folder.
                this. BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\XSET-C.jpg");
               
                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Setup order: the hotspots first, then no device selected, then both on/off buttons
        /// synchronized with the in-memory SetOn flags.
        /// </summary>
        private void ScanPrstrCOM_Load(object sender, System.EventArgs e)
        {
            try
            {
                

                myInitial();
                EditType = EditNone;
                SetPreseterBttnVal(TWformObject.Instance.presetter.SetOn);
                SetScannerBttnVal(TWformObject.Instance.Scanner.SetOn);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally, so the background is set even when the setup above throws.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Opens the selected device's port only when it is closed and the device is switched on,
        /// then reports whether the port is open. With EditType at EditNone nothing happens.
        /// </summary>
        private void TestCommunication()
        {
            if (EditType == EditScanner)
            {
                if (TWformObject.Instance.Scanner.SetOn)
                {
                    // IniScannerPort can leave the port closed, so the IsOpen check below is what
                    // decides the message.
                    if (!serialPort2.IsOpen) myFunctionModel.IniScannerPort(serialPort2, MsgLab);
                    if (serialPort2.IsOpen)
                    {
                        MsgLab.Text = "\"COM\" port is ready.";
                    }
                    else
                    {
                        MsgLab.Text = "Failed to open \"COM\" port!";
                    }
                }
                else
                {
                    MsgLab.Text = "Please turn on scanner first!";
                }
            }
            else if (EditType == EditPres)
            {
                if (TWformObject.Instance.presetter.SetOn)
                {
                    if (!serialPort1.IsOpen) myFunctionModel.IniPresetterPort(serialPort1, MsgLab);
                    if (serialPort1.IsOpen)
                    {
                        MsgLab.Text = "\"COM\" port is ready.";
                    }
                    else
                    {
                        MsgLab.Text = "Failed to open \"COM\" port!";
                    }
                }
                else
                {
                    MsgLab.Text = "Please turn on presetter first!";
                }
            }
        }



        /// <summary>
        /// Routes a click by hotspot: selecting the presetter or the scanner loads its settings and
        /// clears the received text, the test hotspot clears the text and tests the port, and any
        /// other point goes to TransBaseClick.
        /// </summary>
        private void ScanPrstrCOM_Click(object sender, System.EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);


                if (RectArray[10].IsInside(x, y))
                {
                    EditType = EditPres;
                    // This sets the Old* fields and the boxes to the device's current values, so
                    // UpdateSavePic at the end sees no change and the save indicator stays
                    // visible.
                    SetPreValToComb();
                    DeviceLabel.Text = TWformObject.Instance.presetter.Name;
                    richTextBoxEx1.Text = "";

                    if (serialPort1.IsOpen)
                    {
                        MsgLab.Text = "Presetter \"COM\" port is ready.";
                    }


                }

                else if (RectArray[18].IsInside(x, y))
                {
                    EditType = EditScanner;
                    SetScannerValToComb();
                    DeviceLabel.Text = TWformObject.Instance.Scanner.Name;
                    richTextBoxEx1.Text = "";
                    if (serialPort2.IsOpen)
                    {
                        MsgLab.Text = "Scanner \"COM\" port is ready.";
                    }
                    
                }

                else if (myRectArray[0].IsInside(x, y))
                {
                    richTextBoxEx1.Text = string.Empty;
                    TestCommunication();
                }
                
                else
                {
                    TransBaseClick(x, y);
                }
                
                // Runs after every branch, including plain base-class clicks, so the save
                // indicator follows any edit made through TransBaseClick.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message; //post the error

            }

        }



        /// <summary>
        /// Shows the hand cursor over this screen's three hotspots and leaves all other cursor
        /// handling to TransBaseMouseMove.
        /// </summary>
        private void ScanPrstrCOM_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int x, y;												//current cursor pos
                x = e.X;
                y = e.Y;

                if (RectArray[10].IsInside(x, y)
                    || RectArray[18].IsInside(x, y)
                    || myRectArray[0].IsInside(x, y)
                    )													//if buttons are touched... 
                    myFunctionModel.SetHandCursor(this);					//...set hand cursor
                else
                {
                    TransBaseMouseMove(x, y);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message; //post the error

            }
        }

        /// <summary>
        /// NSavepic is visible while there is nothing to save (see UpdateSavePic), so Save only
        /// writes after a box differs from its Old* value.
        /// </summary>
        protected override void Save()
        {
            if (NSavepic.Visible) return;

            switch (EditType)
            {
                case EditPres:
                    SavePreseter();
                    break;

                case EditScanner:
                    SaveScanner();
                    break;

                default:
                    return;
            }
        }

        protected override void Help()
        {
        }

        /// <summary>
        /// Builds the event-log text from the Old* fields, so it must be called after SetOldVal.
        /// Example for the presetter on COM3 at 9600: "Save &lt;Name&gt; communication
        /// parameters:Port name=[COM3],Baud rate =[9600],...,Encoding = [..]".
        /// </summary>
        private string EventLogText(string Name)
        {
            StringBuilder tempWords = new StringBuilder();
            tempWords.Append("Save ");
            tempWords.Append(Name);
            tempWords.Append(" communication parameters:Port name=[");
            tempWords.Append(OldPortName);
            tempWords.Append("],Baud rate =[");
            tempWords.Append(OldBaudRate);
            tempWords.Append("],Parity = [");
            tempWords.Append(OldParity);
            tempWords.Append("],DataBits =[");
            tempWords.Append(OldDataBits);
            tempWords.Append("],StopBits =[");
            tempWords.Append(OldStopBits);
            tempWords.Append("],Handshake =[");
            tempWords.Append(OldHandshake);
            tempWords.Append("],Encoding = [");
            tempWords.Append(OldEncoding);
            tempWords.Append("]");
            return tempWords.ToString();
        }


        /// <summary>
        /// The database row is written first, from the box text; the in-memory presetter is updated
        /// and the event logged only when exactly one row changed, otherwise an exception goes to
        /// the caller.
        /// </summary>
        private void SavePreseter()
        {
            
            string strPre;
            strPre = UpdatePreScanerCmd("1");

            int iret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strPre);
            if (iret == 1)
            {
                // After SetOldVal, the Old* strings hold the values that are converted below into
                // typed port settings on the device object.
                SetOldVal();
                TWformObject.Instance.presetter.PortName = OldPortName;
                TWformObject.Instance.presetter.BaudRate = myConvertor.ToInt32(OldBaudRate);
                TWformObject.Instance.presetter.myParity = myFunctionModel.myConvertToParity(OldParity);
                TWformObject.Instance.presetter.DataBits = myConvertor.ToInt32(OldDataBits);
                TWformObject.Instance.presetter.myStopBits = myFunctionModel.myConvertToStopBits(OldStopBits);
                TWformObject.Instance.presetter.myHandshake = myFunctionModel.myConvertToHandshake(OldHandshake);
                TWformObject.Instance.presetter.myEncoding = myFunctionModel.myConvertToEncoding(OldEncoding);
                
                myFunctionModel.SaveEventLog(EventLogText(TWformObject.Instance.presetter.Name), string.Empty);

                return;
            }

            throw new Exception("Failed to save data!");
            
        }

        /// <summary>
        /// Copies the presetter's typed settings into the Old* strings, with the encoding through
        /// its own converter, then calls SetComBoxVal, which fills the boxes from them.
        /// </summary>
        private void SetPreValToComb()
        {
            OldPortName = TWformObject.Instance.presetter.PortName;
            OldBaudRate = TWformObject.Instance.presetter.BaudRate.ToString();
            OldParity = TWformObject.Instance.presetter.myParity.ToString();
            OldDataBits = TWformObject.Instance.presetter.DataBits.ToString();
            OldStopBits = TWformObject.Instance.presetter.myStopBits.ToString();
            OldHandshake = TWformObject.Instance.presetter.myHandshake.ToString();
            OldEncoding = myFunctionModel.myConvertEncodingToString(TWformObject.Instance.presetter.myEncoding);
            SetComBoxVal();
        }

        /// <summary>
        /// Writes SetOn for the row with ID 1; the in-memory flag changes only if at least one row
        /// was updated, so after a failure memory and database still agree.
        /// </summary>
        private void SavePreseter(bool OnOff)
        {
            string strUpdatePre = SQLFunctions.CmdUpdateOneVal("Presetter", "SetOn", OnOff, "ID", "1");

            int iret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strUpdatePre);
            if (iret < 1)
            {
                MsgLab.Text = "Failed to save data!";
                return;
            }
            TWformObject.Instance.presetter.SetOn = OnOff;
        }

        private void SetPreseterBttnVal(bool onoff)
        {
            if (onoff) PresetterBttn.On = true;
            else PresetterBttn.On = false;
        }

        /// <summary>
        /// Toggles by writing the inverse of the current flag, then redraws the button from the
        /// flag, so after a failed write the button shows the unchanged state.
        /// </summary>
        private void PreseterSetOnOff()
        {
            if (TWformObject.Instance.presetter.SetOn) SavePreseter(false);
            else SavePreseter(true);
            SetPreseterBttnVal(TWformObject.Instance.presetter.SetOn);
        }

        private void Presetterpic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                PreseterSetOnOff();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one UPDATE of the Presetter table from the current box text, keyed by ID ("1" for
        /// the presetter, "2" for the scanner). Every value, numbers included, is written as a
        /// quoted string, e.g. ...[BaudRate]='9600'... WHERE [ID]='2'.
        /// </summary>
        private string UpdatePreScanerCmd(string ID)
        {
            StringBuilder StrPre = new StringBuilder();

            StrPre.Append("UPDATE [dbo].[");
            StrPre.Append("Presetter");
            StrPre.Append("] SET [Name] ='");
            StrPre.Append(SqlText(DeviceLabel.Text));
            StrPre.Append("',[Port]='");
            StrPre.Append(SqlText(portBox.Text));
            StrPre.Append("',[BaudRate]='");
            StrPre.Append(SqlText(baudBox.Text));
            StrPre.Append("',[Parity]='");
            StrPre.Append(SqlText(parityBox.Text));
            StrPre.Append("',[DataBits]='");
            StrPre.Append(SqlText(databitBox.Text));
            StrPre.Append("',[StopBits]='");
            StrPre.Append(SqlText(stopbitBox.Text));
            StrPre.Append("',[Handshake]='");
            StrPre.Append(SqlText(handshakeBox.Text));
            StrPre.Append("',[Encoding]='");
            StrPre.Append(SqlText(encodingBox.Text));
            StrPre.Append("' WHERE [ID]='");
            StrPre.Append(SqlText(ID));
            StrPre.Append("'");

            return StrPre.ToString();
            
        }
       

        /// <summary>
        /// Same sequence as SavePreseter, but for row ID 2 and the Scanner object; when the update
        /// does not report exactly one row, it returns without a message.
        /// </summary>
        private void SaveScanner()
        {

            string strPre;
            strPre = UpdatePreScanerCmd("2");

            int iret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strPre);
            if (iret == 1)
            {
                SetOldVal();
                TWformObject.Instance.Scanner.PortName = OldPortName;
                TWformObject.Instance.Scanner.BaudRate = myConvertor.ToInt32(OldBaudRate);
                TWformObject.Instance.Scanner.myParity = myFunctionModel.myConvertToParity(OldParity);
                TWformObject.Instance.Scanner.DataBits = myConvertor.ToInt32(OldDataBits);
                TWformObject.Instance.Scanner.myStopBits = myFunctionModel.myConvertToStopBits(OldStopBits);
                TWformObject.Instance.Scanner.myHandshake = myFunctionModel.myConvertToHandshake(OldHandshake);
                TWformObject.Instance.Scanner.myEncoding = myFunctionModel.myConvertToEncoding(OldEncoding);

                myFunctionModel.SaveEventLog(EventLogText(TWformObject.Instance.Scanner.Name), string.Empty);

                return;
            }
        }

        /// <summary>
        /// Loads the scanner's settings into the Old* fields and the boxes, in the same order as
        /// SetPreValToComb.
        /// </summary>
        private void SetScannerValToComb()
        {
            OldPortName = TWformObject.Instance.Scanner.PortName;
            OldBaudRate = TWformObject.Instance.Scanner.BaudRate.ToString();
            OldParity = TWformObject.Instance.Scanner.myParity.ToString();
            OldDataBits = TWformObject.Instance.Scanner.DataBits.ToString();
            OldStopBits = TWformObject.Instance.Scanner.myStopBits.ToString();
            OldHandshake = TWformObject.Instance.Scanner.myHandshake.ToString();
            OldEncoding = myFunctionModel.myConvertEncodingToString(TWformObject.Instance.Scanner.myEncoding);
            SetComBoxVal();
        }

        /// <summary>
        /// Writes SetOn to the Presetter table, but selects the row by its Name column using the
        /// scanner's in-memory Name rather than by ID.
        /// </summary>
        private void SaveScanner(bool OnOff)
        {
            string strUpdateScanner = SQLFunctions.CmdUpdateOneVal("Presetter", "SetOn", OnOff, "Name", TWformObject.Instance.Scanner.Name);

            int iret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strUpdateScanner);
            if (iret < 1)
            {
                MsgLab.Text = "Failed to save data!";
                return;
            }
            TWformObject.Instance.Scanner.SetOn = OnOff;
        }

        private void SetScannerBttnVal(bool onoff)
        {
            if (onoff)
                ScannerBttn.On = true;
            else
                ScannerBttn.On = false;
        }

        /// <summary>
        /// Toggles the scanner flag like PreseterSetOnOff, with the button redrawn from the
        /// in-memory flag.
        /// </summary>
        private void ScannerSetOnOff()
        {
            if (TWformObject.Instance.Scanner.SetOn) SaveScanner(false);
            else SaveScanner(true);
            SetScannerBttnVal(TWformObject.Instance.Scanner.SetOn);
        }


        private void Scannerpic_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                ScannerSetOnOff();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Keeps NSavepic visible when no device is selected or when all seven boxes equal their
        /// Old* strings, and hides it as soon as any one differs, which allows Save to run.
        /// </summary>
        protected override void UpdateSavePic()
        {
            if (EditType == EditNone)
            {
                NSavepic.Visible = true;
                return;
            }

            if (EditType == EditPres)
            {
                if (OldPortName != portBox.Text || OldBaudRate != baudBox.Text ||
                    OldParity != parityBox.Text || OldDataBits != databitBox.Text ||
                    OldStopBits != stopbitBox.Text || OldHandshake != handshakeBox.Text ||
                    OldEncoding != encodingBox.Text)
                {
                    NSavepic.Visible = false;
                    return;
                }
                NSavepic.Visible = true;
                return;
            }


            // Reached only when EditType is EditScanner; it applies the same seven comparisons as
            // the presetter branch.
            if (OldPortName != portBox.Text || OldBaudRate != baudBox.Text ||
                    OldParity != parityBox.Text || OldDataBits != databitBox.Text ||
                    OldStopBits != stopbitBox.Text || OldHandshake != handshakeBox.Text ||
                    OldEncoding != encodingBox.Text)
            {
                NSavepic.Visible = false;
                return;
            }
            NSavepic.Visible = true;
            return;

        }

        /// <summary>
        /// Matches SetMsgText so that the call can be queued through BeginInvoke.
        /// </summary>
        private delegate void MsgDelegate(string text);
        /// <summary>
        /// Reads presetter lines in a loop until ReadLine throws, for example when the 500 ms
        /// ReadTimeout set in InitializeComponent expires or the port closes; the catch ends the
        /// loop and is the only exit.
        /// </summary>
        private void ReadData()
        {
            try
            {
                while (true)
                {
                    myFunctionModel.TraceLineMsg("ReadLine()...");
                    this.ShowMsg(serialPort1.ReadLine());
                }
            }
            catch
            {
   
            }
        }

        /// <summary>
        /// Appends instead of replacing, so received lines build up until a device-select or test
        /// click clears the box.
        /// </summary>
        private void SetMsgText(string text)
        {
            richTextBoxEx1.Text += text; 
        }

        private void ShowMsg(string text)
        {
            // DataReceived and the worker thread are not the UI thread, so text is marshalled
            // through BeginInvoke. BeginInvoke queues the delegate without waiting, so a UI thread
            // that is itself blocked waiting on this port's thread does not deadlock.
            if (MsgLab.InvokeRequired)
            {
                MsgDelegate d = new MsgDelegate(SetMsgText);
                this.BeginInvoke(d, new object[] { text});
            }
            else
            {
                SetMsgText(text); 
            }
  
        }

        /// <summary>
        /// Reads on a new thread with an en-US culture and waits for it with Join, so this event
        /// handler stays blocked until ReadData's loop ends.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                myFunctionModel.TraceLineMsg("Receiving data...");
                System.Threading.Thread thread = new System.Threading.Thread(ReadData);
                thread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                thread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                thread.Start();
                thread.Join();
                myFunctionModel.TraceLineMsg("End of receiving data.");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void serialPort2_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // DataReceived is raised on a secondary thread, so the culture is set on that
                // thread itself before ReadLine runs.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }

                // Scanner input is read only while the scanner is the selected device; in other
                // modes the event returns without reading.
                if (EditType == EditScanner)
                {
                    if (TWformObject.Instance.Scanner.SetOn)
                    {
                        // Like the presetter path, the text is marshalled to the UI thread
                        // through ShowMsg, and ReadLine here has no timeout
                        // set.
                        this.ShowMsg(serialPort2.ReadLine());
                    }
                    else
                    {
                        RunOnUI(() => MsgLab.Text = "\"Scanner\" is OFF. Please set it ON!");
                    }
                }
            }
            catch (Exception ex)
            {
                RunOnUI(() => MsgLab.Text = ex.Message);
            }
        }
   

        /// <summary>
        /// Closes both ports when the form closes, so their DataReceived handlers no longer run
        /// against this form.
        /// </summary>
        private void ScanPrstrCOM_FormClosed(object sender, FormClosedEventArgs e)
        {
            serialPort1.Close();
            serialPort2.Close();
        }

        /// <summary>
        /// A double-click on blank space minimizes the window, while double-clicks on RectArray[0]
        /// to [3], [10], [18] or the test hotspot are ignored, so rapid clicks on them do not
        /// minimize the window.
        /// </summary>
        private void ScanPrstrCOM_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);


                if (RectArray[0].IsInside(x, y) || RectArray[1].IsInside(x, y) ||
                    RectArray[2].IsInside(x, y) || RectArray[3].IsInside(x, y) ||
                    RectArray[10].IsInside(x, y) || 
                    RectArray[18].IsInside(x, y) ||

                    myRectArray[0].IsInside(x, y) 
                    )
                { return; }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message; //post the error
            }

        }

        /// <summary>
        /// Opens PreseterSetFrm modally with the received presetter text; this works only while the
        /// presetter is selected and some data has arrived.
        /// </summary>
        private void richTextBoxEx1_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditType == EditPres)
                {
                    if (richTextBoxEx1.Text == string.Empty)
                    {
                        MsgLab.Text = "There is no data!";
                        return;
                    }

                    PreseterSetFrm addForm = new PreseterSetFrm(richTextBoxEx1.Text);
                    addForm.ShowDialog(this);
                    
                }
                else
                {
                    MsgLab.Text = "Click \"Select Presetter\" first!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        #region InitializeComponent

        /// <summary>
        /// Both serial ports were created with this components container, so disposing it disposes
        /// them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets serialPort1's ReadTimeout and WriteTimeout to 500 ms, which bounds each ReadLine in
        /// ReadData, and wires both ports' DataReceived events and the form's Load, Click,
        /// DoubleClick, MouseMove and FormClosed handlers. The SetChildIndex calls bring the listed
        /// controls to the front of the z-order, each later call going in front of the earlier
        /// ones, so MsgLab ends up in front.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBoxEx1 = new CaldeVo.Common.RichTextBoxEx();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.PresetterBttn = new OnOffButton.OnOffButton();
            this.ScannerBttn = new OnOffButton.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.ForeColor = System.Drawing.Color.Red;
            this.DeviceLabel.Location = new System.Drawing.Point(204, 152);
            this.DeviceLabel.Size = new System.Drawing.Size(219, 39);
            // 
            // baudBox
            // 
            this.baudBox.Location = new System.Drawing.Point(158, 446);
            // 
            // parityBox
            // 
            this.parityBox.Location = new System.Drawing.Point(158, 522);
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.richTextBoxEx1.Location = new System.Drawing.Point(442, 177);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.Size = new System.Drawing.Size(328, 145);
            this.richTextBoxEx1.TabIndex = 50;
            this.richTextBoxEx1.Text = "";
            this.toolTip1.SetToolTip(this.richTextBoxEx1, "Click here to set presetter format");
            this.richTextBoxEx1.Click += new System.EventHandler(this.richTextBoxEx1_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.WriteTimeout = 500;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // serialPort2
            // 
            this.serialPort2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2_DataReceived);
            // 
            // PresetterBttn
            // 
            this.PresetterBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.PresetterBttn.AutoAlignText = true;
            this.PresetterBttn.BackColor = System.Drawing.Color.Transparent;
            this.PresetterBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PresetterBttn.DrawHeigth = 52;
            this.PresetterBttn.DrawingX = 13;
            this.PresetterBttn.DrawingY = 49;
            this.PresetterBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.PresetterBttn.DrawWidth = 78;
            this.PresetterBttn.EdgeColor = System.Drawing.Color.Black;
            this.PresetterBttn.FlashOn = false;
            this.PresetterBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PresetterBttn.Location = new System.Drawing.Point(881, 501);
            this.PresetterBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.PresetterBttn.Name = "PresetterBttn";
            this.PresetterBttn.OffFillColor = System.Drawing.Color.Red;
            this.PresetterBttn.OffText = "OFF";
            this.PresetterBttn.OffTextX = 22;
            this.PresetterBttn.OffTextY = 59;
            this.PresetterBttn.On = false;
            this.PresetterBttn.OnFillColor = System.Drawing.Color.Lime;
            this.PresetterBttn.OnText = "ON";
            this.PresetterBttn.OnTextX = 28;
            this.PresetterBttn.OnTextY = 59;
            this.PresetterBttn.ShowText = true;
            this.PresetterBttn.Size = new System.Drawing.Size(110, 111);
            this.PresetterBttn.TabIndex = 181;
            this.PresetterBttn.TextColor = System.Drawing.Color.Yellow;
            this.PresetterBttn.Thickness = 0F;
            this.PresetterBttn.Click += new System.EventHandler(this.Presetterpic_Click);
            // 
            // ScannerBttn
            // 
            this.ScannerBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.ScannerBttn.AutoAlignText = false;
            this.ScannerBttn.BackColor = System.Drawing.Color.Transparent;
            this.ScannerBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScannerBttn.DrawHeigth = 52;
            this.ScannerBttn.DrawingX = 13;
            this.ScannerBttn.DrawingY = 49;
            this.ScannerBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.ScannerBttn.DrawWidth = 78;
            this.ScannerBttn.EdgeColor = System.Drawing.Color.Black;
            this.ScannerBttn.FlashOn = false;
            this.ScannerBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScannerBttn.Location = new System.Drawing.Point(881, 618);
            this.ScannerBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ScannerBttn.Name = "ScannerBttn";
            this.ScannerBttn.OffFillColor = System.Drawing.Color.Red;
            this.ScannerBttn.OffText = "OFF";
            this.ScannerBttn.OffTextX = 22;
            this.ScannerBttn.OffTextY = 59;
            this.ScannerBttn.On = false;
            this.ScannerBttn.OnFillColor = System.Drawing.Color.Lime;
            this.ScannerBttn.OnText = "ON";
            this.ScannerBttn.OnTextX = 28;
            this.ScannerBttn.OnTextY = 59;
            this.ScannerBttn.ShowText = true;
            this.ScannerBttn.Size = new System.Drawing.Size(110, 111);
            this.ScannerBttn.TabIndex = 182;
            this.ScannerBttn.TextColor = System.Drawing.Color.Yellow;
            this.ScannerBttn.Thickness = 0F;
            this.ScannerBttn.Click += new System.EventHandler(this.Scannerpic_Click);
            // 
            // ScanPrstrCOM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ScannerBttn);
            this.Controls.Add(this.richTextBoxEx1);
            this.Controls.Add(this.PresetterBttn);
            this.Name = "ScanPrstrCOM";
            this.Text = "ScanPrstrCOM";
            this.Load += new System.EventHandler(this.ScanPrstrCOM_Load);
            this.DoubleClick += new System.EventHandler(this.ScanPrstrCOM_DoubleClick);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScanPrstrCOM_FormClosed);
            this.Click += new System.EventHandler(this.ScanPrstrCOM_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScanPrstrCOM_MouseMove);
            this.Controls.SetChildIndex(this.DeviceLabel, 0);
            this.Controls.SetChildIndex(this.portBox, 0);
            this.Controls.SetChildIndex(this.baudBox, 0);
            this.Controls.SetChildIndex(this.parityBox, 0);
            this.Controls.SetChildIndex(this.databitBox, 0);
            this.Controls.SetChildIndex(this.handshakeBox, 0);
            this.Controls.SetChildIndex(this.encodingBox, 0);
            this.Controls.SetChildIndex(this.stopbitBox, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.PresetterBttn, 0);
            this.Controls.SetChildIndex(this.richTextBoxEx1, 0);
            this.Controls.SetChildIndex(this.ScannerBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
