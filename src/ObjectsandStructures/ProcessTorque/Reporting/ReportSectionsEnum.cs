/*
 * The kinds of section a printed report is built from.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public enum ReportSectionsEnum
    {
        GeneralInformation,

        Image,

        Results,

        Presets,

        Notes
    }
}
