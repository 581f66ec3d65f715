/*
 * Represents one solar string: a module type, the number of modules in series (ModuleCount) and
 * the number of parallel strings (StringCount), plus optional cable-loss data. It is a tree item
 * whose children are measurement items. Each setter ignores unchanged values, marks the item
 * Changed and raises notifications, and changes inside the assigned module are forwarded through a
 * subscribed handler. Display and report values come from two sources. Nominal figures are the
 * module data scaled by the two counts. Measured figures come from the first checked child
 * measurement and fall back to N/A or 0 when there is none. SaveToXML and LoadFromXML write and
 * read these settings in one "item" element, and children go through their own files.
 */
using Miritra.Zaltanex.TRI_KA_2.Resources;
using System;
using System.Drawing;
using System.Text;
using System.Xml;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class StringItem : CheckableItem
    {
        #region Eigenschaften

        /// <summary>
        /// Plain number with no notification or edit tracking. Assign copies it, but SaveToXML does
        /// not write it.
        /// </summary>
        public Int32 Nbr { get; set; }

        /// <summary>
        /// Backing field for Module. It is also written directly by the constructor and by Assign,
        /// which bypass the setter's change signalling.
        /// </summary>
        private SolarModule module;
        public SolarModule Module 
        {
            get { return module; }
            set
            {
                // When the current module is null, the block is entered even if value is also
                // null. Otherwise Equals decides whether anything changed.
                if ((module == null) || (module.Equals(value) == false))
                {
                    // The handler is moved from the old module to the new one. This keeps exactly
                    // one subscription, so edits inside the current module keep calling Changed()
                    // and a replaced module no longer does.
                    if (module != null)
                    {
                        module.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(module_PropertyChanged);
                    }

                    module = value;

                    if (module != null)
                    {
                        module.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(module_PropertyChanged);
                    }
   
                    EditState = BaseItem.ItemEditState.Changed;
                    NotifyPropertyChanged("Module");
                    Changed();
                }
            }
        } 

        private Int32 moduleCount;
        /// <summary>
        /// Number of modules per string. XML stores it as "CountSerial", and open-circuit and MPP
        /// voltages scale with it.
        /// </summary>
        public Int32 ModuleCount
        {
            get { return moduleCount; }
            set 
            {
                // Zero and negative counts are rejected with an exception before anything changes.
                // The setter therefore keeps the field above zero, and nominal power stays
                // positive whenever Pmpp is.
                if (value > 0)
                {
                    if (moduleCount != value)
                    {
                        moduleCount = value;

                        EditState = BaseItem.ItemEditState.Changed;
                        NotifyPropertyChanged("ModuleCount");
                        Changed();
                    }
                }
                else
                {
                    throw new Exception("ModuleCount must be > 0");
                }
            }
        }

        private Int32 stringCount;
        /// <summary>
        /// Number of parallel strings. XML stores it as "CountParallel", and currents scale with
        /// it. Unlike ModuleCount, a change here also calls NotifyModel().
        /// </summary>
        public Int32 StringCount 
        {
            get { return stringCount; }
            set 
            {
                if (value > 0)
                {
                    if (stringCount != value)
                    {
                        stringCount = value;

                        EditState = ItemEditState.Changed;

                        NotifyModel();
                        NotifyPropertyChanged("StringCount");
                        Changed();
                    }
                }
                else
                {
                    throw new Exception("StringCount must be > 0");
                }
            }
        }

        private bool showSTC;

        public bool ShowSTC
        {
            // The stored flag matters only for thin-film modules. For any other cell technology
            // this reads true, whatever was set. For example, a module that is not thin-film with
            // showSTC false still returns true.
            get { return (IsThinfilm == false) || showSTC; }
            set
            {
                if (showSTC != value)
                {
                    showSTC = value;

                    EditState = BaseItem.ItemEditState.Changed;

                    NotifyModel();
                    NotifyPropertyChanged("ShowSTC");
                    Changed();
                }
            }
        }

        public bool IsThinfilm
        {
            // Reads Module.Celltech, so it depends on a module being assigned.
            get { return Module.Celltech.Tech == Celltech.ZELLENTYP_DUENNFILM; }
        }


        /// <summary>
        /// The cable-loss fields below have no range checks. Their setters only skip equal values,
        /// then mark the item Changed and notify.
        /// </summary>
        private double cableLossLengthA;
        public double CableLossLengthA
        {
            get { return cableLossLengthA; }
            set
            {
                if (cableLossLengthA != value)
                {
                    cableLossLengthA = value;
                    EditState = BaseItem.ItemEditState.Changed;
                    NotifyPropertyChanged("CableLossLengthA");
                    Changed();
                }
            }
        }

        private double cableLossLengthB;
        public double CableLossLengthB
        {
            get { return cableLossLengthB; }
            set
            {
                if (cableLossLengthB != value)
                {
                    cableLossLengthB = value;
                    EditState = BaseItem.ItemEditState.Changed;
                    NotifyPropertyChanged("CableLossLengthB");
                    Changed();
                }
            }
        }

        private double cableLossSize;
        public double CableLossSize
        {
            get { return cableLossSize; }
            set
            {
                if (cableLossSize != value)
                {
                    cableLossSize = value;
                    EditState = BaseItem.ItemEditState.Changed;
                    NotifyPropertyChanged("CableLossSize");
                    Changed();
                }
            }
        }

        private double cableLossResistivity;
        public double CableLossResistivity
        {
            get { return cableLossResistivity; }
            set
            {
                if (cableLossResistivity != value)
                {
                    cableLossResistivity = value;
                    EditState = BaseItem.ItemEditState.Changed;
                    NotifyPropertyChanged("CableLossResistivity");
                    Changed();
                }
            }
        }

        /// <summary>
        /// Switches the cable-loss display strings between formatted values and Strings.NA. It does
        /// not change any stored length, size or resistivity.
        /// </summary>
        private bool cableLossOn;
        public bool CableLossOn
        {
            get { return cableLossOn; }
            set
            {
                if (cableLossOn != value)
                {
                    cableLossOn = value;
                    EditState = BaseItem.ItemEditState.Changed;
                    NotifyPropertyChanged("CableLossOn");
                    Changed();
                }
            }
        }

        #region Eigenschaften für GUI

        public String Module_str
        {
            get { return String.Format("{0}: {1}", Module.Manufacturer, Module.Text); }
        }

        public String ModuleP_str
        {
            get { return String.Format("{0:G} W", MathHelpers.Round(Module.Pmpp)); }
        }

        public String ModuleA_str
        {
            get { return String.Format("{0:F2} m²", Module.Area); }
        }

        public String ModuleTP_str
        {
            // Nominal string power is Pmpp × ModuleCount × StringCount. For example, 300 W × 10 ×
            // 2 = 6000 W, which is then rounded with MathHelpers.Round.
            get { return String.Format("{0:G} W", MathHelpers.Round(Module.Pmpp * ModuleCount * StringCount)); }
        }

        public String ModuleTA_str
        {
            // Total area uses the same scaling. For example, 1.6 m² × 10 × 2 = 32.00 m².
            get { return String.Format("{0:F2} m²", Module.Area * ModuleCount * StringCount); }
        }

        public String PowerSTC_str
        {
            get { return String.Format("{0:G} W", MathHelpers.Round(PowerSTC)); }
        }

        public String IscIdeal_str
        {
            // Short-circuit current adds across parallel strings, so Isc is scaled only by
            // StringCount. For example, 9 A × 2 = 18 A.
            get { return String.Format("{0:G} A", MathHelpers.Round(Module.Isc * StringCount)); }
        }

        public String UocIdeal_str
        {
            // Open-circuit voltage adds across modules in series, so Uoc is scaled only by
            // ModuleCount. For example, 38 V × 10 = 380 V.
            get { return String.Format("{0:G} V", MathHelpers.Round(Module.Uoc * ModuleCount)); }
        }

        public String ImppIdeal_str
        {
             get { return String.Format("{0:G} A", MathHelpers.Round(Module.Impp * StringCount)); }
        }

        public String UmppIdeal_str
        {
            get { return String.Format("{0:G} V", MathHelpers.Round(Module.Umpp * ModuleCount)); }
        }

        public String FFIdeal_str
        {
            get { return String.Format("{0:F2}", Module.FillFactor); } // immer reine Berechnung und nicht gerundet anzeigen 
        }

        public String DeviationIdeal_str
        {
            get 
            {
                // Guards against dividing by zero nominal power. Without a checked measurement
                // there is no deviation to show.
                if (Module.Pmpp > 0 && CheckedChild != null)
                {
                    // Both counts are kept above zero by their setters, so the Pmpp check alone
                    // keeps the divisor nonzero. For example, a measured 5700 W against a nominal
                    // 6000 W gives (5700 − 6000) / 6000 × 100 = −5.0 %.
                    return String.Format("{0:F1} %", (PowerSTC - (Module.Pmpp * ModuleCount * StringCount)) / (Module.Pmpp * ModuleCount * StringCount) * 100.0); //kein Runden des Deviation-Wertes
                }
                return Strings.NA;                   
            }
        }
        public String CL_LA_str
        {
            get 
            { 
                // The four cable-loss strings below show their stored value only while CableLossOn
                // is true. Otherwise they show Strings.NA.
                if (CableLossOn)
                {
                      return String.Format("{0:F1} m", CableLossLengthA);
                }
                else
                {
                    return Strings.NA;
                }
            }
        }

        public String CL_LB_str
        {
            get
            {
                if (CableLossOn)
                {
                      return String.Format("{0:F1} m", CableLossLengthB);

                }
                else
                {
                    return Strings.NA;
                }
            }
        }

        public String CL_R_str
        {
            get
            {
                if (CableLossOn)
                {
                      return String.Format("{0:F4} Ωmm²/m", CableLossResistivity);
                }
                else
                {
                    return Strings.NA;
                }
            }
        }

        public String CL_Area_str
        {
            get
            {
                if (CableLossOn)
                {
                      return String.Format("{0:F2} mm²", CableLossSize);
                }
                else
                {
                    return Strings.NA;
                }
            }
        }

        public String CL_RCable_str
        {
            get
            {
                if (CableLossOn)
                {
                    // Cable resistance R = (LA + LB) × ρ / A, e.g. (50 m + 50 m) × 0.0175 Ωmm²/m /
                    // 4 mm² ≈ 0.44 Ω. A CableLossSize of 0 gives infinity.
                    return String.Format("{0:F2} Ω", ((CableLossLengthA + CableLossLengthB) * CableLossResistivity / CableLossSize));
                }
                else
                {
                    return Strings.NA;
                }
            }
        }

        public String CL_ULCable_str
        {
            get
            {
                // A checked measurement is needed as well, because the drop uses its Impp_STC
                // current.
                if (CableLossOn && CheckedChild != null)
                {
                    // Voltage drop R × Impp at STC, e.g. 0.4375 Ω × 8 A = 3.5 V.
                    return String.Format("{0:F1} V", ((CableLossLengthA + CableLossLengthB) * CableLossResistivity / CableLossSize) * CheckedChild.Impp_STC);
                }
                else
                {
                    return Strings.NA;
                }
            }
        }

        #endregion

        //die Dateneinheit zur String-Messung, die in der Kopie-Zeile "checked" ist
        internal MeasurementItem CheckedChild
        {
            get
            {
                // Linear scan that returns the first child flagged IsChecked, or null. It is
                // recomputed on every access, and many report properties read it several times.
                // The foreach casts each node to MeasurementItem, which matches the child type
                // that CreateChild produces.
                foreach (MeasurementItem child in Nodes)
                {
                    if (child.IsChecked)
                    {
                        return child;
                    }
                }
                return null;
            }
        }

        protected override Image GetImage
        {
            get 
            {
                // More than one parallel string selects the parallel icon. A single string selects
                // the plain string icon.
                if (StringCount > 1)
                {
                    return  Images.String_Parallel_16x16;
                }
                else
                {
                    return Images.String_Neu_16x16;
                }
            }
        }

        protected override Image GetPrintImage
        {
            get { return Images.ReportString; }
        }

        #region Eigenschaften für die Ausgabe im Report

        public DateTime Captured
        {
            get 
            {
                if (CheckedChild != null)
                {
                    return CheckedChild.CapturedStart;
                }
                else
                {
                    // DateTime.MinValue marks "no measurement", just as the numeric report
                    // properties below fall back to 0.
                    return DateTime.MinValue;
                }
            }
        }

        public double Irradiation
        {
            get 
            {
                if (CheckedChild != null)
                {
                    return CheckedChild.Irradiation;
                }
                else
                {
                    return 0;
                }
            }
        }

        public double Temperature 
        {
            get 
            {
                if (CheckedChild != null)
                {
                    return CheckedChild.Temperature;
                }
                else
                {
                    return 0;
                }
            }
        }

        public double PowerNom
        {
            // Same product as ModuleTP_str, but unrounded, for use in reports and in PowerDiff.
            get { return Module.Pmpp * ModuleCount * StringCount; }
        }

        public double PowerSTC
        {
            get 
            {
                if (CheckedChild != null)
                {
                    return CheckedChild.Power_STC;
                }
                else
                {
                    return 0;
                }
            }
        }

        public double PowerDiff
        {
            get 
            {
                // Returns 0 both when there is no measurement and when nominal power is not
                // positive. For example, 6300 W measured against 6000 W nominal gives +5.0.
                if (CheckedChild != null && PowerNom > 0)
                {
                    // As DeviationIdeal_str: measured minus nominal, divided by the nominal value.
                    return ((PowerSTC - PowerNom) / PowerNom) * 100.0;
                }
                else
                {
                    return 0;
                }
            }
        }

        public double Current(int index)
        {
            if (CheckedChild != null)
            {
                // The index goes straight to the measurement's RawData, so it must lie within that
                // sample range. It is not checked here.
                return CheckedChild.RawData[index].Current;
            }
            else
            {
                return 0;
            }
        }

        public double Voltage(int index)
        {
            if (CheckedChild != null)
            {
                return CheckedChild.RawData[index].Voltage;
            }
            else
            {
                return 0;
            }
        }

        public double CurrentSTC(int index)
        {
            if (CheckedChild != null)
            {
                return CheckedChild.CurrentSTC(index);
            }
            else
            {
                return 0;
            }
        }

        public double VoltageSTC(int index)
        {
            if (CheckedChild != null)
            {
                return CheckedChild.VoltageSTC(index);
            }
            else
            {
                return 0;
            }
        }

        public double PowerPUI(int index)
        {
            if (CheckedChild != null)
            {
                return CheckedChild.PowerPUI(index);
            }
            else
            {
                return 0;
            }
        }

        public double PowerPUISTC(int index)
        {
            // Besides a checked measurement, this requires the module's ideal STC voltage curve to
            // be present.
            if (Module != null && Module.VoltageSTCIdeal != null && CheckedChild != null)
            {
                return CheckedChild.PowerPUISTC(index);
            }
            else
            {
                return 0;
            }
        }

        public double CurrentSTCIdeal(int index)
        {
            if (Module != null && Module.CurrentSTCIdeal != null)
            {
                // Ideal string curve from the module's ideal curve. Current points are multiplied
                // by StringCount, voltage points by ModuleCount, and power points by both.
                return Module.CurrentSTCIdeal[index] * StringCount;
            }
            else
            {
                return 0;
            }
        }

        public double VoltageSTCIdeal(int index)
        {
            if (Module != null  && Module.VoltageSTCIdeal != null)
            {
                return Module.VoltageSTCIdeal[index] * ModuleCount;
            }
            else
            {
                return 0;
            }
        }

        public double PowerPUISTCIdeal(int index)
        {
            if (Module != null)
            {
                return Module.PowerPUISTCIdeal(index) * ModuleCount * StringCount;
            }
            else
            {
                return 0;
            }
        }

        public double Get_I_STC_at(double atU)
        {
            if (Module != null)
            {
                // Delegates to the module's STC current at the given voltage and returns it
                // without scaling by either count.
                return Module.Get_I_STC_at(atU);
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #endregion

        #region Konstruktoren
        public StringItem()
        {
            // IDprefix is set before anything else, together with the default "[Standard]" module.
            IDprefix = "TS";

            module = SolarModules.GetModuleFromText("[Standard]", "[Standard]");
            // The module field is set and subscribed directly rather than through the Module
            // setter. Because of this, the default module does not count as an edit.
            module.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(module_PropertyChanged);
            moduleCount = 1;
            // This goes through the setter. Since the field is still 0, it fires notifications and
            // sets EditState to Changed. ShowSTC = false on the next line is a no-op, because the
            // field is already false.
            StringCount = 1;
            ShowSTC = false;
        }

        public StringItem(String text, bool withNewID, BaseItem parent)
            : this()
        {
            // Parent must be set before a new ID is drawn, because the ID comes from the parent's
            // NextID counter, which is then incremented.
            Parent = parent;
            if (withNewID)
            {
                _id = Parent.NextID++;
            }
            
            Text = text;
            // Resets the Changed state left by the default constructor's StringCount assignment,
            // so a newly created item does not start out as edited.
            EditState = BaseItem.ItemEditState.notSet;
        }

        #endregion

        #region allgemeine Methoden

        // erzeugt den passenden Kindknoten und gibt eine Referenz darauf zurück
        public override BaseItem CreateChild()
        {
            // Children are always MeasurementItem instances. CheckedChild relies on this when it
            // casts each node.
            return new MeasurementItem();
        }


        public override void Assign(BaseItem FromItem)
        {
            // FromItem is cast with "as", so it must be a StringItem. Any other type yields null
            // and a NullReferenceException on the member access.
            Nbr = (FromItem as StringItem).Nbr;


            // The module reference is shared with FromItem and the field is set directly, so no
            // change is signalled; the PropertyChanged handler moves to the new module. The counts,
            // cable values and STC flag are copied the same way, without validation or events.
            module.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(module_PropertyChanged);
            module = (FromItem as StringItem).module;
            module.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(module_PropertyChanged);
            moduleCount = (FromItem as StringItem).moduleCount;
            stringCount = (FromItem as StringItem).stringCount;

            cableLossLengthA = (FromItem as StringItem).cableLossLengthA;
            cableLossLengthB = (FromItem as StringItem).cableLossLengthB;
            cableLossSize = (FromItem as StringItem).cableLossSize;
            cableLossResistivity = (FromItem as StringItem).cableLossResistivity;
            cableLossOn = (FromItem as StringItem).cableLossOn;
            showSTC = (FromItem as StringItem).showSTC;

            // The base class copies its own state last, after every string-specific field has been
            // taken over.
            base.Assign(FromItem);
        }

        public override string ToString()
        {
            // Produces the item text, a blank line, then the manufacturer and the module type,
            // each on its own line.
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0}", Text);
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendFormat("Module Manufacurer = {0}", Module.Manufacturer);
            sb.AppendLine();
            sb.AppendFormat("Module Type        = {0}", Module.Text);
            sb.AppendLine();

            return sb.ToString();
        }

        /// <summary>
        /// Any property change on the current module is forwarded as a change of this item. This
        /// handler is subscribed in the constructor, in Assign and in the Module setter.
        /// </summary>
        private void module_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Changed();
        }

        #endregion

        #region Lese-Schreib-Methoden

        public override void SaveToXML(XmlWriter w)
        {

            // Writes one "item" element holding id, name and print check state, with a "Module"
            // child and a "CableLoss" child. LoadFromXML reads back this same layout.
            w.WriteStartElement("item");
            w.WriteAttributeString("id", ID);
            w.WriteAttributeString("name", Text);
            w.WriteAttributeString("chks", XmlConvert.ToString((int)PrintCheckState));

            // --------------------------------------------------------------------

            w.WriteStartElement("Module");
            w.WriteAttributeString("Manufacturer", Module.Manufacturer);
            w.WriteAttributeString("Type", Module.Text);
            // The module is stored by manufacturer and type text only. On load it is looked up
            // again by those two strings.
            w.WriteAttributeString("CountSerial", ModuleCount.ToString());
            w.WriteAttributeString("CountParallel", StringCount.ToString());
            w.WriteAttributeString("stc", XmlConvert.ToString(ShowSTC));
            w.WriteEndElement();

            // --------------------------------------------------------------------

            w.WriteStartElement("CableLoss");
            w.WriteAttributeString("On", XmlConvert.ToString(CableLossOn));
            w.WriteAttributeString("Size", XmlConvert.ToString(CableLossSize));
            w.WriteAttributeString("LengthA", XmlConvert.ToString(CableLossLengthA));
            w.WriteAttributeString("LengthB", XmlConvert.ToString(CableLossLengthB));
            w.WriteAttributeString("Resistivity", XmlConvert.ToString(CableLossResistivity));
            w.WriteEndElement();

            w.WriteEndElement();
        }

        public override void SaveChildren()
        {
            // Each child writes itself through SaveToFile, separately from this item's XML.
            foreach (BaseItem child in Nodes)
            {
                child.SaveToFile();
            }
        }

        public override void LoadFromXML(XmlReader r)
        {
            // The attributes are read while the reader is still on the "item" start tag, before
            // ReadStartElement moves past it.
            ID = r.GetAttribute("id");
            Text = r.GetAttribute("name");
            PrintCheckState = XMLHelpers.GetAttributeAsCheckState(r, "chks", System.Windows.Forms.CheckState.Unchecked);

            // An empty "item" element has no Module or CableLoss data. Its tag is consumed so the
            // reader is left after it, and all other properties keep their constructor defaults.
            if (r.IsEmptyElement) // Sonderfall ohne alle weiteren Details, einfach nichts tun
            {
                r.ReadStartElement("item");
                return;
            }
            r.ReadStartElement("item");

            // Module data is accepted either before or after CableLoss. The two identical blocks
            // below cover both orders, and a missing element leaves the defaults in place.
            if (r.IsStartElement("Module"))
            {
                String ModuleManufacturer = r.GetAttribute("Manufacturer");
                String ModuleText = r.GetAttribute("Type");

                // All values are assigned through the property setters, so loading fires
                // notifications and marks the item Changed. LoadChildren resets that state
                // afterwards.
                Module = SolarModules.GetModuleFromText(ModuleManufacturer, ModuleText);

                // A manufacturer/type pair that no longer resolves falls back to the "[Standard]"
                // module, so Module is not left null.
                if (Module == null)
                {
                    Module = SolarModules.GetModuleFromText("[Standard]", "[Standard]");
                }

                // The counts are parsed as Int16, so saved values must fit that range. A count of
                // 0 reaches the setter and throws, as it does for any other caller.
                ModuleCount = XmlConvert.ToInt16(r.GetAttribute("CountSerial"));
                StringCount = XmlConvert.ToInt16(r.GetAttribute("CountParallel"));
                // If the "stc" attribute is missing, the flag defaults to true.
                ShowSTC = XMLHelpers.GetAttributeAsBool(r, "stc", true);

                // The Module element carries no content, so ReadStartElement consumes the whole
                // element.
                r.ReadStartElement();
            }

            if (r.IsStartElement("CableLoss"))
            {
                // All five cable attributes are parsed with XmlConvert, matching how SaveToXML
                // wrote them.
                CableLossOn = XmlConvert.ToBoolean(r.GetAttribute("On"));
                CableLossSize = XmlConvert.ToDouble(r.GetAttribute("Size"));
                CableLossLengthA = XmlConvert.ToDouble(r.GetAttribute("LengthA"));
                CableLossLengthB = XmlConvert.ToDouble(r.GetAttribute("LengthB"));
                CableLossResistivity = XmlConvert.ToDouble(r.GetAttribute("Resistivity"));
                r.ReadStartElement();
            }

            if (r.IsStartElement("Module"))
            {
                String ModuleManufacturer = r.GetAttribute("Manufacturer");
                String ModuleText = r.GetAttribute("Type");

                Module = SolarModules.GetModuleFromText(ModuleManufacturer, ModuleText);

                if (Module == null)
                {
                    Module = SolarModules.GetModuleFromText("[Standard]", "[Standard]");
                }

                ModuleCount = XmlConvert.ToInt16(r.GetAttribute("CountSerial"));
                StringCount = XmlConvert.ToInt16(r.GetAttribute("CountParallel"));
                ShowSTC = XMLHelpers.GetAttributeAsBool(r, "stc", true);

                r.ReadStartElement();
            }

            // Consumes the closing "item" tag. This needs every inner element to have been read
            // already.
            r.ReadEndElement(); 
        }

        public override void LoadChildren()
        {
            // Each child is loaded from its own file. Only after that is EditState reset to
            // notSet, so the setter calls made during loading do not leave the item marked as
            // edited.
            foreach (BaseItem child in Nodes)
            {
                child.LoadFromFile();
            }
            EditState = BaseItem.ItemEditState.notSet;
        }

        #endregion



    }
}
