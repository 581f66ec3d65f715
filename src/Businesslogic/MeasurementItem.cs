/*
 * Models one measured I-V curve of a solar module or string: the raw voltage/current readings, the
 * temperature, irradiation and inclination they were taken under, and the device details. Curve
 * values are converted to 25 °C and 1000 W/m² reference conditions, and the maximum power point is
 * searched on both curves. Every derived value is recomputed on each read from RawData, the
 * condition flags and the parent StringItem's module and cable-loss settings. LoadFromFile checks
 * the file signature, then parses the XML. SaveToFile writes the same layout and then re-signs it.
 * SigTrust and OldSignature carry the signature outcome from load to save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using Miritra.Zaltanex.TRI_KA_2.Properties;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// A leaf item in the tree: it has no children, keeps its file in the parent's directory, and
    /// expects Parent to be a StringItem wherever module or cable-loss data is read.
    /// </summary>
    class MeasurementItem : CheckableItem
    {
        /// <summary>
        /// Temperature coefficient of Isc given by the Cell Manufacturer
        /// </summary>
        public const double c_nAlpha = 0; //old DB didn't contain Alpha value 0.0005; // 0.05%/K

        /// <summary>
        /// Temperature coefficient of Rs: 0
        /// </summary>
        private const double c_nRs = 0; // Rs = 0

        /// <summary>
        /// Reference temperature
        /// </summary>
        private const double c_nT2 = 25.0; //25degC

        /// <summary>
        /// Reference irradiation
        /// </summary>
        private const double c_nG2 = 1000.0; //1000W/m^2

        /// <summary>
        /// Coefficient A of Uoc correction formular
        /// </summary>
        private const double c_fA = 0.06;   // For Si

        /// <summary>
        /// Coefficient B of Uoc correction formular
        /// </summary>
        public const double c_fB = -0.004;  // -4mV/K

        /// <summary>
        /// Protect the Remark from changes
        /// </summary>
        private string remark;

        /// <summary>
        /// Protect the TrikaPlace from changes
        /// </summary>
        private string _TRIKAPlace;

        /// <summary>
        /// Protect the TrisenPlace from changes
        /// </summary>
        private string _TRISENPlace;

        /// <summary>
        /// Saves the old Signature used by the invalid signature
        /// </summary>
        private string OldSignature;

        #region public properties

        /// <summary>
        /// Number of the measurement
        /// </summary>
        public int Nbr { get; set; }

        /// <summary>
        /// ID of Measurement for .XML File (and later for export to online portal)
        /// </summary>
        public string MeasID { get; set; }
        #endregion

        #region GetImages
        protected override Image GetImage { get { return Resources.Images.Messung_16x16; } }

        protected override Image GetPrintImage { get { return Resources.Images.ReportMessung; } }
        #endregion

        #region Meas page data
        /// <summary>
        /// Description of the measured module or string. Can be null.
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set
            {
                // Comparing first means only a real change marks the item Changed. Unlike
                // Temperature, no NotifyModel or property-change event is raised. Assign and
                // LoadFromXMLFile also pass through this setter, so both can flag the item;
                // LoadFromFile resets EditState to notSet afterward.
                if (remark != value)
                {
                    remark = value;
                    EditState = ItemEditState.Changed;
                }
            }
        }

        /// <summary>
        /// Place of the TRIKA device
        /// </summary>
        public string TRIKAPlace
        {
            get { return _TRIKAPlace; }
            set
            {
                // Same change-only rule as Remark. LoadFromXMLFile only calls this when the Place
                // attribute exists, so files without it leave the previous value in place.
                if (_TRIKAPlace != value)
                {
                    _TRIKAPlace = value;
                    EditState = ItemEditState.Changed;
                }
            }
        }

        /// <summary>
        /// Place of the TRISEN device
        /// </summary>
        public string TRISENPlace
        {
            get { return _TRISENPlace; }
            set
            {
                // Same change-only rule as Remark and TRIKAPlace; it is set from the SENSOR
                // element's optional Place attribute.
                if (_TRISENPlace != value)
                {
                    _TRISENPlace = value;
                    EditState = ItemEditState.Changed;
                }
            }
        }

        /// <summary>
        /// Name of the measurement provided by the user?
        /// </summary>
        public string MeasurementText { get; set; }

        /// <summary>
        /// Name of the organization this measurement is for
        /// </summary>
        public string CustomerText { get; set; }

        /// <summary>
        /// Name of the installation physically surrounding the measured
        /// string
        /// </summary>
        public string InstallationText { get; set; }

        /// <summary>
        /// Name of the string this measurement is for. (default is "Module", if no string is available.)
        /// </summary>
        public string StringText { get; set; }

        /// <summary>
        /// Name of the locale the measured module/string is placed at
        /// </summary>
        public string ObjectText { get; set; }

        /// <summary>
        /// Module identity and the series/parallel counts are only copied, saved and loaded here.
        /// The STC math reads module data from the parent StringItem's Module, not from these
        /// values.
        /// </summary>
        public string ModuleManufacturer { get; set; }

        public string ModuleType { get; set; }

        public int ModuleCountSer { get; set; }

        public int ModuleCountPar { get; set; }

        /// <summary>
        /// Temperature measured by the device - if available - in degC
        /// </summary>
        public double TemperatureDevice { get; set; }

        /// <summary>
        /// Temperature entered by the user - in degC
        /// </summary>
        public double TemperatureUser { get; set; }

        /// <summary>
        /// Which temperature is used (user or device)?
        /// </summary>
        public MeasurementConditionFlag TemperatureFlag { get; set; }

        /// <summary>
        /// Irradiation measured by the device - if available - in W/m²
        /// </summary>
        public double IrradiationPDevice { get; set; }

        /// <summary>
        /// Irradiation entered by the user - in W/m²
        /// </summary>
        public double IrradiationPUser { get; set; }

        /// <summary>
        /// Which irradiation is used (user or device) for Polycrystalline modules?
        /// </summary>
        public MeasurementConditionFlag IrradiationPFlag { get; set; }

        /// <summary>
        /// Irradiation measured by the device - if available - in W/m²
        /// </summary>
        public double IrradiationMDevice { get; set; }

        /// <summary>
        /// Irradiation entered by the user - in W/m²
        /// </summary>
        public double IrradiationMUser { get; set; }

        /// <summary>
        /// Which irradiation is used (user or device) for Monocrystalline modules?
        /// </summary>
        public MeasurementConditionFlag IrradiationMFlag { get; set; }

        /// <summary>
        /// Inclination measured by the device - if available - in °, expects
        /// values greater 90 if facing N-NW
        /// </summary>
        public double InclinationDevice { get; set; }

        /// <summary>
        /// Inclination entered by the user  in °, expects
        /// values greater 90 if facing N-NW
        /// </summary>
        public double InclinationUser { get; set; }

        /// <summary>
        /// Which Inclination is used (user or device)?
        /// </summary>
        public MeasurementConditionFlag InclinationFlag { get; set; }

        /// <summary>
        /// Internal Temperature measured at the beginning of the measurement
        /// </summary>
        public double TemperatureInternalStart { get; set; }

        /// <summary>
        /// Internal Temperature measured at the end of the measurement
        /// </summary>
        public double TemperatureInternalEnd { get; set; }

        /// <summary>
        /// Cable Loss DataPoint A measured at external temperature
        /// </summary>
        public double CableLossLengthA { get; set; }

        /// <summary>
        /// Cable Loss DataPoint B measured at internal temperature
        /// </summary>
        public double CableLossLengthB { get; set; }

        /// <summary>
        /// Cable Loss Size
        /// </summary>
        public double CableLossSize { get; set; }

        /// <summary>
        /// ReCable Loss ReMaining ResistIvity
        /// </summary>
        public double CableLossResistivity { get; set; }

        /// <summary>
        /// If TRUE Cable Loss Function is applied while STC calc
        /// if FALSE not
        /// </summary>
        public bool CableLossOn { get; set; }

        /// <summary>
        /// When was the measurement started?
        /// </summary>
        public DateTime CapturedStart { get; set; }

        /// <summary>
        /// When was the measurement ended?
        /// </summary>
        public DateTime CapturedEnd { get; set; }
        #endregion

        #region Meas data
        /// <summary>
        /// UKa.Isc - Short circuit current
        /// </summary>
        public double Isc { get; set; }

        /// <summary>
        /// UKa.Uoc - Open circuit Voltage
        /// </summary>
        public double Uoc { get; set; }

        /// <summary>
        /// Raw data of the measurement. Contains the U/I pairs for the measured
        /// module or string.
        /// </summary>
        public List<RawData> RawData { get; set; }

        /// <summary>
        /// ID of the ANALYZER the measurement was taken with
        /// </summary>
        public string TRIKASN { get; set; }

        /// <summary>
        /// FirmwareVersion of the ANALYZER the measurement was taken with
        /// </summary>
        public string TRIKAFW { get; set; }

        /// <summary>
        /// ID of the SENSOR the measurement was taken with
        /// </summary>
        public string TRISENSN { get; set; }

        /// <summary>
        /// FirmwareVersion of the SENSOR the measurement was taken with
        /// </summary>
        public string TRISENFW { get; set; }

        /// <summary>
        /// Trust state of the measurement's signature
        /// </summary>
        public MeasurementSignatureTrust SigTrust { get; set; }

        /// <summary>
        /// Returns alpah from DB (or from class if DB is cleared)
        /// </summary>
        /// <returns></returns>
        private double GetCstdAlpha()
        {
            // With the DB mode setting on and a module on the parent string, the module's TK_Isc
            // is divided by the 1000 W/m² reference, e.g. TK_Isc 0.05 gives 0.00005. Otherwise
            // c_nAlpha of 0 applies, which reduces Get_I_STC to pure irradiance scaling. The cast
            // assumes Parent is a StringItem.
            if (Settings.Default.STCModeDB)
            {
                if ((this.Parent as StringItem).Module != null)
                {
                    return (this.Parent as StringItem).Module.TK_Isc / c_nG2; //Alpha given in W (not %/W)
                }
            }

            return c_nAlpha;
        }

        /// <summary>
        /// Returns Beta for Uoc STC calc from DB
        /// </summary>
        /// <returns></returns>
        private double GetCstdB()
        {
            // Same selection as GetCstdAlpha, but for the Uoc temperature coefficient. In DB mode
            // it is TK_Uoc / 1000, e.g. -0.4 becomes -0.0004. Without DB mode or a module it is
            // c_fB, -0.004 per kelvin.
            if (Settings.Default.STCModeDB)
            {
                if ((this.Parent as StringItem).Module != null)
                {
                    return (this.Parent as StringItem).Module.TK_Uoc / c_nG2;// Beta given in W (not %/W)
                }
            }

            return c_fB;
        }
        #endregion

        #region Get/Set

        /// <summary>
        /// Temperature of the string. Provides either the
        /// measured or the entered value depending on the
        /// TemperatureFlag.
        /// </summary>
        public double Temperature
        {
            get
            {
                // NotSet and any other flag fall back to the user value. A measurement with no
                // flag therefore still returns TemperatureUser, which LoadFromXMLFile sets to NaN
                // when the attribute is missing, and a NaN temperature makes Get_I_STC and
                // Get_U_STC return 0.
                switch (TemperatureFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return TemperatureDevice;
                    case MeasurementConditionFlag.User:
                        return TemperatureUser;
                    default:
                        return TemperatureUser;
                }
            }
            set
            {
                // Writing always switches the source to User. A device reading stays in
                // TemperatureDevice but is no longer used. The model and bound views are notified
                // because every STC value reads this property on access.
                TemperatureUser = value;
                TemperatureFlag = MeasurementConditionFlag.User;
                EditState = ItemEditState.Changed;
                NotifyModel();
                NotifyPropertyChanged("Temperature");
            }
        }

        /// <summary>
        /// Irradiation of the string. Provides either the
        /// measured or the entered value depending on the
        /// IrradiationPFlag for polycrystalline modules.
        /// </summary>
        public double IrradiationP
        {
            get
            {
                // Same source selection as Temperature, for the polycrystalline irradiation
                // channel; only Irradiation decides whether this channel is the one used.
                switch (IrradiationPFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return IrradiationPDevice;
                    case MeasurementConditionFlag.User:
                        return IrradiationPUser;
                    default:
                        return IrradiationPUser;
                }
            }
            set
            {
                // Assigning stores an entered value and switches the poly channel to User, even
                // when the string's module is not polycrystalline and this channel is therefore
                // not the one shown.
                IrradiationPUser = value;
                IrradiationPFlag = MeasurementConditionFlag.User;
                EditState = ItemEditState.Changed;
                NotifyModel();
                NotifyPropertyChanged("IrradiationP");
            }
        }

        /// <summary>
        /// Irradiation of the string. Provides either the
        /// measured or the entered value depending on the
        /// IrradiationPFlag for monocrystalline modules.
        /// </summary>
        public double IrradiationM
        {
            get
            {
                switch (IrradiationMFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return IrradiationMDevice;
                    case MeasurementConditionFlag.User:
                        return IrradiationMUser;
                    default:
                        return IrradiationMUser;
                }
            }
            set
            {
                // Same pattern as the poly setter. Irradiation's setter routes here for thin-film,
                // mono, tandem, triple and unknown cells, so those writes also switch this flag to
                // User.
                IrradiationMUser = value;
                IrradiationMFlag = MeasurementConditionFlag.User;
                EditState = ItemEditState.Changed;
                NotifyModel();
                NotifyPropertyChanged("IrradiationM");
            }
        }

        /// <summary>
        /// Irradiation of the string. Provides either the
        /// measured or the entered value depending on the
        /// IrradiationPFlag.
        /// </summary>
        public double Irradiation
        {
            get
            {
                // The parent string's module cell technology picks the channel: thin-film, mono,
                // tandem, triple and unknown use the M values, and poly uses the P values. Without
                // a module, or with an unlisted technology, NaN is returned. Since NaN > 0 is
                // false, Get_I_STC and Get_U_STC then yield 0 and every STC value collapses to 0.
                if ((this.Parent as StringItem).Module != null)
                {
	                switch ((this.Parent as StringItem).Module.Celltech.Tech)
	                {
                        //Monocrstal Cells use Monocrstal irradiation values
	                    case Celltech.ZELLENTYP_DUENNFILM:
	                    case Celltech.ZELLENTYP_MONOKRISTALLIEN:
	                    case Celltech.ZELLENTYP_TANDEM:
	                    case Celltech.ZELLENTYP_TRIJ:
	                    case Celltech.ZELLENTYP_UNBEKANNT:
	                        return IrradiationM;
                    //Polycrstal Cells use Polycrstal irradiation values
	                    case Celltech.ZELLENTYP_POLYKRISTALLIEN:
	                        return IrradiationP;
	                    default:
	                        return Double.NaN;
	                }
                }
                return Double.NaN;
            }
            set
            {
                // Writes go through IrradiationM or IrradiationP, so they also switch that
                // channel's flag to User and notify. With no module or an unlisted technology the
                // value is discarded without any notice.
                if ((this.Parent as StringItem).Module != null)
                {
	                switch ((this.Parent as StringItem).Module.Celltech.Tech)
	                {
                        //Monocrstal Cells use Monocrstal irradiation values
	                    case Celltech.ZELLENTYP_DUENNFILM:
	                    case Celltech.ZELLENTYP_MONOKRISTALLIEN:
	                    case Celltech.ZELLENTYP_TANDEM:
	                    case Celltech.ZELLENTYP_TRIJ:
	                    case Celltech.ZELLENTYP_UNBEKANNT:
	                        IrradiationM = value;
	                        return;
                    //Polycrstal Cells use Polycrstal irradiation values
	                    case Celltech.ZELLENTYP_POLYKRISTALLIEN:
	                        IrradiationP = value;
	                        return;
	                }
                }
            }
        }
        /// <summary>
        /// IrradiationFlag Provides which irradiation is used (user or device)
        /// for polycrystalline modules.
        /// </summary>
        public MeasurementConditionFlag IrradiationFlag
        {
            get
            {
                // Same technology mapping as Irradiation. Returning NotSet when there is no module
                // makes ShowSTC false and IrradiationFlagStr show NA.
                if ((this.Parent as StringItem).Module != null)
                {
                    switch ((this.Parent as StringItem).Module.Celltech.Tech)
                    {
                        //Monocrstal Cells use Monocrstal irradiation values
                        case Celltech.ZELLENTYP_DUENNFILM:
                        case Celltech.ZELLENTYP_MONOKRISTALLIEN:
                        case Celltech.ZELLENTYP_TANDEM:
                        case Celltech.ZELLENTYP_TRIJ:
                        case Celltech.ZELLENTYP_UNBEKANNT:
                            return IrradiationMFlag;
                        //Polycrstal Cells use Polycrstal irradiation values
                        case Celltech.ZELLENTYP_POLYKRISTALLIEN:
                            return IrradiationPFlag;
                        default:
                            return MeasurementConditionFlag.NotSet;
                    }
                }
                return MeasurementConditionFlag.NotSet;
            }
        }
        /// <summary>
        /// Old UKa
        /// </summary>
        public double IrradiationDevice
        {
            get
            {
                // Device reading of the active channel, shown in parentheses beside an entered
                // value by IrradiationFlagStr. It is NaN under the same conditions as Irradiation.
                if ((this.Parent as StringItem).Module != null)
                {
                    switch ((this.Parent as StringItem).Module.Celltech.Tech)
                    {
                        //Monocrstal Cells use Monocrstal irradiation values
                        case Celltech.ZELLENTYP_DUENNFILM:
                        case Celltech.ZELLENTYP_MONOKRISTALLIEN:
                        case Celltech.ZELLENTYP_TANDEM:
                        case Celltech.ZELLENTYP_TRIJ:
                        case Celltech.ZELLENTYP_UNBEKANNT:
                            return IrradiationMDevice;
                        //Polycrstal Cells use Polycrstal irradiation values
                        case Celltech.ZELLENTYP_POLYKRISTALLIEN:
                            return IrradiationPDevice;
                        default:
                            return Double.NaN;
                    }
                }
                return Double.NaN;
            }
        }
        /// <summary>
        /// Inclination of the string. Provides either the
        /// measured or the entered value depending on the
        /// InclinationFlag.
        /// </summary>
        public double Inclination
        {
            get
            {
                // Inclination is stored, saved and displayed, but no STC or maximum power
                // calculation in this class reads it.
                switch (InclinationFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return InclinationDevice;
                    case MeasurementConditionFlag.User:
                        return InclinationUser;
                    default:
                        return InclinationUser;
                }
            }
            set
            {
                // Same User-override pattern as the other condition setters: the device reading is
                // kept, the flag is switched, and the model and views are notified.
                InclinationUser = value;
                InclinationFlag = MeasurementConditionFlag.User;
                EditState = ItemEditState.Changed;
                NotifyModel();
                NotifyPropertyChanged("Inclination");
            }
        }
        #endregion

        #region Other data (computed...)
        /// <summary>
        /// True, wenn alle (Temperature, Inclination, Irradiation) verfügbar sind >> STC-Ergebnisse können berechnet werden.
        /// </summary>
        public bool ShowSTC
        {
            get
            {
                // Only the irradiation and temperature flags are tested. The irradiation flag is
                // NotSet whenever the parent string has no module, so STC output is hidden in that
                // case even if user values exist.
                return (IrradiationFlag != MeasurementConditionFlag.NotSet) && (TemperatureFlag != MeasurementConditionFlag.NotSet);
            }
        }

        /// <summary>
        /// Both are recomputed on every read. VoltageSTC and CurrentSTC call them for each reading,
        /// so a full STC curve scan evaluates these conversions many times over.
        /// </summary>
        public double Isc_STC { get { return Get_I_STC(Isc); } }
        public double Uoc_STC { get { return Get_U_STC(Uoc); } }
        /// <summary>
        /// Impp: Measurementresult of Umpp * Impp
        /// </summary>
        public double Impp
        {
            get
            {
                // Scans all readings for the highest voltage × current product and returns the
                // current at that point. The test uses <=, so on ties the later reading wins.
                // Reading 0 always has voltage 0 from VoltageRaw and so product 0. Example: (0 V,
                // 8 A), (30 V, 7.5 A), (35 V, 5 A) give 0, 225 and 175, so index 1 and Impp 7.5 A.
                // An empty RawData gives -1.
                double umpp_p = 0.0;
                int umpp_i = -1;
                for (int i = 0; i < RawData.Count; i++)
                {
                    double umpp_v = VoltageRaw(i);
                    double umpp_vi = umpp_v * RawData[i].Current;
                    if (umpp_p <= umpp_vi)
                    {
                        umpp_p = umpp_vi;
                        umpp_i = i;
                    }
                }
                if (RawData.Count > 0)
                {
                    return RawData[umpp_i].Current;
                }
                return -1;

            }
        }
        /// <summary>
        /// Impp: Measurementresult of Umpp * Impp in STC
        /// </summary>
        public double Impp_STC
        {
            get
            {
                // Same search, run on the STC curve built by VoltageSTC and CurrentSTC. The chosen
                // index can differ from the raw one, because the cable-loss term shifts each
                // voltage in proportion to its current.
                double umpp_p = 0.0;
                int umpp_i = -1;
                for (int i = 0; i < RawData.Count; i++)
                {
                    double umpp_v = VoltageSTC(i);
                    double umpp_vi = umpp_v * CurrentSTC(i);
                    if (umpp_p <= umpp_vi)
                    {
                        umpp_p = umpp_vi;
                        umpp_i = i;
                    }
                }
                if (RawData.Count > 0 && umpp_i >= 0)
                {
                    return CurrentSTC(umpp_i);
                }
                return -1;

            }
        }

        /// <summary>
        /// Umpp: Measurementresult of Umpp * Impp
        /// </summary>
        public double Umpp
        {
            get
            {
                // Same maximum power search as Impp, returning the voltage at the chosen index: 30
                // V in the Impp example, or -1 with no readings.
                double umpp_p = 0.0;
                int umpp_i = -1;
                for (int i = 0; i < RawData.Count; i++)
                {
                    double umpp_v = VoltageRaw(i);
                    double umpp_vi = umpp_v * RawData[i].Current;
                    if (umpp_p <= umpp_vi)
                    {
                        umpp_p = umpp_vi;
                        umpp_i = i;
                    }
                }
                if (RawData.Count > 0 && umpp_i >= 0)
                {
                    return VoltageRaw(umpp_i);
                }
                return -1;

            }
        }
        /// <summary>
        /// Umpp: Measurementresult of Umpp * Impp
        /// </summary>
        public double Umpp_STC
        {
            get
            {
                // STC counterpart of Umpp: the STC voltage at the point where the STC product
                // peaks.
                double umpp_p = 0.0;
                int umpp_i = -1;
                for (int i = 0; i < RawData.Count; i++)
                {
                    double umpp_v = VoltageSTC(i);
                    double umpp_vi = umpp_v * CurrentSTC(i);
                    if (umpp_p <= umpp_vi)
                    {
                        umpp_p = umpp_vi;
                        umpp_i = i;
                    }
                }
                if (RawData.Count > 0 && umpp_i >= 0)
                {
                    return VoltageSTC(umpp_i);
                }
                return -1;

            }
        }

        /// <summary>
        /// Power>: Measurementresult of Umpp * Impp
        /// </summary>
        public double Power
        {
            get
            {
                // Returns the peak product itself: 225 W in the Impp example. FillFactor divides
                // this by Uoc × Isc, so 225 / (40 × 8) = 0.703 is rounded to 0.70. The -1 returned
                // with no readings also flows into FillFactor and the formatted strings.
                double umpp_p = 0.0;
                int umpp_i = -1;
                for (int i = 0; i < RawData.Count; i++)
                {
                    double umpp_v = VoltageRaw(i);
                    double umpp_vi = umpp_v * RawData[i].Current;
                    if (umpp_p <= umpp_vi)
                    {
                        umpp_p = umpp_vi;
                        umpp_i = i;
                    }
                }
                if (RawData.Count > 0 && umpp_i >= 0)
                {
                    return VoltageRaw(umpp_i) * RawData[umpp_i].Current;
                }
                return -1;

            }
        }
        /// <summary>
        /// Power>: Measurementresult of Umpp * Impp in STC
        /// </summary>
        public double Power_STC
        {
            get
            {
                // STC counterpart of Power. FillFactor_STC divides it by Uoc_STC × Isc_STC and
                // rounds to two decimals.
                double umpp_p = 0.0;
                int umpp_i = -1;
                for (int i = 0; i < RawData.Count; i++)
                {
                    double umpp_v = VoltageSTC(i);
                    double umpp_vi = umpp_v * CurrentSTC(i);
                    if (umpp_p <= umpp_vi)
                    {
                        umpp_p = umpp_vi;
                        umpp_i = i;
                    }
                }
                if (RawData.Count > 0 && umpp_i >= 0)
                {
                    return VoltageSTC(umpp_i) * CurrentSTC(umpp_i);
                }
                return -1;

            }
        }

        /// <summary>
        /// FF>: Calculated by Power_STC and (Isc_STC * Uoc_STC)
        /// </summary>
        public double FillFactor { get { return Math.Round(Power / (Uoc * Isc), 2); } }

        /// <summary>
        /// FF_STC>: Calculated by Power_STC and (Isc_STC * Uoc_STC)
        /// </summary>
        public double FillFactor_STC { get { return Math.Round(Power_STC / (Uoc_STC * Isc_STC), 2); } }

        /// <summary>
        /// Reading 0 is treated as the short-circuit point and forced to 0 V, whatever was stored.
        /// Other readings are passed to MathHelpers.Round with Uoc as the second argument. All raw
        /// searches and interpolation go through this method, so the forced zero applies to them
        /// too.
        /// </summary>
        public double VoltageRaw(int index)
        {
            if (index == 0)
            {
                //U ~0
                return 0;
            }
            return MathHelpers.Round(RawData[index].Voltage, Uoc);
        }

        /// <summary>
        /// Per reading, the cable-loss drop for that reading's current is added via Get_U_CL. The
        /// result is shifted by Uoc_STC − Uoc and rounded against Uoc_STC. Example: 30 V at 7.5 A
        /// with 0.0875 Ω of cable becomes 30.66 V; with Uoc 40 V and Uoc_STC 43.2 V it ends at
        /// 33.86 V. Reading 0 is forced to 0 like the raw curve.
        /// </summary>
        public double VoltageSTC(int index)
        {
            if (index == 0)
            {
                //U ~0
                return 0;
            }
            return MathHelpers.Round(Get_U_STC_FromRawData(Get_U_CL(RawData[index].Voltage, RawData[index].Current), RawData[index].Current), Uoc_STC);
        }
        /// <summary>
        /// Scales the stored current by Isc_STC / Isc, so the curve keeps its shape. Example: Isc 8
        /// A and Isc_STC 10 A turn 6 A into 7.5 A. Unlike the voltage, reading 0 is not forced to a
        /// fixed value.
        /// </summary>
        public double CurrentSTC(int index)
        {
            return MathHelpers.Round(Get_I_STC_FromRawData(RawData[index].Current), Isc_STC);
        }

        /// <summary>
        /// The stored current, rounded against Isc. The raw maximum power searches read
        /// RawData[i].Current directly rather than this value.
        /// </summary>
        public double CurrentRaw(int index)
        {
            return MathHelpers.Round(RawData[index].Current, Isc);
        }

        /// <summary>
        /// Per-point raw power, rounded against Uoc × Isc. Reading 0 always gives 0 because its
        /// voltage is forced to 0.
        /// </summary>
        public double PowerPUI(int index)
        {
            return MathHelpers.Round(VoltageRaw(index) * RawData[index].Current, Uoc * Isc);
        }

        /// <summary>
        /// Per-point STC power from the corrected voltage and current, rounded against Uoc_STC ×
        /// Isc_STC.
        /// </summary>
        public double PowerPUISTC(int index)
        {
            return MathHelpers.Round(VoltageSTC(index) * CurrentSTC(index), Uoc_STC * Isc_STC);
        }

        /// <summary>
        /// Walks the readings from the end toward the start. It takes the first segment whose
        /// earlier voltage is at or below atU and whose later voltage is above it, so on a
        /// non-monotonic curve the segment nearest the end wins. It returns 0 when no segment
        /// brackets atU, for example when atU is at or beyond the last voltage or below 0.
        /// </summary>
        public double Get_I_at(double atU)
        {
            for (int i = RawData.Count - 1; i > 0; i--)
            {
                if (VoltageRaw(i) > atU && VoltageRaw(i - 1) <= atU)
                {
                    double u1 = VoltageRaw(i - 1);
                    double u2 = VoltageRaw(i);

                    //Wert am Datenpunkt festhalten, wenn Datenpunkte identisch
                    double i1 = RawData[i - 1].Current;
                    double i2 = RawData[i].Current;
                    // A flat segment returns its current directly, without interpolation.
                    if (i2 == i1)
                    {
                        return i2;
                    }

                    //Wenn Spannungswerte identisch
                    //-> Wert herausmitteln
                    if (u2 == u1)
                    {
                        return (i2 + i1) / 2.0;
                    }

                    // Atan followed by Tan cancels out, so this is plain linear interpolation: i1
                    // + (atU − u1)(i2 − i1)/(u2 − u1). Example: from (30 V, 7.5 A) to (35 V, 5 A)
                    // at atU 32, the slope is −0.5 A/V, giving 7.5 − 1 = 6.5 A.
                    double alpha = Math.Atan((i2 - i1) / (u1 - u2));
                    return i1 + (u1 - atU) * Math.Tan(alpha);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same bracketing and interpolation as Get_I_at, run on the STC curve. Both voltages and
        /// currents come from VoltageSTC and CurrentSTC, so each comparison recomputes the
        /// corrections.
        /// </summary>
        public double Get_I_STC_at(double atU)
        {
            for (int i = RawData.Count - 1; i > 0; i--)
            {
                if (VoltageSTC(i) > atU && VoltageSTC(i - 1) <= atU)
                {
                    double u1 = VoltageSTC(i - 1);
                    double u2 = VoltageSTC(i);

                    //Wert am Datenpunkt festhalten, wenn Datenpunkte identisch
                    double i1 = CurrentSTC(i - 1);
                    double i2 = CurrentSTC(i);
                    if (i2 == i1)
                    {
                        return i2;
                    }

                    //Wenn Spannungswerte identisch
                    //-> Wert herausmitteln
                    if (u2 == u1)
                    {
                        return (i2 + i1) / 2.0;
                    }

                    double alpha = Math.Atan((i2 - i1) / (u1 - u2));
                    return i1 + (u1 - atU) * Math.Tan(alpha);
                }
            }
            return 0;
        }
        public double Get_I_STC(double I)
        {
            // Computes I × (1 + α(25 − T)) × (1000 / G). With α 0 from c_nAlpha, 8 A at 800 W/m²
            // gives 10 A. With α 0.0005 and T 45 °C, the temperature factor is 0.99, giving 9.9 A.
            // If Irradiation is NaN or not above 0, or Temperature is NaN, the result is 0.
            if (Irradiation > 0 && !double.IsNaN(Temperature))
            {
                return I * (1 + GetCstdAlpha() * (c_nT2 - Temperature)) * (c_nG2 / Irradiation);
            }
            return 0;
        }

        public double Get_I_STC_FromRawData(double I)
        {
            // A zero Isc would divide by zero, so 0 is returned instead. This also sets every
            // CurrentSTC to 0 when Isc is 0.
            if (Isc == 0)
                return 0;

            return I * (Isc_STC / Isc);
        }

        public double Get_U_STC(double U)
        {
            // Computes U × (1 + 0.06 ln(1000 / G) + B(25 − T)). Example with B −0.004: 40 V at
            // 1000 W/m² and 45 °C gives factor 1.08, so 43.2 V. At 500 W/m² the log term adds
            // 0.0416, giving 44.86 V. Missing conditions give 0, as in Get_I_STC.
            if (Irradiation > 0 && !double.IsNaN(Temperature))
            {
                return U * (1 + c_fA * Math.Log(c_nG2 / Irradiation) + GetCstdB() * (c_nT2 - Temperature));
            }
            return 0;

        }
       
        /// <summary>
        /// Every voltage is shifted by the same offset as the open-circuit voltage, Uoc_STC − Uoc.
        /// The series-resistance term is multiplied by c_nRs, so the current argument has no
        /// effect. Example: Uoc 40 V, Uoc_STC 43.2 V and U 30 V give 33.2 V.
        /// </summary>
        public double Get_U_STC_FromRawData(double U, double I)
        {
            //Rs = 0
            return U + (Uoc_STC - Uoc) + c_nRs * (Get_I_STC_FromRawData(I) - I);
        }

        /// <summary>
        /// Is there a cable loss a corrected Uoc is returned
        /// </summary>
        /// <param name="U"></param>
        /// <param name="I"></param>
        /// <returns>returns the cable loss corrected Voltage</returns>
        public double Get_U_CL(double U, double I)
        {
            // The cable settings come from the parent StringItem, not from this item's own
            // CableLoss properties, which are only stored, copied and written. With loss on and a
            // positive size, U is raised by (LengthA + LengthB) × Resistivity / Size × I. Lengths
            // 10 and 10, resistivity 0.0175 and size 4 give 0.0875, so 8 A adds 0.7. A size of 0
            // or less leaves U unchanged; no parent gives 0.
            if (Parent != null)
            {
                StringItem itemS = (this.Parent as StringItem);

                if (itemS.CableLossOn)
                {
                    if (itemS.CableLossSize > 0)
                        return U + (((itemS.CableLossLengthA + itemS.CableLossLengthB) * itemS.CableLossResistivity) / itemS.CableLossSize) * I;
                }
                return U;
            }
            return 0;
        }

        /// <summary>
        /// Display strings use general format with a unit suffix, and the fill factors use two
        /// fixed decimals. An empty curve shows the -1 sentinel from the maximum power properties.
        /// </summary>
        public string Isc_str { get { return String.Format("{0:G} A", MathHelpers.Round(this.Isc)); } }
        public string Isc_STC_str { get { return String.Format("{0:G} A", MathHelpers.Round(Isc_STC)); } }
        public string Uoc_str { get { return String.Format("{0:G} V", MathHelpers.Round(this.Uoc)); } }
        public string Uoc_STC_str { get { return String.Format("{0:G} V", MathHelpers.Round(Uoc_STC)); } }
        public string Impp_str { get { return String.Format("{0:G} A", MathHelpers.Round(Impp)); } }
        public string Impp_STC_str { get { return String.Format("{0:G} A", Impp_STC); } }
        public string Umpp_str { get { return String.Format("{0:G} V", MathHelpers.Round(Umpp)); } }
        public string Umpp_STC_str { get { return String.Format("{0:G} V", Umpp_STC); } }
        public string Power_str { get { return String.Format("{0:G} W", MathHelpers.Round(Power)); } }
        public string Power_STC_str { get { return String.Format("{0:G} W", MathHelpers.Round(Power_STC)); } }
        public string FillFactor_str { get { return String.Format("{0:F2}", FillFactor); } }
        public string FillFactor_STC_str { get { return String.Format("{0:F2}", FillFactor_STC); } }

        /// <summary>
        /// Returns temperature as string
        /// </summary>
        public string TemperatureStr { get { return String.Format("{0:F1} °C", Temperature); } }

        /// <summary>
        /// Returns typeflag as a string
        /// </summary>
        public string TemperatureFlagStr
        {
            get
            {
                // A device value is labelled as measured. An entered value shows as Entered with
                // the device reading in parentheses, unless HideEntered is set, in which case it
                // is also labelled as measured. NotSet or any other flag shows NA.
                switch (TemperatureFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return Strings.Measured;
                    case MeasurementConditionFlag.User:
                        if (Settings.Default.HideEntered) { return Strings.Measured; }
                        return String.Format("{0} ({1:F1} °C {2})", Strings.Entered,
                                                                    TemperatureDevice,
                                                                    Strings.Measured);
                    default:
                        return Strings.NA;
                }
            }
        }

        /// <summary>
        /// Returns irradiation as string
        /// </summary>
        public string IrradiationStr { get { return String.Format("{0:F0} W/m²", Irradiation); } }
        /// <summary>
        /// Returns typeflag as a string
        /// </summary>
        public string IrradiationFlagStr
        {
            get
            {
                // Follows the active channel through IrradiationFlag and IrradiationDevice.
                // Without a module on the parent string it shows NA.
                switch (IrradiationFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return Strings.Measured;
                    case MeasurementConditionFlag.User:
                        if (Settings.Default.HideEntered) { return Strings.Measured; }
                        return String.Format("{0} ({1:F0} W/m² {2})", Strings.Entered,
                                                                      IrradiationDevice,
                                                                      Strings.Measured);
                    default:
                        return Strings.NA;
                }
            }
        }
        /// <summary>
        /// Returns irradiation as string
        /// </summary>
        public string IrradiationPStr { get { return String.Format("{0:F0} W/m²", IrradiationP); } }
        /// <summary>
        /// Returns typeflag as a string
        /// </summary>
        public string IrradiationPFlagStr
        {
            get
            {
                // Per-channel variant for the poly values, independent of which channel the
                // module's technology selects; the mono and inclination variants below follow the
                // same rule.
                switch (IrradiationPFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return Strings.Measured;
                    case MeasurementConditionFlag.User:
                        if (Settings.Default.HideEntered) { return Strings.Measured; }
                        return String.Format("{0} ({1:F0} W/m² {2})", Strings.Entered,
                                                                      IrradiationPDevice,
                                                                      Strings.Measured);
                    default:
                        return Strings.NA;
                }
            }
        }
        /// <summary>
        /// Returns irradiation as string
        /// </summary>
        public string IrradiationMStr { get { return String.Format("{0:F0} W/m²", IrradiationM); } }
        /// <summary>
        /// Returns typeflag as a string
        /// </summary>
        public string IrradiationMFlagStr
        {
            get
            {
                switch (IrradiationMFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return Strings.Measured;
                    case MeasurementConditionFlag.User:
                        if (Settings.Default.HideEntered) { return Strings.Measured; }
                        return String.Format("{0} ({1:F0} W/m² {2})", Strings.Entered,
                                                                  IrradiationMDevice,
                                                                  Strings.Measured);
                    default:
                        return Strings.NA;
                }
            }
        }

        /// <summary>
        /// Returns Inclination as string
        /// </summary>
        public string InclinationStr { get { return String.Format("{0:F0} °", Inclination); } }
        /// <summary>
        /// Returns flag as a string
        /// </summary>
        public string InclinationFlagStr
        {
            get
            {
                // Same labelling rule as the temperature string, at whole-degree resolution.
                switch (InclinationFlag)
                {
                    case MeasurementConditionFlag.Device:
                        return Strings.Measured;
                    case MeasurementConditionFlag.User:
                        if (Settings.Default.HideEntered) { return Strings.Measured; }
                        return String.Format("{0} ({1:F0} ° {2})", Strings.Entered,
                                                                   InclinationDevice,
                                                                   Strings.Measured);
                    default:
                        return Strings.NA;
                }
            }
        }

        /// <summary>
        /// Returns TRIKAID
        /// </summary>
        public string TRIKA_str { get { return String.Format(Resources.Strings.TRIKADEVSN, TRIKASN); } }

        /// <summary>
        /// Returns TRISENSOR
        /// </summary>
        public string TRISEN_str { get { return String.Format(Resources.Strings.TRISENDEVSN, TRISENSN); } }
        #endregion
        #region Construct and initialize
        /// <summary>
        /// Constructs a new, empty, Measurement. RawData is initialized.
        /// </summary>
        public MeasurementItem()
            : base()
        {
            // SigTrust starts at Unknown, so SaveToFile signs a newly created measurement on its
            // first save. RawData starts non-null, so the curve properties and the loader can use
            // it immediately.
            IDprefix = "TM";
            this.SigTrust = MeasurementSignatureTrust.Unknown;
            this.RawData = new List<RawData>();
        }

        /// <summary>
        /// Conveniance constructor for creating a new measurement.
        /// Provide t simple name, if you whish to change the initial
        /// named. Provide withNewID = true, if you want to force an
        /// ID to be set. Set parent the Modulelist.
        /// </summary>
        public MeasurementItem(string text, bool withNewID, BaseItem parent)
            : this()
        {
            // Parent is set first so its counter can be read. NextID is post-incremented: this
            // item takes the current value and the next item gets one more. Without withNewID the
            // ID is left as the base class set it.
            this.Parent = parent;
            if (withNewID)
            {
                _id = Parent.NextID++;
            }
            this.Text = text;
        }

        /// <summary>
        /// Creates a new child element. (if applicable)
        /// Measurements have no children, therefore an wills return null
        /// </summary>
        /// <returns></returns>
        public override BaseItem CreateChild()
        {
            return null;
        }

        /// <summary>
        /// Gets or sets the check state.
        /// </summary>
        /// <value>The check state.</value>
        public override CheckState PrintCheckState
        {
            get { return base.PrintCheckState; }
            set
            {
                if (base.PrintCheckState != value)
                {
                    base.PrintCheckState = value;
                }

                // Checking one measurement unchecks every other child of the same parent, so at
                // most one sibling is checked at a time. Unchecking never touches siblings, and a
                // sibling being unchecked does not cascade further.
                if (Parent != null)
                {
                    if (value == CheckState.Checked)
                    {
                        foreach (BaseItem bi in Parent.Nodes)
                        {
                            if (bi != this)
                            {
                                bi.PrintCheckState = CheckState.Unchecked;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Directory of this item.
        /// </summary>
        public override string Dir
        {
            // A measurement has no directory of its own. Its file lives in the parent's directory,
            // as Path shows.
            get { return null; }
        }

        /// <summary>
        /// File path of this item. Used by all item that are based on an XML file. Measurement
        /// has no children, s it will return null.
        /// </summary>
        public override string Path
        {
            get
            {
                // Built from the parent's directory and the ID with a .TRM extension: directory D
                // and ID X give D\X.TRM. It is null without a parent or when the parent has no
                // directory, which makes SaveToFile return early and LoadFromFile find no file.
                if (Parent == null) return null;
                string sPath;
                sPath = Parent.Dir;
                if (sPath != null)
                {
                    return String.Format("{0}\\{1}.TRM", sPath, ID);
                }
                return null;
            }
        }
        #endregion

        #region General methods
        /// <summary>
        /// Assigns the meaningful fields of the object 'FromItem' to the current object.
        /// </summary>
        /// <param name="FromItem"></param>
        public override void Assign(BaseItem FromItem)
        {
            // FromItem must be a MeasurementItem, since every field is read through an as-cast.
            // RawData gets a new list filled from the source's readings, so later adds or removals
            // on either list do not affect the other. Remark and the place setters mark this item
            // Changed when the values differ.
            Nbr = (FromItem as MeasurementItem).Nbr;
            MeasID = (FromItem as MeasurementItem).MeasID;
            MeasurementText = (FromItem as MeasurementItem).MeasurementText;
            Remark = (FromItem as MeasurementItem).Remark;
            CustomerText = (FromItem as MeasurementItem).CustomerText;
            ObjectText = (FromItem as MeasurementItem).ObjectText;
            InstallationText = (FromItem as MeasurementItem).InstallationText;
            StringText = (FromItem as MeasurementItem).StringText;
            ModuleManufacturer = (FromItem as MeasurementItem).ModuleManufacturer;
            ModuleType = (FromItem as MeasurementItem).ModuleType;
            ModuleCountSer = (FromItem as MeasurementItem).ModuleCountSer;
            ModuleCountPar = (FromItem as MeasurementItem).ModuleCountPar;
            TemperatureDevice = (FromItem as MeasurementItem).TemperatureDevice;
            TemperatureUser = (FromItem as MeasurementItem).TemperatureUser;
            TemperatureFlag = (FromItem as MeasurementItem).TemperatureFlag;
            IrradiationPDevice = (FromItem as MeasurementItem).IrradiationPDevice;
            IrradiationPUser = (FromItem as MeasurementItem).IrradiationPUser;
            IrradiationPFlag = (FromItem as MeasurementItem).IrradiationPFlag;
            IrradiationMDevice = (FromItem as MeasurementItem).IrradiationMDevice;
            IrradiationMUser = (FromItem as MeasurementItem).IrradiationMUser;
            IrradiationMFlag = (FromItem as MeasurementItem).IrradiationMFlag;
            InclinationDevice = (FromItem as MeasurementItem).InclinationDevice;
            InclinationUser = (FromItem as MeasurementItem).InclinationUser;
            InclinationFlag = (FromItem as MeasurementItem).InclinationFlag;
            TemperatureInternalStart = (FromItem as MeasurementItem).TemperatureInternalStart;
            TemperatureInternalEnd = (FromItem as MeasurementItem).TemperatureInternalEnd;
            CableLossLengthA = (FromItem as MeasurementItem).CableLossLengthA;
            CableLossLengthB = (FromItem as MeasurementItem).CableLossLengthB;
            CableLossSize = (FromItem as MeasurementItem).CableLossSize;
            CableLossResistivity = (FromItem as MeasurementItem).CableLossResistivity;
            CableLossOn = (FromItem as MeasurementItem).CableLossOn;
            CapturedStart = (FromItem as MeasurementItem).CapturedStart;
            CapturedEnd = (FromItem as MeasurementItem).CapturedEnd;
            Isc = (FromItem as MeasurementItem).Isc;
            Uoc = (FromItem as MeasurementItem).Uoc;
            RawData = new List<RawData>((FromItem as MeasurementItem).RawData);
            TRIKASN = (FromItem as MeasurementItem).TRIKASN;
            TRIKAFW = (FromItem as MeasurementItem).TRIKAFW;
            TRISENSN = (FromItem as MeasurementItem).TRISENSN;
            TRISENFW = (FromItem as MeasurementItem).TRISENFW;
            TRIKAPlace = (FromItem as MeasurementItem).TRIKAPlace;
            TRISENPlace = (FromItem as MeasurementItem).TRISENPlace;
            SigTrust = (FromItem as MeasurementItem).SigTrust;
            base.Assign(FromItem);
        }

        /// <summary>
        /// Same as Text, but generating atextual representation of the object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each line reads a computed property, so all STC values reflect the conditions and
            // parent settings at the moment of the call.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.AppendFormat("{0} (Nbr = {1}):", Text, this.Nbr);
            sBuilder.AppendLine();
            sBuilder.AppendLine();
            sBuilder.AppendFormat("Raw Isc  = {0:g} A", Isc);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("STC Isc  = {0:g} A", Isc_STC);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("Raw Uoc  = {0:g} V", Uoc);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("STC Uoc  = {0:g} V", Uoc_STC);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("Raw Impp = {0:g} A", Impp);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("STC Impp = {0:g} A", Impp_STC);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("Raw Umpp = {0:g} V", Umpp);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("STC Umpp = {0:g} V", Umpp_STC);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("Raw P    = {0:g} W", Power);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("STC P    = {0:g} W", Power_STC);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("Raw FF   = {0:g}", FillFactor);
            sBuilder.AppendLine();
            sBuilder.AppendFormat("STC FF   = {0:g}", FillFactor_STC);
            return sBuilder.ToString();
        }

        /// <summary>
        /// Equality is based on the name given by the user and the captured opened and closed.
        /// This function is required to use FindItem.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Identity is the item text plus the capture start and end. Readings and conditions
            // are ignored, so two items with the same name and times compare equal even with
            // different data.
            if (obj is MeasurementItem)
            {
                if (Text.Equals((obj as MeasurementItem).Text))
                {
                    if (CapturedStart.Equals((obj as MeasurementItem).CapturedStart))
                    {
                        return CapturedEnd.Equals((obj as MeasurementItem).CapturedEnd);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The hash if based on the fields considered in Equals.
        /// This function is required to use FindItem.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Sums the hash codes of exactly the fields Equals compares, so equal items always
            // hash alike. Any overflow wraps in the default unchecked context.
            return Text.GetHashCode() + CapturedStart.GetHashCode() + CapturedEnd.GetHashCode();
        }

        /// <summary>
        /// Save the measurement to the Path, as indicated by this object.
        /// </summary>
        public override void SaveToFile()
        {
            // The order matters. The file is written in full, the parent's index is saved and
            // EditState is cleared; only then is the file reloaded and the signature attribute
            // added, because the signature covers the content exactly as written.
            if (string.IsNullOrEmpty(Path)) return;
            string sPath;
            sPath = System.IO.Path.GetDirectoryName(Path);
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }
            // FileMode.Create truncates an existing file, so any previous signature is gone until
            // the block below adds one back.
            using (Stream s = new FileStream(Path, FileMode.Create))
            using (XmlWriter w = XmlWriter.Create(s, new XmlWriterSettings() { Indent = true }))
            {
                SaveToXMLFile(w);
                w.Close();
                Parent.SaveIndex();
                EditState = ItemEditState.notSet;
            }
            //Sign File
            {
                XmlDocument xd = new XmlDocument();
                // Setting XmlResolver to null stops the reloaded document from resolving external
                // resources.
                xd.XmlResolver = null;

                //Signatur wieder hinzufügen, wenn Signtur vertrauenswürdig
                switch (SigTrust)
                {
                    // Unknown and Trusted items get a fresh signature: an MD5 code from XMLHelpers
                    // over the root's inner XML with a fixed text appended. The signature is an
                    // attribute on the root, and InnerXml holds only the children, so adding it
                    // does not change what LoadFromFile later hashes. Failures are shown in a
                    // message box and not rethrown.
                    case MeasurementSignatureTrust.Unknown:
                    case MeasurementSignatureTrust.Trusted:
                        try
                        {
                            xd.Load(this.Path);
                            XmlNode xNode = xd.SelectSingleNode("/MIRELIXFile");
                            XmlAttribute xNodeMd5 = xd.CreateAttribute("Sig");
                            xNodeMd5.Value = XMLHelpers.CreateMD5Code(xNode.InnerXml + "<MEASUREMENT_SIGNATURE_SECRET>");
                            xNode.Attributes.Append(xNodeMd5);
                            xd.Save(this.Path);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message);
                        }
                        // Jumps to the Untrusted branch, which only returns.
                        goto case MeasurementSignatureTrust.Untrusted;

                    // An item loaded with a mismatching signature gets its stored value back
                    // unchanged, so it still loads as Invalid. Saving never turns an Invalid file
                    // into a Trusted one.
                    case MeasurementSignatureTrust.Invalid:
                        try
                        {
                            xd.Load(this.Path);
                            XmlNode xNode = xd.SelectSingleNode("/MIRELIXFile");
                            XmlAttribute xNodeMd5 = xd.CreateAttribute("Sig");
                            xNodeMd5.Value = OldSignature;
                            xNode.Attributes.Append(xNodeMd5);
                            xd.Save(this.Path);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message);
                        }
                        goto case MeasurementSignatureTrust.Untrusted;

                    // A file loaded without a signature is saved without one and loads as
                    // Untrusted again.
                    case MeasurementSignatureTrust.Untrusted:
                        return;

                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Saves the measurement into the indicated opened Xml-stream.
        /// The format of he stream is dependent of the Analyzers used.
        /// Data for the final report is stored in aa more human readable form.
        /// </summary>
        /// <param name="w"></param>
        public void SaveToXMLFile(XmlWriter w)
        {
            // Writes FileVersion 3, the highest version LoadFromXMLFile accepts. The element order
            // here is exactly the order LoadFromXMLFile reads with ReadStartElement, so adding or
            // moving an element needs the same change there.
            w.WriteStartDocument();
            w.WriteStartElement("MIRELIXFile");
            w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            w.WriteAttributeString("FileVersion", 3.ToString());

            w.WriteStartElement("Measurement");
            w.WriteAttributeString("ID", MeasID);
            w.WriteAttributeString("Name", MeasurementText);
            // Capture times are written as UTC. This and the numeric values use XmlConvert, which
            // is culture-independent, so files read back the same under any locale.
            w.WriteAttributeString("Start", XmlConvert.ToString(CapturedStart, XmlDateTimeSerializationMode.Utc));
            w.WriteAttributeString("End", XmlConvert.ToString(CapturedEnd, XmlDateTimeSerializationMode.Utc));
            w.WriteElementString("Customer", CustomerText);
            w.WriteElementString("Object", ObjectText);
            w.WriteElementString("Installation", InstallationText);
            w.WriteElementString("String", StringText);
            w.WriteElementString("Remark", Remark);
            // Module and the two device elements carry only attributes, so the writer emits them
            // as empty elements. The reader reads their attributes before ReadStartElement steps
            // past them.
            w.WriteStartElement("Module");
            w.WriteAttributeString("Manufacturer", ModuleManufacturer);
            w.WriteAttributeString("Type", ModuleType);
            w.WriteAttributeString("CountSerial", ModuleCountSer.ToString());
            w.WriteAttributeString("CountParallel", ModuleCountPar.ToString());
            w.WriteEndElement();
            w.WriteStartElement("ANALYZER"); //Eigentlich TRIKA: muss wegen alten .xmls stehen bleiben
            w.WriteAttributeString("SN", TRIKASN);
            w.WriteAttributeString("Firmware", TRIKAFW);
            w.WriteAttributeString("Place", TRIKAPlace);
            w.WriteEndElement();
            w.WriteStartElement("SENSOR");
            w.WriteAttributeString("SN", TRISENSN);
            w.WriteAttributeString("Firmware", TRISENFW);
            w.WriteAttributeString("Place", TRISENPlace);
            w.WriteEndElement();

            w.WriteStartElement("Data");
            w.WriteElementString("Isc", XmlConvert.ToString(Isc));
            w.WriteElementString("Uoc", XmlConvert.ToString(Uoc));
            w.WriteStartElement("Temperature");
            w.WriteAttributeString("Device", XmlConvert.ToString(TemperatureDevice));
            w.WriteAttributeString("User", XmlConvert.ToString(TemperatureUser));
            // Flags are saved by enum name and parsed back with Enum.Parse. Renaming an enum
            // member would make existing files fail to load.
            w.WriteAttributeString("Type", TemperatureFlag.ToString());
            w.WriteEndElement();
            w.WriteStartElement("IrradiationPoly");
            w.WriteAttributeString("Device", XmlConvert.ToString(IrradiationPDevice));
            w.WriteAttributeString("User", XmlConvert.ToString(IrradiationPUser));
            w.WriteAttributeString("Type", IrradiationPFlag.ToString());
            w.WriteEndElement();
            w.WriteStartElement("IrradiationMono");
            w.WriteAttributeString("Device", XmlConvert.ToString(IrradiationMDevice));
            w.WriteAttributeString("User", XmlConvert.ToString(IrradiationMUser));
            w.WriteAttributeString("Type", IrradiationMFlag.ToString());
            w.WriteEndElement();
            w.WriteStartElement("Inclination");
            w.WriteAttributeString("Device", XmlConvert.ToString(InclinationDevice));
            w.WriteAttributeString("User", XmlConvert.ToString(InclinationUser));
            w.WriteAttributeString("Type", InclinationFlag.ToString());
            w.WriteEndElement();
            w.WriteStartElement("InternalTemp");
            w.WriteAttributeString("Start", XmlConvert.ToString(TemperatureInternalStart));
            w.WriteAttributeString("End", XmlConvert.ToString(TemperatureInternalEnd));
            w.WriteEndElement();
            w.WriteStartElement("CableLoss");
            // On is written as 1 or 0; XmlConvert.ToBoolean accepts both when loading.
            if (CableLossOn)
            {
                w.WriteAttributeString("On", "1");
            }
            else
            {
                w.WriteAttributeString("On", "0");
            }
            w.WriteAttributeString("Size", XmlConvert.ToString(CableLossSize));
            w.WriteAttributeString("LengthA", XmlConvert.ToString(CableLossLengthA));
            w.WriteAttributeString("LengthB", XmlConvert.ToString(CableLossLengthB));
            w.WriteAttributeString("Resistivity", XmlConvert.ToString(CableLossResistivity));
            w.WriteEndElement();


            // Closes Data. Raw follows as its sibling inside Measurement.
            w.WriteEndElement();

            w.WriteStartElement("Raw");
            foreach (RawData rd in RawData)
            {
                w.WriteStartElement("Reading");
                w.WriteAttributeString("U", XmlConvert.ToString(rd.Voltage));
                w.WriteAttributeString("I", XmlConvert.ToString(rd.Current));
                w.WriteAttributeString("IrrP", XmlConvert.ToString(rd.IrradiationP));
                w.WriteAttributeString("IrrM", XmlConvert.ToString(rd.IrradiationM));
                w.WriteAttributeString("PH", XmlConvert.ToString(rd.PulseHeight));
                w.WriteAttributeString("PS", XmlConvert.ToString(rd.PulseShortTime));
                w.WriteAttributeString("PL", XmlConvert.ToString(rd.PulseLenght));
                w.WriteAttributeString("Flag", XmlConvert.ToString(rd.Flag));

                // The Pulse wrapper is written only for readings that have pulses; the reader
                // treats it as optional.
                if (rd.Pulses.Count > 0)
                {
                    w.WriteStartElement("Pulse");
                    foreach (Pulse p in rd.Pulses)
                    {
                        w.WriteStartElement("PR");
                        w.WriteAttributeString("U", XmlConvert.ToString(p.Voltage));
                        w.WriteAttributeString("I", XmlConvert.ToString(p.Current));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            w.WriteEndElement();
            // Closes Measurement, then the root element.
            w.WriteEndElement();
            w.WriteEndElement();
        }

        /// <summary>
        /// Save the measurement to the stream, as name and type
        /// so it can be load as a aseparate item - representing a child
        /// in the tree.
        /// </summary>
        /// <param name="w"></param>
        public override void SaveToXML(XmlWriter w)
        {
            // Index entry only: id, name and the print check state as an integer. The measurement
            // data lives in the .TRM file written by SaveToFile, and LoadFromXML reads these three
            // values back.
            w.WriteStartElement("item");
            w.WriteAttributeString("id", this.ID);
            w.WriteAttributeString("name", this.Text);
            w.WriteAttributeString("chks", XmlConvert.ToString((int)PrintCheckState));
            w.WriteEndElement();
        }
        /// <summary>
        /// Load the measurement from the Path, as indicated by this object.
        /// </summary>
        public override void LoadFromFile()
        {
            // A missing file is skipped silently, and the item keeps its current fields. The file
            // is read twice: first as a document to check the signature, then streamed through
            // LoadFromXMLFile.
            if (File.Exists(Path))
            {
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(Path);
                XmlNode xNode = xd.SelectSingleNode("/MIRELIXFile");

                // Hashes the root's inner XML the same way SaveToFile does. A stored value that
                // differs marks the item Invalid, a matching one marks it Trusted, and no
                // attribute at all marks it Untrusted. The stored value is kept in OldSignature so
                // SaveToFile can restore it for Invalid items.
                string currentxNodeMD5 = XMLHelpers.CreateMD5Code(xNode.InnerXml + "<MEASUREMENT_SIGNATURE_SECRET>");
                if (xNode.Attributes["Sig"] != null)
                {
                    OldSignature = xNode.Attributes["Sig"].Value;
                    if (currentxNodeMD5 != xNode.Attributes["Sig"].Value)
                        this.SigTrust = MeasurementSignatureTrust.Invalid;
                    else
                        this.SigTrust = MeasurementSignatureTrust.Trusted;
                }
                else
                {
                    this.SigTrust = MeasurementSignatureTrust.Untrusted;
                }

                using (Stream s = new FileStream(Path, FileMode.Open, FileAccess.Read))
                using (XmlReader r = XmlReader.Create(s, new XmlReaderSettings() { IgnoreWhitespace = true }))
                {
                    // LoadFromXMLFile reports its own errors and does not throw, so the steps
                    // below run even after a failed parse.
                    LoadFromXMLFile(r);

                    r.Close();
                    // NextID is overwritten with one past this item's ID rather than compared with
                    // its current value. EditState is cleared because the setters used while
                    // parsing may have marked the item Changed.
                    Parent.NextID = _id + 1;
                    EditState = ItemEditState.notSet;
                }
            }
        }

        /// <summary>
        /// Loads the measurement from the indicated opened Xml-stream.
        /// The format of the stream is dependent of the Analyzers used.
        /// </summary>
        /// <param name="r"></param>
        public void LoadFromXMLFile(XmlReader r)
        {
            try
            {
                if (r.IsStartElement("MIRELIXFile"))
                {
                    // The version is checked before anything else is read. Files above 3 are
                    // rejected through the catch below, and older files skip the parts added
                    // later.
                    int nFileVersion = XMLHelpers.GetAttributeAsInt(r, "FileVersion", 0);
                    if (nFileVersion > 3)
                    {
                        throw new Exception(string.Format("Invalid File Version {0}, expected {1} or below", nFileVersion, 3));
                    }
                    r.ReadStartElement("MIRELIXFile");

                    // An empty Measurement element leaves every field as it was.
                    if (r.IsEmptyElement)
                    {
                        r.ReadStartElement();
                    }
                    else
                    {
                        // The Measurement attributes must be read before ReadStartElement moves
                        // the reader past the element.
                        MeasID = r.GetAttribute("ID");
                        MeasurementText = r.GetAttribute("Name");
                        CapturedStart = XMLHelpers.GetAttributeAsDateTime(r, "Start", DateTime.MinValue);
                        CapturedEnd = XMLHelpers.GetAttributeAsDateTime(r, "End", DateTime.MinValue);
                        r.ReadStartElement("Measurement");
                        // Each ReadElementContentAsString consumes one element in order and moves
                        // to the next, so this sequence must match SaveToXMLFile.
                        CustomerText = r.ReadElementContentAsString("Customer", String.Empty);
                        ObjectText = r.ReadElementContentAsString("Object", String.Empty);
                        InstallationText = r.ReadElementContentAsString("Installation", String.Empty);
                        StringText = r.ReadElementContentAsString("String", String.Empty);
                        Remark = r.ReadElementContentAsString("Remark", String.Empty);
                        ModuleManufacturer = r.GetAttribute("Manufacturer");
                        ModuleType = r.GetAttribute("Type");
                        ModuleCountSer = XMLHelpers.GetAttributeAsInt(r, "CountSerial", 0);
                        ModuleCountPar = XMLHelpers.GetAttributeAsInt(r, "CountParallel", 0);
                        r.ReadStartElement("Module");

                        TRIKASN = r.GetAttribute("SN");
                        TRIKAFW = r.GetAttribute("Firmware");
                        // Place is optional; when the attribute is absent the field keeps its
                        // previous value. MoveToAttribute leaves the reader on the attribute, and
                        // ReadStartElement moves back to the owning element before reading it.
                        if (r.MoveToAttribute("Place"))
                        {
                            TRIKAPlace = r.GetAttribute("Place");
                        }
                        r.ReadStartElement("ANALYZER");
                        TRISENSN = r.GetAttribute("SN");
                        TRISENFW = r.GetAttribute("Firmware");
                        if (r.MoveToAttribute("Place"))
                        {
                            TRISENPlace = r.GetAttribute("Place");
                        }
                        r.ReadStartElement("SENSOR");
                        r.ReadStartElement("Data");
                        Isc = r.ReadElementContentAsDouble("Isc", String.Empty);
                        Uoc = r.ReadElementContentAsDouble("Uoc", String.Empty);
                        // Missing numeric attributes become NaN. A missing Type attribute makes
                        // Enum.Parse throw, which the catch turns into an error message; the parse
                        // ignores case.
                        TemperatureDevice = XMLHelpers.GetAttributeAsDouble(r, "Device", double.NaN);
                        TemperatureUser = XMLHelpers.GetAttributeAsDouble(r, "User", double.NaN);
                        TemperatureFlag = (MeasurementConditionFlag)Enum.Parse(typeof(MeasurementConditionFlag),
                                                                     r.GetAttribute("Type"), true);
                        r.ReadStartElement("Temperature");
                        IrradiationPDevice = XMLHelpers.GetAttributeAsDouble(r, "Device", double.NaN);
                        IrradiationPUser = XMLHelpers.GetAttributeAsDouble(r, "User", double.NaN);
                        IrradiationPFlag = (MeasurementConditionFlag)Enum.Parse(typeof(MeasurementConditionFlag),
                                                                     r.GetAttribute("Type"), true);
                        r.ReadStartElement("IrradiationPoly");
                        IrradiationMDevice = XMLHelpers.GetAttributeAsDouble(r, "Device", double.NaN);
                        IrradiationMUser = XMLHelpers.GetAttributeAsDouble(r, "User", double.NaN);
                        IrradiationMFlag = (MeasurementConditionFlag)Enum.Parse(typeof(MeasurementConditionFlag),
                                                                     r.GetAttribute("Type"), true);
                        r.ReadStartElement("IrradiationMono");
                        InclinationDevice = XMLHelpers.GetAttributeAsDouble(r, "Device", double.NaN);
                        InclinationUser = XMLHelpers.GetAttributeAsDouble(r, "User", double.NaN);
                        InclinationFlag = (MeasurementConditionFlag)Enum.Parse(typeof(MeasurementConditionFlag),
                                                                     r.GetAttribute("Type"), true);
                        r.ReadStartElement("Inclination");
                        TemperatureInternalStart = XMLHelpers.GetAttributeAsDouble(r, "Start", double.NaN);
                        TemperatureInternalEnd = XMLHelpers.GetAttributeAsDouble(r, "End", double.NaN);
                        r.ReadStartElement("InternalTemp");
                        // A missing On attribute makes XmlConvert.ToBoolean throw, which is
                        // handled by the same catch.
                        CableLossOn = XmlConvert.ToBoolean(r.GetAttribute("On"));
                        CableLossSize = XMLHelpers.GetAttributeAsDouble(r, "Size", double.NaN);
                        CableLossLengthA = XMLHelpers.GetAttributeAsDouble(r, "LengthA", double.NaN);
                        CableLossLengthB = XMLHelpers.GetAttributeAsDouble(r, "LengthB", double.NaN);
                        CableLossResistivity = XMLHelpers.GetAttributeAsDouble(r, "Resistivity", double.NaN);
                        r.ReadStartElement("CableLoss");
                        // CableLoss is empty, so ReadStartElement has already stepped past it;
                        // this call closes Data.
                        r.ReadEndElement();

                        r.ReadStartElement("Raw");
                        // Existing readings are cleared so a reload replaces the curve instead of
                        // appending to it.
                        RawData.Clear();
                        while (r.IsStartElement("Reading"))
                        {
                            RawData rd = new RawData();
                            rd.Voltage = XMLHelpers.GetAttributeAsDouble(r, "U", double.NaN);
                            rd.Current = XMLHelpers.GetAttributeAsDouble(r, "I", double.NaN);
                            rd.IrradiationP = XMLHelpers.GetAttributeAsDouble(r, "IrrP", double.NaN);
                            rd.IrradiationM = XMLHelpers.GetAttributeAsDouble(r, "IrrM", double.NaN);
                            // Pulse fields default to -1 when absent. Flag is read only from
                            // version 3 files; in older files it keeps the RawData default.
                            rd.PulseHeight = XMLHelpers.GetAttributeAsInt(r, "PH", -1);
                            rd.PulseShortTime = XMLHelpers.GetAttributeAsInt(r, "PS", -1);
                            rd.PulseLenght = XMLHelpers.GetAttributeAsInt(r, "PL", -1);

                            //added 2011-07-14 because we need to know if the last datapoint was rejected..
                            if (nFileVersion >= 3)
                            {
                                rd.Flag = XMLHelpers.GetAttributeAsInt(r, "Flag", 0);
                            }

                            if (r.IsEmptyElement)
                            {
                                r.ReadStartElement("Reading");
                            }
                            else
                            {
                                r.ReadStartElement("Reading");
                                rd.Pulses.Clear();
                                // Pulse children exist only from version 2 on. An older non-empty
                                // reading is closed directly by the ReadEndElement below.
                                if (nFileVersion >= 2)
                                {
                                    if (r.IsStartElement("Pulse"))
                                    {
                                        if (r.IsEmptyElement)
                                        {
                                            r.ReadStartElement("Pulse");
                                        }
                                        else
                                        {
                                            r.ReadStartElement("Pulse");
                                            while (r.IsStartElement("PR"))
                                            {
                                                Pulse p = new Pulse();
                                                p.Voltage = XMLHelpers.GetAttributeAsDouble(r, "U", double.NaN);
                                                p.Current = XMLHelpers.GetAttributeAsDouble(r, "I", double.NaN);
                                                r.ReadStartElement("PR");
                                                rd.Pulses.Add(p);
                                            }
                                            r.ReadEndElement();
                                        }
                                    }
                                }
                                r.ReadEndElement();
                            }
                            RawData.Add(rd);
                        }
                        // Closes Raw, then Measurement. The root is closed after the else.
                        r.ReadEndElement();
                        r.ReadEndElement();
                    }
                    r.ReadEndElement();
                }
                else
                {
                    throw new Exception("Not a SOL-4000 Measurement File");
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user, and the item's text is prefixed with "Error: "
                // so it stays in the tree visibly marked. Fields read before the failure keep
                // their new values.
                MessageBox.Show(String.Format(Strings.MsgErrorReadMeasFile, Text, ex.Message));
                Text = "Error: " + Text;
            }
        }

        /// <summary>
        /// Loads the measurement from the indicated opened Xml-stream.
        /// Name and iitem type are loaded to identify the item in the tree.
        /// </summary>
        /// <param name="r"></param>
        public override void LoadFromXML(XmlReader r)
        {
            // Reads the index entry written by SaveToXML. Setting PrintCheckState to Checked here
            // unchecks siblings that were already loaded. Both empty and non-empty item elements
            // are consumed, so the parent can continue with the next entry.
            this.ID = r.GetAttribute("id");
            this.Text = r.GetAttribute("name");
            this.PrintCheckState = XMLHelpers.GetAttributeAsCheckState(r, "chks", CheckState.Unchecked);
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

        /// <summary>
        /// No children.
        /// </summary>
        public override void LoadChildren()
        {
        }
        #endregion
    }
}
