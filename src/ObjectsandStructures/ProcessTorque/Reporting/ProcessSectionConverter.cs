/*
 * Gives the label and the text of each process-report heading, both chosen by the same
 * ReportingProcessHeadingsEnum value for a job's process result. Values come from the process's
 * own fields, from its job's work orders, or from every result gathered across all sequences and
 * studs. Any enum value not named in a switch falls to the default branch, which both methods
 * treat as the creator heading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// The name and value of each heading of a process report.
    /// </summary>
    internal static class ProcessSectionConverter
    {
        internal static string GetProcessHeadingName(ReportingProcessHeadingsEnum heading, ITorqueProcessResult process)
        {
            switch (heading)
            {
                case ReportingProcessHeadingsEnum.PrimaryWorkOrderID:
                    // The label is the chosen work order's parameter name, so it can differ from
                    // job to job. "Work Order" is used when there is no work order or it has no
                    // parameter.
                    var workOrder = PrimaryWorkOrder(process);
                    return workOrder?.Parameter?.Name ?? "Work Order";
                case ReportingProcessHeadingsEnum.DateRangeOfSequences:
                    return "Dates";
                case ReportingProcessHeadingsEnum.Operators:
                    return "Operators";
                case ReportingProcessHeadingsEnum.ProcessName:
                    return "Process Name";
                case ReportingProcessHeadingsEnum.ProcessVersion:
                    return "Version";
                case ReportingProcessHeadingsEnum.DateOfProcessVersionCreation:
                    return "Version Created";
                default:
                    return "Created By";
            }
        }

        internal static string GetProcessHeadingValue(ReportingProcessHeadingsEnum heading, ITorqueProcessResult process, IFormatProvider format)
        {
            switch (heading)
            {
                case ReportingProcessHeadingsEnum.PrimaryWorkOrderID:
                    return PrimaryWorkOrder(process)?.Value ?? string.Empty;
                case ReportingProcessHeadingsEnum.DateRangeOfSequences:
                    // Times come from every result, user-invalidated ones included, since Results
                    // does not filter. With no results the text is empty. Otherwise it is the
                    // earliest and latest time in the "g" pattern of format, joined by " - ".
                    var times = Results(process).Select(r => r.RecieveTime).ToList();
                    if (times.Count == 0)
                        return string.Empty;
                    return times.Min().ToString("g", format) + " - " + times.Max().ToString("g", format);
                case ReportingProcessHeadingsEnum.Operators:
                    // Distinct keeps first-seen order, so names follow sequence, stud and then
                    // result order. A null name joins as an empty entry.
                    return string.Join(", ", Results(process).Select(r => r.UserName).Distinct());
                case ReportingProcessHeadingsEnum.ProcessName:
                    return process.Name ?? string.Empty;
                case ReportingProcessHeadingsEnum.ProcessVersion:
                    return process.Version.ToString(format);
                case ReportingProcessHeadingsEnum.DateOfProcessVersionCreation:
                    return process.DateCreated.ToString("d", format);
                default:
                    return process.Creator ?? string.Empty;
            }
        }

        /// <summary>The first work order of a unique identifier, else the first one.</summary>
        private static IWorkOrderResult PrimaryWorkOrder(ITorqueProcessResult process)
        {
            var workOrders = process.JobDetails?.WorkOrders;
            if (workOrders == null)
                return null;
            // An empty list yields null here, and both callers then fall back to their default
            // text.
            return workOrders.FirstOrDefault(w => w.Parameter?.JobType == PropertyTypes.UniqueIdentifier) ?? workOrders.FirstOrDefault();
        }

        private static IEnumerable<IProccesTorqueDataResult> Results(ITorqueProcessResult process)
        {
            return process.Sequences.SelectMany(s => s.DataPoints).SelectMany(p => p.Results);
        }
    }
}
