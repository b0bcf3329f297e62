using System.IO.Ports;
using System.Windows.Forms;

namespace BatchCapture
{
    /// <summary>
    /// Application-wide Bluetooth state. A paired wrench is reached as a serial port, so "no radio"
    /// means that no serial port is there.
    /// </summary>
    public static class Global
    {
        public static bool NoRadioFound { get; private set; } = SerialPort.GetPortNames().Length == 0;

        /// <summary>
        /// Looks for serial ports again and tells the user when there is still none.
        /// </summary>
        public static bool AttemptBTStart()
        {
            NoRadioFound = SerialPort.GetPortNames().Length == 0;
            if (NoRadioFound)
                MessageBox.Show("No Bluetooth wrench port found");
            return !NoRadioFound;
        }
    }
}
