/*
 * Builds and queries a solar module database kept as a tree: one shared root node holds
 * Manufacturer children, and each of those holds SolarModule entries that can be looked up by
 * display text or by database ID. Two converters rebuild a destination folder from an external
 * source, either an OLE DB database or a zip archive holding schema-validated XML. Each one backs
 * up MM000001.TSM to the temp folder, deletes the folder's files, builds a new tree with fixed
 * "[Standard]" and "[Custom]" manufacturers, saves it, and copies the backup back. Progress goes
 * through an UpdateProgress callback, and conversion errors end in a message box instead of
 * propagating. The database version lives as an attribute on the index file's root element.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Miritra.Zaltanex.TRI_KA_2.Forms;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using Ionic.Zip;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Root node of the module tree; its direct children are manufacturers.
    /// </summary>
    internal class SolarModules : BaseItem
    {
        /// <summary>
        /// Folder that LoadModulesFromFiles loads from; it has to be set before that method is
        /// called.
        /// </summary>
        public static string DBPath;

        /// <summary>
        /// Backing field for Instance, created on first access.
        /// </summary>
        private static SolarModules instance;

        public SolarModules()
        {
            Text = "Solar Module DB";
        }

        /// <summary>
        /// Only the display name is set here; the converters pass their own model and then add the
        /// node to that model's Root themselves.
        /// </summary>
        public SolarModules(string name, TRIKAFileModel model)
        {
            Text = name;
        }

        /// <summary>
        /// Every static lookup and DBVersion acts on this one object, so reloading changes the data
        /// seen by all callers.
        /// </summary>
        public static SolarModules Instance
        {
            get
            {
                if (instance == null)
                    instance = new SolarModules();
                return instance;
            }
        }

        public override BaseItem CreateChild()
        {
            return new Manufacturer();
        }

        /// <summary>
        /// Files for this node resolve against the base directory of the model the node belongs to.
        /// </summary>
        public override string Dir
        {
            get { return Model.BaseDir; }
        }

        /// <summary>
        /// Nothing is written for the root itself; each manufacturer saves its own subtree.
        /// </summary>
        public override void SaveChildren()
        {
            foreach (BaseItem child in Nodes)
            {
                child.SaveChildren();
            }
        }

        /// <summary>
        /// Left empty; the converters persist the tree through SaveIndex and SaveChildren instead.
        /// </summary>
        public override void SaveToXML(XmlWriter w)
        {
        }

        public override void LoadFromXML(XmlReader r)
        {
        }

        /// <summary>
        /// Reloads the shared tree from DBPath, wrapping the work in BeginUpdate/EndUpdate on a new
        /// model that has the singleton as its root child.
        /// </summary>
        public static void LoadModulesFromFiles()
        {
            // Clearing first keeps a repeated load from stacking a second copy of every
            // manufacturer.
            Instance.Nodes.Clear();

            TRIKAFileModel dbModel = new TRIKAFileModel();
            dbModel.BeginUpdate();
            dbModel.BaseDir = DBPath;
            dbModel.Root.Nodes.Add(Instance);
            Instance.LoadIndex();
            foreach (Manufacturer m in Instance.Nodes)
            {
                Instance.Nodes.Add(m);
            }
            dbModel.EndUpdate();
        }

        /// <summary>
        /// Searches manufacturers in order, then that manufacturer's modules, and returns the first
        /// exact, case-sensitive text match. If there is no hit, for example ("Acme", "X") with no
        /// "Acme" manufacturer, the result is a new, unattached placeholder whose Text and
        /// Manufacturer are both "[Standard]", not the stored [Standard] module.
        /// </summary>
        public static SolarModule GetModuleFromText(string manText, string modText)
        {
            foreach (Manufacturer man in Instance.Nodes)
            {
                if (man.Text == manText)
                {
                    foreach (SolarModule mod in man.Modules)
                    {
                        if (mod.Text == modText)
                        {
                            return mod;
                        }
                    }
                }
            }
            return new SolarModule() { Text = "[Standard]", Manufacturer = "[Standard]" };
        }

        /// <summary>
        /// Same search keyed on DBId. Its fallback placeholder sets only Text, so its Manufacturer
        /// stays at the SolarModule default.
        /// </summary>
        public static SolarModule GetModuleFromIDs(string manID, string modID)
        {
            foreach (Manufacturer man in Instance.Nodes)
            {
                if (man.DBId == manID)
                {
                    foreach (SolarModule mod in man.Modules)
                    {
                        if (mod.DBId == modID)
                        {
                            return mod;
                        }
                    }
                }
            }
            return new SolarModule() { Text = "[Standard]" };
        }

        /// <summary>
        /// Each read reloads the index file from disk. A missing file, a missing root element or a
        /// missing attribute all give Strings.NA rather than an exception.
        /// </summary>
        public static string DBVersion
        {
            get
            {
                try
                {
                    XmlDocument file = new XmlDocument();
                    // A null resolver keeps the load from fetching any external DTDs or entities
                    // the file refers to.
                    file.XmlResolver = null;
                    file.Load(Instance.Path);
                    XmlNode node = file.SelectSingleNode("/MIRELIXIndexFile");
                    return node.Attributes["DBVersion"].Value;
                }
                catch
                {
                    return Strings.NA;
                }
            }
            // Unlike the getter, this throws if the index file or its root element is missing. It
            // works on the singleton's Path and Model, whatever directory the singleton currently
            // points at.
            set
            {
                XmlDocument file = new XmlDocument();
                file.XmlResolver = null;
                file.Load(Instance.Path);
                XmlNode node = file.SelectSingleNode("/MIRELIXIndexFile");
                XmlAttribute att = file.CreateAttribute("DBVersion");
                att.Value = value;
                // Appending an attribute whose name already exists replaces the old one, so
                // repeated writes leave a single DBVersion attribute.
                node.Attributes.Append(att);
                file.Save(Instance.Path);
                Instance.Model.Info = value;
            }
        }

        /// <summary>
        /// Rebuilds Destination from an OLE DB database file. The progress callback is always ended
        /// with ActionDone, even when conversion fails.
        /// </summary>
        public static void ConvertModuleDB_MDB(string Source, string Destination, UpdateProgress progressHandler)
        {
            // An empty destination makes the call a silent no-op with no progress reported.
            if (Destination == string.Empty)
                return;
            string conString = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", Source);
            OleDbConnection conn = new OleDbConnection(conString);
            try
            {
                progressHandler(Strings.ActionInitializing, 0, 4);
                try
                {
                    string dbFile = System.IO.Path.Combine(Destination, "MM000001.TSM");
                    string dbBackup = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MM000001.TSM");
                    // Any stale backup from an earlier run is removed first, so the restore step
                    // below only copies back a file taken in this run. Deleting a file that does
                    // not exist does not throw.
                    File.Delete(dbBackup);
                    if (File.Exists(dbFile))
                    {
                        File.Copy(dbFile, dbBackup, true);
                    }
                    progressHandler(Strings.ActionDeletingData, 0, 4);
                    // Only files directly in Destination are deleted; subfolders and their
                    // contents stay.
                    DirectoryInfo di = new DirectoryInfo(Destination);
                    FileInfo[] fis = di.GetFiles();
                    foreach (FileInfo fi in fis)
                    {
                        fi.Delete();

                    }
                    TRIKAFileModel dbModel = new TRIKAFileModel();
                    dbModel.BaseDir = Destination;
                    SolarModules sm = new SolarModules("DB", dbModel);
                    dbModel.Root.Nodes.Add(sm);
                    // These fixed entries come first in every rebuilt database, ahead of the
                    // converted manufacturers.
                    Manufacturer std = new Manufacturer("[Standard]", true, sm);
                    sm.Nodes.Add(std);
                    SolarModule sme = new SolarModule("[Standard]", true, std);
                    sme.Cellmat.Mat = Cellmat.ZELLENMATERIAL_SILIZIUM;
                    sme.Celltech.Tech = Celltech.ZELLENTYP_MONOKRISTALLIEN;
                    sme.TK_Isc = 0;
                    sme.TK_Uoc = -4;
                    std.Nodes.Add(sme);
                    Manufacturer cust = new Manufacturer("[Custom]", true, sm);
                    sm.Nodes.Add(cust);
                    conn.Open();
                    // Manufacturers are read sorted by name, and that order is the order they are
                    // added to the tree.
                    OleDbDataAdapter da = new OleDbDataAdapter("SELECT nHersteller_id, strHerstellerName FROM tbl_Hersteller ORDER BY strHerstellerName", conn);
                    DataSet dsm = new DataSet("manufacturer");
                    DataSet dsmod = new DataSet("Modules");
                    da.Fill(dsm);
                    int i = 1;
                    foreach (DataRow rm in dsm.Tables[0].Rows)
                    {
                        // The total is the row count plus 2. With 3 manufacturers the calls report
                        // 1/5, 2/5 and 3/5, and the later calls switch back to a scale of 4.
                        progressHandler(Strings.ActionConvertingData, i++, dsm.Tables[0].Rows.Count + 2);
                        Manufacturer man = new Manufacturer(rm[1].ToString(), true, sm);
                        sm.Nodes.Add(man);
                        // The adapter is reused for the per-manufacturer module query. OLE DB
                        // binds the positional "?" parameter by order, so the "@id" name does not
                        // matter.
                        da.SelectCommand.CommandText = "SELECT * FROM (tbl_Modul  INNER JOIN tbl_Hersteller ON tbl_Hersteller.nHersteller_id = tbl_Modul.nHersteller_id) WHERE (tbl_Hersteller.nHersteller_id = ?) ORDER BY strType";
                        da.SelectCommand.Parameters.Clear();
                        da.SelectCommand.Parameters.AddWithValue("@id", rm[0]);
                        // Clearing keeps Tables[0] limited to the current manufacturer's modules,
                        // since Fill would otherwise add rows to the previous result.
                        dsmod.Clear();
                        da.Fill(dsmod);
                        foreach (DataRow rmod in dsmod.Tables[0].Rows)
                        {
                            SolarModule mod = new SolarModule(rmod["strType"].ToString(), true, man);
                            man.Nodes.Add(mod);
                            mod.Manufacturer = man.Text;
                            mod.Text = rmod["strType"].ToString();
                            // These direct casts need the columns to hold doubles. A DBNull or
                            // another numeric type throws, which ends the whole conversion in the
                            // message box after the destination files are already deleted.
                            mod.Pmpp = (double)rmod["fMaxPower"];
                            mod.Umpp = (double)rmod["fMaxPowerVoltage"];
                            mod.Impp = (double)rmod["fMaxPowerCurrent"];
                            mod.Uoc = (double)rmod["fUoc"];
                            // The short-circuit current is read from the fIos column, as the
                            // source table names it.
                            mod.Isc = (double)rmod["fIos"];
                            mod.ModuleLength = (double)rmod["fLength"];
                            mod.ModuleWidth = (double)rmod["fWidth"];
                            mod.Celltech.Tech = Celltech.ZELLENTYP_MONOKRISTALLIEN;
                            mod.Cellmat.Mat = Cellmat.ZELLENMATERIAL_UNBEKANNT;
                            // Derived values are computed only for modules that pass ModuleValid;
                            // other modules are saved with just the copied figures.
                            if (mod.ModuleValid)
                                mod.CalcIdeal();
                        }
                    }
                    conn.Close();
                    progressHandler(Strings.ActionSavingData, 3, 4);
                    // Saving is skipped if the destination folder has disappeared in the meantime.
                    if (Directory.Exists(dbModel.BaseDir))
                    {
                        sm.SaveIndex();
                        sm.SaveChildren();
                        if (File.Exists(dbBackup))
                        {
                            // Putting the backed-up MM000001.TSM back overwrites the freshly
                            // written copy, so that file keeps its contents from before the
                            // conversion.
                            File.Copy(dbBackup, dbFile, true);
                        }
                    }
                }
                finally
                {
                    // Runs before the outer catch, so the progress display reaches Done before any
                    // error message is shown.
                    progressHandler(Strings.ActionDone, 4, 4);
                }
            }
            catch (Exception ex)
            {
                // Closing an already closed OleDbConnection is harmless, so this is fine whether
                // the failure came before or after the normal Close.
                conn.Close();
                System.Windows.Forms.MessageBox.Show(Strings.MsgErrorConvertModDB + ex.Message);
            }
        }

        /// <summary>
        /// Schema errors are turned into exceptions, which the converter's catch reports; warnings
        /// are ignored.
        /// </summary>
        static void HandleSchemaErrors(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Reset at the start of each TMD conversion and checked between steps. An abort returns
        /// silently, but the finally blocks still end progress and EndUpdate, and the destination
        /// files are already deleted by then.
        /// </summary>
        public static bool AbortConversion = false;

        /// <summary>
        /// Rebuilds Destination from a zip archive whose data.xml entry holds the module list,
        /// validated against an embedded schema chosen by the file's version.
        /// </summary>
        public static void ConvertModuleDB_TMD(string Source, string Destination, UpdateProgress progressHandler)
        {
            if (Destination == string.Empty)
                return;
            try
            {
                progressHandler(Strings.ActionInitializing, 0, 4);
                AbortConversion = false;
                try
                {
                    string dbFile = System.IO.Path.Combine(Destination, "MM000001.TSM");
                    string dbBackup = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MM000001.TSM");
                    File.Delete(dbBackup);
                    if (File.Exists(dbFile))
                    {
                        File.Copy(dbFile, dbBackup, true);
                    }
                    progressHandler(Strings.ActionDeletingData, 0, 4);
                    DirectoryInfo di = new DirectoryInfo(Destination);
                    FileInfo[] fis = di.GetFiles();
                    foreach (FileInfo fi in fis)
                    {
                        fi.Delete();
                    }
                    if (AbortConversion)
                        return;
                    using (ZipFile zip = ZipFile.Read(Source))
                    {
                        MemoryStream data = new MemoryStream();
                        ZipEntry e = zip["data.xml"];
                        e.Password = "MODULE_DB_PASSWORD";
                        // The entry is decrypted with WinZip AES-256 while it is extracted into
                        // memory.
                        e.Encryption = EncryptionAlgorithm.WinZipAes256;
                        e.Extract(data);
                        if (AbortConversion)
                            return;
                        // The stream has to be rewound after extraction, or the reader would start
                        // at its end.
                        data.Seek(0, SeekOrigin.Begin);
                        Stream schemaStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Miritra.Zaltanex.TRI_KA_2.Resources.SolarModules.xsd");
                        XmlSchema schema = XmlSchema.Read(schemaStream, HandleSchemaErrors);
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.ValidationType = ValidationType.Schema;
                        XmlReader reader = XmlReader.Create(data, settings);
                        reader.MoveToContent();
                        XDocument doc = XDocument.Load(reader);
                        XElement root = doc.Root;
                        // Casting a missing attribute to int throws, so a file without fileversion
                        // ends in the error message.
                        int fileversion = (int)root.Attribute("fileversion");
                        // Only versions 1 and 2 have embedded schemas; any other value is rejected
                        // before anything is built.
                        switch (fileversion)
                        {
                            case 1:
                                settings.Schemas.Remove(schema);
                                schemaStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Miritra.Zaltanex.TRI_KA_2.Resources.SolarModules_v1.xsd");
                                schema = XmlSchema.Read(schemaStream, HandleSchemaErrors);
                                settings.Schemas.Add(schema);
                                break;
                            case 2:
                                settings.Schemas.Remove(schema);
                                schemaStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Miritra.Zaltanex.TRI_KA_2.Resources.SolarModules_v2.xsd");
                                schema = XmlSchema.Read(schemaStream, HandleSchemaErrors);
                                settings.Schemas.Add(schema);
                                break;
                            default:
                                throw new Exception(string.Format("File version {0} not supported", fileversion));
                        }
                        // The whole loaded document is validated against the chosen schema; the
                        // first schema error throws through HandleSchemaErrors.
                        settings.Schemas.Compile();
                        doc.Validate(settings.Schemas, HandleSchemaErrors);
                        TRIKAFileModel dbModel = new TRIKAFileModel();
                        dbModel.BaseDir = Destination;
                        dbModel.BeginUpdate();
                        try
                        {
                            SolarModules sm = new SolarModules("DB", dbModel);
                            dbModel.Root.Nodes.Add(sm);
                            Manufacturer std = new Manufacturer("[Standard]", true, sm);
                            std.DBId = "[Standard]";
                            sm.Nodes.Add(std);
                            SolarModule sme = new SolarModule("[Standard]", true, std);
                            sme.DBId = "[Standard]";
                            sme.Cellmat.Mat = Cellmat.ZELLENMATERIAL_SILIZIUM;
                            sme.Celltech.Tech = Celltech.ZELLENTYP_MONOKRISTALLIEN;
                            sme.MeasureMethod.Met = MeasMethod.STANDARD;
                            sme.TK_Isc = 0;
                            sme.TK_Uoc = -4;
                            std.Nodes.Add(sme);
                            Manufacturer cust = new Manufacturer("[Custom]", true, sm);
                            cust.DBId = "[Custom]";
                            sm.Nodes.Add(cust);
                            // The version element's text is kept and later written into the index
                            // as DBVersion.
                            dbModel.Info = root.Element("version").Value;


                            // This query is deferred, so manufacturers.Count() below re-scans the
                            // document on every iteration. With 4 manufacturers, progress reports
                            // 1/6 through 4/6.
                            var manufacturers = from m in root.Descendants("manufacturer")
                                                select new { name = (string)m.Attribute("name"), id = (string)m.Attribute("id") };

                            int i = 1;
                            foreach (var manufacturer in manufacturers)
                            {
                                if (AbortConversion)
                                    return;
                                progressHandler(Strings.ActionConvertingData, i++, manufacturers.Count() + 2);
                                Manufacturer man = new Manufacturer(manufacturer.name, true, sm);
                                man.DBId = manufacturer.id;
                                sm.Nodes.Add(man);
                                // Modules are matched to a manufacturer through their parent
                                // element's name, not its id, so manufacturers that share a name
                                // each receive the modules of all of them.
                                var modules = from m in root.Descendants("module")
                                              where m.Parent.Attribute("name").Value.Equals(manufacturer.name)
                                              select m;
                                foreach (XElement module in modules)
                                {
                                    if (AbortConversion)
                                        return;
                                    SolarModule mod = new SolarModule((string)module.Attribute("name"), true, man);
                                    man.Nodes.Add(mod);
                                    mod.Manufacturer = man.Text;
                                    mod.Text = (string)module.Attribute("name");
                                    mod.DBId = (string)module.Attribute("id");

                                    mod.Pmpp = XmlConvert.ToDouble(module.Element("Pmpp").Value);
                                    mod.PmppPosTol = XmlConvert.ToDouble(module.Element("Pmpp_PosTol").Value);
                                    mod.PmppNegTol = XmlConvert.ToDouble(module.Element("Pmpp_NegTol").Value);
                                    mod.Umpp = XmlConvert.ToDouble(module.Element("Umpp").Value);
                                    mod.Impp = XmlConvert.ToDouble(module.Element("Impp").Value);
                                    mod.Uoc = XmlConvert.ToDouble(module.Element("Uoc").Value);
                                    mod.Isc = XmlConvert.ToDouble(module.Element("Isc").Value);
                                    // The file's temperature coefficients are scaled by 1000 for
                                    // the module, for example -0.0032 becomes -3.2.
                                    mod.TK_Uoc = XmlConvert.ToDouble(module.Element("TK_Uoc").Value) * 1000;
                                    mod.TK_Isc = XmlConvert.ToDouble(module.Element("TK_Isc").Value) * 1000;
                                    mod.ModuleLength = XmlConvert.ToDouble(module.Element("length").Value);
                                    mod.ModuleWidth = XmlConvert.ToDouble(module.Element("width").Value);
                                    // Enum names are parsed case-insensitively; an unknown name
                                    // throws and ends the conversion.
                                    mod.Celltech.Tech = (Celltech)Enum.Parse(typeof(Celltech), module.Element("celltechnology").Value, true);
                                    mod.Cellmat.Mat = (Cellmat)Enum.Parse(typeof(Cellmat), module.Element("cellmaterial").Value, true);
                                    // Only version 2 files carry a measuring method. Version 1
                                    // modules keep the default that SolarModule gives them.
                                    if (fileversion >= 2)
                                    {
                                        mod.MeasureMethod.Met = (MeasMethod)Enum.Parse(typeof(MeasMethod), module.Element("measuringmethod").Value, true);
                                    }
                                }
                            }

                            progressHandler(Strings.ActionSavingData, 3, 4);
                            if (AbortConversion)
                                return;
                            if (Directory.Exists(dbModel.BaseDir))
                            {
                                sm.SaveIndex();
                                sm.SaveChildren();
                                // The new version string is written through the DBVersion setter,
                                // which works on the singleton's index file.
                                DBVersion = dbModel.Info;
                                if (File.Exists(dbBackup))
                                {
                                    File.Copy(dbBackup, dbFile, true);
                                }
                            }
                        }
                        finally
                        {
                            // Always closes the update bracket opened above, including on abort or
                            // error.
                            dbModel.EndUpdate();
                        }
                    }
                }
                finally
                {
                    progressHandler(Strings.ActionDone, 4, 4);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Strings.MsgErrorConvertModDB + ex.Message);
            }
        }
    }
}
