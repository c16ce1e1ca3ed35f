/*
 * Wraps a component surface, an ISurface that carries extra ComponentSurface data. Its ISurface
 * methods are declared again with new, so they fill the vtable slots ahead of GetExtraData and
 * SetExtraData.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// The new redeclarations must match ISurface's order and signatures exactly. Any mismatch
    /// would shift the extra-data methods into the wrong slots.
    /// </summary>
    [Guid("031F0A06-0127-4E2F-9367-F5BB3853CCEE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IComponentSurface : ISurface
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        new Surface GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetData(
            [In] ref Surface Surface);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new SurfaceGrid GetGrid();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetGrid(
            [In] ref SurfaceGrid Grid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new SurfaceAxes GetInputAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetInputAxes(
            [In] ref SurfaceAxes Axes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new SurfaceAxes GetResultAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetResultAxes(
            [In] ref SurfaceAxes Axes);

        /// <summary>
        /// The local coordinate system is requested for a given point, which is passed by reference
        /// and marshalled in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ICoordinateSystem GetLocalCoordinateSystem(
            [In] ref Point3D Point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IVariableThickness GetVariableThickness();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IOrthotropicThickness GetOrthotropicThickness();

        /// <summary>
        /// GetExtraData and SetExtraData exchange the ComponentSurface part, apart from the base
        /// Surface data handled by GetData and SetData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ComponentSurface GetExtraData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraData(
            [In] ref ComponentSurface Surface);
    }
}
