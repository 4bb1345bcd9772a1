/*
 * Window kinds numbered 1 to 20, plus 255 for unknown. The numbers are sequential, not
 * bits: wtfADVANCEDCHART (3) equals wtfQUOTEWINDOW | wtfBASICCHART. Test these values with
 * equality, never with a bit mask.
 */
namespace MiteZo
{
    using System.Security;

    public enum windowTypeFlags
    {
        wtfQUOTEWINDOW = 1,
        wtfBASICCHART = 2,
        wtfADVANCEDCHART = 3,
        wtfFORMULAEDITOR = 4,
        wtfDETAIL = 5,
        wtfMARKETDEPTH = 6,
        wtfPORTFOLIO = 7,
        wtfOPTIONS = 8,
        wtfINTERNET = 9,
        wtfSTORY = 10,
        wtfSUMMARY = 11,
        wtfOBCVIEW = 12,
        wtfCHAT = 13,
        wtfQUOTEBOARD = 14,
        wtfTIMESALES = 15,
        wtfMARKETPROFILE = 16,
        wtfGBTICKET = 17,
        wtfTICKER = 18,
        wtfHEADLINES = 19,
        wtfHEADLINESEXTERNAL = 20,
        wtfUNKNOWN = 255
    }
}
