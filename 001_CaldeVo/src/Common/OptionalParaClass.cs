using System.IO.Ports;

namespace CaldeVo.Common
{
    /// <summary>
    /// Optional arguments handed to the TWPanelFn actions: a flag and the serial port of the
    /// scanner or presetter in use.
    /// </summary>
    public class OptionalParaClass
    {
        public bool BoolVal;
        public SerialPort serialPort1;
    }
}
