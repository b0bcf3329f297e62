/*
 * Drives a torque wrench over a HID device, or over a serial port, by framing outgoing commands
 * and decoding incoming frames. WriteToHid either sends a three-byte uart command at once or
 * escapes, checksums and queues a frame in writeBuffer. CheckMessageQueue sends the head of that
 * queue in report-sized packets, and an ACK removes it and sends the next. Incoming reports go
 * through ProcessMessage and ParseMessage to ReportMessage, which checks the checksum and acts on
 * the frame's type byte. A static settings array of 16-bit words holds the wrench's settings; it
 * feeds the unit conversions and is written back by StoreConfiguration and StoreToWrench.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using HidLibrary;
using static BatchCapture.EnumComparison;
using System.IO.Ports;
using System.Text;
using BatchCapture.ObjectsandStructures;
using BatchCapture.DAL;
using System.Linq.Expressions;
using System.Collections.Specialized;
using System.Globalization;

namespace BatchCapture
{
    // this class handles communication with a wired torque wrench.
    class WiredCommunication
    {
        /// <summary>
        /// Set by ConnectWrench to the first device matching VendorId and ProductId.
        /// CloseConnection, DeviceRemovedHandler, ConnectSerialWrench and OnReport dispose it, but
        /// none of them set it back to null.
        /// </summary>
        private HidDevice _device;
        #region Constants

        /// <summary>
        /// HidDevices.Enumerate uses this pair to pick the device, and ConnectWrench takes the
        /// first match.
        /// </summary>
        private const int VendorId = 3076; //0x0C04
        private const int ProductId = 46165; //0xB455 
        /// <summary>
        /// Divisor of the raw-to-torque scaling in DisplayedTorque, ConvToADC and ConvertFromADC. A
        /// raw value maps to raw * capacity / 3300, where capacity is the settings word for the
        /// unit. With capacity 2000, raw 1650 gives 1000 and torque 1000 gives raw 1650.
        /// </summary>
        private const int uip100 = 3300;

        /// <summary>
        /// ProcessMessage compares message[1] of each incoming report with these control bytes.
        /// ASCII_STARTSEND and ASCII_STOPSEND delimit a frame, and ASCII_STOPSEND is also the seed
        /// of the XOR checksum, both when sending and when checking.
        /// </summary>
        const byte ASCII_STARTSEND = 2;
        const byte ASCII_STOPSEND = 3;
        const byte ASCII_ENDCOMS = 4;
        const byte ASCII_ENQ = 5;
        const byte ASCII_ACK = 6;
        const byte ASCII_End = 7;
        const byte ASCII_YES = 9;
        const byte ASCII_NEWLINE = 10;
        const byte ASCII_NACK = 21;
        const byte INITIATE_CONN = 25;
        const byte ASCII_CANCEL_COMS = 24;

        /// <summary>
        /// RID_RECEIVE is the second byte of every uart command that WriteToHid builds.
        /// </summary>
        const byte RID_RECEIVE = 1;
        const byte RID_TRANSMIT = 2;
        const byte RID_COMMAND = 3;
        const byte RID_RECEIVE16 = 4;
        const byte RID_RECEIVE32 = 5;
        const byte RID_RECEIVE64 = 6;
        const byte RID_TRANSMIT16 = 8;
        const byte RID_RECEIVE_SAMP = 9;
        const byte RID_RECEIVE_SAMP_15 = 11;
        const byte RID_RECEIVE_SAMP_30 = 10;
        #endregion

        // Settings offset (MSB)
        public const int TEST_OFFSET = 0;
        /// <summary>
        /// The seven unit slots match the seven entries of ToLBFT and FromLBFT and the seven words
        /// from CAP_OFFSET and from DECPOS_OFFSET. Helpers that take a unit index above 6 fall back
        /// to index 0.
        /// </summary>
        public const short N_UNITS = 7;
        /// <summary>
        /// Indexes into the settings array, one 16-bit word each. CAL_OFFSET covers 12..19,
        /// CAP_OFFSET 21..27 (capacity per unit) and DECPOS_OFFSET 28..34 (decimal places per
        /// unit). UpdateDetails reads WRENCHNO_OFFSET as 35..40 and MODEL_OFFSET and MAKE_OFFSET as
        /// five words each. The settings arrays hold 53 entries, so index 52 fits.
        /// </summary>
        public const int TORQIND_OFFSET = 2;
        public const int PRSTIND_OFFSET = 3;
        public const int MAXPRST_OFFSET = 4;
        public const int UNITS_OFFSET = 5;
        public const int MODE_OFFSET = 6;
        public const int LANG_OFFSET = 7;
        public const int TIMEOUT_OFFSET = 8;
        public const int CALDAY_OFFSET = 9;
        public const int CALYEAR_OFFSET = 10;
        public const int CALPERIOD_OFFSET = 11;
        public const int CAL_OFFSET = 12;
        public const int CAPUNITS_OFFSET = 20;
        public const int CAP_OFFSET = 21;
        public const int DECPOS_OFFSET = 28;
        public const int WRENCHNO_OFFSET = 35;
        public const int MODEL_OFFSET = 41;
        public const int MAKE_OFFSET = 46;
        public const int SND_OFFSET = 51;
        public const int NSettings = 52;

        /// <summary>
        /// Command bytes that are the first byte of a queued frame. WriteToHid drops any frame
        /// whose first byte is not in validOutput. CLEARFROMTO and EXITSPECIALMODE have the same
        /// value, so the wrench cannot tell them apart.
        /// </summary>
        internal const byte ALLOWCALIBRATION = 0x41; //Allow the wrench to be calibrated.
        internal const byte CONTINOUSDOWNLOAD = 0x43;
        internal const byte CLEARFROMTO = 0x45;    //=ReadTightenCounterPage; Erase the Range of measurements between the 2 points
        internal const byte EXITSPECIALMODE = 0x45;
        internal const byte FLEXIBLECONFIG = 0x46;
        internal const byte STORECONFIG = 0x47;
        internal const byte UPLOADFROMTO = 0x4C; //Upload and download Range of Measurements
        internal const byte RESETTODEFAULT = 0x4F;
        internal const byte STOREPRESET = 0x50;   //=WriteMode:  Store a more than 50Nm capable Preset by offering transmitting (16bit(MSB=0)) higher Torque and Angle values . Hereby the old Torque and Angle values are used for Settings.
        internal const byte CONFIGRFMASTER = 0x52;
        internal const byte WRITESETTINGS = 0x53;
        internal const byte REQUESTTORQUEINDEX = 0x55;
        internal const byte WRITESETTINGSPRESET = 0x57;
        internal const byte POWEROFF = 0x58;
        internal const byte CALDATE = 0x59;         // = WrenchType (Upper 4 Bits of Unit Byte)
        internal const byte SETDATETIME = 0x65;

        /// <summary>
        /// Type bytes of incoming frames. After ASCII_STARTSEND is removed, ReportMessage switches
        /// on them as message[0].
        /// </summary>
        private const int TorqueIn = 0x76;           //=118;  result package
        private const int EndOfInitialisationIn = 0x69;    //=105; Firmware version/language
        private const int HighestWrenchLocIn = 0x75;//=117; Highest location on the drive
        private const int SettingsIn = 0x73;       //=115; Configuration setting
        private const int LinkQualityIn = 0x72;    //=114; Receiver Signal Quality
        private const int PresetIn = 0x70;         //=112; Preset Configuration
        private const int LanguageIn = 0x6C;       //=108; Language setting package
        private const int VersionIn = 0x62;         //=98; Version Code
        private const int ConfigurationIn = 0x67; //=103; Configuration
        #region Members

        /// <summary>
        /// A queue of messages waiting to be written to the usb wrench.
        /// </summary>
        LinkedList<byte[]> writeBuffer = new LinkedList<byte[]>();
        
        // enum to define the status of the connection

        private WrenchConnectionStatus _wrenchStatus = WrenchConnectionStatus.Disconnected;
        /// <summary>
        /// Each flag from here to _bit16 mirrors one bit of ConfigValue. The MultiPreset,
        /// SinglePreset, Lone and Pk1 setters clear one another when set true.
        /// </summary>
        private bool _track = false;
        private bool _peak = false;
        private bool _multiPreset = false;  //cleared at reset
        private bool _lang = false;
        private bool _memory = false;
        private bool _Tdate = false;
        private bool _light = false;
        private bool _link = false;
        private bool _singlePreset = false;
        private bool _lone = false;
        private bool _torqueCounter = false;
        private bool _click = false;
        private bool _installed = false;
        private bool _pk1 = false;
        private bool _bit14 = false;
        private bool _bit16 = false;
        private double _justMoveAngle = 0;
        /// <summary>
        /// Eight calibration words that UpdateDetails copies from
        /// settings[CAL_OFFSET..CAL_OFFSET+7]. StoreConfiguration writes them back when the
        /// capacity table is rebuilt.
        /// </summary>
        private int[] _calibrationSettings = new int[8];
        private int _configValue = 0xfeff;
        private double _versionNumber = 0;
        private int _calibrationPeriod = 0;
        private TorqueUnits _calibrationUnits = TorqueUnits.LBFT;
        private int _highestIndex;
        private int _langIndex = 0;
        private int _unitsIndex = 0;
        private TorqueUnits _currentUnits = TorqueUnits.LBFT;
        private string _language;
        private int _inactiveTimeout = 0;
        private string _mode;
        private string _make;
        private string _model;
        private double _span = 0;
        private string _serialNumber;
        private DateTime _calibrationDate;
        private readonly int torqueCntLim;
        /// <summary>
        /// Filled from incoming preset frames by ProcessNewPreset and ProcessOldPreset, and by
        /// EditPresets. StoreToWrench looks presets up here by PresetNumber.
        /// </summary>
        public List<UsbPreset> presets = new List<UsbPreset>();
        private PCBVersion _verPCB;
        /// <summary>
        /// Counts added results in HidResults_CollectionChanged while it is zero or more. A
        /// negative value stops the counting.
        /// </summary>
        private int resCnt = 0;
        /// <summary>
        /// One flag per settings word. StoreToWrench sends a WRITESETTINGS frame for each flagged
        /// word. ConvertToSetting and some property setters raise the flags, and UpdateDetails
        /// clears all of them.
        /// </summary>
        private bool[] settingsChanged = new bool[53];
        /// <summary>
        /// Completed by the HighestIndex setter and awaited by RequestHighIndex, which swaps in a
        /// fresh one after each wait.
        /// </summary>
        private TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
        private BindingList<HidResult> _hidResults = new BindingList<HidResult>();
        /// <summary>
        /// badMessageCnt counts failures since the last ACK, while badMessageCntTotal only ever
        /// grows. ProcessMessage resets badMessageCnt and sends a newline command once it passes 5.
        /// </summary>
        private int badMessageCntTotal = 0;
        private int badMessageCnt = 0;
        private int _taskProgress;
        /// <summary>
        /// Once either flag is set, ConnectSerialWrench returns false at once.
        /// </summary>
        private bool comsPortIsDisposed;
        private bool _deviceIsDisposed;
        private bool _isFullyConnected;
        public string error;

        /// <summary>
        /// Static, so every instance shares one settings table, and the static conversion helpers
        /// read it directly. SettingsIn frames write entries by the index byte they carry, and
        /// entries 53 or higher are dropped.
        /// </summary>
        private static int[] settings = new int[53];
        /// <summary>
        /// GetMode turns indexes 0..4 into mode words 0x02, 0x04, 0x08, 0x10 and 0x20.
        /// UpdateDetails turns 4, 8, 0x10 and 0x20 back into indexes 1..4. "Preset" and "Peak" each
        /// appear twice, and a lookup by name stops at the first match.
        /// </summary>
        public static readonly string[] modeList = new string[] { "Track", "Preset", "Peak", "Preset", "Peak12", "Pulse", "CMKG" };
        /// <summary>
        /// LangIndex picks an entry from this list to set Language, so LangIndex must be 0..8.
        /// </summary>
        public static readonly string[] LangList = new string[] { "English", "French", "German", "Italian", "Spanish", "Portuguese", "Polish", "Chinese", "Russian" };
        /// <summary>
        /// Indexed by unit number. ToLBFT[i] turns a value in unit i into the unit of index 0, and
        /// FromLBFT[i] turns it back. For example, 10 in unit 3 times 0.7375936744 gives 7.3759,
        /// and 7.3759 times 1.35576 gives 10 again.
        /// </summary>
        public static readonly double[] ToLBFT = new double[] { 1, 0.08333333333, 0.0052083333333, 0.7375936744, 0.007375936744, 7.232959148, 0.07232959148 };
        public static readonly double[] FromLBFT = new double[] { 1, 12, 192, 1.35576, 135.576, 0.138256, 13.8256 };
        #endregion

        /// <summary>
        /// The WrenchStatus setter raises this with a null sender. ConnectWrench subscribes
        /// ComsStatus to it.
        /// </summary>
        public event EventHandler WrenchStatusChange;

        private int _taskCompletionValue;
        /// <summary>
        /// When true, WriteToHid and CheckMessageQueue write to comPort instead of _device.
        /// </summary>
        internal bool isSerial = false;

        internal SerialPort comPort = null;
        internal int ResCnt
        {
            // Raised by HidResults_CollectionChanged for each result added while a
            // NewCableResultEvent handler exists.
            get
            {
                return resCnt;
            }
            set
            {
                resCnt = value;
            }

        }
        internal DateTime CalibrationDate
        {
            get
            {
                return _calibrationDate;
            }

            // Marks both date words as changed, so the next StoreToWrench sends them.
            set
            {
                _calibrationDate = value;
                settingsChanged[CALDAY_OFFSET] = true;
                settingsChanged[CALYEAR_OFFSET] = true;
            }
        }

        internal double JustMoveAngle
        {
            get
            {
                return _justMoveAngle;
            }

            set
            {
                _justMoveAngle = value;
            }
        }

        internal int CalibrationPeriod
        {
            get
            {
                return _calibrationPeriod;
            }

            set
            {
                _calibrationPeriod = value;
            }
        }

        internal int[] CalibrationSettings
        {
            get
            {
                return _calibrationSettings;
            }

            set
            {
                _calibrationSettings = value;
            }
        }

        internal string Language
        {
            get
            {
                return _language;
            }

            set
            {
                _language = value;
            }
        }

        internal int InactiveTimeout
        {
            get
            {
                return _inactiveTimeout;
            }

            set
            {
                _inactiveTimeout = value;
            }
        }

        internal string Mode
        {
            get
            {
                return _mode;
            }

            set
            {
                _mode = value;
            }
        }

        internal string Make
        {
            get
            {
                return _make;
            }

            set
            {
                _make = value;
                // Marks the make words as changed. ClearInformation also goes through this setter,
                // but UpdateDetails clears all marks at its end.
                settingsChanged[MAKE_OFFSET] = true;
            }
        }

        internal string Model
        {
            get
            {
                return _model;
            }

            set
            {
                _model = value;
            }
        }

        internal double Span
        {
            get
            {
                return _span;
            }

            set
            {
                _span = value;
            }
        }

        internal string SerialNumber
        {
            get
            {
                return _serialNumber;
            }

            set
            {
                _serialNumber = value;
            }
        }

        public PCBVersion VersPCB
        {
            get
            {
                return _verPCB;
            }
            // Set only from frames handled in ReportMessage. StoreToWrench and StorePreset compare
            // it against PCBVersion values, so those checks depend on the enum's order.
            private set
            {
                _verPCB = value;
            }
        }

        internal TorqueUnits CalibrationUnits
        {
            get
            {
                return _calibrationUnits;
            }

            set
            {
                _calibrationUnits = value;
            }
        }

        internal TorqueUnits CurrentUnits
        {
            get
            {
                return _currentUnits;
            }

            set
            {
                _currentUnits = value;
            }
        }
        /// <summary>
        /// Gets/sets the Wrench Connection Status
        /// </summary>
        public WrenchConnectionStatus WrenchStatus
        {
            get { return _wrenchStatus; }
            private set
            {
                // The event fires only on a real change, so assigning the current status again
                // does nothing. ComsStatus may set the status again from inside the event, which
                // raises it a second time.
                if (value == _wrenchStatus)
                    return;
                _wrenchStatus = value;
                WrenchStatusChange(null, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Gets/sets the maximum stored location for the wrench
        /// </summary>
        internal int HighestIndex
        {
            get
            {
                return _highestIndex;
            }

            // Only the first value after a new tcs completes the task. Later values are stored but
            // wake no one until RequestHighIndex makes a fresh tcs.
            set
            {
                _highestIndex = value;
                if (!tcs.Task.IsCompleted)
                    tcs.SetResult(true);
            }
        }
        /// <summary>
        /// Gets/sets the index of the current measurement unit
        /// </summary>
        public int UnitsIndex
        {
            get
            {
                return _unitsIndex;
            }

            set
            {
                _unitsIndex = value;
            }
        }

        int LangIndex
        {
            get
            {
                return _langIndex;
            }
            // Keeps Language in step with the index. A value outside 0..8 throws
            // IndexOutOfRangeException.
            set
            {
                _langIndex = value;
                Language = LangList[value];
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench is set to track 
        /// </summary>
        public bool Track
        {
            get
            {
                return _track;
            }
            set
            {
                _track = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench is set to Peak 
        /// </summary>
        public bool Peak
        {
            get
            {
                return _peak;
            }
            set
            {
                _peak = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench is set to use a language other than English
        /// </summary>
        public bool Lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench is set to have a data memory
        /// </summary>
        public bool Memory
        {
            get
            {
                return _memory;
            }
            set
            {
                _memory = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench has time/date enabled on the display
        /// </summary>
        public bool Tdate
        {
            get
            {
                return _Tdate;
            }
            set
            {
                _Tdate = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench has a backlight
        /// </summary>
        public bool Light
        {
            get
            {
                return _light;
            }
            set
            {
                _light = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench has an rf transmitter
        /// </summary>
        public bool Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }

        /// <summary>
        /// Gets/sets the configuration setting for whether the wrench counts torque events
        /// </summary>
        public bool TorqueCounter
        {
            get
            {
                return _torqueCounter;
            }
            set
            {
                _torqueCounter = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether torque is delived with a click
        /// </summary>
        public bool Click
        {
            get
            {
                return _click;
            }
            set
            {
                _click = value;
            }
        }
        /// <summary>
        /// Gets/sets the configuration setting for whether measurements are displayed in torque or installed torque
        /// </summary>
        public bool Installed
        {
            get
            {
                return _installed;
            }
            set
            {
                _installed = value;
            }
        }

        public bool MultiPreset
        {
            get
            {
                return _multiPreset;
            }
            // Setting MultiPreset true clears SinglePreset and Lone but leaves Pk1. Setting it
            // false changes nothing else.
            set
            {
                _multiPreset = value;
                if (value)
                {
                    _singlePreset = false;
                    _lone = false;
                }
            }
        }

        public bool SinglePreset
        {
            get
            {
                return _singlePreset;
            }
            set
            {
                // Setting SinglePreset true clears the other three preset flags.
                _singlePreset = value;
                if (value)
                {
                    _multiPreset = false;
                    _lone = false;
                    _pk1 = false;
                }
            }
        }

        public bool Lone
        {
            get
            {
                return _lone;
            }
            set
            {
                // Setting Lone true clears the other three preset flags.
                _lone = value;
                if (value)
                {
                    _singlePreset = false;
                    _multiPreset = false;
                    _pk1 = false;
                }
            }
        }

        public bool Pk1
        {
            get
            {
                return _pk1;
            }
            set
            {
                // Setting Pk1 true clears Lone and SinglePreset and sets MultiPreset.
                // ConfigValue's setter runs this last, so bit 0x4000 wins over bits 0x0100 and
                // 0x0200.
                _pk1 = value;
                if (value)
                {
                    _lone = false;
                    _singlePreset = false;
                    _multiPreset = true;
                }
            }
        }
        /// <summary>
        /// the event that gets raised when a result comes in
        /// </summary>
        public event EventHandler<NewBluetoothResultEventArgs> NewCableResultEvent;
        /// <summary>
        /// Binding list of results that come in and notifies when one has been added
        /// </summary>
        internal BindingList<HidResult> HidResults
        {
            get { return _hidResults; }
            private set
            {
                _hidResults = value;
            }
        }
        /// <summary>
        /// the config value for the hid wrench
        /// </summary>
        public int ConfigValue
        {
            get
            {
                // The flag bits are ORed into the stored value. After the setter has run, the
                // stored value holds only bit 0x8000, so the result is that bit plus the bits of
                // the flags now true.
                if (Track) _configValue |= 0x0001;
                if (Peak) _configValue |= 0x0002;
                if (MultiPreset) _configValue |= 0x0004;
                if (Lang) _configValue |= 0x0008;
                if (Memory) _configValue |= 0x0010;
                if (Tdate) _configValue |= 0x0020;
                if (Light) _configValue |= 0x0040;
                if (Link) _configValue |= 0x0080;
                if (SinglePreset) _configValue |= 0x0100;
                if (Lone) _configValue |= 0x0200;
                if (TorqueCounter) _configValue |= 0x0400;
                if (Click) _configValue |= 0x0800;
                if (Installed) _configValue |= 0x1000;
                if (Bit14) _configValue |= 0x2000;
                if (Pk1) _configValue |= 0x4000;
                if (Bit16) _configValue |= 0xFFFF;
                return _configValue;
            }
            set
            {
                // The bits are decoded from low to high, and each one goes through its property
                // setter. Because the preset setters clear one another, a later bit can undo an
                // earlier one.
                if (Convert.ToBoolean(value & 0x0001))
                    Track = true;
                else
                    Track = false;

                if (Convert.ToBoolean(value & 0x0002))
                    Peak = true;
                else
                    Peak = false;

                if (Convert.ToBoolean(value & 0x0004))
                    MultiPreset = true;
                else
                    MultiPreset = false;

                if (Convert.ToBoolean(value & 0x0008))
                    Lang = true;
                else
                    Lang = false;

                if (Convert.ToBoolean(value & 0x0010))
                    Memory = true;
                else
                    Memory = false;

                if (Convert.ToBoolean(value & 0x0020))
                    Tdate = true;
                else
                    Tdate = false;

                if (Convert.ToBoolean(value & 0x0040))
                    Light = true;
                else
                    Light = false;

                if (Convert.ToBoolean(value & 0x0080))
                    Link = true;
                else
                    Link = false;

                if (Convert.ToBoolean(value & 0x0100))
                    SinglePreset = true;
                else
                    SinglePreset = false;

                if (Convert.ToBoolean(value & 0x0200))
                    Lone = true;
                else
                    Lone = false;

                if (Convert.ToBoolean(value & 0x0400))
                    TorqueCounter = true;
                else
                    TorqueCounter = false;

                if (Convert.ToBoolean(value & 0x0800))
                    Click = true;
                else
                    Click = false;

                if (Convert.ToBoolean(value & 0x1000))
                    Installed = true;
                else
                    Installed = false;

                if (Convert.ToBoolean(value & 0x2000))
                    Bit14 = true;
                else
                    Bit14 = false;

                if (Convert.ToBoolean(value & 0x4000))
                    Pk1 = true;
                else
                    Pk1 = false;

                // Only the bit that no flag holds is kept; the getter adds the bits of the flags
                // above, so 0x0104 reads back as 0x0100 and 0x4100 as 0x4104.
                _configValue = value & 0x8000;
            }
        }
        /// <summary>
        /// Gets/sets the firmware version of the wrench
        /// </summary>
        public double VersionNumber
        {
            get
            {
                return _versionNumber;
            }
            private set
            {
                _versionNumber = value;
            }
        }

        public bool Bit14
        {
            get
            {
                return _bit14;
            }

            set
            {
                _bit14 = value;
            }
        }

        public bool Bit16
        {
            get
            {
                return _bit16;
            }

            set
            {
                _bit16 = value;
            }
        }

        public bool IsFullyConnected
        {
            get
            {
                return _isFullyConnected;
            }

            private set
            {
                _isFullyConnected = value;
            }
        }

        /// <summary>
        /// True once ConnectWrench has found a wrench to open.
        /// </summary>
        internal bool HasDevice => _device != null;

        public event EventHandler TaskProgressUpdate;
        /// <summary>
        /// Progress of communications; write or read
        /// </summary>
        public int TaskProgress
        {
            get { return _taskProgress; }
            private set
            {
                // Negative and unchanged values are ignored. Each change raises
                // TaskProgressUpdate. Reaching TaskCompletionValue exactly resets the completion
                // value to 100, so after SetNewTask(400) a progress of 400 leaves the completion
                // value at 100.
                if (value < 0)
                    return;
                if (value == _taskProgress)
                    return;
                _taskProgress = value;
                if (TaskProgressUpdate != null)
                    TaskProgressUpdate.Raise(this, new EventArgs());

                if (TaskCompletionValue == value)
                    TaskCompletionValue = 100;
            }
        }

        public void SetNewTask(int limit)
        {
            // Starts a progress run. A limit below 1 throws ArgumentException, and otherwise
            // progress goes back to 0.
            TaskCompletionValue = limit;
            if (limit < 1)
                throw new ArgumentException();
            TaskProgress = 0;

        }

        public int TaskCompletionValue
        {
            get { return _taskCompletionValue; }
            // Negative values are ignored and the old completion value is kept.
            private set
            {
                if (value < 0)
                    return;
                _taskCompletionValue = value;
            }
        }

        /// <summary>
        /// Closes the device, stops event monitoring, disposes it and marks it disposed, so
        /// ConnectSerialWrench refuses afterwards. The method returns true whether or not a device
        /// was open.
        /// </summary>
        internal bool CloseConnection()
        {
            if (_device != null)
            {
                _device.CloseDevice();
                _device.MonitorDeviceEvents = false;
                _device.Dispose();
                _deviceIsDisposed = true;
            }
            return true;
        }

        /// <summary>
        /// Resets the wrench details, the ACK counters, the send queue and the progress. It runs on
        /// ConnectWrench and on the Disconnected and Connecting statuses, before UpdateDetails
        /// appends text to the emptied SerialNumber, Make and Model.
        /// </summary>
        void ClearInformation()
        {
            JustMoveAngle = 0;
            CalibrationPeriod = 0;
            CalibrationSettings = new int[8];
            CalibrationUnits = TorqueUnits.LBFT;
            CurrentUnits = TorqueUnits.LBFT;
            Language = string.Empty;
            InactiveTimeout = 0;
            Mode = string.Empty;
            Make = string.Empty;
            Model = string.Empty;
            Span = 0;
            SerialNumber = string.Empty;
            ACKReceived = 0;
            ackCnt = 0;
            writeBuffer.Clear();
            TaskProgress = 0;
        }
        /// <summary>
        /// Processes disconnections
        /// </summary>
        private void DeviceRemovedHandler()
        {
            // Runs on the Removed event. The change to Disconnected makes ComsStatus clear the
            // stored information, and MainForm.usbDevice is set to null.
            if (_device != null)
                _device.Dispose();
            writeBuffer.Clear();
            WrenchStatus = WrenchConnectionStatus.Disconnected;
            MainForm.usbDevice = null;
        }

        /// <summary>
        /// Does nothing unless the connection is fully established. It queues a one-byte ENQ
        /// followed by the ALLOWCALIBRATION frame, and both wait until CheckMessageQueue sends
        /// them.
        /// </summary>
        public void EnableCalibrationMode()
        {
            if (!IsFullyConnected)
                return;
            WriteToHid(new byte[] { ASCII_ENQ }, true, true);
            WriteToHid(new byte[] { ALLOWCALIBRATION }, false);
        }
        /// <summary>
        /// Writes to the wrench over HID the data given with the option of sending uart commands or to add the data to a queue
        /// </summary>
        /// <param name="data">The data to send</param>
        /// <param name="uartCmd">This message is a uart command</param>
        /// <param name="addToQue">this message should be queued</param>
        private void WriteToHid(byte[] data, bool uartCmd, bool addToQue)
        {
            // On the queued path only data[0] is stored, raw and without escaping or checksum.
            // CheckMessageQueue later wraps it as 02 01 xx, a three-byte packet that does not
            // raise ackCnt.
            if (addToQue)
            {
                List<byte> temp = new List<byte> { data[0] };
                writeBuffer.AddLast(temp.ToArray());
            }
            else
                WriteToHid(data, uartCmd);
        }

        private readonly byte[] validOutput = new byte[] { ASCII_STARTSEND, ASCII_ENQ,
            ASCII_ACK, ASCII_NEWLINE, ASCII_NACK, INITIATE_CONN,
            ALLOWCALIBRATION,
            CONTINOUSDOWNLOAD,
            EXITSPECIALMODE,
            FLEXIBLECONFIG,
            STORECONFIG,
            UPLOADFROMTO,
            RESETTODEFAULT,
            STOREPRESET,
            CONFIGRFMASTER,
            WRITESETTINGS,
            REQUESTTORQUEINDEX,
            WRITESETTINGSPRESET,
            POWEROFF,
            CALDATE,
            SETDATETIME,
            PresetIn};

        /// <summary>
        /// Writes to the wrench over HID the data given with the option of sending uart commands
        /// </summary>
        /// <param name="data">The data to send</param>
        /// <param name="uartCmd">This message is a uart command</param>
        private void WriteToHid(byte[] data, bool uartCmd)
        {
            // A message whose first byte is not in validOutput is dropped without any signal.
            if (!validOutput.Contains(data[0]))
                return;

            // On HID, nothing is written if the device reports no input report length.
            if (!isSerial && _device.Capabilities.InputReportByteLength <= 0)
                return;

            List<byte> temp = new List<byte>();
            // A uart command skips the queue and goes out at once as STARTSEND, RID_RECEIVE and
            // the command byte. Any further bytes in data are ignored.
            if (uartCmd)
            {
                temp.Add(ASCII_STARTSEND);
                temp.Add(RID_RECEIVE);
                temp.Add(data[0]);
                if (!isSerial)
                    _device.WriteFeatureData(temp.ToArray());
                else
                {
                    comPort.Write(temp.ToArray(), 0, temp.Count);
                }

                return;
            }

            // The XOR checksum starts at STOPSEND and runs over the bytes before escaping. Bytes
            // 2..27 become 27 followed by the byte plus 128, so STARTSEND and STOPSEND never occur
            // inside the payload. For example, 53 00 05 08 gives crc 0x5D and the frame 02 53 00
            // 1B 85 1B 88 03 5D.
            byte crc = ASCII_STOPSEND;
            for (int i = 0; i < data.Length; i++)
            {
                crc ^= data[i];
                if ((data[i] <= 27) && (data[i] >= 2))
                {
                    temp.Add((byte)(27));
                    temp.Add((byte)(data[i] + 128));
                    continue;
                }
                temp.Add(data[i]);
            }
            temp.Insert(0, ASCII_STARTSEND);
            temp.Add(ASCII_STOPSEND);
            // The checksum byte goes after STOPSEND without escaping. The frame is only queued
            // here and waits for CheckMessageQueue.
            temp.Add(crc);
            writeBuffer.AddLast(temp.ToArray());
        }
        /// <summary>
        /// Attempts to connect to a USB torque wrench.
        /// </summary>
        /// <returns></returns>
        internal bool ConnectWrench()
        {
            // Only possible from Disconnected, so the check depends on the order of
            // WrenchConnectionStatus.
            if (WrenchStatus > WrenchConnectionStatus.Disconnected)
                return false;

            // The first call searches for the device. Later calls close and reopen the same
            // object.
            if (_device == null)
                _device = HidDevices.Enumerate(VendorId, ProductId).FirstOrDefault();
            else
                _device.CloseDevice();

            if (_device != null)
            {
                ClearInformation();
                _device.OpenDevice();
                IsFullyConnected = false;
                // enable connection status monitoring
                WrenchStatusChange += new EventHandler(ComsStatus);
                _device.Inserted += DeviceAttachedHandler;
                _device.Removed += DeviceRemovedHandler;
                // Turns on the Inserted and Removed events. DeviceAttachedHandler starts the
                // report read loop from the Inserted event.
                _device.MonitorDeviceEvents = true;
                if (_device != null)
                    SetNewTask(100);
                // Disposing the serial port sets comsPortIsDisposed, which blocks later serial
                // connections.
                if (comPort != null)
                {
                    comPort.Dispose();
                    comsPortIsDisposed = true;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        void HidResults_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Counts only Add actions, and only while someone listens for results and resCnt is
            // not negative.
            if (e.Action.Equals(NotifyCollectionChangedAction.Add) && NewCableResultEvent != null && resCnt >= 0)
                ResCnt++;
        }

        private void SerialDataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads every byte now waiting and hands the buffer to ProcessMessage unchanged.
            // ProcessMessage reads byte 0 as a payload count and byte 1 as a control byte.
            int bytes = comPort.BytesToRead;
            if (bytes <= 0)
                return;
            byte[] data = new byte[bytes];
            comPort.Read(data, 0, bytes);
            ProcessMessage(data);
        }

        /// <summary>
        /// TESTING ONLY: Attempts to connect to a wrench with the given port number.
        /// </summary>
        /// <param name="portNumber">The comPort number to attempt to connect through.</param>
        /// <returns></returns>
        internal bool ConnectSerialWrench(int portNumber)
        {

            // Once the HID device or the port has been disposed, this method refuses to connect.
            if (comsPortIsDisposed || _deviceIsDisposed)
                return false;
            if (portNumber < 0)
                throw new ArgumentException("Port number not valid.");
            comPort = new SerialPort()
            {
                PortName = "COM" + portNumber,
                BaudRate = 38400,
                Parity = Parity.None,
                DataBits = 8,
                StopBits = StopBits.One,
                Handshake = Handshake.None,
                Encoding = Encoding.Default
            };

            // The port opens only if Windows lists its name. The HID device is disposed first.
            // InvalidOperationException and UnauthorizedAccessException reach the caller, and any
            // other failure returns false.
            if (SerialPort.GetPortNames().Any(x => x == comPort.PortName))
            {
                try
                {
                    if (_device != null)
                    {
                        _device.Dispose();
                        _deviceIsDisposed = true;
                    }
                    if (!comPort.IsOpen)
                        comPort.Open();
                    comPort.DataReceived += SerialDataReceivedHandler;
                    return true;
                }
                catch (InvalidOperationException)
                {
                    throw;
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception)
                {

                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Update the display to match the calibration units that have been read from the wrench
        /// </summary>
        /// <param name="units">Units to change</param>
        /// <param name="unitIndex">The index of the units</param>
        /// <returns></returns>
        double ChangeUnits(int units, int unitIndex)
        {
            // Divides by 10 once per decimal place stored for the unit index, and indexes above 6
            // use index 0. For example, 1356 with settings[DECPOS_OFFSET + 3] = 1 gives 135.6.
            double changedUnits = units;
            if (unitIndex > 6)
                unitIndex = 0;
            for (int i = 1; i <= settings[DECPOS_OFFSET + unitIndex]; i++)
                changedUnits /= 10;
            return changedUnits;
        }

        string LargeintsToAscii(int splitValue)
        {
            // Splits a 16-bit word into its high byte and then its low byte and decodes them as
            // UTF-8. For example, 0x4142 gives "AB". A word above 65535 makes Convert.ToByte throw
            // OverflowException.
            byte firstChar = 0;
            byte secondChar = 0;
            secondChar = Convert.ToByte(splitValue % 256);
            firstChar = Convert.ToByte((splitValue - secondChar) / 256);
            return Encoding.UTF8.GetString(new byte[] { firstChar, secondChar });
        }

        bool UpdateDetails()
        {
            //Calibration Details
            int i;
            // Appends to SerialNumber, Make and Model, so these must be empty first, as
            // ClearInformation leaves them. It reads six serial words and five make and model
            // words, then trims the padding.
            for (i = 0; i < 8; i++)
            {
                CalibrationSettings[i] = settings[CAL_OFFSET + i];
                if (i < 6)
                {
                    SerialNumber += LargeintsToAscii(settings[WRENCHNO_OFFSET + i]);
                    if (i < 5)
                    {
                        Make += LargeintsToAscii(settings[MAKE_OFFSET + i]);
                        Model += LargeintsToAscii(settings[MODEL_OFFSET + i]);
                    }
                }
            }
            SerialNumber = SerialNumber.Trim();
            Model = Model.Trim();
            Make = Make.Trim();
            // The day word holds day*100+month, as StoreConfiguration writes it, and the year word
            // follows it. Day 5 and month 3 give "503" plus the four-digit year, which is seven
            // characters, so a leading '0' makes it fit ddMMyyyy.
            string s = Convert.ToString(settings[CALDAY_OFFSET]) + Convert.ToString(settings[CALYEAR_OFFSET]);
            if (s.Length < 8)
                s = '0' + s;
            string[] format = { "ddMMyyyy", "dMMyyyy", "dMyyyy" };
            CalibrationDate = DateTime.ParseExact(s, format, CultureInfo.InvariantCulture, DateTimeStyles.None);


            // write in calbration info
            JustMoveAngle = settings[SND_OFFSET] / 10d;
            // The capacity is taken from the slot of the calibration unit and scaled by that
            // unit's decimal places. For example, CAPUNITS 3, settings[24] = 1356 and settings[31]
            // = 1 give a span of 135.6.
            Span = ChangeUnits(settings[CAP_OFFSET + settings[CAPUNITS_OFFSET]], settings[CAPUNITS_OFFSET]);
            CalibrationPeriod = settings[CALPERIOD_OFFSET];
            CalibrationUnits = (TorqueUnits)(settings[CAPUNITS_OFFSET] % 255);

            // set current unit of measurement
            CurrentUnits = (TorqueUnits)(settings[UNITS_OFFSET] % 255);

            // The timeout is stored in seconds and shown in minutes, and integer division drops
            // the rest: 90 gives 1. StoreConfiguration multiplies by 60 again.
            InactiveTimeout = settings[TIMEOUT_OFFSET] / 60;
            LangIndex = settings[LANG_OFFSET];
            // Only these four mode words change Mode. Any other value keeps the previous Mode,
            // which ClearInformation has emptied.
            switch (settings[MODE_OFFSET])
            {
                case 4:
                    Mode = modeList[1];
                    break;

                case 8:
                    Mode = modeList[2];
                    break;

                case 0x10:
                    Mode = modeList[3];
                    break;

                case 0x20:
                    Mode = modeList[4];
                    break;
            }

            // Clearing the marks, including those raised by the Make assignments above, means
            // StoreToWrench sends only settings edited later.
            for (int i2 = 0; i2 < settingsChanged.Length; i2++)
                settingsChanged[i2] = false;
            return true;
        }

        private void ComsStatus(object sender, EventArgs e)
        {
            // Connected and ClearToSend are only allowed after ConnectionEstablished. Before that
            // they push the status back to Disconnected, which raises the event again and clears
            // the stored information. ConnectionEstablished loads the details from whatever
            // settings frames came in before it.
            switch (WrenchStatus)
            {
                case WrenchConnectionStatus.Disconnected:
                    IsFullyConnected = false;
                    ClearInformation();
                    break;
                case WrenchConnectionStatus.Connected:
                    if (!IsFullyConnected)
                    {
                        WrenchStatus = WrenchConnectionStatus.Disconnected;
                        break;
                    }
                    break;
                case WrenchConnectionStatus.Connecting:
                    ClearInformation();
                    break;
                case WrenchConnectionStatus.ClearToSend:
                    if (!IsFullyConnected)
                    {
                        WrenchStatus = WrenchConnectionStatus.Disconnected;
                        break;
                    }
                    break;
                case WrenchConnectionStatus.ConnectionEstablished:
                    IsFullyConnected = true;
                    UpdateDetails();
                    break;
                case WrenchConnectionStatus.WrenchDisconnect:
                    IsFullyConnected = false;
                    break;
                case WrenchConnectionStatus.ReceivingMessages:
                    break;
            }
        }
        /// <summary>
        /// ackCnt counts multi-byte packets sent and ACKReceived counts ACKs. CheckMessageQueue
        /// sends only while ACKReceived is at least ackCnt, and a NACK lowers ackCnt so the queue
        /// head can go again.
        /// </summary>
        int ACKReceived = 0;
        int ackCnt = 0;
        /// <summary>
        /// Frame assembly state in ParseMessage, kept across reports, because one frame can span
        /// several reports.
        /// </summary>
        bool awaitingCRC = false;
        bool messageStart = false;

        /// <summary>
        /// Processes the data provided from the hid device
        /// </summary>
        /// <param name="message">Data read from the wrench to be processed</param>
        /// <returns>true on success</returns>
        private bool ProcessMessage(byte[] message)
        {

            try
            {
                // While a frame is open, the whole payload goes to ParseMessage without the
                // control-byte check. An incoming report carries its payload count in byte 0 and
                // the payload from byte 1.
                if (messageStart || awaitingCRC)
                {
                    if (badMessageCnt < 5)
                    {
                        List<byte> tempMessage = new List<byte>();
                        for (int i = 1; i <= message[0]; i++)
                        {
                            tempMessage.Add(message[i]);
                        }
                        ParseMessage(tempMessage.ToArray());
                        return true;
                    }
                }

                // bad communication trigger
                if (badMessageCnt > 5)
                {
                    badMessageCnt = 0;
                    WriteToHid(new byte[] { ASCII_NEWLINE }, true);
                    return false;
                }
                switch (message[1])
                {
                    case ASCII_ENQ:
                        WriteToHid(new byte[] { INITIATE_CONN }, true);
                        WrenchStatus = WrenchConnectionStatus.Connecting;
                        break;
                    // The ACK confirms the queue head, which is removed before the next one is
                    // sent. If the queue is already empty, RemoveFirst throws
                    // InvalidOperationException, the catch below returns false, and progress has
                    // already been set to the completion value.
                    case ASCII_ACK:
                        ACKReceived++;
                        badMessageCnt = 0;
                        if (TaskProgress < TaskCompletionValue)
                            TaskProgress++;
                        if (writeBuffer.Count < 1)
                            TaskProgress = TaskCompletionValue;
                        writeBuffer.RemoveFirst();
                        CheckMessageQueue();
                        break;
                    // Removes the queue head, which is the queued ENQ in the send sequences here.
                    // ComsStatus turns ClearToSend back into Disconnected unless the connection is
                    // fully established.
                    case ASCII_YES:
                        WrenchStatus = WrenchConnectionStatus.ClearToSend;
                        writeBuffer.RemoveFirst();

                        if (ackCnt >= ACKReceived)
                            CheckMessageQueue();
                        break;

                    // Replies with a newline command and then tries to send the queue head.
                    case ASCII_NEWLINE:
                        WrenchStatus = WrenchConnectionStatus.Connected;
                        WriteToHid(new byte[] { ASCII_NEWLINE }, true);
                        CheckMessageQueue();
                        break;
                    // Resends the unchanged queue head after more than 5 consecutive failures.
                    case ASCII_NACK:
                        ackCnt--;
                        badMessageCnt++;
                        badMessageCntTotal++;
                        if (badMessageCnt > 5)
                            CheckMessageQueue();
                        break;
                    // The wrench ending communications is counted as a failed message.
                    case ASCII_ENDCOMS:
                        badMessageCnt++;
                        badMessageCntTotal++;
                        break;
                    case ASCII_CANCEL_COMS:
                        WrenchStatus = WrenchConnectionStatus.ReceivingMessages;
                        break;
                    // Other reports are parsed here too, on the reading thread, so each report is
                    // parsed before the next one is read.
                    default:
                        WrenchStatus = WrenchConnectionStatus.ReceivingMessages;
                        List<byte> temp = new List<byte>();
                        for (int i = 1; i <= message[0]; i++)
                            temp.Add(message[i]);
                        ParseMessage(temp.ToArray());
                        break;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The read loop: each report is processed and then the next read is requested. Once
        /// monitoring is off, as CloseConnection leaves it, the device is disposed and the loop
        /// stops.
        /// </summary>
        void OnReport(HidReport report)
        {
            if (!_device.MonitorDeviceEvents)
            {
                if (_device != null)
                {
                    _device.Dispose();
                    _deviceIsDisposed = true;
                }
                return;
            }
            ProcessMessage(report.Data);
            _device.ReadReport(OnReport);
        }

        /// <summary>
        /// Buffer for the frame being built, including STARTSEND, STOPSEND and the checksum byte.
        /// It is cleared when the next frame starts.
        /// </summary>
        List<byte> receivedResults = new List<byte>();

        /// <summary>
        /// Runs the same parse on a thread-pool task. The bool parameter is not read.
        /// </summary>
        private async void ParseMessage(byte[] reportData, bool Async)
        {
            await Task.Factory.StartNew(() => ParseMessage(reportData));
        }

        private void ParseMessage(byte[] reportData)
        {
            // Bytes are ignored until STARTSEND opens a frame. Inside a frame every byte is kept,
            // the first STOPSEND sets awaitingCRC, and the byte after it closes the frame and goes
            // to ReportMessage. Any bytes left in the report after that are dropped. Inside an
            // open frame, STARTSEND is just kept.
            foreach (byte b in reportData)
            {
                if (messageStart)
                {
                    receivedResults.Add(b);
                    if (b == ASCII_STOPSEND && !awaitingCRC)
                    {
                        awaitingCRC = true;
                    }
                    else if (awaitingCRC)
                    {
                        messageStart = false;
                        awaitingCRC = false;
                        ReportMessage(receivedResults);
                        break;
                    }
                    continue;
                }
                else if (b == ASCII_STARTSEND)
                {
                    messageStart = true;
                    receivedResults.Clear();

                    awaitingCRC = false;
                    receivedResults.Add(b);
                }
            }
        }

        private bool CheckMessageQueue()
        {
            // Sends the queue head but leaves it in the queue until an ACK or YES removes it. It
            // returns true whenever the queue is not empty, even when it sends nothing because
            // ACKs are behind.
            if (writeBuffer.Count > 0)
            {
                if (ACKReceived >= ackCnt)
                {
                    //get first message to process
                    List<byte> temp = new List<byte>();
                    temp.AddRange(writeBuffer.First().ToArray());

                    List<byte[]> packageList = new List<byte[]>();
                    // Each report carries STARTSEND and a count byte, so one report holds size
                    // minus 2 payload bytes. Example: with a 9-byte feature report, a 10-byte
                    // frame goes out as 02 07 plus 7 bytes, then 02 03 plus 3 bytes. A serial port
                    // has no report size, so there the frame goes out in one piece.
                    int size = isSerial ? temp.Count + 2 : _device.Capabilities.FeatureReportByteLength;
                    while (temp.Count() > 0)
                    {
                        if (temp.Count() > size - 2)
                        {
                            List<byte> package = new List<byte> { ASCII_STARTSEND, Convert.ToByte(size - 2) };
                            for (int i = 0; i < size - 2; i++)
                            {
                                package.Add(temp[0]);
                                temp.RemoveAt(0);
                            }
                            packageList.Add(package.ToArray());
                        }
                        else
                        {
                            List<byte> package = new List<byte> { ASCII_STARTSEND, Convert.ToByte(temp.Count) };
                            package.AddRange(temp);
                            temp.Clear();
                            packageList.Add(package.ToArray());
                        }
                    }

                    // Only a first packet longer than 3 bytes, that is more than one payload byte,
                    // counts as waiting for an ACK. A queued ENQ goes out as 02 01 05 and is not
                    // counted.
                    if (packageList[0].Length > 3)
                        ackCnt++;
                    foreach (byte[] b in packageList)
                    {
                        if (isSerial)
                            comPort.Write(b, 0, b.Length);
                        else
                            _device.WriteFeatureData(b);
                    }
                }
                return true;
            }
            return false;
        }

        internal bool StoreToWrench()
        {
            // Needs a known board version and a status of at least Connected. Every frame built
            // here is only queued and goes out later through CheckMessageQueue.
            if (VersPCB > PCBVersion.UNCONF)
            {
                if (WrenchStatus < WrenchConnectionStatus.Connected)
                    return false;
                // Progress starts at 20 after the config frame, adds 1 for each of the 98 preset
                // slots and each of the 53 settings (20 + 98 + 53 = 171), and ends at 200.
                SetNewTask(400);
                WriteToHid(new byte[] { ASCII_ENQ }, true, true);
                // STORECONFIG carries three big-endian words: ConfigValue, LangIndex and
                // torqueCntLim.
                List<byte> temp = new List<byte> { STORECONFIG };
                temp.AddRange(ConvertTwoBytes(ConfigValue));
                temp.AddRange(ConvertTwoBytes(LangIndex));
                temp.AddRange(ConvertTwoBytes(torqueCntLim));
                WriteToHid(temp.ToArray(), false);
                TaskProgress = 20;
                temp.Clear();
                WriteToHid(new byte[] { ASCII_ENQ }, true, true);
                WriteToHid(new byte[] { WRITESETTINGSPRESET }, false);
                List<int> presetNumbers = new List<int>();
                foreach (UsbPreset p in presets)
                    presetNumbers.Add(p.PresetNumber);

                // Every preset number from 0 to 97 is sent. A number with no stored preset is sent
                // as an all-zero preset, so the wrench's whole table is replaced.
                for (int i = 0; i < 98; i++)
                {
                    if (presetNumbers.Contains(i))
                    {
                        int ind = presetNumbers.IndexOf(i);
                        StorePreset(presets[ind]);
                        // The PRSTIND word is lowered to the smallest stored preset number without
                        // a change mark. The MAXPRST word goes through ConvertToSetting, so the
                        // settings loop below sends it when it rises.
                        if (settings[PRSTIND_OFFSET] > presetNumbers[ind])
                            settings[PRSTIND_OFFSET] = presetNumbers[ind];
                        if (settings[PRSTIND_OFFSET] < presetNumbers[ind])
                            ConvertToSetting(MAXPRST_OFFSET, presetNumbers[ind]);
                    }
                    else
                        StorePreset(new UsbPreset(0, 0, 0, TorqueUnits.LBFT, i, 0));
                    TaskProgress += 1;
                }
                for (int i = 0; i < settings.Length; i++)
                {
                    if (settingsChanged[i])
                    {
                        // Each WRITESETTINGS frame is the value word followed by the settings
                        // index as one byte.
                        List<byte> settingData = new List<byte> { WRITESETTINGS };
                        settingData.AddRange(ConvertTwoBytes(settings[i]));
                        settingData.Add((byte)i);
                        WriteToHid(settingData.ToArray(), false);
                    }
                    TaskProgress += 1;
                }
                temp.Clear();
                // The SETDATETIME frame carries a year word, a day word, two zero bytes and an
                // hour word from the local clock. Its echo in ReportMessage completes the
                // progress.
                temp.Add(SETDATETIME);
                temp.AddRange(ConvertTwoBytes(DateTime.Now.Year));
                temp.AddRange(ConvertTwoBytes(DateTime.Now.Day));
                temp.AddRange(new byte[2]);
                temp.AddRange(ConvertTwoBytes(DateTime.Now.Hour));
                WriteToHid(temp.ToArray(), false);
                WriteToHid(new byte[] { 146 }, false);
                TaskProgress = 200;
                return true;
            }
            return false;
        }

        internal bool EditPresets(UsbPreset p)
        {
            // Rejects invalid presets. A preset with a known number replaces the old one, and any
            // other preset is appended.
            if (!p.IsValid())
                return false;
            for (int i = 0; i < presets.Count; i++)
            {
                if (presets[i].PresetNumber == p.PresetNumber)
                {
                    presets[i] = p;
                    return true;
                }

            }
            presets.Add(p);
            return true;
        }

        private bool StorePreset(UsbPreset pre)
        {
            // STM32 boards get the longer layout: two zero bytes, number+1, ADC maximum, maximum,
            // minimum and nominal torque ×10, units, angle maximum and minimum ×10, span, and
            // decimal places. ReportMessage reads two leading zero bytes as this new layout.
            if (VersPCB == PCBVersion.STM32)
            {
                int maxTrq = (int)(pre.TorqueMax * 10);
                int minTrq = (int)(pre.TorqueMin * 10);
                int displayTrq = 0;
                int units = (int)pre.Units;
                int convMax = ConvToADC(maxTrq, units);
                int angMin = (int)(pre.AngleMin * 10);
                int angMax = (int)(pre.AngleMax * 10);
                double span = (int)pre.Span;
                int maxDec = 0;
                // When the preset's unit differs from the wrench's, span goes through the unit of
                // index 0 into UnitsIndex.
                if (units != UnitsIndex)
                {
                    span = span * ToLBFT[units];
                    if (UnitsIndex != 0)
                        span *= FromLBFT[UnitsIndex];
                }
                // Byte 2 of decimal.GetBits()[3] is the decimal's scale, so maxDec is one less
                // than the number of fractional digits, and at least 1. A whole span of 100 has
                // scale 0, which gives maxDec 1 and a span of 1000.
                maxDec = BitConverter.GetBytes(decimal.GetBits((decimal)span)[3])[2] - 1;
                if (maxDec < 0)
                    maxDec = 1;
                for (int i = 0; i < maxDec; i++)
                    span *= 10;

                displayTrq = (int)(pre.TorqueNominal * 10);
                List<byte> temp = new List<byte> { STOREPRESET };
                temp.Add(0);
                temp.Add(0);

                temp.AddRange(ConvertTwoBytes(pre.PresetNumber + 1));
                temp.AddRange(ConvertTwoBytes(convMax));
                temp.AddRange(ConvertTwoBytes(maxTrq));
                temp.AddRange(ConvertTwoBytes(minTrq));
                temp.AddRange(ConvertTwoBytes(displayTrq));
                temp.Add((byte)units);
                temp.AddRange(ConvertTwoBytes(angMax));
                temp.AddRange(ConvertTwoBytes(angMin));
                temp.AddRange(ConvertTwoBytes(Convert.ToInt32(span)));
                temp.Add((byte)maxDec);

                WriteToHid(temp.ToArray(), false);
                return true;
            }
            else
            {
                // The other boards get the short layout: ADC maximum, ADC minimum, maximum and
                // minimum torque ×10, display torque, units, and number+1 as a single byte.
                int maxTrq = (int)(pre.TorqueMax * 10);
                int minTrq = (int)(pre.TorqueMin * 10);
                int displayTrq = 0;
                int units = (int)pre.Units;
                int convMax = ConvToADC(maxTrq, units);
                int angMin = ConvToADC(minTrq, units);
                // A negative AngleMax is set to 0 on the caller's preset object itself.
                if (pre.AngleMax < 0)
                    pre.AngleMax = 0;
                // With angles enabled, the two ADC words carry angles instead: angMin is 0xC000
                // plus AngleMin ×10 (15.0 gives 0xC096), and convMax is AngleMax ×10.
                if (pre.AngleEnabled)
                {
                    angMin = 0xc000 + (int)(pre.AngleMin * 10);
                    convMax = (int)(pre.AngleMax * 10);
                    displayTrq = (int)(pre.TorqueReference * 10);
                }
                else
                    displayTrq = (int)(pre.TorqueNominal * 10);
                List<byte> temp = new List<byte>();
                temp.Add(STOREPRESET);// 0x50
                temp.AddRange(ConvertTwoBytes(convMax));
                temp.AddRange(ConvertTwoBytes(angMin));
                temp.AddRange(ConvertTwoBytes(maxTrq));
                temp.AddRange(ConvertTwoBytes(minTrq));
                temp.AddRange(ConvertTwoBytes(displayTrq));

                temp.Add((byte)units);
                temp.Add((byte)(pre.PresetNumber + 1));
                WriteToHid(temp.ToArray(), false);
                return true;
            }
        }

        /// <summary>
        /// Store the collection of Configuration Settings that are in use locally 
        /// </summary>
        /// <returns></returns>
        internal bool StoreConfiguration()
        {
            // Copies the local properties into settings, marking only words that change. It
            // rebuilds the capacity table when the units or span differ from the stored ones, then
            // queues everything through StoreToWrench. It returns true even when StoreToWrench
            // returns false.
            ConvertToSetting(WRENCHNO_OFFSET, 10, SerialNumber);
            ConvertToSetting(MODEL_OFFSET, 8, Model);
            ConvertToSetting(MAKE_OFFSET, 8, Make);
            ConvertToSetting(TIMEOUT_OFFSET, InactiveTimeout * 60);
            ConvertToSetting(SND_OFFSET, (int)(JustMoveAngle * 10));
            ConvertToSetting(UNITS_OFFSET, UnitsIndex % 255);
            ConvertToSetting(LANG_OFFSET, LangIndex);
            ConvertToSetting(MODE_OFFSET, GetMode(Mode));
            // Writes day*100+month, the layout UpdateDetails parses back.
            ConvertToSetting(CALDAY_OFFSET, (CalibrationDate.Day * 100) + CalibrationDate.Month);
            ConvertToSetting(CALYEAR_OFFSET, CalibrationDate.Year);
            ConvertToSetting(CALPERIOD_OFFSET, _calibrationPeriod);

            // calculate changes between the _calibrationSettings and torq settings
            if (this._unitsIndex != settings[UNITS_OFFSET] || this.Span != ChangeUnits(settings[CAP_OFFSET + settings[CAPUNITS_OFFSET]], settings[CAPUNITS_OFFSET]))
            {
                double[] lbftVals = new double[Enum<TorqueUnits>.GetValues().Count()];
                short[] decVals = new short[lbftVals.Length];
                double calMax = this.Span / FromLBFT[(int)this.CalibrationUnits];
                for (short i = 0; i < lbftVals.Length; i++)
                {
                    lbftVals[i] = Math.Round(calMax * FromLBFT[i]);
                    if (lbftVals[i] >= 10000)
                    { lbftVals[i] = 0; }
                    else
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            if (lbftVals[i] * 10 >= 10000)
                                break;
                            lbftVals[i] *= 10;
                            decVals[i]++;
                        }
                        if (lbftVals[i] < 1) { lbftVals[i] = 0; decVals[i] = 0; }
                        if (lbftVals[i] == 10000) lbftVals[i] -= 1;
                        ConvertToSetting(CAP_OFFSET + i, (int)lbftVals[i]);
                        ConvertToSetting(DECPOS_OFFSET + i, (int)decVals[i]);
                    }
                }
                ConvertToSetting(CAPUNITS_OFFSET, (int)this.CalibrationUnits);

                for (int i = 0; i < this.CalibrationSettings.Length; i++)
                {
                    ConvertToSetting(CAL_OFFSET + i, this.CalibrationSettings[i]);
                }
            }

            StoreToWrench();
            return true;
        }

        private int GetMode(string s)
        {
            // The lookup compares the Mode property, not the argument, and stops at the first
            // match. Indexes 5 and 6 and unknown names return -1.
            int index = -1;
            for (int i = 0; i < modeList.Length; i++)
            {
                if (Mode == modeList[i])
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
                return -1;
            switch (index)
            {
                case 0:
                    return 0x02;
                case 1:
                    return 0x04;
                case 2:
                    return 0x08;
                case 3:
                    return 0x10;
                case 4:
                    return 0x20;
                default:
                    return -1;
            }

        }

        bool ConvertToSetting(int offset, int length, string setting)
        {
            // Pads with 14 spaces and packs two characters into each word, filling length/2 words
            // from offset. Text longer than length is cut off. A null string becomes all spaces,
            // because concatenation treats null as empty. For example, "AB" with length 8 gives
            // 0x4142 and then three words of 0x2020.
            setting += "              ";
            int settingIndex = offset;
            int charIndex = 0;
            for (; settingIndex < offset + (length / 2); settingIndex++)
            {
                ConvertToSetting(settingIndex, GetInt(setting.Substring(charIndex, 2)));
                charIndex += 2;
            }
            return true;
        }

        bool ConvertToSetting(int offset, int value)
        {
            // Values of 65536 or more are rejected with false and change nothing. An equal value
            // is not marked, so it is not sent again.
            if (value < 65536)
            {
                if (settings[offset] == value)
                    return true;
                settingsChanged[offset] = true;
                settings[offset] = value;
                return true;
            }
            return false;
        }

        static int GetInt(string s)
        {
            if (s.Length > 2)
                throw new ArgumentException("String too long for conversion");

            // Packs two characters big-endian through Asc: "AB" gives 65*256+66 = 16706. A string
            // shorter than 2 characters throws IndexOutOfRangeException.
            int value = Asc(s[0]);
            value = Asc(s[1]) + value * 256;
            return value;
        }

        /// <summary>
        /// Returns the ASCII code of the first letter of the given string
        /// </summary>
        /// <param name="toConvert">Char to convert.</param>
        /// <returns>Integer value of the first char given.</returns>

        public static int Asc(char toConvert)
        {
            // Characters below 128 return their code. Other characters are encoded with
            // Encoding.Default: a single byte is returned as is, and a two-byte result is read
            // big-endian as an Int16, which can be negative.
            int code = Convert.ToInt32(toConvert);
            if (code < 128)
            {
                return code;
            }
            try
            {
                Encoding ascii = Encoding.Default;
                char[] chars = new char[] { toConvert };

                if (ascii.IsSingleByte)
                {
                    byte[] bytes = new byte[1];
                    ascii.GetBytes(chars, 0, 1, bytes, 0);
                    return bytes[0];
                }
                else
                {
                    byte[] bytes = new byte[2];
                    if (ascii.GetBytes(chars, 0, 1, bytes, 0) == 1)
                    {
                        return bytes[0];
                    }
                    else
                    {
                        if (BitConverter.IsLittleEndian)
                        {
                            byte temp = bytes[0];
                            bytes[0] = bytes[1];
                            bytes[1] = temp;
                        }

                        return BitConverter.ToInt16(bytes, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal int[] TextToInt(string s, int maxLength)
        {
            // Char.GetNumericValue gives -1 for a space or any non-digit, so "12" with maxLength 4
            // gives {1, 2, -1, -1}.
            int[] vals = new int[maxLength];
            for (int i = 0; i < maxLength; i++)
            {
                if (s.Length <= i)
                {
                    vals[i] = Convert.ToInt32(Char.GetNumericValue(' '));
                    continue;
                }
                else
                {
                    vals[i] = Convert.ToInt32(Char.GetNumericValue(s[i]));
                    continue;
                }
            }
            return vals;
        }

        /// <summary>
        /// Handles the attachment of an HID device
        /// </summary>

        private void DeviceAttachedHandler()
        {
            // Starts the read loop when the Inserted event fires. Each report then reaches
            // OnReport.
            _device.ReadReport(OnReport);
        }

        private void ReportMessage(List<byte> message)
        {
            // A frame needs at least STARTSEND, a type byte, STOPSEND and the checksum. After
            // those are stripped, each 27 pair is unescaped and the checksum is recomputed from
            // STOPSEND. For the frame in WriteToHid's example, 1B 85 1B 88 unescape to 05 08 and
            // the XOR gives 0x5D, which matches.
            if (message.Count < 4)
                return;
            message.RemoveAt(0);
            int crc = message[message.Count - 1];
            message.RemoveAt(message.Count - 1);
            message.RemoveAt(message.Count - 1);
            string res = "Result: ";
            int crct = ASCII_STOPSEND;
            for (int i = message.Count, j = 0; j < i; j++)
            {
                if (message[j] == 27)
                {
                    message.RemoveAt(j);
                    message[j] = (byte)((int)message[j] - 128);
                    i--;
                }
            }
            foreach (byte b in message)
            {
                crct ^= b;
                res += b.ToString("X") + ",";
            }
            // A mismatch is answered with a NACK and counted as a bad message, and the frame is
            // dropped. A match is answered with an ACK before the frame is handled.
            if (crct != crc)
            {
                WriteToHid(new byte[] { ASCII_NACK }, true);
                badMessageCnt += 1;
                return;
            }
            else
            {
                WriteToHid(new byte[] { ASCII_ACK }, true);
            }
            switch (message[0])
            {
                case VersionIn:
                    // Byte 1 is an ASCII digit that picks the board. The version is that digit
                    // plus the two-digit value in bytes 3 and 4 divided by 100, so '5' with '1'
                    // and '2' gives 5.12. With no match, VersPCB keeps its previous value.
                    if (message[1] == 52 && message[3] <= '9')
                        VersPCB = PCBVersion.TORQ;
                    else if (message[1] == 53)
                        VersPCB = PCBVersion.SMTR;
                    else if (message[1] == 54 && message[1] <= '9')
                        VersPCB = PCBVersion.GYRO;
                    else if (message[1] == 55 && message[1] <= '9')
                        VersPCB = PCBVersion.STM32;
                    else if (message.Count > 5 && message[message.Count - 1] == 90)
                        VersPCB = PCBVersion.RFMASTER;
                    if (VersPCB != PCBVersion.UNCONF)
                    {
                        int c = 48;
                        double major = message[1] - c;
                        double minor = ((message[3] - c) * 10) + (message[4] - c);
                        VersionNumber = major + (minor / 100);
                    }
                    break;
                case SETDATETIME:
                    TaskProgress = TaskCompletionValue;
                    break;
                case ConfigurationIn:
                    // The word in bytes 1 and 2 sets every config flag. Bit 0x2000 turns an SMTR
                    // board into TORQ.
                    ConfigValue = ConvertTwoBytes(ref message, 1);
                    if (Convert.ToBoolean(ConfigValue & 0x2000) && VersPCB == PCBVersion.SMTR)
                        VersPCB = PCBVersion.TORQ;
                    break;
                // The end of initialisation finishes the progress and, through ComsStatus, loads
                // the details from the settings received so far.
                case EndOfInitialisationIn:
                    TaskProgress = TaskCompletionValue;
                    WrenchStatus = WrenchConnectionStatus.ConnectionEstablished;
                    break;
                case LanguageIn:
                    // Sets only the Language text, not LangIndex. Codes above 6 leave it
                    // unchanged.
                    switch (message[1])
                    {
                        case 0:
                            Language = "English";
                            break;
                        case 1:
                            Language = "German";
                            break;
                        case 2:
                            Language = "Italian";
                            break;
                        case 3:
                            Language = "Spanish";
                            break;
                        case 4:
                            Language = "Portuguese";
                            break;
                        case 5:
                            Language = "Chinese";
                            break;
                        case 6:
                            Language = "Russian";
                            break;
                    }
                    break;
                case PresetIn:
                    // Two zero bytes after the type mark the layout StorePreset uses for STM32
                    // boards. Progress is 50 plus half the returned preset number, so preset 40
                    // gives 70.
                    if (message[1] == 0 && message[2] == 0)
                        TaskProgress = 50 + (ProcessNewPreset(ref message) / 2);
                    else
                        TaskProgress = 50 + (ProcessOldPreset(ref message) / 2);
                    break;
                case SettingsIn:
                    // Byte 3 is the settings index and bytes 1 and 2 hold its value. Indexes
                    // outside the table are ignored.
                    if (message[3] >= settings.Length)
                        break;
                    settings[message[3]] = ConvertTwoBytes(ref message, 1);
                    TaskProgress++;
                    break;
                case HighestWrenchLocIn:
                    // Results and index replies before ConnectionEstablished get a cancel command
                    // instead of being used.
                    if (!IsFullyConnected)
                    {
                        Reconnect();
                        break;
                    }
                    HighestIndex = ConvertTwoBytes(ref message, 1);
                    break;
                case TorqueIn:
                    if (!IsFullyConnected)
                    {
                        Reconnect();
                        break;
                    }
                    bool is34Bytes;
                    // More than 30 bytes selects the 34-byte layout of the STM32 parser.
                    if (message.Count > 30)
                        is34Bytes = true;
                    else
                        is34Bytes = false;
                    HidResult hidRes;
                    if (VersPCB == PCBVersion.STM32)
                        hidRes = ProcessTorqueResult(ref message, is34Bytes, SerialNumber);
                    else
                        hidRes = ProcessTorqueResult(ref message, VersPCB, SerialNumber);
                    if (!hidRes.Equals(null))
                    {
                        // Adding to the BindingList notifies its listeners. The event then carries
                        // the index of the new result.
                        HidResults.Add(hidRes);
                        NewCableResultEvent.Raise(this, new NewBluetoothResultEventArgs(-1, HidResults.Count - 1, BTControlMessage.Unknown));
                    }
                    TaskProgress++;
                    break;
                // A frame of type 122 with more than 3 bytes marks the board as STM32.
                case 122:
                    if (message.Count > 3)
                        VersPCB = PCBVersion.STM32;
                    break;
            }
        }

        /// <summary>
        /// Drops the connected state and asks the wrench to cancel communications. ProcessMessage
        /// then sees its cancel reply as ReceivingMessages.
        /// </summary>
        private void Reconnect()
        {
            IsFullyConnected = false;
            WriteToHid(new byte[] { ASCII_CANCEL_COMS }, true);
        }

        #region parseMessage
        private int ProcessNewPreset(ref List<byte> message)
        {
            bool isConfig = true;
            int code = 0;
            int preNumInt = message[1];
            preNumInt = ConvertTwoBytes(ref message, 3) - 1;

            double maxTrq = ConvertTwoBytes(ref message, 3);
            double minTrq = ConvertTwoBytes(ref message, 5);
            double angMax = ConvertTwoBytes(ref message, 7) / 10d;
            double angMin = ConvertTwoBytes(ref message, 9) / 10d;
            double nominal = ConvertTwoBytes(ref message, 11) / 10d;
            double trqLim = ConvertTwoBytes(ref message, 11) / 10d;
            TorqueUnits units = (TorqueUnits)message[13];
            double angAccMax = 0;
            double angAccMin = 0;
            angAccMax = ConvertTwoBytes(ref message, 14) / 10;
            angAccMin = ConvertTwoBytes(ref message, 16) / 10;

            code = 4;

            // Raw values are turned into torque with the capacity of the preset's unit, and a zero
            // capacity yields 0.
            double span = ConvertFromADC(maxTrq, (int)units);
            minTrq = ConvertFromADC(minTrq, (int)units);

            // The full-scale word at byte 18 is divided by 10 once per decimal place, taken from
            // byte 20 modulo 4. A word of 1356 with byte 20 equal to 1 gives 135.6.
            double fs = ConvertTwoBytes(ref message, 14 + code);
            {
                int decP = message[16 + code] % 4;
                for (int i = 0; i < decP; i++)
                    fs /= 10;
            }
            UsbPreset temp;
            if (isConfig)
                temp = new UsbPreset(angMin, nominal, angMax, angAccMax, angAccMin, trqLim, units, preNumInt, fs);
            else
                temp = new UsbPreset(angMin, nominal, angMax, units, preNumInt, fs);
            // Only valid presets are stored, but the number is returned either way for the
            // progress calculation.
            if (temp.IsValid())
            {
                presets.Add(temp);
            }
            return temp.PresetNumber;
        }



        int ProcessOldPreset(ref List<byte> message)
        {
            int preNum = -1;
            // Old layout: the number word at byte 1 minus 1, maximum torque at 5, angles at 7 and
            // 9, all ×10, and units at byte 11. Frames longer than 13 bytes also carry nominal
            // torque at 12 and a sensor value at 14. Span comes from the wrench, not from the
            // frame.
            preNum = ConvertTwoBytes(ref message, 1) - 1;
            double angMax = ConvertTwoBytes(ref message, 7) / 10f;
            double angMin = ConvertTwoBytes(ref message, 9) / 10f;
            double maxTrq = ConvertTwoBytes(ref message, 5) / 10f;
            TorqueUnits units = (TorqueUnits)message[11];
            double sensorT = -1;
            double nominal = -1;
            if (message.Count > 13)
            {
                nominal = ConvertTwoBytes(ref message, 12) / 10f;
                sensorT = ConvertTwoBytes(ref message, 14) / 10f;
            }

            UsbPreset temp;
            if (nominal > 0)
                temp = new UsbPreset(angMax, angMin, maxTrq, nominal, sensorT, angMin, units, preNum, Span);
            else
                temp = new UsbPreset(angMax, angMin, maxTrq, units, preNum, Span);


            if (temp.IsValid())
            {
                presets.Add(temp);
            }
            return preNum;
        }

        private static HidResult ProcessTorqueResult(ref List<byte> message, bool isGyro, string serial)
        {
            // The 34-byte layout (isGyro) reads the angle limits at 18 and 20, and the shorter one
            // reads them 6 bytes earlier.
            int add = 6;
            if (isGyro)
                add = 0;
            int unitsType = message[7];
            // Time and date words are read as hhmm and ddmm: 1430 gives hour 14 and minute 30, and
            // 2503 gives day 25 and month 3. The year is the current one, or the previous one when
            // the month is later than today's month.
            double timeTemp = ConvertTwoBytes(ref message, 3) / 100d;
            double dateTemp = ConvertTwoBytes(ref message, 5) / 100d;
            byte counter = message[33 - add];
            MeasurementMode measurementType;
            // The work-instruction byte and the second torque word come only in a result long
            // enough to hold them; a shorter one has neither.
            int workInstrBit = message.Count > WRENCHNO_OFFSET ? message[WRENCHNO_OFFSET] : 0;
            int nextWord = message.Count > 37 ? ConvertTwoBytes(ref message, 36) : 0;
            double[] trqVal;
            // A second torque value is added only when the word at byte 36 is present and not
            // zero.
            if (nextWord > 0)
                trqVal = new[] { DecPt(DisplayedTorque(ConvertTwoBytes(ref message, 1), unitsType), unitsType), DecPt(DisplayedTorque(nextWord, unitsType), unitsType) };
            else
                trqVal = new[] { DecPt(DisplayedTorque(ConvertTwoBytes(ref message, 1), unitsType), unitsType) };

            int year;
            int day = (int)dateTemp;
            int month = (int)Math.Round((dateTemp - (int)dateTemp) * 100, 0);
            int minute = (int)Math.Round((timeTemp - (int)timeTemp) * 100, 0);
            int hour = (int)timeTemp;
            if (month > DateTime.Now.Month)
                year = DateTime.Now.Year - 1;
            else
                year = DateTime.Now.Year;
            int testId = (message[16]) + 10000;
            DateTime date = new DateTime(year, month, day, hour, minute, 0);
            byte unitsTmp = message[7];
            int dec = message[15];
            int limitUnits = message[14];
            // Limit torques are stored in limitUnits, so they are turned into raw values first and
            // then shown in the result's units.
            double clickTrq = DecPt(DisplayedTorque(ConvToADC(ConvertTwoBytes(ref message, 10), limitUnits), unitsType), unitsType);
            double maxTrq = DecPt(DisplayedTorque(ConvToADC(ConvertTwoBytes(ref message, 8), limitUnits), unitsType), unitsType);
            double setVal = DecPt(DisplayedTorque(ConvToADC(ConvertTwoBytes(ref message, CAL_OFFSET), limitUnits), unitsType), unitsType);

            // new rounding

            double CheckRounding(double input)
            {
                // Snaps a value that lies within 0.03 of a whole number: 12.02 gives 12, 12.98
                // gives 13, and 12.5 stays as it is.
                if (input == (int)input)
                    return input;
                if (input > (int)input && (input - 0.03) <= (int)input)
                    input = Math.Round(input);
                else if ((input < (int)input + 1) && (input + 0.03) >= ((int)input + 1))
                    input = Math.Round(input);
                return input;
            }
            clickTrq = CheckRounding(clickTrq);
            maxTrq = CheckRounding(maxTrq);
            setVal = CheckRounding(setVal);
            // The first matching branch decides. A dec above 100 or work-instruction byte 16 means
            // Click, and dec loses 100, so 102 becomes Click with 2.
            if (dec > 100 || workInstrBit == 16)
            {
                dec = dec - 100;
                measurementType = MeasurementMode.Click;
            }
            else if (dec == 0 || workInstrBit == 4)
                measurementType = MeasurementMode.Peak;
            else if ((dec > 0) && (workInstrBit == 33 || workInstrBit == 32))
                measurementType = MeasurementMode.Install;
            else if (dec > 0 || workInstrBit == 146)
                measurementType = MeasurementMode.Preset;
            else if (dec == 0 && isGyro)
                measurementType = MeasurementMode.JustMove;
            else if (isGyro && trqVal[0] >= 0)
                measurementType = MeasurementMode.JustAngle;
            else
                measurementType = MeasurementMode.Unknown;

            ResultInfo torqResultInfo = new ResultInfo((TorqueUnits)unitsTmp, serial, testId, date, string.Empty, measurementType);
            TorqueInfo torqueEvents = new TorqueInfo(trqVal, maxTrq, clickTrq, setVal);

            if (isGyro)
            {
                // The angle word is read as signed 16-bit and shown ×10, so 65436 becomes -100 and
                // then -10.0.
                double temp = ConvertTwoBytes(ref message, 18);
                if (temp > 32767)
                    temp -= 65536;
                double[] angleCounted = { temp / 10 };

                double angleMin = ConvertTwoBytes(ref message, 18 - add) / 10;
                double angleMax = ConvertTwoBytes(ref message, 20 - add) / 10;
                AngleInfo angleEvents = new AngleInfo(angleCounted, angleMax, angleMin, new double[1]);

                double cclicks = angleCounted.Sum();
                return new HidResult(torqueEvents, torqResultInfo, angleEvents, dec);
            }
            return new HidResult(torqueEvents, torqResultInfo, dec);
        }

        /// <summary>
        /// Layout for the older boards: the measurement mode is left Unknown, the test id comes
        /// from byte 15, and only GYRO boards add angle data.
        /// </summary>
        private static HidResult ProcessTorqueResult(ref List<byte> message, PCBVersion ver, string serial)
        {
            int unitsTmp = message[7];
            double timeTemp = ConvertTwoBytes(ref message, 3) / 100d;
            double dateTemp = ConvertTwoBytes(ref message, 5) / 100d;
            int hour = (int)timeTemp;
            int minute = (int)Math.Round((timeTemp - (int)timeTemp) * 100, 0);
            int month = (int)Math.Round((dateTemp - (int)dateTemp) * 100, 0);
            int day = (int)dateTemp;
            int year;
            if (month > DateTime.Now.Month)
                year = DateTime.Now.Year - 1;
            else
                year = DateTime.Now.Year;
            DateTime date = new DateTime(year, month, day, hour, minute, 0);
            TorqueUnits units = (TorqueUnits)(message[7] % 255);
            double clickTrq = DecPt(DisplayedTorque(ConvToADC(ConvertTwoBytes(ref message, 10), message[14]), unitsTmp), unitsTmp);
            double maxTrq = DecPt(DisplayedTorque(ConvToADC(ConvertTwoBytes(ref message, 8), message[14]), unitsTmp), unitsTmp);
            double setVal = DecPt(DisplayedTorque(ConvToADC(ConvertTwoBytes(ref message, CAL_OFFSET), message[14]), unitsTmp), unitsTmp);
            double[] trqVal = new double[] { DecPt(DisplayedTorque(ConvertTwoBytes(ref message, 1), unitsTmp), unitsTmp) };
            int testId = message[15] + 10000;
            ResultInfo torqResultInfo = new ResultInfo(units, serial, testId, date, string.Empty, MeasurementMode.Unknown);
            TorqueInfo torqueEvents = new TorqueInfo(trqVal, maxTrq, clickTrq, setVal);
            if (ver == PCBVersion.GYRO)
            {
                double temp = ConvertTwoBytes(ref message, 18);
                if (temp > 32767)
                    temp -= 65536;
                double[] angleCounted = { temp / 10 };

                double angleMin = ConvertTwoBytes(ref message, 16) / 10;
                double angleMax = ConvertTwoBytes(ref message, 20) / 10;
                AngleInfo angleEvents = new AngleInfo(angleCounted, angleMax, angleMin, new double[1]);
                double cclicks = angleCounted.Sum();
                return new HidResult(torqueEvents, torqResultInfo, angleEvents);
            }
            return new HidResult(torqueEvents, torqResultInfo);
        }

        internal async System.Threading.Tasks.Task<int> RequestHighIndex()
        {
            // Both frames are only queued. The await ends when a HighestWrenchLocIn frame sets
            // HighestIndex, and it never ends if none arrives. The fresh tcs lets the next call
            // wait again.
            WriteToHid(new byte[] { ASCII_ENQ }, true, true);
            WriteToHid(new byte[] { REQUESTTORQUEINDEX }, false);
            await tcs.Task;
            tcs = new TaskCompletionSource<bool>();
            return HighestIndex;
        }

        private static double DecPt(int l, int units)
        {
            double val = l;
            // Divides by 10 once per decimal place of the unit, and indexes above 6 use index 0.
            if (units > 6)
                units = 0;
            for (int i = 0; i < settings[DECPOS_OFFSET + units]; i++)
            {
                val /= 10;
            }
            return val;
        }

        private static int DisplayedTorque(int torque, int units)
        {
            // Raw values above 8192 are negated before scaling. Integer division drops fractions:
            // 1650 with capacity 2000 gives 1650*2000/3300 = 1000.
            if (8192 < torque)
            {
                return (-torque) * settings[CAP_OFFSET + units] / uip100;
            }
            return torque * settings[CAP_OFFSET + units] / uip100;
        }

        private static int ConvToADC(int val, int units)
        {
            // A zero value or a zero capacity yields 0. Otherwise 1000 with capacity 2000 gives
            // 1000*3300/2000 = 1650.
            if (val == 0)
                return 0;
            int num = settings[CAP_OFFSET + units];
            if (num == 0)
                return 0;
            return val * uip100 / num;
        }

        private static double ConvertFromADC(double val, int units)
        {
            // Same scaling in floating point, so fractions are kept: 1650/3300*2000 = 1000.
            if (val == 0)
                return 0;
            int num = settings[CAP_OFFSET + units];
            if (num == 0)
                return 0;
            return val / uip100 * num;
        }

        private static int ConvertTwoBytes(ref List<byte> message, int startIndex)
        {
            if (startIndex > message.Count)
                throw new IndexOutOfRangeException("Message too short for given value.");
            // Reads a big-endian word: bytes 0x05 0x78 at startIndex give 5*256+120 = 1400.
            return Convert.ToInt32(message[startIndex + 1]) + Convert.ToInt32(message[startIndex]) * 256;
        }

        private static byte[] ConvertTwoBytes(int toConvert)
        {
            byte[] returnVal = new byte[2];

            // Splits a value into a high byte and then a low byte, so 1400 gives 05 78, the order
            // the reader above expects.
            returnVal[1] = (byte)(toConvert % 256);
            returnVal[0] = (byte)((toConvert - returnVal[1]) / 256);
            return returnVal;
        }
        #endregion

        internal bool SendAMessage(int messageType, double[] variables)
        {
            // ENQ is queued for every type. Only UPLOADFROMTO with exactly two values builds a
            // frame, each value cut to an int and sent as a word; any other call returns false
            // with the ENQ still queued.
            WriteToHid(new byte[] { ASCII_ENQ }, true, true);
            if (messageType == UPLOADFROMTO)
            {
                if (variables.Length != 2)
                    return false;
                List<byte> temp = new List<byte>();
                temp.Add((byte)messageType);
                foreach (double v in variables)
                {
                    byte[] val = ConvertTwoBytes((int)v);
                    temp.AddRange(val);
                }
                WriteToHid(temp.ToArray(), false);
                return true;
            }
            return false;
        }
    }
}
