/*
 * Contract for five-icon-set conditional formatting rules. It closes the three- and four-icon
 * contracts over the five-icon type enumeration and adds a read-only Icon5 after the inherited
 * Icon4.
 */
using System.Runtime.InteropServices;
using OfficeOpenXml.ConditionalFormatting;

namespace OfficeOpenXml.ConditionalFormatting.Contracts
{
    [ComVisible(true)]
    public interface IExcelConditionalFormattingFiveIconSet : IExcelConditionalFormattingFourIconSet<eExcelconditionalFormatting5IconsSetType>, IExcelConditionalFormattingThreeIconSet<eExcelconditionalFormatting5IconsSetType>, IExcelConditionalFormattingIconSetGroup<eExcelconditionalFormatting5IconsSetType>, IExcelConditionalFormattingRule
    {
        ExcelConditionalFormattingIconDataBarValue Icon5 { get; }
    }
}
