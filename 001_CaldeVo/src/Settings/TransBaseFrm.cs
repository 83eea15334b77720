/*
 * Base form for serial-port settings screens: seven combo boxes hold port, baud, parity, data
 * bits, stop bits, handshake and encoding, and on Load the port list is filled from the machine's
 * serial ports. Derived forms take a snapshot with SetOldVal, put it back with SetComBoxVal and
 * pass their mouse coordinates to TransBaseClick and TransBaseMouseMove, supplying Save, Help and
 * UpdateSavePic by override. SetCombFlag keeps programmatic selection from counting as an edit, so
 * UpdateSavePic runs only for the user's own changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public partial class TransBaseFrm : my16BttnForm
    {
        /// <summary>
        /// Snapshot of each combo box's text, taken by SetOldVal. The fields start empty, so
        /// calling SetComBoxVal before any snapshot clears every box unless the box holds an empty
        /// item.
        /// </summary>
        protected string OldPortName = string.Empty;
        protected string OldBaudRate = string.Empty;
        protected string OldParity = string.Empty;
        protected string OldDataBits = string.Empty;
        protected string OldStopBits = string.Empty;
        protected string OldHandshake = string.Empty;
        protected string OldEncoding = string.Empty;

        /// <summary>
        /// Name of the form type that region 3 returns to through ReturnFn; the field is static, so
        /// the last value set by any caller applies to every instance.
        /// </summary>
        public static string CallClassType = "";
        public TransBaseFrm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The finally block shows the save picture even when reading port names fails.
        /// </summary>
        private void TransBaseFrm_Load(object sender, EventArgs e)
        {
            try
            {
                SetPortsName();

               
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                myFunctionModel.GetNSavePic(NSavepic);
                NSavepic.Visible = true;
            }
        }

        /// <summary>
        /// Trims characters off the end of each name until IntEvaliating accepts the last one,
        /// changing the caller's array in place; a name in which no character is accepted ends up
        /// empty.
        /// </summary>
        private void CorrectPortNames(string[] ports)
        {
            // In my case all ports were like ""COM*-RS232" * = port number

            if (ports.Length > 0)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    for (int j = ports[i].Length; j > 0; j--)
                    {
                        if (myFunctionModel.IntEvaliating(ports[i].Substring(j - 1, 1)))
                            break;
                        ports[i] = ports[i].Substring(0, j - 1);
                    }
                }
            }

        }

        /// <summary>
        /// Names are appended to whatever portBox already holds.
        /// </summary>
        private void SetPortsName()
        {
            string[] ports = SerialPort.GetPortNames();

            if (ports.Length > 0)
            {
                CorrectPortNames(ports);
                foreach (string port in ports)
                {
                    portBox.Items.Add(port);
                }
            }
            else
            {
                MsgLab.Text = "No serial port available!";
            }
        }
        protected void SetOldVal()
        {
            OldPortName = portBox.Text;
            OldBaudRate = baudBox.Text;
            OldParity = parityBox.Text;
            OldDataBits = databitBox.Text;
            OldStopBits = stopbitBox.Text;
            OldHandshake = handshakeBox.Text;
            OldEncoding = encodingBox.Text;
        }
        private bool SetCombFlag = false;
        /// <summary>
        /// Steps SelectedIndex through the items, which raises SelectedIndexChanged at each step,
        /// and stops at the first item whose text equals str exactly, with case counted. With items
        /// 110, 300, 9600 and str 9600 it fires three times and stays on index 2. With no match the
        /// selection and text are cleared, and an empty list is left untouched.
        /// </summary>
        private void CmbBoxSelectedItem(ComboBox cb, string str)
        {
            if (cb.Items.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < cb.Items.Count; i++)
            {
                cb.SelectedIndex = i;

                if (str == cb.SelectedItem.ToString())
                {
                    return;
                }
            }
            cb.SelectedItem = null;
            cb.SelectedText = "";
        }
        protected virtual void Save() { }
        protected virtual void Help() { }

        /// <summary>
        /// Region 0 saves, 1 opens help, 2 exits and 3 returns to the form named by CallClassType;
        /// Save and Help do nothing unless a derived form overrides them.
        /// </summary>
        protected void TransBaseClick(int cursorX, int cursorY)
        {
            try
            {
                if (RectArray[0].IsInside(cursorX, cursorY))//Save
                {
                    Save();

                }
                else if (RectArray[1].IsInside(cursorX, cursorY))
                {
                    Help();


                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();

                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn(CallClassType);

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected void TransBaseMouseMove(int cursorX, int cursorY)
        {
            try
            {
                if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[1].IsInside(cursorX, cursorY)
                    || RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY))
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
        protected void SetComBoxVal()
        {
            // Each box is stepped through its items, so without the flag every step would call
            // UpdateSavePic.
            SetCombFlag = true;
            CmbBoxSelectedItem(portBox, OldPortName);
            CmbBoxSelectedItem(baudBox, OldBaudRate);
            CmbBoxSelectedItem(parityBox, OldParity);
            CmbBoxSelectedItem(databitBox, OldDataBits);
            CmbBoxSelectedItem(stopbitBox, OldStopBits);
            CmbBoxSelectedItem(handshakeBox, OldHandshake);
            CmbBoxSelectedItem(encodingBox, OldEncoding);
            SetCombFlag = false;
        }
        protected virtual void UpdateSavePic() { }
       
        private void SelIndexChangedFn()
        {
            if (false == SetCombFlag)
            {
               UpdateSavePic();
            }
            
        }
        /// <summary>
        /// Only the port box clears MsgLab on change, which removes for example the No serial port
        /// available message; the other boxes leave messages in place.
        /// </summary>
        private void portBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void baudBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void parityBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void databitBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void stopbitBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void handshakeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void encodingBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelIndexChangedFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

    }
}
