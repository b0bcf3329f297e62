using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// Columns use the base column type, so preset and result columns can share one list.
    /// </summary>
    public interface IReportingSectionList : IPrintingSection
    {
        #region Properties

        /// <summary>
        /// please the headings for the results
        /// </summary>
        List<IReportingObjectColumn> Columns { get; set; }

        /// <summary>
        /// rows of objects added so we can have one header with multiple rows
        /// </summary>
        List<IReportingRow> Rows { get; set; }

        #endregion Properties
    }
}
