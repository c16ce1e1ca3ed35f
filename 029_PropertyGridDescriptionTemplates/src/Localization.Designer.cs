namespace PropertyGrid.DescriptionTemplates {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Localization {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localization() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PropertyGrid.DescriptionTemplates.Localization", typeof(Localization).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Alignment {
            get {
                return ResourceManager.GetString("Alignment", resourceCulture);
            }
        }
        
        public static string Angle {
            get {
                return ResourceManager.GetString("Angle", resourceCulture);
            }
        }
        
        public static string Bars {
            get {
                return ResourceManager.GetString("Bars", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_A_Cross_sectional_area {
            get {
                return ResourceManager.GetString("BaseCrossSection_A_Cross_sectional_area", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Alpha_Angle_of_principle_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Alpha_Angle_of_principle_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Au_Shear_area_for_major_principal_axis_u {
            get {
                return ResourceManager.GetString("BaseCrossSection_Au_Shear_area_for_major_principal_axis_u", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Av_Shear_area_for_minor_principal_axis_v {
            get {
                return ResourceManager.GetString("BaseCrossSection_Av_Shear_area_for_minor_principal_axis_v", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Ay_Shear_area_for_axis_y {
            get {
                return ResourceManager.GetString("BaseCrossSection_Ay_Shear_area_for_axis_y", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Az_Shear_area_for_axis_z {
            get {
                return ResourceManager.GetString("BaseCrossSection_Az_Shear_area_for_axis_z", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_BaseCrossSection_Steel {
            get {
                return ResourceManager.GetString("BaseCrossSection_BaseCrossSection_Steel", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_BaseCrossSection_Steel_material {
            get {
                return ResourceManager.GetString("BaseCrossSection_BaseCrossSection_Steel_material", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_characteristics_Characteristics {
            get {
                return ResourceManager.GetString("BaseCrossSection_characteristics_Characteristics", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_geometry_Geometry {
            get {
                return ResourceManager.GetString("BaseCrossSection_geometry_Geometry", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_I1_Second_moment_of_area_related_to_major_principal_u_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_I1_Second_moment_of_area_related_to_major_principal_u_axis" +
                        "", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_I2_Second_moment_of_area_related_to_minor_principal_v_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_I2_Second_moment_of_area_related_to_minor_principal_v_axis" +
                        "", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Ip_Polar_moment_of_inertia {
            get {
                return ResourceManager.GetString("BaseCrossSection_Ip_Polar_moment_of_inertia", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_It_Torsional_constant {
            get {
                return ResourceManager.GetString("BaseCrossSection_It_Torsional_constant", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Iw_Warping_constant {
            get {
                return ResourceManager.GetString("BaseCrossSection_Iw_Warping_constant", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Ixy_The_product_moment_of_area {
            get {
                return ResourceManager.GetString("BaseCrossSection_Ixy_The_product_moment_of_area", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Iy_Second_moment_of_area_related_to_z_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Iy_Second_moment_of_area_related_to_z_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Iz_Second_moment_of_area_related_to_y_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Iz_Second_moment_of_area_related_to_y_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_material_Material {
            get {
                return ResourceManager.GetString("BaseCrossSection_material_Material", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Rg1_Radius_of_gyration_related_to_major_axis_u {
            get {
                return ResourceManager.GetString("BaseCrossSection_Rg1_Radius_of_gyration_related_to_major_axis_u", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Rg2_Radius_of_gyration_related_to_minor_axis_v {
            get {
                return ResourceManager.GetString("BaseCrossSection_Rg2_Radius_of_gyration_related_to_minor_axis_v", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Rgx_Radius_of_gyration_related_to_axis_y {
            get {
                return ResourceManager.GetString("BaseCrossSection_Rgx_Radius_of_gyration_related_to_axis_y", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Rgy_Radius_of_gyration_related_to_axis_z {
            get {
                return ResourceManager.GetString("BaseCrossSection_Rgy_Radius_of_gyration_related_to_axis_z", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_shapeSelector_Cross_section_from_database {
            get {
                return ResourceManager.GetString("BaseCrossSection_shapeSelector_Cross_section_from_database", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_shapeSelector_Shape {
            get {
                return ResourceManager.GetString("BaseCrossSection_shapeSelector_Shape", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_symmetric_Is_symmetric {
            get {
                return ResourceManager.GetString("BaseCrossSection_symmetric_Is_symmetric", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Welu_Section_modulus_related_to_u_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Welu_Section_modulus_related_to_u_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Welv_Section_modulus_related_to_v_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Welv_Section_modulus_related_to_v_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Wely_Section_modulus_related_to_y_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Wely_Section_modulus_related_to_y_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Welz_Section_modulus_related_to_z_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Welz_Section_modulus_related_to_z_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Wplu_Plastic_modulus_related_to_u_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Wplu_Plastic_modulus_related_to_u_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Wplv_Plastic_modulus_related_to_v_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Wplv_Plastic_modulus_related_to_v_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Wply_Plastic_modulus_related_to_y_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Wply_Plastic_modulus_related_to_y_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_Wplz_Plastic_modulus_related_to_z_axis {
            get {
                return ResourceManager.GetString("BaseCrossSection_Wplz_Plastic_modulus_related_to_z_axis", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_x0_Shear_centre_related_to_axis_y {
            get {
                return ResourceManager.GetString("BaseCrossSection_x0_Shear_centre_related_to_axis_y", resourceCulture);
            }
        }
        
        public static string BaseCrossSection_y0_Shear_centre_related_to_axis_z {
            get {
                return ResourceManager.GetString("BaseCrossSection_y0_Shear_centre_related_to_axis_z", resourceCulture);
            }
        }
        
        public static string BaseDescription_General {
            get {
                return ResourceManager.GetString("BaseDescription_General", resourceCulture);
            }
        }
        
        public static string BaseDescription_offset_Name {
            get {
                return ResourceManager.GetString("BaseDescription_offset_Name", resourceCulture);
            }
        }
        
        public static string BiggerSlenderner {
            get {
                return ResourceManager.GetString("BiggerSlenderner", resourceCulture);
            }
        }
        
        public static string BilinerWithAnInclinedTopBranch {
            get {
                return ResourceManager.GetString("BilinerWithAnInclinedTopBranch", resourceCulture);
            }
        }
        
        public static string BilinerWithOutAnInclinedTopBranch {
            get {
                return ResourceManager.GetString("BilinerWithOutAnInclinedTopBranch", resourceCulture);
            }
        }
        
        public static string BoltAssemblies {
            get {
                return ResourceManager.GetString("BoltAssemblies", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_BoltAssemblyDescription_Bolt_grade {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_BoltAssemblyDescription_Bolt_grade", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_boltSpecific_Properties_specific_for_Bolt {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_boltSpecific_Properties_specific_for_Bolt", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_Borehole_Hole_for_bolt {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_Borehole_Hole_for_bolt", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_DiagonalHeadDiameter_Head_diagonal_diameter {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_DiagonalHeadDiameter_Head_diagonal_diameter", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_Diameter_Diameter {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_Diameter_Diameter", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_GrossArea_Gross_Cross_section_area {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_GrossArea_Gross_Cross_section_area", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_HeadDiameter_Head_diameter {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_HeadDiameter_Head_diameter", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_HeadHeight_Head_height {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_HeadHeight_Head_height", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_nutSpecific_Properties_specific_for_Nut {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_nutSpecific_Properties_specific_for_Nut", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_TensileStressArea_Tensile_stress_area {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_TensileStressArea_Tensile_stress_area", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_WasherAtHead_At_the_head {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_WasherAtHead_At_the_head", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_WasherAtNut_At_the_nut {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_WasherAtNut_At_the_nut", resourceCulture);
            }
        }
        
        public static string BoltAssemblyDescription_washerSpecific_Properties_specific_for_Washer {
            get {
                return ResourceManager.GetString("BoltAssemblyDescription_washerSpecific_Properties_specific_for_Washer", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_Elongation_Elongation {
            get {
                return ResourceManager.GetString("BoltGradeDescription_Elongation_Elongation", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_Elongation_Minimum_elongation_after_fracture {
            get {
                return ResourceManager.GetString("BoltGradeDescription_Elongation_Minimum_elongation_after_fracture", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_propertiesSpecific_Properties_specific_to_Bolt_Assembly {
            get {
                return ResourceManager.GetString("BoltGradeDescription_propertiesSpecific_Properties_specific_to_Bolt_Assembly", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_StrengthFub_Ultimate_tensile_strength {
            get {
                return ResourceManager.GetString("BoltGradeDescription_StrengthFub_Ultimate_tensile_strength", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_StrengthFyb_Yield_strength {
            get {
                return ResourceManager.GetString("BoltGradeDescription_StrengthFyb_Yield_strength", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_StrengthPbb {
            get {
                return ResourceManager.GetString("BoltGradeDescription_StrengthPbb", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_StrengthPs {
            get {
                return ResourceManager.GetString("BoltGradeDescription_StrengthPs", resourceCulture);
            }
        }
        
        public static string BoltGradeDescription_StrengthPt {
            get {
                return ResourceManager.GetString("BoltGradeDescription_StrengthPt", resourceCulture);
            }
        }
        
        public static string BoltGrades {
            get {
                return ResourceManager.GetString("BoltGrades", resourceCulture);
            }
        }
        
        public static string Both {
            get {
                return ResourceManager.GetString("Both", resourceCulture);
            }
        }
        
        public static string BothDirections {
            get {
                return ResourceManager.GetString("BothDirections", resourceCulture);
            }
        }
        
        public static string Bottom_Flange {
            get {
                return ResourceManager.GetString("Bottom_Flange", resourceCulture);
            }
        }
        
        public static string BoxDeltaDescription_center_Center {
            get {
                return ResourceManager.GetString("BoxDeltaDescription_center_Center", resourceCulture);
            }
        }
        
        public static string BoxDeltaDescription_left_Left {
            get {
                return ResourceManager.GetString("BoxDeltaDescription_left_Left", resourceCulture);
            }
        }
        
        public static string BoxDeltaDescription_right_Right {
            get {
                return ResourceManager.GetString("BoxDeltaDescription_right_Right", resourceCulture);
            }
        }
        
        public static string BracingSystem {
            get {
                return ResourceManager.GetString("BracingSystem", resourceCulture);
            }
        }
        
        public static string Carbonation {
            get {
                return ResourceManager.GetString("Carbonation", resourceCulture);
            }
        }
        
        public static string ChemicalAttack {
            get {
                return ResourceManager.GetString("ChemicalAttack", resourceCulture);
            }
        }
        
        public static string Chlorides {
            get {
                return ResourceManager.GetString("Chlorides", resourceCulture);
            }
        }
        
        public static string ChloridesFromSea {
            get {
                return ResourceManager.GetString("ChloridesFromSea", resourceCulture);
            }
        }
        
        public static string ColdFormed {
            get {
                return ResourceManager.GetString("ColdFormed", resourceCulture);
            }
        }
        
        public static string ColdWorked {
            get {
                return ResourceManager.GetString("ColdWorked", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_AggregateType_Aggregate_type {
            get {
                return ResourceManager.GetString("ConcreteDescription_AggregateType_Aggregate_type", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_AlluvialGravel_AlluvialGravel {
            get {
                return ResourceManager.GetString("ConcreteDescription_AlluvialGravel_AlluvialGravel", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Basalt_Basalt {
            get {
                return ResourceManager.GetString("ConcreteDescription_Basalt_Basalt", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Bilinear_Bilinear {
            get {
                return ResourceManager.GetString("ConcreteDescription_Bilinear_Bilinear", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_CalculateDependentValues_Calculate_Dependent_Values {
            get {
                return ResourceManager.GetString("ConcreteDescription_CalculateDependentValues_Calculate_Dependent_Values", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_CementClass_Cement_class {
            get {
                return ResourceManager.GetString("ConcreteDescription_CementClass_Cement_class", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_CrushedLimestone_CrushedLimestone {
            get {
                return ResourceManager.GetString("ConcreteDescription_CrushedLimestone_CrushedLimestone", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_DiagramType_Diagram_Type {
            get {
                return ResourceManager.GetString("ConcreteDescription_DiagramType_Diagram_Type", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram {
            get {
                return ResourceManager.GetString("ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpAggregateSize_Aggregate_size {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpAggregateSize_Aggregate_size", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEpsc2_Design_value_of_concrete_compressive_strain_at_reaching_the_maximum_strength_fcd {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEpsc2_Design_value_of_concrete_compressive_strain_at_rea" +
                        "ching_the_maximum_strength_fcd", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEpsc3_Conversion_factor_to_account_for_higher_danger_of_brittle_failure_of_high_strength_concrete {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEpsc3_Conversion_factor_to_account_for_higher_danger_of_" +
                        "brittle_failure_of_high_strength_concrete", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEpscu2_Design_value_of_ultimate_compressive_strain_of_concrete {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEpscu2_Design_value_of_ultimate_compressive_strain_of_co" +
                        "ncrete", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpEpscu3_Characteristic_value_of_shear_stress_limit {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpEpscu3_Characteristic_value_of_shear_stress_limit", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_conc" +
                        "rete_at_28_days", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength" +
                        "", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete" +
                        "_5__quantile", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete" +
                        "_95__quantile", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpFcu {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpFcu", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ExpNfactor_Exponent_of_parabola_in_the_formula_for_parabolic_part_of_stress_strain_relationship {
            get {
                return ResourceManager.GetString("ConcreteDescription_ExpNfactor_Exponent_of_parabola_in_the_formula_for_parabolic" +
                        "_part_of_stress_strain_relationship", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_ft_ft {
            get {
                return ResourceManager.GetString("ConcreteDescription_ft_ft", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Limestone_Limestone {
            get {
                return ResourceManager.GetString("ConcreteDescription_Limestone_Limestone", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Micaceous_Micaceous {
            get {
                return ResourceManager.GetString("ConcreteDescription_Micaceous_Micaceous", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Parabolic_Parabolic {
            get {
                return ResourceManager.GetString("ConcreteDescription_Parabolic_Parabolic", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Quartzite_Quartzite {
            get {
                return ResourceManager.GetString("ConcreteDescription_Quartzite_Quartzite", resourceCulture);
            }
        }
        
        public static string ConcreteDescription_Sandstone_Sandstone {
            get {
                return ResourceManager.GetString("ConcreteDescription_Sandstone_Sandstone", resourceCulture);
            }
        }
        
        public static string ConstantCurvatureDistribution {
            get {
                return ResourceManager.GetString("ConstantCurvatureDistribution", resourceCulture);
            }
        }
        
        public static string ConstantDistributionMoment {
            get {
                return ResourceManager.GetString("ConstantDistributionMoment", resourceCulture);
            }
        }
        
        public static string CrossSections {
            get {
                return ResourceManager.GetString("CrossSections", resourceCulture);
            }
        }
        
        public static string CssFromDb {
            get {
                return ResourceManager.GetString("CssFromDb", resourceCulture);
            }
        }
        
        public static string CustomFormat_G4 {
            get {
                return ResourceManager.GetString("CustomFormat_G4", resourceCulture);
            }
        }
        
        public static string CustomFormat_G5 {
            get {
                return ResourceManager.GetString("CustomFormat_G5", resourceCulture);
            }
        }
        
        public static string DecoiledRods {
            get {
                return ResourceManager.GetString("DecoiledRods", resourceCulture);
            }
        }
        
        public static string Depth_of_web_fold {
            get {
                return ResourceManager.GetString("Depth_of_web_fold", resourceCulture);
            }
        }
        
        public static string Distance {
            get {
                return ResourceManager.GetString("Distance", resourceCulture);
            }
        }
        
        public static string EffectConsidered {
            get {
                return ResourceManager.GetString("EffectConsidered", resourceCulture);
            }
        }
        
        public static string ExposureClasses {
            get {
                return ResourceManager.GetString("ExposureClasses", resourceCulture);
            }
        }
        
        public static string FactorCToYAxis {
            get {
                return ResourceManager.GetString("FactorCToYAxis", resourceCulture);
            }
        }
        
        public static string FactorCToZAxis {
            get {
                return ResourceManager.GetString("FactorCToZAxis", resourceCulture);
            }
        }
        
        public static string Flange {
            get {
                return ResourceManager.GetString("Flange", resourceCulture);
            }
        }
        
        public static string Flange_bevel_radius {
            get {
                return ResourceManager.GetString("Flange_bevel_radius", resourceCulture);
            }
        }
        
        public static string Flange_taper {
            get {
                return ResourceManager.GetString("Flange_taper", resourceCulture);
            }
        }
        
        public static string Flange_thickness {
            get {
                return ResourceManager.GetString("Flange_thickness", resourceCulture);
            }
        }
        
        public static string FreezeThawAttack {
            get {
                return ResourceManager.GetString("FreezeThawAttack", resourceCulture);
            }
        }
        
        public static string FromSetup {
            get {
                return ResourceManager.GetString("FromSetup", resourceCulture);
            }
        }
        
        public static string General_CrossSection {
            get {
                return ResourceManager.GetString("General_CrossSection", resourceCulture);
            }
        }
        
        public static string GeometricImperfections {
            get {
                return ResourceManager.GetString("GeometricImperfections", resourceCulture);
            }
        }
        
        public static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        public static string Height_of_edge_part_of_the_web {
            get {
                return ResourceManager.GetString("Height_of_edge_part_of_the_web", resourceCulture);
            }
        }
        
        public static string Height_of_middle_part_of_the_web {
            get {
                return ResourceManager.GetString("Height_of_middle_part_of_the_web", resourceCulture);
            }
        }
        
        public static string HotRolled {
            get {
                return ResourceManager.GetString("HotRolled", resourceCulture);
            }
        }
        
        public static string Inner_distance {
            get {
                return ResourceManager.GetString("Inner_distance", resourceCulture);
            }
        }
        
        public static string Inner_radius {
            get {
                return ResourceManager.GetString("Inner_radius", resourceCulture);
            }
        }
        
        public static string Inner_radius_of_fold {
            get {
                return ResourceManager.GetString("Inner_radius_of_fold", resourceCulture);
            }
        }
        
        public static string IsolatedMember {
            get {
                return ResourceManager.GetString("IsolatedMember", resourceCulture);
            }
        }
        
        public static string LatticeGirders {
            get {
                return ResourceManager.GetString("LatticeGirders", resourceCulture);
            }
        }
        
        public static string length_from_horizontal_leg {
            get {
                return ResourceManager.GetString("length_from_horizontal_leg", resourceCulture);
            }
        }
        
        public static string length_from_vertical_leg {
            get {
                return ResourceManager.GetString("length_from_vertical_leg", resourceCulture);
            }
        }
        
        public static string Lip_length {
            get {
                return ResourceManager.GetString("Lip_length", resourceCulture);
            }
        }
        
        public static string Material {
            get {
                return ResourceManager.GetString("Material", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpEmodulus_Modulus_of_elasticity {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpEmodulus_Modulus_of_elasticity", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpPoissonCoefficientM_Poisson_s_ratio {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpPoissonCoefficientM_Poisson_s_ratio", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpShearModulusG_Shear_modulus {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpShearModulusG_Shear_modulus", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpSpecificHeat_Specific_heat_capacity {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpSpecificHeat_Specific_heat_capacity", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpThermalConductivity_Thermal_conductivity {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpThermalConductivity_Thermal_conductivity", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpThermalExpansion_Coefficient_of_thermal_expansion {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpThermalExpansion_Coefficient_of_thermal_expansion", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_ExpUnitMassM_Unit_mass {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_ExpUnitMassM_Unit_mass", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_physicalPropertiesExpander_Physical_properties {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_physicalPropertiesExpander_Physical_properties", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CAN_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CAN_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard", resourceCulture);
            }
        }
        
        public static string MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard {
            get {
                return ResourceManager.GetString("MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard", resourceCulture);
            }
        }
        
        public static string Materials {
            get {
                return ResourceManager.GetString("Materials", resourceCulture);
            }
        }
        
        public static string MaterialType {
            get {
                return ResourceManager.GetString("MaterialType", resourceCulture);
            }
        }
        
        public static string MemberDataDescription_MemberType {
            get {
                return ResourceManager.GetString("MemberDataDescription_MemberType", resourceCulture);
            }
        }
        
        public static string MethodOfAnalysis {
            get {
                return ResourceManager.GetString("MethodOfAnalysis", resourceCulture);
            }
        }
        
        public static string Mirrored {
            get {
                return ResourceManager.GetString("Mirrored", resourceCulture);
            }
        }
        
        public static string MomentResultant {
            get {
                return ResourceManager.GetString("MomentResultant", resourceCulture);
            }
        }
        
        public static string NominalCurvature {
            get {
                return ResourceManager.GetString("NominalCurvature", resourceCulture);
            }
        }
        
        public static string NominalStiffness {
            get {
                return ResourceManager.GetString("NominalStiffness", resourceCulture);
            }
        }
        
        public static string NotAllowed {
            get {
                return ResourceManager.GetString("NotAllowed", resourceCulture);
            }
        }
        
        public static string Number_of_vertices {
            get {
                return ResourceManager.GetString("Number_of_vertices", resourceCulture);
            }
        }
        
        public static string ParabolicDistributionMoment {
            get {
                return ResourceManager.GetString("ParabolicDistributionMoment", resourceCulture);
            }
        }
        
        public static string Phase {
            get {
                return ResourceManager.GetString("Phase", resourceCulture);
            }
        }
        
        public static string Radius {
            get {
                return ResourceManager.GetString("Radius", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_BarsType {
            get {
                return ResourceManager.GetString("ReinforcementDescription_BarsType", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_BarsType_Tooltip {
            get {
                return ResourceManager.GetString("ReinforcementDescription_BarsType_Tooltip", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_BarSurface {
            get {
                return ResourceManager.GetString("ReinforcementDescription_BarSurface", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_BarSurface_Tooltip {
            get {
                return ResourceManager.GetString("ReinforcementDescription_BarSurface_Tooltip", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_Class {
            get {
                return ResourceManager.GetString("ReinforcementDescription_Class", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_Class_Tooltip {
            get {
                return ResourceManager.GetString("ReinforcementDescription_Class_Tooltip", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_Epsuk {
            get {
                return ResourceManager.GetString("ReinforcementDescription_Epsuk", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_ExpFtk {
            get {
                return ResourceManager.GetString("ReinforcementDescription_ExpFtk", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_ExpFyk {
            get {
                return ResourceManager.GetString("ReinforcementDescription_ExpFyk", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_Fabrication {
            get {
                return ResourceManager.GetString("ReinforcementDescription_Fabrication", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_k {
            get {
                return ResourceManager.GetString("ReinforcementDescription_k", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_ReinfDiagramType {
            get {
                return ResourceManager.GetString("ReinforcementDescription_ReinfDiagramType", resourceCulture);
            }
        }
        
        public static string ReinforcementDescription_ReinfDiagramType_Tooltip {
            get {
                return ResourceManager.GetString("ReinforcementDescription_ReinfDiagramType_Tooltip", resourceCulture);
            }
        }
        
        public static string Ribbed {
            get {
                return ResourceManager.GetString("Ribbed", resourceCulture);
            }
        }
        
        public static string RolledSections {
            get {
                return ResourceManager.GetString("RolledSections", resourceCulture);
            }
        }
        
        public static string SecondOrderEffect {
            get {
                return ResourceManager.GetString("SecondOrderEffect", resourceCulture);
            }
        }
        
        public static string Shape {
            get {
                return ResourceManager.GetString("Shape", resourceCulture);
            }
        }
        
        public static string SinusoidalCurvatureDistribution {
            get {
                return ResourceManager.GetString("SinusoidalCurvatureDistribution", resourceCulture);
            }
        }
        
        public static string Smooth {
            get {
                return ResourceManager.GetString("Smooth", resourceCulture);
            }
        }
        
        public static string SteelDescription_CoeffRt_rt {
            get {
                return ResourceManager.GetString("SteelDescription_CoeffRt_rt", resourceCulture);
            }
        }
        
        public static string SteelDescription_CoeffRu_ry {
            get {
                return ResourceManager.GetString("SteelDescription_CoeffRu_ry", resourceCulture);
            }
        }
        
        public static string SteelDescription_GammaM_γm {
            get {
                return ResourceManager.GetString("SteelDescription_GammaM_γm", resourceCulture);
            }
        }
        
        public static string SteelDescription_GammaVOFu_GammaVOFu {
            get {
                return ResourceManager.GetString("SteelDescription_GammaVOFu_GammaVOFu", resourceCulture);
            }
        }
        
        public static string SteelDescription_GammaVOFy_GammaVOFy {
            get {
                return ResourceManager.GetString("SteelDescription_GammaVOFy_GammaVOFy", resourceCulture);
            }
        }
        
        public static string SteelDescription_StrengthF_Design_yield_strength {
            get {
                return ResourceManager.GetString("SteelDescription_StrengthF_Design_yield_strength", resourceCulture);
            }
        }
        
        public static string SteelDescription_StrengthFU_Ultimate_Strength {
            get {
                return ResourceManager.GetString("SteelDescription_StrengthFU_Ultimate_Strength", resourceCulture);
            }
        }
        
        public static string SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_ {
            get {
                return ResourceManager.GetString("SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_", resourceCulture);
            }
        }
        
        public static string SteelDescription_StrengthFY_Yield_Strength {
            get {
                return ResourceManager.GetString("SteelDescription_StrengthFY_Yield_Strength", resourceCulture);
            }
        }
        
        public static string SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_ {
            get {
                return ResourceManager.GetString("SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_", resourceCulture);
            }
        }
        
        public static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
        
        public static string Top_flange_width {
            get {
                return ResourceManager.GetString("Top_flange_width", resourceCulture);
            }
        }
        
        public static string TriangularDistributionMoment {
            get {
                return ResourceManager.GetString("TriangularDistributionMoment", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string Upper_Flange {
            get {
                return ResourceManager.GetString("Upper_Flange", resourceCulture);
            }
        }
        
        public static string UserDefined {
            get {
                return ResourceManager.GetString("UserDefined", resourceCulture);
            }
        }
        
        public static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        public static string Web_flange_joint_radius {
            get {
                return ResourceManager.GetString("Web_flange_joint_radius", resourceCulture);
            }
        }
        
        public static string Web_thickness {
            get {
                return ResourceManager.GetString("Web_thickness", resourceCulture);
            }
        }
        
        public static string WeldedComposed {
            get {
                return ResourceManager.GetString("WeldedComposed", resourceCulture);
            }
        }
        
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        public static string WireFabrics {
            get {
                return ResourceManager.GetString("WireFabrics", resourceCulture);
            }
        }
    }
}
