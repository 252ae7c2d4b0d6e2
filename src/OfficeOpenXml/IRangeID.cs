/*
 * Internal contract for objects that carry a settable unsigned 64-bit RangeID.
 */
namespace OfficeOpenXml
{
    internal interface IRangeID
    {
        ulong RangeID { get; set; }
    }
}
