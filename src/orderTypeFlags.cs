/*
 * Order types as the single bits 1 through 8; the value 0 names no member.
 */
namespace MiteZo
{
    using System.Security;

    public enum orderTypeFlags
    {
        otfMARKET = 1,
        otfLIMIT = 2,
        otfSTOP = 4,
        otfSTOPLIMIT = 8
    }
}
