/*
 * Common fields for any received result: mode, units, receive time, test id, text, and transducer
 * and wrench identifiers.
 */
using System;

namespace BatchCapture
{
    public interface IResult
    {
        MeasurementMode Mode { get; set; }
        DateTime RecieveTime { get; set; }
        long TestId { get; set; }
        string Text { get; set; }
        string TransducerID { get; set; }
        TorqueUnits Units { get; set; }
        string WrenchID { get; set; }
    }
}
