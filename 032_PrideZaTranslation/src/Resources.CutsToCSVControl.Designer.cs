namespace PrideZa.Translation {
    public partial class Resources {

        public static string Cuts_Add {
            get {
                return ResourceManager.GetString("Cuts_Add", resourceCulture);
            }
        }
        
        public static string Cuts_AddTip {
            get {
                return ResourceManager.GetString("Cuts_AddTip", resourceCulture);
            }
        }
        
        public static string Cuts_Delete {
            get {
                return ResourceManager.GetString("Cuts_Delete", resourceCulture);
            }
        }
        
        public static string Cuts_DeleteTip {
            get {
                return ResourceManager.GetString("Cuts_DeleteTip", resourceCulture);
            }
        }
        
        public static string CutsPresentation_cutDetails_Content {
            get {
                return ResourceManager.GetString("CutsPresentation_cutDetails_Content", resourceCulture);
            }
        }

        public static string CurrentSectionGroup_CheckGroup_Header {
            get {
                return ResourceManager.GetString("CurrentSectionGroup_CheckGroup_Header", resourceCulture);
            }
        }
        
        public static string CurrentSectionGroup_DragDisTT {
            get {
                return ResourceManager.GetString("CurrentSectionGroup_DragDisTT", resourceCulture);
            }
        }
        
        public static string CurrentSectionGroup_DragKT {
            get {
                return ResourceManager.GetString("CurrentSectionGroup_DragKT", resourceCulture);
            }
        }
        
        public static string CurrentSectionGroup_DragTT {
            get {
                return ResourceManager.GetString("CurrentSectionGroup_DragTT", resourceCulture);
            }
        }

        public static string CurrentSectionGroup_Position {
            get {
                return ResourceManager.GetString("CurrentSectionGroup_Position", resourceCulture);
            }
        }

        public static string Customization {
            get {
                return ResourceManager.GetString("Customization", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_beginningCS {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_beginningCS", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_centreGrav {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_centreGrav", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_cssVertex {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_cssVertex", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_Cut_Text {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Cut_Text", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_DirectionRow_ToolTip {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_DirectionRow_ToolTip", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_DirectionType_Text {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_DirectionType_Text", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_DirectionTypeRow_ToolTip {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_DirectionTypeRow_ToolTip", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_General {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_General", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_Horizontal {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Horizontal", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_Left {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Left", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_NewCutCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_NewCutCreator_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_Point_Text {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Point_Text", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_PointRow_ToolTip {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_PointRow_ToolTip", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_Right {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Right", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_Side_Text {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Side_Text", resourceCulture);
            }
        }
        
        public static string CutCreatorPresenter_SideRow_ToolTip {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_SideRow_ToolTip", resourceCulture);
            }
        }

        public static string CutCreatorPresenter_Vertical {
            get {
                return ResourceManager.GetString("CutCreatorPresenter_Vertical", resourceCulture);
            }
        }

        public static string CssTendonLayersVMPresenter_materialPresToolTip {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_materialPresToolTip", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_singleDebondingTubeLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_singleDebondingTubeLayer", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_singleDuctLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_singleDuctLayer", resourceCulture);
            }
        }

        public static string CssTendonLayersVMPresenter_singleTendonAndDuctLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_singleTendonAndDuctLayer", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_singleTendonLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_singleTendonLayer", resourceCulture);
            }
        }

        public static string CssTendonLayersVMPresenter_tendonDuctUsingDesc {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_tendonDuctUsingDesc", resourceCulture);
            }
        }

        public static string CssTendonLayersVMPresenter_uniformDebondingTubeLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformDebondingTubeLayer", resourceCulture);
            }
        }

        public static string CssTendonLayersVMPresenter_uniformDebondingTubeLayerOnEdge {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformDebondingTubeLayerOnEdge", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_uniformTendonAndDuctLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformTendonAndDuctLayer", resourceCulture);
            }
        }

        public static string CssTendonLayersVMPresenter_uniformTendonAndDuctLayerOnEdge {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformTendonAndDuctLayerOnEdge", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_uniformTendonDuctLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformTendonDuctLayer", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_uniformTendonDuctLayerOnEdge {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformTendonDuctLayerOnEdge", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_uniformTendonLayer {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformTendonLayer", resourceCulture);
            }
        }
        
        public static string CssTendonLayersVMPresenter_uniformTendonLayerOnEdge {
            get {
                return ResourceManager.GetString("CssTendonLayersVMPresenter_uniformTendonLayerOnEdge", resourceCulture);
            }
        }

        public static string CssTypeDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("CssTypeDialog_CancelButton_Content", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_circle {
            get {
                return ResourceManager.GetString("CssTypeDialog_circle", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_circlehollow {
            get {
                return ResourceManager.GetString("CssTypeDialog_circlehollow", resourceCulture);
            }
        }

        public static string CssTypeDialog_CssTypeDialog_Title {
            get {
                return ResourceManager.GetString("CssTypeDialog_CssTypeDialog_Title", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_gcss {
            get {
                return ResourceManager.GetString("CssTypeDialog_gcss", resourceCulture);
            }
        }

        public static string CssTypeDialog_ihaunch {
            get {
                return ResourceManager.GetString("CssTypeDialog_ihaunch", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_lshape {
            get {
                return ResourceManager.GetString("CssTypeDialog_lshape", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_oval {
            get {
                return ResourceManager.GetString("CssTypeDialog_oval", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_rectangle {
            get {
                return ResourceManager.GetString("CssTypeDialog_rectangle", resourceCulture);
            }
        }
        
        public static string CssTypeDialog_recthollow {
            get {
                return ResourceManager.GetString("CssTypeDialog_recthollow", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator__2I {
            get {
                return ResourceManager.GetString("CssTypeNavigator__2I", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator__2Lt {
            get {
                return ResourceManager.GetString("CssTypeNavigator__2Lt", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator__2Lu {
            get {
                return ResourceManager.GetString("CssTypeNavigator__2Lu", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator__2Uc {
            get {
                return ResourceManager.GetString("CssTypeNavigator__2Uc", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator__2Uo {
            get {
                return ResourceManager.GetString("CssTypeNavigator__2Uo", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_advanced {
            get {
                return ResourceManager.GetString("CssTypeNavigator_advanced", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_anglesect {
            get {
                return ResourceManager.GetString("CssTypeNavigator_anglesect", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_anglesectPar {
            get {
                return ResourceManager.GetString("CssTypeNavigator_anglesectPar", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_annulusSector {
            get {
                return ResourceManager.GetString("CssTypeNavigator_annulusSector", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_basic {
            get {
                return ResourceManager.GetString("CssTypeNavigator_basic", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_box2I {
            get {
                return ResourceManager.GetString("CssTypeNavigator_box2I", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_box2L {
            get {
                return ResourceManager.GetString("CssTypeNavigator_box2L", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_box2U {
            get {
                return ResourceManager.GetString("CssTypeNavigator_box2U", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_box4L {
            get {
                return ResourceManager.GetString("CssTypeNavigator_box4L", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_boxDelta {
            get {
                return ResourceManager.GetString("CssTypeNavigator_boxDelta", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_boxes {
            get {
                return ResourceManager.GetString("CssTypeNavigator_boxes", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_boxFl {
            get {
                return ResourceManager.GetString("CssTypeNavigator_boxFl", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_boxTriangle {
            get {
                return ResourceManager.GetString("CssTypeNavigator_boxTriangle", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_boxWeb {
            get {
                return ResourceManager.GetString("CssTypeNavigator_boxWeb", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cf2co {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cf2co", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cf2cpo {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cf2cpo", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfc {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfc", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfcp {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfcp", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfgeneral {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfgeneral", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfl {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfl", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cflgen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cflgen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfomega {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfomega", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfRegPolygon {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfRegPolygon", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfrhs {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfrhs", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfsigma {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfsigma", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfu {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfu", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfz {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfz", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_cfzed {
            get {
                return ResourceManager.GetString("CssTypeNavigator_cfzed", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_channels {
            get {
                return ResourceManager.GetString("CssTypeNavigator_channels", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_channelsPar {
            get {
                return ResourceManager.GetString("CssTypeNavigator_channelsPar", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_circhollow1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_circhollow1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_circle {
            get {
                return ResourceManager.GetString("CssTypeNavigator_circle", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_circlehollow {
            get {
                return ResourceManager.GetString("CssTypeNavigator_circlehollow", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_coldformed {
            get {
                return ResourceManager.GetString("CssTypeNavigator_coldformed", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_composite {
            get {
                return ResourceManager.GetString("CssTypeNavigator_composite", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_drdCss {
            get {
                return ResourceManager.GetString("CssTypeNavigator_drdCss", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_gcssC {
            get {
                return ResourceManager.GetString("CssTypeNavigator_gcssC", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_gcssS {
            get {
                return ResourceManager.GetString("CssTypeNavigator_gcssS", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_generalTube {
            get {
                return ResourceManager.GetString("CssTypeNavigator_generalTube", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_ihaunch {
            get {
                return ResourceManager.GetString("CssTypeNavigator_ihaunch", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_invthaunch {
            get {
                return ResourceManager.GetString("CssTypeNavigator_invthaunch", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_invthaunchwall {
            get {
                return ResourceManager.GetString("CssTypeNavigator_invthaunchwall", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_isect {
            get {
                return ResourceManager.GetString("CssTypeNavigator_isect", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_isectPar {
            get {
                return ResourceManager.GetString("CssTypeNavigator_isectPar", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_ishape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_ishape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_iw {
            get {
                return ResourceManager.GetString("CssTypeNavigator_iw", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_iwn {
            get {
                return ResourceManager.GetString("CssTypeNavigator_iwn", resourceCulture);
            }
        }

        public static string CssTypeNavigator_lshape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_lshape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_oval {
            get {
                return ResourceManager.GetString("CssTypeNavigator_oval", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_pair {
            get {
                return ResourceManager.GetString("CssTypeNavigator_pair", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_plates {
            get {
                return ResourceManager.GetString("CssTypeNavigator_plates", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_rectangle {
            get {
                return ResourceManager.GetString("CssTypeNavigator_rectangle", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_recthollow {
            get {
                return ResourceManager.GetString("CssTypeNavigator_recthollow", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_recthollow1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_recthollow1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_rod {
            get {
                return ResourceManager.GetString("CssTypeNavigator_rod", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_rolled {
            get {
                return ResourceManager.GetString("CssTypeNavigator_rolled", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_rolled_c {
            get {
                return ResourceManager.GetString("CssTypeNavigator_rolled_c", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_sqhollow {
            get {
                return ResourceManager.GetString("CssTypeNavigator_sqhollow", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_sqhollowPar {
            get {
                return ResourceManager.GetString("CssTypeNavigator_sqhollowPar", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_sshape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_sshape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_steelStripTP {
            get {
                return ResourceManager.GetString("CssTypeNavigator_steelStripTP", resourceCulture);
            }
        }

        public static string CssTypeNavigator_thaunch {
            get {
                return ResourceManager.GetString("CssTypeNavigator_thaunch", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_thaunchwall {
            get {
                return ResourceManager.GetString("CssTypeNavigator_thaunchwall", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TI {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TI", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_timber {
            get {
                return ResourceManager.GetString("CssTypeNavigator_timber", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_timbeRectangle {
            get {
                return ResourceManager.GetString("CssTypeNavigator_timbeRectangle", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeBox {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeBox", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeBox1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeBox1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeIHaunchChamfer {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeIHaunchChamfer", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeIHaunchChamferAssym {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeIHaunchChamferAssym", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeIrevDegen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeIrevDegen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeIrevDegenAdd {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeIrevDegenAdd", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeIZDegen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeIZDegen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeLDegen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeLDegen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeRevU {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeRevU", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchD {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchD", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchS {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchS", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeTrevDegen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeTrevDegen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeTrevDegenAdd {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeTrevDegenAdd", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipBeamShapeZDegen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipBeamShapeZDegen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamBox {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamBox", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamBox1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamBox1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamIgenT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamIgenT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamLLeft {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamLLeft", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamPlate {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamPlate", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamRResT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamRResT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamRResT1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamRResT1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamRT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamRT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamShapeChamf {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamShapeChamf", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamShapeChamfAssym {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamShapeChamfAssym", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamShapeIgen {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamShapeIgen", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamShapeIT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamShapeIT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamShapeITAssym {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamShapeITAssym", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamShapeTT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamShapeTT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTLeft {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTLeft", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrapezoid {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrapezoid", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTresT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTresT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrev {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrev", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrevResI {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrevResI", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrevResI1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrevResI1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrevResR {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrevResR", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrevResR1 {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrevResR1", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipCompositeBeamTrevT {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipCompositeBeamTrevT", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipSlabOnTrapezoidSheet {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipSlabOnTrapezoidSheet", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_TooltipSlabOnTrapezoidSheetNeg {
            get {
                return ResourceManager.GetString("CssTypeNavigator_TooltipSlabOnTrapezoidSheetNeg", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_trapezoid {
            get {
                return ResourceManager.GetString("CssTypeNavigator_trapezoid", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_tsect {
            get {
                return ResourceManager.GetString("CssTypeNavigator_tsect", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_tshape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_tshape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_ttshape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_ttshape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_tw {
            get {
                return ResourceManager.GetString("CssTypeNavigator_tw", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_ushape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_ushape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_utilityCssTab_Header {
            get {
                return ResourceManager.GetString("CssTypeNavigator_utilityCssTab_Header", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_welded {
            get {
                return ResourceManager.GetString("CssTypeNavigator_welded", resourceCulture);
            }
        }
        
        public static string CssTypeNavigator_zshape {
            get {
                return ResourceManager.GetString("CssTypeNavigator_zshape", resourceCulture);
            }
        }
        
        public static string CssTypeNavigatorDialog_cancel_butt_Content {
            get {
                return ResourceManager.GetString("CssTypeNavigatorDialog_cancel_butt_Content", resourceCulture);
            }
        }
        
        public static string CssTypeNavigatorDialog_Cross_Section_navigator_Header {
            get {
                return ResourceManager.GetString("CssTypeNavigatorDialog_Cross_Section_navigator_Header", resourceCulture);
            }
        }

        public static string CSVControl_Charset {
            get {
                return ResourceManager.GetString("CSVControl_Charset", resourceCulture);
            }
        }
        
        public static string CSVControl_DecimalSeparator {
            get {
                return ResourceManager.GetString("CSVControl_DecimalSeparator", resourceCulture);
            }
        }
        
        public static string CSVControl_FieldDelimiter {
            get {
                return ResourceManager.GetString("CSVControl_FieldDelimiter", resourceCulture);
            }
        }
        
        public static string CSVControl_NumbeGroupSeparator {
            get {
                return ResourceManager.GetString("CSVControl_NumbeGroupSeparator", resourceCulture);
            }
        }
    }
}
