/*
 * Models preset torque exchanges with a wrench. SmartPresetCommand builds the outgoing command
 * text, starting with $PTRQP and ending in an XOR checksum of the description. SmartPresetResult
 * holds torque, angle, move and preset number for a reply tagged by Header. SmartPreset pairs one
 * command with one result and counts the pair valid only when their TestIds match. TorqueInfo
 * groups a set of torque readings with max, min and nominal limits and records at construction
 * whether the checked readings all fall inside those limits.
 */
using System;

namespace BatchCapture
{
    /// <summary>
    /// Pairs a preset command with the result reported for it. Either side can come first through a
    /// single-argument constructor, with the other set later through the internal fields.
    /// </summary>
    internal class SmartPreset
    {
        internal SmartPresetResult Result;
        internal SmartPresetCommand Command;
        /// <summary>
        /// Nothing in this class sets IsSuccess; it stays false until other internal code assigns
        /// it.
        /// </summary>
        public bool IsSuccess { get; internal set; }

        internal SmartPreset(SmartPresetResult res)
        {            
            this.Result = res;
        }

        internal SmartPreset(SmartPresetCommand cmd)
        {
            this.Command = cmd;
        }

        internal SmartPreset(SmartPresetCommand cmd, SmartPresetResult res)
        {
            this.Result = res;
            this.Command = cmd;
        }

        /// <summary>
        /// Valid only when both halves are present and share a TestId, e.g. a command and a result
        /// that both have TestId 7. A missing half or differing ids gives false. Both null checks
        /// are evaluated, but neither dereferences, so a null half cannot throw here.
        /// </summary>
        internal bool IsValid()
        {
            if ((this.Result != null) & (this.Command != null))
            {
                if (this.Result.TestId == this.Command.TestId)
                {
                    return true;
                }
                else return false;
            }
            else return false;
            
        }
    }

    public class SmartPresetCommand
    {
        private int _presetNumber;
        private int _testId;

        // These are labels used in formulating the preset commands
        // $PTRQP    - Preset Torque Command
        internal const string header = "$PTRQP";
        
        private string _testDescrition;
        public string TestDescription
        {
            get { return _testDescrition; }
            private set { _testDescrition = value; }
        }

        public int TestId
        {
            get { return _testId; }
            private set { _testId = value; }
        }

        public int PresetNumber
        {
            get { return _presetNumber; }
            private set { _presetNumber = value; }
        }
        
        private string _testText;
        /// <summary>
        /// TestText has a public setter, so a caller can replace the generated command text after
        /// construction.
        /// </summary>
        public string TestText { get { return _testText; } set { _testText = value; } }

        /// <summary>
        /// The three properties must be assigned before FormTestText runs, because it reads them to
        /// build the text.
        /// </summary>
        public SmartPresetCommand(int presetNumber, string testDescription, int testNumber)
        {
            this.TestId = testNumber;
            this.PresetNumber = presetNumber;
            this.TestDescription = testDescription;
            

            // Once the conditions are set, the actual text the command will be sent to the wrnech 
            // can be formed
            FormTestText();
        }

        private void FormTestText()
        {
            // Example: preset 3, description "AB" and test id 7 give $PTRQP,3,"AB",7 before the
            // checksum. The prefix is written literally and matches header.
            this.TestText = "$PTRQP," + this.PresetNumber + ",\"" + this.TestDescription + "\"," + this.TestId;
            
            // Checksum calculation
            // XOR all the characters of the description together.
            int checkSum = 0;
            // Only the description's characters are XORed, so "AB" gives 65 ^ 66 = 3 and the final
            // text is $PTRQP,3,"AB",7*3. An empty description gives *0 and a null one throws in
            // this loop.
            foreach (char ch in this.TestDescription)
            {
                checkSum ^= ch;
            }
            // Then, add checksum to the end of the command as a decimal number
            this.TestText += "*" + checkSum;
        }
    }

    

    /// <summary>
    /// Holds one preset torque reading. The mode passed to the base constructor is always Preset.
    /// </summary>
    internal class SmartPresetResult : Result 
    {
        private double _torque;
        private int _presetNumber;
        private double _angle;
        private double _justMove;

