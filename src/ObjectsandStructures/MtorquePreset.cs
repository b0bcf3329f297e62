using System.Drawing;

namespace BatchCapture.ObjectsandStructures
{
    /// <summary>
    /// A preset of the M-Torque wrench: the torque window of Preset with the measurement mode,
    /// fastener count and the id the wrench knows it by.
    /// </summary>
    public class MtorquePreset : Preset, IMtorquePreset
    {
        public int FastenerCnt { get; set; }
        public bool IsChanged { get; set; }
        public MeasurementMode Mode { get; set; }
        public long PresetId { get; set; }
        public string TagID { get; set; }
        public BluetoothProtocol Protocol { get; set; }
        public Color Color { get; set; }
        public Size IconSize { get; set; }

        public MtorquePreset()
        {
        }

        public MtorquePreset(Preset basePreset, MeasurementMode mode, int fastenerCnt)
            : base(basePreset.TorqueMin, basePreset.TorqueNominal, basePreset.TorqueMax, basePreset.AngleMin, basePreset.AngleMax,
                basePreset.Units, basePreset.PresetNumber, basePreset.Name)
        {
            AngleNominal = basePreset.AngleNominal;
            TorqueReference = basePreset.TorqueReference;
            Mode = mode;
            FastenerCnt = fastenerCnt;
        }

        /// <summary>The preset command the wrench is sent for this preset.</summary>
        public string ToMtorqueString()
        {
            return new SmartPresetCommand((int)PresetId, Name, 0).TestText;
        }

        public void Update(IMtorquePreset pre)
        {
            AngleEnabled = pre.AngleEnabled;
            AngleMax = pre.AngleMax;
            AngleNominal = pre.AngleNominal;
            AngleMin = pre.AngleMin;
            Name = pre.Name;
            TorqueMax = pre.TorqueMax;
            TorqueMin = pre.TorqueMin;
            TorqueNominal = pre.TorqueNominal;
            Units = pre.Units;
            TorqueReference = pre.TorqueReference;
            FastenerCnt = pre.FastenerCnt;
            Mode = pre.Mode;
            PresetId = pre.PresetId;
            TagID = pre.TagID;
            Protocol = pre.Protocol;
            Color = pre.Color;
            IconSize = pre.IconSize;
            IsChanged = true;
            OnPropertyChanged(nameof(Name));
        }

        /// <summary>A named preset whose nominal lies inside its valid torque window.</summary>
        public bool Validate()
        {
            return IsValid() && !string.IsNullOrWhiteSpace(Name) && TorqueMin <= TorqueNominal && TorqueNominal <= TorqueMax;
        }

        /// <summary>Bindings to IMtorquePreset cannot see the inherited Name, so lists show it here.</summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
