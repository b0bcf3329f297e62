/*
 * A work-order field a process asks for, typed by PropertyTypes, with id, reference id, name and
 * required flag. It raises PropertyChanged and a DisposedEvent whose delegate type is nested in
 * WorkOrderProcessParameter, and exposes Dispose and IsValid.
 */
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface IWorkOrderProcessParameter
    {
        #region Properties
        PropertyTypes JobType { get; set; }
        long Id { get; set; }
        long ReferenceId { get; set; }
        string Name { get; set; }

        bool IsRequired { get; set; }

        #endregion Properties

        #region Events

        event WorkOrderProcessParameter.DisposedEventHandler DisposedEvent;

        event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

        void Dispose();

        bool IsValid();

        #endregion Methods
    }
}
