/*
 * One wrench exchange: the command sent, the result received, the sender Guid, completion and
 * success flags, the wrench id and measurement mode, and an IsValid check.
 */
using System;

namespace BatchCapture
{
    public interface IMtorque
    {
        #region Properties

        bool IsComplete { get; set; }

        Guid SenderGuid { get; }

        MTorqueCommand Command { get; set; }

        IMTorqueResult Result { get; set; }

        bool IsSuccess { get; set; }

        string WrenchId { get; set; }
        
        MeasurementMode Mode { get; set; }

        #endregion Properties

        #region Methods

        bool IsValid();

        #endregion Methods
    }
}
