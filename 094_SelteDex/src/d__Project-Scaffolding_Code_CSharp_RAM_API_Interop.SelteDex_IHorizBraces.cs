/*
 * Declares a COM collection interface that the runtime binds to an existing unmanaged object. It
 * gives a count, access to IHorizBrace items by position or by identifier, an int-returning Filter
 * call and property definitions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelteDex
{
    /// <summary>
    /// The GUID must equal the unmanaged interface's IID, because the runtime uses it when it
    /// queries the object for this interface.
    /// </summary>
    [Guid("2EB775E1-EDD8-44AE-A34B-F2E36714696A")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface IHorizBraces
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHorizBrace GetAt([In] int lIndex);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHorizBrace Get([In] int lUID);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In] EHorizBraceFilter EHorizBraceFilter, [In][MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPropertyDefinitions GetPropertyDefinitions([In][MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }
}
