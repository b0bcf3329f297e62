// A small replacement for the HidLibrary members this program calls (see WiredCommunication.cs),
// working through HidSharp. Only those members exist here.
//
// Second part (StandInHidDevice): a stand-in for a USB wrench reached over a pty, used with the
// wrench stand-in program. When the environment variable BATCHCAPTURE_HID_STANDIN names an
// existing path (a pseudo-terminal made by socat), HidDevices.Enumerate returns one device that
// reads and writes fixed 64-byte reports on that path instead of looking for real HID devices.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using HidSharp;

namespace HidLibrary
{
    /// <summary>Raised when monitoring starts on a device.</summary>
    public delegate void InsertedEventHandler();

    /// <summary>Raised when a read fails on a monitored device.</summary>
    public delegate void RemovedEventHandler();

    /// <summary>Receives the report from one ReadReport call.</summary>
    public delegate void ReadReportCallback(HidReport report);

    /// <summary>
    /// One input report. Data holds the report without its report-ID byte.
    /// </summary>
    public class HidReport
    {
        public HidReport(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }

    /// <summary>
    /// Report lengths of a device, each including the report-ID byte.
    /// </summary>
    public class HidDeviceCapabilities
    {
        public HidDeviceCapabilities(short inputReportByteLength, short featureReportByteLength)
        {
            InputReportByteLength = inputReportByteLength;
            FeatureReportByteLength = featureReportByteLength;
        }

        public short InputReportByteLength { get; private set; }

        public short FeatureReportByteLength { get; private set; }
    }

    /// <summary>
    /// Finds devices by vendor and product id.
    /// </summary>
    public static class HidDevices
    {
        /// <summary>Environment variable that selects the pty stand-in.</summary>
        public const string StandInVariable = "BATCHCAPTURE_HID_STANDIN";

        /// <summary>
        /// Returns the HID devices with the given vendor id and one of the given product ids (any
        /// product when none are given), or only the pty stand-in when BATCHCAPTURE_HID_STANDIN
        /// names an existing path. Never throws; on any error the list is empty.
        /// </summary>
        public static IEnumerable<HidDevice> Enumerate(int vendorId, params int[] productIds)
        {
            try
            {
                string standIn = Environment.GetEnvironmentVariable(StandInVariable);
                if (!string.IsNullOrEmpty(standIn) && File.Exists(standIn))
                    return new List<HidDevice> { new StandInHidDevice(standIn) };

                List<HidDevice> devices = new List<HidDevice>();
                foreach (HidSharp.HidDevice device in DeviceList.Local.GetHidDevices(vendorId, null, null, null))
                {
                    if (productIds != null && productIds.Length > 0 && !productIds.Contains(device.ProductID))
                        continue;
                    devices.Add(new HidSharpDevice(device));
                }
                return devices;
            }
            catch (Exception)
            {
                return new List<HidDevice>();
            }
        }
    }

    /// <summary>
    /// A device opened as a stream. The subclasses say how to open it and how reports are read
    /// and written.
    /// </summary>
    public abstract class HidDevice : IDisposable
    {
        private readonly object _sync = new object();
        private readonly object _writeSync = new object();
        private Stream _stream;
        private bool _monitorDeviceEvents;

        protected HidDevice(HidDeviceCapabilities capabilities)
        {
            Capabilities = capabilities;
        }

        /// <summary>Raised once each time MonitorDeviceEvents goes from false to true.</summary>
        public event InsertedEventHandler Inserted;

        /// <summary>Raised, while monitoring, when a read fails or the stream ends.</summary>
        public event RemovedEventHandler Removed;

        public HidDeviceCapabilities Capabilities { get; private set; }

        /// <summary>
        /// Setting it to true while it is false raises Inserted once, on the calling thread.
        /// </summary>
        public bool MonitorDeviceEvents
        {
            get { return _monitorDeviceEvents; }
            set
            {
                bool raise = value && !_monitorDeviceEvents;
                _monitorDeviceEvents = value;
                if (raise)
                    Inserted?.Invoke();
            }
        }

        /// <summary>Opens the device if it is not open. A failure leaves it closed.</summary>
        public void OpenDevice()
        {
            lock (_sync)
            {
                if (_stream != null)
                    return;
                try
                {
                    _stream = OpenStream();
                }
                catch (Exception)
                {
                    _stream = null;
                }
            }
        }

