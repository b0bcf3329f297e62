/*
 * A name and value pair for a report section heading.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingSectionHeadingResult
    {
        #region Properties

        string Name { get; set; }

        string Value { get; set; }

        #endregion Properties
    }
}
