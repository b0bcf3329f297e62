/*
 * A report cell that holds only its string value.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingObject
    {
        #region Properties

        string Value { get; set; }

        #endregion Properties
    }
}
