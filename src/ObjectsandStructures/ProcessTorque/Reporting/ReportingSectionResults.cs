/*
 * Table section for torque results. Its columns, rows and headings start as empty lists, its flags
 * start false with RowsPrinted at zero, and Validate accepts every instance. ReportingHelper fills
 * it with one row per result, each row holding one cell per column in column order.
 */
using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// Represents a sections for the report that contains results.
    /// </summary>
    public class ReportingSectionResults : IReportingSectionList
    {
        public List<IReportingObjectColumn> Columns { get; set; } = new List<IReportingObjectColumn>();
        public List<IPrintingHeading> Headings { get; set; } = new List<IPrintingHeading>();
        public ReportSectionsEnum SectionType { get; set; }
        public List<IReportingRow> Rows { get; set; } = new List<IReportingRow>();
        public bool RepeatHeadings { get; set; }
        public int RowsPrinted { get; set; }
        public bool IsComplete { get; set; }
        public bool FirstHeadingPrinted { get; set; }
        public bool LandScape { get; set; }

        public bool Validate()
        {
            return true;
        }
    }
}
