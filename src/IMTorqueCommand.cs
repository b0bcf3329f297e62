using BatchCapture.ObjectsandStructures;
using System;

namespace BatchCapture
{
    /// <summary>
    /// Mostly read-only. Consumers can set only Protocol, SendTime, TotalFastCount and PresetId, so
    /// the torque and angle limits, Mode, Units and Crc come from whoever builds the command.
    /// </summary>
    public interface IMTorqueCommand
    {
        #region Properties

        /// <summary>
        /// Gets the maximum allowed displacement angle for yield/pulse operation.
        /// </summary>
        double AngleMax { get; }

        /// <summary>
        /// Gets the minimum displacement angle for yield/pulse operation.
        /// </summary>
        double AngleMin { get; }

        /// <summary>
        /// Gets the cyclic redundancy check value for preset editing safeguards.
        /// </summary>
        int Crc { get; }

        /// <summary>
        /// Gets the command description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Value to represent the desired result for final reporting, if this value is true then angle values will be reported.
        /// </summary>
        bool IsAngle { get; }

        /// <summary>
        /// Gets the desired measurement mode of the MTorque device.
        /// </summary>
        MeasurementMode Mode { get; }

        /// <summary>
        /// Compatibility for mtorque tags
        /// </summary>
        BluetoothProtocol Protocol { get; set; }

        /// <summary>
        /// How many fasteners are to be tightened for this stud
        /// </summary>
        int FastenerCount { get; }

        /// <summary>
        /// Property SendTime: Gets the time that the command was sent from the device.
        /// </summary>
        DateTime SendTime { get; set; }

        /// <summary>
        /// Gets the numeric test id.
        /// </summary>
        int TestId { get; }

        /// <summary>
        /// Text paired with the numeric TestId; this interface enforces no format.
        /// </summary>
        string TestText { get; }

        /// <summary>
        /// Gets the maximum allowed torque value for the preset.
        /// </summary>
        double TorqueMax { get; }

        /// <summary>
        /// Gets the minimum torque value for the preset.
        /// </summary>
        double TorqueMin { get; }

        /// <summary>
        /// Gets the nominal torque value (the expected torque the preset uses.
        /// </summary>
        double TorqueNom { get; }

        /// <summary>
        /// get total number of fast counts for wheel command
        /// </summary>
        int TotalFastCount { get; set; }

        /// <summary>
        /// Gets the reference torque for reporting.
        /// </summary>
        double ReferenceTorque { get; }

        /// <summary>
        /// Gets enum value for what units the command is in.
        /// </summary>
        TorqueUnits Units { get; }

        /// <summary>
        /// Settable and long, while TestId here is a read-only int; IResult.TestId is long, so
        /// copying it back needs a cast.
        /// </summary>
        long PresetId { get; set; }

        #endregion Properties
    }
}
