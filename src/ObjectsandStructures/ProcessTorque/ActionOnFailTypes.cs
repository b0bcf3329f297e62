using System.Xml.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// XmlEnum names are numeric text, so XML holds "0", "1" and "2"; change values and names
    /// together.
    /// </summary>
    public enum ActionOnFailTypes
    {
        /// <summary>
        /// Allow Continue
        /// </summary>
        [XmlEnum(Name = "0")]
        AllowContinue=0,

        /// <summary>
        /// Force Retry
        /// </summary>
        [XmlEnum(Name = "1")]
        ForceRetry=1,

        /// <summary>
        /// Supervisor Log In
        /// </summary>
        [XmlEnum(Name = "2")]
        SuperVisorLogIn=2
    }
}
