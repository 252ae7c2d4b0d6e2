/*
 * Public enumeration of three values, 0, 1 and 2, where 0 is the default.
 */
namespace Common
{
public enum ResizeMode
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
}
}