        private const MeasurementMode mode = MeasurementMode.Preset;

        // These are labels used in formulating the raw data the comes back from the wrnech 
        // $PTRQT    - Preset Torque Data
        internal const string Header = "$PTRQT";
        
        public double Torque { get { return _torque; } set { _torque = value; } }
        public double Angle { get { return _angle; } set { _angle = value; } }
        public double JustMove { get { return _justMove; } set { _justMove = value; } }
        public int PresetNumber { get { return _presetNumber; } set { _presetNumber = value; } }

        internal SmartPresetResult(bool success, TorqueUnits units, 
            string wrenchID, int testID, double torque, double angle, double justMove, int presetNumber) 
            : base(success, units, wrenchID, testID, mode)
        {
            // A negative preset number throws before any value is stored; zero is accepted.
            if (presetNumber < 0)
            {
                throw new ArgumentException("Less than zero","Preset number cannot be less than zero");
            }
            else
            {
                this.Torque = torque;
                this.PresetNumber = presetNumber;
                this.Angle = angle;
                this._justMove = justMove;
            }
        }

        /// <summary>
        /// Shorter form for replies without angle data; Angle and JustMove keep their default of 0.
        /// </summary>
        internal SmartPresetResult(bool success, TorqueUnits units,
            string wrenchID, int testID, double torque, int presetNumber)
            : base(success, units, wrenchID, testID, mode)
        {
            if (presetNumber < 0)
            {
                throw new ArgumentException("Less than zero", "Preset number cannot be less than zero");
            }
            else
            {
                this.Torque = torque;
                this.PresetNumber = presetNumber;
            }
        }

        
    }

    /// <summary>
    /// IsSuccess is computed once at construction. Later changes to the public fields or arrays do
    /// not recompute it.
    /// </summary>
    internal class TorqueInfo
    {
        /// <summary>
        /// Values can either be click or install,
        /// depending on constructor
        /// </summary>
        public double[] Values;

        /// <summary>
        /// Click values only for RFID recordings
        /// </summary>
        public double[] clickValues;

        /// <summary>
        /// Instal values only for RFID recordings
        /// </summary>
        public double[] instalValues;

        /// <summary>
        /// Constructors take these limits in the order max, min, nom.
        /// </summary>
        public double Max;
        public double Min;
        public double Nom;

        private int _resCount;
        public int ResCount
        {
            get { return _resCount; }
            set { _resCount = value; }
        }

        /// <summary>
        /// Get-only, so it can be assigned only in a constructor. The constructor that takes no
        /// readings leaves it false.
        /// </summary>
        public bool IsSuccess { get; }

        /// <summary>
        /// Runs this(values) first, so Values and ResCount are set before the limits and the range
        /// check.
        /// </summary>
        internal TorqueInfo(double[] values, double max, double min, double nom) : this(values)
        {
            Max = max;
            Min = min;
            Nom = nom;
            this.IsSuccess = true;
            // A reading passes when min <= val <= max, inclusive. Values {10, 12} with min 9 and
            // max 11 fail at 12. An empty array leaves IsSuccess true and ResCount 0.
            foreach (double val in values)
            {
                if (val > max || val < min)
                {
                    IsSuccess = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Used where min max nom not yet known
        /// </summary>
        internal TorqueInfo(double[] values)
        {
            this.Values = values;
            this.ResCount = values.Length;
        }

        /// <summary>
        /// Limits only: Values stays null, ResCount 0 and IsSuccess false.
        /// </summary>
        internal TorqueInfo(double max, double min, double nom)
        {
            this.Max = max;
            this.Min = min;
            this.Nom = nom;
        }

        /// <summary>
        /// For RFID recordings, ResCount and IsSuccess come from the install readings alone. Click
        /// readings are stored but not range-checked.
        /// </summary>
        internal TorqueInfo(double[] click, double[] instal, double max, double min, double nom) : this(max, min, nom)
        {
            this.clickValues = click;
            this.instalValues = instal;
            this.ResCount = instal.Length;
            this.IsSuccess = true;
            foreach (double val in instal)
            {
                if (val > max || val < min)
                {
                    IsSuccess = false;
                    break;
                }
            }
        }
    }
}
