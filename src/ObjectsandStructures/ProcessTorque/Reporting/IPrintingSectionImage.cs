/*
 * An internal printing section carrying an image, its size, the data point results to show on it,
 * and a read-only AllowScaling flag.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    internal interface IPrintingSectionImage : IPrintingSection
    {
        #region Properties

        Image Image { get; set; }

        Size ImageSize { get; set; }

        bool AllowScaling { get; }

        IEnumerable<ITorqueDataPointResult> DataPointResults { get; set; }

        #endregion Properties
    }
}
