using System.Text;
using System.IO.Ports;

namespace CaldeVo
{
    public struct Presetter
    {
        public string Name;
        /// <summary>
        /// These fields mirror the settings of System.IO.Ports.SerialPort; a default struct leaves
        /// PortName and myEncoding null and BaudRate and DataBits at 0, which are not usable
        /// values.
        /// </summary>
        public string PortName;// string format, selected in ComoBox
        public int BaudRate;// int format, selected in ComoBox
        public System.IO.Ports.Parity myParity;// Parity format
        public int DataBits;// int format, selected in ComoBox
        public System.IO.Ports.StopBits myStopBits;// StopBits format, selected in ComoBox
        public System.IO.Ports.Handshake myHandshake;// Handshake format, selected in ComoBox
        public System.Text.Encoding myEncoding;// ASCII, selected in ComoBox
        /// <summary>
        /// SetOn is a separate flag from Activated; setting one does not change the other.
        /// </summary>
        public bool Activated; // 0/1, selected in Button tick / unticked
        public bool SetOn;
    }
}
