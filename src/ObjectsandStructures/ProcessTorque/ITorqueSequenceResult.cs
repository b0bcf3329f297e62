using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;
using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueSequenceResult : ITorqueSequence
    {
        #region Properties

        /// <summary>
        /// Gets the data point results.
        /// </summary>
        /// <value>
        /// The data point results.
        /// </value>
        System.ComponentModel.BindingList<ITorqueDataPointResult> DataPoints { get; }

        /// <summary>
        /// Typed as IChildJob, so a sequence result reaches its parent through ParentJobId.
        /// </summary>
        IChildJob JobDetails { get; set; }
        /// <summary>
        /// A List, unlike IJob.WorkOrders, so changes to it raise no ListChanged.
        /// </summary>
        List<IWorkOrderResult> WorkOrders { get; set; }
        #endregion Properties
        
        IList<ITorquePermissions> Permissions { get; set; }
    }
}
