namespace PrideZa.Translation {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to EIy [kN.m²]&lt;b&gt; Bending stiffness around local y axis &lt;/b&gt;: &lt;br/&gt;
        ///&lt;ul&gt;&lt;li&gt;with transverse shear deformation included using Timoshenko theory&lt;/li&gt;&lt;li&gt;with secondary effects included&lt;/li&gt;&lt;li&gt;with cracking deform. included (in serviceability limit state only)&lt;/li&gt;&lt;li&gt;with shrinkage included (in serviceability limit state only)&lt;/li&gt;&lt;li&gt;with compression reinforcement included&lt;/li&gt;&lt;li&gt;tendon is not considered&lt;/li&gt;&lt;li&gt;with inelastic behavior of steel fiber concrete included&lt;/li&gt;&lt;li&gt;with [rest of string was truncated]&quot;;.
        /// </summary>
        public static string Toolbar_ResultsGroupStiffInx_EIyTT {
            get {
                return ResourceManager.GetString("Toolbar_ResultsGroupStiffInx_EIyTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EIz [kN.m²]&lt;b&gt; Bending stiffness around local z axis &lt;/b&gt;.
        /// </summary>
        public static string Toolbar_ResultsGroupStiffInx_EIzDes {
            get {
                return ResourceManager.GetString("Toolbar_ResultsGroupStiffInx_EIzDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EIz [kN.m²]&lt;b&gt; Bending stiffness around local z axis &lt;/b&gt;: &lt;br/&gt;
        ///&lt;ul&gt;&lt;li&gt;with transverse shear deformation included using Timoshenko theory&lt;/li&gt;&lt;li&gt;with secondary effects included&lt;/li&gt;&lt;li&gt;with cracking deform. included (in serviceability limit state only)&lt;/li&gt;&lt;li&gt;with shrinkage included (in serviceability limit state only)&lt;/li&gt;&lt;li&gt;with compression reinforcement included&lt;/li&gt;&lt;li&gt;tendon is not considered&lt;/li&gt;&lt;li&gt;with inelastic behavior of steel fiber concrete included&lt;/li&gt;&lt;li&gt;with [rest of string was truncated]&quot;;.
        /// </summary>
        public static string Toolbar_ResultsGroupStiffInx_EIzTT {
            get {
                return ResourceManager.GetString("Toolbar_ResultsGroupStiffInx_EIzTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Cross-Section.
        /// </summary>
        public static string Toolbar_ScaleGroup_ScaleCss {
            get {
                return ResourceManager.GetString("Toolbar_ScaleGroup_ScaleCss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimension of cross-section.
        /// </summary>
        public static string Toolbar_ScaleGroup_ScaleCssTT {
            get {
                return ResourceManager.GetString("Toolbar_ScaleGroup_ScaleCssTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Member.
        /// </summary>
        public static string Toolbar_ScaleGroup_ScaleMember {
            get {
                return ResourceManager.GetString("Toolbar_ScaleGroup_ScaleMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale of member displayed in box.
        /// </summary>
        public static string Toolbar_ScaleGroup_ScaleMemberTT {
            get {
                return ResourceManager.GetString("Toolbar_ScaleGroup_ScaleMemberTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Result.
        /// </summary>
        public static string Toolbar_ScaleGroup_ScaleResult {
            get {
                return ResourceManager.GetString("Toolbar_ScaleGroup_ScaleResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result values in member.
        /// </summary>
        public static string Toolbar_ScaleGroup_ScaleResultTT {
            get {
                return ResourceManager.GetString("Toolbar_ScaleGroup_ScaleResultTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dim.
        /// </summary>
        public static string Toolbar_ViewDetailGroup_Dim {
            get {
                return ResourceManager.GetString("Toolbar_ViewDetailGroup_Dim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimensions.
        /// </summary>
        public static string Toolbar_ViewDetailGroup_DimTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewDetailGroup_DimTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinf.
        /// </summary>
        public static string Toolbar_ViewDetailGroup_Reinforcement {
            get {
                return ResourceManager.GetString("Toolbar_ViewDetailGroup_Reinforcement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforcement.
        /// </summary>
        public static string Toolbar_ViewDetailGroup_ReinforcementTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewDetailGroup_ReinforcementTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stirr.
        /// </summary>
        public static string Toolbar_ViewDetailGroup_Stirrup {
            get {
                return ResourceManager.GetString("Toolbar_ViewDetailGroup_Stirrup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stirrups.
        /// </summary>
        public static string Toolbar_ViewDetailGroup_StirrupTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewDetailGroup_StirrupTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Positions.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_CheckPosition {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_CheckPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check reinforcement positions.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_CheckPositionTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_CheckPositionTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross-Sections.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_Css {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_Css", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select what is shown for each cross-section.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_CssTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_CssTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw 3D Shapes.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_DrawShape {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_DrawShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw members sections in 3D shape format.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_DrawShapeTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_DrawShapeTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Cross-Sections.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ScaleCss {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ScaleCss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimensions of Cross-Section.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ScaleCssTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ScaleCssTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Member.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ScaleMember {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ScaleMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale of member displayed in box.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ScaleMemberTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ScaleMemberTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale Result.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ScaleResult {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ScaleResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result values in member.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ScaleResultTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ScaleResultTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stationing.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_Stationing {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_Stationing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check for members.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_StationingTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_StationingTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_View {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Setting.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ViewSetting {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ViewSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced settings of current view.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ViewSettingTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ViewSettingTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zones.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_Zone {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check relation between member/node and results.
        /// </summary>
        public static string Toolbar_ViewSettingsGroup_ZoneTT {
            get {
                return ResourceManager.GetString("Toolbar_ViewSettingsGroup_ZoneTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description to be displayed.
        /// </summary>
        public static string Toolbar_ZoneTemplateGroup_DescriptionDRD {
            get {
                return ResourceManager.GetString("Toolbar_ZoneTemplateGroup_DescriptionDRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Template.
        /// </summary>
        public static string Toolbar_ZoneTemplateGroup_RbnZoneTemplate {
            get {
                return ResourceManager.GetString("Toolbar_ZoneTemplateGroup_RbnZoneTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select zone template.
        /// </summary>
        public static string Toolbar_ZoneTemplateGroup_RbnZoneTemplateTT {
            get {
                return ResourceManager.GetString("Toolbar_ZoneTemplateGroup_RbnZoneTemplateTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description of current zone &amp; member.
        /// </summary>
        public static string Toolbar_ZoneTemplateGroup_TextDRD {
            get {
                return ResourceManager.GetString("Toolbar_ZoneTemplateGroup_TextDRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title of Zone &amp; Member.
        /// </summary>
        public static string Toolbar_ZoneTemplateGroup_TitleDRD {
            get {
                return ResourceManager.GetString("Toolbar_ZoneTemplateGroup_TitleDRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools.
        /// </summary>
        public static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Topology.
        /// </summary>
        public static string Topology {
            get {
                return ResourceManager.GetString("Topology", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consider compression.
        /// </summary>
        public static string TopologyOptimization_compression {
            get {
                return ResourceManager.GetString("TopologyOptimization_compression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perform topology optimization.
        /// </summary>
        public static string TopologyOptimization_design {
            get {
                return ResourceManager.GetString("TopologyOptimization_design", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design calculation case.
        /// </summary>
        public static string TopologyOptimization_designCalcCaseTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_designCalcCaseTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculation cases for topology optimization.
        /// </summary>
        public static string TopologyOptimization_designCaseTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_designCaseTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design Calc Case.
        /// </summary>
        public static string TopologyOptimization_designDes {
            get {
                return ResourceManager.GetString("TopologyOptimization_designDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select calculation case for topology optimization.
        /// </summary>
        public static string TopologyOptimization_designTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_designTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directions.
        /// </summary>
        public static string TopologyOptimization_directions {
            get {
                return ResourceManager.GetString("TopologyOptimization_directions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design directions.
        /// </summary>
        public static string TopologyOptimization_directionsDes {
            get {
                return ResourceManager.GetString("TopologyOptimization_directionsDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select design directions for optimization.
        /// </summary>
        public static string TopologyOptimization_directionsTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_directionsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In regions.
        /// </summary>
        public static string TopologyOptimization_inElements {
            get {
                return ResourceManager.GetString("TopologyOptimization_inElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design regions.
        /// </summary>
        public static string TopologyOptimization_inElementsDes {
            get {
                return ResourceManager.GetString("TopologyOptimization_inElementsDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design thick regions (in plane elements)..
        /// </summary>
        public static string TopologyOptimization_inElementsTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_inElementsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set limit pressure stress.
        /// </summary>
        public static string TopologyOptimization_limitPressure {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit limit compression [MPa].
        /// </summary>
        public static string TopologyOptimization_limitPressureTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitPressureTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set limit tension stress.
        /// </summary>
        public static string TopologyOptimization_limitTension {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitTension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit limit tension [MPa].
        /// </summary>
        public static string TopologyOptimization_limitTensionTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitTensionTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set limit values.
        /// </summary>
        public static string TopologyOptimization_limitValues {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit Values.
        /// </summary>
        public static string TopologyOptimization_limitValuesDes {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitValuesDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit values in performed topology optimization.
        /// </summary>
        public static string TopologyOptimization_limitValuesTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_limitValuesTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Along load paths.
        /// </summary>
        public static string TopologyOptimization_lines {
            get {
                return ResourceManager.GetString("TopologyOptimization_lines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design load paths.
        /// </summary>
        public static string TopologyOptimization_linesDes {
            get {
                return ResourceManager.GetString("TopologyOptimization_linesDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design lines (in bar elements).
        /// </summary>
        public static string TopologyOptimization_linesTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_linesTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate trajectories.
        /// </summary>
        public static string TopologyOptimization_reinforcement {
            get {
                return ResourceManager.GetString("TopologyOptimization_reinforcement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforcement.
        /// </summary>
        public static string TopologyOptimization_reinforcementDes {
            get {
                return ResourceManager.GetString("TopologyOptimization_reinforcementDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate reinforcement trajectories from topology optimization results.
        /// </summary>
        public static string TopologyOptimization_reinforcementTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_reinforcementTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        public static string TopologyOptimization_scale {
            get {
                return ResourceManager.GetString("TopologyOptimization_scale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculation results scale factor.
        /// </summary>
        public static string TopologyOptimization_scaleTT {
            get {
                return ResourceManager.GetString("TopologyOptimization_scaleTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consider tension.
        /// </summary>
        public static string TopologyOptimization_tension {
            get {
                return ResourceManager.GetString("TopologyOptimization_tension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FORCE.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ned.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ULTIMATE REGION.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell10_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell10_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My,t.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mz,t.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MT.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loa.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MOMENT - LCESS.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell6_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My,Ed.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mz,Ed.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell8_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell8_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MT,Ed.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cell9_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cell9_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to k.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cellk_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cellk_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LLT.
        /// </summary>
        public static string TorsFlexuralBckCheckResultBlock_cellLcr_Text {
            get {
                return ResourceManager.GetString("TorsFlexuralBckCheckResultBlock_cellLcr_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Designation.
        /// </summary>
        public static string TorsionCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        public static string TorsionCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar length  l 0                    [m].
        /// </summary>
        public static string TorsionCheckResultBlock_cell10_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell10_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar width  b                          [m].
        /// </summary>
        public static string TorsionCheckResultBlock_cell11_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell11_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar depth  h                         [m].
        /// </summary>
        public static string TorsionCheckResultBlock_cell12_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell12_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torsion Moment T.
        /// </summary>
        public static string TorsionCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torsion Shear V T.
        /// </summary>
        public static string TorsionCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torsion Stress σ T.
        /// </summary>
        public static string TorsionCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Combination.
        /// </summary>
        public static string TorsionCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length Factor L Fac.
        /// </summary>
        public static string TorsionCheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell6_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Environment Factor E Fac.
        /// </summary>
        public static string TorsionCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section Factor S Fac.
        /// </summary>
        public static string TorsionCheckResultBlock_cell8_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell8_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Span Factor R Fac.
        /// </summary>
        public static string TorsionCheckResultBlock_cell9_Text {
            get {
                return ResourceManager.GetString("TorsionCheckResultBlock_cell9_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Position.
        /// </summary>
        public static string TotalPosition {
            get {
                return ResourceManager.GetString("TotalPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nodes.
        /// </summary>
        public static string TransRibbonGroup_posDxf_Header {
            get {
                return ResourceManager.GetString("TransRibbonGroup_posDxf_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation.
        /// </summary>
        public static string TransRibbonGroup_rot {
            get {
                return ResourceManager.GetString("TransRibbonGroup_rot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation around local X axis.
        /// </summary>
        public static string TransRibbonGroup_rotTT {
            get {
                return ResourceManager.GetString("TransRibbonGroup_rotTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X.
        /// </summary>
        public static string TransRibbonGroup_x {
            get {
                return ResourceManager.GetString("TransRibbonGroup_x", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X direction.
        /// </summary>
        public static string TransRibbonGroup_xTT {
            get {
                return ResourceManager.GetString("TransRibbonGroup_xTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z.
        /// </summary>
        public static string TransRibbonGroup_z {
            get {
                return ResourceManager.GetString("TransRibbonGroup_z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z direction.
        /// </summary>
        public static string TransRibbonGroup_zTT {
            get {
                return ResourceManager.GetString("TransRibbonGroup_zTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trial.
        /// </summary>
        public static string Trial {
            get {
                return ResourceManager.GetString("Trial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_automatic {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_automatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Axial Edge Distance [m].
        /// </summary>
        public static string TwoWaySlabLayerPresenter_axialEdgeDistance {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_axialEdgeDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Axis.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_axis {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_axis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cover [m].
        /// </summary>
        public static string TwoWaySlabLayerPresenter_cover {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_cover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cover from Edge.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_coverEdgeFromCss {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_coverEdgeFromCss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove selected layers.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_deleteTT {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_deleteTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_distance {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevation [m].
        /// </summary>
        public static string TwoWaySlabLayerPresenter_elevation {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_elevation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Bar: Distance from Edge [m].
        /// </summary>
        public static string TwoWaySlabLayerPresenter_firstBarDist {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_firstBarDist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Bar.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_firstBarPosType {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_firstBarPosType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Half Diameter.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_halfDiameter {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_halfDiameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_horizontal {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy reinforcement and bar diameters to other design members..
        /// </summary>
        public static string TwoWaySlabLayerPresenter_import_Content {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_import_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer Angle [°].
        /// </summary>
        public static string TwoWaySlabLayerPresenter_layerAngle {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_layerAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_lower {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_lower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_Material_Header {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_Material_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New layer.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_newTT {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_newTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_number {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Principal.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_principal {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_principal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforcement Layers.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_reinfLayer_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_reinfLayer_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_surface {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_surface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_surface2 {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_surface2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transverse.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_transverse {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_transverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of Cover Determination.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_typeCover {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_typeCover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of Input.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_typeInput {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_typeInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of Layer.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_typeLayerWall {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_typeLayerWall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upper.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_upper {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_upper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_userDistance {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_userDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical.
        /// </summary>
        public static string TwoWaySlabLayerPresenter_vertical {
            get {
                return ResourceManager.GetString("TwoWaySlabLayerPresenter_vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        public static string TwoWaySlabReinfSectionVMPresenter_material {
            get {
                return ResourceManager.GetString("TwoWaySlabReinfSectionVMPresenter_material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select material which will be used for concrete (Depicted in the section).
        /// </summary>
        public static string TwoWaySlabReinfSectionVMPresenter_materialToolTip {
            get {
                return ResourceManager.GetString("TwoWaySlabReinfSectionVMPresenter_materialToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape.
        /// </summary>
        public static string TwoWaySlabReinfSectionVMPresenter_shape {
            get {
                return ResourceManager.GetString("TwoWaySlabReinfSectionVMPresenter_shape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        public static string TwoWaySlabReinfSectionVMPresenter_thickness {
            get {
                return ResourceManager.GetString("TwoWaySlabReinfSectionVMPresenter_thickness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to        If you need to obtain the member thickness uniformly for all elements, 
        ///enter the constant (required) thickness value in this field.
        ///When thickness is not constant, updates to the thickness value automatically.
        ///Thickness applies for reinforcement and stresses checks.
        ///Note: Stresses are always checked for the thickness set in the cross-section material..
        /// </summary>
        public static string TwoWaySlabReinfSectionVMPresenter_thicknessTip {
            get {
                return ResourceManager.GetString("TwoWaySlabReinfSectionVMPresenter_thicknessTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sections.
        /// </summary>
        public static string TwoWaySlabSectionExtremesFromTable_sections_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("TwoWaySlabSectionExtremesFromTable_sections_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node.
        /// </summary>
        public static string TwoWaySlabSectionsFromLoads_node {
            get {
                return ResourceManager.GetString("TwoWaySlabSectionsFromLoads_node", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sections.
        /// </summary>
        public static string TwoWaySlabSectionsFromLoads_sections_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("TwoWaySlabSectionsFromLoads_sections_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Plane.
        /// </summary>
        public static string TypePlaneLoadControl_onePlane {
            get {
                return ResourceManager.GetString("TypePlaneLoadControl_onePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two Plane.
        /// </summary>
        public static string TypePlaneLoadControl_twoPlane {
            get {
                return ResourceManager.GetString("TypePlaneLoadControl_twoPlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perspective.
        /// </summary>
        public static string TypeProjectionGroup_IZO {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_IZO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Press to show model in perspective mode.
        /// </summary>
        public static string TypeProjectionGroup_IZODes {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_IZODes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show model in perspective.
        /// </summary>
        public static string TypeProjectionGroup_IZOTT {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_IZOTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncoiled.
        /// </summary>
        public static string TypeProjectionGroup_uncoiled {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_uncoiled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Press to show uncoiled element view.
        /// </summary>
        public static string TypeProjectionGroup_uncoiledDes {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_uncoiledDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show element in &quot;uncoiled&quot; 2D mode instead of 3D model.
        /// </summary>
        public static string TypeProjectionGroup_uncoiledTT {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_uncoiledTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string TypeProjectionGroup_view_Header {
            get {
                return ResourceManager.GetString("TypeProjectionGroup_view_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Product Type.
        /// </summary>
        public static string TypologyHeader {
            get {
                return ResourceManager.GetString("TypologyHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        public static string TypologyUndefinedHeader {
            get {
                return ResourceManager.GetString("TypologyUndefinedHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third Party Application.
        /// </summary>
        public static string UknownApplication {
            get {
                return ResourceManager.GetString("UknownApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ultimate Limit State.
        /// </summary>
        public static string ULS {
            get {
                return ResourceManager.GetString("ULS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ultimate limit state.
        /// </summary>
        public static string ULSCombinations {
            get {
                return ResourceManager.GetString("ULSCombinations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ultimate strength result.
        /// </summary>
        public static string UlsStrengthDetail_statusTT {
            get {
                return ResourceManager.GetString("UlsStrengthDetail_statusTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error, unable to connect to license server:  check if server is running. .
        /// </summary>
        public static string UnableToConnectToLicenseServerError {
            get {
                return ResourceManager.GetString("UnableToConnectToLicenseServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error, unable to connect to license server: check if server is running. It may take 
        ///3 minutes before you can get new license after server reset..
        /// </summary>
        public static string UnableToConnectToLicenseServerWithAdviceError {
            get {
                return ResourceManager.GetString("UnableToConnectToLicenseServerWithAdviceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Axis.
        /// </summary>
        public static string UncoiledViewPresentationView_beamAxis_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_beamAxis_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lines.
        /// </summary>
        public static string UncoiledViewPresentationView_dimensionLines_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_dimensionLines_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string UncoiledViewPresentationView_memberNumber_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_memberNumber_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        public static string UncoiledViewPresentationView_scaleXYDescr_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_scaleXYDescr_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        public static string UncoiledViewPresentationView_scaleXZDescr_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_scaleXZDescr_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforcement.
        /// </summary>
        public static string UncoiledViewPresentationView_tendonPoints_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_tendonPoints_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncoiled View.
        /// </summary>
        public static string UncoiledViewPresentationView_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to    Absolute [m].
        /// </summary>
        public static string UncoiledViewPresentationView_txtHeightAbs {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_txtHeightAbs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimensions [m].
        /// </summary>
        public static string UncoiledViewPresentationView_txtHeightDim {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_txtHeightDim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H.
        /// </summary>
        public static string UncoiledViewPresentationView_txtHeightHeader {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_txtHeightHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YZ view.
        /// </summary>
        public static string UncoiledViewPresentationView_viewXYDescr_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_viewXYDescr_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XZ view.
        /// </summary>
        public static string UncoiledViewPresentationView_viewXZDescr_Text {
            get {
                return ResourceManager.GetString("UncoiledViewPresentationView_viewXZDescr_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load direction:.
        /// </summary>
        public static string UniformLoadView_angle {
            get {
                return ResourceManager.GetString("UniformLoadView_angle", resourceCulture);
            }
        }
    }
}
