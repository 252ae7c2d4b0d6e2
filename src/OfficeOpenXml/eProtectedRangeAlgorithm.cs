/*
 * Internal list of ten hash algorithm names, numbered implicitly 0 (MD2) through 9 (WHIRLPOOL).
 */
namespace OfficeOpenXml
{
    internal enum eProtectedRangeAlgorithm
    {
        MD2,
        MD4,
        MD5,
        RIPEMD128,
        RIPEMD160,
        SHA1,
        SHA256,
        SHA384,
        SHA512,
        WHIRLPOOL,
    }
}
