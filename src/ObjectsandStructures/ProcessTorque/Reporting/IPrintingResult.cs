/*
 * A printed value with the column number it goes in.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IPrintingResult
    {
        #region Properties

        int Column { get; set; }

        string Value { get; set; }

        #endregion Properties
    }
}
