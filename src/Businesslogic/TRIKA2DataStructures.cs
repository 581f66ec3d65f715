using System.Windows.Forms.DataVisualization.Charting;
using Miritra.Zaltanex.TRI_KA_2.Resources;


namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// The numeric values are explicit, so existing values must not be renumbered.
    /// </summary>
    enum TRIKASeriesStatus
    {
        Queued = 0, Downloading = 1, Downloaded = 2
    }

    delegate void SerieChanged(Series serie);

    /// <summary>
    /// According to Standard TS-O-1.02_zellen.txt
    /// </summary>
    enum Celltech
    {
        /// <summary>
        /// Zero is the default for an unset field, so NotSet must stay at 0.
        /// </summary>
        NotSet = 0,
        ZELLENTYP_DUENNFILM = 1,
        ZELLENTYP_MONOKRISTALLIEN = 2,
        ZELLENTYP_POLYKRISTALLIEN = 3,
        ZELLENTYP_TANDEM = 4,
        ZELLENTYP_TRIJ = 5,
        ZELLENTYP_UNBEKANNT = 6
    }
    /// <summary>
    /// According to Standard TS-O-1.02_zellen.txt
    /// </summary>
    enum Cellmat
    {
        /// <summary>
        /// Zero is the default for an unset field, so NotSet must stay at 0.
        /// </summary>
        NotSet = 0,
        ZELLENMATERIAL_SILIZIUM = 1,
        ZELLENMATERIAL_ASILIZIUM = 2,
        ZELLENMATERIAL_CDTECDS = 3,
        ZELLENMATERIAL_CIGS = 4,
        ZELLENMATERIAL_CIS = 5,
        ZELLENMATERIAL_AUK = 6,
        ZELLENMATERIAL_AMK = 7,
        ZELLENMATERIAL_UNBEKANNT = 8
    }
    /// <summary>
    /// According to Standard TS-O-1.02_messbedingung.txt
    /// </summary>
    enum MeasurementConditionFlag
    {
        NotSet = 0,         // Nicht gesetzt / ungetestet
        Device = 1,         // Geräteseitig (GER)
        User = 2,           // Nutzerseitig (NUT)
    }
    /// <summary>
    /// According to Standard TS-O-1.02_messbedingung.txt
    /// </summary>
    enum MeasMethod
    {
        NotSet = 0,         // Nicht gesetzt
        STANDARD = 1,       // TRIKA-2: 1.0 (2011-10-07)
        TRIKA1 = 2          // TRIKA-1: 2.03e_960
    }
    /// <summary>
    /// According to Standard TS-O-1.02_messsignatur.txt
    /// </summary>
    enum MeasurementSignatureTrust
    {
        /// <summary>
        /// Unknown is 0, so a value that was never assigned reads as Unknown, not Untrusted.
        /// </summary>
        Unknown = 0, Untrusted = 1, Trusted = 2, Invalid = 3
    }

}
