/*
 * Reads one measurement XML file into a single MeasurementItem. Schema validation is used only
 * when the schema file exists in the working directory. The fileVersion element is then checked,
 * and text fields, serial numbers, Isc/Uoc, three condition groups and the raw voltage/current
 * pairs are copied from the namespaced measurement element. Any failure is reported in a message
 * box and the method returns null, so callers must check for null. Both readers are closed in the
 * finally block on every path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

using Miritra.Zaltanex.TRI_KA_2;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class TRIKAXMLReader
    {
        /// <summary>
        /// Returns the populated item, or null after a message box. No exception escapes, because
        /// the generic catch also takes cast, format and null-reference errors.
        /// </summary>
        internal static MeasurementItem GetXMLMeasurement(string filename)
        {
            string schemaSource = "TRIKA2_Measurement.xsd";

            XmlReaderSettings settings = new XmlReaderSettings();
            // Validation is optional: without a schema file in the current working directory, the
            // reader only checks that the XML is well-formed.
            if (File.Exists(schemaSource))
            {
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(null, schemaSource);
            }

            XmlTextReader textreader = new XmlTextReader(filename);
            // A null resolver keeps the reader from fetching external resources, such as DTDs or
            // entities, that the file refers to.
            textreader.XmlResolver = null;
            XmlReader xmlreader = XmlReader.Create(textreader, settings);

            try
            {
                // With schema validation on, errors surface here during Load as
                // XmlSchemaValidationException, which the first catch handles.
                XDocument measurement_document = XDocument.Load(xmlreader);

                // Every element name below is qualified with this namespace, but attributes are
                // not. A missing element makes Element return null, so .Value or a cast then
                // throws and lands in the generic catch.
                XNamespace ns = "AMPROBEFile";
                XElement AMPROBEFile = measurement_document.Root;

                //validate file version
                string fileversion = AMPROBEFile.Element(ns + "fileVersion").Value;
                // Only this exact string is accepted; any other text, including surrounding
                // whitespace, is rejected through the generic catch.
                if (fileversion != "V0.0.0")
                {
                    throw new Exception("Invalid file version");
                }

                XElement el = measurement_document.Root.Element(ns + "measurement");
                MeasurementItem measitem = new MeasurementItem();

                measitem.SigTrust = Miritra.Zaltanex.TRI_KA_2.Businesslogic.MeasurementSignatureTrust.Untrusted;
                measitem.CapturedStart = (DateTime)el.Attribute("CaptureStartDateTime");
                measitem.Text = el.Element(ns + "text").Value;
                // Customer text is a fixed literal and is not read from the file.
                measitem.CustomerText = "Customer";
                measitem.ObjectText = el.Element(ns + "object").Value;
                measitem.InstallationText = el.Element(ns + "installation").Value;
                measitem.StringText = el.Element(ns + "string").Value;

                // Each part is zero-padded to at least four digits, so 123 and 45 give
                // "0123-0045". The int casts throw FormatException on non-integer text.
                measitem.TRIKASN = string.Format("{0:D4}-{1:D4}", (int)el.Element(ns + "TRIKAFabrDate"), (int)el.Element(ns + "TRIKAFabrNbr"));
                measitem.TRISENSN = string.Format("{0:D4}-{1:D4}", (int)el.Element(ns + "TRISENFabrDate"), (int)el.Element(ns + "TRISENFabrNbr"));
                measitem.Isc = (double)el.Element(ns + "Isc");
                measitem.Uoc = (double)el.Element(ns + "Uoc");

                string irrsensortype = el.Element(ns + "irradiation").Element(ns + "type").Value;
                // Any type text other than exactly "User" (case-sensitive), including empty text,
                // counts as Device. Both the user and the device values are read either way.
                if (irrsensortype == "User")
                {
                    measitem.IrradiationMFlag = MeasurementConditionFlag.User;
                }
                else
                {
                    measitem.IrradiationMFlag = MeasurementConditionFlag.Device;
                }
                measitem.IrradiationMUser = (double)el.Element(ns + "irradiation").Element(ns + "user");
                measitem.IrradiationMDevice = (double)el.Element(ns + "irradiation").Element(ns + "device");

                string tempsensortype = el.Element(ns + "temperature").Element(ns + "type").Value;
                if (tempsensortype == "User")
                {
                    measitem.TemperatureFlag = MeasurementConditionFlag.User;
                }
                else
                {
                    measitem.TemperatureFlag = MeasurementConditionFlag.Device;
                }
                measitem.TemperatureUser = (double)el.Element(ns + "temperature").Element(ns + "user");
                measitem.TemperatureDevice = (double)el.Element(ns + "temperature").Element(ns + "device");

                measitem.IrradiationPFlag = MeasurementConditionFlag.NotSet; // no P irradiation condition in TRIKA 2.2.0 format

                string inclsensortype = el.Element(ns + "inclination").Element(ns + "type").Value;
                if (inclsensortype == "User")
                {
                    measitem.InclinationFlag = MeasurementConditionFlag.User;
                }
                else
                {
                    measitem.InclinationFlag = MeasurementConditionFlag.Device;
                }
                measitem.InclinationUser = (double)el.Element(ns + "inclination").Element(ns + "user");
                measitem.InclinationDevice = (double)el.Element(ns + "inclination").Element(ns + "device");


                int numberofreadings = (int)el.Element(ns + "raw").Attribute("size");
                // The query is lazy: the double casts run while the foreach below enumerates it,
                // so a bad value throws partway through the loop, after RawData has already been
                // cleared.
                var results = from reading in el.Element(ns + "raw").Elements(ns + "reading")
                              select new { voltage = (double)reading.Element(ns + "voltage"), current = (double)reading.Element(ns + "current") };

                // Clearing first makes RawData hold exactly the file's readings, in document
                // order.
                measitem.RawData.Clear();
                foreach (var result in results)
                {
                    Miritra.Zaltanex.TRI_KA_2.Businesslogic.RawData rd = new Miritra.Zaltanex.TRI_KA_2.Businesslogic.RawData();
                    rd.Voltage = result.voltage;
                    rd.Current = result.current;
                    measitem.RawData.Add(rd);
                }

                return measitem;
            }
            catch (XmlSchemaValidationException xsve)
            {
                // The resource text and the exception message are joined first. The filename is
                // then substituted into that combined format string.
                MessageBox.Show(string.Format(Strings.MsgErrorXMLSchema + xsve.Message, filename));
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format(Strings.MsgErrorReadXMLFile + e.Message, filename));
            }
            finally
            {
                // The finally block also runs before the return inside try takes effect, so both
                // readers are closed on success and on failure.
                xmlreader.Close();
                textreader.Close();
            }
            // Reached only after one of the catches has shown its message.
            return null;
        }        
    }
}
