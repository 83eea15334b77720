/*
 * Shows text received from a machine's serial port in a rich text box, and lets the user load a
 * file into the box, save it as .txt or .SAM, or clear it. The port is configured from the Machine
 * passed to the constructor when the form loads, and closed once the form has closed.
 */
using System;
using System.IO;//To Access File
using System.Windows.Forms;
using System.IO.Ports;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
    public partial class ReceiveDataFrm : MyBaseForm
    {
        /// <summary>
        /// Source of the port name, baud rate, parity, data bits, stop bits, handshake and encoding
        /// used by IniSerialPort.
        /// </summary>
        private Machine machine;

        public ReceiveDataFrm(Machine machine)
        {
            try
            {
                this.machine = machine;
                InitializeComponent();
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }

        private void SaveBttn_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Text files(*.txt)|*.txt|SAM files(*.SAM)|*.SAM";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Writes the box's whole text to the chosen file; cancelling the dialog writes
                // nothing.
                myFunctionModel.SaveFiles(saveFileDialog1.FileName, richTextBox1.Text);
            }
        }

        private void CloseBttn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ReceiveDataFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restores the program's working directory, which the open and save dialogs can
            // change, before the form goes away.
            Directory.SetCurrentDirectory(Program.TWMDirPath);
            Exit = true;
        }

        private void ReceiveDataFrm_Load(object sender, EventArgs e)
        {
            try { IniSerialPort(); }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }
        private void IniSerialPort()
        {
            try
            {
                myFunctionModel.IniSerialPortV(serialPort1, machine.PortName, machine.BaudRate,machine.myParity,machine.DataBits,machine.myStopBits,
                    machine.myHandshake,machine.myEncoding);   
            }
            catch (Exception Exp)
            {
                // The error is logged, and the on-screen failure message appears only when the
                // port did not end up open.
                myFunctionModel.TraceLineMsg(Exp.Message);
                if (!serialPort1.IsOpen)
                { MsgLab.Text = "Failed to open Machine \"COM\" port!"; }
            }
        }
        private void ResetBttn_Click(object sender, EventArgs e)
        {
            try { richTextBox1.Text = string.Empty; }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The port is read on the serial thread (ReadLine may wait for the rest of a line);
            // only the screen updates go to the UI thread.
            RunOnUI(delegate { MsgLab.Text = ""; });
            try
            {
                while (serialPort1.BytesToRead > 0)
                {                
                    String data = serialPort1.ReadLine();
                    // data is declared inside the loop, so each queued delegate keeps its own
                    // line; a trailing carriage return is removed and the platform newline added,
                    // so a CR LF line shows as one line.
                    RunOnUI(delegate { richTextBox1.AppendText(data.TrimEnd('\r') + Environment.NewLine); });
                }
                RunOnUI(delegate { MsgLab.Text = "Transmission Completed."; });
            }
            catch
            {
                // Any exception ends the batch with this message; lines already appended stay in
                // the box.
                RunOnUI(delegate { MsgLab.Text = "Failed to transmit data!"; });
            }
        }

        private void ReceiveDataFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the port here stops further DataReceived events once the form is gone.
            serialPort1.Close();
        }

        private void OpenBttn_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Filter = "Text files(*.txt)|*.txt|SAM files(*.SAM)|*.SAM|All files(*.*)|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string FilePath = openFileDialog1.FileName;
                    // The file replaces the box's whole content, including any received data not
                    // yet saved.
                    richTextBox1.Text = myFunctionModel.GetFileContent(FilePath);
                }
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }
    }
}
