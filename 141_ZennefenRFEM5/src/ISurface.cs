using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "Surface" object.
    /// </summary>
    [ComImport, Guid("E1482CD1-FB1D-478B-B06F-C70CC8A5BE78")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISurface
    {
        /// <summary>
        /// Gets basic parameters of surface.
        /// </summary>
        /// <returns>Surface</returns>
        Surface
        GetData();

        /// <summary>
        /// Sets basic parameters of surface.
        /// </summary>
        /// <param name="Surface">Surface data structure</param>
        void
        SetData(
            [In]  ref Surface Surface);

        /// <summary>
        /// Deletes current full surface calculation model.
        /// </summary>
        void
        Delete();

        /// <summary>
        /// Gets grid parameters of surface.
        /// </summary>
        /// <returns>SurfaceGrid</returns>
        SurfaceGrid
        GetGrid();

        /// <summary>
        /// Sets grid parameters of surface.
        /// </summary>
        /// <param name="Grid">SurfaceGrid data structure</param>
        void
        SetGrid(
            [In] ref SurfaceGrid Grid);

        /// <summary>
        /// Gets input axes parameters of surface.
        /// </summary>
        /// <returns>SurfaceAxes</returns>
        SurfaceAxes
        GetInputAxes();

        /// <summary>
        /// Sets input axes parameters of surface.
        /// </summary>
        /// <param name="Axes">SurfaceAxes data structure</param>
        void
        SetInputAxes(
            [In] ref SurfaceAxes Axes);

        /// <summary>
        /// Gets result axes parameters of surface.
        /// </summary>
        /// <returns>SurfaceAxes</returns>
        SurfaceAxes
        GetResultAxes();

        /// <summary>
        /// Sets result axes parameters of surface.
        /// </summary>
        /// <param name="Axes">SurfaceAxes data structure</param>
        void
        SetResultAxes(
            [In] ref SurfaceAxes Axes);

        /// <summary>
        /// Gets interface object for local coordinate system of surface.
        /// </summary>
        /// <param name="Point">
        /// Point3D data structure of normalized point on surface.
        /// It is assumed local z-axis in the selection point.
        /// If point isn't on surface the point will be projector to the surface automatically.
        /// </param>
        /// <returns>ICoordinateSystem interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        ICoordinateSystem
        GetLocalCoordinateSystem(
            [In] ref Point3D Point);

        /// <summary>
        /// Gets variable thickness object of surface.
        /// </summary>
        /// <returns>IVariableThickness interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        IVariableThickness
        GetVariableThickness();

        /// <summary>
        /// Gets orthotropic thickness object of surface.
        /// </summary>
        /// <returns>IOrthotropicThickness interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        IOrthotropicThickness
        GetOrthotropicThickness();
    }
}
