/*
 * A printing section that lists presets under preset-typed columns, with each row a whole
 * IMtorquePreset.
 */
using System.Collections.Generic;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public interface IReportingSectionPresets : IPrintingSection
    {
        #region Properties

        List<IReportingPresetColumn> Columns { get; set; }

        List<IMtorquePreset> Rows { get; set; }

        #endregion Properties
    }
}
