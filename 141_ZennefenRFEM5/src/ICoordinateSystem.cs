/*
 * Wraps a COM coordinate system object, exposing its data, its normal, and conversions of points
 * between local and global coordinates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("5AF10B90-5443-464D-93D4-62A4C05B2CDC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ICoordinateSystem
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        CoordinateSystem GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Point3D GetNormal();

        /// <summary>
        /// Both conversions take the point by reference, marshalled in only, and return the
        /// converted point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Point3D LocalToGlobal(
            [In] ref Point3D Local);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Point3D GlobalToLocal(
            [In] ref Point3D Global);
    }
}
