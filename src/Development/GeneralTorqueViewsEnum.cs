/*
 * Identifies the application's views; the XmlEnum attributes give the four-letter token each
 * member is written as when serialized with XmlSerializer.
 */
using System.Xml.Serialization;

namespace BatchCapture.Development
{
    public enum GeneralTorqueViewsEnum
    {
        [XmlEnum(Name = "HOME")]
        HomeView,
        /// <summary>
        /// With no XmlEnum attribute, XmlSerializer writes this member as UserControl.
        /// </summary>
        UserControl,

        [XmlEnum(Name = "PROM")]
        ProcessMangament,

        [XmlEnum(Name = "PROC")]
        ProcessConfiguration,

        [XmlEnum(Name = "TIGN")]
        Tightening,

        [XmlEnum(Name = "JOBS")]
        JobSelection,

        [XmlEnum(Name = "REPT")]
        Reporting,

        [XmlEnum(Name = "WOPR")]
        WorkOrderParameter,

        [XmlEnum(Name = "SQCO")]
        SequenceConfiguration
        }
}
