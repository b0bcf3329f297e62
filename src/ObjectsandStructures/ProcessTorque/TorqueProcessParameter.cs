using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A process as it is defined and stored: its work-order parameters, the permissions of each
    /// user level and its sequences.
    /// </summary>
    [DataContract]
    public class TorqueProcessParameter : ITorqueProcessParameter, IExtensibleDataObject
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public string Creator { get; set; }

        [DataMember]
        public int Version { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public BindingList<IWorkOrderProcessParameter> Parameters { get; set; } = new BindingList<IWorkOrderProcessParameter>();

        [DataMember]
        public BindingList<ITorquePermissions> Permissions { get; set; } = new BindingList<ITorquePermissions>();

        [DataMember]
        public BindingList<ITorqueSequenceParameter> Sequences { get; set; } = new BindingList<ITorqueSequenceParameter>();

        /// <summary>
        /// Empties the process. The lists are cleared in place, because views hold their
        /// ListChanged.
        /// </summary>
        public void Clear()
        {
            Id = 0;
            Name = null;
            DateCreated = default(DateTime);
            Creator = null;
            Version = 0;
            Parameters.Clear();
            Permissions.Clear();
            Sequences.Clear();
        }

        public void Dispose()
        {
            Clear();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
