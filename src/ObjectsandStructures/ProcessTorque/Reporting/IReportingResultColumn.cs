/*
 * A report column whose Type ties it to a result field.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingResultColumn : IReportingObjectColumn
    {
        #region Properties

        ReportingResultColumnEnum Type { get; set; }

        #endregion Properties
    }
}
