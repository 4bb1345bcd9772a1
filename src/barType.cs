/*
 * Distinguishes two bar kinds, bars and days, as 1 and 2.
 */
namespace MiteZo
{
    using System.Security;

    public enum barType
    {
        btBARS = 1,
        btDAYS = 2
    }
}
