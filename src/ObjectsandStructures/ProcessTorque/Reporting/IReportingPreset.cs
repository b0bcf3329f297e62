/*
 * A report cell whose Type names its preset column.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingPreset : IReportingObject
    {
        #region Properties

        ReportingPresetColumnEnum Type { get; set; }

        #endregion Properties
    }
}
