/*
 * Result report columns with explicit values 0 to 22. Unknown is 0, so an unset column reads as
 * Unknown, and the explicit numbers keep stored values fixed even if members are reordered.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public enum ReportingResultColumnEnum
    {
        Unknown = 0,

        TorqueValue = 1,

        AngleValue = 2,

        JustMove = 3,

        TorqueMin = 4,

        TorqueNom = 5,

        TorqueMax = 6,

        AngleLow = 7,

        AngleHigh = 8,

        Operator = 9,

        Units = 10,

        StepId = 11,

        ReciveTime = 12,

        Duration = 13,

        SendTime = 14,

        TransducerId = 15,

        BluetoothId = 16,

        Mode = 17,

        ResultIndex = 18,

        PresetId = 19,

        HumanStepIndex = 20,

        PresetName = 21,

        UserInvalidated = 22
    }
}
