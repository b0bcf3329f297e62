/*
 * Maps report column and section enums to display text, and turns result and preset objects into
 * the cell strings shown under each column. GetReportingColumn parses a column key without regard
 * to case; the GetReportingColumnName overloads supply header text; GetReportValue and
 * GetPresetsValue each read one field per column from a result or preset. Every switch throws
 * ArgumentException for a member it has no case for, so a new enum member used in a report needs a
 * case in each method that will receive it.
 */
using System;
using System.Text;
using BatchCapture.ObjectsandStructures.BluetoothMessages;
using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque.Helpers;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public static class ReportingValueConverters
    {
        /// <summary>
        /// Lower-cases the input and matches it against fixed keys, so "TorqueMax" gives TorqueMax.
        /// Keys do not always match member names: "receivetime" maps to ReciveTime and "resultid"
        /// maps to ResultIndex. JustMove, HumanStepIndex, PresetId, PresetName and UserInvalidated
        /// have no key and cannot be parsed. A null string throws from ToLower, and any unmatched
        /// string throws ArgumentException.
        /// </summary>
        public static ReportingResultColumnEnum GetReportingColumn(string s)
        {
            switch (s.ToLower())
            {
                case "unknown":
                    return ReportingResultColumnEnum.Unknown;
                case "torquevalue":
                    return ReportingResultColumnEnum.TorqueValue;
                case "anglevalue":
                    return ReportingResultColumnEnum.AngleValue;
                case "torquemin":
                    return ReportingResultColumnEnum.TorqueMin;
                case "torquenom":
                    return ReportingResultColumnEnum.TorqueNom;
                case "torquemax":
                    return ReportingResultColumnEnum.TorqueMax;
                case "anglelow":
                    return ReportingResultColumnEnum.AngleLow;
                case "anglehigh":
                    return ReportingResultColumnEnum.AngleHigh;
                case "operator":
                    return ReportingResultColumnEnum.Operator;
                case "units":
                    return ReportingResultColumnEnum.Units;
                case "stepid":
                    return ReportingResultColumnEnum.StepId;
                case "receivetime":
                    return ReportingResultColumnEnum.ReciveTime;
                case "duration":
                    return ReportingResultColumnEnum.Duration;
                case "sendtime":
                    return ReportingResultColumnEnum.SendTime;
                case "transducerid":
                    return ReportingResultColumnEnum.TransducerId;
                case "bluetoothid":
                    return ReportingResultColumnEnum.BluetoothId;
                case "resultid":
                    return ReportingResultColumnEnum.ResultIndex;
                case "mode":
                    return ReportingResultColumnEnum.Mode;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Header text for a result column. Unknown, and any member not listed, throws
        /// ArgumentException. Several labels are short forms: TorqueMin gives "Tmin", AngleHigh
        /// gives "Amax", and PresetName gives just "Name".
        /// </summary>
        public static string GetReportingColumnName(this ReportingResultColumnEnum column)
        {
            switch (column)
            {
                case ReportingResultColumnEnum.TorqueValue:
                    return "Torque";
                case ReportingResultColumnEnum.AngleValue:
                    return "Angle";
                case ReportingResultColumnEnum.JustMove:
                    return "JustMove";
                case ReportingResultColumnEnum.TorqueMin:
                    return "Tmin";
                case ReportingResultColumnEnum.TorqueNom:
                    return "Tnom";
                case ReportingResultColumnEnum.TorqueMax:
                    return "Tmax";
                case ReportingResultColumnEnum.AngleLow:
                    return "Amin";
                case ReportingResultColumnEnum.AngleHigh:
                    return "Amax";
                case ReportingResultColumnEnum.Operator:
                    return "Operator";
                case ReportingResultColumnEnum.Units:
                    return "Units";
                case ReportingResultColumnEnum.StepId:
                    return "Step Index";
                case ReportingResultColumnEnum.HumanStepIndex:
                    return "Step";
                case ReportingResultColumnEnum.ReciveTime:
                    return "Received at";
                case ReportingResultColumnEnum.Duration:
                    return "Duration (s)";
                case ReportingResultColumnEnum.SendTime:
                    return "Time sent";
                case ReportingResultColumnEnum.TransducerId:
                    return "Transducer ID";
                case ReportingResultColumnEnum.BluetoothId:
                    return "Wrench Id";
                case ReportingResultColumnEnum.Mode:
                    return "Mode";
                case ReportingResultColumnEnum.ResultIndex:
                    return "Result Index";
                case ReportingResultColumnEnum.PresetId:
                    return "Preset Id";
                case ReportingResultColumnEnum.PresetName:
                    return "Name";
                case ReportingResultColumnEnum.UserInvalidated:
                    return "Validity";
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Reads one field of a result as text, using each field's plain ToString unless a format
        /// is given.
        /// </summary>
        public static string GetReportValue(this ReportingResultColumnEnum col, IProccesTorqueDataResult result)
        {
            switch (col)
            {
                // Torque is the first element of the array that matches the mode: ClickRes for
                // Click, InstalRes for Install, and TorqueRes for every other mode. The chosen
                // array must be non-null and non-empty, or the index access throws.
                case ReportingResultColumnEnum.TorqueValue:

                    if (result.Mode == MeasurementMode.Click)
                    {
                        return result.ClickRes[0].ToString();
                    }
                    
                    if (result.Mode == MeasurementMode.Install)
                    {
                        return result.InstalRes[0].ToString();
                    }

                    {
                        return result.TorqueRes[0].ToString();
                    }
                case ReportingResultColumnEnum.AngleValue:
                    // A null angle array gives an empty cell; otherwise the first angle is shown.
                    if (result.AngleRes == null)
                    {
                        return string.Empty;
                    }
                    return result.AngleRes[0].ToString();
                case ReportingResultColumnEnum.TorqueMin:
                    // The preset columns read result.Preset, which PrintProcess assigns from the
                    // data point before calling here.
                    return result.Preset.TorqueMin.ToString();
                case ReportingResultColumnEnum.TorqueNom:
                    return result.Preset.TorqueNominal.ToString();
                case ReportingResultColumnEnum.TorqueMax:
                    return result.Preset.TorqueMax.ToString();
                case ReportingResultColumnEnum.AngleLow:
                    return result.Preset.AngleMin.ToString();
                case ReportingResultColumnEnum.AngleHigh:
                    return result.Preset.AngleMax.ToString();
                case ReportingResultColumnEnum.Operator:
                    return result.UserName;
                case ReportingResultColumnEnum.Units:
                    // Units and Mode are rendered through a GetString extension, not the enum
                    // member name.
                    return result.Units.GetString();
                case ReportingResultColumnEnum.StepId:
                    return result.StepIndex.ToString();
                case ReportingResultColumnEnum.HumanStepIndex:
                    return result.HumanStepIndex.ToString();
                case ReportingResultColumnEnum.ReciveTime:
                    // "G" is the current culture's general pattern: short date followed by long
                    // time.
                    return result.RecieveTime.ToString("G");
                case ReportingResultColumnEnum.Duration:
                    // N1 gives one decimal place with group separators, so 1234.56 becomes 1,234.6
                    // under an en-US culture.
                    return string.Format("{0:N1}", result.Duration);
                case ReportingResultColumnEnum.SendTime:
                    // Send time is not stored but worked out as the receive time minus Duration
                    // seconds. A result received at 10:00:05 with Duration 2.5 gives 10:00:02.5,
                    // which the "G" pattern prints as 10:00:02.
                    return result.RecieveTime.AddSeconds(-result.Duration).ToString("G");
                case ReportingResultColumnEnum.TransducerId:
                    return result.TransducerID;
                case ReportingResultColumnEnum.BluetoothId:
                    return result.WrenchID.ToString();
                case ReportingResultColumnEnum.Mode:
                    return result.Mode.GetString();
                case ReportingResultColumnEnum.ResultIndex:
                    return result.ResultId.ToString();
                case ReportingResultColumnEnum.PresetId:
                    return result.PresetId.ToString();
                case ReportingResultColumnEnum.PresetName:
                    return result.Preset.Name;
                case ReportingResultColumnEnum.UserInvalidated:
                    // Maps true to "Invalid" and false to "Valid".
                    return result.UserInvalidated ? "Invalid" : "Valid";
                // Unknown is rejected explicitly, with the same result as the default case.
                case ReportingResultColumnEnum.Unknown:
                    throw new ArgumentException();
                case ReportingResultColumnEnum.JustMove:
                    // As with angle, a null JustMoveRes gives an empty cell; otherwise its first
                    // element is shown.
                    if (result.JustMoveRes == null)
                    {
                        return string.Empty;
                    }
                    return result.JustMoveRes[0].ToString();
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Reads one preset field as text. PresetId has no case here and throws ArgumentException,
        /// which is why SequenceToImageSection formats it directly.
        /// </summary>
        public static string GetPresetsValue(this ReportingPresetColumnEnum col, IMtorquePreset mtorque)
        {
            switch (col)
            {
                case ReportingPresetColumnEnum.Name:
                    return mtorque.Name;
                case ReportingPresetColumnEnum.TorqueMin:
                    return mtorque.TorqueMin.ToString();
                case ReportingPresetColumnEnum.TorqueNom:
                    return mtorque.TorqueNominal.ToString();
                case ReportingPresetColumnEnum.TorqueMax:
                    return mtorque.TorqueMax.ToString();
                case ReportingPresetColumnEnum.AngleLow:
                    return mtorque.AngleMin.ToString();
                case ReportingPresetColumnEnum.AngleHigh:
                    return mtorque.AngleMax.ToString();
                case ReportingPresetColumnEnum.Units:
                    return mtorque.Units.GetString();
                // WrenchMode and Tref have cases here and header names below, but they are not
                // among the preset columns that SequenceToImageSection prints.
                case ReportingPresetColumnEnum.WrenchMode:
                    return mtorque.Mode.GetString();
                case ReportingPresetColumnEnum.Tref:
                    return mtorque.TorqueReference.ToString();
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Header text for a preset column. These labels are longer than the result-column ones, so
        /// TorqueMin gives "Min Torque" rather than "Tmin". Members without a case throw
        /// ArgumentException.
        /// </summary>
        public static string GetReportingColumnName(this ReportingPresetColumnEnum col)
        {
            switch (col)
            {
                case ReportingPresetColumnEnum.Name:
                    return "Preset Name";
                case ReportingPresetColumnEnum.PresetId:
                    return "Preset Id";
                case ReportingPresetColumnEnum.TorqueMin:
                    return "Min Torque";
                case ReportingPresetColumnEnum.TorqueNom:
                    return "Nom Torque";
                case ReportingPresetColumnEnum.TorqueMax:
                    return "Max Torque";
                case ReportingPresetColumnEnum.AngleLow:
                    return "Min Angle";
                case ReportingPresetColumnEnum.AngleHigh:
                    return "Max Angle";
                case ReportingPresetColumnEnum.Units:
                    return "Torque Units";
                case ReportingPresetColumnEnum.WrenchMode:
                    return "Wrench Mode";
                case ReportingPresetColumnEnum.Tref:
                    return "Reference Torque";
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Display title for a report section type. The Image section is titled "Sequence", and any
        /// unlisted member throws ArgumentException.
        /// </summary>
        public static string GetName(this ReportSectionsEnum section)
        {
            switch (section)
            {
                case ReportSectionsEnum.GeneralInformation:
                    return "Process Information";
                case ReportSectionsEnum.Image:
                    return "Sequence";
                case ReportSectionsEnum.Results:
                    return "Results";
                case ReportSectionsEnum.Presets:
                    return "Presets";
                case ReportSectionsEnum.Notes:
                    return "Notes";
                default:
                    throw new ArgumentException();
            }
        }
    }
}
