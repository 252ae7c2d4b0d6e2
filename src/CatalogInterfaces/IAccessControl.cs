/*
 * Declares a COM interface that the runtime binds to an existing COM object, for reading and
 * writing the permission set of a named object and for attaching a parent ICatalog. Calls are
 * dispatched by their DispId, and each one runs in the native implementation with no managed body.
 */
namespace CatalogInterfaces
{
    using Permissions;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Name"), ComVisible(true), Guid("00000628-0000-0010-8000-00AA006D2EA4"), TypeLibType((short) 0x10c0)]
    public interface IAccessControl : ISecurityBase
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IPermissionSet GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object name, [In] ObjectTypeEnum objectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object objectTypeId);
        /// <summary>
        /// When the caller leaves out action, ActionEnum.Unset is passed. The name and objectTypeId
        /// arguments travel as VARIANTs, so any value a VARIANT can hold is accepted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object name, [In] ObjectTypeEnum objectType, [In] PermissionScope scope, [In] IPermissionSet permissions, [In, Optional, DefaultParameterValue(ActionEnum.Unset)] ActionEnum action, [In, Optional, MarshalAs(UnmanagedType.Struct)] object objectTypeId);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(6)]
        void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] ICatalog catalog);
    }
}
