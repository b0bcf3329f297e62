/*
 * A report column whose Type ties it to a preset field.
 */
using System;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingPresetColumn : IReportingObjectColumn
    {
        #region Properties
        ReportingPresetColumnEnum Type { get; set; }

        #endregion Properties
    }
}
