/*
 * Flags enumeration in which Value3 is Value1 | Value2, while Value4 takes a bit of its own.
 */
using System;
namespace Common
{
[Flags]
public enum OptionFlags
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
    Value4 = 4,
}
}
