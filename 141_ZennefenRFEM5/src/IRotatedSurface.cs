using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "RotatedSurface" object.
    /// </summary>
    [ComImport, Guid("F4808058-5222-4CCE-BA2D-F51F708582F2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRotatedSurface : ISurface
    {
        /// <summary>
        /// Gets basic parameters of rotated surface.
        /// </summary>
        /// <returns>Surface</returns>
        new
        Surface
        GetData();

        /// <summary>
        /// Sets basic parameters of rotated surface.
        /// </summary>
        /// <param name="Surface">Surface data structure</param>
        new
        void
        SetData(
            [In]  ref Surface Surface);

        /// <summary>
        /// Deletes current full surface calculation model.
        /// </summary>
        new
        void
        Delete();

        /// <summary>
        /// Gets grid parameters of rotated surface.
        /// </summary>
        /// <returns>SurfaceGrid</returns>
        new
        SurfaceGrid
        GetGrid();

        /// <summary>
        /// Sets grid parameters of rotated surface.
        /// </summary>
        /// <param name="Grid">SurfaceGrid data structure</param>
        new
        void
        SetGrid(
            [In] ref SurfaceGrid Grid);

        /// <summary>
        /// Gets input axes parameters of rotated surface.
        /// </summary>
        /// <returns>SurfaceAxes</returns>
        new
        SurfaceAxes
        GetInputAxes();

        /// <summary>
        /// Sets input axes parameters of rotated surface.
        /// </summary>
        /// <param name="Axes">SurfaceAxes data structure</param>
        new
        void
        SetInputAxes(
            [In] ref SurfaceAxes Axes);

        /// <summary>
        /// Gets result axes parameters of rotated surface.
        /// </summary>
        /// <returns>SurfaceAxes</returns>
        new
        SurfaceAxes
        GetResultAxes();

        /// <summary>
        /// Sets result axes parameters of rotated surface.
        /// </summary>
        /// <param name="Axes">SurfaceAxes data structure</param>
        new
        void
        SetResultAxes(
            [In] ref SurfaceAxes Axes);

        /// <summary>
        /// Gets interface object for local coordinate system of rotated surface.
        /// </summary>
        /// <param name="Point">
        /// Point3D data structure of normalized point on surface.
        /// It is assumed local z-axis in the selection point.
        /// If point isn't on surface the point will be projector to the surface automatically.
        /// </param>
        /// <returns>ICoordinateSystem interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        new
        ICoordinateSystem
        GetLocalCoordinateSystem(
            [In] ref Point3D Point);

        /// <summary>
        /// Gets variable thickness object of surface.
        /// </summary>
        /// <returns>IVariableThickness interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        new
        IVariableThickness
        GetVariableThickness();

        /// <summary>
        /// Gets orthotropic thickness object of surface.
        /// </summary>
        /// <returns>IOrthotropicThickness interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        new
        IOrthotropicThickness
        GetOrthotropicThickness();

        /// <summary>
        /// Gets object for extended data of rotated surface.
        /// </summary>
        /// <returns>RotatedSurface data structure</returns>
        RotatedSurface
        GetExtraData();

        /// <summary>
        /// Sets object for extended data of rotated surface.
        /// </summary>
        /// <param name="Surface">RotatedSurface data structure</param>
        void
        SetExtraData(
            [In] ref RotatedSurface Surface);
    }
}
