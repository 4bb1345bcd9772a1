/*
 * Names the two bar data sources, bid/ask and trade, as 1 and 2.
 */
namespace MiteZo
{
    using System.Security;

    public enum barFlags
    {
        bfBIDASK = 1,
        bfTRADE = 2
    }
}
