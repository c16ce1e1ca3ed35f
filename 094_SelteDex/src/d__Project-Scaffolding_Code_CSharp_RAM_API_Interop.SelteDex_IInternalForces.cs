/*
 * Declares a COM collection interface that exposes only a count and positional access to
 * IInternalForce items, each returned as an interface pointer the runtime wraps.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelteDex
{
    [Guid("49092D29-83DB-4DF0-AE90-272E97B9212F")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface IInternalForces
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInternalForce GetAt([In] int lIndex);
    }
}
