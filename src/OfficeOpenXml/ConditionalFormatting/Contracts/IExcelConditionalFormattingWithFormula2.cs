/*
 * Extends the single-formula contract with a second settable formula string, Formula2, for rules
 * that need two.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingWithFormula2 : IExcelConditionalFormattingWithFormula
    {
        string Formula2 { get; set; }
    }
}
