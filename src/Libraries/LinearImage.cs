using System;
using System.Collections.Generic;
using System.Diagnostics;
using FTD2XX_NET;

namespace LinNOVA.Libraries
{
    /// <summary>
    /// The last frame read from the linear image sensor through the FTDI link.
    /// </summary>
    public class LinearImage
    {
        private readonly FTDI ftdi = new FTDI();

        /// <summary>
        /// Sensor type: the FTDI device's description.
        /// </summary>
        public string LISTypeRunning { get; private set; }

        /// <summary>
        /// Integration time in ms.
        /// </summary>
        public int ExposureTime { get; set; }

        /// <summary>
        /// Pixel number, from 1, to intensity in percent of the 16-bit full scale.
        /// </summary>
        public SortedDictionary<int, double> Trame { get; private set; } = new SortedDictionary<int, double>();

        /// <summary>
        /// Opens the first FTDI device if none is open yet, sends it the integration time and reads
        /// the frame back into Trame. Returns false when no sensor answers.
        /// </summary>
        public bool Acquire()
        {
            if (!ftdi.IsOpen)
            {
                string description;
                if (ftdi.OpenByIndex(0) != FTDI.FT_STATUS.FT_OK || ftdi.GetDescription(out description) != FTDI.FT_STATUS.FT_OK)
                {
                    Trace.WriteLine(DateTime.Now + " Aucune barrette trouvée");
                    return false;
                }
                LISTypeRunning = description;
            }
            byte[] command = BitConverter.GetBytes(ExposureTime);
            uint count = 0;
            if (ftdi.Write(command, command.Length, ref count) != FTDI.FT_STATUS.FT_OK)
            {
                Trace.WriteLine(DateTime.Now + " La barrette ne répond pas");
                return false;
            }
            ftdi.GetRxBytesAvailable(ref count);
            byte[] data = new byte[count];
            ftdi.Read(data, count, ref count);
            var trame = new SortedDictionary<int, double>();
            for (int i = 0; i + 1 < count; i += 2)
                trame[i / 2 + 1] = (data[i] | data[i + 1] << 8) * 100.0 / ushort.MaxValue;
            Trame = trame;
            Trace.WriteLine(DateTime.Now + " Trame acquise, barrette " + LISTypeRunning + " : " + trame.Count + " pixels");
            return true;
        }
    }
}
