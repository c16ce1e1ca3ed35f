/*
 * Declares a managed view of an existing COM dual interface; the runtime forwards field reads and
 * writes on one record to the unmanaged object that implements it. Names cross as BSTRs, values as
 * VARIANTs and batches as DAArray interface pointers, with no managed code in between.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must equal the unmanaged interface ID, because the runtime uses it to query the COM
    /// object; the dual flag allows both vtable and IDispatch calls.
    /// </summary>
    [ComImport, Guid("B7FBE01B-EE8E-48A5-A8EE-A8F9F65BC818"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDBRecord
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetPrimaryKeyLabel();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object vrtValue);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetFields([In, MarshalAs(UnmanagedType.Interface)] DAArray paName, [In, MarshalAs(UnmanagedType.Interface)] DAArray paValue);
        /// <summary>
        /// The VARIANT is marshaled both ways: the caller's value goes in, and whatever the callee
        /// writes replaces it on return.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object pvrtValue);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetFields([In, MarshalAs(UnmanagedType.Interface)] DAArray paName, [In, MarshalAs(UnmanagedType.Interface)] DAArray paValue);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetAllFields([In, MarshalAs(UnmanagedType.Interface)] DAArray paName, [MarshalAs(UnmanagedType.Interface)] DAArray paValue);
    }
}
