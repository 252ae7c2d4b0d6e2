/*
 * COM-visible enumeration with six members whose values run from 0 through 5 without gaps.
 */
using System.Runtime.InteropServices;
namespace Common
{
[ComVisible(true)]
public enum AlignmentMode
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
}
}
