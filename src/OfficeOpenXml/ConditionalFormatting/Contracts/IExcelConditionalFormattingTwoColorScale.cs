/*
 * Two-color scale conditional formatting contract with settable LowValue and HighValue value
 * objects. The three-color scale contract derives from it.
 */
using System.Runtime.InteropServices;
using OfficeOpenXml.ConditionalFormatting;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingTwoColorScale : IExcelConditionalFormattingColorScaleGroup, IExcelConditionalFormattingRule
    {
        ExcelConditionalFormattingColorScaleValue LowValue { get; set; }

        ExcelConditionalFormattingColorScaleValue HighValue { get; set; }
    }
}
