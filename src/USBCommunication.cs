/*
 * Finds and talks to one WinUSB device among several kinds, each located through its own interface
 * GUID. The constructor builds one WinUsbManager per GUID and keeps them in a list.
 * selectWinUsbManager then points WManager at one of them, and TryConnect opens that manager's
 * first device and wraps its pipes in a reader and writer that the send methods use. All state is
 * static, so every instance shares one device and one reader/writer pair. Calls must run in order:
 * constructor, select, connect, send/receive, then Close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using WinUsbNet;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GalnoTo
{
    public class USBCommunication
    {
        /// <summary>
        /// Closes the shared device and clears the field so a later TryConnect starts fresh; a
        /// second call does nothing because the field is then null.
        /// </summary>
        public void Close()
        {
            System.Console.WriteLine("USBCommnuication Close()");
            if (MyUsbDevice != null)
            {
                MyUsbDevice.Close();
                MyUsbDevice = null;
            }
        }

        #region Member
        /// <summary>
        /// Read timeout in milliseconds, set on the device at connect and restored after every
        /// exchange.
        /// </summary>
        private static int WaitTime = 10000;             // Time to wait for respone.
        private static WinUsbManager WManager;           // Manager for the select device
        private static WinUsbManager WManager_GY158;     // Manager for GY158 device
        private static WinUsbManager WManager_GY166;     // Manager for GY166 device
        private static WinUsbManager WManager_GY168;     // Manager for GY168 device
        private static WinUsbManager WManager_GY169;     // Manager for GY169 device
        private static WinUsbManager WManager_GY175;     // Manager for GY175 device
        /// <summary>
        /// Holds all five device managers so TryConnect can tell whether a device of another kind
        /// is attached.
        /// </summary>
        private static List<WinUsbManager> WinUsbManagerList = null;

        private static UsbDevice MyUsbDevice = null;     // The USB Device
        private static BinaryReader reader;             // We use reader for reading any endpoint (We have only 1 endpoint exist)
        private static BinaryWriter writer;             // We use writer for writing any endpoint (We have only 1 endpoint exist)

        // GUID for each device
        private const string StrGuid_GY158 = "544D09AD-036B-4463-9177-98AB326AC775";
        private const string StrGuid_GY166 = "0643AD31-FDEA-48FC-9332-82B501B43144";
        private const string StrGuid_GY168 = "053B8EFA-0308-48F0-B59C-EA824DA62FF4";
        private const string StrGuid_GY169 = "0C1E1861-FEA6-48DA-8A7C-F6ECD1949E80";
        private const string StrGuid_GY175 = "73A95414-CD2B-4620-AC4A-37FF014410D3";
        
        #endregion

        /// <summary>
        /// Constructor of USBCommunication class
        /// </summary>
        public USBCommunication()
        {
            // The manager fields are static, so managers made by an earlier instance are disposed
            // before new ones replace them.
            if (WManager != null) 
            {
                WManager.Dispose();
            }
            if (WManager_GY158 != null)
            {
                WManager_GY158.Dispose();
            }
            if (WManager_GY166 != null)
            {
                WManager_GY166.Dispose();
            }
            if (WManager_GY168 != null)
            {
                WManager_GY168.Dispose();
            }
            if (WManager_GY169 != null)
            {
                WManager_GY169.Dispose();
            }
            if (WManager_GY175 != null)
            {
                WManager_GY175.Dispose();
            }
            WManager_GY158 = new WinUsbNet.WinUsbManager(new Guid(StrGuid_GY158));
            WManager_GY166 = new WinUsbNet.WinUsbManager(new Guid(StrGuid_GY166));
            WManager_GY168 = new WinUsbNet.WinUsbManager(new Guid(StrGuid_GY168));
            WManager_GY169 = new WinUsbNet.WinUsbManager(new Guid(StrGuid_GY169));
            WManager_GY175 = new WinUsbNet.WinUsbManager(new Guid(StrGuid_GY175));

            // Every manager shares one handler.
            WManager_GY158.DeviceChange += WManager_DeviceChange;
            WManager_GY166.DeviceChange += WManager_DeviceChange;
            WManager_GY168.DeviceChange += WManager_DeviceChange;
            WManager_GY169.DeviceChange += WManager_DeviceChange;
            WManager_GY175.DeviceChange += WManager_DeviceChange;
            
            WinUsbManagerList = new List<WinUsbManager>();
            WinUsbManagerList.Add(WManager_GY158);
            WinUsbManagerList.Add(WManager_GY166);
            WinUsbManagerList.Add(WManager_GY168);
            WinUsbManagerList.Add(WManager_GY169);
            WinUsbManagerList.Add(WManager_GY175);
        }

        /// <summary>
        /// Maps a device code to its manager. GY159 shares the GY158 manager, and any code not
        /// listed, including null, falls through to the GY168 manager. Must run before TryConnect,
        /// which reads WManager.
        /// </summary>
        public void selectWinUsbManager(string deviceType)
        {
            if (DeviceCode.GY158 == deviceType || DeviceCode.GY159 == deviceType)
            {
                WManager = WManager_GY158;
            }
            else if (DeviceCode.GY166 == deviceType)
            {
                WManager = WManager_GY166;
            }
            else if (DeviceCode.GY175 == deviceType)
            {
                WManager = WManager_GY175;
            }
            else if (DeviceCode.GY169 == deviceType)
            {
                WManager = WManager_GY169;
            }
            else
            {
                WManager = WManager_GY168;
            }
        }

        #region Open/Close functions
        /// <summary>
        /// Takes no action when any manager reports a device change.
        /// </summary>
        private void WManager_DeviceChange(object sender, DeviceChangeEventArgs e)
        {
        }
        /// <summary>
        /// Try to connect to the first detected device.
        /// </summary>
        /// <returns></returns>
        public bool? TryConnect()
        {
            try
            {
                // Returns three states. When the selected manager sees no device, null means a
                // device of another kind is attached and false means none is attached at all. For
                // example, selecting GY166 while only a GY175 is plugged in gives null.
                if (WManager.UsbDevices.Count <= 0)
                {
                    foreach (var wm in WinUsbManagerList)
                    {
                        if (wm.UsbDevices.Count > 0)
                        {
                            return null;
                        }
                    }
                    return false;
                }

                if (WManager == null)
                {
                    throw new Exception("Device Not Found");
                }

                // Uses the first device the selected manager lists and applies the default read
                // timeout before opening it.
                MyUsbDevice = WManager.UsbDevices[0];
                MyUsbDevice.DefaultReadTimeout = WaitTime;
                MyUsbDevice.Open();
                reader = null;
                writer = null;

                // Keeps the first readable pipe as the reader and the first writable pipe as the
                // writer; the null checks skip any later pipes with the same capability.
                foreach (var _stream in MyUsbDevice.PipeStreams)
                {
                    if (_stream != null)
                    {
                        if (_stream.CanRead && reader == null)
                        {
                            reader = new BinaryReader(_stream);
                        }
                        // The write buffer is one packet in size, so each send method must Flush
                        // after writing to push out partial packets.
                        if (_stream.CanWrite && writer == null)
                            writer = new BinaryWriter(new BufferedStream(_stream, (int)_stream.WriteMaxPacketSize)); // set WriteBufferdStream
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the device or wrapping its pipes is reported as false
                // rather than thrown.
                return false;
            }
            return true;
        }
        #endregion

        #region Send and Receive functions
        /// <summary>
        /// Send the data and receive the response
        /// </summary>
        /// <param name="data">Command Data</param>
        /// <param name="readBuffer">Respond Data</param>
        public void SendAndReceive(byte[] data, ref byte[] readBuffer, int readsize)
        {
            // Needs a non-empty data array and the reader and writer set by TryConnect. A command
            // whose first byte is 36 gets a 120000 ms read timeout, and finally restores the
            // default in every case.
            if (data[0] == 36)
            {
                reader.BaseStream.ReadTimeout = 120000;
            }
            try
            {
                writer.Write(data);
                writer.Flush();
                // Reads at most readsize bytes into readBuffer; the count actually read is not
                // returned, so callers see only the buffer contents.
                reader.Read(readBuffer, 0, readsize);
                return;
            }
            catch (Exception ex)
            {
                // On any failure the first byte of readBuffer is set to 21, so callers detect
                // failure from the buffer instead of from an exception.
                readBuffer[0] = 21;
            }
            finally
            {
                reader.BaseStream.ReadTimeout = USBCommunication.WaitTime;
            }
        }

        public void SendAndReceive_Print(byte[] data, ref byte[] readBuffer, int readsize)
        {
            // Sets the read timeout to 0 for this exchange instead of the default. Otherwise it
            // behaves like SendAndReceive, including the 21 marker and the restore in finally.
            reader.BaseStream.ReadTimeout = 0;

            try
            {
                writer.Write(data);
                writer.Flush();
                reader.Read(readBuffer, 0, readsize);

                return;
            }
            catch (Exception ex)
            {
                readBuffer[0] = 21;
            }
            finally
            {
                reader.BaseStream.ReadTimeout = USBCommunication.WaitTime;
            }
        }

        // 送信のみ
        public void Send(byte[] data)
        {
            // Write-only; exceptions are caught and dropped, so the caller receives no indication
            // whether the data went out.
            try
            {
                writer.Write(data);
                writer.Flush();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
