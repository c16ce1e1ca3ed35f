namespace SelteDex
{
    #region IConcSectProp Interface
    /// <summary>
    /// This interface defines properties for concrete section properties.
    /// </summary>
    [System.Runtime.InteropServices.Guid("92E611EB-E376-459C-ACF3-8097F856948E")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport]
    public interface IConcSectProp {
        /// <summary>
        /// This property is a unique section property ID for built-in and custom properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int lUID { [System.Runtime.InteropServices.DispId(1)]get; }
        /// <summary>
        /// This property is a read-only enumeraton for identifying the shape of a section.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        SelteDex.ECONC_OTHER_SEC eShape { [System.Runtime.InteropServices.DispId(2)]get; }
        /// <summary>
        /// This property indicates the unique member type for this section.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        SelteDex.EUniqueMemberTypeID eMemType { [System.Runtime.InteropServices.DispId(3)]get; }
        /// <summary>
        /// This property allows you to store a label to identify the section definition. This label does not need to be unique.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        string strLabel { [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get; [System.Runtime.InteropServices.DispId(4)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }
        /// <summary>
        /// This property indicates sectional 'depth' when shape is rectangular, tee,
        /// ell, channel or wide flange. This property is null when the shape is round.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        double dDepth { [System.Runtime.InteropServices.DispId(5)]get; [System.Runtime.InteropServices.DispId(5)]set; }
        /// <summary>
        /// This property indicates the width of the web.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        double dWebWidth { [System.Runtime.InteropServices.DispId(6)]get; [System.Runtime.InteropServices.DispId(6)]set; }
        /// <summary>
        /// This property indicates the diameter when the sectional shape is round. When
        /// sectional shape is not round, this property returns a null value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        double dDiameter { [System.Runtime.InteropServices.DispId(7)]get; [System.Runtime.InteropServices.DispId(7)]set; }
        /// <summary>
        /// This property indicates the left overhang of the flange. Flange overhang is
        /// the horizontal distance measured from the left edge of the web to the left
        /// edge of the flange. This property is null when the sectional shape is not a tee,
        /// ell, channel or wide flange.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        double dFlangeOverhangLeft { [System.Runtime.InteropServices.DispId(8)]get; [System.Runtime.InteropServices.DispId(8)]set; }
        /// <summary>
        /// This property indicates the right overhang of the flange sectional shape is
        /// a tee, ell, or wide flange. Flange overhang is the horizontal distance measured
        /// from the right edge of the web to the right edge of the flange. This property
        /// is null when the sectional shape is not a tee, ell, channel or wide flange.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        double dFlangeOverhangRight { [System.Runtime.InteropServices.DispId(9)]get; [System.Runtime.InteropServices.DispId(9)]set; }
        /// <summary>
        /// This property indicates the left thickness of the flange and is measured
        /// vertically from the top or bottom edge to the top or bottom edge of the flange
        /// at the web. This property is null when the sectional shape is not a tee, ell,
        /// channel or wide flange.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        double dFlangeThickLeft { [System.Runtime.InteropServices.DispId(10)]get; [System.Runtime.InteropServices.DispId(10)]set; }
        /// <summary>
        /// This property indicates the right thickness of the flange and is measured
        /// vertically from the top or bottom edge to the top or bottom edge of the flange
        /// at the web.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        double dFlangeThickRight { [System.Runtime.InteropServices.DispId(11)]get; [System.Runtime.InteropServices.DispId(11)]set; }
        /// <summary>
        /// This property indicates the moment of inertia modifier '(I)' used when performing
        /// linear or non-linear analysis. This property is null when the sectional shape
        /// is round.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        double dCrackedFactor { [System.Runtime.InteropServices.DispId(12)]get; [System.Runtime.InteropServices.DispId(12)]set; }
        /// <summary>
        /// This method retrieves the properties named in a semicolon-delimited list of
        /// custom properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        SelteDex.IProperties GetProperties([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string strCustomProps);
        /// <summary>
        /// This method retrieves a property by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        SelteDex.IProperty GetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstrPropName);
        /// <summary>
        /// This property indicates the axial moment of inertia modifier (I) used when
        /// performing linear or non-linear analysis. This property is null when the sectional
        /// shape is round.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        double dCrackedAxialFactor { [System.Runtime.InteropServices.DispId(15)]get; [System.Runtime.InteropServices.DispId(15)]set; }
        /// <summary>
        /// This property indicates the moment of inertia torsion modifier (J) used when
        /// performing linear or non-linear analysis. This property is null when the sectional
        /// shape is round.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        double dCrackedTorsionFactor { [System.Runtime.InteropServices.DispId(16)]get; [System.Runtime.InteropServices.DispId(16)]set; }
    }
    #endregion

    #region IConcSectProps Interface
    /// <summary>
    /// This interface is a collection of concrete section properties.
    /// </summary>
    [System.Runtime.InteropServices.Guid("8DA44DEA-D188-4F6B-A213-C4CD5892B41A")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport]
    public interface IConcSectProps {
        /// <summary>
        /// This method returns the number of section properties in this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int GetCount();
        /// <summary>
        /// This method returns a concrete section property at a given index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        SelteDex.IConcSectProp GetAt(int lIndex);
        /// <summary>
        /// This method returns a given concrete section property in this collections
        /// based on its UID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        SelteDex.IConcSectProp Get(int lUID);
        /// <summary>
        /// This method adds a new Tee concrete section property to this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        SelteDex.IConcSectProp AddTee([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstName, double dFlangeLeftOverhang, double dFlangeRtOverhang, double dFlangeThick, double dTotalBeamDepth, double dWebWidth);
        /// <summary>
        /// This method adds a rectangular concrete section property to this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        SelteDex.IConcSectProp AddRect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstName, SelteDex.EUniqueMemberTypeID eMemType, double dTotalBeamDepth, double dWebWidth);
        /// <summary>
        /// This method adds a round concrete section property to this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        SelteDex.IConcSectProp AddRound([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string bstName, SelteDex.EUniqueMemberTypeID eMemType, double dDiameter);
        /// <summary>
        /// This method filters this collection of concrete section properties based
        /// on a filter option and criteria.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        int Filter(SelteDex.EConcSectPropsFilter EConcSectPropsFilter, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object varFilterCriteria);
        /// <summary>
        /// This method deletes a given concrete section property based on its UID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int Delete(int lUID);
        /// <summary>
        /// This method retrieves the property definitions named in a semicolon-delimited
        /// list of custom properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        SelteDex.IPropertyDefinitions GetPropertyDefinitions([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string strCustomProps);
    }
    #endregion

    #region IConcColModState2 Interface
    /// <summary>
    /// This interface is used to retrieve stored properties for a single concrete column model.
    /// </summary>
    [System.Runtime.InteropServices.Guid("68E7BBFC-35AB-4119-ACAF-679B267522E9")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport]
    public interface IConcColModState2 {
        /// <summary>
        /// 	This method retrieves a stored custom interface pointer by interface ID (IID).
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterfacePointer([System.Runtime.InteropServices.In]ref System.Guid riid);
        /// <summary>
        /// This method retrieves a stored IDispatch interface pointer by predefined PrinoLio
        /// interface ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([System.Runtime.InteropServices.In]SelteDex.EINTERFACES nInterface);
        /// <summary>
        /// This method resets the concrete column model state object and clears all
        ///stored variables and pointers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void Reset();
        /// <summary>
        /// This method retrieves whether or not to consider torsion when checking this model.
        /// <para>When set to True, ultimate torsion and shear capacities are calculated</para>
        /// <para>and verified. When set to False, torsion is not considered.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        void GetCheckTorsion([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]ref int pbCheckTorsion);
        /// <summary>
        /// This method stores whether or not to consider torsion when checking this model.
        /// <para>When set to True, ultimate torsion and shear capacities are calculated</para>
        /// <para>and verified. When set to False, torsion is not considered.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        void SetCheckTorsion([System.Runtime.InteropServices.In]int bCheckTorsion);
        /// <summary>
        /// This method retrieves whether or not to check the axial limit for this model.
        /// <para>When set to True, axial limit is calculated and verified.
        /// When set to False, axial limit is not considered.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        void GetCheckAxialLimit([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]ref int pbCheckAxial);
        /// <summary>
        /// This method stores whether or not to check the axial limit for this model.
        /// <para>When set to True, axial limit is calculated and verified.
        /// When set to False, axial limit is not considered.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        void SetCheckAxialLimit([System.Runtime.InteropServices.In]int bCheckAxial);
        /// <summary>
        /// This method sets the LOCKED schedule marks (Ax via AEnd and Ay via AStart) for a given member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int SetMemberScheduleMark([System.Runtime.InteropServices.In]int lColID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]ref SelteDex.SConcScheduleMark pColScheduleMark);
        /// <summary>
        /// This method gets the stored Ax via AEnd and Ay via AStart schedule marks for a given column member in
        /// this concrete column model state object, and returns an UNLOCKED value if the
        /// either schedule mark has been unlocked via the UI.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        int GetMemberScheduleMark([System.Runtime.InteropServices.In]int lColID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]ref SelteDex.SConcScheduleMark pColScheduleMark);
        /// <summary>
        /// This method gets the last model or UI error. Refer to RAM ConcreteColumn
        /// <para>	section code DLL errors table. Or, four-digit RAM Concrete Column UI errors:</para>
        /// <para>	1. Error Dialog Error Number - This number is printed on the error dialog box.</para>
        /// <para>	2. Locate Schedule - This causes the &quot;Locate Schedule&quot; on the error</para>
        /// <para>	dialog to be enabled/disabled.</para>
        /// <para>	3. Locate Column - This causes the &quot;Locate Column&quot; on the error dialog to</para>
        /// <para>	be enabled/disabled.</para>
        /// <para>	4. ESDM  - This may or may not be used. Currently it is only used to name</para>
        /// <para>	the Web Page in the help documentation when launched from the error message</para>
        /// <para>	dialog since some errors are common and need to be worded different for</para>
        /// <para>	ESDM.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        void GetLastError([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]ref string pbstrShortError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]ref string pbstrLongError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out]ref int plErrorID);
        /// <summary>
        /// This method sets the grav_from_torsion value in
        /// <para>storage (MEM_GRAV_FROM_TORS), then returns the result back to COM.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        int SetLatColGravForceSource(int lLatMemGravForceSource);
        /// <summary>
        /// This method gets the grav_from_torsion value from
        /// <para>storage (MEM_GRAV_FROM_TORS), then returns the result back to COM.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        int GetLatColGravForceSource(ref int plLatMemGravForceSource);
        /// <summary>
        /// This property stores or retrieves a reduction factor for column slenderness
        /// <para> (used for EC3/ENV structural code only)</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        int lSlendernessReductionFactor { [System.Runtime.InteropServices.DispId(13)]get; [System.Runtime.InteropServices.DispId(13)]set; }
    }
    #endregion

    #region IConcShearWallCriteria Interface
    /// <summary>
    /// This interface provides access to the default criteria used to check wall models of type CWALL in ESDM.
    /// </summary>
    [System.Runtime.InteropServices.Guid("52B5B068-19CF-4A43-9E2E-F976A5C51627")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport]
    public interface IConcShearWallCriteria {
        /// <summary>
        /// Defines the code to check the concrete walls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string strConcreteCode { [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get; [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }
        /// <summary>
        /// <para>Specifies whether automatic design of surface reinforcement panels will be</para>
        /// <para>performed on all the wall segments or none of them. Wall segments that are</para>
        /// <para>defined by the user will never have surface reinforcement added. Automatic designation</para>
        /// <para>of surface reinforcement panels is only available if the ACI 350, CSA A23.3-94</para>
        /// <para>or CSA A23.3-94 code tables are used.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement panels is</para>
        /// <para>performed on all the wall segments unless the panel is defined in an area</para>
        /// <para>reserved for boundary elements (if any) or an area already covered by user-defined</para>
        /// <para>surface reinforcement panels.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int bAutoGenSCPanelCutAtEnds { [System.Runtime.InteropServices.DispId(2)]get; [System.Runtime.InteropServices.DispId(2)]set; }
        /// <summary>
        /// Specifies the maximum horizontal spacing of the surface reinforcement panels.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        double dAutoGenSCHorizMaxSpacing { [System.Runtime.InteropServices.DispId(3)]get; [System.Runtime.InteropServices.DispId(3)]set; }
        /// <summary>
        /// Specifies the maximum vertical spacing of the surface reinforcement panels.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        double dAutoGenSCVertMaxSpacing { [System.Runtime.InteropServices.DispId(4)]get; [System.Runtime.InteropServices.DispId(4)]set; }
        /// <summary>
        /// Specifies the distance from the beginning and end of each the wall segment to
        /// the nearest surface reinforcement panel. This value represents the longest
        /// allowed distance and may be shortened in order to maintain the maximum surface
        /// reinforcement spacing previously set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        double dAutoGenSCEdgeOffset { [System.Runtime.InteropServices.DispId(5)]get; [System.Runtime.InteropServices.DispId(5)]set; }
        /// <summary>
        /// <para>Specifies whether the automatic design of surface reinforcement will be applied</para>
        /// <para>near the top of the wall segment. Surface reinforcement is usually not placed</para>
        /// <para>in areas where slab or beams connect to the wall.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement is applied</para>
        /// <para>near the top of the wall segment.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        int bAutoGenSCPanelCutAtTop { [System.Runtime.InteropServices.DispId(6)]get; [System.Runtime.InteropServices.DispId(6)]set; }
        /// <summary>
        /// <para>Specifies whether the automatic design of surface reinforcement will be</para>
        /// <para>applied near the bottom of the wall segment. Surface reinforcement is usually</para>
        /// <para>not placed in areas where slab or beams connect to the wall.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement is applied</para>
        /// <para>near the bottom of the wall segment.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        int bAutoGenSCPanelCutAtBtm { [System.Runtime.InteropServices.DispId(7)]get; [System.Runtime.InteropServices.DispId(7)]set; }
        /// <summary>
        /// <para>Specifies whether the automatic design of surface reinforcement will be</para>
        /// <para>applied on the sides of an opening. Surface reinforcement is usually not</para>
        /// <para>placed in areas where openings such as doors and windows are located.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement is applied</para>
        /// <para>on the sides of the opening.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int bAutoGenSCOpeningCutAtSides { [System.Runtime.InteropServices.DispId(8)]get; [System.Runtime.InteropServices.DispId(8)]set; }
        /// <summary>
        /// <para>Specifies whether the automatic design of surface reinforcement will be</para>
        /// <para>applied to the top of the opening. Surface reinforcement is usually not placed</para>
        /// <para>in areas where openings such as doors and windows are located.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement is applied</para>
        /// <para>to the top of the opening.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        int bAutoGenSCOpeningCutAtTop { [System.Runtime.InteropServices.DispId(9)]get; [System.Runtime.InteropServices.DispId(9)]set; }
        /// <summary>
        /// <para>Specifies whether the automatic design of surface reinforcement will be</para>
        /// <para>applied to the bottom of the opening. Surface reinforcement is usually not</para>
        /// <para>placed in areas where openings such as doors and windows are located.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement is applied</para>
        /// <para>to the bottom of the opening.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        int bAutoGenSCOpeningCutAtBtm { [System.Runtime.InteropServices.DispId(10)]get; [System.Runtime.InteropServices.DispId(10)]set; }
        /// <summary>
        /// <para>Specifies whether the automatic design of surface reinforcement will be applied</para>
        /// <para>to the region of the wall in between two openings that are horizontally</para>
        /// <para>adjacent to each other. Surface reinforcement is usually not placed in areas</para>
        /// <para>where openings such as doors and windows are located. This attribute has no</para>
        /// <para>meaning for openings of the Boundary Element shape.</para>
        /// <para>If ENUM Field is TRUE: Automatic design of surface reinforcement is applied</para>
        /// <para>to the region of the wall in between two openings that are horizontally</para>
        /// <para>adjacent to each other.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        int bAutoGenSCOpeningCutsOutside { [System.Runtime.InteropServices.DispId(11)]get; [System.Runtime.InteropServices.DispId(11)]set; }
        /// <summary>
        /// <para>Specifies the maximum number of result combinations that will appear in</para>
        /// <para>the check tables. Even if there are more combinations due to the design</para>
        /// <para>criteria selected (e.g., certain factored service types), RAM Concrete</para>
        /// <para>Wall will limit the number of rows in the check tables to this number.</para>
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        int lMaxResultCombos { [System.Runtime.InteropServices.DispId(12)]get; [System.Runtime.InteropServices.DispId(12)]set; }
    }
    #endregion
}
