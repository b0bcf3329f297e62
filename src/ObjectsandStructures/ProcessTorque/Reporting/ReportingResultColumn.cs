/*
 * Header of a results-table column, with its index and width. Reading Name while it is null or
 * empty fills it from Type through GetReportingColumnName and caches it, so assigning an empty
 * string makes the next read fall back to the default header. A Type without a name case, such as
 * Unknown, makes that read throw ArgumentException.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public class ReportingResultColumn : IReportingResultColumn
    {
        public ReportingResultColumnEnum Type { get; set; } = default(ReportingResultColumnEnum);
        private string _name;
        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(_name))
                {
                    //get the name of the column using the column type
                    _name = Type.GetReportingColumnName();
                }
                return _name;
            }
            
            set { _name = value; } 
        } 

        public int ColumnIndex { get; set; }
        public int ColumnWidth { get; set; }

        public ReportingResultColumn()
        {
            
        }

        public ReportingResultColumn(ReportingResultColumnEnum column)
        {
            Type = column;
            Name = column.GetReportingColumnName();
        }
    }
}
