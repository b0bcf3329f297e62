using System;

namespace BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque
{
    /// <summary>
    /// One wrench reading taken on a stud of a job. It passes when every torque lies within its
    /// preset's limits.
    /// </summary>
    public class ProccesTorqueDataResult : Result, IProccesTorqueDataResult
    {
        /// <summary>The torque fills the torque, click and install readings, so each mode reports it.</summary>
        public ProccesTorqueDataResult(double torque, double angle, double justMove)
        {
            TorqueRes = new[] { torque };
            ClickRes = TorqueRes;
            InstalRes = TorqueRes;
            AngleRes = new[] { angle };
            JustMoveRes = new[] { justMove };
            Text = string.Empty;
            TransducerID = string.Empty;
            WrenchID = string.Empty;
            UserName = string.Empty;
            RecieveTime = DateTime.Now;
            WrenchTime = RecieveTime;
        }

        public IMtorquePreset Preset { get; set; }

        public double[] AngleRes { get; set; }

        public double[] ClickRes { get; set; }

        public double[] InstalRes { get; set; }

        public double[] JustMoveRes { get; set; }

        public BluetoothProtocol Protocol { get; set; }

        public double[] TorqueRes { get; set; }

        public bool Valid
        {
            get { return IsSuccess(); }
        }

        public DateTime WrenchTime { get; set; }

        public int ResultCount
        {
            get { return TorqueRes.Length; }
        }

        /// <summary>Seconds from sending the command to receiving this reading.</summary>
        public double Duration { get; set; }

        public string UserName { get; set; }

        public long PresetId { get; set; }

        public double TargetAngle { get; set; }

        public double JustMoveAngle { get; set; }

        public double ReferenceTorque { get; set; }

        public int HumanStepIndex
        {
            get { return StepIndex + 1; }
        }

        public int StepIndex { get; set; }

        public int SequenceIndex { get; set; }

        public long JobId { get; set; }

        public bool UserInvalidated { get; set; }

        public long ResultId { get; set; }

        public bool IsSuccess()
        {
            return Preset != null && new TorqueInfo(TorqueRes, Preset.TorqueMax, Preset.TorqueMin, Preset.TorqueNominal).IsSuccess;
        }
    }
}
