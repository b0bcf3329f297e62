/*
 * A report column, described by its index, header name and width.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
   public interface IReportingObjectColumn
    {
        #region Properties

        int ColumnIndex { get; set; }

        string Name { get; set; }

        int ColumnWidth { get; set; }

        #endregion Properties
    }
}
