/*
 * Describes a wrench preset's torque limits, optional angle window and units, and formats it for a
 * message or for display. The full constructor turns angle checking on only when angleMax is
 * positive, and IsValid applies the angle window only then. UsbPreset adds the wrench's span and,
 * in one constructor, a torque reference.
 */
using System.ComponentModel;
using System.Globalization;
using BatchCapture.ObjectsandStructures;

namespace BatchCapture
{
    /// <summary>
    /// Torque and angle limits of one wrench preset, with the slot number it is stored under.
    /// </summary>
    public class Preset : IPreset
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool AngleEnabled { get; set; }
        public double AngleMax { get; set; }
        public double AngleNominal { get; set; }
        public double AngleMin { get; set; }
        public string Name { get; set; }
        public double TorqueMax { get; set; }
        public double TorqueMin { get; set; }
        public double TorqueNominal { get; set; }
        public TorqueUnits Units { get; set; }
        public double TorqueReference { get; set; }
        public int PresetNumber { get; set; }

        public Preset()
        {
        }

        public Preset(double torqueMin, double torqueNominal, double torqueMax, double angleMin, double angleMax,
            TorqueUnits units, int presetNumber, string name)
        {
            TorqueMin = torqueMin;
            TorqueNominal = torqueNominal;
            TorqueMax = torqueMax;
            AngleMin = angleMin;
            AngleMax = angleMax;
            // For example, angleMax 0 disables angle, so IsValid ignores both angle values, while
            // angleMax 45 enables it.
            AngleEnabled = angleMax > 0;
            Units = units;
            PresetNumber = presetNumber;
            Name = name;
        }

        /// <summary>
        /// A preset holds a positive maximum with the minimum not above it, and an angle window in
        /// order when angle is enabled.
        /// </summary>
        public virtual bool IsValid()
        {
            // TorqueNominal is not checked here. For example, min 10 with max 5 fails, and min 0
            // with max 5 passes.
            return TorqueMax > 0 && TorqueMin <= TorqueMax && (!AngleEnabled || AngleMin <= AngleMax);
        }

        public virtual string ToMessageString()
        {
            // Invariant culture keeps '.' as the decimal point, so commas only separate fields:
            // preset 3 with limits 10.5, 12 and 13.5 gives "3,10.5,12,13.5," followed by the units
            // text.
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}", PresetNumber, TorqueMin, TorqueNominal, TorqueMax, Units.GetString());
        }

        public override string ToString()
        {
            // This display text uses the current culture, unlike the message string, so 12.5 may
            // show with a comma as the decimal sign.
            return TorqueNominal.ToString(CultureInfo.CurrentCulture) + " " + Units.GetString();
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// A preset slot of the USB wrench. Span is the wrench's full-scale torque.
    /// </summary>
    public class UsbPreset : Preset
    {
        public double Span { get; set; }

        /// <summary>
        /// Both angles are passed as 0, so angle checking is off, and the name stays null.
        /// </summary>
        public UsbPreset(double torqueMin, double torqueNominal, double torqueMax, TorqueUnits units, int presetNumber, double span)
            : base(torqueMin, torqueNominal, torqueMax, 0, 0, units, presetNumber, null)
        {
            Span = span;
        }

        /// <summary>
        /// The parameters take angleMax before angleMin, and they are passed to the base in its
        /// min-then-max order.
        /// </summary>
        public UsbPreset(double torqueMin, double torqueNominal, double torqueMax, double angleMax, double angleMin,
            double torqueReference, TorqueUnits units, int presetNumber, double span)
            : base(torqueMin, torqueNominal, torqueMax, angleMin, angleMax, units, presetNumber, null)
        {
            TorqueReference = torqueReference;
            Span = span;
        }
    }
}
