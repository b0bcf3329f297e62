/*
 * Describes one work-order value a process asks for: its kind in JobType, a name, and whether it
 * is required. The report picks its primary work order by JobType UniqueIdentifier. IsValid checks
 * only for a non-blank name. Dispose only raises DisposedEvent for listeners and frees nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A work-order value the process asks for when a job starts, such as a serial number.
    /// </summary>
    [DataContract]
    public class WorkOrderProcessParameter : IWorkOrderProcessParameter, INotifyPropertyChanged, IExtensibleDataObject
    {
        public delegate void DisposedEventHandler(object sender, EventArgs e);

        public event DisposedEventHandler DisposedEvent;

        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public PropertyTypes JobType { get; set; }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public long ReferenceId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsRequired { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        public void Dispose()
        {
            DisposedEvent?.Invoke(this, EventArgs.Empty);
        }

        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }
    }
}
