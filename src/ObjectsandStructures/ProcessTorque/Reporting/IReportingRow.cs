using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// A row of reporting result objects or labels
    /// </summary>
    public interface IReportingRow
    {
        #region Properties

        /// <summary>
        /// The labels or results
        /// </summary>
        List<IReportingObject> Result { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [successful].
        /// </summary>
        /// <value><c>true</c> if successful; otherwise, <c>false</c>.</value>
        bool Successful { get; set; }

        #endregion Properties
    }
}
