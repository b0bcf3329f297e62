/*
 * Measurement modes with fixed values 0 to 8. XmlEnum sets the token XmlSerializer writes, which
 * differs from the member name, and an uninitialized field reads as Unknown because it is 0.
 */
using System.Xml.Serialization;

namespace BatchCapture
{
    public enum MeasurementMode
    {
        [System.Xml.Serialization.XmlEnum(Name = "UNKNOWN")]
        Unknown = 0,

        [System.Xml.Serialization.XmlEnum(Name = "PEAK")]
        Peak = 1,

        [System.Xml.Serialization.XmlEnum(Name = "PRES")]
        Preset = 2,

        [System.Xml.Serialization.XmlEnum(Name = "CLIK")]
        Click = 3,

        [System.Xml.Serialization.XmlEnum(Name = "INS")]
        Install = 4,
        
        [System.Xml.Serialization.XmlEnum(Name = "MOVE")]
        JustMove =5,

        [System.Xml.Serialization.XmlEnum(Name = "ANG")]
        JustAngle = 6,

        [System.Xml.Serialization.XmlEnum(Name = "WHT")]
        WheelTorque = 7,
        
        [System.Xml.Serialization.XmlEnum(Name = "WTT")]
        PresetAngle = 8
    }
}
