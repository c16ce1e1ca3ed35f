/*
 * Holds the solver parameters of a static or nonlinear analysis as properties that only this class
 * and its subclasses can set. Nullable numbers and references may stay unset. Both loading
 * constructors let the base set id and ix first, then call LoadSettings with a
 * static_analysis_content. The third argument of LoadSettings is the originating
 * nonlinear_stability, or null for a plain static analysis.
 */
using System;

namespace SolverM
{
    public partial class VelkaData
    {

        // *** Statical analysis ***

        [Serializable]
        public partial class StaticAnalysisSettings : AnalysisSettings
        {
            public double[] mass_conversion_acceleration { get; protected set; }
            public geometric_nonlinearity geometric_nonlinearity { get; protected set; }
            public nonlinear_method nonlinear_method { get; protected set; }
            public numerical_solver numerical_solver { get; protected set; }
            public plate_theory plate_theory { get; protected set; }
            public int physical_nonlinearity { get; protected set; }
            public int? increments { get; protected set; }
            public int? time_increments { get; protected set; }
            public int? iterations { get; protected set; }
            public int? picard_iterations { get; protected set; }
            public double? load_factor { get; protected set; }
            public double? precision { get; protected set; }
            public double? sing_eps { get; protected set; }
            public double? sing_ratio { get; protected set; }
            public double? robustness { get; protected set; }
            public double? expl_timestep_ratio { get; protected set; }
            public double? dxf_coef { get; protected set; }
            public bool write_results_for_singular_system { get; protected set; }
            public bool save_each_increment { get; protected set; }
            public bool tension_stiffening { get; protected set; }
            public bool force_finding { get; protected set; }
            public bool deformation_rate_criterion { get; protected set; }
            public bool mechanism { get; protected set; }
            public bool[] partial_second_order { get; protected set; }
            public FormFinding form_finding { get; protected set; }
            // Control
            // limit_value
            public LimitValue limitValue { get; protected set; }
            // Calculation control
            public Reactivation_members reactivation_member { get; protected set; }
            // master_modification
            public MasterModification master_modification { get; protected set; }
            // code - members modification
            public StructureModification.MemberModification.Code members_code { get; protected set; }

            /// <summary>
            /// Leaves every property at its default value.
            /// </summary>
            public StaticAnalysisSettings() { }

            /// <summary>
            /// CopyProperties runs from sa into a new static_analysis_content, and LoadSettings
            /// then takes that content, so both constructors feed LoadSettings the same input type.
            /// </summary>
            public StaticAnalysisSettings(SolverMi.XML.static_analysis sa, VelkaData VD, int index) : base(sa, index)
            {
                // save common properties to derived class
                SolverMi.XML.static_analysis_content saC = new SolverMi.XML.static_analysis_content();
                CopyProperties(sa, saC);
                LoadSettings(saC, VD, null);
            }
            /// <summary>
            /// The three checks leave one accepted form: setting_explicitly present with no
            /// reference flag. Neither, both, or the reference alone all throw, so LoadSettings
            /// always gets a non-null setting_explicitly and the originating s.
            /// </summary>
            public StaticAnalysisSettings(SolverMi.XML.nonlinear_stability s, VelkaData VD, int index) : base(s, index)
            {
                if (s.setting_explicitly == null
                    && !s.setting_by_reference_to_static_analysis_settingsSpecified)
                    throw new Exception("Missing setting_explicitly or reference_to_static_analysis_settings in nonlinear_stability!");
                if (s.setting_explicitly != null
                    && s.setting_by_reference_to_static_analysis_settingsSpecified)
                    throw new Exception("Setting_explicitly and Reference_to_static_analysis_settings cannot be used at the same time in nonlinear_stability!");
                if (s.setting_by_reference_to_static_analysis_settingsSpecified)
                    throw new Exception("Something wrong with setting_explicitly and reference_to_static_analysis_settings in nonlinear_stability!");

                LoadSettings(s.setting_explicitly, VD, s);
            }

        }
    }
}
