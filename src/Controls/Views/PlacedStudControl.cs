using System.Drawing;
using System.Windows.Forms;
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Controls.Views
{
    /// <summary>
    /// A stud of a tightening, drawn in its status colour. [Process run] fills it in.
    /// </summary>
    public class PlacedStudControl : UserControl
    {
        public PlacedStudControl(ITorqueDataPointResult result, Font font)
        {
        }
    }
}
