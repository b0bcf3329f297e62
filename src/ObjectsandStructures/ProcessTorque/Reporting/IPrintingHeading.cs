/*
 * A name and value pair printed as a report heading.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IPrintingHeading
    {
        #region Properties

        string HeadingName { get; set; }

        string HeadingValue { get; set; }

        #endregion Properties
    }
}
