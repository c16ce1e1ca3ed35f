/*
 * Builds and edits sets of load cases, each case paired with a scalar factor, for the solver's
 * analyses. Loads keeps three structures in step: the lc list of LoadCase objects, the parallel
 * lc_factor list, and the lcIds dictionary from case id to list position. Its constructors fill
 * these from the solver input, from a combination (summing factors of repeated cases), or from
 * cases and combinations already stored in VD, scaled by a multiplier. The subclasses add analysis
 * settings on top of that list. ApplyDeactivation and DeleteAllLoadsButTemperature then prune the
 * stored loads in place. LoadCase turns one input load_case into typed load lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;
using static SolverMc.Functions;

namespace SolverM
{
    public partial class VelkaData
    {
        // ZATEZOVACI STAVY
        public partial class Loads
        {
            /// <summary>
            /// Kind tag for a Loads object; each constructor stores the value it is given in typ,
            /// and the subclasses pass their own member.
            /// </summary>
            public enum e_type
            {
                none,
                StaticalLoads,
                AccelerogramLoads,
                MassLoads,
                GeneralInputTable,
                StaticalLoadsELF,
                StaticalLoadsAE,
            }

            /// <summary>
            /// Reads every input load case in array order, so a case's ix equals its position in lc
            /// and in lc_factor, and each starts with factor 1.0. Two input cases with the same id
            /// make Dictionary.Add throw ArgumentException.
            /// </summary>
            public Loads(ref solver_input si, ref VelkaData VD,
                            Loads.e_type typ)
            {
                this.typ = typ;
                if (si.loading != null && si.loading.load_case != null)
                {
                    LoadCase f;
                    for (int i = 0; i < si.loading.load_case.Length; i++)
                    {
                        f = new LoadCase(ref si.loading.load_case[i], ref VD, i);
                        lc.Add(f);
                        lc_factor.Add(1.0);
                        lcIds.Add(f.id, f.ix);
                    }
                }
            }
            /// <summary>
            /// Fills imperfectionCases and maps each imperfection id to its list position in
            /// impIds. A repeated id makes Dictionary.Add throw. GetImperfection can only resolve
            /// ids added here.
            /// </summary>
            public void LoadImperfectionCases(ref solver_input si, ref VelkaData VD) //method apart, become of inicialization of VD
            {
                imperfectionCases = ImperfectionCases.LoadImperfectionCases(si, ref VD);
                for (int i = 0; i < imperfectionCases.Count; i++)
                {
                    impIds.Add(imperfectionCases[i].id, i);
                }
            }
            // for combinations
            public Loads(ref load_combination comb, ref VelkaData VD, int index, Loads.e_type typ)
            {
                this.typ = typ;
                id = (int)comb.id;
                ix = index;
                int lc_n = 0; // pocet referenci na LC
                if (comb.load_case != null)
                {
                    lc_n = comb.load_case.Count();
                }
                else
                {
                    // A null load_case array is rejected. An empty array passes and leaves the
                    // combination with no cases.
                    throw new Exception("Combination \"" + comb.id.ToString() + "\" does not have defined any loads.");
                }
                LoadCase f;
                for (int i = 0; i < lc_n; i++)
                {
                    f = VD.loads.GetLoadCaseById((int)comb.load_case[i].@ref);
                    // lcIds maps to positions in this combination's own lists, so a hit means the
                    // case was already added by an earlier reference.
                    if (lcIds.TryGetValue(f.id, out int lcix))
                    {
                        if (comb.load_case[i].multiplierSpecified)
                        {
                            lc_factor[lcix] += comb.load_case[i].multiplier;
                        }
                        else
                        {
                            lc_factor[lcix] += 1.0;
                        }
                    }
                    else
                    {
                        lc.Add(f);
                        if (comb.load_case[i].multiplierSpecified)
                        {
                            lc_factor.Add(comb.load_case[i].multiplier);
                        }
                        else
                        {
                            lc_factor.Add(1.0);
                        }
                        lcIds.Add(f.id, lc.Count - 1);
                    }
                }
            }
            /// <summary>
            /// A null load_case or load_combination list counts as empty. A direct case gets factor
            /// multiplier * Item2. A combination appends all of its cases and factors, each factor
            /// scaled by multiplier. Repeated cases are not merged here and lcIds is not filled.
            /// Example: multiplier 2, load_case [(3, 0.5)], a combination with factors [1.35, 1.0]
            /// gives lc_factor [1.0, 2.7, 2.0].
            /// </summary>
            public Loads(Loads.e_type typ,
                            List<Tuple<int, double>> load_case,
                            List<int> load_combination,
                            int? imperfection_case,
                            ref VelkaData VD,
                            double multiplier = 1)
            {
                this.typ = typ;
                int load_case_n = 0;
                int load_comb_n = 0;

                if (load_case != null)
                {
                    load_case_n = load_case.Count();
                }
                if (load_combination != null)
                {
                    load_comb_n = load_combination.Count();
                }

                for (int i = 0; i < load_case_n; i++)
                {
                    lc.Add(VD.loads.GetLoadCaseById(load_case[i].Item1)); //create a connet to loadcases in VD
                    lc_factor.Add(multiplier * load_case[i].Item2);
                }
                for (int counter = 0; counter < load_comb_n; counter++)
                {
                    // Marks where the appended factors begin, so the scaling loop touches only
                    // this combination's entries and never rescales earlier ones.
                    int numOflcfactor = lc_factor.Count;
                    Loads l = VD.load_combinations.GetLoadCombinationById(load_combination[counter]);
                    lc.AddRange(l.lc);
                    lc_factor.AddRange(l.lc_factor); // create a connet to loadcases in VD
                    for (int i = numOflcfactor; i < lc_factor.Count; i++)
                    {
                        lc_factor[i] *= multiplier;
                    }
                }
                // Looks the id up in VD.loads' impIds. That only succeeds after
                // LoadImperfectionCases has run on VD.loads; otherwise IdToIxImp throws.
                if (imperfection_case != null)
                {
                    imperfectionCase = VD.loads.GetImperfection(imperfection_case.Value);
                }
            }

            // method for coping - lineary independent, is not is the VD
            public void AddLoadsToDynRelaxMass(List<Loads> loads, double multiplicator = 1.0)
            {
                // Works on a deep clone of the given list, so the added cases are separate from
                // the objects passed in. Each case is rebuilt through CreateLoadCase with the same
                // id and ix, and a case for which it returns false is skipped. The factor becomes
                // the source factor times multicator. Only the first position per id goes into
                // lcIds; later repeats are appended but not indexed.
                foreach (Loads l in VelkaData.DeepClone(loads))
                {
                    int num = l.lc.Count;
                    for (int i = 0; i < num; i++)
                    {
                        LoadCase copyoflc;
                        if (LoadCase.CreateLoadCase(out copyoflc,
                            l.lc[i].id, l.lc[i].ix, null,
                            l.lc[i].nodal_load, l.lc[i].member_load, l.lc[i].line_load,
                            l.lc[i].surface_load, l.lc[i].free_load, l.lc[i].solid_load))
                        {
                            lc.Add(copyoflc);
                            lc_factor.Add(l.lc_factor[i] * multiplicator);
                            //copy ids
                            if (!lcIds.ContainsKey(l.lc[i].id))
                                lcIds.Add(l.lc[i].id, lc.Count - 1);
                        }
                    }
                }
            }
            /// <summary>
            /// Appends to lc and lc_factor but not to lcIds, so IdToIxLc and GetLoadCaseById cannot
            /// find a case added this way.
            /// </summary>
            public void AddLoadCase(LoadCase lc, double factor = 1)
            {
                this.lc.Add(lc);
                lc_factor.Add(factor);
            }
            // ONLY FOR MASS FROM RFEM
            public void AddMassLoads(analysis_base RFEManalysis, load_case_ref_in_analysis[] load_case, load_combination_ref_in_analysis[] load_combination, ref VelkaData VD, double multiplier)
            {
                int load_case_n = 0;
                int load_comb_n = 0;

                if (load_case != null)
                {
                    load_case_n = load_case.Count();
                }
                if (load_combination != null)
                {
                    load_comb_n = load_combination.Count();
                }

                for (int i = 0; i < load_case_n; i++)
                {
                    lc.Add(VD.loads.GetLoadCaseById((int)load_case[i].@ref)); //create a connet to loadcases in VD
                    lc_factor.Add(multiplier);
                    if (load_case[i].multiplierSpecified)
                    {
                        // Indexes lc_factor with the loop counter i, so the specified multiplier
                        // lands on the entry just added only while lc_factor was empty when this
                        // method was called.
                        lc_factor[i] *= load_case[i].multiplier;
                    }
                }
                for (int counter = 0; counter < load_comb_n; counter++)
                {
                    int numOflcfactor = lc_factor.Count;
                    Loads l = VD.load_combinations.GetLoadCombinationById((int)load_combination[counter].@ref);
                    lc.AddRange(l.lc);
                    lc_factor.AddRange(l.lc_factor); // create a connet to loadcases in VD
                    for (int i = numOflcfactor; i < lc_factor.Count; i++)
                    {
                        lc_factor[i] *= multiplier;
                    }
                }
            }

            /// <summary>
            /// Strips deactivated nodes, members, surfaces and solids from every load in every
            /// case. A load left with no entities is removed. Nothing happens for a null
            /// deactivation or when all four sets are empty. Inner loops run from the end so
            /// RemoveAt does not shift loads that have not been visited yet. Line and free loads
            /// are not touched.
            /// </summary>
            public void ApplyDeactivation(StructureModification.DeactivationModification deactivation)
            {
                if (deactivation != null)
                {
                    int num_node = deactivation.Nodes.Count;
                    int num_member = deactivation.Members.Count;
                    int num_surface = deactivation.Surfaces.Count;
                    int num_solid = deactivation.Solids.Count;

                    if (num_node + num_member + num_surface + num_solid > 0)
                    {
                        for (int i = 0; i < this.lc.Count; ++i)
                        {
                            // own loads
                            for (int j = this.lc[i].own_load.Count - 1; j > -1; --j)
                            {
                                if (this.lc[i].own_load[j].selected_entities_only != null)
                                {
                                    this.lc[i].own_load[j].selected_entities_only.Modify(deactivation);

                                    // An own load restricted to selected entities is dropped once
                                    // no member, surface or solid remains in its selection.
                                    if (this.lc[i].own_load[j].selected_entities_only.members.Count() + this.lc[i].own_load[j].selected_entities_only.surfaces.Count() + this.lc[i].own_load[j].selected_entities_only.solids.Count() < 1)
                                        this.lc[i].own_load.RemoveAt(j);
                                }
                            }
                            //nodal
                            if (num_node > 0)
                            {
                                for (int j = this.lc[i].nodal_load.Count - 1; j > -1; --j)
                                {
                                    this.lc[i].nodal_load[j].DeleteNodes(deactivation.Nodes);
                                    if (this.lc[i].nodal_load[j].node.Count <= 0)
                                        this.lc[i].nodal_load.RemoveAt(j);
                                }
                            }
                            //member
                            if (num_member > 0)
                            {
                                for (int j = this.lc[i].member_load.Count - 1; j > -1; --j)
                                {
                                    this.lc[i].member_load[j].DeleteMembers(deactivation.Members);
                                    // A member load counts both single members and member lists,
                                    // and goes only when both are empty. Surface and solid loads
                                    // below follow the same rule.
                                    if (this.lc[i].member_load[j].member.Count + this.lc[i].member_load[j].member_list.Count <= 0)
                                        this.lc[i].member_load.RemoveAt(j);
                                }
                            }
                            //surface
                            if (num_surface > 0)
                            {
                                for (int j = this.lc[i].surface_load.Count - 1; j > -1; --j)
                                {
                                    this.lc[i].surface_load[j].DeleteSurfaces(deactivation.Surfaces);
                                    if (this.lc[i].surface_load[j].surface.Count + this.lc[i].surface_load[j].surface_list.Count <= 0)
                                        this.lc[i].surface_load.RemoveAt(j);
                                }
                            }
                            //solid
                            if (num_solid > 0)
                            {
                                for (int j = this.lc[i].solid_load.Count - 1; j > -1; --j)
                                {
                                    this.lc[i].solid_load[j].DeleteSolids(deactivation.Solids);
                                    if (this.lc[i].solid_load[j].solid.Count + this.lc[i].solid_load[j].solid_list.Count <= 0)
                                        this.lc[i].solid_load.RemoveAt(j);
                                }
                            }
                        }
                    }
                }
            }


            /// <summary>
            /// Clears all imperfection data and the additionalGeostaticStress flag. Each case is
            /// then either reduced to its temperature loads, when flagged as thermal, or removed.
            /// The walk runs from the last case down because DeleteLc removes by position. DeleteLc
            /// finds the position through lcIds, so a non-thermal case whose id is not in lcIds
            /// stays in the list.
            /// </summary>
            public void DeleteAllLoadsButTemperature(StructureModification.TemperatureLoadModification m)
            {
                imperfectionCases.Clear();
                imperfectionCase = null;
                impIds.Clear();
                additionalGeostaticStress = false;
                for (int i = this.lc.Count - 1; i >= 0; --i)
                {
                    if (this.lc[i].isThermalLoad)
                    {
                        this.lc[i].DeleteAllButTemperatureLoad();
                    }
                    else
                    {
                        DeleteLc(this.lc[i].id);
                    }
                }
            }
            // private methods of deleting lc or imperfect (only for temperature loading settings - delete all but temp.)
            private void DeleteLc(int lc_id)
            {
                // Entries in lcIds after the removed position are shifted down by one to follow
                // RemoveAt.
                if (lcIds.TryGetValue(lc_id, out int ix))
                {
                    this.lc.RemoveAt(ix);
                    this.lc_factor.RemoveAt(ix);
                    lcIds.Remove(lc_id);
                    // Iterates over a snapshot of the keys while values in lcIds are rewritten.
                    // Example: lcIds {10:0, 20:1, 30:2}; deleting 20 removes position 1 from both
                    // lists, and 30 moves to 1 while 10 stays at 0.
                    foreach (int key in lcIds.Keys.ToList())
                    {
                        if (lcIds[key] > ix) lcIds[key]--;
                    }
                }
            }

            // ids - it si not important for this system, use similar as the path, the last is the model
            public void SetId(int id)
            {
                this.id = id;
            }
            public void SetIdIx(int id, int ix)
            {
                this.id = id;
                this.ix = ix;
            }
            /// <summary>
            /// Returns the position of a case id in this object's lists and throws with the id in
            /// the message when the id is unknown.
            /// </summary>
            public int IdToIxLc(int i)
            {
                if (lcIds.TryGetValue(i, out int index))
                {
                    return index;
                }
                throw new Exception("Load Case ID=\"" + i.ToString() + "\" was not found!");
            }
            /// <summary>
            /// Imperfection counterpart of IdToIxLc, resolved through impIds.
            /// </summary>
            private int IdToIxImp(int i)
            {
                if (impIds.TryGetValue(i, out int index))
                {
                    return index;
                }
                throw new Exception("Imperfection Case ID=\"" + i.ToString() + "\" was not found!");
            }
            /// <summary>
            /// Returns the stored object itself, so changes made through it are visible in this
            /// Loads.
            /// </summary>
            public LoadCase GetLoadCaseById(int i)
            {
                return lc[IdToIxLc(i)];
            }
            public ImperfectionCase GetImperfection(int i)
            {
                return imperfectionCases[IdToIxImp(i)];
            }

            /// <summary>
            /// Maps 0, 1 and 2 to x, y and z. Any other value, including negatives, falls through
            /// to direction.all.
            /// </summary>
            public direction Convert_mass_to_load_direction(int value)
            {
                direction d = direction.all;
                switch (value)
                {
                    case 0:
                        d = direction.x;
                        break;
                    case 1:
                        d = direction.y;
                        break;
                    case 2:
                        d = direction.z;
                        break;
                }
                return d;
            }
        }

        // static
        [Serializable]
        public class StaticalLoads : Loads
        {
            /// <summary>
            /// Stays null unless the list-based constructor is given an array.
            /// </summary>
            public double[] massConversion { get; private set; }
            public StaticalLoads() : base(Loads.e_type.StaticalLoads)
            {
            }

            public StaticalLoads(List<Tuple<int, double>> load_case,
                                    List<int> load_combination,
                                    int? imperfection_case,
                                    ref VelkaData VD,
                                    double multiplier,
                                    double[] massConversion = null) :
                                    base(e_type.StaticalLoads, load_case, load_combination, imperfection_case, ref VD, multiplier)
            {
                this.massConversion = massConversion;
            }
        }

        // accelerogram load cases and combinations
        [Serializable]
        public class AccelerogramLoads : Loads
        {
            /// <summary>
            /// Accelerogram-driven load settings with per-axis multipliers and a rotation about z;
            /// all are set once by the constructor.
            /// </summary>
            public int accelerogram { get; private set; }
            public double z_rotation { get; private set; }
            public double ax_multiplier { get; private set; }
            public double ay_multiplier { get; private set; }
            public double az_multiplier { get; private set; }
            public application apply_as { get; private set; }
            public enum application
            {
                Forces,
                Displacements,
            }

            /// <summary>
            /// Translates the input enum into the local one. Any value other than FORCES or
            /// DISPLACEMENTS throws with the value in the message.
            /// </summary>
            public static AccelerogramLoads.application ConvertApplication(accelerogram_application a)
            {
                AccelerogramLoads.application r;
                switch (a)
                {
                    case accelerogram_application.FORCES:
                        r = AccelerogramLoads.application.Forces;
                        break;
                    case accelerogram_application.DISPLACEMENTS:
                        r = AccelerogramLoads.application.Displacements;
                        break;
                    default:
                        throw new Exception("Unknown accelerogram_application type: " + a.ToString() + "!");
                }
                return r;
            }
            /// <summary>
            /// A null argument gets the same default as an omitted one: rotation 0.0 and
            /// multipliers 1.0. Callers can therefore pass nullable input values straight through.
            /// </summary>
            public AccelerogramLoads(int accelerogram
                            , application apply_as
                            , double? z_rotation = 0.0
                            , double? ax_multiplier = 1.0
                            , double? ay_multiplier = 1.0
                            , double? az_multiplier = 1.0)
                            : base(e_type.AccelerogramLoads)
            {
                this.accelerogram = accelerogram;
                this.apply_as = apply_as;
                if (z_rotation != null)
                {
                    this.z_rotation = z_rotation.Value;
                }
                else
                {
                    this.z_rotation = 0.0;
                }
                if (ax_multiplier != null)
                {
                    this.ax_multiplier = ax_multiplier.Value;
                }
                else
                {
                    this.ax_multiplier = 1.0;
                }
                if (ay_multiplier != null)
                {
                    this.ay_multiplier = ay_multiplier.Value;
                }
                else
                {
                    this.ay_multiplier = 1.0;
                }
                if (az_multiplier != null)
                {
                    this.az_multiplier = az_multiplier.Value;
                }
                else
                {
                    this.az_multiplier = 1.0;
                }
            }
        }

        /// <summary>
        /// Adds a time diagram reference and an optional shift to StaticalLoads. time_shift stays
        /// null when none is given.
        /// </summary>
        [Serializable]
        public class TimeLoads : StaticalLoads
        {
            public int time_diagram { get; private set; }
            public double? time_shift { get; private set; }
            public TimeLoads(List<Tuple<int, double>> load_case,
                            List<int> load_combination,
                            int? imperfection_case,
                            ref VelkaData VD,
                            double multiplier,
                            double[] massConversion,
                            int time_diagram,
                            double? time_shift) :
                            base(load_case, load_combination, imperfection_case, ref VD, multiplier, massConversion)
            {
                this.time_diagram = time_diagram;
                this.time_shift = time_shift;
            }
        }

        // mass load cases and combinations
        [Serializable]
        public class MassLoads : Loads
        {
            public load_mass_conversion massConversion { get; private set; }
            /// <summary>
            /// The list is handed to a base constructor that takes own loads directly. The
            /// conversion is fixed to AllLoadsToMass.
            /// </summary>
            public MassLoads(List<OwnLoad> own_load) : base(own_load, e_type.MassLoads) // masses for dynamics from RFEM
            {
                massConversion = load_mass_conversion.AllLoadsToMass;
            }
            /// <summary>
            /// Sets the id from the argument after the base constructor has built the case and
            /// factor lists.
            /// </summary>
            public MassLoads(List<Tuple<int, double>> load_case, List<int> load_combination, int? imperfection_case, ref VelkaData VD, double multiplier, load_mass_conversion massConversion, int id) : base(e_type.MassLoads, load_case, load_combination, imperfection_case, ref VD, multiplier)
            {
                this.massConversion = massConversion;
                this.id = id;
            }
            /// <summary>
            /// Returns false only under LoadsInDirectionOfGravityToMass, when the force is global
            /// or its sign points against gravity. With global_axis_down, a value of -5 gives false
            /// and 5 gives true; with the axis up the signs swap. Every other conversion mode
            /// returns true.
            /// </summary>
            public bool ConvertLoadToMassOfGravity(load_mass_conversion mass_conversion, double value, bool global_force, bool global_axis_down)
            {
                bool retVal = true;
                if (mass_conversion == load_mass_conversion.LoadsInDirectionOfGravityToMass)
                {
                    if (global_force || (global_axis_down && value < 0.0) || (global_axis_down == false && value > 0.0))
                        retVal = false;
                }
                return retVal;
            }
        }

        // linear static ELF
        [Serializable]
        public class StaticalLoadsELF : Loads
        {
            public enum ELF_force_type
            {
                max_acceleration_of_spectrum,
                fundamental_period,
                selected_mode,
            }

            public enum ELF_type
            {
                linear,
                polynomial,
                mode_shape,
            }

            public ELF_force_type elf_force_type { get; private set; }
            public ELF_type elf_type { get; private set; }

            // response spectrum
            public double a_min { get; private set; } = Double.PositiveInfinity;
            /// <summary>
            /// Spectrum function paired with its spectrum type, looked up in VD.functions by the
            /// input diagram id.
            /// </summary>
            private (Function, SpectralAnalysis.e_spectrumType) spectrum;
            public (Function, SpectralAnalysis.e_spectrumType) Spectrum
            {
                get => spectrum;
                private set => spectrum = value;
            }
            public int modal_irs_ref { get; private set; }
            public double[] spacial_coeffs { get; private set; }
            public double c_acc { get; private set; }
            public double? overturning_reference_level_Z { get; private set; }

            // ELF distribution of accelerations
            // period input
            public double? period_input { get; private set; }
            public double? period_max { get; private set; }
            // mode shape
            public int? mode_shape { get; private set; }

            /// <summary>
            /// Reads the spectrum and coefficients first, normalising the spatial coefficients with
            /// NormVectorToOne. It then sets the distribution subtype, maps the seismic force type,
            /// and finally caps period_input with period_max. An elf object matching none of the
            /// three subtypes leaves elf_type at its default, linear, with no period or mode set.
            /// </summary>
            public StaticalLoadsELF(equivalent_lateral_forces_base elf, VelkaData VD) : base(e_type.StaticalLoadsELF)
            {
                modal_irs_ref = ConvertUint(elf.modal_irs_ref);
                spectrum = VD.functions.GetSpectrumDiagramById(ConvertUint(elf.response_spectrum_diagram));
                spacial_coeffs = Mathematical.NormVectorToOne(ConvertDoubleArray(elf.spatial_coeffs));
                c_acc = elf.scale_factor;

                // getting min value of spectrum
                foreach (GraphNode g in spectrum.Item1.nodes)
                {
                    if (g.y < a_min && g.x != 0.0 && g.y != 0.0) a_min = g.y;
                }

                // distribution of accelerations, inicialization ELF subtype
                switch (elf)
                {
                    case equivalent_lateral_forces_distribution_of_accelerations_linear linearelf:
                        elf_type = ELF_type.linear;
                        overturning_reference_level_Z = linearelf.overturning_reference_level_Z;
                        // An unspecified period defaults to 2.5.
                        period_input = linearelf.period_inputSpecified ? linearelf.period_input : 2.5;
                        break;
                    case equivalent_lateral_forces_distribution_of_accelerations_polynomial polynomialelf:
                        // For polynomial distribution the seismic force type decides which input
                        // is required. FUNDAMENTAL_PERIOD needs a period and SELECTED_MODE needs a
                        // mode shape, and each throws when its input is missing.
                        switch (elf.seismic_force)
                        {
                            case seismic_force_type.MAX_ACCELERATION_OF_SPECTRUM:
                                period_input = 2.5;
                                break;
                            case seismic_force_type.FUNDAMENTAL_PERIOD:
                                if (polynomialelf.period_inputSpecified) period_input = polynomialelf.period_input;
                                else throw new Exception("Missing period input in FUNDAMENTAL_PERIOD.");
                                break;
                            case seismic_force_type.SELECTED_MODE:
                                if (polynomialelf.mode_shapeSpecified) mode_shape = ConvertUint(polynomialelf.mode_shape);
                                else throw new Exception("Missing mode shape in SELECTED_MODE.");
                                break;
                            default:
                                throw new Exception("Unknow seismic force type: " + elf.seismic_force.GetType().ToString());
                        }
                        elf_type = ELF_type.polynomial;
                        overturning_reference_level_Z = polynomialelf.overturning_reference_level_Z;
                        break;
                    case equivalent_lateral_forces_distribution_of_accelerations_from_mode_shape modeelf:
                        elf_type = ELF_type.mode_shape;
                        mode_shape = ConvertUint(modeelf.mode_shape);
                        break;
                }

                // ELF seismic force type
                switch (elf.seismic_force)
                {
                    case seismic_force_type.MAX_ACCELERATION_OF_SPECTRUM:
                        elf_force_type = ELF_force_type.max_acceleration_of_spectrum;
                        break;
                    case seismic_force_type.FUNDAMENTAL_PERIOD:
                        elf_force_type = ELF_force_type.fundamental_period;
                        break;
                    case seismic_force_type.SELECTED_MODE:
                        elf_force_type = ELF_force_type.selected_mode;
                        break;
                    default:
                        throw new Exception("Unknow seismic force type: " + elf.seismic_force.GetType().ToString());
                }

                // The cap applies only when period_max is given. Example: period_input 2.5 and
                // period_max 1.8 give period_input 1.8. When period_input is null, the lifted
                // comparison is false, so only period_max is stored.
                if (elf.period_maxSpecified)
                {
                    if (elf.period_max < period_input) period_input = elf.period_max;
                    period_max = elf.period_max;
                }
            }
        }

        // static accidental eccentricity
        [Serializable]
        public class StaticalLoadsAE : Loads
        {
            public enum AccelerationsType
            {
                linear,
                from_eigenshape,
                modal_superposition,
            }
            public int? elf_ref { get; private set; }
            public int? spectral_ref { get; private set; }
            public int? mode_shape { get; private set; }
            public AccelerationsType? accelerations { get; private set; }
            public double[] eccentricity { get; private set; }
            /// <summary>
            /// At least one of the ELF or spectral references must be specified. With a spectral
            /// reference, the accelerations type is required, and FROM_EIGENSHAPE also needs a mode
            /// shape. An accelerations value outside the three handled cases leaves accelerations
            /// null. The eccentricity array is converted in every case that does not throw.
            /// </summary>
            public StaticalLoadsAE(accidental_eccentricity_base ae, VelkaData VD) : base(e_type.StaticalLoadsAE)
            {
                if (!ae.elf_refSpecified && !ae.spectral_refSpecified)
                    throw new Exception("Not specifield references analyses: " + ae.ToString());
                if (ae.elf_refSpecified) elf_ref = ConvertUint(ae.elf_ref);
                if (ae.spectral_refSpecified)
                {
                    spectral_ref = ConvertUint(ae.spectral_ref);
                    if (ae.accelerationsSpecified)
                    {
                        switch (ae.accelerations)
                        {
                            case accidental_eccentricity_type.LINEAR:
                                accelerations = AccelerationsType.linear;
                                break;
                            case accidental_eccentricity_type.FROM_EIGENSHAPE:
                                accelerations = AccelerationsType.from_eigenshape;
                                if (ae.mode_shapeSpecified) mode_shape = ConvertUint(ae.mode_shape);
                                else throw new Exception("Not specifield mode shape for accidental_eccentricity_type.FROM_EIGENSHAPE!!!");
                                break;
                            case accidental_eccentricity_type.MODAL_SUPERPOSITION:
                                accelerations = AccelerationsType.modal_superposition;
                                break;
                        }
                    }
                    else throw new Exception("Not specifield accelerations type!!!");
                }
                eccentricity = ConvertDoubleArray(ae.eccentricity);
            }
        }

        // _____________________________________________________________________
        // load case
        [Serializable]
        public partial class LoadCase
        {
            public int id { get; private set; }
            public int ix { get; private set; }
            public bool isThermalLoad { get; private set; }
            public List<OwnLoad> own_load { get; private set; } = new List<OwnLoad>();
            public List<NodalLoad> nodal_load { get; private set; } = new List<NodalLoad>();
            public List<MemberLoad> member_load { get; private set; } = new List<MemberLoad>();
            public List<LineLoad> line_load { get; private set; } = new List<LineLoad>();
            public List<SurfaceLoad> surface_load { get; private set; } = new List<SurfaceLoad>();
            public List<SurfaceLoad_Free> free_load { get; private set; } = new List<SurfaceLoad_Free>();
            public List<SolidLoad> solid_load { get; private set; } = new List<SolidLoad>();
            private LoadCase() { }
            /// <summary>
            /// Converts each load group of the input case. Own, nodal, line and free loads are
            /// built one entry at a time. Member, surface and solid lists are replaced by their
            /// factory results. InternalInicialization runs only after every list is filled.
            /// </summary>
            public LoadCase(ref load_case rlc, ref VelkaData VD, int index)
            {
                id = (int)rlc.id;
                ix = index;
                // own load
                if (rlc.own_load != null)
                {
                    for (int i = 0; i < rlc.own_load.Count(); ++i)
                    {
                        own_load.Add(new OwnLoad(rlc.own_load[i], ref VD));
                        // own_load starts empty and gains one entry per pass, so index i is the
                        // entry just added. An own load whose three factors are all NaN throws
                        // with the case id and index.
                        if (double.IsNaN(own_load[i].a_x) && double.IsNaN(own_load[i].a_y) && double.IsNaN(own_load[i].a_z))
                        {
                            throw new Exception("Own factor not add on LC/Combination: " + id.ToString() + "number index = " + i.ToString() + ".");
                        }
                    }
                }
                // nodal loads
                if (rlc.nodal_load != null)
                {
                    for (int i = 0; i < rlc.nodal_load.Count(); ++i)
                    {
                        nodal_load.Add(new NodalLoad(ref rlc.nodal_load[i], ref VD));
                    }
                }
                // member load
                if (rlc.member_load != null)
                {
                    member_load = MemberLoad.CreateMemberLoad(rlc.member_load, ref VD);
                }
                // line loads
                if (rlc.line_load != null)
                {
                    for (int i = 0; i < rlc.line_load.Count(); ++i)
                    {
                        line_load.Add(new LineLoad(ref rlc.line_load[i], ref VD));
                        
                    }
                }
                // sruface load
                if (rlc.surface_load != null)
                {
                    surface_load = SurfaceLoad.CreateSurfaceLoad(rlc.surface_load, ref VD);
                }
                // free load
                if (rlc.free_load != null)
                {
                    for (int i = 0; i < rlc.free_load.Count(); ++i)
                    {
                        free_load.Add(new SurfaceLoad_Free(ref rlc.free_load[i], ref VD));
                    }
                }
                // solid load
                if (rlc.solid_load != null)
                {
                    solid_load = SolidLoad.CreateSolidLoad(rlc.solid_load, ref VD);
                }
                //initialization
                InternalInicialization();
            }
            /// <summary>
            /// Appends every load list of the given case to this one, keeping order. This case's id
            /// and ix are unchanged.
            /// </summary>
            private void MergeLoads(LoadCase lc)
            {
                this.own_load.AddRange(lc.own_load);
                this.nodal_load.AddRange(lc.nodal_load);
                this.member_load.AddRange(lc.member_load);
                this.line_load.AddRange(lc.line_load);
                this.surface_load.AddRange(lc.surface_load);
                this.free_load.AddRange(lc.free_load);
                this.solid_load.AddRange(lc.solid_load);
            }
        }



    }
}
