/*
 * Declares a COM collection of IParentCatalogHolder items with the same count, refresh, enumerate
 * and index members as the other containers. Its Append also takes an AppendOption and a size.
 */
namespace CatalogInterfaces
{
    using App.Dialogs;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ComVisible(true), Guid("0000061D-0000-0010-8000-00AA006D2EA4"), TypeLibType((short) 0x10c0)]
    public interface IDirectoryContainerEx : ICatalogCollection
    {
        /// <summary>
        /// These three members are declared again here, ahead of the others, because a ComImport
        /// interface's vtable is built only from its own declarations, in order.
        /// </summary>
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        [IndexerName("Item"), DispId(0)]
        IParentCatalogHolder this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// If both trailing arguments are omitted, C# passes AppendOption.wu and 0. Because item is
        /// marshaled as a VARIANT, it can be an object or a plain value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object item, [In] AppendOption option = AppendOption.wu, [In] int size = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
