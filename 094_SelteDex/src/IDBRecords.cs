/*
 * Declares a managed view of an existing COM dual interface for a collection of records, whose
 * lookup, insertion, copy and deletion calls return IDBRecord objects or DAArray interface
 * pointers. The runtime supplies every method body, converting strings to BSTRs and object
 * arguments to VARIANTs. Results of GetCount, Delete and the other int-returning methods come
 * straight back from the unmanaged side.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is not marked dispatch-only, calls go through the vtable in
    /// declaration order, so inserting, removing or reordering members here would route calls to
    /// the wrong unmanaged method.
    /// </summary>
    [ComImport, Guid("1077BF0A-F8C3-4C38-AE6D-486DBC0080F9"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDBRecords
    {
        /// <summary>
        /// Each DispId is the member's identifier for late-bound IDispatch calls and must match the
        /// one the type library assigns.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        DAArray EnumRecords();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        DAArray Filter([In, MarshalAs(UnmanagedType.BStr)] string bstrSQLSelect, [In, MarshalAs(UnmanagedType.BStr)] string bstrPKField, [In, MarshalAs(UnmanagedType.BStr)] string bstrOrderBy);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        IDBRecord GetItem([In, MarshalAs(UnmanagedType.Struct)] object vrtPrimaryKey);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        IDBRecord GetAt([In] int lRecordIndex);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        IDBRecord Add([In, MarshalAs(UnmanagedType.Struct)] object vrtPrimaryKey);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Delete([In, MarshalAs(UnmanagedType.Struct)] object vrtPrimaryKey);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int DeleteItems([In, MarshalAs(UnmanagedType.Interface)] DAArray paPrimaryKey);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int DeleteAllItems();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CopyItem([In, MarshalAs(UnmanagedType.Struct)] object vrtPrimaryKeySource, [In, MarshalAs(UnmanagedType.Struct)] object vrtPrimaryKeyDestination);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vrtValue);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetFields([MarshalAs(UnmanagedType.Interface)] DAArray paName, [MarshalAs(UnmanagedType.Interface)] DAArray paValue);
        /// <summary>
        /// The marshaler converts the returned BSTR into a managed string and frees the unmanaged
        /// copy.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectString();
    }
}
