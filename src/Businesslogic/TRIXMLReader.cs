/*
 * Builds the tree model from a clipboard-and-series XML file. GetTRIXMLTree first loads a module
 * translation table from an embedded CSV through ReadTranslationCSV. It then checks the file
 * version, clears the model and adds one root item with two customer-level children. Under
 * "Clipboard", object, installation and string nodes are merged through GetOrAddChildItem from
 * each flat measurement's references. Under "Series", those nodes are added exactly as nested in
 * the file. Each measurement's condition flags come from a single status code from 0 to 3. Schema
 * errors are shown in a message box; other failures propagate to the caller.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

using Miritra.Zaltanex.TRI_KA_2;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{    
    class TRIXMLReader
    {
        /// <summary>
        /// Parses a CSV in which every field is double-quoted: the first line gives the column
        /// names and each later line gives one row of the single "Modules" table. Lines are split
        /// on the three-character sequence quote-comma-quote, and each piece then loses its outer
        /// quotes and surrounding whitespace. For example, "Acme","X 200" splits into "Acme and X
        /// 200" and trims to Acme and X 200. A comma inside a quoted field does not split it.
        /// </summary>
        private static DataSet ReadTranslationCSV(StreamReader sr)
        {
            string[] split = new string[] { "\",\"" };            
            DataTable dtModules;
            string line;
            string[] values;
            DataSet ds = new DataSet();

            dtModules = ds.Tables.Add("Modules");
            // The first line is the header. On an empty stream, ReadLine returns null and Split
            // then throws NullReferenceException.
            line = sr.ReadLine();
            values = line.Split(split, System.StringSplitOptions.None);
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                dtModules.Columns.Add(values[i].Trim(new char[] { '\"' }).Trim());
            }
            
            line = sr.ReadLine();
           
            while (line != null)
            {
                values = line.Split(split, System.StringSplitOptions.None);
                DataRow row;
                
                row = dtModules.NewRow();
                // A line with more fields than header columns throws IndexOutOfRangeException at
                // row[i]. A line with fewer fields leaves the remaining columns at their default.
                for (int i = 0; i <= values.GetUpperBound(0); i++)
                {
                    row[i] = values[i].Trim(new char[] { '\"' }).Trim();
                }
                dtModules.Rows.Add(row);
                line = sr.ReadLine();
            }
            // The reader passed in is closed here, so the stream is consumed and released by this
            // method.
            sr.Close();

            return ds;
        }
        
        /// <summary>
        /// Replaces the model's contents with the file's tree. The model and model.Root must be
        /// non-null, and the nodes are filled in place rather than returned.
        /// </summary>
        public static void GetTRIXMLTree(string filename, TRIKAFileModel model)
        {
            string schemaSource = "TODO.xsd";

            XmlReaderSettings settings = new XmlReaderSettings();
            if (File.Exists(schemaSource))
            {
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(null, schemaSource);
            }

            XmlTextReader textreader = new XmlTextReader(filename);
            textreader.XmlResolver = null;
            XmlReader xmlreader = XmlReader.Create(textreader, settings);
            try
            {                
                // The translation table is read before the XML document. GetManifestResourceStream
                // returns null when no embedded resource has this exact name, and the StreamReader
                // constructor then throws ArgumentNullException, which the generic catch rethrows.
                StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Miritra.Zaltanex.TRI_KA_2.Resources.ModDBtransl.csv"));
                DataSet ds = ReadTranslationCSV(sr);

                // Schema errors are raised during this Load. That happens before the model is
                // cleared, so a file that fails validation leaves the model untouched.
                XDocument clipboards_series_document = XDocument.Load(xmlreader);
                XElement ClipboardsFile = clipboards_series_document.Root;

                //validate file version
                int fileversion = (int)ClipboardsFile.Attribute("fileversion");
                if (fileversion != 1)
                {
                    throw new Exception("Invalid file version");
                }

                // Clearing happens only after the version check passes. Any failure after this
                // point leaves a partly rebuilt tree in the model.
                model.Nodes.Clear();
                RootItem tritem = new RootItem();
                tritem.Parent = model.Root;
                tritem.RootImage = Resources.Images.File;
                model.Root.Nodes.Add(tritem);

                // The result of CreateChild is cast to CustomerItem and then added to tritem.Nodes
                // explicitly on the next lines.
                CustomerItem clpitem = (CustomerItem)tritem.CreateChild();
                clpitem.Text = Strings.Clipboard;
                tritem.Nodes.Add(clpitem);
                clpitem.EditState = BaseItem.ItemEditState.notSet;

                // Clipboard measurements are flat in the file. The object/installation/string path
                // is rebuilt from each measurement's nr attributes, and each level continues from
                // the item that GetOrAddChildItem returns, not from the one built locally.
                foreach (XElement el in clipboards_series_document.Root.Element("clipboard").Elements("measurement"))
                {
                    // Create object in clipboards
                    ObjectItem objitem = new ObjectItem();
                    // Clipboard node text is the raw nr attribute, with no name or padding, unlike
                    // the series nodes below.
                    objitem.Text = el.Element("object").Attribute("nr").Value;
                    ObjectItem expobjitem = clpitem.GetOrAddChildItem(objitem) as ObjectItem;
                    expobjitem.EditState = BaseItem.ItemEditState.notSet;

                    //// Create installation in object in clipboards
                    InstallationItem institem = new InstallationItem();
                    institem.Text = el.Element("installation").Attribute("nr").Value;
                    InstallationItem expinstitem = expobjitem.GetOrAddChildItem(institem) as InstallationItem;
                    expinstitem.EditState = BaseItem.ItemEditState.notSet;


                    // Create string in installation in object in clipboards
                    StringItem stringitem = new StringItem();
                    stringitem.Text = el.Element("string").Attribute("nr").Value;
                    StringItem expstringitem = expinstitem.GetOrAddChildItem(stringitem) as StringItem;
                    expstringitem.EditState = BaseItem.ItemEditState.notSet;

                    // Create measurement in string in installation in object in clipboards
                    MeasurementItem measitem = new MeasurementItem();
                    // Strings.NewMeasurement is used as a format string with the file's id in
                    // place of {0}.
                    measitem.Text = string.Format(Strings.NewMeasurement, (int)el.Attribute("id"));
                    // The post-increment gives this item the string node's current NextID and
                    // advances the counter by one. The file's id goes separately into Nbr.
                    measitem._id = expstringitem.NextID++;
                    measitem.SigTrust = Miritra.Zaltanex.TRI_KA_2.Businesslogic.MeasurementSignatureTrust.Untrusted;
                    measitem.Nbr = (int)el.Attribute("id");
                    // Start and end get the same timestamp. The element text must parse as an XML
                    // date-time, or the cast throws.
                    measitem.CapturedStart = measitem.CapturedEnd = (DateTime)el.Element("datetime");
                    measitem.ObjectText = el.Element("object").Attribute("nr").Value;
                    measitem.InstallationText = el.Element("installation").Attribute("nr").Value;
                    measitem.StringText = el.Element("string").Attribute("nr").Value;

                    measitem.TemperatureDevice = (double)el.Element("temperature");
                    measitem.TemperatureUser = (double)el.Element("temperatureuser");
                    // These element names must match the file's spelling exactly; a missing
                    // element makes the double cast throw.
                    measitem.IrradiationMDevice = (double)el.Element("irradiadtion");
                    measitem.IrradiationMUser = (double)el.Element("irradiadtionuser");
                    // P irradiation reuses the M values, because the file has no separate P
                    // readings.
                    measitem.IrradiationPDevice = measitem.IrradiationMDevice;  //no user irradiation for P available in TRIKA XML
                    measitem.IrradiationPUser = measitem.IrradiationMUser;      //no user irradiation for P available in TRIKA XML
                    measitem.InclinationDevice = double.NaN;                    //no inclination in TRIKA XML
                    measitem.InclinationUser = double.NaN;                      //no inclination in TRIKA XML
                    measitem.InclinationFlag = MeasurementConditionFlag.NotSet; //no inclination in TRIKA XML

                    // Status codes are 0 (both device), 1 (temperature user), 2 (irradiation user)
                    // and 3 (both user). Any other value aborts the whole import through the
                    // rethrowing catch.
                    int condstatus = (int)el.Element("status");
                    if (condstatus < 0 || condstatus > 3)
                    {
                        throw new Exception("Invalid MeasurementConditionFlags");
                    }
                    // For status 3, both flags become User, TemperatureUser takes
                    // TemperatureDevice, and both IrradiationMUser and IrradiationPUser take
                    // IrradiationMDevice. For status 0, both flags are Device and the user values
                    // stay as read above.
                    if (condstatus == 1 || condstatus == 3)       
                        // User or User/User - temperature is user
                    {
                        measitem.TemperatureFlag = MeasurementConditionFlag.User;
                        measitem.TemperatureUser = measitem.TemperatureDevice; // set user value to device value (as in TRIKA series XML)
                    }
                    else
                    {
                        measitem.TemperatureFlag = MeasurementConditionFlag.Device;
                    }
                    if (condstatus == 2 || condstatus == 3)       
                        // Device/User or User/User - irradiation is user
                    {
                        measitem.IrradiationMFlag = MeasurementConditionFlag.User;
                        measitem.IrradiationMUser = measitem.IrradiationMDevice; // set user value to device value (as in TRIKA series XML)
                        measitem.IrradiationPFlag = measitem.IrradiationMFlag;
                        measitem.IrradiationPUser = measitem.IrradiationMDevice; // no user irradiation for P available in TRIKA XML, but set to device value (as in TRIKA clipboard XML)
                    }
                    else
                    {
                        measitem.IrradiationMFlag = MeasurementConditionFlag.Device;
                        // The P flag always mirrors the M flag, whichever branch runs.
                        measitem.IrradiationPFlag = measitem.IrradiationMFlag;
                    }

                    measitem.Isc = (double)el.Element("isc");
                    measitem.Uoc = (double)el.Element("uoc");
                    measitem.TRIKASN = string.Format("{0:D4}-{1:D4}", (int)el.Element("trikafd"), (int)el.Element("trikafn"));
                    measitem.TRIKAPlace = el.Element("trikaplace").Value;
                    measitem.TRISENSN = string.Format("{0:D4}-{1:D4}", (int)el.Element("trisenfd"), (int)el.Element("trisenfn"));
                    measitem.TRISENPlace = el.Element("trisenplace").Value;

                    // Each raw element holds one point in its u and i attributes. Points are
                    // appended in document order.
                    foreach (XElement eldata in el.Elements("raw"))
                    {
                        Miritra.Zaltanex.TRI_KA_2.Businesslogic.RawData rd = new Miritra.Zaltanex.TRI_KA_2.Businesslogic.RawData();
                        rd.Voltage = (double)eldata.Attribute("u");
                        rd.Current = (double)eldata.Attribute("i");

                        measitem.RawData.Add(rd);
                    }

                    // The return value is ignored, and EditState is then set on measitem itself,
                    // so this item ends as notSet whatever the add did.
                    expstringitem.GetOrAddChildItem(measitem);
                    measitem.EditState = BaseItem.ItemEditState.notSet;
                }

                // The second customer-level child is created the same way as the clipboard one and
                // added after all clipboard measurements.
                CustomerItem seriesitem = (CustomerItem)tritem.CreateChild();
                seriesitem.Text = Strings.Series;
                tritem.Nodes.Add(seriesitem);
                seriesitem.EditState = BaseItem.ItemEditState.notSet;

                // Series nodes are added directly to Nodes with no merging, so repeated nr values
                // produce separate sibling nodes.
                foreach (XElement el in clipboards_series_document.Root.Element("series").Elements("object"))
                {
                    // Create object in series
                    ObjectItem objitem = new ObjectItem();
                    // The text is the name plus nr padded to three digits, so name "Roof" and nr 7
                    // give "Roof 007". Nbr keeps the plain number.
                    objitem.Text = string.Format("{0} {1:D3}", el.Attribute("name").Value, (int)el.Attribute("nr"));
                    objitem.Nbr = (int)el.Attribute("nr");
                    objitem.EditState = BaseItem.ItemEditState.notSet;
                    seriesitem.Nodes.Add(objitem);

                    foreach (XElement elinst in el.Elements("installation"))
                    {
                        // Create installation in object in series
                        InstallationItem institem = new InstallationItem();
                        institem.Text = string.Format("{0} {1:D3}", elinst.Attribute("name").Value, (int)elinst.Attribute("nr"));
                        institem.Nbr = (int)elinst.Attribute("nr");
                        institem.EditState = BaseItem.ItemEditState.notSet;
                        objitem.Nodes.Add(institem);

                        foreach (XElement elstring in elinst.Elements("string"))
                        {
                            //// Create string in installation in object in series
                            StringItem stringitem = new StringItem();
                            stringitem.Text = string.Format("{0} {1:D3}", elstring.Attribute("name").Value, (int)elstring.Attribute("nr"));
                            stringitem.Nbr = (int)elstring.Attribute("nr");

                            // Matches the string's module manufacturer and type exactly,
                            // case-sensitive, against table columns 0 and 1. Columns 2 and 3
                            // supply the IDs. A missing module element throws
                            // NullReferenceException here when the query runs.
                            EnumerableRowCollection<DataRow> query = from mod in ds.Tables["Modules"].AsEnumerable()
                                                       where mod.Field<string>(0) == elstring.Element("module").Attribute("manufacturer").Value
                                                          && mod.Field<string>(1) == elstring.Element("module").Attribute("type").Value
                                                       select mod;

                            var result = query.Select(mod => new { ManuID = mod.Field<string>(2), ModID = mod.Field<string>(3) });
                            
                            if (result != null)
                            {
                                // When several rows match, only the first is used. When none
                                // matches, Module is left unchanged.
                                if (result.Count() > 0)
                                {
                                    stringitem.Module = SolarModules.GetModuleFromIDs(result.First().ManuID, result.First().ModID);
                                }
                            }

                            // The count attribute is required; without it the int cast throws.
                            stringitem.ModuleCount = (int)elstring.Element("module").Attribute("count");
                            stringitem.EditState = BaseItem.ItemEditState.notSet;
                            institem.Nodes.Add(stringitem);

                            // Series measurements are filled exactly like clipboard measurements,
                            // with the same status mapping and P/M copying, except that they hang
                            // under the series string node.
                            foreach (XElement elmeas in elstring.Elements("measurement"))
                            {
                                // Create measurement in string in installation in object in series
                                MeasurementItem measitem = new MeasurementItem();
                                measitem.Text = string.Format(Strings.NewMeasurement, (int)elmeas.Attribute("id"));
                                // IDs come from this series string node's own counter, so
                                // numbering restarts for each string node.
                                measitem._id = stringitem.NextID++;
                                measitem.SigTrust = Miritra.Zaltanex.TRI_KA_2.Businesslogic.MeasurementSignatureTrust.Untrusted;
                                measitem.Nbr = (int)elmeas.Attribute("id");

                                measitem.CapturedStart = measitem.CapturedEnd = (DateTime)elmeas.Element("datetime");
                                measitem.ObjectText = elmeas.Element("object").Attribute("nr").Value;
                                measitem.InstallationText = elmeas.Element("installation").Attribute("nr").Value;
                                measitem.StringText = elmeas.Element("string").Attribute("nr").Value;

                                measitem.TemperatureDevice = (double)elmeas.Element("temperature");
                                measitem.TemperatureUser = (double)elmeas.Element("temperatureuser");
                                measitem.IrradiationMDevice = (double)elmeas.Element("irradiadtion");
                                measitem.IrradiationMUser = (double)elmeas.Element("irradiadtionuser");
                                measitem.IrradiationPDevice = measitem.IrradiationMDevice;  //no user irradiation for P available in TRIKA XML
                                measitem.IrradiationPUser = measitem.IrradiationMUser;      //no user irradiation for P available in TRIKA XML
                                measitem.InclinationDevice = double.NaN;                    //no inclination in TRIKA XML
                                measitem.InclinationUser = double.NaN;                    //no inclination in TRIKA XML
                                measitem.InclinationFlag = MeasurementConditionFlag.NotSet; //no inclination in TRIKA XML

                                int condstatus = (int)elmeas.Element("status");
                                if (condstatus < 0 || condstatus > 3)
                                {
                                    throw new Exception("Invalid MeasurementConditionFlags");
                                }
                                if (condstatus == 1 || condstatus == 3)       // User or User/User - temperature is user
                                {
                                    measitem.TemperatureFlag = MeasurementConditionFlag.User;
                                    measitem.TemperatureUser = measitem.TemperatureDevice;  // set user value to device value (as in TRIKA series XML)
                                }
                                else
                                {
                                    measitem.TemperatureFlag = MeasurementConditionFlag.Device;
                                }
                                if (condstatus == 2 || condstatus == 3)       // Device/User or User/User - irradiation is user
                                {
                                    measitem.IrradiationMFlag = MeasurementConditionFlag.User;
                                    measitem.IrradiationMUser = measitem.IrradiationMDevice; // set user value to device value (as in TRIKA series XML)
                                    measitem.IrradiationPFlag = measitem.IrradiationMFlag;
                                    measitem.IrradiationPUser = measitem.IrradiationMDevice; // no user irradiation for P available in TRIKA XML, but set to device value (as in TRIKA clipboard XML)
                                }
                                else
                                {
                                    measitem.IrradiationMFlag = MeasurementConditionFlag.Device;
                                    measitem.IrradiationPFlag = measitem.IrradiationMFlag;
                                }
                                measitem.Isc = (double)elmeas.Element("isc");
                                measitem.Uoc = (double)elmeas.Element("uoc");
                                measitem.TRIKASN = string.Format("{0:D4}-{1:D4}", (int)elmeas.Element("trikafd"), (int)elmeas.Element("trikafn"));
                                measitem.TRIKAPlace = elmeas.Element("trikaplace").Value;
                                measitem.TRISENSN = string.Format("{0:D4}-{1:D4}", (int)elmeas.Element("trisenfd"), (int)elmeas.Element("trisenfn"));
                                measitem.TRISENPlace = elmeas.Element("trisenplace").Value;

                                foreach (XElement eldata in elmeas.Elements("raw"))
                                {
                                    Miritra.Zaltanex.TRI_KA_2.Businesslogic.RawData rd = new Miritra.Zaltanex.TRI_KA_2.Businesslogic.RawData();
                                    rd.Voltage = (double)eldata.Attribute("u");
                                    rd.Current = (double)eldata.Attribute("i");

                                    measitem.RawData.Add(rd);
                                }
                                stringitem.GetOrAddChildItem(measitem);
                                measitem.EditState = BaseItem.ItemEditState.notSet;
                            }
                        }
                    }
                }
                // Closes the reader on the success path; each catch below closes it as well.
                xmlreader.Close();
            }
            catch (XmlSchemaValidationException xsve)
            {
                // After a schema error the method returns normally, so the caller gets no
                // exception and the model keeps its earlier contents.
                MessageBox.Show(string.Format(Strings.MsgErrorXMLSchema + xsve.Message, filename));
                xmlreader.Close();
            }
            catch (Exception)
            {
                xmlreader.Close();
                // A bare throw rethrows the caught exception with its original stack trace for the
                // caller to handle.
                throw;
            }
        }
    }
}
