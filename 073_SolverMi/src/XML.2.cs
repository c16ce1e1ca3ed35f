namespace SolverMi {
    public partial class XML {
        #region _4_1_9_1_Base_analysis_types_definition_1
        public partial class analysis_base {
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string note {
                get {
                    return this.noteField;
                }
                set {
                    this.noteField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint settings {
                get {
                    return this.settingsField;
                }
                set {
                    this.settingsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint construction_stage {
                get {
                    return this.construction_stageField;
                }
                set {
                    this.construction_stageField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool construction_stageSpecified {
                get {
                    return this.construction_stageFieldSpecified;
                }
                set {
                    this.construction_stageFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint structure_modification {
                get {
                    return this.structure_modificationField;
                }
                set {
                    this.structure_modificationField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool structure_modificationSpecified {
                get {
                    return this.structure_modificationFieldSpecified;
                }
                set {
                    this.structure_modificationFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string tag {
                get {
                    return this.tagField;
                }
                set {
                    this.tagField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint finite_element_data_block {
                get {
                    return this.finite_element_data_blockField;
                }
                set {
                    this.finite_element_data_blockField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool finite_element_data_blockSpecified {
                get {
                    return this.finite_element_data_blockFieldSpecified;
                }
                set {
                    this.finite_element_data_blockFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool cutting_patterns {
                get {
                    return this.cutting_patternsField;
                }
                set {
                    this.cutting_patternsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool cutting_patternsSpecified {
                get {
                    return this.cutting_patternsFieldSpecified;
                }
                set {
                    this.cutting_patternsFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_pushover : analysis_base {

            private initial_state_base initial_stateField;

            private load_case_ref_in_analysis[] load_caseField;

            private load_combination_ref_in_analysis[] load_combinationField;

            private push_over_normalized_displacement_type_base normalized_displacementField;

            private direction_pushover directionField;

            private uint response_spectrum_diagramField;

            private bool response_spectrum_diagramFieldSpecified;

            private double scale_factorField;

            private uint modal_analysisField;

            private double rotation_zField;

            private bool rotation_zFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state_base initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_case", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_analysis[] load_case {
                get {
                    return this.load_caseField;
                }
                set {
                    this.load_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_combination", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination_ref_in_analysis[] load_combination {
                get {
                    return this.load_combinationField;
                }
                set {
                    this.load_combinationField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public push_over_normalized_displacement_type_base normalized_displacement {
                get {
                    return this.normalized_displacementField;
                }
                set {
                    this.normalized_displacementField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction_pushover direction {
                get {
                    return this.directionField;
                }
                set {
                    this.directionField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint response_spectrum_diagram {
                get {
                    return this.response_spectrum_diagramField;
                }
                set {
                    this.response_spectrum_diagramField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool response_spectrum_diagramSpecified {
                get {
                    return this.response_spectrum_diagramFieldSpecified;
                }
                set {
                    this.response_spectrum_diagramFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double scale_factor {
                get {
                    return this.scale_factorField;
                }
                set {
                    this.scale_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint modal_analysis {
                get {
                    return this.modal_analysisField;
                }
                set {
                    this.modal_analysisField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_z {
                get {
                    return this.rotation_zField;
                }
                set {
                    this.rotation_zField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_zSpecified {
                get {
                    return this.rotation_zFieldSpecified;
                }
                set {
                    this.rotation_zFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_harmonic : analysis_base {

            private harmonic_analysis_type_base typeField;

            private initial_state initial_stateField;

            private load_case_ref_in_harmonic_analysis[] load_caseField;

            private load_combination_ref_in_harmonic_analysis[] load_combinationField;

            private additional_stresses additional_stressesField;

            private masses_set massesField;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public harmonic_analysis_type_base type {
                get {
                    return this.typeField;
                }
                set {
                    this.typeField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_case", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_harmonic_analysis[] load_case {
                get {
                    return this.load_caseField;
                }
                set {
                    this.load_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_combination", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination_ref_in_harmonic_analysis[] load_combination {
                get {
                    return this.load_combinationField;
                }
                set {
                    this.load_combinationField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public additional_stresses additional_stresses {
                get {
                    return this.additional_stressesField;
                }
                set {
                    this.additional_stressesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public masses_set masses {
                get {
                    return this.massesField;
                }
                set {
                    this.massesField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(specific_frequency_period_response))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(frequency_response))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class harmonic_analysis_type_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class specific_frequency_period_response : harmonic_analysis_type_base {

            private double frequencyField;

            private uint period_divisionField;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double frequency {
                get {
                    return this.frequencyField;
                }
                set {
                    this.frequencyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint period_division {
                get {
                    return this.period_divisionField;
                }
                set {
                    this.period_divisionField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class frequency_response : harmonic_analysis_type_base {

            private double[] frequenciesField;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] frequencies {
                get {
                    return this.frequenciesField;
                }
                set {
                    this.frequenciesField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_time : analysis_base {

            private initial_state_base initial_stateField;

            private load_case_ref_in_time_analysis[] load_caseField;

            private load_combination_ref_in_time_analysis[] load_combinationField;

            private additional_stresses additional_stressesField;

            private accelerogram_ref_in_time_analysis accelerogramField;

            private masses_set massesField;

            private uint initial_shapeField;

            private bool initial_shapeFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state_base initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_case", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_time_analysis[] load_case {
                get {
                    return this.load_caseField;
                }
                set {
                    this.load_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_combination", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination_ref_in_time_analysis[] load_combination {
                get {
                    return this.load_combinationField;
                }
                set {
                    this.load_combinationField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public additional_stresses additional_stresses {
                get {
                    return this.additional_stressesField;
                }
                set {
                    this.additional_stressesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public accelerogram_ref_in_time_analysis accelerogram {
                get {
                    return this.accelerogramField;
                }
                set {
                    this.accelerogramField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public masses_set masses {
                get {
                    return this.massesField;
                }
                set {
                    this.massesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint initial_shape {
                get {
                    return this.initial_shapeField;
                }
                set {
                    this.initial_shapeField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_shapeSpecified {
                get {
                    return this.initial_shapeFieldSpecified;
                }
                set {
                    this.initial_shapeFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_spectral_coeffs))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_spectral))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_spectral_base : analysis_base {

            private damping_ratio_table mode_shapesField;

            private signed_results_using_dominant_mode_base signed_resultsField;

            private uint response_spectrum_diagramField;

            private double scale_factorField;

            private uint modal_analysisField;

            private double eccentricity_xField;

            private bool eccentricity_xFieldSpecified;

            private double eccentricity_yField;

            private bool eccentricity_yFieldSpecified;

            private double filter_total_modal_mass_ratioField;

            private bool filter_total_modal_mass_ratioFieldSpecified;

            private double filter_min_modal_mass_ratioField;

            private bool filter_min_modal_mass_ratioFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public damping_ratio_table mode_shapes {
                get {
                    return this.mode_shapesField;
                }
                set {
                    this.mode_shapesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public signed_results_using_dominant_mode_base signed_results {
                get {
                    return this.signed_resultsField;
                }
                set {
                    this.signed_resultsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint response_spectrum_diagram {
                get {
                    return this.response_spectrum_diagramField;
                }
                set {
                    this.response_spectrum_diagramField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double scale_factor {
                get {
                    return this.scale_factorField;
                }
                set {
                    this.scale_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint modal_analysis {
                get {
                    return this.modal_analysisField;
                }
                set {
                    this.modal_analysisField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eccentricity_x {
                get {
                    return this.eccentricity_xField;
                }
                set {
                    this.eccentricity_xField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool eccentricity_xSpecified {
                get {
                    return this.eccentricity_xFieldSpecified;
                }
                set {
                    this.eccentricity_xFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eccentricity_y {
                get {
                    return this.eccentricity_yField;
                }
                set {
                    this.eccentricity_yField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool eccentricity_ySpecified {
                get {
                    return this.eccentricity_yFieldSpecified;
                }
                set {
                    this.eccentricity_yFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double filter_total_modal_mass_ratio {
                get {
                    return this.filter_total_modal_mass_ratioField;
                }
                set {
                    this.filter_total_modal_mass_ratioField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool filter_total_modal_mass_ratioSpecified {
                get {
                    return this.filter_total_modal_mass_ratioFieldSpecified;
                }
                set {
                    this.filter_total_modal_mass_ratioFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double filter_min_modal_mass_ratio {
                get {
                    return this.filter_min_modal_mass_ratioField;
                }
                set {
                    this.filter_min_modal_mass_ratioField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool filter_min_modal_mass_ratioSpecified {
                get {
                    return this.filter_min_modal_mass_ratioFieldSpecified;
                }
                set {
                    this.filter_min_modal_mass_ratioFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(damping_ratio_table))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(damping_ratio))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rayleigh_damping))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class damping_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class damping_ratio_table : damping_base {

            private uint[] modesField;

            private double[] dampingField;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] modes {
                get {
                    return this.modesField;
                }
                set {
                    this.modesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] damping {
                get {
                    return this.dampingField;
                }
                set {
                    this.dampingField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class damping_ratio : damping_base {

            private double valueField;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rayleigh_damping : damping_base {

            private double alphaField;

            private bool alphaFieldSpecified;

            private double betaField;

            private bool betaFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double alpha {
                get {
                    return this.alphaField;
                }
                set {
                    this.alphaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool alphaSpecified {
                get {
                    return this.alphaFieldSpecified;
                }
                set {
                    this.alphaFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double beta {
                get {
                    return this.betaField;
                }
                set {
                    this.betaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool betaSpecified {
                get {
                    return this.betaFieldSpecified;
                }
                set {
                    this.betaFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(using_dominant_mode_manual))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(using_dominant_mode_auto_directional))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(using_dominant_mode_auto))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class signed_results_using_dominant_mode_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class using_dominant_mode_manual : signed_results_using_dominant_mode_base {

            private uint modeField;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mode {
                get {
                    return this.modeField;
                }
                set {
                    this.modeField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class using_dominant_mode_auto_directional : signed_results_using_dominant_mode_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class using_dominant_mode_auto : signed_results_using_dominant_mode_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_spectral_coeffs : analysis_spectral_base {

            private double[] spatial_coeffsField;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] spatial_coeffs {
                get {
                    return this.spatial_coeffsField;
                }
                set {
                    this.spatial_coeffsField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_spectral : analysis_spectral_base {

            private translation_direction directionField;

            private double rotation_ZField;

            private bool rotation_ZFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction direction {
                get {
                    return this.directionField;
                }
                set {
                    this.directionField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_Z {
                get {
                    return this.rotation_ZField;
                }
                set {
                    this.rotation_ZField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_ZSpecified {
                get {
                    return this.rotation_ZFieldSpecified;
                }
                set {
                    this.rotation_ZFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_modal : analysis_base {

            private initial_state_base initial_stateField;

            private load_case_ref_in_analysis[] load_caseField;

            private load_combination_ref_in_analysis[] load_combinationField;

            private uint initial_shapeField;

            private bool initial_shapeFieldSpecified;

            private uint reductionField;

            private bool reductionFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state_base initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_case", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_analysis[] load_case {
                get {
                    return this.load_caseField;
                }
                set {
                    this.load_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_combination", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination_ref_in_analysis[] load_combination {
                get {
                    return this.load_combinationField;
                }
                set {
                    this.load_combinationField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint initial_shape {
                get {
                    return this.initial_shapeField;
                }
                set {
                    this.initial_shapeField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_shapeSpecified {
                get {
                    return this.initial_shapeFieldSpecified;
                }
                set {
                    this.initial_shapeFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint reduction {
                get {
                    return this.reductionField;
                }
                set {
                    this.reductionField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool reductionSpecified {
                get {
                    return this.reductionFieldSpecified;
                }
                set {
                    this.reductionFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_stability_nonlinear : analysis_base {

            private initial_state_base initial_stateField;

            private load_case_ref_in_analysis[] load_caseField;

            private load_combination_ref_in_analysis[] load_combinationField;

            private additional_stresses additional_stressesField;

            private uint initial_shapeField;

            private bool initial_shapeFieldSpecified;

            private uint imperfection_caseField;

            private bool imperfection_caseFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state_base initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_case", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_analysis[] load_case {
                get {
                    return this.load_caseField;
                }
                set {
                    this.load_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("load_combination", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination_ref_in_analysis[] load_combination {
                get {
                    return this.load_combinationField;
                }
                set {
                    this.load_combinationField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public additional_stresses additional_stresses {
                get {
                    return this.additional_stressesField;
                }
                set {
                    this.additional_stressesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint initial_shape {
                get {
                    return this.initial_shapeField;
                }
                set {
                    this.initial_shapeField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_shapeSpecified {
                get {
                    return this.initial_shapeFieldSpecified;
                }
                set {
                    this.initial_shapeFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint imperfection_case {
                get {
                    return this.imperfection_caseField;
                }
                set {
                    this.imperfection_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool imperfection_caseSpecified {
                get {
                    return this.imperfection_caseFieldSpecified;
                }
                set {
                    this.imperfection_caseFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_stability_linear : analysis_base {

            private initial_state initial_stateField;

            private uint initial_shapeField;

            private bool initial_shapeFieldSpecified;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint initial_shape {
                get {
                    return this.initial_shapeField;
                }
                set {
                    this.initial_shapeField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_shapeSpecified {
                get {
                    return this.initial_shapeFieldSpecified;
                }
                set {
                    this.initial_shapeFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_imperfection : analysis_base {

            private initial_state_base initial_stateField;

            private uint initial_shapeField;

            private bool initial_shapeFieldSpecified;

            private uint imperfection_caseField;

            private bool imperfection_caseFieldSpecified;

            private uint[] discontinuitiesField;
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state_base initial_state {
                get {
                    return this.initial_stateField;
                }
                set {
                    this.initial_stateField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint initial_shape {
                get {
                    return this.initial_shapeField;
                }
                set {
                    this.initial_shapeField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_shapeSpecified {
                get {
                    return this.initial_shapeFieldSpecified;
                }
                set {
                    this.initial_shapeFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint imperfection_case {
                get {
                    return this.imperfection_caseField;
                }
                set {
                    this.imperfection_caseField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool imperfection_caseSpecified {
                get {
                    return this.imperfection_caseFieldSpecified;
                }
                set {
                    this.imperfection_caseFieldSpecified = value;
                }
            }
        }
        #endregion
    }
}
