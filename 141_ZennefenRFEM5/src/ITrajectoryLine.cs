using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "TrajectoryLine" object.
    /// </summary>
    [ComImport, Guid("15E3EA66-E44B-4CFB-B146-47E1C0EEA937")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITrajectoryLine : ILine
    {
        /// <summary>
        /// Gets basic parameters of trajectory line.
        /// </summary>
        /// <returns>Line</returns>
        new
        Line
        GetData();

        /// <summary>
        /// Sets basic parameters of line.
        /// </summary>
        /// <param name="Line">Line data structure</param>
        new
        void
        SetData(
            [In]  ref Line Line);

        /// <summary>
        /// Deletes current trajectory line.
        /// </summary>
        new
        void
        Delete();

        /// <summary>
        /// Gets interface object for local coordinate system of trajectory line.
        /// </summary>
        /// <param name="Param">
        /// Normalized parameter assumed local z-axis in the selection point
        /// </param>
        /// <returns>ICoordinateSystem interface</returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        new
        ICoordinateSystem
        GetLocalCoordinateSystem(
            [In] double Param);

        /// <summary>
        /// Gets trajectory line global point for normalized parameter.
        /// </summary>
        /// <param name="Param">Normalized parameter</param>
        /// <returns>Point3D</returns>
        new
        Point3D
        GetPointOnLine(
            [In] double Param);

        /// <summary>
        /// Gets trajectory line specific parameters.
        /// </summary>
        /// <returns>TrajectoryLine data structure</returns>
        TrajectoryLine
        GetExtraData();

        /// <summary>
        /// Sets trajectory line specific parameters.
        /// </summary>
        /// <param name="Line">TrajectoryLine data structure</param>
        void
        SetExtraData(
            [In]  ref TrajectoryLine Line);
    }
}