        /// <summary>
        /// Closes the device. A pending read then ends without a callback or Removed.
        /// </summary>
        public void CloseDevice()
        {
            Stream stream;
            lock (_sync)
            {
                stream = _stream;
                _stream = null;
            }
            if (stream == null)
                return;
            try
            {
                stream.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends one feature report; data[0] is the report id. Returns false if the device is not
        /// open, the data is too long or the write fails.
        /// </summary>
        public bool WriteFeatureData(byte[] data)
        {
            Stream stream = _stream;
            if (stream == null || data == null || data.Length == 0 || data.Length > Capabilities.FeatureReportByteLength)
                return false;
            byte[] report = new byte[Capabilities.FeatureReportByteLength];
            Array.Copy(data, report, data.Length);
            try
            {
                lock (_writeSync)
                    WriteReport(stream, report);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one input report on a worker thread, then calls callback on that thread. If the
        /// device is not open, the read fails or the stream ends, the device is closed and Removed
        /// is raised instead (unless CloseDevice was called meanwhile).
        /// </summary>
        public void ReadReport(ReadReportCallback callback)
        {
            Stream stream = _stream;
            Thread reader = new Thread(() => ReadOnce(stream, callback)) { IsBackground = true, Name = "HID read" };
            reader.Start();
        }

        /// <summary>Closes the device and turns monitoring off. OpenDevice may open it again.</summary>
        public void Dispose()
        {
            CloseDevice();
            _monitorDeviceEvents = false;
        }

        /// <summary>True while stream is the one OpenDevice opened and CloseDevice has not closed.</summary>
        protected bool IsOpenStream(Stream stream)
        {
            lock (_sync)
                return ReferenceEquals(stream, _stream);
        }

        /// <summary>Opens the stream; returns null or throws on failure.</summary>
        protected abstract Stream OpenStream();

        /// <summary>Reads one report and returns it without the report-ID byte; null or throws on failure.</summary>
        protected abstract byte[] ReadOneReport(Stream stream);

        /// <summary>Writes one feature report of FeatureReportByteLength bytes; throws on failure.</summary>
        protected abstract void WriteReport(Stream stream, byte[] report);

        private void ReadOnce(Stream stream, ReadReportCallback callback)
        {
            byte[] data = null;
            if (stream != null)
            {
                try
                {
                    data = ReadOneReport(stream);
                }
                catch (Exception)
                {
                    data = null;
                }
            }
            // A stream that is no longer the open one was closed on purpose: its report or error
            // is dropped.
            lock (_sync)
            {
                if (stream != null && !ReferenceEquals(stream, _stream))
                    return;
            }
            if (data == null)
            {
                CloseDevice();
                if (_monitorDeviceEvents)
                    Removed?.Invoke();
                return;
            }
            if (callback != null)
                callback(new HidReport(data));
        }
    }

    /// <summary>
    /// A real HID device reached through HidSharp.
    /// </summary>
    internal class HidSharpDevice : HidDevice
    {
        private readonly HidSharp.HidDevice _device;

        public HidSharpDevice(HidSharp.HidDevice device)
            : base(new HidDeviceCapabilities(
                (short)device.GetMaxInputReportLength(),
                (short)device.GetMaxFeatureReportLength()))
        {
            _device = device;
        }

        protected override Stream OpenStream()
        {
            HidStream stream;
            if (!_device.TryOpen(out stream))
                return null;
            stream.ReadTimeout = Timeout.Infinite;
            return stream;
        }

        protected override byte[] ReadOneReport(Stream stream)
        {
            byte[] buffer = new byte[Math.Max(1, (int)Capabilities.InputReportByteLength)];
            int count = stream.Read(buffer, 0, buffer.Length);
            if (count <= 0)
                return null;
            byte[] data = new byte[count - 1];
            Array.Copy(buffer, 1, data, 0, data.Length);
            return data;
        }

        protected override void WriteReport(Stream stream, byte[] report)
        {
            ((HidStream)stream).SetFeature(report);
        }
    }

    /// <summary>
    /// Stand-in for a USB wrench reached over a pty, used with the wrench stand-in program.
    /// Reports are fixed at 64 bytes both ways: byte 0 is the report id (0x02 from the program,
    /// 0x01 from the stand-in), so the program cuts frames into 62-byte chunks (64 minus the
    /// report id and the count byte) and gets 63 bytes of Data per input report.
    /// A FileStream is used because Mono's SerialPort cannot open a pty; reads and writes run on
    /// two threads. Closing a file does not wake a read blocked on a pty, and such a read would
    /// swallow the next report after a reopen, so reads wait with poll(2) and give up once the
    /// stream is closed.
    /// </summary>
    internal class StandInHidDevice : HidDevice
    {
        private const int ReportLength = 64;
        private readonly string _path;

        public StandInHidDevice(string path)
            : base(new HidDeviceCapabilities(ReportLength, ReportLength))
        {
            _path = path;
        }

        protected override Stream OpenStream()
        {
            return new FileStream(_path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        protected override byte[] ReadOneReport(Stream stream)
        {
            byte[] buffer = new byte[ReportLength];
            int filled = 0;
            while (filled < ReportLength)
            {
                if (!WaitReadable((FileStream)stream))
                    return null;
                int count = stream.Read(buffer, filled, ReportLength - filled);
                if (count <= 0)
                    return null;
                filled += count;
            }
            byte[] data = new byte[ReportLength - 1];
            Array.Copy(buffer, 1, data, 0, data.Length);
            return data;
        }

        protected override void WriteReport(Stream stream, byte[] report)
        {
            stream.Write(report, 0, report.Length);
            stream.Flush();
        }

        /// <summary>Waits until the pty has input, an error or a hang-up; false once the stream is closed.</summary>
        private bool WaitReadable(FileStream stream)
        {
            PollFd[] fds = { new PollFd { Fd = stream.SafeFileHandle.DangerousGetHandle().ToInt32(), Events = PollIn } };
            while (IsOpenStream(stream))
            {
                fds[0].Revents = 0;
                // Input, hang-up or a poll error: the read that follows returns the data or fails.
                if (poll(fds, 1, PollMilliseconds) != 0)
                    return true;
            }
            return false;
        }

        private const short PollIn = 1;
        private const int PollMilliseconds = 100;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
    }
}
