/*
 * Declares a COM collection of IColumnsContainer items that can be counted, refreshed, enumerated,
 * grown with Append and shrunk with Delete. Each call goes to the native object, so the order and
 * validity of indexes follow its rules.
 */
namespace CatalogInterfaces
{
    using App.Dialogs;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ComVisible(true), Guid("00000611-0000-0010-8000-00AA006D2EA4"), TypeLibType((short) 0x10c0)]
    public interface IDirectoryContainer : ICatalogCollection
    {
        /// <summary>
        /// Count, GetEnumerator and Refresh are listed first and in this order because this
        /// ComImport interface's vtable takes only the members it declares, in declaration order.
        /// </summary>
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        /// <summary>
        /// DispId 0 makes this indexer the default member, so late-bound callers can write
        /// collection(index). The index travels as a VARIANT, so it can be a number or a name.
        /// </summary>
        [IndexerName("Item"), DispId(0)]
        IColumnsContainer this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Append and Delete take VARIANT arguments and have DispIds in a separate range after the
        /// members above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object item);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
