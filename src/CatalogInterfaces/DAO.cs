/*
 * Declares the COM interfaces used to reach catalog objects: a user-account interface and
 * collections of views, columns, indexes, keys, groups and users. Every interface is flagged dual
 * and non-extensible. COM interop lays out no inherited slots for imported interfaces, so each
 * collection redeclares Count, GetEnumerator and Refresh with `new` before its own members.
 * Declaration order becomes vtable order, so reordering or inserting a member shifts every slot
 * after it. Collections are walked with foreach through a custom marshaler and changed through
 * Append and Delete; Delete always takes its item as a VARIANT.
 */
namespace CatalogInterfaces
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using App.Dialogs;
    using CatalogClasses;

    /// <summary>
    /// IUserAccount extends ProgressDialog.ISecurityObject with permission, password and
    /// parent-catalog members. UserAccountClass implements it using the same DispIds.
    /// </summary>
    [ComImport, Guid("00000627-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name"), ComVisible(true)]
    public interface IUserAccount : ProgressDialog.ISecurityObject
    {
        /// <summary>
        /// ObjectTypeId is Optional with no default, so callers may omit it entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ProgressDialog.IPermissionSet GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        /// <summary>
        /// Only inherit and ObjectTypeId are optional, and inherit falls back to ActionEnum.None.
        /// The required action and permissions come before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ProgressDialog.ObjectTypeEnum ObjectType, [In] ProgressDialog.PermissionScope action, [In] ProgressDialog.IPermissionSet permissions, [In, Optional, DefaultParameterValue(ProgressDialog.ActionEnum.None)] ProgressDialog.ActionEnum inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
        /// <summary>
        /// This is a write-only property-put (let_). It binds the account to the ICatalog passed as
        /// an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(7)]
        void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] ICatalog prop);
    }

    /// <summary>
    /// This collection declares no Item indexer, so its own members start directly with Append.
    /// </summary>
    [ComImport, Guid("00000513-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface IViewCollection : ICatalogCollection
    {
        /// <summary>
        /// Count, GetEnumerator and Refresh repeat ICatalogCollection's members so that they fill
        /// the first slots after IDispatch, in this order. Count keeps DispId 0x60020000 and
        /// Refresh keeps 0x60020002 in every collection.
        /// </summary>
        [DispId(0x60020000)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The marshaler wraps the returned IEnumVARIANT
        /// as an IEnumerator so foreach works, and FRestricted hides the method from scripting
        /// clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        new void Refresh();
        /// <summary>
        /// Append passes the new view as an IDispatch pointer, not a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        void Append([In, MarshalAs(UnmanagedType.IDispatch)] object Item);
        /// <summary>
        /// Delete takes a VARIANT, so the view can be named by string or picked out by another
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    [ComImport, Guid("00000620-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface IColumnCollection : ICatalogCollection
    {
        [DispId(0x60020000)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        new void Refresh();
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes Item the default member. IndexerName exposes the
        /// C# indexer under that name. Index is a VARIANT and can hold, for example, an integer or
        /// a string.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        IColumnItem this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Item and Type are both VARIANTs. Type is optional, and when it is omitted the callee
        /// receives a missing-argument marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00000623-0000-0010-8000-00AA006D2EA4"), ComVisible(true)]
    public interface IIndexCollection : ICatalogCollection
    {
        [DispId(0x60020000)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        new void Refresh();
        /// <summary>
        /// This returns IIndexItem through the same DISPID_VALUE default-member pattern as the
        /// other collections.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        IIndexItem this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Everything after Item is optional. Type defaults to KeyTypeEnum.Primary, Column may be
        /// omitted, and RelatedTable and RelatedColumn default to empty strings. For example,
        /// Append("PK") sends Primary, no Column and two empty names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, DefaultParameterValue(ProgressDialog.KeyTypeEnum.Primary)] ProgressDialog.KeyTypeEnum Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column, [In, MarshalAs(UnmanagedType.BStr)] string RelatedTable = "", [In, MarshalAs(UnmanagedType.BStr)] string RelatedColumn = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    [ComImport, Guid("00000626-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface IKeyCollection : ICatalogCollection
    {
        [DispId(0x60020000)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        new void Refresh();
        /// <summary>
        /// The indexer returns ProgressDialog.IKeyItem, which is nested in the dialogs type rather
        /// than declared in this namespace.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        ProgressDialog.IKeyItem this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Unlike the other collections, Append here takes a BSTR name plus an IDispatch object
        /// instead of one VARIANT item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.IDispatch)] object Command);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    [ComImport, Guid("00000617-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface IGroupCollection : ICatalogCollection
    {
        [DispId(0x60020000)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        new void Refresh();
        /// <summary>
        /// The indexer yields IGroupItem, the interface that UserClass also implements.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        IGroupItem this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The group to add travels as a VARIANT, so either an object or a name fits the same
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    [ComImport, Guid("0000061A-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface IUserCollection : ICatalogCollection
    {
        [DispId(0x60020000)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        new void Refresh();
        /// <summary>
        /// The indexer yields IUserObject, which UserAccountClass implements.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        IUserObject this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Password is optional with an empty-string default, so Append(user) sends "" as the
        /// second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.BStr)] string Password = "");
        /// <summary>
        /// Delete follows the same VARIANT-item pattern and DispId 0x60030002 as the column, index,
        /// key and group collections.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }
}
