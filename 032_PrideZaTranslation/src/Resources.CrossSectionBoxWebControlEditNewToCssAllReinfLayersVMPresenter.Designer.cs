namespace PrideZa.Translation {
    public partial class Resources {

        public static string CrossSectionBoxWebControlEditNew_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop3_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop3_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop5_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop5_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop6_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop6_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop7_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop7_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionControl_BoxFl_crossSection_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CrossSectionControl_BoxFl_crossSection_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CrossSectionControl_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionControl_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionControl_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionControl_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_AngleAlpha {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_AngleAlpha", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_AreaA {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_AreaA", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_AreaToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_AreaToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_CenterGravityToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_CenterGravityToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_CenterofGravityCgy {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_CenterofGravityCgy", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_CenterofGravityCgz {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_CenterofGravityCgz", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_FirstMomentofAreaSy {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_FirstMomentofAreaSy", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_FirstMomentofAreaSz {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_FirstMomentofAreaSz", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_FirstMomentYToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_FirstMomentYToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_FirstMomentZToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_FirstMomentZToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PaintingSurface {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PaintingSurface", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PaintingSurfaceToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PaintingSurfaceToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PlasticModulusUToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PlasticModulusUToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PlasticModulusVToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PlasticModulusVToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PlasticModulusWplu {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PlasticModulusWplu", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PlasticModulusWplv {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PlasticModulusWplv", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_PrincipalAxisAngleToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_PrincipalAxisAngleToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ProductMomentofAreaIyz {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ProductMomentofAreaIyz", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ProductMomentToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ProductMomentToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusGyrationUToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusGyrationUToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusGyrationVToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusGyrationVToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusGyrationYToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusGyrationYToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusGyrationZToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusGyrationZToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusofGyrationiu {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusofGyrationiu", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusofGyrationiv {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusofGyrationiv", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusofGyrationiy {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusofGyrationiy", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_RadiusofGyrationiz {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_RadiusofGyrationiz", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentofAreaIu {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentofAreaIu", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentofAreaIv {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentofAreaIv", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentofAreaIy {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentofAreaIy", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentofAreaIz {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentofAreaIz", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentUToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentUToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentVToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentVToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentYToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentYToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SecondMomentZToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SecondMomentZToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SectionModulusUToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SectionModulusUToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SectionModulusVToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SectionModulusVToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SectionModulusWelu {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SectionModulusWelu", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_SectionModulusWelv {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_SectionModulusWelv", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearAreaAvu {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearAreaAvu", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearAreaAvv {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearAreaAvv", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearAreaUToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearAreaUToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearAreaVToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearAreaVToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearCentrePositiony0 {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearCentrePositiony0", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearCentrePositionz0 {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearCentrePositionz0", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearCentreYToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearCentreYToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_ShearCentreZToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_ShearCentreZToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_TorsionalConstantIt {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_TorsionalConstantIt", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_TorsionalConstantToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_TorsionalConstantToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_WarpingConstantIw {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_WarpingConstantIw", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_WarpingConstantToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_WarpingConstantToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_Y1ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_Y1ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_Y2ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_Y2ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_Z1ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_Z1ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionDictionary_Z2ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionDictionary_Z2ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveGeneralEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveGeneralEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveGeneralEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveGeneralEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop3_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop3_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop5_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop5_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveIEditNew_Prop6_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveIEditNew_Prop6_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Bottom_flange_thickness_h_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Bottom_flange_thickness_h_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Bottom_flange_width_b_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Bottom_flange_width_b_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveLEditNew_Web_width_b_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveLEditNew_Web_width_b_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveOEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveOEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveOEditNew_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveOEditNew_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveOEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveOEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveRectangleEditView_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveRectangleEditView_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveRectangleEditView_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveRectangleEditView_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveRectangleEditView_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveRectangleEditView_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveRectangleEditView_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveRectangleEditView_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Top_flange_thickness_h_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Top_flange_thickness_h_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionMassiveTEditNew_Wall_Thickness_b_Text {
            get {
                return ResourceManager.GetString("CrossSectionMassiveTEditNew_Wall_Thickness_b_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionPropertiesBlock_cell1_Text {
            get {
                return ResourceManager.GetString("CrossSectionPropertiesBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionPropertiesBlock_cell2_Text {
            get {
                return ResourceManager.GetString("CrossSectionPropertiesBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionPropertiesBlock_cell3_Text {
            get {
                return ResourceManager.GetString("CrossSectionPropertiesBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionPropertiesBlock_HeaderText_Text {
            get {
                return ResourceManager.GetString("CrossSectionPropertiesBlock_HeaderText_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionRibbonGroup_css {
            get {
                return ResourceManager.GetString("CrossSectionRibbonGroup_css", resourceCulture);
            }
        }
        
        public static string CrossSectionRibbonGroup_cssGroup_Header {
            get {
                return ResourceManager.GetString("CrossSectionRibbonGroup_cssGroup_Header", resourceCulture);
            }
        }
        
        public static string CrossSectionRibbonGroup_cssTT {
            get {
                return ResourceManager.GetString("CrossSectionRibbonGroup_cssTT", resourceCulture);
            }
        }
        
        public static string CrossSectionRolledControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionRolledControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionRolledControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionRolledControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionRolledControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionRolledControlEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSections {
            get {
                return ResourceManager.GetString("CrossSections", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop3_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop3_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop5_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop5_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIAsymControlEditNew_Prop6_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIAsymControlEditNew_Prop6_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIControlEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIControlEditNew_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIControlEditNew_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIControlEditNew_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIControlEditNew_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionWeldedIControlEditNew_Prop5_Text {
            get {
                return ResourceManager.GetString("CrossSectionWeldedIControlEditNew_Prop5_Text", resourceCulture);
            }
        }
        
        public static string CSA_S16_14 {
            get {
                return ResourceManager.GetString("CSA_S16_14", resourceCulture);
            }
        }
        
        public static string CSA_S16_19 {
            get {
                return ResourceManager.GetString("CSA_S16_19", resourceCulture);
            }
        }
        
        public static string Css {
            get {
                return ResourceManager.GetString("Css", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_asLayerToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_asLayerToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_barId_Text {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_barId_Text", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_barsDetToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_barsDetToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_barsDistanceToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_barsDistanceToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_beginY {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_beginY", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_beginZ {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_beginZ", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_component {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_component", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_diameterToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_diameterToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_Distance_Text {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_Distance_Text", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_duct {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_duct", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_edge {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_edge", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_edgeCover {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_edgeCover", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_endY {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_endY", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_endZ {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_endZ", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_inputY {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_inputY", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_inputZ {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_inputZ", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_Layer_Text {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_Layer_Text", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_LayerDetails_Text {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_LayerDetails_Text", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_leftCover {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_leftCover", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_Material_Text {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_Material_Text", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_Material1_Text {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_Material1_Text", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_materialToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_materialToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_numberOfBarsToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_numberOfBarsToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_positionXEndToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_positionXEndToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_positionXToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_positionXToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_positionYEndToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_positionYEndToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_positionYToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_positionYToolTip", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_rightCover {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_rightCover", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_timeInstalation {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_timeInstalation", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_typePoint {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_typePoint", resourceCulture);
            }
        }
        
        public static string CssAllReinfLayersVMPresenter_typeToolTip {
            get {
                return ResourceManager.GetString("CssAllReinfLayersVMPresenter_typeToolTip", resourceCulture);
            }
        }
    }
}
