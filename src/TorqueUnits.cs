/*
 * Torque units whose XML tokens match their names. Unknown is -1, so default(TorqueUnits), which
 * is 0, is LBFT rather than Unknown.
 */
using System.Xml.Serialization;

namespace BatchCapture
{
    public enum TorqueUnits
    {
        [XmlEnum(Name = "UNKNOWN")]
        Unknown = -1,

        [XmlEnum(Name = "LBFT")]
        LBFT = 0,

        [XmlEnum(Name = "LBIN")]
        LBIN = 1,

        [XmlEnum(Name = "OZIN")]
        OZIN = 2,

        [XmlEnum(Name = "NM")]
        NM = 3,

        [XmlEnum(Name = "CNM")]
        CNM = 4,

        [XmlEnum(Name = "MKG")]
        MKG = 5,

        [XmlEnum(Name = "CMKG")]
        CMKG = 6
    }
}
