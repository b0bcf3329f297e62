/*
 * The heading section of a printed report, with a branding image.
 */
using System.Drawing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingProcessHeadingSection : IPrintingSection
    {
        Image Branding { get; set; }
    }
}
