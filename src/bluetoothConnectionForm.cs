using System.Windows.Forms;
using Common;

namespace BatchCapture
{
    /// <summary>
    /// Manages the Bluetooth wrench links. [Bluetooth] fills it in.
    /// </summary>
    public class bluetoothConnectionForm : Form
    {
        public bluetoothConnectionForm(bool autoConnect, BlueToothConnection target = null)
        {
        }
    }
}
