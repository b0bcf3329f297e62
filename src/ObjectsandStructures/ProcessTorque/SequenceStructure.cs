/*
 * Whether sequences are arranged flat or as a hierarchy.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public enum SequenceStructure
    {
        Flat,
        Hierarchy
    }
}
