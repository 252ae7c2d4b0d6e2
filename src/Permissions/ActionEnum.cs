/*
 * COM-visible action levels from 0 to 4. Unset is 0 and is the default inherit value for
 * SetPermissions.
 */
using System.Runtime.InteropServices;
namespace Permissions
{
[ComVisible(true)]
public enum ActionEnum
{
    Unset = 0,
    Read = 1,
    Write = 2,
    Modify = 3,
    Full = 4,
}
}
