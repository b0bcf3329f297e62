using System.Windows.Forms;

namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
    }
}
