using System;
using BatchCapture.Development;

namespace BatchCapture.Controls.Events
{
    /// <summary>
    /// Names the view to show next and whether the current one finished successfully.
    /// </summary>
    public class ProcessTorqueViewEventArgs : EventArgs, IProcessTorqueViewEventArgs
    {
        public GeneralTorqueViewsEnum NewView { get; set; }

        public bool Successful { get; set; }

        public ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum newView, bool successful)
        {
            NewView = newView;
            Successful = successful;
        }
    }
}
