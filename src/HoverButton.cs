using System.Windows.Forms;

namespace BatchCapture
{
    /// <summary>
    /// The flat button used on the program's screens.
    /// </summary>
    public class HoverButton : Button
    {
    }
}
