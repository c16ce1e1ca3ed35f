/*
 * Declares the managed view of a COM model object: one dual interface through which a client
 * reaches the beams, columns, walls, foundations, loads, criteria and settings of a structural
 * model. A client first holds an object implementing IModel. Parameterless Get methods return
 * collections and criteria objects, Get methods taking an integer id return single items, and
 * properties read or write job-wide settings and status. Every call crosses into the COM
 * implementation, either through the vtable in declaration order or through IDispatch by DispId.
 * Because of this, both the order of the members and their DispIds must stay exactly as they are.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport marks the interface as implemented by an existing COM object, so the runtime
    /// builds no implementation and routes each call through a runtime-callable wrapper. The GUID
    /// is the interface id used in QueryInterface. FDual with FDispatchable means the same members
    /// can be reached either by vtable slot or by IDispatch::Invoke with the DispId given on each
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("7783688C-F429-440B-9DFD-A6F1A168B835")]
    public interface IModel {
        /// <summary>
        /// Parameterless getters like this one return an interface onto an object held by the COM
        /// model. IModel keeps no managed-side state, so each call goes back across the COM
        /// boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        SelteDex.IConcreteCriteria GetConcreteCriteria();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        SelteDex.ISteelCriteria GetSteelCriteria();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        SelteDex.IFloorTypes GetFloorTypes();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        SelteDex.IStories GetStories();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        SelteDex.IVerticalBraces GetVerticalBraces();
        
        /// <summary>
        /// Getters taking lUID look up one item by integer id. What comes back for an id that names
        /// no item is decided by the COM implementation, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        SelteDex.IFloorType GetFloorType(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        SelteDex.IStory GetStory(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        SelteDex.IDeck GetDeck(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        SelteDex.ISlabPerimeter GetSlabPerimeter(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        SelteDex.ISlabOpening GetSlabOpening(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        SelteDex.ICompDeckProps GetCompositeDeckProps();
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        SelteDex.ILayoutBeam GetLayoutBeam(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        SelteDex.ILayoutColumn GetLayoutColumn(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        SelteDex.ILayoutWall GetLayoutWall(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        SelteDex.ILayoutHorizBrace GetLayoutHorizBrace(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        SelteDex.ILayoutIsolatedFnd GetLayoutIsolatedFnd(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        SelteDex.ILayoutContinuousFnd GetLayoutContinuousFnd(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        SelteDex.IBeam GetBeam(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        SelteDex.IColumn GetColumn(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        SelteDex.IWall GetWall(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        SelteDex.IVerticalBrace GetVerticalBrace(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        SelteDex.IHorizBrace GetHorizBrace(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        SelteDex.IIsolatedFnd GetIsolatedFnd(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        SelteDex.IContinuousFnd GetContinuousFnd(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        SelteDex.IConcSectProps GetConcreteSectionProps();
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        SelteDex.IOtherSectProps GetOtherSectionProps();
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        SelteDex.INonCompDeckProps GetNonCompDeckProps();
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        SelteDex.IConcSlabProps GetConcreteSlabProps();
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        SelteDex.IGridSystems GetGridSystems();
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        SelteDex.IConcSectProp GetConcreteSectionProp(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        SelteDex.IOtherSectProp GetOtherSectionProp(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        SelteDex.ICompDeckProp GetCompositeDeckProp(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        SelteDex.INonCompDeckProp GetNonCompDeckProp(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        SelteDex.IConcSlabProp GetConcreteSlabProp(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        SelteDex.ISteelMaterial GetSteelMaterial(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        SelteDex.IConcreteMaterial GetConcreteMaterial(int lUniquID);
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        SelteDex.IOtherMaterial GetOtherMaterial(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        SelteDex.IGridSystem GetGridSystem(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        SelteDex.ILayoutMatFndPerim GetLayoutMatFndPerim(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        SelteDex.ILayoutMatFndPropPoly GetLayoutMatFndPropPolygon(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        SelteDex.IMatFndPerim GetMatFndPerimeter(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        SelteDex.IMatFndPropPoly GetMatFndPropPolygon(int lUID);
        
        /// <summary>
        /// String properties are marshaled as BSTR both ways. The getter turns the returned BSTR
        /// into a managed string, and the setter builds a BSTR from the value passed. Get and set
        /// share DispId 43 because IDispatch tells them apart by the property-get and property-put
        /// invoke flags, not by id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        string strJobName { 
            [System.Runtime.InteropServices.DispIdAttribute(43)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In attribute makes the value flow only into the COM object; nothing is copied
            // back to the caller.
            [System.Runtime.InteropServices.DispIdAttribute(43)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Enum-typed properties cross the boundary as the enum's underlying integer. A value cast
        /// from an integer outside the declared members reaches the COM side without any check by
        /// the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        SelteDex.EBuildingCode eCodeSelection { 
            [System.Runtime.InteropServices.DispIdAttribute(44)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(44)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The b-prefixed settings are declared as int, not bool, so the value crosses as a plain
        /// 32-bit integer with no bool conversion. Which integer values are meaningful is set by
        /// the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        int bIncludeBeamSelfWeight { 
            [System.Runtime.InteropServices.DispIdAttribute(45)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(45)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        int bIncludeColSelfWeight { 
            [System.Runtime.InteropServices.DispIdAttribute(46)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(46)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        int bIncludeWallSelfWeight { 
            [System.Runtime.InteropServices.DispIdAttribute(47)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(47)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        int bIncludeSlabSelfWeight { 
            [System.Runtime.InteropServices.DispIdAttribute(48)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(48)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        SelteDex.ERoofLLType eRoofLiveLoadType { 
            [System.Runtime.InteropServices.DispIdAttribute(49)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(49)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        int bLLRedStoriesInclRoof { 
            [System.Runtime.InteropServices.DispIdAttribute(50)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(50)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        int bLLRedStoriesInclStorLevels { 
            [System.Runtime.InteropServices.DispIdAttribute(51)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(51)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        int bLLRedStoriesInclUnredLevels { 
            [System.Runtime.InteropServices.DispIdAttribute(52)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(52)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        SelteDex.EUnits eDisplayUnits { 
            [System.Runtime.InteropServices.DispIdAttribute(53)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(53)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// dVersion and the properties after it up to eStatusConcGravForces have only a getter.
        /// Through this interface they can be read but never assigned, and their values come from
        /// the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        double dVersion { 
            [System.Runtime.InteropServices.DispIdAttribute(54)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        int lDateTimeStamp { 
            [System.Runtime.InteropServices.DispIdAttribute(55)]
            get;
        }
        
        /// <summary>
        /// The four eStatus properties share the EStateStatus type and are read-only, so a client
        /// can inspect these states here but cannot set them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        SelteDex.EStateStatus eStatusDataCheck { 
            [System.Runtime.InteropServices.DispIdAttribute(56)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        SelteDex.EStateStatus eStatusLatForces { 
            [System.Runtime.InteropServices.DispIdAttribute(57)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        SelteDex.EStateStatus eStatusGravForces { 
            [System.Runtime.InteropServices.DispIdAttribute(58)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        SelteDex.EStateStatus eStatusConcGravForces { 
            [System.Runtime.InteropServices.DispIdAttribute(59)]
            get;
        }
        
        /// <summary>
        /// Piles, pile configurations and raw wall section cuts follow the same pattern as the
        /// earlier members: a collection getter with no arguments and a single-item getter taking
        /// lUID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        SelteDex.IPiles GetPiles();
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        SelteDex.IPile GetPile(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        SelteDex.IPileConfigurations GetPileConfigurations();
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        SelteDex.IPileConfiguration GetPileConfiguration(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        SelteDex.IRawWallSectionCut GetRawWallSectionCut(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        SelteDex.IRawWallSectionCuts GetRawWallSectionCuts();
        
        /// <summary>
        /// Unlike the other collection getters, load cases are chosen by an EAnalysisResultType
        /// argument. The caller picks which set to ask for through the analysis type value passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        SelteDex.ILoadCases GetLoadCases(SelteDex.EAnalysisResultType eAnalysisType);
        
        /// <summary>
        /// ComAliasName keeps the type-library alias COMBO_MATERIAL_TYPE in the metadata for tools
        /// that read it. At run time the argument still travels as the enum's integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        SelteDex.ILoadCombinations GetLoadCombinations([System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.COMBO_MATERIAL_TYPE")] SelteDex.COMBO_MATERIAL_TYPE eCombinationsType);
        
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        SelteDex.IFrameAnalysisCriteria GetFrameAnalysisCriteria();
        
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        int lGroundLevel { 
            [System.Runtime.InteropServices.DispIdAttribute(69)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(69)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        SelteDex.IRawWallOpening GetRawWallOpening(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        SelteDex.IPointLoadPropertySets GetPointLoadPropertySets();
        
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        SelteDex.ILineLoadPropertySets GetLineLoadPropertySets();
        
        /// <summary>
        /// bCombineLoads has only a getter, unlike the other b-prefixed settings, so it cannot be
        /// changed through IModel.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        int bCombineLoads { 
            [System.Runtime.InteropServices.DispIdAttribute(73)]
            get;
        }
        
        /// <summary>
        /// Takes lColumnID rather than lUID, so the integer passed is the id named by that
        /// parameter, not a stack id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        SelteDex.IColumnStack GetColumnStack(int lColumnID);
        
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        SelteDex.ECANImportanceCategory eCANImpCategory { 
            [System.Runtime.InteropServices.DispIdAttribute(75)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(75)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        SelteDex.ISurfaceLoadPropertySets GetSurfaceLoadPropertySets();
        
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        SelteDex.WallBarPatternTemplates GetWallBarPatternTemplates();
        
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        SelteDex.IWallDesignGroups GetWallDesignGroups();
        
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        SelteDex.IConcShearWallCriteria GetConcShearWallCriteria();
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        SelteDex.ILoadCombinationParams GetLoadComboParameters([System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.COMBO_MATERIAL_TYPE")] SelteDex.COMBO_MATERIAL_TYPE eCombinationsType);
        
        /// <summary>
        /// The table is chosen by name, passed as a BSTR. Which names return a table is decided by
        /// the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        SelteDex.ITable GetGenericTable([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTableName);

        /// <summary>
        /// This member must stay at DispId 82 and in this vtable slot between GetGenericTable and
        /// ClearSWData. Removing or moving it would shift every later slot and break early-bound
        /// calls to the members that follow.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        SelteDex.IStringValue MSIWorkaround_IStringValue_DO_NOT_CALL();

        /// <summary>
        /// bIncludeSettings is an int passed In only. The method returns nothing, so a failure
        /// shows up only as an exception raised from the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        void ClearSWData([System.Runtime.InteropServices.In()] int bIncludeSettings);
        
        /// <summary>
        /// Two separate int flags, each passed In only, choose what is cleared; neither is written
        /// back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        void ClearOldSWResults([System.Runtime.InteropServices.In()] int bClearForces, [System.Runtime.InteropServices.In()] int bClearResults);

        /// <summary>
        /// Returns a plain int flag read from the COM object. It takes no arguments and has no
        /// property form, so it must be called as a method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        int GetOldSWResultsDeletedFlag();
        
        /// <summary>
        /// Read and written as a whole SCoordinate value through DispId 86, with get and put told
        /// apart by invoke flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        SelteDex.SCoordinate sOrigin { 
            [System.Runtime.InteropServices.DispIdAttribute(86)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(86)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// dOriginAngle is a double read and written on its own DispId. Setting sOrigin through
        /// this interface does not pass an angle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        double dOriginAngle { 
            [System.Runtime.InteropServices.DispIdAttribute(87)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(87)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        int bSkipMeshInGE { 
            [System.Runtime.InteropServices.DispIdAttribute(88)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(88)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        int bSkipMeshInGEAsked { 
            [System.Runtime.InteropServices.DispIdAttribute(89)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(89)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(90)]
        SelteDex.ICouplingBeamCriteria GetCouplingBeamCriteria();

        /// <summary>
        /// Takes the origin as three separate doubles, so a caller can set it without building an
        /// SCoordinate value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        void SetOrigin(double dX, double dY, double dZ);

        /// <summary>
        /// Takes an int named bHangingColumn. What each value selects is decided by the COM object,
        /// since the marshaler passes the integer unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        SelteDex.ITrialGroups GetSteelColumnTrialGroups(int bHangingColumn);
                
        /// <summary>
        /// Snow load property sets follow the collection-plus-lUID-getter pair pattern used for
        /// piles and section cuts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        SelteDex.ISnowLoadPropertySets GetSnowLoadPropertySets();
        
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        SelteDex.ISnowLoadPropertySet GetSnowLoadPropertySet(int lUID);

        [System.Runtime.InteropServices.DispIdAttribute(95)]
        SelteDex.IRAMFrameCriteria GetRAMFrameCriteria();

        [System.Runtime.InteropServices.DispIdAttribute(96)]
        SelteDex.INodes GetFrameAnalysisNodes();

        /// <summary>
        /// strProjectID and strProjectName use the same BSTR marshaling as strJobName. Each getter
        /// allocates a new managed string per call, and each setter passes a new BSTR built from
        /// the value given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        string strProjectID { 
            [System.Runtime.InteropServices.DispIdAttribute(97)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(97)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(98)]
        string strProjectName { 
            [System.Runtime.InteropServices.DispIdAttribute(98)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(98)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Wall section design cuts and coupling beams again come as a single-item getter taking
        /// lUID paired with a parameterless collection getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        SelteDex.IWallSectionDsnCut GetWallSectionDsnCut(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        SelteDex.IWallSectionDsnCuts GetWallSectionDsnCuts();
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        SelteDex.ICouplingBeam GetCouplingBeam(int lUID);
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        SelteDex.ICouplingBeams GetCouplingBeams();

        /// <summary>
        /// Uses the same aliased COMBO_MATERIAL_TYPE argument as GetLoadCombinations and
        /// GetLoadComboParameters. The same enum value can therefore ask for the combinations,
        /// their parameter collection, and this single generator parameter. This is the last vtable
        /// slot, so any member added to the interface has to go after it to leave existing slots in
        /// place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        SelteDex.ILoadCombinationParam GetLoadComboGeneratorParameter([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.COMBO_MATERIAL_TYPE")] SelteDex.COMBO_MATERIAL_TYPE eCombinationsType);
    }
}
