/*
 * Four-icon set styles numbered 0 to 4. Rating is 2 here but 3 in the five-icon enumeration.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelconditionalFormatting4IconsSetType
    {
        Arrows,
        ArrowsGray,
        Rating,
        RedToBlack,
        TrafficLights,
    }
}
