/*
 * Cell of a preset table: its text and the preset column it fills.
 */
using System;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public class ReportingPreset : IReportingPreset
    {
        public string Value { get; set; }
        public ReportingPresetColumnEnum Type { get; set; }
    }
}
