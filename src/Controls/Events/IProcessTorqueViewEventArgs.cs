/*
 * Event data naming the next view to show and whether the step succeeded.
 */
using BatchCapture.Development;

namespace BatchCapture.Controls.Events
{
    public interface IProcessTorqueViewEventArgs
    {
        GeneralTorqueViewsEnum NewView { get; set; }

        bool Successful { get; set; }
    }
}
