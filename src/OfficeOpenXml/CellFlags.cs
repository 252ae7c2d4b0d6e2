/*
 * Internal cell bit flags 2, 4 and 8 that can be combined; for example, RichText | ArrayFormula is
 * 10.
 */
using System;

namespace OfficeOpenXml
{
    [Flags]
    internal enum CellFlags
    {
        RichText = 2,
        SharedFormula = 4,
        ArrayFormula = 8,
    }
}
