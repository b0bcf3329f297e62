/*
 * Headings shown at the top of a process report, numbered implicitly from 0.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public enum ReportingProcessHeadingsEnum
    {

        DateRangeOfSequences,

        ProcessName,

        ProcessVersion,

        DateOfProcessVersionCreation,

        ProcessCreator,

        PrimaryWorkOrderID,

        Operators
    }
}
