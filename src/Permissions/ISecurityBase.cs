/*
 * COM-imported interface, identified by its fixed Guid, that gets and sets a permission value for
 * a named object and object type. Because of ComImport and InternalCall, the runtime forwards each
 * call to the underlying COM object. The declared method order follows the COM vtable, so
 * reordering or inserting members would misroute calls.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Permissions
{
    [ComImport]
    [DefaultMember("Name")]
    [Guid("00000616-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(4304)]
    [ComVisible(true)]
    public interface ISecurityBase
    {
        /// <summary>
        /// Dispatch id 2. The name and optional objectTypeId are marshalled as VARIANTs through
        /// UnmanagedType.Struct, and the result uses the bit-valued IPermissionSet enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        IPermissionSet
        GetPermissions(
            [In] [MarshalAs(UnmanagedType.Struct)]
            object name,
            [In]
            ObjectTypeEnum objectType,
            [In] [Optional]
            [MarshalAs(UnmanagedType.Struct)]
            object objectTypeId);

        /// <summary>
        /// Dispatch id 3. Parameter order must match the COM signature, and when inherit is omitted
        /// it defaults to ActionEnum.Unset, which is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SetPermissions(
            [In] [MarshalAs(UnmanagedType.Struct)]
            object name,
            [In]
            ObjectTypeEnum objectType,
            [In]
            PermissionScope action,
            [In]
            IPermissionSet rights,
            [In] [Optional]
            [DefaultParameterValue(ActionEnum.Unset)]
            ActionEnum inherit,
            [In] [Optional]
            [MarshalAs(UnmanagedType.Struct)]
            object objectTypeId);
    }
}
