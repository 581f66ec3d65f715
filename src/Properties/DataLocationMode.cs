/*
 * Two data location modes; HD comes first, so default(DataLocationMode) is HD.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Properties
{
    enum DataLocationMode
    {
        HD, SD
    }
}
