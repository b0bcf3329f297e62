/*
 * Hands out new, empty report parts behind their interfaces, one new object per call, so callers
 * build a report without naming the concrete reporting classes. The methods keep no state and do
 * not depend on each other. Only the two-argument CreatePrintHeading fills anything in.
 */
using BatchCapture.ObjectsandStructures.ProcessTorque.Reporting;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// The report parts ReportingHelper builds a report from.
    /// </summary>
    internal static partial class ProcessTorqueFactory
    {
        internal static IReportingProcessHeadingSection CreateReportingProcessHeading()
        {
            return new ReportingProcessHeadingSection();
        }

        internal static IPrintingHeading CreatePrintHeading()
        {
            return new PrintingHeading();
        }

        internal static IPrintingHeading CreatePrintHeading(string name, string value)
        {
            // This overload sets both heading fields at once. The parameterless one leaves them
            // null for the caller to fill.
            return new PrintingHeading { HeadingName = name, HeadingValue = value };
        }

        internal static IPrintingSectionImage CreateImageSection()
        {
            return new PrintingSectionImage();
        }

        /// <summary>
        /// This and CreateReportingSectionPresets both return IReportingSectionList, so the kind of
        /// section is fixed only by the concrete class created here.
        /// </summary>
        internal static IReportingSectionList CreatePrintingResultSection()
        {
            return new ReportingSectionResults();
        }

        /// <summary>PrintReport draws headers only for the concrete ReportingResultColumn.</summary>
        internal static IReportingResultColumn CreatePrintingResultColumn()
        {
            return new ReportingResultColumn();
        }

        internal static IReportingRow CreateReportingRow()
        {
            return new ReportingResultRow();
        }

        internal static IReportingResult CreateReportingResult()
        {
            return new ReportingResult();
        }

        internal static IReportingSectionList CreateReportingSectionPresets()
        {
            return new ReportingSectionPresets();
        }

        internal static IReportingPresetColumn CreatePrintingPresetColumn()
        {
            return new ReportingPresetColumn();
        }

        internal static IReportingPreset CreateReportingPreset()
        {
            return new ReportingPreset();
        }
    }
}
