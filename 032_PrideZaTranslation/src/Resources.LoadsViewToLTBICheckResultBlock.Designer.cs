namespace PrideZa.Translation {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Load Case.
        /// </summary>
        public static string LoadsView_newLoadCase {
            get {
                return ResourceManager.GetString("LoadsView_newLoadCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New Load Case.
        /// </summary>
        public static string LoadsView_newLoadCaseTT {
            get {
                return ResourceManager.GetString("LoadsView_newLoadCaseTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to per load/Load.
        /// </summary>
        public static string LoadsView_perLoad {
            get {
                return ResourceManager.GetString("LoadsView_perLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point Loads.
        /// </summary>
        public static string LoadsView_PointLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsView_PointLoadsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X.
        /// </summary>
        public static string LoadsView_PointX {
            get {
                return ResourceManager.GetString("LoadsView_PointX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X [m].
        /// </summary>
        public static string LoadsView_PointX1 {
            get {
                return ResourceManager.GetString("LoadsView_PointX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X coordinate of the point load.
        /// </summary>
        public static string LoadsView_PointX1TT {
            get {
                return ResourceManager.GetString("LoadsView_PointX1TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X [m].
        /// </summary>
        public static string LoadsView_PointX2 {
            get {
                return ResourceManager.GetString("LoadsView_PointX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X coordinate of the surface load.
        /// </summary>
        public static string LoadsView_PointX2TT {
            get {
                return ResourceManager.GetString("LoadsView_PointX2TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X coordinate of the point load.
        /// </summary>
        public static string LoadsView_PointXTT {
            get {
                return ResourceManager.GetString("LoadsView_PointXTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z.
        /// </summary>
        public static string LoadsView_PointZ {
            get {
                return ResourceManager.GetString("LoadsView_PointZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z [m].
        /// </summary>
        public static string LoadsView_PointZ1 {
            get {
                return ResourceManager.GetString("LoadsView_PointZ1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z coordinate of the point load.
        /// </summary>
        public static string LoadsView_PointZ1TT {
            get {
                return ResourceManager.GetString("LoadsView_PointZ1TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z [m].
        /// </summary>
        public static string LoadsView_PointZ2 {
            get {
                return ResourceManager.GetString("LoadsView_PointZ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z coordinate of the surface load.
        /// </summary>
        public static string LoadsView_PointZ2TT {
            get {
                return ResourceManager.GetString("LoadsView_PointZ2TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z coordinate of the point load.
        /// </summary>
        public static string LoadsView_PointZTT {
            get {
                return ResourceManager.GetString("LoadsView_PointZTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        public static string LoadsView_Position {
            get {
                return ResourceManager.GetString("LoadsView_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Point.
        /// </summary>
        public static string LoadsView_referencePoint {
            get {
                return ResourceManager.GetString("LoadsView_referencePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference point of the load.
        /// </summary>
        public static string LoadsView_referencePointTT {
            get {
                return ResourceManager.GetString("LoadsView_referencePointTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface Loads.
        /// </summary>
        public static string LoadsView_SurfaceLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsView_SurfaceLoadsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string LoadsView_Type {
            get {
                return ResourceManager.GetString("LoadsView_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unbalanced Forces.
        /// </summary>
        public static string LoadsView_unbalancedForces {
            get {
                return ResourceManager.GetString("LoadsView_unbalancedForces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string LoadsView_Value {
            get {
                return ResourceManager.GetString("LoadsView_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value [kN].
        /// </summary>
        public static string LoadsView_Value1 {
            get {
                return ResourceManager.GetString("LoadsView_Value1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Magnitude of the point load.
        /// </summary>
        public static string LoadsView_Value1TT {
            get {
                return ResourceManager.GetString("LoadsView_Value1TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value [kN/m2].
        /// </summary>
        public static string LoadsView_Value2 {
            get {
                return ResourceManager.GetString("LoadsView_Value2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Magnitude of the surface load.
        /// </summary>
        public static string LoadsView_Value2TT {
            get {
                return ResourceManager.GetString("LoadsView_Value2TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Magnitude of the point load.
        /// </summary>
        public static string LoadsView_ValueTT {
            get {
                return ResourceManager.GetString("LoadsView_ValueTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical.
        /// </summary>
        public static string LoadsView_vertical {
            get {
                return ResourceManager.GetString("LoadsView_vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If checked, unbalanced forces are the vertical resultant load. If unselected, unbalanced forces are the opposite of the, otherwise, in balance loads..
        /// </summary>
        public static string LoadsView_verticalTT {
            get {
                return ResourceManager.GetString("LoadsView_verticalTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_Angle {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_Angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_Beam {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_Beam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direction.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_Direction {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_Direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LL.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_LL {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_LL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_Location {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_Size {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string LoadUniformOnBeamDataControl_System {
            get {
                return ResourceManager.GetString("LoadUniformOnBeamDataControl_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Load.
        /// </summary>
        public static string LoadViewGroup_LineLoad {
            get {
                return ResourceManager.GetString("LoadViewGroup_LineLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Line Load.
        /// </summary>
        public static string LoadViewGroup_LineLoadTT {
            get {
                return ResourceManager.GetString("LoadViewGroup_LineLoadTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///[{0}] closest uniformly distributed loads times the load interpolation weight with the uniformly distributed loads in a model.  .
        /// </summary>
        public static string LoadViewGroup_LoadInterpolationWeight {
            get {
                return ResourceManager.GetString("LoadViewGroup_LoadInterpolationWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of uniformly distributed loads which is taken into account in interpolation of model load data to sketch load..
        /// </summary>
        public static string LoadViewGroup_LoadInterpolationWeightSpinnerTT {
            get {
                return ResourceManager.GetString("LoadViewGroup_LoadInterpolationWeightSpinnerTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiplier of uniformly distributed loads (length measured values) according to which average is calculated..
        /// </summary>
        public static string LoadViewGroup_LoadInterpolationWeightTT {
            get {
                return ResourceManager.GetString("LoadViewGroup_LoadInterpolationWeightTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Scale.
        /// </summary>
        public static string LoadViewGroup_LoadScale {
            get {
                return ResourceManager.GetString("LoadViewGroup_LoadScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load scale.
        /// </summary>
        public static string LoadViewGroup_LoadScaleTT {
            get {
                return ResourceManager.GetString("LoadViewGroup_LoadScaleTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load View.
        /// </summary>
        public static string LoadViewGroup_LoadViewGroup_Header {
            get {
                return ResourceManager.GetString("LoadViewGroup_LoadViewGroup_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area Load.
        /// </summary>
        public static string LoadViewGroup_PointLoad {
            get {
                return ResourceManager.GetString("LoadViewGroup_PointLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Area Load.
        /// </summary>
        public static string LoadViewGroup_PointLoadTT {
            get {
                return ResourceManager.GetString("LoadViewGroup_PointLoadTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Deformation Limit.
        /// </summary>
        public static string Local_deformation_limit {
            get {
                return ResourceManager.GetString("Local_deformation_limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Localization.
        /// </summary>
        public static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference cross-section.
        /// </summary>
        public static string LocalTimeAxisControl_l1TT {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_l1TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference cross-section.
        /// </summary>
        public static string LocalTimeAxisControl_l2TT {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_l2TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference cross-section.
        /// </summary>
        public static string LocalTimeAxisControl_lTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_lTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service stage.
        /// </summary>
        public static string LocalTimeAxisControl_serviceStage {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_serviceStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///           [{0}] spans..
        /// </summary>
        public static string LocalTimeAxisControl_spans {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_spans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stages.
        /// </summary>
        public static string LocalTimeAxisControl_stages {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_stages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string LocalTimeAxisControl_time {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference time step.
        /// </summary>
        public static string LocalTimeAxisControl_timeTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisControl_timeTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Time Axes.
        /// </summary>
        public static string LocalTimeAxisPage_head {
            get {
                return ResourceManager.GetString("LocalTimeAxisPage_head", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lengths of time intervals are identical.
        /// </summary>
        public static string LocalTimeAxisPage_identicalLenghts {
            get {
                return ResourceManager.GetString("LocalTimeAxisPage_identicalLenghts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar times are identical.
        /// </summary>
        public static string LocalTimeAxisPage_identicalTimes {
            get {
                return ResourceManager.GetString("LocalTimeAxisPage_identicalTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lengths.
        /// </summary>
        public static string LocalTimeAxisView_copyLenghts {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_copyLenghts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lengths of time intervals of all members are identical.
        /// </summary>
        public static string LocalTimeAxisView_copyLenghtsTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_copyLenghtsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Times.
        /// </summary>
        public static string LocalTimeAxisView_copyTimes {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_copyTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar times are identical.
        /// </summary>
        public static string LocalTimeAxisView_copyTimesTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_copyTimesTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Construction stage description.
        /// </summary>
        public static string LocalTimeAxisView_csDescriptionTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_csDescriptionTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string LocalTimeAxisView_description {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description of time interval.
        /// </summary>
        public static string LocalTimeAxisView_descriptionTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_descriptionTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index of the time interval.
        /// </summary>
        public static string LocalTimeAxisView_indexTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_indexTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string LocalTimeAxisView_lchead {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_lchead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member construction history management.
        /// </summary>
        public static string LocalTimeAxisView_memberHistoryInLocalTimeAxis {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_memberHistoryInLocalTimeAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Members.
        /// </summary>
        public static string LocalTimeAxisView_members {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_members", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference member of construction history.
        /// </summary>
        public static string LocalTimeAxisView_membersTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_membersTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string LocalTimeAxisView_name {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of time interval.
        /// </summary>
        public static string LocalTimeAxisView_nameTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_nameTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note.
        /// </summary>
        public static string LocalTimeAxisView_note {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status of time interval.
        /// </summary>
        public static string LocalTimeAxisView_statusTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_statusTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar time.
        /// </summary>
        public static string LocalTimeAxisView_time {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordered calendar time.
        /// </summary>
        public static string LocalTimeAxisView_timeTT {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_timeTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string LocalTimeAxisView_warning {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please specify /028 Local Time Axes/=&gt;/021 Set History/ to get correct results in further calculation!.
        /// </summary>
        public static string LocalTimeAxisView_warningInvalidGlobalAxis {
            get {
                return ResourceManager.GetString("LocalTimeAxisView_warningInvalidGlobalAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local time is not set correctly.
        /// </summary>
        public static string LocalTimeIsNotSetCorrectly {
            get {
                return ResourceManager.GetString("LocalTimeIsNotSetCorrectly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type C.
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeC {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loops that are normal to the curved surfaces..
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeCTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeCTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type D.
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeD {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loops that are not normal to the curved surfaces..
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeDTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeDTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type F.
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeF {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 90-degree standard hook.
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeFTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeFTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type G.
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeG {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 180-degree standard hook.
        /// </summary>
        public static string LongReinfEndTypeControlACI_typeGTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlACI_typeGTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type A.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeA {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loop in the top face..
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeATT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeATT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type B.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeB {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loop in the bottom face..
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeBTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeBTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type C.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeC {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loops that are normal to curved surfaces..
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeCTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeCTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type D.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeD {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loops that are not normal to curved surfaces (e.g. corner bars)..
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeDTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeDTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type E.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeE {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 90-degree hook (bent at the end around a longitudinal bar).
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeETT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeETT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type F.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeF {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard hook (90 degree or less)..
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeFTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeFTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type G.
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeG {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to U-hook (180 degree)..
        /// </summary>
        public static string LongReinfEndTypeControlEN_typeGTT {
            get {
                return ResourceManager.GetString("LongReinfEndTypeControlEN_typeGTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begin.
        /// </summary>
        public static string LongReinfPresenter_Begin {
            get {
                return ResourceManager.GetString("LongReinfPresenter_Begin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beginning of the CS.
        /// </summary>
        public static string LongReinfPresenter_beginningCS {
            get {
                return ResourceManager.GetString("LongReinfPresenter_beginningCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centre of gravity of steel cross-section.
        /// </summary>
        public static string LongReinfPresenter_centreGrav {
            get {
                return ResourceManager.GetString("LongReinfPresenter_centreGrav", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any vertex of the cross-section.
        /// </summary>
        public static string LongReinfPresenter_cssVertex {
            get {
                return ResourceManager.GetString("LongReinfPresenter_cssVertex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete longitudinal reinforcement at the selected part of a member.
        /// </summary>
        public static string LongReinfPresenter_deleteTT {
            get {
                return ResourceManager.GetString("LongReinfPresenter_deleteTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        public static string LongReinfPresenter_End {
            get {
                return ResourceManager.GetString("LongReinfPresenter_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Reinforcement (Longitudinal Bar).
        /// </summary>
        public static string LongReinfPresenter_generalLayer_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("LongReinfPresenter_generalLayer_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Using the first row of the window, pick the starting cross-section of the longitudinal reinforcement to be inputted. 
        ///
        ///Using the second row of the window, pick the ending cross-section of the longitudinal reinforcement to be inputted.
        ///
        ///Using the mouse, drag the bar alongside the member from the position of the beginning to the position of the end.
        ///
        ///The dragging direction indicates the direction of the bar (longitudinal reinforcement).
        /// </summary>
        public static string LongReinfPresenter_import_Content {
            get {
                return ResourceManager.GetString("LongReinfPresenter_import_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitudinal Bar.
        /// </summary>
        public static string LongReinfPresenter_Material_Header {
            get {
                return ResourceManager.GetString("LongReinfPresenter_Material_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new longitudinal reinforcement at block below.
        /// </summary>
        public static string LongReinfPresenter_newTT {
            get {
                return ResourceManager.GetString("LongReinfPresenter_newTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type input.
        /// </summary>
        public static string LongReinfPresenter_typeInput {
            get {
                return ResourceManager.GetString("LongReinfPresenter_typeInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X of a longitudinal reinforcement at the beginning..
        /// </summary>
        public static string LongReinfPresenter_typeInputBeginTip {
            get {
                return ResourceManager.GetString("LongReinfPresenter_typeInputBeginTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X of longitudinal reinforcement at the end..
        /// </summary>
        public static string LongReinfPresenter_typeInputEndTip {
            get {
                return ResourceManager.GetString("LongReinfPresenter_typeInputEndTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bent Up Bar.
        /// </summary>
        public static string LongReinfToBentUpPresenter_bentUpBar_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_bentUpBar_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Last.
        /// </summary>
        public static string LongReinfToBentUpPresenter_clearLast {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_clearLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear last selected longitudinal reinforcement wrongly selected as reinforcement bent up.
        /// </summary>
        public static string LongReinfToBentUpPresenter_clearLastTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_clearLastTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Selection.
        /// </summary>
        public static string LongReinfToBentUpPresenter_clearSelection {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_clearSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear selection of longitudinal reinforcement wrongly selected as reinforcement bent up.
        /// </summary>
        public static string LongReinfToBentUpPresenter_clearSelectionTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_clearSelectionTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete bent up rebar at the selected part of a member.
        /// </summary>
        public static string LongReinfToBentUpPresenter_deleteTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_deleteTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Bar Reference Select.
        /// </summary>
        public static string LongReinfToBentUpPresenter_endBarSelect {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_endBarSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select longitudinal bar (reinforcement) at the end of bent up bar.
        /// </summary>
        public static string LongReinfToBentUpPresenter_endBarSelectTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_endBarSelectTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graphical Setting.
        /// </summary>
        public static string LongReinfToBentUpPresenter_graphicalSetting {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_graphicalSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new bent up reinforcement at block below.
        /// </summary>
        public static string LongReinfToBentUpPresenter_newTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_newTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforcement Bar.
        /// </summary>
        public static string LongReinfToBentUpPresenter_reinfBar {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_reinfBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforcement bar (bent up start point).
        /// </summary>
        public static string LongReinfToBentUpPresenter_reinfBarTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_reinfBarTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Bar Reference Select.
        /// </summary>
        public static string LongReinfToBentUpPresenter_startBarSelect {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_startBarSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select longitudinal bar (reinforcement) at the begining of bent up bar.
        /// </summary>
        public static string LongReinfToBentUpPresenter_startBarSelectTT {
            get {
                return ResourceManager.GetString("LongReinfToBentUpPresenter_startBarSelectTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle.
        /// </summary>
        public static string LoopedBarLayersColumns_angle {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic.
        /// </summary>
        public static string LoopedBarLayersColumns_automatic {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_automatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cover low.
        /// </summary>
        public static string LoopedBarLayersColumns_coverLo {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_coverLo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cover up.
        /// </summary>
        public static string LoopedBarLayersColumns_coverUp {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_coverUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First bar distance.
        /// </summary>
        public static string LoopedBarLayersColumns_firstBarDist {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_firstBarDist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First bar pos. type.
        /// </summary>
        public static string LoopedBarLayersColumns_firstBarPosType {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_firstBarPosType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User distance.
        /// </summary>
        public static string LoopedBarLayersColumns_userDistance {
            get {
                return ResourceManager.GetString("LoopedBarLayersColumns_userDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer.
        /// </summary>
        public static string LoopedBarLayersPresentation_layer {
            get {
                return ResourceManager.GetString("LoopedBarLayersPresentation_layer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Looped Bar Layers.
        /// </summary>
        public static string LoopedBarLayersPresentation_loopedBarLayers {
            get {
                return ResourceManager.GetString("LoopedBarLayersPresentation_loopedBarLayers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anchorage type = 1 - beam (B) or column (C) anchorage; 2 – cast-in concrete corbel; 3 – cmbedded steel shape or cast-in plate; 4 – tensile friction bracket; 5 – demand/capacity ratio analysis.
        /// </summary>
        public static string LoopedBarsView_achorageTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_achorageTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area of the looped bar.
        /// </summary>
        public static string LoopedBarsView_areaTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_areaTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar diameter.
        /// </summary>
        public static string LoopedBarsView_diameterTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_diameterTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional distance.
        /// </summary>
        public static string LoopedBarsView_distanceTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_distanceTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Looped Bars.
        /// </summary>
        public static string LoopedBarsView_header {
            get {
                return ResourceManager.GetString("LoopedBarsView_header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        public static string LoopedBarsView_link {
            get {
                return ResourceManager.GetString("LoopedBarsView_link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increment(-) or decrement(+) of more ties for steirrups.
        /// </summary>
        public static string LoopedBarsView_loopedBarDistanceTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_loopedBarDistanceTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The bend diameter of the looped bar is equal to A (A = 2, 3,... 10) multiplied by the looped bar diameter (e.g. A = 4 for looped bar diameter is 5mm, bend diam. = 20mm).
        /// </summary>
        public static string LoopedBarsView_loppedBarMandrelTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_loppedBarMandrelTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material of the looped bar.
        /// </summary>
        public static string LoopedBarsView_materialTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_materialTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new looped bar.
        /// </summary>
        public static string LoopedBarsView_newTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_newTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of looped bars.
        /// </summary>
        public static string LoopedBarsView_numberBarsTT {
            get {
                return ResourceManager.GetString("LoopedBarsView_numberBarsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower Bound (A).
        /// </summary>
        public static string LowerBound {
            get {
                return ResourceManager.GetString("LowerBound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower Bound (A)&lt;=Upper Bound(B)
        ///A = {0}
        ///B = {1}.
        /// </summary>
        public static string LowerBoundValidationMsg {
            get {
                return ResourceManager.GetString("LowerBoundValidationMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual value.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to x.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 /&lt;=/ kw /&lt;=/ 1.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 /&lt;=/ kz /&lt;=/ 1.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Khg = 1.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M*T [kN], kz &gt; 0.7.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MomentC1.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell6_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MomentC2.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MomentC3.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell8_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell8_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MomentC.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cell9_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cell9_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellC1_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellC1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellC2_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellC2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellC3_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellC3_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of curve.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellcurve_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellcurve_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kw parameter.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellkw_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellkw_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kz parameter.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellkz_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellkz_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellL_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellL_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M * T.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellMT_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellMT_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zg.
        /// </summary>
        public static string LTBGeneralCheckResultBlock_cellZg_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellZg_Text", resourceCulture);
            }
        }
        
        public static string LTBGeneralCheckResultBlock_cellZj_Text {
            get {
                return ResourceManager.GetString("LTBGeneralCheckResultBlock_cellZj_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///0 /&lt;=/ k /&lt;=/ 1.
        /// </summary>
        public static string LTBICheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Wz.
        /// </summary>
        public static string LTBICheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///0 /&lt;=/ k1 /&lt;=/ 1.
        /// </summary>
        public static string LTBICheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///0 /&lt;=/ kvz /&lt;=/ 1.
        /// </summary>
        public static string LTBICheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///L / kvz /lambda_bar1 /&lt;=/ 20.
        /// </summary>
        public static string LTBICheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum moment value.
        /// </summary>
        public static string LTBICheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M_cr.
        /// </summary>
        public static string LTBICheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell6_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to k.
        /// </summary>
        public static string LTBICheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to k_1.
        /// </summary>
        public static string LTBICheckResultBlock_cell8_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell8_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kvz.
        /// </summary>
        public static string LTBICheckResultBlock_cell9_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cell9_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string LTBICheckResultBlock_cellC1_Text {
            get {
                return ResourceManager.GetString("LTBICheckResultBlock_cellC1_Text", resourceCulture);
            }
        }
    }
}
