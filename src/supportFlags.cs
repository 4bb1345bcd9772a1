/*
 * Support options as single bits, so a set of them is their OR; all five together give 0x1F (31).
 */
namespace MiteZo
{
    using System.Security;

    public enum supportFlags
    {
        sfCANCEL = 1,
        sfCANCELALL = 2,
        sfCLOSEPOSITION = 4,
        sfCLOSEALLPOSITIONS = 8,
        sfCANCELANDREPLACE = 0x10
    }
}
