/*
 * Exposes a B-spline surface through COM. It reads and writes the general surface record, its
 * grid, its input and result axes, and its B-spline extra data. It also returns coordinate system
 * and thickness interfaces. Vtable slots follow declaration order here, so the general surface
 * members fill the leading slots and the extra data pair comes last.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Interface Zennefen.RFEM5.IBSplineSurface
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0C9574D3-2DAB-4D28-9B1C-57E9617B3FB4")]
    [ComImport]
    public interface IBSplineSurface : Zennefen.RFEM5.ISurface
    {
        
        /// <summary>
        /// Returns the general Surface record, not the B-spline record, which comes from
        /// GetExtraData.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.Surface GetData();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData(
                    [In()]
                    ref Zennefen.RFEM5.Surface Surface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.SurfaceGrid GetGrid();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetGrid(
                    [In()]
                    ref Zennefen.RFEM5.SurfaceGrid Grid);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.SurfaceAxes GetInputAxes();
        
        /// <summary>
        /// Input and result axes share the SurfaceAxes type but are set through separate methods.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetInputAxes(
                    [In()]
                    ref Zennefen.RFEM5.SurfaceAxes Axes);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.SurfaceAxes GetResultAxes();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetResultAxes(
                    [In()]
                    ref Zennefen.RFEM5.SurfaceAxes Axes);
        
        /// <summary>
        /// The point is passed by reference for lookup, and the returned coordinate system arrives
        /// as a COM interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.ICoordinateSystem GetLocalCoordinateSystem(
                    [In()]
                    ref Zennefen.RFEM5.Point3D Point);
        
        /// <summary>
        /// Returns a separate interface object for variable thickness rather than a record.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IVariableThickness GetVariableThickness();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IOrthotropicThickness GetOrthotropicThickness();

        /// <summary>
        /// GetExtraData and SetExtraData hold the last two slots, so adding members in front of
        /// them would shift their bindings.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.BSplineSurface GetExtraData();

        /// <summary>
        /// [In] ref sends the B-spline record one way, so changes made by the callee are not copied
        /// back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetExtraData(
                    [In()]
                    ref Zennefen.RFEM5.BSplineSurface Surface);
    }
}
