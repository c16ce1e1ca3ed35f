namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string CheckViewDictionary_theoLengthTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_theoLengthTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_thicknessCHN_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_thicknessCHN_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_thicknessHK_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_thicknessHK_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_TrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_TrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_unc {
            get {
                return ResourceManager.GetString("CheckViewDictionary_unc", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_uncTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_uncTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utbmTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utbmTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utbTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utbTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utConcreteStandoffEN_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utConcreteStandoffEN_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utConcreteStandoffTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utConcreteStandoffTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utcTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utcTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utilSteelTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utilSteelTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utsbTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utsbTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utSteelStandoffTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utSteelStandoffTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utsTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utsTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_uttsCompBendTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_uttsCompBendTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_uttsTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_uttsTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_uttTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_uttTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utwcTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utwcTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utwmTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utwmTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utwTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utwTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_utwTTAISC {
            get {
                return ResourceManager.GetString("CheckViewDictionary_utwTTAISC", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VbAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VbAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VbTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VbTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VcbgTTAISC {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VcbgTTAISC", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vcbrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vcbrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vcbTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vcbTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VceAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VceAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vcprTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vcprTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VcpTTAISC {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VcpTTAISC", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vcrdTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vcrdTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VdpbIS_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VdpbIS_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VfAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VfAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VfResTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VfResTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vn_cisc_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vn_cisc_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vrdTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vrdTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VrkcpTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VrkcpTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VrkcTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VrkcTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vsarTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vsarTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VShearLugAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VShearLugAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_VsTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_VsTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vxTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vxTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_vyTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_vyTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_w11TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_w11TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_w12t {
            get {
                return ResourceManager.GetString("CheckViewDictionary_w12t", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_w12TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_w12TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_w13TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_w13TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_w14TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_w14TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_w15TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_w15TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_WeldFexx {
            get {
                return ResourceManager.GetString("CheckViewDictionary_WeldFexx", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldForceSNIPTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldForceSNIPTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_WeldFu {
            get {
                return ResourceManager.GetString("CheckViewDictionary_WeldFu", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_WeldFuwIS_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_WeldFuwIS_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_WeldingType {
            get {
                return ResourceManager.GetString("CheckViewDictionary_WeldingType", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldLongitudinalCapacity_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldLongitudinalCapacity_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldLongitudinalForce_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldLongitudinalForce_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_WeldRwunSP_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_WeldRwunSP_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldTransverseCapacity_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldTransverseCapacity_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldTransverseForce_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldTransverseForce_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldUtIS_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldUtIS_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldVrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldVrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldVwResTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldVwResTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_weldVwTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_weldVwTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_WeldXu_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_WeldXu_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_wplrdaTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_wplrdaTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_wplrdTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_wplrdTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_wtype {
            get {
                return ResourceManager.GetString("CheckViewDictionary_wtype", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_wtypeTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_wtypeTT", resourceCulture);
            }
        }
        
        public static string China_Steel {
            get {
                return ResourceManager.GetString("China_Steel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_AngularSpacingLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_AngularSpacingLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_AngularSpacingTooltip {
            get {
                return ResourceManager.GetString("CircularGridControl_AngularSpacingTooltip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_BothLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_BothLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_BubbleOffsetToolTip {
            get {
                return ResourceManager.GetString("CircularGridControl_BubbleOffsetToolTip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_BubblePositionToolTip {
            get {
                return ResourceManager.GetString("CircularGridControl_BubblePositionToolTip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_CoordinateLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_CoordinateLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_EndLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_EndLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_InsertionToolTip {
            get {
                return ResourceManager.GetString("CircularGridControl_InsertionToolTip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_NameTooltip {
            get {
                return ResourceManager.GetString("CircularGridControl_NameTooltip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_NoneLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_NoneLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_RadialSpacingLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_RadialSpacingLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_RadialSpacingTooltip {
            get {
                return ResourceManager.GetString("CircularGridControl_RadialSpacingTooltip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_RotationToolTip {
            get {
                return ResourceManager.GetString("CircularGridControl_RotationToolTip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_SpacingTypeLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_SpacingTypeLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_SpacingTypeTooltip {
            get {
                return ResourceManager.GetString("CircularGridControl_SpacingTypeTooltip", resourceCulture);
            }
        }
        
        public static string CircularGridControl_SpanLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_SpanLabel", resourceCulture);
            }
        }
        
        public static string CircularGridControl_StartLabel {
            get {
                return ResourceManager.GetString("CircularGridControl_StartLabel", resourceCulture);
            }
        }
        
        public static string CIServiceOnePresentation_StatusBar___StatusBarControl_statusBarTxt_Text {
            get {
                return ResourceManager.GetString("CIServiceOnePresentation_StatusBar___StatusBarControl_statusBarTxt_Text", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_cancelBtn_Content {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_cancelBtn_Content", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_clearBtn_ToolTip {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_clearBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_invertBtn_ToolTip {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_invertBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_okBtn_Content {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_okBtn_Content", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_rectBtn_ToolTip {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_rectBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_rectInsideBtn_ToolTip {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_rectInsideBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_selAllBtn_ToolTip {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_selAllBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_SelectionWindow_Title {
            get {
                return ResourceManager.GetString("CIServicePresentationManager_Selection_SelectionCommand____SelectionToolbarWindow_SelectionWindow" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string Code_Factors {
            get {
                return ResourceManager.GetString("Code_Factors", resourceCulture);
            }
        }
        
        public static string CodeCheckResults {
            get {
                return ResourceManager.GetString("CodeCheckResults", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchSlabSectionLoadControl_Char {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchSlabSectionLoadControl_Char", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchSlabSectionLoadControl_Freq {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchSlabSectionLoadControl_Freq", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchSlabSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchSlabSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchSlabSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchSlabSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchSlabSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchSlabSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchStandardSectionLoadControl_Char {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchStandardSectionLoadControl_Char", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchStandardSectionLoadControl_Freq {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchStandardSectionLoadControl_Freq", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchStandardSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchStandardSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchStandardSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchStandardSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeENAnnexDutchStandardSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeENAnnexDutchStandardSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeENDataBlock_code {
            get {
                return ResourceManager.GetString("CodeENDataBlock_code", resourceCulture);
            }
        }
        
        public static string CodeENDataBlock_DesignWorkingLife_Text {
            get {
                return ResourceManager.GetString("CodeENDataBlock_DesignWorkingLife_Text", resourceCulture);
            }
        }
        
        public static string CodeENDataBlock_na {
            get {
                return ResourceManager.GetString("CodeENDataBlock_na", resourceCulture);
            }
        }
        
        public static string CodeENDefaultsControl_Default_Material_for_Concrete_Text {
            get {
                return ResourceManager.GetString("CodeENDefaultsControl_Default_Material_for_Concrete_Text", resourceCulture);
            }
        }
        
        public static string CodeENDefaultsControl_Default_Material_for_Reinforcement_Text {
            get {
                return ResourceManager.GetString("CodeENDefaultsControl_Default_Material_for_Reinforcement_Text", resourceCulture);
            }
        }
        
        public static string CodeENDefaultsControl_Default_Material_for_Tendon_Text {
            get {
                return ResourceManager.GetString("CodeENDefaultsControl_Default_Material_for_Tendon_Text", resourceCulture);
            }
        }
        
        public static string CodeENDefaultsControl_Design_Working_Life_Text {
            get {
                return ResourceManager.GetString("CodeENDefaultsControl_Design_Working_Life_Text", resourceCulture);
            }
        }
        
        public static string CodeENDefaultsControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeENDefaultsControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeENDescriptionControl_bridgeLoadRating {
            get {
                return ResourceManager.GetString("CodeENDescriptionControl_bridgeLoadRating", resourceCulture);
            }
        }
        
        public static string CodeENDescriptionControl_bridgeLoadRatingTT {
            get {
                return ResourceManager.GetString("CodeENDescriptionControl_bridgeLoadRatingTT", resourceCulture);
            }
        }
        
        public static string CodeENDescriptionControl_fireResistance {
            get {
                return ResourceManager.GetString("CodeENDescriptionControl_fireResistance", resourceCulture);
            }
        }
        
        public static string CodeENDescriptionControl_fireResistanceTT {
            get {
                return ResourceManager.GetString("CodeENDescriptionControl_fireResistanceTT", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_accidental {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_accidental", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_Char {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_Char", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_Fatigue {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_Fatigue", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_FatigueCyclic {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_FatigueCyclic", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_FR {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_FR", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_Freq {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_Freq", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeENSlabSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeENSlabSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_accidental {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_accidental", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_Char {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_Char", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_fatigue {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_fatigue", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_fatigueCyclic {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_fatigueCyclic", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_FR {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_FR", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_freq {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_freq", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeENStandardSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeENStandardSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeGFRPDataBlock_code {
            get {
                return ResourceManager.GetString("CodeGFRPDataBlock_code", resourceCulture);
            }
        }
        
        public static string CodeGFRPDataBlock_DesignWorkingLife {
            get {
                return ResourceManager.GetString("CodeGFRPDataBlock_DesignWorkingLife", resourceCulture);
            }
        }
        
        public static string CodeGFRPDefaultsControl_Default_Material_for_Concrete_Text {
            get {
                return ResourceManager.GetString("CodeGFRPDefaultsControl_Default_Material_for_Concrete_Text", resourceCulture);
            }
        }
        
        public static string CodeGFRPDefaultsControl_Default_Material_for_Reinforcement_Text {
            get {
                return ResourceManager.GetString("CodeGFRPDefaultsControl_Default_Material_for_Reinforcement_Text", resourceCulture);
            }
        }
        
        public static string CodeGFRPDefaultsControl_Design_Working_Life_Text {
            get {
                return ResourceManager.GetString("CodeGFRPDefaultsControl_Design_Working_Life_Text", resourceCulture);
            }
        }
        
        public static string CodeGFRPDefaultsControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeGFRPDefaultsControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeGFRPDescriptionControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeGFRPDescriptionControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeGFRPSettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeGFRPSettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeGFRPStandardSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeGFRPStandardSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeGFRPStandardSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeGFRPStandardSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeGFRPStandardSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeGFRPStandardSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeSetting_natCode {
            get {
                return ResourceManager.GetString("CodeSetting_natCode", resourceCulture);
            }
        }
        
        public static string CodeSetting_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeSetting_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeSettingControl_GFRP {
            get {
                return ResourceManager.GetString("CodeSettingControl_GFRP", resourceCulture);
            }
        }
        
        public static string CodeSettingControl_loadSetup {
            get {
                return ResourceManager.GetString("CodeSettingControl_loadSetup", resourceCulture);
            }
        }
        
        public static string CodeSetupDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("CodeSetupDialog_CancelButton_Content", resourceCulture);
            }
        }
        
        public static string CodeSetupDialog_collapseAll {
            get {
                return ResourceManager.GetString("CodeSetupDialog_collapseAll", resourceCulture);
            }
        }
        
        public static string CodeSetupDialog_concrSetup_Title {
            get {
                return ResourceManager.GetString("CodeSetupDialog_concrSetup_Title", resourceCulture);
            }
        }
        
        public static string CodeSetupDialog_expandAll {
            get {
                return ResourceManager.GetString("CodeSetupDialog_expandAll", resourceCulture);
            }
        }
        
        public static string CodeSetupDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("CodeSetupDialog_OKButton_Content", resourceCulture);
            }
        }
        
        public static string CodeSIADataBlock_code {
            get {
                return ResourceManager.GetString("CodeSIADataBlock_code", resourceCulture);
            }
        }
        
        public static string CodeSIADataBlock_DesignWorkingLife {
            get {
                return ResourceManager.GetString("CodeSIADataBlock_DesignWorkingLife", resourceCulture);
            }
        }
        
        public static string CodeSIADefaultsControl_Default_Material_for_Concrete_Text {
            get {
                return ResourceManager.GetString("CodeSIADefaultsControl_Default_Material_for_Concrete_Text", resourceCulture);
            }
        }
        
        public static string CodeSIADefaultsControl_Default_Material_for_Reinforcement_Text {
            get {
                return ResourceManager.GetString("CodeSIADefaultsControl_Default_Material_for_Reinforcement_Text", resourceCulture);
            }
        }
        
        public static string CodeSIADefaultsControl_Default_Material_for_Tendon_Text {
            get {
                return ResourceManager.GetString("CodeSIADefaultsControl_Default_Material_for_Tendon_Text", resourceCulture);
            }
        }
        
        public static string CodeSIADefaultsControl_Design_Working_Life_Text {
            get {
                return ResourceManager.GetString("CodeSIADefaultsControl_Design_Working_Life_Text", resourceCulture);
            }
        }
    }
}
