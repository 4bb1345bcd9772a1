/*
 * Two layout types numbered 1 and 2, with no zero member.
 */
namespace MiteZo
{
    using System.Security;

    public enum smartBrokerLayoutTypeFlags
    {
        sbltDEFAULT = 1,
        sbltGAIN = 2
    }
}
