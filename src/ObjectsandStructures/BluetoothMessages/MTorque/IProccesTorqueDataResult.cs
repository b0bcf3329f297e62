/*
 * A stored result placed by job, sequence and step index, with a user-invalidated flag and a
 * read-only HumanStepIndex.
 */
namespace BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque
{
    public interface IProccesTorqueDataResult : ICompleteMtorqueResult
    {
        int HumanStepIndex { get; }
        int StepIndex { get; set; }

        int SequenceIndex { get; set; }
        long JobId { get; set; }

        bool UserInvalidated { get; set; }

        long ResultId { get; set; }
    }
}
