/*
 * A work-order parameter that also records its sequence index.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface IWorkOrderSequenceParameter : IWorkOrderProcessParameter
    {
        int SequenceIndex { get; set; }
    }
}
