/*
 * Extends a wrench result with duration, user name, preset id, target and just-move angles, and
 * reference torque.
 */
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque
{
    public interface ICompleteMtorqueResult : IMTorqueResult
    {
        double Duration { get; set; }
        string UserName { get; set; }
        long PresetId { get; set; }

        double TargetAngle { get; set; }

        double JustMoveAngle { get; set; }

        double ReferenceTorque { get; set; }
    }
}
