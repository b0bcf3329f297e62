using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// Represents a row containing report results.
    /// </summary>
    public class ReportingResultRow : IReportingRow
    {
        public List<IReportingObject> Result { get; set; } = new List<IReportingObject>();
        /// <summary>
        /// A row counts as successful until a caller sets this to false.
        /// </summary>
        public bool Successful { get; set; } = true;
    }
}
