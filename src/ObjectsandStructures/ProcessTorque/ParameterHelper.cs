/*
 * Maps two enums to the text shown for them and back. The reverse look-ups walk every enum value
 * and compare its GetString text with the one given, so a text maps back to its own value only
 * when no other value shares that text.
 */
using System;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// The text shown for the permission choices. The reverse look-ups take exactly that text.
    /// </summary>
    public static class ParameterHelper
    {
        public static string GetString(SequenceCriticalEnum value)
        {
            switch (value)
            {
                case SequenceCriticalEnum.invalidateSubsequentStuds:
                    return "Invalidate Subsequent Studs";
                // Any value other than invalidateSubsequentStuds is shown with this text.
                default:
                    return "Allow Continue";
            }
        }

        public static string GetString(ActionOnFailTypes value)
        {
            switch (value)
            {
                case ActionOnFailTypes.ForceRetry:
                    return "Force Retry";
                case ActionOnFailTypes.SuperVisorLogIn:
                    return "Supervisor Log In";
                // Any value other than ForceRetry and SuperVisorLogIn is shown as "Allow
                // Continue".
                default:
                    return "Allow Continue";
            }
        }

        public static SequenceCriticalEnum GetSequenceCritical(string text)
        {
            // Enum.GetValues returns values in the order of their underlying numbers, so when
            // several values share a text, the lowest-numbered one is returned.
            foreach (SequenceCriticalEnum value in Enum.GetValues(typeof(SequenceCriticalEnum)))
            {
                // The match is exact and case-sensitive, so "allow continue" or a trailing space
                // matches nothing.
                if (GetString(value) == text)
                    return value;
            }
            // Unknown text, null included, throws instead of falling back to a default value.
            throw new ArgumentException("Unknown sequence critical text: " + text);
        }

        public static ActionOnFailTypes GetActionOnFail(string text)
        {
            foreach (ActionOnFailTypes value in Enum.GetValues(typeof(ActionOnFailTypes)))
            {
                if (GetString(value) == text)
                    return value;
            }
            throw new ArgumentException("Unknown action on fail text: " + text);
        }
    }
}
