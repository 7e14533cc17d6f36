// Stand-in for the WinUsbNet library and, behind it, the label printer (a device that can't be
// had here). Only the members that GalnoTo calls are here.
//
// Which printers are attached is set on this machine: WINUSB_DEVICES lists the device interface
// GUIDs of the attached printers, separated by commas (none by default). The stand-in printer
// answers the commands that GalnoTo's Print sends and keeps what it was sent in the plain text
// file that WINUSB_PRINTER_FILE names (printer.txt in the working folder by default), one
// "section.Field=value" line each; a user can write that file too, and later reads answer from it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace WinUsbNet
{
    public class DeviceChangeEventArgs : EventArgs
    {
    }

    public class WinUsbManager : IDisposable
    {
        private readonly Guid interfaceGuid;

        public WinUsbManager(Guid interfaceGuid)
        {
            this.interfaceGuid = interfaceGuid;
        }

        /// <summary>
        /// Never raised here: attaching a printer means changing WINUSB_DEVICES, which UsbDevices reads anew.
        /// </summary>
        public event EventHandler<DeviceChangeEventArgs> DeviceChange;

        public ReadOnlyCollection<UsbDevice> UsbDevices
        {
            get
            {
                string attached = Environment.GetEnvironmentVariable("WINUSB_DEVICES") ?? "";
                return attached.Split(',')
                    .Where(text => { Guid guid; return Guid.TryParse(text.Trim(), out guid) && guid == interfaceGuid; })
                    .Select(text => new UsbDevice())
                    .ToList()
                    .AsReadOnly();
            }
        }

        public void Dispose()
        {
            DeviceChange = null;
        }
    }

    public class UsbDevice
    {
        public int DefaultReadTimeout { get; set; }

        /// <summary>
        /// The printer's bulk IN pipe and bulk OUT pipe, once the device is open.
        /// </summary>
        public ReadOnlyCollection<UsbPipeStream> PipeStreams { get; private set; } = new List<UsbPipeStream>().AsReadOnly();

        public void Open()
        {
            var printer = new StandInPrinter();
            PipeStreams = new List<UsbPipeStream>
            {
                new UsbPipeStream(printer, true, DefaultReadTimeout),
                new UsbPipeStream(printer, false, DefaultReadTimeout),
            }.AsReadOnly();
        }

        public void Close()
        {
            foreach (UsbPipeStream pipe in PipeStreams)
            {
                pipe.Dispose();
            }
        }
    }

    public class UsbPipeStream : Stream
    {
        private readonly StandInPrinter printer;
        private readonly bool isIn;
        private bool closed;

        internal UsbPipeStream(StandInPrinter printer, bool isIn, int readTimeout)
        {
            this.printer = printer;
            this.isIn = isIn;
            ReadTimeout = readTimeout;
        }

        public uint WriteMaxPacketSize
        {
            get { return 512; }
        }

        public override bool CanRead
        {
            get { return isIn && !closed; }
        }

        public override bool CanWrite
        {
            get { return !isIn && !closed; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanTimeout
        {
            get { return true; }
        }

        /// <summary>
        /// Milliseconds a read waits for the printer's reply; 0 or less waits as long as it takes.
        /// </summary>
        public override int ReadTimeout { get; set; }

        public override int Read(byte[] buffer, int offset, int count)
        {
            CheckOpen(isIn);
            byte[] reply = printer.TakeReply(ReadTimeout);
            int length = Math.Min(count, reply.Length);
            Array.Copy(reply, 0, buffer, offset, length);
            return length;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            CheckOpen(!isIn);
            printer.Receive(buffer, offset, count);
        }

        public override void Flush()
        {
        }

        protected override void Dispose(bool disposing)
        {
            closed = true;
            base.Dispose(disposing);
        }

        private void CheckOpen(bool direction)
        {
            if (closed)
            {
                throw new ObjectDisposedException("UsbPipeStream");
            }
            if (!direction)
            {
                throw new NotSupportedException("This pipe goes the other way.");
            }
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The printer's side of the Wi-Fi setup commands. A command is its first byte and a fixed
    /// payload; records are fields in a fixed order, text ASCII padded with NULs, numbers one byte.
    /// The reply is ACK (6) and, for a read, the record; NAK (21) for a command it does not know.
    /// </summary>
    internal class StandInPrinter
    {
        private const byte Ack = 6;
        private const byte Nak = 21;

        private static readonly string[] WifiFields = { "DeviceCode", "PrinterName", "MacAddress", "SSID", "Auth", "Password", "ConnectTo", "DHCP", "IpAddress", "NetMask" };
        private static readonly int[] WifiSizes = { 4, 31, 17, 32, 1, 63, 1, 1, 15, 15 };
        private static readonly string[] APFields = { "DeviceCode", "PrinterName", "MacAddress", "SSID", "Auth", "Password", "Channel", "MaxChannel" };
        private static readonly int[] APSizes = { 4, 31, 17, 32, 1, 63, 1, 1 };

        private readonly List<byte> received = new List<byte>();
        private readonly Queue<byte[]> replies = new Queue<byte[]>();

        public void Receive(byte[] buffer, int offset, int count)
        {
            lock (replies)
            {
                received.AddRange(buffer.Skip(offset).Take(count));
                int length = received.Count == 0 ? 0 : CommandLength(received[0]);
                if (received.Count == 0 || received.Count < length)
                {
                    return;
                }
                byte[] command = received.Take(length > 0 ? length : received.Count).ToArray();
                received.RemoveRange(0, command.Length);
                replies.Enqueue(Answer(command));
                Monitor.PulseAll(replies);
            }
        }

        public byte[] TakeReply(int timeout)
        {
            lock (replies)
            {
                while (replies.Count == 0)
                {
                    if (!Monitor.Wait(replies, timeout > 0 ? timeout : Timeout.Infinite))
                    {
                        throw new TimeoutException("The printer did not answer.");
                    }
                }
                return replies.Dequeue();
            }
        }

        private static int CommandLength(byte command)
        {
            switch ((char)command)
            {
                case 'w':
                case 'a':
                    return 5;
                case 'W':
                    return 1 + WifiSizes.Sum();
                case 'A':
                    return 1 + APSizes.Sum();
                case '$':
                    return 13;
                default:
                    return 0;
            }
        }

        private static byte[] Answer(byte[] command)
        {
            Dictionary<string, string> settings = Load();
            switch ((char)command[0])
            {
                case 'w':
                    return Record(settings, "wifi", WifiFields, WifiSizes);
                case 'a':
                    return Record(settings, "ap", APFields, APSizes);
                case 'W':
                    Store(settings, "wifi", WifiFields, WifiSizes, command);
                    return new[] { Ack };
                case 'A':
                    Store(settings, "ap", APFields, APSizes, command);
                    return new[] { Ack };
                case '$':
                    settings["wps.DeviceCode"] = Encoding.ASCII.GetString(command, 1, 4);
                    settings["wps.Pin"] = Encoding.ASCII.GetString(command, 5, 8);
                    Save(settings);
                    return new[] { Ack };
                default:
                    return new[] { Nak };
            }
        }

        private static byte[] Record(Dictionary<string, string> settings, string section, string[] fields, int[] sizes)
        {
            var record = new List<byte> { Ack };
            for (int i = 0; i < fields.Length; i++)
            {
                string value;
                settings.TryGetValue(section + "." + fields[i], out value);
                byte[] field = new byte[sizes[i]];
                if (sizes[i] == 1)
                {
                    byte number;
                    byte.TryParse(value, out number);
                    field[0] = number;
                }
                else
                {
                    byte[] text = Encoding.ASCII.GetBytes(value ?? "");
                    Array.Copy(text, field, Math.Min(text.Length, field.Length));
                }
                record.AddRange(field);
            }
            return record.ToArray();
        }

        /// <summary>
        /// The MAC address and the channel limit are the printer's own: a record sent to it does not change them.
        /// </summary>
        private static void Store(Dictionary<string, string> settings, string section, string[] fields, int[] sizes, byte[] command)
        {
            int position = 1;
            for (int i = 0; i < fields.Length; i++)
            {
                string value = sizes[i] == 1
                    ? command[position].ToString()
                    : Encoding.ASCII.GetString(command, position, sizes[i]).Split('\0')[0];
                if (fields[i] != "MacAddress" && fields[i] != "MaxChannel")
                {
                    settings[section + "." + fields[i]] = value;
                }
                position += sizes[i];
            }
            Save(settings);
        }

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("WINUSB_PRINTER_FILE") ?? "printer.txt"; }
        }

        private static Dictionary<string, string> Load()
        {
            var settings = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0)
                    {
                        settings[line.Substring(0, equals).Trim()] = line.Substring(equals + 1);
                    }
                }
            }
            return settings;
        }

        private static void Save(Dictionary<string, string> settings)
        {
            File.WriteAllLines(FilePath, settings.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
