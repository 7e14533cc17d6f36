/*
 * Checks which discovered printers terminateUnselectDevice contacts. Two loopback listeners share
 * one port and no connection is ever accepted, so Pending() on each listener shows whether a link
 * to it was opened.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace GalnoTo.Tests
{
    public class SearchedDeviceListTests
    {
        /// <summary>
        /// A discovery reply: the printer's name in 33 bytes, then its port in five digits.
        /// </summary>
        private static byte[] Reply(string name, int port)
        {
            // Reply("Closed", 9100), for example, is "Closed", 27 NUL characters and "09100": 38
            // bytes, since these names are ASCII and shorter than 33 characters.
            return Encoding.UTF8.GetBytes(name.PadRight(33, '\0') + port.ToString("D5"));
        }

        [Fact]
        public void CutsTheLinkOfEveryPrinterNotSelectedOrOfAll()
        {
            var selected = new TcpListener(IPAddress.Parse("127.0.0.1"), 0);
            selected.Start();
            int port = ((IPEndPoint)selected.LocalEndpoint).Port;
            // The second listener takes the same port on another loopback address, so all three
            // replies carry one port and only the address tells the printers apart.
            var other = new TcpListener(IPAddress.Parse("127.0.0.2"), port);
            other.Start();
            try
            {
                var list = new SearchedDeviceList();
                // 127.0.0.3 answers the ping but refuses the link; the others are still cut.
                list.MakeSearchedDeviceList(
                    new List<IPAddress> { IPAddress.Parse("127.0.0.1"), IPAddress.Parse("127.0.0.3"), IPAddress.Parse("127.0.0.2") },
                    new List<byte[]> { Reply("Front desk", port), Reply("Closed", port), Reply("Back office", port) });
                list.setSelectedIndex(0);

                list.terminateUnselectDevice(false);
                Assert.True(other.Pending());
                Assert.False(selected.Pending());

                // The call without an argument is expected to reach the selected printer as well.
                list.terminateUnselectDevice();
                Assert.True(selected.Pending());
            }
            finally
            {
                selected.Stop();
                other.Stop();
            }
        }
    }
}
