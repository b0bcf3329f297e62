/*
 * Abstract base that holds one printable cell value as a string.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public abstract class ReportingObject : IReportingObject
    {
        public string Value { get; set; }
    }
}
