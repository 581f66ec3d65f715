/*
 * Talks to the measuring device through an FTDI USB serial adapter picked by its USB description,
 * one request at a time. Send takes the responseSignal lock, tries to open and configure the
 * adapter through Connect, writes a framed request and waits up to ten seconds. A reader thread
 * started by Connect polls the adapter, checks a frame of the expected length with DecodePacked
 * and hands it back by pulsing the same lock. The adapter is closed again after every request.
 * GetStatus, GetHeader and GetMeasurment build request frames and turn the returned payload,
 * mostly packed BCD plus BitConverter integers and doubles, into result objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Collections;
using System.IO;
using System.IO.Ports;

using FTD2XX_NET;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Instances keep one FTDI object, and each request opens and closes it, so callers do not
    /// connect first.
    /// </summary>
    class FDT2XXTRIKA : IDisposable
    {
        /// <summary>
        /// Reader started by each successful Connect and aborted by Disconnect; null until a
        /// Connect first gets an adapter open.
        /// </summary>
        private Thread iThreadReceiveText;
        /// <summary>
        /// Both names are compared case-insensitively with each attached adapter's description, in
        /// Connect and in FindTRISEN.
        /// </summary>
        private const string TRISEN_USB_Name = "Tri-Sen";
        private const string TRISEN_USB_Name2 = "Trisen";

        /// <summary>
        /// Milliseconds Send waits for the reader's pulse before giving up with null.
        /// </summary>
        private const int MAX_RESPONSE_TIME = 10000;

        FTDI myFtdiDevice;
        Queue ReceiveBuffer = new Queue();

        /// <summary>
        /// Lock object for the request/reply handshake: Send holds it while writing and waiting,
        /// and AddResponsePacket takes it to store the reply and pulse.
        /// </summary>
        private object responseSignal;
        /// <summary>
        /// Reply handed from the reader thread to Send; cleared to null before each write so an
        /// earlier request's reply is not returned.
        /// </summary>
        private TRIKAPacket responsePacket;
        /// <summary>
        /// Full frame length in bytes, header and trailer included, that the reader waits for
        /// before reading, such as 39 for a status reply.
        /// </summary>
        private uint expectedPacketLength;
        public FDT2XXTRIKA()
        {
            responseSignal = new object();
            myFtdiDevice = new FTDI();
        }

        public void Dispose()
        {
            myFtdiDevice.Close();
        }

        /// <summary>
        /// Opens the first adapter with a matching description, resets and purges it, sets 9600
        /// baud, 8 data bits, one stop bit, no parity and no flow control, then starts the reader.
        /// Every failure returns silently and leaves the adapter unopened.
        /// </summary>
        private void Connect()
        {
            UInt32 deviceCount = 0;
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            ftStatus = myFtdiDevice.GetNumberOfDevices(ref deviceCount);

            // If we cannot read the device count something is wrong
            if (ftStatus != FTDI.FT_STATUS.FT_OK || deviceCount == 0)
            {
                return;
            }

            // Allocate storage which we know is big enough for list of devices attached
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[(Int32)deviceCount];
            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);

            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                // Starts as not found, so a list with no matching description leaves a non-OK
                // status and the setup below is skipped.
                ftStatus = FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND;
                // Search through the list looking for the desired description string
                for (UInt32 i = 0; i < deviceCount; i++)
                {
                    string ftDescription = ftdiDeviceList[i].Description;

                    if (ftDescription.Equals(TRISEN_USB_Name, StringComparison.OrdinalIgnoreCase) ||
                        ftDescription.Equals(TRISEN_USB_Name2, StringComparison.OrdinalIgnoreCase))
                    {
                        // Looks like we found it, so open this one
                        ftStatus = myFtdiDevice.OpenByIndex(i);
                        break; // Exit the for loop
                    }
                }
            }

            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return;
            }

            // Reset and purge drop bytes left in the adapter's buffers, so the reader's byte count
            // starts from the reply to this request.
            myFtdiDevice.ResetDevice();
            myFtdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX |
                                      FTDI.FT_PURGE.FT_PURGE_TX);

            myFtdiDevice.SetBaudRate(9600);
            myFtdiDevice.SetDataCharacteristics(8, 0, 0);

            // No flow control
            myFtdiDevice.SetFlowControl(0x0000, 0, 0);

            // Set the read timeout to 5 seconds
            ftStatus = myFtdiDevice.SetTimeouts(5000, 0);

            ReceiveBuffer.Clear();
            // A new reader thread is made on every connect; Disconnect aborts it after the
            // request.
            iThreadReceiveText = new Thread(new ThreadStart(ThreadReceiveText));
            iThreadReceiveText.Start();
        }

        private void Disconnect()
        {
            // The reader is stopped before the device it polls is closed. There is none when no
            // Connect has opened the device yet.
            iThreadReceiveText?.Abort();
            myFtdiDevice.Close();
        }

        /// <summary>
        /// Polls every 5 ms for the life of the thread. Once the receive queue holds at least
        /// expectedPacketLength bytes it reads exactly that many and passes them to AddPacket;
        /// fewer bytes stay queued and are checked again on the next pass, so a reply shorter than
        /// expected is not read and Send times out.
        /// </summary>
        private void ThreadReceiveText()
        {
            uint numBytesRead = 0;
            while (true)
            {
                uint numBytesAvailable = 0;
                uint numBytes = 0;
                uint numEvents = 0;

                // Check if we have a responce
                myFtdiDevice.GetRxBytesAvailable(ref numBytesAvailable);
                // Having more than 0 bytes means we have a responce to a query
                myFtdiDevice.GetTxBytesWaiting(ref numBytes);
                myFtdiDevice.GetEventType(ref numEvents);
                if (numBytesAvailable >= expectedPacketLength)
                {
                    byte[] readData = new byte[expectedPacketLength];
                    FTDI.FT_STATUS ftStatus = myFtdiDevice.Read(readData, this.expectedPacketLength, ref numBytesRead);
                    // A rejected frame is dropped before anything is pulsed, so the request ends
                    // without a reply once its wait runs out. Nothing is locked here, as
                    // Disconnect aborts this thread while it holds the lock.
                    try
                    {
                        AddPacket(readData);
                    }
                    catch (Exception)
                    {
                    }
                }
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Decoding comes before storing, so only a frame that passed the header, trailer and
        /// checksum checks reaches Send.
        /// </summary>
        private bool AddPacket(byte[] buffer)
        {
            TRIKAPacket p = this.DecodePacked(buffer);
            this.AddResponsePacket(p);
            return true;
        }

        /// <summary>
        /// Byte addition wraps, giving the sum modulo 256. The status request payload 20 00 E0 sums
        /// to 0x100, which wraps to 0, the value DecodePacked requires.
        /// </summary>
        private byte Checksum(byte[] data)
        {
            byte sum = 0;
            foreach (byte b in data)
            {
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// Checks the FF FF header and FF FE trailer, takes the bytes between them as the payload
        /// and requires its checksum to be zero. The payload keeps the command byte at index 0, so
        /// callers' offsets count from the raw frame's third byte. Each failure throws a plain
        /// Exception.
        /// </summary>
        private TRIKAPacket DecodePacked(byte[] raw)
        {
            // why: full packet minimum 7 bytes
            if (raw.Length < 7)
            {
                throw new Exception("Packed invalid");
            }

            // A frame whose command byte is none of 20, 21 or 22, or is 20 with a nonzero next
            // byte, keeps this default and is still returned as a status response.
            TRIKAPacket.TRIKAPacketType type = TRIKAPacket.TRIKAPacketType.STATUS_RESPONSE;
            byte[] data = new byte[raw.Length - 4];
            // why: only data bytes without [0] + [1] + [n-2] + [n-1]
            if (raw[0] == 0xFF && raw[1] == 0xFF
                && raw[raw.Length - 2] == 0xFF && raw[raw.Length - 1] == 0xFE)
            {

                // STATUS_RESPONSE FF FF 20 00 .. .. FF FE

                if (raw[2] == 0x20 && raw[3] == 0x00)
                {
                    type = TRIKAPacket.TRIKAPacketType.STATUS_RESPONSE;
                }

                // HEADER_RESPONSE FF FF 21 XX .. .. FF FE
                else if (raw[2] == 0x21)
                {
                    type = TRIKAPacket.TRIKAPacketType.HEADER_RESPONSE;
                }

                // MEASURMENTS_RESPONSE FF FF 22 XX .. .. FF FE
                else if (raw[2] == 0x22)
                {
                    type = TRIKAPacket.TRIKAPacketType.MEASURMENTS_RESPONSE;
                }

                // why: cut off everythink except data without [0] + [1] + [-2] + [-1]
                Array.Copy(raw, 2, data, 0, raw.Length - 4);

                // check checksum
                byte checksum = Checksum(data);
                if (checksum != 0)
                {
                    throw new Exception("Checksum invalid");
                }
            }
            else
            {
                throw new Exception("Header/Footer invalid");
            }
            return new TRIKAPacket(type, data);
        }

        /// <summary>
        /// Runs on the reader thread. Send holds the lock from Connect through the write until
        /// Monitor.Wait releases it, so this pulse cannot come before Send is waiting.
        /// </summary>
        private void AddResponsePacket(TRIKAPacket packet)
        {
            lock (responseSignal)
            {
                responsePacket = packet;
                Monitor.Pulse(responseSignal);
            }
        }

        /// <summary>
        /// Runs one exchange: connect, write, wait, disconnect. Returns the decoded packet when the
        /// reader pulsed within MAX_RESPONSE_TIME, otherwise null; every path ends in Disconnect.
        /// </summary>
        private TRIKAPacket Send(byte[] data, uint expectedLength)
        {
            FTDI.FT_STATUS ftStatus;
            UInt32 numBytesWritten = 0;

            lock (responseSignal)
            {
                // Set before Connect starts the reader, so its first poll already uses this
                // request's frame length.
                this.expectedPacketLength = expectedLength;
                responsePacket = null;
                Connect();
                ftStatus = myFtdiDevice.Write(data, data.Length, ref numBytesWritten);
                // Any Write status other than FT_OK closes up and returns null without waiting.
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    Disconnect();
                    return null;
                }
                // Wait releases the lock so the reader can pulse; true means a pulse came in time.
                // On a timeout the code leaves the lock and still disconnects below.
                if (Monitor.Wait(responseSignal, MAX_RESPONSE_TIME) == true)
                {
                    Disconnect();
                    return responsePacket;
                }
            }
            Disconnect();
            return null;
        }

        /// <summary>
        /// Unwraps the payload; null covers a failed write as well as a missing reply.
        /// </summary>
        private byte[] SendReturnData(byte[] data, uint expectedLength)
        {
            TRIKAPacket p = this.Send(data, expectedLength);
            if (p != null)
            {
                return p.Data;
            }
            return null;
        }

        /// <summary>
        /// Reads packed BCD with the first byte as the most significant digit pair; each byte
        /// multiplies the total by 100, so 0x13 0x45 0x07 gives 134507. A nibble above 9 is not
        /// rejected: 0x1A counts as 1*10 + 10 = 20.
        /// </summary>
        private int BCD2IntHi(byte[] source)
        {
            int result = 0;
            // for each byte of the raw data
            foreach (byte raw in source)
            {
                // extract the higher 4 bits and the lower 4 bits and calculate the decimal number
                int tens = raw >> 4;
                int ones = raw & 0x0f;
                // combine as decimal numbers
                result = result * 100 + tens * 10 + ones;
            }
            return result;
        }

        /// <summary>
        /// Reads packed BCD with the first byte as the lowest digit pair: each step divides the
        /// total by 100 and puts the new pair on top. Bytes 0x34 0x12 give 3400, then 34 + 1200 =
        /// 1234. With more than two bytes the division drops earlier pairs, so only the last two
        /// bytes count.
        /// </summary>
        private int BCD2IntLo(byte[] source)
        {
            int result = 0;
            // for each byte of the raw data
            foreach (byte raw in source)
            {
                // extract the higher 4 bits and the lower 4 bits and calculate the decimal number
                int tens = raw >> 4;
                int ones = raw & 0x0f;
                // combine as decimal numbers
                result = result / 100 + (tens * 10 + ones) * 100;
            }
            return result;
        }

        /// <summary>
        /// Date digits read as ddmmyy (day = value / 10000, month = middle pair, year = last pair +
        /// 2000) and time digits as hhmmss, so time bytes 0x13 0x45 0x07 give 13:45:07. Parts
        /// outside calendar ranges make the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        private DateTime BCDToDateTime(byte[] date, byte[] time)
        {
            int ddmmyy = BCD2IntHi(date);
            int hhmmss = BCD2IntHi(time);
            return new DateTime((ddmmyy % 100) + 2000, (ddmmyy % 10000) / 100, ddmmyy / 10000, hhmmss / 10000, (hhmmss % 10000) / 100, (hhmmss % 100));
        }

        /// <summary>
        /// Six consecutive bytes from index: three for the date, then three for the time.
        /// </summary>
        private DateTime DecodeDateTime(byte[] data, int index)
        {
            byte[] date = new byte[3];
            Array.Copy(data, index, date, 0, 3);
            byte[] time = new byte[3];
            Array.Copy(data, index + 3, time, 0, 3);
            return BCDToDateTime(date, time);
        }

        /// <summary>
        /// Takes every second byte, so the value spans eleven bytes: date at index, +2, +4 and time
        /// at +6, +8, +10; the bytes between are skipped.
        /// </summary>
        private DateTime DecodeDateTime2(byte[] data, int index)
        {
            byte[] date = new byte[3];
            Array.Copy(data, index, date, 0, 1);
            Array.Copy(data, index + 2, date, 1, 1);
            Array.Copy(data, index + 4, date, 2, 1);

            byte[] time = new byte[3];
            Array.Copy(data, index + 6, time, 0, 1);
            Array.Copy(data, index + 8, time, 1, 1);
            Array.Copy(data, index + 10, time, 2, 1);

            return BCDToDateTime(date, time);
        }

        /// <summary>
        /// Reads length bytes from index low pair first, so 0x05 0x00 gives 5.
        /// </summary>
        private int DecodeBCD(byte[] data, int index, int length = 2)
        {
            byte[] sdata = new byte[length];
            Array.Copy(data, index, sdata, 0, length);
            return BCD2IntLo(sdata);
        }

        /// <summary>
        /// BitConverter reads eight bytes at index in the machine's byte order.
        /// </summary>
        private double DecodeDouble(byte[] data, int index, int length = 8)
        {
            return BitConverter.ToDouble(data, index);
        }

        /// <summary>
        /// The fixed request already carries a zero-sum payload, 20 00 E0. A 39-byte reply leaves
        /// 35 payload bytes, which the offsets below index.
        /// </summary>
        public TRIKAStatus GetStatus()
        {
            byte[] data = { 0xFF, 0xFF, 0x20, 0x00, 0xE0, 0xFF, 0xFE };
            byte[] response = SendReturnData(data, 39);
            if (response != null)
            {
                TRIKAStatus trikaStatus = new TRIKAStatus();
                // Five ASCII characters from payload offset 2, one more at offset 7, and byte 8
                // taken as the series count.
                trikaStatus.SWVersion = Encoding.ASCII.GetString(response, 2, 5);
                trikaStatus.SWVorVersion = Encoding.ASCII.GetString(response, 7, 1);
                trikaStatus.SeriesCount = response[8];
                trikaStatus.DeviceDT = DecodeDateTime(response, 9);

                //response[15] (MSB) & response[16] (LSB) & response[ 17] (MSB) & response[18] (LSB)
                byte[] bs = new byte[2];
                Array.Copy(response, 15, bs, 0, 2);
                byte[] be = new byte[2];
                Array.Copy(response, 17, be, 0, 2);
                // BCD2IntLo reads the first byte of each pair as the low digits, so bytes 0x78
                // 0x56 give 5678; the two numbers are joined by a hyphen without zero padding.
                trikaStatus.DeviceID = BCD2IntLo(bs).ToString() + "-" + BCD2IntLo(be).ToString();
                return trikaStatus;
            }
            return null;
        }

        /// <summary>
        /// Asks for the header of one zero-based series. Bytes 2 and 3 of the template are replaced
        /// by 21 and the series index, and byte 4 by a check byte that makes the payload sum to
        /// zero. The 13-byte reply carries three BCD pairs from payload offset 2.
        /// </summary>
        public TRIKAHeader GetHeader(int Series)
        {
            byte[] data = { 0xFF, 0xFF, 0x21, 0x00, 0xDF, 0xFF, 0xFE };
            byte[] serie = { 0x21, Convert.ToByte(Series) };
            Array.Copy(serie, 0, data, 2, 2);
            // For Series 3 the pair sums to 0x24, so the check byte is 0x100 - 0x24 = 0xDC and 21
            // 03 DC sums to 0x100, which wraps to zero. Convert.ToByte throws OverflowException
            // for a Series outside 0..255.
            data[4] = Convert.ToByte(0x100 - Checksum(serie));

            byte[] response = SendReturnData(data, 13);
            if (response != null)
            {
                TRIKAHeader trikaHeader = new TRIKAHeader();
                // Nbr is one-based: series index 0 is shown as 1.
                trikaHeader.Nbr = Series + 1;
                trikaHeader.Selected = true;
                trikaHeader.InstallationNbr = DecodeBCD(response, 2, 2);
                trikaHeader.StringNbr = DecodeBCD(response, 4, 2);
                trikaHeader.ObjectNbr = DecodeBCD(response, 6, 2);
                return trikaHeader;
            }
            return null;
        }

        /// <summary>
        /// Requests one series' measurement with the same framing and check byte as GetHeader and
        /// expects a 519-byte frame. A payload lacking FE at offset 2 and AF at offset 3 yields a
        /// MeasurementItem with none of the fields below set. Otherwise fixed offsets hold
        /// identifiers, raw converter counts with their zero offset and scale, the I-U samples and
        /// the condition flags.
        /// </summary>
        internal MeasurementItem GetMeasurment(int Series)
        {
            byte[] data = { 0xFF, 0xFF, 0x22, 0x00, 0xDE, 0xFF, 0xFE };
            byte[] serie = { 0x22, Convert.ToByte(Series) };
            Array.Copy(serie, 0, data, 2, 2);
            data[4] = Convert.ToByte(0x100 - Checksum(serie));

            byte[] response = SendReturnData(data, 519);
            // No reply gives null, as for the status and header requests.
            if (response == null)
            {
                return null;
            }
            MeasurementItem m = new MeasurementItem();
            if ((response[3] == 0xAF) && (response[2] == 0xFE))
            {
                m.Text = (Series + 1).ToString();
                m.Nbr = Series + 1;
                m.CustomerText = "1";
                m.InstallationText = DecodeBCD(response, 4, 2).ToString();
                m.StringText = DecodeBCD(response, 6, 2).ToString();
                // Int16 values are two bytes each, read by BitConverter in the machine's byte
                // order.
                m.TemperatureDevice = BitConverter.ToInt16(response, 8);

                // Irradiation Device
                m.IrradiationPDevice = BitConverter.ToInt16(response, 10);
                m.IrradiationPUser = Double.NaN;
                m.IrradiationPFlag = MeasurementConditionFlag.Device;
                m.IrradiationMDevice = BitConverter.ToInt16(response, 10);
                m.IrradiationMUser = Double.NaN;
                m.IrradiationMFlag = MeasurementConditionFlag.Device;

                m.InclinationDevice = Double.NaN;
                m.InclinationUser = Double.NaN;
                m.InclinationFlag = MeasurementConditionFlag.NotSet;
                // Start and end get the same instant, read from the interleaved layout at offsets
                // 12 to 22.
                m.CapturedStart = m.CapturedEnd = DecodeDateTime2(response, 12);

                // Isc
                int Null = BitConverter.ToInt16(response, 26);
                double Eta = DecodeDouble(response, 28);
                int Kurz = BitConverter.ToInt16(response, 24);
                // A physical value is (count - zero offset) / scale: a count of 1200 with offset
                // 200 and scale 100.0 gives 10.0. A scale of 0.0 gives infinity or NaN instead of
                // an exception.
                m.Isc = ((double)Kurz - Null) / Eta;

                // Uoc
                int NullU = BitConverter.ToInt16(response, 38);
                double EtaU = DecodeDouble(response, 40);
                int Leer = BitConverter.ToInt16(response, 36);
                m.Uoc = ((double)Leer - NullU) / EtaU;

                // I-U-Kennlinie
                int Messpunkte = BitConverter.ToInt16(response, 48);
                m.RawData.Clear();
                RawData r;
                // Messpunkte samples are taken from the current table at 50 and the voltage table
                // at 270, two bytes each; each table has room for 110 values before the next
                // field. The loop runs from the last index down, so RawData lists samples in
                // reverse storage order, and a count of zero or less adds none.
                for (int index = Messpunkte - 1; index >= 0; index--)
                {
                    r = new RawData();
                    Kurz = BitConverter.ToInt16(response, 50 + index * 2);
                    Leer = BitConverter.ToInt16(response, 270 + index * 2);
                    r.Current = ((double)Kurz - Null) / Eta;
                    r.Voltage = ((double)Leer - NullU) / EtaU;
                    m.RawData.Add(r);
                }

                m.ObjectText = DecodeBCD(response, 490, 2).ToString();
                m.TRIKASN = String.Format("{0:D4}-{1:D4}", DecodeBCD(response, 492, 2), DecodeBCD(response, 494, 2));
                m.TRISENSN = String.Format("{0:D4}-{1:D4}", DecodeBCD(response, 496, 2), DecodeBCD(response, 498, 2));
                // The flags form a BCD pair: 1 marks temperature as user-set, 2 marks irradiation,
                // 3 both. Any other value throws, and the exception leaves this method to its
                // caller.
                int MCflags = DecodeBCD(response, 500, 2);
                if (MCflags < 0 || MCflags > 3)
                {
                    throw new Exception("Invalid MeasurementConditionFlags");
                }

                // Temperature
                if (MCflags == 1 || MCflags == 3)
                {
                    m.TemperatureFlag = MeasurementConditionFlag.User;
                    m.TemperatureUser = m.TemperatureDevice;
                }
                else
                {
                    m.TemperatureFlag = MeasurementConditionFlag.Device;
                }

                // Irradiation
                if (MCflags == 2 || MCflags == 3)
                {
                    // The P irradiation values copy the M ones in both branches.
                    m.IrradiationMFlag = MeasurementConditionFlag.User;
                    m.IrradiationMUser = m.IrradiationMDevice;
                    m.IrradiationPFlag = m.IrradiationMFlag;
                    m.IrradiationPUser = m.IrradiationMUser;
                }
                else
                {
                    m.IrradiationMFlag = MeasurementConditionFlag.Device;
                    m.IrradiationPFlag = m.IrradiationMFlag;
                }
            }
            return m;
        }

        /// <summary>
        /// Reports whether an adapter with a matching description is attached, without opening it.
        /// Returns false early when the CheckTRIKA1USB setting is off, when ftd2xx.dll is absent
        /// from the system directory, on any FTDI status error, or when no adapter is attached.
        /// </summary>
        public static bool FindTRISEN()
        {
                bool Gefunden = false;

                if (Properties.Settings.Default.CheckTRIKA1USB == false)
                {
                    return false;
                }
                // Checked before any FTDI object is made, because the FTDI wrapper works through
                // this native library.
                if (System.IO.File.Exists(Path.Combine(Environment.SystemDirectory, "ftd2xx.dll")) == false)
                {
                    return false;
                }

                UInt32 ftdiDeviceCount = 0;
                FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

                // Create new instance of the FTDI device class
                FTDI myFtdiDevice = new FTDI();

                // Determine the number of FTDI devices connected to the machine
                ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
                // Check status
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    return false;
                }

                // If no devices available, return
                if (ftdiDeviceCount == 0)
                {
                    return false;
                }

                // Allocate storage for device info list
                FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

                // Populate our device list
                ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
                if (ftStatus == FTDI.FT_STATUS.FT_OK)
                {
                    for (UInt32 i = 0; i < ftdiDeviceCount; i++)
                    {
                        string ftDescription = ftdiDeviceList[i].Description;

                        if (ftDescription.Equals(TRISEN_USB_Name, StringComparison.OrdinalIgnoreCase) ||
                            ftDescription.Equals(TRISEN_USB_Name2, StringComparison.OrdinalIgnoreCase))
                        {
                            Gefunden = true;
                            break;
                        }
                        // Reset on every non-matching entry; only the break on a match leaves it
                        // true.
                        Gefunden = false;
                    }
                }

                return Gefunden;
        }
    }
}
