/*
 * Eight transaction types, each one bit from 0x1 to 0x80, so any combination fits in one byte, up
 * to 0xFF.
 */
namespace MiteZo
{
    using System.Security;

    public enum transactionTypeFlags
    {
        ttfBUY = 1,
        ttfSELL = 2,
        ttfSHORT = 4,
        ttfBUYOPEN = 8,
        ttfSELLCLOSE = 0x10,
        ttfSELLOPEN = 0x20,
        ttfBUYCLOSE = 0x40,
        ttfCOVER = 0x80
    }
}
