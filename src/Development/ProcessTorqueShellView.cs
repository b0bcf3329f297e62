using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace BatchCapture.Development
{
    /// <summary>
    /// The process-torque shell. [Process setup] fills it in.
    /// </summary>
    public class ProcessTorqueShellView : Form
    {
        public ProcessTorqueShellView(BindingList<BlueToothConnection> connections)
        {
        }
    }
}
