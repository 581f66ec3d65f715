/*
 * Holds one solar module's datasheet values and derives from them an ideal current-voltage curve,
 * stored in CurrentSTCIdeal and VoltageSTCIdeal. Setting Umpp, Impp, Uoc or Isc recalculates the
 * curve through CalcIdeal whenever the values pass ModuleValid and Model.Updateing is false.
 * CalcIdeal samples currents from 0 to Isc and gets each voltage from CalcU, whose parameters come
 * from the chain CalcM, CalcRpv, CalcUT and CalcI0. Get_I_STC_at reads the curve back by linear
 * interpolation. SaveToXML and LoadFromXML handle one module element inside the file that
 * Manufacturer reads and writes.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class SolarModule : BaseItem
    {
        /// <summary>
        /// Length of both curve arrays; Get_I_STC_at starts its scan at index 99, the last one this
        /// size allows.
        /// </summary>
        public const int IdealCount = 100;

        public double[] CurrentSTCIdeal { get; set; }
        public double[] VoltageSTCIdeal { get; set; }
        /// <summary>
        /// Power at one sampled point, as voltage times current. The index must lie in 0..99, and 0
        /// comes back without indexing only when the voltage array is null.
        /// </summary>
        public double PowerPUISTCIdeal(int index) {
            if(VoltageSTCIdeal != null)
                return VoltageSTCIdeal[index] * CurrentSTCIdeal[index];
            return 0;
        }
        
        public string DBId { get; set; }
        
        string manufacturer;
        public string Manufacturer
        {
            get { return manufacturer; }
            set
            {
                manufacturer = value;
                NotifyPropertyChanged("Manufacturer");
            }
        }

        double umpp = 0;
        public double Umpp
        {
            get { return umpp; }
            set
            {
                if (umpp != value)
                {
                    umpp = value;
                    // Parent must not be null here, because any change of Umpp reaches this line,
                    // including changes made during LoadFromXML and Assign.
                    Parent.EditState = ItemEditState.Changed; 
                    // The curve is recomputed only for a valid set of values. While
                    // Model.Updateing is true the caller has to run CalcIdeal itself, as
                    // LoadFromXML does at its end.
                    if (ModuleValid && !Model.Updateing)
                    {
                        CalcIdeal();
                    }
                    NotifyPropertyChanged("Umpp");
                }
            }
        }

        double impp = 0;
        public double Impp
        {
            get { return impp; }
            set
            {
                impp = value;
                if (ModuleValid  && !Model.Updateing)
                {
                    CalcIdeal();
                }
                NotifyPropertyChanged("Impp");
            }
        }

        double uoc = 0;
        public double Uoc
        {
            get { return uoc; }
            set
            { 
                uoc = value;
                if (ModuleValid && !Model.Updateing)
                {
                    CalcIdeal();
                }
                NotifyPropertyChanged("Uoc");
            }
        }

        public double isc = 0;
        public double Isc
        {
            get { return isc; }
            set
            {
                isc = value;
                if (ModuleValid && !Model.Updateing)
                {
                    CalcIdeal();
                }
                NotifyPropertyChanged("Isc");
            }
        }

        public double Pmpp { get; set; }
        public double PmppPosTol { get; set; }
        public double PmppNegTol { get; set; }

        /// <summary>
        /// Tolerances are percentages: Pmpp 250 with PmppPosTol 3 gives 250 + 7.5 = 257.5.
        /// </summary>
        public double PmppTop { get { return Math.Round(Pmpp + Pmpp * PmppPosTol / 100, 2); } }
        /// <summary>
        /// Pmpp 250 with PmppNegTol 3 gives 250 - 7.5 = 242.5.
        /// </summary>
        public double PmppBotton { get { return Math.Round(Pmpp - Pmpp * PmppNegTol / 100, 2); } }

        /// <summary>
        /// Pmpp 250, Uoc 37.5 and Isc 8.8 give 250 / 330 ≈ 0.7576, rounded to 0.76. With Uoc or Isc
        /// at 0 the double division yields infinity or NaN and throws nothing.
        /// </summary>
        public double FillFactor { get { return Math.Round(Pmpp / (Uoc * Isc), 2); } }

        double _TK_Uoc = 0;
        /// <summary>
        /// Kept 1000 times larger than in the file, which divides it by 1000 on save. A change also
        /// notifies TK_UocP, since that value derives from it.
        /// </summary>
        public double TK_Uoc
        {
            get { return _TK_Uoc; }
            set
            {
                if (value != _TK_Uoc)
                {
                    _TK_Uoc = value;
                    NotifyPropertyChanged("TK_Uoc");
                    NotifyPropertyChanged("TK_UocP");
                }
            }
        }
        public double TK_UocP
        {
            get
            {
                // Percentage of Uoc: Uoc 37.5 with TK_Uoc -131.25 gives -131.25 * 100 / 37500 =
                // -0.35. With Uoc at 0 it reports 0 instead of dividing.
                if (Uoc > 0)
                    return TK_Uoc * 100 / (Uoc * 1000);
                else
                    return 0;
            }
            set
            {
                // The inverse of the getter, scaled by Uoc as it is at call time: with Uoc 37.5, a
                // value of -0.35 sets TK_Uoc to -131.25.
                TK_Uoc = (Uoc * 1000) * value / 100;
            }
        }

        double _TK_Isc = 0;
        public double TK_Isc
        {
            get { return _TK_Isc; }
            set
            {
                if (value != _TK_Isc)
                {
                    _TK_Isc = value;
                    NotifyPropertyChanged("TK_Isc");
                    NotifyPropertyChanged("TK_IscP");
                }
            }
        }

        public double TK_IscP
        {
            get
            {
                // Percentage of Isc: Isc 8.8 with TK_Isc 4.4 gives 4.4 * 100 / 8800 = 0.05, and 0
                // when Isc is not positive.
                if (Isc > 0)
                    return TK_Isc * 100 / (Isc * 1000);
                else
                    return 0;
            }
            set
            {
                // Scaled by Isc as it is at call time: with Isc 8.8, a value of 0.05 sets TK_Isc
                // to 8800 * 0.05 / 100 = 4.4.
                TK_Isc = (Isc * 1000) * value / 100;
            }
        }

        public double ModuleLength { get; set; }
        public double ModuleWidth { get; set; }

        /// <summary>
        /// Millimetres to square metres: 1650 by 992 gives 1.65 * 0.992 = 1.6368.
        /// </summary>
        public double Area { get { return (ModuleLength / 1000) * (ModuleWidth / 1000); } }

        CelltechItem _celltech;
        public CelltechItem Celltech
        {
            get { return _celltech; }
            set {
                // != compares references here, since CelltechItem defines no operator. A new
                // wrapper with the same Tech therefore still counts as a change and sets the
                // measuring method again.
                if (value != _celltech)
                {
                    _celltech = value;
                    if(_celltech != null)
                        SetMeasureMethod();
                }
            }
        }

        CellmatItem _cellmat;
        public CellmatItem Cellmat
        {
            get { return _cellmat; }
            set
            {
                if (value != _cellmat)
                {
                    _cellmat = value;
                }
            }
        }
        
        MeasMethodItem _measureMethod;
        public MeasMethodItem MeasureMethod
        {
            get { return _measureMethod; }
            set
            {
                if (value != _measureMethod)
                {
                    _measureMethod = value;
                }
            }
        }

        /// <summary>
        /// Raised by SetMeasureMethod; Windows Forms binding reads MeasureMethod again on an event
        /// named after the property, so the bound combo box shows the new method.
        /// </summary>
        public event EventHandler MeasureMethodChanged;

        /// <summary>
        /// Gives this module a new item of its own, as the one it holds may be shared with the
        /// combo box's list; crystalline technologies get TRIKA1, every other one STANDARD.
        /// </summary>
        public void SetMeasureMethod() {
            // Does nothing while MeasureMethod is null. The constructor assigns Celltech before
            // MeasureMethod, so that first Celltech assignment leaves the method alone.
            if (MeasureMethod != null && this.Celltech != null)
            {
                // Fully qualified because inside this class the name Celltech refers to the
                // property, whose type is CelltechItem, not to the enum.
                if (this.Celltech.Tech == Miritra.Zaltanex.TRI_KA_2.Businesslogic.Celltech.ZELLENTYP_MONOKRISTALLIEN || 
                    this.Celltech.Tech == Miritra.Zaltanex.TRI_KA_2.Businesslogic.Celltech.ZELLENTYP_POLYKRISTALLIEN)
                    MeasureMethod = new MeasMethodItem() { Met = MeasMethod.TRIKA1 };
                else
                    MeasureMethod = new MeasMethodItem() { Met = MeasMethod.STANDARD };
                if (MeasureMethodChanged != null)
                    MeasureMethodChanged(this, EventArgs.Empty);
            }

        }

        public bool ModuleValid
        {
            get
            {
                // All four must be positive, with Isc above Impp and Uoc above Umpp. This keeps
                // Impp / Isc in CalcIdeal below 1 and keeps CalcM and CalcRpv from dividing by
                // zero.
                return Impp > 0 && Umpp > 0 && Uoc > 0 && Isc > 0 && Isc > Impp && Uoc > Umpp;                
            }
        }

        public string Isc_str { get { return string.Format("{0:G} A", MathHelpers.Round(Isc)); } }
        public string Uoc_str { get { return string.Format("{0:G} V", MathHelpers.Round(Uoc)); } }
        public string Impp_str { get { return string.Format("{0:G} A", MathHelpers.Round(Impp)); } }
        public string Umpp_str { get { return string.Format("{0:G} V", MathHelpers.Round(Umpp)); } }
        public string Pmpp_str { get { return string.Format("{0:G} W", MathHelpers.Round(Pmpp)); } }

        /// <summary>
        /// Fixed two decimals, unlike the G format the other strings use.
        /// </summary>
        public string FF_str { get { return string.Format("{0:F2}", FillFactor); } }

        public void CalcIdeal()
        {
            try
            {
                // we try to calc 99 points excluding (0;Impp) and (Umpp;0)  
                int Npunkte1 = Convert.ToInt32(  Math.Max(2, (9 + 90) * (Impp / Isc)));
                int Npunkte2 = Math.Max(2, 99 - Npunkte1);

                // New arrays are made on every call, so a holder of the old ones keeps the
                // previous curve. Index 99 stays 0 when the two parts fill 99 entries.
                CurrentSTCIdeal = new double[IdealCount];
                VoltageSTCIdeal = new double[IdealCount];
                
                double U = 0, I = 0;
                if (Npunkte1 >= 2 && Npunkte2 >= 2)
                {
                    for (int i = 0; i < Npunkte1; i++)
                    {
                        I = Impp * (i / Convert.ToDouble(Npunkte1 - 1));
                        U = CalcU(I);
                        VoltageSTCIdeal[i] = Math.Round(U, 2);
                        CurrentSTCIdeal[i] = Math.Round(I, 2);
                    }

                    for (int i = 0; i < Npunkte2; i++)
                    {
                        // The second part starts again at Impp when i is 0 and ends at Isc, so the
                        // point at Impp appears twice, at Npunkte1 - 1 and at Npunkte1.
                        I = Impp + (Isc - Impp) * (i / Convert.ToDouble(Npunkte2 - 1));
                        U = CalcU(I);
                        // At I = Isc, CalcU gives ut * ln(1) - Isc * rpv = -Isc * rpv rather than
                        // 0, so this end point is set to zero voltage.
                        if (I >= Isc)
                            U = 0;
                        VoltageSTCIdeal[Npunkte1 + i] = Math.Round(U, 2);
                        CurrentSTCIdeal[Npunkte1 + i] = Math.Round(I, 2);
                    }
                }
            }
            catch (Exception exc) { 
                // Errors are shown, not rethrown; the arrays already made may then hold a partly
                // filled curve.
                MessageBox.Show(string.Format("Can not calculate curve for Module {0}/{1}\n\n{2}",
                    Manufacturer, 
                    Text,
                    exc.Message),
                    "Error during calcualation of ideal curve!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                ); 
            }
        }

        double CalcM()
        {
            // Combines the four datasheet values into m, on which CalcRpv, CalcUT and CalcU build.
            return (Uoc / Isc) * (-5.411 * (Impp * Umpp / (Isc * Uoc)) + 6.45 * (Umpp / Uoc)
                + 3.417 * (Impp / Isc) - 4.422);
        }

        double CalcRpv()
        {
            double m = CalcM();
            // rpv is derived from m and the ratios Isc / Impp and Umpp / Impp, so Impp must not be
            // 0.
            return -m * (Isc / Impp) + (Umpp / Impp) * (1 - (Isc / Impp));
        }

        double CalcUT()
        {
            double m = CalcM();
            double rpv = CalcRpv();
            // ut = -(m + rpv) * Isc; CalcI0 divides Uoc by it.
            return -((m + rpv) * Isc);
        }

        double CalcI0()
        {
            double ut = CalcUT();
            // With this i0, CalcU at zero current gives ut * ln(1 + exp(Uoc / ut)), which comes
            // close to Uoc when Uoc / ut is large.
            return Isc * Math.Exp(-Uoc / ut);
        }

        double CalcIph()
        {
            return Isc;
        }

        double CalcU(double fI)
        {
            double m = CalcM();
            double rpv = CalcRpv();
            double ut = CalcUT();
            double i0 = CalcI0();
            double iph = CalcIph();

            // Returns the voltage at current fI. Every call recomputes all parameters from the
            // current field values, so nothing is cached between the points of one curve.
            return ut * Math.Log((iph - fI + i0) / i0) - fI * rpv;
        }

        /// <summary>
        /// Walks from the high-current end toward index 0 and interpolates on the first segment
        /// whose lower-index point's voltage exceeds atU, the one holding atU; returns 0 when none
        /// does.
        /// </summary>
        internal double Get_I_STC_at(double atU)
        {
            if (VoltageSTCIdeal != null)
            {
                // Index 99 is IdealCount - 1; each step looks at the segment between i - 1 and i.
                for (int i = 99; i > 0; i--)
                {
                    if (VoltageSTCIdeal[i - 1] > atU)
                    {
                        double Ui = VoltageSTCIdeal[i - 1];
                        double Uip1 = VoltageSTCIdeal[i];
                        double Ii = CurrentSTCIdeal[i - 1];
                        double Iip1 = CurrentSTCIdeal[i];

                        if (Iip1 == Ii) return Iip1; // if point i == point i+1
                        if (Uip1 == Ui) return (Iip1 + Ii) / 2; // point i and point i+1 on y axis

                        // Example: Ui 30, Uip1 29, Ii 7, Iip1 7.2 and atU 29.5 give a slope of 0.2
                        // / 1 and 7 + 0.5 * 0.2 = 7.1.
                        double Alpha = Math.Atan((Iip1 - Ii) / (Ui - Uip1)); // angle of the segment, Math.Tan gives its slope back
                        return Ii + (Ui - atU) * Math.Tan(Alpha);

                    }
                }
            }
            return 0;
        }

        public SolarModule()
        {
            IDprefix = "SM";
            this.Celltech = new CelltechItem();
            this.Cellmat = new CellmatItem();
            this.MeasureMethod = new MeasMethodItem();
            
            //optional Values are not mandatory!!!
            TK_UocP = -0.35;
            TK_IscP = 0.05;

            // The curve arrays start as zeros, so Get_I_STC_at and PowerPUISTCIdeal return 0 until
            // CalcIdeal runs.
            CurrentSTCIdeal = new double[IdealCount];
            VoltageSTCIdeal = new double[IdealCount];

        }

        public SolarModule(string text, bool withNewID, BaseItem parent) : this()
        {
            // With withNewID set, the module takes the parent's next ID and advances it, so parent
            // must not be null in that case.
            Parent = parent;
            if (withNewID)
                _id = Parent.NextID++;

            this.Text = text;
        }

        /// <summary>
        /// Modules have no children of their own.
        /// </summary>
        public override BaseItem CreateChild() { return null; }

        public override object Clone()
        {
            // MemberwiseClone copies references, so the clone shares the curve arrays and item
            // wrappers with this module; Assign gives a module wrappers of its own.
            return MemberwiseClone(); // shallowCopy
        }

        /// <summary>
        /// FromItem must be a SolarModule. Item values are copied into new items of this module's
        /// own rather than sharing them, as the ones it holds may be the combo boxes' list entries.
        /// </summary>
        public override void Assign(BaseItem FromItem)
        {
            // FromItem is cast on every line, so anything other than a SolarModule throws
            // NullReferenceException here. The electrical setters below may run CalcIdeal several
            // times along the way, and the Umpp setter needs Parent set.
            Pmpp = (FromItem as SolarModule).Pmpp;
            PmppPosTol = (FromItem as SolarModule).PmppPosTol;
            PmppNegTol = (FromItem as SolarModule).PmppNegTol;
            Umpp = (FromItem as SolarModule).Umpp;
            Impp = (FromItem as SolarModule).Impp;
            Uoc = (FromItem as SolarModule).Uoc;
            Isc = (FromItem as SolarModule).Isc;
            TK_Uoc = (FromItem as SolarModule).TK_Uoc;
            TK_Isc = (FromItem as SolarModule).TK_Isc;
            ModuleLength = (FromItem as SolarModule).ModuleLength;
            ModuleWidth = (FromItem as SolarModule).ModuleWidth;
            // The wrappers go straight into the fields, bypassing the Celltech setter, so
            // SetMeasureMethod does not replace the copied measuring method.
            _celltech = new CelltechItem() { Tech = (FromItem as SolarModule).Celltech.Tech };
            _cellmat = new CellmatItem() { Mat = (FromItem as SolarModule).Cellmat.Mat };
            _measureMethod = new MeasMethodItem() { Met = (FromItem as SolarModule).MeasureMethod.Met };
            base.Assign(FromItem);
        }

        public override bool Equals(object obj)
        {
            // Two modules are equal when name and manufacturer match, whatever their electrical
            // values; GetHashCode hashes the joined strings to agree with this.
            return (obj is SolarModule) && 
                    (this.Text == (obj as SolarModule).Text && 
                     this.Manufacturer == (obj as SolarModule).Manufacturer);
        }

        public override int GetHashCode()
        {
            return (this.Text + this.Manufacturer).GetHashCode();
        }

        public override void SaveToXML(XmlWriter w)
        {
            w.WriteStartElement("module");
            // The element order here is the order LoadFromXML requires.
            w.WriteAttributeString("id", DBId);
            w.WriteAttributeString("name", Text);
            
            w.WriteElementString("Pmpp", XmlConvert.ToString(Pmpp));
            w.WriteElementString("Pmpp_PosTol", XmlConvert.ToString(PmppPosTol));
            w.WriteElementString("Pmpp_NegTol", XmlConvert.ToString(PmppNegTol));
            w.WriteElementString("Umpp", XmlConvert.ToString(Umpp));
            w.WriteElementString("Impp", XmlConvert.ToString(Impp));
            w.WriteElementString("Uoc", XmlConvert.ToString(Uoc));
            w.WriteElementString("Isc", XmlConvert.ToString(Isc));
            // Divided by 1000 on save and multiplied back on load.
            w.WriteElementString("TK_Uoc", XmlConvert.ToString(TK_Uoc / 1000)); // 1/K
            w.WriteElementString("TK_Isc", XmlConvert.ToString(TK_Isc / 1000)); // 1/K 
            w.WriteElementString("length", XmlConvert.ToString(ModuleLength)); // mm
            w.WriteElementString("width", XmlConvert.ToString(ModuleWidth));   // mm
            // Enum names are written, not numbers; LoadFromXML parses them without regard to case.
            w.WriteElementString("celltechnology", this.Celltech.Tech.ToString()); 
            w.WriteElementString("cellmaterial", this.Cellmat.Mat.ToString()); 
            w.WriteElementString("measuringmethod", this.MeasureMethod.Met.ToString()); 
            w.WriteEndElement();
        }

        public override void LoadFromXML(XmlReader r)
        {
            // An empty module element leaves every value as it was.
            if (r.IsEmptyElement)
            {
                r.ReadStartElement("module");
            }
            else
            {
                DBId = r.GetAttribute("id");
                Text = r.GetAttribute("name");
                r.ReadStartElement("module");

                // ReadElementString needs these elements in exactly this order. A missing or
                // reordered element, or a text that is not a number, throws, and
                // Manufacturer.LoadChildren catches it.
                Pmpp = XmlConvert.ToDouble(r.ReadElementString("Pmpp"));
                PmppPosTol = XmlConvert.ToDouble(r.ReadElementString("Pmpp_PosTol"));
                PmppNegTol = XmlConvert.ToDouble(r.ReadElementString("Pmpp_NegTol"));
                Umpp = XmlConvert.ToDouble(r.ReadElementString("Umpp"));
                Impp = XmlConvert.ToDouble(r.ReadElementString("Impp"));
                Uoc = XmlConvert.ToDouble(r.ReadElementString("Uoc"));
                Isc = XmlConvert.ToDouble(r.ReadElementString("Isc"));
                TK_Uoc = XmlConvert.ToDouble(r.ReadElementString("TK_Uoc")) * 1000;
                TK_Isc = XmlConvert.ToDouble(r.ReadElementString("TK_Isc")) * 1000;

                ModuleLength = XmlConvert.ToDouble(r.ReadElementString("length"));
                ModuleWidth = XmlConvert.ToDouble(r.ReadElementString("width"));

                // Tech, Mat and Met are set on the wrappers this module's constructor created, not
                // through the setters, so SetMeasureMethod does not run and no shared list entry
                // changes. With indexVersion 1, Met keeps its earlier value.
                this.Celltech.Tech = (Celltech)Enum.Parse(typeof(Celltech), r.ReadElementString("celltechnology"), true);
                this.Cellmat.Mat = (Cellmat)Enum.Parse(typeof(Cellmat), r.ReadElementString("cellmaterial"), true);
                if(indexVersion > 1)
                    this.MeasureMethod.Met = (MeasMethod)Enum.Parse(typeof(MeasMethod), r.ReadElementString("measuringmethod"), true);

                r.ReadEndElement();

                // Computes the curve once all values are in, also when Model.Updateing kept the
                // setters from doing so.
                if (ModuleValid)
                    CalcIdeal();
            }
        }
    }
}
