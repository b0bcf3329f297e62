/*
 * A process definition: BindingLists of work-order parameters, permissions and sequence
 * parameters, plus a Clear method.
 */
using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueProcessParameter : ITorqueProcess
    {
        BindingList<IWorkOrderProcessParameter> Parameters { get; set; }

        BindingList<ITorquePermissions> Permissions { get; set; }

        BindingList<ITorqueSequenceParameter> Sequences { get; set; }

        #region Methods

        void Clear();

        #endregion Methods
    }
}
