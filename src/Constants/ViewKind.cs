/*
 * Lists seven COM-visible values, numbered 0 through 6, which COM clients see as integers.
 */
namespace Constants
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum ViewKind
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6
    }
}
