namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares the COM dual interface for one horizontal brace. It exposes read-only id, label,
    /// story, material kind and material id, plus its end points. Settable members cover section,
    /// end-fixity flags, angle options, unbraced lengths, frame, bracing and stage numbers, and
    /// named-property lookups. Each accessor is InternalCall, so reads and writes go straight to
    /// the COM object. The matching DispId on each property and its accessors keeps early-bound and
    /// IDispatch callers on the same member. The Guid must match the object's interface id, and
    /// declaration order sets vtable slots, so members must not be reordered.
    /// </summary>
    [Guid("7F4B6FD1-DBF8-436A-B94F-16CF526EE0CC"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHorizBrace {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        int GetEndCoordinates([In, Out] ref SCoordinate pStartPoint, [In, Out] ref SCoordinate pEndPoint);
        [DispId(3)]
        EMATERIALTYPES eMaterial { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        int lMaterialID { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        int lLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        string strSectionLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        int bTorFixedStart { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        [DispId(8)]
        int bTorFixedEnd { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        int bMinAxisBendFixedStart { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
        [DispId(10)]
        int bMinAxisBendFixedEnd { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] set; }
        /// <summary>
        /// Dispatch ids jump from 10 to 12 here, so an id cannot be inferred from member position
        /// and late-bound callers must use the value in the attribute.
        /// </summary>
        [DispId(12)]
        int bMajAxisBendFixedStart { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(13)]
        int bMajAxisBendFixedEnd { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(14)]
        ETensionCompressionMemType eAnalysisType { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(15)]
        int bDblAngleLLBacktoBack { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Ids from here on are mostly written in hex: 0x10 is 16, continuing from 15 above, and
        /// 0x13 below is 19.
        /// </summary>
        [DispId(0x10)]
        int bDblAngleSnugTightBolt { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x11)]
        int bSglAngleLLHorizontal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [param: In] set; }
        [DispId(0x12)]
        double dDblAngleBackSpacing { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] [param: In] set; }
        [DispId(0x13)]
        int lSectionID { [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// DispId(20) is decimal but equals 0x14, so it sits between 0x13 and 0x15 in the sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperties GetProperties([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
        /// <summary>
        /// The property name goes in as a BSTR and one IProperty comes back, while GetProperties
        /// above returns an IProperties set for a custom-properties string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperty GetProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName);
        /// <summary>
        /// Declared as int, while the axial and flexural unbraced lengths that follow are double.
        /// </summary>
        [DispId(0x16)]
        int lUnbracedLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [param: In] set; }
        [DispId(0x17)]
        double dUnbracedLengthAxialLX { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In] set; }
        [DispId(0x18)]
        double dUnbracedLengthAxialLY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [param: In] set; }
        [DispId(0x19)]
        double dUnbracedLengthFlexLY { [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x1a)]
        int lFrameNumber { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] [param: In] set; }
        [DispId(0x1b)]
        int lFlangeBracing { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] [param: In] set; }
        [DispId(0x1c)]
        int lStageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] [param: In] set; }
        /// <summary>
        /// Like lUID, this is getter-only, so the story id can be read but not changed through this
        /// interface.
        /// </summary>
        [DispId(0x1d)]
        int lStoryID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] get; }
    }
}
