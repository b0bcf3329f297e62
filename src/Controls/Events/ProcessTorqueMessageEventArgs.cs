using System;

namespace BatchCapture.Controls.Events
{
    /// <summary>
    /// Carries the action a view asks the shell to take.
    /// </summary>
    public class ProcessTorqueMessageEventArgs : EventArgs
    {
        public ProcessTorqueMessageAction Action { get; set; }

        public ProcessTorqueMessageEventArgs(ProcessTorqueMessageAction action)
        {
            Action = action;
        }
    }
}
