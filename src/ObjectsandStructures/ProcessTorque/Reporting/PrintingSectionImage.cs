/*
 * Report section that carries an image, its size and the data-point results shown on it, with the
 * same heading, progress and orientation properties as other sections. Headings starts empty and
 * Validate accepts every instance. AllowScaling has no setter or initializer, so it is always
 * false.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    class PrintingSectionImage : IPrintingSectionImage
    {
        public List<IPrintingHeading> Headings { get; set; }
        public ReportSectionsEnum SectionType { get; set; }
        public int RowsPrinted { get; set; }
        public bool RepeatHeadings { get; set; }
        public bool IsComplete { get; set; }
        public Image Image { get; set; }
        public Size ImageSize { get; set; }
        public bool AllowScaling { get; }
        public bool FirstHeadingPrinted { get; set; }
        public IEnumerable<ITorqueDataPointResult> DataPointResults { get; set; }
        public bool LandScape { get; set; }

        public PrintingSectionImage()
        {
            Headings = new List<IPrintingHeading>();
        }

        public bool Validate()
        {
            return true;
        }
    }
}
