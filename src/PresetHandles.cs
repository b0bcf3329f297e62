using System.Data;
using System.Windows.Forms;

namespace BatchCapture
{
    /// <summary>
    /// Edits the torque handles. [Handles] fills it in.
    /// </summary>
    public class PresetHandles : Form
    {
        public DataTable HandlesCollection { get; } = new DataTable();
    }
}
