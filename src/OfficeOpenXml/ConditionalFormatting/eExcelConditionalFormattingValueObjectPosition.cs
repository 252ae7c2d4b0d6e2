/*
 * Low, Middle and High positions take implicit values 0, 1 and 2.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelConditionalFormattingValueObjectPosition
    {
        Low,
        Middle,
        High,
    }
}
