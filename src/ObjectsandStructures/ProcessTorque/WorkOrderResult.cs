/*
 * Holds the value entered for one work-order parameter in one job, tied to the job by JobId and to
 * the parameter by reference. Update copies another result's fields and then raises one change
 * notice.
 */
using System;
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// The value given for one work-order parameter when a job starts.
    /// </summary>
    public class WorkOrderResult : IWorkOrderResult
    {
        public delegate void DisposedEventHandler(object sender, EventArgs e);

        public event DisposedEventHandler DisposedEvent;

        public event PropertyChangedEventHandler PropertyChanged;

        public long Id { get; set; }

        public IWorkOrderProcessParameter Parameter { get; set; }

        public string Value { get; set; }

        public DateTime DateStarted { get; set; }

        public long JobId { get; set; }

        public void Dispose()
        {
            DisposedEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Update(IWorkOrderResult workOrder)
        {
            Id = workOrder.Id;
            Parameter = workOrder.Parameter;
            Value = workOrder.Value;
            DateStarted = workOrder.DateStarted;
            JobId = workOrder.JobId;
            // A null property name tells binding listeners that every property changed, so one
            // notice covers all five copied values.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }
    }
}
