/*
 * Time-and-sales conditions as single bits, with 0x80 left unused. For example, 0x101 means
 * tsfTRADEATASK plus tsfFORMTUPTICK.
 */
namespace MiteZo
{
    using System.Security;

    public enum timeSalesFlags
    {
        tsfTRADEATASK = 1,
        tsfTRADEATBID = 2,
        tsfTRADEABOVEASK = 4,
        tsfTRADEBELOWBID = 8,
        tsfTRADEINSIDE = 0x10,
        tsfQUOTEBID = 0x20,
        tsfQUOTEASK = 0x40,
        tsfFORMTUPTICK = 0x100,
        tsfFORMTDOWNTICK = 0x200,
        tsfFORMT = 0x400
    }
}
