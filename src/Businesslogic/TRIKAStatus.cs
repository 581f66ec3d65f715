using System;


namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
  /// <summary>
  /// Status of the device
  /// </summary>
  internal class TRIKAStatus
  {
    /// <summary>
    /// Gets/sets the sw version
    /// </summary>
    public string SWVersion { get; set; }
    
    /// <summary>
    /// Gets/sets the vorsatztaster sw version
    /// </summary>
    public string SWVorVersion { get; set; }
    
    /// <summary>
    /// Gets/sets the number of series
    /// </summary>
    public int SeriesCount { get; set; }

    /// <summary>
    /// Gets/sets the device date/time
    /// </summary>
    public DateTime DeviceDT { get; set; }

    /// <summary>
    /// Gets/sets the device id
    /// </summary>
    public string DeviceID { get; set; }
  }
}
