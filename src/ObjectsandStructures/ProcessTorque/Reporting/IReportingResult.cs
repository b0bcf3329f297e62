/*
 * A report cell whose Type names its result column.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingResult : IReportingObject
    {
        #region Properties

        ReportingResultColumnEnum Type { get; set; }

        #endregion Properties
    }
}
