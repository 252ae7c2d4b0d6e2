/*
 * Contract for a rule with a settable Rank, an unsigned 16-bit value from 0 to 65535.
 */
using System.Runtime.InteropServices;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingWithRank
    {
        ushort Rank { get; set; }
    }
}
