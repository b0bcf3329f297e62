/*
 * Heading section of a report that also carries an optional branding image.
 */
using System.Drawing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public class ReportingProcessHeadingSection : PrintingSection, IReportingProcessHeadingSection
    {
        public Image Branding { get; set; }
    }
}
