namespace PrideZa.Translation
{

	public partial class Resources
	{

		public static string ReinforcementDictionary_positionYToolTip
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_positionYToolTip", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_Ratio
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_Ratio", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_RatioAsToolTip
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_RatioAsToolTip", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_Recalculate
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_Recalculate", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_ReferencePoint
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_ReferencePoint", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_ReferencePointTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_ReferencePointTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_rt
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_rt", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_rtTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_rtTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_sideBarDiameter
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_sideBarDiameter", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_sideBarDiameterTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_sideBarDiameterTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_startSelection
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_startSelection", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stepBack
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stepBack", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrup
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrup", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupDesign
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupDesign", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupDistByCode
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupDistByCode", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupDistByCodeTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupDistByCodeTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupEdgeLength
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupEdgeLength", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupEdgeLengthTip
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupEdgeLengthTip", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrups1
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrups1", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_Stirrups2
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_Stirrups2", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsCover
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsCover", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsCoverTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsCoverTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDiameter
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDiameter", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDiameterMandrel
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDiameterMandrel", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDiameterMandrelByCode
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDiameterMandrelByCode", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDiameterMandrelByCodeTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDiameterMandrelByCodeTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDiameterMandrelTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDiameterMandrelTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDistance
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDistance", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsDistanceTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsDistanceTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsMaterial
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsMaterial", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_stirrupsMaterialTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_stirrupsMaterialTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_teff
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_teff", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_tk_methodFour
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_tk_methodFour", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_tnodes
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_tnodes", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_torsionCheck
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_torsionCheck", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_torsionCheckTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_torsionCheckTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_type
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_type", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_typePoint
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_typePoint", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_typeToolTip
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_typeToolTip", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_uk
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_uk", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperAddNumBars
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperAddNumBars", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperAddUserDist
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperAddUserDist", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperBarDiameter
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperBarDiameter", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperBarDiameterTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperBarDiameterTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperCoverTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperCoverTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_UpperLayer
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_UpperLayer", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperLayerDesign
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperLayerDesign", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperLayerDistance
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperLayerDistance", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperLayerDistanceTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperLayerDistanceTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperLayerSetting
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperLayerSetting", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_upperLong
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_upperLong", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_userDist
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_userDist", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_userDistance
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_userDistance", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_waveBarDiam
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_waveBarDiam", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_waveBarDiamTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_waveBarDiamTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_xBegin
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_xBegin", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_xBeginTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_xBeginTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_xEnd
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_xEnd", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_xEndTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_xEndTT", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_zone
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_zone", resourceCulture);
			}
		}

		public static string ReinforcementDictionary_zTemplate
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDictionary_zTemplate", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_reinforcementgeometry_Header
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_reinforcementgeometry_Header", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_RemoveAll
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_RemoveAll", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_RemoveAllTTD
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_RemoveAllTTD", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_RemoveLast
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_RemoveLast", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_RemoveLastTTD
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_RemoveLastTTD", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_Select
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_Select", resourceCulture);
			}
		}

		public static string ReinforcementDxfSelectionRibbonGroup_SelectTTD
		{
			get
			{
				return ResourceManager.GetString("ReinforcementDxfSelectionRibbonGroup_SelectTTD", resourceCulture);
			}
		}

		public static string ReinforcementModeGroup_design
		{
			get
			{
				return ResourceManager.GetString("ReinforcementModeGroup_design", resourceCulture);
			}
		}

		public static string ReinforcementModeGroup_designDescription
		{
			get
			{
				return ResourceManager.GetString("ReinforcementModeGroup_designDescription", resourceCulture);
			}
		}

		public static string ReinforcementModeGroup_designTitle
		{
			get
			{
				return ResourceManager.GetString("ReinforcementModeGroup_designTitle", resourceCulture);
			}
		}

		public static string ReinforcementModeGroup_reinforcement
		{
			get
			{
				return ResourceManager.GetString("ReinforcementModeGroup_reinforcement", resourceCulture);
			}
		}

		public static string ReinforcementPresenter_reinfSection
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPresenter_reinfSection", resourceCulture);
			}
		}

		public static string ReinforcementPrintControl_Combination
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPrintControl_Combination", resourceCulture);
			}
		}

		public static string ReinforcementPrintControl_Member
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPrintControl_Member", resourceCulture);
			}
		}

		public static string ReinforcementPrintControl_Point
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPrintControl_Point", resourceCulture);
			}
		}

		public static string ReinforcementPrintControl_Position
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPrintControl_Position", resourceCulture);
			}
		}

		public static string ReinforcementPrintControl_Reinforcement
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPrintControl_Reinforcement", resourceCulture);
			}
		}

		public static string ReinforcementPrintControl_Type
		{
			get
			{
				return ResourceManager.GetString("ReinforcementPrintControl_Type", resourceCulture);
			}
		}

		public static string Reinforcements
		{
			get
			{
				return ResourceManager.GetString("Reinforcements", resourceCulture);
			}
		}

		public static string ReinforcementTypeControl_buttonCancel_Content
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeControl_buttonCancel_Content", resourceCulture);
			}
		}

		public static string ReinforcementTypeControl_buttonOK_Content
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeControl_buttonOK_Content", resourceCulture);
			}
		}

		public static string ReinforcementTypeControl_masterCss
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeControl_masterCss", resourceCulture);
			}
		}

		public static string ReinforcementTypeControl_masterCssTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeControl_masterCssTT", resourceCulture);
			}
		}

		public static string ReinforcementTypeControl_newReinfTemplate
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeControl_newReinfTemplate", resourceCulture);
			}
		}

		public static string ReinforcementTypeControl_templateName
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeControl_templateName", resourceCulture);
			}
		}

		public static string ReinforcementTypeNameControl_buttonCancel_Content
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeNameControl_buttonCancel_Content", resourceCulture);
			}
		}

		public static string ReinforcementTypeNameControl_buttonOK_Content
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeNameControl_buttonOK_Content", resourceCulture);
			}
		}

		public static string ReinforcementTypeNameControl_templateName
		{
			get
			{
				return ResourceManager.GetString("ReinforcementTypeNameControl_templateName", resourceCulture);
			}
		}

		public static string ReinforcementView_active
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_active", resourceCulture);
			}
		}

		public static string ReinforcementView_activeTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_activeTT", resourceCulture);
			}
		}

		public static string ReinforcementView_all
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_all", resourceCulture);
			}
		}

		public static string ReinforcementView_allTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_allTT", resourceCulture);
			}
		}

		public static string ReinforcementView_copy
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_copy", resourceCulture);
			}
		}

		public static string ReinforcementView_copyTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_copyTT", resourceCulture);
			}
		}

		public static string ReinforcementView_covers
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_covers", resourceCulture);
			}
		}

		public static string ReinforcementView_delete_string
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_delete_string", resourceCulture);
			}
		}

		public static string ReinforcementView_importDXF
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_importDXF", resourceCulture);
			}
		}

		public static string ReinforcementView_importDXFTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_importDXFTT", resourceCulture);
			}
		}

		public static string ReinforcementView_links
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_links", resourceCulture);
			}
		}

		public static string ReinforcementView_longReinf
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_longReinf", resourceCulture);
			}
		}

		public static string ReinforcementView_name
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_name", resourceCulture);
			}
		}

		public static string ReinforcementView_op
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_op", resourceCulture);
			}
		}

		public static string ReinforcementView_optimize
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_optimize", resourceCulture);
			}
		}

		public static string ReinforcementView_optimizeTT
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_optimizeTT", resourceCulture);
			}
		}

		public static string ReinforcementView_stirrups
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_stirrups", resourceCulture);
			}
		}

		public static string ReinforcementView_tcss
		{
			get
			{
				return ResourceManager.GetString("ReinforcementView_tcss", resourceCulture);
			}
		}

		public static string ReinforInputView_deleteRFPointToolTip
		{
			get
			{
				return ResourceManager.GetString("ReinforInputView_deleteRFPointToolTip", resourceCulture);
			}
		}

		public static string ReinforInputView_from
		{
			get
			{
				return ResourceManager.GetString("ReinforInputView_from", resourceCulture);
			}
		}

		public static string ReinforInputView_num
		{
			get
			{
				return ResourceManager.GetString("ReinforInputView_num", resourceCulture);
			}
		}

		public static string ReinforInputView_pt
		{
			get
			{
				return ResourceManager.GetString("ReinforInputView_pt", resourceCulture);
			}
		}

		public static string ReinforInputView_rfheader
		{
			get
			{
				return ResourceManager.GetString("ReinforInputView_rfheader", resourceCulture);
			}
		}

		public static string ReinforInputView_rs
		{
			get
			{
				return ResourceManager.GetString("ReinforInputView_rs", resourceCulture);
			}
		}

		public static string ReinfSectionCopyControl_copyReinfSect
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCopyControl_copyReinfSect", resourceCulture);
			}
		}

		public static string ReinfSectionCopyControl_description
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCopyControl_description", resourceCulture);
			}
		}

		public static string ReinfSectionCopyControl_ReinfSection_PresentedObjectTypeName
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCopyControl_ReinfSection_PresentedObjectTypeName", resourceCulture);
			}
		}

		public static string ReinfSectionCover_component
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCover_component", resourceCulture);
			}
		}

		public static string ReinfSectionCover_cover
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCover_cover", resourceCulture);
			}
		}

		public static string ReinfSectionCover_covers_PresentedObjectTypeName
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCover_covers_PresentedObjectTypeName", resourceCulture);
			}
		}

		public static string ReinfSectionCover_drawReinf
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCover_drawReinf", resourceCulture);
			}
		}

		public static string ReinfSectionCover_edge
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionCover_edge", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_AnchorageLength
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_AnchorageLength", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_angle
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_angle", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_area
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_area", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_bar
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_bar", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_bentUp
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_bentUp", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_bentUpBars
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_bentUpBars", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_Closed
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_Closed", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_componentCss
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_componentCss", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_componentEdge
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_componentEdge", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_componentOpeningEdge
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_componentOpeningEdge", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_componentOpeningVertex
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_componentOpeningVertex", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_componentVertex
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_componentVertex", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_cssCharacteristics
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_cssCharacteristics", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_DiameterMandrel
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_DiameterMandrel", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_distance
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_distance", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_edge
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_edge", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_edgeCover
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_edgeCover", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_firstBarDist
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_firstBarDist", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_joint
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_joint", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_joints
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_joints", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_layer
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_layer", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_links
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_links", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_longReinf
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_longReinf", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_massPerConcrete
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_massPerConcrete", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_material
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_material", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_number
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_number", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_numberOfStrands
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_numberOfStrands", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_openingEdge
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_openingEdge", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_openings
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_openings", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_openingVertex
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_openingVertex", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_ownWeight
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_ownWeight", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_ShearCheck
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_ShearCheck", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_shearReinf
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_shearReinf", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_stirrup
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_stirrup", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_stirrups
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_stirrups", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_tendon
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_tendon", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_tendonArea
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_tendonArea", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_tendonDuct
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_tendonDuct", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_tendonDucts
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_tendonDucts", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_tendons
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_tendons", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_TorsionCheck
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_TorsionCheck", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_totalMass
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_totalMass", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_type
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_type", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_typeOfPrestressing
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_typeOfPrestressing", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_vertex
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_vertex", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_yPosition
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_yPosition", resourceCulture);
			}
		}

		public static string ReinfSectionDictionary_zPosition
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionDictionary_zPosition", resourceCulture);
			}
		}

		public static string ReinfSectionPreviewControl_ReinfSection_PresentedObjectTypeName
		{
			get
			{
				return ResourceManager.GetString("ReinfSectionPreviewControl_ReinfSection_PresentedObjectTypeName", resourceCulture);
			}
		}

		public static string ReinfSectNonConformityList_noncConf_Text
		{
			get
			{
				return ResourceManager.GetString("ReinfSectNonConformityList_noncConf_Text", resourceCulture);
			}
		}

		public static string RelaxationTableEc2Control_RelaxationTableCtrl_PresentedObjectTypeName
		{
			get
			{
				return ResourceManager.GetString("RelaxationTableEc2Control_RelaxationTableCtrl_PresentedObjectTypeName", resourceCulture);
			}
		}

		public static string Report
		{
			get
			{
				return ResourceManager.GetString("Report", resourceCulture);
			}
		}

		public static string Report__PrintGroup_PrintGroup_Header
		{
			get
			{
				return ResourceManager.GetString("Report__PrintGroup_PrintGroup_Header", resourceCulture);
			}
		}

		public static string Report__ReportGroup_ReportGroup_Header
		{
			get
			{
				return ResourceManager.GetString("Report__ReportGroup_ReportGroup_Header", resourceCulture);
			}
		}

		public static string Report_data
		{
			get
			{
				return ResourceManager.GetString("Report_data", resourceCulture);
			}
		}

		public static string Report_general
		{
			get
			{
				return ResourceManager.GetString("Report_general", resourceCulture);
			}
		}

		public static string Report_ReportGroup_ReportAllBrief
		{
			get
			{
				return ResourceManager.GetString("Report_ReportGroup_ReportAllBrief", resourceCulture);
			}
		}

		public static string Report_ReportGroup_ReportAllBriefTitle
		{
			get
			{
				return ResourceManager.GetString("Report_ReportGroup_ReportAllBriefTitle", resourceCulture);
			}
		}

		public static string Report_ReportGroup_ReportAllBriefToolTip
		{
			get
			{
				return ResourceManager.GetString("Report_ReportGroup_ReportAllBriefToolTip", resourceCulture);
			}
		}

		public static string Report_ReportGroup_ReportAllDetailed
		{
			get
			{
				return ResourceManager.GetString("Report_ReportGroup_ReportAllDetailed", resourceCulture);
			}
		}

		public static string Report_ReportGroup_ReportAllDetailedTitle
		{
			get
			{
				return ResourceManager.GetString("Report_ReportGroup_ReportAllDetailedTitle", resourceCulture);
			}
		}

		public static string Report_ReportGroup_ReportAllDetailedToolTip
		{
			get
			{
				return ResourceManager.GetString("Report_ReportGroup_ReportAllDetailedToolTip", resourceCulture);
			}
		}
	}
}
