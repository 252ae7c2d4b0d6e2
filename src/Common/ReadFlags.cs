/*
 * Flags enumeration in which Value3 equals Value1 | Value2, that is, 1 | 2 = 3.
 */
using System;
namespace Common
{
[Flags]
public enum ReadFlags
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
}
}
