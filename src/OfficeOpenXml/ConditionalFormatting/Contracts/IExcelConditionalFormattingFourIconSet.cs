/*
 * Generic four-icon-set contract that adds a read-only Icon4 to the three-icon members. T selects
 * the set-type enumeration, and the five-icon contract closes it with its own enumeration.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingFourIconSet<T> : IExcelConditionalFormattingThreeIconSet<T>, IExcelConditionalFormattingIconSetGroup<T>, IExcelConditionalFormattingRule
    {
        ExcelConditionalFormattingIconDataBarValue Icon4 { get; }
    }
}
