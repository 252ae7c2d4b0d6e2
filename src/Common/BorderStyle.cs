/*
 * Public enumeration of three members numbered 0, 1 and 2 in order.
 */
namespace Common
{
public enum BorderStyle
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
}
}
