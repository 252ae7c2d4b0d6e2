/*
 * COM-visible list of relative date periods for conditional formatting. Members get implicit
 * values 0 through 9 in declared order, so reordering them changes their numbers.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting
{
    [ComVisible(true)]
    public enum eExcelConditionalFormattingTimePeriodType
    {
        Last7Days,
        LastMonth,
        LastWeek,
        NextMonth,
        NextWeek,
        ThisMonth,
        ThisWeek,
        Today,
        Tomorrow,
        Yesterday,
    }
}
