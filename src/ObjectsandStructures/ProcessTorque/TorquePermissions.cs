/*
 * Holds, for one user level, the action taken on a failed tightening, how critical a sequence is,
 * and whether earlier studs may be retried or studs done out of order. Its extension data keeps
 * unknown stored members through a load and save.
 */
using System.Runtime.Serialization;
using BatchCapture.User;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// What one user level may do while tightening a process.
    /// </summary>
    [DataContract]
    public class TorquePermissions : ITorquePermissions, IExtensibleDataObject
    {
        [DataMember]
        public ActionOnFailTypes ActionOnFail { get; set; }

        [DataMember]
        public SequenceCriticalEnum SequenceCritical { get; set; }

        [DataMember]
        public Permissions UserLevel { get; set; }

        [DataMember]
        public bool RetryPreviousStuds { get; set; }

        [DataMember]
        public bool AllowOutOfOrderStuds { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
