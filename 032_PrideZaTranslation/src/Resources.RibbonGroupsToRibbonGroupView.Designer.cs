namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string RibbonGroups__InternalForcesGroup_InternalForcesGroup1_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_InternalForcesGroup1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupShearResistanceRegion_draw
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShearResistanceRegion_draw", resourceCulture);
            }
        }
        
        public static string RibbonGroupShearResistanceRegion_drawExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShearResistanceRegion_drawExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupShearResistanceRegion_drawTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShearResistanceRegion_drawTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupShearResistanceRegion_Prop4_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShearResistanceRegion_Prop4_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_css
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_css", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_cssExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_cssExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_cssTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_cssTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_Prop1_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_Prop1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_reinfSect
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_reinfSect", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_reinfSectDisExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_reinfSectDisExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_reinfSectExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_reinfSectExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_reinfSectTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_reinfSectTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_shifOrigin
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_shifOrigin", resourceCulture);
            }
        }
        
        public static string RibbonGroupShifting_shifOriginExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupShifting_shifOriginExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupStiffness_OnOffLongStiffness_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStiffness_OnOffLongStiffness_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStiffness_OnOffLongStiffnessTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStiffness_OnOffLongStiffnessTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStiffness_OnOffShortStiffness_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStiffness_OnOffShortStiffness_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStiffness_OnOffShortStiffnessTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStiffness_OnOffShortStiffnessTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStiffness_Prop1_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStiffness_Prop1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_deleteStirrupDisTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_deleteStirrupDisTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_explodeStirrVertexes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_explodeStirrVertexes", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_explodeStirrVertexesTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_explodeStirrVertexesTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_explodeVertexes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_explodeVertexes", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrup
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrup", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupABButton
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupABButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupABDisTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupABDisTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupABTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupABTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupButton
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupFromCssButton
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupFromCssButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupFromCssTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupFromCssTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_newStirrupTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_newStirrupTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStirrups_stirrupsGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStirrups_stirrupsGroup_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_DecreaseStrainTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_DecreaseStrainTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_decreaseTendonStrain
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_decreaseTendonStrain", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_decreaseTendonStrainTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_decreaseTendonStrainTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_IncreaseStrainTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_IncreaseStrainTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_increaseTendonStrain
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_increaseTendonStrain", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_increaseTendonStrainTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_increaseTendonStrainTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_OnOffDrawingStrainConcr_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_OnOffDrawingStrainConcr_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_OnOffDrawingStrainConcrTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_OnOffDrawingStrainConcrTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_OnOffDrawingStrainReinf_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_OnOffDrawingStrainReinf_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_OnOffDrawingStrainReinfTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_OnOffDrawingStrainReinfTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_Prop5_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_Prop5_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_tendon
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_tendon", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_tendonStrain
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_tendonStrain", resourceCulture);
            }
        }
        
        public static string RibbonGroupStrain_tendonStrainTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStrain_tendonStrainTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_DecreaseConcrStressBothTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_DecreaseConcrStressBothTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_DecreaseConcrStressTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_DecreaseConcrStressTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_DecreaseReinfStressBothTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_DecreaseReinfStressBothTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_DecreaseReinfStressTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_DecreaseReinfStressTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_decreaseTendonStress
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_decreaseTendonStress", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_decreaseTendonStressTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_decreaseTendonStressTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_IncreaseConcrStressBothTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_IncreaseConcrStressBothTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_IncreaseConcrStressTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_IncreaseConcrStressTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_IncreaseReinfStressBothTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_IncreaseReinfStressBothTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_IncreaseReinfStressTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_IncreaseReinfStressTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_increaseTendonStress
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_increaseTendonStress", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_increaseTendonStressTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_increaseTendonStressTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_OnOffDrawingStressConcButt_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_OnOffDrawingStressConcButt_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_OnOffDrawingStressConcr_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_OnOffDrawingStressConcr_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_OnOffDrawingStressConcrTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_OnOffDrawingStressConcrTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_OnOffDrawingStressReinf_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_OnOffDrawingStressReinf_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_OnOffDrawingStressReinfTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_OnOffDrawingStressReinfTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_tendon
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_tendon", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_tendonStress
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_tendonStress", resourceCulture);
            }
        }
        
        public static string RibbonGroupStress_tendonStressTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStress_tendonStressTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupStressStrainRelationship_DecreaseNumberCurvedPointsOnDigramTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStressStrainRelationship_DecreaseNumberCurvedPointsOnDigramTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStressStrainRelationship_IncreaseNumberCurvedPointsOnDigramTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStressStrainRelationship_IncreaseNumberCurvedPointsOnDigramTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStressStrainRelationship_OnOffDrawCurvedPointsOnDiamgram_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStressStrainRelationship_OnOffDrawCurvedPointsOnDiamgram_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupStressStrainRelationship_OnOffDrawCurvedPointsOnDiamgramTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStressStrainRelationship_OnOffDrawCurvedPointsOnDiamgramTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupStressStrainRelationship_OnOffDrawingStressConcr_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupStressStrainRelationship_OnOffDrawingStressConcr_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_NoDraw
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_NoDraw", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_NoDrawExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_NoDrawExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_NoDrawTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_NoDrawTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_Prop1_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_Prop1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_Standard
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_Standard", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_StandardExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_StandardExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_StandardTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_StandardTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_Stationing
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_Stationing", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_StationingExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_StationingExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupTendonDimLines_StationingTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTendonDimLines_StationingTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_name
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_name", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_nameDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_nameDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_nameTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_nameTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_phase
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_phase", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_phaseDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_phaseDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_phaseTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_phaseTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_prestressing
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_prestressing", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_prestressingDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_prestressingDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_prestressingTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_prestressingTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_time
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_time", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_timeAxisLabel_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_timeAxisLabel_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_timeDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_timeDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisLabel_timeTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisLabel_timeTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_all
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_all", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_allDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_allDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_allTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_allTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_phase
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_phase", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_phaseDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_phaseDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_phaseTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_phaseTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_prestressing
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_prestressing", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_prestressingDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_prestressingDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_prestressingTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_prestressingTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeAxisPoints_timeAxisPoints_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeAxisPoints_timeAxisPoints_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupTimeIntervals_cuts_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTimeIntervals_cuts_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_increment
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_increment", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_incrementExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_incrementExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_incrementTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_incrementTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_initials
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_initials", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_initialsExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_initialsExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_initialsTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_initialsTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_Prop13_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_Prop13_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_total
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_total", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_totalExpl
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_totalExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupTypeOfResults_totalTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupTypeOfResults_totalTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_load
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_load", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_loadDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_loadDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_loadTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_loadTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_reinfTemplate_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_reinfTemplate_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_save
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_save", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_saveDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_saveDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_saveTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_saveTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_templates
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_templates", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_templatesDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_templatesDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserReinfTemplate_templatesTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserReinfTemplate_templatesTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_ConcreteStrengthReduction
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_ConcreteStrengthReduction", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_ConcreteStrengthReductionTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_ConcreteStrengthReductionTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_ConcreteStrengthReductionTTH
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_ConcreteStrengthReductionTTH", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffShearCss
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffShearCss", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffShearCssDis
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffShearCssDis", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffShearCssH
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffShearCssH", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffShearCssTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffShearCssTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffStirrupForTorsion
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffStirrupForTorsion", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffStirrupForTorsionH
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffStirrupForTorsionH", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_EffStirrupForTorsionTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_EffStirrupForTorsionTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupUserSettings_userSetting_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupUserSettings_userSetting_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_2D
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_2D", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_2DDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_2DDescr", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_2DTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_2DTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_3D
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_3D", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_3DDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_3DDescr", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_3DForce
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_3DForce", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_3DForceDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_3DForceDescr", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_3DForceTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_3DForceTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_3DTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_3DTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_allPlanesInOne
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_allPlanesInOne", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_allPlanesInOneDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_allPlanesInOneDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_allPlanesInOneTT
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_allPlanesInOneTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_crackInSlab
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_crackInSlab", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_crackInSlabDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_crackInSlabDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_diagram
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_diagram", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_diagramDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_diagramDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_diagramTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_diagramTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpsca
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpsca", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscaDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscaDescr", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscaTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscaTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscd
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscd", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscdDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscdDescr", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscdTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscdTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscs
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscs", resourceCulture);
            }
        }
        
        public static string RibbonGroupView_EC2GraphEpscsDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscsDescr", resourceCulture);
            }
        }
    }
}
