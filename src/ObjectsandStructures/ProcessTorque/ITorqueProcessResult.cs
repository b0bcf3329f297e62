/*
 * A process being run: sequence results in a BindingList, permissions as a plain IList, job
 * details, and Clear and SaveProcess methods. With no access modifier, it is internal to the
 * assembly.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    interface ITorqueProcessResult : ITorqueProcess
    {
        BindingList<ITorqueSequenceResult> Sequences { get; set; }

        IList<ITorquePermissions> Permissions { get; set; }

        IJob JobDetails { get; set; }
        #region Methods

        void Clear();

        void SaveProcess();

        #endregion Methods
    }
}
