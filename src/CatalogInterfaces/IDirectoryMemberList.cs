/*
 * Declares a COM collection of DirectoryMember entries that can be counted, refreshed, enumerated,
 * indexed, appended to by name and deleted by index. Its base type is named by its full namespace.
 */
namespace CatalogInterfaces
{
    using B;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ComVisible(true), Guid("00000614-0000-0010-8000-00AA006D2EA4"), TypeLibType((short) 0x10c0)]
    public interface IDirectoryMemberList : App.Dialogs.ICatalogCollection
    {
        /// <summary>
        /// Count, GetEnumerator and Refresh must keep this position and order, since the vtable of
        /// a ComImport interface contains only what it declares.
        /// </summary>
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void Refresh();
        /// <summary>
        /// DispId 0 makes this the default member for late-bound access. The returned interface
        /// pointer is marshaled into a DirectoryMember.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        DirectoryMember this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The name travels as a BSTR and the item as an IDispatch pointer, so item must be an
        /// object that exposes IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.IDispatch)] object item);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
