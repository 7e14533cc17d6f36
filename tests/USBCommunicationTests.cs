/*
 * Drives USBCommunication through the WINUSB_PRINTER_FILE and WINUSB_DEVICES environment
 * variables: which device IDs are attached and which model is selected decide what TryConnect
 * returns, and the settings file supplies the text one exchange reads back.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace GalnoTo.Tests
{
    public class USBCommunicationTests
    {
        private static readonly byte[] ReadWifi = Encoding.ASCII.GetBytes("w1591");

        [Fact]
        public void ConnectsToTheModelsPrinterExchangesAndCloses()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "wifi.PrinterName=Shelf printer\n");
            Environment.SetEnvironmentVariable("WINUSB_PRINTER_FILE", file);
            var usb = new USBCommunication();
            try
            {
                Environment.SetEnvironmentVariable("WINUSB_DEVICES", "");
                usb.selectWinUsbManager(DeviceCode.GY159);
                Assert.False(usb.TryConnect());

                Environment.SetEnvironmentVariable("WINUSB_DEVICES", Wizard.GY168Usb);
                // TryConnect has three outcomes here: false with nothing attached, null with the
                // GY168Usb ID attached while GY159 is selected, and true once the model is chosen
                // by the name "GY-999".
                Assert.Null(usb.TryConnect());
                usb.selectWinUsbManager("GY-999");
                Assert.True(usb.TryConnect());

                Environment.SetEnvironmentVariable("WINUSB_DEVICES", Wizard.GY158Usb);
                usb.selectWinUsbManager(DeviceCode.GY159);
                Assert.True(usb.TryConnect());
                byte[] reply = new byte[200];
                usb.SendAndReceive(ReadWifi, ref reply, reply.Length);
                Assert.Equal(6, reply[0]);
                Assert.Contains("Shelf printer", Encoding.ASCII.GetString(reply));

                usb.Close();
                // A fresh buffer ensures the 21 checked next comes from the exchange after Close,
                // not from the 6 left by the exchange before it.
                reply = new byte[200];
                usb.SendAndReceive(ReadWifi, ref reply, reply.Length);
                Assert.Equal(21, reply[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
