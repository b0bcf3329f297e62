using System;
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A job: one run of a process, or of one of its sequences as a child of that run.
    /// </summary>
    public class TorqueJob : IChildJob
    {
        public DateTime DateStarted { get; set; }

        public long Id { get; set; }

        public bool IsProcess { get; set; }

        public bool IsSequence { get; set; }

        public string OperatorName { get; set; }

        /// <summary>The Id of the process the job runs.</summary>
        public long ReferenceId { get; set; }

        public BindingList<IWorkOrderResult> WorkOrders { get; set; } = new BindingList<IWorkOrderResult>();

        public long ParentJobId { get; set; }

        public int IndexFromParent { get; set; }

        public bool IsSaved { get; set; }
    }
}
