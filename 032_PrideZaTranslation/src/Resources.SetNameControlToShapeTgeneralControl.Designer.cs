namespace PrideZa.Translation {
    public partial class Resources {

        public static string SetNameControl_column {
            get {
                return ResourceManager.GetString("SetNameControl_column", resourceCulture);
            }
        }
        
        public static string SetNameControl_memType_Text {
            get {
                return ResourceManager.GetString("SetNameControl_memType_Text", resourceCulture);
            }
        }
        
        public static string SetNameControl_name1_Text {
            get {
                return ResourceManager.GetString("SetNameControl_name1_Text", resourceCulture);
            }
        }

        public static string SetNameControl_rib {
            get {
                return ResourceManager.GetString("SetNameControl_rib", resourceCulture);
            }
        }

        public static string SetNameControl_truss {
            get {
                return ResourceManager.GetString("SetNameControl_truss", resourceCulture);
            }
        }

        public static string SettingGroup_Application {
            get {
                return ResourceManager.GetString("SettingGroup_Application", resourceCulture);
            }
        }
        
        public static string SettingGroup_ApplicationKT {
            get {
                return ResourceManager.GetString("SettingGroup_ApplicationKT", resourceCulture);
            }
        }

        public static string SettingGroup_code {
            get {
                return ResourceManager.GetString("SettingGroup_code", resourceCulture);
            }
        }
        
        public static string SettingGroup_codeDet {
            get {
                return ResourceManager.GetString("SettingGroup_codeDet", resourceCulture);
            }
        }
        
        public static string SettingGroup_codeExpl {
            get {
                return ResourceManager.GetString("SettingGroup_codeExpl", resourceCulture);
            }
        }
        
        public static string SettingGroup_Material {
            get {
                return ResourceManager.GetString("SettingGroup_Material", resourceCulture);
            }
        }
        
        public static string SettingGroup_MaterialKT {
            get {
                return ResourceManager.GetString("SettingGroup_MaterialKT", resourceCulture);
            }
        }
        
        public static string SettingGroup_MaterialTT {
            get {
                return ResourceManager.GetString("SettingGroup_MaterialTT", resourceCulture);
            }
        }
        
        public static string SettingGroup_natCode {
            get {
                return ResourceManager.GetString("SettingGroup_natCode", resourceCulture);
            }
        }
        
        public static string SettingGroup_natCodeDes {
            get {
                return ResourceManager.GetString("SettingGroup_natCodeDes", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingApplication_Header {
            get {
                return ResourceManager.GetString("SettingGroup_settingApplication_Header", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingApplicationToolTip_Title {
            get {
                return ResourceManager.GetString("SettingGroup_settingApplicationToolTip_Title", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingConcreteSetupToolTip_Title {
            get {
                return ResourceManager.GetString("SettingGroup_settingConcreteSetupToolTip_Title", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingConreteSetup_Header {
            get {
                return ResourceManager.GetString("SettingGroup_settingConreteSetup_Header", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingDocument_Header {
            get {
                return ResourceManager.GetString("SettingGroup_settingDocument_Header", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingDocumentToolTip_Title {
            get {
                return ResourceManager.GetString("SettingGroup_settingDocumentToolTip_Title", resourceCulture);
            }
        }
        
        public static string SettingGroup_SettingGroup_Header1 {
            get {
                return ResourceManager.GetString("SettingGroup_SettingGroup_Header1", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingGroup_Header2 {
            get {
                return ResourceManager.GetString("SettingGroup_settingGroup_Header2", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingUnits_Header {
            get {
                return ResourceManager.GetString("SettingGroup_settingUnits_Header", resourceCulture);
            }
        }
        
        public static string SettingGroup_settingUnitsToolTip_Title {
            get {
                return ResourceManager.GetString("SettingGroup_settingUnitsToolTip_Title", resourceCulture);
            }
        }
        
        public static string SettingGroup_TendonTemplates {
            get {
                return ResourceManager.GetString("SettingGroup_TendonTemplates", resourceCulture);
            }
        }
        
        public static string SettingGroup_TendonTemplatesKT {
            get {
                return ResourceManager.GetString("SettingGroup_TendonTemplatesKT", resourceCulture);
            }
        }
        
        public static string SettingGroup_TendonTemplatesTT {
            get {
                return ResourceManager.GetString("SettingGroup_TendonTemplatesTT", resourceCulture);
            }
        }
        
        public static string SettingGroup_Units {
            get {
                return ResourceManager.GetString("SettingGroup_Units", resourceCulture);
            }
        }
        
        public static string SettingGroup_UnitsKT {
            get {
                return ResourceManager.GetString("SettingGroup_UnitsKT", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_GeometryProjection {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_GeometryProjection", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_OffsetX {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_OffsetX", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_OffsetXTT {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_OffsetXTT", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_OffsetY {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_OffsetY", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_OffsetYTT {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_OffsetYTT", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_RelatedTo {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_RelatedTo", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_SettingPositionOfPolyline_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_SettingPositionOfPolyline_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_XY {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_XY", resourceCulture);
            }
        }
        
        public static string SettingPositionOfPolylineControl_XZ {
            get {
                return ResourceManager.GetString("SettingPositionOfPolylineControl_XZ", resourceCulture);
            }
        }

        public static string SettingsPresenterWindow_CancelBtn_Content {
            get {
                return ResourceManager.GetString("SettingsPresenterWindow_CancelBtn_Content", resourceCulture);
            }
        }

        public static string SettingsPresenterWindow_DefaultBtn_ToolTip {
            get {
                return ResourceManager.GetString("SettingsPresenterWindow_DefaultBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string SettingsPresenterWindow_LoadBtn_ToolTip {
            get {
                return ResourceManager.GetString("SettingsPresenterWindow_LoadBtn_ToolTip", resourceCulture);
            }
        }

        public static string SettingsPresenterWindow_OkBtn_Content {
            get {
                return ResourceManager.GetString("SettingsPresenterWindow_OkBtn_Content", resourceCulture);
            }
        }
        
        public static string SettingsPresenterWindow_SaveBtn_ToolTip {
            get {
                return ResourceManager.GetString("SettingsPresenterWindow_SaveBtn_ToolTip", resourceCulture);
            }
        }
        
        public static string SettingsPresenterWindow_SettingsWnd_Title {
            get {
                return ResourceManager.GetString("SettingsPresenterWindow_SettingsWnd_Title", resourceCulture);
            }
        }

        public static string SettingsView_ConcreteAppString {
            get {
                return ResourceManager.GetString("SettingsView_ConcreteAppString", resourceCulture);
            }
        }
        
        public static string SettingsView_General {
            get {
                return ResourceManager.GetString("SettingsView_General", resourceCulture);
            }
        }
        
        public static string SettingsView_Presentation {
            get {
                return ResourceManager.GetString("SettingsView_Presentation", resourceCulture);
            }
        }
        
        public static string SettingsView_SteelAppString {
            get {
                return ResourceManager.GetString("SettingsView_SteelAppString", resourceCulture);
            }
        }

        public static string SetupReportDialog_Cancel_button_Content {
            get {
                return ResourceManager.GetString("SetupReportDialog_Cancel_button_Content", resourceCulture);
            }
        }
        
        public static string SetupReportDialog_ExIntenzity_Text {
            get {
                return ResourceManager.GetString("SetupReportDialog_ExIntenzity_Text", resourceCulture);
            }
        }
        
        public static string SetupReportDialog_ExReinforcementPoints_Text {
            get {
                return ResourceManager.GetString("SetupReportDialog_ExReinforcementPoints_Text", resourceCulture);
            }
        }
        
        public static string SetupReportDialog_ExTendonLibrary_Text {
            get {
                return ResourceManager.GetString("SetupReportDialog_ExTendonLibrary_Text", resourceCulture);
            }
        }
        
        public static string SetupReportDialog_ExTendonResult_Text {
            get {
                return ResourceManager.GetString("SetupReportDialog_ExTendonResult_Text", resourceCulture);
            }
        }
        
        public static string SetupReportDialog_ExTendons_Text {
            get {
                return ResourceManager.GetString("SetupReportDialog_ExTendons_Text", resourceCulture);
            }
        }
        public static string SEx {
            get {
                return ResourceManager.GetString("SEx", resourceCulture);
            }
        }

        public static string Shape {
            get {
                return ResourceManager.GetString("Shape", resourceCulture);
            }
        }
        
        public static string ShapeDoubleT1Control_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeDoubleT1Control_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeDoubleTControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeDoubleTControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeDoubleTGeneralControl_flangeThick {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_flangeThick", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_flangeThickTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_flangeThickTip", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_height {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_height", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_heightTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_heightTip", resourceCulture);
            }
        }
        
        public static string ShapeDoubleTGeneralControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_topFlangeThick {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_topFlangeThick", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_topFlangeThickTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_topFlangeThickTip", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_wallHaunch {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_wallHaunch", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_wallHaunchTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_wallHaunchTip", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_wallSpace {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_wallSpace", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_wallSpaceTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_wallSpaceTip", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_wallWidth {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_wallWidth", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_wallWidthTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_wallWidthTip", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_width {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_width", resourceCulture);
            }
        }

        public static string ShapeDoubleTGeneralControl_widthTip {
            get {
                return ResourceManager.GetString("ShapeDoubleTGeneralControl_widthTip", resourceCulture);
            }
        }
        
        public static string ShapeIbaseControl_Shape_I_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeIbaseControl_Shape_I_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeIControl_Shape_I_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeIControl_Shape_I_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Bottom_flange_thickness_h_Text {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Bottom_flange_thickness_h_Text", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Bottom_flange_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Bottom_flange_width_b_Text", resourceCulture);
            }
        }

        public static string ShapeIgeneralControl_bottomFlangeThick {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_bottomFlangeThick", resourceCulture);
            }
        }

        public static string ShapeIgeneralControl_bottomFlangeThickTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_bottomFlangeThickTip", resourceCulture);
            }
        }

        public static string ShapeIgeneralControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Prop4_ToolTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Prop4_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Prop5_ToolTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Prop5_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Shape_I_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Shape_I_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Top_flange_thickness_h_Text {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Top_flange_thickness_h_Text", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Top_flange_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Top_flange_width_b_Text", resourceCulture);
            }
        }

        public static string ShapeIgeneralControl_topFlangeThick {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_topFlangeThick", resourceCulture);
            }
        }

        public static string ShapeIgeneralControl_topFlangeThickTip {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_topFlangeThickTip", resourceCulture);
            }
        }
        
        public static string ShapeIgeneralControl_Web_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeIgeneralControl_Web_width_b_Text", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Bottom_flange_thickness_h_Text {
            get {
                return ResourceManager.GetString("ShapeLlControl_Bottom_flange_thickness_h_Text", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Bottom_flange_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeLlControl_Bottom_flange_width_b_Text", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLlControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLlControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLlControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLlControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Shape_L_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeLlControl_Shape_L_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeLlControl_Web_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeLlControl_Web_width_b_Text", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Bottom_flange_thickness_h_Text {
            get {
                return ResourceManager.GetString("ShapeLrControl_Bottom_flange_thickness_h_Text", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Bottom_flange_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeLrControl_Bottom_flange_width_b_Text", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLrControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLrControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLrControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("ShapeLrControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Shape_L_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeLrControl_Shape_L_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeLrControl_Web_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeLrControl_Web_width_b_Text", resourceCulture);
            }
        }

        public static string ShapeOControl_discrAngle {
            get {
                return ResourceManager.GetString("ShapeOControl_discrAngle", resourceCulture);
            }
        }

        public static string ShapeOControl_discrAngleTip {
            get {
                return ResourceManager.GetString("ShapeOControl_discrAngleTip", resourceCulture);
            }
        }
        
        public static string ShapeOControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeOControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeOControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeOControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeOHollowControl_discrAngle {
            get {
                return ResourceManager.GetString("ShapeOHollowControl_discrAngle", resourceCulture);
            }
        }

        public static string ShapeOHollowControl_discrAngleTip {
            get {
                return ResourceManager.GetString("ShapeOHollowControl_discrAngleTip", resourceCulture);
            }
        }
        
        public static string ShapeOHollowControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeOHollowControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeOHollowControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeOHollowControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeOHollowControl_thickness {
            get {
                return ResourceManager.GetString("ShapeOHollowControl_thickness", resourceCulture);
            }
        }

        public static string ShapeOHollowControl_thicknessTip {
            get {
                return ResourceManager.GetString("ShapeOHollowControl_thicknessTip", resourceCulture);
            }
        }

        public static string ShapeOvalControl_discrAngle {
            get {
                return ResourceManager.GetString("ShapeOvalControl_discrAngle", resourceCulture);
            }
        }

        public static string ShapeOvalControl_discrAngleTip {
            get {
                return ResourceManager.GetString("ShapeOvalControl_discrAngleTip", resourceCulture);
            }
        }
        
        public static string ShapeOvalControl_height {
            get {
                return ResourceManager.GetString("ShapeOvalControl_height", resourceCulture);
            }
        }

        public static string ShapeOvalControl_heightTip {
            get {
                return ResourceManager.GetString("ShapeOvalControl_heightTip", resourceCulture);
            }
        }
        
        public static string ShapeOvalControl_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeOvalControl_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeOvalControl_width {
            get {
                return ResourceManager.GetString("ShapeOvalControl_width", resourceCulture);
            }
        }

        public static string ShapeOvalControl_widthTip {
            get {
                return ResourceManager.GetString("ShapeOvalControl_widthTip", resourceCulture);
            }
        }

        public static string ShapeRectHollowControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeRectHollowControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeRectHollowGeneralControl_bottomThick {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_bottomThick", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_bottomThickTip {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_bottomThickTip", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_height {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_height", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_heightTip {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_heightTip", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_leftThick {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_leftThick", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_leftThickTip {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_leftThickTip", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_rightThick {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_rightThick", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_rightThickTip {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_rightThickTip", resourceCulture);
            }
        }
        
        public static string ShapeRectHollowGeneralControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_topThick {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_topThick", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_topThickTip {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_topThickTip", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_width {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_width", resourceCulture);
            }
        }

        public static string ShapeRectHollowGeneralControl_widthTip {
            get {
                return ResourceManager.GetString("ShapeRectHollowGeneralControl_widthTip", resourceCulture);
            }
        }

        public static string ShapeSControl_Shape_S_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeSControl_Shape_S_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Flange_thickness_t_Text {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Flange_thickness_t_Text", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Flange_width_b_Text {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Flange_width_b_Text", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Prop4_ToolTip {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Prop4_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Prop5_ToolTip {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Prop5_ToolTip", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Shape_SteelChannel_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Shape_SteelChannel_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeSteelChannelControl_Web_width_tw_Text {
            get {
                return ResourceManager.GetString("ShapeSteelChannelControl_Web_width_tw_Text", resourceCulture);
            }
        }

        public static string ShapeTchamfer1Control_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeTchamfer1Control_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeTchamfer2Control_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeTchamfer2Control_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ShapeTchamferGeneralControl_flangeThick {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_flangeThick", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_flangeThickTip {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_flangeThickTip", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_height {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_height", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_heightTip {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_heightTip", resourceCulture);
            }
        }
        
        public static string ShapeTchamferGeneralControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_topFlangeThick {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_topFlangeThick", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_topFlangeThickTip {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_topFlangeThickTip", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_wallHaunch {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_wallHaunch", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_wallHaunchTip {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_wallHaunchTip", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_wallWidth {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_wallWidth", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_wallWidthTip {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_wallWidthTip", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_width {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_width", resourceCulture);
            }
        }

        public static string ShapeTchamferGeneralControl_widthTip {
            get {
                return ResourceManager.GetString("ShapeTchamferGeneralControl_widthTip", resourceCulture);
            }
        }

        public static string ShapeTControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ShapeTControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ShapeTgeneralControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ShapeTgeneralControl_Prop0_ToolTip", resourceCulture);
            }
        }

        public static string ShapeTgeneralControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ShapeTgeneralControl_Prop1_ToolTip", resourceCulture);
            }
        }

        public static string ShapeTgeneralControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("ShapeTgeneralControl_Prop2_ToolTip", resourceCulture);
            }
        }
    }
}
