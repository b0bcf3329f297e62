/*
 * Holds one command sent to a wrench: the torque and angle limits, measurement mode, protocol,
 * fastener counts, test id and text, send time, units and preset id. Every member is a plain
 * auto-property with no checks, so each reads back exactly what was last set, and unset members
 * stay zero, false or null.
 */
using System;
using BatchCapture.ObjectsandStructures;

namespace BatchCapture
{
    /// <summary>
    /// The command IMtorque.Command holds: the limits, mode and test id a wrench test is sent with.
    /// </summary>
    public class MTorqueCommand : IMTorqueCommand
    {
        public double AngleMax { get; set; }
        public double AngleMin { get; set; }
        public int Crc { get; set; }
        public string Description { get; set; }
        public bool IsAngle { get; set; }
        public MeasurementMode Mode { get; set; }
        public BluetoothProtocol Protocol { get; set; }
        public int FastenerCount { get; set; }
        public DateTime SendTime { get; set; }
        public int TestId { get; set; }
        public string TestText { get; set; }
        public double TorqueMax { get; set; }
        public double TorqueMin { get; set; }
        public double TorqueNom { get; set; }
        public int TotalFastCount { get; set; }
        public double ReferenceTorque { get; set; }
        public TorqueUnits Units { get; set; }
        public long PresetId { get; set; }
    }
}
