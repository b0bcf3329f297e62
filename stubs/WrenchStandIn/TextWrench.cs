// Stand-in for the wrench device, not part of BatchCapture: the Bluetooth half. It speaks the
// text protocol (lines ending CR LF) on a pseudo-terminal and answers from what it has received.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WrenchStandIn
{
    internal class TextWrench
    {
        private const string Id = "BT-STANDIN";
        private const string Units = "lbf.ft";
        private static readonly Regex PresetCommand = new Regex("^\\$PTRQP,(\\d+),\"([^\"]*)\",(\\d+)\\*(\\d+)$");

        private readonly FileStream _stream;
        private readonly object _sync = new object();
        private bool _locked;
        private int _stored;
        private string _expiry = "-";
        private bool _pending;
        private int _preset;
        private int _testId;
        private int _counter;
        private readonly Dictionary<int, double[]> _limits = new Dictionary<int, double[]>();

        internal TextWrench(string path)
        {
            _stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(Read) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Sends a reading for the pending preset, or for preset 0 and the next test number, judged
        /// against that preset's limits (inclusive); a preset without limits passes.
        /// </summary>
        internal void Pull(double torque, double angle)
        {
            lock (_sync)
            {
                if (_locked)
                {
                    Console.WriteLine("bt: locked, no reading");
                    return;
                }
                int preset = _pending ? _preset : 0;
                int testId = _pending ? _testId : ++_counter;
                _pending = false;
                _stored++;
                double[] limits;
                bool pass = !_limits.TryGetValue(preset, out limits) || (torque >= limits[0] && torque <= limits[1]);
                Send(string.Format(CultureInfo.InvariantCulture, "$PTRQT,{0},{1},{2},{3},0,{4},{5}", preset, testId, torque, angle, Units, pass ? 1 : 0));
            }
        }

        /// <summary>
        /// Stores a preset's limits, as a real wrench holds them; the text protocol does not carry them.
        /// </summary>
        internal void SetLimits(int preset, double low, double high)
        {
            lock (_sync)
                _limits[preset] = new[] { low, high };
        }

        internal void Tag(string id)
        {
            lock (_sync)
                Send("$PTTAG," + id);
        }

        private void Read()
        {
            StreamReader reader = new StreamReader(_stream, Encoding.ASCII);
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine("bt <- " + line);
                    lock (_sync)
                        Answer(line);
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("bt: link closed");
            Environment.Exit(1);
        }

        private void Answer(string line)
        {
            Match preset = PresetCommand.Match(line);
            if (line.StartsWith("$PTCMD,"))
            {
                switch (line.Substring(7))
                {
                    case "Information":
                        break;
                    case "ClearEprom":
                        _stored = 0;
                        break;
                    case "Lock":
                        _locked = true;
                        break;
                    case "Unlock":
                        _locked = false;
                        break;
                    case "ScanTag":
                        // The tag arrives with the console command "tag".
                        return;
                    default:
                        Send("$PTERR,UNKNOWN");
                        return;
                }
                SendInformation();
            }
            else if (line.StartsWith("$PTCFG,"))
            {
                string[] fields = line.Split(',');
                DateTime time, expiry;
                if (fields.Length == 4
                    && DateTime.TryParseExact(fields[1], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                    && DateTime.TryParseExact(fields[3], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry))
                {
                    _expiry = fields[3];
                    SendInformation();
                }
                else
                {
                    Send("$PTERR,PTCFG");
                }
            }
            else if (preset.Success)
            {
                // The checksum is the XOR of the description's characters, in decimal.
                int checksum = 0;
                foreach (char ch in preset.Groups[2].Value)
                    checksum ^= ch;
                string testId = preset.Groups[3].Value;
                if (preset.Groups[4].Value != checksum.ToString(CultureInfo.InvariantCulture))
                {
                    Send("$PTERR,CHECKSUM," + testId);
                }
                else if (_locked)
                {
                    Send("$PTERR,LOCKED," + testId);
                }
                else
                {
                    _pending = true;
                    _preset = int.Parse(preset.Groups[1].Value, CultureInfo.InvariantCulture);
                    _testId = int.Parse(testId, CultureInfo.InvariantCulture);
                    Send("$PTACK," + testId);
                }
            }
            else
            {
                Send("$PTERR,UNKNOWN");
            }
        }

        private void SendInformation()
        {
            Send("$PTINF," + Id + "," + (_locked ? "LOCKED" : "UNLOCKED") + "," + _stored + "," + _expiry);
        }

        private void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
            Console.WriteLine("bt -> " + line);
        }
    }
}
