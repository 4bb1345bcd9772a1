/*
 * Order expiry choices as the single bits 1, 2 and 4, with no zero member.
 */
namespace MiteZo
{
    using System.Security;

    public enum expiryFlags
    {
        efDAY = 1,
        efGTC = 2,
        efIOC = 4
    }
}
