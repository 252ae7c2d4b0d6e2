/*
 * Public enumeration of four consecutive values, 0 through 3, with no flags.
 */
namespace Common
{
public enum HeaderStyle
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
}
}
