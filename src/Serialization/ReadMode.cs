/*
 * Lists four values, 0 through 3, that are visible only inside this assembly.
 */
namespace Serialization
{
    internal enum ReadMode
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3
    }
}
