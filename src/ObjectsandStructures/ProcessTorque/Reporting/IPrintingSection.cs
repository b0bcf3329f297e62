using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IPrintingSection
    {
        #region Properties

        List<IPrintingHeading> Headings { get; set; }

        /// <summary>
        /// This value determines if the heading section should be repeated after a page brake (only applicable if the section is longer than a page
        /// </summary>
        bool RepeatHeadings { get; set; }

        bool LandScape { get; set; }

        /// <summary>
        /// FirstHeadingPrinted, RowsPrinted and IsComplete are settable state on the section, so a
        /// reused instance keeps them until reset.
        /// </summary>
        bool FirstHeadingPrinted { get; set; }

        ReportSectionsEnum SectionType { get; set; }

        int RowsPrinted { get; set; }

        bool IsComplete { get; set; }

        #endregion Properties

        #region Methods

        bool Validate();

        #endregion Methods
    }
}
