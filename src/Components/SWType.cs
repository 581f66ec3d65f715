/*
 * Defines the three software kinds the program tells apart: TRIKA2SW, TRIKA2FW and MODDB.
 */
using Miritra.Zaltanex.TRI_KA_2.Forms;

using FTD2XX_NET;
using Miritra.Zaltanex.TRI_KA_2.Properties;
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    enum SWType
    {
        TRIKA2SW, TRIKA2FW, MODDB
    }
}
