/*
 * Table section that lists presets. Its columns, rows and headings start as empty lists, its flags
 * start false with RowsPrinted at zero, and Validate accepts every instance.
 * SequenceToImageSection fills it with one row per preset of a sequence.
 */
using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public class ReportingSectionPresets : IReportingSectionList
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
