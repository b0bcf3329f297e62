/*
 * View-change event data that also carries the torque sequence to load.
 */
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Controls.Events
{
    public interface ILoadSequenceViewEventArgs : IProcessTorqueViewEventArgs
    {
        ITorqueSequenceParameter TorqueSequence { get;}
    }
}
