/*
 * A started job: start date, id, operator, reference id, IsProcess and IsSequence flags, and
 * work-order results in a BindingList, which raises ListChanged so bound controls can follow
 * edits.
 */
using System;
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface IJob
    {
        #region Properties

        DateTime DateStarted { get; set; }

        long Id { get; set; }

        bool IsProcess { get; set; }

        bool IsSequence { get; set; }

        string OperatorName { get; set; }

        long ReferenceId { get; set; }

        BindingList<IWorkOrderResult> WorkOrders { get; set; }

        #endregion Properties
    }
}
