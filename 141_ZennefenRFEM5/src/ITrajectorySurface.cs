/*
 * Declares a COM interface, reached through IUnknown, for reading and writing a trajectory
 * surface. Its calls get and set the surface data, grid, input axes, result axes and extra data as
 * marshalled structs, delete the surface, and hand back interface pointers for a local coordinate
 * system and the two thickness definitions. Each Get call returns a struct by value and each Set
 * call takes one by reference marked [In]. A caller therefore edits its own copy and then writes
 * it back with the matching Set call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// The vtable slots follow the order of the methods declared below, after the IUnknown slots.
    /// Moving, adding or removing a declaration makes calls land on the wrong native entry.
    /// </summary>
    [ComImport]
    [Guid("7C7D3A67-9107-4A7B-943C-E622DD855468")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITrajectorySurface : ISurface
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Surface GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref Surface Surface);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceGrid GetGrid();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGrid([In] ref SurfaceGrid Grid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceAxes GetInputAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInputAxes([In] ref SurfaceAxes Axes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        SurfaceAxes GetResultAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetResultAxes([In] ref SurfaceAxes Axes);

        /// <summary>
        /// The point is passed by reference, and the result comes back as a COM interface pointer
        /// wrapped in a runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICoordinateSystem GetLocalCoordinateSystem([In] ref Point3D Point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVariableThickness GetVariableThickness();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOrthotropicThickness GetOrthotropicThickness();

        /// <summary>
        /// GetExtraData and SetExtraData exchange a TrajectorySurface struct, kept apart from the
        /// Surface struct handled by GetData and SetData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        TrajectorySurface GetExtraData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraData([In] ref TrajectorySurface Surface);
    }
}
