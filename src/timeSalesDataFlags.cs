/*
 * Entry kinds as the bits 1, 2 and 4, with 0 as tsdNA, the default value.
 */
namespace MiteZo
{
    using System.Security;

    public enum timeSalesDataFlags
    {
        tsdNA = 0,
        tsdBID = 1,
        tsdASK = 2,
        tsdTRADE = 4
    }
}
