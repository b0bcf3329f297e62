/*
 * Sequence critical options; XmlEnum writes them as the digits 0 and 1.
 */
using System.Xml.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public enum SequenceCriticalEnum
    {
        [XmlEnum(Name = "0")]
        allowContinue=0,
        [XmlEnum(Name = "1")]
        invalidateSubsequentStuds=1
    }
}
