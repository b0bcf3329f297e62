/*
 * A value entered for a work-order parameter within a job, with its start date and job id. Its
 * DisposedEvent delegate type is nested in WorkOrderResult; Update takes another IWorkOrderResult,
 * and PropertyChanged reports edits.
 */
using System;
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface IWorkOrderResult
    {
        #region Properties

        long Id { get; set; }

        IWorkOrderProcessParameter Parameter { get; set; }

        string Value { get; set; }

        System.DateTime DateStarted { get; set; }

        long JobId { get; set; }

        #endregion Properties

        #region Events

        event WorkOrderResult.DisposedEventHandler DisposedEvent;

        event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

        void Dispose();

        void Update(IWorkOrderResult workOrder);

        #endregion Methods
    }
}
