// Part of the FTD2XX_NET stand-in (see README): reads the device-image file (TRI-KA XML
// measurement format, one <measurement> per series) and encodes the device's reply frames
// the way src/Businesslogic/FDT2XXTRIKA.cs decodes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace FTD2XX_NET
{
    internal class DeviceImage
    {
        private const string Ns = "AMPROBEFile";
        private const int MaxPoints = 110;

        private byte[] status;
        private readonly List<byte[]> headers = new List<byte[]>();
        private readonly List<byte[]> measurements = new List<byte[]>();

        /// <summary>
        /// Reads the file and encodes every reply frame. Optional root attributes give what the
        /// measurement format lacks: deviceSWVersion (5 characters, default "2.2.0"),
        /// frontUnitVersion (1 character, default "1"), deviceID ("5-1234", default: the first
        /// series' TRIKA serial) and deviceDateTime (default: now).
        /// </summary>
        public static DeviceImage Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlElement root = doc.DocumentElement;
                List<XmlElement> series = root.GetElementsByTagName("measurement", Ns).Cast<XmlElement>().ToList();
                if (series.Count > 255)
                {
                    throw new InvalidDataException("more than 255 series");
                }

                DeviceImage image = new DeviceImage();
                for (int i = 0; i < series.Count; i++)
                {
                    image.headers.Add(EncodeHeader(series[i], i));
                    image.measurements.Add(EncodeMeasurement(series[i], i));
                }

                string id = root.GetAttribute("deviceID");
                if (id == "")
                {
                    id = series.Count > 0 ? Int(series[0], "TRIKAFabrDate") + "-" + Int(series[0], "TRIKAFabrNbr") : "0-0";
                }
                string date = root.GetAttribute("deviceDateTime");
                image.status = EncodeStatus(
                    Attribute(root, "deviceSWVersion", "2.2.0"),
                    Attribute(root, "frontUnitVersion", "1"),
                    series.Count,
                    date == "" ? DateTime.Now : XmlConvert.ToDateTime(date, XmlDateTimeSerializationMode.RoundtripKind),
                    id);
                return image;
            }
            catch (Exception e)
            {
                throw new InvalidDataException("Device image " + path + ": " + e.Message, e);
            }
        }

        /// <summary>
        /// The reply frame to a request frame FF FF cmd idx chk FF FE, or null for no reply.
        /// </summary>
        public byte[] Reply(byte[] request, int length)
        {
            if (length != 7 || request.Length < 7 || request[0] != 0xFF || request[1] != 0xFF
                || request[5] != 0xFF || request[6] != 0xFE || (byte)(request[2] + request[3] + request[4]) != 0)
            {
                return null;
            }
            int index = request[3];
            switch (request[2])
            {
                case 0x20:
                    return index == 0 ? status : null;
                case 0x21:
                    return index < headers.Count ? headers[index] : null;
                case 0x22:
                    return index < measurements.Count ? measurements[index] : null;
                default:
                    return null;
            }
        }

        // Status: 35 data bytes, a 39-byte frame.
        private static byte[] EncodeStatus(string swVersion, string frontVersion, int seriesCount, DateTime date, string deviceId)
        {
            byte[] d = new byte[35];
            d[0] = 0x20;
            Encoding.ASCII.GetBytes(swVersion.PadRight(5).Substring(0, 5), 0, 5, d, 2);
            Encoding.ASCII.GetBytes(frontVersion.PadRight(1).Substring(0, 1), 0, 1, d, 7);
            d[8] = (byte)seriesCount;
            int[] fields = { date.Day, date.Month, date.Year % 100, date.Hour, date.Minute, date.Second };
            for (int i = 0; i < 6; i++)
            {
                d[9 + i] = Bcd(fields[i]);
            }
            string[] parts = deviceId.Split('-');
            if (parts.Length != 2)
            {
                throw new InvalidDataException("deviceID must look like 5-1234");
            }
            PutBcd(d, 15, int.Parse(parts[0]));
            PutBcd(d, 17, int.Parse(parts[1]));
            return Frame(d);
        }

        // Header: 9 data bytes, a 13-byte frame.
        private static byte[] EncodeHeader(XmlElement m, int index)
        {
            byte[] d = new byte[9];
            d[0] = 0x21;
            d[1] = (byte)index;
            PutBcd(d, 2, Int(m, "installation"));
            PutBcd(d, 4, Int(m, "string"));
            PutBcd(d, 6, Int(m, "object"));
            return Frame(d);
        }

        // Measurement: 515 data bytes, a 519-byte frame.
        private static byte[] EncodeMeasurement(XmlElement m, int index)
        {
            byte[] d = new byte[515];
            d[0] = 0x22;
            d[1] = (byte)index;
            d[2] = 0xFE;
            d[3] = 0xAF;
            PutBcd(d, 4, Int(m, "installation"));
            PutBcd(d, 6, Int(m, "string"));

            // The device sends one whole-number value each; the flags tell whether it was entered
            // by the user (bit 0 temperature, bit 1 irradiation).
            bool userTemperature;
            bool userIrradiation;
            PutInt16(d, 8, Condition(m, "temperature", out userTemperature));
            PutInt16(d, 10, Condition(m, "irradiation", out userIrradiation));

            DateTime date = XmlConvert.ToDateTime(m.GetAttribute("CaptureStartDateTime"), XmlDateTimeSerializationMode.RoundtripKind);
            int[] fields = { date.Day, date.Month, date.Year % 100, date.Hour, date.Minute, date.Second };
            for (int i = 0; i < 6; i++)
            {
                d[12 + 2 * i] = Bcd(fields[i]);
            }

            List<XmlElement> readings = Child(m, "raw").GetElementsByTagName("reading", Ns).Cast<XmlElement>().ToList();
            if (readings.Count > MaxPoints)
            {
                throw new InvalidDataException("a series holds at most " + MaxPoints + " readings");
            }
            double isc = Number(m, "Isc");
            double uoc = Number(m, "Uoc");
            double[] currents = readings.Select(r => Number(r, "current")).ToArray();
            double[] voltages = readings.Select(r => Number(r, "voltage")).ToArray();
            double currentScale = Scale(currents.Concat(new[] { isc }));
            double voltageScale = Scale(voltages.Concat(new[] { uoc }));

            // Zero offsets: value = raw / scale.
            PutInt16(d, 24, Raw(isc, currentScale));
            Array.Copy(BitConverter.GetBytes(currentScale), 0, d, 28, 8);
            PutInt16(d, 36, Raw(uoc, voltageScale));
            Array.Copy(BitConverter.GetBytes(voltageScale), 0, d, 40, 8);
            PutInt16(d, 48, readings.Count);
            // The decoder takes points from the last index down, so the file's first reading is
            // stored last.
            for (int i = 0; i < readings.Count; i++)
            {
                int slot = readings.Count - 1 - i;
                PutInt16(d, 50 + 2 * slot, Raw(currents[i], currentScale));
                PutInt16(d, 270 + 2 * slot, Raw(voltages[i], voltageScale));
            }

            PutBcd(d, 490, Int(m, "object"));
            PutBcd(d, 492, Int(m, "TRIKAFabrDate"));
            PutBcd(d, 494, Int(m, "TRIKAFabrNbr"));
            PutBcd(d, 496, Int(m, "TRISENFabrDate"));
            PutBcd(d, 498, Int(m, "TRISENFabrNbr"));
            PutBcd(d, 500, (userTemperature ? 1 : 0) + (userIrradiation ? 2 : 0));
            return Frame(d);
        }

        /// <summary>
        /// The value of a temperature or irradiation element: the user's if its type is "User",
        /// else the device's, rounded to a whole number.
        /// </summary>
        private static int Condition(XmlElement m, string name, out bool user)
        {
            XmlElement e = Child(m, name);
            user = Text(e, "type") == "User";
            return (int)Math.Round(Number(e, user ? "user" : "device"));
        }

        /// <summary>
        /// Scale for int16 raw values: the largest power of ten (up to 10^6) at which every value
        /// is a whole number and fits, so the decoded values equal the file's; failing that, the
        /// scale that maps the largest magnitude to 32767.
        /// </summary>
        private static double Scale(IEnumerable<double> values)
        {
            double max = values.Max(v => Math.Abs(v));
            if (max == 0)
            {
                return 1;
            }
            for (int digits = 6; digits >= 0; digits--)
            {
                double scale = Math.Pow(10, digits);
                if (max * scale <= short.MaxValue && values.All(v => Math.Abs(v * scale - Math.Round(v * scale)) < 1e-6))
                {
                    return scale;
                }
            }
            return short.MaxValue / max;
        }

        private static int Raw(double value, double scale)
        {
            return (int)Math.Round(value * scale);
        }

        private static byte[] Frame(byte[] data)
        {
            byte sum = 0;
            for (int i = 0; i < data.Length - 1; i++)
            {
                sum += data[i];
            }
            data[data.Length - 1] = (byte)(0x100 - sum);
            byte[] frame = new byte[data.Length + 4];
            frame[0] = 0xFF;
            frame[1] = 0xFF;
            data.CopyTo(frame, 2);
            frame[frame.Length - 2] = 0xFF;
            frame[frame.Length - 1] = 0xFE;
            return frame;
        }

        private static byte Bcd(int value)
        {
            return (byte)((value / 10) << 4 | value % 10);
        }

        // Four BCD digits, low byte first: 1234 gives 0x34, 0x12.
        private static void PutBcd(byte[] d, int at, int value)
        {
            if (value < 0 || value > 9999)
            {
                throw new InvalidDataException("number " + value + " does not fit 4 BCD digits");
            }
            d[at] = Bcd(value % 100);
            d[at + 1] = Bcd(value / 100);
        }

        private static void PutInt16(byte[] d, int at, int value)
        {
            Array.Copy(BitConverter.GetBytes(checked((short)value)), 0, d, at, 2);
        }

        private static string Attribute(XmlElement e, string name, string fallback)
        {
            string value = e.GetAttribute(name);
            return value == "" ? fallback : value;
        }

        private static double Number(XmlElement e, string child)
        {
            return XmlConvert.ToDouble(Text(e, child));
        }

        private static int Int(XmlElement e, string child)
        {
            return int.Parse(Text(e, child));
        }

        private static string Text(XmlElement e, string child)
        {
            return Child(e, child).InnerText.Trim();
        }

        private static XmlElement Child(XmlElement e, string name)
        {
            XmlElement c = e[name, Ns];
            if (c == null)
            {
                throw new InvalidDataException("<" + e.LocalName + "> lacks <" + name + ">");
            }
            return c;
        }
    }
}
