/*
 * Exposes the NewAction event, raised with ProcessTorqueMessageEventArgs whenever a message action
 * is requested.
 */
using System;

namespace BatchCapture.Controls.Events
{
    interface IProcessTorqueMessageEvent
    {
        event EventHandler<ProcessTorqueMessageEventArgs> NewAction;
    }
}
