namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    /// <summary>
    /// One heading line of a printed section.
    /// </summary>
    public class PrintingHeading : IPrintingHeading
    {
        public string HeadingName { get; set; }

        public string HeadingValue { get; set; }
    }
}
