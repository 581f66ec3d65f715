// Stand-in for FTDI's D2XX .NET wrapper (FTD2XX_NET), written from the project's callers
// (src/Businesslogic/FDT2XXTRIKA.cs); see README. It simulates one TRI-KA device whose series
// come from the device-image file named by the environment variable TRIKA_DEVICE_IMAGE.
using System;
using System.Collections.Generic;
using System.IO;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED
        }

        public class FT_PURGE
        {
            public const byte FT_PURGE_RX = 0x01;
            public const byte FT_PURGE_TX = 0x02;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
        }

        private readonly object sync = new object();
        private readonly Queue<byte> received = new Queue<byte>();
        // The series of the open device; null while closed.
        private DeviceImage image;

        private static string ImagePath
        {
            get { return Environment.GetEnvironmentVariable("TRIKA_DEVICE_IMAGE"); }
        }

        private static bool DevicePresent
        {
            get { return !string.IsNullOrEmpty(ImagePath) && File.Exists(ImagePath); }
        }

        private FT_STATUS OpenStatus
        {
            get { return image != null ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = DevicePresent ? 1u : 0u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (DevicePresent && devicelist.Length > 0)
            {
                devicelist[0] = new FT_DEVICE_INFO_NODE { Description = "Tri-Sen" };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            if (index != 0 || !DevicePresent)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            // A malformed image file throws here, with the reason in the message.
            DeviceImage loaded = DeviceImage.Load(ImagePath);
            lock (sync)
            {
                image = loaded;
                received.Clear();
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ResetDevice()
        {
            return Purge(FT_PURGE.FT_PURGE_RX | FT_PURGE.FT_PURGE_TX);
        }

        public FT_STATUS Purge(uint purgemask)
        {
            lock (sync)
            {
                if ((purgemask & FT_PURGE.FT_PURGE_RX) != 0)
                {
                    received.Clear();
                }
                return OpenStatus;
            }
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            return OpenStatus;
        }

        public FT_STATUS SetDataCharacteristics(byte dataBits, byte stopBits, byte parity)
        {
            return OpenStatus;
        }

        public FT_STATUS SetFlowControl(ushort flowControl, byte xon, byte xoff)
        {
            return OpenStatus;
        }

        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout)
        {
            return OpenStatus;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
        {
            lock (sync)
            {
                rxQueue = (uint)received.Count;
                return OpenStatus;
            }
        }

        public FT_STATUS GetTxBytesWaiting(ref uint txQueue)
        {
            // Writes are answered at once, so nothing ever waits to be sent.
            txQueue = 0;
            return OpenStatus;
        }

        public FT_STATUS GetEventType(ref uint eventType)
        {
            eventType = 0;
            return OpenStatus;
        }

        /// <summary>
        /// Hands out up to numBytesToRead of the queued reply bytes; the rest stays queued.
        /// </summary>
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            lock (sync)
            {
                numBytesRead = 0;
                while (numBytesRead < numBytesToRead && numBytesRead < dataBuffer.Length && received.Count > 0)
                {
                    dataBuffer[numBytesRead++] = received.Dequeue();
                }
                return OpenStatus;
            }
        }

        /// <summary>
        /// Takes a request frame and queues the device's reply. A request with bad framing or
        /// checksum, an unknown command or a series the device lacks gets no reply, as a real
        /// device would stay silent (FDT2XXTRIKA then times out and returns null).
        /// </summary>
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            lock (sync)
            {
                numBytesWritten = 0;
                if (image == null)
                {
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                }
                byte[] reply = image.Reply(dataBuffer, numBytesToWrite);
                if (reply != null)
                {
                    foreach (byte b in reply)
                    {
                        received.Enqueue(b);
                    }
                }
                numBytesWritten = (uint)numBytesToWrite;
                return FT_STATUS.FT_OK;
            }
        }

        public FT_STATUS Close()
        {
            lock (sync)
            {
                FT_STATUS status = OpenStatus;
                image = null;
                received.Clear();
                return status;
            }
        }
    }
}
