/*
 * Flags enumeration with a zero member meaning no flags and a single bit, Value1.
 */
using System;
namespace XmlNodes
{
[Flags]
public enum FilterFlags
{
    Value0 = 0,
    Value1 = 1,
}
}
