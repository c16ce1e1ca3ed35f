/*
 * Declares managed COM interop views of objects owned by an external COM server: a vertical brace
 * collection, a wall with its geometry, material, analysis and result members, and wall bar
 * layouts with their bar patterns and pattern templates. Each interface is ComImport with a fixed
 * Guid, so the runtime maps casts and calls onto the server's interfaces through runtime callable
 * wrappers instead of any managed implementation. Objects are reached by returning one another: a
 * layout hands out its patterns and its panel, a pattern hands out its template, and a template
 * hands out pattern collections. No state is kept on the managed side; every member forwards to
 * the server.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType marks the interface dual and dispatchable, and with no InterfaceType attribute
    /// the runtime treats it as dual, so calls go through the vtable. Member declaration order
    /// therefore fixes the slot each call lands in, and inserting, removing or reordering members
    /// here would send calls to the wrong server method.
    /// </summary>
    [ComImport, Guid("511FB6E4-241D-4E1D-89B7-FDE7DE20BFF1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IVerticalBraces
    {
        /// <summary>
        /// Without PreserveSig the runtime treats each method as returning an HRESULT: a failure
        /// code is thrown as an exception, and the int seen here is the server's out value, not a
        /// status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerticalBrace GetAt([In] int lIndex);
        /// <summary>
        /// Looks up by lUID, unlike GetAt above, which takes lIndex; the two arguments are not
        /// interchangeable.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerticalBrace Get([In] int lUID);
        /// <summary>
        /// Both end points are given as a story ID, plan X and Y, and a Z offset, top first then
        /// bottom. Arguments bind by position only, so their order must match the server signature
        /// exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerticalBrace Add([In] EMATERIALTYPES eMat, [In] int lTopStoryID, [In] double dTopX, [In] double dTopY, [In] double dTopZOffset, [In] int lBotStoryID, [In] double dBOtx, [In] double dBotY, [In] double dBotZOffset);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        int Delete([In] int lUID);
        /// <summary>
        /// The criteria object is marshaled as a VARIANT, so any value the runtime can convert to
        /// one is accepted on this side; what each filter kind needs is decided by the server.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In] EVerticalBraceFilter eVertBraceFilter, [MarshalAs(UnmanagedType.Struct), In] object varFilterCriteria);
        /// <summary>
        /// The string crosses as a BSTR that the marshaler allocates for the call and frees
        /// afterward.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPropertyDefinitions GetPropertyDefinitions([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }

    /// <summary>
    /// 0x1040 is FDispatchable | FDual written as a number, the same pair IVerticalBraces spells
    /// out by name. Like every interface here, its member order is its vtable layout.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("CB788257-E3C7-47E4-BD21-361F59EA4759")]
    public interface IWall
    {
        /// <summary>
        /// All four points are passed by reference in both directions, so callers supply
        /// initialized SCoordinate values and read the results back from the same variables after
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetEndCoordinates([In, Out] ref SCoordinate pTopStartPoint, [In, Out] ref SCoordinate pTopEndPoint, [In, Out] ref SCoordinate pBotStartPoint, [In, Out] ref SCoordinate pBotEndPoint);
        /// <summary>
        /// Each get or set accessor is its own vtable slot in declaration order, so adding a setter
        /// to a read-only property such as this one would shift every later member.
        /// </summary>
        [DispId(2)]
        int lUID { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        EMATERIALTYPES eMaterial { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        int lLabel { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        int lFrameNumber { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        EFRAMETYPE eFramingType { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(7)]
        double dThickness { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)]
        int lMaterialID { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(9)]
        double dCrackedFactor { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        double dStartZBotOffset { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        double dEndZBotOffset { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallOpenings GetRawOpenings();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFinalWallOpenings GetFinalOpenings();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallSectionCuts GetRawSectionCuts();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperties GetProperties([MarshalAs(UnmanagedType.BStr), In] string strCustomProps);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperty GetProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPointLoads GetNodeForcesAtEdge([In] EAnalysisResultType eAnalysisType, [In] int lAnalysisLoadCaseID, [In] EEdge edge);
        /// <summary>
        /// The SCoordinate struct comes back by value as the server's out value; the load
        /// combination is passed as the interface pointer behind its managed wrapper.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        SCoordinate GetDisplacementForLoadCombo([In, MarshalAs(UnmanagedType.Interface)] ILoadCombination pILoadCombination);
        [DispId(0x13)]
        int lDxfElevNumber { [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// bTopOfStory is a plain int, not bool, so it crosses as a 32-bit integer and callers pass
        /// integer values.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        SCoordinate GetTotalDisplacementForLoadCombo([In, MarshalAs(UnmanagedType.Interface)] ILoadCombination pILoadCombination, [In] int bTopOfStory);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallFEs GetWallFEs([In] EAnalysisResultType eAnalysisType);
        /// <summary>
        /// eSharingLoadType is typed int rather than an enum, so any integer can be assigned from
        /// managed code without a cast.
        /// </summary>
        [DispId(0x16)]
        int eSharingLoadType { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x17)]
        double dCrackedFactorBending { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x18)]
        int lWallGroupNumber { [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x19)]
        int lStageNumber { [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The line is given as six separate doubles: X, Y and Z of the first point, then of the
        /// second.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStressesAtPoints GetStressesAlongLine([In] int lLoadCaseUID, [In] double dX1, [In] double dY1, [In] double dZ1, [In] double dX2, [In] double dY2, [In] double dZ2);
        [DispId(0x1b)]
        int lMaterialModel { [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1c)]
        int lWallType { [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1d)]
        int bIEndGap { [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(30)]
        int bJEndGap { [DispId(30), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] set; }
        [DispId(0x1f)]
        int lEccentricity { [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x20)]
        double dEccDistance { [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x21)]
        EWallFaceExposure ePrimaryFaceExposure { [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x22)]
        EWallFaceExposure eSecondaryFaceExposure { [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x23)]
        int lStoryID { [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// 0x10c0 adds FNonExtensible to the dual and dispatchable flags, marking the members listed
    /// here as the whole dispatch surface of the interface.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("2C5ABB2A-1703-416D-8990-1F02A7C02879")]
    public interface IWallBarLayout
    {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarSets GetWallBarSets();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarPattern GetHorizBarPattern();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarPattern GetVertBarPattern();
        /// <summary>
        /// bUserDef is an int flag, matching the bUserDefinedBars argument of IWallBarLayouts.Add,
        /// and can still be read and written after the layout exists.
        /// </summary>
        [DispId(5)]
        int bUserDef { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Leads back from a layout to its panel, the reverse direction of the bar set and pattern
        /// getters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanel GetMyWallPanel();
    }

    [ComImport, Guid("58B030E6-841A-4CF3-B7B3-509D02915ED8"), TypeLibType((short) 0x10c0)]
    public interface IWallBarLayouts
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarLayout GetAt([In] int lIndex);
        /// <summary>
        /// Takes lReferenceID, while GetAt takes a position, so a value from one lookup does not
        /// work for the other.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarLayout Get([In] int lReferenceID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarLayout Add([In] int lHorizBarPatternID, [In] int lVertBarPatternID, [In] int bUserDefinedBars);
        /// <summary>
        /// Delete and Clear return void, so nothing comes back once the HRESULT is checked; a
        /// failed call shows up only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Delete([In] int lWallBarLayoutID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Clear();
    }

    [ComImport, Guid("818EA907-A7C9-4A06-BF48-A7DAF5F6F03A"), TypeLibType((short) 0x10c0)]
    public interface IWallBarPattern
    {
        [DispId(1)]
        int lUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        int lBarPatternTemplateID { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The returned BSTR is converted to a managed string and freed by the marshaler.
        /// </summary>
        [DispId(3)]
        string strBarSize { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        double dDiameter { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        double dSpacing { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        /// <summary>
        /// The declared return type is WallBarPatternTemplate, not the IWallBarPatternTemplate
        /// interface below, and the server's pointer is marshaled as an interface and wrapped for
        /// managed use.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WallBarPatternTemplate GetMyWallPatternTemplate();
    }

    /// <summary>
    /// Exposes the vertical and horizontal pattern collections through two getters, so code can go
    /// from a pattern up to its template and back down to the pattern collections.
    /// </summary>
    [ComImport, Guid("B732D988-9086-40FD-915B-1AE53C1406BA"), TypeLibType((short) 0x10c0)]
    public interface IWallBarPatternTemplate
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarPatterns GetVerticalBarPatterns();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarPatterns GetHorizontalBarPatterns();
    }
}
