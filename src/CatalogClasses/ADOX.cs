namespace CatalogClasses
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using App.Dialogs;
    using CatalogInterfaces;

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so callers reach members only through
    /// IElementBase and IParentCatalogHolder. DefaultMember("Name") is the member used when a
    /// late-bound caller names no member.
    /// </summary>
    [ComImport, Guid("0000061B-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Name"), ComVisible(true)]
    public class GroupClass : IElementBase, IParentCatalogHolder
    {
        /// <summary>
        /// SpecialName with the let_ prefix makes this a COM property-put by value. The catalog
        /// goes across as an interface pointer, and DispId 10 is how IDispatch callers select it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
        public virtual extern void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] ICatalog ppvObject);
    }

    [ComImport, Guid("00000615-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComVisible(true)]
    public class UserClass : IAccessControl, IGroupItem
    {
        /// <summary>
        /// Name and ObjectTypeId are marshalled as VARIANTs (UnmanagedType.Struct), so each can
        /// hold a string or another value. ObjectTypeId is Optional and may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern ProgressDialog.IPermissionSet GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        /// <summary>
        /// Only the last two parameters may be omitted. If inherit is left out it becomes
        /// ActionEnum.None; Name, ObjectType, action and permissions must always be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In] ProgressDialog.PermissionScope action, [In] ProgressDialog.IPermissionSet permissions, [In, Optional, DefaultParameterValue(ProgressDialog.ActionEnum.None)] ProgressDialog.ActionEnum inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(6)]
        public virtual extern void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] ICatalog ppvObject);
    }

    /// <summary>
    /// The default member here is Columns rather than Name, so an unqualified late-bound access
    /// resolves to the column collection.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("00000609-0000-0010-8000-00AA006D2EA4"), DefaultMember("Columns"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class ColumnCollectionClass : IColumnsBase, IColumnsContainer
    {
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(8)]
        public virtual extern void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] ICatalog ppvObject);
    }

    /// <summary>
    /// Tables is the default member of the catalog object.
    /// </summary>
    [ComImport, Guid("00000602-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None), DefaultMember("Tables"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComVisible(true)]
    public class CatalogClass : ICatalogBase, ICatalog
    {
        /// <summary>
        /// The connection is a VARIANT, so it can carry either an object or a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1)]
        public virtual extern void let_ActiveConnection([In, MarshalAs(UnmanagedType.Struct)] object Connection);
        /// <summary>
        /// The connect string goes as a BSTR, and the result comes back as a VARIANT whose content
        /// the caller must inspect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Create([In, MarshalAs(UnmanagedType.BStr)] string ConnectString);
        /// <summary>
        /// The object is found by name and ObjectType, and ObjectTypeId may be omitted. The owner
        /// name returns as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetObjectOwner([In, MarshalAs(UnmanagedType.BStr)] string ObjectName, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        /// <summary>
        /// ObjectName and OwnerName are both BSTRs. The optional ObjectTypeId comes last, so it can
        /// be dropped without naming it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void SetObjectOwner([In, MarshalAs(UnmanagedType.BStr)] string ObjectName, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In, MarshalAs(UnmanagedType.BStr)] string OwnerName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("00000618-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Name"), ComVisible(true)]
    public class UserAccountClass : IUserAccount, IUserObject
    {
        /// <summary>
        /// DispIds 2, 3, 4 and 7 on this class equal those of the same members on IUserAccount, so
        /// dispatch calls through either type reach the same entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern ProgressDialog.IPermissionSet GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In] ProgressDialog.PermissionScope action, [In] ProgressDialog.IPermissionSet permissions, [In, Optional, DefaultParameterValue(ProgressDialog.ActionEnum.None)] ProgressDialog.ActionEnum inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        /// <summary>
        /// Both passwords are marshalled as BSTRs, the old one first and then the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(7)]
        public virtual extern void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] ICatalog ppvObject);
    }
}
