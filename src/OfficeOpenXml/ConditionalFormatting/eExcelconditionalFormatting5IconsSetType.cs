/*
 * Five-icon set styles numbered 0 to 3. The five-icon rule contract is closed over this type.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelconditionalFormatting5IconsSetType
    {
        Arrows,
        ArrowsGray,
        Quarters,
        Rating,
    }
}
