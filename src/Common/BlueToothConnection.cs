using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using BatchCapture;

namespace Common
{
    /// <summary>
    /// A link to a paired wrench, reached as a serial port (Bluetooth SPP). Lines end with CR LF.
    /// Every received line is reported as a message; $PTRQT results and $PTTAG tags also as results.
    /// </summary>
    public class BlueToothConnection
    {
        // $PTTAG    - Scanned tag
        internal const string TagHeader = "$PTTAG";

        private SerialPort _port;
        private Stream _input;
        private Stream _output;
        private Thread _reader;
        private volatile bool _closed;

        /// <summary>
        /// The port name, also the wrench ID of its results.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// The index of this connection in MainForm.BtConnections.
        /// </summary>
        public int ConnNo { get; internal set; }
        internal BindingList<SmartPreset> Results { get; } = new BindingList<SmartPreset>();

        public event EventHandler<NewBtMessageArgs> NewMessage;
        public event EventHandler<NewBluetoothResultEventArgs> NewResult;
        /// <summary>
        /// Raised when the link drops (not after Close).
        /// </summary>
        public event EventHandler<ConChangedArgs> ConnectionChanged;

        public BlueToothConnection(string port, int connNo)
        {
            Stream stream;
            try
            {
                _port = new SerialPort(port, 115200);
                _port.Open();
                stream = _port.BaseStream;
            }
            catch (IOException)
            {
                // Mono cannot set a pseudo-terminal up as a serial port; the file itself reads and writes.
                _port = null;
                stream = new FileStream(port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            Start(port, connNo, stream, stream);
        }

        /// <summary>
        /// A link over a stream pair instead of a port.
        /// </summary>
        internal BlueToothConnection(string name, int connNo, Stream input, Stream output)
        {
            Start(name, connNo, input, output);
        }

        private void Start(string name, int connNo, Stream input, Stream output)
        {
            Name = name;
            ConnNo = connNo;
            _input = input;
            _output = output;
            _reader = new Thread(ReadLines) { IsBackground = true, Name = "Bluetooth " + name };
            _reader.Start();
        }

        /// <summary>
        /// Sends one line; with report true it is also reported as an outgoing message.
        /// </summary>
        public void SendMessage(string message, bool report)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(message + "\r\n");
            _output.Write(bytes, 0, bytes.Length);
            _output.Flush();
            if (report)
                NewMessage.Raise(this, new NewBtMessageArgs { Text = message, FromWrench = false });
        }

        public void Close()
        {
            _closed = true;
            if (_port != null)
                _port.Close();
            _input.Dispose();
            if (_output != _input)
                _output.Dispose();
            // Under Mono closing a file does not wake a read blocked on it; the reader would take
            // the next line of a new link to the same port.
            if (Thread.CurrentThread != _reader)
                _reader.Abort();
        }

        private void ReadLines()
        {
            try
            {
                StreamReader reader = new StreamReader(_input, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null && !_closed)
                    Received(line);
            }
            catch (IOException)
            {
                // The link dropped.
            }
            catch (ObjectDisposedException)
            {
                // Closed.
            }
            if (!_closed)
            {
                Close();
                ConnectionChanged.Raise(this, new ConChangedArgs(ConnNo));
            }
        }

        private void Received(string line)
        {
            NewMessage.Raise(this, new NewBtMessageArgs { Text = line, FromWrench = true });
            if (line.StartsWith(SmartPresetResult.Header + ","))
            {
                SmartPreset reading = ParseResult(line, Name);
                if (reading != null)
                {
                    Results.Add(reading);
                    NewResult.Raise(this, new NewBluetoothResultEventArgs(ConnNo, Results.Count - 1, BTControlMessage.smartPreset));
                }
            }
            else if (line.StartsWith(TagHeader + ","))
            {
                NewResult.Raise(this, new NewBluetoothResultEventArgs(ConnNo, -1, BTControlMessage.ScanTag) { Text = line.Substring(TagHeader.Length + 1) });
            }
        }

        /// <summary>
        /// Reads $PTRQT,preset,testId,torque,angle,justMove,units,1|0 (invariant culture); null
        /// when a field is missing or does not parse.
        /// </summary>
        internal static SmartPreset ParseResult(string line, string wrenchId)
        {
            string[] fields = line.Split(',');
            int preset, testId;
            double torque, angle, justMove;
            if (fields.Length != 8 || fields[0] != SmartPresetResult.Header
                || !int.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out preset)
                || !int.TryParse(fields[2], NumberStyles.None, CultureInfo.InvariantCulture, out testId)
                || !double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out torque)
                || !double.TryParse(fields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out angle)
                || !double.TryParse(fields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out justMove)
                || (fields[7] != "1" && fields[7] != "0"))
                return null;
            TorqueUnits units = fields[6].GetTorqueUnits();
            if (units == TorqueUnits.Unknown)
                return null;
            bool ok = fields[7] == "1";
            return new SmartPreset(new SmartPresetResult(ok, units, wrenchId, testId, torque, angle, justMove, preset)) { IsSuccess = ok };
        }
    }
}
