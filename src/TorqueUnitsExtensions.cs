/*
 * Converts torque units to and from text. GetTorqueUnits accepts several spellings per unit,
 * trying the lowercased text first and then a copy with punctuation stripped. GetString gives one
 * display form each for CMKG, MKG, CNM, NM, OZIN, LBIN and LBFT, and GetTorqueUnits maps each of
 * those back to the same unit. TorqueUnitsConverter lets code using TypeDescriptor conversion
 * render a TorqueUnits value through GetString.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace BatchCapture
{
    /// <summary>
    /// Supports conversion to string only. CanConvertFrom is not overridden, and ConvertFrom defers
    /// to the base TypeConverter.
    /// </summary>
    internal sealed class TorqueUnitsConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            // Casts value straight to TorqueUnits and ignores culture and destinationType.
            return TorqueUnitHelper.GetString((TorqueUnits)value);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }
    }
    public static class TorqueUnitHelper
    {
        /// <summary>
        /// Grabs torque unit from a string
        /// </summary>
        public static TorqueUnits GetTorqueUnits(this string units, bool isNormaised = false)
        {
            // The first pass compares the lowercased text as given, so dotted forms like "lbf.ft"
            // and "kgf.m" match here. A null string throws at ToLower.
            switch (units.ToLower())
            {
                case "cmkg":
                    return TorqueUnits.CMKG;
                case "kgf.m":
                    return TorqueUnits.MKG;
                case "kgfm":
                    return TorqueUnits.MKG;
                case "mkg":
                    return TorqueUnits.MKG;
                case "cnm":
                    return TorqueUnits.CNM;
                case "nm":
                    return TorqueUnits.NM;
                case "lbs.ft":
                    return TorqueUnits.LBFT;
                case "lb.ft":
                    return TorqueUnits.LBFT;
                case "lbft":
                    return TorqueUnits.LBFT;
                case "lbsft":
                    return TorqueUnits.LBFT;
                case "lbf.ft":
                    return TorqueUnits.LBFT;
                case "lbf.in":
                    return TorqueUnits.LBIN;
                case "lbs.in":
                    return TorqueUnits.LBIN;
                case "lbsin":
                    return TorqueUnits.LBIN;
                case "lbin":
                    return TorqueUnits.LBIN;
                case "oz.in":
                    return TorqueUnits.OZIN;
                case "ozin":
                    return TorqueUnits.OZIN;
                default:
                    // The second pass trims and strips '.', ',', spaces, '*' and '/', then retries
                    // once with isNormaised true so the recursion stops. Example: "N m" fails as
                    // "n m", becomes "nm" and returns NM. Text that still matches nothing returns
                    // Unknown.
                    if (isNormaised == false)
                    {
                        char[] toRemove = { '.', ',', ' ', '*', '/', '/' };
                        return GetTorqueUnits(units.ToLower().Trim().RemoveChars(toRemove), true);
                    }
                    return TorqueUnits.Unknown;
            }
        }

        public static string GetString(this TorqueUnits units)
        {
            // "cMkg" and "cNm" keep mixed case, which GetTorqueUnits ignores when parsing them
            // back.
            switch (units)
            {
                case TorqueUnits.CMKG:
                    return "cMkg";
                case TorqueUnits.MKG:
                    return "kgf.m";
                case TorqueUnits.CNM:
                    return "cNm";
                case TorqueUnits.NM:
                    return "Nm";
                case TorqueUnits.OZIN:
                    return "oz.in";
                case TorqueUnits.LBIN:
                    return "lbf.in";
                // LBFT has no case of its own and is covered here, as are Unknown and any unlisted
                // unit; all of them render as "lbf.ft".
                default:
                    return "lbf.ft";
            }
        }
    }
}
