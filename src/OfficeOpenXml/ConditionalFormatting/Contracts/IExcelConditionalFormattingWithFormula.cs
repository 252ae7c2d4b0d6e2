/*
 * Contract for a conditional formatting rule that holds one settable formula string.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingWithFormula
    {
        string Formula { get; set; }
    }
}
