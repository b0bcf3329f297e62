// Stand-in for the wrench device, not part of BatchCapture: the USB (HID) half. It takes the place
// of a USB wrench on a pseudo-terminal made with socat; BatchCapture reaches the other end through
// BATCHCAPTURE_HID_STANDIN (stubs/HidLibrary). Reports are 64 bytes both ways: from the wrench
// 01 n <n bytes>, from the program 02 n <n bytes>. One byte is a control code; longer data is a
// frame 02 <payload, bytes 02..1B sent as 1B b+80> 03 chk, chk = 03 ^ XOR(payload). It answers from
// what it receives and holds: handshake on 0x19, YES for ENQ, ACK or NAK by the check byte, LF
// when idle; it records and prints the config, presets and settings the program stores.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace WrenchStandIn
{
    internal class HidWrench
    {
        private const byte Stx = 0x02, Etx = 0x03, Enq = 0x05, Ack = 0x06, Yes = 0x09, Lf = 0x0A;
        private const byte Nak = 0x15, Cancel = 0x18, Initiate = 0x19, Esc = 0x1B;
        private const int ReportLength = 64;
        private const int UnitsSetting = 5, PresetSetting = 3, CapacitySetting = 21, DecimalsSetting = 28, SerialSetting = 35;
        private const string Serial = "HID-1001";
        private static readonly string[] UnitNames = { "lbf.ft", "lbf.in", "oz.in", "Nm", "cNm", "kgf.m", "cMkg" };
        private static readonly double[] FromLbft = { 1, 12, 192, 1.35576, 135.576, 0.138256, 13.8256 };

        private readonly string _path;
        private readonly object _sendSync = new object();
        private readonly object _writeSync = new object();
        private readonly AutoResetEvent _answered = new AutoResetEvent(false);
        private readonly int[] _settings = new int[52];
        /// <summary>Stored presets by their number on the wire: min, nominal, max in tenths, units.</summary>
        private readonly Dictionary<int, int[]> _presets = new Dictionary<int, int[]>();
        private FileStream _stream;
        private volatile byte _answer;
        private volatile bool _initiated, _connected, _stopped;
        private DateTime _lastTraffic = DateTime.Now, _lastReceived = DateTime.Now;
        private int _config = 0x0034;
        private int _readings;
        private List<byte> _frame;
        private bool _awaitingCheck;

        internal HidWrench(string path)
        {
            _path = path;
            // A wrench of 150 lbf.ft; each unit's capacity word and decimals as the program
            // writes them (StoreConfiguration): 150 lbf.ft is 1500 with one decimal.
            for (int u = 0; u < 7; u++)
            {
                double cap = Math.Round(150 * FromLbft[u]);
                int dec = 0;
                for (; cap < 10000 && dec < 3 && cap * 10 < 10000; dec++)
                    cap *= 10;
                _settings[CapacitySetting + u] = cap < 10000 ? (int)cap : 0;
                _settings[DecimalsSetting + u] = cap < 10000 ? dec : 0;
            }
            DateTime today = DateTime.Today;
            _settings[6] = 4;                                   // mode: preset
            _settings[8] = 300;                                 // switch-off after 300 s
            _settings[9] = today.Day * 100 + today.Month;       // calibrated today
            _settings[10] = today.Year;
            _settings[11] = 12;                                 // calibration period
            PutText(SerialSetting, 6, Serial);
            PutText(41, 5, "STAND-IN");                         // model
            PutText(46, 5, "USB WRENCH");                       // make
        }

        internal void Start()
        {
            _stream = new FileStream(_path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(ReadLoop) { IsBackground = true }.Start();
            new Thread(TimerLoop) { IsBackground = true }.Start();
            Console.WriteLine("hid: on {0}, serial {1}, config 0x{2:X4}; sending ENQ until the program answers", _path, Serial, _config);
        }

        /// <summary>Sends a reading frame for the torque, in the current unit, scaled by its capacity.</summary>
        internal void Pull(double torque)
        {
            if (!_connected)
            {
                Console.WriteLine("hid: not connected, no reading sent");
                return;
            }
            int unit = _settings[UnitsSetting] % 7;
            int cap = _settings[CapacitySetting + unit];
            double scale = Math.Pow(10, _settings[DecimalsSetting + unit]);
            long shown = (long)Math.Round(torque * scale);
            if (shown < 0 || shown > cap)
            {
                Console.WriteLine("hid: {0} is outside 0..{1} {2}, no reading sent", torque, cap / scale, UnitNames[unit]);
                return;
            }
            // The program shows raw * capacity / 3300 (integer), so round the count up.
            int raw = (int)((shown * 3300 + cap - 1) / cap);
            int[] preset;
            if (!_presets.TryGetValue(_settings[PresetSetting] + 1, out preset))
                preset = new int[4];
            DateTime now = DateTime.Now;
            int test = ++_readings % 256;
            List<byte> payload = new List<byte> { 0x76 };
            payload.AddRange(Word(raw));
            payload.AddRange(Word(now.Hour * 100 + now.Minute));
            payload.AddRange(Word(now.Day * 100 + now.Month));
            payload.Add((byte)unit);
            payload.AddRange(Word((int)Math.Round(preset[2] / 10.0 * scale)));
            payload.AddRange(Word((int)Math.Round(preset[0] / 10.0 * scale)));
            payload.AddRange(Word((int)Math.Round(preset[1] / 10.0 * scale)));
            payload.Add((byte)unit);
            payload.Add((byte)test);
            if (SendFrame(payload.ToArray()))
                Console.WriteLine("hid: reading {0} {1} sent (raw {2}, test {3})", shown / scale, UnitNames[unit], raw, test);
            else
                Console.WriteLine("hid: reading not acknowledged");
        }

        private void Initialise()
        {
            List<byte[]> frames = new List<byte[]> { new byte[] { 0x62, (byte)'4', (byte)'.', (byte)'1', (byte)'2' } };
            frames.Add(new byte[] { 0x67, Word(_config)[0], Word(_config)[1] });
            for (int i = 0; i < _settings.Length; i++)
                frames.Add(new byte[] { 0x73, Word(_settings[i])[0], Word(_settings[i])[1], (byte)i });
            frames.Add(new byte[] { 0x69 });
            foreach (byte[] frame in frames)
            {
                if (!SendFrame(frame))
                {
                    Console.WriteLine("hid: handshake frame 0x{0:X2} not acknowledged; sending ENQ again", frame[0]);
                    _initiated = false;
                    return;
                }
            }
            WriteControl(Lf);
            _connected = true;
            Console.WriteLine("hid: handshake complete: version 4.12, config 0x{0:X4}, {1} settings, serial {2}", _config, _settings.Length, Serial);
        }

        /// <summary>ENQ every 2 s until the program answers; once connected, LF after 1 s of silence.</summary>
        private void TimerLoop()
        {
            DateTime lastEnq = DateTime.MinValue;
            while (!_stopped)
            {
                Thread.Sleep(100);
                DateTime now = DateTime.Now;
                if (!_initiated && now - lastEnq >= TimeSpan.FromSeconds(2))
                {
                    lastEnq = now;
                    WriteControl(Enq);
                }
                else if (_connected && now - _lastReceived > TimeSpan.FromSeconds(3))
                {
                    _connected = _initiated = false;
                    Console.WriteLine("hid: no answer from the program; sending ENQ again");
                }
                else if (_connected && now - _lastTraffic >= TimeSpan.FromSeconds(1) && Monitor.TryEnter(_sendSync))
                {
                    try
                    {
                        WriteControl(Lf);
                    }
                    finally
                    {
                        Monitor.Exit(_sendSync);
                    }
                }
            }
        }

        private void ReadLoop()
        {
            byte[] report = new byte[ReportLength];
            try
            {
                while (true)
                {
                    for (int filled = 0; filled < ReportLength;)
                    {
                        int count = _stream.Read(report, filled, ReportLength - filled);
                        if (count <= 0)
                            throw new IOException("end of stream");
                        filled += count;
                    }
                    _lastTraffic = _lastReceived = DateTime.Now;
                    for (int i = 0; i < report[1] && i + 2 < ReportLength; i++)
                        Receive(report[i + 2]);
                }
            }
            catch (IOException)
            {
                _stopped = true;
                _connected = false;
                Console.WriteLine("hid: the pty {0} closed; the USB half stopped", _path);
            }
        }

        private void Receive(byte b)
        {
            if (_frame != null)
            {
                if (_awaitingCheck)
                {
                    List<byte> frame = _frame;
                    _frame = null;
                    Handle(frame, b);
                }
                else if (b == Etx)
                    _awaitingCheck = true;
                else
                    _frame.Add(b);
                return;
            }
            switch (b)
            {
                case Stx:
                    _frame = new List<byte>();
                    _awaitingCheck = false;
                    break;
                case Enq:
                    WriteControl(Yes);
                    break;
                case Ack:
                case Nak:
                    _answer = b;
                    _answered.Set();
                    break;
                case Lf:
                    break;
                case Initiate:
                    if (!_initiated)
                    {
                        _initiated = true;
                        Console.WriteLine("hid: the program answered; sending version, config and settings");
                        new Thread(Initialise) { IsBackground = true }.Start();
                    }
                    break;
                case Cancel:
                    // The program wants a new handshake (a reading came before it was connected).
                    _connected = _initiated = false;
                    Console.WriteLine("hid: the program cancelled; sending ENQ again");
                    break;
                default:
                    Console.WriteLine("hid: unknown control code 0x{0:X2}", b);
                    break;
            }
        }

        private void Handle(List<byte> escaped, byte check)
        {
            List<byte> p = new List<byte>();
            byte x = Etx;
            for (int i = 0; i < escaped.Count; i++)
            {
                byte b = escaped[i] == Esc && i + 1 < escaped.Count ? (byte)(escaped[++i] - 0x80) : escaped[i];
                p.Add(b);
                x ^= b;
            }
            if (p.Count == 0 || x != check)
            {
                WriteControl(Nak);
                Console.WriteLine("hid: frame with a bad check byte, NAK");
                return;
            }
            WriteControl(Ack);
            switch (p[0])
            {
                case 0x47:
                    _config = p[1] * 256 + p[2];
                    Console.WriteLine("hid: config stored: 0x{0:X4} (language {1})", _config, p[3] * 256 + p[4]);
                    break;
                case 0x50:
                    // Minimum, nominal and maximum torque in tenths, the unit and the preset number.
                    int number = p[12];
                    _presets[number] = new[] { p[7] * 256 + p[8], p[9] * 256 + p[10], p[5] * 256 + p[6], p[11] };
                    if (_presets[number][2] > 0)
                        Console.WriteLine("hid: preset {0} stored: {1}..{2} {3}, nominal {4}", number,
                            _presets[number][0] / 10.0, _presets[number][2] / 10.0, UnitNames[p[11] % 7], _presets[number][1] / 10.0);
                    break;
                case 0x53:
                    _settings[p[3] % _settings.Length] = p[1] * 256 + p[2];
                    Console.WriteLine("hid: setting {0} stored: {1}", p[3], p[1] * 256 + p[2]);
                    break;
                case 0x55:
                    Reply(new byte[] { 0x75, Word(_readings)[0], Word(_readings)[1] });
                    break;
                case 0x57:
                    break;
                case 0x65:
                    int empty = 0, low = int.MaxValue, high = 0;
                    foreach (KeyValuePair<int, int[]> preset in _presets)
                    {
                        empty += preset.Value[2] == 0 ? 1 : 0;
                        low = Math.Min(low, preset.Key);
                        high = Math.Max(high, preset.Key);
                    }
                    Console.WriteLine("hid: date and time received; now holding config 0x{0:X4} and {1} presets (slots {2}-{3}, {4} empty)",
                        _config, _presets.Count, _presets.Count > 0 ? low : 0, high, empty);
                    Reply(new byte[] { 0x65 });
                    break;
                default:
                    Console.WriteLine("hid: frame 0x{0:X2} received ({1} bytes)", p[0], p.Count);
                    break;
            }
        }

        /// <summary>Sends an answer frame from another thread, so the reader stays free for its ACK.</summary>
        private void Reply(byte[] payload)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                Thread.Sleep(50);
                SendFrame(payload);
            });
        }

        /// <summary>Sends a frame, resending on NAK or silence; true once it is acknowledged.</summary>
        private bool SendFrame(byte[] payload)
        {
            List<byte> frame = new List<byte> { Stx };
            byte check = Etx;
            foreach (byte b in payload)
            {
                check ^= b;
                if (b >= Stx && b <= Esc)
                    frame.AddRange(new[] { Esc, (byte)(b + 0x80) });
                else
                    frame.Add(b);
            }
            frame.Add(Etx);
            frame.Add(check);
            lock (_sendSync)
            {
                for (int attempt = 0; attempt < 5 && !_stopped; attempt++)
                {
                    _answered.Reset();
                    WriteReport(frame.ToArray());
                    if (_answered.WaitOne(2000) && _answer == Ack)
                    {
                        // The program parses each frame on a task of its own; give it time.
                        Thread.Sleep(50);
                        return true;
                    }
                }
            }
            return false;
        }

        private void WriteControl(byte code)
        {
            WriteReport(new[] { code });
        }

        private void WriteReport(byte[] data)
        {
            byte[] report = new byte[ReportLength];
            report[0] = 0x01;
            report[1] = (byte)data.Length;
            Array.Copy(data, 0, report, 2, data.Length);
            try
            {
                lock (_writeSync)
                {
                    _stream.Write(report, 0, report.Length);
                    _stream.Flush();
                }
                _lastTraffic = DateTime.Now;
            }
            catch (IOException)
            {
                _stopped = true;
            }
        }

        /// <summary>Two characters per settings word, first character high, padded with spaces.</summary>
        private void PutText(int offset, int words, string text)
        {
            text = text.PadRight(words * 2);
            for (int i = 0; i < words; i++)
                _settings[offset + i] = text[2 * i] * 256 + text[2 * i + 1];
        }

        private static byte[] Word(int value)
        {
            return new[] { (byte)(value >> 8), (byte)value };
        }
    }
}
