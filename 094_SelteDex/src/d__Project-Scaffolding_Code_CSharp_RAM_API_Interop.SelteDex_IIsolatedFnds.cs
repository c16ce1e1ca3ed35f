/*
 * Declares a COM collection interface over IIsolatedFnd items. Items are reachable by count and
 * position, by identifier through Get, and through an int-returning Filter call, and the interface
 * also supplies property definitions for the items.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelteDex
{
    [Guid("E4CE00EA-4B64-4DAE-BC25-5FB83B7573EC")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface IIsolatedFnds
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IIsolatedFnd GetAt([In] int lIndex);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IIsolatedFnd Get([In] int lUID);

        /// <summary>
        /// The object argument is marshaled as a VARIANT, so the runtime converts the boxed managed
        /// value, such as an int or a string, to the matching VARIANT type.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In] EIsolatedFndFilter EIsolatedFndFilter, [In][MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPropertyDefinitions GetPropertyDefinitions([In][MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }
}
