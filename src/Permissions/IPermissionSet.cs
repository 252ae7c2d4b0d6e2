/*
 * COM-visible enumeration whose members other than None are single distinct bits: 2^8 through
 * 2^19, then 2^25, 2^28, 2^29 and 2^30. It has no Flags attribute, so ToString on a combination
 * prints the number rather than the names.
 */
using System.Runtime.InteropServices;
namespace Permissions
{
[ComVisible(true)]
public enum IPermissionSet
{
    None = 0,
    Level256 = 256,
    Level512 = 512,
    Level1024 = 1024,
    Level2048 = 2048,
    Level4096 = 4096,
    Level8192 = 8192,
    Level16384 = 16384,
    Level32768 = 32768,
    Level65536 = 65536,
    Level131072 = 131072,
    Level262144 = 262144,
    Level524288 = 524288,
    Level33554432 = 33554432,
    Level268435456 = 268435456,
    Level536870912 = 536870912,
    Level1073741824 = 1073741824,
    /// <summary>
    /// int.MinValue is bit 31, so this member is negative when read as an int.
    /// </summary>
    HighBit = -2147483648,
}
}
