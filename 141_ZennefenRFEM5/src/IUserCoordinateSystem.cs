/*
 * Declares an IUnknown-based COM interface that reads a user coordinate system as a struct copy,
 * writes one back by reference and deletes the object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComImport]
    [Guid("E549DF85-CBA4-43A5-9713-959F2BC2342D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUserCoordinateSystem
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        UserCoordinateSystem GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref UserCoordinateSystem UserCS);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
