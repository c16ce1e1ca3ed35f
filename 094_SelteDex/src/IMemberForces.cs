/*
 * Gives access to IMemberForce records either by position through GetCount and GetAt, or through
 * Get with a load case ID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelteDex
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C48522DB-59BF-4170-8CCA-4B646ADA5B42")]
    public interface IMemberForces
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();

        /// <summary>
        /// The result is marshalled as an interface pointer and wrapped, so it can be used directly
        /// as IMemberForce without a cast.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForce GetAt([In] int lIndex);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForce Get([In] int lLoadCaseID);
    }
}
