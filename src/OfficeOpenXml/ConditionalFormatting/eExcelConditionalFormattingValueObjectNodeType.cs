/*
 * Tells a cfvo value-object node apart from a color node; Cfvo is 0.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelConditionalFormattingValueObjectNodeType
    {
        Cfvo,
        Color,
    }
}
