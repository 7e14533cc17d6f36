using System;
using System.Text;

namespace GalnoTo
{
    /// <summary>
    /// Wi-Fi setup commands to the printer over USBCommunication. A command is its first byte and a
    /// fixed payload; a record holds its fields in a fixed order, text as ASCII padded with NULs to
    /// the field's size and numbers as one byte. The printer answers ACK (6), followed by the record
    /// for a read, or NAK (21), which USBCommunication also puts in the first reply byte on any
    /// failure.
    /// </summary>
    public class Print : IDisposable
    {
        private const byte Ack = 6;
        private const byte CommandWifiRead = (byte)'w';
        private const byte CommandWifiWrite = (byte)'W';
        private const byte CommandAPRead = (byte)'a';
        private const byte CommandAPWrite = (byte)'A';
        // Begins with 36, so USBCommunication waits 120 s for the reply: the two minutes the
        // router is given to take the PIN.
        private const byte CommandPin = (byte)'$';

        // DeviceCode, PrinterName, MacAddress, SSID, Auth, Password: the start of both records
        private const int SharedSize = 4 + 31 + 17 + 32 + 1 + 63;
        // then ConnectTo, DHCP, IpAddress, NetMask
        private const int WifiRecordSize = SharedSize + 1 + 1 + 15 + 15;
        // then Channel, MaxChannel
        private const int APRecordSize = SharedSize + 1 + 1;

        private readonly USBCommunication usb = new USBCommunication();

        /// <summary>
        /// The link the printer is told to use, sent with the written Wi-Fi settings.
        /// </summary>
        public ConnectTo ConnectTo { get; set; }

        public void selectWinUsbManager(string deviceType)
        {
            usb.selectWinUsbManager(deviceType);
        }

        /// <summary>
        /// true when connected, null when only another model is attached, false when none.
        /// </summary>
        public bool? UsbOpen()
        {
            return usb.TryConnect();
        }

        public void UsbClose()
        {
            usb.Close();
        }

        /// <summary>
        /// Reads the printer's Wi-Fi settings into value, or with write true writes value to it.
        /// </summary>
        public bool WlanConfig(ref WifiSettingValue value, bool write)
        {
            WifiSettingValue settings = value;
            int connectTo = (int)ConnectTo;
            return Exchange(write ? CommandWifiWrite : CommandWifiRead, settings, WifiRecordSize, write, (record, position, toPrinter) =>
            {
                Number(record, ref position, ref connectTo, toPrinter);
                Number(record, ref position, ref settings.DHCP, toPrinter);
                Text(record, ref position, ref settings.IpAddress, 15, toPrinter);
                Text(record, ref position, ref settings.NetMask, 15, toPrinter);
            });
        }

        /// <summary>
        /// Reads the printer's access-point settings into value, or with write true writes value to it.
        /// </summary>
        public bool WlanConfig(ref APSettingValue value, bool write)
        {
            APSettingValue settings = value;
            return Exchange(write ? CommandAPWrite : CommandAPRead, settings, APRecordSize, write, (record, position, toPrinter) =>
            {
                Number(record, ref position, ref settings.Channel, toPrinter);
                Number(record, ref position, ref settings.MaxChannel, toPrinter);
            });
        }

        /// <summary>
        /// Sends the WPS PIN; the printer answers once the router has taken it.
        /// </summary>
        public bool SetPin(string pin, string deviceCode)
        {
            byte[] command = new byte[1 + 4 + 8];
            command[0] = CommandPin;
            int position = 1;
            Text(command, ref position, ref deviceCode, 4, true);
            Text(command, ref position, ref pin, 8, true);
            byte[] reply = new byte[1];
            usb.SendAndReceive(command, ref reply, reply.Length);
            return reply[0] == Ack;
        }

        public void Dispose()
        {
            usb.Close();
        }

        /// <summary>
        /// A write sends the command with the record and takes the ACK; a read sends the command with
        /// the device code and fills the fields from the record that follows the ACK. The shared
        /// fields come first, then the ones that rest handles from the position it is given.
        /// </summary>
        private bool Exchange(byte command, WlanSettingValue settings, int recordSize, bool write, Action<byte[], int, bool> rest)
        {
            byte[] request = new byte[write ? 1 + recordSize : 1 + 4];
            request[0] = command;
            byte[] reply = new byte[write ? 1 : 1 + recordSize];
            if (write)
            {
                Fields(request, settings, rest, true);
            }
            else
            {
                int position = 1;
                Text(request, ref position, ref settings.DeviceCode, 4, true);
            }
            usb.SendAndReceive(request, ref reply, reply.Length);
            if (reply[0] != Ack)
            {
                return false;
            }
            if (!write)
            {
                Fields(reply, settings, rest, false);
            }
            return true;
        }

        private static void Fields(byte[] record, WlanSettingValue settings, Action<byte[], int, bool> rest, bool toPrinter)
        {
            int position = 1;
            Text(record, ref position, ref settings.DeviceCode, 4, toPrinter);
            Text(record, ref position, ref settings.PrinterName, 31, toPrinter);
            Text(record, ref position, ref settings.MacAddress, 17, toPrinter);
            Text(record, ref position, ref settings.SSID, 32, toPrinter);
            Number(record, ref position, ref settings.Auth, toPrinter);
            Text(record, ref position, ref settings.Password, 63, toPrinter);
            rest(record, position, toPrinter);
        }

        private static void Text(byte[] record, ref int position, ref string text, int size, bool toPrinter)
        {
            if (toPrinter)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text ?? "");
                Array.Copy(bytes, 0, record, position, Math.Min(bytes.Length, size));
            }
            else
            {
                text = Encoding.ASCII.GetString(record, position, size).Split('\0')[0];
            }
            position += size;
        }

        private static void Number(byte[] record, ref int position, ref int number, bool toPrinter)
        {
            if (toPrinter)
            {
                record[position] = (byte)number;
            }
            else
            {
                number = record[position];
            }
            position += 1;
        }
    }
}
