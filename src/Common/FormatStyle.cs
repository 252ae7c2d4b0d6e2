/*
 * Flags enumeration in which Value3 equals Value1 combined with Value2, since 1 | 2 is 3.
 */
using System;
namespace Common
{
[Flags]
public enum FormatStyle
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
}
}
