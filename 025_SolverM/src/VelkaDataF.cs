/*
 * Turns deserialized XML analysis settings into in-memory objects for time-history analyses
 * (modal, Newmark linear, Newmark nonlinear, explicit), linear stability and spectral response,
 * together with the neglect-mass selections the time-history kinds share. TryCreateTimeAnalysis
 * picks the variant from the runtime type of the XML object and builds a Time and a damping object
 * for it. For the Newmark and explicit kinds it also calls NeglectMasses.CreateNeglectMasses,
 * which passes each entity category's array through AddNeglectMass and TryCreateNeglectMass and
 * returns null when no usable entry is found. Damping objects render themselves as "KEY = value"
 * text lines through GetIrString, and NeglectMass packs its directions into an sbyte mask. Most
 * properties have private setters, so an object's state is set once by its constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using SolverMc;
using System.ComponentModel.Design;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class ModalAnalysis : AnalysisSettings
        {
            public partial class NeglectMasses
            {
                /// <summary>
                /// Each entity category has its own backing list. The constructor assigns these
                /// lists to the matching properties, and the factory adds entries through those
                /// properties.
                /// </summary>
                private List<NeglectMass> nodes = new List<NeglectMass>();
                private List<NeglectMass> lines = new List<NeglectMass>();
                private List<NeglectMass> members = new List<NeglectMass>();
                private List<NeglectMass> surfaces = new List<NeglectMass>();
                private List<NeglectMass> solids = new List<NeglectMass>();
                private List<NeglectMass> supports_at_nodes = new List<NeglectMass>();
                private List<NeglectMass> supports_at_lines = new List<NeglectMass>();
                private List<NeglectMass> supports_at_surfaces = new List<NeglectMass>();

                /// <summary>
                /// Because the constructor is private, code outside this class gets instances only
                /// through CreateNeglectMasses.
                /// </summary>
                private NeglectMasses()
                {
                    Nodes = nodes;
                    Lines = lines;
                    Members = members;
                    Surfaces = surfaces;
                    Solids = solids;
                    Supports_at_nodes = supports_at_nodes;
                    Supports_at_lines = supports_at_lines;
                    Supports_at_surfaces = supports_at_surfaces;
                }

                /// <summary>
                /// Returns null in two cases: when nms itself is null, and when every category
                /// yields no valid entry. For example, if every element has empty refs or no
                /// direction flag that is both specified and true, ok stays false and the
                /// half-built object is discarded.
                /// </summary>
                public static NeglectMasses CreateNeglectMasses(SolverMi.XML.neglect_masses_type nms)
                {
                    // A single flag is shared by reference across all nine AddNeglectMass calls.
                    // Any one successful element in any category sets it to true.
                    bool ok = false;
                    NeglectMasses newNMs = new NeglectMasses();

                    if (nms != null)
                    {
                        AddNeglectMass(newNMs.Nodes, nms.nodes, ref ok);
                        AddNeglectMass(newNMs.Lines, nms.lines, ref ok);
                        AddNeglectMass(newNMs.Members, nms.members, ref ok);
                        // Subsoil-on-member entries go into the same Members list as ordinary
                        // members, so after this point the two sources can no longer be told
                        // apart.
                        AddNeglectMass(newNMs.Members, nms.subsoil_on_members, ref ok);
                        AddNeglectMass(newNMs.Surfaces, nms.surfaces, ref ok);
                        AddNeglectMass(newNMs.Solids, nms.solids, ref ok);
                        AddNeglectMass(newNMs.Supports_at_nodes, nms.supports_at_nodes, ref ok);
                        AddNeglectMass(newNMs.Supports_at_lines, nms.supports_at_lines, ref ok);
                        AddNeglectMass(newNMs.Supports_at_surfaces, nms.supports_at_surfaces, ref ok);
                    }

                    // Returning null rather than an empty object lets callers treat "nothing valid
                    // to neglect" the same way as "no neglect_masses element".
                    if (!ok)
                        newNMs = null;

                    return newNMs;
                }
                /// <summary>
                /// A null input array is skipped. Elements that fail TryCreateNeglectMass are
                /// dropped without any message. The method only ever sets ok to true and never
                /// resets it, so the flag builds up across calls.
                /// </summary>
                private static void AddNeglectMass(List<NeglectMass> neglectMassesList, SolverMi.XML.neglect_masses_element_type[] neglectMassesInputArray, ref bool ok)
                {
                    if (neglectMassesInputArray != null)
                    {
                        for (int i = 0; i < neglectMassesInputArray.Length; i++)
                        {
                            NeglectMass mySNM;
                            // if a neglectMass is created, insert it to the neglectMassesList
                            if (TryCreateNeglectMass(neglectMassesInputArray[i], out mySNM))
                            {
                                neglectMassesList.Add(mySNM);
                                ok = true;
                            }
                        }
                    }
                }
                /// <summary>
                /// An element counts only if it is non-null, has at least one ref, and has at least
                /// one direction flag that is both specified and true. For example, refs {3,1}, u_x
                /// specified and true, and phi_z specified but false give a NeglectMass with refs
                /// [1,3] and directions [x].
                /// </summary>
                private static bool TryCreateNeglectMass(SolverMi.XML.neglect_masses_element_type xnm, out NeglectMass nm)
                {
                    bool ok = false;
                    nm = null;

                    if (xnm != null)
                    {
                        // convert refs into List<int>
                        if (xnm.refs.Count() > 0)
                        {
                            // The refs are converted into an int list before the directions are
                            // read. The NeglectMass constructor later sorts this list.
                            List<int> refs = ConvertUintArrayToList(xnm.refs);

                            // collect directions
                            List<direction> directions = new List<direction>();

                            // Each XML boolean is paired with its *Specified flag. A direction is
                            // added only when it is both present in the input and true, so an
                            // absent flag means that direction's mass is kept. Directions are
                            // added in the order x, y, z, phi_x, phi_y, phi_z.
                            if (xnm.u_xSpecified && xnm.u_x) directions.Add(direction.x);
                            if (xnm.u_ySpecified && xnm.u_y) directions.Add(direction.y);
                            if (xnm.u_zSpecified && xnm.u_z) directions.Add(direction.z);
                            if (xnm.phi_xSpecified && xnm.phi_x) directions.Add(direction.phi_x);
                            if (xnm.phi_ySpecified && xnm.phi_y) directions.Add(direction.phi_y);
                            if (xnm.phi_zSpecified && xnm.phi_z) directions.Add(direction.phi_z);

                            // An element with refs but no selected direction produces no
                            // NeglectMass and returns false, leaving nm null.
                            if (directions.Count > 0)
                            {
                                // This element becomes one NeglectMass that pairs its ref ids with
                                // the directions whose mass is to be ignored.
                                nm = new NeglectMass(refs, directions);
                                ok = true;
                            }
                        }
                    }

                    return ok;
                }
            }
            /// <summary>
            /// Pairs a set of entity ids with the directions whose mass contribution is dropped.
            /// Unlike the analysis classes, both properties have public setters.
            /// </summary>
            [Serializable]
            public class NeglectMass
            {
                /// <summary>
                /// A list of identificators for data entities that appears in the 'refs' entity
                /// </summary>
                public List<int> List { get => list; set => list = value; }
                /// <summary>
                /// A list of directions being selected to neglect their mass contribution
                /// </summary>
                public List<direction> Directions { get => directions; set => directions = value; }
                private List<int> list = new List<int>();
                private List<direction> directions = new List<direction>();

                /// <summary>
                /// Full constructor
                /// </summary>
                public NeglectMass(List<int> List, List<direction> Directions)
                {
                    // The caller's list object is kept and sorted in place, so the caller's own
                    // list is reordered too. The directions are stored as given, without sorting
                    // or removing duplicates.
                    this.list = List;
                    this.list.Sort();
                    this.directions = Directions;
                }

                /// <summary>
                /// This method produces sbyte representation of the 'Directions' list.
                /// Use sbyte values to define 'NeglectMassesColumns' in the 'ANALYSIS' section of the input file.
                /// Note that the order of bits is as follows: X, Y, Z, Phi_x, Phi_y, Phi_z
                /// </summary>
                public static sbyte GetDirectionsInSbyte(List<direction> Directions)
                {
                    // Starts from 0, so an empty list returns 0. Each direction passes a fixed
                    // position to SolverMc.Functions.BitSet: 6 for x, 5 for y, 4 for z, 3 for
                    // phi_x, 2 for phi_y and 1 for phi_z. This matches the X to Phi_z order in the
                    // summary. Any enum value without a case is ignored.
                    sbyte s_directions = 0;
                    foreach (direction d in Directions)
                    {
                        switch (d)
                        {
                            case direction.x:
                                s_directions = SolverMc.Functions.BitSet(s_directions, 6);
                                break;
                            case direction.y:
                                s_directions = SolverMc.Functions.BitSet(s_directions, 5);
                                break;
                            case direction.z:
                                s_directions = SolverMc.Functions.BitSet(s_directions, 4);
                                break;
                            case direction.phi_x:
                                s_directions = SolverMc.Functions.BitSet(s_directions, 3);
                                break;
                            case direction.phi_y:
                                s_directions = SolverMc.Functions.BitSet(s_directions, 2);
                                break;
                            case direction.phi_z:
                                s_directions = SolverMc.Functions.BitSet(s_directions, 1);
                                break;
                        }
                    }
                    return s_directions;
                }

                /// <summary>
                /// Instance overload that applies the static conversion to this object's own
                /// Directions.
                /// </summary>
                public sbyte GetDirectionsInSbyte()
                {
                    return GetDirectionsInSbyte(this.Directions);
                }
            }
        }
        /// <summary>
        /// Base for every time-history analysis kind. It holds the time stepping, the damping model
        /// and an optional neglect-mass selection.
        /// </summary>
        [Serializable]
        public class TimeAnalysis : AnalysisSettings
        {
            public Time time { get; private set; }
            public Damping_base damping { get; private set; }
            public ModalAnalysis.NeglectMasses neglectMasses { get; private set; }

            /// <summary>
            /// neglectMasses defaults to null. ModalTimeAnalysis always passes null, while the
            /// Newmark and explicit kinds pass whatever CreateNeglectMasses returned.
            /// </summary>
            public TimeAnalysis(int id, int ix, Time time, Damping_base damping, ModalAnalysis.NeglectMasses neglectMasses = null)
                : base(id, ix)
            {
                this.time = time;
                this.damping = damping;
                this.neglectMasses = neglectMasses;
            }

            /// <summary>
            /// Dispatches on the runtime type of ta using type patterns. If ta matches none of the
            /// four XML types, including when ta is null, the method returns false and timeAnalysis
            /// stays null. The index becomes ix, and the XML id is converted with ConvertUint.
            /// </summary>
            public static bool TryCreateTimeAnalysis(SolverMi.XML.time_analysis_base ta, int index, out TimeAnalysis timeAnalysis)
            {
                bool ok = false;
                timeAnalysis = null;

                // modal
                if (ta is SolverMi.XML.modal_linear modalLinear)
                {
                    // The modal variant carries no plate theory, mass settings or neglect masses.
                    // It refers to its modal analysis only by the converted id.
                    timeAnalysis =
                        new TimeAnalysis.ModalTimeAnalysis
                        (
                            id: ConvertUint(modalLinear.id),
                            ix: index,
                            time: new TimeAnalysis.Time
                                    (
                                        calculation_time_step: modalLinear.time.calculation_time_step,
                                        saving_time_step: modalLinear.time.saving_time_step,
                                        end_time: modalLinear.time.end_time
                                    ),
                            damping: CreateDamping(modalLinear.damping),
                            modalAnalysis: ConvertUint(modalLinear.modal_analysis)
                        );
                    ok = true;
                }
                // newmark linear
                else if (ta is SolverMi.XML.newmark_linear newmarkLinear)
                {
                    // plate_theory.Midlin is used whenever the XML leaves the bending theory
                    // unspecified. The nonlinear and explicit branches repeat this same default.
                    plate_theory pt = plate_theory.Midlin;
                    if (newmarkLinear.plate_bending_theorySpecified)
                        pt = ConvertPlateTheory(newmarkLinear.plate_bending_theory);

                    // nms stays null when the element is absent. It can also come back null when
                    // the element exists but holds no valid entry.
                    ModalAnalysis.NeglectMasses nms = null;
                    if (newmarkLinear.neglect_masses != null)
                        nms = ModalAnalysis.NeglectMasses.CreateNeglectMasses(newmarkLinear.neglect_masses);

                    timeAnalysis =
                        new TimeAnalysis.NewmarkLinearAnalysis
                        (
                            id: ConvertUint(newmarkLinear.id),
                            ix: index,
                            time: new TimeAnalysis.Time
                                (
                                    calculation_time_step: newmarkLinear.time.calculation_time_step,
                                    saving_time_step: newmarkLinear.time.saving_time_step,
                                    end_time: newmarkLinear.time.end_time
                                ),
                            damping: CreateDamping(newmarkLinear.rayleigh_damping),
                            plateTheory: pt,
                            mass_mtrx_type: CreateMassMtrx(newmarkLinear.mass_matrix),
                            masses: CreateMasses(newmarkLinear.acting_masses),
                            neglectMasses: nms
                        );
                    ok = true;
                }
                // newmark nonlinear
                else if (ta is SolverMi.XML.newmark_nonlinear newmarkNonlinear)
                {
                    plate_theory pt = plate_theory.Midlin;
                    if (newmarkNonlinear.plate_bending_theorySpecified)
                        pt = ConvertPlateTheory(newmarkNonlinear.plate_bending_theory);

                    ModalAnalysis.NeglectMasses nms = null;
                    if (newmarkNonlinear.neglect_masses != null)
                        nms = ModalAnalysis.NeglectMasses.CreateNeglectMasses(newmarkNonlinear.neglect_masses);

                    timeAnalysis =
                        new TimeAnalysis.NewmarkNonlinearAnalysis
                        (
                            id: ConvertUint(newmarkNonlinear.id),
                            ix: index,
                            time: new TimeAnalysis.Time
                                (
                                    calculation_time_step: newmarkNonlinear.time.calculation_time_step,
                                    saving_time_step: newmarkNonlinear.time.saving_time_step,
                                    end_time: newmarkNonlinear.time.end_time
                                ),
                            damping: CreateDamping(newmarkNonlinear.rayleigh_damping),
                            plateTheory: pt,
                            mass_mtrx_type: CreateMassMtrx(newmarkNonlinear.mass_matrix),
                            masses: CreateMasses(newmarkNonlinear.acting_masses),
                            neglectMasses: nms,
                            reactivation_member: Reactivation_members.CreateReactivation(newmarkNonlinear.reactivation_of_failing_members),
                            iterations: newmarkNonlinear.iterations,
                            precision_and_tolerance: newmarkNonlinear.precision_and_tolerance
                        );
                    ok = true;
                }
                // explicit nonlinear
                else if (ta is SolverMi.XML.explicit_nonlinear)
                {
                    // The cast repeats the type test above, so it cannot fail here.
                    SolverMi.XML.explicit_nonlinear explicitNonlinear = (SolverMi.XML.explicit_nonlinear)ta;

                    plate_theory pt = plate_theory.Midlin;
                    if (explicitNonlinear.plate_bending_theorySpecified)
                        pt = ConvertPlateTheory(explicitNonlinear.plate_bending_theory);

                    ModalAnalysis.NeglectMasses nms = null;
                    if (explicitNonlinear.neglect_masses != null)
                        nms = ModalAnalysis.NeglectMasses.CreateNeglectMasses(explicitNonlinear.neglect_masses);

                    // Explicit analysis supports only the Rayleigh alpha term. Beta is fixed at
                    // null, so GetIrString emits only the alpha line. When alpha is unspecified,
                    // damping stays null.
                    Damping_base d = null;
                    if (explicitNonlinear.rayleigh_damping_alphaSpecified)
                        d = new RayleighDamping(alpha: explicitNonlinear.rayleigh_damping_alpha, beta: null);

                    timeAnalysis =
                        new TimeAnalysis.ExplicitAnalysis
                        (
                            id: ConvertUint(explicitNonlinear.id),
                            ix: index,
                            time: new TimeAnalysis.Time
                                (
                                    calculation_time_step: explicitNonlinear.time.calculation_time_stepSpecified ? explicitNonlinear.time.calculation_time_step : (double?)null,
                                    saving_time_step: explicitNonlinear.time.saving_time_step,
                                    end_time: explicitNonlinear.time.end_time
                                ),
                            damping: d,
                            plateTheory: pt,
                            mass_mtrx_type: CreateMassMtrx(explicitNonlinear.mass_matrix),
                            masses: CreateMasses(explicitNonlinear.acting_masses),
                            neglectMasses: nms,
                            reactivation_member: Reactivation_members.CreateReactivation(explicitNonlinear.reactivation_of_failing_members),
                            timestep_ratio: explicitNonlinear.timestep_ratio
                        );
                    ok = true;
                }

                return ok;
            }

            /// <summary>
            /// Returing a string with T|F characters
            /// </summary>
            public static string GetMassProString(bool[] masses)
            {
                // Maps each flag to one character in array order. For example, [true, false, true]
                // gives "TFT", and an empty array gives "". A null array throws when Length is
                // read.
                string result = "";
                int nMasses = masses.Length;
                for (int iAm = 0; iAm < nMasses; ++iAm)
                    if (masses[iAm])
                        result += "T";
                    else
                        result += "F";
                return result;
            }

            /// <summary>
            /// Returns a fixed result extension for every time-history kind.
            /// LinearStabilityAnalysis uses "RS" and SpectralAnalysis uses "TDD".
            /// </summary>
            public string GetResultExt()
            {
                return "RT";
            }

            [Serializable]
            public class ModalTimeAnalysis : TimeAnalysis
            {
                /// <summary>
                /// Id of the modal analysis whose results this time-history run builds on.
                /// </summary>
                public int modalAnalysis { get; private set; }

                /// <summary>
                /// Always passes null neglect masses to the base class.
                /// </summary>
                public ModalTimeAnalysis(int id, int ix, Time time, Damping_base damping, int modalAnalysis)
                    : base(id, ix, time, damping, null)
                {
                    this.modalAnalysis = modalAnalysis;
                }
            }
            [Serializable]
            public class NewmarkLinearAnalysis : TimeAnalysis
            {
                public mass_matrix_type mass_mtrx_type { get; private set; }
                public plate_theory plate_theory { get; private set; }
                /// <summary>
                /// The six-element default is replaced by the constructor argument, so the actual
                /// length and contents come from CreateMasses.
                /// </summary>
                public bool[] masses { get; private set; } = new bool[6];

                public NewmarkLinearAnalysis(int id, int ix, Time time, Damping_base damping, plate_theory plateTheory, mass_matrix_type mass_mtrx_type, bool[] masses, ModalAnalysis.NeglectMasses neglectMasses)
                    : base(id, ix, time, damping, neglectMasses)
                {
                    this.plate_theory = plateTheory;
                    this.mass_mtrx_type = mass_mtrx_type;
                    this.masses = masses;
                }
            }
            [Serializable]
            public class NewmarkNonlinearAnalysis : TimeAnalysis
            {
                public mass_matrix_type mass_mtrx_type { get; private set; }
                public plate_theory plate_theory { get; private set; }
                /// <summary>
                /// These nullable settings stay null unless the input provides them. This lets
                /// later code tell "not given" apart from a real value.
                /// </summary>
                public int? iterations { get; private set; }
                public double? precision { get; private set; }
                public double? sing_eps { get; private set; }
                public double? sing_ratio { get; private set; }
                public double? robustness { get; private set; }
                public Reactivation_members reactivation_member { get; private set; }
                public bool[] masses { get; private set; } = new bool[6];

                public NewmarkNonlinearAnalysis(
                    int id, int ix, Time time,
                    Damping_base damping, plate_theory plateTheory, mass_matrix_type mass_mtrx_type, bool[] masses,
                    ModalAnalysis.NeglectMasses neglectMasses, Reactivation_members reactivation_member,
                    int? iterations = null, SolverMi.XML.newmark_nonlinearPrecision_and_tolerance precision_and_tolerance = null
                    )
                    : base(id, ix, time, damping, neglectMasses)
                {
                    this.plate_theory = plateTheory;
                    this.mass_mtrx_type = mass_mtrx_type;
                    this.masses = masses;
                    this.iterations = iterations;
                    this.reactivation_member = reactivation_member;
                    // When the block is present, precision is always copied. The three singularity
                    // and robustness values are copied only when their *Specified flags are set.
                    // When the block is null, all four stay null.
                    if (precision_and_tolerance != null)
                    {
                        precision = precision_and_tolerance.precision_of_convergence_criteria;

                        if (precision_and_tolerance.matrix_singularity_epsilonSpecified)
                            sing_eps = precision_and_tolerance.matrix_singularity_epsilon;
                        if (precision_and_tolerance.matrix_singularity_ratioSpecified)
                            sing_ratio = precision_and_tolerance.matrix_singularity_ratio;
                        if (precision_and_tolerance.robustness_of_iterative_calculationSpecified)
                            robustness = precision_and_tolerance.robustness_of_iterative_calculation;
                    }
                }
            }
            [Serializable]
            public class ExplicitAnalysis : TimeAnalysis
            {
                public mass_matrix_type mass_mtrx_type { get; private set; }
                public plate_theory plate_theory { get; private set; }
                /// <summary>
                /// Optional ratio for the explicit time step. It stays null when the caller omits
                /// it.
                /// </summary>
                public double? timestep_ratio { get; private set; }
                public Reactivation_members reactivation_member { get; private set; }
                public bool[] masses { get; private set; } = new bool[6];

                public ExplicitAnalysis(int id, int ix, Time time, Damping_base damping, plate_theory plateTheory, mass_matrix_type mass_mtrx_type, bool[] masses, ModalAnalysis.NeglectMasses neglectMasses, Reactivation_members reactivation_member, double? timestep_ratio = null)
                    : base(id, ix, time, damping, neglectMasses)
                {
                    this.plate_theory = plateTheory;
                    this.mass_mtrx_type = mass_mtrx_type;
                    this.masses = masses;
                    this.timestep_ratio = timestep_ratio;
                    this.reactivation_member = reactivation_member;
                }
            }

            /// <summary>
            /// Time stepping for one run. Only calculation_time_step is nullable, and only the
            /// explicit branch ever leaves it null.
            /// </summary>
            [Serializable]
            public class Time
            {
                public double saving_time_step { get; private set; }
                public double end_time { get; private set; }
                public double? calculation_time_step { get; private set; }

                public Time(double? calculation_time_step, double saving_time_step, double end_time)
                {
                    this.calculation_time_step = calculation_time_step;
                    this.saving_time_step = saving_time_step;
                    this.end_time = end_time;
                }
            }
            [Serializable]
            public class Damping_base
            {
                /// <summary>
                /// Every shown subclass overrides this method, so a call on any of them runs the
                /// override directly. This body runs only for an object whose runtime type does not
                /// override it. For such an object none of the three type tests can match, so the
                /// method throws.
                /// </summary>
                public virtual string GetIrString()
                {
                    string IR = string.Empty;

                    if (this is RayleighDamping rd) IR = rd.GetIrString();
                    else if (this is DampingRatio dr) IR = dr.GetIrString();
                    else if (this is DampingRatioTable drt) IR = drt.GetIrString();
                    else throw new Exception("Missing damping conversion!");

                    return IR;
                }
            }
            [Serializable]
            public class RayleighDamping : Damping_base
            {
                public double? alpha { get; private set; }
                public double? beta { get; private set; }
                public RayleighDamping(double? alpha, double? beta)
                {
                    this.alpha = alpha;
                    this.beta = beta;
                }
                /// <summary>
                /// Each line is written only if its value is present. For example, alpha 0.5 with
                /// beta null gives the single line "FD_DAMP_ALFA = 0.5". Values are formatted with
                /// the current culture by ToString.
                /// </summary>
                public override string GetIrString()
                {
                    string IR = string.Empty;
                    if (alpha.HasValue) IR += "FD_DAMP_ALFA = " + alpha.Value.ToString() + Environment.NewLine;
                    if (beta.HasValue) IR += "FD_DAMP_BETA = " + beta.Value.ToString() + Environment.NewLine;
                    return IR;
                }
            }
            [Serializable]
            public class DampingRatio : Damping_base
            {
                public double ksi { get; private set; }

                public DampingRatio(double ksi)
                {
                    this.ksi = ksi;
                }

                public override string GetIrString()
                {
                    // Always emits exactly one line holding the damping ratio.
                    return "FD_DAMP_KSI = " + ksi.ToString() + Environment.NewLine;
                }
            }
            [Serializable]
            public class DampingRatioTable : Damping_base
            {
                public List<Tuple<int, double>> values { get; private set; } = new List<Tuple<int, double>>();

                /// <summary>
                /// Pairs modes and ratios by index, so the two lists must have equal length or the
                /// constructor throws. For example, modes [1, 2] and ratios [0.02, 0.05] give (1,
                /// 0.02) and (2, 0.05).
                /// </summary>
                public DampingRatioTable(List<int> modes, List<double> ratioes)
                {
                    if (modes.Count != ratioes.Count)
                        throw new Exception("Wrong input for DampingRatioTable, number of modes is different from number of ratioes.");

                    for (int i = 0; i < ratioes.Count; i++)
                        values.Add(Tuple.Create(modes[i], ratioes[i]));
                }

                /// <summary>
                /// Writes a count line first, then one line per pair in stored order. The example
                /// table gives "FD_DAMP_TAB_NLINES = 2", "FD_DAMP_TAB = 1, 0.02" and "FD_DAMP_TAB =
                /// 2, 0.05". An empty table gives an empty string, not a zero count line.
                /// </summary>
                public override string GetIrString()
                {
                    string IR = string.Empty;

                    int n = this.values.Count;
                    if (n > 0)
                    {
                        IR += "FD_DAMP_TAB_NLINES = " + n.ToString() + Environment.NewLine;
                        for (int i = 0; i < n; i++)
                            IR += "FD_DAMP_TAB = " + this.values[i].Item1.ToString() + ", " + this.values[i].Item2.ToString() + Environment.NewLine;
                    }
                    return IR;
                }
            }
        }
        [Serializable]
        public class LinearStabilityAnalysis : AnalysisSettings
        {
            public eigenvalue_method method { get; private set; }
            public stress_matrix_type stress_mtrx_type { get; private set; }
            public int number_of_eigenvalues { get; private set; }
            public double? min_eps { get; private set; }
            public bool stress_stiffening { get; private set; }
            public double? shift { get; private set; }
            public bool instability_detection { get; private set; }

            /// <summary>
            /// Unlike the other analysis kinds, this one passes the XML object itself and the index
            /// to the base constructor instead of a converted id.
            /// </summary>
            public LinearStabilityAnalysis(SolverMi.XML.linear_stability sa, int index)
                : base(sa, index)
            {
                this.method = CreateEigenvalueMethod(sa.method);
                // The checked cast throws OverflowException if the XML count does not fit in an
                // int, instead of wrapping to a negative number.
                this.number_of_eigenvalues = checked((int)sa.number_of_eigenvalues);
                this.stress_mtrx_type = CreateStressMtrx(sa.stress_matrix);
                // Each optional value is copied only when its *Specified flag is set. Otherwise
                // the booleans stay false and the doubles stay null.
                if (sa.minimum_initial_strain_for_cable_membraneSpecified)
                    this.min_eps = sa.minimum_initial_strain_for_cable_membrane;
                if (sa.consider_favourable_effect_due_to_tensionSpecified)
                    this.stress_stiffening = sa.consider_favourable_effect_due_to_tension;
                if (sa.eigenvectors_beyond_critical_load_factorSpecified)
                    this.shift = sa.eigenvectors_beyond_critical_load_factor;
                if (sa.no_loading_for_instability_checkSpecified)
                    this.instability_detection = sa.no_loading_for_instability_check;
            }

            public string GetResultExt()
            {
                return "RS";
            }
        }

        [Serializable]
        public partial class SpectralAnalysis : AnalysisSettings
        {
            /// <summary>
            /// Pairs the spectrum function with its spectrum type. Both come from the caller as one
            /// tuple.
            /// </summary>
            private (Function function, e_spectrumType e_spectrumType) spectrum;
            public (Function function, e_spectrumType e_spectrumType) Spectrum
            {
                get => spectrum;
                private set => spectrum = value;
            }
            private direction? direction;
            public direction? Direction { get => direction; private set => direction = value; }
            private double factor;
            public double Factor { get => factor; private set => factor = value; }
            private double? rotationZ;
            public double? RotationZ { get => rotationZ; private set => rotationZ = value; }
            private int modal_analysis;
            public int Modal_analysis { get => modal_analysis; private set => modal_analysis = value; }
            /// <summary>
            /// Mode numbers to combine. The constructor checks that this list and Damping_of_shapes
            /// have equal lengths when there is no global damping.
            /// </summary>
            private List<int> mode_shapes = new List<int>();
            public List<int> Mode_shapes { get => mode_shapes; private set => mode_shapes = value; }
            private List<double> damping_of_shapes = new List<double>();
            public List<double> Damping_of_shapes { get => damping_of_shapes; private set => damping_of_shapes = value; }
            private MethodClass method;
            public MethodClass Method { get => method; private set => method = value; }

            /// <summary>
            /// Null means no per-axis scaling was given. When present, each component is multiplied
            /// by its coefficient.
            /// </summary>
            private (double xcoeff, double ycoeff, double zcoeff)? spacialCoeffs;
            /// <summary>
            /// Coefficients to make SRS more realistic for the x, y and z axis (x = x_component*coeff_x, ...)
            /// </summary>
            public (double xcoeff, double ycoeff, double zcoeff)? SpacialCoeffs { get => spacialCoeffs; private set => spacialCoeffs = value; }
            /// <summary>
            /// Null unless at least one of the two eccentricity components was supplied.
            /// </summary>
            private Tuple<double?, double?> eccentricity;
            public Tuple<double?, double?> Eccentricity { get => eccentricity; private set => eccentricity = value; }
            private double? filter_total_modal_mass_ratio;
            public double? Filter_total_modal_mass_ratio { get => filter_total_modal_mass_ratio; private set => filter_total_modal_mass_ratio = value; }
            private double? filter_min_modal_mass_ratio;
            public double? Filter_min_modal_mass_ratio { get => filter_min_modal_mass_ratio; private set => filter_min_modal_mass_ratio = value; }

            /// <summary>
            /// Stores every value as given, builds Eccentricity only when some component exists,
            /// and then checks that the per-mode damping list is consistent with the mode list.
            /// </summary>
            public SpectralAnalysis
                (
                    (Function, e_spectrumType) spectrum,
                    int modalAnalysisId,
                    List<int> mode_shapes,
                    List<double> damping_of_shapes,
                    MethodClass method,
                    direction? direction, double factor,
                    double? rotationZ,
                    (double, double, double)? spacialCoeffs,
                    (double? , double?) ecc,
                    double? filter_total_modal_mass_ratio,
                    double? filter_min_modal_mass_ratio,
                    int id, int ix)
                    : base(id, ix)
            {
                this.direction = direction;
                this.modal_analysis = modalAnalysisId;
                this.mode_shapes = mode_shapes;
                this.spectrum = spectrum;
                this.damping_of_shapes = damping_of_shapes;
                this.method = method;
                this.factor = factor;
                this.RotationZ = rotationZ;
                this.SpacialCoeffs = spacialCoeffs;
                this.Filter_total_modal_mass_ratio = filter_total_modal_mass_ratio;
                this.Filter_min_modal_mass_ratio = filter_min_modal_mass_ratio;


                // For example, ecc (null, 0.05) becomes Tuple(null, 0.05). An ecc of (null, null)
                // leaves Eccentricity null.
                if (ecc.Item1.HasValue || ecc.Item2.HasValue) this.Eccentricity = Tuple.Create(ecc.Item1, ecc.Item2);


                // An empty damping list skips the check. Otherwise the counts may differ only when
                // the method has a global CQC damping value. For example, 5 modes, 3 damping
                // values and a null Cqc_damping cause the constructor to throw, with the analysis
                // id in the message.
                if (damping_of_shapes.Count > 0 && mode_shapes.Count != damping_of_shapes.Count)
                    if (!method.Cqc_damping.HasValue)
                        throw new Exception("Different number of mode_shapes and damping_of_shapes (with missing global damping) in analysis id = " + id.ToString() + "!");
            }

            /// <summary>
            /// Fixed result extension for spectral analyses.
            /// </summary>
            public string GetResultExt()
            {
                return "TDD";
            }

            [Serializable]
            public partial class MethodClass
            {
                private e_type type;
                public e_type Type { get => type; private set => type = value; }
                private double? cqc_damping;
                public double? Cqc_damping { get => cqc_damping; private set => cqc_damping = value; }
                private double? unify_eigenshapes;
                public double? Unify_eigenshapes { get => unify_eigenshapes; private set => unify_eigenshapes = value; }
                private (e_type_mode, int?) signed_results;
                public (e_type_mode, int?) Signed_results { get => signed_results; private set => signed_results = value; }
                private bool residual;
                public bool Residual { get => residual; private set => residual = value; }
                private e_type_zero_periodic_accel zero_periodic_accel;
                public e_type_zero_periodic_accel Zero_periodic_accel { get => zero_periodic_accel; private set => zero_periodic_accel = value; }
                private double? zpa_value;
                public double? Zpa_value { get => zpa_value; private set => zpa_value = value; }
                private bool use_equivalent_linear_combination;
                public bool Use_equivalent_linear_combination { get => use_equivalent_linear_combination; private set => use_equivalent_linear_combination = value; }
                private double? overturning_reference_level_Z;
                public double? Overturning_reference_level_Z { get => overturning_reference_level_Z; private set => overturning_reference_level_Z = value; }

                /// <summary>
                /// Only the combination type and the signed-results setting are required. Every
                /// other option defaults to off, none or null, so a caller passing just those two
                /// gets no residual mode, no zero-period acceleration and no CQC damping.
                /// </summary>
                public MethodClass(e_type type, (e_type_mode, int?) signed_results, bool residual = false, e_type_zero_periodic_accel zero_periodic_accel = e_type_zero_periodic_accel.none, double? zpa_value = null, double? cqc_damping = null, double? unify_eigenshapes = null, bool use_equivalent_linear_combination = false, double? overturning_reference_level_Z = null)
                {
                    this.Type = type;
                    this.Cqc_damping = cqc_damping;
                    this.Unify_eigenshapes = unify_eigenshapes;
                    this.Signed_results = signed_results;
                    this.Residual = residual;
                    this.Zero_periodic_accel = zero_periodic_accel;
                    this.Zpa_value = zpa_value;
                    this.Use_equivalent_linear_combination = use_equivalent_linear_combination;
                    this.Overturning_reference_level_Z = overturning_reference_level_Z;
                }
            }
        }
    }
}
