/*
 * A view for starting a job: it holds the chosen IJob and raises NewAction alongside the inherited
 * ViewComplete event.
 */
using BatchCapture.Controls.Events;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using System;

namespace BatchCapture.Development
{
    public interface IStartJobView : IProcessTorqueViewSignalEvent
    {
        IJob SelectedJob { get; set; }

        event EventHandler<ProcessTorqueMessageEventArgs> NewAction;
    }
}
