/*
 * A Windows Forms screen built on TransBaseFrm that shows and edits the serial communication
 * settings (port, baud rate, parity, data bits, stop bits, handshake, encoding) of one machine,
 * chosen by MachSetup.MachNo. On load it copies that machine's current settings from the shared
 * TWformObject.Instance.machine list into the Old* strings and then calls SetComBoxVal.
 * UpdateSavePic compares the boxes with the Old* strings and hides NSavepic when any of them
 * differ. Save acts only while NSavepic is hidden: it writes an UPDATE to the Machine table keyed
 * by CNCID, and on success copies the values back into the shared machine entry and writes an
 * event log line. Mouse handlers send the one local rectangle to help and pass other points to the
 * base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using Microsoft.Win32;
using System.Management;

using System.Net.Sockets;
using System.Xml.Serialization;

using CaldeVo.Settings;
using CaldeVo.Common;
using System.ServiceProcess;

namespace CaldeVo.MachineStatus
{
	public class MachCOM : CaldeVo.Settings.TransBaseFrm
    {
        /// <summary>
        /// Used as a 1-based index: every lookup reads machine[MachNo - 1], so MachNo 3 reads the
        /// third entry.
        /// </summary>
        private int MachNo;

        private MyRectangle[] myRectArray;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only entry of myRectArray, and the hot area that the click, move and double-click
        /// handlers test first or last.
        /// </summary>
        private MyRectangle TWINRect = new MyRectangle(887, 494, 113, 232);
        private void myInitial()
        {
            myRectArray = new MyRectangle[1] { TWINRect };
            // The array is passed by ref so the helper can adjust it; Click and MouseMove index
            // myRectArray[0], so this has to run first, which Load does.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        
        public MachCOM()
        {
            InitializeComponent();

            // Read once at construction, so a later change to MachSetup.MachNo does not move an
            // open form to another machine.
            MachNo = MachSetup.MachNo;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED has Windows paint the window and its children double-buffered,
                // which cuts flicker over the background image.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void SetMachValToCom()
        {
            // The values are kept as strings so that UpdateSavePic can compare them directly with
            // the combo box text.
            OldPortName = TWformObject.Instance.machine[MachNo - 1].PortName;
            OldBaudRate = TWformObject.Instance.machine[MachNo - 1].BaudRate.ToString();
            OldParity = TWformObject.Instance.machine[MachNo - 1].myParity.ToString();
            OldDataBits = TWformObject.Instance.machine[MachNo - 1].DataBits.ToString();
            OldStopBits = TWformObject.Instance.machine[MachNo - 1].myStopBits.ToString();
            OldHandshake = TWformObject.Instance.machine[MachNo - 1].myHandshake.ToString();
            OldEncoding = myFunctionModel.myConvertEncodingToString(TWformObject.Instance.machine[MachNo - 1].myEncoding);
            // Runs only after all seven Old* fields are filled.
            SetComBoxVal();
        }
        protected virtual void SetBkgImage()
        {
            try
            {
                // A relative path, so it resolves against the process's current directory.
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\MachineStatus\XSTM-C.jpg");

            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }
        private void MachCOM_Load(object sender, EventArgs e)
        {
            try
            {
                // Load order is rectangles, then values, then the device label. The finally block
                // still loads the background image if an earlier step throws, and the error text
                // goes to MsgLab.
                myInitial();

                SetMachValToCom();

                DeviceLabel.Text = TWformObject.Instance.machine[MachNo-1].Name;
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
            finally
            {
                SetBkgImage();
            }

        }

        private void MachCOM_Click(object sender, System.EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);

                // A click inside the local rectangle opens help with the "NextVersion" key. Any
                // other point is handled by the base class.
                if (myRectArray[0].IsInside(X, Y))
                {
                    myFunctionModel.Help("NextVersion", this);
                }
                else
                {
                    TransBaseClick(X, Y);
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void MachCOM_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;

                if (myRectArray[0].IsInside(X, Y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (RectArray[1].IsInside(X, Y))
                {
                    return;
                }
                else
                {
                    TransBaseMouseMove(X, Y);

                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value cannot end the SQL string literal early, so O'Brien
        /// becomes O''Brien. A null gives an empty string.
        /// </summary>
        private static string SqlQuote(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? string.Empty : text.Replace("'", "''");
        }

        /// <summary>
        /// Every column, numeric ones included, is written as a quoted string taken straight from
        /// the box text. The parameter MachNo hides the field of the same name.
        /// </summary>
        private string CmdTextMach(int MachNo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[");
            sb.Append("Machine");
            sb.Append("] SET [Port]='");
            sb.Append(SqlQuote(portBox.Text));
            sb.Append("',[BaudRate]='");
            sb.Append(SqlQuote(baudBox.Text));
            sb.Append("',[Parity]='");
            sb.Append(SqlQuote(parityBox.Text));
            sb.Append("',[DataBits]='");
            sb.Append(SqlQuote(databitBox.Text));
            sb.Append("',[StopBits]='");
            sb.Append(SqlQuote(stopbitBox.Text));
            sb.Append("',[Handshake]='");
            sb.Append(SqlQuote(handshakeBox.Text));
            sb.Append("',[Encoding]='");
            sb.Append(SqlQuote(encodingBox.Text));
            sb.Append("' WHERE [CNCID]='");
            sb.Append(SqlQuote(TWformObject.Instance.machine[MachNo-1].CNCID));
            sb.Append("'");

            return sb.ToString();
        }
        private void SaveMachine(int MachNo)
        {
            string cmdtext = CmdTextMach(MachNo);
            int iret = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdtext);
            // Only a return of 1 counts as success. Any other value throws "Failed to save data!"
            // and leaves the shared machine entry and the log untouched.
            if (iret == 1)
            {
                // SetOldVal runs first, and the machine fields are then rebuilt from the Old*
                // strings. The shared entry therefore takes whatever SetOldVal leaves there.
                SetOldVal();
                TWformObject.Instance.machine[MachNo-1].PortName = OldPortName;
                // Strings are turned back into typed values through myConvertor and the
                // myFunctionModel converters, the reverse of the conversions in SetMachValToCom.
                TWformObject.Instance.machine[MachNo-1].BaudRate = myConvertor.ToInt32(OldBaudRate);
                TWformObject.Instance.machine[MachNo-1].myParity = myFunctionModel.myConvertToParity(OldParity);
                TWformObject.Instance.machine[MachNo-1].DataBits = myConvertor.ToInt32(OldDataBits);
                TWformObject.Instance.machine[MachNo-1].myStopBits = myFunctionModel.myConvertToStopBits(OldStopBits);
                TWformObject.Instance.machine[MachNo-1].myHandshake = myFunctionModel.myConvertToHandshake(OldHandshake);
                TWformObject.Instance.machine[MachNo-1].myEncoding = myFunctionModel.myConvertToEncoding(OldEncoding);
                StringBuilder sb = new StringBuilder();
                sb.Append("Save Machine [");
                sb.Append(myStaticVar.MachTlTypeChosen);
                sb.Append(MachNo);
                sb.Append("] communication parameters:Port name=[");
                sb.Append(OldPortName);
                sb.Append("],Baud rate =[");
                sb.Append(OldBaudRate);
                sb.Append("],Parity = [");
                sb.Append(OldParity);
                sb.Append("],DataBits =[");
                sb.Append(OldDataBits);
                sb.Append("],StopBits =[");
                sb.Append(OldStopBits);
                sb.Append("],Handshake =[");
                sb.Append(OldHandshake);
                sb.Append("],Encoding = [");
                sb.Append(OldEncoding);
                sb.Append("]");
                // The log line joins MachTlTypeChosen and MachNo inside brackets, then lists each
                // parameter as it is now stored.
                myFunctionModel.SaveEventLog(sb.ToString(),string.Empty);
            }
            else
            {
                throw (new Exception("Failed to save data!"));
            }

        }
        protected override void Save()
        {
            // A hidden NSavepic means the last UpdateSavePic found a change. If SaveMachine
            // throws, UpdateSavePic and ReturnFn are skipped and the form stays open.
            if (NSavepic.Visible == false)
            {
                SaveMachine(MachNo);

                UpdateSavePic();
                ReturnFn(CaldeVo.Settings.TransBaseFrm.CallClassType);

            }
        }
        protected override void UpdateSavePic()
        {
            // A difference in any one of the seven fields hides the indicator. The comparison is
            // exact string equality, so "9600" and "9600 " count as a change.
            if ((OldPortName != portBox.Text)
              || (OldBaudRate != baudBox.Text)
              || (OldParity != parityBox.Text)
              || (OldDataBits != databitBox.Text)
              || (OldStopBits != stopbitBox.Text)
              || (OldHandshake != handshakeBox.Text)
              || (OldEncoding != encodingBox.Text))
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }
        private void MachCOM_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);

                // A double-click inside base rectangles 0, 2 or 3, or the local rectangle, does
                // nothing. Anywhere else it minimizes the form.
                if (RectArray[0].IsInside(X, Y))
                {
                    return;
                }
                else if (RectArray[2].IsInside(X,Y))
                {
                    return;
                }
                else if (RectArray[3].IsInside(X, Y))
                {
                    return;
                }
                else if (myRectArray[0].IsInside(X,Y))
                {
                    return;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 1024 by 768 client area and wires the Load, Click, DoubleClick and MouseMove
        /// handlers above. NSavepic is wrapped in BeginInit/EndInit while this runs.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // MachCOM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "MachCOM";
            this.Text = "MachCOM";
            this.Load += new System.EventHandler(this.MachCOM_Load);
            this.DoubleClick += new System.EventHandler(this.MachCOM_DoubleClick);
            this.Click += new System.EventHandler(this.MachCOM_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MachCOM_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
