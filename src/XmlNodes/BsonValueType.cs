/*
 * Internal byte-backed enumeration. Members 2 and 3 are marked Obsolete, so referencing them
 * compiles with warnings. The value 128 fits because byte is unsigned.
 */
using System;
namespace XmlNodes
{
internal enum BsonValueType : byte
{
    Value0 = 0,
    Value1 = 1,
    [Obsolete("This type has been deprecated in the BSON specification. Use Binary instead.")]
    Value2 = 2,
    [Obsolete("This type has been deprecated in the BSON specification. Use Uuid instead.")]
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
    Value128 = 128,
}
}
