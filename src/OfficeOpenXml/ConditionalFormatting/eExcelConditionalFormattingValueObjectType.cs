/*
 * Kinds of conditional formatting value object, numbered implicitly from 0 (Formula) through 5
 * (Percentile) in declared order.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelConditionalFormattingValueObjectType
    {
        Formula,
        Max,
        Min,
        Num,
        Percent,
        Percentile,
    }
}
