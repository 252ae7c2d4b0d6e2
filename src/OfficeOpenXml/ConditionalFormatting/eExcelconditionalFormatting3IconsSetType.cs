/*
 * Icon styles for three-icon sets, numbered implicitly 0 through 7. The only names it shares with
 * the four- and five-icon enumerations are Arrows and ArrowsGray, which have the same values, 0
 * and 1.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelconditionalFormatting3IconsSetType
    {
        Arrows,
        ArrowsGray,
        Flags,
        Signs,
        Symbols,
        Symbols2,
        TrafficLights1,
        TrafficLights2,
    }
}
