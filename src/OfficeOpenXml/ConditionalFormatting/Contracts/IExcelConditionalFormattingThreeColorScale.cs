/*
 * Three-color scale contract built on the two-color scale's low and high value objects, with a
 * settable MiddleValue added between them.
 */
using System.Runtime.InteropServices;
using OfficeOpenXml.ConditionalFormatting;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingThreeColorScale : IExcelConditionalFormattingTwoColorScale, IExcelConditionalFormattingColorScaleGroup, IExcelConditionalFormattingRule
    {
        ExcelConditionalFormattingColorScaleValue MiddleValue { get; set; }
    }
}
