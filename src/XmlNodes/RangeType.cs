/*
 * Public enumeration of four consecutive values, 0 through 3, with no flags.
 */
namespace XmlNodes
{
public enum RangeType
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
}
}
