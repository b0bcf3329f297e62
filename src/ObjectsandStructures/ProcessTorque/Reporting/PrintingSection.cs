/*
 * Abstract base for a printable report section, holding its heading list and its print-progress
 * and orientation flags. The constructor starts Headings as an empty list, and Validate accepts
 * every section.
 */
using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public abstract class PrintingSection : IPrintingSection
    {
        public List<IPrintingHeading> Headings { get; set; }
        public bool RepeatHeadings { get; set; }
        public bool FirstHeadingPrinted { get; set; }
        public ReportSectionsEnum SectionType { get; set; }
        public int RowsPrinted { get; set; }
        public bool IsComplete { get; set; }
        public bool LandScape { get; set; }

        public PrintingSection()
        {
            Headings = new List<IPrintingHeading>();
        }

        public bool Validate()
        {
            return true;
        }
    }

}
