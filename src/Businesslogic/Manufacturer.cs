/*
 * Represents one manufacturer and the solar modules that belong to it. SaveToXML and LoadFromXML
 * write and read the manufacturer's own item element, with its id, name and database id. Its
 * modules live in a separate file under Model.BaseDir named after ID. LoadChildren fills Nodes
 * from that file the first time Modules is read, and SaveChildren writes every node back. Each
 * loaded module gets this manufacturer as parent, its name and the file version before it parses
 * its own element, because SolarModule uses all three while loading.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class Manufacturer : BaseItem
    {
        public Manufacturer()
        {
            IDprefix = "MM";
        }

        /// <summary>
        /// With withNewID set, the module takes the parent's next ID and advances it, so parent
        /// must not be null in that case.
        /// </summary>
        public Manufacturer(string text, bool withNewID, BaseItem parent) : this()
        {
            Parent = parent;
            if (withNewID)
                _id = Parent.NextID++;

            this.Text = text;
        }

        public override BaseItem CreateChild()
        {
            return new SolarModule();
        }

        public override string Dir
        {
            get
            {
                return Model.BaseDir;
            }
        }

        public NodeCollection Modules
        {
            get
            {
                // Loads on first access. If the file is missing or holds no modules, Nodes stays
                // empty and every later read tries the file again.
                if (Nodes.Count <= 0)
                    LoadChildren();
                return Nodes;
            }
        }

        public const string DummyIdentifier = "[Standard]";
        
        public const string CustomIdentifier = "[Custom]";    
        public string DBId { get; set; }

        /// <summary>
        /// The version stamped on written module files and the highest one LoadChildren accepts. A
        /// version 1 file has no measuringmethod element, and SolarModule.LoadFromXML reads that
        /// element only when indexVersion is above 1.
        /// </summary>
        protected override int GetIndexVersion()
        {
            return 2;
        }

        public override void SaveToXML(XmlWriter w)
        {
            w.WriteStartElement("item");
            w.WriteAttributeString("id", ID);
            w.WriteAttributeString("name", Text);
            w.WriteAttributeString("dbid", DBId);
            w.WriteEndElement();
        }

        public override void LoadFromXML(XmlReader r)
        {
            // Reads the attributes while the reader still sits on the item start tag; a missing
            // attribute gives null.
            this.ID = r.GetAttribute("id");
            this.Text = r.GetAttribute("name");
            this.DBId = r.GetAttribute("dbid");

            // An item element is expected to have no children. The non-empty branch reads the
            // start tag and then needs the end tag right away, so any child content makes
            // ReadEndElement throw.
            if (r.IsEmptyElement)
            {
                r.ReadStartElement("item");
            }
            else
            {
                r.ReadStartElement("item");
                r.ReadEndElement();
            }
        }

        public override void SaveChildren()
        {
            // FileMode.Create replaces any existing file with the current Nodes. The path joins
            // Dir and ID with a backslash.
            using (Stream stream = new FileStream(string.Format("{0}\\{1}.TSM", Dir, ID), FileMode.Create))
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings() { Indent = true }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("MIRELIXSolarModuleFile");
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                // Stamps the current version so LoadChildren can check it on read.
                w.WriteAttributeString("FileVersion", GetIndexVersion().ToString());
                w.WriteStartElement("modules");
                // The modules element carries DBId and Text; LoadChildren compares that name with
                // Text and rejects the file when they differ.
                w.WriteAttributeString("id", DBId);
                w.WriteAttributeString("name", Text);
                {
                    foreach (BaseItem item in Nodes)
                    {
                        item.SaveToXML(w);
                    }
                }
                w.WriteEndElement();
                w.WriteEndElement();
                // Close flushes the XML before EditState is cleared; the using blocks then dispose
                // the writer and the stream.
                w.Close();
                EditState = ItemEditState.notSet;
            }
        }

        public override void LoadChildren()
        {
            // Guard that keeps a second call from adding every module again.
            if (Nodes.Count > 0) return;
            try
            {
                // The finally block restores the cursor even when reading fails.
                Cursor.Current = Cursors.WaitCursor;
                string FileName = string.Format("{0}\\{1}.TSM", Dir, ID);
                if (File.Exists(FileName))
                {
                    using (Stream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                    using (XmlReader r = XmlReader.Create(stream, new XmlReaderSettings() { IgnoreWhitespace = true }))
                    {
                        try
                        {
                            if (r.IsStartElement("MIRELIXSolarModuleFile"))
                            {
                                int WPCFileVersion = XMLHelpers.GetAttributeAsInt(r, "FileVersion", 0);
                                // Rejects any value at or below 0 and any value above
                                // GetIndexVersion. With that at 2, only versions 1 and 2 get past
                                // these checks.
                                if (WPCFileVersion <= 0)
                                    throw new Exception(string.Format("Invalid File Version {0}, must be > 0.", WPCFileVersion));
                                if (WPCFileVersion > GetIndexVersion())
                                    throw new Exception(string.Format("Invalid File Version {0}, expected {1} or below.", WPCFileVersion, GetIndexVersion()));

                                r.ReadStartElement("MIRELIXSolarModuleFile");                                
                                // An empty modules element is consumed without reading its id or
                                // name, and Nodes stays empty.
                                if (r.IsEmptyElement)
                                {
                                    r.ReadStartElement();
                                }
                                else
                                {
                                    DBId = r.GetAttribute("id");
                                    string name = r.GetAttribute("name");
                                    // The name must match this manufacturer's Text exactly, or the
                                    // file is rejected before any module is read.
                                    if (name != this.Text) {
                                        throw new Exception("Manufacturer mismatch");
                                    }

                                    r.ReadStartElement("modules");
                                    while (r.IsStartElement("module"))
                                    {
                                        // Parent, Manufacturer and indexVersion are set before
                                        // LoadFromXML for two reasons. The Umpp setter writes
                                        // Parent.EditState, and the version decides whether the
                                        // measuring method element is read.
                                        SolarModule m = (SolarModule)CreateChild();
                                        m.Parent = this;
                                        m.Manufacturer = this.Text;
                                        m.indexVersion = WPCFileVersion;

                                        if (m != null)
                                        {
                                            m.LoadFromXML(r);
                                            Nodes.Add(m);
                                            // NextID grows by one for each module loaded.
                                            NextID++;
                                        }
                                    }
                                    r.ReadEndElement();
                                }
                                r.ReadEndElement();
                            }
                            else throw new Exception("Not a SOL-4000 Solar modules file");
                        }
                        catch (Exception exc)
                        {
                            // Any failure is shown in a message box and not rethrown: a bad
                            // version, a name mismatch or a bad element in one module. Modules
                            // added before the failure stay in Nodes.
                            MessageBox.Show(Strings.MsgErrorReadModuleFile + exc.Message);
                        }
                        r.Close();
                        // Clearing EditState here also undoes the Changed state that module
                        // setters put on this parent while parsing.
                        EditState = ItemEditState.notSet;
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
    }
}
