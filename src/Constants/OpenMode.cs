/*
 * Lists three COM-visible values, 0 through 2, which unmanaged callers see as plain integers.
 */
namespace Constants
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum OpenMode
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2
    }
}
