/*
 * Name and value pair for a single heading line.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public class ReportingSectionHeadingResult : IReportingSectionHeadingResult
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
