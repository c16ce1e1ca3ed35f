/*
 * Builds the global model settings from a solver input. A model type is required whenever any task
 * other than a sections or minimum-curvature task is requested. When a model type is present, the
 * constructor copies the model type, gravity, axis orientations, temperature, project name and
 * multiplier choice. Temperature, multiplier choice and the maximal number of analyses are taken
 * only when their Specified flag is set, and otherwise keep their defaults. Last, a zero-padded
 * number format is derived from the digit count.
 */
using System;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        [Serializable()]
        public partial class GlobalStructureSettings
        {
            private int _sphregion_min_nodes;
            /// <summary>
            /// Defaults to NaN rather than 0.
            /// </summary>
            private double _sphregion_radius = double.NaN;
            private double _acceleration_of_gravity;
            private double _temperature;
            /// <summary>
            /// Digit count used when no maximal number of analyses is given; it yields the format
            /// "D6".
            /// </summary>
            private int _nDigits = 6;
            private bool _globalAxisDown;
            private bool _localAxisDown;

            /// <summary>
            /// model is model_real reduced to WARPING, MEMBRANE or SHELL; model_real keeps the
            /// converted input type.
            /// </summary>
            public model_type model { get; set; } = model_type.SHELL;

            public model_type model_real { get; private set; } = model_type.SHELL;

            public parameter_distribution_independent_mesh? parameter_distribution { get; private set; }

            public int sphregion_min_nodes {
                get
                {
                    return this._sphregion_min_nodes;
                }
                private set
                {
                    this._sphregion_min_nodes = value;
                }
            }
            
            public double sphregion_radius {
                get
                {
                    return this._sphregion_radius;
                }
                private set
                {
                    this._sphregion_radius = value;
                }
            }

            public double acceleration_of_gravity {
                get
                {
                    return this._acceleration_of_gravity;
                }
                private set
                {
                    this._acceleration_of_gravity = value;
                }
            }
            
            public double temperature {
                get
                {
                    return this._temperature;
                }
                private set
                {
                    this._temperature = value;
                }
            }
            
            public int nDigits {
                get
                {
                    return this._nDigits;
                }
                private set
                {
                    this._nDigits = value;
                }
            }

            public bool globalAxisDown {
                get
                {
                    return this._globalAxisDown;
                }
                private set
                {
                    this._globalAxisDown = value;
                }
            }

            public bool localAxisDown {
                get
                {
                    return this._localAxisDown;
                }
                private set
                {
                    this._localAxisDown = value;
                }
            }

            public string nDigitsFormat { get; private set; }

            public string project_name { get; private set; } = string.Empty;

            public bool use_lagrange_multipliers { get; private set; } = false;

            public GlobalStructureSettings(SolverMi.XML.solver_input SI)
            {
                // Only input made solely of sections and minimum-curvature tasks may omit the
                // structure or its model type. Any other task in the list, even alongside those,
                // makes a missing model type throw. An empty task list passes this check.
                if (SI.tasks.Any(x =>
                                    !(x is SolverMi.XML.task_sections) &&
                                    !(x is SolverMi.XML.task_min_curvature)))
                {
                    //global structure settings
                    if ((SI.structure is null) ||
                        (!(SI.structure.global_settings?.model_typeSpecified ?? false)))
                    {
                        throw new Exception("Missing model type definition.");
                    }
                }

                //global structure settings
                if (SI.structure?.global_settings?.model_typeSpecified ?? false)
                {
                    // The null-conditional test above lets input without a model type skip this
                    // block and keep every default.
                    this.model_real = ConvertModel(SI.structure.global_settings.model_type);
                    this.model = this.model_real;
                    // Any converted type other than WARPING or MEMBRANE collapses to SHELL here.
                    if ((this.model != model_type.WARPING) && (this.model != model_type.MEMBRANE)) { this.model = model_type.SHELL; }
                    this.acceleration_of_gravity = SI.structure.global_settings.acceleration_of_gravity;
                    this.globalAxisDown = SI.structure.global_settings.has_global_axis_z_downward_orientation;
                    this.localAxisDown = SI.structure.global_settings.has_local_axis_z_downward_orientation;
                    if (SI.structure.global_settings.maximal_number_of_analysisSpecified)
                    {
                        if (SI.structure.global_settings.maximal_number_of_analysis < 1)
                        {
                            throw new Exception("Maximal number of analysis (global_settings) \"" + SI.structure.global_settings.maximal_number_of_analysis.ToString() + "\" is not positive!");
                        }
                        // Counts the decimal digits of the maximal number: 9 gives floor(0.954 +
                        // 1) = 1, 10 gives 2 and 1000 gives 4. Values below 1 are rejected just
                        // above, since Log10 of zero or a negative number is not finite.
                        this.nDigits = System.Convert.ToInt32(Math.Floor(Math.Log10((double)SI.structure.global_settings.maximal_number_of_analysis) + 1));
                    }
                    if (SI.structure.global_settings.temperatureSpecified) { this.temperature = SI.structure.global_settings.temperature; }
                    // A null or empty name keeps string.Empty.
                    if (!string.IsNullOrEmpty(SI.structure.global_settings.project_name)) { this.project_name = SI.structure.global_settings.project_name; }
                    if (SI.structure.global_settings.use_lagrange_multipliersSpecified) { this.use_lagrange_multipliers = SI.structure.global_settings.use_lagrange_multipliers; }
                }
                // Runs even without global settings, so the default of 6 gives "D6". With "D3", an
                // analysis number 7 formats as "007".
                this.nDigitsFormat = "D" + this.nDigits.ToString();
            }
        }
    }
}
