namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IPrintingColumn
    {
        #region Properties

        /// <summary>
        /// the column the data should be printed in, this should be a number (1-14)
        /// </summary>
        int ColumnIndex { get; set; }

        /// <summary>
        /// Header text; this type is separate from IReportingObjectColumn.
        /// </summary>
        string Name { get; set; }

        #endregion Properties
    }
}
