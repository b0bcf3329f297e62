using System;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// The name and value of each heading of a process report. [Process run] fills it in.
    /// </summary>
    internal static class ProcessSectionConverter
    {
        internal static string GetProcessHeadingName(ReportingProcessHeadingsEnum heading, ITorqueProcessResult process)
        {
            throw new NotImplementedException();
        }

        internal static string GetProcessHeadingValue(ReportingProcessHeadingsEnum heading, ITorqueProcessResult process, IFormatProvider format)
        {
            throw new NotImplementedException();
        }
    }
}
