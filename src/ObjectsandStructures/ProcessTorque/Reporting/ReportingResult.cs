/*
 * Cell of a results table: its text and the result column it fills.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{

    public class ReportingResult : IReportingResult
    {
        public string Value { get; set; }
        public ReportingResultColumnEnum Type { get; set; }
    }
    
}
