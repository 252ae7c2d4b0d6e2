/*
 * Public enumeration with four consecutive members, 0 through 3, and no flags.
 */
namespace Common
{
public enum CaptionPosition
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
}
}
