/*
 * Declares a COM collection that reports a count, reloads itself, and returns IDirectoryEntry
 * items looked up by a VARIANT index. Managed code can walk it with foreach through a marshaled
 * enumerator.
 */
namespace CatalogInterfaces
{
    using App.Dialogs;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ComVisible(true), Guid("00000504-0000-0010-8000-00AA006D2EA4"), TypeLibType((short) 0x10c0)]
    public interface IDirectoryCollection : ICatalogCollection
    {
        /// <summary>
        /// Count, GetEnumerator and Refresh are declared here in this order because a ComImport
        /// interface's vtable holds only the members it declares itself.
        /// </summary>
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        /// <summary>
        /// DispId -4 marks the new-enum member. The custom marshaler wraps the native IEnumVARIANT
        /// as an IEnumerator, and flag 1 hides the member from type-library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [IndexerName("Item"), DispId(0)]
        IDirectoryEntry this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
