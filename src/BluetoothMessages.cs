/*
 * Declares the enumerations for capture modes, control messages and application modes, and a
 * generic helper that wraps System.Enum lookups for a type argument. BatchCaptureModes uses
 * explicit values with gaps, so an integer cast into a gap gives an undefined member;
 * Enum<T>.IsDefined can check for this first.
 */
using System;
using System.Linq;

namespace BatchCapture
{
    public enum BatchCaptureModes
    {
        unknown = 0,
        Click = 3,
        Instal = 4,
        WheelTorque = 7,
        SmartPreset = 8,
        RFID = 9,
        Programming = 10,
        PCFE = 11
    }
}

namespace BatchCapture
{
    /// <summary>
    /// used to send bt messages to app for action
    /// </summary>
    public enum BTControlMessage
    {
        Unknown,
        Information,
        Configuration,
        Lock,
        Unlock,
        ScanTag,
        ScanLoadTag,
        ListTags,
        Abort,
        ClearEprom,
        Mtorque,
        smartPreset,
        Status
    }

    public static class EnumComparison
    {
        public static class Enum<T>
        {
            /// <summary>
            /// Name matching is case-sensitive and must equal a member name exactly.
            /// </summary>
            public static bool IsDefined(string name)
            {
                return System.Enum.IsDefined(typeof(T), name);
            }
            public static bool IsDefined(T value)
            {
                return System.Enum.IsDefined(typeof(T), value);
            }

            /// <summary>
            /// Casts each underlying value to T; if T is not an enum type, System.Enum.GetValues
            /// throws.
            /// </summary>
            public static System.Collections.Generic.IEnumerable<T> GetValues()
            {
                return System.Enum.GetValues(typeof(T)).Cast<T>();
            }
        }
    }

    // Mode defines the operating mode of the BatchCapture
    public enum ApplicationMode
    {
        Standard,
        wheeltorqueOnly,
        wheeltorque,
        RFID,
        All,
        AllNologin,
        PCFE,
        ProcessTorque
    }
}
