namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string ReinforcementDictionary_additionalBarsTypeAllGaps {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarsTypeAllGaps", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_additionalBarsTypeAllGapsEverySecond {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarsTypeAllGapsEverySecond", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_additionalBarsTypeTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarsTypeTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_additionalNumBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalNumBars", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_additionalNumBarsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalNumBarsTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_addOnOpening {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_addOnOpening", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_addOnOpeningTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_addOnOpeningTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_addZone_string {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_addZone_string", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_ak {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_ak", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_ak_methodFour {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_ak_methodFour", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_AsdToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_AsdToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_AspToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_AspToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_automatic {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_automatic", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_barDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_barDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_barDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_barDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_barsDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_barsDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_barsDistTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_barsDistTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_bentUpBar {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_bentUpBar", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_bentUpBarDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_bentUpBarDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_bentUpBarInclXZ {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_bentUpBarInclXZ", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_bentUpBarInclYZ {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_bentUpBarInclYZ", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_bentUpBarTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_bentUpBarTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_check {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_check", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_CheckPos {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_CheckPos", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_CheckPosTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_CheckPosTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_checkTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_checkTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_componentAndEdgeNumbers {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_componentAndEdgeNumbers", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_componentAndVertexNumbers {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_componentAndVertexNumbers", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_cornerBarDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_cornerBarDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_cornerBarDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_cornerBarDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_coverBarsWave {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_coverBarsWave", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_coverBarsWaveTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_coverBarsWaveTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_createRT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_createRT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorBeamSlab {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorBeamSlab", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorBeamSlabWithAdd {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorBeamSlabWithAdd", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorIShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorIShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorLShapeColumn {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorLShapeColumn", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorOShapeColumn {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorOShapeColumn", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorOvalShapeColumn {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorOvalShapeColumn", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorRectColumn {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorRectColumn", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorRectHollow {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorRectHollow", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorRectShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorRectShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorSlabOnTrapezoidSheet {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorSlabOnTrapezoidSheet", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorSShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorSShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorTShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorTShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorUShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorUShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_creatorZShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_creatorZShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_defaultShape {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_defaultShape", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_delete_string {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_delete_string", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_DesignSummary {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_DesignSummary", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_detailingBarDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_detailingBarDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_detailingBarDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_detailingBarDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_detailingLongReinforcement {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_detailingLongReinforcement", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_diamAdditional {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_diamAdditional", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_diamAdditionalTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_diamAdditionalTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_diameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_diameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_diameterToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_diameterToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_dist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_dist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_distance {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_distance", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_Divisions {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_Divisions", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_DivisionsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_DivisionsTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_dk_methodFour {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_dk_methodFour", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_edgeBarDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_edgeBarDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_edgeBarDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_edgeBarDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_edgeLongReinforcement {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_edgeLongReinforcement", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_editNameRT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_editNameRT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_editRT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_editRT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_effectiveCss {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_effectiveCss", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_fatigueAnnexNNSection {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_fatigueAnnexNNSection", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_fatigueAnnexNNSectionTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_fatigueAnnexNNSectionTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_finishSelection {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_finishSelection", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_firstPoint {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_firstPoint", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_inclXZ {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_inclXZ", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_inclYZ {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_inclYZ", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_inputY {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_inputY", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_inputZ {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_inputZ", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_layerDistance {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_layerDistance", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_layerDistanceTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_layerDistanceTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_layerSettingTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_layerSettingTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_length {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_length", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lengthEdgeTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lengthEdgeTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lhead {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lhead", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_links1 {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_links1", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_Links2 {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_Links2", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksDistance {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksDistance", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksDistance2 {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksDistance2", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksEdgeDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksEdgeDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksEdgeDistTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksEdgeDistTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksEdgeSpec {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksEdgeSpec", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksEdgeSpecTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksEdgeSpecTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksOnWave {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksOnWave", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksOnWaveTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksOnWaveTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksUserDiamManrel {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksUserDiamManrel", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksUserDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksUserDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_linksUserEndLength {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_linksUserEndLength", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_longReinfCover {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_longReinfCover", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_longReinfCoverTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_longReinfCoverTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_longReinfMat {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_longReinfMat", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_longReinfMatTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_longReinfMatTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_longReinforcement {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_longReinforcement", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarAchorage {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarAchorage", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarAchorageByCode {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarAchorageByCode", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarAchorageByCodeTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarAchorageByCodeTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarAchorageTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarAchorageTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarAreaTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarAreaTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarDiameterToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarDiameterToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarDistance {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarDistance", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarDistanceTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarDistanceTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarMandrelByCode {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarMandrelByCode", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarMandrelByCodeTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarMandrelByCodeTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarMaterialToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarMaterialToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBars2DAngle {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBars2DAngle", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBars2DDistance1 {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBars2DDistance1", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBars2DDistance1TT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBars2DDistance1TT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBars2DDistance2 {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBars2DDistance2", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBars2DDistance2TT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBars2DDistance2TT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBars2DNumberTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBars2DNumberTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarsDistanceBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarsDistanceBars", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarsDistanceBarsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarsDistanceBarsTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarsNumberBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarsNumberBars", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loopedBarsNumberBarsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loopedBarsNumberBarsTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_loppedBarMandrelTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_loppedBarMandrelTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerAddNumBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerAddNumBars", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerAddUserDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerAddUserDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerBarDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerBarDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerBarDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerBarDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerCoverTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerCoverTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_LowerLayer {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_LowerLayer", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerLayerDesign {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerLayerDesign", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerLayerDistance {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerLayerDistance", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerLayerDistanceTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerLayerDistanceTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerLayerSetting {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerLayerSetting", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerLong {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerLong", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_lowerLongWave {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_lowerLongWave", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mainBarDiameter {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mainBarDiameter", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mainBarDiameterTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mainBarDiameterTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mainBarDiamTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mainBarDiamTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mainBarDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mainBarDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mainBarDistTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mainBarDistTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mainLongReinforcement {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mainLongReinforcement", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_mat {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_mat", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_material {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_material", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_materialCoverHeader {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_materialCoverHeader", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_materialToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_materialToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_maxDistance {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_maxDistance", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_maxDistanceTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_maxDistanceTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_minBarDist {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_minBarDist", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_minDistType {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_minDistType", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_minDistTypeTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_minDistTypeTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numBarArc {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numBarArc", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numBarStraight {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numBarStraight", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numBarsWave {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numBarsWave", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numBarsWaveTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numBarsWaveTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numBarXTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numBarXTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numBarYTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numBarYTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarColumnSideTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarColumnSideTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarCorner {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarCorner", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarCornerTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarCornerTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarLower {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarLower", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarLowerTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarLowerTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBars", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarSide {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarSide", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarSideTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarSideTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarsTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarUpper {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarUpper", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_numberBarUpperTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_numberBarUpperTT", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_pos {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_pos", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_positionXEndToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_positionXEndToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_positionXToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_positionXToolTip", resourceCulture);
            }
        }
        
        public static string ReinforcementDictionary_positionYEndToolTip {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_positionYEndToolTip", resourceCulture);
            }
        }
    }
}
