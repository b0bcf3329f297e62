/*
 * Abstract base for one received measurement result. It holds the wrench, transducer, test, units,
 * mode, text and arrival time behind plain get/set properties. The two filling constructors check
 * the wrench ID and test ID, stamp the arrival time, and copy units, wrench ID, test ID and mode.
 * The transducer ID and text are left for the caller to set.
 */
using System;

namespace BatchCapture
{
    public abstract class Result : IResult
    {
        private long _testId;
        private string _wrenchID;
        private string _transducerID;
        private TorqueUnits _units;
        private DateTime _reciveTime;
        private string _text;
        private MeasurementMode _mode;
        public DateTime RecieveTime { get { return _reciveTime; } set { _reciveTime = value; } }
        /// <summary>
        /// torque units of the trasducer.
        /// </summary>
        public TorqueUnits Units { get { return _units; } set { _units = value; } }
        /// <summary>
        /// Wrench ID.
        /// </summary>
        public string WrenchID { get { return _wrenchID; } set { _wrenchID = value; } }
        /// <summary>
        /// Test ID.
        /// </summary>
        public long TestId { get { return _testId; } set { _testId = value; } }
        /// <summary>
        /// Transducer ID.
        /// </summary>
        public string TransducerID { get { return _transducerID; } set { _transducerID = value; } }
        public string Text { get { return _text; } set { _text = value; } }
        public MeasurementMode Mode { get { return _mode; } set { _mode = value; } }
        public Result()
        {

        }
        /// <summary>
        /// Copies from a ResultInfo; a null or empty wrench ID, or a negative test ID such as -1,
        /// throws ArgumentException before any property is set.
        /// </summary>
        public Result(ResultInfo resInf)
        {
            if (string.IsNullOrEmpty(resInf.WrenchID)) throw new ArgumentException("Null value", "Wrench ID cannot be null");
            if (resInf.TestID < 0) throw new ArgumentException("Less than zero", "Test id cannot be less than zero");
            // The arrival time is the local clock time when the object is built, not a value taken
            // from the input.
            RecieveTime = DateTime.Now;
            Units = resInf.Units;
            WrenchID = resInf.WrenchID;
            TestId = resInf.TestID;
            Mode = resInf.Mode;
        }
        /// <summary>
        /// Runs the same checks and copies as the ResultInfo constructor, but from separate
        /// arguments; the int test ID is widened into the long TestId.
        /// </summary>
        public Result(bool success, TorqueUnits units, string wrenchID,int testID, MeasurementMode mode)
        {
            if (string.IsNullOrEmpty(wrenchID)) throw new ArgumentException("Null value", "Wrench ID cannot be null");
            if (testID < 0) throw new ArgumentException("Less than zero", "Test id cannot be less than zero");
            RecieveTime = DateTime.Now;
            Units = units;
            WrenchID = wrenchID;
            TestId = testID;
            Mode = mode;
        }
    }
}
