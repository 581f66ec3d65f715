using System.Drawing;
 

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
  /// <summary>
  /// Header of a series
  /// </summary>
  internal class TRIKAHeader
  {

    /// <summary>
    /// Gets/sets the series number
    /// </summary>
    public int Nbr { get; set; }

    /// <summary>
    /// Gets/sets the selection
    /// </summary>
    public bool Selected { get; set; }

    /// <summary>
    /// Gets/sets the icon
    /// </summary>
    public Image Icon { get; set; }

    /// <summary>
    /// Gets/sets the status
    /// </summary>
    public TRIKASeriesStatus Status { get; set; }

    /// <summary>
    /// Gets/sets the installation number
    /// </summary>
    public int InstallationNbr { get; set; }

    /// <summary>
    /// Gets/sets the string number
    /// </summary>
    public int StringNbr { get; set; }

    /// <summary>
    /// Gets/sets the object number
    /// </summary>
    public int ObjectNbr { get; set; }
  }
}
