using System.ComponentModel;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueSequenceParameter : ITorqueSequence
    {
        /// <summary>
        /// Gets the work order parameters.
        /// </summary>
        /// <value>
        /// The work orders.
        /// </value>
        BindingList<IWorkOrderSequenceParameter> Parameters { get; set; }

        /// <summary>
        /// Has permission boolean and permission type (user >=)
        /// </summary>
        /// <value>
        /// The permissions req
        /// </value>
        BindingList<ITorquePermissions> Permissions { get; set; }

        /// <summary>
        /// Data Points
        /// </summary>
        /// <value>
        /// The data points
        /// </value>
        BindingList<ITorqueDataPoint> DataPoints { get; set; }

        /// <summary>
        /// A stored flag, separate from the Validate() method inherited from ITorqueSequence.
        /// </summary>
        bool Valid { get; set; }
        #region Methods

        /// <summary>
        /// Takes another sequence of the same interface; implementers decide which members are
        /// copied.
        /// </summary>
        void Update(ITorqueSequenceParameter sequence);

        #endregion Methods
    }
}
