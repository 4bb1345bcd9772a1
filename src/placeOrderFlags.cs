/*
 * Order placement modes, with 0xff (255) marking an unknown mode.
 */
namespace MiteZo
{
    using System.Security;

    public enum placeOrderFlags
    {
        pofNORMAL = 1,
        pofOCA = 2,
        pofUNKNOWN = 0xff
    }
}
