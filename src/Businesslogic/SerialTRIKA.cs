/*
 * Requests status, series headers and measurements from the device over a serial port named by the
 * TRIKA1COM setting, opened once in the constructor and kept open across requests. Send writes a
 * framed request under the responseSignal lock, sets the port's receive threshold to the reply
 * length and waits up to ten seconds. The port's DataReceived handler reads one full frame, checks
 * it with DecodePacked and pulses the lock with the packet, or with null on a bad frame or a line
 * error, so the wait ends either way. Dispose or Close shuts the port.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class SerialTRIKA : IDisposable
    {
        /// <summary>
        /// Milliseconds used for the port's read and write timeouts and for Send's wait on a reply.
        /// </summary>
        private const int MAX_RESPONSE_TIME = 10000;

        private object responseSignal;
        /// <summary>
        /// Set only when Dispose(bool) itself closes an open port.
        /// </summary>
        private bool disposed;
        
        private SerialPort com;
        private TRIKAPacket responsePacket;
        /// <summary>
        /// Reply frame length, header and trailer included; written by Send and read on the port's
        /// event thread.
        /// </summary>
        private int expectedPacketLength;

        /// <summary>
        /// Handlers are attached before Open so events from the moment the port opens reach this
        /// object. Open throws when the port cannot be opened, for example when it does not exist
        /// or is in use.
        /// </summary>
        public SerialTRIKA()
        {
            responseSignal = new object();

            com = new SerialPort();
            com.PortName = Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.TRIKA1COM;
            com.BaudRate = 9600;
            com.Parity = Parity.None;
            com.DataBits = 8;
            com.StopBits = StopBits.One;
            com.ReadTimeout = MAX_RESPONSE_TIME;
            com.WriteTimeout = MAX_RESPONSE_TIME;
            com.DataReceived +=new SerialDataReceivedEventHandler(this.OnDataReceived);
            com.ErrorReceived +=new SerialErrorReceivedEventHandler(this.OnErrorReceived);

            com.Open();
        }

        //Convert 2 BCD Bytes (4 numbers) to an integer (min = 0, max = 9999), ex: BuyteArray(0x20, 0x04) -> return 2004
        private int BCD2IntHi(byte[] source)
        {
            // Each byte moves the total two decimal places left, so three bytes, as the date and
            // time fields use, give six digits: 0x23 0x59 0x30 gives 235930.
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

        //Convert 2 BCD Bytes (4 numbers, low byte first) to an integer (min = 0, max = 9999), ex: BuyteArray(0x20, 0x04) -> return 420
        private int BCD2IntLo(byte[] source)
        {
            // The first byte ends up as the lowest two digits; a third byte would push the first
            // out through the division by 100, so only two-byte input keeps every digit.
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
        /// Date digits read as ddmmyy: day is value / 10000, month the middle pair, year the last
        /// pair plus 2000; time digits read as hhmmss. Out-of-range parts make the DateTime
        /// constructor throw.
        /// </summary>
        private DateTime BCDToDateTime(byte[] date, byte[] time)
        {
            int ddmmyy = BCD2IntHi(date);
            int hhmmss = BCD2IntHi(time);
            return new DateTime((ddmmyy % 100) + 2000, (ddmmyy % 10000) / 100, ddmmyy / 10000, hhmmss / 10000, (hhmmss % 10000) / 100, (hhmmss % 100));
        }

        private DateTime DecodeDateTime(byte[] data, int index)
        {
            byte[] date = new byte[3];
            Array.Copy(data, index, date, 0, 3);
            byte[] time = new byte[3];
            Array.Copy(data, index + 3, time, 0, 3);
            return BCDToDateTime(date, time);
        }

        /// <summary>
        /// Uses only every other byte over eleven bytes: index, +2, +4 for the date and +6, +8, +10
        /// for the time.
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
        /// Reads length bytes from index low pair first, so 0x12 0x00 gives 12.
        /// </summary>
        private int DecodeBCD(byte[] data, int index, int length = 2)
        {
            byte[] sdata = new byte[length];
            Array.Copy(data, index, sdata, 0, length);
            return BCD2IntLo(sdata);
        }

        /// <summary>
        /// Eight bytes at index through BitConverter, in the machine's byte order.
        /// </summary>
        private double DecodeDouble(byte[] data, int index, int length = 8)
        {
            return BitConverter.ToDouble(data, index);
        }

        /// <summary>
        /// Fixed request whose payload 20 00 E0 sums to 0x100, zero after wrapping; the 39-byte
        /// reply leaves 35 payload bytes, indexed from the command byte.
        /// </summary>
        public TRIKAStatus GetStatus()
        {
            byte []data = {0xFF, 0xFF, 0x20, 0x00, 0xE0, 0xFF, 0xFE};
            byte []response = SendReturnData(data, 39);
            if (response != null)
            {
                TRIKAStatus trikaStatus = new TRIKAStatus();
                trikaStatus.SWVersion = Encoding.ASCII.GetString(response, 2, 5);
                trikaStatus.SWVorVersion = Encoding.ASCII.GetString(response, 7, 1);
                trikaStatus.SeriesCount = response[8];
                trikaStatus.DeviceDT = DecodeDateTime(response, 9);

                //response[15] (MSB) & response[16] (LSB) & response[ 17] (MSB) & response[18] (LSB)
                byte[] bs = new byte[2];
                Array.Copy(response, 15, bs, 0, 2);
                byte[] be = new byte[2];
                Array.Copy(response, 17, be, 0, 2);
                // Each pair is read low byte first and the numbers are not zero-padded, so 0x05
                // 0x00 and 0x21 0x43 give "5-4321".
                trikaStatus.DeviceID = BCD2IntLo(bs).ToString() + "-" + BCD2IntLo(be).ToString();
                return trikaStatus;
            }
            return null;
        }

        /// <summary>
        /// Writes 21 and the zero-based series into bytes 2 and 3 and a check byte into byte 4 so
        /// the three payload bytes sum to a multiple of 256; Series 0 gives 21 00 DF, the
        /// template's own bytes. A Series outside 0..255 makes Convert.ToByte throw.
        /// </summary>
        public TRIKAHeader GetHeader(int Series)
        {
            byte[] data = { 0xFF, 0xFF, 0x21, 0x00, 0xDF, 0xFF, 0xFE };
            byte[] serie = {0x21, Convert.ToByte(Series)};
            Array.Copy(serie, 0, data, 2, 2);
            data[4] = Convert.ToByte(0x100 - Checksum(serie));

            byte[] response = SendReturnData(data, 13);
            if (response != null)
            {
                TRIKAHeader trikaHeader = new TRIKAHeader();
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
        /// Expects a 519-byte reply; a payload without FE at offset 2 and AF at offset 3 returns a
        /// MeasurementItem holding only its defaults.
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
                m.TemperatureDevice = BitConverter.ToInt16(response, 8);

                // Irradiation Device
                m.IrradiationPDevice = BitConverter.ToInt16(response, 10);
                m.IrradiationMDevice = BitConverter.ToInt16(response, 10);

                m.InclinationDevice = Double.NaN;
                m.InclinationUser = Double.NaN;
                m.InclinationFlag = MeasurementConditionFlag.NotSet;
                m.CapturedStart = m.CapturedEnd = DecodeDateTime2(response, 12);

                // Isc
                int Null = BitConverter.ToInt16(response, 26);
                double Eta = DecodeDouble(response, 28);
                int Kurz = BitConverter.ToInt16(response, 24);
                // Currents and voltages are (raw count - zero offset) / scale, with the Int16
                // offset and the double scale stored just after each count.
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
                // Takes Messpunkte samples from the tables at 50 (current) and 270 (voltage),
                // walking from the last index down, so RawData lists them in reverse storage
                // order. Each table spans 220 bytes, room for 110 samples, before the next field.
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
                // The BCD flag pair must be 0..3 or the method throws to its caller; 1 and 3 mark
                // temperature as user-set, 2 and 3 irradiation.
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
        /// Cuts or space-pads to exactly length characters: "AB" with 4 gives "AB  ", and "ABCDE"
        /// with 3 gives "ABC". A negative length makes Substring throw.
        /// </summary>
        private string CreateStringOfLength(string s, int length)
        {
            if (length < s.Length)
            {
                s = s.Substring(0, length);
            }
            else if(length > s.Length)
            {
                s += new string(' ', (length - s.Length));
            }
            return s;
        }

        /// <summary>
        /// Returns a new zero-padded or cut copy when the length differs; when it already matches,
        /// the same array instance comes back, so writes to the result reach the caller's array.
        /// </summary>
        private byte[] CreateByteArrayOfLength(byte[] bArray, int length)
        {
            if (length != bArray.Length)
            {
                int l = (bArray.Length > length) ? length : bArray.Length;
                byte[] bArrayTmp = new byte[length];
                Array.Copy(bArray, bArrayTmp, l);
                bArray = bArrayTmp;
            }
            return bArray;
        }

        /// <summary>
        /// The write happens inside the lock, so a reply handled on the event thread blocks in
        /// AddResponsePacket until Monitor.Wait releases the lock and cannot pulse before the wait
        /// starts. Returns the pulsed packet, which is null after a bad frame or a line error, or
        /// null once ten seconds pass; a write that exceeds WriteTimeout throws out of this method.
        /// </summary>
        private TRIKAPacket Send(byte[] data, int expectedLength)
        {
            lock (responseSignal)
            {
                this.expectedPacketLength = expectedLength;
                responsePacket = null;
                // With the threshold at the frame length, DataReceived is raised once that many
                // bytes are buffered; the handler still checks BytesToRead itself.
                com.ReceivedBytesThreshold = expectedLength;
                com.Write(data, 0, data.Length);

                if (Monitor.Wait(responseSignal, MAX_RESPONSE_TIME) == true)
                {
                    return responsePacket;
                }
            }
            return null;
        }

        private byte[] SendReturnData(byte[] data, int expectedLength)
        {
            TRIKAPacket p = this.Send(data, expectedLength);
            if (p != null)
            {
                return p.Data;
            }
            return null;
        }

        /// <summary>
        /// Runs on a secondary thread owned by the port. Fewer bytes than a frame are left for a
        /// later event, and exactly one frame is read, so any extra bytes stay buffered.
        /// </summary>
        private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (com.BytesToRead >= expectedPacketLength)
            {
                byte[] buffer = new byte[expectedPacketLength];
                com.Read(buffer, 0, expectedPacketLength);
                // A rejected frame ends the waiting request without a reply; an exception here,
                // on the port's event thread, would end the process.
                try
                {
                    AddPacket(buffer);
                }
                catch (Exception)
                {
                    AddResponsePacket(null);
                }
            }
        }

        private void OnErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // A line error (framing, overrun) ends the waiting request without a reply.
            AddResponsePacket(null);
        }

        private bool AddPacket(byte[] buffer)
        {
            // A rejected frame throws here before anything is pulsed; OnDataReceived catches it.
            TRIKAPacket p = this.DecodePacked(buffer);
            this.AddResponsePacket(p);
            return true;
        }

        /// <summary>
        /// Byte addition wraps, giving the sum modulo 256; DecodePacked accepts a payload only when
        /// this is zero.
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
        /// Accepts only frames starting FF FF and ending FF FE with at least three bytes between,
        /// returns those bytes as the payload and throws for any other frame or a nonzero checksum.
        /// An unknown command byte still yields a packet typed STATUS_RESPONSE.
        /// </summary>
        private TRIKAPacket DecodePacked(byte[] raw)
        {
            // why: full packet minimum 7 bytes
            if (raw.Length < 7)
            {
                throw new Exception("Packed invalid");
            }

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
        /// Stores the packet, which may be null, and pulses; with no Send waiting the pulse is
        /// lost, and the next Send clears the stored packet before writing.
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
        /// False when no port object exists, otherwise the port's own state.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (com == null)
                {
                    return false;
                }
                return com.IsOpen;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion

        /// <summary>
        /// Closes the port first, so the Dispose call that follows finds it closed and leaves
        /// disposed false.
        /// </summary>
        public void Close()
        {
            com.Close();
            this.Dispose(true);
        }

        /// <summary>
        /// Closes only an open port; on a port that is already closed it does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && com != null && com.IsOpen) 
                {
                    com.Close();
                    disposed = true;
                }
            }
        }
    }
}
