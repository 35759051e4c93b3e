// Stand-in for FTDI's D2XX driver (FTD2XX_NET) and the sensor behind it, with only the members
// LinNOVA calls. The device is the text file named by the environment variable FTD2XX_FRAME: its
// first line is the device description, then one pixel count a line. No file, no device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND
        }

        private string description;
        private readonly Queue<byte> received = new Queue<byte>();

        public bool IsOpen { get; private set; }

        private static string[] ReadDevice()
        {
            string path = Environment.GetEnvironmentVariable("FTD2XX_FRAME");
            return File.Exists(path) ? File.ReadAllLines(path) : null;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            string[] lines = ReadDevice();
            if (lines == null || index > 0)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            description = lines[0];
            IsOpen = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDescription(out string Description)
        {
            Description = description;
            return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        /// <summary>
        /// The sensor answers every command with a frame: the file is read afresh and its counts
        /// are queued as little-endian 16-bit words.
        /// </summary>
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            string[] lines = ReadDevice();
            if (!IsOpen || lines == null)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            foreach (string line in lines.Skip(1).Where(l => l.Trim() != ""))
            {
                ushort count = ushort.Parse(line);
                received.Enqueue((byte)count);
                received.Enqueue((byte)(count >> 8));
            }
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            RxQueue = (uint)received.Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            while (numBytesRead < numBytesToRead && received.Count > 0)
                dataBuffer[numBytesRead++] = received.Dequeue();
            return FT_STATUS.FT_OK;
        }
    }
}
