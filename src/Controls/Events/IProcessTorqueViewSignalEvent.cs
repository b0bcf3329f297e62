/*
 * Views raise ViewComplete when they finish; UserChanged notifies them that the user has changed.
 */
using System;

namespace BatchCapture.Controls.Events
{
    public interface IProcessTorqueViewSignalEvent
    {
        event EventHandler<ProcessTorqueViewEventArgs> ViewComplete;

        void UserChanged();
    }
}
