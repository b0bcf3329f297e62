using BatchCapture.ObjectsandStructures.ProcessTorque;
using System;

namespace BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque
{
    public interface IProccesTorqueMessage : IMtorque
    {
        /// <summary>
        /// Gets the process torque sequence this result is connected to
        /// </summary>
        ITorqueSequenceResult Sequence { get; }

        ITorqueDataPointResult Stud { get; }

        /// <summary>
        /// Gets the length of the completion.
        /// </summary>
        Double? CompletionLength { get; }

        /// <summary>
        /// The only settable member added here; Sequence, Stud and CompletionLength are read-only,
        /// and a null CompletionLength means no value.
        /// </summary>
        string UserName { get; set; }
    }
}
