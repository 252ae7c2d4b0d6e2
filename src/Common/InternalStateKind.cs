/*
 * Internal enumeration of four consecutive values, 0 through 3, visible only inside this assembly.
 */
namespace Common
{
internal enum InternalStateKind
{
    Value0 = 0,
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
}
}
