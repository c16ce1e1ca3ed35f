/*
 * Turns one parsed XML analysis record into the solver's Analysis objects. One private method
 * matches the record's concrete type: unit nodal load static, general static, imperfection, modal,
 * linear and nonlinear stability, pushover, spectral, or time history. For each kind it collects
 * dependencies on other analyses, looks up settings, modification, finite element data and
 * discontinuities in the shared VelkaData, builds the matching load objects and adds one Analysis
 * to the returned list. Some branches swap settings for copies obtained through
 * VD.analyses_settings, and the spectral branch registers a new spectral analysis there. Unknown
 * record types throw.
 */
using static SolverMc.Functions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SolverM;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Analyses
        {
            /// <summary>
            /// Returns a list holding exactly one Analysis for the record AB, numbered with the
            /// incoming value of index, which is then incremented, so repeated calls with the same
            /// counter give consecutive numbers. si is read only by the spectral branch (its
            /// settings array) and the time branch (its load combinations). Invalid or inconsistent
            /// input is reported by throwing, never by returning an empty list.
            /// </summary>
            private List<Analysis> CreateAnalyses(SolverMi.XML.analysis_base AB, ref solver_input si, ref VelkaData VD, ref int index)
            {
                // These locals start empty, null or false and are filled only by the branches that
                // use them; the rest reach the Analysis constructor unchanged, e.g. timeDependent
                // is set only for general static records.
                List<Analysis> analyses = new List<Analysis>();
                List<Dependency> dependencies = new List<Dependency>();
                List<Loads> loads = new List<Loads>();
                StructureModification modification = null;
                FiniteElementData feData = null;
                List<Discontinuity> discontinuities = new List<Discontinuity>();
                TimeDependent timeDependent = null;
                AnalysisGeotechnicalSettings geoSettings = null;
                // Cast once here; the modal and time branches hand it to MassLoads, and the time
                // branch also uses it as the analysis id and in its error message.
                int idAn = (int)AB.id;
                int? imperfection = null;
                bool applyInternalStresses = false;
                ReductionForModalAnalysis reduction = null;
                int? elfRef = null;
                int? spectralRef = null;
                int? modalIrsRef = null;
                bool cuttingPatterns = false;

                // Optional references are resolved before the type switch so the branches can
                // forward them; the Specified flags follow the XmlSerializer convention, where an
                // unset value-typed field keeps its default and only the flag tells it apart.
                if (AB.structure_modificationSpecified)
                {
                    modification = VD.modifications.GetStructureModificationById((int)AB.structure_modification);
                }

                if (AB.finite_element_data_blockSpecified)
                {
                    feData = VD.GetFiniteElementDataById((int)AB.finite_element_data_block);
                }

                if (AB.geotechnic_settings != null)
                {
                    // Only the out value is used; the analysis is built whether or not creation
                    // reports success.
                    AnalysisGeotechnicalSettings.TryCreateGeotechnicalSettings(AB.geotechnic_settings, VD.geotechnical_models, out geoSettings);
                }

                // Read for every record but forwarded only by the general static branch; every
                // other branch passes false in that position.
                if (AB.cutting_patternsSpecified)
                {
                    cuttingPatterns = AB.cutting_patterns;
                }

                // Pattern cases are tested top to bottom and the first match wins, so a more
                // derived record type must sit above any base type it shares;
                // analysis_spectral_base is matched as a base and split into subtypes further
                // down.
                switch (AB)
                {
                    // Unit nodal load: one static analysis whose loads contain a separate
                    // single-force load case for each node and direction pair.
                    case analysis_static_node_load ASNL:
                        StaticAnalysisUnitLoad Unit_force = new StaticAnalysisUnitLoad();

                        if (ASNL.initial_state != null)
                        {
                            // Dependencies on previous states come first; a given initial shape
                            // then adds a Mesh-type dependency on the referenced analysis.
                            dependencies.AddRange(Dependency.CreateDependencies(ASNL.initial_state, null));
                        }

                        if (ASNL.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(ASNL.initial_shape), Dependency.type.Mesh));
                        }

                        StaticAnalysisSettings unitSettings = VD.GetStaticAnalysisSettingsById((int)AB.settings);

                        // When any dependency is of type All and the settings have nonlinear
                        // geometry with no iterations value, the looked-up settings are replaced
                        // by a copy obtained with reason linPhase; the static and imperfection
                        // branches apply the same rule.
                        if (dependencies.Any(x => x.typ == Dependency.type.All) && unitSettings.geometric_nonlinearity != geometric_nonlinearity.Linear && !unitSettings.iterations.HasValue)
                        {
                            unitSettings = VD.analyses_settings.GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase(unitSettings.id, AnalysesSettings.e_copyReason.linPhase);
                        }

                        // The unit-load object receives the DeepClone result, not the object
                        // returned by the lookup.
                        Unit_force.Init(DeepClone(unitSettings));

                        List<int> nodes = ConvertUintArrayToList(ASNL.nodes);
                        List<direction> directions = new List<direction>();
                        List<double> directions_values = new List<double>();
                        // Each listed direction gets a default magnitude of 1; explicit
                        // directions_values, when present, overwrite these by position.
                        foreach (SolverMi.XML.direction dr in ASNL.directions)
                        {
                            directions.Add(ConvertDirection(dr));
                            directions_values.Add(1d);
                        }
                        // A record without directions is rejected; the message embeds the whole
                        // record serialized as JSON to identify it.
                        if (directions.Count < 1)
                        {
                            throw new Exception("Missing directions in " + Newtonsoft.Json.JsonConvert.SerializeObject(ASNL));
                        }
                        if (ASNL.directions_values != null)
                        {
                            // The value count must equal the direction count: two directions with
                            // values [2.5, -1] give magnitudes 2.5 and -1, while a single value
                            // for two directions throws.
                            if (directions.Count != ASNL.directions_values.Length)
                            {
                                throw new Exception("Directions and directions_values have different number of values: " + Newtonsoft.Json.JsonConvert.SerializeObject(ASNL));
                            }
                            for (int k = 0; k < ASNL.directions_values.Length; k++)
                            {
                                directions_values[k] = ASNL.directions_values[k];
                            }
                        }

                        // Cross product of nodes and directions: 3 nodes and 2 directions give 6
                        // StaticalLoads, each holding one load case with one nodal force
                        // component. Load cases for which CreateLoadCase returns false are skipped
                        // silently, so loads may hold fewer entries than that product.
                        for (int i = 0; i < nodes.Count; i++)
                        {
                            for (int j = 0; j < directions.Count; j++)
                            {
                                StaticalLoads man = new StaticalLoads();

                                if (LoadCase.CreateLoadCase(out LoadCase nl, -1, -1, null, new List<NodalLoad> { new NodalLoad(-1, nodes[i], new NodalLoad_force_moment(
                                    new List<NodalLoad_component_base> { new NodalLoad_component_base(directions[j], directions_values[j]) }, null, null)) }, null, null, null, null, null))
                                {
                                    man.AddLoadCase(nl);
                                    loads.Add(man);
                                }
                            }
                        }

                        // In this branch imperfection, timeDependent, reduction,
                        // applyInternalStresses and the three reference ids still hold their
                        // initial null or false values.
                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, analysis_type.Static, dependencies, Unit_force, loads,
                        timeDependent, modification, feData, discontinuities, imperfection, geoSettings, reduction, applyInternalStresses, false, modalIrsRef, elfRef, spectralRef));
                        break;

                    // General static analysis: collects dependencies, imperfection, time range and
                    // discontinuities, adjusts settings and modification, then picks exactly one
                    // load source.
                    case analysis_static Anstatic:

                        if (Anstatic.initial_state != null)
                        {
                            dependencies.AddRange(Dependency.CreateDependencies(Anstatic.initial_state, null));
                        }

                        if (Anstatic.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(Anstatic.initial_shape), Dependency.type.Mesh));
                        }

                        // The imperfection id set here drives the extra dependencies, the
                        // modification and the settings copy below.
                        if (Anstatic.imperfection_caseSpecified)
                        {
                            imperfection = ConvertUint(Anstatic.imperfection_case);
                        }

                        if (Anstatic.time_dependent != null)
                        {
                            // The only place timeDependent is given a value; it carries the
                            // record's start and end times.
                            timeDependent = new TimeDependent(Anstatic.time_dependent.t_start, Anstatic.time_dependent.t_end);
                        }

                        if (Anstatic.discontinuities != null)
                        {
                            // Discontinuities are resolved by id in the order listed in the
                            // record.
                            for (int i = 0; i < Anstatic.discontinuities.Length; i++)
                            {
                                discontinuities.Add(VD.GetDiscontinuityById((int)Anstatic.discontinuities[i]));
                            }
                        }

                        StaticAnalysisSettings asz = VD.GetStaticAnalysisSettingsById((int)AB.settings);

                        // A local imperfection that depends on other analyses reports their ids,
                        // and each one becomes an Imperfection dependency so this analysis is tied
                        // to them.
                        if (imperfection.HasValue && VD.loads.GetImperfection(imperfection.Value).IsLocalImpDepOnAnalysis(out List<int> mdlimp))
                        {
                            foreach (var item in mdlimp)
                            {
                                dependencies.Add(new Dependency(item, Dependency.type.Imperfection));
                            }
                        }

                        // For a load-deformation imperfection, the modification is replaced by one
                        // built from VD and the current modification, which may still be null
                        // here.
                        if (imperfection.HasValue && VD.loads.GetImperfection(imperfection.Value).IsLoadDeformation())
                        {
                            modification = StructureModification.CreateImperfectionModification(ref VD, modification);
                        }

                        // Settings substitution: a dependency of type All takes precedence and
                        // selects the linPhase copy; otherwise an imperfection selects the
                        // imperfection copy. Both paths require nonlinear geometry and no
                        // iterations value; linear settings, or settings with iterations, are kept
                        // as looked up.
                        if (dependencies.Any(x => x.typ == Dependency.type.All))
                        {
                            if (asz.geometric_nonlinearity != geometric_nonlinearity.Linear && !asz.iterations.HasValue)
                            {
                                asz = VD.analyses_settings.GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase(asz.id, AnalysesSettings.e_copyReason.linPhase);
                            }
                        }
                        else if (imperfection.HasValue && asz.geometric_nonlinearity != geometric_nonlinearity.Linear && !asz.iterations.HasValue)
                        {
                            asz = VD.analyses_settings.GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase(asz.id, AnalysesSettings.e_copyReason.imperfection);
                        }

                        // Merging happens after the imperfection step, so the master modification
                        // is combined with the imperfection modification when one was created.
                        if (asz.master_modification != null)
                        {
                            modification = StructureModification.MergeWithMasterModification(modification, asz.master_modification);
                        }

                        StaticAnalysisSettings answer = asz;

                        // True only when additional_stresses is present and asks for geostatical
                        // initial stresses; an absent element gives false.
                        applyInternalStresses = Anstatic.additional_stresses != null && Anstatic.additional_stresses.geostatical_initial_stresses;

                        analysis_type a_type = analysis_type.Static;

                        // The load sources are exclusive: equivalent lateral forces win over
                        // accidental eccentricity, which wins over the plain load case and
                        // combination lists, and the chosen source also sets the analysis type.
                        if (Anstatic.equivalent_lateral_forces != null)
                        {
                            // The referenced modal analysis id is kept and passed to the Analysis
                            // as modalIrsRef.
                            modalIrsRef = ConvertUint(Anstatic.equivalent_lateral_forces.modal_irs_ref);
                            a_type = analysis_type.Static_elf;
                            loads.Add(new StaticalLoadsELF(Anstatic.equivalent_lateral_forces, VD));
                        }
                        else if (Anstatic.accidental_eccentricity != null)
                        {
                            // Each reference is optional and stays null when its flag is unset.
                            if (Anstatic.accidental_eccentricity.elf_refSpecified)
                            {
                                elfRef = ConvertUint(Anstatic.accidental_eccentricity.elf_ref);
                            }
                            if (Anstatic.accidental_eccentricity.spectral_refSpecified)
                            {
                                spectralRef = ConvertUint(Anstatic.accidental_eccentricity.spectral_ref);
                            }
                            a_type = analysis_type.Static_ae;
                            loads.Add(new StaticalLoadsAE(Anstatic.accidental_eccentricity, VD));
                        }
                        else
                        {
                            // Plain case: load factor and mass conversion acceleration come from
                            // the settings after any substitution above.
                            loads.Add(new StaticalLoads(ConvertToListOfTuples(Anstatic.load_case), ConvertToList(Anstatic.load_combination), imperfection, ref VD, answer.LoadFactor(), answer.mass_conversion_acceleration));
                        }

                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, a_type, dependencies, answer, loads,
                        timeDependent, modification, feData, discontinuities, imperfection, geoSettings, reduction, applyInternalStresses, cuttingPatterns, modalIrsRef, elfRef, spectralRef));
                        break;

                    // Imperfection analysis: the same preparation as general static (dependencies,
                    // imperfection, discontinuities, settings substitution) without time
                    // dependence, master modification or a choice of load source, and typed
                    // Non_linear_Stability.
                    case analysis_imperfection Animper:

                        if (Animper.initial_state != null)
                        {
                            dependencies.AddRange(Dependency.CreateDependencies(Animper.initial_state, null));
                        }

                        if (Animper.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(Animper.initial_shape), Dependency.type.Mesh));
                        }

                        if (Animper.imperfection_caseSpecified)
                        {
                            imperfection = ConvertUint(Animper.imperfection_case);
                        }

                        if (Animper.discontinuities != null)
                        {
                            for (int i = 0; i < Animper.discontinuities.Length; i++)
                            {
                                discontinuities.Add(VD.GetDiscontinuityById((int)Animper.discontinuities[i]));
                            }
                        }

                        StaticAnalysisSettings asim = VD.GetStaticAnalysisSettingsById((int)AB.settings);

                        if (imperfection.HasValue && VD.loads.GetImperfection(imperfection.Value).IsLocalImpDepOnAnalysis(out List<int> mdlimpP))
                        {
                            foreach (var item in mdlimpP)
                            {
                                dependencies.Add(new Dependency(item, Dependency.type.Imperfection));
                            }
                        }

                        if (imperfection.HasValue && VD.loads.GetImperfection(imperfection.Value).IsLoadDeformation())
                        {
                            modification = StructureModification.CreateImperfectionModification(ref VD, modification);
                        }

                        if (dependencies.Any(x => x.typ == Dependency.type.All))
                        {
                            if (asim.geometric_nonlinearity != geometric_nonlinearity.Linear && !asim.iterations.HasValue)
                            {
                                asim = VD.analyses_settings.GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase(asim.id, AnalysesSettings.e_copyReason.linPhase);
                            }
                        }
                        else if (imperfection.HasValue && asim.geometric_nonlinearity != geometric_nonlinearity.Linear && !asim.iterations.HasValue)
                        {
                            asim = VD.analyses_settings.GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase(asim.id, AnalysesSettings.e_copyReason.imperfection);
                        }

                        StaticAnalysisSettings aweee = asim;
                        // Only the imperfection reaches the loads; the load case and combination
                        // lists are null.
                        loads.Add(new StaticalLoads(null, null, imperfection, ref VD, aweee.LoadFactor(), aweee.mass_conversion_acceleration));
                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, analysis_type.Non_linear_Stability, dependencies, aweee, loads,
                            null, modification, feData, discontinuities, imperfection, geoSettings, null, false, false));
                        break;

                    // Modal analysis: mass loads built from the listed cases and combinations,
                    // with an optional model reduction.
                    case analysis_modal Animodal:
                        if (Animodal.initial_state != null)
                        {
                            // The one-argument overload is used here, unlike the two-argument
                            // calls in the static branches.
                            dependencies.AddRange(Dependency.CreateDependencies(Animodal.initial_state));
                        }

                        if (Animodal.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(Animodal.initial_shape), Dependency.type.Mesh));
                        }

                        ModalAnalysis modA = VD.GetModalAnalysisSettingsById((int)AB.settings);

                        if (Animodal.reductionSpecified)
                        {
                            // The reduction is looked up by id and forwarded; it stays null when
                            // the flag is unset.
                            reduction = VD.GetReductionForModalAnalysisById(ConvertUint(Animodal.reduction));
                        }

                        // Mass conversion comes from the modal settings; imperfection is still
                        // null here because nothing in this branch sets it.
                        loads.Add(new MassLoads(ConvertToListOfTuples(Animodal.load_case), ConvertToList(Animodal.load_combination), imperfection, ref VD, modA.LoadFactor(), modA.GetMassConversion(), idAn));

                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, analysis_type.Modal_Initial, dependencies, modA, loads,
                            timeDependent, modification, feData, discontinuities, imperfection, geoSettings, reduction, false, false, modalIrsRef, elfRef, spectralRef));
                        break;

                    // Linear stability analysis, with dependencies typed LinStability and loads
                    // carrying only a load factor.
                    case analysis_stability_linear Anlin:

                        if (Anlin.initial_state != null)
                        {
                            // Previous-state dependencies are created with the LinStability type
                            // instead of the default used by other branches.
                            dependencies.AddRange(Dependency.CreateDependencies(Anlin.initial_state, Dependency.type.LinStability));
                        }

                        if (Anlin.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(Anlin.initial_shape), Dependency.type.Mesh));
                        }

                        AnalysisSettings asAdd = VD.GetStabilityAnalysisSettingsById((int)AB.settings);

                        // No load case, combination or imperfection is given; the load factor
                        // alone comes from the stability settings.
                        loads.Add(new StaticalLoads(null, null, null, ref VD, asAdd.LoadFactor()));
                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, analysis_type.Linear_Stability, dependencies, asAdd, loads,
                            null, modification, feData, discontinuities, imperfection, geoSettings, null, false, false));
                        break;

                    // Nonlinear stability analysis built from load cases, combinations and an
                    // optional imperfection.
                    case analysis_stability_nonlinear AnNonlin:

                        if (AnNonlin.initial_state != null)
                        {
                            dependencies.AddRange(Dependency.CreateDependencies(AnNonlin.initial_state));
                        }

                        if (AnNonlin.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(AnNonlin.initial_shape), Dependency.type.Mesh));
                        }

                        AnalysisSettings asWand = VD.GetStabilityAnalysisSettingsById((int)AB.settings);

                        // A deformation-type imperfection is rejected here, whereas the static and
                        // imperfection branches turn one into a structure modification.
                        if (AnNonlin.imperfection_caseSpecified)
                        {
                            imperfection = ConvertUint(AnNonlin.imperfection_case);

                            if (VD.loads.GetImperfection(imperfection.Value).IsLoadDeformation())
                            {
                                throw new Exception("Analysis " + AnNonlin.tag + " number " + AnNonlin.id + " contains inperfection_case with deformation load. This is not allowed.");
                            }
                        }

                        loads.Add(new StaticalLoads(ConvertToListOfTuples(AnNonlin.load_case), ConvertToList(AnNonlin.load_combination), imperfection, ref VD, asWand.LoadFactor()));

                        // Same rule as in the static branch: true only when geostatical initial
                        // stresses are requested.
                        applyInternalStresses = AnNonlin.additional_stresses != null && AnNonlin.additional_stresses.geostatical_initial_stresses;

                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, analysis_type.Non_linear_Stability, dependencies, asWand, loads,
                            null, modification, feData, discontinuities, imperfection, geoSettings, null, applyInternalStresses, false));
                        break;

                    // Pushover: its settings are derived from nonlinear stability settings plus a
                    // modal reference, direction and scaling.
                    case analysis_pushover Pnp:

                        int mode_shape;

                        // The displacement pattern is encoded as an integer: uniform gives -1,
                        // automatic modal gives 0, and a user choice gives its mode shape number;
                        // any other type throws.
                        switch (Pnp.normalized_displacement)
                        {
                            case push_over_normalized_displacement_type_uniform _:
                                mode_shape = -1;
                                break;
                            case push_over_normalized_displacement_type_modal_automatic _:
                                mode_shape = 0;
                                break;
                            case push_over_normalized_displacement_type_modal_user nmodal:
                                mode_shape = ConvertUint(nmodal.mode_shape);
                                break;

                            default:
                                throw new NotImplementedException("Type " + Pnp.normalized_displacement.ToString() + " is not supported!");
                        }

                        (int mA, int md) mods = (ConvertUint(Pnp.modal_analysis), mode_shape);
                        // The Pushover dependency on the modal analysis is added before any
                        // initial-state dependencies.
                        dependencies.Add(new Dependency(mods.mA, Dependency.type.Pushover));

                        if (Pnp.initial_state != null)
                        {
                            dependencies.AddRange(Dependency.CreateDependencies(Pnp.initial_state));
                        }

                        NonlinearStabilityAnalysis PushOver_Setting = VD.GetPushoverAnalysisSettingsById((int)AB.settings);
                        var res = mods;
                        direction dir = ConvertDirection(Pnp.direction);
                        double scale_fac = Pnp.scale_factor;
                        double? rotz = Pnp.rotation_zSpecified ? Pnp.rotation_z : (double?)null;

                        // Built from the nonlinear settings, the (modal analysis id, mode shape)
                        // pair, direction, scale factor and optional z rotation; the last two
                        // arguments are the negated settings id and -1, so settings id 4 gives -4.
                        AnalysisSettings PushOver = PushoverAnalysis.CreatePushoverAnalysis(PushOver_Setting, res, dir,
                            scale_fac, rotz, -ConvertUint(AB.settings), -1);

                        if (imperfection.HasValue && VD.loads.GetImperfection(imperfection.Value).IsLoadDeformation())
                        {
                            throw new Exception("Analysis " + Pnp.tag + " number " + Pnp.id + " contains inperfection_case with deformation load. This is not allowed.");
                        }

                        // Loads use the load factor of the derived pushover settings, not the ones
                        // looked up by id.
                        loads.Add(new StaticalLoads(ConvertToListOfTuples(Pnp.load_case), ConvertToList(Pnp.load_combination), imperfection, ref VD, PushOver.LoadFactor()));

                        analyses.Add(new Analysis((int)AB.id, index++, AB.tag, analysis_type.Non_linear_Stability, dependencies, PushOver, loads,
                            null, modification, feData, discontinuities, imperfection, geoSettings, reduction, applyInternalStresses, false));
                        break;

                    // Spectral analysis: resolves a direction or user coefficients, method, modes
                    // and filters, and registers the result in VD.analyses_settings.
                    case analysis_spectral_base spectral:
                        direction? dir2 = null;
                        double? rotZ = null;
                        (double, double, double)? user_coefficient = null;

                        // Exactly one of the two inputs is filled: analysis_spectral gives a
                        // direction and optional Z rotation, analysis_spectral_coeffs gives
                        // spatial coefficients passed through NormVectorToOne and stored as a
                        // triple; other subtypes throw.
                        switch (spectral)
                        {
                            case analysis_spectral aspusi:
                                dir2 = ConvertDirection(aspusi.direction);
                                rotZ = aspusi.rotation_ZSpecified ? aspusi.rotation_Z : (double?)null;
                                break;
                            case analysis_spectral_coeffs aspu:
                                var mu = Mathematical.NormVectorToOne(aspu.spatial_coeffs);
                                user_coefficient = (mu[0], mu[1], mu[2]);
                                break;
                            default:
                                throw new NotImplementedException("Unsupported type of analysis_spectral:" + spectral.ToString());
                        }

                        // The referenced modal analysis becomes a Spectral dependency.
                        int refModal = ConvertUint(spectral.modal_analysis);
                        dependencies.Add(new Dependency(refModal, Dependency.type.Spectral));
                        List<int> refFactors = new List<int>();
                        List<double> refDamping = new List<double>();
                        int index_setting;

                        // Settings come from the raw input si rather than from VD; the id must
                        // match an entry of spectral_analysis_settings, else an error names the
                        // missing id, and an absent array throws as well.
                        if (si.analysis_settings != null && si.analysis_settings.spectral_analysis_settings != null)
                        {
                            index_setting = Array.FindIndex(si.analysis_settings.spectral_analysis_settings, x => x.id == spectral.settings);

                            if (index_setting < 0)
                            {
                                throw new Exception("Missing spectral_analysis_setting id=" + spectral.settings + "!");
                            }
                        }
                        else
                        {
                            throw new Exception("Missing spectral_analysis_settings!");
                        }

                        var method = SpectralAnalysis.MethodClass.CreateMethod(si.analysis_settings.spectral_analysis_settings[index_setting]);

                        // When mode_shapes is absent both lists stay empty; damping is read only
                        // inside mode_shapes.
                        if (spectral.mode_shapes != null)
                        {
                            refFactors = ConvertUintArrayToList(spectral.mode_shapes.modes);

                            if (spectral.mode_shapes.damping != null)
                            {
                                refDamping = ConverDoubleArrayToList(spectral.mode_shapes.damping);
                            }
                        }

                        if (spectral.signed_results != null)
                        {
                            // Signed results are set on the method object only when the record
                            // provides them.
                            method.SetSignedResults(SpectralAnalysis.MethodClass.ConvertSignedResultsSet(spectral.signed_results));
                        }

                        (double? e_xx, double? e_yy) = (null, null);

                        // Each eccentricity stays null unless its flag is set; the pair is passed
                        // as one tuple.
                        if (spectral.eccentricity_xSpecified)
                        {
                            e_xx = spectral.eccentricity_x;
                        }
                        if (spectral.eccentricity_ySpecified)
                        {
                            e_yy = spectral.eccentricity_y;
                        }

                        double? ratio = null;
                        double? min_ratio = null;

                        // The total and minimum modal mass ratio filters are likewise optional and
                        // stay null when unset.
                        if (spectral.filter_total_modal_mass_ratioSpecified)
                        {
                            ratio = spectral.filter_total_modal_mass_ratio;
                        }

                        if (spectral.filter_min_modal_mass_ratioSpecified)
                        {
                            min_ratio = spectral.filter_min_modal_mass_ratio;
                        }

                        // Registering the spectral analysis changes VD.analyses_settings, and the
                        // returned object serves as this analysis's settings.
                        var mixedAnalysis = VD.analyses_settings.AddSpectralAnalysis(VD.functions.GetSpectrumDiagramById(ConvertUint(spectral.response_spectrum_diagram)), refModal, 
                            refFactors, refDamping, method, dir2, spectral.scale_factor, rotZ, user_coefficient, (e_xx, e_yy), 
                            ratio, min_ratio);

                        // The id comes from spectral.id through ConvertUint; loads, time
                        // dependence, modification, imperfection and reduction are null, and
                        // discontinuities is the still-empty list.
                        analyses.Add(new Analysis(ConvertUint(spectral.id), index++, AB.tag, analysis_type.Spectral,
                        dependencies, mixedAnalysis, null, null, null, feData, discontinuities, null, geoSettings, null, false, false));
                        break;

                    // Time history analysis: time loads from cases and combinations, an optional
                    // accelerogram and masses.
                    case analysis_time Antime:
                        if (Antime.initial_state != null)
                        {
                            dependencies.AddRange(Dependency.CreateDependencies(Antime.initial_state));
                        }

                        if (Antime.initial_shapeSpecified)
                        {
                            dependencies.Add(new Dependency(ConvertUint(Antime.initial_shape), Dependency.type.Mesh));
                        }

                        TimeAnalysis actTime = VD.GetTimeAnalysisSettingsById((int)AB.settings);

                        // A modal time analysis also depends on the modal analysis its settings
                        // name.
                        if (actTime is TimeAnalysis.ModalTimeAnalysis md)
                        {
                            dependencies.Add(new Dependency(md.modalAnalysis, Dependency.type.ModalTimeAnalysis));
                        }

                        // Each directly listed load case becomes its own TimeLoads with its own
                        // diagram and optional time slip.
                        if (Antime.load_case != null)
                        {
                            for (int i = 0; i < Antime.load_case.Count(); i++)
                            {
                                loads.Add(new TimeLoads(ConvertToListOfTuples(Antime.load_case[i]), null, null, ref VD, actTime.LoadFactor(),
                                    null, ConvertUint(Antime.load_case[i].diagram), 
                                    Antime.load_case[i].time_slipSpecified ? Antime.load_case[i].time_slip : (double?) null));
                            }
                        }

                        if (Antime.load_combination != null)
                        {
                            for(int i = 0; i < Antime.load_combination.Count(); i++)
                            {
                                // Slip and diagram at the combination level are both optional.
                                var combinationTim = Antime.load_combination[i].time_slipSpecified ? Antime.load_combination[i].time_slip : (double?)null;
                                var diag = Antime.load_combination[i].diagramSpecified ? ConvertUint(Antime.load_combination[i].diagram) : (int?)null;

                                int co_id = ConvertUint(Antime.load_combination[i].@ref);
                                // The combination is looked up in the raw input by its reference
                                // id.
                                SolverMi.XML.load_combination lc = si.loading.load_combination.First(x => x.id == co_id);

                                // Diagram rule: exactly one level defines it. A combination
                                // diagram forbids diagrams on its cases, and without one every
                                // case must carry its own.
                                if (lc != null)
                                {
                                    //We are going to add slip to all cases as one value --> implicit diagram has to be the same for all load cases
                                    if (diag.HasValue && lc.load_case.Any(x => x.diagramSpecified))
                                    {
                                        throw new Exception(string.Format("Time diagram is defined multiple times at time analysis id={0} at load combination {1}!", 
                                            Antime.id, lc.id));
                                    }
                                    else if (!diag.HasValue && lc.load_case.Any(x => !x.diagramSpecified))
                                    {
                                        throw new Exception(string.Format("Time diagram is not defined at time analysis id={0} at some load case in load combination {1}!", 
                                            Antime.id, lc.id));
                                    }

                                    // Each load case of the combination becomes a separate
                                    // TimeLoads entry.
                                    for (int o = 0; o < lc.load_case.Length; o++)
                                    {
                                        SolverMi.XML.load_case_ref_in_time_analysis loc = lc.load_case[o];

                                        // Combination slip 2.0 with case slip 0.5 gives 2.5; 2.0
                                        // with no case slip gives 2.0; with no combination slip
                                        // the case slip is used, or null when it is also unset.
                                        var time = combinationTim.HasValue ? combinationTim.Value + (loc.time_slipSpecified ? loc.time_slip : 0) :
                                            (loc.time_slipSpecified ? loc.time_slip : (double?)null);

                                        // The diagram is the combination's when set, else the load
                                        // case's own.
                                        loads.Add(new TimeLoads(ConvertToListOfTuples(loc), null, null, ref VD, actTime.LoadFactor(),
                                            null, diag.HasValue ? diag.Value : ConvertUint(loc.diagram), time));
                                    }
                                }
                            }
                        }

                        if (Antime.accelerogram != null)
                        {
                            var a = Antime.accelerogram;

                            // Each accelerogram factor is taken from the record and passed on as
                            // given.
                            loads.Add(new AccelerogramLoads(ConvertUint(a.@ref), AccelerogramLoads.ConvertApplication(a.apply_as),
                                a.z_rotation, a.ax_multiplier, a.ay_multiplier, a.az_multiplier));    
                        }

                        // Masses are required unless the settings are a modal time analysis, so a
                        // non-modal time analysis without masses throws.
                        if (Antime.masses != null)
                        {
                            // Mass conversion is built from the record itself, not from the time
                            // analysis settings.
                            loads.Add(new MassLoads(ConvertToListOfTuples(Antime.masses.load_case), ConvertToList(Antime.masses.load_combination), null,
                            ref VD, actTime.LoadFactor(), CreateMassConversion(Antime.masses.loads_to_mass_conversion), idAn));
                        }
                        else if (!(actTime is TimeAnalysis.ModalTimeAnalysis))
                        {
                            throw new Exception(string.Format("Missing masses at analysis {0}!", idAn));
                        }

                        applyInternalStresses = Antime.additional_stresses != null && Antime.additional_stresses.geostatical_initial_stresses;

                        // idAn, the cast record id, serves as the analysis id; time dependence and
                        // imperfection are still null in this branch.
                        analyses.Add(new Analysis(idAn, index++, AB.tag, analysis_type.Full_Time,
                        dependencies, actTime, loads, timeDependent, modification, feData, discontinuities, imperfection, geoSettings, reduction, applyInternalStresses, false, modalIrsRef, elfRef, spectralRef));

                        break;

                    default:
                        // Record types not matched by any case above are rejected.
                        throw new Exception("Unknown analysis type!");
                }

                // Holds exactly one analysis, since every branch adds one or throws.
                return analyses;
            }
        }
    }
}
