using System;

namespace BatchCapture
{
    /// <summary>
    /// The wrench, test and time details of a USB reading, handed to Result.
    /// </summary>
    public class ResultInfo
    {
        public TorqueUnits Units;
        public string WrenchID;
        public int TestID;
        public DateTime Wrenchtime;
        public string Text;
        public MeasurementMode Mode;

        internal ResultInfo(TorqueUnits units, string wrenchId, int testId, DateTime wrenchTime, string text, MeasurementMode mode)
        {
            Units = units;
            WrenchID = wrenchId;
            TestID = testId;
            Wrenchtime = wrenchTime;
            Text = text;
            Mode = mode;
        }
    }

    /// <summary>
    /// Angle readings and their limits, laid out like TorqueInfo.
    /// </summary>
    internal class AngleInfo
    {
        public double[] Values;
        public double Max;
        public double Min;
        public double JustMove;

        internal AngleInfo(double[] values, double max, double min, double[] justMove)
        {
            Values = values;
            Max = max;
            Min = min;
            JustMove = justMove.Length > 0 ? justMove[0] : 0;
        }
    }
}
