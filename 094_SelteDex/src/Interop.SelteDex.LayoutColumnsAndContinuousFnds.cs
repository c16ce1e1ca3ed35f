/*
 * Declares COM-imported dual interfaces that let managed code reach a native object model of
 * layout columns and continuous foundations and their collections. Each collection interface
 * returns item interfaces either by position or by the identifier that each item reports in its
 * lUID property, and it also creates and deletes items; the item interfaces read and write
 * geometry and attributes. Every method and accessor is InternalCall with runtime code type, so no
 * managed body exists and calls pass through the runtime-callable wrapper to the native object.
 * Clients can bind early through the vtable, whose slots follow declaration order, or late through
 * IDispatch using the DispId values.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Item interface for one layout column. The Guid is the interface identifier that the runtime
    /// requests with QueryInterface, so it has to match the native definition. No method here
    /// carries PreserveSig, so a failing HRESULT is raised as a COMException, and an int return
    /// value is the native retval, not a status code.
    /// </summary>
    [ComImport, Guid("99B02BAB-CE9C-4B55-8AE4-74F2623E1F61"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayoutColumn
    {
        /// <summary>
        /// The native interface pointer is returned as an IColumns wrapped by the runtime.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IColumns GetAssociatedStoryColumns();
        /// <summary>
        /// Writes one X and Y plus two Z offsets through out parameters. SetLayoutCoordinates takes
        /// the same four values in the same order, so a value read here can be written back
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        int GetLayoutCoordinates(out double pdX, out double pdY, out double pdZ1Offset, out double pdZ2Offset);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int SetLayoutCoordinates([In] double dX, [In] double dY, [In] double dZ1Offset, [In] double dZ2Offset);
        
        /// <summary>
        /// The enum travels as its underlying integer, so the managed enum values have to match the
        /// native ones.
        /// </summary>
        [DispId(4)]
        EMATERIALTYPES eMaterial { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] set; }
        
        [DispId(5)]
        double dOrientation { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(6)]
        EFRAMETYPE eFramingType { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        
        [DispId(7)]
        int lLabel { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        [DispId(8)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] get; }
        
        [DispId(9)]
        int lMaterialID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] get; }
        
        /// <summary>
        /// Only a setter is exposed, so the frame number cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(10)]
        int lFrameNumber { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        
        [DispId(11)]
        int lSectionID { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] set; }
        
        [DispId(12)]
        int bTorFixedTop { [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(13)]
        int bTorFixedBot { [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [param: In] set; }
        
        [DispId(14)]
        int bMinAxisBendFixedTop { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(14)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(15)]
        int bMinAxisBendFixedBot { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(15)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// 0x10 is 16, so the ids continue without a gap from DispId 15 above; the hex and decimal
        /// forms are mixed through this interface but stay in sequence.
        /// </summary>
        [DispId(0x10)]
        int bMajAxisBendFixedTop { [DispId(0x10)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)] get; }
        
        [DispId(0x11)]
        int bMajAxisBendFixedBot { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x11)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// The marshaller converts between a managed string and a BSTR in both directions.
        /// </summary>
        [DispId(0x12)]
        string strSectionLabel { [DispId(0x12)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// Two-endpoint form of GetLayoutCoordinates that returns void, so failures arrive only as
        /// exceptions. The arguments group each endpoint as X, Y, then its Z offset.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLayoutCoordinates2(out double pdX1, out double pdY1, out double pdZ1Offset, out double pdX2, out double pdY2, out double pdZ2Offset);
        /// <summary>
        /// DispId 20 is 0x14, which sits between 0x13 and 0x15. The argument order matches
        /// GetLayoutCoordinates2, so values read there can be passed here directly.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLayoutCoordinates2([In] double dX1, [In] double dY1, [In] double dZ1Offset, [In] double dX2, [In] double dY2, [In] double dZ2Offset);
        
        [DispId(0x15)]
        int bDblAngleLLBacktoBack { [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)] [param: In] set; }
        
        [DispId(0x16)]
        int bDblAngleSnugTightBolt { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)] [param: In] set; }
        
        [DispId(0x17)]
        double dDblAngleBackSpacing { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x17)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(0x18)]
        int bSglAngleMirrored { [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)] set; }
        
        [DispId(0x19)]
        int bHanger { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)] get; [DispId(0x19)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(0x1a)]
        ESTEEL_SEC eOptimizeShape { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)] set; }
    }

    /// <summary>
    /// Collection interface for layout columns. It offers lookup by position and by identifier,
    /// plus creation, deletion and filtering.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsDual), ComImport, Guid("02BBD643-4C8C-4A1C-B19B-7C4EAAE3B53E")]
    public interface ILayoutColumns
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();
        /// <summary>
        /// Looks up by position, unlike Get, which looks up by identifier.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ILayoutColumn GetAt([In] int lIndex);
        /// <summary>
        /// Takes the same identifier that ILayoutColumn.lUID returns and that Delete accepts.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ILayoutColumn Get([In] int lUID);
        /// <summary>
        /// Creates a column from a single X and Y with two Z offsets, the same layout that
        /// SetLayoutCoordinates uses. It returns the new item's interface.
        /// </summary>
        [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ILayoutColumn Add([In] EMATERIALTYPES eMat, [In] double dX, [In] double dY, [In] double dZ1Offset, [In] double dZ2Offset);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        int Delete([In] int lUID);
        /// <summary>
        /// The criteria object is marshalled as a VARIANT, so any value convertible to a VARIANT
        /// passes. The native side interprets it together with eFilter.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Filter([In] EColumnFilter eFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        /// <summary>
        /// This order is not the order used by SetLayoutCoordinates2: both X/Y pairs come first and
        /// both Z offsets come last. For example, to re-create a column read with
        /// GetLayoutCoordinates2 as (x1,y1,z1,x2,y2,z2), pass (eMat,x1,y1,x2,y2,z1,z2).
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        ILayoutColumn Add2([In] EMATERIALTYPES eMat, [In] double dX1, [In] double dY1, [In] double dX2, [In] double dY2, [In] double dZ1Offset, [In] double dZ2Offset);
        /// <summary>
        /// Takes the same arguments in the same order as Add2, plus bHanger, which matches the
        /// bHanger property on the item.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ILayoutColumn Add3([In] EMATERIALTYPES eMat, [In] double dX1, [In] double dY1, [In] double dX2, [In] double dY2, [In] double dZ1Offset, [In] double dZ2Offset, [In] int bHanger);
    }

    /// <summary>
    /// Item interface for one continuous foundation. It uses the same dual, no-PreserveSig
    /// marshalling as ILayoutColumn.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("8A70909F-E870-46A5-A2F9-6D168E479D54"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayoutContinuousFnd
    {
        /// <summary>
        /// The native interface pointer is returned as an IContinuousFnd wrapped by the runtime.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        IContinuousFnd GetContinuousFnd();
        /// <summary>
        /// Writes the start and end X and Y and a single Z offset, unlike the column's two offsets.
        /// SetLayoutCoordinates takes the same five values in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        int GetLayoutCoordinates(out double pdStartX, out double pdStartY, out double pdEndX, out double pdEndY, out double pdZOffset);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetLayoutCoordinates([In] double dStartX, [In] double dStartY, [In] double dEndX, [In] double dEndY, [In] double dZOffset);
        
        [DispId(4)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; }
        
        [DispId(5)]
        int lMaterialID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] get; }
        
        [DispId(6)]
        int lLabel { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        [DispId(7)]
        double dLeft { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(7)] [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(8)]
        double dRight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] get; [param: In] [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(9)]
        double dTop { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] set; }
        
        [DispId(10)]
        double dBottom { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        [DispId(11)]
        double dThickness { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] get; [param: In] [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// Read-only here, whereas ILayoutColumn.dOrientation can also be set.
        /// </summary>
        [DispId(12)]
        double dOrientation { [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        /// <summary>
        /// Read-only; this interface has no setter for it.
        /// </summary>
        [DispId(13)]
        int bDimensionsFromDesign { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] get; }
        
        /// <summary>
        /// The struct is the native retval and is copied by the marshaller into the managed
        /// SFND_CONT_REINF value, so changing the returned copy does not change the foundation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        SFND_CONT_REINF GetReinforcement();
        /// <summary>
        /// Returned by value in the same way as GetReinforcement.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SFND_REINF_OTHER_DATA GetReinforcementOtherData();
    }

    /// <summary>
    /// Collection interface for continuous foundations. Compared with ILayoutColumns, it has no
    /// Filter and only one Add form.
    /// </summary>
    [Guid("37AD8B31-820E-4846-9FBF-5EF4014C476B"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ILayoutContinuousFnds
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        int GetCount();
        /// <summary>
        /// Looks up by position, as ILayoutColumns.GetAt does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutContinuousFnd GetAt([In] int lIndex);
        /// <summary>
        /// Takes the identifier reported by ILayoutContinuousFnd.lUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutContinuousFnd Get([In] int lUID);
        /// <summary>
        /// The arguments are in the same order as ILayoutContinuousFnd.SetLayoutCoordinates, so
        /// coordinates read from one foundation can create another directly.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutContinuousFnd Add([In] double dStartX, [In] double dStartY, [In] double dEndX, [In] double dEndY, [In] double dZOffset);
        /// <summary>
        /// Deletes by identifier, not by position; the int result is the native retval, and
        /// failures surface as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        int Delete([In] int lUID);
    }
}
