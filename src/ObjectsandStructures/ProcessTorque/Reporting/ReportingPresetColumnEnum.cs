/*
 * Preset report columns with fixed values; Unknown is 0, the default, and Tref is 10.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public enum ReportingPresetColumnEnum
    {
        Unknown = 0,

        Name = 1,

        TorqueMin = 2,

        TorqueNom = 3,

        TorqueMax = 4,

        AngleLow = 5,

        AngleHigh = 6,

        Units = 7,

        PresetId = 8,

        WrenchMode = 9,

        Tref = 10
    }
}
