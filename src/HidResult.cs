/*
 * Holds one wrench reading for a Result: the torque value with its nominal, minimum and maximum
 * limits, and, when an AngleInfo is given, the angle value with its limits and just-move figure,
 * plus the wrench time and a preset index. Each constructor copies element 0 of the info objects'
 * Values and their limits and hands the ResultInfo to the Result base. The preset-index overloads
 * chain onto the two plain constructors and then set PresetIndex.
 */
namespace BatchCapture
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;


    internal class HidResult : Result, INotifyPropertyChanged
    {

        #region Events (1)

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Properties (11)

        public double Torque { get { return _torque; } set{_torque = value;} }

        public double Angle { get { return _angle; } set{_angle = value;} }

        public double JustMove { get { return _justMove; } set{_justMove = value;} }

        /// <summary>
        /// TorqueMax reads and writes the field named _torqueHigh, and TorqueMin uses torqueMin,
        /// which has no underscore.
        /// </summary>
        public double TorqueMax { get { return _torqueHigh; } set{_torqueHigh = value;} }

        public double TorqueNom { get { return _torqueNom; } set{_torqueNom = value;} }

        public double TorqueMin { get { return torqueMin; } set{torqueMin = value;} }

        public double AngleMin { get { return _angleMin; } set{_angleMin = value;} }

        public double AngleMax { get { return _angleMax; } set{_angleMax = value;} }

        public DateTime WrenchTime { get { return _wrenchTime; } set{_wrenchTime = value;} }

        public int WrenchNo { get { return _wrenchNo; } set{_wrenchNo = value;} }

        public int PresetIndex { get { return _presetIndex; } set{_presetIndex = value;} }

        #endregion Properties

        #region Fields (11)

        private DateTime _wrenchTime;

        private double _torque;
        private double _angle;
        private double _justMove;
        private double _torqueHigh;
        private double _torqueNom;
        private double torqueMin;
        private double _angleMin;
        private double _angleMax;
        private int _wrenchNo;
        private int _presetIndex;

        #endregion Fields

        #region Constructors (4)

        /// <summary>
        /// Torque-only reading: Angle, JustMove, AngleMin and AngleMax keep their default of 0, and
        /// PresetIndex stays 0 unless the chained overload sets it. torque.Values needs at least
        /// one element, or indexing element 0 throws.
        /// </summary>
        internal HidResult(TorqueInfo torque, ResultInfo resInf)
            : base(resInf)
        {
            this.WrenchTime = resInf.Wrenchtime;
            this.Torque = torque.Values[0];
            this.TorqueNom=torque.Nom;
            this.TorqueMin=torque.Min;
            this.TorqueMax=torque.Max;
            this.Torque = torque.Values[0];
        }
        internal HidResult(TorqueInfo torque, ResultInfo resInf,int presetIndex)
            :this(torque,resInf)
        {
            this.PresetIndex=presetIndex;
        }

        /// <summary>
        /// Copies the torque the same way as the torque-only constructor, plus element 0 of
        /// angle.Values and the angle limits.
        /// </summary>
        internal HidResult(TorqueInfo torque, ResultInfo resInf, AngleInfo angle)
            : base(resInf)
        {
            this.WrenchTime = resInf.Wrenchtime;
            this.Torque = torque.Values[0];
            this.TorqueNom=torque.Nom;
            this.TorqueMin=torque.Min;
            this.TorqueMax=torque.Max;
            this.Torque = torque.Values[0];
            this.Angle = angle.Values[0];
            this.JustMove = angle.JustMove;
            this.AngleMin=angle.Min;
            this.AngleMax=angle.Max;
        }
        internal HidResult(TorqueInfo torque, ResultInfo resInf, AngleInfo angle, int presetIndex)
            :this(torque,resInf,angle)
        {
            this.PresetIndex=presetIndex;
        }

        #endregion Constructors

        #region Methods (1)
        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so a call from a
        /// property setter reports that property; with no subscriber nothing is raised.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion Methods
    }
}
