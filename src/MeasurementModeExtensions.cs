/*
 * Translates between capture modes, measurement modes and their display strings.
 * GetMeasurementMode maps a BatchCaptureModes value to a MeasurementMode, GetString renders a
 * MeasurementMode as text, and GetMesurementMode parses text back. Each named string GetString
 * produces parses back to its own mode once case, spaces and hyphens are ignored. Unmatched input
 * in either direction yields Unknown or "Unknown".
 */
namespace BatchCapture
{
    public static class MeasurementModeExtensions
    {
        /// <summary>
        /// Gets the equivalent MeasurementMode to a given BatchCaptureMode operation
        /// </summary>
        /// <param name="mode">The BatchCapture mode to convert</param>
        public static MeasurementMode GetMeasurementMode(this BatchCaptureModes mode)
        {
            // Both RFID and WheelTorque capture map to MeasurementMode.WheelTorque, and
            // SmartPreset maps to Preset. Any capture mode not listed yields Unknown.
            switch (mode)
            {
                case BatchCaptureModes.Click:
                    return MeasurementMode.Click;
                case BatchCaptureModes.Instal:
                    return MeasurementMode.Install;
                case BatchCaptureModes.WheelTorque:
                    return MeasurementMode.WheelTorque;
                case BatchCaptureModes.SmartPreset:
                    return MeasurementMode.Preset;
                case BatchCaptureModes.RFID:
                    return MeasurementMode.WheelTorque;
                default:
                    return MeasurementMode.Unknown;
            }
        }

        /// <summary>
        /// Gets the string representation of a MeasurementMode enum
        /// </summary>
        /// <param name="mode">The mode which is ment to be converted to a string</param>
        public static string GetString(this MeasurementMode mode)
        {
            string rStr; 
            switch (mode)
            {
                case MeasurementMode.Peak:
                    rStr = "Peak";
                    break;
                case MeasurementMode.Preset:
                    rStr = "Preset";
                    break;
                case MeasurementMode.PresetAngle:
                    // After lowercasing and dropping spaces this becomes "presettorqueandangle",
                    // the key GetMesurementMode matches.
                    rStr = "Preset Torque and Angle";
                    break;
                case MeasurementMode.Click:
                    rStr = "Click";
                    break;
                case MeasurementMode.Install:
                    rStr = "Install";
                    break;
                case MeasurementMode.JustMove:
                    rStr = "JustMove";
                    break;
                case MeasurementMode.JustAngle:
                    rStr = "JustAngle";
                    break;
                case MeasurementMode.WheelTorque:
                    rStr = "WheelTorque";
                    break;
                default:
                    rStr = "Unknown";
                    break;
            }

            return rStr;
        }

        /// <summary>
        /// Converts a given string value into a MeasurementMode enum
        /// </summary>
        /// <param name="name">The string to be converted</param>
        public static MeasurementMode GetMesurementMode(this string name, bool isNormalised = false)
        {
            // The first pass lowercases and strips spaces and hyphens, so "Just Move" and
            // "just-move" both match "justmove". A null name throws at ToLower.
            switch (name.ToLower().RemoveChars(new char[]{ ' ', '-'}))
            {
                case "peak":
                    return MeasurementMode.Peak;
                case "preset":
                    return MeasurementMode.Preset;
                case "presettorqueandangle":
                    return MeasurementMode.PresetAngle;
                case "click":
                    return MeasurementMode.Click;
                case "install":
                    return MeasurementMode.Install;
                // "instal" is also accepted, matching the spelling of BatchCaptureModes.Instal.
                case "instal": // Edge case that popped up a couple times
                    return MeasurementMode.Install;
                case "justmove":
                    return MeasurementMode.JustMove;
                case "justangle":
                    return MeasurementMode.JustAngle;
                case "wheeltorque":
                    return MeasurementMode.WheelTorque;
                default:
                    // The second pass starts again from the raw name, lowercased and trimmed, and
                    // strips '.', ',', spaces, '*' and '/'. Hyphens are kept this time. Passing
                    // true ends the recursion, so at most two passes run. Example: "Just.Move"
                    // fails the first pass as "just.move", becomes "justmove" here and returns
                    // JustMove.
                    if (isNormalised == false)
                    {
                        char[] toRemove = {'.', ',', ' ', '*', '/', '/'};
                        return GetMesurementMode(name.ToLower().Trim().RemoveChars(toRemove), true);
                    }
                    return MeasurementMode.Unknown;
            }
        }
    }
}
