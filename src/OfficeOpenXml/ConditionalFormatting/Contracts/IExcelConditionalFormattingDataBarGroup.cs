/*
 * Contract for a data-bar conditional formatting rule. It has a settable ShowValue switch and a
 * settable bar Color. LowValue and HighValue are read-only, so they cannot be reassigned through
 * this interface.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingDataBarGroup : IExcelConditionalFormattingRule
    {
        bool ShowValue { get; set; }

        ExcelConditionalFormattingIconDataBarValue LowValue { get; }

        ExcelConditionalFormattingIconDataBarValue HighValue { get; }

        Color Color { get; set; }
    }
}
